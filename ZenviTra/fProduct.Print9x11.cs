/*
 * Lays out and prints a product list as a PrintPage handler, on a logical page of 901 by 1101
 * units scaled to the printable area. On a call that finds the Print table of PrintDataSet empty,
 * it reads the selected rows or all rows of dtGProduct and wraps each product name and comment
 * into lines. It then stores each product as one LineType 1 row followed by LineType 2
 * continuation rows, with padding so a product with a picture spans at least three lines and is
 * moved to a new page when it would start in the last three lines. Each call then draws the title,
 * a header row of the visible columns and up to 37 body lines from the shared iCountItem position,
 * plus optional grid lines. The form fields iCountItem, iCountLine and iCountPage carry the
 * position from one page to the next, and they are reset once the last page is printed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace ZenviTra
{
    public partial class fProduct : System.Windows.Forms.Form
    {

        #region 9X11
        /// <summary>
        /// Handles one page per call. The first call builds the flat Print table that every later
        /// page reads. Each call draws the rows from iCountItem onward until 37 lines are used or
        /// the table ends. It sets ev.HasMorePages from iCountPage compared with the page count,
        /// which is recomputed from the table size on every call.
        /// </summary>
        private void PD_PrintPage9x11(object sender, PrintPageEventArgs ev)
        {

            // fx and fz convert the logical 901 by 1101 layout units into device units, so every
            // coordinate and width below is written in layout units and multiplied by one of them.
            float fx, fz;
            string strPrintString;
            Pen pBorder = new Pen(Color.Black, 1f);
            int iColumnIndex;
            RectangleF rFont;
            // iIndex is reused for two jobs: it walks comment paragraphs, and later it counts the
            // lines already emitted for the current product.
            int iIndex = 0;
            string strItem = "";
            string strPicName = "";
            string strID = "";
            string strProductCode = "";
            string strBarcode = "";
            string strProductName = "";
            string strProductColorName = "";
            string strProductSizeName = "";
            string strNumStock = "";
            string strPrice1 = "";
            string strPrice2 = "";
            string strPrice3 = "";
            string strPrice4 = "";
            string strPrice5 = "";
            string strMinPrice = "";
            string strComment = "";
            int iProductNameLineCount = 0;
            int iCommentLineCount = 0;
            string[] strProductName_s = null;
            string[] strComment_s = null;
            DataRow drPrint = null;
            long lMaxPage = 0;
            long lLine = 0;
            bool bMorePage = true;
            // Body rows are 25 units tall and start at y 90, so 37 lines end at 90 + 37 * 25 =
            // 1015 units, the y of the closing bottom line.
            int iLinePerPage = 37;
            string[] strComment_s_s = null;
            string[] strCommentLine_s = null;
            int iCommentLineMaxCount = 0;
            // Counts the lines already placed on the page being built, from 0 to 36. It wraps to 0
            // when a page fills, which mirrors how the drawing loop later splits the table into
            // pages.
            int iPrintLinePerPage = 0;
            Image mImage = null;
            string strTempSourcePicName = "";
            float fw = 0f;
            float fh = 0f;
            float fx1 = 0f;
            int iRecordCount = 0;
            // Header cells use the bold font and body cells the regular one. Both grow with
            // m_fFontLevel, so a larger level also makes wrapping produce more lines.
            Font fFontItem = new Font("AngsanaUPC", 13 + m_fFontLevel, FontStyle.Bold);
            Font fFontInfo = new Font("AngsanaUPC", 13 + m_fFontLevel);

            // Example: a visible width of 850 gives fx of about 0.943, so a 100-unit column is
            // about 94.3 device units wide.
            fx = ((float)(ev.Graphics.VisibleClipBounds.Width) / (float)901);
            fz = ((float)(ev.Graphics.VisibleClipBounds.Height) / (float)1101);



            iPrintLinePerPage = 0;
            // The Print table is filled only when empty. This handler never clears it, so on later
            // pages it reuses the rows built on the first page.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                // When only selected items are printed, the count and the row order follow
                // SelectedItems, not the grid order.
                if (bPrintOnlySelectItem)
                {
                    iRecordCount = dtGProduct.SelectedItems.Count;
                }
                else
                {
                    iRecordCount = dtGProduct.RowCount;
                }

                for (int iGridIndex = 0; iGridIndex < iRecordCount; iGridIndex++)
                {
                    if (bPrintOnlySelectItem)
                    {
                        // The item number is the 1-based position in this loop. With a selection,
                        // the first selected product is numbered 1 whatever its grid row.
                        strItem = (iGridIndex + 1).ToString();
                        // SelectedItems entries are mapped back to grid rows through Position. PN
                        // goes through Convert.ToInt32, so it must hold a number; a DBNull there
                        // throws.
                        strID = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["PN"].Value).ToString();
                        // DBNull.Value.ToString() is the empty string, and Convert.ToString gives
                        // an empty string for DBNull. This test therefore keeps the cell text only
                        // when it is non-empty, and otherwise stores an empty string.
                        if (Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["PicName"].Value) != DBNull.Value.ToString())
                        {
                            strPicName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["PicName"].Value).ToString();
                        }
                        else { strPicName = ""; }

                        if (Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["ProductCode"].Value) != DBNull.Value.ToString())
                        {
                            strProductCode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["ProductCode"].Value).ToString();
                        }
                        else { strProductCode = ""; }

                        if (Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Barcode"].Value) != DBNull.Value.ToString())
                        {
                            strBarcode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Barcode"].Value).ToString();
                        }
                        else { strBarcode = ""; }

                        // Name is read without the empty test. Convert.ToString already turns null
                        // or DBNull into an empty string.
                        strProductName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Name"].Value).ToString();

                        if (Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["ProductColorName"].Value) != DBNull.Value.ToString())
                        {
                            strProductColorName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["ProductColorName"].Value).ToString();
                        }
                        else { strProductColorName = ""; }

                        if (Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["ProductSizeName"].Value) != DBNull.Value.ToString())
                        {
                            strProductSizeName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["ProductSizeName"].Value).ToString();
                        }
                        else { strProductSizeName = ""; }

                        // Stock and price cells go through Convert.ToDecimal, which throws on
                        // DBNull, so they must hold numbers. They are formatted with the
                        // decimal-places-with-comma pattern from myClass.
                        strNumStock = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                        strPrice1 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Price1"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Price2"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Price3"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice4 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Price4"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice5 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Price5"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strMinPrice = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["MinPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                        if (Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Comment"].Value) != DBNull.Value.ToString())
                        {
                            strComment = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Comment"].Value).ToString();
                        }
                        else { strComment = ""; }
                    }
                    else
                    {
                        // Reads the same fields as the selected branch, but addresses the grid row
                        // directly by loop position.
                        strItem = (iGridIndex + 1).ToString();
                        strID = Convert.ToInt32(dtGProduct.GetRow(iGridIndex).Cells["PN"].Value).ToString();
                        if (Convert.ToString(dtGProduct.GetRow(iGridIndex).Cells["PicName"].Value) != DBNull.Value.ToString())
                        {
                            strPicName = Convert.ToString(dtGProduct.GetRow(iGridIndex).Cells["PicName"].Value).ToString();
                        }
                        else { strPicName = ""; }

                        if (Convert.ToString(dtGProduct.GetRow(iGridIndex).Cells["ProductCode"].Value) != DBNull.Value.ToString())
                        {
                            strProductCode = Convert.ToString(dtGProduct.GetRow(iGridIndex).Cells["ProductCode"].Value).ToString();
                        }
                        else { strProductCode = ""; }

                        if (Convert.ToString(dtGProduct.GetRow(iGridIndex).Cells["Barcode"].Value) != DBNull.Value.ToString())
                        {
                            strBarcode = Convert.ToString(dtGProduct.GetRow(iGridIndex).Cells["Barcode"].Value).ToString();
                        }
                        else { strBarcode = ""; }

                        strProductName = Convert.ToString(dtGProduct.GetRow(iGridIndex).Cells["Name"].Value).ToString();
                        if (Convert.ToString(dtGProduct.GetRow(iGridIndex).Cells["ProductColorName"].Value) != DBNull.Value.ToString())
                        {
                            strProductColorName = Convert.ToString(dtGProduct.GetRow(iGridIndex).Cells["ProductColorName"].Value).ToString();
                        }
                        else { strProductColorName = ""; }

                        if (Convert.ToString(dtGProduct.GetRow(iGridIndex).Cells["ProductSizeName"].Value) != DBNull.Value.ToString())
                        {
                            strProductSizeName = Convert.ToString(dtGProduct.GetRow(iGridIndex).Cells["ProductSizeName"].Value).ToString();
                        }
                        else { strProductSizeName = ""; }

                        strNumStock = Convert.ToDecimal(dtGProduct.GetRow(iGridIndex).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                        strPrice1 = Convert.ToDecimal(dtGProduct.GetRow(iGridIndex).Cells["Price1"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice2 = Convert.ToDecimal(dtGProduct.GetRow(iGridIndex).Cells["Price2"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice3 = Convert.ToDecimal(dtGProduct.GetRow(iGridIndex).Cells["Price3"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice4 = Convert.ToDecimal(dtGProduct.GetRow(iGridIndex).Cells["Price4"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice5 = Convert.ToDecimal(dtGProduct.GetRow(iGridIndex).Cells["Price5"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strMinPrice = Convert.ToDecimal(dtGProduct.GetRow(iGridIndex).Cells["MinPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                        if (Convert.ToString(dtGProduct.GetRow(iGridIndex).Cells["Comment"].Value) != DBNull.Value.ToString())
                        {
                            strComment = Convert.ToString(dtGProduct.GetRow(iGridIndex).Cells["Comment"].Value).ToString();
                        }
                        else { strComment = ""; }
                    }

                    // Clearing the picture name when the picture column is hidden skips the file
                    // probe, the page-break rule and the three-line padding for this product.
                    if (!m_bShowPicName)
                    {
                        strPicName = "";
                    }

                    // The image is loaded here only to check that it can be opened. A product
                    // whose picture fails to load is laid out as if it had no picture.
                    if (strPicName != "")
                    {
                        // A name that starts with a backslash is taken as relative to
                        // ZenviTraPath, which loses its last character before the two are joined.
                        // Any other name is used as a full path.
                        if (strPicName[0] == '\\')
                        {
                            strTempSourcePicName = myClass.ZenviTraPath.Substring(0, myClass.ZenviTraPath.Length - 1) + strPicName;
                        }
                        else
                        {
                            strTempSourcePicName = strPicName;
                        }

                        // Image.FromFile throws OutOfMemoryException for a file that is not a
                        // valid image, so both a missing file and an unreadable file end with
                        // mImage null. Other exceptions are not caught here.
                        try
                        {
                            mImage = Image.FromFile(strTempSourcePicName);
                        }
                        catch (FileNotFoundException)
                        {
                            mImage = null;
                        }
                        catch (OutOfMemoryException)
                        {
                            mImage = null;
                        }
                        // On failure, the picture name is blanked so the stored row carries no
                        // picture. On success, the image is disposed at once, since the drawing
                        // pass reloads it from the same path.
                        if (mImage == null)
                        {
                            strPicName = "";
                        }
                        else
                        {
                            mImage.Dispose();
                            mImage = null;
                        }
                    }

                    if (strPicName != "" && iPrintLinePerPage > iLinePerPage - 1 - 3) //ถ้ารูปจะเริ่มในหน้าถัดไป ให้ปิดหน้าก่อน
                    {
                        // The filler rows are LineType 2 with empty text. When drawn they only
                        // take up a 25-unit slot, and they never add a product border line.
                        for (; iPrintLinePerPage < iLinePerPage; iPrintLinePerPage++)
                        {
                            drPrint = PrintDataSet.Tables["Print"].NewRow();
                            drPrint["LineType"] = 2;
                            drPrint["Item"] = "";
                            drPrint["PicName"] = "";
                            drPrint["ProductCode"] = "";
                            drPrint["Barcode"] = "";
                            drPrint["ProductName"] = "";
                            drPrint["ProductColorName"] = "";
                            drPrint["ProductSizeName"] = "";
                            drPrint["NumStock"] = "";
                            drPrint["Price1"] = "";
                            drPrint["Price2"] = "";
                            drPrint["Price3"] = "";
                            drPrint["Price4"] = "";
                            drPrint["Price5"] = "";
                            drPrint["MinPrice"] = "";
                            drPrint["Comment"] = "";
                            PrintDataSet.Tables["Print"].Rows.Add(drPrint);
                        }
                        // The page is now full, so the line counter starts again for the next
                        // page.
                        iPrintLinePerPage = 0;
                    }


                    // Wraps the name to the name column width less 2 units of padding, at a
                    // 25-unit line height. The returned count decides how many continuation rows
                    // the product gets, and element 0 goes on the main row.
                    iProductNameLineCount = myClass.MeasureStringToLineStringArray(ev.Graphics, strProductName, fFontInfo, fx * (m_iColumnNameWidth - 2), fz * 25, out strProductName_s);

                    strPrintString = "";
                    // Hard line breaks in the comment are turned into '^' and split into
                    // paragraphs, so each paragraph is wrapped on its own. Because '^' is the
                    // separator, any '^' already in the comment text also ends a line.
                    strComment_s_s = strComment.Replace("\r\n", "^").Split('^');
                    for (iIndex = 0; iIndex < strComment_s_s.Length; iIndex++)
                    {
                        // Each paragraph is wrapped to the comment column width. The wrapped
                        // pieces of all paragraphs are joined into one '^'-separated string, in
                        // order.
                        iCommentLineMaxCount = myClass.MeasureStringToLineStringArray(ev.Graphics, strComment_s_s[iIndex], fFontInfo, fx * (m_iColumnCommentWidth - 2), fz * 25, out strCommentLine_s);
                        for (int iCommentLineIndex = 0; iCommentLineIndex < iCommentLineMaxCount; iCommentLineIndex++)
                        {
                            if (strPrintString != "") { strPrintString += "^"; }
                            strPrintString += strCommentLine_s[iCommentLineIndex];
                        }
                    }
                    // Splitting the joined string gives the final comment lines. Splitting an
                    // empty string gives one empty element, so a product without a comment still
                    // counts one comment line.
                    strComment_s = strPrintString.Split('^');
                    iCommentLineCount = strComment_s.Length;


                    // The main row carries all single-line fields and the first name and comment
                    // lines. ID is set only on this row type; continuation rows leave it DBNull,
                    // which reads back as an empty string.
                    drPrint = PrintDataSet.Tables["Print"].NewRow();
                    drPrint["LineType"] = 1;
                    drPrint["Item"] = strItem;
                    drPrint["PicName"] = strPicName;
                    drPrint["ID"] = strID;
                    drPrint["ProductCode"] = strProductCode;
                    drPrint["Barcode"] = strBarcode;
                    drPrint["ProductName"] = strProductName_s[0];
                    drPrint["ProductColorName"] = strProductColorName;
                    drPrint["ProductSizeName"] = strProductSizeName;
                    drPrint["NumStock"] = strNumStock;
                    drPrint["Price1"] = strPrice1;
                    drPrint["Price2"] = strPrice2;
                    drPrint["Price3"] = strPrice3;
                    drPrint["Price4"] = strPrice4;
                    drPrint["Price5"] = strPrice5;
                    drPrint["MinPrice"] = strMinPrice;
                    if (iCommentLineCount > 0)
                    {
                        drPrint["Comment"] = strComment_s[0];
                    }
                    else
                    {
                        drPrint["Comment"] = "";
                    }
                    PrintDataSet.Tables["Print"].Rows.Add(drPrint);
                    // Each added row advances the page-slot counter, and the counter wraps at 37.
                    // This keeps the page-break test for pictures in step with the pages the
                    // drawing loop will produce.
                    iPrintLinePerPage += 1;
                    if (iPrintLinePerPage == iLinePerPage)
                    {
                        iPrintLinePerPage = 0;
                    }

                    iIndex = 1;
                    while ((iIndex < iProductNameLineCount) || (iIndex < iCommentLineCount))
                    {
                        drPrint = PrintDataSet.Tables["Print"].NewRow();
                        drPrint["LineType"] = 2;
                        drPrint["Item"] = "";
                        drPrint["PicName"] = "";
                        drPrint["ProductCode"] = "";
                        drPrint["Barcode"] = "";
                        if (iIndex < iProductNameLineCount)
                        {
                            drPrint["ProductName"] = strProductName_s[iIndex];
                        }
                        else
                        {
                            drPrint["ProductName"] = "";
                        }
                        drPrint["ProductColorName"] = "";
                        drPrint["ProductSizeName"] = "";
                        drPrint["NumStock"] = "";
                        drPrint["Price1"] = "";
                        drPrint["Price2"] = "";
                        drPrint["Price3"] = "";
                        drPrint["Price4"] = "";
                        drPrint["Price5"] = "";
                        drPrint["MinPrice"] = "";
                        if (iIndex < iCommentLineCount)
                        {
                            drPrint["Comment"] = strComment_s[iIndex];
                        }
                        else
                        {
                            drPrint["Comment"] = "";
                        }
                        PrintDataSet.Tables["Print"].Rows.Add(drPrint);
                        iPrintLinePerPage += 1;
                        if (iPrintLinePerPage == iLinePerPage)
                        {
                            iPrintLinePerPage = 0;
                        }
                        iIndex++;
                    }

                    // A product with a picture is padded to three lines, so the 75 units of rows
                    // cover the image. The image is at most 71 units tall and is drawn 2 units
                    // below the row top. Example: a one-line name and comment leave iIndex at 1,
                    // so two blank rows are added.
                    if (strPicName != "" && iIndex < 3)
                    {
                        for (; iIndex < 3; iIndex++)
                        {
                            drPrint = PrintDataSet.Tables["Print"].NewRow();
                            drPrint["LineType"] = 2;
                            drPrint["Item"] = "";
                            drPrint["PicName"] = "";
                            drPrint["ProductCode"] = "";
                            drPrint["Barcode"] = "";
                            drPrint["ProductName"] = "";
                            drPrint["ProductColorName"] = "";
                            drPrint["ProductSizeName"] = "";
                            drPrint["NumStock"] = "";
                            drPrint["Price1"] = "";
                            drPrint["Price2"] = "";
                            drPrint["Price3"] = "";
                            drPrint["Price4"] = "";
                            drPrint["Price5"] = "";
                            drPrint["MinPrice"] = "";
                            drPrint["Comment"] = "";
                            PrintDataSet.Tables["Print"].Rows.Add(drPrint);
                            iPrintLinePerPage += 1;
                            if (iPrintLinePerPage == iLinePerPage)
                            {
                                iPrintLinePerPage = 0;
                            }
                        }
                    }
                }
            }

            // Pages are the row count divided by 37, rounded up. Example: 80 rows give 2 with
            // remainder 6, so 3 pages. With no rows, lMaxPage is 0, and the final check ends the
            // job after this single page.
            if (iLinePerPage != 0)
            {
                lMaxPage = PrintDataSet.Tables["Print"].Rows.Count / iLinePerPage;
                if (PrintDataSet.Tables["Print"].Rows.Count % iLinePerPage > 0)
                {
                    lMaxPage += 1;
                }
            }
            else
            {
                lMaxPage = 1;
            }


            // The centred title spans the full 900-unit width at the top of the page.
            strPrintString = "รายการสินค้า ";
            ev.Graphics.DrawString(strPrintString, fFontLargeB, Brushes.Black, new RectangleF(fx * 1, fz * 1, fx * 900, fz * 50), sfCenter);
            // The date, time and branch lines are printed only when the stock column is shown. The
            // date uses the "dd MMMM yyyy" pattern, so the month name comes from the current
            // culture.
            if (m_bShowNumStock)
            {
                strPrintString = "วันที่ " + m_dtServerDateTime.ToString("dd MMMM yyyy") + " (" + m_dtServerDateTime.ToLongTimeString() + ")";
                ev.Graphics.DrawString(strPrintString, fFontNormal2, Brushes.Black, new RectangleF(fx * 600, fz * 1, fx * 300, fz * 25), sfRight);
                strPrintString = "สาขา " + m_strBranchName;
                ev.Graphics.DrawString(strPrintString, fFontNormal2, Brushes.Black, new RectangleF(fx * 1, fz * 40, fx * 890, fz * 25), sfLeft);
            }

            // The header band runs from y 65 to y 90, between this line and the one drawn after
            // the headers.
            ev.Graphics.DrawLine(pBorder, fx * 1, fz * 65, fx * 900, fz * 65);

            // Column positions are cumulative: iColumnIndex adds each visible column's width in
            // layout units. Every cell is inset 2 units and is 2 units narrower than its column.
            // The same order and widths are repeated for body rows and grid lines, so the three
            // sections must stay in step.
            iColumnIndex = 0;
            if (m_bShowItem)
            {
                strPrintString = "ลำดับ";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnItemWidth - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfRight, 1);
                iColumnIndex += m_iColumnItemWidth;
            }
            // The picture column header is drawn whenever the column is shown, even if no product
            // has a loadable picture.
            if (m_bShowPicName)
            {
                strPrintString = "Picture";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnPicNameWidth - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfLeft, 1);
                iColumnIndex += m_iColumnPicNameWidth;
            }
            if (m_bShowID)
            {
                strPrintString = "ID";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnIDWidth - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfRight, 1);
                iColumnIndex += m_iColumnIDWidth;
            }
            if (m_bShowProductCode)
            {
                strPrintString = "รหัสสินค้า";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnProductCodeWidth - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfLeft, 1);
                iColumnIndex += m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode)
            {
                strPrintString = "Barcode";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnBarcodeWidth - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfLeft, 1);
                iColumnIndex += m_iColumnBarcodeWidth;
            }
            if (m_bShowName)
            {
                strPrintString = "ชื่อสินค้า";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnNameWidth - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfLeft, 1);
                iColumnIndex += m_iColumnNameWidth;
            }
            if (m_bShowProductColor)
            {
                strPrintString = "สี";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnProductColorWidth - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfLeft, 1);
                iColumnIndex += m_iColumnProductColorWidth;
            }
            if (m_bShowProductSize)
            {
                strPrintString = "ขนาด";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnProductSizeWidth - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfLeft, 1);
                iColumnIndex += m_iColumnProductSizeWidth;
            }
            if (m_bShowNumStock)
            {
                strPrintString = "จำนวน Stock";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnNumStockWidth - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfRight, 1);
                iColumnIndex += m_iColumnNumStockWidth;
            }
            if (m_bShowPrice1)
            {
                strPrintString = "ราคาขาย 1";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnPrice1Width - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfRight, 1);
                iColumnIndex += m_iColumnPrice1Width;
            }
            if (m_bShowPrice2)
            {
                strPrintString = "ราคาขาย 2";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnPrice2Width - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfRight, 1);
                iColumnIndex += m_iColumnPrice2Width;
            }
            if (m_bShowPrice3)
            {
                strPrintString = "ราคาขาย 3";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnPrice3Width - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfRight, 1);
                iColumnIndex += m_iColumnPrice3Width;
            }
            if (m_bShowPrice4)
            {
                strPrintString = "ราคาขาย 4";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnPrice4Width - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfRight, 1);
                iColumnIndex += m_iColumnPrice4Width;
            }
            if (m_bShowPrice5)
            {
                strPrintString = "ราคาขาย 5";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnPrice5Width - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfRight, 1);
                iColumnIndex += m_iColumnPrice5Width;
            }
            if (m_bShowMinPrice)
            {
                strPrintString = "ราคาขายต่ำสุด";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnMinPriceWidth - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfRight, 1);
                iColumnIndex += m_iColumnMinPriceWidth;
            }
            if (m_bShowComment)
            {
                strPrintString = "หมายเหตุ";
                rFont = new RectangleF(fx * (iColumnIndex + 2), fz * 65, fx * (m_iColumnCommentWidth - 2), fz * 25);
                myClass.myDrawString(ev.Graphics, rFont, strPrintString, fFontItem, sfLeft, 1);
                iColumnIndex += m_iColumnCommentWidth;
            }

            ev.Graphics.DrawLine(pBorder, fx * 1, fz * 90, fx * 900, fz * 90);


            // The page number appears only for multi-page output. It is placed at y 25 on the
            // right, under the date.
            if (lMaxPage > 1)
            {
                strPrintString = "หน้า " + iCountPage.ToString() + " / " + lMaxPage.ToString();
                ev.Graphics.DrawString(strPrintString, fFontNormal2, Brushes.Black, new RectangleF(fx * 600, fz * 25, fx * 300, fz * 25), sfRight);
            }

            // Draws body lines from the shared iCountItem position. iCountLine is the slot on this
            // page, and slot n sits at y 90 + 25n.
            bMorePage = true;
            iCountLine = 0;
            // The loop stops when the table is exhausted or when bMorePage is cleared after slot
            // 36 is drawn, so at most 37 rows go on one page.
            while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count & bMorePage == true)
            {
                // LineType 1 marks a product's main row and 2 a continuation or filler row. Any
                // other value draws nothing but still uses a slot.
                lLine = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                strPicName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PicName"]).TrimEnd();
                strItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                strID = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ID"]).TrimEnd();
                strProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                strBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
                strProductName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                strProductColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                strProductSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                strNumStock = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumStock"]).TrimEnd();
                strPrice1 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price1"]).TrimEnd();
                strPrice2 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price2"]).TrimEnd();
                strPrice3 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price3"]).TrimEnd();
                strPrice4 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price4"]).TrimEnd();
                strPrice5 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price5"]).TrimEnd();
                strMinPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["MinPrice"]).TrimEnd();
                strComment = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Comment"]).TrimEnd();

                // Example: a main row in slot 3 is drawn in the band from y 165 to 190.
                if (lLine == 1)
                {
                    iColumnIndex = 0;
                    if (m_bShowItem)
                    {
                        rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnItemWidth - 2), fz * 25);
                        myClass.myDrawString(ev.Graphics, rFont, strItem, fFontInfo, sfRight, 1);
                        iColumnIndex += m_iColumnItemWidth;
                    }

                    // The column offset advances even when there is no picture, so the following
                    // columns stay aligned.
                    if (m_bShowPicName)
                    {
                        if (strPicName != "")
                        {
                            // Builds the path the same way as when the table was built: a leading
                            // backslash joins the name to ZenviTraPath minus its last character.
                            if (strPicName[0] == '\\')
                            {
                                strTempSourcePicName = myClass.ZenviTraPath.Substring(0, myClass.ZenviTraPath.Length - 1) + strPicName;
                            }
                            else
                            {
                                strTempSourcePicName = strPicName;
                            }

                            // Only a missing file is caught here. In that case mImage stays null
                            // and the cell is left empty.
                            try
                            {
                                mImage = Image.FromFile(strTempSourcePicName);
                            }
                            catch (FileNotFoundException)
                            {
                                mImage = null;
                            }

                            // The image is scaled to fit within 71 units of height and the column
                            // width minus 4 units, keeping its aspect ratio. Height is fitted
                            // first, then width.
                            if (mImage != null)
                            {
                                fh = mImage.Height;
                                fw = mImage.Width;
                                float fMax_Width = (m_iColumnPicNameWidth - 4);  // ปรับความกว้างของการพิมพ์รูป สามารถแก้ไขได้เพื่อให้เต็มช่อง กำหนดเป็น 4 เพื่อกันกรอบ
                                float fMax_Height = 71;
                                // Example with fx and fz of 1 and a 100-unit column, giving a
                                // 96-unit maximum width. A 400 by 200 image becomes 142 by 71 in
                                // the height step, then 96 by 48 in the width step, so fx1 is 0.
                                if (fh > fz * fMax_Height)
                                {
                                    fw = fw * (fz * fMax_Height) / fh;
                                    fh = fz * fMax_Height;
                                }
                                if (fw > fx * fMax_Width)
                                {
                                    fh = fh * (fx * fMax_Width) / fw;
                                    fw = fx * fMax_Width;
                                }
                                // An image narrower than the column is centred by offsetting it by
                                // half the spare width.
                                if (fw < fx * fMax_Width)
                                {
                                    fx1 = (fx * fMax_Width - fw) / 2;
                                }
                                else
                                {
                                    fx1 = 0f;
                                }

                                // The image is drawn 2 units below the row top and disposed right
                                // after drawing, so each picture is loaded once per page it
                                // appears on.
                                ev.Graphics.DrawImage(mImage, fx * (iColumnIndex + 2) + fx1, fz * (25 * iCountLine + 90 + 2), fw, fh);
                                mImage.Dispose();
                                mImage = null;
                            }
                        }
                        iColumnIndex += m_iColumnPicNameWidth;
                    }
                    if (m_bShowID)
                    {
                        rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnIDWidth - 2), fz * 25);
                        myClass.myDrawString(ev.Graphics, rFont, strID, fFontInfo, sfRight, 1);
                        iColumnIndex += m_iColumnIDWidth;
                    }
                    if (m_bShowProductCode)
                    {
                        rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnProductCodeWidth - 2), fz * 25);
                        myClass.myDrawString(ev.Graphics, rFont, strProductCode, fFontInfo, sfLeft, 1);
                        iColumnIndex += m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode)
                    {
                        rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnBarcodeWidth - 2), fz * 25);
                        myClass.myDrawString(ev.Graphics, rFont, strBarcode, fFontInfo, sfLeft, 1);
                        iColumnIndex += m_iColumnBarcodeWidth;
                    }
                    if (m_bShowName)
                    {
                        rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnNameWidth - 2), fz * 25);
                        myClass.myDrawString(ev.Graphics, rFont, strProductName, fFontInfo, sfLeft, 1);
                        iColumnIndex += m_iColumnNameWidth;
                    }
                    if (m_bShowProductColor)
                    {
                        rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnProductColorWidth - 2), fz * 25);
                        myClass.myDrawString(ev.Graphics, rFont, strProductColorName, fFontInfo, sfLeft, 1);
                        iColumnIndex += m_iColumnProductColorWidth;
                    }
                    if (m_bShowProductSize)
                    {
                        rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnProductSizeWidth - 2), fz * 25);
                        myClass.myDrawString(ev.Graphics, rFont, strProductSizeName, fFontInfo, sfLeft, 1);
                        iColumnIndex += m_iColumnProductSizeWidth;
                    }
                    // When a permission flag is off, the stock, price 2 to 5 or minimum price cell
                    // is left blank, but its width is still added so later columns do not shift.
                    if (m_bShowNumStock)
                    {
                        if (m_bCanViewNumStock)
                        {
                            rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnNumStockWidth - 2), fz * 25);
                            myClass.myDrawString(ev.Graphics, rFont, strNumStock, fFontInfo, sfRight, 1);
                        }
                        iColumnIndex += m_iColumnNumStockWidth;
                    }
                    if (m_bShowPrice1)
                    {
                        rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnPrice1Width - 2), fz * 25);
                        myClass.myDrawString(ev.Graphics, rFont, strPrice1, fFontInfo, sfRight, 1);
                        iColumnIndex += m_iColumnPrice1Width;
                    }
                    if (m_bShowPrice2)
                    {
                        if (m_bCanUseProductPrice2)
                        {
                            rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnPrice2Width - 2), fz * 25);
                            myClass.myDrawString(ev.Graphics, rFont, strPrice2, fFontInfo, sfRight, 1);
                        }
                        iColumnIndex += m_iColumnPrice2Width;
                    }
                    if (m_bShowPrice3)
                    {
                        if (m_bCanUseProductPrice3)
                        {
                            rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnPrice3Width - 2), fz * 25);
                            myClass.myDrawString(ev.Graphics, rFont, strPrice3, fFontInfo, sfRight, 1);
                        }
                        iColumnIndex += m_iColumnPrice3Width;
                    }
                    if (m_bShowPrice4)
                    {
                        if (m_bCanUseProductPrice4)
                        {
                            rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnPrice4Width - 2), fz * 25);
                            myClass.myDrawString(ev.Graphics, rFont, strPrice4, fFontInfo, sfRight, 1);
                        }
                        iColumnIndex += m_iColumnPrice4Width;
                    }
                    if (m_bShowPrice5)
                    {
                        if (m_bCanUseProductPrice5)
                        {
                            rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnPrice5Width - 2), fz * 25);
                            myClass.myDrawString(ev.Graphics, rFont, strPrice5, fFontInfo, sfRight, 1);
                        }
                        iColumnIndex += m_iColumnPrice5Width;
                    }
                    if (m_bShowMinPrice)
                    {
                        if (m_bCanViewMinPrice)
                        {
                            rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnMinPriceWidth - 2), fz * 25);
                            myClass.myDrawString(ev.Graphics, rFont, strMinPrice, fFontInfo, sfRight, 1);
                        }
                        iColumnIndex += m_iColumnMinPriceWidth;
                    }
                    if (m_bShowComment)
                    {
                        rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnCommentWidth - 2), fz * 25);
                        myClass.myDrawString(ev.Graphics, rFont, strComment, fFontInfo, sfLeft, 1);
                        iColumnIndex += m_iColumnCommentWidth;
                    }
                    // The separator is drawn at the top of each main row only. A product and its
                    // continuation lines therefore share one bordered band.
                    if (bPrintBorder)
                    {
                        ev.Graphics.DrawLine(pBorder, fx * 1, fz * (25 * iCountLine + 90), fx * 900, fz * (25 * iCountLine + 90));
                    }
                }

                else if (lLine == 2)
                {
                    // Continuation rows walk the same column offsets but draw only the name and
                    // comment columns, the only columns that wrap.
                    iColumnIndex = 0;
                    if (m_bShowItem)
                    {
                        iColumnIndex += m_iColumnItemWidth;
                    }
                    if (m_bShowPicName)
                    {
                        iColumnIndex += m_iColumnPicNameWidth;
                    }
                    if (m_bShowID)
                    {
                        iColumnIndex += m_iColumnIDWidth;
                    }
                    if (m_bShowProductCode)
                    {
                        iColumnIndex += m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode)
                    {
                        iColumnIndex += m_iColumnBarcodeWidth;
                    }
                    if (m_bShowName)
                    {
                        rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnNameWidth - 2), fz * 25);
                        myClass.myDrawString(ev.Graphics, rFont, strProductName, fFontInfo, sfLeft, 1);
                        iColumnIndex += m_iColumnNameWidth;
                    }
                    if (m_bShowProductColor)
                    {
                        iColumnIndex += m_iColumnProductColorWidth;
                    }
                    if (m_bShowProductSize)
                    {
                        iColumnIndex += m_iColumnProductSizeWidth;
                    }
                    if (m_bShowNumStock)
                    {
                        iColumnIndex += m_iColumnNumStockWidth;
                    }
                    if (m_bShowPrice1)
                    {
                        iColumnIndex += m_iColumnPrice1Width;
                    }
                    if (m_bShowPrice2)
                    {
                        iColumnIndex += m_iColumnPrice2Width;
                    }
                    if (m_bShowPrice3)
                    {
                        iColumnIndex += m_iColumnPrice3Width;
                    }
                    if (m_bShowPrice4)
                    {
                        iColumnIndex += m_iColumnPrice4Width;
                    }
                    if (m_bShowPrice5)
                    {
                        iColumnIndex += m_iColumnPrice5Width;
                    }
                    if (m_bShowMinPrice)
                    {
                        iColumnIndex += m_iColumnMinPriceWidth;
                    }
                    if (m_bShowComment)
                    {
                        rFont = new RectangleF(fx * (iColumnIndex + 2), fz * (25 * iCountLine + 90), fx * (m_iColumnCommentWidth - 2), fz * 25);
                        myClass.myDrawString(ev.Graphics, rFont, strComment, fFontInfo, sfLeft, 1);
                        iColumnIndex += m_iColumnCommentWidth;
                    }
                }


                // iCountItem advances across calls, so the next page resumes at the first row not
                // yet drawn.
                iCountItem += 1;
                // After the last row, a closing line is drawn under it unless it sits in slot 36.
                // That slot's bottom edge at y 1015 is already drawn as the page's bottom line.
                if (iCountItem == PrintDataSet.Tables["Print"].Rows.Count)
                {
                    if (bPrintBorder)
                    {
                        if (iCountLine < iLinePerPage - 1)
                        {
                            ev.Graphics.DrawLine(pBorder, fx * 1, fz * (25 * (iCountLine + 1) + 90), fx * 900, fz * (25 * (iCountLine + 1) + 90));
                        }
                    }
                }
                // Slots run from 0 to 36. Drawing slot 36 ends the page without advancing
                // iCountLine.
                if (iCountLine < iLinePerPage - 1)
                {
                    iCountLine += 1;
                }
                else
                {
                    bMorePage = false;
                }
            }


            // The bottom line is always at y 1015, whether the page is full or only partly used.
            ev.Graphics.DrawLine(pBorder, fx * 1, fz * (90 + (iLinePerPage) * 25), fx * 900, fz * (90 + (iLinePerPage) * 25));
            // The vertical lines span from the header top at y 65 to the bottom line. The left
            // edge is at x 1, and each visible column adds a line at its start offset.
            if (bPrintBorder)
            {
                ev.Graphics.DrawLine(pBorder, fx * 1, fz * 65, fx * 1, fz * (90 + (iLinePerPage) * 25));
                iColumnIndex = 0;
                if (m_bShowItem)
                {
                    // The first visible column starts at offset 0, so its line falls just left of
                    // the x 1 edge line.
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnItemWidth;
                }
                if (m_bShowPicName)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnPicNameWidth;
                }
                if (m_bShowID)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnIDWidth;
                }
                if (m_bShowProductCode)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnProductCodeWidth;
                }
                if (m_bShowBarcode)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnBarcodeWidth;
                }
                if (m_bShowName)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnNameWidth;
                }
                if (m_bShowProductColor)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnProductColorWidth;
                }
                if (m_bShowProductSize)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnProductSizeWidth;
                }
                if (m_bShowNumStock)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnNumStockWidth;
                }
                if (m_bShowPrice1)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnPrice1Width;
                }
                if (m_bShowPrice2)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnPrice2Width;
                }
                if (m_bShowPrice3)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnPrice3Width;
                }
                if (m_bShowPrice4)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnPrice4Width;
                }
                if (m_bShowPrice5)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnPrice5Width;
                }
                if (m_bShowMinPrice)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnMinPriceWidth;
                }
                if (m_bShowComment)
                {
                    ev.Graphics.DrawLine(pBorder, fx * iColumnIndex, fz * 65, fx * iColumnIndex, fz * (90 + (iLinePerPage) * 25));
                    iColumnIndex += m_iColumnCommentWidth;
                }
                // The right edge at x 900 closes the grid, whatever the total of the visible
                // column widths.
                ev.Graphics.DrawLine(pBorder, fx * 900, fz * 65, fx * 900, fz * (90 + (iLinePerPage) * 25));
            }

            // Example with 3 pages: calls made with iCountPage at 1 and 2 request another page,
            // and the third call finishes the job.
            if (iCountPage < lMaxPage)
            {
                iCountLine = 0;
                iCountPage++;
                ev.HasMorePages = true;
            }
            else
            {
                // Resets the shared counters so a new print job starts from the first row and page
                // 1. The Print table itself is left filled.
                ev.HasMorePages = false;
                iCountLine = 0;
                iCountItem = 0;
                iCountPage = 1;
            }
        }
        #endregion

    }
}
