using System;

namespace ZenviTra {
	public partial class fSellItemDetail : System.Windows.Forms.Form {
		private void PD_PrintPage9x11(object sender, System.Drawing.Printing.PrintPageEventArgs ev) {
			float fWidthPercent;
			float fHeightPercent;
			string strPrinting;
			System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
			int iMaxLine = 37;
			decimal dNumber;
			string strGroup = "";
			long iPN = 0;
			long GID;
			System.Data.DataRow row = null;
			long iMaxPage;
			long iLineType;
			int iStartX = 0;
			int iStartY = 0;
			int iWidth = 0;
			string strBranchName = "";
			string strProductCode = "";
			string strBarcode = "";
			long iItem = 0;
			System.Drawing.RectangleF rf;
			string strSerialNumber = "";
			decimal dBuyPriceBV;
			decimal dSellPriceBV;
			decimal dProfitAV;
			decimal dLineSumBuyPriceBV;
			decimal dLineSumSellPriceBV;
			decimal dLineSumProfitAV;
			decimal dBuyPriceAV;
			decimal dSellPriceAV;
			decimal dProfitBV;
			decimal dLineSumBuyPriceAV;
			decimal dLineSumSellPriceAV;
			decimal dLineSumProfitBV;
			string strProductColorName = "";
			string strProductSizeName = "";
			System.Drawing.Font fFontSmall = new System.Drawing.Font("AngsanaUPC", 13F + m_fFontLevel);
			System.Drawing.Font fFontSmallB = new System.Drawing.Font("AngsanaUPC", 13F + m_fFontLevel, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			System.Drawing.Font fFont9pt = new System.Drawing.Font("AngsanaUPC", 13F + m_fFontLevel);
			System.Drawing.Font fFont8pt = new System.Drawing.Font("AngsanaUPC", 11F + m_fFontLevel);
			System.Drawing.Font fFontTotal = new System.Drawing.Font("AngsanaUPC", 13F + m_fFontLevel, System.Drawing.FontStyle.Bold);
			fWidthPercent = (float) ev.Graphics.VisibleClipBounds.Width / 901F;
			fHeightPercent = (float) ev.Graphics.VisibleClipBounds.Height / 1101F;
			if (PrintDataSet.Tables["Print"].Rows.Count == 0) {
				iItem = 0;
				for (int iCount = 0; iCount < dtGSellItem.RowCount; iCount++) {
					if (dtGSellItem.GetRow(iCount).RowType == Janus.Windows.GridEX.RowType.GroupHeader) {
						strGroup = dtGSellItem.GetRow(iCount).Group.HeaderCaption + " : " + dtGSellItem.GetRow(iCount).GroupCaption;
						if (m_bCanViewProfit) {
							if (!bPrintBuyPriceAndProfit) {
								int iFind = 0;
								for (int i = strGroup.Length - 1; i >= 0; i--) {
									if (strGroup[i] == '(') {
										iFind = i - 1;
										i = -1;
									}
								}
								for (int i = iFind; i >= 0; i--) {
									if (strGroup[i] == '(') {
										iFind = i;
										i = -1;
									}
								}
								strGroup = strGroup.Substring(0, iFind).Trim();
							}
						}
						row = PrintDataSet.Tables["Print"].NewRow();
						row["LineType"] = 3;
						row["Item"] = "";
						row["BranchName"] = "";
						row["ProductCode"] = "";
						row["Barcode"] = "";
						row["ProductName"] = strGroup;
						row["ProductColorName"] = "";
						row["ProductSizeName"] = "";
						row["Number"] = "";
						row["SerialNumber"] = "";
						row["BuyPriceBV"] = "";
						row["SellPriceBV"] = "";
						row["ProfitAV"] = "";
						row["SumBuyPriceBV"] = "";
						row["SumSellPriceBV"] = "";
						row["SumProfitAV"] = "";
						row["BuyPriceAV"] = "";
						row["SellPriceAV"] = "";
						row["ProfitBV"] = "";
						row["SumBuyPriceAV"] = "";
						row["SumSellPriceAV"] = "";
						row["SumProfitBV"] = "";
						PrintDataSet.Tables["Print"].Rows.Add(row);
						continue;
					}
					if (dtGSellItem.GetRow(iCount).RowType != Janus.Windows.GridEX.RowType.Record) {
						continue;
					}
					iItem++;
					GID = Convert.ToInt32(dtGSellItem.GetRow(iCount).Cells["BranchNumber"].Value);
					strBranchName = Convert.ToString(dtGSellItem.GetRow(iCount).Cells["BranchName"].Value).TrimEnd();
					iPN = Convert.ToInt32(dtGSellItem.GetRow(iCount).Cells["PN"].Value);
					strProductCode = Convert.ToString(dtGSellItem.GetRow(iCount).Cells["ProductCode"].Value).TrimEnd();
					strBarcode = Convert.ToString(dtGSellItem.GetRow(iCount).Cells["Barcode"].Value).TrimEnd();
					strGroup = Convert.ToString(dtGSellItem.GetRow(iCount).Cells["ProductName"].Value).TrimEnd();
					if (dtGSellItem.GetRow(iCount).Cells["ProductColorName"].Value != System.DBNull.Value) {
						strProductColorName = Convert.ToString(dtGSellItem.GetRow(iCount).Cells["ProductColorName"].Value).TrimEnd();
					}
					else {
						strProductColorName = "";
					}
					if (dtGSellItem.GetRow(iCount).Cells["ProductSizeName"].Value != System.DBNull.Value) {
						strProductSizeName = Convert.ToString(dtGSellItem.GetRow(iCount).Cells["ProductSizeName"].Value).TrimEnd();
					}
					else {
						strProductSizeName = "";
					}
					dNumber = Convert.ToDecimal(dtGSellItem.GetRow(iCount).Cells["SumNumber"].Value);
					strSerialNumber = Convert.ToString(dtGSellItem.GetRow(iCount).Cells["SN"].Value).TrimEnd();
					dSellPriceBV = Convert.ToDecimal(dtGSellItem.GetRow(iCount).Cells["SellPriceBV"].Value);
					dLineSumSellPriceBV = Convert.ToDecimal(dtGSellItem.GetRow(iCount).Cells["SumSellPriceBV"].Value);
					dSellPriceAV = Convert.ToDecimal(dtGSellItem.GetRow(iCount).Cells["SellPriceAV"].Value);
					dLineSumSellPriceAV = Convert.ToDecimal(dtGSellItem.GetRow(iCount).Cells["SumSellPriceAV"].Value);
					if (bPrintBuyPriceAndProfit) {
						dBuyPriceBV = Convert.ToDecimal(dtGSellItem.GetRow(iCount).Cells["BuyPriceBV"].Value);
						dProfitAV = Convert.ToDecimal(dtGSellItem.GetRow(iCount).Cells["ProfitAV"].Value);
						dLineSumBuyPriceBV = Convert.ToDecimal(dtGSellItem.GetRow(iCount).Cells["SumBuyPriceBV"].Value);
						dLineSumProfitAV = Convert.ToDecimal(dtGSellItem.GetRow(iCount).Cells["SumProfitAV"].Value);
						dBuyPriceAV = Convert.ToDecimal(dtGSellItem.GetRow(iCount).Cells["BuyPriceAV"].Value);
						dProfitBV = Convert.ToDecimal(dtGSellItem.GetRow(iCount).Cells["ProfitBV"].Value);
						dLineSumBuyPriceAV = Convert.ToDecimal(dtGSellItem.GetRow(iCount).Cells["SumBuyPriceAV"].Value);
						dLineSumProfitBV = Convert.ToDecimal(dtGSellItem.GetRow(iCount).Cells["SumProfitBV"].Value);
					}
					else {
						dBuyPriceBV = 0;
						dProfitAV = 0;
						dLineSumBuyPriceBV = 0;
						dLineSumProfitAV = 0;
						dBuyPriceAV = 0;
						dProfitBV = 0;
						dLineSumBuyPriceAV = 0;
						dLineSumProfitBV = 0;
					}
					this.dSumNumber += dNumber;
					dSumBuyPriceBV += dLineSumBuyPriceBV;
					dSumSellPriceBV += dLineSumSellPriceBV;
					dSumProfitAV += dLineSumProfitAV;
					dSumBuyPriceAV += dLineSumBuyPriceAV;
					dSumSellPriceAV += dLineSumSellPriceAV;
					dSumProfitBV += dLineSumProfitBV;
					row = PrintDataSet.Tables["Print"].NewRow();
					row["LineType"] = 1;
					row["Item"] = iItem.ToString();
					row["BranchName"] = strBranchName.ToString();
					row["ProductCode"] = strProductCode;
					row["Barcode"] = strBarcode;
					row["ProductName"] = strGroup;
					row["ProductColorName"] = strProductColorName;
					row["ProductSizeName"] = strProductSizeName;
					row["Number"] = dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					row["SerialNumber"] = strSerialNumber;
					row["BuyPriceBV"] = dBuyPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					row["SellPriceBV"] = dSellPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					row["ProfitAV"] = dProfitAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					row["SumBuyPriceBV"] = dLineSumBuyPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					row["SumSellPriceBV"] = dLineSumSellPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					row["SumProfitAV"] = dLineSumProfitAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					row["BuyPriceAV"] = dBuyPriceAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					row["SellPriceAV"] = dSellPriceAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					row["ProfitBV"] = dProfitBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					row["SumBuyPriceAV"] = dLineSumBuyPriceAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					row["SumSellPriceAV"] = dLineSumSellPriceAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					row["SumProfitBV"] = dLineSumProfitBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					PrintDataSet.Tables["Print"].Rows.Add(row);
				}
			}
			if (iMaxLine != 0) {
				iMaxPage = PrintDataSet.Tables["Print"].Rows.Count / iMaxLine;
				if ((PrintDataSet.Tables["Print"].Rows.Count % iMaxLine) > 0) {
					iMaxPage++;
				}
			}
			else {
				iMaxPage = 1;
			}
			strPrinting = "รายการขายแยกตามสินค้า ";
			ev.Graphics.DrawString(strPrinting, fFontLargeB, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(fWidthPercent * 01, fHeightPercent * 01, fWidthPercent * 900, fHeightPercent * 50), sfCenter);
			strPrinting = "วันที่ " + m_dtServerDateTime.ToString("dd MMMM yyyy") + " (" + m_dtServerDateTime.ToLongTimeString() + ")";
			ev.Graphics.DrawString(strPrinting, fFontNormal2, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(fWidthPercent * 600, fHeightPercent * 01, fWidthPercent * 300, fHeightPercent * 25), sfRight);
			strPrinting = "Search by Time between : " + m_strSearchDateTime;
			ev.Graphics.DrawString(strPrinting, fFontNormal2, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(fWidthPercent * 01, fHeightPercent * 40, fWidthPercent * 890, fHeightPercent * 25), sfLeft);
			ev.Graphics.DrawLine(myPen, fWidthPercent * 1, fHeightPercent * 65, fWidthPercent * 900, fHeightPercent * 65);
			iWidth = 0;
			if (m_bShowItem) {
				strPrinting = "ลำดับ";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnItemWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnItemWidth;
			}
			if (m_bShowBranchName) {
				strPrinting = "สาขา";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnBranchNameWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfLeft, 1);
				iWidth += m_iColumnBranchNameWidth;
			}
			if (m_bShowProductCode) {
				strPrinting = "รหัสสินค้า";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnProductCodeWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfLeft, 1);
				iWidth += m_iColumnProductCodeWidth;
			}
			if (m_bShowBarcode) {
				strPrinting = "Barcode";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnBarcodeWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfLeft, 1);
				iWidth += m_iColumnBarcodeWidth;
			}
			if (m_bShowName) {
				strPrinting = "ชื่อสินค้า";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnNameWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfLeft, 1);
				iWidth += m_iColumnNameWidth;
			}
			if (m_bShowProductColor) {
				strPrinting = "สี";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnProductColorWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfLeft, 1);
				iWidth += m_iColumnProductColorWidth;
			}
			if (m_bShowProductSize) {
				strPrinting = "ขนาด";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnProductSizeWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfLeft, 1);
				iWidth += m_iColumnProductSizeWidth;
			}
			if (m_bShowNumber) {
				strPrinting = "จำนวน";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnNumberWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnNumberWidth;
			}
			if (m_bShowSerialNumber) {
				strPrinting = "Serial Number";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnSerialNumberWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfCenter, 1);
				iWidth += m_iColumnSerialNumberWidth;
			}
			if (m_bShowBuyPriceBV) {
				strPrinting = "ซื้อต่อหน่วยไม่รวมภาษี";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnBuyPriceBVWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnBuyPriceBVWidth;
			}
			if (m_bShowSellPriceBV) {
				strPrinting = "ขายต่อหน่วยไม่รวมภาษี";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnSellPriceBVWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnSellPriceBVWidth;
			}
			if (m_bShowProfitAV) {
				strPrinting = "กำไรต่อหน่วยหักภาษีแล้ว";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnProfitAVWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnProfitAVWidth;
			}
			if (m_bShowSumBuyPriceBV) {
				strPrinting = "รวมซื้อไม่รวมภาษี";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnSumBuyPriceBVWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnSumBuyPriceBVWidth;
			}
			if (m_bShowSumSellPriceBV) {
				strPrinting = "รวมขายไม่รวมภาษี";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnSumSellPriceBVWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnSumSellPriceBVWidth;
			}
			if (m_bShowSumProfitAV) {
				strPrinting = "รวมกำไรหักภาษีแล้ว";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnSumProfitAVWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnSumProfitAVWidth;
			}
			if (m_bShowBuyPriceAV) {
				strPrinting = "ซื้อต่อหน่วยรวมภาษี";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnBuyPriceAVWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnBuyPriceAVWidth;
			}
			if (m_bShowSellPriceAV) {
				strPrinting = "ขายต่อหน่วยรวมภาษี";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnSellPriceAVWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnSellPriceAVWidth;
			}
			if (m_bShowProfitBV) {
				strPrinting = "กำไรต่อหน่วยก่อนหักภาษี";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnProfitBVWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnProfitBVWidth;
			}
			if (m_bShowSumBuyPriceAV) {
				strPrinting = "รวมซื้อรวมภาษี";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnSumBuyPriceAVWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnSumBuyPriceAVWidth;
			}
			if (m_bShowSumSellPriceAV) {
				strPrinting = "รวมขายรวมภาษี";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnSumSellPriceAVWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnSumSellPriceAVWidth;
			}
			if (m_bShowSumProfitBV) {
				strPrinting = "รวมกำไรก่อนหักภาษี";
				rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * 65, fWidthPercent * (m_iColumnSumProfitBVWidth - 2), fHeightPercent * 25);
				myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
				iWidth += m_iColumnSumProfitBVWidth;
			}
			ev.Graphics.DrawLine(myPen, fWidthPercent * 1, fHeightPercent * (65 + 25), fWidthPercent * 900, fHeightPercent * (65 + 25));
			if (iMaxPage > 1) {
				strPrinting = "หน้า " + iCountPage.ToString() + " / " + iMaxPage.ToString();
				ev.Graphics.DrawString(strPrinting, fFontNormal2, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(fWidthPercent * 600, fHeightPercent * 25, fWidthPercent * 300, fHeightPercent * 25), sfRight);
			}
			while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count && iCountLine <= iMaxLine) {
				iLineType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
				if (iLineType == 1) {
					iWidth = 0;
					if (m_bShowItem) {
						strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).ToString();
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnItemWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						iWidth += m_iColumnItemWidth;
					}
					if (m_bShowBranchName) {
						strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["BranchName"]).ToString();
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnBranchNameWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfLeft, 1);
						iWidth += m_iColumnBranchNameWidth;
					}
					if (m_bShowProductCode) {
						strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).ToString();
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnProductCodeWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfLeft, 1);
						iWidth += m_iColumnProductCodeWidth;
					}
					if (m_bShowBarcode) {
						strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).ToString();
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnBarcodeWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfLeft, 1);
						iWidth += m_iColumnBarcodeWidth;
					}
					if (m_bShowName) {
						strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).ToString();
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnNameWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfLeft, 1);
						iWidth += m_iColumnNameWidth;
					}
					if (m_bShowProductColor) {
						strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).ToString();
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnProductColorWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfLeft, 1);
						iWidth += m_iColumnProductColorWidth;
					}
					if (m_bShowProductSize) {
						strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).ToString();
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnProductSizeWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfLeft, 1);
						iWidth += m_iColumnProductSizeWidth;
					}
					if (m_bShowNumber) {
						strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).ToString();
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnNumberWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						iWidth += m_iColumnNumberWidth;
					}
					if (m_bShowSerialNumber) {
						strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SerialNumber"]).ToString();
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnSerialNumberWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						iWidth += m_iColumnSerialNumberWidth;
					}
					if (m_bShowBuyPriceBV) {
						if (bPrintBuyPriceAndProfit) {
							strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["BuyPriceBV"]).ToString();
							rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnBuyPriceBVWidth - 2), fHeightPercent * 25);
							myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						}
						iWidth += m_iColumnBuyPriceBVWidth;
					}
					if (m_bShowSellPriceBV) {
						strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SellPriceBV"]).ToString();
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnSellPriceBVWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						iWidth += m_iColumnSellPriceBVWidth;
					}
					if (m_bShowProfitAV) {
						if (bPrintBuyPriceAndProfit) {
							strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProfitAV"]).ToString();
							rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnProfitAVWidth - 2), fHeightPercent * 25);
							myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						}
						iWidth += m_iColumnProfitAVWidth;
					}
					if (m_bShowSumBuyPriceBV) {
						if (bPrintBuyPriceAndProfit) {
							strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumBuyPriceBV"]).ToString();
							rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnSumBuyPriceBVWidth - 2), fHeightPercent * 25);
							myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						}
						iWidth += m_iColumnSumBuyPriceBVWidth;
					}
					if (m_bShowSumSellPriceBV) {
						strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumSellPriceBV"]).ToString();
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnSumSellPriceBVWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						iWidth += m_iColumnSumSellPriceBVWidth;
					}
					if (m_bShowSumProfitAV) {
						if (bPrintBuyPriceAndProfit) {
							strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumProfitAV"]).ToString();
							rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnSumProfitAVWidth - 2), fHeightPercent * 25);
							myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						}
						iWidth += m_iColumnSumProfitAVWidth;
					}
					if (m_bShowBuyPriceAV) {
						if (bPrintBuyPriceAndProfit) {
							strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["BuyPriceAV"]).ToString();
							rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnBuyPriceAVWidth - 2), fHeightPercent * 25);
							myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						}
						iWidth += m_iColumnBuyPriceAVWidth;
					}
					if (m_bShowSellPriceAV) {
						strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SellPriceAV"]).ToString();
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnSellPriceAVWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						iWidth += m_iColumnSellPriceAVWidth;
					}
					if (m_bShowProfitBV) {
						if (bPrintBuyPriceAndProfit) {
							strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProfitBV"]).ToString();
							rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnProfitBVWidth - 2), fHeightPercent * 25);
							myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						}
						iWidth += m_iColumnProfitBVWidth;
					}
					if (m_bShowSumBuyPriceAV) {
						if (bPrintBuyPriceAndProfit) {
							strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumBuyPriceAV"]).ToString();
							rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnSumBuyPriceAVWidth - 2), fHeightPercent * 25);
							myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						}
						iWidth += m_iColumnSumBuyPriceAVWidth;
					}
					if (m_bShowSumSellPriceAV) {
						strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumSellPriceAV"]).ToString();
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnSumSellPriceAVWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						iWidth += m_iColumnSumSellPriceAVWidth;
					}
					if (m_bShowSumProfitBV) {
						if (bPrintBuyPriceAndProfit) {
							strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumProfitBV"]).ToString();
							rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (m_iColumnSumProfitBVWidth - 2), fHeightPercent * 25);
							myClass.myDrawString(ev.Graphics, rf, strPrinting, fFont9pt, sfRight, 1);
						}
						iWidth += m_iColumnSumProfitBVWidth;
					}
				}
				else if (iLineType == 3) {
					iStartX = 1;
					iWidth = 900;
					strPrinting = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
					rf = new System.Drawing.RectangleF(fWidthPercent * (iStartX + 2), fHeightPercent * (iStartY + 65 + 25 + (((iCountLine - 1) * 25))), fWidthPercent * (iWidth - 2), fHeightPercent * 25);
					myClass.myDrawString(ev.Graphics, rf, strPrinting, fFontSmallB, sfCenter, 1);
				}
				iCountItem++;
				iCountLine++;
			}
			ev.Graphics.DrawLine(myPen, fWidthPercent * 1, fHeightPercent * (65 + 25 + ((iMaxLine) * 25)), fWidthPercent * 900, fHeightPercent * (65 + 25 + ((iMaxLine) * 25)));
			if (iCountItem < PrintDataSet.Tables["Print"].Rows.Count) {
				iCountLine = 1;
				iCountPage++;
				ev.HasMorePages = true;
			}
			else {
				iWidth = 0;
				if (m_bShowItem) {
					iWidth += m_iColumnItemWidth;
				}
				if (m_bShowBranchName) {
					iWidth += m_iColumnBranchNameWidth;
				}
				if (m_bShowProductCode) {
					iWidth += m_iColumnProductCodeWidth;
				}
				if (m_bShowBarcode) {
					iWidth += m_iColumnBarcodeWidth;
				}
				if (m_bShowName) {
					ev.Graphics.DrawString("รวมทั้งสิ้น", fFontTotal, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (65 + 25 + ((iMaxLine) * 25)), fWidthPercent * (m_iColumnNameWidth - 2), fHeightPercent * 25), sfRight);
					iWidth += m_iColumnNameWidth;
				}
				if (m_bShowProductColor) {
					iWidth += m_iColumnProductColorWidth;
				}
				if (m_bShowProductSize) {
					iWidth += m_iColumnProductSizeWidth;
				}
				if (m_bShowNumber) {
					strPrinting = dSumNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (65 + 25 + ((iMaxLine) * 25)), fWidthPercent * (m_iColumnNumberWidth - 2), fHeightPercent * 25);
					myClass.myDrawString(ev.Graphics, rf, strPrinting, fFontTotal, sfRight, 1);
					iWidth += m_iColumnNumberWidth;
				}
				if (m_bShowSerialNumber) {
					iWidth += m_iColumnSerialNumberWidth;
				}
				if (m_bShowSellPriceBV) {
					iWidth += m_iColumnSellPriceBVWidth;
				}
				if (m_bShowBuyPriceBV) {
					iWidth += m_iColumnBuyPriceBVWidth;
				}
				if (m_bShowProfitAV) {
					iWidth += m_iColumnProfitAVWidth;
				}
				if (m_bShowSumBuyPriceBV) {
					if (bPrintBuyPriceAndProfit) {
						strPrinting = dSumBuyPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (65 + 25 + ((iMaxLine) * 25)), fWidthPercent * (m_iColumnSumBuyPriceBVWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFontTotal, sfRight, 1);
					}
					iWidth += m_iColumnSumBuyPriceBVWidth;
				}
				if (m_bShowSumSellPriceBV) {
					strPrinting = dSumSellPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (65 + 25 + ((iMaxLine) * 25)), fWidthPercent * (m_iColumnSumSellPriceBVWidth - 2), fHeightPercent * 25);
					myClass.myDrawString(ev.Graphics, rf, strPrinting, fFontTotal, sfRight, 1);
					iWidth += m_iColumnSumSellPriceBVWidth;
				}
				if (m_bShowSumProfitAV) {
					if (bPrintBuyPriceAndProfit) {
						strPrinting = dSumProfitAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (65 + 25 + ((iMaxLine) * 25)), fWidthPercent * (m_iColumnSumProfitAVWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFontTotal, sfRight, 1);
					}
					iWidth += m_iColumnSumProfitAVWidth;
				}
				if (m_bShowSellPriceAV) {
					iWidth += m_iColumnSellPriceAVWidth;
				}
				if (m_bShowBuyPriceAV) {
					iWidth += m_iColumnBuyPriceAVWidth;
				}
				if (m_bShowProfitBV) {
					iWidth += m_iColumnProfitBVWidth;
				}
				if (m_bShowSumBuyPriceAV) {
					if (bPrintBuyPriceAndProfit) {
						strPrinting = dSumBuyPriceAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (65 + 25 + ((iMaxLine) * 25)), fWidthPercent * (m_iColumnSumBuyPriceAVWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFontTotal, sfRight, 1);
					}
					iWidth += m_iColumnSumBuyPriceAVWidth;
				}
				if (m_bShowSumSellPriceAV) {
					strPrinting = dSumSellPriceAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (65 + 25 + ((iMaxLine) * 25)), fWidthPercent * (m_iColumnSumSellPriceAVWidth - 2), fHeightPercent * 25);
					myClass.myDrawString(ev.Graphics, rf, strPrinting, fFontTotal, sfRight, 1);
					iWidth += m_iColumnSumSellPriceAVWidth;
				}
				if (m_bShowSumProfitBV) {
					if (bPrintBuyPriceAndProfit) {
						strPrinting = dSumProfitBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						rf = new System.Drawing.RectangleF(fWidthPercent * (iWidth + 2), fHeightPercent * (65 + 25 + ((iMaxLine) * 25)), fWidthPercent * (m_iColumnSumProfitBVWidth - 2), fHeightPercent * 25);
						myClass.myDrawString(ev.Graphics, rf, strPrinting, fFontTotal, sfRight, 1);
					}
					iWidth += m_iColumnSumProfitBVWidth;
				}
				ev.HasMorePages = false;
				PrintDataSet.Tables["Print"].Rows.Clear();
				iCountLine = 1;
				iCountItem = 0;
				iCountPage = 1;
				dSumNumber = 0;
				dSumBuyPriceBV = 0;
				dSumSellPriceBV = 0;
				dSumProfitAV = 0;
				dSumBuyPriceAV = 0;
				dSumSellPriceAV = 0;
				dSumProfitBV = 0;
			}
		}
	}
}
