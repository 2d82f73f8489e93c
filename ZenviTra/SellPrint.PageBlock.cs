/*
 * Builds and draws sales bills one printed page per call, placing every field by the rectangle,
 * font and hidden flag that GetPositionBlock returns for a named block. On the first call for a
 * bill it flattens the sale into rows of the Print table, each tagged with a LineType. These rows
 * cover item lines, wrapped name and comment pieces, set parts, packed serial or expire entries,
 * promotions, member-card lines and other-currency totals, and NewPrintTextRow supplies the
 * text-only rows. Each call then draws the header blocks and the next run of Print rows, and on
 * the bill's last page it also draws the money totals. The fields iCountItem, iCountLine,
 * iCountPage and iCountSell carry the position from one call to the next. When a bill's rows are
 * all drawn, the Print table is cleared and GetSellData loads the next sale from lSellNumberArray,
 * or the first sale again after the last one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace ZenviTra
{
    public partial class SellPrint
    {
        /// <summary>
        /// Runs once per printed page. Layout values from GetPositionBlock are in layout units and
        /// are multiplied by fScaleX or fScaleY before drawing. MeasureString results are already
        /// in device units, so in every width test only the layout side is scaled. Which Print rows
        /// get drawn depends on fields left by the previous call, so the calls must come in page
        /// order from a single print job.
        /// </summary>
        private void PD_PrintPageBlock(object sender, PrintPageEventArgs ev)
        {
            long SL_PN;
            bool bContinue;

            float fScaleX; // horizontal scale
            float fScaleY; // vertical scale

            string strLine = "";
            string strItem, strProductCode, strBarcode, strProductName, strNumber, strLUnit, strPriceBD;
            decimal dDiscountCash;
            string strDiscountP;
            decimal dDiscountP;
            string strDiscount; // discount text
            string strPrice, strSumPrice;
            string strSetPrice;
            string strSetDetailLine;
            string strItemComment;
            decimal dPaidMoney;
            decimal dDiscount;
            SizeF textSize;
            long SL_ProductType;
            decimal dSetNumber;
            decimal dSetPrice;
            // This is only a starting value: the ProductName block's line count replaces it before
            // the drawing loop, so 16 never sets the page length.
            int iLinesPerPage = 16;
            decimal dVatValue;
            int iLeft, iTop, iWidth, iHeight, iLineHeight, iLineCount;
            string strFontFamilyName;
            int iFontSize;
            int iHidden;
            Font fFont = null;
            Font fFontProductName;
            decimal dPercentVat;
            string strBillNumber;
            long lDocNumber;
            DateTime dtSellDate;
            decimal dTotalPrice;
            decimal dUnpaid;
            decimal dMoney;
            decimal dPriceBeforeVat;
            long lVatType;
            decimal dNumberSPerLUnit;
            string strOfficerName;
            long lCredit;
            DateTime dtDueDate;
            string strCOName;
            string strPONumber;
            DataRow myA_Row;
            DataRow[] myDr_Rows;
            string sSN;
            float fParagraphWidthSN;
            int iProductNameWidth;
            int iCountSNRowInLine;
            string sLineSN;
            int iBlockLeft, iBlockWidth;
            long lLineType;
            long lLinesPerPageForCount;
            long lPageCount;
            int iColumnLeft;
            long lSetItem;
            string strComment;
            string strDeliveryName;
            string strShippingAddress;
            string strRepairJobBillNumber;
            string sLineText;
            string strPMTName;
            long lPMTCount;
            decimal dPMTDiscount;
            string strPMTLine;
            bool bPMTFirstLine;
            string strPackageName;
            long lPackageCount;
            decimal dPackageDiscount;
            string strPackageLine;
            bool bPackageFirstLine;
            StringFormat sfNear = new StringFormat();
            RectangleF rect;
            string[] strParts;
            Image imgLogo = null;
            string strCurrentDirectory;
            float fLogoOffsetX = 0f;
            float fLogoOffsetY = 0f;
            float fLogoWidth;
            float fLogoHeight;
            long lCompanyID = 0;
            string strCompanyName = "";
            string strCompanyRDBranchName = "";
            string strCompanyAddress = "";
            string strCompanyTel = "";
            string strCompanyFax = "";
            string strCompanyTaxCode = "";
            string dim, sWeight, sSumWeight, sGrossWeight, sSumGrossWeight;
            decimal p_Length, p_Width, p_Height, p_Weight, pWeight, p_GrossWeight, pGrossWeight;
            decimal pre_Number;
            string strTermOfPayment;
            string strIncoterms;
            string strModeOfShipment;
            string strPortOfLoading;
            string strPortOfDischarge;
            string strCountryOfOrigin;
            string[] strLines = null;
            int iLineCountOfName;
            long SL_PayType;
            string strLangText;
            Font fLangFont;
            string strCurrencyName;
            decimal dExchangeRateSell;
            decimal dOtherCurrencyPrice;
            decimal dTempNumber;
            string pre_ProductColorName, pre_ProductSizeName;
            decimal dPriceNoVat;
            decimal dPriceVat;
            bool pre_VatStatus;
            string strVatText;
            string strExpire;
            string[] strAddTextLines;
            int iAddTextLineCount;
            string strProductComment;
            string strCommentLine;
            string[] strCommentLines;
            string strLotNumber;
            decimal dTemp;
            DataRow drSell;

            // sfNear is used by the DrawString blocks further down. NoClip lets text that overruns
            // its rectangle still show instead of being cut off at the edge.
            sfNear.Alignment = StringAlignment.Near;
            sfNear.FormatFlags = StringFormatFlags.NoClip;

            // Layout units are scaled to the printable area. The +1 keeps the division defined
            // when a page size is 0. Example: clip width 827 and m_lPageWidth 826 give fScaleX = 1.
            fScaleX = ev.Graphics.VisibleClipBounds.Width / (m_lPageWidth + 1);
            fScaleY = ev.Graphics.VisibleClipBounds.Height / (m_lPageHeight + 1);

            // Only the first Sell row is read, and every header and total value below comes from
            // it. A DBNull CompanyID leaves lCompanyID at 0, which selects the shop's own name,
            // address and tax details instead of a company's.
            drSell = SellPrintDataSet.Tables["Sell"].Rows[0];
            if (drSell["CompanyID"] != DBNull.Value)
            {
                lCompanyID = Convert.ToInt32(drSell["CompanyID"]);
            }
            dPercentVat = Convert.ToDecimal(drSell["PercentVat"]);
            // Text fields are trimmed only at the end. Leading spaces stay and count toward
            // wrapping widths and toward the empty-string tests that decide what is printed.
            strBillNumber = Convert.ToString(drSell["BillNumber"]).TrimEnd();
            strPONumber = Convert.ToString(drSell["PONumber"]).TrimEnd();
            lDocNumber = Convert.ToInt32(drSell["DocNumber"]);
            dTotalPrice = Convert.ToDecimal(drSell["TotalPrice"]);
            dPaidMoney = Convert.ToDecimal(drSell["PaidMoney"]);
            // This is the outstanding amount, e.g. a total of 1,070 with 500 paid gives 570
            // unpaid. It is converted and drawn only in the UnPaid block on the last page.
            dUnpaid = dTotalPrice - dPaidMoney;
            // Money, PriceNV, PriceV and PriceBV are read here but are used only in the last-page
            // totals and in the discount worked out from them.
            dMoney = Convert.ToDecimal(drSell["Money"]);
            dPriceNoVat = Convert.ToDecimal(drSell["PriceNV"]);
            dPriceVat = Convert.ToDecimal(drSell["PriceV"]);
            dPriceBeforeVat = Convert.ToDecimal(drSell["PriceBV"]);
            lVatType = Convert.ToInt32(drSell["VatType"]);
            dtSellDate = Convert.ToDateTime(drSell["DateTime"]);
            strOfficerName = Convert.ToString(drSell["OfficerName"]).TrimEnd();
            lCredit = Convert.ToInt32(drSell["Credit"]);
            dtDueDate = Convert.ToDateTime(drSell["DueDate"]);
            strCOName = Convert.ToString(drSell["COName"]).TrimEnd();
            strDeliveryName = Convert.ToString(drSell["DeliveryName"]).TrimEnd();
            strShippingAddress = Convert.ToString(drSell["ShippingAddress"]).TrimEnd();
            strComment = Convert.ToString(drSell["Comment"]).TrimEnd();
            // PayType is tested bit by bit later: bit 128 decides whether member-card lines are
            // added to the rows.
            SL_PayType = Convert.ToInt32(drSell["PayType"]);
            strRepairJobBillNumber = Convert.ToString(drSell["RepairJobBillNumber"]).TrimEnd();
            strTermOfPayment = Convert.ToString(drSell["TermOfPayment"]).TrimEnd();
            strIncoterms = Convert.ToString(drSell["Incoterms"]).TrimEnd();
            strModeOfShipment = Convert.ToString(drSell["ModeOfShipment"]).TrimEnd();
            strPortOfLoading = Convert.ToString(drSell["PortOfLoading"]).TrimEnd();
            strPortOfDischarge = Convert.ToString(drSell["PortOfDischarge"]).TrimEnd();
            strCountryOfOrigin = Convert.ToString(drSell["CountryOfOrigin"]).TrimEnd();

            // The ProductName block supplies three things: the width used for every wrap in the
            // row build, the font that wrapped text is measured with, and the row count per page
            // that feeds the page count.
            GetPositionBlock("ProductName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            iProductNameWidth = iWidth;
            fFontProductName = new Font(strFontFamilyName, iFontSize);
            lLinesPerPageForCount = iLineCount;

            // Rows are built only when the Print table is empty. That holds on the first call for
            // each bill, because the table is cleared when a bill finishes. Later pages of the
            // same bill reuse these rows, together with the totals and iMaxSNPerLine set here.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                // The running totals behind the TotalUnit, TotalWeight, TotalGrossWeight and
                // TotalVolume blocks are reset once per bill and summed from the item rows below.
                // Every page of the bill then prints the same stored sums.
                m_dTotalUnit = 0;
                m_dTotalWeight = 0;
                m_dTotalGrossWeight = 0;
                m_dTotalVolume = 0;
                // widest serial number or expire text
                fParagraphWidthSN = 0f;
                // Serial numbers take precedence here: when both flags are set, only serial widths
                // are measured. Product rows below still emit expire entries as well, and those
                // are packed with the count derived from serial widths.
                if (bPrintSerialNumber)
                {
                    for (int i = 0; i < SellSNPrintDataSet.Tables["SellSN"].Rows.Count; i++)
                    {
                        sSN = Convert.ToString(SellSNPrintDataSet.Tables["SellSN"].Rows[i]["SN"]).TrimEnd();
                        // Each entry is measured in fFontNormal2 with the brackets the row build
                        // adds. The widest one decides how many entries share a line.
                        textSize = ev.Graphics.MeasureString("[" + sSN + "]", fFontNormal2);
                        if (fParagraphWidthSN < textSize.Width)
                        {
                            fParagraphWidthSN = textSize.Width;
                        }
                    }
                }
                else if (bPrintExpire)
                {
                    for (int i = 0; i < SellExpirePrintDataSet.Tables["SellExpire"].Rows.Count; i++)
                    {
                        // The expire text is measured in the same shape the row build uses: a
                        // whole count, " x ", the date as dd/MM/yyyy and, only when a lot number
                        // exists, the lot in parentheses. For example, count 12 with lot L7 gives
                        // "12 x <date> (L7)".
                        strExpire = Convert.ToDecimal(SellExpirePrintDataSet.Tables["SellExpire"].Rows[i]["Number"]).ToString("#0") + " x " + Convert.ToDateTime(SellExpirePrintDataSet.Tables["SellExpire"].Rows[i]["Expire"]).ToString("dd/MM/yyyy");
                        strLotNumber = Convert.ToString(SellExpirePrintDataSet.Tables["SellExpire"].Rows[i]["LotNumber"]).TrimEnd();
                        if (strLotNumber != "")
                        {
                            strExpire = strExpire + " (" + strLotNumber + ")";
                        }
                        textSize = ev.Graphics.MeasureString("[" + strExpire + "]", fFontNormal2);
                        if (fParagraphWidthSN < textSize.Width)
                        {
                            fParagraphWidthSN = textSize.Width;
                        }
                    }
                }
                // With no serial or expire entries the width would stay 0. With a zero iSNGapWidth
                // the division below would then be by zero. Using 1 keeps it defined and simply
                // yields a large per-line count.
                if (fParagraphWidthSN == 0f)
                {
                    fParagraphWidthSN = 1f;
                }
                // Entries per line are the product-name width over the widest entry plus the gap,
                // all in device units. Example: width 400, fScaleX 1, widest 90, gap 10 gives 4. The
                // result is kept at least 1.
                iMaxSNPerLine = (int)(iProductNameWidth * fScaleX / (fParagraphWidthSN + iSNGapWidth * fScaleX));
                // iMaxSNPerLine is a field. It is set once per bill here and is read again by the
                // drawing loop to space the entry columns on every page of that bill.
                if (iMaxSNPerLine < 1)
                {
                    iMaxSNPerLine = 1;
                }

                // Each sale line in drSellDRow becomes one LineType 1 row followed by its
                // continuation rows. The order in which rows are added here is the order they
                // print in, across pages.
                for (int i = 0; i < drSellDRow.Length; i++)
                {
                    // Item is an integer here, so strItem can be placed straight into the
                    // DataTable.Select filters below as a numeric comparison.
                    int iItem = Convert.ToInt32(drSellDRow[i]["Item"]);
                    strItem = iItem.ToString();
                    SL_PN = Convert.ToInt32(drSellDRow[i]["PN"]);
                    SL_ProductType = Convert.ToInt32(drSellDRow[i]["Type"]);
                    if (!drSellDRow[i].IsNull("LineText"))
                    {
                        sLineText = Convert.ToString(drSellDRow[i]["LineText"]).TrimEnd();
                    }
                    else
                    {
                        sLineText = "";
                    }
                    strProductCode = Convert.ToString(drSellDRow[i]["ProductCode"]).TrimEnd();
                    strBarcode = Convert.ToString(drSellDRow[i]["Barcode"]).TrimEnd();
                    // Type 0 lines are products: the name comes from Name unless LineText
                    // overrides it, and colour and size are carried along. Every other type takes
                    // its text only from LineText, so such a line with no LineText gets an empty
                    // name.
                    if (SL_ProductType == 0)
                    {
                        // Product
                        if (sLineText == "")
                        {
                            strProductName = Convert.ToString(drSellDRow[i]["Name"]).TrimEnd();
                        }
                        else
                        {
                            strProductName = sLineText;
                        }
                        if (drSellDRow[i]["ProductColorName"] != DBNull.Value)
                        {
                            pre_ProductColorName = Convert.ToString(drSellDRow[i]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            pre_ProductColorName = "";
                        }
                        if (drSellDRow[i]["ProductSizeName"] != DBNull.Value)
                        {
                            pre_ProductSizeName = Convert.ToString(drSellDRow[i]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            pre_ProductSizeName = "";
                        }
                    }
                    else
                    {
                        // Product set, service or line text
                        strProductName = sLineText;
                        pre_ProductColorName = "";
                        pre_ProductSizeName = "";
                    }
                    // The quantity is rounded by a round trip through the configured
                    // decimal-places format, e.g. 2.346 becomes 2.35 with two places. The rounded
                    // value is what the weights, volume and unit total use.
                    pre_Number = Convert.ToDecimal(drSellDRow[i]["Number"]);
                    pre_Number = Convert.ToDecimal(pre_Number.ToString(myClass.GetDecimalPlacesFormatString()));
                    // The rounded set quantity is kept so set parts can be scaled by it when
                    // iPrintNumberInProductSetType is 1.
                    dTempNumber = pre_Number;
                    if (bPrintNumberAsDecimal)
                    {
                        strNumber = pre_Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        // Without bPrintNumberAsDecimal the quantity shows as a whole number with
                        // thousands separators, e.g. 2.35 prints as "2" and 1500 as "1,500".
                        strNumber = pre_Number.ToString("#,##0");
                    }
                    strLUnit = Convert.ToString(drSellDRow[i]["LUnit"]).TrimEnd();
                    dNumberSPerLUnit = Convert.ToDecimal(drSellDRow[i]["NumSPerLUnit"]);
                    // Smaller units per unit are rounded the same way, because they multiply into
                    // the line weight and volume.
                    dNumberSPerLUnit = Convert.ToDecimal(dNumberSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()));
                    // Money columns are divided by m_dExchangeRate, so printed amounts are in the
                    // print currency; a rate of 1 prints stored values unchanged. The rate has to
                    // be non-zero, since decimal division by zero throws.
                    dTemp = Convert.ToDecimal(drSellDRow[i]["PriceBD"]) / m_dExchangeRate;
                    strPriceBD = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    dDiscountCash = Convert.ToDecimal(drSellDRow[i]["DiscountCash"]);
                    // DiscountPString supplies the printed percent text, while the numeric
                    // DiscountP only decides whether a percent part is added at all.
                    strDiscountP = Convert.ToString(drSellDRow[i]["DiscountPString"]).TrimEnd();
                    dDiscountP = Convert.ToDecimal(drSellDRow[i]["DiscountP"]);
                    dTemp = Convert.ToDecimal(drSellDRow[i]["Price"]) / m_dExchangeRate;
                    strPrice = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    dTemp = Convert.ToDecimal(drSellDRow[i]["SumPrice"]) / m_dExchangeRate;
                    strSumPrice = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    pre_VatStatus = Convert.ToBoolean(drSellDRow[i]["VatStatus"]);
                    if (!drSellDRow[i].IsNull("Comment"))
                    {
                        strItemComment = Convert.ToString(drSellDRow[i]["Comment"]).TrimEnd();
                    }
                    else
                    {
                        strItemComment = "";
                    }
                    // Dimensions, weights and volume apply only to products. Other types leave
                    // these columns blank and add nothing to the weight or volume totals.
                    if (SL_ProductType == 0)
                    {
                        // Product
                        p_Length = Convert.ToDecimal(drSellDRow[i]["Length"]);
                        p_Width = Convert.ToDecimal(drSellDRow[i]["Width"]);
                        p_Height = Convert.ToDecimal(drSellDRow[i]["Height"]);
                        p_Weight = Convert.ToDecimal(drSellDRow[i]["Weight"]);
                        p_GrossWeight = Convert.ToDecimal(drSellDRow[i]["GrossWeight"]);
                        // Line weight is unit weight times quantity times smaller units per unit,
                        // e.g. 0.5 x 3 x 12 = 18. It is rounded to the configured decimals before
                        // being added to m_dTotalWeight.
                        pWeight = p_Weight * pre_Number * dNumberSPerLUnit;
                        pWeight = Convert.ToDecimal(pWeight.ToString(myClass.GetDecimalPlacesFormatString()));
                        pGrossWeight = p_GrossWeight * pre_Number * dNumberSPerLUnit;
                        pGrossWeight = Convert.ToDecimal(pGrossWeight.ToString(myClass.GetDecimalPlacesFormatString()));
                        // The dimension text reads width x length x height. Each value uses no
                        // decimals when IsInteger returns true and two decimals otherwise, e.g.
                        // 10, 20.5 and 3 give "10x20.50x3".
                        if (myClass.IsInteger(p_Width))
                        {
                            dim = p_Width.ToString("##,#0");
                        }
                        else
                        {
                            dim = p_Width.ToString("##,#0.00");
                        }
                        dim = dim + "x";
                        if (myClass.IsInteger(p_Length))
                        {
                            dim = dim + p_Length.ToString("##,#0");
                        }
                        else
                        {
                            dim = dim + p_Length.ToString("##,#0.00");
                        }
                        dim = dim + "x";
                        if (myClass.IsInteger(p_Height))
                        {
                            dim = dim + p_Height.ToString("##,#0");
                        }
                        else
                        {
                            dim = dim + p_Height.ToString("##,#0.00");
                        }
                        // Unit and line weights are stored as formatted text, so the drawing loop
                        // only places them and does not format them again.
                        sWeight = p_Weight.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        sSumWeight = pWeight.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        sGrossWeight = p_GrossWeight.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        sSumGrossWeight = pGrossWeight.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                        // Volume is not rounded here: it multiplies the raw dimensions by the
                        // rounded quantities, e.g. 2 x 3 x 4 with quantity 2 and 1 per unit adds
                        // 48.
                        m_dTotalVolume =
                            m_dTotalVolume +
                            (
                                p_Length *
                                p_Width *
                                p_Height *
                                pre_Number *
                                dNumberSPerLUnit
                            );
                        m_dTotalWeight = m_dTotalWeight + pWeight;
                        m_dTotalGrossWeight = m_dTotalGrossWeight + pGrossWeight;
                    }
                    else
                    {
                        dim = "";
                        sWeight = "";
                        sSumWeight = "";
                        sGrossWeight = "";
                        sSumGrossWeight = "";
                    }

                    // The unit total counts products and sets by their own line quantity; a set's
                    // parts are not added separately, and every other type adds nothing.
                    if (SL_ProductType == 0 || SL_ProductType == 1)
                    {
                        m_dTotalUnit = (m_dTotalUnit + pre_Number);
                    }

                    // The discount text joins the cash amount and the percent with "/", e.g. cash
                    // 50 and percent text 10 give "50.00/10%" with two decimal places. The drawing
                    // loop splits on that "/" to put the two parts on half lines. Either part
                    // alone appears without the separator, and when neither is positive the text
                    // stays empty.
                    strDiscount = "";
                    if (dDiscountCash > 0)
                    {
                        dTemp = dDiscountCash / m_dExchangeRate;
                        strDiscount = strDiscount + dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    // Discount Percent
                    if (dDiscountP > 0)
                    {
                        if (strDiscount != "")
                        {
                            strDiscount = strDiscount + "/";
                        }
                        strDiscount = strDiscount + strDiscountP + "%";
                    }

                    // The name is wrapped to the ProductName width minus 2 layout units, scaled to
                    // device units, with a 25-unit height passed along. strLines receives the
                    // pieces and the return value gives how many to use.
                    iLineCountOfName = myClass.MeasureStringToLineStringArray(ev.Graphics, strProductName, fFontProductName, fScaleX * (iProductNameWidth - 2), fScaleY * 25f, out strLines);
                    // With iPrintProductNameType 1 the whole name stays on the item row and no
                    // continuation rows are added, whatever its width.
                    if (iPrintProductNameType == 1)
                    {
                        // ProductName: only 1 line
                        iLineCountOfName = 1;
                        strLines[0] = strProductName;
                    }

                    // The item row carries every column as preformatted text. The drawing loop
                    // only reads and trims these strings, so formatting changes belong here and
                    // not in the loop.
                    myA_Row = PrintDataSet.Tables["Print"].NewRow();
                    myA_Row["LineType"] = 1;
                    myA_Row["Item"] = strItem;
                    myA_Row["ProductCode"] = strProductCode;
                    myA_Row["Barcode"] = strBarcode;
                    myA_Row["ProductName"] = strLines[0];
                    myA_Row["ProductColorName"] = pre_ProductColorName;
                    myA_Row["ProductSizeName"] = pre_ProductSizeName;
                    myA_Row["Number"] = strNumber;
                    myA_Row["LUnit"] = strLUnit;
                    myA_Row["PriceBD"] = strPriceBD;
                    myA_Row["Discount"] = strDiscount;
                    myA_Row["Price"] = strPrice;
                    myA_Row["SumPrice"] = strSumPrice;
                    myA_Row["Comment"] = strItemComment;
                    myA_Row["Dimension"] = dim;
                    myA_Row["Weight"] = sWeight;
                    myA_Row["SumWeight"] = sSumWeight;
                    myA_Row["GrossWeight"] = sGrossWeight;
                    myA_Row["SumGrossWeight"] = sSumGrossWeight;
                    myA_Row["VatStatus"] = pre_VatStatus;
                    PrintDataSet.Tables["Print"].Rows.Add(myA_Row);
                    // Pieces after the first become LineType 9 rows. These continuation rows print
                    // directly under the item row, in the ProductName block.
                    for (int j = 1; j < iLineCountOfName; j++)
                    {
                        PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(9, strLines[j]));
                    }

                    // Additional text of the item
                    myDr_Rows = SellAddTextPrintDataSet.Tables["SellAddText"].Select("Item = " + strItem);
                    if (myDr_Rows.Length != 0)
                    {
                        strAddTextLines = Convert.ToString(myDr_Rows[0]["AddText"]).TrimEnd().Replace("\r", "").Split(new char[] { '\n' });
                        for (int j = 0; j < strAddTextLines.Length; j++)
                        {
                            iAddTextLineCount = myClass.MeasureStringToLineStringArray(ev.Graphics, strAddTextLines[j], fFontProductName, fScaleX * (iProductNameWidth - 2), fScaleY * 25f, out strLines);
                            for (int iLine = 0; iLine < iAddTextLineCount; iLine++)
                            {
                                PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(9, strLines[iLine]));
                            }
                        }
                    }

                    // Product comments, serial numbers and expire entries are added only for type
                    // 0 lines. Set lines get their part rows in the branch below.
                    if (SL_ProductType == 0)
                    {
                        // Product
                        if (bPrintProductComment)
                        {
                            strProductComment = Convert.ToString(drSellDRow[i]["ProductComment"]).TrimEnd();
                            if (strProductComment != "")
                            {
                                // Both "\r\n" and lone "\n" breaks end up as "\n", so each typed
                                // line of the comment starts a fresh printed line.
                                strCommentLines = strProductComment.Replace("\r\n", "\n").Split(new char[] { '\n' });
                                for (int j = 0; j < strCommentLines.Length; j++)
                                {
                                    strCommentLine = "";
                                    // The comment is wrapped one character at a time: characters
                                    // are added until the text is wider than the ProductName width
                                    // minus the indent iParagraphWidthTextUnderProduct. The last
                                    // character is then dropped, the line is emitted as LineType
                                    // 10, and iChar-- retries that character on a new line. The
                                    // Length > 1 test means a single character wider than the
                                    // space is emitted alone instead of being retried forever.
                                    for (int iChar = 0; iChar < strCommentLines[j].Length; iChar++)
                                    {
                                        strCommentLine = strCommentLine + strCommentLines[j][iChar].ToString();
                                        textSize = ev.Graphics.MeasureString(strCommentLine, fFontProductName);
                                        if (textSize.Width > (iProductNameWidth - iParagraphWidthTextUnderProduct) * fScaleX && strCommentLine.Length > 1)
                                        {
                                            strCommentLine = strCommentLine.Remove(strCommentLine.Length - 1);
                                            PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(10, strCommentLine));
                                            iChar--;
                                            strCommentLine = "";
                                        }
                                    }
                                    // This flushes the final part of each comment line, which
                                    // never reached the width limit inside the loop.
                                    if (strCommentLine != "")
                                    {
                                        PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(10, strCommentLine));
                                        strCommentLine = "";
                                    }
                                }
                            }
                        }
                        if (bPrintSerialNumber)
                        {
                            // Select runs only when the SellSN table has rows. With none, the item
                            // gets no serial rows.
                            if (SellSNPrintDataSet.Tables["SellSN"].Rows.Count > 0)
                            {
                                // This item's serials are sorted by SN. Up to iMaxSNPerLine
                                // bracketed entries are packed per row, separated by tabs, and
                                // each full row is emitted as LineType 2.
                                myDr_Rows = SellSNPrintDataSet.Tables["SellSN"].Select("Item = " + strItem, "SN ASC");
                                iCountSNRowInLine = 0;
                                sLineSN = "";
                                for (int j = 0; j < myDr_Rows.Length; j++)
                                {
                                    sSN = "[" + Convert.ToString(myDr_Rows[j]["SN"]).TrimEnd() + "]";
                                    // When a row is already full it is emitted and the count
                                    // reset, and j-- revisits the serial that did not fit. For
                                    // example, 7 serials at 3 per line give rows of 3, 3 and 1.
                                    if (iCountSNRowInLine < iMaxSNPerLine)
                                    {
                                        if (sLineSN != "")
                                        {
                                            sLineSN = sLineSN + "\t";
                                        }
                                        sLineSN = sLineSN + sSN;
                                        iCountSNRowInLine++;
                                    }
                                    else
                                    {
                                        PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(2, sLineSN));
                                        iCountSNRowInLine = 0;
                                        sLineSN = "";
                                        j--;
                                    }
                                }
                                // The last partly filled row is emitted after the loop, so no
                                // serial is lost when the count is not a multiple of
                                // iMaxSNPerLine.
                                if (sLineSN != "")
                                {
                                    PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(2, sLineSN));
                                    iCountSNRowInLine = 0;
                                    sLineSN = "";
                                }
                            }
                        }
                        if (bPrintExpire)
                        {
                            if (SellExpirePrintDataSet.Tables["SellExpire"].Rows.Count > 0)
                            {
                                // Expire entries are packed exactly like serials, but sorted by
                                // expire date and written as "[count x dd/MM/yyyy (lot)]". The lot
                                // part appears only when a lot number exists, and the rows are
                                // also LineType 2.
                                myDr_Rows = SellExpirePrintDataSet.Tables["SellExpire"].Select("Item = " + strItem, "Expire ASC");
                                iCountSNRowInLine = 0;
                                sLineSN = "";
                                for (int j = 0; j < myDr_Rows.Length; j++)
                                {
                                    strExpire = "[" + Convert.ToDecimal(myDr_Rows[j]["Number"]).ToString("#0") + " x " + Convert.ToDateTime(myDr_Rows[j]["Expire"]).ToString("dd/MM/yyyy");
                                    strLotNumber = Convert.ToString(myDr_Rows[j]["LotNumber"]).TrimEnd();
                                    if (strLotNumber != "")
                                    {
                                        strExpire = strExpire + " (" + strLotNumber + ")";
                                    }
                                    strExpire = strExpire + "]";
                                    if (iCountSNRowInLine < iMaxSNPerLine)
                                    {
                                        if (sLineSN != "")
                                        {
                                            sLineSN = sLineSN + "\t";
                                        }
                                        sLineSN = sLineSN + strExpire;
                                        iCountSNRowInLine++;
                                    }
                                    else
                                    {
                                        PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(2, sLineSN));
                                        iCountSNRowInLine = 0;
                                        sLineSN = "";
                                        j--;
                                    }
                                }
                                if (sLineSN != "")
                                {
                                    PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(2, sLineSN));
                                    iCountSNRowInLine = 0;
                                    sLineSN = "";
                                }
                            }
                        }
                    }
                    else if (SL_ProductType == 1)
                    {
                        // Product set
                        drSellSetRow = SellDPrintDataSet.Tables["SellD"].Select("Item = " + strItem + " AND SItem <> 0", "SItem ASC");
                        // iPrintSetType 0 writes all parts as one wrapped paragraph. Values 1, 2
                        // and 4 give one row per part, and any other value adds no part rows at
                        // all.
                        if (iPrintSetType == 0)
                        {
                            // set detail in one paragraph
                            sProductSetDetail = "";
                            // Parts are joined with " | ". Each part shows its name or LineText,
                            // its quantity in parentheses, and its serials or expire entries in
                            // square brackets separated by ", ", e.g. "Cable (2) [S1, S2] | Plug".
                            for (int j = 0; j < drSellSetRow.Length; j++)
                            {
                                if (sProductSetDetail != "")
                                {
                                    sProductSetDetail = sProductSetDetail + " | ";
                                }
                                if (!drSellSetRow[j].IsNull("LineText"))
                                {
                                    sLineText = Convert.ToString(drSellSetRow[j]["LineText"]).TrimEnd();
                                }
                                else
                                {
                                    sLineText = "";
                                }
                                if (sLineText == "")
                                {
                                    sProductSetDetail = sProductSetDetail + Convert.ToString(drSellSetRow[j]["Name"]).TrimEnd();
                                }
                                else
                                {
                                    sProductSetDetail = sProductSetDetail + sLineText;
                                }
                                // A part's quantity is Number times NumSPerLUnit, and it is
                                // multiplied by the set quantity when iPrintNumberInProductSetType
                                // is 1, e.g. 2 x 1 x 3 = 6.
                                dSetNumber = Convert.ToDecimal(drSellSetRow[j]["Number"]) * Convert.ToDecimal(drSellSetRow[j]["NumSPerLUnit"]);
                                if (iPrintNumberInProductSetType == 1)
                                {
                                    dSetNumber = dSetNumber * dTempNumber;
                                }
                                // A quantity of exactly 1, or of 0 or below, is left out, so
                                // single parts show only their name.
                                if (dSetNumber > 0 && dSetNumber != 1)
                                {
                                    if (bPrintNumberAsDecimal)
                                    {
                                        sProductSetDetail = sProductSetDetail + " (" + dSetNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                    }
                                    else
                                    {
                                        sProductSetDetail = sProductSetDetail + " (" + dSetNumber.ToString("#,##0") + ")";
                                    }
                                }
                                // For set parts serials take precedence: expire entries are added
                                // only when serial printing is off.
                                if (bPrintSerialNumber)
                                {
                                    lSetItem = Convert.ToInt32(drSellSetRow[j]["SItem"]);
                                    // Serials are matched on both Item and SItem, so each part
                                    // lists only its own serials, in SN order.
                                    myDr_Rows = SellSNPrintDataSet.Tables["SellSN"].Select("Item = " + strItem + " AND SItem = " + lSetItem.ToString(), "SN ASC");
                                    if (myDr_Rows.Length != 0)
                                    {
                                        sProductSetDetail = sProductSetDetail + " [";
                                    }
                                    for (int iSN = 0; iSN < myDr_Rows.Length; iSN++)
                                    {
                                        sSN = Convert.ToString(myDr_Rows[iSN]["SN"]).TrimEnd();
                                        if (iSN > 0)
                                        {
                                            sProductSetDetail = sProductSetDetail + ", ";
                                        }
                                        sProductSetDetail = sProductSetDetail + sSN;
                                    }
                                    if (myDr_Rows.Length != 0)
                                    {
                                        sProductSetDetail = sProductSetDetail + "]";
                                    }
                                }
                                else if (bPrintExpire)
                                {
                                    lSetItem = Convert.ToInt32(drSellSetRow[j]["SItem"]);
                                    myDr_Rows = SellExpirePrintDataSet.Tables["SellExpire"].Select("Item = " + strItem + " AND SItem = " + lSetItem.ToString(), "Expire ASC");
                                    if (myDr_Rows.Length != 0)
                                    {
                                        sProductSetDetail = sProductSetDetail + " [";
                                    }
                                    for (int iExpire = 0; iExpire < myDr_Rows.Length; iExpire++)
                                    {
                                        strExpire = Convert.ToDecimal(myDr_Rows[iExpire]["Number"]).ToString("#0") + " x " + Convert.ToDateTime(myDr_Rows[iExpire]["Expire"]).ToString("dd/MM/yyyy");
                                        strLotNumber = Convert.ToString(myDr_Rows[iExpire]["LotNumber"]).TrimEnd();
                                        if (strLotNumber != "")
                                        {
                                            strExpire = strExpire + " (" + strLotNumber + ")";
                                        }
                                        if (iExpire > 0)
                                        {
                                            sProductSetDetail = sProductSetDetail + ", ";
                                        }
                                        sProductSetDetail = sProductSetDetail + strExpire;
                                    }
                                    if (myDr_Rows.Length != 0)
                                    {
                                        sProductSetDetail = sProductSetDetail + "]";
                                    }
                                }
                            }
                            // The paragraph is wrapped one character at a time against the full
                            // ProductName width, without the comment indent. Each piece becomes a
                            // LineType 3 row, and iChar-- retries the character that overflowed.
                            strSetDetailLine = "";
                            for (int iChar = 0; iChar < sProductSetDetail.Length; iChar++)
                            {
                                strSetDetailLine = strSetDetailLine + sProductSetDetail[iChar].ToString();
                                textSize = ev.Graphics.MeasureString(strSetDetailLine, fFontProductName);
                                if (textSize.Width > iProductNameWidth * fScaleX)
                                {
                                    strSetDetailLine = strSetDetailLine.Remove(strSetDetailLine.Length - 1);
                                    PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(3, strSetDetailLine));
                                    iChar--;
                                    strSetDetailLine = "";
                                }
                            }
                            if (strSetDetailLine != "")
                            {
                                PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(3, strSetDetailLine));
                                strSetDetailLine = "";
                            }
                        }
                        else if (iPrintSetType == 1 || iPrintSetType == 2 || iPrintSetType == 4)
                        {
                            // one line for each product of the set
                            for (int j = 0; j < drSellSetRow.Length; j++)
                            {
                                if (!drSellSetRow[j].IsNull("LineText"))
                                {
                                    sLineText = Convert.ToString(drSellSetRow[j]["LineText"]).TrimEnd();
                                }
                                else
                                {
                                    sLineText = "";
                                }
                                strProductCode = Convert.ToString(drSellSetRow[j]["ProductCode"]).TrimEnd();
                                strBarcode = Convert.ToString(drSellSetRow[j]["Barcode"]).TrimEnd();
                                if (sLineText == "")
                                {
                                    strProductName = Convert.ToString(drSellSetRow[j]["Name"]).TrimEnd();
                                }
                                else
                                {
                                    strProductName = sLineText;
                                }
                                if (drSellSetRow[j]["ProductColorName"] != DBNull.Value)
                                {
                                    pre_ProductColorName = Convert.ToString(drSellSetRow[j]["ProductColorName"]).TrimEnd();
                                }
                                else
                                {
                                    pre_ProductColorName = "";
                                }
                                if (drSellSetRow[j]["ProductSizeName"] != DBNull.Value)
                                {
                                    pre_ProductSizeName = Convert.ToString(drSellSetRow[j]["ProductSizeName"]).TrimEnd();
                                }
                                else
                                {
                                    pre_ProductSizeName = "";
                                }
                                dNumberSPerLUnit = Convert.ToDecimal(drSellSetRow[j]["NumSPerLUnit"]);
                                // The quantity here is the part's Number, multiplied by the set
                                // quantity when iPrintNumberInProductSetType is 1, e.g. 2 parts
                                // per set with 3 sets gives 6.
                                dSetNumber = Convert.ToDecimal(drSellSetRow[j]["Number"]);
                                if (iPrintNumberInProductSetType == 1)
                                {
                                    dSetNumber = dSetNumber * dTempNumber;
                                }
                                strLUnit = Convert.ToString(drSellSetRow[j]["LUnit"]).TrimEnd();
                                dSetPrice = Convert.ToDecimal(drSellSetRow[j]["Price"]);
                                dTemp = dSetPrice / m_dExchangeRate;
                                strSetPrice = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                if (bPrintNumberAsDecimal)
                                {
                                    strNumber = dSetNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                }
                                else
                                {
                                    strNumber = dSetNumber.ToString("#,##0");
                                }
                                // NewPrintTextRow fills ProductName and blanks the other columns.
                                // The part's own columns are then set on the returned row before
                                // it is added.
                                myA_Row = NewPrintTextRow(4, strProductName);
                                myA_Row["ProductCode"] = strProductCode;
                                myA_Row["Barcode"] = strBarcode;
                                myA_Row["ProductColorName"] = pre_ProductColorName;
                                myA_Row["ProductSizeName"] = pre_ProductSizeName;
                                if (iPrintSetType == 1 || iPrintSetType == 2)
                                {
                                    myA_Row["Number"] = strNumber;
                                    myA_Row["LUnit"] = strLUnit;
                                }
                                if (iPrintSetType == 2)
                                {
                                    myA_Row["Price"] = strSetPrice;
                                }
                                PrintDataSet.Tables["Print"].Rows.Add(myA_Row);
                                // Part serials, or else part expire entries, are packed as
                                // LineType 5 rows under their part row. They use the same
                                // iMaxSNPerLine and j-- retry as product serials.
                                if (bPrintSerialNumber)
                                {
                                    lSetItem = Convert.ToInt32(drSellSetRow[j]["SItem"]);
                                    myDr_Rows = SellSNPrintDataSet.Tables["SellSN"].Select("Item = " + strItem + " AND SItem = " + lSetItem.ToString(), "SN ASC");
                                    iCountSNRowInLine = 0;
                                    sLineSN = "";
                                    for (int iSN = 0; iSN < myDr_Rows.Length; iSN++)
                                    {
                                        sSN = "[" + Convert.ToString(myDr_Rows[iSN]["SN"]).TrimEnd() + "]";
                                        if (iCountSNRowInLine < iMaxSNPerLine)
                                        {
                                            if (sLineSN != "")
                                            {
                                                sLineSN = sLineSN + "\t";
                                            }
                                            sLineSN = sLineSN + sSN;
                                            iCountSNRowInLine++;
                                        }
                                        else
                                        {
                                            PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(5, sLineSN));
                                            iCountSNRowInLine = 0;
                                            sLineSN = "";
                                            iSN--;
                                        }
                                    }
                                    if (sLineSN != "")
                                    {
                                        PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(5, sLineSN));
                                        iCountSNRowInLine = 0;
                                        sLineSN = "";
                                    }
                                }
                                else if (bPrintExpire)
                                {
                                    lSetItem = Convert.ToInt32(drSellSetRow[j]["SItem"]);
                                    myDr_Rows = SellExpirePrintDataSet.Tables["SellExpire"].Select("Item = " + strItem + " AND SItem = " + lSetItem.ToString(), "Expire ASC");
                                    iCountSNRowInLine = 0;
                                    sLineSN = "";
                                    for (int iExpire = 0; iExpire < myDr_Rows.Length; iExpire++)
                                    {
                                        strExpire = "[" + Convert.ToDecimal(myDr_Rows[iExpire]["Number"]).ToString("#0") + " x " + Convert.ToDateTime(myDr_Rows[iExpire]["Expire"]).ToString("dd/MM/yyyy");
                                        strLotNumber = Convert.ToString(myDr_Rows[iExpire]["LotNumber"]).TrimEnd();
                                        if (strLotNumber != "")
                                        {
                                            strExpire = strExpire + " (" + strLotNumber + ")";
                                        }
                                        strExpire = strExpire + "]";
                                        if (iCountSNRowInLine < iMaxSNPerLine)
                                        {
                                            if (sLineSN != "")
                                            {
                                                sLineSN = sLineSN + "\t";
                                            }
                                            sLineSN = sLineSN + strExpire;
                                            iCountSNRowInLine++;
                                        }
                                        else
                                        {
                                            PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(5, sLineSN));
                                            iCountSNRowInLine = 0;
                                            sLineSN = "";
                                            iExpire--;
                                        }
                                    }
                                    if (sLineSN != "")
                                    {
                                        PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(5, sLineSN));
                                        iCountSNRowInLine = 0;
                                        sLineSN = "";
                                    }
                                }
                            }
                        }
                    }
                }

                // Promotions
                if (SellPMTPrintDataSet.Tables["SellPMT"].Rows.Count > 0)
                {
                    // A promotion title row comes first, then each promotion as one or more
                    // LineType 8 rows drawn across the ProductName and SumPrice area.
                    PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(8, m_strPMTDiscountTitle));
                    for (int i = 0; i < SellPMTPrintDataSet.Tables["SellPMT"].Rows.Count; i++)
                    {
                        // Promotion names get a "- " prefix, and that prefix counts toward the
                        // wrap width.
                        strPMTName = "- " + Convert.ToString(SellPMTPrintDataSet.Tables["SellPMT"].Rows[i]["PMTName"]).TrimEnd();
                        lPMTCount = Convert.ToInt32(SellPMTPrintDataSet.Tables["SellPMT"].Rows[i]["PMTCount"]);
                        dPMTDiscount = Convert.ToDecimal(SellPMTPrintDataSet.Tables["SellPMT"].Rows[i]["Discount"]);
                        strPMTLine = "";
                        bPMTFirstLine = true;
                        // The name is wrapped one character at a time to the full ProductName
                        // width. Only the first emitted piece carries the count and the discount,
                        // so a long name still shows its amount once.
                        for (int iChar = 0; iChar < strPMTName.Length; iChar++)
                        {
                            strPMTLine = strPMTLine + strPMTName[iChar].ToString();
                            textSize = ev.Graphics.MeasureString(strPMTLine, fFontProductName);
                            if (textSize.Width > iProductNameWidth * fScaleX)
                            {
                                strPMTLine = strPMTLine.Remove(strPMTLine.Length - 1);
                                myA_Row = NewPrintTextRow(8, strPMTLine);
                                if (bPMTFirstLine)
                                {
                                    bPMTFirstLine = false;
                                    myA_Row["Number"] = lPMTCount.ToString();
                                    dTemp = dPMTDiscount / m_dExchangeRate;
                                    // The discount is printed as a negative amount in the print
                                    // currency, e.g. 70 at rate 1 gives "-70.00" with two
                                    // decimals.
                                    myA_Row["SumPrice"] = "-" + dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                }
                                PrintDataSet.Tables["Print"].Rows.Add(myA_Row);
                                iChar--;
                                strPMTLine = "";
                            }
                        }
                        // The leftover piece is flushed here. If the name fit on a single line,
                        // this is also where the count and discount are attached, because
                        // bPMTFirstLine is still true.
                        if (strPMTLine != "")
                        {
                            myA_Row = NewPrintTextRow(8, strPMTLine);
                            if (bPMTFirstLine)
                            {
                                bPMTFirstLine = false;
                                myA_Row["Number"] = lPMTCount.ToString();
                                dTemp = dPMTDiscount / m_dExchangeRate;
                                myA_Row["SumPrice"] = "-" + dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            }
                            PrintDataSet.Tables["Print"].Rows.Add(myA_Row);
                            strPMTLine = "";
                        }
                    }
                }

                // Member package promotions
                if (SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows.Count > 0)
                {
                    // Member-package promotions follow the same title, wrap and first-line amount
                    // scheme as promotions, but their names get no "- " prefix.
                    PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(8, m_strPMTMPackageDiscountTitle));
                    for (int i = 0; i < SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows.Count; i++)
                    {
                        strPackageName = Convert.ToString(SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows[i]["PMTMPackageName"]).TrimEnd();
                        lPackageCount = Convert.ToInt32(SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows[i]["PMTMPackageCount"]);
                        dPackageDiscount = Convert.ToDecimal(SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows[i]["Discount"]);
                        strPackageLine = "";
                        bPackageFirstLine = true;
                        for (int iChar = 0; iChar < strPackageName.Length; iChar++)
                        {
                            strPackageLine = strPackageLine + strPackageName[iChar].ToString();
                            textSize = ev.Graphics.MeasureString(strPackageLine, fFontProductName);
                            if (textSize.Width > iProductNameWidth * fScaleX)
                            {
                                strPackageLine = strPackageLine.Remove(strPackageLine.Length - 1);
                                myA_Row = NewPrintTextRow(8, strPackageLine);
                                if (bPackageFirstLine)
                                {
                                    bPackageFirstLine = false;
                                    myA_Row["Number"] = lPackageCount.ToString();
                                    dTemp = dPackageDiscount / m_dExchangeRate;
                                    myA_Row["SumPrice"] = "-" + dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                }
                                PrintDataSet.Tables["Print"].Rows.Add(myA_Row);
                                iChar--;
                                strPackageLine = "";
                            }
                        }
                        if (strPackageLine != "")
                        {
                            myA_Row = NewPrintTextRow(8, strPackageLine);
                            if (bPackageFirstLine)
                            {
                                bPackageFirstLine = false;
                                myA_Row["Number"] = lPackageCount.ToString();
                                dTemp = dPackageDiscount / m_dExchangeRate;
                                myA_Row["SumPrice"] = "-" + dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            }
                            PrintDataSet.Tables["Print"].Rows.Add(myA_Row);
                            strPackageLine = "";
                        }
                    }
                }

                // Member card
                if ((SL_PayType & 128) == 128)
                {
                    long lMCardID = 0;
                    decimal dMCardBalance = 0;
                    // When no MCard table exists, no card lines are added.
                    if (MCardDataSet.Tables["MCard"] != null)
                    {
                        for (int i = 0; i < MCardDataSet.Tables["MCard"].Rows.Count; i++)
                        {
                            lMCardID = Convert.ToInt32(MCardDataSet.Tables["MCard"].Rows[i]["MCardID"]);
                            dMCardBalance = Convert.ToDecimal(MCardDataSet.Tables["MCard"].Rows[i]["MCardBalance"]);
                            // Each card row becomes one LineType 8 row built from three language
                            // texts, the card ID and the balance. Only the texts returned by
                            // GetObjectFromLangDataSet are placed in the line.
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "UseMCardID", m_fFontLevel, out strLangText, out fFont);
                            strLine = strLangText + " " + lMCardID.ToString();
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MCardBalance", m_fFontLevel, out strLangText, out fLangFont);
                            strLine = strLine + " " + strLangText + " " + dMCardBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Currency", m_fFontLevel, out strLangText, out fLangFont);
                            strLine = strLine + " " + strLangText;
                            PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(8, strLine));
                        }
                    }
                }

                // Total price in other currencies
                if (bPrintOtherCurrencyTotalPrice)
                {
                    // The line is added only when there are at least two currency rows. Row 0 is
                    // skipped and the total is shown in each further currency.
                    if (CurrencyDataSet.Tables["Currency"].Rows.Count > 1)
                    {
                        strLine = "";
                        for (int i = 1; i < CurrencyDataSet.Tables["Currency"].Rows.Count; i++)
                        {
                            if (i > 1)
                            {
                                strLine = strLine + " ";
                            }
                            strCurrencyName = Convert.ToString(CurrencyDataSet.Tables["Currency"].Rows[i]["Name"]).TrimEnd();
                            dExchangeRateSell = Convert.ToDecimal(CurrencyDataSet.Tables["Currency"].Rows[i]["ExchangeRateSell"]);
                            // A rate of 0 prints the total unconverted instead of dividing by
                            // zero. Otherwise, e.g., a total of 3,500 at rate 35 shows 100.
                            if (dExchangeRateSell != 0)
                            {
                                dOtherCurrencyPrice = dTotalPrice / dExchangeRateSell;
                            }
                            else
                            {
                                dOtherCurrencyPrice = dTotalPrice;
                            }
                            // Entries are written as "[amount name]" and separated by single
                            // spaces, all on one row that is not wrapped.
                            strLine = strLine + "[" + dOtherCurrencyPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strCurrencyName + "]";
                        }
                        PrintDataSet.Tables["Print"].Rows.Add(NewPrintTextRow(8, strLine));
                    }
                }
            }

            // Page count
            if (lLinesPerPageForCount != 0)
            {
                lPageCount = PrintDataSet.Tables["Print"].Rows.Count / lLinesPerPageForCount;
                if (PrintDataSet.Tables["Print"].Rows.Count % lLinesPerPageForCount > 0)
                {
                    lPageCount = lPageCount + 1;
                }
            }
            else
            {
                lPageCount = 1;
            }

            if (lCompanyID > 0)
            {
                // The company is looked up by ID. If it is not found, every company string stays
                // empty and those header blocks print blank.
                myDr_Rows = CompanyDataSet.Tables["Company"].Select("ID = " + lCompanyID.ToString());
                if (myDr_Rows.Length != 0)
                {
                    strCompanyName = Convert.ToString(myDr_Rows[0]["Name"]).TrimEnd();
                    if (!myDr_Rows[0].IsNull("RDBranchName"))
                    {
                        strCompanyRDBranchName = Convert.ToString(myDr_Rows[0]["RDBranchName"]).TrimEnd();
                    }
                    else
                    {
                        strCompanyRDBranchName = "";
                    }
                    strCompanyAddress = Convert.ToString(myDr_Rows[0]["Address"]).TrimEnd();
                    strCompanyTel = Convert.ToString(myDr_Rows[0]["Tel"]).TrimEnd();
                    strCompanyFax = Convert.ToString(myDr_Rows[0]["Fax"]).TrimEnd();
                    strCompanyTaxCode = Convert.ToString(myDr_Rows[0]["TaxCode"]).TrimEnd();
                }
            }

            // Logo
            GetPositionBlock("Logo", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (iHidden == 0)
            {
                // The logo is loaded from the current directory joined with m_strLogoImageName.
                // Any failure, such as a missing file, is caught and leaves imgLogo null, so no
                // logo is drawn.
                try
                {
                    strCurrentDirectory = Directory.GetCurrentDirectory();
                    imgLogo = Image.FromFile(strCurrentDirectory + "\\" + myClass.m_strLogoImageName);
                }
                catch
                {
                }
                if (imgLogo != null)
                {
                    fLogoHeight = imgLogo.Height;
                    fLogoWidth = imgLogo.Width;
                    float fBoxWidth = iWidth;
                    float fBoxHeight = iHeight;
                    // The logo is first scaled down to the box height, then to the box width,
                    // keeping its aspect ratio. It is never enlarged, and it is centred in
                    // whatever space is left. Example: a 400x200 image in a 200x200 box (fScaleX = fScaleY =
                    // 1) becomes 200x100 with a Y offset of 50.
                    if (fLogoHeight > fScaleY * fBoxHeight)
                    {
                        fLogoWidth = fLogoWidth * (fScaleY * fBoxHeight) / fLogoHeight;
                        fLogoHeight = fScaleY * fBoxHeight;
                    }
                    if (fLogoWidth > fScaleX * fBoxWidth)
                    {
                        fLogoHeight = fLogoHeight * (fScaleX * fBoxWidth) / fLogoWidth;
                        fLogoWidth = fScaleX * fBoxWidth;
                    }
                    if (fLogoWidth < fScaleX * fBoxWidth)
                    {
                        fLogoOffsetX = (fScaleX * fBoxWidth - fLogoWidth) / 2f;
                    }
                    if (fLogoHeight < fScaleY * fBoxHeight)
                    {
                        fLogoOffsetY = (fScaleY * fBoxHeight - fLogoHeight) / 2f;
                    }
                    // The offsets centre the scaled logo inside the block's scaled rectangle. A
                    // logo that already fills one dimension keeps a zero offset for it.
                    ev.Graphics.DrawImage(imgLogo, fScaleX * iLeft + fLogoOffsetX, fScaleY * iTop + fLogoOffsetY, fLogoWidth, fLogoHeight);
                }
            }

            // The ProductName block is read again only for its line count, which becomes
            // iLinesPerPage for the drawing loop. This is the same count used for
            // lLinesPerPageForCount, so the page count and the rows drawn per page agree.
            GetPositionBlock("ProductName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLinesPerPage, out strFontFamilyName, out iFontSize, out iHidden);

            // Document date
            GetPositionBlock("DocDate", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            // Most blocks below follow one pattern: fetch the layout, dispose the previous font,
            // create a font from the block's family and size, build the text, and draw only when
            // iHidden is 0.
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            // With bPrintTime the time is added in parentheses as 24-hour HH:mm. Month names come
            // from the current culture, because no culture is passed.
            if (!bPrintTime)
            {
                strLine = dtSellDate.ToString("dd MMMM yyyy");
            }
            else
            {
                strLine = dtSellDate.ToString("dd MMMM yyyy (HH:mm)");
            }
            if (iHidden == 0)
            {
                rect = new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight);
                myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
            }

            // Bill number
            GetPositionBlock("BillNumber", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = strBillNumber;
            // An empty BillNumber falls back to the document number. DocNoType 0 prints DocNumber
            // as it is, and type 1 prints the sale's yyMM followed by DocNumber padded to seven
            // digits, e.g. 42 becomes "0000042" after the four date digits. Any other type leaves
            // it empty.
            if (strLine == "")
            {
                if (myClass.iPrintSellPageBlockDocNoType == 0)
                {
                    strLine = strLine + lDocNumber.ToString();
                }
                else if (myClass.iPrintSellPageBlockDocNoType == 1)
                {
                    strLine = strLine + dtSellDate.ToString("yyMM") + lDocNumber.ToString("#0000000");
                }
            }
            // When iSellPrintBranchNumberBeforeInvoice is 1, a non-empty number gets the branch as
            // a prefix, e.g. branch 3 and "INV001" give "3-INV001". An empty number stays empty.
            if (iSellPrintBranchNumberBeforeInvoice == 1)
            {
                if (strLine != "")
                {
                    strLine = lBranchNumber.ToString() + "-" + strLine;
                }
            }
            if (iHidden == 0)
            {
                rect = new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight);
                myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
            }

            // PO number
            GetPositionBlock("PONumber", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = strPONumber;
            if (iHidden == 0)
            {
                rect = new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight);
                myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
            }

            // Repair job
            if (strRepairJobBillNumber != "")
            {
                GetPositionBlock("RepairJobBillNumber", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = "Job ID " + strRepairJobBillNumber;
                if (iHidden == 0)
                {
                    rect = new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight);
                    myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
                }
            }

            // Shop
            GetPositionBlock("ShopName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            // With no company on the sale the shop's own fields are printed, otherwise the
            // looked-up company's. The same choice repeats for the RD branch, address, phone, fax
            // and tax blocks.
            if (lCompanyID == 0)
            {
                strLine = sShopName;
            }
            else
            {
                strLine = strCompanyName;
            }
            if (iHidden == 0)
            {
                // Header blocks drawn with DrawString and sfNear wrap their text inside the block
                // rectangle. Because of NoClip, text past the rectangle still shows.
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            // The branch name belongs to the shop only. A company sale prints nothing in the
            // BranchName block.
            if (lCompanyID == 0)
            {
                GetPositionBlock("BranchName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = sBranchName;
                if (iHidden == 0)
                {
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            GetPositionBlock("RDBranchName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            if (lCompanyID == 0)
            {
                strLine = sRDBranchName;
            }
            else
            {
                strLine = strCompanyRDBranchName;
            }
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("ShopAddress", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            if (lCompanyID == 0)
            {
                strLine = sShopAddress;
            }
            else
            {
                strLine = strCompanyAddress;
            }
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("ShopTel", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            if (lCompanyID == 0)
            {
                // The "Tel : " and "Fax : " prefixes are printed even when the number itself is
                // empty.
                strLine = "Tel : " + sShopTel;
            }
            else
            {
                strLine = "Tel : " + strCompanyTel;
            }
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("ShopFax", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            if (lCompanyID == 0)
            {
                strLine = "Fax : " + sShopFax;
            }
            else
            {
                strLine = "Fax : " + strCompanyFax;
            }
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("ShopTaxID", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            if (lCompanyID == 0)
            {
                strLine = sShopTaxCode;
            }
            else
            {
                strLine = strCompanyTaxCode;
            }
            if (iHidden == 0)
            {
                rect = new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight);
                myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
            }

            // Page number
            iCountPage++;
            if (lPageCount > 1)
            {
                GetPositionBlock("Page", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                // The label is a fixed word followed by "current / total", e.g. page 2 of 3 prints
                // that word then "2 / 3". It appears only when the bill has more than one page.
                strLine = "หน้า " + iCountPage.ToString() + " / " + lPageCount.ToString();
                if (iHidden == 0)
                {
                    // The page label is drawn at its block's fixed position on every page.
                    rect = new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight);
                    myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                }
            }

            if (bPrintSalesName)
            {
                GetPositionBlock("SalesName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = strOfficerName;
                if (iHidden == 0)
                {
                    rect = new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight);
                    myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
                }
            }
            // Unlike the other blocks, the font here is created only when the block is shown.
            GetPositionBlock("CreateOfficer", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            if (iHidden == 0)
            {
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = strCOName;
                rect = new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight);
                myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
            }
            GetPositionBlock("Credit", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            // The credit value is printed as a whole number followed by a fixed suffix.
            strLine = lCredit.ToString() + " วัน";
            if (iHidden == 0)
            {
                rect = new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight);
                myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
            }
            GetPositionBlock("DueDate", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = dtDueDate.ToString("dd MMMM yyyy");
            if (iHidden == 0)
            {
                rect = new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight);
                myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
            }

            // Customer
            GetCustomerData(lSellNumber, lBranchNumber);
            GetPositionBlock("CustomerCode", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            // An empty customer code falls back to the customer number, e.g. "ID(57)".
            if (sCustomerCode != "")
            {
                strLine = sCustomerCode;
            }
            else
            {
                strLine = "ID(" + lCustomerNumber.ToString() + ")";
            }
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("CustomerName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            // bPrintCustomerNameToCash replaces the name with a fixed text and skips the contact,
            // phone, mobile, fax, tax ID, address, delivery and shipping blocks. The customer code
            // and the CustomerWordOfTaxID block are still drawn.
            if (bPrintCustomerNameToCash)
            {
                strLine = "เงินสด";
            }
            else
            {
                strLine = sCustomerName;
                // A customer RD branch name is added in square brackets after the name.
                if (sCustomerRDBranchName != "")
                {
                    strLine = strLine + " [" + sCustomerRDBranchName + "]";
                }
            }
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("CustomerContactName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = sCustomerContactName;
                if (iHidden == 0)
                {
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("CustomerTel", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = sCustomerTel;
                if (iHidden == 0)
                {
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("CustomerMobile", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = sCustomerMobile;
                if (iHidden == 0)
                {
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("CustomerFax", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = sCustomerFax;
                if (iHidden == 0)
                {
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            GetPositionBlock("CustomerWordOfTaxID", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = sCustomerWordOfTaxID;
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("CustomerTaxID", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = sCustomerTaxCode;
                if (iHidden == 0)
                {
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("CustomerAddress", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = sCustomerAddress;
                if (iHidden == 0)
                {
                    // The address is wrapped to the block's scaled width and height. The pieces
                    // are joined with newlines and drawn in one rectangle, so the line breaks come
                    // from the measured wrap.
                    int iAddressLineCount = myClass.MeasureStringToLineStringArray(ev.Graphics, strLine, fFont, fScaleX * iWidth, fScaleY * iHeight, out strLines);
                    strLine = "";
                    for (int i = 0; i < iAddressLineCount; i++)
                    {
                        if (strLine != "")
                        {
                            strLine = strLine + "\n";
                        }
                        strLine = strLine + strLines[i];
                    }
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("CustomerStreetAddress", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = sCustomerStreetAddress;
                if (iHidden == 0)
                {
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("CustomerSubDistrict", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = sCustomerSubDistrict;
                if (iHidden == 0)
                {
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("CustomerDistrict", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = sCustomerDistrict;
                if (iHidden == 0)
                {
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("CustomerProvince", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = sCustomerProvince;
                if (iHidden == 0)
                {
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("CustomerCountry", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = sCustomerCountry;
                if (iHidden == 0)
                {
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("CustomerZipCode", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = sCustomerZipCode;
                if (iHidden == 0)
                {
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("DeliveryName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                strLine = strDeliveryName;
                if (iHidden == 0)
                {
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                }
            }
            if (!bPrintCustomerNameToCash)
            {
                GetPositionBlock("ShippingAddress", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                if (fFont != null)
                {
                    fFont.Dispose();
                }
                fFont = new Font(strFontFamilyName, iFontSize);
                // The shipping block falls back to the customer address when the sale has no
                // shipping address. It is drawn only when a delivery name exists.
                if (strShippingAddress != "")
                {
                    strLine = strShippingAddress;
                }
                else
                {
                    strLine = sCustomerAddress;
                }
                if (iHidden == 0)
                {
                    if (strDeliveryName != "")
                    {
                        ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
                    }
                }
            }

            // Export terms
            GetPositionBlock("TermOfPayment", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = strTermOfPayment;
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("Incoterms", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = strIncoterms;
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("ModeOfShipment", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = strModeOfShipment;
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("PortOfLoading", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = strPortOfLoading;
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("PortOfDischarge", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = strPortOfDischarge;
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("CountryOfOrigin", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = strCountryOfOrigin;
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }

            // Totals of units, weight and volume
            GetPositionBlock("TotalUnit", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = m_dTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("TotalWeight", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = m_dTotalWeight.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("TotalGrossWeight", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = m_dTotalGrossWeight.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("TotalVolume", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = m_dTotalVolume.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }
            GetPositionBlock("Comment", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
            if (fFont != null)
            {
                fFont.Dispose();
            }
            fFont = new Font(strFontFamilyName, iFontSize);
            strLine = strComment;
            if (iHidden == 0)
            {
                ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iLeft, fScaleY * iTop, fScaleX * iWidth, fScaleY * iHeight), sfNear);
            }

            // Item lines of this page
            bContinue = true;
            iCountLine = 0;
            while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count & bContinue)
            {
                myA_Row = PrintDataSet.Tables["Print"].Rows[iCountItem];
                lLineType = Convert.ToInt32(myA_Row["LineType"]);
                strItem = Convert.ToString(myA_Row["Item"]).TrimEnd();
                strProductCode = Convert.ToString(myA_Row["ProductCode"]).TrimEnd();
                strBarcode = Convert.ToString(myA_Row["Barcode"]).TrimEnd();
                strProductName = Convert.ToString(myA_Row["ProductName"]).TrimEnd();
                if (myA_Row["ProductColorName"] != DBNull.Value)
                {
                    pre_ProductColorName = Convert.ToString(myA_Row["ProductColorName"]).TrimEnd();
                }
                else
                {
                    pre_ProductColorName = "";
                }
                if (myA_Row["ProductSizeName"] != DBNull.Value)
                {
                    pre_ProductSizeName = Convert.ToString(myA_Row["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    pre_ProductSizeName = "";
                }
                // Colour and size are added in brackets, e.g. "Shirt [Red] [XL]". Rows made by
                // NewPrintTextRow have empty values here, so their text is unchanged.
                if (pre_ProductColorName != "")
                {
                    strProductName = strProductName + " [" + pre_ProductColorName + "]";
                }
                if (pre_ProductSizeName != "")
                {
                    strProductName = strProductName + " [" + pre_ProductSizeName + "]";
                }
                // Convert.ToString of DBNull gives an empty string. Columns that NewPrintTextRow
                // leaves unset, such as Dimension and the weights, therefore read as empty here.
                strNumber = Convert.ToString(myA_Row["Number"]).TrimEnd();
                strLUnit = Convert.ToString(myA_Row["LUnit"]).TrimEnd();
                strPriceBD = Convert.ToString(myA_Row["PriceBD"]).TrimEnd();
                strDiscount = Convert.ToString(myA_Row["Discount"]).TrimEnd();
                strPrice = Convert.ToString(myA_Row["Price"]).TrimEnd();
                strSumPrice = Convert.ToString(myA_Row["SumPrice"]).TrimEnd();
                dim = Convert.ToString(myA_Row["Dimension"]).TrimEnd();
                sWeight = Convert.ToString(myA_Row["Weight"]).TrimEnd();
                sSumWeight = Convert.ToString(myA_Row["SumWeight"]).TrimEnd();
                sGrossWeight = Convert.ToString(myA_Row["GrossWeight"]).TrimEnd();
                sSumGrossWeight = Convert.ToString(myA_Row["SumGrossWeight"]).TrimEnd();
                strItemComment = Convert.ToString(myA_Row["Comment"]).TrimEnd();
                strVatText = "";
                // The VAT label comes from the language table for HaveVat or NotHaveVat. Rows
                // whose VatStatus is null get no label.
                if (!myA_Row.IsNull("VatStatus"))
                {
                    pre_VatStatus = Convert.ToBoolean(myA_Row["VatStatus"]);
                    if (pre_VatStatus)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "HaveVat", m_fFontLevel, out strLangText, out fFont);
                        strLine = strLangText;
                        strVatText = strLine;
                    }
                    else
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "NotHaveVat", m_fFontLevel, out strLangText, out fFont);
                        strLine = strLangText;
                        strVatText = strLine;
                    }
                }
                // An item row fills every column block on the current line, and each hidden block
                // is skipped on its own.
                if (lLineType == 1)
                {
                    // Item line
                    GetPositionBlock("Item", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = strItem;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("ProductCode", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = strProductCode;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
                    }
                    GetPositionBlock("Barcode", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = strBarcode;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
                    }
                    GetPositionBlock("ProductName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = strProductName;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
                    }
                    GetPositionBlock("VatStatus", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = strVatText;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfCenter, 1);
                    }
                    GetPositionBlock("Number", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = strNumber;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("Unit", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = strLUnit;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
                    }
                    // bPrintPrice gates the PriceBD, DiscountP, Price and SumPrice columns and,
                    // further down, the LineComment block. Dimensions and weights print either
                    // way.
                    if (bPrintPrice)
                    {
                        GetPositionBlock("PriceBD", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                        if (fFont != null)
                        {
                            fFont.Dispose();
                        }
                        fFont = new Font(strFontFamilyName, iFontSize);
                        strLine = strPriceBD;
                        if (iHidden == 0)
                        {
                            rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                            myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                        }

                        // Discount: cash and percent on two half lines
                        GetPositionBlock("DiscountP", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                        if (fFont != null)
                        {
                            fFont.Dispose();
                        }
                        fFont = new Font(strFontFamilyName, iFontSize);
                        if (iHidden == 0)
                        {
                            // The discount text is split on "/". One part fills the line. Two
                            // parts go in two overlapping rectangles, each half the height plus a
                            // quarter, the first raised by an eighth of the height and the second
                            // half a height lower; e.g. height 20 spans -2.5 to 12.5 and 7.5 to
                            // 22.5 from the line top. iHeight / 2 is integer division.
                            strParts = strDiscount.Split(new char[] { '/' });
                            if (strParts.Length == 1)
                            {
                                strLine = strDiscount;
                                rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                                myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                            }
                            else
                            {
                                strLine = strParts[0];
                                rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight - iHeight * 0.25f / 2f), fScaleX * iWidth, fScaleY * (iHeight / 2 + iHeight * 0.25f));
                                myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                                strLine = strParts[1];
                                rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight - iHeight * 0.25f / 2f + iHeight / 2), fScaleX * iWidth, fScaleY * (iHeight / 2 + iHeight * 0.25f));
                                myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                            }
                        }

                        GetPositionBlock("Price", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                        if (fFont != null)
                        {
                            fFont.Dispose();
                        }
                        fFont = new Font(strFontFamilyName, iFontSize);
                        strLine = strPrice;
                        if (iHidden == 0)
                        {
                            rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                            myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                        }

                        GetPositionBlock("SumPrice", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                        if (fFont != null)
                        {
                            fFont.Dispose();
                        }
                        fFont = new Font(strFontFamilyName, iFontSize);
                        strLine = strSumPrice;
                        if (iHidden == 0)
                        {
                            rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                            myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                        }
                    }
                    GetPositionBlock("Dimension", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = dim;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfCenter, 1);
                    }
                    GetPositionBlock("Weight", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = sWeight;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("SumWeight", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = sSumWeight;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("GrossWeight", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = sGrossWeight;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("SumGrossWeight", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = sSumGrossWeight;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    if (bPrintPrice)
                    {
                        // The line comment is drawn right-aligned in its own block, and only when
                        // prices are printed.
                        GetPositionBlock("LineComment", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                        if (fFont != null)
                        {
                            fFont.Dispose();
                        }
                        fFont = new Font(strFontFamilyName, iFontSize);
                        strLine = strItemComment;
                        if (iHidden == 0)
                        {
                            rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                            myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                        }
                    }
                }
                else if (lLineType == 2 || lLineType == 5 || lLineType == 7)
                {
                    // Serial numbers / expire dates, tab separated
                    strParts = strProductName.Split(new char[] { '\t' });
                    GetPositionBlock("ProductName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    iBlockLeft = iLeft;
                    iBlockWidth = iWidth;
                    fFont = new Font(strFontFamilyName, iFontSize);
                    for (int i = 0; i < strParts.Length; i++)
                    {
                        strLine = strParts[i];
                        // The test keeps the column step from dividing by zero. With a count of 0,
                        // every entry would start at the block's left edge.
                        if (iMaxSNPerLine != 0)
                        {
                            iColumnLeft = iBlockLeft + iBlockWidth / iMaxSNPerLine * i;
                        }
                        else
                        {
                            iColumnLeft = iBlockLeft;
                        }
                        ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iColumnLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iBlockWidth, fScaleY * iHeight), sfNear);
                    }
                }
                else if (lLineType == 3)
                {
                    // Product set detail
                    GetPositionBlock("ProductName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    iBlockLeft = iLeft + iParagraphWidth;
                    GetPositionBlock("SumPrice", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    iBlockWidth = iLeft - iBlockLeft;
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = strProductName;
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iBlockLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iBlockWidth, fScaleY * iHeight), sfNear);
                }
                else if (lLineType == 4)
                {
                    // Product of a set
                    GetPositionBlock("ProductCode", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = strProductCode;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
                    }
                    GetPositionBlock("Barcode", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = strBarcode;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
                    }
                    GetPositionBlock("ProductName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = "- " + strProductName;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
                    }
                    if (strNumber != "")
                    {
                        GetPositionBlock("Number", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                        if (fFont != null)
                        {
                            fFont.Dispose();
                        }
                        fFont = new Font(strFontFamilyName, iFontSize);
                        strLine = strNumber;
                        if (iHidden == 0)
                        {
                            rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                            myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                        }
                        GetPositionBlock("Unit", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                        if (fFont != null)
                        {
                            fFont.Dispose();
                        }
                        fFont = new Font(strFontFamilyName, iFontSize);
                        strLine = strLUnit;
                        if (iHidden == 0)
                        {
                            rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                            myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
                        }
                    }
                    // A part's price is placed in the PriceBD column, and only when the row has
                    // one and prices are printed.
                    if (strPrice != "")
                    {
                        if (bPrintPrice)
                        {
                            GetPositionBlock("PriceBD", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                            if (fFont != null)
                            {
                                fFont.Dispose();
                            }
                            fFont = new Font(strFontFamilyName, iFontSize);
                            strLine = strPrice;
                            if (iHidden == 0)
                            {
                                rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                                myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                            }
                        }
                    }
                }
                else if (lLineType == 8)
                {
                    // Promotion, member card and other currency lines
                    GetPositionBlock("ProductName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    iBlockLeft = iLeft;
                    GetPositionBlock("SumPrice", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    iBlockWidth = iLeft - iBlockLeft;
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = strProductName;
                    ev.Graphics.DrawString(strLine, fFont, Brushes.Black, new RectangleF(fScaleX * iBlockLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iBlockWidth, fScaleY * iHeight), sfNear);
                    if (strSumPrice != "")
                    {
                        if (bPrintPrice)
                        {
                            GetPositionBlock("SumPrice", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                            if (fFont != null)
                            {
                                fFont.Dispose();
                            }
                            fFont = new Font(strFontFamilyName, iFontSize);
                            strLine = strSumPrice;
                            if (iHidden == 0)
                            {
                                rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                                myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                            }
                        }
                    }
                }
                else if (lLineType == 9)
                {
                    // Next line of product name / additional text
                    GetPositionBlock("ProductName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = strProductName;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
                    }
                }
                else if (lLineType == 10)
                {
                    // Product comment
                    GetPositionBlock("ProductName", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    strLine = strProductName;
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * (iLeft + iParagraphWidthTextUnderProduct), fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * (iWidth - iParagraphWidthTextUnderProduct), fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfLeft, 1);
                    }
                }
                iCountItem++;
                // The line position advances until it reaches iLinesPerPage - 1. Drawing a row
                // there stops the loop, so that row is the last on this page.
                if (iCountLine < iLinesPerPage - 1)
                {
                    iCountLine++;
                }
                else
                {
                    bContinue = false;
                }
            }

            // Totals on the last page
            if (iCountPage == lPageCount)
            {
                // VatType 0 measures the discount against the before-VAT price, and any other
                // VatType against the total, e.g. money 1,100 and total 1,070 give 30.
                if (lVatType == 0)
                {
                    dDiscount = dMoney - dPriceBeforeVat;
                }
                else
                {
                    dDiscount = dMoney - dTotalPrice;
                }
                // Every money total on the last page, including the amount written in words, is
                // skipped when bPrintPrice is off.
                if (bPrintPrice)
                {
                    GetPositionBlock("MoneyValue", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    dTemp = dMoney / m_dExchangeRate;
                    strLine = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("Discount", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    dTemp = dDiscount / m_dExchangeRate;
                    strLine = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("PriceNV", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    dTemp = dPriceNoVat / m_dExchangeRate;
                    strLine = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("PriceV", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    dTemp = dPriceVat / m_dExchangeRate;
                    strLine = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("SumMoney", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    dTemp = dPriceBeforeVat / m_dExchangeRate;
                    strLine = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("PercentVat", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    // The VAT percent is formatted with the configured decimals and followed by
                    // "%", and it is not divided by the exchange rate.
                    strLine = dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("VatValue", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    // The VAT amount is the total minus the before-VAT price, e.g. 1,070 - 1,000 =
                    // 70, and it is converted like the other amounts.
                    dVatValue = dTotalPrice - dPriceBeforeVat;
                    dTemp = dVatValue / m_dExchangeRate;
                    strLine = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("TotalPrice", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    dTemp = dTotalPrice / m_dExchangeRate;
                    strLine = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("PaidMoney", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    dTemp = dPaidMoney / m_dExchangeRate;
                    strLine = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("UnPaid", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    dTemp = dUnpaid / m_dExchangeRate;
                    strLine = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfRight, 1);
                    }
                    GetPositionBlock("MoneyString", out iLeft, out iTop, out iWidth, out iHeight, out iLineHeight, out iLineCount, out strFontFamilyName, out iFontSize, out iHidden);
                    if (fFont != null)
                    {
                        fFont.Dispose();
                    }
                    fFont = new Font(strFontFamilyName, iFontSize);
                    // The converted total is first formatted with the configured decimals. That
                    // string is then passed to StringToMoneyString, whose result is drawn centred.
                    dTemp = dTotalPrice / m_dExchangeRate;
                    strLine = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    strLine = myClass.StringToMoneyString(strLine);
                    if (iHidden == 0)
                    {
                        rect = new RectangleF(fScaleX * iLeft, fScaleY * (iTop + iCountLine * iLineHeight), fScaleX * iWidth, fScaleY * iHeight);
                        myClass.myDrawString(ev.Graphics, rect, strLine, fFont, sfCenter, 1);
                    }
                }
            }

            // Next page or next bill
            if (!(iCountItem < PrintDataSet.Tables["Print"].Rows.Count))
            {
                // With more sales left, the page counters reset and the Print table is cleared, so
                // the next call rebuilds rows. GetSellData then loads the sale at the new
                // iCountSell, and HasMorePages keeps the job going.
                if (iCountSell < lSellNumberArray.Length - 1)
                {
                    ev.HasMorePages = true;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountSell++;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountSell];
                    lSellNumber = lSellNumberArray[iCountSell];
                    GetSellData();
                }
                else
                {
                    // After the last sale printing stops. The state is reset to the first sale,
                    // which is reloaded, so another print run starts from a prepared first bill.
                    ev.HasMorePages = false;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountSell = 0;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountSell];
                    lSellNumber = lSellNumberArray[iCountSell];
                    GetSellData();
                }
            }
            else
            {
                // Rows remain, so this bill continues on another page. iCountItem and iCountPage
                // keep their values for the next call.
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// Makes a text-only Print row of the given LineType, with the text in ProductName and the
        /// other listed columns set to empty strings so the drawing loop's empty-string tests treat
        /// them as absent. The row is not added to the table: callers add it, sometimes after
        /// setting more columns, as the set-part and promotion rows do. VatStatus, Dimension and
        /// the weight columns are not set here.
        /// </summary>
        private DataRow NewPrintTextRow(int iLineType, string strProductName)
        {
            DataRow myRow = PrintDataSet.Tables["Print"].NewRow();
            myRow["LineType"] = iLineType;
            myRow["Item"] = "";
            myRow["ProductCode"] = "";
            myRow["Barcode"] = "";
            myRow["ProductName"] = strProductName;
            myRow["ProductColorName"] = "";
            myRow["ProductSizeName"] = "";
            myRow["Number"] = "";
            myRow["LUnit"] = "";
            myRow["PriceBD"] = "";
            myRow["Discount"] = "";
            myRow["Price"] = "";
            myRow["SumPrice"] = "";
            myRow["Comment"] = "";
            return myRow;
        }
    }
}
