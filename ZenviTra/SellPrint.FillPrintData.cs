/*
 * Builds the rows of PrintDataSet's Print table for one sale, one row per printed line, from the
 * sale lines in drSellDRow and the sale's other print data sets. It first shrinks a font to fit
 * the line height and works out how many serial or expiry entries fit on a line. Then, for each
 * sale line, it adds a main row followed by wrapped name, added text, product comment, serial or
 * expiry and set component rows. Unless iPrintType is 9, footer rows for promotions, package
 * promotions, used points, member cards and other currency totals follow. m_dTotalGrossWeight,
 * iMaxSNPerLine, drSellSetRow and sProductSetDetail are set along the way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;

namespace ZenviTra
{
    public partial class SellPrint
    {
        /// <summary>
        /// Every width test below compares a measured string against a column width times XC, and
        /// every height test against 25 times YC. ColumnNameWidth is used only to wrap product
        /// comments; product names and added text wrap against the field m_iColumnNameWidth
        /// instead. TotalPrice is read only by the other currency footer. Rows are appended to
        /// PrintDataSet.Tables["Print"] and the table is not cleared here, so rows already in it
        /// stay ahead of the new ones.
        /// </summary>
        private void FillValueInPrintDataSet(PrintPageEventArgs ev, float XC, float YC, Font FontTextInTable, int ColumnNameWidth, int LineTextWidth,
                                             decimal TotalPrice)
        {
            long IDCode;
            string sItem = "", sProductCode, sBarcode, sProductName, sProductColorName, sProductSizeName,
                   sNumber, sLUnit, sPriceBD, sDiscount, sDiscountP,
                   sPrice, sSumPrice;
            decimal mDiscountCash;
            string sDiscount2 = "";
            decimal mDiscountP;
            string sLocation, sComment;
            SizeF Size;
            Pen BorderPen = new Pen(Color.Black, 1);
            long VatStatus = Convert.ToInt64(SellPrintDataSet.Tables["Sell"].Rows[0]["PayType"]);
            decimal NumSPerLUnit, Number;
            decimal mPriceBD;
            int TotalLine, iCount;
            string sSNN, sSN;
            long SItem, Type;
            decimal mPrice;
            string sWantedProductSetDetail;
            string sLotNumber;
            float FontMaxWidth = 0;
            DataRow NewRow;
            DataRow[] drSellSetRow2;
            
            // PMT
            string sPMTName;
            long PMTCount;
            decimal PMTDiscount;
            string sPMTDiscount;
            decimal mPMTDiscount;
            bool bIsFirst;
            string sTemp;

            // PMTM
            string sPMTMName;
            long PMTMCount;
            decimal PMTMDiscount;
            bool bIsFirst2;

            // Point
            Font FontWantedDiscount;
            string sWantedLevel;
            // A null PointUse counts as 0, which keeps the used points footer row out. mThisPoint
            // is later reused as scratch for the other currency totals, after the points row has
            // been written.
            decimal mThisPoint = SellPrintDataSet.Tables["Sell"].Rows[0].IsNull("PointUse") ? 0 : Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PointUse"]), mThisPoint2;
            string[] sDisplayTextArray;
            Font FontWantedNumber;
            decimal TempDecimal3, TempDecimal4;
            decimal mTemp;
            
            string[] sParaTemp;

            string sAddTemp;

            bool bNextLine;

            // The line loop only ever adds to this field, so it is reset first; without the reset
            // a second call would add its line weights on top of the previous total.
            m_dTotalGrossWeight = 0;

            // FontWantedNumber starts at the table font's size and is shrunk until the sample text
            // fits one line. At this point FontMaxWidth holds a font size; after the reset below
            // it holds a width instead.
            FontMaxWidth = FontTextInTable.Size;
            FontWantedNumber = new Font(FontTextInTable.Name, FontMaxWidth, FontTextInTable.Style);
            Size = ev.Graphics.MeasureString("SERIAL NUMBER", FontWantedNumber);
            // The loop keeps a font whose height divided by 1.3 is at most YC * 25. With YC = 0.5
            // the limit is 12.5, so a measured height of 20 (20 / 1.3 ≈ 15.4) lowers the size by
            // 0.1 and measures again. Each discarded font is disposed before the next one is made.
            while (Size.Height / 1.3 > YC * 25)
            {
                FontMaxWidth -= (float)0.1;
                FontWantedNumber.Dispose();
                FontWantedNumber = new Font(FontTextInTable.Name, FontMaxWidth, FontTextInTable.Style);
                Size = ev.Graphics.MeasureString("SERIAL NUMBER", FontWantedNumber);
            }

            // From here FontMaxWidth is the widest serial or expiry entry. It is measured with the
            // same brackets the rows below put around each entry, so the count per line matches
            // what is later packed. Serial numbers win over expiry when both flags are set, the
            // same precedence the per-line code uses.
            FontMaxWidth = 0;
            if (bPrintSerialNumber)
            {
                for (int i2 = 0; i2 < SellSNPrintDataSet.Tables["SellSN"].Rows.Count; i2++)
                {
                    sSN = Convert.ToString(SellSNPrintDataSet.Tables["SellSN"].Rows[i2]["SN"]).TrimEnd();
                    Size = ev.Graphics.MeasureString("[" + sSN + "]", FontWantedNumber);
                    if (FontMaxWidth < Size.Width)
                    {
                        FontMaxWidth = Size.Width;
                    }
                }
            }
            else if (bPrintExpire)
            {
                // sItem is used as scratch to build each expiry entry as "quantity x dd/MM/yyyy",
                // plus " (lot)" when a lot number exists. The quantity is formatted with "#0", so
                // it prints without decimals. This loop covers every expiry row of the sale, not
                // just one item's.
                for (int i2 = 0; i2 < SellExpirePrintDataSet.Tables["SellExpire"].Rows.Count; i2++)
                {
                    sItem = Convert.ToDecimal(SellExpirePrintDataSet.Tables["SellExpire"].Rows[i2]["Number"]).ToString("#0") + " x " +
                            Convert.ToDateTime(SellExpirePrintDataSet.Tables["SellExpire"].Rows[i2]["Expire"]).ToString("dd/MM/yyyy");
                    sLotNumber = Convert.ToString(SellExpirePrintDataSet.Tables["SellExpire"].Rows[i2]["LotNumber"]).TrimEnd();
                    if (sLotNumber != "")
                    {
                        sItem += " (" + sLotNumber + ")";
                    }
                    Size = ev.Graphics.MeasureString("[" + sItem + "]", FontWantedNumber);
                    if (FontMaxWidth < Size.Width)
                    {
                        FontMaxWidth = Size.Width;
                    }
                }
            }
            // When there is nothing to measure the width stays 0. Setting it to 1 keeps the
            // divisor below above zero even when iSNGapWidth is also zero.
            if (FontMaxWidth == 0)
            {
                FontMaxWidth = 1;
            }
            // Entries per serial or expiry row are the line width divided by the widest entry plus
            // one gap, and never fewer than 1. With LineTextWidth 100, XC 2, a widest entry of 40
            // and iSNGapWidth 5, that is 200 / (40 + 10) = 4 entries per row.
            iMaxSNPerLine = Math.Max(1, (int)(LineTextWidth * XC / (FontMaxWidth + iSNGapWidth * XC)));

            // Each sale line produces its rows in this order: the main row, name continuation rows
            // and added text rows. Type 0 lines then get product comment and serial or expiry
            // rows, and Type 1 lines get set component rows. Lines of any other Type get only the
            // first three kinds.
            for (int i = 0; i < drSellDRow.Length; i++)
            {
                // sItem holds the item number as text and is pasted straight into the
                // DataTable.Select filters below, giving filters such as "Item = 3". The expiry
                // block for Type 0 later overwrites it with display text, after those filters have
                // run.
                sItem = Convert.ToInt32(drSellDRow[i]["Item"]).ToString();
                IDCode = Convert.ToInt32(drSellDRow[i]["PN"]);
                Type = Convert.ToInt32(drSellDRow[i]["Type"]);
                if (!drSellDRow[i].IsNull("LineText"))
                {
                    sAddTemp = Convert.ToString(drSellDRow[i]["LineText"]).TrimEnd();
                }
                else
                {
                    sAddTemp = "";
                }
                sProductCode = Convert.ToString(drSellDRow[i]["ProductCode"]).TrimEnd();
                sBarcode = Convert.ToString(drSellDRow[i]["Barcode"]).TrimEnd();
                // For Type 0 a non-empty LineText replaces the product Name, and the color and
                // size names come from the line, with null read as empty. Other types print only
                // LineText as the name, with no color or size.
                if (Type == 0)
                {
                    if (sAddTemp == "")
                    {
                        sProductName = Convert.ToString(drSellDRow[i]["Name"]).TrimEnd();
                    }
                    else
                    {
                        sProductName = sAddTemp;
                    }
                    if (drSellDRow[i]["ProductColorName"] != DBNull.Value)
                    {
                        sProductColorName = Convert.ToString(drSellDRow[i]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        sProductColorName = "";
                    }
                    if (drSellDRow[i]["ProductSizeName"] != DBNull.Value)
                    {
                        sProductSizeName = Convert.ToString(drSellDRow[i]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        sProductSizeName = "";
                    }
                }
                else
                {
                    sProductName = sAddTemp;
                    sProductColorName = "";
                    sProductSizeName = "";
                }
                // The quantity is rounded by formatting it with the shared decimal-places format
                // and parsing it back, so the weight sum uses the same precision. Number is reused
                // for set components further down, so Number2 keeps this rounded line quantity for
                // multiplying component quantities.
                Number = Convert.ToDecimal(drSellDRow[i]["Number"]);
                Number = Convert.ToDecimal(Number.ToString(myClass.GetDecimalPlacesFormatString()));
                decimal Number2 = Number;
                // bPrintNumberAsDecimal picks between the decimal-places format and the
                // whole-number format "#,##0"; with the latter a quantity of 1234.6 prints as
                // 1,235.
                if (bPrintNumberAsDecimal)
                {
                    sNumber = Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                }
                else
                {
                    sNumber = Number.ToString("#,##0");
                }
                sLUnit = Convert.ToString(drSellDRow[i]["LUnit"]).TrimEnd();
                NumSPerLUnit = Convert.ToDecimal(drSellDRow[i]["NumSPerLUnit"]);
                NumSPerLUnit = Convert.ToDecimal(NumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()));
                // Every money amount on the line (price before discount, price, line total and
                // cash discount) is divided by m_dExchangeRate before formatting, so with a rate
                // of 1 they print as stored. Quantities and weights are never divided.
                mPriceBD = Convert.ToDecimal(drSellDRow[i]["PriceBD"]) / m_dExchangeRate;
                sPriceBD = mPriceBD.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                mDiscountCash = Convert.ToDecimal(drSellDRow[i]["DiscountCash"]);
                // The percent discount prints from the DiscountPString text, while the decision
                // whether to print it is made on the numeric DiscountP column.
                sDiscountP = Convert.ToString(drSellDRow[i]["DiscountPString"]).TrimEnd();
                mDiscountP = Convert.ToDecimal(drSellDRow[i]["DiscountP"]);
                mPrice = Convert.ToDecimal(drSellDRow[i]["Price"]) / m_dExchangeRate;
                sPrice = mPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                mTemp = Convert.ToDecimal(drSellDRow[i]["SumPrice"]) / m_dExchangeRate;
                sSumPrice = mTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                // The VatStatus column of the line is copied as a bool into the VatStatus column
                // of the print row. It is unrelated to the local VatStatus, the sale's PayType bit
                // mask used for the member card footer.
                bNextLine = Convert.ToBoolean(drSellDRow[i]["VatStatus"]);
                if (!drSellDRow[i].IsNull("Location"))
                {
                    sLocation = Convert.ToString(drSellDRow[i]["Location"]).TrimEnd();
                }
                else
                {
                    sLocation = "";
                }
                if (!drSellDRow[i].IsNull("Comment"))
                {
                    sComment = Convert.ToString(drSellDRow[i]["Comment"]).TrimEnd();
                }
                else
                {
                    sComment = "";
                }

                // The discount column joins a cash part and a percent part with "/", each added
                // only when its value is above zero. A cash discount of 10 at rate 1, with
                // DiscountP 5 and DiscountPString "5", gives 10 in the decimal-places format
                // followed by "/5%". When neither value is above zero the column stays empty.
                sDiscount = "";
                if (mDiscountCash > 0)
                {
                    mTemp = mDiscountCash / m_dExchangeRate;
                    sDiscount += mTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                }
                if (mDiscountP > 0)
                {
                    if (sDiscount != "")
                    {
                        sDiscount += "/";
                    }
                    sDiscount += sDiscountP + "%";
                }
                
                // Gross weight is counted for Type 0 lines only: GrossWeight times quantity times
                // NumSPerLUnit, rounded the same way as the quantity. A weight of 0.5 with
                // quantity 3 and 12 units per large unit adds 18 to m_dTotalGrossWeight.
                if (Type == 0)
                {
                    TempDecimal3 = Convert.ToDecimal(drSellDRow[i]["GrossWeight"]);
                    TempDecimal4 = TempDecimal3 * Number * NumSPerLUnit;
                    TempDecimal4 = Convert.ToDecimal(TempDecimal4.ToString(myClass.GetDecimalPlacesFormatString()));
                    m_dTotalGrossWeight += TempDecimal4;
                }
                // The name is split into pieces that fit XC * (m_iColumnNameWidth - 2) wide and YC
                // * 25 high, and the piece count is returned. The first piece goes on the main row
                // and the rest on continuation rows. When iPrintProductNameType is 1 the whole
                // name is kept as one piece and no continuation rows are made.
                TotalLine = myClass.MeasureStringToLineStringArray(ev.Graphics, sProductName, FontTextInTable, XC * (m_iColumnNameWidth - 2), YC * 25, out sDisplayTextArray);
                if (iPrintProductNameType == 1)
                {
                    TotalLine = 1;
                    sDisplayTextArray[0] = sProductName;
                }
                // The main row (LineType 1) is the only row written anywhere in this method that
                // sets Location and VatStatus. Every other row leaves those two columns unset and
                // blanks the rest except ProductName.
                NewRow = PrintDataSet.Tables["Print"].NewRow();
                NewRow["LineType"] = 1;
                NewRow["Item"] = sItem;
                NewRow["ProductCode"] = sProductCode;
                NewRow["Barcode"] = sBarcode;
                NewRow["ProductName"] = sDisplayTextArray[0];
                NewRow["ProductColorName"] = sProductColorName;
                NewRow["ProductSizeName"] = sProductSizeName;
                NewRow["Number"] = sNumber;
                NewRow["LUnit"] = sLUnit;
                NewRow["PriceBD"] = sPriceBD;
                NewRow["Discount"] = sDiscount;
                NewRow["Price"] = sPrice;
                NewRow["SumPrice"] = sSumPrice;
                NewRow["Location"] = sLocation;
                NewRow["Comment"] = sComment;
                NewRow["VatStatus"] = bNextLine;
                PrintDataSet.Tables["Print"].Rows.Add(NewRow);

                // Continuation rows start at index 1 because piece 0 is already on the main row.
                // They are LineType 9 rows with only ProductName filled.
                for (int i2 = 1; i2 < TotalLine; i2++)
                {
                    if (TotalLine > 1)
                    {
                        NewRow = PrintDataSet.Tables["Print"].NewRow();
                        NewRow["LineType"] = 9;
                        NewRow["Item"] = "";
                        NewRow["ProductCode"] = "";
                        NewRow["Barcode"] = "";
                        NewRow["ProductName"] = sDisplayTextArray[i2];
                        NewRow["ProductColorName"] = "";
                        NewRow["ProductSizeName"] = "";
                        NewRow["Number"] = "";
                        NewRow["LUnit"] = "";
                        NewRow["PriceBD"] = "";
                        NewRow["Discount"] = "";
                        NewRow["Price"] = "";
                        NewRow["SumPrice"] = "";
                        NewRow["Comment"] = "";
                        PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                    }
                }

                // Added text is looked up by item number, and only the first matching row is used.
                drSellSetRow2 = SellAddTextPrintDataSet.Tables["SellAddText"].Select("Item = " + sItem);
                if (drSellSetRow2.Length > 0)
                {
                    // Removing carriage returns before splitting on line feeds turns "a\r\nb" into
                    // the paragraphs "a" and "b". Each paragraph wraps to the name column on its
                    // own, and every resulting piece becomes its own LineType 9 row.
                    sParaTemp = Convert.ToString(drSellSetRow2[0]["AddText"]).TrimEnd().Replace("\r", "").Split('\n');
                    for (int i2 = 0; i2 < sParaTemp.Length; i2++)
                    {
                        iCount = myClass.MeasureStringToLineStringArray(ev.Graphics, sParaTemp[i2], FontTextInTable, XC * (m_iColumnNameWidth - 2), YC * 25, out sDisplayTextArray);
                        for (int i3 = 0; i3 < iCount; i3++)
                        {
                            NewRow = PrintDataSet.Tables["Print"].NewRow();
                            NewRow["LineType"] = 9;
                            NewRow["Item"] = "";
                            NewRow["ProductCode"] = "";
                            NewRow["Barcode"] = "";
                            NewRow["ProductName"] = sDisplayTextArray[i3];
                            NewRow["ProductColorName"] = "";
                            NewRow["ProductSizeName"] = "";
                            NewRow["Number"] = "";
                            NewRow["LUnit"] = "";
                            NewRow["PriceBD"] = "";
                            NewRow["Discount"] = "";
                            NewRow["Price"] = "";
                            NewRow["SumPrice"] = "";
                            NewRow["Comment"] = "";
                            PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                        }
                    }
                }

                if (Type == 0)
                {
                    if (bPrintProductComment)
                    {
                        string sProductComment;
                        string sProductCommentLine;
                        string[] sParaTemp2;
                        // The comment is trimmed at the end, so a comment made only of spaces adds
                        // no rows.
                        sProductComment = Convert.ToString(drSellDRow[i]["ProductComment"]).TrimEnd();
                        if (sProductComment != "")
                        {
                            // Comments split on line breaks into paragraphs, and each paragraph is
                            // wrapped separately. An empty paragraph leaves the buffer empty and
                            // adds no row, so blank lines in a comment do not print.
                            sParaTemp2 = sProductComment.Replace("\r\n", "\n").Split('\n');
                            for (int i2 = 0; i2 < sParaTemp2.Length; i2++)
                            {
                                sProductCommentLine = "";
                                // Wrapping grows the line one character at a time and measures it
                                // against (ColumnNameWidth - iParagraphWidthTextUnderProduct) *
                                // XC. When a character makes the line too wide, that character is
                                // removed and the line so far becomes a LineType 10 row. i3 is
                                // then stepped back so the same character starts the next line.
                                // For "ABCDE" where only three characters fit, the rows are "ABC"
                                // and "DE".
                                for (int i3 = 0; i3 < sParaTemp2[i2].Length; i3++)
                                {
                                    sProductCommentLine += sParaTemp2[i2][i3].ToString();
                                    Size = ev.Graphics.MeasureString(sProductCommentLine, FontTextInTable);
                                    // The Length > 1 test lets a single character that is wider
                                    // than the limit stay on a line by itself, so stepping i3 back
                                    // cannot repeat on the same character forever.
                                    if (Size.Width > (ColumnNameWidth - iParagraphWidthTextUnderProduct) * XC && sProductCommentLine.Length > 1)
                                    {
                                        sProductCommentLine = sProductCommentLine.Remove(sProductCommentLine.Length - 1);
                                        NewRow = PrintDataSet.Tables["Print"].NewRow();
                                        NewRow["LineType"] = 10;
                                        NewRow["Item"] = "";
                                        NewRow["ProductCode"] = "";
                                        NewRow["Barcode"] = "";
                                        NewRow["ProductName"] = sProductCommentLine;
                                        NewRow["ProductColorName"] = "";
                                        NewRow["ProductSizeName"] = "";
                                        NewRow["Number"] = "";
                                        NewRow["LUnit"] = "";
                                        NewRow["PriceBD"] = "";
                                        NewRow["Discount"] = "";
                                        NewRow["Price"] = "";
                                        NewRow["SumPrice"] = "";
                                        NewRow["Comment"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                                        i3--;
                                        sProductCommentLine = "";
                                    }
                                }
                                // Whatever is left after the last character becomes the final row
                                // of the paragraph.
                                if (sProductCommentLine != "")
                                {
                                    NewRow = PrintDataSet.Tables["Print"].NewRow();
                                    NewRow["LineType"] = 10;
                                    NewRow["Item"] = "";
                                    NewRow["ProductCode"] = "";
                                    NewRow["Barcode"] = "";
                                    NewRow["ProductName"] = sProductCommentLine;
                                    NewRow["ProductColorName"] = "";
                                    NewRow["ProductSizeName"] = "";
                                    NewRow["Number"] = "";
                                    NewRow["LUnit"] = "";
                                    NewRow["PriceBD"] = "";
                                    NewRow["Discount"] = "";
                                    NewRow["Price"] = "";
                                    NewRow["SumPrice"] = "";
                                    NewRow["Comment"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                                    sProductCommentLine = "";
                                }
                            }
                        }
                    }
                    // Serial numbers of this item are sorted by SN and packed iMaxSNPerLine to a
                    // row as LineType 2 rows. Each number is put in brackets, and numbers on a row
                    // are separated by tabs in ProductName.
                    if (bPrintSerialNumber)
                    {
                        if (SellSNPrintDataSet.Tables["SellSN"].Rows.Count > 0)
                        {
                            drSellSetRow2 = SellSNPrintDataSet.Tables["SellSN"].Select("Item = " + sItem, "SN ASC");
                            iCount = 0;
                            sSN = "";
                            for (int i2 = 0; i2 < drSellSetRow2.Length; i2++)
                            {
                                sSNN = "[" + Convert.ToString(drSellSetRow2[i2]["SN"]).TrimEnd() + "]";
                                // With five serial numbers a to e and two per row, the rows are
                                // "[a]\t[b]", "[c]\t[d]" and "[e]". When a row is full, the entry
                                // that did not fit is kept. The row is written, the counters
                                // reset, and i2 is stepped back so the same entry starts the next
                                // row.
                                if (iCount < iMaxSNPerLine)
                                {
                                    if (sSN != "")
                                    {
                                        sSN += "\t";
                                    }
                                    sSN += sSNN;
                                    iCount += 1;
                                }
                                else
                                {
                                    NewRow = PrintDataSet.Tables["Print"].NewRow();
                                    NewRow["LineType"] = 2;
                                    NewRow["Item"] = "";
                                    NewRow["ProductCode"] = "";
                                    NewRow["Barcode"] = "";
                                    NewRow["ProductName"] = sSN;
                                    NewRow["ProductColorName"] = "";
                                    NewRow["ProductSizeName"] = "";
                                    NewRow["Number"] = "";
                                    NewRow["LUnit"] = "";
                                    NewRow["PriceBD"] = "";
                                    NewRow["Discount"] = "";
                                    NewRow["Price"] = "";
                                    NewRow["SumPrice"] = "";
                                    NewRow["Comment"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                                    iCount = 0;
                                    sSN = "";

                                    i2 -= 1;
                                }
                            }
                            // The last, partly filled row is written here. An item with no serial
                            // numbers leaves sSN empty, so no row is added.
                            if (sSN != "")
                            {
                                NewRow = PrintDataSet.Tables["Print"].NewRow();
                                NewRow["LineType"] = 2;
                                NewRow["Item"] = "";
                                NewRow["ProductCode"] = "";
                                NewRow["Barcode"] = "";
                                NewRow["ProductName"] = sSN;
                                NewRow["ProductColorName"] = "";
                                NewRow["ProductSizeName"] = "";
                                NewRow["Number"] = "";
                                NewRow["LUnit"] = "";
                                NewRow["PriceBD"] = "";
                                NewRow["Discount"] = "";
                                NewRow["Price"] = "";
                                NewRow["SumPrice"] = "";
                                NewRow["Comment"] = "";
                                PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                                iCount = 0;
                                sSN = "";
                            }
                        }
                    }
                    else if (bPrintExpire)
                    {
                        if (SellExpirePrintDataSet.Tables["SellExpire"].Rows.Count > 0)
                        {
                            // Expiry entries are sorted by date and then by lot, and are packed
                            // into LineType 2 rows the same way as serial numbers.
                            drSellSetRow2 = SellExpirePrintDataSet.Tables["SellExpire"].Select("Item = " + sItem, "Expire ASC, LotNumber ASC");
                            iCount = 0;
                            sSN = "";
                            for (int i2 = 0; i2 < drSellSetRow2.Length; i2++)
                            {
                                // From here sItem no longer holds the item number; it holds the
                                // bracketed entry text, "[quantity x dd/MM/yyyy (lot)]". Any later
                                // use of the item number in this iteration must read it before
                                // this point.
                                sItem = "[" + Convert.ToDecimal(drSellSetRow2[i2]["Number"]).ToString("#0") + " x " +
                                        Convert.ToDateTime(drSellSetRow2[i2]["Expire"]).ToString("dd/MM/yyyy");
                                sLotNumber = Convert.ToString(drSellSetRow2[i2]["LotNumber"]).TrimEnd();
                                if (sLotNumber != "")
                                {
                                    sItem += " (" + sLotNumber + ")";
                                }
                                sItem += "]";
                                if (iCount < iMaxSNPerLine)
                                {
                                    if (sSN != "")
                                    {
                                        sSN += "\t";
                                    }
                                    sSN += sItem;
                                    iCount += 1;
                                }
                                else
                                {
                                    NewRow = PrintDataSet.Tables["Print"].NewRow();
                                    NewRow["LineType"] = 2;
                                    NewRow["Item"] = "";
                                    NewRow["ProductCode"] = "";
                                    NewRow["Barcode"] = "";
                                    NewRow["ProductName"] = sSN;
                                    NewRow["ProductColorName"] = "";
                                    NewRow["ProductSizeName"] = "";
                                    NewRow["Number"] = "";
                                    NewRow["LUnit"] = "";
                                    NewRow["PriceBD"] = "";
                                    NewRow["Discount"] = "";
                                    NewRow["Price"] = "";
                                    NewRow["SumPrice"] = "";
                                    NewRow["Comment"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                                    iCount = 0;
                                    sSN = "";

                                    i2 -= 1;
                                }
                            }
                            if (sSN != "")
                            {
                                NewRow = PrintDataSet.Tables["Print"].NewRow();
                                NewRow["LineType"] = 2;
                                NewRow["Item"] = "";
                                NewRow["ProductCode"] = "";
                                NewRow["Barcode"] = "";
                                NewRow["ProductName"] = sSN;
                                NewRow["ProductColorName"] = "";
                                NewRow["ProductSizeName"] = "";
                                NewRow["Number"] = "";
                                NewRow["LUnit"] = "";
                                NewRow["PriceBD"] = "";
                                NewRow["Discount"] = "";
                                NewRow["Price"] = "";
                                NewRow["SumPrice"] = "";
                                NewRow["Comment"] = "";
                                PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                                iCount = 0;
                                sSN = "";
                            }
                        }
                    }
                }
                else if (Type == 1)
                {
                    // Set components are the SellD rows with the same item number and a non-zero
                    // SItem, taken in SItem order and kept in the shared field drSellSetRow.
                    // iPrintSetType picks the layout. Mode 0 runs all components into one wrapped
                    // text, modes 1, 2 and 4 give one row per component, and any other value
                    // prints no components.
                    drSellSetRow = SellDPrintDataSet.Tables["SellD"].Select("Item = " + sItem.ToString() + " AND SItem <> 0", "SItem ASC");
                    if (iPrintSetType == 0)
                    {
                        // Mode 0 builds sProductSetDetail from the component names separated by "
                        // | ". Each name is followed by its quantity and any serial or expiry
                        // details, and the whole text is then wrapped into LineType 3 rows.
                        sProductSetDetail = "";
                        for (int j = 0; j < drSellSetRow.Length; j++)
                        {
                            if (sProductSetDetail != "")
                            {
                                sProductSetDetail += " | ";
                            }
                            if (!drSellSetRow[j].IsNull("LineText"))
                            {
                                sAddTemp = Convert.ToString(drSellSetRow[j]["LineText"]).TrimEnd();
                            }
                            else
                            {
                                sAddTemp = "";
                            }
                            if (sAddTemp == "")
                            {
                                sProductSetDetail += Convert.ToString(drSellSetRow[j]["Name"]).TrimEnd();
                            }
                            else
                            {
                                sProductSetDetail += sAddTemp;
                            }
                            // A component quantity is its Number times NumSPerLUnit, multiplied by
                            // the set line's quantity when iPrintNumberInProductSetType is 1. With
                            // Number 2, NumSPerLUnit 1 and a set quantity of 3 that gives 6,
                            // printed as " (6)". A quantity of exactly 1, zero or a negative value
                            // adds nothing.
                            Number = (Convert.ToDecimal(drSellSetRow[j]["Number"]) * Convert.ToDecimal(drSellSetRow[j]["NumSPerLUnit"]));
                            if (iPrintNumberInProductSetType == 1)
                            {
                                Number *= Number2;
                            }
                            if (Number > 0 && Number != 1)
                            {
                                if (bPrintNumberAsDecimal)
                                {
                                    sProductSetDetail += " (" + Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                }
                                else
                                {
                                    sProductSetDetail += " (" + Number.ToString("#,##0") + ")";
                                }
                            }
                            // Serial numbers are matched on both item number and SItem and
                            // appended as " [sn1, sn2]". When the component has none, no brackets
                            // are added.
                            if (bPrintSerialNumber)
                            {
                                SItem = Convert.ToInt32(drSellSetRow[j]["SItem"]);
                                drSellSetRow2 = SellSNPrintDataSet.Tables["SellSN"].Select("Item = " + sItem + " AND SItem = " + SItem, "SN ASC");
                                if (drSellSetRow2.Length > 0)
                                {
                                    sProductSetDetail += " [";
                                }
                                for (int i2 = 0; i2 < drSellSetRow2.Length; i2++)
                                {
                                    sSN = Convert.ToString(drSellSetRow2[i2]["SN"]).TrimEnd();
                                    if (i2 > 0)
                                    {
                                        sProductSetDetail += ", ";
                                    }
                                    sProductSetDetail += sSN;
                                }
                                if (drSellSetRow2.Length > 0)
                                {
                                    sProductSetDetail += "]";
                                }
                            }
                            else if (bPrintExpire)
                            {
                                SItem = Convert.ToInt32(drSellSetRow[j]["SItem"]);
                                drSellSetRow2 = SellExpirePrintDataSet.Tables["SellExpire"].Select("Item = " + sItem + " AND SItem = " + SItem, "Expire ASC");
                                if (drSellSetRow2.Length > 0)
                                {
                                    sProductSetDetail += " [";
                                }
                                for (int i2 = 0; i2 < drSellSetRow2.Length; i2++)
                                {
                                    // Expiry entries for a component are appended in the same
                                    // bracketed, comma-separated form, each as "quantity x
                                    // dd/MM/yyyy" with the lot in parentheses when present.
                                    sWantedProductSetDetail = Convert.ToDecimal(drSellSetRow2[i2]["Number"]).ToString("#0") + " x " +
                                                              Convert.ToDateTime(drSellSetRow2[i2]["Expire"]).ToString("dd/MM/yyyy");
                                    sLotNumber = Convert.ToString(drSellSetRow2[i2]["LotNumber"]).TrimEnd();
                                    if (sLotNumber != "")
                                    {
                                        sWantedProductSetDetail += " (" + sLotNumber + ")";
                                    }
                                    if (i2 > 0)
                                    {
                                        sProductSetDetail += ", ";
                                    }
                                    sProductSetDetail += sWantedProductSetDetail;
                                }
                                if (drSellSetRow2.Length > 0)
                                {
                                    sProductSetDetail += "]";
                                }
                            }
                        }
                        // sPrice is reused here as the line buffer. The text is wrapped one
                        // character at a time against the full LineTextWidth * XC using
                        // FontWantedNumber, the font sized at the start. After each full row i2 is
                        // stepped back, so the overflowing character begins the next row.
                        sPrice = "";
                        for (int i2 = 0; i2 < sProductSetDetail.Length; i2++)
                        {
                            sPrice += sProductSetDetail[i2].ToString();
                            Size = ev.Graphics.MeasureString(sPrice, FontWantedNumber);
                            if (Size.Width > LineTextWidth * XC)
                            {
                                sPrice = sPrice.Remove(sPrice.Length - 1);
                                NewRow = PrintDataSet.Tables["Print"].NewRow();
                                NewRow["LineType"] = 3;
                                NewRow["Item"] = "";
                                NewRow["ProductCode"] = "";
                                NewRow["Barcode"] = "";
                                NewRow["ProductName"] = sPrice;
                                NewRow["ProductColorName"] = "";
                                NewRow["ProductSizeName"] = "";
                                NewRow["Number"] = "";
                                NewRow["LUnit"] = "";
                                NewRow["PriceBD"] = "";
                                NewRow["Discount"] = "";
                                NewRow["Price"] = "";
                                NewRow["SumPrice"] = "";
                                NewRow["Comment"] = "";
                                PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                                i2--;
                                sPrice = "";
                            }
                        }
                        // Writes the remainder. An empty set detail adds no row.
                        if (sPrice != "")
                        {
                            NewRow = PrintDataSet.Tables["Print"].NewRow();
                            NewRow["LineType"] = 3;
                            NewRow["Item"] = "";
                            NewRow["ProductCode"] = "";
                            NewRow["Barcode"] = "";
                            NewRow["ProductName"] = sPrice;
                            NewRow["ProductColorName"] = "";
                            NewRow["ProductSizeName"] = "";
                            NewRow["Number"] = "";
                            NewRow["LUnit"] = "";
                            NewRow["PriceBD"] = "";
                            NewRow["Discount"] = "";
                            NewRow["Price"] = "";
                            NewRow["SumPrice"] = "";
                            NewRow["Comment"] = "";
                            PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                            sPrice = "";
                        }
                    }
                    else if (iPrintSetType == 1 || iPrintSetType == 2 || iPrintSetType == 4)
                    {
                        // 列印商品編號 Start
                        for (int j = 0; j < drSellSetRow.Length; j++)
                        {
                            // Modes 1, 2 and 4 add one LineType 4 row per component with its code,
                            // barcode, name, color and size. LineText, color and size follow the
                            // same null and override rules as the sale line.
                            if (!drSellSetRow[j].IsNull("LineText"))
                            {
                                sAddTemp = Convert.ToString(drSellSetRow[j]["LineText"]).TrimEnd();
                            }
                            else
                            {
                                sAddTemp = "";
                            }
                            sProductCode = Convert.ToString(drSellSetRow[j]["ProductCode"]).TrimEnd();
                            sBarcode = Convert.ToString(drSellSetRow[j]["Barcode"]).TrimEnd();
                            if (sAddTemp == "")
                            {
                                sProductName = Convert.ToString(drSellSetRow[j]["Name"]).TrimEnd();
                            }
                            else
                            {
                                sProductName = sAddTemp;
                            }
                            if (drSellSetRow[j]["ProductColorName"] != DBNull.Value)
                            {
                                sProductColorName = Convert.ToString(drSellSetRow[j]["ProductColorName"]).TrimEnd();
                            }
                            else
                            {
                                sProductColorName = "";
                            }
                            if (drSellSetRow[j]["ProductSizeName"] != DBNull.Value)
                            {
                                sProductSizeName = Convert.ToString(drSellSetRow[j]["ProductSizeName"]).TrimEnd();
                            }
                            else
                            {
                                sProductSizeName = "";
                            }
                            // Unlike mode 0, the quantity here is the component's Number alone,
                            // not multiplied by NumSPerLUnit. It is still multiplied by the set
                            // quantity when iPrintNumberInProductSetType is 1.
                            NumSPerLUnit = Convert.ToDecimal(drSellSetRow[j]["NumSPerLUnit"]);
                            Number = Convert.ToDecimal(drSellSetRow[j]["Number"]);
                            if (iPrintNumberInProductSetType == 1)
                            {
                                Number *= Number2;
                            }
                            sLUnit = Convert.ToString(drSellSetRow[j]["LUnit"]).TrimEnd();
                            // The component Price is divided by m_dExchangeRate and formatted into
                            // sSumPrice. That value is written to the Price column, and only in
                            // mode 2.
                            mPrice = Convert.ToDecimal(drSellSetRow[j]["Price"]);
                            mPrice = mPrice / m_dExchangeRate;
                            sSumPrice = mPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            if (bPrintNumberAsDecimal)
                            {
                                sNumber = Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            }
                            else
                            {
                                sNumber = Number.ToString("#,##0");
                            }
                            NewRow = PrintDataSet.Tables["Print"].NewRow();
                            NewRow["LineType"] = 4;
                            NewRow["Item"] = "";
                            NewRow["ProductCode"] = sProductCode;
                            NewRow["Barcode"] = sBarcode;
                            NewRow["ProductName"] = sProductName;
                            NewRow["ProductColorName"] = sProductColorName;
                            NewRow["ProductSizeName"] = sProductSizeName;
                            // Mode 1 shows quantity and unit, mode 2 adds the price, and mode 4
                            // shows only the identifying columns. PriceBD, Discount and SumPrice
                            // stay empty in every mode.
                            if (iPrintSetType == 1 || iPrintSetType == 2)
                            {
                                NewRow["Number"] = sNumber;
                                NewRow["LUnit"] = sLUnit;
                            }
                            else
                            {
                                NewRow["Number"] = "";
                                NewRow["LUnit"] = "";
                                NewRow["Price"] = "";
                            }
                            NewRow["PriceBD"] = "";
                            NewRow["Discount"] = "";
                            if (iPrintSetType == 2)
                            {
                                NewRow["Price"] = sSumPrice;
                            }
                            else
                            {
                                NewRow["Price"] = "";
                            }
                            NewRow["SumPrice"] = "";
                            NewRow["Comment"] = "";
                            PrintDataSet.Tables["Print"].Rows.Add(NewRow);

                            // Each component's serial or expiry entries follow its own row. They
                            // are packed iMaxSNPerLine to a row like the plain item's entries, but
                            // as LineType 5.
                            if (bPrintSerialNumber)
                            {
                                SItem = Convert.ToInt32(drSellSetRow[j]["SItem"]);
                                drSellSetRow2 = SellSNPrintDataSet.Tables["SellSN"].Select("Item = " + sItem + " AND SItem = " + SItem, "SN ASC");
                                iCount = 0;
                                sSN = "";
                                for (int i2 = 0; i2 < drSellSetRow2.Length; i2++)
                                {
                                    sSNN = "[" + Convert.ToString(drSellSetRow2[i2]["SN"]).TrimEnd() + "]";
                                    if (iCount < iMaxSNPerLine)
                                    {
                                        if (sSN != "")
                                        {
                                            sSN += "\t";
                                        }
                                        sSN += sSNN;
                                        iCount += 1;
                                    }
                                    else
                                    {
                                        NewRow = PrintDataSet.Tables["Print"].NewRow();
                                        NewRow["LineType"] = 5;
                                        NewRow["Item"] = "";
                                        NewRow["ProductCode"] = "";
                                        NewRow["Barcode"] = "";
                                        NewRow["ProductName"] = sSN;
                                        NewRow["ProductColorName"] = "";
                                        NewRow["ProductSizeName"] = "";
                                        NewRow["Number"] = "";
                                        NewRow["LUnit"] = "";
                                        NewRow["PriceBD"] = "";
                                        NewRow["Discount"] = "";
                                        NewRow["Price"] = "";
                                        NewRow["SumPrice"] = "";
                                        NewRow["Comment"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                                        iCount = 0;
                                        sSN = "";

                                        i2 -= 1;
                                    }
                                }
                                if (sSN != "")
                                {
                                    NewRow = PrintDataSet.Tables["Print"].NewRow();
                                    NewRow["LineType"] = 5;
                                    NewRow["Item"] = "";
                                    NewRow["ProductCode"] = "";
                                    NewRow["Barcode"] = "";
                                    NewRow["ProductName"] = sSN;
                                    NewRow["ProductColorName"] = "";
                                    NewRow["ProductSizeName"] = "";
                                    NewRow["Number"] = "";
                                    NewRow["LUnit"] = "";
                                    NewRow["PriceBD"] = "";
                                    NewRow["Discount"] = "";
                                    NewRow["Price"] = "";
                                    NewRow["SumPrice"] = "";
                                    NewRow["Comment"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                                    iCount = 0;
                                    sSN = "";
                                }
                            }
                            else if (bPrintExpire)
                            {
                                SItem = Convert.ToInt32(drSellSetRow[j]["SItem"]);
                                // Expiry entries for a set component are sorted by date only,
                                // while the plain item's entries also sort by lot.
                                drSellSetRow2 = SellExpirePrintDataSet.Tables["SellExpire"].Select("Item = " + sItem + " AND SItem = " + SItem, "Expire ASC");
                                iCount = 0;
                                sSN = "";
                                for (int i2 = 0; i2 < drSellSetRow2.Length; i2++)
                                {
                                    sWantedProductSetDetail = "[" + Convert.ToDecimal(drSellSetRow2[i2]["Number"]).ToString("#0") + " x " +
                                                              Convert.ToDateTime(drSellSetRow2[i2]["Expire"]).ToString("dd/MM/yyyy");
                                    sLotNumber = Convert.ToString(drSellSetRow2[i2]["LotNumber"]).TrimEnd();
                                    if (sLotNumber != "")
                                    {
                                        sWantedProductSetDetail += " (" + sLotNumber + ")";
                                    }
                                    sWantedProductSetDetail += "]";
                                    if (iCount < iMaxSNPerLine)
                                    {
                                        if (sSN != "")
                                        {
                                            sSN += "\t";
                                        }
                                        sSN += sWantedProductSetDetail;
                                        iCount += 1;
                                    }
                                    else
                                    {
                                        NewRow = PrintDataSet.Tables["Print"].NewRow();
                                        NewRow["LineType"] = 5;
                                        NewRow["Item"] = "";
                                        NewRow["ProductCode"] = "";
                                        NewRow["Barcode"] = "";
                                        NewRow["ProductName"] = sSN;
                                        NewRow["ProductColorName"] = "";
                                        NewRow["ProductSizeName"] = "";
                                        NewRow["Number"] = "";
                                        NewRow["LUnit"] = "";
                                        NewRow["PriceBD"] = "";
                                        NewRow["Discount"] = "";
                                        NewRow["Price"] = "";
                                        NewRow["SumPrice"] = "";
                                        NewRow["Comment"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                                        iCount = 0;
                                        sSN = "";
                                        
                                        i2 -= 1;
                                    }
                                }
                                if (sSN != "")
                                {
                                    NewRow = PrintDataSet.Tables["Print"].NewRow();
                                    NewRow["LineType"] = 5;
                                    NewRow["Item"] = "";
                                    NewRow["ProductCode"] = "";
                                    NewRow["Barcode"] = "";
                                    NewRow["ProductName"] = sSN;
                                    NewRow["ProductColorName"] = "";
                                    NewRow["ProductSizeName"] = "";
                                    NewRow["Number"] = "";
                                    NewRow["LUnit"] = "";
                                    NewRow["PriceBD"] = "";
                                    NewRow["Discount"] = "";
                                    NewRow["Price"] = "";
                                    NewRow["SumPrice"] = "";
                                    NewRow["Comment"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                                    iCount = 0;
                                    sSN = "";
                                }
                            }
                        }
                        // 列印商品編號 End
                    }
                }
            }
            // All footer rows are LineType 8, and the whole footer is skipped when iPrintType is
            // 9.
            if (iPrintType != 9)
            {
                // 列印促銷活動 Start
                if (SellPMTPrintDataSet.Tables["SellPMT"].Rows.Count > 0)
                {
                    // A title row from m_strPMTDiscountTitle comes first, followed by the rows of
                    // each promotion.
                    NewRow = PrintDataSet.Tables["Print"].NewRow();
                    NewRow["LineType"] = 8;
                    NewRow["Item"] = "";
                    NewRow["ProductCode"] = "";
                    NewRow["Barcode"] = "";
                    NewRow["ProductName"] = m_strPMTDiscountTitle;
                    NewRow["ProductColorName"] = "";
                    NewRow["ProductSizeName"] = "";
                    NewRow["Number"] = "";
                    NewRow["LUnit"] = "";
                    NewRow["PriceBD"] = "";
                    NewRow["Discount"] = "";
                    NewRow["Price"] = "";
                    NewRow["SumPrice"] = "";
                    NewRow["Comment"] = "";
                    PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                    for (int i = 0; i < SellPMTPrintDataSet.Tables["SellPMT"].Rows.Count; i++)
                    {
                        // Each promotion name gets a "- " prefix and is wrapped character by
                        // character against LineTextWidth * XC in the table font. Only a
                        // promotion's first row carries its count in Number and its discount, as a
                        // negative amount, in SumPrice. Any further rows hold only the rest of the
                        // name. bIsFirst is reset for every promotion.
                        sPMTName = "- " + Convert.ToString(SellPMTPrintDataSet.Tables["SellPMT"].Rows[i]["PMTName"]).TrimEnd();
                        PMTCount = Convert.ToInt32(SellPMTPrintDataSet.Tables["SellPMT"].Rows[i]["PMTCount"]);
                        PMTDiscount = Convert.ToDecimal(SellPMTPrintDataSet.Tables["SellPMT"].Rows[i]["Discount"]);
                        sTemp = "";
                        bIsFirst = true;
                        for (int i2 = 0; i2 < sPMTName.Length; i2++)
                        {
                            sTemp += sPMTName[i2].ToString();
                            Size = ev.Graphics.MeasureString(sTemp, FontTextInTable);
                            if (Size.Width > LineTextWidth * XC)
                            {
                                sTemp = sTemp.Remove(sTemp.Length - 1);
                                NewRow = PrintDataSet.Tables["Print"].NewRow();
                                if (bIsFirst)
                                {
                                    bIsFirst = false;
                                    NewRow["LineType"] = 8;
                                    NewRow["Item"] = "";
                                    NewRow["ProductCode"] = "";
                                    NewRow["Barcode"] = "";
                                    NewRow["ProductName"] = sTemp;
                                    NewRow["ProductColorName"] = "";
                                    NewRow["ProductSizeName"] = "";
                                    NewRow["Number"] = PMTCount.ToString();
                                    NewRow["LUnit"] = "";
                                    NewRow["PriceBD"] = "";
                                    NewRow["Discount"] = "";
                                    NewRow["Price"] = "";
                                    // The discount is divided by m_dExchangeRate and prefixed with
                                    // "-", so a discount of 50 at rate 1 prints as -50 in the
                                    // decimal-places format.
                                    mTemp = PMTDiscount / m_dExchangeRate;
                                    NewRow["SumPrice"] = "-" + mTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                    NewRow["Comment"] = "";
                                }
                                else
                                {
                                    NewRow["LineType"] = 8;
                                    NewRow["Item"] = "";
                                    NewRow["ProductCode"] = "";
                                    NewRow["Barcode"] = "";
                                    NewRow["ProductName"] = sTemp;
                                    NewRow["ProductColorName"] = "";
                                    NewRow["ProductSizeName"] = "";
                                    NewRow["Number"] = "";
                                    NewRow["LUnit"] = "";
                                    NewRow["PriceBD"] = "";
                                    NewRow["Discount"] = "";
                                    NewRow["Price"] = "";
                                    NewRow["SumPrice"] = "";
                                    NewRow["Comment"] = "";
                                }
                                PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                                i2--;
                                sTemp = "";
                            }
                        }
                        // A name that fits on one line never enters the overflow branch, so for
                        // such a name this final write is the one that carries the count and
                        // discount.
                        if (sTemp != "")
                        {
                            NewRow = PrintDataSet.Tables["Print"].NewRow();
                            if (bIsFirst)
                            {
                                bIsFirst = false;
                                NewRow["LineType"] = 8;
                                NewRow["Item"] = "";
                                NewRow["ProductCode"] = "";
                                NewRow["Barcode"] = "";
                                NewRow["ProductName"] = sTemp;
                                NewRow["ProductColorName"] = "";
                                NewRow["ProductSizeName"] = "";
                                NewRow["Number"] = PMTCount.ToString();
                                NewRow["LUnit"] = "";
                                NewRow["PriceBD"] = "";
                                NewRow["Discount"] = "";
                                NewRow["Price"] = "";
                                mTemp = PMTDiscount / m_dExchangeRate;
                                NewRow["SumPrice"] = "-" + mTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                NewRow["Comment"] = "";
                            }
                            else
                            {
                                NewRow["LineType"] = 8;
                                NewRow["Item"] = "";
                                NewRow["ProductCode"] = "";
                                NewRow["Barcode"] = "";
                                NewRow["ProductName"] = sTemp;
                                NewRow["ProductColorName"] = "";
                                NewRow["ProductSizeName"] = "";
                                NewRow["Number"] = "";
                                NewRow["LUnit"] = "";
                                NewRow["PriceBD"] = "";
                                NewRow["Discount"] = "";
                                NewRow["Price"] = "";
                                NewRow["SumPrice"] = "";
                                NewRow["Comment"] = "";
                            }
                            PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                            sTemp = "";
                        }
                    }
                }
                // 列印促銷活動 End
                // 列印組合促銷 Start
                if (SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows.Count > 0)
                {
                    // Package promotions follow the same pattern: a title row, then each package
                    // name wrapped, with the count and negative discount on its first row. This
                    // title row leaves ProductCode and Barcode unset.
                    NewRow = PrintDataSet.Tables["Print"].NewRow();
                    NewRow["LineType"] = 8;
                    NewRow["Item"] = "";
                    NewRow["ProductName"] = m_strPMTMPackageDiscountTitle;
                    NewRow["ProductColorName"] = "";
                    NewRow["ProductSizeName"] = "";
                    NewRow["Number"] = "";
                    NewRow["LUnit"] = "";
                    NewRow["PriceBD"] = "";
                    NewRow["Discount"] = "";
                    NewRow["Price"] = "";
                    NewRow["SumPrice"] = "";
                    NewRow["Comment"] = "";
                    PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                    for (int i = 0; i < SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows.Count; i++)
                    {
                        // Package names are printed without the "- " prefix that promotion names
                        // get.
                        sPMTMName = Convert.ToString(SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows[i]["PMTMPackageName"]).TrimEnd();
                        PMTMCount = Convert.ToInt32(SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows[i]["PMTMPackageCount"]);
                        PMTMDiscount = Convert.ToDecimal(SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows[i]["Discount"]);
                        sTemp = "";
                        bIsFirst2 = true;
                        for (int i2 = 0; i2 < sPMTMName.Length; i2++)
                        {
                            sTemp += sPMTMName[i2].ToString();
                            Size = ev.Graphics.MeasureString(sTemp, FontTextInTable);
                            if (Size.Width > LineTextWidth * XC)
                            {
                                sTemp = sTemp.Remove(sTemp.Length - 1);
                                NewRow = PrintDataSet.Tables["Print"].NewRow();
                                if (bIsFirst2)
                                {
                                    bIsFirst2 = false;
                                    NewRow["LineType"] = 8;
                                    NewRow["Item"] = "";
                                    NewRow["ProductCode"] = "";
                                    NewRow["Barcode"] = "";
                                    NewRow["ProductName"] = sTemp;
                                    NewRow["ProductColorName"] = "";
                                    NewRow["ProductSizeName"] = "";
                                    NewRow["Number"] = PMTMCount.ToString();
                                    NewRow["LUnit"] = "";
                                    NewRow["PriceBD"] = "";
                                    NewRow["Discount"] = "";
                                    NewRow["Price"] = "";
                                    mTemp = PMTMDiscount / m_dExchangeRate;
                                    NewRow["SumPrice"] = "-" + mTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                    NewRow["Comment"] = "";
                                }
                                else
                                {
                                    NewRow["LineType"] = 8;
                                    NewRow["Item"] = "";
                                    NewRow["ProductCode"] = "";
                                    NewRow["Barcode"] = "";
                                    NewRow["ProductName"] = sTemp;
                                    NewRow["ProductColorName"] = "";
                                    NewRow["ProductSizeName"] = "";
                                    NewRow["Number"] = "";
                                    NewRow["LUnit"] = "";
                                    NewRow["PriceBD"] = "";
                                    NewRow["Discount"] = "";
                                    NewRow["Price"] = "";
                                    NewRow["SumPrice"] = "";
                                    NewRow["Comment"] = "";
                                }
                                PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                                i2--;
                                sTemp = "";
                            }
                        }
                        if (sTemp != "")
                        {
                            NewRow = PrintDataSet.Tables["Print"].NewRow();
                            if (bIsFirst2)
                            {
                                bIsFirst2 = false;
                                NewRow["LineType"] = 8;
                                NewRow["Item"] = "";
                                NewRow["ProductCode"] = "";
                                NewRow["Barcode"] = "";
                                NewRow["ProductName"] = sTemp;
                                NewRow["ProductColorName"] = "";
                                NewRow["ProductSizeName"] = "";
                                NewRow["Number"] = PMTMCount.ToString();
                                NewRow["LUnit"] = "";
                                NewRow["PriceBD"] = "";
                                NewRow["Discount"] = "";
                                NewRow["Price"] = "";
                                mTemp = PMTMDiscount / m_dExchangeRate;
                                NewRow["SumPrice"] = "-" + mTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                NewRow["Comment"] = "";
                            }
                            else
                            {
                                NewRow["LineType"] = 8;
                                NewRow["Item"] = "";
                                NewRow["ProductCode"] = "";
                                NewRow["Barcode"] = "";
                                NewRow["ProductName"] = sTemp;
                                NewRow["ProductColorName"] = "";
                                NewRow["ProductSizeName"] = "";
                                NewRow["Number"] = "";
                                NewRow["LUnit"] = "";
                                NewRow["PriceBD"] = "";
                                NewRow["Discount"] = "";
                                NewRow["Price"] = "";
                                NewRow["SumPrice"] = "";
                                NewRow["Comment"] = "";
                            }
                            PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                            sTemp = "";
                        }
                    }
                }
                // 列印組合促銷 End
                // 列印展示點數 Start
                if (mThisPoint > 0)
                {
                    // One row reports the points used, built from the "Use" and "PointForDiscount"
                    // texts in LangPageNormalDataSet. It reads "[Use-text points
                    // PointForDiscount-text]", with the point count in the decimal-places format.
                    NewRow = PrintDataSet.Tables["Print"].NewRow();
                    NewRow["LineType"] = 8;
                    NewRow["Item"] = "";
                    NewRow["ProductCode"] = "";
                    NewRow["Barcode"] = "";
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Use", m_fFontLevel,
                                                     out sWantedLevel, out FontWantedDiscount);
                    sTemp = "[" + sWantedLevel + " " + mThisPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PointForDiscount", m_fFontLevel,
                                                     out sWantedLevel, out FontWantedDiscount);
                    sTemp += " " + sWantedLevel + "]";
                    NewRow["ProductName"] = sTemp;
                    NewRow["ProductColorName"] = "";
                    NewRow["ProductSizeName"] = "";
                    NewRow["Number"] = "";
                    NewRow["LUnit"] = "";
                    NewRow["PriceBD"] = "";
                    NewRow["Discount"] = "";
                    NewRow["Price"] = "";
                    // The amount is DCPoint, the discount the points bought, not the number of points.
                    mThisPoint2 = (SellPrintDataSet.Tables["Sell"].Rows[0].IsNull("DCPoint") ? 0 : Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["DCPoint"])) / m_dExchangeRate;
                    NewRow["SumPrice"] = "-" + mThisPoint2.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    NewRow["Comment"] = "";
                    PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                }
                // 列印展示點數 End
                // 列印會員卡 Start
                if ((VatStatus & 128) == 128)
                {
                    // Member card rows are added only when bit 128 of PayType is set, so PayType
                    // 129 (128 + 1) passes and 1 does not. Each card row reads "UseMCardID-text id
                    // MCardBalance-text balance Currency-text".
                    long SpareMCardID;
                    decimal SpareMCardBalance;
                    // When the data set has no MCard table, no card rows are added.
                    if (MCardDataSet.Tables["MCard"] != null)
                    {
                        for (int i = 0; i < MCardDataSet.Tables["MCard"].Rows.Count; i++)
                        {
                            SpareMCardID = Convert.ToInt32(MCardDataSet.Tables["MCard"].Rows[i]["MCardID"]);
                            // The card balance is formatted as stored, without the m_dExchangeRate
                            // division applied to the line and promotion amounts.
                            SpareMCardBalance = Convert.ToDecimal(MCardDataSet.Tables["MCard"].Rows[i]["MCardBalance"]);
                            NewRow = PrintDataSet.Tables["Print"].NewRow();
                            NewRow["LineType"] = 8;
                            NewRow["Item"] = "";
                            NewRow["ProductCode"] = "";
                            NewRow["Barcode"] = "";
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "UseMCardID", m_fFontLevel,
                                                             out sWantedLevel, out FontWantedDiscount);
                            sTemp = sWantedLevel + " " + SpareMCardID.ToString();
                            // These lookups write into FontWantedNumber and replace the font sized
                            // at the start. The set detail wrapping that measured with that font
                            // has already run by this point.
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MCardBalance", m_fFontLevel,
                                                             out sWantedLevel, out FontWantedNumber);
                            sTemp += " " + sWantedLevel + " " + SpareMCardBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Currency", m_fFontLevel,
                                                             out sWantedLevel, out FontWantedNumber);
                            sTemp += " " + sWantedLevel;
                            NewRow["ProductName"] = sTemp;
                            NewRow["ProductColorName"] = "";
                            NewRow["ProductSizeName"] = "";
                            NewRow["Number"] = "";
                            NewRow["LUnit"] = "";
                            NewRow["PriceBD"] = "";
                            NewRow["Discount"] = "";
                            NewRow["Price"] = "";
                            NewRow["SumPrice"] = "";
                            NewRow["Comment"] = "";
                            PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                        }
                    }
                }
                // 列印會員卡 End
                // 列印外幣價錢 Start
                if (bPrintOtherCurrencyTotalPrice)
                {
                    // Only currency rows from index 1 on are listed, so the row at index 0 never
                    // shows, and nothing prints when there are fewer than two rows. All the totals
                    // go on one LineType 8 row as "[amount name]" entries separated by spaces.
                    if (CurrencyDataSet.Tables["Currency"].Rows.Count > 1)
                    {
                        sDiscount2 = "";
                        for (int i = 1; i < CurrencyDataSet.Tables["Currency"].Rows.Count; i++)
                        {
                            if (i > 1)
                            {
                                sDiscount2 += " ";
                            }
                            sPMTDiscount = Convert.ToString(CurrencyDataSet.Tables["Currency"].Rows[i]["Name"]).TrimEnd();
                            mPMTDiscount = Convert.ToDecimal(CurrencyDataSet.Tables["Currency"].Rows[i]["ExchangeRateSell"]);
                            // Each amount is TotalPrice, as passed in, divided by the currency's
                            // ExchangeRateSell. A rate of 0 shows TotalPrice unchanged instead of
                            // dividing. With TotalPrice 300 and a rate of 30 the entry shows 10 in
                            // the decimal-places format, followed by the currency name.
                            if (mPMTDiscount != 0)
                            {
                                mThisPoint = TotalPrice / mPMTDiscount;
                            }
                            else
                            {
                                mThisPoint = TotalPrice;
                            }
                            sDiscount2 += "[" + mThisPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sPMTDiscount + "]";
                        }
                        // A single row holds every currency entry, so a long list is not wrapped
                        // the way promotion names are.
                        NewRow = PrintDataSet.Tables["Print"].NewRow();
                        NewRow["LineType"] = 8;
                        NewRow["Item"] = "";
                        NewRow["ProductCode"] = "";
                        NewRow["Barcode"] = "";
                        NewRow["ProductName"] = sDiscount2;
                        NewRow["ProductColorName"] = "";
                        NewRow["ProductSizeName"] = "";
                        NewRow["Number"] = "";
                        NewRow["LUnit"] = "";
                        NewRow["PriceBD"] = "";
                        NewRow["Discount"] = "";
                        NewRow["Price"] = "";
                        NewRow["SumPrice"] = "";
                        NewRow["Comment"] = "";
                        PrintDataSet.Tables["Print"].Rows.Add(NewRow);
                    }
                }
                // 列印外幣價錢 End
            }
        }
    }
}
