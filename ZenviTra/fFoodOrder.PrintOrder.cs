/*
 * Prints kitchen order slips for the ordered products, sending each slip to the printer name
 * configured for the product's PrinterID. PrintOrder picks a mode from
 * myClass.m_iFoodOrderPrintType. Modes 0 and 1 walk the grid rows and print one product per slip:
 * mode 0 prints one slip per unit showing "1", and mode 1 prints one slip with the whole quantity.
 * Mode 2 gathers the products that share a printer into the PrintOrder table and prints them
 * together on one slip. Per-row values reach PD_PrintOrder through the m_strPrint* and
 * m_bPrintTakeHome fields, so they must be set before each Print call, while PD_PrintOrderType2
 * reads the PrintOrder table instead.
 */
namespace ZenviTra
{
    using Janus.Data;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Management;
    using System.Web.Services;
    using System.Windows.Forms;

    public partial class fFoodOrder : Form
    {
        /// <summary>
        /// Any print type other than 0, 1 or 2 prints nothing. A print failure shows a message box
        /// and stops processing after the current row or printer.
        /// </summary>
        private void PrintOrder()
        {
            long copy;
            long printerID;
            decimal number;
            int rowIndex;
            long count;
            string strPrinterID;
            // Modes 0 and 1 read the products from the grid rows in display order.
            if (this.myClass.m_iFoodOrderPrintType == 0 || this.myClass.m_iFoodOrderPrintType == 1)
            {
                rowIndex = 0;
                while (rowIndex < this.dtGProduct.RowCount)
                {
                    // PrinterID is expected to be 1 to 10. Any other value gives an empty printer
                    // name below, and the row is skipped.
                    printerID =Convert.ToInt32(this.dtGProduct.GetRow(rowIndex).Cells["PrinterID"].Value);
                    // These fields are the only way the row's data reaches PD_PrintOrder. They
                    // must be assigned before document.Print() raises the PrintPage event.
                    this.m_bPrintTakeHome = Convert.ToBoolean(this.dtGProduct.GetRow(rowIndex).Cells["TakeHome"].Value);
                    this.m_strPrintProductName = Convert.ToString(this.dtGProduct.GetRow(rowIndex).Cells["Name"].Value).TrimEnd();
                    // TrimEnd with an empty character array trims trailing white space, the same
                    // as TrimEnd().
                    this.m_strPrintComment = Convert.ToString(this.dtGProduct.GetRow(rowIndex).Cells["Comment"].Value).TrimEnd( new char[0]);
                    number = Convert.ToDecimal(this.dtGProduct.GetRow(rowIndex).Cells["Number"].Value);
                    // The cast truncates any fraction. For example, 2.5 becomes 2 and 0.5 becomes
                    // 0. A count of 0 prints no slip in mode 0, but mode 1 still prints one slip
                    // showing "0".
                    count = (long) number;
                    // A missing unit becomes an empty string, so the quantity line then shows only
                    // the number and a trailing space.
                    if (this.dtGProduct.GetRow(rowIndex).Cells["LUnit"].Value != DBNull.Value)
                    {
                        this.m_strPrintLUnit = Convert.ToString(this.dtGProduct.GetRow(rowIndex).Cells["LUnit"].Value).TrimEnd();
                    }
                    else
                    {
                        this.m_strPrintLUnit = "";
                    }
                    strPrinterID = "";
                    // Subtracting 1 maps the 1-based PrinterID onto the 0-based case labels. For
                    // example, PrinterID 3 gives case 2, which is m_strPrinterID3.
                    switch (((int) (printerID - 1)))
                    {
                        case 0:
                            strPrinterID = this.myClass.m_strPrinterID1;
                            break;

                        case 1:
                            strPrinterID = this.myClass.m_strPrinterID2;
                            break;

                        case 2:
                            strPrinterID = this.myClass.m_strPrinterID3;
                            break;

                        case 3:
                            strPrinterID = this.myClass.m_strPrinterID4;
                            break;

                        case 4:
                            strPrinterID = this.myClass.m_strPrinterID5;
                            break;

                        case 5:
                            strPrinterID = this.myClass.m_strPrinterID6;
                            break;

                        case 6:
                            strPrinterID = this.myClass.m_strPrinterID7;
                            break;

                        case 7:
                            strPrinterID = this.myClass.m_strPrinterID8;
                            break;

                        case 8:
                            strPrinterID = this.myClass.m_strPrinterID9;
                            break;

                        case 9:
                            strPrinterID = this.myClass.m_strPrinterID10;
                            break;

                        default:
                            strPrinterID = "";
                            break;
                    }
                    if (this.myClass.m_iFoodOrderPrintType == 0)
                    {
                        // In mode 0 each slip carries a quantity of one, and the loop below
                        // repeats the slip. An order of 3 therefore gives three identical slips,
                        // each showing "1".
                        this.m_strPrintNumber = "1";
                        for (copy = 0L; copy < count; copy += 1L)
                        {
                            // An empty printer name means no printer is configured for this ID, so
                            // no document is created.
                            if (strPrinterID != "")
                            {
                                // StandardPrintController prints without the progress dialog that
                                // PrintDocument shows by default.
                                StandardPrintController controller = new StandardPrintController();
                                PrintDocument document = new PrintDocument();
                                document.PrinterSettings.PrinterName = strPrinterID;
                                // The language data set is rebuilt before each slip in three
                                // steps: initialise it, fill it with defaults, then let the saved
                                // file override them. The page handler reads its texts and fonts
                                // from this data set.
                                this.myClass.InitLangDataSet(this.LangPageFoodOrderDataSet);
                                this.LoadDefaultLang(this.LangPageFoodOrderDataSet);
                                this.myClass.LoadLangDataSetFromFile(this.LangPageFoodOrderDataSet, this.m_strLangPageFoodOrderFileName);
                                document.PrintController = controller;
                                document.PrintPage += new PrintPageEventHandler(this.PD_PrintOrder);
                                try
                                {
                                    // PrintDocument.Print runs the PrintPage handler for each page
                                    // before it returns. PD_PrintOrder always sets HasMorePages to
                                    // false, so one page is printed.
                                    document.Print();
                                }
                                catch (Exception exception)
                                {
                                    MessageBox.Show(exception.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    // Pushing rowIndex to RowCount makes the outer while loop end
                                    // after this row's pass, so no later grid rows are printed.
                                    rowIndex = this.dtGProduct.RowCount;
                                }
                                // The document is disposed after each slip whether or not printing
                                // failed.
                                if (document != null)
                                {
                                    document.Dispose();
                                    document = null;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Mode 1 prints a single slip that carries the whole truncated quantity.
                        this.m_strPrintNumber = count.ToString();
                        if (strPrinterID != "")
                        {
                            StandardPrintController controller2 = new StandardPrintController();
                            PrintDocument document2 = new PrintDocument();
                            document2.PrinterSettings.PrinterName = strPrinterID;
                            this.myClass.InitLangDataSet(this.LangPageFoodOrderDataSet);
                            this.LoadDefaultLang(this.LangPageFoodOrderDataSet);
                            this.myClass.LoadLangDataSetFromFile(this.LangPageFoodOrderDataSet, this.m_strLangPageFoodOrderFileName);
                            document2.PrintController = controller2;
                            document2.PrintPage += new PrintPageEventHandler(this.PD_PrintOrder);
                            try
                            {
                                document2.Print();
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(exception.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                // This ends the row loop in the same way as in mode 0.
                                rowIndex = this.dtGProduct.RowCount;
                            }
                            if (document2 != null)
                            {
                                document2.Dispose();
                                document2 = null;
                            }
                        }
                    }
                    // The row loop advances by exactly one row per pass, in both print modes.
                    rowIndex++;
                }
            }
            else if (this.myClass.m_iFoodOrderPrintType == 2)
            {
                // Mode 2 builds one combined slip per printer ID, from 1 up to m_iMaxPrinterID
                // inclusive.
                for (long i = 1L; i <= this.myClass.m_iMaxPrinterID; i += 1L)
                {
                    // The PrintOrder table is cleared for every printer ID. That way each slip
                    // holds only the rows selected for the current ID, and PD_PrintOrderType2
                    // reads exactly those rows.
                    this.PrintOrderDataSet.Tables["PrintOrder"].Rows.Clear();
                    // This mode reads the underlying Product table, not the grid. The filter
                    // becomes, for example, "PrinterID = 4".
                    DataRow[] rows = this.ProductDataSet.Tables["Product"].Select("PrinterID = " + i.ToString());
                    // A printer ID with no matching products produces no slip.
                    if (rows.Length > 0)
                    {
                        int index = 0;
                        while (index < rows.Length)
                        {
                            DataRow row = this.PrintOrderDataSet.Tables["PrintOrder"].NewRow();
                            row["TakeHome"] = Convert.ToBoolean(rows[index]["TakeHome"]);
                            row["Name"] = Convert.ToString(rows[index]["Name"]).TrimEnd();
                            // The quantity is truncated to a whole number, just as the cast does
                            // in modes 0 and 1.
                            row["Number"] = (long) Convert.ToDecimal(rows[index]["Number"]);
                            if (rows[index]["LUnit"] != DBNull.Value)
                            {
                                row["LUnit"] = Convert.ToString(rows[index]["LUnit"]).TrimEnd();
                            }
                            else
                            {
                                row["LUnit"] = "";
                            }
                            // Here Comment is converted without a DBNull check; Convert.ToString
                            // returns an empty string for DBNull.
                            row["Comment"] = Convert.ToString(rows[index]["Comment"]).TrimEnd();
                            this.PrintOrderDataSet.Tables["PrintOrder"].Rows.Add(row);
                            index++;
                        }
                        strPrinterID = "";
                        // Here the loop counter is used directly, so the case labels are 1-based.
                        // An ID above 10 gives an empty name and no slip.
                        switch (((int) i))
                        {
                            case 1:
                                strPrinterID = this.myClass.m_strPrinterID1;
                                break;

                            case 2:
                                strPrinterID = this.myClass.m_strPrinterID2;
                                break;

                            case 3:
                                strPrinterID = this.myClass.m_strPrinterID3;
                                break;

                            case 4:
                                strPrinterID = this.myClass.m_strPrinterID4;
                                break;

                            case 5:
                                strPrinterID = this.myClass.m_strPrinterID5;
                                break;

                            case 6:
                                strPrinterID = this.myClass.m_strPrinterID6;
                                break;

                            case 7:
                                strPrinterID = this.myClass.m_strPrinterID7;
                                break;

                            case 8:
                                strPrinterID = this.myClass.m_strPrinterID8;
                                break;

                            case 9:
                                strPrinterID = this.myClass.m_strPrinterID9;
                                break;

                            case 10:
                                strPrinterID = this.myClass.m_strPrinterID10;
                                break;

                            default:
                                strPrinterID = "";
                                break;
                        }
                        if (strPrinterID != "")
                        {
                            StandardPrintController controller3 = new StandardPrintController();
                            PrintDocument document3 = new PrintDocument();
                            document3.PrinterSettings.PrinterName = strPrinterID;
                            this.myClass.InitLangDataSet(this.LangPageFoodOrderDataSet);
                            this.LoadDefaultLang(this.LangPageFoodOrderDataSet);
                            this.myClass.LoadLangDataSetFromFile(this.LangPageFoodOrderDataSet, this.m_strLangPageFoodOrderFileName);
                            document3.PrintController = controller3;
                            // This handler prints the rows collected in the PrintOrder table, not
                            // the per-row fields used by PD_PrintOrder.
                            document3.PrintPage += new PrintPageEventHandler(this.PD_PrintOrderType2);
                            try
                            {
                                document3.Print();
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(exception.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                // Setting i to the maximum ends the loop, because the i += 1 that
                                // follows pushes it past m_iMaxPrinterID.
                                i = this.myClass.m_iMaxPrinterID;
                            }
                            if (document3 != null)
                            {
                                document3.Dispose();
                                document3 = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a single product slip on one page from the fields set by PrintOrder. The layout is
        /// written in fixed units: the page is about 300 units wide, with a left column starting at
        /// 1 and a right column from 180 or 230 to 300.
        /// </summary>
        private void PD_PrintOrder(object sender, PrintPageEventArgs ev)
        {
            float scaleX;
            float scaleY;
            string drawText = "";
            Pen pen = new Pen( Color.Black, 1f);
            long y = 0L;
            StringFormat formatNear = new StringFormat();
            StringFormat formatFar = new StringFormat();
            StringFormat formatCenter = new StringFormat();
            RectangleF rect;
            string langText = "";
            Font langFont = null;
            int lineCount = 1;
            formatNear.Alignment =  StringAlignment.Near;
            formatNear.LineAlignment =  StringAlignment.Center;
            formatNear.FormatFlags =  StringFormatFlags.NoClip;
            formatFar.Alignment =  StringAlignment.Far;
            formatFar.LineAlignment =  StringAlignment.Center;
            formatFar.FormatFlags =  StringFormatFlags.NoClip;
            formatCenter.Alignment =  StringAlignment.Center;
            formatCenter.LineAlignment =  StringAlignment.Center;
            formatCenter.FormatFlags =  StringFormatFlags.NoClip;
            // One horizontal layout unit equals the visible width divided by fPaperSmallWidth + 1.
            // For example, a width of 280 with fPaperSmallWidth 279 gives a scale of 1. Vertical
            // units are the paper-size height units scaled to the visible height.
            scaleX = ev.Graphics.VisibleClipBounds.Width / (this.myClass.fPaperSmallWidth + 1f);
            scaleY = ev.Graphics.VisibleClipBounds.Height / ev.PageSettings.PaperSize.Height;
            // Each text block takes its font from a named entry in the language data set. Only the
            // "Table" entry also supplies a label, which is prefixed to the table number.
            this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "Table", 0f, out langText, out langFont);
            drawText = langText + " " + this.lbTableNumber.Text;
            if (this.lbZoneName.Text != "")
            {
                drawText = drawText + " [" + this.lbZoneName.Text + "]";
            }
            // The table line spans 50 units of height on the left. It sits beside the date and
            // time, which are drawn in 25-unit rows on the right.
            rect = new  RectangleF(scaleX * 1f, scaleY * y, scaleX * 180f, scaleY * 50f);
            this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatNear, 1);
            // The "Time" entry supplies only the font here; its text is ignored and the server
            // date is drawn instead.
            this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "Time", 0f, out langText, out langFont);
            drawText = this.m_dtServerDateTime.ToString("dd/MM/yyyy");
            rect = new  RectangleF(scaleX * 180f, scaleY * y, scaleX * 120f, scaleY * 25f);
            this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatFar, 1);
            y += 25L;
            this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "Time", 0f, out langText, out langFont);
            drawText = this.m_dtServerDateTime.ToString("HH:mm:ss");
            rect = new  RectangleF(scaleX * 180f, scaleY * y, scaleX * 120f, scaleY * 25f);
            this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatFar, 1);
            y += 25L;
            // The officer name is drawn at y = 50, as the third right-hand row.
            this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "OfficerName", 0f, out langText, out langFont);
            drawText = this.m_strLoginOName;
            rect = new  RectangleF(scaleX * 180f, scaleY * y, scaleX * 120f, scaleY * 25f);
            this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatFar, 1);
            // These two steps move y from 50 back to 45. The take-home marker then sits on the
            // left, beside the officer row.
            y -= 25L;
            y += 20L;
            if (this.m_bPrintTakeHome)
            {
                this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "TakeHome", 0f, out langText, out langFont);
                drawText = langText;
                rect = new  RectangleF(scaleX * 1f, scaleY * y, scaleX * 180f, scaleY * 30f);
                this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatNear, 1);
            }
            // y moves to 75 whether or not the take-home marker was drawn, so the product name
            // always starts at the same height.
            y += 30L;
            this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "ProductName", 0f, out langText, out langFont);
            drawText = this.m_strPrintProductName;
            rect = new  RectangleF(scaleX * 1f, scaleY * y, scaleX * 230f, scaleY * 60f);
            // The product name gets a 60-unit-high box, and the call returns how many lines it
            // used. When two lines are used, y moves down 30 so the quantity lines up with the
            // second line. The quantity then lands at 105 instead of 75.
            lineCount = this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatNear, 2);
            if (lineCount == 2)
            {
                y += 30L;
            }
            this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "Unit", 0f, out langText, out langFont);
            // The quantity and unit are right-aligned in the 230–300 column, for example "1 pcs"
            // in mode 0.
            drawText = this.m_strPrintNumber + " " + this.m_strPrintLUnit;
            rect = new  RectangleF(scaleX * 230f, scaleY * y, scaleX * 70f, scaleY * 30f);
            this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatFar, 1);
            y += 30L;
            drawText = "";
            // With a comment, the comment is shown in parentheses. With no comment and a one-line
            // name, a "." is drawn at y = 105. In both cases without a comment, the last drawn row
            // ends at 135.
            if (this.m_strPrintComment != "")
            {
                drawText = "(" + this.m_strPrintComment + ")";
            }
            else if (lineCount == 2)
            {
                drawText = "";
            }
            else
            {
                drawText = ".";
            }
            if (drawText != "")
            {
                this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "Comment", 0f, out langText, out langFont);
                rect = new  RectangleF(scaleX * 1f, scaleY * y, scaleX * 230f, scaleY * 30f);
                this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatCenter, 1);
            }
            // Only one page is ever produced per document.
            ev.HasMorePages = false;
        }

        /// <summary>
        /// Draws one slip that lists every row of the PrintOrder table. The header uses tighter
        /// spacing than PD_PrintOrder: the date is at 0, the time at 20, the officer at 40, and the
        /// first item at 65.
        /// </summary>
        private void PD_PrintOrderType2(object sender, PrintPageEventArgs ev)
        {
            float scaleX;
            float scaleY;
            string drawText = "";
            Pen pen = new Pen( Color.Black, 1f);
            long y = 0L;
            StringFormat formatNear = new StringFormat();
            StringFormat formatFar = new StringFormat();
            StringFormat formatCenter = new StringFormat();
            RectangleF rect;
            string langText = "";
            Font langFont = null;
            int lineCount = 1;
            string productName = "";
            bool takeHome = false;
            string comment = "";
            decimal number;
            string unit = "";
            formatNear.Alignment =  StringAlignment.Near;
            formatNear.LineAlignment =  StringAlignment.Center;
            formatNear.FormatFlags =  StringFormatFlags.NoClip;
            formatFar.Alignment =  StringAlignment.Far;
            formatFar.LineAlignment =  StringAlignment.Center;
            formatFar.FormatFlags =  StringFormatFlags.NoClip;
            formatCenter.Alignment =  StringAlignment.Center;
            formatCenter.LineAlignment =  StringAlignment.Center;
            formatCenter.FormatFlags =  StringFormatFlags.NoClip;
            scaleX = ev.Graphics.VisibleClipBounds.Width / (this.myClass.fPaperSmallWidth + 1f);
            scaleY = ev.Graphics.VisibleClipBounds.Height / ev.PageSettings.PaperSize.Height;
            this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "Table", 0f, out langText, out langFont);
            drawText = langText + " " + this.lbTableNumber.Text;
            if (this.lbZoneName.Text != "")
            {
                drawText = drawText + " [" + this.lbZoneName.Text + "]";
            }
            rect = new  RectangleF(scaleX * 1f, scaleY * y, scaleX * 180f, scaleY * 50f);
            this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatNear, 1);
            this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "Time", 0f, out langText, out langFont);
            drawText = this.m_dtServerDateTime.ToString("dd/MM/yyyy");
            rect = new  RectangleF(scaleX * 180f, scaleY * y, scaleX * 120f, scaleY * 25f);
            this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatFar, 1);
            y += 20L;
            this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "Time", 0f, out langText, out langFont);
            drawText = this.m_dtServerDateTime.ToString("HH:mm:ss");
            rect = new  RectangleF(scaleX * 180f, scaleY * y, scaleX * 120f, scaleY * 25f);
            this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatFar, 1);
            y += 20L;
            this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "OfficerName", 0f, out langText, out langFont);
            drawText = this.m_strLoginOName;
            rect = new  RectangleF(scaleX * 180f, scaleY * y, scaleX * 120f, scaleY * 25f);
            this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatFar, 1);
            // Items begin at y = 65. Each item then uses 30 units for a one-line name, 30 more for
            // a two-line name, and 30 more if it has a take-home or comment line.
            y += 25L;
            for (int i = 0; i < this.PrintOrderDataSet.Tables["PrintOrder"].Rows.Count; i++)
            {
                productName = Convert.ToString(this.PrintOrderDataSet.Tables["PrintOrder"].Rows[i]["Name"]).TrimEnd();
                takeHome = Convert.ToBoolean(this.PrintOrderDataSet.Tables["PrintOrder"].Rows[i]["TakeHome"]);
                comment = Convert.ToString(this.PrintOrderDataSet.Tables["PrintOrder"].Rows[i]["Comment"]).TrimEnd();
                // Number holds the already-truncated quantity stored by PrintOrder. The format
                // "#0" shows it with no decimals.
                number = Convert.ToDecimal(this.PrintOrderDataSet.Tables["PrintOrder"].Rows[i]["Number"]);
                unit = Convert.ToString(this.PrintOrderDataSet.Tables["PrintOrder"].Rows[i]["LUnit"]).TrimEnd();
                this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "ProductName", 0f, out langText, out langFont);
                drawText = productName;
                rect = new  RectangleF(scaleX * 1f, scaleY * y, scaleX * 230f, scaleY * 60f);
                lineCount = this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatNear, 2);
                if (lineCount == 2)
                {
                    y += 30L;
                }
                this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "Unit", 0f, out langText, out langFont);
                drawText = number.ToString("#0") + " " + unit;
                rect = new  RectangleF(scaleX * 230f, scaleY * y, scaleX * 70f, scaleY * 30f);
                this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatFar, 1);
                y += 30L;
                drawText = "";
                // The note line combines the markers. An item with both shows "[take-home text] -
                // (comment)"; with only one, just that part is shown.
                if (takeHome)
                {
                    this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "TakeHome", 0f, out langText, out langFont);
                    drawText = drawText + "[" + langText + "]";
                }
                if (comment != "")
                {
                    if (drawText != "")
                    {
                        drawText = drawText + " - ";
                    }
                    drawText = drawText + "(" + comment + ")";
                }
                if (drawText != "")
                {
                    this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "Comment", 0f, out langText, out langFont);
                    // Unlike PD_PrintOrder, the note line is left-aligned across the full 300-unit
                    // width.
                    rect = new  RectangleF(scaleX * 1f, scaleY * y, scaleX * 300f, scaleY * 30f);
                    this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatNear, 1);
                    y += 30L;
                }
            }
            // A short slip gets a centred "." at y = 105. For example, one single-line item
            // without notes leaves y at 95, and an empty table leaves it at 65. Two or more items
            // always reach 125 or more; only a third note or two-line name takes y to 135.
            if (y < 135L)
            {
                y = 105L;
                drawText = ".";
                this.myClass.GetObjectFromLangDataSet(this.LangPageFoodOrderDataSet, "Comment", 0f, out langText, out langFont);
                rect = new  RectangleF(scaleX * 1f, scaleY * y, scaleX * 300f, scaleY * 30f);
                this.myClass.myDrawString(ev.Graphics, rect, drawText, langFont, formatCenter, 1);
            }
            ev.HasMorePages = false;
        }

        /// <summary>
        /// Opens the language editor for this slip layout. DefaultLangDataSet is copied after the
        /// defaults are loaded but before the file is applied, so the editor receives the built-in
        /// values and the saved values separately.
        /// </summary>
        private void btEditLangPageFoodOrder_Click(object sender, EventArgs e)
        {
            fLanguageEditor editor = new fLanguageEditor {myClass = this.myClass};
            this.myClass.InitLangDataSet(editor.LangDataSet);
            this.LoadDefaultLang(editor.LangDataSet);
            editor.DefaultLangDataSet = editor.LangDataSet.Copy();
            // The editor is given the same file name that PrintOrder loads from, so edits made
            // here appear on the next printed slip.
            this.myClass.LoadLangDataSetFromFile(editor.LangDataSet, this.m_strLangPageFoodOrderFileName);
            editor.m_strLangFileName = this.m_strLangPageFoodOrderFileName;
            editor.lbDetail.Text = "Food Invoice";
            editor.ShowDialog();
        }

        /// <summary>
        /// Opens the auto input dialog modally. It is passed this form as fPFoodOrder so it can
        /// reach this order form.
        /// </summary>
        private void btAutoInput_Click(object sender, EventArgs e)
        {
            fFoodOrderAutoInput input = new fFoodOrderAutoInput {
                myClass = this.myClass,
                fPFoodOrder = this
            };
            input.ShowDialog();
        }

        /// <summary>
        /// Designer disposal pattern: the container of designer components is disposed only on an
        /// explicit Dispose call, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
