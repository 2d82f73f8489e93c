/*
 * Draws a food invoice slip for the current sale onto a narrow receipt page, and moves a sale line
 * to a new position while keeping its linked detail rows in step. The print handler reads the
 * product grid, the promotion table, the currency table and totals already shown in the form's
 * labels and text boxes, then lays them out top to bottom using a running vertical offset. Label
 * text and fonts are looked up by key in LangPageFoodInvoiceDataSet. The reorder path rewrites the
 * Item number in the Product table and in four detail tables that refer to it, then has the form
 * recompute and redisplay.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
namespace ZenviTra
{
	public partial class fSell : System.Windows.Forms.Form
	{
		/// <summary>
		/// Renders the whole invoice on one page. Every position is written in layout units, about
		/// 300 wide, and multiplied by the X or Y scale at draw time. lPrintYOffset holds the
		/// current line top in those units and only grows. Money values are not recomputed here:
		/// they are parsed back from the form's labels and text boxes with CutComma, so those
		/// controls must already hold current totals when printing starts.
		/// </summary>
		private void PD_PrintFoodInvoice(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
		{
			float fPrinterDPIXScale;
			float fPrinterDPIYScale;
			string strOut = "";

			Pen p = new Pen(Color.Black, 1);
			long lPrintYOffset = 0;
			Font foOurCompanyStoreFont = new System.Drawing.Font("AngsanaUPC", 16);
			Font foLabelDataFont = new System.Drawing.Font("AngsanaUPC", 13);
			Font foOurCompanyAddressFont = new System.Drawing.Font("AngsanaUPC", 13, FontStyle.Bold);
			Font foLabelDataFontSmall = new System.Drawing.Font("AngsanaUPC", 13);
			// The three formats share centred vertical placement and NoClip, so text wider than
			// its rectangle is still drawn. LF is used for labels and names, RT for amounts and CT
			// for the title.
			StringFormat strFormatLF = new StringFormat();
			StringFormat strFormatRT = new StringFormat();
			StringFormat strFormatCT = new StringFormat();
			RectangleF rect;
			// Height of one printed line in layout units; wrapped text and every section step use
			// multiples of it.
			long lLineHeight = 20;
			string strItem;
			string strName;
			string strNumber;
			string strLUnit;
			string strProductColorName = "";
			string strProductSizeName = "";
			decimal dNumSPerLUnit;
			string strPrice;
			string strSumPrice;
			decimal dSumMoney = 0;
			// Holds the line count returned by myDrawString for wrapped text, which is used to
			// move the offset past every line drawn.
			int iLinePerItemRow = 0;
			decimal dPriceNV;
			decimal dPriceV;
			decimal dPercentVat;
			decimal dMoney;
			decimal dFDCPercent;
			decimal dDCMoney;
			decimal dChargePercent;
			decimal dChargeMoney;
			decimal dAdjustMoney;
			decimal dSumMoney1;
			decimal dTotalPrice;
			decimal dEquipmentNumber;
			string strEquipmentNumberTextInDotMatrixSlip = "";
			long lEquipmentType = 0;
			decimal dTotalSaleUnitQuantity = 0;
			string strTempStr = "";
			Font foTempFont = null;
			string strPMTName;
			decimal dPMTDiscount;
			decimal dChargePercentSell;
			string strDisCashOfItem;
			bool bHaveVat;
			bool bShowVatStatus = false;
			string strAllPrice="";
			Font foFont1 = null;
			decimal dPriceBD;
			decimal dDiscountCash;
			string strDiscountP;
			decimal dDiscountP;
			decimal dExchangeRateSell;
			decimal dPriceBaseXRate;
			string strCurrencyName;

			strFormatLF.Alignment = StringAlignment.Near;
			strFormatLF.LineAlignment = StringAlignment.Center;
			strFormatLF.FormatFlags = StringFormatFlags.NoClip;

			strFormatRT.Alignment = StringAlignment.Far;
			strFormatRT.LineAlignment = StringAlignment.Center;
			strFormatRT.FormatFlags = StringFormatFlags.NoClip;
			
			strFormatCT.Alignment = StringAlignment.Center;
			strFormatCT.LineAlignment = StringAlignment.Center;
			strFormatCT.FormatFlags = StringFormatFlags.NoClip;

			// Maps layout units to the printable width by dividing the clip width over
			// fPaperSmallWidth+1 units. For example, a clip 290 wide with fPaperSmallWidth 289
			// gives a scale of 1, so a rectangle at x 85 lands at 85.
			fPrinterDPIXScale = (float)(ev.Graphics.VisibleClipBounds.Width)/(myClass.fPaperSmallWidth+1);
			// The vertical scale divides the clip height by the paper height, so Y offsets are
			// measured against the page's PaperSize units rather than the small-paper width.
			fPrinterDPIYScale = (float)(ev.Graphics.VisibleClipBounds.Height)/(ev.PageSettings.PaperSize.Height);

			// Non-VAT and VAT price totals, read from labels. dPriceNV also decides whether
			// per-item VAT markers and the split total lines are printed.
			dPriceNV = System.Convert.ToDecimal(myClass.CutComma(lbPriceNV.Text));
			dPriceV = System.Convert.ToDecimal(myClass.CutComma(lbPriceV.Text));

			myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "PageTitle", m_fFontLevel, out strTempStr, out foTempFont);
			strOut = strTempStr;
			// The title spans the full width and is centred; 35 units are reserved for it instead
			// of one line height.
			rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*295, fPrinterDPIYScale*35);
			myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatCT, 1);
			lPrintYOffset = lPrintYOffset + 35;
			
			// Separator rules are drawn at the current offset and take 2 units of space.
			ev.Graphics.DrawLine(p, fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*300, fPrinterDPIYScale*lPrintYOffset);
			lPrintYOffset = lPrintYOffset + 2;

			myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "Table", m_fFontLevel, out strTempStr, out foTempFont);
			strOut = strTempStr;
			// The label column is 80 wide at x 1 and the value column starts at x 85; the date and
			// buffet lines reuse this layout.
			rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*80, fPrinterDPIYScale*lLineHeight);
			myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
			strOut = m_strTableFoodName;
			rect = new RectangleF(fPrinterDPIXScale*85, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*215, fPrinterDPIYScale*lLineHeight);
			myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
			lPrintYOffset = lPrintYOffset + lLineHeight;

			myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "DateTime", m_fFontLevel, out strTempStr, out foTempFont);
			strOut = strTempStr;
			rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*80, fPrinterDPIYScale*lLineHeight);
			myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
			// Uses the server time held by the form, not the local clock.
			strOut = m_dtServerDateTime.ToString("dd/MM/yyyy (HH:mm)");
			rect = new RectangleF(fPrinterDPIXScale*85, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*215, fPrinterDPIYScale*lLineHeight);
			myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
			lPrintYOffset = lPrintYOffset + lLineHeight;

			// Buffet start and expiry lines appear only when the sale has a buffet, which adds two
			// lines to the header.
			if (m_bHaveBuffet)
			{
				myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "BuffetStartTime", m_fFontLevel, out strTempStr, out foTempFont);
				strOut = strTempStr;
				rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*80, fPrinterDPIYScale*lLineHeight);
				myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
				strOut = m_dtBuffetStartTime.ToString("dd/MM/yyyy (HH:mm)");
				rect = new RectangleF(fPrinterDPIXScale*85, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*215, fPrinterDPIYScale*lLineHeight);
				myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
				lPrintYOffset = lPrintYOffset + lLineHeight;

				myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "BuffetExpireTime", m_fFontLevel, out strTempStr, out foTempFont);
				strOut = strTempStr;
				rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*80, fPrinterDPIYScale*lLineHeight);
				myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
				strOut = m_dtBuffetExpireTime.ToString("dd/MM/yyyy (HH:mm)");
				rect = new RectangleF(fPrinterDPIXScale*85, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*215, fPrinterDPIYScale*lLineHeight);
				myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
				lPrintYOffset = lPrintYOffset + lLineHeight;
			}

			ev.Graphics.DrawLine(p, fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*300, fPrinterDPIYScale*lPrintYOffset);
			lPrintYOffset = lPrintYOffset + 2;

			myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "ProductTitle", m_fFontLevel, out strTempStr, out foTempFont);
			strOut = strTempStr;
			rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*300, fPrinterDPIYScale*lLineHeight);
			myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
			lPrintYOffset = lPrintYOffset + lLineHeight;

			if (this.cbHaveTax.SelectedIndex == 1)	// มีการคิดภาษีมูลค่าเพิ่ม
			{
				if (dPriceNV != 0)
				{
					// VAT markers are shown only when tax is enabled and the non-VAT part is
					// non-zero. When that part is zero the marker column is left out.
					bShowVatStatus = true;
				}
			}


			// Only the label strings are kept from these two lookups; the fonts they return into
			// foFont1 are not used for drawing.
			myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "Price", m_fFontLevel, out strTempStr, out foFont1);
			string strPriceString = strTempStr;
			myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "Discount", m_fFontLevel, out strTempStr, out foFont1);
			string strDiscountString = strTempStr;
			// Sets the table font before the loop. Inside the loop the HaveVat or NotHaveVat
			// lookup replaces foTempFont, and that font is the one used for the row's cells.
			myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "TextInTable", m_fFontLevel, out strTempStr, out foTempFont);
			// Each grid row becomes one block: a quantity column, an optional VAT marker, the
			// wrapped name, an optional price detail line for layouts 2 and 3, and the line total
			// right-aligned on the block's last line.
			for (int x=0;x<dtGProduct.RowCount;x++)
			{
				strItem = System.Convert.ToInt32(dtGProduct.GetRow(x).Cells["Item"].Value).ToString();
				strName = System.Convert.ToString(dtGProduct.GetRow(x).Cells["Name"].Value).TrimEnd(null);
				// A DBNull colour or size leaves that part empty, so nothing is appended. A colour
				// value of Red would turn the name Shirt into "Shirt [Red]".
				if (dtGProduct.GetRow(x).Cells["ProductColorName"].Value != System.DBNull.Value)
				{
					strProductColorName = System.Convert.ToString(dtGProduct.GetRow(x).Cells["ProductColorName"].Value).TrimEnd(null);
				}
				else
				{
					strProductColorName = "";
				}
				if (dtGProduct.GetRow(x).Cells["ProductSizeName"].Value != System.DBNull.Value)
				{
					strProductSizeName = System.Convert.ToString(dtGProduct.GetRow(x).Cells["ProductSizeName"].Value).TrimEnd(null);
				}
				else
				{
					strProductSizeName = "";

				}
				if (strProductColorName!="")
				{
					strName = strName + " [" + strProductColorName + "]";
				}
				if (strProductSizeName!="")
				{
					strName = strName + " [" + strProductSizeName + "]";
				}

				// Type is read so that only rows of type 0 or 1 add their quantity to the unit
				// total printed after the list.
				lEquipmentType = System.Convert.ToInt32(dtGProduct.GetRow(x).Cells["Type"].Value);

				dEquipmentNumber = System.Convert.ToDecimal(dtGProduct.GetRow(x).Cells["Number"].Value);

				// The quantity is shown as a whole number with thousands separators. Fractional
				// quantities lose their decimals in this text, and it is this text that later
				// decides the name suffix.
				strNumber = dEquipmentNumber.ToString("#,##0");

				strLUnit = System.Convert.ToString(dtGProduct.GetRow(x).Cells["LUnit"].Value).TrimEnd(null);


				
				dNumSPerLUnit = System.Convert.ToDecimal(dtGProduct.GetRow(x).Cells["NumSPerLUnit"].Value);



				dPriceBD = System.Convert.ToDecimal(dtGProduct.GetRow(x).Cells["PriceBD"].Value);

				strPrice = dPriceBD.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				
				dDiscountCash = System.Convert.ToDecimal(dtGProduct.GetRow(x).Cells["DiscountCash"].Value);
				strDiscountP = System.Convert.ToString(dtGProduct.GetRow(x).Cells["DiscountPString"].Value).TrimEnd(null);
				dDiscountP = System.Convert.ToDecimal(dtGProduct.GetRow(x).Cells["DiscountP"].Value);

				// Price is printed as the net unit price in layout 3 and in the quantity suffix,
				// while PriceBD is printed as the list price; SumPrice is the line total.
				strAllPrice = System.Convert.ToDecimal(dtGProduct.GetRow(x).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				strSumPrice = System.Convert.ToDecimal(dtGProduct.GetRow(x).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

				bHaveVat = System.Convert.ToBoolean(dtGProduct.GetRow(x).Cells["VatStatus"].Value);

				// Builds the discount text with cash first, then percent, joined by a slash when
				// both exist. Cash 10 with percent text 5 gives "10.00/5%" when the decimal format
				// has two places; with neither discount the text stays empty.
				strDisCashOfItem = "";
				if (dDiscountCash>0)
				{
					strDisCashOfItem = strDisCashOfItem + dDiscountCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				}
				if (dDiscountP>0)
				{
					if (strDisCashOfItem!="")
					{
						strDisCashOfItem = strDisCashOfItem + "/";
					}
					strDisCashOfItem = strDisCashOfItem + strDiscountP + "%";
				}

				strEquipmentNumberTextInDotMatrixSlip = "";
				// The marker text is picked for every row from VatStatus, even when markers are
				// not printed, and this lookup also sets the font for the row.
				if (bHaveVat)
				{
					myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "HaveVat", m_fFontLevel, out strTempStr, out foTempFont);
					strOut = strTempStr;
					strEquipmentNumberTextInDotMatrixSlip = strOut;
				}
				else
				{
					myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "NotHaveVat", m_fFontLevel, out strTempStr, out foTempFont);
					strOut = strTempStr;
					strEquipmentNumberTextInDotMatrixSlip = strOut;
				}

				if (lEquipmentType==0 || lEquipmentType==1)
				{
					dTotalSaleUnitQuantity = dTotalSaleUnitQuantity + dEquipmentNumber;
				}
				// Layouts 1 and 4 print the quantity in the first column. Other layouts print a
				// dash there and start the name further left.
				if (myClass.iPrintSellPageSmallItemType == 1 || myClass.iPrintSellPageSmallItemType == 4)
				{
					strOut = strNumber;
				}
				else
				{
					strOut = "-";
				}
				rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*20, fPrinterDPIYScale*lLineHeight);
				myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
				

				// Shift applied to the name block when a VAT marker is present; it moves the name
				// 15 units right and narrows it by the same amount.
				float PStartX = 0;
				if (bShowVatStatus)
				{
					strOut = strEquipmentNumberTextInDotMatrixSlip;
					// The marker sits at x 20, after the quantity, in layouts 1 and 4, and at x 10
					// in the other layouts.
					if (myClass.iPrintSellPageSmallItemType == 1 || myClass.iPrintSellPageSmallItemType == 4)
					{
						rect = new RectangleF(fPrinterDPIXScale*20, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*20, fPrinterDPIYScale*lLineHeight);
					}
					else
					{
						rect = new RectangleF(fPrinterDPIXScale*10, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*20, fPrinterDPIYScale*lLineHeight);
					}
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
					PStartX = 15;
				}
				strOut = strName;

				if (myClass.iPrintSellPageSmallItemType == 1 || myClass.iPrintSellPageSmallItemType == 4)
				{
					// Suffix rules for layouts 1 and 4. A quantity text other than 1 adds the unit
					// price per unit, for example quantity 3 at 50 per box gives "[50.00/box]". A
					// quantity of 1 adds just the unit when one unit holds more than one small
					// unit, and always adds it in layout 4.
					if (System.Convert.ToDecimal(myClass.CutComma(strNumber)) != 1)
					{
						strOut = strOut + " [" + strAllPrice + "/" + strLUnit + "]";
					}
					else if (dNumSPerLUnit > 1)
					{
						strOut = strOut + " [" + strLUnit + "]";
					}
					else if (myClass.iPrintSellPageSmallItemType == 4)
					{
						strOut = strOut + " [" + strLUnit + "]";
					}
					rect = new RectangleF(fPrinterDPIXScale*(20 + PStartX), fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*(210 - PStartX), fPrinterDPIYScale*(lLineHeight*5));
					// The name may wrap to five lines; the returned count is kept so the offset
					// can be moved.
					iLinePerItemRow = myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 5);
				}
				else
				{
					rect = new RectangleF(fPrinterDPIXScale*(10 + PStartX), fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*(220 - PStartX), fPrinterDPIYScale*(lLineHeight*5));
					iLinePerItemRow = myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 5);
				}
				// Advances to the last name line only, not past it, so the line total drawn below
				// sits level with the final line of the name. A name that takes 3 lines moves the
				// offset by 40 units.
				lPrintYOffset = lPrintYOffset + lLineHeight*(iLinePerItemRow - 1);


				
				// Layout 2 adds a line under the name with unit price times quantity and unit, and
				// the line total is then drawn on that line.
				if (myClass.iPrintSellPageSmallItemType == 2)	// แบบที่สอง
				{
					lPrintYOffset = lPrintYOffset + lLineHeight;
					strOut = strPriceString + " " + strPrice + " x " + strNumber + " " + strLUnit;
					rect = new RectangleF(fPrinterDPIXScale*20, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*215, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
				}
				else if (myClass.iPrintSellPageSmallItemType == 3)	// แบบที่สาม
				{
					lPrintYOffset = lPrintYOffset + lLineHeight;
					// When the item has a discount, layout 3 uses two lines: the list price with
					// the discount, then the net unit price times quantity.
					if (strDisCashOfItem != "")
					{
						strOut = strPriceString + " " + strPrice + " " + strDiscountString + " " + strDisCashOfItem;
						rect = new RectangleF(fPrinterDPIXScale*20, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*215, fPrinterDPIYScale*lLineHeight);
						myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
						lPrintYOffset = lPrintYOffset + lLineHeight;
						strOut = "= " + strAllPrice + " x " + strNumber + " " + strLUnit;
						rect = new RectangleF(fPrinterDPIXScale*20, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*215, fPrinterDPIYScale*lLineHeight);
						myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
					}
					else
					{
						strOut = strPriceString + " " + strPrice + " x " + strNumber + " " + strLUnit;
						rect = new RectangleF(fPrinterDPIXScale*20, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*215, fPrinterDPIYScale*lLineHeight);
						myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
					}
				}	
				// The line total is right-aligned in the last 68 units of width, then the offset
				// moves one line down for the next block.
				strOut = strSumPrice;
				rect = new RectangleF(fPrinterDPIXScale*232, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*68, fPrinterDPIYScale*lLineHeight);
				myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
				lPrintYOffset = lPrintYOffset + lLineHeight;

			}
			// The promotion block is printed only when the SellPMT table has rows.
			if (SellPMTDataSet.Tables["SellPMT"].Rows.Count > 0)
			{
				myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "PromotionTitle", m_fFontLevel, out strTempStr, out foTempFont);
				strOut = strTempStr;
				rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*250, fPrinterDPIYScale*lLineHeight);
				myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
				lPrintYOffset = lPrintYOffset + lLineHeight;

				// Restores the table font, because the item loop left foTempFont set from the VAT
				// marker lookups.
				myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "TextInTable", m_fFontLevel, out strTempStr, out foTempFont);
				for (int x=0; x<SellPMTDataSet.Tables["SellPMT"].Rows.Count; x++)
				{
					strPMTName = System.Convert.ToString(SellPMTDataSet.Tables["SellPMT"].Rows[x]["PMTName"]).TrimEnd(null);
					dPMTDiscount = System.Convert.ToDecimal(SellPMTDataSet.Tables["SellPMT"].Rows[x]["Discount"]);
					iLinePerItemRow = 1;	// อาจจะไม่จำเป็นต้องเชค

					// The discount is printed as a negative value, right-aligned on the first line
					// of the promotion entry.
					strOut = "-" + dPMTDiscount.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rect = new RectangleF(fPrinterDPIXScale*225, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*75, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);

					strOut = "-";
					rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*20, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
					strOut = strPMTName;
					rect = new RectangleF(fPrinterDPIXScale*10, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*215, fPrinterDPIYScale*(lLineHeight*4));
					// The name wraps to at most four lines, and the offset moves past all of them
					// because the discount already sits on the first line.
					iLinePerItemRow = myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 4);
					lPrintYOffset = lPrintYOffset + lLineHeight*iLinePerItemRow;
				}
			}
			ev.Graphics.DrawLine(p, fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*300, fPrinterDPIYScale*lPrintYOffset);
			lPrintYOffset = lPrintYOffset + 2;

			myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "TotalUnit", m_fFontLevel, out strTempStr, out foTempFont);
			strOut = "";
			// A whole unit count prints with no decimals, for example "[total 5]"; a fractional
			// count uses the shared decimal format.
			if (!myClass.IsInteger(dTotalSaleUnitQuantity))
			{
				strOut = "[" + strTempStr + " " + dTotalSaleUnitQuantity.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
			}
			else 
			{
				strOut = "[" + strTempStr + " " + dTotalSaleUnitQuantity.ToString("#0") + "]";
			}

			rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*250, fPrinterDPIYScale*lLineHeight);
			myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 1);
			lPrintYOffset = lPrintYOffset + lLineHeight;

			// All bill-level figures are parsed from the form's controls. dDCMoney is the sum of
			// the lbDCPercent value and the tbDCCash value, and dChargePercentSell is the charge
			// amount from lbChargePercent, not the percentage.
			dPercentVat = System.Convert.ToDecimal(myClass.CutComma(tbPercentVat.Text));
			dMoney = System.Convert.ToDecimal(myClass.CutComma(lbMoney.Text));
			dFDCPercent = System.Convert.ToDecimal(myClass.CutComma(lbDCPercent.Text));
			dDiscountCash = System.Convert.ToDecimal(myClass.CutComma(tbDCCash.Text));
			dDCMoney = dFDCPercent + dDiscountCash;
			dChargePercent = System.Convert.ToDecimal(myClass.CutComma(tbChargePercent.Text));
			dChargeMoney = System.Convert.ToDecimal(myClass.CutComma(lbChargePercent.Text));
			dChargePercentSell = dChargeMoney;
			dAdjustMoney = m_dAdjustMoney;
			dSumMoney = System.Convert.ToDecimal(myClass.CutComma(lbSumMoney.Text));
			dTotalPrice = System.Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text));

			// Totals in other currencies are listed only when this option is on and the table
			// holds more than one row. The loop starts at index 1, so row 0 is never printed.
			if (iSellPrintOtherCurrencyTotalPrice == 1)
			{
				if (CurrencyDataSet.Tables["Currency"].Rows.Count > 1)
				{
					strOut = "";
					for (int i=1; i<CurrencyDataSet.Tables["Currency"].Rows.Count; i++)
					{
						if (i>1)
						{
							strOut = strOut + " ";
						}
						strCurrencyName = System.Convert.ToString(CurrencyDataSet.Tables["Currency"].Rows[i]["Name"]).TrimEnd(null);
						dExchangeRateSell = System.Convert.ToDecimal(CurrencyDataSet.Tables["Currency"].Rows[i]["ExchangeRateSell"]);
						// Each amount is the total divided by that row's sell rate, so 1000 at a
						// rate of 35 gives about 28.57. A rate of 0 prints the total unchanged
						// instead of dividing by zero.
						if (dExchangeRateSell != 0)
						{
							dPriceBaseXRate = dTotalPrice/dExchangeRateSell;
						}
						else
						{
							dPriceBaseXRate = dTotalPrice;
						}
						strOut = strOut + "[" + dPriceBaseXRate.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strCurrencyName + "]";
					}
					myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "TextInTable", m_fFontLevel, out strTempStr, out foTempFont);
					// All currency amounts are joined into one string that may wrap over four
					// lines.
					rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*290, fPrinterDPIYScale*(lLineHeight*4));
					iLinePerItemRow = myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatLF, 4);
					lPrintYOffset = lPrintYOffset + lLineHeight*iLinePerItemRow;
				}
			}

			// With no VAT, bill discount, charge or adjustment, the summary is just the grand
			// total line.
			if (dPercentVat == 0 && dDCMoney == 0 && dChargePercentSell == 0 && dAdjustMoney == 0)
			{
				myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "GrandTotal", m_fFontLevel, out strTempStr, out foTempFont);
				strOut = strTempStr;
				rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*200, fPrinterDPIYScale*lLineHeight);
				myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
				strOut = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				rect = new RectangleF(fPrinterDPIXScale*200, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*100, fPrinterDPIYScale*lLineHeight);
				myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
				lPrintYOffset = lPrintYOffset + lLineHeight;
			}
			else
			{
				// The pre-adjustment amount is shown only when a discount, charge or adjustment
				// changes it; VAT on its own does not print this line.
				if (dDCMoney != 0 || dChargePercentSell != 0 || dAdjustMoney != 0)
				{
					myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "TotalAmount", m_fFontLevel, out strTempStr, out foTempFont);
					strOut = strTempStr;
					rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*200, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					strOut = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rect = new RectangleF(fPrinterDPIXScale*200, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*100, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					lPrintYOffset = lPrintYOffset + lLineHeight;
				}
				// The discount and charge lines each need a positive value. A negative value still
				// triggers the amount line above but prints no line of its own.
				if (dDCMoney > 0)
				{
					myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "BillDiscount", m_fFontLevel, out strTempStr, out foTempFont);
					strOut = strTempStr;
					rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*200, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					strOut = dDCMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rect = new RectangleF(fPrinterDPIXScale*200, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*100, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					lPrintYOffset = lPrintYOffset + lLineHeight;
				}
				if (dChargePercentSell > 0)
				{
					myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "BillCharge", m_fFontLevel, out strTempStr, out foTempFont);
					// The charge label shows the percentage with two fixed decimals, while the
					// amount uses the shared money format.
					strOut = strTempStr + " " + dChargePercent.ToString("#0.00") + "%";
					rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*200, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					strOut = dChargePercentSell.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rect = new RectangleF(fPrinterDPIXScale*200, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*100, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					lPrintYOffset = lPrintYOffset + lLineHeight;
				}
				if (dAdjustMoney > 0)
				{
					myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "BillAdjustUp", m_fFontLevel, out strTempStr, out foTempFont);
					strOut = strTempStr;
					rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*200, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					strOut = dAdjustMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rect = new RectangleF(fPrinterDPIXScale*200, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*100, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					lPrintYOffset = lPrintYOffset + lLineHeight;
				}
				else if (dAdjustMoney < 0)
				{
					// A downward adjustment is printed under its own label as a positive number,
					// so -20 shows as 20.00.
					decimal dAdjustMoneyAbs = 0;
					myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "BillAdjustDown", m_fFontLevel, out strTempStr, out foTempFont);
					strOut = strTempStr;
					rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*200, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					dAdjustMoneyAbs = dAdjustMoney * (-1);
					strOut = dAdjustMoneyAbs.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rect = new RectangleF(fPrinterDPIXScale*200, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*100, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					lPrintYOffset = lPrintYOffset + lLineHeight;
				}
				// Without VAT the grand total follows directly. With VAT, the VAT base, the VAT
				// amount and the grand total are printed in that order.
				if (dPercentVat == 0)
				{
					myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "GrandTotal", m_fFontLevel, out strTempStr, out foTempFont);
					strOut = strTempStr;
					rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*200, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					strOut = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rect = new RectangleF(fPrinterDPIXScale*200, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*100, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					lPrintYOffset = lPrintYOffset + lLineHeight;
				}
				else
				{
					// A non-zero non-VAT part splits the base into non-VAT and VAT totals, and the
					// VAT total is printed only when it is non-zero. Otherwise a single total line
					// shows lbSumMoney.
					if (dPriceNV != 0)
					{
						myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "TotalNoVat", m_fFontLevel, out strTempStr, out foTempFont);
						strOut = strTempStr;
						rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*200, fPrinterDPIYScale*lLineHeight);
						myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
						strOut = dPriceNV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						rect = new RectangleF(fPrinterDPIXScale*200, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*100, fPrinterDPIYScale*lLineHeight);
						myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
						lPrintYOffset = lPrintYOffset + lLineHeight;
						if (dPriceV != 0)
						{
							myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "TotalVat", m_fFontLevel, out strTempStr, out foTempFont);
							strOut = strTempStr;
							rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*200, fPrinterDPIYScale*lLineHeight);
							myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
							strOut = dPriceV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
							rect = new RectangleF(fPrinterDPIXScale*200, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*100, fPrinterDPIYScale*lLineHeight);
							myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
							lPrintYOffset = lPrintYOffset + lLineHeight;
						}
					}
					else
					{
						myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "Total", m_fFontLevel, out strTempStr, out foTempFont);
						strOut = strTempStr;
						rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*200, fPrinterDPIYScale*lLineHeight);
						myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
						strOut = dSumMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						rect = new RectangleF(fPrinterDPIXScale*200, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*100, fPrinterDPIYScale*lLineHeight);
						myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
						lPrintYOffset = lPrintYOffset + lLineHeight;
					}
					myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "VAT", m_fFontLevel, out strTempStr, out foTempFont);
					strOut = strTempStr + " " + dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
					rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*200, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					// The VAT amount is the grand total less the sum before VAT, so 107.00 minus
					// 100.00 prints 7.00. The percentage beside the label comes from tbPercentVat.
					dSumMoney1 = dTotalPrice - dSumMoney;
					strOut = dSumMoney1.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rect = new RectangleF(fPrinterDPIXScale*200, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*100, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					lPrintYOffset = lPrintYOffset + lLineHeight;

					myClass.GetObjectFromLangDataSet(LangPageFoodInvoiceDataSet, "GrandTotal", m_fFontLevel, out strTempStr, out foTempFont);
					strOut = strTempStr;
					rect = new RectangleF(fPrinterDPIXScale*1, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*200, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					strOut = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rect = new RectangleF(fPrinterDPIXScale*200, fPrinterDPIYScale*lPrintYOffset, fPrinterDPIXScale*100, fPrinterDPIYScale*lLineHeight);
					myClass.myDrawString(ev.Graphics, rect, strOut, foTempFont, strFormatRT, 1);
					lPrintYOffset = lPrintYOffset + lLineHeight;
				}
			}

				// Everything is drawn on a single page; content past the bottom of the page is not
				// carried over to another page.
				ev.HasMorePages = false;
		}

		/// <summary>
		/// Forwards the button click to ctChangeRowPositionClick.
		/// </summary>
		private void ctChangeRowPosition_Click(object sender, System.EventArgs e)
		{
			ctChangeRowPositionClick();
		}

		/// <summary>
		/// Moves the selected sale line before another position. The grid's current row index is
		/// used directly as the index into the Product table, so grid rows and table rows must be
		/// in the same order. After a move, every line is renumbered 1..n in table order, and the
		/// same numbers are written into the detail tables that key on Item.
		/// </summary>
		private void ctChangeRowPositionClick()
		{
			if (dtGProduct.RowCount > 0)
			{
				fChangeRowPosition var_fChangeRowPosition = new fChangeRowPosition();
				long lPreTargetItemPosition = 0;

				var_fChangeRowPosition.myClass = myClass;
				// Positions shown to the user are 1-based. The maximum is one past the last row,
				// which lets the dialog target the end of the list.
				lPreTargetItemPosition = dtGProduct.Row + 1;
				var_fChangeRowPosition.m_lCurrentItemPosition = lPreTargetItemPosition;
				var_fChangeRowPosition.m_lMaxItemPosition = dtGProduct.RowCount + 1;
				var_fChangeRowPosition.lbPreTargetItemPosition.Text = "ย้ายจากตำแหน่ง " + lPreTargetItemPosition.ToString() + " ไปไว้หน้าตำแหน่งที่";
				if (var_fChangeRowPosition.ShowDialog() == DialogResult.OK)
				{
					long lItem = 0;
					long lTargetItemPosition = 0;
					DataRow dtRow = null;
					bool bFinding = true;
					bool bFound = false;
					long lNewItem = 0;
					long lNewItemPosition = 0;
					DataRow[] dtFindRows = null;

					this.Cursor = Cursors.WaitCursor;
					lTargetItemPosition = var_fChangeRowPosition.m_lTargetItemPosition;

					// The selected row's values are copied into a new row and then the original is
					// removed, so the copy is the only instance left to insert.
					dtRow = ProductDataSet.Tables["Product"].NewRow();
					dtRow.ItemArray = ProductDataSet.Tables["Product"].Rows[dtGProduct.Row].ItemArray;
					ProductDataSet.Tables["Product"].Rows.RemoveAt(dtGProduct.Row);

					bFinding = true;
					// Inserts the copy before the first remaining row whose Item equals the
					// target. Item values still hold the old numbers at this point, so the target
					// refers to the numbering the user saw. If no remaining row has that Item, as
					// with the end position, the copy is appended.
					for (int i=0; (i<ProductDataSet.Tables["Product"].Rows.Count)&&(bFinding); i++)
					{
						lItem = System.Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["Item"]);
						if (lItem == lTargetItemPosition)
						{
							ProductDataSet.Tables["Product"].Rows.InsertAt(dtRow, i);
							bFinding = false;
							bFound = true;
						}
					}
					if (!bFound)
					{
						ProductDataSet.Tables["Product"].Rows.InsertAt(dtRow, ProductDataSet.Tables["Product"].Rows.Count);
					}
					for (int i=0; i<ProductDataSet.Tables["Product"].Rows.Count; i++)
					{
						lNewItem = System.Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["Item"]);
						lNewItemPosition = i + 1;
						ProductDataSet.Tables["Product"].Rows[i]["NewItemPosition"] = lNewItemPosition;
						// Select uses a filter expression on Item, and every matching detail row
						// takes the same new position.
						dtFindRows = SellDDataSet.Tables["SellD"].Select("Item = " + lNewItem.ToString());
						for (int j=0; j<dtFindRows.Length; j++)
						{
							dtFindRows[j]["NewItemPosition"] = lNewItemPosition;
						}
						dtFindRows = SellAddTextDataSet.Tables["SellAddText"].Select("Item = " + lNewItem.ToString());
						for (int j=0; j<dtFindRows.Length; j++)
						{
							dtFindRows[j]["NewItemPosition"] = lNewItemPosition;
						}
						dtFindRows = SellSNDataSet.Tables["SellSN"].Select("Item = " + lNewItem.ToString());
						for (int j=0; j<dtFindRows.Length; j++)
						{
							dtFindRows[j]["NewItemPosition"] = lNewItemPosition;
						}
						dtFindRows = ExpireDataSet.Tables["Expire"].Select("Item = " + lNewItem.ToString());
						for (int j=0; j<dtFindRows.Length; j++)
						{
							dtFindRows[j]["NewItemPosition"] = lNewItemPosition;
						}
					}
					// This second pass copies NewItemPosition into Item for each table and accepts
					// the changes, so the rows are marked unchanged afterwards. It reads
					// NewItemPosition for every detail row, including any whose Item matched no
					// product in the first pass.
					for (int i=0; i<ProductDataSet.Tables["Product"].Rows.Count; i++)
					{
						ProductDataSet.Tables["Product"].Rows[i]["Item"] = System.Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["NewItemPosition"]);
					}
					ProductDataSet.Tables["Product"].AcceptChanges();
					for (int i=0; i<SellDDataSet.Tables["SellD"].Rows.Count; i++)
					{
						SellDDataSet.Tables["SellD"].Rows[i]["Item"] = System.Convert.ToInt32(SellDDataSet.Tables["SellD"].Rows[i]["NewItemPosition"]);
					}
					SellDDataSet.Tables["SellD"].AcceptChanges();
					for (int i=0; i<SellAddTextDataSet.Tables["SellAddText"].Rows.Count; i++)
					{
						SellAddTextDataSet.Tables["SellAddText"].Rows[i]["Item"] = System.Convert.ToInt32(SellAddTextDataSet.Tables["SellAddText"].Rows[i]["NewItemPosition"]);
					}
					SellAddTextDataSet.Tables["SellAddText"].AcceptChanges();
					for (int i=0; i<SellSNDataSet.Tables["SellSN"].Rows.Count; i++)
					{
						SellSNDataSet.Tables["SellSN"].Rows[i]["Item"] = System.Convert.ToInt32(SellSNDataSet.Tables["SellSN"].Rows[i]["NewItemPosition"]);
					}
					SellSNDataSet.Tables["SellSN"].AcceptChanges();
					for (int i=0; i<ExpireDataSet.Tables["Expire"].Rows.Count; i++)
					{
						ExpireDataSet.Tables["Expire"].Rows[i]["Item"] = System.Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[i]["NewItemPosition"]);
					}
					ExpireDataSet.Tables["Expire"].AcceptChanges();
					// Totals and the dependent lists are refreshed after renumbering so they show
					// the new Item order.
					CalculateSumMoney();
					ShowSerialNumber((int)Def.ShowSerialNumberType.Show);
					ShowExpire((int)Def.ShowSerialNumberType.Show);
					ShowProductSet();
					ShowAddText();
					this.Cursor = Cursors.Default;
				}
			}
			else
			{
				// Shown when the grid has no rows; nothing is moved.
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการย้ายตำแหน่ง ก่อนกดปุ่มนี้ !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
			}
		}


	}



}
