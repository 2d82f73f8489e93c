/*
 * Prints a stock listing on a 901 by 551 unit layout grid, scaled to the printable area the
 * printer reports. It is a PrintPage handler that runs once per page. On the first call it
 * flattens the grid's group headers, product records and optional serial-number lines into the
 * Print table. Each row is stored as preformatted text and tagged with a line type. Every call
 * then draws the title, captions, search line and page label, and prints up to sixteen stored rows
 * starting from the shared iCountItem and iCountLine fields. It asks for another page while rows
 * remain; after the last row it draws totals from precomputed sums and resets the shared counters.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mime;
using System.Net.Mail;
using System.Drawing.Printing;
using System.Management;
using System.Runtime.CompilerServices;

using Microsoft.DirectX.AudioVideoPlayback;
using Janus.Windows.GridEX;

using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fStock : Form
    {
        /// <summary>
        /// Runs once per printed page. The position in the report is kept in the form fields
        /// iCountItem, iCountLine and iCountPage rather than in locals, so each call resumes where
        /// the previous page stopped. The Print table in PrintDataSet is built here on the first
        /// call and is the only source the later pages read from, so building and drawing must stay
        /// in step on its column names and line types.
        /// </summary>
        private void PD_PrintPage9x55(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            float fResizeFactorWidth, fResizeFactorHeight;

            string strPrint;
            Pen pen = new Pen(Brushes.Black, 1);
            // Sixteen body rows fit between the caption rule at 90 units and the closing rule at
            // 90 + 16 * 25 = 490 units. The page count, the row break in the detail loop and the
            // position of the totals row all depend on this value, so changing it moves all three
            // together.
            int iMaxLine = 16;
            float fMaxSNWidth = 0;
            SizeF sizeSN;
            string strSN = "", strPD = "", strPN = "", strSUnit = "";
            long iBranchNumber = 0, iPN = 0;
            DataRow dr = null;
            DataRow[] drs = null;
            decimal dNumber = 0, dBuyPriceExVat = 0, dBuyPriceInVat = 0, dLineBuyPriceExVat = 0, dLineBuyPriceInVat = 0;
            decimal dPrice1 = 0, dPrice2 = 0, dPrice3 = 0, dPrice4 = 0, dPrice5 = 0, dMinPrice = 0;
            int iLineSNCount = 0;
            string strLineSN = "";
            long iPageWidth = 0, iItem = 0, iPageCount = 0;
            long iLineType = 0;
            string strBranchName = "", strProductCode = "", strBarcode = "", strProductName = "", strProductColorName = "", strProductSizeName = "", strNumberAllUnit = "";
            int iCurrentWidth = 0;
            int iStartWidth = 0, iLineWidth = 0;
            // These hold x offsets in grid units, recorded while the totals pass walks the
            // columns, for the Number column and the two line-cost columns.
            int iNumberHeigthPosition = 0, iLineBuyPriceExVatHeightPosition = 0, iLineBuyPriceInVatHeightPosition = 0;
            RectangleF textRect2;

            // All four fonts use the same face at size 13 plus m_fFontLevel. The caption and
            // normal fonts have identical settings, the bold one is for totals, and group headers
            // get bold underline. They are created anew on every page call.
            Font fntCaption = new Font("AngsanaUPC", 13 + m_fFontLevel);
            Font fntGroupBU = new Font("AngsanaUPC", 13 + m_fFontLevel, FontStyle.Bold | FontStyle.Underline);
            Font fntNormal = new Font("AngsanaUPC", 13 + m_fFontLevel);
            Font fntBold = new Font("AngsanaUPC", 13 + m_fFontLevel, FontStyle.Bold);

            // Every coordinate below is written for a 901 by 551 grid and multiplied by these
            // factors, so the report fills the printable area whatever its size. For example, a
            // clip width of 1102 gives a width factor of about 1.223, so a column starting at x =
            // 100 lands at about 122 device units.
            fResizeFactorWidth = (float)ev.Graphics.VisibleClipBounds.Width / 901f;
            fResizeFactorHeight = (float)ev.Graphics.VisibleClipBounds.Height / 551f;

            #region Prepare print data
            // Width in grid units that serial numbers may share on one line. It is used only to
            // decide how many serials fit per line, not to place them.
            iPageWidth = 860;

            // Rows are built only while the table is empty. Pages after the first find the rows
            // written by the first call and go straight to drawing. This handler never empties the
            // table, so rows still in it when a new run starts are printed as they are, without
            // rereading the grid.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                #region SN
                #region Find MaxSNWidth
                // The widest serial in the whole StockSerial table, not just one product's, sets a
                // single pitch shared by all serial lines. Measuring uses fFontNormal2, the same
                // font later used to draw serials, so the measured widths match the printed ones.
                fMaxSNWidth = 0;
                for (int k = 0; k < StockSerialDataSet.Tables["StockSerial"].Rows.Count; k++)
                {
                    // Serials are right-trimmed before measuring, as they are before storing, so
                    // trailing padding from the data does not widen the pitch.
                    strSN = System.Convert.ToString(StockSerialDataSet.Tables["StockSerial"].Rows[k]["SN"]).TrimEnd();
                    sizeSN = ev.Graphics.MeasureString(strSN, fFontNormal2);
                    if (fMaxSNWidth < sizeSN.Width)
                    {
                        fMaxSNWidth = sizeSN.Width;
                    }
                }
                // With no serials, or only blank ones, the measured width stays 0. Forcing 1 keeps
                // the divisor below positive even when the gap width is zero.
                if (fMaxSNWidth == 0)
                {
                    fMaxSNWidth = 1;
                }
                #endregion

                // Number of serials per line: the scaled 860-unit width divided by one serial plus
                // its scaled gap, truncated, and never below 1. For example, with a factor of 1, a
                // widest serial of 100 and a gap of 20, 860 / 120 = 7.17 gives 7. The result is a
                // form field, so the serial drawing on later pages reuses it. The floor of 1 lets
                // the chunking loop below make progress.
                iMaxSNPerLine = Math.Max(1, (int)(iPageWidth * fResizeFactorWidth / (fMaxSNWidth + iSNGapWidth * fResizeFactorWidth)));
                #endregion

                // Item numbers count product records only and run on across groups. Group header
                // and serial rows get an empty Item value.
                iItem = 0;
                // Walks the grid rows in the grid's own order, so grouping and row order from the
                // grid carry over to the printout. Rows that are neither group headers nor records
                // add nothing to the table.
                for (int i = 0; i < dtGStock.RowCount; i++)
                {
                    if (dtGStock.GetRow(i).RowType == RowType.GroupHeader)
                    {
                        // The group label joins the group's header caption and its group caption
                        // with " : ". For example, a header caption Branch and a caption Main give
                        // "Branch : Main".
                        strPD = dtGStock.GetRow(i).Group.HeaderCaption + " : " + dtGStock.GetRow(i).GroupCaption;

                        // Line type 3 marks a group header. Its text goes in ProductName, and
                        // every other column is set to an empty string, because the drawing code
                        // reads only ProductName for this type.
                        dr = PrintDataSet.Tables["Print"].NewRow();
                        dr["LineType"] = 3;
                        dr["Item"] = "";
                        dr["BranchName"] = "";
                        dr["ProductCode"] = "";
                        dr["Barcode"] = "";
                        dr["ProductName"] = strPD;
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

                        // Rows are appended in grid order, and that table order is the order they
                        // print in.
                        PrintDataSet.Tables["Print"].Rows.Add(dr);
                    }
                    else if (dtGStock.GetRow(i).RowType == RowType.Record)
                    {
                        iItem++;
                        // BranchNumber and PN are kept to select this product's serials further
                        // down. Both are converted with Convert.ToInt32 and then stored in long
                        // fields.
                        iBranchNumber = System.Convert.ToInt32(dtGStock.GetRow(i).Cells["BranchNumber"].Value);
                        strBranchName = System.Convert.ToString(dtGStock.GetRow(i).Cells["BranchName"].Value).TrimEnd();
                        iPN = System.Convert.ToInt32(dtGStock.GetRow(i).Cells["PN"].Value);
                        strProductCode = System.Convert.ToString(dtGStock.GetRow(i).Cells["ProductCode"].Value).TrimEnd();
                        strBarcode = System.Convert.ToString(dtGStock.GetRow(i).Cells["Barcode"].Value).TrimEnd();
                        strProductName = System.Convert.ToString(dtGStock.GetRow(i).Cells["Name"].Value).TrimEnd();
                        // Only color and size are checked for DBNull here and turned into empty
                        // strings. Convert.ToDecimal raises InvalidCastException on DBNull, so the
                        // number and price cells read below must hold values for the build to
                        // finish.
                        if (dtGStock.GetRow(i).Cells["ProductColorName"].Value != System.DBNull.Value)
                        {
                            strProductColorName = System.Convert.ToString(dtGStock.GetRow(i).Cells["ProductColorName"].Value).TrimEnd();
                        }
                        else
                        {
                            strProductColorName = "";
                        }
                        if (dtGStock.GetRow(i).Cells["ProductSizeName"].Value != System.DBNull.Value)
                        {
                            strProductSizeName = System.Convert.ToString(dtGStock.GetRow(i).Cells["ProductSizeName"].Value).TrimEnd();
                        }
                        else
                        {
                            strProductSizeName = "";
                        }
                        dNumber = System.Convert.ToDecimal(dtGStock.GetRow(i).Cells["Number"].Value);
                        strSUnit = System.Convert.ToString(dtGStock.GetRow(i).Cells["SUnit"].Value).TrimEnd();
                        strNumberAllUnit = System.Convert.ToString(dtGStock.GetRow(i).Cells["NumberAllUnit"].Value).TrimEnd();

                        dPrice1 = System.Convert.ToDecimal(dtGStock.GetRow(i).Cells["Price1"].Value);
                        dPrice2 = System.Convert.ToDecimal(dtGStock.GetRow(i).Cells["Price2"].Value);
                        dPrice3 = System.Convert.ToDecimal(dtGStock.GetRow(i).Cells["Price3"].Value);
                        dPrice4 = System.Convert.ToDecimal(dtGStock.GetRow(i).Cells["Price4"].Value);
                        dPrice5 = System.Convert.ToDecimal(dtGStock.GetRow(i).Cells["Price5"].Value);
                        dMinPrice = System.Convert.ToDecimal(dtGStock.GetRow(i).Cells["MinPrice"].Value);

                        // Without cost permission, the four cost values are set to zero instead of
                        // being read from the grid. The real figures therefore never reach the
                        // Print table, whatever later flags decide about printing cost columns.
                        if (m_bCanViewCost)
                        {
                            dBuyPriceExVat = System.Convert.ToDecimal(dtGStock.GetRow(i).Cells["BuyPriceExVat"].Value);
                            dLineBuyPriceExVat = System.Convert.ToDecimal(dtGStock.GetRow(i).Cells["LineBuyPriceExVat"].Value);
                            dBuyPriceInVat = System.Convert.ToDecimal(dtGStock.GetRow(i).Cells["BuyPriceInVat"].Value);
                            dLineBuyPriceInVat = System.Convert.ToDecimal(dtGStock.GetRow(i).Cells["LineBuyPriceInVat"].Value);
                        }
                        else
                        {
                            dBuyPriceExVat = 0;
                            dLineBuyPriceExVat = 0;
                            dBuyPriceInVat = 0;
                            dLineBuyPriceInVat = 0;
                        }

                        // Line type 1 is a product row. Each number is stored as text formatted
                        // with the string from myClass.GetDecimalPlacesFormatStringWithComma. The
                        // drawing code only copies these strings, so the format in force when the
                        // table was built is the one printed on every page.
                        dr = PrintDataSet.Tables["Print"].NewRow();
                        dr["LineType"] = 1;
                        dr["Item"] = iItem.ToString();
                        dr["BranchName"] = strBranchName.ToString();
                        dr["ProductCode"] = strProductCode;
                        dr["Barcode"] = strBarcode;
                        dr["ProductName"] = strProductName;
                        dr["ProductColorName"] = strProductColorName;
                        dr["ProductSizeName"] = strProductSizeName;
                        dr["Number"] = dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        dr["Unit"] = strSUnit;
                        dr["NumberAllUnit"] = strNumberAllUnit;
                        dr["SellPrice1"] = dPrice1.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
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

                        #region SN
                        // Serial lines follow directly under their product row. They are added
                        // only when serial printing is on and the serial table has any rows at
                        // all.
                        if (bPrintSerialNumber)
                        {
                            if (StockSerialDataSet.Tables["StockSerial"].Rows.Count > 0)
                            {
                                // Selects this product's serials by both branch and product
                                // number, sorted ascending, so one product stocked in two branches
                                // gets its own serial list under each branch row.
                                drs = StockSerialDataSet.Tables["StockSerial"].Select("BranchNumber = " + iBranchNumber.ToString() +
                                    " AND PN = " + iPN.ToString(), "SN ASC");

                                // Chunks the serials into tab-separated lines of at most
                                // iMaxSNPerLine each. For example, five serials a to e with a
                                // limit of 2 give the lines "a b", then "c d", then "e".
                                iLineSNCount = 0;
                                strLineSN = "";
                                for (int k = 0; k < drs.Length; k++)
                                {
                                    strSN = System.Convert.ToString(drs[k]["SN"]).TrimEnd();

                                    // While the line is not full, the serial is appended, with a
                                    // tab before every serial except the first on the line.
                                    if (iLineSNCount < iMaxSNPerLine)
                                    {
                                        if (strLineSN != "")
                                        {
                                            strLineSN += "\t";
                                        }
                                        strLineSN += strSN;
                                        iLineSNCount++;
                                    }
                                    else
                                    {
                                        #region Add SN Line
                                        // Line type 2 is a serial line. The tab-joined serials go
                                        // in ProductName and are split apart again when drawn, so
                                        // a serial that itself contains a tab would print as two.
                                        dr = PrintDataSet.Tables["Print"].NewRow();
                                        dr["LineType"] = 2;
                                        dr["Item"] = "";
                                        dr["BranchName"] = "";
                                        dr["ProductCode"] = "";
                                        dr["Barcode"] = "";
                                        dr["ProductName"] = strLineSN;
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
                                        #endregion

                                        iLineSNCount = 0;
                                        strLineSN = "";

                                        // The serial at k was not added to the full line that was
                                        // just flushed. Stepping k back makes the loop take it
                                        // again, now into the emptied line. In the five-serial
                                        // example, reaching c with two serials already on the line
                                        // writes "a b" and then retries c.
                                        k--;
                                    }
                                }
                                #region Add Last SN Line
                                // The loop writes a line only when the next serial overflows it,
                                // so the last line, partial or full, is written here. A product
                                // with no serials reaches this point with an empty line and adds
                                // nothing.
                                if (strLineSN != "")
                                {
                                    dr = PrintDataSet.Tables["Print"].NewRow();
                                    dr["LineType"] = 2;
                                    dr["Item"] = "";
                                    dr["BranchName"] = "";
                                    dr["ProductCode"] = "";
                                    dr["Barcode"] = "";
                                    dr["ProductName"] = strLineSN;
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

                                    iLineSNCount = 0;
                                    strLineSN = "";
                                }
                                #endregion
                            }
                        }
                        #endregion

                    }
                }

            }
            #endregion

            #region Check Page Count
            // The page count is the row count divided by sixteen, rounded up. For example, 35 rows
            // give 2 full pages plus a remainder of 3, so 3 pages. An empty table gives 0 pages.
            if (iMaxLine != 0)
            {
                iPageCount = PrintDataSet.Tables["Print"].Rows.Count / iMaxLine;
                if ((PrintDataSet.Tables["Print"].Rows.Count % iMaxLine) > 0)
                {
                    iPageCount = iPageCount + 1;
                }
            }
            else
            {
                iPageCount = 1;
            }

            #endregion

            #region Print Page

            #region Title
            // The title, date and rule are drawn on every page, not only the first.
            strPrint = "รายการสินค้าในคลังสินค้า ";
            ev.Graphics.DrawString(strPrint, fFontLargeB, Brushes.Black, new RectangleF(fResizeFactorWidth * 1,
                fResizeFactorHeight * 1, fResizeFactorWidth * 900, fResizeFactorHeight * 50), sfCenter);

            // The date comes from m_dtServerDateTime rather than the local clock. The month name
            // and time text follow the current culture's formatting.
            strPrint = "วันที่ " + m_dtServerDateTime.ToString("dd MMMM yyyy") + " (" + m_dtServerDateTime.ToLongTimeString() + ")";
            ev.Graphics.DrawString(strPrint, fFontNormal2, Brushes.Black, new RectangleF(fResizeFactorWidth * 600,
                fResizeFactorHeight * 1, fResizeFactorWidth * 300, fResizeFactorHeight * 25), sfRight);
            // Rule under the title block at 65 units. This is also the top edge of the caption
            // row.
            ev.Graphics.DrawLine(pen, fResizeFactorWidth * 1, fResizeFactorHeight * 65,
                fResizeFactorWidth * 900, fResizeFactorHeight * 65);
            #endregion

            #region Report Caption
            // Captions are laid out left to right. Each shown column takes its configured width in
            // grid units, text is inset 2 units from the column's left edge, and iCurrentWidth
            // carries the running x offset. The body rows and the totals pass repeat the same
            // order and widths, so a change to one column's order or width has to be made in all
            // three places.
            iCurrentWidth = 0;

            //Item
            if (m_bShowItem)
            {
                // The item number and all numeric columns are right-aligned, text columns are
                // left-aligned, and Unit is centered. The body uses the same alignment for each
                // column.
                strPrint = "ลำดับ";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnItemWidth - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfRight, 1);
                iCurrentWidth += m_iColumnItemWidth;
            }
            //BranchName
            if (m_bShowBranchName)
            {
                strPrint = "สาขา";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnBranchNameWidth - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfLeft, 1);
                iCurrentWidth += m_iColumnBranchNameWidth;
            }
            //ProductCode
            if (m_bShowProductCode)
            {
                strPrint = "รหัสสินค้า";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnProductCodeWidth - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfLeft, 1);
                iCurrentWidth += m_iColumnProductCodeWidth;
            }
            //Barcode
            if (m_bShowBarcode)
            {
                strPrint = "Barcode";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnBarcodeWidth - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfLeft, 1);
                iCurrentWidth += m_iColumnBarcodeWidth;
            }
            //Name
            if (m_bShowName)
            {
                strPrint = "ชื่อสินค้า";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnNameWidth - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfLeft, 1);
                iCurrentWidth += m_iColumnNameWidth;
            }


            //ProductColor
            if (m_bShowProductColor)
            {
                strPrint = "สี";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnProductColorWidth - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfLeft, 1);
                iCurrentWidth += m_iColumnProductColorWidth;
            }
            //ProductSize
            if (m_bShowProductSize)
            {
                strPrint = "ขนาด";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnProductSizeWidth - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfLeft, 1);
                iCurrentWidth += m_iColumnProductSizeWidth;
            }

            // The Number, Unit and NumberAllUnit captions appear whenever their columns are shown,
            // even for users who cannot view stock. For those users only the body cells are left
            // blank.
            if (m_bShowNumber)
            {
                strPrint = "จำนวน";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnNumberWidth - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfRight, 1);
                iCurrentWidth += m_iColumnNumberWidth;
            }

            if (m_bShowUnit)
            {
                strPrint = "หน่วย";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnUnitWidth - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfCenter, 1);
                iCurrentWidth += m_iColumnUnitWidth;
            }

            //iUnitNumber
            if (m_bShowNumberAllUnit)
            {
                strPrint = "จำนวน (ทุกหน่วย)";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnNumberAllUnitWidth - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfLeft, 1);
                iCurrentWidth += m_iColumnNumberAllUnitWidth;
            }

            // Sell price captions appear whenever their column is on. In the body, prices 2 to 5
            // are filled only when the matching m_bCanUseProductPrice flag is set.
            if (m_bShowSellPrice1)
            {
                strPrint = "ราคาขาย 1";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnSellPrice1Width - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfRight, 1);
                iCurrentWidth += m_iColumnSellPrice1Width;
            }

            if (m_bShowSellPrice2)
            {
                strPrint = "ราคาขาย 2";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnSellPrice2Width - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfRight, 1);
                iCurrentWidth += m_iColumnSellPrice2Width;
            }

            if (m_bShowSellPrice3)
            {
                strPrint = "ราคาขาย 3";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnSellPrice3Width - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfRight, 1);
                iCurrentWidth += m_iColumnSellPrice3Width;
            }

            if (m_bShowSellPrice4)
            {
                strPrint = "ราคาขาย 4";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnSellPrice4Width - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfRight, 1);
                iCurrentWidth += m_iColumnSellPrice4Width;
            }

            if (m_bShowSellPrice5)
            {
                strPrint = "ราคาขาย 5";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnSellPrice5Width - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfRight, 1);
                iCurrentWidth += m_iColumnSellPrice5Width;
            }

            if (m_bShowMinPrice)
            {
                strPrint = "ราคาขายต่ำสุด";
                textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                    fResizeFactorWidth * (m_iColumnMinPriceWidth - 2), fResizeFactorHeight * 25);
                myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfRight, 1);
                iCurrentWidth += m_iColumnMinPriceWidth;
            }


            // Cost captions, and the width they take, depend on m_bCanViewCost. The body cost
            // cells depend on bPrintBasePrice instead. Both place the four cost columns after
            // every other column, so the earlier columns line up the same either way.
            if (m_bCanViewCost)
            {
                if (m_bShowBuyPriceExVat)
                {
                    strPrint = "ทุนเฉลี่ยก่อน VAT";
                    textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                        fResizeFactorWidth * (m_iColumnBuyPriceExVatWidth - 2), fResizeFactorHeight * 25);
                    myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfRight, 1);
                    iCurrentWidth += m_iColumnBuyPriceExVatWidth;
                }
                if (m_bShowLineBuyPriceExVat)
                {
                    strPrint = "รวมทุนก่อน VAT";
                    textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                        fResizeFactorWidth * (m_iColumnLineBuyPriceExVatWidth - 2), fResizeFactorHeight * 25);
                    myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfRight, 1);
                    iCurrentWidth += m_iColumnLineBuyPriceExVatWidth;
                }
                if (m_bShowBuyPriceInVat)
                {
                    strPrint = "ทุนเฉลี่ยหลัง VAT";
                    textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                        fResizeFactorWidth * (m_iColumnBuyPriceInVatWidth - 2), fResizeFactorHeight * 25);
                    myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfRight, 1);
                    iCurrentWidth += m_iColumnBuyPriceInVatWidth;
                }
                if (m_bShowLineBuyPriceInVat)
                {
                    strPrint = "รวมทุนหลัง VAT";
                    textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * 65,
                        fResizeFactorWidth * (m_iColumnLineBuyPriceInVatWidth - 2), fResizeFactorHeight * 25);
                    myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntCaption, sfRight, 1);
                    iCurrentWidth += m_iColumnLineBuyPriceInVatWidth;
                }
            }


            // Rule under the captions at 90 units. Body slot 1 starts on this line.
            ev.Graphics.DrawLine(pen, fResizeFactorWidth * 1, fResizeFactorHeight * 90,
                fResizeFactorWidth * 900, fResizeFactorHeight * 90);
            #endregion

            #region Page
            // The page label appears only when the report has more than one page. It reads
            // iCountPage, the page being printed, which the end of this handler advances before
            // the next call.
            if (iPageCount > 1)
            {
                strPrint = "หน้า " + iCountPage.ToString() + " / " + iPageCount.ToString();
                ev.Graphics.DrawString(strPrint, fFontNormal2, Brushes.Black, new RectangleF(fResizeFactorWidth * 600,
                    fResizeFactorHeight * 25, fResizeFactorWidth * 300, fResizeFactorHeight * 25), sfRight);
            }
            #endregion

            #region Search
            // Shows the branch filter text held in m_strSearchBranch on every page.
            strPrint = "Search by Branch : " + m_strSearchBranch;
            ev.Graphics.DrawString(strPrint, fFontNormal2, Brushes.Black,
                new RectangleF(fResizeFactorWidth * 1, fResizeFactorHeight * 40,
                fResizeFactorWidth * 890, fResizeFactorHeight * 25), sfLeft);
            #endregion

            #region Details
            // Prints rows from iCountItem onward. iCountLine is the slot on the page, and slot n
            // sits at y = 90 + (n - 1) * 25, so slot 1 is at 90 and slot 16 at 465. The break
            // fires as soon as slot 17 would be used, leaving the remaining rows for the next
            // page.
            while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count)
            {
                if (iCountLine > iMaxLine)
                {
                    break;
                }
                // LineType decides how the row is drawn: 1 for a product row, 2 for a serial line,
                // 3 for a group header. Any other value draws nothing but still uses a slot.
                iLineType = System.Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);

                if (iLineType == 1)
                {
                    #region Normal
                    // Columns repeat the caption order with the same widths and 2-unit inset, so
                    // each value sits under its caption.
                    iCurrentWidth = 0;

                    #region Item
                    if (m_bShowItem)
                    {
                        strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).ToString();
                        textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                            (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnItemWidth - 2), fResizeFactorHeight * 25);
                        myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfRight, 1);
                        iCurrentWidth += m_iColumnItemWidth;
                    }
                    #endregion

                    #region BranchName
                    if (m_bShowBranchName)
                    {
                        strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["BranchName"]).ToString();
                        textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                            (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnBranchNameWidth - 2), fResizeFactorHeight * 25);
                        myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfLeft, 1);
                        iCurrentWidth += m_iColumnBranchNameWidth;
                    }
                    #endregion

                    #region ProductCode
                    if (m_bShowProductCode)
                    {
                        strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).ToString();
                        textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                            (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnProductCodeWidth - 2), fResizeFactorHeight * 25);
                        myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfLeft, 1);
                        iCurrentWidth += m_iColumnProductCodeWidth;
                    }
                    #endregion

                    #region Barcode
                    if (m_bShowBarcode)
                    {
                        strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).ToString();
                        textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                            (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnBarcodeWidth - 2), fResizeFactorHeight * 25);
                        myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfLeft, 1);
                        iCurrentWidth += m_iColumnBarcodeWidth;
                    }
                    #endregion

                    #region ProductName
                    if (m_bShowName)
                    {
                        strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).ToString();
                        textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                            (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnNameWidth - 2), fResizeFactorHeight * 25);
                        myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfLeft, 1);
                        iCurrentWidth += m_iColumnNameWidth;

                    }
                    #endregion

                    if (m_bShowProductColor)
                    {
                        strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).ToString();
                        textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                            (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnProductColorWidth - 2), fResizeFactorHeight * 25);
                        myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfLeft, 1);
                        iCurrentWidth += m_iColumnProductColorWidth;
                    }
                    if (m_bShowProductSize)
                    {
                        strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).ToString();
                        textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                            (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnProductSizeWidth - 2), fResizeFactorHeight * 25);
                        myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfLeft, 1);
                        iCurrentWidth += m_iColumnProductSizeWidth;
                    }

                    #region Number
                    // When stock figures are hidden from the user, the cell is left blank but its
                    // width is still added. This keeps every later column under its caption.
                    if (m_bShowNumber)
                    {
                        if (m_bCanViewNumStock)
                        {
                            strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).ToString();
                            textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                                (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnNumberWidth - 2), fResizeFactorHeight * 25);
                            myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfRight, 1);
                        }
                        iCurrentWidth += m_iColumnNumberWidth;
                    }
                    #endregion

                    #region Unit
                    if (m_bShowUnit)
                    {
                        if (m_bCanViewNumStock)
                        {
                            strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Unit"]).ToString();
                            textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                                (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnUnitWidth - 2), fResizeFactorHeight * 25);
                            myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfCenter, 1);
                        }
                        iCurrentWidth += m_iColumnUnitWidth;
                    }
                    #endregion

                    #region UnitNumber
                    if (m_bShowNumberAllUnit)
                    {
                        if (m_bCanViewNumStock)
                        {
                            strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumberAllUnit"]).ToString();
                            textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                                (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnNumberAllUnitWidth - 2), fResizeFactorHeight * 25);
                            myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfLeft, 1);
                        }
                        iCurrentWidth += m_iColumnNumberAllUnitWidth;
                    }
                    #endregion


                    // Sell price 1 has no permission check. Prices 2 to 5 and the minimum price
                    // are blanked according to their own flags, and each still takes its column
                    // width.
                    if (m_bShowSellPrice1)
                    {
                        strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SellPrice1"]).ToString();
                        textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                            (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnSellPrice1Width - 2), fResizeFactorHeight * 25);
                        myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfRight, 1);
                        iCurrentWidth += m_iColumnSellPrice1Width;
                    }
                    if (m_bShowSellPrice2)
                    {
                        if (m_bCanUseProductPrice2)
                        {
                            strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SellPrice2"]).ToString();
                            textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                                (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnSellPrice2Width - 2), fResizeFactorHeight * 25);
                            myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfRight, 1);
                        }
                        iCurrentWidth += m_iColumnSellPrice2Width;
                    }
                    if (m_bShowSellPrice3)
                    {
                        if (m_bCanUseProductPrice3)
                        {
                            strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SellPrice3"]).ToString();
                            textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                                (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnSellPrice3Width - 2), fResizeFactorHeight * 25);
                            myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfRight, 1);
                        }
                        iCurrentWidth += m_iColumnSellPrice3Width;
                    }
                    if (m_bShowSellPrice4)
                    {
                        if (m_bCanUseProductPrice4)
                        {
                            strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SellPrice4"]).ToString();
                            textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                                (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnSellPrice4Width - 2), fResizeFactorHeight * 25);
                            myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfRight, 1);
                        }
                        iCurrentWidth += m_iColumnSellPrice4Width;
                    }
                    if (m_bShowSellPrice5)
                    {
                        if (m_bCanUseProductPrice5)
                        {
                            strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SellPrice5"]).ToString();
                            textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                                (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnSellPrice5Width - 2), fResizeFactorHeight * 25);
                            myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfRight, 1);
                        }
                        iCurrentWidth += m_iColumnSellPrice5Width;
                    }
                    if (m_bShowMinPrice)
                    {
                        if (m_bCanViewMinPrice)
                        {
                            strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["MinPrice"]).ToString();
                            textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                                (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnMinPriceWidth - 2), fResizeFactorHeight * 25);
                            myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfRight, 1);
                        }
                        iCurrentWidth += m_iColumnMinPriceWidth;
                    }
                    // Cost cells, and the width they take, appear only when bPrintBasePrice is
                    // set. If m_bCanViewCost was off when the table was built, the stored values
                    // are zeros, so such a user sees formatted zeros here rather than real costs.
                    if (bPrintBasePrice)
                    {
                        if (m_bShowBuyPriceExVat)
                        {
                            strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["BuyPriceExVat"]).ToString();
                            textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                                (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnBuyPriceExVatWidth - 2), fResizeFactorHeight * 25);
                            myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfRight, 1);
                            iCurrentWidth += m_iColumnBuyPriceExVatWidth;
                        }
                        if (m_bShowLineBuyPriceExVat)
                        {
                            strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineBuyPriceExVat"]).ToString();
                            textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                                (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnLineBuyPriceExVatWidth - 2), fResizeFactorHeight * 25);
                            myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfRight, 1);
                            iCurrentWidth += m_iColumnLineBuyPriceExVatWidth;
                        }
                        if (m_bShowBuyPriceInVat)
                        {
                            strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["BuyPriceInVat"]).ToString();
                            textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                                (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnBuyPriceInVatWidth - 2), fResizeFactorHeight * 25);
                            myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfRight, 1);
                            iCurrentWidth += m_iColumnBuyPriceInVatWidth;
                        }
                        if (m_bShowLineBuyPriceInVat)
                        {
                            strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineBuyPriceInVat"]).ToString();
                            textRect2 = new RectangleF(fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight *
                                (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (m_iColumnLineBuyPriceInVatWidth - 2), fResizeFactorHeight * 25);
                            myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntNormal, sfRight, 1);
                            iCurrentWidth += m_iColumnLineBuyPriceInVatWidth;
                        }
                    }
                    #endregion
                }
                else if (iLineType == 2)
                {
                    string[] strLineSNSplit = null;

                    #region SN
                    // The stored line is split on tabs back into the serials chunked during the
                    // build, one serial per slot.
                    strLineSN = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                    strLineSNSplit = strLineSN.Split('\t');
                    iStartWidth = 20;
                    iLineWidth = 880;
                    for (int ns = 0; ns < strLineSNSplit.Length; ns++)
                    {
                        strPrint = strLineSNSplit[ns];
                        if (iMaxSNPerLine != 0)
                        {
                            // Each serial gets an equal slot of 880 / iMaxSNPerLine units after a
                            // 20-unit indent. The division is done in integers before multiplying.
                            // With 7 serials per line, 880 / 7 = 125, so serials start at 20, 145,
                            // 270 and so on.
                            iCurrentWidth = iStartWidth + iLineWidth / iMaxSNPerLine * ns;
                        }
                        else
                        {
                            iCurrentWidth = iStartWidth;
                        }

                        // The rectangle is 880 units wide from each serial's start, so a serial is
                        // not cut at the edge of its slot. The maximum measured width used to size
                        // the chunks is what keeps neighbouring serials apart.
                        ev.Graphics.DrawString(strPrint, fFontNormal2, Brushes.Black,
                            new RectangleF(fResizeFactorWidth * iCurrentWidth, fResizeFactorHeight *
                            (90 + (iCountLine - 1) * 25), fResizeFactorWidth * iLineWidth, fResizeFactorHeight * 25)
                            , sfLeft);
                    }
                    #endregion

                }
                else if (iLineType == 3)
                {
                    // Group headers span the full 900-unit width and are centered in the bold,
                    // underlined group font.
                    iStartWidth = 1;
                    iLineWidth = 900;

                    strPrint = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                    textRect2 = new RectangleF(fResizeFactorWidth * (iStartWidth + 2), fResizeFactorHeight *
                        (90 + (iCountLine - 1) * 25), fResizeFactorWidth * (iLineWidth - 2), fResizeFactorHeight * 25);
                    myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntGroupBU, sfCenter, 1);
                }
                // Both counters advance for every row type. A serial line or group header
                // therefore uses one of the sixteen slots just as a product row does.
                iCountItem = iCountItem + 1; iCountLine = iCountLine + 1;
            }
            #endregion

            // The closing rule is drawn at the top of slot 17, 490 units, on every page, even when
            // the last page has fewer rows. The totals row below it therefore lands at the same
            // height whatever the page holds.
            ev.Graphics.DrawLine(pen, fResizeFactorWidth * 1, fResizeFactorHeight * (90 + iMaxLine * 25),
                fResizeFactorWidth * 900, fResizeFactorHeight * (90 + iMaxLine * 25));


            // Rows remain, so the next call starts at slot 1 of a new page. Setting HasMorePages
            // makes the PrintDocument raise PrintPage again, and this handler resumes at
            // iCountItem.
            if (iCountItem < PrintDataSet.Tables["Print"].Rows.Count)
            {
                iCountLine = 1;
                iCountPage = iCountPage + 1;
                ev.HasMorePages = true;
            }
            else
            {
                #region Sum
                // Totals are printed once, on the last page, in the row just below the closing
                // rule. This first pass draws only the total caption; it walks the same column
                // order to record where Number and the two line-cost columns start.
                iCurrentWidth = 0;
                if (m_bShowItem)
                {
                    iCurrentWidth += m_iColumnItemWidth;
                }
                if (m_bShowBranchName)
                {
                    iCurrentWidth += m_iColumnBranchNameWidth;
                }
                if (m_bShowProductCode)
                {
                    iCurrentWidth += m_iColumnProductCodeWidth;
                }
                if (m_bShowBarcode)
                {
                    iCurrentWidth += m_iColumnBarcodeWidth;
                }
                // The total caption is right-aligned inside the name column, so it appears only
                // when that column is shown.
                if (m_bShowName)
                {
                    ev.Graphics.DrawString("รวมทั้งสิ้น", fntBold, Brushes.Black, new RectangleF(
                        fResizeFactorWidth * (iCurrentWidth + 2), fResizeFactorHeight * (90 + iMaxLine * 25),
                        fResizeFactorWidth * (m_iColumnNameWidth - 2), fResizeFactorHeight * 25), sfRight);
                    iCurrentWidth += m_iColumnNameWidth;
                }
                if (m_bShowProductColor)
                {
                    iCurrentWidth += m_iColumnProductColorWidth;
                }
                if (m_bShowProductSize)
                {
                    iCurrentWidth += m_iColumnProductSizeWidth;
                }
                if (m_bShowNumber)
                {
                    iNumberHeigthPosition = iCurrentWidth;
                    iCurrentWidth += m_iColumnNumberWidth;
                }
                if (m_bShowUnit)
                {
                    iCurrentWidth += m_iColumnUnitWidth;
                }
                if (m_bShowNumberAllUnit)
                {
                    iCurrentWidth += m_iColumnNumberAllUnitWidth;
                }
                if (m_bShowSellPrice1)
                {
                    iCurrentWidth += m_iColumnSellPrice1Width;
                }
                if (m_bShowSellPrice2)
                {
                    iCurrentWidth += m_iColumnSellPrice2Width;
                }
                if (m_bShowSellPrice3)
                {
                    iCurrentWidth += m_iColumnSellPrice3Width;
                }
                if (m_bShowSellPrice4)
                {
                    iCurrentWidth += m_iColumnSellPrice4Width;
                }
                if (m_bShowSellPrice5)
                {
                    iCurrentWidth += m_iColumnSellPrice5Width;
                }
                if (m_bShowMinPrice)
                {
                    iCurrentWidth += m_iColumnMinPriceWidth;
                }
                // Cost column offsets are recorded whenever the column is shown. The totals below
                // use them only when bPrintBasePrice is set, matching the body cells.
                if (m_bShowBuyPriceExVat)
                {
                    iCurrentWidth += m_iColumnBuyPriceExVatWidth;
                }
                if (m_bShowLineBuyPriceExVat)
                {
                    iLineBuyPriceExVatHeightPosition = iCurrentWidth;
                    iCurrentWidth += m_iColumnLineBuyPriceExVatWidth;
                }
                if (m_bShowBuyPriceInVat)
                {
                    iCurrentWidth += m_iColumnBuyPriceInVatWidth;
                }
                if (m_bShowLineBuyPriceInVat)
                {
                    iLineBuyPriceInVatHeightPosition = iCurrentWidth;
                    iCurrentWidth += m_iColumnLineBuyPriceInVatWidth;
                }

                if (m_bShowNumber)
                {
                    if (m_bCanViewNumStock)
                    {
                        // The stock total is copied from m_dSumNumber, which is computed outside
                        // this handler, not summed from the printed rows. Like the body cells, it
                        // is hidden when the user cannot view stock.
                        dSumNumber = m_dSumNumber;

                        strPrint = dSumNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        textRect2 = new RectangleF(fResizeFactorWidth * (iNumberHeigthPosition + 2),
                            fResizeFactorHeight * (90 + iMaxLine * 25),
                            fResizeFactorWidth * (m_iColumnNumberWidth - 2), fResizeFactorHeight * 25);
                        myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntBold, sfRight, 1);
                    }

                    iCurrentWidth += m_iColumnNumberWidth;
                }
                // Line cost totals follow the same bPrintBasePrice flag as the cost values in the
                // body.
                if (bPrintBasePrice)
                {
                    if (m_bShowLineBuyPriceExVat)
                    {
                        // The ExVat line total comes from m_dSumBuyPriceExVat and the InVat one
                        // from m_dSumBuyPriceInVat, both computed outside this handler. Each is
                        // drawn at the offset recorded in the pass above.
                        dSumLineBuyPriceExVat = m_dSumBuyPriceExVat;
                        strPrint = dSumLineBuyPriceExVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        textRect2 = new RectangleF(fResizeFactorWidth * (iLineBuyPriceExVatHeightPosition + 2),
                            fResizeFactorHeight * (90 + iMaxLine * 25),
                            fResizeFactorWidth * (m_iColumnLineBuyPriceExVatWidth - 2), fResizeFactorHeight * 25);
                        myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntBold, sfRight, 1);

                        iCurrentWidth += m_iColumnLineBuyPriceExVatWidth;
                    }
                    if (m_bShowLineBuyPriceInVat)
                    {
                        dSumLineBuyPriceInVat = m_dSumBuyPriceInVat;
                        strPrint = dSumLineBuyPriceInVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        textRect2 = new RectangleF(fResizeFactorWidth * (iLineBuyPriceInVatHeightPosition + 2),
                            fResizeFactorHeight * (90 + iMaxLine * 25),
                            fResizeFactorWidth * (m_iColumnLineBuyPriceInVatWidth - 2), fResizeFactorHeight * 25);
                        myClass.myDrawString(ev.Graphics, textRect2, strPrint, fntBold, sfRight, 1);
                        iCurrentWidth += m_iColumnLineBuyPriceInVatWidth;
                    }
                }
                #endregion

                // Ending the job resets the counters to page 1, slot 1 and row 0, so the next
                // print run starts from the top. The Print table itself is left as it is.
                ev.HasMorePages = false;
                iCountLine = 1; iCountItem = 0; iCountPage = 1;
                // The copied totals are cleared here. The m_dSum fields they were copied from are
                // left unchanged.
                dSumNumber = 0;
                dSumLineBuyPriceExVat = 0;
                dSumLineBuyPriceInVat = 0;
            }

            #endregion

        }
    }
}
