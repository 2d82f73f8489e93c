/*
 * Prints the supplier credit-note and return report page by page, and handles the form's print,
 * approve, grid-layout, filter and copy-cell actions. PD_PrintPage9x11 runs once per printed page
 * and draws the logo, page headings, two rows of column headers and up to 48 report rows from
 * ReportDataSet's "Report" table. The fields iCountReportRow, iCountLine and iCountPage carry its
 * position from one page to the next, and they are reset to zero after the last row so the next
 * print job starts fresh. btPrint_Click hands the selected grid rows to a separate CNSupplierPrint
 * object, and btApprove_Click writes the approval flag for the selected rows in one SQL
 * transaction. The grid-layout handlers keep dtGCNSupplier's saved layout file in step with its
 * columns and sort order.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fCNSupplierDetail : Form
    {
        /// <summary>
        /// Page handler for a PrintDocument. It is called again for as long as it sets HasMorePages
        /// to true, and it resumes at row iCountReportRow. Each "Report" row has a LineType: 1 is a
        /// document header line drawn in the upper column set, and 2 is a product line drawn in the
        /// lower, indented column set. Every row, of either type, takes one 20-unit line slot.
        /// </summary>
        private void PD_PrintPage9x11(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            float fPageWidth, fPageHeight;
            string sPrint;
            Pen p = new Pen(Color.Black, 1);
            Image imageLogo = null;
            string StartupPath;
            float fImageHeight = 0;
            float fImageWidth = 0;
            float fImageXAxis = 0;
            float fImageWidthMm = 0;
            float fImageYAxis = 0;
            // Index of the last line slot on a page. Slots run from 0 to 47, so a page holds 48
            // rows; the page count and the bottom rule both use iMaxLinePerPage + 1.
            int iMaxLinePerPage = 47;
            bool bMorePage = true;
            long lTotalPage = 0;
            long lPN;
            DateTime dtDocDate = DateTime.Now;
            string sBranchName = "";
            string sBillNumber = "";
            string sSupplier = "";
            decimal dPrice = 0;
            long lStatus = 0;
            Font fFontRowUse = null;
            long lItem = 0;
            string sProductCode = "";
            string sProductName = "";
            decimal QUnitFactor = 0;
            long LineType;
            string sBuyBillNumber = "";
            long lCNType;
            string sBarcode = "";
            string sLUnit = "";
            decimal dPrice1 = 0;
            decimal dSumPrice1 = 0;
            RectangleF rtf;
            //Calculate Scale Ratio
            fPageWidth = ev.Graphics.VisibleClipBounds.Width / 901;
            fPageHeight = ev.Graphics.VisibleClipBounds.Height / 1101;
            //Load Logo From File.
            try
            {
                // The logo is read from logo.jpg in the process's current directory. Only
                // FileNotFoundException is caught, so a missing file just leaves imageLogo null
                // and no logo is drawn, while any other load error propagates out of the page
                // handler.
                StartupPath = Directory.GetCurrentDirectory();
                imageLogo = Image.FromFile(StartupPath + "\\logo.jpg");
            }
            catch (FileNotFoundException)
            {
            }
            if (imageLogo != null)
            {
                fImageHeight = imageLogo.Height;
                fImageWidth = imageLogo.Width;
                // Scales the logo while keeping its aspect ratio. The height is first capped at 70
                // units of fPageWidth, then the width is capped at 70 units of fPageHeight,
                // recomputing the other side each time.
                if (fImageHeight > (fPageWidth * 70))
                {
                    fImageWidth = fPageWidth * 70 * fImageWidth / fImageHeight;
                    fImageHeight = fPageWidth * 70;
                }
                if (fImageWidth > (fPageHeight * 70))
                {
                    fImageHeight = fPageHeight * 70 * fImageHeight / fImageWidth;
                    fImageWidth = fPageHeight * 70;
                }
                // Centres a short logo vertically in the 70-unit band above the header rule. For
                // example, with fPageHeight 1 and a 50-unit-high logo, fImageYAxis is 10.
                if (fImageHeight < (fPageHeight * 70))
                {
                    fImageYAxis = ((fPageHeight * 70) - fImageHeight) / 2;
                }
                ev.Graphics.DrawImage(imageLogo, ((fPageWidth)) * 1, ((fPageHeight) * 1) + fImageYAxis, fImageWidth, fImageHeight);
            }

            //Calculate Number of Group in One Page, Print Row Header.
            if (iMaxLinePerPage != 0)
            {
                // The page count is the ceiling of rows / (iMaxLinePerPage + 1). For example, 100 rows
                // give 100 / 48 = 2 with remainder 4, so 3 pages. Header rows and product rows
                // both count as rows.
                lTotalPage = (long)ReportDataSet.Tables["Report"].Rows.Count / (iMaxLinePerPage + 1);
                if ((long)ReportDataSet.Tables["Report"].Rows.Count % (iMaxLinePerPage + 1) > 0)
                {
                    lTotalPage++;
                }
            }
            else
            {
                lTotalPage = 1;
            }

            // iCountPage is a field, so the number keeps counting across calls within one job. The
            // "page n / total" label is only drawn when the report needs more than one page.
            iCountPage++;
            if (lTotalPage > 1)
            {
                sPrint = "หน้า " + iCountPage.ToString() + " / " + lTotalPage.ToString();
                ev.Graphics.DrawString(sPrint, new Font("AngsanaUPC", 12, System.Drawing.FontStyle.Regular), Brushes.Black, new RectangleF(fPageWidth * 600, fPageHeight * 20, fPageWidth * 300, fPageHeight * 25), sfRight);
            }
            sPrint = "รายงานแสดงข้อมูลการ ลดหนี้, คืนสินค้า [ผู้จำหน่าย]";
            ev.Graphics.DrawString(sPrint, new Font("AngsanaUPC", 22, System.Drawing.FontStyle.Bold), Brushes.Black, new RectangleF(fPageWidth * 1, fPageHeight * 1, fPageWidth * 900, fPageHeight * 40), sfCenter);
            sPrint = "ตั้งแต่วันที่ " + dtSearchStartDate.ToShortDateString() + " ถึง " + dtSearchEndDate.ToShortDateString();
            ev.Graphics.DrawString(sPrint, new Font("AngsanaUPC", 16, System.Drawing.FontStyle.Regular), Brushes.Black, new RectangleF(fPageWidth * 1, fPageHeight * 40, fPageWidth * 900, fPageHeight * 30), sfCenter);

            // Hour, minute and second are concatenated without zero padding, so 9:05:03 prints as
            // 9:5:3.
            sPrint = "วันที่สั่งพิมพ์ " + dtPrintDate.ToShortDateString() + " (" + dtPrintDate.Hour + ":" + dtPrintDate.Minute + ":" + dtPrintDate.Second + ")";
            ev.Graphics.DrawString(sPrint, new Font("AngsanaUPC", 12, System.Drawing.FontStyle.Regular), Brushes.Black, new RectangleF(fPageWidth * 500, fPageHeight * 1, fPageWidth * 400, fPageHeight * 25), sfRight);                          
            ev.Graphics.DrawLine(p, fPageWidth * 1, fPageHeight * 70, fPageWidth * 900, fPageHeight * 70);
            // Column layout: each column starts at fImageXAxis, is fImageWidthMm units wide, and
            // the cursor then moves on by the width plus a 5-unit gap. The header row's columns
            // therefore start at 5, 80, 185, 330, 425, 520 and 755, and the last one ends at 895.
            fImageXAxis = 5;
            fImageWidthMm = 70;
            sPrint = "คืนสินค้า?";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 70, fPageWidth * fImageWidthMm, fPageHeight * 25);
            // The last argument of myDrawString is passed as 1 everywhere in this method.
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHeadBold, sfLeft, 1);
            fImageXAxis += fImageWidthMm + 5;

            fImageWidthMm = 100;
            sPrint = "วันที่เอกสาร";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 70, fPageWidth * fImageWidthMm, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHeadBold, sfLeft, 1);
            fImageXAxis += fImageWidthMm + 5;

            fImageWidthMm = 140;
            sPrint = "สาขา";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 70, fPageWidth * fImageWidthMm, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHeadBold, sfLeft, 1);
            fImageXAxis += fImageWidthMm + 5;

            fImageWidthMm = 90;
            sPrint = "เลขที่ใบลดหนี้";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 70, fPageWidth * fImageWidthMm, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHeadBold, sfLeft, 1);
            fImageXAxis += fImageWidthMm + 5;

            fImageWidthMm = 90;
            sPrint = "เลขที่ใบซื้อ";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 70, fPageWidth * fImageWidthMm, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHeadBold, sfLeft, 1);
            fImageXAxis += fImageWidthMm + 5;

            fImageWidthMm = 230;
            sPrint = "ผู้จำหน่าย [เบอร์โทรศัพท์]";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 70, fPageWidth * fImageWidthMm, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHeadBold, sfLeft, 1);
            fImageXAxis += fImageWidthMm + 5;

            fImageWidthMm = 140;
            sPrint = "ยอดลดหนี้ทั้งบิลรวมภาษี";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 70, fPageWidth * fImageWidthMm, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHeadBold, sfRight, 1);
            fImageXAxis += fImageWidthMm + 5;

            // The second header row, for product lines, starts at x = 25 so its columns sit
            // indented under the document columns. Its columns start at 25, 70, 215, 530, 615, 700
            // and 795, and the last one ends at 895, like the upper row's.
            fImageXAxis = 25;
            fImageWidthMm = 40;
            sPrint = "Item";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 90, fPageWidth * fImageWidthMm, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHead, sfRight, 1);
            fImageXAxis += fImageWidthMm + 5;

            fImageWidthMm = 140;
            sPrint = "รหัสสินค้า/Barcode";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 90, fPageWidth * fImageWidthMm, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHead, sfLeft, 1);
            fImageXAxis += fImageWidthMm + 5;

            fImageWidthMm = 310;
            sPrint = "ชื่อสินค้า";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 90, fPageWidth * fImageWidthMm, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHead, sfLeft, 1);
            fImageXAxis += fImageWidthMm + 5;

            fImageWidthMm = 80;
            sPrint = "จำนวน";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 90, fPageWidth * fImageWidthMm, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHead, sfRight, 1);
            fImageXAxis += fImageWidthMm + 5;

            fImageWidthMm = 80;
            sPrint = "หน่วย";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 90, fPageWidth * fImageWidthMm, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHead, sfLeft, 1);
            fImageXAxis += fImageWidthMm + 5;

            fImageWidthMm = 90;
            sPrint = "ราคาต่อหน่วย";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 90, fPageWidth * fImageWidthMm, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHead, sfRight, 1);
            fImageXAxis += fImageWidthMm + 5;

            fImageWidthMm = 100;
            sPrint = "จำนวนเงิน";
            rtf = new RectangleF(fPageWidth * fImageXAxis, fPageHeight * 90, fPageWidth * fImageWidthMm, fPageHeight * 25);
            myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontColumnHead, sfRight, 1);
            fImageXAxis += fImageWidthMm + 5;

            ev.Graphics.DrawLine(p, fPageWidth * 1, fPageHeight * 110, fPageWidth * 900, fPageHeight * 110);
            
            
            // The loop advances the shared iCountReportRow and stops at the end of the table or
            // once bMorePage turns false. Because the for-increment runs before the condition is
            // checked, the row that filled the last slot is counted as printed.
            bMorePage = true;
            // The single & evaluates both sides. Since both are plain comparisons this behaves
            // like && here.
            for (; iCountReportRow < ReportDataSet.Tables["Report"].Rows.Count & bMorePage == true; iCountReportRow++)
            {
                LineType = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["LineType"]);
                if (LineType == 1)
                {
                    dtDocDate = Convert.ToDateTime(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["DocDate"]);
                    sBranchName = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["BranchName"]).TrimEnd();
                    sBillNumber = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["BillNumber"]).TrimEnd();
                    sBuyBillNumber = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["BuyBillNumber"]).TrimEnd();
                    sSupplier = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Supplier"]).TrimEnd();
                    dPrice = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["TotalPrice"]);
                    lCNType = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["CNType"]);
                    lStatus = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Status"]);
                    if (lStatus == 0)
                    {
                        fFontRowUse = fFontRowNormalBold;
                    }
                    else
                    {
                        fFontRowUse = fFontRowNormalStrikeOutBold;
                    }

                    fImageXAxis = 5;
                    fImageWidthMm = 70;
                    // The first column holds text only for CNType 0. For other types it stays
                    // blank, but the x cursor still moves past it so the remaining columns stay
                    // aligned.
                    if (lCNType == 0)
                    {
                        sPrint = "คืนสินค้า";
                        // Row y = 110 + iCountLine * 20. Slot 0 sits on the header rule at 110,
                        // and slot 47 is at 1050.
                        rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                        myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfLeft, 1);
                    }
                    fImageXAxis += fImageWidthMm + 5;

                    fImageWidthMm = 100;
                    sPrint = dtDocDate.ToLongDateString();
                    rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                    myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfLeft, 1);
                    fImageXAxis += fImageWidthMm + 5;

                    fImageWidthMm = 140;
                    sPrint = sBranchName;
                    rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                    myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfLeft, 1);
                    fImageXAxis += fImageWidthMm + 5;

                    fImageWidthMm = 90;
                    sPrint = sBillNumber;
                    rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                    myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfLeft, 1);
                    fImageXAxis += fImageWidthMm + 5;

                    fImageWidthMm = 90;
                    sPrint = sBuyBillNumber;
                    rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                    myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfLeft, 1);
                    fImageXAxis += fImageWidthMm + 5;

                    fImageWidthMm = 230;
                    sPrint = sSupplier;
                    rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                    myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfLeft, 1);
                    fImageXAxis += fImageWidthMm + 5;

                    fImageWidthMm = 140;
                    // Amounts are formatted with the format string from
                    // myClass.GetDecimalPlacesFormatStringWithComma, which is shared by all
                    // numeric columns in this report.
                    sPrint = dPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()); 
                    rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                    myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfRight, 1);
                    fImageXAxis += fImageWidthMm + 5;
                }
                else if (LineType == 2)
                {
                    lItem = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Item"]);
                    lPN = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["PN"]);
                    sProductCode = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductCode"]).TrimEnd();
                    sBarcode = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Barcode"]).TrimEnd();
                    sProductName = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductName"]).TrimEnd();
                    QUnitFactor = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Number"]);
                    sLUnit = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["LUnit"]).TrimEnd();
                    dPrice1 = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Price"]);
                    dSumPrice1 = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["SumPrice"]);
                    // lStatus is a local of this call, set only by header rows. On a page that
                    // begins with product lines it is still 0 until a header row is read, so those
                    // lines use the normal font.
                    if (lStatus == 0)
                    {
                        fFontRowUse = fFontRowNormal;
                    }
                    else
                    {
                        fFontRowUse = fFontRowNormalStrikeOut;
                    }

                    fImageXAxis = 25;
                    fImageWidthMm = 40;
                    sPrint = lItem.ToString();
                    rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                    myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfRight, 1);
                    fImageXAxis += fImageWidthMm + 5;

                    fImageWidthMm = 140;
                    // Builds the code column from whichever values are non-empty after trimming.
                    // Both present gives "code / barcode", one present gives that one alone, and
                    // none gives an empty cell.
                    sPrint = "";
                    if (sProductCode != "")
                    {
                        sPrint += sProductCode;
                    }
                    if (sBarcode != "")
                    {
                        if (sPrint != "")
                        {
                            sPrint += " / ";
                        }
                        sPrint += sBarcode;
                    }
                    rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                    myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfLeft, 1);
                    fImageXAxis += fImageWidthMm + 5;

                    fImageWidthMm = 310;
                    sPrint = sProductName;
                    rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                    myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfLeft, 1);
                    fImageXAxis += fImageWidthMm + 5;

                    fImageWidthMm = 80;
                    sPrint = QUnitFactor.ToString(myClass.GetDecimalPlacesFormatStringWithComma()); 
                    rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                    myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfRight, 1);
                    fImageXAxis += fImageWidthMm + 5;

                    fImageWidthMm = 80;
                    sPrint = sLUnit;
                    rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                    myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfLeft, 1);
                    fImageXAxis += fImageWidthMm + 5;

                    fImageWidthMm = 90;
                    sPrint = dPrice1.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                    myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfRight, 1);
                    fImageXAxis += fImageWidthMm + 5;

                    fImageWidthMm = 100;
                    sPrint = dSumPrice1.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rtf = new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + (iCountLine * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25);
                    myClass.myDrawString(ev.Graphics, rtf, sPrint, fFontRowUse, sfRight, 1);
                    fImageXAxis += fImageWidthMm + 5;
                }

                // Slot accounting: slots 0 to 46 simply advance. When the 48th row (slot 47) is
                // drawn, the slot resets to 0 and bMorePage ends the loop. For example, 100 rows
                // print as 48, 48 and 4 rows on 3 pages, matching lTotalPage.
                if (iCountLine < iMaxLinePerPage)
                {
                    iCountLine++;
                }
                else
                {
                    iCountLine = 0;
                    bMorePage = false;
                }
            }
            // The closing rule sits at y = 110 + 48 * 20 = 1070, just below the last slot. It is
            // drawn at the same height on every page, however many rows that page had.
            ev.Graphics.DrawLine(p, fPageWidth * 1, fPageHeight * (110 + ((iMaxLinePerPage + 1) * 20)), fPageWidth * 900, fPageHeight * (110 + ((iMaxLinePerPage + 1) * 20)));

            // Once every row has been printed, the grand total is drawn under the last column. Its
            // x positions (655 + 100 = 755, then 755 + 140 = 895) line up with the amount column
            // of the header row. dTotalPrice is a field and is not computed in this method.
            if (iCountReportRow >= ReportDataSet.Tables["Report"].Rows.Count)
            {
                ev.HasMorePages = false;
                fImageXAxis = 655;
                fImageWidthMm = 100;
                sPrint = "TOTAL";
                ev.Graphics.DrawString(sPrint, fFontRowNormalBold, Brushes.Black, new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + ((iMaxLinePerPage + 1) * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25), sfRight);
                fImageXAxis = 755;
                fImageWidthMm = 140;
                sPrint = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                ev.Graphics.DrawString(sPrint, fFontRowNormalBold, Brushes.Black, new RectangleF((fPageWidth) * fImageXAxis, (fPageHeight) * (110 + ((iMaxLinePerPage + 1) * 20)), (fPageWidth) * fImageWidthMm, (fPageHeight) * 25), sfRight);
                // These three fields are reset so that a later print or preview of the same
                // document starts again from the first row and page 1. Without the reset, a second
                // run would begin past the end of the table.
                iCountReportRow = 0;
                iCountPage = 0;
                iCountLine = 0;
            }
            else
            {
                ev.HasMorePages = true;
            }
        }


        #region PrintCNSupplier
        /// <summary>
        /// Collects the selected credit notes and prints them through CNSupplierPrint. A settings
        /// dialog supplies the printer, preview flag, serial-number flag and paper size. Nothing
        /// happens if that dialog is not confirmed with OK.
        /// </summary>
        private void btPrint_Click(object sender, EventArgs e)
        {
            if (dtGCNSupplier.SelectedItems.Count > 0)
            {
                fCNSupplierPrintSelect frmCNSupplierPrintSelect = new fCNSupplierPrintSelect();
                frmCNSupplierPrintSelect.myClass = myClass;
                frmCNSupplierPrintSelect.lLoginONumber = lLoginONumber;
                if (frmCNSupplierPrintSelect.ShowDialog() == DialogResult.OK)
                {
                    CNSupplierPrint NewCNSupplierPrint = new CNSupplierPrint();
                    NewCNSupplierPrint.myClass = myClass;
                    // Only paper sizes 1, 2 and 3 are copied. Any other value leaves
                    // NewCNSupplierPrint.iPaperSize as CNSupplierPrint initialises it.
                    if (frmCNSupplierPrintSelect.iPaperSize == 1)
                    {
                        NewCNSupplierPrint.iPaperSize = 1;
                    }
                    else if (frmCNSupplierPrintSelect.iPaperSize == 2)
                    {
                        NewCNSupplierPrint.iPaperSize = 2;
                    }
                    else if (frmCNSupplierPrintSelect.iPaperSize == 3)
                    {
                        NewCNSupplierPrint.iPaperSize = 3;
                    }

                    // The printer's running counters start at zero before each job.
                    NewCNSupplierPrint.iCountCNSupplier = 0;
                    NewCNSupplierPrint.iCountLine = 0;
                    NewCNSupplierPrint.iCountPage = 0;
                    NewCNSupplierPrint.iCountItem = 0;
                    NewCNSupplierPrint.dTotalUnit = 0;

                    // The two arrays are parallel: index i holds the branch number and ID of the
                    // i-th selected grid row, in selection order. Values are read with
                    // Convert.ToInt32 and widened to long.
                    NewCNSupplierPrint.lBranchNumberArray = new long[dtGCNSupplier.SelectedItems.Count];
                    NewCNSupplierPrint.lCNSupplierIDArray = new long[dtGCNSupplier.SelectedItems.Count];
                    for (int i = 0; i < dtGCNSupplier.SelectedItems.Count; i++)
                    {
                        NewCNSupplierPrint.lBranchNumberArray[i] = Convert.ToInt32(dtGCNSupplier.GetRow(dtGCNSupplier.SelectedItems[i].Position).Cells["BranchNumber"].Value);
                        NewCNSupplierPrint.lCNSupplierIDArray[i] = Convert.ToInt32(dtGCNSupplier.GetRow(dtGCNSupplier.SelectedItems[i].Position).Cells["ID"].Value);
                    }
                    NewCNSupplierPrint.m_strPrinterName = frmCNSupplierPrintSelect.cbPrinter.Text;
                    NewCNSupplierPrint.m_bPrintPreview = frmCNSupplierPrintSelect.cbPrintPreview.Checked;
                    NewCNSupplierPrint.bPrintSerialNumber = frmCNSupplierPrintSelect.bPrintSerialNumber;
                    // Print is called only after every setting above has been assigned.
                    NewCNSupplierPrint.Print();
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการ พิมพ์ ก่อนกดปุ่ม Print(พิมพ์)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }    
        #endregion PrintCNSupplier

        #region Grid Layout
        /// <summary>
        /// The layout file is rewritten whenever columns are moved or the sort changes, so the
        /// user's arrangement survives reopening the form.
        /// </summary>
        private void dtGCNSupplier_ColumnMoved(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            myClass.SaveJanusGridLayoutToFile(m_strGridLayoutCNSupplierFileName, dtGCNSupplier);
        }

        private void dtGCNSupplier_SortKeysChanged(object sender, EventArgs e)
        {
            myClass.SaveJanusGridLayoutToFile(m_strGridLayoutCNSupplierFileName, dtGCNSupplier);
        }
        #endregion Grid Layout

        #region ControlCNSupplier
        /// <summary>
        /// Loads the saved grid layout. If the loaded layout's column count differs from the
        /// CNSupplier table's, the saved file is deleted and the default layout is rebuilt and
        /// saved again. For example, a layout saved with 20 columns against a table that now has 21
        /// is discarded.
        /// </summary>
        private void LoadGridLayoutCNSupplierFromFile()
        {
            myClass.LoadJanusGridLayoutFromFile(m_strGridLayoutCNSupplierFileName, dtGCNSupplier);
            if (dtGCNSupplier.RootTable.Columns.Count != CNSupplierDataSet.Tables["CNSupplier"].Columns.Count)
            {
                if (File.Exists(myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutCNSupplierFileName))
                {
                    File.Delete(myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutCNSupplierFileName);
                }
                ResetLayoutCNSupplier();
            }
        }

        /// <summary>
        /// Order matters here. RetrieveStructure rebuilds the columns from the data source first,
        /// then the format, caption and visibility helpers act on those new columns, then widths
        /// are sized, and the result is saved as the new layout file.
        /// </summary>
        private void ResetLayoutCNSupplier()
        {
            dtGCNSupplier.RetrieveStructure();
            ChangeGridFormatdtGCNSupplier();
            ChangeColumnCaptiondtGCNSupplier();
            HideGridColumndtGCNSupplier();
            dtGCNSupplier.AutoSizeColumns();
            myClass.SaveJanusGridLayoutToFile(m_strGridLayoutCNSupplierFileName, dtGCNSupplier);
        }

        /// <summary>
        /// The reset applies only while dtGCNSupplier has focus. ctMenuStrip_Opening hides this
        /// menu item in the other case.
        /// </summary>
        private void cbResetLayoutToDefault_Click(object sender, EventArgs e)
        {
            if (dtGCNSupplier.Focused == true)
            {
                ResetLayoutCNSupplier();
            }
        }

        private void ctMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (dtGCNSupplier.Focused == false)
            {
                cbResetLayoutToDefault.Visible = false;
            }
            else
            {
                cbResetLayoutToDefault.Visible = true;
            }
        }
        #endregion ControlCNSupplier

        /// <summary>
        /// Pressing Enter in the approve control moves focus to cbStatus.
        /// </summary>
        private void cbApprove_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') // Check for the Enter key.
            {
                cbStatus.Focus();
            }
        }

        /// <summary>
        /// Sets or clears the Approve flag of every selected credit note after the fApprove dialog
        /// is confirmed. The rbApprove option sets the flag, and anything else clears it. The steps
        /// run in a fixed order (open the connection, update inside one transaction, commit), and
        /// each step runs only while bStatus is still true. The first exception stops the remaining
        /// steps and its message is shown.
        /// </summary>
        private void btApprove_Click(object sender, EventArgs e)
        {
            if (dtGCNSupplier.SelectedItems.Count > 0)
            {
                fApprove frmApprove = new fApprove();
                if (frmApprove.ShowDialog() == DialogResult.OK)
                {
                    #region Variable
                    SqlConnection AConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand ACommand = AConnection.CreateCommand();
                    SqlTransaction ATransaction = null;

                    bool bAppove = false;
                    bool bStatus = true;
                    string sErrorMessage = "";

                    long lBranchNumber = 0;
                    long lID = 0;
                    #endregion Variable

                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    if (frmApprove.rbApprove.Checked)
                    {
                        bAppove = true;
                    }

                    #region Open Connection
                    // bStatus starts true, so this check always passes. It keeps the step in the
                    // same guarded pattern as the steps after it.
                    if (bStatus)
                    {
                        try
                        {
                            AConnection.Open();
                        }
                        catch (Exception exc)
                        {
                            bStatus = false;
                            sErrorMessage = exc.Message;
                        }
                    }
                    #endregion Open Connection

                    #region BeginTransaction
                    if (bStatus)
                    {
                        try
                        {
                            ATransaction = AConnection.BeginTransaction();
                            ACommand.Transaction = ATransaction;
                            // All selected rows are updated inside one transaction, so either the
                            // commit covers every row or nothing is committed.
                            for (int i = dtGCNSupplier.SelectedItems.Count - 1; i >= 0; i--)
                            {
                                lBranchNumber = Convert.ToInt32(dtGCNSupplier.GetRow(dtGCNSupplier.SelectedItems[i].Position).Cells["BranchNumber"].Value);
                                lID = Convert.ToInt32(dtGCNSupplier.GetRow(dtGCNSupplier.SelectedItems[i].Position).Cells["ID"].Value);
                                ACommand.CommandText = "UPDATE CNSupplier SET ";
                                if (bAppove == true)
                                {
                                    ACommand.CommandText += "Approve = 1 ";
                                }
                                else
                                {
                                    ACommand.CommandText += "Approve = NULL ";
                                }
                                // Only documents whose Status is NULL are changed, so rows with
                                // any status value are left untouched by the update. The branch
                                // number and ID are passed as parameters.
                                ACommand.CommandText += "WHERE  BranchNumber = @BranchNumber AND ID = @ID AND Status IS NULL";
                                // The same SqlCommand is reused for each row, so the previous
                                // row's parameters are cleared before the new ones are added.
                                ACommand.Parameters.Clear();
                                ACommand.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                                ACommand.Parameters.AddWithValue("@ID", lID);
                                ACommand.ExecuteNonQuery();
                            }
                        }
                        catch (Exception exc)
                        {
                            bStatus = false;
                            sErrorMessage = exc.Message;
                        }
                    }
                    #endregion BeginTransaction

                    #region CommitTransaction
                    // Runs only if every update succeeded. On failure Commit is skipped and the
                    // in-memory table is left as it was.
                    if (bStatus)
                    {
                        ATransaction.Commit();
                        ATransaction = null;

                        for (int i = dtGCNSupplier.SelectedItems.Count - 1; i >= 0; i--)
                        {
                            // Mirrors the SQL filter in memory, so only rows whose Status is null
                            // get Approve set. Clearing the flag stores NULL in the database but
                            // false in the table.
                            if (CNSupplierDataSet.Tables["CNSupplier"].Rows[dtGCNSupplier.GetRow(dtGCNSupplier.SelectedItems[i].Position).RowIndex].IsNull("Status") == true)
                            {
                                CNSupplierDataSet.Tables["CNSupplier"].Rows[dtGCNSupplier.GetRow(dtGCNSupplier.SelectedItems[i].Position).RowIndex]["Approve"] = bAppove;
                            }
                        }
                        // AcceptChanges marks the edited Approve values as unchanged, so they do
                        // not appear as pending edits of the table.
                        CNSupplierDataSet.Tables["CNSupplier"].AcceptChanges();
                    }
                    #endregion CommitTransaction

                    // The connection is closed on both the success and the failure path, after the
                    // commit step.
                    AConnection.Close();

                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    if (bStatus == true)
                    {
                        if (bAppove == true)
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
                        MessageBox.Show(sErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการ อนุมัติ ก่อนกดปุ่ม Approve", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A serial-number filter longer than 2 characters hides and disables both date pickers and
        /// their labels, so the date range is not offered while such a filter is typed. For
        /// example, "AB" keeps the dates visible and "ABC" hides them. Shortening the text back to
        /// 2 characters or fewer shows them again.
        /// </summary>
        private void tbSerialNumber_TextChanged(object sender, EventArgs e)
        {
            if (tbSerialNumber.Text.Length > 2)
            {
                lbStartDate.Visible = false;
                dpStartDate.Visible = false;
                dpStartDate.Enabled = false;
                lbEndDate.Visible = false;
                dpEndDate.Visible = false;
                dpEndDate.Enabled = false;
            }
            else
            {
                lbStartDate.Visible = true;
                dpStartDate.Visible = true;
                dpStartDate.Enabled = true;
                lbEndDate.Visible = true;
                dpEndDate.Visible = true;
                dpEndDate.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the text of the current cell of whichever grid has focus to the clipboard, with
        /// trailing spaces trimmed. The text is placed in the tbCopy text box, selected and copied
        /// from there. The grids are checked in a fixed order, and only the first focused one is
        /// used.
        /// </summary>
        private void ctCopyCell_Click(object sender, EventArgs e)
        {
            if (dtGCNSupplier.Focused == true)
            {
                // A cell can be copied only if the grid has rows and a current column. Otherwise
                // the user is asked to click a cell first.
                if (dtGCNSupplier.RowCount > 0 && dtGCNSupplier.CurrentColumn != null)
                {
                    tbCopy.Text = dtGCNSupplier.GetRow(dtGCNSupplier.Row).Cells[dtGCNSupplier.CurrentColumn.DataMember].Text.TrimEnd();
                    tbCopy.SelectAll();
                    tbCopy.Copy();
                }
                else
                {
                    MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else if (dtGProduct.Focused == true)
            {
                if (dtGProduct.RowCount > 0 && dtGProduct.CurrentColumn != null)
                {
                    tbCopy.Text = dtGProduct.GetRow(dtGProduct.Row).Cells[dtGProduct.CurrentColumn.DataMember].Text.TrimEnd();
                    tbCopy.SelectAll();
                    tbCopy.Copy();
                }
                else
                {
                    MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else if (dtGCNSupplierPayD.Focused == true)
            {
                if (dtGCNSupplierPayD.RowCount > 0 && dtGCNSupplierPayD.CurrentColumn != null)
                {
                    tbCopy.Text = dtGCNSupplierPayD.GetRow(dtGCNSupplierPayD.Row).Cells[dtGCNSupplierPayD.CurrentColumn.DataMember].Text.TrimEnd();
                    tbCopy.SelectAll();
                    tbCopy.Copy();
                }
                else
                {
                    MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else if (dtGSN.Focused == true)
            {
                if (dtGSN.RowCount > 0 && dtGSN.CurrentColumn != null)
                {
                    tbCopy.Text = dtGSN.GetRow(dtGSN.Row).Cells[dtGSN.CurrentColumn.DataMember].Text.TrimEnd();
                    tbCopy.SelectAll();
                    tbCopy.Copy();
                }
                else
                {
                    MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
