/*
 * Draws one page of a sell document on a fixed 902 by 551 unit layout, scaled to the page's
 * visible area, with eight item rows per page. Each call reads header values from row 0 of the
 * Sell table, resolves the issuing company and customer, fills the Print table when it is empty,
 * then draws the header, column grid, comments, signature boxes and the next slice of item rows.
 * Shared fields carry progress between calls: iCountItem, iCountPage and iCountSell. Totals appear
 * only on a sell's last page, after which GetSellData loads the next sell.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace ZenviTra
{
    public partial class SellPrint
    {
        /// <summary>
        /// PrintPage handler that draws exactly one page per call and sets ev.HasMorePages to ask
        /// for another. It expects row 0 of the Sell table to be loaded and lSellNumberArray and
        /// lBranchNumberArray to hold at least one entry. It also relies on iCountItem, iCountPage
        /// and iCountSell to carry over from the previous call. Each call rebuilds the header from
        /// scratch, so every page of a multi-page sell repeats the same header, grid and signature
        /// area.
        /// </summary>
        private void PD_PrintPage9x55(Object sender, PrintPageEventArgs ev)
        {
            // Cleared once the page's eight item rows are used, which ends the row loop even if
            // Print rows remain for the next page.
            bool SwContinue;
            float PrntFactor, PrntHFctr;
            String tBuff = "";
            String tItem = "";
            String tProductCode = "";
            String tBarcode = "";
            String tProductName = "";
            String tNumber = "";
            String tLUnit = "";
            String tPriceBD = "";
            String tDiscount = "";
            String tPrice = "";
            String tSumPrice = "";
            String tLocation = "";
            String tColorName = "";
            String tSizeName = "";
            String tComment = "";
            String tVatMark = "";
            decimal cVatDiscount, cVatSum;
            cVatSum = 0;
            Pen PenB = new Pen(Color.Black, 1);
            // Rows are 25 units apart starting at y 170, so eight rows put the table bottom at 170
            // + 8 * 25 = 370. The comment lines, footer band and totals are all placed relative to
            // that value.
            int maxline = 8;                   // Normal Page
            decimal cSumVat = 0;
            decimal cSumVatMoney = 0;
            DateTime dBillDate = DateTime.Now;
            decimal cSumPrice;
            decimal cDiscMoney;
            decimal cSumLStock;
            decimal cParcent;
            long VatType;
            string sBillNumber;
            decimal cAdjustMoney = 0, cChargeMoney = 0, cMoney;
            decimal cChargePercent;
            long lDocNumber = 0;
            int iColumnX = 0, i = 0, iSNAreaWidth = 0, iSN = 0, iSNStartX = 0;
            long PageCount, lsumpage3;
            int iColumn = 0;
            int iColumnEnd = 0, iTextAreaWidth = 0;
            DataRow[] FindRows;
            Image returnImage = null;
            string startupPath;
            float iConvRatio = 0, iConvRatio2 = 0;
            string[] Col11;
            long lSerialLine = 0;
            RectangleF rDraw;
            Font f1 = null;
            Font f2 = null;
            Font fTable = null;
            string tText = "";
            decimal tCalc;
            // Height of one totals line in the footer column. Totals line k is placed at y 370 +
            // 23 * k, so the third line (k = 2) starts at 416.
            long lPageFooter = 23;
            // Number of totals lines drawn so far. It sets the y of the next totals line and the
            // height of the right-hand footer border.
            int iFooterLine = 0;
            bool bCheckHaveVat = true;
            long branch_ID = 0;
            string tCompanyName = "";
            string tCompanyRDBranchName = "";
            string tCompanyAddress = "";
            string tCompanyTel = "";
            string tCompanyFax = "";
            string tCompanyTaxCode = "";
            // Temporay variable for get data from datatabel ,datagrid
            string tempInvoiceNumber = "";
            string tempSalesName = "";
            string tempDeliveryName = "";
            string tempComment = "";
            string tempHDDSN = "";

            decimal tempPOINTRECEIVE = 0;
            decimal tempPOINTUSE = 0;
            decimal tempDCPOINT = 0;

            // fTable is fetched before any drawing because it is passed to
            // FillValueInPrintDataSet. It is also the font for the colour and size cells and for
            // line type 10 text.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out tText, out fTable);

            // Horizontal scale from layout units to device units. With a visible width of 451 the
            // factor is 0.5, so the layout x 630 of the right header block lands at 315.
            PrntFactor = (float)ev.Graphics.VisibleClipBounds.Width / 902;
            // Vertical scale, taken separately from the horizontal one, so the layout stretches to
            // the page's aspect ratio instead of keeping square units.
            PrntHFctr = (float)ev.Graphics.VisibleClipBounds.Height / 551;

            // A null CompanyID leaves branch_ID at 0. That selects the shop fields (sShopName,
            // sShopAddress and so on) instead of a Company table lookup for the header.
            if (SellPrintDataSet.Tables["Sell"].Rows[0]["CompanyID"] != DBNull.Value)
            {
                branch_ID = Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["CompanyID"]);
            }

            // These columns are read without a DBNull check, so each must hold a value.
            // Convert.ToDecimal, ToInt32 and ToDateTime throw on DBNull, while Convert.ToString
            // turns DBNull into an empty string.
            cVatDiscount = Convert.ToDecimal (SellPrintDataSet.Tables["Sell"].Rows[0]["PercentVat"]);
            sBillNumber = Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["BillNumber"]).TrimEnd();
            lDocNumber = Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["DocNumber"]);
            cSumPrice = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["TotalPrice"]);
            cDiscMoney = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PaidMoney"]);
            // Amount still owed, printed later as Balance: TotalPrice minus the value in the
            // PaidMoney column. With a total of 1000 and 400 in PaidMoney, 600 is shown.
            cSumLStock = cSumPrice - cDiscMoney;
            cMoney = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["Money"]);
            cParcent = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["DiscountMoney"]);
            cChargePercent = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["ChargePercent"]);
            cChargeMoney = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["ChargeMoney"]);
            cAdjustMoney = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["AdjustMoney"]);
            cSumVatMoney = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PriceNV"]);
            cSumVat = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PriceV"]);
            cVatSum = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PriceBV"]);
            VatType = Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["VatType"]);
            dBillDate = Convert.ToDateTime(SellPrintDataSet.Tables["Sell"].Rows[0]["DateTime"]);
            tempInvoiceNumber = Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["PONumber"]).TrimEnd();
            long lCreditTerm = 0;
            DateTime dPayRefDateCredit = DateTime.Now;
            // Credit term in days. The due date is the bill date plus that many days, so a 30-day
            // term on a bill dated the 1st falls due on the 31st of a 31-day month.
            lCreditTerm = Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["Credit"]);
            dPayRefDateCredit = dBillDate.AddDays((double)lCreditTerm);

            tempSalesName = Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["OfficerName"]).TrimEnd();
            tempDeliveryName = Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["DeliveryName"]).TrimEnd();
            tempComment = Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["Comment"]).TrimEnd();
            tempHDDSN = Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["HDDSN"]).TrimEnd();

            long lPayType = 0;
            lPayType = Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["PayType"]);

            // Unlike the columns above, the three point columns may be null, in which case they
            // stay 0. A zero PointReceive also suppresses the points cell in the footer band.
            if (SellPrintDataSet.Tables["Sell"].Rows[0]["PointReceive"] != DBNull.Value)
            {
                tempPOINTRECEIVE = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PointReceive"]);
            }
            if (SellPrintDataSet.Tables["Sell"].Rows[0]["PointUse"] != DBNull.Value)
            {
                tempPOINTUSE = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PointUse"]);
            }
            if (SellPrintDataSet.Tables["Sell"].Rows[0]["DCPoint"] != DBNull.Value)
            {
                tempDCPOINT = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["DCPoint"]);
            }

            // Looks up the issuing company only when the Sell row names one. If no Company row has
            // that ID, the tCompany fields stay empty and the header prints blank company details.
            if (branch_ID > 0)
            {
                // DataTable.Select takes a filter expression, so the ID is compared numerically
                // inside the expression string.
                FindRows = CompanyDataSet.Tables["Company"].Select("ID = " + branch_ID.ToString());
                if (FindRows.Length != 0)
                {
                    tCompanyName = Convert.ToString(FindRows[0]["Name"]).TrimEnd();
                    // RDBranchName is checked for null explicitly; an empty result later
                    // suppresses the bracketed suffix on the shop name line.
                    if (!FindRows[0].IsNull("RDBranchName"))
                    {
                        tCompanyRDBranchName = Convert.ToString(FindRows[0]["RDBranchName"]).TrimEnd();
                    }
                    else
                    {
                        tCompanyRDBranchName = "";
                    }
                    tCompanyAddress = Convert.ToString(FindRows[0]["Address"]).TrimEnd();
                    tCompanyTel = Convert.ToString(FindRows[0]["Tel"]).TrimEnd();
                    tCompanyFax = Convert.ToString(FindRows[0]["Fax"]).TrimEnd();
                    tCompanyTaxCode = Convert.ToString(FindRows[0]["TaxCode"]).TrimEnd();
                }
            }



            // Runs before any sCustomer field is drawn below. It receives the current sell and
            // branch numbers held in fields rather than values read from the Sell row.
            GetCustomerData(lSellNumber, lBranchNumber);


            //Find Column Position.

            iColumn = 0;
            // iColumn is the x where the product name column starts: the summed widths of
            // whichever of the item, code and barcode columns are shown. With widths 40, 60 and 0
            // (barcode hidden) it is 100.
            if (m_bShowItem) iColumn += m_iColumnItemWidth;
            if (m_bShowProductCode) iColumn += m_iColumnProductCodeWidth;
            if (m_bShowBarcode) iColumn += m_iColumnBarcodeWidth;
            // Left edge of the sum price column, measured back from the right edge at 900, so that
            // column stays right-aligned whatever else is shown.
            iColumnEnd = 900 - m_iColumnSumPriceWidth;
            lsumpage3 = maxline;
            // Width available for name text. For example, iColumnEnd 800 and iColumn 100 give 800
            // - 100 - 5 = 695, and an iParagraphWidth of 20 then leaves 675.
            iTextAreaWidth = iColumnEnd - iColumn - 5;
            iTextAreaWidth = iTextAreaWidth - iParagraphWidth;


            // The Print table persists across the pages of one sell and is cleared only when the
            // sell ends. So the rows are built on the first page of each sell and reused by later
            // pages through iCountItem.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                FillValueInPrintDataSet(ev, PrntFactor, PrntHFctr, fTable, m_iColumnNameWidth, iTextAreaWidth, cSumPrice);
            }
            // Find Type for Set Page
            if (lsumpage3 != 0)
            {
                // Ceiling division of rows by rows per page: 19 rows give 19 / 8 = 2 with
                // remainder 3, so 3 pages. Zero rows give 0 pages, and then iCountPage never
                // equals PageCount, so no totals block is drawn.
                PageCount = (int)(PrintDataSet.Tables["Print"].Rows.Count / lsumpage3);
                if (PrintDataSet.Tables["Print"].Rows.Count % lsumpage3 > 0) ++PageCount;
            }
            else
                PageCount = 1;



            // The logo file is looked up by name in the process's current working directory on
            // every page. Any exception from loading is swallowed, leaving returnImage null so no
            // logo is drawn.
            if (bPrintLogo == true)
            {
                try
                {
                    startupPath = System.IO.Directory.GetCurrentDirectory();
                    returnImage = Image.FromFile(startupPath + "\\" + myClass.m_strLogoImageName);
                }
                catch
                {
                }

                if (returnImage != null)
                {
                    // The logo must fit a 100 by 65 unit box at the top left, scaled to device
                    // units.
                    float tempLogoWidth = 100 * PrntFactor;
                    float tempLogoHeight = 65 * PrntHFctr;
                    float tempPadLeft = 0;
                    float tempPadTop = 0;

                    iConvRatio = returnImage.Height;
                    iConvRatio2 = returnImage.Width;
                    // Shrinks to fit while keeping the aspect ratio, height first and then width.
                    // Take a 300 by 200 image with both factors at 1: the height 200 exceeds 65,
                    // so the width becomes 300 * 65 / 200 = 97.5 and the height 65. The width then
                    // fits, so it is kept.
                    if (iConvRatio > tempLogoHeight)
                    {
                        iConvRatio2 = iConvRatio2 * tempLogoHeight / iConvRatio;
                        iConvRatio = tempLogoHeight;
                    }
                    if (iConvRatio2 > tempLogoWidth)
                    {
                        iConvRatio = iConvRatio * tempLogoWidth / iConvRatio2;
                        iConvRatio2 = tempLogoWidth;
                    }
                    // Centres the scaled image in the box. Continuing the example, the left pad is
                    // (100 - 97.5) / 2 = 1.25, and the top pad stays 0 because the height fills
                    // the box exactly.
                    if (iConvRatio2 < tempLogoWidth)
                    {
                        tempPadLeft = (tempLogoWidth - iConvRatio2) / 2;
                    }
                    if (iConvRatio < tempLogoHeight)
                    {
                        tempPadTop = (tempLogoHeight - iConvRatio) / 2;
                    }
                    // The box starts one layout unit in from the top left corner. The header text
                    // blocks begin at x 105, just to the right of it.
                    ev.Graphics.DrawImage(returnImage, 1 * PrntFactor + tempPadLeft, 1 * PrntHFctr + tempPadTop, iConvRatio2, iConvRatio);
                }
            }



            // Builds the first header line from the shop or company name. It is drawn in the
            // ShopName font, and the f2 fonts fetched for labels below are not used for drawing.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out tText, out f1);

            tBuff = "";
            if (bPrintShopName == true)
            {
                // Without a company, the shop settings are used; with one, the Company row values
                // are used. Either way a non-empty RD branch name is appended in square brackets.
                if (branch_ID == 0)
                {
                    tBuff = sShopName;
                    if (sRDBranchName != "")
                    {
                        tBuff = tBuff + " [" + sRDBranchName + "]";
                    }
                }
                else
                {
                    tBuff = tCompanyName;
                    if (tCompanyRDBranchName != "")
                    {
                        tBuff = tBuff + " [" + tCompanyRDBranchName + "]";
                    }
                }
            }
            // The branch name is appended only for the shop case, never for a company row. With a
            // name already present the line reads "Name [RD] (label Branch)"; with no name, the
            // branch name stands alone.
            if (bPrintBranchName == true)
            {
                if (branch_ID == 0)
                {
                    if (sBranchName != "")
                    {
                        if (tBuff != "")
                        {
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopBranchName", m_fFontLevel, out tText, out f2);
                            tBuff = tBuff + " (" + tText + " " + sBranchName + ")";
                        }
                        else
                        {
                            tBuff = sBranchName;
                        }
                    }

                }
            }
            // The name line occupies x 105 to 630 and y 1 to 31, between the logo box and the
            // right-hand document number block.
            rDraw = new RectangleF(105 * PrntFactor, 1 * PrntHFctr, 525 * PrntFactor, 30 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title


            // The second header line chains address, telephone, fax, tax ID and HDDSN into one
            // string. Parts are joined by single spaces, and each part after the address is
            // prefixed by its label and " : ".
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out tText, out f1);


            tBuff = "";
            if (bPrintShopAddress == true)
            {
                if (branch_ID == 0)
                {
                    tBuff = sShopAddress;
                }
                else
                {
                    tBuff = tCompanyAddress;
                }
            }

            // Telephone and fax are controlled by one flag, and each is added only when non-empty,
            // so a blank fax adds nothing, not even its label.
            if (bPrintTel == true)
            {
                if (branch_ID == 0)
                {
                    if (sShopTel != "")
                    {
                        if (tBuff != "")
                        {
                            tBuff = tBuff + " ";
                        }
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out tText, out f2);
                        tBuff = tBuff + tText + " : " + sShopTel;
                    }
                    if (sShopFax != "")
                    {
                        if (tBuff != "")
                        {
                            tBuff = tBuff + " ";
                        }
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out tText, out f2);
                        tBuff = tBuff + tText + " : " + sShopFax;
                    }
                }
                else
                {
                    if (tCompanyTel != "")
                    {
                        if (tBuff != "")
                        {
                            tBuff = tBuff + " ";
                        }
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out tText, out f2);
                        tBuff = tBuff + tText + " : " + tCompanyTel;
                    }
                    if (tCompanyFax != "")
                    {
                        if (tBuff != "")
                        {
                            tBuff = tBuff + " ";
                        }
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out tText, out f2);
                        tBuff = tBuff + tText + " : " + tCompanyFax;
                    }
                }
            }

            if (bPrintTaxID == true)
            {
                if (branch_ID == 0)
                {
                    if (sShopTaxCode != "")
                    {
                        if (tBuff != "")
                        {
                            tBuff = tBuff + " ";
                        }
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out tText, out f2);
                        tBuff = tBuff + tText + " : " + sShopTaxCode;
                    }
                }
                else
                {
                    if (tCompanyTaxCode != "")
                    {
                        if (tBuff != "")
                        {
                            tBuff = tBuff + " ";
                        }
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out tText, out f2);
                        tBuff = tBuff + tText + " : " + tCompanyTaxCode;
                    }
                }
            }
            // The HDDSN part is added whenever the Sell row carries a value, independent of any
            // print flag.
            if (tempHDDSN != "")
            {
                if (tBuff != "")
                {
                    tBuff = tBuff + " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "HDDSN", m_fFontLevel, out tText, out f2);
                tBuff = tBuff + tText + " : " + tempHDDSN;
            }

            // The address line gets a taller rect (y 27 to 72) than the name line and is drawn
            // with 2 rather than 1 as myDrawString's last argument.
            rDraw = new RectangleF(105 * PrntFactor, 27 * PrntHFctr, 525 * PrntFactor, 45 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 2);// Print Title


            // Print Sale Title
            if (iPrintType == 0)
            {
                // The title text comes from a per-type language key: types 0 to 4 map to
                // PageTitle1 to PageTitle5, and type 7 maps to PageTitle6.
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle1", m_fFontLevel, out tText, out f1);
                tBuff = tText;
            }
            else if (iPrintType == 1)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle2", m_fFontLevel, out tText, out f1);
                tBuff = tText;
            }
            else if (iPrintType == 2)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle3", m_fFontLevel, out tText, out f1);
                tBuff = tText;
            }
            else if (iPrintType == 3)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle4", m_fFontLevel, out tText, out f1);
                tBuff = tText;
            }
            else if (iPrintType == 4)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle5", m_fFontLevel, out tText, out f1);
                tBuff = tText;
            }
            else if (iPrintType == 7)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle6", m_fFontLevel, out tText, out f1);
                tBuff = tText;
            }
            else if (iPrintType == 8)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle7", m_fFontLevel, out tText, out f1);
                // For type 8 the PageTitle7 entry supplies only the font, while the text itself
                // comes from m_strBillTitle.
                tBuff = m_strBillTitle;
            }
            else if (iPrintType == 9) // Requisition
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Requisition", m_fFontLevel, out tText, out f1);
                tBuff = tText;
            }
            // The title is centred across x 1 to 631, the full width left of the right-hand header
            // block, at y 73.
            rDraw = new RectangleF(1 * PrntFactor, 73 * PrntHFctr, 630 * PrntFactor, 30 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfCenter, 1);// Print Title


            // iCountPage is incremented before use and reset to 0 when a sell finishes. So the
            // first page of each sell counts as 1, which the totals check at the bottom relies on.
            iCountPage++;
            // A page number appears only for multi-page sells, right-aligned in x 840 to 900, for
            // example "Page 2 / 3".
            if (PageCount > 1)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out tText, out f1);
                tBuff = tText + " " + iCountPage.ToString() + " / " + PageCount.ToString();
                rDraw = new RectangleF(840 * PrntFactor, 1 * PrntHFctr, 60 * PrntFactor, 20 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);// Print Title
            }

            // An empty BillNumber falls back to the numeric DocNumber under the DocNo label;
            // otherwise the bill number is shown under the InvoiceNo label. Both labels sit at x
            // 630 and their values at x 725.
            if (sBillNumber == "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                rDraw = new RectangleF(630 * PrntFactor, 1 * PrntHFctr, 70 * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title

                tBuff = "";
                // The optional branch prefix is the current lBranchNumber field plus a hyphen.
                // Branch 3 with document 1520 prints "3-1520".
                if (iSellPrintBranchNumberBeforeInvoice == 1)
                {
                    tBuff = tBuff + lBranchNumber.ToString() + "-";
                }
                tBuff = tBuff + lDocNumber.ToString();
                rDraw = new RectangleF(725 * PrntFactor, 1 * PrntHFctr, 175 * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
            }
            else
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "InvoiceNo", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                rDraw = new RectangleF(630 * PrntFactor, 1 * PrntHFctr, 70 * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title

                tBuff = "";
                if (iSellPrintBranchNumberBeforeInvoice == 1)
                {
                    tBuff = tBuff + lBranchNumber.ToString() + "-";
                }
                tBuff = tBuff + sBillNumber;
                rDraw = new RectangleF(725 * PrntFactor, 1 * PrntHFctr, 175 * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
            }



            // The label is always drawn, while the value needs bPrintDate. The formats are fixed
            // day/month/year patterns, with a 24-hour time in brackets when bPrintTime is set.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DateTime", m_fFontLevel, out tText, out f1);
            tBuff = tText;
            rDraw = new RectangleF(630 * PrntFactor, 20 * PrntHFctr, 70 * PrntFactor, 25 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
            if (bPrintDate == true)
            {
                if (bPrintTime == false)
                {
                    tBuff = dBillDate.ToString("dd/MM/yyyy");
                }
                else
                {
                    tBuff = dBillDate.ToString("dd/MM/yyyy (HH:mm)");
                }
                rDraw = new RectangleF(725 * PrntFactor, 20 * PrntHFctr, 175 * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
            }



            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PONumber", m_fFontLevel, out tText, out f1);
            tBuff = tText;
            rDraw = new RectangleF(630 * PrntFactor, 40 * PrntHFctr, 70 * PrntFactor, 25 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
            // The value printed under the PONumber label is the PONumber column, trimmed, which
            // was held in tempInvoiceNumber.
            tBuff = tempInvoiceNumber;
            rDraw = new RectangleF(725 * PrntFactor, 40 * PrntHFctr, 175 * PrntFactor, 25 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title



            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Credit", m_fFontLevel, out tText, out f1);
            tBuff = tText;
            rDraw = new RectangleF(630 * PrntFactor, 60 * PrntHFctr, 70 * PrntFactor, 25 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
            // The credit label is always drawn, but the value is hidden for requisitions (type 9)
            // or when bPrintCreditTerm is off. A 30-day term prints "30 <CreditDay text>
            // (<CreditDueDate text> due date)", and a 0-day term prints only "0 <CreditDay text>".
            if (bPrintCreditTerm == true && (iPrintType != 9))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditDay", m_fFontLevel, out tText, out f2);
                tBuff = lCreditTerm.ToString() + " " + tText;
                if (lCreditTerm > 0)
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditDueDate", m_fFontLevel, out tText, out f2);
                    tBuff = tBuff + " (" + tText + " " + dPayRefDateCredit.ToString("dd/MM/yyyy") + ")";
                }
                rDraw = new RectangleF(725 * PrntFactor, 60 * PrntHFctr, 175 * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
            }



            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SalesName", m_fFontLevel, out tText, out f1);
            tBuff = tText;
            // This label rect is 90 units wide rather than 70 like the other right-hand labels, so
            // it overlaps the value column that starts at x 725.
            rDraw = new RectangleF(630 * PrntFactor, 80 * PrntHFctr, 90 * PrntFactor, 25 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
            if (bPrintSalesName == true)
            {
                tBuff = tempSalesName;
                rDraw = new RectangleF(725 * PrntFactor, 80 * PrntHFctr, 175 * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
            }



            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerName", m_fFontLevel, out tText, out f1);
            tBuff = tText;
            rDraw = new RectangleF(1 * PrntFactor, 100 * PrntHFctr, 60 * PrntFactor, 25 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title

            // With bPrintCustomerNameToCash the customer's name is replaced by the
            // CustomerNameCash text, and the telephone, tax ID and address values below are all
            // suppressed.
            if (bPrintCustomerNameToCash == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerNameCash", m_fFontLevel, out tText, out f2);
                tBuff = tText;
            }
            else
            {
                // A non-empty customer RD branch name is appended in square brackets, as is done
                // for the shop name.
                tBuff = sCustomerName;
                if (sCustomerRDBranchName != "")
                {
                    tBuff = tBuff + " [" + sCustomerRDBranchName + "]";
                }
            }
            rDraw = new RectangleF(65 * PrntFactor, 100 * PrntHFctr, 560 * PrntFactor, 25 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title



            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerTel", m_fFontLevel, out tText, out f1);
            tBuff = tText;
            rDraw = new RectangleF(630 * PrntFactor, 100 * PrntHFctr, 70 * PrntFactor, 25 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title

            if (bPrintCustomerNameToCash == false)
            {
                // Telephone and mobile are joined with ", " only when both are non-empty, so a
                // blank telephone leaves just the mobile number.
                tBuff = sCustomerTel;
                if (sCustomerMobile != "")
                {
                    if (tBuff != "") tBuff = tBuff + ", ";
                    tBuff = tBuff + sCustomerMobile;
                }
                rDraw = new RectangleF(725 * PrntFactor, 100 * PrntHFctr, 175 * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
            }



            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerTaxID", m_fFontLevel, out tText, out f1);
            tBuff = tText;
            // The tax ID row, label and value together, is drawn only when the customer has a tax
            // code. It sits at x 630 on the same row as the customer address.
            if (bPrintCustomerNameToCash == false)
            {
                if (sCustomerTaxCode != "")
                {
                    tBuff = tBuff + "  " + sCustomerTaxCode;
                    rDraw = new RectangleF(630 * PrntFactor, 120 * PrntHFctr, 270 * PrntFactor, 25 * PrntHFctr);
                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
                }
            }



            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerAddress", m_fFontLevel, out tText, out f1);
            tBuff = tText;
            rDraw = new RectangleF(1 * PrntFactor, 120 * PrntHFctr, 60 * PrntFactor, 25 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
            if (bPrintCustomerNameToCash == false)
            {
                tBuff = sCustomerAddress;
                // The address rect is cut to 555 wide when a tax ID is shown, so the address stops
                // before x 620 and does not run under the tax ID at x 630. Otherwise it spans 835
                // units to the right edge.
                if (sCustomerTaxCode != "")
                {
                    rDraw = new RectangleF(65 * PrntFactor, 120 * PrntHFctr, 555 * PrntFactor, 25 * PrntHFctr);
                }
                else
                {
                    rDraw = new RectangleF(65 * PrntFactor, 120 * PrntHFctr, 835 * PrntFactor, 25 * PrntHFctr);
                }
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
            }

            // Vertical grid lines run from the header top (y 145) to the table bottom (y 170 + 8 *
            // 25 = 370). Each one is at the running sum of the widths of the shown columns, in the
            // same order used for headers and rows.
            if (bPrintBorder == true)
            {
                //ตารางสินค้า
                iColumnX = 0;

                // Left outer edge of the table. Each shown column then adds its right edge.
                ev.Graphics.DrawLine(PenB, 1 * PrntFactor, 145 * PrntHFctr, 1 * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                if (m_bShowItem == true)
                {
                    iColumnX = iColumnX + m_iColumnItemWidth;
                    ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                }
                if (m_bShowProductCode == true)
                {
                    iColumnX = iColumnX + m_iColumnProductCodeWidth;
                    ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                }
                if (m_bShowBarcode == true)
                {
                    iColumnX = iColumnX + m_iColumnBarcodeWidth;
                    ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                }
                if (m_bShowName == true)
                {
                    iColumnX = iColumnX + m_iColumnNameWidth;
                    ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                }
                if (m_bShowProductColor == true)
                {
                    iColumnX = iColumnX + m_iColumnProductColorWidth;
                    ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                }
                if (m_bShowProductSize == true)
                {
                    iColumnX = iColumnX + m_iColumnProductSizeWidth;
                    ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                }
                if (m_bShowLocation == true)
                {
                    iColumnX = iColumnX + m_iColumnLocationWidth;
                    ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                }
                if (m_bShowLineComment == true)
                {
                    iColumnX = iColumnX + m_iColumnLineCommentWidth;
                    ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                }
                if (m_bShowVatStatus == true)
                {
                    iColumnX = iColumnX + m_iColumnVatStatusWidth;
                    ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                }
                if (m_bShowNumber == true)
                {
                    iColumnX = iColumnX + m_iColumnNumberWidth;
                    ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                }
                if (m_bShowUnit == true)
                {
                    iColumnX = iColumnX + m_iColumnUnitWidth;
                    ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                }
                if (m_bShowPricePerUnit == true)
                {
                    iColumnX = iColumnX + m_iColumnPricePerUnitWidth;
                    // For price columns the x advances even when bPrintPrice hides the line, so
                    // the space stays reserved and any later lines keep their positions.
                    if (bPrintPrice == true)
                    {
                        ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                    }
                }
                if (m_bShowDiscount == true)
                {
                    iColumnX = iColumnX + m_iColumnDiscountWidth;
                    if (bPrintPrice == true)
                    {
                        ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                    }
                }
                if (m_bShowPrice == true)
                {
                    iColumnX = iColumnX + m_iColumnPriceWidth;
                    if (bPrintPrice == true)
                    {
                        ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                    }
                }
                if (m_bShowSumPrice == true)
                {
                    iColumnX = iColumnX + m_iColumnSumPriceWidth;
                    if (bPrintPrice == true)
                    {
                        ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, 145 * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr);
                    }
                }
            }



            // The header row is drawn at y 145 to 170 with the same column order and widths as the
            // grid. Each cell is inset 2 units from its left line and 2 units narrower.
            iColumnX = 0;
            if (m_bShowItem == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                // Alignment matches the data cells below: item, number and price columns are
                // right-aligned, unit and VAT status centred, and the rest left-aligned.
                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnItemWidth - 2) * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);// Print Title
                iColumnX = iColumnX + m_iColumnItemWidth;
            }
            if (m_bShowProductCode == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnProductCodeWidth - 2) * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
                iColumnX = iColumnX + m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnBarcodeWidth - 2) * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
                iColumnX = iColumnX + m_iColumnBarcodeWidth;
            }
            if (m_bShowName == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnNameWidth - 2) * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
                iColumnX = iColumnX + m_iColumnNameWidth;
            }
            if (m_bShowProductColor == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductColorName", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnProductColorWidth - 2) * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
                iColumnX = iColumnX + m_iColumnProductColorWidth;
            }
            if (m_bShowProductSize == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductSizeName", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnProductSizeWidth - 2) * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
                iColumnX = iColumnX + m_iColumnProductSizeWidth;
            }
            if (m_bShowLocation == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadLocation", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnLocationWidth - 2) * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
                iColumnX = iColumnX + m_iColumnLocationWidth;
            }
            if (m_bShowLineComment == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadLineComment", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnLineCommentWidth - 2) * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
                iColumnX = iColumnX + m_iColumnLineCommentWidth;
            }
            if (m_bShowVatStatus == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadVatStatus", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnVatStatusWidth - 2) * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfCenter, 1);// Print Title
                iColumnX = iColumnX + m_iColumnVatStatusWidth;
            }
            if (m_bShowNumber == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnNumberWidth - 2) * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);// Print Title
                iColumnX = iColumnX + m_iColumnNumberWidth;
            }
            if (m_bShowUnit == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnUnitWidth - 2) * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfCenter, 1);// Print Title
                iColumnX = iColumnX + m_iColumnUnitWidth;
            }
            // For requisitions (type 9) the four price headers are skipped entirely, including
            // their x advance, because they are the last columns in the order.
            if (m_bShowPricePerUnit == true && (iPrintType != 9))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceBeforeDiscount", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                // With bPrintPrice off, the header text is hidden but the column width is still
                // added, leaving a blank header cell.
                if (bPrintPrice == true)
                {
                    rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnPricePerUnitWidth - 2) * PrntFactor, 25 * PrntHFctr);
                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);// Print Title
                }
                iColumnX = iColumnX + m_iColumnPricePerUnitWidth;
            }
            if (m_bShowDiscount == true && (iPrintType != 9))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadDiscount", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                if (bPrintPrice == true)
                {
                    rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnDiscountWidth - 2) * PrntFactor, 25 * PrntHFctr);
                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);// Print Title
                }
                iColumnX = iColumnX + m_iColumnDiscountWidth;
            }
            if (m_bShowPrice == true && (iPrintType != 9))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceAfterDiscount", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                if (bPrintPrice == true)
                {
                    rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnPriceWidth - 2) * PrntFactor, 25 * PrntHFctr);
                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);// Print Title
                }
                iColumnX = iColumnX + m_iColumnPriceWidth;
            }
            if (m_bShowSumPrice == true && (iPrintType != 9))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadSumPrice", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                if (bPrintPrice == true)
                {
                    rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, 145 * PrntHFctr, (m_iColumnSumPriceWidth - 2) * PrntFactor, 25 * PrntHFctr);
                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);// Print Title
                }
                iColumnX = iColumnX + m_iColumnSumPriceWidth;
            }


            // i numbers the comment lines below the table. Starting at 1 puts the first at y 170 +
            // (8 + 1) * 25 = 395, leaving the 25-unit band under the table for the money line and
            // footer.
            i = 1;
            if (bPrintComment == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out tText, out f1);
                tBuff = tText;
                // The bill comment is prefixed by "-" and its label, for example "-Note deliver by
                // noon".
                tBuff = "-" + tText + " " + tempComment;
                rDraw = new RectangleF(1 * PrntFactor, (170 + (maxline + i) * 25) * PrntHFctr, (597) * PrntFactor, 25 * PrntHFctr);
                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
                i++;
            }
            if (iPrintType != 9)
            {
                // This lookup is needed only for its font. The two fixed comment lines print
                // without a label, each prefixed by "-", and each consumes a line only when
                // non-empty.
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out tText, out f1);
                if (sCommentLine1 != "")
                {
                    tBuff = "-" + sCommentLine1;
                    rDraw = new RectangleF(1 * PrntFactor, (170 + (maxline + i) * 25) * PrntHFctr, (597) * PrntFactor, 25 * PrntHFctr);
                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
                    i++;
                }
                if (sCommentLine2 != "")
                {
                    tBuff = "-" + sCommentLine2;
                    rDraw = new RectangleF(1 * PrntFactor, (170 + (maxline + i) * 25) * PrntHFctr, (597) * PrntFactor, 25 * PrntHFctr);
                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);// Print Title
                    i++;
                }
            }


            //ผู้ส่ง
            if (iPrintType == 0 || iPrintType == 1 || iPrintType == 9)
            {
                // Caption for the middle signature box. Types 0, 1 and 9 use Sender, types 2, 3, 4
                // and 7 use Collector, and type 8 uses the Collector font with
                // m_strBillSignatureType as text.
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Sender", m_fFontLevel, out tText, out f1);
                tBuff = tText;
            }
            else if (iPrintType == 2 || iPrintType == 3 || iPrintType == 4 || iPrintType == 7)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Collector", m_fFontLevel, out tText, out f1);
                tBuff = tText;
            }
            else if (iPrintType == 8)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Collector", m_fFontLevel, out tText, out f1);
                tBuff = m_strBillSignatureType;
            }
            // The three signature boxes are 200 units wide at x 1, 220 and 440. Their captions sit
            // under the signing line at y 505.
            rDraw = new RectangleF(220 * PrntFactor, 505 * PrntHFctr, 200 * PrntFactor, 25 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfCenter, 1);// Print Title



            //ลายเซ็น
            if (iPrintType == 0 || iPrintType == 1 || iPrintType == 8)
            {
                // The middle box shows the sender's signature image for types 0, 1 and 8 and the
                // money receiver's for all others. Each needs both the image and its print flag,
                // and is drawn in the 33-unit band just above the line.
                if (m_imgSender != null && bPrintSenderSignature != false)
                {
                    rDraw = new RectangleF(220 * PrntFactor, 470 * PrntHFctr, 200 * PrntFactor, 33 * PrntHFctr);
                    myClass.myDrawImage(ev.Graphics, rDraw, m_imgSender);
                }
            }
            else
            {
                if (m_imgMoneyReceive != null && bPrintMoneyReceiveSignature != false)
                {
                    rDraw = new RectangleF(220 * PrntFactor, 470 * PrntHFctr, 200 * PrntFactor, 33 * PrntHFctr);
                    myClass.myDrawImage(ev.Graphics, rDraw, m_imgMoneyReceive);
                }
            }

            //ผู้รับ
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Receiver", m_fFontLevel, out tText, out f1);
            // The left box is for the receiver. Its second caption, ReceiveConfirm, sits at y 525
            // with height 23, ending at 548 inside the 551-unit page.
            tBuff = tText;
            rDraw = new RectangleF(1 * PrntFactor, 505 * PrntHFctr, 200 * PrntFactor, 25 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfCenter, 1);// Print Title
            //ยืนยัน
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ReceiveConfirm", m_fFontLevel, out tText, out f1);
            tBuff = tText;
            rDraw = new RectangleF(1 * PrntFactor, 525 * PrntHFctr, 200 * PrntFactor, 23 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfCenter, 1);// Print Title
            //ผู้อนุมัติ
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Approver", m_fFontLevel, out tText, out f1);
            tBuff = tText;
            // The right box is for the approver, and its signature image uses the same 470 to 503
            // band as the middle box.
            rDraw = new RectangleF(440 * PrntFactor, 505 * PrntHFctr, 200 * PrntFactor, 25 * PrntHFctr);
            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfCenter, 1);// Print Title
            //ลายเซ็น
            if (m_imgApprover != null && bPrintApproverSignature != false)
            {
                rDraw = new RectangleF(440 * PrntFactor, 470 * PrntHFctr, 200 * PrntFactor, 33 * PrntHFctr);
                myClass.myDrawImage(ev.Graphics, rDraw, m_imgApprover);
            }

            // Signing lines under each of the three boxes, drawn after the captions and images.
            ev.Graphics.DrawLine(PenB, 1 * PrntFactor, 505 * PrntHFctr, 200 * PrntFactor, 505 * PrntHFctr);
            ev.Graphics.DrawLine(PenB, 220 * PrntFactor, 505 * PrntHFctr, (220 + 200) * PrntFactor, 505 * PrntHFctr);
            ev.Graphics.DrawLine(PenB, 440 * PrntFactor, 505 * PrntHFctr, (440 + 200) * PrntFactor, 505 * PrntHFctr);



            // Resets f1 to the table text font for the item rows. Earlier header and signature
            // lookups left f1 holding the last caption's font.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out tText, out f1);
            // Print Record pack to Print Page
            SwContinue = true;
            // iCountLine is the row slot on this page (0 to 7), while iCountItem keeps counting
            // Print rows across pages. So page 2 of a sell resumes at Print row 8.
            iCountLine = 0;
            // Stops when the Print table is exhausted or this page's eight slots are filled,
            // whichever comes first.
            while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count & SwContinue)
            {
                // LineType selects the layout: 1 is a full item row, 2, 5 and 7 are serial number
                // rows, 3 is a text-only row, 4 is a sub-row under a name, 9 is a requisition name
                // row, and 8 and 10 use their own layouts. Any other value leaves the slot blank.
                lSerialLine = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                tItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                tProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                tBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
                tProductName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                // Colour and size may be null in the Print table and become empty strings. The
                // other columns go through Convert.ToString, which yields "" for DBNull.
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] != DBNull.Value)
                {
                    tColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    tColorName = "";
                }
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] != DBNull.Value)
                {
                    tSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    tSizeName = "";
                }
                // Quantities and prices arrive as already formatted strings and are drawn as they
                // are. This row loop does no number formatting.
                tNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                tLUnit = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
                tPriceBD = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
                tDiscount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();
                tPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
                tSumPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();
                tLocation = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Location"]).TrimEnd();
                tComment = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Comment"]).TrimEnd();
                tVatMark = "";

                // A null VatStatus leaves tVatMark empty, so the VAT column stays blank.
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["VatStatus"] != DBNull.Value)
                {
                    bCheckHaveVat = Convert.ToBoolean(PrintDataSet.Tables["Print"].Rows[iCountItem]["VatStatus"]);
                    if (bCheckHaveVat == true)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "HaveVat", m_fFontLevel, out tText, out f2);
                        tBuff = tText;
                        tVatMark = tBuff;
                    }
                    else
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "NotHaveVat", m_fFontLevel, out tText, out f2);
                        tBuff = tText;
                        tVatMark = tBuff;
                    }
                }

                // Print Data and Row.
                if (lSerialLine == 1)
                {

                    #region PrintSellData

                    // The full item row walks the same column order and widths as the grid and
                    // header, at y 170 + iCountLine * 25. The fifth slot on a page (iCountLine 4)
                    // therefore sits at y 270.
                    iColumnX = 0;
                    if (m_bShowItem == true)
                    {
                        rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnItemWidth - 2) * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tItem, f1, sfRight, 1);
                        iColumnX = iColumnX + m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode == true)
                    {
                        rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnProductCodeWidth - 2) * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tProductCode, f1, sfLeft, 1);
                        iColumnX = iColumnX + m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode == true)
                    {
                        rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnBarcodeWidth - 2) * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tBarcode, f1, sfLeft, 1);
                        iColumnX = iColumnX + m_iColumnBarcodeWidth;
                    }
                    if (m_bShowName == true)
                    {
                        rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnNameWidth - 2) * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tProductName, f1, sfLeft, 1);
                        iColumnX = iColumnX + m_iColumnNameWidth;
                    }
                    if (m_bShowProductColor == true)
                    {
                        rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnProductColorWidth - 2) * PrntFactor, 25 * PrntHFctr);
                        // Colour and size cells use fTable, while the other cells use f1; both
                        // come from the TextInTable entry.
                        myClass.myDrawString(ev.Graphics, rDraw, tColorName, fTable, sfLeft, 1);
                        iColumnX = iColumnX + m_iColumnProductColorWidth;
                    }
                    if (m_bShowProductSize == true)
                    {
                        rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnProductSizeWidth - 2) * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tSizeName, fTable, sfLeft, 1);
                        iColumnX = iColumnX + m_iColumnProductSizeWidth;
                    }
                    if (m_bShowLocation == true)
                    {
                        rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnLocationWidth - 2) * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tLocation, f1, sfLeft, 1);
                        iColumnX = iColumnX + m_iColumnLocationWidth;
                    }
                    if (m_bShowLineComment == true)
                    {
                        rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnLineCommentWidth - 2) * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tComment, f1, sfLeft, 1);
                        iColumnX = iColumnX + m_iColumnLineCommentWidth;
                    }
                    if (m_bShowVatStatus == true)
                    {
                        rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnVatStatusWidth - 2) * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tVatMark, f1, sfCenter, 1);
                        iColumnX = iColumnX + m_iColumnVatStatusWidth;
                    }
                    if (m_bShowNumber == true)
                    {
                        rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnNumberWidth - 2) * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tNumber, f1, sfRight, 1);
                        iColumnX = iColumnX + m_iColumnNumberWidth;
                    }
                    if (m_bShowUnit == true)
                    {
                        rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnUnitWidth - 2) * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tLUnit, f1, sfCenter, 1);
                        iColumnX = iColumnX + m_iColumnUnitWidth;
                    }
                    // Price cells follow the header rules: they are skipped for requisitions, and
                    // when bPrintPrice is off the text is hidden but the width is kept.
                    if (m_bShowPricePerUnit == true && (iPrintType != 9))
                    {
                        if (bPrintPrice == true)
                        {
                            rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnPricePerUnitWidth - 2) * PrntFactor, 25 * PrntHFctr);
                            myClass.myDrawString(ev.Graphics, rDraw, tPriceBD, f1, sfRight, 1);
                        }
                        iColumnX = iColumnX + m_iColumnPricePerUnitWidth;
                    }
                    if (m_bShowDiscount == true && (iPrintType != 9))
                    {
                        if (bPrintPrice == true)
                        {
                            // A discount holding a "/" is drawn as two stacked parts. "10%/50"
                            // prints "10%" in a 20-unit rect starting 3 units above the row and
                            // "50" in one starting 8 units below the row top. Text without a slash
                            // prints normally, and only the first two parts are used.
                            String[] spStr1 = tDiscount.Split('/');
                            if (spStr1.Length == 1)
                            {
                                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnDiscountWidth - 2) * PrntFactor, 25 * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tDiscount, f1, sfRight, 1);
                            }
                            else
                            {
                                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (167 + iCountLine * 25) * PrntHFctr, (m_iColumnDiscountWidth - 2) * PrntFactor, 20 * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, spStr1[0], f1, sfRight, 1);

                                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (178 + iCountLine * 25) * PrntHFctr, (m_iColumnDiscountWidth - 2) * PrntFactor, 20 * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, spStr1[1], f1, sfRight, 1);
                            }
                        }
                        iColumnX = iColumnX + m_iColumnDiscountWidth;
                    }
                    if (m_bShowPrice == true && (iPrintType != 9))
                    {
                        if (bPrintPrice == true)
                        {
                            rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnPriceWidth - 2) * PrntFactor, 25 * PrntHFctr);
                            myClass.myDrawString(ev.Graphics, rDraw, tPrice, f1, sfRight, 1);
                        }
                        iColumnX = iColumnX + m_iColumnPriceWidth;
                    }
                    if (m_bShowSumPrice == true && (iPrintType != 9))
                    {
                        if (bPrintPrice == true)
                        {
                            rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnSumPriceWidth - 2) * PrntFactor, 25 * PrntHFctr);
                            myClass.myDrawString(ev.Graphics, rDraw, tSumPrice, f1, sfRight, 1);
                        }
                        iColumnX = iColumnX + m_iColumnSumPriceWidth;
                    }
                    #endregion

                }
                else if (lSerialLine == 2 || lSerialLine == 5 || lSerialLine == 7)
                {
                    // The name field holds tab-separated serial numbers, and each becomes its own
                    // cell across the text area.
                    Col11 = tProductName.Split('\t');

                    // Print Serial No.
                    iSNStartX = iColumn + iParagraphWidth;
                    // The serial area starts one paragraph indent right of the name column and
                    // ends 5 units before the sum price column.
                    iSNAreaWidth = iColumnEnd - iSNStartX - 5;
                    for (iSN = 0; iSN < Col11.Length; iSN++)
                    {
                        tBuff = Col11[iSN];
                        // Cells are placed at fixed slots using integer division. An area of 625
                        // units with four per line gives (625 / 4) * iSN = 156 * iSN, so x offsets
                        // of 0, 156, 312 and 468 from the start. With iMaxSNPerLine at 0 the cell
                        // is placed at the area start.
                        if (iMaxSNPerLine != 0)
                        {
                            iColumnX = iSNStartX + iSNAreaWidth / iMaxSNPerLine * iSN;
                        }
                        else
                        {
                            iColumnX = iSNStartX;
                        }
                        // A white fill under each serial cell covers the vertical grid lines that
                        // cross the text area, so the serial numbers read as a band of their own.
                        ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(iColumnX * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (iSNAreaWidth / iMaxSNPerLine) * PrntFactor, 25 * PrntHFctr));
                        if (bPrintBorder == true)
                        {
                            // When borders are on, each serial cell gets a thin light grey outline
                            // instead of the black grid.
                            ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, 0.5f), iColumnX * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (iSNAreaWidth / iMaxSNPerLine) * PrntFactor, 25 * PrntHFctr);
                        }
                        rDraw = new RectangleF(iColumnX * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (iSNAreaWidth / iMaxSNPerLine) * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                    }
                }
                else if (lSerialLine == 3) // Text Only
                {
                    // A text-only row is one white-filled cell across the same area as a serial
                    // row, with the name text left-aligned and no other columns.
                    iSNStartX = iColumn + iParagraphWidth;
                    iSNAreaWidth = iColumnEnd - iSNStartX - 5;
                    tBuff = tProductName;
                    ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(iSNStartX * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (iSNAreaWidth) * PrntFactor, 25 * PrntHFctr));
                    if (bPrintBorder == true)
                    {
                        ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, 0.5f), iSNStartX * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (iSNAreaWidth) * PrntFactor, 25 * PrntHFctr);
                    }

                    rDraw = new RectangleF(iSNStartX * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (iSNAreaWidth) * PrntFactor, 25 * PrntHFctr);
                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                }
                else if (lSerialLine == 4) // SN for name only
                {
                    // Line type 4 draws nothing when the name column is hidden. The slot is still
                    // consumed and iCountItem still advances.
                    if (m_bShowName == true)
                    {
                        iColumnX = 0;
                        // The item number cell is left empty on this sub-row, and only its width
                        // is skipped.
                        if (m_bShowItem == true)
                        {
                            iColumnX = iColumnX + m_iColumnItemWidth;
                        }
                        if (m_bShowProductCode == true)
                        {
                            rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnProductCodeWidth - 2) * PrntFactor, 25 * PrntHFctr);
                            myClass.myDrawString(ev.Graphics, rDraw, tProductCode, f1, sfLeft, 1);
                            iColumnX = iColumnX + m_iColumnProductCodeWidth;
                        }
                        if (m_bShowBarcode == true)
                        {
                            rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnBarcodeWidth - 2) * PrntFactor, 25 * PrntHFctr);
                            myClass.myDrawString(ev.Graphics, rDraw, tBarcode, f1, sfLeft, 1);
                            iColumnX = iColumnX + m_iColumnBarcodeWidth;
                        }
                        // Jumps to the name column start, which equals the sum of the shown
                        // leading columns, so the "- " prefixed text lines up under the parent
                        // row's name.
                        iColumnX = iColumn;
                        tBuff = "- " + tProductName;
                        rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnNameWidth - 2) * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                        iColumnX = iColumnX + m_iColumnNameWidth;
                        // Colour and size are drawn only when non-empty, but their widths are
                        // always added so the later cells stay aligned with the grid.
                        if (m_bShowProductColor == true)
                        {
                            if (tColorName != "")
                            {
                                tBuff = tColorName;
                                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnProductColorWidth - 2) * PrntFactor, 25 * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, fTable, sfLeft, 1);
                            }
                            iColumnX = iColumnX + m_iColumnProductColorWidth;
                        }
                        if (m_bShowProductSize == true)
                        {
                            if (tSizeName != "")
                            {
                                tBuff = tSizeName;
                                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnProductSizeWidth - 2) * PrntFactor, 25 * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, fTable, sfLeft, 1);
                            }
                            iColumnX = iColumnX + m_iColumnProductSizeWidth;
                        }
                        // Location and line comment columns stay blank on this sub-row, and only
                        // their widths are skipped.
                        if (m_bShowLocation == true)
                        {
                            iColumnX = iColumnX + m_iColumnLocationWidth;
                        }
                        if (m_bShowLineComment == true)
                        {
                            iColumnX = iColumnX + m_iColumnLineCommentWidth;
                        }
                        if (m_bShowNumber == true)
                        {
                            if (tNumber != "")
                            {
                                tBuff = tNumber;
                                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnNumberWidth - 2) * PrntFactor, 25 * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                            }
                            iColumnX = iColumnX + m_iColumnNumberWidth;
                        }
                        if (m_bShowUnit == true)
                        {
                            // The unit is drawn only when a quantity is present, so a blank
                            // quantity also blanks the unit.
                            if (tNumber != "")
                            {
                                tBuff = tLUnit;
                                rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnUnitWidth - 2) * PrntFactor, 25 * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfCenter, 1);
                            }
                            iColumnX = iColumnX + m_iColumnUnitWidth;
                        }
                        // Of the price columns, this sub-row fills only the price after discount.
                        // There is no unit price, discount or sum cell, and x is not advanced past
                        // those columns.
                        if (m_bShowPrice == true && (iPrintType != 9))
                        {
                            if (tPrice != "")
                            {
                                if (bPrintPrice == true)
                                {
                                    tBuff = tPrice;
                                    rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnPriceWidth - 2) * PrntFactor, 25 * PrntHFctr);
                                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                                }
                            }
                            iColumnX = iColumnX + m_iColumnPriceWidth;
                        }
                    }
                }
                else if (lSerialLine == 8)
                {
                    // Line type 8 starts its text at the fixed layout x 45 rather than the name
                    // column. Its text runs to 5 units before the sum price column.
                    iSNStartX = 45;
                    iSNAreaWidth = iColumnEnd - iSNStartX - 5;
                    tBuff = tProductName;
                    ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(iSNStartX * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (iSNAreaWidth) * PrntFactor, 25 * PrntHFctr));
                    if (bPrintBorder == true)
                    {
                        ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, 0.5f), iSNStartX * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (iSNAreaWidth) * PrntFactor, 25 * PrntHFctr);
                    }
                    rDraw = new RectangleF(iSNStartX * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (iSNAreaWidth) * PrntFactor, 25 * PrntHFctr);
                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);

                    // The row's own sum price, if any, is drawn in the sum price column, starting
                    // at iColumnEnd plus the usual 2-unit inset.
                    if (tSumPrice != "")
                    {
                        if (bPrintPrice == true)
                        {
                            tBuff = tSumPrice;
                            rDraw = new RectangleF(((iColumnEnd) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnSumPriceWidth - 2) * PrntFactor, 25 * PrntHFctr);
                            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                        }
                    }
                }
                else if (lSerialLine == 9) // Print For Requisition
                {
                    #region Print
                    // A requisition row prints only the product name, in the name column, with
                    // every leading column skipped.
                    iColumnX = 0;
                    if (m_bShowItem == true)
                    {
                        iColumnX = iColumnX + m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode == true)
                    {
                        iColumnX = iColumnX + m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode == true)
                    {
                        iColumnX = iColumnX + m_iColumnBarcodeWidth;
                    }
                    if (m_bShowName == true)
                    {
                        rDraw = new RectangleF(((iColumnX) + 2) * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (m_iColumnNameWidth - 2) * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tProductName, f1, sfLeft, 1);
                        iColumnX = iColumnX + m_iColumnNameWidth;
                    }
                    #endregion
                }
                else if (lSerialLine == 10)
                {
                    iColumnX = 0;
                    if (m_bShowItem == true)
                    {
                        iColumnX = iColumnX + m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode == true)
                    {
                        iColumnX = iColumnX + m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode == true)
                    {
                        iColumnX = iColumnX + m_iColumnBarcodeWidth;
                    }
                    int iTextX;
                    int iTextWidth;

                    // Line type 10 indents its text by iParagraphWidthTextUnderProduct inside the
                    // name column, shrinking the usable width by the same amount so it still ends
                    // at the column's right edge.
                    iTextX = iColumnX + iParagraphWidthTextUnderProduct;
                    iTextWidth = m_iColumnNameWidth - iParagraphWidthTextUnderProduct;
                    tBuff = tProductName;
                    // This row bypasses myDrawString and draws directly in black with fTable.
                    ev.Graphics.DrawString(tBuff, fTable, Brushes.Black, new RectangleF(iTextX * PrntFactor, (170 + iCountLine * 25) * PrntHFctr, (iTextWidth) * PrntFactor, 25 * PrntHFctr), sfLeft);
                }
                // Advances to the next slot until slot 7. Filling slot 7 (the eighth row) clears
                // SwContinue, so this page ends with iCountItem pointing at the first row of the
                // next page.
                iCountItem++;
                if (iCountLine < maxline - 1)
                {
                    iCountLine++;
                }
                else
                {
                    SwContinue = false;
                }
            }


            // Horizontal table rules: the header top at 145, the header bottom at 170 and the
            // table bottom at 370, across the full 900-unit width.
            ev.Graphics.DrawLine(PenB, 1 * PrntFactor, 145 * PrntHFctr, (1 + 899) * PrntFactor, 145 * PrntHFctr);
            ev.Graphics.DrawLine(PenB, 1 * PrntFactor, (145 + 25) * PrntHFctr, (1 + 899) * PrntFactor, (145 + 25) * PrntHFctr);
            ev.Graphics.DrawLine(PenB, 1 * PrntFactor, (170 + maxline * 25) * PrntHFctr, (1 + 899) * PrntFactor, (170 + maxline * 25) * PrntHFctr);

            if (iPrintType != 9)
            {
                // Boxes the 23-unit band under the table from x 1 to 645, where the total in words
                // and the optional weight and points cells go. Requisitions get no band.
                ev.Graphics.DrawLine(PenB, 1 * PrntFactor, (170 + maxline * 25 + lPageFooter) * PrntHFctr, 645 * PrntFactor, (170 + maxline * 25 + lPageFooter) * PrntHFctr);

                ev.Graphics.DrawLine(PenB, 1 * PrntFactor, (170 + maxline * 25) * PrntHFctr, 1 * PrntFactor, (170 + maxline * 25 + lPageFooter) * PrntHFctr);
                ev.Graphics.DrawLine(PenB, 645 * PrntFactor, (170 + maxline * 25) * PrntHFctr, 645 * PrntFactor, (170 + maxline * 25 + lPageFooter) * PrntHFctr);
            }

            // The totals block appears only on the last page of a sell and never for requisitions.
            // With 19 rows and 3 pages, it draws when iCountPage reaches 3.
            if (iCountPage == PageCount && iPrintType != 9)
            {
                if (bPrintPrice == true)
                {
                    // With no VAT percent, discount, charge or adjustment, the footer holds just
                    // the grand total.
                    if (cVatDiscount == 0 && cParcent == 0 && cChargeMoney == 0 && cAdjustMoney == 0)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out tText, out f1);
                        tBuff = tText;
                        rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 120 * PrntFactor, lPageFooter * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                        // Every money value is divided by m_dExchangeRate before formatting, so a
                        // TotalPrice of 3500 at a rate of 35 prints as 100 in the format myClass
                        // supplies.
                        tCalc = cSumPrice / m_dExchangeRate;
                        tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                        iFooterLine++;
                    }
                    else
                    {
                        // Discount, charge and adjustment lines appear only when
                        // bPrintBillPBD_DC_Charge is set. TotalAmount, taken from the Money
                        // column, heads them if any of the three is non-zero.
                        if (bPrintBillPBD_DC_Charge)
                        {
                            if ((cParcent != 0) || (cChargeMoney != 0) || (cAdjustMoney != 0))
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalAmount", m_fFontLevel, out tText, out f1);
                                tBuff = tText;
                                rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 120 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                                tCalc = cMoney / m_dExchangeRate;
                                tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                                iFooterLine++;
                            }
                            // Only a positive value in the DiscountMoney column gets a discount
                            // line; zero or negative values print nothing here.
                            if (cParcent > 0)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillDiscount", m_fFontLevel, out tText, out f1);
                                tBuff = tText;
                                rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 120 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                                tCalc = cParcent / m_dExchangeRate;
                                tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                                iFooterLine++;
                            }
                            if (cChargeMoney > 0)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillCharge", m_fFontLevel, out tText, out f1);
                                // The charge label carries its percentage with two decimals, for
                                // example "Charge 5.00%". The amount column shows ChargeMoney
                                // converted by the exchange rate.
                                tBuff = tText + " " + cChargePercent.ToString("#0.00") + "%";
                                rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                                tCalc = cChargeMoney / m_dExchangeRate;
                                tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                                iFooterLine++;
                            }
                            if (cAdjustMoney > 0)
                            {
                                // A positive adjustment prints under BillAdjustUp. A negative one
                                // prints under BillAdjustDown with its sign removed, so an
                                // AdjustMoney of -20 shows 20.
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillAdjustUp", m_fFontLevel, out tText, out f1);
                                tBuff = tText;
                                rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 120 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                                tCalc = cAdjustMoney / m_dExchangeRate;
                                tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                                iFooterLine++;
                            }
                            else if (cAdjustMoney < 0)
                            {
                                decimal cTemp;
                                cTemp = 0;
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillAdjustDown", m_fFontLevel, out tText, out f1);
                                tBuff = tText;
                                rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 120 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                                cTemp = cAdjustMoney * -1;
                                tCalc = cTemp / m_dExchangeRate;
                                tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                                iFooterLine++;
                            }


                        }


                        // With no VAT percent the breakdown is skipped and only the grand total
                        // follows.
                        if (cVatDiscount == 0)
                        {
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out tText, out f1);
                            tBuff = tText;
                            rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 120 * PrntFactor, lPageFooter * PrntHFctr);
                            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                            tCalc = cSumPrice / m_dExchangeRate;
                            tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                            iFooterLine++;
                        }
                        else
                        {
                            // The VAT breakdown needs bPrintPriceBV. When PriceNV is non-zero, it
                            // is shown with PriceV, if that is also non-zero. Otherwise PriceBV is
                            // shown under the Total label.
                            if (bPrintPriceBV)
                            {
                                if (cSumVatMoney != 0)
                                {
                                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalNoVat", m_fFontLevel, out tText, out f1);
                                    tBuff = tText;
                                    rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 120 * PrntFactor, lPageFooter * PrntHFctr);
                                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                                    tCalc = cSumVatMoney / m_dExchangeRate;
                                    tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                    rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                                    iFooterLine++;

                                    if (cSumVat != 0)
                                    {
                                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalVat", m_fFontLevel, out tText, out f1);
                                        tBuff = tText;
                                        rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 120 * PrntFactor, lPageFooter * PrntHFctr);
                                        myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                                        tCalc = cSumVat / m_dExchangeRate;
                                        tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                        rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                                        myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                                        iFooterLine++;
                                    }
                                }
                                else
                                {
                                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Total", m_fFontLevel, out tText, out f1);
                                    tBuff = tText;
                                    rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 120 * PrntFactor, lPageFooter * PrntHFctr);
                                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                                    tCalc = cVatSum / m_dExchangeRate;
                                    tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                    rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                                    iFooterLine++;
                                }

                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "VAT", m_fFontLevel, out tText, out f1);
                                // The VAT percentage goes through the same money format as
                                // amounts, so 7 prints with the configured decimal places, for
                                // example "VAT 7.00%".
                                tBuff = tText + " " + cVatDiscount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
                                rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 120 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                                // The VAT amount is worked out here as TotalPrice minus PriceBV
                                // rather than read from the PriceV column. For example, 107 minus
                                // 100 prints as 7.
                                cSumVat = cSumPrice - cVatSum;
                                tCalc = cSumVat / m_dExchangeRate;
                                tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                                iFooterLine++;
                            }

                            // Grand total after the VAT breakdown, using TotalPrice, the same
                            // value as in the other branches.
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out tText, out f1);
                            tBuff = tText;
                            rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 120 * PrntFactor, lPageFooter * PrntHFctr);

                            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                            tCalc = cSumPrice / m_dExchangeRate;
                            tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                            iFooterLine++;
                        }
                    }

                    // Deposit and balance appear only when bPrintUnpaid is set and something is
                    // still owed.
                    if (bPrintUnpaid == true)
                    {
                        if (cSumLStock != 0)
                        {
                            // The deposit line is skipped once eight totals lines are already
                            // drawn, but the balance line is still added.
                            if (iFooterLine < 8)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Deposit", m_fFontLevel, out tText, out f1);
                                tBuff = tText;
                                rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 100 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                                tCalc = cDiscMoney / m_dExchangeRate;
                                tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                                myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                                iFooterLine++;
                            }
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Balance", m_fFontLevel, out tText, out f1);
                            tBuff = tText;
                            rDraw = new RectangleF(650 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 100 * PrntFactor, lPageFooter * PrntHFctr);
                            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfLeft, 1);
                            tCalc = cSumLStock / m_dExchangeRate;
                            tBuff = tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            rDraw = new RectangleF(750 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 150 * PrntFactor, lPageFooter * PrntHFctr);
                            myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                            iFooterLine++;
                        }
                    }
                    if (bPrintBorder == true)
                    {
                        // Right-hand footer border, from the table bottom down to the last totals
                        // line. Three totals lines give a height of 3 * 23 = 69 units.
                        ev.Graphics.DrawLine(PenB, 645 * PrntFactor, (170 + maxline * 25) * PrntHFctr, 645 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr);
                        ev.Graphics.DrawLine(PenB, 900 * PrntFactor, (170 + maxline * 25) * PrntHFctr, 900 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr);
                        ev.Graphics.DrawLine(PenB, 645 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr, 900 * PrntFactor, (170 + maxline * 25 + (iFooterLine * lPageFooter)) * PrntHFctr);
                    }


                    // Width of the money text in the footer band. It starts at 645 and shrinks by
                    // 151 for the weight cell and 101 for the points cell, so with both shown the
                    // text spans 393 units.
                    iColumnX = 645;
                    if (bPrintTotalWeight == true)
                    {
                        iColumnX = iColumnX - 151;
                    }
                    if (bPrintPoint == true && tempPOINTRECEIVE > 0)
                    {
                        iColumnX = iColumnX - 101;
                    }
                    tCalc = cSumPrice / m_dExchangeRate;
                    // The grand total, converted by the exchange rate and formatted, is passed
                    // through myClass.StringToMoneyString. The result is centred in the band's
                    // left part.
                    tBuff = myClass.StringToMoneyString(tCalc.ToString(myClass.GetDecimalPlacesFormatStringWithComma()));
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out tText, out f1);
                    rDraw = new RectangleF(1 * PrntFactor, (170 + maxline * 25) * PrntHFctr, iColumnX * PrntFactor, 25 * PrntHFctr);
                    myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfCenter, 1);

                    if (bPrintTotalWeight == true)
                    {
                        // Each extra cell is preceded by a separator line at the current x. The x
                        // then moves one unit right, so with both cells the weight occupies 394 to
                        // 544 and the points 545 to 645.
                        ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25 + lPageFooter) * PrntHFctr);
                        iColumnX++;

                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalWeight", m_fFontLevel, out tText, out f1);
                        // The weight text uses m_dTotalGrossWeight with the money decimal format.
                        tBuff = tText + " " + m_dTotalGrossWeight.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        rDraw = new RectangleF(iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr, 150 * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                        iColumnX = iColumnX + 150;
                    }

                    if (bPrintPoint == true && tempPOINTRECEIVE > 0)
                    {
                        ev.Graphics.DrawLine(PenB, iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr, iColumnX * PrntFactor, (170 + maxline * 25 + lPageFooter) * PrntHFctr);
                        iColumnX++;

                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Point", m_fFontLevel, out tText, out f1);
                        // Points are shown only when bPrintPoint is set and PointReceive is above
                        // zero, as a count followed by the Point label.
                        tBuff = tempPOINTRECEIVE.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + tText;
                        rDraw = new RectangleF(iColumnX * PrntFactor, (170 + maxline * 25) * PrntHFctr, 100 * PrntFactor, 25 * PrntHFctr);
                        myClass.myDrawString(ev.Graphics, rDraw, tBuff, f1, sfRight, 1);
                    }
                }
            }
            // Reached when this page used up the sell's last Print row. The Print table is cleared
            // so the next call's empty-table check rebuilds it for the newly loaded sell.
            if (iCountItem >= PrintDataSet.Tables["Print"].Rows.Count)
            {
                // More sells remain: counters are reset and the next sell and branch numbers are
                // loaded through GetSellData, and another page is requested. That page starts as
                // page 1 of the next sell.
                if (iCountSell < lSellNumberArray.Length - 1)
                {
                    ev.HasMorePages = true;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountSell = iCountSell + 1;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountSell];
                    lSellNumber = lSellNumberArray[iCountSell];
                    GetSellData();
                }
                else
                {
                    // After the last sell, the counters and index return to the first sell and its
                    // data is reloaded. A later print run therefore starts from the first sell
                    // with an empty Print table.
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
                // Rows remain for this sell, so another page is requested. iCountItem already
                // points at the first row of that page.
                ev.HasMorePages = true;
            }

        }

    }

}
