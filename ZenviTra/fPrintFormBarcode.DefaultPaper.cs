/*
 * Fills the barcode label layout fields with fixed presets, applies single value edits from the
 * page grid, and saves or closes the form. The default button shows a preset picker and copies the
 * chosen preset's page, margin, label and per-element positions into the shared m_ fields. It then
 * syncs the price check boxes and text boxes and calls InitialValue and DrawPaper. Grid edits flow
 * the other way: one edited row updates one field after clamping, then the grid is resized and
 * DrawPaper runs again. The Paint handler also calls DrawPaper, so every repaint draws from
 * whatever the fields hold at that moment.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace ZenviTra
{
    public partial class fPrintFormBarcode : Form
    {
        /// <summary>
        /// Handles the form's Paint event; nothing is read from the event arguments, and the redraw
        /// relies only on the layout fields held by the class.
        /// </summary>
        private void fPrintFormBarcode_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            DrawPaper();
        }

        /// <summary>
        /// Replaces the current layout with one of three built-in presets picked in a modal dialog,
        /// and changes nothing unless the dialog returns OK. Every preset block assigns the same
        /// set of page, margin, label, element and Copy-element fields, so switching presets leaves
        /// none of those fields holding a value from the previous layout.
        /// </summary>
        private void btDefault_Click(object sender, System.EventArgs e)
        {
            // The picker is created fresh on each click; only its combo box index is read after it
            // closes.
            fPrintFormBarcodeDefaultSelect DefaultSelect = new fPrintFormBarcodeDefaultSelect();
            // Starts at 1, but on the OK path, the only path that reads it, it is overwritten by
            // the dialog's selected index before any preset block is tested.
            int DefaultPaperID = 1;

            if (DefaultSelect.ShowDialog() == DialogResult.OK)
            {
                // The combo box position is used directly as the preset number: index 0, 1 or 2
                // selects one of the blocks below. An index of -1 (nothing selected) or above 2
                // matches no block, so the page and element fields keep their old values while the
                // price options below are still reset and the form is redrawn.
                DefaultPaperID = DefaultSelect.cbDefaultPaperSize.SelectedIndex;
                // These price options are reset the same way for every preset, before the
                // paper-specific blocks run: only the first price flag is set and
                // m_bMakeSpaceBetweenProduct is cleared.
                m_bShowPrice1 = true ;
                m_bShowPrice2 = false;
                m_bShowPrice3 = false ;
                m_bMakeSpaceBetweenProduct = false;

                // The prefix gets a fixed non-empty string and the suffix is emptied; both are
                // copied into the text boxes in the refresh step below.
                m_strPricePrefix = "ราคา";
                m_strPriceSuffix = "";

                // Preset 0 is a large 21.0 by 29.7 sheet with small left and top margins, holding
                // labels of 4.9 by 3 in a grid.
                if (DefaultPaperID == 0)
                {
                    // Page
                    m_fPageWidth = (float)21.0;
                    m_fPageHeight = (float)29.7;

                    // Margin
                    m_fMarginsLeft = (float)0.29;
                    // Only the left and top margins are non-zero in this preset; the right and
                    // bottom margins are 0.
                    m_fMarginsTop= (float)0.40;
                    m_fMarginsRight= (float)0 ;
                    m_fMarginsButtom= (float)0;

                    // Label
                    m_fGapWidth	= (float)0.2	;
                    m_fGapHeight	= (float)0.2;
                    // Worked fit: across, four labels and three gaps take 4*4.9 + 3*0.2 = 20.2,
                    // plus the 0.29 left margin gives 20.49, within the 21.0 width; down, nine
                    // labels and eight gaps take 9*3 + 8*0.2 = 28.6, plus the 0.40 top margin
                    // gives 29.0, within 29.7.
                    m_fLabelWidth	= (float)4.9	;
                    m_fLabelHeight	= (float)3;

                    // CompanyName
                    m_bShowCompanyName	= true	;
                    // Y values stack down the 3.0 label: company name at 0, product name at 0.5,
                    // comment at 1, barcode at 1.5 with height 0.9, and price at 2.4 with height
                    // 0.6, so the stack ends at 2.4 + 0.6 = 3.0, exactly the label height.
                    m_fCompanyNameX	= (float)0	;
                    m_fCompanyNameY	= (float)0	;
                    m_fCompanyNameWidth	= (float)4.9 ;
                    m_fCompanyNameHeight	= (float)0.5	;
                    m_fCompanyNameFontsSize	= (float)11;
                    m_fCompanyNameAlignment	= (float)1	;

                    // ProductName
                    m_bShowProductName	= true	;
                    m_fProductNameX	= (float)0	;
                    m_fProductNameY	= (float)0.5;
                    m_fProductNameWidth	= (float)4.9	;
                    m_fProductNameHeight	= (float)0.5	;
                    m_fProductNameFontsSize	= (float)11;
                    m_fProductNameAlignment	= (float)1	;

                    // Comment
                    m_bShowComment	= true	;
                    m_fCommentX			= (float)0	;
                    m_fCommentY	= (float)1		;
                    m_fCommentWidth	= (float)4.9	;
                    m_fCommentHeight	= (float)0.5 ;
                    m_fCommentFontsSize	= (float)11;
                    m_fCommentAlignment	= (float)1;
                    
                    // ProductCode
                    m_bShowProductCode	= false	;
                    // Product code is hidden in this preset but keeps a position: X 3 plus width
                    // 1.9 ends at 4.9, the label width, on the same Y as the comment.
                    m_fProductCodeX	= (float)3	;
                    m_fProductCodeY	= (float)1	;
                    m_fProductCodeWidth	= (float)1.9	;
                    m_fProductCodeHeight	= (float)0.5	;
                    m_fProductCodeFontsSize	= (float)11;
                    m_fProductCodeAlignment	= (float)1	;


                    // Barcode
                    m_bShowBarcode	= true	;
                    // The barcode spans the full label width of 4.9 and, unlike the text elements,
                    // has no font size or alignment field.
                    m_fBarcodeX			= (float)0.0	;
                    m_fBarcodeY			= (float)1.5	;
                    m_fBarcodeWidth	= (float)4.9	;
                    m_fBarcodeHeight	= (float)0.9	;

                    // Price
                    m_bShowPrice	= true	;
                    m_fPriceX	= (float)0		;
                    m_fPriceY	= (float)2.4	;
                    m_fPriceWidth	= (float)4.9	;
                    m_fPriceHeight	= (float)0.6	;
                    m_fPriceFontsSize	= (float)11;
                    m_fPriceAlignment	= (float)1	;
                    
                    // Warranty
                    m_bShowWarranty	= false	;
                    // Warranty, also hidden, shares the price row at Y 2.4 and takes its
                    // right-hand 1.9, again ending at X 4.9.
                    m_fWarrantyX	= (float)3	;
                    m_fWarrantyY	= (float)2.4;
                    m_fWarrantyWidth	= (float)1.9;
                    m_fWarrantyHeight	= (float)0.6;
                    m_fWarrantyFontsSize	= (float)11;
                    m_fWarrantyAlignment	= (float)1;

                    // Location
                    m_bShowLocation	= false	;
                    // Location is hidden and is the one element with no Copy counterpart assigned
                    // in any of the three presets.
                    m_fLocationX	= (float)0		;
                    m_fLocationY	= (float)1		;
                    m_fLocationWidth	= (float)2.5	;
                    m_fLocationHeight	= (float)0.5	;
                    m_fLocationFontsSize	= (float)11;
                    m_fLocationAlignment	= (float)1	;

                    // CompanyName
                    m_bShowCompanyNameCopy	= false	;
                    // The Copy set is switched off for every element in this preset, while its
                    // geometry gets the same values as the primary elements above.
                    m_fCompanyNameCopyX	= (float)0	;
                    m_fCompanyNameCopyY	= (float)0	;
                    m_fCompanyNameCopyWidth	= (float)4.9 ;
                    m_fCompanyNameCopyHeight	= (float)0.5	;
                    m_fCompanyNameCopyFontsSize	= (float)11;
                    m_fCompanyNameCopyAlignment	= (float)1	;

                    // ProductName
                    m_bShowProductNameCopy	= false	;
                    m_fProductNameCopyX	= (float)0	;
                    m_fProductNameCopyY	= (float)0.5;
                    m_fProductNameCopyWidth	= (float)4.9	;
                    m_fProductNameCopyHeight	= (float)0.5	;
                    m_fProductNameCopyFontsSize	= (float)11;
                    m_fProductNameCopyAlignment	= (float)1	;

                    // Comment
                    m_bShowCommentCopy	= false	;
                    m_fCommentCopyX			= (float)0	;
                    m_fCommentCopyY	= (float)1		;
                    m_fCommentCopyWidth	= (float)4.9	;
                    m_fCommentCopyHeight	= (float)0.5 ;
                    m_fCommentCopyFontsSize	= (float)11;
                    m_fCommentCopyAlignment	= (float)1;
                    
                    // ProductCode
                    m_bShowProductCodeCopy	= false	;
                    m_fProductCodeCopyX	= (float)3	;
                    m_fProductCodeCopyY	= (float)1	;
                    m_fProductCodeCopyWidth	= (float)1.9	;
                    m_fProductCodeCopyHeight	= (float)0.5	;
                    m_fProductCodeCopyFontsSize	= (float)11;
                    m_fProductCodeCopyAlignment	= (float)1	;

                    // Barcode
                    m_bShowBarcodeCopy	= false	;
                    m_fBarcodeCopyX			= (float)0.0	;
                    m_fBarcodeCopyY			= (float)1.5	;
                    m_fBarcodeCopyWidth	= (float)4.9	;
                    m_fBarcodeCopyHeight	= (float)0.9	;

                    // Price
                    m_bShowPriceCopy	= false	;
                    m_fPriceCopyX	= (float)0		;
                    m_fPriceCopyY	= (float)2.4	;
                    m_fPriceCopyWidth	= (float)4.9	;
                    m_fPriceCopyHeight	= (float)0.6	;
                    m_fPriceCopyFontsSize	= (float)11;
                    m_fPriceCopyAlignment	= (float)1	;
                    
                    // Warranty
                    m_bShowWarrantyCopy	= false	;
                    m_fWarrantyCopyX	= (float)3	;
                    m_fWarrantyCopyY	= (float)2.4;
                    m_fWarrantyCopyWidth	= (float)1.9;
                    m_fWarrantyCopyHeight	= (float)0.6;
                    m_fWarrantyCopyFontsSize	= (float)11;
                    m_fWarrantyCopyAlignment	= (float)1;

                    
                }
                
                // Preset 1 is a strip 10.21 wide and 2.0 high with no margins; the label height
                // equals the page height and the vertical gap is 0, so one row of labels fills it.
                if (DefaultPaperID == 1)
                {
                    // Page
                    m_fPageWidth	= (float)10.21;
                    m_fPageHeight	= (float)2.0;

                    // Margin
                    m_fMarginsLeft	= (float)0;
                    m_fMarginsTop	= (float)0;
                    m_fMarginsRight= (float)0;
                    m_fMarginsButtom = (float)0;

                    // Label
                    m_fGapWidth	 =(float)0.2;
                    m_fGapHeight	 =(float)0;
                    // Worked fit: three labels of 3.20 and two gaps of 0.2 take 9.6 + 0.4 = 10.0,
                    // leaving 0.21 of the 10.21 width; a fourth label would need 4*3.2 + 3*0.2 =
                    // 13.4.
                    m_fLabelWidth	 =(float)3.20;
                    m_fLabelHeight	 =(float)2.0;

                    // CompanyName
                    m_bShowCompanyName	=false	;
                    m_fCompanyNameX	=(float)0	;
                    // Only product name, barcode and price are shown in this preset; the hidden
                    // company name, comment, product code, warranty and location keep positions
                    // and a font size of 9.
                    m_fCompanyNameY	=(float)0.76	;
                    m_fCompanyNameWidth	= (float)3.2	;
                    m_fCompanyNameHeight	=(float)0.4	;
                    m_fCompanyNameFontsSize	=(float)9	;
                    m_fCompanyNameAlignment	=(float)1	;

                    // ProductName
                    m_bShowProductName	=true	;
                    // Product name occupies the top band from 0 to 0.77, leaving the rest of the
                    // 2.0 label to the barcode and price.
                    m_fProductNameX = (float)0;
                    m_fProductNameY	=(float)0	;
                    m_fProductNameWidth	= (float)3.2	;
                    m_fProductNameHeight	=(float)0.77	;
                    m_fProductNameFontsSize	=(float)9	;
                    m_fProductNameAlignment	=(float)1	;

                    // Comment
                    m_bShowComment	=	false;
                    m_fCommentX		=	(float)0;
                    m_fCommentY		=	(float)1.06		;
                    m_fCommentWidth	=	(float)3.2	;
                    m_fCommentHeight=	(float)0.4;
                    m_fCommentFontsSize	 =	(float)9;
                    m_fCommentAlignment	 =	(float)1;

                    // ProductCode
                    m_bShowProductCode=false;
                    m_fProductCodeX=(float)0	;
                    m_fProductCodeY=(float)1.32	;
                    m_fProductCodeWidth=(float)3.2;
                    m_fProductCodeHeight=(float)0.4	;
                    m_fProductCodeFontsSize=(float)9	;
                    m_fProductCodeAlignment=(float)1	;

                    // Barcode
                    m_bShowBarcode	=	true	;
                    // The barcode is inset 0.1 from the left and is 3 wide, ending at 3.1 inside
                    // the 3.2 label; it starts at 0.78, just below the product name band that ends
                    // at 0.77.
                    m_fBarcodeX		=	(float)0.1;
                    m_fBarcodeY		=	(float) 0.78	;
                    m_fBarcodeWidth	=	(float)3;
                    m_fBarcodeHeight	=	(float)0.92;

                    // Price
                    m_bShowPrice	=true;
                    m_fPriceX		=(float)0;
                    // Price starts at 1.60 with height 0.4, ending at 2.0, the bottom of the
                    // label.
                    m_fPriceY		=(float) 1.60	;
                    m_fPriceWidth	=(float)3.2;
                    m_fPriceHeight	=(float)0.4	;
                    // The price font is 10, one above the 9 used by the other text elements in
                    // this preset.
                    m_fPriceFontsSize	=(float)10	;
                    m_fPriceAlignment	=(float)1	;

                    // Warranty
                    m_bShowWarranty	=	false;
                    m_fWarrantyX	=	(float)0;
                    m_fWarrantyY	=	(float)0.38;
                    m_fWarrantyWidth	=	(float)3.2;
                    m_fWarrantyHeight	=	(float)0.4;
                    m_fWarrantyFontsSize	=	(float)9;
                    m_fWarrantyAlignment	=	(float)1;

                    // Location
                    m_bShowLocation	=false	;
                    m_fLocationX	=(float)0;
                    m_fLocationY	=(float)1.06;
                    // Location is half the label width, 1.6 of 3.2.
                    m_fLocationWidth=	(float)1.6	;
                    m_fLocationHeight=(float)0.4	;
                    m_fLocationFontsSize=(float)9	;
                    m_fLocationAlignment=(float)1	;

                    // CompanyName
                    m_bShowCompanyNameCopy	=false	;
                    // All Copy elements are off, with the same geometry as their primary elements
                    // in this preset.
                    m_fCompanyNameCopyX	=(float)0	;
                    m_fCompanyNameCopyY	=(float)0.76	;
                    m_fCompanyNameCopyWidth	= (float)3.2	;
                    m_fCompanyNameCopyHeight	=(float)0.4	;
                    m_fCompanyNameCopyFontsSize	=(float)9	;
                    m_fCompanyNameCopyAlignment	=(float)1	;

                    // ProductName
                    m_bShowProductNameCopy	=false	;
                    m_fProductNameCopyX = (float)0;
                    m_fProductNameCopyY	=(float)0	;
                    m_fProductNameCopyWidth	= (float)3.2	;
                    m_fProductNameCopyHeight	=(float)0.77	;
                    m_fProductNameCopyFontsSize	=(float)9	;
                    m_fProductNameCopyAlignment	=(float)1	;

                    // Comment
                    m_bShowCommentCopy	=	false;
                    m_fCommentCopyX		=	(float)0;
                    m_fCommentCopyY		=	(float)1.06		;
                    m_fCommentCopyWidth	=	(float)3.2	;
                    m_fCommentCopyHeight=	(float)0.4;
                    m_fCommentCopyFontsSize	 =	(float)9;
                    m_fCommentCopyAlignment	 =	(float)1;

                    // ProductCode
                    m_bShowProductCodeCopy=false;
                    m_fProductCodeCopyX=(float)0	;
                    m_fProductCodeCopyY=(float)1.32	;
                    m_fProductCodeCopyWidth=(float)3.2;
                    m_fProductCodeCopyHeight=(float)0.4	;
                    m_fProductCodeCopyFontsSize=(float)9	;
                    m_fProductCodeCopyAlignment=(float)1	;

                    // Barcode
                    m_bShowBarcodeCopy	=	false	;
                    m_fBarcodeCopyX		=	(float)0.1;
                    m_fBarcodeCopyY		=	(float) 0.78	;
                    m_fBarcodeCopyWidth	=	(float)3;
                    m_fBarcodeCopyHeight	=	(float)0.92;

                    // Price
                    m_bShowPriceCopy		=	false;
                    m_fPriceCopyX		=	(float)0;
                    m_fPriceCopyY		=	(float) 1.60	;
                    m_fPriceCopyWidth	=	(float)3.2;
                    m_fPriceCopyHeight	=	(float)0.4	;
                    m_fPriceCopyFontsSize	=	(float)10	;
                    m_fPriceCopyAlignment=	(float)1	;

                    // Warranty
                    m_bShowWarrantyCopy	=	false;
                    m_fWarrantyCopyX	=	(float)0;
                    m_fWarrantyCopyY	=	(float)0.38;
                    m_fWarrantyCopyWidth	=	(float)3.2;
                    m_fWarrantyCopyHeight	=	(float)0.4;
                    m_fWarrantyCopyFontsSize	=	(float)9;
                    m_fWarrantyCopyAlignment	=	(float)1;

                    
                }
                
                // Preset 2 uses the same 10.21 strip width and 3.2 label width as preset 1 but is
                // 2.5 high, giving a taller label and a taller barcode.
                if (DefaultPaperID == 2)
                {
                    // Page
                    m_fPageWidth	=(float)10.21 ;
                    m_fPageHeight	=(float)2.5	;

                    // Margin
                    m_fMarginsLeft	=(float)0	;
                    m_fMarginsTop	=(float)0	;
                    m_fMarginsRight	=(float)0	;
                    m_fMarginsButtom = (float)0;

                    // Label
                    m_fGapWidth = (float)0.2;
                    m_fGapHeight=(float)0;
                    // Label width 3.2 and gap 0.2 again fit three labels in 10.0 of the 10.21
                    // width; the label height 2.5 equals the page height, so there is one row.
                    m_fLabelWidth=(float)3.2;
                    m_fLabelHeight=	(float)2.5;

                    // CompanyName
                    m_bShowCompanyName	= false		;
                    m_fCompanyNameX	=(float)0	;
                    m_fCompanyNameY	=(float)1	;
                    m_fCompanyNameWidth	=(float)3.2	;
                    m_fCompanyNameHeight	=(float)0.5	;
                    m_fCompanyNameFontsSize	=(float)9;
                    m_fCompanyNameAlignment=(float)1	;

                    // ProductName
                    m_bShowProductName	=true;
                    // Product name gets a band 1.0 high from Y 0, taller than the 0.77 band in
                    // preset 1.
                    m_fProductNameX	=(float)0	;
                    m_fProductNameY	=(float)0	;
                    m_fProductNameWidth=(float)3.2	;
                    m_fProductNameHeight	=(float)1	;
                    m_fProductNameFontsSize	=(float)9;
                    m_fProductNameAlignment=(float)1	;

                    // Comment
                    m_bShowComment	=	false		;
                    m_fCommentX		=	(float)0	;
                    m_fCommentY		=	(float)1.33	;
                    m_fCommentWidth	=	(float)3.2	;
                    m_fCommentHeight	=	(float)0.5	;
                    m_fCommentFontsSize	=	(float)9;
                    m_fCommentAlignment	=	(float)1;


                    // ProductCode
                    m_bShowProductCode =false	;
                    m_fProductCodeX	=(float)0	;
                    m_fProductCodeY	=(float)1.66	;
                    m_fProductCodeWidth	=(float)3.2	;
                    m_fProductCodeHeight	=(float)0.5	;
                    m_fProductCodeFontsSize	=(float)9;
                    m_fProductCodeAlignment	=(float)1	;

                    // Barcode
                    m_bShowBarcode	=	true;
                    // Barcode starts at Y 1, where the product name band ends, with height 1.2.
                    m_fBarcodeX		=	(float)0.1		;
                    m_fBarcodeY		=	(float)1	;
                    m_fBarcodeWidth	=	(float)3		;
                    m_fBarcodeHeight	=	(float)1.2	;

                    // Price
                    m_bShowPrice	=true		;
                    m_fPriceX = (float)0;
                    // Price starts at 2 with height 0.5, ending at 2.5, the bottom of the label.
                    m_fPriceY	=(float)2	;
                    m_fPriceWidth=	(float)3.2	;
                    m_fPriceHeight	=(float)0.5	;
                    m_fPriceFontsSize	=(float)10;
                    m_fPriceAlignment	=(float)1	;

                    // Warranty
                    m_bShowWarranty	=false	;
                    m_fWarrantyX	=	(float)0;
                    m_fWarrantyY	=	(float)0.5	;
                    m_fWarrantyWidth	=	(float)3.2	;
                    m_fWarrantyHeight	=	(float)0.5	;
                    m_fWarrantyFontsSize	=	(float)9;
                    m_fWarrantyAlignment	=	(float)1;

                    // Location
                    m_bShowLocation	=	false		;
                    m_fLocationX	=	(float)0	;
                    m_fLocationY	=	(float)1.33	;
                    m_fLocationWidth	=	(float)1.6	;
                    m_fLocationHeight	=	(float)0.5	;
                    m_fLocationFontsSize	=	(float)9;
                    m_fLocationAlignment	=	(float)1;

                    // CompanyName
                    m_bShowCompanyNameCopy	= false		;
                    // Copy elements are off; their geometry follows the primary elements, except
                    // that the product code copy's Y is 1.65 against 1.66 for the primary product
                    // code.
                    m_fCompanyNameCopyX	=(float)0	;
                    m_fCompanyNameCopyY	=(float)1	;
                    m_fCompanyNameCopyWidth	=(float)3.2	;
                    m_fCompanyNameCopyHeight	=(float)0.5	;
                    m_fCompanyNameCopyFontsSize	=(float)9;
                    m_fCompanyNameCopyAlignment=(float)1	;

                    // ProductName
                    m_bShowProductNameCopy	=false;
                    m_fProductNameCopyX	=(float)0	;
                    m_fProductNameCopyY	=(float)0	;
                    m_fProductNameCopyWidth=(float)3.2	;
                    m_fProductNameCopyHeight	=(float)1	;
                    m_fProductNameCopyFontsSize	=(float)9;
                    m_fProductNameCopyAlignment=(float)1	;

                    // Comment
                    m_bShowCommentCopy	=	false		;
                    m_fCommentCopyX		=	(float)0	;
                    m_fCommentCopyY		=	(float)1.33	;
                    m_fCommentCopyWidth	=	(float)3.2	;
                    m_fCommentCopyHeight	=	(float)0.5	;
                    m_fCommentCopyFontsSize	=	(float)9;
                    m_fCommentCopyAlignment	=	(float)1;


                    // ProductCode
                    m_bShowProductCodeCopy =false	;
                    m_fProductCodeCopyX	=(float)0	;
                    m_fProductCodeCopyY	=(float)1.65	;
                    m_fProductCodeCopyWidth	=(float)3.2	;
                    m_fProductCodeCopyHeight	=(float)0.5	;
                    m_fProductCodeCopyFontsSize	=(float)9;
                    m_fProductCodeCopyAlignment	=(float)1	;

                    // Barcode
                    m_bShowBarcodeCopy	=	false;
                    m_fBarcodeCopyX		=	(float)0.1		;
                    m_fBarcodeCopyY		=	(float)1	;
                    m_fBarcodeCopyWidth	=	(float)3		;
                    m_fBarcodeCopyHeight	=	(float)1.2	;

                    // Price
                    m_bShowPriceCopy = false		;
                    m_fPriceCopyX = (float)0;
                    m_fPriceCopyY=(float)2	;
                    m_fPriceCopyWidth=	(float)3.2	;
                    m_fPriceCopyHeight	=(float)0.5	;
                    m_fPriceCopyFontsSize	=(float)10;
                    m_fPriceCopyAlignment	=(float)1	;

                    // Warranty
                    m_bShowWarrantyCopy	=	false	;
                    m_fWarrantyCopyX	=	(float)0;
                    m_fWarrantyCopyY	=	(float)0.5	;
                    m_fWarrantyCopyWidth	=	(float)3.2	;
                    m_fWarrantyCopyHeight	=	(float)0.5	;
                    m_fWarrantyCopyFontsSize	=	(float)9;
                    m_fWarrantyCopyAlignment	=	(float)1;

                    
                }
                
                // Refresh
                cbPrice1.Checked = m_bShowPrice1 ;
                cbPrice2.Checked = m_bShowPrice2 ;
                cbPrice3.Checked = m_bShowPrice3 ;
                cbMakeSpaceBetweenProduct.Checked = m_bMakeSpaceBetweenProduct;
                
                // The text boxes, like the check boxes, are set from the fields just assigned, so
                // the controls show the preset's price options rather than what was entered
                // before.
                tbPricePrefix.Text = m_strPricePrefix;
                tbPriceSuffix.Text= m_strPriceSuffix ;
                
                // InitialValue and DrawPaper are called only after every field and control holds
                // the preset, so both read the new values; this also runs when the selected index
                // matched no preset.
                InitialValue();
                DrawPaper();
            }
            
        }

        /// <summary>
        /// Each edit of a cell in the page grid is routed to dtGPageCellUpdated.
        /// </summary>
        private void dtGPage_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            dtGPageCellUpdated();
        }

        /// <summary>
        /// Applies the value in the grid's current row to the matching page, margin, gap or label
        /// field: the row's ID cell names the field and its Value cell carries the number. Values
        /// are first kept non-negative, and margins, gaps and label sizes are also capped by the
        /// current page width or height. When a value is clamped, the clamped number is written
        /// back to the Paper table so the grid shows it. An empty grid is ignored.
        /// </summary>
        private void dtGPageCellUpdated()
        {
            if (dtGPage.RowCount > 0)
            {
                int iRow = 0;
                DataRow drPaper = null;
                string strID = "";
                float fValue = 0;

                // The ID is trimmed at the end so trailing spaces in the cell still match the case
                // labels in the switch below.
                strID = Convert.ToString(dtGPage.GetRow(dtGPage.Row).Cells["ID"].Value).TrimEnd();
                // Convert.ToDecimal turns a null cell into 0 and throws for text that is not a
                // number; the decimal is then narrowed to float.
                fValue = (float)Convert.ToDecimal(dtGPage.GetRow(dtGPage.Row).Cells["Value"].Value);
                iRow = dtGPage.GetRow(dtGPage.Row).RowIndex;
                // The grid's row index is used as a position in the Paper table, which requires
                // the grid rows to be in the same order as the table rows.
                drPaper = this.PaperDataSet.Tables["Paper"].Rows[iRow];

                // No negative values
                if (fValue < 0 )
                {
                    // For example, entering -1 for any ID stores 0 both in fValue and in the table
                    // row.
                    fValue = 0;
                    drPaper["Value"] = fValue;
                    // AcceptChanges accepts every pending change in the Paper table, including
                    // this correction, so the corrected row is no longer marked as modified.
                    this.PaperDataSet.Tables["Paper"].AcceptChanges();

                }

                // IDs not listed here update no field, yet the grid is still resized and redrawn
                // below.
                switch (strID)
                {
                    // Page
                    case "PageWidth":
                        // Page width and height are only kept non-negative; there is no upper
                        // limit, and shrinking them does not re-clamp margins, gaps or labels
                        // already set.
                        m_fPageWidth = fValue;
                        break;	
                    case "PageHeight":
                        m_fPageHeight= fValue;
                        break;	 

                    // Margin
                    case "MarginsLeft":
                        // Horizontal values are capped by the current m_fPageWidth, so the cap
                        // depends on the page width entered earlier. Example: with page width
                        // 10.21, entering 12 here stores 10.21 and writes it back to the grid.
                        if (fValue > m_fPageWidth)
                        {
                            fValue = m_fPageWidth ;
                            drPaper["Value"] = fValue;
                            this.PaperDataSet.Tables["Paper"].AcceptChanges();

                        }
                        m_fMarginsLeft= fValue;
                        break;	
                    case "MarginsTop":
                        // Vertical values use m_fPageHeight as their cap in the same way.
                        if (fValue > m_fPageHeight)
                        {
                            fValue = m_fPageHeight ;
                            drPaper["Value"] = fValue;
                            this.PaperDataSet.Tables["Paper"].AcceptChanges();

                        }
                        m_fMarginsTop= fValue;
                        break	; 
                    case "MarginsRight":
                        if (fValue > m_fPageWidth)
                        {
                            fValue = m_fPageWidth ;
                            drPaper["Value"] = fValue;
                            this.PaperDataSet.Tables["Paper"].AcceptChanges();

                        }
                        m_fMarginsRight= fValue;
                        break;	
                    case "MarginsButtom":
                        if (fValue > m_fPageHeight)
                        {
                            fValue = m_fPageHeight ;
                            drPaper["Value"] = fValue;
                            this.PaperDataSet.Tables["Paper"].AcceptChanges();

                        }
                        m_fMarginsButtom= fValue;
                        break	; 

                    // Label
                    case "GapWidth":
                        // Gaps follow the same width and height caps as margins; a gap may equal
                        // the full page size but not exceed it.
                        if (fValue > m_fPageWidth)
                        {
                            fValue = m_fPageWidth ;
                            drPaper["Value"] = fValue;
                            this.PaperDataSet.Tables["Paper"].AcceptChanges();

                        }
                        m_fGapWidth= fValue;
                        break;	
                    case "GapHeight":
                        if (fValue > m_fPageHeight)
                        {
                            fValue = m_fPageHeight ;
                            drPaper["Value"] = fValue;
                            this.PaperDataSet.Tables["Paper"].AcceptChanges();

                        }
                        m_fGapHeight= fValue;
                        break	; 
                    // Each value is capped on its own; a label width plus margins and gaps can
                    // still add up to more than the page width.
                    case "LabelWidth":
                        if (fValue > m_fPageWidth)
                        {
                            fValue = m_fPageWidth ;
                            drPaper["Value"] = fValue;
                            this.PaperDataSet.Tables["Paper"].AcceptChanges();

                        }
                        m_fLabelWidth= fValue;
                        break;	
                    case "LabelHeight":
                        if (fValue > m_fPageHeight)
                        {
                            fValue = m_fPageHeight ;
                            drPaper["Value"] = fValue;
                            this.PaperDataSet.Tables["Paper"].AcceptChanges();

                        }
                        m_fLabelHeight= fValue;
                        break	  ;

                    
                }
                
                // Columns are resized after any write-back so a changed value fits, then the
                // layout is drawn again from the updated fields.
                dtGPage.AutoSizeColumns();
                DrawPaper();

            }

        }

        /// <summary>
        /// Closes the form without setting a DialogResult here, so a modal caller does not see the
        /// Yes result that bSave_Click sets.
        /// </summary>
        private void btClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves the layout to a parent file name chosen by m_iMode and, on success, sets
        /// DialogResult to Yes, which closes the form when it is shown modally.
        /// </summary>
        private void bSave_Click(object sender, System.EventArgs e)
        {
            // bOK starts true, so any mode other than 1 or 2 skips saving and still reports Yes.
            bool bOK = true;

            // Mode 1 writes to the parent's product file name and mode 2 to its SN file name; the
            // two tests are separate ifs, but m_iMode can match only one of them.
            if (m_iMode == 1)
            {
                bOK = SaveToFile(fParent.m_strBarcodeProductFileName);
            }
            if (m_iMode == 2)
            {
                bOK = SaveToFile(fParent.m_strBarcodeSNFileName);
            }

            // When SaveToFile returns false the DialogResult is left unchanged and the form stays
            // open.
            if (bOK)
            {
                this.DialogResult = DialogResult.Yes;
            }
       
        }




    }
}
