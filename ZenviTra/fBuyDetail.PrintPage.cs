/*
 * Draws a multi-page purchase report from the "Report" table of ReportDataSet, manages the saved
 * layout of the dtGBuy grid, and cancels the payment of one selected purchase bill.
 * PD_PrintPage9x11 runs once per printed page and keeps its place in the form fields
 * iCountReportRow, iCountLine and iCountPage between calls, resetting them after the last page.
 * Every visible label comes from LangReportPageNormalDataSet through
 * myClass.GetObjectFromLangDataSet, together with the font to draw it in. Grid layout changes are
 * written to the file named by m_strGridLayoutBuyFileName and read back from it. The cancel-pay
 * flow runs its checks in order, then changes the database inside one SQL transaction before it
 * updates the local row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;

namespace ZenviTra {
	public partial class fBuyDetail : System.Windows.Forms.Form {
		#region PrintA4 function

		/// <summary>
		/// Print handler for one page of a 900 x 1100 unit layout. Each call draws the logo, the
		/// header and column titles, and then rows starting at iCountReportRow. It sets
		/// HasMorePages until every row has been drawn, and on the last page it adds the totals and
		/// payment summary.
		/// </summary>
		private void PD_PrintPage9x11(object sender, System.Drawing.Printing.PrintPageEventArgs ev) {
			float x;
			float y;
			string strOutput = "";
			System.Drawing.Pen p1 = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
			System.Drawing.Image imgPhoto = null;
			string strCurrentDir = "";
			float fYPosLogo = 0;
			float fHeightLogo = 0, fWidthLogo = 0;
			float fXPos;
			float fWidth;

			// Sets the number of report rows per page. It is used both for the "page n / m" count
			// and for the y position of the closing line and the footer.
			const int iCountShowReportRow_Normal = 45;
			int iCountShowReportRow = 0;
			bool bWhile1 = true;
			long iCurrRow = 0;
			long lLineType = 0;
			DateTime dtBillDate = System.DateTime.Now;
			string strBranchName = "";
			string strBillNumber = "";
			string strSupplierName = "";
			decimal dTotalBuyPrice = 0;
			long iStatus = 0;
			long lProductID = 0;
			string strProductCode = "";
			string strBarcode = "";
			string strProductName = "";
			decimal fTotalUnitNumber = 0;
			decimal fTotalBuyPrice = 0;
			System.Drawing.RectangleF rectangleF1;
			string strLblUnPaid = "";
			string strLblCash = "";
			string strLblCheque = "";
			string strLblTransfer = "";
			string strLblAdvanceCN = "";
			string strLblCreditNote = "";
			string strLblDateType = "";

			System.Drawing.Font useFont1 = null;
			System.Drawing.Font useFont2 = null;
			// Converts layout units to device units, so every coordinate below is written against
			// a 901 x 1101 grid. For example, a clip width of 850 gives x of about 0.943, so a
			// column at 600 lands near 566.
			x = (float)ev.Graphics.VisibleClipBounds.Width / 901;
			y = (float)ev.Graphics.VisibleClipBounds.Height / 1101;
			#region Draw logo
			{
				// A missing logo.jpg in the current directory is skipped silently and the page
				// prints without a logo. Any other exception from Image.FromFile is not caught
				// here.
				try {
					strCurrentDir = System.IO.Directory.GetCurrentDirectory();
					imgPhoto = Image.FromFile(strCurrentDir + "\\logo.jpg");
				} catch (System.IO.FileNotFoundException) {
				}
				// Shrinks the image to fit a 70-unit box while keeping its aspect ratio, then
				// centres it vertically in the 70-unit header band. For example, with x = y = 1, a
				// 200x100 image is cut to height 70 and width 140, then to width 70 and height 35,
				// and drawn 17.5 units down.
				if (imgPhoto != null) {
					fHeightLogo = imgPhoto.Height;
					fWidthLogo = imgPhoto.Width;
					// Only shrinks, never enlarges. A logo already smaller than the box keeps its
					// pixel size.
					if (fHeightLogo > x * 70) {
						fWidthLogo = x * 70 * fWidthLogo / fHeightLogo;
						fHeightLogo = x * 70;
					}
					if (fWidthLogo > y * 70) {
						fHeightLogo = y * 70 * fHeightLogo / fWidthLogo;
						fWidthLogo = y * 70;
					}
					if (fHeightLogo < y * 70) {
						fYPosLogo = (y * 70 - fHeightLogo) / 2;
					}
					ev.Graphics.DrawImage(imgPhoto, x * 1, y * 1 + fYPosLogo, fWidthLogo, fHeightLogo);
				}
			}
			#endregion
			#region Count Page
			// Total pages are found by rounding up the division. For example, 100 rows give 100/45
			// = 2 with a remainder of 10, so 3 pages.
			if (iCountShowReportRow_Normal != 0) {
				iCountShowReportRow = ReportDataSet.Tables["Report"].Rows.Count / iCountShowReportRow_Normal;
				if (ReportDataSet.Tables["Report"].Rows.Count % (iCountShowReportRow_Normal) > 0) {
					iCountShowReportRow = iCountShowReportRow + 1;
				}
			} else {
				iCountShowReportRow = 1;
			}
			// iCountPage is a field that goes up once per page and is reset to 0 when the last
			// page finishes, so a new print job counts from 1 again.
			iCountPage = iCountPage + 1;
			// The "Page n / m" caption in the top right corner only appears when the report needs
			// more than one page.
			if (iCountShowReportRow > 1) {
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Page", m_fFontLevel, out strOutput, out useFont1);
				strOutput = strOutput + " " + iCountPage.ToString() + " / " + iCountShowReportRow.ToString();
				rectangleF1 = new System.Drawing.RectangleF(x * 600, y * 20, x * 300, y * 25);
				myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfRight, 1);
			}
			#endregion
			myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "PageTitle", m_fFontLevel, out strOutput, out useFont1);
			strOutput = strOutput;
			rectangleF1 = new System.Drawing.RectangleF(x * 1, y * 1, x * 900, y * 40);
			myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfCenter, 1);
			myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "FromDate", m_fFontLevel, out strOutput, out useFont1);
			// The ToDate and SearchBy labels are read into strLblTransfer and strLblCreditNote
			// only to build this line. Both variables are filled again with their own labels in
			// the footer block.
			myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "ToDate", m_fFontLevel, out strLblTransfer, out useFont2);
			myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "SearchBy", m_fFontLevel, out strLblCreditNote, out useFont2);
			// Builds the criteria line, "from <start> to <end> [search by <date type>]". The
			// closing bracket is only added when lSearchDateType is 0 (document date) or 1
			// (creation time). Any other value leaves the bracket open.
			strOutput = strOutput + " " + dtSearchStartDate.ToShortDateString() + " " + strLblTransfer + " " + dtSearchEndDate.ToShortDateString() + " [" + strLblCreditNote + " ";
			if (lSearchDateType == 0) {
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "DocDate", m_fFontLevel, out strLblDateType, out useFont2);
				strOutput = strOutput + " " + strLblDateType + "]";
			} else if (lSearchDateType == 1) {
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "CreateTime", m_fFontLevel, out strLblDateType, out useFont2);
				strOutput = strOutput + " " + strLblDateType + "]";
			}
			rectangleF1 = new System.Drawing.RectangleF(x * 1, y * 40, x * 900, y * 30);
			myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfCenter, 1);
			myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "PrintDate", m_fFontLevel, out strOutput, out useFont1);
			// The time parts are not zero-padded, so 9:05:03 prints as "9:5:3".
			strOutput = strOutput + " " + dtPrintDate.ToShortDateString() + " ("
				+ dtPrintDate.Hour + ":" + dtPrintDate.Minute + ":" + dtPrintDate.Second + ")";
			rectangleF1 = new System.Drawing.RectangleF(x * 500, y * 1, x * 400, y * 25);
			myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfRight, 1);
			// Horizontal rule under the header at y 70. The column titles sit between this rule
			// and the one at y 110.
			ev.Graphics.DrawLine(p1, x * 1, y * 70, x * 900, y * 70);
			// Bill columns follow each other with a 5-unit gap: 5+120+5 = 130, then 130+170+5 =
			// 305, 305+150+5 = 460, and 460+325+5 = 790. So the total-price column spans 790 to
			// 890, the same spot used for the grand total in the footer.
			fXPos = 5;
			fWidth = 120;
			myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "DocDateColumn", m_fFontLevel, out strOutput, out useFont1);
			strOutput = strOutput;
			rectangleF1 = new System.Drawing.RectangleF(x * fXPos, y * 70, x * fWidth, y * 25);
			myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfLeft, 1);
			fXPos = fXPos + fWidth + 5;
			fWidth = 170;
			myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Branch", m_fFontLevel, out strOutput, out useFont1);
			strOutput = strOutput;
			rectangleF1 = new System.Drawing.RectangleF(x * fXPos, y * 70, x * fWidth, y * 25);
			myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfLeft, 1);
			fXPos = fXPos + fWidth + 5;
			fWidth = 150;
			myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "BillNumber", m_fFontLevel, out strOutput, out useFont1);
			strOutput = strOutput;
			rectangleF1 = new System.Drawing.RectangleF(x * fXPos, y * 70, x * fWidth, y * 25);
			myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfLeft, 1);
			fXPos = fXPos + fWidth + 5;
			fWidth = 325;
			myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "SupplierWithTel", m_fFontLevel, out strOutput, out useFont1);
			strOutput = strOutput;
			rectangleF1 = new System.Drawing.RectangleF(x * fXPos, y * 70, x * fWidth, y * 25);
			myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfLeft, 1);
			fXPos = fXPos + fWidth + 5;
			fWidth = 100;
			myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "BillTotalPrice", m_fFontLevel, out strOutput, out useFont1);
			strOutput = strOutput;
			rectangleF1 = new System.Drawing.RectangleF(x * fXPos, y * 70, x * fWidth, y * 25);
			myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfRight, 1);
			// When bPrintItemInBill is set, a second title row at y 90 labels the item columns. It
			// is indented to x 25 so item lines read as children of their bill line.
			if (bPrintItemInBill == true) {
				fXPos = 25;
				fWidth = 120;
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "ProductCode", m_fFontLevel, out strOutput, out useFont1);
				strOutput = strOutput;
				ev.Graphics.DrawString(strOutput, fFontColumnHead, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * 90, x * fWidth, y * 25), sfLeft);
				fXPos = fXPos + fWidth + 5;
				fWidth = 120;
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Barcode", m_fFontLevel, out strOutput, out useFont1);
				strOutput = strOutput;
				ev.Graphics.DrawString(strOutput, fFontColumnHead, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * 90, x * fWidth, y * 25), sfLeft);
				fXPos = fXPos + fWidth + 5;
				fWidth = 405;
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "ProductName", m_fFontLevel, out strOutput, out useFont1);
				strOutput = strOutput;
				ev.Graphics.DrawString(strOutput, fFontColumnHead, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * 90, x * fWidth, y * 25), sfLeft);
				fXPos = fXPos + fWidth + 5;
				fWidth = 100;
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Number", m_fFontLevel, out strOutput, out useFont1);
				strOutput = strOutput;
				ev.Graphics.DrawString(strOutput, fFontColumnHead, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * 90, x * fWidth, y * 25), sfRight);
				fXPos = fXPos + fWidth + 5;
				fWidth = 100;
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "PricePerUnit", m_fFontLevel, out strOutput, out useFont1);
				strOutput = strOutput;
				ev.Graphics.DrawString(strOutput, fFontColumnHead, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * 90, x * fWidth, y * 25), sfRight);
			}
			// Rows are drawn below this rule at y 110 + iCountLine * 20. iCountLine is a field, so
			// after a page break the next page starts again at the top.
			ev.Graphics.DrawLine(p1, x * 1, y * 110, x * 900, y * 110);
			bWhile1 = true;
			// Continues from the form field iCountReportRow rather than from 0, which lets each
			// page pick up where the previous one stopped. bWhile1 ends the loop once the page is
			// full. Because the for-increment still runs, the row drawn last is counted as done.
			for (; iCountReportRow < ReportDataSet.Tables["Report"].Rows.Count & bWhile1 == true; iCountReportRow++) {
				iCurrRow = iCountReportRow;
				lLineType = System.Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["LineType"]);
				// LineType decides the layout: 1 is a bill header row, 2 is a product item and 3
				// is a service item. Rows with any other value draw nothing but still take up a
				// line slot.
				if (lLineType == 1) {
					dtBillDate = System.Convert.ToDateTime(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["BuyDate"]);
					strBranchName = System.Convert.ToString(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["BranchName"]).TrimEnd();
					strBillNumber = System.Convert.ToString(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["BillNumber"]).TrimEnd();
					strSupplierName = System.Convert.ToString(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["Supplier"]).TrimEnd();
					dTotalBuyPrice = System.Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["TotalPrice"]);
					iStatus = System.Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["Status"]);
					myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TextInTableBill", m_fFontLevel, out strOutput, out useFont1);
					// Each bill row gets a fresh copy of the language font. A non-zero Status adds
					// strike-through so the bill shows as crossed out.
					if (iStatus == 0) {
						useFont1 = new Font(useFont1.FontFamily.Name, useFont1.Size, useFont1.Style);
					} else {
						useFont1 = new Font(useFont1.FontFamily.Name, useFont1.Size, useFont1.Style | FontStyle.Strikeout);
					}
					fXPos = 5;
					fWidth = 120;
					// Writes the date as dd/MM/yyyy with zero padding, so 5 March 2024 prints as
					// "05/03/2024".
					strOutput = dtBillDate.Day.ToString("#00") + "/" + dtBillDate.Month.ToString("#00") + "/" + dtBillDate.Year.ToString("#0000");
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfLeft);
					fXPos = fXPos + fWidth + 5;
					fWidth = 170;
					strOutput = strBranchName;
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfLeft);
					fXPos = fXPos + fWidth + 5;
					fWidth = 150;
					strOutput = strBillNumber;
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfLeft);
					fXPos = fXPos + fWidth + 5;
					fWidth = 325;
					strOutput = strSupplierName;
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfLeft);
					fXPos = fXPos + fWidth + 5;
					fWidth = 100;
					// Amounts use the format string returned by
					// myClass.GetDecimalPlacesFormatStringWithComma, and the same format is
					// applied to quantities and unit prices.
					strOutput = dTotalBuyPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfRight);
				} else if (lLineType == 2) {
					lProductID = System.Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["ProductID"]);
					strProductCode = System.Convert.ToString(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["ProductCode"]).TrimEnd();
					strBarcode = System.Convert.ToString(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["Barcode"]).TrimEnd();
					strProductName = System.Convert.ToString(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["ProductName"]).TrimEnd();
					fTotalUnitNumber = System.Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["Number"]);
					fTotalBuyPrice = System.Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["BuyPrice"]);
					myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TextInTableItem", m_fFontLevel, out strOutput, out useFont1);
					// Same strike-through rule as the bill row, driven by the inherited iStatus.
					if (iStatus == 0) {
						useFont1 = new Font(useFont1.FontFamily.Name, useFont1.Size, useFont1.Style);
					} else {
						useFont1 = new Font(useFont1.FontFamily.Name, useFont1.Size, useFont1.Style | FontStyle.Strikeout);
					}
					fXPos = 25;
					fWidth = 120;
					// An empty product code falls back to the numeric ID. For example, product 42
					// with no code prints "ID = 42".
					if (strProductCode != "") {
						strOutput = strProductCode;
					} else {
						strOutput = "ID = " + lProductID;
					}
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfLeft);
					fXPos = fXPos + fWidth + 5;
					fWidth = 120;
					strOutput = strBarcode;
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfLeft);
					fXPos = fXPos + fWidth + 5;
					fWidth = 405;
					strOutput = strProductName;
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfLeft);
					fXPos = fXPos + fWidth + 5;
					fWidth = 100;
					strOutput = fTotalUnitNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfRight);
					fXPos = fXPos + fWidth + 5;
					fWidth = 100;
					strOutput = fTotalBuyPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfRight);
				} else if (lLineType == 3) {
					strProductName = System.Convert.ToString(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["ProductName"]).TrimEnd();
					fTotalUnitNumber = System.Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["Number"]);
					fTotalBuyPrice = System.Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[(int)iCurrRow]["BuyPrice"]);
					myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TextInTableItem", m_fFontLevel, out strOutput, out useFont1);
					if (iStatus == 0) {
						useFont1 = new Font(useFont1.FontFamily.Name, useFont1.Size, useFont1.Style);
					} else {
						useFont1 = new Font(useFont1.FontFamily.Name, useFont1.Size, useFont1.Style | FontStyle.Strikeout);
					}
					fXPos = 25;
					fWidth = 120;
					myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Service", m_fFontLevel, out strOutput, out useFont2);
					strOutput = strOutput;
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfLeft);
					// Moves fXPos past the barcode column twice without drawing, so the service
					// name still lines up with product names at x 275.
					fXPos = fXPos + fWidth + 5;
					fWidth = 120;
					fXPos = fXPos + fWidth + 5;
					fWidth = 405;
					strOutput = strProductName;
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfLeft);
					fXPos = fXPos + fWidth + 5;
					fWidth = 100;
					strOutput = fTotalUnitNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfRight);
					fXPos = fXPos + fWidth + 5;
					fWidth = 100;
					strOutput = fTotalBuyPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + iCountLine * 20), x * fWidth, y * 25), sfRight);
				}
				if (iCountLine < iCountShowReportRow_Normal) {
					iCountLine = iCountLine + 1;
				} else {
					iCountLine = 0;
					bWhile1 = false;
				}
			}
			// Closing rule at y 110 + 46 * 20 = 1030, drawn on every page whether or not the page
			// is full.
			ev.Graphics.DrawLine(p1, x * 1, y * (110 + (iCountShowReportRow_Normal + 1) * 20), x * 900, y * (110 + (iCountShowReportRow_Normal + 1) * 20));
			// The page is the last one only when every report row has been consumed. Only then are
			// the totals printed and the page counters cleared.
			if (iCountReportRow < ReportDataSet.Tables["Report"].Rows.Count) {
				ev.HasMorePages = true;
			} else {
				ev.HasMorePages = false;
				// The grand total row shares the closing rule's y position. The "TOTAL" label ends
				// at x 790 and the amount fills 790 to 890, under the bill total column.
				fXPos = 690;
				fWidth = 100;
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TOTAL", m_fFontLevel, out strOutput, out useFont1);
				strOutput = strOutput;
				ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + (iCountShowReportRow_Normal + 1) * 20), x * fWidth, y * 25), sfRight);
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "TextInTableBill", m_fFontLevel, out strOutput, out useFont1);
				fXPos = 790;
				fWidth = 100;
				// dTotalPrice and the payment amounts below are form fields computed elsewhere.
				// Nothing here sums them from the printed rows.
				strOutput = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				ev.Graphics.DrawString(strOutput, useFont1, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x * fXPos, y * (110 + (iCountShowReportRow_Normal + 1) * 20), x * fWidth, y * 25), sfRight);
				fXPos = 5;
				fWidth = 200;
				// The unpaid amount goes on the left of the total row. The following payment types
				// fill the next two 20-unit rows in 200-unit slots, each wrapped in square
				// brackets.
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "UnPaid", m_fFontLevel, out strLblUnPaid, out useFont1);
				strOutput = "[" + strLblUnPaid + " " + dTotalUnpaid.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
				rectangleF1 = new System.Drawing.RectangleF(x * fXPos, y * (110 + (iCountShowReportRow_Normal + 1) * 20), x * fWidth, y * 25);
				myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfLeft, 1);
				fXPos = 5;
				fWidth = 200;
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Cash", m_fFontLevel, out strLblCash, out useFont1);
				strOutput = "[" + strLblCash + " " + dCashPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
				// Cash, cheque, transfer and credit note sit side by side at x 5, 210, 415 and
				// 620, on the row at 110 + 47 * 20.
				rectangleF1 = new System.Drawing.RectangleF(x * fXPos, y * (110 + (iCountShowReportRow_Normal + 2) * 20), x * fWidth, y * 25);
				myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfLeft, 1);
				fXPos = fXPos + 5 + fWidth;
				fWidth = 200;
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Cheque", m_fFontLevel, out strLblCheque, out useFont1);
				strOutput = "[" + strLblCheque + " " + dChequePay.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
				rectangleF1 = new System.Drawing.RectangleF(x * fXPos, y * (110 + (iCountShowReportRow_Normal + 2) * 20), x * fWidth, y * 25);
				myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfLeft, 1);
				fXPos = fXPos + 5 + fWidth;
				fWidth = 200;
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "Transfer", m_fFontLevel, out strLblTransfer, out useFont1);
				strOutput = "[" + strLblTransfer + " " + dTransferPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
				rectangleF1 = new System.Drawing.RectangleF(x * fXPos, y * (110 + (iCountShowReportRow_Normal + 2) * 20), x * fWidth, y * 25);
				myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfLeft, 1);
				fXPos = fXPos + 5 + fWidth;
				fWidth = 200;
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "CreditNote", m_fFontLevel, out strLblCreditNote, out useFont1);
				strOutput = "[" + strLblCreditNote + " " + dCNSupplierPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
				rectangleF1 = new System.Drawing.RectangleF(x * fXPos, y * (110 + (iCountShowReportRow_Normal + 2) * 20), x * fWidth, y * 25);
				myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfLeft, 1);
				// The advance credit note starts a third summary row at x 5.
				fXPos = 5;
				fWidth = 200;
				myClass.GetObjectFromLangDataSet(LangReportPageNormalDataSet, "AdvanceCN", m_fFontLevel, out strLblAdvanceCN, out useFont1);
				strOutput = "[" + strLblAdvanceCN + " " + dAdvanceCNPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
				rectangleF1 = new System.Drawing.RectangleF(x * fXPos, y * (110 + (iCountShowReportRow_Normal + 3) * 20), x * fWidth, y * 25);
				myClass.myDrawString(ev.Graphics, rectangleF1, strOutput, useFont1, sfLeft, 1);
				iCountReportRow = 0;
				iCountPage = 0;
				iCountLine = 0;
			}
		}
		#endregion
		/// <summary>
		/// Selects the whole comment text on entry, so typing replaces it.
		/// </summary>
		private void tbComment_Enter(object sender, System.EventArgs e) {
			tbComment.SelectAll();
		}

		private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Characters that myClass.CheckString rejects are suppressed before they reach the
			// box. Enter (13) then moves focus to the payment type control on the ConditionBuy2
			// tab.
			if (myClass.CheckString(e.KeyChar) == false) { e.Handled = true; }
			if (e.KeyChar == 13) {
				tabControl1.SelectedTab = ConditionBuy2;
				cbPayType.Focus();
			}
		}

		/// <summary>
		/// Any column move is saved at once to the layout file, so the arrangement survives a
		/// restart through LoadGridLayoutBuyFromFile.
		/// </summary>
		private void dtGBuy_ColumnMoved(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e) {
			myClass.SaveJanusGridLayoutToFile(m_strGridLayoutBuyFileName, dtGBuy);
		}

		private void dtGBuy_SortKeysChanged(object sender, System.EventArgs e) {
			myClass.SaveJanusGridLayoutToFile(m_strGridLayoutBuyFileName, dtGBuy);
		}

		/// <summary>
		/// Loads the saved grid layout, then compares its column count with the Buy table. On a
		/// mismatch the layout file is deleted and a default layout is rebuilt and saved, so a
		/// stale file never hides or misplaces columns.
		/// </summary>
		private void LoadGridLayoutBuyFromFile() {
			myClass.LoadJanusGridLayoutFromFile(m_strGridLayoutBuyFileName, dtGBuy);
			if (dtGBuy.RootTable.Columns.Count != BuyDataSet.Tables["Buy"].Columns.Count) {
				if (File.Exists(myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutBuyFileName) == true) {
					File.Delete(myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutBuyFileName);
				}
				ResetLayoutBuy();
			}
		}

		/// <summary>
		/// Rebuilds the grid from the data source, applies this form's formatting, captions and
		/// hidden columns, sizes the columns, and saves the result as the new layout. The order
		/// matters: RetrieveStructure replaces any earlier column settings.
		/// </summary>
		private void ResetLayoutBuy() {
			dtGBuy.RetrieveStructure();
			ChangeGridFormatdtGBuy();
			ChangeColumnCaptiondtGBuy();
			HideGridColumndtGBuy();
			dtGBuy.AutoSizeColumns();
			myClass.SaveJanusGridLayoutToFile(m_strGridLayoutBuyFileName, dtGBuy);
		}

		/// <summary>
		/// Resets only when the grid itself has focus. The context menu item is also hidden
		/// otherwise.
		/// </summary>
		private void cbResetLayoutToDefault_Click(object sender, System.EventArgs e) {
			if (dtGBuy.Focused == true) { ResetLayoutBuy(); }
		}

		private void tbProductCode_Enter(object sender, System.EventArgs e) {
			tbProductCode.SelectAll();
		}

		/// <summary>
		/// Enter in the product code box moves on to the barcode box, after the same character
		/// filter as the comment box.
		/// </summary>
		private void tbProductCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if (myClass.CheckString(e.KeyChar) == false) { e.Handled = true; }
			if (e.KeyChar == 13) {
				tbBarcode.Focus();
			}
		}

		private void btCancelPay_Click(object sender, System.EventArgs e) {
			btCancelPayClick();
		}

		/// <summary>
		/// Cancels the payment of the single selected purchase bill. Each step runs only while
		/// bCanContinue is still true, and the first failure stores its message. Database changes
		/// happen inside one transaction, and the local Buy row is updated only after a commit.
		/// </summary>
		private void btCancelPayClick() {
			long lBranchNumber;
			bool bCanContinue = true;
			string strErrorMsg = "";
			System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand Cmd = Conn.CreateCommand();
			SqlTransaction Trans = null;
			SqlDataReader DR1;
			int iFieldIndex = 0;
			long lBillNumber = 0;
			decimal dPaidMoney = 0;
			long lPayType = 0;
			long lSupplierNumber = 0;
			if (bCanContinue == true) {
				// Requires exactly one selected grid row. Zero or several rows stop here with a
				// warning.
				if (dtGBuy.SelectedItems.Count != 1) {
					bCanContinue = false;
					strErrorMsg = "กรุณาเลือกรายการที่ต้องการยกเลิกการชำระเงินเพียง 1 รายการ\nก่อนจะกดปุ่ม Cancel Pay";
				}
			}
			if (bCanContinue == true) {
				lBranchNumber = myClass.BranchNumber;
				// The selected bill must belong to the branch this program is running for, judged
				// by the grid's BranchNumber cell.
				if (myClass.BranchNumber != System.Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[0].Position).Cells["BranchNumber"].Value)) {
					bCanContinue = false;
					strErrorMsg = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก ไม่ใช่รายการของสาขาที่ใช้งานอยู่!";
				}
			}
			if (bCanContinue == true) {
				// No is the default button. Declining leaves strErrorMsg empty, so the method ends
				// without showing any message.
				if (MessageBox.Show("คุณต้องการยกเลิกการชำระเงิน ของรายการ ซื้อ ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
					bCanContinue = false;
				}
			}
			if (bCanContinue == true) {
				this.Cursor = Cursors.WaitCursor;
				try {
					// A failed connection open is reported with the exception text. No transaction
					// has been started at that point.
					Conn.Open();
				} catch (Exception eErrorMsg) {
					bCanContinue = false;
					strErrorMsg = eErrorMsg.Message;
				}
			}
			if (bCanContinue == true) {
				//Get bill info.
				lBillNumber = System.Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[0].Position).Cells["BuyNumber"].Value);
				Cmd.CommandText = "SELECT Buy.SupplierNumber,Buy.PayType,Buy.PaidMoney,Buy.Status";
				Cmd.CommandText = Cmd.CommandText + " FROM Buy";
				Cmd.CommandText = Cmd.CommandText + " WHERE Buy.BranchNumber = @BranchNumber";
				Cmd.CommandText = Cmd.CommandText + " AND Buy.BuyNumber = @BuyNumber";
				Cmd.Parameters.Clear();
				Cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
				Cmd.Parameters.AddWithValue("@BuyNumber", lBillNumber);
				DR1 = Cmd.ExecuteReader();
				if (DR1.Read() == true) {
					iFieldIndex = DR1.GetOrdinal("SupplierNumber");
					lSupplierNumber = DR1.GetInt32(iFieldIndex);
					iFieldIndex = DR1.GetOrdinal("PayType");
					lPayType = DR1.GetInt32(iFieldIndex);
					iFieldIndex = DR1.GetOrdinal("PaidMoney");
					dPaidMoney = DR1.GetDecimal(iFieldIndex);
					iFieldIndex = DR1.GetOrdinal("Status");
					// A non-null Status marks a bill that is already cancelled, and its payment
					// cannot be cancelled.
					if (DR1.IsDBNull(iFieldIndex) == false) {
						bCanContinue = false;
						strErrorMsg = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก ได้ถูกยกเลิกไปแล้ว!";
					}
				}
				DR1.Close();
				Cmd.Parameters.Clear();
			}
			if (bCanContinue == true) {
				// A bill with PaidMoney 0, or one not found above, has nothing to cancel.
				if (dPaidMoney == 0) {
					bCanContinue = false;
					strErrorMsg = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก ไม่มียอดค้างชำระ!";
				}
			}
			if (bCanContinue == true) {
				//Begin Transaction
				try {
					// Cmd is bound to the transaction so that the UPDATE and every command
					// CancelPayData runs through Cmd belong to the same transaction.
					Trans = Conn.BeginTransaction();
					Cmd.Transaction = Trans;
				} catch (Exception eErrorMsg) {
					bCanContinue = false;
					strErrorMsg = eErrorMsg.Message;
				}
			}
			if (bCanContinue == true) {
				try {
					// Clears PayType, PaidMoney and Paid on the bill row, identified by branch and
					// bill number.
					Cmd.CommandText = "UPDATE Buy SET PayType = 0,PaidMoney = 0,Paid = 0";
					Cmd.CommandText = Cmd.CommandText + " FROM Buy";
					Cmd.CommandText = Cmd.CommandText + " WHERE Buy.BranchNumber = @BranchNumber";
					Cmd.CommandText = Cmd.CommandText + " AND Buy.BuyNumber = @BuyNumber";
					Cmd.Parameters.Clear();
					Cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
					Cmd.Parameters.AddWithValue("@BuyNumber", lBillNumber);
					Cmd.ExecuteNonQuery();
				} catch (Exception eErrorMsg) {
					bCanContinue = false;
					strErrorMsg = eErrorMsg.Message;
				}
				Cmd.Parameters.Clear();
			}
			if (bCanContinue == true) {
				//Cancel pay data.
				if (CancelPayData(2, Cmd, myClass.BranchNumber, lBillNumber, lSupplierNumber, out strErrorMsg) == false) {
					bCanContinue = false;
				}
			}
			// Commits only if every step succeeded. Otherwise the transaction is disposed without
			// a commit, which makes SqlTransaction roll back the UPDATE and any work CancelPayData
			// did.
			if (bCanContinue == true) {
				Trans.Commit();
				Trans = null;
			} else {
				// Trans stays null when the failure happened before BeginTransaction, so there is
				// nothing to roll back.
				if (Trans != null) {
					Trans.Dispose();
					Trans = null;
				}
			}
			Conn.Close();
			this.Cursor = Cursors.Default;
			if (bCanContinue == true) {
				// Mirrors the database change in the bound Buy row, found through the grid row's
				// RowIndex, then refreshes the detail view without reloading from the database.
				BuyDataSet.Tables["Buy"].Rows[dtGBuy.GetRow(dtGBuy.SelectedItems[0].Position).RowIndex]["PayType"] = 0;
				BuyDataSet.Tables["Buy"].Rows[dtGBuy.GetRow(dtGBuy.SelectedItems[0].Position).RowIndex]["PaidMoney"] = 0;
				BuyDataSet.Tables["Buy"].Rows[dtGBuy.GetRow(dtGBuy.SelectedItems[0].Position).RowIndex]["Paid"] = 0;
				ViewBuyDetail();
				MessageBox.Show("โปรแกรมได้ทำการยกเลิกการชำระเงิน เรียบร้อยแล้ว", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} else {
				// Failures show their stored message. An empty message, as after declining the
				// confirmation, shows nothing.
				if (strErrorMsg != "") { MessageBox.Show(strErrorMsg, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
			}
		}
		/// <summary>
		/// The reset-layout item is only offered while the dtGBuy grid has focus, matching the
		/// check in cbResetLayoutToDefault_Click.
		/// </summary>
		private void ctMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			if (dtGBuy.Focused == false) {
				cbResetLayoutToDefault.Visible = false;
			} else {
				cbResetLayoutToDefault.Visible = true;
			}
		}

		/// <summary>
		/// Enter on the approve control moves focus to cbStatus. No other keys are filtered here.
		/// </summary>
		private void cbApprove_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if (e.KeyChar == 13) {
				cbStatus.Focus();
			}
		}

	}
}
