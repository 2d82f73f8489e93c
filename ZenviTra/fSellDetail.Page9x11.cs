/*
 * Draws one page of a sales report for a print job's PrintPage event, placing everything on a grid
 * of about 900 by 1100 units that is scaled to the printable area. Each call draws a logo, a title
 * and date header, and column captions. It then walks the rows of the "Report" table in
 * ReportDataSet and draws each row according to its LineType. When every row has been drawn, it
 * adds grand totals and a payment summary. The fields iCountPage, iCountReportRow and iCountLine
 * carry the page number, the next row to draw and the current line slot from one call to the next,
 * so pages must be printed in order. All three are reset to zero after the last page. Captions and
 * fonts come from myClass.GetObjectFromLangDataSet keyed by name, and the totals (dTotalPrice,
 * dCashReceive and the like) must already be filled before printing starts.
 */
using System;
using System.IO;
using Janus.Windows.GridEX;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

namespace ZenviTra
{
    #region Class fSellDetail : System.Windows.Forms.Form
    public partial class fSellDetail : System.Windows.Forms.Form
    {
#region Print Detail Report Method
        /// <summary>
        /// PrintPage handler: each call draws the page header and then resumes the row loop at
        /// iCountReportRow. It sets ev.HasMorePages to true while rows remain, which makes the
        /// print framework call it again for the next page. On the final page it sets HasMorePages
        /// to false and resets the shared counters, so a later print job starts from the first row
        /// and page 1.
        /// </summary>
        private void PD_PrintPage9x11(System.Object sender, PrintPageEventArgs ev)
        {
            // Scale factors that turn grid units into device units. Every coordinate in this
            // method is written as a grid value multiplied by m_Xp horizontally or m_Yp
            // vertically.
            float m_Xp, m_Yp;
            string strPrint = "";
            Pen myPen = new Pen(Color.Black, 1);
            Image oImage = null;
            string strPath = "";
            float iImageHeight = 0;
            float iImageWidth = 0;
            float fWidth = 0;
            float fLeft = 0;
            // Rows per page used both to estimate the page count and to decide when the row loop
            // stops. It is a local constant, so the zero check further down always takes the
            // counting branch.
            int m_iMaxColumnInPrint = 45;
            // Loop guard for the row loop. It turns false once the last line slot on the page is
            // used, which ends the page even when rows remain.
            bool bCountReportRow = true;

            long lMaxPrintPage = 0;
            long lReportType = 0;
            DateTime m_dtDocDate = System.DateTime.Now;
            string m_strBranchName = "";
            string m_strBillNumber = "";
            string m_strCustomer = "";
            decimal curDiscount;
            decimal curVatBillBeforeTax;
            decimal curVatBillPrice;
            decimal curVatBillCost;
            decimal curVatBillCostAV;
            decimal curVatBillProfit;
            decimal curVatBillProfitAV;
            // Status of the most recent bill row (LineType 1). Item-type rows read it to decide
            // whether to strike through their text. Because it is local and starts at 0, item rows
            // at the top of a page are drawn without strikeout until a bill row on that page sets
            // it.
            long lStatus = 0;
            long lItemType = 0;
            string strItemName = "";
            string strProductCode = "";
            string strBarcode = "";
            decimal decItemAmount;
            decimal curVatItemBeforeTax;
            decimal curVatItemPrice;
            string strDescription = "";
            string strPayType = "";
            int iTextLeft = 0;
            int iTextWidth = 0;
            string[] arrMultiSN = null;
            RectangleF m_rec;
            long lLineAmount = 0;
            string m_strLUnit = "";
            decimal m_decSellPrice;
            decimal m_decLineAmount;
            decimal decProductRow;

            // Font for the current data row, rebuilt for each row so that strikeout can be
            // switched on or off per bill status.
            Font oFont = null;

            // Dividing by 901 and 1101 maps grid coordinates 0 to 900 and 0 to 1100 inside the
            // visible area. For example, a clip width of 850 gives m_Xp of about 0.943, so grid x
            // 900 lands near 849.
            m_Xp = ev.Graphics.VisibleClipBounds.Width / (float)901.0;
            m_Yp = ev.Graphics.VisibleClipBounds.Height / (float)1101;

            try
            {

                // Loads logo.jpg from the process's current working directory. Only
                // FileNotFoundException is caught: if the file is missing, oImage stays null and
                // the page prints without a logo. Any other exception from loading propagates out
                // of the handler.
                strPath = System.IO.Directory.GetCurrentDirectory();
                oImage = Image.FromFile(strPath + @"\logo.jpg");
            }
            catch (System.IO.FileNotFoundException)
            {

            }

            // Fits the logo into a box about 70 units square, keeping its aspect ratio. Trace for
            // a 200x100 image with both scales at 1: the height cap makes it 140x70, the width cap
            // makes it 70x35, and the vertical offset becomes (70-35)/2 = 17.5.
            if (oImage != null)
            {
                iImageHeight = oImage.Height;
                iImageWidth = oImage.Width;

                // Limits the height to 70 times the horizontal scale and shrinks the width by the
                // same ratio, so the image is not distorted.
                if (iImageHeight > m_Xp * 70)
                {
                    iImageWidth = m_Xp * 70 * (iImageWidth / iImageHeight);
                    iImageHeight = m_Xp * 70;
                }

                // Then limits the width to 70 times the vertical scale and shrinks the height by
                // the same ratio. This second cap can reduce a height that the first cap already
                // set.
                if (iImageWidth > m_Yp * 70)
                {
                    iImageHeight = m_Yp * 70 * (iImageHeight / iImageWidth);
                    iImageWidth = m_Yp * 70;
                }

                // fLeft is reused here as a vertical offset that centres a short logo within the
                // 70-unit band. It is overwritten with a real column position before the column
                // headers are drawn.
                if (iImageHeight < m_Yp * 70)
                {
                    fLeft = ((m_Yp * 70) - iImageHeight) / 2;
                }

                // The logo is placed one unit in from the top-left corner, pushed down by the
                // centring offset. The title, print date and page number that follow are drawn
                // over the same top band.
                ev.Graphics.DrawImage(oImage, m_Xp * 1, m_Yp * 1 + fLeft, iImageWidth, iImageHeight);
            }

            // Estimated page count is the ceiling of row count divided by m_iMaxColumnInPrint. For
            // example, 100 rows gives 100/45 = 2 with remainder 10, so 3 pages. An empty table
            // gives 0, which suppresses the page-number caption.
            if (m_iMaxColumnInPrint != 0)
            {
                lMaxPrintPage = ReportDataSet.Tables["Report"].Rows.Count / m_iMaxColumnInPrint;

                if (ReportDataSet.Tables["Report"].Rows.Count % m_iMaxColumnInPrint > 0)
                {
                    lMaxPrintPage = lMaxPrintPage + 1;
                }
            }
            else
            {
                lMaxPrintPage = 1;
            }

            // iCountPage is a field kept across PrintPage calls. It is incremented before use, so
            // the first page prints as 1, and it is cleared only when the final page finishes.
            iCountPage = iCountPage + 1;

            // Page
            if (lMaxPrintPage > 1)
            {
                string strPage = "";
                Font oPageFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Page", m_fFontLevel, out strPage, out oPageFont);

                // Builds the page caption as the localized word, then "current / total",
                // right-aligned in the top-right corner. It is drawn only when more than one page
                // is expected.
                strPrint = strPage + " " + (iCountPage).ToString() + " / " + lMaxPrintPage;
                m_rec = new RectangleF((m_Xp * 600), (m_Yp * 20), (m_Xp * 300), (m_Yp * 25));
                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oPageFont, sfRight);
            }

