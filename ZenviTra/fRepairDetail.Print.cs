/*
 * Draws two single-page printouts of one repair record going to a supplier: a short layout on a
 * 901 by 551 unit grid and a tall layout on a 901 by 1101 unit grid. Each handler first turns grid
 * units into page units from the printer's visible clip bounds. For each field, it then fetches a
 * caption and font from that layout's language dataset through myClass.GetObjectFromLangDataSet
 * and draws the text with myClass.myDrawString into a scaled rectangle. Both handlers read the
 * same form fields (shop, supplier, product, bill and branch numbers, dates, the print-comment
 * flag) and the shared sfLeft, sfRight and sfCenter formats. The last handler passes the customer
 * print button click on to btCustomerPrintClick.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;//print support

namespace ZenviTra
{
    public partial class fRepairDetail : Form
    {
        /// <summary>
        /// PrintPage handler for the short layout: header with title, bill number, date, shop and
        /// branch; then the supplier block, the product rows and two signature boxes, each band
        /// separated by a full-width rule.
        /// </summary>
        private void PD_PrintPageSupplier9x55(object sender, PrintPageEventArgs ev)
        {
            // Page units per grid unit across; every x position and width below is written in grid
            // units and multiplied by this.
            float fSizeX;
            // Page units per grid unit down, the vertical counterpart of fSizeX.
            float fSizeY;

            // One black pen of width 1, used for every rule on the page.
            Pen myPen = new Pen(Color.Black, 1);
            RectangleF rec1 = new RectangleF();

            string sTextShow = "";
            string sTextShow2;
            Font fTextShow = null;
            Font fTextShow2 = null;

            // Dividing by 901 rather than 900 makes a box that starts at grid 1 and is 900 wide
            // end exactly at the clip edge. For example, a clip width of 901 page units gives
            // fSizeX = 1, so grid x 600 lands at page x 600; a width of 450.5 gives 0.5 and x 300.
            fSizeX = (float)ev.Graphics.VisibleClipBounds.Width / 901f;
            fSizeY = (float)ev.Graphics.VisibleClipBounds.Height / 551f;

            // Each lookup overwrites both the caption and the font, so a caption must be drawn
            // before the next lookup replaces them. m_fFontLevel is passed through unchanged on
            // every call.
            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "PageTitle",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            // The title fills the full width in the top row (grid y 1 to 26), centred.
            sTextShow2 = sTextShow;
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 1, fSizeX * 900, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfCenter, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "BillNumber",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            // Builds the document number. For example, with sBillNumber empty, branch 3 and ID
            // 125, the text is BillNumber caption, a space, ID caption, then "3-125". With a bill
            // number, the text is BillNumber caption plus "3-" and that bill number.
            sTextShow2 = sTextShow + " ";
            if (sBillNumber == "")
            {
                // The ID caption's font goes into fTextShow2, so fTextShow still holds the
                // BillNumber font that draws the whole combined line.
                myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "ID",
                                                 m_fFontLevel, out sTextShow, out fTextShow2);
                sTextShow2 = sTextShow2 + sTextShow + " " +
                             lBranchNumber.ToString() + "-" + lID.ToString();
            }
            else
            {
                sTextShow2 = sTextShow2 +
                              lBranchNumber.ToString() + "-" + sBillNumber;
            }
            // Right-aligned in the right third (grid x 600 to 900), from grid y 5.
            rec1 = new RectangleF(fSizeX * 600, fSizeY * 5, fSizeX * 300, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);

            // Only the caption of this lookup is used. The date line goes through
            // Graphics.DrawString with fFontNormal2 and sfRight instead of myDrawString.
            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "Date",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            // The custom format prints day, month, four-digit year, then 24-hour time in
            // parentheses. In .NET format strings the '/' becomes the current culture's date
            // separator.
            sTextShow2 = sTextShow +
                         " " + dtDateReturn.ToString("dd/MM/yyyy (HH:mm)");
            ev.Graphics.DrawString(sTextShow2, fFontNormal2, Brushes.Black,
                                   new RectangleF(fSizeX * 600, fSizeY * 25, fSizeX * 300, fSizeY * 25), sfRight);

            // The caption from this lookup is replaced by sShopName, so only the font is taken
            // from the dataset.
            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "ShopName",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            // Shop name at the top left (grid x 1 to 401), in the same band as the bill number on
            // the right.
            sTextShow2 = sShopName;
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 5, fSizeX * 400, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "ShopAddress",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            // The address prints as it stands, with no caption, on a 700-unit-wide line at grid y
            // 30.
            sTextShow2 = sShopAddress;
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 30, fSizeX * 700, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "ShopTel",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            // Phone line. With sShopFax empty it reads "<ShopTel caption> : <tel>". Otherwise "
            // <ShopFax caption> : <fax>" is appended, and the fax caption's font goes to
            // fTextShow2, so the ShopTel font draws the line.
            sTextShow2 = sTextShow + " : " + sShopTel;
            if (sShopFax != "")
            {
                myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "ShopFax",
                                                 m_fFontLevel, out sTextShow, out fTextShow2);
                sTextShow2 = sTextShow2 + " " + sTextShow + " : " + sShopFax;
            }
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 45, fSizeX * 700, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "BranchName",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            // The branch caption is joined with " - ", unlike the " : " used for supplier fields,
            // and drawn right-aligned from grid x 500 at grid y 45.
            sTextShow2 = sTextShow + " - " + sBranchName;
            rec1 = new RectangleF(fSizeX * 500, fSizeY * 45, fSizeX * 400, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);


            // This rule at grid y 65 closes the shop header. The supplier name row starts on the
            // same y.
            ev.Graphics.DrawLine(myPen, fSizeX * 1, fSizeY * 65, fSizeX * 900, fSizeY * 65);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "SupplierName",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " : " + sSupplierName;
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 65, fSizeX * 600, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "SupplierTel",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            // Joins phone and mobile. With tel "555" and mobile "777" the text is "<caption> :
            // 555, 777". With tel empty it is "<caption> : 777", because the caption already ends
            // in " : ". With mobile empty only the tel part stays.
            sTextShow2 = sTextShow + " : " + sSupplierTel;
            if (sSupplierMobile != "")
            {
                if (sSupplierTel != "")
                {
                    sTextShow2 = sTextShow2 + ", " + sSupplierMobile;
                }
                else
                {
                    sTextShow2 += sSupplierMobile;
                }
            }
            // Left-aligned from grid x 600, so it sits beside the supplier name, which spans x 1
            // to 601.
            rec1 = new RectangleF(fSizeX * 600, fSizeY * 65, fSizeX * 300, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "SupplierAddress",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " : " + sSupplierAddress;
            // The supplier address spans the full width on its own row at grid y 90, closed by the
            // rule at 115.
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 90, fSizeX * 900, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            ev.Graphics.DrawLine(myPen, fSizeX * 1, fSizeY * 115, fSizeX * 900, fSizeY * 115);

            // Product rows use two columns. The caption is right-aligned in grid x 1 to 141 and
            // the value is left-aligned from x 140 across 760 units, both in the caption's font.
            // Rows step 30 units down: 120, 150, 180, 210.
            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "ProductName",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " : ";
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 120, fSizeX * 140, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);
            // The value is the form field itself, so an empty field leaves the value column blank
            // while its caption still prints.
            sTextShow2 = sProductName;
            rec1 = new RectangleF(fSizeX * 140, fSizeY * 120, fSizeX * 760, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "SerialNumber",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " : ";
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 150, fSizeX * 140, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);
            sTextShow2 = sSN;
            rec1 = new RectangleF(fSizeX * 140, fSizeY * 150, fSizeX * 760, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "Accessory",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " : ";
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 180, fSizeX * 140, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);
            sTextShow2 = sAccessory;
            rec1 = new RectangleF(fSizeX * 140, fSizeY * 180, fSizeX * 760, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "VoidSupplier",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " : ";
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 210, fSizeX * 140, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);
            sTextShow2 = sVoidSupplier;
            rec1 = new RectangleF(fSizeX * 140, fSizeY * 210, fSizeX * 760, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            // The symptom row starts at grid y 250, 40 below the previous row, and gets a
            // 50-unit-high box.
            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "Symptom",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " : ";
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 250, fSizeX * 140, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);
            sTextShow2 = sSymptom;
            rec1 = new RectangleF(fSizeX * 140, fSizeY * 250, fSizeX * 760, fSizeY * 50);
            // Passes 2 as the last argument together with the 50-unit box; single-height rows pass
            // 1 with a 25-unit box.
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 2);

            // The comment row prints only when bRepairSupplierPrintComment is set. When it is
            // clear, the band from grid y 310 to 360 stays empty, and the rule at 375 is drawn in
            // both cases.
            if (bRepairSupplierPrintComment)
            {
                myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "Comment",
                                                 m_fFontLevel, out sTextShow, out fTextShow);
                sTextShow2 = sTextShow + " : ";
                rec1 = new RectangleF(fSizeX * 1, fSizeY * 310, fSizeX * 140, fSizeY * 25);
                myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);
                sTextShow2 = sComment;
                rec1 = new RectangleF(fSizeX * 140, fSizeY * 310, fSizeX * 760, fSizeY * 50);
                myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 2);
            }

            ev.Graphics.DrawLine(myPen, fSizeX * 1, fSizeY * 375, fSizeX * 900, fSizeY * 375);

            // Two signature boxes sit near the bottom, in grid x 1 to 251 and 325 to 575. The
            // caption is centred under a rule drawn along the top edge of its box at grid y 505.
            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "Sender",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow;
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 505, fSizeX * 250, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfCenter, 1);
            ev.Graphics.DrawLine(myPen, fSizeX * 1, fSizeY * 505, fSizeX * 250, fSizeY * 505);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x55DataSet, "Receiver",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow;
            rec1 = new RectangleF(fSizeX * 325, fSizeY * 505, fSizeX * 250, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfCenter, 1);
            ev.Graphics.DrawLine(myPen, fSizeX * 325, fSizeY * 505, fSizeX * 575, fSizeY * 505);

            // The document ends after this page. Any text that does not fit its box is not carried
            // onto a further page.
            ev.HasMorePages = false;
        }

        /// <summary>
        /// PrintPage handler for the tall layout. It holds the same record fields as the short
        /// layout, adds an optional logo beside the shop header, places the title between two
        /// rules, and uses wider label columns.
        /// </summary>
        private void PD_PrintPageSupplier9x11(object sender, PrintPageEventArgs ev)
        {
            float fSizeX;
            float fSizeY;
            string sTextShow2 = "";

            Pen myPen = new Pen(Color.Black, 1);
            // Stays null when the logo file is missing, which turns off the whole logo block
            // below.
            Image myImage = null;
            string sPath = "";
            // Holds a vertical offset that is added to the logo's y position, despite the X in its
            // name.
            float fImageStartX = 0;
            float fImageWidth = 0;
            float fImageHeight = 0;

            RectangleF rec1 = new RectangleF();

            string sTextShow = "";
            Font fTextShow = null;
            Font fTextShow2 = null;

            fSizeX = (float)ev.Graphics.VisibleClipBounds.Width / 901f;
            // Same mapping as the short layout, but over 1101 rows. For example, a clip height of
            // 1101 gives fSizeY = 1, and the signature rule at grid 1020 lands at page y 1020.
            fSizeY = (float)ev.Graphics.VisibleClipBounds.Height / 1101f;

            try
            {
                // The logo path is built from the process's current working directory plus
                // "\logo.jpg", so it depends on where the program was started from.
                sPath = System.IO.Directory.GetCurrentDirectory();
                myImage = Image.FromFile(sPath + @"\logo.jpg");
            }
            catch (System.IO.FileNotFoundException)
            {
            }

            // Fits the logo into a box at the top left. Image.FromFile catches only
            // FileNotFoundException; other load failures are not caught by this method.
            if (myImage != null)
            {
                // The image's pixel width and height are used directly as page units before
                // clamping.
                fImageHeight = myImage.Height;
                fImageWidth = myImage.Width;
                // The height is bounded by 150 x-units, then the width by 125 y-units, each clamp
                // keeping the aspect ratio. With fSizeX = fSizeY = 1 and a 300 by 200 image:
                // height 200 > 150 gives width 225 and height 150; width 225 > 125 gives height
                // 83.33 and width 125.
                if (fImageHeight > fSizeX * 150)
                {
                    fImageWidth = fSizeX * 150 * fImageWidth / fImageHeight;
                    fImageHeight = fSizeX * 150;
                }
                if (fImageWidth > fSizeY * 125)
                {
                    fImageHeight = fSizeY * 125 * fImageHeight / fImageWidth;
                    fImageWidth = fSizeY * 125;
                }
                // Centres the logo vertically in a 125-unit band. With height 83.33 the offset is
                // (125 - 83.33) / 2 = 20.83, so the image is drawn at y 5 + 20.83.
                if (fImageHeight < fSizeY * 125)
                {
                    fImageStartX = (fSizeY * 125 - fImageHeight) / 2;
                }
                ev.Graphics.DrawImage(myImage, fSizeX * 1, fSizeY * 5 + fImageStartX,
                                      fImageWidth, fImageHeight);
            }

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "ShopName",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            // Shop name starts at grid x 160, to the right of the logo area, in a 50-unit-high
            // box. As in the short layout, the looked-up caption is replaced and only its font is
            // used.
            sTextShow2 = sShopName;
            rec1 = new RectangleF(fSizeX * 160, fSizeY * 5, fSizeX * 715, fSizeY * 50);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "ShopAddress",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sShopAddress;
            rec1 = new RectangleF(fSizeX * 160, fSizeY * 55, fSizeX * 715, fSizeY * 50);
            // The address uses fFontNormal rather than the looked-up font and passes 2 with a
            // 50-unit-high box.
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fFontNormal, sfLeft, 2);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "ShopTel",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            // Same tel/fax joining as the short layout. The fax caption's font goes to fTextShow2,
            // so the ShopTel font draws the line.
            sTextShow2 = sTextShow + " : " + sShopTel;
            if (sShopFax != "")
            {
                myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "ShopFax",
                                                 m_fFontLevel, out sTextShow, out fTextShow2);
                sTextShow2 = sTextShow2 + " " + sTextShow + " : " + sShopFax;
            }
            rec1 = new RectangleF(fSizeX * 160, fSizeY * 105, fSizeX * 715, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            ev.Graphics.DrawLine(myPen, fSizeX * 1, fSizeY * 140, fSizeX * 900, fSizeY * 140);

            // The title is centred between the rules at grid y 140 and 200.
            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "PageTitle",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow;
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 140, fSizeX * 900, fSizeY * 50);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfCenter, 1);

            ev.Graphics.DrawLine(myPen, fSizeX * 1, fSizeY * 200, fSizeX * 900, fSizeY * 200);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "BillNumber",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " ";
            // Same bill number rule as the short layout. With branch 3 and ID 125 and no bill
            // number, the text ends in "3-125".
            if (sBillNumber == "")
            {
                myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "ID",
                                                 m_fFontLevel, out sTextShow, out fTextShow2);
                sTextShow2 = sTextShow2 + sTextShow + " " +
                             lBranchNumber.ToString() + "-" + lID.ToString();
            }
            else
            {
                sTextShow2 = sTextShow2 +
                              lBranchNumber.ToString() + "-" + sBillNumber;
            }
            // This layout left-aligns the bill number from grid x 600, and the branch line fills x
            // 1 to 601 in the same row.
            rec1 = new RectangleF(fSizeX * 600, fSizeY * 200, fSizeX * 300, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "BranchName",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " - " + sBranchName;
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 200, fSizeX * 600, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "Date",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            // Prints dtDateSend here, where the short layout prints dtDateReturn, in the same
            // day/month/year (hour:minute) format.
            sTextShow2 = sTextShow +
                         " " + dtDateSend.ToString("dd/MM/yyyy (HH:mm)");
            rec1 = new RectangleF(fSizeX * 600, fSizeY * 225, fSizeX * 300, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "SupplierName",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " : " + sSupplierName;
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 250, fSizeX * 600, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "SupplierTel",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " : " + sSupplierTel;
            // Joins phone and mobile differently from the short layout. With tel "555" and mobile
            // "777" the text is "<caption> : 555, 777". With tel empty it is "<caption> :  777",
            // with two spaces, because a space is always added before the mobile.
            if (sSupplierMobile != "")
            {
                if (sSupplierTel != "")
                {
                    sTextShow2 = sTextShow2 + ",";
                }
                sTextShow2 = sTextShow2 + " " + sSupplierMobile;
            }
            rec1 = new RectangleF(fSizeX * 600, fSizeY * 250, fSizeX * 300, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "SupplierAddress",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " : " + sSupplierAddress;
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 280, fSizeX * 900, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            // The product rows start below this rule, at grid y 320.
            ev.Graphics.DrawLine(myPen, fSizeX * 1, fSizeY * 310, fSizeX * 900, fSizeY * 310);

            // The label column here is 180 units wide, and the value column runs from x 180 across
            // 720 units. Captions end in " :" without a trailing space.
            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "ProductName",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " :";
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 320, fSizeX * 180, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);
            sTextShow2 = sProductName;
            rec1 = new RectangleF(fSizeX * 180, fSizeY * 320, fSizeX * 720, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "SerialNumber",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " :";
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 350, fSizeX * 180, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);
            sTextShow2 = sSN;
            rec1 = new RectangleF(fSizeX * 180, fSizeY * 350, fSizeX * 720, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "Accessory",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " :";
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 380, fSizeX * 180, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);
            sTextShow2 = sAccessory;
            // The accessory value gets a 50-unit box and passes 2 here. The next row still starts
            // 30 units lower, at grid y 410.
            rec1 = new RectangleF(fSizeX * 180, fSizeY * 380, fSizeX * 720, fSizeY * 50);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 2);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "VoidSupplier",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " :";
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 410, fSizeX * 180, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);
            sTextShow2 = sVoidSupplier;
            rec1 = new RectangleF(fSizeX * 180, fSizeY * 410, fSizeX * 720, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "Symptom",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow + " :";
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 440, fSizeX * 180, fSizeY * 30);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);
            sTextShow2 = sSymptom;
            rec1 = new RectangleF(fSizeX * 180, fSizeY * 440, fSizeX * 720, fSizeY * 50);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 2);

            // As in the short layout, the comment row depends on bRepairSupplierPrintComment. It
            // sits at grid y 500, and the rule at 570 is drawn either way.
            if (bRepairSupplierPrintComment)
            {
                myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "Comment",
                                                 m_fFontLevel, out sTextShow, out fTextShow);
                sTextShow2 = sTextShow + " :";
                rec1 = new RectangleF(fSizeX * 1, fSizeY * 500, fSizeX * 180, fSizeY * 30);
                myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfRight, 1);
                sTextShow2 = sComment;
                rec1 = new RectangleF(fSizeX * 180, fSizeY * 500, fSizeX * 720, fSizeY * 50);
                myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfLeft, 2);
            }

            ev.Graphics.DrawLine(myPen, fSizeX * 1, fSizeY * 570, fSizeX * 900, fSizeY * 570);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "Sender",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow;
            // The signature rule is at grid y 1020 and the caption box starts at 1025, leaving a
            // 5-unit gap. The short layout draws its rule on the box's top edge instead.
            rec1 = new RectangleF(fSizeX * 1, fSizeY * 1025, fSizeX * 250, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfCenter, 1);
            ev.Graphics.DrawLine(myPen, fSizeX * 1, fSizeY * 1020, fSizeX * 250, fSizeY * 1020);

            myClass.GetObjectFromLangDataSet(LangPageSendToSupplier9x11DataSet, "Receiver",
                                             m_fFontLevel, out sTextShow, out fTextShow);
            sTextShow2 = sTextShow;
            rec1 = new RectangleF(fSizeX * 325, fSizeY * 1025, fSizeX * 250, fSizeY * 25);
            myClass.myDrawString(ev.Graphics, rec1, sTextShow2, fTextShow, sfCenter, 1);
            ev.Graphics.DrawLine(myPen, fSizeX * 325, fSizeY * 1020, fSizeX * 575, fSizeY * 1020);

            // Single page, as in the short layout.
            ev.HasMorePages = false;
        }

        /// <summary>
        /// Passes the button click on without its sender or event arguments, so
        /// btCustomerPrintClick can also be called from other places.
        /// </summary>
        private void btCustomerPrint_Click(object sender, EventArgs e)
        {
            btCustomerPrintClick();
        }

    }
}
