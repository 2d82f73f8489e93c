/*
 * Draws a one-page sales summary on a narrow printer page, as a PrintPage handler. Layout uses a
 * running vertical cursor, CurrentHight, measured in paper-height units. The horizontal unit
 * splits the printable width into myClass.fPaperSmallWidth + 1 steps, so numbers such as 10, 210
 * and 290 are positions on that grid. Labels and their fonts are looked up by key in
 * LangReportPageSmallWidth3DataSet. The figures come from form fields such as dTotalPrice and the
 * receive totals, and from the SellCoupon and ReportTotalPriceByOfficer tables, all of which must
 * be filled before printing starts. Rows are drawn strictly top to bottom, and each one moves the
 * cursor down by a fixed step.
 */
namespace ZenviTra
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;

    public partial class fSellDetail : Form
    {
        /// <summary>
        /// Draws the whole report in one call and never sets ev.HasMorePages, so the output is a
        /// single page. Rows that run past the bottom edge are not carried onto a further page, and
        /// adding rows means checking that the page is still long enough. Each labelled row follows
        /// the same pattern: look up the label and font by key, draw the label left, draw the value
        /// right, then add 25 to CurrentHight.
        /// </summary>
        private void PD_PrintPageSmallWidth3(object sender, PrintPageEventArgs ev)
        {
            // Horizontal grid unit. For example, a clip width of 600 with fPaperSmallWidth 299
            // gives 600 / 300 = 2, so a row placed at x = 210 lands at 420 device units and the
            // 80-wide value column spans 160.
            float iPrnArea_Unit = ev.Graphics.VisibleClipBounds.Width / (myClass.fPaperSmallWidth + 1f);
            // Vertical unit that maps paper-size units onto the visible clip height. A clip height
            // of 1100 on a paper height of 1100 gives 1, so CurrentHight can be used directly as
            // the y coordinate.
            float iPrnHeightUnit = ev.Graphics.VisibleClipBounds.Height / ev.PageSettings.PaperSize.Height;
            string sTextHeader = "";
            // One-point black pen, used only for the divider under the search-criteria lines.
            Pen blackPight = new Pen(Color.Black, 1f);
            // Vertical cursor in paper-height units. Every row's y position is this value times
            // iPrnHeightUnit, and it only ever grows.
            long CurrentHight = 0L;
            Image fromFile = null;
            string strCurrentDir = "";
            int imgWidth = 0;
            int imgHeight = 0;
            float center = 0f;
            RectangleF drawRect;
            decimal dPaid = 0M;
            string strPrdName = "";
            string strOfficerName = "";
            decimal dPrdPrice = 0M;
            string[] strArray = null;
            Font drawFont1 = null;
            Font drawFont2 = null;
            long iTextLine = 0L;
            string strDisAmtText = "";
            string strCouponUnit = "";
            decimal dDisAmt = 0M;
           Font fontLargeBold = new Font("AngsanaUPC", 15.0f, FontStyle.Bold);
            Font fontSmallNormal = new Font("AngsanaUPC", 13.0f);
           Font fontSmallBold = new Font("AngsanaUPC", 13.0f, FontStyle.Bold);
            iPrnArea_Unit = ((float)(ev.Graphics.VisibleClipBounds.Width / (myClass.fPaperSmallWidth + 1.0f)));
            // Top margin of 15 units before the logo or the first text line.
            CurrentHight += 15L;
            // The full visible width is kept here so the logo can be centred as (width - imgWidth)
            // / 2.
            center = ev.Graphics.VisibleClipBounds.Width;
            try
            {
                // The logo is read from the process's current working directory, not from the
                // executable's folder, so the current directory at print time decides which file
                // is found.
                strCurrentDir = Directory.GetCurrentDirectory();
                fromFile = Image.FromFile(strCurrentDir + @"\" + myClass.m_strLogoImageName);
                imgHeight = fromFile.Height;
                imgWidth = fromFile.Width;
                // Fits the logo into at most 100 high, then at most 250 wide, keeping the aspect
                // ratio with integer maths. A 400x200 logo becomes 200x100 and then passes the
                // width check unchanged.
                if (imgHeight > 100)
                { 
                    imgWidth = (int)((100L * imgWidth) / ((long)imgHeight));
                    imgHeight = 100;
                }
                // Second fit pass. A 1000x120 logo first becomes 833x100 (100*1000/120,
                // truncated), then 250x30 here (250*100/833 = 30). The 64-bit intermediate keeps
                // the multiplication from overflowing on very large images.
                if (imgWidth > 250)
                {
                    imgHeight = (int)((250L * imgHeight) / ((long)imgWidth));
                    imgWidth = 250;
                }
                
                // The image size goes to DrawImage in raw pixels, without the iPrnArea_Unit
                // scaling used for text. The cursor then moves down by the scaled height, so the
                // next text starts just under the logo.
                ev.Graphics.DrawImage(fromFile, (center - imgWidth) / 2f, ((float)CurrentHight) * iPrnHeightUnit, (float)imgWidth, (float)imgHeight);
                CurrentHight += imgHeight;
            }
            catch (FileNotFoundException)
            {
            }
            // The header text comes from the language data set first. An empty entry falls back to
            // myClass.strSellPrintReportPageSmallTopText, and if both are empty the header block
            // and its trailing gap are skipped.
            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TopText", m_fFontLevel, out sTextHeader, out drawFont1);
            if (sTextHeader == "")
            {
                strPrdName = myClass.strSellPrintReportPageSmallTopText;
            }
            else
            {
                strPrdName = sTextHeader;
            }
            
            if (strPrdName != "")
            {
                // Windows line breaks are normalised to plain newlines before splitting, so
                // "A\r\nB" yields exactly two lines, "A" and "B", with no stray carriage returns.
                strArray = strPrdName.Replace("\r\n", "\n").Split(new char[] { '\n' });
                for (int i = 0; i < strArray.Length; i++)
                {
                    // Each header line gets a box three rows (75 units) tall so long text can
                    // wrap. The cursor then moves by 25 per line that myDrawString reports, so a
                    // line that wraps onto two rows advances it by 50.
                    drawRect = new RectangleF(iPrnArea_Unit * 1f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 300f, ((iPrnHeightUnit * 25f) * 3f));
                    iTextLine = myClass.myDrawString(ev.Graphics, drawRect, strArray[i], drawFont1, this.sfCenter, 3);
                    CurrentHight += 25L * iTextLine;
                }
                // Extra 25-unit gap between the header block and the page title.
                CurrentHight += 25L;
            }

            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "PageTitle", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            // The title box is 40 units tall, but the cursor only advances by 35, so the next line
            // begins slightly inside the title's box.
            drawRect = new RectangleF(iPrnArea_Unit * 1f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 295f, iPrnHeightUnit * 40f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, this.sfCenter, 1);
            CurrentHight += 35L;

            // The FromDate label is kept in strPrdName before the ToDate lookup overwrites
            // sTextHeader and drawFont1. The whole date-range line is therefore drawn in the font
            // returned for ToDate.
            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "FromDate", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "ToDate", m_fFontLevel, out sTextHeader, out drawFont1);
            // Builds "label start-date (h:m:s) label end-date (h:m:s)". The time parts are not
            // zero-padded, so 9 hours, 5 minutes and 3 seconds print as 9:5:3, unlike the padded
            // print date further down.
            strPrdName = strPrdName + " " + this.dtSearchStartDate.ToShortDateString() + " (" + this.dtSearchStartDate.Hour + ":" + this.dtSearchStartDate.Minute + ":" + this.dtSearchStartDate.Second + ") " + sTextHeader + " " + this.dtSearchEndDate.ToShortDateString() + " (" + this.dtSearchEndDate.Hour + ":" + this.dtSearchEndDate.Minute + ":" + this.dtSearchEndDate.Second + ")";
            drawRect = new RectangleF(iPrnArea_Unit * 1f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 295f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, this.sfCenter, 1);
           CurrentHight += 25L;

            // Line naming which date field the search used. A value of 0 in lSearchDateType
            // appends the DocDate label and 1 appends the CreateTime label, each closed with "]".
            // Any other value adds nothing after the SearchBy label.
            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "SearchBy", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = "[ " + sTextHeader + " ";
            if (this.lSearchDateType == 0L)
            {
                // The font returned for the date-type label goes into drawFont2 and is not
                // applied. The line is drawn with the SearchBy font held in drawFont1.
                myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "DocDate", m_fFontLevel, out sTextHeader, out drawFont2);
                strPrdName = strPrdName + " " + sTextHeader + " ]";
            }
            else if (this.lSearchDateType == 1L)
            {
                myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "CreateTime", m_fFontLevel, out sTextHeader, out drawFont2);
                strPrdName = strPrdName + " " + sTextHeader + " ]";
            }
            drawRect = new RectangleF(iPrnArea_Unit * 1f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 295f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, this.sfCenter, 1);
            CurrentHight += 25L;

            // Full-width divider from grid position 1 to 300 at the current cursor, followed by a
            // 2-unit gap before the print date.
            ev.Graphics.DrawLine(blackPight, iPrnArea_Unit * 1f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 300f, iPrnHeightUnit * CurrentHight);
            CurrentHight += 2L;

            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "PrintDate", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            // Print-date row. The label sits in a 130-wide left box starting at 10, and the
            // timestamp sits in a 150-wide right-aligned box from 140 to 290.
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 130f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, this.sfLeft, 1);
            // Every component is zero-padded with "#00" or "#0000", so day 5 prints as 05 and 7
            // seconds as 07. The order is day/month/year, whatever the current culture's
            // short-date pattern is.
            strPrdName = this.dtPrintDate.Day.ToString("#00") + "/" + this.dtPrintDate.Month.ToString("#00") + "/" + this.dtPrintDate.Year.ToString("#0000") + " (" + this.dtPrintDate.Hour.ToString("#00") + ":" + this.dtPrintDate.Minute.ToString("#00") + ":" + this.dtPrintDate.Second.ToString("#00") + ")";
            drawRect = new RectangleF(iPrnArea_Unit * 140f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 150f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
            CurrentHight += 25L;

            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "SellSummary", m_fFontLevel, out  sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            // Section heading, centred across the 280-wide band from 10 to 290, which is the same
            // span as the label and value columns below.
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 280f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfCenter, 1);
            CurrentHight += 25L;

            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalBill", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            // Label column, 200 wide from grid position 10. The value goes in the right-aligned
            // 80-wide column from 210, so both columns end at 290.
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
            // Bill count printed as a plain integer, without the thousands separator used for the
            // money amounts.
            strPrdName = this.lTotalBill.ToString();
            drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
            CurrentHight += 25L;

            // The price row depends on two settings. With profit shown and profit type 0, it
            // prints the VAT-inclusive label with dTotalPrice. With profit shown and any other
            // type, it prints the VAT-exclusive label with dTotalPriceBV. With profit hidden, it
            // prints the plain TotalPrice label with dTotalPrice.
            if (this.bSellReportShowProfit)
            {
                if (this.iSellReportProfitType == 0)
                {
                    myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalPriceInVat", m_fFontLevel, out sTextHeader, out drawFont1);
                    strPrdName = sTextHeader;
                    drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
                    myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
                    // Money values all use myClass.GetDecimalPlacesFormatStringWithComma(), so the
                    // number of decimal places is set in one place for the whole report.
                    strPrdName = this.dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
                    myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
                    CurrentHight += 25L;
                }
                else
                {
                    myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalPriceExVat", m_fFontLevel, out sTextHeader, out drawFont1);
                    strPrdName = sTextHeader;
                    drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
                    myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
                    strPrdName = this.dTotalPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
                    myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
                    CurrentHight += 25L;
                }
            }
            else
            {
                myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalPrice", m_fFontLevel, out sTextHeader, out drawFont1);
                strPrdName = sTextHeader;
                drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
                myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
                strPrdName = this.dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
                myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
                CurrentHight += 25L;
            }

            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalPaid", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            // Paid is derived, not stored. With dTotalPrice 1,500 and dTotalUnpaid 200, the row
            // shows 1,300. It is always based on dTotalPrice, even when the price row above showed
            // the VAT-exclusive dTotalPriceBV.
            dPaid = this.dTotalPrice - this.dTotalUnpaid;
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
            strPrdName = dPaid.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
            CurrentHight += 25L;

            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalUnPaid", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
            strPrdName = this.dTotalUnpaid.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
            CurrentHight += 25L;

            // Cost and profit rows appear only when profit display is on. Within that,
            // m_bCanViewCost and m_bCanViewProfit are checked separately, so a user may see cost
            // without profit, profit without cost, both, or neither.
            if (this.bSellReportShowProfit)
            {
                if (this.iSellReportProfitType == 0)
                {
                    if (this.m_bCanViewCost)
                    {
                        // Profit type 0 pairs dTotalCostAV with dTotalProfitVat, matching the
                        // VAT-inclusive price printed earlier in the same mode.
                        myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalCostAV", m_fFontLevel, out sTextHeader, out drawFont1);
                        strPrdName = sTextHeader;
                        drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
                        myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
                        strPrdName = this.dTotalCostAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
                        myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
                        CurrentHight += 25L;
                    }
                    if (this.m_bCanViewProfit)
                    {
                        myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalProfitInVat", m_fFontLevel, out sTextHeader, out drawFont1);
                        strPrdName = sTextHeader;
                        drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
                        myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
                        strPrdName = this.dTotalProfitVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
                        myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
                        CurrentHight += 25L;
                    }
                }
                else
                {
                    if (this.m_bCanViewCost)
                    {
                        // Any other profit type pairs dTotalCostBV with dTotalProfit, matching the
                        // VAT-exclusive dTotalPriceBV row printed earlier.
                        myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalCostBV", m_fFontLevel, out sTextHeader, out drawFont1);
                        strPrdName = sTextHeader;
                        drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
                        myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
                        strPrdName = this.dTotalCostBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
                        myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
                        CurrentHight += 25L;
                    }
                    if (this.m_bCanViewProfit)
                    {
                        myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalProfitExVat", m_fFontLevel, out sTextHeader, out drawFont1);
                        strPrdName = sTextHeader;
                        drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
                        myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
                        strPrdName = this.dTotalProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
                        myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
                        CurrentHight += 25L;
                    }
                }
            }

            // Heading for the payment breakdown. The eight receive rows below are always printed,
            // including any whose amount is zero.
            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "ReceiveDetail", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 280f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfCenter, 1);
            CurrentHight += 25L;

            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalCashReceive", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
            strPrdName = this.dCashReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
            CurrentHight += 25L;

            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalCreditCardReceive", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
            strPrdName = this.dCreditCardReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
            CurrentHight += 25L;

            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalLoanReceive", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
            strPrdName = this.dLoanReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
            CurrentHight += 25L;

            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalChequeReceive", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
            strPrdName = this.dChequeReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
            CurrentHight += 25L;

            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalTransferReceive", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
            strPrdName = this.dTransferReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
            CurrentHight += 25L;

            // The credit-note row shows the dCNCustomerReceive field under the TotalUseCreditNote
            // label.
            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalUseCreditNote", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
            strPrdName = this.dCNCustomerReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
            CurrentHight += 25L;

            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalMoneyCardReceive", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
            // The money-card row shows the dMCardReceive field.
            strPrdName = this.dMCardReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
            CurrentHight += 25L;

            myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "TotalUseAdvanceCN", m_fFontLevel, out sTextHeader, out drawFont1);
            strPrdName = sTextHeader;
            drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
            strPrdName = this.dAdvanceCNReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
            myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
            CurrentHight += 25L;

            // The coupon section appears only when the SellCoupon table has rows.
            // Tables["SellCoupon"] must exist, because a missing table name makes the indexer
            // return null and .Rows would then throw.
            if (this.SellCouponPrintReportDataSet.Tables["SellCoupon"].Rows.Count > 0)
            {
                myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "CouponUsageSumary", m_fFontLevel, out sTextHeader, out drawFont1);
                // The unit label's font goes into drawFont2, so drawFont1 still holds the
                // CouponUsageSumary font used for the heading. The same unit text is reused at the
                // end of every coupon row.
                myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "CouponUnit", m_fFontLevel, out strCouponUnit, out drawFont2);
                // Heading joins the label, the total from m_dTotalCouponNumUse and the unit with
                // single spaces, and is centred like the other section headings.
                strPrdName = sTextHeader + " " + this.m_dTotalCouponNumUse + " " + strCouponUnit;
                drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 280f, iPrnHeightUnit * 25f);
                myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfCenter, 1);
                CurrentHight += 25L;
                // The CouponDetail lookup is made once, before the loop, only to obtain the font
                // shared by every coupon row. Its text is not printed.
                myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "CouponDetail", m_fFontLevel, out sTextHeader, out drawFont1);
                for (int i = 0; i < this.SellCouponPrintReportDataSet.Tables["SellCoupon"].Rows.Count; i++)
                {
                    // Trailing spaces are trimmed from the name, so padded fixed-width database
                    // values do not push into the right-hand column. A DBNull name converts to an
                    // empty string, but a DBNull NumUse would make Convert.ToDecimal throw.
                    strDisAmtText = Convert.ToString(this.SellCouponPrintReportDataSet.Tables["SellCoupon"].Rows[i]["CouponName"]).TrimEnd();
                    dDisAmt = Convert.ToDecimal(this.SellCouponPrintReportDataSet.Tables["SellCoupon"].Rows[i]["NumUse"]);
                    strPrdName = strDisAmtText;
                    drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
                    myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
                    // Usage counts use "#,##0", so there are no decimals and thousands are
                    // grouped, for example 1234 prints as "1,234" followed by the coupon unit.
                    strPrdName = dDisAmt.ToString("#,##0") + " " + strCouponUnit;
                    drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
                    myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
                    CurrentHight += 25L;
                }
            }

            // The flag is tested first, and && short-circuits, so the ReportTotalPriceByOfficer
            // table is only touched when printing by officer is enabled. The section is also
            // skipped when that table has no rows.
            if (this.bPrintSumTotalPriceByOfficer && (this.ReportTotalPriceByOfficerDataSet.Tables["ReportTotalPriceByOfficer"].Rows.Count > 0))
            {
                myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "SellSummeryByOfficer", m_fFontLevel, out sTextHeader, out drawFont1);
                strPrdName = sTextHeader;
                drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 280f, iPrnHeightUnit * 25f);
                myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfCenter, 1);
                CurrentHight += 25L;
                // As with coupons, this lookup only supplies the font for the per-officer rows.
                // Its text is not drawn.
                myClass.GetObjectFromLangDataSet(LangReportPageSmallWidth3DataSet, "SellByOfficerDetail", m_fFontLevel, out sTextHeader, out drawFont1);
                for (int j = 0; j < this.ReportTotalPriceByOfficerDataSet.Tables["ReportTotalPriceByOfficer"].Rows.Count; j++)
                {
                    // Each officer row pairs the trimmed OfficerName with its TotalPrice,
                    // formatted with the same money format as the summary totals. Rows print in
                    // table order, with no sorting or grouping.
                    strOfficerName = Convert.ToString(this.ReportTotalPriceByOfficerDataSet.Tables["ReportTotalPriceByOfficer"].Rows[j]["OfficerName"]).TrimEnd();
                    dPrdPrice = Convert.ToDecimal(this.ReportTotalPriceByOfficerDataSet.Tables["ReportTotalPriceByOfficer"].Rows[j]["TotalPrice"]);
                    strPrdName = strOfficerName;
                    drawRect = new RectangleF(iPrnArea_Unit * 10f, iPrnHeightUnit * ((float)CurrentHight), iPrnArea_Unit * 200f, iPrnHeightUnit * 25f);
                    myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfLeft, 1);
                    strPrdName = dPrdPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    drawRect = new RectangleF(iPrnArea_Unit * 210f, iPrnHeightUnit * CurrentHight, iPrnArea_Unit * 80f, iPrnHeightUnit * 25f);
                    myClass.myDrawString(ev.Graphics, drawRect, strPrdName, drawFont1, sfRight, 1);
                    CurrentHight += 25L;
                }
            }
        }
    }
}
