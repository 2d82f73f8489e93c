/*
 * Prints a customer-return receipt in two page layouts and keeps the dtG01 grid layout saved
 * between sessions. The two PrintPage handlers differ in their coordinate grids: one divides the
 * printable area into 901 by 551 units, and the taller one uses 901 by 1101 units and adds an
 * optional logo. Both fetch each label's text and font from a language dataset through
 * myClass.GetObjectFromLangDataSet, take the printed values from form fields, and draw into
 * rectangles scaled by the grid units. Each handler prints exactly one page. The grid handlers
 * save the layout whenever columns move or sort keys change, and discard the saved layout when its
 * column count no longer matches the Repair table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using System.Drawing.Printing;
using Microsoft.Office.Interop.Excel;
using System.IO;

namespace ZenviTra
{
	public partial class fRepairDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Draws the shorter receipt: a header block, then customer details, the repair-in and
		/// return rows, an optional comment, and the signature captions. All coordinates are in
		/// units from a 901 by 551 grid, so the layout stretches to whatever area the printer
		/// reports as visible.
		/// </summary>
		private void PD_PrintPageCustomerReturn9x55 (object sender, PrintPageEventArgs ev)
		{
			float fPrintUnitW, fPrintUnitH;
			string sPrintData;
			// A one-unit black pen draws every separator rule and signature line on this page.
			System.Drawing.Pen BorderPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
			string sLanguageString = "";
			System.Drawing.Font PrintFont = null;
			System.Drawing.Font PrintFont2 = null;

			// The units scale with the visible area rather than the paper size. For example, a
			// clip width of 850 gives a unit of about 0.943, so a rectangle placed at x 600 starts
			// near 566. Grid coordinates from 1 to 900 and 1 to 550 then stay inside the visible
			// bounds.
			fPrintUnitW = ev.Graphics.VisibleClipBounds.Width / 901;
			fPrintUnitH = ev.Graphics.VisibleClipBounds.Height / 551;

			// Each lookup overwrites sLanguageString and PrintFont for the key and the current
			// m_fFontLevel. The draw call that follows each lookup therefore uses that key's own
			// font.
			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "PageTitle", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString;
			RectangleF printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 1, fPrintUnitW * 900, fPrintUnitH * 25);
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfCenter, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "BillNumber", m_fFontLevel, out sLanguageString, out PrintFont);
			// With no bill number, the text falls back to the ID label plus branch and record ID.
			// For example, branch 3 and ID 125 give "<BillNumber> <ID> 3-125". With a bill number
			// the result is "<BillNumber> 3-<bill>". The line is drawn in the font fetched for the
			// BillNumber key.
			sPrintData = sLanguageString + " ";
			if (sBillNumber == "")
			{
				myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "ID", m_fFontLevel, out sLanguageString, out PrintFont2);
				sPrintData += sLanguageString + " " + lBranchNumber.ToString () + "-" + lID.ToString ();
			}
			else
			{
				sPrintData += lBranchNumber.ToString () + "-" + sBillNumber;
			}
			// This rectangle is right-aligned in the band from 600 to 900 and sits 5 units down,
			// level with the shop name on the left.
			printRect1 = new RectangleF(fPrintUnitW * 600, fPrintUnitH * 5, fPrintUnitW * 300, fPrintUnitH * 25);
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "Date", m_fFontLevel, out sLanguageString, out PrintFont);
			// This line calls Graphics.DrawString directly with the form's fFontNormal2, not
			// myDrawString. The header date shown is the return date, formatted as
			// day/month/four-digit year followed by the 24-hour time in parentheses.
			sPrintData = sLanguageString + " " + dtDateReturn.ToString("dd/MM/yyyy (HH:mm)");
			ev.Graphics.DrawString (sPrintData, this.fFontNormal2, System.Drawing.Brushes.Black, new System.Drawing.RectangleF (fPrintUnitW * 600, fPrintUnitH * 25, fPrintUnitW * 300, fPrintUnitH * 25), this.sfRight);

			// Only the font is taken from the ShopName entry; the printed text is the sShopName
			// field itself. The shop address below works the same way.
			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "ShopName", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sShopName;
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 5, fPrintUnitW * 400, fPrintUnitH * 25);
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "ShopAddress", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sShopAddress;
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 30, fPrintUnitW * 700, fPrintUnitH * 25);
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "ShopTel", m_fFontLevel, out sLanguageString, out PrintFont);
			// The fax label and number are appended to the same line only when sShopFax is not
			// empty, so a shop with no fax prints just the telephone.
			sPrintData = sLanguageString + " : " + sShopTel;
			if (sShopFax != "")
			{
				myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "ShopFax", m_fFontLevel, out sLanguageString, out PrintFont2);
				sPrintData += " " + sLanguageString + " : " + sShopFax;
			}
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 45, fPrintUnitW * 700, fPrintUnitH * 25);
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "BranchName", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " - " + sBranchName;
			// The branch name is right-aligned so that it ends at the right edge, on the same row
			// (y 45) as the telephone line.
			printRect1 = new RectangleF(fPrintUnitW * 500, fPrintUnitH * 45, fPrintUnitW * 400, fPrintUnitH * 25);
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);

			// This full-width rule at y 65 separates the shop header from the customer block,
			// which starts at the same y.
			ev.Graphics.DrawLine (BorderPen, fPrintUnitW * 1, fPrintUnitH * 65, fPrintUnitW * 900, fPrintUnitH * 65);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "CustomerName", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " : " + sCustomerName;
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 65, fPrintUnitW * 600, fPrintUnitH * 25);
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "CustomerTel", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " : " + sCustomerTel;
			// The mobile number is joined according to whether a telephone exists. Telephone "111"
			// with mobile "222" gives "<label> : 111, 222", and an empty telephone gives "<label>
			// : 222" with no comma.
			if (sCustomerMobile != "")
			{
				if (sCustomerTel != "")
					sPrintData += ", " + sCustomerMobile;
				else
					sPrintData += sCustomerMobile;
			}
			printRect1 = new RectangleF(fPrintUnitW * 600, fPrintUnitH * 65, fPrintUnitW * 300, fPrintUnitH * 25);
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "CustomerAddress", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " : " + sCustomerAddress;
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 90, fPrintUnitW * 900, fPrintUnitH * 25);
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			// A rule at y 115 closes the customer block. The detail rows start 5 units lower.
			ev.Graphics.DrawLine (BorderPen, fPrintUnitW * 1, fPrintUnitH * 115, fPrintUnitW * 900, fPrintUnitH * 115);

			// Every detail row follows one pattern: the label with " :" is right-aligned in the
			// column from 1 to 180, and the value is left-aligned from 180 to 900. Rows are 30
			// units apart, starting at 120.
			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "ReceiveDate", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 120, fPrintUnitW * 180, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			// The receive row prints dtDateSend, in the same date format as the header.
			sPrintData = dtDateSend.ToString("dd/MM/yyyy (HH:mm)");
			printRect1 = new RectangleF(fPrintUnitW * 180, fPrintUnitH * 120, fPrintUnitW * 720, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);
					
			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "ProductName", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 150, fPrintUnitW * 180, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = sProductName;
			printRect1 = new RectangleF(fPrintUnitW * 180, fPrintUnitH * 150, fPrintUnitW * 720, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "SerialNumber", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 180, fPrintUnitW * 180, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = sSN;
			printRect1 = new RectangleF(fPrintUnitW * 180, fPrintUnitH * 180, fPrintUnitW * 720, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "VoidShop", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 210, fPrintUnitW * 180, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = sVoidShop;
			printRect1 = new RectangleF(fPrintUnitW * 180, fPrintUnitH * 210, fPrintUnitW * 720, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "Symptom", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 240, fPrintUnitW * 180, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = sSymptom;
			printRect1 = new RectangleF(fPrintUnitW * 180, fPrintUnitH * 240, fPrintUnitW * 720, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			// return Data
			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "ReturnDate", m_fFontLevel, out sLanguageString, out PrintFont);
			// The return rows continue the same 30-unit step, starting at 270 with the return
			// date.
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 270, fPrintUnitW * 180, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = dtDateReturn.ToString("dd/MM/yyyy (HH:mm)");
			printRect1 = new RectangleF(fPrintUnitW * 180, fPrintUnitH * 270, fPrintUnitW * 720, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "ReturnProductName", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 300, fPrintUnitW * 180, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = sReturnProductName;
			printRect1 = new RectangleF(fPrintUnitW * 180, fPrintUnitH * 300, fPrintUnitW * 720, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "ReturnSerialNumber", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 330, fPrintUnitW * 180, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = sSNReturn;
			printRect1 = new RectangleF(fPrintUnitW * 180, fPrintUnitH * 330, fPrintUnitW * 720, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "RepairCost", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 360, fPrintUnitW * 180, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			// The amount is formatted with the pattern string from
			// GetDecimalPlacesFormatStringWithComma. In this layout it is printed even when it is
			// zero.
			sPrintData = dCostReturn.ToString(myClass.GetDecimalPlacesFormatStringWithComma ());
			printRect1 = new RectangleF(fPrintUnitW * 180, fPrintUnitH * 360, fPrintUnitW * 720, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "MoneyReturn", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 390, fPrintUnitW * 180, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			// The money-return amount uses the same format as the cost, at row 390.
			sPrintData = dMoneyReturn.ToString(myClass.GetDecimalPlacesFormatStringWithComma ());
			printRect1 = new RectangleF(fPrintUnitW * 180, fPrintUnitH * 390, fPrintUnitW * 720, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			// comment
			if (bRepairCustomerReturnPrintComment)
			{
				// The comment row at 420 is drawn only when bRepairCustomerReturnPrintComment is
				// set. Otherwise its space stays blank, and the rule at 450 is drawn either way.
				myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "Comment", m_fFontLevel, out sLanguageString, out PrintFont);
				sPrintData = sLanguageString + " :";
				printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 420, fPrintUnitW * 180, fPrintUnitH * 25);
				myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
				sPrintData = sComment;
				printRect1 = new RectangleF(fPrintUnitW * 180, fPrintUnitH * 420, fPrintUnitW * 720, fPrintUnitH * 25);
				myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);
			}

			// This rule at y 450 separates the details from the signature area below.
			ev.Graphics.DrawLine (BorderPen, fPrintUnitW * 1, fPrintUnitH * 450, fPrintUnitW * 900, fPrintUnitH * 450);

			// Confirm
			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "Receiver", m_fFontLevel, out sLanguageString, out PrintFont);
			// Signature area: the Receiver caption sits at 505 with ReceiverConfirm beneath it at
			// 530. Both are centred in the column from 1 to 250.
			sPrintData = sLanguageString;
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 505, fPrintUnitW * 250, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfCenter, 1);
			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "ReceiverConfirm", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString;
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 530, fPrintUnitW * 250, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfCenter, 1);
			// The signing line is drawn at y 505, the top edge of the Receiver caption box, so it
			// runs directly above the caption.
			ev.Graphics.DrawLine (BorderPen, fPrintUnitW * 1, fPrintUnitH * 505, fPrintUnitW * 250, fPrintUnitH * 505);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x55DataSet, "Sender", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString;
			printRect1 = new RectangleF(fPrintUnitW * 325, fPrintUnitH * 505, fPrintUnitW * 250, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfCenter, 1);
			// The sender column spans 325 to 575, and its signing line sits at the same height as
			// the receiver's.
			ev.Graphics.DrawLine (BorderPen, fPrintUnitW * 325, fPrintUnitH * 505, fPrintUnitW * 575, fPrintUnitH * 505);

			// Setting HasMorePages to false ends the print job after this single page.
			ev.HasMorePages = false;
		}

		/// <summary>
		/// Draws the taller receipt on a 901 by 1101 grid: an optional logo beside the shop header,
		/// a centred title between two rules, customer details, the repair-in and return rows, and
		/// signature captions near the bottom.
		/// </summary>
		private void PD_PrintPageCustomerReturn9x11 (object sender, PrintPageEventArgs ev)
		{
			float fPrintUnitW, fPrintUnitH;
			string sPrintData = "";
			System.Drawing.Pen BorderPen = new System.Drawing.Pen (System.Drawing.Color.Black, 1);
			
			System.Drawing.Image MyLogoImage = null;
			string sTempString, sLanguageString;
			float fAspectActualH, fAspectActualW;
			float fAspectActualY;
			System.Drawing.Font PrintFont = null;
			System.Drawing.Font PrintFont2 = null;

			fPrintUnitW = ev.Graphics.VisibleClipBounds.Width / 901;
			// The 1101 vertical divisions give roughly twice the height of the shorter layout, so
			// rows here are 30 units tall with room left before the signatures.
			fPrintUnitH = ev.Graphics.VisibleClipBounds.Height / 1101;

			// Logo
			sTempString = Directory.GetCurrentDirectory ();
			try
			{
				// The logo is read from logo.jpg in the process's current working directory. Only
				// FileNotFoundException is caught, and a missing file leaves MyLogoImage null so
				// no logo is drawn.
				MyLogoImage = System.Drawing.Image.FromFile (sTempString + "\\logo.jpg");
			}
			catch (FileNotFoundException)
			{			
			}
			if (MyLogoImage != null)
			{
				fAspectActualH = MyLogoImage.Height;
				fAspectActualW = MyLogoImage.Width;

				// The first cap limits the image height to 150 horizontal units and scales the
				// width by the same ratio. With both units equal to 1, a 300 by 200 image (width
				// by height) becomes 225 wide and 150 high.
				if (fAspectActualH > (fPrintUnitW * 150))
				{
					fAspectActualW = fPrintUnitW * 150 * fAspectActualW / fAspectActualH;
					fAspectActualH = fPrintUnitW * 150;
				}
				// The second cap limits the width to 125 vertical units and keeps the ratio.
				// Continuing the example, 225 exceeds 125, so the height becomes 125 × 150 / 225 ≈
				// 83.3 and the width becomes 125.
				if (fAspectActualW > (fPrintUnitH * 125))
				{
					fAspectActualH = fPrintUnitH * 125 * fAspectActualH / fAspectActualW;
					fAspectActualW = fPrintUnitH * 125;
				}

				// A logo shorter than the 125-unit band is centred vertically. In the example,
				// (125 − 83.3) / 2 ≈ 20.8 units is added below the 5-unit top margin.
				if (fAspectActualH < (fPrintUnitH * 125))
					fAspectActualY = (float) ((fPrintUnitH * 125 - fAspectActualH) / 2);
				else
					fAspectActualY = 0;
				ev.Graphics.DrawImage (MyLogoImage, fPrintUnitW * 1, fPrintUnitH * 5 + fAspectActualY, fAspectActualW, fAspectActualH);
			}

			// Header
			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "ShopName", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sShopName;
			// The header text starts at x 160, to the right of the logo column, and runs 715 units
			// wide.
			RectangleF printRect1 = new RectangleF(fPrintUnitW * (160), fPrintUnitH * 5, fPrintUnitW * (715), fPrintUnitH * 50);
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "ShopAddress", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sShopAddress;
			printRect1 = new RectangleF(fPrintUnitW * (160), fPrintUnitH * (55), fPrintUnitW * (715), fPrintUnitH * (50));
			// The address is drawn with the form's fFontNormal, not the fetched PrintFont, and
			// passes 2 as the last argument of myDrawString. It has a 50-unit-tall box.
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, fFontNormal, sfLeft, 2);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "ShopTel", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " : " + sShopTel;
			if (sShopFax != "")
			{
				myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "ShopFax", m_fFontLevel, out sLanguageString, out PrintFont2);
				sPrintData += " " + sLanguageString + " : " + sShopFax;
			}
			printRect1 = new RectangleF(fPrintUnitW * (160), fPrintUnitH * (105), fPrintUnitW * (715), fPrintUnitH * (30));
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			// The rules at 140 and 200 frame the centred page title, which has a 50-unit-tall box
			// between them.
			ev.Graphics.DrawLine (BorderPen, fPrintUnitW * 1, fPrintUnitH * 140, fPrintUnitW * 900, fPrintUnitH * 140);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "PageTitle", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString;
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 140, fPrintUnitW * 900, fPrintUnitH * 50);
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfCenter, 1);

			ev.Graphics.DrawLine (BorderPen, fPrintUnitW * 1, fPrintUnitH * 200, fPrintUnitW * 900, fPrintUnitH * 200);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "BillNumber", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " ";
			// The bill-number text follows the same fallback as the shorter layout. Here it is
			// left-aligned in the band from 600 to 900 on row 200, beside the branch name.
			if (sBillNumber == "")
			{
				myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "ID", m_fFontLevel, out sLanguageString, out PrintFont2);
				sPrintData += sLanguageString + " " + lBranchNumber.ToString () + "-" + lID.ToString ();
			}
			else
			{
				sPrintData += lBranchNumber.ToString () + "-" + sBillNumber;
			}
			printRect1 = new RectangleF(fPrintUnitW * (600), fPrintUnitH * (200), fPrintUnitW * (300), fPrintUnitH * (30));
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "BranchName", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " - " + sBranchName;
			printRect1 = new RectangleF(fPrintUnitW * (1), fPrintUnitH * (200), fPrintUnitW * (600), fPrintUnitH * (30));
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "Date", m_fFontLevel, out sLanguageString, out PrintFont);
			// The header date is the return date, placed under the bill number at row 225.
			sPrintData = sLanguageString + " " + dtDateReturn.ToString("dd/MM/yyyy (HH:mm)");
			printRect1 = new RectangleF(fPrintUnitW * (600), fPrintUnitH * (225), fPrintUnitW * (300), fPrintUnitH * (30));
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "CustomerName", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " : " + sCustomerName;
			printRect1 = new RectangleF(fPrintUnitW * (1), fPrintUnitH * (250), fPrintUnitW * (600), fPrintUnitH * (30));
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "CustomerTel", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " : " + sCustomerTel;
			// When a telephone exists, a comma is added before the mobile number. With an empty
			// telephone the line reads "<label> :  222", with two spaces, because " " is always
			// prepended to the mobile.
			if (sCustomerMobile != "")
			{
				if (sCustomerTel != "")
					sPrintData += ",";
				sPrintData += " " + sCustomerMobile;
			}
			printRect1 = new RectangleF(fPrintUnitW * (600), fPrintUnitH * (250), fPrintUnitW * (300), fPrintUnitH * (30));
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "CustomerAddress", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " : " + sCustomerAddress;
			printRect1 = new RectangleF(fPrintUnitW * (1), fPrintUnitH * (280), fPrintUnitW * (900), fPrintUnitH * (30));
			myClass.myDrawString(ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			// The rule at 310 separates the customer block from the detail rows.
			ev.Graphics.DrawLine (BorderPen, fPrintUnitW * 1, fPrintUnitH * 310, fPrintUnitW * 900, fPrintUnitH * 310);

			// Repair Sent data
			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "ReceiveDate", m_fFontLevel, out sLanguageString, out PrintFont);
			// Detail rows here put the label in the column from 1 to 200 and the value from 200 to
			// 900. Rows are 30 units apart, starting at 320.
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 320, fPrintUnitW * 200, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = dtDateSend.ToString("dd/MM/yyyy (HH:mm)");
			printRect1 = new RectangleF(fPrintUnitW * 200, fPrintUnitH * 320, fPrintUnitW * 700, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);
					
			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "ProductName", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 350, fPrintUnitW * 200, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = sProductName;
			printRect1 = new RectangleF(fPrintUnitW * 200, fPrintUnitH * 350, fPrintUnitW * 700, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "SerialNumber", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 380, fPrintUnitW * 200, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = sSN;
			printRect1 = new RectangleF(fPrintUnitW * 200, fPrintUnitH * 380, fPrintUnitW * 700, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "VoidShop", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 410, fPrintUnitW * 200, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = sVoidShop;
			printRect1 = new RectangleF(fPrintUnitW * 200, fPrintUnitH * 410, fPrintUnitW * 700, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "Symptom", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 440, fPrintUnitW * 200, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = sSymptom;
			printRect1 = new RectangleF(fPrintUnitW * 200, fPrintUnitH * 440, fPrintUnitW * 700, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);


			// Repair Return data
			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "ReturnDate", m_fFontLevel, out sLanguageString, out PrintFont);
			// The return rows continue at 470 with the return date, followed by the return product
			// name and the return serial number.
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 470, fPrintUnitW * 200, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = dtDateReturn.ToString("dd/MM/yyyy (HH:mm)");
			printRect1 = new RectangleF(fPrintUnitW * 200, fPrintUnitH * 470, fPrintUnitW * 700, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "ReturnProductName", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 500, fPrintUnitW * 200, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = sReturnProductName;
			printRect1 = new RectangleF(fPrintUnitW * 200, fPrintUnitH * 500, fPrintUnitW * 700, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "ReturnSerialNumber", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 530, fPrintUnitW * 200, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			sPrintData = sSNReturn;
			printRect1 = new RectangleF(fPrintUnitW * 200, fPrintUnitH * 530, fPrintUnitW * 700, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "RepairCost", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 560, fPrintUnitW * 200, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			// The cost value is printed only when it is greater than zero. A zero or negative cost
			// leaves the label with an empty value column.
			if (dCostReturn > 0)
			{
				sPrintData = dCostReturn.ToString(myClass.GetDecimalPlacesFormatStringWithComma ());
				printRect1 = new RectangleF(fPrintUnitW * 200, fPrintUnitH * 560, fPrintUnitW * 700, fPrintUnitH * 30);
				myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);
			}

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "MoneyReturn", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString + " :";
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 590, fPrintUnitW * 200, fPrintUnitH * 30);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
			// The money-return value follows the same rule: it is drawn only for positive amounts.
			if (dMoneyReturn > 0)
			{
				sPrintData = dMoneyReturn.ToString(myClass.GetDecimalPlacesFormatStringWithComma ());
				printRect1 = new RectangleF(fPrintUnitW * 200, fPrintUnitH * 590, fPrintUnitW * 700, fPrintUnitH * 30);
				myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);
			}

			// Comment
			if (bRepairCustomerReturnPrintComment)
			{
				// The comment label is looked up with the key "comment". The whole row at 620 is
				// printed only when bRepairCustomerReturnPrintComment is set.
				myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "comment", m_fFontLevel, out sLanguageString, out PrintFont);
				sPrintData = sLanguageString + " :";
				printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 620, fPrintUnitW * 200, fPrintUnitH * 30);
				myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfRight, 1);
				sPrintData = sComment;
				printRect1 = new RectangleF(fPrintUnitW * 200, fPrintUnitH * 620, fPrintUnitW * 700, fPrintUnitH * 30);
				myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfLeft, 1);
			}

			// The rule at 660 closes the details. The area from 660 down to the signatures at 1020
			// is left empty.
			ev.Graphics.DrawLine (BorderPen, fPrintUnitW * 1, fPrintUnitH * 660, fPrintUnitW * 900, fPrintUnitH * 660);

			// Confirm
			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "Receiver", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString;
			// The signature captions start at 1025, with ReceiverConfirm at 1050. The signing
			// lines at 1020 sit just above the caption boxes.
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 1025, fPrintUnitW * 250, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfCenter, 1);
			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "ReceiverConfirm", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString;
			printRect1 = new RectangleF(fPrintUnitW * 1, fPrintUnitH * 1050, fPrintUnitW * 250, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfCenter, 1);
			ev.Graphics.DrawLine (BorderPen, fPrintUnitW * 1, fPrintUnitH * 1020, fPrintUnitW * 250, fPrintUnitH * 1020);

			myClass.GetObjectFromLangDataSet (LangPageCustomerReturn9x11DataSet, "Sender", m_fFontLevel, out sLanguageString, out PrintFont);
			sPrintData = sLanguageString;
			printRect1 = new RectangleF(fPrintUnitW * 325, fPrintUnitH * 1025, fPrintUnitW * 250, fPrintUnitH * 25);
			myClass.myDrawString (ev.Graphics, printRect1, sPrintData, PrintFont, sfCenter, 1);
			// The sender column spans 325 to 575, matching the shorter layout.
			ev.Graphics.DrawLine (BorderPen, fPrintUnitW * 325, fPrintUnitH * 1020, fPrintUnitW * 575, fPrintUnitH * 1020);

			ev.HasMorePages = false;
		}

		/// <summary>
		/// Saves the grid layout as soon as a column is moved, so the arrangement is restored the
		/// next time the layout is loaded.
		/// </summary>
		private void dtG01_ColumnMoved(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
			myClass.SaveJanusGridLayoutToFile (m_strGridLayoutRepairFileName, dtG01);			
		}

		/// <summary>
		/// Loads the saved layout, then checks it against the data. A column count different from
		/// the Repair table's means the file describes an older structure. In that case the file is
		/// deleted and a default layout is rebuilt, and the rebuild writes a fresh file.
		/// </summary>
		private void LoadGridLayoutRepairFromFile()
		{
			myClass.LoadJanusGridLayoutFromFile (m_strGridLayoutRepairFileName, dtG01);

			//Keep This Pattern Judgement
			if (this.dtG01.RootTable.Columns.Count != this.RepairDataSet.Tables["Repair"].Columns.Count)
			{
				//To delete grid layout file
				if (File.Exists (myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutRepairFileName))
					File.Delete (myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutRepairFileName);

				ResetLayoutRepair ();
			}
		}

		private void ctResetLayoutToDefault_Click(object sender, System.EventArgs e)
		{
			// The menu command forces the same rebuild as a stale layout file, discarding the
			// user's column arrangement.
			ResetLayoutRepair ();		
		}

		/// <summary>
		/// The order matters here. RetrieveStructure recreates the columns from the bound data, so
		/// formatting, hiding and captions are applied to the new columns. Autosizing follows, so
		/// widths reflect the final grid, and saving last makes the next load's column count match.
		/// </summary>
		private void ResetLayoutRepair ()
		{
			dtG01.RetrieveStructure ();
			ChangeGridFormat();
			HideGridColumn();
			ChangeColumnCaption();
			dtG01.AutoSizeColumns ();
			myClass.SaveJanusGridLayoutToFile (this.m_strGridLayoutRepairFileName, dtG01);		
		}

		private void dtG01_SortKeysChanged(object sender, EventArgs e)
		{
			// Sort changes are saved immediately, like column moves, so the sort order also
			// persists.
			myClass.SaveJanusGridLayoutToFile (m_strGridLayoutRepairFileName, dtG01);			
		}

		#region Fucntion for check and prevent wrong character entry
		private void tbComment_Enter(object sender, System.EventArgs e)
		{
			// Selecting all text on entry lets the user's typing replace the existing comment.
			this.tbComment.SelectAll ();			
		}

		private void tbComment_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Any character that myClass.CheckString rejects is swallowed by setting Handled, so
			// it never reaches the text box.
			if (!myClass.CheckString (e.KeyChar))
			{
				e.Handled = true;
			}

			// Enter (character 13) moves focus to cbBranchName. This check runs regardless of the
			// CheckString result.
			if (e.KeyChar == (char) 13)
			{
				this.cbBranchName.Focus ();
			}
		}
		#endregion
	}
}
