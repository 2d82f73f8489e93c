/*
 * Prints stock-transfer records on one of three layouts: a narrow receipt, an 11-line sheet and a
 * 33-line sheet. Print builds both language DataSets, loads the first record through
 * GetStockOutData and attaches the one PrintPage handler chosen by iPaperSize, then prints or
 * shows a preview. On its first call for a record, each handler flattens the sorted detail rows
 * and their serial numbers into the Print table. It then draws the header and footer and as many
 * rows as fit, starting at iCountItem. When a record's rows run out, the handler moves iCountSOut
 * on and calls GetStockOutData again, so loading and drawing take turns inside one print job. The
 * counters, DataSets and totals live in fields shared by all these methods.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace ZenviTra
{
    /// <summary>
    /// Prints one or more stock-transfer documents, one after another, in a single print job.
    /// Progress between PrintPage calls is kept in the iCount* fields and in PrintDataSet, so one
    /// instance must not run two jobs at the same time.
    /// </summary>
    class StockOutPrint
	{
       
        /// <summary>
        /// Scale factor passed to every font lookup from the language DataSets.
        /// </summary>
        public float m_fFontLevel = 1;
        /// <summary>
        /// Selects the page handler: 1 is the narrow receipt, 2 is the 9x55 sheet and 3 is the 9x11
        /// sheet. Any other value attaches no handler.
        /// </summary>
        public Int32 iPaperSize = 0;
        /// <summary>
        /// Index into lBranchNumberArray and lSOutIDArray of the document being printed. It moves
        /// forward when a document finishes and goes back to 0 after the last one.
        /// </summary>
        public Int32 iCountSOut = 0;
        /// <summary>
        /// Table line on the current sheet page. It restarts at 0 on every page.
        /// </summary>
        public Int32 iCountLine = 0;
        /// <summary>
        /// Next row of PrintDataSet to draw. It carries over between PrintPage calls, so a document
        /// can span several pages.
        /// </summary>
        public Int32 iCountItem = 0;
        /// <summary>
        /// Page number within the current document, shown as "page n / total". It is reset for each
        /// new document.
        /// </summary>
        public Int32 iCountPage = 0;
        public decimal dTotalUnit = 0;
        /// <summary>
        /// When true, each product row in the Print table is followed by rows holding its serial
        /// numbers, iMaxSNPerLine to a row. When false, GetStockOutData still loads the serials,
        /// but no handler turns them into print lines.
        /// </summary>
        public Boolean bPrintSerialNumber = false;
        /// <summary>
        /// Controls both cost columns on the sheet layouts, in the headings, the rows and the total
        /// line. m_bShowBuyPriceInVat and m_bShowSumBuyPriceInVat only take effect while this is
        /// true. The receipt layout draws no cost at all.
        /// </summary>
        public Boolean bPrintBuyPrice = false;
        /// <summary>
        /// Branch and ID of the record currently loaded. Before each load they are copied from the
        /// two arrays at index iCountSOut, and they are the two query parameters of
        /// GetStockOutData. lBranchNumber is also printed in front of the document number, as in
        /// 3-125.
        /// </summary>
        public Int64 lBranchNumber = 0;
        public Int64 lSOutID = 0;
        public Int64 lSOutDocNumber = 0;
        /// <summary>
        /// Filled from the Branch row read in GetStockOutData. Of these shop fields, the page
        /// handlers draw only sBranchName, which appears as the source branch on every layout.
        /// </summary>
        public string sShopName = "";
        public string sBranchName = "";
        public string sShopTel = "";
        public string sShopFax = "";
        public string sShopAddress = "";
        public string sShopTaxCode = "";
        public string sCustomerName = "";
        public string sCustomerAddress = "";
        public string sCustomerTel = "";
        /// <summary>
        /// Shared alignments, set in the constructor to Near, Far and Center. Right alignment is
        /// used for numbers and the item column. Centre is used for units, cost headings and the
        /// signature captions.
        /// </summary>
        public StringFormat sfLeft = new StringFormat();
        public StringFormat sfRight = new StringFormat();
        public StringFormat sfCenter = new StringFormat();
        /// <summary>
        /// Detail rows of the loaded record, in the order chosen by iStockOutPrintOrderBy. The
        /// handlers build print lines from this array and not from the SOutD table, so the sort
        /// applied here decides the printed order.
        /// </summary>
        public DataRow[] drSOutDRow = null;
        /// <summary>
        /// Indent in layout units. On the sheets it cuts the serial-number width budget from 810 to
        /// 790, and added to 45 it sets where serial rows begin, at 65 with the default of 20.
        /// </summary>
        public Int32 iParagraphWidth = 20;
        /// <summary>
        /// Minimum space, in layout units, allowed between two serial numbers when iMaxSNPerLine is
        /// worked out. It is scaled by fPageWidthLevel like every other coordinate, so it takes the
        /// same physical share of the page whatever the printer.
        /// </summary>
        public Int32 iSNGapWidth = 15;
        /// <summary>
        /// Number of serial numbers that fit on one line. It is worked out the first time a page
        /// handler runs for a document, and the same value decides both how serials are grouped
        /// into rows and how far apart they are drawn.
        /// </summary>
        public Int32 iMaxSNPerLine = 0;
        /// <summary>
        /// Sum of Number over all product rows of the current record. It is rebuilt whenever the
        /// Print table is rebuilt, and it is printed on the record's last sheet page or at the end
        /// of the receipt. For example, lines of 3 and 2.5 give 5.5.
        /// </summary>
        public decimal m_dTotalUnit = 0;
        /// <summary>
        /// Sum of SumBuyPriceInVat over the record's lines. It is printed on the sheets only when
        /// bPrintBuyPrice and m_bShowSumBuyPriceInVat are both true.
        /// </summary>
        public decimal m_dTotalBuyPrice = 0;
        /// <summary>
        /// Read by GetStockOutData after the rows are loaded. Changing it between records of one
        /// job affects only the records loaded afterwards, because each record is sorted as it is
        /// loaded.
        /// </summary>
        public Int32 iStockOutPrintOrderBy = 0;

        /// <summary>
        /// Column switches for the two sheet layouts. Each one controls the heading cell, the row
        /// cell and whether its width is added to iOffset, so turning one off moves every later
        /// column left by that width. The receipt layout does not read them.
        /// </summary>
        public bool m_bShowItem = true;
        public bool m_bShowProductCode = true;
        public bool m_bShowBarcode = true;
        public bool m_bShowName = true;
        /// <summary>
        /// Off by default. Print turns this and m_bShowProductSize on when the helper's
        /// bCanUseProductColorAndSize is true.
        /// </summary>
        public bool m_bShowProductColor = false;
        public bool m_bShowProductSize = false;
        public bool m_bShowNumber = true;
        public bool m_bShowUnit = true;
        public bool m_bShowBuyPriceInVat = true;
        public bool m_bShowSumBuyPriceInVat = true;

        /// <summary>
        /// Column widths in the 901-unit logical grid. With the defaults, colour and size off and
        /// both cost columns shown, the table spans 40 + 90 + 90 + 380 + 80 + 60 + 80 + 80 = 900,
        /// the same span as the ruled lines from 1 to 900.
        /// </summary>
        public int m_iColumnItemWidth = 40;
        public int m_iColumnProductCodeWidth = 90;
        public int m_iColumnBarcodeWidth = 90;
        public int m_iColumnNameWidth = 380;
        public int m_iColumnProductColorWidth = 50;
        public int m_iColumnProductSizeWidth = 50;
        public int m_iColumnNumberWidth = 80;
        public int m_iColumnUnitWidth = 60;
        public int m_iColumnBuyPriceInVatWidth = 80;
        public int m_iColumnSumBuyPriceInVatWidth = 80;

        /// <summary>
        /// Second connection and command, created anew on each GetStockOutData call for the detail
        /// and serial queries, and closed before that method returns.
        /// </summary>
        public System.Data.SqlClient.SqlConnection scMyConnectionP;
        public System.Data.SqlClient.SqlCommand scmyCommandP;
        /// <summary>
        /// Recomputed by GetStockOutData for each record. Every handler reads it when it turns
        /// quantities into text, and the receipt also reads it for its total.
        /// </summary>
        private Boolean bPrintNumberAsDecimal = false;

        /// <summary>
        /// Language tables. The receipt handler reads LangPageSmallWidth3DataSet and both sheet
        /// handlers read LangPageNormalDataSet. Each entry is looked up by key and gives a text and
        /// a font.
        /// </summary>
        public DataSet LangPageSmallWidth3DataSet = new DataSet();
        public DataSet LangPageNormalDataSet = new DataSet();
        /// <summary>
        /// Query results for the current record, cleared and refilled by every GetStockOutData
        /// call: the header (SOut), the lines (SOutD), the average cost per product (SOutStock) and
        /// the serials (SOutSN).
        /// </summary>
        public DataSet SOutPrintDataSet = new DataSet();
        public DataSet SOutDPrintDataSet = new DataSet();
        public DataSet SOutStockPrintDataSet = new DataSet();
        public DataSet SOutSNPrintDataSet = new DataSet();
        /// <summary>
        /// Flattened print lines for the current record. An empty Print table is the sign for a
        /// handler to rebuild it, so it must be cleared whenever the next record is loaded, or the
        /// old lines would print again.
        /// </summary>
        public DataSet PrintDataSet = new DataSet();
        
        public string m_strLangPageSmallWidth3FileName = "StockOutPrintPageSmallWidth3.dat";
        public string m_strLangPageNormalFileName = "StockOutPrintPageNormal.dat";

        /// <summary>
        /// Parallel to lSOutIDArray: element i is the branch of document i. Both arrays must have
        /// the same length and at least one element.
        /// </summary>
        public long[] lBranchNumberArray;
        public long[] lSOutIDArray;
        public long m_lPageWidth = 0;
        public long m_lPageHeight = 0;
        /// <summary>
        /// Copied into PrinterSettings.PrinterName before the job starts. If the name does not
        /// match an installed printer, the failure happens inside the try block in Print and
        /// appears as a message box.
        /// </summary>
        public string m_strPrinterName = "";
        /// <summary>
        /// When true, Print opens a maximised PrintPreviewDialog instead of sending the job
        /// straight to the printer. The same PrintPage handler renders the preview pages.
        /// </summary>
        public bool m_bPrintPreview = false;

        /// <summary>
        /// Shared helper. It supplies the connection string, the language lookup, string drawing
        /// and number formats. It must be set before Print is called.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Sets the three shared alignments and creates the empty Print table. myClass is not used
        /// here, so it can be assigned after construction, as long as that happens before Print.
        /// </summary>
        public StockOutPrint()
		{
            sfLeft.Alignment = StringAlignment.Near;
            sfRight.Alignment = StringAlignment.Far;
            sfCenter.Alignment = StringAlignment.Center;

            // Must run only once per instance. It adds a table named Print, and adding a second
            // table with that name to the same DataSet throws.
            this.InitPrintDataSet();
        }
        /// <summary>
        /// Fills a language DataSet with built-in defaults: ObjectType 1 for the receipt layout and
        /// 2 for the sheet layouts. Print calls this before loading the language file, so any entry
        /// in the file replaces its default.
        /// </summary>
        public void LoadDefaultLang(int ObjectType, DataSet DataSetIn)
        {            
            // ObjectType 1 defines every key that PD_PrintPageSmallWidth3 reads from its language
            // set: the title, the header fields, ProductDescription, TextInTable, TotalUnit and
            // both signatures. Any ObjectType other than 1 or 2 adds nothing. myClass must already
            // be set, because every entry goes through it.
            if (ObjectType == 1)
            {                
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบโอนสินค้า", "AngsanaUPC", 16, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocNumber", "Doc No.", "AngsanaUPC", 12, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillNumber", "Bill Number", "AngsanaUPC", 12, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocDate", "วันที่", "AngsanaUPC", 12, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "FromBranch", "จากสาขา", "AngsanaUPC", 12, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ToBranch", "ไปยังสาขา", "AngsanaUPC", 12, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Officer", "ผู้สั่งโอน", "AngsanaUPC", 12, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProductDescription", "รายการสินค้า (Product Description)", "AngsanaUPC", 13, 1, "");
                // Only the font of this entry is used. It draws the table body, and its text is
                // ignored.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTable", "", "AngsanaUPC", 12, 3, "Value in Object Text has no effect, Font effect on Product, Number");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalUnit", "Total Unit", "AngsanaUPC", 13, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Sender", "ผู้ส่งของ", "AngsanaUPC", 12, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Receiver", "ผู้รับของ", "AngsanaUPC", 12, 3, "");
            }
            else if (ObjectType == 2)
            {
                
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบโอนสินค้า", "AngsanaUPC", 25, 1, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocNumber", "Doc No.", "AngsanaUPC", 16, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillNumber", "เลขที่บิล", "AngsanaUPC", 16, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocDate", "วันที่", "AngsanaUPC", 13, 3, "");
                // On the sheet layouts the source branch name is drawn without a label, so only
                // the font of this entry matters.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "FromBranch", "", "AngsanaUPC", 16, 3, "Value in Object Text has no effect");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ToBranch", "สาขาปลายทาง", "AngsanaUPC", 16, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Officer", "ผู้สั่งโอน", "AngsanaUPC", 16, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadItem", "ลำดับ", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductCode", "รหัสสินค้า", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadBarcode", "Barcode", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductName", "ชื่อสินค้า", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductColorName", "สี", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductSizeName", "ขนาด", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadNumber", "จำนวน", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadUnit", "หน่วย", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadPriceAverageAfterVat", "ทุนเฉลี่ยหลัง VAT", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadSumPriceAverageAfterVat", "รวมทุนหลัง VAT", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Page", "หน้า", "AngsanaUPC", 12, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Comment", "หมายเหตุ", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Sender", "ผู้ส่งสินค้า", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Receiver", "ผู้รับสินค้า", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReceiveConfirm", "(ได้รับสินค้าครบแล้ว)", "AngsanaUPC", 12, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTable", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect, Font effect on Item, Name, Number, Unit, ...");
                // Drawn as the label just left of the quantity total on a record's last sheet
                // page.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Total", "Total", "AngsanaUPC", 13, 3, "");
            }          
        }
        /// <summary>
        /// Builds the "Print" table, with one row per printed line. LineType 1 is a product row.
        /// LineType 2 is a row of serial numbers joined by tabs and stored in ProductName. Number
        /// is kept as text because it is formatted before it is stored.
        /// </summary>
        private void InitPrintDataSet()
        {
            // The columns are built one by one with fixed types. Number and LUnit are strings,
            // while NumSPerLUnit and the three cost columns are decimals. Serial rows fill the
            // strings with empty text and the decimals with 0.
            DataColumn workColumn;

            DataTable workTable = new DataTable("Print");
            PrintDataSet.Tables.Add(workTable);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.Int32"); 
            workColumn.ColumnName = "LineType";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String"); 
            workColumn.ColumnName = "Item";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String"); 
            workColumn.ColumnName = "ProductCode";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String"); 
            workColumn.ColumnName = "Barcode";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String"); 
            workColumn.ColumnName = "ProductName";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String"); 
            workColumn.ColumnName = "ProductColorName";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String"); 
            workColumn.ColumnName = "ProductSizeName";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String"); 
            workColumn.ColumnName = "Number";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.String"); 
            workColumn.ColumnName = "LUnit";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.Decimal"); 
            // Only the receipt handler fills this column. Rows built by the sheet handlers leave
            // it null.
            workColumn.ColumnName = "NumSPerLUnit";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.Decimal"); 
            workColumn.ColumnName = "BuyPriceExVat";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.Decimal"); 
            workColumn.ColumnName = "BuyPriceInVat";
            workTable.Columns.Add(workColumn);

            workColumn = new DataColumn();
            workColumn.DataType = System.Type.GetType("System.Decimal"); 
            workColumn.ColumnName = "SumBuyPriceInVat";
            workTable.Columns.Add(workColumn);
        }
        /// <summary>
        /// Loads the language settings, reads the first document and starts the print job or
        /// preview. Any further documents are loaded from inside the page handlers.
        /// </summary>
        public void Print()
        {
            StandardPrintController SPrintController = new StandardPrintController();
            // A new PrintDocument is created for each call, and the handler chosen below is
            // attached only to it. Calling Print again therefore never adds a second handler to
            // the same document.
            PrintDocument PD = new PrintDocument();
            // Each language set is built in three steps: prepare, defaults, file. Both sets are
            // built whatever iPaperSize is, though each handler reads only one of them.
            myClass.InitLangDataSet(LangPageSmallWidth3DataSet);
            LoadDefaultLang(1, LangPageSmallWidth3DataSet);
            // The file is loaded after the defaults, so its values take priority.
            myClass.LoadLangDataSetFromFile(LangPageSmallWidth3DataSet, m_strLangPageSmallWidth3FileName);

            myClass.InitLangDataSet(LangPageNormalDataSet);
            LoadDefaultLang(2, LangPageNormalDataSet);
            myClass.LoadLangDataSetFromFile(LangPageNormalDataSet, m_strLangPageNormalFileName);

            // ถ้าใช้ Color กับ Size ให้เอาความกว้างช่องสีและขนาดมาหักออกจากช่องชื่อสินค้า
            if (myClass.bCanUseProductColorAndSize == true)
            {
                this.m_bShowProductColor = true;
                this.m_bShowProductSize = true;

                // The colour and size columns take their width from the name column, so the total
                // table width stays the same. With the default widths, 380 - (50 + 50) leaves 280
                // for the name.
                this.m_iColumnNameWidth -= (this.m_iColumnProductColorWidth + this.m_iColumnProductSizeWidth);
            }

            // The job always starts with document 0. iCountSOut is expected to be 0 here, and the
            // page handlers set it back to 0 when they finish.
            lBranchNumber = lBranchNumberArray[iCountSOut];
            lSOutID = lSOutIDArray[iCountSOut];
            PD.PrinterSettings.PrinterName = m_strPrinterName;
            // StandardPrintController prints without the status dialog that the default controller
            // shows.
            PD.PrintController = SPrintController;
            // The first record must be loaded before the job starts, because the first PrintPage
            // call reads SOutPrintDataSet and drSOutDRow at once.
            GetStockOutData();
            // iPaperSize picks at most one handler. With any value other than 1, 2 or 3 no handler
            // is attached, and nothing is drawn on the page.
            if (iPaperSize == 1)
            {
                PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPageSmallWidth3);
            }
            else if (iPaperSize == 2)
            {
                PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x55);
            }
            else if (iPaperSize == 3)
            {
                PD.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x11);
            }
            // Printing errors are shown to the user rather than thrown, so a bad printer name does
            // not end the caller.
            try
            {
                if (m_bPrintPreview)
                {
                    // The preview renders its pages by raising the same PrintPage events. The
                    // counters therefore advance and reset just as in a real print, and after the
                    // last page the instance is back on the first record, ready for the preview's
                    // own print command.
                    PrintPreviewDialog PP = new PrintPreviewDialog();
                    PP.Document = PD;
                    PP.WindowState = FormWindowState.Maximized;
                    PP.ShowDialog();
                }
                else
                {
                    // PrintDocument raises PrintPage again and again until the handler sets
                    // HasMorePages to false, so a job of several records and pages runs entirely
                    // inside this call.
                    PD.Print();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (PD != null)
            { 
                // Disposes the document once the job or the preview dialog has finished.
                PD.Dispose(); 
                PD = null;
            }

        }
        /// <summary>
        /// Reads the header, detail lines, average cost and serial numbers for
        /// lBranchNumber/lSOutID into the DataSets, then sets drSOutDRow in the chosen order. The
        /// page handlers call it again to move to the next document.
        /// </summary>
        private void GetStockOutData()
        {
            // Two connections are used. scMyConnectionT serves the branch, header and average-cost
            // queries, and scMyConnectionP serves the lines and serials. Both take their
            // parameters from lBranchNumber and lSOutID as they are at the moment of the call.
            SqlConnection scMyConnectionT = new SqlConnection(myClass.ConnectionString);
            SqlCommand scmyCommandT = scMyConnectionT.CreateCommand();                  
            SqlDataReader myDataReader;
            SqlDataAdapter myDataAdapter;
            Int64 lPN = 0;
            DataRow[] drStockRow = null;
            decimal dNumber;
            dNumber = 0;
            decimal dNumSPerLUnit;
            dNumSPerLUnit = 0;           

            // The parameters are added once and reused by every CommandText this command runs
            // below.
            scmyCommandT.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
            scmyCommandT.Parameters.AddWithValue("@SOutID", lSOutID);

            // Only the last Branch row read is kept. The branch number is expected to match
            // exactly one row.
            scMyConnectionT.Open();
            scmyCommandT.CommandText = "SELECT Name,BranchName,Address,Tel,TaxCode,Fax FROM Branch "
                + "WHERE BranchNumber = @BranchNumber";
            myDataReader = scmyCommandT.ExecuteReader();
            while (myDataReader.Read())
            {
                // GetString throws on a NULL column, so all six Branch columns read here must hold
                // values for the load to succeed.
                sShopName = myDataReader.GetString(0).TrimEnd();
                sBranchName = myDataReader.GetString(1).TrimEnd();
                sShopAddress = myDataReader.GetString(2).TrimEnd();
                sShopTel = myDataReader.GetString(3).TrimEnd();
                sShopTaxCode = myDataReader.GetString(4).TrimEnd();
                sShopFax = myDataReader.GetString(5).TrimEnd();
            }
            // The reader must be closed before the same command and connection can run the next
            // query.
            myDataReader.Close();

            // The LEFT OUTER JOINs keep the header row even when the destination branch or the
            // officer is missing. In that case BranchToName or SendOfficerName comes back NULL,
            // and the handlers' Convert.ToString turns it into empty text.
            scmyCommandT.CommandText = "SELECT SOut.DocNumber,RTRIM(SOut.BillNumber) AS 'BillNumber',SOut.BranchTo,RTRIM(Branch.BranchName) AS 'BranchToName',RTRIM(Officer.Name) AS 'SendOfficerName',SOut.DateTime,RTRIM(SOut.Comment) AS 'Comment' "
                + "FROM SOut "
                + "LEFT OUTER JOIN Branch ON Branch.BranchNumber = SOut.BranchTo "
                + "LEFT OUTER JOIN Officer ON Officer.OfficerNumber = SOut.OfficerNumber "
                + "WHERE SOut.BranchNumber = @BranchNumber AND SOut.ID = @SOutID";
            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = scmyCommandT;
            // Clear before each Fill so that loading the next document does not add to the
            // previous one's rows.
            SOutPrintDataSet.Clear();
            myDataAdapter.Fill(SOutPrintDataSet, "SOut");
            myDataAdapter.Dispose();
            // The average-cost query below still uses this command. SqlDataAdapter.Fill opens a
            // closed connection for it and closes it again afterwards.
            scMyConnectionT.Close();

            scMyConnectionP = new SqlConnection(myClass.ConnectionString);
            scmyCommandP = scMyConnectionP.CreateCommand();
            scmyCommandP.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
            scmyCommandP.Parameters.AddWithValue("@SOutID", lSOutID);
            scMyConnectionP.Open();
            // The three money columns come back as zero placeholders. The loop below fills them
            // from SOutStock.
            scmyCommandP.CommandText = "SELECT SOutD.Item,SOutD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',SOutD.Number,RTRIM(SOutD.LUnit) AS 'LUnit',SOutD.NumSPerLUnit,CAST(0 AS money) AS 'BuyPriceExVat',CAST(0 AS money) AS 'BuyPriceInVat',CAST(0 AS money) AS 'SumBuyPriceInVat' "
                + "FROM SOutD "
                + " LEFT OUTER JOIN Product ON Product.PN = SOutD.PN " 
                + " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " 
                + " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " 
                + " WHERE SOutD.BranchNumber = @BranchNumber AND SOutD.ID = @SOutID"
                + " ORDER BY SOutD.Item ASC";
            // The query's ORDER BY Item gives record order in the table. The sort chosen by
            // iStockOutPrintOrderBy is applied later through DataTable.Select and does not reorder
            // the table itself.
            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = scmyCommandP;
            SOutDPrintDataSet.Clear();
            myDataAdapter.Fill(SOutDPrintDataSet, "SOutD");                       
            myDataAdapter.Dispose();
            
            // Weighted average cost per PN across the stock lots that were moved. For example, 10
            // units at 5 and 30 units at 7 give (50 + 210) / 40 = 6.5. The VAT-inclusive average
            // first applies each lot's own VAT rate, so 5 at 7% becomes 5.35.
            scmyCommandT.CommandText = "SELECT SOutStock.PN,"
                + "SUM(SOutStock.Number*SOutStock.BuyPrice)/SUM(SOutStock.Number) AS 'BuyPriceExVat',"
                + "SUM(SOutStock.Number*(SOutStock.BuyPrice*(1+(SOutStock.BuyPercentVat/100))))/SUM(SOutStock.Number) AS 'BuyPriceInVat' "
                + "FROM SOutStock "
                + "WHERE SOutStock.ID = @SOutID AND SOutStock.BranchNumber = @BranchNumber "
                + "GROUP BY SOutStock.PN, SOutStock.ID, SOutStock.BranchNumber "
                + " ORDER BY SOutStock.PN ASC";
            // GROUP BY produces one row per PN, because the WHERE clause already fixes ID and
            // BranchNumber. Fill reopens scMyConnectionT here, since it was closed after the
            // header query.
            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = scmyCommandT;
            SOutStockPrintDataSet.Clear();
            myDataAdapter.Fill(SOutStockPrintDataSet, "SOutStock");                       
            myDataAdapter.Dispose();

            // The serials of the whole record are fetched at once. The handlers later pick each
            // line's serials with a Select on Item.
            scmyCommandP.CommandText = "SELECT SOutSN.Item,SOutSN.PN,RTRIM(SOutSN.SN) AS 'SN' "
                 + " FROM SOutSN "
                 + " WHERE SOutSN.BranchNumber = @BranchNumber AND SOutSN.ID = @SOutID"
                 + " ORDER BY SOutSN.PN ASC";
            myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = scmyCommandP;
            SOutSNPrintDataSet.Clear();
            myDataAdapter.Fill(SOutSNPrintDataSet, "SOutSN");
            myDataAdapter.Dispose();
            // The average costs and serials are now in memory, so both connections can be closed
            // before the loop.
            scMyConnectionP.Close();

            // If any line has a fractional quantity, every quantity in the document is printed
            // with decimals, so the column stays uniform.
            bPrintNumberAsDecimal = false;
            // One pass over the lines does two jobs: it checks for fractional quantities and fills
            // the three cost columns from SOutStock.
            for (int i = 0; i < SOutDPrintDataSet.Tables["SOutD"].Rows.Count; i++)
            {
                // For example, a quantity of 2.5 sets the flag, and every quantity of the record
                // then uses the helper's decimal format. Quantities of 2 and 3 alone keep the
                // "#,##0" format.
                if(myClass.IsInteger(Convert.ToDecimal(SOutDPrintDataSet.Tables["SOutD"].Rows[i]["Number"])) == false)
                {
                    bPrintNumberAsDecimal = true;
                }
                // PN goes into the Select filter as a plain number, as in "PN = 1042".
                lPN = Convert.ToInt32(SOutDPrintDataSet.Tables["SOutD"].Rows[i]["PN"]);
                dNumber = Convert.ToDecimal(SOutDPrintDataSet.Tables["SOutD"].Rows[i]["Number"]);
                // Convert.ToDecimal throws on DBNull, so every SOutD line needs a NumSPerLUnit
                // value for this loop to finish.
                dNumSPerLUnit = Convert.ToDecimal(SOutDPrintDataSet.Tables["SOutD"].Rows[i]["NumSPerLUnit"]);                

                // SOutStock is grouped by PN, so at most one row matches. Lines with no stock row
                // keep a cost of 0.
                drStockRow = SOutStockPrintDataSet.Tables["SOutStock"].Select("PN = " + lPN.ToString());
                if(drStockRow.Length != 0)
                {
                    // The average cost is per small unit, so multiplying by NumSPerLUnit gives the
                    // cost per large unit. For example, 6.5 × 12 gives 78.
                    SOutDPrintDataSet.Tables["SOutD"].Rows[i]["BuyPriceExVat"] = (Convert.ToDecimal(drStockRow[0]["BuyPriceExVat"])*dNumSPerLUnit);
                    SOutDPrintDataSet.Tables["SOutD"].Rows[i]["BuyPriceInVat"] = (Convert.ToDecimal(drStockRow[0]["BuyPriceInVat"])*dNumSPerLUnit);
                    // Line total: the per-large-unit cost times the quantity. For example, 78 × 3
                    // gives 234. These totals are summed into m_dTotalBuyPrice.
                    SOutDPrintDataSet.Tables["SOutD"].Rows[i]["SumBuyPriceInVat"] = (Convert.ToDecimal(drStockRow[0]["BuyPriceInVat"])*dNumSPerLUnit)*dNumber;
                }
            }

            // 1 sorts by product code, 2 by barcode, and anything else by the document's own item
            // order.
            if (this.iStockOutPrintOrderBy == 1)
            {
                // Select with an empty filter returns every row, sorted by the named column, as a
                // new array. The ORDER BY Item order of the table stays as it is.
                this.drSOutDRow = SOutDPrintDataSet.Tables["SOutD"].Select("", "ProductCode ASC");
            }
            else if (this.iStockOutPrintOrderBy == 2)
            {
                this.drSOutDRow = SOutDPrintDataSet.Tables["SOutD"].Select("", "Barcode ASC");
            }
            else
            {
                this.drSOutDRow = SOutDPrintDataSet.Tables["SOutD"].Select("", "Item ASC");
            }
        }
        /// <summary>
        /// Draws one page of the 9x55 sheet, which holds 11 table lines. It returns HasMorePages =
        /// true while rows of this document remain, or while more documents remain to print.
        /// </summary>
        private void PD_PrintPage9x55(object sender, PrintPageEventArgs ev)
        {            
            Int64 lPN;
            Boolean bMorePages;            
            float fPageWidthLevel, fPageHeightLevel;
            string sText;
            string sItem;
            string sProductCode;
            string sBarcode;
            string sProductName;
            string sProductColorName;
            string sProductSizeName;
            string sNumber;
            string sLUnit;
            Font TextInTableFont;
            SizeF sizef;
            sizef = new SizeF();
            Pen myPen = new Pen(Color.Black, 1);
            DateTime dtDocDateTime = DateTime.Now;
            // Eleven lines of 25 units fill the table area from 140 down to the footer rule at
            // 415: 140 + 11 × 25 = 415.
            int iMaxLinesPerPage = 11;
            Int32 iPaperWidth = 0;
            Int32 iMaxWidth = 0;

            Int64 lLineType;
            Int64 lCounter, lTotalPage;
            Int32 iOffset = 0;
            String sTempStr = "";
            Int32 iTempFor = 0;
            Int32 iMaxSNLen = 0;
            string sSNLine = "";
            string sSN = "";
            DataRow drWork = null;
            DataRow[] drSNRow = null;
            string sShopAddress = "";
            string sCurrentBranchName = "";
            string sSendByName = "";
            Int64 lDocNumber = 0;
            string sBillNumber = "";
            RectangleF recTempUse;

            string sComment = "";
            decimal dPN;
            dPN = 0;
            decimal dNumber;
            dNumber = 0;
            decimal dLUnit;
            dLUnit = 0;
            decimal dBuyPriceExVat;
            dBuyPriceExVat = 0;
            decimal dBuyPriceInVat;
            dBuyPriceInVat = 0;
            decimal dSumBuyPriceInVat;
            dSumBuyPriceInVat = 0;

            string sBuyPriceExVat = "";
            string sBuyPriceInVat = "";
            string sSumBuyPriceInVat = "";

            string sProductColorLine = "";
            string sProductSizeLine = "";

            TextInTableFont = null;                        

            // Layout is written in a logical 901 × 551 grid that is stretched to the printable
            // area. Every coordinate below is multiplied by these factors.
            fPageWidthLevel = ((float)ev.Graphics.VisibleClipBounds.Width / 901);
            fPageHeightLevel = ((float)ev.Graphics.VisibleClipBounds.Height / 551);

            // ค่าเริ่มต้นต่างๆ
            lTotalPage = iMaxLinesPerPage;

            // Serial numbers get a width budget of 810 minus the indent, 790 units with the
            // defaults.
            iPaperWidth = 810;
            iMaxWidth = iPaperWidth - this.iParagraphWidth;

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sText, out TextInTableFont);

            // เพิ่มข้อมูลลง DataSet สำหรับพิมพ์ตาม Property ที่ต้องการพิมพ์
            if (this.PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                // The totals are rebuilt together with the rows, so they cover the whole document
                // and not a single page.
                this.m_dTotalUnit = 0;
                this.m_dTotalBuyPrice = 0;

                // หาความยาวตัวอักษร เลขอันดับ SN ที่ยาวที่สุดมาสร้างตัวก้น และคำนวณหาว่าต่อ 1 บรรทัด สามารถแสดงจำนวน SN ได้กี่ตัว
                float iMaxColumnSNWidth = 0;
                // Every serial of the record is measured, not just one line's, so all serial rows
                // share one slot width. For example, with fPageWidthLevel 1, a widest serial of
                // 100 and a gap of 15, 790 / 115 truncates to 6 serials per row, and Math.Max
                // keeps the result at least 1.
                for (int iFor = 0; iFor < this.SOutSNPrintDataSet.Tables["SOutSN"].Rows.Count; iFor++)
                {
                    sSN = Convert.ToString(this.SOutSNPrintDataSet.Tables["SOutSN"].Rows[iFor]["SN"]).TrimEnd();
                    sizef = ev.Graphics.MeasureString(sSN, TextInTableFont);
                    if (iMaxColumnSNWidth < sizef.Width)
                    {
                        iMaxColumnSNWidth = sizef.Width;
                    }
                }
                // If there are no serial numbers, the width would be 0. Using 1 keeps the division
                // below from dividing by zero.
                if (iMaxColumnSNWidth == 0)
                {
                    iMaxColumnSNWidth = 1;
                }
                // iMaxWidth = ความยาวที่แสดงได้ (iParagraphWidth = ย่อหน้า)
                this.iMaxSNPerLine = Math.Max(1, (Int32)((iMaxWidth * fPageWidthLevel) / (iMaxColumnSNWidth + (this.iSNGapWidth * fPageWidthLevel))));
                // ข้อมูลเริ่มต้น แถวรายการสินค้า
                for (int i = 0; i < drSOutDRow.Length; i++)
                {
                    // Item goes through Convert.ToInt32, so the later Select on "Item = " + sItem
                    // compares numbers. The same text is stored as the printed item number.
                    sItem = Convert.ToInt32(drSOutDRow[i]["Item"]).ToString();
                    lPN = Convert.ToInt32(drSOutDRow[i]["PN"]);
                    sProductCode = Convert.ToString(drSOutDRow[i]["ProductCode"]).TrimEnd();
                    sBarcode = Convert.ToString(drSOutDRow[i]["Barcode"]).TrimEnd();
                    sProductName = Convert.ToString(drSOutDRow[i]["ProductName"]).TrimEnd();

                    // Colour and size can be DBNull because of the LEFT JOINs. A product with no
                    // colour or size row is stored with empty text in that column.
                    if (drSOutDRow[i]["ProductColorName"] != System.DBNull.Value)
                    {
                        sProductColorLine = Convert.ToString(drSOutDRow[i]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        sProductColorLine = "";
                    }
                    if (drSOutDRow[i]["ProductSizeName"] != System.DBNull.Value)
                    {
                        sProductSizeLine = Convert.ToString(drSOutDRow[i]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        sProductSizeLine = "";
                    }


                    // The quantity is formatted once, here, and stored as text. The drawing loop
                    // prints that text without formatting it again.
                    dNumber = Convert.ToDecimal(drSOutDRow[i]["Number"]);
                    if (this.bPrintNumberAsDecimal == true)
                    {
                        sNumber = dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        // "#,##0" adds group separators and shows no decimals. For example, 1234
                        // prints as 1,234 under a culture that groups with commas.
                        sNumber = dNumber.ToString("#,##0");
                    }
                    sLUnit = Convert.ToString(drSOutDRow[i]["LUnit"]).TrimEnd();

                    dBuyPriceExVat = Convert.ToDecimal(drSOutDRow[i]["BuyPriceExVat"]);
                    dBuyPriceInVat = Convert.ToDecimal(drSOutDRow[i]["BuyPriceInVat"]);
                    dSumBuyPriceInVat = Convert.ToDecimal(drSOutDRow[i]["SumBuyPriceInVat"]);

                    // Only product rows add to the totals. Serial rows are built separately and
                    // add nothing.
                    this.m_dTotalUnit += dNumber;
                    this.m_dTotalBuyPrice += dSumBuyPriceInVat;

                    // The product row is added first and its serial rows directly after it, so the
                    // serials print beneath their product.
                    drWork = this.PrintDataSet.Tables["Print"].NewRow();
                    drWork["LineType"] = 1;
                    drWork["Item"] = sItem;
                    drWork["ProductCode"] = sProductCode;
                    drWork["Barcode"] = sBarcode;
                    drWork["ProductName"] = sProductName;
                    drWork["ProductColorName"] = sProductColorLine;
                    drWork["ProductSizeName"] = sProductSizeLine;
                    drWork["Number"] = sNumber;
                    drWork["LUnit"] = sLUnit;
                    drWork["BuyPriceExVat"] = dBuyPriceExVat;
                    drWork["BuyPriceInVat"] = dBuyPriceInVat;
                    drWork["SumBuyPriceInVat"] = dSumBuyPriceInVat;
                    this.PrintDataSet.Tables["Print"].Rows.Add(drWork);

                    // Serial rows are built only when bPrintSerialNumber is true. They then take
                    // table lines like any other row, so they count towards the lines per page and
                    // the page total.
                    if (bPrintSerialNumber == true)
                    {
                        if (this.SOutSNPrintDataSet.Tables["SOutSN"].Rows.Count > 0)
                        {
                            // ตัด SN ออกหากเกิน 1 บรรทัด
                            drSNRow = this.SOutSNPrintDataSet.Tables["SOutSN"].Select("Item = " + sItem, "SN ASC");
                            // iTempFor counts the serials in the row being built, and sTempStr
                            // collects them separated by tabs.
                            iTempFor = 0;
                            sTempStr = "";
                            for (int iFor = 0; iFor < drSNRow.Length; iFor++)
                            {
                                sSN = Convert.ToString(drSNRow[iFor]["SN"]).TrimEnd();
                                // For example, with iMaxSNPerLine 3 and serials A to G, the rows
                                // become A,B,C then D,E,F then G. The last row is written after
                                // the loop ends.
                                if (iTempFor < this.iMaxSNPerLine)
                                {
                                    if (sTempStr != "")
                                    {
                                        sTempStr += "\t";
                                    }
                                    sTempStr += sSN;
                                    iTempFor++;
                                }
                                else
                                {
                                    // The row is full, so it becomes a LineType 2 row with the
                                    // serials in ProductName and every other column blank or 0.
                                    drWork = this.PrintDataSet.Tables["Print"].NewRow();
                                    drWork["LineType"] = 2;
                                    drWork["Item"] = "";
                                    drWork["ProductCode"] = "";
                                    drWork["Barcode"] = "";
                                    drWork["ProductName"] = sTempStr;
                                    drWork["ProductColorName"] = "";
                                    drWork["ProductSizeName"] = "";
                                    drWork["Number"] = "";
                                    drWork["LUnit"] = "";
                                    drWork["BuyPriceExVat"] = 0;
                                    drWork["BuyPriceInVat"] = 0;
                                    drWork["SumBuyPriceInVat"] = 0;
                                    this.PrintDataSet.Tables["Print"].Rows.Add(drWork);

                                    iTempFor = 0;
                                    sTempStr = "";
                                    // The serial that did not fit is not dropped. The counter
                                    // steps back so the same serial starts the next row.
                                    iFor--;
                                }
                            }
                            // Emits the last, partly filled row of serials.
                            if (sTempStr != "")
                            {
                                drWork = this.PrintDataSet.Tables["Print"].NewRow();
                                drWork["LineType"] = 2;
                                drWork["Item"] = "";
                                drWork["ProductCode"] = "";
                                drWork["Barcode"] = "";
                                drWork["ProductName"] = sTempStr;
                                drWork["ProductColorName"] = "";
                                drWork["ProductSizeName"] = "";
                                drWork["Number"] = "";
                                drWork["LUnit"] = "";
                                drWork["BuyPriceExVat"] = 0;
                                drWork["BuyPriceInVat"] = 0;
                                drWork["SumBuyPriceInVat"] = 0;
                                this.PrintDataSet.Tables["Print"].Rows.Add(drWork);

                                iTempFor = 0;
                                sTempStr = "";
                            }
                        }
                    }
                }
            }

            // ตัดหน้า
            if (lTotalPage != 0)
            {
                // Ceiling division of rows by lines per page. For example, 23 rows at 11 per page
                // give 2 with 1 left over, so 3 pages.
                lCounter = (Int32)(PrintDataSet.Tables["Print"].Rows.Count / lTotalPage);
                if (this.PrintDataSet.Tables["Print"].Rows.Count % lTotalPage > 0)
                {
                    lCounter += 1;
                }
            }
            else
            {
                lCounter = 1;
            }

            // The document header is expected in row 0. A document with no SOut row cannot be
            // printed.
            sCurrentBranchName = Convert.ToString(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["BranchToName"]).TrimEnd();
            dtDocDateTime = Convert.ToDateTime(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["DateTime"]);
            sSendByName = Convert.ToString(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["SendOfficerName"]).TrimEnd();
            // DocNumber is printed after the branch number, joined by a dash, for example 3-125.
            lDocNumber = Convert.ToInt32(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["DocNumber"]);
            if (this.SOutPrintDataSet.Tables["SOut"].Rows[0]["BillNumber"] != null)
            {
                sBillNumber = Convert.ToString(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["BillNumber"]).TrimEnd();
            }
            else
            {
                sBillNumber = "";
            }
            sComment = Convert.ToString(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["Comment"]).TrimEnd();

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "PageTitle", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text ใบส่งสินค้า
            sItem = sText;
            // Centres the title across the 900-unit width.
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, (((fPageWidthLevel * 900) - ev.Graphics.MeasureString(sItem, TextInTableFont).Width) / 2), 0);


            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "DocNumber", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text เลขที่เอกสาร
            sItem = sText + " " + lBranchNumber.ToString() + "-" + lDocNumber.ToString();
            // The bill label and number are added to the same right-aligned line only when the
            // bill number text is not empty.
            if (sBillNumber != "")
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "BillNumber", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sItem + " " + sText + " " + sBillNumber;
            }
            // The document number sits in a right-aligned box from 600 to 900 at the top right,
            // above the date box at 25.
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 600), fPageHeightLevel * 5, fPageWidthLevel * 300, fPageHeightLevel * 25), sfRight);

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "DocDate", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text วันที่
            sItem = sText + " " + dtDocDateTime.ToLongDateString();
            // ToLongDateString uses the current culture's long date pattern, so the language and
            // calendar of the date come from the thread culture.
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 600), fPageHeightLevel * 25, fPageWidthLevel * 300, fPageHeightLevel * 25), sfRight);


            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "FromBranch", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text สาขาต้นทาง
            sItem = sBranchName;
            // The source branch name is drawn at the top left, with no box, in the FromBranch
            // font.
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, (fPageWidthLevel * 1), fPageHeightLevel * 5);

            // Draw Line
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 1, fPageHeightLevel * 65, fPageWidthLevel * 900, fPageHeightLevel * 65);



            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ToBranch", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text สาขาปลายทาง
            sItem = sText + " :";
            // The ToBranch label is drawn in a 130 by 40 box, and the destination name starts at
            // 130 in a box 500 wide.
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 1), fPageHeightLevel * 65, fPageWidthLevel * 130, fPageHeightLevel * 40));
            sItem = sCurrentBranchName;
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 130), fPageHeightLevel * 65, fPageWidthLevel * 500, fPageHeightLevel * 40));

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "Officer", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text ผู้สั่งนำเข้า
            sItem = sText + " : " + sSendByName;
            // The officer label and name are right-aligned in the box from 550 to 900, on the same
            // band as the destination.
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 550), fPageHeightLevel * 65, fPageWidthLevel * 350, fPageHeightLevel * 40), sfRight);



            // Draw Line
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 1, fPageHeightLevel * 115, fPageWidthLevel * 900, fPageHeightLevel * 115);

            // คำนวณจุดเริ่มต้น
            iOffset = 0;
            // Header แถวบน 
            if (this.m_bShowItem == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out sText, out TextInTableFont);
                // Each visible heading is drawn at iOffset + 2 with its width minus 2, which
                // leaves a 2-unit gap at the column's left edge. iOffset then grows by the column
                // width, so the next heading follows.
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnItemWidth - 2), fPageHeightLevel * 25);
                // Headings and cells pass 1 as the last argument of myDrawString, the comment
                // passes 2 and the receipt name passes 5, in step with the heights of their boxes.
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
                iOffset = iOffset + this.m_iColumnItemWidth;
            }
            if (this.m_bShowProductCode == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnProductCodeWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                iOffset = iOffset + this.m_iColumnProductCodeWidth;
            }
            if (this.m_bShowBarcode == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnBarcodeWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                iOffset = iOffset + this.m_iColumnBarcodeWidth;
            }
            if (this.m_bShowName == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnNameWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                iOffset = iOffset + this.m_iColumnNameWidth;
            }
            if (this.m_bShowProductColor == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadProductColorName", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnProductColorWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                iOffset = iOffset + this.m_iColumnProductColorWidth;
            }
            if (this.m_bShowProductSize == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadProductSizeName", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnProductSizeWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                iOffset = iOffset + this.m_iColumnProductSizeWidth;
            }
            if (this.m_bShowNumber == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnNumberWidth - 2), fPageHeightLevel * 25);
                // The quantity heading is right-aligned, so it lines up with the right-aligned
                // quantities below it.
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
                iOffset = iOffset + this.m_iColumnNumberWidth;
            }
            if (this.m_bShowUnit == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnUnitWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfCenter, 1);
                iOffset = iOffset + this.m_iColumnUnitWidth;
            }
            // Both cost headings depend on bPrintBuyPrice first. When it is false their widths are
            // not added, and the table ends after the unit column.
            if (this.bPrintBuyPrice == true)
            {
                if (this.m_bShowBuyPriceInVat == true)
                {
                    // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                    myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadPriceAverageAfterVat", m_fFontLevel, out sText, out TextInTableFont);
                    sItem = sText;
                    recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnBuyPriceInVatWidth - 2), fPageHeightLevel * 25);
                    myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfCenter, 1);
                    iOffset = iOffset + this.m_iColumnBuyPriceInVatWidth;
                }
                if (this.m_bShowSumBuyPriceInVat == true)
                {
                    // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                    myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadSumPriceAverageAfterVat", m_fFontLevel, out sText, out TextInTableFont);
                    sItem = sText;
                    recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnSumBuyPriceInVatWidth - 2), fPageHeightLevel * 25);
                    myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfCenter, 1);
                    iOffset = iOffset + this.m_iColumnSumBuyPriceInVatWidth;
                }
            }

            // Counted before drawing, so the first page shows 1.
            iCountPage += 1;
            // The page label is drawn only when the record needs more than one page. lCounter is
            // worked out again on every call from the current Print table.
            if (lCounter > 1)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "Page", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText + " " + iCountPage.ToString() + " / " + lCounter.ToString();
                ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 650), fPageHeightLevel * 45, fPageWidthLevel * 250, fPageHeightLevel * 20), sfRight);
            }

            // The rule at 140 closes the heading band from 115 to 140, and the rows start right
            // under it.
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 1, fPageHeightLevel * 140, fPageWidthLevel * 900, fPageHeightLevel * 140);

            // ท้ายหน้า ลายเซ็น ผู้รับสินค้า - ผู้ส่งสินค้า
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 1, fPageHeightLevel * 415, fPageWidthLevel * 900, fPageHeightLevel * 415);

            // The comment sits just under the footer rule at 415, in a box 500 by 50, and repeats
            // on every page of the record.
            if (sComment != "")
            {
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "Comment", this.m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText + " - " + sComment;
                recTempUse = new RectangleF((fPageWidthLevel * 1), fPageHeightLevel * 415, fPageWidthLevel * 500, fPageHeightLevel * 50);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, this.sfLeft, 2);
            }

            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 1, fPageHeightLevel * 505, fPageWidthLevel * 150, fPageHeightLevel * 505);
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 200, fPageHeightLevel * 505, fPageWidthLevel * 350, fPageHeightLevel * 505);

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "Receiver", this.m_fFontLevel, out sText, out TextInTableFont);
            sItem = sText;
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 1), fPageHeightLevel * 505, fPageWidthLevel * 150, fPageHeightLevel * 25), sfCenter);

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ReceiveConfirm", this.m_fFontLevel, out sText, out TextInTableFont);
            sItem = sText;
            // ReceiveConfirm is a second line under the receiver caption, in a 19-unit box from
            // 525, so it ends at 544, inside the 551-unit grid.
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 1), fPageHeightLevel * 525, fPageWidthLevel * 150, fPageHeightLevel * 19), sfCenter);

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "Sender", this.m_fFontLevel, out sText, out TextInTableFont);
            sItem = sText;
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 200), fPageHeightLevel * 505, fPageWidthLevel * 150, fPageHeightLevel * 25), sfCenter);

            // Draws rows until the page's 11 lines are used or the document runs out.
            bMorePages = true;
            iCountLine = 0;

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sText, out TextInTableFont);

            // The non-short-circuit & is harmless here, because both operands are plain
            // comparisons.
            while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count & bMorePages == true)
            {
                // Each row is read in full before its type is checked. Serial rows simply hold
                // empty strings and zero costs in the columns they do not use.
                lLineType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["LineType"]);
                sItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["Item"]).TrimEnd();
                sProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductCode"]).TrimEnd();
                sBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["Barcode"]).TrimEnd();
                sProductName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductName"]).TrimEnd();
                if (PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductColorName"] != System.DBNull.Value)
                {
                    sProductColorLine = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    sProductColorLine = "";
                }
                if (PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductSizeName"] != System.DBNull.Value)
                {
                    sProductSizeLine = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    sProductSizeLine = "";
                }
                sNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["Number"]).TrimEnd();
                sLUnit = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["LUnit"]).TrimEnd();

                // The cost strings are formatted with the helper's decimal format for every row,
                // whether or not the cost columns are shown.
                sBuyPriceInVat = Convert.ToDecimal(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["BuyPriceInVat"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                sSumBuyPriceInVat = Convert.ToDecimal(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["SumBuyPriceInVat"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                // A product row is drawn across the visible columns with the same switches, order
                // and widths as the headings, so each cell stays under its heading.
                if (lLineType == 1)
                {
                    // คำนวณจุดเริ่มต้น
                    iOffset = 0;
                    if (this.m_bShowItem == true)
                    {
                        // Each line is 25 units tall and starts below the header line at 140.
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnItemWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
                        iOffset = iOffset + this.m_iColumnItemWidth;
                    }
                    if (this.m_bShowProductCode == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnProductCodeWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sProductCode, TextInTableFont, sfLeft, 1);
                        iOffset = iOffset + this.m_iColumnProductCodeWidth;
                    }
                    if (this.m_bShowBarcode == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnBarcodeWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sBarcode, TextInTableFont, sfLeft, 1);
                        iOffset = iOffset + this.m_iColumnBarcodeWidth;
                    }
                    if (this.m_bShowName == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnNameWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sProductName, TextInTableFont, sfLeft, 1);
                        iOffset = iOffset + this.m_iColumnNameWidth;
                    }
                    if (this.m_bShowProductColor == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnProductColorWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sProductColorLine, TextInTableFont, sfLeft, 1);
                        iOffset = iOffset + this.m_iColumnProductColorWidth;
                    }
                    if (this.m_bShowProductSize == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnProductSizeWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sProductSizeLine, TextInTableFont, sfLeft, 1);
                        iOffset = iOffset + this.m_iColumnProductSizeWidth;
                    }
                    if (this.m_bShowNumber == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnNumberWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sNumber, TextInTableFont, sfRight, 1);
                        iOffset = iOffset + this.m_iColumnNumberWidth;
                    }
                    if (this.m_bShowUnit == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnUnitWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sLUnit, TextInTableFont, sfCenter, 1);
                        iOffset = iOffset + this.m_iColumnUnitWidth;
                    }
                    if (this.bPrintBuyPrice == true)
                    {
                        if (this.m_bShowBuyPriceInVat == true)
                        {
                            recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnBuyPriceInVatWidth - 2)), (fPageHeightLevel * 25));
                            myClass.myDrawString(ev.Graphics, recTempUse, sBuyPriceInVat, TextInTableFont, sfRight, 1);
                            iOffset = iOffset + this.m_iColumnBuyPriceInVatWidth;
                        }
                        if (this.m_bShowSumBuyPriceInVat == true)
                        {
                            recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnSumBuyPriceInVatWidth - 2)), (fPageHeightLevel * 25));
                            myClass.myDrawString(ev.Graphics, recTempUse, sSumBuyPriceInVat, TextInTableFont, sfRight, 1);
                            iOffset = iOffset + this.m_iColumnSumBuyPriceInVatWidth;
                        }
                    }
                }
                else if (lLineType == 2)
                {
                    string[] sSNArr = null;
                    // Splitting on tabs gives back the serials joined when the row was built, at
                    // most iMaxSNPerLine of them.
                    sSNArr = sProductName.Split('\t');
                    // Serial rows are indented by 45 plus the paragraph width, which is 65 by
                    // default. That leaves 855 - 65 = 790 units, split evenly into iMaxSNPerLine
                    // slots.
                    iOffset = 45 + iParagraphWidth;
                    iMaxSNLen = 855 - iOffset;
                    for (int iIndex = 0; iIndex < sSNArr.Length; iIndex++)
                    {
                        sItem = sSNArr[iIndex];
                        if (iMaxSNPerLine != 0)
                        {
                            iTempFor = iOffset + (iMaxSNLen / iMaxSNPerLine) * iIndex;
                        }
                        else
                        {
                            iTempFor = iOffset;
                        }
                        // iMaxSNPerLine was chosen so that each slot holds the widest serial plus
                        // the gap. Neighbouring serials therefore stay apart, even though each box
                        // spans the full remaining width.
                        ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * iTempFor), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * iMaxSNLen), (fPageHeightLevel * 25)), sfLeft);
                    }
                }

                // For example, with 23 rows and 11 lines per page, the first page draws rows 0 to
                // 10, the second rows 11 to 21 and the third only row 22.
                iCountItem++;
                // On the last line the row is still counted, but the page ends instead of moving
                // on to a new line.
                if (iCountLine < iMaxLinesPerPage - 1)
                {
                    iCountLine++;
                }
                else
                {
                    bMorePages = false;
                }
            }

            // Totals are drawn only on the last page of a document.
            if (iCountItem >= PrintDataSet.Tables["Print"].Rows.Count)
            {

                // คำนวณจุดเริ่มต้น
                iOffset = 0;
                if (this.m_bShowItem == true)
                {
                    // iOffset is rebuilt from the same column switches as the headings, so the
                    // totals land under the quantity and line-total columns whichever columns are
                    // hidden.
                    iOffset = iOffset + this.m_iColumnItemWidth;
                }
                if (this.m_bShowProductCode == true)
                {
                    iOffset = iOffset + this.m_iColumnProductCodeWidth;
                }
                if (this.m_bShowBarcode == true)
                {
                    iOffset = iOffset + this.m_iColumnBarcodeWidth;
                }
                if (this.m_bShowName == true)
                {
                    iOffset = iOffset + this.m_iColumnNameWidth;
                }
                if (this.m_bShowProductColor == true)
                {
                    iOffset = iOffset + this.m_iColumnProductColorWidth;
                }
                if (this.m_bShowProductSize == true)
                {
                    iOffset = iOffset + this.m_iColumnProductSizeWidth;
                }

                if (this.m_bShowNumber == true)
                {
                    // The "Total" label sits in an 80-unit slot just left of the quantity column,
                    // on the position of the last line plus one.
                    recTempUse = new RectangleF((fPageWidthLevel * (iOffset - 80 + 2)), (fPageHeightLevel * (140 + iMaxLinesPerPage * 25)), (fPageWidthLevel * (78)), (fPageHeightLevel * 25));
                    // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                    myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "Total", m_fFontLevel, out sText, out TextInTableFont);
                    sItem = sText;
                    myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                    // With default widths and colour and size off, iOffset is 600 here, so the
                    // label spans 522 to 600 and the quantity total 602 to 680.
                    recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iMaxLinesPerPage * 25)), (fPageWidthLevel * (this.m_iColumnNumberWidth - 2)), (fPageHeightLevel * 25));
                    sItem = this.m_dTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
                    iOffset = iOffset + this.m_iColumnNumberWidth;
                }
                if (this.m_bShowUnit == true)
                {
                    iOffset = iOffset + this.m_iColumnUnitWidth;
                }
                if (this.bPrintBuyPrice == true)
                {
                    if (this.m_bShowBuyPriceInVat == true)
                    {
                        iOffset = iOffset + this.m_iColumnBuyPriceInVatWidth;
                    }
                    if (this.m_bShowSumBuyPriceInVat == true)
                    {
                        // The cost total lands under the SumBuyPriceInVat column. The average-cost
                        // column next to it only adds its width and gets no total.
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iMaxLinesPerPage * 25)), (fPageWidthLevel * (this.m_iColumnSumBuyPriceInVatWidth - 2)), (fPageHeightLevel * 25));
                        sItem = this.m_dTotalBuyPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
                    }
                }

                // More documents remain. The state is reset and the next one is loaded, and its
                // first page is printed by the next PrintPage call.
                if (this.iCountSOut < (this.lSOutIDArray.Length - 1))
                {
                    // เพิ่มค่าหน้า
                    ev.HasMorePages = true;
                    // The counters are reset and the Print table emptied before the next record is
                    // loaded. The next PrintPage call then finds an empty table and rebuilds it
                    // for the new record.
                    this.iCountLine = 0;
                    this.iCountPage = 0;
                    this.iCountSOut += 1;
                    this.iCountItem = 0;
                    this.PrintDataSet.Tables["Print"].Rows.Clear();

                    this.lBranchNumber = lBranchNumberArray[iCountSOut];
                    this.lSOutID = lSOutIDArray[iCountSOut];
                    this.GetStockOutData();
                }
                else
                {
                    // After the last record the counters are reset and record 0 is loaded again,
                    // so the instance is ready for another run, such as a print started from the
                    // preview window.
                    ev.HasMorePages = false;
                    this.iCountLine = 0;
                    this.iCountPage = 0;
                    this.iCountSOut = 0;
                    this.iCountItem = 0;
                    this.PrintDataSet.Tables["Print"].Rows.Clear();

                    this.lBranchNumber = lBranchNumberArray[iCountSOut];
                    this.lSOutID = lSOutIDArray[iCountSOut];
                    this.GetStockOutData();
                }
            }
            else
            {
                // Rows of this record remain. iCountItem already points at the first row not yet
                // drawn, where the next page continues.
                ev.HasMorePages = true;
            }
        }
        /// <summary>
        /// Same as PD_PrintPage9x55, but on a 901 × 1101 grid with 33 table lines per page. The
        /// footer starts at 140 + 33 × 25 = 965.
        /// </summary>
        private void PD_PrintPage9x11(object sender, PrintPageEventArgs ev)
        {            
            Int64 lPN;
            Boolean bMorePages;            
            float fPageWidthLevel, fPageHeightLevel;
            string sText;
            string sItem;
            string sProductCode;
            string sBarcode;
            string sProductName;                   
            string sProductColorName;
            string sProductSizeName;
            string sNumber;
            string sLUnit;
            Font TextInTableFont;
            SizeF sizef;
            sizef = new SizeF();
            Pen myPen = new Pen(Color.Black, 1);
            DateTime dtDocDateTime = DateTime.Now;
            // Thirty-three lines of 25 units run from 140 to 965, where this sheet's footer rule
            // sits.
            int iMaxLinesPerPage = 33;
            Int32 iPaperWidth = 0;
            Int32 iMaxWidth = 0;
            
            Int64 lLineType;
            Int64 lCounter,lTotalPage;
            Int32 iOffset = 0;            
            String sTempStr = "";
            Int32 iTempFor = 0;                       
            Int32 iMaxSNLen = 0;
            string sSNLine = "";
            string sSN = "";            
            DataRow drWork = null;
            DataRow[] drSNRow = null;       
            string sShopAddress = "";
            string sCurrentBranchName = "";
            string sSendByName = "";
            Int64 lDocNumber = 0;
            string sBillNumber = "";
            RectangleF recTempUse;

            string sComment = "";
            decimal dPN;
            dPN = 0;
            decimal dNumber;
            dNumber = 0;
            decimal dLUnit;
            dLUnit = 0;
            decimal dBuyPriceExVat;
            dBuyPriceExVat = 0;
            decimal dBuyPriceInVat;
            dBuyPriceInVat = 0;
            decimal dSumBuyPriceInVat;
            dSumBuyPriceInVat = 0;

            string sBuyPriceExVat = "";
            string sBuyPriceInVat = ""; 
            string sSumBuyPriceInVat = "";

            string sProductColorLine = "";
            string sProductSizeLine = "";

            TextInTableFont = null;

            fPageWidthLevel = ((float)ev.Graphics.VisibleClipBounds.Width/901);
            // The 1101-unit height gives room for 33 table lines, against 11 on the 551-unit
            // sheet. The width grid is the same 901 units.
            fPageHeightLevel = ((float)ev.Graphics.VisibleClipBounds.Height/1101);         

            // ค่าเริ่มต้นต่างๆ
            lTotalPage = iMaxLinesPerPage;

            iPaperWidth = 810;
            iMaxWidth = iPaperWidth - this.iParagraphWidth;

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sText, out TextInTableFont);

            // เพิ่มข้อมูลลง DataSet สำหรับพิมพ์ตาม Property ที่ต้องการพิมพ์
            if (this.PrintDataSet.Tables["Print"].Rows.Count == 0)
            {                
                // The totals restart whenever the Print table is rebuilt, which happens once per
                // record, on its first page.
                this.m_dTotalUnit = 0;
                this.m_dTotalBuyPrice = 0;

                // หาความยาวตัวอักษร เลขอันดับ SN ที่ยาวที่สุดมาสร้างตัวก้น และคำนวณหาว่าต่อ 1 บรรทัด สามารถแสดงจำนวน SN ได้กี่ตัว
                float iMaxColumnSNWidth = 0;
                for (int iFor = 0; iFor < this.SOutSNPrintDataSet.Tables["SOutSN"].Rows.Count; iFor++)
                {                    
                    sSN = Convert.ToString(this.SOutSNPrintDataSet.Tables["SOutSN"].Rows[iFor]["SN"]).TrimEnd();
                    sizef = ev.Graphics.MeasureString(sSN, TextInTableFont);
                    if (iMaxColumnSNWidth < sizef.Width)
                    {
                        iMaxColumnSNWidth = sizef.Width;
                    }
                }
                if (iMaxColumnSNWidth == 0)
                {
                    iMaxColumnSNWidth = 1;
                }
                // iMaxWidth = ความยาวที่แสดงได้ (iParagraphWidth = ย่อหน้า)
                this.iMaxSNPerLine = Math.Max(1, (Int32)((iMaxWidth * fPageWidthLevel) / (iMaxColumnSNWidth + (this.iSNGapWidth * fPageWidthLevel))));
                // ข้อมูลเริ่มต้น แถวรายการสินค้า
                for (int i = 0; i < drSOutDRow.Length; i++)
                {                
                    sItem = Convert.ToInt32(drSOutDRow[i]["Item"]).ToString();
                    lPN = Convert.ToInt32(drSOutDRow[i]["PN"]);
                    sProductCode = Convert.ToString(drSOutDRow[i]["ProductCode"]).TrimEnd();
                    sBarcode = Convert.ToString(drSOutDRow[i]["Barcode"]).TrimEnd();
                    sProductName = Convert.ToString(drSOutDRow[i]["ProductName"]).TrimEnd();

                    if (drSOutDRow[i]["ProductColorName"] != System.DBNull.Value)
                    {
                        sProductColorLine = Convert.ToString(drSOutDRow[i]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        sProductColorLine = "";
                    }
                    if (drSOutDRow[i]["ProductSizeName"] != System.DBNull.Value)
                    {
                        sProductSizeLine = Convert.ToString(drSOutDRow[i]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        sProductSizeLine = "";
                    }
                    // The quantity format depends on bPrintNumberAsDecimal, which is set for the
                    // whole record. For example, one line of 2.5 makes a line of 3 print with
                    // decimals as well.
                    dNumber = Convert.ToDecimal(drSOutDRow[i]["Number"]);
                    if (this.bPrintNumberAsDecimal == true)
                    {
                        sNumber = dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        sNumber = dNumber.ToString("#,##0");
                    }
                    sLUnit = Convert.ToString(drSOutDRow[i]["LUnit"]).TrimEnd();

                    dBuyPriceExVat = Convert.ToDecimal(drSOutDRow[i]["BuyPriceExVat"]);
                    dBuyPriceInVat = Convert.ToDecimal(drSOutDRow[i]["BuyPriceInVat"]);
                    dSumBuyPriceInVat = Convert.ToDecimal(drSOutDRow[i]["SumBuyPriceInVat"]);

                    this.m_dTotalUnit += dNumber;
                    this.m_dTotalBuyPrice += dSumBuyPriceInVat;

                    // The product row for line i. Its serial rows follow it directly in the table.
                    drWork = this.PrintDataSet.Tables["Print"].NewRow();
                    drWork["LineType"] = 1;
                    drWork["Item"] = sItem;
                    drWork["ProductCode"] = sProductCode;
                    drWork["Barcode"] = sBarcode;
                    drWork["ProductName"] = sProductName;
                    drWork["ProductColorName"] = sProductColorLine;
                    drWork["ProductSizeName"] = sProductSizeLine;
                    drWork["Number"] = sNumber;
                    drWork["LUnit"] = sLUnit;
                    drWork["BuyPriceExVat"] = dBuyPriceExVat;
                    drWork["BuyPriceInVat"] = dBuyPriceInVat;
                    drWork["SumBuyPriceInVat"] = dSumBuyPriceInVat;
                    this.PrintDataSet.Tables["Print"].Rows.Add(drWork);

                    if (bPrintSerialNumber == true)
                    {
                        if (this.SOutSNPrintDataSet.Tables["SOutSN"].Rows.Count > 0)
                        {
                            // ตัด SN ออกหากเกิน 1 บรรทัด
                            drSNRow = this.SOutSNPrintDataSet.Tables["SOutSN"].Select("Item = " + sItem, "SN ASC");
                            iTempFor = 0;
                            sTempStr = "";
                            for (int iFor = 0; iFor < drSNRow.Length; iFor++)
                            {
                                sSN = Convert.ToString(drSNRow[iFor]["SN"]).TrimEnd();
                                // A full row is flushed when one serial too many arrives, and that
                                // serial is then handled again on the next pass.
                                if (iTempFor < this.iMaxSNPerLine)
                                {
                                    if (sTempStr != "")
                                    {
                                        sTempStr += "\t";
                                    }
                                    sTempStr += sSN;
                                    iTempFor++;
                                }
                                else
                                {
                                    drWork = this.PrintDataSet.Tables["Print"].NewRow();
                                    drWork["LineType"] = 2;
                                    drWork["Item"] = "";
                                    drWork["ProductCode"] = "";
                                    drWork["Barcode"] = "";
                                    drWork["ProductName"] = sTempStr;
                                    drWork["ProductColorName"] = "";
                                    drWork["ProductSizeName"] = "";
                                    drWork["Number"] = "";
                                    drWork["LUnit"] = "";
                                    drWork["BuyPriceExVat"] = 0;
                                    drWork["BuyPriceInVat"] = 0;
                                    drWork["SumBuyPriceInVat"] = 0;                                  
                                    this.PrintDataSet.Tables["Print"].Rows.Add(drWork);

                                    iTempFor = 0;
                                    sTempStr = "";
                                    // Steps back so the serial that did not fit opens the next
                                    // row.
                                    iFor--;
                                }
                            }
                            // This branch runs whenever the line has at least one serial, because
                            // a full row is only flushed when another serial follows it. For
                            // example, 6 serials at 3 per row give one row inside the loop and one
                            // here.
                            if (sTempStr != "")
                            {
                                drWork = this.PrintDataSet.Tables["Print"].NewRow();
                                drWork["LineType"] = 2;
                                drWork["Item"] = "";
                                drWork["ProductCode"] = "";
                                drWork["Barcode"] = "";
                                drWork["ProductName"] = sTempStr;
                                drWork["ProductColorName"] = "";
                                drWork["ProductSizeName"] = "";
                                drWork["Number"] = "";
                                drWork["LUnit"] = "";
                                drWork["BuyPriceExVat"] = 0;
                                drWork["BuyPriceInVat"] = 0;
                                drWork["SumBuyPriceInVat"] = 0;
                                this.PrintDataSet.Tables["Print"].Rows.Add(drWork);

                                iTempFor = 0;
                                sTempStr = "";
                            }
                        }
                    }
                }
            }          

            // ตัดหน้า
            if (lTotalPage != 0)
            {
                // For example, 40 rows at 33 lines per page give 1 with 7 left over, so 2 pages.
                lCounter = (Int32)(PrintDataSet.Tables["Print"].Rows.Count / lTotalPage);
                if (this.PrintDataSet.Tables["Print"].Rows.Count % lTotalPage > 0)
                {
                    lCounter += 1;
                }
            }
            else
            {
                lCounter = 1;
            }
            
            // The header fields are read again on every page, so each page of a record repeats the
            // same header.
            sCurrentBranchName = Convert.ToString(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["BranchToName"]).TrimEnd();
            dtDocDateTime = Convert.ToDateTime(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["DateTime"]);
            sSendByName = Convert.ToString(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["SendOfficerName"]).TrimEnd();
            lDocNumber = Convert.ToInt32(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["DocNumber"]);
            if (this.SOutPrintDataSet.Tables["SOut"].Rows[0]["BillNumber"] != null)
            {
                sBillNumber = Convert.ToString(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["BillNumber"]).TrimEnd();
            }
            else
            {
                sBillNumber = "";
            }
            sComment = Convert.ToString(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["Comment"]).TrimEnd();

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "PageTitle", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text ใบส่งสินค้า
            sItem = sText;
            // x is (900 × fPageWidthLevel − measured width) / 2, and y is 0. A title wider than
            // the page gives a negative x and is cut off on both sides.
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, (((fPageWidthLevel * 900) - ev.Graphics.MeasureString(sItem, TextInTableFont).Width) / 2), 0);


            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "DocNumber", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text เลขที่เอกสาร
            sItem = sText + " " + lBranchNumber.ToString() + "-" + lDocNumber.ToString();
            if (sBillNumber != "")
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "BillNumber", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sItem + " " + sText + " " + sBillNumber;
            }
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 600), fPageHeightLevel * 5, fPageWidthLevel * 300, fPageHeightLevel * 25), sfRight);

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "DocDate", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text วันที่
            sItem = sText + " " + dtDocDateTime.ToLongDateString();
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 600), fPageHeightLevel * 25, fPageWidthLevel * 300, fPageHeightLevel * 25), sfRight);


            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "FromBranch", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text สาขาต้นทาง
            sItem = sBranchName;
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, (fPageWidthLevel * 1), fPageHeightLevel * 5);

            // Draw Line
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 1, fPageHeightLevel * 65, fPageWidthLevel * 900, fPageHeightLevel * 65);

            

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ToBranch", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text สาขาปลายทาง
            sItem = sText + " :";
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 1), fPageHeightLevel * 65, fPageWidthLevel * 130, fPageHeightLevel * 40));
            sItem = sCurrentBranchName;
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 130), fPageHeightLevel * 65, fPageWidthLevel * 500, fPageHeightLevel * 40));

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "Officer", m_fFontLevel, out sText, out TextInTableFont);            
            // Draw Text ผู้สั่งนำเข้า
            sItem = sText + " : " + sSendByName;
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 550), fPageHeightLevel * 65, fPageWidthLevel * 350, fPageHeightLevel * 40), sfRight);

            

            // Draw Line
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 1, fPageHeightLevel * 115, fPageWidthLevel * 900, fPageHeightLevel * 115);
                   

            // คำนวณจุดเริ่มต้น
            iOffset = 0;            
            // Header แถวบน        
            if (this.m_bShowItem == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnItemWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
                iOffset = iOffset + this.m_iColumnItemWidth;
            }
            if (this.m_bShowProductCode == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnProductCodeWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                iOffset = iOffset + this.m_iColumnProductCodeWidth;
            }
            if (this.m_bShowBarcode == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnBarcodeWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                iOffset = iOffset + this.m_iColumnBarcodeWidth;
            }
            if (this.m_bShowName == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnNameWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                iOffset = iOffset + this.m_iColumnNameWidth;
            }
            if (this.m_bShowProductColor == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadProductColorName", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnProductColorWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                iOffset = iOffset + this.m_iColumnProductColorWidth;
            }
            if (this.m_bShowProductSize == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadProductSizeName", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnProductSizeWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                iOffset = iOffset + this.m_iColumnProductSizeWidth;
            }
            if (this.m_bShowNumber == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnNumberWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
                iOffset = iOffset + this.m_iColumnNumberWidth;
            }
            if (this.m_bShowUnit == true)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;           
                recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnUnitWidth - 2), fPageHeightLevel * 25);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfCenter, 1);
                iOffset = iOffset + this.m_iColumnUnitWidth;
            }
            if (this.bPrintBuyPrice == true)
            {
                if (this.m_bShowBuyPriceInVat == true)
                {
                    // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                    myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadPriceAverageAfterVat", m_fFontLevel, out sText, out TextInTableFont);
                    sItem = sText;
                    recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnBuyPriceInVatWidth - 2), fPageHeightLevel * 25);
                    myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfCenter, 1);
                    iOffset = iOffset + this.m_iColumnBuyPriceInVatWidth;
                }
                if (this.m_bShowSumBuyPriceInVat == true)
                {
                    // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                    myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ColumnHeadSumPriceAverageAfterVat", m_fFontLevel, out sText, out TextInTableFont);
                    sItem = sText;
                    recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), fPageHeightLevel * 115, fPageWidthLevel * (this.m_iColumnSumBuyPriceInVatWidth - 2), fPageHeightLevel * 25);
                    myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfCenter, 1);
                    iOffset = iOffset + this.m_iColumnSumBuyPriceInVatWidth;
                }
            }

            // iCountPage restarts at 0 for each record, so the first page of every record reads 1
            // / n.
            iCountPage += 1;
            if (lCounter > 1)
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "Page", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText + " " + iCountPage.ToString() + " / " + lCounter.ToString();
                ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 650), fPageHeightLevel * 45, fPageWidthLevel * 250, fPageHeightLevel * 20), sfRight);
            }

            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 1, fPageHeightLevel * 140, fPageWidthLevel * 900, fPageHeightLevel * 140);

            // ท้ายหน้า ลายเซ็น ผู้รับสินค้า - ผู้ส่งสินค้า
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 1, fPageHeightLevel * 965, fPageWidthLevel * 900, fPageHeightLevel * 965);

            // On this sheet the comment box starts at 965, right below the last table line.
            if (sComment != "")
            {
                myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "Comment", this.m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText + " - " + sComment;
                recTempUse = new RectangleF((fPageWidthLevel * 1), fPageHeightLevel * 965, fPageWidthLevel * 500, fPageHeightLevel * 50);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, this.sfLeft, 2);
            }

            // The signature lines are at 1055, 90 units below the footer rule, the same gap as
            // from 415 to 505 on the smaller sheet.
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 1, fPageHeightLevel * 1055, fPageWidthLevel * 150, fPageHeightLevel * 1055);
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 200, fPageHeightLevel * 1055, fPageWidthLevel * 350, fPageHeightLevel * 1055);

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "Receiver", this.m_fFontLevel, out sText, out TextInTableFont);
            sItem = sText;
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 1), fPageHeightLevel * 1055, fPageWidthLevel * 150, fPageHeightLevel * 25), sfCenter);

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "ReceiveConfirm", this.m_fFontLevel, out sText, out TextInTableFont);
            sItem = sText;
            // ReceiveConfirm ends at 1075 + 19 = 1094, inside the 1101-unit grid.
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 1), fPageHeightLevel * 1075, fPageWidthLevel * 150, fPageHeightLevel * 19), sfCenter);

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "Sender", this.m_fFontLevel, out sText, out TextInTableFont);
            sItem = sText;
            ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * 200), fPageHeightLevel * 1055, fPageWidthLevel * 150, fPageHeightLevel * 25), sfCenter);
            
            bMorePages = true;
            iCountLine = 0;

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sText, out TextInTableFont);

            // Stops after 33 lines or at the last row, whichever comes first.
            while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count & bMorePages == true)
            {
                lLineType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["LineType"]);
                sItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["Item"]).TrimEnd();
                sProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductCode"]).TrimEnd();
                sBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["Barcode"]).TrimEnd();
                sProductName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductName"]).TrimEnd();
                if (PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductColorName"] != System.DBNull.Value)
                {
                    sProductColorLine = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    sProductColorLine = "";
                }
                if (PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductSizeName"] != System.DBNull.Value)
                {
                    sProductSizeLine = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    sProductSizeLine = "";
                }
                sNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["Number"]).TrimEnd();
                sLUnit = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["LUnit"]).TrimEnd();

                sBuyPriceInVat = Convert.ToDecimal(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["BuyPriceInVat"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                sSumBuyPriceInVat = Convert.ToDecimal(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["SumBuyPriceInVat"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

                if (lLineType == 1)
                {
                    // คำนวณจุดเริ่มต้น
                    iOffset = 0;
                    if (this.m_bShowItem == true)
                    {   
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnItemWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
                        iOffset = iOffset + this.m_iColumnItemWidth;
                    }
                    if (this.m_bShowProductCode == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnProductCodeWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sProductCode, TextInTableFont, sfLeft, 1);
                        iOffset = iOffset + this.m_iColumnProductCodeWidth;
                    }
                    if (this.m_bShowBarcode == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnBarcodeWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sBarcode, TextInTableFont, sfLeft, 1);
                        iOffset = iOffset + this.m_iColumnBarcodeWidth;
                    }
                    if (this.m_bShowName == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnNameWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sProductName, TextInTableFont, sfLeft, 1);
                        iOffset = iOffset + this.m_iColumnNameWidth;
                    }
                    if (this.m_bShowProductColor == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnProductColorWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sProductColorLine, TextInTableFont, sfLeft, 1);
                        iOffset = iOffset + this.m_iColumnProductColorWidth;
                    }
                    if (this.m_bShowProductSize == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnProductSizeWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sProductSizeLine, TextInTableFont, sfLeft, 1);
                        iOffset = iOffset + this.m_iColumnProductSizeWidth;
                    }
                    if (this.m_bShowNumber == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnNumberWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sNumber, TextInTableFont, sfRight, 1);
                        iOffset = iOffset + this.m_iColumnNumberWidth;
                    }
                    if (this.m_bShowUnit == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnUnitWidth - 2)), (fPageHeightLevel * 25));
                        myClass.myDrawString(ev.Graphics, recTempUse, sLUnit, TextInTableFont, sfCenter, 1);
                        iOffset = iOffset + this.m_iColumnUnitWidth;
                    }
                    if (this.bPrintBuyPrice == true)
                    {
                        if (this.m_bShowBuyPriceInVat == true)
                        {
                            recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnBuyPriceInVatWidth - 2)), (fPageHeightLevel * 25));
                            myClass.myDrawString(ev.Graphics, recTempUse, sBuyPriceInVat, TextInTableFont, sfRight, 1);
                            iOffset = iOffset + this.m_iColumnBuyPriceInVatWidth;
                        }
                        if (this.m_bShowSumBuyPriceInVat == true)
                        {
                            recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * (this.m_iColumnSumBuyPriceInVatWidth - 2)), (fPageHeightLevel * 25));
                            myClass.myDrawString(ev.Graphics, recTempUse, sSumBuyPriceInVat, TextInTableFont, sfRight, 1);
                            iOffset = iOffset + this.m_iColumnSumBuyPriceInVatWidth;
                        }
                    }
                }
                else if (lLineType == 2)
                {
                    string[] sSNArr = null;
                    sSNArr = sProductName.Split('\t');
                    // Serial rows start at 65, indented past the 40-unit item column.
                    iOffset = 45 + iParagraphWidth;
                    iMaxSNLen = 855 - iOffset;
                    for (int iIndex = 0; iIndex < sSNArr.Length; iIndex++)
                    {
                        sItem = sSNArr[iIndex];
                        if (iMaxSNPerLine != 0)
                        {   
                            // Slot width is 790 / iMaxSNPerLine. For example, with 6 per line,
                            // serials start every 131 units from 65.
                            iTempFor = iOffset + ((iMaxSNLen / iMaxSNPerLine) * iIndex);
                        }
                        else
                        {   
                            iTempFor = iOffset;
                        }
                        ev.Graphics.DrawString(sItem, TextInTableFont, Brushes.Black, new RectangleF((fPageWidthLevel * iTempFor), (fPageHeightLevel * (140 + iCountLine * 25)), (fPageWidthLevel * iMaxSNLen), (fPageHeightLevel * 25)), sfLeft);
                    }
                }

                iCountItem++;
                if (iCountLine < iMaxLinesPerPage - 1)
                {
                    iCountLine++;
                }
                else
                {
                    bMorePages = false;
                }
            }

            // Reached only on the page that drew the record's final row. Earlier pages skip the
            // totals and ask for another page.
            if (iCountItem >= PrintDataSet.Tables["Print"].Rows.Count)
            {

                // คำนวณจุดเริ่มต้น
                iOffset = 0;
                if (this.m_bShowItem == true)
                {
                    iOffset = iOffset + this.m_iColumnItemWidth;
                }
                if (this.m_bShowProductCode == true)
                {
                    iOffset = iOffset + this.m_iColumnProductCodeWidth;
                }
                if (this.m_bShowBarcode == true)
                {
                    iOffset = iOffset + this.m_iColumnBarcodeWidth;
                }
                if (this.m_bShowName == true)
                {
                    iOffset = iOffset + this.m_iColumnNameWidth;
                }
                if (this.m_bShowProductColor == true)
                {
                    iOffset = iOffset + this.m_iColumnProductColorWidth;
                }
                if (this.m_bShowProductSize == true)
                {
                    iOffset = iOffset + this.m_iColumnProductSizeWidth;
                }
                
                if (this.m_bShowNumber == true)
                {
                    // The total row's box starts at 140 + 33 × 25 = 965, the height of the footer
                    // rule, to the right of the 500-wide comment box.
                    recTempUse = new RectangleF((fPageWidthLevel * (iOffset - 80 + 2)), (fPageHeightLevel * (140 + iMaxLinesPerPage * 25)), (fPageWidthLevel * (78)), (fPageHeightLevel * 25));
                    // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                    myClass.GetObjectFromLangDataSet(this.LangPageNormalDataSet, "Total", m_fFontLevel, out sText, out TextInTableFont);
                    sItem = sText;
                    myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                    recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iMaxLinesPerPage * 25)), (fPageWidthLevel * (this.m_iColumnNumberWidth - 2)), (fPageHeightLevel * 25));
                    sItem = this.m_dTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
                    iOffset = iOffset + this.m_iColumnNumberWidth;
                }
                if (this.m_bShowUnit == true)
                {
                    iOffset = iOffset + this.m_iColumnUnitWidth;
                }
                if (this.bPrintBuyPrice == true)
                {
                    if (this.m_bShowBuyPriceInVat == true)
                    {
                        iOffset = iOffset + this.m_iColumnBuyPriceInVatWidth;
                    }
                    if (this.m_bShowSumBuyPriceInVat == true)
                    {
                        recTempUse = new RectangleF((fPageWidthLevel * (iOffset + 2)), (fPageHeightLevel * (140 + iMaxLinesPerPage * 25)), (fPageWidthLevel * (this.m_iColumnSumBuyPriceInVatWidth - 2)), (fPageHeightLevel * 25));
                        sItem = this.m_dTotalBuyPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
                    }
                }

                // Moves on to the next document, or back to the first once all documents are done.
                if (this.iCountSOut < (this.lSOutIDArray.Length - 1))
                {
                    // เพิ่มค่าหน้า
                    ev.HasMorePages = true;
                    this.iCountLine = 0;
                    this.iCountPage = 0;
                    this.iCountSOut += 1;
                    this.iCountItem = 0;
                    this.PrintDataSet.Tables["Print"].Rows.Clear();

                    this.lBranchNumber = lBranchNumberArray[iCountSOut];
                    this.lSOutID = lSOutIDArray[iCountSOut];
                    this.GetStockOutData();
                }
                else
                {
                    ev.HasMorePages = false;
                    this.iCountLine = 0;
                    this.iCountPage = 0;
                    this.iCountSOut = 0;
                    this.iCountItem = 0;
                    this.PrintDataSet.Tables["Print"].Rows.Clear();

                    this.lBranchNumber = lBranchNumberArray[iCountSOut];
                    this.lSOutID = lSOutIDArray[iCountSOut];
                    this.GetStockOutData();
                }
            }
            else
            {
                ev.HasMorePages = true;
            }
        }      
        /// <summary>
        /// Draws a whole document on one receipt page, with no page breaks. The rows flow down from
        /// lTop, and each document in the job gets its own page.
        /// </summary>
        private void PD_PrintPageSmallWidth3(object sender, PrintPageEventArgs ev)
        {            
            Int64 lPN;            
            float fPageWidthLevel, fPageHeightLevel;
            string sText;
            string sItem;            
            string sProductName;
            string sProductColorName;
            string sProductSizeName;
            string sNumber;
            string sLUnit;
            decimal dNumSPerLUnit;
            Pen myPen = new Pen(Color.Black, 1);
            // lTop starts at 0 on every page, and each drawn block adds its height to it: 20 for a
            // text line and 2 for a rule.
            Int64 lTop = 0;
            string sShopTaxCode = "";
            Int64 lDocNumber = 0;
            DateTime dtDocDateTime = DateTime.Now;
            DataRow drWork = null;
            SizeF sizef;
            sizef = new SizeF();
            int iPaperWidth = 0;
            int iMaxWidth = 0;
            decimal dPN;
            dPN = 0;
            decimal dNumber;
            dNumber = 0;
            decimal dLUnit;
            dLUnit = 0;
            decimal dBuyPriceExVat;
            dBuyPriceExVat = 0;
            decimal dBuyPriceInVat;
            dBuyPriceInVat = 0;
            decimal dSumBuyPriceInVat;
            dSumBuyPriceInVat = 0;

            string sBuyPriceExVat = "";
            string sBuyPriceInVat = "";
            string sSumBuyPriceInVat = "";
            string sComment = "";
            Int64 lPNLen = 0;
            int iShopNameLen = 0;
            int iMaxLen = 0;
            int iSNLen = 0;
            int iPrintCount = 0;

            long lCounter = 0;
            long lLineType = 0;
            int iMaxSNLen = 0;
            int iSNOffsetX = 0;
            RectangleF recTempUse;
            DataRow[] drSNRow = null;
            string sSN = "";
            string sTempStr = "";
            Int32 iTempFor = 0;
            string[] sSNArr = null;
            Int64 lBarcodeLen = 0;
            
            string sBillNumber = "";
            string sShopAddress = "";
            string sCurrentBranchName = "";
            string sSendByName = "";
            // The height of one text line on the receipt, 20 paper units. Most fields take exactly
            // one such line.
            long lSeparateWidth = 20;
            string sProductColorLine = "";
            string sProductSizeLine = "";

            string sProductColorNTS = "";
            string sProductSizeNTS = "";

            Font TextInTableFont = null;
            // Width is scaled to the helper's small-paper width. Height uses the paper height, so
            // lTop values are in paper units.
            fPageWidthLevel = (((float)ev.Graphics.VisibleClipBounds.Width) / (myClass.fPaperSmallWidth + 1));
            fPageHeightLevel = (((float)ev.Graphics.VisibleClipBounds.Height) / ev.PageSettings.PaperSize.Height);       

            // Text is laid out within 300 units. Serials get 280 of them and are centred, as
            // worked out in the serial drawing below.
            iPaperWidth = 280;
            iMaxWidth = iPaperWidth;
            // ที่ว่างหัว และ ข้าง
            lTop += 10;

            // ดึงค่าพื้นฐาน
            sCurrentBranchName = Convert.ToString(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["BranchToName"]).TrimEnd();
            // The header is read before anything is drawn. Each record is exactly one receipt
            // page, so this runs once per record.
            dtDocDateTime = Convert.ToDateTime(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["DateTime"]);
            sSendByName = Convert.ToString(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["SendOfficerName"]).TrimEnd();

            lDocNumber = Convert.ToInt32(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["DocNumber"]);
            if (this.SOutPrintDataSet.Tables["SOut"].Rows[0]["BillNumber"] != null)
            {
                sBillNumber = Convert.ToString(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["BillNumber"]).TrimEnd();
            }
            else
            {
                sBillNumber = "";
            }
            sComment = Convert.ToString(this.SOutPrintDataSet.Tables["SOut"].Rows[0]["Comment"]).TrimEnd();

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageSmallWidth3DataSet, "PageTitle", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text ใบส่งสินค้า
            sItem = sText;
            // The title is centred in a box 295 wide and 30 tall at the top, and lTop then moves
            // to 40.
            recTempUse = new RectangleF((fPageWidthLevel * (1)), fPageHeightLevel * lTop, fPageWidthLevel * (iPaperWidth + 15), fPageHeightLevel * 30);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfCenter, 1);
            lTop += 30;

            // Draw Line
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 1, fPageHeightLevel * lTop, fPageWidthLevel * 300, fPageHeightLevel * lTop);
            // After the rule lTop is 42: 10 of margin, 30 for the title and 2 for the rule.
            lTop += 2;

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageSmallWidth3DataSet, "DocNumber", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text เลขที่เอกสาร
            sItem = sText;
            // Each header field is a label in the first 80 units with its value from 85 to 300, on
            // one 20-unit line.
            recTempUse = new RectangleF((fPageWidthLevel * (1)), fPageHeightLevel * lTop, fPageWidthLevel * 80, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
            sItem = lBranchNumber.ToString() + "-" + lDocNumber.ToString();
            recTempUse = new RectangleF((fPageWidthLevel * (85)), fPageHeightLevel * lTop, fPageWidthLevel * 215, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
            lTop += lSeparateWidth;
            // The bill row appears only when the record has a bill number. Without it, every block
            // below moves up by 20.
            if (sBillNumber != "")
            {
                // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
                myClass.GetObjectFromLangDataSet(this.LangPageSmallWidth3DataSet, "BillNumber", m_fFontLevel, out sText, out TextInTableFont);
                sItem = sText;
                recTempUse = new RectangleF((fPageWidthLevel * (1)), fPageHeightLevel * lTop, fPageWidthLevel * 80, fPageHeightLevel * lSeparateWidth);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                sItem = sBillNumber;
                recTempUse = new RectangleF((fPageWidthLevel * (85)), fPageHeightLevel * lTop, fPageWidthLevel * 215, fPageHeightLevel * lSeparateWidth);
                myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                lTop += lSeparateWidth;
            }

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageSmallWidth3DataSet, "DocDate", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text วันที่
            sItem = sText;
            recTempUse = new RectangleF((fPageWidthLevel * (1)), fPageHeightLevel * lTop, fPageWidthLevel * 80, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
            sItem = dtDocDateTime.ToLongDateString();
            recTempUse = new RectangleF((fPageWidthLevel * (85)), fPageHeightLevel * lTop, fPageWidthLevel * 215, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
            lTop += lSeparateWidth;

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageSmallWidth3DataSet, "FromBranch", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text สาขาต้นทาง
            sItem = sText;
            recTempUse = new RectangleF((fPageWidthLevel * (1)), fPageHeightLevel * lTop, fPageWidthLevel * 80, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
            // sBranchName is the source branch, read from the Branch table in GetStockOutData, not
            // from the SOut header.
            sItem = sBranchName;
            recTempUse = new RectangleF((fPageWidthLevel * 85), fPageHeightLevel * lTop, fPageWidthLevel * 215, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
            lTop += lSeparateWidth;
            
            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageSmallWidth3DataSet, "ToBranch", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text สาขาปลายทาง
            sItem = sText;
            recTempUse = new RectangleF((fPageWidthLevel * (1)), fPageHeightLevel * lTop, fPageWidthLevel * 80, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
            sItem = sCurrentBranchName;
            recTempUse = new RectangleF((fPageWidthLevel * 85), fPageHeightLevel * lTop, fPageWidthLevel * 215, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
            lTop += lSeparateWidth;

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageSmallWidth3DataSet, "Officer", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text ผู้สั่งนำเข้า ผู้ตรวจสอบ
            sItem = sText;
            recTempUse = new RectangleF((fPageWidthLevel * (1)), fPageHeightLevel * lTop, fPageWidthLevel * 80, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
            sItem = sSendByName;
            recTempUse = new RectangleF((fPageWidthLevel * 85), fPageHeightLevel * lTop, fPageWidthLevel * 215, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
            lTop += lSeparateWidth;

            // Draw Line
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 1, fPageHeightLevel * lTop, fPageWidthLevel * 300, fPageHeightLevel * lTop);
            lTop += 2;

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageSmallWidth3DataSet, "ProductDescription", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Header รายการสินค้า และจำนวน
            sItem = sText;
            // ProductDescription is a one-line heading across the whole width. The receipt has no
            // column headings.
            recTempUse = new RectangleF((fPageWidthLevel * (1)), fPageHeightLevel * lTop, fPageWidthLevel * 300, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
            lTop += lSeparateWidth;

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageSmallWidth3DataSet, "TextInTable", m_fFontLevel, out sText, out TextInTableFont);

            // As on the sheets, an empty Print table means the record has not been flattened yet.
            // The receipt rebuilds it on the record's only page.
            if (this.PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                this.m_dTotalUnit = 0;
                this.m_dTotalBuyPrice = 0;
                
                // หาความยาวตัวอักษร เลขอันดับ SN ที่ยาวที่สุดมาสร้างตัวก้น และคำนวณหาว่าต่อ 1 บรรทัด สามารถแสดงจำนวน SN ได้กี่ตัว
                float iMaxColumnSNWidth = 0;
                // Bracketed serials set the slot width. For example, with fPageWidthLevel 1, a
                // widest bracketed serial of 60 and a gap of 15, 280 / 75 truncates to 3 serials
                // per row.
                for (int iFor = 0; iFor < this.SOutSNPrintDataSet.Tables["SOutSN"].Rows.Count; iFor++)
                {
                    sSN = Convert.ToString(this.SOutSNPrintDataSet.Tables["SOutSN"].Rows[iFor]["SN"]).TrimEnd();
                    // Serials are drawn in brackets on the receipt, so they are measured with the
                    // brackets included.
                    sizef = ev.Graphics.MeasureString("[" + sSN + "]", TextInTableFont);
                    if (iMaxColumnSNWidth < sizef.Width)
                    {
                        iMaxColumnSNWidth = sizef.Width;
                    }
                }
                if (iMaxColumnSNWidth == 0)
                {
                    iMaxColumnSNWidth = 1;
                }
                // iPaperWidth = ความยาวที่แสดงได้
                this.iMaxSNPerLine = Math.Max(1, (Int32)((iPaperWidth * fPageWidthLevel) / (iMaxColumnSNWidth + (this.iSNGapWidth * fPageWidthLevel))));

                // ข้อมูลเริ่มต้น แถวรายการสินค้า
                for (int i = 0; i < this.drSOutDRow.Length; i++)
                {
                    sItem = Convert.ToInt32(this.drSOutDRow[i]["Item"]).ToString();
                    lPN = Convert.ToInt32(this.drSOutDRow[i]["PN"]);
                    // ProductCode and Barcode are stored in the Print row, but the receipt draws
                    // only a dash, the name, the quantity and the unit.
                    string sProductCode = Convert.ToString(this.drSOutDRow[i]["ProductCode"]).TrimEnd();
                    string sBarcode = Convert.ToString(this.drSOutDRow[i]["Barcode"]).TrimEnd();
                    sProductName = Convert.ToString(this.drSOutDRow[i]["ProductName"]).TrimEnd();
                    if (this.drSOutDRow[i]["ProductColorName"] != System.DBNull.Value)
                    {
                        sProductColorLine = Convert.ToString(this.drSOutDRow[i]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        sProductColorLine = "";
                    }
                    if (this.drSOutDRow[i]["ProductSizeName"] != System.DBNull.Value)
                    {
                        sProductSizeLine = Convert.ToString(this.drSOutDRow[i]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        sProductSizeLine = "";
                    }
                    dNumber = Convert.ToDecimal(this.drSOutDRow[i]["Number"]);
                    if (this.bPrintNumberAsDecimal == true)
                    {
                        sNumber = dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        sNumber = dNumber.ToString("#,##0");
                    }
                    sLUnit = Convert.ToString(this.drSOutDRow[i]["LUnit"]).TrimEnd();
                    if (this.drSOutDRow[i]["NumSPerLUnit"] != System.DBNull.Value)
                    {
                        dNumSPerLUnit = Convert.ToDecimal(this.drSOutDRow[i]["NumSPerLUnit"]);
                    }
                    else
                    {
                        // A missing pack size is treated as 1.
                        dNumSPerLUnit = 1;
                    }

                    dBuyPriceExVat = Convert.ToDecimal(this.drSOutDRow[i]["BuyPriceExVat"]);
                    dBuyPriceInVat = Convert.ToDecimal(this.drSOutDRow[i]["BuyPriceInVat"]);
                    dSumBuyPriceInVat = Convert.ToDecimal(this.drSOutDRow[i]["SumBuyPriceInVat"]);

                    this.m_dTotalUnit += dNumber;
                    this.m_dTotalBuyPrice += dSumBuyPriceInVat;

                    drWork = this.PrintDataSet.Tables["Print"].NewRow();
                    drWork["LineType"] = 1;
                    drWork["Item"] = sItem;
                    drWork["ProductCode"] = sProductCode;
                    drWork["Barcode"] = sBarcode;
                    drWork["ProductName"] = sProductName;
                    drWork["ProductColorName"] = sProductColorLine;
                    drWork["ProductSizeName"] = sProductSizeLine;
                    drWork["Number"] = sNumber;
                    drWork["LUnit"] = sLUnit;
                    drWork["NumSPerLUnit"] = dNumSPerLUnit;
                    drWork["BuyPriceExVat"] = dBuyPriceExVat;
                    drWork["BuyPriceInVat"] = dBuyPriceInVat;
                    drWork["SumBuyPriceInVat"] = dSumBuyPriceInVat;
                    this.PrintDataSet.Tables["Print"].Rows.Add(drWork);

                    if (bPrintSerialNumber == true)
                    {
                        if (this.SOutSNPrintDataSet.Tables["SOutSN"].Rows.Count > 0)
                        {
                            // ตัด SN ออกหากเกิน 1 บรรทัด
                            iSNLen = 0;
                            // The line's serials are picked by Item and sorted as text, so "10"
                            // comes before "9".
                            drSNRow = this.SOutSNPrintDataSet.Tables["SOutSN"].Select("Item = " + sItem, "SN ASC");
                            iTempFor = 0;
                            sTempStr = "";
                            for (int iFor = 0; iFor < drSNRow.Length; iFor++)
                            {
                                sSN = Convert.ToString(drSNRow[iFor]["SN"]).TrimEnd();
                                if (iTempFor < this.iMaxSNPerLine)
                                {
                                    if (sTempStr != "")
                                    {
                                        sTempStr += "\t";
                                    }
                                    sTempStr += sSN;
                                    iTempFor++;
                                }
                                else
                                {
                                    drWork = this.PrintDataSet.Tables["Print"].NewRow();
                                    drWork["LineType"] = 2;
                                    drWork["Item"] = "";
                                    drWork["ProductCode"] = "";
                                    drWork["Barcode"] = "";
                                    drWork["ProductName"] = sTempStr;
                                    drWork["ProductColorName"] = "";
                                    drWork["ProductSizeName"] = "";
                                    drWork["Number"] = "";
                                    drWork["LUnit"] = "";
                                    drWork["NumSPerLUnit"] = 0;
                                    drWork["BuyPriceExVat"] = 0;
                                    drWork["BuyPriceInVat"] = 0;
                                    drWork["SumBuyPriceInVat"] = 0;
                                    this.PrintDataSet.Tables["Print"].Rows.Add(drWork);

                                    iTempFor = 0;
                                    sTempStr = "";
                                    // Steps back so the serial that did not fit starts the next
                                    // row.
                                    iFor--;
                                }
                            }
                            if (sTempStr != "")
                            {
                                drWork = this.PrintDataSet.Tables["Print"].NewRow();
                                drWork["LineType"] = 2;
                                drWork["Item"] = "";
                                drWork["ProductCode"] = "";
                                drWork["Barcode"] = "";
                                drWork["ProductName"] = sTempStr;
                                drWork["ProductColorName"] = "";
                                drWork["ProductSizeName"] = "";
                                drWork["Number"] = "";
                                drWork["LUnit"] = "";
                                drWork["NumSPerLUnit"] = 0;
                                drWork["BuyPriceExVat"] = 0;
                                drWork["BuyPriceInVat"] = 0;
                                drWork["SumBuyPriceInVat"] = 0;
                                this.PrintDataSet.Tables["Print"].Rows.Add(drWork);

                                iTempFor = 0;
                                sTempStr = "";
                            }
                        }
                    }
                }
            }

            // iCountLine is reset, but the receipt measures its progress with lTop, not with line
            // numbers.
            iCountLine = 0;

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageSmallWidth3DataSet, "TextInTable", m_fFontLevel, out sText, out TextInTableFont);

            // Unlike the sheets, there is no line limit. Every remaining row is drawn on this
            // page, however long the record is.
            while (iCountItem < PrintDataSet.Tables["Print"].Rows.Count)
            {
                lLineType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["LineType"]);
                sItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["Item"]).TrimEnd();
                // Only the columns the receipt draws are read back: type, name, colour, size,
                // quantity, unit and pack size.
                sProductName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductName"]).TrimEnd();
                if (PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductColorName"] != System.DBNull.Value)
                {
                    sProductColorLine = Convert.ToString(this.PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    sProductColorLine = "";
                }
                if (PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductSizeName"] != System.DBNull.Value)
                {
                    sProductSizeLine = Convert.ToString(this.PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    sProductSizeLine = "";
                }

                // The receipt has no colour or size columns, so they are added to the name in
                // brackets.
                if (sProductColorLine != "")
                {
                    // For example, a product named Shirt with colour Red and size L prints as
                    // "Shirt [Red] [L]".
                    sProductName = sProductName + " [" + sProductColorLine + "]";
                }
                if (sProductSizeLine != "")
                {
                    sProductName = sProductName + " [" + sProductSizeLine + "]";
                }

                sNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["Number"]).TrimEnd();
                sLUnit = Convert.ToString(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["LUnit"]).TrimEnd();
                if (!PrintDataSet.Tables["Print"].Rows[(int)iCountItem].IsNull("NumSPerLUnit"))
                {
                    dNumSPerLUnit = Convert.ToDecimal(PrintDataSet.Tables["Print"].Rows[(int)iCountItem]["NumSPerLUnit"]);
                }
                else
                {
                    dNumSPerLUnit = 1;
                }

                if (lLineType == 1)
                {
                    // Product rows begin with a dash in the first 20 units instead of the item
                    // number.
                    sItem = "-";
                    recTempUse = new RectangleF((fPageWidthLevel * 1), fPageHeightLevel * lTop, fPageWidthLevel * 20, fPageHeightLevel * lSeparateWidth);
                    myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 1);
                    sItem = sNumber;
                    // The quantity is right-aligned in 202 to 253 and the unit in 255 to 295, both
                    // on the product's first line.
                    recTempUse = new RectangleF((fPageWidthLevel * 202), fPageHeightLevel * lTop, fPageWidthLevel * 51, fPageHeightLevel * lSeparateWidth);
                    myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
                    sItem = sLUnit;
                    recTempUse = new RectangleF((fPageWidthLevel * 255), fPageHeightLevel * lTop, fPageWidthLevel * 40, fPageHeightLevel * lSeparateWidth);
                    myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
                    sItem = sProductName;
                    // The name may wrap over up to 5 lines of 20 units. lTop moves down by the
                    // number of lines actually used.
                    recTempUse = new RectangleF((fPageWidthLevel * (10 + lPNLen)), fPageHeightLevel * lTop, fPageWidthLevel * 190, fPageHeightLevel * lSeparateWidth * 5);
                    int iTemp = myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfLeft, 5);
                    lTop += (long)(lSeparateWidth * iTemp);                    
                }
                else if (lLineType == 2 || lLineType == 5 || lLineType == 7)
                {
                    // The tab-joined serials of this row are split, and each is drawn in brackets
                    // in its own slot.
                    sSNArr = sProductName.Split('\t');
                    // Centres the 280-wide serial area in the 300-unit receipt, giving a left
                    // offset of 10 and 290 units of width.
                    iSNOffsetX = ((300 - (int)iPaperWidth)) / 2;
                    iMaxSNLen = 300 - iSNOffsetX;
                    for (int iIndex = 0; iIndex < sSNArr.Length; iIndex++)
                    {
                        sItem = sSNArr[iIndex];
                        if (iMaxSNPerLine != 0)
                        {
                            // Slot width is 290 / iMaxSNPerLine in integer division. With 3 per
                            // row, serials start at 10, 106 and 202.
                            iTempFor = iSNOffsetX + ((iMaxSNLen / iMaxSNPerLine) * iIndex);
                        }
                        else
                        {
                            iTempFor = iSNOffsetX;
                        }
                        recTempUse = new RectangleF((fPageWidthLevel * iTempFor), (fPageHeightLevel * lTop), (fPageWidthLevel * (iMaxSNLen)), (fPageHeightLevel * lSeparateWidth));
                        myClass.myDrawString(ev.Graphics, recTempUse, "[" + sItem + "]", TextInTableFont, sfLeft, 1);
                    }
                    // A serial row always takes one 20-unit line, however many serials it holds.
                    lTop += lSeparateWidth;                    
                }
                iCountItem++;
            }

            // Draw Line
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 1, fPageHeightLevel * lTop, fPageWidthLevel * 300, fPageHeightLevel * lTop);
            lTop += 2;

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageSmallWidth3DataSet, "TotalUnit", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text รวมจำนวน
            sItem = sText;
            // The label is right-aligned to end at 210, and the total right-aligned to end at 295,
            // the same right edge as the unit.
            recTempUse = new RectangleF((fPageWidthLevel * 1), fPageHeightLevel * lTop, fPageWidthLevel * 210, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
            // Uses the same integer-or-decimal choice as the quantity lines, so the total matches
            // them.
            if (this.bPrintNumberAsDecimal == true)
            {
                sItem = this.m_dTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            }
            else
            {
                sItem = this.m_dTotalUnit.ToString("#,##0");
            }

            recTempUse = new RectangleF((fPageWidthLevel * 220), fPageHeightLevel * lTop, fPageWidthLevel * 75, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfRight, 1);
            lTop += lSeparateWidth;
                        
            // เว้น 50
            lTop += 50;

            // Draw Line
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 50, fPageHeightLevel * lTop, fPageWidthLevel * 250, fPageHeightLevel * lTop);
            lTop += 2;

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageSmallWidth3DataSet, "Receiver", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text รับสินค้า ผู้รับ
            sItem = sText;
            // Captions are centred across the full 300 width, under signature lines that run from
            // 50 to 250.
            recTempUse = new RectangleF((fPageWidthLevel * 1), fPageHeightLevel * lTop, fPageWidthLevel * 300, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfCenter, 1);
            lTop += lSeparateWidth;

            // เว้น 50
            lTop += 50;

            // Draw Line
            ev.Graphics.DrawLine(myPen, fPageWidthLevel * 50, fPageHeightLevel * lTop, fPageWidthLevel * 250, fPageHeightLevel * lTop);
            lTop += 2;

            // เรียกค่า Lang จาก DataSet สำหรับเป็นภาษาต่างๆ 
            myClass.GetObjectFromLangDataSet(this.LangPageSmallWidth3DataSet, "Sender", m_fFontLevel, out sText, out TextInTableFont);
            // Draw Text ตรวจสอบ ผู้ส่ง
            sItem = sText;
            recTempUse = new RectangleF((fPageWidthLevel * 1), fPageHeightLevel * lTop, fPageWidthLevel * 300, fPageHeightLevel * lSeparateWidth);
            myClass.myDrawString(ev.Graphics, recTempUse, sItem, TextInTableFont, sfCenter, 1);
            lTop += lSeparateWidth;

            
            // Each receipt page is a complete document, so the next document always starts on a
            // new page. After the last one, the state returns to document 0.
            if (iCountSOut < (lSOutIDArray.Length - 1))
            {
                ev.HasMorePages = true;
                iCountLine = 0;
                iCountPage = 0;
                iCountSOut += 1;
                iCountItem = 0;
                PrintDataSet.Tables["Print"].Rows.Clear();

                this.lBranchNumber = lBranchNumberArray[iCountSOut];
                this.lSOutID = lSOutIDArray[iCountSOut];
                // The next record is loaded now, so the next PrintPage call can read its header
                // from SOutPrintDataSet straight away.
                this.GetStockOutData();
            }
            else
            {
                ev.HasMorePages = false;
                iCountLine = 0;
                iCountPage = 0;
                iCountSOut = 0;
                iCountItem = 0;
                PrintDataSet.Tables["Print"].Rows.Clear();                    

                this.lBranchNumber = lBranchNumberArray[iCountSOut];
                this.lSOutID = lSOutIDArray[iCountSOut];
                // Reloading record 0 after the last page leaves the DataSets in step with
                // iCountSOut, ready for another run of the same job.
                this.GetStockOutData();
            }
        }       
    }
}
