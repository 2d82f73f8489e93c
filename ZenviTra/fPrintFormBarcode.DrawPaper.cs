/*
 * Draws the label layout preview straight onto the form: a scaled page showing the grid of labels
 * that fit on it, and an enlarged single label with every enabled component drawn at its stored
 * position and size. Page and label sizes, margins, gaps, and each component's position, size,
 * font size, alignment and show flag are read from form fields. The selected rows of dtGPage and
 * dtGLabel decide which region is filled cyan instead of white. Text components show fixed
 * captions in font families looked up through myClass.GetObjectFromLangDataSet. The two barcode
 * components are drawn as Code 128 bar patterns built from myClass.BarcodeCode128DataSet.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing.Printing;
using Microsoft.Win32;


namespace ZenviTra
{
	public partial class fPrintFormBarcode : System.Windows.Forms.Form
	{
		/// <summary>
		/// Redraws the whole preview on every call. m_fPageWidth, m_fPageHeight, m_fLabelWidth and
		/// m_fLabelHeight are each used as divisors when the preview is fitted to the form.
		/// </summary>
		private void DrawPaper()
		{
			// Nothing is drawn, not even the clear, unless both grids hold at least one row,
			// because the selected row of each is read below to choose the highlight.
			if (dtGPage.RowCount > 0 && dtGLabel.RowCount > 0)
			{
				// myPen outlines the labels and components; the page border and the label view
				// border each get a pen of their own.
				Pen myPen = new Pen(Color.Black);
				Graphics myGraphics;
				// fXYRatio and fDisplayRatio first hold the page preview scale, in pixels per page
				// unit across and down. They are later overwritten with the label view scale, so
				// every page drawing step must run before that reassignment.
				float fXYRatio = 0;
				float fDisplayRatio = 0;
				float fX = 0;
				float fY = 0;
				//
				int lMaxX;
				int lMaxY;
				int lNumLabelInColumn;
				int lNumLabelInRow;
				int lMaxXInLabel;
				int lMaxYInLabel;
				float fDisplayLabelX = 0;
				float fDisplayLabelY = 0;
				String sFullText = "";
				StringFormat myStringFormat = new StringFormat();
				SizeF myTextSize;
				float fDecentSize = 0;
				String sPageName = "";
				String sLabelName = "";
				String sDrawingPart = "";
				DataRow[] drF = null;
				String sF = "";
				// These hold the barcode check character work: lSum is the running weighted sum,
				// lF is one character's table value, and lSumMod is the sum reduced modulo 103.
				Int64 lSum = 0;
				Int64 lF = 0;
				Int64 lSumMod = 0;
				// fPixelWidth is the whole-pixel width of one barcode module, and fBarcodeOffsetX
				// is the left padding that centres the bars in the component box.
				float fPixelWidth = 0;
				float fBarcodeOffsetX = 0;
				String sDrawingComponent = "";
				//
				String sDrawingFontsName = "";
				// Only the family name is taken from myFonts; each drawn string builds a new Font
				// from that name with its own size.
				Font myFonts = null;
				//
				sPageName = System.Convert.ToString(dtGPage.GetRow(dtGPage.Row).Cells["GroupID"].Value).TrimEnd();
				// sPageName, read just above from GroupID, decides whether the whole page or every
				// label is highlighted. All three values have trailing spaces trimmed and are then
				// compared exactly, including case.
				sLabelName = System.Convert.ToString(dtGPage.GetRow(dtGPage.Row).Cells["ID"].Value).TrimEnd();
				// The ID of the selected dtGLabel row names the single region to highlight in the
				// label view: either the label itself or one component.
				sDrawingComponent = System.Convert.ToString(dtGLabel.GetRow(dtGLabel.Row).Cells["ID"].Value).TrimEnd(); //Link Component
				//
				myGraphics = CreateGraphics();
				// The Graphics is made for the form itself, so the form does not keep what is
				// drawn; any later repaint of this area wipes it until DrawPaper runs again.
				// Clearing to the control colour removes the previous preview first.
				myGraphics.Clear(System.Drawing.SystemColors.Control);
				//
				lMaxX = dtGPage.Right;
				// The page preview first takes the full width up to dtGPage's right edge and
				// derives its height from the page aspect ratio. If that height would reach within
				// 5 pixels of lbPagePosition, the height is capped there and the width is derived
				// back from it. Example: a 210 by 297 page with dtGPage.Right at 300 gives a
				// height of 424. With lbPagePosition.Top at 400 the cap is 395, and the width
				// becomes 395 * 210 / 297 = 279 after truncation.
				lMaxY = lbPagePosition.Top - 5;
				lMaxY = (int) (lMaxX * m_fPageHeight / m_fPageWidth);
				if (lMaxY > lbPagePosition.Top - 5)
				{
					lMaxY = lbPagePosition.Top - 5;
					lMaxX = (int) (lMaxY * m_fPageWidth / m_fPageHeight);
				}
				// Two scales are kept because the integer truncation above can make them differ
				// slightly. Every x and width below is multiplied by fXYRatio, and every y and
				// height by fDisplayRatio. With the 279 by 395 preview of a 210 by 297 page, both
				// come out near 1.33.
				fXYRatio = lMaxX / m_fPageWidth;	//Save Pixel to mm Ratio, For Check Mouse Drag Found Cuurent Cnavas
				fDisplayRatio = lMaxY / m_fPageHeight;	//Save Pixel to mm Ratio, For Check Mouse Drag Found Cuurent Cnavas
				// The page background turns cyan only when GroupID is exactly "Page"; any other
				// value leaves it white.
				if (sPageName == "Page")
				{	//Page and Select
					myGraphics.FillRectangle(new SolidBrush(Color.Cyan), 0, 0, lMaxX + 1, lMaxY + 1);
				}
				else
				{	//Page and unselect
					myGraphics.FillRectangle(new SolidBrush(Color.White), 0, 0, lMaxX + 1, lMaxY + 1);
				}
				myGraphics.DrawRectangle(new Pen(Color.Black), 0, 0, lMaxX + 1, lMaxY + 1);
				// The number of labels across is the width inside the left and right margins
				// divided by one label plus one gap, truncated. Example: width 210, margins 5 and
				// 5, label 60 and gap 5 give 200 / 65 = 3.07, so 3 labels. A zero or negative
				// label-plus-gap size sets the count to zero instead of dividing, and then no
				// labels are drawn.
				if (m_fLabelWidth + m_fGapWidth > 0)
				{
					lNumLabelInColumn = (int) ((m_fPageWidth - m_fMarginsLeft - m_fMarginsRight) / (m_fLabelWidth + m_fGapWidth));
				}
				else
				{
					lNumLabelInColumn = 0;
				}
				// Labels down the page are counted the same way, from the page height, the top and
				// bottom margins, the label height and the vertical gap.
				if (m_fLabelHeight + m_fGapHeight > 0)
				{
					lNumLabelInRow = (int) ((m_fPageHeight - m_fMarginsTop - m_fMarginsButtom) / (m_fLabelHeight + m_fGapHeight));
				}
				else
				{
					lNumLabelInRow = 0;
				}
				// The total per page is kept in m_lNumLabelPerPage, and the lbLabel caption is
				// rebuilt on every call to show the same number.
				m_lNumLabelPerPage = lNumLabelInColumn * lNumLabelInRow;
				lbLabel.Text = "Label (ฉลาก) : ทั้งหมด " + m_lNumLabelPerPage.ToString() + " ดวง";
				//
				for (int i = 0; i < lNumLabelInColumn; i++)
				{
					// i walks the labels across and j walks them down, so the grid is filled one
					// column at a time. Positions are worked out in page units and scaled only
					// when drawn.
					for (int j = 0; j < lNumLabelInRow; j++)
					{
						// Each label starts after the margin plus i whole label-and-gap steps.
						// With margin 5, label 60 and gap 5, the third label across (i = 2) starts
						// at 5 + 2 * 65 = 135.
						fX = m_fMarginsLeft + i * (m_fLabelWidth + m_fGapWidth);
						fY = m_fMarginsTop + j * (m_fLabelHeight + m_fGapHeight);
						// When GroupID is "Label", all labels are highlighted together; no single
						// label is singled out.
						if (sPageName == "Label")
						{	//Label and Select
							myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fXYRatio * fX, fDisplayRatio * fY, fXYRatio * m_fLabelWidth, fDisplayRatio * m_fLabelHeight);
						}
						else
						{	//Label and unselect
							myGraphics.FillRectangle(new SolidBrush(Color.White), fXYRatio * fX, fDisplayRatio * fY, fXYRatio * m_fLabelWidth, fDisplayRatio * m_fLabelHeight);
						}
						//FillRectangle Cover Fill and Line strength
						myGraphics.DrawRectangle(myPen, fXYRatio * fX, fDisplayRatio * fY, fXYRatio * m_fLabelWidth, fDisplayRatio * m_fLabelHeight);
					}
				}
				//
				lMaxXInLabel = (btImportFromFile.Left - 5 - dtGLabel.Left);
				// The enlarged label view starts from the width between dtGLabel's left edge and 5
				// pixels before btImportFromFile. It then derives its height from the label aspect
				// ratio, caps that height to the space between 2 pixels under lbLabel and 5 pixels
				// above lbPositionInLabel, and recomputes the width when capped, as the page
				// preview does.
				lMaxYInLabel = lbPositionInLabel.Top - 5 - (lbLabel.Bottom + 2);
				lMaxYInLabel = (int) (lMaxXInLabel * m_fLabelHeight / m_fLabelWidth);
				if (lMaxYInLabel > lbPositionInLabel.Top - 5 - (lbLabel.Bottom + 2))
				{
					lMaxYInLabel = lbPositionInLabel.Top - 5 - (lbLabel.Bottom + 2);
					lMaxXInLabel = (int) (lMaxYInLabel * m_fLabelWidth / m_fLabelHeight);
				}
				// From here on the ratios are in pixels per label unit. Example: a label 50 units
				// wide in a 400 pixel view gives 8, so a component at X 10 starts 80 pixels right
				// of the view's left edge.
				fXYRatio = lMaxXInLabel / m_fLabelWidth;	//Save Real Pixel to Mm Scale For Check Mouse Point Found Currect Cavas
				fDisplayRatio = lMaxYInLabel / m_fLabelHeight;	//Save Real Pixel to Mm Scale For Check Mouse Point Found Currect Cavas
				// Top-left corner of the label view on the form, lined up with dtGLabel's left
				// edge and 2 pixels under lbLabel; every component offset is added to it.
				fDisplayLabelX = dtGLabel.Left;
				fDisplayLabelY = lbLabel.Bottom + 2;
				// The label background is highlighted only when the selected dtGLabel ID is
				// "Label"; a component ID highlights just that component's box instead.
				if (sDrawingComponent == "Label")
				{	//Label and Select
					myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX, fDisplayLabelY, lMaxXInLabel + 1, lMaxYInLabel + 1);
				}
				else
				{	//Label and unselect
					myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX, fDisplayLabelY, lMaxXInLabel + 1, lMaxYInLabel + 1);
				}
				myGraphics.DrawRectangle(new Pen(Color.Black), fDisplayLabelX, fDisplayLabelY, lMaxXInLabel + 1, lMaxYInLabel + 1);
				// All later drawing is clipped to the label view, without the extra pixel used by
				// its border. A component whose stored box reaches past the label is cut at the
				// label edge rather than spilling onto the rest of the form.
				myGraphics.SetClip(new Rectangle((int) fDisplayLabelX, (int) fDisplayLabelY, lMaxXInLabel, lMaxYInLabel)); //Drawing only in (- size)
				//
				//
				//Company Name
				if (m_bShowCompanyName == true)
				{	//Is Show
					// Each enabled text component follows the same steps: a cyan or white box
					// chosen by selection, a black outline, a fixed caption, an alignment, a font
					// lookup, and then the caption drawn inside the scaled box. Component X and Y
					// are offsets from the label's top-left corner in label units.
					if (sDrawingComponent == "CompanyName")
					{	//Page and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fCompanyNameX, fDisplayLabelY + fDisplayRatio * m_fCompanyNameY, fXYRatio * m_fCompanyNameWidth, fDisplayRatio * m_fCompanyNameHeight);
					}
					else
					{	//Page and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fCompanyNameX, fDisplayLabelY + fDisplayRatio * m_fCompanyNameY, fXYRatio * m_fCompanyNameWidth, fDisplayRatio * m_fCompanyNameHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fCompanyNameX, fDisplayLabelY + fDisplayRatio * m_fCompanyNameY, fXYRatio * m_fCompanyNameWidth, fDisplayRatio * m_fCompanyNameHeight);
					//
					sFullText = "Company Name";
					// The stored alignment is a float compared with enum values. 0
					// (HorizontalAlignment.Left) gives Near, 1 (StringAlignment.Center) gives
					// Center, and any other value gives Far. myStringFormat is shared, so each
					// component sets its own alignment before drawing.
					if (m_fCompanyNameAlignment == (float) HorizontalAlignment.Left)
					{
						myStringFormat.Alignment = StringAlignment.Near;
					}
					else if (m_fCompanyNameAlignment == (float) StringAlignment.Center)
					{
						myStringFormat.Alignment = StringAlignment.Center;
					}
					else
					{
						myStringFormat.Alignment = StringAlignment.Far;
					}
					myStringFormat.LineAlignment = StringAlignment.Near;
					// The size comes from m_fCompanyNameFontsSize in points, the unit the Font
					// constructor uses by default, and not from the looked-up font.
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CompanyName", 0, out sDrawingFontsName, out myFonts);
					// DrawString wraps the caption inside the scaled box and clips any text that
					// falls outside that layout rectangle.
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, m_fCompanyNameFontsSize), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fCompanyNameX, fDisplayLabelY + fDisplayRatio * m_fCompanyNameY, fXYRatio * m_fCompanyNameWidth, fDisplayRatio * m_fCompanyNameHeight), myStringFormat);
				}
				//Product Name
				if (m_bShowProductName == true)
				{	//Is Show
					// Product Name and each text component after it repeat the Company Name steps
					// with their own fields and their own highlight ID.
					if (sDrawingComponent == "ProductName")
					{	//Page and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fProductNameX, fDisplayLabelY + fDisplayRatio * m_fProductNameY, fXYRatio * m_fProductNameWidth, fDisplayRatio * m_fProductNameHeight);
					}
					else
					{	//Page and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fProductNameX, fDisplayLabelY + fDisplayRatio * m_fProductNameY, fXYRatio * m_fProductNameWidth, fDisplayRatio * m_fProductNameHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fProductNameX, fDisplayLabelY + fDisplayRatio * m_fProductNameY, fXYRatio * m_fProductNameWidth, fDisplayRatio * m_fProductNameHeight);
					//
					sFullText = "Product Name";
					if (m_fProductNameAlignment == (float) HorizontalAlignment.Left)
					{
						myStringFormat.Alignment = StringAlignment.Near;
					}
					else if (m_fProductNameAlignment == (float) StringAlignment.Center)
					{
						myStringFormat.Alignment = StringAlignment.Center;
					}
					else
					{
						myStringFormat.Alignment = StringAlignment.Far;
					}
					myStringFormat.LineAlignment = StringAlignment.Near;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ProductName", 0, out sDrawingFontsName, out myFonts);
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, m_fProductNameFontsSize), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fProductNameX, fDisplayLabelY + fDisplayRatio * m_fProductNameY, fXYRatio * m_fProductNameWidth, fDisplayRatio * m_fProductNameHeight), myStringFormat);
				}
				//Comment
				if (m_bShowComment == true)
				{	//Is Show
					// The highlight appears only when the selected dtGLabel ID matches this string
					// exactly.
					if (sDrawingComponent == "Comment")
					{	//Page and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fCommentX, fDisplayLabelY + fDisplayRatio * m_fCommentY, fXYRatio * m_fCommentWidth, fDisplayRatio * m_fCommentHeight);
					}
					else
					{	//Page and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fCommentX, fDisplayLabelY + fDisplayRatio * m_fCommentY, fXYRatio * m_fCommentWidth, fDisplayRatio * m_fCommentHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fCommentX, fDisplayLabelY + fDisplayRatio * m_fCommentY, fXYRatio * m_fCommentWidth, fDisplayRatio * m_fCommentHeight);
					//
					sFullText = "Comment";
					if (m_fCommentAlignment == (float) HorizontalAlignment.Left)
					{
						myStringFormat.Alignment = StringAlignment.Near;
					}
					else if (m_fCommentAlignment == (float) StringAlignment.Center)
					{
						myStringFormat.Alignment = StringAlignment.Center;
					}
					else
					{
						myStringFormat.Alignment = StringAlignment.Far;
					}
					myStringFormat.LineAlignment = StringAlignment.Near;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", 0, out sDrawingFontsName, out myFonts);
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, m_fCommentFontsSize), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fCommentX, fDisplayLabelY + fDisplayRatio * m_fCommentY, fXYRatio * m_fCommentWidth, fDisplayRatio * m_fCommentHeight), myStringFormat);
				}
				//Product Code
				if (m_bShowProductCode == true)
				{	//Is Show
					// The product code component is drawn as plain text, not as bars.
					if (sDrawingComponent == "ProductCode")
					{	//Page and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fProductCodeX, fDisplayLabelY + fDisplayRatio * m_fProductCodeY, fXYRatio * m_fProductCodeWidth, fDisplayRatio * m_fProductCodeHeight);
					}
					else
					{	//Page and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fProductCodeX, fDisplayLabelY + fDisplayRatio * m_fProductCodeY, fXYRatio * m_fProductCodeWidth, fDisplayRatio * m_fProductCodeHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fProductCodeX, fDisplayLabelY + fDisplayRatio * m_fProductCodeY, fXYRatio * m_fProductCodeWidth, fDisplayRatio * m_fProductCodeHeight);
					//
					sFullText = "Product Code";
					if (m_fProductCodeAlignment == (float) HorizontalAlignment.Left)
					{
						myStringFormat.Alignment = StringAlignment.Near;
					}
					else if (m_fProductCodeAlignment == (float) StringAlignment.Center)
					{
						myStringFormat.Alignment = StringAlignment.Center;
					}
					else
					{
						myStringFormat.Alignment = StringAlignment.Far;
					}
					myStringFormat.LineAlignment = StringAlignment.Near;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ProductCode", 0, out sDrawingFontsName, out myFonts);
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, m_fProductCodeFontsSize), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fProductCodeX, fDisplayLabelY + fDisplayRatio * m_fProductCodeY, fXYRatio * m_fProductCodeWidth, fDisplayRatio * m_fProductCodeHeight), myStringFormat);
				}
				//Barcode
				if (m_bShowBarcode == true)
				{	//Is Show
					// The barcode box is highlighted like the text components. Its contents are a
					// bar pattern encoding the caption "Barcode", with the caption itself printed
					// under the bars.
					if (sDrawingComponent == "Barcode")
					{	//Page and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fBarcodeX, fDisplayLabelY + fDisplayRatio * m_fBarcodeY, fXYRatio * m_fBarcodeWidth, fDisplayRatio * m_fBarcodeHeight);
					}
					else
					{	//Page and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fBarcodeX, fDisplayLabelY + fDisplayRatio * m_fBarcodeY, fXYRatio * m_fBarcodeWidth, fDisplayRatio * m_fBarcodeHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fBarcodeX, fDisplayLabelY + fDisplayRatio * m_fBarcodeY, fXYRatio * m_fBarcodeWidth, fDisplayRatio * m_fBarcodeHeight);
					//
					sFullText = "Barcode";
					// sDrawingPart collects one character per module, and '1' marks a bar module
					// that is painted black. It and lSum are reset so nothing carries over between
					// the two barcode components.
					sDrawingPart = "";
					lSum = 0;
					// Each symbol is added as bar and space weights, which
					// myClass.GetBarAndSpaceFromBarSpaceWeights expands into modules. The start
					// and stop patterns are written in directly, and the checksum starts at 104,
					// the value paired with this start pattern.
					sDrawingPart += myClass.GetBarAndSpaceFromBarSpaceWeights("211214");
					lSum += 104;
					for (int i = 0; i <= sFullText.Length - 1; i++)
					{
						// Each caption character is looked up in the Code128 table by its
						// character code, for example 66 for 'B'. A matching row gives the symbol
						// value used in the checksum and the weights used for drawing.
						drF = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("ASCII = " + ((Int64) sFullText[i]).ToString());
						sF = "";
						lF = 0;
						// If a character has no row in the table, it adds an empty weight string
						// to the pattern and nothing to the checksum, because lF stays 0.
						if (drF.Length > 0)
						{
							lF = System.Convert.ToInt32(drF[0]["Value"]);
							sF = System.Convert.ToString(drF[0]["BarSpaceWeights"]).TrimEnd();
						}
						sDrawingPart += myClass.GetBarAndSpaceFromBarSpaceWeights(sF);
						// Each value is weighted by its 1-based position. For two characters with
						// values 34 and 65, the sum is 104 + 34 * 1 + 65 * 2 = 268.
						lSum += lF * (i + 1);
					}
					// The check value is the weighted sum modulo 103, which lies in 0 to 102 for a
					// non-negative sum. Continuing the example, 268 % 103 = 62.
					lSumMod = lSum % 103;
					// The check symbol is found by table value rather than by character code. An
					// unmatched value again contributes an empty weight string.
					drF = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("Value = " + lSumMod.ToString());
					sF = "";
					if (drF.Length > 0)
					{
						sF = System.Convert.ToString(drF[0]["BarSpaceWeights"]).TrimEnd();
					}
					sDrawingPart += myClass.GetBarAndSpaceFromBarSpaceWeights(sF);
					// The stop pattern closes the symbol after the check character.
					sDrawingPart += myClass.GetBarAndSpaceFromBarSpaceWeights("2331112");
					// The module width is the box's pixel width divided by the module count,
					// rounded down to whole pixels so all modules share one width.
					fPixelWidth = (fXYRatio * m_fBarcodeWidth) / sDrawingPart.Length;
					// A cast to int truncates toward zero, which rounds up only for negative
					// values; that case subtracts one more, so both branches give the floor.
					// Example: 180 pixels over 134 modules gives 1.34, so each module is 1 pixel
					// wide. Fewer pixels than modules gives 0, and no bars are visible.
					if ((int) fPixelWidth > fPixelWidth)
					{	//Problem x.00001
						fPixelWidth = (int) fPixelWidth - 1;
					}
					else
					{
						fPixelWidth = (int) fPixelWidth;
					}
					// The leftover width is split evenly on both sides to centre the pattern: (180
					// - 134 * 1) / 2 = 23 pixels of padding in that example.
					fBarcodeOffsetX = ((fXYRatio * m_fBarcodeWidth) - (fPixelWidth * sDrawingPart.Length)) / 2;
					for (int i = 0; i <= sDrawingPart.Length - 1; i++)
					{
						// Only bar modules are painted; space modules show the white or cyan fill
						// beneath.
						if (sDrawingPart[i] == '1')
						{
							// Each bar sits i module widths from the padded left edge and fills
							// the top 70% of the box height, leaving the lower part for the
							// caption.
							myGraphics.FillRectangle(new SolidBrush(Color.Black), fDisplayLabelX + fXYRatio * m_fBarcodeX + fBarcodeOffsetX + i * fPixelWidth, fDisplayLabelY + fDisplayRatio * m_fBarcodeY, fPixelWidth, fDisplayRatio * m_fBarcodeHeight * 0.7f);
						}
					}
					//Fill Text (Max Size)
					myTextSize = new SizeF(0, 0);
					// The caption font size grows in 0.1 steps from zero. It stops once the
					// measured text reaches the full box width, or once its height divided by 1.3
					// reaches half the box height.
					fDecentSize = 0;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Barcode", 0, out sDrawingFontsName, out myFonts);
					while (myTextSize.Width < (fXYRatio * m_fBarcodeWidth) && (myTextSize.Height / 1.3) < (fDisplayRatio * m_fBarcodeHeight * 0.5f))
					{
						fDecentSize += (float) 0.1;
						myTextSize = myGraphics.MeasureString(sFullText, new Font(myFonts.Name, fDecentSize, FontStyle.Regular));
					}
					// The last step passed a limit, so one step is taken back. myTextSize still
					// holds the measurement at the larger size, and that is what the vertical
					// placement below uses.
					fDecentSize -= (float) 0.1;
					myStringFormat.Alignment = StringAlignment.Center;
					// The caption is centred across the box. Its layout box starts at the 70%
					// line, raised by the measured text height divided by 3.2, so it can overlap
					// the bottom of the bars. LineAlignment stays Near from the earlier components
					// or the StringFormat default.
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, fDecentSize, FontStyle.Regular), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fBarcodeX, fDisplayLabelY + fDisplayRatio * m_fBarcodeY + fDisplayRatio * m_fBarcodeHeight * 0.7f - myTextSize.Height / 3.2f, fXYRatio * m_fBarcodeWidth, fDisplayRatio * m_fBarcodeHeight * 0.5f), myStringFormat);
				}
				//Price
				if (m_bShowPrice == true)
				{	//Is Show
					// Price follows the same text component steps, with its own fields and the
					// "Price" font key.
					if (sDrawingComponent == "Price")
					{	//Page and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fPriceX, fDisplayLabelY + fDisplayRatio * m_fPriceY, fXYRatio * m_fPriceWidth, fDisplayRatio * m_fPriceHeight);
					}
					else
					{	//Page and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fPriceX, fDisplayLabelY + fDisplayRatio * m_fPriceY, fXYRatio * m_fPriceWidth, fDisplayRatio * m_fPriceHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fPriceX, fDisplayLabelY + fDisplayRatio * m_fPriceY, fXYRatio * m_fPriceWidth, fDisplayRatio * m_fPriceHeight);
					//
					sFullText = "Price";
					if (m_fPriceAlignment == (float) HorizontalAlignment.Left)
					{
						myStringFormat.Alignment = StringAlignment.Near;
					}
					else if (m_fPriceAlignment == (float) StringAlignment.Center)
					{
						myStringFormat.Alignment = StringAlignment.Center;
					}
					else
					{
						myStringFormat.Alignment = StringAlignment.Far;
					}
					myStringFormat.LineAlignment = StringAlignment.Near;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Price", 0, out sDrawingFontsName, out myFonts);
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, m_fPriceFontsSize), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fPriceX, fDisplayLabelY + fDisplayRatio * m_fPriceY, fXYRatio * m_fPriceWidth, fDisplayRatio * m_fPriceHeight), myStringFormat);
				}
				//Warranty
				if (m_bShowWarranty == true)
				{	//Is Show
					// Warranty follows the same text component steps, with its own fields and the
					// "Warranty" font key.
					if (sDrawingComponent == "Warranty")
					{	//Warranty and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fWarrantyX, fDisplayLabelY + fDisplayRatio * m_fWarrantyY, fXYRatio * m_fWarrantyWidth, fDisplayRatio * m_fWarrantyHeight);
					}
					else
					{	//Warranty and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fWarrantyX, fDisplayLabelY + fDisplayRatio * m_fWarrantyY, fXYRatio * m_fWarrantyWidth, fDisplayRatio * m_fWarrantyHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fWarrantyX, fDisplayLabelY + fDisplayRatio * m_fWarrantyY, fXYRatio * m_fWarrantyWidth, fDisplayRatio * m_fWarrantyHeight);
					//
					sFullText = "Warranty";
					if (m_fWarrantyAlignment == (float) HorizontalAlignment.Left)
					{
						myStringFormat.Alignment = StringAlignment.Near;
					}
					else if (m_fWarrantyAlignment == (float) StringAlignment.Center)
					{
						myStringFormat.Alignment = StringAlignment.Center;
					}
					else
					{
						myStringFormat.Alignment = StringAlignment.Far;
					}
					myStringFormat.LineAlignment = StringAlignment.Near;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Warranty", 0, out sDrawingFontsName, out myFonts);
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, m_fWarrantyFontsSize), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fWarrantyX, fDisplayLabelY + fDisplayRatio * m_fWarrantyY, fXYRatio * m_fWarrantyWidth, fDisplayRatio * m_fWarrantyHeight), myStringFormat);
				}
				//Location
				if (m_bShowLocation == true)
				{	//Is Show
					// Location follows the same text component steps; unlike the others, it has no
					// [Copy] counterpart below.
					if (sDrawingComponent == "Location")
					{	//Location and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fLocationX, fDisplayLabelY + fDisplayRatio * m_fLocationY, fXYRatio * m_fLocationWidth, fDisplayRatio * m_fLocationHeight);
					}
					else
					{	//Location and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fLocationX, fDisplayLabelY + fDisplayRatio * m_fLocationY, fXYRatio * m_fLocationWidth, fDisplayRatio * m_fLocationHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fLocationX, fDisplayLabelY + fDisplayRatio * m_fLocationY, fXYRatio * m_fLocationWidth, fDisplayRatio * m_fLocationHeight);
					//
					sFullText = "Location";
					if (m_fLocationAlignment == (float) HorizontalAlignment.Left)
					{
						myStringFormat.Alignment = StringAlignment.Near;
					}
					else if (m_fLocationAlignment == (float) StringAlignment.Center)
					{
						myStringFormat.Alignment = StringAlignment.Center;
					}
					else
					{
						myStringFormat.Alignment = StringAlignment.Far;
					}
					myStringFormat.LineAlignment = StringAlignment.Near;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Location", 0, out sDrawingFontsName, out myFonts);
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, m_fLocationFontsSize), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fLocationX, fDisplayLabelY + fDisplayRatio * m_fLocationY, fXYRatio * m_fLocationWidth, fDisplayRatio * m_fLocationHeight), myStringFormat);
				}
				//Company Name [Copy]
				if (m_bShowCompanyNameCopy == true)
				{	//Is Show
					// Each [Copy] component has its own position, size, font size, alignment and
					// show fields, but looks up its font under its original's key. A copy
					// therefore uses the same font family as its original.
					if (sDrawingComponent == "CompanyNameCopy")
					{	//Page and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fCompanyNameCopyX, fDisplayLabelY + fDisplayRatio * m_fCompanyNameCopyY, fXYRatio * m_fCompanyNameCopyWidth, fDisplayRatio * m_fCompanyNameCopyHeight);
					}
					else
					{	//Page and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fCompanyNameCopyX, fDisplayLabelY + fDisplayRatio * m_fCompanyNameCopyY, fXYRatio * m_fCompanyNameCopyWidth, fDisplayRatio * m_fCompanyNameCopyHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fCompanyNameCopyX, fDisplayLabelY + fDisplayRatio * m_fCompanyNameCopyY, fXYRatio * m_fCompanyNameCopyWidth, fDisplayRatio * m_fCompanyNameCopyHeight);
					//
					sFullText = "Company Name [Copy]";
					if (m_fCompanyNameCopyAlignment == (float) HorizontalAlignment.Left)
					{
						myStringFormat.Alignment = StringAlignment.Near;
					}
					else if (m_fCompanyNameCopyAlignment == (float) StringAlignment.Center)
					{
						myStringFormat.Alignment = StringAlignment.Center;
					}
					else
					{
						myStringFormat.Alignment = StringAlignment.Far;
					}
					myStringFormat.LineAlignment = StringAlignment.Near;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CompanyName", 0, out sDrawingFontsName, out myFonts);
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, m_fCompanyNameCopyFontsSize), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fCompanyNameCopyX, fDisplayLabelY + fDisplayRatio * m_fCompanyNameCopyY, fXYRatio * m_fCompanyNameCopyWidth, fDisplayRatio * m_fCompanyNameCopyHeight), myStringFormat);
				}
				//Product Name [Copy]
				if (m_bShowProductNameCopy == true)
				{	//Is Show
					if (sDrawingComponent == "ProductNameCopy")
					{	//Page and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fProductNameCopyX, fDisplayLabelY + fDisplayRatio * m_fProductNameCopyY, fXYRatio * m_fProductNameCopyWidth, fDisplayRatio * m_fProductNameCopyHeight);
					}
					else
					{	//Page and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fProductNameCopyX, fDisplayLabelY + fDisplayRatio * m_fProductNameCopyY, fXYRatio * m_fProductNameCopyWidth, fDisplayRatio * m_fProductNameCopyHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fProductNameCopyX, fDisplayLabelY + fDisplayRatio * m_fProductNameCopyY, fXYRatio * m_fProductNameCopyWidth, fDisplayRatio * m_fProductNameCopyHeight);
					//
					sFullText = "Product Name [Copy]";
					if (m_fProductNameCopyAlignment == (float) HorizontalAlignment.Left)
					{
						myStringFormat.Alignment = StringAlignment.Near;
					}
					else if (m_fProductNameCopyAlignment == (float) StringAlignment.Center)
					{
						myStringFormat.Alignment = StringAlignment.Center;
					}
					else
					{
						myStringFormat.Alignment = StringAlignment.Far;
					}
					myStringFormat.LineAlignment = StringAlignment.Near;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ProductName", 0, out sDrawingFontsName, out myFonts);
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, m_fProductNameCopyFontsSize), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fProductNameCopyX, fDisplayLabelY + fDisplayRatio * m_fProductNameCopyY, fXYRatio * m_fProductNameCopyWidth, fDisplayRatio * m_fProductNameCopyHeight), myStringFormat);
				}
				//Comment [Copy]
				if (m_bShowCommentCopy == true)
				{	//Is Show
					if (sDrawingComponent == "CommentCopy")
					{	//Page and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fCommentCopyX, fDisplayLabelY + fDisplayRatio * m_fCommentCopyY, fXYRatio * m_fCommentCopyWidth, fDisplayRatio * m_fCommentCopyHeight);
					}
					else
					{	//Page and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fCommentCopyX, fDisplayLabelY + fDisplayRatio * m_fCommentCopyY, fXYRatio * m_fCommentCopyWidth, fDisplayRatio * m_fCommentCopyHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fCommentCopyX, fDisplayLabelY + fDisplayRatio * m_fCommentCopyY, fXYRatio * m_fCommentCopyWidth, fDisplayRatio * m_fCommentCopyHeight);
					//
					sFullText = "Comment [Copy]";
					if (m_fCommentCopyAlignment == (float) HorizontalAlignment.Left)
					{
						myStringFormat.Alignment = StringAlignment.Near;
					}
					else if (m_fCommentCopyAlignment == (float) StringAlignment.Center)
					{
						myStringFormat.Alignment = StringAlignment.Center;
					}
					else
					{
						myStringFormat.Alignment = StringAlignment.Far;
					}
					myStringFormat.LineAlignment = StringAlignment.Near;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", 0, out sDrawingFontsName, out myFonts);
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, m_fCommentCopyFontsSize), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fCommentCopyX, fDisplayLabelY + fDisplayRatio * m_fCommentCopyY, fXYRatio * m_fCommentCopyWidth, fDisplayRatio * m_fCommentCopyHeight), myStringFormat);
				}
				//Product Code [Copy]
				if (m_bShowProductCodeCopy == true)
				{	//Is Show
					if (sDrawingComponent == "ProductCodeCopy")
					{	//Page and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fProductCodeCopyX, fDisplayLabelY + fDisplayRatio * m_fProductCodeCopyY, fXYRatio * m_fProductCodeCopyWidth, fDisplayRatio * m_fProductCodeCopyHeight);
					}
					else
					{	//Page and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fProductCodeCopyX, fDisplayLabelY + fDisplayRatio * m_fProductCodeCopyY, fXYRatio * m_fProductCodeCopyWidth, fDisplayRatio * m_fProductCodeCopyHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fProductCodeCopyX, fDisplayLabelY + fDisplayRatio * m_fProductCodeCopyY, fXYRatio * m_fProductCodeCopyWidth, fDisplayRatio * m_fProductCodeCopyHeight);
					//
					sFullText = "Product Code [Copy]";
					if (m_fProductCodeCopyAlignment == (float) HorizontalAlignment.Left)
					{
						myStringFormat.Alignment = StringAlignment.Near;
					}
					else if (m_fProductCodeCopyAlignment == (float) StringAlignment.Center)
					{
						myStringFormat.Alignment = StringAlignment.Center;
					}
					else
					{
						myStringFormat.Alignment = StringAlignment.Far;
					}
					myStringFormat.LineAlignment = StringAlignment.Near;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ProductCode", 0, out sDrawingFontsName, out myFonts);
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, m_fProductCodeCopyFontsSize), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fProductCodeCopyX, fDisplayLabelY + fDisplayRatio * m_fProductCodeCopyY, fXYRatio * m_fProductCodeCopyWidth, fDisplayRatio * m_fProductCodeCopyHeight), myStringFormat);
				}
				//Barcode [Copy]
				if (m_bShowBarcodeCopy == true)
				{	//Is Show
					// Barcode [Copy] encodes its own longer caption, spaces and brackets included,
					// so its bar pattern differs from the main barcode's and is fitted to the
					// copy's box.
					if (sDrawingComponent == "BarcodeCopy")
					{	//Page and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fBarcodeCopyX, fDisplayLabelY + fDisplayRatio * m_fBarcodeCopyY, fXYRatio * m_fBarcodeCopyWidth, fDisplayRatio * m_fBarcodeCopyHeight);
					}
					else
					{	//Page and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fBarcodeCopyX, fDisplayLabelY + fDisplayRatio * m_fBarcodeCopyY, fXYRatio * m_fBarcodeCopyWidth, fDisplayRatio * m_fBarcodeCopyHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fBarcodeCopyX, fDisplayLabelY + fDisplayRatio * m_fBarcodeCopyY, fXYRatio * m_fBarcodeCopyWidth, fDisplayRatio * m_fBarcodeCopyHeight);
					//
					sFullText = "Barcode [Copy]";
					// The pattern and sum are cleared again; without this, the copy would append
					// to the main barcode's modules and checksum.
					sDrawingPart = "";
					lSum = 0;
					sDrawingPart += myClass.GetBarAndSpaceFromBarSpaceWeights("211214");
					lSum += 104;
					for (int i = 0; i <= sFullText.Length - 1; i++)
					{
						drF = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("ASCII = " + ((Int64) sFullText[i]).ToString());
						sF = "";
						lF = 0;
						if (drF.Length > 0)
						{
							lF = System.Convert.ToInt32(drF[0]["Value"]);
							sF = System.Convert.ToString(drF[0]["BarSpaceWeights"]).TrimEnd();
						}
						sDrawingPart += myClass.GetBarAndSpaceFromBarSpaceWeights(sF);
						lSum += lF * (i + 1);
					}
					lSumMod = lSum % 103;
					drF = myClass.BarcodeCode128DataSet.Tables["Code128"].Select("Value = " + lSumMod.ToString());
					sF = "";
					if (drF.Length > 0)
					{
						sF = System.Convert.ToString(drF[0]["BarSpaceWeights"]).TrimEnd();
					}
					sDrawingPart += myClass.GetBarAndSpaceFromBarSpaceWeights(sF);
					sDrawingPart += myClass.GetBarAndSpaceFromBarSpaceWeights("2331112");
					// The module width uses the copy's box width, followed by the same floor and
					// centring steps as the main barcode.
					fPixelWidth = (fXYRatio * m_fBarcodeCopyWidth) / sDrawingPart.Length;
					if ((int) fPixelWidth > fPixelWidth)
					{	//Problem x.00001
						fPixelWidth = (int) fPixelWidth - 1;
					}
					else
					{
						fPixelWidth = (int) fPixelWidth;
					}
					fBarcodeOffsetX = ((fXYRatio * m_fBarcodeCopyWidth) - (fPixelWidth * sDrawingPart.Length)) / 2;
					for (int i = 0; i <= sDrawingPart.Length - 1; i++)
					{
						if (sDrawingPart[i] == '1')
						{
							myGraphics.FillRectangle(new SolidBrush(Color.Black), fDisplayLabelX + fXYRatio * m_fBarcodeCopyX + fBarcodeOffsetX + i * fPixelWidth, fDisplayLabelY + fDisplayRatio * m_fBarcodeCopyY, fPixelWidth, fDisplayRatio * m_fBarcodeCopyHeight * 0.7f);
						}
					}
					//Fill Text (Max Size)
					myTextSize = new SizeF(0, 0);
					fDecentSize = 0;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Barcode", 0, out sDrawingFontsName, out myFonts);
					// The caption is fitted to the copy's box with the same 0.1 step search and
					// the same step back afterwards.
					while (myTextSize.Width < (fXYRatio * m_fBarcodeCopyWidth) && (myTextSize.Height / 1.3) < (fDisplayRatio * m_fBarcodeCopyHeight * 0.5f))
					{
						fDecentSize += (float) 0.1;
						myTextSize = myGraphics.MeasureString(sFullText, new Font(myFonts.Name, fDecentSize, FontStyle.Regular));
					}
					fDecentSize -= (float) 0.1;
					myStringFormat.Alignment = StringAlignment.Center;
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, fDecentSize, FontStyle.Regular), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fBarcodeCopyX, fDisplayLabelY + fDisplayRatio * m_fBarcodeCopyY + fDisplayRatio * m_fBarcodeCopyHeight * 0.7f - myTextSize.Height / 3.2f, fXYRatio * m_fBarcodeCopyWidth, fDisplayRatio * m_fBarcodeCopyHeight * 0.5f), myStringFormat);
				}
				//Price [Copy]
				if (m_bShowPriceCopy == true)
				{	//Is Show
					// Price [Copy] uses its own fields and the "Price" font key.
					if (sDrawingComponent == "PriceCopy")
					{	//Page and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fPriceCopyX, fDisplayLabelY + fDisplayRatio * m_fPriceCopyY, fXYRatio * m_fPriceCopyWidth, fDisplayRatio * m_fPriceCopyHeight);
					}
					else
					{	//Page and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fPriceCopyX, fDisplayLabelY + fDisplayRatio * m_fPriceCopyY, fXYRatio * m_fPriceCopyWidth, fDisplayRatio * m_fPriceCopyHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fPriceCopyX, fDisplayLabelY + fDisplayRatio * m_fPriceCopyY, fXYRatio * m_fPriceCopyWidth, fDisplayRatio * m_fPriceCopyHeight);
					//
					sFullText = "Price [Copy]";
					if (m_fPriceCopyAlignment == (float) HorizontalAlignment.Left)
					{
						myStringFormat.Alignment = StringAlignment.Near;
					}
					else if (m_fPriceCopyAlignment == (float) StringAlignment.Center)
					{
						myStringFormat.Alignment = StringAlignment.Center;
					}
					else
					{
						myStringFormat.Alignment = StringAlignment.Far;
					}
					myStringFormat.LineAlignment = StringAlignment.Near;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Price", 0, out sDrawingFontsName, out myFonts);
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, m_fPriceCopyFontsSize), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fPriceCopyX, fDisplayLabelY + fDisplayRatio * m_fPriceCopyY, fXYRatio * m_fPriceCopyWidth, fDisplayRatio * m_fPriceCopyHeight), myStringFormat);
				}
				//Warranty [Copy]
				if (m_bShowWarrantyCopy == true)
				{	//Is Show
					// Warranty [Copy] uses its own fields and the "Warranty" font key.
					if (sDrawingComponent == "WarrantyCopy")
					{	//Warranty and Select
						myGraphics.FillRectangle(new SolidBrush(Color.Cyan), fDisplayLabelX + fXYRatio * m_fWarrantyCopyX, fDisplayLabelY + fDisplayRatio * m_fWarrantyCopyY, fXYRatio * m_fWarrantyCopyWidth, fDisplayRatio * m_fWarrantyCopyHeight);
					}
					else
					{	//Warranty and unselect
						myGraphics.FillRectangle(new SolidBrush(Color.White), fDisplayLabelX + fXYRatio * m_fWarrantyCopyX, fDisplayLabelY + fDisplayRatio * m_fWarrantyCopyY, fXYRatio * m_fWarrantyCopyWidth, fDisplayRatio * m_fWarrantyCopyHeight);
					}
					myGraphics.DrawRectangle(myPen, fDisplayLabelX + fXYRatio * m_fWarrantyCopyX, fDisplayLabelY + fDisplayRatio * m_fWarrantyCopyY, fXYRatio * m_fWarrantyCopyWidth, fDisplayRatio * m_fWarrantyCopyHeight);
					//
					sFullText = "Warranty [Copy]";
					if (m_fWarrantyCopyAlignment == (float) HorizontalAlignment.Left)
					{
						myStringFormat.Alignment = StringAlignment.Near;
					}
					else if (m_fWarrantyCopyAlignment == (float) StringAlignment.Center)
					{
						myStringFormat.Alignment = StringAlignment.Center;
					}
					else
					{
						myStringFormat.Alignment = StringAlignment.Far;
					}
					myStringFormat.LineAlignment = StringAlignment.Near;
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Warranty", 0, out sDrawingFontsName, out myFonts);
					myGraphics.DrawString(sFullText, new Font(myFonts.Name, m_fWarrantyCopyFontsSize), System.Drawing.Brushes.Black, new RectangleF(fDisplayLabelX + fXYRatio * m_fWarrantyCopyX, fDisplayLabelY + fDisplayRatio * m_fWarrantyCopyY, fXYRatio * m_fWarrantyCopyWidth, fDisplayRatio * m_fWarrantyCopyHeight), myStringFormat);
				}
				// Only the Graphics object is released here; the drawn preview stays on screen
				// until the form next repaints that area.
				myGraphics.Dispose();
			}
		}
	}
}
