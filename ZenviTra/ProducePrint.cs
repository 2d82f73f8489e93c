/*
 * Prints one or more produce documents on a half or a full sheet, in one print job. Print loads
 * label texts and fonts, reads column settings from a caret-separated file, and loads the first
 * document's branch, header, finished goods, raw materials and serial numbers from SQL Server. It
 * then starts a PrintDocument whose PrintPage handler is chosen by iPaperSize. On the first page
 * of each document the handler flattens those data sets into the Print table, one formatted row
 * per table line, and every page then draws a fixed header plus the next slice of that table.
 * Counters held in fields carry the position between pages and documents, and the handler loads
 * the next document's data itself when one ends, so myClass, lBranchNumberArray and lIDArray must
 * be set before Print is called.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;

namespace ZenviTra
{
	/// <summary>
	/// Renders one or more produce documents as printed pages. Page state is held in fields
	/// (iCountProduce, iCountItem, iCountLine, iCountPage and the Print table) because PrintPage is
	/// called once per page and must resume where the previous page stopped.
	/// </summary>
	internal class ProducePrint
	{
		/// <summary>
		/// Every database query, language lookup, number format and most text drawing go through
		/// this object. No member checks it for null, so it must be assigned before Print or
		/// LoadDefaultLang runs.
		/// </summary>
		public MyClass myClass;

        /// <summary>
        /// Passed unchanged to every GetObjectFromLangDataSet call in both page handlers. How it
        /// changes the returned text or font is decided inside that method, not here.
        /// </summary>
        public float m_fFontLevel = 1;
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
		/// Each data set is cleared and refilled by GetProduceData for every produce in the job.
		/// Any data set read while a page is drawn always belongs to the current iCountProduce.
		/// </summary>
		public DataSet ProduceDataSet = new DataSet();
		/// <summary>
		/// Holds the FinishProduct table, one row per finished good ordered by Item, with CostAV
		/// and SumCostAV already computed by the query. Its PN values link each row to its serial
		/// numbers and to its raw materials.
		/// </summary>
		public DataSet FinishProductDataSet = new DataSet();
		/// <summary>
		/// Holds the FinishProductSN table. Rows are picked per finished good by PN when the Print
		/// table is built. A serial whose PN matches no finished-good row still counts when the
		/// widest serial is measured, but it is never printed.
		/// </summary>
		public DataSet FinishProductSNDataSet = new DataSet();
		/// <summary>
		/// Holds the RawMaterial table. PNFinish ties each row to the finished good it belongs to,
		/// and its Number is scaled on the page by that finished good's Number and NumSPerLUnit
		/// before it is printed.
		/// </summary>
		public DataSet RawMaterialDataSet = new DataSet();
		/// <summary>
		/// Holds the RawMaterialSN table. The page handlers select from it by PNFinish and PN
		/// together, so each serial is printed under one particular component of one particular
		/// finished good.
		/// </summary>
		public DataSet RawMaterialSNDataSet = new DataSet();
		/// <summary>
		/// Holds the flattened lines of the current produce, one row per printed table line. It is
		/// built on the first page of each produce and cleared when moving to the next one or
		/// ending the job.
		/// </summary>
		public DataSet PrintDataSet = new DataSet();
        /// <summary>
        /// Label texts and fonts keyed by object name, such as PageTitle or TextInTable. Print
        /// rebuilds it on every call, so changes to the saved file take effect on the next print.
        /// </summary>
        public DataSet LangPageNormalDataSet = new DataSet();

        /// <summary>
        /// Only this name is held here. It is handed as is to LoadLangDataSetFromFile, which
        /// decides how the name is located.
        /// </summary>
        public string m_strLangPageNormalFileName = "ProducePrintPageNormal.dat";

        /// <summary>
        /// Entry k, together with lIDArray[k], identifies the k-th produce of the job. Print and
        /// both page handlers index this array with iCountProduce and no length check, so it must
        /// have at least as many entries as lIDArray.
        /// </summary>
        public long[] lBranchNumberArray;
        /// <summary>
        /// Its length decides how many produces the job prints: the page handlers move on while
        /// iCountProduce is below lIDArray.Length − 1. For example, three IDs print documents 0, 1
        /// and 2 and then end the job.
        /// </summary>
        public long[] lIDArray;

        /// <summary>
        /// Copied to PrinterSettings.PrinterName of each new PrintDocument before printing or
        /// preview starts.
        /// </summary>
        public string m_strPrinterName = "";
        /// <summary>
        /// When true, Print shows a maximised preview window instead of sending the job straight to
        /// the printer.
        /// </summary>
        public bool m_bPrintPreview = false;

        /// <summary>
        /// Read only while the Print table is built on the first page of a produce. When true, each
        /// finished good and each printed raw material is followed by LineType 3 rows holding its
        /// serial numbers.
        /// </summary>
        public bool bPrintSerialNumber = false;
        /// <summary>
        /// When true, each finished-good row is followed by LineType 2 rows for the raw materials
        /// whose PNFinish matches its PN, and by their serial lines when serials are enabled too.
        /// </summary>
        public bool bPrintRawMaterial = false;
        /// <summary>
        /// Cost text is stored in the Print table either way. This flag only decides whether the
        /// finished-good cost cells and the grand total are drawn; the cost columns keep their
        /// width when it is false.
        /// </summary>
        public bool bPrintFinishProductCost = false;

        /// <summary>
        /// Holds which page layout handler is attached: 2 is the half sheet, 3 is the full sheet.
        /// Other values attach no handler.
        /// </summary>
        public int iPrintType = 0;
        /// <summary>
        /// Print chooses the page handler from this value: 2 attaches PD_PrintPage9x55 and 3
        /// attaches PD_PrintPage9x11.
        /// </summary>
        public int iPaperSize = 0;
        /// <summary>
        /// Position in lBranchNumberArray and lIDArray of the produce now being printed.
        /// </summary>
        public int iCountProduce = 0;
        /// <summary>
        /// Index of the table row now being drawn on the current page. It runs from 0 to the
        /// rows-per-page limit minus one.
        /// </summary>
        public int iCountLine = 0;
        /// <summary>
        /// Index into the Print table of the next line to draw. It carries across pages of the same
        /// produce.
        /// </summary>
        public int iCountItem = 0;
        /// <summary>
        /// Page number within the current produce, not within the whole job. It is reset to 0 when
        /// the next produce begins, so "Page n / m" restarts for each document.
        /// </summary>
        public int iCountPage = 0;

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
        public bool bHaveProductSet = false;

        /// <summary>
        /// Branch number of the produce being loaded. Every query in GetProduceData filters on it
        /// together with lID, so both must be set before each call.
        /// </summary>
        public long lBranchNumber = 0;
		/// <summary>
		/// Set from lIDArray before each GetProduceData call, in Print for the first produce and in
		/// the page handlers whenever the produce changes.
		/// </summary>
		public long lID = 0;
		public long lSupplierNumber = 0;
		/// <summary>
		/// The shop fields are filled from the Branch row in GetProduceData, each trimmed of
		/// trailing spaces, and are drawn in the page header of every page.
		/// </summary>
		public string sShopName = "";
		public string sBranchName = "";
		public string sShopTel = "";
		public string sShopFax = "";
		public string sShopAddress = "";
		public string sShopTaxCode = "";

		/// <summary>
		/// Only the horizontal alignment is set on these formats, in the constructor. The same
		/// three objects are shared by every drawing call of both page handlers.
		/// </summary>
		public StringFormat sfLeft = new StringFormat();
		public StringFormat sfRight = new StringFormat();
		public StringFormat sfCenter = new StringFormat();

		public DataRow[] drFinishProductRow = null;
		public DataRow[] drRawMaterialRow = null;

        /// <summary>
        /// Horizontal indent, in the 900-unit page grid, of serial-number lines relative to the
        /// name column's left edge.
        /// </summary>
        public int iParagraphWidth = 20;
        /// <summary>
        /// Gap between serial numbers on one line, in page-grid units. It is scaled by the sheet
        /// factor before being compared with measured text widths.
        /// </summary>
        public int iSNGapWidth = 15;
        /// <summary>
        /// Computed once per produce when its Print table is built, then reused for every page of
        /// that produce when placing serial numbers.
        /// </summary>
        public int iMaxSNPerLine = 0;

        /// <summary>
        /// Visibility flags start true, so every column is shown unless ReadColumnDatFile reads a
        /// line for that column whose first field is not exactly Show.
        /// </summary>
        public bool m_bShowItem = true;
        public bool m_bShowProductCode = true;
        public bool m_bShowBarcode = true;
        public bool m_bShowName = true;
        public bool m_bShowNumber = true;
        public bool m_bShowUnit = true;
        public bool m_bShowCostAV = true;
        public bool m_bShowSumCostAV = true;

        /// <summary>
        /// Column widths are in the 900-unit logical page width, not pixels. The visible widths
        /// together should fit within 900 or the right-hand columns run off the page.
        /// </summary>
        public int m_iColumnItemWidth = 40;
        /// <summary>
        /// With every default width the columns add up to 40 + 90 + 90 + 360 + 80 + 60 + 90 + 90 =
        /// 900, the full logical page width.
        /// </summary>
        public int m_iColumnProductCodeWidth = 90;
        public int m_iColumnBarcodeWidth = 90;
        public int m_iColumnNameWidth = 360;
        public int m_iColumnNumberWidth = 80;
        public int m_iColumnUnitWidth = 60;
        public int m_iColumnCostAVWidth = 90;
        public int m_iColumnSumCostAVWidth = 90;

        /// <summary>
        /// Set by GetProduceData. If any finished-good or raw-material quantity has a fractional
        /// part, every quantity in the document is printed with decimals so the quantity column is
        /// formatted the same way on every line.
        /// </summary>
        private bool bPrintNumberAsDecimal = false;

		/// <summary>
		/// Creates fixed fonts and alignments. Table text and labels actually use fonts from the
		/// language set, loaded in Print.
		/// </summary>
		public ProducePrint()
		{
            // Font sizes are in points, the default unit of this Font constructor.
            fFontNormal = new Font("AngsanaUPC", 16);
            fFontNormal2 = new Font("AngsanaUPC", 13);
			fFontNormalB = new Font("AngsanaUPC", 16, FontStyle.Bold);
			fFontSmall = new Font("AngsanaUPC", 12);
			fFontSmallB = new Font("AngsanaUPC", 12, FontStyle.Bold);
			fFontLarge = new Font("AngsanaUPC", 25);
			fFontLargeB = new Font("AngsanaUPC", 25, FontStyle.Bold);
			fFontSmall2 = new Font("AngsanaUPC", 13);
			fFontSmallB2 = new Font("AngsanaUPC", 13, FontStyle.Bold);


			// In a left-to-right layout Near, Far and Center give left, right and centred text
			// inside each cell box.
			sfLeft.Alignment = StringAlignment.Near;
			sfRight.Alignment = StringAlignment.Far;
			sfCenter.Alignment = StringAlignment.Center;


			// The Print table must exist before any page is drawn, because the page handlers only
			// test its row count.
			InitPrintDataSet();
		}

		/// <summary>
		/// Writes the built-in label texts and fonts for the page. Type 2 is the normal page. Type
		/// 1 adds nothing.
		/// </summary>
		public void LoadDefaultLang(int ObjectType, DataSet DataSetIn)
		{
            // Only ObjectType 2 writes defaults. 1 and any other value leave the data set as it
            // is.
            if (ObjectType == 1)
            {
            }
            else if (ObjectType == 2)
            {
                // Each call passes, in order, the key the page handlers look up, the default text,
                // the font family, the font size, a further number and a free-text note. The keys
                // here must match the strings used in PD_PrintPage9x11 and PD_PrintPage9x55
                // exactly, or a lookup there finds none of these defaults.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบผลิตสินค้า", "AngsanaUPC", 20, 1, "");
                // The text is empty because both handlers draw sShopName from the database here;
                // the text returned for this key is fetched but not drawn.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopName", "", "AngsanaUPC", 16, 1, "Value in Object Text has no effect");
                // Likewise the address drawn is sShopAddress, and this entry supplies only the
                // font. On the half sheet the same font also draws the telephone and fax that
                // follow the address.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopAddress", "", "AngsanaUPC", 12, 3, "Value in Object Text has no effect");
                // The text is the label in "label : number" before the shop's telephone number,
                // which is added only when that number is not empty.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTel", "Tel", "AngsanaUPC", 12, 3, "");
                // In both layouts the fax part is drawn in the font returned for "ShopTel", as
                // this note says.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopFax", "Fax", "AngsanaUPC", 12, 3, "Font has no effect (Use Tel Font)");
                // Drawn as "label : branch" on the full sheet, and inside brackets after the shop
                // name on the half sheet.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopBranchName", "สาขา", "AngsanaUPC", 13, 3, "");
                // Combined as "label n / m" and drawn only when a produce spans more than one
                // page.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Page", "หน้า", "AngsanaUPC", 12, 3, "");
                // The document labels sit in 70-unit boxes and their values in separate boxes
                // starting at x = 725, so the value's position does not depend on the label's
                // length.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocNo", "Doc No.", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocDate", "วันที่", "AngsanaUPC", 13, 3, "");
                // Printed before " - " and the produce comment, and only when that comment is not
                // empty.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "Comment", "หมายเหตุ", "AngsanaUPC", 13, 3, "");
                // Headings are drawn only for visible columns, each with its column's alignment:
                // item number, quantity and both costs right, unit centred, code, barcode and name
                // left.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadItem", "ลำดับ", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductCode", "รหัสสินค้า", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadBarcode", "Barcode", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductName", "ชื่อสินค้า", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadNumber", "จำนวน", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadUnit", "หน่วย", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadCostAV", "ต้นทุน/หน่วย", "AngsanaUPC", 13, 3, "");
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadSumCostAV", "รวมต้นทุน", "AngsanaUPC", 13, 3, "");
                // This entry's font is used for every table body line and for measuring serial
                // numbers. Its text is never printed.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTable", "", "AngsanaUPC", 13, 3, "Value in Object Text has no effect, Font effect on Item, Name, Number, Unit, ...");
                // Drawn only on the last page of a produce and only when bPrintFinishProductCost
                // is true.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "GrandTotal", "รวมต้นทุนทั้งสิ้น", "AngsanaUPC", 13, 3, "");
                // Label for the name joined from the Officer table through Produce.CONumber, shown
                // as COName on both layouts.
                myClass.InsertOrUpdateLangDataSet(DataSetIn, "COName", "ผู้ทำรายการ", "AngsanaUPC", 13, 3, "");
            }
		}

		/// <summary>
		/// Column names here are read by name in the page handlers. Renaming one must be matched
		/// there, or reads throw. Every column except LineType is stored as already-formatted text.
		/// </summary>
		private void InitPrintDataSet()
		{
            // The table name "Print" is used for every lookup in the page handlers and for the
            // emptiness test that triggers the rebuild on each new produce.
            DataTable tb_Print = new DataTable("Print");
            PrintDataSet.Tables.Add(tb_Print);
            DataColumn myDataColumn;

            // LineType selects how a row is drawn: 1 finished good, 2 raw material, 3
            // serial-number line. A row with any other value draws nothing but still uses one row
            // slot on the page.
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "LineType";
            tb_Print.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            // Item number as text. It is empty on serial lines.
            myDataColumn.ColumnName = "Item";
            tb_Print.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductCode";
            tb_Print.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Barcode";
            tb_Print.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            // On LineType 3 rows this column carries the tab-joined serial numbers of one printed
            // line instead of a product name.
            myDataColumn.ColumnName = "ProductName";
            tb_Print.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductColorName";
            tb_Print.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductSizeName";
            tb_Print.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            // Already formatted with or without decimals, according to bPrintNumberAsDecimal for
            // the whole document.
            myDataColumn.ColumnName = "Number";
            tb_Print.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "LUnit";
            tb_Print.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            // LineType 2 rows never set CostAV or SumCostAV, so those cells stay DBNull.
            // Convert.ToString turns DBNull into an empty string when the page reads them back, so
            // nothing is drawn there.
            myDataColumn.ColumnName = "CostAV";
            tb_Print.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "SumCostAV";
            tb_Print.Columns.Add(myDataColumn);
		}

		/// <summary>
		/// Prints every produce listed in lIDArray with the matching branch in lBranchNumberArray,
		/// in one job. Both arrays must be non-empty and at least as long as each other, because
		/// the page handlers walk them in step by iCountProduce.
		/// </summary>
		public void Print()
		{
			// Both objects are created per call, so each Print attaches exactly one PrintPage
			// handler to a fresh document.
			System.Drawing.Printing.StandardPrintController pPrintController = new System.Drawing.Printing.StandardPrintController();
			System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();

            // The order matters. The set is initialised first, then built-in defaults are written,
            // and then the file's entries override them. If defaults were loaded after the file,
            // they would overwrite the user's saved labels and fonts.
            myClass.InitLangDataSet(LangPageNormalDataSet);
            LoadDefaultLang(2, LangPageNormalDataSet);
            myClass.LoadLangDataSetFromFile(LangPageNormalDataSet, m_strLangPageNormalFileName);

            // Column visibility and widths must be known before the first page, because the print
            // rows, serial-number wrapping and header layout are all computed from them.
            ReadColumnDatFile();

            // Starts from whatever iCountProduce holds. The page handlers reset it to 0 after the
            // last produce, so the next call starts again at the first document.
            lBranchNumber = lBranchNumberArray[iCountProduce];
            lID = lIDArray[iCountProduce];
       
			// The standard controller prints without the progress dialog that the default Windows
			// Forms controller shows.
			pd.PrinterSettings.PrinterName = m_strPrinterName;
			pd.PrintController = pPrintController;

			// This call runs before the try block below, so a database error while loading the
			// first produce reaches the caller instead of the message box.
			GetProduceData();

            // Only paper sizes 2 (half sheet) and 3 (full sheet) attach a page handler. With any
            // other value the document has no PrintPage handler and nothing is drawn.
            if (iPaperSize == 2)
            {
                // The half-sheet handler draws 14 table rows per page and the full-sheet handler
                // 33; both build the same Print table layout.
                pd.PrintPage +=new System.Drawing.Printing.PrintPageEventHandler(this.PD_PrintPage9x55);
            }
            else if (iPaperSize == 3)
            {
                pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PD_PrintPage9x11);
            }

			try
			{
                // The preview dialog runs the same PrintPage handler. The handlers restore all
                // counters and reload the first produce when they finish, so the preview's own
                // print button can render the job again from the start.
                if (m_bPrintPreview)
                {
                    // ShowDialog blocks until the preview window is closed, so the document is
                    // disposed only after the user leaves the preview.
                    PrintPreviewDialog dlg = new PrintPreviewDialog();
                    dlg.Document = pd;
                    dlg.WindowState = FormWindowState.Maximized;
                    dlg.ShowDialog();
                }
                else
                {
                    // Print raises PrintPage once per page on this thread until a handler sets
                    // HasMorePages to false, and returns after the last page.
                    pd.Print();
                }
			}
			catch (Exception err)
			{
				// Any failure during printing or preview is shown to the user and not rethrown, so
				// the caller gets no signal that printing failed.
				MessageBox.Show(err.Message, "Guide message",MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

            // The document is disposed after both the preview path and the direct print path.
            if (pd != null)
            {
                pd.Dispose();
                pd = null;
            }
		}

        /// <summary>
        /// Reads per-column settings. Each useful line has exactly four caret-separated fields. The
        /// first field equal to "Show" makes the column visible, and any other value hides it. The
        /// second field names the column. The fourth field is the width in page-grid units. The
        /// third field is not read.
        /// </summary>
        private void ReadColumnDatFile()
        {
            StreamReader objReader = null;
            string sLine = "";
            string[] arrText = null;
            bool bShow = true;

            // Every exception inside this block, from opening the file or from converting a width,
            // is swallowed by the empty catch below, so a bad settings file does not stop
            // printing.
            try
            {
                // Uses the system ANSI code page, so the file must be saved in that encoding for
                // non-ASCII text to survive.
                objReader = new StreamReader(File.OpenRead(myClass.m_strProducePrintColumnFileName), Encoding.Default);
                objReader.BaseStream.Seek(0, SeekOrigin.Begin);
                while (objReader.EndOfStream == false)
                {
                    sLine = objReader.ReadLine();
                    // For example, the line "Show ^ Item ^ abc ^ 40" splits into four fields and,
                    // after trimming, shows the Item column at width 40.
                    arrText = sLine.Split('^');
                    for (int i = 0; i < arrText.Length; i++)
                    {
                        // Trimming lets spaces surround the separators. The comparisons below are
                        // exact and case-sensitive, so "show" in lower case hides a column.
                        arrText[i] = arrText[i].Trim();
                    }
                    // Lines with any other field count, including blank lines, are skipped and
                    // leave the defaults in place.
                    if (arrText.Length == 4)
                    {
                        if (arrText[0] == "Show")
                        {
                            bShow = true;
                        }
                        else
                        {
                            bShow = false;
                        }

                        // Column names are matched exactly. A line naming an unknown column is
                        // ignored, and when the same column appears on two lines the later line
                        // wins.
                        if (arrText[1] == "Item")
                        {
                            m_bShowItem = bShow;
                            // A non-numeric width throws, which ends the whole read. Columns
                            // already applied keep their new values, and later lines are ignored.
                            m_iColumnItemWidth = Convert.ToInt32(arrText[3]);
                        }
                        else if (arrText[1] == "ProductCode")
                        {
                            m_bShowProductCode = bShow;
                            m_iColumnProductCodeWidth = Convert.ToInt32(arrText[3]);
                        }
                        else if (arrText[1] == "Barcode")
                        {
                            m_bShowBarcode = bShow;
                            m_iColumnBarcodeWidth = Convert.ToInt32(arrText[3]);
                        }
                        else if (arrText[1] == "Name")
                        {
                            m_bShowName = bShow;
                            m_iColumnNameWidth = Convert.ToInt32(arrText[3]);
                        }
                        else if (arrText[1] == "Number")
                        {
                            m_bShowNumber = bShow;
                            m_iColumnNumberWidth = Convert.ToInt32(arrText[3]);
                        }
                        else if (arrText[1] == "Unit")
                        {
                            m_bShowUnit = bShow;
                            m_iColumnUnitWidth = Convert.ToInt32(arrText[3]);
                        }
                        else if (arrText[1] == "CostAV")
                        {
                            m_bShowCostAV = bShow;
                            m_iColumnCostAVWidth = Convert.ToInt32(arrText[3]);
                        }
                        else if (arrText[1] == "SumCostAV")
                        {
                            m_bShowSumCostAV = bShow;
                            m_iColumnSumCostAVWidth = Convert.ToInt32(arrText[3]);
                        }
                    }
                }
            }
            catch
            {
            }

            // The reader is closed whether or not reading failed. It stays null only if opening
            // the file threw.
            if (objReader != null)
            {
                objReader.Close();
            }
        }

		/// <summary>
		/// Loads the branch header and all rows of one produce for the current lBranchNumber and
		/// lID. It replaces the contents of every produce data set, so it must run again whenever
		/// iCountProduce changes.
		/// </summary>
		private void GetProduceData()
		{
            // A new connection is opened and closed on each call. The page handlers call this
            // method once per produce, from inside the print job itself.
            SqlConnection objConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand objCommand = objConnection.CreateCommand();
            objConnection.Open();

            // The branch number is inserted into the SQL text as its digit string, and so is lID
            // in the queries below.
            objCommand.CommandText = "SELECT Name,BranchName,Address,Tel,TaxCode,Fax FROM Branch WHERE BranchNumber = " + lBranchNumber.ToString();
            SqlDataReader objReader = objCommand.ExecuteReader();
            // If several branch rows matched, the last one read wins. If none match, the previous
            // produce's shop fields are kept.
            while (objReader.Read())
            {
                // GetString throws on a NULL column, so a NULL in any of these six Branch columns
                // makes GetProduceData throw. Each value is trimmed of trailing spaces before
                // being kept.
                sShopName = objReader.GetString(0).TrimEnd();
                sBranchName = objReader.GetString(1).TrimEnd();
                sShopAddress = objReader.GetString(2).TrimEnd();
                sShopTel = objReader.GetString(3).TrimEnd();
                sShopTaxCode = objReader.GetString(4).TrimEnd();
                sShopFax = objReader.GetString(5).TrimEnd();
            }
            // The reader must be closed before the same command runs the next query, because an
            // open reader on the connection blocks further commands unless the connection allows
            // multiple active result sets.
            objReader.Close();

            //Produce
            objCommand.CommandText = "SELECT Produce.BranchNumber,Produce.ID,Produce.DocNumber,Produce.CONumber,Produce.CostAV,Produce.DocDate,RTRIM(Branch.BranchName) AS 'BranchName',RTRIM(Produce.Comment) AS 'Comment',Produce.Status,RTRIM(COff.Name) AS 'COName',Produce.CTime,RTRIM(UOff.Name) AS 'UOName',Produce.UTime FROM Produce LEFT OUTER JOIN Branch ON Produce.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Officer COff ON Produce.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Produce.UONumber = UOff.OfficerNumber WHERE Produce.BranchNumber = " + lBranchNumber.ToString() + " AND Produce.ID = " + lID.ToString();
            SqlDataAdapter objAdapter = new SqlDataAdapter();
            objAdapter.SelectCommand = objCommand;
            // Clear empties the rows of every table in the set but keeps their columns, so the
            // Fill below adds the new produce's rows into the same table.
            ProduceDataSet.Clear();
            objAdapter.Fill(ProduceDataSet, "Produce");
            objAdapter.Dispose();

            // Finish Product
            objCommand.CommandText = "SELECT ProduceFinishProduct.Item,ProduceFinishProduct.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.BarCode) AS 'BarCode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',ProduceFinishProduct.Number,RTRIM(ProduceFinishProduct.LUnit) AS 'LUnit',ProduceFinishProduct.NumSPerLUnit,ProduceFinishProduct.CostBV,((ProduceFinishProduct.CostBV * (100 + ProduceFinishProduct.CostPercentVat)) / 100) AS 'CostAV',(((ProduceFinishProduct.CostBV * (100 + ProduceFinishProduct.CostPercentVat)) / 100) * Number) AS 'SumCostAV' FROM ProduceFinishProduct LEFT OUTER JOIN Product ON Product.PN = ProduceFinishProduct.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE  ProduceFinishProduct.BranchNumber = " + lBranchNumber.ToString() + " AND ProduceFinishProduct.ID = " + lID.ToString() + " ORDER BY ProduceFinishProduct.Item ASC";
            objAdapter = new SqlDataAdapter();
            objAdapter.SelectCommand = objCommand;
            FinishProductDataSet.Clear();
            objAdapter.Fill(FinishProductDataSet, "FinishProduct");
            objAdapter.Dispose();

            // Finish Product Serial Number
            objCommand.CommandText = "SELECT ProduceFinishProductSN.PN,RTRIM(ProduceFinishProductSN.SN) AS 'SN',ProduceFinishProductSN.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' FROM ProduceFinishProductSN LEFT OUTER JOIN ProductColor ON ProductColor.ID = ProduceFinishProductSN.ProductColorID WHERE  ProduceFinishProductSN.BranchNumber = " + lBranchNumber.ToString() + " AND ProduceFinishProductSN.ID = " + lID.ToString() + " ORDER BY ProduceFinishProductSN.SN ASC";
            objAdapter = new SqlDataAdapter();
            objAdapter.SelectCommand = objCommand;
            FinishProductSNDataSet.Clear();
            objAdapter.Fill(FinishProductSNDataSet, "FinishProductSN");
            objAdapter.Dispose();

            // Raw Material
            objCommand.CommandText = "SELECT ProduceRawMaterial.PNFinish,ProduceRawMaterial.Item,ProduceRawMaterial.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.BarCode) AS 'BarCode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',ProduceRawMaterial.Number,RTRIM(ProduceRawMaterial.LUnit) AS 'LUnit',ProduceRawMaterial.NumSPerLUnit FROM ProduceRawMaterial LEFT OUTER JOIN Product ON Product.PN = ProduceRawMaterial.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE  ProduceRawMaterial.BranchNumber = " + lBranchNumber.ToString() + " AND ProduceRawMaterial.ID = " + lID.ToString() + " ORDER BY ProduceRawMaterial.PNFinish ASC, ProduceRawMaterial.Item ASC";
            objAdapter = new SqlDataAdapter();
            objAdapter.SelectCommand = objCommand;
            RawMaterialDataSet.Clear();
            objAdapter.Fill(RawMaterialDataSet, "RawMaterial");
            objAdapter.Dispose();

            //Raw Material Serial Number
            objCommand.CommandText = "SELECT ProduceRawMaterialSN.PNFinish,ProduceRawMaterialSN.PN,RTRIM(ProduceRawMaterialSN.SN) AS 'SN',ProduceRawMaterialSN.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' FROM ProduceRawMaterialSN LEFT OUTER JOIN ProductColor ON ProductColor.ID = ProduceRawMaterialSN.ProductColorID WHERE  ProduceRawMaterialSN.BranchNumber = " + lBranchNumber.ToString() + " AND ProduceRawMaterialSN.ID = " + lID.ToString() + " ORDER BY ProduceRawMaterialSN.PNFinish ASC, ProduceRawMaterialSN.SN ASC";
            objAdapter = new SqlDataAdapter();
            objAdapter.SelectCommand = objCommand;
            RawMaterialSNDataSet.Clear();
            objAdapter.Fill(RawMaterialSNDataSet, "RawMaterialSN");
            objAdapter.Dispose();

            // The connection is closed once all five result sets are in memory. Pages are drawn
            // only from the data sets.
            objConnection.Close();

            // Reset first, so a fractional quantity in the previous produce of the job does not
            // carry over to this one.
            bPrintNumberAsDecimal = false;
            // Setting i to Count ends the loop at the first fractional quantity. One such value is
            // enough to switch the whole document to decimal formatting.
            for (int i = 0; i < FinishProductDataSet.Tables["FinishProduct"].Rows.Count; i++)
            {
                if (myClass.IsInteger(Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[i]["Number"])) == false)
                {
                    bPrintNumberAsDecimal = true;
                    i = FinishProductDataSet.Tables["FinishProduct"].Rows.Count;
                }
            }
            // Raw-material quantities are checked as stored, before they are multiplied by the
            // finished-good quantity on the page.
            for (int i = 0; i < RawMaterialDataSet.Tables["RawMaterial"].Rows.Count; i++)
            {
                if (myClass.IsInteger(Convert.ToDecimal(RawMaterialDataSet.Tables["RawMaterial"].Rows[i]["Number"])) == false)
                {
                    bPrintNumberAsDecimal = true;
                    i = RawMaterialDataSet.Tables["RawMaterial"].Rows.Count;
                }
            }
		}

        /// <summary>
        /// Draws one full-sheet page on a logical grid 901 units wide and 1101 units high, with 33
        /// table rows per page. It is called once per page until HasMorePages is false, across
        /// every produce in lIDArray.
        /// </summary>
        private void PD_PrintPage9x11(object sender, PrintPageEventArgs ev)
        {
            // Every local is recomputed on each page. Only the fields carry state from one call to
            // the next.
            string sStr = "";
            long lItem = 0;
            string sText = "";
            string sNumber = "";
            string sUnit = "";
            string sItem = "";
            decimal decCostAV = 0;
            decimal decSumCostAV = 0;
            decimal decTotalCostAV = 0;
            SizeF s = new SizeF();
            Pen aPen = new Pen(Color.Black, 1);
            DateTime dtDocDate = DateTime.Now;
            // Body rows are 25 units high starting at y = 170, so 33 rows end at 170 + 33 × 25 =
            // 995. The comment and grand total sit below that line, inside 1101.
            int iMaxRowPrintPerPage = 33;
            int iColumnPN1Width = 0;
            int iColumnPN2Width = 0;
            int iColumnPNWidth = 0;
            string sSNGap = "";
            int iColumnSerialNumberWidth = 0;
            int iSNPrintWidth = 0;
            int iMaxIndex = 0;
            // This local shadows the field of the same name. The field is updated only through
            // this.lID when moving to the next produce.
            long lID = 0;
            long lTypeValue = 0;
            long lPageCount = 0;
            int iX = 0;
            string sSN = "";
            DataRow[] drFinishProductRow = null;
            DataRow[] drRawMaterialRow = null;
            DataRow[] drRawMaterialSNRow = null;
            string sProductCode = "";
            string sBarcode = "";
            RectangleF rect;
            string sFileName = "";
            float fSheetWidth = 0;
            float fSheetHeight = 0;
            float fImageWidth = 0;
            float fImageHeight = 0;
            float fImageX = 0;
            float fImageY = 0;
            Font fOriginal = null;
            SizeF rectSize;
            System.Drawing.Image img = null;
            string sObjectText = "";
            Font fTemp = null;
            long lDocNumber = 0;
            string sComment = "";
            string sProductColorName = "";
            string sProductSizeName = "";
            string sCOName = "";
            decimal decNumberSPerLUnit;
            decimal decConvertedNumber;
            decimal decRawMaterialNumber;
            long lPN1;
            long lPN2;
            Font tFont = null;

            // tFont, from the TextInTable entry, is the font of every body row and the one used to
            // measure serial numbers.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sObjectText, out tFont);
            // Converts grid units to device units. For example, a clip area 850 wide gives 850 /
            // 901 ≈ 0.943 per unit, and every position below is multiplied by this factor.
            fSheetWidth = Convert.ToSingle(ev.Graphics.VisibleClipBounds.Width) / 901f;
            fSheetHeight = Convert.ToSingle(ev.Graphics.VisibleClipBounds.Height) / 1101f;

            // Assumes the produce row exists. If the query returned no row, Rows[0] throws inside
            // the print job and the error reaches the message box in Print.
            lID = Convert.ToInt32(ProduceDataSet.Tables["Produce"].Rows[0]["ID"]);
            // Convert.ToInt32 throws if a value here is NULL or outside the int range, and that
            // error surfaces in the message box in Print.
            lDocNumber = Convert.ToInt32(ProduceDataSet.Tables["Produce"].Rows[0]["DocNumber"]);
            dtDocDate = Convert.ToDateTime(ProduceDataSet.Tables["Produce"].Rows[0]["DocDate"]);
            decTotalCostAV = Convert.ToDecimal(ProduceDataSet.Tables["Produce"].Rows[0]["CostAV"]);
            // Convert.ToString gives an empty string for a NULL comment, so no comment line is
            // printed for it.
            sComment = Convert.ToString(ProduceDataSet.Tables["Produce"].Rows[0]["Comment"]).TrimEnd();
            sCOName = Convert.ToString(ProduceDataSet.Tables["Produce"].Rows[0]["COName"]).TrimEnd();

            // Adds up the widths of the visible columns left of Name. Raw-material rows and
            // serial-number lines start at this offset, so they line up under the name column.
            iColumnPN1Width = 0;
            if (m_bShowItem)
            {
                iColumnPN1Width += m_iColumnItemWidth;
            }
            if (m_bShowProductCode)
            {
                iColumnPN1Width += m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode)
            {
                iColumnPN1Width += m_iColumnBarcodeWidth;
            }

            // Serial numbers may use the width up to the start of the last cost column. For
            // example, with the default SumCostAV width of 90, this is 900 − 90 = 810.
            iColumnSerialNumberWidth = 900 - m_iColumnSumCostAVWidth;
            // The row limit is copied into iMaxIndex, which serves as the divisor of the page
            // count below.
            iMaxIndex = iMaxRowPrintPerPage;
            // Example with default widths: 810 − (40 + 90 + 90) − 5 − 20 = 565 units available for
            // serial numbers on one line.
            iColumnPNWidth = iColumnSerialNumberWidth - iColumnPN1Width - 5;
            iColumnPNWidth -= iParagraphWidth;

            // The Print table is built only on the first page of each produce, when it is empty.
            // Later pages reuse the same rows and only move iCountItem.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                // ** Set Serial Number Size
                float fTempSize;
                float fSerialNumberPrintWidth = 0;

                // The shrink loop starts from the table font's own size and style.
                fTempSize = tFont.Size;
                fTemp = new Font(tFont.Name, fTempSize, tFont.Style);
                rectSize = ev.Graphics.MeasureString("SERIAL NUMBER", fTemp);
                // Shrinks a copy of the table font in 0.1-point steps until the sample text's
                // height, divided by 1.3, fits one 25-unit row.
                while ((rectSize.Height / 1.3) > (fSheetHeight * 25))
                {
                    fTempSize -= 0.1f;
                    fTemp.Dispose();
                    fTemp = new Font(tFont.Name, fTempSize, tFont.Style);
                    rectSize = ev.Graphics.MeasureString("SERIAL NUMBER", fTemp);
                }

                // **** Calc Max SN width in FinishProductSNDataSet and RawMaterialSNDataSet
                fSerialNumberPrintWidth = 0;
                // Widths are taken over every serial of the produce, finished and raw alike, so
                // one slot width serves all serial lines of the document.
                for (int i = 0; i < FinishProductSNDataSet.Tables["FinishProductSN"].Rows.Count; i++)
                {
                    sStr = Convert.ToString(FinishProductSNDataSet.Tables["FinishProductSN"].Rows[i]["SN"]).TrimEnd();
                    s = ev.Graphics.MeasureString(sStr, tFont);
                    if (fSerialNumberPrintWidth < s.Width)
                    {
                        fSerialNumberPrintWidth = s.Width;
                    }
                }
                for (int i = 0; i < RawMaterialSNDataSet.Tables["RawMaterialSN"].Rows.Count; i++)
                {
                    sStr = Convert.ToString(RawMaterialSNDataSet.Tables["RawMaterialSN"].Rows[i]["SN"]).TrimEnd();
                    s = ev.Graphics.MeasureString(sStr, tFont);
                    if (fSerialNumberPrintWidth < s.Width)
                    {
                        fSerialNumberPrintWidth = s.Width;
                    }
                }
                // With no serial numbers the width would be zero. 1 keeps the division below
                // finite.
                if (fSerialNumberPrintWidth == 0)
                {
                    fSerialNumberPrintWidth = 1;
                }

                // Number of serial-number slots per line. For example, 565 units at a factor of
                // 1.0, with the widest serial 80 and a gap of 15, gives 565 / (80 + 15) = 5.9,
                // truncated to 5.
                iMaxSNPerLine = Math.Max(1, (int)((iColumnPNWidth * fSheetWidth) / (fSerialNumberPrintWidth + (iSNGapWidth * fSheetWidth))));

                // Finished goods are walked in Item order. Each is followed directly by its serial
                // lines, then by its raw materials with their serial lines, so components print
                // under their finished good.
                for (int iProduce = 0; iProduce < FinishProductDataSet.Tables["FinishProduct"].Rows.Count; iProduce++)
                {
                    lItem = Convert.ToInt32(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["Item"]);
                    lPN1 = Convert.ToInt32(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["PN"]);
                    // Convert.ToString turns a NULL name, from a product missing in the left join,
                    // into an empty string.
                    sText = Convert.ToString(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["Name"]);
                    if ((FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce].IsNull("ProductColorName") == false))
                    {
                        sProductColorName = Convert.ToString(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["ProductColorName"]);
                    }
                    else
                    {
                        sProductColorName = "";
                    }
                    if ((FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce].IsNull("ProductSizeName") == false))
                    {
                        sProductSizeName = Convert.ToString(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["ProductSizeName"]);
                    }
                    else
                    {
                        sProductSizeName = "";
                    }
                    // Colour and size are appended in brackets only when the system enables them.
                    // Empty values add nothing.
                    if (myClass.bCanUseProductColorAndSize == true)
                    {
                        if (sProductColorName != "")
                        {
                            sText += " [" + sProductColorName + "]";
                        }
                        if (sProductSizeName != "")
                        {
                            sText += " [" + sProductSizeName + "]";
                        }
                    }
                    // NULL codes and barcodes become empty text, so the Print row holds a string
                    // in these columns on every finished-good line.
                    if ((FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce].IsNull("ProductCode") == false))
                    {
                        sProductCode = Convert.ToString(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["ProductCode"]);
                    }
                    else
                    {
                        sProductCode = "";
                    }
                    if ((FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce].IsNull("Barcode") == false))
                    {
                        sBarcode = Convert.ToString(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["Barcode"]);
                    }
                    else
                    {
                        sBarcode = "";
                    }
                    // Kept after this row is added, because the raw-material quantities below are
                    // scaled by this finished-good quantity.
                    decConvertedNumber = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["Number"]);
                    if (bPrintNumberAsDecimal == true)
                    {
                        sNumber = decConvertedNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        // Integer format with group separators; for example 1234 prints as
                        // "1,234".
                        sNumber = decConvertedNumber.ToString("#,##0");
                    }
                    sUnit = Convert.ToString(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["LUnit"]).TrimEnd();
                    // Kept alongside decConvertedNumber for the raw-material scaling below.
                    decNumberSPerLUnit = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["NumSPerLUnit"]);
                    decCostAV = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["CostAV"]);
                    decSumCostAV = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["SumCostAV"]);
                    // **** Print Finish Product
                    DataRow nRow = PrintDataSet.Tables["Print"].NewRow();
                    nRow["LineType"] = 1;
                    nRow["Item"] = lItem.ToString();
                    nRow["ProductCode"] = sProductCode;
                    nRow["Barcode"] = sBarcode;
                    nRow["ProductName"] = sText;
                    nRow["Number"] = sNumber;
                    nRow["LUnit"] = sUnit;
                    // Costs are formatted now with the shared decimal format and stored even when
                    // costs are not going to be drawn.
                    nRow["CostAV"] = decCostAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    nRow["SumCostAV"] = decSumCostAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    PrintDataSet.Tables["Print"].Rows.Add(nRow);

                    // Serial lines are built only when serials are enabled, and the following
                    // check skips the per-product Select when the produce has no finished-good
                    // serials at all.
                    if (bPrintSerialNumber == true)
                    {
                        // **** Print Serial Number
                        if (FinishProductSNDataSet.Tables["FinishProductSN"].Rows.Count > 0)
                        {
                            // Only the serial numbers of this finished good's product number, in
                            // ascending order.
                            drFinishProductRow = FinishProductSNDataSet.Tables["FinishProductSN"].Select("PN = " + lPN1.ToString(), "SN ASC");

                            iX = 0;
                            sStr = "";

                            // Worked example with iMaxSNPerLine = 2 and serials A, B, C: A and B
                            // fill the line, C finds it full, so "A<tab>B" is stored and C is
                            // retried on an empty line. After the loop "C" is stored as the
                            // remainder, giving two serial rows.
                            for (int i = 0; i < drFinishProductRow.Length; i++)
                            {
                                sSN = Convert.ToString(drFinishProductRow[i]["SN"]).TrimEnd();
                                // Serial numbers are joined with tabs, at most iMaxSNPerLine per
                                // Print row. The page step splits on tab and places each one in
                                // its own slot.
                                if (iX < iMaxSNPerLine)
                                {
                                    if (sStr != "")
                                    {
                                        sStr += "\t";
                                    }
                                    sStr += sSN;
                                    iX++;
                                }
                                else
                                {
                                    // Line is full: it is stored as a LineType 3 row, and i is
                                    // stepped back so the serial number that did not fit starts
                                    // the next line.
                                    nRow = PrintDataSet.Tables["Print"].NewRow();
                                    nRow["LineType"] = 3;
                                    nRow["Item"] = "";
                                    nRow["ProductCode"] = "";
                                    nRow["Barcode"] = "";
                                    nRow["ProductName"] = sStr;
                                    nRow["Number"] = "";
                                    nRow["LUnit"] = "";
                                    nRow["CostAV"] = "";
                                    nRow["SumCostAV"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(nRow);
                                    iX = 0;
                                    sStr = "";
                                    i--;
                                }
                            }

                            // Stores the last, partly filled line. Without this, any serial
                            // numbers after the last full line would be lost.
                            if (
                                sStr != ""
                            )
                            {
                                // **** Print SN Remain
                                nRow = PrintDataSet.Tables["Print"].NewRow();
                                nRow["LineType"] = 3;
                                nRow["Item"] = "";
                                nRow["ProductCode"] = "";
                                nRow["Barcode"] = "";
                                nRow["ProductName"] = sStr;
                                nRow["Number"] = "";
                                nRow["LUnit"] = "";
                                nRow["CostAV"] = "";
                                nRow["SumCostAV"] = "";
                                PrintDataSet.Tables["Print"].Rows.Add(nRow);
                                iX = 0;
                                sStr = "";
                            }
                        }
                    }

                    // **** Print Raw Material
                    if (bPrintRawMaterial == true)
                    {
                        // **** Print Raw Material Name
                        drRawMaterialRow = RawMaterialDataSet.Tables["RawMaterial"].Select("PNFinish = " + lPN1.ToString(), "Item ASC");

                        // The Select above matches on PN alone, so if the same PN appears on two
                        // finished-good rows, both get the same raw materials and the same serial
                        // lines.
                        for (int i = 0; i < drRawMaterialRow.Length; i++)
                        {
                            // lItem now holds the raw material's own item number, not the finished
                            // good's.
                            lItem = Convert.ToInt32(drRawMaterialRow[i]["Item"]);
                            lPN2 = Convert.ToInt32(drRawMaterialRow[i]["PN"]);
                            sText = Convert.ToString(drRawMaterialRow[i]["Name"]);
                            if ((drRawMaterialRow[i].IsNull("ProductColorName") == false))
                            {
                                sProductColorName = Convert.ToString(drRawMaterialRow[i]["ProductColorName"]);
                            }
                            else
                            {
                                sProductColorName = "";
                            }
                            if ((drRawMaterialRow[i].IsNull("ProductSizeName") == false))
                            {
                                sProductSizeName = Convert.ToString(drRawMaterialRow[i]["ProductSizeName"]);
                            }
                            else
                            {
                                sProductSizeName = "";
                            }
                            // As for finished goods, colour and size are appended in brackets only
                            // when the system allows them and the value is not empty.
                            if (myClass.bCanUseProductColorAndSize == true)
                            {
                                if (sProductColorName != "")
                                {
                                    sText += " [" + sProductColorName + "]";
                                }
                                if (sProductSizeName != "")
                                {
                                    sText += " [" + sProductSizeName + "]";
                                }
                            }
                            if ((drRawMaterialRow[i].IsNull("ProductCode") == false))
                            {
                                sProductCode = Convert.ToString(drRawMaterialRow[i]["ProductCode"]);
                            }
                            else
                            {
                                sProductCode = "";
                            }
                            if ((drRawMaterialRow[i].IsNull("Barcode") == false))
                            {
                                sBarcode = Convert.ToString(drRawMaterialRow[i]["Barcode"]);
                            }
                            else
                            {
                                sBarcode = "";
                            }
                            decRawMaterialNumber = Convert.ToDecimal(drRawMaterialRow[i]["Number"]);
                            // Printed quantity = finished quantity × units per large unit × raw
                            // quantity. For example, 3 × 12 × 0.5 = 18.
                            decRawMaterialNumber = decConvertedNumber * decNumberSPerLUnit * decRawMaterialNumber;
                            if (bPrintNumberAsDecimal == true)
                            {
                                sNumber = decRawMaterialNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            }
                            else
                            {
                                sNumber = decRawMaterialNumber.ToString("#,##0");
                            }
                            sUnit = Convert.ToString(drRawMaterialRow[i]["LUnit"]).TrimEnd();

                            nRow = PrintDataSet.Tables["Print"].NewRow();
                            // LineType 2 rows carry no cost text. The cost columns stay blank for
                            // raw materials.
                            nRow["LineType"] = 2;
                            nRow["Item"] = lItem.ToString();
                            nRow["ProductCode"] = sProductCode;
                            nRow["Barcode"] = sBarcode;
                            // The leading dash marks the row as a component of the finished good
                            // above it.
                            nRow["ProductName"] = ("- " + sText);
                            nRow["Number"] = sNumber;
                            nRow["LUnit"] = sUnit;
                            PrintDataSet.Tables["Print"].Rows.Add(nRow);

                            if (bPrintSerialNumber == true)
                            {
                                // **** Print Raw Material Serial Number
                                if (RawMaterialSNDataSet.Tables["RawMaterialSN"].Rows.Count > 0)
                                {
                                    // Raw-material serial numbers are matched on both the finished
                                    // good and the raw material, so the same component used by two
                                    // finished goods lists its serials separately.
                                    drRawMaterialSNRow = RawMaterialSNDataSet.Tables["RawMaterialSN"].Select("PNFinish = " + lPN1.ToString() + " AND PN = " + lPN2.ToString(), "SN ASC");

                                    iX = 0;
                                    sStr = "";

                                    // Same chunking as the finished-good serials, with j stepped
                                    // back to retry the serial that found a line full.
                                    for (int j = 0; j < drRawMaterialSNRow.Length; j++)
                                    {
                                        sSN = Convert.ToString(drRawMaterialSNRow[j]["SN"]).TrimEnd();
                                        if (iX < iMaxSNPerLine)
                                        {
                                            if (sStr != "")
                                            {
                                                sStr += "\t";
                                            }
                                            sStr += sSN;
                                            iX++;
                                        }
                                        else
                                        {
                                            nRow = PrintDataSet.Tables["Print"].NewRow();
                                            nRow["LineType"] = 3;
                                            nRow["Item"] = "";
                                            nRow["ProductCode"] = "";
                                            nRow["Barcode"] = "";
                                            nRow["ProductName"] = sStr;
                                            nRow["Number"] = "";
                                            nRow["LUnit"] = "";
                                            nRow["CostAV"] = "";
                                            nRow["SumCostAV"] = "";
                                            PrintDataSet.Tables["Print"].Rows.Add(nRow);
                                            iX = 0;
                                            sStr = "";
                                            j--;
                                        }
                                    }

                                    if (
                                        sStr != ""
                                    )
                                    {
                                        // **** Print SN Remain
                                        nRow = PrintDataSet.Tables["Print"].NewRow();
                                        nRow["LineType"] = 3;
                                        nRow["Item"] = "";
                                        nRow["ProductCode"] = "";
                                        nRow["Barcode"] = "";
                                        nRow["ProductName"] = sStr;
                                        nRow["Number"] = "";
                                        nRow["LUnit"] = "";
                                        nRow["CostAV"] = "";
                                        nRow["SumCostAV"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(nRow);
                                        iX = 0;
                                        sStr = "";
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (iMaxIndex != 0)
            {
                // Page count is the row count rounded up. For example, 70 rows at 33 per page give
                // 2 full pages plus a partial one, 3 in all.
                lPageCount = PrintDataSet.Tables["Print"].Rows.Count / iMaxIndex;
                if ((PrintDataSet.Tables["Print"].Rows.Count % iMaxIndex) > 0)
                {
                    lPageCount += 1;
                }
            }
            else
            {
                // Unreachable while the row limit is a non-zero constant. It keeps the count at
                // least 1 if that changes.
                lPageCount = 1;
            }

            try
            {
                // GetCurrentDirectory returns the process working directory, which can differ from
                // the folder the program was started from.
                sFileName = Directory.GetCurrentDirectory();
                // The logo is loaded from the working directory on every page. If it is missing or
                // unreadable, the page is printed without a logo.
                img = Bitmap.FromFile(sFileName + @"\" + myClass.m_strLogoImageName);
            }
            catch
            {
            }
            // logo
            if (img != null)
            {
                // The image's own width and height are the starting size before it is fitted into
                // the logo box.
                fImageHeight = img.Height;
                fImageWidth = img.Width;

                float fW1 = 150;
                float fH1 = 65;

                // Fits the logo into a 150 × 65 unit box while keeping its aspect ratio. It scales
                // to the height first, then to the width if still too wide. For example, 300 × 100
                // at a factor of 1 becomes 195 × 65 and then 150 × 50.
                if (fImageHeight > (fSheetHeight * fH1))
                {
                    fImageWidth = (fImageWidth * (fSheetHeight * fH1)) / fImageHeight;
                    fImageHeight = (fSheetHeight * fH1);
                }
                if (fImageWidth > (fSheetWidth * fW1))
                {
                    fImageHeight = (fImageHeight * (fSheetWidth * fW1)) / fImageWidth;
                    fImageWidth = (fSheetWidth * fW1);
                }

                // Centres the scaled logo in the box. For example, a height of 50 in a 65-unit box
                // is offset by (65 − 50) / 2 = 7.5.
                if (fImageWidth < (fSheetWidth * fW1))
                {
                    fImageX = ((fSheetWidth * fW1) - fImageWidth) / 2;
                }
                if (fImageHeight < (fSheetHeight * fH1))
                {
                    fImageY = ((fSheetHeight * fH1) - fImageHeight) / 2;
                }

                // The logo box starts at grid (1, 5), and the centring offsets place the scaled
                // image inside it.
                ev.Graphics.DrawImage(img, (fSheetWidth * 1) + fImageX, (fSheetHeight * 5) + fImageY, fImageWidth, fImageHeight);
            }
            
            // The text returned for ShopName is not drawn; sShopName is drawn in that entry's
            // font, at x = 160, just right of the 150-unit logo box.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out sObjectText, out fTemp);
            sStr = sShopName;
            rect = new RectangleF((fSheetWidth * 160), (fSheetHeight * 1), (fSheetWidth * 740), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out sObjectText, out fTemp);
            sStr = "";
            sStr = sShopAddress;
            // The address and the tel and fax line sit at y = 25 and y = 45, each in a 25-unit
            // band below the shop name.
            rect = new RectangleF((fSheetWidth * 160), (fSheetHeight * 25), (fSheetWidth * 740), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out sObjectText, out fTemp);
            sStr = "";
            // Tel and Fax are each added only when non-empty, joined by a space. If both are
            // empty, the line prints blank.
            if (sShopTel != "")
            {
                if (sStr != "")
                {
                    sStr += " ";
                }
                sStr += sObjectText + " : " + sShopTel;
            }
            if (sShopFax != "")
            {
                if (sStr != "")
                {
                    sStr += " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out sObjectText, out fOriginal);
                sStr += sObjectText + " : " + sShopFax;
            }
            rect = new RectangleF((fSheetWidth * 160), (fSheetHeight * 45), (fSheetWidth * 740), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            // **** Header
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle", m_fFontLevel, out sObjectText, out fTemp);
            sStr = sObjectText;

            // The title is centred across almost the whole width, 899 units, in a 30-unit band
            // starting at y = 70.
            rect = new RectangleF((fSheetWidth * 1), (fSheetHeight * 70), (fSheetWidth * 899), (fSheetHeight * 30));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfCenter, 1);

            // Counted before the page label is drawn, so the first page shows 1.
            iCountPage += 1;
            // The page label is shown only when the produce spans more than one page.
            if (lPageCount > 1)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out sObjectText, out fTemp);
                sStr = sObjectText + " " + iCountPage.ToString() + " / " + lPageCount.ToString();
                // Right-aligned in the box from x = 650 to 900, on the same band as the centred
                // title.
                rect = new RectangleF((fSheetWidth * 650), (fSheetHeight * 70), (fSheetWidth * 250), (fSheetHeight * 20));
                myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfRight, 1);
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopBranchName", m_fFontLevel, out sObjectText, out fTemp);
            // The branch and creator lines sit on the left at y = 100 and 120. The document number
            // and date take the same two rows on the right.
            sStr = sObjectText + " : " + sBranchName;
            rect = new RectangleF((fSheetWidth * 1), (fSheetHeight * 100), (fSheetWidth * 600), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "COName", m_fFontLevel, out sObjectText, out fTemp);
            sStr = sObjectText + " : " + sCOName;
            rect = new RectangleF((fSheetWidth * 1), (fSheetHeight * 120), (fSheetWidth * 600), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out sObjectText, out fTemp);
            sStr = sObjectText;
            rect = new RectangleF((fSheetWidth * 630), (fSheetHeight * 100), (fSheetWidth * 70), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            sStr = "";
            // The number prints as plain digits with no group separators.
            sStr += lDocNumber.ToString();
            rect = new RectangleF((fSheetWidth * 725), (fSheetHeight * 100), (fSheetWidth * 175), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocDate", m_fFontLevel, out sObjectText, out fTemp);
            sStr = sObjectText;
            rect = new RectangleF((fSheetWidth * 630), (fSheetHeight * 120), (fSheetWidth * 70), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            // The current culture supplies the date separator and the calendar, so the printed
            // year follows that culture's calendar.
            sStr = dtDocDate.ToString("dd/MM/yyyy");
            rect = new RectangleF((fSheetWidth * 725), (fSheetHeight * 120), (fSheetWidth * 175), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            // **** Table
            iX = 0;

            // iX is a running left edge in grid units. Each visible heading adds its column width,
            // so a hidden column leaves no gap.
            if (m_bShowItem)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                // Each cell box starts 2 units inside its column and is 2 units narrower. For
                // example, the Item column at x = 0 with width 40 gets a box from 2 to 40.
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 145), (fSheetWidth * (m_iColumnItemWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfRight, 1);
                iX += m_iColumnItemWidth;
            }

            if (m_bShowProductCode)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 145), (fSheetWidth * (m_iColumnProductCodeWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfLeft, 1);
                iX += m_iColumnProductCodeWidth;
            }

            if (m_bShowBarcode)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 145), (fSheetWidth * (m_iColumnBarcodeWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfLeft, 1);
                iX += m_iColumnBarcodeWidth;
            }

            if (m_bShowName)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 145), (fSheetWidth * (m_iColumnNameWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfLeft, 1);
                iX += m_iColumnNameWidth;
            }

            if (m_bShowNumber)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 145), (fSheetWidth * (m_iColumnNumberWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfRight, 1);
                iX += m_iColumnNumberWidth;
            }

            if (m_bShowUnit)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 145), (fSheetWidth * (m_iColumnUnitWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfCenter, 1);
                iX += m_iColumnUnitWidth;
            }

            if (m_bShowCostAV)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadCostAV", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 145), (fSheetWidth * (m_iColumnCostAVWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfRight, 1);
                iX += m_iColumnCostAVWidth;
            }

            if (m_bShowSumCostAV)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadSumCostAV", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 145), (fSheetWidth * (m_iColumnSumCostAVWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfRight, 1);
                iX += m_iColumnSumCostAVWidth;
            }

            // The comment is printed on every page of the produce, in the two-line area below the
            // table.
            if (sComment != "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText + " - " + sComment;
                // The box starts just below the last body row, at y = 170 + 33 × 25 = 995, and is
                // 597 wide, so it stays left of the grand total at x = 650.
                rect = new RectangleF((fSheetWidth * 1), (fSheetHeight * (170 + (iMaxRowPrintPerPage * 25))), (fSheetWidth * 597), (fSheetHeight * 50));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfLeft, 2);
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sObjectText, out fOriginal);

            // **** Detail
            bool bProceed = true;
            // Each page restarts at the first body row but continues from iCountItem in the Print
            // table.
            iCountLine = 0;
            // Draws until the Print table runs out or the page's row limit is reached, whichever
            // comes first.
            while (
                (iCountItem < (PrintDataSet.Tables["Print"].Rows.Count)) &
                (bProceed == true)
            )
            {
                lTypeValue = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                sItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                sProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                sBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
                sText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                sNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                sUnit = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
                // sStr and sSNGap are reused here to hold this row's CostAV and SumCostAV text.
                sStr = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["CostAV"]).TrimEnd();
                sSNGap = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumCostAV"]).TrimEnd();

                // Draws a finished-good row. Each hidden column is skipped without advancing x, so
                // the visible columns close up to the left.
                if (lTypeValue == 1)
                {
                    iX = 0;
                    
                    if (m_bShowItem)
                    {
                        // Row y is 170 + iCountLine × 25. For example, the fifth row, iCountLine
                        // 4, starts at 270.
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (170 + (iCountLine * 25))), (fSheetWidth * (m_iColumnItemWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sItem, tFont, sfRight, 1);
                        iX += m_iColumnItemWidth;
                    }

                    if (m_bShowProductCode)
                    {
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (170 + (iCountLine * 25))), (fSheetWidth * (m_iColumnProductCodeWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sProductCode, tFont, sfLeft, 1);
                        iX += m_iColumnProductCodeWidth;
                    }

                    if (m_bShowBarcode)
                    {
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (170 + (iCountLine * 25))), (fSheetWidth * (m_iColumnBarcodeWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sBarcode, tFont, sfLeft, 1);
                        iX += m_iColumnBarcodeWidth;
                    }

                    if (m_bShowName)
                    {
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (170 + (iCountLine * 25))), (fSheetWidth * (m_iColumnNameWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sText, tFont, sfLeft, 1);
                        iX += m_iColumnNameWidth;
                    }

                    if (m_bShowNumber)
                    {
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (170 + (iCountLine * 25))), (fSheetWidth * (m_iColumnNumberWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sNumber, tFont, sfRight, 1);
                        iX += m_iColumnNumberWidth;
                    }

                    if (m_bShowUnit)
                    {
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (170 + (iCountLine * 25))), (fSheetWidth * (m_iColumnUnitWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sUnit, tFont, sfCenter, 1);
                        iX += m_iColumnUnitWidth;
                    }

                    // Cost columns keep their width even when costs are not printed, so the
                    // columns to the right stay where the header put them.
                    if (m_bShowCostAV)
                    {
                        if (bPrintFinishProductCost == true)
                        {
                            rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (170 + (iCountLine * 25))), (fSheetWidth * (m_iColumnCostAVWidth - 2)), (fSheetHeight * 25));
                            myClass.myDrawString(ev.Graphics, rect, sStr, tFont, sfRight, 1);
                        }
                        iX += m_iColumnCostAVWidth;
                    }

                    if (m_bShowSumCostAV)
                    {
                        if (bPrintFinishProductCost == true)
                        {
                            rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (170 + (iCountLine * 25))), (fSheetWidth * (m_iColumnSumCostAVWidth - 2)), (fSheetHeight * 25));
                            myClass.myDrawString(ev.Graphics, rect, sSNGap, tFont, sfRight, 1);
                        }
                        iX += m_iColumnSumCostAVWidth;
                    }
                }
                else if (lTypeValue == 2)
                {
                    // Raw-material rows start at the name column. Item, code and barcode are left
                    // blank, and the number and unit are drawn only when the name column is
                    // visible.
                    iX = iColumnPN1Width;

                    // When the name column is hidden nothing of a raw-material row is drawn, yet
                    // the row still uses one slot on the page.
                    if (m_bShowName)
                    {
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (170 + (iCountLine * 25))), (fSheetWidth * (m_iColumnNameWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sText, tFont, sfLeft, 1);
                        iX += m_iColumnNameWidth;

                        if (m_bShowNumber)
                        {
                            rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (170 + (iCountLine * 25))), (fSheetWidth * (m_iColumnNumberWidth - 2)), (fSheetHeight * 25));
                            myClass.myDrawString(ev.Graphics, rect, sNumber, tFont, sfRight, 1);
                            iX += m_iColumnNumberWidth;
                        }

                        if (m_bShowUnit)
                        {
                            rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (170 + (iCountLine * 25))), (fSheetWidth * (m_iColumnUnitWidth - 2)), (fSheetHeight * 25));
                            myClass.myDrawString(ev.Graphics, rect, sUnit, tFont, sfCenter, 1);
                            iX += m_iColumnUnitWidth;
                        }
                    }
                }
                else if (lTypeValue == 3)
                {
                    // SERIAL --------------------------
                    string[] sSNArray = null;

                    // Splitting on tab undoes the joining done when the Print table was built,
                    // giving at most iMaxSNPerLine entries.
                    sSNArray = sText.Split('\t');

                    // With default widths the serial line starts at 40 + 90 + 90 + 20 = 240.
                    iColumnPN2Width = iColumnPN1Width + iParagraphWidth;
                    // With default widths this leaves 810 − 240 − 5 = 565 units, the same width
                    // used when iMaxSNPerLine was computed.
                    iSNPrintWidth = iColumnSerialNumberWidth - iColumnPN2Width - 5;

                    for (int i = 0; i < sSNArray.Length; i++)
                    {
                        sStr = sSNArray[i];
                        // iMaxSNPerLine is set to at least 1 when the table is built, so this
                        // guard matters only while the field still holds 0.
                        if (iMaxSNPerLine != 0)
                        {
                            // Slot x = start + (available width ÷ slots per line) × slot index,
                            // using integer division. For example, 565 / 5 = 113 units per slot.
                            iX = iColumnPN2Width + ((iSNPrintWidth / iMaxSNPerLine) * i);
                        }
                        else
                        {
                            iX = iColumnPN2Width;
                        }
                        // Serials are drawn directly with DrawString in the table font, each in a
                        // box as wide as the whole serial area and starting at its own slot.
                        ev.Graphics.DrawString(sStr, tFont, Brushes.Black,
                                                new RectangleF((fSheetWidth * iX), (fSheetHeight * (170 + (iCountLine * 25))), (fSheetWidth * iSNPrintWidth), (fSheetHeight * 25)),
                                                sfLeft);
                    }
                    // SERIAL --------------------------
                }

                // iCountItem moves on for every row drawn, including rows of an unknown type.
                iCountItem += 1;
                // After the last allowed row, the loop stops with iCountItem already pointing at
                // the first row of the next page.
                if (iCountLine < (iMaxRowPrintPerPage - 1))
                {
                    iCountLine += 1;
                }
                else
                {
                    bProceed = false;
                }
            }

            // **** Grand Total
            if (iCountPage == lPageCount)
            {
                // Reached only on the last page of the produce; for example, with 70 rows that is
                // page 3.
                if (bPrintFinishProductCost == true)
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out sObjectText, out fOriginal);
                    sStr = sObjectText;
                    // The label starts at x = 650 and the total is right-aligned between 750 and
                    // 900, both on the band below the table at y = 995.
                    ev.Graphics.DrawString(sStr, fOriginal, Brushes.Black, (fSheetWidth * 650), (fSheetHeight * (170 + (iMaxRowPrintPerPage * 25))));

                    // The total comes from the Produce header's CostAV, not from adding the
                    // printed line costs.
                    sStr = decTotalCostAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sStr, fOriginal,
                                            Brushes.Black,
                                            new RectangleF((fSheetWidth * 750), (fSheetHeight * (170 + (iMaxRowPrintPerPage * 25))), (fSheetWidth * 150), (fSheetHeight * 25)),
                                            sfRight);
                }
            }

            // **** Line
            ev.Graphics.DrawLine(aPen, (fSheetWidth * 1), (fSheetHeight * 145), (fSheetWidth * 900), (fSheetHeight * 145));
            // Together with the line above, this draws rules at y = 145, 170 and 995: the top of
            // the headings, the line under them and the bottom of the body area.
            ev.Graphics.DrawLine(aPen, (fSheetWidth * 1), (fSheetHeight * 170), (fSheetWidth * 900), (fSheetHeight * 170));
            ev.Graphics.DrawLine(aPen, (fSheetWidth * 1), (fSheetHeight * (170 + (iMaxRowPrintPerPage * 25))), (fSheetWidth * 900), (fSheetHeight * (170 + (iMaxRowPrintPerPage * 25))));

            // Reached after the last row of this produce. Either the next produce is loaded and
            // continues on a fresh page, or the job ends.
            if ((iCountItem < (PrintDataSet.Tables["Print"].Rows.Count)) == false)
            {
                // More produces remain while iCountProduce is below the last index of lIDArray.
                if ((iCountProduce < (lIDArray.Length - 1)))
                {
                    // The next page starts the next produce, so the page number and the row
                    // position restart from zero.
                    ev.HasMorePages = true;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountProduce += 1;
                    iCountItem = 0;
                    // Clearing the Print table makes the next page rebuild it from the newly
                    // loaded produce.
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountProduce];
                    this.lID = lIDArray[iCountProduce];

                    // The next produce is loaded now, inside this event, so its data sets are
                    // ready when the next PrintPage call rebuilds the Print table.
                    GetProduceData();

                }
                else
                {
                    //**************End Printing Process
                    ev.HasMorePages = false;
                    // Resetting to the first produce and reloading it leaves the object in the
                    // same state as before the first page.
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountProduce = 0;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountProduce];
                    this.lID = lIDArray[iCountProduce];

                    GetProduceData();
                    //**************End Printing Process

                }
            }
            else
            {
                //**************In Middle of Printing Process
                ev.HasMorePages = true;
                //**************In Middle of Printing Process
            }
        }

        /// <summary>
        /// Draws one half-sheet page on a grid 901 units wide and 551 units high, with 14 table
        /// rows per page. Paging and the reset rules are the same as for the full sheet, but the
        /// header is compressed: branch name joins the shop name, address, tel and fax share two
        /// lines, and the page label sits at the top right.
        /// </summary>
        private void PD_PrintPage9x55(object sender, PrintPageEventArgs ev)
        {
            // Same locals as the full-sheet handler; nothing declared here persists between pages.
            string sStr = "";
            long lItem = 0;
            string sText = "";
            string sNumber = "";
            string sUnit = "";
            string sItem = "";
            decimal decCostAV = 0;
            decimal decSumCostAV = 0;
            decimal decTotalCostAV = 0;
            SizeF s = new SizeF();
            Pen aPen = new Pen(Color.Black, 1);
            DateTime dtDocDate = DateTime.Now;
            // Body rows start at y = 130, so 14 rows end at 130 + 14 × 25 = 480. The comment and
            // total then fit inside 551.
            int iMaxRowPrintPerPage = 14;
            int iColumnPN1Width = 0;
            int iColumnPN2Width = 0;
            int iColumnPNWidth = 0;
            string sSNGap = "";
            int iColumnSerialNumberWidth = 0;
            int iSNPrintWidth = 0;
            int iMaxIndex = 0;
            long lID = 0;
            long lTypeValue = 0;
            long lPageCount = 0;
            int iX = 0;
            string sSN = "";
            DataRow[] drFinishProductRow = null;
            DataRow[] drRawMaterialRow = null;
            DataRow[] drRawMaterialSNRow = null;
            string sProductCode = "";
            string sBarcode = "";
            RectangleF rect;
            string sFileName = "";
            float fSheetWidth = 0;
            float fSheetHeight = 0;
            float fImageWidth = 0;
            float fImageHeight = 0;
            float fImageX = 0;
            float fImageY = 0;
            Font fOriginal = null;
            SizeF rectSize;
            System.Drawing.Image img = null;
            string sObjectText = "";
            Font fTemp = null;
            long lDocNumber = 0;
            string sComment = "";
            string sCOName = "";
            decimal decNumberSPerLUnit;
            decimal decConvertedNumber;
            decimal decRawMaterialNumber;
            long lPN1;
            long lPN2;
            Font tFont = null;

            // Same table-font source as the full sheet, used for body rows and serial measurement.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sObjectText, out tFont);
            // The horizontal scale matches the full sheet, 901 units across the visible width.
            fSheetWidth = Convert.ToSingle(ev.Graphics.VisibleClipBounds.Width) / 901f;
            // The vertical factor uses 551 units for the shorter sheet. For example, a clip height
            // 540 high gives 540 / 551 ≈ 0.98 per unit.
            fSheetHeight = Convert.ToSingle(ev.Graphics.VisibleClipBounds.Height) / 551f;

            // Throws if no Produce row was returned, and the error reaches the message box in
            // Print.
            lID = Convert.ToInt32(ProduceDataSet.Tables["Produce"].Rows[0]["ID"]);
            lDocNumber = Convert.ToInt32(ProduceDataSet.Tables["Produce"].Rows[0]["DocNumber"]);
            dtDocDate = Convert.ToDateTime(ProduceDataSet.Tables["Produce"].Rows[0]["DocDate"]);
            decTotalCostAV = Convert.ToDecimal(ProduceDataSet.Tables["Produce"].Rows[0]["CostAV"]);
            sComment = Convert.ToString(ProduceDataSet.Tables["Produce"].Rows[0]["Comment"]).TrimEnd();
            sCOName = Convert.ToString(ProduceDataSet.Tables["Produce"].Rows[0]["COName"]).TrimEnd();

            // Width left of the name column, used to indent raw-material rows and serial lines on
            // this sheet too.
            iColumnPN1Width = 0;
            if (m_bShowItem)
            {
                iColumnPN1Width += m_iColumnItemWidth;
            }
            if (m_bShowProductCode)
            {
                iColumnPN1Width += m_iColumnProductCodeWidth;
            }
            if (m_bShowBarcode)
            {
                iColumnPN1Width += m_iColumnBarcodeWidth;
            }

            // The serial area ends where the SumCostAV column starts, as on the full sheet.
            iColumnSerialNumberWidth = 900 - m_iColumnSumCostAVWidth;
            iMaxIndex = iMaxRowPrintPerPage;
            iColumnPNWidth = iColumnSerialNumberWidth - iColumnPN1Width - 5;
            iColumnPNWidth -= iParagraphWidth;

            // The Print table is built only on the first page of each produce, when it is still
            // empty.
            if (PrintDataSet.Tables["Print"].Rows.Count == 0)
            {
                // ** Set Serial Number Size
                float fTempSize;
                float fSerialNumberPrintWidth = 0;

                fTempSize = tFont.Size;
                fTemp = new Font(tFont.Name, fTempSize, tFont.Style);
                rectSize = ev.Graphics.MeasureString("SERIAL NUMBER", fTemp);
                // Same shrink loop as the full sheet, tested against a 25-unit row on this sheet's
                // vertical scale.
                while ((rectSize.Height / 1.3) > (fSheetHeight * 25))
                {
                    fTempSize -= 0.1f;
                    fTemp.Dispose();
                    fTemp = new Font(tFont.Name, fTempSize, tFont.Style);
                    rectSize = ev.Graphics.MeasureString("SERIAL NUMBER", fTemp);
                }

                // **** Calc Max SN width in FinishProductSNDataSet and RawMaterialSNDataSet
                fSerialNumberPrintWidth = 0;
                for (int i = 0; i < FinishProductSNDataSet.Tables["FinishProductSN"].Rows.Count; i++)
                {
                    sStr = Convert.ToString(FinishProductSNDataSet.Tables["FinishProductSN"].Rows[i]["SN"]).TrimEnd();
                    s = ev.Graphics.MeasureString(sStr, tFont);
                    if (fSerialNumberPrintWidth < s.Width)
                    {
                        fSerialNumberPrintWidth = s.Width;
                    }
                }
                for (int i = 0; i < RawMaterialSNDataSet.Tables["RawMaterialSN"].Rows.Count; i++)
                {
                    sStr = Convert.ToString(RawMaterialSNDataSet.Tables["RawMaterialSN"].Rows[i]["SN"]).TrimEnd();
                    s = ev.Graphics.MeasureString(sStr, tFont);
                    if (fSerialNumberPrintWidth < s.Width)
                    {
                        fSerialNumberPrintWidth = s.Width;
                    }
                }
                if (fSerialNumberPrintWidth == 0)
                {
                    fSerialNumberPrintWidth = 1;
                }

                // For example, 565 units at a factor of 1 with a widest serial of 100 and a gap of
                // 15 gives 565 / 115 = 4.9, truncated to 4 slots.
                iMaxSNPerLine = Math.Max(1, (int)((iColumnPNWidth * fSheetWidth) / (fSerialNumberPrintWidth + (iSNGapWidth * fSheetWidth))));

                for (int iProduce = 0; iProduce < FinishProductDataSet.Tables["FinishProduct"].Rows.Count; iProduce++)
                {
                    lItem = Convert.ToInt32(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["Item"]);
                    lPN1 = Convert.ToInt32(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["PN"]);
                    // Unlike the full sheet, colour and size are never appended to names on this
                    // layout.
                    sText = Convert.ToString(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["Name"]);
                    if ((FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce].IsNull("ProductCode") == false))
                    {
                        sProductCode = Convert.ToString(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["ProductCode"]);
                    }
                    else
                    {
                        sProductCode = "";
                    }
                    if ((FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce].IsNull("Barcode") == false))
                    {
                        sBarcode = Convert.ToString(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["Barcode"]);
                    }
                    else
                    {
                        sBarcode = "";
                    }
                    // This quantity is kept for scaling this finished good's raw materials below.
                    decConvertedNumber = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["Number"]);
                    if (bPrintNumberAsDecimal == true)
                    {
                        sNumber = decConvertedNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        sNumber = decConvertedNumber.ToString("#,##0");
                    }
                    sUnit = Convert.ToString(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["LUnit"]).TrimEnd();
                    decNumberSPerLUnit = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["NumSPerLUnit"]);
                    decCostAV = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["CostAV"]);
                    decSumCostAV = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iProduce]["SumCostAV"]);
                    // **** Print Finish Product
                    DataRow nRow = PrintDataSet.Tables["Print"].NewRow();
                    nRow["LineType"] = 1;
                    nRow["Item"] = lItem.ToString();
                    nRow["ProductCode"] = sProductCode;
                    nRow["Barcode"] = sBarcode;
                    nRow["ProductName"] = sText;
                    nRow["Number"] = sNumber;
                    nRow["LUnit"] = sUnit;
                    nRow["CostAV"] = decCostAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    nRow["SumCostAV"] = decSumCostAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    PrintDataSet.Tables["Print"].Rows.Add(nRow);

                    if (bPrintSerialNumber == true)
                    {
                        // **** Print Serial Number
                        if (FinishProductSNDataSet.Tables["FinishProductSN"].Rows.Count > 0)
                        {
                            // Only serials of this finished good's PN, sorted by SN.
                            drFinishProductRow = FinishProductSNDataSet.Tables["FinishProductSN"].Select("PN = " + lPN1.ToString(), "SN ASC");

                            iX = 0;
                            sStr = "";

                            // Serials are grouped into lines of at most iMaxSNPerLine, with i
                            // stepped back to retry the serial that found a line full.
                            for (int i = 0; i < drFinishProductRow.Length; i++)
                            {
                                sSN = Convert.ToString(drFinishProductRow[i]["SN"]).TrimEnd();
                                if (iX < iMaxSNPerLine)
                                {
                                    if (sStr != "")
                                    {
                                        sStr += "\t";
                                    }
                                    sStr += sSN;
                                    iX++;
                                }
                                else
                                {
                                    nRow = PrintDataSet.Tables["Print"].NewRow();
                                    nRow["LineType"] = 3;
                                    nRow["Item"] = "";
                                    nRow["ProductCode"] = "";
                                    nRow["Barcode"] = "";
                                    nRow["ProductName"] = sStr;
                                    nRow["Number"] = "";
                                    nRow["LUnit"] = "";
                                    nRow["CostAV"] = "";
                                    nRow["SumCostAV"] = "";
                                    PrintDataSet.Tables["Print"].Rows.Add(nRow);
                                    iX = 0;
                                    sStr = "";
                                    i--;
                                }
                            }

                            if (
                                sStr != ""
                            )
                            {
                                // **** Print SN Remain
                                nRow = PrintDataSet.Tables["Print"].NewRow();
                                nRow["LineType"] = 3;
                                nRow["Item"] = "";
                                nRow["ProductCode"] = "";
                                nRow["Barcode"] = "";
                                nRow["ProductName"] = sStr;
                                nRow["Number"] = "";
                                nRow["LUnit"] = "";
                                nRow["CostAV"] = "";
                                nRow["SumCostAV"] = "";
                                PrintDataSet.Tables["Print"].Rows.Add(nRow);
                                iX = 0;
                                sStr = "";
                            }
                        }
                    }

                    // **** Print Raw Material
                    if (bPrintRawMaterial == true)
                    {
                        // **** Print Raw Material Name
                        drRawMaterialRow = RawMaterialDataSet.Tables["RawMaterial"].Select("PNFinish = " + lPN1.ToString(), "Item ASC");

                        // Raw materials whose PNFinish equals this finished good's PN, walked in
                        // Item order.
                        for (int i = 0; i < drRawMaterialRow.Length; i++)
                        {
                            lItem = Convert.ToInt32(drRawMaterialRow[i]["Item"]);
                            lPN2 = Convert.ToInt32(drRawMaterialRow[i]["PN"]);
                            // Raw-material names are also printed without colour or size on this
                            // sheet.
                            sText = Convert.ToString(drRawMaterialRow[i]["Name"]);
                            if ((drRawMaterialRow[i].IsNull("ProductCode") == false))
                            {
                                sProductCode = Convert.ToString(drRawMaterialRow[i]["ProductCode"]);
                            }
                            else
                            {
                                sProductCode = "";
                            }
                            if ((drRawMaterialRow[i].IsNull("Barcode") == false))
                            {
                                sBarcode = Convert.ToString(drRawMaterialRow[i]["Barcode"]);
                            }
                            else
                            {
                                sBarcode = "";
                            }
                            decRawMaterialNumber = Convert.ToDecimal(drRawMaterialRow[i]["Number"]);
                            // Printed quantity = finished Number × NumSPerLUnit × raw Number; for
                            // example 2 × 6 × 1.5 = 18.
                            decRawMaterialNumber = decConvertedNumber * decNumberSPerLUnit * decRawMaterialNumber;
                            if (bPrintNumberAsDecimal == true)
                            {
                                sNumber = decRawMaterialNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            }
                            else
                            {
                                sNumber = decRawMaterialNumber.ToString("#,##0");
                            }
                            sUnit = Convert.ToString(drRawMaterialRow[i]["LUnit"]).TrimEnd();

                            nRow = PrintDataSet.Tables["Print"].NewRow();
                            nRow["LineType"] = 2;
                            nRow["Item"] = lItem.ToString();
                            nRow["ProductCode"] = sProductCode;
                            nRow["Barcode"] = sBarcode;
                            nRow["ProductName"] = ("- " + sText);
                            nRow["Number"] = sNumber;
                            nRow["LUnit"] = sUnit;
                            PrintDataSet.Tables["Print"].Rows.Add(nRow);

                            if (bPrintSerialNumber == true)
                            {
                                // **** Print Raw Material Serial Number
                                if (RawMaterialSNDataSet.Tables["RawMaterialSN"].Rows.Count > 0)
                                {
                                    // Matched on finished good and raw material together, as on
                                    // the full sheet.
                                    drRawMaterialSNRow = RawMaterialSNDataSet.Tables["RawMaterialSN"].Select("PNFinish = " + lPN1.ToString() + " AND PN = " + lPN2.ToString(), "SN ASC");

                                    iX = 0;
                                    sStr = "";

                                    for (int j = 0; j < drRawMaterialSNRow.Length; j++)
                                    {
                                        sSN = Convert.ToString(drRawMaterialSNRow[j]["SN"]).TrimEnd();
                                        if (iX < iMaxSNPerLine)
                                        {
                                            if (sStr != "")
                                            {
                                                sStr += "\t";
                                            }
                                            sStr += sSN;
                                            iX++;
                                        }
                                        else
                                        {
                                            nRow = PrintDataSet.Tables["Print"].NewRow();
                                            nRow["LineType"] = 3;
                                            nRow["Item"] = "";
                                            nRow["ProductCode"] = "";
                                            nRow["Barcode"] = "";
                                            nRow["ProductName"] = sStr;
                                            nRow["Number"] = "";
                                            nRow["LUnit"] = "";
                                            nRow["CostAV"] = "";
                                            nRow["SumCostAV"] = "";
                                            PrintDataSet.Tables["Print"].Rows.Add(nRow);
                                            iX = 0;
                                            sStr = "";
                                            j--;
                                        }
                                    }

                                    if (
                                        sStr != ""
                                    )
                                    {
                                        // **** Print SN Remain
                                        nRow = PrintDataSet.Tables["Print"].NewRow();
                                        nRow["LineType"] = 3;
                                        nRow["Item"] = "";
                                        nRow["ProductCode"] = "";
                                        nRow["Barcode"] = "";
                                        nRow["ProductName"] = sStr;
                                        nRow["Number"] = "";
                                        nRow["LUnit"] = "";
                                        nRow["CostAV"] = "";
                                        nRow["SumCostAV"] = "";
                                        PrintDataSet.Tables["Print"].Rows.Add(nRow);
                                        iX = 0;
                                        sStr = "";
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (iMaxIndex != 0)
            {
                // Page count rounded up; for example 30 rows at 14 per page give 2 full pages plus
                // a partial one, 3 in all.
                lPageCount = PrintDataSet.Tables["Print"].Rows.Count / iMaxIndex;
                if ((PrintDataSet.Tables["Print"].Rows.Count % iMaxIndex) > 0)
                {
                    lPageCount += 1;
                }
            }
            else
            {
                lPageCount = 1;
            }

            try
            {
                sFileName = Directory.GetCurrentDirectory();
                // The logo is reloaded from the working directory on every page, and a failure
                // leaves the page without a logo.
                img = Bitmap.FromFile(sFileName + @"\" + myClass.m_strLogoImageName);
            }
            catch
            {
            }
            // logo
            if (img != null)
            {
                fImageHeight = img.Height;
                fImageWidth = img.Width;

                // The logo box is narrower here, 100 × 65 units, because the shop text starts at x
                // = 105.
                float fW1 = 100;
                float fH1 = 65;

                if (fImageHeight > (fSheetHeight * fH1))
                {
                    fImageWidth = (fImageWidth * (fSheetHeight * fH1)) / fImageHeight;
                    fImageHeight = (fSheetHeight * fH1);
                }
                if (fImageWidth > (fSheetWidth * fW1))
                {
                    fImageHeight = (fImageHeight * (fSheetWidth * fW1)) / fImageWidth;
                    fImageWidth = (fSheetWidth * fW1);
                }

                if (fImageWidth < (fSheetWidth * fW1))
                {
                    fImageX = ((fSheetWidth * fW1) - fImageWidth) / 2;
                }
                if (fImageHeight < (fSheetHeight * fH1))
                {
                    fImageY = ((fSheetHeight * fH1) - fImageHeight) / 2;
                }

                // The logo box starts at grid (1, 1), the top-left corner of the half sheet.
                ev.Graphics.DrawImage(img, (fSheetWidth * 1) + fImageX, (fSheetHeight * 1) + fImageY, fImageWidth, fImageHeight);
            }

            // The shop name is drawn in the ShopName font, in a 525-unit box from x = 105 up to
            // the document block at x = 630.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out sObjectText, out fTemp);
            sStr = "";
            sStr = sShopName;
            // Produces "Shop (label Branch)". If the shop name is empty, only the branch name is
            // used.
            if (sBranchName != "")
            {
                if (sStr != "")
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopBranchName", m_fFontLevel, out sObjectText, out fOriginal);
                    // For example, shop "Alpha" with branch "North" prints as "Alpha (label
                    // North)", where label is the ShopBranchName text.
                    sStr += " (" + sObjectText + " " + sBranchName + ")";
                }
                else
                {
                    sStr = sBranchName;
                }
            }
            rect = new RectangleF((fSheetWidth * 105), (fSheetHeight * 1), (fSheetWidth * 525), (fSheetHeight * 30));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out sObjectText, out fTemp);
            // Address, telephone and fax are joined into one string, each part added only when not
            // empty and separated by a space, and all of it is drawn in the ShopAddress font.
            sStr = sShopAddress;
            if (sShopTel != "")
            {
                if (sStr != "")
                {
                    sStr += " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out sObjectText, out fOriginal);
                sStr += sObjectText + " : " + sShopTel;
            }
            if (sShopFax != "")
            {
                if (sStr != "")
                {
                    sStr += " ";
                }
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out sObjectText, out fOriginal);
                sStr += sObjectText + " : " + sShopFax;
            }
            rect = new RectangleF((fSheetWidth * 105), (fSheetHeight * 27), (fSheetWidth * 525), (fSheetHeight * 45));
            // Two-line box, so a long address followed by tel and fax can wrap once.
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 2);


            // **** Header
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle", m_fFontLevel, out sObjectText, out fTemp);
            sStr = sObjectText;

            // The title is centred at y = 73, below the two shop lines.
            rect = new RectangleF((fSheetWidth * 1), (fSheetHeight * 73), (fSheetWidth * 899), (fSheetHeight * 30));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfCenter, 1);

            iCountPage += 1;
            if (lPageCount > 1)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out sObjectText, out fTemp);
                sStr = sObjectText + " " + iCountPage.ToString() + " / " + lPageCount.ToString();
                // The page label shares the top right with the document number block.
                rect = new RectangleF((fSheetWidth * 840), (fSheetHeight * 1), (fSheetWidth * 60), (fSheetHeight * 20));
                myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfRight, 1);
            }

            // The document number, date and creator rows sit on the right at y = 1, 20 and 40,
            // each as a label box plus a value box.
            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out sObjectText, out fTemp);
            sStr = sObjectText;
            rect = new RectangleF((fSheetWidth * 630), (fSheetHeight * 1), (fSheetWidth * 70), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            sStr = "";
            sStr += lDocNumber.ToString();
            rect = new RectangleF((fSheetWidth * 725), (fSheetHeight * 1), (fSheetWidth * 175), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocDate", m_fFontLevel, out sObjectText, out fTemp);
            sStr = sObjectText;
            rect = new RectangleF((fSheetWidth * 630), (fSheetHeight * 20), (fSheetWidth * 70), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            // The current culture's date separator and calendar apply here as on the full sheet.
            sStr = dtDocDate.ToString("dd/MM/yyyy");
            rect = new RectangleF((fSheetWidth * 725), (fSheetHeight * 20), (fSheetWidth * 175), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "COName", m_fFontLevel, out sObjectText, out fTemp);
            sStr = sObjectText;
            rect = new RectangleF((fSheetWidth * 630), (fSheetHeight * 40), (fSheetWidth * 70), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            sStr = sCOName;
            rect = new RectangleF((fSheetWidth * 725), (fSheetHeight * 40), (fSheetWidth * 175), (fSheetHeight * 25));
            myClass.myDrawString(ev.Graphics, rect, sStr, fTemp, sfLeft, 1);

            // **** Table
            iX = 0;

            if (m_bShowItem)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                // Column headings sit in the band from y = 105 to 130 on this sheet.
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 105), (fSheetWidth * (m_iColumnItemWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfRight, 1);
                iX += m_iColumnItemWidth;
            }

            if (m_bShowProductCode)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 105), (fSheetWidth * (m_iColumnProductCodeWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfLeft, 1);
                iX += m_iColumnProductCodeWidth;
            }

            if (m_bShowBarcode)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 105), (fSheetWidth * (m_iColumnBarcodeWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfLeft, 1);
                iX += m_iColumnBarcodeWidth;
            }

            if (m_bShowName)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 105), (fSheetWidth * (m_iColumnNameWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfLeft, 1);
                iX += m_iColumnNameWidth;
            }

            if (m_bShowNumber)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 105), (fSheetWidth * (m_iColumnNumberWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfRight, 1);
                iX += m_iColumnNumberWidth;
            }

            if (m_bShowUnit)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 105), (fSheetWidth * (m_iColumnUnitWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfCenter, 1);
                iX += m_iColumnUnitWidth;
            }

            if (m_bShowCostAV)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadCostAV", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 105), (fSheetWidth * (m_iColumnCostAVWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfRight, 1);
                iX += m_iColumnCostAVWidth;
            }

            if (m_bShowSumCostAV)
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadSumCostAV", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText;
                rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * 105), (fSheetWidth * (m_iColumnSumCostAVWidth - 2)), (fSheetHeight * 25));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfRight, 1);
                iX += m_iColumnSumCostAVWidth;
            }

            if (sComment != "")
            {
                myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Comment", m_fFontLevel, out sObjectText, out fOriginal);
                sStr = sObjectText + " - " + sComment;
                // Below the last row at 130 + 14 × 25 = 480, two lines high, ending at 530 inside
                // the 551-unit sheet.
                rect = new RectangleF((fSheetWidth * 1), (fSheetHeight * (130 + (iMaxRowPrintPerPage * 25))), (fSheetWidth * 597), (fSheetHeight * 50));
                myClass.myDrawString(ev.Graphics, rect, sStr, fOriginal, sfLeft, 2);
            }

            myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out sObjectText, out fOriginal);


            // **** Detail
            bool bProceed = true;
            // Each page restarts at the first body row and continues from iCountItem in the Print
            // table.
            iCountLine = 0;
            while (
                (iCountItem < (PrintDataSet.Tables["Print"].Rows.Count)) &
                (bProceed == true)
            )
            {
                // Rows are read back as the text stored when the table was built; only LineType is
                // converted to a number.
                lTypeValue = Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
                sItem = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
                sProductCode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
                sBarcode = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
                sText = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
                sNumber = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
                sUnit = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
                sStr = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["CostAV"]).TrimEnd();
                sSNGap = Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumCostAV"]).TrimEnd();

                if (lTypeValue == 1)
                {
                    iX = 0;

                    if (m_bShowItem)
                    {
                        // Row y is 130 + iCountLine × 25, so the last row, iCountLine 13, starts
                        // at 455.
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (130 + (iCountLine * 25))), (fSheetWidth * (m_iColumnItemWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sItem, tFont, sfRight, 1);
                        iX += m_iColumnItemWidth;
                    }

                    if (m_bShowProductCode)
                    {
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (130 + (iCountLine * 25))), (fSheetWidth * (m_iColumnProductCodeWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sProductCode, tFont, sfLeft, 1);
                        iX += m_iColumnProductCodeWidth;
                    }

                    if (m_bShowBarcode)
                    {
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (130 + (iCountLine * 25))), (fSheetWidth * (m_iColumnBarcodeWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sBarcode, tFont, sfLeft, 1);
                        iX += m_iColumnBarcodeWidth;
                    }

                    if (m_bShowName)
                    {
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (130 + (iCountLine * 25))), (fSheetWidth * (m_iColumnNameWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sText, tFont, sfLeft, 1);
                        iX += m_iColumnNameWidth;
                    }

                    if (m_bShowNumber)
                    {
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (130 + (iCountLine * 25))), (fSheetWidth * (m_iColumnNumberWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sNumber, tFont, sfRight, 1);
                        iX += m_iColumnNumberWidth;
                    }

                    if (m_bShowUnit)
                    {
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (130 + (iCountLine * 25))), (fSheetWidth * (m_iColumnUnitWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sUnit, tFont, sfCenter, 1);
                        iX += m_iColumnUnitWidth;
                    }

                    // Cost columns still advance x when costs are hidden, keeping later columns
                    // under their headings.
                    if (m_bShowCostAV)
                    {
                        if (bPrintFinishProductCost == true)
                        {
                            rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (130 + (iCountLine * 25))), (fSheetWidth * (m_iColumnCostAVWidth - 2)), (fSheetHeight * 25));
                            myClass.myDrawString(ev.Graphics, rect, sStr, tFont, sfRight, 1);
                        }
                        iX += m_iColumnCostAVWidth;
                    }

                    if (m_bShowSumCostAV)
                    {
                        if (bPrintFinishProductCost == true)
                        {
                            rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (130 + (iCountLine * 25))), (fSheetWidth * (m_iColumnSumCostAVWidth - 2)), (fSheetHeight * 25));
                            myClass.myDrawString(ev.Graphics, rect, sSNGap, tFont, sfRight, 1);
                        }
                        iX += m_iColumnSumCostAVWidth;
                    }
                }
                else if (lTypeValue == 2)
                {
                    // Raw-material rows start at the name column; when it is hidden the row draws
                    // nothing but still uses a slot.
                    iX = iColumnPN1Width;

                    if (m_bShowName)
                    {
                        rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (130 + (iCountLine * 25))), (fSheetWidth * (m_iColumnNameWidth - 2)), (fSheetHeight * 25));
                        myClass.myDrawString(ev.Graphics, rect, sText, tFont, sfLeft, 1);
                        iX += m_iColumnNameWidth;

                        if (m_bShowNumber)
                        {
                            rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (130 + (iCountLine * 25))), (fSheetWidth * (m_iColumnNumberWidth - 2)), (fSheetHeight * 25));
                            myClass.myDrawString(ev.Graphics, rect, sNumber, tFont, sfRight, 1);
                            iX += m_iColumnNumberWidth;
                        }

                        if (m_bShowUnit)
                        {
                            rect = new RectangleF((fSheetWidth * (iX + 2)), (fSheetHeight * (130 + (iCountLine * 25))), (fSheetWidth * (m_iColumnUnitWidth - 2)), (fSheetHeight * 25));
                            myClass.myDrawString(ev.Graphics, rect, sUnit, tFont, sfCenter, 1);
                            iX += m_iColumnUnitWidth;
                        }
                    }
                }
                else if (lTypeValue == 3)
                {
                    // SERIAL --------------------------
                    string[] sSNArray = null;

                    sSNArray = sText.Split('\t');

                    // Serial lines are indented by iParagraphWidth past the name column's left
                    // edge.
                    iColumnPN2Width = iColumnPN1Width + iParagraphWidth;
                    iSNPrintWidth = iColumnSerialNumberWidth - iColumnPN2Width - 5;

                    for (int i = 0; i < sSNArray.Length; i++)
                    {
                        sStr = sSNArray[i];
                        if (iMaxSNPerLine != 0)
                        {
                            // Slot spacing uses integer division; for example 565 / 4 = 141 units
                            // per slot.
                            iX = iColumnPN2Width + ((iSNPrintWidth / iMaxSNPerLine) * i);
                        }
                        else
                        {
                            iX = iColumnPN2Width;
                        }
                        ev.Graphics.DrawString(sStr, tFont, Brushes.Black,
                                                new RectangleF((fSheetWidth * iX), (fSheetHeight * (130 + (iCountLine * 25))), (fSheetWidth * iSNPrintWidth), (fSheetHeight * 25)),
                                                sfLeft);
                    }
                    // SERIAL --------------------------
                }

                // Advances for every row drawn, including rows of an unknown type.
                iCountItem += 1;
                // The fourteenth row ends the page, with iCountItem already pointing at the next
                // page's first row.
                if (iCountLine < (iMaxRowPrintPerPage - 1))
                {
                    iCountLine += 1;
                }
                else
                {
                    bProceed = false;
                }
            }

            // **** Grand Total
            if (iCountPage == lPageCount)
            {
                // The grand total appears only on the last page of the produce, and only with
                // costs enabled.
                if (bPrintFinishProductCost == true)
                {
                    myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out sObjectText, out fOriginal);
                    sStr = sObjectText;
                    // The label starts at x = 650 and the total is right-aligned between 750 and
                    // 900, both at y = 480.
                    ev.Graphics.DrawString(sStr, fOriginal, Brushes.Black, (fSheetWidth * 650), (fSheetHeight * (130 + (iMaxRowPrintPerPage * 25))));

                    sStr = decTotalCostAV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    ev.Graphics.DrawString(sStr, fOriginal,
                                            Brushes.Black,
                                            new RectangleF((fSheetWidth * 750), (fSheetHeight * (130 + (iMaxRowPrintPerPage * 25))), (fSheetWidth * 150), (fSheetHeight * 25)),
                                            sfRight);
                }
            }

            // **** Line
            ev.Graphics.DrawLine(aPen, (fSheetWidth * 1), (fSheetHeight * 105), (fSheetWidth * 900), (fSheetHeight * 105));
            // Together with the line above, this frames the headings at 105 and 130; the third
            // rule marks the bottom of the body at 480.
            ev.Graphics.DrawLine(aPen, (fSheetWidth * 1), (fSheetHeight * 130), (fSheetWidth * 900), (fSheetHeight * 130));
            ev.Graphics.DrawLine(aPen, (fSheetWidth * 1), (fSheetHeight * (130 + (iMaxRowPrintPerPage * 25))), (fSheetWidth * 900), (fSheetHeight * (130 + (iMaxRowPrintPerPage * 25))));

            if ((iCountItem < (PrintDataSet.Tables["Print"].Rows.Count)) == false)
            {
                // Another produce follows, and its data is loaded before the next page event.
                if ((iCountProduce < (lIDArray.Length - 1)))
                {
                    ev.HasMorePages = true;
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountProduce += 1;
                    iCountItem = 0;
                    // Emptying the Print table makes the next page rebuild it from the produce
                    // loaded just below.
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountProduce];
                    this.lID = lIDArray[iCountProduce];

                    // Loads the next produce inside the print event, replacing every produce data
                    // set.
                    GetProduceData();

                }
                else
                {
                    //**************End Printing Process
                    ev.HasMorePages = false;
                    // Job finished: counters return to zero and the first produce is reloaded,
                    // ready for another run from the preview or a new Print call.
                    iCountLine = 0;
                    iCountPage = 0;
                    iCountProduce = 0;
                    iCountItem = 0;
                    PrintDataSet.Tables["Print"].Rows.Clear();
                    lBranchNumber = lBranchNumberArray[iCountProduce];
                    this.lID = lIDArray[iCountProduce];

                    GetProduceData();
                    //**************End Printing Process

                }
            }
            else
            {
                //**************In Middle of Printing Process
                ev.HasMorePages = true;
                //**************In Middle of Printing Process
            }
        }
    }
}
