/*
 * Prints one or more stock adjustment documents from a SQL Server database, either straight to a
 * named printer or through a maximized preview dialog. The caller sets myClass, the parallel
 * branch-number and adjustment-ID arrays, the paper size and options, then calls Print, which
 * loads the current document and attaches one of two page handlers. On the first page of each
 * document the handler flattens the detail rows into an in-memory "Print" table of typed lines
 * (item, comment, serial or expiry). Every page then draws a header and a fixed number of those
 * lines, and the last page adds the totals. Counters and the flattened table live in fields, so
 * each PrintPage call resumes where the previous one stopped and can move on to the next document
 * by reloading data.
 */
namespace ZenviTra
{
    #region Using Directives
    using System;
    using System.Data;
    using System.Drawing;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using System.Drawing.Printing;
    using Janus.Data;
    using Microsoft.Win32;
    #endregion

    /// <summary>
    /// Holds the fonts, formats, loaded data sets and paging counters that Print,
    /// GetStockAdjustmentData and the two page handlers share; every counter is a field because
    /// each printed page is a separate event call and local variables do not survive between them.
    /// </summary>
    internal class StockAdjustmentPrint
    {
        #region Fields
        /// <summary>
        /// Must be assigned before Print is called: it supplies the connection string, the
        /// CanViewCost permission check, the feature flags, the decimal format string and the
        /// clipped drawing call used for item rows.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// The fonts are created once in the constructor and reused on every page of every document
        /// printed by this instance.
        /// </summary>
        public Font fFontLarge;
        public Font fFontLargeB;
        public Font fFontNormal;
        public Font fFontNormal2;
        public Font fFontNormal2B;
        public Font fFontNormalB;
        public Font fFontSmall;
        public Font fFontSmallB;
        public Font fFontSmall2;
        public Font fFontSmallB2;

		/// <summary>
		/// Near, Far and Center alignments give left-aligned, right-aligned and centred cells
		/// inside the RectangleF boxes passed to DrawString.
		/// </summary>
		public StringFormat sfLeft = new StringFormat();
		public StringFormat sfRight = new StringFormat();
		public StringFormat sfCenter = new StringFormat();
		/// <summary>
		/// Receives the "StockAdjust" header table (document number, date, add/remove totals and
		/// values, comment, officer name); the page handlers read only Rows[0] of it.
		/// </summary>
		public DataSet StockAdjustPrintDataSet = new DataSet();
		/// <summary>
		/// Receives the "StockAdjustD" detail lines of the current document, one row per Item, with
		/// product, color and size names joined in.
		/// </summary>
		public DataSet StockAdjustDPrintDataSet = new DataSet();
		/// <summary>
		/// Receives the "StockAdjustSN" serial rows of the current document; each is linked to its
		/// detail line through the Item column when the Print table is built.
		/// </summary>
		public DataSet StockAdjustSNPrintDataSet = new DataSet();
		/// <summary>
		/// Receives the "StockAdjustExpire" rows, each with an expiry value and a Number, linked to
		/// detail lines through Item like the serial rows.
		/// </summary>
		public DataSet StockAdjustExpirePrintDataSet = new DataSet();
		/// <summary>
		/// Holds the single "Print" table of preformatted lines; an empty table is how a page
		/// handler knows it is on the first page of a document and must rebuild the lines.
		/// </summary>
		public DataSet PrintDataSet = new DataSet();
		/// <summary>
		/// Connection and command for the three detail queries; they are kept in fields and the
		/// connection is closed again before GetStockAdjustmentData returns.
		/// </summary>
		public SqlConnection scMyConnectionP;
		public SqlCommand scmyCommandP;
        /// <summary>
        /// Snapshot of the detail rows sorted by Item, built at the end of each data load and
        /// walked in order when the Print table is filled.
        /// </summary>
        public DataRow[] drStockAdjustDRow = null;

		/// <summary>
		/// Parallel arrays indexed by iCountStockAdjust: element i of each gives the key of the
		/// i-th document to print, so both must have the same length and at least one element,
		/// because Print reads index 0 on a fresh instance.
		/// </summary>
		public long[] lBranchNumberArray;
		public long[] lStockAdjustIDArray;
        
		/// <summary>
		/// iCountStockAdjust picks the current document; iCountLine is the slot on the current
		/// page; iCountItem is the next Print row to draw and carries over between pages;
		/// iCountPage numbers pages within one document and restarts at each document.
		/// </summary>
		public int iCountStockAdjust = 0;
		public int iCountLine = 0;
		public int iCountItem = 0;
		public int iCountPage = 0;
		/// <summary>
		/// Selects the layout in Print: 2 attaches the short-page handler and 3 the tall-page
		/// handler; for any other value no PrintPage handler is attached.
		/// </summary>
		public int iPaperSize = 0;
		/// <summary>
		/// Indent in grid units; it shrinks the band used to fit serial or expiry entries (810 - 20
		/// = 790) and shifts those lines right (45 + 20 = 65).
		/// </summary>
		public int iParagraphWidth = 20;

		/// <summary>
		/// Gap in grid units added after each entry when working out how many serial or expiry
		/// entries fit on one line; iMaxSNPerLine is recomputed on the first page of each document
		/// and is never below 1.
		/// </summary>
		public int iSNGapWidth = 15;
		public int iMaxSNPerLine = 0;

		/// <summary>
		/// When false, the Print table gets only item and comment lines, and no serial or expiry
		/// lines are added even if such rows were loaded.
		/// </summary>
		public bool bPrintSerialNumber = false;
        /// <summary>
        /// Set by GetStockAdjustmentData when any stock, counted or adjusted quantity of the
        /// document is not a whole number; it then applies to every quantity and both quantity
        /// totals of that document.
        /// </summary>
        private bool bPrintNumberAsDecimal = false;
        /// <summary>
        /// Refreshed on each Print call; when false the cost heading, each line's buy price and
        /// both value totals are left off the page.
        /// </summary>
        private bool m_bCanViewCost = false;

        /// <summary>
        /// Key of the document being loaded or printed; both values are bound as query parameters
        /// and the branch number is also printed in the document number.
        /// </summary>
        public long lBranchNumber = 0;
        public long lStockAdjustID = 0;
        public long lStockAdjustDocNumber = 0;
        /// <summary>
        /// Filled from the Branch row of the current branch; if that query returns no row they keep
        /// whatever values an earlier load left in them.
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
        #endregion

		#region StockAdjustmentPrint
        /// <summary>
        /// Builds the fonts, the three alignments and the empty "Print" table, so the instance is
        /// ready once the caller has set myClass and the key arrays.
        /// </summary>
        public StockAdjustmentPrint()
        {
            // Font
            fFontNormal = new Font("AngsanaUPC", 16);
            fFontNormal2 = new Font("AngsanaUPC", 13);
            fFontNormal2B = new Font("AngsanaUPC", 13, FontStyle.Bold);
            fFontNormalB = new Font("AngsanaUPC", 16, FontStyle.Bold);

            fFontSmall = new Font("AngsanaUPC", 12);
            fFontSmallB = new Font("AngsanaUPC", 12, FontStyle.Bold);

            fFontLarge = new Font("AngsanaUPC", 25);
            fFontLargeB = new Font("AngsanaUPC", 25, FontStyle.Bold);

            fFontSmall2 = new Font("AngsanaUPC", 13);
            fFontSmallB2 = new Font("AngsanaUPC", 13, FontStyle.Bold);

            // StringFormat
            sfLeft.Alignment = StringAlignment.Near;
            // StringAlignment.Far right-aligns in left-to-right text, which keeps quantity and
            // price columns lined up on their right edges.
            sfRight.Alignment = StringAlignment.Far;
            sfCenter.Alignment = StringAlignment.Center;

            // PrintDataSet
            InitPrintDataSet();
        }

        /// <summary>
        /// Creates the "Print" table with an Int32 LineType and string columns only, so every value
        /// is already formatted when stored and drawing only trims and places text. LineType 1 is
        /// an item line, 2 a line comment and 3 a line of tab-separated serials or expiries held in
        /// ProductName. It runs once from the constructor; adding a second table named "Print" to
        /// the same DataSet would throw a DuplicateNameException.
        /// </summary>
        private void InitPrintDataSet()
        {
            DataTable dtTacle = new DataTable("Print");
            PrintDataSet.Tables.Add(dtTacle);
            DataColumn dcColumn;
            // LineType
            dcColumn = new DataColumn();
            // Type.GetType("System.Int32") resolves to the same type as typeof(int), so LineType
            // values come back as boxed ints.
            dcColumn.DataType = System.Type.GetType("System.Int32");
            dcColumn.ColumnName = "LineType";
            dtTacle.Columns.Add(dcColumn);
            // Item
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "Item";
            dtTacle.Columns.Add(dcColumn);
            // ProductCode
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "ProductCode";
            dtTacle.Columns.Add(dcColumn);
            // Barcode
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "Barcode";
            dtTacle.Columns.Add(dcColumn);
            // ProductName
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "ProductName";
            dtTacle.Columns.Add(dcColumn);
            // ProductColorName
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "ProductColorName";
            dtTacle.Columns.Add(dcColumn);
            // ProductSizeName
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "ProductSizeName";
            dtTacle.Columns.Add(dcColumn);
            // NumStock
            dcColumn = new DataColumn();
            // Quantities and prices are stored as text because the number format is chosen once
            // per document, from the decimal flag, before the rows are written.
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "NumStock";
            dtTacle.Columns.Add(dcColumn);
            // SUnitStock
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "SUnitStock";
            dtTacle.Columns.Add(dcColumn);
            // NumCount
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "NumCount";
            dtTacle.Columns.Add(dcColumn);
            // LUnitCount
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "LUnitCount";
            dtTacle.Columns.Add(dcColumn);
            // NumAdjust
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "NumAdjust";
            dtTacle.Columns.Add(dcColumn);
            // SUnitAdjust
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "SUnitAdjust";
            dtTacle.Columns.Add(dcColumn);
            // BuyPrice
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "BuyPrice";
            dtTacle.Columns.Add(dcColumn);
            // Comment
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "Comment";
            dtTacle.Columns.Add(dcColumn);
        }
        #endregion
        
