/*
 * Lays out and prints the product list on a page treated as a 901 by 551 unit grid, with 17 rows
 * of 25 units per page. The PrintPage handler runs once per page. On its first call the Print
 * table of PrintDataSet is empty, so it walks the product grid (every row, or only the selected
 * ones) and builds the layout. Each product becomes one LineType 1 row, plus LineType 2 rows for
 * wrapped name and comment text and for picture height. Every call then draws the title, the
 * headings and up to 17 rows, resuming from the form fields iCountItem, iCountLine and iCountPage,
 * and sets HasMorePages until the last page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Drawing.Printing;

namespace ZenviTra
{
	public partial class fProduct : System.Windows.Forms.Form
	{

		/// <summary>
		/// The print engine calls this once per page. Anything that must outlast one page is kept
		/// in form fields, not locals, so the layout rows and the position within them carry over
		/// from call to call.
		/// </summary>
		private void PD_PrintPage9x55(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
		{
			float fwScale;
			float fhScale;
            string strPrint;
			Pen p = new System.Drawing.Pen(Color.Black, 1);
			// Rows per page. The layout pass counts lines modulo this value to keep pictures off
			// page ends, and the draw pass stops after this many rows, so both passes rely on the
			// same figure.
			int iLineOfPage = 17;

			int iX = 0;

			RectangleF r;

			int j = 0;
			string strItem = "";
			string strID = "";
			string strPicName = "";
            string strProductCode = "";
			string strBarcode = "";
			string strName = "";
			string strProductColor = "";
			string strProductSize = "";
            string strNumStock = "";
			string strPrice1 = "";
			string strPrice2 = "";
			string strPrice3 = "";
			string strPrice4 = "";
			string strPrice5 = "";
			string strMinPrice = "";
			string strComment = "";

			int iNameLine;
            int iCommentLine;

			string[] arrName = null;
			string[] arrComment = null;

			DataRow dr = null;

			// Page count, recomputed on every call from the size of the Print table.
			long lTotalPage = 0;
			long iType = 0;

			bool bIsFound;

			string[] arrPrint = null;
			string[] arrPrint1 = null;
			int iStringLine;
			int iPrintLine = 0;

			long i = 0;

			Image imgPicture = null;
			string strPicFileName = "";

			float fSpaceL = 0;
			float fPicWidth = 0;
			float fPicHeight = 0;

			// m_fFontLevel shifts both fonts from a base size of 13. That changes how much text
			// fits in a column, and so how many lines a name or comment wraps into.
			Font fFontLargeB1 = new System.Drawing.Font("AngsanaUPC", 13 + m_fFontLevel, FontStyle.Bold);
			Font f = new System.Drawing.Font("AngsanaUPC", 13 + m_fFontLevel);
			
			// These factors map the fixed 901 by 551 layout grid onto the printable area, and
			// every position and size below is multiplied by them. For example, a clip width of
			// 1100 gives fwScale of about 1.221, so a column 100 units wide prints about 122
			// device units wide.
			fwScale = (float)(ev.Graphics.VisibleClipBounds.Width/ 901.0 );
			fhScale = (float)(ev.Graphics.VisibleClipBounds.Height/ 551.0 );
			
			iPrintLine = 0;
							
			// The layout table is only built here while it is empty, so later pages of the same
			// print skip straight to drawing. This handler does not clear the table, so the rows
			// built here are reused until something else empties it.
			if(PrintDataSet.Tables["Print"].Rows.Count == 0 )
			{
	
				// The item count comes from the selection or from the whole grid. The loop below
				// reads the matching row either by selection position or by grid index to suit.
				if(bPrintOnlySelectItem == true)
				{
					i = dtGProduct.SelectedItems.Count;
				}
				else
				{
					i = dtGProduct.RowCount;
				}

				// Each pass adds one product: its first row, then its continuation rows, then any
				// padding. Meanwhile iPrintLine tracks which line of the current page the next row
				// will land on.
				for(int LoopItem=0;LoopItem<i;LoopItem++)
				{	
					if(bPrintOnlySelectItem == true)
					{
						// The item number is the position in this print run, so with a selection
						// it counts 1, 2, 3 over the selected rows rather than showing grid
						// positions.
						strItem = (LoopItem +1).ToString();
						// PN is converted to an integer before being turned into text, so the
						// printed ID is its plain decimal form.
						strID = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["PN"].Value).ToString();

						if(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["PicName"].Value != System.DBNull.Value)
						{
							strPicName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["PicName"].Value).ToString();
						}
						else
						{
							strPicName = "";
						}					

                        if (dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["ProductCode"].Value != System.DBNull.Value)
						{
                            strProductCode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["ProductCode"].Value).ToString();
						}
						else
						{
                            strProductCode = "";
						}

						if(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["Barcode"].Value != System.DBNull.Value)
						{
							strBarcode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["Barcode"].Value).ToString();
						}
						else
						{
							strBarcode = "";
						}
						strName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["Name"].Value).ToString();

						if(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["ProductColorName"].Value != System.DBNull.Value)
						{
							strProductColor = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["ProductColorName"].Value).ToString();
						}
						else
						{
							strProductColor = "";
						}

						if(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["ProductSizeName"].Value != System.DBNull.Value)
						{
							strProductSize = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["ProductSizeName"].Value).ToString();
						}
						else
						{
							strProductSize = "";
						}

                        // Stock and prices are turned into text here with myClass's decimal-places
                        // format string. The draw pass prints them exactly as stored and never
                        // reformats them.
                        strNumStock = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                        strPrice1 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["Price1"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["Price2"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["Price3"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice4 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["Price4"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice5 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["Price5"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strMinPrice = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["MinPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

						if(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["Comment"].Value != System.DBNull.Value)
						{
							strComment = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[LoopItem].Position).Cells["Comment"].Value).ToString();
						}
						else
						{
							strComment = "";
						}
						
					}
					else
					{
						// Same reads as the selection branch, addressed by grid row index instead
						// of selection position.
						strItem = (LoopItem +1).ToString();
						strID = Convert.ToInt32(dtGProduct.GetRow(LoopItem).Cells["PN"].Value).ToString();

						if(dtGProduct.GetRow(LoopItem).Cells["PicName"].Value != System.DBNull.Value)
						{
							strPicName = Convert.ToString(dtGProduct.GetRow(LoopItem).Cells["PicName"].Value).ToString();
						}
						else
						{
							strPicName = "";
						}					

						if(dtGProduct.GetRow(LoopItem).Cells["ProductCode"].Value != System.DBNull.Value)
						{
							strProductCode = Convert.ToString(dtGProduct.GetRow(LoopItem).Cells["ProductCode"].Value).ToString();
						}
						else
						{
							strProductCode = "";
						}

						if(dtGProduct.GetRow(LoopItem).Cells["Barcode"].Value != System.DBNull.Value)
						{
							strBarcode = Convert.ToString(dtGProduct.GetRow(LoopItem).Cells["Barcode"].Value).ToString();
						}
						else
						{
							strBarcode = "";
						}
						strName = Convert.ToString(dtGProduct.GetRow(LoopItem).Cells["Name"].Value).ToString();

						if(dtGProduct.GetRow(LoopItem).Cells["ProductColorName"].Value != System.DBNull.Value)
						{
							strProductColor = Convert.ToString(dtGProduct.GetRow(LoopItem).Cells["ProductColorName"].Value).ToString();
						}
						else
						{
							strProductColor = "";
						}

						if(dtGProduct.GetRow(LoopItem).Cells["ProductSizeName"].Value != System.DBNull.Value)
						{
							strProductSize = Convert.ToString(dtGProduct.GetRow(LoopItem).Cells["ProductSizeName"].Value).ToString();
						}
						else
						{
							strProductSize = "";
						}

                        strNumStock = Convert.ToDecimal(dtGProduct.GetRow(LoopItem).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                        strPrice1 = Convert.ToDecimal(dtGProduct.GetRow(LoopItem).Cells["Price1"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice2 = Convert.ToDecimal(dtGProduct.GetRow(LoopItem).Cells["Price2"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice3 = Convert.ToDecimal(dtGProduct.GetRow(LoopItem).Cells["Price3"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice4 = Convert.ToDecimal(dtGProduct.GetRow(LoopItem).Cells["Price4"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strPrice5 = Convert.ToDecimal(dtGProduct.GetRow(LoopItem).Cells["Price5"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        strMinPrice = Convert.ToDecimal(dtGProduct.GetRow(LoopItem).Cells["MinPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

						if(dtGProduct.GetRow(LoopItem).Cells["Comment"].Value != System.DBNull.Value)
						{
							strComment = Convert.ToString(dtGProduct.GetRow(LoopItem).Cells["Comment"].Value).ToString();
						}
						else
						{
							strComment = "";
						}

					}

					// With the picture column hidden, no picture is checked or reserved, so the
					// item gets no padding rows for it.
					if (m_bShowPicName == false)
					{
						strPicName = "";
					}
					// A picture name only counts if its file can be loaded. The image is opened
					// here just to test that and is disposed at once; the draw pass opens it
					// again.
					if(strPicName != "")
					{					
						// A leading backslash means a path relative to ZenviTraPath; its last
						// character is dropped so the two separators do not double.
						if (strPicName[0] == '\\')
						{
							strPicFileName = myClass.ZenviTraPath.Substring(0 ,myClass.ZenviTraPath.Length - 1)   + strPicName;
						}
						else
						{
							strPicFileName = strPicName;
						}
							
						try
						{
							// A missing file or an unreadable image file leaves no picture; any
							// other load failure propagates out of the print handler.
							imgPicture = System.Drawing.Image.FromFile(strPicFileName);
						}
						catch(System.IO.FileNotFoundException)
						{
							imgPicture = null;
						}
						catch(System.OutOfMemoryException)
						{
							imgPicture = null;
						}
						// A failed load clears the name, so the layout row stores no picture and
						// the three-row minimum below is not applied.
						if(imgPicture == null)
						{
							strPicName = "";
						}
						else
						{
							imgPicture.Dispose();
							imgPicture  = null;
						}

					}
					
					if(strPicName != "" && (iPrintLine > (iLineOfPage - 1 - 3)))
					{
						for( ;iPrintLine < iLineOfPage ; iPrintLine++)
						{
							dr = PrintDataSet.Tables["Print"].NewRow();	
							dr["LineType"] = 2;
							dr["Item"] = "";
							dr["PicName"] = "";
							dr["ProductCode"] = "";
							dr["Barcode"] = "";
							dr["ProductName"] = "";
							dr["ProductColorName"] = "";
							dr["ProductSizeName"] = "";
                            dr["NumStock"] = "";
							dr["Price1"] = "";
							dr["Price2"] = "";
							dr["Price3"] = "";
							dr["Price4"] = "";
							dr["Price5"] = "";
							dr["MinPrice"] = "";
                            dr["Comment"] = "";

							PrintDataSet.Tables["Print"].Rows.Add(dr);	
						}
						// The fill loop leaves iPrintLine at 17; resetting it to 0 marks the top
						// of the next page.
						iPrintLine = 0;
					}

					//Check แบ่ง Line ของ Name และ Comment
					iNameLine = myClass.MeasureStringToLineStringArray(ev.Graphics, strName, 
						f, fwScale * (m_iColumnNameWidth - 2 ), fhScale * 25, out arrName);

					// The name was wrapped to the name column just above, with arrName taking the
					// lines and iNameLine their count. The comment is wrapped per paragraph: CRLF
					// breaks become '^', each piece is wrapped to the comment column width, and
					// the wrapped lines are joined back with '^'. A '^' already present in the
					// comment text therefore also starts a new printed line.
					strPrint = "";
					arrPrint = strComment.Replace("\r\n", "^").Split('^');
					
					for(int k=0;k<arrPrint.Length;k++)
					{
						iStringLine = myClass.MeasureStringToLineStringArray(ev.Graphics, arrPrint[k], 
							f, fwScale * (m_iColumnCommentWidth - 2 ), fhScale * 25, out arrPrint1);
						for(int k1=0;k1<iStringLine;k1++)
						{
							if(strPrint != "")
							{
								strPrint = strPrint + "^";
							}
							strPrint = strPrint + arrPrint1[k1];
						}
					}

					// Splitting the joined text gives one entry per printed comment line. For
					// example, two paragraphs that wrap to 2 and 1 lines give three entries.
					arrComment = strPrint.Split('^');
				
					iCommentLine = arrComment.Length;

					// The item's first row carries every column value plus the first name line and
					// first comment line. Only LineType 1 rows get the ID, prices and picture when
					// drawn.
					dr = PrintDataSet.Tables["Print"].NewRow();	
					dr["LineType"] = 1;
					dr["Item"] = strItem;
					dr["PicName"] = strPicName;
					dr["ID"] = strID;
					dr["ProductCode"] = strProductCode;
					dr["Barcode"] = strBarcode;
					dr["ProductName"] = arrName[0];
					dr["ProductColorName"] = strProductColor;
					dr["ProductSizeName"] = strProductSize;
                    dr["NumStock"] = strNumStock;
					dr["Price1"] = strPrice1;
					dr["Price2"] = strPrice2;
					dr["Price3"] = strPrice3;
					dr["Price4"] = strPrice4;
					dr["Price5"] = strPrice5;
					dr["MinPrice"] = strMinPrice;
					if(iCommentLine > 0 )
					{
						dr["Comment"] = arrComment[0];
					}
					else
					{
						dr["Comment"] = "";
					}
					PrintDataSet.Tables["Print"].Rows.Add(dr);	
					
					// iPrintLine wraps to 0 when a page fills, matching the 17-row pages of the
					// draw pass.
					iPrintLine = iPrintLine + 1;
					if(iPrintLine == iLineOfPage)
					{
						iPrintLine = 0;
					}

					// Continuation rows run until both the name lines and the comment lines are
					// used up. For a name of 2 lines and a comment of 4, j runs from 1 to 3,
					// giving the item 4 rows, with the name column empty from the third row on.
					for(j = 1;j < iNameLine || j <iCommentLine;j++ )
					{
						dr = PrintDataSet.Tables["Print"].NewRow();
						dr["LineType"] = 2;
						dr["Item"] = "";
						dr["PicName"] = "";
						dr["ProductCode"] = "";
						dr["Barcode"] = "";
						if(j < iNameLine)
						{
							dr["ProductName"] = arrName[j];
						}
						else
						{
							dr["ProductName"] = "";
						}
						dr["ProductColorName"] = "";
						dr["ProductSizeName"] = "";
						dr["NumStock"] = "";
						dr["Price1"] = "";
						dr["Price2"] = "";
						dr["Price3"] = "";
						dr["Price4"] = "";
						dr["Price5"] = "";
						dr["MinPrice"] = "";
						if(j < iCommentLine)
						{
							dr["Comment"] = arrComment[j];
						}
						else
						{
							dr["Comment"] = "";
						}
						PrintDataSet.Tables["Print"].Rows.Add(dr);
						
						iPrintLine = iPrintLine + 1;
						if(iPrintLine == iLineOfPage)
						{
							iPrintLine = 0;
						}
					}
					// After the loop, j equals the item's row count. An item with a picture is
					// padded to three rows so the next item does not print over the image; for
					// example, a one-row item gets two blank rows.
					if(strPicName != "" && j < 3)
					{
						for( ;j < 3 ; j++)
						{
							dr = PrintDataSet.Tables["Print"].NewRow();	
							dr["LineType"] = 2;
							dr["Item"] = "";
							dr["PicName"] = "";
							dr["ProductCode"] = "";
							dr["Barcode"] = "";
							dr["ProductName"] = "";
							dr["ProductColorName"] = "";
							dr["ProductSizeName"] = "";
                            dr["NumStock"] = "";
							dr["Price1"] = "";
							dr["Price2"] = "";
							dr["Price3"] = "";
							dr["Price4"] = "";
							dr["Price5"] = "";
							dr["MinPrice"] = "";
							dr["Comment"] = "";

							PrintDataSet.Tables["Print"].Rows.Add(dr);

							iPrintLine = iPrintLine + 1;
							if(iPrintLine == iLineOfPage)
							{
								iPrintLine = 0;
							}
						}
					}
				}
			}

			// Pages are the row count divided by 17, rounded up: 35 rows give 2 with a remainder
			// of 1, so 3 pages. With no rows the count is 0, and the single call prints headings
			// only and ends the job.
			if(iLineOfPage != 0)
			{
				lTotalPage = PrintDataSet.Tables["Print"].Rows.Count / iLineOfPage;
				if(PrintDataSet.Tables["Print"].Rows.Count % iLineOfPage > 0)
				{
					lTotalPage = lTotalPage + 1;
				}
			}
			else
			{
				lTotalPage = 1;
			}
		
			// The title is centred across the full 900-unit width in the top 50 units.
			strPrint = "รายการสินค้า ";		
			ev.Graphics.DrawString(strPrint, fFontLargeB, System.Drawing.Brushes.Black, new RectangleF(fwScale * 1, fhScale * 1, fwScale * 900, fhScale * 50), sfCenter);
		
			// The date, time and branch lines appear only when the stock column is shown. The date
			// comes from m_dtServerDateTime rather than the local clock, and the month name
			// follows the current culture.
			if(m_bShowNumStock == true)
			{
				strPrint = "วันที่ " + m_dtServerDateTime.ToString("dd MMMM yyyy") + " (" + m_dtServerDateTime.ToLongTimeString() + ")";		
				ev.Graphics.DrawString(strPrint, fFontNormal2, System.Drawing.Brushes.Black, new RectangleF(fwScale * 600, fhScale * 1, fwScale * 300, fhScale * 25), sfRight);		

				strPrint = "สาขา " + m_strBranchName;		
				ev.Graphics.DrawString(strPrint, fFontNormal2, System.Drawing.Brushes.Black, new RectangleF(fwScale  * 1, fhScale * 40, fwScale * 890, fhScale * 25), sfLeft);		
			}

			// The heading band runs from y 65 to y 90; data rows start at 90.
			ev.Graphics.DrawLine(p,fwScale * 1 , fhScale * 65, fwScale * 900, fhScale * 65);
			
			// iX is the running left edge in layout units, and each visible column adds its width.
			// Text sits 2 units in from the edge, with the width reduced by 2. The headings, both
			// row types and the border lines walk the columns in this same order with the same
			// flags, so adding or moving a column means changing all four places.
			iX = 0;

			if(m_bShowItem)
			{
				strPrint = "ลำดับ";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65, fwScale * (m_iColumnItemWidth - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfRight,1);
				iX = iX + m_iColumnItemWidth;
			}

			if(m_bShowPicName)
			{
				strPrint = "Picture";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65,	fwScale * (m_iColumnPicNameWidth - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfLeft,1);
				iX = iX + m_iColumnPicNameWidth;
			}

			if(m_bShowID)
			{
				strPrint = "ID";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65,	fwScale * (m_iColumnIDWidth - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfRight,1);
				iX = iX + m_iColumnIDWidth;
			}

			if(m_bShowProductCode)
			{
                strPrint = "รหัสสินค้า";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65, fwScale * (m_iColumnProductCodeWidth - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfLeft,1);
				iX = iX + m_iColumnProductCodeWidth;
			}
			
			if(m_bShowBarcode)
			{
				strPrint = "Barcode";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65,	fwScale * (m_iColumnBarcodeWidth - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfLeft,1);
				iX = iX + m_iColumnBarcodeWidth;
			}

			if(m_bShowName)
			{
				strPrint = "ชื่อสินค้า";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65,	fwScale * (m_iColumnNameWidth - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfLeft,1);
				iX = iX + m_iColumnNameWidth;
			}

			if(m_bShowProductColor)
			{
				strPrint = "สี";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65, fwScale * (m_iColumnProductColorWidth - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfLeft,1);
				iX = iX + m_iColumnProductColorWidth;
			}

			if(m_bShowProductSize)
			{
				strPrint = "ขนาด";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65, fwScale * (m_iColumnProductSizeWidth - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfLeft,1);
				iX = iX + m_iColumnProductSizeWidth;
			}

			if(m_bShowNumStock)
			{
				strPrint = "จำนวน Stock";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65, fwScale * (m_iColumnNumStockWidth - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfRight,1);
				iX = iX + m_iColumnNumStockWidth;
			}

			if(m_bShowPrice1)
			{
				strPrint = "ราคาขาย 1";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65, fwScale * (m_iColumnPrice1Width - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfRight,1);
				iX = iX + m_iColumnPrice1Width;
			}

			if(m_bShowPrice2)
			{
				strPrint = "ราคาขาย 2";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65, fwScale * (m_iColumnPrice2Width - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfRight,1);
				iX = iX + m_iColumnPrice2Width;
			}

			if(m_bShowPrice3)
			{
				strPrint = "ราคาขาย 3";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65, fwScale * (m_iColumnPrice3Width - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfRight,1);
				iX = iX + m_iColumnPrice3Width;
			}

			if(m_bShowPrice4)
			{
				strPrint = "ราคาขาย 4";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65, fwScale * (m_iColumnPrice4Width - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfRight,1);
				iX = iX + m_iColumnPrice4Width;
			}

			if(m_bShowPrice5)
			{
				strPrint = "ราคาขาย 5";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65, fwScale * (m_iColumnPrice5Width - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfRight,1);
				iX = iX + m_iColumnPrice5Width;
			}

			if(m_bShowMinPrice)
			{
				strPrint = "ราคาขายต่ำสุด";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65, fwScale * (m_iColumnMinPriceWidth - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfRight,1);
				iX = iX + m_iColumnMinPriceWidth;
			}

			if(m_bShowComment)
			{
				strPrint = "หมายเหตุ";
				r = new RectangleF((fwScale * (iX + 2)), fhScale * 65, fwScale * (m_iColumnCommentWidth - 2 ), fhScale * 25);
				myClass.myDrawString(ev.Graphics, r, strPrint,fFontLargeB1,sfLeft,1);
				iX = iX + m_iColumnCommentWidth;
			}

			ev.Graphics.DrawLine(p,fwScale * 1 , fhScale * 90, fwScale * 900, fhScale * 90);

			// The page number sits top right, under the date, and appears only for multi-page
			// prints. iCountPage is the page being drawn.
			if(lTotalPage > 1)
			{
				strPrint = "หน้า " + iCountPage.ToString() + " / " + lTotalPage.ToString();
				ev.Graphics.DrawString(strPrint, fFontNormal2, System.Drawing.Brushes.Black, new RectangleF(fwScale * 600, fhScale * 25, fwScale * 300, fhScale * 25), sfRight);		
			}

			// iCountLine counts rows drawn on this page. iCountItem keeps its value from the
			// previous page, so drawing resumes at the first layout row not yet printed.
			bIsFound = true;
			iCountLine = 0;
			// The loop ends when the table runs out or once the 17th row of the page has been
			// drawn.
			while(iCountItem < PrintDataSet.Tables["Print"].Rows.Count && bIsFound == true )
			{
				iType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
				// TrimEnd(null) strips trailing white space from each stored value before drawing.
				strPicName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PicName"]).TrimEnd(null);
				strItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd(null);
				strID = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ID"]).TrimEnd(null);
				strProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd(null);
				strBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd(null);
				strName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd(null);
				strProductColor = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd(null);
				strProductSize = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd(null);
                strNumStock = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumStock"]).TrimEnd(null);
				strPrice1 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price1"]).TrimEnd(null);
				strPrice2 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price2"]).TrimEnd(null);
				strPrice3 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price3"]).TrimEnd(null);
				strPrice4 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price4"]).TrimEnd(null);
				strPrice5 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price5"]).TrimEnd(null);
				strMinPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["MinPrice"]).TrimEnd(null);
				strComment = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Comment"]).TrimEnd(null);

				// Type 1 rows draw every visible column. A row's top is 90 + iCountLine × 25, so
				// the fifth row on a page (iCountLine 4) starts at y 190.
				if(iType == 1)
				{
					iX = 0;

					if(m_bShowItem)
					{
						r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnItemWidth - 2 ), fhScale * 25);
						myClass.myDrawString(ev.Graphics, r, strItem,f,sfRight,1);
						iX = iX + m_iColumnItemWidth;
					}

					if(m_bShowPicName)
					{
						if(strPicName != "")
						{
							// The picture path is rebuilt the same way as in the layout pass. Only
							// a missing file is caught here, since the file was already loaded
							// once while the rows were built.
							if (strPicName[0] == '\\')
							{
								strPicFileName = myClass.ZenviTraPath.Substring(0 ,myClass.ZenviTraPath.Length - 1)   + strPicName;
							}
							else
							{
								strPicFileName = strPicName;
							}
							
							try
							{
								imgPicture = System.Drawing.Image.FromFile(strPicFileName);
							}
							catch(System.IO.FileNotFoundException)
							{
								imgPicture = null;
							}

							if(imgPicture != null)
							{
								fPicHeight = imgPicture.Height;
								fPicWidth = imgPicture.Width;

								// The picture box is the column width less 4 units, by 71 units,
								// which is just under three 25-unit rows. The image's pixel size
								// is compared directly against these scaled sizes.
								float fForWidth = (m_iColumnPicNameWidth - 4);
								float fForHeight  = 71;

								// The image is shrunk to fit the height first and then, if still
								// too wide, the width, keeping its aspect ratio; an image already
								// inside the box is drawn at its own size. For example, with both
								// scales 1, a column of 80 (box width 76) and a 200 by 300 image:
								// fitting the height gives 47.3 by 71, which already fits the
								// width.
								if(fPicHeight > fhScale * fForHeight)
								{
									fPicWidth = fPicWidth * (fhScale * fForHeight) / fPicHeight;
									fPicHeight = fhScale * fForHeight;
								}

								if(fPicWidth > fwScale * fForWidth)
								{
									fPicHeight = (fPicHeight * (fwScale * fForWidth) / fPicWidth) ;
									fPicWidth = fwScale * fForWidth;
								}

								// This left margin centres a narrow image. For the 47.3-wide
								// example it is (76 - 47.3) / 2, about 14.3.
								if(fPicWidth < (fwScale * fForWidth ))
								{
									fSpaceL =  ((fwScale * fForWidth) - fPicWidth) / 2 ;
								}
								else
								{
									fSpaceL = 0;
								}

								// The image is drawn 2 units below the row top, so it extends down
								// into the padding rows reserved under this item.
								ev.Graphics.DrawImage(imgPicture,(fwScale * (iX + 2)) + fSpaceL, (fhScale * (90 + (iCountLine * 25) +2)), fPicWidth, fPicHeight);

								// Disposing right after drawing releases the file, which
								// Image.FromFile otherwise keeps open.
								imgPicture.Dispose();
								imgPicture  = null;
							}

						}
						iX = iX + m_iColumnPicNameWidth;
					}

					if(m_bShowID)
					{
						r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnIDWidth - 2 ), fhScale * 25);
						myClass.myDrawString(ev.Graphics, r, strID,f,sfRight,1);
						iX = iX + m_iColumnIDWidth;
					}

					if(m_bShowProductCode)
					{
                        r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnProductCodeWidth - 2), fhScale * 25);
                        myClass.myDrawString(ev.Graphics, r, strProductCode, f, sfLeft, 1);
						iX = iX + m_iColumnProductCodeWidth;
					}
					
					if(m_bShowBarcode)
					{
						r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnBarcodeWidth - 2 ), fhScale * 25);
						myClass.myDrawString(ev.Graphics, r, strBarcode,f,sfLeft,1);
						iX = iX + m_iColumnBarcodeWidth;
					}

					if(m_bShowName)
					{
						r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnNameWidth - 2 ), fhScale * 25);
						myClass.myDrawString(ev.Graphics, r, strName,f,sfLeft,1);
						iX = iX + m_iColumnNameWidth;
					}

					if(m_bShowProductColor)
					{
						r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnProductColorWidth - 2 ), fhScale * 25);
						myClass.myDrawString(ev.Graphics, r, strProductColor,f,sfLeft,1);
						iX = iX + m_iColumnProductColorWidth;
					}

					if(m_bShowProductSize)
					{
						r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnProductSizeWidth - 2 ), fhScale * 25);
						myClass.myDrawString(ev.Graphics, r, strProductSize,f,sfLeft,1);
						iX = iX + m_iColumnProductSizeWidth;
					}

					// Stock, prices 2 to 5 and the minimum price are printed only when the
					// matching m_bCan flag is set. Without it the cell stays blank, but its width
					// is still added so later columns do not shift.
					if(m_bShowNumStock)
					{
						if(m_bCanViewNumStock == true)
						{
							r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnNumStockWidth - 2 ), fhScale * 25);
                            myClass.myDrawString(ev.Graphics, r, strNumStock, f, sfRight, 1);
						}
						iX = iX + m_iColumnNumStockWidth;
					}

					if(m_bShowPrice1)
					{
						r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnPrice1Width - 2 ), fhScale * 25);
						myClass.myDrawString(ev.Graphics, r, strPrice1,f,sfRight,1);
						iX = iX + m_iColumnPrice1Width;
					}

					if(m_bShowPrice2)
					{
						if(m_bCanUseProductPrice2 == true)
						{
							r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnPrice2Width - 2 ), fhScale * 25);
							myClass.myDrawString(ev.Graphics, r, strPrice2,f,sfRight,1);
						}
						iX = iX + m_iColumnPrice2Width;
					}

					if(m_bShowPrice3)
					{
						if(m_bCanUseProductPrice3 == true)
						{
							r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnPrice3Width - 2 ), fhScale * 25);
							myClass.myDrawString(ev.Graphics, r, strPrice3,f,sfRight,1);
						}
						iX = iX + m_iColumnPrice3Width;
					}

					if(m_bShowPrice4)
					{
						if(m_bCanUseProductPrice4 == true)
						{
							r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnPrice4Width - 2 ), fhScale * 25);
							myClass.myDrawString(ev.Graphics, r, strPrice4,f,sfRight,1);
						}
						iX = iX + m_iColumnPrice4Width;
					}

					if(m_bShowPrice5)
					{
						if(m_bCanUseProductPrice5 == true)
						{
							r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnPrice5Width - 2 ), fhScale * 25);
							myClass.myDrawString(ev.Graphics, r, strPrice5,f,sfRight,1);
						}
						iX = iX + m_iColumnPrice5Width;
					}

					if(m_bShowMinPrice)
					{
						if(m_bCanViewMinPrice == true)
						{
							r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnMinPriceWidth - 2 ), fhScale * 25);
							myClass.myDrawString(ev.Graphics, r, strMinPrice,f,sfRight,1);
						}
						iX = iX + m_iColumnMinPriceWidth;
					}

					if(m_bShowComment)
					{

						r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnCommentWidth - 2 ), fhScale * 25);
						myClass.myDrawString(ev.Graphics, r, strComment,f,sfLeft,1);
						iX = iX + m_iColumnCommentWidth;
					}
					// With borders on, each item gets a rule at the top of its first row.
					// Continuation rows get none, so an item's wrapped lines read as one block.
					if(bPrintBorder == true)
					{
						ev.Graphics.DrawLine(p,fwScale * 1 , fhScale * (90 + (iCountLine * 25)), fwScale * 900, fhScale * (90 + (iCountLine * 25)));
					}
				}
				else if(iType == 2)
				{
					// Continuation rows print only the name and comment columns. The other widths
					// are still added so those two land under their headings.
					iX = 0;

					if(m_bShowItem)
					{
						iX = iX + m_iColumnItemWidth;
					}

					if(m_bShowPicName)
					{
						iX = iX + m_iColumnPicNameWidth;
					}

					if(m_bShowID)
					{
						iX = iX + m_iColumnIDWidth;
					}

					if(m_bShowProductCode)
					{
						iX = iX + m_iColumnProductCodeWidth;
					}

					if(m_bShowBarcode)
					{
						iX = iX + m_iColumnBarcodeWidth;
					}

					if(m_bShowName)
					{
						r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnNameWidth - 2 ), fhScale * 25);
						myClass.myDrawString(ev.Graphics, r, strName,f,sfLeft,1);
						iX = iX + m_iColumnNameWidth;
					}

					if(m_bShowProductColor)
					{
						iX = iX + m_iColumnProductColorWidth;
					}

					if(m_bShowProductSize)
					{
						iX = iX + m_iColumnProductSizeWidth;
					}

					if(m_bShowNumStock)
					{
						iX = iX + m_iColumnNumStockWidth;
					}

					if(m_bShowPrice1)
					{
						iX = iX + m_iColumnPrice1Width;
					}
					if(m_bShowPrice2)
					{
						iX = iX + m_iColumnPrice2Width;
					}
					if(m_bShowPrice3)
					{
						iX = iX + m_iColumnPrice3Width;
					}
					if(m_bShowPrice4)
					{
						iX = iX + m_iColumnPrice4Width;
					}
					if(m_bShowPrice5)
					{
						iX = iX + m_iColumnPrice5Width;
					}
					if(m_bShowMinPrice)
					{
						iX = iX + m_iColumnMinPriceWidth;
					}
					if(m_bShowComment)
					{
						r = new RectangleF((fwScale * (iX + 2)), fhScale * (90 + (iCountLine * 25)), fwScale * (m_iColumnCommentWidth - 2 ), fhScale * 25);
						myClass.myDrawString(ev.Graphics, r, strComment,f,sfLeft,1);
						iX = iX + m_iColumnCommentWidth;
					}

				}
				// iCountItem moves past the row just handled, whatever its type.
				iCountItem = iCountItem + 1;

				// After the last row of the whole print, a closing rule goes under it. The
				// exception is when that row was the page's 17th line, where the page's bottom
				// rule already sits.
				if(iCountItem == PrintDataSet.Tables["Print"].Rows.Count)
				{
					if(bPrintBorder == true)
					{
						if(iCountLine < iLineOfPage - 1)
						{
							ev.Graphics.DrawLine(p,fwScale * 1 , fhScale * (90 + ((iCountLine+1) * 25)), fwScale * 900, fhScale * (90 + ((iCountLine+1) * 25)));
						}
					}
				}
				
				// On reaching the 17th row the loop stops without advancing iCountLine.
				if(iCountLine < iLineOfPage - 1)
				{
					iCountLine ++;
				}
				else
				{
					bIsFound = false;
				}
			}	

			// The grid bottom is at y 90 + 17 × 25 = 515 and is drawn on every page, even when
			// fewer rows were printed.
			ev.Graphics.DrawLine(p,fwScale * 1 , fhScale * (90 + (iLineOfPage * 25)), fwScale * 900, fhScale * (90 + (iLineOfPage * 25)));

			// Vertical rules run from the heading top (65) to the grid bottom: one at x 1, one at
			// the left edge of each visible column, and one at x 900.
			if(bPrintBorder == true)
			{
				ev.Graphics.DrawLine(p,fwScale * 1 , fhScale * 65, fwScale * 1, fhScale * (90 + (iLineOfPage * 25)));

				iX = 0;
				if(m_bShowItem)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnItemWidth;
				}

				if(m_bShowPicName)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnPicNameWidth;
				}

				if(m_bShowID)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnIDWidth;
				}

				if(m_bShowProductCode)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnProductCodeWidth;
				}

				if(m_bShowBarcode)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnBarcodeWidth;
				}

				if(m_bShowName)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnNameWidth;
				}

				if(m_bShowProductColor)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnProductColorWidth;
				}

				if(m_bShowProductSize)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnProductSizeWidth;
				}

				if(m_bShowNumStock)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnNumStockWidth;
				}

				if(m_bShowPrice1)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnPrice1Width;
				}
				if(m_bShowPrice2)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnPrice2Width;
				}
				if(m_bShowPrice3)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnPrice3Width;
				}
				if(m_bShowPrice4)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnPrice4Width;
				}
				if(m_bShowPrice5)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnPrice5Width;
				}
				if(m_bShowMinPrice)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnMinPriceWidth;
				}
				if(m_bShowComment)
				{
					ev.Graphics.DrawLine(p,(fwScale * iX) , fhScale * 65, fwScale * iX, fhScale * (90 + (iLineOfPage * 25)));
					iX = iX + m_iColumnCommentWidth;
				}

				ev.Graphics.DrawLine(p,fwScale * 900 , fhScale * 65, fwScale * 900, fhScale * (90 + (iLineOfPage * 25)));

			}

			// More pages follow while the page just drawn is before the last. iCountLine is reset
			// here and again at the start of the next call.
			if(iCountPage < lTotalPage)
			{
				iCountLine = 0;
				iCountPage = iCountPage + 1;
				ev.HasMorePages = true;
			}
			else
			{
				// On the last page the counters return to their starting values (item 0, page 1)
				// so the next print starts from the top. The Print table itself is left as it is.
				ev.HasMorePages = false;
				iCountLine = 0;
				iCountItem = 0;
				iCountPage = 1;
			}
			
	}


	}
}
