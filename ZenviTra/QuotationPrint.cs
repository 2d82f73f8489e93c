/*
 * Prints one or more quotations through System.Drawing.Printing in one of three layouts: two fixed
 * grids of 902 units across and a block layout whose field positions come from database form rows.
 * Print loads the settings, label texts, column and signature files and the first quotation, then
 * attaches one PrintPage handler. On the first page of each quotation the handler calls
 * FillValueInPrintDataSet, which turns the detail rows into pre-wrapped, pre-formatted rows of the
 * "Print" table. Each page then draws its header and the next rows from iCountItem onward, and the
 * last page also draws the totals. Counters shared between events carry the position; after the
 * last row the handler loads the next quotation or goes back to the first.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// Prints one or more quotations through System.Drawing.Printing, using one of three layouts
    /// chosen by iPaperSize. The counters below (iCountQuotation, iCountItem, iCountLine,
    /// iCountPage) keep their values between PrintPage events, so one job can walk through several
    /// quotations and many pages.
    /// </summary>
    class QuotationPrint
    {
        /// <summary>
        /// Every database, label and drawing call in this class goes through this object: the
        /// connection string, the OTHER006 setting, the language table helpers, myDrawString,
        /// string measuring and the money formats. Only the constructor runs without it.
        /// LoadDefaultLang, Print, the loaders and every page handler dereference it.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Passed unchanged as the font level argument of every GetObjectFromLangDataSet call in
        /// the two fixed layouts. The block layout builds its fonts from the PrintFormD rows and
        /// never reads this value.
        /// </summary>
        public float m_fFontLevel = 1;

        /// <summary>
        /// These nine fonts are built once in the constructor with fixed point sizes. The page
        /// handlers in this class take their fonts from the language table or from the PrintFormD
        /// rows instead, so changing these sizes does not change any field those handlers draw.
        /// </summary>
        public Font fFontLarge;
        public Font fFontLargeB;
        public Font fFontNormal;
        public Font fFontNormal2;
        public Font fFontNormalB;
        public Font fFontSmall;
        public Font fFontSmallB;
        public Font fFontSmall2;
        public Font fFontSmallB2;

        /// <summary>
        /// Print picks the PrintPage handler from this value. 2 gives the 9 x 5.5 grid and 3 gives
        /// the 9 x 11 grid. Every other value, including the default 0, gives the block layout,
        /// which also loads the PrintForm page size and the PrintFormD field rows before printing
        /// starts.
        /// </summary>
        public int iPaperSize = 0;
        /// <summary>
        /// Index into lBranchNumberArray and lQuotationIDArray for the quotation being printed. It
        /// goes back to 0 after the last page so that another pass, such as printing after a
        /// preview, starts at the first quotation again.
        /// </summary>
        public int iCountQuotation = 0;
        /// <summary>
        /// Row on the current page, from 0 to nLinePerPage - 1. It is reset at the start of every
        /// page.
        /// </summary>
        public int iCountLine = 0;
        /// <summary>
        /// Index of the next row of the "Print" table to draw. It keeps its value from one page to
        /// the next, so each page continues where the previous one stopped.
        /// </summary>
        public int iCountItem = 0;
        public int iCountSItem = 0;
        /// <summary>
        /// Pages already drawn for the current quotation. The totals block is drawn only when this
        /// equals the computed page count.
        /// </summary>
        public int iCountPage = 0;
        /// <summary>
        /// Chooses how product-set members are listed: 0 gives one wrapped summary text, 1 gives
        /// rows with number and unit, 2 also adds the price, and 4 gives name-only rows. Any other
        /// value adds no member rows.
        /// </summary>
        public int iPrintSetType = 0;

        public decimal dTotalUnit = 0;

        public bool bHaveProductSet = false;

        /// <summary>
        /// Key of the quotation now being printed. Print sets the pair from the arrays at
        /// iCountQuotation, and the page handlers move it to the next pair when a quotation ends.
        /// GetQuotationData and GetCustomerData build their WHERE clauses from it, and
        /// lBranchNumber is also printed as the optional prefix of the document number.
        /// </summary>
        public long lBranchNumber = 0;
        public long lQuotationID = 0;
        /// <summary>
        /// The shop fields are filled by GetQuotationData from the Branch row of lBranchNumber. The
        /// handlers print them in the header of every page, so a job with quotations of several
        /// branches shows each branch's own details.
        /// </summary>
        public string sShopName = "";
        public string sBranchName = "";
        public string sShopTel = "";
        public string sShopFax = "";
        public string sShopAddress = "";
        public string sShopTaxCode = "";
        /// <summary>
        /// The customer fields are overwritten by GetCustomerData, which every page handler calls
        /// before it draws the customer block. When that query finds no row, the values of the
        /// previous quotation stay in place.
        /// </summary>
        public string sCustomerCode = "";
        public string sCustomerName = "";
        public string sCustomerContactName = "";
        public string sCustomerEMail = "";
        public string sCustomerAddress = "";
        public string sCustomerTel = "";
        public string sCustomerFax = "";
        public string sCustomerTaxCode = "";

        /// <summary>
        /// Working text for print set type 0. FillValueInPrintDataSet clears it for each set item,
        /// joins the member names and quantities with " | ", then cuts the result into LineType 3
        /// rows. After a job it still holds the summary of the last set that was processed.
        /// </summary>
        public string sProductSetDetail = "";
        public string sCommentLine1 = "";
        public string sCommentLine2 = "";
        public string sCommentLine3 = "";
        public string sCommentLine4 = "";

        /// <summary>
        /// The three formats are shared by every draw call in the class. Only the horizontal
        /// Alignment is set, so the vertical placement inside each rectangle stays at the default
        /// top edge.
        /// </summary>
        public StringFormat sfLeft = new StringFormat();
        public StringFormat sfRight = new StringFormat();
        public StringFormat sfCenter = new StringFormat();

        /// <summary>
        /// Top-level detail rows (SItem = 0) of the current quotation, ordered by Item. Set members
        /// are looked up separately through drQuotationSetRow.
        /// </summary>
        public DataRow[] drQuotationDRow = null;
        /// <summary>
        /// Members of the set item being processed. FillValueInPrintDataSet assigns a new array for
        /// each top-level row of detail type 1, selecting the rows with the same Item and a nonzero
        /// SItem.
        /// </summary>
        public DataRow[] drQuotationSetRow = null;

        /// <summary>
        /// Set to true when any detail Number has a fractional part. Every quantity on the
        /// quotation is then printed with decimals so the column stays consistent.
        /// </summary>
        private bool bPrintNumberAsDecimal = false;

        /// <summary>
        /// In the fixed layouts this turns on the vertical column rules, the gray outlines around
        /// full-width text rows, and the frame around the totals. In the 9 x 11 layout it also
        /// draws the rounded frames. The horizontal table lines are drawn whatever the value, and
        /// the block layout never reads it.
        /// </summary>
        public bool bPrintBorder = false;
        /// <summary>
        /// Indent, in layout units, for set-detail and tab-split text lines. It is also subtracted
        /// from the width available for wrapping those lines.
        /// </summary>
        public int iParagraphWidth = 20;
        /// <summary>
        /// When not 0, tab-separated parts of a line are placed in this many equal slots across the
        /// line. When 0, every part is drawn at the same x.
        /// </summary>
        public int iMaxSNPerLine = 0;
        /// <summary>
        /// In the fixed layouts this adds the quotation's own Comment text, after a dash and the
        /// Comment label, as the first footer row, and it moves the file comment lines down one
        /// row. The block layout decides the same thing through the ShowOrHide value of its Comment
        /// block.
        /// </summary>
        public bool bPrintComment = true;
        /// <summary>
        /// GetQuotationData reads this to choose between the real Product.Comment column and an
        /// empty constant. FillValueInPrintDataSet reads it to add wrapped LineType 10 rows under
        /// each product. Only detail lines of type 0 ever get these comment rows.
        /// </summary>
        public bool bPrintProductComment = false;
        /// <summary>
        /// Set by GetCustomerData. It selects the contact row in the second query of that method,
        /// and the block layout prints it as "ID(n)" when the customer has no code.
        /// </summary>
        public long lCustomerNumber = 0;
        /// <summary>
        /// Indent, in layout units, for product-comment lines (LineType 10) below the product name.
        /// It is also taken off their wrap width.
        /// </summary>
        public int iParagraphWidthTextUnderProduct = 10;

        //Print Options
        public bool m_bShowItem = true;
        public bool m_bShowProductCode = false;
        public bool m_bShowBarcode = false;
        public bool m_bShowName = true;
        /// <summary>
        /// Print forces the color and size flags to true when myClass allows colors and sizes. It
        /// does this before ReadColumnDatFile runs, so a "Hide" entry for ProductColor or
        /// ProductSize in the column file can still turn them off again.
        /// </summary>
        public bool m_bShowProductColor = false;
        public bool m_bShowProductSize = false;
        public bool m_bShowNumber = true;
        public bool m_bShowUnit = true;
        public bool m_bShowPricePerUnit = true;
        public bool m_bShowDiscount = true;
        public bool m_bShowPrice = true;
        public bool m_bShowSumPrice = true;

        /// <summary>
        /// Column widths are in layout units on the fixed 900-unit-wide grid used by the 9x5.5 and
        /// 9x11 layouts. Only the widths of shown columns are added up, so the visible columns
        /// should together fit inside 900.
        /// </summary>
        public int m_iColumnItemWidth = 40;
        /// <summary>
        /// A width counts only when the matching m_bShow flag is set: the header, the rules, the
        /// cells and the start of the name column all add widths column by column in the same
        /// order. SumPrice is the exception for the full-width text rows, whose right edge is 900
        /// minus its width whether that column is shown or not.
        /// </summary>
        public int m_iColumnProductCodeWidth = 80;
        public int m_iColumnBarcodeWidth = 80;
        /// <summary>
        /// When colors and sizes are in use, Print subtracts both of their widths from this value
        /// before the column file is read, giving 310 with the defaults. A Name entry in that file
        /// then replaces the result with its own width.
        /// </summary>
        public int m_iColumnNameWidth = 430;
        public int m_iColumnProductColorWidth = 60;
        public int m_iColumnProductSizeWidth = 60;
        public int m_iColumnNumberWidth = 60;
        public int m_iColumnUnitWidth = 60;
        public int m_iColumnPricePerUnitWidth = 80;
        public int m_iColumnDiscountWidth = 60;
        public int m_iColumnPriceWidth = 80;
        public int m_iColumnSumPriceWidth = 90;
        //------------

        public bool bPrintOfficerSignature = false;
        /// <summary>
        /// Set, like the officer flag, by ReadQuotationSignaturesConfigFromFile. A signature image
        /// is drawn only when its flag is true and its image file was loaded. Only the two fixed
        /// layouts draw signatures; the block layout has no signature fields.
        /// </summary>
        public bool bPrintManagerSignature = false;
        public Image m_imgOfficer = null;
        public Image m_imgManager = null;

        /// <summary>
        /// Used only by the block layout as the size of the form page in form units, so that XC and
        /// YC map form units onto the printable area. Print sets both to 0 and then reads them
        /// again on every block job.
        /// </summary>
        public long m_lPageWidth = 0;
        public long m_lPageHeight = 0;
        /// <summary>
        /// This is a relative name, so it is resolved against the working directory. The signature
        /// images themselves are looked up under myClass.ZenviTraPath instead.
        /// </summary>
        public string m_strQuotationSignatureConfigFile = "quotationsignaturesconfig.dat";
        //-----------------------------------------------

        private DataSet PrintFormDDataSet = new DataSet();

        /// <summary>
        /// Holds the header row of the current quotation in table "Quotation". Every page handler
        /// reads Rows[0] of it for the totals, the dates and the numbers, so the quotation must
        /// exist.
        /// </summary>
        public DataSet QuotationPrintDataSet = new DataSet();
        /// <summary>
        /// Holds all detail rows of the current quotation in table "QuotationD", including set
        /// members. GetQuotationData derives drQuotationDRow from it, and FillValueInPrintDataSet
        /// selects set members from it.
        /// </summary>
        public DataSet QuotationDPrintDataSet = new DataSet();
        /// <summary>
        /// Holds the "Print" table of ready-to-draw rows. It is emptied whenever a quotation ends,
        /// and the next page handler takes an empty table as the signal to rebuild it for the new
        /// quotation.
        /// </summary>
        public DataSet PrintDataSet = new DataSet();
        /// <summary>
        /// Label text and font for each key of the fixed layouts. LoadDefaultLang seeds it, and the
        /// language file loaded in Print then overrides those values. The block layout does not
        /// read it.
        /// </summary>
        public DataSet LangPageNormalDataSet = new DataSet();

        public string m_strPrinterName = "";
        /// <summary>
        /// When true, Print shows a maximized PrintPreviewDialog instead of sending the document to
        /// the printer. The same PrintPage handler renders both, so a preview shows exactly the
        /// printed pages.
        /// </summary>
        public bool m_bPrintPreview = false;
        /// <summary>
        /// Only the value 1 puts the branch number and a hyphen before the printed bill or document
        /// number. The fixed layouts and the block layout all test it the same way, and any other
        /// value prints the number on its own.
        /// </summary>
        public int iQuotationPrintBranchNumberBeforeInvoice = 0;
        /// <summary>
        /// Loaded from setting OTHER006 in Print. Only the value 1 multiplies set-member quantities
        /// by the parent line's quantity, both in the type 0 summary text and in the member rows of
        /// types 1 and 2.
        /// </summary>
        public int iPrintNumberInProductSetType = 0;
        /// <summary>
        /// A relative file name passed to myClass.LoadLangDataSetFromFile after the default labels
        /// are seeded. Entries in that file replace the defaults with the same key.
        /// </summary>
        public string m_strLangPageNormalFileName = "QuotationPrintPageNormal.dat";

        /// <summary>
        /// A new connection and command are created for the detail query by every GetQuotationData
        /// call and closed after the fill. Earlier instances are simply replaced by the new pair.
        /// </summary>
        public SqlConnection scMyConnectionP;
        public SqlCommand scmyCommandP;

        /// <summary>
        /// The two arrays must have the same length and at least one element. Both Print and the
        /// page handlers read them at index iCountQuotation without checking.
        /// </summary>
        public long[] lBranchNumberArray;
        /// <summary>
        /// Only this array's length decides when the job ends. The handlers compare iCountQuotation
        /// with Length - 1, then read both arrays at the new index.
        /// </summary>
        public long[] lQuotationIDArray;

        /// <summary>
        /// Builds the fixed fonts and alignments, then loads the comment file and creates the
        /// "Print" table once. Print must be called after myClass has been assigned.
        /// </summary>
        public QuotationPrint()
        {
            fFontNormal = new Font("AngsanaUPC", 16);
            fFontNormal2 = new Font("AngsanaUPC", 13);
            fFontNormalB = new Font("AngsanaUPC", 16, FontStyle.Bold);
            fFontSmall = new Font("AngsanaUPC", 12);
            fFontSmallB = new Font("AngsanaUPC", 12, FontStyle.Bold);
            fFontLarge = new Font("AngsanaUPC", 25);
            fFontLargeB = new Font("AngsanaUPC", 25, FontStyle.Bold);
            fFontSmall2 = new Font("AngsanaUPC", 13);
            fFontSmallB2 = new Font("AngsanaUPC", 13, FontStyle.Bold);

            // For left-to-right text Near means left and Far means right. Between them, these
            // three formats give every header and cell its alignment: text left, numbers right,
            // units centred.
            sfLeft.Alignment = StringAlignment.Near;
            sfRight.Alignment = StringAlignment.Far;
            sfCenter.Alignment = StringAlignment.Center;

            // A missing comment file is ignored; the four comment lines then stay empty and
            // nothing is drawn for them.
            ReadQuotationCommentFile();

            // Adds the "Print" table to PrintDataSet. This must happen once per instance, because
            // a DataSet rejects a second table with the same name; later jobs only clear the
            // table's rows.
            InitPrintDataSet();
        }

        /// <summary>
        /// Seeds the default label text and font for each key of the normal page layout. Print
        /// calls this before loading the language file, so values in that file override these
        /// defaults.
        /// </summary>
        public void LoadDefaultLang(int ObjectType, DataSet DataSetIn)
        {
            // Only object type 2 has defaults here; any other value leaves DataSetIn unchanged.
            if (ObjectType == 2)
            {
                //Page title
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle",                               "ใบเสนอราคา",                           "AngsanaUPC", 30, 1, "");
                //Shop name
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopName",                                "",                                     "AngsanaUPC", 30, 1, "Value in Object Text has no effect");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopBranchName",                          "สาขา",                                 "AngsanaUPC", 16, 1, "Font has no effect (Use ShopName Font)");
                //Shop address
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopAddress",                             "",                                     "AngsanaUPC", 13, 3, "Value in Object Text has no effect");
                // Each call passes the key, the default label text, a font face and point size, a
                // number, and a note. The notes mark entries whose text or font the page code
                // ignores; for example, the fixed layouts join the fax and tax ID labels into the
                // ShopTel line and draw that line with the ShopTel font.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTel",                                 "Tel",                                  "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopFax",                                 "Fax",                                  "AngsanaUPC", 13, 3, "Font has no effect (Use Tel Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTaxID",                               "Tax ID",                               "AngsanaUPC", 13, 3, "Font has no effect (Use Tel Font)");
                // Page is used only when a quotation needs more than one page. It is drawn as
                // label, page number, " / " and page count in the top right corner of the fixed
                // layouts.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Page",                                    "หน้า",                                 "AngsanaUPC", 12, 3, "");
                // VatType, ExcludeVat and IncludeVat appear only in the 9 x 11 layout, and only
                // when the quotation has a nonzero VAT rate. VAT type 0 picks the ExcludeVat text,
                // and any other type picks IncludeVat.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "VatType",                                 "ลักษณะภาษี",                           "AngsanaUPC", 12, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ExcludeVat",                              "แยกนอก",                               "AngsanaUPC", 12, 3, "Font has no effect (Use VatType Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "IncludeVat",                              "รวมใน",                                "AngsanaUPC", 12, 3, "Font has no effect (Use VatType Font)");
                // DocNo and BillNumber are alternatives. The header shows the BillNumber label and
                // value when the quotation has a bill number, and the DocNo label with the
                // document number otherwise.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocNo",                                   "Doc No.",                              "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillNumber",                              "Bill Number",                          "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DateTime",                                "วันที่",                               "AngsanaUPC", 13, 3, "");
                // Validety labels the number of validity days. The number is followed by the
                // ValidetyDay word, and both are drawn in the Validety font.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Validety",                                "ยืนราคา",                              "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ValidetyDay",                             "วัน",                                  "AngsanaUPC", 13, 3, "Font has no effect (Use Validety Font)");
                // Credit labels the credit terms. A credit above 0 prints the number of days and
                // the CreditDay word; 0 or less prints the CreditCash text. All three are drawn
                // with the Credit font.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Credit",                                  "Credit",                               "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditDay",                               "วัน",                                  "AngsanaUPC", 13, 3, "Font has no effect (Use Credit Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CreditCash",                              "เงินสด",                               "AngsanaUPC", 13, 3, "Font has no effect (Use Credit Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "OfficerName",                             "",                                     "AngsanaUPC", 13, 3, "Value in Object Text has no effect");
                // AttentionTo labels the contact name and is printed only by the 9 x 11 layout, at
                // the top of its customer block.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "AttentionTo",                             "เรียนคุณ",                             "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerName",                            "ชื่อลูกค้า",                           "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerAddress",                         "ที่อยู่",                              "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerTel",                             "Tel",                                  "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "CustomerFax",                             "Fax",                                  "AngsanaUPC", 13, 3, "Font has no effect (Use Tel Font)");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Comment",                                 "หมายเหตุ",                             "AngsanaUPC", 13, 3, "");
                //Table column header
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadItem",                          "ลำดับ",                                "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductCode",                   "รหัสสินค้า",                           "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadBarcode",                       "Barcode",                              "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductName",                   "ชื่อสินค้า",                           "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductColorName",              "สี",                                   "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductSizeName",               "ขนาด",                                 "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadNumber",                        "จำนวน",                                "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadUnit",                          "หน่วย",                                "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadPriceBeforeDiscount",           "ราคา@",                                "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadDiscount",                      "ส่วนลด",                               "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadPriceAfterDiscount",            "ราคาสุทธิ",                            "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadSumPrice",                      "จำนวนเงิน",                            "AngsanaUPC", 13, 3, "");
                //Table column
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTable",                             "",                                     "AngsanaUPC", 13, 3, "Value in Object Text has no effect, Font effect on Item, Name, Number, Unit, ...");
                //Calulate
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalAmount",                             "จำนวนเงิน",                            "AngsanaUPC", 13, 3, "");
                // TotalAmount, BillDiscount and Total are printed for every quotation. VAT and
                // GrandTotal are added only when the VAT rate is nonzero, and MoneyString supplies
                // only the font of the amount written in words.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillDiscount",                            "ส่วนลด",                               "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Total",                                   "รวมเป็นเงิน",                          "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "VAT",                                     "VAT",                                  "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "GrandTotal",                              "รวมทั้งสิ้น",                          "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "MoneyString",                             "",                                     "AngsanaUPC", 13, 3, "Value in Object Text has no effect");
                //Signature
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "QuotationBy",                             "ผู้เสนอราคา",                          "AngsanaUPC", 13, 3, "");
                // QuotationBy, SaleManager and Approver caption the three signature lines. In the
                // 9 x 5.5 layout QuotationBy also labels the officer name in the header block.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "SaleManager",                             "ผู้จัดการฝ่ายขาย",                     "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Approver",                                "ผู้อนุมัติ",                           "AngsanaUPC", 13, 3, "");
                // PleaseFillDateAndStamp appears only under the approver line of the 9 x 11
                // layout.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PleaseFillDateAndStamp",                  "กรุณาลงวันที่และประทับตรา (ถ้ามี)",  "AngsanaUPC", 13, 3, "");
            }
        }

        /// <summary>
        /// Loads the customer of the given quotation into the sCustomer* fields. If the quotation
        /// has a contact ID, that contact's name replaces the customer's own contact name.
        /// </summary>
        private void GetCustomerData(long QuotationIDIn, long BranchNumberIn)
        {
            // Each call opens its own connection. Every page handler calls this method, so one
            // connection is opened and closed for each printed page.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();

            int iColumn = 0;
            SqlDataReader myReader;
            long lContactID = 0;

            myConnection.Open();
            // RTRIM in SQL and TrimEnd below both strip trailing spaces. The WHERE clause filters
            // on Quotation columns, so a row comes back only when the quotation exists and its
            // customer number matches a customer.
            myCommand.CommandText = "SELECT Customer.CustomerNumber,Quotation.ContactID,Customer.CustomerCode,RTRIM(Customer.Name) AS 'Name',RTRIM(Customer.ContactName) AS 'ContactName',RTRIM(Customer.EMail) AS 'EMail',RTRIM(Customer.Address) AS 'Address',RTRIM(Customer.Tel) AS 'Tel',RTRIM(Customer.Mobile) AS 'Mobile',RTRIM(Customer.Fax) AS 'Fax',RTRIM(Customer.TaxCode) AS 'TaxCode' FROM Customer LEFT OUTER JOIN Quotation ON Quotation.CustomerNumber = Customer.CustomerNumber WHERE Quotation.QuotationID = " + QuotationIDIn.ToString() + " AND Quotation.BranchNumber = " + BranchNumberIn.ToString();
            myReader = myCommand.ExecuteReader();
            // When no row matches, the fields keep the values from the previous quotation.
            if (myReader.Read())
            {
                iColumn = myReader.GetOrdinal("CustomerNumber");
                // CustomerNumber is read without a null check, so the join must return a customer
                // row. It is kept because the contact query and the block layout's fallback
                // customer code both use it.
                lCustomerNumber = myReader.GetInt32(iColumn);
                iColumn = myReader.GetOrdinal("ContactID");
                if (!myReader.IsDBNull(iColumn))
                    lContactID = myReader.GetInt32(iColumn);
                else
                    lContactID = 0;

                iColumn = myReader.GetOrdinal("CustomerCode");
                if (!myReader.IsDBNull(iColumn))
                    sCustomerCode = myReader.GetString(iColumn).TrimEnd();
                else
                    sCustomerCode = "";

                iColumn = myReader.GetOrdinal("Name");
                // Name is read without an IsDBNull check, so the customer's name must not be NULL;
                // GetString throws on a NULL value.
                sCustomerName = myReader.GetString(iColumn).TrimEnd();

                iColumn = myReader.GetOrdinal("ContactName");
                if (!myReader.IsDBNull(iColumn))
                    sCustomerContactName = myReader.GetString(iColumn).TrimEnd();
                else
                    sCustomerContactName = "";

                iColumn = myReader.GetOrdinal("EMail");
                if (!myReader.IsDBNull(iColumn))
                    sCustomerEMail = myReader.GetString(iColumn).TrimEnd();
                else
                    sCustomerEMail = "";

                iColumn = myReader.GetOrdinal("Address");
                if (!myReader.IsDBNull(iColumn))
                    sCustomerAddress = myReader.GetString(iColumn).TrimEnd();
                else
                    sCustomerAddress = "";

                iColumn = myReader.GetOrdinal("Tel");
                if (!myReader.IsDBNull(iColumn))
                    sCustomerTel = myReader.GetString(iColumn).TrimEnd();
                else
                    sCustomerTel = "";

                iColumn = myReader.GetOrdinal("Mobile");
                // Mobile is appended to Tel with a comma between them. For example, Tel
                // "021234567" and Mobile "0812345678" give "021234567,0812345678".
                if (!myReader.IsDBNull(iColumn))
                {
                    if (sCustomerTel == "")
                        sCustomerTel = myReader.GetString(iColumn).TrimEnd();
                    else
                        sCustomerTel = sCustomerTel + "," + myReader.GetString(iColumn).TrimEnd();
                }
                iColumn = myReader.GetOrdinal("Fax");
                if (!myReader.IsDBNull(iColumn))
                    sCustomerFax = myReader.GetString(iColumn).TrimEnd();
                else
                    sCustomerFax = "";

                iColumn = myReader.GetOrdinal("TaxCode");
                if (!myReader.IsDBNull(iColumn))
                    sCustomerTaxCode = myReader.GetString(iColumn).TrimEnd();
                else
                    sCustomerTaxCode = "";
            }
            // Closing the reader here frees the command and connection for the contact query
            // below. The reader from that query is closed the same way before the connection
            // closes.
            myReader.Close();
            // A ContactID of 0 or NULL means the quotation has no particular contact, so the
            // customer's own ContactName is kept.
            if (lContactID > 0)
            {
                myCommand.CommandText = "SELECT RTRIM(CustomerContact.Name) AS 'Name' FROM CustomerContact WHERE CustomerContact.CustomerNumber = " + lCustomerNumber.ToString() + " AND CustomerContact.ID = " + lContactID.ToString();
                myReader = myCommand.ExecuteReader();
                // When no contact row matches, the contact name from the first query stays in
                // place.
                if (myReader.Read())
                {
                    iColumn = myReader.GetOrdinal("Name");
                    sCustomerContactName = myReader.GetString(iColumn).TrimEnd();
                }
                myReader.Close();
            }

            myConnection.Close();
        }

        /// <summary>
        /// Creates the "Print" table that holds the pre-laid-out line rows. All columns except
        /// LineType are strings that are already formatted for drawing, so the page handlers never
        /// format numbers themselves.
        /// </summary>
        private void InitPrintDataSet()
        {
            //LineType
            //1 - Product
            //2 - ProductSet
            //3 - - ProductSetDetail
            //4 - -- QuotationDSet
            //5 - Product comment
            //6 - Product set comment
            //7 - Product set detail comment
            //8 - ProductSet no number and name only
            //9 - NextLine
            //10 - ProductName^ProductColor^ProductSize

            DataTable dTable;
            DataColumn dColumn;

            // FillValueInPrintDataSet adds rows of types 1, 3, 4, 9 and 10. The handlers draw
            // types 1, 2, 3, 4, 5, 7, 8, 9 and 10, and a row of any other type still takes up one
            // table row but draws nothing.
            dTable = new DataTable("Print");
            PrintDataSet.Tables.Add(dTable);

            dColumn = new DataColumn();
            // LineType is the only numeric column. The handlers read it with Convert.ToInt32 and
            // choose the drawing branch from its value.
            dColumn.DataType = System.Type.GetType("System.Int32");
            dColumn.ColumnName = "LineType";
            dTable.Columns.Add(dColumn);

            dColumn = new DataColumn();
            // Every other column holds text that may be empty. The handlers test several of them
            // against "" to decide whether to draw a cell, for example the number, unit and price
            // of set members and the total of a LineType 8 row.
            dColumn.DataType = System.Type.GetType("System.String");
            dColumn.ColumnName = "Item";
            dTable.Columns.Add(dColumn);

            dColumn = new DataColumn();
            dColumn.DataType = System.Type.GetType("System.String");
            dColumn.ColumnName = "ProductCode";
            dTable.Columns.Add(dColumn);

            dColumn = new DataColumn();
            dColumn.DataType = System.Type.GetType("System.String");
            dColumn.ColumnName = "Barcode";
            dTable.Columns.Add(dColumn);
            
            dColumn = new DataColumn();
            dColumn.DataType = System.Type.GetType("System.String");
            dColumn.ColumnName = "ProductName";
            dTable.Columns.Add(dColumn);

            dColumn = new DataColumn();
            dColumn.DataType = System.Type.GetType("System.String");
            dColumn.ColumnName = "ProductColorName";
            dTable.Columns.Add(dColumn);

            dColumn = new DataColumn();
            dColumn.DataType = System.Type.GetType("System.String");
            dColumn.ColumnName = "ProductSizeName";
            dTable.Columns.Add(dColumn);

            dColumn = new DataColumn();
            dColumn.DataType = System.Type.GetType("System.String");
            dColumn.ColumnName = "Number";
            dTable.Columns.Add(dColumn);

            dColumn = new DataColumn();
            dColumn.DataType = System.Type.GetType("System.String");
            dColumn.ColumnName = "LUnit";
            dTable.Columns.Add(dColumn);

            dColumn = new DataColumn();
            dColumn.DataType = System.Type.GetType("System.String");
            // PriceBD fills the column headed ColumnHeadPriceBeforeDiscount, which is shown by
            // m_bShowPricePerUnit. The Price column further down fills the
            // ColumnHeadPriceAfterDiscount column.
            dColumn.ColumnName = "PriceBD";
            dTable.Columns.Add(dColumn);

            dColumn = new DataColumn();
            dColumn.DataType = System.Type.GetType("System.String");
            dColumn.ColumnName = "Discount";
            dTable.Columns.Add(dColumn);

            dColumn = new DataColumn();
            dColumn.DataType = System.Type.GetType("System.String");
            dColumn.ColumnName = "Price";
            dTable.Columns.Add(dColumn);

            dColumn = new DataColumn();
            dColumn.DataType = System.Type.GetType("System.String");
            dColumn.ColumnName = "SumPrice";
            dTable.Columns.Add(dColumn);
        }

        /// <summary>
        /// Reads up to four footer comment lines from qttcomment.txt. The file is decoded as UTF-16
        /// (Encoding.Unicode).
        /// </summary>
        private void ReadQuotationCommentFile()
        {
            StreamReader fileQuotationComment = null;
            string strLine = "";

            bool bPass = false;

            try
            {
                // The relative name is looked up in the working directory. A missing or unreadable
                // file throws here; the catch swallows it, and the comment fields keep their empty
                // defaults. The StreamReader still switches encoding if the file starts with a
                // UTF-8 or big-endian byte order mark, because detection is on by default.
                fileQuotationComment = new StreamReader(File.OpenRead("qttcomment.txt"), System.Text.Encoding.Unicode);
                fileQuotationComment.BaseStream.Seek(0, SeekOrigin.Begin);
                
                // Each line is read only while data remains, so a shorter file leaves the
                // remaining comment lines empty.
                if (!fileQuotationComment.EndOfStream)
                {
                    // ReadLine returns the text without its line break. TrimEnd then removes
                    // trailing spaces, so a line that holds only spaces becomes empty, and the
                    // page handlers skip empty comment lines.
                    strLine = fileQuotationComment.ReadLine();
                    sCommentLine1 = strLine.TrimEnd();
                }

                if (!fileQuotationComment.EndOfStream)
                {
                    strLine = fileQuotationComment.ReadLine();
                    sCommentLine2 = strLine.TrimEnd();
                }
                
                if (!fileQuotationComment.EndOfStream)
                {
                    strLine = fileQuotationComment.ReadLine();
                    sCommentLine3 = strLine.TrimEnd();
                }
                
                if (!fileQuotationComment.EndOfStream)
                {
                    strLine = fileQuotationComment.ReadLine();
                    sCommentLine4 = strLine.TrimEnd();
                }

               bPass = true;
            }
            catch
            {
            }

            // The reader is closed only after a full successful read, since bPass is set only
            // then.
            if (bPass) fileQuotationComment.Close();
        }

        /// <summary>
        /// Loads the settings, columns, signatures and the first quotation, picks the page handler
        /// for iPaperSize, and then prints or shows a preview. The fonts and layout are prepared
        /// before the PrintDocument is started, because every PrintPage event depends on them.
        /// </summary>
        public void Print()
        {
            // This connection is opened only on the block-layout path, where it reads the form's
            // page size and field rows.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataReader myReader;
            StandardPrintController spc = new StandardPrintController();
            PrintDocument PD = new PrintDocument();
            SqlDataAdapter myAdapter;
            
            // These receive the outputs of GetDefaultProperty. Only the integer value is used, and
            // a false return leaves iPrintNumberInProductSetType at its current value.
            long iTempValue = 0;
            decimal dTempValue = 0;
            string sTempString = "";

            // Setting OTHER006 controls whether set-member quantities are multiplied by the parent
            // item's quantity; see FillValueInPrintDataSet.
            if (myClass.GetDefaultProperty("OTHER006", out iTempValue, out dTempValue, out sTempString))
                iPrintNumberInProductSetType = (int)iTempValue;

            // Order matters here: the table is initialised first, then filled with defaults, then
            // overridden by the language file.
            myClass.InitLangDataSet(LangPageNormalDataSet);
            LoadDefaultLang(2, LangPageNormalDataSet);
            myClass.LoadLangDataSetFromFile(LangPageNormalDataSet, m_strLangPageNormalFileName);

            // When color and size columns are in use, their widths are taken from the name column
            // so the total width stays the same. With the defaults, 430 - 60 - 60 = 310. If the
            // result is negative it is set to 1.
            if (myClass.bCanUseProductColorAndSize)
            {
                m_iColumnNameWidth = m_iColumnNameWidth - m_iColumnProductColorWidth - m_iColumnProductSizeWidth;
                if (m_iColumnNameWidth < 0)
                    m_iColumnNameWidth = 1;

                m_bShowProductColor = true;
                m_bShowProductSize = true;
            }

            // This runs after the color and size adjustment, so widths and visibility in the
            // column file take precedence over it.
            ReadColumnDatFile();
            // Loads the officer and manager signature images and then the flags that decide
            // whether they are drawn. The images are disposed at the end of this method, after the
            // job.
            ReadSignatures();

            // The first quotation is loaded here. Later quotations are loaded by the page handler
            // when it reaches the end of the previous one.
            lBranchNumber = lBranchNumberArray[iCountQuotation];
            lQuotationID = lQuotationIDArray[iCountQuotation];

            // The preview and the printed job both use the printer named here, because the
            // PrintDocument takes its page settings from these printer settings.
            PD.PrinterSettings.PrinterName = m_strPrinterName;
            // StandardPrintController prints without the default printing progress dialog.
            PD.PrintController = spc;

            // The header and detail rows must be loaded before the first PrintPage event, because
            // the handler reads Rows[0] of the header table and builds its rows from
            // drQuotationDRow.
            GetQuotationData();

            // The handler is chosen once per job, so every page of every quotation in
            // lQuotationIDArray uses the same layout.
            if (iPaperSize == 2) //9x5.5
                PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x55);
            else if (iPaperSize == 3) //9x11
                PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x11);
            else //Block print
            {
                myConnection.Open();
                // The block form is the PrintForm row with FormType 3 and ID 1. Its page size
                // becomes the coordinate space that XC and YC scale to the printable area.
                myCommand.CommandText = "SELECT PageWidth,PageHeight FROM PrintForm WHERE FormType = 3 AND ID = 1";
                myReader = myCommand.ExecuteReader();
                m_lPageWidth = 0;
                m_lPageHeight = 0;
                // If several rows match, the last one wins. If none match, width and height stay
                // 0, and the block handler still avoids dividing by zero because it adds 1.
                while (myReader.Read())
                {
                    // Both columns are read with GetInt32, so PageWidth and PageHeight must be
                    // non-NULL integer columns.
                    m_lPageWidth = myReader.GetInt32(0);
                    m_lPageHeight = myReader.GetInt32(1);
                }
                myReader.Close();
                // SELECT * loads every column. GetPositionBlock reads PosName, PosX, PosY,
                // PosWidth, PosHeight, GapHeight, MaxLine, FontName, FontSize and ShowOrHide from
                // it.
                myCommand.CommandText = "SELECT * FROM PrintFormD WHERE FormType = 3 AND ID = 1";
                myAdapter = new SqlDataAdapter();
                myAdapter.SelectCommand = myCommand;
                // The form rows are cleared before filling, so calling Print again does not leave
                // duplicate position rows behind. GetPositionBlock reads only the first match for
                // a name.
                PrintFormDDataSet.Clear();
                myAdapter.Fill(PrintFormDDataSet, "PrintFormD");
                myAdapter.Dispose();
                myConnection.Close();

                PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPageBlock);
            }

            try
            {
                // A preview renders every page through the same handlers. Because the handlers
                // reset all counters and reload the first quotation after the last page, the
                // preview can be shown again.
                if (m_bPrintPreview)
                {
                    // ShowDialog blocks until the preview is closed. The dialog raises the
                    // PrintPage events itself, so this path needs no PD.Print call.
                    PrintPreviewDialog MyDlg = new PrintPreviewDialog();
                    MyDlg.Document = PD;
                    MyDlg.WindowState = FormWindowState.Maximized;
                    MyDlg.ShowDialog();
                }
                else
                {
                    // PD.Print raises PrintPage again and again for as long as the handler sets
                    // HasMorePages to true.
                    PD.Print();
                }
            }
            catch (Exception e)
            {
                // Any exception from the printer or from a page handler, such as a failed query or
                // a missing header row, ends the job and is shown in a message box instead of
                // reaching the caller.
                MessageBox.Show(e.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (PD != null)
            {
                PD.Dispose();
                PD = null;
            }

            // The signature images are loaded again on every Print call by ReadSignatures, so they
            // are disposed of here after each job.
            if (m_imgOfficer != null)
                m_imgOfficer.Dispose();

            if (m_imgManager != null)
                m_imgManager.Dispose();
        }

        /// <summary>
        /// Loads the branch header, the quotation header and all detail rows for
        /// lBranchNumber/lQuotationID. The page handlers call it again when moving to the next
        /// quotation.
        /// </summary>
        private void GetQuotationData()
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataReader myReader;
            SqlDataAdapter myAdapter;

            myConnection.Open();
            // The shop fields come from the row of lBranchNumber, so each quotation in a job of
            // several quotations shows its own branch details.
            myCommand.CommandText = "SELECT Name,BranchName,Address,Tel,TaxCode,Fax FROM Branch WHERE BranchNumber = " + lBranchNumber.ToString();
            myReader = myCommand.ExecuteReader();
            // The last matching branch row wins. All six columns are read with GetString, which
            // requires them to be non-NULL.
            while (myReader.Read())
            {
                sShopName = myReader.GetString(0).TrimEnd();
                sBranchName = myReader.GetString(1).TrimEnd();
                sShopAddress = myReader.GetString(2).TrimEnd();
                sShopTel = myReader.GetString(3).TrimEnd();
                sShopTaxCode = myReader.GetString(4).TrimEnd();
                sShopFax = myReader.GetString(5).TrimEnd();
            }
            myReader.Close();

            // Besides the printed fields, the query also returns creator, updater, status and
            // their times. The handlers read PercentVat, BillNumber, DocNumber, TotalPrice, Money,
            // PriceBV, VatType, DateTime, Credit, Validety, OfficerName and Comment.
            myCommand.CommandText = "SELECT Quotation.BranchNumber,Quotation.QuotationID,Quotation.DocNumber,Quotation.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(Quotation.BillNumber) AS 'BillNumber',Quotation.Credit,Quotation.Validety,Quotation.VatType,Quotation.Money,Quotation.DCPercent,Quotation.DCCash,Quotation.PercentVat,Quotation.PriceBV,Quotation.TotalPrice,Quotation.DateTime,Quotation.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName',RTRIM(Branch.BranchName) AS 'BranchName',RTRIM(Quotation.Comment) AS 'Comment',Quotation.Status,RTRIM(COff.Name) AS 'COName',Quotation.CTime,RTRIM(UOff.Name) AS 'UOName',Quotation.UTime FROM Quotation LEFT OUTER JOIN Customer ON Quotation.CustomerNumber = Customer.CustomerNumber LEFT OUTER JOIN Officer ON Quotation.OfficerNumber = Officer.OfficerNumber LEFT OUTER JOIN Branch ON Quotation.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Officer COff ON Quotation.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Quotation.UONumber = UOff.OfficerNumber WHERE Quotation.BranchNumber = " + lBranchNumber.ToString() + " AND Quotation.QuotationID = " + lQuotationID.ToString();
            myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = myCommand;
            // The datasets are cleared before each fill so that the data of one quotation never
            // mixes with the previous one. The page handlers read Rows[0] of the "Quotation"
            // table.
            QuotationPrintDataSet.Clear();
            myAdapter.Fill(QuotationPrintDataSet, "Quotation");
            myAdapter.Dispose();
            myConnection.Close();

            // The detail query runs on the public scMyConnectionP and scmyCommandP fields rather
            // than on the local connection, and a new pair is created on every call.
            scMyConnectionP = new SqlConnection(myClass.ConnectionString);
            scmyCommandP = scMyConnectionP.CreateCommand();
            scMyConnectionP.Open();
            // Color and size names are reached through the product's ColorID and SizeID. They are
            // NULL for lines without a product, or for products with no color or size, so
            // FillValueInPrintDataSet tests them for DBNull.
            scmyCommandP.CommandText = "SELECT QuotationD.Type,QuotationD.Item,QuotationD.SItem,RTRIM(QuotationD.LineText) AS 'LineText',QuotationD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',";
            // When product comments are turned off, a constant column with the same name is
            // selected instead, so FillValueInPrintDataSet can still refer to ProductComment.
            if (bPrintProductComment)
                scmyCommandP.CommandText = scmyCommandP.CommandText + "RTRIM(Product.Comment) AS 'ProductComment',";
            else
                scmyCommandP.CommandText = scmyCommandP.CommandText + "CAST('' AS CHAR(1)) AS 'ProductComment',";

            // NumSPerLUnit and Number give the set-member quantities. DiscountCash, DiscountP and
            // DiscountPString build the discount text, and PriceBD, Price and SumPrice are
            // formatted as money.
            scmyCommandP.CommandText = scmyCommandP.CommandText + "QuotationD.Number,RTRIM(QuotationD.LUnit) AS 'LUnit',QuotationD.NumSPerLUnit,QuotationD.PriceBD,QuotationD.DiscountCash,RTRIM(QuotationD.DiscountPString) AS 'DiscountPString',QuotationD.DiscountP,QuotationD.Price,QuotationD.SumPrice,RTRIM(Product.BarCode) AS 'BarCode' ";
            scmyCommandP.CommandText = scmyCommandP.CommandText + " FROM QuotationD ";
            scmyCommandP.CommandText = scmyCommandP.CommandText + " LEFT OUTER JOIN Product ON Product.PN = QuotationD.PN ";
            scmyCommandP.CommandText = scmyCommandP.CommandText + " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID ";
            scmyCommandP.CommandText = scmyCommandP.CommandText + " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID ";

            // Ordering by Item keeps set members next to their parent item. Set members share the
            // parent's Item value and have SItem > 0.
            scmyCommandP.CommandText = scmyCommandP.CommandText + " WHERE QuotationD.BranchNumber = " + lBranchNumber.ToString() + " AND QuotationD.QuotationID = " + lQuotationID.ToString() + " ORDER BY QuotationD.Item ASC";
            myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = scmyCommandP;
            QuotationDPrintDataSet.Clear();
            myAdapter.Fill(QuotationDPrintDataSet, "QuotationD");
            myAdapter.Dispose();
            scMyConnectionP.Close();

            // Recomputed for every quotation. One fractional quantity, for example 1.5, switches
            // every quantity of this quotation to the decimal format.
            bPrintNumberAsDecimal = false;

            // Convert.ToDecimal is applied to Number for every detail row, set members included,
            // so that column must be non-NULL. Convert.ToDecimal throws on DBNull.
            for(int i = 0;i < QuotationDPrintDataSet.Tables["QuotationD"].Rows.Count;i++)
                if(!myClass.IsInteger(Convert.ToDecimal(QuotationDPrintDataSet.Tables["QuotationD"].Rows[i]["Number"])))
                    bPrintNumberAsDecimal = true;

            // Only top-level lines (SItem = 0) drive the layout. Set members are pulled in under
            // their parent while the "Print" table is built.
            drQuotationDRow = QuotationDPrintDataSet.Tables["QuotationD"].Select("SItem = 0", "Item ASC");
        }

        /// <summary>
        /// Draws one page of the 9 x 5.5 layout, with 8 table rows per page. The layout uses fixed
        /// coordinates on a 902 x 551 grid that is scaled to the printable area.
        /// </summary>
        private void PD_PrintPage9x55(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            bool bMorePage;
            float XC, YC;
            string sTemp = "";
            string sProductCode = "";
            string sBarcode = "";
            string sItem, sLName, sLNumber, sLUnit, sLPriceBD, sLDiscount, sLPrice, sLSumPrice, sLProductColorName, sLProductSizeName;
            decimal dPercentVat = 0;
            // This one pen draws every black line on the page. Its width of 1 is not multiplied by
            // XC or YC, so line weight does not follow the page scale.
            Pen PenSolid = new Pen(Color.Black, 1);
            // This also sets the height of the table: it ends at y = 170 + 8 * 25 = 370, and the
            // totals and comments are placed below that.
            int nLinePerPage = 8;
            decimal dVatValue;
            decimal dTotalPrice;
            decimal dTempA;

            long lDocNumber = 0;
            DateTime DDateTime = DateTime.Now;
            decimal dMoney;
            decimal dPriceBV;
            long lType;
            long lVatType;
            long lCredit = 0;
            long lNumValidetyDay = 0;
            int iNumCommentLine = 0;
            int iTemp = 0;
            Image Logo = null;
            string sImageFilePath = "";
            float fImageX = 0f;
            float fImageY = 0f;
            float fImageWidth = 0f;
            float fImageHeight = 0f;
            string sOfficerName;
            string sBillNumber = "";
            string sComment = "";

            string sText;
            RectangleF rectLocal;

            string sLangWord = "";
            Font fFontLocal = null;
            Font fFontLocal2 = null;
            int LinePerPage = 1;

            Font fFontLocalColorSizeSmall = null;

            // The TextInTable font serves three purposes in this handler. It draws the color and
            // size cells, it is the font FillValueInPrintDataSet measures with, and a second
            // lookup below makes it the font of every table row. A larger size there gives more
            // wrapped rows and more pages.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sLangWord, out fFontLocalColorSizeSmall);

            // Scale factors from the 902 x 551 grid to device units. For example, a clip area of
            // 1082 wide gives XC = 1082 / 902 ≈ 1.2.
            XC = ((float)ev.Graphics.VisibleClipBounds.Width / 902);
            YC = ((float)ev.Graphics.VisibleClipBounds.Height / 551);

            int iTempColumnNameWidth = 0; //Columns before Name column
            // The SumPrice column is aligned to the right edge at x = 900. With the default width
            // 90 it starts at 810.
            int iTempColumnStartX = 900 - m_iColumnSumPriceWidth; //SumPrice Start X
            int iTempColumnNameEndX = 0; //Line text width

            // Width of the visible columns before the name column. With the defaults only Item is
            // shown, which gives 40; adding the product code column would give 120.
            if (m_bShowItem)
                iTempColumnNameWidth = iTempColumnNameWidth + m_iColumnItemWidth;
            if (m_bShowProductCode)
                iTempColumnNameWidth = iTempColumnNameWidth + m_iColumnProductCodeWidth;
            if (m_bShowBarcode)
                iTempColumnNameWidth = iTempColumnNameWidth + m_iColumnBarcodeWidth;

            // Width available for wrapped set-detail text: from the end of the columns before the
            // name up to the SumPrice column, minus the indent. With defaults: 810 - 40 - 20 =
            // 750.
            iTempColumnNameEndX = iTempColumnStartX - iTempColumnNameWidth;
            iTempColumnNameEndX = iTempColumnNameEndX - iParagraphWidth;

            // The row table is built only on the first page of each quotation. It is cleared when
            // the quotation ends, so later pages keep using the same rows.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
                FillValueInPrintDataSet(ev, XC, YC, fFontLocalColorSizeSmall, m_iColumnNameWidth, iTempColumnNameEndX);

            // Pages needed, rounded up. For example, 17 rows at 8 per page give 17 / 8 = 2,
            // remainder 1, so 3 pages.
            if (nLinePerPage != 0)
            {
                iNumCommentLine = PrintDataSet.Tables["Print"].Rows.Count / nLinePerPage;
                if ((PrintDataSet.Tables["Print"].Rows.Count % nLinePerPage) > 0) iNumCommentLine = iNumCommentLine + 1;
            }
            else
            {
                iNumCommentLine = 1;
            }

            // Rows[0] must exist; a quotation ID that does not match any row fails here.
            dPercentVat = Convert.ToDecimal(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["PercentVat"]);
            sBillNumber = Convert.ToString(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["BillNumber"]).TrimEnd();
            // DocNumber, VatType, Credit and Validety go through Convert.ToInt32, so each must be
            // non-NULL and must fit in 32 bits.
            lDocNumber = Convert.ToInt32(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["DocNumber"]);
            dTotalPrice = Convert.ToDecimal(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["TotalPrice"]);
            dMoney = Convert.ToDecimal(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["Money"]);
            dPriceBV = Convert.ToDecimal(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["PriceBV"]);
            lVatType = Convert.ToInt32(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["VatType"]);
            // The quotation's own date is printed here, whereas the block layout prints the time
            // of printing instead.
            DDateTime = Convert.ToDateTime(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["DateTime"]);
            lCredit = Convert.ToInt32(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["Credit"]);
            lNumValidetyDay = Convert.ToInt32(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["Validety"]);
            // Convert.ToString turns a NULL officer name or comment into an empty string, so a
            // quotation with no officer or comment still prints without an error.
            sOfficerName = Convert.ToString(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["OfficerName"]).TrimEnd();
            sComment = Convert.ToString(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["Comment"]).TrimEnd();

            try
            {
                // The logo is loaded from the working directory on every page. Only a missing file
                // is caught, so other load errors reach Print's catch.
                sImageFilePath = Directory.GetCurrentDirectory();
                Logo = Image.FromFile(sImageFilePath + "\\" + myClass.m_strLogoImageName);
            }
            catch (FileNotFoundException)
            { }
            // The logo is fitted into a 100 x 65 box while keeping its aspect ratio, then centred.
            // For example, a 400 x 200 image with XC = YC = 1 becomes 130 x 65 after the height
            // step, then 100 x 50 after the width step, with a y offset of (65 - 50) / 2 = 7.5.
            if (Logo != null)
            {
                fImageHeight = Logo.Height;
                fImageWidth = Logo.Width;

                float fOKWidth = 100;
                float fOKHeight = 65;

                if (fImageHeight > (YC * fOKHeight))
                {
                    fImageWidth = (fImageWidth * (YC * fOKHeight)) / fImageHeight;
                    fImageHeight = (YC * fOKHeight);
                }

                if (fImageWidth > (XC * fOKWidth))
                {
                    fImageHeight = (fImageHeight * (XC * fOKWidth)) / fImageWidth;
                    fImageWidth = (XC * fOKWidth);
                }

                if (fImageWidth < (XC * fOKWidth))
                    fImageX = ((XC * fOKWidth) - fImageWidth) / 2;
                if (fImageHeight < (YC * fOKHeight))
                    fImageY = ((YC * fOKHeight) - fImageHeight) / 2;

                // The fitted box starts one grid unit from the top left corner. The centring
                // offsets fImageX and fImageY are already in device units, so they are added
                // without scaling.
                ev.Graphics.DrawImage(Logo, (XC * 1) + fImageX, (YC * 1) + fImageY, fImageWidth, fImageHeight);
            }
            
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out sLangWord, out fFontLocal);
            sText = sShopName;
            // The shop name and address share the column from x 105 to 630, to the right of the
            // 100-unit logo box and to the left of the document block that starts at 630.
            rectLocal = new RectangleF(XC * 105, YC * 1, XC * 525, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out sLangWord, out fFontLocal);
            sText = sShopAddress; //Shop address

            rectLocal = new RectangleF(XC * 105, YC * 25, XC * 525, YC * 38);
            // The return value is the number of lines the address took up. Two lines push the
            // tel/fax line down from y 42 to y 60.
            LinePerPage = myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 2);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out sLangWord, out fFontLocal);
            // The parts are joined in a fixed order: tel, fax, tax ID. With the default labels, a
            // tel of "021234567" and a tax code of "0105" with no fax give "Tel : 021234567 Tax ID
            // : 0105".
            sText = "";
            // Only parts that have a value are joined, with single spaces between them, so an
            // empty tel, fax or tax code leaves no stray label.
            if (sShopTel != "")
            {
                if (sText != "")
                    sText = sText + " ";
                sText = sText + sLangWord + " : " + sShopTel;
            }
            if (sShopFax != "")
            {
                if (sText != "")
                    sText = sText + " ";
                // Fax and TaxID use only their label text; the line is drawn with the ShopTel
                // font, as the defaults note.
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out sLangWord, out fFontLocal2);
                sText = sText + sLangWord + " : " + sShopFax;
            }
            if (sShopTaxCode != "")
            {
                if (sText != "")
                    sText = sText + " ";
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out sLangWord, out fFontLocal2);
                sText = sText + sLangWord + " : " + sShopTaxCode;
            }
            // Any count other than 1 selects the lower position, which keeps the tel line clear of
            // a second address line.
            if (LinePerPage == 1)
            {
                rectLocal = new RectangleF(XC * 105, YC * 42, XC * 525, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
            }
            else
            {
                rectLocal = new RectangleF(XC * 105, YC * 60, XC * 525, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
            }
           
            // The title is centred across the left 630 units, under the shop block and beside the
            // document details on the right.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle", m_fFontLevel, out sLangWord, out fFontLocal);
            sText = sLangWord;

            rectLocal = new RectangleF(XC * 1, YC * 73, XC * 630, YC * 30);
            myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfCenter, 1);

            // The counter is incremented before the page label is drawn, so the first page shows
            // 1. The label appears only when the quotation needs more than one page.
            iCountPage = iCountPage + 1;
            if (iNumCommentLine > 1)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out sLangWord, out fFontLocal);
                sText = sLangWord + " " + iCountPage.ToString() + " / " + iNumCommentLine.ToString();

                rectLocal = new RectangleF(XC * 650, YC * 1, XC * 250, YC * 20);
                myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfRight, 1);
            }
            
            // The document number is printed only when the quotation has no bill number. Either
            // can get the branch number prefix, for example "2-1045".
            if (sBillNumber == "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * 630, YC * 1, XC * 90, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

                sText = "";
                if (iQuotationPrintBranchNumberBeforeInvoice == 1)
                    sText = sText + lBranchNumber.ToString() + "-";
                sText = sText + lDocNumber.ToString();

                rectLocal = new RectangleF(XC * 725, YC * 1, XC * 180, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
            }
            else
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillNumber", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * 630, YC * 1, XC * 90, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

                sText = "";
                if (iQuotationPrintBranchNumberBeforeInvoice == 1)
                    sText = sText + lBranchNumber.ToString() + "-";
                sText = sText + sBillNumber;

                rectLocal = new RectangleF(XC * 725, YC * 1, XC * 180, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
            }
           

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DateTime", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 630, YC * 20, XC * 90, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
            // A custom format still uses the current culture's calendar, so the year printed
            // follows the regional settings of the machine that prints.
            sTemp = DDateTime.ToString("dd/MM/yyyy");
            rectLocal = new RectangleF(XC * 725, YC * 20, XC * 180, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Credit", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 630, YC * 40, XC * 90, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            // A credit of 0 days or less prints the cash label instead of a number of days.
            if (lCredit > 0)
            {
                // CreditDay and CreditCash are looked up into fFontLocal2 only for their text. The
                // value is drawn with the Credit font, which is still in fFontLocal.
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditDay", m_fFontLevel, out sLangWord, out fFontLocal2);
                sTemp = lCredit.ToString() + " " + sLangWord;
            }
            else
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditCash", m_fFontLevel, out sLangWord, out fFontLocal2);
                sTemp = sLangWord;
            }

            rectLocal = new RectangleF(XC * 725, YC * 40, XC * 180, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Validety", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 630, YC * 60, XC * 90, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            // The number of days is printed even when it is 0, followed by the ValidetyDay word in
            // the Validety font.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ValidetyDay", m_fFontLevel, out sLangWord, out fFontLocal2);
            sTemp = lNumValidetyDay.ToString() + " " + sLangWord;

            rectLocal = new RectangleF(XC * 725, YC * 60, XC * 180, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "QuotationBy", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 630, YC * 80, XC * 90, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            // Only the font of this lookup is used. The text drawn is the officer name from the
            // quotation header, placed beside the QuotationBy label.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "OfficerName", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sOfficerName;
            rectLocal = new RectangleF(XC * 725, YC * 80, XC * 180, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            // Customer data is read again from the database on every page rather than once per
            // quotation.
            GetCustomerData(lQuotationID, lBranchNumber);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerName", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 1, YC * 100, XC * 60, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            sTemp = sCustomerName;
            rectLocal = new RectangleF(XC * 65, YC * 100, XC * 560, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerTel", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 630, YC * 100, XC * 90, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            // This layout prints only the combined tel and mobile text; the customer's fax, email
            // and tax code are not shown in the 9 x 5.5 header.
            sTemp = sCustomerTel;
            rectLocal = new RectangleF(XC * 725, YC * 100, XC * 180, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerAddress", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 1, YC * 120, XC * 60, YC * 50);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            sTemp = sCustomerAddress;
            rectLocal = new RectangleF(XC * 65, YC * 120, XC * 835, YC * 50);
            // The address box is 835 wide and two rows tall. It is the only customer field in this
            // layout that may wrap onto a second line.
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 2);

            // The vertical column rules follow the same order and widths as the headers and cells
            // below. Changing one of them without the others misaligns the grid.
            if (bPrintBorder)
            {
                iTemp = 0;
                
                // The leftmost rule runs from the header top at 145 to the table bottom at 170 + 8
                // x 25 = 370. Each visible column then adds a rule at its right edge, with the
                // running edge kept in iTemp.
                ev.Graphics.DrawLine(PenSolid, XC * 1, YC * 145, XC * 1, YC * (170 + (nLinePerPage * 25)));
                if (m_bShowItem)
                {
                    iTemp = iTemp + m_iColumnItemWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 145, XC * iTemp, YC * (170 + (nLinePerPage * 25)));
                }
                if (m_bShowProductCode)
                {
                    iTemp = iTemp + m_iColumnProductCodeWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 145, XC * iTemp, YC * (170 + (nLinePerPage * 25)));
                }
                if (m_bShowBarcode)
                {
                    iTemp = iTemp + m_iColumnBarcodeWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 145, XC * iTemp, YC * (170 + (nLinePerPage * 25)));
                }
                if (m_bShowName)
                {
                    iTemp = iTemp + m_iColumnNameWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 145, XC * iTemp, YC * (170 + (nLinePerPage * 25)));
                }
                if (m_bShowProductColor)
                {
                    iTemp = iTemp + m_iColumnProductColorWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 145, XC * iTemp, YC * (170 + (nLinePerPage * 25)));
                }
                if (m_bShowProductSize)
                {
                    iTemp = iTemp + m_iColumnProductSizeWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 145, XC * iTemp, YC * (170 + (nLinePerPage * 25)));
                }
                if (m_bShowNumber)
                {
                    iTemp = iTemp + m_iColumnNumberWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 145, XC * iTemp, YC * (170 + (nLinePerPage * 25)));
                }
                if (m_bShowUnit)
                {
                    iTemp = iTemp + m_iColumnUnitWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 145, XC * iTemp, YC * (170 + (nLinePerPage * 25)));
                }
                if (m_bShowPricePerUnit)
                {
                    iTemp = iTemp + m_iColumnPricePerUnitWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 145, XC * iTemp, YC * (170 + (nLinePerPage * 25)));
                }
                if (m_bShowDiscount)
                {
                    iTemp = iTemp + m_iColumnDiscountWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 145, XC * iTemp, YC * (170 + (nLinePerPage * 25)));
                }
                if (m_bShowPrice)
                {
                    iTemp = iTemp + m_iColumnPriceWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 145, XC * iTemp, YC * (170 + (nLinePerPage * 25)));
                }
                if (m_bShowSumPrice)
                {
                    iTemp = iTemp + m_iColumnSumPriceWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 145, XC * iTemp, YC * (170 + (nLinePerPage * 25)));
                }
            }
            // Headers sit in the band from 145 to 170. Each cell starts 2 units to the right of
            // its column edge and is 2 units narrower, which keeps text off the rules. Numeric
            // headers are right-aligned, the unit header is centred and text headers are
            // left-aligned.
            iTemp = 0;

            if (m_bShowItem)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 145, XC * (m_iColumnItemWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                iTemp = iTemp + m_iColumnItemWidth;
            }
            if (m_bShowProductCode)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 145, XC * (m_iColumnProductCodeWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                iTemp = iTemp + m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 145, XC * (m_iColumnBarcodeWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                iTemp = iTemp + m_iColumnBarcodeWidth;
            }
            if (m_bShowName)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 145, XC * (m_iColumnNameWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                iTemp = iTemp + m_iColumnNameWidth;
            }
            if (m_bShowProductColor)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductColorName", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 145, XC * (m_iColumnProductColorWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                iTemp = iTemp + m_iColumnProductColorWidth;
            }
            if (m_bShowProductSize)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductSizeName", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 145, XC * (m_iColumnProductSizeWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                iTemp = iTemp + m_iColumnProductSizeWidth;
            }
            if (m_bShowNumber)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 145, XC * (m_iColumnNumberWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                iTemp = iTemp + m_iColumnNumberWidth;
            }
            if (m_bShowUnit)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 145, XC * (m_iColumnUnitWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);
                iTemp = iTemp + m_iColumnUnitWidth;
            }
            if (m_bShowPricePerUnit)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceBeforeDiscount", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 145, XC * (m_iColumnPricePerUnitWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                iTemp = iTemp + m_iColumnPricePerUnitWidth;
            }
            if (m_bShowDiscount)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadDiscount", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 145, XC * (m_iColumnDiscountWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                iTemp = iTemp + m_iColumnDiscountWidth;
            }
            if (m_bShowPrice)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceAfterDiscount", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 145, XC * (m_iColumnPriceWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                iTemp = iTemp + m_iColumnPriceWidth;
            }
            if (m_bShowSumPrice)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadSumPrice", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 145, XC * (m_iColumnSumPriceWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                iTemp = iTemp + m_iColumnSumPriceWidth;
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out sLangWord, out fFontLocal);

            // Comment rows begin one row below the table bottom (nLinePerPage + 1), because the
            // row directly under the table holds the amount in words.
            iTemp = 1;
            if (bPrintComment)
            {
                // The dash and the label are printed even when the quotation's comment is empty.
                sTemp = "-" + sLangWord + " " + sComment;
                rectLocal = new RectangleF(XC * 1, YC * (170 + ((nLinePerPage + iTemp) * 25)), XC * 597, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

                iTemp = iTemp + 1;
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out sLangWord, out fFontLocal);
            // Only the first two file comment lines are printed here. With the quotation comment
            // shown, the rows fall at y 395, 420 and 445, and the last ends at 470, above the
            // signature images that start at 485.
            if (sCommentLine1 != "")
            {
                sTemp = "-" + sCommentLine1;
                rectLocal = new RectangleF(XC * 1, YC * (170 + ((nLinePerPage + iTemp) * 25)), XC * 597, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                
                iTemp = iTemp + 1;
            }
            if (sCommentLine2 != "")
            {
                sTemp = "-" + sCommentLine2;
                rectLocal = new RectangleF(XC * 1, YC * (170 + ((nLinePerPage + iTemp) * 25)), XC * 597, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                
                iTemp = iTemp + 1;
            }

            // The captions and the signature lines share y 520. The 25-unit captions reach down to
            // 545, inside the 551-unit page.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "QuotationBy", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * (1), YC * 520, XC * (200), YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);
            // The 33-unit image box runs from 485 to 518 and ends just above the signature line at
            // 520.
            if ((m_imgOfficer != null) && bPrintOfficerSignature)
            {
                rectLocal = new RectangleF(XC * (1), YC * 485, XC * (200), YC * 33);
                myClass.myDrawImage(ev.Graphics, rectLocal, m_imgOfficer);
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SaleManager", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * (220), YC * 520, XC * (200), YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);
            if ((m_imgManager != null) && bPrintManagerSignature)
            {
                rectLocal = new RectangleF(XC * (220), YC * 485, XC * 200, YC * 33);
                myClass.myDrawImage(ev.Graphics, rectLocal, m_imgManager);
            }

            // The approver gets a caption and a line but never an image.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Approver", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * (440), YC * 520, XC * (200), YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);

            // The signature lines are at y = 520, on the same line where the captions are drawn.
            ev.Graphics.DrawLine(PenSolid, XC * (1), YC * 520, XC * (200), YC * 520);

            ev.Graphics.DrawLine(PenSolid, XC * (220), YC * 520, XC * (420), YC * 520);
            ev.Graphics.DrawLine(PenSolid, XC * (440), YC * 520, XC * (640), YC * 520);
            
            iTemp = 0;
            
            // From here on fFontLocal is the table font for every row drawn on this page.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;

            // Draws up to nLinePerPage rows, starting at iCountItem. The loop stops when the rows
            // run out or the page is full; iCountItem is kept for the next page.
            bMorePage = true;
            iCountLine = 0;

            while ((iCountItem < PrintDataSet.Tables["Print"].Rows.Count) && (bMorePage == true))
            {
                // Every column is read for every row type, even where that type draws only its
                // name. Convert.ToString turns a missing value into an empty string, so no read
                // here throws.
                lType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                sItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                sProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                sBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
                sLName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();

                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] != DBNull.Value)
                    sLProductColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                else
                    sLProductColorName = "";

                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] != DBNull.Value)
                    sLProductSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                else
                    sLProductSizeName = "";

                sLNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                sLUnit = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
                sLPriceBD = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
                sLDiscount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();
                sLPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
                sLSumPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();

                // A product row fills every visible column from left to right, moving iTemp on by
                // each visible width. The headers and the rules use the same walk, so the cells
                // line up with them.
                if (lType == 1)
                {
                    iTemp = 0;
                    if (m_bShowItem)
                    {
                        // Row n sits at 170 + 25 x n. For example, the fourth row, with iCountLine
                        // 3, spans 245 to 270.
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnItemWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sItem, fFontLocal, sfRight, 1);
                        iTemp = iTemp + m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnProductCodeWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sProductCode, fFontLocal, sfLeft, 1);
                        iTemp = iTemp + m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnBarcodeWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sBarcode, fFontLocal, sfLeft, 1);
                        iTemp = iTemp + m_iColumnBarcodeWidth;
                    }
                    if (m_bShowName)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnNameWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLName, fFontLocal, sfLeft, 1);
                        iTemp = iTemp + m_iColumnNameWidth;
                    }
                    if (m_bShowProductColor)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnProductColorWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLProductColorName, fFontLocalColorSizeSmall, sfLeft, 1);
                        iTemp = iTemp + m_iColumnProductColorWidth;
                    }
                    if (m_bShowProductSize)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnProductSizeWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLProductSizeName, fFontLocalColorSizeSmall, sfLeft, 1);
                        iTemp = iTemp + m_iColumnProductSizeWidth;
                    }
                    if (m_bShowNumber)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnNumberWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLNumber, fFontLocal, sfRight, 1);
                        iTemp = iTemp + m_iColumnNumberWidth;
                    }
                    if (m_bShowUnit)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnUnitWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLUnit, fFontLocal, sfCenter, 1);
                        iTemp = iTemp + m_iColumnUnitWidth;
                    }
                    if (m_bShowPricePerUnit)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnPricePerUnitWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLPriceBD, fFontLocal, sfRight, 1);
                        iTemp = iTemp + m_iColumnPricePerUnitWidth;
                    }
                    if (m_bShowDiscount)
                    {
                        // A discount that has both a cash and a percent part, for example
                        // "50.00/10%", is split and drawn as two short lines in one row. A single
                        // value is drawn normally.
                        string[] sSplitDiscount = sLDiscount.Split('/');

                        if (sSplitDiscount.Length == 1)
                        {
                            rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnDiscountWidth - 2), YC * 25);
                            myClass.myDrawString(ev.Graphics, rectLocal, sLDiscount, fFontLocal, sfRight, 1);
                        }
                        else
                        {
                            // The two halves go into 20-unit boxes that start 3 units above and 8
                            // units below the row top, at 167 and 178 for the first row. The boxes
                            // overlap so that two short lines share one row's height.
                            rectLocal = new RectangleF(XC * (iTemp + 2), YC * (167 + (iCountLine * 25)), XC * (m_iColumnDiscountWidth - 2), YC * 20);
                            myClass.myDrawString(ev.Graphics, rectLocal, sSplitDiscount[0], fFontLocal, sfRight, 1);
                            rectLocal = new RectangleF(XC * (iTemp + 2), YC * (178 + (iCountLine * 25)), XC * (m_iColumnDiscountWidth - 2), YC * 20);
                            myClass.myDrawString(ev.Graphics, rectLocal, sSplitDiscount[1], fFontLocal, sfRight, 1);
                        }
                        iTemp = iTemp + m_iColumnDiscountWidth;
                    }
                    if (m_bShowPrice)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnPriceWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLPrice, fFontLocal, sfRight, 1);
                        iTemp = iTemp + m_iColumnPriceWidth;
                    }
                    if (m_bShowSumPrice)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnSumPriceWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLSumPrice, fFontLocal, sfRight, 1);
                        iTemp = iTemp + m_iColumnSumPriceWidth;
                    }
                }
                else if ((lType == 2) || (lType == 5) || (lType == 7))
                {
                    // Tab-separated parts are spread into iMaxSNPerLine equal slots. For example,
                    // with a width of 750 and 3 slots, part j starts at x + 250 * j.
                    string[] sSplitText = sLName.Split('\t');

                    int iTextStartX = iTempColumnNameWidth + iParagraphWidth;
                    // With the defaults, the text starts at 40 + 20 = 60 and is 810 - 60 - 5 = 745
                    // wide, so it ends 5 units before the SumPrice column.
                    int iTextAreaWidth = iTempColumnStartX - iTextStartX - 5;

                    for (int j = 0; j < sSplitText.Length; j++)
                    {
                        sTemp = sSplitText[j];

                        // The slot width uses integer division. With the default width of 745 and
                        // four slots, 745 / 4 = 186, so the parts start at 60, 246, 432 and 618.
                        if (iMaxSNPerLine != 0)
                            iTemp = iTextStartX + ((iTextAreaWidth / iMaxSNPerLine) * j);
                        else
                            iTemp = iTextStartX;

                        // The white fill covers any column rules drawn earlier, so the full-width
                        // text stays readable across columns.
                        ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(XC * iTemp, YC * (170 + (iCountLine * 25)), XC * iTextAreaWidth, YC * 25));
                        if (bPrintBorder)
                            ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, (float)(0.5)), XC * iTemp, YC * (170 + (iCountLine * 25)), XC * iTextAreaWidth, YC * 25);
                        rectLocal = new RectangleF(XC * iTemp, YC * (170 + (iCountLine * 25)), XC * iTextAreaWidth, YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    }
                }
                else if (lType == 3)
                {
                    // Set-summary rows use the same start and width as the tab-split rows, but
                    // each is drawn as a single piece, since FillValueInPrintDataSet has already
                    // cut the text to line width.
                    iTemp = iTempColumnNameWidth + iParagraphWidth;
                    int iTextAreaWidth = iTempColumnStartX - iTemp - 5;

                    sTemp = sLName;

                    ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(XC * iTemp, YC * (170 + (iCountLine * 25)), XC * iTextAreaWidth, YC * 25));
                    if (bPrintBorder)
                        ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, (float)(0.5)), XC * iTemp, YC * (170 + (iCountLine * 25)), XC * iTextAreaWidth, YC * 25);
                    rectLocal = new RectangleF(XC * iTemp, YC * (170 + (iCountLine * 25)), XC * iTextAreaWidth, YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                }
                else if (lType == 4)
                {
                    // Set-member rows are drawn only while the name column is visible; otherwise
                    // they take up an empty row.
                    if (m_bShowName)
                    {
                        iTemp = 0;
                        // The Item column is skipped without any text, so a member row shows no
                        // number and lines up under its parent.
                        if (m_bShowItem)
                        {
                            iTemp = iTemp + m_iColumnItemWidth;
                        }
                        if (m_bShowProductCode)
                        {
                            rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnProductCodeWidth - 2), YC * 25);
                            myClass.myDrawString(ev.Graphics, rectLocal, sProductCode, fFontLocal, sfLeft, 1);
                            iTemp = iTemp + m_iColumnProductCodeWidth;
                        }
                        if (m_bShowBarcode)
                        {
                            rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnBarcodeWidth - 2), YC * 25);
                            myClass.myDrawString(ev.Graphics, rectLocal, sBarcode, fFontLocal, sfLeft, 1);
                            iTemp = iTemp + m_iColumnBarcodeWidth;
                        }
                        // The name is placed after the leading columns, whichever of them are
                        // shown. The "- " prefix marks the row as a set member.
                        iTemp = iTempColumnNameWidth;
                        sTemp = "- " + sLName;
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnNameWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                        iTemp = iTemp + m_iColumnNameWidth;
                        if (m_bShowProductColor)
                        {
                            if(sLProductColorName != "")
                            {
                                sTemp = sLProductColorName;
                                rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnProductColorWidth - 2), YC * 25);
                                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocalColorSizeSmall, sfLeft, 1);
                            }
                            iTemp = iTemp + m_iColumnProductColorWidth;
                        }
                        if (m_bShowProductSize)
                        {
                            if (sLProductSizeName != "")
                            {
                                sTemp = sLProductSizeName;
                                rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnProductSizeWidth - 2), YC * 25);
                                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocalColorSizeSmall, sfLeft, 1);
                            }
                            iTemp = iTemp + m_iColumnProductSizeWidth;
                        }
                        // Empty cells are skipped, but their widths are still added, so the cells
                        // that follow stay in their own columns.
                        if (m_bShowNumber)
                        {
                            if (sLNumber != "")
                            {
                                sTemp = sLNumber;
                                rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnNumberWidth - 2), YC * 25);
                                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                            }
                            iTemp = iTemp + m_iColumnNumberWidth;
                        }
                        if (m_bShowUnit)
                        {
                            // The unit is shown only when a number is, because print set type 4
                            // leaves both empty.
                            if (sLNumber != "")
                            {
                                sTemp = sLUnit;
                                rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnUnitWidth - 2), YC * 25);
                                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);
                            }
                            iTemp = iTemp + m_iColumnUnitWidth;
                        }
                        if (m_bShowPrice)
                        {
                            if (sLPrice != "")
                            {
                                sTemp = sLPrice;
                                rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnPriceWidth - 2), YC * 25);
                                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                            }
                            iTemp = iTemp + m_iColumnPriceWidth;
                        }
                    }
                }
                else if (lType == 8)
                {
                    // The set name starts at a fixed x = 45, not at the name column. Its total is
                    // right-aligned in the SumPrice column.
                    iTemp = 45;
                    // With the default SumPrice width, the text box spans 760 units, from 45 to
                    // 805.
                    int Temp2 = iTempColumnStartX - iTemp - 5;

                    sTemp = sLName;
                    ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(XC * iTemp, YC * (170 + (iCountLine * 25)), XC * Temp2, YC * 25));
                    if (bPrintBorder)
                        ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, (float)(0.5)), XC * iTemp, YC * (170 + (iCountLine * 25)), XC * Temp2, YC * 25);
                    rectLocal = new RectangleF(XC * iTemp, YC * (170 + (iCountLine * 25)), XC * Temp2, YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

                    if (sLSumPrice != "")
                    {
                        sTemp = sLSumPrice;
                        rectLocal = new RectangleF(XC * (iTempColumnStartX + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnSumPriceWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                    }
                }
                else if (lType == 9)
                {
                    // Continuation lines of a wrapped product name go in the name column only,
                    // under the row that carries the first line and the figures.
                    iTemp = 0;
                    if (m_bShowItem)
                    {
                        iTemp = iTemp + m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode)
                    {
                        iTemp = iTemp + m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode)
                    {
                        iTemp = iTemp + m_iColumnBarcodeWidth;
                    }

                    if (m_bShowName)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (170 + (iCountLine * 25)), XC * (m_iColumnNameWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLName, fFontLocal, sfLeft, 1);
                        iTemp = iTemp + m_iColumnNameWidth;
                    }
                }
                else if (lType == 10)
                {
                    // Comment rows start at the left edge of the name column plus the indent. With
                    // the defaults that is 40 + 10 = 50, with a width of 430 - 10 = 420, or 300
                    // when colors and sizes are in use.
                    iTemp = 0;
                    if (m_bShowItem)
                        iTemp = iTemp + m_iColumnItemWidth;
                    if (m_bShowProductCode)
                        iTemp = iTemp + m_iColumnProductCodeWidth;
                    if (m_bShowBarcode)
                        iTemp = iTemp + m_iColumnBarcodeWidth;

                    // Comment lines are indented under the product name by
                    // iParagraphWidthTextUnderProduct and narrowed by the same amount.
                    int Temp2 = iTemp + iParagraphWidthTextUnderProduct;
                    int Temp3 = m_iColumnNameWidth - iParagraphWidthTextUnderProduct;

                    sTemp = sLName;
                    rectLocal = new RectangleF(XC * (Temp2), YC * (170 + (iCountLine * 25)), XC * (Temp3), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sLName, fFontLocal, sfLeft, 1);
                }
                // The row is counted before the page-full test, so the row that fills the page is
                // not drawn again on the next page.
                iCountItem = iCountItem + 1;
                // After the last row of the page, the loop stops; the current row has already been
                // counted in iCountItem.
                if (iCountLine < (nLinePerPage - 1))
                    iCountLine = iCountLine + 1;
                else
                    bMorePage = false;
            }

            // The horizontal frame is drawn after the rows, on top of any white fill. It has the
            // header top at 145, the header bottom at 170, the table bottom at 370, and, across
            // the left 597 units only, the bottom of the amount-in-words row at 395.
            ev.Graphics.DrawLine(PenSolid, XC * 1, YC * 145, XC * 900, YC * 145); //1st line
            ev.Graphics.DrawLine(PenSolid, XC * 1, YC * 170, XC * 900, YC * 170); //2nd line
            ev.Graphics.DrawLine(PenSolid, XC * 1, YC * (170 + (nLinePerPage * 25)), XC * 900, YC * (170 + (nLinePerPage * 25))); //3th line
            ev.Graphics.DrawLine(PenSolid, XC * 1, YC * (170 + ((nLinePerPage + 1) * 25)), XC * 597, YC * (170 + ((nLinePerPage + 1) * 25))); //4th line

            // Two short verticals close the amount-in-words box between 370 and 395, at x 1 and x
            // 597.
            ev.Graphics.DrawLine(PenSolid, XC * 1, YC * (170 + (nLinePerPage * 25)), XC * 1, YC * (170 + ((nLinePerPage + 1) * 25))); //1st row
            ev.Graphics.DrawLine(PenSolid, XC * 597, YC * (170 + (nLinePerPage * 25)), XC * 597, YC * (170 + ((nLinePerPage + 1) * 25))); //2nd row

            // Totals are drawn only on the last page of a quotation.
            if (iCountPage == iNumCommentLine)
            {
                // With no VAT rate, "BillDiscount" shows Money - PriceBV and "Total" shows
                // PriceBV. For example, Money 1,000 and PriceBV 950 show a discount of 50.
                if (dPercentVat == 0)
                {
                    //VAT Exclude

                    dVatValue = Convert.ToDecimal(dMoney - dPriceBV);

                    // dVatValue, computed just above, holds the bill discount and not a VAT
                    // amount. Each total takes a label box from 650 to 750 and a right-aligned
                    // value box from 750 to 900, one 25-unit row each, starting at the table
                    // bottom at 370.
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalAmount", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * (170 + ((nLinePerPage) * 25)), XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = Convert.ToString(dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()));
                    rectLocal = new RectangleF(XC * (750), YC * (170 + ((nLinePerPage) * 25)), XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillDiscount", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * (170 + ((nLinePerPage + 1) * 25)), XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = (dVatValue).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLocal = new RectangleF(XC * (750), YC * (170 + ((nLinePerPage + 1) * 25)), XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Total", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * (170 + ((nLinePerPage + 2) * 25)), XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLocal = new RectangleF(XC * (750), YC * (170 + ((nLinePerPage + 2) * 25)), XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out sLangWord, out fFontLocal);
                    // The amount in words is built from the formatted total drawn just above it,
                    // so the words always match the printed figure.
                    sTemp = myClass.StringToMoneyString(sTemp);
                    rectLocal = new RectangleF(XC * (1), YC * (170 + ((nLinePerPage) * 25)), XC * (550), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);

                    // The frame around the three total rows runs from 370 to 445 at x 597 and x
                    // 900, and a line at 445 closes it.
                    if (bPrintBorder)
                    {
                        ev.Graphics.DrawLine(PenSolid, XC * 597, YC * (170 + (nLinePerPage * 25)), XC * 597, YC * (170 + ((nLinePerPage + 3) * 25))); //5th row
                        ev.Graphics.DrawLine(PenSolid, XC * 900, YC * (170 + (nLinePerPage * 25)), XC * 900, YC * (170 + ((nLinePerPage + 3) * 25))); //4th line

                        ev.Graphics.DrawLine(PenSolid, XC * 597, YC * (170 + ((nLinePerPage + 3) * 25)), XC * 900, YC * (170 + ((nLinePerPage + 3) * 25))); //5th line
                    }
                }
                else
                {
                    //VAT Include or Fix
                    if (lVatType == 0)
                        dVatValue = Convert.ToDecimal(dMoney - dPriceBV);
                    else
                        dVatValue = Convert.ToDecimal(dMoney - dTotalPrice);

                    // The discount computed just above depends on the VAT type. Type 0 uses Money
                    // minus PriceBV, and any other type uses Money minus TotalPrice; for example,
                    // type 1 with Money 1,100 and TotalPrice 1,070 shows a discount of 30.
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalAmount", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * (170 + ((nLinePerPage) * 25)), XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = Convert.ToString(dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()));
                    rectLocal = new RectangleF(XC * (750), YC * (170 + ((nLinePerPage) * 25)), XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillDiscount", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * (170 + ((nLinePerPage + 1) * 25)), XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = (dVatValue).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLocal = new RectangleF(XC * (750), YC * (170 + ((nLinePerPage + 1) * 25)), XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Total", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * (170 + ((nLinePerPage + 2) * 25)), XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLocal = new RectangleF(XC * (750), YC * (170 + ((nLinePerPage + 2) * 25)), XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "VAT", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * (170 + ((nLinePerPage + 3) * 25)), XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    // VAT is TotalPrice minus PriceBV, for example 1,070 - 1,000 = 70. The grand
                    // total row below then shows TotalPrice itself.
                    dTempA = Convert.ToDecimal(dTotalPrice - dPriceBV);
                    sTemp = dTempA.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLocal = new RectangleF(XC * (750), YC * (170 + ((nLinePerPage + 3) * 25)), XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * (170 + ((nLinePerPage + 4) * 25)), XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLocal = new RectangleF(XC * (750), YC * (170 + ((nLinePerPage + 4) * 25)), XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out sLangWord, out fFontLocal);
                    // Here the words are built from the grand total, which was the last value
                    // formatted.
                    sTemp = myClass.StringToMoneyString(sTemp);
                    rectLocal = new RectangleF(XC * (1), YC * (170 + ((nLinePerPage) * 25)), XC * (550), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);
                    // With five total rows, the frame reaches 170 + 13 x 25 = 495.
                    if (bPrintBorder)
                    {
                        ev.Graphics.DrawLine(PenSolid, XC * 597, YC * (170 + (nLinePerPage * 25)), XC * 597, YC * (170 + ((nLinePerPage + 5) * 25))); //5th row
                        ev.Graphics.DrawLine(PenSolid, XC * 900, YC * (170 + (nLinePerPage * 25)), XC * 900, YC * (170 + ((nLinePerPage + 5) * 25))); //4th line

                        ev.Graphics.DrawLine(PenSolid, XC * 597, YC * (170 + ((nLinePerPage + 5) * 25)), XC * 900, YC * (170 + ((nLinePerPage + 5) * 25))); //5th line
                    }
                }
            }

            // After the last row, the handler either moves on to the next quotation (clearing the
            // rows so they are rebuilt) or, at the end of the job, resets everything to the first
            // quotation so another pass can start.
            if (iCountItem >= PrintDataSet.Tables["Print"].Rows.Count)
            {
                // Another quotation follows while iCountQuotation is below the last index. In a
                // job of three quotations, indexes 0 and 1 continue and index 2 ends the job.
                if (iCountQuotation < (lQuotationIDArray.Length - 1))
                {
                    ev.HasMorePages = true;

                    // All page counters restart, so the next quotation begins on a fresh page with
                    // page number 1, row 0 and its own page count.
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountQuotation = iCountQuotation + 1;
                    iCountItem = 0;
                    // Clearing the rows makes the next PrintPage call rebuild them for the new
                    // quotation, measured with that page's Graphics.
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountQuotation];
                    lQuotationID = lQuotationIDArray[iCountQuotation];
                    // The new header and detail rows are loaded now, before the event returns, so
                    // the next page finds them ready.
                    GetQuotationData();
                }
                else
                {
                    // At the end of the job the first quotation is loaded again. This keeps
                    // drQuotationDRow and the header table matching iCountQuotation 0 for another
                    // pass, at the cost of one more pair of queries.
                    ev.HasMorePages = false;

                    iCountLine = 0;
                    iCountPage = 0;
                    iCountQuotation = 0;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountQuotation];
                    lQuotationID = lQuotationIDArray[iCountQuotation];
                    GetQuotationData();
                }
            }
            else
            {
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// Draws one page of the 9 x 11 layout, with 21 table rows on a 902 x 1101 grid. The table
        /// runs from y 335 to 335 + 21 * 25 = 860.
        /// </summary>
        private void PD_PrintPage9x11(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            bool bMorePage;
            float XC, YC;
            string sTemp = "";
            string sProductCode = "";
            string sBarcode = "";
            string sItem, sLName, sLNumber, sLUnit, sLPriceBD, sLDiscount, sLPrice, sLSumPrice, sLProductColorName, sLProductSizeName;
            decimal dPercentVat = 0;
            Pen PenSolid = new Pen(Color.Black, 1);
            int nLinePerPage = 21;
            decimal dVatValue;
            decimal dTotalPrice;
            decimal dTempA;

            long lDocNumber = 0;
            DateTime DDateTime = DateTime.Now;
            decimal dMoney;
            decimal dPriceBV;
            long lType;
            long lVatType;
            long lCredit = 0;
            long lNumValidetyDay = 0;
            int iNumCommentLine = 0;
            int iTemp = 0;
            Image Logo = null;
            string sImageFilePath = "";
            float fImageX = 0f;
            float fImageY = 0f;
            float fImageWidth = 0f;
            float fImageHeight = 0f;
            string sOfficerName;
            string sBillNumber = "";
            string sComment = "";

            string sText;
            RectangleF rectLocal;

            string sLangWord = "";
            Font fFontLocal = null;
            Font fFontLocal2 = null;
            int LinePerPage = 1;

            Font fFontLocalColorSizeSmall = null;

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sLangWord, out fFontLocalColorSizeSmall);

            XC = ((float)ev.Graphics.VisibleClipBounds.Width / 902);
            // YC divides the clip height by 1101 grid units, while the horizontal grid stays at
            // 902 as in the 9 x 5.5 layout.
            YC = ((float)ev.Graphics.VisibleClipBounds.Height / 1101);

            int iTempColumnNameWidth = 0; //Columns before Name column
            int iTempColumnStartX = 900 - m_iColumnSumPriceWidth; //SumPrice Start X
            int iTempColumnNameEndX = 0; //Line text width

            if (m_bShowItem)
                iTempColumnNameWidth = iTempColumnNameWidth + m_iColumnItemWidth;
            if (m_bShowProductCode)
                iTempColumnNameWidth = iTempColumnNameWidth + m_iColumnProductCodeWidth;
            if (m_bShowBarcode)
                iTempColumnNameWidth = iTempColumnNameWidth + m_iColumnBarcodeWidth;

            iTempColumnNameEndX = iTempColumnStartX - iTempColumnNameWidth;
            iTempColumnNameEndX = iTempColumnNameEndX - iParagraphWidth;

            // The rows are built with the same column fields as the 9 x 5.5 layout, so one set of
            // column settings serves both grids. Only the vertical positions differ.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
                FillValueInPrintDataSet(ev, XC, YC, fFontLocalColorSizeSmall, m_iColumnNameWidth, iTempColumnNameEndX);

            if (nLinePerPage != 0)
            {
                iNumCommentLine = PrintDataSet.Tables["Print"].Rows.Count / nLinePerPage;
                if ((PrintDataSet.Tables["Print"].Rows.Count % nLinePerPage) > 0) iNumCommentLine = iNumCommentLine + 1;
            }
            else
            {
                iNumCommentLine = 1;
            }

            dPercentVat = Convert.ToDecimal(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["PercentVat"]);
            sBillNumber = Convert.ToString(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["BillNumber"]).TrimEnd();
            lDocNumber = Convert.ToInt32(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["DocNumber"]);
            dTotalPrice = Convert.ToDecimal(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["TotalPrice"]);
            dMoney = Convert.ToDecimal(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["Money"]);
            dPriceBV = Convert.ToDecimal(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["PriceBV"]);
            lVatType = Convert.ToInt32(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["VatType"]);
            DDateTime = Convert.ToDateTime(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["DateTime"]);
            lCredit = Convert.ToInt32(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["Credit"]);
            lNumValidetyDay = Convert.ToInt32(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["Validety"]);
            sOfficerName = Convert.ToString(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["OfficerName"]).TrimEnd();                                
            sComment = Convert.ToString(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["Comment"]).TrimEnd();

            try
            {
                sImageFilePath = Directory.GetCurrentDirectory();
                Logo = Image.FromFile(sImageFilePath + "\\" + myClass.m_strLogoImageName);
            }
            catch (FileNotFoundException)
            { }
            if (Logo != null)
            {
                fImageHeight = Logo.Height;
                fImageWidth = Logo.Width;

                // The logo box here is 150 x 125.
                float fOKWidth = 150;
                float fOKHeight = 125;

                if (fImageHeight > (YC * fOKHeight))
                {
                    fImageWidth = (fImageWidth * (YC * fOKHeight)) / fImageHeight;
                    fImageHeight = (YC * fOKHeight);
                }

                if (fImageWidth > (XC * fOKWidth))
                {
                    fImageHeight = (fImageHeight * (XC * fOKWidth)) / fImageWidth;
                    fImageWidth = (XC * fOKWidth);
                }

                if (fImageWidth < (XC * fOKWidth))
                    fImageX = ((XC * fOKWidth) - fImageWidth) / 2;
                if (fImageHeight < (YC * fOKHeight))
                    fImageY = ((YC * fOKHeight) - fImageHeight) / 2;

                // The logo box starts at (2, 5) and is 150 wide, so it ends before the shop text
                // at x 160.
                ev.Graphics.DrawImage(Logo, (XC * 2) + fImageX, (YC * 5) + fImageY, fImageWidth, fImageHeight);
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out sLangWord, out fFontLocal);
            sText = sShopName;
            // The shop name gets a 50-unit box and the address the next 50 units, both 715 wide
            // and starting at x 160.
            rectLocal = new RectangleF(XC * 160, YC * 5, XC * 715, YC * 50);
            myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out sLangWord, out fFontLocal);
            sText = sShopAddress; //Shop address
            
            rectLocal = new RectangleF(XC * 160, YC * 55, XC * 715, YC * 50);
            LinePerPage = myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 2);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out sLangWord, out fFontLocal);
            sText = "";
            if (sShopTel != "")
            {
                if (sText != "")
                    sText = sText + " ";
                sText = sText + sLangWord + " : " + sShopTel;
            }
            if (sShopFax != "")
            {
                if (sText != "")
                    sText = sText + " ";
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out sLangWord, out fFontLocal2);
                sText = sText + sLangWord + " : " + sShopFax;
            }
            if (sShopTaxCode != "")
            {
                if (sText != "")
                    sText = sText + " ";
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out sLangWord, out fFontLocal2);
                sText = sText + sLangWord + " : " + sShopTaxCode;
            }
            // The tel line sits at 80 after a one-line address and at 105 otherwise, still inside
            // the 135-unit header frame.
            if (LinePerPage == 1)
            {
                rectLocal = new RectangleF(XC * 160, YC * 80, XC * 715, YC * 30);
                myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
            }
            else
            {
                rectLocal = new RectangleF(XC * 160, YC * 105, XC * 715, YC * 30);
                myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
            }
            
            if (bPrintBorder)
            {
                // The rounded frame encloses the logo, shop name, address and tel from y 1 to 136.
                // Its corner value is XC x 20, and every coordinate is cut down to whole device
                // units by the int casts.
                myClass.DrawRoundedRectangle(ev.Graphics, new System.Drawing.Rectangle((int)(XC * 1), (int)(YC * 1), (int)(XC * 900), (int)(YC * 135)), (int)(XC * 20), PenSolid);
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle", m_fFontLevel, out sLangWord, out fFontLocal);
            sText = sLangWord;

            // The title has its own 45-unit band, between the header frame and the customer and
            // document blocks that start at 175.
            rectLocal = new RectangleF(XC * 1, YC * 135, XC * 900, YC * 45);
            myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfCenter, 1);

            iCountPage = iCountPage + 1;
            if (iNumCommentLine > 1)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out sLangWord, out fFontLocal);
                sText = sLangWord + " " + iCountPage.ToString() + " / " + iNumCommentLine.ToString();

                rectLocal = new RectangleF(XC * 650, YC * 1, XC * 250, YC * 20);
                myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfRight, 1);
            }

            // The VAT type label is drawn only when the quotation has a VAT rate.
            if (dPercentVat != 0)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "VatType", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * 660, YC * 175, XC * 85, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

                // Type 0 shows the ExcludeVat text and any other type the IncludeVat text. Only
                // the text of that lookup is used, and the value is drawn with the VatType font.
                if (lVatType == 0)
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ExcludeVat", m_fFontLevel, out sLangWord, out fFontLocal2);
                    sTemp = sLangWord;
                }
                else
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "IncludeVat", m_fFontLevel, out sLangWord, out fFontLocal2);
                    sTemp = sLangWord;
                }

                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * 750, YC * 175, XC * 150, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
            }
            
            // The document block is a right-hand column from x 660: VAT type at 175, number at
            // 200, date at 225, credit at 250 and validity at 275.
            if (sBillNumber == "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * 660, YC * 200, XC * 85, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

                sText = "";
                if (iQuotationPrintBranchNumberBeforeInvoice == 1)
                    sText = sText + lBranchNumber.ToString() + "-";
                sText = sText + lDocNumber.ToString();

                rectLocal = new RectangleF(XC * 750, YC * 200, XC * 150, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
            }
            else
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillNumber", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * 660, YC * 200, XC * 85, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

                sText = "";
                if (iQuotationPrintBranchNumberBeforeInvoice == 1)
                    sText = sText + lBranchNumber.ToString() + "-";
                sText = sText + sBillNumber;

                rectLocal = new RectangleF(XC * 750, YC * 200, XC * 150, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DateTime", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 660, YC * 225, XC * 85, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
            sTemp = DDateTime.ToString("dd/MM/yyyy");
            rectLocal = new RectangleF(XC * 750, YC * 225, XC * 150, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Credit", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 660, YC * 250, XC * 85, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            if (lCredit > 0)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditDay", m_fFontLevel, out sLangWord, out fFontLocal2);
                sTemp = lCredit.ToString() + " " + sLangWord;
            }
            else
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CreditCash", m_fFontLevel, out sLangWord, out fFontLocal2);
                sTemp = sLangWord;
            }

            rectLocal = new RectangleF(XC * 750, YC * 250, XC * 150, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Validety", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 660, YC * 275, XC * 85, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ValidetyDay", m_fFontLevel, out sLangWord, out fFontLocal2);
            sTemp = lNumValidetyDay.ToString() + " " + sLangWord;

            rectLocal = new RectangleF(XC * 750, YC * 275, XC * 150, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
            
            GetCustomerData(lQuotationID, lBranchNumber);

            // The left-hand block lists the contact at 175, then name, address and tel. The
            // contact is the quotation's own contact when it has one, and the customer's contact
            // name otherwise.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "AttentionTo", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 1, YC * 175, XC * 75, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
            
            sTemp = sCustomerContactName;
            rectLocal = new RectangleF(XC * 80, YC * 175, XC * 560, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerName", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 1, YC * 200, XC * 75, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
            
            sTemp = sCustomerName;
            rectLocal = new RectangleF(XC * 80, YC * 200, XC * 560, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
            
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerAddress", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 1, YC * 225, XC * 75, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            sTemp = sCustomerAddress;
            // The address box runs from 225 to 275 and can hold two lines; the tel row follows at
            // 276.
            rectLocal = new RectangleF(XC * 80, YC * 225, XC * 560, YC * 50);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 2);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerTel", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * 1, YC * 276, XC * 75, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            sTemp = sCustomerTel;
            // Fax, email and tax ID are appended to the tel only when present, separated by
            // spaces.
            if (sCustomerFax != "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CustomerFax", m_fFontLevel, out sLangWord, out fFontLocal);
                if (sTemp != "")
                    sTemp = sTemp + " ";
                sTemp = sTemp + sLangWord + " " + sCustomerFax;
            }
            if (sCustomerEMail != "")
            {
                if (sTemp != "")
                    sTemp = sTemp + " ";
                // The email and tax ID wording is fixed text here, not taken from the language
                // table.
                sTemp = sTemp + "(Email : " + sCustomerEMail + ")";
            }
            if (sCustomerTaxCode != "")
            {
                if (sTemp != "")
                    sTemp = sTemp + " ";
                sTemp = sTemp + "Tax ID : " + sCustomerTaxCode;
            }
            rectLocal = new RectangleF(XC * 80, YC * 276, XC * 560, YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

            if (bPrintBorder)
            {
                // Two rounded frames box the customer data, from x 1 to 659, and the document
                // data, from x 660 to 900, between y 199 and 306. The contact row at 175 lies
                // above both frames.
                myClass.DrawRoundedRectangle(ev.Graphics, new System.Drawing.Rectangle((int)(XC * 1), (int)(YC * 199), (int)(XC * 658), (int)(YC * 107)), (int)(XC * 20), PenSolid);
                myClass.DrawRoundedRectangle(ev.Graphics, new System.Drawing.Rectangle((int)(XC * 660), (int)(YC * 199), (int)(XC * 240), (int)(YC * 107)), (int)(XC * 20), PenSolid);
            }
            
            if (bPrintBorder)
            {
                iTemp = 0;
                // The column rules run from the header top at 310 to the table bottom at 860.
                ev.Graphics.DrawLine(PenSolid, XC * 1, YC * 310, XC * 1, YC * 860); //1st row

                if (m_bShowItem)
                {
                    iTemp = iTemp + m_iColumnItemWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 310, XC * iTemp, YC * 860);
                }
                if (m_bShowProductCode)
                {
                    iTemp = iTemp + m_iColumnProductCodeWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 310, XC * iTemp, YC * 860);
                }
                if (m_bShowBarcode)
                {
                    iTemp = iTemp + m_iColumnBarcodeWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 310, XC * iTemp, YC * 860);
                }
                if (m_bShowName)
                {
                    iTemp = iTemp + m_iColumnNameWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 310, XC * iTemp, YC * 860);
                }
                if (m_bShowProductColor)
                {
                    iTemp = iTemp + m_iColumnProductColorWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 310, XC * iTemp, YC * 860);
                }
                if (m_bShowProductSize)
                {
                    iTemp = iTemp + m_iColumnProductSizeWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 310, XC * iTemp, YC * 860);
                }
                if (m_bShowNumber)
                {
                    iTemp = iTemp + m_iColumnNumberWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 310, XC * iTemp, YC * 860);
                }
                if (m_bShowUnit)
                {
                    iTemp = iTemp + m_iColumnUnitWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 310, XC * iTemp, YC * 860);
                }
                if (m_bShowPricePerUnit)
                {
                    iTemp = iTemp + m_iColumnPricePerUnitWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 310, XC * iTemp, YC * 860);
                }
                if (m_bShowDiscount)
                {
                    iTemp = iTemp + m_iColumnDiscountWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 310, XC * iTemp, YC * 860);
                }
                if (m_bShowPrice)
                {
                    iTemp = iTemp + m_iColumnPriceWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 310, XC * iTemp, YC * 860);
                }
                if (m_bShowSumPrice)
                {
                    iTemp = iTemp + m_iColumnSumPriceWidth;
                    ev.Graphics.DrawLine(PenSolid, XC * iTemp, YC * 310, XC * iTemp, YC * 860);
                }
            }
            iTemp = 0;

            if (m_bShowItem)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                // Header cells occupy the band from 310 to 335, with the same 2-unit inset and the
                // same alignments as in the 9 x 5.5 layout.
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 310, XC * (m_iColumnItemWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                iTemp = iTemp + m_iColumnItemWidth;
            }
            if (m_bShowProductCode)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 310, XC * (m_iColumnProductCodeWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                iTemp = iTemp + m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 310, XC * (m_iColumnBarcodeWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                iTemp = iTemp + m_iColumnBarcodeWidth;
            }
            if (m_bShowName)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 310, XC * (m_iColumnNameWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                iTemp = iTemp + m_iColumnNameWidth;
            }
            if (m_bShowProductColor)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductColorName", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 310, XC * (m_iColumnProductColorWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                iTemp = iTemp + m_iColumnProductColorWidth;
            }
            if (m_bShowProductSize)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductSizeName", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 310, XC * (m_iColumnProductSizeWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                iTemp = iTemp + m_iColumnProductSizeWidth;
            }
            if (m_bShowNumber)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 310, XC * (m_iColumnNumberWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                iTemp = iTemp + m_iColumnNumberWidth;
            }
            if (m_bShowUnit)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 310, XC * (m_iColumnUnitWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);
                iTemp = iTemp + m_iColumnUnitWidth;
            }
            if (m_bShowPricePerUnit)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceBeforeDiscount", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 310, XC * (m_iColumnPricePerUnitWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                iTemp = iTemp + m_iColumnPricePerUnitWidth;
            }
            if (m_bShowDiscount)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadDiscount", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 310, XC * (m_iColumnDiscountWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                iTemp = iTemp + m_iColumnDiscountWidth;
            }
            if (m_bShowPrice)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPriceAfterDiscount", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 310, XC * (m_iColumnPriceWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                iTemp = iTemp + m_iColumnPriceWidth;
            }
            if (m_bShowSumPrice)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadSumPrice", m_fFontLevel, out sLangWord, out fFontLocal);
                sTemp = sLangWord;
                rectLocal = new RectangleF(XC * (iTemp + 2), YC * 310, XC * (m_iColumnSumPriceWidth - 2), YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                iTemp = iTemp + m_iColumnSumPriceWidth;
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out sLangWord, out fFontLocal);

            // Comment rows start at y 885, directly under the table. Unlike the 9x5.5 layout, the
            // file comment lines are printed without the leading "-".
            iTemp = 0;
            if (bPrintComment)
            {
                sTemp = "-" + sLangWord + " " + sComment;
                rectLocal = new RectangleF(XC * 1, YC * (885 + (iTemp * 25)), XC * 597, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

                iTemp = iTemp + 1;
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out sLangWord, out fFontLocal);
            // All four file lines are printed here. With the quotation comment shown, they fall at
            // 910, 935, 960 and 985, and the last ends at 1010, where the signature frames begin.
            if (sCommentLine1 != "")
            {
                sTemp = sCommentLine1;
                rectLocal = new RectangleF(XC * 1, YC * (885 + (iTemp * 25)), XC * 597, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

                iTemp = iTemp + 1;
            }
            if (sCommentLine2 != "")
            {
                sTemp = sCommentLine2;
                rectLocal = new RectangleF(XC * 1, YC * (885 + (iTemp * 25)), XC * 597, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

                iTemp = iTemp + 1;
            }
            if (sCommentLine3 != "")
            {
                sTemp = sCommentLine3;
                rectLocal = new RectangleF(XC * 1, YC * (885 + (iTemp * 25)), XC * 597, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

                iTemp = iTemp + 1;
            }
            if (sCommentLine4 != "")
            {
                sTemp = sCommentLine4;
                rectLocal = new RectangleF(XC * 1, YC * (885 + (iTemp * 25)), XC * 597, YC * 25);
                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

                iTemp = iTemp + 1;
            }
            
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "OfficerName", m_fFontLevel, out sLangWord, out fFontLocal);
            // The officer's name, in parentheses, sits just above the officer signature line at
            // 1055, with the QuotationBy caption below it at 1075.
            sTemp = "(" + sOfficerName + ")";
            rectLocal = new RectangleF(XC * (1), YC * 1055, XC * (200), YC * 23);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "QuotationBy", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * (1), YC * 1075, XC * (200), YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);
            if ((m_imgOfficer != null) && bPrintOfficerSignature)
            {
                // The signature image box runs from 1020 to 1053 and ends just above the line at
                // 1055.
                rectLocal = new RectangleF(XC * (1), YC * 1020, XC * (200), YC * 33);
                myClass.myDrawImage(ev.Graphics, rectLocal, m_imgOfficer);
            }
            
            // Each signature line is inset inside its 200-wide caption box: from 5 to 200, from
            // 225 to 415, and from 445 to 635.
            ev.Graphics.DrawLine(PenSolid, XC * (5), YC * 1055, XC * (200), YC * 1055);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SaleManager", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * (220), YC * 1055, XC * (200), YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);
            if ((m_imgManager != null) && bPrintManagerSignature)
            {
                rectLocal = new RectangleF(XC * (220), YC * 1020, XC * 200, YC * 33);
                myClass.myDrawImage(ev.Graphics, rectLocal, m_imgManager);
            }

            ev.Graphics.DrawLine(PenSolid, XC * (225), YC * 1055, XC * (415), YC * 1055);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Approver", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * (440), YC * 1055, XC * (200), YC * 25);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);
            
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PleaseFillDateAndStamp", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;
            rectLocal = new RectangleF(XC * (440), YC * 1075, XC * (200), YC * 23);
            myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);

            ev.Graphics.DrawLine(PenSolid, XC * (445), YC * 1055, XC * (635), YC * 1055);

            if (bPrintBorder)
            {
                // Three rounded frames, each 214 wide and 90 high from y 1010, surround the three
                // signature areas.
                myClass.DrawRoundedRectangle(ev.Graphics, new System.Drawing.Rectangle((int)(XC * 1), (int)(YC * 1010), (int)(XC * 214), (int)(YC * 90)), (int)(XC * 20), PenSolid);
                myClass.DrawRoundedRectangle(ev.Graphics, new System.Drawing.Rectangle((int)(XC * 216), (int)(YC * 1010), (int)(XC * 214), (int)(YC * 90)), (int)(XC * 20), PenSolid);
                myClass.DrawRoundedRectangle(ev.Graphics, new System.Drawing.Rectangle((int)(XC * 431), (int)(YC * 1010), (int)(XC * 214), (int)(YC * 90)), (int)(XC * 20), PenSolid);
            }

            iTemp = 0;

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sLangWord, out fFontLocal);
            sTemp = sLangWord;

            bMorePage = true;
            iCountLine = 0;

            while ((iCountItem < PrintDataSet.Tables["Print"].Rows.Count) && (bMorePage == true))
            {
                lType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                sItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                sProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                sBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
                sLName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();

                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] != DBNull.Value)
                    sLProductColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                else
                    sLProductColorName = "";

                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] != DBNull.Value)
                    sLProductSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                else
                    sLProductSizeName = "";

                sLNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                sLUnit = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
                sLPriceBD = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
                sLDiscount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();
                sLPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
                sLSumPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();

                if (lType == 1)
                {
                    iTemp = 0;
                    if (m_bShowItem)
                    {
                        // Rows start at 335, so row n spans 335 + 25 x n to 360 + 25 x n. The last
                        // row, n = 20, ends at 860.
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnItemWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sItem, fFontLocal, sfRight, 1);
                        iTemp = iTemp + m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnProductCodeWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sProductCode, fFontLocal, sfLeft, 1);
                        iTemp = iTemp + m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnBarcodeWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sBarcode, fFontLocal, sfLeft, 1);
                        iTemp = iTemp + m_iColumnBarcodeWidth;
                    }
                    if (m_bShowName)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnNameWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLName, fFontLocal, sfLeft, 1);
                        iTemp = iTemp + m_iColumnNameWidth;
                    }
                    if (m_bShowProductColor)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnProductColorWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLProductColorName, fFontLocalColorSizeSmall, sfLeft, 1);
                        iTemp = iTemp + m_iColumnProductColorWidth;
                    }
                    if (m_bShowProductSize)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnProductSizeWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLProductSizeName, fFontLocalColorSizeSmall, sfLeft, 1);
                        iTemp = iTemp + m_iColumnProductSizeWidth;
                    }
                    if (m_bShowNumber)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnNumberWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLNumber, fFontLocal, sfRight, 1);
                        iTemp = iTemp + m_iColumnNumberWidth;
                    }
                    if (m_bShowUnit)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnUnitWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLUnit, fFontLocal, sfCenter, 1);
                        iTemp = iTemp + m_iColumnUnitWidth;
                    }
                    if (m_bShowPricePerUnit)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnPricePerUnitWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLPriceBD, fFontLocal, sfRight, 1);
                        iTemp = iTemp + m_iColumnPricePerUnitWidth;
                    }
                    if (m_bShowDiscount)
                    {
                        string[] sSplitDiscount = sLDiscount.Split('/');

                        if (sSplitDiscount.Length == 1)
                        {
                            rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnDiscountWidth - 2), YC * 25);
                            myClass.myDrawString(ev.Graphics, rectLocal, sLDiscount, fFontLocal, sfRight, 1);
                        }
                        else
                        {
                            // A split discount uses 20-unit boxes at 332 and 343 for the first
                            // row, the same offsets of -3 and +8 as in the 9 x 5.5 layout.
                            rectLocal = new RectangleF(XC * (iTemp + 2), YC * (332 + (iCountLine * 25)), XC * (m_iColumnDiscountWidth - 2), YC * 20);
                            myClass.myDrawString(ev.Graphics, rectLocal, sSplitDiscount[0], fFontLocal, sfRight, 1);
                            rectLocal = new RectangleF(XC * (iTemp + 2), YC * (343 + (iCountLine * 25)), XC * (m_iColumnDiscountWidth - 2), YC * 20);
                            myClass.myDrawString(ev.Graphics, rectLocal, sSplitDiscount[1], fFontLocal, sfRight, 1);
                        }
                        iTemp = iTemp + m_iColumnDiscountWidth;
                    }
                    if (m_bShowPrice)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnPriceWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLPrice, fFontLocal, sfRight, 1);
                        iTemp = iTemp + m_iColumnPriceWidth;
                    }
                    if (m_bShowSumPrice)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnSumPriceWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLSumPrice, fFontLocal, sfRight, 1);
                        iTemp = iTemp + m_iColumnSumPriceWidth;
                    }
                }
                else if ((lType == 2) || (lType == 5) || (lType == 7))
                {
                    string[] sSplitText = sLName.Split('\t');

                    int iTextStartX = iTempColumnNameWidth + iParagraphWidth;
                    int iTextAreaWidth = iTempColumnStartX - iTextStartX - 5;

                    for (int j = 0; j < sSplitText.Length; j++)
                    {
                        sTemp = sSplitText[j];

                        if (iMaxSNPerLine != 0)
                            iTemp = iTextStartX + ((iTextAreaWidth / iMaxSNPerLine) * j);
                        else
                            iTemp = iTextStartX;

                        ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(XC * iTemp, YC * (335 + (iCountLine * 25)), XC * iTextAreaWidth, YC * 25));
                        if (bPrintBorder)
                            ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, (float)(0.5)), XC * iTemp, YC * (335 + (iCountLine * 25)), XC * iTextAreaWidth, YC * 25);
                        rectLocal = new RectangleF(XC * iTemp, YC * (335 + (iCountLine * 25)), XC * iTextAreaWidth, YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    }
                }
                else if (lType == 3)
                {
                    iTemp = iTempColumnNameWidth + iParagraphWidth;
                    int iTextAreaWidth = iTempColumnStartX - iTemp - 5;

                    sTemp = sLName;

                    ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(XC * iTemp, YC * (335 + (iCountLine * 25)), XC * iTextAreaWidth, YC * 25));
                    if (bPrintBorder)
                        ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, (float)(0.5)), XC * iTemp, YC * (335 + (iCountLine * 25)), XC * iTextAreaWidth, YC * 25);
                    rectLocal = new RectangleF(XC * iTemp, YC * (335 + (iCountLine * 25)), XC * iTextAreaWidth, YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                }
                else if (lType == 4)
                {
                    if (m_bShowName)
                    {
                        iTemp = 0;
                        if (m_bShowItem)
                        {
                            iTemp = iTemp + m_iColumnItemWidth;
                        }
                        if (m_bShowProductCode)
                        {
                            rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnProductCodeWidth - 2), YC * 25);
                            myClass.myDrawString(ev.Graphics, rectLocal, sProductCode, fFontLocal, sfLeft, 1);
                            iTemp = iTemp + m_iColumnProductCodeWidth;
                        }
                        if (m_bShowBarcode)
                        {
                            rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnBarcodeWidth - 2), YC * 25);
                            myClass.myDrawString(ev.Graphics, rectLocal, sBarcode, fFontLocal, sfLeft, 1);
                            iTemp = iTemp + m_iColumnBarcodeWidth;
                        }
                        iTemp = iTempColumnNameWidth;
                        sTemp = "- " + sLName;
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnNameWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                        iTemp = iTemp + m_iColumnNameWidth;
                        if (m_bShowProductColor)
                        {
                            if (sLProductColorName != "")
                            {
                                sTemp = sLProductColorName;
                                rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnProductColorWidth - 2), YC * 25);
                                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocalColorSizeSmall, sfLeft, 1);
                            }
                            iTemp = iTemp + m_iColumnProductColorWidth;
                        }
                        if (m_bShowProductSize)
                        {
                            if (sLProductSizeName != "")
                            {
                                sTemp = sLProductSizeName;
                                rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnProductSizeWidth - 2), YC * 25);
                                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocalColorSizeSmall, sfLeft, 1);
                            }
                            iTemp = iTemp + m_iColumnProductSizeWidth;
                        }
                        if (m_bShowNumber)
                        {
                            if (sLNumber != "")
                            {
                                sTemp = sLNumber;
                                rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnNumberWidth - 2), YC * 25);
                                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                            }
                            iTemp = iTemp + m_iColumnNumberWidth;
                        }
                        if (m_bShowUnit)
                        {
                            if (sLNumber != "")
                            {
                                sTemp = sLUnit;
                                rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnUnitWidth - 2), YC * 25);
                                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);
                            }
                            iTemp = iTemp + m_iColumnUnitWidth;
                        }
                        if (m_bShowPrice)
                        {
                            if (sLPrice != "")
                            {
                                sTemp = sLPrice;
                                rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnPriceWidth - 2), YC * 25);
                                myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                            }
                            iTemp = iTemp + m_iColumnPriceWidth;
                        }
                    }
                }
                else if (lType == 8)
                {
                    iTemp = 45;
                    int Temp2 = iTempColumnStartX - iTemp - 5;

                    sTemp = sLName;
                    ev.Graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(XC * iTemp, YC * (335 + (iCountLine * 25)), XC * Temp2, YC * 25));
                    if (bPrintBorder)
                        ev.Graphics.DrawRectangle(new Pen(Color.Gainsboro, (float)(0.5)), XC * iTemp, YC * (335 + (iCountLine * 25)), XC * Temp2, YC * 25);
                    rectLocal = new RectangleF(XC * iTemp, YC * (335 + (iCountLine * 25)), XC * Temp2, YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);

                    if (sLSumPrice != "")
                    {
                        sTemp = sLSumPrice;
                        rectLocal = new RectangleF(XC * (iTempColumnStartX + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnSumPriceWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);
                    }
                }
                else if (lType == 9)
                {
                    iTemp = 0;
                    if (m_bShowItem)
                    {
                        iTemp = iTemp + m_iColumnItemWidth;
                    }
                    if (m_bShowProductCode)
                    {
                        iTemp = iTemp + m_iColumnProductCodeWidth;
                    }
                    if (m_bShowBarcode)
                    {
                        iTemp = iTemp + m_iColumnBarcodeWidth;
                    }

                    if (m_bShowName)
                    {
                        rectLocal = new RectangleF(XC * (iTemp + 2), YC * (335 + (iCountLine * 25)), XC * (m_iColumnNameWidth - 2), YC * 25);
                        myClass.myDrawString(ev.Graphics, rectLocal, sLName, fFontLocal, sfLeft, 1);
                        iTemp = iTemp + m_iColumnNameWidth;
                    }
                }
                else if (lType == 10)
                {
                    iTemp = 0;
                    if (m_bShowItem)
                        iTemp = iTemp + m_iColumnItemWidth;
                    if (m_bShowProductCode)
                        iTemp = iTemp + m_iColumnProductCodeWidth;
                    if (m_bShowBarcode)
                        iTemp = iTemp + m_iColumnBarcodeWidth;

                    int Temp2 = iTemp + iParagraphWidthTextUnderProduct;
                    int Temp3 = m_iColumnNameWidth - iParagraphWidthTextUnderProduct;

                    sTemp = sLName;
                    rectLocal = new RectangleF(XC * (Temp2), YC * (335 + (iCountLine * 25)), XC * (Temp3), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sLName, fFontLocal, sfLeft, 1);
                }
                iCountItem = iCountItem + 1;
                if (iCountLine < (nLinePerPage - 1))
                    iCountLine = iCountLine + 1;
                else
                    bMorePage = false;
            }

            // The horizontal frame has the header top at 310, the header bottom at 335, the table
            // bottom at 860, and the bottom of the words row at 885 across the left 597 units.
            ev.Graphics.DrawLine(PenSolid, XC * 1, YC * 310, XC * 900, YC * 310); //1st line
            ev.Graphics.DrawLine(PenSolid, XC * 1, YC * 335, XC * 900, YC * 335); //2nd line
            ev.Graphics.DrawLine(PenSolid, XC * 1, YC * 860, XC * 900, YC * 860); //3th line
            ev.Graphics.DrawLine(PenSolid, XC * 1, YC * 885, XC * 597, YC * 885); //4th line

            ev.Graphics.DrawLine(PenSolid, XC * 1, YC * 860, XC * 1, YC * 885); //1st row
            ev.Graphics.DrawLine(PenSolid, XC * 597, YC * 860, XC * 597, YC * 885); //5th row

            // Totals start on the row below the table bottom at 860 and take 25 units each: three
            // rows down to 935 without VAT, and five rows down to 985 with VAT.
            if (iCountPage == iNumCommentLine)
            {
                if (dPercentVat == 0)
                {
                    //VAT Exclude

                    if (bPrintBorder)
                    {
                        ev.Graphics.DrawLine(PenSolid, XC * 597, YC * 860, XC * 597, YC * 935); //5th row
                        ev.Graphics.DrawLine(PenSolid, XC * 900, YC * 860, XC * 900, YC * 935); //4th line

                        ev.Graphics.DrawLine(PenSolid, XC * 597, YC * 935, XC * 900, YC * 935); //5th line
                    }

                    dVatValue = Convert.ToDecimal(dMoney - dPriceBV);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalAmount", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * 860, XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = Convert.ToString(dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()));
                    rectLocal = new RectangleF(XC * (750), YC * 860, XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillDiscount", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * 885, XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = (dVatValue).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLocal = new RectangleF(XC * (750), YC * 885, XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Total", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * 910, XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLocal = new RectangleF(XC * (750), YC * 910, XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = myClass.StringToMoneyString(sTemp);
                    // The amount in words is centred in the left box, from x 1 to 597, on the row
                    // from 860 to 885.
                    rectLocal = new RectangleF(XC * (1), YC * 860, XC * (597), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);
                }
                else
                {
                    //VAT Include or Fix

                    if (bPrintBorder)
                    {
                        ev.Graphics.DrawLine(PenSolid, XC * 597, YC * 860, XC * 597, YC * 985); //5th row
                        ev.Graphics.DrawLine(PenSolid, XC * 900, YC * 860, XC * 900, YC * 985); //4th line

                        ev.Graphics.DrawLine(PenSolid, XC * 597, YC * 985, XC * 900, YC * 985); //5th line
                    }

                    // The discount follows the same rule as the 9 x 5.5 layout: VAT type 0 uses
                    // PriceBV, and any other type uses TotalPrice.
                    if (lVatType == 0)
                        dVatValue = Convert.ToDecimal(dMoney - dPriceBV);
                    else
                        dVatValue = Convert.ToDecimal(dMoney - dTotalPrice);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TotalAmount", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * 860, XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = Convert.ToString(dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()));
                    rectLocal = new RectangleF(XC * (750), YC * 860, XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillDiscount", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * 885, XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = (dVatValue).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLocal = new RectangleF(XC * (750), YC * 885, XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Total", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * 910, XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLocal = new RectangleF(XC * (750), YC * 910, XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "VAT", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * 935, XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    dTempA = Convert.ToDecimal(dTotalPrice - dPriceBV);
                    sTemp = dTempA.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLocal = new RectangleF(XC * (750), YC * 935, XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = sLangWord;
                    rectLocal = new RectangleF(XC * (650), YC * 960, XC * (100), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfLeft, 1);
                    sTemp = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    rectLocal = new RectangleF(XC * (750), YC * 960, XC * (150), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfRight, 1);

                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out sLangWord, out fFontLocal);
                    sTemp = myClass.StringToMoneyString(sTemp);
                    rectLocal = new RectangleF(XC * (1), YC * 860, XC * (597), YC * 25);
                    myClass.myDrawString(ev.Graphics, rectLocal, sTemp, fFontLocal, sfCenter, 1);
                }
            }

            // Moving to the next quotation or back to the first works exactly as in the 9 x 5.5
            // handler.
            if (iCountItem >= PrintDataSet.Tables["Print"].Rows.Count)
            {
                if (iCountQuotation < (lQuotationIDArray.Length - 1))
                {
                    ev.HasMorePages = true;

                    iCountLine = 0;
                    iCountPage = 0;
                    iCountQuotation = iCountQuotation + 1;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountQuotation];
                    lQuotationID = lQuotationIDArray[iCountQuotation];
                    GetQuotationData();
                }
                else
                {
                    ev.HasMorePages = false;

                    iCountLine = 0;
                    iCountPage = 0;
                    iCountQuotation = 0;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountQuotation];
                    lQuotationID = lQuotationIDArray[iCountQuotation];
                    GetQuotationData();
                }
            }
            else
            {
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// Draws one page of the block layout. Every field's position, size, font and visibility
        /// come from the PrintFormD rows loaded in Print, with coordinates in form units scaled to
        /// the page.
        /// </summary>
        private void PD_PrintPageBlock(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            bool bMorePage;
            float XC, YC;
            string sTemp = "";
            string sProductCode = "";
            string sBarcode = "";
            string sItem, sLName, sLNumber, sLUnit, sLPriceBD, sLDiscount, sLPrice, sLSumPrice;
            string sLProductColorName;
            string sLProductSizeName;
            decimal dPercentVat = 0;
            string sOfficerName = "";
            
            // The ProductName block's MaxLine replaces this value before it is used, so 16 is only
            // the starting value.
            int nLinePerPage = 16;

            decimal dVatValue;
            decimal dTotalPrice;
            decimal dTempA;

            long lDocNumber = 0;
            decimal dMoney;
            decimal dPriceBV;
            long lType;
            long lVatType;
            long lCredit = 0;
            long lNumValidetyDay = 0;
            int iNumCommentLine = 0;
            int iTemp = 0;
            int iMaxLine = 0;
            int iSumPriceMaxLine = 0;
            int iPosX = 0;
            int iPosY = 0;
            int iPosWidth = 0;
            int iPosHeight = 0;
            string sFontName = "AngsanaUPC";
            int iFontSize = 0;
            int iShow = 1;
            Image Logo = null;
            string sImageFilePath = "";
            float fImageX = 0f;
            float fImageY = 0f;
            float fImageWidth = 0f;
            float fImageHeight = 0f;
            // This is read once for each page, so each page prints the time at which it was
            // rendered.
            DateTime dtPrintDateTime = System.DateTime.Now;
            string sBillNumber = "";
            string sComment = "";
            string sText;
            RectangleF rectLocal;

            Font fFontLocal = null;
            Font fFontLocal2 = null;

            int iTempColumnNameStartX = 0;
            int iTempColumnNameWidth = 0;
            int iTempColumnStartX = 0;
            int iTempColumnWidthBeforeCompute = 0;

            // Rows per page come from the MaxLine of ProductName. The page count below uses the
            // MaxLine of SumPrice instead.
            GetPositionBlock("ProductName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out nLinePerPage, out sFontName, out iFontSize, out iShow);
            fFontLocal = new Font(sFontName, iFontSize);

            // Adding 1 keeps the divisor above 0 when the form has no stored page size.
            XC = ((float)ev.Graphics.VisibleClipBounds.Width / (m_lPageWidth + 1));
            YC = ((float)ev.Graphics.VisibleClipBounds.Height / (m_lPageHeight + 1));

            // The ProductName block gives the x position and width of the name area. The width
            // minus iParagraphWidthTextUnderProduct becomes the name width passed to
            // FillValueInPrintDataSet.
            GetPositionBlock("ProductName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            iTempColumnNameStartX = iPosX;
            iTempColumnNameWidth = iPosWidth;

            // fFontLocal2 is the ProductName block's font, so names are measured for wrapping with
            // the font they are drawn in.
            fFontLocal2 = new Font(sFontName, iFontSize);
            // The SumPrice block's x position is the right boundary for full-width text rows, and
            // its MaxLine sets the page count.
            GetPositionBlock("SumPrice", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            iTempColumnStartX = iPosX;
            // The SumPrice MaxLine is saved separately because every later GetPositionBlock call
            // overwrites iMaxLine.
            iSumPriceMaxLine = iMaxLine;
            // Wrap width for set-detail text: from the ProductName x position up to the SumPrice x
            // position, minus the indent.
            iTempColumnWidthBeforeCompute = iTempColumnStartX - iTempColumnNameStartX;
            iTempColumnWidthBeforeCompute = iTempColumnWidthBeforeCompute - iParagraphWidth;

            // Inside FillValueInPrintDataSet the comment width subtracts
            // iParagraphWidthTextUnderProduct a second time. For a 400-unit name block and the
            // default indent of 10, names wrap at 400 - 10 - 2 = 388 units and comments at 400 -
            // 10 - 10 = 380.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
                FillValueInPrintDataSet(ev, XC, YC, fFontLocal2, iTempColumnNameWidth - iParagraphWidthTextUnderProduct, iTempColumnWidthBeforeCompute);

            // The page count here divides by SumPrice's MaxLine, while rows per page come from
            // ProductName's MaxLine, so the page label and the totals fall on the right page only
            // when both values are equal.
            if (iSumPriceMaxLine != 0)
            {
                iNumCommentLine = PrintDataSet.Tables["Print"].Rows.Count / iSumPriceMaxLine;
                if ((PrintDataSet.Tables["Print"].Rows.Count % iSumPriceMaxLine) > 0) iNumCommentLine = iNumCommentLine + 1;
            }
            else
            {
                iNumCommentLine = 1;
            }

            dPercentVat = Convert.ToDecimal(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["PercentVat"]);
            sBillNumber = Convert.ToString(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["BillNumber"]).TrimEnd();
            lDocNumber = Convert.ToInt32(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["DocNumber"]);
            dTotalPrice = Convert.ToDecimal(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["TotalPrice"]);
            dMoney = Convert.ToDecimal(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["Money"]);
            dPriceBV = Convert.ToDecimal(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["PriceBV"]);
            lVatType = Convert.ToInt32(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["VatType"]);
            lCredit = Convert.ToInt32(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["Credit"]);
            lNumValidetyDay = Convert.ToInt32(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["Validety"]);
            sOfficerName = Convert.ToString(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["OfficerName"]).TrimEnd();             
            sComment = Convert.ToString(QuotationPrintDataSet.Tables["Quotation"].Rows[0]["Comment"]).TrimEnd();

            // The logo is fitted into the Logo block's width and height, scaled by XC and YC, with
            // the same keep-the-aspect-and-centre steps as in the fixed layouts.
            GetPositionBlock("Logo", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            // In the form data a ShowOrHide value of 0 means show. A field with no row is hidden,
            // because GetPositionBlock defaults to 1.
            if (iShow == 0)
            {
                try
                {
                    sImageFilePath = Directory.GetCurrentDirectory();
                    Logo = Image.FromFile(sImageFilePath + "\\" + myClass.m_strLogoImageName);
                }
                catch (FileNotFoundException)
                { }
                if (Logo != null)
                {
                    fImageHeight = Logo.Height;
                    fImageWidth = Logo.Width;

                    float fOKWidth = iPosWidth;
                    float fOKHeight = iPosHeight;

                    if (fImageHeight > (YC * fOKHeight))
                    {
                        fImageWidth = (fImageWidth * (YC * fOKHeight)) / fImageHeight;
                        fImageHeight = (YC * fOKHeight);
                    }

                    if (fImageWidth > (XC * fOKWidth))
                    {
                        fImageHeight = (fImageHeight * (XC * fOKWidth)) / fImageWidth;
                        fImageWidth = (XC * fOKWidth);
                    }

                    if (fImageWidth < (XC * fOKWidth))
                        fImageX = ((XC * fOKWidth) - fImageWidth) / 2;
                    if (fImageHeight < (YC * fOKHeight))
                        fImageY = ((YC * fOKHeight) - fImageHeight) / 2;

                    ev.Graphics.DrawImage(Logo, (XC * iPosX) + fImageX, (YC * iPosY) + fImageY, fImageWidth, fImageHeight);
                }
            }

            // This reads ProductName's MaxLine into nLinePerPage again, which gives the same value
            // as at the top of the handler.
            GetPositionBlock("ProductName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out nLinePerPage, out sFontName, out iFontSize, out iShow);
            GetPositionBlock("DocDate", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            // Each field disposes the previous font and creates its own from its block's face and
            // size. A field with no row gets size 1 and stays hidden.
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            // The date printed here is the time of printing, not the quotation's own date.
            sText = dtPrintDateTime.ToString("dd MMMM yyyy");
            // The "dd MMMM yyyy" format writes the month out in full, in the current culture's
            // language and calendar. Graphics.DrawString wraps the text inside the rectangle and
            // clips what does not fit.
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            GetPositionBlock("BillNumber", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            sText = sBillNumber;
            // The document number is used when there is no bill number. The branch prefix is added
            // only when some text exists.
            if (sText == "")
                sText = sText + lDocNumber.ToString();

            if(iQuotationPrintBranchNumberBeforeInvoice == 1)
            {
                if(sText != "")
                    sText = lBranchNumber.ToString() + "-" + sText;
            }
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            GetPositionBlock("ShopName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            sText = sShopName;
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            GetPositionBlock("BranchName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            sText = sBranchName;
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            GetPositionBlock("ShopAddress", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            sText = sShopAddress;
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            GetPositionBlock("ShopTel", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            // The "Tel : ", "Fax : " and "Tax ID : " prefixes are fixed text and are printed even
            // when the value is empty. Whether a field shows depends only on its block.
            sText = "Tel : " + sShopTel;
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            GetPositionBlock("ShopFax", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            sText = "Fax : " + sShopFax;
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            GetPositionBlock("ShopTaxID", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            sText = "Tax ID : " + sShopTaxCode;
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            // The page counter goes up on every page. When the quotation fits on one page, the
            // page label is skipped entirely.
            iCountPage = iCountPage + 1;
            if (iNumCommentLine > 1)
            {
                GetPositionBlock("Page", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                if (fFontLocal != null)
                    fFontLocal.Dispose();
                fFontLocal = new Font(sFontName, iFontSize);
                // The page label here is fixed text in the code, not the Page entry of the
                // language table.
                sText = "หน้า " + iCountPage.ToString() + " / " + iNumCommentLine.ToString();
                // The page label is drawn at its block's fixed position on every page.
                if (iShow == 0)
                    ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfRight);
            }

            GetPositionBlock("OfficerName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            // The officer font is created only when the block is shown.
            if (iShow == 0)
            {
                fFontLocal = new Font(sFontName, iFontSize);
                sText = sOfficerName;
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);
            }

            GetPositionBlock("Credit", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            // Credit and validity wording is fixed text here. The credit-above-0 rule is the same
            // as in the fixed layouts.
            if (lCredit > 0)
            {
                sText = lCredit.ToString() + " วัน";
            }
            else
            {
                sText = "เงินสด";
            }
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            GetPositionBlock("Validety", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            sText = lNumValidetyDay.ToString() + " วัน";
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            GetCustomerData(lQuotationID, lBranchNumber);

            GetPositionBlock("CustomerCode", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            // An empty customer code falls back to the customer number, for example "ID(1234)".
            if (sCustomerCode != "")
            {
                sText = sCustomerCode;
            }
            else
            {
                sText = "ID(" + lCustomerNumber.ToString() + ")";
            }
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            GetPositionBlock("CustomerName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            sText = sCustomerName;
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            GetPositionBlock("CustomerTel", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            sText = sCustomerTel;
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            GetPositionBlock("CustomerAddress", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            sText = sCustomerAddress;
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            GetPositionBlock("Comment", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
            if (fFontLocal != null)
                fFontLocal.Dispose();
            fFontLocal = new Font(sFontName, iFontSize);
            // The quotation comment goes to its own block. The comment file lines are not printed
            // in this layout.
            sText = sComment;
            if (iShow == 0)
                ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * iPosY, XC * iPosWidth, YC * iPosHeight), sfLeft);

            bMorePage = true;
            iCountLine = 0;
            
            // Each row goes at its block's PosY plus iCountLine times that block's GapHeight,
            // which is returned into iTemp. For PosY 300 and GapHeight 20, the third row, with
            // iCountLine 2, lands at 340.
            while ((iCountItem < PrintDataSet.Tables["Print"].Rows.Count) && (bMorePage == true))
            {
                lType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                sItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                sProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                sBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
                sLName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();

                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] != DBNull.Value)
                    sLProductColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                else
                    sLProductColorName = "";

                if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] != DBNull.Value)
                    sLProductSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                else
                    sLProductSizeName = "";

                // The block form has no color or size columns, so these values are appended to the
                // name, for example "Shirt [Red] [XL]".
                if (myClass.bCanUseProductColorAndSize)
                {
                    if (sLProductColorName != "")
                        sLName = sLName + " [" + sLProductColorName + "]";

                    if (sLProductSizeName != "")
                        sLName = sLName + " [" + sLProductSizeName + "]";
                }
                
                sLNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                sLUnit = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
                sLPriceBD = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
                sLDiscount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();
                sLPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
                sLSumPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();

                if (lType == 1)
                {
                    // Every column is its own block, with its own font, alignment and visibility,
                    // so a product row looks up ten blocks.
                    GetPositionBlock("Item", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = sItem;
                    if (iShow == 0)
                        ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfRight);

                    GetPositionBlock("ProductCode", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = sProductCode;
                    if (iShow == 0)
                        ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfLeft);

                    GetPositionBlock("Barcode", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = sBarcode;
                    if (iShow == 0)
                        ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfLeft);

                    GetPositionBlock("ProductName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = sLName;
                    if (iShow == 0)
                        ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfLeft);

                    GetPositionBlock("Number", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = sLNumber;
                    if (iShow == 0)
                        ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfRight);

                    GetPositionBlock("Unit", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = sLUnit;
                    // The unit is drawn through myDrawString and left-aligned, while the other
                    // type 1 cells use Graphics.DrawString.
                    if (iShow == 0)
                    {
                        rectLocal = new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight);
                        myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
                    }

                    GetPositionBlock("PriceBD", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = sLPriceBD;
                    if (iShow == 0)
                        ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfRight);

                    // The per-line discount uses the DiscountP block; the Discount block holds the
                    // bill discount in the totals.
                    GetPositionBlock("DiscountP", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    if (iShow == 0)
                    {
                        string[] sSplitDiscount = sLDiscount.Split('/');

                        if (sSplitDiscount.Length == 1)
                        {
                            sText = sLDiscount;
                            rectLocal = new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight);
                            myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfRight, 1);
                        }
                        else
                        {
                            sText = sSplitDiscount[0];
                            // The two halves of a split discount each take half the field height
                            // plus a 25 % overlap, moved up by an eighth. For example, a height of
                            // 40 gives a first box at y - 5 with height 30 and a second box at y +
                            // 15.
                            rectLocal = new RectangleF(XC * iPosX, YC * (((iPosY + (iCountLine * iTemp)) - (iPosHeight * 0.25f / 2)) - (0f)), XC * iPosWidth, YC * ((iPosHeight / 2) + (iPosHeight * 0.25f)));
                            myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfRight, 1);

                            sText = sSplitDiscount[1];
                            rectLocal = new RectangleF(XC * iPosX, YC * (((iPosY + (iCountLine * iTemp)) - (iPosHeight * 0.25f / 2)) + (iPosHeight / 2)), XC * iPosWidth, YC * ((iPosHeight / 2) + (iPosHeight * 0.25f)));
                            myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfRight, 1);
                        }
                    }

                    GetPositionBlock("Price", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = sLPrice;
                    if (iShow == 0)
                        ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfRight);

                    GetPositionBlock("SumPrice", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = sLSumPrice;
                    if (iShow == 0)
                        ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfRight);
                }
                else if ((lType == 2) || (lType == 5) || (lType == 7))
                {
                    string[] sSplitText = sLName.Split('\t');

                    // The start position comes from ProductName. The vertical placement, height,
                    // font and row step come from the SumPrice block, which is read next.
                    GetPositionBlock("ProductName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    // Text lines span from the ProductName x position (plus the indent) to the
                    // SumPrice x position. Rows move down by the SumPrice row's GapHeight.
                    int iTextStartX = iPosX + iParagraphWidth;
                    GetPositionBlock("SumPrice", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    int iTextAreaWidth = iPosX - iTextStartX;
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);

                    for (int j = 0; j < sSplitText.Length; j++)
                    {
                        sTemp = sSplitText[j];

                        if (iMaxSNPerLine != 0)
                            iPosX = iTextStartX + ((iTextAreaWidth / iMaxSNPerLine) * j);
                        else
                            iPosX = iTextStartX;

                        // These text rows ignore ShowOrHide, so they print even when the
                        // ProductName or SumPrice block is hidden.
                        ev.Graphics.DrawString(sTemp, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iTextAreaWidth, YC * iPosHeight), sfLeft);
                    }
                }
                else if (lType == 3)
                {
                    // The width is the distance from the indented ProductName x to the SumPrice x.
                    // For PosX 100, an indent of 20 and SumPrice at 600, the text box is 480 wide.
                    GetPositionBlock("ProductName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    int Temp2 = iPosX + iParagraphWidth;
                    GetPositionBlock("SumPrice", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    int Temp3 = iPosX - Temp2;
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);

                    sText = sLName;
                    ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * Temp2, YC * (iPosY + (iCountLine * iTemp)), XC * Temp3, YC * iPosHeight), sfLeft);
                }
                else if (lType == 4)
                {
                    // Set-member rows reuse the product blocks. Number and unit are drawn only
                    // when a number was filled in, and the member price goes to the PriceBD block.
                    GetPositionBlock("ProductCode", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = sProductCode;
                    if (iShow == 0)
                    {
                        rectLocal = new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight);
                        myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
                    }

                    GetPositionBlock("Barcode", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = sBarcode;
                    if (iShow == 0)
                    {
                        rectLocal = new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight);
                        myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
                    }

                    GetPositionBlock("ProductName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = "- " + sLName;
                    if (iShow == 0)
                    {
                        rectLocal = new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight);
                        myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
                    }

                    if (sLNumber != "")
                    {
                        GetPositionBlock("Number", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                        if (fFontLocal != null)
                            fFontLocal.Dispose();
                        fFontLocal = new Font(sFontName, iFontSize);
                        sText = sLNumber;
                        if (iShow == 0)
                        {
                            rectLocal = new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight);
                            myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfRight, 1);
                        }

                        GetPositionBlock("Unit", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                        if (fFontLocal != null)
                            fFontLocal.Dispose();
                        fFontLocal = new Font(sFontName, iFontSize);
                        sText = sLUnit;
                        if (iShow == 0)
                        {
                            rectLocal = new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight);
                            myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
                        }
                    }

                    if (sLPrice != "")
                    {
                        GetPositionBlock("PriceBD", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                        if (fFontLocal != null)
                            fFontLocal.Dispose();
                        fFontLocal = new Font(sFontName, iFontSize);
                        sText = sLPrice;
                        if (iShow == 0)
                        {
                            rectLocal = new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight);
                            myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfRight, 1);
                        }
                    }
                }
                else if (lType == 8)
                {
                    // Set-item rows of LineType 8 start at the ProductName x with no indent and
                    // end at the SumPrice x. Their total is drawn in the SumPrice block when one
                    // is present.
                    GetPositionBlock("ProductName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    int Temp2 = iPosX;
                    GetPositionBlock("SumPrice", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    int Temp3 = iPosX - Temp2;
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);

                    sText = sLName;
                    ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * Temp2, YC * (iPosY + (iCountLine * iTemp)), XC * Temp3, YC * iPosHeight), sfLeft);

                    if (sLSumPrice != "")
                    {
                        GetPositionBlock("SumPrice", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                        if (fFontLocal != null)
                            fFontLocal.Dispose();
                        fFontLocal = new Font(sFontName, iFontSize);
                        sText = sLSumPrice;
                        if (iShow == 0)
                            ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfRight);
                    }
                }
                else if (lType == 9)
                {
                    // Continuation lines of wrapped names use the ProductName block unchanged.
                    GetPositionBlock("ProductName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = sLName;
                    if (iShow == 0)
                    {
                        rectLocal = new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight);
                        myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
                    }
                }
                else if (lType == 10)
                {
                    // Product comments are indented by iParagraphWidthTextUnderProduct inside the
                    // ProductName block and narrowed by the same amount.
                    GetPositionBlock("ProductName", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                    if (fFontLocal != null)
                        fFontLocal.Dispose();
                    fFontLocal = new Font(sFontName, iFontSize);
                    sText = sLName;
                    if (iShow == 0)
                    {
                        rectLocal = new RectangleF(XC * (iPosX + iParagraphWidthTextUnderProduct), YC * (iPosY + (iCountLine * iTemp)), XC * (iPosWidth - iParagraphWidthTextUnderProduct), YC * iPosHeight);
                        myClass.myDrawString(ev.Graphics, rectLocal, sText, fFontLocal, sfLeft, 1);
                    }
                }
                iCountItem = iCountItem + 1;
                // The row step works as in the fixed layouts. With a MaxLine of 0 the test fails
                // on the first row, so each page then holds one row.
                if (iCountLine < (nLinePerPage - 1))
                    iCountLine = iCountLine + 1;
                else
                    bMorePage = false;
            }
            
            // The totals blocks are also moved down by iCountLine times their own GapHeight. When
            // the data ran out, iCountLine is the next free row, so a totals block with a nonzero
            // GapHeight follows the last row; 5 rows with GapHeight 20 move it down 100. Blocks
            // with GapHeight 0 stay where the form puts them.
            if (iCountPage == iNumCommentLine)
            {
                // Unlike the fixed layouts, the discount does not depend on whether the VAT rate
                // is 0; only the VAT type matters.
                if (lVatType == 0)
                    dVatValue = dMoney - dPriceBV;
                else
                    dVatValue = dMoney - dTotalPrice;

                GetPositionBlock("MoneyValue", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                if (fFontLocal != null)
                    fFontLocal.Dispose();
                fFontLocal = new Font(sFontName, iFontSize);
                sText = dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                if (iShow == 0)
                    ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfRight);

                GetPositionBlock("Discount", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                if (fFontLocal != null)
                    fFontLocal.Dispose();
                fFontLocal = new Font(sFontName, iFontSize);
                sText = dVatValue.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                if (iShow == 0)
                    ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfRight);

                GetPositionBlock("SumMoney", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                if (fFontLocal != null)
                    fFontLocal.Dispose();
                fFontLocal = new Font(sFontName, iFontSize);
                sText = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                if (iShow == 0)
                    ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfRight);

                GetPositionBlock("PercentVat", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                if (fFontLocal != null)
                    fFontLocal.Dispose();
                fFontLocal = new Font(sFontName, iFontSize);
                // The VAT rate uses the money format plus a percent sign, so a rate of 7 prints as
                // "7.00%" when that format has two decimals.
                sText = dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
                if (iShow == 0)
                    ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfRight);

                GetPositionBlock("VatValue", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                if (fFontLocal != null)
                    fFontLocal.Dispose();
                fFontLocal = new Font(sFontName, iFontSize);
                // VAT is TotalPrice minus PriceBV, as in the fixed layouts.
                dTempA = dTotalPrice - dPriceBV;
                sText = dTempA.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                if (iShow == 0)
                    ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfRight);

                GetPositionBlock("TotalPrice", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                if (fFontLocal != null)
                    fFontLocal.Dispose();
                fFontLocal = new Font(sFontName, iFontSize);
                sText = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                if (iShow == 0)
                    ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfRight);

                GetPositionBlock("MoneyString", out iPosX, out iPosY, out iPosWidth, out iPosHeight, out iTemp, out iMaxLine, out sFontName, out iFontSize, out iShow);
                if (fFontLocal != null)
                    fFontLocal.Dispose();
                fFontLocal = new Font(sFontName, iFontSize);
                // The words are always built from the grand total here, even when the VAT rate is
                // 0.
                sText = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                sText = myClass.StringToMoneyString(sText);
                if (iShow == 0)
                    ev.Graphics.DrawString(sText, fFontLocal, Brushes.Black, new RectangleF(XC * iPosX, YC * (iPosY + (iCountLine * iTemp)), XC * iPosWidth, YC * iPosHeight), sfCenter);
            }

            if (iCountItem >= PrintDataSet.Tables["Print"].Rows.Count)
            {
                if (iCountQuotation < (lQuotationIDArray.Length - 1))
                {
                    ev.HasMorePages = true;

                    iCountLine = 0;
                    iCountPage = 0;
                    iCountQuotation = iCountQuotation + 1;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountQuotation];
                    lQuotationID = lQuotationIDArray[iCountQuotation];
                    GetQuotationData();
                }
                else
                {
                    ev.HasMorePages = false;

                    iCountLine = 0;
                    iCountPage = 0;
                    iCountQuotation = 0;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountQuotation];
                    lQuotationID = lQuotationIDArray[iCountQuotation];
                    GetQuotationData();
                }
            }
            else
            {
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// Returns the layout of the named form field from PrintFormD. If there is no row, it
        /// returns zeros, the AngsanaUPC font, size 1 (a Font of size 0 throws) and ShowOrHide 1,
        /// so the field stays hidden.
        /// </summary>
        private void GetPositionBlock(string PosName, out int PosX, out int PosY, out int PosWidth, out int PosHeight, out int GapHeight, out int MaxLine, out string FontName, out int FontSize, out int ShowOrHide)
        {
            DataRow[] drTempRow = null;

            PosX = 0;
            PosY = 0;
            PosWidth = 0;
            PosHeight = 0;
            GapHeight = 0;
            MaxLine = 0;
            FontName = "AngsanaUPC";
            FontSize = 1;
            ShowOrHide = 1;

            // PosName is put directly into the filter expression, so a name containing a quote
            // would break the filter. Only the first matching row is used.
            drTempRow = PrintFormDDataSet.Tables["PrintFormD"].Select("PosName = '" + PosName + "'");
            // Every column read below must be non-NULL, since Convert.ToInt32 throws on DBNull. A
            // form row with a NULL position or size raises an exception that reaches Print's
            // catch.
            if (drTempRow.Length > 0)
            {
                PosX = Convert.ToInt32(drTempRow[0]["PosX"]);
                PosY = Convert.ToInt32(drTempRow[0]["PosY"]);
                PosWidth = Convert.ToInt32(drTempRow[0]["PosWidth"]);
                PosHeight = Convert.ToInt32(drTempRow[0]["PosHeight"]);
                GapHeight = Convert.ToInt32(drTempRow[0]["GapHeight"]);
                MaxLine = Convert.ToInt32(drTempRow[0]["MaxLine"]);
                // The face name is trimmed because the column may be padded, and the size is used
                // as whole points.
                FontName = Convert.ToString(drTempRow[0]["FontName"]).TrimEnd();
                FontSize = Convert.ToInt32(drTempRow[0]["FontSize"]);
                ShowOrHide = Convert.ToInt32(drTempRow[0]["ShowOrHide"]);
            }
        }

        /// <summary>
        /// Reads the column visibility and width file, one column per line, with fields separated
        /// by "^" (4 fields: show flag, column name, an unused field, width). Lines with a
        /// different field count and unknown names are skipped.
        /// </summary>
        private void ReadColumnDatFile()
        {
            System.IO.StreamReader fileColumnsConfig = null;
            string strLine = "";

            string[] sLine = null;
            bool bVisible = true;

            try
            {
                // The file name comes from myClass and is decoded with the system default
                // encoding. A missing file is caught below, and the current widths and flags stay
                // in effect.
                fileColumnsConfig = new StreamReader(File.OpenRead(myClass.m_strQuotationPrintColumnFileName), System.Text.Encoding.Default);
                fileColumnsConfig.BaseStream.Seek(0, SeekOrigin.Begin);

                while (!fileColumnsConfig.EndOfStream)
                {
                    strLine = fileColumnsConfig.ReadLine();

                    // For example, "Hide ^ Barcode ^ x ^ 80" splits and trims to Hide, Barcode, x
                    // and 80. That hides the barcode column and sets its width to 80.
                    sLine = strLine.Split('^');

                    for (int i = 0; i < sLine.Length; i++)
                    {
                        sLine[i] = sLine[i].Trim();
                    }

                    if (sLine.Length == 4)
                    {
                        // Only the exact text "Show" makes a column visible; any other value hides
                        // it.
                        if (sLine[0] == "Show")
                            bVisible = true;
                        else
                            bVisible = false;

                        switch (sLine[1])
                        {
                            case "Item":
                                m_bShowItem = bVisible;
                                // A width that is not an integer makes Convert.ToInt32 throw. The
                                // catch then ends the whole read, so the lines after it are
                                // ignored, while earlier lines keep their effect.
                                m_iColumnItemWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "ProductCode":
                                m_bShowProductCode = bVisible;
                                m_iColumnProductCodeWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "Barcode":
                                m_bShowBarcode = bVisible;
                                m_iColumnBarcodeWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "Name":
                                m_bShowName = bVisible;
                                m_iColumnNameWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "ProductColor":
                                m_bShowProductColor = bVisible;
                                m_iColumnProductColorWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "ProductSize":
                                m_bShowProductSize = bVisible;
                                m_iColumnProductSizeWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "Number":
                                m_bShowNumber = bVisible;
                                m_iColumnNumberWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "Unit":
                                m_bShowUnit = bVisible;
                                m_iColumnUnitWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "PricePerUnit":
                                m_bShowPricePerUnit = bVisible;
                                m_iColumnPricePerUnitWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "Discount":
                                m_bShowDiscount = bVisible;
                                m_iColumnDiscountWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "Price":
                                m_bShowPrice = bVisible;
                                m_iColumnPriceWidth = Convert.ToInt32(sLine[3]);
                                break;
                            case "SumPrice":
                                m_bShowSumPrice = bVisible;
                                m_iColumnSumPriceWidth = Convert.ToInt32(sLine[3]);
                                break;
                             default:
                                break;
                        }
                    }
                }
            }
            catch
            {
            }

            if(fileColumnsConfig!=null)fileColumnsConfig.Close();
        }

        /// <summary>
        /// The signature images are loaded from the signatures folder under the program path. A
        /// missing image leaves its field null, and its signature is then not drawn.
        /// </summary>
        private void ReadSignatures()
        {
            // Both images come from the same folder under myClass.ZenviTraPath, with file names
            // taken from myClass.
            string sSignaturesDir = myClass.ZenviTraPath + myClass.m_strDirectorySignatures + "\\";

            m_imgOfficer = LoadImageFromFile(sSignaturesDir + myClass.m_strQuotationOfficerSignatureFile);
            m_imgManager = LoadImageFromFile(sSignaturesDir + myClass.m_strQuotationManagerSignatureFile);

            // The config file only switches the flags; it does not load or change the images.
            ReadQuotationSignaturesConfigFromFile();
        }

        /// <summary>
        /// Any exception, such as a missing or invalid image file, gives null. Image.FromFile keeps
        /// the file open until the image is disposed, which Print does at the end of each job.
        /// </summary>
        private Image LoadImageFromFile(string FileNameIn)
        {
            Image img = null;
            try
            {
                img = System.Drawing.Image.FromFile(FileNameIn);
            }
            catch
            {
            }

            return img;
        }

        /// <summary>
        /// Reads lines such as "UseOfficerImage = yes". The third space-separated token is
        /// compared, ignoring case; values other than yes or no leave the flag unchanged.
        /// </summary>
        private void ReadQuotationSignaturesConfigFromFile()
        {
            System.IO.StreamReader fileSignaturesConfig = null;
            string strLine = "";

            // The 50-element array only gives the resets below something to write into before the
            // first Split. Split then replaces it with an array sized to the line.
            string[] sLine = new string[50];
            bool bPass = false;

            try
            {
                fileSignaturesConfig = new StreamReader(File.OpenRead(m_strQuotationSignatureConfigFile), System.Text.Encoding.Default);
                fileSignaturesConfig.BaseStream.Seek(0, SeekOrigin.Begin);

                while (!fileSignaturesConfig.EndOfStream)
                {
                    sLine[0] = "";
                    sLine[1] = "";
                    sLine[2] = "";

                    strLine = fileSignaturesConfig.ReadLine();

                    // A line with fewer than three tokens throws here, which stops reading the
                    // file; flags already set keep their values.
                    sLine = strLine.Split(' ');

                    // For example, "UseManagerImage = No" splits into UseManagerImage, = and No,
                    // and turns the manager signature off. The middle token is never checked.
                    if (sLine[0].ToLower() == "useofficerimage")
                    {
                        if (sLine[2].ToLower() == "yes")
                        {
                            bPrintOfficerSignature = true;
                        }
                        else if (sLine[2].ToLower() == "no")
                        {
                            bPrintOfficerSignature = false;
                        }
                    }
                    else if (sLine[0].ToLower() == "usemanagerimage")
                    {
                        if (sLine[2].ToLower() == "yes")
                        {
                            bPrintManagerSignature = true;
                        }
                        else if (sLine[2].ToLower() == "no")
                        {
                            bPrintManagerSignature = false;
                        }
                    }
                }
                bPass = true;
            }
            catch
            {
            }

            if (bPass) fileSignaturesConfig.Close();
        }

        /// <summary>
        /// Builds the "Print" table for the current quotation. Each row is one drawn line, with a
        /// LineType as listed in InitPrintDataSet. The values are measured with the page's
        /// Graphics, so the wrapping matches the output device.
        /// </summary>
        private void FillValueInPrintDataSet(System.Drawing.Printing.PrintPageEventArgs ev, float XC, float YC, Font FontTextInTable, int ColumnNameWidth, int LineTextWidth)
        {
            long lT_PN;
            string sItem;
            string sProductCode = "";
            string sBarcode = "";
            string sName, sNumber, sUnit, sPriceBD, sDiscount, sPrice, sSumPrice;
            SizeF sMeasureSizeF;
            long lType = 0;

            decimal dPrice;
            decimal dNumber;
            decimal dTemp;
            decimal dTemp2;

            decimal dDiscountCash;
            string sDiscountPString;
            decimal dDiscountP;

            DataRow dRow;

            string[] sSplitString;
            string sString = "";
            string sLineText = "";
            string sProductComment = "";
            string sLNameComment = "";
            string[] sSplitProductComment;

            string sProductColorName = "";
            string sProductSizeName = "";
            int iMeasuredLine;

            // Only top-level detail rows are walked, in Item order, and their print rows are
            // appended in the same order. The rows of one item therefore stay together: the item
            // row, then its name continuations, then its comments or set-member rows.
            for (int i = 0; i < drQuotationDRow.Length; i++)
            {
                // Item is rendered as a plain integer string. It is also used in the set-member
                // filter below.
                sItem = Convert.ToInt32(drQuotationDRow[i]["Item"]).ToString();
                // PN goes through Convert.ToInt32, so it must be non-NULL, even on text-only
                // lines.
                lT_PN = Convert.ToInt32(drQuotationDRow[i]["PN"]);
                // Type 0 is a product line and type 1 a product set. Any other type prints only
                // its LineText, with no color, size, comment or member rows.
                lType = Convert.ToInt32(drQuotationDRow[i]["Type"]);

                if (!drQuotationDRow[i].IsNull("LineText"))
                    sLineText = Convert.ToString(drQuotationDRow[i]["LineText"]).TrimEnd();
                else
                    sLineText = "";

                // Convert.ToString turns a NULL from the product join into an empty string, so
                // lines without a product get empty code and barcode cells.
                sProductCode = Convert.ToString(drQuotationDRow[i]["ProductCode"]).TrimEnd();
                sBarcode = Convert.ToString(drQuotationDRow[i]["Barcode"]).TrimEnd();

                // Detail type 0 is a product line: LineText, if present, replaces the product
                // name. Other types use only LineText and have no color or size.
                if (lType == 0)
                {
                    if (sLineText == "")
                    {
                        sName = Convert.ToString(drQuotationDRow[i]["Name"]).TrimEnd();
                    }
                    else
                    {
                        sName = sLineText;
                    }

                    if (drQuotationDRow[i]["ProductColorName"] != DBNull.Value)
                        sProductColorName = Convert.ToString(drQuotationDRow[i]["ProductColorName"]).TrimEnd();
                    else
                        sProductColorName = "";

                    if (drQuotationDRow[i]["ProductSizeName"] != DBNull.Value)
                        sProductSizeName = Convert.ToString(drQuotationDRow[i]["ProductSizeName"]).TrimEnd();
                    else
                        sProductSizeName = "";
                }
                else 
                {
                    sName = sLineText;
                    sProductColorName = "";
                    sProductSizeName = "";
                }

                // The parent quantity is kept as a number so it can scale member quantities when
                // OTHER006 is 1.
                dNumber = Convert.ToDecimal(drQuotationDRow[i]["Number"]);
                
                // When all quantities are whole, the "#,##0" format adds group separators, so 1500
                // prints as 1,500 where the culture uses commas.
                if (bPrintNumberAsDecimal)
                    sNumber = Convert.ToDecimal(drQuotationDRow[i]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                else
                    sNumber = Convert.ToDecimal(drQuotationDRow[i]["Number"]).ToString("#,##0");

                sUnit = Convert.ToString(drQuotationDRow[i]["LUnit"]).TrimEnd();
                // All money values use myClass's decimal format with group separators and are
                // stored already formatted.
                sPriceBD = Convert.ToDecimal(drQuotationDRow[i]["PriceBD"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                dDiscountCash = Convert.ToDecimal(drQuotationDRow[i]["DiscountCash"]);
                sDiscountPString = Convert.ToString(drQuotationDRow[i]["DiscountPString"]).TrimEnd();
                dDiscountP = Convert.ToDecimal(drQuotationDRow[i]["DiscountP"]);
                sPrice = Convert.ToDecimal(drQuotationDRow[i]["Price"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                sSumPrice = Convert.ToDecimal(drQuotationDRow[i]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                // The discount text combines cash and percent as "cash/percent%", for example
                // "20.00/5%", which is the format the page handlers split on "/". Either part is
                // left out when it is 0.
                sDiscount = "";
                // Cash alone gives only the formatted cash, a percent alone gives DiscountPString
                // plus "%", and two zero values leave the cell empty. The percent text is the
                // stored DiscountPString, not the formatted DiscountP number.
                if (dDiscountCash > 0)
                    sDiscount = sDiscount + dDiscountCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                if (dDiscountP > 0)
                {
                    if (sDiscount != "")
                        sDiscount = sDiscount + "/";
                    sDiscount = sDiscount + sDiscountPString + "%";
                }

                // The name is broken into lines that fit the name column. The first line goes on
                // the item row and the rest become LineType 9 rows.
                iMeasuredLine = myClass.MeasureStringToLineStringArray(ev.Graphics, sName, FontTextInTable, XC * (ColumnNameWidth - 2), YC * 25, out sSplitString);

                // The first wrapped part of the name goes on the item row together with all the
                // figures. Color and size appear on this row only.
                dRow = PrintDataSet.Tables["Print"].NewRow();
                dRow["LineType"] = 1;
                dRow["Item"] = sItem;
                dRow["ProductCode"] = sProductCode;
                dRow["Barcode"] = sBarcode;
                dRow["ProductName"] = sSplitString[0];
                dRow["ProductColorName"] = sProductColorName;
                dRow["ProductSizeName"] = sProductSizeName;
                dRow["Number"] = sNumber;
                dRow["LUnit"] = sUnit;
                dRow["PriceBD"] = sPriceBD;
                dRow["Discount"] = sDiscount;
                dRow["Price"] = sPrice;
                dRow["SumPrice"] = sSumPrice;

                PrintDataSet.Tables["Print"].Rows.Add(dRow);
                
                // Each further part becomes a LineType 9 row with only the name filled. A name
                // measured as three lines adds two rows after the item row.
                for(int j = 1;j<iMeasuredLine;j++)
                {
                    if (iMeasuredLine > 1)
                    {
                        dRow = PrintDataSet.Tables["Print"].NewRow();
                        dRow["LineType"] = 9;
                        dRow["Item"] = "";
                        dRow["ProductCode"] = "";
                        dRow["Barcode"] = "";
                        dRow["ProductName"] = sSplitString[j];
                        dRow["ProductColorName"] = "";
                        dRow["ProductSizeName"] = "";
                        dRow["Number"] = "";
                        dRow["LUnit"] = "";
                        dRow["PriceBD"] = "";
                        dRow["Discount"] = "";
                        dRow["Price"] = "";
                        dRow["SumPrice"] = "";

                        PrintDataSet.Tables["Print"].Rows.Add(dRow);
                    }
                }

                if (lType == 0)
                {
                    // Comments are added only for product lines, and only when GetQuotationData
                    // selected the real Product.Comment column.
                    if (bPrintProductComment)
                    {
                        sProductComment = Convert.ToString(drQuotationDRow[i]["ProductComment"]).TrimEnd();
                    
                        if (sProductComment != "")
                        {
                            // Comments are split on line breaks, then wrapped one character at a
                            // time. When a character makes the line too wide, the line up to that
                            // character is emitted and k-- measures the same character again at
                            // the start of the next line.
                            sSplitProductComment = sProductComment.Replace("\r\n", "\n").Split('\n');

                            for (int j = 0; j < sSplitProductComment.Length; j++)
                            {
                                sLNameComment = "";
                                for (int k = 0; k < sSplitProductComment[j].Length; k++)
                                {
                                    sLNameComment = sLNameComment + sSplitProductComment[j][k].ToString();
                                    sMeasureSizeF = ev.Graphics.MeasureString(sLNameComment, FontTextInTable);
                                    // The limit is the name width minus the comment indent, in
                                    // device units; for a width of 310, an indent of 10 and XC 1.2
                                    // it is 360. The length check lets a single character wider
                                    // than the limit still form its own line, so the loop always
                                    // moves forward.
                                    if ((sMeasureSizeF.Width > ((ColumnNameWidth - iParagraphWidthTextUnderProduct) * XC)) && (sLNameComment.Length > 1))
                                    {
                                        sLNameComment = sLNameComment.Remove(sLNameComment.Length - 1);
                                        dRow = PrintDataSet.Tables["Print"].NewRow();
                                        dRow["LineType"] = 10;
                                        dRow["Item"] = "";
                                        dRow["ProductCode"] = "";
                                        dRow["Barcode"] = "";
                                        dRow["ProductName"] = sLNameComment;
                                        dRow["ProductColorName"] = "";
                                        dRow["ProductSizeName"] = "";
                                        dRow["Number"] = "";
                                        dRow["LUnit"] = "";
                                        dRow["PriceBD"] = "";
                                        dRow["Discount"] = "";
                                        dRow["Price"] = "";
                                        dRow["SumPrice"] = "";

                                        PrintDataSet.Tables["Print"].Rows.Add(dRow);
                                        k--;
                                        sLNameComment = "";
                                    }
                                }
                                // Whatever is left after the last character becomes the final
                                // comment row. An empty source line produces no row.
                                if (sLNameComment != "")
                                {
                                    dRow = PrintDataSet.Tables["Print"].NewRow();
                                    dRow["LineType"] = 10;
                                    dRow["Item"] = "";
                                    dRow["ProductCode"] = "";
                                    dRow["Barcode"] = "";
                                    dRow["ProductName"] = sLNameComment;
                                    dRow["ProductColorName"] = "";
                                    dRow["ProductSizeName"] = "";
                                    dRow["Number"] = "";
                                    dRow["LUnit"] = "";
                                    dRow["PriceBD"] = "";
                                    dRow["Discount"] = "";
                                    dRow["Price"] = "";
                                    dRow["SumPrice"] = "";

                                    PrintDataSet.Tables["Print"].Rows.Add(dRow);
                                    sLNameComment = "";
                                }
                            }
                        }
                    }
                }
                else if (lType == 1)
                {
                    // Set members are the rows with the same Item and SItem > 0, in SItem order.
                    drQuotationSetRow = QuotationDPrintDataSet.Tables["QuotationD"].Select("Item = " + sItem.ToString() + " AND SItem <> 0", "SItem ASC");

                    // Type 0 prints the whole set as one summary text under the set item, for
                    // example "Cable (12) | Plug | Box (2)". Members without a LineText use their
                    // product name.
                    if (iPrintSetType == 0)
                    {
                        sProductSetDetail = "";

                        for (int j = 0; j < drQuotationSetRow.Length; j++)
                        {
                            if (sProductSetDetail != "")
                                sProductSetDetail = sProductSetDetail + " | ";

                            if (!drQuotationSetRow[j].IsNull("LineText"))
                                sString = Convert.ToString(drQuotationSetRow[j]["LineText"]).TrimEnd();
                            else
                                sString = "";

                            if (sString == "")
                            {
                                sProductSetDetail = sProductSetDetail + Convert.ToString(drQuotationSetRow[j]["Name"]).TrimEnd();
                            }
                            else
                            {
                                sProductSetDetail = sProductSetDetail + sString;
                            }

                            // The member quantity is Number x NumSPerLUnit, multiplied by the
                            // parent quantity when OTHER006 is 1. For example, 2 x 6 = 12, and
                            // with a parent quantity of 3 this becomes 36. A quantity of 1 or less
                            // is left out of the text.
                            dTemp = Convert.ToDecimal(drQuotationSetRow[j]["Number"]) * Convert.ToDecimal(drQuotationSetRow[j]["NumSPerLUnit"]);

                            if (iPrintNumberInProductSetType == 1)
                                dTemp = (dTemp * dNumber);

                            if ((dTemp > 0) && (dTemp != 1))
                            {
                                if (bPrintNumberAsDecimal)
                                    sProductSetDetail = sProductSetDetail + " (" + dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                else
                                    sProductSetDetail = sProductSetDetail + " (" + dTemp.ToString("#,##0") + ")";
                            }
                        }

                        sString = "";
                        // The joined summary is wrapped into LineType 3 rows using the same
                        // character-by-character method as the comments.
                        for(int j = 0;j < sProductSetDetail.Length;j++)
                        {
                            sString = sString + sProductSetDetail[j].ToString();
                            sMeasureSizeF = ev.Graphics.MeasureString(sString, FontTextInTable);
                            // The summary is wrapped at LineTextWidth, which the handlers pass as
                            // the width to the right of the leading columns minus iParagraphWidth.
                            // With the 9 x 5.5 defaults that is 750 units, or 900 device units at
                            // XC 1.2.
                            if ((sMeasureSizeF.Width > (LineTextWidth * XC)) && (sString.Length > 1))
                            {
                                sString = sString.Remove(sString.Length - 1);
                                dRow = PrintDataSet.Tables["Print"].NewRow();
                                dRow["LineType"] = 3;
                                dRow["Item"] = "";
                                dRow["ProductCode"] = "";
                                dRow["Barcode"] = "";
                                dRow["ProductName"] = sString;
                                dRow["ProductColorName"] = "";
                                dRow["ProductSizeName"] = "";
                                dRow["Number"] = "";
                                dRow["LUnit"] = "";
                                dRow["PriceBD"] = "";
                                dRow["Discount"] = "";
                                dRow["Price"] = "";
                                dRow["SumPrice"] = "";

                                PrintDataSet.Tables["Print"].Rows.Add(dRow);
                                j--;
                                sString = "";
                            }
                        }
                        // The remaining text becomes the last LineType 3 row. A set without
                        // members leaves the summary empty and adds no row.
                        if (sString != "")
                        {
                            dRow = PrintDataSet.Tables["Print"].NewRow();
                            dRow["LineType"] = 3;
                            dRow["Item"] = "";
                            dRow["ProductCode"] = "";
                            dRow["Barcode"] = "";
                            dRow["ProductName"] = sString;
                            dRow["ProductColorName"] = "";
                            dRow["ProductSizeName"] = "";
                            dRow["Number"] = "";
                            dRow["LUnit"] = "";
                            dRow["PriceBD"] = "";
                            dRow["Discount"] = "";
                            dRow["Price"] = "";
                            dRow["SumPrice"] = "";

                            PrintDataSet.Tables["Print"].Rows.Add(dRow);
                            sString = "";
                        }
                    }
                    else if ((iPrintSetType == 1) || (iPrintSetType == 2) || (iPrintSetType == 4))
                    {
                        // Each member becomes one LineType 4 row, in SItem order, carrying its own
                        // code, barcode, color and size.
                        for (int j = 0; j < drQuotationSetRow.Length; j++)
                        {
                            if (!drQuotationSetRow[j].IsNull("LineText"))
                                sString = Convert.ToString(drQuotationSetRow[j]["LineText"]).TrimEnd();
                            else
                                sString = "";

                            sProductCode = Convert.ToString(drQuotationSetRow[j]["ProductCode"]).TrimEnd();
                            sBarcode = Convert.ToString(drQuotationSetRow[j]["Barcode"]).TrimEnd();

                            if (sString == "")
                            {
                                sName = Convert.ToString(drQuotationSetRow[j]["Name"]).TrimEnd();
                            }
                            else
                            {
                                sName = sString;
                            }

                            if (drQuotationSetRow[j]["ProductColorName"] != DBNull.Value)
                                sProductColorName = Convert.ToString(drQuotationSetRow[j]["ProductColorName"]).TrimEnd();
                            else
                                sProductColorName = "";

                            if (drQuotationSetRow[j]["ProductSizeName"] != DBNull.Value)
                                sProductSizeName = Convert.ToString(drQuotationSetRow[j]["ProductSizeName"]).TrimEnd();
                            else
                                sProductSizeName = "";
                            
                            // The per-unit factor is read here but not used; the member rows show
                            // Number, scaled only by the parent quantity.
                            dTemp2 = Convert.ToDecimal(drQuotationSetRow[j]["NumSPerLUnit"]);
                            // For example, a member Number of 2 under a parent quantity of 3
                            // prints 6 when OTHER006 is 1, and 2 otherwise.
                            dTemp = Convert.ToDecimal(drQuotationSetRow[j]["Number"]);

                            if (iPrintNumberInProductSetType == 1)
                                dTemp = (dTemp * dNumber);

                            sUnit = Convert.ToString(drQuotationSetRow[j]["LUnit"]).TrimEnd();
                            dPrice = Convert.ToDecimal(drQuotationSetRow[j]["Price"]);
                            // The member price is formatted for every member, but only print set
                            // type 2 keeps it in the row.
                            sPrice = dPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                            if (bPrintNumberAsDecimal)
                                sNumber = dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            else
                                sNumber = dTemp.ToString("#,##0");

                            dRow = PrintDataSet.Tables["Print"].NewRow();
                            dRow["LineType"] = 4;
                            dRow["Item"] = "";
                            dRow["ProductCode"] = sProductCode;
                            dRow["Barcode"] = sBarcode;
                            dRow["ProductName"] = sName;
                            dRow["ProductColorName"] = sProductColorName;
                            dRow["ProductSizeName"] = sProductSizeName;

                            // Types 1 and 2 show the member's number and unit; type 4 leaves
                            // number, unit and price empty.
                            if ((iPrintSetType == 1) || (iPrintSetType == 2))
                            {
                                dRow["Number"] = sNumber;
                                dRow["LUnit"] = sUnit;
                            }
                            else
                            {
                                dRow["Number"] = "";
                                dRow["LUnit"] = "";
                                dRow["Price"] = "";
                            }

                            // PriceBD, Discount and SumPrice stay empty for members, so in the
                            // fixed layouts a member row never shows anything in those columns.
                            dRow["PriceBD"] = "";
                            dRow["Discount"] = "";

                            if (iPrintSetType == 2)
                                dRow["Price"] = sPrice;
                            else
                                dRow["Price"] = "";

                            dRow["SumPrice"] = "";

                            PrintDataSet.Tables["Print"].Rows.Add(dRow);
                        }
                    }
                }
            }
        }

    }
}
