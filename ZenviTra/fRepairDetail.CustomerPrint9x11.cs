/*
 * Prints a one-page customer receipt for a repair job and handles a few toolbar buttons on the
 * repair detail form. The print handler draws everything on a virtual grid of 901 by 1101 units,
 * scaled to the printer's visible area. It reads shop, customer, product and condition fields that
 * the form holds, along with label text and fonts looked up by key from
 * LangPageCustomerReceive9x11DataSet. Those fields must be filled before printing starts. The
 * button handlers copy grid content to the clipboard, select every grid row, or pass a numeric
 * code to EditRepair.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.IO.Ports;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using System.IO;
using System.Drawing.Printing;
using System.Net.Mail;

namespace ZenviTra
{
    public partial class fRepairDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws from the top down: the logo and shop header, then bill and customer data, then
        /// product details, then condition lines, and finally three signature boxes at the bottom.
        /// Each label and value is placed by myClass.myDrawString inside a RectangleF given in grid
        /// units and multiplied by iWidth or iHeight.
        /// </summary>
        private void PD_PrintPageCustomer9x11(System.Object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            float iWidth;
            float iHeight;
            string strDraw = "";
            Pen bluePen = new Pen(Color.Black, 1);
            System.Drawing.Image printImage = null;
            string excuteFilePath = "";
            float X1 = 0;
            float Y1 = 0;
            float PrintableWidth = 0;
            float PrintableHeight = 0;
            RectangleF rect;
            string sLang = "";
            System.Drawing.Font myFont = null;
            System.Drawing.Font myFont1 = null;

            // Converts one grid unit to device units so the layout fits any paper size. For
            // example, a visible width of 850 gives iWidth of about 0.943, so grid x = 900 lands
            // at about 849.
            iWidth = (float)(ev.Graphics.VisibleClipBounds.Width / 901);
            iHeight = (float)(ev.Graphics.VisibleClipBounds.Height / 1101);

            // The logo file name is resolved against the current working directory. If loading
            // fails for any reason, the exception is discarded and printImage stays null, so the
            // page prints without a logo.
            try
            {
                excuteFilePath = System.IO.Directory.GetCurrentDirectory();
                printImage = System.Drawing.Image.FromFile(excuteFilePath + "\\" + myClass.m_strLogoImageName);
            }
            catch (Exception ex)
            {
            }
            // Fits the logo into a box of 150 by 65 grid units and keeps its aspect ratio. Smaller
            // images are not enlarged; they keep their pixel size and are centred in the box.
            if (printImage != null)
            {
                PrintableHeight = printImage.Height;
                PrintableWidth = printImage.Width;

                // fSettingHeight (150) is used as the box width and fSettingWidth (65) as the box
                // height, whatever their names suggest.
                float fSettingHeight = 150;
                float fSettingWidth = 65;
                // Shrinks by height first, then by width. For example, with iWidth = iHeight = 1
                // and a 600x300 image: 300 > 65, so the width becomes 600*65/300 = 130 and the
                // height becomes 65. Since 130 < 150 the second check does nothing, and X1 =
                // (150-130)/2 = 10.
                if (PrintableHeight > iHeight * fSettingWidth)
                {
                    PrintableWidth = PrintableWidth * (iHeight * fSettingWidth) / PrintableHeight;
                    PrintableHeight = iHeight * fSettingWidth;
                }
                if (PrintableWidth > iWidth * fSettingHeight)
                {
                    PrintableHeight = PrintableHeight * (iWidth * fSettingHeight) / PrintableWidth;
                    PrintableWidth = iWidth * fSettingHeight;
                }
                if (PrintableWidth < iWidth * fSettingHeight)
                {
                    X1 = (iWidth * fSettingHeight - PrintableWidth) / 2;
                }
                if (PrintableHeight < iHeight * fSettingWidth)
                {
                    Y1 = (iHeight * fSettingWidth - PrintableHeight) / 2;
                }
                // The box starts at grid (1, 5). The centring offsets X1 and Y1 are added to that
                // origin.
                ev.Graphics.DrawImage(printImage, iWidth * 1 + X1, iHeight * 5 + Y1, PrintableWidth, PrintableHeight);
            }
            // Only the font is used for the ShopName key; the printed text is the shop name
            // itself. The BranchName label goes into myFont1 so that myFont, the ShopName font, is
            // still the one used for the whole header line.
            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "ShopName", m_fFontLevel, out sLang, out myFont);
            strDraw = sShopName;
            if (sBranchName != "")
            {
                myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "BranchName", m_fFontLevel, out sLang, out myFont1);
                strDraw = strDraw + " (" + sLang + " " + sBranchName + ")";
            }
            // Header text starts at x = 160, just to the right of the logo box, which ends at
            // about x = 151.
            rect = new RectangleF(iWidth * 160, iHeight * 1, iWidth * 740, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "ShopAddress", m_fFontLevel, out sLang, out myFont);
            strDraw = sShopAddress;
            rect = new RectangleF(iWidth * 160, iHeight * 25, iWidth * 740, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);

            // Builds one line with phone and fax, each preceded by its label, for example
            // "TelLabel : 123 FaxLabel : 456". The fax label is read into myFont1 so the line
            // keeps the ShopTel font. If both values are empty, an empty string is drawn.
            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "ShopTel", m_fFontLevel, out sLang, out myFont);
            strDraw = "";
            if (sShopTel != "")
            {
                if (strDraw != "") strDraw = strDraw + " ";
                strDraw = strDraw + sLang + " : " + sShopTel;
            }
            if (sShopFax != "")
            {
                if (strDraw != "") strDraw = strDraw + " ";
                myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "ShopFax", m_fFontLevel, out sLang, out myFont1);
                strDraw = strDraw + sLang + " : " + sShopFax;
            }
            rect = new RectangleF(iWidth * 160, iHeight * 45, iWidth * 740, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "PageTitle", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang;
            rect = new RectangleF(iWidth * 1, iHeight * 70, iWidth * 899, iHeight * 30);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfCenter, 1);

            // The bill number area sits on the right, with the label at x = 670 and the value at x
            // = 730. If there is no bill number, it falls back to the ID label plus branch and
            // record id: lBranchNumber 2 and lID 157 give "IDLabel 2-157". Otherwise it prints the
            // branch number and bill number, such as "2-" + sBillNumber.
            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "BillNumber", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang;
            rect = new RectangleF(iWidth * 670, iHeight * 100, iWidth * 70, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            if (sBillNumber == "")
            {
                myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "ID", m_fFontLevel, out sLang, out myFont1);
                strDraw = sLang + " " + lBranchNumber.ToString() + "-" + lID.ToString();
                rect = new RectangleF(iWidth * 730, iHeight * 100, iWidth * 170, iHeight * 25);
                myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            }
            else
            {
                strDraw = lBranchNumber.ToString() + "-" + sBillNumber;
                rect = new RectangleF(iWidth * 730, iHeight * 100, iWidth * 170, iHeight * 25);
                myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            }

            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "Date", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang;
            rect = new RectangleF(iWidth * 670, iHeight * 120, iWidth * 70, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            // Shows the start date and time in the fixed pattern day/month/year (hours:minutes).
            // This pattern does not follow the language data set.
            strDraw = dtDateStart.ToString("dd/MM/yyyy (HH:mm)");
            rect = new RectangleF(iWidth * 730, iHeight * 120, iWidth * 170, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);

            // Customer labels go in a column 80 units wide at x = 1, and their values start at x =
            // 85 on the same row.
            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "CustomerName", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang;
            rect = new RectangleF(iWidth * 1, iHeight * 100, iWidth * 80, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            strDraw = sCustomerName;
            rect = new RectangleF(iWidth * 85, iHeight * 100, iWidth * 545, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "CustomerAddress", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang;
            rect = new RectangleF(iWidth * 1, iHeight * 120, iWidth * 80, iHeight * 45);
            // The address label and value use a taller rectangle, 40 to 45 units instead of 25,
            // and pass 2 rather than 1 as the last argument to myDrawString.
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 2);
            strDraw = sCustomerAddress;
            rect = new RectangleF(iWidth * 85, iHeight * 120, iWidth * 545, iHeight * 40);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 2);

            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "CustomerTel", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang;
            rect = new RectangleF(iWidth * 1, iHeight * 160, iWidth * 80, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            // Joins phone and mobile with ", " only when both are present. A phone of "" and
            // mobile of "m" gives just "m".
            strDraw = sCustomerTel;
            if (sCustomerMobile != "")
            {
                if (strDraw != "")
                {
                    strDraw = strDraw + ", ";
                }
                strDraw = strDraw + sCustomerMobile;
            }
            rect = new RectangleF(iWidth * 85, iHeight * 160, iWidth * 250, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            // A full-width rule at y = 185 separates customer data from the product block.
            ev.Graphics.DrawLine(bluePen, iWidth * 1, iHeight * 185, iWidth * 900, iHeight * 185);

            // Each product row has a right-aligned label with " :" added, in x 1 to 301, and a
            // left-aligned value from x = 305. Rows are 25 units apart, from y = 190 to y = 365.
            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "ProductName", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang + " :";
            rect = new RectangleF(iWidth * 1, iHeight * 190, iWidth * 300, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfRight, 1);
            strDraw = sProductName;
            rect = new RectangleF(iWidth * 305, iHeight * 190, iWidth * 580, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "ProductGroupName", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang + " :";
            rect = new RectangleF(iWidth * 1, iHeight * 215, iWidth * 300, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfRight, 1);
            strDraw = sGroupName;
            rect = new RectangleF(iWidth * 305, iHeight * 215, iWidth * 580, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "BrandName", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang + " :";
            rect = new RectangleF(iWidth * 1, iHeight * 240, iWidth * 300, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfRight, 1);
            strDraw = sBrandName;
            rect = new RectangleF(iWidth * 305, iHeight * 240, iWidth * 580, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "Model", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang + " :";
            rect = new RectangleF(iWidth * 1, iHeight * 265, iWidth * 300, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfRight, 1);
            strDraw = sModel;
            rect = new RectangleF(iWidth * 305, iHeight * 265, iWidth * 580, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "SerialNumber", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang + " :";
            rect = new RectangleF(iWidth * 1, iHeight * 290, iWidth * 300, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfRight, 1);
            strDraw = sSN;
            rect = new RectangleF(iWidth * 305, iHeight * 290, iWidth * 580, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "Accessory", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang + " :";
            rect = new RectangleF(iWidth * 1, iHeight * 315, iWidth * 300, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfRight, 1);
            strDraw = sAccessory;
            rect = new RectangleF(iWidth * 305, iHeight * 315, iWidth * 580, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "VoidShop", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang + " :";
            rect = new RectangleF(iWidth * 1, iHeight * 340, iWidth * 300, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfRight, 1);
            strDraw = sVoidShop;
            rect = new RectangleF(iWidth * 305, iHeight * 340, iWidth * 580, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "Symptom", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang + " :";
            rect = new RectangleF(iWidth * 1, iHeight * 365, iWidth * 300, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfRight, 1);
            strDraw = sSymptom;
            // The symptom value gets two row heights (50 units), so it reaches down to y = 415,
            // where the optional comment row starts.
            rect = new RectangleF(iWidth * 305, iHeight * 365, iWidth * 580, iHeight * 50);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 2);

            // The comment row is drawn only when bRepairCustomerPrintComment is set; otherwise its
            // space is left blank.
            if (bRepairCustomerPrintComment)
            {
                myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "Comment", m_fFontLevel, out sLang, out myFont);
                strDraw = sLang + " :";
                rect = new RectangleF(iWidth * 1, iHeight * 415, iWidth * 300, iHeight * 25);
                myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfRight, 1);
                strDraw = sComment;
                rect = new RectangleF(iWidth * 305, iHeight * 415, iWidth * 580, iHeight * 50);
                myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 2);
            }

            ev.Graphics.DrawLine(bluePen, iWidth * 1, iHeight * 460, iWidth * 900, iHeight * 460);
            // The Condition heading is printed only if at least one of the eight condition lines
            // has text.
            if (sCommentLine1 != "" || sCommentLine2 != "" || sCommentLine3 != "" || sCommentLine4 != "" || sCommentLine5 != "" || sCommentLine6 != "" || sCommentLine7 != "" || sCommentLine8 != "")
            {
                myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "Condition", m_fFontLevel, out sLang, out myFont);
                strDraw = sLang;
                rect = new RectangleF(iWidth * 1, iHeight * 470, iWidth * 500, iHeight * 25);
                myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            }
            // The ConditionDetail font is looked up once and used for all eight lines. Each line
            // has a fixed slot 30 units apart, from y = 500 to y = 710, so an empty line leaves a
            // gap instead of moving later lines up.
            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "ConditionDetail", m_fFontLevel, out sLang, out myFont);
            if (sCommentLine1 != "")
            {
                strDraw = sCommentLine1;
                rect = new RectangleF(iWidth * 1, iHeight * 500, iWidth * 900, iHeight * 25);
                myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            }
            if (sCommentLine2 != "")
            {
                strDraw = sCommentLine2;
                rect = new RectangleF(iWidth * 1, iHeight * 530, iWidth * 900, iHeight * 25);
                myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            }
            if (sCommentLine3 != "")
            {
                strDraw = sCommentLine3;
                rect = new RectangleF(iWidth * 1, iHeight * 560, iWidth * 900, iHeight * 25);
                myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            }
            if (sCommentLine4 != "")
            {
                strDraw = sCommentLine4;
                rect = new RectangleF(iWidth * 1, iHeight * 590, iWidth * 900, iHeight * 25);
                myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            }
            if (sCommentLine5 != "")
            {
                strDraw = sCommentLine5;
                rect = new RectangleF(iWidth * 1, iHeight * 620, iWidth * 900, iHeight * 25);
                myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            }
            if (sCommentLine6 != "")
            {
                strDraw = sCommentLine6;
                rect = new RectangleF(iWidth * 1, iHeight * 650, iWidth * 900, iHeight * 25);
                myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            }
            if (sCommentLine7 != "")
            {
                strDraw = sCommentLine7;
                rect = new RectangleF(iWidth * 1, iHeight * 680, iWidth * 900, iHeight * 25);
                myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            }
            if (sCommentLine8 != "")
            {
                strDraw = sCommentLine8;
                rect = new RectangleF(iWidth * 1, iHeight * 710, iWidth * 900, iHeight * 25);
                myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfLeft, 1);
            }

            // The signature area has three 250-unit columns starting at x = 1, 325 and 650. Each
            // has a line at y = 1020 with its caption below at y = 1025. Sender and Returner have
            // a second caption at y = 1050; Receiver has only one.
            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "Sender", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang;
            rect = new RectangleF(iWidth * 1, iHeight * 1025, iWidth * 250, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfCenter, 1);
            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "SenderConfirm", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang;
            rect = new RectangleF(iWidth * 1, iHeight * 1050, iWidth * 250, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfCenter, 1);
            ev.Graphics.DrawLine(bluePen, iWidth * 1, iHeight * 1020, iWidth * 250, iHeight * 1020);
            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "Receiver", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang;
            rect = new RectangleF(iWidth * 325, iHeight * 1025, iWidth * 250, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfCenter, 1);
            ev.Graphics.DrawLine(bluePen, iWidth * 325, iHeight * 1020, iWidth * 575, iHeight * 1020);
            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "Returner", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang;
            rect = new RectangleF(iWidth * 650, iHeight * 1025, iWidth * 250, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfCenter, 1);
            myClass.GetObjectFromLangDataSet(LangPageCustomerReceive9x11DataSet, "ReturnerConfirm", m_fFontLevel, out sLang, out myFont);
            strDraw = sLang;
            rect = new RectangleF(iWidth * 650, iHeight * 1050, iWidth * 250, iHeight * 25);
            myClass.myDrawString(ev.Graphics, rect, strDraw, myFont, sfCenter, 1);
            ev.Graphics.DrawLine(bluePen, iWidth * 650, iHeight * 1020, iWidth * 900, iHeight * 1020);
            // Everything fits on one page, so the print job ends after this single call.
            ev.HasMorePages = false;
        }

        /// <summary>
        /// The grid's clipboard text goes through tbCopy because TextBox.Copy only copies the
        /// selected text. SelectAll must therefore run before Copy, or nothing, or only part of the
        /// text, would reach the clipboard.
        /// </summary>
        private void ctCopy_Click(System.Object sender, System.EventArgs e)
        {
            tbCopy.Text = dtG01.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        /// <summary>
        /// Clears the current selection, then adds each row index from 0 to RowCount - 1. With no
        /// rows the loop does not run and the selection ends empty.
        /// </summary>
        private void ctSelectAllRows_Click(System.Object sender, System.EventArgs e)
        {
            dtG01.SelectedItems.Clear();
            for (int i = 0; i <= dtG01.RowCount - 1; i++)
            {
                dtG01.SelectedItems.Add(i);
            }
        }

        /// <summary>
        /// Each repair button calls EditRepair with its own code: Edit 0, Send to supplier 1,
        /// Receive from supplier 2, Swap from stock 3, Return 4. EditRepair decides what each code
        /// does, so these numbers must stay in step with it.
        /// </summary>
        private void btEdit_Click(System.Object sender, System.EventArgs e)
        {
            EditRepair(0);
        }

        private void btSendToSupplier_Click(System.Object sender, System.EventArgs e)
        {
            EditRepair(1);
        }

        private void btReceiveFromSupplier_Click(System.Object sender, System.EventArgs e)
        {
            EditRepair(2);
        }

        private void btSwapFromStock_Click(System.Object sender, System.EventArgs e)
        {
            EditRepair(3);
        }

        private void btReturn_Click(System.Object sender, System.EventArgs e)
        {
            // Code 4 is the highest code passed from these buttons.
            EditRepair(4);
        }

    }
}
