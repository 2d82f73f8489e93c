/*
 * Prints buy documents for one or more buys, listed in two parallel arrays, on a narrow receipt or
 * on 9x5.5 or 9x11 sheets. Print loads label text and fonts into two language data sets, reads the
 * column file, loads the first buy with GetBuyData and attaches one PrintPage handler. Each
 * handler reads the buy header row and has FillValueInPrintDataSet turn the detail rows into typed
 * display rows once per buy. It then draws those rows starting at iCountItem. Counter fields carry
 * progress between PrintPage calls, and when a buy ends the handler clears the rows, moves
 * iCountBuy on and calls GetBuyData again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    /// <summary>
    /// Holds the caller's print settings, the data loaded for the current buy and the counters that
    /// carry one print job across PrintPage calls. Set myClass, the two number arrays, iPaperSize
    /// and the option fields before calling Print. The handlers reset the counters after the last
    /// buy, so the same instance can run another job.
    /// </summary>
    class BuyPrint
    {
        /// <summary>
        /// Helper object that supplies the connection string, the language data set calls, the
        /// string drawing call and the number formats. It must be assigned before Print or
        /// LoadDefaultLang, because the constructor does not set it and every database and drawing
        /// step goes through it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Replaced by a new connection on each GetBuyData call and closed at the end of that call.
        /// It carries the detail and serial queries for the current buy.
        /// </summary>
        public SqlConnection scMyConnectionP;
        /// <summary>
        /// Command created from scMyConnectionP in GetBuyData. Its text is set twice per call,
        /// first for the detail rows and then for the serial rows.
        /// </summary>
        public SqlCommand scmyCommandP;
        
        /// <summary>
        /// Parallel to lBuyNumberArray: entry iCountBuy of both arrays names one buy. The handlers
        /// test only lBuyNumberArray.Length, so this array must hold at least as many entries.
        /// </summary>
        public long[] lBranchNumberArray;
        /// <summary>
        /// Buy numbers to print, in print order. Print starts at index iCountBuy, and each finished
        /// buy moves the index on by one until the last entry is done.
        /// </summary>
        public long[] lBuyNumberArray;
        /// <summary>
        /// Font scale passed to every GetObjectFromLangDataSet call, so it applies to all labels
        /// and table text alike.
        /// </summary>
        public float m_fFontLevel = 1.0f;
        public int iPrintType = 0;
        /// <summary>
        /// Chooses the page handler in Print: 1 for the receipt, 2 for 9x5.5 and 3 for 9x11. It
        /// must be set before Print, because the handler is attached only once per job.
        /// </summary>
        public int iPaperSize = 0;
        /// <summary>
        /// Index into the two number arrays for the buy being printed. The handlers add one when a
        /// buy is finished and set it back to 0 after the last buy.
        /// </summary>
        public int iCountBuy = 0;
        /// <summary>
        /// Row slot on the current sheet page, from 0 up to the handler's rows per page minus one.
        /// Each page multiplies it by 25 to get the row's vertical position, and it is set to 0 at
        /// the start of every page loop.
        /// </summary>
        public int iCountLine = 0;
        /// <summary>
        /// Index of the next Print table row to draw. It keeps its value between PrintPage calls,
        /// so a buy that spans pages continues where the last page stopped. The receipt also draws
        /// its header only while this is 0.
        /// </summary>
        public int iCountItem = 0;
        public int iCountSItem = 0;
        /// <summary>
        /// Number of pages drawn so far for the current buy. The sheet handlers add one before
        /// drawing the page label and draw the totals only when it equals the computed page count.
        /// It is set back to 0 when the handlers move to the next buy.
        /// </summary>
        public int iCountPage = 0;
        /// <summary>
        /// Controls how set items are expanded. 0 gives wrapped inline text rows (LineType 3), 1
        /// and 2 give one row per member (LineType 4), and 2 also fills the member price. Any other
        /// value adds no rows under a set item.
        /// </summary>
        public int iPrintSetType = 0;
        public decimal dTotalUnit = 0;
        public bool bPageA = false;
        public bool bPageB = false;
        public bool bPageD = false;
        public bool bPageE = false;
        public bool bPageF = false;
        public bool bPageASelect = false;
        public bool bPageBSelect = false;
        public bool bPageDSelect = false;
        public bool bPageESelect = false;
        public bool bPageFSelect = false;
        /// <summary>
        /// When true, FillValueInPrintDataSet adds serial number rows under products and set
        /// members, or adds the serials to the inline set text.
        /// </summary>
        public bool bPrintSerialNumber = false;
        /// <summary>
        /// Read only by the receipt handler. While true, the receipt prints a single buy and leaves
        /// every counter where the drawing left it.
        /// </summary>
        public bool bHaveProductSet = false;
        /// <summary>
        /// Branch of the buy now loaded. GetBuyData reads this field and lBuyNumber instead of
        /// taking parameters, so both must be set before each call.
        /// </summary>
        public long lBranchNumber = 0;
        /// <summary>
        /// Buy number of the buy now loaded, paired with lBranchNumber. GetBuyData and
        /// GetSupplierData both use it.
        /// </summary>
        public long lBuyNumber = 0;
        /// <summary>
        /// Filled by GetSupplierData from the last supplier row it reads.
        /// </summary>
        public long lSupplierNumber = 0;
        /// <summary>
        /// The shop fields are filled by GetBuyData from the Branch row of lBranchNumber. If no row
        /// matches, they keep the values from the previous buy.
        /// </summary>
        public string sShopName = "";
        public string sBranchName = "";
        public string sShopTel = "";
        public string sShopFax = "";
        public string sShopAddress = "";
        public string sShopTaxCode = "";
        /// <summary>
        /// The supplier fields are filled by GetSupplierData each time a page or receipt header is
        /// drawn. Null columns become empty strings, so the handlers can test them against "".
        /// </summary>
        public string sSupplierName = "";
        public string sSupplierRDBranchName = "";
        public string sSupplierAddress = "";
        public string sSupplierTel = "";
        public string sSupplierMobile = "";
        public string sSupplierTaxCode = "";
        /// <summary>
        /// Scratch buffer for the inline set description. It is cleared and rebuilt for each set
        /// item before being wrapped into LineType 3 rows.
        /// </summary>
        public string sProductSetDetail = "";
        /// <summary>
        /// The three formats differ only in horizontal alignment. All of them center text
        /// vertically in its rectangle and use NoClip.
        /// </summary>
        public StringFormat sfLeft = new StringFormat();
        public StringFormat sfRight = new StringFormat();
        public StringFormat sfCenter = new StringFormat();
        /// <summary>
        /// Top-level detail rows (SItem 0) of the current buy, in Item order. GetBuyData selects
        /// them and FillValueInPrintDataSet walks them to build the Print table.
        /// </summary>
        public DataRow[] drBuyDRow = null;
        /// <summary>
        /// Member rows of the set item being expanded, in SItem order. FillValueInPrintDataSet
        /// reassigns this field for each set item.
        /// </summary>
        public DataRow[] drBuySetRow = null;
        /// <summary>
        /// Indent in layout units before serial and set-text rows on the sheets. It is also
        /// subtracted from the width handed to FillValueInPrintDataSet, so wrapping and serial
        /// columns fit the indented space.
        /// </summary>
        public int iParagraphWidth = 20;
        /// <summary>
        /// Space between serial columns in layout units. FillValueInPrintDataSet scales it by XC
        /// before adding it to the widest serial width.
        /// </summary>
        public int iSNGapWidth = 15;
        /// <summary>
        /// Serials per line, computed in FillValueInPrintDataSet and at least 1 afterwards. The
        /// handlers divide the line width by it to place each serial column.
        /// </summary>
        public int iMaxSNPerLine = 0;

        /// <summary>
        /// Column visibility flags read by the two sheet handlers. Header and row cells are placed
        /// left to right in this field order, and each shown column starts where the previous shown
        /// column ended. ReadColumnDatFile can change them.
        /// </summary>
        public bool m_bShowItem = true;
        public bool m_bShowProductCode = false;
        public bool m_bShowBarcode = false;
        public bool m_bShowName = true;
        public bool m_bShowProductColor = false;
        public bool m_bShowProductSize = false;
        public bool m_bShowNumber = true;
        public bool m_bShowUnit = true;
        public bool m_bShowPricePerUnit = true;
        public bool m_bShowDiscount = true;
        public bool m_bShowPrice = true;
        public bool m_bShowSumPrice = true;

        //Default ShowItem = true
        //Default ShowProductCode = false
        //Default ShowBarcode = false
        //Default ShowName = true
        //Default ShowProductColor = false
        //Default ShowProductSize = false
        //Default ShowNumber = true
        //Default ShowUnit = true
        //Default ShowPricePerUnit = true
        //Default ShowDiscount = true
        //Default ShowPrice = true
        //Default ShowSumPrice = true

        public int m_iColumnItemWidth = 40;
        /// <summary>
        /// Column widths in the 900-unit sheet grid. The columns shown by default add up to exactly
        /// 900: 40 + 430 + 60 + 60 + 80 + 60 + 80 + 90. Enabling color and size in Print keeps that
        /// sum, because 310 + 60 + 60 = 430.
        /// </summary>
        public int m_iColumnProductCodeWidth = 80;
        public int m_iColumnBarcodeWidth = 80;
        /// <summary>
        /// Print subtracts the color and size widths from this one when the color and size option
        /// is on, and a width from the column file can replace it afterwards.
        /// </summary>
        public int m_iColumnNameWidth = 430;
        public int m_iColumnProductColorWidth = 60;
        public int m_iColumnProductSizeWidth = 60;
        public int m_iColumnNumberWidth = 60;
        public int m_iColumnUnitWidth = 60;
        public int m_iColumnPricePerUnitWidth = 80;
        public int m_iColumnDiscountWidth = 60;
        public int m_iColumnPriceWidth = 80;
        /// <summary>
        /// Besides placing the last column, the sheet handlers use this width to set iColText = 900
        /// - width. With 90 that is 810, the right edge for serial and set-text rows.
        /// </summary>
        public int m_iColumnSumPriceWidth = 90;

        /// <summary>
        /// Set per buy by GetBuyData. It picks between the decimal amount format and "#,##0" for
        /// every quantity and set count printed for that buy.
        /// </summary>
        private bool bPrintNumberAsDecimal = false;

        /// <summary>
        /// Header of the current buy in the "Buy" table. The handlers read only row 0, so a buy
        /// with no header row cannot be drawn.
        /// </summary>
        public DataSet BuyPrintDataSet = new DataSet();
        /// <summary>
        /// Every detail row of the current buy, parents and set members together, in the "BuyD"
        /// table ordered by Item.
        /// </summary>
        public DataSet BuyDPrintDataSet = new DataSet();
        /// <summary>
        /// Serial numbers of the current buy in the "BuySN" table. FillValueInPrintDataSet selects
        /// them by Item, and by SItem for set members.
        /// </summary>
        public DataSet BuySNPrintDataSet = new DataSet();
        /// <summary>
        /// Holds the single "Print" table of display rows built by FillValueInPrintDataSet. The
        /// handlers build it when it is empty and clear it when moving to the next buy.
        /// </summary>
        public DataSet PrintDataSet = new DataSet();
        /// <summary>
        /// Label text and fonts for both sheet sizes, filled by LoadDefaultLang with ObjectType 2
        /// and then by the file named in m_strLangPageNormalFileName.
        /// </summary>
        public DataSet LangPageNormalDataSet = new DataSet();
        /// <summary>
        /// Label text and fonts for the narrow receipt, filled by LoadDefaultLang with ObjectType 1
        /// and then by the file named in m_strLangPageSmallWidth3FileName.
        /// </summary>
        public DataSet LangPageSmallWidth3DataSet = new DataSet();

        /// <summary>
        /// File names passed to LoadLangDataSetFromFile in Print. The defaults are written into
        /// each data set before the file is read.
        /// </summary>
        public string m_strLangPageSmallWidth3FileName = "BuyPrintPageSmallWidth3.dat";
        public string m_strLangPageNormalFileName = "BuyPrintPageNormal.dat";

        public long m_lPageWidth = 0;
        public long m_lPageHeight = 0;

        /// <summary>
        /// Copied into PrinterSettings.PrinterName in Print, for both direct printing and preview.
        /// </summary>
        public string m_strPrinterName = "";
        /// <summary>
        /// When true, Print opens a maximized preview dialog instead of sending the document to the
        /// printer.
        /// </summary>
        public bool m_bPrintPreview = false;

        /// <summary>
        /// Loaded in Print from the OTHER006 default property. When it is 1, set member quantities
        /// are multiplied by the parent item's quantity.
        /// </summary>
        public int iPrintNumberInProductSetType = 0;

        /// <summary>
        /// Prepares the three string formats and the empty Print table. myClass is still unset
        /// here, so nothing that touches the database or language data can run until the caller
        /// assigns it.
        /// </summary>
        public BuyPrint()
        {
            //Set string format object for fill in center, left and right
            sfLeft.Alignment = StringAlignment.Near;
            sfLeft.LineAlignment = StringAlignment.Center;
            // NoClip lets text drawn with these formats extend past its rectangle instead of being
            // cut off at the edge.
            sfLeft.FormatFlags = StringFormatFlags.NoClip;
            sfRight.Alignment = StringAlignment.Far;
            sfRight.LineAlignment = StringAlignment.Center;
            sfRight.FormatFlags = StringFormatFlags.NoClip;
            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.LineAlignment = StringAlignment.Center;
            sfCenter.FormatFlags = StringFormatFlags.NoClip;

            // Runs once per instance. A second "Print" table added to PrintDataSet would clash
            // with the existing one of the same name.
            InitPrintDataSet();
        }

        /// <summary>
        /// ObjectType 1 fills the labels for the narrow receipt and 2 the labels for the two sheet
        /// sizes. The sheet sizes use extra entries such as column heads and signatures.
        /// </summary>
        public void LoadDefaultLang(int ObjectType, DataSet DataSetIn)
        {
            // Each call passes a key, default text, font name, font size, a numeric argument and a
            // note. Print calls this after InitLangDataSet and before LoadLangDataSetFromFile for
            // the same data set. An ObjectType other than 1 or 2 adds no entries.
            if (ObjectType == 1)
            {
                //Page Title
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบซื้อสินค้า", "AngsanaUPC", 16, 1, ""); //ใบซื้อสินค้า (ใบรับสินค้า)
                //ShopName
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopName", "", "AngsanaUPC", 16, 3, "Value in Object Text has no effect"); 
                //Shop Branch Name 
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopBranchName", "สาขา", "AngsanaUPC", 14, 3, ""); 
                //Shop Address
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopAddress", "", "AngsanaUPC", 12, 3, "Value in Object Text has no effect"); 
                //Shop Tel
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTel", "Tel", "AngsanaUPC", 12, 3, ""); 
                //Shop Fax
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopFax", "Fax", "AngsanaUPC", 12, 3, "Font has no effect (Use Tel Font)"); 
                //Shop TaxID
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTaxID", "Tax ID", "AngsanaUPC", 12, 3, ""); 

                //DocNo
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocNo", "Doc No.", "AngsanaUPC", 13, 3, "");
                //InvoiceNo
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "InvoiceNo", "Invoice No.", "AngsanaUPC", 13, 3, "");
                //Date&Time
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DateTime", "วันที่", "AngsanaUPC", 13, 3, "");
                //BuyOrderNo
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PONumber", "เลขที่ PO", "AngsanaUPC", 13, 3, "");
                //Credit
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Credit", "Credit", "AngsanaUPC", 13, 3, "");
                //CreditDay
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditDay", "วัน", "AngsanaUPC", 13, 3, "Font has no effect (Use Credit Font)");
                //CreditDueDate
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditDueDate", "วันครบกำหนด", "AngsanaUPC", 13, 3, "Font has no effect (Use Credit Font)");
                //CreditCash
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditCash", "0 วัน", "AngsanaUPC", 13, 3, "Font has no effect (Use Credit Font)");
                //Supplier Name
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierName", "ชื่อผู้จำหน่าย", "AngsanaUPC", 13, 3, "");
                //Supplier Address
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierAddress", "ที่อยู่", "AngsanaUPC", 13, 3, "");
                //Supplier Tel
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierTel", "Tel", "AngsanaUPC", 13, 3, "");
                //Comment
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Comment", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect");

                //ProductTitle
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProductTitle", "รายการสินค้า (Product Description)", "AngsanaUPC", 13, 1, "");
                //Column Text In Table
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTable", "", "AngsanaUPC", 12, 3, "Value in Object Text has no effect, Font effect on Product, Number, Discount, Price");

                //TotalAmount
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalAmount", "จำนวนเงิน (Total Amount)", "AngsanaUPC", 13, 1, ""); //จำนวนเงิน
                //BillDiscount
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillDiscount", "ส่วนลด (Discount)", "AngsanaUPC", 13, 1, ""); //ส่วนลด
                //Total
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Total", "รวมเป็นเงิน (Total)", "AngsanaUPC", 13, 1, ""); //รวมเป็นเงิน
                //VAT
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "VAT", "VAT", "AngsanaUPC", 13, 1, ""); //VAT
                //GrandTotal
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "GrandTotal", "รวมทั้งสิ้น (Grand Total)", "AngsanaUPC", 13, 1, ""); //รวมทั้งสิ้น
            }
            else if (ObjectType == 2)
            {
                //PageTitle
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบซื้อสินค้า", "AngsanaUPC", 20, 1, "");
                //ShopName
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopName", "", "AngsanaUPC", 16, 1, "Value in Object Text has no effect");
                //Shop Branch Name
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopBranchName", "สาขา", "AngsanaUPC", 16, 1, "Font has no effect (Use ShopName Font)");
                //Shop Address
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopAddress", "", "AngsanaUPC", 12, 3, "Value in Object Text has no effect");
                //Shop Tel
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTel", "Tel", "AngsanaUPC", 12, 3, "");
                //Shop Fax
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopFax", "Fax", "AngsanaUPC", 12, 3, "Font has no effect (Use Tel Font)");
                //Shop TaxID
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTaxID", "Tax ID", "AngsanaUPC", 12, 3, "");
                //Page
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Page", "หน้า", "AngsanaUPC", 12, 3, "");

                //DocNo
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocNo", "Doc No.", "AngsanaUPC", 13, 3, "");
                //InvoiceNo
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "InvoiceNo", "Invoice No.", "AngsanaUPC", 13, 3, "");
                //Date&Time
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DateTime", "วันที่", "AngsanaUPC", 13, 3, "");
                //BuyOrderNo
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PONumber", "เลขที่ PO", "AngsanaUPC", 13, 3, "");
                //Credit
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Credit", "Credit", "AngsanaUPC", 13, 3, "");
                //CreditDay
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditDay", "วัน", "AngsanaUPC", 13, 3, "Font has no effect (Use Credit Font)");
                //CreditDueDate
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditDueDate", "วันครบกำหนด", "AngsanaUPC", 13, 3, "Font has no effect (Use Credit Font)");
                //CreditCash
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditCash", "0 วัน", "AngsanaUPC", 13, 3, "Font has no effect (Use Credit Font)");
                //Supplier Name
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierName", "ชื่อผู้จำหน่าย", "AngsanaUPC", 13, 3, "");
                //Supplier Address
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierAddress", "ที่อยู่", "AngsanaUPC", 13, 3, "");
                //Supplier Tel
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierTel", "Tel", "AngsanaUPC", 13, 3, "");
                //Comment
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Comment", "หมายเหตุ", "AngsanaUPC", 13, 3, "");

                //ColumnHeadItem
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadItem", "ลำดับ", "AngsanaUPC", 13, 3, "");
                //ColumnHeadProductCode
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductCode", "รหัสสินค้า", "AngsanaUPC", 13, 3, "");
                //ColumnHeadBarcode
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadBarcode", "Barcode", "AngsanaUPC", 13, 3, "");
                //ColumnHeadProductName
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductName", "ชื่อสินค้า", "AngsanaUPC", 13, 3, "");
                //ColumnHeadProductColorName
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductColorName", "สี", "AngsanaUPC", 13, 3, "");
                //ColumnHeadProductSizeName
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductSizeName", "ขนาด", "AngsanaUPC", 13, 3, "");
                //ColumnHeadNumber
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadNumber", "จำนวน", "AngsanaUPC", 13, 3, "");
                //ColumnHeadUnit
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadUnit", "หน่วย", "AngsanaUPC", 13, 3, "");
                //ColumnHeadPriceBeforeDiscount
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadPriceBeforeDiscount", "ราคา@", "AngsanaUPC", 13, 3, "");
                //ColumnHeadDiscount
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadDiscount", "ส่วนลด", "AngsanaUPC", 13, 3, "");
                //ColumnHeadPriceAfterDiscount
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadPriceAfterDiscount", "ราคาสุทธิ", "AngsanaUPC", 13, 3, "");
                //ColumnHeadSumPrice
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadSumPrice", "จำนวนเงิน", "AngsanaUPC", 13, 3, "");
                //Column Text In Table
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTable", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect, Font effect on Item, Name, Number, Unit, ...");

                //TotalAmount
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalAmount", "จำนวนเงิน", "AngsanaUPC", 13, 3, "");
                //BillDiscount
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillDiscount", "ส่วนลด", "AngsanaUPC", 13, 3, "");
                //Total
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Total", "รวมเป็นเงิน", "AngsanaUPC", 13, 3, "");
                //VAT
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "VAT", "VAT", "AngsanaUPC", 13, 3, "");
                //GrandTotal
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "GrandTotal", "รวมทั้งสิ้น", "AngsanaUPC", 13, 3, ""); 
                //Print Money String
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "MoneyString", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect");
                //Buy Signature
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BuySignature", "ผู้ลงรับ", "AngsanaUPC", 13, 3, "");
                //Approver
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Approver", "ผู้อนุมัติ", "AngsanaUPC", 13, 3, "");
            }
        }

        /// <summary>
        /// Defines the Print table that FillValueInPrintDataSet fills. Every row added there must
        /// follow this column order.
        /// </summary>
        private void InitPrintDataSet()
        {
            DataTable myTable;
            DataColumn myDataColumn;

            // The column order set here fixes the order of every object array that
            // FillValueInPrintDataSet adds: LineType, Item, ProductCode, Barcode, ProductName,
            // color, size, Number, LUnit, NumSPerLUnit, PriceBD, Discount, Price, SumPrice.
            myTable = new DataTable("Print");
            PrintDataSet.Tables.Add(myTable);

            //LineType
            myDataColumn = new DataColumn();
            // LineType tells the handlers how to draw a row: 1 main item, 2 item serials, 3
            // wrapped inline set text, 4 set member, 5 member serials. The handlers draw 2, 5 and
            // 7 the same way.
            myDataColumn.DataType = Type.GetType("System.Int32");
            myDataColumn.ColumnName = "LineType";
            myTable.Columns.Add(myDataColumn);
            //Item
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Item";
            myTable.Columns.Add(myDataColumn);
            //ProductCode
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductCode";
            myTable.Columns.Add(myDataColumn);
            //Barcode
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Barcode";
            myTable.Columns.Add(myDataColumn);
            //ProductName
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductName";
            myTable.Columns.Add(myDataColumn);
            //ProductColorName
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductColorName";
            myTable.Columns.Add(myDataColumn);
            //ProductSizeName
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductSizeName";
            myTable.Columns.Add(myDataColumn);
            //Number
            myDataColumn = new DataColumn();
            // Quantities and amounts are stored as text that is already formatted, so the handlers
            // draw them as they are. The receipt strips commas from Number before it parses the
            // value again.
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Number";
            myTable.Columns.Add(myDataColumn);
            //Unit
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "LUnit";
            myTable.Columns.Add(myDataColumn);
            //NumSPerLUnit
            myDataColumn = new DataColumn();
            // The only decimal column besides the integer LineType. Serial and set-text rows store
            // DBNull here, and the receipt reads that as a pack size of 1.
            myDataColumn.DataType = Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "NumSPerLUnit";
            myTable.Columns.Add(myDataColumn);
            //PriceBD
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "PriceBD";
            myTable.Columns.Add(myDataColumn);
            //Discount
            myDataColumn = new DataColumn();
            // Holds the cash and percent discount as one text, for example "50.00/10%". The sheet
            // handlers split it on '/' to draw the two parts on two lines.
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Discount";
            myTable.Columns.Add(myDataColumn);
            //Price
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Price";
            myTable.Columns.Add(myDataColumn);
            //SumPrice
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "SumPrice";
            myTable.Columns.Add(myDataColumn);
        }

        /// <summary>
        /// Fills the supplier fields for one buy. With several matching rows, the last one read
        /// wins.
        /// </summary>
        private void GetSupplierData(long BuyNumberIn, long BranchNumberIn)
        {
            // Opens its own connection, so it does not depend on the connections that GetBuyData
            // opens and closes.
            SqlConnection scMyConnectionL = new SqlConnection(myClass.ConnectionString);
            SqlCommand scmyCommandL = scMyConnectionL.CreateCommand();
            SqlDataReader myReader;
            int iFieldIndex = 0;

            scMyConnectionL.Open();
            // The WHERE clause on Buy columns keeps only the supplier of the requested buy, even
            // though the join is written as an outer join. If no row matches, the loop body never
            // runs and every supplier field keeps its earlier value.
            scmyCommandL.CommandText = "SELECT RTRIM(Supplier.Name) AS 'Name',RTRIM(Supplier.RDBranchName) AS 'RDBranchName',RTRIM(Supplier.Address) AS 'Address',RTRIM(Supplier.Tel) AS 'Tel',RTRIM(Supplier.Mobile) AS 'Mobile',RTRIM(Supplier.TaxCode) AS 'TaxCode',Supplier.SupplierNumber FROM Supplier LEFT OUTER JOIN Buy ON Buy.SupplierNumber = Supplier.SupplierNumber WHERE Buy.BuyNumber = " + BuyNumberIn.ToString() + " AND Buy.BranchNumber = " + BranchNumberIn.ToString();
            myReader = scmyCommandL.ExecuteReader();
            while (myReader.Read())
            {
                // Looks each column up by alias, so the order of the SELECT list does not matter
                // to this loop. The query's RTRIM and the TrimEnd here both remove trailing
                // spaces.
                iFieldIndex = myReader.GetOrdinal("Name");
                sSupplierName = myReader.GetString(iFieldIndex).TrimEnd();
                iFieldIndex = myReader.GetOrdinal("RDBranchName");
                // Each optional column falls back to an empty string on DBNull, so the handlers'
                // tests against "" treat a missing value as absent.
                if (myReader.IsDBNull(iFieldIndex) == false)
                {
                    sSupplierRDBranchName = myReader.GetString(iFieldIndex).TrimEnd();
                }
                else
                {
                    sSupplierRDBranchName = "";
                }
                iFieldIndex = myReader.GetOrdinal("Address");
                if (myReader.IsDBNull(iFieldIndex) == false)
                {
                    sSupplierAddress = myReader.GetString(iFieldIndex).TrimEnd();
                }
                else
                {
                    sSupplierAddress = "";
                }
                iFieldIndex = myReader.GetOrdinal("Tel");
                if (myReader.IsDBNull(iFieldIndex) == false)
                {
                    sSupplierTel = myReader.GetString(iFieldIndex).TrimEnd();
                }
                else
                {
                    sSupplierTel = "";
                }
                iFieldIndex = myReader.GetOrdinal("Mobile");
                if (myReader.IsDBNull(iFieldIndex) == false)
                {
                    sSupplierMobile = myReader.GetString(iFieldIndex).TrimEnd();
                }
                else
                {
                    sSupplierMobile = "";
                }
                iFieldIndex = myReader.GetOrdinal("TaxCode");
                if (myReader.IsDBNull(iFieldIndex) == false)
                {
                    sSupplierTaxCode = myReader.GetString(iFieldIndex).TrimEnd();
                }
                else
                {
                    sSupplierTaxCode = "";
                }
                iFieldIndex = myReader.GetOrdinal("SupplierNumber");
                // GetInt32 requires SupplierNumber to be a 32-bit integer column. The value widens
                // into the long field.
                lSupplierNumber = myReader.GetInt32(iFieldIndex);
            }
            // The reader is closed before the connection. Both must be closed before the next
            // query, because each call opens a new connection.
            myReader.Close();
            scMyConnectionL.Close();
        }

        /// <summary>
        /// Runs a whole print job. It reads the OTHER006 setting, loads the label sets, adjusts and
        /// reads the column settings, loads the first buy, attaches one page handler chosen by
        /// iPaperSize, then prints or previews. Exceptions from printing are shown in a message box
        /// and are not passed up.
        /// </summary>
        public void Print()
        {
            System.Drawing.Printing.StandardPrintController myPrintController = new System.Drawing.Printing.StandardPrintController();
            System.Drawing.Printing.PrintDocument myPD = new PrintDocument();

            //Get default property from database
            long ltDefaultLongValue = 0;
            decimal ltDefaultDecimalValue = 0;
            string ltDefaultStringValue = "";
            // The value applies only when GetDefaultProperty returns true. Otherwise
            // iPrintNumberInProductSetType keeps its current value, which starts at 0.
            if (myClass.GetDefaultProperty("OTHER006",out ltDefaultLongValue,out ltDefaultDecimalValue,out ltDefaultStringValue) == true)
            { iPrintNumberInProductSetType = (int)ltDefaultLongValue; }

            //Read Language File to DataSet
            myClass.InitLangDataSet(LangPageSmallWidth3DataSet);
            // For each label set the order is init, then built-in defaults, then the file. The
            // defaults are in place before LoadLangDataSetFromFile runs.
            LoadDefaultLang(1, LangPageSmallWidth3DataSet);
            myClass.LoadLangDataSetFromFile(LangPageSmallWidth3DataSet, m_strLangPageSmallWidth3FileName);
            myClass.InitLangDataSet(LangPageNormalDataSet);
            LoadDefaultLang(2, LangPageNormalDataSet);
            myClass.LoadLangDataSetFromFile(LangPageNormalDataSet, m_strLangPageNormalFileName);

            if (myClass.bCanUseProductColorAndSize == true)
            {
                // Makes room for the color and size columns by taking their widths from the name
                // column. For example, 430 - 60 - 60 = 310. A negative result is clamped to 1.
                m_iColumnNameWidth -= (m_iColumnProductColorWidth + m_iColumnProductSizeWidth);
                // Only a negative width is clamped. A result of exactly 0 is kept, and the name
                // column then has no room.
                if (m_iColumnNameWidth < 0) { m_iColumnNameWidth = 1; }                
                // Turns on the color and size columns together with the width change above, so the
                // layout still adds up to the same total. The column file read next can hide them
                // again.
                m_bShowProductColor = true;
                m_bShowProductSize = true;
            }

            // Read after the color and size adjustment, so widths in the column file replace the
            // computed ones.
            ReadColumnDatFile();

            // Printing starts from the buy at the current index. The page handlers advance the
            // index themselves.
            lBranchNumber = lBranchNumberArray[iCountBuy];
            // Both arrays are indexed with the same counter, so they must be in step. A first call
            // leaves iCountBuy at 0, and the handlers set it back to 0 after the last buy.
            lBuyNumber = lBuyNumberArray[iCountBuy];

            // An empty name is assigned here as well.
            myPD.PrinterSettings.PrinterName = m_strPrinterName;
            // Assigned before the handler is attached and before printing or preview starts.
            myPD.PrintController = myPrintController;
            // Data for the first buy must be loaded before the print handlers run. They read
            // BuyPrintDataSet row 0 right away.
            GetBuyData();
            // Paper size 1 is the 3-inch receipt, 2 is 9x5.5 and 3 is 9x11. Any other value
            // attaches no handler.
            if (iPaperSize == 1)
            {
                //Small width 3"
                myPD.PrintPage += new PrintPageEventHandler(this.PD_PrintPageSmallWidth3);
            }
            else if (iPaperSize == 2)
            {
                //9x5.5
                myPD.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x55);
            }
            else if (iPaperSize == 3)
            {
                //9x11
                myPD.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x11);
            }
            try
            {
                // Both paths make the PrintDocument raise PrintPage for each page, so the same
                // handler and counters drive both the preview and the paper output.
                if (m_bPrintPreview == true)
                {
                    // ShowDialog blocks until the preview window is closed, so the document is
                    // disposed only after the user has finished with it.
                    PrintPreviewDialog myPrintPreviewDialog = new PrintPreviewDialog();
                    myPrintPreviewDialog.Document = myPD;
                    myPrintPreviewDialog.WindowState = FormWindowState.Maximized;
                    myPrintPreviewDialog.ShowDialog();
                }
                else
                {
                    // Print raises PrintPage until a handler leaves HasMorePages false. For the
                    // sheets this is after the last page of the last buy.
                    myPD.Print();
                }
            }
            catch (System.Exception e)
            {
                // Only the message is shown. The job stops, and the code after the catch still
                // disposes the document.
                MessageBox.Show(e.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (myPD != null)
            {
                // Disposes the document once printing or preview has ended. The data sets and
                // counters stay on the instance for the next job.
                myPD.Dispose();
                myPD = null;
            }
        }

        /// <summary>
        /// Loads the shop, buy header, detail lines and serials for lBranchNumber and lBuyNumber.
        /// It replaces whatever the data sets held before.
        /// </summary>
        private void GetBuyData()
        {
            // Opens its own connection for the shop and header queries and closes it before the
            // detail queries open scMyConnectionP.
            SqlConnection scMyConnectionL = new SqlConnection(myClass.ConnectionString);
            SqlCommand scmyCommandL = scMyConnectionL.CreateCommand();
            SqlDataAdapter myDA;
            SqlDataReader myReader;

            //Get shop data
            scMyConnectionL.Open();
            // Reads six Branch columns by position, in the SELECT order. With several matching
            // rows the last one wins, and with none the shop fields keep their earlier values.
            scmyCommandL.CommandText = "SELECT Name,BranchName,Address,Tel,TaxCode,Fax FROM Branch WHERE BranchNumber = " + lBranchNumber.ToString() + "";
            myReader = scmyCommandL.ExecuteReader();
            while (myReader.Read())
            {
                sShopName = myReader.GetString(0).TrimEnd();
                sBranchName = myReader.GetString(1).TrimEnd();
                sShopAddress = myReader.GetString(2).TrimEnd();
                sShopTel = myReader.GetString(3).TrimEnd();
                sShopTaxCode = myReader.GetString(4).TrimEnd();
                sShopFax = myReader.GetString(5).TrimEnd();
            }
            // The reader must be closed before the same command and connection run the adapter
            // below. A connection takes only one open reader at a time here.
            myReader.Close();

            //Get Buy data
            scmyCommandL.CommandText = "SELECT Buy.BranchNumber,Buy.BuyNumber,Buy.DocNumber,Buy.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Buy.BillNumber) AS 'BillNumber',Buy.PriceBV,Buy.TotalPrice,Buy.DateTime,Buy.Credit,DATEADD(DAY,Buy.Credit,Buy.DateTime) AS 'DueDate',Buy.VatType,Buy.Money,Buy.DCPercent,Buy.DCCash,Buy.PercentVat,Buy.BuyOrderNumber,RTRIM(Branch.BranchName) AS 'BranchName',RTRIM(Buy.Comment) AS 'Comment',Buy.Status,RTRIM(COff.Name) AS 'COName',Buy.CTime,RTRIM(UOff.Name) AS 'UOName',Buy.UTime FROM Buy LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber LEFT OUTER JOIN Branch ON Buy.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Officer COff ON Buy.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Buy.UONumber = UOff.OfficerNumber WHERE Buy.BranchNumber = " + lBranchNumber.ToString() + " AND Buy.BuyNumber = " + lBuyNumber.ToString() + "";
            // The header query computes DueDate in SQL as DateTime plus Credit days. It also joins
            // the supplier, branch and two officer names, of which the handlers read only some
            // columns.
            myDA = new SqlDataAdapter();
            myDA.SelectCommand = scmyCommandL;
            // Clear empties every table in the data set, so Fill adds only rows of the buy now
            // requested and row 0 is the header for lBranchNumber and lBuyNumber.
            BuyPrintDataSet.Clear();
            myDA.Fill(BuyPrintDataSet, "Buy");
            myDA.Dispose();
            scMyConnectionL.Close();

            //Get print data
            scMyConnectionP = new SqlConnection(myClass.ConnectionString);
            scmyCommandP = scMyConnectionP.CreateCommand();
            scMyConnectionP.Open();
            // Sorted by Item only, so a set's parent and members come out together, but the
            // members' SItem order is not fixed here. FillValueInPrintDataSet sorts members by
            // SItem when it selects them.
            scmyCommandP.CommandText = "SELECT BuyD.Type,BuyD.Item,BuyD.SItem,RTRIM(BuyD.LineText) AS 'LineText',BuyD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',BuyD.Number,RTRIM(BuyD.LUnit) AS 'LUnit',BuyD.NumSPerLUnit,BuyD.PriceBD,BuyD.DiscountCash,RTRIM(BuyD.DiscountPString) AS 'DiscountPString',BuyD.DiscountP,BuyD.Price,BuyD.SumPrice,RTRIM(Product.BarCode) AS 'BarCode'  FROM BuyD  LEFT OUTER JOIN Product ON Product.PN = BuyD.PN  LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID  LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID  WHERE BuyD.BranchNumber = " + lBranchNumber.ToString() + " AND BuyD.BuyNumber = " + lBuyNumber.ToString() + " ORDER BY BuyD.Item ASC";
            myDA = new SqlDataAdapter();
            myDA.SelectCommand = scmyCommandP;
            // Cleared first for the same reason as the header set: the Print table is built from
            // these rows, and stale detail lines would be printed under the new buy.
            BuyDPrintDataSet.Clear();
            myDA.Fill(BuyDPrintDataSet, "BuyD");
            myDA.Dispose();
            // Sorted by PN here. FillValueInPrintDataSet still re-sorts each group by SN when it
            // selects serials for an item or member.
            scmyCommandP.CommandText = "SELECT BuySN.Item,BuySN.SItem,BuySN.PN,RTRIM(BuySN.SN) AS 'SN'  FROM BuySN  WHERE BuySN.BranchNumber = " + lBranchNumber.ToString() + " AND BuySN.BuyNumber = " + lBuyNumber.ToString() + " ORDER BY BuySN.PN ASC";
            myDA = new SqlDataAdapter();
            myDA.SelectCommand = scmyCommandP;
            // Cleared so that serials of the previous buy cannot match an Item number of this buy.
            BuySNPrintDataSet.Clear();
            myDA.Fill(BuySNPrintDataSet, "BuySN");
            myDA.Dispose();
            scMyConnectionP.Close();

            // If any quantity has a fraction, every quantity and set count in this buy prints with
            // decimals. Otherwise they print as whole numbers.
            bPrintNumberAsDecimal = false;
            // Convert.ToDecimal needs a non-null Number in every detail row. Parents and set
            // members are both checked, so one fractional member quantity switches the whole buy
            // to decimals.
            for (int i = 0; i < (BuyDPrintDataSet.Tables["BuyD"].Rows.Count); i++)
            {
                if (myClass.IsInteger(Convert.ToDecimal(BuyDPrintDataSet.Tables["BuyD"].Rows[i]["Number"])) == false)
                {
                    // Once set, the flag stays true. The loop has no early exit, so it always
                    // visits every row.
                    bPrintNumberAsDecimal = true;
                }
            }

            //Pick up BuyDPrintDataSet row with SItm = 0
            drBuyDRow = BuyDPrintDataSet.Tables["BuyD"].Select("SItem = 0", "Item ASC");
        }

        /// <summary>
        /// Each line reads "Show^Column^...^Width". Any first field other than "Show" hides the
        /// column. Fields are trimmed, and lines without exactly four fields are skipped. A read or
        /// number error ends reading but keeps the values already set.
        /// </summary>
        private void ReadColumnDatFile()
        {
            StreamReader myFile = null;
            string strS = "";
            string[] straText = null;
            bool bShow = true;
            try
            {
                // The file name comes from myClass. If the file cannot be opened, the catch below
                // leaves every visibility flag and width as it was.
                myFile = new StreamReader(File.OpenRead(myClass.m_strBuyPrintColumnFileName), Encoding.Default);
                myFile.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);

                while (myFile.EndOfStream == false)
                {
                    strS = myFile.ReadLine();
                    // A line such as "Show^Name^x^310" splits into four fields. The third field is
                    // never read, and the width comes from the fourth.
                    straText = strS.Split('^');
                    for (int i = 0; i < straText.Length; i++) { straText[i] = straText[i].Trim(); }
                    // Lines with more or fewer than four fields, including blank lines, are
                    // skipped without error.
                    if (straText.Length == 4)
                    {
                        if (straText[0] == "Show")
                        {
                            bShow = true;
                        }
                        else
                        {
                            bShow = false;
                        }
                        // Column names are matched exactly and are case-sensitive. An unknown name
                        // falls to the default case and changes nothing.
                        switch (straText[1])
                        {
                            case "Item":
                                m_bShowItem = bShow;
                                // The visibility flag is set before the width is converted. If the
                                // width is not a number, the flag keeps its new value, the width
                                // keeps its old one, and the FormatException ends reading.
                                m_iColumnItemWidth = Convert.ToInt32(straText[3]);
                                break;
                            case "ProductCode":
                                m_bShowProductCode = bShow;
                                m_iColumnProductCodeWidth = Convert.ToInt32(straText[3]);
                                break;
                            case "Barcode":
                                m_bShowBarcode = bShow;
                                m_iColumnBarcodeWidth = Convert.ToInt32(straText[3]);
                                break;
                            case "Name":
                                m_bShowName = bShow;
                                // A width from the file replaces the reduced name width that Print
                                // computed, so a file used with color and size columns must allow
                                // for them itself.
                                m_iColumnNameWidth = Convert.ToInt32(straText[3]);
                                break;
                            case "ProductColor":
                                m_bShowProductColor = bShow;
                                m_iColumnProductColorWidth = Convert.ToInt32(straText[3]);
                                break;
                            case "ProductSize":
                                m_bShowProductSize = bShow;
                                m_iColumnProductSizeWidth = Convert.ToInt32(straText[3]);
                                break;
                            case "Number":
                                m_bShowNumber = bShow;
                                m_iColumnNumberWidth = Convert.ToInt32(straText[3]);
                                break;
                            case "Unit":
                                m_bShowUnit = bShow;
                                m_iColumnUnitWidth = Convert.ToInt32(straText[3]);
                                break;
                            case "PricePerUnit":
                                m_bShowPricePerUnit = bShow;
                                m_iColumnPricePerUnitWidth = Convert.ToInt32(straText[3]);
                                break;
                            case "Discount":
                                m_bShowDiscount = bShow;
                                m_iColumnDiscountWidth = Convert.ToInt32(straText[3]);
                                break;
                            case "Price":
                                m_bShowPrice = bShow;
                                m_iColumnPriceWidth = Convert.ToInt32(straText[3]);
                                break;
                            case "SumPrice":
                                m_bShowSumPrice = bShow;
                                m_iColumnSumPriceWidth = Convert.ToInt32(straText[3]);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch { }
            // Closes the reader whether reading finished or stopped at an exception.
            if (myFile != null) { myFile.Close(); }
        }

        /// <summary>
        /// Draws a whole buy on one continuous receipt page: the logo, the header when iCountItem
        /// is 0, every display row, the totals and the comment. It then moves on to the next buy,
        /// or resets to the first, unless bHaveProductSet is true.
        /// </summary>
        private void PD_PrintPageSmallWidth3(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            //Declare Variable there
            float myX_Size, myY_Size;  // X size of a char and Y size for all
            string strS = "";
            string strL1, strL2, strL3, strL4, strL5;
            decimal DiffMoney = 0;

            // One-pixel black pen for every separator line on the receipt.
            Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            long myLongParagraphWidth;

            long lLineType;
            long lThisBuyNumber = 0;
            long lDocNumber = 0;
            long lCredit = 0;
            long lVatType = 0;
            string strBillNumber = "";
            string strComment = "";
            string strPriceBD = "";
            string strDiscount = "";
            string strSumPrice = "";
            string strProductColorName = "";
            string strProductSizeName = "";
            // The VAT, total, money and comment values are filled only inside the header block
            // below. If that block is skipped they stay at zero and empty.
            decimal dPercentVat = 0;
            decimal dTotalPrice = 0;
            decimal TotalMoney = 0;
            decimal dPriceBV = 0;
            decimal dVat = 0;
            decimal dNumSPerLUnit = 0;
            DateTime dtDateTime = DateTime.Now;
            DateTime dtDueDate = DateTime.Now;

            //Temp    
            Image myImage = null;
            string PathImage = "";
            int iImageHeight;
            int iImageWidth;
            float fOffsetX;
            int iTempHeight = 0;  //for compute height of many part of print page
            int iLineTextWidth;
            // Running vertical position in paper units. Every block adds its own height, so later
            // blocks follow whatever was drawn before them.
            myLongParagraphWidth = 0;

            Font myFont = null;
            Font myFontTemp = null;

            // Horizontal scale for the receipt: the printable width divided into fPaperSmallWidth
            // + 1 layout units. Vertical units are one paper-size unit each.
            myX_Size = (float)ev.Graphics.VisibleClipBounds.Width / (myClass.fPaperSmallWidth + 1);
            // One vertical unit maps to one unit of the paper height, so positions follow the
            // paper size and not a fixed grid.
            myY_Size = (float)ev.Graphics.VisibleClipBounds.Height / ev.PageSettings.PaperSize.Height;

            // Width given to FillValueInPrintDataSet for wrapping set text and sizing serial
            // columns, and used below to center the serial lines.
            iLineTextWidth = 280;

            //Print Header
            myLongParagraphWidth += 10;
            // Full printable width, used only to center the logo horizontally.
            fOffsetX = (float)ev.Graphics.VisibleClipBounds.Width;
            try
            {
                PathImage = System.IO.Directory.GetCurrentDirectory();
                // Loaded from the current working directory. Any failure, such as a missing or
                // unreadable file, leaves myImage null and no logo is drawn.
                myImage = System.Drawing.Image.FromFile(PathImage + "\\" + myClass.m_strLogoImageName);
            }
            catch { }
            if (myImage != null)
            {
                // iImageWidth holds the image height and iImageHeight its width. DrawImage passes
                // them back in width, height order, so the drawn size keeps the image's
                // proportions.
                iImageWidth = myImage.Height;
                iImageHeight = myImage.Width;
                // Scales the image down to at most 100 units high and 250 wide, keeping its aspect
                // ratio.
                if (iImageWidth > 100)
                {
                    // Uses integer division. For example, an image 200 high and 300 wide gives a
                    // scaled width of 100 * 300 / 200 = 150 at height 100, and the second check
                    // does not apply because 150 is not above 250.
                    iImageHeight = ((100 * iImageHeight) / iImageWidth);
                    iImageWidth = 100;
                }
                if (iImageHeight > 250)
                {
                    // Applied after the height check, so a very wide image can end up shorter than
                    // 100. For example, a result of 500 wide at 100 high becomes 250 wide at 250 *
                    // 100 / 500 = 50 high.
                    iImageWidth = ((250 * iImageWidth) / iImageHeight);
                    iImageHeight = 250;
                }
                // Centers the logo across the receipt width.
                ev.Graphics.DrawImage(myImage, ((fOffsetX - iImageHeight) / 2), (myY_Size * myLongParagraphWidth), (float)iImageHeight, (float)iImageWidth);
                // Moves the position down by the logo height. From here on, the header starts
                // below the image.
                myLongParagraphWidth += iImageWidth;
            }
            // The header is drawn only when no rows have been printed yet for this buy.
            if (iCountItem == 0)
            {
                //Read Bill Number, Date/Time, VAT, Supplier Name, Supplier Address
                lThisBuyNumber = Convert.ToInt32(BuyPrintDataSet.Tables["Buy"].Rows[0]["BuyNumber"]);
                // Convert.ToInt32 reads these values into long fields, so each column must fit a
                // 32-bit integer.
                lDocNumber = Convert.ToInt32(BuyPrintDataSet.Tables["Buy"].Rows[0]["DocNumber"]);
                strBillNumber = Convert.ToString(BuyPrintDataSet.Tables["Buy"].Rows[0]["BillNumber"]).TrimEnd();
                dPercentVat = Convert.ToDecimal(BuyPrintDataSet.Tables["Buy"].Rows[0]["PercentVat"]);
                dTotalPrice = Convert.ToDecimal(BuyPrintDataSet.Tables["Buy"].Rows[0]["TotalPrice"]);
                TotalMoney = Convert.ToDecimal(BuyPrintDataSet.Tables["Buy"].Rows[0]["Money"]);
                dPriceBV = Convert.ToDecimal(BuyPrintDataSet.Tables["Buy"].Rows[0]["PriceBV"]);
                lVatType = Convert.ToInt32(BuyPrintDataSet.Tables["Buy"].Rows[0]["VatType"]);
                dtDateTime = Convert.ToDateTime(BuyPrintDataSet.Tables["Buy"].Rows[0]["DateTime"]);
                lCredit = Convert.ToInt32(BuyPrintDataSet.Tables["Buy"].Rows[0]["Credit"]);
                dtDueDate = Convert.ToDateTime(BuyPrintDataSet.Tables["Buy"].Rows[0]["DueDate"]);
                strComment = Convert.ToString(BuyPrintDataSet.Tables["Buy"].Rows[0]["Comment"]).TrimEnd();

                // Refreshed for every receipt, so the supplier block matches the buy just loaded.
                GetSupplierData(lBuyNumber, lBranchNumber);

                // Each lookup returns the entry's text and font through out parameters. strS and
                // the font variable are overwritten by every call, so they are used right after
                // their own lookup.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "PageTitle", m_fFontLevel, out strS, out myFont);
                RectangleF PageTitleRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 295, myY_Size * 40);
                // The title is centered in 295 units and gets one line. The position then moves
                // down a fixed 35 units.
                myClass.myDrawString(ev.Graphics, PageTitleRect, strS, myFont, sfCenter, 1);
                myLongParagraphWidth += 35;

                strS = "";
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopName", m_fFontLevel, out strS, out myFont);
                // The text from the ShopName entry is discarded. Only its font is kept, and the
                // shop name from the database is drawn instead.
                strS = sShopName;
                RectangleF ShopNameRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 295, myY_Size * 20 * 3);
                // The rectangle has room for three 20-unit lines. The returned line count times 20
                // moves the position, so a short name uses less space.
                iTempHeight = myClass.myDrawString(ev.Graphics, ShopNameRect, strS, myFont, sfCenter, 3);
                myLongParagraphWidth += (20 * iTempHeight);
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopAddress", m_fFontLevel, out strS, out myFont);
                // The address block is skipped entirely when empty, so it takes no vertical space.
                if (sShopAddress != "")
                {
                    strS = sShopAddress;
                    RectangleF ShopAddressRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 295, myY_Size * 20 * 5);
                    iTempHeight = myClass.myDrawString(ev.Graphics, ShopAddressRect, strS, myFont, sfCenter, 5);
                    myLongParagraphWidth += (20 * iTempHeight);
                }
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopTel", m_fFontLevel, out strS, out myFont);
                // Tel and Fax share one line. With only a fax, the line starts straight with the
                // fax label, and no leading space is added.
                strL1 = "";
                if (sShopTel != "")
                {
                    strL1 = strS + " : " + sShopTel;
                }
                if (sShopFax != "")
                {
                    // The fax font goes into myFontTemp, which draws nothing, so the whole line
                    // uses the Tel font.
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopFax", m_fFontLevel, out strS, out myFontTemp);
                    if (strL1 != "") { strL1 += " "; }
                    strL1 = strL1 + strS + " : " + sShopFax;
                }
                RectangleF ShopTelRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 295, myY_Size * 20 * 2);
                // Drawn even when both numbers are empty. The position then moves by whatever line
                // count is returned for the empty text.
                iTempHeight = myClass.myDrawString(ev.Graphics, ShopTelRect, strL1, myFont, sfCenter, 2);
                myLongParagraphWidth += (20 * iTempHeight);
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopTaxID", m_fFontLevel, out strS, out myFont);
                // The tax line is drawn only when a code exists. It takes a fixed 20 units and
                // uses the ShopTaxID font.
                if (sShopTaxCode != "")
                {
                    strL1 = strS + " : " + sShopTaxCode;
                    RectangleF TaxIDRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 295, myY_Size * 20);
                    myClass.myDrawString(ev.Graphics, TaxIDRect, strL1, myFont, sfCenter, 1);
                    myLongParagraphWidth += 20;
                }

                // Separator across the 300-unit receipt width. The 2-unit step keeps the next text
                // off the line.
                ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 300, myY_Size * myLongParagraphWidth);
                myLongParagraphWidth += 2;

                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "DocNo", m_fFontLevel, out strS, out myFont);
                // When there is no supplier bill number, the document number is printed with the
                // DocNo label. Otherwise the bill number is printed with the InvoiceNo label.
                if (strBillNumber == "")
                {
                    // Uses the DocNo label text. strS still holds it from the lookup just above.
                    strL1 = strS;
                }
                else
                {
                    // Only the InvoiceNo text is used. Its font goes to myFontTemp, so both label
                    // variants use the DocNo font.
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "InvoiceNo", m_fFontLevel, out strS, out myFontTemp);
                    strL1 = strS;
                }
                // Labels sit in an 80-unit box at the left, and values start at x 85 in a 215-unit
                // box on the same line.
                RectangleF DocNoTextRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 80, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, DocNoTextRect, strL1, myFont, sfLeft, 1);
                if (strBillNumber == "")
                {
                    strL1 = lDocNumber.ToString(); //Doc No.
                }
                else
                {
                    strL1 = strBillNumber; //Bill No.
                }
                RectangleF DocNoRect = new RectangleF(myX_Size * 85, myY_Size * myLongParagraphWidth, myX_Size * 215, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, DocNoRect, strL1, myFont, sfLeft, 1);
                myLongParagraphWidth += 20;
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "DateTime", m_fFontLevel, out strS, out myFont);
                strL1 = strS;
                // The label joins the DateTime and Time entry texts with a space, while the value
                // below prints only the date in dd/MM/yyyy form.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Time", m_fFontLevel, out strS, out myFontTemp);
                strL1 = strL1 + " " + strS;
                RectangleF DateTimeTextRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 80, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, DateTimeTextRect, strL1, myFont, sfLeft, 1);
                strL1 = dtDateTime.ToString("dd/MM/yyyy");
                RectangleF DateTimeRect = new RectangleF(myX_Size * 85, myY_Size * myLongParagraphWidth, myX_Size * 215, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, DateTimeRect, strL1, myFont, sfLeft, 1);
                myLongParagraphWidth += 20;

                ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 300, myY_Size * myLongParagraphWidth);
                myLongParagraphWidth += 2;

                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "SupplierName", m_fFontLevel, out strS, out myFont);
                // The label and the supplier name are joined into one string, so a long name wraps
                // under the label within the 300-unit width.
                strL1 = strS + " : "; //SUPPLIER
                strL1 += sSupplierName;
                // The supplier's branch name, when present, follows in square brackets.
                if (sSupplierRDBranchName != "") { strL1 = strL1 + " [" + sSupplierRDBranchName + "]"; }
                RectangleF SuppierNameRect1 = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 300, myY_Size * 20 * 3);
                iTempHeight = myClass.myDrawString(ev.Graphics, SuppierNameRect1, strL1, myFont, sfLeft, 3);
                myLongParagraphWidth += (20 * iTempHeight);
                // Unlike the other supplier fields, the address is tested after a full Trim, so
                // text made only of spaces is skipped.
                if (sSupplierAddress.Trim() != "")
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "SupplierAddress", m_fFontLevel, out strS, out myFont);
                    strL1 = strS + " : " + sSupplierAddress;
                    RectangleF SupplierAddRect1 = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 300, myY_Size * 20 * 3);
                    iTempHeight = myClass.myDrawString(ev.Graphics, SupplierAddRect1, strL1, myFont, sfLeft, 3);
                    myLongParagraphWidth += (20 * iTempHeight);
                }
                // The line is drawn when either number exists. With both, they are joined with ",
                // " after the SupplierTel label.
                if (sSupplierTel.TrimEnd() != "" || sSupplierMobile.TrimEnd() != "")
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "SupplierTel", m_fFontLevel, out strS, out myFont);
                    strL1 = strS + " : ";
                    if (sSupplierTel != "")
                    {
                        strL1 += sSupplierTel;
                    }
                    if (sSupplierMobile != "")
                    {
                        if (sSupplierTel != "") { strL1 += ", "; }
                        strL1 += sSupplierMobile;
                    }
                    RectangleF SupplierContactRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 300, myY_Size * 20 * 2);
                    iTempHeight = myClass.myDrawString(ev.Graphics, SupplierContactRect, strL1, myFont, sfLeft, 2);
                    myLongParagraphWidth += (20 * iTempHeight);
                }
                if (sSupplierTaxCode != "")
                {
                    // The "Tax ID : " text is fixed here and does not come from the language set.
                    // The font is the one from the last supplier lookup that ran.
                    strL1 = "Tax ID : " + sSupplierTaxCode;
                    RectangleF SupplierTaxIDRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 300, myY_Size * 20 * 2);
                    iTempHeight = myClass.myDrawString(ev.Graphics, SupplierTaxIDRect, strL1, myFont, sfLeft, 2);
                    myLongParagraphWidth += (20 * iTempHeight);
                }

                ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 300, myY_Size * myLongParagraphWidth);
                myLongParagraphWidth += 2;

                // Heading above the item rows. It is drawn once per buy, since the header block
                // runs only while iCountItem is 0.
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ProductTitle", m_fFontLevel, out strS, out myFont);
                strL1 = strS;
                RectangleF ProductTitleRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 300, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, ProductTitleRect, strL1, myFont, sfLeft, 1);
                myLongParagraphWidth += 20;
            }

            // The table font is fetched before the fill because FillValueInPrintDataSet measures
            // serials and set text with it.
            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TextInTable", m_fFontLevel, out strS, out myFont);
            // The display rows are built once per buy and cleared when the print moves on to the
            // next buy.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                // Passes 280 as the line width, so wrapped set text and serial columns are sized
                // for the receipt.
                FillValueInPrintDataSet(ev, myX_Size, myY_Size, myFont, iLineTextWidth);
            }

            // Only the text of the Price and Discount entries is kept. These words appear in the
            // extra price lines of detail modes 2 and 3.
            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Price", m_fFontLevel, out strS, out myFontTemp);
            string strPricePerUnitText = strS;
            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Discount", m_fFontLevel, out strS, out myFontTemp);
            string strDiscountText = strS;

            // Fetched again because myFont was replaced by the lookups since the last fetch. All
            // rows are drawn with the TextInTable font.
            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TextInTable", m_fFontLevel, out strS, out myFont);
            // The narrow receipt is one continuous page, so every row of the buy is drawn in one
            // pass without a page break.
            iCountLine = 0;  //iCountLine is number of line through print in on one bill.
            // Runs to the last row with no page limit. The receipt grows with the number of rows
            // instead of breaking into pages.
            while ((iCountItem) < (PrintDataSet.Tables["Print"].Rows.Count))
            {
                //Get Data From DataSet And Temp Value In Variable hear
                lLineType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                // Item text is read but never drawn on the receipt. Modes 1 and 4 show the
                // quantity in its place.
                strL1 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                strL2 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                // Serial and set-text rows store empty strings here and products may store DBNull,
                // so both cases end up as "" before the brackets are added.
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] != System.DBNull.Value)
                {
                    strProductColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] != System.DBNull.Value)
                {
                    strProductSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    strProductSizeName = "";
                }
                // Color and size follow the name in square brackets, for example "Shirt [Red]
                // [L]". An empty value adds nothing.
                if (strProductColorName != "") { strL2 = strL2 + " [" + strProductColorName + "]"; }
                if (strProductSizeName != "") { strL2 = strL2 + " [" + strProductSizeName + "]"; }
                strL3 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                strL4 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
                // Serial and set-text rows carry a null pack size, which is read here as 1.
                if (PrintDataSet.Tables["Print"].Rows[iCountItem].IsNull("NumSPerLUnit") == false)
                {
                    dNumSPerLUnit = Convert.ToDecimal(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumSPerLUnit"]);
                }
                else
                {
                    dNumSPerLUnit = 1;
                }
                // Price before discount and the discount text are used only in the price lines of
                // modes 2 and 3.
                strPriceBD = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
                strDiscount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();
                strL5 = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
                // Sum price is drawn right-aligned on the last line of each item row.
                strSumPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();
                //End tempt value in variable
                if (lLineType == 1)
                {
                    //Print line for product and number
                    if (myClass.iPrintBuyPageSmallItemType == 1 || myClass.iPrintBuyPageSmallItemType == 4)
                    {
                        // Modes 1 and 4 show the quantity in the 20-unit lead column. Every other
                        // mode shows "-".
                        strS = strL3;
                    }
                    else
                    {
                        strS = "-";
                    }
                    RectangleF ItemRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 20, myY_Size * 20);
                    myClass.myDrawString(ev.Graphics, ItemRect, strS, myFont, sfLeft, 1);
                    // The name may get a bracket suffix below before it is drawn. The starting x
                    // and width depend on the mode.
                    strS = strL2;
                    if (myClass.iPrintBuyPageSmallItemType == 1 || myClass.iPrintBuyPageSmallItemType == 4)
                    {
                        // Quantity text is stripped of commas before parsing. A quantity other
                        // than 1 adds "[price/unit]" after the name.
                        if (Convert.ToDecimal(myClass.CutComma(strL3)) != 1)
                        {
                            // For example, quantity "2", price "50.00" and unit "pcs" give "Name
                            // [50.00/pcs]". The bracket shows the price of one unit beside the
                            // quantity.
                            strS = strS + " [" + strL5 + "/" + strL4 + "]";
                        }
                        else
                        {
                            // With a quantity of exactly 1, the unit is added when the pack holds
                            // more than one small unit, and always in mode 4. In mode 1 it is left
                            // out otherwise.
                            if (dNumSPerLUnit > 1)
                            {
                                strS = strS + " [" + strL4 + "]";
                            }
                            else
                            {
                                if (myClass.iPrintBuyPageSmallItemType == 4)
                                {
                                    strS = strS + " [" + strL4 + "]";
                                }
                            }
                        }
                        // Starts at x 20, after the quantity column, and allows up to five 20-unit
                        // lines in 210 units of width.
                        RectangleF ProductRect1 = new RectangleF(myX_Size * 20, myY_Size * myLongParagraphWidth, myX_Size * 210, myY_Size * 20 * 5);
                        iTempHeight = myClass.myDrawString(ev.Graphics, ProductRect1, strS, myFont, sfLeft, 5);
                    }
                    else
                    {
                        // Other modes start at x 10, right after the "-", and get 220 units of
                        // width, because no quantity column is drawn.
                        RectangleF ProductRect1 = new RectangleF(myX_Size * 10, myY_Size * myLongParagraphWidth, myX_Size * 220, myY_Size * 20 * 5);
                        iTempHeight = myClass.myDrawString(ev.Graphics, ProductRect1, strS, myFont, sfLeft, 5);
                    }
                    // myDrawString returns the number of text lines used. One line is held back
                    // because the price line below adds the last 20 units.
                    myLongParagraphWidth += (20 * (iTempHeight - 1));
                    //Print line for price per unit * Discount
                    if (myClass.iPrintBuyPageSmallItemType == 2)
                    {
                        // Mode 2 adds one line such as "Price 50.00 x 2 pcs" under the name, using
                        // the Price label text.
                        myLongParagraphWidth += 20;
                        strS = strPricePerUnitText + " " + strPriceBD + " x " + strL3 + " " + strL4;
                        RectangleF ProductRect2 = new RectangleF(myX_Size * 20, myY_Size * myLongParagraphWidth, myX_Size * 215, myY_Size * 20);
                        myClass.myDrawString(ev.Graphics, ProductRect2, strS, myFont, sfLeft, 1);
                    }
                    else if (myClass.iPrintBuyPageSmallItemType == 3)
                    {
                        // Mode 3 moves down one line before its price details, like mode 2.
                        myLongParagraphWidth += 20;
                        if (strDiscount != "")
                        {
                            // With a discount, the first line shows the price before discount and
                            // the discount, for example "Price 100.00 Discount 10%".
                            strS = strPricePerUnitText + " " + strPriceBD + " " + strDiscountText + " " + strDiscount;
                            RectangleF ProductRect2 = new RectangleF(myX_Size * 20, myY_Size * myLongParagraphWidth, myX_Size * 215, myY_Size * 20);
                            myClass.myDrawString(ev.Graphics, ProductRect2, strS, myFont, sfLeft, 1);
                            myLongParagraphWidth += 20;
                            // The second line shows the net price times the quantity, for example
                            // "= 90.00 x 2 pcs". The sum price goes on this same line.
                            strS = "= " + strL5 + " x " + strL3 + " " + strL4;
                            RectangleF ProductRect3 = new RectangleF(myX_Size * 20, myY_Size * myLongParagraphWidth, myX_Size * 215, myY_Size * 20);
                            myClass.myDrawString(ev.Graphics, ProductRect3, strS, myFont, sfLeft, 1);
                        }
                        else
                        {
                            // Without a discount, mode 3 prints the same single line as mode 2.
                            strS = strPricePerUnitText + " " + strPriceBD + " x " + strL3 + " " + strL4;
                            RectangleF ProductRect2 = new RectangleF(myX_Size * 20, myY_Size * myLongParagraphWidth, myX_Size * 215, myY_Size * 20);
                            myClass.myDrawString(ev.Graphics, ProductRect2, strS, myFont, sfLeft, 1);
                        }
                    }
                    //Print Price
                    strS = strSumPrice;
                    // Drawn at the current position, which is the last line used by the item, so
                    // the amount lines up with the final line of the name or of the price details.
                    RectangleF ProductRect = new RectangleF(myX_Size * 232, myY_Size * myLongParagraphWidth, myX_Size * 68, myY_Size * 20);
                    myClass.myDrawString(ev.Graphics, ProductRect, strS, myFont, sfRight, 1);
                    // Closes the item by moving past the line that holds the sum price.
                    myLongParagraphWidth += 20;
                }
                else if (lLineType == 2 || lLineType == 5 || lLineType == 7)
                {
                    string[] sAColumn;
                    // Each tab-separated piece is one serial, bracketed in
                    // FillValueInPrintDataSet.
                    sAColumn = strL2.Split('\t');
                    // Serial lines are centered within the 300-unit receipt width. A text width of
                    // 280 gives a start at 10 and a width of 290.
                    int iColXStart = (300 - iLineTextWidth) / 2;
                    int iColWidth = 300 - iColXStart;
                    for (int i = 0; i < sAColumn.Length; i++)
                    {
                        strS = sAColumn[i];
                        int iColumnStart;
                        if (iMaxSNPerLine != 0)
                        {
                            // For example, with iColWidth 290 and 4 per line the columns are 290 /
                            // 4 = 72 apart, starting at 10, 82, 154 and 226.
                            iColumnStart = iColXStart + ((iColWidth / iMaxSNPerLine) * i);
                        }
                        else
                        {
                            iColumnStart = iColXStart;
                        }
                        // Every rectangle is the full column width from its own start, and each
                        // line of serials takes a fixed 20 units.
                        RectangleF SNColumnRect = new RectangleF(myX_Size * iColumnStart, myY_Size * myLongParagraphWidth, myX_Size * iColWidth, myY_Size * 20);
                        myClass.myDrawString(ev.Graphics, SNColumnRect, strS, myFont, sfLeft, 1);
                    }
                    myLongParagraphWidth += 20;
                }
                else if (lLineType == 3)
                {
                    // Wrapped inline set text is indented to x 30 with 270 units of width.
                    // FillValueInPrintDataSet has already cut each row to fit, so one line is
                    // enough.
                    strS = strL2;
                    RectangleF SetNameRect = new RectangleF(myX_Size * 30, myY_Size * myLongParagraphWidth, myX_Size * 270, myY_Size * 20);
                    myClass.myDrawString(ev.Graphics, SetNameRect, strS, myFont, sfLeft, 1);
                    myLongParagraphWidth += 20;
                }
                else if (lLineType == 4)
                {
                    // A set member is drawn as "-" at x 20 and its name from x 25 with up to two
                    // lines, below the parent item.
                    strS = "-";
                    RectangleF SetNameIconRect = new RectangleF(myX_Size * 20, myY_Size * myLongParagraphWidth, myX_Size * 10, myY_Size * 20);
                    myClass.myDrawString(ev.Graphics, SetNameIconRect, strS, myFont, sfLeft, 1);
                    strS = strL2;
                    RectangleF SetNameRect = new RectangleF(myX_Size * 25, myY_Size * myLongParagraphWidth, myX_Size * 275, myY_Size * 20 * 2);
                    iTempHeight = myClass.myDrawString(ev.Graphics, SetNameRect, strS, myFont, sfLeft, 2);
                    myLongParagraphWidth += (20 * iTempHeight);
                    // FillValueInPrintDataSet always fills Number for member rows, so this test
                    // passes for every LineType 4 row it builds.
                    if (strL3 != "")
                    {
                        // The price and quantity line for a set member appears when it has a
                        // price, a quantity other than 1, or a pack size other than 1.
                        if ((strL5 != "") || (Convert.ToDecimal(myClass.CutComma(strL3)) != 1) || (dNumSPerLUnit != 1))
                        {
                            // For example "45.00 x 3 pcs". With iPrintSetType 1 the price text is
                            // empty, so the line starts with " x ".
                            strS = strL5 + " x " + strL3 + " " + strL4;
                            RectangleF SetPriceNumberUnitRect = new RectangleF(myX_Size * 25, myY_Size * myLongParagraphWidth, myX_Size * 210, myY_Size * 20);
                            iTempHeight = myClass.myDrawString(ev.Graphics, SetPriceNumberUnitRect, strS, myFont, sfLeft, 1);
                            myLongParagraphWidth += 20;
                        }
                    }
                }
                // Every row type consumes exactly one Print row. The loop ends when all rows of
                // the buy have been drawn.
                iCountItem++;
            }
            // Separator between the item rows and the totals block.
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 300, myY_Size * myLongParagraphWidth);
            myLongParagraphWidth += 2;
            //Printtotal
            if (dPercentVat == 0)
            {
                // A positive difference is a bill discount and a negative one is an increase. The
                // label switches on the sign, and the amount is shown as an absolute value.
                DiffMoney = TotalMoney - dPriceBV;
                // For example, money 1,000.00 and price before VAT 950.00 give a difference of
                // 50.00, drawn with the BillDiscount label. A difference of 0 skips the first two
                // lines and draws only the total.
                if (DiffMoney != 0)
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TotalAmount", m_fFontLevel, out strS, out myFont);
                    strL1 = strS;
                    RectangleF TotalAmountTextRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 200, myY_Size * 20);
                    myClass.myDrawString(ev.Graphics, TotalAmountTextRect, strL1, myFont, sfRight, 1);
                    strL2 = TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());  // #,##0.00
                    RectangleF TotalAmountRect = new RectangleF(myX_Size * 200, myY_Size * myLongParagraphWidth, myX_Size * 100, myY_Size * 20);
                    myClass.myDrawString(ev.Graphics, TotalAmountRect, strL2, myFont, sfRight, 1);
                    myLongParagraphWidth += 20;
                    // Zero never reaches this test. It is already excluded above, so only a
                    // positive difference uses BillDiscount.
                    if (DiffMoney >= 0)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "BillDiscount", m_fFontLevel, out strS, out myFont);
                    }
                    else
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "BillIncrease", m_fFontLevel, out strS, out myFont);
                    }
                    strL1 = strS;
                    RectangleF BillDiscountTextRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 200, myY_Size * 20);
                    myClass.myDrawString(ev.Graphics, BillDiscountTextRect, strL1, myFont, sfRight, 1);
                    // Drawn as an absolute value. For example, a difference of -20.00 prints as
                    // 20.00 under the BillIncrease label.
                    strL2 = Math.Abs(DiffMoney).ToString(myClass.GetDecimalPlacesFormatStringWithComma());   //#,##0.00
                    RectangleF BillDiscountRect = new RectangleF(myX_Size * 200, myY_Size * myLongParagraphWidth, myX_Size * 100, myY_Size * 20);
                    myClass.myDrawString(ev.Graphics, BillDiscountRect, strL2, myFont, sfRight, 1);
                    myLongParagraphWidth += 20;
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Total", m_fFontLevel, out strS, out myFont);
                    strL1 = strS;
                }
                else
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Total", m_fFontLevel, out strS, out myFont);
                    strL1 = strS;
                }
                RectangleF TotalTextRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 200, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, TotalTextRect, strL1, myFont, sfRight, 1);
                // Without VAT, the last line shows the buy's TotalPrice.
                strL2 = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());  // #,##0.00
                RectangleF TotalRect = new RectangleF(myX_Size * 200, myY_Size * myLongParagraphWidth, myX_Size * 100, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, TotalRect, strL2, myFont, sfRight, 1);
                myLongParagraphWidth += 20;
            }
            else
            {
                // With VatType 0 the gross money is compared with the price before VAT. Otherwise
                // it is compared with the total including VAT.
                if (lVatType == 0)
                {
                    // With VatType 0, money is compared with the price before VAT.
                    DiffMoney = TotalMoney - dPriceBV;
                }
                else
                {
                    // With any other VatType, money is compared with the total including VAT. For
                    // example, money 1,070.00 and total 1,070.00 give 0, so only the VAT lines
                    // follow.
                    DiffMoney = TotalMoney - dTotalPrice;
                }
                if (DiffMoney != 0)
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TotalAmount", m_fFontLevel, out strS, out myFont);
                    strL1 = strS;
                    RectangleF TotalAmountTextRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 200, myY_Size * 20);
                    myClass.myDrawString(ev.Graphics, TotalAmountTextRect, strL1, myFont, sfRight, 1);
                    strL2 = TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF TotalAmountRect = new RectangleF(myX_Size * 200, myY_Size * myLongParagraphWidth, myX_Size * 100, myY_Size * 20);
                    myClass.myDrawString(ev.Graphics, TotalAmountRect, strL2, myFont, sfRight, 1);
                    myLongParagraphWidth += 20;
                    if (DiffMoney >= 0)
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "BillDiscount", m_fFontLevel, out strS, out myFont);
                    }
                    else
                    {
                        myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "BillIncrease", m_fFontLevel, out strS, out myFont);
                    }
                    strL1 = strS;
                    RectangleF BillDiscountTextRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 200, myY_Size * 20);
                    myClass.myDrawString(ev.Graphics, BillDiscountTextRect, strL1, myFont, sfRight, 1);
                    strL2 = Math.Abs(DiffMoney).ToString(myClass.GetDecimalPlacesFormatStringWithComma());  
                    RectangleF BillDiscountRect = new RectangleF(myX_Size * 200, myY_Size * myLongParagraphWidth, myX_Size * 100, myY_Size * 20);
                    myClass.myDrawString(ev.Graphics, BillDiscountRect, strL2, myFont, sfRight, 1);
                    myLongParagraphWidth += 20;
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Total", m_fFontLevel, out strS, out myFont);
                    strL1 = strS;
                }
                else
                {
                    myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Total", m_fFontLevel, out strS, out myFont);
                    strL1 = strS;
                }
                RectangleF TotalTextRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 200, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, TotalTextRect, strL1, myFont, sfRight, 1);
                // With VAT, the Total line shows the price before VAT, followed by the VAT line
                // and then the grand total.
                strL2 = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());   //#,##0.00
                RectangleF TotalRect = new RectangleF(myX_Size * 200, myY_Size * myLongParagraphWidth, myX_Size * 100, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, TotalRect, strL2, myFont, sfRight, 1);
                myLongParagraphWidth += 20;
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "VAT", m_fFontLevel, out strS, out myFont);
                // The rate uses the same decimal format as the amounts, followed by "%".
                strL1 = strS + " " + dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
                RectangleF TotalVATTextRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 200, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, TotalVATTextRect, strL1, myFont, sfRight, 1);
                // VAT amount is the total minus the price before VAT. For example, 1070.00 -
                // 1000.00 = 70.00.
                dVat = dTotalPrice - dPriceBV;
                strL2 = dVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());  //#,##0.00
                RectangleF TotalVATRect = new RectangleF(myX_Size * 200, myY_Size * myLongParagraphWidth, myX_Size * 100, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, TotalVATRect, strL2, myFont, sfRight, 1);
                myLongParagraphWidth += 20;
                myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "GrandTotal", m_fFontLevel, out strS, out myFont);
                strL1 = strS;
                RectangleF GrandTotalTextRect = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 200, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, GrandTotalTextRect, strL1, myFont, sfRight, 1);
                // The grand total is TotalPrice, so the three lines add up: price before VAT plus
                // VAT equals grand total.
                strL2 = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());  // #,##0.00
                RectangleF GrandTotalRect = new RectangleF(myX_Size * 200, myY_Size * myLongParagraphWidth, myX_Size * 100, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, GrandTotalRect, strL2, myFont, sfRight, 1);
                myLongParagraphWidth += 20;
            }
            // Closes the totals block before the optional comment.
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 300, myY_Size * myLongParagraphWidth);
            myLongParagraphWidth += 2;

            //Print comment
            myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Comment", m_fFontLevel, out strS, out myFont);
            // The comment gets up to three 20-unit lines at the bottom. Its label text is not
            // drawn, only its font is used.
            if (strComment != "")
            {
                strL1 = strComment;
                RectangleF CommentRect1 = new RectangleF(myX_Size * 1, myY_Size * myLongParagraphWidth, myX_Size * 290, myY_Size * 20 * 3);
                iTempHeight = myClass.myDrawString(ev.Graphics, CommentRect1, strL1, myFont, sfLeft, 3);
                myLongParagraphWidth += (20 * iTempHeight);
            }

            // With product sets, the small receipt leaves HasMorePages at its default and the
            // counters untouched. Only one buy is printed in that case.
            if (!(bHaveProductSet))
            {
                // More buys remain. HasMorePages makes the document raise PrintPage again, and the
                // next receipt starts from row 0 of the newly loaded buy.
                if (iCountBuy < lBuyNumberArray.Length - 1)
                {
                    ev.HasMorePages = true;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountItem = 0;
                    iCountBuy++;
                    // The rows must be cleared so that the next call rebuilds them from the new
                    // buy instead of drawing the old ones.
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountBuy];
                    lBuyNumber = lBuyNumberArray[iCountBuy];                    
                    GetBuyData();
                }
                else
                {
                    // Last buy: everything is reset and the first buy is loaded again, so running
                    // the document a second time starts from the beginning.
                    ev.HasMorePages = false;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountBuy = 0;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountBuy];
                    lBuyNumber = lBuyNumberArray[iCountBuy];
                    GetBuyData();
                }
            }
        }

        /// <summary>
        /// Draws one 9x5.5 page of up to 8 rows for the current buy. The shop, document, supplier
        /// and column headers are repeated on every page. Totals are drawn only on the last page,
        /// and after the last row the handler moves to the next buy or resets.
        /// </summary>
        private void PD_PrintPage9x55(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            bool bPageSwitch;
            float myX_Size, myY_Size;
            string CurS = "";
            string strL2;
            decimal DiffMoney = 0;

            Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            decimal TotalMoney;
            long myLongItemType;

            decimal dPercentVat = 0;
            decimal dTotalPrice = 0;
            decimal dPriceBV = 0;
            decimal dVat = 0;
            long lVatType = 0;
            // Rows per page. Row n is drawn at 170 + n * 25, so 8 rows fill the band from 170 to
            // 370.
            int iLineForItem = 8;
            int iWidthAvailable = 0;
            int iColName = 0;
            int iColText = 0;
            int iColXStart = 0;
            int iColWidth = 0;
            int iColumnStart = 0;
            int iCount_AC_M = 0;
            int iCountPaperRefill = 0;

            long lLineType;
            long lThisBuyNumber = 0;
            long lDocNumber = 0;
            long lCredit = 0;
            DateTime dtDueDate;
            DateTime dtDateTime;

            //Temp  
            string strBillNumber = "";
            string strComment = "";
            string strItem = "";
            string strProductCode = "";
            string strBarcode = "";
            string strProductName = "";
            string strProductColorName = "";
            string strProductSizeName = "";
            string strNumber = "";
            string strUnitName = "";
            string strPriceBD = "";
            string strDiscount = "";
            string strPrice = "";
            string strSumPrice = "";
            RectangleF rRect;
            string[] lines = null;
            string PathImage = "";
            Image myImage = null;
            float iImageWidth = 0;
            float iImageHeight = 0;
            float fOffsetX = 0;
            float fOffsetY = 0;

            Font myFont = null;
            Font myFont2 = null;
            Font myFont3 = null;
            // Table font for item rows and for the measuring in FillValueInPrintDataSet. It stays
            // in myFont while myFont2 is reused for labels.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out CurS, out myFont);

            // The sheet is laid out on a grid 901 units wide and 551 high, so coordinates from 0
            // to 900 fit the printable area.
            myX_Size = (float)ev.Graphics.VisibleClipBounds.Width / 901;
            // Each vertical layout unit is the printable height divided by 551.
            myY_Size = (float)ev.Graphics.VisibleClipBounds.Height / 551;
            
            //Get data for this buy number
            lThisBuyNumber = Convert.ToInt32(BuyPrintDataSet.Tables["Buy"].Rows[0]["BuyNumber"]);
            // The header fields are read again on every page. Only the row area changes from page
            // to page.
            lDocNumber = Convert.ToInt32(BuyPrintDataSet.Tables["Buy"].Rows[0]["DocNumber"]);
            dPercentVat = Convert.ToDecimal(BuyPrintDataSet.Tables["Buy"].Rows[0]["PercentVat"]);
            strBillNumber = Convert.ToString(BuyPrintDataSet.Tables["Buy"].Rows[0]["BillNumber"]).TrimEnd();
            dTotalPrice = Convert.ToDecimal(BuyPrintDataSet.Tables["Buy"].Rows[0]["TotalPrice"]);
            TotalMoney = Convert.ToDecimal(BuyPrintDataSet.Tables["Buy"].Rows[0]["Money"]);
            dPriceBV = Convert.ToDecimal(BuyPrintDataSet.Tables["Buy"].Rows[0]["PriceBV"]);
            lVatType = Convert.ToInt32(BuyPrintDataSet.Tables["Buy"].Rows[0]["VatType"]);

            dtDateTime = Convert.ToDateTime(BuyPrintDataSet.Tables["Buy"].Rows[0]["DateTime"]);
            lCredit = Convert.ToInt32(BuyPrintDataSet.Tables["Buy"].Rows[0]["Credit"]);
            dtDueDate = Convert.ToDateTime(BuyPrintDataSet.Tables["Buy"].Rows[0]["DueDate"]);
            strComment = Convert.ToString(BuyPrintDataSet.Tables["Buy"].Rows[0]["Comment"]).TrimEnd();
            
            // Runs one supplier query for each page printed.
            GetSupplierData(lBuyNumber, lBranchNumber);

            iColName = 0;
            // iColName is the x where the name column starts: the total width of the shown item,
            // code and barcode columns. With the defaults only Item is shown, so it is 40.
            if (m_bShowItem == true) { iColName += m_iColumnItemWidth; }
            if (m_bShowProductCode == true) { iColName += m_iColumnProductCodeWidth; }
            if (m_bShowBarcode == true) { iColName += m_iColumnBarcodeWidth; }
            // Right edge for serial and set-text rows, at the start of the sum column. With the
            // default 90 it is 810.
            iColText = 900 - m_iColumnSumPriceWidth;
            myLongItemType = iLineForItem;
            // Width given to FillValueInPrintDataSet for wrapping and serial columns: the space
            // left of the sum column, after the leading columns and the indent.
            iWidthAvailable = iColText - iColName;
            // With the defaults: 810 - 40 = 770, minus the 20-unit indent gives 750 units.
            iWidthAvailable -= iParagraphWidth;
            //Read Database To PrintDataSet
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                // Filled only on the first page of a buy. Later pages reuse the same rows.
                FillValueInPrintDataSet(ev, myX_Size, myY_Size, myFont, iWidthAvailable);
            }

            //Compute paper need for this product
            if (myLongItemType != 0)
            {
                // Pages needed is the row count divided by rows per page, rounded up. For example,
                // 19 rows at 8 per page give 2 full pages plus 3 rows, so 3 pages.
                iCountPaperRefill = (int)(PrintDataSet.Tables["Print"].Rows.Count / myLongItemType);
                // An exact multiple adds no extra page. For example, 16 rows at 8 per page give 2
                // pages.
                if ((PrintDataSet.Tables["Print"].Rows.Count % myLongItemType) > 0)
                {
                    iCountPaperRefill = iCountPaperRefill + 1;
                }
            }
            else
            {
                // Fallback for a zero row limit, which would otherwise divide by zero.
                iCountPaperRefill = 1;
            }

            //Print Logo Image
            try
            {
                PathImage = System.IO.Directory.GetCurrentDirectory();
                // A missing or unreadable logo file leaves myImage null, and the page is drawn
                // without it.
                myImage = System.Drawing.Image.FromFile(PathImage + "\\" + myClass.m_strLogoImageName);
            }
            catch { }
            if (myImage != null)
            {
                // As on the receipt, these two hold the image height and width in swapped names
                // and are passed back to DrawImage in the same swapped order.
                iImageWidth = myImage.Height;
                iImageHeight = myImage.Width;
                float fMaxWidth = 100;
                float fMaxHeight = 65;
                // The limits are the 65-high and 100-wide box converted to device units. For
                // example, with a scale of 1 an image 130 high and 100 wide becomes 65 high and 50
                // wide.
                if (iImageWidth > (myY_Size * fMaxHeight))
                {
                    iImageHeight = ((myY_Size * fMaxHeight * iImageHeight) / iImageWidth);
                    iImageWidth = myY_Size * fMaxHeight;
                }
                if (iImageHeight > (myX_Size * fMaxWidth))
                {
                    iImageWidth = (((myX_Size * fMaxWidth) * iImageWidth) / iImageHeight);
                    iImageHeight = myX_Size * fMaxWidth;
                }

                // Centers the scaled logo inside its 100 by 65 unit box.
                if (iImageHeight < (myX_Size * fMaxWidth))
                {
                    // For example, a 50-wide image in a 100-wide box gets an offset of (100 - 50)
                    // / 2 = 25, with a scale of 1.
                    fOffsetX = ((myX_Size * fMaxWidth) - iImageHeight) / 2;
                }
                if (iImageWidth < (myY_Size * fMaxHeight))
                {
                    fOffsetY = ((myY_Size * fMaxHeight) - iImageWidth) / 2;
                }
                // Drawn from (1, 1) plus the centering offsets, at the scaled size worked out
                // above.
                ev.Graphics.DrawImage(myImage, (myX_Size * 1) + fOffsetX, (myY_Size * 1) + fOffsetY, (float)iImageHeight, (float)iImageWidth);
            }

            //Print shop
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out CurS, out myFont2);
            strL2 = "";
            // The shop line shows the name, then the ShopBranchName label and branch name in
            // parentheses. With no shop name it shows the branch name alone.
            strL2 = sShopName;
            if (sBranchName != "")
            {
                if (strL2 != "")
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopBranchName", m_fFontLevel, out CurS, out myFont3);
                    // The branch label font goes into myFont3 and is not used, so the whole line
                    // uses the ShopName font.
                    strL2 = strL2 + " (" + CurS + " " + sBranchName + ")";
                }
                else
                {
                    strL2 = sBranchName;
                }
            }
            // Starts at x 105, just right of the 100-unit logo box, and ends at 630 where the
            // document column begins.
            rRect = new RectangleF(myX_Size * 105, myY_Size * 1, myX_Size * 525, myY_Size * 30);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out CurS, out myFont2);
            // Address, phone, fax and tax ID are joined with spaces into one block of up to two
            // lines, drawn in the ShopAddress font.
            strL2 = sShopAddress;
            if (sShopTel != "")
            {
                if (strL2 != "") { strL2 += " "; }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out CurS, out myFont3);
                strL2 = strL2 + CurS + " : " + sShopTel;
            }
            if (sShopFax != "")
            {
                if (strL2 != "") { strL2 += " "; }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out CurS, out myFont3);
                strL2 = strL2 + CurS + " : " + sShopFax;
            }
            if (sShopTaxCode != "")
            {
                if (strL2 != "") { strL2 += " "; }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out CurS, out myFont3);
                strL2 = strL2 + CurS + " : " + sShopTaxCode; //Tax ID
            }
            rRect = new RectangleF(myX_Size * 105, myY_Size * 27, myX_Size * 525, myY_Size * 45);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 2);

            //Print page title
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            // The title is centered across 0 to 630, the part of the page left of the document
            // number column.
            rRect = new RectangleF(myX_Size * 1, myY_Size * 73, myX_Size * 630, myY_Size * 30);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfCenter, 1);

            //Print page count
            iCountPage++;
            // The page label appears only when the buy needs more than one page, for example "Page
            // 2 / 3" using the Page entry text.
            if (iCountPaperRefill > 1)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS + " " + iCountPage + " / " + iCountPaperRefill;
                rRect = new RectangleF(myX_Size * 840, myY_Size * 1, myX_Size * 60, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
            }
            //Print Doc Number
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            // Document labels start at x 630 in 70 units, and their values start at x 725 in 175
            // units, in rows 20 units apart.
            rRect = new RectangleF(myX_Size * 630, myY_Size * 1, myX_Size * 70, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            strL2 = "";
            strL2 += lDocNumber.ToString();
            rRect = new RectangleF(myX_Size * 725, myY_Size * 1, myX_Size * 175, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            // The sheets always show both the document number and the invoice number. The invoice
            // value is blank when the buy has no bill number.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "InvoiceNo", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            rRect = new RectangleF(myX_Size * 630, myY_Size * 20, myX_Size * 70, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);            
            strL2 = "";
            strL2 += strBillNumber;
            rRect = new RectangleF(myX_Size * 725, myY_Size * 20, myX_Size * 175, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            //Print Date
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DateTime", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            rRect = new RectangleF(myX_Size * 630, myY_Size * 40, myX_Size * 70, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            // Only the date is printed, in dd/MM/yyyy form, with no time.
            strL2 = dtDateTime.ToString("dd/MM/yyyy");
            rRect = new RectangleF(myX_Size * 725, myY_Size * 40, myX_Size * 175, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            //Print Credit
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Credit", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            rRect = new RectangleF(myX_Size * 630, myY_Size * 60, myX_Size * 70, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            // A positive credit shows the number of days and the due date. Zero or less shows the
            // CreditCash text.
            if (lCredit > 0)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditDay", m_fFontLevel, out CurS, out myFont3);
                strL2 = lCredit.ToString() + " " + CurS;
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditDueDate", m_fFontLevel, out CurS, out myFont3);
                // With 30 days this reads like "30 days (due date label and dd/MM/yyyy)", built
                // from the CreditDay and CreditDueDate entry texts.
                strL2 = strL2 + " (" + CurS + " " + dtDueDate.ToString("dd/MM/yyyy") + ")";
            }
            else
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditCash", m_fFontLevel, out CurS, out myFont3);
                strL2 = CurS;
            }
            rRect = new RectangleF(myX_Size * 725, myY_Size * 60, myX_Size * 175, myY_Size * 25);
            // Drawn with the Credit font in myFont2. The day and due-date fonts went to myFont3
            // and are not used.
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);

            //Print SUPPIER
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierName", m_fFontLevel, out CurS, out myFont2);
            // The supplier block sits on the left at y 100 and 120, and the phone sits in the
            // right column beside it. The supplier branch name is not added on this sheet.
            strL2 = CurS;
            rRect = new RectangleF(myX_Size * 1, myY_Size * 100, myX_Size * 60, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            strL2 = "";
            strL2 = sSupplierName;
            rRect = new RectangleF(myX_Size * 65, myY_Size * 100, myX_Size * 560, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierTel", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            rRect = new RectangleF(myX_Size * 630, myY_Size * 100, myX_Size * 70, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            strL2 = "";
            strL2 = sSupplierTel;
            // Phone and mobile are joined with ", ". With only a mobile, the field shows the
            // mobile alone.
            if (sSupplierMobile != "")
            {
                if (strL2 != "") { strL2 += ", "; }
                strL2 += sSupplierMobile;
            }
            rRect = new RectangleF(myX_Size * 725, myY_Size * 100, myX_Size * 175, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierAddress", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            rRect = new RectangleF(myX_Size * 1, myY_Size * 120, myX_Size * 60, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            strL2 = sSupplierAddress;
            // The address gets one line across 835 units of width.
            rRect = new RectangleF(myX_Size * 65, myY_Size * 120, myX_Size * 835, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);

            //Print Header Column Product
            iCount_AC_M = 0;
            // Header cells start 2 units inside their column and are 2 units narrower, so
            // neighboring texts do not touch. Numeric headers are right-aligned to match the row
            // values below.
            if (m_bShowItem == true)
            {
                //Item
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 145, myX_Size * (m_iColumnItemWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
                // iCount_AC_M is the running x position. Each shown column adds its width, so
                // hidden columns take no space and the rest close up.
                iCount_AC_M = iCount_AC_M + m_iColumnItemWidth;
            }
            if (m_bShowProductCode == true)
            {
                //ProductCode
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 145, myX_Size * (m_iColumnProductCodeWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode == true)
            {
                //Barcode
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 145, myX_Size * (m_iColumnBarcodeWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnBarcodeWidth;
            }
            if (m_bShowName == true)
            {
                //Name or Remark
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 145, myX_Size * (m_iColumnNameWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnNameWidth;
            }
            if (m_bShowProductColor == true)
            {
                //Product Color Name
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductColorName", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 145, myX_Size * (m_iColumnProductColorWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnProductColorWidth;
            }
            if (m_bShowProductSize == true)
            {
                //Product Size Name
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductSizeName", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 145, myX_Size * (m_iColumnProductSizeWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnProductSizeWidth;
            }
            if (m_bShowNumber == true)
            {
                //Number
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 145, myX_Size * (m_iColumnNumberWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnNumberWidth;
            }
            if (m_bShowUnit == true)
            {
                //Unit
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 145, myX_Size * (m_iColumnUnitWidth - 2), myY_Size * 25);
                // The unit header is centered, matching the centered unit values in the rows.
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfCenter, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnUnitWidth;
            }
            if (m_bShowPricePerUnit == true)
            {
                //Price per Unit
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceBeforeDiscount", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 145, myX_Size * (m_iColumnPricePerUnitWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnPricePerUnitWidth;
            }
            if (m_bShowDiscount == true)
            {
                //Discount Percent
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadDiscount", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 145, myX_Size * (m_iColumnDiscountWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnDiscountWidth;
            }
            if (m_bShowPrice == true)
            {
                //Price
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceAfterDiscount", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 145, myX_Size * (m_iColumnPriceWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnPriceWidth;
            }
            if (m_bShowSumPrice == true)
            {
                //Sum Price
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadSumPrice", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 145, myX_Size * (m_iColumnSumPriceWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnSumPriceWidth;
            }

            //If have comment show comment before page end
            if (strComment != "")
            {
                // The comment label and text are drawn on every page of the buy, not only on the
                // last one.
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                // The comment sits in the box below the table rows: 170 + 9 * 25 = 395 for the
                // label and 420 for the text.
                rRect = new RectangleF(myX_Size * 1, myY_Size * (170 + ((iLineForItem + 1) * 25)), myX_Size * 597, myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
                strL2 = "-" + strComment;
                rRect = new RectangleF(myX_Size * 1, myY_Size * (170 + ((iLineForItem + 2) * 25)), myX_Size * 597, myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            }

            //Print Buy signator
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BuySignature", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            // Signature captions sit in 150-unit boxes at the bottom. The line is drawn along the
            // top edge of each box, at y 505.
            rRect = new RectangleF(myX_Size * 1, myY_Size * 505, myX_Size * 150, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfCenter, 1);
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * 505, myX_Size * 150, myY_Size * 505);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Approver", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            rRect = new RectangleF(myX_Size * 200, myY_Size * 505, myX_Size * 150, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfCenter, 1);
            ev.Graphics.DrawLine(myPen, myX_Size * 200, myY_Size * 505, myX_Size * 350, myY_Size * 505);

            //Print This Paper
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out CurS, out myFont2);
            // Cleared in the loop when the page is full. The loop also stops when the rows run
            // out.
            bPageSwitch = true;
            iCountLine = 0;  //iCountLine is number of line through print in on one bill.
            // The non-short-circuit & evaluates both sides each time. Rows are taken from
            // iCountItem onward, so a second page starts after the last row of the first.
            while (((iCountItem) < (PrintDataSet.Tables["Print"].Rows.Count)) & (bPageSwitch))
            {
                //Get Data From DataSet And Temp Value In Variable hear
                lLineType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                // All cell values are read for every row type. Each branch below uses only the
                // ones it needs.
                strItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();  //ไอเท็ม
                strProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();  //รหัสสินค้า
                strBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();  //Barcode
                strProductName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] != System.DBNull.Value)
                {
                    strProductColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] != System.DBNull.Value)
                {
                    strProductSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    strProductSizeName = "";
                }
                strNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                strUnitName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
                strPriceBD = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
                strDiscount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();
                strPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
                strSumPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();
                //End tempt value in variable

                if (lLineType == 1)
                {
                    //Product Line
                    iCount_AC_M = 0;
                    // Main item rows draw every shown column in the header order and widths, so
                    // values line up under their headers.
                    if (m_bShowItem == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnItemWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strItem, myFont, sfRight, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnProductCodeWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strProductCode, myFont, sfLeft, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnBarcodeWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strBarcode, myFont, sfLeft, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnBarcodeWidth;
                    }
                    if (m_bShowName == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnNameWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strProductName, myFont, sfLeft, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnNameWidth;
                    }
                    if (m_bShowProductColor == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnProductColorWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strProductColorName, myFont, sfLeft, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnProductColorWidth;
                    }
                    if (m_bShowProductSize == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnProductSizeWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strProductSizeName, myFont, sfLeft, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnProductSizeWidth;
                    }
                    if (m_bShowNumber == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnNumberWidth - 2), myY_Size * 25);
                        // Quantities are right-aligned, like the money columns, so digits line up.
                        myClass.myDrawString(ev.Graphics, rRect, strNumber, myFont, sfRight, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnNumberWidth;
                    }
                    if (m_bShowUnit == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnUnitWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strUnitName, myFont, sfCenter, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnUnitWidth;
                    }
                    if (m_bShowPricePerUnit == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnPricePerUnitWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strPriceBD, myFont, sfRight, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnPricePerUnitWidth;
                    }
                    if (m_bShowDiscount == true)
                    {
                        // For example, "50.00/10%" splits into two parts, drawn on two 20-unit
                        // lines at y offsets 167 and 178 within the row. A discount without '/' is
                        // drawn once, centered in the row.
                        lines = strDiscount.Split('/');
                        if (lines.Length == 1)
                        {
                            rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnDiscountWidth - 2), myY_Size * 25);
                            myClass.myDrawString(ev.Graphics, rRect, strDiscount, myFont, sfRight, 1);
                        }
                        else
                        {
                            rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (167 + (iCountLine * 25)), myX_Size * (m_iColumnDiscountWidth - 2), myY_Size * 20);
                            myClass.myDrawString(ev.Graphics, rRect, lines[0], myFont, sfRight, 1);
                            rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (178 + (iCountLine * 25)), myX_Size * (m_iColumnDiscountWidth - 2), myY_Size * 20);
                            myClass.myDrawString(ev.Graphics, rRect, lines[1], myFont, sfRight, 1);
                        }
                        iCount_AC_M = iCount_AC_M + m_iColumnDiscountWidth;
                    }
                    if (m_bShowPrice == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnPriceWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strPrice, myFont, sfRight, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnPriceWidth;
                    }
                    if (m_bShowSumPrice == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnSumPriceWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strSumPrice, myFont, sfRight, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnSumPriceWidth;
                    }
                }
                else if (lLineType == 2 || lLineType == 5 || lLineType == 7)
                {
                    string[] sAColumn;
                    // Each tab-separated piece is one bracketed serial from
                    // FillValueInPrintDataSet.
                    sAColumn = strProductName.Split('\t');
                    // Serial and set-text rows start after the item, code and barcode columns,
                    // plus an indent of iParagraphWidth.
                    iColXStart = iColName + iParagraphWidth;
                    // With the defaults the start is 40 + 20 = 60 and the width is 810 - 60 - 5 =
                    // 745.
                    iColWidth = iColText - iColXStart - 5;
                    for (int i = 0; i < sAColumn.Length; i++)
                    {
                        strL2 = sAColumn[i];
                        if (iMaxSNPerLine != 0)
                        {
                            // Each serial gets an equal share of the text width, using integer
                            // division. For example, 500 / 4 = 125 units apart.
                            iColumnStart = iColXStart + ((iColWidth / iMaxSNPerLine) * i);
                        }
                        else
                        {
                            iColumnStart = iColXStart;
                        }
                        // Drawn with DrawString directly, using the left format with NoClip.
                        ev.Graphics.DrawString(strL2, myFont, System.Drawing.Brushes.Black, new RectangleF(myX_Size * iColumnStart, myY_Size * (170 + (iCountLine * 25)), myX_Size * iColWidth, myY_Size * 25), sfLeft);
                    }
                }
                else if (lLineType == 3)
                {
                    // Wrapped set text uses the same indented start and width as the serial rows,
                    // so it lines up under the parent name.
                    iColXStart = iColName + iParagraphWidth;
                    iColWidth = iColText - iColXStart - 5;
                    strL2 = strProductName;
                    ev.Graphics.DrawString(strL2, myFont, System.Drawing.Brushes.Black, new RectangleF(myX_Size * iColXStart, myY_Size * (170 + (iCountLine * 25)), myX_Size * iColWidth, myY_Size * 25), sfLeft);
                }
                else if (lLineType == 4)
                {
                    //Set Line Text
                    if (m_bShowName == true)
                    {
                        // The item column is skipped but its width is counted, so code and barcode
                        // still line up with the header. Members print no item number.
                        iCount_AC_M = 0;
                        if (m_bShowItem == true)
                        {
                            iCount_AC_M = iCount_AC_M + m_iColumnItemWidth;
                        }
                        if (m_bShowProductCode == true)
                        {
                            rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnProductCodeWidth - 2), myY_Size * 25);
                            myClass.myDrawString(ev.Graphics, rRect, strProductCode, myFont, sfLeft, 1);
                            iCount_AC_M = iCount_AC_M + m_iColumnProductCodeWidth;
                        }
                        if (m_bShowBarcode == true)
                        {
                            rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnBarcodeWidth - 2), myY_Size * 25);
                            myClass.myDrawString(ev.Graphics, rRect, strBarcode, myFont, sfLeft, 1);
                            iCount_AC_M = iCount_AC_M + m_iColumnBarcodeWidth;
                        }

                        // The set member name always starts at the end of the leading columns,
                        // whichever of them were drawn.
                        iCount_AC_M = iColName;
                        // The member name follows a "- " marker, showing that it belongs to the
                        // set item above.
                        strL2 = "- " + strProductName;
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnNameWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strL2, myFont, sfLeft, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnNameWidth;

                        if (m_bShowProductColor == true)
                        {
                            // Member cells are drawn only when they hold text, but their widths
                            // always advance the position.
                            if (strProductColorName != "")
                            {
                                strL2 = strProductColorName;
                                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnProductColorWidth - 2), myY_Size * 25);
                                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont, sfLeft, 1);
                            }
                            iCount_AC_M = iCount_AC_M + m_iColumnProductColorWidth;
                        }
                        if (m_bShowProductSize == true)
                        {
                            if (strProductSizeName != "")
                            {
                                strL2 = strProductSizeName;
                                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnProductSizeWidth - 2), myY_Size * 25);
                                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont, sfLeft, 1);
                            }
                            iCount_AC_M = iCount_AC_M + m_iColumnProductSizeWidth;
                        }
                        if (m_bShowNumber == true)
                        {
                            if (strNumber != "")
                            {
                                strL2 = strNumber;
                                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnNumberWidth - 2), myY_Size * 25);
                                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont, sfRight, 1);
                            }
                            iCount_AC_M = iCount_AC_M + m_iColumnNumberWidth;
                        }
                        if (m_bShowUnit == true)
                        {
                            // The unit is drawn only when a quantity is present, so an empty
                            // member line stays blank.
                            if (strNumber != "")
                            {
                                strL2 = strUnitName;
                                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnUnitWidth - 2), myY_Size * 25);
                                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont, sfCenter, 1);
                            }
                            iCount_AC_M = iCount_AC_M + m_iColumnUnitWidth;
                        }
                        // Among the money columns, member rows draw only the Price cell, and only
                        // when FillValueInPrintDataSet filled it. That happens with iPrintSetType
                        // 2.
                        if (m_bShowPrice == true)
                        {
                            if (strPrice != "")
                            {
                                strL2 = strPrice;
                                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (170 + (iCountLine * 25)), myX_Size * (m_iColumnPriceWidth - 2), myY_Size * 25);
                                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont, sfRight, 1);
                            }
                            iCount_AC_M = iCount_AC_M + m_iColumnPriceWidth;
                        }
                    }
                }
                // Every row uses one slot, including a member row left blank because the name
                // column is hidden.
                iCountItem++;
                // After iLineForItem rows the loop stops. The remaining rows go on the next page,
                // because iCountItem keeps its value between PrintPage calls.
                if (iCountLine < (iLineForItem - 1))
                {
                    // The next row goes one 25-unit slot lower. After the 8th row, bPageSwitch
                    // ends the loop and iCountLine is left for the next page to reset.
                    iCountLine++;
                }
                else
                {
                    bPageSwitch = false;
                }
            }
            //ลากเส้น
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * 145, myX_Size * 900, myY_Size * 145);
            // Lines at 145 and 170 frame the column header band.
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * 170, myX_Size * 900, myY_Size * 170);
            // Bottom of the row area: 170 + 8 * 25 = 370. The box under it, out to x 597, holds
            // the amount in words or the comment.
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * (170 + (iLineForItem * 25)), myX_Size * 900, myY_Size * (170 + (iLineForItem * 25)));
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * (170 + ((iLineForItem + 1) * 25)), myX_Size * 597, myY_Size * (170 + ((iLineForItem + 1) * 25)));
            // Vertical lines at x 1 and x 597 close the box between 370 and 395 on both sides.
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * (170 + (iLineForItem * 25)), myX_Size * 1, myY_Size * (170 + ((iLineForItem + 1) * 25)));
            ev.Graphics.DrawLine(myPen, myX_Size * 597, myY_Size * (170 + (iLineForItem * 25)), myX_Size * 597, myY_Size * (170 + ((iLineForItem + 1) * 25)));

            // Totals are drawn only on the last page of the current buy.
            if (iCountPage == iCountPaperRefill)
            {
                // Totals labels start at x 650, and values are right-aligned in the 150 units from
                // x 750.
                if (dPercentVat == 0)
                {
                    //Print Sum Money
                    DiffMoney = TotalMoney - dPriceBV;
                    // Without VAT there are three lines at 370, 395 and 420: money, difference and
                    // price before VAT.
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalAmount", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (170 + (iLineForItem * 25)));
                    strL2 = TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF TotalAmountRect = new RectangleF(myX_Size * 750, myY_Size * (170 + (iLineForItem * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, TotalAmountRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillDiscount", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (170 + ((iLineForItem + 1) * 25)));
                    // On the sheets the difference keeps its sign and always uses the BillDiscount
                    // label. For example, 1,000.00 - 1,050.00 prints as -50.00.
                    strL2 = DiffMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF BillDiscountRect = new RectangleF(myX_Size * 750, myY_Size * (170 + ((iLineForItem + 1) * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, BillDiscountRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Total", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (170 + ((iLineForItem + 2) * 25)));
                    // Without VAT, the Total line shows the price before VAT.
                    strL2 = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF TotalRect = new RectangleF(myX_Size * 750, myY_Size * (170 + ((iLineForItem + 2) * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, TotalRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out CurS, out myFont2);
                    // The amount in words is built from the last formatted total string, which
                    // must be set just before this call.
                    strL2 = myClass.StringToMoneyString(strL2);
                    // The amount in words is centered in a 550-unit box at y 370, inside the box
                    // drawn at the bottom of the row area.
                    rRect = new RectangleF(myX_Size * 1, myY_Size * (170 + (iLineForItem * 25)), myX_Size * 550, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, rRect, sfCenter);
                }
                else
                {
                    if (lVatType == 0)
                    {
                        // The choice between the price before VAT and the total including VAT
                        // works the same way as on the receipt.
                        DiffMoney = TotalMoney - dPriceBV;
                    }
                    else
                    {
                        DiffMoney = TotalMoney - dTotalPrice;
                    }
                    // With VAT there are five lines, from 370 down to 470: money, difference,
                    // total before VAT, VAT and grand total.
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalAmount", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (170 + (iLineForItem * 25)));
                    strL2 = TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF TotalAmountRect = new RectangleF(myX_Size * 750, myY_Size * (170 + (iLineForItem * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, TotalAmountRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillDiscount", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (170 + ((iLineForItem + 1) * 25)));
                    strL2 = DiffMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF DiffMoneyRect = new RectangleF(myX_Size * 750, myY_Size * (170 + ((iLineForItem + 1) * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, DiffMoneyRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Total", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (170 + ((iLineForItem + 2) * 25)));
                    strL2 = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF TotalRect = new RectangleF(myX_Size * 750, myY_Size * (170 + ((iLineForItem + 2) * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, TotalRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "VAT", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS + " " + dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (170 + ((iLineForItem + 3) * 25)));
                    // For example, a total of 1,070.00 and a price before VAT of 1,000.00 give a
                    // VAT of 70.00.
                    dVat = dTotalPrice - dPriceBV;   //Calculate VAT
                    strL2 = dVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF VATRect = new RectangleF(myX_Size * 750, myY_Size * (170 + ((iLineForItem + 3) * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, VATRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (170 + ((iLineForItem + 4) * 25)));
                    strL2 = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF GrandTotalRect = new RectangleF(myX_Size * 750, myY_Size * (170 + ((iLineForItem + 4) * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, GrandTotalRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out CurS, out myFont2);
                    // Here strL2 holds the grand total text, so the words describe the amount
                    // including VAT.
                    strL2 = myClass.StringToMoneyString(strL2);
                    rRect = new RectangleF(myX_Size * 1, myY_Size * (170 + (iLineForItem * 25)), myX_Size * 550, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, rRect, sfCenter);
                }
            }


            // When all rows of this buy are printed, either load the next buy and ask for another
            // page, or reset every counter back to the first buy. The reset lets the same document
            // be printed again, for example from the preview dialog.
            if (iCountItem >= (PrintDataSet.Tables["Print"].Rows.Count))
            {
                // Only lBuyNumberArray's length is tested, and the branch array is read at the
                // same index.
                if (iCountBuy < lBuyNumberArray.Length - 1)
                {
                    // The next buy starts on a new page. iCountPage goes back to 0, so its page
                    // numbering starts again at 1.
                    ev.HasMorePages = true;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountBuy++;
                    iCountItem = 0;
                    // Clearing the rows makes the next page rebuild the Print table from the new
                    // buy's details.
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountBuy];
                    lBuyNumber = lBuyNumberArray[iCountBuy];                    
                    GetBuyData();
                }
                else
                {
                    // HasMorePages false ends the job. The counters are reset and the first buy is
                    // reloaded, leaving the instance ready to print again.
                    ev.HasMorePages = false;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountBuy = 0;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountBuy];
                    lBuyNumber = lBuyNumberArray[iCountBuy];                    
                    GetBuyData();
                }
            }
            else
            {
                // Rows of this buy remain, so the next page continues from iCountItem.
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// Draws one 9x11 page of up to 28 rows for the current buy. The flow matches the 9x5.5
        /// handler, with a taller grid, a wider logo box, a different header layout and the
        /// supplier tax ID beside the phone.
        /// </summary>
        private void PD_PrintPage9x11(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            bool bPageSwitch;
            float myX_Size, myY_Size;
            string CurS = "";
            string strL2;
            decimal DiffMoney = 0;

            Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            decimal TotalMoney;

            long myLongItemType;
            decimal dPercentVat = 0;
            decimal dTotalPrice = 0;
            decimal dPriceBV = 0;
            decimal dVat = 0;
            long lVatType = 0;
            // 28 rows starting at y 210 end at 910. The totals take up to 910 + 4 * 25 = 1010,
            // above the signatures at 1055.
            int iLineForItem = 28;
            int iWidthAvailable = 0;
            int iColName = 0;
            int iColText = 0;
            int iColXStart = 0;
            int iColWidth = 0;
            int iColumnStart = 0;
            int iCount_AC_M = 0;
            int iCountPaperRefill = 0;

            long lLineType;
            long lThisBuyNumber = 0;
            long lDocNumber = 0;
            long lCredit = 0;
            DateTime dtDueDate;
            DateTime dtDateTime;

            //Temp  
            string strBillNumber = "";
            string strComment = "";
            string strItem = "";
            string strProductCode = "";
            string strBarcode = "";
            string strProductName = "";
            string strProductColorName = "";
            string strProductSizeName = "";
            string strNumber = "";
            string strUnitName = "";
            string strPriceBD = "";
            string strDiscount = "";
            string strPrice = "";
            string strSumPrice = "";

            RectangleF rRect;
            string[] lines = null;
            string PathImage = "";
            Image myImage = null;

            float iImageWidth = 0;
            float iImageHeight = 0;
            float fOffsetX = 0;
            float fOffsetY = 0;

            Font myFont = null;
            Font myFont2 = null;
            Font myFont3 = null;
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out CurS, out myFont);

            // The taller sheet uses a grid of 901 by 1101 units.
            myX_Size = (float)ev.Graphics.VisibleClipBounds.Width / 901;
            // A taller grid, 1101 units high, while the row height stays 25 units.
            myY_Size = (float)ev.Graphics.VisibleClipBounds.Height / 1101;
            
            //Get data for this buy number
            lThisBuyNumber = Convert.ToInt32(BuyPrintDataSet.Tables["Buy"].Rows[0]["BuyNumber"]);
            lDocNumber = Convert.ToInt32(BuyPrintDataSet.Tables["Buy"].Rows[0]["DocNumber"]);
            dPercentVat = Convert.ToDecimal(BuyPrintDataSet.Tables["Buy"].Rows[0]["PercentVat"]);
            strBillNumber = Convert.ToString(BuyPrintDataSet.Tables["Buy"].Rows[0]["BillNumber"]).TrimEnd();
            dTotalPrice = Convert.ToDecimal(BuyPrintDataSet.Tables["Buy"].Rows[0]["TotalPrice"]);
            TotalMoney = Convert.ToDecimal(BuyPrintDataSet.Tables["Buy"].Rows[0]["Money"]);
            dPriceBV = Convert.ToDecimal(BuyPrintDataSet.Tables["Buy"].Rows[0]["PriceBV"]);
            lVatType = Convert.ToInt32(BuyPrintDataSet.Tables["Buy"].Rows[0]["VatType"]);

            dtDateTime = Convert.ToDateTime(BuyPrintDataSet.Tables["Buy"].Rows[0]["DateTime"]);
            lCredit = Convert.ToInt32(BuyPrintDataSet.Tables["Buy"].Rows[0]["Credit"]);
            dtDueDate = Convert.ToDateTime(BuyPrintDataSet.Tables["Buy"].Rows[0]["DueDate"]);
            strComment = Convert.ToString(BuyPrintDataSet.Tables["Buy"].Rows[0]["Comment"]).TrimEnd();
            
            // As on the smaller sheet, the supplier query runs again for every page.
            GetSupplierData(lBuyNumber, lBranchNumber);

            iColName = 0;
            if (m_bShowItem == true) { iColName += m_iColumnItemWidth; }
            if (m_bShowProductCode == true) { iColName += m_iColumnProductCodeWidth; }
            if (m_bShowBarcode == true) { iColName += m_iColumnBarcodeWidth; }
            iColText = 900 - m_iColumnSumPriceWidth;
            myLongItemType = iLineForItem;
            // The taller sheet reserves 5 more units than the smaller sheet when computing this
            // width.
            iWidthAvailable = iColText - iColName - 5;
            // With the defaults: 810 - 40 - 5 = 765, minus 20 gives 745. That equals the width the
            // serial rows below use: 810 - 60 - 5.
            iWidthAvailable -= iParagraphWidth;
            //Read Database To PrintDataSet

            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                FillValueInPrintDataSet(ev, myX_Size, myY_Size, myFont, iWidthAvailable);
            }

            //Compute paper need for this product
            if (myLongItemType != 0)
            {
                // Same rounding up as on the smaller sheet, with 28 rows per page. For example, 30
                // rows give 2 pages.
                iCountPaperRefill = (int)(PrintDataSet.Tables["Print"].Rows.Count / myLongItemType);
                // Rounds up the same way as the smaller sheet, so an exact multiple such as 56
                // rows gives 2 pages.
                if ((PrintDataSet.Tables["Print"].Rows.Count % myLongItemType) > 0)
                {
                    iCountPaperRefill = iCountPaperRefill + 1;
                }
            }
            else
            {
                iCountPaperRefill = 1;
            }

            //Print Logo Image
            try
            {
                PathImage = System.IO.Directory.GetCurrentDirectory();
                myImage = System.Drawing.Image.FromFile(PathImage + "\\" + myClass.m_strLogoImageName);
            }
            catch { }
            if (myImage != null)
            {
                // The logo box is 150 wide and 65 high here, and it is drawn 5 units from the top.
                float fMaxWidth = 150;
                float fMaxHeight = 65;

                iImageWidth = myImage.Height;
                iImageHeight = myImage.Width;

                if (iImageWidth > (myY_Size * fMaxHeight))
                {
                    iImageHeight = ((myY_Size * fMaxHeight * iImageHeight) / iImageWidth);
                    iImageWidth = myY_Size * fMaxHeight;
                }
                if (iImageHeight > (myX_Size * fMaxWidth))
                {
                    iImageWidth = (((myX_Size * fMaxWidth) * iImageWidth) / iImageHeight);
                    iImageHeight = myX_Size * fMaxWidth;
                }
                // Centers the logo inside its 150 by 65 unit box.
                if (iImageHeight < (myX_Size * fMaxWidth))
                {
                    // For example, a 90-wide logo in the 150-unit box gets an offset of (150 - 90)
                    // / 2 = 30, with a scale of 1.
                    fOffsetX = ((myX_Size * fMaxWidth) - iImageHeight) / 2;
                }
                if (iImageWidth < (myY_Size * fMaxHeight))
                {
                    fOffsetY = ((myY_Size * fMaxHeight) - iImageWidth) / 2;
                }
                ev.Graphics.DrawImage(myImage, (myX_Size * 1) + fOffsetX, (myY_Size * 5) + fOffsetY, (float)iImageHeight, (float)iImageWidth);
            }

            //Print shop
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out CurS, out myFont2);
            strL2 = sShopName;
            if (sBranchName != "")
            {
                if (strL2 != "")
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopBranchName", m_fFontLevel, out CurS, out myFont3);
                    strL2 = strL2 + " (" + CurS + " " + sBranchName + ")"; //สาขา
                }
                else
                {
                    strL2 = sBranchName;
                }
            }
            // Shop lines start at x 160, right of the logo box, and span 740 units to the right
            // edge. Name, address and contact each get one line.
            rRect = new RectangleF(myX_Size * 160, myY_Size * 1, myX_Size * 740, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out CurS, out myFont2);
            strL2 = "";
            // The address has a line of its own here, unlike the smaller sheet, which joins it
            // with the contact details.
            strL2 = sShopAddress;
            rRect = new RectangleF(myX_Size * 160, myY_Size * 25, myX_Size * 740, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out CurS, out myFont2);
            strL2 = "";
            if (sShopTel != "")
            {
                if (strL2 != "") { strL2 += " "; }
                // The contact line uses the ShopTel font, because the fax and tax fonts go to
                // myFont3.
                strL2 = strL2 + CurS + " : " + sShopTel;
            }
            if (sShopFax != "")
            {
                if (strL2 != "") { strL2 += " "; }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out CurS, out myFont3);
                strL2 = strL2 + CurS + " : " + sShopFax;
            }
            if (sShopTaxCode != "")
            {
                if (strL2 != "") { strL2 += " "; }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out CurS, out myFont3);
                strL2 = strL2 + CurS + " : " + sShopTaxCode;
            }
            rRect = new RectangleF(myX_Size * 160, myY_Size * 45, myX_Size * 740, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);

            //Print page title
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            // The title is centered across the full width at y 70, and the page label is
            // right-aligned in the same band.
            rRect = new RectangleF(myX_Size * 1, myY_Size * 70, myX_Size * 899, myY_Size * 30);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfCenter, 1);

            //Print page count
            iCountPage++;
            if (iCountPaperRefill > 1)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS + " " + iCountPage + " / " + iCountPaperRefill;
                rRect = new RectangleF(myX_Size * 650, myY_Size * 70, myX_Size * 250, myY_Size * 20);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
            }
            //Print Doc Number
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            // The document details run in rows 20 units apart from y 100, in the right column from
            // x 630.
            rRect = new RectangleF(myX_Size * 630, myY_Size * 100, myX_Size * 70, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            strL2 = "";
            strL2 += lDocNumber.ToString();
            rRect = new RectangleF(myX_Size * 725, myY_Size * 100, myX_Size * 175, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "InvoiceNo", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            rRect = new RectangleF(myX_Size * 630, myY_Size * 120, myX_Size * 70, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            strL2 = "";
            strL2 += strBillNumber;
            rRect = new RectangleF(myX_Size * 725, myY_Size * 120, myX_Size * 175, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            //Print Date
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DateTime", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            rRect = new RectangleF(myX_Size * 630, myY_Size * 140, myX_Size * 70, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            strL2 = dtDateTime.ToString("dd/MM/yyyy");
            rRect = new RectangleF(myX_Size * 725, myY_Size * 140, myX_Size * 175, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            //Print Credit
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Credit", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            rRect = new RectangleF(myX_Size * 630, myY_Size * 160, myX_Size * 70, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            if (lCredit > 0)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditDay", m_fFontLevel, out CurS, out myFont3);
                strL2 = lCredit.ToString() + " " + CurS;
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditDueDate", m_fFontLevel, out CurS, out myFont3);
                strL2 = strL2 + " (" + CurS + " " + dtDueDate.ToString("dd/MM/yyyy") + ")";
            }
            else
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditCash", m_fFontLevel, out CurS, out myFont3);
                strL2 = CurS;
            }
            rRect = new RectangleF(myX_Size * 725, myY_Size * 160, myX_Size * 175, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);

            //Print SUPPIER
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierName", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            // The supplier labels are 80 units wide on the left, and the values start at x 85 and
            // run to 630.
            rRect = new RectangleF(myX_Size * 1, myY_Size * 100, myX_Size * 80, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            strL2 = "";
            strL2 = sSupplierName;
            // Unlike the smaller sheet, this one adds the supplier's branch name in square
            // brackets.
            if (sSupplierRDBranchName != "") { strL2 = strL2 + " [" + sSupplierRDBranchName + "]"; }
            rRect = new RectangleF(myX_Size * 85, myY_Size * 100, myX_Size * 545, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierAddress", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            rRect = new RectangleF(myX_Size * 1, myY_Size * 120, myX_Size * 80, myY_Size * 45);
            // The address label and value get two lines each, in 45-unit rectangles.
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 2);
            strL2 = "";
            strL2 = sSupplierAddress;
            rRect = new RectangleF(myX_Size * 85, myY_Size * 120, myX_Size * 545, myY_Size * 45);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 2);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierTel", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            rRect = new RectangleF(myX_Size * 1, myY_Size * 160, myX_Size * 80, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            strL2 = "";
            strL2 = sSupplierTel;
            if (sSupplierMobile != "")
            {
                if (strL2 != "") { strL2 += ", "; }
                strL2 += sSupplierMobile;
            }
            if (sSupplierTaxCode != "")
            {
                if (strL2 != "") { strL2 += " "; }
                // The tax ID follows the phone numbers on the same line, after a space, with the
                // fixed text "Tax ID : ".
                strL2 = strL2 + "Tax ID : " + sSupplierTaxCode;
            }
            rRect = new RectangleF(myX_Size * 85, myY_Size * 160, myX_Size * 545, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);

            //Print Header Column Product
            //Item
            iCount_AC_M = 0;
            if (m_bShowItem == true)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                // The header band runs from 185 to 210, so the first row starts at 210.
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 185, myX_Size * (m_iColumnItemWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnItemWidth;
            }
            if (m_bShowProductCode == true)
            {
                //ProductCode
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 185, myX_Size * (m_iColumnProductCodeWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode == true)
            {
                //Barcode
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 185, myX_Size * (m_iColumnBarcodeWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnBarcodeWidth;
            }
            if (m_bShowName == true)
            {
                //Name or Remark
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 185, myX_Size * (m_iColumnNameWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnNameWidth;
            }
            if (m_bShowProductColor == true)
            {
                //Product Color Name
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductColorName", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 185, myX_Size * (m_iColumnProductColorWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnProductColorWidth;
            }
            if (m_bShowProductSize == true)
            {
                //Product Size Name
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductSizeName", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 185, myX_Size * (m_iColumnProductSizeWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnProductSizeWidth;
            }
            if (m_bShowNumber == true)
            {
                //Number
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 185, myX_Size * (m_iColumnNumberWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnNumberWidth;
            }
            if (m_bShowUnit == true)
            {
                //Unit
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 185, myX_Size * (m_iColumnUnitWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfCenter, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnUnitWidth;
            }
            if (m_bShowPricePerUnit == true)
            {
                //Price per Unit
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceBeforeDiscount", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 185, myX_Size * (m_iColumnPricePerUnitWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnPricePerUnitWidth;
            }
            if (m_bShowDiscount == true)
            {
                //Discount Percent
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadDiscount", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 185, myX_Size * (m_iColumnDiscountWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnDiscountWidth;
            }
            if (m_bShowPrice == true)
            {
                //Price
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceAfterDiscount", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 185, myX_Size * (m_iColumnPriceWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnPriceWidth;
            }
            if (m_bShowSumPrice == true)
            {
                //Sum Price
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadSumPrice", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * 185, myX_Size * (m_iColumnSumPriceWidth - 2), myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfRight, 1);
                iCount_AC_M = iCount_AC_M + m_iColumnSumPriceWidth;
            }

            if (strComment != "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out CurS, out myFont2);
                strL2 = CurS;
                // Comment label at 210 + 29 * 25 = 935 and text at 960. Both are drawn on every
                // page.
                rRect = new RectangleF(myX_Size * 1, myY_Size * (210 + ((iLineForItem + 1) * 25)), myX_Size * 597, myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
                strL2 = "-" + strComment;
                rRect = new RectangleF(myX_Size * 1, myY_Size * (210 + ((iLineForItem + 2) * 25)), myX_Size * 597, myY_Size * 25);
                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfLeft, 1);
            }

            //Print Buy signator
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BuySignature", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            // Signature boxes are 200 units wide, at x 1 and x 250, with their top lines at y
            // 1055.
            rRect = new RectangleF(myX_Size * 1, myY_Size * 1055, myX_Size * 200, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfCenter, 1);
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * 1055, myX_Size * 200, myY_Size * 1055);
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Approver", m_fFontLevel, out CurS, out myFont2);
            strL2 = CurS;
            rRect = new RectangleF(myX_Size * 250, myY_Size * 1055, myX_Size * 200, myY_Size * 25);
            myClass.myDrawString(ev.Graphics, rRect, strL2, myFont2, sfCenter, 1);
            ev.Graphics.DrawLine(myPen, myX_Size * 250, myY_Size * 1055, myX_Size * 450, myY_Size * 1055);

            //Print This Paper
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out CurS, out myFont2);
            bPageSwitch = true;
            iCountLine = 0;  //iCountLine is number of line through print in on one bill.
            // Continues from iCountItem, so a later page starts after the 28 rows drawn on the
            // page before.
            while (((iCountItem) < (PrintDataSet.Tables["Print"].Rows.Count)) & (bPageSwitch))
            {
                //Get Data From DataSet And Temp Value In Variable hear
                lLineType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                strItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();  //ไอเท็ม
                strProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();  //รหัสสินค้า
                strBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();  //Barcode
                strProductName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] != System.DBNull.Value)
                {
                    strProductColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }
                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] != System.DBNull.Value)
                {
                    strProductSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    strProductSizeName = "";
                }
                strNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                strUnitName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
                strPriceBD = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
                strDiscount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();
                strPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
                strSumPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();
                //End tempt value in variable

                if (lLineType == 1)
                {
                    //Product Line
                    iCount_AC_M = 0;
                    if (m_bShowItem == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnItemWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strItem, myFont, sfRight, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnProductCodeWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strProductCode, myFont, sfLeft, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnBarcodeWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strBarcode, myFont, sfLeft, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnBarcodeWidth;
                    }
                    if (m_bShowName == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnNameWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strProductName, myFont, sfLeft, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnNameWidth;
                    }
                    if (m_bShowProductColor == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnProductColorWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strProductColorName, myFont, sfLeft, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnProductColorWidth;
                    }
                    if (m_bShowProductSize == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnProductSizeWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strProductSizeName, myFont, sfLeft, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnProductSizeWidth;
                    }
                    if (m_bShowNumber == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnNumberWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strNumber, myFont, sfRight, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnNumberWidth;
                    }
                    if (m_bShowUnit == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnUnitWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strUnitName, myFont, sfCenter, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnUnitWidth;
                    }
                    if (m_bShowPricePerUnit == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnPricePerUnitWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strPriceBD, myFont, sfRight, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnPricePerUnitWidth;
                    }
                    if (m_bShowDiscount == true)
                    {
                        lines = strDiscount.Split('/');
                        if (lines.Length == 1)
                        {
                            rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnDiscountWidth - 2), myY_Size * 25);
                            myClass.myDrawString(ev.Graphics, rRect, strDiscount, myFont, sfRight, 1);
                        }
                        else
                        {
                            // The split discount parts are drawn at 207 and 218 within the row,
                            // the same 3 and 8 unit offsets as on the smaller sheet.
                            rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (207 + (iCountLine * 25)), myX_Size * (m_iColumnDiscountWidth - 2), myY_Size * 20);
                            myClass.myDrawString(ev.Graphics, rRect, lines[0], myFont, sfRight, 1);
                            rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (218 + (iCountLine * 25)), myX_Size * (m_iColumnDiscountWidth - 2), myY_Size * 20);
                            myClass.myDrawString(ev.Graphics, rRect, lines[1], myFont, sfRight, 1);
                        }
                        iCount_AC_M = iCount_AC_M + m_iColumnDiscountWidth;
                    }
                    if (m_bShowPrice == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnPriceWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strPrice, myFont, sfRight, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnPriceWidth;
                    }
                    if (m_bShowSumPrice == true)
                    {
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnSumPriceWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strSumPrice, myFont, sfRight, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnSumPriceWidth;
                    }
                }
                else if (lLineType == 2 || lLineType == 5 || lLineType == 7)
                {
                    string[] sAColumn;
                    sAColumn = strProductName.Split('\t');
                    // Uses the same indented start as the smaller sheet, at x 60 with the default
                    // columns.
                    iColXStart = iColName + iParagraphWidth;
                    iColWidth = iColText - iColXStart - 5;
                    for (int i = 0; i < sAColumn.Length; i++)
                    {
                        strL2 = sAColumn[i];
                        if (iMaxSNPerLine != 0)
                        {
                            // For example, with a width of 745 and 5 serials per line, the columns
                            // are 745 / 5 = 149 units apart.
                            iColumnStart = iColXStart + (iColWidth / iMaxSNPerLine) * i;
                        }
                        else
                        {
                            iColumnStart = iColXStart;
                        }
                        ev.Graphics.DrawString(strL2, myFont, System.Drawing.Brushes.Black, new RectangleF(myX_Size * iColumnStart, myY_Size * (210 + (iCountLine * 25)), myX_Size * iColWidth, myY_Size * 25), sfLeft);
                    }
                }
                else if (lLineType == 3)
                {
                    iColXStart = iColName + iParagraphWidth;
                    iColWidth = iColText - iColXStart - 5;
                    strL2 = strProductName;
                    ev.Graphics.DrawString(strL2, myFont, System.Drawing.Brushes.Black, new RectangleF(myX_Size * iColXStart, myY_Size * (210 + (iCountLine * 25)), myX_Size * iColWidth, myY_Size * 25), sfLeft);
                }
                else if (lLineType == 4)
                {
                    //Set Line Text
                    if (m_bShowName == true)
                    {
                        iCount_AC_M = 0;
                        if (m_bShowItem == true)
                        {
                            iCount_AC_M = iCount_AC_M + m_iColumnItemWidth;
                        }
                        if (m_bShowProductCode == true)
                        {
                            rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnProductCodeWidth - 2), myY_Size * 25);
                            myClass.myDrawString(ev.Graphics, rRect, strProductCode, myFont, sfLeft, 1);
                            iCount_AC_M = iCount_AC_M + m_iColumnProductCodeWidth;
                        }
                        if (m_bShowBarcode == true)
                        {
                            rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnBarcodeWidth - 2), myY_Size * 25);
                            myClass.myDrawString(ev.Graphics, rRect, strBarcode, myFont, sfLeft, 1);
                            iCount_AC_M = iCount_AC_M + m_iColumnBarcodeWidth;
                        }
                        
                        // As on the smaller sheet, the member name starts at the end of the shown
                        // leading columns.
                        iCount_AC_M = iColName;
                        strL2 = "- " + strProductName;
                        rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnNameWidth - 2), myY_Size * 25);
                        myClass.myDrawString(ev.Graphics, rRect, strL2, myFont, sfLeft, 1);
                        iCount_AC_M = iCount_AC_M + m_iColumnNameWidth;

                        if (m_bShowProductColor == true)
                        {
                            if (strProductColorName != "")
                            {
                                strL2 = strProductColorName;
                                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnProductColorWidth - 2), myY_Size * 25);
                                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont, sfLeft, 1);
                            }
                            iCount_AC_M = iCount_AC_M + m_iColumnProductColorWidth;
                        }
                        if (m_bShowProductSize == true)
                        {
                            if (strProductSizeName != "")
                            {
                                strL2 = strProductSizeName;
                                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnProductSizeWidth - 2), myY_Size * 25);
                                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont, sfLeft, 1);
                            }
                            iCount_AC_M = iCount_AC_M + m_iColumnProductSizeWidth;
                        }
                        if (m_bShowNumber == true)
                        {
                            if (strNumber != "")
                            {
                                strL2 = strNumber;
                                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnNumberWidth - 2), myY_Size * 25);
                                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont, sfRight, 1);
                            }
                            iCount_AC_M = iCount_AC_M + m_iColumnNumberWidth;
                        }
                        if (m_bShowUnit == true)
                        {
                            if (strNumber != "")
                            {
                                strL2 = strUnitName;
                                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnUnitWidth - 2), myY_Size * 25);
                                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont, sfCenter, 1);
                            }
                            iCount_AC_M = iCount_AC_M + m_iColumnUnitWidth;
                        }
                        if (m_bShowPrice == true)
                        {
                            if (strPrice != "")
                            {
                                strL2 = strPrice;
                                rRect = new RectangleF(myX_Size * (iCount_AC_M + 2), myY_Size * (210 + (iCountLine * 25)), myX_Size * (m_iColumnPriceWidth - 2), myY_Size * 25);
                                myClass.myDrawString(ev.Graphics, rRect, strL2, myFont, sfRight, 1);
                            }
                            iCount_AC_M = iCount_AC_M + m_iColumnPriceWidth;
                        }
                    }
                }
                // As on the smaller sheet, every row uses one slot, whatever its type.
                iCountItem++;
                // Page break after 28 rows. iCountItem carries over to the next PrintPage call.
                if (iCountLine < (iLineForItem - 1))
                {
                    iCountLine++;
                }
                else
                {
                    bPageSwitch = false;
                }
            }
            // Totals appear only once, on the final page of the buy.
            if (iCountPage == iCountPaperRefill)
            {
                // The totals lines run from y 910, with labels at x 650 and values in 750 to 900.
                if (dPercentVat == 0)
                {
                    //Print Sum Money
                    DiffMoney = TotalMoney - dPriceBV;
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalAmount", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (210 + (iLineForItem * 25)));
                    strL2 = TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF TotalAmountRect = new RectangleF(myX_Size * 750, myY_Size * (210 + (iLineForItem * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, TotalAmountRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillDiscount", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (210 + ((iLineForItem + 1) * 25)));
                    strL2 = DiffMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF BillDiscountRect = new RectangleF(myX_Size * 750, myY_Size * (210 + ((iLineForItem + 1) * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, BillDiscountRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Total", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (210 + ((iLineForItem + 2) * 25)));
                    strL2 = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF TotalRect = new RectangleF(myX_Size * 750, myY_Size * (210 + ((iLineForItem + 2) * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, TotalRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out CurS, out myFont2);
                    // The words come from the price-before-VAT text set just above, the last
                    // amount drawn in this branch.
                    strL2 = myClass.StringToMoneyString(strL2);
                    rRect = new RectangleF(myX_Size * 1, myY_Size * (210 + (iLineForItem * 25)), myX_Size * 550, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, rRect, sfCenter);
                }
                else
                {
                    if (lVatType == 0)
                    {
                        DiffMoney = TotalMoney - dPriceBV;
                    }
                    else
                    {
                        DiffMoney = TotalMoney - dTotalPrice;
                    }
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalAmount", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (210 + (iLineForItem * 25)));
                    strL2 = TotalMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF TotalAmountRect = new RectangleF(myX_Size * 750, myY_Size * (210 + (iLineForItem * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, TotalAmountRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillDiscount", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (210 + ((iLineForItem + 1) * 25)));
                    strL2 = DiffMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF DiffMoneyRect = new RectangleF(myX_Size * 750, myY_Size * (210 + ((iLineForItem + 1) * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, DiffMoneyRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Total", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (210 + ((iLineForItem + 2) * 25)));
                    strL2 = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF TotalRect = new RectangleF(myX_Size * 750, myY_Size * (210 + ((iLineForItem + 2) * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, TotalRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "VAT", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS + " " + dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (210 + ((iLineForItem + 3) * 25)));
                    dVat = dTotalPrice - dPriceBV;   //Calculate VAT
                    strL2 = dVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF VATRect = new RectangleF(myX_Size * 750, myY_Size * (210 + ((iLineForItem + 3) * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, VATRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out CurS, out myFont2);
                    strL2 = CurS;
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, myX_Size * 650, myY_Size * (210 + ((iLineForItem + 4) * 25)));
                    strL2 = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    RectangleF GrandTotalRect = new RectangleF(myX_Size * 750, myY_Size * (210 + ((iLineForItem + 4) * 25)), myX_Size * 150, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, GrandTotalRect, sfRight);
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out CurS, out myFont2);
                    // Built from the grand total text set just above.
                    strL2 = myClass.StringToMoneyString(strL2);
                    rRect = new RectangleF(myX_Size * 1, myY_Size * (210 + (iLineForItem * 25)), myX_Size * 550, myY_Size * 25);
                    ev.Graphics.DrawString(strL2, myFont2, System.Drawing.Brushes.Black, rRect, sfCenter);
                }
            }
            // The page lines are drawn after the text. Lines at 185 and 210 frame the column
            // header band.
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * 185, myX_Size * 900, myY_Size * 185);
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * 210, myX_Size * 900, myY_Size * 210);
            // Bottom of the row area on the taller sheet: 210 + 28 * 25 = 910.
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * (210 + (iLineForItem * 25)), myX_Size * 900, myY_Size * (210 + (iLineForItem * 25)));
            // Closes the comment and words box at 935, with sides at x 1 and x 597 from 910 down.
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * (210 + ((iLineForItem + 1) * 25)), myX_Size * 597, myY_Size * (210 + ((iLineForItem + 1) * 25)));
            ev.Graphics.DrawLine(myPen, myX_Size * 1, myY_Size * (210 + (iLineForItem * 25)), myX_Size * 1, myY_Size * (210 + ((iLineForItem + 1) * 25)));
            ev.Graphics.DrawLine(myPen, myX_Size * 597, myY_Size * (210 + (iLineForItem * 25)), myX_Size * 597, myY_Size * (210 + ((iLineForItem + 1) * 25)));


            // The buy is finished. Move to the next buy in the arrays, or reset to the first one
            // when this was the last.
            if (iCountItem >= (PrintDataSet.Tables["Print"].Rows.Count))
            {
                // Same hand-over as the smaller sheet: load the next buy and ask for another page,
                // or reset to the first buy.
                if (iCountBuy < lBuyNumberArray.Length - 1)
                {
                    ev.HasMorePages = true;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountBuy++;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountBuy];
                    lBuyNumber = lBuyNumberArray[iCountBuy];                    
                    GetBuyData();
                }
                else
                {
                    ev.HasMorePages = false;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountBuy = 0;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountBuy];
                    lBuyNumber = lBuyNumberArray[iCountBuy];                    
                    GetBuyData();
                }
            }
            else
            {
                // Rows of this buy remain, so the next page continues from iCountItem.
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// Turns the detail rows of the current buy into display rows in the Print table. It covers
        /// main items, wrapped set text, set members and serial lines. The serial column count
        /// depends on LineTextWidth, which is in layout units, and on the scale XC.
        /// </summary>
        private void FillValueInPrintDataSet(System.Drawing.Printing.PrintPageEventArgs ev, float XC, float YC, Font FontTextInTable, int LineTextWidth)
        {
            long lType = 0;
            long lPN = 0;
            long lSItem = 0;
            string strItem, strProductName, strNumber, strUnit, strPriceBD, strPrice, strSumPrice;
            string strProductCode = "";
            string strBarcode = "";
            string strProductColorName = "";
            string strProductSizeName = "";
            string strDiscount = "";
            string strDiscountPString = "";
            string strSN = "";
            string strSNLine = "";
            string myText = "";
            int iSNCount = 0;
            float fMaxSNWidth = 0;
            decimal dNumber = 0;
            decimal dSetNumber = 0;
            decimal dSetPrice = 0;
            decimal dNumSPerLUnit = 0;
            decimal dDiscountCash = 0;
            decimal dDiscountP = 0;
            SizeF sizeF = new SizeF();
            DataRow[] drBuyDSNRow = null;
            float fFontSize = 0;
            Font smallerFont = null;
            SizeF sizeTotal;

            //Compute FontTextInTable size
            fFontSize = FontTextInTable.Size;
            // Starts from the table font's size. The loop below lowers it in 0.1-point steps.
            smallerFont = new Font(FontTextInTable.Name, fFontSize, FontTextInTable.Style);
            sizeTotal = ev.Graphics.MeasureString("SERIAL NUMBER", smallerFont);
            // Shrinks until the sample text height divided by 1.3 fits one 25-unit row. For
            // example, with YC 1.2 a row is 30 pixels, so a 45-pixel height (34.6 after dividing)
            // triggers another step.
            while (sizeTotal.Height / 1.3 > (YC * 25))
            {
                fFontSize = fFontSize - 0.1f;
                smallerFont.Dispose();
                smallerFont = new Font(FontTextInTable.Name, fFontSize, FontTextInTable.Style);
                sizeTotal = ev.Graphics.MeasureString("SERIAL NUMBER", smallerFont);
            }

            //Compute max serial number per line
            fMaxSNWidth = 0;
            // Every serial of the buy is measured in brackets with the table font, so one width
            // fits all serial columns.
            for (int i = 0; i < BuySNPrintDataSet.Tables["BuySN"].Rows.Count; i++)
            {
                strSN = Convert.ToString(BuySNPrintDataSet.Tables["BuySN"].Rows[i]["SN"]).TrimEnd();
                sizeF = ev.Graphics.MeasureString("[" + strSN + "]", FontTextInTable);
                // Keeps the widest bracketed serial. All serial columns are sized for this one, so
                // a single long serial lowers the count per line for the whole buy.
                if (fMaxSNWidth < sizeF.Width) { fMaxSNWidth = sizeF.Width; }
            }
            // Keeps the divisor below from using a zero width when no serials exist.
            if (fMaxSNWidth == 0) { fMaxSNWidth = 1; }
            // Number of serial numbers that fit side by side in one line. For example, a text
            // width of 280 units, XC of 2, a widest bracketed serial of 100 px and a gap of 15
            // units (30 px) give 560 / 130 = 4 per line.
            iMaxSNPerLine = (int)(LineTextWidth * XC / (fMaxSNWidth + (iSNGapWidth * XC)));
            // Without this clamp, a count of 0 would keep the serial loops below from ever placing
            // a serial, since each would fail the fit test and retry.
            if (iMaxSNPerLine < 1) { iMaxSNPerLine = 1; }

            // Walks only the top-level lines selected in GetBuyData. Set members are reached
            // through their parent.
            for (int i = 0; i < drBuyDRow.Length; i++)
            {
                // Item is converted through an integer, so it can be put into the Select filters
                // below as a number.
                strItem = Convert.ToInt32(drBuyDRow[i]["Item"]).ToString();
                lPN = Convert.ToInt32(drBuyDRow[i]["PN"]);
                // Type decides the name source and the rows added below: 0 products can get
                // serials, 1 sets get member rows, and other types add only their own line.
                lType = Convert.ToInt32(drBuyDRow[i]["Type"]);
                // Type 0 is a stocked product whose name comes from the Product join. Other types
                // take their text from LineText and carry no color or size.
                if (lType == 0)
                {
                    strProductName = Convert.ToString(drBuyDRow[i]["Name"]).TrimEnd();
                    if (drBuyDRow[i]["ProductColorName"] != System.DBNull.Value)
                    {
                        strProductColorName = Convert.ToString(drBuyDRow[i]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        strProductColorName = "";
                    }
                    if (drBuyDRow[i]["ProductSizeName"] != System.DBNull.Value)
                    {
                        strProductSizeName = Convert.ToString(drBuyDRow[i]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        strProductSizeName = "";
                    }
                }
                else
                {
                    if (drBuyDRow[i].IsNull("LineText") == false)
                    {
                        // A null LineText becomes an empty name, so the row is still added with
                        // its quantity and prices.
                        strProductName = Convert.ToString(drBuyDRow[i]["LineText"]).TrimEnd();
                    }
                    else
                    {
                        strProductName = "";
                    }
                    strProductColorName = "";
                    strProductSizeName = "";
                }
                // Code and barcode come from the Product join and are empty for lines without a
                // product.
                strProductCode = Convert.ToString(drBuyDRow[i]["ProductCode"]).TrimEnd();
                strBarcode = Convert.ToString(drBuyDRow[i]["Barcode"]).TrimEnd();
                // Kept as a number so that member quantities can be multiplied by it when
                // iPrintNumberInProductSetType is 1.
                dNumber = Convert.ToDecimal(drBuyDRow[i]["Number"]);
                if (bPrintNumberAsDecimal == true)
                {
                    strNumber = Convert.ToDecimal(drBuyDRow[i]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                }
                else
                {
                    // Whole-number format. In a culture with comma grouping, 1234 becomes "1,234".
                    strNumber = Convert.ToDecimal(drBuyDRow[i]["Number"]).ToString("#,##0");
                }
                strUnit = Convert.ToString(drBuyDRow[i]["LUnit"]).TrimEnd();
                // The pack size is stored as a number. The receipt uses it to decide whether to
                // print the unit.
                dNumSPerLUnit = Convert.ToDecimal(drBuyDRow[i]["NumSPerLUnit"]);
                strPriceBD = Convert.ToDecimal(drBuyDRow[i]["PriceBD"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                dDiscountCash = Convert.ToDecimal(drBuyDRow[i]["DiscountCash"]);
                // The percent text comes from DiscountPString. The numeric DiscountP only decides
                // whether it is shown.
                strDiscountPString = Convert.ToString(drBuyDRow[i]["DiscountPString"]).TrimEnd();
                dDiscountP = Convert.ToDecimal(drBuyDRow[i]["DiscountP"]);
                strPrice = Convert.ToDecimal(drBuyDRow[i]["Price"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                strSumPrice = Convert.ToDecimal(drBuyDRow[i]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                strDiscount = "";
                // Builds the discount text from a cash part and a percent part. With both present
                // it reads like "50.00/10%". The page routines split it on '/' and draw the two
                // parts on two half-height lines.
                if (dDiscountCash > 0) { strDiscount += dDiscountCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma()); }
                // For example, cash 0 and percent 10 give "10%", and no discount at all leaves the
                // text empty.
                if (dDiscountP > 0)
                {
                    if (strDiscount != "") { strDiscount = strDiscount + "/"; }
                    strDiscount = strDiscount + strDiscountPString + "%";
                }

                // The values must follow the column order built in InitPrintDataSet. This row is
                // LineType 1, the main product line of an item.
                PrintDataSet.Tables["Print"].Rows.Add(new object[] { 1, strItem, strProductCode, strBarcode, strProductName, strProductColorName, strProductSizeName, strNumber, strUnit, dNumSPerLUnit, strPriceBD, strDiscount, strPrice, strSumPrice });
                
                // Each main row is followed by its own extra rows, so serials and members print
                // directly under the item they belong to.
                if (lType == 0)
                {
                    if (bPrintSerialNumber == true)
                    {
                        // The Select is skipped when the buy has no serials at all.
                        if (BuySNPrintDataSet.Tables["BuySN"].Rows.Count > 0)
                        {
                            // Serials are matched to the main line by Item only, then sorted by
                            // serial text.
                            drBuyDSNRow = BuySNPrintDataSet.Tables["BuySN"].Select("Item = " + strItem, "SN ASC");
                            // For example, five serials A to E with 2 per line give "[A]\t[B]",
                            // "[C]\t[D]" and a final "[E]", written by the check after the loop.
                            iSNCount = 0;
                            strSNLine = "";
                            for (int ii = 0; ii < drBuyDSNRow.Length; ii++)
                            {
                                strSN = "[" + Convert.ToString(drBuyDSNRow[ii]["SN"]).TrimEnd() + "]";
                                // A serial is added while the line has room. Otherwise the full
                                // line is written out and the counters are reset.
                                if (iSNCount < iMaxSNPerLine)
                                {
                                    if (strSNLine != "") { strSNLine += "\t"; }
                                    strSNLine += strSN;
                                    iSNCount++;
                                }
                                else
                                {
                                    // LineType 2 holds one line of serials for a main item,
                                    // separated by tabs. The print routines split on the tab to
                                    // place each serial in its own column.
                                    PrintDataSet.Tables["Print"].Rows.Add(new object[] { 2, "", "", "", strSNLine, "", "", "", "", System.DBNull.Value, "", "", "", "" });
                                    iSNCount = 0;
                                    strSNLine = "";
                                    // Steps back so the serial that did not fit starts the next
                                    // line. Without this it would be lost when the full line is
                                    // written out.
                                    ii--;
                                }
                            }
                            // Writes the last, partly filled line. Without it, the serials that
                            // follow the last full line would be dropped.
                            if (strSNLine != "")
                            {
                                PrintDataSet.Tables["Print"].Rows.Add(new object[] { 2, "", "", "", strSNLine, "", "", "", "", System.DBNull.Value, "", "", "", "" });
                                iSNCount = 0;
                                strSNLine = "";
                            }
                        }
                    }
                }
                else if (lType == 1)
                {
                    // Set members share the parent's Item and have a non-zero SItem. They are
                    // listed in SItem order under their parent.
                    drBuySetRow = BuyDPrintDataSet.Tables["BuyD"].Select("Item = " + strItem.ToString() + " AND SItem <> 0", "SItem ASC");
                    // The same set can print as one wrapped description or as separate member
                    // rows, depending on iPrintSetType.
                    if (iPrintSetType == 0)
                    {
                        //Type Inline for printsset
                        sProductSetDetail = "";
                        // Member names are joined with " | ". For example, "Cable | Adapter (2)
                        // [S1, S2]", where the adapter has quantity 2 and two serials.
                        for (int ii = 0; ii < drBuySetRow.Length; ii++)
                        {
                            if (sProductSetDetail != "") { sProductSetDetail += " | "; }
                            sProductSetDetail += Convert.ToString(drBuySetRow[ii]["Name"]).TrimEnd();
                            // Member quantity in small units: Number times NumSPerLUnit. With
                            // OTHER006 set to 1 it is also multiplied by the parent quantity, for
                            // example 2 * 6 * 3 = 36.
                            dSetNumber = (Convert.ToDecimal(drBuySetRow[ii]["Number"]) * Convert.ToDecimal(drBuySetRow[ii]["NumSPerLUnit"]));
                            // In this inline mode the count includes the pack size. The member-row
                            // mode below uses Number alone.
                            if (iPrintNumberInProductSetType == 1)
                            {
                                dSetNumber = dSetNumber * dNumber;
                            }
                            // Leaves out the count when it is 1, or zero or less, so single
                            // members show only their name.
                            if (dSetNumber > 0 && dSetNumber != 1)
                            {
                                if (bPrintNumberAsDecimal == true)
                                {
                                    sProductSetDetail = sProductSetDetail + " (" + dSetNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                }
                                else
                                {
                                    sProductSetDetail = sProductSetDetail + " (" + dSetNumber.ToString("#,##0") + ")";
                                }
                            }
                            // Inline serials go in one pair of square brackets after the member,
                            // separated by ", ", instead of in tab columns.
                            if (bPrintSerialNumber == true)
                            {
                                lSItem = Convert.ToInt32(drBuySetRow[ii]["SItem"]);
                                // Matches serials by both Item and SItem, so each member gets only
                                // its own serials.
                                drBuyDSNRow = BuySNPrintDataSet.Tables["BuySN"].Select("Item = " + strItem + " AND SItem = " + lSItem.ToString(), "SN ASC");
                                if (drBuyDSNRow.Length > 0)
                                {
                                    sProductSetDetail += " [";
                                }
                                for (int j = 0; j < drBuyDSNRow.Length; j++)
                                {
                                    strSN = Convert.ToString(drBuyDSNRow[j]["SN"]).TrimEnd();
                                    if (j > 0)
                                    {
                                        sProductSetDetail += ", ";
                                    }
                                    sProductSetDetail += strSN;
                                }
                                if (drBuyDSNRow.Length > 0)
                                {
                                    sProductSetDetail += "]";
                                }
                            }
                        }

                        // Compute String Text width for this font
                        myText = "";
                        // Wraps the inline set text one character at a time. It measures the
                        // growing string and breaks just before the width would exceed the line.
                        for (int iCharIndex = 0; iCharIndex < sProductSetDetail.Length; iCharIndex++)
                        {
                            // Adds one character at a time and measures the whole line again, so
                            // the break falls at the exact character where the width runs out.
                            myText += sProductSetDetail[iCharIndex].ToString();
                            sizeF = ev.Graphics.MeasureString(myText, FontTextInTable);
                            // The limit is the layout width times XC, in the same device units
                            // that MeasureString returns. For example, 745 units at XC 1.1 give
                            // about 819.5 pixels.
                            if (sizeF.Width > (LineTextWidth * XC))
                            {
                                // Drops the character that overflowed, so the row written next
                                // holds only text that fits.
                                myText = myText.Remove(myText.Length - 1);
                                // LineType 3 is one wrapped row of the inline set description,
                                // used when iPrintSetType is 0.
                                PrintDataSet.Tables["Print"].Rows.Add(new object[] { 3, "", "", "", myText, "", "", "", "", System.DBNull.Value, "", "", "", "" });
                                // Steps back so the character that overflowed starts the next
                                // wrapped row. The row just added holds only characters that fit
                                // within LineTextWidth * XC.
                                iCharIndex--;
                                // Starts an empty line. The loop then re-reads the dropped
                                // character because the index was stepped back.
                                myText = "";
                            }
                        }
                        // Writes the last, shorter line of the description, if any text is left.
                        if (myText != "")
                        {
                            PrintDataSet.Tables["Print"].Rows.Add(new object[] { 3, "", "", "", myText, "", "", "", "", System.DBNull.Value, "", "", "", "" });
                            myText = "";
                        }
                    }
                    else if (iPrintSetType == 1 || iPrintSetType == 2)
                    {
                        // One LineType 4 row per member, in SItem order, each followed by its
                        // serial rows when serials are printed.
                        for (int ii = 0; ii < drBuySetRow.Length; ii++)
                        {
                            strProductCode = Convert.ToString(drBuySetRow[ii]["ProductCode"]).TrimEnd();
                            strBarcode = Convert.ToString(drBuySetRow[ii]["Barcode"]).TrimEnd();
                            strProductName = Convert.ToString(drBuySetRow[ii]["Name"]).TrimEnd();
                            if (drBuySetRow[ii]["ProductColorName"] != System.DBNull.Value)
                            {
                                strProductColorName = Convert.ToString(drBuySetRow[ii]["ProductColorName"]).TrimEnd();
                            }
                            else
                            {
                                strProductColorName = "";
                            }
                            if (drBuySetRow[ii]["ProductSizeName"] != System.DBNull.Value)
                            {
                                strProductSizeName = Convert.ToString(drBuySetRow[ii]["ProductSizeName"]).TrimEnd();
                            }
                            else
                            {
                                strProductSizeName = "";
                            }
                            dNumSPerLUnit = Convert.ToDecimal(drBuySetRow[ii]["NumSPerLUnit"]);
                            // Here the member quantity is Number alone, without the pack size. For
                            // example, 2 with a parent quantity of 3 prints 6 when
                            // iPrintNumberInProductSetType is 1.
                            dSetNumber = Convert.ToDecimal(drBuySetRow[ii]["Number"]);
                            if (iPrintNumberInProductSetType == 1)
                            {
                                dSetNumber = dSetNumber * dNumber;
                            }
                            strUnit = Convert.ToString(drBuySetRow[ii]["LUnit"]).TrimEnd();
                            // The member price is formatted for every member, but it reaches the
                            // row only when iPrintSetType is 2.
                            dSetPrice = Convert.ToDecimal(drBuySetRow[ii]["Price"]);
                            strPrice = dSetPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            // Uses the same number format as the main items, so all quantities in
                            // one buy look alike.
                            if (bPrintNumberAsDecimal == true)
                            {
                                strNumber = dSetNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            }
                            else
                            {
                                strNumber = dSetNumber.ToString("#,##0");
                            }

                            // LineType 4 is one member of a set. The set price fills the Price
                            // column only when iPrintSetType is 2.
                            PrintDataSet.Tables["Print"].Rows.Add(new object[] { 4, "", strProductCode, strBarcode, strProductName, strProductColorName, strProductSizeName, strNumber, strUnit, dNumSPerLUnit, "", "", (iPrintSetType == 2) ? strPrice : "", "" });

                            // Member serials use the same chunking as item serials, with at most
                            // iMaxSNPerLine per LineType 5 row.
                            if (bPrintSerialNumber == true)
                            {
                                lSItem = Convert.ToInt32(drBuySetRow[ii]["SItem"]);
                                drBuyDSNRow = BuySNPrintDataSet.Tables["BuySN"].Select("Item = " + strItem + " AND SItem = " + lSItem.ToString(), "SN ASC");
                                iSNCount = 0;
                                strSNLine = "";
                                for (int j = 0; j < drBuyDSNRow.Length; j++)
                                {
                                    strSN = "[" + Convert.ToString(drBuyDSNRow[j]["SN"]).TrimEnd() + "]";
                                    if (iSNCount < iMaxSNPerLine)
                                    {
                                        if (strSNLine != "") { strSNLine += "\t"; }
                                        strSNLine += strSN;
                                        iSNCount++;
                                    }
                                    else
                                    {
                                        // LineType 5 holds a line of serials for one member of a
                                        // set, in the same tab-separated form as LineType 2.
                                        PrintDataSet.Tables["Print"].Rows.Add(new object[] { 5, "", "", "", strSNLine, "", "", "", "", System.DBNull.Value, "", "", "", "" });
                                        iSNCount = 0;
                                        strSNLine = "";
                                        // Steps back so the serial that did not fit starts the
                                        // next line.
                                        j--;
                                    }
                                }
                                // Writes the last partial line of this member's serials before
                                // moving on to the next member.
                                if (strSNLine != "")
                                {
                                    PrintDataSet.Tables["Print"].Rows.Add(new object[] { 5, "", "", "", strSNLine, "", "", "", "", System.DBNull.Value, "", "", "", "" });
                                    iSNCount = 0;
                                    strSNLine = "";
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
