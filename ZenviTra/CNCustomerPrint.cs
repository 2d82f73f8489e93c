/*
 * Prints customer credit notes, one or more per print job, in one of three layouts: a narrow
 * receipt, a half-page form or a full-page form. Print builds both label sets, with built-in
 * defaults first and overrides from a file second. It then loads the first note from the database
 * through GetCNCustomerData and attaches the page handler that iPaperSize selects. Each page event
 * reads the datasets and string fields that GetCNCustomerData filled, along with the shared
 * counters iCountCNCustomer, iCountItem, iCountLine and iCountPage, and draws one page. When a
 * note is finished, the handler loads the next note before it asks for another page. The two form
 * layouts first flatten item lines, wrapped names and serial numbers into PrintDataSet and then
 * draw a fixed number of its rows on each page, and the last page of a job sets every counter back
 * to the first note.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;

using System.Drawing.Printing;

using System.IO;

namespace ZenviTra
{
    /// <summary>
    /// Prints one or more customer credit notes in a single print job, one note after another.
    /// Callers set myClass, the two ID arrays, iPaperSize and the printer options before calling
    /// Print.
    /// </summary>
    class CNCustomerPrint
    {
        /// <summary>
        /// Supplies the connection string, the label datasets, number formats and the drawing
        /// helpers. It must be set before any method here runs.
        /// </summary>
        public MyClass myClass = null;

        /// <summary>
        /// Passed to every label lookup as a font scale factor for all printed text.
        /// </summary>
        public float m_fFontLevel = 1.0f;

        /// <summary>
        /// Names of the label files for the receipt and for the form layouts. Print passes each
        /// name to myClass.LoadLangDataSetFromFile after the defaults are loaded, so anything the
        /// file supplies replaces the built-in text and fonts for that layout.
        /// </summary>
        public string m_strLangPageSmallWidth3FileName = "CNCustomerPrintPageSmallWidth3.dat";
        public string m_strLangPageNormalFileName = "CNCustomerPrintPageNormal.dat";

        /// <summary>
        /// Page layout selector, checked in Print: 1 is the narrow receipt, 2 the half-page form
        /// and 3 the full-page form. Any other value attaches no page handler.
        /// </summary>
        public int iPrintType = 0;
        /// <summary>
        /// Print chooses the page handler from this value. 1 attaches the receipt handler, 2 the
        /// half-page form on a 900 × 550 grid and 3 the full-page form on a 900 × 1100 grid. Any
        /// other value attaches no handler at all, so nothing in this class draws the pages.
        /// </summary>
        public int iPaperSize = 0;
        /// <summary>
        /// Index into lBranchNumberArray and lCNCustomerIDArray of the note now being printed. The
        /// page handlers advance it between notes and set it back to 0 after the last one.
        /// </summary>
        public int iCountCNCustomer = 0;
        /// <summary>
        /// Row index on the current page of the table in the form layouts. It is reset to 0 at the
        /// start of every page.
        /// </summary>
        public int iCountLine = 0;
        /// <summary>
        /// Next row to print. On the receipt this is a row of CNCustomerDPrintDataSet; on the forms
        /// it is a row of PrintDataSet. It carries over between pages of the same note and is set
        /// back to 0 when a note finishes.
        /// </summary>
        public int iCountItem = 0;
        public int iCountSItem = 0;
        /// <summary>
        /// Page number within the current note, raised once per page and reset when the note
        /// changes.
        /// </summary>
        public int iCountPage = 0;

        public int iPrintSetType = 0;

        /// <summary>
        /// Running sum of item quantities on the receipt. It is added to row by row and set back to
        /// zero when each note ends.
        /// </summary>
        public decimal dTotalUnit = 0.0M;

        /// <summary>
        /// Key of the note that is loaded now. Print and the page handlers copy both values from
        /// the two arrays at index iCountCNCustomer just before each GetCNCustomerData call, and
        /// every query there is built from these two numbers.
        /// </summary>
        public long lBranchNumber = 0;
        public long lCNCustomerID = 0;

        /// <summary>
        /// Set by GetCustomerData from the Customer row. The receipt prints its customer block only
        /// when this is above 1. The field is never reset between notes, so a customer query that
        /// returns no row leaves the previous note's number in place.
        /// </summary>
        public long lCustomerNumber = 0;

        /// <summary>
        /// Shop header text. GetCNCustomerData fills it from the Branch row of lBranchNumber and
        /// all three layouts draw it. An empty tel, fax, tax code or RD branch string makes the
        /// layouts leave out the matching label, bracket or line.
        /// </summary>
        public string sShopName = "";
        public string sBranchName = "";
        public string sRDBranchName = "";
        public string sShopTel = "";
        public string sShopFax = "";
        public string sShopAddress = "";
        public string sShopTaxCode = "";
        /// <summary>
        /// Customer text that GetCustomerData fills for the current note. Each nullable column
        /// becomes an empty string on DBNull, and the layouts test for "" to decide whether to add
        /// the RD branch bracket, the tax ID line or the mobile number.
        /// </summary>
        public string sCustomerName = "";
        public string sCustomerRDBranchName = "";
        public string sCustomerAddress = "";
        public string sCustomerTel = "";
        public string sCustomerMobile = "";
        public string sCustomerFax = "";
        public string sCustomerTaxCode = "";

        /// <summary>
        /// Shared by nearly every DrawString and myDrawString call in the three handlers. They are
        /// set up once in the constructor, so changing one here changes alignment in every layout
        /// at once.
        /// </summary>
        public StringFormat sfLeft = new StringFormat();
        public StringFormat sfRight = new StringFormat();
        public StringFormat sfCenter = new StringFormat();

        /// <summary>
        /// Connection and command for the item and serial number queries. GetCNCustomerData
        /// replaces both with new objects on each call, so they only ever refer to the note that
        /// was loaded last.
        /// </summary>
        public SqlConnection scMyConnectionP = null;
        public SqlCommand scmyCommandP = null;

        /// <summary>
        /// Parallel arrays with one entry per note to print. They must be non-null and the same
        /// length. Index i of both arrays names one note.
        /// </summary>
        public long[] lBranchNumberArray = null;
        public long[] lCNCustomerIDArray = null;

        /// <summary>
        /// Set when any item quantity has a fractional part. All quantities on the note then use
        /// the decimal format, so the column stays consistent.
        /// </summary>
        bool bPrintNumberAsDecimal = false;

        /// <summary>
        /// Indent, in layout units, of serial number lines past the left fixed columns.
        /// </summary>
        public int iParagraphWidth = 20;
        /// <summary>
        /// Gap, in layout units, added after each serial number when working out how many fit on
        /// one line.
        /// </summary>
        public int iSNGapWidth = 15;

        /// <summary>
        /// Worked out from the widest serial number when the form print table is built. Serial
        /// number rows are packed up to this many per line.
        /// </summary>
        public int iMaxSNPerLine = 0;

        /// <summary>
        /// When true, the form layouts add serial number rows under each type 0 item. The receipt
        /// never prints serial numbers, whatever this is set to.
        /// </summary>
        public bool bPrintSerialNumber = false;

        /// <summary>
        /// Column switches for the two form layouts. Each visible column adds its width to the
        /// running x position, so turning one off moves every column to its right leftwards. Print
        /// turns colour and size on when myClass.bCanUseProductColorAndSize is true, and the
        /// receipt does not read these flags.
        /// </summary>
        public bool m_bShowItem = true;
        public bool m_bShowProductCode = false;
        public bool m_bShowBarcode = false;
        public bool m_bShowName = true;
        public bool m_bShowProductColor = false;
        public bool m_bShowProductSize = false;
        public bool m_bShowNumber = true;
        public bool m_bShowUnit = true;
        public bool m_bShowPricePerUnit = false;
        public bool m_bShowDiscount = false;
        public bool m_bShowPrice = true;
        public bool m_bShowSumPrice = true;

        /// <summary>
        /// Column widths in layout units on the 900-unit-wide form grid. Visible columns are placed
        /// left to right by adding these widths together.
        /// </summary>
        public int m_iColumnItemWidth = 50;
        public int m_iColumnProductCodeWidth = 80;
        public int m_iColumnBarcodeWidth = 80;
        /// <summary>
        /// With the default switches the visible widths are Item 50, Name 490, Number 70, Unit 70,
        /// Price 100 and SumPrice 120, which add up to exactly 900. Print takes the colour and size
        /// widths out of this column when they are switched on.
        /// </summary>
        public int m_iColumnNameWidth = 490;
        /// <summary>
        /// This width is taken out of the name column only when the VAT flag column is shown. With
        /// the defaults the name column becomes 490 − 40 = 450 units and the flag column gets 40,
        /// so the columns to the right do not move.
        /// </summary>
        public int m_iColumnVatStatusWidth = 40;
        public int m_iColumnProductColorWidth = 60;
        public int m_iColumnProductSizeWidth = 60;
        public int m_iColumnNumberWidth = 70;
        public int m_iColumnUnitWidth = 70;
        public int m_iColumnPricePerUnitWidth = 100;
        public int m_iColumnDiscountWidth = 60;
        public int m_iColumnPriceWidth = 100;
        public int m_iColumnSumPriceWidth = 120;

        /// <summary>
        /// Label sets that GetObjectFromLangDataSet reads by element name. The first one drives the
        /// receipt and the second one drives both forms. Print rebuilds both each time it runs.
        /// </summary>
        public DataSet LangPageSmallWidth3DataSet = new DataSet();
        public DataSet LangPageNormalDataSet = new DataSet();

        /// <summary>
        /// Result sets of GetCNCustomerData. Table CNCustomer holds the note header, CNCustomerD
        /// holds the item lines ordered by Item, and CNCustomerSN holds the serial numbers ordered
        /// by PN. The page handlers read row 0 of the header table and index the item table with
        /// iCountItem.
        /// </summary>
        public DataSet CNCustomerPrintDataSet = new DataSet();
        public DataSet CNCustomerDPrintDataSet = new DataSet();
        public DataSet CNCustomerSNPrintDataSet = new DataSet();
        /// <summary>
        /// Flattened rows for the form layouts. Each row is one printed table line: an item, a
        /// wrapped name line or a serial number line. It is built once per note and cleared when
        /// the note ends.
        /// </summary>
        public DataSet PrintDataSet = new DataSet();

        public long m_lPageWidth = 0;
        public long m_lPageHeight = 0;

        /// <summary>
        /// Copied into the print document's printer settings by Print before it previews or prints.
        /// </summary>
        public string m_strPrinterName = "";

        /// <summary>
        /// Print shows a maximised PrintPreviewDialog when this is true and sends the document
        /// straight to the printer when it is false.
        /// </summary>
        public bool m_bPrintPreview = false;

        /// <summary>
        /// The three formats all centre text vertically, so text sits in the middle of each
        /// fixed-height row box. NoClip lets text that overflows its box still be drawn.
        /// </summary>
        public CNCustomerPrint()
        {
            sfLeft.Alignment = StringAlignment.Near;
            sfLeft.LineAlignment = StringAlignment.Center;
            sfLeft.FormatFlags = StringFormatFlags.NoClip;

            sfRight.Alignment = StringAlignment.Far;
            sfRight.LineAlignment = StringAlignment.Center;
            sfRight.FormatFlags = StringFormatFlags.NoClip;

            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.LineAlignment = StringAlignment.Center;
            sfCenter.FormatFlags = StringFormatFlags.NoClip;

            // Every page handler reads and adds rows through PrintDataSet.Tables["Print"], so that
            // table has to exist before any printing. It is built once here and later only has its
            // rows cleared.
            InitPrintDataSet();
        }

        /// <summary>
        /// Inserts default label text, font name, size and style for each element. ObjectType 1
        /// fills the receipt set and 2 fills the form set. Print calls this after InitLangDataSet
        /// and before LoadLangDataSetFromFile, so values from the file replace these defaults.
        /// </summary>
        public void LoadDefaultLang(int ObjectType, DataSet DataSetIn)
        {
            if (ObjectType == 1)
            {
                // Receipt entries. Each call passes an element name, default text, font name, font
                // size, a number and a remark. A remark such as "Value in Object Text has no
                // effect" means the receipt handler overwrites the text with a data field and
                // keeps only the font.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบลดหนี้", "AngsanaUPC", 16, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopName", "", "AngsanaUPC", 16, 3, "Value in Object Text has no effect");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "RDBranchName", "", "AngsanaUPC", 14, 3, "Value in Object Text has no effect");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BranchName", "สาขา", "AngsanaUPC", 14, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopAddress", "", "AngsanaUPC", 12, 3, "Value in Object Text has no effect");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTel", "Tel", "AngsanaUPC", 12, 3, "");
                // The receipt adds the fax text to the Tel line and draws the whole line in the
                // Tel font, so only this entry's text is used.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopFax", "Fax", "AngsanaUPC", 12, 3, "Font has no effect (Use Tel Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTaxID", "Tax ID", "AngsanaUPC", 12, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocNo", "Doc No.", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Date", "วันที่", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Refer", "อ้างถึง", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "InvoiceNo", "ใบกำกับเลขที่", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReferDate", "วันที่ใบกำกับ", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerCode", "รหัสลูกค้า", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerName", "ชื่อลูกค้า", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerAddress", "ที่อยู่", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerTel", "Tel", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerTaxID", "เลขประจำตัวผู้เสียภาษี", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProductTitle", "รายการสินค้า (Product Description)", "AngsanaUPC", 13, 1, "");
                // On the receipt this font is fetched once before the item loop and then used for
                // both lines of every item.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTable", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect, Font effect on Product, Number, Discount, Price");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalUnits", "Total Units", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "OldAmount", "มูลค่าตามเอกสารเดิม", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "NewAmount", "มูลค่าที่ถูกต้อง", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CNAmount", "จำนวนเงินที่ลดหนี้", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CNAmountNoVat", "จำนวนเงินที่ลดหนี้ (ไม่คิดภาษี)", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CNAmountVat", "จำนวนเงินที่ลดหนี้ (คิดภาษี)", "AngsanaUPC", 13, 3, "");
                // The receipt never draws an amount in words. This entry exists only so that the
                // receipt and form sets have the same element names.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "MoneyString", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "VAT", "VAT", "AngsanaUPC", 13, 3, "");
                // The receipt draws the CNAmount label and value in this font when the VAT rate is
                // zero, and it uses this font for the grand total line when a rate is set.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "GrandTotal", "รวมทั้งสิ้น", "AngsanaUPC", 15, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillComment", "เหตุผลการลดหนี้", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Sender", "ผู้ส่งเอกสาร", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Receiver", "ผู้รับเอกสาร", "AngsanaUPC", 13, 3, "");
            }
            else if (ObjectType == 2)
            {
                // Form entries. The form handlers look these names up with
                // GetObjectFromLangDataSet, so an element renamed here must also be renamed at
                // each lookup.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบลดหนี้", "AngsanaUPC", 20, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopName", "", "AngsanaUPC", 16, 1, "Value in Object Text has no effect");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopBranchName", "สาขา", "AngsanaUPC", 16, 1, "Font has no effect (Use ShopName Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopAddress", "", "AngsanaUPC", 12, 3, "Value in Object Text has no effect");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTel", "Tel", "AngsanaUPC", 12, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopFax", "Fax", "AngsanaUPC", 12, 3, "Font has no effect (Use Tel Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTaxID", "Tax ID", "AngsanaUPC", 12, 3, "Font has no effect (Use Tel Font)");
                // The forms use this text only when a note spans more than one page, for example
                // as "Page 2 / 3".
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Page", "หน้า", "AngsanaUPC", 12, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocNo", "Doc No.", "AngsanaUPC", 13, 3, "");
                // The forms show this label and the bill number when the note has a bill number.
                // Otherwise they show the DocNo label with the branch and document number.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillNumber", "เลขที่บิล", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DateTime", "วันที่", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Refer", "อ้างถึง", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "InvoiceNo", "ใบกำกับเลขที่", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReferDate", "วันที่", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerName", "ชื่อลูกค้า", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerAddress", "ที่อยู่", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerTel", "Tel", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerTaxID", "เลขประจำตัวผู้เสียภาษี", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadItem", "ลำดับ", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductCode", "รหัสสินค้า", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadBarcode", "Barcode", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductName", "ชื่อสินค้า", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductColorName", "สี", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductSizeName", "ขนาด", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadVatStatus", "VAT", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadNumber", "จำนวน", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadUnit", "หน่วย", "AngsanaUPC", 13, 3, "");
                // Used as the heading of the price column when m_bShowPrice is on, in the slot
                // where the item rows print Price.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadPricePerUnit", "ราคาต่อหน่วย", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadSumPrice", "จำนวนเงิน", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillComment", "เหตุผลการลดหนี้", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Sender", "ผู้ส่งเอกสาร", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Receiver", "ผู้รับเอกสาร", "AngsanaUPC", 13, 3, "");
                // Besides setting the font for table rows, this font is the base for two other
                // steps: wrapping product names in the name column and measuring serial number
                // widths.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTable", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect, Font effect on Item, Name, Number, Unit, ...");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "OldAmount", "มูลค่าตามเอกสารเดิม", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "NewAmount", "มูลค่าที่ถูกต้อง", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CNAmount", "จำนวนเงินที่ลดหนี้", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CNAmountNoVat", "จำนวนเงินที่ลดหนี้ (ไม่คิดภาษี)", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CNAmountVat", "จำนวนเงินที่ลดหนี้ (คิดภาษี)", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "MoneyString", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "VAT", "VAT", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "GrandTotal", "รวมทั้งสิ้น", "AngsanaUPC", 15, 1, "");
            }
        }

        /// <summary>
        /// Builds the one-table schema of PrintDataSet. Every column except LineType, NumSPerLUnit
        /// and VatStatus holds text that is already formatted, so the draw loop only reads and
        /// places strings. LineType tells the loop how to draw the row: 1 is an item, 9 a wrapped
        /// name continuation and 2 a serial number line.
        /// </summary>
        private void InitPrintDataSet()
        {
            // The table is named Print, and every handler reaches it as
            // PrintDataSet.Tables["Print"].
            DataTable tPrint = new DataTable("Print");

            PrintDataSet.Tables.Add(tPrint);

            DataColumn colPrint;

            colPrint = new DataColumn();
            // The columns are read only by name, so the order in which they are added here has no
            // effect on the handlers.
            colPrint.DataType = System.Type.GetType("System.Int32");
            colPrint.ColumnName = "LineType";
            tPrint.Columns.Add(colPrint);

            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.String");
            colPrint.ColumnName = "Item";
            tPrint.Columns.Add(colPrint);

            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.String");
            colPrint.ColumnName = "ProductCode";
            tPrint.Columns.Add(colPrint);

            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.String");
            colPrint.ColumnName = "Barcode";
            tPrint.Columns.Add(colPrint);

            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.String");
            colPrint.ColumnName = "ProductName";
            tPrint.Columns.Add(colPrint);

            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.String");
            colPrint.ColumnName = "ProductColorName";
            tPrint.Columns.Add(colPrint);

            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.String");
            colPrint.ColumnName = "ProductSizeName";
            tPrint.Columns.Add(colPrint);

            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.String");
            colPrint.ColumnName = "Number";
            tPrint.Columns.Add(colPrint);

            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.String");
            colPrint.ColumnName = "LUnit";
            tPrint.Columns.Add(colPrint);

            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.Decimal");
            colPrint.ColumnName = "NumSPerLUnit";
            tPrint.Columns.Add(colPrint);

            // The build step writes empty strings to PriceBD and Discount only on continuation and
            // serial rows. Item rows leave them DBNull, and Convert.ToString in the draw loop
            // turns DBNull into an empty string.
            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.String");
            colPrint.ColumnName = "PriceBD";
            tPrint.Columns.Add(colPrint);

            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.String");
            colPrint.ColumnName = "Discount";
            tPrint.Columns.Add(colPrint);

            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.String");
            colPrint.ColumnName = "Price";
            tPrint.Columns.Add(colPrint);

            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.String");
            colPrint.ColumnName = "SumPrice";
            tPrint.Columns.Add(colPrint);

            // Only item rows set VatStatus. Continuation and serial rows leave it DBNull, so the
            // draw loop gives them an empty VAT flag.
            colPrint = new DataColumn();
            colPrint.DataType = System.Type.GetType("System.Boolean");
            colPrint.ColumnName = "VatStatus";
            tPrint.Columns.Add(colPrint);
        }

        /// <summary>
        /// Reads the customer of one note into the sCustomer fields. If several rows come back, the
        /// last one wins. If no row comes back, the fields keep the values from the previous call.
        /// </summary>
        private void GetCustomerData(long CNCustomerIDIn, long BranchNumberIn)
        {
            // Opens its own connection on every call. The form handlers call this method once per
            // page, so a note that spans three pages runs this query three times.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataReader myReader;

            int iFieldIndex = 0;

            myConnection.Open();
            // The WHERE clause tests CNCustomer columns, so even though the join is LEFT OUTER,
            // only a customer linked to this note can pass the filter.
            myCommand.CommandText = "SELECT " +
                "RTRIM(Customer.Name) AS 'Name'," +
                "RTRIM(Customer.RDBranchName) AS 'RDBranchName'," +
                "RTRIM(Customer.Address) AS 'Address'," +
                "RTRIM(Customer.Tel) AS 'Tel'," +
                "RTRIM(Customer.Mobile) AS 'Mobile'," +
                "RTRIM(Customer.Fax) AS 'Fax'," +
                "RTRIM(Customer.TaxCode) AS 'TaxCode'," +
                "Customer.CustomerNumber " +
                "FROM Customer LEFT OUTER JOIN CNCustomer ON CNCustomer.CustomerNumber = Customer.CustomerNumber " +
                "WHERE " +
                "CNCustomer.ID = " + CNCustomerIDIn.ToString() + " AND " +
                "CNCustomer.BranchNumber = " + BranchNumberIn.ToString();

            myReader = myCommand.ExecuteReader();

            // Reads every row that comes back, and each row overwrites all the sCustomer fields
            // and lCustomerNumber.
            while (myReader.Read())
            {
                iFieldIndex = myReader.GetOrdinal("Name");
                // Name is read without a null check, unlike the other columns here.
                sCustomerName = myReader.GetString(iFieldIndex).TrimEnd();

                iFieldIndex = myReader.GetOrdinal("RDBranchName");
                // A DBNull column becomes "", which the layouts treat as absent.
                if (!myReader.IsDBNull(iFieldIndex))
                {
                    sCustomerRDBranchName = myReader.GetString(iFieldIndex).TrimEnd();
                }
                else
                {
                    sCustomerRDBranchName = "";
                }

                iFieldIndex = myReader.GetOrdinal("Address");
                if (!myReader.IsDBNull(iFieldIndex))
                {
                    sCustomerAddress = myReader.GetString(iFieldIndex).TrimEnd();
                }
                else
                {
                    sCustomerAddress = "";
                }

                iFieldIndex = myReader.GetOrdinal("Tel");
                if (!myReader.IsDBNull(iFieldIndex))
                {
                    sCustomerTel = myReader.GetString(iFieldIndex).TrimEnd();
                }
                else
                {
                    sCustomerTel = "";
                }

                iFieldIndex = myReader.GetOrdinal("Mobile");
                if (!myReader.IsDBNull(iFieldIndex))
                {
                    sCustomerMobile = myReader.GetString(iFieldIndex).TrimEnd();
                }
                else
                {
                    sCustomerMobile = "";
                }

                iFieldIndex = myReader.GetOrdinal("Fax");
                if (!myReader.IsDBNull(iFieldIndex))
                {
                    sCustomerFax = myReader.GetString(iFieldIndex).TrimEnd();
                }
                else
                {
                    sCustomerFax = "";
                }

                iFieldIndex = myReader.GetOrdinal("TaxCode");
                if (!myReader.IsDBNull(iFieldIndex))
                {
                    sCustomerTaxCode = myReader.GetString(iFieldIndex).TrimEnd();
                }
                else
                {
                    sCustomerTaxCode = "";
                }

                iFieldIndex = myReader.GetOrdinal("CustomerNumber");
                // CustomerNumber is read as Int32 and widened to long.
                lCustomerNumber = myReader.GetInt32(iFieldIndex);
            }

            myReader.Close();

            myConnection.Close();
        }

        /// <summary>
        /// Entry point. Loads labels, loads the first note, attaches the handler for iPaperSize,
        /// then prints or previews. The page handlers load every later note themselves, one per
        /// page event.
        /// </summary>
        public void Print()
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();

            StandardPrintController stdPrintController = new StandardPrintController();
            PrintDocument pd = new PrintDocument();

            // When colour and size columns are turned on, their widths are taken out of the name
            // column, so the table keeps its total width.
            if (myClass.bCanUseProductColorAndSize == true)
            {
                // These two assignments switch on the colour and size columns in both forms,
                // whatever the caller set before.
                m_bShowProductColor = true;
                m_bShowProductSize = true;

                // Example with the defaults: 490 − (60 + 60) = 370. The name column narrows to
                // 370, and 50 + 370 + 60 + 60 + 70 + 70 + 100 + 120 still comes to 900.
                m_iColumnNameWidth -= m_iColumnProductColorWidth + m_iColumnProductSizeWidth;
            }

            // The order matters: defaults first, then the file. Entries in the file override the
            // built-in labels.
            myClass.InitLangDataSet(LangPageSmallWidth3DataSet);
            LoadDefaultLang(1, LangPageSmallWidth3DataSet);
            myClass.LoadLangDataSetFromFile(LangPageSmallWidth3DataSet, m_strLangPageSmallWidth3FileName);

            myClass.InitLangDataSet(LangPageNormalDataSet);
            LoadDefaultLang(2, LangPageNormalDataSet);
            myClass.LoadLangDataSetFromFile(LangPageNormalDataSet, m_strLangPageNormalFileName);

            // Begins at whatever iCountCNCustomer holds. The handlers leave it at 0 after a
            // finished job.
            lBranchNumber = lBranchNumberArray[iCountCNCustomer];
            lCNCustomerID = lCNCustomerIDArray[iCountCNCustomer];

            // The preview dialog and pd.Print both use this document, so the printer name is
            // applied in either mode.
            pd.PrinterSettings.PrinterName = m_strPrinterName;
            // StandardPrintController prints without the default progress dialog.
            pd.PrintController = stdPrintController;

            // Must run before printing starts, because every page handler reads row 0 of
            // CNCustomerPrintDataSet without checking it.
            GetCNCustomerData();

            // At most one handler is attached. Whichever one it is walks through every note in the
            // arrays by itself, loading each next note at the end of the previous note's last
            // page.
            if (iPaperSize == 1)
            {
                pd.PrintPage += new PrintPageEventHandler(this.PD_PrintPageSmallWidth3);
            }
            else if (iPaperSize == 2)
            {
                pd.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x55);
            }
            else if (iPaperSize == 3)
            {
                pd.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x11);
            }

            // Errors from the printer or the preview dialog are shown to the user as a message and
            // not passed to the caller.
            try
            {
                if (m_bPrintPreview == true)
                {
                    // ShowDialog blocks until the preview window closes, so the dispose below runs
                    // only after the user is done with the preview.
                    PrintPreviewDialog ppd = new PrintPreviewDialog();
                    ppd.Document = pd;
                    ppd.WindowState = FormWindowState.Maximized;
                    ppd.ShowDialog();
                }
                else
                {
                    // Runs the print job synchronously. PrintDocument raises PrintPage again for
                    // as long as a handler sets HasMorePages to true.
                    pd.Print();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Always disposes the document, whether printing succeeded or failed.
            if (pd != null)
            {
                pd.Dispose();
                pd = null;
            }
        }

        /// <summary>
        /// Loads the shop (branch), note header, item lines and serial numbers for lBranchNumber
        /// and lCNCustomerID. Each dataset is cleared before it is filled, so rows from the
        /// previous note do not build up.
        /// </summary>
        private void GetCNCustomerData()
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataReader myReader;
            SqlDataAdapter myAdapter;

            int iFieldIndex = 0;

            // The branch query and the header query share this first connection. It is closed
            // before the item queries open a connection of their own.
            myConnection.Open();

            myCommand.CommandText = "SELECT " +
                "RTRIM(Branch.Name) AS 'Name'," +
                "RTRIM(Branch.BranchName) AS 'BranchName'," +
                "RTRIM(Branch.RDBranchName) AS 'RDBranchName'," +
                "RTRIM(Branch.Address) AS 'Address'," +
                "RTRIM(Branch.Tel) AS 'Tel'," +
                "RTRIM(Branch.TaxCode) AS 'TaxCode'," +
                "RTRIM(Branch.Fax) AS 'Fax' " +
                "FROM Branch WHERE BranchNumber = " + lBranchNumber.ToString();

            myReader = myCommand.ExecuteReader();

            // If the branch query returns no row, the shop fields keep the previous note's values.
            while (myReader.Read())
            {
                // In this loop only RDBranchName is tested for DBNull. Name, BranchName, Address,
                // Tel, TaxCode and Fax are read directly with GetString.
                iFieldIndex = myReader.GetOrdinal("Name");
                sShopName = myReader.GetString(iFieldIndex).TrimEnd();

                iFieldIndex = myReader.GetOrdinal("BranchName");
                sBranchName = myReader.GetString(iFieldIndex).TrimEnd();

                iFieldIndex = myReader.GetOrdinal("RDBranchName");
                if (!myReader.IsDBNull(iFieldIndex))
                {
                    sRDBranchName = myReader.GetString(iFieldIndex).TrimEnd();
                }
                else
                {
                    sRDBranchName = "";
                }

                iFieldIndex = myReader.GetOrdinal("Address");
                sShopAddress = myReader.GetString(iFieldIndex).TrimEnd();

                iFieldIndex = myReader.GetOrdinal("Tel");
                sShopTel = myReader.GetString(iFieldIndex).TrimEnd();

                iFieldIndex = myReader.GetOrdinal("TaxCode");
                sShopTaxCode = myReader.GetString(iFieldIndex).TrimEnd();

                iFieldIndex = myReader.GetOrdinal("Fax");
                sShopFax = myReader.GetString(iFieldIndex).TrimEnd();
            }

            myReader.Close();

            // The Sell join matches on branch as well as SellNumber, so the referenced sale is
            // taken from the same branch as the note.
            myCommand.CommandText = "SELECT " +
                "CNCustomer.BranchNumber," +
                "CNCustomer.ID," +
                "CNCustomer.DocNumber," +
                "CNCustomer.EditCount," +
                "CNCustomer.CustomerNumber," +
                "RTRIM(Customer.Name) AS 'CustomerName'," +
                "RTRIM(CNCustomer.BillNumber) AS 'BillNumber'," +
                "CNCustomer.VatType," +
                "CNCustomer.SellNumber," +
                "Sell.DocNumber AS 'SellDocNumber'," +
                "RTRIM(Sell.BillNumber) AS 'SellBillNumber'," +
                "Sell.DateTime AS 'SellDateTime'," +
                "CNCustomer.CNType," +
                "CNCustomer.PercentVat," +
                "CNCustomer.DateTime," +
                "CNCustomer.ReturnType," +
                "CNCustomer.OldPrice," +
                "CNCustomer.NewPrice," +
                "CNCustomer.PriceNV," +
                "CNCustomer.PriceV," +
                "CNCustomer.PriceBV," +
                "CNCustomer.TotalPrice," +
                "RTRIM(Branch.BranchName) AS 'BranchName'," +
                "RTRIM(CNCustomer.Comment) AS 'Comment'," +
                "CNCustomer.Status," +
                "RTRIM(COff.Name) AS 'COName'," +
                "CNCustomer.CTime," +
                "RTRIM(UOff.Name) AS 'UOName'," +
                "CNCustomer.UTime " +

            "FROM CNCustomer LEFT OUTER JOIN Customer " +
                "ON CNCustomer.CustomerNumber = Customer.CustomerNumber " +
                "LEFT OUTER JOIN Branch ON CNCustomer.BranchNumber = Branch.BranchNumber " +
                "LEFT OUTER JOIN Officer COff ON CNCustomer.CONumber = COff.OfficerNumber " +
                "LEFT OUTER JOIN Officer UOff ON CNCustomer.UONumber = UOff.OfficerNumber " +
                "LEFT OUTER JOIN Sell ON CNCustomer.SellNumber = Sell.SellNumber " +
                " AND CNCustomer.BranchNumber = Sell.BranchNumber " +

            "WHERE " +
                "CNCustomer.BranchNumber = " + lBranchNumber.ToString() + " AND " +
                "CNCustomer.ID = " + lCNCustomerID.ToString();

            // The connection is already open here, so Fill uses it as it is and leaves it open.
            // The Close call below shuts it.
            myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = myCommand;
            // Clear comes before Fill because Fill would otherwise append to rows left from an
            // earlier note.
            CNCustomerPrintDataSet.Clear();
            // Fills the table named CNCustomer, which every handler reads. A note with no header
            // row leaves this table empty.
            myAdapter.Fill(CNCustomerPrintDataSet, "CNCustomer");
            myAdapter.Dispose();

            myConnection.Close();

            // These are kept as fields and reused for the serial number query below.
            scMyConnectionP = new SqlConnection(myClass.ConnectionString);
            scmyCommandP = scMyConnectionP.CreateCommand();

            scMyConnectionP.Open();

            // SumPrice is worked out here as Number × Price, for example 3 × 12.50 = 37.50. It is
            // not read from a stored total.
            scmyCommandP.CommandText = "SELECT " +
                "CNCustomerD.Type," +
                "CNCustomerD.Item," +
                "RTRIM(CNCustomerD.LineText) AS 'LineText'," +
                "CNCustomerD.PN," +
                "RTRIM(Product.ProductCode) AS 'ProductCode'," +
                "RTRIM(Product.Barcode) AS 'Barcode'," +
                "RTRIM(Product.Name) AS 'Name'," +
                "RTRIM(ProductColor.Name) AS 'ProductColorName'," +
                "RTRIM(ProductSize.Name) AS 'ProductSizeName'," +
                "CNCustomerD.Number," +
                "RTRIM(CNCustomerD.LUnit) AS 'LUnit'," +
                "CNCustomerD.NumSPerLUnit," +
                "CNCustomerD.Price," +
                "(CNCustomerD.Number*CNCustomerD.Price) AS 'SumPrice'," +
                "RTRIM(Product.Barcode) AS 'Barcode'," +
                "CAST(CNCustomerD.VatStatus AS BIT) AS 'VatStatus' " +

            "FROM CNCustomerD " +
            " LEFT OUTER JOIN Product ON Product.PN = CNCustomerD.PN " +
            " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +
            " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " +

            "WHERE " +
                "CNCustomerD.BranchNumber = " + lBranchNumber.ToString() + " AND " +
                "CNCustomerD.ID = " + lCNCustomerID.ToString() + " " +
            "ORDER BY CNCustomerD.Item ASC";
            myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = scmyCommandP;
            // Cleared for the same reason as the header set, so that the item rows belong only to
            // the note that has just been loaded.
            CNCustomerDPrintDataSet.Clear();
            myAdapter.Fill(CNCustomerDPrintDataSet, "CNCustomerD");
            myAdapter.Dispose();

            scMyConnectionP.Close();

            // Checks every line so that one fractional quantity, for example 1.5, switches the
            // whole note to decimal quantities.
            bPrintNumberAsDecimal = false;
            for (int i = 0; i < CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows.Count; i++)
            {
                // myClass.IsInteger decides for each row. One row that is not whole is enough to
                // switch the quantity column, and the receipt's total units line, to the decimal
                // format.
                if (myClass.IsInteger(Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Number"])) == false)
                {
                    bPrintNumberAsDecimal = true;
                }
            }

            // This query runs after scMyConnectionP.Close. SqlDataAdapter.Fill opens a closed
            // connection for the call and closes it again afterwards.
            scmyCommandP.CommandText = "SELECT " +
                "CNCustomerSN.Item," +
                "CNCustomerSN.PN," +
                "RTRIM(CNCustomerSN.SN) AS 'SN' " +

            "FROM CNCustomerSN " +

            "WHERE " +
                "CNCustomerSN.BranchNumber = " + lBranchNumber.ToString() + " AND " +
                "CNCustomerSN.ID = " + lCNCustomerID.ToString() + " " +
            "ORDER BY CNCustomerSN.PN ASC";
            myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = scmyCommandP;
            // Cleared before the fill, so the serial numbers of the previous note cannot be
            // matched to this note's items.
            CNCustomerSNPrintDataSet.Clear();
            myAdapter.Fill(CNCustomerSNPrintDataSet, "CNCustomerSN");
            myAdapter.Dispose();
        }

        /// <summary>
        /// Receipt layout on a logical grid 301 units wide. The whole note goes on one page: the
        /// item loop runs until every line is printed, then the totals and signatures follow.
        /// </summary>
        private void PD_PrintPageSmallWidth3(Object sender, PrintPageEventArgs ev)
        {
            // bSendPageLoop controls only the item loop below. This layout never splits one note
            // across pages, and each note takes exactly one page event.
            bool bSendPageLoop = true;

            float fPageResizeWidth, fPageResizeHeight;
            string sText = "";
            string sItem = "";
            string sBarcode = "";
            string sProductName = "";
            string sNumber = "";
            string sLUnit = "";
            string sPrice = "";
            string sSumPrice = "";

            Pen myPen = new Pen(Color.Black, 1.0f);

            long iLine = 0;

            decimal dVat = 0;
            decimal dPercentVat = 0;
            decimal dPriceBV = 0;
            string sBillNumber = "";
            long lDocNumber = 0;
            DateTime dtDateTime = DateTime.Now;
            decimal dTotalPrice = 0;
            decimal dOldPrice = 0;
            decimal dNewPrice = 0;
            decimal dPriceNV = 0;
            decimal dPriceV = 0;
            long iVatType = 0;
            long lPN = 0;
            long iSellDocNumber = 0;
            string sSellBillNumber = "";
            DateTime dtSellDateTime = DateTime.Now;

            long iType = 0;
            string sProductColorName, sProductSizeName;
            bool bVatStatus = true;
            string sVatStatus = "";

            long iCNType = 0;

            string sComment = "";

            RectangleF rcfPrint;
            Font fontPrint = null;
            Font fontPrintSub = null;
            string sObjectText = "";

            // Despite its name, this variable holds the number of lines that myDrawString reports
            // it used. It is not a page limit in this handler.
            int iMaxLineInPage = 0;

            // Width is scaled to 301 logical units. Height uses the paper height in hundredths of
            // an inch, so one vertical unit is about 1/100 inch.
            fPageResizeWidth = (float)ev.Graphics.VisibleClipBounds.Width / 301;
            fPageResizeHeight = (float)ev.Graphics.VisibleClipBounds.Height / ev.PageSettings.PaperSize.Height;

            // The header fields and header drawing run only when no item has been printed yet for
            // this note. The totals further down use dPercentVat and the prices, which are filled
            // only in this block.
            if (iCountItem == 0)
            {
                // Only BillNumber and SellBillNumber are tested for DBNull. Every other header
                // column is converted directly with Convert.ToDecimal, Convert.ToInt32 or
                // Convert.ToDateTime.
                dPercentVat = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["PercentVat"]);

                if (!CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0].IsNull("BillNumber"))
                {
                    sBillNumber = Convert.ToString(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["BillNumber"]).TrimEnd();
                }

                // Printed together with the branch number as branch-document text. For example,
                // branch 2 and DocNumber 87 print as 2-87.
                lDocNumber = Convert.ToInt32(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["DocNumber"]);

                iVatType = Convert.ToInt32(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["VatType"]);

                iCNType = Convert.ToInt32(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["CNType"]);

                dPriceNV = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["PriceNV"]);
                dPriceV = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["PriceV"]);
                dPriceBV = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["PriceBV"]);
                dTotalPrice = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["TotalPrice"]);

                dOldPrice = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["OldPrice"]);
                dNewPrice = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["NewPrice"]);

                dtDateTime = Convert.ToDateTime(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["DateTime"]);

                // Used for the reference only when the sale has no bill number, and it is joined
                // with the note's own branch number.
                iSellDocNumber = Convert.ToInt32(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["SellDocNumber"]);

                if (!CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0].IsNull("SellBillNumber"))
                {
                    sSellBillNumber = Convert.ToString(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["SellBillNumber"]).TrimEnd();
                }

                dtSellDateTime = Convert.ToDateTime(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["SellDateTime"]);

                // Convert.ToString turns a DBNull comment into an empty string, so the comment
                // line below then prints only "- ".
                sComment = Convert.ToString(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["Comment"]).TrimEnd();

                // Header
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "PageTitle", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                    new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 295, fPageResizeHeight * 40), sfCenter);
                // iLine is the running vertical position in logical units. Each block adds the
                // height it used.
                iLine = iLine + 40;
                // For ShopName, RDBranchName and ShopAddress the label set supplies only the font.
                // sText is immediately overwritten with the shop field.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopName", m_fFontLevel, out sText, out fontPrint);
                sText = sShopName;
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                    new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 295, fPageResizeHeight * 25), sfCenter);
                iLine = iLine + 25;
                // The RD branch line is drawn even when sRDBranchName is empty, so it always takes
                // up 25 units.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "RDBranchName", m_fFontLevel, out sText, out fontPrint);
                sText = sRDBranchName;
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                    new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 295, fPageResizeHeight * 25), sfCenter);
                iLine = iLine + 25;
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopAddress", m_fFontLevel, out sText, out fontPrint);
                sText = sShopAddress;
                rcfPrint = new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 295, fPageResizeHeight * 25 * 5);
                // The address may wrap to at most 5 lines. The height actually used is 25 times
                // the line count that myDrawString returns.
                iMaxLineInPage = myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfCenter, 5);
                // Example: an address that wraps to 3 lines moves iLine down 75. myDrawString is
                // given a box 125 units high, which is 5 lines of 25.
                iLine = iLine + 25 * iMaxLineInPage;
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopTel", m_fFontLevel, out sText, out fontPrint);
                // The Tel label is printed even when sShopTel is empty. Only the fax part and the
                // tax ID line are left out when their values are empty.
                sText = sText + " : " + sShopTel;
                // The fax text is added only when a fax number exists, and it uses the Tel font.
                if (sShopFax != "")
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopFax", m_fFontLevel, out sObjectText, out fontPrintSub);
                    sText = sText + " " + sObjectText + " : " + sShopFax;
                }
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                    new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 295, fPageResizeHeight * 25), sfCenter);
                iLine = iLine + 25;
                // Without a tax code this line is skipped and the rule below moves up by 25 units.
                if (sShopTaxCode != "")
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopTaxID", m_fFontLevel, out sText, out fontPrint);
                    sText = sText + " : " + sShopTaxCode;
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 295, fPageResizeHeight * 25), sfCenter);
                    iLine = iLine + 25;
                }
                // Each horizontal rule is followed by a 2-unit gap before the next text row.
                ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 300, fPageResizeHeight * iLine);
                iLine = iLine + 2;

                // Bill and Print Info
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "DocNo", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                // The labels go in one row and their values in the next. The left box from 1 to
                // 131 holds the document number and the right-aligned box from 135 to 300 holds
                // the date.
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                    new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 130, fPageResizeHeight * 25), sfLeft);
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Date", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                    new RectangleF(fPageResizeWidth * 135, fPageResizeHeight * iLine, fPageResizeWidth * 165, fPageResizeHeight * 25), sfRight);
                iLine = iLine + 25;

                // The DocNo entry is fetched again here only for its font. Its text is replaced by
                // the branch-document number.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "DocNo", m_fFontLevel, out sText, out fontPrint);
                sText = lBranchNumber.ToString() + "-" + lDocNumber.ToString();
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                    new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 130, fPageResizeHeight * 25), sfLeft);
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Date", m_fFontLevel, out sText, out fontPrint);
                // The date prints as day, month and year separated by " / ".
                sText = dtDateTime.ToString("dd / MM / yyyy");
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                    new RectangleF(fPageResizeWidth * 135, fPageResizeHeight * iLine, fPageResizeWidth * 165, fPageResizeHeight * 25), sfRight);
                iLine = iLine + 25;

                ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 300, fPageResizeHeight * iLine);
                iLine = iLine + 2;

                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Refer", m_fFontLevel, out sText, out fontPrint);
                sText = sText;

                // The Refer and InvoiceNo texts are joined into one line, and the whole line is
                // drawn in the Refer font.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "InvoiceNo", m_fFontLevel, out sObjectText, out fontPrintSub);
                sText = sText + sObjectText + " : ";
                // Refers to the sale's bill number when it has one. Otherwise it uses
                // branch-document, for example 3-1205.
                if (sSellBillNumber != "")
                {
                    sText = sText + sSellBillNumber;
                }
                else
                {
                    sText = sText + lBranchNumber.ToString() + "-" + iSellDocNumber.ToString();
                }
                // No StringFormat is passed here, so this text uses the default top-left layout
                // and is clipped to its box. The shared formats used elsewhere centre the text
                // vertically and do not clip it.
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                    new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 300, fPageResizeHeight * 25));
                iLine = iLine + 25;

                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ReferDate", m_fFontLevel, out sText, out fontPrint);
                sText = sText + " : " + dtSellDateTime.ToString("dd / MM / yyyy");
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                    new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 300, fPageResizeHeight * 25));
                iLine = iLine + 25;

                ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 300, fPageResizeHeight * iLine);
                iLine = iLine + 2;

                // Called inside the header block, so the customer is read once per receipt. The
                // block below then depends on the lCustomerNumber that this call sets.
                GetCustomerData(lCNCustomerID, lBranchNumber);
                // The customer block is printed only when the customer number is above 1.
                if (lCustomerNumber > 1)
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CustomerName", m_fFontLevel, out sText, out fontPrint);
                    sText = sText + " : " + sCustomerName;
                    // The customer's RD branch name is added in square brackets only when it is
                    // not empty.
                    if (sCustomerRDBranchName != "")
                    {
                        sText = sText + " [" + sCustomerRDBranchName + "]";
                    }
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 300, fPageResizeHeight * 25));
                    iLine = iLine + 25;
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CustomerAddress", m_fFontLevel, out sText, out fontPrint);
                    sText = sText + " : " + sCustomerAddress;
                    // The customer address can use up to 5 lines, and iLine moves down 25 for each
                    // line that was actually used.
                    rcfPrint = new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 295, fPageResizeHeight * 25 * 5);
                    iMaxLineInPage = myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 5);
                    iLine = iLine + 25 * iMaxLineInPage;
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CustomerTel", m_fFontLevel, out sText, out fontPrint);
                    sText = sText + " : " + sCustomerTel;
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 300, fPageResizeHeight * 25));
                    iLine = iLine + 25;
                    if (sCustomerTaxCode != "")
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CustomerTaxID", m_fFontLevel, out sText, out fontPrint);
                        sText = sText + " : " + sCustomerTaxCode;
                        rcfPrint = new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 295, fPageResizeHeight * 25);
                        // The tax ID is limited to one line, so a long value is not wrapped.
                        iMaxLineInPage = myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                        iLine = iLine + 25 * iMaxLineInPage;
                    }
                    ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 300, fPageResizeHeight * iLine);
                    iLine = iLine + 2;
                }

                // ProductTitle
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ProductTitle", m_fFontLevel, out sText, out fontPrint);
                // The product title is the last element of the header block and marks where the
                // item lines begin.
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                    new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 300, fPageResizeHeight * 25), sfLeft);
                iLine = iLine + 25;
            }

            // Prints every remaining line of the note in one pass. There is no page limit check in
            // this loop.
            bSendPageLoop = true;
            //Text In Table
            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TextInTable", m_fFontLevel, out sText, out fontPrint);
            // Each pass prints one item as two 25-unit lines, so 12 items take 600 units. All of
            // them go on the current page.
            while (bSendPageLoop == true)
            {
                if (iCountItem < CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows.Count)
                {
                    // The item loop reads from CNCustomerDPrintDataSet directly. PrintDataSet is
                    // not used on the receipt.
                    sItem = Convert.ToInt32(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["Item"]).ToString();
                    lPN = Convert.ToInt32(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["PN"]);
                    iType = Convert.ToInt32(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["Type"]);
                    // Type 0 lines take the product name with colour and size. Type 2 lines print
                    // their free text. Any other type prints an empty name.
                    if (iType == 0)
                    {
                        sProductName = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["Name"]).TrimEnd();
                        if (CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["ProductColorName"] != System.DBNull.Value)
                        {
                            sProductColorName = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            sProductColorName = "";
                        }
                        if (CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["ProductSizeName"] != System.DBNull.Value)
                        {
                            sProductSizeName = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            sProductSizeName = "";
                        }
                    }
                    else if (iType == 2)
                    {
                        sProductName = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["LineText"]).TrimEnd();
                        sProductColorName = "";
                        sProductSizeName = "";
                    }
                    else
                    {
                        sProductName = "";
                        sProductColorName = "";
                        sProductSizeName = "";
                    }
                    // Colour and size are added in brackets, for example "Shirt [Red] [L]". Both
                    // are empty for every type other than 0.
                    if (sProductColorName != "")
                    {
                        sProductName += " [" + sProductColorName + "]";
                    }
                    if (sProductSizeName != "")
                    {
                        sProductName += " [" + sProductSizeName + "]";
                    }
                    // The format is chosen once per note by GetCNCustomerData. In the whole-number
                    // case, "#,##0" prints 1200 as 1,200.
                    if (bPrintNumberAsDecimal == true)
                    {
                        sNumber = Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        sNumber = Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["Number"]).ToString("#,##0");
                    }
                    // Price and SumPrice always use myClass's decimal format with thousands
                    // separators, whatever format the quantity uses.
                    sLUnit = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["LUnit"]).TrimEnd();
                    sPrice = Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["Price"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    sSumPrice = Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    // The barcode is added in brackets to the item's second line only when it is
                    // not DBNull.
                    if (!CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem].IsNull("Barcode"))
                    {
                        sBarcode = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["Barcode"]).TrimEnd();
                    }
                    else
                    {
                        sBarcode = "";
                    }
                    // Example: quantities 2, 1.5 and 3 add up to 6.5. That total prints with
                    // decimals, because the 1.5 already set bPrintNumberAsDecimal.
                    dTotalUnit += Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["Number"]);

                    sVatStatus = "";
                    // On the receipt the flag is V or N. The form layouts print Y or N for the
                    // same value.
                    if (!CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem].IsNull("VatStatus"))
                    {
                        bVatStatus = Convert.ToBoolean(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[iCountItem]["VatStatus"]);
                        if (bVatStatus == true)
                        {
                            sVatStatus = "V";
                        }
                        else
                        {
                            sVatStatus = "N";
                        }
                    }

                    // Each line starts with "- ". It starts with V or N instead only when the note
                    // carries VAT and has a non-VAT part, so the reader can tell the two kinds of
                    // line apart.
                    sText = "- ";
                    if (dPercentVat > 0)
                    {
                        if (dPriceNV != 0)
                        {
                            if (sVatStatus != "")
                                sText = sVatStatus + " ";
                        }
                    }

                    sText = sText + sProductName;
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 250, fPageResizeHeight * 25), sfLeft);
                    iLine = iLine + 25;

                    // Second line of an item, for example "12.50 x 3 Box [885...]", with the line
                    // total right-aligned at x 225.
                    sText = sPrice + " x " + sNumber + " " + sLUnit;
                    if (sBarcode != "")
                    {
                        sText = sText + " [" + sBarcode + "]";
                    }
                    // The price × quantity text sits in a box from 10 to 230, indented under the
                    // name line.
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 10, fPageResizeHeight * iLine, fPageResizeWidth * (185 + 35), fPageResizeHeight * 25), sfLeft);
                    sText = sSumPrice;
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * (185 + 40), fPageResizeHeight * iLine, fPageResizeWidth * 75, fPageResizeHeight * 25), sfRight);
                    iLine = iLine + 25;
                    iCountItem++;
                }
                else
                {
                    bSendPageLoop = false;
                }
            }
            // Drawn at the final iLine, so it marks the end of the item list.
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 300, fPageResizeHeight * iLine);
            iLine = iLine + 2;

            // The TotalUnits lookup replaces fontPrint, so the total line uses its own font and
            // not the table font.
            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TotalUnits", m_fFontLevel, out sText, out fontPrint);
            if (bPrintNumberAsDecimal == true)
            {
                sText = sText + " : " + dTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            }
            else
            {
                sText = sText + " : " + dTotalUnit.ToString("#,##0");
            }
            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * 250, fPageResizeHeight * 25), sfLeft);
            iLine = iLine + 25;

            // With no VAT rate, three lines are printed: old value, new value and the credit
            // amount.
            if (dPercentVat == 0)
            {
                // Each totals row puts its label right-aligned in the box from 1 to 201 and its
                // value right-aligned in the box from 200 to 300.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "OldAmount", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * (150 + 50), fPageResizeHeight * 25), sfRight);

                // dOldPrice and dNewPrice are taken as stored in the header row and printed
                // unchanged.
                sText = dOldPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * (150 + 50), fPageResizeHeight * iLine, fPageResizeWidth * 100, fPageResizeHeight * 25), sfRight);
                iLine = iLine + 25;
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "NewAmount", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * (150 + 50), fPageResizeHeight * 25), sfRight);
                sText = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * (150 + 50), fPageResizeHeight * iLine, fPageResizeWidth * 100, fPageResizeHeight * 25), sfRight);
                iLine = iLine + 25;
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CNAmount", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                // This second lookup replaces fontPrint, so the CNAmount label and value are drawn
                // in the GrandTotal font. sObjectText is not printed.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "GrandTotal", m_fFontLevel, out sObjectText, out fontPrint);
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * (150 + 50), fPageResizeHeight * 25), sfRight);
                // In this branch the credit line shows dTotalPrice, the total of the note.
                sText = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * (150 + 50), fPageResizeHeight * iLine, fPageResizeWidth * 100, fPageResizeHeight * 25), sfRight);
                iLine = iLine + 25;
            }
            else
            {
                // With a VAT rate, old and new values are printed first, then the credit amount,
                // then VAT and the grand total.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "OldAmount", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * (150 + 50), fPageResizeHeight * 25), sfRight);
                sText = dOldPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * (150 + 50), fPageResizeHeight * iLine, fPageResizeWidth * 100, fPageResizeHeight * 25), sfRight);
                iLine = iLine + 25;
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "NewAmount", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * (150 + 50), fPageResizeHeight * 25), sfRight);
                sText = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * (150 + 50), fPageResizeHeight * iLine, fPageResizeWidth * 100, fPageResizeHeight * 25), sfRight);
                iLine = iLine + 25;
                // With VAT, the credit is split into non-VAT and VAT parts when a non-VAT part
                // exists. Otherwise one before-VAT amount is printed.
                if (dPriceNV != 0)
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CNAmountNoVat", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * (150 + 50), fPageResizeHeight * 25), sfRight);
                    sText = dPriceNV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (150 + 50), fPageResizeHeight * iLine, fPageResizeWidth * 100, fPageResizeHeight * 25), sfRight);
                    iLine = iLine + 25;
                    // The VAT part is printed only when dPriceV is also nonzero. A note that has
                    // only a non-VAT part shows just the first of the two split lines.
                    if (dPriceV != 0)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CNAmountVat", m_fFontLevel, out sText, out fontPrint);
                        sText = sText;
                        ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                    new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * (150 + 50), fPageResizeHeight * 25), sfRight);
                        sText = dPriceV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                    new RectangleF(fPageResizeWidth * (150 + 50), fPageResizeHeight * iLine, fPageResizeWidth * 100, fPageResizeHeight * 25), sfRight);
                        iLine = iLine + 25;
                    }
                }
                else
                {
                    // Here CNAmount shows dPriceBV, the amount before VAT. In the no-VAT branch
                    // the same label shows dTotalPrice.
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CNAmount", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * (150 + 50), fPageResizeHeight * 25), sfRight);
                    sText = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (150 + 50), fPageResizeHeight * iLine, fPageResizeWidth * 100, fPageResizeHeight * 25), sfRight);
                    iLine = iLine + 25;

                }
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "VAT", m_fFontLevel, out sText, out fontPrint);
                // The rate uses the same decimal format as the money values, followed by a percent
                // sign.
                sText = sText + " " + dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * (150 + 50), fPageResizeHeight * 25), sfRight);
                // VAT is the total less the amount before VAT. For example, 107.00 − 100.00 =
                // 7.00.
                dVat = dTotalPrice - dPriceBV;
                sText = dVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * (150 + 50), fPageResizeHeight * iLine, fPageResizeWidth * 100, fPageResizeHeight * 25), sfRight);
                iLine = iLine + 25;
                // The grand total shows the same dTotalPrice that the VAT line was derived from.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "GrandTotal", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * (150 + 50), fPageResizeHeight * 25), sfRight);
                sText = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                            new RectangleF(fPageResizeWidth * (150 + 50), fPageResizeHeight * iLine, fPageResizeWidth * 100, fPageResizeHeight * 25), sfRight);
                iLine = iLine + 25;
            }

            // The comment heading and the comment text below it take one 25-unit row each.
            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "BillComment", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * iLine, fPageResizeWidth * (150 + 50), fPageResizeHeight * 25), sfLeft);
            iLine = iLine + 25;
            // The comment sits in a single 290-unit box with the default clipping that DrawString
            // applies for this format, so a long comment is not wrapped onto more rows.
            sText = "- " + sComment;
            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 10, fPageResizeHeight * iLine, fPageResizeWidth * 290, fPageResizeHeight * 25), sfLeft);
            iLine = iLine + 25;

            // Leaves 50 blank units for signatures above the two signature lines.
            iLine = iLine + 50;
            // The left line runs from 10 to 110 for the receiver and the right line from 180 to
            // 290 for the sender. Each label is centred in a box below its line.
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 10, fPageResizeHeight * iLine, fPageResizeWidth * 110, fPageResizeHeight * iLine);
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 180, fPageResizeHeight * iLine, fPageResizeWidth * 290, fPageResizeHeight * iLine);
            iLine = iLine + 2;
            // Receiver goes on the left and Sender on the right. The form layouts use the same
            // order.
            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Receiver", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 10, fPageResizeHeight * iLine, fPageResizeWidth * 110, fPageResizeHeight * 25), sfCenter);
            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Sender", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 180, fPageResizeHeight * iLine, fPageResizeWidth * 110, fPageResizeHeight * 25), sfCenter);

            iLine = iLine + 25;

            // Each note ends its own page. Counters are reset and the next note is loaded before
            // HasMorePages asks for another page event.
            if (iCountCNCustomer < lCNCustomerIDArray.Length - 1)
            {
                // HasMorePages set to true makes PrintDocument raise PrintPage again. By then
                // GetCNCustomerData below has already replaced every dataset with the next note's
                // data.
                ev.HasMorePages = true;

                iCountLine = 0;
                iCountPage = 0;
                dTotalUnit = 0.0M;
                iCountItem = 0;
                iCountCNCustomer++;
                lBranchNumber = lBranchNumberArray[iCountCNCustomer];
                lCNCustomerID = lCNCustomerIDArray[iCountCNCustomer];
                // Loads the next note right away, because the next page event reads row 0 of the
                // header table without loading anything itself.
                GetCNCustomerData();
            }
            else
            {
                // After the last note, the state is set back to the first note. A second run on
                // the same object, for example printing from the preview, then starts again from
                // the first note.
                ev.HasMorePages = false;

                iCountLine = 0;
                iCountPage = 0;
                dTotalUnit = 0.0M;
                iCountItem = 0;
                iCountCNCustomer = 0;
                lBranchNumber = lBranchNumberArray[iCountCNCustomer];
                lCNCustomerID = lCNCustomerIDArray[iCountCNCustomer];
                // Reloads the first note, so that row 0 of the header table is filled again for a
                // later run on this object.
                GetCNCustomerData();
            }
        }

        /// <summary>
        /// Half-page form on a 900 × 550 logical grid, with 10 table lines per page. The header,
        /// column titles, comment and signature lines repeat on every page. Totals appear only on
        /// the last page of a note.
        /// </summary>
        private void PD_PrintPage9x55(Object sender, PrintPageEventArgs ev)
        {
            // Used only by the row loop. It stops the loop once the 10 row slots of this page are
            // filled.
            bool bSendPageLoop = true;

            float fPageResizeWidth, fPageResizeHeight;
            string sText = "";
            string sItem = "";
            string sProductCode = "";
            string sBarcode = "";
            string sProductName = "";
            string sNumber = "";
            string sLUnit = "";
            string sPriceBD = "";
            string sDiscount = "";
            string sPrice = "";
            string sSumPrice = "";

            Pen myPen = new Pen(Color.Black, 1.0f);

            long iLineType = 0;

            decimal dVat = 0;
            decimal dPercentVat;
            decimal dPriceBV = 0;
            string sBillNumber = "";
            long lDocNumber = 0;
            DateTime dtDateTime = DateTime.Now;
            decimal dTotalPrice;
            decimal dOldPrice;
            decimal dNewPrice;
            decimal dPriceNV;
            decimal dPriceV;
            long iVatType = 0;
            long iSellDocNumber = 0;
            string sSellBillNumber = "";
            DateTime dtSellDateTime = DateTime.Now;

            string sProductColorName, sProductSizeName;
            bool bVatStatus = true;
            string sVatStatus = "";

            long iCNType = 0;

            string sComment = "";

            // 10 rows of 25 units take 250 units, from the top rule at 170 down to the rule at 420
            // that closes the table.
            int iMaxLineInPage = 10;

            // iCountTablePage is the number of rows per page. iLeftWidthTable and iSWidthTable
            // mark where serial number lines start and end, and lCountMainPage is the number of
            // pages for this note.
            int iCountTablePage = 0;
            int iCountTableLine = 0;
            int iWidthTable = 0;
            int iLeftWidthTable = 0;
            int iSWidthTable = 0;
            long lCountMainPage = 0;

            string sSN = "";
            float fNSWidth = 0.0F;

            DataRow drPrintRow = null;
            DataRow[] drSNSelected;

            // Stays null when the logo cannot be loaded, and the null check below then skips the
            // logo.
            Image myImage = null;
            string sCurrentDirectory;
            float fImageOffsetX = 0.0F;
            float fImageOffsetY = 0.0F;
            float fImageWidth = 0.0F;
            float fImageHeight = 0.0F;

            string sLineText = "";
            RectangleF rcfPrint;
            Font fontPrint = null;
            Font fontPrintSub = null;
            Font fontTextInTable = null;
            string sObjectText = "";
            SizeF sfPrint;
            float fSuggestSize = 0.0F;
            string[] sPrintColumn;

            SizeF sfMaxSN = new SizeF();
            sfMaxSN.Height = 0;
            sfMaxSN.Width = 0;

            long lLineType = 0;

            string[] sPrintSN;

            // iOldParagraphBegin is the x where serial number slots start, and iModParagraphWidth
            // is the width those slots share.
            int iOldParagraphBegin = 0;
            int iModParagraphWidth = 0;

            // The serial number line being built and the count of numbers already in it.
            string sPrintSNLine = "";
            long lPrintSNLineCount = 0;

            // Dividing by 901 and 551 maps the printable area onto a grid of about 900 × 550
            // units, leaving one unit of margin.
            fPageResizeWidth = (float)ev.Graphics.VisibleClipBounds.Width / 901;
            fPageResizeHeight = (float)ev.Graphics.VisibleClipBounds.Height / 551;

            // Unlike the receipt, this handler reads the header row on every page, because the
            // header block repeats on every page and the totals appear on the last one.
            dPercentVat = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["PercentVat"]);

            // Only BillNumber and SellBillNumber are tested for DBNull here. The other header
            // fields are converted directly.
            if (!CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0].IsNull("BillNumber"))
            {
                sBillNumber = Convert.ToString(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["BillNumber"]).TrimEnd();
            }

            lDocNumber = Convert.ToInt32(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["DocNumber"]);

            iVatType = Convert.ToInt32(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["VatType"]);

            iCNType = Convert.ToInt32(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["CNType"]);

            dPriceNV = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["PriceNV"]);
            dPriceV = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["PriceV"]);
            dPriceBV = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["PriceBV"]);
            dTotalPrice = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["TotalPrice"]);

            dOldPrice = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["OldPrice"]);
            dNewPrice = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["NewPrice"]);

            dtDateTime = Convert.ToDateTime(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["DateTime"]);

            // Used for the invoice reference only when the sale has no bill number.
            iSellDocNumber = Convert.ToInt32(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["SellDocNumber"]);

            if (!CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0].IsNull("SellBillNumber"))
            {
                sSellBillNumber = Convert.ToString(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["SellBillNumber"]).TrimEnd();
            }

            dtSellDateTime = Convert.ToDateTime(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["SellDateTime"]);

            sComment = Convert.ToString(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["Comment"]).TrimEnd();

            // Runs on every page of the note, so the customer block shows the same data on each
            // page.
            GetCustomerData(lCNCustomerID, lBranchNumber);

            // Sum of the visible columns to the left of the name. It is 50 with the defaults, and
            // 50 + 80 + 80 = 210 when product code and barcode are also shown.
            iLeftWidthTable = 0;
            if (m_bShowItem == true)
            {
                iLeftWidthTable += m_iColumnItemWidth;
            }
            if (m_bShowProductCode == true)
            {
                iLeftWidthTable += m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode == true)
            {
                iLeftWidthTable += m_iColumnBarcodeWidth;
            }
            // iSWidthTable is the left edge of the sum-price column. Serial number lines must end
            // before it.
            iSWidthTable = 900 - m_iColumnSumPriceWidth;
            // Number of table rows per page. It is also the divisor for the page count.
            iCountTablePage = iMaxLineInPage;

            // Space left for serial numbers. For example, 900 − 120 = 780, then 780 − 50 (item
            // column) − 5 = 725, then 725 − 20 indent = 705.
            iModParagraphWidth = iSWidthTable - iLeftWidthTable - 5;
            iModParagraphWidth -= iParagraphWidth;

            // The TextInTable font is fetched into its own variable because the build step below
            // uses it for wrapping names and as the base for the measuring font.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sObjectText, out fontTextInTable);
            // The print table is built only on the first page of a note. Later pages reuse it
            // until it is cleared when the note ends.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                // The shrink loop works on a new Font made from the TextInTable name, size and
                // style, so the font held by the label set is not changed.
                fSuggestSize = fontTextInTable.Size;
                fontPrint = new Font(fontTextInTable.Name, fSuggestSize, fontTextInTable.Style);
                sfPrint = ev.Graphics.MeasureString("SERIAL NUMBER", fontPrint);
                // Shrinks the font in steps of 0.1 until the sample text, measured with 30% extra
                // leading, fits one 25-unit row. This font is used only to measure serial number
                // widths.
                while (sfPrint.Height / 1.3 > fPageResizeHeight * 25)
                {
                    fSuggestSize = fSuggestSize - 0.1F;
                    // Each old measuring font is disposed before a smaller one replaces it.
                    fontPrint.Dispose();
                    fontPrint = new Font(fontTextInTable.Name, fSuggestSize, fontTextInTable.Style);
                    sfPrint = ev.Graphics.MeasureString("SERIAL NUMBER", fontPrint);
                }

                fNSWidth = 0.0F;
                // Measures every serial number of the note, not only those of the items being
                // printed, and keeps the widest one.
                for (int i = 0; i < CNCustomerSNPrintDataSet.Tables["CNCustomerSN"].Rows.Count; i++)
                {
                    sSN = Convert.ToString(CNCustomerSNPrintDataSet.Tables["CNCustomerSN"].Rows[i]["SN"]).TrimEnd();
                    sfMaxSN = ev.Graphics.MeasureString(sSN, fontPrint);
                    if (fNSWidth < sfMaxSN.Width)
                    {
                        fNSWidth = sfMaxSN.Width;
                    }
                }
                // A note with no serial numbers would leave the width at zero. Using 1 instead
                // keeps the next division finite.
                if (fNSWidth == 0.0F)
                {
                    fNSWidth = 1.0F;
                }
                // Serial numbers per line is the available width divided by the widest serial
                // number plus the gap. For example, 705 units × 1.0 scale / (60 + 15) gives 9.
                iMaxSNPerLine = Math.Max(1, (int)(iModParagraphWidth * fPageResizeWidth / (fNSWidth + iSNGapWidth * fPageResizeWidth)));

                // Rows are added in CNCustomerD order, which is Item order. Each item's
                // continuation rows and serial rows follow directly after its item row.
                for (int i = 0; i < CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows.Count; i++)
                {
                    sItem = Convert.ToInt32(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Item"]).ToString();
                    iLineType = Convert.ToInt32(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Type"]);

                    // A DBNull LineText becomes "", so a non-product line with no text prints an
                    // empty name.
                    if (!CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i].IsNull("LineText"))
                    {
                        sLineText = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["LineText"]).TrimEnd();
                    }
                    else
                    {
                        sLineText = "";
                    }
                    // The Product join is LEFT OUTER, so lines with no product get DBNull code and
                    // barcode, which Convert.ToString turns into empty strings.
                    sProductCode = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["ProductCode"]).TrimEnd();
                    sBarcode = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Barcode"]).TrimEnd();
                    // Type 0 lines use the product name, colour and size. Every other type uses
                    // LineText. On the receipt only type 2 uses LineText and other types print an
                    // empty name.
                    if (iLineType == 0)
                    {
                        sProductName = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Name"]).TrimEnd();
                        if (CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["ProductColorName"] != System.DBNull.Value)
                        {
                            sProductColorName = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            sProductColorName = "";
                        }
                        if (CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["ProductSizeName"] != System.DBNull.Value)
                        {
                            sProductSizeName = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            sProductSizeName = "";
                        }
                    }
                    else
                    {
                        sProductName = sLineText;
                        sProductColorName = "";
                        sProductSizeName = "";
                    }
                    // The same whole-number or decimal choice as on the receipt, made once for the
                    // whole note.
                    if (bPrintNumberAsDecimal == true)
                    {
                        sNumber = Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        sNumber = Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Number"]).ToString("#,##0");
                    }

                    sLUnit = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["LUnit"]).TrimEnd();
                    sPrice = Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Price"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    sSumPrice = Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                    // Converted directly. The query casts VatStatus to BIT, so the value arrives
                    // as a boolean.
                    bVatStatus = Convert.ToBoolean(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["VatStatus"]);

                    // Splits the name into as many lines as fit the name column. The first line
                    // goes on the item row and the rest go on type 9 rows.
                    iCountTableLine = myClass.MeasureStringToLineStringArray(ev.Graphics, sProductName, fontTextInTable, fPageResizeWidth * (m_iColumnNameWidth - 2), fPageResizeHeight * 25, out sPrintColumn);

                    // The item row carries every column. Colour and size go in separate columns
                    // here, not in brackets as on the receipt, because the form has its own
                    // columns for them.
                    drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                    drPrintRow["LineType"] = 1;
                    drPrintRow["Item"] = sItem;
                    drPrintRow["ProductCode"] = sProductCode;
                    drPrintRow["Barcode"] = sBarcode;

                    // Only the first wrapped line goes on the item row, so the quantity and prices
                    // line up with the start of the name.
                    drPrintRow["ProductName"] = sPrintColumn[0];
                    drPrintRow["ProductColorName"] = sProductColorName;
                    drPrintRow["ProductSizeName"] = sProductSizeName;

                    drPrintRow["Number"] = sNumber;
                    drPrintRow["LUnit"] = sLUnit;
                    drPrintRow["Price"] = sPrice;
                    drPrintRow["SumPrice"] = sSumPrice;
                    drPrintRow["VatStatus"] = bVatStatus;
                    PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                    // Example: a name that wraps to 3 lines adds one item row and two type 9 rows,
                    // so the item takes three table rows.
                    for (int j = 1; j < iCountTableLine; j++)
                    {
                        if (iCountTableLine > 1)
                        {
                            drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                            drPrintRow["LineType"] = 9;
                            drPrintRow["Item"] = "";
                            drPrintRow["ProductCode"] = "";
                            drPrintRow["Barcode"] = "";
                            drPrintRow["ProductName"] = sPrintColumn[j];
                            drPrintRow["ProductColorName"] = "";
                            drPrintRow["ProductSizeName"] = "";
                            drPrintRow["Number"] = "";
                            drPrintRow["LUnit"] = "";
                            drPrintRow["PriceBD"] = "";
                            drPrintRow["Discount"] = "";
                            drPrintRow["Price"] = "";
                            drPrintRow["SumPrice"] = "";
                            PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                        }
                    }

                    // Serial rows are added only for type 0 items, and only when
                    // bPrintSerialNumber is on and the note has any serial numbers.
                    if (iLineType == 0)
                    {
                        if (bPrintSerialNumber == true)
                        {
                            if (CNCustomerSNPrintDataSet.Tables["CNCustomerSN"].Rows.Count > 0)
                            {
                                // Picks this item's serial numbers, sorted, by matching its Item
                                // number.
                                drSNSelected = CNCustomerSNPrintDataSet.Tables["CNCustomerSN"].Select("Item = " + sItem, "SN ASC");
                                // The line buffer and counter start empty for each item, so serial
                                // numbers of different items never share a line.
                                lPrintSNLineCount = 0;
                                sPrintSNLine = "";
                                // Example: with iMaxSNPerLine at 9 and 20 serial numbers, the loop
                                // writes rows of 9 and 9, and the last 2 are written after the
                                // loop.
                                for (int j = 0; j < drSNSelected.Length; j++)
                                {
                                    sSN = Convert.ToString(drSNSelected[j]["SN"]).TrimEnd();
                                    // Builds one tab-separated line until it holds iMaxSNPerLine
                                    // numbers, then writes it as a type 2 row.
                                    if (lPrintSNLineCount < iMaxSNPerLine)
                                    {
                                        if (sPrintSNLine != "")
                                        {
                                            sPrintSNLine = sPrintSNLine + "\t";
                                        }
                                        sPrintSNLine = sPrintSNLine + sSN;
                                        lPrintSNLineCount++;
                                    }
                                    else
                                    {
                                        // A full line becomes a type 2 row. The draw loop splits
                                        // its ProductName on tabs back into separate numbers.
                                        drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                        drPrintRow["LineType"] = 2;
                                        drPrintRow["Item"] = "";
                                        drPrintRow["ProductCode"] = "";
                                        drPrintRow["Barcode"] = "";

                                        drPrintRow["ProductName"] = sPrintSNLine;
                                        drPrintRow["ProductColorName"] = "";
                                        drPrintRow["ProductSizeName"] = "";

                                        drPrintRow["Number"] = "";
                                        drPrintRow["LUnit"] = "";
                                        drPrintRow["PriceBD"] = "";
                                        drPrintRow["Discount"] = "";
                                        drPrintRow["Price"] = "";
                                        drPrintRow["SumPrice"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                        lPrintSNLineCount = 0;
                                        sPrintSNLine = "";
                                        // Steps back one position, so the serial number that did
                                        // not fit is tested again and starts the next line.
                                        j = j - 1;
                                    }
                                }
                                // Writes out the last, partly filled serial number line.
                                if (sPrintSNLine != "")
                                {
                                    drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                    drPrintRow["LineType"] = 2;
                                    drPrintRow["Item"] = "";
                                    drPrintRow["ProductCode"] = "";
                                    drPrintRow["Barcode"] = "";

                                    drPrintRow["ProductName"] = sPrintSNLine;
                                    drPrintRow["ProductColorName"] = "";
                                    drPrintRow["ProductSizeName"] = "";

                                    drPrintRow["Number"] = "";
                                    drPrintRow["LUnit"] = "";
                                    drPrintRow["PriceBD"] = "";
                                    drPrintRow["Discount"] = "";
                                    drPrintRow["Price"] = "";
                                    drPrintRow["SumPrice"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                    lPrintSNLineCount = 0;
                                    sPrintSNLine = "";
                                }
                            }
                        }
                    }
                }
            }

            // Page count is the row count rounded up. For example, 23 rows with 10 per page gives
            // 23 / 10 = 2, remainder 3, so 3 pages.
            if (iCountTablePage != 0)
            {
                // Integer division gives the number of full pages, and the step below adds one
                // page for any remainder.
                lCountMainPage = PrintDataSet.Tables["Print"].Rows.Count / iCountTablePage;
                // The lCountMainPage == 0 test covers an empty table: 0 rows gives 0 / 10 = 0 with
                // remainder 0, which is then raised to 1 page.
                if ((PrintDataSet.Tables["Print"].Rows.Count % iCountTablePage) > 0 || lCountMainPage == 0)
                {
                    lCountMainPage = lCountMainPage + 1;
                }
            }
            else
            {
                // iCountTablePage is set from iMaxLineInPage above, so this branch only runs if
                // that row count is 0.
                lCountMainPage = 1;
            }

            // A missing or unreadable logo file leaves myImage null, and the page prints without a
            // logo.
            try
            {
                // The logo path uses the process's current directory, not the program's own
                // folder, and the file is loaded again on every page.
                sCurrentDirectory = Directory.GetCurrentDirectory();
                // The file name comes from myClass.m_strLogoImageName. Any exception from the load
                // is caught below and ignored.
                myImage = Image.FromFile(sCurrentDirectory + "\\" + myClass.m_strLogoImageName);
            }
            catch
            {
            }
            // The image's pixel size is scaled straight into page units, and the two steps below
            // then fit it inside the logo box.
            if (myImage != null)
            {
                fImageHeight = myImage.Height;
                fImageWidth = myImage.Width;

                // Fits the logo inside a 100 × 65 unit box while keeping its proportions. For
                // example, 400 × 200 pixels at scale 1 becomes 130 × 65 after the height step,
                // then 100 × 50 after the width step. It is then centred with a 7.5-unit vertical
                // offset.
                float fMaxImageWidth = 100.0f, fMaxImageHeight = 65.0f;
                if (fImageHeight > fPageResizeHeight * fMaxImageHeight)
                {
                    fImageWidth = (fImageWidth * fPageResizeHeight * fMaxImageHeight) / fImageHeight;
                    fImageHeight = fPageResizeHeight * fMaxImageHeight;
                }

                if (fImageWidth > fPageResizeWidth * fMaxImageWidth)
                {
                    fImageHeight = (fImageHeight * fPageResizeWidth * fMaxImageWidth) / fImageWidth;
                    fImageWidth = fPageResizeWidth * fMaxImageWidth;
                }

                // Whatever space is left inside the 100 × 65 box is split evenly on both sides, so
                // the logo sits in the middle of the box.
                if (fImageWidth < fPageResizeWidth * fMaxImageWidth)
                {
                    fImageOffsetX = (fPageResizeWidth * fMaxImageWidth - fImageWidth) / 2;
                }
                if (fImageHeight < fPageResizeHeight * fMaxImageHeight)
                {
                    fImageOffsetY = (fPageResizeHeight * fMaxImageHeight - fImageHeight) / 2;
                }

                // The logo box starts at 1,1 in grid units, and the offsets centre the image
                // inside it.
                ev.Graphics.DrawImage(myImage, fPageResizeWidth * 1 + fImageOffsetX, fPageResizeHeight * 1 + fImageOffsetY, fImageWidth, fImageHeight);
            }

            // Drawn in the ShopName font, with the RD branch name in brackets after the shop name.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out sText, out fontPrint);
            sText = sShopName;
            if (sRDBranchName != "")
            {
                sText = sText + " [" + sRDBranchName + "]";
            }
            rcfPrint = new RectangleF(fPageResizeWidth * 105, fPageResizeHeight * 1, fPageResizeWidth * 525, fPageResizeHeight * 30);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            // Address, tel, fax and tax ID are joined with spaces into one string. The Tel, Fax
            // and TaxID lookups supply only their label text, and the string is drawn in the
            // ShopAddress font.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out sText, out fontPrint);
            sText = sShopAddress;
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out sObjectText, out fontPrintSub);
            if (sShopTel != "")
            {
                if (sText != "")
                {
                    sText = sText + " ";
                }
                sText = sText + sObjectText + " : " + sShopTel;
            }
            if (sShopFax != "")
            {
                if (sText != "")
                {
                    sText = sText + " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out sObjectText, out fontPrintSub);
                sText = sText + sObjectText + " : " + sShopFax;
            }
            if (sShopTaxCode != "")
            {
                if (sText != "")
                {
                    sText = sText + " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out sObjectText, out fontPrintSub);
                sText = sText + sObjectText + " : " + sShopTaxCode;
            }
            // The combined shop line gets two lines of room in a 45-unit box starting at 27, right
            // of the logo.
            rcfPrint = new RectangleF(fPageResizeWidth * 105, fPageResizeHeight * 27, fPageResizeWidth * 525, fPageResizeHeight * 45);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 2);

            // The title is centred across 1 to 631, the part of the header left of the document
            // details column.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            rcfPrint = new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * 73, fPageResizeWidth * (900 - 270), fPageResizeHeight * 30);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfCenter, 1);

            // Counts this page before the page label is drawn, so the first page shows 1.
            iCountPage = iCountPage + 1;

            // The page label is shown only when the note spans more than one page.
            if (lCountMainPage > 1)
            {
                // Drawn right-aligned in the top right corner, from 840 to 900.
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out sText, out fontPrint);
                sText = sText + " " + iCountPage.ToString() + " / " + lCountMainPage.ToString();

                rcfPrint = new RectangleF(fPageResizeWidth * (900 - 60), fPageResizeHeight * 1, fPageResizeWidth * 60, fPageResizeHeight * 20);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfRight, 1);
            }
            // Shows the bill number when the note has one. Otherwise it shows branch-document
            // number.
            if (sBillNumber == "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                // Labels go at 630 to 700 and values at 725 to 900. This pattern is kept for the
                // document number, date and reference rows at 1, 20 and 40.
                rcfPrint = new RectangleF(fPageResizeWidth * (900 - 270), fPageResizeHeight * 1, fPageResizeWidth * 70, fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                sText = lBranchNumber.ToString() + "-" + lDocNumber.ToString();
            }
            else
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillNumber", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (900 - 270), fPageResizeHeight * 1, fPageResizeWidth * 70, fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                sText = sBillNumber;
            }
            // The value is drawn in the font of whichever label, DocNo or BillNumber, was fetched
            // last.
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 175), fPageResizeHeight * 1, fPageResizeWidth * 175, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DateTime", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 270), fPageResizeHeight * 20, fPageResizeWidth * 70, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            // "dd MMMM yyyy" writes the full month name, which DateTime.ToString takes from the
            // current culture.
            sText = dtDateTime.ToString("dd MMMM yyyy");
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 175), fPageResizeHeight * 20, fPageResizeWidth * 175, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Refer", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 270), fPageResizeHeight * 40, fPageResizeWidth * 70, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);

            // The invoice text and the number are joined and drawn in the value column at row 40.
            // The sale date follows in parentheses at row 60.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "InvoiceNo", m_fFontLevel, out sText, out fontPrint);
            sText = sText + " ";
            if (sSellBillNumber != "")
            {
                sText = sText + sSellBillNumber;
            }
            else
            {
                sText = sText + lBranchNumber.ToString() + "-" + iSellDocNumber.ToString();
            }
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 175), fPageResizeHeight * 40, fPageResizeWidth * 175, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);

            // The sale date is drawn in parentheses in the value column at row 60, below the
            // invoice reference.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ReferDate", m_fFontLevel, out sText, out fontPrint);
            sText = "(" + sText + " " + dtSellDateTime.ToString("dd / MM / yyyy") + ")";
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 175), fPageResizeHeight * 60, fPageResizeWidth * 175, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);

            // The customer block starts at row 100, with labels from 1 to 61 and values from 65.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerName", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            rcfPrint = new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * 100, fPageResizeWidth * 60, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            sText = sCustomerName;
            if (sCustomerRDBranchName != "")
            {
                sText = sText + " [" + sCustomerRDBranchName + "]";
            }
            rcfPrint = new RectangleF(fPageResizeWidth * 65, fPageResizeHeight * 100, fPageResizeWidth * 560, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            // Tel takes the right-hand label and value slots on the customer name row.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerTel", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 270), fPageResizeHeight * 100, fPageResizeWidth * 70, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);

            sText = sCustomerTel;
            // The mobile number follows the telephone after a comma and a space.
            if (sCustomerMobile != "")
            {
                sText = sText + ", " + sCustomerMobile;
            }
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 175), fPageResizeHeight * 100, fPageResizeWidth * 175, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            // The tax ID goes on the address row from 630 to 900, which is why the address box
            // below is narrowed when a tax code exists.
            if (sCustomerTaxCode != "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerTaxID", m_fFontLevel, out sText, out fontPrint);
                sText = sText + " " + sCustomerTaxCode;

                rcfPrint = new RectangleF(fPageResizeWidth * (900 - 270), fPageResizeHeight * 120, fPageResizeWidth * 270, fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            }
            // The address label and the address are each limited to one line on this form.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerAddress", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            rcfPrint = new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * 120, fPageResizeWidth * 60, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            sText = sCustomerAddress;
            // A printed tax ID takes the right-hand part of the address row, so the address box is
            // made narrower.
            if (sCustomerTaxCode != "")
            {
                rcfPrint = new RectangleF(fPageResizeWidth * 65, fPageResizeHeight * 120, fPageResizeWidth * (900 - 270 - 75), fPageResizeHeight * 25);
            }
            else
            {
                rcfPrint = new RectangleF(fPageResizeWidth * 65, fPageResizeHeight * 120, fPageResizeWidth * (900 - 65), fPageResizeHeight * 25);
            }
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);

            // This rule at 145 is the top of the column heading row, which runs from 145 to 170.
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * 145, fPageResizeWidth * 900, fPageResizeHeight * 145);

            // The headings use the same left-to-right sum of widths as the item rows, with a
            // 2-unit inner margin, so each heading sits over its column.
            iWidthTable = 0;
            if (m_bShowItem == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                // Number, price and item headings are right-aligned, unit and VAT flag headings
                // are centred, and text headings are left-aligned, matching the cells below.
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 145, fPageResizeWidth * (m_iColumnItemWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfRight, 1);
                iWidthTable += m_iColumnItemWidth;
            }
            if (m_bShowProductCode == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 145, fPageResizeWidth * (m_iColumnProductCodeWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                iWidthTable += m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 145, fPageResizeWidth * (m_iColumnBarcodeWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                iWidthTable += m_iColumnBarcodeWidth;
            }
            if (m_bShowName == true)
            {
                // A VAT flag column appears only when the note has VAT and a non-VAT part. Its
                // width comes out of the name column, so the columns to its right stay in place.
                if (dPercentVat > 0 && dPriceNV != 0)
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 145, fPageResizeWidth * (m_iColumnNameWidth - m_iColumnVatStatusWidth - 2), fPageResizeHeight * 25);
                    myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                    iWidthTable += m_iColumnNameWidth - m_iColumnVatStatusWidth;

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadVatStatus", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 145, fPageResizeWidth * (m_iColumnVatStatusWidth - 2), fPageResizeHeight * 25);
                    myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfCenter, 1);
                    iWidthTable += m_iColumnVatStatusWidth;
                }
                else
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 145, fPageResizeWidth * (m_iColumnNameWidth - 2), fPageResizeHeight * 25);
                    myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                    iWidthTable += m_iColumnNameWidth;
                }
            }
            // Colour and size headings appear only when Print has turned these columns on.
            if (m_bShowProductColor == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductColorName", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 145, fPageResizeWidth * (m_iColumnProductColorWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                iWidthTable += m_iColumnProductColorWidth;
            }
            if (m_bShowProductSize == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductSizeName", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 145, fPageResizeWidth * (m_iColumnProductSizeWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                iWidthTable += m_iColumnProductSizeWidth;
            }
            // With the defaults this heading starts at 50 + 490 = 540.
            if (m_bShowNumber == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 145, fPageResizeWidth * (m_iColumnNumberWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfRight, 1);
                iWidthTable += m_iColumnNumberWidth;
            }
            if (m_bShowUnit == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 145, fPageResizeWidth * (m_iColumnUnitWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfCenter, 1);
                iWidthTable += m_iColumnUnitWidth;
            }
            if (m_bShowPrice == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPricePerUnit", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 145, fPageResizeWidth * (m_iColumnPriceWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfRight, 1);
                // Advances by the price-per-unit width while drawing the price heading. Both
                // widths default to 100, so the positions match the rows below.
                iWidthTable += m_iColumnPricePerUnitWidth;
            }
            if (m_bShowSumPrice == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadSumPrice", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 145, fPageResizeWidth * (m_iColumnSumPriceWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfRight, 1);
                iWidthTable += m_iColumnSumPriceWidth;
            }
            // The comment is printed on every page in a 650-unit box at 450, below the totals box.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillComment", m_fFontLevel, out sText, out fontPrint);
            sText = sText + " : " + sComment;
            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * 450, fPageResizeWidth * (650), fPageResizeHeight * 25), sfLeft);
            // Sender gets the box from 200 to 350 and Receiver the box from 1 to 151, both at 505,
            // under the signature lines drawn later.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Sender", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 200, fPageResizeHeight * 505, fPageResizeWidth * (900 / 6), fPageResizeHeight * 25), sfCenter);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Receiver", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * 505, fPageResizeWidth * (900 / 6), fPageResizeHeight * 25), sfCenter);

            // iCountLine counts slots on this page only, so it restarts at 0 while iCountItem
            // carries on from the previous page.
            bSendPageLoop = true;
            iCountLine = 0;
            // fontPrint holds the TextInTable font for every row cell drawn in the loop.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sText, out fontPrint);
            // Draws up to iCountTablePage rows, continuing from iCountItem, which carries over
            // from the previous page.
            while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count && bSendPageLoop == true)
            {
                // The row's fields are already formatted text. Each one is read back with
                // Convert.ToString, so DBNull becomes an empty string.
                lLineType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                sItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                sProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                sBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();

                sProductName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();

                // Only item rows have colour and size set to real values. The other row types hold
                // "".
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] != System.DBNull.Value)
                {
                    sProductColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    sProductColorName = "";
                }
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] != System.DBNull.Value)
                {
                    sProductSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    sProductSizeName = "";
                }
                sNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                sLUnit = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
                sPriceBD = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
                sDiscount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();
                sPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
                sSumPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();
                // Only item rows carry a VAT flag, so other row types get an empty flag.
                sVatStatus = "";
                if (!PrintDataSet.Tables["Print"].Rows[iCountItem].IsNull("VatStatus"))
                {
                    bVatStatus = Convert.ToBoolean(PrintDataSet.Tables["Print"].Rows[iCountItem]["VatStatus"]);
                    if (bVatStatus == true)
                    {
                        sVatStatus = "Y";
                    }
                    else
                    {
                        sVatStatus = "N";
                    }
                }

                // Item rows start again from x 0 and advance by each visible column's width, the
                // same way the headings did.
                if (lLineType == 1)
                {
                    iWidthTable = 0;

                    if (m_bShowItem == true)
                    {
                        // Row slot n sits at 170 + 25 × n. Slot 9, the tenth row, runs from 395 to
                        // 420.
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnItemWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sItem, fontPrint, sfRight, 1);
                        iWidthTable += m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnProductCodeWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sProductCode, fontPrint, sfLeft, 1);
                        iWidthTable += m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnBarcodeWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sBarcode, fontPrint, sfLeft, 1);
                        iWidthTable += m_iColumnBarcodeWidth;
                    }
                    if (m_bShowName == true)
                    {
                        // The same test as for the headings decides whether the flag column is
                        // shown, so the cells stay aligned with their headings.
                        if (dPercentVat > 0 && dPriceNV != 0)
                        {
                            rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnNameWidth - m_iColumnVatStatusWidth - 2), fPageResizeHeight * 25);
                            myClass.myDrawString(ev.Graphics, rcfPrint, sProductName, fontPrint, sfLeft, 1);
                            iWidthTable += m_iColumnNameWidth - m_iColumnVatStatusWidth;
                            rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnVatStatusWidth - 2), fPageResizeHeight * 25);
                            myClass.myDrawString(ev.Graphics, rcfPrint, sVatStatus, fontPrint, sfCenter, 1);
                            iWidthTable += m_iColumnVatStatusWidth;
                        }
                        else
                        {
                            rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnNameWidth - 2), fPageResizeHeight * 25);
                            myClass.myDrawString(ev.Graphics, rcfPrint, sProductName, fontPrint, sfLeft, 1);
                            iWidthTable += m_iColumnNameWidth;
                        }
                    }

                    // The colour and size cells come after the name, in the widths that Print took
                    // out of the name column.
                    if (m_bShowProductColor == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnProductColorWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sProductColorName, fontPrint, sfLeft, 1);
                        iWidthTable += m_iColumnProductColorWidth;
                    }
                    if (m_bShowProductSize == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnProductSizeWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sProductSizeName, fontPrint, sfLeft, 1);
                        iWidthTable += m_iColumnProductSizeWidth;
                    }

                    if (m_bShowNumber == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnNumberWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sNumber, fontPrint, sfRight, 1);
                        iWidthTable += m_iColumnNumberWidth;
                    }
                    if (m_bShowUnit == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnUnitWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sLUnit, fontPrint, sfCenter, 1);
                        iWidthTable += m_iColumnUnitWidth;
                    }
                    if (m_bShowPricePerUnit == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnPricePerUnitWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sPriceBD, fontPrint, sfRight, 1);
                        iWidthTable += m_iColumnPricePerUnitWidth;
                    }
                    if (m_bShowPrice == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnPriceWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sPrice, fontPrint, sfRight, 1);
                        iWidthTable += m_iColumnPriceWidth;
                    }
                    // The sum price column ends at 900 with the default widths, which matches
                    // iSWidthTable + 120.
                    if (m_bShowSumPrice == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnSumPriceWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sSumPrice, fontPrint, sfRight, 1);
                        iWidthTable += m_iColumnSumPriceWidth;
                    }
                }
                else if (lLineType == 2 || lLineType == 5 || lLineType == 7)
                {
                    // Serial number rows hold tab-separated numbers. Each one is placed in its own
                    // slot of width iModParagraphWidth / iMaxSNPerLine.
                    sPrintSN = sProductName.Split('\t');
                    // Example with the defaults: 50 + 20 = 70.
                    iOldParagraphBegin = iLeftWidthTable + iParagraphWidth;
                    // Worked out here without the extra indent subtraction, and it comes to the
                    // same value. For example, 780 − (50 + 20) − 5 = 705.
                    iModParagraphWidth = iSWidthTable - iOldParagraphBegin - 5;
                    // Slot z starts at iOldParagraphBegin + (705 / 9) × z. With a start of 70, the
                    // slots begin at 70, 148, 226 and so on.
                    for (int z = 0; z < sPrintSN.Length; z++)
                    {
                        sPrintSNLine = sPrintSN[z];
                        // Guards the slot position against division by zero when no serial number
                        // fits on a line.
                        if (iMaxSNPerLine != 0)
                        {
                            // Integer division happens before the multiplication, so each slot is
                            // exactly 78 units wide in the example and the rounding loss sits at
                            // the right end.
                            iWidthTable = iOldParagraphBegin + iModParagraphWidth / iMaxSNPerLine * z;
                        }
                        else
                        {
                            iWidthTable = iOldParagraphBegin;
                        }
                        // The white fill clears the slot before the text is drawn.
                        ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(fPageResizeWidth * iWidthTable, fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (iModParagraphWidth / iMaxSNPerLine), fPageResizeHeight * 25));
                        rcfPrint = new RectangleF(fPageResizeWidth * iWidthTable, fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (iModParagraphWidth / iMaxSNPerLine), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sPrintSNLine, fontPrint, sfLeft, 1);
                    }
                }
                else if (lLineType == 9)
                {
                    // Continuation rows skip the fixed left columns and print only in the name
                    // column. Number and price cells stay blank.
                    iWidthTable = 0;
                    if (m_bShowItem == true)
                    {
                        iWidthTable += m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode == true)
                    {
                        iWidthTable += m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode == true)
                    {
                        iWidthTable += m_iColumnBarcodeWidth;
                    }

                    if (m_bShowName == true)
                    {
                        // The continuation text uses the full name width, the same width that was
                        // used for wrapping when the table was built.
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (170 + iCountLine * 25), fPageResizeWidth * (m_iColumnNameWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sProductName, fontPrint, sfLeft, 1);
                        iWidthTable += m_iColumnNameWidth;
                    }
                }

                iCountItem = iCountItem + 1;
                // Ends the page after the last row slot, even if rows remain. Those rows go to the
                // next page event.
                if (iCountLine < (iCountTablePage - 1))
                {
                    // Row slots 0 to 9 are used. Reaching slot 9 ends the loop after that row is
                    // drawn.
                    iCountLine = iCountLine + 1;
                }
                else
                {
                    // iCountItem already points at the first row of the next page when the loop
                    // stops here.
                    bSendPageLoop = false;
                }
            }
            // The rules at 170 and 420 frame the table. The box from 1 to 550 between 420 and 445
            // holds the amount in words.
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * 170, fPageResizeWidth * 900, fPageResizeHeight * 170);
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * 420, fPageResizeWidth * 900, fPageResizeHeight * 420);

            // The bottom and both sides of the amount-in-words box.
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * 445, fPageResizeWidth * 550, fPageResizeHeight * 445);
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * 420, fPageResizeWidth * 1, fPageResizeHeight * 445);
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 550, fPageResizeHeight * 420, fPageResizeWidth * 550, fPageResizeHeight * 445);

            // The signature lines run from 1 to 150 and from 200 to 350 at 505, directly above the
            // Receiver and Sender labels.
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * 505, fPageResizeWidth * (900 / 6), fPageResizeHeight * 505);
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * ((900 / 6) + 50), fPageResizeHeight * 505, fPageResizeWidth * ((900 / 6) * 2 + 50), fPageResizeHeight * 505);

            // Totals and the amount in words are drawn only on the last page of the note.
            if (iCountPage == lCountMainPage)
            {
                // The non-VAT case prints three total lines at 420, 442 and 464.
                if (dPercentVat == 0)
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "OldAmount", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    // In this case the labels start at 650 with no box, and the values are
                    // right-aligned from 750 to 900.
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 250), fPageResizeHeight * 420);
                    sText = dOldPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * 420, fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "NewAmount", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    // Each line is 22 units below the one before it, so the third line ends at 464
                    // + 25 = 489.
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 250), fPageResizeHeight * (420 + 22));
                    sText = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (420 + 22), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CNAmount", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 250), fPageResizeHeight * (420 + 2 * 22));
                    // This value's formatted text stays in sText and is turned into words just
                    // below.
                    sText = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (420 + 2 * 22), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                    // The amount in words is built from the formatted total text just drawn. It is
                    // written inside the box at the left of the totals row.
                    sText = myClass.StringToMoneyString(sText);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out sObjectText, out fontPrint);
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * (420), fPageResizeWidth * 550, fPageResizeHeight * 25), sfCenter);
                }
                else
                {
                    long lToAddHeigh = 22;
                    int iAddHeighCount = 0;
                    // With both the non-VAT and VAT parts shown there are six total lines, so the
                    // spacing drops from 22 to 20 units. Six lines take 120 units.
                    if (dPriceNV != 0 && dPriceV != 0)
                    {
                        lToAddHeigh = 20;
                    }
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "OldAmount", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    // The labels start at 620 here, 30 units further left than in the non-VAT
                    // case. With spacing 20, the six lines fall at 420, 440, 460, 480, 500 and
                    // 520.
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (420));
                    sText = dOldPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (420 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                    iAddHeighCount++;
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "NewAmount", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (420 + iAddHeighCount * lToAddHeigh));
                    sText = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (420 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                    iAddHeighCount++;
                    // The same split as on the receipt: a non-VAT line, then a VAT line only if
                    // dPriceV is nonzero.
                    if (dPriceNV != 0)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CNAmountNoVat", m_fFontLevel, out sText, out fontPrint);
                        sText = sText;
                        ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (420 + iAddHeighCount * lToAddHeigh));
                        sText = dPriceNV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                    new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (420 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                        iAddHeighCount++;
                        if (dPriceV != 0)
                        {
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CNAmountVat", m_fFontLevel, out sText, out fontPrint);
                            sText = sText;
                            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (420 + iAddHeighCount * lToAddHeigh));
                            sText = dPriceV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                        new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (420 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                            iAddHeighCount++;
                        }
                    }
                    else
                    {
                        // Without a non-VAT part, one CNAmount line shows dPriceBV.
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CNAmount", m_fFontLevel, out sText, out fontPrint);
                        sText = sText;
                        ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (420 + iAddHeighCount * lToAddHeigh));
                        sText = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                    new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (420 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                        iAddHeighCount++;
                    }
                    // Example: with spacing 22 and five lines, the VAT line sits at 420 + 3 × 22 =
                    // 486.
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "VAT", m_fFontLevel, out sText, out fontPrint);
                    sText = sText + " " + dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (420 + iAddHeighCount * lToAddHeigh));
                    // The VAT amount is the total less the amount before VAT, the same as on the
                    // receipt.
                    dVat = dTotalPrice - dPriceBV;
                    sText = dVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (420 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                    iAddHeighCount++;
                    // The grand total is always the last total line, and its formatted text
                    // becomes the amount in words below.
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (420 + iAddHeighCount * lToAddHeigh));
                    sText = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (420 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                    iAddHeighCount++;
                    sText = myClass.StringToMoneyString(sText);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out sObjectText, out fontPrint);
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * (420), fPageResizeWidth * 550, fPageResizeHeight * 25), sfCenter);
                }
            }

            // A note is finished only when every print row has been drawn. Until then the same
            // note continues on another page.
            if (iCountItem >= PrintDataSet.Tables["Print"].Rows.Count)
            {
                // The last index is Length − 1, so a job of three notes moves on after the notes
                // at index 0 and 1 and stops after index 2.
                if (iCountCNCustomer < lCNCustomerIDArray.Length - 1)
                {
                    // The next page event sees an empty print table and rebuilds it for the note
                    // loaded below.
                    ev.HasMorePages = true;

                    iCountLine = 0;
                    iCountPage = 0;
                    iCountCNCustomer = iCountCNCustomer + 1;
                    iCountItem = 0;
                    // Clearing the print table makes the next page event rebuild it for the newly
                    // loaded note.
                    PrintDataSet.Tables["Print"].Rows.Clear();

                    // Both arrays are indexed with the same counter, which is why they must have
                    // the same length.
                    lBranchNumber = lBranchNumberArray[iCountCNCustomer];
                    lCNCustomerID = lCNCustomerIDArray[iCountCNCustomer];
                    GetCNCustomerData();
                }
                else
                {
                    // The counters, the print table and the loaded note all return to the first
                    // note before the job ends.
                    ev.HasMorePages = false;

                    iCountLine = 0;
                    iCountPage = 0;
                    iCountCNCustomer = 0;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();

                    lBranchNumber = lBranchNumberArray[iCountCNCustomer];
                    lCNCustomerID = lCNCustomerIDArray[iCountCNCustomer];
                    GetCNCustomerData();
                }
            }
            else
            {
                // Leaves the note and its print table as they are. The next event resumes drawing
                // at iCountItem and numbers that page iCountPage + 1.
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// Full-page form on a 900 × 1100 logical grid with 30 table lines per page. Its logic
        /// matches the half-page form; only the positions and the logo box size differ.
        /// </summary>
        private void PD_PrintPage9x11(Object sender, PrintPageEventArgs ev)
        {
            // Ends the row loop once the 30 row slots of this page are filled.
            bool bSendPageLoop = true;

            float fPageResizeWidth, fPageResizeHeight;
            string sText = "";
            string sItem = "";
            string sProductCode = "";
            string sBarcode = "";
            string sProductName = "";
            string sNumber = "";
            string sLUnit = "";
            string sPriceBD = "";
            string sDiscount = "";
            string sPrice = "";
            string sSumPrice = "";

            Pen myPen = new Pen(Color.Black, 1.0f);

            long iLineType = 0;

            decimal dVat = 0;
            decimal dPercentVat;
            decimal dPriceBV = 0;
            string sBillNumber = "";
            long lDocNumber = 0;
            DateTime dtDateTime = DateTime.Now;
            decimal dTotalPrice;
            decimal dOldPrice;
            decimal dNewPrice;
            decimal dPriceNV;
            decimal dPriceV;
            long iVatType = 0;
            long iSellDocNumber = 0;
            string sSellBillNumber = "";
            DateTime dtSellDateTime = DateTime.Now;

            string sProductColorName, sProductSizeName;
            bool bVatStatus = true;
            string sVatStatus = "";

            long iCNType = 0;

            string sComment = "";

            // 30 rows of 25 units take 750 units, from the rule at 205 down to 955, just above the
            // rule at 965.
            int iMaxLineInPage = 30;

            int iCountTablePage = 0;
            int iCountTableLine = 0;
            int iWidthTable = 0;
            int iLeftWidthTable = 0;
            int iSWidthTable = 0;
            long lCountMainPage = 0;

            string sSN = "";
            float fNSWidth = 0.0F;

            DataRow drPrintRow = null;
            DataRow[] drSNSelected;

            Image myImage = null;
            string sCurrentDirectory;
            float fImageOffsetX = 0.0F;
            float fImageOffsetY = 0.0F;
            float fImageWidth = 0.0F;
            float fImageHeight = 0.0F;

            string sLineText = "";
            RectangleF rcfPrint;
            Font fontPrint = null;
            Font fontPrintSub = null;
            Font fontTextInTable = null;
            string sObjectText = "";
            SizeF sfPrint;
            float fSuggestSize = 0.0F;
            string[] sPrintColumn;

            SizeF sfMaxSN = new SizeF();
            sfMaxSN.Height = 0;
            sfMaxSN.Width = 0;

            long lLineType = 0;

            string[] sPrintSN;

            int iOldParagraphBegin = 0;
            int iModParagraphWidth = 0;

            string sPrintSNLine = "";
            long lPrintSNLineCount = 0;

            fPageResizeWidth = (float)ev.Graphics.VisibleClipBounds.Width / 901;
            // Dividing the height by 1101 gives a grid about 1100 units tall, twice the half-page
            // height, with one unit of margin.
            fPageResizeHeight = (float)ev.Graphics.VisibleClipBounds.Height / 1101;

            // As on the half-page form, the header row is read on every page, because the header
            // repeats on each page and the totals need it on the last.
            dPercentVat = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["PercentVat"]);

            if (!CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0].IsNull("BillNumber"))
            {
                sBillNumber = Convert.ToString(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["BillNumber"]).TrimEnd();
            }

            lDocNumber = Convert.ToInt32(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["DocNumber"]);

            iVatType = Convert.ToInt32(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["VatType"]);

            iCNType = Convert.ToInt32(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["CNType"]);

            dPriceNV = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["PriceNV"]);
            dPriceV = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["PriceV"]);
            dPriceBV = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["PriceBV"]);
            dTotalPrice = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["TotalPrice"]);

            dOldPrice = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["OldPrice"]);
            dNewPrice = Convert.ToDecimal(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["NewPrice"]);

            dtDateTime = Convert.ToDateTime(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["DateTime"]);

            iSellDocNumber = Convert.ToInt32(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["SellDocNumber"]);

            if (!CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0].IsNull("SellBillNumber"))
            {
                sSellBillNumber = Convert.ToString(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["SellBillNumber"]).TrimEnd();
            }

            dtSellDateTime = Convert.ToDateTime(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["SellDateTime"]);

            sComment = Convert.ToString(CNCustomerPrintDataSet.Tables["CNCustomer"].Rows[0]["Comment"]).TrimEnd();

            // One customer query per page, just as on the half-page form.
            GetCustomerData(lCNCustomerID, lBranchNumber);

            // Same left-column sum as the half-page form, 50 with the defaults, used to place the
            // serial number slots.
            iLeftWidthTable = 0;
            if (m_bShowItem == true)
            {
                iLeftWidthTable += m_iColumnItemWidth;
            }
            if (m_bShowProductCode == true)
            {
                iLeftWidthTable += m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode == true)
            {
                iLeftWidthTable += m_iColumnBarcodeWidth;
            }
            // 900 − 120 = 780 with the defaults. Serial slots end before this x.
            iSWidthTable = 900 - m_iColumnSumPriceWidth;
            iCountTablePage = iMaxLineInPage;

            // Same width sum as the half-page form: 780 − 50 − 5 − 20 = 705 with the defaults.
            iModParagraphWidth = iSWidthTable - iLeftWidthTable - 5;
            iModParagraphWidth -= iParagraphWidth;

            // This font drives name wrapping and is the base for the serial number measuring font.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sObjectText, out fontTextInTable);
            // The table is built only on the first page of each note, and the end-of-note code
            // below clears it again.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                fSuggestSize = fontTextInTable.Size;
                fontPrint = new Font(fontTextInTable.Name, fSuggestSize, fontTextInTable.Style);
                sfPrint = ev.Graphics.MeasureString("SERIAL NUMBER", fontPrint);
                // The row height here is fPageResizeHeight × 25 on the 1101-unit grid, so the
                // measuring font can end up a different size than on the half-page form.
                while (sfPrint.Height / 1.3 > fPageResizeHeight * 25)
                {
                    fSuggestSize = fSuggestSize - 0.1F;
                    fontPrint.Dispose();
                    fontPrint = new Font(fontTextInTable.Name, fSuggestSize, fontTextInTable.Style);
                    sfPrint = ev.Graphics.MeasureString("SERIAL NUMBER", fontPrint);
                }

                fNSWidth = 0.0F;
                // Keeps the widest serial number of the whole note, and that width sets how many
                // fit on one line.
                for (int i = 0; i < CNCustomerSNPrintDataSet.Tables["CNCustomerSN"].Rows.Count; i++)
                {
                    sSN = Convert.ToString(CNCustomerSNPrintDataSet.Tables["CNCustomerSN"].Rows[i]["SN"]).TrimEnd();
                    sfMaxSN = ev.Graphics.MeasureString(sSN, fontPrint);
                    if (fNSWidth < sfMaxSN.Width)
                    {
                        fNSWidth = sfMaxSN.Width;
                    }
                }
                if (fNSWidth == 0.0F)
                {
                    fNSWidth = 1.0F;
                }
                // Math.Max keeps at least one serial number per line, even when the widest one is
                // wider than the available space.
                iMaxSNPerLine = Math.Max(1, (int)(iModParagraphWidth * fPageResizeWidth / (fNSWidth + iSNGapWidth * fPageResizeWidth)));

                // Builds the flattened table in Item order, with each item's continuation and
                // serial rows right after it.
                for (int i = 0; i < CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows.Count; i++)
                {
                    sItem = Convert.ToInt32(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Item"]).ToString();
                    iLineType = Convert.ToInt32(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Type"]);

                    if (!CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i].IsNull("LineText"))
                    {
                        sLineText = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["LineText"]).TrimEnd();
                    }
                    else
                    {
                        sLineText = "";
                    }
                    sProductCode = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["ProductCode"]).TrimEnd();
                    sBarcode = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Barcode"]).TrimEnd();
                    // Type 0 uses the product name, colour and size, and every other type uses
                    // LineText.
                    if (iLineType == 0)
                    {
                        sProductName = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Name"]).TrimEnd();
                        if (CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["ProductColorName"] != System.DBNull.Value)
                        {
                            sProductColorName = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            sProductColorName = "";
                        }
                        if (CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["ProductSizeName"] != System.DBNull.Value)
                        {
                            sProductSizeName = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            sProductSizeName = "";
                        }
                    }
                    else
                    {
                        sProductName = sLineText;
                        sProductColorName = "";
                        sProductSizeName = "";
                    }
                    if (bPrintNumberAsDecimal == true)
                    {
                        sNumber = Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        sNumber = Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Number"]).ToString("#,##0");
                    }

                    sLUnit = Convert.ToString(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["LUnit"]).TrimEnd();
                    sPrice = Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["Price"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    sSumPrice = Convert.ToDecimal(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                    bVatStatus = Convert.ToBoolean(CNCustomerDPrintDataSet.Tables["CNCustomerD"].Rows[i]["VatStatus"]);

                    // Names wrap to the full name column width less 2, the same width the
                    // continuation rows are drawn in.
                    iCountTableLine = myClass.MeasureStringToLineStringArray(ev.Graphics, sProductName, fontTextInTable, fPageResizeWidth * (m_iColumnNameWidth - 2), fPageResizeHeight * 25, out sPrintColumn);

                    // The item row gets all formatted values and the first wrapped name line.
                    drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                    drPrintRow["LineType"] = 1;
                    drPrintRow["Item"] = sItem;
                    drPrintRow["ProductCode"] = sProductCode;
                    drPrintRow["Barcode"] = sBarcode;

                    drPrintRow["ProductName"] = sPrintColumn[0];
                    drPrintRow["ProductColorName"] = sProductColorName;
                    drPrintRow["ProductSizeName"] = sProductSizeName;

                    drPrintRow["Number"] = sNumber;
                    drPrintRow["LUnit"] = sLUnit;
                    drPrintRow["Price"] = sPrice;
                    drPrintRow["SumPrice"] = sSumPrice;
                    drPrintRow["VatStatus"] = bVatStatus;
                    PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                    // One type 9 row is added for each extra wrapped line.
                    for (int j = 1; j < iCountTableLine; j++)
                    {
                        if (iCountTableLine > 1)
                        {
                            drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                            drPrintRow["LineType"] = 9;
                            drPrintRow["Item"] = "";
                            drPrintRow["ProductCode"] = "";
                            drPrintRow["Barcode"] = "";
                            drPrintRow["ProductName"] = sPrintColumn[j];
                            drPrintRow["ProductColorName"] = "";
                            drPrintRow["ProductSizeName"] = "";
                            drPrintRow["Number"] = "";
                            drPrintRow["LUnit"] = "";
                            drPrintRow["PriceBD"] = "";
                            drPrintRow["Discount"] = "";
                            drPrintRow["Price"] = "";
                            drPrintRow["SumPrice"] = "";
                            PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                        }
                    }

                    // Serial rows are added only for type 0 items, and only when serial printing
                    // is on.
                    if (iLineType == 0)
                    {
                        if (bPrintSerialNumber == true)
                        {
                            if (CNCustomerSNPrintDataSet.Tables["CNCustomerSN"].Rows.Count > 0)
                            {
                                // The filter text is built from the integer item number, for
                                // example "Item = 4", and the matches are sorted by SN.
                                drSNSelected = CNCustomerSNPrintDataSet.Tables["CNCustomerSN"].Select("Item = " + sItem, "SN ASC");
                                lPrintSNLineCount = 0;
                                sPrintSNLine = "";
                                for (int j = 0; j < drSNSelected.Length; j++)
                                {
                                    sSN = Convert.ToString(drSNSelected[j]["SN"]).TrimEnd();
                                    // Adds numbers to the current line until it holds
                                    // iMaxSNPerLine, and writes a type 2 row when the line is
                                    // full.
                                    if (lPrintSNLineCount < iMaxSNPerLine)
                                    {
                                        if (sPrintSNLine != "")
                                        {
                                            sPrintSNLine = sPrintSNLine + "\t";
                                        }
                                        sPrintSNLine = sPrintSNLine + sSN;
                                        lPrintSNLineCount++;
                                    }
                                    else
                                    {
                                        drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                        drPrintRow["LineType"] = 2;
                                        drPrintRow["Item"] = "";
                                        drPrintRow["ProductCode"] = "";
                                        drPrintRow["Barcode"] = "";

                                        drPrintRow["ProductName"] = sPrintSNLine;
                                        drPrintRow["ProductColorName"] = "";
                                        drPrintRow["ProductSizeName"] = "";

                                        drPrintRow["Number"] = "";
                                        drPrintRow["LUnit"] = "";
                                        drPrintRow["PriceBD"] = "";
                                        drPrintRow["Discount"] = "";
                                        drPrintRow["Price"] = "";
                                        drPrintRow["SumPrice"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                        lPrintSNLineCount = 0;
                                        sPrintSNLine = "";
                                        // Stepping back puts the number that did not fit at the
                                        // start of the next line.
                                        j = j - 1;
                                    }
                                }
                                // The last, partly filled line is written after the loop.
                                if (sPrintSNLine != "")
                                {
                                    drPrintRow = PrintDataSet.Tables["Print"].NewRow();
                                    drPrintRow["LineType"] = 2;
                                    drPrintRow["Item"] = "";
                                    drPrintRow["ProductCode"] = "";
                                    drPrintRow["Barcode"] = "";

                                    drPrintRow["ProductName"] = sPrintSNLine;
                                    drPrintRow["ProductColorName"] = "";
                                    drPrintRow["ProductSizeName"] = "";

                                    drPrintRow["Number"] = "";
                                    drPrintRow["LUnit"] = "";
                                    drPrintRow["PriceBD"] = "";
                                    drPrintRow["Discount"] = "";
                                    drPrintRow["Price"] = "";
                                    drPrintRow["SumPrice"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(drPrintRow);
                                    lPrintSNLineCount = 0;
                                    sPrintSNLine = "";
                                }
                            }
                        }
                    }
                }
            }

            // Example: 61 rows at 30 per page gives 61 / 30 = 2 with remainder 1, so 3 pages.
            if (iCountTablePage != 0)
            {
                lCountMainPage = PrintDataSet.Tables["Print"].Rows.Count / iCountTablePage;
                // Zero rows still count as 1 page.
                if ((PrintDataSet.Tables["Print"].Rows.Count % iCountTablePage) > 0 || lCountMainPage == 0)
                {
                    lCountMainPage = lCountMainPage + 1;
                }
            }
            else
            {
                lCountMainPage = 1;
            }

            // The logo is loaded from the current directory. Any failure leaves myImage null and
            // no logo is drawn.
            try
            {
                sCurrentDirectory = Directory.GetCurrentDirectory();
                myImage = Image.FromFile(sCurrentDirectory + "\\" + myClass.m_strLogoImageName);
            }
            catch
            {
            }
            if (myImage != null)
            {
                fImageHeight = myImage.Height;
                fImageWidth = myImage.Width;

                // The logo box here is 150 × 65 units, wider than on the half-page form.
                float fMaxImageWidth = 150.0f, fMaxImageHeight = 65.0f;
                // Example: a 300 × 300 pixel image at scale 1 becomes 65 × 65 after the height
                // step. It fits the 150-unit width, so offsetX = (150 − 65) / 2 = 42.5.
                if (fImageHeight > fPageResizeHeight * fMaxImageHeight)
                {
                    fImageWidth = (fImageWidth * fPageResizeHeight * fMaxImageHeight) / fImageHeight;
                    fImageHeight = fPageResizeHeight * fMaxImageHeight;
                }

                if (fImageWidth > fPageResizeWidth * fMaxImageWidth)
                {
                    fImageHeight = (fImageHeight * fPageResizeWidth * fMaxImageWidth) / fImageWidth;
                    fImageWidth = fPageResizeWidth * fMaxImageWidth;
                }

                // Leftover width and height inside the box are split evenly on both sides to
                // centre the logo.
                if (fImageWidth < fPageResizeWidth * fMaxImageWidth)
                {
                    fImageOffsetX = (fPageResizeWidth * fMaxImageWidth - fImageWidth) / 2;
                }
                if (fImageHeight < fPageResizeHeight * fMaxImageHeight)
                {
                    fImageOffsetY = (fPageResizeHeight * fMaxImageHeight - fImageHeight) / 2;
                }

                // The top edge here is 5 units down, where the half-page form uses 1.
                ev.Graphics.DrawImage(myImage, fPageResizeWidth * 1 + fImageOffsetX, fPageResizeHeight * 5 + fImageOffsetY, fImageWidth, fImageHeight);
            }

            // The shop name starts at 160, right of the 150-unit logo box, and runs to 900.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out sText, out fontPrint);
            sText = sShopName;
            if (sRDBranchName != "")
            {
                sText = sText + " [" + sRDBranchName + "]";
            }
            rcfPrint = new RectangleF(fPageResizeWidth * 160, fPageResizeHeight * 1, fPageResizeWidth * (900 - 160), fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            // The address gets its own single-line row at 25 on this form.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out sText, out fontPrint);
            sText = sShopAddress;
            rcfPrint = new RectangleF(fPageResizeWidth * 160, fPageResizeHeight * 25, fPageResizeWidth * (900 - 160), fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            // The Tel lookup writes fontPrint here, so the tel, fax and tax ID row is drawn in the
            // Tel font. The row starts from an empty string rather than from the address.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out sObjectText, out fontPrint);
            sText = "";
            if (sShopTel != "")
            {
                if (sText != "")
                {
                    sText = sText + " ";
                }
                sText = sText + sObjectText + " : " + sShopTel;
            }
            if (sShopFax != "")
            {
                if (sText != "")
                {
                    sText = sText + " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out sObjectText, out fontPrintSub);
                sText = sText + sObjectText + " : " + sShopFax;
            }
            if (sShopTaxCode != "")
            {
                if (sText != "")
                {
                    sText = sText + " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out sObjectText, out fontPrintSub);
                sText = sText + sObjectText + " : " + sShopTaxCode;
            }
            // The contact row sits at 45, under the address.
            rcfPrint = new RectangleF(fPageResizeWidth * 160, fPageResizeHeight * 45, fPageResizeWidth * (900 - 160), fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);

            // The title is centred across almost the whole width at row 70.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            rcfPrint = new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * 70, fPageResizeWidth * (900 - 1), fPageResizeHeight * 30);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfCenter, 1);

            // The page is counted before the page label is drawn, so the first page shows 1.
            iCountPage = iCountPage + 1;

            if (lCountMainPage > 1)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out sText, out fontPrint);
                sText = sText + " " + iCountPage.ToString() + " / " + lCountMainPage.ToString();

                // The page label is right-aligned from 650 to 900 on the same row as the title.
                rcfPrint = new RectangleF(fPageResizeWidth * (900 - 250), fPageResizeHeight * 70, fPageResizeWidth * 250, fPageResizeHeight * 20);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfRight, 1);
            }
            // The document details start at row 100 in the right-hand label and value columns.
            if (sBillNumber == "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (900 - 270), fPageResizeHeight * 100, fPageResizeWidth * 70, fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                sText = lBranchNumber.ToString() + "-" + lDocNumber.ToString();
            }
            else
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillNumber", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (900 - 270), fPageResizeHeight * 100, fPageResizeWidth * 70, fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                sText = sBillNumber;
            }
            // The document or bill number value goes from 725 to 900.
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 175), fPageResizeHeight * 100, fPageResizeWidth * 175, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DateTime", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 270), fPageResizeHeight * 120, fPageResizeWidth * 70, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            // The long date format uses the month name of the current culture.
            sText = dtDateTime.ToString("dd MMMM yyyy");
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 175), fPageResizeHeight * 120, fPageResizeWidth * 175, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Refer", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 270), fPageResizeHeight * 140, fPageResizeWidth * 70, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);

            // The invoice reference goes at row 140 and the sale date at 160.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "InvoiceNo", m_fFontLevel, out sText, out fontPrint);
            sText = sText + " ";
            if (sSellBillNumber != "")
            {
                sText = sText + sSellBillNumber;
            }
            else
            {
                sText = sText + lBranchNumber.ToString() + "-" + iSellDocNumber.ToString();
            }
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 175), fPageResizeHeight * 140, fPageResizeWidth * 175, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);

            // The sale date is wrapped in parentheses with the ReferDate label text.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ReferDate", m_fFontLevel, out sText, out fontPrint);
            sText = "(" + sText + " " + dtSellDateTime.ToString("dd / MM / yyyy") + ")";
            rcfPrint = new RectangleF(fPageResizeWidth * (900 - 175), fPageResizeHeight * 160, fPageResizeWidth * 175, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);

            // Customer labels are 80 wide here and values start at 85, wider than on the half-page
            // form.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerName", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            rcfPrint = new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * 100, fPageResizeWidth * 80, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            sText = sCustomerName;
            if (sCustomerRDBranchName != "")
            {
                sText = sText + " [" + sCustomerRDBranchName + "]";
            }
            // The name box ends at 630, where the document detail labels begin.
            rcfPrint = new RectangleF(fPageResizeWidth * 85, fPageResizeHeight * 100, fPageResizeWidth * 545, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            // Both the address label and the address get two lines of room in 45-unit boxes.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerAddress", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            rcfPrint = new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * 120, fPageResizeWidth * 80, fPageResizeHeight * 45);
            // The address label and address may each take two lines in a 45-unit-high box.
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 2);
            sText = sCustomerAddress;
            rcfPrint = new RectangleF(fPageResizeWidth * 85, fPageResizeHeight * 120, fPageResizeWidth * 545, fPageResizeHeight * 45);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 2);
            // The tel row is at 160, below the two-line address.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerTel", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            rcfPrint = new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * 160, fPageResizeWidth * 80, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);

            sText = sCustomerTel;
            if (sCustomerMobile != "")
            {
                // Adds the comma only when a telephone number comes before the mobile number.
                if (sText != "")
                {
                    sText = sText + ", ";
                }
                sText = sText + sCustomerMobile;
            }
            // The tel value box runs from 85 to 335. The tax ID takes 340 to 625 on the same row.
            rcfPrint = new RectangleF(fPageResizeWidth * 85, fPageResizeHeight * 160, fPageResizeWidth * 250, fPageResizeHeight * 25);
            myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);

            // The tax ID row is left out when the customer has no tax code.
            if (sCustomerTaxCode != "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerTaxID", m_fFontLevel, out sText, out fontPrint);
                sText = sText + " " + sCustomerTaxCode;

                rcfPrint = new RectangleF(fPageResizeWidth * 340, fPageResizeHeight * 160, fPageResizeWidth * 285, fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
            }
            // This rule at 180 is the top of the heading row, which runs from 180 to 205.
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * 180, fPageResizeWidth * 900, fPageResizeHeight * 180);

            // The headings use the same running widths as the item rows below.
            iWidthTable = 0;
            if (m_bShowItem == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 180, fPageResizeWidth * (m_iColumnItemWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfRight, 1);
                iWidthTable += m_iColumnItemWidth;
            }
            if (m_bShowProductCode == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 180, fPageResizeWidth * (m_iColumnProductCodeWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                iWidthTable += m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 180, fPageResizeWidth * (m_iColumnBarcodeWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                iWidthTable += m_iColumnBarcodeWidth;
            }
            // The VAT flag column appears only when the rate is above zero and a non-VAT part
            // exists.
            if (m_bShowName == true)
            {
                if (dPercentVat > 0 && dPriceNV != 0)
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 180, fPageResizeWidth * (m_iColumnNameWidth - m_iColumnVatStatusWidth - 2), fPageResizeHeight * 25);
                    myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                    iWidthTable += m_iColumnNameWidth - m_iColumnVatStatusWidth;

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadVatStatus", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 180, fPageResizeWidth * (m_iColumnVatStatusWidth - 2), fPageResizeHeight * 25);
                    myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfCenter, 1);
                    iWidthTable += m_iColumnVatStatusWidth;
                }
                else
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 180, fPageResizeWidth * (m_iColumnNameWidth - 2), fPageResizeHeight * 25);
                    myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                    iWidthTable += m_iColumnNameWidth;
                }
            }
            if (m_bShowProductColor == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductColorName", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 180, fPageResizeWidth * (m_iColumnProductColorWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                iWidthTable += m_iColumnProductColorWidth;
            }
            if (m_bShowProductSize == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductSizeName", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 180, fPageResizeWidth * (m_iColumnProductSizeWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfLeft, 1);
                iWidthTable += m_iColumnProductSizeWidth;
            }
            if (m_bShowNumber == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 180, fPageResizeWidth * (m_iColumnNumberWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfRight, 1);
                iWidthTable += m_iColumnNumberWidth;
            }
            if (m_bShowUnit == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 180, fPageResizeWidth * (m_iColumnUnitWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfCenter, 1);
                iWidthTable += m_iColumnUnitWidth;
            }
            // The heading is drawn in the price width, but the x position advances by the
            // price-per-unit width.
            if (m_bShowPrice == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPricePerUnit", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 180, fPageResizeWidth * (m_iColumnPriceWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfRight, 1);
                iWidthTable += m_iColumnPricePerUnitWidth;
            }
            if (m_bShowSumPrice == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadSumPrice", m_fFontLevel, out sText, out fontPrint);
                sText = sText;
                rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * 180, fPageResizeWidth * (m_iColumnSumPriceWidth - 2), fPageResizeHeight * 25);
                myClass.myDrawString(ev.Graphics, rcfPrint, sText, fontPrint, sfRight, 1);
                iWidthTable += m_iColumnSumPriceWidth;
            }
            // The comment sits at 995, just below the amount-in-words box.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillComment", m_fFontLevel, out sText, out fontPrint);
            sText = sText + " : " + sComment;
            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * 995, fPageResizeWidth * (650), fPageResizeHeight * 25), sfLeft);
            // Sender and Receiver labels are at 1055, below the signature lines.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Sender", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 200, fPageResizeHeight * 1055, fPageResizeWidth * (900 / 6), fPageResizeHeight * 25), sfCenter);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Receiver", m_fFontLevel, out sText, out fontPrint);
            sText = sText;
            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                        new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * 1055, fPageResizeWidth * (900 / 6), fPageResizeHeight * 25), sfCenter);

            // The row loop uses slots 0 to 29 on this page.
            bSendPageLoop = true;
            iCountLine = 0;
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sText, out fontPrint);
            // Drawing resumes at iCountItem, which carries over from the previous page of the same
            // note.
            while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count && bSendPageLoop == true)
            {
                // The row type decides how the row is drawn: 1 for an item, 9 for a continuation,
                // and 2, 5 or 7 for serial numbers.
                lLineType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                sItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                sProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                sBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();

                sProductName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();

                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] != System.DBNull.Value)
                {
                    sProductColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    sProductColorName = "";
                }
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] != System.DBNull.Value)
                {
                    sProductSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    sProductSizeName = "";
                }
                sNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                sLUnit = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
                sPriceBD = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
                sDiscount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();
                sPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
                sSumPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();
                sVatStatus = "";
                // Only item rows have a VAT flag, printed as Y or N.
                if (!PrintDataSet.Tables["Print"].Rows[iCountItem].IsNull("VatStatus"))
                {
                    bVatStatus = Convert.ToBoolean(PrintDataSet.Tables["Print"].Rows[iCountItem]["VatStatus"]);
                    if (bVatStatus == true)
                    {
                        sVatStatus = "Y";
                    }
                    else
                    {
                        sVatStatus = "N";
                    }
                }

                // Item rows place each visible column from x 0 the same way the headings do.
                if (lLineType == 1)
                {
                    iWidthTable = 0;

                    if (m_bShowItem == true)
                    {
                        // Row slot n sits at 205 + 25 × n. Slot 29 runs from 930 to 955.
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnItemWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sItem, fontPrint, sfRight, 1);
                        iWidthTable += m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnProductCodeWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sProductCode, fontPrint, sfLeft, 1);
                        iWidthTable += m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnBarcodeWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sBarcode, fontPrint, sfLeft, 1);
                        iWidthTable += m_iColumnBarcodeWidth;
                    }
                    if (m_bShowName == true)
                    {
                        // The flag column is shown on the same condition as its heading.
                        if (dPercentVat > 0 && dPriceNV != 0)
                        {
                            rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnNameWidth - m_iColumnVatStatusWidth - 2), fPageResizeHeight * 25);
                            myClass.myDrawString(ev.Graphics, rcfPrint, sProductName, fontPrint, sfLeft, 1);
                            iWidthTable += m_iColumnNameWidth - m_iColumnVatStatusWidth;
                            rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnVatStatusWidth - 2), fPageResizeHeight * 25);
                            myClass.myDrawString(ev.Graphics, rcfPrint, sVatStatus, fontPrint, sfCenter, 1);
                            iWidthTable += m_iColumnVatStatusWidth;
                        }
                        else
                        {
                            rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnNameWidth - 2), fPageResizeHeight * 25);
                            myClass.myDrawString(ev.Graphics, rcfPrint, sProductName, fontPrint, sfLeft, 1);
                            iWidthTable += m_iColumnNameWidth;
                        }
                    }

                    if (m_bShowProductColor == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnProductColorWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sProductColorName, fontPrint, sfLeft, 1);
                        iWidthTable += m_iColumnProductColorWidth;
                    }
                    if (m_bShowProductSize == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnProductSizeWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sProductSizeName, fontPrint, sfLeft, 1);
                        iWidthTable += m_iColumnProductSizeWidth;
                    }

                    if (m_bShowNumber == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnNumberWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sNumber, fontPrint, sfRight, 1);
                        iWidthTable += m_iColumnNumberWidth;
                    }
                    if (m_bShowUnit == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnUnitWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sLUnit, fontPrint, sfCenter, 1);
                        iWidthTable += m_iColumnUnitWidth;
                    }
                    if (m_bShowPricePerUnit == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnPricePerUnitWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sPriceBD, fontPrint, sfRight, 1);
                        iWidthTable += m_iColumnPricePerUnitWidth;
                    }
                    if (m_bShowPrice == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnPriceWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sPrice, fontPrint, sfRight, 1);
                        iWidthTable += m_iColumnPriceWidth;
                    }
                    if (m_bShowSumPrice == true)
                    {
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnSumPriceWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sSumPrice, fontPrint, sfRight, 1);
                        iWidthTable += m_iColumnSumPriceWidth;
                    }
                }
                else if (lLineType == 2 || lLineType == 5 || lLineType == 7)
                {
                    // The tab-separated numbers are split back into one number per slot.
                    sPrintSN = sProductName.Split('\t');
                    // Example with the defaults: 50 + 20 = 70.
                    iOldParagraphBegin = iLeftWidthTable + iParagraphWidth;
                    iModParagraphWidth = iSWidthTable - iOldParagraphBegin - 5;
                    for (int z = 0; z < sPrintSN.Length; z++)
                    {
                        sPrintSNLine = sPrintSN[z];
                        if (iMaxSNPerLine != 0)
                        {
                            // Slot positions are 70, 148, 226 and so on with the default widths.
                            iWidthTable = iOldParagraphBegin + iModParagraphWidth / iMaxSNPerLine * z;
                        }
                        else
                        {
                            iWidthTable = iOldParagraphBegin;
                        }
                        // Slot width comes from integer division. For example, 705 / 9 = 78 units
                        // per serial number.
                        ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(fPageResizeWidth * iWidthTable, fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (iModParagraphWidth / iMaxSNPerLine), fPageResizeHeight * 25));
                        rcfPrint = new RectangleF(fPageResizeWidth * iWidthTable, fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (iModParagraphWidth / iMaxSNPerLine), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sPrintSNLine, fontPrint, sfLeft, 1);
                    }
                }
                else if (lLineType == 9)
                {
                    // Continuation rows skip the left fixed columns and use only the name column.
                    iWidthTable = 0;
                    if (m_bShowItem == true)
                    {
                        iWidthTable += m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode == true)
                    {
                        iWidthTable += m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode == true)
                    {
                        iWidthTable += m_iColumnBarcodeWidth;
                    }

                    if (m_bShowName == true)
                    {
                        // Drawn at the same row height and name column position as the item rows.
                        rcfPrint = new RectangleF(fPageResizeWidth * (iWidthTable + 2), fPageResizeHeight * (205 + iCountLine * 25), fPageResizeWidth * (m_iColumnNameWidth - 2), fPageResizeHeight * 25);
                        myClass.myDrawString(ev.Graphics, rcfPrint, sProductName, fontPrint, sfLeft, 1);
                        iWidthTable += m_iColumnNameWidth;
                    }
                }

                // Moves to the next print row whether or not the row type was one that is drawn.
                iCountItem = iCountItem + 1;
                // The loop stops after slot 29, leaving any remaining rows for the next page
                // event.
                if (iCountLine < (iCountTablePage - 1))
                {
                    iCountLine = iCountLine + 1;
                }
                else
                {
                    bSendPageLoop = false;
                }
            }
            // The rules at 205 and 965 frame the table. The box from 965 to 990 holds the amount
            // in words.
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * 205, fPageResizeWidth * 900, fPageResizeHeight * 205);
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * 965, fPageResizeWidth * 900, fPageResizeHeight * 965);

            // The bottom and both sides of the amount-in-words box.
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * 990, fPageResizeWidth * 550, fPageResizeHeight * 990);
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * 965, fPageResizeWidth * 1, fPageResizeHeight * 990);
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 550, fPageResizeHeight * 965, fPageResizeWidth * 550, fPageResizeHeight * 990);

            // The signature lines run from 1 to 150 and from 200 to 350 at 1055.
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * 1, fPageResizeHeight * 1055, fPageResizeWidth * (900 / 6), fPageResizeHeight * 1055);
            ev.Graphics.DrawLine(myPen, fPageResizeWidth * ((900 / 6) + 50), fPageResizeHeight * 1055, fPageResizeWidth * ((900 / 6) * 2 + 50), fPageResizeHeight * 1055);

            // On the full-page form, the totals block starts at 965, the top edge of the total
            // box.
            if (iCountPage == lCountMainPage)
            {
                // The non-VAT totals fall at 965, 987 and 1009.
                if (dPercentVat == 0)
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "OldAmount", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    // The labels start at 620 on this form, where the half-page non-VAT case uses
                    // 650.
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * 965);
                    sText = dOldPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * 965, fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "NewAmount", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (965 + 22));
                    sText = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (965 + 22), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CNAmount", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    // The credit line shows dTotalPrice when there is no VAT rate.
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (965 + 2 * 22));
                    sText = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (965 + 2 * 22), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                    // The amount in words is built from the formatted credit total just drawn.
                    sText = myClass.StringToMoneyString(sText);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out sObjectText, out fontPrint);
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * (965), fPageResizeWidth * 550, fPageResizeHeight * 25), sfCenter);
                }
                else
                {
                    // With both the non-VAT and VAT parts present, the spacing drops to 20, so six
                    // lines end at 965 + 5 × 20 + 25 = 1090.
                    long lToAddHeigh = 22;
                    int iAddHeighCount = 0;
                    if (dPriceNV != 0 && dPriceV != 0)
                    {
                        lToAddHeigh = 20;
                    }
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "OldAmount", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    // The first total line sits at the box top, 965.
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (965));
                    sText = dOldPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (965 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                    iAddHeighCount++;
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "NewAmount", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (965 + iAddHeighCount * lToAddHeigh));
                    sText = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (965 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                    iAddHeighCount++;
                    // The non-VAT and VAT parts are shown only when a non-VAT part exists.
                    if (dPriceNV != 0)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CNAmountNoVat", m_fFontLevel, out sText, out fontPrint);
                        sText = sText;
                        ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (965 + iAddHeighCount * lToAddHeigh));
                        sText = dPriceNV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                    new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (965 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                        iAddHeighCount++;
                        if (dPriceV != 0)
                        {
                            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CNAmountVat", m_fFontLevel, out sText, out fontPrint);
                            sText = sText;
                            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (965 + iAddHeighCount * lToAddHeigh));
                            sText = dPriceV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                        new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (965 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                            iAddHeighCount++;
                        }
                    }
                    else
                    {
                        // A single CNAmount line shows the amount before VAT.
                        myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CNAmount", m_fFontLevel, out sText, out fontPrint);
                        sText = sText;
                        ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (965 + iAddHeighCount * lToAddHeigh));
                        sText = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                    new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (965 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                        iAddHeighCount++;
                    }
                    // The VAT amount is derived as total less before-VAT.
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "VAT", m_fFontLevel, out sText, out fontPrint);
                    sText = sText + " " + dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (965 + iAddHeighCount * lToAddHeigh));
                    dVat = dTotalPrice - dPriceBV;
                    sText = dVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (965 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                    iAddHeighCount++;
                    // The grand total's formatted text is also the source of the amount in words.
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out sText, out fontPrint);
                    sText = sText;
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black, fPageResizeWidth * (900 - 280), fPageResizeHeight * (965 + iAddHeighCount * lToAddHeigh));
                    sText = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * (900 - 150), fPageResizeHeight * (965 + iAddHeighCount * lToAddHeigh), fPageResizeWidth * 150, fPageResizeHeight * 25), sfRight);
                    iAddHeighCount++;
                    // The amount in words is drawn centred in the box from 1 to 550 at 965.
                    sText = myClass.StringToMoneyString(sText);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out sObjectText, out fontPrint);
                    ev.Graphics.DrawString(sText, fontPrint, Brushes.Black,
                                new RectangleF(fPageResizeWidth * 1, fPageResizeHeight * (965), fPageResizeWidth * 550, fPageResizeHeight * 25), sfCenter);
                }
            }

            // The note is finished once every print row has been drawn.
            if (iCountItem >= PrintDataSet.Tables["Print"].Rows.Count)
            {
                // The job moves on while notes remain in the arrays.
                if (iCountCNCustomer < lCNCustomerIDArray.Length - 1)
                {
                    ev.HasMorePages = true;

                    iCountLine = 0;
                    iCountPage = 0;
                    iCountCNCustomer = iCountCNCustomer + 1;
                    iCountItem = 0;
                    // Clearing the table makes the next page event rebuild it for the next note.
                    PrintDataSet.Tables["Print"].Rows.Clear();

                    lBranchNumber = lBranchNumberArray[iCountCNCustomer];
                    lCNCustomerID = lCNCustomerIDArray[iCountCNCustomer];
                    GetCNCustomerData();
                }
                else
                {
                    // After the last note every counter returns to the first note, and that note
                    // is loaded again.
                    ev.HasMorePages = false;

                    iCountLine = 0;
                    iCountPage = 0;
                    iCountCNCustomer = 0;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();

                    lBranchNumber = lBranchNumberArray[iCountCNCustomer];
                    lCNCustomerID = lCNCustomerIDArray[iCountCNCustomer];
                    GetCNCustomerData();
                }
            }
            else
            {
                // The same note continues on the next page event, keeping iCountItem and
                // iCountPage.
                ev.HasMorePages = true;
            }
        }
    }
}
