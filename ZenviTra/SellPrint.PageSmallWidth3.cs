/*
 * Draws one sale as a narrow receipt on a page laid out in units running from 0 to about 300
 * across, and draws a reduced requisition layout when iPrintType is 9. On the first call for a
 * sale it reads the Sell header row, draws the shop, document and customer block, and flattens the
 * sale lines, serial or expiry lists, set parts, promotions and point use into typed rows of the
 * Print table. It then draws each Print row from iCountItem onward and the totals footer. Finally
 * it moves iCountSell to the next sale, reloads the sale data and sets HasMorePages while sales
 * remain.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.IO.Ports;

namespace ZenviTra
{
	public partial class SellPrint
	{
		/// <summary>
		/// PrintPage handler for the narrow receipt layout. Each position is written in layout
		/// units and multiplied by fXRatio or fYRatio at the point of drawing. lY is the vertical
		/// cursor in layout units: each drawn block adds its own height to lY so the next block
		/// starts below it. Shared class fields carry state between calls: iCountItem is the next
		/// Print row to draw, iCountSell is the index of the current sale, and iMaxSNPerLine and
		/// m_dTotalGrossWeight are computed here and read again further down. The sale data must be
		/// loaded before the first call.
		/// </summary>
		private void PD_PrintPageSmallWidth3(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
		{
			long lProductNumber;
			float fXRatio;
			float fYRatio;
			// lY is the running vertical position in layout units and starts at the top of the
			// page. lTemp receives the number of lines that myDrawString reports for the string it
			// drew. Almost every block advances lY by lPrintSellPageSmallGapHeight times that
			// count, so a string that wraps onto two lines pushes everything after it down by two
			// rows.
			long lY = 0, lTemp = 0;
            string sString = "", sItem;
			string sPName;
            string sPCode = "";
            string sBarcode = "";
			string sNumber;
			string sUnit;
			string sUnitBuyPrice;
			string sUnitPrice;
			string sDis = "";
			string sSumPrice;
			// These money values are filled from the Sell header row only when the header block
			// runs. Later footer sections read them. If drawing resumes with iCountItem above
			// zero, they keep the zero values set here.
			decimal mPaidMoney = 0;
			decimal mTotalPrice = 0;
			decimal mDisMoney = 0;
			decimal mInVatMoney = 0;
			decimal mExVatMoney = 0;
			decimal mGetMoney = 0;
			decimal mMoney = 0;
			decimal mVatPer = 0;
			decimal mVatMoney = 0;
			long iVatType = 0;
			string sBillNumber = "";
			long lDocNumber = 0;
			long lType = 0;
			DataRow drPrintRow = null;
            DataRow[] Rows2 = null;

			System.Drawing.Pen PenBold = new System.Drawing.Pen(Color.Black, 1);

			// Starts at the current time but is overwritten with the sale's stored DateTime before
			// it is printed, so the receipt shows when the sale was recorded, not when it is
			// printed.
			System.DateTime dNow = System.DateTime.Now;

			decimal mVat = 0;

            Image JpegImage = null;
            string sCurrentDirectory = "";
            int iImageH = 0;
            int iImageW = 0;
            // Full clip width in device units. It is used only to centre the logo, which is placed
            // without fXRatio scaling.
            float fPrintArea = 0;
            long lPayType = 0;

            string sLineText = "";
            decimal mDisCash = 0;
            string sDisP = "";
            decimal mDisP = 0;
            decimal mValue = 0;
            string sSetLine;
            // Holds the most recent MeasureString result. Code below reuses it both for the width
            // of serial and expiry entries and for the running width of wrapped set-detail lines.
            SizeF sizeText = new SizeF();
            int iPrintWidth = 0;
            decimal mUnitRatio = 0;
            decimal mSetPrice = 0;
            string sSetPrice;
            string sPMTName = "";
            long lPMTCount = 0;
            decimal mPMTDiscount = 0;
            string sPackageName = "";
            long lPackageCount = 0;
            decimal mPackageDiscount = 0;
            long lLineType = 0;
            RectangleF rectf;
            SizeF sizeSerial;
            float fLangFontSize = 0;

            decimal mTotalUnit = 0;
            decimal mNumber = 0;
            string sCommentText = "";
            string sSalesName;
            long lCompID = 0;
            string sCompName = "";
            string sCompRDBranchName = "";
            string sCompAddress = "";
            string sCompTel = "";
            string sCompFax = "";
            string sCompTaxCode = "";

            decimal mPointReceive = 0;
            decimal mPointUse = 0;
            decimal mDCPoint = 0;

            string sLangString = "";
            Font LangFont1 = null;
            Font LangFont2 = null;
            string strPrice = "";
            string strDiscount = "";

            string sSNString = "";
            // Width in device units of the widest bracketed serial or expiry entry. Together with
            // the gap width it decides how many entries share one printed row.
            float fMaxLen = 0;
            int iSNCount = 0;
            string sSNLine = "";
            string[] sStringArray = null;
            int iSNLeft = 0;
            int iSNWidth = 0;
            int iSNPos = 0;
            long lSItem = 0;

            // mBasePriceTotal sums list prices over all lines so the footer can show the saving
            // against mTotalPrice. mTotalGrossWeight holds one line's rounded weight before it is
            // added to the shared m_dTotalGrossWeight field.
            decimal mBasePrice = 0;
            decimal mRealTotalPrice = 0;
            decimal mTmpPrice = 0;
            decimal mBasePriceTotal = 0;
            decimal mGrossWeight = 0;
            decimal mTotalGrossWeight = 0;

            string sCurrencyName = "";
            decimal mTmpExchangeRate = 0;
            decimal mCurrencyPrice = 0;
            decimal mItemNumber = 0;
            string sColorName = "";
            string sSizeName = "";

            bool bVat = true;
            string sVatString = "";
            // Horizontal shift in layout units given to a product name when a VAT marker is drawn
            // before it. The value stays set after the product row, so the add-text and comment
            // rows that follow the product line up with its name.
            float fDecreasePrintAreaFactor1 = 0;
            long lTableFoodID = 0;
            string strTableFoodName = "";

            decimal mChargePercent = 0;
            decimal mChargeMoney = 0;
            decimal mAdjustMoney = 0;

            string sExpireString = "";
            string[] sAddTextArray = null;
            int iAddTextLines = 0;
            string[] sAddTextLines = null;
            string sProductComment = "";
            string[] sProductCommentArray = null;
            string sLotNumber = "";
            string sHDDSN = "";

			// Converts layout x units to device units by dividing the visible clip width by the
			// configured paper width plus one. For example, a clip width of 301 with
			// fPaperSmallWidth at 300 gives fXRatio 1.0, so a rectangle placed at x = 85 starts 85
			// device units from the left edge and x = 300 reaches the right side.
			fXRatio = ev.Graphics.VisibleClipBounds.Width / (myClass.fPaperSmallWidth + 1);
			// Converts layout y units to device units by dividing the clip height by the paper
			// height, which PaperSize reports in hundredths of an inch. When the clip height
			// equals the paper height the ratio is 1.0 and lY maps one to one.
			fYRatio = ev.Graphics.VisibleClipBounds.Height / ev.PageSettings.PaperSize.Height;

            // This is the width in layout units used to fit serial or expiry columns. It is
            // narrower than the 300-unit page so the serial columns get a
            // margin on each side.
            iPrintWidth = 280;

            // The sales officer name is read here, outside the header block, from the first Sell
            // row. The Sell table must therefore hold at least one row on every call, or the
            // Rows[0] access throws. TrimEnd drops padding from fixed-width database columns.
            sSalesName = System.Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["OfficerName"]).TrimEnd();

            // The logo is drawn only when it is enabled and the job is not a requisition. Without
            // a logo the content starts 10 layout units down instead.
            if (bPrintLogo && iPrintType != 9)
            {
                fPrintArea = ev.Graphics.VisibleClipBounds.Width;

                try
                {
                    // The logo file is looked up by name in the process's current working
                    // directory, not in the executable's folder. The result therefore depends on
                    // where the program was started from.
                    sCurrentDirectory = System.IO.Directory.GetCurrentDirectory();
                    JpegImage = Image.FromFile(sCurrentDirectory + "\\" + myClass.m_strLogoImageName);
                }
                catch { }
                if (JpegImage != null)
                {
                    iImageH = JpegImage.Height;
                    iImageW = JpegImage.Width;
                    // Scales a tall logo down to 100 units high while keeping its aspect ratio,
                    // using integer arithmetic. For example, a 400 x 200 image becomes 100 * 400 /
                    // 200 = 200 wide and 100 high.
                    if (iImageH > 100)
                    {
                        iImageW = 100 * iImageW / iImageH;
                        iImageH = 100;
                    }

                    // This second check runs after the height cap and limits the width to 250
                    // units. For example, a 600 x 50 image passes the height check unchanged, then
                    // becomes 250 wide and 250 * 50 / 600 = 20 high, because the integer division
                    // drops the fraction.
                    if (iImageW > 250)
                    {
                        iImageH = 250 * iImageH / iImageW;
                        iImageW = 250;
                    }
                    // Centres the logo horizontally over the full clip width. Only the y position
                    // is scaled by fYRatio; the image's width and height are used unscaled, and lY
                    // then advances by the scaled image height in layout units.
                    ev.Graphics.DrawImage(JpegImage, (fPrintArea - iImageW) / 2, fYRatio * lY, iImageW, iImageH);
                    lY += iImageH;
                }
            }
            else
            {
                lY += 10;
            }

            // Head *************************************************************

            if (iCountItem == 0)
            {
                // The header section is reached only while iCountItem is 0, meaning the pass
                // starts from the first Print row. A null CompanyID leaves lCompID at 0, and the
                // blocks below then print the shop's own name, address, phone and tax data instead
                // of a company's.
                if (SellPrintDataSet.Tables["Sell"].Rows[0]["CompanyID"] != System.DBNull.Value)
                {
                    lCompID = System.Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["CompanyID"]);
                }
                // These header columns are converted without null checks, so PercentVat,
                // BillNumber, DocNumber, the price columns, VatType, DateTime, PayType and Comment
                // must be non-null. Convert.ToDecimal and Convert.ToInt32 throw on DBNull.
                mVatPer = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PercentVat"]);
                sBillNumber = System.Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["BillNumber"]).TrimEnd();
                lDocNumber = System.Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["DocNumber"]);
                // The table identifier and name are optional. When TableFoodID stays 0 the table
                // line is not printed, and when only the name is missing the identifier number is
                // printed in its place.
                if (SellPrintDataSet.Tables["Sell"].Rows[0]["TableFoodID"] != System.DBNull.Value)
                {
                    lTableFoodID = System.Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["TableFoodID"]);
                }
                if (SellPrintDataSet.Tables["Sell"].Rows[0]["TableFoodName"] != System.DBNull.Value)
                {
                    strTableFoodName = System.Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["TableFoodName"]).TrimEnd();
                }

                mTotalPrice = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["TotalPrice"]);
                mPaidMoney = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PaidMoney"]);
                // The outstanding amount is the total minus what has been paid. For example, a
                // total of 1000 with 400 paid gives mGetMoney 600. That triggers the deposit and
                // balance lines and suppresses the cash received and change lines in the footer.
                mGetMoney = mTotalPrice - mPaidMoney;
                mMoney = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["Money"]);
                mDisMoney = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["DiscountMoney"]);
                mChargePercent = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["ChargePercent"]);
                mChargeMoney = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["ChargeMoney"]);
                mAdjustMoney = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["AdjustMoney"]);
                mInVatMoney = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PriceNV"]);
                mExVatMoney = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PriceV"]);
                mVat = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PriceBV"]);
                iVatType = System.Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["VatType"]);

                // This date is what the date line prints, in the dd/MM/yyyy format, with the time
                // added only when bPrintTime is also set.
                dNow = System.Convert.ToDateTime(SellPrintDataSet.Tables["Sell"].Rows[0]["DateTime"]);

                lPayType = System.Convert.ToInt32(SellPrintDataSet.Tables["Sell"].Rows[0]["PayType"]);

                sCommentText = System.Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["Comment"]).TrimEnd();

                // The HDDSN and point columns may be null. Each guard leaves its variable at "" or
                // 0, which later suppresses the matching line: no HDDSN row, no points-received
                // text and no point-use row.
                if (SellPrintDataSet.Tables["Sell"].Rows[0]["HDDSN"] != System.DBNull.Value)
                {
                    sHDDSN = System.Convert.ToString(SellPrintDataSet.Tables["Sell"].Rows[0]["HDDSN"]).TrimEnd();
                }

                if (SellPrintDataSet.Tables["Sell"].Rows[0]["PointReceive"] != System.DBNull.Value)
                {
                    mPointReceive = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PointReceive"]);
                }
                if (SellPrintDataSet.Tables["Sell"].Rows[0]["PointUse"] != System.DBNull.Value)
                {
                    mPointUse = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["PointUse"]);
                }
                if (SellPrintDataSet.Tables["Sell"].Rows[0]["DCPoint"] != System.DBNull.Value)
                {
                    mDCPoint = System.Convert.ToDecimal(SellPrintDataSet.Tables["Sell"].Rows[0]["DCPoint"]);
                }

                if (lCompID > 0)
                {
                    // Looks up the company by identifier in the preloaded Company table. If no row
                    // matches, the sComp fields stay empty while lCompID is still non-zero. The
                    // company-based branches below then find empty strings and skip their lines
                    // instead of falling back to shop data.
                    Rows2 = CompanyDataSet.Tables["Company"].Select("ID = " + lCompID.ToString());
                    if (Rows2.Length > 0)
                    {
                        sCompName = System.Convert.ToString(Rows2[0]["Name"]).TrimEnd();
                        // RDBranchName is the only company column checked for null. Name, Address,
                        // Tel, Fax and TaxCode are converted directly, and Convert.ToString
                        // returns an empty string for DBNull.
                        if (Rows2[0].IsNull("RDBranchName") == false)
                        {
                            sCompRDBranchName = System.Convert.ToString(Rows2[0]["RDBranchName"]).TrimEnd();
                        }
                        else
                        {
                            sCompRDBranchName = "";
                        }
                        sCompAddress = System.Convert.ToString(Rows2[0]["Address"]).TrimEnd();
                        sCompTel = System.Convert.ToString(Rows2[0]["Tel"]).TrimEnd();
                        sCompFax = System.Convert.ToString(Rows2[0]["Fax"]).TrimEnd();
                        sCompTaxCode = System.Convert.ToString(Rows2[0]["TaxCode"]).TrimEnd();
                    }
                }

                // Runs before the customer block below, which reads lCustomerNumber and the
                // sCustomer fields. It is given the current sale number and branch number.
                GetCustomerData(lSellNumber, lBranchNumber);

                // Title choice: text from the language dataset wins. Otherwise a fixed string is
                // chosen by iPrintType, and type 8 uses m_strBillTitle. Types not listed, such as
                // 5 or 6, leave sString at its empty initial value, so no title is drawn and lY
                // does not move.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "PageTitle", m_fFontLevel, out sLangString, out LangFont1);
                if (sLangString != "")
                {
                    sString = sLangString;
                }
                else if (iPrintType == 0)
                {
                    sString = "ใบส่งของชั่วคราว";
                }
                else if (iPrintType == 1)
                {
                    sString = "ใบส่งของ";
                }
                else if (iPrintType == 2)
                {
                    sString = "บิลเงินสด";
                }
                else if (iPrintType == 3)
                {
                    sString = "ใบส่งของ / ใบเสร็จรับเงิน";
                }
                else if (iPrintType == 4)
                {
                    sString = "ใบเสร็จรับเงิน / ใบกำกับภาษี";
                }
                else if (iPrintType == 7)
                {
                    sString = "ใบเสร็จรับเงิน / ใบกำกับภาษีอย่างย่อ";
                }
                else if (iPrintType == 8)
                {
                    sString = m_strBillTitle;
                }
                // A requisition always takes its title from the Requisition entry, replacing even
                // a PageTitle text found above. If that entry is empty, no title is printed.
                if (iPrintType == 9)
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Requisition", m_fFontLevel, out sLangString, out LangFont1);
                    sString = sLangString;
                }

                if (sString.Trim() != "")
                {
                    // The title box is 40 units tall and centred across 295 units, but lY advances
                    // by 35. The next block therefore starts slightly inside the box area, which
                    // tightens the gap under the title.
                    rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 295, fYRatio * 40);
                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 1);
                    lY += 35;
                }

                sString = "";
                if (bPrintShopName)
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopName", m_fFontLevel, out sLangString, out LangFont1);

                    // With no company, the shop name comes from the shop settings; otherwise the
                    // company name from the lookup is used. The box allows up to 3 wrapped lines,
                    // and lY moves down by the number of lines actually drawn.
                    if (lCompID == 0)
                    {
                        sString = sShopName;
                    }
                    else
                    {
                        sString = sCompName;
                    }
                    rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 295, fYRatio * myClass.lPrintSellPageSmallGapHeight * 3);
                    lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 3);
                    lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                    // The revenue branch line is skipped for requisitions and whenever the chosen
                    // branch string is empty. It can wrap to 2 lines.
                    if (iPrintType != 9)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "RDBranchName", m_fFontLevel, out sLangString, out LangFont1);
                        sString = "";
                        if (lCompID == 0)
                        {
                            sString = sRDBranchName;
                        }
                        else
                        {
                            sString = sCompRDBranchName;
                        }
                        if (sString != "")
                        {
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 295, fYRatio * myClass.lPrintSellPageSmallGapHeight * 2);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 2);
                            lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                        }
                    }
                }
                // The local branch name is printed only for sales without a company. Its label is
                // added in front only when the shop name is also printed, so on its own the branch
                // appears as a bare name.
                if (lCompID == 0)
                {
                    if (bPrintBranchName == true && sBranchName != "")
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "BranchName", m_fFontLevel, out sLangString, out LangFont1);
                        sString = "";
                        if (bPrintShopName)
                        {
                            sString = sLangString + " ";
                        }
                        sString += sBranchName;

                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 295, fYRatio * myClass.lPrintSellPageSmallGapHeight * 2);
                        lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 2);
                        lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                    }
                }

                // The address may wrap to 5 lines. The company address replaces the shop address
                // when lCompID is non-zero, and an empty address draws nothing.
                if (bPrintShopAddress && iPrintType != 9)
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopAddress", m_fFontLevel, out sLangString, out LangFont1);

                    if (lCompID == 0)
                    {
                        if (sShopAddress != "")
                        {
                            sString = sShopAddress;
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 295, fYRatio * myClass.lPrintSellPageSmallGapHeight * 5);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 5);
                            lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                        }
                    }
                    else
                    {
                        if (sCompAddress != "")
                        {
                            sString = sCompAddress;
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 295, fYRatio * myClass.lPrintSellPageSmallGapHeight * 5);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 5);
                            lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                        }
                    }
                }

                if (bPrintTel && iPrintType != 9)
                {
                    // Phone and fax share one centred line of up to 2 wrapped rows. The fax label
                    // is fetched into LangFont2 so that LangFont1, which the line is drawn with,
                    // stays the ShopTel font. With both present the result reads "telLabel : tel
                    // faxLabel : fax". With only a fax, the fax part appears without a leading
                    // space.
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopTel", m_fFontLevel, out sLangString, out LangFont1);
                    sString = "";
                    if (lCompID == 0)
                    {
                        if (sShopTel != "")
                        {
                            sString = sLangString + " : " + sShopTel;
                        }
                        if (sShopFax != "")
                        {
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopFax", m_fFontLevel, out sLangString, out LangFont2);
                            if (sString != "")
                            {
                                sString += " ";
                            }
                            sString += sLangString + " : " + sShopFax;
                        }
                    }
                    else
                    {
                        if (sCompTel != "")
                        {
                            sString = sLangString + " : " + sCompTel;
                        }
                        if (sCompFax != "")
                        {
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopFax", m_fFontLevel, out sLangString, out LangFont2);
                            if (sString != "")
                            {
                                sString += " ";
                            }
                            sString += sLangString + " : " + sCompFax;
                        }
                    }
                    rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 295, fYRatio * myClass.lPrintSellPageSmallGapHeight * 2);
                    lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 2);
                    lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                }

                if (bPrintTaxID && iPrintType != 9)
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopTaxID", m_fFontLevel, out sLangString, out LangFont1);

                    // The tax identifier takes exactly one row with no wrapping, and it is skipped
                    // when the chosen code is empty.
                    if (lCompID == 0)
                    {
                        if (sShopTaxCode != "")
                        {
                            sString = sLangString + " : " + sShopTaxCode;
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 295, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 1);
                            lY += myClass.lPrintSellPageSmallGapHeight;
                        }
                    }
                    else
                    {
                        if (sCompTaxCode != "")
                        {
                            sString = sLangString + " : " + sCompTaxCode;
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 295, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 1);
                            lY += myClass.lPrintSellPageSmallGapHeight;
                        }
                    }
                }
                
                if (iPrintType != 9)
                {
                    // The label is looked up on every non-requisition print, but the HDDSN line is
                    // drawn only when the sale row carried a non-empty value.
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "HDDSN", m_fFontLevel, out sLangString, out LangFont1);

                    if (sHDDSN != "")
                    {
                        sString = sLangString + " : " + sHDDSN;
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 295, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 1);
                        lY += myClass.lPrintSellPageSmallGapHeight;
                    }
                }
                // The sales name line is printed for requisitions as well, because this check,
                // unlike the shop details, does not test iPrintType.
                if (bPrintSalesName == true)
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "SalesName", m_fFontLevel, out sLangString, out LangFont1);
                    sString = sLangString + " : " + sSalesName;
                    rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 295, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 1);
                    lY += myClass.lPrintSellPageSmallGapHeight;
                }

                // Top text from the language dataset overrides the configured text. Line endings
                // are normalised to LF before splitting, so each source line is drawn as its own
                // centred paragraph of up to 3 wrapped rows across the full 300-unit width.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TopText", m_fFontLevel, out sLangString, out LangFont1);

                if (sLangString == "")
                {
                    sString = myClass.strPrintSellPageSmallTypeTopText;
                }
                else
                {
                    sString = sLangString;
                }

                if (sString != "")
                {
                    sStringArray = sString.Replace("\r\n", "\n").Split('\n');
                    for (int i = 0; i < sStringArray.Length; i++)
                    {
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * myClass.lPrintSellPageSmallGapHeight * 3);
                        lTemp = myClass.myDrawString(ev.Graphics, rectf, sStringArray[i], LangFont1, sfCenter, 3);
                        lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                    }
                }

                //draw line
                ev.Graphics.DrawLine(PenBold, fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * lY);
                // Each horizontal rule is followed by a 2-unit gap so the next row's text does not
                // touch the line.
                lY += 2;

                // The table row uses the two-column pattern shared by the document, date and
                // credit term rows: the label sits in the first 80 units and the value starts at
                // 85 with 215 units of width. Both parts use one row.
                if (lTableFoodID > 0)
                {
                    if (strTableFoodName == "")
                    {
                        strTableFoodName = lTableFoodID.ToString();
                    }

                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TableFoodName", m_fFontLevel, out sLangString, out LangFont1);
                    sString = sLangString;
                    rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 80, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);

                    sString = strTableFoodName;
                    rectf = new RectangleF(fXRatio * 85, fYRatio * lY, fXRatio * 215, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                    lY += myClass.lPrintSellPageSmallGapHeight;
                }

                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "DocNo", m_fFontLevel, out sLangString, out LangFont1);

                // With no bill number the label is DocNo; otherwise it is InvoiceNo. The InvoiceNo
                // text is fetched into LangFont2, so the label is still drawn with the DocNo
                // entry's font.
                if (sBillNumber == "")
                {
                    sString = sLangString;
                }
                else
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "InvoiceNo", m_fFontLevel, out sLangString, out LangFont2);
                    sString = sLangString;
                }
                rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 80, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);

                // The value is the numeric document number, or the bill number when one exists.
                // When iSellPrintBranchNumberBeforeInvoice is 1 the branch number is put in front,
                // so branch 3 with document 125 prints "3-125".
                if (sBillNumber == "")
                {
                    sString = "";
                    if (iSellPrintBranchNumberBeforeInvoice == 1)
                    {
                        sString += lBranchNumber.ToString() + "-";
                    }
                    sString += lDocNumber.ToString();
                }
                else
                {
                    sString = "";
                    if (iSellPrintBranchNumberBeforeInvoice == 1)
                    {
                        sString += lBranchNumber.ToString() + "-";
                    }
                    sString += sBillNumber;
                }
                rectf = new RectangleF(fXRatio * 85, fYRatio * lY, fXRatio * 215, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                lY += myClass.lPrintSellPageSmallGapHeight;

                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Date", m_fFontLevel, out sLangString, out LangFont1);
                sString = sLangString;

                // The time label is added to the date label only when both date and time are
                // enabled. The label is drawn even when bPrintDate is false, and lY advances one
                // row either way.
                if (bPrintDate == true && bPrintTime == true)
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Time", m_fFontLevel, out sLangString, out LangFont2);
                    sString += " " + sLangString;
                }
                rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 80, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);

                if (bPrintDate == true)
                {
                    if (bPrintTime == false)
                    {
                        // dd/MM/yyyy prints the date alone. With the time enabled, dd/MM/yyyy
                        // (HH:mm) adds the 24-hour time in brackets. Separators follow the format
                        // literally.
                        sString = dNow.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        sString = dNow.ToString("dd/MM/yyyy (HH:mm)");
                    }
                    rectf = new RectangleF(fXRatio * 85, fYRatio * lY, fXRatio * 215, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                }
                lY += myClass.lPrintSellPageSmallGapHeight;

                if (bPrintCreditTerm && iPrintType != 9)
                {
                    // The credit term row is printed only for a non-zero pay type.
                    // GetSellPayTypeString turns the code into text using the same language
                    // dataset.
                    if (lPayType != 0)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CreditTerm", m_fFontLevel, out sLangString, out LangFont1);
                        sString = sLangString;
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 80, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);

                        sString = GetSellPayTypeString((int)lPayType, LangPageSmallWidth3DataSet);
                        rectf = new RectangleF(fXRatio * 85, fYRatio * lY, fXRatio * 215, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                        lY += myClass.lPrintSellPageSmallGapHeight;
                    }
                }

                //draw line
                ev.Graphics.DrawLine(PenBold, fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * lY);
                lY += 2;

                // The customer block appears only when lCustomerNumber is above 1; customer
                // numbers 0 and 1 skip it, along with its closing rule.
                if (lCustomerNumber > 1)
                {
                    // The customer code is shown only when the bill prints the real customer name
                    // rather than the cash-customer label.
                    if (bPrintCustomerNameToCash == false && sCustomerCode != "")
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CustomerCode", m_fFontLevel, out sLangString, out LangFont1);
                        sString = sLangString + " : " + sCustomerCode;
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * myClass.lPrintSellPageSmallGapHeight * 1);
                        lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                        lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                    }

                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CustomerName", m_fFontLevel, out sLangString, out LangFont1);

                    sString = sLangString + " : ";
                    // With bPrintCustomerNameToCash set, the CustomerNameCash text replaces the
                    // real name. Otherwise the name is printed, followed by the revenue branch
                    // name in square brackets when the address option is on and the branch name is
                    // non-empty. The line can wrap to 3 rows.
                    if (bPrintCustomerNameToCash == true)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CustomerNameCash", m_fFontLevel, out sLangString, out LangFont2);
                        sString += sLangString;
                    }
                    else
                    {
                        sString += sCustomerName;
                        if (myClass.bPrintCustomerAddressInSellPageSmall)
                        {
                            if (sCustomerRDBranchName != "")
                            {
                                sString += " [" + sCustomerRDBranchName + "]";
                            }
                        }
                    }
                    rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * myClass.lPrintSellPageSmallGapHeight * 3);
                    lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 3);
                    lY += myClass.lPrintSellPageSmallGapHeight * lTemp;

                    // Address, phone and tax lines are printed only for a named customer with
                    // bPrintCustomerAddressInSellPageSmall enabled. Each is skipped when its value
                    // is blank after trimming.
                    if (bPrintCustomerNameToCash == false)
                    {
                        if (myClass.bPrintCustomerAddressInSellPageSmall)
                        {
                            if (sCustomerAddress.Trim() != "")
                            {
                                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CustomerAddress", m_fFontLevel, out sLangString, out LangFont1);

                                sString = sLangString + " : " + sCustomerAddress;
                                rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * myClass.lPrintSellPageSmallGapHeight * 3);
                                lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 3);
                                lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                            }

                            if (sCustomerTel.TrimEnd() != "" || sCustomerMobile.TrimEnd() != "")
                            {
                                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CustomerTel", m_fFontLevel, out sLangString, out LangFont1);

                                // Phone and mobile are joined with a comma only when both exist. A
                                // phone of 111 and a mobile of 222 give "label : 111, 222", and a
                                // mobile alone gives "label : 222".
                                sString = sLangString + " : ";
                                if (sCustomerTel != "")
                                {
                                    sString += sCustomerTel;
                                }
                                if (sCustomerMobile != "")
                                {
                                    if (sCustomerTel != "")
                                    {
                                        sString += ", ";
                                    }
                                    sString += sCustomerMobile;
                                }
                                rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * myClass.lPrintSellPageSmallGapHeight * 2);
                                lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 2);
                                lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                            }

                            if (sCustomerTaxCode.TrimEnd() != "")
                            {
                                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CustomerTaxID", m_fFontLevel, out sLangString, out LangFont1);

                                sString = sLangString + " : " + sCustomerTaxCode;
                                rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * myClass.lPrintSellPageSmallGapHeight * 2);
                                lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 2);
                                lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                            }
                        }
                    }

                    //draw line
                    ev.Graphics.DrawLine(PenBold, fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * lY);
                    lY += 2;
                }

                // The normal layout has one column heading over the full width. The requisition
                // layout draws three headings at x 1, 200 and 250, matching the name,
                // right-aligned quantity and unit columns that requisition rows use in the row
                // loop.
                if (iPrintType != 9)
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ProductTitle", m_fFontLevel, out sLangString, out LangFont1);
                    sString = sLangString;
                    rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                    lY += myClass.lPrintSellPageSmallGapHeight;
                }
                else
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "RequisitionProduct", m_fFontLevel, out sLangString, out LangFont1);
                    sString = sLangString;
                    rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "RequisitionNumber", m_fFontLevel, out sLangString, out LangFont1);
                    sString = sLangString;
                    rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 50, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfRight, 1);
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "RequisitionUnit", m_fFontLevel, out sLangString, out LangFont1);
                    sString = sLangString;
                    rectf = new RectangleF(fXRatio * 250, fYRatio * lY, fXRatio * 50, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                    lY += myClass.lPrintSellPageSmallGapHeight;
                }
            }

            // The Print table is built only when it is empty, which holds on the first call for
            // each sale because the table is cleared whenever the pass moves to another sale.
            // Building and drawing are separate, so the row loop below only reads what this
            // section stores.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                // m_dTotalGrossWeight is a shared field and must be reset here before the line
                // loop adds each product's weight. Otherwise the previous sale's total would carry
                // into this receipt's weight line.
                m_dTotalGrossWeight = 0;
                mBasePriceTotal = 0;

                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TextInTable", m_fFontLevel, out sLangString, out LangFont1);
                fLangFontSize = LangFont1.Size;

                // Copies the table font so the Dispose calls in the shrink loop only release fonts
                // created here, never the one returned by the language lookup. The shrunken copy
                // is used only for measurements while the rows are built; the drawing stage
                // reloads the TextInTable font.
                LangFont1 = new Font(LangFont1.Name, fLangFontSize, LangFont1.Style);
                sizeSerial = ev.Graphics.MeasureString("SERIAL NUMBER", LangFont1);
                // Shrinks the font in 0.1-point steps until a sample line, divided by 1.3, fits
                // one row height in device units. For example, with a row height of 20 and fYRatio
                // 1.0, a measured height of 28 gives 21.5, which is too tall, so the size drops
                // until the measured height is 26 or less.
                while (sizeSerial.Height / 1.3 > fYRatio * myClass.lPrintSellPageSmallGapHeight)
                {
                    fLangFontSize -= 0.1f;
                    LangFont1.Dispose();
                    LangFont1 = new Font(LangFont1.Name, fLangFontSize, LangFont1.Style);
                    sizeSerial = ev.Graphics.MeasureString("SERIAL NUMBER", LangFont1);
                }

                fMaxLen = 0;
                // Serial numbers take priority over expiry data. When both flags are set, only
                // serial widths are measured here and only serial rows are produced below.
                if (bPrintSerialNumber == true)
                {
                    for (int i = 0; i < SellSNPrintDataSet.Tables["SellSN"].Rows.Count; i++)
                    {
                        sSNString = System.Convert.ToString(SellSNPrintDataSet.Tables["SellSN"].Rows[i]["SN"]).TrimEnd();
                        sizeText = ev.Graphics.MeasureString("[" + sSNString + "]", LangFont1);
                        if (fMaxLen < sizeText.Width)
                        {
                            fMaxLen = sizeText.Width;
                        }
                    }
                }
                else if (bPrintExpire == true)
                {
                    for (int i = 0; i < SellExpirePrintDataSet.Tables["SellExpire"].Rows.Count; i++)
                    {
                        // Expiry entries are measured in the same form in which they are printed:
                        // quantity rounded to a whole number, then the date and an optional lot
                        // number in brackets. A quantity of 2.6 therefore shows as 3.
                        sString = System.Convert.ToDecimal(SellExpirePrintDataSet.Tables["SellExpire"].Rows[i]["Number"]).ToString("#0") + " x " + System.Convert.ToDateTime(SellExpirePrintDataSet.Tables["SellExpire"].Rows[i]["Expire"]).ToString("dd/MM/yyyy");
                        sLotNumber = System.Convert.ToString(SellExpirePrintDataSet.Tables["SellExpire"].Rows[i]["LotNumber"]).TrimEnd();
                        if (sLotNumber != "")
                        {
                            sString += " (" + sLotNumber + ")";
                        }
                        sizeText = ev.Graphics.MeasureString("[" + sString + "]", LangFont1);
                        if (fMaxLen < sizeText.Width)
                        {
                            fMaxLen = sizeText.Width;
                        }
                    }
                }

                // When there are no entries, or both options are off, fMaxLen stays 0. Setting it
                // to 1 keeps the divisor below positive even if iSNGapWidth is also 0.
                if (fMaxLen == 0)
                {
                    fMaxLen = 1;
                }

                // Works out how many entries fit in 280 layout units when each entry takes its
                // measured width plus a gap. With fXRatio 1.0, a widest entry of 60 and a gap of
                // 10, the result is (int)(280 / 70) = 4 entries per row; any result of 0 is raised
                // to 1.
                iMaxSNPerLine = (int)(iPrintWidth * fXRatio / (fMaxLen + iSNGapWidth * fXRatio));
                if (iMaxSNPerLine == 0)
                {
                    iMaxSNPerLine = 1;
                }

                mTotalUnit = 0;
                // drSellDRow holds the sale's main lines. For each line a type 1 row is added
                // first, then its add-text rows (type 9), product comment rows (type 10), and
                // either serial or expiry rows (type 2) or set detail rows (types 3, 4 and 5). The
                // order in which rows are added is the order in which they are printed.
                for (int i = 0; i < drSellDRow.Length; i++)
                {
                    // Item is converted to an integer string so it can be placed directly into the
                    // "Item = n" filters used with DataTable.Select on the add-text, serial,
                    // expiry and set tables.
                    sItem = System.Convert.ToInt32(drSellDRow[i]["Item"]).ToString();
                    lProductNumber = System.Convert.ToInt32(drSellDRow[i]["PN"]);
                    lType = System.Convert.ToInt32(drSellDRow[i]["Type"]);
                    if (drSellDRow[i].IsNull("LineText") == false)
                    {
                        sLineText = System.Convert.ToString(drSellDRow[i]["LineText"]).TrimEnd();
                    }
                    else
                    {
                        sLineText = "";
                    }
                    sPCode = System.Convert.ToString(drSellDRow[i]["ProductCode"]).TrimEnd();
                    sBarcode = System.Convert.ToString(drSellDRow[i]["Barcode"]).TrimEnd();
                    // For an ordinary product (type 0), LineText replaces the catalogue name when
                    // present, and colour and size are kept. Other line types print only their
                    // LineText, without colour or size.
                    if (lType == 0)
                    {
                        if (sLineText == "")
                        {
                            sPName = System.Convert.ToString(drSellDRow[i]["Name"]).TrimEnd();
                        }
                        else
                        {
                            sPName = sLineText;
                        }
                        if (drSellDRow[i]["ProductColorName"] != System.DBNull.Value)
                        {
                            sColorName = System.Convert.ToString(drSellDRow[i]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            sColorName = "";
                        }
                        if (drSellDRow[i]["ProductSizeName"] != System.DBNull.Value)
                        {
                            sSizeName = System.Convert.ToString(drSellDRow[i]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            sSizeName = "";
                        }
                    }
                    else
                    {
                        sPName = sLineText;
                        sColorName = "";
                        sSizeName = "";
                    }

                    mNumber = System.Convert.ToDecimal(drSellDRow[i]["Number"]);
                    // Rounds the quantity by formatting it with the configured decimal places and
                    // parsing the text back. If the format gives two places, 2.3456 becomes 2.35.
                    // mItemNumber keeps this rounded value so set parts can be multiplied by the
                    // parent's quantity.
                    mNumber = System.Convert.ToDecimal(mNumber.ToString(myClass.GetDecimalPlacesFormatString()));
                    mItemNumber = mNumber;
                    if (bPrintNumberAsDecimal)
                    {
                        sNumber = mNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        // Without decimal display the quantity uses #,##0, which rounds to a whole
                        // number and adds group separators, so 1234.6 shows as 1,235.
                        sNumber = mNumber.ToString("#,##0");
                    }

                    sUnit = System.Convert.ToString(drSellDRow[i]["LUnit"]).TrimEnd();
                    mUnitRatio = System.Convert.ToDecimal(drSellDRow[i]["NumSPerLUnit"]);
                    mUnitRatio = System.Convert.ToDecimal(mUnitRatio.ToString(myClass.GetDecimalPlacesFormatString()));

                    // Each money value is divided by m_dExchangeRate so the whole receipt prints
                    // in the selected currency. The rate must be non-zero, because decimal
                    // division by zero throws.
                    mTmpPrice = System.Convert.ToDecimal(drSellDRow[i]["PriceBD"]) / m_dExchangeRate;
                    sUnitBuyPrice = mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                    mDisCash = System.Convert.ToDecimal(drSellDRow[i]["DiscountCash"]);
                    sDisP = System.Convert.ToString(drSellDRow[i]["DiscountPString"]).TrimEnd();
                    mDisP = System.Convert.ToDecimal(drSellDRow[i]["DiscountP"]);

                    mTmpPrice = System.Convert.ToDecimal(drSellDRow[i]["Price"]) / m_dExchangeRate;
                    sUnitPrice = mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    mRealTotalPrice = System.Convert.ToDecimal(drSellDRow[i]["SumPrice"]);
                    mTmpPrice = mRealTotalPrice / m_dExchangeRate;
                    sSumPrice = mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        
                    // VatStatus is converted without a null check and is stored in the print row.
                    // There it chooses the HaveVat or NotHaveVat marker text for the product line.
                    bVat = System.Convert.ToBoolean(drSellDRow[i]["VatStatus"]);

                    // Builds the discount text from a cash part and a percent part joined by a
                    // slash. A cash discount of 10 and a percent string of 5 give "10.00/5%" with
                    // two decimals; a percent alone gives "5%"; no discount gives an empty string.
                    sDis = "";
                    if (mDisCash > 0)
                    {
                        mTmpPrice = mDisCash / m_dExchangeRate;
                        sDis += mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    if (mDisP > 0)
                    {
                        if (sDis != "")
                        {
                            sDis += "/";
                        }
                        sDis += sDisP + "%";
                    }

                    // Only ordinary products add weight: unit gross weight times quantity times
                    // units per large unit, rounded to the configured places. For example, 0.5 x 3
                    // x 12 = 18 is added to the shared total.
                    if (lType == 0)
                    {
                        mGrossWeight = System.Convert.ToDecimal(drSellDRow[i]["GrossWeight"]);
                        mTotalGrossWeight = mGrossWeight * mNumber * mUnitRatio;
                        mTotalGrossWeight = System.Convert.ToDecimal(mTotalGrossWeight.ToString(myClass.GetDecimalPlacesFormatString()));
                        m_dTotalGrossWeight += mTotalGrossWeight;
                    }

                    // The type 1 row stores display-ready strings, already converted to the print
                    // currency and formatted. The drawing stage only reads them, apart from
                    // parsing the quantity back through CutComma.
                    drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                    drPrintRow["LineType"] = 1;
                    drPrintRow["Item"] = sItem;
                    drPrintRow["ProductCode"] = sPCode;
                    drPrintRow["Barcode"] = sBarcode;
                    drPrintRow["ProductName"] = sPName;
                    drPrintRow["ProductColorName"] = sColorName;
                    drPrintRow["ProductSizeName"] = sSizeName;
                    drPrintRow["Number"] = sNumber;
                    drPrintRow["LUnit"] = sUnit;
                    drPrintRow["NumSPerLUnit"] = mUnitRatio;
                    drPrintRow["PriceBD"] = sUnitBuyPrice;
                    drPrintRow["Discount"] = sDis;
                    drPrintRow["Price"] = sUnitPrice;
                    drPrintRow["SumPrice"] = sSumPrice;
                    drPrintRow["VatStatus"] = bVat;
                    PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);

                    // For the saving figure, ordinary products add their list price times
                    // quantity: SellPrice1 when the unit ratio is 1, or GetUnitSellPrice1 for the
                    // large unit otherwise. Other line types add their real total, so they add
                    // nothing to the difference.
                    if (myClass.bPrintSaveMoneyInSellPageSmall)
                    {
                        if (lType == 0)
                        {
                            if (mUnitRatio == 1)
                            {
                                mBasePrice = System.Convert.ToDecimal(drSellDRow[i]["SellPrice1"]);
                            }
                            else
                            {
                                mBasePrice = GetUnitSellPrice1(lProductNumber, sUnit);
                            }
                            mBasePriceTotal += mBasePrice * mNumber;
                        }
                        else
                        {
                            mBasePriceTotal += mRealTotalPrice;
                        }
                    }

                    // Only line types 0 and 1 count towards the total-unit figure in the footer,
                    // so text-only lines of other types are left out.
                    if (lType == 0 || lType == 1)
                    {
                        mTotalUnit += mNumber;
                    }

                    // Only the first matching add-text row for the item is used. Carriage returns
                    // are removed before splitting on LF, and each paragraph is wrapped to the
                    // product-name column width (m_iColumnNameWidth minus 2 units). Every wrapped
                    // line becomes its own type 9 row.
                    Rows2 = SellAddTextPrintDataSet.Tables["SellAddText"].Select("Item = " + sItem);
                    if (Rows2.Length > 0)
                    {
                        sAddTextArray = System.Convert.ToString(Rows2[0]["AddText"]).TrimEnd().Replace("\r", "").Split('\n');
                        for (int k = 0; k < sAddTextArray.Length; k++)
                        {
                            iAddTextLines = myClass.MeasureStringToLineStringArray(ev.Graphics, sAddTextArray[k], LangFont1, fXRatio * (m_iColumnNameWidth - 2), fYRatio * 25, out sAddTextLines);
                            for (int m = 0; m < iAddTextLines; m++)
                            {
                                drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                drPrintRow["LineType"] = 9;
                                drPrintRow["Item"] = "";
                                drPrintRow["ProductCode"] = "";
                                drPrintRow["Barcode"] = "";
                                drPrintRow["ProductName"] = sAddTextLines[m];
                                drPrintRow["ProductColorName"] = "";
                                drPrintRow["ProductSizeName"] = "";
                                drPrintRow["Number"] = "";
                                drPrintRow["LUnit"] = "";
                                drPrintRow["PriceBD"] = "";
                                drPrintRow["Discount"] = "";
                                drPrintRow["Price"] = "";
                                drPrintRow["SumPrice"] = "";
                                PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                            }
                        }
                    }

                    // Product comments, serials and expiry lists belong only to ordinary products
                    // (type 0). Sets (type 1) get their component rows in the next branch instead.
                    if (lType == 0)
                    {
                        //Product Comment
                        if (bPrintProductComment)
                        {
                            sProductComment = System.Convert.ToString(drSellDRow[i]["ProductComment"]).TrimEnd();
                            if (sProductComment != "")
                            {
                                // Each comment line becomes a type 10 row without wrapping here.
                                // The drawing stage allows each one up to 20 wrapped rows.
                                sProductCommentArray = sProductComment.Replace("\r\n", "\n").Split('\n');
                                for (int colIndex = 0; colIndex < sProductCommentArray.Length; ++colIndex)
                                {
                                    drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                    drPrintRow["LineType"] = 10;
                                    drPrintRow["Item"] = "";
                                    drPrintRow["ProductCode"] = "";
                                    drPrintRow["Barcode"] = "";
                                    drPrintRow["ProductName"] = sProductCommentArray[colIndex].TrimEnd();
                                    drPrintRow["ProductColorName"] = "";
                                    drPrintRow["ProductSizeName"] = "";
                                    drPrintRow["Number"] = "";
                                    drPrintRow["LUnit"] = "";
                                    drPrintRow["PriceBD"] = "";
                                    drPrintRow["Discount"] = "";
                                    drPrintRow["Price"] = "";
                                    drPrintRow["SumPrice"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                }
                            }
                        }

                        if (bPrintSerialNumber == true)
                        {
                            // Select sorts serials by the SN text, so ordering is alphabetical
                            // rather than numeric: "10" sorts before "9".
                            if (SellSNPrintDataSet.Tables["SellSN"].Rows.Count > 0)
                            {
                                Rows2 = SellSNPrintDataSet.Tables["SellSN"].Select("Item = " + sItem, "SN ASC");
                                iSNCount = 0;
                                sSNLine = "";
                                for (int k = 0; k < Rows2.Length; k++)
                                {
                                    sSNString = "[" + System.Convert.ToString(Rows2[k]["SN"]).TrimEnd() + "]";
                                    // Packs bracketed serials into tab-separated rows of at most
                                    // iMaxSNPerLine. When a row is full it is flushed, and k is
                                    // stepped back so the serial that did not fit starts the next
                                    // row. With 4 per row and 9 serials this gives rows of 4, 4
                                    // and 1.
                                    if (iSNCount < iMaxSNPerLine)
                                    {
                                        if (sSNLine != "")
                                        {
                                            sSNLine += "\t";
                                        }
                                        sSNLine += sSNString;
                                        iSNCount += 1;
                                    }
                                    else
                                    {
                                        drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                        drPrintRow["LineType"] = 2;
                                        drPrintRow["Item"] = "";
                                        drPrintRow["ProductCode"] = "";
                                        drPrintRow["Barcode"] = "";
                                        drPrintRow["ProductName"] = sSNLine;
                                        drPrintRow["ProductColorName"] = "";
                                        drPrintRow["ProductSizeName"] = "";
                                        drPrintRow["Number"] = "";
                                        drPrintRow["LUnit"] = "";
                                        drPrintRow["PriceBD"] = "";
                                        drPrintRow["Discount"] = "";
                                        drPrintRow["Price"] = "";
                                        drPrintRow["SumPrice"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                        iSNCount = 0;
                                        sSNLine = "";
                                        k -= 1;
                                    }
                                }

                                // The last, partly filled row is flushed after the loop. Without
                                // this step the final serials, such as the single one left over in
                                // a 9-serial list at 4 per row, would never print.
                                if (sSNLine != "")
                                {
                                    drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                    drPrintRow["LineType"] = 2;
                                    drPrintRow["Item"] = "";
                                    drPrintRow["ProductCode"] = "";
                                    drPrintRow["Barcode"] = "";
                                    drPrintRow["ProductName"] = sSNLine;
                                    drPrintRow["ProductColorName"] = "";
                                    drPrintRow["ProductSizeName"] = "";
                                    drPrintRow["Number"] = "";
                                    drPrintRow["LUnit"] = "";
                                    drPrintRow["PriceBD"] = "";
                                    drPrintRow["Discount"] = "";
                                    drPrintRow["Price"] = "";
                                    drPrintRow["SumPrice"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                    iSNCount = 0;
                                    sSNLine = "";
                                }
                            }
                        }
                        else if (bPrintExpire == true)
                        {
                            // Expiry entries use the same packing as serials, sorted by Expire
                            // date, in the form "[quantity x dd/MM/yyyy (lot)]". The lot part is
                            // left out when LotNumber is blank.
                            if (SellExpirePrintDataSet.Tables["SellExpire"].Rows.Count > 0)
                            {
                                Rows2 = SellExpirePrintDataSet.Tables["SellExpire"].Select("Item = " + sItem, "Expire ASC");
                                iSNCount = 0;
                                sSNLine = "";
                                for (int k = 0; k < Rows2.Length; k++)
                                {
                                    sString = "[" + System.Convert.ToDecimal(Rows2[k]["Number"]).ToString("#0") + " x " + System.Convert.ToDateTime(Rows2[k]["Expire"]).ToString("dd/MM/yyyy");
                                    sLotNumber = System.Convert.ToString(Rows2[k]["LotNumber"]).TrimEnd();
                                    if (sLotNumber != "")
                                    {
                                        sString += " (" + sLotNumber + ")";
                                    }
                                    sString += "]";
                                    if (iSNCount < iMaxSNPerLine)
                                    {
                                        if (sSNLine != "")
                                        {
                                            sSNLine += "\t";
                                        }
                                        sSNLine += sString;
                                        iSNCount += 1;
                                    }
                                    else
                                    {
                                        drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                        drPrintRow["LineType"] = 2;
                                        drPrintRow["Item"] = "";
                                        drPrintRow["ProductCode"] = "";
                                        drPrintRow["Barcode"] = "";
                                        drPrintRow["ProductName"] = sSNLine;
                                        drPrintRow["ProductColorName"] = "";
                                        drPrintRow["ProductSizeName"] = "";
                                        drPrintRow["Number"] = "";
                                        drPrintRow["LUnit"] = "";
                                        drPrintRow["PriceBD"] = "";
                                        drPrintRow["Discount"] = "";
                                        drPrintRow["Price"] = "";
                                        drPrintRow["SumPrice"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                        iSNCount = 0;
                                        sSNLine = "";
                                        k -= 1;
                                    }
                                }

                                if (sSNLine != "")
                                {
                                    drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                    drPrintRow["LineType"] = 2;
                                    drPrintRow["Item"] = "";
                                    drPrintRow["ProductCode"] = "";
                                    drPrintRow["Barcode"] = "";
                                    drPrintRow["ProductName"] = sSNLine;
                                    drPrintRow["ProductColorName"] = "";
                                    drPrintRow["ProductSizeName"] = "";
                                    drPrintRow["Number"] = "";
                                    drPrintRow["LUnit"] = "";
                                    drPrintRow["PriceBD"] = "";
                                    drPrintRow["Discount"] = "";
                                    drPrintRow["Price"] = "";
                                    drPrintRow["SumPrice"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                    iSNCount = 0;
                                    sSNLine = "";
                                }
                            }
                        }
                    }
                    else if (lType == 1)
                    {
                        // A set's components are the SellD rows with the same Item and a non-zero
                        // SItem, ordered by SItem. drSellSetRow and sProductSetDetail are class
                        // fields reused for every set line.
                        drSellSetRow = SellDPrintDataSet.Tables["SellD"].Select("Item = " + sItem + " AND SItem <> 0", "SItem ASC");
                        if (iPrintSetType == 0)
                        {
                            // In set print type 0, all components go into one running text
                            // separated by " | ". That text is then wrapped into type 3 rows,
                            // indented under the set.
                            sProductSetDetail = "";
                            for (int rowIndex = 0; rowIndex < drSellSetRow.Length; ++rowIndex)
                            {
                                if (sProductSetDetail != "")
                                {
                                    sProductSetDetail += " | ";
                                }
                                if (drSellSetRow[rowIndex].IsNull("LineText") == false)
                                {
                                    sLineText = System.Convert.ToString(drSellSetRow[rowIndex]["LineText"]).TrimEnd();
                                }
                                else
                                {
                                    sLineText = "";
                                }
                                if (sLineText == "")
                                {
                                    sProductSetDetail += System.Convert.ToString(drSellSetRow[rowIndex]["Name"]).TrimEnd();
                                }
                                else
                                {
                                    sProductSetDetail += sLineText;
                                }

                                // The component quantity is its count times its units per large
                                // unit, optionally times the set's own quantity. For example, 2 x
                                // 6 = 12, and with a set quantity of 3 and
                                // iPrintNumberInProductSetType at 1 it becomes 36, shown as "
                                // (36)".
                                mValue = Convert.ToDecimal(drSellSetRow[rowIndex]["Number"]) * Convert.ToDecimal(drSellSetRow[rowIndex]["NumSPerLUnit"]);
                                if (iPrintNumberInProductSetType == 1)
                                {
                                    mValue = mValue * mItemNumber;
                                }

                                // Quantities of 0 and exactly 1 are not shown. Whole numbers use
                                // #,##0, and fractions use the configured decimal format.
                                if (mValue > 0 && mValue != 1)
                                {
                                    if (myClass.IsInteger(mValue) == false)
                                    {
                                        sProductSetDetail += " (" + mValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                    }
                                    else
                                    {
                                        sProductSetDetail += " (" + mValue.ToString("#,##0") + ")";
                                    }
                                }

                                if (bPrintSerialNumber == true)
                                {
                                    // Serials or expiry data for this component are filtered by
                                    // both Item and SItem and appended inline inside one pair of
                                    // square brackets, separated by commas, such as " [S1, S2]".
                                    lSItem = Convert.ToInt32(drSellSetRow[rowIndex]["SItem"]);
                                    Rows2 = SellSNPrintDataSet.Tables["SellSN"].Select("Item = " + sItem + " AND SItem = " + lSItem.ToString(), "SN ASC");
                                    if (Rows2.Length > 0)
                                    {
                                        sProductSetDetail += " [";
                                    }
                                    for (int k = 0; k < Rows2.Length; k++)
                                    {
                                        sSNString = System.Convert.ToString(Rows2[k]["SN"]).TrimEnd();
                                        if (k > 0)
                                        {
                                            sProductSetDetail += ", ";
                                        }
                                        sProductSetDetail += sSNString;
                                    }
                                    if (Rows2.Length > 0)
                                    {
                                        sProductSetDetail += "]";
                                    }
                                }
                                else if (bPrintExpire == true)
                                {
                                    lSItem = Convert.ToInt32(drSellSetRow[rowIndex]["SItem"]);
                                    Rows2 = SellExpirePrintDataSet.Tables["SellExpire"].Select("Item = " + sItem + " AND SItem = " + lSItem.ToString(), "Expire ASC");
                                    if (Rows2.Length > 0)
                                    {
                                        sProductSetDetail += " [";
                                    }
                                    for (int k = 0; k < Rows2.Length; k++)
                                    {
                                        sExpireString = System.Convert.ToDecimal(Rows2[k]["Number"]).ToString("#0") + " x " + System.Convert.ToDateTime(Rows2[k]["Expire"]).ToString("dd/MM/yyyy");
                                        sLotNumber = System.Convert.ToString(Rows2[k]["LotNumber"]).TrimEnd();
                                        if (sLotNumber != "")
                                        {
                                            sExpireString += " (" + sLotNumber + ")";
                                        }
                                        if (k > 0)
                                        {
                                            sProductSetDetail += ", ";
                                        }
                                        sProductSetDetail += sExpireString;
                                    }
                                    if (Rows2.Length > 0)
                                    {
                                        sProductSetDetail += "]";
                                    }
                                }
                            }
                            sSetLine = "";
                            // Wraps the set text one character at a time, measuring the whole line
                            // after each addition. When a line grows wider than 270 units, the
                            // last character is removed, the line is saved as a type 3 row, and k
                            // steps back so that character starts the next line.
                            for (int k = 0; k < sProductSetDetail.Length; k++)
                            {
                                sSetLine += sProductSetDetail[k].ToString();
                                sizeText = ev.Graphics.MeasureString(sSetLine, LangFont1);
                                if (sizeText.Width > 270 * fXRatio)
                                {
                                    sSetLine = sSetLine.Remove(sSetLine.Length - 1);
                                    drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                    drPrintRow["LineType"] = 3;
                                    drPrintRow["Item"] = "";
                                    drPrintRow["ProductName"] = sSetLine;
                                    drPrintRow["ProductColorName"] = "";
                                    drPrintRow["ProductSizeName"] = "";
                                    drPrintRow["Number"] = "";
                                    drPrintRow["LUnit"] = "";
                                    drPrintRow["PriceBD"] = "";
                                    drPrintRow["Discount"] = "";
                                    drPrintRow["Price"] = "";
                                    drPrintRow["SumPrice"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                    k -= 1;
                                    sSetLine = "";
                                }
                            }

                            // Flushes the last piece of wrapped set text, which never reaches the
                            // width limit inside the loop.
                            if (sSetLine != "")
                            {
                                drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                drPrintRow["LineType"] = 3;
                                drPrintRow["Item"] = "";
                                drPrintRow["ProductName"] = sSetLine;
                                drPrintRow["ProductColorName"] = "";
                                drPrintRow["ProductSizeName"] = "";
                                drPrintRow["Number"] = "";
                                drPrintRow["LUnit"] = "";
                                drPrintRow["PriceBD"] = "";
                                drPrintRow["Discount"] = "";
                                drPrintRow["Price"] = "";
                                drPrintRow["SumPrice"] = "";
                                PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                sSetLine = "";
                            }
                        }
                        else if (iPrintSetType == 1 || iPrintSetType == 2 || iPrintSetType == 4)
                        {
                            // Set print types 1, 2 and 4 give one type 4 row per component. Types
                            // 1 and 2 show the quantity and unit, type 2 also shows the component
                            // price, and type 4 shows the name only.
                            for (int rowIndex = 0; rowIndex < drSellSetRow.Length; ++rowIndex)
                            {
                                if (drSellSetRow[rowIndex].IsNull("LineText") == false)
                                {
                                    sLineText = System.Convert.ToString(drSellSetRow[rowIndex]["LineText"]).TrimEnd();
                                }
                                else
                                {
                                    sLineText = "";
                                }
                                if (sLineText == "")
                                {
                                    sPName = System.Convert.ToString(drSellSetRow[rowIndex]["Name"]).TrimEnd();
                                }
                                else
                                {
                                    sPName = sLineText;
                                }
                                if (drSellSetRow[rowIndex]["ProductColorName"] != System.DBNull.Value)
                                {
                                    sColorName = System.Convert.ToString(drSellSetRow[rowIndex]["ProductColorName"]).TrimEnd();
                                }
                                else
                                {
                                    sColorName = "";
                                }
                                if (drSellSetRow[rowIndex]["ProductSizeName"] != System.DBNull.Value)
                                {
                                    sSizeName = System.Convert.ToString(drSellSetRow[rowIndex]["ProductSizeName"]).TrimEnd();
                                }
                                else
                                {
                                    sSizeName = "";
                                }

                                // Unlike print type 0, the component quantity is not multiplied by
                                // NumSPerLUnit here. The ratio is stored separately, and the
                                // drawing stage uses it to decide whether to add a quantity line.
                                mUnitRatio = Convert.ToDecimal(drSellSetRow[rowIndex]["NumSPerLUnit"]);
                                mValue = Convert.ToDecimal(drSellSetRow[rowIndex]["Number"]);
                                if (iPrintNumberInProductSetType == 1)
                                {
                                    mValue = mValue * mItemNumber;
                                }
                                sUnit = System.Convert.ToString(drSellSetRow[rowIndex]["LUnit"]).TrimEnd();
                                mSetPrice = Convert.ToDecimal(drSellSetRow[rowIndex]["Price"]);
                                mTmpPrice = mSetPrice / m_dExchangeRate;
                                sSetPrice = mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                                // Whole quantities print without decimals, so 2.00 shows as "2"
                                // and 2.50 keeps its decimal digits.
                                if (myClass.IsInteger(mValue) == false)
                                {
                                    sNumber = mValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                                }
                                else
                                {
                                    sNumber = mValue.ToString("#,##0");
                                }
                                drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                drPrintRow["LineType"] = 4;
                                drPrintRow["Item"] = "";
                                drPrintRow["ProductName"] = sPName;
                                drPrintRow["ProductColorName"] = sColorName;
                                drPrintRow["ProductSizeName"] = sSizeName;

                                if (iPrintSetType == 1 || iPrintSetType == 2)
                                {
                                    drPrintRow["Number"] = sNumber;
                                    drPrintRow["LUnit"] = sUnit;
                                }
                                else
                                {
                                    drPrintRow["Number"] = "";
                                    drPrintRow["LUnit"] = "";
                                    drPrintRow["Price"] = "";
                                }
                                drPrintRow["NumSPerLUnit"] = mUnitRatio;
                                drPrintRow["PriceBD"] = "";
                                drPrintRow["Discount"] = "";
                                if (iPrintSetType == 2)
                                {
                                    drPrintRow["Price"] = sSetPrice;
                                }
                                else
                                {
                                    drPrintRow["Price"] = "";
                                }
                                drPrintRow["SumPrice"] = "";
                                PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);

                                // Component serials and expiry entries use the same row packing as
                                // ordinary products. They are stored as type 5 rows so they stay
                                // with their component.
                                if (bPrintSerialNumber == true)
                                {
                                    lSItem = Convert.ToInt32(drSellSetRow[rowIndex]["SItem"]);
                                    Rows2 = SellSNPrintDataSet.Tables["SellSN"].Select("Item = " + sItem + " AND SItem = " + lSItem.ToString(), "SN ASC");
                                    iSNCount = 0;
                                    sSNLine = "";
                                    for (int k = 0; k < Rows2.Length; k++)
                                    {
                                        sSNString = "[" + System.Convert.ToString(Rows2[k]["SN"]).TrimEnd() + "]";
                                        if (iSNCount < iMaxSNPerLine)
                                        {
                                            if (sSNLine != "")
                                            {
                                                sSNLine += "\t";
                                            }
                                            sSNLine += sSNString;
                                            iSNCount += 1;
                                        }
                                        else
                                        {
                                            drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                            drPrintRow["LineType"] = 5;
                                            drPrintRow["Item"] = "";
                                            drPrintRow["ProductCode"] = "";
                                            drPrintRow["Barcode"] = "";
                                            drPrintRow["ProductName"] = sSNLine;
                                            drPrintRow["ProductColorName"] = "";
                                            drPrintRow["ProductSizeName"] = "";
                                            drPrintRow["Number"] = "";
                                            drPrintRow["LUnit"] = "";
                                            drPrintRow["PriceBD"] = "";
                                            drPrintRow["Discount"] = "";
                                            drPrintRow["Price"] = "";
                                            drPrintRow["SumPrice"] = "";
                                            PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                            iSNCount = 0;
                                            sSNLine = "";
                                            k -= 1;
                                        }
                                    }

                                    if (sSNLine != "")
                                    {
                                        drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                        drPrintRow["LineType"] = 5;
                                        drPrintRow["Item"] = "";
                                        drPrintRow["ProductCode"] = "";
                                        drPrintRow["Barcode"] = "";
                                        drPrintRow["ProductName"] = sSNLine;
                                        drPrintRow["ProductColorName"] = "";
                                        drPrintRow["ProductSizeName"] = "";
                                        drPrintRow["Number"] = "";
                                        drPrintRow["LUnit"] = "";
                                        drPrintRow["PriceBD"] = "";
                                        drPrintRow["Discount"] = "";
                                        drPrintRow["Price"] = "";
                                        drPrintRow["SumPrice"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                        iSNCount = 0;
                                        sSNLine = "";
                                    }
                                }
                                else if (bPrintExpire == true)
                                {
                                    lSItem = Convert.ToInt32(drSellSetRow[rowIndex]["SItem"]);
                                    Rows2 = SellExpirePrintDataSet.Tables["SellExpire"].Select("Item = " + sItem + " AND SItem = " + lSItem.ToString(), "Expire ASC");
                                    iSNCount = 0;
                                    sSNLine = "";
                                    for (int k = 0; k < Rows2.Length; k++)
                                    {
                                        sExpireString = "[" + System.Convert.ToDecimal(Rows2[k]["Number"]).ToString("#0") + " x " + System.Convert.ToDateTime(Rows2[k]["Expire"]).ToString("dd/MM/yyyy");
                                        sLotNumber = System.Convert.ToString(Rows2[k]["LotNumber"]).TrimEnd();
                                        if (sLotNumber != "")
                                        {
                                            sExpireString += " (" + sLotNumber + ")";
                                        }
                                        sExpireString += "]";
                                        if (iSNCount < iMaxSNPerLine)
                                        {
                                            if (sSNLine != "")
                                            {
                                                sSNLine += "\t";
                                            }
                                            sSNLine += sExpireString;
                                            iSNCount += 1;
                                        }
                                        else
                                        {
                                            drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                            drPrintRow["LineType"] = 5;
                                            drPrintRow["Item"] = "";
                                            drPrintRow["ProductCode"] = "";
                                            drPrintRow["Barcode"] = "";
                                            drPrintRow["ProductName"] = sSNLine;
                                            drPrintRow["ProductColorName"] = "";
                                            drPrintRow["ProductSizeName"] = "";
                                            drPrintRow["Number"] = "";
                                            drPrintRow["LUnit"] = "";
                                            drPrintRow["PriceBD"] = "";
                                            drPrintRow["Discount"] = "";
                                            drPrintRow["Price"] = "";
                                            drPrintRow["SumPrice"] = "";
                                            PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                            iSNCount = 0;
                                            sSNLine = "";
                                            k -= 1;
                                        }
                                    }

                                    if (sSNLine != "")
                                    {
                                        drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                        drPrintRow["LineType"] = 5;
                                        drPrintRow["Item"] = "";
                                        drPrintRow["ProductCode"] = "";
                                        drPrintRow["Barcode"] = "";
                                        drPrintRow["ProductName"] = sSNLine;
                                        drPrintRow["ProductColorName"] = "";
                                        drPrintRow["ProductSizeName"] = "";
                                        drPrintRow["Number"] = "";
                                        drPrintRow["LUnit"] = "";
                                        drPrintRow["PriceBD"] = "";
                                        drPrintRow["Discount"] = "";
                                        drPrintRow["Price"] = "";
                                        drPrintRow["SumPrice"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                        iSNCount = 0;
                                        sSNLine = "";
                                    }
                                }
                            }
                        }
                    }
                }

                if (iPrintType != 9)
                {
                    // Promotion, package and point-use rows are added only for non-requisition
                    // prints, all as type 8. A heading row carrying m_strPMTDiscountTitle comes
                    // first; the drawing stage recognises it by comparing the name text and prints
                    // the PromotionTitle label in its place.
                    if (SellPMTPrintDataSet.Tables["SellPMT"].Rows.Count > 0)
                    {
                        drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                        drPrintRow["LineType"] = 8;
                        drPrintRow["Item"] = "";
                        drPrintRow["ProductName"] = m_strPMTDiscountTitle;
                        drPrintRow["ProductColorName"] = "";
                        drPrintRow["ProductSizeName"] = "";
                        drPrintRow["Number"] = "";
                        drPrintRow["LUnit"] = "";
                        drPrintRow["PriceBD"] = "";
                        drPrintRow["Discount"] = "";
                        drPrintRow["Price"] = "";
                        drPrintRow["SumPrice"] = "";
                        PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);

                        for (int i = 0; i < SellPMTPrintDataSet.Tables["SellPMT"].Rows.Count; i++)
                        {
                            sPMTName = System.Convert.ToString(SellPMTPrintDataSet.Tables["SellPMT"].Rows[i]["PMTName"]).TrimEnd();
                            lPMTCount = System.Convert.ToInt32(SellPMTPrintDataSet.Tables["SellPMT"].Rows[i]["PMTCount"]);
                            mPMTDiscount = System.Convert.ToDecimal(SellPMTPrintDataSet.Tables["SellPMT"].Rows[i]["Discount"]);

                            drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                            drPrintRow["LineType"] = 8;
                            drPrintRow["Item"] = "";
                            drPrintRow["ProductName"] = sPMTName;
                            drPrintRow["ProductColorName"] = "";
                            drPrintRow["ProductSizeName"] = "";
                            // Each promotion row shows its count in the quantity column and its
                            // discount as a negative sum, so a discount of 50 at rate 1 prints as
                            // "-50.00" with two decimals.
                            drPrintRow["Number"] = lPMTCount.ToString();
                            drPrintRow["LUnit"] = "";
                            drPrintRow["PriceBD"] = "";
                            drPrintRow["Discount"] = "";
                            drPrintRow["Price"] = "";
                            mTmpPrice = mPMTDiscount / m_dExchangeRate;
                            drPrintRow["SumPrice"] = "-" + mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                        }
                    }

                    if (SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows.Count > 0)
                    {
                        // The package heading carries m_strPMTMPackageDiscountTitle. The drawing
                        // stage compares names only against the promotion title, so this heading
                        // prints like an ordinary type 8 row, led by a dash.
                        drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                        drPrintRow["LineType"] = 8;
                        drPrintRow["Item"] = "";
                        drPrintRow["ProductName"] = m_strPMTMPackageDiscountTitle;
                        drPrintRow["ProductColorName"] = "";
                        drPrintRow["ProductSizeName"] = "";
                        drPrintRow["Number"] = "";
                        drPrintRow["LUnit"] = "";
                        drPrintRow["PriceBD"] = "";
                        drPrintRow["Discount"] = "";
                        drPrintRow["Price"] = "";
                        drPrintRow["SumPrice"] = "";
                        PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);

                        for (int i = 0; i < SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows.Count; i++)
                        {
                            sPackageName = System.Convert.ToString(SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows[i]["PMTMPackageName"]).TrimEnd();
                            lPackageCount = System.Convert.ToInt32(SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows[i]["PMTMPackageCount"]);
                            mPackageDiscount = System.Convert.ToDecimal(SellPMTMPackagePrintDataSet.Tables["SellPMTMPackage"].Rows[i]["Discount"]);
                            drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                            drPrintRow["LineType"] = 8;
                            drPrintRow["Item"] = "";
                            drPrintRow["ProductName"] = sPackageName;
                            drPrintRow["ProductColorName"] = "";
                            drPrintRow["ProductSizeName"] = "";
                            drPrintRow["Number"] = lPackageCount.ToString();
                            drPrintRow["LUnit"] = "";
                            drPrintRow["PriceBD"] = "";
                            drPrintRow["Discount"] = "";
                            drPrintRow["Price"] = "";
                            mTmpPrice = mPackageDiscount / m_dExchangeRate;
                            drPrintRow["SumPrice"] = "-" + mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                        }
                    }

                    if (mPointUse > 0)
                    {
                        // Points spent show as one bracketed line, "[Use n PointForDiscount]" with
                        // labels from the language dataset. Its negative sum is the money value
                        // mDCPoint, not the point count.
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Use", m_fFontLevel, out sLangString, out LangFont2);
                        sString = "[" + sLangString + " ";
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "PointForDiscount", m_fFontLevel, out sLangString, out LangFont2);
                        sString += mPointUse.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sLangString + "]";
                        drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                        drPrintRow["LineType"] = 8;
                        drPrintRow["Item"] = "";
                        drPrintRow["ProductCode"] = "";
                        drPrintRow["Barcode"] = "";
                        drPrintRow["ProductName"] = sString;
                        drPrintRow["ProductColorName"] = "";
                        drPrintRow["ProductSizeName"] = "";
                        drPrintRow["Number"] = "";
                        drPrintRow["LUnit"] = "";
                        drPrintRow["PriceBD"] = "";
                        drPrintRow["Discount"] = "";
                        drPrintRow["Price"] = "";
                        mTmpPrice = mDCPoint / m_dExchangeRate;
                        drPrintRow["SumPrice"] = "-" + mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                    }
                }
            }

            // The price and discount labels are read once into strings before the row loop.
            // LangFont2 just receives the fonts that are not needed.
            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Price", m_fFontLevel, out sLangString, out LangFont2);
            strPrice = sLangString;

            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Discount", m_fFontLevel, out sLangString, out LangFont2);
            strDiscount = sLangString;

            // Reloads the table font from the language dataset, so rows are drawn with the
            // lookup's font rather than the shrunken copy that was used for measuring.
            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TextInTable", m_fFontLevel, out sLangString, out LangFont1);

            iCountLine = 0;
            // Draws each Print row from iCountItem to the end of the table. There is no
            // page-height check here, so the remaining rows all go on the current page.
            while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count)
            {
                lLineType = System.Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                sItem = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                sPCode = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                sBarcode = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
                sPName = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] != System.DBNull.Value)
                {
                    sColorName = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    sColorName = "";
                }
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] != System.DBNull.Value)
                {
                    sSizeName = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    sSizeName = "";
                }
                // Colour and size are appended to the printed name in square brackets, in that
                // order, giving "name [colour] [size]". Rows without them print the name
                // unchanged.
                if (sColorName != "")
                {
                    sPName += " [" + sColorName + "]";
                }
                if (sSizeName != "")
                {
                    sPName += " [" + sSizeName + "]";
                }
                sNumber = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                sUnit = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();

                // Rows that never set NumSPerLUnit, such as serial, set-text, promotion and note
                // rows, count as a ratio of 1.
                if (PrintDataSet.Tables["Print"].Rows[iCountItem].IsNull("NumSPerLUnit") == false)
                {
                    mUnitRatio = System.Convert.ToDecimal(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumSPerLUnit"]);
                }
                else
                {
                    mUnitRatio = 1;
                }
                sUnitBuyPrice = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
                sDis = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();

                sUnitPrice = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
                sSumPrice = System.Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();

                // Only rows with a stored VatStatus, which are the main product rows, get a marker
                // text. For all other rows sVatString stays empty.
                sVatString = "";
                if (PrintDataSet.Tables["Print"].Rows[iCountItem].IsNull("VatStatus") == false)
                {
                    bVat = System.Convert.ToBoolean(PrintDataSet.Tables["Print"].Rows[iCountItem]["VatStatus"]);
                    if (bVat == true)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "HaveVat", m_fFontLevel, out sLangString, out LangFont2);
                        sString = sLangString;
                        sVatString = sString;
                    }
                    else
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "NotHaveVat", m_fFontLevel, out sLangString, out LangFont2);
                        sString = sLangString;
                        sVatString = sString;
                    }
                }

                if (lLineType == 1)
                {
                    // Number
                    if (iPrintType != 9)
                    {
                        // Item types 1 and 4 print the quantity in the 20-unit left column; other
                        // types print a dash there and show the quantity on a separate line later.
                        if (myClass.iPrintSellPageSmallItemType == 1 || myClass.iPrintSellPageSmallItemType == 4)
                        {
                            sString = sNumber;
                        }
                        else
                        {
                            sString = "-";
                        }
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 20, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);

                        fDecreasePrintAreaFactor1 = 0;
                        // The VAT marker appears only when the bill has a VAT rate and mInVatMoney
                        // is non-zero. It then pushes the name 15 units to the right and narrows
                        // it by the same amount. The new offset stays set for the add-text and
                        // comment rows that follow.
                        if (mVatPer > 0)
                        {
                            if (mInVatMoney != 0)
                            {
                                sString = sVatString;
                                if (myClass.iPrintSellPageSmallItemType == 1 || myClass.iPrintSellPageSmallItemType == 4)
                                {
                                    rectf = new RectangleF(fXRatio * 20, fYRatio * lY, fXRatio * 20, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                                }
                                else
                                {
                                    rectf = new RectangleF(fXRatio * 10, fYRatio * lY, fXRatio * 20, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                                }
                                myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                                fDecreasePrintAreaFactor1 = 15;
                            }
                        }

                        // A non-empty barcode is printed in brackets on its own row above the
                        // name, and lY moves down before the name is drawn.
                        if (myClass.bPrintBarcodeProductInSellPageSmall)
                        {
                            if (sBarcode.TrimEnd() != "")
                            {
                                sString = "(" + sBarcode + ")";
                                if (myClass.iPrintSellPageSmallItemType == 1 || myClass.iPrintSellPageSmallItemType == 4)
                                {
                                    rectf = new RectangleF(fXRatio * (20 + fDecreasePrintAreaFactor1), fYRatio * lY, fXRatio * (210 - fDecreasePrintAreaFactor1), fYRatio * myClass.lPrintSellPageSmallGapHeight * 1);
                                    lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                                }
                                else
                                {
                                    rectf = new RectangleF(fXRatio * (10 + fDecreasePrintAreaFactor1), fYRatio * lY, fXRatio * (220 - fDecreasePrintAreaFactor1), fYRatio * myClass.lPrintSellPageSmallGapHeight * 1);
                                    lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                                }
                                lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                            }
                        }

                        sString = sPName;
                        // For item types 1 and 4, the name gets a price-per-unit suffix when the
                        // quantity is not 1 and prices are shown. For example, 3 at 15.00 per box
                        // adds " [15.00/box]". With quantity 1, the unit alone is added when the
                        // ratio is above 1, or always for type 4. CutComma removes group
                        // separators so values such as "1,200" parse.
                        if (myClass.iPrintSellPageSmallItemType == 1 || myClass.iPrintSellPageSmallItemType == 4)
                        {
                            if (System.Convert.ToDecimal(myClass.CutComma(sNumber)) != 1)
                            {
                                if (bPrintPrice)
                                {
                                    sString += " [" + sUnitPrice + "/" + sUnit + "]";
                                }
                            }
                            else if (mUnitRatio > 1)
                            {
                                sString += " [" + sUnit + "]";
                            }
                            else if (myClass.iPrintSellPageSmallItemType == 4)
                            {
                                sString += " [" + sUnit + "]";
                            }

                            // Product name type 0 lets the name wrap to 5 rows; any other value
                            // keeps it to one row.
                            if (iPrintProductNameType == 0)
                            {
                                rectf = new RectangleF(fXRatio * (20 + fDecreasePrintAreaFactor1), fYRatio * lY, fXRatio * (210 - fDecreasePrintAreaFactor1), fYRatio * myClass.lPrintSellPageSmallGapHeight * 5);
                                lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 5);
                            }
                            else
                            {
                                rectf = new RectangleF(fXRatio * (20 + fDecreasePrintAreaFactor1), fYRatio * lY, fXRatio * (210 - fDecreasePrintAreaFactor1), fYRatio * myClass.lPrintSellPageSmallGapHeight * 1);
                                lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                            }
                        }
                        else
                        {
                            if (iPrintProductNameType == 0)
                            {
                                rectf = new RectangleF(fXRatio * (10 + fDecreasePrintAreaFactor1), fYRatio * lY, fXRatio * (220 - fDecreasePrintAreaFactor1), fYRatio * myClass.lPrintSellPageSmallGapHeight * 5);
                                lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 5);
                            }
                            else
                            {
                                rectf = new RectangleF(fXRatio * (10 + fDecreasePrintAreaFactor1), fYRatio * lY, fXRatio * (220 - fDecreasePrintAreaFactor1), fYRatio * myClass.lPrintSellPageSmallGapHeight * 1);
                                lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                            }
                        }
                        // Moves lY down by one row fewer than the name used, so the sum price is
                        // drawn on the name's last row. The single advance after the sum completes
                        // the total. For example, a 2-row name moves lY by one row here and one
                        // row later.
                        lY += myClass.lPrintSellPageSmallGapHeight * (lTemp - 1);

                        // Item type 2 adds a second line of "price unitPrice x quantity unit", or
                        // just the quantity and unit when prices are hidden. The sum price then
                        // lines up with that line, not with the name.
                        if (myClass.iPrintSellPageSmallItemType == 2)
                        {
                            lY += myClass.lPrintSellPageSmallGapHeight;
                            if (bPrintPrice)
                            {
                                sString = strPrice + " " + sUnitPrice + " x " + sNumber + " " + sUnit;
                            }
                            else
                            {
                                sString = sNumber + " " + sUnit;
                            }
                            rectf = new RectangleF(fXRatio * 20, fYRatio * lY, fXRatio * 215, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                        }
                        else if (myClass.iPrintSellPageSmallItemType == 3)
                        {
                            lY += myClass.lPrintSellPageSmallGapHeight;
                            // Item type 3 with a discount prints the price before discount and the
                            // discount text, then "= netPrice x quantity unit" on the next row.
                            // For example, 100.00 with a discount of 10.00 and 2 items gives "=
                            // 90.00 x 2 unit". Without a discount a single line shows the list
                            // price.
                            if (sDis != "")
                            {
                                if (bPrintPrice)
                                {
                                    sString = strPrice + " " + sUnitBuyPrice + " " + strDiscount + " " + sDis;
                                    rectf = new RectangleF(fXRatio * 20, fYRatio * lY, fXRatio * 215, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                                    lY += myClass.lPrintSellPageSmallGapHeight;
                                    sString = "= " + sUnitPrice + " x " + sNumber + " " + sUnit;
                                }
                                else
                                {
                                    sString = sNumber + " " + sUnit;
                                }
                                rectf = new RectangleF(fXRatio * 20, fYRatio * lY, fXRatio * 215, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                                myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                            }
                            else
                            {
                                if (bPrintPrice)
                                {
                                    sString = strPrice + " " + sUnitBuyPrice + " x " + sNumber + " " + sUnit;
                                }
                                else
                                {
                                    sString = sNumber + " " + sUnit;
                                }
                                rectf = new RectangleF(fXRatio * 20, fYRatio * lY, fXRatio * 215, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                                myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                            }
                        }

                        //Sum money
                        if (bPrintPrice)
                        {
                            // The line total is right-aligned in the last 68 units (232 to 300) on
                            // the current row.
                            sString = sSumPrice;
                            rectf = new RectangleF(fXRatio * 232, fYRatio * lY, fXRatio * 68, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfRight, 1);
                        }
                        lY += myClass.lPrintSellPageSmallGapHeight;
                    }
                    else
                    {
                        // Requisition rows use three columns: the quantity right-aligned between
                        // 200 and 250, the unit from 250, and the name in the first 200 units. The
                        // name uses one or up to 5 wrapped rows.
                        sString = sNumber;
                        rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 50, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfRight, 1);

                        sString = sUnit;
                        rectf = new RectangleF(fXRatio * 250, fYRatio * lY, fXRatio * 50, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);

                        sString = sPName;
                        if (iPrintProductNameType == 0)
                        {
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight * 5);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 5);
                        }
                        else
                        {
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight * 1);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                        }
                        lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                    }
                }
                else if (lLineType == 2 || lLineType == 5 || lLineType == 7)
                {
                    // Tab-separated entries are placed at fixed column positions. With iPrintWidth
                    // 280 the left margin is (300 - 280) / 2 = 10 and the usable width is 290. At
                    // 4 per row, 290 / 4 = 72 by integer division, so the entries start at 10, 82,
                    // 154 and 226.
                    sStringArray = sPName.Split('\t');
                    iSNLeft = (300 - iPrintWidth) / 2;
                    iSNWidth = 300 - iSNLeft;
                    for (int i = 0; i < sStringArray.Length; i++)
                    {
                        sString = sStringArray[i];
                        if (iMaxSNPerLine != 0)
                        {
                            iSNPos = iSNLeft + iSNWidth / iMaxSNPerLine * i;
                        }
                        else
                        {
                            iSNPos = iSNLeft;
                        }
                        rectf = new RectangleF(fXRatio * iSNPos, fYRatio * lY, fXRatio * iSNWidth, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                    }
                    lY += myClass.lPrintSellPageSmallGapHeight;
                }
                else if (lLineType == 3)
                {
                    // Wrapped set-detail text is indented to x 30 with a 270-unit width, the same
                    // limit the wrapping step measured against.
                    sString = sPName;
                    rectf = new RectangleF(fXRatio * 30, fYRatio * lY, fXRatio * 270, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                    lY += myClass.lPrintSellPageSmallGapHeight;
                }
                else if (lLineType == 4)
                {
                    // Set component rows draw a dash at x 20 and the name from x 25, wrapping to
                    // up to 2 rows.
                    sString = "-";
                    rectf = new RectangleF(fXRatio * 20, fYRatio * lY, fXRatio * 10, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);

                    sString = sPName;
                    if (iPrintProductNameType == 0)
                    {
                        rectf = new RectangleF(fXRatio * 25, fYRatio * lY, fXRatio * 275, fYRatio * myClass.lPrintSellPageSmallGapHeight * 2);
                        lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 2);
                    }
                    else
                    {
                        rectf = new RectangleF(fXRatio * 25, fYRatio * lY, fXRatio * 275, fYRatio * myClass.lPrintSellPageSmallGapHeight * 1);
                        lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                    }
                    lY += myClass.lPrintSellPageSmallGapHeight * lTemp;

                    if (sNumber != "")
                    {
                        // A component's quantity line is added only for types 1 and 2, because
                        // type 4 stores an empty quantity. It is also added only when a price is
                        // present, the quantity is not 1, or the ratio is not 1. A plain single
                        // component therefore takes only its name row.
                        if (sUnitPrice != "" || System.Convert.ToDecimal(myClass.CutComma(sNumber)) != 1 || mUnitRatio != 1)
                        {
                            sString = sUnitPrice + " x " + sNumber + " " + sUnit;
                            rectf = new RectangleF(fXRatio * 25, fYRatio * lY, fXRatio * 210, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                            lY += myClass.lPrintSellPageSmallGapHeight;
                        }
                    }
                }
                else if (lLineType == 8)
                {
                    // lTemp starts at 1 so a name that is not drawn still uses one row. The
                    // negative sum is right-aligned in the last 75 units and only when prices are
                    // shown.
                    lTemp = 1;
                    if (sSumPrice != "")
                    {
                        if (bPrintPrice)
                        {
                            sString = sSumPrice;
                            rectf = new RectangleF(fXRatio * 225, fYRatio * lY, fXRatio * 75, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfRight, 1);
                        }
                    }
                    if (sPName == m_strPMTDiscountTitle)
                    {
                        // The promotion heading row prints the PromotionTitle label instead of its
                        // stored name. LangFont1 is then reset to the table font so the following
                        // rows are not drawn in the title font.
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "PromotionTitle", m_fFontLevel, out sLangString, out LangFont1);
                        sString = sLangString;
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 250, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TextInTable", m_fFontLevel, out sLangString, out LangFont1);
                    }
                    else
                    {
                        sString = "-";
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 20, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);

                        sString = sPName;
                        if (iPrintProductNameType == 0)
                        {
                            rectf = new RectangleF(fXRatio * 10, fYRatio * lY, fXRatio * 215, fYRatio * myClass.lPrintSellPageSmallGapHeight * 4);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 4);
                        }
                        else
                        {
                            rectf = new RectangleF(fXRatio * 10, fYRatio * lY, fXRatio * 215, fYRatio * myClass.lPrintSellPageSmallGapHeight * 1);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                        }
                    }
                    lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                }
                else if (lLineType == 9)
                {
                    sString = sPName;

                    // Add-text rows use the same indent as the product they follow, including any
                    // VAT-marker offset left from that product row. They can take up to 20 rows
                    // when name wrapping is on.
                    if (myClass.iPrintSellPageSmallItemType == 1 || myClass.iPrintSellPageSmallItemType == 4)
                    {
                        if (iPrintProductNameType == 0)
                        {
                            rectf = new RectangleF(fXRatio * (20 + fDecreasePrintAreaFactor1), fYRatio * lY, fXRatio * (210 - fDecreasePrintAreaFactor1), fYRatio * myClass.lPrintSellPageSmallGapHeight * 20);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 20);
                        }
                        else
                        {
                            rectf = new RectangleF(fXRatio * (20 + fDecreasePrintAreaFactor1), fYRatio * lY, fXRatio * (210 - fDecreasePrintAreaFactor1), fYRatio * myClass.lPrintSellPageSmallGapHeight * 1);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                        }
                    }
                    else
                    {
                        if (iPrintProductNameType == 0)
                        {
                            rectf = new RectangleF(fXRatio * (10 + fDecreasePrintAreaFactor1), fYRatio * lY, fXRatio * (220 - fDecreasePrintAreaFactor1), fYRatio * myClass.lPrintSellPageSmallGapHeight * 20);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 20);
                        }
                        else
                        {
                            rectf = new RectangleF(fXRatio * (10 + fDecreasePrintAreaFactor1), fYRatio * lY, fXRatio * (220 - fDecreasePrintAreaFactor1), fYRatio * myClass.lPrintSellPageSmallGapHeight * 1);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                        }
                    }
                    lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                }
                else if (lLineType == 10)
                {
                    sString = sPName;

                    // Product comment rows always allow 20 wrapped rows, whatever
                    // iPrintProductNameType says, because each source line was stored without
                    // wrapping.
                    if (myClass.iPrintSellPageSmallItemType == 1 || myClass.iPrintSellPageSmallItemType == 4)
                    {
                        rectf = new RectangleF(fXRatio * (20 + fDecreasePrintAreaFactor1), fYRatio * lY, fXRatio * (210 - fDecreasePrintAreaFactor1), fYRatio * myClass.lPrintSellPageSmallGapHeight * 20);
                        lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 20);
                    }
                    else
                    {
                        rectf = new RectangleF(fXRatio * (10 + fDecreasePrintAreaFactor1), fYRatio * lY, fXRatio * (220 - fDecreasePrintAreaFactor1), fYRatio * myClass.lPrintSellPageSmallGapHeight * 20);
                        lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 20);
                    }
                    lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                }
                // Once the loop ends, iCountItem equals the row count. The paging step later
                // resets it to 0 so the next sale prints its header again.
                iCountItem += 1;
            }

            // Foot *************************************************************
            ev.Graphics.DrawLine(PenBold, fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * lY);
            lY += 2;

            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TotalUnit", m_fFontLevel, out sLangString, out LangFont1);
            sString = "";
            // The unit total prints as a whole number when it has no fraction, or with the
            // configured decimals otherwise. For example, 4 gives "[label 4]" and 3.5 gives
            // "[label 3.50]" with two places.
            if (myClass.IsInteger(mTotalUnit) == false)
            {
                sString = "[" + sLangString + " " + mTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
            }
            else
            {
                sString = "[" + sLangString + " " + mTotalUnit.ToString("#0") + "]";
            }

            // Points received and the customer's remaining points are added to the same single
            // line when they are above zero. Together with the unit total they must fit in one
            // 290-unit row.
            if (bPrintPoint == true && iPrintType != 9)
            {
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "PointReceive", m_fFontLevel, out sLangString, out LangFont2);
                if (mPointReceive > 0)
                {
                    sString += "[" + sLangString + " " + mPointReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                }

                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "PointRemain", m_fFontLevel, out sLangString, out LangFont2);
                if (dCustomerPoint > 0)
                {
                    sString += "[" + sLangString + " " + dCustomerPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                }
            }

            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 290, fYRatio * myClass.lPrintSellPageSmallGapHeight);
            myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
            lY += myClass.lPrintSellPageSmallGapHeight;

            if (bPrintTotalWeight == true && iPrintType != 9)
            {
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TotalWeight", m_fFontLevel, out sLangString, out LangFont2);
                // The weight total uses the shared m_dTotalGrossWeight that was summed while the
                // Print table was built.
                sString = "[" + sLangString + " " + m_dTotalGrossWeight.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 290, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                lY += myClass.lPrintSellPageSmallGapHeight;
            }

            if (bPrintOtherCurrencyTotalPrice == true && iPrintType != 9)
            {
                if (CurrencyDataSet.Tables["Currency"].Rows.Count > 1)
                {
                    sString = "";
                    // Starts at index 1, so the first currency row is left out. Each other
                    // currency shows the bill total divided by its sell rate: 3500 at a rate of 35
                    // prints "[100.00 name]". A rate of 0 shows the untranslated total instead of
                    // dividing by zero.
                    for (int i = 1; i < CurrencyDataSet.Tables["Currency"].Rows.Count; i++)
                    {
                        if (i > 1)
                        {
                            sString += " ";
                        }
                        sCurrencyName = System.Convert.ToString(CurrencyDataSet.Tables["Currency"].Rows[i]["Name"]).TrimEnd();
                        mTmpExchangeRate = System.Convert.ToDecimal(CurrencyDataSet.Tables["Currency"].Rows[i]["ExchangeRateSell"]);
                        if (mTmpExchangeRate != 0)
                        {
                            mCurrencyPrice = mTotalPrice / mTmpExchangeRate;
                        }
                        else
                        {
                            mCurrencyPrice = mTotalPrice;
                        }
                        sString = sString + "[" + mCurrencyPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sCurrencyName + "]";
                    }
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TextInTable", m_fFontLevel, out sLangString, out LangFont1);
                    rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 290, fYRatio * myClass.lPrintSellPageSmallGapHeight * 4);
                    lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 4);
                    lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                }
            }

            if (bPrintPrice == true && iPrintType != 9)
            {
                // When the bill has no VAT, discount, charge or adjustment, only the grand total
                // row is printed.
                if (mVatPer == 0 && mDisMoney == 0 && mChargeMoney == 0 && mAdjustMoney == 0)
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "GrandTotal", m_fFontLevel, out sLangString, out LangFont1);
                    rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                    myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                    rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                    mTmpPrice = mTotalPrice / m_dExchangeRate;
                    myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                    lY += myClass.lPrintSellPageSmallGapHeight;
                }
                else
                {
                    if (bPrintBillPBD_DC_Charge == true)
                    {
                        // With breakdown printing on, the amount before bill-level changes
                        // (mMoney) is shown whenever a discount, charge or adjustment exists. Each
                        // non-zero item then follows on its own row, label right-aligned in the
                        // first 200 units and amount in the last 100.
                        if (mDisMoney != 0 || mChargeMoney != 0 || mAdjustMoney != 0)
                        {
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TotalAmount", m_fFontLevel, out sLangString, out LangFont1);
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                            rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            mTmpPrice = mMoney / m_dExchangeRate;
                            myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                            lY += myClass.lPrintSellPageSmallGapHeight;
                        }

                        if (mDisMoney > 0)
                        {
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "BillDiscount", m_fFontLevel, out sLangString, out LangFont1);
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                            rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            mTmpPrice = mDisMoney / m_dExchangeRate;
                            myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                            lY += myClass.lPrintSellPageSmallGapHeight;
                        }

                        if (mChargeMoney > 0)
                        {
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "BillCharge", m_fFontLevel, out sLangString, out LangFont1);
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            // The charge label includes the percentage with two decimals, so a 10
                            // percent charge reads "label 10.00%".
                            myClass.myDrawString(ev.Graphics, rectf, (sLangString + " " + mChargePercent.ToString("#0.00") + "%"), LangFont1, sfRight, 1);
                            rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            mTmpPrice = mChargeMoney / m_dExchangeRate;
                            myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                            lY += myClass.lPrintSellPageSmallGapHeight;
                        }

                        if (mAdjustMoney > 0)
                        {
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "BillAdjustUp", m_fFontLevel, out sLangString, out LangFont1);
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                            rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            mTmpPrice = mAdjustMoney / m_dExchangeRate;
                            myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                            lY += myClass.lPrintSellPageSmallGapHeight;
                        }
                        else if (mAdjustMoney < 0)
                        {
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "BillAdjustDown", m_fFontLevel, out sLangString, out LangFont1);
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                            rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            // A downward adjustment is stored as a negative number but printed as
                            // a positive amount under the BillAdjustDown label. For example, -5
                            // prints as 5.00.
                            mTmpPrice = mAdjustMoney * -1;
                            mTmpPrice = mTmpPrice / m_dExchangeRate;
                            myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                            lY += myClass.lPrintSellPageSmallGapHeight;
                        }
                    }

                    if (mVatPer == 0)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "GrandTotal", m_fFontLevel, out sLangString, out LangFont1);
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                        rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        mTmpPrice = mTotalPrice / m_dExchangeRate;
                        myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                        lY += myClass.lPrintSellPageSmallGapHeight;
                    }
                    else
                    {
                        // With VAT and bPrintPriceBV set, a non-zero mInVatMoney prints the
                        // PriceNV and, when non-zero, the PriceV rows. Otherwise one row shows
                        // PriceBV. The VAT row is always the grand total minus PriceBV: 107 - 100
                        // gives 7 at the stored rate.
                        if (bPrintPriceBV)
                        {
                            if (mInVatMoney != 0)
                            {
                                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TotalNoVat", m_fFontLevel, out sLangString, out LangFont1);
                                rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                                myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                                rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                                mTmpPrice = mInVatMoney / m_dExchangeRate;
                                myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                                lY += myClass.lPrintSellPageSmallGapHeight;

                                if (mExVatMoney != 0)
                                {
                                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TotalVat", m_fFontLevel, out sLangString, out LangFont1);
                                    rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                                    myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                                    rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                                    mTmpPrice = mExVatMoney / m_dExchangeRate;
                                    myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                                    lY += myClass.lPrintSellPageSmallGapHeight;
                                }
                            }
                            else
                            {
                                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Total", m_fFontLevel, out sLangString, out LangFont1);
                                rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                                myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                                rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                                mTmpPrice = mVat / m_dExchangeRate;
                                myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                                lY += myClass.lPrintSellPageSmallGapHeight;
                            }

                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "VAT", m_fFontLevel, out sLangString, out LangFont1);
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            myClass.myDrawString(ev.Graphics, rectf, (sLangString + " " + mVatPer.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%"), LangFont1, sfRight, 1);
                            mVatMoney = mTotalPrice - mVat;
                            mTmpPrice = mVatMoney / m_dExchangeRate;
                            rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                            lY += myClass.lPrintSellPageSmallGapHeight;
                        }

                        // When VAT exists, the grand total always closes the block, whether or not
                        // the breakdown rows above were printed.
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "GrandTotal", m_fFontLevel, out sLangString, out LangFont1);
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                        rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        mTmpPrice = mTotalPrice / m_dExchangeRate;
                        myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                        lY += myClass.lPrintSellPageSmallGapHeight;
                    }
                }

                if (bPrintUnpaid == true)
                {
                    // A bill that is not fully paid shows the amount paid and the remaining
                    // balance. For example, a total of 1000 with 400 paid shows 400 and 600.
                    if (mGetMoney != 0)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Deposit", m_fFontLevel, out sLangString, out LangFont1);
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                        rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        mTmpPrice = mPaidMoney / m_dExchangeRate;
                        myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                        lY += myClass.lPrintSellPageSmallGapHeight;

                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Balance", m_fFontLevel, out sLangString, out LangFont1);
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                        rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        mTmpPrice = mGetMoney / m_dExchangeRate;
                        myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                        lY += myClass.lPrintSellPageSmallGapHeight;
                    }
                }

                if (mGetMoney == 0)
                {
                    // Cash received and change appear only for fully paid bills printed from the
                    // sale screen, where dCashReceiveMoney and dCashChangeMoney are set.
                    if (bCallFromSell == true)
                    {
                        if (dCashReceiveMoney > 0)
                        {
                            decimal mTmpCashAmount2 = 0;
                            decimal mTmpCashAmount3 = 0;
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CashReceive", m_fFontLevel, out sLangString, out LangFont1);
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                            rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            mTmpPrice = dCashReceiveMoney / m_dExchangeRate;
                            myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                            lY += myClass.lPrintSellPageSmallGapHeight;

                            for (int i = 0; i < DrawerCurrencyDataSet.Tables["DrawerCurrency"].Rows.Count; i++)
                            {
                                mTmpCashAmount2 += System.Convert.ToDecimal(DrawerCurrencyDataSet.Tables["DrawerCurrency"].Rows[i]["SystemMoney"]);
                            }

                            // The system-currency part of the cash is what remains after
                            // subtracting the system-money value of the foreign notes. For
                            // example, 1000 received with foreign cash worth 700 prints "[ 300
                            // system ]" and then one bracketed line per foreign currency amount.
                            mTmpCashAmount3 = dCashReceiveMoney - mTmpCashAmount2;
                            if (mTmpCashAmount2 > 0)
                            {
                                if (mTmpCashAmount3 > 0)
                                {
                                    sString = "[ " + mTmpCashAmount3.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + m_strSystemCurrencyName + " ]";
                                    rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfRight, 1);
                                    lY += myClass.lPrintSellPageSmallGapHeight;
                                }

                                for (int i = 0; i < DrawerCurrencyDataSet.Tables["DrawerCurrency"].Rows.Count; i++)
                                {
                                    sString = "[ " + System.Convert.ToDecimal(DrawerCurrencyDataSet.Tables["DrawerCurrency"].Rows[i]["ForeignMoney"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + System.Convert.ToString(DrawerCurrencyDataSet.Tables["DrawerCurrency"].Rows[i]["CurrencyName"]).TrimEnd() + " ]";
                                    rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                                    myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfRight, 1);
                                    lY += myClass.lPrintSellPageSmallGapHeight;
                                }
                            }
                        }

                        if (dCashChangeMoney > 0)
                        {
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Change", m_fFontLevel, out sLangString, out LangFont1);
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 200, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            myClass.myDrawString(ev.Graphics, rectf, sLangString, LangFont1, sfRight, 1);
                            rectf = new RectangleF(fXRatio * 200, fYRatio * lY, fXRatio * 100, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            mTmpPrice = dCashChangeMoney / m_dExchangeRate;
                            myClass.myDrawString(ev.Graphics, rectf, mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), LangFont1, sfRight, 1);
                            lY += myClass.lPrintSellPageSmallGapHeight;
                        }
                    }
                }
            }

            ev.Graphics.DrawLine(PenBold, fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * lY);
            lY += 2;

            if (iPrintType != 9)
            {
                // Bit 128 of the pay type marks a member-card payment. Each card in the MCard
                // table then gets a line with its identifier, balance and currency label. A
                // missing table skips the lines.
                if ((lPayType & 128) == 128)
                {
                    long lMCardID = 0;
                    decimal mMCardBalance = 0;
                    if (MCardDataSet.Tables["MCard"] != null)
                    {
                        for (int i = 0; i < MCardDataSet.Tables["MCard"].Rows.Count; i++)
                        {
                            lMCardID = System.Convert.ToInt32(MCardDataSet.Tables["MCard"].Rows[i]["MCardID"]);
                            mMCardBalance = System.Convert.ToDecimal(MCardDataSet.Tables["MCard"].Rows[i]["MCardBalance"]);
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "UseMCardID", m_fFontLevel, out sLangString, out LangFont1);

                            sString = sLangString + " " + lMCardID.ToString();
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "MCardBalance", m_fFontLevel, out sLangString, out LangFont2);

                            sString += " " + sLangString + " " + mMCardBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Currency", m_fFontLevel, out sLangString, out LangFont2);

                            sString += " " + sLangString;

                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 290, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                            lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                        }
                    }
                }

                if (bPrintComment == true)
                {
                    // The Comment label is looked up only for its font, and the sale's comment
                    // text is printed without it, up to 3 rows.
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Comment", m_fFontLevel, out sLangString, out LangFont1);
                    if (sCommentText != "")
                    {
                        sString = sCommentText;
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 290, fYRatio * myClass.lPrintSellPageSmallGapHeight * 3);
                        lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 3);
                        lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                    }
                }

                if (myClass.bPrintSaveMoneyInSellPageSmall)
                {
                    if (bPrintPrice)
                    {
                        // The saving is the summed list price minus the bill total, in the print
                        // currency. Convert.ToInt32 rounds to the nearest whole number, so a
                        // saving of 0.4 is not shown while 0.6 is. A blank row is left above the
                        // centred saving line.
                        mTmpPrice = mBasePriceTotal - mTotalPrice;
                        mTmpPrice = mTmpPrice / m_dExchangeRate;
                        if (System.Convert.ToInt32(mTmpPrice) > 0)
                        {
                            lY += myClass.lPrintSellPageSmallGapHeight;
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "SaveMoney", m_fFontLevel, out sLangString, out LangFont1);
                            sString = sLangString + " " + mTmpPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Currency", m_fFontLevel, out sLangString, out LangFont2);
                            sString += " " + sLangString;
                            rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                            lTemp = myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 1);
                            lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                        }
                    }
                }
            }

            if (iPrintType == 0 || iPrintType == 1)
            {
                // Delivery-note types 0 and 1 leave a 50-unit space for a signature, draw a line
                // from x 50 to x 250, and print two centred lines below it.
                lY += 50;
                ev.Graphics.DrawLine(PenBold, fXRatio * 50, fYRatio * lY, fXRatio * 250, fYRatio * lY);
                lY += 2;

                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ReceiveSignature", m_fFontLevel, out sLangString, out LangFont1);
                sString = sLangString;

                rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 1);
                lY += myClass.lPrintSellPageSmallGapHeight;

                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ReceiveConfirm", m_fFontLevel, out sLangString, out LangFont1);
                sString = sLangString;

                rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfCenter, 1);
                lY += myClass.lPrintSellPageSmallGapHeight;
            }

            if (iPrintType != 9)
            {
                // End text from the language dataset overrides the configured text. Like the top
                // text, it is split on line breaks, and each line is centred with up to 3 wrapped
                // rows.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "EndText", m_fFontLevel, out sLangString, out LangFont1);
                if (sLangString == "")
                {
                    sString = myClass.strPrintSellPageSmallTypeEndText;
                }
                else
                {
                    sString = sLangString;
                }

                if (sString != "")
                {
                    sStringArray = sString.Replace("\r\n", "\n").Split('\n');

                    for (int i = 0; i < sStringArray.Length; i++)
                    {
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * myClass.lPrintSellPageSmallGapHeight * 3);
                        lTemp = myClass.myDrawString(ev.Graphics, rectf, sStringArray[i], LangFont1, sfCenter, 3);
                        lY += myClass.lPrintSellPageSmallGapHeight * lTemp;
                    }
                }
            }

            if (iPrintType == 9)
            {
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "RequisitionPageFooter", m_fFontLevel, out sLangString, out LangFont1);
                // Requisitions end with the lines from sRequisitionPageFooterWidth3, left-aligned.
                // Empty entries are skipped and leave no blank row. The looked-up entry supplies
                // only the font.
                for (int i = 0; i < sRequisitionPageFooterWidth3.Length; i++)
                {
                    sString = sRequisitionPageFooterWidth3[i];
                    if (sString != "")
                    {
                        rectf = new RectangleF(fXRatio * 1, fYRatio * lY, fXRatio * 300, fYRatio * myClass.lPrintSellPageSmallGapHeight);
                        myClass.myDrawString(ev.Graphics, rectf, sString, LangFont1, sfLeft, 1);
                        lY += myClass.lPrintSellPageSmallGapHeight;
                    }
                }
            }

            // When bHaveProductSet is true, this block is skipped: HasMorePages is not set here,
            // and the counters and Print table keep their current values.
            if (bHaveProductSet == false)
            {
                // While later sales remain, the next page is requested, the counters restart, the
                // Print table is cleared and the next sale is loaded. With three sales, indices 0
                // and 1 take this path and the call for index 2 takes the other one.
                if (iCountSell < (lSellNumberArray.Length - 1))
                {
                    ev.HasMorePages = true;

                    iCountLine = 0;
                    iCountPage = 0;
                    iCountItem = 0;
                    iCountSell += 1;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountSell];
                    lSellNumber = lSellNumberArray[iCountSell];
                    GetSellData();
                }
                else
                {
                    // After the last sale the job ends, and the state goes back to the first sale
                    // and reloads its data. A later print run therefore starts from the beginning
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
        }
	}
}
