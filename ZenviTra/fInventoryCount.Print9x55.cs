/*
 * Prints an inventory count report and copies over-counted rows to the clipboard for this form.
 * btPrintClick asks for print settings, stores them in form fields, empties the Print table and
 * resets the page counters and running totals. It then attaches a page handler chosen by paper
 * size and either previews or prints. On its first call, PD_PrintPage9x55 turns the visible grid
 * rows, and optionally their serial numbers, into rows of the Print table. Every call then draws
 * up to 16 of those rows from where the last page stopped, and the last page adds a totals row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace ZenviTra
{
    public partial class fInventoryCount : Form
    {
        /// <summary>
        /// Selects every stock grid row whose over-count is above zero and copies those rows to the
        /// clipboard as text; on the serial number grid it only shows an error.
        /// </summary>
        private void ctSelectAllOverAndCopyToCB_Click(object sender, EventArgs e)
        {
            // Raised for the length of the handler and lowered again at the end, whichever grid
            // branch ran.
            m_bOnSelectAllRows = true;

            if (dtGStock.Focused == true)
            {
                decimal dNumOver = 0;

                dNumOver = 0;

                // Selection starts empty, so after the loop only rows with NumOver > 0 are
                // selected.
                dtGStock.SelectedItems.Clear();

                // Walks the grid in its displayed order; RowIndex maps each displayed row back to
                // its row in the Stock table, so sorting or filtering the grid does not mismatch
                // the value read.
                for (int i = 0; i < dtGStock.RowCount; i++)
                {
                    dNumOver = Convert.ToDecimal(StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(i).RowIndex]["NumOver"]);
                    if (dNumOver > 0)
                    {
                        // Selection is added by displayed position i, the same index the loop
                        // reads from.
                        dtGStock.SelectedItems.Add(i);
                    }
                }

                // With no over-counted rows nothing is copied, and the clipboard keeps its earlier
                // content.
                if (dtGStock.SelectedItems.Count > 0)
                {
                    // The grid's clip text for the selected rows goes through the hidden text box;
                    // selecting all of it and calling Copy puts the whole string on the clipboard.
                    tbCopy.Text = dtGStock.GetClipString();
                    tbCopy.SelectAll();
                    tbCopy.Copy();
                }
            }
            else if (dtGSN.Focused == true)
            {
                // The serial number grid has no over-count column to filter on, so the command is
                // refused there.
                MessageBox.Show("ไม่สามารถใช้ Function นี้กับ Serial Number ได้ !", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs after both branches and also when neither grid has focus.
            m_bOnSelectAllRows = false;
        }

        /// <summary>
        /// Empty handler; closing the form does no extra work here.
        /// </summary>
        private void fInventoryCount_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The button and any other caller share btPrintClick, so printing has one entry point.
        /// </summary>
        private void btPrint_Click(object sender, EventArgs e)
        {
            btPrintClick();
        }

        /// <summary>
        /// Runs the print flow: settings dialog, print document setup, then preview or direct
        /// print. The page handler reads the fields set here, so they must be assigned before Print
        /// or the preview starts.
        /// </summary>
        private void btPrintClick()
        {
            // An empty grid would give a report with no lines, so the user gets a warning instead.
            if (dtGStock.RowCount > 0)
            {
                bool bPrint = true;

                // เลือกรูปแบบการพิมพ์ และ เลือกเครื่องพิมพ์
                fInventoryCountPrintSelect fInventoryCountPrintSelect1 = new fInventoryCountPrintSelect();
                // The settings dialog gets the shared helper object before it is shown.
                fInventoryCountPrintSelect1.myClass = myClass;
                // Any result other than OK cancels the whole print, and no field below is changed.
                if (fInventoryCountPrintSelect1.ShowDialog() != DialogResult.OK)
                {
                    bPrint = false;
                }

                if (bPrint == true)
                {
                    PrintDocument pd = new PrintDocument();

                    // StandardPrintController sends pages straight to the printer, without the
                    // default progress dialog that wraps it.
                    StandardPrintController standardPrintController = new StandardPrintController();
                    // The printer is taken from the text of the dialog's printer combo box.
                    pd.PrinterSettings.PrinterName = fInventoryCountPrintSelect1.cbPrinter.Text;
                    pd.PrintController = standardPrintController;

                    // Read once per print job, so every page shows the same date and time in its
                    // header.
                    m_strServerDateTime = myClass.GetServerDateTime();

                    // Paper size picks the page handler below; print type and serial number mode
                    // decide which rows the handler puts into the Print table.
                    iPaperSize = fInventoryCountPrintSelect1.iPaperSize;
                    iPrintType = fInventoryCountPrintSelect1.cbPrintType.SelectedIndex;
                    iPrintTypeSN = fInventoryCountPrintSelect1.cbPrintTypeSN.SelectedIndex;
                    // The page handler builds the Print table only while it is empty, so clearing
                    // it here makes a new print rebuild its rows from the grid's current content
                    // and the new settings.
                    PrintDataSet.Tables["Print"].Rows.Clear();

                    if (bPrint == true)
                    {
                        // iCountLine is 1-based within a page, iCountItem is the next Print table
                        // row to draw, and iCountPage is the page number shown in the header; all
                        // persist between page events.
                        iCountLine = 1;
                        iCountItem = 0;
                        iCountPage = 1;

                        // These sums grow only while the page handler builds the Print table, so
                        // they must be zero before a new build.
                        dSumNumStock = 0;
                        dSumNumCount = 0;
                        dSumNumLost = 0;
                        dSumNumOver = 0;
                        dSumNumLostSN = 0;

                        // Size 2 uses the handler in this file and size 3 uses PD_PrintPage9x11;
                        // for any other value no page handler is attached.
                        if (iPaperSize == 2)
                        {
                            pd.PrintPage += new PrintPageEventHandler(PD_PrintPage9x55);
                        }
                        else if (iPaperSize == 3)
                        {
                            pd.PrintPage += new PrintPageEventHandler(PD_PrintPage9x11);
                        }

                        // The preview window runs the page handler to render the pages. The Print
                        // table stays filled afterwards, so printing from the preview reuses those
                        // rows and sums instead of rebuilding them.
                        if (fInventoryCountPrintSelect1.cbPrintPreview.Checked == true)
                        {
                            PrintPreviewDialog PrintPreviewDialog1 = new PrintPreviewDialog();
                            PrintPreviewDialog1.Document = pd;
                            PrintPreviewDialog1.WindowState = FormWindowState.Maximized;
                            PrintPreviewDialog1.ShowDialog();
                        }
                        else
                        {
                            // Print raises PrintPage once per page until the handler sets
                            // HasMorePages to false.
                            pd.Print();
                        }
                    }
                }
            }
            else
            {
                // Shown only when the grid has no rows.
                MessageBox.Show("ไม่สามารถพิมพ์ได้ เนื่องจากไม่มีรายการนับสินค้าใน Grid.", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Page handler for paper size 2. It draws on a 900 by 550 design grid scaled to the page,
        /// 16 rows per page from y 90 in steps of 25. The first call also builds the Print table:
        /// LineType 1 is a product row, 2 a line of found serial numbers, 3 a line of missing ones.
        /// Form fields carry the position from page to page.
        /// </summary>
        private void PD_PrintPage9x55(object sender, PrintPageEventArgs ev)
        {
            float fKewX, fKewY;

            string strTempString;

            // One-unit black pen used for the horizontal rules above and below the column headers
            // and at the foot of the rows.
            Pen pLine = new Pen(Color.Black, 1);

            // Fixed at 16 lines per page. 90 + 16 × 25 = 490, so the bottom rule and the totals
            // row sit at y 490.
            int iRowPerPage = 16;

            int iPrintMaxWidth = 0;

            float fMaxWidth = 0;
            SizeF size = new SizeF();

            string strProductCode = "", strProductName = "";
            long lPN = 0;

            DataRow PrintDataRow;

            DataRow[] SNDataRow;
            int iNumSN = 0;
            string strSN = "", strSNLine = "";

            long lTotalPage = 0;

            long lIgnore = 0;
            decimal dNumStock = 0, dNumCount = 0, dNumLost = 0, dNumOver = 0, dNumLostSN = 0;

            bool bCanPrint = false;


            // 9 cols = 20 + 880 + 1

            int iSNColStart = 0, iSNColWidth = 0;
            int iSNX = 0;

            string strProductColorName = "";
            string strProductSizeName = "";
            RectangleF r;


            #region DrawString Pre

            // Scale factors that map design units to the printable area. With a 901-unit-wide
            // clip, fKewX is 1 and design coordinates map one to one.
            fKewX = (float)ev.Graphics.VisibleClipBounds.Width / 901f;
            fKewY = (float)ev.Graphics.VisibleClipBounds.Height / 551f;

            // Width in design units available for packing serial numbers across one line.
            iPrintMaxWidth = 860;


            // Build pass, run only while the Print table is empty, which is normally the first
            // page of a job. Later pages go straight to drawing.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                fMaxWidth = 0;
                // Measures every row in the SN table, not only the rows that get printed, so all
                // serial lines in the job use one column width based on the widest string.
                for (int i = 0; i < SNDataSet.Tables["SN"].Rows.Count; i++)
                {
                    strSN = Convert.ToString(SNDataSet.Tables["SN"].Rows[i]["SN"]).TrimEnd();

                    size = ev.Graphics.MeasureString(strSN, fFontNormal2);

                    if (fMaxWidth < size.Width)
                    {
                        fMaxWidth = size.Width;
                    }
                }

                // A floor of 1 keeps the division below away from zero when the SN table is empty
                // or every string is blank.
                if (fMaxWidth == 0)
                {
                    fMaxWidth = 1;
                }

                // Serial numbers per line = usable width ÷ (widest string + gap), truncated and
                // never below 1. For example, with fKewX 1, widest 100 and gap 20, 860 / 120 =
                // 7.16 gives 7 per line.
                iMaxSNPerLine = Math.Max(1, (int)(iPrintMaxWidth * fKewX / (fMaxWidth + (iSNGapWidth * fKewX))));
                

                #region Create Print DataSet

                // Reads from the grid in its displayed order, so the report follows the grid's
                // current sort and filter.
                for (int i = 0; i < dtGStock.RowCount; i++)
                {
                    // PN links the product row to its rows in the SN table in the Select calls
                    // below.
                    lPN = Convert.ToInt32(dtGStock.GetRow(i).Cells["PN"].Value);

                    // A null product code, colour or size becomes an empty string, which later
                    // draws nothing and adds no bracket.
                    if (dtGStock.GetRow(i).Cells["ProductCode"].Value != DBNull.Value)
                    {
                        strProductCode = Convert.ToString(dtGStock.GetRow(i).Cells["ProductCode"].Value).TrimEnd();
                    }
                    else
                    {
                        strProductCode = "";
                    }

                    strProductName = Convert.ToString(dtGStock.GetRow(i).Cells["ProductName"].Value).TrimEnd();

                    if (dtGStock.GetRow(i).Cells["ProductColorName"].Value != DBNull.Value)
                    {
                        strProductColorName = Convert.ToString(dtGStock.GetRow(i).Cells["ProductColorName"].Value).TrimEnd();
                    }
                    else
                    {
                        strProductColorName = "";
                    }
                    if (dtGStock.GetRow(i).Cells["ProductSizeName"].Value != DBNull.Value)
                    {
                        strProductSizeName = Convert.ToString(dtGStock.GetRow(i).Cells["ProductSizeName"].Value).TrimEnd();
                    }
                    else
                    {
                        strProductSizeName = "";
                    }

                    // Raw values are kept for the filter and the sums; the Print row stores
                    // formatted strings.
                    dNumStock = Convert.ToDecimal(dtGStock.GetRow(i).Cells["NumStock"].Value);
                    dNumCount = Convert.ToDecimal(dtGStock.GetRow(i).Cells["NumCount"].Value);
                    dNumLost = Convert.ToDecimal(dtGStock.GetRow(i).Cells["NumLost"].Value);
                    dNumOver = Convert.ToDecimal(dtGStock.GetRow(i).Cells["NumOver"].Value);
                    dNumLostSN = Convert.ToDecimal(dtGStock.GetRow(i).Cells["NumLostSN"].Value);

                    // Print type 0 takes every row, 1 rows with any loss, excess or missing
                    // serials, 2 rows with loss or missing serials, and 3 rows with excess only.
                    // Any other value prints no product rows.
                    bCanPrint = false;
                    if (iPrintType == 0)    // ทั้งหมด
                    {
                        bCanPrint = true;
                    }
                    else if (iPrintType == 1) // เฉพาะรายการผิดปกติ
                    {
                        if (dNumLost > 0 || dNumOver > 0 || dNumLostSN > 0)
                        {
                            bCanPrint = true;
                        }
                    }
                    else if (iPrintType == 2) // เฉพาะรายการขาด
                    {
                        if (dNumLost > 0 || dNumLostSN > 0)
                        {
                            bCanPrint = true;
                        }
                    }
                    else if (iPrintType == 3) // เฉพาะรายการเกิน
                    {
                        if (dNumOver > 0)
                        {
                            bCanPrint = true;
                        }
                    }


                    // Only rows that pass the filter add to the totals, so the totals row matches
                    // the printed lines.
                    if (bCanPrint == true)
                    {
                        dSumNumStock += dNumStock;
                        dSumNumCount += dNumCount;
                        dSumNumLost += dNumLost;
                        dSumNumOver += dNumOver;
                        dSumNumLostSN += dNumLostSN;


                        // LineType 1 marks a product row, which the drawing loop lays out across
                        // the quantity columns.
                        PrintDataRow = PrintDataSet.Tables["Print"].NewRow();
                        PrintDataRow["LineType"] = 1;
                        PrintDataRow["ProductCode"] = strProductCode;
                        PrintDataRow["ProductName"] = strProductName;
                        PrintDataRow["ProductColorName"] = strProductColorName;
                        PrintDataRow["ProductSizeName"] = strProductSizeName;

                        // Stock is always formatted. The other quantities are blank unless above
                        // zero, so a count of 0 shows as an empty cell instead of 0.
                        PrintDataRow["NumStock"] = dNumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                        if (dNumCount > 0)
                        {
                            PrintDataRow["NumCount"] = dNumCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        }
                        else
                        {
                            PrintDataRow["NumCount"] = "";
                        }

                        if (dNumLost > 0)
                        {
                            PrintDataRow["NumLost"] = dNumLost.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        }
                        else
                        {
                            PrintDataRow["NumLost"] = "";
                        }

                        if (dNumOver > 0)
                        {
                            PrintDataRow["NumOver"] = dNumOver.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        }
                        else
                        {
                            PrintDataRow["NumOver"] = "";
                        }

                        if (dNumLostSN > 0)
                        {
                            PrintDataRow["NumLostSN"] = dNumLostSN.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        }
                        else
                        {
                            PrintDataRow["NumLostSN"] = "";
                        }


                        PrintDataSet.Tables["Print"].Rows.Add(PrintDataRow);


                        // Serial number lines are added right after their product row, so they
                        // print below it. Mode 0 adds none.
                        if (iPrintTypeSN > 0)
                        {

                            // SN ที่เจอ
                            if (iPrintTypeSN == 1)
                            {
                                // Found serials of this product in ascending order; they are added
                                // only in mode 1.
                                SNDataRow = SNDataSet.Tables["SN"].Select("PN = " + lPN.ToString() + " AND Found = true", "SN ASC");

                                iNumSN = 0;
                                strSNLine = "";
                                for (int iSN = 0; iSN < SNDataRow.Length; iSN++)
                                {
                                    strSN = Convert.ToString(SNDataRow[iSN]["SN"]).TrimEnd();

                                    // Packs serials into tab-separated lines of at most
                                    // iMaxSNPerLine entries.
                                    if (iNumSN < iMaxSNPerLine)
                                    {
                                        if (strSNLine != "")
                                        {
                                            strSNLine += "\t";
                                        }
                                        strSNLine += strSN;
                                        iNumSN++;
                                    }
                                    else
                                    {
                                        PrintDataRow = PrintDataSet.Tables["Print"].NewRow();
                                        PrintDataRow["LineType"] = 2;
                                        PrintDataRow["ProductCode"] = "";
                                        PrintDataRow["ProductName"] = strSNLine;
                                        PrintDataRow["ProductColorName"] = "";
                                        PrintDataRow["ProductSizeName"] = "";
                                        PrintDataRow["NumStock"] = "";
                                        PrintDataRow["NumCount"] = "";
                                        PrintDataRow["NumLost"] = "";
                                        PrintDataRow["NumOver"] = "";
                                        PrintDataRow["NumLostSN"] = "";

                                        PrintDataSet.Tables["Print"].Rows.Add(PrintDataRow);

                                        iNumSN = 0;
                                        strSNLine = "";

                                        // When the line is full it is stored and the index steps
                                        // back, so the same serial starts the next line. With 3
                                        // per line, 7 serials give lines of 3, 3 and 1.
                                        iSN--;
                                    }
                                }

                                // Stores the last partial line. A product with no found serials
                                // adds no line.
                                if (strSNLine != "")
                                {
                                    PrintDataRow = PrintDataSet.Tables["Print"].NewRow();
                                    PrintDataRow["LineType"] = 2;
                                    PrintDataRow["ProductCode"] = "";
                                    PrintDataRow["ProductName"] = strSNLine;
                                    PrintDataRow["ProductColorName"] = "";
                                    PrintDataRow["ProductSizeName"] = "";
                                    PrintDataRow["NumStock"] = "";
                                    PrintDataRow["NumCount"] = "";
                                    PrintDataRow["NumLost"] = "";
                                    PrintDataRow["NumOver"] = "";
                                    PrintDataRow["NumLostSN"] = "";

                                    PrintDataSet.Tables["Print"].Rows.Add(PrintDataRow);

                                    iNumSN = 0;
                                    strSNLine = "";
                                }
                            }

                            // SN ที่ไม่เจอ
                            if (m_bCanViewNumStock == true)
                            {
                                // Missing serials are added in every mode above 0, but only when
                                // stock figures may be shown; they use LineType 3 and the same
                                // packing as found serials.
                                SNDataRow = SNDataSet.Tables["SN"].Select("PN = " + lPN.ToString() + " AND Found = false", "SN ASC");

                                iNumSN = 0;
                                strSNLine = "";
                                for (int iSN = 0; iSN < SNDataRow.Length; iSN++)
                                {
                                    strSN = Convert.ToString(SNDataRow[iSN]["SN"]).TrimEnd();

                                    if (iNumSN < iMaxSNPerLine)
                                    {
                                        if (strSNLine != "")
                                        {
                                            strSNLine += "\t";
                                        }
                                        strSNLine += strSN;
                                        iNumSN++;
                                    }
                                    else
                                    {
                                        PrintDataRow = PrintDataSet.Tables["Print"].NewRow();
                                        PrintDataRow["LineType"] = 3;
                                        PrintDataRow["ProductCode"] = "";
                                        PrintDataRow["ProductName"] = strSNLine;
                                        PrintDataRow["ProductColorName"] = "";
                                        PrintDataRow["ProductSizeName"] = "";
                                        PrintDataRow["NumStock"] = "";
                                        PrintDataRow["NumCount"] = "";
                                        PrintDataRow["NumLost"] = "";
                                        PrintDataRow["NumOver"] = "";
                                        PrintDataRow["NumLostSN"] = "";

                                        PrintDataSet.Tables["Print"].Rows.Add(PrintDataRow);

                                        iNumSN = 0;
                                        strSNLine = "";

                                        iSN--;
                                    }
                                }

                                if (strSNLine != "")
                                {
                                    PrintDataRow = PrintDataSet.Tables["Print"].NewRow();
                                    PrintDataRow["LineType"] = 3;
                                    PrintDataRow["ProductCode"] = "";
                                    PrintDataRow["ProductName"] = strSNLine;
                                    PrintDataRow["ProductColorName"] = "";
                                    PrintDataRow["ProductSizeName"] = "";
                                    PrintDataRow["NumStock"] = "";
                                    PrintDataRow["NumCount"] = "";
                                    PrintDataRow["NumLost"] = "";
                                    PrintDataRow["NumOver"] = "";
                                    PrintDataRow["NumLostSN"] = "";

                                    PrintDataSet.Tables["Print"].Rows.Add(PrintDataRow);

                                    iNumSN = 0;
                                    strSNLine = "";
                                }
                            }

                        }

                    }
                }

                #endregion
            }


            // Pages = rows ÷ 16 rounded up. For example, 35 rows give 2 with remainder 3, so 3
            // pages. Serial lines count as rows.
            if (iRowPerPage != 0)
            {
                lTotalPage = PrintDataSet.Tables["Print"].Rows.Count / iRowPerPage;
                if (PrintDataSet.Tables["Print"].Rows.Count % iRowPerPage > 0)
                {
                    lTotalPage++;
                }
            }
            else
            {
                lTotalPage = 1;
            }


            #endregion


            #region Draw Header

            // หัว
            strTempString = "รายการตรวจนับสินค้า ในคลังสินค้า ";
            // The title is centred across the full 900-unit width at the top of every page.
            ev.Graphics.DrawString(strTempString, fFontLargeB, Brushes.Black
                , new RectangleF(fKewX * 1, fKewY * 1, fKewX * 900, fKewY * 50), sfCenter);

            // Uses the server time fixed in btPrintClick, right-aligned in the top-right area.
            strTempString = "วันที่ " + m_strServerDateTime.ToString("dd MMMM yyyy") + " (" + m_strServerDateTime.ToLongTimeString() + ")";
            ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                , new RectangleF(fKewX * 600, fKewY * 1, fKewX * 300, fKewY * 25), sfRight);

            // ช่อง
            ev.Graphics.DrawLine(pLine, fKewX * 1, fKewY * 65, fKewX * 900, fKewY * 65);

            // Column headers between the rules at y 65 and y 90. The columns are code 1–131, name
            // 135–500, then five 75-wide quantity columns starting at x 505, 585, 665, 745 and
            // 825.
            strTempString = "รหัสสินค้า";
            r = new RectangleF(fKewX * 1, fKewY * 65, fKewX * 130, fKewY * 25);
            myClass.myDrawString(ev.Graphics, r, strTempString, fFontNormal2, sfLeft, 1);

            strTempString = "ชื่อสินค้า";
            r = new RectangleF(fKewX * 135, fKewY * 65, fKewX * 365, fKewY * 25);
            myClass.myDrawString(ev.Graphics, r, strTempString, fFontNormal2, sfLeft, 1);

            strTempString = "จน.ในคลัง";
            r = new RectangleF(fKewX * 505, fKewY * 65, fKewX * 75, fKewY * 25);
            myClass.myDrawString(ev.Graphics, r, strTempString, fFontNormal2, sfRight, 1);

            strTempString = "จน.ที่นับได้";
            r = new RectangleF(fKewX * 585, fKewY * 65, fKewX * 75, fKewY * 25);
            myClass.myDrawString(ev.Graphics, r, strTempString, fFontNormal2, sfRight, 1);

            strTempString = "จน.ที่ขาด";
            r = new RectangleF(fKewX * 665, fKewY * 65, fKewX * 75, fKewY * 25);
            myClass.myDrawString(ev.Graphics, r, strTempString, fFontNormal2, sfRight, 1);

            strTempString = "จน.ที่เกิน";
            r = new RectangleF(fKewX * 745, fKewY * 65, fKewX * 75, fKewY * 25);
            myClass.myDrawString(ev.Graphics, r, strTempString, fFontNormal2, sfRight, 1);

            // The missing-serial column heading appears only when serial numbers are enabled.
            if (myClass.bCanUseSerial)
            {
                strTempString = "จน.SNที่ขาด";
                r = new RectangleF(fKewX * 825, fKewY * 65, fKewX * 75, fKewY * 25);
                myClass.myDrawString(ev.Graphics, r, strTempString, fFontNormal2, sfRight, 1);
            }

            ev.Graphics.DrawLine(pLine, fKewX * 1, fKewY * 90, fKewX * 900, fKewY * 90);

            // The page number sits under the date and is left out of single-page reports.
            if (lTotalPage > 1)
            {
                strTempString = "หน้า " + iCountPage.ToString() + " / " + lTotalPage.ToString();
                ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                    , new RectangleF(fKewX * 600, fKewY * 25, fKewX * 300, fKewY * 25), sfRight);
            }

            // The branch name from the form's combo box goes top left, next to the title.
            strTempString = "สาขา " + cbBranchName.Text;
            ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                , new RectangleF(fKewX * 1, fKewY * 1, fKewX * 300, fKewY * 25), sfLeft);

            #endregion


            #region Main DrawString

            // Continues from the Print row where the previous page stopped, because iCountItem
            // persists between calls.
            while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count)
            {
                // The 17th line goes to the next page; iCountItem still points at that row.
                if (iCountLine > iRowPerPage)
                {
                    break;
                }

                // The line type decides the layout: 1 for product columns, any other value for a
                // serial number line.
                lIgnore = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);

                if (lIgnore == 1)
                {
                    strTempString = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                    ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                        , new RectangleF(fKewX * 1, fKewY * (90 + (iCountLine - 1) * 25), fKewX * 130, fKewY * 25), sfLeft);

                    strTempString = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();

                    // Colour and size are appended in brackets only when the feature is on and the
                    // value is not empty.
                    if (myClass.bCanUseProductColorAndSize)
                    {
                        strProductColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                        if (strProductColorName != "")
                            strTempString = strTempString + " [" + strProductColorName + "]";

                        strProductSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                        if (strProductSizeName != "")
                            strTempString = strTempString + " [" + strProductSizeName + "]";
                    }

                    ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                        , new RectangleF(fKewX * 135, fKewY * (90 + (iCountLine - 1) * 25), fKewX * 365, fKewY * 25), sfLeft);

                    // Stock, lost, over and missing-serial cells are drawn only when stock figures
                    // may be shown; the counted quantity is always drawn.
                    if (m_bCanViewNumStock == true)
                    {
                        strTempString = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumStock"]).TrimEnd();
                        ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                            , new RectangleF(fKewX * 505, fKewY * (90 + (iCountLine - 1) * 25), fKewX * 75, fKewY * 25), sfRight);
                    }

                    strTempString = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumCount"]).TrimEnd();
                    ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                        , new RectangleF(fKewX * 585, fKewY * (90 + (iCountLine - 1) * 25), fKewX * 75, fKewY * 25), sfRight);

                    if (m_bCanViewNumStock == true)
                    {
                        strTempString = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumLost"]).TrimEnd();
                        ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                            , new RectangleF(fKewX * 665, fKewY * (90 + (iCountLine - 1) * 25), fKewX * 75, fKewY * 25), sfRight);
                    }

                    if (m_bCanViewNumStock == true)
                    {
                        strTempString = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumOver"]).TrimEnd();
                        ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                            , new RectangleF(fKewX * 745, fKewY * (90 + (iCountLine - 1) * 25), fKewX * 75, fKewY * 25), sfRight);
                    }


                    // The missing-serial cell needs both the serial feature and permission to see
                    // stock figures.
                    if (myClass.bCanUseSerial)
                    {
                        if (m_bCanViewNumStock == true)
                        {
                            strTempString = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumLostSN"]).TrimEnd();
                            ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                                , new RectangleF(fKewX * 825, fKewY * (90 + (iCountLine - 1) * 25), fKewX * 75, fKewY * 25), sfRight);
                        }
                    }
                }
                else
                {
                    // The tab-separated serials stored in ProductName are split and each is drawn
                    // in its own slot.
                    string[] strSNs = null;

                    strTempString = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();

                    strSNs = strTempString.Split('\t');

                    iSNColStart = 20;
                    iSNColWidth = 880;
                    for (int iSN = 0; iSN < strSNs.Length; iSN++)
                    {
                        strTempString = strSNs[iSN];


                        // Slot x = 20 + (880 ÷ per-line count) × index, using integer division.
                        // For example, with 7 per line the step is 125, so the serials sit at 20,
                        // 145, 270 and onward.
                        if (iMaxSNPerLine != 0)
                        {
                            iSNX = (iSNColStart + ((iSNColWidth / iMaxSNPerLine) * iSN));
                        }
                        else
                        {
                            iSNX = iSNColStart;
                        }

                        // Found serials (type 2) use the separate Found font, which tells them
                        // apart from missing ones drawn in the normal font.
                        if (lIgnore == 2)
                        {
                            ev.Graphics.DrawString(strTempString, fFontNormal2Found, Brushes.Black
                                , new RectangleF(fKewX * (iSNX), fKewY * (90 + (iCountLine - 1) * 25), fKewX * (iSNColWidth), fKewY * 25), sfLeft);
                        }
                        else
                        {
                            ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                                , new RectangleF(fKewX * (iSNX), fKewY * (90 + (iCountLine - 1) * 25), fKewX * (iSNColWidth), fKewY * 25), sfLeft);
                        }
                    }
                }

                // One Print row uses one 25-unit line, whatever its type.
                iCountItem++;
                iCountLine++;
            }

            #endregion


            // The bottom rule is drawn at y 490 on every page, even when the page holds fewer than
            // 16 lines.
            ev.Graphics.DrawLine(pLine, fKewX * 1, fKewY * (90 + iRowPerPage * 25), fKewX * 900, fKewY * (90 + iRowPerPage * 25));


            // Rows remain, so the line counter restarts, the page number advances and the print
            // system is asked for another page.
            if (iCountItem < PrintDataSet.Tables["Print"].Rows.Count)
            {
                iCountLine = 1;
                iCountPage++;
                ev.HasMorePages = true;
            }
            else
            {
                // The totals row appears only on the last page, right-aligned in the name column
                // on the y 490 band, using sums from the filtered product rows.
                ev.Graphics.DrawString("รวมทั้งสิ้น", fFontNormal2, Brushes.Black
                    , new RectangleF(fKewX * 135, fKewY * (90 + iRowPerPage * 25), fKewX * 365, fKewY * 25), sfRight);

                if (m_bCanViewNumStock == true)
                {
                    strTempString = dSumNumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                        , new RectangleF(fKewX * 505, fKewY * (90 + iRowPerPage * 25), fKewX * 75, fKewY * 25), sfRight);
                }

                strTempString = dSumNumCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                    , new RectangleF(fKewX * 585, fKewY * (90 + iRowPerPage * 25), fKewX * 75, fKewY * 25), sfRight);

                if (m_bCanViewNumStock == true)
                {
                    strTempString = dSumNumLost.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                        , new RectangleF(fKewX * 665, fKewY * (90 + iRowPerPage * 25), fKewX * 75, fKewY * 25), sfRight);

                    strTempString = dSumNumOver.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                        , new RectangleF(fKewX * 745, fKewY * (90 + iRowPerPage * 25), fKewX * 75, fKewY * 25), sfRight);
                }

                if (myClass.bCanUseSerial)
                {
                    if (m_bCanViewNumStock == true)
                    {
                        strTempString = dSumNumLostSN.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(strTempString, fFontNormal2, Brushes.Black
                            , new RectangleF(fKewX * 825, fKewY * (90 + iRowPerPage * 25), fKewX * 75, fKewY * 25), sfRight);
                    }
                }

                // Ends the print job or the preview rendering.
                ev.HasMorePages = false;

                // Resets the position so that printing again from the preview starts at the first
                // row. The Print table is kept, so that pass skips the build and reuses the sums.
                iCountLine = 1;
                iCountItem = 0;
                iCountPage = 1;
            }
        }
    }
}