        #region Print
        public long m_lPageWidth = 0;
        public long m_lPageHeight = 0;
        public string m_strPrinterName = "";
        /// <summary>
        /// m_strPrinterName goes to PrinterSettings.PrinterName; m_bPrintPreview decides between a
        /// modal preview window and sending the pages straight to the printer.
        /// </summary>
        public bool m_bPrintPreview = false;
        /// <summary>
        /// Entry point; requires myClass and both key arrays to be set, and starts at index
        /// iCountStockAdjust, which is 0 on a new instance and is reset to 0 after a complete run.
        /// </summary>
        public void Print()
        {
            // Prepare for Print
            StandardPrintController oStandardPrintController = new StandardPrintController();
            // A new PrintDocument is created on every call and disposed at the end, so PrintPage
            // subscriptions from earlier calls cannot pile up and draw a document twice.
            PrintDocument oPrintDocument = new PrintDocument();
            // Loads the key of the current document before GetStockAdjustmentData runs further
            // down, because that loader reads lBranchNumber and lStockAdjustID directly.
            lBranchNumber = lBranchNumberArray[iCountStockAdjust];
            lStockAdjustID = lStockAdjustIDArray[iCountStockAdjust];
            // oPrintDocument
            oPrintDocument.PrinterSettings.PrinterName = m_strPrinterName;
            // Page generation runs through StandardPrintController instead of the default
            // controller that a new PrintDocument would otherwise use.
            oPrintDocument.PrintController = oStandardPrintController;
            // Management permission
            m_bCanViewCost = myClass.GetAccessLevelAllow("CanViewCost");
            // Data
            GetStockAdjustmentData();
            // Print
            if (iPaperSize == 2)
            {
                // Short layout: a logical grid of 901 x 551 units with 15 detail lines per page.
                oPrintDocument.PrintPage += new PrintPageEventHandler(PD_PrintPage9x55);
            }
            else if (iPaperSize == 3)
            {
                // Tall layout: a logical grid of 901 x 1101 units with 37 detail lines per page.
                oPrintDocument.PrintPage += new PrintPageEventHandler(PD_PrintPage9x11);
            }

            // Any exception thrown by ShowDialog or Print, including ones raised while pages are
            // drawn, is shown in a warning box and not rethrown, so the caller gets no error
            // signal.
            try
            {
                if (m_bPrintPreview)
                {
                    // The preview dialog is modal and maximized; ShowDialog returns only after the
                    // user closes it.
                    PrintPreviewDialog oPrintPreviewDialog = new PrintPreviewDialog();
                    oPrintPreviewDialog.Document = oPrintDocument;
                    oPrintPreviewDialog.WindowState = FormWindowState.Maximized;
                    oPrintPreviewDialog.ShowDialog();
                }
                else
                {
                    // Print raises PrintPage repeatedly until a handler leaves HasMorePages false,
                    // so one call can print every document in the arrays.
                    oPrintDocument.Print();
                }
            }
            catch (Exception PrintException)
            {
                // Exception Message
                MessageBox.Show(PrintException.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Disposal runs after the try/catch, so the document is released even when printing
            // failed and the message box was shown.
            if (oPrintDocument != null)
            {
                oPrintDocument.Dispose();
                oPrintDocument = null;
            }
        }

        /// <summary>
        /// Loads the branch details, header, detail lines, serials and expiries for the current
        /// lBranchNumber and lStockAdjustID, then decides the number format and builds the sorted
        /// detail array. Print calls it once and the page handlers call it again at the end of each
        /// document. Every DataSet is cleared before it is filled, so only the current document's
        /// rows remain.
        /// </summary>
        private void GetStockAdjustmentData()
        {
            SqlConnection scMyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand scmyCommand = scMyConnection.CreateCommand();
            // This first connection serves the branch query and the header query and is closed
            // before the detail queries open their own connection.
            scMyConnection.Open();

            // Only @BranchNumber is bound here; @StockAdjustID is added to the same command after
            // the reader closes, because the header query reuses this command and needs both
            // parameters.
            scmyCommand.CommandText = "SELECT Name,BranchName,Address,Tel,TaxCode,Fax FROM Branch WHERE BranchNumber = @BranchNumber";
            scmyCommand.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
            SqlDataReader sdrMyDataReader = scmyCommand.ExecuteReader();
            // If several rows match, the last one read sets the fields; GetString throws on a NULL
            // value, so all six columns must be non-NULL for the branch.
            while (sdrMyDataReader.Read())
            {
                sShopName = sdrMyDataReader.GetString(0).TrimEnd();
                sBranchName = sdrMyDataReader.GetString(1).TrimEnd();
                sShopAddress = sdrMyDataReader.GetString(2).TrimEnd();
                sShopTel = sdrMyDataReader.GetString(3).TrimEnd();
                sShopTaxCode = sdrMyDataReader.GetString(4).TrimEnd();
                sShopFax = sdrMyDataReader.GetString(5).TrimEnd();
            }
            // The reader has to be closed before the same command is run again through the
            // adapter, because a connection without multiple active result sets allows only one
            // open reader.
            sdrMyDataReader.Close();

            // Get StockAdjust
            scmyCommand.CommandText = "SELECT StockAdjust.DocNumber,StockAdjust.DateTime,StockAdjust.TotalNumAdd,StockAdjust.TotalNumRemove,StockAdjust.TotalValueAdd,StockAdjust.TotalValueRemove,"
            + "RTRIM(StockAdjust.Comment) AS 'Comment',RTRIM(Officer.Name) AS 'COName' FROM StockAdjust LEFT OUTER JOIN Officer ON StockAdjust.CONumber = Officer.OfficerNumber WHERE StockAdjust.BranchNumber = "
            + "@BranchNumber AND StockAdjust.ID = @StockAdjustID";
            // The header query uses a LEFT OUTER JOIN to Officer, so a document without a matching
            // officer still returns a row; its NULL COName later becomes an empty name through
            // Convert.ToString.
            scmyCommand.Parameters.AddWithValue("@StockAdjustID", lStockAdjustID);
            SqlDataAdapter sdaMyDataAdapter = new SqlDataAdapter();
            sdaMyDataAdapter.SelectCommand = scmyCommand;
            // Clearing first stops rows of an earlier document from staying next to the new ones;
            // the handlers read only Rows[0], which must belong to the current document.
            StockAdjustPrintDataSet.Clear();
            // Fill creates the "StockAdjust" table on first use and adds the rows to it on later
            // calls.
            sdaMyDataAdapter.Fill(StockAdjustPrintDataSet, "StockAdjust");
            sdaMyDataAdapter.Dispose();
            scMyConnection.Close();

            // Get StockAdjustD
            scMyConnectionP = new SqlConnection(myClass.ConnectionString);
            scmyCommandP = scMyConnectionP.CreateCommand();
            scmyCommandP.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
            scmyCommandP.Parameters.AddWithValue("@StockAdjustID", lStockAdjustID);
            scMyConnectionP.Open();
            // Rows come back in Item order; the LEFT OUTER JOINs keep lines whose product, color
            // or size row is missing, and the NULL names that result are turned into empty text
            // when the Print table is built.
            scmyCommandP.CommandText = "SELECT StockAdjustD.Item,StockAdjustD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',"
                + "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',StockAdjustD.NumStock,RTRIM(StockAdjustD.SUnitStock) AS 'SUnitStock',StockAdjustD.NumCount,RTRIM(StockAdjustD.LUnitCount) AS 'LUnitCount',"
                + "StockAdjustD.NumAdjust,RTRIM(StockAdjustD.SUnitAdjust) AS 'SUnitAdjust',StockAdjustD.BuyPrice,RTRIM(StockAdjustD.Comment) AS 'Comment' FROM StockAdjustD "
                + " LEFT OUTER JOIN Product ON Product.PN = StockAdjustD.PN "
                + " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID "
                + " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                + " WHERE StockAdjustD.BranchNumber = @BranchNumber AND StockAdjustD.ID = @StockAdjustID ORDER BY StockAdjustD.Item ASC";
            sdaMyDataAdapter = new SqlDataAdapter();
            sdaMyDataAdapter.SelectCommand = scmyCommandP;
            StockAdjustDPrintDataSet.Clear();
            // Fills "StockAdjustD", the source of the sorted snapshot and of the decimal-format
            // scan below.
            sdaMyDataAdapter.Fill(StockAdjustDPrintDataSet, "StockAdjustD");
            sdaMyDataAdapter.Dispose();

            // Get StockAdjustSN
            scmyCommandP.CommandText = "SELECT StockAdjustSN.Item,StockAdjustSN.PN,RTRIM(StockAdjustSN.SN) AS 'SN' FROM StockAdjustSN "
                + " WHERE StockAdjustSN.BranchNumber = @BranchNumber AND StockAdjustSN.ID = @StockAdjustID ORDER BY StockAdjustSN.PN ASC";
            // Serials are sorted by PN here; when the Print table is built they are selected again
            // per Item and sorted by SN.
            sdaMyDataAdapter = new SqlDataAdapter();
            sdaMyDataAdapter.SelectCommand = scmyCommandP;
            StockAdjustSNPrintDataSet.Clear();
            sdaMyDataAdapter.Fill(StockAdjustSNPrintDataSet, "StockAdjustSN");
            sdaMyDataAdapter.Dispose();

            // Get StockAdjustExpire
            scmyCommandP.CommandText = "SELECT StockAdjustExpire.Item,StockAdjustExpire.PN,RTRIM(StockAdjustExpire.Expire) AS 'Expire',StockAdjustExpire.Number FROM StockAdjustExpire "
                + " WHERE StockAdjustExpire.BranchNumber = @BranchNumber AND StockAdjustExpire.ID = @StockAdjustID ORDER BY StockAdjustExpire.PN ASC";
            // Expire comes back trimmed, and the page handlers turn it back into a date with
            // Convert.ToDateTime before formatting it as a short date.
            sdaMyDataAdapter = new SqlDataAdapter();
            sdaMyDataAdapter.SelectCommand = scmyCommandP;
            StockAdjustExpirePrintDataSet.Clear();
            sdaMyDataAdapter.Fill(StockAdjustExpirePrintDataSet, "StockAdjustExpire");
            sdaMyDataAdapter.Dispose();
            // The second connection is closed once all three detail sets are filled; the DataSets
            // stay usable offline.
            scMyConnectionP.Close();
            
            // Select print as decimal ?
            bPrintNumberAsDecimal = false;
            // One non-integer value anywhere switches the whole document to decimals: with
            // NumStock 12 on one line and NumCount 10.5 on another, every quantity, the 12
            // included, is printed with the decimal format string from myClass.
            for (int iStockAdjustDRow = 0; iStockAdjustDRow < StockAdjustDPrintDataSet.Tables["StockAdjustD"].Rows.Count; iStockAdjustDRow++)
            {
                if (myClass.IsInteger(Convert.ToDecimal(StockAdjustDPrintDataSet.Tables["StockAdjustD"].Rows[iStockAdjustDRow]["NumStock"])) == false)
                {
                    bPrintNumberAsDecimal = true;
                }
                if (myClass.IsInteger(Convert.ToDecimal(StockAdjustDPrintDataSet.Tables["StockAdjustD"].Rows[iStockAdjustDRow]["NumCount"])) == false)
                {
                    bPrintNumberAsDecimal = true;
                }
                if (myClass.IsInteger(Convert.ToDecimal(StockAdjustDPrintDataSet.Tables["StockAdjustD"].Rows[iStockAdjustDRow]["NumAdjust"])) == false)
                {
                    bPrintNumberAsDecimal = true;
                }
            }

            // An empty filter selects every row and "Item ASC" sorts them; the resulting array is
            // what the page handlers walk when they build the Print table.
            drStockAdjustDRow = StockAdjustDPrintDataSet.Tables["StockAdjustD"].Select("", "Item ASC");
        }

        /// <summary>
        /// Draws one page of the short layout. On a document's first page it builds the Print table
        /// from the loaded data; on every page it draws the header and up to 15 lines starting at
        /// iCountItem; on the last page it draws the totals and moves on to the next document or
        /// resets the state.
        /// </summary>
        private void PD_PrintPage9x55(object sender, PrintPageEventArgs ev)
        {
            long lPN;
            bool bToContinue;
            float fCanvas_Width;
            float fCanvas_Height;
            string sPrint = "";
            string sItem = "";
            string sProductCode = "";
            string sBarcode = "";
            string sProductName = "";
            string sProductColorName = "";
            string sProductSizeName = "";
            string sNumStock = "";
            string sSUnitStock = "";
            string sNumCount = "";
            string sLUnitCount = "";
            string sNumAdjust = "";
            string sSUnitAdjust = "";
            string sBuyPrice = "";
            string sComment = "";
            SizeF sFont;
            Pen penLine = new Pen(Color.Black, 1);
            DateTime dtsPrintDate = DateTime.Now;
            // Number of detail slots per page; it also drives the page count and the stop test of
            // the drawing loop.
            int iLineShow = 15;
            int iTotalWidth = 0;
            int iSNSection = 0;
            string sSNText = "";
            int iXTemp = 0;
            int iYTemp = 0;
            long lLineType = 0;
            long lPageMax = 0;
            long lLineF = 0;
            int iXEachSN = 0;
            string sSN = "";
            float fSNHeight = 0;
            DataRow drPrintDataSetRow = null;
            DataRow[] drSNDataSetRow = null;
            string sName = "";
            long lDocNumber = 0;
            string sComments = "";
            decimal deTotalNumAdd;
            decimal deTotalNumRemove;
            decimal deTotalValueAdd;
            decimal deTotalValueRemove;
            decimal deBuyPrice;
            string sExpiredColor = "";
            // Get Width and Height
            fCanvas_Width = ev.Graphics.VisibleClipBounds.Width / 901;
            fCanvas_Height = ev.Graphics.VisibleClipBounds.Height / 551;
            // iLineF
            lLineF = iLineShow;

            // Width in grid units of the band that serial or expiry entries must fit into, reduced
            // by the indent, giving 790 with the default indent of 20.
            iTotalWidth = 810;
            iTotalWidth = iTotalWidth - iParagraphWidth;

            // The Print table is empty only on the first page of a document, because the
            // document-end code clears it; later pages reuse the built table and continue from
            // iCountItem.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                // Serial Number width
                if (myClass.bCanUseSerial)
                {
                    // fSNHeight holds the widest measured text width in device units, taken over
                    // all serial rows of the document, not only those printed.
                    fSNHeight = 0;
                    for (int iSerialNumberDataRow = 0; iSerialNumberDataRow < StockAdjustSNPrintDataSet.Tables["StockAdjustSN"].Rows.Count; iSerialNumberDataRow++)
                    {
                        sSN = Convert.ToString(StockAdjustSNPrintDataSet.Tables["StockAdjustSN"].Rows[iSerialNumberDataRow]["SN"]).TrimEnd();
                        sFont = ev.Graphics.MeasureString(sSN, fFontNormal2);
                        if (fSNHeight < sFont.Width)
                        {
                            fSNHeight = sFont.Width;
                        }
                    }
                    // With no serial rows the width stays 0 and is set to 1, so the per-line
                    // calculation still has a positive entry width.
                    if (fSNHeight == 0)
                    {
                        fSNHeight = 1;
                    }
                }
                else
                {
                    // When the serial feature is off, the expiry labels are measured in the same
                    // "[date (number)]" form used later, so the measured width matches the text
                    // that will be drawn.
                    fSNHeight = 0;
                    for (int i = 0; i < StockAdjustExpirePrintDataSet.Tables["StockAdjustExpire"].Rows.Count; i++)
                    {
                        sExpiredColor = "[" + Convert.ToDateTime(StockAdjustExpirePrintDataSet.Tables["StockAdjustExpire"].Rows[i]["Expire"]).ToShortDateString()
                        + " (" + Convert.ToDecimal(StockAdjustExpirePrintDataSet.Tables["StockAdjustExpire"].Rows[i]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")]";
                        sFont = ev.Graphics.MeasureString(sExpiredColor, fFontNormal2);
                        if (fSNHeight < sFont.Width)
                        {
                            fSNHeight = sFont.Width;
                        }
                    }
                    // Both branches end with a positive width for the per-line count: with scale
                    // 1, a widest entry of 110 and the gap of 15, iMaxSNPerLine = 790 / 125 =
                    // 6.32, truncated to 6, and never less than 1.
                    if (fSNHeight == 0)
                    {
                        fSNHeight = 1;
                    }
                }
                // iMaxSerialNumberCanPrintPerLine
                iMaxSNPerLine = Math.Max(1, (int)((iTotalWidth * fCanvas_Width) / (fSNHeight + (iSNGapWidth * fCanvas_Width))));

                // PrintDataSet.Tables["Print"]
                for (int iCount = 0; iCount < drStockAdjustDRow.Length; iCount++)
                {
                    /* ------------------ 1st Line ------------------ */
                    sItem = Convert.ToInt32(drStockAdjustDRow[iCount]["Item"]).ToString();
                    // sItem, set just above from Item as a plain integer string such as "3", is
                    // used further down as the filter value that matches serial and expiry rows to
                    // this detail line.
                    lPN = Convert.ToInt32(drStockAdjustDRow[iCount]["PN"]);
                    sProductCode = Convert.ToString(drStockAdjustDRow[iCount]["ProductCode"]).TrimEnd();
                    sBarcode = Convert.ToString(drStockAdjustDRow[iCount]["Barcode"]).TrimEnd();
                    sProductName = Convert.ToString(drStockAdjustDRow[iCount]["ProductName"]).TrimEnd();
                    // The left joins in the detail query can leave color and size NULL; such
                    // values become empty strings so the name suffixes are skipped when the line
                    // is drawn.
                    if ((drStockAdjustDRow[iCount]["ProductColorName"]) != DBNull.Value)
                    {
                        sProductColorName = Convert.ToString(drStockAdjustDRow[iCount]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        sProductColorName = "";
                    }
                    if ((drStockAdjustDRow[iCount]["ProductSizeName"]) != DBNull.Value)
                    {
                        sProductSizeName = Convert.ToString(drStockAdjustDRow[iCount]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        sProductSizeName = "";
                    }
                    // deTotalNumAdd briefly holds this line's NumAdjust to drive the blanking and
                    // price rules below; it is overwritten with the document total before the
                    // totals are printed.
                    deTotalNumAdd = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumAdjust"]);
                    // The format follows the document-wide flag, so all lines of one document show
                    // quantities the same way.
                    if (bPrintNumberAsDecimal == true)
                    {
                        sNumStock = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumStock"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        sNumCount = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumCount"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        sNumAdjust = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumAdjust"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        sNumStock = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumStock"]).ToString("#,##0");
                        sNumCount = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumCount"]).ToString("#,##0");
                        sNumAdjust = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumAdjust"]).ToString("#,##0");
                    }
                    // A zero adjustment leaves the adjust column blank instead of printing "0", so
                    // only lines that changed stock show an adjusted amount.
                    if (deTotalNumAdd == 0)
                    {
                        sNumAdjust = "";
                    }
                    sSUnitStock = Convert.ToString(drStockAdjustDRow[iCount]["SUnitStock"]).TrimEnd();
                    sLUnitCount = Convert.ToString(drStockAdjustDRow[iCount]["LUnitCount"]).TrimEnd();
                    sSUnitAdjust = Convert.ToString(drStockAdjustDRow[iCount]["SUnitAdjust"]).TrimEnd();
                    deBuyPrice = Convert.ToDecimal(drStockAdjustDRow[iCount]["BuyPrice"]);
                    // The buy price is shown only for increases: NumAdjust 5 shows the price,
                    // while NumAdjust -2 prints "-2" in the adjust column and leaves the price
                    // blank.
                    if (deTotalNumAdd > 0)
                    {
                        sBuyPrice = deBuyPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        sBuyPrice = "";
                    }
                    sComment = Convert.ToString(drStockAdjustDRow[iCount]["Comment"]).TrimEnd();

                    // The type 1 row keeps color and size in their own columns; the drawing loop
                    // appends them to the name only when the color-and-size feature is on.
                    drPrintDataSetRow = PrintDataSet.Tables["Print"].NewRow();
                    drPrintDataSetRow["LineType"] = 1;
                    drPrintDataSetRow["Item"] = sItem;
                    drPrintDataSetRow["ProductCode"] = sProductCode;
                    drPrintDataSetRow["Barcode"] = sBarcode;
                    drPrintDataSetRow["ProductName"] = sProductName;
                    drPrintDataSetRow["ProductColorName"] = sProductColorName;
                    drPrintDataSetRow["ProductSizeName"] = sProductSizeName;
                    drPrintDataSetRow["NumStock"] = sNumStock;
                    drPrintDataSetRow["SUnitStock"] = sSUnitStock;
                    drPrintDataSetRow["NumCount"] = sNumCount;
                    drPrintDataSetRow["LUnitCount"] = sLUnitCount;
                    drPrintDataSetRow["NumAdjust"] = sNumAdjust;
                    drPrintDataSetRow["SUnitAdjust"] = sSUnitAdjust;
                    drPrintDataSetRow["BuyPrice"] = sBuyPrice;
                    PrintDataSet.Tables["Print"].Rows.Add(drPrintDataSetRow);

                    /* ------------------ 2nd Line ------------------ */
                    if (sComment != "")
                    {
                        // A line comment gets its own type 2 row directly after its item, with the
                        // text carried in ProductName; it takes one page slot like any other row.
                        drPrintDataSetRow = PrintDataSet.Tables["Print"].NewRow();
                        drPrintDataSetRow["LineType"] = 2;
                        drPrintDataSetRow["Item"] = "";
                        drPrintDataSetRow["ProductCode"] = "";
                        drPrintDataSetRow["Barcode"] = "";
                        drPrintDataSetRow["ProductName"] = sComment;
                        drPrintDataSetRow["ProductColorName"] = "";
                        drPrintDataSetRow["ProductSizeName"] = "";
                        drPrintDataSetRow["NumStock"] = "";
                        drPrintDataSetRow["SUnitStock"] = "";
                        drPrintDataSetRow["NumCount"] = "";
                        drPrintDataSetRow["LUnitCount"] = "";
                        drPrintDataSetRow["NumAdjust"] = "";
                        drPrintDataSetRow["SUnitAdjust"] = "";
                        drPrintDataSetRow["BuyPrice"] = "";
                        PrintDataSet.Tables["Print"].Rows.Add(drPrintDataSetRow);
                    }

                    /* ---------------- 3rd - Line ------------------ */
                    if (bPrintSerialNumber)
                    {

                        // Serials and expiries are alternatives: serials are used when the serial
                        // feature is on, and expiries only when it is off and the expiry feature
                        // is on.
                        if (myClass.bCanUseSerial)
                        {
                            if (StockAdjustSNPrintDataSet.Tables["StockAdjustSN"].Rows.Count > 0)
                            {
                                // The filter compares Item with the integer text in sItem, and the
                                // matching serials come back sorted by SN.
                                drSNDataSetRow = StockAdjustSNPrintDataSet.Tables["StockAdjustSN"].Select("Item = " + sItem, "SN ASC");
                                iXEachSN = 0;
                                sSNText = "";
                                // Serials are packed iMaxSNPerLine to a row with tabs between
                                // them: with a limit of 3 and serials A to G the rows are
                                // "A\tB\tC", "D\tE\tF" and "G".
                                for (int iStockAdjustSNRow = 0; iStockAdjustSNRow < drSNDataSetRow.Length; iStockAdjustSNRow++)
                                {
                                    sSN = Convert.ToString(drSNDataSetRow[iStockAdjustSNRow]["SN"]).TrimEnd();
                                    if (iXEachSN < iMaxSNPerLine)
                                    {
                                        if (sSNText != "")
                                        {
                                            sSNText = sSNText + "\t";
                                        }
                                        sSNText = sSNText + sSN;
                                        iXEachSN++;
                                    }
                                    else
                                    {
                                        drPrintDataSetRow = PrintDataSet.Tables["Print"].NewRow();
                                        drPrintDataSetRow["LineType"] = 3;
                                        drPrintDataSetRow["Item"] = "";
                                        drPrintDataSetRow["ProductCode"] = "";
                                        drPrintDataSetRow["Barcode"] = "";
                                        drPrintDataSetRow["ProductName"] = sSNText;
                                        drPrintDataSetRow["ProductColorName"] = "";
                                        drPrintDataSetRow["ProductSizeName"] = "";
                                        drPrintDataSetRow["NumStock"] = "";
                                        drPrintDataSetRow["SUnitStock"] = "";
                                        drPrintDataSetRow["NumCount"] = "";
                                        drPrintDataSetRow["LUnitCount"] = "";
                                        drPrintDataSetRow["NumAdjust"] = "";
                                        drPrintDataSetRow["SUnitAdjust"] = "";
                                        drPrintDataSetRow["BuyPrice"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(drPrintDataSetRow);
                                        iXEachSN = 0;
                                        sSNText = "";
                                        // Stepping the index back makes the serial that did not
                                        // fit be read again as the first entry of the next row;
                                        // because the count was just reset to 0 and the limit is
                                        // at least 1, it always fits on the retry.
                                        iStockAdjustSNRow = iStockAdjustSNRow - 1;
                                    }
                                }
                                // Writes out the last, partly filled row; without it the final
                                // serials of each item, for example "G" above, would be lost.
                                if (sSNText != "")
                                {
                                    drPrintDataSetRow = PrintDataSet.Tables["Print"].NewRow();
                                    drPrintDataSetRow["LineType"] = 3;
                                    drPrintDataSetRow["Item"] = "";
                                    drPrintDataSetRow["ProductCode"] = "";
                                    drPrintDataSetRow["Barcode"] = "";
                                    drPrintDataSetRow["ProductName"] = sSNText;
                                    drPrintDataSetRow["ProductColorName"] = "";
                                    drPrintDataSetRow["ProductSizeName"] = "";
                                    drPrintDataSetRow["NumStock"] = "";
                                    drPrintDataSetRow["SUnitStock"] = "";
                                    drPrintDataSetRow["NumCount"] = "";
                                    drPrintDataSetRow["LUnitCount"] = "";
                                    drPrintDataSetRow["NumAdjust"] = "";
                                    drPrintDataSetRow["SUnitAdjust"] = "";
                                    drPrintDataSetRow["BuyPrice"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(drPrintDataSetRow);
                                    iXEachSN = 0;
                                    sSNText = "";
                                }
                            }
                        }
                        // Expire
                        else if (myClass.bCanUseProductExpire)
                        {
                            // The expiry branch packs labels exactly like the serial branch, with
                            // the matching rows sorted by Expire.
                            if (StockAdjustExpirePrintDataSet.Tables["StockAdjustExpire"].Rows.Count > 0)
                            {
                                drSNDataSetRow = StockAdjustExpirePrintDataSet.Tables["StockAdjustExpire"].Select("Item = " + sItem, "Expire ASC");
                                iXEachSN = 0;
                                sSNText = "";
                                for (int iStockAdjustExpireRow = 0; iStockAdjustExpireRow < drSNDataSetRow.Length; iStockAdjustExpireRow++)
                                {
                                    // Each label shows the expiry as a short date followed by its
                                    // Number in the decimal format, both inside brackets.
                                    sExpiredColor = "[" + Convert.ToDateTime(drSNDataSetRow[iStockAdjustExpireRow]["Expire"]).ToShortDateString()
                                    + " (" + Convert.ToDecimal(drSNDataSetRow[iStockAdjustExpireRow]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")]";
                                    if (iXEachSN < iMaxSNPerLine)
                                    {
                                        if (sSNText != "")
                                        {
                                            sSNText = sSNText + "\t";
                                        }
                                        sSNText = sSNText + sExpiredColor;
                                        iXEachSN++;
                                    }
                                    else
                                    {
                                        drPrintDataSetRow = PrintDataSet.Tables["Print"].NewRow();
                                        drPrintDataSetRow["LineType"] = 3;
                                        drPrintDataSetRow["Item"] = "";
                                        drPrintDataSetRow["ProductCode"] = "";
                                        drPrintDataSetRow["Barcode"] = "";
                                        drPrintDataSetRow["ProductName"] = sSNText;
                                        drPrintDataSetRow["ProductColorName"] = "";
                                        drPrintDataSetRow["ProductSizeName"] = "";
                                        drPrintDataSetRow["NumStock"] = "";
                                        drPrintDataSetRow["SUnitStock"] = "";
                                        drPrintDataSetRow["NumCount"] = "";
                                        drPrintDataSetRow["LUnitCount"] = "";
                                        drPrintDataSetRow["NumAdjust"] = "";
                                        drPrintDataSetRow["SUnitAdjust"] = "";
                                        drPrintDataSetRow["BuyPrice"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(drPrintDataSetRow);
                                        iXEachSN = 0;
                                        sSNText = "";
                                        // Same reprocessing step as for serials: the label that
                                        // did not fit starts the next row.
                                        iStockAdjustExpireRow = iStockAdjustExpireRow - 1;
                                    }
                                }
                                // Writes out the remaining expiry labels of the item as a final,
                                // shorter row.
                                if (sSNText != "")
                                {
                                    drPrintDataSetRow = PrintDataSet.Tables["Print"].NewRow();
                                    drPrintDataSetRow["LineType"] = 3;
                                    drPrintDataSetRow["Item"] = "";
                                    drPrintDataSetRow["ProductCode"] = "";
                                    drPrintDataSetRow["Barcode"] = "";
                                    drPrintDataSetRow["ProductName"] = sSNText;
                                    drPrintDataSetRow["ProductColorName"] = "";
                                    drPrintDataSetRow["ProductSizeName"] = "";
                                    drPrintDataSetRow["NumStock"] = "";
                                    drPrintDataSetRow["SUnitStock"] = "";
                                    drPrintDataSetRow["NumCount"] = "";
                                    drPrintDataSetRow["LUnitCount"] = "";
                                    drPrintDataSetRow["NumAdjust"] = "";
                                    drPrintDataSetRow["SUnitAdjust"] = "";
                                    drPrintDataSetRow["BuyPrice"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(drPrintDataSetRow);
                                    iXEachSN = 0;
                                    sSNText = "";
                                }
                            }
                        }
                    }
                }
            }
            // Page
            if (lLineF != 0)
            {
                // Page count is the number of rows divided by the slots per page, rounded up: 40
                // rows at 15 per page give 40 / 15 = 2 with remainder 10, so 3 pages.
                lPageMax = (int)(PrintDataSet.Tables["Print"].Rows.Count / lLineF);

                if (PrintDataSet.Tables["Print"].Rows.Count % lLineF > 0)
                {
                    lPageMax = lPageMax + 1;
                }
            }
            else
            {
                // Fallback used only when lLineF is zero, which would otherwise cause a division
                // by zero.
                lPageMax = 1;
            }

            // Header
            dtsPrintDate = Convert.ToDateTime(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["DateTime"]);
            // The header values come from Rows[0], so the header query must have returned a row
            // for the current document.
            lDocNumber = Convert.ToInt32(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["DocNumber"]);
            sComments = Convert.ToString(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["Comment"]).TrimEnd();
            sName = Convert.ToString(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["COName"]).TrimEnd();
            deTotalNumAdd = Convert.ToDecimal(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["TotalNumAdd"]);
            deTotalNumRemove = Convert.ToDecimal(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["TotalNumRemove"]);
            deTotalValueAdd = Convert.ToDecimal(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["TotalValueAdd"]);
            deTotalValueRemove = Convert.ToDecimal(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["TotalValueRemove"]);

            sPrint = "ใบปรับจำนวนสินค้าในคลังสินค้า";
            // The title is centred on the 900-unit width: its x is (900 x scale - measured width)
            // / 2, drawn at the top edge.
            ev.Graphics.DrawString(sPrint, fFontLargeB, Brushes.Black, ((fCanvas_Width * 900) - ev.Graphics.MeasureString(sPrint, fFontLargeB).Width) / 2, 0);
            // The printed document number joins the branch number and DocNumber with a dash, for
            // example "Doc No. 2-145".
            sPrint = "Doc No. " + lBranchNumber + "-" + lDocNumber;
            ev.Graphics.DrawString(sPrint, fFontNormal, Brushes.Black, new RectangleF(fCanvas_Width * 600, fCanvas_Height * 5, fCanvas_Width * 300, fCanvas_Height * 25), sfRight);
            sPrint = "วันที่ " + dtsPrintDate.ToLongDateString();
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 1, fCanvas_Height * 1, fCanvas_Width * 300, fCanvas_Height * 25), sfLeft);
            sPrint = "เวลา " + dtsPrintDate.Hour + ":" + dtsPrintDate.Minute;
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 1, fCanvas_Height * 20, fCanvas_Width * 300, fCanvas_Height * 25), sfLeft);
            sPrint = sBranchName;
            ev.Graphics.DrawString(sPrint, fFontNormal, Brushes.Black, new RectangleF(fCanvas_Width * 1, fCanvas_Height * 50, fCanvas_Width * 550, fCanvas_Height * 30), sfLeft);
            // Officer name goes right-aligned in the right part of the same band where the branch
            // name sits on the left.
            sPrint = "ผู้ทำรายการ : " + sName;
            ev.Graphics.DrawString(sPrint, fFontNormal, Brushes.Black, new RectangleF(fCanvas_Width * 550, fCanvas_Height * 50, fCanvas_Width * 350, fCanvas_Height * 30), sfRight);

            /* ---------------- Header ------------------ */
            ev.Graphics.DrawLine(penLine, fCanvas_Width * 1, fCanvas_Height * 85, fCanvas_Width * 900, fCanvas_Height * 85);

            // These heading boxes fix the x position and width of each column, and the type 1 line
            // drawing below uses the same boxes, so a column has to be changed in both places
            // together.
            sPrint = "ลำดับ";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 1, fCanvas_Height * 85, fCanvas_Width * 40, fCanvas_Height * 25), sfRight);
            sPrint = "รหัสสินค้า";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 42, fCanvas_Height * 85, fCanvas_Width * 100, fCanvas_Height * 25), sfLeft);
            sPrint = "Barcode";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 143, fCanvas_Height * 85, fCanvas_Width * 100, fCanvas_Height * 25), sfLeft);
            sPrint = "ชื่อสินค้า";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 244, fCanvas_Height * 85, fCanvas_Width * 250, fCanvas_Height * 25), sfLeft);
            sPrint = "Stock";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 495, fCanvas_Height * 85, fCanvas_Width * 60, fCanvas_Height * 25), sfRight);
            sPrint = "หน่วย";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 556, fCanvas_Height * 85, fCanvas_Width * 50, fCanvas_Height * 25), sfCenter);
            sPrint = "นับได้";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 607, fCanvas_Height * 85, fCanvas_Width * 60, fCanvas_Height * 25), sfRight);
            sPrint = "หน่วย";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 668, fCanvas_Height * 85, fCanvas_Width * 50, fCanvas_Height * 25), sfCenter);
            sPrint = "ปรับปรุง";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 719, fCanvas_Height * 85, fCanvas_Width * 60, fCanvas_Height * 25), sfRight);
            sPrint = "หน่วย";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 780, fCanvas_Height * 85, fCanvas_Width * 50, fCanvas_Height * 25), sfCenter);
            // The cost heading occupies the last 69 units (831 to 900) and is drawn only for users
            // allowed to view cost.
            if (m_bCanViewCost)
            {
                sPrint = "ต้นทุน";
                ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 831, fCanvas_Height * 85, fCanvas_Width * 69, fCanvas_Height * 25), sfRight);
            }

            // The page number is counted even for one-page documents but printed only when the
            // document needs more than one page, for example "2 / 3".
            iCountPage = iCountPage + 1;
            if (lPageMax > 1)
            {
                sPrint = "หน้า " + iCountPage + " / " + lPageMax;
                ev.Graphics.DrawString(sPrint, fFontSmall, Brushes.Black, new RectangleF(fCanvas_Width * 600, fCanvas_Height * 32, fCanvas_Width * 300, fCanvas_Height * 25), sfRight);
            }

            /* ---------------- Detail ------------------ */
            ev.Graphics.DrawLine(penLine, fCanvas_Width * 1, fCanvas_Height * 110, fCanvas_Width * 900, fCanvas_Height * 110);
            // The rule at 500 closes the detail area; the document comment is printed below it and
            // the totals further down at 523.
            ev.Graphics.DrawLine(penLine, fCanvas_Width * 1, fCanvas_Height * 500, fCanvas_Width * 900, fCanvas_Height * 500);
            if (sComments != "")
            {
                sPrint = "หมายเหตุ - " + sComments;
                ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 1, fCanvas_Height * 500, fCanvas_Width * 900, fCanvas_Height * 25), sfLeft);
            }
            // Each page starts filling at slot 0; the loop stops when every Print row is drawn or
            // the page's 15 slots are used.
            bToContinue = true;
            iCountLine = 0;
            while ((iCountItem < PrintDataSet.Tables["Print"].Rows.Count) & (bToContinue))
            {
                // The row's columns are read as text; which ones are drawn depends on LineType.
                lLineType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                sItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                sProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                sBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
                sProductName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                if ((PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]) != DBNull.Value)
                {
                    sProductColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    sProductColorName = "";
                }
                if ((PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]) != DBNull.Value)
                {
                    sProductSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    sProductSizeName = "";
                }
                // Color and size are added as bracketed suffixes, for example "Shirt [Red] [XL]";
                // comment and serial rows have empty color and size, so their text is unchanged.
                if (myClass.bCanUseProductColorAndSize)
                {
                    if (sProductColorName != "")
                    {
                        sProductName = sProductName + " [" + sProductColorName + "]";
                    }
                    if (sProductSizeName != "")
                    {
                        sProductName = sProductName + " [" + sProductSizeName + "]";
                    }
                }
                sNumStock = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumStock"]).TrimEnd();
                sSUnitStock = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SUnitStock"]).TrimEnd();
                sNumCount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumCount"]).TrimEnd();
                sLUnitCount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnitCount"]).TrimEnd();
                sNumAdjust = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumAdjust"]).TrimEnd();
                sSUnitAdjust = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SUnitAdjust"]).TrimEnd();
                sBuyPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["BuyPrice"]).TrimEnd();
                if (lLineType == 1)
                {
                    // Slot n starts at y = 115 + 25n, so the last slot of the short page, n = 14,
                    // spans 465 to 490, just above the rule at 500.
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 1, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 40, fCanvas_Height * 25), sItem, fFontNormal2, sfRight, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 42, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 100, fCanvas_Height * 25), sProductCode, fFontNormal2, sfLeft, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 143, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 100, fCanvas_Height * 25), sBarcode, fFontNormal2, sfLeft, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 244, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 250, fCanvas_Height * 25), sProductName, fFontNormal2, sfLeft, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 495, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 60, fCanvas_Height * 25), sNumStock, fFontNormal2, sfRight, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 556, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 50, fCanvas_Height * 25), sSUnitStock, fFontNormal2, sfCenter, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 607, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 60, fCanvas_Height * 25), sNumCount, fFontNormal2, sfRight, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 668, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 50, fCanvas_Height * 25), sLUnitCount, fFontNormal2, sfCenter, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 719, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 60, fCanvas_Height * 25), sNumAdjust, fFontNormal2, sfRight, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 780, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 50, fCanvas_Height * 25), sSUnitAdjust, fFontNormal2, sfCenter, 1);
                    if (m_bCanViewCost)
                    {
                        myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 831, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 69, fCanvas_Height * 25), sBuyPrice, fFontNormal2, sfRight, 1);
                    }
                }
                else if (lLineType == 2)
                {
                    // A comment row starts under the product code column at x 42 and is 858 units
                    // wide, reaching the right edge at 900.
                    iXTemp = 42;
                    iYTemp = 858;
                    sPrint = "หมายเหตุ - " + sProductName;
                    ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * iXTemp, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * iYTemp, fCanvas_Height * 25), sfLeft);
                }
                else if (lLineType == 3)
                {
                    // The tab-joined entries are drawn at evenly spaced x positions: with an
                    // indent of 20 the band starts at 65 and is 790 wide, and with 6 per line the
                    // spacing is 790 / 6 = 131 in integer division, giving x = 65, 196, 327 and so
                    // on.
                    string[] asSNCollector = null;
                    asSNCollector = sProductName.Split('\t');
                    iXTemp = 45 + iParagraphWidth;
                    iYTemp = 855 - iXTemp;
                    for (int iEachSN = 0; iEachSN < asSNCollector.Length; iEachSN++)
                    {
                        sPrint = asSNCollector[iEachSN];
                        if (iMaxSNPerLine != 0)
                        {
                            iSNSection = iXTemp + ((iYTemp / iMaxSNPerLine) * iEachSN);
                        }
                        else
                        {
                            iSNSection = iXTemp;
                        }
                        ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * iSNSection, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * iYTemp, fCanvas_Height * 25), sfLeft);
                    }
                }
                // iCountItem moves on even when the page is full, so the next PrintPage call
                // resumes at the first undrawn row; filling the last slot ends the loop.
                iCountItem = iCountItem + 1;
                if (iCountLine < (iLineShow - 1))
                {
                    iCountLine = iCountLine + 1;
                }
                else
                {
                    bToContinue = false;
                }
            }

            // Totals are printed only on the page where the last Print row was drawn, i.e. the
            // last page of the document.
            if (iCountItem >= PrintDataSet.Tables["Print"].Rows.Count)
            {
                sPrint = "[จำนวนที่ปรับเพิ่ม = ";
                // The document-wide decimal flag also formats the total quantities, so a document
                // showing 10.5 somewhere shows its totals with decimals too.
                if (bPrintNumberAsDecimal == true)
                {
                    sPrint = sPrint + deTotalNumAdd.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                }
                else
                {
                    sPrint = sPrint + deTotalNumAdd.ToString("#,##0");
                }
                sPrint = sPrint + "]     ";
                // The added and removed values are inserted only for users allowed to view cost;
                // the quantity totals are always shown.
                if (m_bCanViewCost)
                {
                    sPrint = sPrint + "[มูลค่าที่ปรับเพิ่ม = " + deTotalValueAdd.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]     ";
                }
                sPrint = sPrint + "[จำนวนที่ปรับลด = ";
                if (bPrintNumberAsDecimal == true)
                {
                    sPrint = sPrint + deTotalNumRemove.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                }
                else
                {
                    sPrint = sPrint + deTotalNumRemove.ToString("#,##0");
                }
                sPrint = sPrint + "]";
                if (m_bCanViewCost)
                {
                    sPrint = sPrint + "     [มูลค่าที่ปรับลด = " + deTotalValueRemove.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                }
                // The totals line is right-aligned across the full width at y 523, below the
                // comment line.
                ev.Graphics.DrawString(sPrint, fFontNormal2B, Brushes.Black, new RectangleF(fCanvas_Width * 1, fCanvas_Height * 523, fCanvas_Width * 900, fCanvas_Height * 25), sfRight);

                // Another document follows: HasMorePages makes the framework raise PrintPage
                // again, and with the counters reset, the Print table cleared and the next key
                // loaded, that call builds and prints the next document from page 1.
                if (iCountStockAdjust < (lStockAdjustIDArray.Length - 1))
                {
                    ev.HasMorePages = true;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountStockAdjust = iCountStockAdjust + 1;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountStockAdjust];
                    lStockAdjustID = lStockAdjustIDArray[iCountStockAdjust];
                    GetStockAdjustmentData();
                }
                else
                {
                    // After the last document the state is returned to the start: index 0, empty
                    // Print table and the first document's data reloaded, as on a fresh instance.
                    ev.HasMorePages = false;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountStockAdjust = 0;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountStockAdjust];
                    lStockAdjustID = lStockAdjustIDArray[iCountStockAdjust];
                    GetStockAdjustmentData();
                }
            }
            else
            {
                // Rows remain in the current document, so another page is requested and drawing
                // resumes from iCountItem.
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// Draws one page of the tall layout, which uses a logical grid of 901 x 1101 units and 37
        /// detail lines per page. Its logic matches the short layout; in both, the cost column
        /// and the cost totals appear only for users allowed to see cost.
        /// </summary>
        private void PD_PrintPage9x11(object sender, PrintPageEventArgs ev)
        {
            long lPN;
            bool bToContinue;
            float fCanvas_Width;
            float fCanvas_Height;
            string sPrint = "";
            string sItem = "";
            string sProductCode = "";
            string sBarcode = "";
            string sProductName = "";
            string sProductColorName = "";
            string sProductSizeName = "";
            string sNumStock = "";
            string sSUnitStock = "";
            string sNumCount = "";
            string sLUnitCount = "";
            string sNumAdjust = "";
            string sSUnitAdjust = "";
            string sBuyPrice = "";
            string sComment = "";
            SizeF sFont;
            Pen penLine = new Pen(Color.Black, 1);
            DateTime dtsPrintDate = DateTime.Now;
            // The tall page holds 37 slots instead of 15; everything else in the line building and
            // paging follows the same steps as the short layout.
            int iLineShow = 37;
            int iTotalWidth = 0;
            int iSNSection = 0;
            string sSNText = "";
            int iXTemp = 0;
            int iYTemp = 0;
            long lLineType = 0;
            long lPageMax = 0;
            long lLineF = 0;
            int iXEachSN = 0;
            string sSN = "";
            float fSNHeight = 0;
            DataRow drPrintDataSetRow = null;
            DataRow[] drSNDataSetRow = null;
            string sName = "";
            long lDocNumber = 0;
            string sComments = "";
            decimal deTotalNumAdd;
            decimal deTotalNumRemove;
            decimal deTotalValueAdd;
            decimal deTotalValueRemove;
            decimal deBuyPrice;
            string sExpiredColor = "";
            // Get Width and Height
            fCanvas_Width = ev.Graphics.VisibleClipBounds.Width / 901;
            // The vertical scale divides by 1101 grid rows, so the same y values as the short
            // layout sit higher on a tall page relative to its height.
            fCanvas_Height = ev.Graphics.VisibleClipBounds.Height / 1101;
            // iLineF
            lLineF = iLineShow;

            iTotalWidth = 810;
            iTotalWidth = iTotalWidth - iParagraphWidth;

            // As on the short page, the Print table is built only on the first page of each
            // document, detected by the table being empty.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                // Serial Number width
                if (myClass.bCanUseSerial)
                {
                    fSNHeight = 0;
                    for (int iSerialNumberDataRow = 0; iSerialNumberDataRow < StockAdjustSNPrintDataSet.Tables["StockAdjustSN"].Rows.Count; iSerialNumberDataRow++)
                    {
                        sSN = Convert.ToString(StockAdjustSNPrintDataSet.Tables["StockAdjustSN"].Rows[iSerialNumberDataRow]["SN"]).TrimEnd();
                        sFont = ev.Graphics.MeasureString(sSN, fFontNormal2);
                        if (fSNHeight < sFont.Width)
                        {
                            fSNHeight = sFont.Width;
                        }
                    }
                    if (fSNHeight == 0)
                    {
                        fSNHeight = 1;
                    }
                }
                else
                {
                    fSNHeight = 0;
                    for (int i = 0; i < StockAdjustExpirePrintDataSet.Tables["StockAdjustExpire"].Rows.Count; i++)
                    {
                        sExpiredColor = "[" + Convert.ToDateTime(StockAdjustExpirePrintDataSet.Tables["StockAdjustExpire"].Rows[i]["Expire"]).ToShortDateString()
                        + " (" + Convert.ToDecimal(StockAdjustExpirePrintDataSet.Tables["StockAdjustExpire"].Rows[i]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")]";
                        sFont = ev.Graphics.MeasureString(sExpiredColor, fFontNormal2);
                        if (fSNHeight < sFont.Width)
                        {
                            fSNHeight = sFont.Width;
                        }
                    }
                    if (fSNHeight == 0)
                    {
                        fSNHeight = 1;
                    }
                }
                // iMaxSerialNumberCanPrintPerLine
                iMaxSNPerLine = Math.Max(1, (int)((iTotalWidth * fCanvas_Width) / (fSNHeight + (iSNGapWidth * fCanvas_Width))));

                // PrintDataSet.Tables["Print"]
                for (int iCount = 0; iCount < drStockAdjustDRow.Length; iCount++)
                {
                    /* ------------------ 1st Line ------------------ */
                    sItem = Convert.ToInt32(drStockAdjustDRow[iCount]["Item"]).ToString();
                    lPN = Convert.ToInt32(drStockAdjustDRow[iCount]["PN"]);
                    sProductCode = Convert.ToString(drStockAdjustDRow[iCount]["ProductCode"]).TrimEnd();
                    sBarcode = Convert.ToString(drStockAdjustDRow[iCount]["Barcode"]).TrimEnd();
                    sProductName = Convert.ToString(drStockAdjustDRow[iCount]["ProductName"]).TrimEnd();
                    if ((drStockAdjustDRow[iCount]["ProductColorName"]) != DBNull.Value)
                    {
                        sProductColorName = Convert.ToString(drStockAdjustDRow[iCount]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        sProductColorName = "";
                    }
                    if ((drStockAdjustDRow[iCount]["ProductSizeName"]) != DBNull.Value)
                    {
                        sProductSizeName = Convert.ToString(drStockAdjustDRow[iCount]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        sProductSizeName = "";
                    }
                    // deTotalNumAdd holds this line's NumAdjust only while the row is built and is
                    // replaced by the header total later.
                    deTotalNumAdd = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumAdjust"]);
                    if (bPrintNumberAsDecimal == true)
                    {
                        sNumStock = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumStock"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        sNumCount = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumCount"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        sNumAdjust = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumAdjust"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        sNumStock = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumStock"]).ToString("#,##0");
                        sNumCount = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumCount"]).ToString("#,##0");
                        sNumAdjust = Convert.ToDecimal(drStockAdjustDRow[iCount]["NumAdjust"]).ToString("#,##0");
                    }
                    if (deTotalNumAdd == 0)
                    {
                        sNumAdjust = "";
                    }
                    sSUnitStock = Convert.ToString(drStockAdjustDRow[iCount]["SUnitStock"]).TrimEnd();
                    sLUnitCount = Convert.ToString(drStockAdjustDRow[iCount]["LUnitCount"]).TrimEnd();
                    sSUnitAdjust = Convert.ToString(drStockAdjustDRow[iCount]["SUnitAdjust"]).TrimEnd();
                    deBuyPrice = Convert.ToDecimal(drStockAdjustDRow[iCount]["BuyPrice"]);
                    if (deTotalNumAdd > 0)
                    {
                        sBuyPrice = deBuyPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        sBuyPrice = "";
                    }
                    sComment = Convert.ToString(drStockAdjustDRow[iCount]["Comment"]).TrimEnd();

                    drPrintDataSetRow = PrintDataSet.Tables["Print"].NewRow();
                    drPrintDataSetRow["LineType"] = 1;
                    drPrintDataSetRow["Item"] = sItem;
                    drPrintDataSetRow["ProductCode"] = sProductCode;
                    drPrintDataSetRow["Barcode"] = sBarcode;
                    drPrintDataSetRow["ProductName"] = sProductName;
                    drPrintDataSetRow["ProductColorName"] = sProductColorName;
                    drPrintDataSetRow["ProductSizeName"] = sProductSizeName;
                    drPrintDataSetRow["NumStock"] = sNumStock;
                    drPrintDataSetRow["SUnitStock"] = sSUnitStock;
                    drPrintDataSetRow["NumCount"] = sNumCount;
                    drPrintDataSetRow["LUnitCount"] = sLUnitCount;
                    drPrintDataSetRow["NumAdjust"] = sNumAdjust;
                    drPrintDataSetRow["SUnitAdjust"] = sSUnitAdjust;
                    drPrintDataSetRow["BuyPrice"] = sBuyPrice;
                    PrintDataSet.Tables["Print"].Rows.Add(drPrintDataSetRow);

                    /* ------------------ 2nd Line ------------------ */
                    if (sComment != "")
                    {
                        drPrintDataSetRow = PrintDataSet.Tables["Print"].NewRow();
                        drPrintDataSetRow["LineType"] = 2;
                        drPrintDataSetRow["Item"] = "";
                        drPrintDataSetRow["ProductCode"] = "";
                        drPrintDataSetRow["Barcode"] = "";
                        drPrintDataSetRow["ProductName"] = sComment;
                        drPrintDataSetRow["ProductColorName"] = "";
                        drPrintDataSetRow["ProductSizeName"] = "";
                        drPrintDataSetRow["NumStock"] = "";
                        drPrintDataSetRow["SUnitStock"] = "";
                        drPrintDataSetRow["NumCount"] = "";
                        drPrintDataSetRow["LUnitCount"] = "";
                        drPrintDataSetRow["NumAdjust"] = "";
                        drPrintDataSetRow["SUnitAdjust"] = "";
                        drPrintDataSetRow["BuyPrice"] = "";
                        PrintDataSet.Tables["Print"].Rows.Add(drPrintDataSetRow);
                    }

                    /* ---------------- 3rd - Line ------------------ */
                    if (bPrintSerialNumber)
                    {

                        if (myClass.bCanUseSerial)
                        {
                            if (StockAdjustSNPrintDataSet.Tables["StockAdjustSN"].Rows.Count > 0)
                            {
                                // Serials of the item are selected by Item and sorted by SN, then
                                // packed into rows holding at most iMaxSNPerLine entries.
                                drSNDataSetRow = StockAdjustSNPrintDataSet.Tables["StockAdjustSN"].Select("Item = " + sItem, "SN ASC");
                                iXEachSN = 0;
                                sSNText = "";
                                for (int iStockAdjustSNRow = 0; iStockAdjustSNRow < drSNDataSetRow.Length; iStockAdjustSNRow++)
                                {
                                    sSN = Convert.ToString(drSNDataSetRow[iStockAdjustSNRow]["SN"]).TrimEnd();
                                    if (iXEachSN < iMaxSNPerLine)
                                    {
                                        if (sSNText != "")
                                        {
                                            sSNText = sSNText + "\t";
                                        }
                                        sSNText = sSNText + sSN;
                                        iXEachSN++;
                                    }
                                    else
                                    {
                                        drPrintDataSetRow = PrintDataSet.Tables["Print"].NewRow();
                                        drPrintDataSetRow["LineType"] = 3;
                                        drPrintDataSetRow["Item"] = "";
                                        drPrintDataSetRow["ProductCode"] = "";
                                        drPrintDataSetRow["Barcode"] = "";
                                        drPrintDataSetRow["ProductName"] = sSNText;
                                        drPrintDataSetRow["ProductColorName"] = "";
                                        drPrintDataSetRow["ProductSizeName"] = "";
                                        drPrintDataSetRow["NumStock"] = "";
                                        drPrintDataSetRow["SUnitStock"] = "";
                                        drPrintDataSetRow["NumCount"] = "";
                                        drPrintDataSetRow["LUnitCount"] = "";
                                        drPrintDataSetRow["NumAdjust"] = "";
                                        drPrintDataSetRow["SUnitAdjust"] = "";
                                        drPrintDataSetRow["BuyPrice"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(drPrintDataSetRow);
                                        iXEachSN = 0;
                                        sSNText = "";
                                        // Moving the index back re-reads the serial that did not
                                        // fit, so it becomes the first entry of the new row.
                                        iStockAdjustSNRow = iStockAdjustSNRow - 1;
                                    }
                                }
                                if (sSNText != "")
                                {
                                    drPrintDataSetRow = PrintDataSet.Tables["Print"].NewRow();
                                    drPrintDataSetRow["LineType"] = 3;
                                    drPrintDataSetRow["Item"] = "";
                                    drPrintDataSetRow["ProductCode"] = "";
                                    drPrintDataSetRow["Barcode"] = "";
                                    drPrintDataSetRow["ProductName"] = sSNText;
                                    drPrintDataSetRow["ProductColorName"] = "";
                                    drPrintDataSetRow["ProductSizeName"] = "";
                                    drPrintDataSetRow["NumStock"] = "";
                                    drPrintDataSetRow["SUnitStock"] = "";
                                    drPrintDataSetRow["NumCount"] = "";
                                    drPrintDataSetRow["LUnitCount"] = "";
                                    drPrintDataSetRow["NumAdjust"] = "";
                                    drPrintDataSetRow["SUnitAdjust"] = "";
                                    drPrintDataSetRow["BuyPrice"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(drPrintDataSetRow);
                                    iXEachSN = 0;
                                    sSNText = "";
                                }
                            }
                        }
                        // Expire
                        else if (myClass.bCanUseProductExpire)
                        {
                            if (StockAdjustExpirePrintDataSet.Tables["StockAdjustExpire"].Rows.Count > 0)
                            {
                                drSNDataSetRow = StockAdjustExpirePrintDataSet.Tables["StockAdjustExpire"].Select("Item = " + sItem, "Expire ASC");
                                iXEachSN = 0;
                                sSNText = "";
                                for (int iStockAdjustExpireRow = 0; iStockAdjustExpireRow < drSNDataSetRow.Length; iStockAdjustExpireRow++)
                                {
                                    sExpiredColor = "[" + Convert.ToDateTime(drSNDataSetRow[iStockAdjustExpireRow]["Expire"]).ToShortDateString()
                                    + " (" + Convert.ToDecimal(drSNDataSetRow[iStockAdjustExpireRow]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")]";
                                    if (iXEachSN < iMaxSNPerLine)
                                    {
                                        if (sSNText != "")
                                        {
                                            sSNText = sSNText + "\t";
                                        }
                                        sSNText = sSNText + sExpiredColor;
                                        iXEachSN++;
                                    }
                                    else
                                    {
                                        drPrintDataSetRow = PrintDataSet.Tables["Print"].NewRow();
                                        drPrintDataSetRow["LineType"] = 3;
                                        drPrintDataSetRow["Item"] = "";
                                        drPrintDataSetRow["ProductCode"] = "";
                                        drPrintDataSetRow["Barcode"] = "";
                                        drPrintDataSetRow["ProductName"] = sSNText;
                                        drPrintDataSetRow["ProductColorName"] = "";
                                        drPrintDataSetRow["ProductSizeName"] = "";
                                        drPrintDataSetRow["NumStock"] = "";
                                        drPrintDataSetRow["SUnitStock"] = "";
                                        drPrintDataSetRow["NumCount"] = "";
                                        drPrintDataSetRow["LUnitCount"] = "";
                                        drPrintDataSetRow["NumAdjust"] = "";
                                        drPrintDataSetRow["SUnitAdjust"] = "";
                                        drPrintDataSetRow["BuyPrice"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(drPrintDataSetRow);
                                        iXEachSN = 0;
                                        sSNText = "";
                                        // Moving the index back re-reads the label that did not
                                        // fit, so it starts the next expiry row.
                                        iStockAdjustExpireRow = iStockAdjustExpireRow - 1;
                                    }
                                }
                                if (sSNText != "")
                                {
                                    drPrintDataSetRow = PrintDataSet.Tables["Print"].NewRow();
                                    drPrintDataSetRow["LineType"] = 3;
                                    drPrintDataSetRow["Item"] = "";
                                    drPrintDataSetRow["ProductCode"] = "";
                                    drPrintDataSetRow["Barcode"] = "";
                                    drPrintDataSetRow["ProductName"] = sSNText;
                                    drPrintDataSetRow["ProductColorName"] = "";
                                    drPrintDataSetRow["ProductSizeName"] = "";
                                    drPrintDataSetRow["NumStock"] = "";
                                    drPrintDataSetRow["SUnitStock"] = "";
                                    drPrintDataSetRow["NumCount"] = "";
                                    drPrintDataSetRow["LUnitCount"] = "";
                                    drPrintDataSetRow["NumAdjust"] = "";
                                    drPrintDataSetRow["SUnitAdjust"] = "";
                                    drPrintDataSetRow["BuyPrice"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(drPrintDataSetRow);
                                    iXEachSN = 0;
                                    sSNText = "";
                                }
                            }
                        }
                    }
                }
            }
            // Page
            if (lLineF != 0)
            {
                // Page count with 37 slots: 40 rows give 40 / 37 = 1 with remainder 3, so 2 pages;
                // exactly 37 rows give 1 page.
                lPageMax = (int)(PrintDataSet.Tables["Print"].Rows.Count / lLineF);

                if (PrintDataSet.Tables["Print"].Rows.Count % lLineF > 0)
                {
                    lPageMax = lPageMax + 1;
                }
            }
            else
            {
                lPageMax = 1;
            }

            // Header
            dtsPrintDate = Convert.ToDateTime(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["DateTime"]);
            // The header fields come from Rows[0] of the header table, which must hold the current
            // document.
            lDocNumber = Convert.ToInt32(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["DocNumber"]);
            sComments = Convert.ToString(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["Comment"]).TrimEnd();
            sName = Convert.ToString(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["COName"]).TrimEnd();
            deTotalNumAdd = Convert.ToDecimal(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["TotalNumAdd"]);
            deTotalNumRemove = Convert.ToDecimal(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["TotalNumRemove"]);
            deTotalValueAdd = Convert.ToDecimal(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["TotalValueAdd"]);
            deTotalValueRemove = Convert.ToDecimal(StockAdjustPrintDataSet.Tables["StockAdjust"].Rows[0]["TotalValueRemove"]);

            sPrint = "ใบปรับจำนวนสินค้าในคลังสินค้า";
            ev.Graphics.DrawString(sPrint, fFontLargeB, Brushes.Black, ((fCanvas_Width * 900) - ev.Graphics.MeasureString(sPrint, fFontLargeB).Width) / 2, 0);
            sPrint = "Doc No. " + lBranchNumber + "-" + lDocNumber;
            ev.Graphics.DrawString(sPrint, fFontNormal, Brushes.Black, new RectangleF(fCanvas_Width * 600, fCanvas_Height * 5, fCanvas_Width * 300, fCanvas_Height * 25), sfRight);
            sPrint = "วันที่ " + dtsPrintDate.ToLongDateString();
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 1, fCanvas_Height * 1, fCanvas_Width * 300, fCanvas_Height * 25), sfLeft);
            sPrint = "เวลา " + dtsPrintDate.Hour + ":" + dtsPrintDate.Minute;
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 1, fCanvas_Height * 20, fCanvas_Width * 300, fCanvas_Height * 25), sfLeft);
            sPrint = sBranchName;
            ev.Graphics.DrawString(sPrint, fFontNormal, Brushes.Black, new RectangleF(fCanvas_Width * 1, fCanvas_Height * 50, fCanvas_Width * 550, fCanvas_Height * 30), sfLeft);
            sPrint = "ผู้ทำรายการ : " + sName;
            ev.Graphics.DrawString(sPrint, fFontNormal, Brushes.Black, new RectangleF(fCanvas_Width * 550, fCanvas_Height * 50, fCanvas_Width * 350, fCanvas_Height * 30), sfRight);

            /* ---------------- Header ------------------ */
            ev.Graphics.DrawLine(penLine, fCanvas_Width * 1, fCanvas_Height * 85, fCanvas_Width * 900, fCanvas_Height * 85);

            sPrint = "ลำดับ";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 1, fCanvas_Height * 85, fCanvas_Width * 40, fCanvas_Height * 25), sfRight);
            sPrint = "รหัสสินค้า";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 42, fCanvas_Height * 85, fCanvas_Width * 100, fCanvas_Height * 25), sfLeft);
            sPrint = "Barcode";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 143, fCanvas_Height * 85, fCanvas_Width * 100, fCanvas_Height * 25), sfLeft);
            sPrint = "ชื่อสินค้า";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 244, fCanvas_Height * 85, fCanvas_Width * 250, fCanvas_Height * 25), sfLeft);
            sPrint = "Stock";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 495, fCanvas_Height * 85, fCanvas_Width * 60, fCanvas_Height * 25), sfRight);
            sPrint = "หน่วย";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 556, fCanvas_Height * 85, fCanvas_Width * 50, fCanvas_Height * 25), sfCenter);
            sPrint = "นับได้";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 607, fCanvas_Height * 85, fCanvas_Width * 60, fCanvas_Height * 25), sfRight);
            sPrint = "หน่วย";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 668, fCanvas_Height * 85, fCanvas_Width * 50, fCanvas_Height * 25), sfCenter);
            sPrint = "ปรับปรุง";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 719, fCanvas_Height * 85, fCanvas_Width * 60, fCanvas_Height * 25), sfRight);
            sPrint = "หน่วย";
            ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 780, fCanvas_Height * 85, fCanvas_Width * 50, fCanvas_Height * 25), sfCenter);
            if (m_bCanViewCost)
            {
                sPrint = "ต้นทุน";
                ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 831, fCanvas_Height * 85, fCanvas_Width * 69, fCanvas_Height * 25), sfRight);
            }
            // As on the short page, the page counter restarts for each document and is printed
            // only when the document spans several pages.
            iCountPage = iCountPage + 1;
            if (lPageMax > 1)
            {
                sPrint = "หน้า " + iCountPage + " / " + lPageMax;
                ev.Graphics.DrawString(sPrint, fFontSmall, Brushes.Black, new RectangleF(fCanvas_Width * 600, fCanvas_Height * 32, fCanvas_Width * 300, fCanvas_Height * 25), sfRight);
            }

            /* ---------------- Detail ------------------ */
            ev.Graphics.DrawLine(penLine, fCanvas_Width * 1, fCanvas_Height * 110, fCanvas_Width * 900, fCanvas_Height * 110);
            // The detail area ends with the rule at 1050; the last of the 37 slots, n = 36, spans
            // 1015 to 1040 above it.
            ev.Graphics.DrawLine(penLine, fCanvas_Width * 1, fCanvas_Height * 1050, fCanvas_Width * 900, fCanvas_Height * 1050);
            if (sComments != "")
            {
                sPrint = "หมายเหตุ - " + sComments;
                ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * 1, fCanvas_Height * 1050, fCanvas_Width * 900, fCanvas_Height * 25), sfLeft);
            }
            bToContinue = true;
            iCountLine = 0;
            // Drawing resumes at iCountItem and fills up to 37 slots from the top of the detail
            // area.
            while ((iCountItem < PrintDataSet.Tables["Print"].Rows.Count) & (bToContinue))
            {
                lLineType = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                sItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                sProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                sBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
                sProductName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                if ((PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]) != DBNull.Value)
                {
                    sProductColorName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
                }
                else
                {
                    sProductColorName = "";
                }
                if ((PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]) != DBNull.Value)
                {
                    sProductSizeName = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
                }
                else
                {
                    sProductSizeName = "";
                }
                if (myClass.bCanUseProductColorAndSize)
                {
                    if (sProductColorName != "")
                    {
                        sProductName = sProductName + " [" + sProductColorName + "]";
                    }
                    if (sProductSizeName != "")
                    {
                        sProductName = sProductName + " [" + sProductSizeName + "]";
                    }
                }
                sNumStock = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumStock"]).TrimEnd();
                sSUnitStock = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SUnitStock"]).TrimEnd();
                sNumCount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumCount"]).TrimEnd();
                sLUnitCount = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnitCount"]).TrimEnd();
                sNumAdjust = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["NumAdjust"]).TrimEnd();
                sSUnitAdjust = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SUnitAdjust"]).TrimEnd();
                sBuyPrice = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["BuyPrice"]).TrimEnd();
                if (lLineType == 1)
                {
                    // Item rows use the same column boxes as the headings, with y = 115 + 25 x
                    // slot.
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 1, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 40, fCanvas_Height * 25), sItem, fFontNormal2, sfRight, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 42, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 100, fCanvas_Height * 25), sProductCode, fFontNormal2, sfLeft, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 143, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 100, fCanvas_Height * 25), sBarcode, fFontNormal2, sfLeft, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 244, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 250, fCanvas_Height * 25), sProductName, fFontNormal2, sfLeft, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 495, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 60, fCanvas_Height * 25), sNumStock, fFontNormal2, sfRight, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 556, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 50, fCanvas_Height * 25), sSUnitStock, fFontNormal2, sfCenter, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 607, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 60, fCanvas_Height * 25), sNumCount, fFontNormal2, sfRight, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 668, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 50, fCanvas_Height * 25), sLUnitCount, fFontNormal2, sfCenter, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 719, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 60, fCanvas_Height * 25), sNumAdjust, fFontNormal2, sfRight, 1);
                    myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 780, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 50, fCanvas_Height * 25), sSUnitAdjust, fFontNormal2, sfCenter, 1);
                    if (m_bCanViewCost)
                    {
                        myClass.myDrawString(ev.Graphics, new RectangleF(fCanvas_Width * 831, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * 69, fCanvas_Height * 25), sBuyPrice, fFontNormal2, sfRight, 1);
                    }
                }
                else if (lLineType == 2)
                {
                    iXTemp = 42;
                    iYTemp = 858;
                    sPrint = "หมายเหตุ - " + sProductName;
                    ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * iXTemp, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * iYTemp, fCanvas_Height * 25), sfLeft);
                }
                else if (lLineType == 3)
                {
                    string[] asSNCollector = null;
                    asSNCollector = sProductName.Split('\t');
                    iXTemp = 45 + iParagraphWidth;
                    // Serial and expiry rows use the same 65-unit start and 790-unit band as on
                    // the short page.
                    iYTemp = 855 - iXTemp;
                    for (int iEachSN = 0; iEachSN < asSNCollector.Length; iEachSN++)
                    {
                        sPrint = asSNCollector[iEachSN];
                        if (iMaxSNPerLine != 0)
                        {
                            iSNSection = iXTemp + ((iYTemp / iMaxSNPerLine) * iEachSN);
                        }
                        else
                        {
                            iSNSection = iXTemp;
                        }
                        ev.Graphics.DrawString(sPrint, fFontNormal2, Brushes.Black, new RectangleF(fCanvas_Width * iSNSection, fCanvas_Height * (115 + (iCountLine * 25)), fCanvas_Width * iYTemp, fCanvas_Height * 25), sfLeft);
                    }
                }
                // The row index carries over between pages; the 37th slot ends the page.
                iCountItem = iCountItem + 1;
                if (iCountLine < (iLineShow - 1))
                {
                    iCountLine = iCountLine + 1;
                }
                else
                {
                    bToContinue = false;
                }
            }

            if (iCountItem >= PrintDataSet.Tables["Print"].Rows.Count)
            {
                sPrint = "[จำนวนที่ปรับเพิ่ม = ";
                if (bPrintNumberAsDecimal == true)
                {
                    sPrint = sPrint + deTotalNumAdd.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                }
                else
                {
                    sPrint = sPrint + deTotalNumAdd.ToString("#,##0");
                }
                sPrint = sPrint + "]     ";
                if (m_bCanViewCost)
                {
                    sPrint = sPrint + "[มูลค่าที่ปรับเพิ่ม = " + deTotalValueAdd.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]     ";
                }
                sPrint = sPrint + "[จำนวนที่ปรับลด = ";
                if (bPrintNumberAsDecimal == true)
                {
                    sPrint = sPrint + deTotalNumRemove.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                }
                else
                {
                    sPrint = sPrint + deTotalNumRemove.ToString("#,##0");
                }
                sPrint = sPrint + "]";
                if (m_bCanViewCost)
                {
                    sPrint = sPrint + "     [มูลค่าที่ปรับลด = " + deTotalValueRemove.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "]";
                }
                // Totals are drawn at y 1073, below the comment line at 1050 on the tall page.
                ev.Graphics.DrawString(sPrint, fFontNormal2B, Brushes.Black, new RectangleF(fCanvas_Width * 1, fCanvas_Height * 1073, fCanvas_Width * 900, fCanvas_Height * 25), sfRight);

                // More documents remain: the next PrintPage call starts the next document with
                // fresh counters and newly loaded data.
                if (iCountStockAdjust < (lStockAdjustIDArray.Length - 1))
                {
                    ev.HasMorePages = true;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountStockAdjust = iCountStockAdjust + 1;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountStockAdjust];
                    lStockAdjustID = lStockAdjustIDArray[iCountStockAdjust];
                    GetStockAdjustmentData();
                }
                else
                {
                    // Last document finished: no more pages are requested and the instance is
                    // reset to the first document, with its data loaded again.
                    ev.HasMorePages = false;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountStockAdjust = 0;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountStockAdjust];
                    lStockAdjustID = lStockAdjustIDArray[iCountStockAdjust];
                    GetStockAdjustmentData();
                }
            }
            else
            {
                // The current document still has rows to draw, so the framework is asked for
                // another page.
                ev.HasMorePages = true;
            }
        }
        #endregion
    }
}