            // Page topic
            string strPageTopic = "";
            Font oPageTopicFont = null;

            // Only the caption text for the title is taken from the language data set; it is
            // centred across the full width in the first 40 units.
            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "PageTitle", m_fFontLevel, out strPageTopic, out oPageTopicFont);

            strPrint = strPageTopic;
            m_rec = new RectangleF((m_Xp * 1), (m_Yp * 1), (m_Xp * 900), (m_Yp * 40));
            myClass.myDrawString(ev.Graphics, m_rec, strPrint, oPageTopicFont, sfCenter);

            // Search date
            string strFromDate = "";
            string strToDate = "";
            string strSearchBy = "";
            Font oDateFont = null;
            Font oToDateFont = null;
            Font oSearchByFont = null;

            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "FromDate", m_fFontLevel, out strFromDate, out oDateFont);
            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "ToDate", m_fFontLevel, out strToDate, out oToDateFont);
            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "SearchBy", m_fFontLevel, out strSearchBy, out oSearchByFont);

            // Search range caption with start and end dates in short date format. Their times use
            // plain integer conversion without zero padding, so 9:05:03 appears as 9:5:3, unlike
            // the padded print date below.
            strPrint = strFromDate + " " + dtSearchStartDate.ToShortDateString() + " (" + dtSearchStartDate.Hour + ":" + dtSearchStartDate.Minute + ":" + dtSearchStartDate.Second + ") " + strToDate + " " + dtSearchEndDate.ToShortDateString()
                + " (" + dtSearchEndDate.Hour + ":" + dtSearchEndDate.Minute + ":" + dtSearchEndDate.Second + ") [" + strSearchBy + " ";

            // lSearchDateType chooses which label closes the bracket: 0 names the document date
            // and 1 the creation time. Any other value leaves the caption ending after the
            // search-by label.
            if (lSearchDateType == 0)
            {
                string strDocDate = "";
                Font oDocDateFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "DocDate", m_fFontLevel, out strDocDate, out oDocDateFont);
                strPrint = strPrint + " " + strDocDate + "]";
            }
            else if (lSearchDateType == 1)
            {
                string strCreateTime = "";
                Font oCreateTimeFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "CreateTime", m_fFontLevel, out strCreateTime, out oCreateTimeFont);
                strPrint = strPrint + " " + strCreateTime + "]";
            }

            m_rec = new RectangleF((m_Xp * 1), (m_Yp * 40), (m_Xp * 900), (m_Yp * 30));
            myClass.myDrawString(ev.Graphics, m_rec, strPrint, oDateFont, sfCenter);

            // Print date
            string strPrintDate = "";
            Font oPrintDateFont = null;

            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "PrintDate", m_fFontLevel, out strPrintDate, out oPrintDateFont);

            // Print date is built from zero-padded parts as day/month/year (hour:minute:second);
            // for example, day 5 formats as "05" through the "#00" pattern. It is drawn
            // right-aligned in the top-right area, so it can share space with the page caption
            // drawn at y 20.
            strPrint = strPrintDate + " " + dtPrintDate.Day.ToString("#00") + "/" + dtPrintDate.Month.ToString("#00") + "/" + dtPrintDate.Year.ToString("#0000") + " (" + dtPrintDate.Hour.ToString("#00") + ":" + dtPrintDate.Minute.ToString("#00") + ":" + dtPrintDate.Second.ToString("#00") + ")";
            m_rec = new RectangleF((m_Xp * 500), (m_Yp * 1), (m_Xp * 400), (m_Yp * 25));
            myClass.myDrawString(ev.Graphics, m_rec, strPrint, oPrintDateFont, sfRight);

            // Separator line under the header at y 70; the bill column captions start on this
            // line.
            ev.Graphics.DrawLine(myPen, (m_Xp * 1), (m_Yp * 70), (m_Xp * 900), (m_Yp * 70));

            // Bill columns run left to right, each starting at the previous left plus width plus a
            // 5-unit gap: date at 5 (120 wide), branch at 130 (110), bill number at 245 (130) and
            // customer at 380 (200). The amount columns then begin at 585.
            fLeft = 5;
            fWidth = 120;

            // doc date
            string strDocDateColumn = "";
            Font oDocDateColumnFont = null;

            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "DocDateColumn", m_fFontLevel, out strDocDateColumn, out oDocDateColumnFont);

            strPrint = strDocDateColumn;
            m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));
            myClass.myDrawString(ev.Graphics, m_rec, strPrint, oDocDateColumnFont, sfLeft);

            fLeft = fLeft + fWidth + 5;
            fWidth = 110;

            // Branch
            string strBranch = "";
            Font oBranchFont = null;

            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Branch", m_fFontLevel, out strBranch, out oBranchFont);

            strPrint = strBranch;
            m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));
            myClass.myDrawString(ev.Graphics, m_rec, strPrint, oBranchFont, sfLeft);

            // Bill number column is 130 wide; the same left and width values are used again in the
            // row loop so captions and data line up.
            fLeft = fLeft + fWidth + 5;
            fWidth = 130;

            // Bill#
            if (bPrintBillNumber)
            {
                string strBillNumber = "";
                Font oBillNumberFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "BillNumber", m_fFontLevel, out strBillNumber, out oBillNumberFont);

                strPrint = strBillNumber;
                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));
                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oBillNumberFont, sfLeft);
            }

            // The column position advances even when bPrintBillNumber is false. The bill-number
            // slot stays blank instead of shifting the customer and amount columns left.
            fLeft = fLeft + fWidth + 5;
            fWidth = 200;

            // Cus
            string strCustomerWithTel = "";
            Font oCustomerWithTelFont = null;

            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "CustomerWithTel", m_fFontLevel, out strCustomerWithTel, out oCustomerWithTelFont);

            strPrint = strCustomerWithTel;
            m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));
            myClass.myDrawString(ev.Graphics, m_rec, strPrint, oCustomerWithTelFont, sfLeft);

            // m_lPrintReportType 0 lays out amount captions in three 100-wide slots at 585, 690
            // and 795. The same positions are used by bill rows, item rows and the grand total
            // line.
            if (m_lPrintReportType == 0)
            {
                fLeft = fLeft + fWidth + 5;
                fWidth = 100;

                // With profit shown, iSellReportProfitType 0 labels the columns as VAT-inclusive
                // price, cost and profit. Any other value labels them as VAT-exclusive. These
                // captions are drawn whatever the cost and profit view permissions are; the
                // permissions only hide the figures.
                if (bSellReportShowProfit)
                {
                    if (iSellReportProfitType == 0)  // VAT
                    {
                        string strBillPriceInVat = "";
                        Font oBillPriceInVatFont = null;

                        myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "BillPriceInVat", m_fFontLevel, out strBillPriceInVat, out oBillPriceInVatFont);

                        strPrint = strBillPriceInVat;
                        m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));
                        myClass.myDrawString(ev.Graphics, m_rec, strPrint, oBillPriceInVatFont, sfRight);

                        fLeft = fLeft + fWidth + 5;
                        fWidth = 100;

                        string strBillCostInVat = "";
                        Font oBillCostInVatFont = null;

                        myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "BillCostInVat", m_fFontLevel, out strBillCostInVat, out oBillCostInVatFont);

                        strPrint = strBillCostInVat;
                        m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));
                        myClass.myDrawString(ev.Graphics, m_rec, strPrint, oBillCostInVatFont, sfRight);

                        fLeft = fLeft + fWidth + 5;
                        fWidth = 100;

                        string strBillProfitInVat = "";
                        Font oBillProfitInVatFont = null;

                        myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "BillProfitInVat", m_fFontLevel, out strBillProfitInVat, out oBillProfitInVatFont);

                        strPrint = strBillProfitInVat;
                        m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));
                        myClass.myDrawString(ev.Graphics, m_rec, strPrint, oBillProfitInVatFont, sfRight);
                    }
                    else
                    {
                        string strBillPriceExVat = "";
                        Font oBillPriceExVatFont = null;

                        myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "BillPriceExVat", m_fFontLevel, out strBillPriceExVat, out oBillPriceExVatFont);

                        strPrint = strBillPriceExVat;
                        m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));
                        myClass.myDrawString(ev.Graphics, m_rec, strPrint, oBillPriceExVatFont, sfRight);

                        fLeft = fLeft + fWidth + 5;
                        fWidth = 100;

                        string strBillCostExVat = "";
                        Font oBillCostExVatFont = null;

                        myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "BillCostExVat", m_fFontLevel, out strBillCostExVat, out oBillCostExVatFont);

                        strPrint = strBillCostExVat;
                        m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));
                        myClass.myDrawString(ev.Graphics, m_rec, strPrint, oBillCostExVatFont, sfRight);

                        fLeft = fLeft + fWidth + 5;
                        fWidth = 100;

                        string strBillProfitExVat = "";
                        Font oBillProfitExVatFont = null;

                        myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "BillProfitExVat", m_fFontLevel, out strBillProfitExVat, out oBillProfitExVatFont);

                        strPrint = strBillProfitExVat;
                        m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));
                        myClass.myDrawString(ev.Graphics, m_rec, strPrint, oBillProfitExVatFont, sfRight);
                    }
                }
                else
                {
                    // Without profit, only one total-price caption is drawn at 585. The trailing
                    // advance to 690 is not used by any later caption.
                    string strBillTotalPrice = "";
                    Font oBillTotalPriceFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "BillTotalPrice", m_fFontLevel, out strBillTotalPrice, out oBillTotalPriceFont);

                    strPrint = strBillTotalPrice;
                    m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));
                    myClass.myDrawString(ev.Graphics, m_rec, strPrint, oBillTotalPriceFont, sfRight);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;
                }
            }
            else if (m_lPrintReportType == 1)
            {
                // m_lPrintReportType 1 uses different amount slots: pay type at 585 (120 wide),
                // discount at 710 (85 wide) and total at 800 (95 wide), which ends at 895.
                fLeft = fLeft + fWidth + 5;
                fWidth = 120;

                // Pay type caption is drawn only when bPrintPayType is set, but its slot is always
                // reserved so the discount and total captions keep fixed positions.
                if (bPrintPayType)
                {
                    string strPayTypeTitle = "";
                    Font oPayTypeFont = null;

                    RectangleF m_recText = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "PayType", m_fFontLevel, out strPayTypeTitle, out oPayTypeFont);

                    strPrint = strPayTypeTitle;
                    myClass.myDrawString(ev.Graphics, m_recText, strPrint, oPayTypeFont, sfRight);
                }

                fLeft = fLeft + fWidth + 5;
                fWidth = 85;

                string strBillDiscount = "";
                Font oBillDiscountFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "BillDiscount", m_fFontLevel, out strBillDiscount, out oBillDiscountFont);

                strPrint = strBillDiscount;
                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));
                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oBillDiscountFont, sfRight);

                fLeft = fLeft + fWidth + 5;
                fWidth = 95;

                string strTotalPrice = "";
                Font oTotalPriceFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "BillTotalPrice", m_fFontLevel, out strTotalPrice, out oTotalPriceFont);

                strPrint = strTotalPrice;
                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 70), (m_Xp * fWidth), (m_Yp * 25));
                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oTotalPriceFont, sfRight);
            }

            // Second caption row at y 90 describes item lines. It is drawn only when
            // bPrintItemInBill is set, and its layout depends on m_lPrintReportType in the same
            // way as the bill captions.
            if (bPrintItemInBill)
            {
                if (m_lPrintReportType == 0)
                {
                    // Item columns in type 0 are indented to 25: code and barcode at 25 (165
                    // wide), name at 195 (280), quantity at 480 (100). Price, cost and profit then
                    // fall back into the 585, 690 and 795 slots shared with the bill amounts.
                    fLeft = 25;
                    fWidth = 165;

                    string strProductCodeandBarcode = "";
                    Font oProductCodeandBarcodeFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "ProductCodeAndBarcode", m_fFontLevel, out strProductCodeandBarcode, out oProductCodeandBarcodeFont);

                    strPrint = strProductCodeandBarcode;
                    m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                    myClass.myDrawString(ev.Graphics, m_rec, strPrint, oProductCodeandBarcodeFont, sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 280;

                    string strProductName = "";
                    Font oProductNameFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "ProductName", m_fFontLevel, out strProductName, out oProductNameFont);

                    strPrint = strProductName;
                    m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                    myClass.myDrawString(ev.Graphics, m_rec, strPrint, oProductNameFont, sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;

                    string strNumber = "";
                    Font oNumberFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Number", m_fFontLevel, out strNumber, out oNumberFont);

                    strPrint = strNumber;
                    m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                    myClass.myDrawString(ev.Graphics, m_rec, strPrint, oNumberFont, sfRight);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;

                    // Price, cost and profit captions for item lines follow the same VAT choice as
                    // the bill captions above.
                    if (bSellReportShowProfit)
                    {
                        if (iSellReportProfitType == 0)  // VAT
                        {
                            string strPricePerUnitInVat = "";
                            Font oPricePerUnitInVatFont = null;

                            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "PricePerUnitInVat", m_fFontLevel, out strPricePerUnitInVat, out oPricePerUnitInVatFont);

                            strPrint = strPricePerUnitInVat;
                            m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                            myClass.myDrawString(ev.Graphics, m_rec, strPrint, oPricePerUnitInVatFont, sfRight);

                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            string strCostInVat = "";
                            Font oCostInVatFont = null;

                            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "CostInVat", m_fFontLevel, out strCostInVat, out oCostInVatFont);

                            strPrint = strCostInVat;
                            m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                            myClass.myDrawString(ev.Graphics, m_rec, strPrint, oCostInVatFont, sfRight);

                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            string strProfitInVat = "";
                            Font oProfitInVatFont = null;

                            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "ProfitInVat", m_fFontLevel, out strProfitInVat, out oProfitInVatFont);

                            strPrint = strProfitInVat;
                            m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                            myClass.myDrawString(ev.Graphics, m_rec, strPrint, oProfitInVatFont, sfRight);
                        }
                        else
                        {
                            string strPricePerUnitExVat = "";
                            Font oPricePerUnitExVatFont = null;

                            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "PricePerUnitExVat", m_fFontLevel, out strPricePerUnitExVat, out oPricePerUnitExVatFont);

                            strPrint = strPricePerUnitExVat;
                            m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                            myClass.myDrawString(ev.Graphics, m_rec, strPrint, oPricePerUnitExVatFont, sfRight);

                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            string strCostExVat = "";
                            Font oCostExVatFont = null;

                            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "CostExVat", m_fFontLevel, out strCostExVat, out oCostExVatFont);

                            strPrint = strCostExVat;
                            m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                            myClass.myDrawString(ev.Graphics, m_rec, strPrint, oCostExVatFont, sfRight);

                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            string strProfitExVat = "";
                            Font oProfitExVatFont = null;

                            myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "ProfitExVat", m_fFontLevel, out strProfitExVat, out oProfitExVatFont);

                            strPrint = strProfitExVat;
                            m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                            myClass.myDrawString(ev.Graphics, m_rec, strPrint, oProfitExVatFont, sfRight);
                        }
                    }
                    else
                    {
                        string strPricePerUnit = "";
                        Font oPricePerUnitFont = null;

                        myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "PricePerUnit", m_fFontLevel, out strPricePerUnit, out oPricePerUnitFont);

                        strPrint = strPricePerUnit;
                        m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                        myClass.myDrawString(ev.Graphics, m_rec, strPrint, oPricePerUnitFont, sfRight);

                        fLeft = fLeft + fWidth + 5;
                        fWidth = 100;
                    }
                }
                else if (m_lPrintReportType == 1)
                {
                    // Type 1 item captions: line number at 5 (50 wide), code and barcode at 60
                    // (165), name at 230 (285), quantity at 520 (80), unit at 605 (80), unit price
                    // at 690 (100) and line sum at 795 (100). These match the columns used by
                    // LineType 5 rows.
                    fLeft = 5;
                    fWidth = 50;

                    string strItem = "";
                    Font oItemFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Item", m_fFontLevel, out strItem, out oItemFont);

                    strPrint = strItem;
                    m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                    myClass.myDrawString(ev.Graphics, m_rec, strPrint, oItemFont, sfRight);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 165;

                    string strProductCodeandBarcode = "";
                    Font oProductCodeandBarcodeFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "ProductCodeAndBarcode", m_fFontLevel, out strProductCodeandBarcode, out oProductCodeandBarcodeFont);

                    strPrint = strProductCodeandBarcode;
                    // This caption is drawn with Graphics.DrawString directly rather than
                    // myClass.myDrawString, using the same rectangle and left alignment.
                    ev.Graphics.DrawString(strPrint, oProductCodeandBarcodeFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25)), sfLeft);
                    fLeft = fLeft + fWidth + 5;
                    fWidth = 285;

                    string strProductName = "";
                    Font oProductNameFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "ProductName", m_fFontLevel, out strProductName, out oProductNameFont);

                    strPrint = strProductName;
                    m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                    myClass.myDrawString(ev.Graphics, m_rec, strPrint, oProductNameFont, sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 80;

                    string strNumber = "";
                    Font oNumberFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Number", m_fFontLevel, out strNumber, out oNumberFont);

                    strPrint = strNumber;
                    m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                    myClass.myDrawString(ev.Graphics, m_rec, strPrint, oNumberFont, sfRight);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 80;

                    string strUnitName = "";
                    Font oUnitNameFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Unit", m_fFontLevel, out strUnitName, out oUnitNameFont);

                    strPrint = strUnitName;
                    m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                    myClass.myDrawString(ev.Graphics, m_rec, strPrint, oUnitNameFont, sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;

                    string strPricePerUnit = "";
                    Font oPricePerUnitFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "PricePerUnit", m_fFontLevel, out strPricePerUnit, out oPricePerUnitFont);

                    strPrint = strPricePerUnit;
                    m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                    myClass.myDrawString(ev.Graphics, m_rec, strPrint, oPricePerUnitFont, sfRight);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;

                    string strSumPrice = "";
                    Font oSumPriceFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "SumPrice", m_fFontLevel, out strSumPrice, out oSumPriceFont);

                    strPrint = strSumPrice;
                    m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * 90), (m_Xp * fWidth), (m_Yp * 25));
                    myClass.myDrawString(ev.Graphics, m_rec, strPrint, oSumPriceFont, sfRight);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;
                }
            }

            // Separator at y 110 marks the start of the data area; line slot n is drawn at 110 +
            // n*20.
            ev.Graphics.DrawLine(myPen, (m_Xp * 1), (m_Yp * 110), (m_Xp * 900), (m_Yp * 110));

            // วนตามแถว
            bCountReportRow = true;
            // Resumes at iCountReportRow, the field left by the previous page, and stops when rows
            // run out or the page's line slots are used up. Each iteration takes exactly one line
            // slot, even for a LineType that draws nothing.
            for (; iCountReportRow < ReportDataSet.Tables["Report"].Rows.Count & bCountReportRow; iCountReportRow++)
            {
                // LineType picks the layout for the row: 1 bill header, 2 product item, 3 service
                // item, 4 serial numbers, 5 packaging line, 6 comment, 7 and 8 coupons. Other
                // values draw nothing.
                lReportType = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["LineType"]);
                if (lReportType == 1)
                {
                    // Bill row fields are read into locals. The numeric columns go through
                    // Convert.ToDecimal, so a DBNull in any of them raises an exception and aborts
                    // the page.
                    m_dtDocDate = Convert.ToDateTime(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["SellDate"]);
                    m_strBranchName = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["BranchName"]).TrimEnd();
                    m_strBillNumber = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["BillNumber"]).TrimEnd();
                    m_strCustomer = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Customer"]).TrimEnd();
                    strPayType = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["PayMethod"]).TrimEnd();
                    curDiscount = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["DiscountBill"]);
                    curVatBillBeforeTax = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["PriceBV"]);
                    curVatBillPrice = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["TotalPrice"]);
                    curVatBillCost = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["CostBV"]);
                    curVatBillCostAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["CostAV"]);
                    curVatBillProfit = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Profit"]);
                    curVatBillProfitAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProfitVat"]);
                    // Status is kept in lStatus so that the item rows that follow this bill
                    // inherit its strikeout decision.
                    lStatus = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Status"]);

                    Font oReportFont = null;

                    // The lookup provides the bill-row font. The text it writes into strPrint is
                    // replaced below before anything is drawn.
                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TextInTableBill", m_fFontLevel, out strPrint, out oReportFont);

                    // Status 0 draws the row normally. Any other status adds strikeout to the
                    // configured style, so the whole bill line appears crossed out.
                    if (lStatus == 0)
                    {
                        oFont = new Font(oReportFont.FontFamily.Name, oReportFont.Size, oReportFont.Style);
                    }
                    else
                    {
                        oFont = new Font(oReportFont.FontFamily.Name, oReportFont.Size, oReportFont.Style | FontStyle.Strikeout);
                    }

                    // Data cells reuse the caption geometry exactly (5/120, 130/110, 245/130,
                    // 380/200), so each value sits under its caption.
                    fLeft = 5;
                    fWidth = 120;

                    // Date is formatted by hand as zero-padded day/month/year rather than through
                    // culture settings, so its order does not depend on the machine's regional
                    // format.
                    strPrint = m_dtDocDate.Day.ToString("#00") + "/" + m_dtDocDate.Month.ToString("#00") + "/" + m_dtDocDate.Year.ToString("#0000");
                    // Optional time suffix has only hour and minute, for example " (09:05)", and
                    // appends to the same 120-wide cell.
                    if (bPrintDocTime) strPrint = strPrint + " (" + m_dtDocDate.Hour.ToString("#00") + ":" + m_dtDocDate.Minute.ToString("#00") + ")";
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 110;

                    strPrint = m_strBranchName;
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 130;

                    // Bill number is drawn only when enabled; the left position still advances
                    // afterwards to keep the customer column fixed.
                    if (bPrintBillNumber)
                    {
                        strPrint = m_strBillNumber;
                        ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfLeft);
                    }

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 200;

                    strPrint = m_strCustomer;
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfLeft);

                    // Amount cells mirror the caption branch chosen above: same report type, same
                    // profit flag, same VAT choice. Otherwise values would land under the wrong
                    // captions.
                    if (m_lPrintReportType == 0)
                    {
                        if (bSellReportShowProfit)
                        {
                            if (iSellReportProfitType == 0)  // VAT
                            {
                                fLeft = fLeft + fWidth + 5;
                                fWidth = 100;

                                strPrint = curVatBillPrice.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                                fLeft = fLeft + fWidth + 5;
                                fWidth = 100;

                                // Cost value is hidden without m_bCanViewCost, but the profit slot
                                // still moves to 795, so profit keeps its column even when cost is
                                // blank.
                                if (m_bCanViewCost == true)
                                {
                                    strPrint = curVatBillCostAV.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                                }

                                // Profit advances its own slot inside the permission check. This
                                // has no visible effect because nothing is drawn after it on the
                                // row.
                                if (m_bCanViewProfit == true)
                                {
                                    fLeft = fLeft + fWidth + 5;
                                    fWidth = 100;

                                    strPrint = curVatBillProfitAV.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                                }
                            }
                            else
                            {
                                fLeft = fLeft + fWidth + 5;
                                fWidth = 100;

                                strPrint = curVatBillBeforeTax.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                                fLeft = fLeft + fWidth + 5;
                                fWidth = 100;

                                if (m_bCanViewCost == true)
                                {
                                    strPrint = curVatBillCost.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                                }

                                if (m_bCanViewProfit == true)
                                {
                                    fLeft = fLeft + fWidth + 5;
                                    fWidth = 100;

                                    strPrint = curVatBillProfit.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                                }
                            }
                        }
                        else
                        {
                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            strPrint = curVatBillPrice.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                            ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                        }
                    }
                    else if (m_lPrintReportType == 1)
                    {
                        // Type 1 bill rows show pay method, discount and total in the 585, 710 and
                        // 800 slots set by the captions.
                        fLeft = fLeft + fWidth + 5;
                        fWidth = 120;

                        strPrint = strPayType;
                        if (bPrintPayType)
                        {
                            // Pay method text of 25 characters or fewer uses the normal
                            // single-line box.
                            if (strPrint.Length <= 25)
                            {
                                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25));
                                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oFont, sfLeft);
                            }
                            else
                            {
                                // Longer pay method text gets a taller box (35 units instead of
                                // 25) shifted up 5 units, and an extra argument of 2 is passed to
                                // myDrawString. The text can therefore run above and below the
                                // line slot.
                                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (105 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 35));
                                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oFont, sfLeft, 2);
                            }
                        }

                        fLeft = fLeft + fWidth + 5;
                        fWidth = 85;

                        strPrint = curDiscount.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                        fLeft = fLeft + fWidth + 5;
                        fWidth = 95;

                        strPrint = curVatBillPrice.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                    }
                }
                else if (lReportType == 2)
                {
                    // Product item row. ProductID is read as an integer identifier and printed
                    // when the product code is empty.
                    lItemType = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductID"]);
                    strProductCode = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductCode"]).TrimEnd();
                    strBarcode = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Barcode"]).TrimEnd();
                    strItemName = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductName"]).TrimEnd();
                    decItemAmount = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Number"]);
                    curVatItemBeforeTax = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["SellPriceBV"]);
                    curVatItemPrice = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["SellPrice"]);
                    // Item cost and profit are read into the bill-named variables; the drawing
                    // code below is shared in shape with the bill row and reads these same
                    // variables.
                    curVatBillCost = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["CostBV"]);
                    curVatBillCostAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["CostAV"]);
                    curVatBillProfit = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Profit"]);
                    curVatBillProfitAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProfitVat"]);

                    Font oReportFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TextInTableItem", m_fFontLevel, out strPrint, out oReportFont);

                    // lStatus here comes from the last bill row drawn on this page, so items of a
                    // cancelled bill are struck through along with it.
                    if (lStatus == 0)
                    {
                        oFont = new Font(oReportFont.FontFamily.Name, oReportFont.Size, oReportFont.Style);
                    }
                    else
                    {
                        oFont = new Font(oReportFont.FontFamily.Name, oReportFont.Size, oReportFont.Style | FontStyle.Strikeout);
                    }

                    fLeft = 25;
                    fWidth = 165;

                    // Code cell falls back to "ID. " plus the product id when there is no product
                    // code, then appends the barcode after " / ". For example, code "A100" with
                    // barcode "X9" gives "A100 / X9", and an empty code with id 42 and no barcode
                    // gives "ID. 42".
                    if (strProductCode != "") strPrint = strProductCode; else strPrint = "ID. " + lItemType.ToString();
                    if (strBarcode != "") strPrint = strPrint + " / " + strBarcode;
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 280;

                    strPrint = strItemName;
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;

                    strPrint = decItemAmount.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                    // Item amounts use the same VAT branch as the captions: inclusive price, cost
                    // and profit, or the before-tax variants. Cost and profit are again gated by
                    // the view permissions.
                    if (bSellReportShowProfit)
                    {
                        if (iSellReportProfitType == 0)  // VAT
                        {
                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            strPrint = curVatItemPrice.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                            ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            if (m_bCanViewCost == true)
                            {
                                strPrint = curVatBillCostAV.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                            }

                            if (m_bCanViewProfit == true)
                            {
                                fLeft = fLeft + fWidth + 5;
                                fWidth = 100;

                                strPrint = curVatBillProfitAV.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                            }
                        }
                        else
                        {
                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            strPrint = curVatItemBeforeTax.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                            ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            if (m_bCanViewCost == true)
                            {
                                strPrint = curVatBillCost.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                            }

                            if (m_bCanViewProfit == true)
                            {
                                fLeft = fLeft + fWidth + 5;
                                fWidth = 100;

                                strPrint = curVatBillProfit.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                            }
                        }
                    }
                    else
                    {
                        fLeft = fLeft + fWidth + 5;
                        fWidth = 100;

                        strPrint = curVatItemPrice.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                    }
                }
                else if (lReportType == 3)
                {
                    // Service item row: it has no product code or barcode, and cost is forced to
                    // zero because the row supplies none.
                    strItemName = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductName"]).TrimEnd();
                    decItemAmount = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Number"]);
                    curVatItemBeforeTax = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["SellPriceBV"]);
                    curVatItemPrice = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["SellPrice"]);
                    // Both cost variables are zeroed so the cost column always shows 0 for
                    // services instead of a value left over from an earlier row.
                    curVatBillCost = 0;
                    curVatBillCostAV = 0;
                    curVatBillProfit = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Profit"]);
                    curVatBillProfitAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProfitVat"]);

                    Font oReportFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TextInTableItem", m_fFontLevel, out strPrint, out oReportFont);

                    if (lStatus == 0)
                    {
                        oFont = new Font(oReportFont.FontFamily.Name, oReportFont.Size, oReportFont.Style);
                    }
                    else
                    {
                        oFont = new Font(oReportFont.FontFamily.Name, oReportFont.Size, oReportFont.Style | FontStyle.Strikeout);
                    }

                    fLeft = 25;
                    fWidth = 165;

                    string strService = "";
                    Font oServiceFont = null;

                    // Only the text of the "Service" lookup is used. It is drawn in the row font,
                    // so it gets strikeout with a cancelled bill like the rest of the line.
                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Service", m_fFontLevel, out strService, out oServiceFont);

                    strPrint = strService;
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 280;

                    strPrint = strItemName;
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;

                    strPrint = decItemAmount.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                    if (bSellReportShowProfit)
                    {
                        if (iSellReportProfitType == 0)  // VAT
                        {
                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            strPrint = curVatItemPrice.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                            ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            if (m_bCanViewCost == true)
                            {
                                strPrint = curVatBillCostAV.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                            }

                            if (m_bCanViewProfit == true)
                            {
                                fLeft = fLeft + fWidth + 5;
                                fWidth = 100;

                                strPrint = curVatBillProfitAV.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                            }
                        }
                        else
                        {
                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            strPrint = curVatItemBeforeTax.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                            ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            if (m_bCanViewCost == true)
                            {
                                strPrint = curVatBillCost.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                            }

                            if (m_bCanViewProfit == true)
                            {
                                fLeft = fLeft + fWidth + 5;
                                fWidth = 100;

                                strPrint = curVatBillProfit.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                            }
                        }
                    }
                    else
                    {
                        fLeft = fLeft + fWidth + 5;
                        fWidth = 100;

                        strPrint = curVatItemPrice.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                    }

                }
                else if (lReportType == 4)
                {
                    // Serial number row: ProductName holds several values separated by tab
                    // characters, all printed on one line slot.
                    strItemName = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductName"]).TrimEnd();

                    Font oReportFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TextInTableItem", m_fFontLevel, out strPrint, out oReportFont);

                    if (lStatus == 0)
                    {
                        oFont = new Font(oReportFont.FontFamily.Name, oReportFont.Size, oReportFont.Style);
                    }
                    else
                    {
                        oFont = new Font(oReportFont.FontFamily.Name, oReportFont.Size, oReportFont.Style | FontStyle.Strikeout);
                    }

                    // Splitting on tab always yields at least one element, so an empty name still
                    // prints a single "[]".
                    arrMultiSN = strItemName.Split('\t');

                    // Serial area spans 10 to 890: iTextWidth is 900 minus 10 on each side, which
                    // is 880.
                    iTextLeft = 10;
                    iTextWidth = 900 - iTextLeft * 2;

                    for (int i = 0; i <= arrMultiSN.Length - 1; i++)
                    {
                        strPrint = "[" + arrMultiSN[i] + "]";

                        // With m_iMaxSNPerLine set, the 880 units are divided into equal cells and
                        // serial i starts at 10 plus i cells. For example, 4 per line gives
                        // 220-wide cells at 10, 230, 450 and 670.
                        if (m_iMaxSNPerLine != 0)
                        {
                            fLeft = iTextLeft + iTextWidth / m_iMaxSNPerLine * i;
                            fWidth = iTextWidth / m_iMaxSNPerLine;
                        }
                        else
                        {
                            // With m_iMaxSNPerLine at zero, the division is skipped to avoid
                            // dividing by zero, and every serial is given the full-width box at
                            // the same left edge.
                            fLeft = iTextLeft;
                            fWidth = iTextWidth;
                        }

                        m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25));
                        myClass.myDrawString(ev.Graphics, m_rec, strPrint, oFont, sfLeft);
                    }
                }
                else if (lReportType == 5)  // Print normal packaging
                {
                    // Packaging line for report type 1. The font is fetched before the fields
                    // because these cells use the strikeout variant built from it below.
                    Font oReportFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TextInTableItem", m_fFontLevel, out strPrint, out oReportFont);

                    // Item is the line number shown in the first column. It goes through
                    // Convert.ToInt32, so a non-integral or null value raises an exception.
                    lLineAmount = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Item"]);
                    lItemType = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductID"]);
                    strProductCode = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductCode"]).TrimEnd();
                    strBarcode = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Barcode"]).TrimEnd();
                    strItemName = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductName"]).TrimEnd();
                    decProductRow = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Number"]);
                    m_strLUnit = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["LUnit"]).TrimEnd();
                    m_decSellPrice = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["SellPrice"]);
                    m_decLineAmount = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["SumLinePrice"]);

                    fLeft = 5;
                    fWidth = 50;

                    if (lStatus == 0)
                    {
                        oFont = new Font(oReportFont.FontFamily.Name, oReportFont.Size, oReportFont.Style);
                    }
                    else
                    {
                        oFont = new Font(oReportFont.FontFamily.Name, oReportFont.Size, oReportFont.Style | FontStyle.Strikeout);
                    }

                    strPrint = lLineAmount.ToString();
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 165;

                    // Unlike product rows, the "ID." fallback is used only for a positive
                    // ProductID; otherwise the code part is empty and only " / barcode" may
                    // follow.
                    if (strProductCode != "") strPrint = strProductCode; else if (lItemType > 0) strPrint = "ID. " + lItemType.ToString(); else strPrint = "";
                    if (strBarcode != "") strPrint = strPrint + " / " + strBarcode;
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 285;

                    strPrint = strItemName;
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 80;

                    strPrint = decProductRow.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 80;

                    strPrint = m_strLUnit;
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;

                    strPrint = m_decSellPrice.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;

                    strPrint = m_decLineAmount.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(strPrint, oFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                }
                else if (lReportType == 6)  // Print normal packaging comment
                {
                    // Comment row: the free text is stored in ProductName and printed across
                    // nearly the full width from 5 to 900.
                    strDescription = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductName"]).TrimEnd();

                    Font oReportFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TextInTableBill", m_fFontLevel, out strPrint, out oReportFont);

                    // Comment rows use the bill font directly, without the strikeout check, so
                    // they are never crossed out.
                    iTextLeft = 5;
                    iTextWidth = 900 - iTextLeft;

                    strPrint = strDescription;
                    m_rec = new RectangleF((m_Xp * iTextLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * iTextWidth), (m_Yp * 25));
                    myClass.myDrawString(ev.Graphics, m_rec, strPrint, oReportFont, sfLeft);
                }
                else if (lReportType == 7)  // Print coupon type 1
                {
                    // Coupon type 1 shows a description and a price in the row font, without
                    // strikeout.
                    strDescription = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductName"]).TrimEnd();
                    m_decSellPrice = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["SellPrice"]);

                    Font oReportFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TextInTableItem", m_fFontLevel, out strPrint, out oReportFont);

                    fLeft = 5;
                    fWidth = 220;

                    m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25));
                    myClass.myDrawString(ev.Graphics, m_rec, strDescription, oReportFont, sfLeft);
                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;

                    strPrint = m_decSellPrice.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(strPrint, oReportFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                }
                else if (lReportType == 8)  // Print coupon type 2
                {
                    // Coupon type 2 shows a name and a count followed by the localized coupon
                    // unit.
                    strItemName = Convert.ToString(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["ProductName"]).TrimEnd();
                    // Convert.ToInt32 rounds the stored quantity to a whole number before it is
                    // widened back to decimal, so the count is always integral.
                    decItemAmount = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[iCountReportRow]["Number"]);

                    Font oReportFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TextInTableItem", m_fFontLevel, out strPrint, out oReportFont);

                    fLeft = 5;
                    fWidth = 220;

                    m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25));
                    myClass.myDrawString(ev.Graphics, m_rec, strItemName, oReportFont, sfLeft);

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;

                    string strCouponUnit = "";
                    Font oCouponUnitFont = null;

                    myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "CouponUnit", m_fFontLevel, out strCouponUnit, out oCouponUnitFont);

                    // Count uses a thousands separator and no decimals, for example 1500 prints as
                    // "1,500" followed by the unit label.
                    strPrint = decItemAmount.ToString("#,##0") + " " + strCouponUnit;
                    ev.Graphics.DrawString(strPrint, oReportFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + iCountLine * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                }

                // Moves to the next line slot. When the slot just used is 45, that row has been
                // drawn at y 1010, the slot resets to 0 and the guard ends the page. The loop's
                // increment still runs, so iCountReportRow points at the first undrawn row for the
                // next call.
                if (iCountLine < m_iMaxColumnInPrint)
                {
                    iCountLine = iCountLine + 1;
                }
                else
                {
                    // Resetting here, rather than at the start of the next call, is what makes the
                    // next page begin at the top of its data area.
                    iCountLine = 0;
                    bCountReportRow = false;
                }
            }

            // Bottom rule at y 110 + 46*20 = 1030. It is drawn on every page at a fixed position,
            // however many rows the page used.
            ev.Graphics.DrawLine(myPen, (m_Xp * 1), (m_Yp * (110 + (m_iMaxColumnInPrint + 1) * 20)), (m_Xp * 900), (m_Yp * (110 + (m_iMaxColumnInPrint + 1) * 20)));

            // Totals are printed only once every row has been consumed, so they appear on the last
            // page only.
            if (iCountReportRow >= ReportDataSet.Tables["Report"].Rows.Count)
            {
                // Ending the print job here stops further PrintPage calls.
                ev.HasMorePages = false;

                // The "TOTAL ( n Bill )" caption is right-aligned in 385 to 585, ending just where
                // the amount columns begin, with lTotalBill as the count.
                fLeft = 385;
                fWidth = 200;

                string strTotal = "";
                Font oTotalFont = null;
                string strBill = "";
                Font oBillFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TOTAL", m_fFontLevel, out strTotal, out oTotalFont);
                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Bill", m_fFontLevel, out strBill, out oBillFont);

                // lTotalBill is concatenated as is, so it prints with the default number format
                // and no thousands separator.
                strPrint = strTotal + " ( " + lTotalBill + " " + strBill + " )";
                ev.Graphics.DrawString(strPrint, oTotalFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 1) * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                Font oReportFont = null;

                // Totals use the bill-row font; the caption text returned into strPrint is
                // replaced by each formatted amount.
                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TextInTableBill", m_fFontLevel, out strPrint, out oReportFont);

                // Grand totals repeat the bill-row branch so each total sits under its column:
                // price, cost and profit at 585, 690 and 795. Cost and profit are still subject to
                // the view permissions.
                if (m_lPrintReportType == 0)
                {
                    if (bSellReportShowProfit)
                    {
                        if (iSellReportProfitType == 0)  // VAT
                        {
                            // VAT-inclusive totals use dTotalPrice, dTotalCostAV and
                            // dTotalProfitVat; the else branch uses their before-tax counterparts.
                            fLeft = 585;
                            fWidth = 100;

                            strPrint = dTotalPrice.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                            ev.Graphics.DrawString(strPrint, oReportFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 1) * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            if (m_bCanViewCost == true)
                            {
                                strPrint = dTotalCostAV.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oReportFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 1) * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                            }

                            if (m_bCanViewProfit == true)
                            {
                                fLeft = fLeft + fWidth + 5;
                                fWidth = 100;

                                strPrint = dTotalProfitVat.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oReportFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 1) * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                            }
                        }
                        else
                        {
                            fLeft = 585;
                            fWidth = 100;

                            strPrint = dTotalPriceBV.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                            ev.Graphics.DrawString(strPrint, oReportFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 1) * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                            fLeft = fLeft + fWidth + 5;
                            fWidth = 100;

                            if (m_bCanViewCost == true)
                            {
                                strPrint = dTotalCostBV.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oReportFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 1) * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                            }

                            if (m_bCanViewProfit == true)
                            {
                                fLeft = fLeft + fWidth + 5;
                                fWidth = 100;

                                strPrint = dTotalProfit.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                                ev.Graphics.DrawString(strPrint, oReportFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 1) * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                            }
                        }
                    }
                    else
                    {
                        fLeft = 585;
                        fWidth = 100;

                        strPrint = dTotalPrice.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(strPrint, oReportFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 1) * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                    }
                }
                else if (m_lPrintReportType == 1)
                {
                    // Type 1 totals: the discount total is drawn at 585.
                    fLeft = 585;
                    fWidth = 100;

                    strPrint = dTotalDiscountBill.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(strPrint, oReportFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 1) * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);

                    // Two advances skip the 690 slot and place the grand total at 795, 100 wide.
                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;

                    fLeft = fLeft + fWidth + 5;
                    fWidth = 100;

                    strPrint = dTotalPrice.ToString( myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(strPrint, oReportFont, Brushes.Black, new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 1) * 20)), (m_Xp * fWidth), (m_Yp * 25)), sfRight);
                }

                // Unpaid balance shares the totals line at the left edge, in brackets, from 5 to
                // 205.
                fLeft = 5;
                fWidth = 200;

                string strUnPaid = "";
                Font oUnPaidFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "UnPaid", m_fFontLevel, out strUnPaid, out oUnPaidFont);

                // Each payment figure is formatted with
                // myClass.GetDecimalPlacesFormatStringWithComma, the same format as every other
                // amount on the report.
                strPrint = "[" + strUnPaid + " " + dTotalUnpaid.ToString( myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 1) * 20)), (m_Xp * fWidth), (m_Yp * 25));
                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oUnPaidFont, sfLeft);

                fLeft = 5;
                fWidth = 200;

                Font oCashFont = null;

                // The lookup's text goes straight into strPrint and is then wrapped in brackets
                // with the cash amount.
                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Cash", m_fFontLevel, out strPrint, out oCashFont);

                strPrint = "[" + strPrint + " " + dCashReceive.ToString( myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                // Payment methods fill the two lines below the rule, four per line in 200-wide
                // cells at 5, 210, 415 and 620. The first line holds cash, credit card, loan and
                // cheque at y 1050.
                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 2) * 20)), (m_Xp * fWidth), (m_Yp * 25));
                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oCashFont, sfLeft);

                fLeft = fLeft + 5 + fWidth;
                fWidth = 200;

                string strCreditCard = "";
                Font oCreditCardFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "CreditCard", m_fFontLevel, out strCreditCard, out oCreditCardFont);

                strPrint = "[" + strCreditCard + " " + dCreditCardReceive.ToString( myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 2) * 20)), (m_Xp * fWidth), (m_Yp * 25));
                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oCreditCardFont, sfLeft);

                fLeft = fLeft + 5 + fWidth;
                fWidth = 200;

                string strLoan = "";
                Font oLoanFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Loan", m_fFontLevel, out strLoan, out oLoanFont);

                strPrint = "[" + strLoan + " " + dLoanReceive.ToString( myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 2) * 20)), (m_Xp * fWidth), (m_Yp * 25));
                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oLoanFont, sfLeft);

                fLeft = fLeft + 5 + fWidth;
                fWidth = 200;

                string strCheque = "";
                Font oChequeFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Cheque", m_fFontLevel, out strCheque, out oChequeFont);

                strPrint = "[" + strCheque + " " + dChequeReceive.ToString( myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 2) * 20)), (m_Xp * fWidth), (m_Yp * 25));
                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oChequeFont, sfLeft);

                // Second payment line at y 1070 starts again at the left edge with transfers,
                // followed by credit note, money card and advance credit note.
                fLeft = 5;
                fWidth = 200;

                string strTransfer = "";
                Font oTransferFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Transfer", m_fFontLevel, out strTransfer, out oTransferFont);

                strPrint = "[" + strTransfer + " " + dTransferReceive.ToString( myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                // Line offset +3 places this row 20 units below the first payment row, still
                // inside the 1100-unit grid.
                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 3) * 20)), (m_Xp * fWidth), (m_Yp * 25));
                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oTransferFont, sfLeft);

                fLeft = fLeft + 5 + fWidth;
                fWidth = 200;

                string strCreditNote = "";
                Font oCreditNoteFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "CreditNote", m_fFontLevel, out strCreditNote, out oCreditNoteFont);

                strPrint = "[" + strCreditNote + " " + dCNCustomerReceive.ToString( myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 3) * 20)), (m_Xp * fWidth), (m_Yp * 25));
                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oCreditNoteFont, sfLeft);

                fLeft = fLeft + 5 + fWidth;
                fWidth = 200;

                string strMoneyCard = "";
                Font oMoneyCardFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "MoneyCard", m_fFontLevel, out strMoneyCard, out oMoneyCardFont);

                strPrint = "[" + strMoneyCard + " " + dMCardReceive.ToString( myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 3) * 20)), (m_Xp * fWidth), (m_Yp * 25));
                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oMoneyCardFont, sfLeft);

                fLeft = fLeft + 5 + fWidth;
                fWidth = 200;

                string strAdvanceCN = "";
                Font oAdvanceCNFont = null;

                myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "AdvanceCN", m_fFontLevel, out strAdvanceCN, out oAdvanceCNFont);

                strPrint = "[" + strAdvanceCN + " " + dAdvanceCNReceive.ToString( myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                m_rec = new RectangleF((m_Xp * fLeft), (m_Yp * (110 + (m_iMaxColumnInPrint + 3) * 20)), (m_Xp * fWidth), (m_Yp * 25));
                myClass.myDrawString(ev.Graphics, m_rec, strPrint, oAdvanceCNFont, sfLeft);

                // Clears all three shared counters so a new print job starts at the first row,
                // page 1, line slot 0.
                iCountReportRow = 0;
                iCountPage = 0;
                iCountLine = 0;
            }
            else
            {
                // Rows remain, so the counters stay as the loop left them and the next call
                // continues from iCountReportRow.
                ev.HasMorePages = true;
            }
        }
#endregion
    }
    #endregion
}
