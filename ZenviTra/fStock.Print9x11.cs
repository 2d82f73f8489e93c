/*
 * Prints the stock listing one page per call, as a PrintPage handler drawing on a logical 901 by
 * 1101 grid scaled to the printable area. On the first page it flattens the grouped stock grid
 * into the Print table as typed lines: group captions, product records and packed serial-number
 * lines. Each call then draws the title, the column headers and up to 37 table lines starting at
 * the form's iCountItem. It then either asks for another page or draws the grand totals and resets
 * the paging counters. Header, body and totals passes share the same column flags, widths and
 * left-to-right order, so all three must change together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fStock : Form
    {
        #region PD_PrintPage9x11
        /// <summary>
        /// Keeps no progress in locals between pages. The position in the job lives in form fields
        /// (iCountItem, iCountLine, iCountPage, iMaxSNPerLine) and in the rows of the Print table,
        /// and the print engine calls this handler again while HasMorePages is true.
        /// </summary>
        private void PD_PrintPage9x11(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            float fX, fY;
            String strText;
            // One-unit black pen for the horizontal rules; only the rule positions are scaled by
            // fX and fY, not the pen width.
            Pen penBlackBox = new Pen(Color.Black, 1);

            // Body lines per page. Each line is 25 logical units tall and starts at y 90, so 37
            // lines end at y 90 + 37 * 25 = 1015, where the closing rule and the totals row are
            // drawn.
            int iMaxLine = 37;
            decimal dNumber;
            decimal dSellPrice1;
            decimal dBuyPriceExVat;
            decimal dBuyPriceInVat;
            float fProductNameLine = 0;
            SizeF sizeProductNameLine;
            string strProductName = "";
            string strProductColorName = "";
            string strProductSizeName = "";
            long lBranchNumber = 0;
            long lPN = 0;
            DataRow dr = null;
            DataRow[] drs = null;
            int iSNCount = 0;
            String strSN = "";
            long lLinePrintWidth = 0;
            long lItem = 0;
            int iLeft = 0;
            int iSNLeft = 0;
            int iSNWidth = 0;
            string strBranchName = "";
            string strProductCode = "";
            string strBarcode = "";
            long lRowCount = 0;
            string strSUnit = "";
            string strNumberAllUnit = "";
            decimal dPrice2 = 0;
            decimal dPrice3 = 0;
            decimal dPrice4 = 0;
            decimal dPrice5 = 0;
            decimal dMinPrice = 0;
            decimal dLineBuyPriceExVat = 0;
            decimal dLineBuyPriceInVat = 0;
            RectangleF rect;
            int iTemp = 0;
            int iTemp1 = 0;
            int iTemp2 = 0;

            // All four print fonts grow with m_fFontLevel and are created anew on every page.
            Font fFontNormal15_Print = new System.Drawing.Font("AngsanaUPC", 13F + m_fFontLevel);
            Font fFontNormal15Bold_Print = new System.Drawing.Font("AngsanaUPC", 13F + m_fFontLevel, ((System.Drawing.FontStyle)((
                        System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            Font fFontBold15_Print = new System.Drawing.Font("AngsanaUPC", 13F + m_fFontLevel);
            Font fFontBold15_PrintBold = new System.Drawing.Font("AngsanaUPC", 13F + m_fFontLevel, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));

            // Scale factors map the logical grid to device units: every x is multiplied by fX and
            // every y by fY. For example, a clip width of 1802 gives fX = 2, so the logical right
            // edge at 900 lands at 1800.
            fX = (float)ev.Graphics.VisibleClipBounds.Width / 901;
            fY = (float)ev.Graphics.VisibleClipBounds.Height / 1101;

            // The Print table is filled only while it is empty, which is the first page of a job.
            // Later pages read the rows built here by index, using iCountItem.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0) // ถ้ายังไม่มีข้อมูลให้เพิ่มข้อมูลก่อน
            {
                // Logical width available for a serial-number line, used only to work out how many
                // serials fit side by side.
                lLinePrintWidth = 860;

                fProductNameLine = 0;
                // Finds the widest serial number in the whole StockSerial table, not just the
                // serials of printed products. It is measured in device units with fFontNormal2,
                // the font later used to draw serial lines, so every slot is wide enough for any
                // serial.
                for (int k = 0; k < StockSerialDataSet.Tables["StockSerial"].Rows.Count; k++)
                {
                    strSN = Convert.ToString(StockSerialDataSet.Tables["StockSerial"].Rows[k]["SN"]).TrimEnd();
                    sizeProductNameLine = ev.Graphics.MeasureString(strSN, fFontNormal2);
                    if (fProductNameLine < sizeProductNameLine.Width)
                    {
                        fProductNameLine = sizeProductNameLine.Width;
                    }
                }

                // With no serials, or only empty ones, the measured width stays 0; forcing it to 1
                // keeps the division below from dividing by zero.
                if (fProductNameLine == 0)
                {
                    fProductNameLine = 1;
                }
                // Serials per line is the usable width divided by (widest serial + gap), both in
                // device units, truncated and never less than 1. Example: fX = 1, widest serial 80
                // and iSNGapWidth 20 give 860 / 100 = 8.6, so 8 serials per line. It is kept in a
                // field because the drawing pass spaces the slots with it on every page.
                iMaxSNPerLine = Math.Max(1, (int)((lLinePrintWidth * fX) / (fProductNameLine + (iSNGapWidth * fX))));

                // lItem numbers record rows only, so group captions and serial lines take no item
                // numbers.
                lItem = 0;
                for (int i = 0; i < dtGStock.RowCount; i++)
                {
                    // Grid rows are walked in display order, so the Print table follows the grid's
                    // current grouping and sorting. Rows that are neither group headers nor
                    // records add nothing.
                    if (dtGStock.GetRow(i).RowType == Janus.Windows.GridEX.RowType.GroupHeader) //Group Row
                    {
                        // A group header becomes a LineType 3 row whose ProductName holds the
                        // header caption, a colon, and the group caption.
                        strProductName = dtGStock.GetRow(i).Group.HeaderCaption + " : " + dtGStock.GetRow(i).GroupCaption;
                        if (m_bCanViewCost == true)
                        {
                            // When the user may view cost but base prices are not printed, the
                            // caption is cut before its last '('. The loop scans from the end and
                            // sets j to -1 to stop at the first '(' it meets. Example: "Type :
                            // Shoes (12)" becomes "Type : Shoes". If there is no '(' the index
                            // stays 0 and Substring(0, 0) leaves an empty caption.
                            if (bPrintBasePrice == false)
                            {
                                int iGroupCaptionE = 0;
                                for (int j = strProductName.Length - 1; j >= 0; j--)
                                {
                                    if (strProductName[j] == '(')
                                    {
                                        iGroupCaptionE = j;
                                        j = -1;
                                    }
                                }
                                strProductName = strProductName.Substring(0, iGroupCaptionE).Trim();
                            }
                        }
                        // Only ProductName carries content in a type 3 row; the other columns set
                        // here are blank strings.
                        dr = PrintDataSet.Tables["Print"].NewRow();
                        dr["LineType"] = 3;
                        dr["Item"] = "";
                        dr["BranchName"] = "";
                        dr["ProductCode"] = "";
                        dr["Barcode"] = "";
                        dr["ProductName"] = strProductName;
                        dr["ProductColorName"] = "";
                        dr["ProductSizeName"] = "";
                        dr["Number"] = "";
                        dr["Unit"] = "";
                        dr["NumberAllUnit"] = "";
                        dr["SellPrice1"] = "";
                        dr["SellPrice2"] = "";
                        dr["SellPrice3"] = "";
                        dr["BuyPriceExVat"] = "";
                        dr["LineBuyPriceExVat"] = "";
                        dr["BuyPriceInVat"] = "";
                        dr["LineBuyPriceInVat"] = "";
                        PrintDataSet.Tables["Print"].Rows.Add(dr);
                    }
                    else if (dtGStock.GetRow(i).RowType == Janus.Windows.GridEX.RowType.Record) //Record Row
                    {
                        // Item numbers start at 1 for the first record and run on across groups.
                        lItem = lItem + 1;

                        // BranchNumber and PN are kept to look up this record's serial numbers
                        // below; Convert.ToInt32 throws if either cell is DBNull.
                        lBranchNumber = Convert.ToInt32(dtGStock.GetRow(i).Cells["BranchNumber"].Value);
                        strBranchName = Convert.ToString(dtGStock.GetRow(i).Cells["BranchName"].Value).TrimEnd();
                        lPN = Convert.ToInt32(dtGStock.GetRow(i).Cells["PN"].Value);
                        strProductCode = Convert.ToString(dtGStock.GetRow(i).Cells["ProductCode"].Value).TrimEnd();
                        strBarcode = Convert.ToString(dtGStock.GetRow(i).Cells["Barcode"].Value).TrimEnd();
                        strProductName = Convert.ToString(dtGStock.GetRow(i).Cells["Name"].Value).TrimEnd();
                        // Color and size may be DBNull in the grid. They become empty strings so
                        // the Print row always gets text.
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
                        // Quantity and price cells go through Convert.ToDecimal, which throws on
                        // DBNull, so these cells must hold values on every record row.
                        dNumber = Convert.ToDecimal(dtGStock.GetRow(i).Cells["Number"].Value);
                        strSUnit = Convert.ToString(dtGStock.GetRow(i).Cells["SUnit"].Value).TrimEnd(); ;
                        strNumberAllUnit = Convert.ToString(dtGStock.GetRow(i).Cells["NumberAllUnit"].Value).TrimEnd(); ;

                        dSellPrice1 = Convert.ToDecimal(dtGStock.GetRow(i).Cells["Price1"].Value);
                        dSellPrice1 = Convert.ToDecimal(dtGStock.GetRow(i).Cells["Price1"].Value);
                        dPrice2 = Convert.ToDecimal(dtGStock.GetRow(i).Cells["Price2"].Value);
                        dPrice3 = Convert.ToDecimal(dtGStock.GetRow(i).Cells["Price3"].Value);
                        dPrice4 = Convert.ToDecimal(dtGStock.GetRow(i).Cells["Price4"].Value);
                        dPrice5 = Convert.ToDecimal(dtGStock.GetRow(i).Cells["Price5"].Value);
                        dMinPrice = Convert.ToDecimal(dtGStock.GetRow(i).Cells["MinPrice"].Value);
                        // Cost cells are read only when the user may view cost. Otherwise all four
                        // cost values are stored as zero, so in that case the Print row carries no
                        // real cost.
                        if (m_bCanViewCost == true)
                        {
                            dBuyPriceExVat = Convert.ToDecimal(dtGStock.GetRow(i).Cells["BuyPriceExVat"].Value);
                            dLineBuyPriceExVat = Convert.ToDecimal(dtGStock.GetRow(i).Cells["LineBuyPriceExVat"].Value);

                            dBuyPriceInVat = Convert.ToDecimal(dtGStock.GetRow(i).Cells["BuyPriceInVat"].Value);
                            dLineBuyPriceInVat = Convert.ToDecimal(dtGStock.GetRow(i).Cells["LineBuyPriceInVat"].Value);
                        }
                        else
                        {
                            dBuyPriceExVat = 0;
                            dLineBuyPriceExVat = 0;
                            dBuyPriceInVat = 0;
                            dLineBuyPriceInVat = 0;
                        }

                        // Record rows are LineType 1. Every value is stored already formatted as
                        // text with the shared decimal-places-with-comma format, so the drawing
                        // pass only copies strings into cells.
                        dr = PrintDataSet.Tables["Print"].NewRow();
                        dr["LineType"] = 1;
                        dr["Item"] = lItem.ToString();
                        dr["BranchName"] = strBranchName.ToString();
                        dr["ProductCode"] = strProductCode;
                        dr["Barcode"] = strBarcode;
                        dr["ProductName"] = strProductName;
                        dr["ProductColorName"] = strProductColorName;
                        dr["ProductSizeName"] = strProductSizeName;
                        dr["Number"] = dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        dr["Unit"] = strSUnit;
                        dr["NumberAllUnit"] = strNumberAllUnit;
                        dr["SellPrice1"] = dSellPrice1.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        dr["SellPrice2"] = dPrice2.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        dr["SellPrice3"] = dPrice3.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        dr["SellPrice4"] = dPrice4.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        dr["SellPrice5"] = dPrice5.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        dr["MinPrice"] = dMinPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        dr["BuyPriceExVat"] = dBuyPriceExVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        dr["LineBuyPriceExVat"] = dLineBuyPriceExVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        dr["BuyPriceInVat"] = dBuyPriceInVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        dr["LineBuyPriceInVat"] = dLineBuyPriceInVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        PrintDataSet.Tables["Print"].Rows.Add(dr);
                        // Serial lines are added right after their record so they print beneath
                        // it. They are skipped when serial printing is off or the StockSerial
                        // table is empty.
                        if (bPrintSerialNumber == true)
                        {
                            if (StockSerialDataSet.Tables["StockSerial"].Rows.Count > 0)
                            {
                                // Serials for this record are matched on both branch number and
                                // product number and sorted by SN ascending.
                                drs = StockSerialDataSet.Tables["StockSerial"].Select("BranchNumber = " + lBranchNumber + " AND PN = " + lPN, "SN ASC");
                                iSNCount = 0;
                                strSN = "";
                                for (int j = 0; j < drs.Length; j++)
                                {
                                    strText = Convert.ToString(drs[j]["SN"]).TrimEnd();
                                    // Serials are packed into one tab-separated string until
                                    // iMaxSNPerLine are collected; the tab is the separator the
                                    // drawing pass splits on. Example: with 8 per line, 19 serials
                                    // give rows of 8, 8 and 3.
                                    if (iSNCount < iMaxSNPerLine)
                                    {
                                        if (strSN != "")
                                        {
                                            strSN = strSN + "\t";
                                        }
                                        strSN = strSN + strText;
                                        iSNCount++;
                                    }
                                    else
                                    {
                                        // A full line is flushed as a LineType 2 row, with the
                                        // packed serials in ProductName.
                                        dr = PrintDataSet.Tables["Print"].NewRow();
                                        dr["LineType"] = 2;
                                        dr["Item"] = "";
                                        dr["BranchName"] = "";
                                        dr["ProductCode"] = "";
                                        dr["Barcode"] = "";
                                        dr["ProductName"] = strSN;
                                        dr["ProductColorName"] = "";
                                        dr["ProductSizeName"] = "";
                                        dr["Number"] = "";
                                        dr["Unit"] = "";
                                        dr["NumberAllUnit"] = "";
                                        dr["SellPrice1"] = "";
                                        dr["SellPrice2"] = "";
                                        dr["SellPrice3"] = "";
                                        dr["SellPrice4"] = "";
                                        dr["SellPrice5"] = "";
                                        dr["MinPrice"] = "";
                                        dr["BuyPriceExVat"] = "";
                                        dr["LineBuyPriceExVat"] = "";
                                        dr["BuyPriceInVat"] = "";
                                        dr["LineBuyPriceInVat"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(dr);

                                        iSNCount = 0;
                                        strSN = "";

                                        // Stepping j back makes the serial that did not fit be
                                        // read again on the next pass, so it starts the new, empty
                                        // line instead of being dropped.
                                        j--; //loop เพิ่มเอง
                                    }
                                }
                                // Flushes the last partial line; without it, serials after the
                                // final full line would not print.
                                if (strSN != "")
                                {
                                    dr = PrintDataSet.Tables["Print"].NewRow();
                                    dr["LineType"] = 2;
                                    dr["Item"] = "";
                                    dr["BranchName"] = "";
                                    dr["ProductCode"] = "";
                                    dr["Barcode"] = "";
                                    dr["ProductName"] = strSN;
                                    dr["ProductColorName"] = "";
                                    dr["ProductSizeName"] = "";
                                    dr["Number"] = "";
                                    dr["Unit"] = "";
                                    dr["NumberAllUnit"] = "";
                                    dr["SellPrice1"] = "";
                                    dr["SellPrice2"] = "";
                                    dr["SellPrice3"] = "";
                                    dr["SellPrice4"] = "";
                                    dr["SellPrice5"] = "";
                                    dr["MinPrice"] = "";
                                    dr["BuyPriceExVat"] = "";
                                    dr["LineBuyPriceExVat"] = "";
                                    dr["BuyPriceInVat"] = "";
                                    dr["LineBuyPriceInVat"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(dr);

                                    iSNCount = 0;
                                    strSN = "";
                                }
                            }
                        }
                    }
                }
            }

            // Page count is the ceiling of Print rows over 37. Example: 80 rows give 80 / 37 = 2
            // with remainder 6, so 3 pages. The variable is reused later for the line type, after
            // the page label below has used it.
            if (iMaxLine != 0)
            {
                lRowCount = PrintDataSet.Tables["Print"].Rows.Count / iMaxLine;
                if ((PrintDataSet.Tables["Print"].Rows.Count % iMaxLine) > 0)
                {
                    lRowCount = lRowCount + 1;
                }
            }
            else
            {
                lRowCount = 1;
            }

            // Title centered across the top 50 units, with the server date and time right-aligned
            // in the same band.
            strText = "รายการสินค้าในคลังสินค้า ";
            ev.Graphics.DrawString(strText, fFontLargeB, Brushes.Black, new RectangleF(fX * 1, fY * 1, fX * 900, fY * 50), sfCenter);
            strText = "วันที่ " + m_dtServerDateTime.ToString("dd MMMM yyyy") + " (" + m_dtServerDateTime.ToLongTimeString() + ")";
            ev.Graphics.DrawString(strText, fFontNormal2, Brushes.Black, new RectangleF(fX * 600, fY * 1, fX * 300, fY * 25), sfRight);
            // Rule under the heading band at y 65; column headers sit between it and the rule at y
            // 90.
            ev.Graphics.DrawLine(penBlackBox, fX * 1, fY * 65, fX * 900, fY * 65);

            // iLeft holds the logical x of the next visible column. Each shown column draws in
            // [iLeft + 2, iLeft + width) and then advances iLeft by its width, so hidden columns
            // take no space. Example: an item column 40 wide and a branch column 100 wide put the
            // product code column at x 140.
            iLeft = 0;
            if (m_bShowItem == true)
            {
                strText = "ลำดับ";
                // Header cells are 25 units tall at y 65. Numeric columns are right-aligned, text
                // columns left-aligned and the unit column centered, matching the body cells
                // below.
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnItemWidth - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfRight, 1);
                iLeft = iLeft + m_iColumnItemWidth;
            }
            if (m_bShowBranchName == true)
            {
                strText = "สาขา";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnBranchNameWidth - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfLeft, 1);
                iLeft = iLeft + m_iColumnBranchNameWidth;
            }
            if (m_bShowProductCode == true)
            {
                strText = "รหัสสินค้า";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnProductCodeWidth - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfLeft, 1);
                iLeft = iLeft + m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode == true)
            {
                strText = "Barcode";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnBarcodeWidth - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfLeft, 1);
                iLeft = iLeft + m_iColumnBarcodeWidth;
            }
            if (m_bShowName == true)
            {
                strText = "ชื่อสินค้า";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnNameWidth - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfLeft, 1);
                iLeft = iLeft + m_iColumnNameWidth;
            }
            if (m_bShowProductColor == true)
            {
                strText = "สี";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnProductColorWidth - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfLeft, 1);
                iLeft = iLeft + m_iColumnProductColorWidth;
            }
            if (m_bShowProductSize == true)
            {
                strText = "ขนาด";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnProductSizeWidth - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfLeft, 1);
                iLeft = iLeft + m_iColumnProductSizeWidth;
            }
            if (m_bShowNumber == true)
            {
                strText = "จำนวน";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnNumberWidth - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfRight, 1);
                iLeft = iLeft + m_iColumnNumberWidth;
            }
            if (m_bShowUnit == true)
            {
                strText = "หน่วย";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnUnitWidth - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfCenter, 1);
                iLeft = iLeft + m_iColumnUnitWidth;
            }
            if (m_bShowNumberAllUnit == true)
            {
                strText = "จำนวน (ทุกหน่วย)";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnNumberAllUnitWidth - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfLeft, 1);
                iLeft = iLeft + m_iColumnNumberAllUnitWidth;
            }
            if (m_bShowSellPrice1 == true)
            {
                strText = "ราคาขาย 1";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnSellPrice1Width - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfRight, 1);
                iLeft = iLeft + m_iColumnSellPrice1Width;
            }
            if (m_bShowSellPrice2 == true)
            {
                strText = "ราคาขาย 2";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnSellPrice2Width - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfRight, 1);
                iLeft = iLeft + m_iColumnSellPrice2Width;
            }
            if (m_bShowSellPrice3 == true)
            {
                strText = "ราคาขาย 3";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnSellPrice3Width - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfRight, 1);
                iLeft = iLeft + m_iColumnSellPrice3Width;
            }
            if (m_bShowSellPrice4 == true)
            {
                strText = "ราคาขาย 4";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnSellPrice4Width - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfRight, 1);
                iLeft = iLeft + m_iColumnSellPrice4Width;
            }
            if (m_bShowSellPrice5 == true)
            {
                strText = "ราคาขาย 5";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnSellPrice5Width - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfRight, 1);
                iLeft = iLeft + m_iColumnSellPrice5Width;
            }
            if (m_bShowMinPrice == true)
            {
                strText = "ราคาขายต่ำสุด";
                rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnMinPriceWidth - 2), fY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfRight, 1);
                iLeft = iLeft + m_iColumnMinPriceWidth;
            }
            // Cost column headers appear only when the user may view cost, matching how the record
            // rows were filled.
            if (m_bCanViewCost == true)
            {
                if (m_bShowBuyPriceExVat == true)
                {
                    strText = "ทุนเฉลี่ยก่อน VAT";
                    rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnBuyPriceExVatWidth - 2), fY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfRight, 1);
                    iLeft = iLeft + m_iColumnBuyPriceExVatWidth;
                }
                if (m_bShowLineBuyPriceExVat == true)
                {
                    strText = "รวมทุนก่อน VAT";
                    rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnLineBuyPriceExVatWidth - 2), fY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfRight, 1);
                    iLeft = iLeft + m_iColumnLineBuyPriceExVatWidth;
                }
                if (m_bShowBuyPriceInVat == true)
                {
                    strText = "ทุนเฉลี่ยหลัง VAT";
                    rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnBuyPriceInVatWidth - 2), fY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfRight, 1);
                    iLeft = iLeft + m_iColumnBuyPriceInVatWidth;
                }
                if (m_bShowLineBuyPriceInVat == true)
                {
                    strText = "รวมทุนหลัง VAT";
                    rect = new RectangleF(fX * (iLeft + 2), fY * 65, fX * (m_iColumnLineBuyPriceInVatWidth - 2), fY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15_Print, sfRight, 1);
                    iLeft = iLeft + m_iColumnLineBuyPriceInVatWidth;
                }
            }
            ev.Graphics.DrawLine(penBlackBox, fX * 1, fY * 90, fX * 900, fY * 90);

            // The page label "n / total" appears only when there is more than one page. iCountPage
            // is a field raised by one at each page break.
            if (lRowCount > 1)
            {
                strText = "หน้า " + iCountPage.ToString() + " / " + lRowCount.ToString();
                ev.Graphics.DrawString(strText, fFontNormal2, Brushes.Black, new RectangleF(fX * 600, fY * 25, fX * 300, fY * 25), sfRight);
            }
            // Branch filter text, left-aligned at y 40 in the heading band.
            strText = "Search by Branch : " + m_strSearchBranch;
            ev.Graphics.DrawString(strText, fFontNormal2, Brushes.Black, new RectangleF(fX * 1, fY * 40, fX * 890, fY * 25), sfLeft);

            // Draws from iCountItem onward until the rows run out or the page's 37 lines are used;
            // iCountLine is 1-based, hence the <= test. Both counters are fields, so the next page
            // resumes at the first row not yet drawn.
            while ((iCountItem < PrintDataSet.Tables["Print"].Rows.Count) && (iCountLine <= iMaxLine))
            {
                // lRowCount now holds the row's LineType: 1 for a record, 2 for a serial line, 3
                // for a group caption.
                lRowCount = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                if (lRowCount == 1)
                {
                    iLeft = 0;
                    if (m_bShowItem == true)
                    {
                        strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).ToString();
                        rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnItemWidth - 2), fY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfRight, 1);
                        iLeft = iLeft + m_iColumnItemWidth;
                    }
                    if (m_bShowBranchName == true)
                    {
                        strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["BranchName"]).ToString();
                        rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnBranchNameWidth - 2), fY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfLeft, 1);
                        iLeft = iLeft + m_iColumnBranchNameWidth;
                    }
                    if (m_bShowProductCode == true)
                    {
                        strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).ToString();
                        rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnProductCodeWidth - 2), fY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfLeft, 1);
                        iLeft = iLeft + m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode == true)
                    {
                        strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).ToString();
                        rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnBarcodeWidth - 2), fY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfLeft, 1);
                        iLeft = iLeft + m_iColumnBarcodeWidth;
                    }
                    if (m_bShowName == true)
                    {
                        strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).ToString();
                        rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnNameWidth - 2), fY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfLeft, 1);
                        iLeft = iLeft + m_iColumnNameWidth;
                    }
                    if (m_bShowProductColor == true)
                    {
                        strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).ToString();
                        rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnProductColorWidth - 2), fY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfLeft, 1);
                        iLeft = iLeft + m_iColumnProductColorWidth;
                    }
                    if (m_bShowProductSize == true)
                    {
                        strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).ToString();
                        rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnProductSizeWidth - 2), fY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfLeft, 1);
                        iLeft = iLeft + m_iColumnProductSizeWidth;
                    }
                    // Quantity columns keep their width when the user may not view stock numbers,
                    // so later columns stay aligned; only the text is left out.
                    if (m_bShowNumber == true)
                    {
                        if (m_bCanViewNumStock == true)
                        {
                            strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).ToString();
                            rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnNumberWidth - 2), fY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfRight, 1);
                        }
                        iLeft = iLeft + m_iColumnNumberWidth;
                    }
                    if (m_bShowUnit == true)
                    {
                        if (m_bCanViewNumStock == true)
                        {
                            strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Unit"]).ToString();
                            rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnUnitWidth - 2), fY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfCenter, 1);
                        }
                        iLeft = iLeft + m_iColumnUnitWidth;
                    }
                    if (m_bShowNumberAllUnit == true)
                    {
                        if (m_bCanViewNumStock == true)
                        {
                            strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumberAllUnit"]).ToString();
                            rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnNumberAllUnitWidth - 2), fY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfLeft, 1);
                        }
                        iLeft = iLeft + m_iColumnNumberAllUnitWidth;
                    }
                    if (m_bShowSellPrice1 == true)
                    {
                        strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SellPrice1"]).ToString();
                        rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnSellPrice1Width - 2), fY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfRight, 1);
                        iLeft = iLeft + m_iColumnSellPrice1Width;
                    }
                    // Prices 2 to 5 and the minimum price follow the same pattern. The column
                    // space is always kept, and the value is drawn only when the user has the
                    // matching permission.
                    if (m_bShowSellPrice2 == true)
                    {
                        if (m_bCanUseProductPrice2 == true)
                        {
                            strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SellPrice2"]).ToString();
                            rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnSellPrice2Width - 2), fY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfRight, 1);
                        }
                        iLeft = iLeft + m_iColumnSellPrice2Width;
                    }
                    if (m_bShowSellPrice3 == true)
                    {
                        if (m_bCanUseProductPrice3 == true)
                        {
                            strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SellPrice3"]).ToString();
                            rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnSellPrice3Width - 2), fY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfRight, 1);
                        }
                        iLeft = iLeft + m_iColumnSellPrice3Width;
                    }
                    if (m_bShowSellPrice4 == true)
                    {
                        if (m_bCanUseProductPrice4 == true)
                        {
                            strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SellPrice4"]).ToString();
                            rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnSellPrice4Width - 2), fY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfRight, 1);
                        }
                        iLeft = iLeft + m_iColumnSellPrice4Width;
                    }
                    if (m_bShowSellPrice5 == true)
                    {
                        if (m_bCanUseProductPrice5 == true)
                        {
                            strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SellPrice5"]).ToString();
                            rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnSellPrice5Width - 2), fY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfRight, 1);
                        }
                        iLeft = iLeft + m_iColumnSellPrice5Width;
                    }
                    if (m_bShowMinPrice == true)
                    {
                        if (m_bCanViewMinPrice == true)
                        {
                            strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["MinPrice"]).ToString();
                            rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnMinPriceWidth - 2), fY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfRight, 1);
                        }
                        iLeft = iLeft + m_iColumnMinPriceWidth;
                    }
                    // Cost cells are drawn only when base-price printing is on. iLeft advances
                    // only inside each shown cost column, and these are the last columns on the
                    // line.
                    if (bPrintBasePrice == true)
                    {
                        if (m_bShowBuyPriceExVat == true)
                        {
                            strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["BuyPriceExVat"]).ToString();
                            rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnBuyPriceExVatWidth - 2), fY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfRight, 1);
                            iLeft = iLeft + m_iColumnBuyPriceExVatWidth;
                        }
                        if (m_bShowLineBuyPriceExVat == true)
                        {
                            strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineBuyPriceExVat"]).ToString();
                            rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnLineBuyPriceExVatWidth - 2), fY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfRight, 1);
                            iLeft = iLeft + m_iColumnLineBuyPriceExVatWidth;
                        }
                        if (m_bShowBuyPriceInVat == true)
                        {
                            strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["BuyPriceInVat"]).ToString();
                            rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnBuyPriceInVatWidth - 2), fY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfRight, 1);
                            iLeft = iLeft + m_iColumnBuyPriceInVatWidth;
                        }
                        if (m_bShowLineBuyPriceInVat == true)
                        {
                            strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineBuyPriceInVat"]).ToString();
                            rect = new RectangleF(fX * (iLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (m_iColumnLineBuyPriceInVatWidth - 2), fY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_Print, sfRight, 1);
                            iLeft = iLeft + m_iColumnLineBuyPriceInVatWidth;
                        }
                    }
                }
                else if (lRowCount == 2)
                {
                    // A serial line is split back on the tab separators it was packed with.
                    string[] strTexts = null;
                    String strColumnName = "ProductName";
                    strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem][strColumnName]).TrimEnd();
                    strTexts = strText.Split('\t');
                    // Serial slots start at x 20 in an 880-wide band, indented under the record
                    // above.
                    iSNLeft = 20;
                    iSNWidth = 880;
                    for (int i = 0; i < strTexts.Length; i++)
                    {
                        strText = strTexts[i];
                        if (iMaxSNPerLine != 0)
                        {
                            // Each slot is 880 / iMaxSNPerLine wide (integer division), and serial
                            // i starts i slots in. Example: with 8 per line the slot is 110 wide,
                            // so serials start at 20, 130, 240 and so on.
                            iLeft = iSNLeft + (iSNWidth / iMaxSNPerLine) * i;
                        }
                        else
                        {
                            iLeft = iSNLeft;
                        }
                        // Serials are drawn with fFontNormal2, the same font used to measure the
                        // widest serial, so the slot count computed on the first page matches the
                        // printed widths.
                        ev.Graphics.DrawString(strText, fFontNormal2, Brushes.Black, new RectangleF(fX * iLeft, fY * (90 + (iCountLine - 1) * 25), fX * iSNWidth, fY * 25), sfLeft);
                    }
                }
                else if (lRowCount == 3)
                {
                    // A group caption spans the full 900-unit width, centered, in the bold
                    // underlined font.
                    iSNLeft = 1;
                    iSNWidth = 900;
                    strText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                    rect = new RectangleF(fX * (iSNLeft + 2), fY * (90 + (iCountLine - 1) * 25), fX * (iSNWidth - 2), fY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fFontNormal15Bold_Print, sfCenter, 1);
                }
                // Every Print row uses exactly one line whatever its type, so a page holds at most
                // 37 rows.
                iCountItem++;
                iCountLine++;
            }
            // Closing rule at y 1015, below the last possible line. It is drawn on every page,
            // even when fewer lines were used.
            ev.Graphics.DrawLine(penBlackBox, fX * 1, fY * (90 + (iMaxLine + 0) * 25), fX * 900, fY * (90 + (iMaxLine + 0) * 25));

            // When rows remain, the line counter is reset, the page number goes up and the print
            // engine is asked to call this handler again. iCountItem keeps its value, so printing
            // resumes where it stopped.
            if (iCountItem < PrintDataSet.Tables["Print"].Rows.Count)
            {
                iCountLine = 1;
                iCountPage = iCountPage + 1;
                ev.HasMorePages = true;
            }
            else
            {
                // On the last page the totals row goes on the closing rule's y, 1015. These steps
                // recompute each visible column's left x with the same order and widths as the
                // header. They keep the quantity column's x in iTemp, the ex-VAT line cost's in
                // iTemp1 and the in-VAT line cost's in iTemp2.
                iLeft = 0;
                if (m_bShowItem == true)
                {
                    iLeft = iLeft + m_iColumnItemWidth;
                }
                if (m_bShowBranchName == true)
                {
                    iLeft = iLeft + m_iColumnBranchNameWidth;
                }
                if (m_bShowProductCode == true)
                {
                    iLeft = iLeft + m_iColumnProductCodeWidth;
                }
                if (m_bShowBarcode == true)
                {
                    iLeft = iLeft + m_iColumnBarcodeWidth;
                }
                // The total label is drawn right-aligned inside the product name column, so it
                // sits just left of the numeric totals.
                if (m_bShowName == true)
                {
                    ev.Graphics.DrawString("รวมทั้งสิ้น", fFontBold15_PrintBold, Brushes.Black, new RectangleF(fX * (iLeft + 2), fY * (90 + (iMaxLine + 0) * 25), fX * (m_iColumnNameWidth - 2), fY * 25), sfRight);
                    iLeft = iLeft + m_iColumnNameWidth;
                }
                if (m_bShowProductColor == true)
                {
                    iLeft = iLeft + m_iColumnProductColorWidth;
                }
                if (m_bShowProductSize == true)
                {
                    iLeft = iLeft + m_iColumnProductSizeWidth;
                }
                if (m_bShowNumber == true)
                {
                    // iTemp stays 0 when the quantity column is hidden, but the quantity total is
                    // then not drawn either; iTemp1 and iTemp2 pair with their columns in the same
                    // way.
                    iTemp = iLeft;
                    iLeft = iLeft + m_iColumnNumberWidth;
                }
                if (m_bShowUnit == true)
                {
                    iLeft = iLeft + m_iColumnUnitWidth;
                }
                if (m_bShowNumberAllUnit == true)
                {
                    iLeft = iLeft + m_iColumnNumberAllUnitWidth;
                }
                if (m_bShowSellPrice1 == true)
                {
                    iLeft = iLeft + m_iColumnSellPrice1Width;
                }
                if (m_bShowSellPrice2 == true)
                {
                    iLeft = iLeft + m_iColumnSellPrice2Width;
                }
                if (m_bShowSellPrice3 == true)
                {
                    iLeft = iLeft + m_iColumnSellPrice3Width;
                }
                if (m_bShowSellPrice4 == true)
                {
                    iLeft = iLeft + m_iColumnSellPrice4Width;
                }
                if (m_bShowSellPrice5 == true)
                {
                    iLeft = iLeft + m_iColumnSellPrice5Width;
                }
                if (m_bShowMinPrice == true)
                {
                    iLeft = iLeft + m_iColumnMinPriceWidth;
                }
                if (m_bShowBuyPriceExVat == true)
                {
                    iLeft = iLeft + m_iColumnBuyPriceExVatWidth;
                }
                if (m_bShowLineBuyPriceExVat == true)
                {
                    iTemp1 = iLeft;
                    iLeft = iLeft + m_iColumnLineBuyPriceExVatWidth;
                }
                if (m_bShowBuyPriceInVat == true)
                {
                    iLeft = iLeft + m_iColumnBuyPriceInVatWidth;
                }
                if (m_bShowLineBuyPriceInVat == true)
                {
                    iTemp2 = iLeft;
                    iLeft = iLeft + m_iColumnLineBuyPriceInVatWidth;
                }
                // Grand totals come from form fields (m_dSumNumber, m_dSumBuyPriceExVat,
                // m_dSumBuyPriceInVat), not from summing the printed rows. The quantity total also
                // needs stock-viewing permission.
                if (m_bShowNumber == true)
                {
                    if (m_bCanViewNumStock == true)
                    {
                        dSumNumber = m_dSumNumber;
                        strText = dSumNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        rect = new RectangleF(fX * (iTemp + 2), fY * (90 + (iMaxLine + 0) * 25), fX * (m_iColumnNumberWidth - 2), fY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_PrintBold, sfRight, 1);
                    }
                    iLeft = iLeft + m_iColumnNumberWidth;
                }
                // Cost totals print only with base-price printing on, each under its own shown
                // line-cost column.
                if (bPrintBasePrice == true)
                {
                    if (m_bShowLineBuyPriceExVat == true)
                    {
                        dSumLineBuyPriceExVat = m_dSumBuyPriceExVat;
                        strText = dSumLineBuyPriceExVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        rect = new RectangleF(fX * (iTemp1 + 2), fY * (90 + (iMaxLine + 0) * 25), fX * (m_iColumnLineBuyPriceExVatWidth - 2), fY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_PrintBold, sfRight, 1);
                        iLeft = iLeft + m_iColumnLineBuyPriceExVatWidth;
                    }
                    if (m_bShowLineBuyPriceInVat == true)
                    {
                        dSumLineBuyPriceInVat = m_dSumBuyPriceInVat;
                        strText = dSumLineBuyPriceInVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        rect = new RectangleF(fX * (iTemp2 + 2), fY * (90 + (iMaxLine + 0) * 25), fX * (m_iColumnLineBuyPriceInVatWidth - 2), fY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fFontBold15_PrintBold, sfRight, 1);
                        iLeft = iLeft + m_iColumnLineBuyPriceInVatWidth;
                    }
                }
                // Ends the job and resets the page, line and item counters and the sums, so a
                // later print starts from the first row on page 1. This method rebuilds the Print
                // table only when it finds it empty.
                ev.HasMorePages = false;
                iCountLine = 1;
                iCountItem = 0;
                iCountPage = 1;
                dSumNumber = 0;
                dSumLineBuyPriceExVat = 0;
                dSumLineBuyPriceInVat = 0;
            }
        }
        #endregion
    }
}
