/*
 * Draws one page of a full-size sales document on each PrintPage event, using a fixed 902 by 1101
 * unit grid that is scaled to the page's visible bounds. The header, document box and customer box
 * come from the first Sell row, the company table and the customer fields. Item lines come from
 * the Print table, which is built once per sell and then used 23 rows per page. Progress is kept
 * between calls in the shared counters iCountItem, iCountLine, iCountPage and iCountSell, and in
 * the bPageA to bPageG flags. Each set flag gives one full copy, and the last page of a copy
 * clears that flag. After the last copy the handler moves to the next entry of lSellNumberArray,
 * or returns to the first entry and stops.
 */
using System;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// Summary description for SellPrint.
    /// </summary>
    public partial class SellPrint
    {
        /// <summary>
        /// Page handler for the long layout. Each call draws the fixed page furniture again and
        /// then continues the item list from iCountItem. The shared counters must start at zero and
        /// the Print table must be empty on the first page of each sell. The end of this method
        /// sets ev.HasMorePages and restores those conditions before the next copy, the next sell
        /// or the end of the job.
        /// </summary>
        private void PD_PrintPageLong(object sender, PrintPageEventArgs ev)
        {
            bool bHasRoom;
            float fScaleX;
            float fScaleY;
            int iLinePerPage;
            string strText = "";
            string strItem;
            string strProductCode = "";
            string strBarcode = "";
            string strProductName;
            string strNumber;
            string strUnit;
            string strPriceBD;
            string strDiscount = "";
            string strPrice;
            string strSumPrice;
            string strLocation = "";
            string strLineComment = "";
            decimal dPaidMoney = 0;
            decimal dDiscountMoney = 0;
            // One pen of width 1 draws every black rule on the page. The gray cell outlines and
            // the check boxes of the payment area create their own pens.
            Pen penBlack = new Pen(Color.Black, 1);
            // Sets a fixed count of 23 item lines per page. Item rows start at y 290 and are 25
            // units high, so the table body ends at 290 + 23 * 25 = 865. The summary block, the
            // words line and the comment lines are all placed from that value.
            iLinePerPage = (int)23;
            decimal dVatMoney = 0;
            decimal dPercentVat = 0;
            string strBillNumber = "";
            long lDocNumber = 0;
            DateTime dtSell = DateTime.Now;
            decimal dTotalPrice = 0;
            decimal dUnpaid = 0;
            decimal dMoney = 0;
            decimal dPriceBV = 0;
            long lVatType = 0;
            int iLeftColumnsWidth = 0;
            int iSumPriceLeft = 0;
            int iTextWidth = 0;
            int iParagraphLeft = 0;
            int iParagraphSpace = 0;
            long lLineType = 0;
            long lLinePerPage = 0;
            long lTotalPage = 0;
            int iColumnLeft = 0;
            DataRow[] drCompany = null;
            Image imgLogo = null;
            string strCurrentDirectory = "";
            float fLogoOffsetX = 0;
            float fLogoOffsetY = 0;
            float fLogoWidth = 0;
            float fLogoHeight = 0;
            string strPONumber = "";
            long lCredit = 0;
            DateTime dtDueDate = DateTime.Now;
            string strOfficerName = "";
            string strDeliveryName = "";
            string strComment = "";
            string strShippingAddress = "";
            string[] strParts = null;
            bool bPrintPaymentBox = false;
            RectangleF rect;
            Font fontText = null;
            long lCompanyID = 0;
            string strCompanyName = "";
            string strCompanyRDBranchName = "";
            string strCompanyAddress = "";
            string strCompanyTel = "";
            string strCompanyFax = "";
            string strCompanyTaxCode = "";
            decimal dPointReceive = 0;
            decimal dPointUse = 0;
            decimal dDCPoint = 0;
            int iSignatureType = 0;
            string strLangText = "";
            Font fontLang = null;
            long lPayType = 0;
            string strColorName = "";
            string strSizeName = "";
            decimal dPriceNV = 0;
            decimal dPriceV = 0;
            bool bVatStatus = true;
            string strVatStatus = "";
            decimal dChargePercent = 0;
            decimal dChargeMoney = 0;
            decimal dAdjustMoney = 0;
            decimal dValue = 0;
            // Summary rows below the table are 20 units high. iSummaryLine counts the rows already
            // drawn, so row n starts at 865 + n * 20. For example, the third row (n = 2) starts at
            // 905.
            long lSummaryLineHeight = (int)20;
            int iSummaryLine = 0;
            string strHDDSN = "";
            Font fontTable = null;

            // Fetches the table font once for the "TextInTable" key. It is used for the colour and
            // size cells and for type 10 lines. The text returned by this call is overwritten
            // before it is used.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out strLangText, out fontTable);

            // These factors turn grid units into page units. For example, a visible width of 827
            // gives fScaleX of about 0.917, so grid x 900 lands near 825. Every coordinate below
            // is multiplied by fScaleX or fScaleY.
            fScaleX = (float)ev.Graphics.VisibleClipBounds.Width / (float)902;
            fScaleY = (float)ev.Graphics.VisibleClipBounds.Height / (float)1101;

            // CompanyID may be null and then stays 0, which selects the shop's own header fields
            // further down. The other Sell columns read here, apart from the three point columns,
            // are converted with no null check, so they must hold values.
            if (SellPrintDataSet.Tables["Sell"].Rows[0]["CompanyID"] != DBNull.Value)
            {
                lCompanyID = Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["CompanyID"]);
            }
            dPercentVat = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PercentVat"]);
            strBillNumber = Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["BillNumber"]).TrimEnd();
            lDocNumber = Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["DocNumber"]);
            dTotalPrice = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["TotalPrice"]);
            dPaidMoney = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PaidMoney"]);
            // The outstanding amount is the total price minus the money already paid. For example,
            // a total of 1000 with 400 paid gives 600. It prints as the Balance row only when it
            // is not zero and bPrintUnpaid is set.
            dUnpaid = dTotalPrice - dPaidMoney;
            dMoney = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["Money"]);
            dDiscountMoney = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["DiscountMoney"]);
            dChargePercent = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["ChargePercent"]);
            dChargeMoney = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["ChargeMoney"]);
            dAdjustMoney = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["AdjustMoney"]);
            dPriceNV = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PriceNV"]);
            dPriceV = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PriceV"]);
            dPriceBV = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PriceBV"]);
            lVatType = Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["VatType"]);
            dtSell = Convert.ToDateTime(SellPrintDataSet.Tables["Sell"].Rows[0]["DateTime"]);
            strPONumber = Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["PONumber"]).TrimEnd();
            lCredit = Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["Credit"]);
            // The due date is the sale time plus the credit days. It appears on the page only when
            // bPrintCreditTerm is set and the credit is above 0.
            dtDueDate = dtSell.AddDays((double)lCredit);
            strOfficerName = Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["OfficerName"]).TrimEnd();
            strDeliveryName = Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["DeliveryName"]).TrimEnd();
            strShippingAddress = Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["ShippingAddress"]).TrimEnd();
            strComment = Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["Comment"]).TrimEnd();
            strHDDSN = Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["HDDSN"]).TrimEnd();
            lPayType = Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["PayType"]);
            // The point columns may be null and then stay 0. A zero dPointReceive keeps the points
            // cell beside the amount in words from being drawn.
            if (SellPrintDataSet.Tables["Sell"].Rows[0]["PointReceive"] != DBNull.Value)
            {
                dPointReceive = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PointReceive"]);
            }
            if (SellPrintDataSet.Tables["Sell"].Rows[0]["PointUse"] != DBNull.Value)
            {
                dPointUse = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PointUse"]);
            }
            if (SellPrintDataSet.Tables["Sell"].Rows[0]["DCPoint"] != DBNull.Value)
            {
                dDCPoint = Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["DCPoint"]);
            }

            // Looks up the company row with a DataTable filter such as "ID = 12". If no row
            // matches, all company strings stay empty. Because lCompanyID is still above 0, the
            // header then shows those empty strings and not the shop's own data.
            if (lCompanyID > 0)
            {
                drCompany = CompanyDataSet.Tables["Company"].Select("ID = " + Convert.ToString(lCompanyID));
                if (drCompany.Length > 0)
                {
                    strCompanyName = Convert.ToString(drCompany[0]["Name"]).TrimEnd();
                    // The RD branch name is optional. When it is empty, no bracketed suffix is
                    // added to the company name.
                    if (drCompany[0].IsNull("RDBranchName") == false)
                    {
                        strCompanyRDBranchName = Convert.ToString(drCompany[0]["RDBranchName"]).TrimEnd();
                    }
                    else
                    {
                        strCompanyRDBranchName = "";
                    }
                    strCompanyAddress = Convert.ToString(drCompany[0]["Address"]).TrimEnd();
                    strCompanyTel = Convert.ToString(drCompany[0]["Tel"]).TrimEnd();
                    strCompanyFax = Convert.ToString(drCompany[0]["Fax"]).TrimEnd();
                    strCompanyTaxCode = Convert.ToString(drCompany[0]["TaxCode"]).TrimEnd();
                }
            }

            // Called on every page, before any customer field such as sCustomerName or
            // sCustomerAddress is drawn. It takes the current sell and branch numbers.
            GetCustomerData(lSellNumber, lBranchNumber);

            // Adds up the widths of the visible columns left of the product name (item, product
            // code, barcode). Paragraph lines and type 4 names are placed from this sum.
            iLeftColumnsWidth = 0;
            if (m_bShowItem) iLeftColumnsWidth += m_iColumnItemWidth;
            if (m_bShowProductCode) iLeftColumnsWidth += m_iColumnProductCodeWidth;
            if (m_bShowBarcode) iLeftColumnsWidth += m_iColumnBarcodeWidth;

            // The sum price column is anchored so that it ends at grid x 900. For example, a sum
            // price width of 100 puts its left edge at 800. Type 8 lines also draw their amount
            // from this edge.
            iSumPriceLeft = 900 - m_iColumnSumPriceWidth;
            lLinePerPage = iLinePerPage;
            // Text width is the space between the left columns and the sum price column, less a
            // 5-unit gap and the paragraph indent. For example, 800 - 140 - 5 = 655, then minus
            // iParagraphWidth. The value is passed on when the Print table is built.
            iTextWidth = iSumPriceLeft - iLeftColumnsWidth - 5;
            iTextWidth = iTextWidth - iParagraphWidth;

            // The Print table is filled only while it is empty, which is the first page of each
            // sell. Later pages and later copies reuse the same rows. The table is cleared only
            // when the handler moves to another sell or ends the job.
            if(PrintDataSet.Tables["Print"].Rows.Count==0)
            {
                FillValueInPrintDataSet(ev, fScaleX, fScaleY, fontTable, m_iColumnNameWidth, iTextWidth, dTotalPrice);
            }

            // The page count is the row count divided by the lines per page, rounded up. For
            // example, 50 rows give 50 / 23 = 2 with remainder 4, so 3 pages. 46 rows give exactly
            // 2 pages.
            if (lLinePerPage != 0)
            {
                lTotalPage = (int)(PrintDataSet.Tables["Print"].Rows.Count / lLinePerPage);
                if (PrintDataSet.Tables["Print"].Rows.Count % lLinePerPage > 0)
                {
                    lTotalPage = lTotalPage + 1;
                }
            }
            else
            {
                lTotalPage = 1;
            }

            //  Print Logo
            if (bPrintLogo)
            {
                // Loads the logo from the current working directory and the image name held by
                // myClass. Any load error is swallowed, so imgLogo stays null and the page prints
                // with no logo.
                try
                {
                    strCurrentDirectory = Directory.GetCurrentDirectory();
                    imgLogo = Image.FromFile(strCurrentDirectory + @"\" + myClass.m_strLogoImageName);
                }
                catch
                {
                }

                if (!(imgLogo == null))
                {
                    fLogoHeight = imgLogo.Height;
                    fLogoWidth = imgLogo.Width;

                    // Fits the logo into a box 150 units wide and 65 high, keeping its aspect
                    // ratio. For example, with both scales at 1, a 300 by 100 image first becomes
                    // 195 by 65. It is then still too wide, so it becomes 150 by 50.
                    float fLogoMaxWidth = 150;
                    float fLogoMaxHeight = 65;
                    if (fLogoHeight > fScaleY * fLogoMaxHeight)
                    {
                        fLogoWidth = fLogoWidth * (fScaleY * fLogoMaxHeight) / fLogoHeight;
                        fLogoHeight = fScaleY * fLogoMaxHeight;
                    }

                    if (fLogoWidth > fScaleX * fLogoMaxWidth)
                    {
                        fLogoHeight = fLogoHeight * (fScaleX * fLogoMaxWidth) / fLogoWidth;
                        fLogoWidth = fScaleX * fLogoMaxWidth;
                    }

                    // Centres a logo that is narrower or shorter than the box. In the 150 by 50
                    // example, the vertical offset is (65 - 50) / 2 = 7.5 and the horizontal
                    // offset stays 0.
                    if (fLogoWidth < fScaleX * fLogoMaxWidth)
                    {
                        fLogoOffsetX = (fScaleX * fLogoMaxWidth - fLogoWidth) / 2;
                    }
                    if (fLogoHeight < fScaleY * fLogoMaxHeight)
                    {
                        fLogoOffsetY = (fScaleY * fLogoMaxHeight - fLogoHeight) / 2;
                    }

                    // The logo box starts at grid x 1, y 5. This is left of the header text
                    // column, which starts at x 160.
                    ev.Graphics.DrawImage(imgLogo, fScaleX * 1 + fLogoOffsetX, fScaleY * 5 + fLogoOffsetY, fLogoWidth, fLogoHeight);
                }
            }

            // The first header line holds the name, with the RD branch name in square brackets
            // when one exists. Own-shop data is used when lCompanyID is 0; otherwise the company
            // row is used.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out strLangText, out fontText);
            strText = "";
            if(bPrintShopName)
            {
                if (lCompanyID == 0)
                {
                    strText = sShopName;
                    if (sRDBranchName != "")
                    {
                        strText = strText + " [" + sRDBranchName + "]";
                    }
                }
                else
                {
                    strText = strCompanyName;
                    if (strCompanyRDBranchName != "")
                    {
                        strText = strText + " [" + strCompanyRDBranchName + "]";
                    }
                }
            }

            // The shop branch name is added only for the shop's own header. When a name is already
            // present, the branch goes in parentheses after the "ShopBranchName" label. Otherwise
            // it stands alone.
            if(bPrintBranchName)
            {
                if (lCompanyID == 0)
                {
                    if (sBranchName != "")
                    {
                        if (strText != "")
                        {
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopBranchName", m_fFontLevel, out strLangText, out fontLang);
                            strText = strText + " (" + strLangText + " " + sBranchName + ")";
                        }
                        else
                        {
                            strText = sBranchName;
                        }
                    }
                }
            }
            // The header text area runs from x 160 to 900, in 25-unit rows at y 1, 25 and 45.
            rect = new RectangleF(fScaleX * 160, fScaleY * 1, fScaleX * 740, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

            // The address line is empty when bPrintShopAddress is off. The empty string is still
            // passed to myDrawString.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out strLangText, out fontText);
            strText = "";
            if (bPrintShopAddress)
            {
                if (lCompanyID == 0)
                {
                    strText = sShopAddress;
                }
                else
                {
                    strText = strCompanyAddress;
                }
            }
            rect = new RectangleF(fScaleX * 160, fScaleY * 25, fScaleX * 740, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

            // The contact line uses the "ShopTel" label and font. Later lookups for fax, tax ID
            // and HDDSN write their font into fontLang, so the whole line keeps the ShopTel font.
            // Parts are joined with single spaces, each as "label : value".
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out strLangText, out fontText);
            strText = "";
            if (bPrintTel)
            {
                if (lCompanyID == 0)
                {
                    if (sShopTel != "")
                    {
                        if (strText != "")
                        {
                            strText = strText + " ";
                        }
                        strText = strText + strLangText + " : " + sShopTel;
                    }
                    if (sShopFax != "")
                    {
                        if (strText != "")
                        {
                            strText = strText + " ";
                        }
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out strLangText, out fontLang);
                        strText = strText + strLangText + " : " + sShopFax;
                    }
                }
                else
                {
                    if (strCompanyTel != "")
                    {
                        if (strText != "")
                        {
                            strText = strText + " ";
                        }
                        strText = strText + strLangText + " : " + strCompanyTel;
                    }
                    if (strCompanyFax != "")
                    {
                        if (strText != "")
                        {
                            strText = strText + " ";
                        }
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out strLangText, out fontLang);
                        strText = strText + strLangText + " : " + strCompanyFax;
                    }
                }
            }
            // The tax ID is added only when bPrintTaxID is set and the chosen tax code is not
            // empty. It comes from the shop when lCompanyID is 0, otherwise from the company row.
            if (bPrintTaxID)
            {
                if (lCompanyID == 0)
                {
                    if (sShopTaxCode != "")
                    {
                        if (strText != "")
                        {
                            strText = strText + " ";
                        }
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out strLangText, out fontLang);
                        strText = strText + strLangText + " : " + sShopTaxCode;
                    }
                }
                else
                {
                    if (strCompanyTaxCode != "")
                    {
                        if (strText != "")
                        {
                            strText = strText + " ";
                        }
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out strLangText, out fontLang);
                        strText = strText + strLangText + " : " + strCompanyTaxCode;
                    }
                }
            }
            // The HDDSN value is added whenever the Sell row holds a non-empty one, whatever the
            // header print flags are.
            if (strHDDSN != "")
            {
                if (strText != "")
                {
                    strText = strText + " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "HDDSN", m_fFontLevel, out strLangText, out fontLang);
                strText = strText + strLangText + " : " + strHDDSN;
            }
            rect = new RectangleF(fScaleX * 160, fScaleY * 45, fScaleX * 740, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

            // The rule under the header at y 70 is drawn only when borders are on.
            if (bPrintBorder)
            {
                ev.Graphics.DrawLine(penBlack, fScaleX * 1, fScaleY * 70, fScaleX * 900, fScaleY * 70);
            }
            // The title comes from the first set page flag, in the order A, B, D, E, F, G. That is
            // the same order in which the last page of a copy clears the flags, so each copy gets
            // its own title.
            if(bPageA)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle9A", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
            }
            else if (bPageB)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle9B", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
            }
            else if (bPageD)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle9D", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
            }
            else if (bPageE)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle9E", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
            }
            else if (bPageF)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle9F", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
            }
            else if (bPageG)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle9G", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
            }
            rect = new RectangleF(fScaleX * 1, fScaleY * 70, fScaleX * 899, fScaleY * 30);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfCenter, (int)1);

            // The page counter goes up before it is used, so the first page after a reset is page
            // 1. It is compared with lTotalPage to find the last page of the current copy.
            iCountPage = iCountPage + 1;
            // The "Page n / total" text appears only when the copy spans more than one page,
            // right-aligned in the top-right corner at y 70.
            if (lTotalPage > 1)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText + " " + Convert.ToString(iCountPage) + " / " + Convert.ToString(lTotalPage);
                rect = new RectangleF(fScaleX * 650, fScaleY * 70, fScaleX * 250, fScaleY * 20);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, 1);
            }

            // Outlines the document box on the right, from x 630 to 900 and y 100 to 260.
            if (bPrintBorder)
            {
                ev.Graphics.DrawLine(penBlack, fScaleX * 630, fScaleY * 100, fScaleX * 900, fScaleY * 100);
                ev.Graphics.DrawLine(penBlack, fScaleX * 630, fScaleY * 260, fScaleX * 900, fScaleY * 260);
                ev.Graphics.DrawLine(penBlack, fScaleX * 630, fScaleY * 100, fScaleX * 630, fScaleY * 260);
                ev.Graphics.DrawLine(penBlack, fScaleX * 900, fScaleY * 100, fScaleX * 900, fScaleY * 260);
            }

            // An empty bill number selects the "DocNo" label with the numeric document number;
            // otherwise the "InvoiceNo" label with the bill number is used. When
            // iSellPrintBranchNumberBeforeInvoice is 1, the branch number and a dash come first.
            // For example, branch 3 and document 1024 give "3-1024".
            if (strBillNumber == "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * 630, fScaleY * 100, fScaleX * 70, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
                strText = "";
                if (iSellPrintBranchNumberBeforeInvoice == 1)
                {
                    strText = strText + lBranchNumber + "-";
                }
                strText = strText + lDocNumber;
                rect = new RectangleF(fScaleX * 725, fScaleY * 100, fScaleX * 175, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
            }
            else
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "InvoiceNo", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * 630, fScaleY * 100, fScaleX * 70, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
                strText = "";
                if (iSellPrintBranchNumberBeforeInvoice == 1)
                {
                    strText = strText + lBranchNumber + "-";
                }
                strText = strText + strBillNumber;
                rect = new RectangleF(fScaleX * 725, fScaleY * 100, fScaleX * 175, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
            }
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DateTime", m_fFontLevel, out strLangText, out fontText);
            strText = strLangText;
            rect = new RectangleF(fScaleX * 630, fScaleY * 120, fScaleX * 70, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

            // The date is shown as day/month/year. When bPrintTime is set, the 24-hour time is
            // added in parentheses. The label is drawn even when bPrintDate is off.
            if (bPrintDate)
            {
                if (!bPrintTime)
                {
                    strText = dtSell.ToString("dd/MM/yyyy");
                }
                else
                {
                    strText = dtSell.ToString("dd/MM/yyyy (HH:mm)");
                }
                rect = new RectangleF(fScaleX * 725, fScaleY * 120, fScaleX * 175, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PONumber", m_fFontLevel, out strLangText, out fontText);
            strText = strLangText;
            rect = new RectangleF(fScaleX * 630, fScaleY * 140, fScaleX * 70, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

            strText = strPONumber;
            rect = new RectangleF(fScaleX * 725, fScaleY * 140, fScaleX * 175, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Credit", m_fFontLevel, out strLangText, out fontText);
            strText = strLangText;
            rect = new RectangleF(fScaleX * 630, fScaleY * 160, fScaleX * 70, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

            // The credit text reads as the day count followed by the "CreditDay" label. A due-date
            // part in parentheses is added only for credit above 0, so a cash sale shows just "0"
            // and the label.
            if (bPrintCreditTerm)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditDay", m_fFontLevel, out strLangText, out fontLang);
                strText = Convert.ToString(lCredit) + " " + strLangText;
                if (lCredit > 0)
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditDueDate", m_fFontLevel, out strLangText, out fontLang);
                    strText = strText + " (" + strLangText + " " + dtDueDate.ToString("dd/MM/yyyy") + ")";
                }
                rect = new RectangleF(fScaleX * 725, fScaleY * 160, fScaleX * 175, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
            }
            
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SalesName", m_fFontLevel, out strLangText, out fontText);
            strText = strLangText;
            rect = new RectangleF(fScaleX * 630, fScaleY * 180, fScaleX * 90, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

            // The salesperson's name comes from OfficerName in the Sell row and prints only when
            // bPrintSalesName is set. The label is always drawn.
            if (bPrintSalesName)
            {
                strText = strOfficerName;
                rect = new RectangleF(fScaleX * 725, fScaleY * 180, fScaleX * 175, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
            }
            // The customer point balance appears only when points printing is on, the balance is
            // not zero and iPrintType is not 9.
            if (bPrintPoint && dCustomerPoint != 0)
            {
                if (iPrintType != 9)
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PointBalance", m_fFontLevel, out strLangText, out fontText);
                    strText = strLangText;
                    rect = new RectangleF(fScaleX * 630, fScaleY * 200, fScaleX * 90, fScaleY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Point", m_fFontLevel, out strLangText, out fontLang);
                    strText = dCustomerPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strLangText;
                    rect = new RectangleF(fScaleX * 725, fScaleY * 200, fScaleX * 175, fScaleY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
                }
            }

            // Outlines the customer box on the left, from x 1 to 630 and y 100 to 260.
            if (bPrintBorder)
            {
                ev.Graphics.DrawLine(penBlack, fScaleX * 1, fScaleY * 100, fScaleX * 630, fScaleY * 100);
                ev.Graphics.DrawLine(penBlack, fScaleX * 1, fScaleY * 260, fScaleX * 630, fScaleY * 260);
                ev.Graphics.DrawLine(penBlack, fScaleX * 1, fScaleY * 100, fScaleX * 1, fScaleY * 260);
                ev.Graphics.DrawLine(penBlack, fScaleX * 630, fScaleY * 260, fScaleX * 630, fScaleY * 260);
            }

            // Customer labels sit in an 80-unit column at x 1, and their values start at x 85.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerName", m_fFontLevel, out strLangText, out fontText);
            strText = strLangText;
            rect = new RectangleF(fScaleX * 1, fScaleY * 100, fScaleX * 80, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

            // In cash-sale mode the name is replaced by the "CustomerNameCash" text. The address,
            // phone, tax ID, delivery and shipping values further down are all left out. Their
            // labels are still drawn.
            if (bPrintCustomerNameToCash)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerNameCash", m_fFontLevel, out strLangText, out fontLang);
                strText = strLangText;
            }
            else
            {
                strText = sCustomerName;
                if (sCustomerRDBranchName != "")
                {
                    strText = strText + " [" + sCustomerRDBranchName + "]";
                }
            }
            rect = new RectangleF(fScaleX * 85, fScaleY * 100, fScaleX * 545, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

            // The address label and value get a 45-unit tall box and 2 as the last argument of
            // myDrawString, where single-row cells pass 1.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerAddress", m_fFontLevel, out strLangText, out fontText);
            strText = strLangText;
            rect = new RectangleF(fScaleX * 1, fScaleY * 120, fScaleX * 80, fScaleY * 45);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)2);

            if (bPrintCustomerNameToCash == false)
            {
                strText = sCustomerAddress;
                rect = new RectangleF(fScaleX * 85, fScaleY * 120, fScaleX * 545, fScaleY * 45);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)2);
            }
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerTel", m_fFontLevel, out strLangText, out fontText);
            strText = strLangText;
            rect = new RectangleF(fScaleX * 1, fScaleY * 160, fScaleX * 80, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

            // The phone and mobile numbers are joined with ", " when both exist. Either one alone
            // prints by itself.
            if (bPrintCustomerNameToCash == false)
            {
                strText = sCustomerTel;
                if (sCustomerMobile != "")
                {
                    if (strText != "")
                    {
                        strText = strText + ", ";
                    }
                    strText = strText + sCustomerMobile;
                }
                rect = new RectangleF(fScaleX * 85, fScaleY * 160, fScaleX * 250, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
            }

            // The tax ID is drawn at x 340 on the phone row as label, two spaces, then the code.
            // Nothing is drawn there when the code is empty.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerTaxID", m_fFontLevel, out strLangText, out fontText);
            strText = strLangText;
            if (bPrintCustomerNameToCash == false)
            {
                if (sCustomerTaxCode != "")
                {
                    strText = strText + "  " + sCustomerTaxCode;
                    rect = new RectangleF(fScaleX * 340, fScaleY * 160, fScaleX * 285, fScaleY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
                }
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Delivery", m_fFontLevel, out strLangText, out fontText);
            strText = strLangText;
            rect = new RectangleF(fScaleX * 1, fScaleY * 180, fScaleX * 80, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

            if (bPrintCustomerNameToCash == false)
            {
                strText = strDeliveryName;
                rect = new RectangleF(fScaleX * 85, fScaleY * 180, fScaleX * 315, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShippingAddress", m_fFontLevel, out strLangText, out fontText);
            strText = strLangText;
            rect = new RectangleF(fScaleX * 1, fScaleY * 200, fScaleX * 80, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

            // A shipping address prints only when a delivery name is present. If the Sell row has
            // no shipping address, the customer's own address is used instead.
            if (bPrintCustomerNameToCash == false)
            {
                if (strDeliveryName != "")
                {
                    if(strShippingAddress!="")
                    {
                        strText = strShippingAddress;
                    }
                    else
                    {
                        strText = sCustomerAddress;
                    }
                    rect = new RectangleF(fScaleX * 85, fScaleY * 200, fScaleX * 545, fScaleY * 50);
                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)2);
                }
            }

            // The document comment row at y 240 overlaps the lower part of the shipping address
            // box, which runs from 200 to 250.
            if (bPrintComment)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * 1, fScaleY * 240, fScaleX * 80, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                strText = strComment;
                rect = new RectangleF(fScaleX * 85, fScaleY * 240, fScaleX * 545, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
            }

            //Column lines of table
            if (bPrintBorder)
            {
                // Draws the vertical table rules from the header top at y 265 down to the table
                // bottom at 865. A rule goes at the right edge of each visible column, found by
                // adding up widths in display order. Price column widths are added even when
                // bPrintPrice is off, so x positions do not depend on that flag.
                iColumnLeft = 0;
                ev.Graphics.DrawLine(penBlack, fScaleX * 1, fScaleY * 265, fScaleX * 1, fScaleY * (290 + iLinePerPage * 25));
                if (m_bShowItem)
                {
                    iColumnLeft = iColumnLeft + m_iColumnItemWidth;
                    ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                }
                if (m_bShowProductCode)
                {
                    iColumnLeft = iColumnLeft + m_iColumnProductCodeWidth;
                    ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                }
                if (m_bShowBarcode)
                {
                    iColumnLeft = iColumnLeft + m_iColumnBarcodeWidth;
                    ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                }
                if (m_bShowName)
                {
                    iColumnLeft = iColumnLeft + m_iColumnNameWidth;
                    ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                }
                if (m_bShowProductColor)
                {
                    iColumnLeft = iColumnLeft + m_iColumnProductColorWidth;
                    ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                }
                if (m_bShowProductSize)
                {
                    iColumnLeft = iColumnLeft + m_iColumnProductSizeWidth;
                    ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                }
                if (m_bShowLocation)
                {
                    iColumnLeft = iColumnLeft + m_iColumnLocationWidth;
                    ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                }
                if (m_bShowLineComment)
                {
                    iColumnLeft = iColumnLeft + m_iColumnLineCommentWidth;
                    ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                }
                if (m_bShowVatStatus)
                {
                    iColumnLeft = iColumnLeft + m_iColumnVatStatusWidth;
                    ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                }
                if (m_bShowNumber)
                {
                    iColumnLeft = iColumnLeft + m_iColumnNumberWidth;
                    ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                }
                if (m_bShowUnit)
                {
                    iColumnLeft = iColumnLeft + m_iColumnUnitWidth;
                    ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                }
                if (m_bShowPricePerUnit)
                {
                    iColumnLeft = iColumnLeft + m_iColumnPricePerUnitWidth;
                    if (bPrintPrice)
                    {
                        ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                    }
                }
                if (m_bShowDiscount)
                {
                    iColumnLeft = iColumnLeft + m_iColumnDiscountWidth;
                    if (bPrintPrice)
                    {
                        ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                    }
                }
                if (m_bShowPrice)
                {
                    iColumnLeft = iColumnLeft + m_iColumnPriceWidth;
                    if (bPrintPrice)
                    {
                        ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                    }
                }
                if (m_bShowSumPrice)
                {
                    iColumnLeft = iColumnLeft + m_iColumnSumPriceWidth;
                    if (bPrintPrice)
                    {
                        ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * 265, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25));
                    }
                }
            }

            //Key of table
            iColumnLeft = 0;
            // Column headings use the same order and width sums as the rules above. The text is
            // inset 2 units, and each heading's alignment matches the cells of its column.
            if (m_bShowItem)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnItemWidth - 2), fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);

                iColumnLeft = iColumnLeft + m_iColumnItemWidth;
            }
            if (m_bShowProductCode)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnProductCodeWidth - 2), fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                iColumnLeft = iColumnLeft + m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnBarcodeWidth - 2), fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                iColumnLeft = iColumnLeft + m_iColumnBarcodeWidth;
            }
            if (m_bShowName)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnNameWidth - 2), fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                iColumnLeft = iColumnLeft + m_iColumnNameWidth;
            }
            if (m_bShowProductColor)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductColorName", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnProductColorWidth - 2), fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                iColumnLeft = iColumnLeft + m_iColumnProductColorWidth;
            }
            if (m_bShowProductSize)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductSizeName", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnProductSizeWidth - 2), fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                iColumnLeft = iColumnLeft + m_iColumnProductSizeWidth;
            }
            if (m_bShowLocation)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadLocation", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnLocationWidth - 2), fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                iColumnLeft = iColumnLeft + m_iColumnLocationWidth;
            }
            if (m_bShowLineComment)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadLineComment", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnLineCommentWidth - 2), fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                iColumnLeft = iColumnLeft + m_iColumnLineCommentWidth;
            }
            if (m_bShowVatStatus)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadVatStatus", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnVatStatusWidth - 2), fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfCenter, (int)1);

                iColumnLeft = iColumnLeft + m_iColumnVatStatusWidth;
            }
            if (m_bShowNumber)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnNumberWidth - 2), fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);

                iColumnLeft = iColumnLeft + m_iColumnNumberWidth;
            }
            if (m_bShowUnit)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnUnitWidth - 2), fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfCenter, (int)1);

                iColumnLeft = iColumnLeft + m_iColumnUnitWidth;
            }
            // The four price headings are looked up but drawn only when bPrintPrice is set. The
            // column still takes up its width.
            if (m_bShowPricePerUnit)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceBeforeDiscount", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                if (bPrintPrice)
                {
                    rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnPricePerUnitWidth - 2), fScaleY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                }

                iColumnLeft = iColumnLeft + m_iColumnPricePerUnitWidth;
            }
            if (m_bShowDiscount)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadDiscount", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                if (bPrintPrice)
                {
                    rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnDiscountWidth - 2), fScaleY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                }

                iColumnLeft = iColumnLeft + m_iColumnDiscountWidth;
            }
            if (m_bShowPrice)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceAfterDiscount", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                if (bPrintPrice)
                {
                    rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnPriceWidth - 2), fScaleY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                }

                iColumnLeft = iColumnLeft + m_iColumnPriceWidth;
            }
            if (m_bShowSumPrice)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadSumPrice", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                if (bPrintPrice)
                {
                    rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * 265, fScaleX * (m_iColumnSumPriceWidth - 2), fScaleY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                }

                iColumnLeft = iColumnLeft + m_iColumnSumPriceWidth;
            }

            //At lower left of table
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out strLangText, out fontText);
            // Up to two free-text comment lines print below the table, at y 890 and 915 and 597
            // units wide. Each is prefixed with a dash and skipped when empty.
            if (sCommentLine1 != "")
            {
                strText = "-" + sCommentLine1;
                rect = new RectangleF(fScaleX * 1, fScaleY * (290 + (iLinePerPage + 1) * 25), fScaleX * 597, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
            }
            if (sCommentLine2 != "")
            {
                strText = "-" + sCommentLine2;
                rect = new RectangleF(fScaleX * 1, fScaleY * (290 + (iLinePerPage + 2) * 25), fScaleX * 597, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
            }

            //Signatures at bottom of page
            if (bPageA || bPageB)
            {
                // The signature layout depends on the copy type. Copies A and B get a
                // "Sender/Collector" caption, the payment box and the money-receive signature.
                // Copies D and E get "Sender" and the sender signature with no payment box. Copies
                // F and G get "Collector", the payment box and the money-receive signature.
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Sender", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText + "/";
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Collector", m_fFontLevel, out strLangText, out fontText);
                strText = strText + strLangText;
                bPrintPaymentBox = true;
                iSignatureType = 2;
            }
            else if (bPageD || bPageE)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Sender", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                bPrintPaymentBox = false;
                iSignatureType = 1;
            }
            else if (bPageF || bPageG)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Collector", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                bPrintPaymentBox = true;
                iSignatureType = 2;
            }
            // The middle signature caption is centred under the line from x 250 to 450 at y 1055.
            rect = new RectangleF(fScaleX * 250, fScaleY * 1055, fScaleX * 200, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfCenter, (int)1);

            // iSignatureType picks which stored signature image goes above the middle line. It
            // stays 0 when no page flag is set, and then no image is drawn there.
            if (iSignatureType == 1)
            {
                if (m_imgSender != null && bPrintSenderSignature)
                {
                    rect = new RectangleF(fScaleX * 250, fScaleY * 1020, fScaleX * 200, fScaleY * 33);
                    myClass.myDrawImage(ev.Graphics, rect, m_imgSender);
                }
            }else if(iSignatureType == 2)
            {
                if (m_imgMoneyReceive != null && bPrintMoneyReceiveSignature)
                {
                    rect = new RectangleF(fScaleX * 250, fScaleY * 1020, fScaleX * 200, fScaleY * 33);
                    myClass.myDrawImage(ev.Graphics, rect, m_imgMoneyReceive);
                }
            }

            // The left signature slot, with a "Receiver" caption and a confirmation caption below
            // it, is drawn on every page.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Receiver", m_fFontLevel, out strLangText, out fontText);
            strText = strLangText;
            rect = new RectangleF(fScaleX * 1, fScaleY * 1055, fScaleX * 200, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfCenter, (int)1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ReceiveConfirm", m_fFontLevel, out strLangText, out fontText);
            strText = strLangText;
            rect = new RectangleF(fScaleX * 1, fScaleY * 1075, fScaleX * 200, fScaleY * 23);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfCenter, (int)1);
            
            // The payment area, from y 940 to about 1010, holds a note line, a check box for cash
            // with its amount, and a check box for cheque with bank, branch, account and date
            // fields. The short rules drawn after the boxes are the blanks for filling in by hand.
            if(bPrintPaymentBox)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "FullInvoicePageComment", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * 1, fScaleY * 940, fScaleX * 597, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
                
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Cash", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * 35, fScaleY * 965, fScaleX * 100, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
                
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CashAmount", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * 140, fScaleY * 965, fScaleX * 100, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Cheque", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * 35, fScaleY * 990, fScaleX * 30, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
                
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BankName", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * 65, fScaleY * 990, fScaleX * 50, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BankBranchName", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * 200, fScaleY * 990, fScaleX * 35, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BankAccountID", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * 320, fScaleY * 990, fScaleX * 40, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ChequeDate", m_fFontLevel, out strLangText, out fontText);
                strText = strLangText;
                rect = new RectangleF(fScaleX * 440, fScaleY * 990, fScaleX * 50, fScaleY * 25);
                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                
                // These two boxes are the cash and cheque check boxes, each 30 by 20 units.
                ev.Graphics.DrawRectangle(new Pen(Color.Black), fScaleX * 3, fScaleY * 965, fScaleX * 30, fScaleY * 20);
                ev.Graphics.DrawRectangle(new Pen(Color.Black), fScaleX * 3, fScaleY * 990, fScaleX * 30, fScaleY * 20);

                ev.Graphics.DrawLine(penBlack, fScaleX * 240, fScaleY * 983, fScaleX * 550, fScaleY * 983);
                ev.Graphics.DrawLine(penBlack, fScaleX * 115, fScaleY * 1008, fScaleX * 200, fScaleY * 1008);
                ev.Graphics.DrawLine(penBlack, fScaleX * 235, fScaleY * 1008, fScaleX * 320, fScaleY * 1008);
                ev.Graphics.DrawLine(penBlack, fScaleX * 360, fScaleY * 1008, fScaleX * 440, fScaleY * 1008);
                ev.Graphics.DrawLine(penBlack, fScaleX * 490, fScaleY * 1008, fScaleX * 550, fScaleY * 1008);
            }

            // The right signature slot, with an "Authorized" caption, is always present. Its image
            // prints only when one is loaded and bPrintAuthorizedSignature is set.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Authorized", m_fFontLevel, out strLangText, out fontText);
            strText = strLangText;
            rect = new RectangleF(fScaleX * 500, fScaleY * 1055, fScaleX * 200, fScaleY * 25);
            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfCenter, (int)1);

            if (m_imgAuthorized != null && bPrintAuthorizedSignature)
            {
                rect = new RectangleF(fScaleX * 500, fScaleY * 1020, fScaleX * 200, fScaleY * 33);
                myClass.myDrawImage(ev.Graphics, rect, m_imgAuthorized);
            }

            // These are the three signature lines at y 1055. Signature images are drawn in the
            // 33-unit band just above them.
            ev.Graphics.DrawLine(penBlack, fScaleX * 1, fScaleY * 1055, fScaleX * 200, fScaleY * 1055);
            ev.Graphics.DrawLine(penBlack, fScaleX * 250, fScaleY * 1055, fScaleX * 450, fScaleY * 1055);
            ev.Graphics.DrawLine(penBlack, fScaleX * 500, fScaleY * 1055, fScaleX * 700, fScaleY * 1055);

            // fontText is reset to the table font, because the heading and signature lookups above
            // replaced it.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out strLangText, out fontText);
            // bHasRoom becomes false once the last table line of this page is used. iCountLine
            // restarts at 0 on every page, while iCountItem carries on from the previous page.
            bHasRoom = true;
            iCountLine = 0;
            // The loop ends either when the Print rows run out or when the page is full. In the
            // second case ev.HasMorePages is set later and the next call carries on from the same
            // iCountItem.
            while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count && bHasRoom)
            {
                // Every row is read in full first. LineType then picks the layout: 1 is a full
                // item row, 2, 5 and 7 are tab-split cells, 3 and 8 are text bands, 4 is a
                // sub-item, 9 is a name only, and 10 is indented text under the product.
                lLineType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);

                strItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                strProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                strBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
                strProductName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();

                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] != DBNull.Value)
                {
                    strColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    strColorName = "";
                }
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] != DBNull.Value)
                {
                    strSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    strSizeName = "";
                }

                strNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                strUnit = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
                strPriceBD = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
                strDiscount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();
                strPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
                strSumPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();
                strLocation = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Location"]).TrimEnd();
                strLineComment = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Comment"]).TrimEnd();

                // The VAT status text is cleared for each row and set only when the column is not
                // null. It uses the "HaveVat" or "NotHaveVat" label.
                strVatStatus = "";
                if (!PrintDataSet.Tables["Print"].Rows[iCountItem].IsNull("VatStatus"))
                {
                    bVatStatus = Convert.ToBoolean(PrintDataSet.Tables["Print"].Rows[iCountItem]["VatStatus"]);
                    if (bVatStatus == true)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "HaveVat", m_fFontLevel, out strLangText, out fontLang);
                        strText = strLangText;
                        strVatStatus = strText;
                    }
                    else
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "NotHaveVat", m_fFontLevel, out strLangText, out fontLang);
                        strText = strLangText;
                        strVatStatus = strText;
                    }
                }

                // A full item row puts each visible field in its column. Positions are built up in
                // the same order as the headings, so cells line up with the rules drawn earlier.
                if (lLineType == 1)
                {
                    iColumnLeft = 0;
                    if (m_bShowItem)
                    {
                        rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnItemWidth - 2), fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strItem, fontText, sfRight, (int)1);

                        iColumnLeft = iColumnLeft + m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode)
                    {
                        rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnProductCodeWidth - 2), fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strProductCode, fontText, sfLeft, (int)1);

                        iColumnLeft = iColumnLeft + m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode)
                    {
                        rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnBarcodeWidth - 2), fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strBarcode, fontText, sfLeft, (int)1);

                        iColumnLeft = iColumnLeft + m_iColumnBarcodeWidth;
                    }
                    if (m_bShowName)
                    {
                        rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnNameWidth - 2), fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strProductName, fontText, sfLeft, (int)1);

                        iColumnLeft = iColumnLeft + m_iColumnNameWidth;
                    }
                    if (m_bShowProductColor)
                    {
                        rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnProductColorWidth - 2), fScaleY * 25);
                        // Colour and size cells use fontTable, while the other cells use fontText.
                        // Both fonts come from the "TextInTable" lookup.
                        myClass.myDrawString(ev.Graphics, rect, strColorName, fontTable, sfLeft, (int)1);

                        iColumnLeft = iColumnLeft + m_iColumnProductColorWidth;
                    }
                    if (m_bShowProductSize)
                    {
                        rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnProductSizeWidth - 2), fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strSizeName, fontTable, sfLeft, (int)1);

                        iColumnLeft = iColumnLeft + m_iColumnProductSizeWidth;
                    }
                    if (m_bShowLocation)
                    {
                        rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnLocationWidth - 2), fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strLocation, fontText, sfLeft, (int)1);

                        iColumnLeft = iColumnLeft + m_iColumnLocationWidth;
                    }
                    if (m_bShowLineComment)
                    {
                        rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnLineCommentWidth - 2), fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strLineComment, fontText, sfLeft, (int)1);

                        iColumnLeft = iColumnLeft + m_iColumnLineCommentWidth;
                    }
                    if (m_bShowVatStatus)
                    {
                        rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnVatStatusWidth - 2), fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strVatStatus, fontText, sfCenter, (int)1);

                        iColumnLeft = iColumnLeft + m_iColumnVatStatusWidth;
                    }
                    if (m_bShowNumber)
                    {
                        rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnNumberWidth - 2), fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strNumber, fontText, sfRight, (int)1);

                        iColumnLeft = iColumnLeft + m_iColumnNumberWidth;
                    }
                    if (m_bShowUnit)
                    {
                        rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnUnitWidth - 2), fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strUnit, fontText, sfCenter, (int)1);

                        iColumnLeft = iColumnLeft + m_iColumnUnitWidth;
                    }
                    if (m_bShowPricePerUnit)
                    {
                        if (bPrintPrice)
                        {
                            rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnPricePerUnitWidth - 2), fScaleY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strPriceBD, fontText, sfRight, (int)1);
                        }

                        iColumnLeft = iColumnLeft + m_iColumnPricePerUnitWidth;
                    }
                    // A discount with a slash is split and drawn as two stacked parts at y offsets
                    // 287 and 298, each 20 high. For example, "5%/10" shows "5%" above "10". A
                    // value with no slash prints on one line.
                    if (m_bShowDiscount)
                    {
                        if (bPrintPrice)
                        {
                            strParts = strDiscount.Split('/');
                            if (strParts.Length == 1)
                            {
                                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnDiscountWidth - 2), fScaleY * 25);
                                myClass.myDrawString(ev.Graphics, rect, strDiscount, fontText, sfRight, (int)1);
                            }
                            else
                            {
                                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (287 + iCountLine * 25), fScaleX * (m_iColumnDiscountWidth - 2), fScaleY * 20);
                                myClass.myDrawString(ev.Graphics, rect, strParts[0], fontText, sfRight, (int)1);
                                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (298 + iCountLine * 25), fScaleX * (m_iColumnDiscountWidth - 2), fScaleY * 20);
                                myClass.myDrawString(ev.Graphics, rect, strParts[1], fontText, sfRight, (int)1);
                            }
                        }

                        iColumnLeft = iColumnLeft + m_iColumnDiscountWidth;
                    }
                    if (m_bShowPrice)
                    {
                        if (bPrintPrice)
                        {
                            rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnPriceWidth - 2), fScaleY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strPrice, fontText, sfRight, (int)1);
                        }

                        iColumnLeft = iColumnLeft + m_iColumnPriceWidth;
                    }
                    if (m_bShowSumPrice)
                    {
                        if (bPrintPrice)
                        {
                            rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnSumPriceWidth - 2), fScaleY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strSumPrice, fontText, sfRight, (int)1);
                        }

                        iColumnLeft = iColumnLeft + m_iColumnSumPriceWidth;
                    }
                }
                else if (lLineType == 2 || lLineType == 5 || lLineType == 7)
                {
                    // The product name holds tab-separated parts, and each part is drawn in its
                    // own cell across the paragraph span. The span starts at the left column width
                    // plus iParagraphWidth and ends 5 units before the sum price column.
                    strParts = strProductName.Split('\t');
                    iParagraphLeft = iLeftColumnsWidth + iParagraphWidth;
                    iParagraphSpace = iSumPriceLeft - iParagraphLeft - 5;
                    for (int i = 0; i < strParts.Length; i++)
                    {
                        strText = strParts[i];
                        if (iMaxSNPerLine != 0)
                        {
                            // Cell i starts at the paragraph left plus i times the integer cell
                            // width. For example, with left 160, span 635 and iMaxSNPerLine 5, the
                            // cells are 127 wide and part 2 starts at 160 + 254 = 414.
                            iColumnLeft = iParagraphLeft + iParagraphSpace / iMaxSNPerLine * i;
                        }
                        else
                        {
                            iColumnLeft = (int)iParagraphLeft;
                        }
                        // Each cell is filled with white so that the vertical column rules under
                        // it disappear. A light gray outline is added only when borders are on.
                        ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(fScaleX * (float)iColumnLeft, fScaleY * (float)(290 + iCountLine * 25), fScaleX * (float)(iParagraphSpace / iMaxSNPerLine), fScaleY * (float)25));
                        if (bPrintBorder)
                        {
                            ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, (float)0.5), fScaleX * (float)iColumnLeft, fScaleY * (float)(290 + iCountLine * 25), fScaleX * (float)(iParagraphSpace / iMaxSNPerLine), fScaleY * (float)25);
                        }
                        rect = new RectangleF(fScaleX * (float)iColumnLeft, fScaleY * (float)(290 + iCountLine * 25), fScaleX * (float)(iParagraphSpace / iMaxSNPerLine), fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
                    }
                }
                else if (lLineType == 3)
                {
                    // A type 3 line is one white band across the whole paragraph span, with the
                    // product name drawn as plain text inside it.
                    iParagraphLeft = iLeftColumnsWidth + iParagraphWidth;
                    iParagraphSpace = iSumPriceLeft - iParagraphLeft - 5;
                    strText = strProductName;

                    ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(fScaleX * (float)iParagraphLeft, fScaleY * (float)(290 + iCountLine * 25), fScaleX * (float)iParagraphSpace, fScaleY * (float)25));
                    if (bPrintBorder)
                    {
                        ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, (float)0.5), fScaleX * (float)iParagraphLeft, fScaleY * (float)(290 + iCountLine * 25), fScaleX * (float)iParagraphSpace, fScaleY * (float)25);
                    }
                    rect = new RectangleF(fScaleX * (float)iParagraphLeft, fScaleY * (float)(290 + iCountLine * 25), fScaleX * (float)iParagraphSpace, fScaleY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
                }
                else if (lLineType == 4)
                {
                    // A type 4 sub-item is drawn only when the name column is shown. It fills the
                    // product code and barcode columns, then puts the name with a "- " prefix at
                    // the start of the name column.
                    if (m_bShowName)
                    {
                        iColumnLeft = 0;
                        if (m_bShowItem)
                        {
                            iColumnLeft = iColumnLeft + m_iColumnItemWidth;
                        }
                        if (m_bShowProductCode)
                        {
                            rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnProductCodeWidth - 2), fScaleY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strProductCode, fontText, sfLeft, (int)1);
                            iColumnLeft = iColumnLeft + m_iColumnProductCodeWidth;
                        }
                        if (m_bShowBarcode)
                        {
                            rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnBarcodeWidth - 2), fScaleY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strBarcode, fontText, sfLeft, (int)1);
                            iColumnLeft = iColumnLeft + m_iColumnBarcodeWidth;
                        }

                        // Jumps straight to the name column, whatever was added above. The item
                        // column is skipped because it was counted before the code and barcode
                        // cells.
                        iColumnLeft = iLeftColumnsWidth;

                        strText = "- " + strProductName;
                        rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnNameWidth - 2), fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);
                        iColumnLeft = iColumnLeft + m_iColumnNameWidth;

                        if (m_bShowProductColor)
                        {
                            if (strColorName != "")
                            {
                                strText = strColorName;
                                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnProductColorWidth - 2), fScaleY * 25);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontTable, sfLeft, (int)1);
                            }
                            iColumnLeft = iColumnLeft + m_iColumnProductColorWidth;
                        }

                        if (m_bShowProductSize)
                        {
                            if (strSizeName != "")
                            {
                                strText = strSizeName;
                                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnProductSizeWidth - 2), fScaleY * 25);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontTable, sfLeft, (int)1);
                            }
                            iColumnLeft = iColumnLeft + m_iColumnProductSizeWidth;
                        }

                        // Location and line comment widths are skipped without drawing. Number and
                        // unit print only when a number is present, and the price only when it is
                        // not empty and prices are printed.
                        if (m_bShowLocation)
                        {
                            iColumnLeft = iColumnLeft + m_iColumnLocationWidth;
                        }
                        if (m_bShowLineComment)
                        {
                            iColumnLeft = iColumnLeft + m_iColumnLineCommentWidth;
                        }
                        if (m_bShowNumber)
                        {
                            if (strNumber != "")
                            {
                                strText = strNumber;
                                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnNumberWidth - 2), fScaleY * 25);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                            }
                            iColumnLeft = iColumnLeft + m_iColumnNumberWidth;
                        }
                        if (m_bShowUnit)
                        {
                            if (strNumber != "")
                            {
                                strText = strUnit;
                                rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnUnitWidth - 2), fScaleY * 25);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfCenter, (int)1);
                            }
                            iColumnLeft = iColumnLeft + m_iColumnUnitWidth;
                        }
                        if (m_bShowPrice)
                        {
                            if (strPrice != "")
                            {
                                if (bPrintPrice)
                                {
                                    strText = strPrice;
                                    rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnPriceWidth - 2), fScaleY * 25);
                                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                                }
                            }
                            iColumnLeft = iColumnLeft + m_iColumnPriceWidth;
                        }
                    }
                }
                else if (lLineType == 8)
                {
                    // A type 8 line is a white band starting at fixed x 45 and ending just before
                    // the sum price column. The row's sum price, if any, is right-aligned in that
                    // column.
                    iParagraphLeft = 45;
                    iParagraphSpace = iSumPriceLeft - iParagraphLeft - 5;
                    strText = strProductName;

                    ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(fScaleX * (float)iParagraphLeft, fScaleY * (float)(290 + iCountLine * 25), fScaleX * (float)iParagraphSpace, fScaleY * (float)25));
                    if (bPrintBorder)
                    {
                        ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, (float)0.5), fScaleX * (float)iParagraphLeft, fScaleY * (float)(290 + iCountLine * 25), fScaleX * (float)iParagraphSpace, fScaleY * (float)25);
                    }
                    rect = new RectangleF(fScaleX * (float)iParagraphLeft, fScaleY * (float)(290 + iCountLine * 25), fScaleX * (float)iParagraphSpace, fScaleY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                    if (strSumPrice != "")
                    {
                        if (bPrintPrice)
                        {
                            strText = strSumPrice;
                            rect = new RectangleF(fScaleX * (iSumPriceLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnSumPriceWidth - 2), fScaleY * 25);
                            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                        }
                    }
                }
                else if (lLineType == 9)
                {
                    // A type 9 line skips the columns left of the name and prints only the product
                    // name in the name column, if that column is shown.
                    iColumnLeft = 0;
                    if (m_bShowItem)
                    {
                        iColumnLeft = iColumnLeft + m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode)
                    {
                        iColumnLeft = iColumnLeft + m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode)
                    {
                        iColumnLeft = iColumnLeft + m_iColumnBarcodeWidth;
                    }
                    if (m_bShowName)
                    {
                        rect = new RectangleF(fScaleX * (iColumnLeft + 2), fScaleY * (290 + iCountLine * 25), fScaleX * (m_iColumnNameWidth - 2), fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strProductName, fontText, sfLeft, (int)1);

                        iColumnLeft = iColumnLeft + m_iColumnNameWidth;
                    }
                }
                else if (lLineType == 10)
                {
                    // A type 10 line is indented inside the name column by
                    // iParagraphWidthTextUnderProduct and is narrower by the same amount. For
                    // example, with the name column at x 140, a width of 300 and an indent of 20,
                    // the text box runs from 160 and is 280 wide.
                    iColumnLeft = 0;
                    if (m_bShowItem)
                    {
                        iColumnLeft = iColumnLeft + m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode)
                    {
                        iColumnLeft = iColumnLeft + m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode)
                    {
                        iColumnLeft = iColumnLeft + m_iColumnBarcodeWidth;
                    }
                    iParagraphLeft = iColumnLeft + iParagraphWidthTextUnderProduct;
                    iParagraphSpace = m_iColumnNameWidth - iParagraphWidthTextUnderProduct;
                    
                    strText = strProductName;
                    // Drawn straight through Graphics.DrawString with the table font, not through
                    // myDrawString.
                    ev.Graphics.DrawString(strText, fontTable, Brushes.Black, new RectangleF(fScaleX * (float)iParagraphLeft, fScaleY * (float)(290 + iCountLine * 25), fScaleX * (float)iParagraphSpace, fScaleY * (float)25), sfLeft);
                }

                // Each row uses one line, whatever its type. After the 23rd line (iCountLine 22)
                // bHasRoom turns false and the page ends, with iCountItem already pointing at the
                // next row.
                iCountItem = iCountItem + 1;
                if (iCountLine < iLinePerPage - 1)
                {
                    iCountLine = iCountLine + 1;
                }
                else
                {
                    bHasRoom = false;
                }
            }
            // The summary prints only on the last page of the current copy. The page flag that
            // produced this copy is also cleared here.
            if (iCountPage == lTotalPage)
            {
                if (bPrintPrice)
                {
                    // When VAT, discount, charge and adjustment are all zero, only a single
                    // "GrandTotal" row with the total price is shown.
                    if(dPercentVat == 0 && dDiscountMoney == 0 && dChargeMoney == 0 && dAdjustMoney == 0)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out strLangText, out fontText);
                        strText = strLangText;

                        rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 120, fScaleY * lSummaryLineHeight);
                        myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                        dValue = dTotalPrice / m_dExchangeRate;
                        strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                        myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                        iSummaryLine = iSummaryLine + 1;
                    }
                    else
                    {
                        // With bPrintBillPBD_DC_Charge set, the breakdown starts with a
                        // "TotalAmount" row from Money. That row appears when any of discount,
                        // charge or adjustment is not zero. Discount and charge rows follow only
                        // when they are above zero.
                        if (bPrintBillPBD_DC_Charge)
                        {
                            if ((dDiscountMoney != 0 || dChargeMoney != 0) || dAdjustMoney != 0)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalAmount", m_fFontLevel, out strLangText, out fontText);
                                strText = strLangText;
                                rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 120, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                                dValue = dMoney / m_dExchangeRate;
                                strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                                iSummaryLine = iSummaryLine + 1;
                            }

                            if (dDiscountMoney > 0)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillDiscount", m_fFontLevel, out strLangText, out fontText);
                                strText = strLangText;
                                rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 120, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                                // Every amount in the summary is divided by m_dExchangeRate before
                                // formatting. For example, 3500 at a rate of 35 prints as 100.
                                dValue = dDiscountMoney / m_dExchangeRate;
                                strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                                iSummaryLine = iSummaryLine + 1;
                            }
                            if (dChargeMoney > 0)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillCharge", m_fFontLevel, out strLangText, out fontText);
                                // The charge label carries its percentage with two decimals. For
                                // example, a charge of 5 percent reads as the label followed by
                                // "5.00%".
                                strText = strLangText + " " + dChargePercent.ToString("#0.00") + "%";
                                rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                                dValue = dChargeMoney / m_dExchangeRate;
                                strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                                iSummaryLine = iSummaryLine + 1;
                            }
                            if (dAdjustMoney > 0)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillAdjustUp", m_fFontLevel, out strLangText, out fontText);
                                strText = strLangText;
                                rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 120, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                                dValue = dAdjustMoney / m_dExchangeRate;
                                strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                                iSummaryLine = iSummaryLine + 1;
                            }
                            else if (dAdjustMoney < 0)
                            {
                                // A negative adjustment is shown with its sign flipped under the
                                // "BillAdjustDown" label. For example, -20 prints as 20. A
                                // positive one prints as it is under "BillAdjustUp".
                                decimal dAdjustDown = 0;

                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillAdjustDown", m_fFontLevel, out strLangText, out fontText);
                                strText = strLangText;
                                rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 120, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                                dAdjustDown = dAdjustMoney * (decimal)-1;
                                dValue = dAdjustDown / m_dExchangeRate;
                                strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                                iSummaryLine = iSummaryLine + 1;
                            }
                        }

                        // With no VAT the breakdown ends straight at "GrandTotal". With VAT, the
                        // optional before-VAT rows come first and "GrandTotal" is still the last
                        // row.
                        if (dPercentVat == 0)
                        {
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out strLangText, out fontText);
                            strText = strLangText;

                            rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 120, fScaleY * lSummaryLineHeight);
                            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                            dValue = dTotalPrice / m_dExchangeRate;
                            strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                            iSummaryLine = iSummaryLine + 1;
                        } else
                        {
                            if (bPrintPriceBV)
                            {
                                // When there is an amount not subject to VAT, it prints under
                                // "TotalNoVat", followed by "TotalVat" if a VAT-bearing amount
                                // exists. Otherwise a single "Total" row shows the price before
                                // VAT.
                                if (dPriceNV != 0)
                                {
                                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalNoVat", m_fFontLevel, out strLangText, out fontText);
                                    strText = strLangText;
                                    rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 120, fScaleY * lSummaryLineHeight);
                                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                                    dValue = dPriceNV / m_dExchangeRate;
                                    strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                    rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                                    iSummaryLine = iSummaryLine + 1;

                                    if (dPriceV != 0)
                                    {
                                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalVat", m_fFontLevel, out strLangText, out fontText);
                                        strText = strLangText;
                                        rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 120, fScaleY * lSummaryLineHeight);
                                        myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                                        dValue = dPriceV / m_dExchangeRate;
                                        strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                        rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                                        myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                                        iSummaryLine = iSummaryLine + 1;
                                    }
                                }
                                else
                                {
                                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Total", m_fFontLevel, out strLangText, out fontText);
                                    strText = strLangText;
                                    rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 120, fScaleY * lSummaryLineHeight);
                                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                                    dValue = dPriceBV / m_dExchangeRate;
                                    strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                    rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                                    iSummaryLine = iSummaryLine + 1;
                                }

                                // VAT money is the total price minus the price before VAT. For
                                // example, 107 - 100 = 7 prints next to "VAT 7%". This row appears
                                // only when bPrintPriceBV is set.
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "VAT", m_fFontLevel, out strLangText, out fontText);
                                strText = strLangText + " " + dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
                                rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 120, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                                dVatMoney = dTotalPrice - dPriceBV;
                                dValue = dVatMoney / m_dExchangeRate;
                                strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                                iSummaryLine = iSummaryLine + 1;
                            }

                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out strLangText, out fontText);
                            strText = strLangText;

                            rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 120, fScaleY * lSummaryLineHeight);
                            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                            dValue = dTotalPrice / m_dExchangeRate;
                            strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                            iSummaryLine = iSummaryLine + 1;
                        }
                    }
                    // Unpaid rows appear only when some money is still owed. The "Deposit" row is
                    // skipped when 8 summary rows are already in use. The "Balance" row is always
                    // added.
                    if(bPrintUnpaid)
                    {
                        if (dUnpaid != 0)
                        {
                            if (iSummaryLine < 8)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Deposit", m_fFontLevel, out strLangText, out fontText);
                                strText = strLangText;
                                rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 100, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                                dValue = dPaidMoney / m_dExchangeRate;
                                strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                                iSummaryLine = iSummaryLine + 1;
                            }

                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Balance", m_fFontLevel, out strLangText, out fontText);
                            strText = strLangText;
                            rect = new RectangleF(fScaleX * 650, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 100, fScaleY * lSummaryLineHeight);
                            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfLeft, (int)1);

                            dValue = dUnpaid / m_dExchangeRate;
                            strText = dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            rect = new RectangleF(fScaleX * 750, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 150, fScaleY * lSummaryLineHeight);
                            myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                            iSummaryLine = iSummaryLine + 1;
                        }
                    }

                    // The summary block is boxed from x 645 to 900, and its height follows the
                    // number of rows actually drawn, iSummaryLine * 20.
                    if (bPrintBorder)
                    {
                        ev.Graphics.DrawLine(penBlack, fScaleX * 645, fScaleY * (290 + iLinePerPage * 25), fScaleX * 645, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight));
                        ev.Graphics.DrawLine(penBlack, fScaleX * 900, fScaleY * (290 + iLinePerPage * 25), fScaleX * 900, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight));
                        ev.Graphics.DrawLine(penBlack, fScaleX * 645, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight), fScaleX * 900, fScaleY * (290 + iLinePerPage * 25 + iSummaryLine * lSummaryLineHeight));
                    }

                    // The amount in words fills the first summary row from x 1 up to iColumnLeft.
                    // That edge moves left by 151 for the total weight and by 101 for points. For
                    // example, with both shown, 645 - 151 - 101 = 393.
                    iColumnLeft = 645;
                    if (bPrintTotalWeight)
                    {
                        iColumnLeft = iColumnLeft - 151;
                    }
                    if (bPrintPoint && dPointReceive > 0)
                    {
                        iColumnLeft = iColumnLeft - 101;
                    }
                    dValue = dTotalPrice / m_dExchangeRate;
                    // The total price is converted by the exchange rate and formatted, then turned
                    // into words by StringToMoneyString and centred in the space left.
                    strText = myClass.StringToMoneyString(dValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma()));
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out strLangText, out fontText);
                    rect = new RectangleF(fScaleX * 1, fScaleY * (290 + iLinePerPage * 25), fScaleX * iColumnLeft, fScaleY * 25);
                    myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfCenter, (int)1);

                    // The weight cell starts one unit right of its separator rule and is 150 wide.
                    // It ends at 544 in the example with both cells shown.
                    if (bPrintTotalWeight)
                    {
                        ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25), fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25 + lSummaryLineHeight));
                        iColumnLeft = iColumnLeft + 1;
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalWeight", m_fFontLevel, out strLangText, out fontText);
                        strText = strLangText + " " + m_dTotalGrossWeight.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        rect = new RectangleF(fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25), fScaleX * 150, fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);

                        iColumnLeft = iColumnLeft + 150;
                    }
                    // The points cell sits after the weight cell, or straight after the words cell
                    // if there is no weight. Its 100-unit width brings it up to the summary box at
                    // 645.
                    if (bPrintPoint && dPointReceive > 0)
                    {
                        ev.Graphics.DrawLine(penBlack, fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25), fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25 + lSummaryLineHeight));
                        iColumnLeft = iColumnLeft + 1;
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Point", m_fFontLevel, out strLangText, out fontText);
                        strText = dPointReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strLangText;
                        rect = new RectangleF(fScaleX * iColumnLeft, fScaleY * (290 + iLinePerPage * 25), fScaleX * 100, fScaleY * 25);
                        myClass.myDrawString(ev.Graphics, rect, strText, fontText, sfRight, (int)1);
                    }
                }
                // Clears only the first set page flag, the one whose title this copy used. The
                // checks at the end of the method then find out whether another copy is still
                // owed.
                if (bPageA)
                {
                    bPageA = false;
                }
                else if (bPageB)
                {
                    bPageB = false;
                }
                else if (bPageD)
                {
                    bPageD = false;
                }
                else if (bPageE)
                {
                    bPageE = false;
                }
                else if (bPageF)
                {
                    bPageF = false;
                }
                else if (bPageG)
                {
                    bPageG = false;
                }
            }

            // Draw bottom of border
            ev.Graphics.DrawLine(penBlack, fScaleX * 1, fScaleY * 265, fScaleX * 900, fScaleY * 265);
            // These table and first-summary-row borders are drawn on every page even when
            // bPrintBorder is off, and always at the same fixed height.
            ev.Graphics.DrawLine(penBlack, fScaleX * 1, fScaleY * 290, fScaleX * 900, fScaleY * 290);
            ev.Graphics.DrawLine(penBlack, fScaleX * 1, fScaleY * (290 + iLinePerPage * 25), fScaleX * 900, fScaleY * (290 + iLinePerPage * 25));
            ev.Graphics.DrawLine(penBlack, fScaleX * 1, fScaleY * (290 + iLinePerPage * 25 + lSummaryLineHeight), fScaleX * 645, fScaleY * (290 + iLinePerPage * 25 + lSummaryLineHeight));
            ev.Graphics.DrawLine(penBlack, fScaleX * 1, fScaleY * (290 + iLinePerPage * 25), fScaleX * 1, fScaleY * (290 + iLinePerPage * 25 + lSummaryLineHeight));
            ev.Graphics.DrawLine(penBlack, fScaleX * 645, fScaleY * (290 + iLinePerPage * 25), fScaleX * 645, fScaleY * (290 + iLinePerPage * 25 + lSummaryLineHeight));

            // Unprinted rows left in the Print table mean another page of the same copy follows.
            if (iCountItem < PrintDataSet.Tables["Print"].Rows.Count)
            {
                ev.HasMorePages = true;
            }
            else
            {
                // A page flag that is still set means another copy of the same sell follows. The
                // counters reset but the Print table is kept, so the rows are not built again.
                if (bPageA || bPageB || bPageD || bPageE || bPageF || bPageG)
                {
                    ev.HasMorePages = true;

                    iCountLine = 0;
                    iCountPage = 0;
                    iCountItem = 0;
                }
                else
                {
                    // When every copy of this sell is done and more sells are queued, the handler
                    // moves to the next array entry. It clears the Print table so the first page
                    // of the next sell rebuilds it. It restores the copy flags from the bLongPage
                    // settings, then calls GetSellData with the new sell and branch numbers in
                    // place.
                    if (iCountSell < lSellNumberArray.Length - 1)
                    {
                        ev.HasMorePages = true;

                        iCountLine = 0;
                        iCountPage = 0;
                        iCountSell = iCountSell + 1;
                        iCountItem = 0;
                        PrintDataSet.Tables["Print"].Rows.Clear();

                        bPageA = bLongPageA;
                        bPageB = bLongPageB;
                        bPageD = bLongPageD;
                        bPageE = bLongPageE;
                        bPageF = bLongPageF;
                        bPageG = bLongPageG;

                        lBranchNumber = lBranchNumberArray[iCountSell];
                        lSellNumber = lSellNumberArray[iCountSell];
                        GetSellData();
                    }
                    else
                    {
                        // The last copy of the last sell ends the job. Everything is reset to the
                        // first queued sell with the copy flags restored, so a later print run
                        // starts from the beginning.
                        ev.HasMorePages = false;

                        iCountLine = 0;
                        iCountPage = 0;
                        iCountSell = 0;
                        iCountItem = 0;
                        PrintDataSet.Tables["Print"].Rows.Clear();

                        bPageA = bLongPageA;
                        bPageB = bLongPageB;
                        bPageD = bLongPageD;
                        bPageE = bLongPageE;
                        bPageF = bLongPageF;
                        bPageG = bLongPageG;

                        lBranchNumber = lBranchNumberArray[iCountSell];
                        lSellNumber = lSellNumberArray[iCountSell];
                        GetSellData();
                    }
                }
            }
        }
    }
}
