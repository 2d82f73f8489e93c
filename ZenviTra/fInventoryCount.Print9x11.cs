/*
 * Builds and prints a paged inventory count report, and handles several actions of the count form:
 * clearing a branch's stored count, uploading count and serial data to a server, listing
 * over-count serials for a selected product, and opening the forms that add counted items. The
 * print handler runs once per page. On its first call it flattens the stock grid and the serial
 * table into a Print table of product, found-serial and lost-serial lines. Each call then draws up
 * to 37 of those lines, using the form fields iCountItem, iCountLine and iCountPage to resume
 * where the previous page stopped. The upload method first merges quantities into InventoryCount
 * and then reconciles serials against InventoryCountSN, and the serial pass adjusts quantities the
 * first pass wrote.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fInventoryCount.
	/// </summary>
	public partial class fInventoryCount : System.Windows.Forms.Form
	{
  //**************************************************************************************
  //Print Section Begin

  void PD_PrintPage9x11(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
    {
    // k11S and k11L scale a logical page of 901 by 1101 units onto the printer's visible area;
    // every position below is given in those units and multiplied by one of them.
    float k11S,k11L;
    string strPrint;
    Pen MyPen=new Pen(Color.Black,1);
    // Item lines per page. Lines sit 25 units apart from y=90, so 37 lines end at 90+37*25 = 1015,
    // where the closing rule and the totals row go.
    int LineOfPage = 37;
    int NC;
    float SNLength;
    SizeF SNWidth;
    string strNameOrSN = "";
    string ProductCode = "";
    string PCName;
    long iPN = 0;

    DataRow myrow = null;
    DataRow[] myrows = null;
    int iSNInLine = 0;
    string strtext = "";
    long countpage = 0;
    long LineType = 0;
    decimal dProductLostQty, dProductLostQtySN, dProductOverQty, dProductNumStock, dProductNumCount;
    bool bCanPrint = false;
    int LeftPos = 0;
    int xLen = 0;
    int NextPosition = 0;
    RectangleF myRect;
    string strprdctcolor = "";
    string strprdctsize = "";

    // For example, a visible width of 850 gives a horizontal factor of 850/901, about 0.943, so a
    // column at 505 units prints at about 476.
    k11S = (float)(ev.Graphics.VisibleClipBounds.Width / 901f);
    k11L = (float)(ev.Graphics.VisibleClipBounds.Height / 1101f);

    // Usable width, in logical units, that is shared out among the serial numbers on one line.
    NC = 860;

    // The Print table is filled only when it is empty, which is the first page of a job. Later
    // pages reuse it, and the dSum totals are added to only here, so they start from whatever
    // value they held before this pass.
    if (this.PrintDataSet.Tables["Print"].Rows.Count == 0)
    {
     //Calculate SN Per Line Begin

     SNLength = 0;

      // Finds the widest serial number in the print font, so each serial on a line gets an equal
      // slot wide enough for the longest one.
      for (int j = 0; j < this.SNDataSet.Tables["SN"].Rows.Count; j++)
       {
        strPrint = Convert.ToString(SNDataSet.Tables["SN"].Rows[j]["SN"]).TrimEnd();
        SNWidth = ev.Graphics.MeasureString(strPrint,this.fFontNormal2);
        if (SNLength < SNWidth.Width)
         {
          SNLength = SNWidth.Width;
         }
       }

      // An empty serial table leaves the width at zero; 1 keeps the division below finite.
      if (SNLength == 0)
      {
       SNLength = 1;
      }

      // Serials per line = usable width / (widest serial + gap), never less than 1. With a scale
      // factor of 1, a widest serial of 80 and a gap of 20, 860/100 = 8.6 gives 8 serials per
      // line.
      this.iMaxSNPerLine = Math.Max(1, (int)(NC * k11S / (SNLength + this.iSNGapWidth * k11S)));

      //Calculate SN Per Line End

      //**************************************************************************************

      for (int j = 0; j < this.dtGStock.RowCount; j++)
       {
        // PN links this grid row to its rows in the SN table.
        iPN = Convert.ToInt32(this.dtGStock.GetRow(j).Cells["PN"].Value);

        // Code, colour and size may be DBNull and become empty strings; the name and the quantity
        // columns are converted directly, so the quantity cells must hold numbers.
        if (this.dtGStock.GetRow(j).Cells["ProductCode"].Value != System.DBNull.Value)
         {
          ProductCode = Convert.ToString(this.dtGStock.GetRow(j).Cells["ProductCode"].Value).TrimEnd();
         }
         else
         {
          ProductCode = "";
         }

        strNameOrSN = Convert.ToString(this.dtGStock.GetRow(j).Cells["ProductName"].Value).TrimEnd();

        if (this.dtGStock.GetRow(j).Cells["ProductColorName"].Value != System.DBNull.Value)
         {
          strprdctcolor = Convert.ToString(this.dtGStock.GetRow(j).Cells["ProductColorName"].Value).TrimEnd();
         }
         else
         {
          strprdctcolor = "";
         }

        if (this.dtGStock.GetRow(j).Cells["ProductSizeName"].Value != System.DBNull.Value)
         {
          strprdctsize = Convert.ToString(this.dtGStock.GetRow(j).Cells["ProductSizeName"].Value).TrimEnd();
         }
         else
         {
          strprdctsize = "";
         }

        dProductNumStock = System.Convert.ToDecimal(this.dtGStock.GetRow(j).Cells["NumStock"].Value);

        dProductNumCount = System.Convert.ToDecimal(this.dtGStock.GetRow(j).Cells["NumCount"].Value);

        dProductLostQty = System.Convert.ToDecimal(this.dtGStock.GetRow(j).Cells["NumLost"].Value);

        dProductOverQty = System.Convert.ToDecimal(this.dtGStock.GetRow(j).Cells["NumOver"].Value);

        dProductLostQtySN = System.Convert.ToDecimal(this.dtGStock.GetRow(j).Cells["NumLostSN"].Value);

        //Check Print Option Begin

        bCanPrint = false;

        // iPrintType 0 prints every row, 1 prints rows with any lost, over or lost-serial
        // quantity, 2 prints rows with a lost or lost-serial quantity, and 3 prints rows with an
        // over quantity; any other value prints nothing.
        if (this.iPrintType == 0)
         {
          bCanPrint = true; //All Product
         }
        else if (this.iPrintType == 1)
         {
          if (dProductLostQty > 0 || dProductOverQty > 0)
           {
            bCanPrint = true; //Only Lost Or Over Product
           }
          else if (dProductLostQtySN > 0)
           {
            bCanPrint = true; //Lost SN Product
           }
         }
        else if (this.iPrintType == 2)
         {
          if (dProductLostQty > 0)
           {
            bCanPrint = true; //Lost
           }
          else if (dProductLostQtySN > 0)
           {
            bCanPrint = true; //Lost SN Product
           }
         }
        else if (this.iPrintType == 3)
         {
          if (dProductOverQty > 0)
           {
            bCanPrint = true; //Only Over Product
           }
         }

        //Check Print Option End

        if (bCanPrint == true)
        {
         // Totals cover only the rows that pass the filter, so the figures on the last page match
         // the printed lines.
         dSumNumStock = dSumNumStock + dProductNumStock;
         dSumNumCount = dSumNumCount + dProductNumCount;
         dSumNumLost  = dSumNumLost  + dProductLostQty;
         dSumNumOver  = dSumNumOver  + dProductOverQty;
         dSumNumLostSN  = dSumNumLostSN  + dProductLostQtySN;

         // Line type 1 is a product line. Quantities are stored as formatted text. Counted, lost,
         // over and lost-serial values of zero or less are left blank, while the stock value is
         // always filled.
         myrow = PrintDataSet.Tables["Print"].NewRow();
         myrow["LineType"]     = 1;
         myrow["ProductCode"]   = ProductCode;
         myrow["ProductName"] = strNameOrSN;
         myrow["ProductColorName"] = strprdctcolor;
         myrow["ProductSizeName"] = strprdctsize;
         myrow["NumStock"]  = dProductNumStock.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
         if (dProductNumCount > 0)
         {
          myrow["NumCount"]  = dProductNumCount.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
         }
         else
         {
          myrow["NumCount"]  = "";
         }
         if (dProductLostQty > 0)
         {
          myrow["NumLost"]  = dProductLostQty.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
         }
         else
         {
          myrow["NumLost"]  = "";
         }
         if (dProductOverQty > 0)
         {
          myrow["NumOver"]  = dProductOverQty.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
         }
         else
         {
          myrow["NumOver"]  = "";
         }
         if (dProductLostQtySN > 0)
         {
          myrow["NumLostSN"]  = dProductLostQtySN.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
         }
         else
         {
          myrow["NumLostSN"]  = "";
         }
         this.PrintDataSet.Tables["Print"].Rows.Add(myrow);

         // iPrintTypeSN 0 adds no serial lines. A value of 1 adds found serials, plus lost serials
         // when stock figures may be viewed. Other positive values add only the lost ones.
         if (iPrintTypeSN > 0)
          {
           if (iPrintTypeSN == 1)
           {
            //Print Found SN Begin

            myrows = SNDataSet.Tables["SN"].Select("PN = " + iPN.ToString() + " AND Found = true", "SN ASC");

            iSNInLine = 0;
            strtext = "";

            // Packs the product's found serials, sorted by SN, into tab-separated lines of at most
            // iMaxSNPerLine serials each, stored in the name column as line type 2.
            for (int k=0; k < myrows.Length; k++)
             {
              strNameOrSN = Convert.ToString(myrows[k]["SN"]).TrimEnd();

              if (iSNInLine < iMaxSNPerLine)
               {
                if (strtext != "")
                 {
                  strtext = strtext + "\t";
                 }

                strtext = strtext + strNameOrSN;
                iSNInLine++;
               }
               else
               {
                // A full line is flushed and k is stepped back, so the serial that did not fit
                // becomes the first one of the next line. With 3 per line and 7 serials, the lines
                // hold 3, 3 and 1.
                myrow = PrintDataSet.Tables["Print"].NewRow();
                myrow["LineType"]     = 2;
                myrow["ProductCode"]   = "";
                myrow["ProductName"] = strtext;
                myrow["ProductColorName"] = "";
                myrow["ProductSizeName"] = "";
                myrow["NumStock"]  = "";
                myrow["NumCount"]  = "";
                myrow["NumLost"]  = "";
                myrow["NumOver"]  = "";
                myrow["NumLostSN"]  = "";
                this.PrintDataSet.Tables["Print"].Rows.Add(myrow);

                iSNInLine = 0;
                strtext = "";
                --k; //น่าจะเป็นการป้อนข้อความของบรรทัดนี้ใหม่ในรอบถัดไป
               }

             }

            // Flushes the last, partly filled line; a product with no serials adds no line.
            if (strtext != "")
             {
              myrow = PrintDataSet.Tables["Print"].NewRow();
              myrow["LineType"]     = 2;
              myrow["ProductCode"]   = "";
              myrow["ProductName"] = strtext;
              myrow["ProductColorName"] = "";
              myrow["ProductSizeName"] = "";
              myrow["NumStock"]  = "";
              myrow["NumCount"]  = "";
              myrow["NumLost"]  = "";
              myrow["NumOver"]  = "";
              myrow["NumLostSN"]  = "";
              this.PrintDataSet.Tables["Print"].Rows.Add(myrow);

              iSNInLine = 0;
              strtext = "";
             }

            //Print Found SN End
           }

           // Lost serials are this product's SN rows marked as not found. They are listed as line
           // type 3, and only for users allowed to see stock figures.
           if (this.m_bCanViewNumStock == true)
           {
            //Print Lost SN Begin

            myrows = SNDataSet.Tables["SN"].Select("PN = " + iPN.ToString() + " AND Found = false", "SN ASC");

            iSNInLine = 0;
            strtext = "";

            for (int k=0; k < myrows.Length; k++)
             {
              strNameOrSN = Convert.ToString(myrows[k]["SN"]).TrimEnd();

              if (iSNInLine < iMaxSNPerLine)
               { 
                if (strtext != "")
                 {
                  strtext = strtext + "\t";
                 }

                strtext = strtext + strNameOrSN;
                iSNInLine++;
               }
               else
               {
                myrow = PrintDataSet.Tables["Print"].NewRow();
                myrow["LineType"]     = 3;
                myrow["ProductCode"]   = "";
                myrow["ProductName"] = strtext;
                myrow["ProductColorName"] = "";
                myrow["ProductSizeName"] = "";
                myrow["NumStock"]  = "";
                myrow["NumCount"]  = "";
                myrow["NumLost"]  = "";
                myrow["NumOver"]  = "";
                myrow["NumLostSN"]  = "";
                this.PrintDataSet.Tables["Print"].Rows.Add(myrow);

                iSNInLine = 0;
                strtext = "";
                // Same step back as for found serials: the serial that did not fit starts the next
                // line.
                --k;
               }

             }

            if (strtext != "")
             {
              myrow = PrintDataSet.Tables["Print"].NewRow();
              myrow["LineType"]     = 3;
              myrow["ProductCode"]   = "";
              myrow["ProductName"] = strtext;
              myrow["ProductColorName"] = "";
              myrow["ProductSizeName"] = "";
              myrow["NumStock"]  = "";
              myrow["NumCount"]  = "";
              myrow["NumLost"]  = "";
              myrow["NumOver"]  = "";
              myrow["NumLostSN"]  = "";
              this.PrintDataSet.Tables["Print"].Rows.Add(myrow);

              iSNInLine = 0;
              strtext = "";
             }

            //Print Lost SN End
           }
          }
        }

       }
     }
    if (LineOfPage != 0)
     {
      // Page count is the ceiling of lines / 37. For 80 lines, 80/37 = 2 remainder 6, so there are
      // 3 pages.
      countpage = this.PrintDataSet.Tables["Print"].Rows.Count / LineOfPage;

      if ((this.PrintDataSet.Tables["Print"].Rows.Count % LineOfPage) > 0)
       {
        countpage = countpage + 1;
       }
      }
     else
      {
       countpage = 1;
      }

    // The title, branch, date, column titles and both header rules are drawn on every page before
    // the item lines.
    strPrint = "รายการตรวจนับสินค้า ในคลังสินค้า ";

    ev.Graphics.DrawString(strPrint,this.fFontLargeB,Brushes.Black,new RectangleF(k11S*1, k11L*1, k11S*900, k11L*50),this.sfCenter);

    strPrint = "วันที่ " + this.m_strServerDateTime.ToString("dd MMMM yyyy") + " (" + this.m_strServerDateTime.ToLongTimeString() + ")";

    ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*600, k11L*1, k11S*300, k11L*25),this.sfRight);

    ev.Graphics.DrawLine(MyPen,k11S*1,k11L*65,k11S*900,k11L*65);

    strPrint = "รหัสสินค้า";
    myRect = new RectangleF(k11S * 1, k11L * 65, k11S * 130, k11L * 25);
    this.myClass.myDrawString(ev.Graphics, myRect, strPrint, this.fFontNormal2, this.sfLeft, 1);

    strPrint = "ชื่อสินค้า";
    myRect = new RectangleF(k11S * 135, k11L * 65, k11S * 365, k11L * 25);
    this.myClass.myDrawString(ev.Graphics, myRect, strPrint, this.fFontNormal2, this.sfLeft, 1);

    strPrint = "จน.ในคลัง";
    myRect = new RectangleF(k11S * 505, k11L * 65, k11S * 75, k11L * 25);
    this.myClass.myDrawString(ev.Graphics, myRect, strPrint, this.fFontNormal2, this.sfRight, 1);

    strPrint = "จน.ที่นับได้";
    myRect = new RectangleF(k11S * 585, k11L * 65, k11S * 75, k11L * 25);
    this.myClass.myDrawString(ev.Graphics, myRect, strPrint, this.fFontNormal2, this.sfRight, 1);

    strPrint = "จน.ที่ขาด";
    myRect = new RectangleF(k11S * 665, k11L * 65, k11S * 75, k11L * 25);
    this.myClass.myDrawString(ev.Graphics, myRect, strPrint, this.fFontNormal2, this.sfRight, 1);

    strPrint = "จน.ที่เกิน";
    myRect = new RectangleF(k11S * 745, k11L * 65, k11S * 75, k11L * 25);
    this.myClass.myDrawString(ev.Graphics, myRect, strPrint, this.fFontNormal2, this.sfRight, 1);

    // The lost-serial column title appears only when serials are in use; item and total rows fill
    // this column only when stock figures may also be viewed.
    if (this.myClass.bCanUseSerial == true)
    {
     strPrint = "จน.SNที่ขาด";
     myRect = new RectangleF(k11S * 825, k11L * 65, k11S * 75, k11L * 25);
     this.myClass.myDrawString(ev.Graphics, myRect, strPrint, this.fFontNormal2, this.sfRight, 1);
    }

    ev.Graphics.DrawLine(MyPen,k11S*1,k11L*90,k11S*900,k11L*90);

    // A page number appears only when the report runs to more than one page, below the date at the
    // top right.
    if (countpage > 1)
    {
     strPrint = "หน้า " + iCountPage.ToString() + " / " + countpage.ToString();

     ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*600, k11L*25, k11S*300, k11L*25),this.sfRight);
    }

    strPrint = "สาขา " + this.cbBranchName.Text;

    ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*1, k11L*1, k11S*300, k11L*25),this.sfLeft);

    // Draws lines from iCountItem onward until the table ends or the page holds LineOfPage lines.
    // iCountLine counts from 1, so line n is drawn at y = 90 + (n-1)*25.
    while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count && iCountLine <= LineOfPage)
    {
     LineType=Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);

     if (LineType == 1)
     {
      strPrint = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
      ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*1, k11L*(90+(iCountLine-1)*25), k11S*130, k11L*25),this.sfLeft);

      strNameOrSN = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();  

      // Colour and size are appended in brackets only when that feature is enabled, for example
      // "Shirt [Red] [L]".
      if (this.myClass.bCanUseProductColorAndSize == true)
       {
        PCName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();

        if (PCName != "")
        {
         strNameOrSN = strNameOrSN + " [" + PCName + "]";
        }

        PCName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();

        if (PCName != "")
        {
         strNameOrSN = strNameOrSN + " [" + PCName + "]";
        }
       }

      strPrint = strNameOrSN;
      ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*135,k11L*(90+(iCountLine-1)*25),k11S*365,k11L*25),this.sfLeft);

      // Stock, lost and over quantities are hidden from users without stock-view rights; the
      // counted quantity is always printed.
      if (this.m_bCanViewNumStock == true)
       {
        strPrint = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumStock"]).TrimEnd();
        ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*505,k11L*(90+(iCountLine-1)*25),k11S*75,k11L*25),this.sfRight);
       }

      strPrint = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumCount"]).TrimEnd();
      ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*585,k11L*(90+(iCountLine-1)*25),k11S*75,k11L*25),this.sfRight);

      if (this.m_bCanViewNumStock == true)
       {
        strPrint = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumLost"]).TrimEnd();
        ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*665,k11L*(90+(iCountLine-1)*25),k11S*75,k11L*25),this.sfRight);

        strPrint = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumOver"]).TrimEnd();
        ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*745,k11L*(90+(iCountLine-1)*25),k11S*75,k11L*25),this.sfRight);
       }

      if (myClass.bCanUseSerial == true)
       {
        if (this.m_bCanViewNumStock == true)
         {
          strPrint = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumLostSN"]).TrimEnd();
          ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*825,k11L*(90+(iCountLine-1)*25),k11S*75,k11L*25),this.sfRight);
         }
       }
     }
     else
      {
       // Serial lines: the tab-joined text is split back into serials, and each one is drawn in
       // its own slot across 880 units starting at x=20. The slot width uses integer division:
       // with 8 per line, 880/8 = 110, so serials start at 20, 130, 240 and so on.
       string[] strsarr = null;

       strNameOrSN = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();

       //Split By Tab
       strsarr = strNameOrSN.Split('\t');

       LeftPos = 20;
       xLen = 880;

       for (int j = 0; j < strsarr.Length; j++)
        {
         strPrint = strsarr[j];

         if (iMaxSNPerLine != 0)
          {
           NextPosition = LeftPos + (((xLen / iMaxSNPerLine) * j));
          }
          else
           {
            NextPosition = LeftPos;
           }

          // Found serials use their own font; lost serials use the normal one.
          if (LineType == 2)
          {
           ev.Graphics.DrawString(strPrint,this.fFontNormal2Found,Brushes.Black,new RectangleF(k11S*(NextPosition),k11L*(90+(iCountLine-1)*25),k11S*(xLen),k11L*25),this.sfLeft);
          }
          else
           {
            ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*(NextPosition),k11L*(90+(iCountLine-1)*25),k11S*(xLen),k11L*25),this.sfLeft);
           } 
        }
       }

      iCountItem++;
      iCountLine++;
     }

    // The closing rule is always drawn at the bottom of the full 37-line area, even on a page that
    // is not full.
    ev.Graphics.DrawLine(MyPen,k11S*1,k11L*(90+LineOfPage*25),k11S*900,k11L*(90+LineOfPage*25));

    if (iCountItem < this.PrintDataSet.Tables["Print"].Rows.Count)
    {
     iCountLine=1;
     iCountPage = iCountPage + 1;
     ev.HasMorePages=true;
    }
    else
     {
      // Last page: totals go on the row just below the closing rule, at y = 90 + 37*25.
      strPrint = "รวมทั้งสิ้น";
      ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*135,k11L*(90+LineOfPage*25),k11S*365,k11L*25),this.sfRight);

      if (this.m_bCanViewNumStock == true)
       {
        strPrint = dSumNumStock.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
        ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*505,k11L*(90+LineOfPage*25),k11S*75,k11L*25),this.sfRight);
       }

      strPrint = dSumNumCount.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
      ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*585,k11L*(90+LineOfPage*25),k11S*75,k11L*25),this.sfRight);

      if (this.m_bCanViewNumStock == true)
       {
        strPrint = dSumNumLost.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
        ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*665,k11L*(90+LineOfPage*25),k11S*75,k11L*25),this.sfRight);

        strPrint = dSumNumOver.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
        ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*745,k11L*(90+LineOfPage*25),k11S*75,k11L*25),this.sfRight);
       }

      if (myClass.bCanUseSerial == true)
       {
        if (this.m_bCanViewNumStock == true)
         {
          strPrint = dSumNumLostSN.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
          ev.Graphics.DrawString(strPrint,this.fFontNormal2,Brushes.Black,new RectangleF(k11S*825,k11L*(90+LineOfPage*25),k11S*75,k11L*25),this.sfRight);
         }
       }

     ev.HasMorePages=false;

     // Resetting the counters lets the next print job start again from the first line and page 1.
     iCountLine=1;
     iCountItem = 0;
     iCountPage = 1;

    }

   }

    //Print Section End
    //**********************************

    private void fInventoryCount_Shown(object sender, System.EventArgs e)
    {
     // With serials in use, the serial grid and its labels are shown. The stock grid is narrowed
     // to end 5 units left of the serial grid, and its count label is right-aligned to the
     // narrowed grid.
     if (this.myClass.bCanUseSerial == true)
      {
       this.lbSerialNumber.Visible = true;
       this.lbNumberItems2.Visible = true;
       this.dtGSN.Visible = true;
       this.dtGStock.Width = this.dtGSN.Left - this.dtGStock.Left - 5;
       this.lbNumberItems.Left = this.dtGStock.Right - this.lbNumberItems.Width;
      }

     // Data is loaded after the layout change.
     this.btRefreshClick();
    }

    /// <summary>
    /// Recomputes the four on-screen totals from every row of the Stock table, not just the rows
    /// passing a print filter. The fields are zeroed first so repeated calls do not accumulate, and
    /// each quantity cell must convert to a decimal.
    /// </summary>
    public void CalculateTotal()
      {
       m_dTotalNumStock = 0;
       m_dTotalNumCount = 0;
       m_dTotalNumLost = 0;
       m_dTotalNumOver = 0;

       for (int i = 0; i < this.StockDataSet.Tables["Stock"].Rows.Count; i++)
        {
         m_dTotalNumStock = m_dTotalNumStock + Convert.ToDecimal(this.StockDataSet.Tables["Stock"].Rows[i]["NumStock"]);

         m_dTotalNumCount = m_dTotalNumCount + Convert.ToDecimal(this.StockDataSet.Tables["Stock"].Rows[i]["NumCount"]);

         m_dTotalNumLost  = m_dTotalNumLost  + Convert.ToDecimal(this.StockDataSet.Tables["Stock"].Rows[i]["NumLost"]);

         m_dTotalNumOver  = m_dTotalNumOver  + Convert.ToDecimal(this.StockDataSet.Tables["Stock"].Rows[i]["NumOver"]);
        }

       this.lbTotalNumStock.Text = m_dTotalNumStock.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
       this.lbTotalNumCount.Text = m_dTotalNumCount.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
       this.lbTotalNumLost.Text  = m_dTotalNumLost.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
       this.lbTotalNumOver.Text  = m_dTotalNumOver.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
      }

    /// <summary>
    /// Deletes the current branch's rows from InventoryCount and InventoryCountSN after two
    /// confirmations; no other table is changed.
    /// </summary>
    private void btClearCountingData_Click(object sender, System.EventArgs e)
    {
     fWarningMessage f = new fWarningMessage();

     f.lbHead.Text     = "WARNING (คำเตือน)";
     f.lbMessage.Text  = "คุณต้องการล้างข้อมูลการนับ Stock" + "\n" +
                         "ของสาขา : " + this.cbBranchName.Text + "\n" +
                         "ใช่หรือไม่ ?";
     f.btOK.Text       = "Yes";
     f.btCancel.Text   = "No";
     f.m_bDefaultButton = 2;  
     // Only OK on the first prompt leads to the second; any other result ends without changes.
     if (f.ShowDialog() == DialogResult.OK)
      {
       f.lbHead.Text     = "Last Comfirm";
       f.lbMessage.Text  = "คุณต้องการล้างข้อมูลการนับ Stock" + "\n" +
                           "ของสาขา : " + this.cbBranchName.Text + "\n" +
                           "แน่ใจหรือไม่ ?" + "\n\n" +
                           "(การล้างข้อมูลการนับ Stock จะไม่ส่งผลต่อจำนวนคงเหลือในคลังสินค้า)";
       f.btOK.Text       = "Yes";
       f.btCancel.Text   = "No";
       f.m_bDefaultButton = 2;  
       if (f.ShowDialog() == DialogResult.OK)
       {
        string cmdstring;
        SqlConnection theSQLConn = new SqlConnection(this.myClass.ConnectionString);
        SqlCommand theSQLCommand = theSQLConn.CreateCommand();
        SqlTransaction localTransaction = null;
        bool OK = true;
        string strErrorMessage = "";

        this.Cursor = Cursors.WaitCursor;

        if (OK == true)
        {
         try
         {
          theSQLConn.Open();
         }
         catch(Exception e1)
         {
          OK = false; 
          strErrorMessage = e1.Message;
         }
        }

        // Both deletes run in one transaction. If either throws, no commit happens, and closing
        // the connection without a commit rolls the transaction back.
        if (OK == true)
        {
         localTransaction = theSQLConn.BeginTransaction();
         theSQLCommand.Transaction = localTransaction;
         
         try
         {
          // The branch is taken from myClass.BranchNumber; the combo box text is used only in the
          // messages.
          cmdstring = "DELETE FROM InventoryCount WHERE BranchNumber = " + this.myClass.BranchNumber.ToString();
          theSQLCommand.CommandText = cmdstring;
          theSQLCommand.ExecuteNonQuery();

          cmdstring = "DELETE FROM InventoryCountSN WHERE BranchNumber = " + this.myClass.BranchNumber.ToString();
          theSQLCommand.CommandText = cmdstring;
          theSQLCommand.ExecuteNonQuery();
         }
         catch(Exception e1)
         {
          OK = false; 
          strErrorMessage = e1.Message;
         }     

         if (OK == true)
         {
          localTransaction.Commit();
          localTransaction = null;
          // The form reloads only after a successful commit.
          this.btRefreshClick();
         }
        }

       // Reached whether or not the open succeeded, and the cursor is restored before any message
       // box appears.
       theSQLConn.Close();

       this.Cursor = Cursors.Default;

       if (OK == true)
       {
        MessageBox.Show("ล้างข้อมูลการนับ Stock" + "\n" +
                        "ของสาขา " + this.cbBranchName.Text + "\n" +
                        "เรียบร้อยแล้ว",
                        "Clear Counting Stock Data Success.",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
       }
       else
       {
        MessageBox.Show(strErrorMessage,
                        "Error!",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
       }
       }
      }
      // Focus returns to the input box whatever the user chose.
      this.tbAutoInput.Focus();
    }

    /// <summary>
    /// Merges a local count into a server's count tables for one branch, and returns false with the
    /// exception message in ErrorMessage on any failure. It connects with the given server,
    /// database and SQL login. Each statement runs on its own with no transaction, so rows written
    /// before a failure stay written.
    /// </summary>
    public bool SendInventoryCountingDataToServer(string DataSourceIn, string DatabaseNameIn, string UserNameIn, string PasswordIn, long BranchNumber, DataSet CountDataSet, DataSet CountSNDataSet, out string ErrorMessage)
      {
       string connectionString = "";
       SqlConnection theSQLConn = null;
       SqlCommand theSQLCommand = null;
       SqlDataReader theRecordset = null;
       bool bResult = true;
       long iPN = 0;
       decimal dCount, dCountOld;
       dCount = 0;
       dCountOld = 0;
       string strSN = "";
       bool bIsSNExistInCounting = false;
       ErrorMessage = "";

      try
      {
       // The connection string is built only from the caller's parameters, independent of myClass.
       connectionString = "Data Source=" + DataSourceIn + ";" +
                             "database=" + DatabaseNameIn + ";" +
                             "uid=" + UserNameIn + ";" +
                             "pwd=" + PasswordIn;

       theSQLConn = new SqlConnection(connectionString);
       theSQLCommand = theSQLConn.CreateCommand();

       theSQLConn.Open();

       // First pass: one InventoryCount row per product and branch, and each local row is looked
       // up by PN and branch.
       for (int i = 0; i < CountDataSet.Tables["Count"].Rows.Count; i++)
        {
         iPN = Convert.ToInt32(CountDataSet.Tables["Count"].Rows[i]["PN"]);

         // The quantity is read as a decimal, so any fractional part is kept when it is added on
         // the server.
         dCount = Convert.ToDecimal(CountDataSet.Tables["Count"].Rows[i]["Number"]);

         theSQLCommand.CommandText = "SELECT Number FROM InventoryCount WHERE PN = " + iPN.ToString() + " AND BranchNumber = " + BranchNumber.ToString();

         theRecordset = theSQLCommand.ExecuteReader();

         dCountOld = 0;

         // The read decides between insert and update. The reader is closed before the same
         // command runs its next statement on this connection.
         bool bCountFound = theRecordset.Read();
         if (bCountFound)
          {
           dCountOld = theRecordset.GetDecimal(0);
          }

         theRecordset.Close();

         // Only a missing row is inserted; an existing row, even one holding zero, has the new
         // quantity added to the stored one, so uploading the same data twice doubles the count.
         if (!bCountFound)
          {
           theSQLCommand.CommandText = "Insert INTO InventoryCount(BranchNumber,PN,Number) VALUES(" + BranchNumber.ToString() + "," + iPN.ToString() + "," + dCount.ToString() + ")";
           theSQLCommand.ExecuteNonQuery();
          }
         else
          {
           dCountOld = dCountOld + dCount;
           theSQLCommand.CommandText = "UPDATE InventoryCount SET Number = " + dCountOld.ToString() + "WHERE PN = " + iPN.ToString() + " AND BranchNumber = " + BranchNumber.ToString();
           theSQLCommand.ExecuteNonQuery();
          }
        }

       // Second pass: records each serial at most once per product and branch.
       for (int i = 0; i < CountSNDataSet.Tables["CountSN"].Rows.Count; i++)
        {
         iPN = Convert.ToInt32(CountSNDataSet.Tables["CountSN"].Rows[i]["PN"]);

         strSN = Convert.ToString(CountSNDataSet.Tables["CountSN"].Rows[i]["SN"]).TrimEnd();

         // The serial goes in as a parameter; clearing first keeps a single @SN on the command on
         // each pass.
         theSQLCommand.Parameters.Clear();
         theSQLCommand.Parameters.AddWithValue("@SN", strSN);

         theSQLCommand.CommandText = "SELECT PN FROM InventoryCountSN WHERE PN = " + iPN.ToString() + " AND BranchNumber = " + BranchNumber.ToString() + " AND SN = @SN";

         theRecordset = theSQLCommand.ExecuteReader();

         bIsSNExistInCounting = false;

         if (theRecordset.HasRows)
          {
           bIsSNExistInCounting = true;
          }

         theRecordset.Close();

         if (bIsSNExistInCounting == false) //เป็น SN เดิม(คือมีนับแล้ว) ฃะนั้นจะได้ไม่บวกเพิ่ม 1 เวลั่น
          {
           theSQLCommand.CommandText = "Insert INTO InventoryCountSN(BranchNumber,PN,SN) VALUES(" + BranchNumber.ToString() + "," + iPN.ToString() + ",@SN)";
           theSQLCommand.ExecuteNonQuery();
          }
         else
          {
           // A serial already on record is not inserted again. Instead, the product's stored
           // quantity is lowered by one, offsetting a unit that may have been added for it in the
           // first pass. A stored 5 becomes 4, and a stored 1 becomes 0, so the row is deleted.
           // With no row at all, -1 is raised to 0 and the delete removes nothing.
           theSQLCommand.CommandText = "SELECT Number FROM InventoryCount WHERE PN = " + iPN.ToString() + " AND BranchNumber = " + BranchNumber.ToString();
           theRecordset = theSQLCommand.ExecuteReader();

           dCountOld = 0;

           if (theRecordset.Read())
            {
             dCountOld = theRecordset.GetDecimal(0);
            }

           theRecordset.Close();

           // The count never goes below zero; when it reaches zero the row is deleted instead of
           // updated.
           dCountOld = dCountOld - 1;

           if (dCountOld < 0)
           {
            dCountOld = 0;
           }

           if (dCountOld > 0)
            {
             theSQLCommand.CommandText = "UPDATE InventoryCount SET Number = " + dCountOld.ToString() + "WHERE PN = " + iPN.ToString() + " AND BranchNumber = " + BranchNumber.ToString();
             theSQLCommand.ExecuteNonQuery();
            }
           else
            {
             theSQLCommand.CommandText = "DELETE FROM InventoryCount WHERE PN = " + iPN.ToString() + " AND BranchNumber = " + BranchNumber.ToString();
             theSQLCommand.ExecuteNonQuery();
            }
          }
        }
      }
      catch(Exception e)
      {
       bResult = false;
       ErrorMessage = e.Message;        
      }

       // The connection is closed on both success and failure; an exception before it was created
       // leaves it null.
       if (theSQLConn != null)
       {
        theSQLConn.Close();
       }

       return bResult;
      }

    /// <summary>
    /// Selecting another over-count product refreshes the serial list shown beside it.
    /// </summary>
    private void dtGStockOver_SelectionChanged(object sender, System.EventArgs e)
    {
     this.ShowSNOver();

    }

    /// <summary>
    /// Rebuilds the displayed over-serial list. The display table is emptied first, then filled
    /// with the selected product's serials from SNOverDataSet, sorted and trimmed. When Row is
    /// negative, the list stays empty and the count label keeps its old text.
    /// </summary>
    private void ShowSNOver()
     {
      this.SNOverForShowDataSet.Tables["SNOver"].Rows.Clear();

      if (this.dtGStockOver.Row >= 0)
       {
        DataRow[] theRows;
        DataRow theRow;
        long iPN = 0;

        iPN = Convert.ToInt32(this.dtGStockOver.GetRow(this.dtGStockOver.Row).Cells["PN"].Value);

        theRows = SNOverDataSet.Tables["SNOver"].Select("PN = " + iPN.ToString(),"SN ASC");

	       for (int i = 0; i < theRows.Length; i++)
	        {
	         theRow = SNOverForShowDataSet.Tables["SNOver"].NewRow();
	         theRow["PN"] = Convert.ToInt32(theRows[i]["PN"]);
	         theRow["SN"] = Convert.ToString(theRows[i]["SN"]).TrimEnd();
	         SNOverForShowDataSet.Tables["SNOver"].Rows.Add(theRow);
	        }
        this.dtGSNOver.AutoSizeColumns();
        this.lbNumberItemsSNOver.Text = this.dtGSNOver.RowCount.ToString() + " รายการ";
       }
     }

    /// <summary>
    /// Toggles the sign between + and -. The colour change follows from the TextChanged handler,
    /// and focus returns to the input box.
    /// </summary>
    private void btSymbol_Click(object sender, System.EventArgs e)
    {
     if (this.btSymbol.Text == "+")
     {
      this.btSymbol.Text = "-";
     }
     else
     {
      this.btSymbol.Text = "+";
     }
     this.tbAutoInput.Focus();
    }

    /// <summary>
    /// The colour follows the text. Any code that sets the text to "-" turns the button white on
    /// red, and any other text gives black on cyan.
    /// </summary>
    private void btSymbol_TextChanged(object sender, System.EventArgs e)
    {
     if (this.btSymbol.Text == "-")
     {
      this.btSymbol.ForeColor = Color.White;
      this.btSymbol.BackColor = Color.Red;
     }
     else
     {
      this.btSymbol.ForeColor = Color.Black;
      this.btSymbol.BackColor = Color.Cyan;
     }
    }

    /// <summary>
    /// Resets the quantity to 1 and the sign to + before opening the product picker modally. The
    /// picker receives this form, the shared myClass and the login number, and iMode is set to 18.
    /// </summary>
    private void btAddFromProduct_Click(object sender, System.EventArgs e)
    {
     fProduct f = new fProduct();

     decimal dOne;
     dOne = 0;
     dOne = 1;
     this.tbNumber.Text = dOne.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
     this.btSymbol.Text = "+";

     f.fPInventoryCount = this;
     f.iMode                = 18;
     f.WindowState = FormWindowState.Normal;
     f.myClass = this.myClass;
     f.lLoginONumber = lLoginONumber;

     f.ShowDialog();
    }
 
    /// <summary>
    /// Opens the spreadsheet import form modally, giving it this form as fParent along with the
    /// login number and the shared myClass.
    /// </summary>
    private void btAddFromExcelFile_Click(object sender, System.EventArgs e)
    {
     fInventoryCountAddFromExcelFile f = new fInventoryCountAddFromExcelFile();

     f.fParent = this;

     f.lLoginONumber = lLoginONumber;

     f.myClass = this.myClass;
     f.ShowDialog();
      
    }

	}
}
