/*
 * Renders one page of a sale document on a logical grid 902 wide and 1101 high, scaled to the
 * printer's visible area, and runs as a PrintPage handler once per physical page. Each call reads
 * the sale header from SellPrintDataSet and fills the Print table with item rows when it is empty.
 * It then draws the shop or company header, the document and customer boxes, the column grid and
 * up to 25 item rows, and draws totals only on that sale's last page. Line, item, page and sale
 * counters live in fields, so each call resumes where the previous one stopped, and HasMorePages
 * carries printing across lSellNumberArray.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.Web.Services.Protocols;
using System.IO;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Xml.Serialization;
namespace ZenviTra
{
    public partial class SellPrint
    {
        /// <summary>
        /// Draws one page and sets ev.HasMorePages; it relies on the fields iCountItem, iCountLine,
        /// iCountPage and iCountSell keeping their values between calls. Every coordinate is
        /// written in grid units and multiplied by RatioWidth01 or RatioHeight01, so a position
        /// such as x 630 lands at the same relative place on any paper. The sale header is re-read
        /// from the first Sell row and the customer data is reloaded on every page. Item rows come
        /// from PrintDataSet's Print table, which FillValueInPrintDataSet builds once per sale.
        /// </summary>
        private void PD_PrintPage9x11(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            bool MorePage;
            float RatioWidth01;
            float RatioHeight01;
            string TempString = "";
            string sTempItem = "";
            string sTempProductCode = "";
            string sTempBarcode = "";
            string sTempName = "";
            string sTempProductColorName = "";
            string sTempProductSizeName = "";
            string sTempNumber = "";
            string sTempUnit = "";
            string sTempPrice = "";
            string sTempDiscountCash = "";
            string sTempPriceAfterDiscount = "";
            string sTempSumPrice = "";
            string sTempLocation = "";
            string sTempComment = "";
            decimal dAdjustSum;
            decimal dBillChargeMoney;
            decimal dBillAdjustMoney;
            decimal dTotalPrice;
            decimal dTotalP;
            decimal dDiscountMoney;
            decimal dPaidMoney;
            decimal dMoney;
            decimal dPriceNV;
            decimal dPriceV;
            decimal dPriceBV;
            decimal dBillChargePercent;
            decimal dPercentVat;
            long lVatType;
            long lLineType;
            long lMaxLinePerPage = 0;
            long lPageCount = 0;
            // Fixed layout numbers: the item table always has 25 rows of 25 units starting at y
            // 290, so it ends at 290 + 25 * 25 = 915. Summary lines below it are 20 units tall, so
            // summary line n starts at 915 + n * 20. Changing LinePerPage moves the table bottom,
            // the comment lines, the summary box and the page break, because each of them is
            // computed from it.
            const int LinePerPage = 25;
            const long SummaryLineHeight = 20;
            int iSummaryLine = 0;
            int iPageStartColumn = 0;
            int iPageTotalWidth;
            int iNameStartColumn;
            int iNameColumnWidth;
            int iTempColumn = 0;
            // Black pen one unit wide, shared by every border, grid and signature line on the
            // page.
            System.Drawing.Pen BorderPen = new System.Drawing.Pen(Color.Black, 1F);

            System.Data.DataRow[] FoundDataCompany = null;
            System.Drawing.Image imgLogo = null;
            string strCurDir = "";
            float DiffWidth = 0; ;
            float DiffHeight = 0;
            float fHeight = 0;
            float fWidth = 0;
            string tmpFormatString = "";
            long lCompanyID = 0;
            DateTime SellDateTime = DateTime.Now;
            string BillNumber = "";
            long DocNumber = 0;
            string sCompanyName = "";
            string sCompanyRDBranchName = "";
            string sCompanyAddress = "";
            string sCompanyTel = "";
            string sCompanyFax = "";
            string sCompanyTaxCode = "";
            string PONumber = "";
            long lCredit = 0;
            DateTime CreditDate = DateTime.Now;
            string OfficerName = "";
            string DeliveryName = "";
            string ShippingAddress = "";
            string Comment = "";
            string HDDSN = "";
            long lPayType = 0;

            string[] SliptTempString;
            long TempParagraph = 0;
            RectangleF _rectangle;
            System.Drawing.Font PrintFont = null;
            System.Drawing.Font TextInTableFont = null;
            System.Drawing.Font TextInTableBoldFont = null;

            string sTextInTableFont = "";

            decimal PointReceive = 0;
            decimal PointUse = 0;
            decimal DCPoint = 0;

            decimal Total = 0;

            // Loads the TextInTable font once up front. It is passed to FillValueInPrintDataSet
            // and used for colour, size and line type 10 rows, and the later lookups that write to
            // PrintFont leave it untouched.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sTextInTableFont, out TextInTableFont);

            // Maps the 902 by 1101 logical grid onto whatever area the printer reports. A visible
            // width of 902 gives a ratio of 1, and a width of 451 gives 0.5, so x 630 is drawn at
            // 315. Width and height are scaled on their own, so the aspect ratio follows the paper
            // rather than the grid.
            RatioWidth01 = (float)ev.Graphics.VisibleClipBounds.Width / 902F;
            RatioHeight01 = (float)ev.Graphics.VisibleClipBounds.Height / 1101F;

            // A DBNull CompanyID leaves lCompanyID at 0, which later selects the shop's own name,
            // address and tax fields instead of a company record. The columns read after this one
            // have no DBNull check, so Convert throws if any of them is null.
            if (!(SellPrintDataSet.Tables["Sell"].Rows[0]["CompanyID"] is System.DBNull))
            {
                lCompanyID = System.Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["CompanyID"]);
            }

            dPercentVat = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PercentVat"]);
            BillNumber = System.Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["BillNumber"]).TrimEnd();
            DocNumber = System.Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["DocNumber"]);
            dTotalPrice = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["TotalPrice"]);
            dPaidMoney = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PaidMoney"]);
            // Outstanding amount for the sale: for example, TotalPrice 1070 and PaidMoney 500
            // leave 570. It is printed as the Balance line only when it is not zero, and it can be
            // negative when more was paid than the total.
            dAdjustSum = dTotalPrice - dPaidMoney;
            dMoney = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["Money"]);
            dDiscountMoney = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["DiscountMoney"]);
            dBillChargePercent = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["ChargePercent"]);
            dBillChargeMoney = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["ChargeMoney"]);
            dBillAdjustMoney = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["AdjustMoney"]);
            dPriceNV = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PriceNV"]);
            dPriceV = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PriceV"]);
            dPriceBV = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PriceBV"]);
            lVatType = System.Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["VatType"]);
            SellDateTime = System.Convert.ToDateTime(SellPrintDataSet.Tables["Sell"].Rows[0]["DateTime"]);
            PONumber = System.Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["PONumber"]).TrimEnd();
            lCredit = System.Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["Credit"]);
            // The due date is the sale date plus lCredit days, so 30 credit days prints a date 30
            // days after the sale. With 0 days it equals the sale date, and the due-date text is
            // then not shown.
            CreditDate = SellDateTime.AddDays(lCredit);
            OfficerName = System.Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["OfficerName"]).TrimEnd();
            DeliveryName = System.Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["DeliveryName"]).TrimEnd();
            ShippingAddress = System.Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["ShippingAddress"]).TrimEnd();
            Comment = System.Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["Comment"]).TrimEnd();
            HDDSN = System.Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["HDDSN"]).TrimEnd();
            lPayType = System.Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["PayType"]);
            // Point columns may be DBNull and then stay 0. Of these, only PointReceive affects the
            // page: a positive value reserves space for it in the bottom row of the totals.
            if (!(SellPrintDataSet.Tables["Sell"].Rows[0]["PointReceive"] is System.DBNull))
            {
                PointReceive = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PointReceive"]);
            }
            if (!(SellPrintDataSet.Tables["Sell"].Rows[0]["PointUse"] is System.DBNull))
            {
                PointUse = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PointUse"]);
            }
            if (!(SellPrintDataSet.Tables["Sell"].Rows[0]["DCPoint"] is System.DBNull))
            {
                DCPoint = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["DCPoint"]);
            }

            // A company is looked up only for a positive id. If the id is not found, every company
            // string stays empty, so a company header prints blank fields rather than falling back
            // to the shop's data.
            if (lCompanyID > 0)
            {
                // The filter is built from a long, so it is always a plain number comparison. If
                // several rows match, only the first is used.
                FoundDataCompany = CompanyDataSet.Tables["Company"].Select("ID = " + lCompanyID.ToString());

                if (FoundDataCompany.Length != 0)
                {
                    sCompanyName = System.Convert.ToString(FoundDataCompany[0]["Name"]).TrimEnd();


                    if (!FoundDataCompany[0].IsNull("RDBranchName"))
                    {
                        sCompanyRDBranchName = System.Convert.ToString(FoundDataCompany[0]["RDBranchName"]).TrimEnd();
                    }
                    else
                    {
                        sCompanyRDBranchName = "";
                    }


                    sCompanyAddress = System.Convert.ToString(FoundDataCompany[0]["Address"]).TrimEnd();
                    sCompanyTel = System.Convert.ToString(FoundDataCompany[0]["Tel"]).TrimEnd();
                    sCompanyFax = System.Convert.ToString(FoundDataCompany[0]["Fax"]).TrimEnd();
                    sCompanyTaxCode = System.Convert.ToString(FoundDataCompany[0]["TaxCode"]).TrimEnd();
                }
            }

            // Refreshes the customer fields (sCustomerName, sCustomerAddress, dCustomerPoint and
            // the others read below) for the current lSellNumber and lBranchNumber before they are
            // drawn. It runs on every page, not only on the first page of a sale.
            GetCustomerData(lSellNumber, lBranchNumber);

            // Width of the optional left-hand columns (item, product code, barcode) that sit
            // before the name column. Line types 2, 3, 4, 5 and 7 use it to place their text just
            // after those columns.
            iPageTotalWidth = 0;
            if (m_bShowItem)
            {
                iPageTotalWidth += m_iColumnItemWidth;
            }
            if (m_bShowProductCode)
            {
                iPageTotalWidth += m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode)
            {
                iPageTotalWidth += m_iColumnBarcodeWidth;
            }

            // Left edge of the sum-price column, which is right-aligned against x 900. With a sum
            // column 100 wide it starts at 800. Line type 8 prints its amount there, and other
            // full-width text rows stop 5 units short of it.
            iPageStartColumn = 900 - m_iColumnSumPriceWidth;
            lMaxLinePerPage = LinePerPage;

            // Name start handed to FillValueInPrintDataSet, computed back from the sum column. For
            // example, with iPageStartColumn 800, left columns 140 wide and iParagraphWidth 20, it
            // becomes 800 - 140 - 5 - 20 = 635.
            iNameStartColumn = iPageStartColumn - iPageTotalWidth - 5;
            iNameStartColumn -= iParagraphWidth;

            // The Print table is built only when it is empty, which happens on the first page of
            // each sale because the table is cleared when a sale finishes. Later pages of the same
            // sale reuse the rows already built and continue from iCountItem.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                FillValueInPrintDataSet(ev, RatioWidth01, RatioHeight01, TextInTableFont, m_iColumnNameWidth, iNameStartColumn, dTotalPrice);
            }


            // Print Pages
            if (lMaxLinePerPage != 0)
            {
                // Ceiling division of row count by rows per page. For example, 60 rows give 60 /
                // 25 = 2 with remainder 10, so 3 pages; 50 rows give exactly 2 pages; zero rows
                // give 0 pages.
                lPageCount = PrintDataSet.Tables["Print"].Rows.Count / lMaxLinePerPage;
                if (PrintDataSet.Tables["Print"].Rows.Count % lMaxLinePerPage > 0)
                {
                    lPageCount = lPageCount + 1;
                }
            }
            else
            {
                lPageCount = 1;
            }

            if (bPrintLogo)
            {
                try
                {
                    // The logo is read from the process's current directory joined with
                    // m_strLogoImageName. Any failure, such as a missing or unreadable file, is
                    // swallowed, imgLogo stays null and the page prints without a logo.
                    strCurDir = Directory.GetCurrentDirectory();
                    imgLogo = Image.FromFile(strCurDir + "\\" + myClass.m_strLogoImageName);
                }
                catch
                {

                }
                if ((imgLogo != null))
                {
                    fHeight = imgLogo.Height;
                    fWidth = imgLogo.Width;
                    float constLogoWidth = 150;
                    float constLogoHeight = 65;

                    // Fits the logo into a 150 by 65 box, keeping its aspect ratio, by first
                    // limiting height and then width. For example, at ratio 1 an image of 400 by
                    // 100 first becomes 260 by 65, and then, being wider than 150, becomes 150 by
                    // 37.5.
                    if (fHeight > (RatioHeight01 * constLogoHeight))
                    {
                        fWidth = fWidth * (RatioHeight01 * constLogoHeight) / fHeight;
                        fHeight = (RatioHeight01 * constLogoHeight);
                    }

                    if (fWidth > (RatioWidth01 * constLogoWidth))
                    {
                        fHeight = fHeight * (RatioWidth01 * constLogoWidth) / fWidth;
                        fWidth = (RatioWidth01 * constLogoWidth);
                    }

                    // Centres the scaled logo inside the 150 by 65 box. Continuing the example,
                    // the height gap is 65 - 37.5 = 27.5, so the image moves down by 13.75, while
                    // the width gap is 0 and needs no shift.
                    if (fWidth < (RatioWidth01 * constLogoWidth))
                    {
                        DiffWidth = ((RatioWidth01 * constLogoWidth - fWidth) / 2);


                    }

                    if (fHeight < (RatioHeight01 * constLogoHeight))
                    {
                        DiffHeight = ((RatioHeight01 * constLogoHeight - fHeight) / 2);
                    }

                    // The box is anchored at grid x 1, y 5, to the left of the header text, which
                    // starts at x 160.
                    ev.Graphics.DrawImage(imgLogo, RatioWidth01 * 1 + DiffWidth, RatioHeight01 * 5 + DiffHeight, fWidth, fHeight);
                }
            }

            // Print Shop Name
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out sTextInTableFont, out PrintFont);

            // The first header line is the shop name when there is no company, or the company name
            // otherwise, with any RD branch name added in square brackets. If bPrintShopName is
            // off, the line starts empty and may end up holding only the branch name.
            TempString = "";
            if (bPrintShopName)
            {
                if (lCompanyID == 0)
                {

                    TempString = sShopName;
                    if (sRDBranchName != "")
                    {
                        TempString = TempString + " [" + sRDBranchName + "]";
                    }
                }
                else
                {
                    TempString = sCompanyName;
                    if (sCompanyRDBranchName != "")
                    {
                        TempString = TempString + " [" + sCompanyRDBranchName + "]";
                    }

                }
            }

            // The branch name is added only for shop documents, never for company ones. When a
            // name is already present it is put in parentheses after the ShopBranchName label;
            // otherwise it stands alone.
            if (bPrintBranchName)
            {
                if (lCompanyID == 0)
                {
                    if (sBranchName != "")
                    {
                        if (TempString != "")
                        {
                            // Only the label text is wanted here. The font goes to
                            // TextInTableBoldFont, so PrintFont keeps the ShopName font and the
                            // whole line is drawn in one font. The same pattern is used for every
                            // label that is appended to a line below.
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopBranchName", m_fFontLevel, out sTextInTableFont, out TextInTableBoldFont);
                            TempString = TempString + " (" + sTextInTableFont + " " + sBranchName + ")";
                        }
                        else
                        {
                            TempString = sBranchName;
                        }
                    }
                }
            }
            // The header lines are at y 1, 25 and 45 and run from x 160 to 900, to the right of
            // the logo box.
            _rectangle = new RectangleF(RatioWidth01 * 160, RatioHeight01 * 1, RatioWidth01 * 740, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

            // Print Shop Address
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out sTextInTableFont, out PrintFont);

            TempString = "";
            // The second header line is the shop address or the company address, and it is empty
            // when bPrintShopAddress is off.
            if (bPrintShopAddress)
            {
                if (lCompanyID == 0)
                {
                    TempString = sShopAddress;
                }
                else
                {
                    TempString = sCompanyAddress;
                }
            }
            _rectangle = new RectangleF(RatioWidth01 * 160, RatioHeight01 * 25, RatioWidth01 * 740, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

            // Print Shop Tel
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out sTextInTableFont, out PrintFont);

            // The third header line joins telephone, fax, tax id and HDDSN, each as "label :
            // value", separated by single spaces, and skips any part that is empty or switched
            // off.
            TempString = "";
            if (bPrintTel)
            {
                if (lCompanyID == 0)
                {

                    if (sShopTel != "")
                    {
                        if (TempString != "")
                        {
                            TempString = TempString + " ";
                        }

                        // sTextInTableFont still holds the ShopTel label from the lookup above.
                        // This must stay before the fax lookup, which overwrites it with the fax
                        // label.
                        TempString = TempString + sTextInTableFont + " : " + sShopTel;
                    }

                    if (sShopFax != "")
                    {
                        if (TempString != "")
                        {
                            TempString = TempString + " ";
                        }
                        // The fax label is fetched only after the telephone part has been built,
                        // so both labels end up in the right places on the line.
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out sTextInTableFont, out TextInTableBoldFont);
                        TempString = TempString + sTextInTableFont + " : " + sShopFax;
                    }
                }
                else
                {
                    if (sCompanyTel != "")
                    {
                        if (TempString != "")
                        {
                            TempString = TempString + " ";
                        }

                        // The company branch mirrors the shop branch. It reuses the ShopTel and
                        // ShopFax labels, but takes the numbers from the company row.
                        TempString = TempString + sTextInTableFont + " : " + sCompanyTel;
                    }

                    if (sCompanyFax != "")
                    {
                        if (TempString != "")
                        {
                            TempString = TempString + " ";
                        }
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out sTextInTableFont, out TextInTableBoldFont);
                        TempString = TempString + sTextInTableFont + " : " + sCompanyFax;
                    }
                }
            }
            // The tax id is appended after telephone and fax when bPrintTaxID is set. The value
            // comes from the shop or the company, following the same lCompanyID test.
            if (bPrintTaxID)
            {
                if (lCompanyID == 0)
                {
                    if (sShopTaxCode != "")
                    {
                        if (TempString != "")
                        {
                            TempString = TempString + " ";
                        }
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out sTextInTableFont, out TextInTableBoldFont);
                        TempString = TempString + sTextInTableFont + " : " + sShopTaxCode;
                    }
                }
                else
                {
                    if (sCompanyTaxCode != "")
                    {
                        if (TempString != "")
                        {
                            TempString = TempString + " ";
                        }
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out sTextInTableFont, out TextInTableBoldFont);
                        TempString = TempString + sTextInTableFont + " : " + sCompanyTaxCode;
                    }
                }
            }

            // HDDSN from the sale row is appended whenever it is not empty, with no switch
            // controlling it.
            if (HDDSN != "")
            {
                if (TempString != "")
                {
                    TempString = TempString + " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "HDDSN", m_fFontLevel, out sTextInTableFont, out TextInTableBoldFont);
                TempString = TempString + sTextInTableFont + " : " + HDDSN;
            }
            // The line is drawn with the ShopTel font, because every lookup on this line after
            // that one sends its font to TextInTableBoldFont.
            _rectangle = new RectangleF(RatioWidth01 * 160, RatioHeight01 * 45, RatioWidth01 * 740, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

            // Print Line
            if (bPrintBorder)
            {
                // Rule under the header at y 70, above the title band from 70 to 100.
                ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 1, RatioHeight01 * 70, RatioWidth01 * 900, RatioHeight01 * 70);
            }

            // Print Bill Name
            if ((iPrintType == 0))
            {
                // The title text and font depend on iPrintType: types 0 to 4 use PageTitle1 to
                // PageTitle5, 7 uses PageTitle6 and 9 uses Requisition.
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle1", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
            }
            else if ((iPrintType == 1))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle2", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
            }
            else if ((iPrintType == 2))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle3", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
            }
            else if ((iPrintType == 3))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle4", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
            }
            else if ((iPrintType == 4))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle5", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
            }
            else if ((iPrintType == 7))
            {

                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle6", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
            }
            else if ((iPrintType == 8))
            {
                // Type 8 takes only the font from PageTitle7. Its text is m_strBillTitle, so that
                // title is set outside this method.
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle7", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = m_strBillTitle;
            }
            else if ((iPrintType == 9))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Requisition", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
            }
            // The title is centred across the full width, in the band between y 70 and y 100.
            _rectangle = new RectangleF(RatioWidth01 * 1, RatioHeight01 * 70, RatioWidth01 * 899, RatioHeight01 * 30);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfCenter, 1);

            // Page number within the current sale. It is reset to 0 when a sale is finished, so it
            // restarts at 1 for the next sale.
            iCountPage = iCountPage + 1;

            // Print Page Number
            if (lPageCount > 1)
            {

                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out sTextInTableFont, out PrintFont);
                // Shown only for multi-page sales, right-aligned at the top right of the title
                // band: for example, the label followed by "2 / 3" on the second of three pages.
                TempString = sTextInTableFont + " " + iCountPage.ToString() + " / " + lPageCount.ToString();

                _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * 70, RatioWidth01 * 250, RatioHeight01 * 20);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
            }

            // Print Line and Header
            if (bPrintBorder)
            {
                // Outline of the right-hand document-details box, x 630 to 900 and y 100 to 260,
                // which holds number, date, PO, credit, salesperson, pay type and points in
                // 20-unit rows.
                ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 630, RatioHeight01 * 100, RatioWidth01 * 900, RatioHeight01 * 100);
                ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 630, RatioHeight01 * 260, RatioWidth01 * 900, RatioHeight01 * 260);
                ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 630, RatioHeight01 * 100, RatioWidth01 * 630, RatioHeight01 * 260);
                ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 900, RatioHeight01 * 100, RatioWidth01 * 900, RatioHeight01 * 260);
            }
            // A sale without a bill number prints the DocNo label and the numeric DocNumber;
            // otherwise it prints the InvoiceNo label and BillNumber. The labels sit at x 630 and
            // the values at x 725.
            if (BillNumber == "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * 630, RatioHeight01 * 100, RatioWidth01 * 70, RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                TempString = "";
                if (iSellPrintBranchNumberBeforeInvoice == 1)
                {
                    // When iSellPrintBranchNumberBeforeInvoice is 1, the branch is added before
                    // the number: branch 2 with document 15 prints "2-15".
                    TempString = TempString + lBranchNumber.ToString() + "-";
                }
                TempString = TempString + DocNumber.ToString();
                _rectangle = new RectangleF(RatioWidth01 * 725, RatioHeight01 * 100, RatioWidth01 * 175, RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
            }
            else
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "InvoiceNo", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * 630, RatioHeight01 * 100, RatioWidth01 * 70, RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                TempString = "";
                if (iSellPrintBranchNumberBeforeInvoice == 1)
                {
                    TempString = TempString + lBranchNumber.ToString() + "-";
                }
                TempString = TempString + BillNumber;
                _rectangle = new RectangleF(RatioWidth01 * 725, RatioHeight01 * 100, RatioWidth01 * 175, RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DateTime", m_fFontLevel, out sTextInTableFont, out PrintFont);
            TempString = sTextInTableFont;
            _rectangle = new RectangleF(RatioWidth01 * 630, RatioHeight01 * 120, RatioWidth01 * 70, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

            // The DateTime label is always printed, but the value only when bPrintDate is set;
            // bPrintTime adds the hour and minute in parentheses. In these custom formats "/" and
            // ":" are replaced by the current culture's date and time separators.
            if (bPrintDate)
            {
                if (bPrintTime == false)
                {
                    TempString = "";
                    TempString = SellDateTime.ToString("dd/MM/yyyy");
                }
                else
                {
                    TempString = "";
                    TempString = SellDateTime.ToString("dd/MM/yyyy (HH:mm)");
                }
                _rectangle = new RectangleF(RatioWidth01 * 725, RatioHeight01 * 120, RatioWidth01 * 175, RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
            }

            // The PO number row always prints its label and value. An empty PONumber leaves the
            // value blank.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PONumber", m_fFontLevel, out sTextInTableFont, out PrintFont);
            TempString = sTextInTableFont;
            _rectangle = new RectangleF(RatioWidth01 * 630, RatioHeight01 * 140, RatioWidth01 * 70, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
            TempString = PONumber;
            _rectangle = new RectangleF(RatioWidth01 * 725, RatioHeight01 * 140, RatioWidth01 * 175, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Credit", m_fFontLevel, out sTextInTableFont, out PrintFont);
            TempString = sTextInTableFont;
            _rectangle = new RectangleF(RatioWidth01 * 630, RatioHeight01 * 160, RatioWidth01 * 70, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

            // Requisition documents (type 9) never show credit terms. The text is the day count
            // and the CreditDay label, followed by the due date only when lCredit is above 0.
            if (bPrintCreditTerm == true & !(iPrintType == 9))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditDay", m_fFontLevel, out sTextInTableFont, out TextInTableBoldFont);
                TempString = lCredit.ToString() + " " + sTextInTableFont;
                if (lCredit > 0)
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditDueDate", m_fFontLevel, out sTextInTableFont, out TextInTableBoldFont);
                    TempString = TempString + " (" + sTextInTableFont + " " + CreditDate.ToString("dd/MM/yyyy") + ")";
                }
                _rectangle = new RectangleF(RatioWidth01 * 725, RatioHeight01 * 160, RatioWidth01 * 175, RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
            }

            // The salesperson label is always printed, but OfficerName is shown only when
            // bPrintSalesName is set.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SalesName", m_fFontLevel, out sTextInTableFont, out PrintFont);
            TempString = sTextInTableFont;
            _rectangle = new RectangleF(RatioWidth01 * 630, RatioHeight01 * 180, RatioWidth01 * 90, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

            if (bPrintSalesName == true)
            {
                TempString = OfficerName;
                _rectangle = new RectangleF(RatioWidth01 * 725, RatioHeight01 * 180, RatioWidth01 * 175, RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
            }

            // The pay-type row appears only for a non-zero lPayType on documents other than type
            // 9. Its text comes from GetSellPayTypeString and is shown only when bPrintPayType is
            // set.
            if ((lPayType != 0) & (!(iPrintType == 9)))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditTerm", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * 630, RatioHeight01 * 200, RatioWidth01 * 90, RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                if (bPrintPayType == true)
                {
                    TempString = GetSellPayTypeString(Convert.ToInt32(lPayType), LangPageNormalDataSet);
                    _rectangle = new RectangleF(RatioWidth01 * 725, RatioHeight01 * 200, RatioWidth01 * 175, RatioHeight01 * 25);
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                }
            }

            if (bPrintPoint)
            {
                // The point balance row needs bPrintPoint, a non-zero dCustomerPoint from the
                // customer data loaded above, and a document other than type 9. The value uses the
                // shared decimal format from myClass followed by the Point label.
                if ((dCustomerPoint != 0) & (!(iPrintType == 9)))
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PointBalance", m_fFontLevel, out sTextInTableFont, out PrintFont);
                    TempString = sTextInTableFont;
                    _rectangle = new RectangleF(RatioWidth01 * 630, RatioHeight01 * 220, RatioWidth01 * 90, RatioHeight01 * 25);
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Point", m_fFontLevel, out sTextInTableFont, out TextInTableBoldFont);
                    TempString = dCustomerPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sTextInTableFont;
                    _rectangle = new RectangleF(RatioWidth01 * 725, RatioHeight01 * 220, RatioWidth01 * 175, RatioHeight01 * 25);
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                }
            }


            if (bPrintBorder)
            {
                // Outline of the left-hand customer box, x 1 to 630 and y 100 to 260, which sits
                // next to the details box.
                ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 1, RatioHeight01 * 100, RatioWidth01 * 630, RatioHeight01 * 100);
                ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 1, RatioHeight01 * 260, RatioWidth01 * 630, RatioHeight01 * 260);
                ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 1, RatioHeight01 * 100, RatioWidth01 * 1, RatioHeight01 * 260);
                ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 630, RatioHeight01 * 260, RatioWidth01 * 630, RatioHeight01 * 260);
            }

            // Each customer row prints a label at x 1 that is 80 wide and a value from x 85, in
            // 20-unit steps down from y 100.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerName", m_fFontLevel, out sTextInTableFont, out PrintFont);
            TempString = sTextInTableFont;
            _rectangle = new RectangleF(RatioWidth01 * 1, RatioHeight01 * 100, RatioWidth01 * 80, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

            // When bPrintCustomerNameToCash is set, the name is replaced by the CustomerNameCash
            // label, and the address, telephone, tax id, delivery and shipping values below are
            // all left out; only their labels remain.
            if (bPrintCustomerNameToCash == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerNameCash", m_fFontLevel, out sTextInTableFont, out TextInTableBoldFont);
                TempString = sTextInTableFont;
            }
            else
            {
                TempString = sCustomerName;
                // A customer RD branch name is added in square brackets, in the same way as the
                // shop and company names.
                if (sCustomerRDBranchName != "")
                {
                    TempString = TempString + " [" + sCustomerRDBranchName + "]";
                }
            }

            _rectangle = new RectangleF(RatioWidth01 * 85, RatioHeight01 * 100, RatioWidth01 * 545, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerAddress", m_fFontLevel, out sTextInTableFont, out PrintFont);
            TempString = sTextInTableFont;
            _rectangle = new RectangleF(RatioWidth01 * 1, RatioHeight01 * 120, RatioWidth01 * 80, RatioHeight01 * 45);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 2);

            // The address gets a 40-unit-tall box, and its label a 45-unit one, because these rows
            // are passed 2 instead of 1 as the last myDrawString argument.
            if (bPrintCustomerNameToCash == false)
            {
                TempString = sCustomerAddress;
                _rectangle = new RectangleF(RatioWidth01 * 85, RatioHeight01 * 120, RatioWidth01 * 545, RatioHeight01 * 40);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 2);
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerTel", m_fFontLevel, out sTextInTableFont, out PrintFont);
            TempString = sTextInTableFont;
            _rectangle = new RectangleF(RatioWidth01 * 1, RatioHeight01 * 160, RatioWidth01 * 80, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

            if (bPrintCustomerNameToCash == false)
            {
                // Telephone and mobile are joined with ", ", with no separator when one of them is
                // empty; for example "021, 089" or just "089".
                TempString = sCustomerTel;
                if (sCustomerMobile != "")
                {
                    if (TempString != "")
                    {
                        TempString = TempString + ", ";
                    }

                    TempString = TempString + sCustomerMobile;
                }

                _rectangle = new RectangleF(RatioWidth01 * 85, RatioHeight01 * 160, RatioWidth01 * 250, RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerTaxID", m_fFontLevel, out sTextInTableFont, out PrintFont);
            TempString = sTextInTableFont;
            // The tax id is drawn at x 340, on the telephone row, and only when the customer has a
            // tax code. Without one, neither the label nor a value is printed.
            if (bPrintCustomerNameToCash == false)
            {
                if (sCustomerTaxCode != "")
                {
                    TempString = TempString + "  " + sCustomerTaxCode;
                    _rectangle = new RectangleF(RatioWidth01 * 340, RatioHeight01 * 160, RatioWidth01 * 285, RatioHeight01 * 25);
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                }
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Delivery", m_fFontLevel, out sTextInTableFont, out PrintFont);
            TempString = sTextInTableFont;
            _rectangle = new RectangleF(RatioWidth01 * 1, RatioHeight01 * 180, RatioWidth01 * 80, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

            if (bPrintCustomerNameToCash == false)
            {
                TempString = DeliveryName;
                _rectangle = new RectangleF(RatioWidth01 * 85, RatioHeight01 * 180, RatioWidth01 * 315, RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShippingAddress", m_fFontLevel, out sTextInTableFont, out PrintFont);
            TempString = sTextInTableFont;
            _rectangle = new RectangleF(RatioWidth01 * 1, RatioHeight01 * 200, RatioWidth01 * 80, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

            if (bPrintCustomerNameToCash == false)
            {
                // The shipping address is shown only when a delivery name exists. It falls back to
                // the customer address when the sale has no ShippingAddress.
                if (DeliveryName != "")
                {
                    if (ShippingAddress != "")
                    {
                        TempString = ShippingAddress;
                    }
                    else
                    {
                        TempString = sCustomerAddress;
                    }
                    _rectangle = new RectangleF(RatioWidth01 * 85, RatioHeight01 * 200, RatioWidth01 * 545, RatioHeight01 * 40);
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 2);
                }
            }

            // The Comment row sits at y 240, the last row of the customer box, and is printed only
            // when bPrintComment is set.
            if (bPrintComment)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * 1, RatioHeight01 * 240, RatioWidth01 * 80, RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                TempString = Comment;
                _rectangle = new RectangleF(RatioWidth01 * 85, RatioHeight01 * 240, RatioWidth01 * 545, RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
            }


            if (bPrintBorder)
            {
                iTempColumn = 0;
                // Vertical grid lines run from the header top at y 265 to the table bottom at 290
                // + 25 * 25 = 915. The first is at x 1, and each visible column adds its width and
                // draws its right edge. The same order and widths must be kept in the header and
                // item-row code below, or the text will not line up with the grid.
                ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 1, RatioHeight01 * 265, RatioWidth01 * 1, RatioHeight01 * (290 + LinePerPage * 25));
                if (m_bShowItem)
                {
                    iTempColumn = iTempColumn + m_iColumnItemWidth;
                    ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                }

                if (m_bShowProductCode)
                {
                    iTempColumn = iTempColumn + m_iColumnProductCodeWidth;
                    ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                }

                if (m_bShowBarcode)
                {
                    iTempColumn = iTempColumn + m_iColumnBarcodeWidth;
                    ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                }

                if (m_bShowName)
                {
                    iTempColumn = iTempColumn + m_iColumnNameWidth;
                    ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                }
                if (m_bShowProductColor)
                {
                    iTempColumn = iTempColumn + m_iColumnProductColorWidth;
                    ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                }

                if (m_bShowProductSize)
                {
                    iTempColumn = iTempColumn + m_iColumnProductSizeWidth;
                    ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                }
                if (m_bShowLocation)
                {
                    iTempColumn = iTempColumn + m_iColumnLocationWidth;
                    ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                }

                if (m_bShowLineComment)
                {
                    iTempColumn = iTempColumn + m_iColumnLineCommentWidth;
                    ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                }

                if (m_bShowVatStatus)
                {
                    iTempColumn = iTempColumn + m_iColumnVatStatusWidth;
                    ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                }

                if (m_bShowNumber)
                {
                    iTempColumn = iTempColumn + m_iColumnNumberWidth;
                    ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                }

                if (m_bShowUnit)
                {
                    iTempColumn = iTempColumn + m_iColumnUnitWidth;
                    ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                }

                if (m_bShowPricePerUnit)
                {
                    iTempColumn = iTempColumn + m_iColumnPricePerUnitWidth;
                    // Price column widths are always added so that later columns keep their
                    // positions, but their dividers are drawn only when bPrintPrice is set.
                    if (bPrintPrice == true)
                    {
                        ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                    }
                }

                if (m_bShowDiscount)
                {
                    iTempColumn = iTempColumn + m_iColumnDiscountWidth;
                    if (bPrintPrice == true)
                    {
                        ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                    }
                }

                if (m_bShowPrice)
                {
                    iTempColumn = iTempColumn + m_iColumnPriceWidth;
                    if (bPrintPrice == true)
                    {
                        ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                    }
                }

                if (m_bShowSumPrice)
                {
                    iTempColumn = iTempColumn + m_iColumnSumPriceWidth;
                    if (bPrintPrice == true)
                    {
                        ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * 265, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + LinePerPage * 25));
                    }
                }
            }

            // Print Column Header
            iTempColumn = 0;
            // Column headings, drawn 2 units inside each column and 2 units narrower, in the band
            // from y 265 to 290. iTempColumn walks the visible columns in the same order as the
            // grid lines above.
            if (m_bShowItem)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                // Alignment follows the column content: item number, quantity and prices are
                // right-aligned, unit and VAT status centred, and text columns left-aligned.
                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnItemWidth - 2), RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                iTempColumn = iTempColumn + m_iColumnItemWidth;
            }

            if (m_bShowProductCode)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnProductCodeWidth - 2), RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                iTempColumn = iTempColumn + m_iColumnProductCodeWidth;
            }

            if (m_bShowBarcode)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnBarcodeWidth - 2), RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                iTempColumn = iTempColumn + m_iColumnBarcodeWidth;
            }

            if (m_bShowName)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnNameWidth - 2), RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                iTempColumn = iTempColumn + m_iColumnNameWidth;
            }

            if (m_bShowProductColor)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductColorName", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnProductColorWidth - 2), RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                iTempColumn = iTempColumn + m_iColumnProductColorWidth;
            }

            if (m_bShowProductSize)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductSizeName", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnProductSizeWidth - 2), RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                iTempColumn = iTempColumn + m_iColumnProductSizeWidth;
            }
            if (m_bShowLocation)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadLocation", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnLocationWidth - 2), RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                iTempColumn = iTempColumn + m_iColumnLocationWidth;
            }

            if (m_bShowLineComment)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadLineComment", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnLineCommentWidth - 2), RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                iTempColumn = iTempColumn + m_iColumnLineCommentWidth;
            }

            if (m_bShowVatStatus)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadVatStatus", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnVatStatusWidth - 2), RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfCenter, 1);
                iTempColumn = iTempColumn + m_iColumnVatStatusWidth;
            }

            if (m_bShowNumber)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnNumberWidth - 2), RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                iTempColumn = iTempColumn + m_iColumnNumberWidth;
            }

            if (m_bShowUnit)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnUnitWidth - 2), RatioHeight01 * 25);
                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfCenter, 1);
                iTempColumn = iTempColumn + m_iColumnUnitWidth;
            }

            // Requisitions (type 9) skip the four price columns entirely, neither labelling them
            // nor advancing iTempColumn. When bPrintPrice is off, the width is still advanced but
            // no label is drawn.
            if (m_bShowPricePerUnit & !(iPrintType == 9))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceBeforeDiscount", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                if (bPrintPrice == true)
                {
                    _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnPricePerUnitWidth - 2), RatioHeight01 * 25);
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                }
                iTempColumn = iTempColumn + m_iColumnPricePerUnitWidth;
            }

            if (m_bShowDiscount & !(iPrintType == 9))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadDiscount", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                if (bPrintPrice == true)
                {
                    _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnDiscountWidth - 2), RatioHeight01 * 25);
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                }
                iTempColumn = iTempColumn + m_iColumnDiscountWidth;
            }

            if (m_bShowPrice & !(iPrintType == 9))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceAfterDiscount", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                if (bPrintPrice == true)
                {
                    _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnPriceWidth - 2), RatioHeight01 * 25);
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                }
                iTempColumn = iTempColumn + m_iColumnPriceWidth;
            }

            if (m_bShowSumPrice & !(iPrintType == 9))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadSumPrice", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
                if (bPrintPrice == true)
                {
                    _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * 265, RatioWidth01 * (m_iColumnSumPriceWidth - 2), RatioHeight01 * 25);
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                }
                iTempColumn = iTempColumn + m_iColumnSumPriceWidth;
            }

            // Two free comment lines, each prefixed with "-", are printed under the table at y 940
            // and 965 on every page, except for type 9.
            if (!(iPrintType == 9))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out sTextInTableFont, out PrintFont);

                if (sCommentLine1 != "")
                {
                    TempString = "-" + sCommentLine1;
                    _rectangle = new RectangleF(RatioWidth01 * 1, RatioHeight01 * (290 + (LinePerPage + 1) * 25), RatioWidth01 * 597, RatioHeight01 * 25);
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                }

                if (sCommentLine2 != "")
                {
                    TempString = "-" + sCommentLine2;
                    _rectangle = new RectangleF(RatioWidth01 * 1, RatioHeight01 * (290 + (LinePerPage + 2) * 25), RatioWidth01 * 597, RatioHeight01 * 25);
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                }
            }

            //---------------------------------------------------------------------------
            // Print Signature
            if ((iPrintType == 0) | (iPrintType == 1) | (iPrintType == 9))
            {
                // The middle signature label depends on iPrintType: Sender for 0, 1 and 9,
                // Collector for 2, 3, 4 and 7, and for 8 the Collector font with
                // m_strBillSignatureType as the text.
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Sender", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
            }
            else if ((iPrintType == 2) | (iPrintType == 3) | (iPrintType == 4) | (iPrintType == 7))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Collector", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = sTextInTableFont;
            }
            else if ((iPrintType == 8))
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Collector", m_fFontLevel, out sTextInTableFont, out PrintFont);
                TempString = m_strBillSignatureType;
            }
            _rectangle = new RectangleF(RatioWidth01 * 220, RatioHeight01 * 1055, RatioWidth01 * 200, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfCenter, 1);

            // A signature image is drawn 33 units tall just above the middle signature line: the
            // sender image for types 0, 1 and 8, otherwise the money-receive image. Each needs
            // both the image and its print switch.
            if ((iPrintType == 0) | (iPrintType == 1) | (iPrintType == 8))
            {
                if (m_imgSender != null && bPrintSenderSignature == true)
                {
                    _rectangle = new RectangleF(RatioWidth01 * 220, RatioHeight01 * 1020, RatioWidth01 * 200, RatioHeight01 * 33);
                    myClass.myDrawImage(ev.Graphics, _rectangle, m_imgSender);
                }
            }
            else
            {
                if (m_imgMoneyReceive != null && bPrintMoneyReceiveSignature == true)
                {
                    _rectangle = new RectangleF(RatioWidth01 * 220, RatioHeight01 * 1020, RatioWidth01 * 200, RatioHeight01 * 33);
                    myClass.myDrawImage(ev.Graphics, _rectangle, m_imgMoneyReceive);
                }
            }

            // The left block (x 1 to 200) has the Receiver label and a ReceiveConfirm line below
            // it. The Approver block is at x 440 to 640, with its own optional image.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Receiver", m_fFontLevel, out sTextInTableFont, out PrintFont);
            TempString = sTextInTableFont;
            _rectangle = new RectangleF(RatioWidth01 * 1, RatioHeight01 * 1055, RatioWidth01 * 200, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfCenter, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ReceiveConfirm", m_fFontLevel, out sTextInTableFont, out PrintFont);
            TempString = sTextInTableFont;
            _rectangle = new RectangleF(RatioWidth01 * 1, RatioHeight01 * 1075, RatioWidth01 * 200, RatioHeight01 * 23);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfCenter, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Approver", m_fFontLevel, out sTextInTableFont, out PrintFont);
            TempString = sTextInTableFont;
            _rectangle = new RectangleF(RatioWidth01 * 440, RatioHeight01 * 1055, RatioWidth01 * 200, RatioHeight01 * 25);
            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfCenter, 1);

            if (m_imgApprover != null && bPrintApproverSignature == true)
            {
                _rectangle = new RectangleF(RatioWidth01 * 440, RatioHeight01 * 1020, RatioWidth01 * 200, RatioHeight01 * 33);
                myClass.myDrawImage(ev.Graphics, _rectangle, m_imgApprover);
            }

            // The three signature lines at y 1055 are drawn on every page regardless of
            // bPrintBorder.
            ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 1, RatioHeight01 * 1055, RatioWidth01 * 200, RatioHeight01 * 1055);
            ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 220, RatioHeight01 * 1055, RatioWidth01 * 420, RatioHeight01 * 1055);
            ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 440, RatioHeight01 * 1055, RatioWidth01 * 640, RatioHeight01 * 1055);

            // The font is fetched again because the signature section left PrintFont holding the
            // Approver font, and all item text must use the table font.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sTextInTableFont, out PrintFont);
            // Print Items
            MorePage = true;
            // iCountLine restarts at 0 on every page, while iCountItem continues from the previous
            // page, so a sale's rows flow across pages.
            iCountLine = 0;
            // Draws rows until the Print table runs out or the page is full. The & evaluates both
            // conditions, which is harmless here.
            while ((iCountItem < PrintDataSet.Tables["Print"].Rows.Count) & (MorePage == true))
            {
                // Every field is read, trimmed and converted to text before the line type is
                // checked, so each row must have all these columns, even if its line type uses
                // only the name.
                lLineType = System.Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                sTempItem = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                sTempProductCode = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                sTempBarcode = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
                sTempName = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                if (!(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] is System.DBNull))
                {
                    sTempProductColorName = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    sTempProductColorName = "";
                }
                if (!(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] is System.DBNull))
                {
                    sTempProductSizeName = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    sTempProductSizeName = "";
                }
                sTempNumber = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                sTempUnit = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
                sTempPrice = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
                sTempDiscountCash = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();
                sTempPriceAfterDiscount = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
                sTempSumPrice = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();
                sTempLocation = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Location"]).TrimEnd();
                sTempComment = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Comment"]).TrimEnd();
                string sTempVatStatus = "";
                bool bTempVatStatus = true;
                // A null VatStatus leaves the cell empty. True shows the HaveVat label and false
                // shows NotHaveVat, and only the label text is taken from the lookup, not its
                // font.
                if (!PrintDataSet.Tables["Print"].Rows[iCountItem].IsNull("VatStatus"))
                {
                    bTempVatStatus = Convert.ToBoolean(PrintDataSet.Tables["Print"].Rows[iCountItem]["VatStatus"]);
                    if (bTempVatStatus)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "HaveVat", m_fFontLevel, out sTextInTableFont, out TextInTableBoldFont);
                        TempString = sTextInTableFont;
                        sTempVatStatus = TempString;
                    }
                    else
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "NotHaveVat", m_fFontLevel, out sTextInTableFont, out TextInTableBoldFont);
                        TempString = sTextInTableFont;
                        sTempVatStatus = TempString;
                    }
                }
                // Line type 1 is a full product row that fills every visible column, at y 290 +
                // iCountLine * 25. For example, the fourth row on a page (iCountLine 3) is at y
                // 365.
                if ((lLineType == 1))
                {
                    // Print Items
                    iTempColumn = 0;
                    if (m_bShowItem)
                    {
                        _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnItemWidth - 2), RatioHeight01 * 25);
                        myClass.myDrawString(ev.Graphics, _rectangle, sTempItem, PrintFont, sfRight, 1);
                        iTempColumn = iTempColumn + m_iColumnItemWidth;
                    }

                    if (m_bShowProductCode)
                    {
                        _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnProductCodeWidth - 2), RatioHeight01 * 25);
                        myClass.myDrawString(ev.Graphics, _rectangle, sTempProductCode, PrintFont, sfLeft, 1);
                        iTempColumn = iTempColumn + m_iColumnProductCodeWidth;
                    }

                    if (m_bShowBarcode)
                    {
                        _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnBarcodeWidth - 2), RatioHeight01 * 25);
                        myClass.myDrawString(ev.Graphics, _rectangle, sTempBarcode, PrintFont, sfLeft, 1);
                        iTempColumn = iTempColumn + m_iColumnBarcodeWidth;
                    }

                    if (m_bShowName)
                    {
                        _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnNameWidth - 2), RatioHeight01 * 25);
                        myClass.myDrawString(ev.Graphics, _rectangle, sTempName, PrintFont, sfLeft, 1);
                        iTempColumn = iTempColumn + m_iColumnNameWidth;
                    }

                    if (m_bShowProductColor)
                    {
                        _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnProductColorWidth - 2), RatioHeight01 * 25);
                        // Colour and size use TextInTableFont from the start of the method. It was
                        // fetched with the same TextInTable key as PrintFont.
                        myClass.myDrawString(ev.Graphics, _rectangle, sTempProductColorName, TextInTableFont, sfLeft, 1);
                        iTempColumn = iTempColumn + m_iColumnProductColorWidth;
                    }

                    if (m_bShowProductSize)
                    {
                        _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnProductSizeWidth - 2), RatioHeight01 * 25);
                        myClass.myDrawString(ev.Graphics, _rectangle, sTempProductSizeName, TextInTableFont, sfLeft, 1);
                        iTempColumn = iTempColumn + m_iColumnProductSizeWidth;
                    }
                    if (m_bShowLocation)
                    {
                        _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnLocationWidth - 2), RatioHeight01 * 25);
                        myClass.myDrawString(ev.Graphics, _rectangle, sTempLocation, PrintFont, sfLeft, 1);
                        iTempColumn = iTempColumn + m_iColumnLocationWidth;
                    }

                    if (m_bShowLineComment)
                    {
                        _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnLineCommentWidth - 2), RatioHeight01 * 25);
                        myClass.myDrawString(ev.Graphics, _rectangle, sTempComment, PrintFont, sfLeft, 1);
                        iTempColumn = iTempColumn + m_iColumnLineCommentWidth;
                    }

                    if (m_bShowVatStatus)
                    {
                        _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnVatStatusWidth - 2), RatioHeight01 * 25);
                        myClass.myDrawString(ev.Graphics, _rectangle, sTempVatStatus, PrintFont, sfCenter, 1);
                        iTempColumn = iTempColumn + m_iColumnVatStatusWidth;
                    }

                    if (m_bShowNumber)
                    {
                        _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnNumberWidth - 2), RatioHeight01 * 25);
                        myClass.myDrawString(ev.Graphics, _rectangle, sTempNumber, PrintFont, sfRight, 1);
                        iTempColumn = iTempColumn + m_iColumnNumberWidth;
                    }

                    if (m_bShowUnit)
                    {
                        _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnUnitWidth - 2), RatioHeight01 * 25);
                        myClass.myDrawString(ev.Graphics, _rectangle, sTempUnit, PrintFont, sfCenter, 1);
                        iTempColumn = iTempColumn + m_iColumnUnitWidth;
                    }

                    // The price cells repeat the header rules: they are skipped with no width for
                    // type 9, and when bPrintPrice is off the width is advanced but nothing is
                    // drawn.
                    if (m_bShowPricePerUnit & !(iPrintType == 9))
                    {
                        if (bPrintPrice == true)
                        {
                            _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnPricePerUnitWidth - 2), RatioHeight01 * 25);
                            myClass.myDrawString(ev.Graphics, _rectangle, sTempPrice, PrintFont, sfRight, 1);
                        }
                        iTempColumn = iTempColumn + m_iColumnPricePerUnitWidth;
                    }

                    if (m_bShowDiscount & !(iPrintType == 9))
                    {
                        if (bPrintPrice == true)
                        {
                            // A discount containing "/" is drawn as two stacked half-height
                            // entries, at y offsets 287 and 298 within the row, from the first two
                            // parts; any third part is ignored. A discount without "/" fills the
                            // row normally.
                            SliptTempString = sTempDiscountCash.Split('/');
                            if (SliptTempString.Length == 1)
                            {
                                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnDiscountWidth - 2), RatioHeight01 * 25);
                                myClass.myDrawString(ev.Graphics, _rectangle, sTempDiscountCash, PrintFont, sfRight, 1);
                            }
                            else
                            {
                                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (287 + iCountLine * 25), RatioWidth01 * (m_iColumnDiscountWidth - 2), RatioHeight01 * 20);
                                myClass.myDrawString(ev.Graphics, _rectangle, SliptTempString[0], PrintFont, sfRight, 1);
                                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (298 + iCountLine * 25), RatioWidth01 * (m_iColumnDiscountWidth - 2), RatioHeight01 * 20);
                                myClass.myDrawString(ev.Graphics, _rectangle, SliptTempString[1], PrintFont, sfRight, 1);
                            }
                        }
                        iTempColumn = iTempColumn + m_iColumnDiscountWidth;
                    }

                    if (m_bShowPrice & !(iPrintType == 9))
                    {
                        if (bPrintPrice == true)
                        {
                            _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnPriceWidth - 2), RatioHeight01 * 25);
                            myClass.myDrawString(ev.Graphics, _rectangle, sTempPriceAfterDiscount, PrintFont, sfRight, 1);
                        }
                        iTempColumn = iTempColumn + m_iColumnPriceWidth;
                    }

                    if (m_bShowSumPrice & !(iPrintType == 9))
                    {
                        if (bPrintPrice == true)
                        {
                            _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnSumPriceWidth - 2), RatioHeight01 * 25);
                            myClass.myDrawString(ev.Graphics, _rectangle, sTempSumPrice, PrintFont, sfRight, 1);
                        }
                        iTempColumn = iTempColumn + m_iColumnSumPriceWidth;
                    }
                }
                else if (lLineType == 2 || lLineType == 5 || lLineType == 7)
                {
                    // Line types 2, 5 and 7 hold tab-separated cells in ProductName. Each cell
                    // gets its own slot across the area between the left columns and the sum
                    // column.
                    SliptTempString = sTempName.Split('\t');

                    // Example: left columns 140, iParagraphWidth 20 and iPageStartColumn 800 give
                    // a start of 160 and a width of 800 - 160 - 5 = 635.
                    iNameStartColumn = iPageTotalWidth + iParagraphWidth;

                    iNameColumnWidth = iPageStartColumn - iNameStartColumn - 5;

                    for (TempParagraph = 0; TempParagraph < SliptTempString.Length; TempParagraph++)
                    {
                        int iSNColumnWidth;

                        TempString = SliptTempString[(int)TempParagraph];
                        if (iMaxSNPerLine != 0)
                        {
                            // With iMaxSNPerLine 3, each slot is 635 / 3 = 211 after integer
                            // division, and cell 2 starts at 160 + 211 * 2 = 582. The division
                            // happens before the multiplication. Cells beyond iMaxSNPerLine keep
                            // moving right past the area, and with iMaxSNPerLine 0 every cell
                            // shares one full-width slot.
                            iTempColumn = iNameStartColumn + iNameColumnWidth / iMaxSNPerLine * (int)TempParagraph;
                            iSNColumnWidth = iNameColumnWidth / iMaxSNPerLine;
                        }
                        else
                        {
                            iTempColumn = iNameStartColumn;
                            iSNColumnWidth = iNameColumnWidth;
                        }
                        // Each slot is first filled white so the text is not crossed by the
                        // vertical grid lines already drawn. The light Gainsboro outline is added
                        // only when borders are on.
                        ev.Graphics.FillRectangle(System.Drawing.Brushes.White, new RectangleF(RatioWidth01 * iTempColumn, RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * iSNColumnWidth, RatioHeight01 * 25));
                        if (bPrintBorder)
                        {
                            ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, 0.5F), RatioWidth01 * iTempColumn, RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * iSNColumnWidth, RatioHeight01 * 25);

                        }

                        _rectangle = new RectangleF(RatioWidth01 * iTempColumn, RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * iSNColumnWidth, RatioHeight01 * 25);
                        myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                    }

                }
                else if (lLineType == 3)
                {
                    // Line type 3 is one text line spanning the same area as the type 2 cells,
                    // with the same white fill and optional outline.
                    iNameStartColumn = iPageTotalWidth + iParagraphWidth;
                    iNameColumnWidth = iPageStartColumn - iNameStartColumn - 5;
                    TempString = sTempName;
                    ev.Graphics.FillRectangle(System.Drawing.Brushes.White, new RectangleF(RatioWidth01 * iNameStartColumn, RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * iNameColumnWidth, RatioHeight01 * 25));
                    if (bPrintBorder)
                    {
                        ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, 0.5F), RatioWidth01 * iNameStartColumn, RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * iNameColumnWidth, RatioHeight01 * 25);

                    }

                    _rectangle = new RectangleF(RatioWidth01 * iNameStartColumn, RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * iNameColumnWidth, RatioHeight01 * 25);
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                }
                else if (lLineType == 4)
                {
                    // Line type 4 is an indented sub-row, drawn only when the name column is
                    // visible. It fills code, barcode, a "- " prefixed name, and then colour,
                    // size, quantity, unit and price only where they are not empty.
                    if (m_bShowName)
                    {
                        iTempColumn = 0;
                        if (m_bShowItem)
                        {
                            iTempColumn = iTempColumn + m_iColumnItemWidth;
                        }
                        if (m_bShowProductCode)
                        {
                            _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnProductCodeWidth - 2), RatioHeight01 * 25);
                            myClass.myDrawString(ev.Graphics, _rectangle, sTempProductCode, PrintFont, sfLeft, 1);
                            iTempColumn = iTempColumn + m_iColumnProductCodeWidth;
                        }

                        if (m_bShowBarcode)
                        {
                            _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnBarcodeWidth - 2), RatioHeight01 * 25);
                            myClass.myDrawString(ev.Graphics, _rectangle, sTempBarcode, PrintFont, sfLeft, 1);
                            iTempColumn = iTempColumn + m_iColumnBarcodeWidth;
                        }

                        // The name position jumps to iPageTotalWidth, which equals the running
                        // total of the visible item, code and barcode widths, so it is the usual
                        // name column start.
                        iTempColumn = iPageTotalWidth;

                        TempString = "- " + sTempName;

                        _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnNameWidth - 2), RatioHeight01 * 25);
                        myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);
                        iTempColumn = iTempColumn + m_iColumnNameWidth;

                        if (m_bShowProductColor)
                        {
                            if (sTempProductColorName != "")
                            {
                                TempString = sTempProductColorName;
                                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnProductColorWidth - 2), RatioHeight01 * 25);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, TextInTableFont, sfLeft, 1);
                            }
                            iTempColumn = iTempColumn + m_iColumnProductColorWidth;
                        }

                        if (m_bShowProductSize)
                        {
                            if (sTempProductSizeName != "")
                            {
                                TempString = sTempProductSizeName;
                                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnProductSizeWidth - 2), RatioHeight01 * 25);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, TextInTableFont, sfLeft, 1);
                            }
                            iTempColumn = iTempColumn + m_iColumnProductSizeWidth;
                        }
                        // The location and line comment widths are skipped without drawing, so
                        // that quantity lands under its heading.
                        if (m_bShowLocation)
                        {
                            iTempColumn = iTempColumn + m_iColumnLocationWidth;
                        }

                        if (m_bShowLineComment)
                        {
                            iTempColumn = iTempColumn + m_iColumnLineCommentWidth;
                        }

                        if (m_bShowNumber)
                        {
                            if (sTempNumber != "")
                            {
                                TempString = sTempNumber;
                                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnNumberWidth - 2), RatioHeight01 * 25);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                            }
                            iTempColumn = iTempColumn + m_iColumnNumberWidth;
                        }


                        if (m_bShowUnit)
                        {
                            // The unit is shown only when a quantity is present, so a sub-row
                            // without a number leaves both cells blank.
                            if (sTempNumber != "")
                            {
                                TempString = sTempUnit ;
                                _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnUnitWidth - 2), RatioHeight01 * 25);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfCenter, 1);
                            }
                            iTempColumn = iTempColumn + m_iColumnUnitWidth;
                        }

                        if (m_bShowPrice & !(iPrintType == 9))
                        {
                            if (sTempPriceAfterDiscount != "")
                            {
                                TempString = sTempPriceAfterDiscount;
                                if (bPrintPrice == true)
                                {
                                    _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnPriceWidth - 2), RatioHeight01 * 25);
                                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                                }
                            }
                            iTempColumn = iTempColumn + m_iColumnPriceWidth;
                        }
                    }
                }
                else if (lLineType == 8)
                {
                    // Line type 8 prints text from a fixed x of 45 up to the sum column, and puts
                    // its amount in the sum column at iPageStartColumn, subject to bPrintPrice.
                    iNameStartColumn = 45;
                    iNameColumnWidth = iPageStartColumn - iNameStartColumn - 5;
                    TempString = sTempName;
                    ev.Graphics.FillRectangle(System.Drawing.Brushes.White, new RectangleF(RatioWidth01 * iNameStartColumn, RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * iNameColumnWidth, RatioHeight01 * 25));
                    if (bPrintBorder)
                    {
                        ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, 0.5F), RatioWidth01 * iNameStartColumn, RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * iNameColumnWidth, RatioHeight01 * 25);

                    }

                    _rectangle = new RectangleF(RatioWidth01 * iNameStartColumn, RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * iNameColumnWidth, RatioHeight01 * 25);
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                    if (sTempSumPrice != "")
                    {
                        TempString = sTempSumPrice;
                        if (bPrintPrice == true)
                        {
                            _rectangle = new RectangleF(RatioWidth01 * (iPageStartColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnSumPriceWidth - 2), RatioHeight01 * 25);
                            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                        }
                    }
                }
                else if (lLineType == 9)
                {
                    // Line type 9 places ProductName in the name column only, after skipping the
                    // widths of the visible left columns.
                    iTempColumn = 0;
                    if (m_bShowItem)
                    {
                        iTempColumn = iTempColumn + m_iColumnItemWidth;
                    }

                    if (m_bShowProductCode)
                    {
                        iTempColumn = iTempColumn + m_iColumnProductCodeWidth;
                    }

                    if (m_bShowBarcode)
                    {
                        iTempColumn = iTempColumn + m_iColumnBarcodeWidth;
                    }

                    if (m_bShowName)
                    {
                        _rectangle = new RectangleF(RatioWidth01 * (iTempColumn + 2), RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * (m_iColumnNameWidth - 2), RatioHeight01 * 25);
                        myClass.myDrawString(ev.Graphics, _rectangle, sTempName, PrintFont, sfLeft, 1);
                        iTempColumn = iTempColumn + m_iColumnNameWidth;
                    }
                }
                else if (lLineType == 10)
                {
                    iTempColumn = 0;
                    if (m_bShowItem)
                    {
                        iTempColumn = iTempColumn + m_iColumnItemWidth;
                    }

                    if (m_bShowProductCode)
                    {
                        iTempColumn = iTempColumn + m_iColumnProductCodeWidth;
                    }

                    if (m_bShowBarcode)
                    {
                        iTempColumn = iTempColumn + m_iColumnBarcodeWidth;
                    }


                    // Line type 10 indents the name by iParagraphWidthTextUnderProduct and shrinks
                    // its width by the same amount. For example, with the name column at 140 and
                    // width 300, an indent of 30 gives text from 170 that is 270 wide.
                    iNameStartColumn = iTempColumn + iParagraphWidthTextUnderProduct;
                    iNameColumnWidth = m_iColumnNameWidth - iParagraphWidthTextUnderProduct;
                    TempString = sTempName;
                    // This row is drawn directly with Graphics.DrawString, in black with
                    // TextInTableFont, rather than through myDrawString like the other rows.
                    ev.Graphics.DrawString(TempString, TextInTableFont, System.Drawing.Brushes.Black, new RectangleF(RatioWidth01 * iNameStartColumn, RatioHeight01 * (290 + iCountLine * 25), RatioWidth01 * iNameColumnWidth, RatioHeight01 * 25), sfLeft);
                }
                // Next Record


                iCountItem = iCountItem + 1;

                // After row 24 (index LinePerPage - 1) is drawn, the page is full: 25 rows per
                // page, and the next call continues at the following iCountItem.
                if (iCountLine < (LinePerPage - 1))
                {
                    iCountLine++;
                }
                else
                {
                    MorePage = false;
                }
            }

            // Totals appear only on the last page of the current sale. That page is found by
            // comparing the page number with the ceiling count computed above.
            if (iCountPage == lPageCount)
            {
                // Print Total
                if (bPrintPrice && !(iPrintType == 9))
                {
                    if (dPercentVat == 0 && dDiscountMoney == 0 && dBillChargeMoney == 0 && dBillAdjustMoney == 0)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out sTextInTableFont, out PrintFont);
                        TempString = sTextInTableFont;
                        _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 120, RatioHeight01 * SummaryLineHeight);
                        myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                        // Every amount is divided by m_dExchangeRate before formatting, so it must
                        // not be zero, since decimal division by zero throws. For example, 1070 at
                        // a rate of 35 prints about 30.57, rounded by the format string from
                        // myClass.
                        dTotalP = dTotalPrice / m_dExchangeRate;
                        tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        TempString = tmpFormatString;
                        _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                        myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                        iSummaryLine++;
                    }
                    else
                    {
                        // When bPrintBillPBD_DC_Charge is set, the amount before bill-level
                        // changes (Money) is listed first, followed by each positive discount and
                        // charge and any non-zero adjustment, with each item moving iSummaryLine
                        // down one row.
                        if (bPrintBillPBD_DC_Charge)
                        {
                            if (dDiscountMoney != 0 || dBillChargeMoney != 0 || dBillAdjustMoney != 0)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalAmount", m_fFontLevel, out sTextInTableFont, out PrintFont);
                                TempString = sTextInTableFont;
                                _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 120, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                                dTotalP = dMoney / m_dExchangeRate;
                                tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                TempString = tmpFormatString;
                                _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                                iSummaryLine++;
                            }

                            if (dDiscountMoney > 0)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillDiscount", m_fFontLevel, out sTextInTableFont, out PrintFont);
                                TempString = sTextInTableFont;
                                _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 120, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                                dTotalP = dDiscountMoney / m_dExchangeRate;
                                tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                TempString = tmpFormatString;
                                _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                                iSummaryLine++;
                            }

                            if (dBillChargeMoney > 0)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillCharge", m_fFontLevel, out sTextInTableFont, out PrintFont);
                                // The charge label includes its percentage with two decimals, such
                                // as "5.00%", so its label box is 150 wide instead of 120.
                                TempString = sTextInTableFont + " " + dBillChargePercent.ToString("#0.00") + "%";
                                _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                                dTotalP = dBillChargeMoney / m_dExchangeRate;
                                tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                TempString = tmpFormatString;
                                _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                                iSummaryLine++;
                            }

                            if (dBillAdjustMoney > 0)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillAdjustUp", m_fFontLevel, out sTextInTableFont, out PrintFont);
                                TempString = sTextInTableFont;
                                _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 120, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                                dTotalP = dBillAdjustMoney / m_dExchangeRate;
                                tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                TempString = tmpFormatString;
                                _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                                iSummaryLine++;
                            }
                            else if (dBillAdjustMoney < 0)
                            {
                                decimal tmpSum = new decimal();
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillAdjustDown", m_fFontLevel, out sTextInTableFont, out PrintFont);
                                TempString = sTextInTableFont;
                                _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 120, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                                // A downward adjustment is stored as a negative number and printed
                                // as its positive size under the BillAdjustDown label: -20 prints
                                // as 20.
                                tmpSum = dBillAdjustMoney * -1;
                                dTotalP = tmpSum / m_dExchangeRate;
                                tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                TempString = tmpFormatString;
                                _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                                iSummaryLine++;
                            }
                        }

                        // If there is no VAT, GrandTotal follows straight away. Otherwise,
                        // optional before-VAT lines come first, and GrandTotal is always the last
                        // line.
                        if (dPercentVat == 0)
                        {
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out sTextInTableFont, out PrintFont);
                            TempString = sTextInTableFont;
                            _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 120, RatioHeight01 * SummaryLineHeight);
                            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                            dTotalP = dTotalPrice / m_dExchangeRate;
                            tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            TempString = tmpFormatString;
                            _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                            iSummaryLine++;
                        }
                        else
                        {
                            if (bPrintPriceBV == true)
                            {
                                // If there is an untaxed part (PriceNV), untaxed and taxed
                                // subtotals are listed separately, the taxed one only when not
                                // zero. Otherwise a single Total shows PriceBV.
                                if ((dPriceNV != 0))
                                {
                                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalNoVat", m_fFontLevel, out sTextInTableFont, out PrintFont);
                                    TempString = sTextInTableFont;
                                    _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 120, RatioHeight01 * SummaryLineHeight);
                                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                                    dTotalP = dPriceNV / m_dExchangeRate;
                                    tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                    TempString = tmpFormatString;
                                    _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                                    iSummaryLine++;

                                    if ((dPriceV != 0))
                                    {
                                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalVat", m_fFontLevel, out sTextInTableFont, out PrintFont);
                                        TempString = sTextInTableFont;
                                        _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 120, RatioHeight01 * SummaryLineHeight);
                                        myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                                        dTotalP = dPriceV / m_dExchangeRate;
                                        tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                        TempString = tmpFormatString;
                                        _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                                        myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                                        iSummaryLine++;
                                    }
                                }
                                else
                                {
                                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Total", m_fFontLevel, out sTextInTableFont, out PrintFont);
                                    TempString = sTextInTableFont;
                                    _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 120, RatioHeight01 * SummaryLineHeight);
                                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                                    dTotalP = dPriceBV / m_dExchangeRate;
                                    tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                    TempString = tmpFormatString;
                                    _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                                    iSummaryLine++;
                                }

                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "VAT", m_fFontLevel, out sTextInTableFont, out PrintFont);
                                TempString = sTextInTableFont + " " + dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
                                _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 120, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                                // The VAT amount is derived rather than read: TotalPrice 1070
                                // minus PriceBV 1000 prints 70 beside the VAT label, for example
                                // "7.00%".
                                Total = dTotalPrice - dPriceBV;
                                dTotalP = Total / m_dExchangeRate;
                                tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                TempString = tmpFormatString;
                                _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                                iSummaryLine++;
                            }
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out sTextInTableFont, out PrintFont);
                            TempString = sTextInTableFont;
                            _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 120, RatioHeight01 * SummaryLineHeight);
                            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                            dTotalP = dTotalPrice / m_dExchangeRate;
                            tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            TempString = tmpFormatString;
                            _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                            iSummaryLine++;
                        }
                    }

                    // When bPrintUnpaid is set and the sale is not fully paid, the paid amount and
                    // the balance follow the totals.
                    if (bPrintUnpaid == true)
                    {
                        if (dAdjustSum != 0)
                        {
                            // The Deposit line is added only while fewer than 8 summary lines are
                            // in use, but Balance is always printed, so the box can grow past 8
                            // lines.
                            if (iSummaryLine < 8)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Deposit", m_fFontLevel, out sTextInTableFont, out PrintFont);
                                TempString = sTextInTableFont;
                                _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 100, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                                dTotalP = dPaidMoney / m_dExchangeRate;
                                tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                TempString = tmpFormatString;
                                _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                                myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                                iSummaryLine++;
                            }

                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Balance", m_fFontLevel, out sTextInTableFont, out PrintFont);
                            TempString = sTextInTableFont;
                            _rectangle = new RectangleF(RatioWidth01 * 650, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 100, RatioHeight01 * SummaryLineHeight);
                            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfLeft, 1);

                            dTotalP = dAdjustSum / m_dExchangeRate;
                            tmpFormatString = dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            TempString = tmpFormatString;
                            _rectangle = new RectangleF(RatioWidth01 * 750, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 150, RatioHeight01 * SummaryLineHeight);
                            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                            iSummaryLine++;
                        }
                    }

                    if (bPrintBorder)
                    {
                        // The summary box spans x 645 to 900 from the table bottom, and is
                        // iSummaryLine * 20 units tall: four lines make it 80 units tall, ending
                        // at y 995.
                        ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 645, RatioHeight01 * (290 + (LinePerPage) * 25), RatioWidth01 * 645, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight));
                        ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 900, RatioHeight01 * (290 + (LinePerPage) * 25), RatioWidth01 * 900, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight));
                        ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 645, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight), RatioWidth01 * 900, RatioHeight01 * (290 + LinePerPage * 25 + iSummaryLine * SummaryLineHeight));
                    }


                    // The bottom-left strip from x 1 to 645 holds the money text, and gives up 151
                    // units for total weight and 101 for points. With both shown, it shrinks to
                    // 645 - 151 - 101 = 393.
                    iTempColumn = 645;
                    if (bPrintTotalWeight)
                    {
                        iTempColumn = iTempColumn - 151;
                    }

                    if (bPrintPoint)
                    {
                        if (PointReceive > Decimal.Zero)
                        {
                            iTempColumn = iTempColumn - 101;
                        }
                    }


                    dTotalP = dTotalPrice / m_dExchangeRate;
                    // The grand total is converted to the same currency, formatted and passed
                    // through StringToMoneyString, then centred in the strip under the table.
                    TempString = myClass.StringToMoneyString(dTotalP.ToString(myClass.GetDecimalPlacesFormatStringWithComma()));
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out sTextInTableFont, out PrintFont);
                    _rectangle = new RectangleF(RatioWidth01 * 1, RatioHeight01 * (290 + (LinePerPage) * 25), RatioWidth01 * iTempColumn, RatioHeight01 * (25));
                    myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfCenter, 1);

                    if (bPrintTotalWeight)
                    {
                        // Continuing the example, a divider is drawn at 393, the weight is drawn
                        // from 394 to 544, and iTempColumn ends at 544. The point box then takes
                        // 545 to 645, which meets the summary box exactly.
                        ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + (LinePerPage) * 25), RatioWidth01 * iTempColumn, RatioHeight01 * (290 + (LinePerPage) * 25 + SummaryLineHeight));
                        iTempColumn = iTempColumn + 1;
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalWeight", m_fFontLevel, out sTextInTableFont, out PrintFont);
                        TempString = sTextInTableFont + " " + m_dTotalGrossWeight.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        _rectangle = new RectangleF(RatioWidth01 * iTempColumn, RatioHeight01 * (290 + (LinePerPage) * 25), RatioWidth01 * 150, RatioHeight01 * (25));
                        myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                        iTempColumn = iTempColumn + 150;
                    }



                    if (bPrintPoint)
                    {
                        if (PointReceive > Decimal.Zero)
                        {
                            // The received points are printed only when positive. This is the same
                            // test that reserved their 101 units above, so the strip and the boxes
                            // stay in step.
                            ev.Graphics.DrawLine(BorderPen, RatioWidth01 * iTempColumn, RatioHeight01 * (290 + (LinePerPage) * 25), RatioWidth01 * iTempColumn, RatioHeight01 * (290 + (LinePerPage) * 25 + SummaryLineHeight));
                            iTempColumn = iTempColumn + 1;
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Point", m_fFontLevel, out sTextInTableFont, out PrintFont);
                            TempString = PointReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sTextInTableFont;
                            _rectangle = new RectangleF(RatioWidth01 * iTempColumn, RatioHeight01 * (290 + (LinePerPage) * 25), RatioWidth01 * 100, RatioHeight01 * (25));
                            myClass.myDrawString(ev.Graphics, _rectangle, TempString, PrintFont, sfRight, 1);
                        }
                    }
                }
            }


            // Header and table rules are drawn last and on every page, regardless of bPrintBorder:
            // the top of the headings (265), their bottom (290) and the table bottom (915).
            ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 1, RatioHeight01 * 265, RatioWidth01 * 900, RatioHeight01 * 265);
            ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 1, RatioHeight01 * 290, RatioWidth01 * 900, RatioHeight01 * 290);
            ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 1, RatioHeight01 * (290 + (LinePerPage) * 25), RatioWidth01 * 900, RatioHeight01 * (290 + (LinePerPage) * 25));

            // Print Border
            if (!(iPrintType == 9))
            {
                // The outline of the money-text strip below the table (x 1 to 645, y 915 to 935)
                // is drawn on every page except type 9, even though the strip is filled only on
                // the last page.
                ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 1, RatioHeight01 * (290 + (LinePerPage) * 25 + SummaryLineHeight), RatioWidth01 * 645, RatioHeight01 * (290 + (LinePerPage) * 25 + SummaryLineHeight));
                ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 1, RatioHeight01 * (290 + (LinePerPage) * 25), RatioWidth01 * 1, RatioHeight01 * (290 + (LinePerPage) * 25 + SummaryLineHeight));
                ev.Graphics.DrawLine(BorderPen, RatioWidth01 * 645, RatioHeight01 * (290 + (LinePerPage) * 25), RatioWidth01 * 645, RatioHeight01 * (290 + (LinePerPage) * 25 + SummaryLineHeight));
            }
            // Can Print next page
            if (iCountItem >= PrintDataSet.Tables["Print"].Rows.Count)
            {
                // When the current sale has no rows left, the next sale in lSellNumberArray is
                // selected. Its counters are reset, the Print table is cleared so that the next
                // call rebuilds it, and GetSellData is called for the new numbers before the next
                // page is requested.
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
                    // After the last sale, printing stops, and the counters and the selected sale
                    // are reset to the first entry, so a new print run starts from the beginning.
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
                // Rows remain for this sale, so another page is requested. The field counters keep
                // iCountItem and iCountPage for that next call.
                ev.HasMorePages = true;
            }
        }
    }
}
