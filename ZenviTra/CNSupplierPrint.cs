/*
 * Prints a batch of supplier credit notes from SQL Server on a narrow roll or on a 9 x 5.5 or 9 x
 * 11 form. The caller sets myClass, the two parallel ID arrays, iPaperSize and the column
 * switches, then calls Print, which builds both label tables, loads the first note with
 * GetCNSupplierData and attaches the one page handler matching the paper size. Handlers keep their
 * place in fields across page events; after a note's last page they load the next note and request
 * another page, so the batch is one print job. The form handlers flatten a note's lines into
 * PrintDataSet first, then print a fixed number of rows per page, with totals on the last.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using Excel = Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
	/// <summary>
	/// Holds every piece of state for one batch: the position in the batch, the values read for the
	/// current note, the display options and the datasets that the page handlers read. The caller
	/// configures an instance and then drives it through Print. After the final page, the counters
	/// point at the first note again.
	/// </summary>
	internal class CNSupplierPrint
	{
		/// <summary>
		/// Shared helper that supplies the connection string, the label-table routines, number
		/// format strings, wrapped string drawing and the logo file name. It must be assigned
		/// before Print runs, because every query and nearly every drawing step goes through it.
		/// </summary>
		public MyClass myClass = null;

		/// <summary>
		/// Passed unchanged to every GetObjectFromLangDataSet call for both layouts, together with
		/// the object key, so one value applies to every label font that is looked up.
		/// </summary>
		public float	m_fFontLevel = 1.0f;

		/// <summary>
		/// Language files, one per layout. Print reads each one after the defaults for that layout
		/// have been registered.
		/// </summary>
		public string m_strLangPageSmallWidth3FileName = "CNSupplierPrintPageSmallWidth3.dat";
		public string m_strLangPageNormalFileName = "CNSupplierPrintPageNormal.dat";

		public int iPrintType = 0; // 0 = No Print, 1 = Print
		/// <summary>
		/// Read only by Print when it chooses which page handler to attach.
		/// </summary>
		public int iPaperSize = 0; // 1 = Small Width, 2 = 9 x 5.5, 3 = 9 x 11
		/// <summary>
		/// Index into lBranchNumberArray and lCNSupplierIDArray for the note being printed. The
		/// page handlers increase it after a note's last page and set it back to 0 after the final
		/// note.
		/// </summary>
		public int iCountCNSupplier = 0;
		/// <summary>
		/// Row slot inside the table area of the current page. The form handlers reset it to 0 at
		/// the start of every page and place each row 25 grid units below the one before.
		/// </summary>
		public int iCountLine = 0;
		/// <summary>
		/// Cursor kept across page events. On the roll it indexes CNSupplierD rows, and a value of
		/// 0 also means that the header is still to be drawn. On the forms it indexes PrintDataSet
		/// rows. It returns to 0 whenever a note ends.
		/// </summary>
		public int iCountItem = 0;
		public int iCountSItem = 0;
		/// <summary>
		/// Pages drawn so far for the current note. The form handlers increase it once per page and
		/// compare it with the computed page count to decide whether this page gets the totals.
		/// </summary>
		public int iCountPage = 0;
		public int iPrintSetType = 0;

		/// <summary>
		/// Running sum of line quantities, used only by the roll layout for its Total Units line.
		/// </summary>
		public decimal dTotalUnit = 0;

		/// <summary>
		/// Key of the note being printed, copied from the arrays at iCountCNSupplier.
		/// GetCNSupplierData and GetSupplierData query with these values.
		/// </summary>
		public long lBranchNumber = 0;
		public long lCNSupplierID = 0;
		/// <summary>
		/// Set by GetSupplierData from the supplier row of the current note.
		/// </summary>
		public long lSupplierNumber = 0;

		/// <summary>
		/// Shop and branch header values. The Branch query in GetCNSupplierData refills them for
		/// each note, and all three layouts draw them.
		/// </summary>
		public string sShopName = ""; 
		public string sBranchName = ""; 
		public string sRDBranchName = ""; 
		public string sShopTel = "";
		public string sShopFax = "";
		public string sShopAddress = "";
		public string sShopTaxCode = "";

		/// <summary>
		/// Supplier header values. GetSupplierData fills them, and each layout calls it while
		/// drawing the header of a note. A nullable column that is null becomes an empty string,
		/// and the layouts test for that to leave the text out.
		/// </summary>
		public string sSupplierName = "";
		public string sSupplierRDBranchName = "";
		public string sSupplierAddress = "";
		public string sSupplierTel = "";
		public string sSupplierMobile = "";
		public string sSupplierFax = "";
		public string sSupplierTaxCode = "";

		/// <summary>
		/// Shared string formats. The constructor gives all three vertical centring and NoClip, so
		/// drawn text can run past the edge of its rectangle.
		/// </summary>
		public StringFormat sfLeft = new StringFormat(); 
		public StringFormat sfRight = new StringFormat(); 
		public StringFormat sfCenter = new StringFormat(); 

		/// <summary>
		/// Connection and command for the detail and serial-number queries. Each GetCNSupplierData
		/// call creates them again.
		/// </summary>
		public SqlConnection scMyConnectionP = null;
		public SqlCommand scmyCommandP = null;
	
		/// <summary>
		/// Parallel arrays, where entry i of each names one credit note. Both must be filled to the
		/// same length, with at least one entry, before Print runs, because Print and every handler
		/// index them directly.
		/// </summary>
		public long[] lBranchNumberArray = null;
		public long[] lCNSupplierIDArray = null;
		
		/// <summary>
		/// Set once per note by GetCNSupplierData and read by every handler when it formats
		/// quantities and the roll's unit total.
		/// </summary>
		private bool bPrintNumberAsDecimal = false;

		/// <summary>
		/// Indent in grid units placed before the first serial number of a row. It is also taken
		/// out of the width that serial numbers may use.
		/// </summary>
		public int iParagraphWidth = 20;

		/// <summary>
		/// Gap in grid units added to the width of the widest serial number when working out how
		/// many fit on one row.
		/// </summary>
		public int		iSNGapWidth				=	15;
		/// <summary>
		/// Worked out each time a note's line table is built. It limits how many serial numbers go
		/// into one row and sets the slot width used when that row is drawn.
		/// </summary>
		public int		iMaxSNPerLine			=	0;
		/// <summary>
		/// When false, the form layouts add no serial-number rows.
		/// </summary>
		public bool		bPrintSerialNumber		=	false;

		/// <summary>
		/// Column switches for the two form layouts, applied left to right in the order of these
		/// fields. The roll layout does not read them.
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
		/// Column widths on the 900-unit form grid. With the default switches the columns shown are
		/// Item, Name, Number, Unit, Price and SumPrice, and 50 + 490 + 70 + 70 + 100 + 120 = 900
		/// fills the grid. When Print turns on colour and size it takes 60 + 60 from the name
		/// column, so the total is still 900.
		/// </summary>
		public int m_iColumnItemWidth = 50;
		public int m_iColumnProductCodeWidth = 80;
		public int m_iColumnBarcodeWidth = 80;
		public int m_iColumnNameWidth = 490;
		public int m_iColumnProductColorWidth = 60;
		public int m_iColumnProductSizeWidth = 60;
		public int m_iColumnNumberWidth = 70;
		public int m_iColumnUnitWidth = 70;
		public int m_iColumnPricePerUnitWidth = 100;
		public int m_iColumnDiscountWidth = 60;
		public int m_iColumnPriceWidth = 100;
		public int m_iColumnSumPriceWidth = 120;

		/// <summary>
		/// Label text and fonts for each layout, keyed by object name. Print rebuilds them from the
		/// defaults and then from the optional file.
		/// </summary>
		public DataSet LangPageSmallWidth3DataSet = new DataSet();
		public DataSet LangPageNormalDataSet = new DataSet();

		/// <summary>
		/// Data for the current note: the header row, the detail lines sorted by Item, and the
		/// serial numbers sorted by PN. GetCNSupplierData clears and refills all three for every
		/// note.
		/// </summary>
		public DataSet CNSupplierPrintDataSet = new DataSet();
		public DataSet CNSupplierDPrintDataSet = new DataSet();
		public DataSet CNSupplierSNPrintDataSet = new DataSet();

		/// <summary>
		/// Flattened line table used by the form layouts. A form handler builds it on the first
		/// page of a note, and it is cleared when the note ends.
		/// </summary>
		public DataSet PrintDataSet = new DataSet();

		public long m_lPageWidth = 0;
		public long m_lPageHeight = 0;
		/// <summary>
		/// Copied into PrinterSettings.PrinterName by Print.
		/// </summary>
		public string m_strPrinterName = "";

		/// <summary>
		/// When true, Print shows the document in a maximised preview dialog instead of sending it
		/// straight to the printer.
		/// </summary>
		public bool m_bPrintPreview = false;

		/// <summary>
		/// Sets up the three shared string formats and creates the empty Print table. It does no
		/// database work; loading waits until Print.
		/// </summary>
		public CNSupplierPrint()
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

			// Adds the table named Print. The table is added only here, because a DataSet will not
			// hold two tables with the same name.
			InitPrintDataSet();
		}

		/// <summary>
		/// Registers the default label text and font for every object key of one layout. A language
		/// file loaded afterwards can override these. Keys that are never registered here cannot be
		/// looked up when printing.
		/// </summary>
		public void LoadDefaultLang(int ObjectType, DataSet DataSetIn) // 1 = SmallWidth3, 2 = Normal
		{
			// Layout 1 keys are the ones the roll handler looks up. Layout 2 keys serve both form
			// handlers.
			if (ObjectType == 1)
			{
				// Each call passes the table, the object key, the default label text, the font
				// name and size, a number, and a note. For keys whose default text is empty, the
				// handlers draw a data value and take only the font from the table.
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบลดหนี้", "AngsanaUPC", (decimal)16.0, 1, "");				
			
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopName", "", "AngsanaUPC", (decimal)16.0, 3, "Value in Object Text has no effect");
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "RDBranchName", "", "AngsanaUPC", (decimal)14.0, 3, "Value in Object Text has no effect");
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "BranchName", "สาขา", "AngsanaUPC", (decimal)14.0, 3, "");
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopAddress", "", "AngsanaUPC", (decimal)12.0, 3, "Value in Object Text has no effect");
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTel", "Tel", "AngsanaUPC", (decimal)12.0, 3, "");
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopFax", "Fax", "AngsanaUPC", (decimal)12.0, 3, "Font has no effect (Use Tel Font)");
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTaxID", "Tax ID", "AngsanaUPC", (decimal)12.0, 3, "");
				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocNo", "Doc No.", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "Date", "วันที่", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "Refer", "อ้างถึง", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "InvoiceNo", "ใบกำกับเลขที่", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReferDate", "วันที่ใบกำกับ", "AngsanaUPC", (decimal)13.0, 3, "");				

				myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierCode", "รหัสลูกค้า", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierName", "ชื่อลูกค้า", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierAddress", "ที่อยู่", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierTel", "Tel", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierTaxID", "เลขประจำตัวผู้เสียภาษี", "AngsanaUPC", (decimal)13.0, 3, "");				
				
				// Heading drawn above the item list on the roll, in place of the column headings
				// used on the forms.
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ProductTitle", "รายการสินค้า (Product Description)", "AngsanaUPC", (decimal)13.0, 1, "");				

				// The font for this key is used for every item row on the roll, both the name row
				// and the price row.
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTable", "", "AngsanaUPC", (decimal)13.0, 3, "Value in Object Text has no effect, Font effect on Product, Number, Discount, Price");				
				
				// Only the roll prints a unit total. Layout 2 registers no key for it.
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "TotalUnits", "Total Units", "AngsanaUPC", (decimal)13.0, 3, "");				
				
				// The next keys label the totals block at the end of the note, and their fonts are
				// used for the amounts drawn beside them.
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "OldAmount", "มูลค่าตามเอกสารเดิม", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "NewAmount", "มูลค่าที่ถูกต้อง", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "CNAmount", "จำนวนเงินที่ลดหนี้", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "CNAmountNoVat", "จำนวนเงินที่ลดหนี้ (ไม่คิดภาษี)", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "CNAmountVat", "จำนวนเงินที่ลดหนี้ (คิดภาษี)", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "MoneyString", "", "AngsanaUPC", (decimal)13.0, 3, "Value in Object Text has no effect");				
				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "VAT", "VAT", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "GrandTotal", "รวมทั้งสิ้น", "AngsanaUPC", (decimal)15.0, 1, "");				
			
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillComment", "เหตุผลการลดหนี้", "AngsanaUPC", (decimal)13.0, 3, "");				

				// Footer
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "Sender", "ผู้ส่งเอกสาร", "AngsanaUPC", (decimal)13.0, 3, "");				
				// Both signature labels are registered for both layouts. The roll puts Receiver on
				// the left and Sender on the right.
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "Receiver", "ผู้รับเอกสาร", "AngsanaUPC", (decimal)13.0, 3, "");				
			}
			else if (ObjectType == 2)
			{
				// Layout 2 adds Page, BillNumber, DateTime and the column headings, which only the
				// form handlers use. It has no ProductTitle or TotalUnits key.
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "PageTitle", "ใบลดหนี้", "AngsanaUPC", (decimal)20.0, 1, "");				
			
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopName", "", "AngsanaUPC", (decimal)16.0, 1, "Value in Object Text has no effect");
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopBranchName", "สาขา", "AngsanaUPC", (decimal)16.0, 1, "Font has no effect (Use ShopName Font)");
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopAddress", "", "AngsanaUPC", (decimal)12.0, 3, "Value in Object Text has no effect");
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTel", "Tel", "AngsanaUPC", (decimal)12.0, 3, "");
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopFax", "Fax", "AngsanaUPC", (decimal)12.0, 3, "Font has no effect (Use Tel Font)");
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ShopTaxID", "Tax ID", "AngsanaUPC", (decimal)12.0, 3, "Font has no effect (Use Tel Font)");

				// Used only when a note takes more than one page, for a label such as 2 / 3.
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "Page", "หน้า", "AngsanaUPC", (decimal)12.0, 3, "");				

				myClass.InsertOrUpdateLangDataSet(DataSetIn, "DocNo", "Doc No.", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillNumber", "เลขที่บิล", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "DateTime", "วันที่", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "Refer", "อ้างถึง", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "InvoiceNo", "ใบกำกับเลขที่", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ReferDate", "วันที่", "AngsanaUPC", (decimal)13.0, 3, "");				

				myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierName", "ชื่อลูกค้า", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierAddress", "ที่อยู่", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierTel", "Tel", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "SupplierTaxID", "เลขประจำตัวผู้เสียภาษี", "AngsanaUPC", (decimal)13.0, 3, "");				

				// Headings drawn in the heading row of the table, each one only when its column
				// switch is on.
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadItem", "ลำดับ", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductCode", "รหัสสินค้า", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadBarcode", "Barcode", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductName", "ชื่อสินค้า", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductColorName", "สี", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadProductSizeName", "ขนาด", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadNumber", "จำนวน", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadUnit", "หน่วย", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadPricePerUnit", "ราคาต่อหน่วย", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "ColumnHeadSumPrice", "จำนวนเงิน", "AngsanaUPC", (decimal)13.0, 3, "");				

				myClass.InsertOrUpdateLangDataSet(DataSetIn, "BillComment", "เหตุผลการลดหนี้", "AngsanaUPC", (decimal)13.0, 3, "");				

				// Footer
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "Sender", "ผู้ส่งเอกสาร", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "Receiver", "ผู้รับเอกสาร", "AngsanaUPC", (decimal)13.0, 3, "");				

				// The form handlers draw every table row in this font. Its size is also the
				// starting point when they shrink a copy of the font to measure serial numbers.
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "TextInTable", "", "AngsanaUPC", (decimal)13.0, 3, "Value in Object Text has no effect, Font effect on Item, Name, Number, Unit, ...");				
				
				// As on the roll, the old and new amounts are printed only for notes with
				// ReferType 0.
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "OldAmount", "มูลค่าตามเอกสารเดิม", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "NewAmount", "มูลค่าที่ถูกต้อง", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "CNAmount", "จำนวนเงินที่ลดหนี้", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "CNAmountNoVat", "จำนวนเงินที่ลดหนี้ (ไม่คิดภาษี)", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "CNAmountVat", "จำนวนเงินที่ลดหนี้ (คิดภาษี)", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "MoneyString", "", "AngsanaUPC", (decimal)13.0, 3, "Value in Object Text has no effect");				
				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "VAT", "VAT", "AngsanaUPC", (decimal)13.0, 3, "");				
				myClass.InsertOrUpdateLangDataSet(DataSetIn, "GrandTotal", "รวมทั้งสิ้น", "AngsanaUPC", (decimal)15.0, 1, "");				
			}
		}

		/// <summary>
		/// Builds the intermediate line table for the form layouts. Each row is one printed row:
		/// LineType 1 is an item, 2 is a row of tab-separated serial numbers, and 9 is an extra
		/// wrapped line of a product name. All fields except NumSPerLUnit are preformatted strings.
		/// </summary>
		private void InitPrintDataSet()
		{
			// The form handlers look this table up by the name Print.
			DataTable myTable = new DataTable("Print");	
			PrintDataSet.Tables.Add(myTable);

			DataColumn myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.Int32");
			myColumn.ColumnName = "LineType";
			myTable.Columns.Add(myColumn);

			myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.String");
			myColumn.ColumnName = "Item";
			myTable.Columns.Add(myColumn);
			
			myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.String");
			myColumn.ColumnName = "ProductCode";
			myTable.Columns.Add(myColumn);
			
			myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.String");
			myColumn.ColumnName = "Barcode";
			myTable.Columns.Add(myColumn);
			
			myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.String");
			myColumn.ColumnName = "ProductName";
			myTable.Columns.Add(myColumn);

			myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.String");
			myColumn.ColumnName = "ProductColorName";
			myTable.Columns.Add(myColumn);

			myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.String");
			myColumn.ColumnName = "ProductSizeName";
			myTable.Columns.Add(myColumn);
						
			myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.String");
			myColumn.ColumnName = "Number";
			myTable.Columns.Add(myColumn);
			
			myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.String");
			myColumn.ColumnName = "LUnit";
			myTable.Columns.Add(myColumn);
			
			myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.Decimal");
			myColumn.ColumnName = "NumSPerLUnit";
			myTable.Columns.Add(myColumn);
			
			// PriceBD and Discount are read into the table's per-unit and discount values. Item
			// rows leave them unset, so they stay DBNull, and Convert.ToString turns DBNull into
			// an empty string when the row is drawn.
			myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.String");
			myColumn.ColumnName = "PriceBD";
			myTable.Columns.Add(myColumn);
			
			myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.String");
			myColumn.ColumnName = "Discount";
			myTable.Columns.Add(myColumn);
			
			myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.String");
			myColumn.ColumnName = "Price";
			myTable.Columns.Add(myColumn);

			myColumn = new DataColumn();
			myColumn.DataType = System.Type.GetType("System.String");
			myColumn.ColumnName = "SumPrice";
			myTable.Columns.Add(myColumn);	
		}

		/// <summary>
		/// Loads the supplier of one credit note into the sSupplier fields and lSupplierNumber. It
		/// opens and closes its own connection each time it is called.
		/// </summary>
		private void GetSupplierData(long CNSupplierIDIn, long BranchNumberIn)
		{
			// A separate connection from GetCNSupplierData's, so this can be called from inside a
			// page handler without touching the adapters' connection.
			SqlConnection scMyConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand scmyCommand = scMyConnection.CreateCommand();			
			SqlDataReader dr;
			int ColumnIndex = 0;

			scMyConnection.Open();
			// The join goes through CNSupplier by ID and branch. If no row matches, the supplier
			// fields keep the values from the previous note.
			scmyCommand.CommandText = "SELECT RTRIM(Supplier.Name) AS 'Name'," + "RTRIM(Supplier.RDBranchName) AS 'RDBranchName'," + "RTRIM(Supplier.Address) AS 'Address'," + "RTRIM(Supplier.Tel) AS 'Tel'," + "RTRIM(Supplier.Mobile) AS 'Mobile'," + "RTRIM(Supplier.Fax) AS 'Fax'," + "RTRIM(Supplier.TaxCode) AS 'TaxCode'," + "Supplier.SupplierNumber " + "FROM Supplier " + "LEFT OUTER JOIN CNSupplier " + "ON CNSupplier.SupplierNumber = Supplier.SupplierNumber " + "WHERE CNSupplier.ID = @CNSupplierID " + "AND CNSupplier.BranchNumber = @BranchNumber";
			// The values are passed as parameters, not pasted into the SQL text.
			scmyCommand.Parameters.AddWithValue("@CNSupplierID", CNSupplierIDIn);
			scmyCommand.Parameters.AddWithValue("@BranchNumber", BranchNumberIn);
			dr = scmyCommand.ExecuteReader();
			// If the key matches no row, the loop body never runs. If more than one row comes
			// back, the values of the last row remain.
			while ( dr.Read() )
			{							
				ColumnIndex = dr.GetOrdinal("Name");
				// Name is read without a null check, so a null supplier name makes GetString throw
				// here and stops the page.
				sSupplierName = dr.GetString(ColumnIndex).TrimEnd();

				// Each nullable column below is checked with IsDBNull and replaced by an empty
				// string when null. The layouts compare with an empty string to decide whether to
				// draw the value.
				ColumnIndex = dr.GetOrdinal("RDBranchName");
				if (!dr.IsDBNull(ColumnIndex))
				{
					sSupplierRDBranchName = dr.GetString(ColumnIndex).TrimEnd();
				}
				else
				{
					sSupplierRDBranchName = "";
				}
				
				ColumnIndex = dr.GetOrdinal("Address");
				if (!dr.IsDBNull(ColumnIndex))
				{
					sSupplierAddress = dr.GetString(ColumnIndex).TrimEnd();
				}
				else
				{
					sSupplierAddress = "";
				}
				
				ColumnIndex = dr.GetOrdinal("Tel");
				if (!dr.IsDBNull(ColumnIndex))
				{
					sSupplierTel = dr.GetString(ColumnIndex).TrimEnd();
				}
				else
				{
					sSupplierTel = "";
				}

				ColumnIndex = dr.GetOrdinal("Mobile");
				if (!dr.IsDBNull(ColumnIndex))
				{
					sSupplierMobile = dr.GetString(ColumnIndex).TrimEnd();
				}
				else
				{
					sSupplierMobile = "";
				}
				
				ColumnIndex = dr.GetOrdinal("Fax");
				if (!dr.IsDBNull(ColumnIndex))
				{
					sSupplierFax = dr.GetString(ColumnIndex).TrimEnd();
				}
				else
				{
					sSupplierFax = "";
				}
				
				ColumnIndex = dr.GetOrdinal("TaxCode");
				if (!dr.IsDBNull(ColumnIndex))
				{
					sSupplierTaxCode = dr.GetString(ColumnIndex).TrimEnd();
				}
				else
				{
					sSupplierTaxCode = "";
				}

				ColumnIndex = dr.GetOrdinal("SupplierNumber");
				// GetInt32 requires SupplierNumber to be stored as an int column.
				lSupplierNumber = dr.GetInt32(ColumnIndex);
			}
			// The reader is closed before the connection that it was reading from.
			dr.Close();
			scMyConnection.Close();
		}

		/// <summary>
		/// Runs one print or preview job for the whole batch, from the note at iCountCNSupplier to
		/// the end of the arrays. Each call builds its own PrintDocument and disposes of it at the
		/// end.
		/// </summary>
		public void Print()
		{
			SqlConnection scMyConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand scmyCommand = scMyConnection.CreateCommand();

			// Sends pages with a StandardPrintController, which shows no status dialog while the
			// pages are spooled.
			StandardPrintController myPrintController = new StandardPrintController();
			PrintDocument myPrintDocument = new PrintDocument();

			// Turning on the colour and size columns takes their width out of the name column, so
			// the table width stays the same. Print changes the field each time it runs.
			if (myClass.bCanUseProductColorAndSize)
			{
				// Both extra columns are switched on together, and the width taken from the name
				// column keeps the table at 900 units.
				m_bShowProductColor = true;
				m_bShowProductSize = true;
				m_iColumnNameWidth -= m_iColumnProductColorWidth + m_iColumnProductSizeWidth;
			}
			
			// *** Language File ***
			myClass.InitLangDataSet(LangPageSmallWidth3DataSet);
			// The defaults are registered before the file is read, so a missing or partial file
			// still leaves every key that the roll handler asks for.
			LoadDefaultLang(1, LangPageSmallWidth3DataSet);
			myClass.LoadLangDataSetFromFile(LangPageSmallWidth3DataSet, m_strLangPageSmallWidth3FileName); // Maybe have no this file, can not load

			// The form table is built the same way, whichever paper size is chosen, so both tables
			// always exist when a handler runs.
			myClass.InitLangDataSet(LangPageNormalDataSet);
			LoadDefaultLang(2, LangPageNormalDataSet);
			myClass.LoadLangDataSetFromFile(LangPageNormalDataSet, m_strLangPageNormalFileName); // Maybe have no this file, can not load
			// *******************

			lBranchNumber = lBranchNumberArray[iCountCNSupplier];
			// Together with the line above, this picks the note at iCountCNSupplier. That index is
			// 0 on a new object and after a completed run. An empty array throws
			// IndexOutOfRangeException here.
			lCNSupplierID = lCNSupplierIDArray[iCountCNSupplier];

			myPrintDocument.PrinterSettings.PrinterName = m_strPrinterName;			
			// The controller must be set before Print or the preview dialog asks the document for
			// pages.
			myPrintDocument.PrintController = myPrintController; 
			// The first note must be loaded before the page handler is attached and printing
			// starts, because the handlers read CNSupplierPrintDataSet row 0 straight away.
			GetCNSupplierData();
			
			// Only one page handler is attached. With any other paper size, the document prints an
			// empty page.
			if (iPaperSize == 1)
			{
				// Roll layout: one page event for each whole note.
				myPrintDocument.PrintPage += new PrintPageEventHandler(this.PD_PrintPageSmallWidth3);
			}
			else if (iPaperSize == 2)
			{
				// 9 x 5.5 form: ten table rows per page.
				myPrintDocument.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x55);
			}
			else if (iPaperSize == 3)
			{
				// 9 x 11 form: thirty table rows per page.
				myPrintDocument.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x11);
			}

			// In both branches the document raises page events until a handler sets HasMorePages
			// to false. Because the handlers return to the first note at the end, the same object
			// can print again.
			try
			{
				if (m_bPrintPreview)
				{
					// The dialog renders every page on screen through the same handlers, so the
					// batch counters move exactly as they do when printing.
					PrintPreviewDialog MyPrintPreviewDialog = new PrintPreviewDialog();
					MyPrintPreviewDialog.Document = myPrintDocument;
					MyPrintPreviewDialog.WindowState = System.Windows.Forms.FormWindowState.Maximized;
					MyPrintPreviewDialog.ShowDialog();
				}
				else
				{
					// Printing runs synchronously. The handlers run during this call, and the
					// method returns after the last page.
					myPrintDocument.Print();
				}
			}
			catch (Exception Ex) // No Printer, System.Drawing.Printing.InvalidPrinterException
			{
				// Any exception raised while printing or previewing is shown in a message box. The
				// method does not rethrow it and goes on to dispose of the document.
				MessageBox.Show(Ex.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			
			// The document is disposed of after every run. The next Print call builds a new one
			// and attaches its handler again.
			if (myPrintDocument != null) 
			{ 
				myPrintDocument.Dispose(); 
				myPrintDocument = null;
			}
		}
		
		private void GetCNSupplierData()
		{						
			// Loads everything one note needs for the key in lBranchNumber and lCNSupplierID: the
			// branch header, the note header, the detail lines, the flag for decimal quantities,
			// and the serial numbers. Print calls it for the first note, and the page handlers
			// call it each time they move to another note or back to the first.
			SqlConnection scMyConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand scmyCommand = scMyConnection.CreateCommand();			
			SqlDataReader dr;
			SqlDataAdapter myAdapter;
			int ColumnIndex = 0;

			// The connection is opened here for the reader. The adapter below then finds it open
			// and uses it as it is.
			scMyConnection.Open();
			// The same two parameters are used by both queries on this command. The branch query
			// uses only @BranchNumber.
			scmyCommand.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
			scmyCommand.Parameters.AddWithValue("@CNSupplierID", lCNSupplierID);
			// Only RDBranchName is null-checked in the loop. Name, BranchName, Address, Tel,
			// TaxCode and Fax are read with GetString directly and must not be null.
			scmyCommand.CommandText = "SELECT RTRIM(Branch.Name) AS 'Name'," + "RTRIM(Branch.BranchName) AS 'BranchName'," + "RTRIM(Branch.RDBranchName) AS 'RDBranchName'," + "RTRIM(Branch.Address) AS 'Address'," + "RTRIM(Branch.Tel) AS 'Tel'," + "RTRIM(Branch.TaxCode) AS 'TaxCode'," + "RTRIM(Branch.Fax) AS 'Fax' " + "FROM Branch " + "WHERE BranchNumber = @BranchNumber";
			dr = scmyCommand.ExecuteReader();
			// With no matching branch row, the shop fields keep the values from the previous note.
			while ( dr.Read() )
			{							
				ColumnIndex = dr.GetOrdinal("Name");
				sShopName = dr.GetString(ColumnIndex).TrimEnd();
				ColumnIndex = dr.GetOrdinal("BranchName");
				sBranchName = dr.GetString(ColumnIndex).TrimEnd();
				ColumnIndex = dr.GetOrdinal("RDBranchName");
				if (!dr.IsDBNull(ColumnIndex))
				{
					sRDBranchName = dr.GetString(ColumnIndex).TrimEnd();
				}
				else
				{
					sRDBranchName = "";
				}
				
				ColumnIndex = dr.GetOrdinal("Address");
				sShopAddress = dr.GetString(ColumnIndex).TrimEnd();
				ColumnIndex = dr.GetOrdinal("Tel");
				sShopTel = dr.GetString(ColumnIndex).TrimEnd();
				ColumnIndex = dr.GetOrdinal("TaxCode");
				sShopTaxCode = dr.GetString(ColumnIndex).TrimEnd();
				ColumnIndex = dr.GetOrdinal("Fax");
				sShopFax = dr.GetString(ColumnIndex).TrimEnd();
			}
			// The reader must be closed before the same command is used by the adapter, because a
			// connection cannot serve a second command while a reader is still open on it.
			dr.Close();

			// The Buy join matches on both buy number and branch, so a credit note refers only to
			// a purchase invoice in its own branch. When there is no match, the Buy columns come
			// back null.
			scmyCommand.CommandText = "SELECT CNSupplier.BranchNumber,CNSupplier.ID,CNSupplier.ReferType,CNSupplier.DocNumber,CNSupplier.EditCount,CNSupplier.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(CNSupplier.BillNumber) AS 'BillNumber',CNSupplier.VatType,CNSupplier.BuyNumber,Buy.DocNumber AS 'BuyDocNumber',RTRIM(Buy.BillNumber) AS 'BuyBillNumber',Buy.DateTime AS 'BuyDateTime',CNSupplier.CNType,CNSupplier.PercentVat,CNSupplier.DateTime,CNSupplier.ReturnType,CNSupplier.OldPrice,CNSupplier.NewPrice,CNSupplier.PriceBV,CNSupplier.TotalPrice,RTRIM(Branch.BranchName) AS 'BranchName',RTRIM(CNSupplier.Comment) AS 'Comment',CNSupplier.Status,RTRIM(COff.Name) AS 'COName',CNSupplier.CTime,RTRIM(UOff.Name) AS 'UOName',CNSupplier.UTime FROM CNSupplier LEFT OUTER JOIN Supplier ON CNSupplier.SupplierNumber = Supplier.SupplierNumber LEFT OUTER JOIN Branch ON CNSupplier.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Officer COff ON CNSupplier.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON CNSupplier.UONumber = UOff.OfficerNumber LEFT OUTER JOIN Buy ON CNSupplier.BuyNumber = Buy.BuyNumber  AND CNSupplier.BranchNumber = Buy.BranchNumber WHERE CNSupplier.BranchNumber = @BranchNumber AND CNSupplier.ID = @CNSupplierID";
			// The header query runs on the same command, with the two parameters added above.
			myAdapter = new SqlDataAdapter();
			myAdapter.SelectCommand = scmyCommand;
			// Clear removes the rows but keeps the tables, so the handlers find the same table
			// names for every note.
			CNSupplierPrintDataSet.Clear();
			// The handlers read only row 0 of this table. If the key matches no note, the table
			// stays empty and their Rows[0] access throws.
			myAdapter.Fill(CNSupplierPrintDataSet, "CNSupplier");
			myAdapter.Dispose();			
			// The adapter left the connection open because it was open already when Fill started,
			// so it is closed here.
			scMyConnection.Close();

			// A second connection and command, kept in fields, run the detail and serial-number
			// queries.
			scMyConnectionP = new SqlConnection(myClass.ConnectionString);
			scmyCommandP = scMyConnectionP.CreateCommand();
			scMyConnectionP.Open();
			// Both parameters are added once. The serial-number query later reuses this command
			// with the same values.
			scmyCommandP.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
			scmyCommandP.Parameters.AddWithValue("@CNSupplierID", lCNSupplierID);
			// SumPrice is computed in SQL as Number times Price and is not read from a stored
			// column.
			scmyCommandP.CommandText = "SELECT CNSupplierD.Type,CNSupplierD.Item,RTRIM(CNSupplierD.LineText) AS 'LineText',CNSupplierD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',CNSupplierD.Number,RTRIM(CNSupplierD.LUnit) AS 'LUnit',CNSupplierD.NumSPerLUnit,CNSupplierD.Price,(CNSupplierD.Number*CNSupplierD.Price) AS 'SumPrice',RTRIM(Product.BarCode) AS 'BarCode' " + "FROM CNSupplierD " + "LEFT OUTER JOIN Product " + "ON Product.PN = CNSupplierD.PN " + "LEFT OUTER JOIN ProductColor " + "ON Product.ColorID = ProductColor.ID " + "LEFT OUTER JOIN ProductSize " + "ON Product.SizeID = ProductSize.ID " + "WHERE CNSupplierD.BranchNumber = @BranchNumber AND CNSupplierD.ID = @CNSupplierID ORDER BY CNSupplierD.Item ASC";
			myAdapter = new SqlDataAdapter();
			myAdapter.SelectCommand = scmyCommandP;
			CNSupplierDPrintDataSet.Clear();
			// Detail rows come back sorted by Item. The roll prints in this order, and the forms
			// build their line table in it.
			myAdapter.Fill(CNSupplierDPrintDataSet, "CNSupplierD");
			myAdapter.Dispose();			
			// Closed here. The serial-number Fill below finds the connection closed, so it opens
			// and closes it for its own query.
			scMyConnectionP.Close();

            // Check number of Decimal
            bPrintNumberAsDecimal = false;
			// If any line quantity has a fractional part, every quantity on the note is printed
			// with decimals, so all the figures keep the same format.
			for (int iCount1 = 0; iCount1 < CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows.Count; iCount1++)
			{
				// Example: quantities 2 and 1.5 set the flag. Both are then formatted with the
				// decimal-place format string, so 2 is not printed with '#,##0'.
				if (!myClass.IsInteger(Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Number"])))
				{
					// The flag stays true once set. It is cleared only at the start of the next
					// call.
					bPrintNumberAsDecimal = true;
				}
			}

			// Serial Number
			scmyCommandP.CommandText = "SELECT CNSupplierSN.Item,CNSupplierSN.PN,RTRIM(CNSupplierSN.SN) AS 'SN' " + "FROM CNSupplierSN " + "WHERE CNSupplierSN.BranchNumber = @BranchNumber AND CNSupplierSN.ID = @CNSupplierID ORDER BY CNSupplierSN.PN ASC";
			// Serial numbers for the whole note arrive sorted by PN. The form handlers later pick
			// them out per Item and sort them by SN.
			myAdapter = new SqlDataAdapter();
			myAdapter.SelectCommand = scmyCommandP;
			CNSupplierSNPrintDataSet.Clear();
			myAdapter.Fill(CNSupplierSNPrintDataSet, "CNSupplierSN");
			myAdapter.Dispose();			
		}

		/// <summary>
		/// Draws one whole credit note for each page event on a roll. It writes the header, one
		/// two-row block per detail line, the totals, the reason and the signature lines, moving a
		/// vertical cursor down the page. At the end it either loads the next note and asks for
		/// another page, or returns to the first note.
		/// </summary>
		private void PD_PrintPageSmallWidth3(object sender, PrintPageEventArgs ev)
		{
			bool bLoop;
			// Scale factors that turn layout units into page coordinates for the current printer.
			float iWidthFractor, iHeightFractor;

			string tempstring = "";
			string tempstring2 = "";
			string sItem = "";
			string sBarcode = "";
			string sName = "";
			string sNumber = "";
			string sLUnit = "";
			string sPrice = "";
			string sSumPrice = "";
			// One-pixel black pen for every rule and signature line on this layout.
			Pen Mypen = new Pen(Color.Black, (float)1);

			long lTypeD = 0;

			// Vertical cursor in layout units. It is multiplied by iHeightFractor only when
			// something is drawn, and every block adds its own height to it.
			long iXYHeight = 0; // i use for y axis
		
			// Holds the VAT amount that is worked out for the totals block.
			decimal iTotalPrice; // Sum of price
			decimal dPercentVat = 0; // Total price

			string iBillNumber = "";

			long		iPN				=	0;
			
			long		iReferType		=	0;
			long		iDocNumber		=	0;
			long		iVatType		=	0;
			long		iCNType			=	0;
			
			decimal		dTotalPrice		=	0;
			decimal		dPriceBV		=	0;
			decimal		dOldPrice		=	0;
			decimal		dNewPrice		=	0;
			
			DateTime	dtDateTime		=	DateTime.Now;
			DateTime	dtBuyDateTime	=	DateTime.Now;

			string		sBuyBillNumber	=	"";
			string		sComment		=	"";

			// Height of one text row in layout units. Wrapped blocks move the cursor by this value
			// times the number of lines they used.
			long		iLine			=	25;
			RectangleF	rectF;
			int			iCount;
			long		iSubItem		=	0;			

			Font	myFont;
			Font	myFont2			=	null;
			
			// for language
			string MiddleFormatString;
			
			// The roll is laid out on a grid 300 units wide and scaled to the printable width.
			// Heights are scaled against the paper height, not a fixed grid.
			iWidthFractor = ev.Graphics.VisibleClipBounds.Width / 301;  // GetPrinter Width (300)
			// The paper height comes from PageSettings in hundredths of an inch, and the visible
			// area is measured in the page's own units. A roll page is therefore as long as the
			// paper size says, not a fixed number of rows.
			iHeightFractor = ev.Graphics.VisibleClipBounds.Height / ev.PageSettings.PaperSize.Height;
			
			// The header is drawn only when no item has been printed yet for this note. The roll
			// form draws every item in one pass and does not break pages inside a note.
			if (iCountItem == 0)
			{
				// All header values come from row 0 of the note table that GetCNSupplierData
				// loaded. They are locals, so they are set only while the header branch runs.
				iReferType = Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["ReferType"]);
				dPercentVat = Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["PercentVat"]);

				// The note's bill number is read here but not drawn anywhere on the roll.
				if(!CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0].IsNull("BillNumber"))
				{
					iBillNumber = Convert.ToString(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["BillNumber"]).TrimEnd();
				}
				
				iDocNumber		=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["DocNumber"]);
				iVatType		=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["VatType"]);
				iCNType			=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["CNType"]);
				
				dPriceBV		=	Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["PriceBV"]);
				dTotalPrice		=	Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["TotalPrice"]);
				dOldPrice		=	Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["OldPrice"]);
				dNewPrice		=	Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["NewPrice"]);
				
				// Kept also as the fallback refer date when the note has no matching purchase.
				dtDateTime		=	Convert.ToDateTime(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["DateTime"]);
				
				// With no matching purchase, the refer number falls back to 0 and is printed as
				// branch-0.
				if (!CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0].IsNull("BuyDocNumber"))
				{
					iSubItem		=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["BuyDocNumber"]);
				}
				else
				{
					iSubItem		=	0;					
				}

				if (!CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0].IsNull("BuyBillNumber"))
				{
					sBuyBillNumber	=	Convert.ToString(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["BuyBillNumber"]).TrimEnd();
				}
				
				// The purchase date is read only when BuyDocNumber is present. Otherwise the refer
				// date repeats the note's own date.
				if (!CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0].IsNull("BuyDocNumber"))
				{
					dtBuyDateTime	=	Convert.ToDateTime(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["BuyDateTime"]);
				}
				else
				{
					dtBuyDateTime	=	dtDateTime;
				}

				// The reason for the note, drawn after the totals.
				sComment		=	Convert.ToString(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["Comment"]).TrimEnd();
				
				// The title is the label text itself. It is centred across the roll in a 40-unit
				// band.
				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "PageTitle", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 295, iHeightFractor * 40), sfCenter);
				iXYHeight += 40;

				// Shop name and its RD branch name each take one centred row of their own. An
				// empty RD branch name still takes up its row.
				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopName", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = sShopName;
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 295, iHeightFractor * (iLine)), sfCenter);
				iXYHeight += (iLine);

				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "RDBranchName", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = sRDBranchName;
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 295, iHeightFractor * (iLine)), sfCenter);
				iXYHeight += (iLine);

				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopAddress", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = sShopAddress;
				// The address box is five rows tall. myDrawString draws at most five lines and
				// returns how many it used.
				rectF = new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 295, iHeightFractor * (iLine) * 5);
				iCount = myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfCenter, 5);				
				// Example: an address that wraps to two lines moves the cursor 2 × 25 = 50 units,
				// so the telephone row starts just below it.
				iXYHeight += ((int)iLine * iCount);

				// Telephone and fax share one centred row in the telephone font. The fax part is
				// added only when the shop has a fax number.
				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopTel", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString + " : " + sShopTel;
				if (sShopFax != "")
				{
					myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopFax", m_fFontLevel, out MiddleFormatString, out myFont2);
					tempstring = tempstring + " " + MiddleFormatString + " : " + sShopFax;
				}
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 295, iHeightFractor * (iLine)), sfCenter);
				iXYHeight += (iLine);
				
				// The shop's tax ID row is left out entirely when the shop has no tax code.
				if (sShopTaxCode != "")
				{
					myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ShopTaxID", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString + " : " + sShopTaxCode;
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 295, iHeightFractor * (iLine)), sfCenter);
					iXYHeight += (iLine);
				}

				// Each rule on the roll is followed by a 2-unit step, so the next text does not
				// sit on the line.
				ev.Graphics.DrawLine(Mypen, iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (300), iHeightFractor * iXYHeight);
				iXYHeight += 2;

				// A two-row block: labels on the first row and values below, with the number on
				// the left and the date right-aligned on the right.
				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "DocNo", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (130), iHeightFractor * (iLine)), sfLeft);
				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Date", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * (135), iHeightFractor * iXYHeight, iWidthFractor * (165), iHeightFractor * (iLine)), sfRight);
				iXYHeight += (iLine);

				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "DocNo", m_fFontLevel, out MiddleFormatString, out myFont);
				// The document number is printed as branch-number, for example 3-125.
				tempstring = lBranchNumber.ToString() + "-" + iDocNumber.ToString();
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (130), iHeightFractor * (iLine)), sfLeft);
				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Date", m_fFontLevel, out MiddleFormatString, out myFont);
				// The date uses day / month / year with spaces, for example 05 / 03 / 2024.
				tempstring = dtDateTime.ToString("dd / MM / yyyy");
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * (135), iHeightFractor * iXYHeight, iWidthFractor * (165), iHeightFractor * (iLine)), sfRight);
				iXYHeight += (iLine);

				ev.Graphics.DrawLine(Mypen, iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (300), iHeightFractor * iXYHeight);
				iXYHeight += 2;

				// ReferType 0 adds a block naming the purchase invoice and its date. Other refer
				// types leave it out.
				if (iReferType == 0)
				{
					myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Refer", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString;
					// The Refer and InvoiceNo labels are joined into one row, and the row is drawn
					// in the Refer font.
					myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "InvoiceNo", m_fFontLevel, out MiddleFormatString, out myFont2);
					tempstring = tempstring + MiddleFormatString + " : ";
					if (sBuyBillNumber != "")
					{
						tempstring += sBuyBillNumber;
					}
					else
					{
						// Without a bill number on the purchase, the invoice is shown as
						// branch-document number, for example 3-87.
						tempstring = tempstring + lBranchNumber.ToString() + "-" + iSubItem.ToString();
					}
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (300), iHeightFractor * (iLine)));
					iXYHeight += (iLine);
					
					myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ReferDate", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString + " : " + dtBuyDateTime.ToString("dd / MM / yyyy");
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (300), iHeightFractor * (iLine)));
					iXYHeight += (iLine);

					ev.Graphics.DrawLine(Mypen, iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (300), iHeightFractor * iXYHeight);
					iXYHeight += 2;
				}

				// Supplier data is loaded here, inside the header branch, so it is fetched once
				// for each note.
				GetSupplierData(lCNSupplierID, lBranchNumber);
				
				// The supplier name is followed by its RD branch name in brackets when one is
				// stored.
				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "SupplierName", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString + " : " + sSupplierName;
				if (sSupplierRDBranchName != "")
				{
					tempstring = tempstring + " [" + sSupplierRDBranchName + "]";
				}
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (300), iHeightFractor * (iLine)));
				iXYHeight += (iLine);

				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "SupplierAddress", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString + " : " + sSupplierAddress;
				// Like the shop address, the supplier address may wrap to five rows, and the
				// cursor moves by the number of rows used.
				rectF = new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (295), iHeightFractor * (iLine) * 5);
				iCount = myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 5);			
				iXYHeight += ((int)iLine * iCount);

				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "SupplierTel", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString + " : " + sSupplierTel;

				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (300), iHeightFractor * (iLine)));
				iXYHeight += (iLine);

				// The supplier's tax ID row appears only when the supplier has a tax code, and it
				// is limited to one line.
				if (sSupplierTaxCode != "")
				{
					myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "SupplierTaxID", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString + " : " + sSupplierTaxCode;
					rectF = new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (295), iHeightFractor * (iLine));			
					iCount = myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
					iXYHeight += ((int)iLine * iCount);
				}

				ev.Graphics.DrawLine(Mypen, iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (300), iHeightFractor * iXYHeight);
				iXYHeight += 2;

				// A heading row ends the header. From here on every note has the same item list,
				// whatever its refer type.
				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "ProductTitle", m_fFontLevel, out MiddleFormatString, out myFont);
				ev.Graphics.DrawString(MiddleFormatString, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (300), iHeightFractor * (iLine)), sfLeft);
				iXYHeight += (iLine);
			}

			// Prints every remaining detail line in one pass. Nothing here breaks the roll into
			// pages, so a long note becomes one long page.
			bLoop = true;
			// One font serves both rows of every item.
			myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TextInTable", m_fFontLevel, out MiddleFormatString, out myFont);
			while (bLoop)
			{
				if (iCountItem < CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows.Count)
				{
					// The Item value is read but not printed on the roll.
					sItem = (Convert.ToInt32(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["Item"])).ToString();
					iPN = Convert.ToInt32(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["PN"]);
					lTypeD = Convert.ToInt32(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["Type"]);
					
					// Added for supporting ProductColor & ProductSize
					if (lTypeD == 0)
					{
						// Type 0 is a product line. Its name comes from Product, with colour and
						// size added in brackets when they are set, for example Shirt [Red] [XL].
						sName = Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["Name"]).TrimEnd();
						if (CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["ProductColorName"] != System.DBNull.Value)
						{
							tempstring = Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
						}
						else
						{
							tempstring = "";
						}

						if (CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["ProductSizeName"] != System.DBNull.Value)
						{													
							tempstring2 = Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
						}
						else
						{
							tempstring2 = "";
						}
					}
					else if (lTypeD == 2)
					{
						// Type 2 is a free-text line taken from LineText, with no colour or size.
						sName = Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["LineText"]).TrimEnd();
						tempstring = "";
						tempstring2 = "";
					}
					else
					{
						// Any other type prints with an empty name, but its price row is still
						// drawn.
						sName = "";
						tempstring = "";
						tempstring2 = "";
					}

					if (tempstring != "")
					{
						sName = sName + " [" + tempstring + "]";
					}

					if (tempstring2 != "")
					{
						sName = sName + " [" + tempstring2 + "]";
					}

					// Every quantity on the note uses the same format, chosen by the flag set in
					// GetCNSupplierData.
					if (bPrintNumberAsDecimal)
					{
						sNumber = Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					}
					else
					{
						sNumber = Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["Number"]).ToString("#,##0");
					}

					// Convert.ToString turns a null unit into an empty string, so the price row
					// then has nothing after the quantity.
					sLUnit = Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["LUnit"]).TrimEnd();					
					sPrice = Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["Price"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					// SumPrice comes from the query as Number times Price and is not worked out
					// here.
					sSumPrice = Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					
					// The barcode is added to the price row only when the product has one.
					if (!CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem].IsNull("BarCode"))
					{
						sBarcode = Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["BarCode"]).TrimEnd();
					}
					else
					{
						sBarcode = "";
					}

										
					// dTotalUnit adds up quantities across lines. It must be reset to zero between
					// notes, which the page-end code below does.
					dTotalUnit += Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCountItem]["Number"]);	
				
					// First row of an item: a dash and the name, in a 250-unit box on the left.
					tempstring = "- " + sName;
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*1, iHeightFractor*iXYHeight, iWidthFractor*250, iHeightFractor*iLine), sfLeft);
					iXYHeight += 25;
					
					// Second row: price x quantity unit, with the barcode in brackets when there
					// is one, indented 10 units. Example: quantity 4 of Box at price 12.5 prints
					// as price x 4 Box, with SumPrice 50 right-aligned in the last 75 units.
					tempstring = sPrice + " x " + sNumber + " " + sLUnit;
					if (sBarcode != "")
					{
						tempstring = tempstring + " [" + sBarcode + "]";
					}
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*10, iHeightFractor*iXYHeight, iWidthFractor*220, iHeightFractor*iLine), sfLeft);
					tempstring = sSumPrice;
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*225, iHeightFractor*iXYHeight, iWidthFractor*75, iHeightFractor*iLine), sfRight);
					iXYHeight += 25;	

					// Each drawn item moves the cursor down two 25-unit rows and the shared cursor
					// on one line.
					iCountItem ++;
				}
				else
				{
					// The loop ends only when every detail row has been drawn.
					bLoop = false;
				}
			}

			// A rule between the item list and the totals.
			ev.Graphics.DrawLine(Mypen, iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (300), iHeightFractor * iXYHeight);
			iXYHeight += 2;

			// The unit total follows the same decimal rule as the line quantities.
			myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "TotalUnits", m_fFontLevel, out MiddleFormatString, out myFont);
			if (bPrintNumberAsDecimal)
			{
				tempstring = MiddleFormatString + " : " + dTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			}
			else
			{
				tempstring = MiddleFormatString + " : " + dTotalUnit.ToString("#,##0");
			}
			ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * (250), iHeightFractor * iLine), sfLeft);
			iXYHeight += (iLine);

			// With a VAT rate of zero, only the total is shown, under the CN amount label in the
			// GrandTotal font. With a rate, the lines are net, VAT (total minus net) and grand
			// total.
			if (dPercentVat == 0)
			{
				// ReferType 0 first shows the purchase's old amount and the corrected new amount,
				// with the amounts in a 100-unit column on the right.
				if (iReferType == 0)
				{
					myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "OldAmount", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString;
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 200, iHeightFractor * iLine), sfRight);
					tempstring = dOldPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 200, iHeightFractor * iXYHeight, iWidthFractor * 100, iHeightFractor * iLine), sfRight);
					iXYHeight += (iLine);

					myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "NewAmount", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString;
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 200, iHeightFractor * iLine), sfRight);
					tempstring = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 200, iHeightFractor * iXYHeight, iWidthFractor * 100, iHeightFractor * iLine), sfRight);
					iXYHeight += (iLine);
				}
				
				// The CN amount label and the total are drawn in the GrandTotal font, because that
				// font is the last one looked up before drawing.
				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CNAmount", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "GrandTotal", m_fFontLevel, out MiddleFormatString, out myFont);
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 200, iHeightFractor * iLine), sfRight);
				tempstring = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 200, iHeightFractor * iXYHeight, iWidthFractor * 100, iHeightFractor * iLine), sfRight);
				iXYHeight += (iLine);
			}
			else
			{				
				// The same old and new amount rows as in the branch above, drawn before the
				// amounts split for VAT.
				if (iReferType == 0)
				{
					myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "OldAmount", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString;
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 200, iHeightFractor * iLine), sfRight);
					tempstring = dOldPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 200, iHeightFractor * iXYHeight, iWidthFractor * 100, iHeightFractor * iLine), sfRight);
					iXYHeight += (iLine);

					myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "NewAmount", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString;
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 200, iHeightFractor * iLine), sfRight);
					tempstring = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 200, iHeightFractor * iXYHeight, iWidthFractor * 100, iHeightFractor * iLine), sfRight);
					iXYHeight += (iLine);
				}

				// PriceBV is the amount before VAT and is printed under the CN amount label.
				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "CNAmount", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 200, iHeightFractor * iLine), sfRight);
				tempstring = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 200, iHeightFractor * iXYHeight, iWidthFractor * 100, iHeightFractor * iLine), sfRight);
				iXYHeight += (iLine);

				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "VAT", m_fFontLevel, out MiddleFormatString, out myFont);
				// The VAT label carries the rate, formatted with the decimal-place format and
				// followed by a percent sign.
				tempstring = MiddleFormatString + " " + dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 200, iHeightFractor * iLine), sfRight);
				// The VAT amount is derived, not stored. Example: total 107.00, net 100.00 gives
				// VAT 7.00.
				iTotalPrice = dTotalPrice - dPriceBV;
				tempstring = iTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 200, iHeightFractor * iXYHeight, iWidthFractor * 100, iHeightFractor * iLine), sfRight);
				iXYHeight += (iLine);
				
				// The grand total is TotalPrice, the figure that the VAT amount above was worked
				// out from.
				myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "GrandTotal", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 200, iHeightFractor * iLine), sfRight);
				tempstring = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 200, iHeightFractor * iXYHeight, iWidthFractor * 100, iHeightFractor * iLine), sfRight);
				iXYHeight += (iLine);
			}
		
			// The reason label goes on its own row, and the reason text follows indented under it.
			myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "BillComment", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = MiddleFormatString;
			ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 1, iHeightFractor * iXYHeight, iWidthFractor * 200, iHeightFractor * iLine), sfLeft);
			iXYHeight += (iLine);

			// The reason is one row high and is not wrapped, so a long reason may run past its
			// box.
			tempstring = "- " + sComment;
			ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 10, iHeightFractor * iXYHeight, iWidthFractor * 290, iHeightFractor * iLine), sfLeft);
			// The 50 extra units leave blank space above the two signature lines.
			iXYHeight += (50 + iLine);

			// Two 100-unit signature lines, one on each side of the roll. The labels are centred
			// under them in the next row.
			ev.Graphics.DrawLine(Mypen, iWidthFractor * 10, iHeightFractor * iXYHeight, iWidthFractor * 110, iHeightFractor * iXYHeight);
			ev.Graphics.DrawLine(Mypen, iWidthFractor * 180, iHeightFractor * iXYHeight, iWidthFractor * 290, iHeightFractor * iXYHeight);
			iXYHeight += 2;
			
			myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Receiver", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = MiddleFormatString;
			ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 10, iHeightFractor * iXYHeight, iWidthFractor * 110, iHeightFractor * iLine), sfCenter);
			myClass.GetObjectFromLangDataSet(LangPageSmallWidth3DataSet, "Sender", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = MiddleFormatString;
			ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor * 180, iHeightFractor * iXYHeight, iWidthFractor * 110, iHeightFractor * iLine), sfCenter);			
			iXYHeight += (iLine);

			//- Clear Data ---------------------------------------------------------------------
			if (iCountCNSupplier < lCNSupplierIDArray.Length - 1)
			{
				// More notes remain, so the page counters and the unit total are reset before the
				// next note is loaded. The next page event then starts with iCountItem at 0 and
				// draws that note's header.
				ev.HasMorePages = true;
				iCountLine = 0;
				iCountPage = 0;
				dTotalUnit = 0;
				iCountItem = 0;
				
				// Moves to the next pair in the arrays and loads that note before the next page
				// event reads it.
				iCountCNSupplier ++;				
				lBranchNumber	= lBranchNumberArray[iCountCNSupplier];
				lCNSupplierID	= lCNSupplierIDArray[iCountCNSupplier];
				
				GetCNSupplierData();
			}
			else
			{
				// The last note is done. The same resets are made and the first note is loaded
				// again, so the object is in the same state as after Print's first load.
				ev.HasMorePages = false;
				iCountLine = 0;
				iCountPage = 0;
				dTotalUnit = 0;
				iCountItem = 0;
				
				iCountCNSupplier = 0;
				lBranchNumber	= lBranchNumberArray[iCountCNSupplier];
				lCNSupplierID	= lCNSupplierIDArray[iCountCNSupplier];

				GetCNSupplierData();
			}
		}
		
		/// <summary>
		/// Draws one page of the 9 x 5.5 form. Every page repeats the logo, shop block, title, note
		/// data, supplier block, column headings, reason and signature labels. It then prints up to
		/// ten rows of PrintDataSet from iCountItem, and the totals only on the note's last page.
		/// It builds the line table itself on the first page of each note.
		/// </summary>
		private void PD_PrintPage9x55(object sender, PrintPageEventArgs ev)
		{
			bool bLoop;
			float iWidthFractor, iHeightFractor;			

			// ** Need to Get Information for Printing (String) ** //
			string tempstring = "";
			string tempstring2 = "";

			string sItem = "";
			string sProductCode = "";
			string sBarcode = "";
			string sName = "";
			string sNumber = "";
			string sLUnit = "";
			string sPriceBD = "";
			string sDiscount = "";
			string sPrice = "";
			string sSumPrice = "";	
			
			Pen Mypen = new Pen(Color.Black, (float)1);

			long lTypeD = 0;

			decimal iTotalPrice = 0; // Total price
			decimal dPercentVat = 0; // Percent of Vat			
			
			string iBillNumber = ""; // Bill Number
		
			long		iReferType		=	0;
			long		iDocNumber		=	0;
			long		iBuyDocNumber	=	0;
			long		iVatType		=	0;
			long		iCNType			=	0;
			
			decimal		dTotalPrice		=	0;
			decimal		dPriceBV		=	0;
			decimal		dOldPrice		=	0;
			decimal		dNewPrice		=	0;
			
			DateTime	dtDateTime		=	DateTime.Now;
			DateTime	dtBuyDateTime	=	DateTime.Now;

			string		sBuyBillNumber	=	"";
			string		sComment		=	"";
			string		sLineText		=	"";

			// Ten rows fit the table area exactly: rows start at 170 and step 25, and 170 + 10 ×
			// 25 = 420, where the lower rule is drawn.
			int			iRowPerPage		=	10; // Rows per Page
			// Width of the fixed columns to the left of the name. The serial-number rows start
			// after it, and name continuation rows are placed after it.
			int			iMaxLine		=	0;
			// Right edge for serial numbers: the table width less the sum-price column.
			int			iNameWidth		=	0; 
			// Free width for serial numbers, measured in grid units.
			int			iSNWidth		=	0;
			int			iCount			=	0;
			// Rows per page, as a long for the page arithmetic. Its zero branch below falls back
			// to one page.
			long		lrowpage		=	0; 
			long		lpage			=	0; 
			string		sSN				=	"";
			string		sSN2			=	"";
			// Widest serial number on the note, in page units, measured with the shrunken font.
			float		fMaxSNWidth		=	0;
			System.Data.DataRow myRow = null;
			System.Data.DataRow[] myRow2 = null;

			SizeF StringWidth;
			SizeF SNSize;
			// Working font size, lowered in steps until the font fits one row.
			float	fFontSize		=	0;
			int		iAdd			=	0;
			RectangleF	rectF;

			Font	myFont			=	null;
			Font	myFont2			=	null;
			Font	myFontTable		=	null;
			
			// for language
			string MiddleFormatString;
			
			// The form is laid out on a 900 × 550 grid. Dividing by 901 and 551 maps coordinate
			// 900 and 550 just inside the visible area.
			iWidthFractor = ev.Graphics.VisibleClipBounds.Width / 901;
			iHeightFractor = ev.Graphics.VisibleClipBounds.Height / 551;
			
			// The header values are read on every page, not only the first, so every page shows
			// the same header for the note.
			iReferType		=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["ReferType"]);
			dPercentVat = Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["PercentVat"]);
			if(!CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0].IsNull("BillNumber"))
			{
				iBillNumber = Convert.ToString(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["BillNumber"]).TrimEnd();
			}

			iDocNumber		=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["DocNumber"]);
			iVatType		=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["VatType"]);
			iCNType			=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["CNType"]);
			
			dPriceBV		=	Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["PriceBV"]);
			dTotalPrice		=	Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["TotalPrice"]);
			dOldPrice		=	Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["OldPrice"]);
			dNewPrice		=	Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["NewPrice"]);
			
			dtDateTime		=	Convert.ToDateTime(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["DateTime"]);
			
			// With no matching purchase, the document number used for the invoice falls back to 0.
			if (!CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0].IsNull("BuyDocNumber"))
			{
				iBuyDocNumber	=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["BuyDocNumber"]);
			}
			else
			{
				iBuyDocNumber	=	0;					
			}

			if (!CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0].IsNull("BuyBillNumber"))
			{
				sBuyBillNumber	=	Convert.ToString(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["BuyBillNumber"]).TrimEnd();
			}
			
			// Here the purchase date is tested on its own column. The 9 x 11 form tests
			// BuyDocNumber instead.
			if (!CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0].IsNull("BuyDateTime"))
			{
				dtBuyDateTime	=	Convert.ToDateTime(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["BuyDateTime"]);
			}
			else
			{
				dtBuyDateTime	=	dtDateTime;
			}

			// Reason text for the note, drawn on every page above the signatures.
			sComment		=	Convert.ToString(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["Comment"]).TrimEnd();

			// Get Supplier Info ***** //
			GetSupplierData(lCNSupplierID, lBranchNumber);
			// **************************

			//- Calculate Space -
			iMaxLine			=	0;
			// Sums the widths of the switched-on columns to the left of the name. With the
			// defaults only Item is on, giving 50.
			if (m_bShowItem)
			{
				iMaxLine += m_iColumnItemWidth;
			}
			if (m_bShowProductCode)
			{
				iMaxLine += m_iColumnProductCodeWidth;
			}
			if (m_bShowBarcode)
			{
				iMaxLine += m_iColumnBarcodeWidth;
			}

			// The serial-number area is the table width of 900 less the sum-price column, minus
			// the fixed leading columns, a 5-unit margin and the indent. Example: 900 - 120 = 780,
			// then 780 - 50 - 5 - 20 = 705.
			iNameWidth			=	900 - m_iColumnSumPriceWidth;

			// Copied into the long used by the page-count arithmetic below.
			lrowpage			=	iRowPerPage;

			// With the defaults: 780 - 50 - 5 = 725, then less the 20-unit indent gives 705.
			iSNWidth			=	iNameWidth - iMaxLine - 5;
			iSNWidth			-=	iParagraphWidth;
			//- Calculate Space -							

			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out MiddleFormatString, out myFontTable);
			// The line table is built only on the first page of each credit note. Later pages
			// reuse it, and iCountItem marks the next row to print. The table must be cleared
			// before the next note starts, or its lines would be printed again.
			if (PrintDataSet.Tables["Print"].Rows.Count == 0)
			{
				// Font Size for one Line of Table
				fFontSize = myFontTable.Size;
				// A copy of the table font that the measuring loop is free to shrink and dispose
				// of. The lookup's own font is left untouched.
				myFont = new Font(myFontTable.Name, fFontSize, myFontTable.Style);
				// A sample text gives a line height to test against the 25-unit row height.
				StringWidth = ev.Graphics.MeasureString("SERIAL NUMBER", myFont);
				// This lowers the font size by 0.1 until its line height, divided by 1.3, fits the
				// 25-unit row. The resulting font is used only to measure serial numbers, never to
				// draw them.
				while (StringWidth.Height / 1.3 > iHeightFractor * 25)
				{
					// Each pass lowers the size by 0.1 point and measures again. The loop stops as
					// soon as the height divided by 1.3 fits the row.
					fFontSize -= 0.1f;
					myFont.Dispose();
					myFont = new Font(myFontTable.Name, fFontSize, myFontTable.Style);
					StringWidth = ev.Graphics.MeasureString("SERIAL NUMBER", myFont);
				}

				// Widest Serial Number
				fMaxSNWidth = 0;
				// The widest serial number on the whole note sets one column width for every item.
				for (int iCount1 = 0; iCount1 < CNSupplierSNPrintDataSet.Tables["CNSupplierSN"].Rows.Count; iCount1 ++)
				{
					sSN = Convert.ToString(CNSupplierSNPrintDataSet.Tables["CNSupplierSN"].Rows[iCount1]["SN"]).TrimEnd();
					SNSize = ev.Graphics.MeasureString(sSN, myFont);
					if (fMaxSNWidth < SNSize.Width)
					{
						fMaxSNWidth = SNSize.Width;
					}
				}
				// A note with no serial numbers leaves the width at 1 instead of 0.
				if (fMaxSNWidth == 0)
				{
					fMaxSNWidth = 1;
				}
				// Serial numbers that fit on one line across the free width of the name area, each
				// widened by the gap. Example: iSNWidth 735, fraction 1.0, widest SN 80, gap 15
				// gives 735 / 95 = 7 per line, and never fewer than 1.
				iMaxSNPerLine = Math.Max(1, (int)(iSNWidth * iWidthFractor / (fMaxSNWidth + iSNGapWidth * iWidthFractor)));

				//Order per Page
				for (int iCount1 = 0 ; iCount1 < CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows.Count ; iCount1 ++)
				{
					// The item number is also used below to pick this item's serial numbers.
					sItem			=	Convert.ToInt32(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Item"]).ToString();
					lTypeD			=	Convert.ToInt32(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Type"]);
					// A null LineText becomes an empty string, so a non-product line with no text
					// prints a blank name.
					if (!CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1].IsNull("LineText"))
					{
						sLineText	=	Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["LineText"]).TrimEnd();
					}
					else
					{
						sLineText = "";
					}
					
					// Product columns are read without null checks. For free-text lines
					// Convert.ToString turns their DBNull into an empty string.
					sProductCode	=	Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["ProductCode"]).TrimEnd();
					sBarcode		=	Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Barcode"]).TrimEnd();

					// Added for supporting ProductColor & ProductSize
					if (lTypeD == 0)
					{
						// Only product lines, type 0, carry colour and size. These go into their
						// own columns here, not into the name as on the roll.
						sName = Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Name"]).TrimEnd();
						if (CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["ProductColorName"] != System.DBNull.Value)
						{
							tempstring = Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["ProductColorName"]).TrimEnd();
						}
						else
						{
							tempstring = "";
						}

						if (CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["ProductSizeName"] != System.DBNull.Value)
						{													
							tempstring2 = Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["ProductSizeName"]).TrimEnd();
						}
						else
						{
							tempstring2 = "";
						}
					}
					else
					{
						// Every type other than 0 prints its LineText as the name.
						sName = sLineText;
						tempstring = "";
						tempstring2 = "";
					}

					// Quantities are formatted once, when the table is built, and stored as text.
					if (bPrintNumberAsDecimal)
					{
						sNumber = Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					}
					else
					{
						sNumber = Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Number"]).ToString("#,##0");
					}
					sLUnit			=	Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["LUnit"]).TrimEnd();
					
					// Price and SumPrice are also stored already formatted, so the drawing loop
					// only copies strings.
					sPrice			=	Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Price"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					sSumPrice		=	Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

					long		lLineText		=	0;
					string[]	sListLineText	=	null;

					// Word Wrap of Product Name
					lLineText	=	myClass.MeasureStringToLineStringArray(ev.Graphics, sName, myFontTable, (float)(iWidthFractor * (m_iColumnNameWidth - 2)), (float)(iHeightFractor * 25), out sListLineText);

					// The item row holds the first name line and every column value. Rows that
					// follow it for the same item hold only text for the name area.
					myRow = PrintDataSet.Tables["Print"].NewRow();
					myRow["LineType"] = 1; // Detail
					myRow["Item"] = sItem;
					myRow["ProductCode"] = sProductCode;
					myRow["Barcode"] = sBarcode;
					myRow["ProductName"] = sListLineText[0];
					myRow["ProductColorName"] = tempstring;
					myRow["ProductSizeName"] = tempstring2;
					myRow["Number"] = sNumber;
					myRow["LUnit"] = sLUnit;
					myRow["Price"] = sPrice;
					myRow["SumPrice"] = sSumPrice;
					PrintDataSet.Tables["Print"].Rows.Add(myRow);

					// Adds one continuation row for each wrapped line after the first. A name that
					// fits on one line adds none.
					for (int iCount2 = 1; iCount2 < lLineText; iCount2 ++)
					{							
						if (lLineText > 1)
						{
							myRow = PrintDataSet.Tables["Print"].NewRow();
							myRow["LineType"] = 9; // Next Line of Product Name
							myRow["Item"] = "";
							myRow["ProductCode"] = "";
							myRow["Barcode"] = "";
							myRow["ProductName"] = sListLineText[iCount2];
							myRow["ProductColorName"] = "";
							myRow["ProductSizeName"] = "";
							myRow["Number"] = "";
							myRow["LUnit"] = "";
							myRow["PriceBD"] = "";
							myRow["Discount"] = "";
							myRow["Price"] = "";
							myRow["SumPrice"] = "";
							PrintDataSet.Tables["Print"].Rows.Add(myRow);								
						}							
					}

					// Added for support Serial Number
					if (lTypeD == 0)
					{
						// Serial numbers are added only for product lines and only when printing
						// them is switched on.
						if (bPrintSerialNumber)
						{
							if (CNSupplierSNPrintDataSet.Tables["CNSupplierSN"].Rows.Count > 0)
							{
								//- Filter Serial Number 
								myRow2 = CNSupplierSNPrintDataSet.Tables["CNSupplierSN"].Select("Item = " + sItem, "SN ASC");
								iCount = 0;
								sSN2 = "";

								// Packs serial numbers into rows of at most iMaxSNPerLine, joined
								// by tabs. Example: with 2 per row, five serial numbers give the
								// rows s1 s2, s3 s4 and s5.
								for (int iCount3 = 0; iCount3 < myRow2.Length; iCount3 ++)
								{
									sSN = Convert.ToString(myRow2[iCount3]["SN"]).TrimEnd();										

									// There is room in the current row, so the serial number is
									// added after a tab, except at the start of the row.
									if (iCount < iMaxSNPerLine)
									{
										if (sSN2 != "")
										{
											sSN2 += "\t";
										}
										sSN2 += sSN;
										iCount ++;
									}
									else
									{
										// Insert to PrintDataSet
										myRow = PrintDataSet.Tables["Print"].NewRow();
										// Type 2 marks a serial-number row. The drawing loop
										// splits its name text on tabs.
										myRow["LineType"] = 2; // Serial Number
										myRow["Item"] = "";
										myRow["ProductCode"] = "";									
										myRow["Barcode"] = "";
										myRow["ProductName"] = sSN2;
										myRow["ProductColorName"] = "";
										myRow["ProductSizeName"] = "";
										myRow["Number"] = "";
										myRow["LUnit"] = "";
										myRow["PriceBD"] = "";
										myRow["Discount"] = "";
										myRow["Price"] = "";
										myRow["SumPrice"] = "";
										PrintDataSet.Tables["Print"].Rows.Add(myRow);
										
										iCount = 0;
										sSN2 = "";											
										// Stepping back one index re-reads the serial number that
										// found the line full, so it starts the next line and is
										// not dropped.
										iCount3 --; // Not Forget Serial Number					
									}										
								}									

								// Writes the last, partly filled row of serial numbers for this
								// item.
								if (sSN2 != "")
								{
									myRow = PrintDataSet.Tables["Print"].NewRow();
									myRow["LineType"] = 2; // Serial Number
									myRow["Item"] = "";
									myRow["ProductCode"] = "";
									myRow["Barcode"] = "";
									myRow["ProductName"] = sSN2;
									myRow["ProductColorName"] = "";
									myRow["ProductSizeName"] = "";
									myRow["Number"] = "";
									myRow["LUnit"] = "";
									myRow["PriceBD"] = "";
									myRow["Discount"] = "";
									myRow["Price"] = "";
									myRow["SumPrice"] = "";
									PrintDataSet.Tables["Print"].Rows.Add(myRow);
									
									iCount = 0;								
									sSN2 = "";
								}
							}
						}
					}
				}
			}

			//- Calculate Page -			
			if (lrowpage != 0)
			{
				// Page count is the ceiling of rows / rows per page. Example: 23 rows at 10 per
				// page gives 2 + 1 = 3 pages. Zero rows still make one page, which prints the totals.
				lpage = (int)(PrintDataSet.Tables["Print"].Rows.Count / lrowpage);
				// The remainder test adds a page for a partial last page, and the zero test gives
				// an empty table one page.
				if(PrintDataSet.Tables["Print"].Rows.Count % lrowpage > 0 || lpage == 0)
				{
					lpage ++;
				}
			}
			else
			{
				// Only reached when rows per page is 0. The note is then treated as one page.
				lpage = 1;
			}
			//- Calculate Page -

			// Logo Image ***
			string sCurrDir; 
			// The logo is loaded again on every page. A failed load leaves myImage null.
			Image myImage = null;
			float iLeftMargin = 0; 
			float iTopMargin = 0; 
			float iWidth = 0;
			float iHeight = 0;

			try
			{
				// The file is looked for in the process's current directory, under the name held
				// by myClass.
				sCurrDir = System.IO.Directory.GetCurrentDirectory();
				myImage = Image.FromFile(sCurrDir + "\\" + myClass.m_strLogoImageName);
			}
			catch{}

			if (myImage != null)
			{
				// The image is scaled from its pixel size into a 100 × 65 box, both measured in
				// scaled grid units.
				iHeight = myImage.Height;
				iWidth = myImage.Width;

				float iMaxWidth = 100;
				float iMaxHeight = 65; // New Logo Size
				
				// The logo is scaled to at most 65 high, then to at most 100 wide (150 on the 9 x
				// 11 form), keeping its aspect ratio, and centred in that box. If the file cannot
				// be loaded, no logo is drawn.
				if (iHeight > iHeightFractor*iMaxHeight)
				{
					// Shrinks to the box height first, keeping the aspect ratio. Example with
					// factors of 1: a 200 × 130 image becomes 100 × 65, which also fits the width.
					iWidth = (iWidth * (iHeightFractor * iMaxHeight)) / iHeight;
					iHeight = iHeightFractor * iMaxHeight;
				}
				
				// If it is still too wide, it shrinks to the box width, and the height follows in
				// proportion.
				if (iWidth > iWidthFractor*iMaxWidth)
				{
					iHeight = (iHeight * (iWidthFractor * iMaxWidth)) / iWidth;
					iWidth = iWidthFractor * iMaxWidth;
				}

				// Whatever room is left in either direction is split equally on both sides, so a
				// smaller logo sits in the centre of the box.
				if (iWidth < iWidthFractor*iMaxWidth) 
				{
					iLeftMargin = (iWidthFractor * iMaxWidth - iWidth) / 2;
				}

				if (iHeight < iHeightFractor * iMaxHeight) 
				{
					iTopMargin = (iHeightFractor * iMaxHeight - iHeight) / 2;
				}

				// The box starts at grid point 1, 1. The shop block begins at x 105, just to the
				// right of it.
				ev.Graphics.DrawImage(myImage, iWidthFractor * 1 + iLeftMargin, iHeightFractor * 1 + iTopMargin, iWidth, iHeight);
			}
			// ***************end Logo Image *********

			// Print Shop Data ***
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = sShopName;
			if (sRDBranchName != "")
			{
				tempstring = tempstring + " [" + sRDBranchName + "]";
			}
			rectF = new RectangleF(iWidthFractor*105, iHeightFractor*1, iWidthFractor*525, iHeightFractor*30);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
			
			// Address, telephone, fax and tax ID are joined with spaces into one string and drawn
			// in the address font over at most two lines.
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = sShopAddress;
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out MiddleFormatString, out myFont2);
			// Each part is added only when it has a value, and a space goes in front only when
			// something comes before it, so missing parts leave no extra spaces.
			if (sShopTel != "")
			{
				if (tempstring != "")
				{
					tempstring = tempstring + " ";
				}
				tempstring = tempstring + MiddleFormatString + " : " + sShopTel;
			}
			if (sShopFax != "")
			{
				if (tempstring != "")
				{
					tempstring = tempstring + " ";
				}
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out MiddleFormatString, out myFont2);
				tempstring = tempstring + MiddleFormatString + " : " + sShopFax;
			}
			if (sShopTaxCode != "")
			{
				if (tempstring != "")
				{
					tempstring = tempstring + " ";
				}
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out MiddleFormatString, out myFont2);
				tempstring = tempstring + MiddleFormatString + " : " + sShopTaxCode;
			}
			// The two-line box under the shop name, 45 units high, beside the logo.
			rectF = new RectangleF(iWidthFractor*105, iHeightFractor*27, iWidthFractor*525, iHeightFractor*45);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 2);
			// end Print Shop Data ***

			// Page Title
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = MiddleFormatString;
			// The title is centred over the left 630 units. The note data sits to the right of
			// that.
			rectF = new RectangleF(iWidthFractor*1, iHeightFractor*73, iWidthFractor*630, iHeightFractor*30);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfCenter, 1);

			// iCountPage must be incremented before the totals check further down, so the block
			// runs only when the page being drawn is the last one.
			iCountPage ++;
			// The page label is drawn only when the note takes more than one page. Example: page 2
			// of 3 reads Page 2 / 3, using the label text.
			if (lpage > 1)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString + " " + iCountPage.ToString() + " / " + lpage.ToString();
				rectF = new RectangleF(iWidthFractor*840, iHeightFractor*1, iWidthFractor*60, iHeightFractor*20);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfRight, 1);
			}

			// The supplier bill number is shown in place of the branch-document number only when
			// the credit note has one.
			if (iBillNumber == "")
			{
				// The label is drawn at x 630 and the value at x 725, and the date and refer rows
				// below use the same two columns.
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*630, iHeightFractor*1, iWidthFractor*70, iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
				// Without a bill number, the value is branch-document number, for example 3-125.
				tempstring = lBranchNumber.ToString() + "-" + iDocNumber.ToString();
			}
			else
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillNumber", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;				
				rectF = new RectangleF(iWidthFractor*630, iHeightFractor*1, iWidthFractor*70, iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
				// The value is drawn in the same font as its label, BillNumber or DocNo.
				tempstring = iBillNumber;
			}
			rectF = new RectangleF(iWidthFractor*725, iHeightFractor*1, iWidthFractor*175, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);


			// Date row, 20 units below the number row.
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DateTime", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = MiddleFormatString;
			rectF = new RectangleF(iWidthFractor*630, iHeightFractor*20, iWidthFractor*70, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
			// Written with the full month name, which comes from the current culture.
			tempstring = dtDateTime.ToString("dd MMMM yyyy");
			rectF = new RectangleF(iWidthFractor*725, iHeightFractor*20, iWidthFractor*175, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);

			// ReferType 0 means the note refers to a purchase invoice. The invoice is identified
			// by its bill number, or by branch-document number if it has none.
			if (iReferType == 0)
			{
				// Refer block: label at y 40, invoice number beside it, and the purchase date in
				// brackets at y 60.
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Refer", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*630, iHeightFractor*40, iWidthFractor*70, iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
				// The InvoiceNo label comes before the invoice number in the value column.
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "InvoiceNo", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString + " ";
				if (sBuyBillNumber != "")
				{
					tempstring += sBuyBillNumber;
				}
				else
				{
					// Fallback when the purchase has no bill number, for example 3-87.
					tempstring = tempstring + lBranchNumber.ToString() + "-" + iBuyDocNumber.ToString();
				}
				rectF = new RectangleF(iWidthFractor*725, iHeightFractor*40, iWidthFractor*175, iHeightFractor*25);			
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
				
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ReferDate", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = "(" + MiddleFormatString + " " + dtBuyDateTime.ToString("dd / MM / yyyy") + ")";
				rectF = new RectangleF(iWidthFractor*725, iHeightFractor*60, iWidthFractor*175, iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
			}			

			// Supplier Info
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierName", m_fFontLevel, out MiddleFormatString, out myFont);
			// The supplier block sits in two rows at y 100 and y 120, below the title.
			tempstring = MiddleFormatString;
			rectF = new RectangleF(iWidthFractor*1, iHeightFractor*100, iWidthFractor*60, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);

			// Name, then the RD branch name in brackets when there is one, in a box 560 units
			// wide.
			tempstring = sSupplierName;
			if (sSupplierRDBranchName != "")
			{
				tempstring = tempstring + " [" + sSupplierRDBranchName + "]";
			}
			rectF = new RectangleF(iWidthFractor*65, iHeightFractor*100, iWidthFractor*560, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);

			// The telephone goes in the right-hand column, level with the name.
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierTel", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = MiddleFormatString;
			rectF = new RectangleF(iWidthFractor*630, iHeightFractor*100, iWidthFractor*70, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);

			tempstring = sSupplierTel;
			// The mobile number is added after a comma. When the telephone is empty, the text
			// starts with the comma.
			if (sSupplierMobile != "")
			{
				tempstring = tempstring + ", " + sSupplierMobile;
			}
			rectF = new RectangleF(iWidthFractor*725, iHeightFractor*100, iWidthFractor*175, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);

			// The tax ID takes the right-hand column of the address row only when the supplier has
			// a tax code.
			if (sSupplierTaxCode != "")
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierTaxID", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString + " " + sSupplierTaxCode;			
				rectF = new RectangleF(iWidthFractor*630, iHeightFractor*120, iWidthFractor*270, iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
			}

			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierAddress", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = MiddleFormatString;
			rectF = new RectangleF(iWidthFractor*1, iHeightFractor*120, iWidthFractor*60, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
			
			tempstring = sSupplierAddress;

			// The address box stops at 65 + 555 = 620 when a tax ID is shown at x 630, and runs to
			// 65 + 835 = 900 when there is none.
			if (sSupplierTaxCode != "")
			{
				rectF = new RectangleF(iWidthFractor*65, iHeightFractor*120, iWidthFractor*555, iHeightFractor*25);
			}
			else
			{
				rectF = new RectangleF(iWidthFractor*65, iHeightFractor*120, iWidthFractor*835, iHeightFractor*25);
			}
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);

			// line below heading
			ev.Graphics.DrawLine(Mypen, iWidthFractor*1, iHeightFractor*145, iWidthFractor*900, iHeightFractor*145);

			// Column
			iAdd					=	0;
			// iAdd is the running x offset. Each heading box starts 2 units into its column and is
			// 2 units narrower. Example with the defaults: Item at 2, Name at 52, Number at 542.
			if (m_bShowItem)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*145, iWidthFractor*(m_iColumnItemWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfRight, 1);			
				iAdd				+=	m_iColumnItemWidth;
			}

			if (m_bShowProductCode)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;				
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*145, iWidthFractor*(m_iColumnProductCodeWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);			
				iAdd				+=	m_iColumnProductCodeWidth;
			}

			if (m_bShowBarcode)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*145, iWidthFractor*(m_iColumnBarcodeWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);			
				iAdd				+=	m_iColumnBarcodeWidth;
			}		
			
			// The name heading uses the current width of the name column, which Print may have
			// reduced for colour and size.
			if (m_bShowName)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*145, iWidthFractor*(m_iColumnNameWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);			
				iAdd				+=	m_iColumnNameWidth;
			}

			if (m_bShowProductColor)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductColorName", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*145, iWidthFractor*(m_iColumnProductColorWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);			
				iAdd				+=	m_iColumnProductColorWidth;
			}

			if (m_bShowProductSize)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductSizeName", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*145, iWidthFractor*(m_iColumnProductSizeWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);			
				iAdd				+=	m_iColumnProductSizeWidth;
			}			

			// The number heading is right-aligned to match the right-aligned quantities under it.
			if (m_bShowNumber)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*145, iWidthFractor*(m_iColumnNumberWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfRight, 1);			
				iAdd				+=	m_iColumnNumberWidth;
			}
			
			// The unit heading and the units under it are centred.
			if (m_bShowUnit)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*145, iWidthFractor*(m_iColumnUnitWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfCenter, 1);			
				iAdd				+=	m_iColumnUnitWidth;
			}
			
			if (m_bShowPrice)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPricePerUnit", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*145, iWidthFractor*(m_iColumnPriceWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfRight, 1);			
				iAdd				+=	m_iColumnPricePerUnitWidth;
			}
			
			// The sum-price heading and amounts are right-aligned in the rightmost column.
			if (m_bShowSumPrice)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadSumPrice", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*145, iWidthFractor*(m_iColumnSumPriceWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfRight, 1); // SumPrice			
				iAdd				+=	m_iColumnSumPriceWidth;
			}
			
			// BillComment ***************
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillComment", m_fFontLevel, out MiddleFormatString, out myFont);
			// The reason goes at y 450, under the amount-in-words box, on every page.
			tempstring = MiddleFormatString + " : " + sComment;
			ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*1, iHeightFractor*450, iWidthFractor*650, iHeightFractor*25), sfLeft);
			// ***************************

			//- Footer ---------------------------------------------------------------------
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Sender", m_fFontLevel, out MiddleFormatString, out myFont);
			// Signature labels at y 505: Sender in the box from 200 to 350, and Receiver on the
			// left from 1 to 150.
			tempstring = MiddleFormatString;
			ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*200, iHeightFractor*505, iWidthFractor*150, iHeightFractor*25), sfCenter);
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Receiver", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = MiddleFormatString;
			ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*1, iHeightFractor*505, iWidthFractor*150, iHeightFractor*25), sfCenter);
			//- Footer ---------------------------------------------------------------------

			//- Data ---------------------------------------------------------------------
			bLoop				=	true;
			// Each page starts its rows at slot 0. iCountItem carries on from where the last page
			// stopped.
			iCountLine			=	0;
			// All table rows are drawn in the table font, at its own size, not at the size that
			// was shrunk for measuring.
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out MiddleFormatString, out myFont);
			// Runs until the table runs out or the page is full.
			while(iCountItem < PrintDataSet.Tables["Print"].Rows.Count && bLoop)
			{				
				lTypeD				=	Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
				sItem				=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
				sProductCode		=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
				sBarcode			=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
				sName				=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
				
				// The DBNull checks keep Convert.ToString from being relied on for these two
				// columns, and an empty string prints as a blank cell.
				if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] != System.DBNull.Value)
				{
					tempstring			=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
				}
				else
				{
					tempstring = "";
				}
				if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] != System.DBNull.Value)
				{
					tempstring2			=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
				}
				else
				{
					tempstring2 = "";
				}

				sNumber				=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
				sLUnit				=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
				// For item rows these two values are empty, because the build step never sets
				// them.
				sPriceBD			=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
				sDiscount			=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();
				sPrice				=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
				sSumPrice			=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();

				// Item rows draw each switched-on column at row y 170 + iCountLine × 25, in the
				// same left-to-right order as the headings.
				if (lTypeD == 1) // Detail
				{
					iAdd				=	0;
					if (m_bShowItem)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(170+iCountLine*25), iWidthFractor*(m_iColumnItemWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sItem, myFont, sfRight, 1);
						iAdd += m_iColumnItemWidth;
					}

					if (m_bShowProductCode)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(170+iCountLine*25), iWidthFractor*(m_iColumnProductCodeWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sProductCode, myFont, sfLeft, 1);
						iAdd += m_iColumnProductCodeWidth;
					}

					if (m_bShowBarcode)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(170+iCountLine*25), iWidthFractor*(m_iColumnBarcodeWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sBarcode, myFont, sfLeft, 1);
						iAdd += m_iColumnBarcodeWidth;
					}
					
					if (m_bShowName)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(170+iCountLine*25), iWidthFractor*(m_iColumnNameWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sName, myFont, sfLeft, 1);
						iAdd += m_iColumnNameWidth;
					}

					if (m_bShowProductColor)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(170+iCountLine*25), iWidthFractor*(m_iColumnProductColorWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
						iAdd += m_iColumnProductColorWidth;
					}

					if (m_bShowProductSize)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(170+iCountLine*25), iWidthFractor*(m_iColumnProductSizeWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, tempstring2, myFont, sfLeft, 1);
						iAdd += m_iColumnProductSizeWidth;
					}
					
					if (m_bShowNumber)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(170+iCountLine*25), iWidthFractor*(m_iColumnNumberWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sNumber, myFont, sfRight, 1);
						iAdd += m_iColumnNumberWidth;
					}

					if (m_bShowUnit)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(170+iCountLine*25), iWidthFractor*(m_iColumnUnitWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sLUnit, myFont, sfCenter, 1);
						iAdd += m_iColumnUnitWidth;
					}

					// The per-unit column has a switch of its own and prints the value from the
					// table's per-unit field.
					if (m_bShowPricePerUnit)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(170+iCountLine*25), iWidthFractor*(m_iColumnPricePerUnitWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sPriceBD, myFont, sfRight, 1);	
						iAdd += m_iColumnPricePerUnitWidth;
					}
					
					if (m_bShowPrice)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(170+iCountLine*25), iWidthFractor*(m_iColumnPriceWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sPrice, myFont, sfRight, 1);
						iAdd += m_iColumnPriceWidth;
					}
					
					if (m_bShowSumPrice)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(170+iCountLine*25), iWidthFractor*(m_iColumnSumPriceWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sSumPrice, myFont, sfRight, 1); // SumPrice
						iAdd += m_iColumnSumPriceWidth;
					}
				}
				else if (lTypeD == 2 || lTypeD == 5 || lTypeD == 7) // Serial Number
				{
					string [] sPrintPerLine	=	sName.Split(new char[]{'\t'});
					// With the defaults, iSNStart = 50 + 20 = 70 and iInIAdd = 780 - 70 - 5 = 705.
					// With 7 per row each slot is 705 / 7 = 100 units (integer division), so the
					// third serial number starts at 70 + 200 = 270.
					int iSNStart			=	iMaxLine + iParagraphWidth;
					int iInIAdd				=	iNameWidth - iSNStart - 5;

					// One slot for each tab-separated serial number in this row.
					for (int iCount2 = 0; iCount2 < sPrintPerLine.Length; iCount2 ++)
					{
						tempstring		=	sPrintPerLine[iCount2];
						if (iMaxSNPerLine != 0)
						{
							// Each serial number gets an equal slot of iInIAdd / iMaxSNPerLine
							// units (integer division), starting after the fixed columns plus the
							// paragraph indent.
							iAdd			=	iSNStart + (iInIAdd / iMaxSNPerLine) * iCount2;
						}
						else
						{
							iAdd			=	iSNStart;
						}
						// A white box is painted under each slot before the text is drawn, so it
						// hides anything already drawn at that spot.
						ev.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.White), new RectangleF(iWidthFractor*(iAdd), iHeightFractor*(170+iCountLine*25), iWidthFractor*(iInIAdd / iMaxSNPerLine), iHeightFractor*25));
						// The same slot rectangle as the white fill, so the text is drawn on a
						// clean background.
						rectF = new RectangleF(iWidthFractor*(iAdd), iHeightFractor*(170+iCountLine*25), iWidthFractor*(iInIAdd / iMaxSNPerLine), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
					}
				}
				else if (lTypeD == 9) // Next Line of Product Name
				{
					// Continuation rows skip the fixed columns and draw only the next wrapped part
					// of the name, under the name column.
					iAdd = 0;

					if (m_bShowItem)
					{
						iAdd += m_iColumnItemWidth;
					}

					if (m_bShowProductCode)
					{
						iAdd += m_iColumnProductCodeWidth;
					}

					if (m_bShowBarcode)
					{
						iAdd += m_iColumnBarcodeWidth;
					}

					if (m_bShowName)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(170+iCountLine*25), iWidthFractor*(m_iColumnNameWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sName, myFont, sfLeft, 1);
						iAdd += m_iColumnNameWidth;
					}
				} 
				//- Data ---------------------------------------------------------------------
				iCountItem ++;
				// Stops after iRowPerPage rows. iCountItem has already moved past the row just
				// drawn, so the next page resumes on the following row.
				if(iCountLine < (iRowPerPage-1))
				{
					// Moves to the next row slot on this page.
					iCountLine ++;
				}
				else
				{	
					// The page is full after row slot 9. Any rows left go on the next page.
					bLoop = false;
				}						
			}

			//- Footer ---------------------------------------------------------------------
			float iRightMarginTo = 900 * iWidthFractor;
		
			// Table frame: a rule under the headings at 170 and a closing rule at 420, across the
			// full width.
			ev.Graphics.DrawLine(Mypen, iWidthFractor*1, iHeightFractor*170, iRightMarginTo, iHeightFractor*170);
			ev.Graphics.DrawLine(Mypen, iWidthFractor*1, iHeightFractor*420, iRightMarginTo, iHeightFractor*420);		

			// A box from 1 to 550 between 420 and 445 holds the amount in words on the last page.
			ev.Graphics.DrawLine(Mypen, iWidthFractor*1, iHeightFractor*445, iWidthFractor*550, iHeightFractor*445);		

			ev.Graphics.DrawLine(Mypen, iWidthFractor*1, iHeightFractor*420, iWidthFractor*1, iHeightFractor*445);		
			ev.Graphics.DrawLine(Mypen, iWidthFractor*550, iHeightFractor*420, iWidthFractor*550, iHeightFractor*445);		

			// Two signature lines at 505, above the labels drawn earlier.
			ev.Graphics.DrawLine(Mypen, iWidthFractor*1, iHeightFractor*505, iWidthFractor*150, iHeightFractor*505);		
			ev.Graphics.DrawLine(Mypen, iWidthFractor*200, iHeightFractor*505, iWidthFractor*350, iHeightFractor*505);					
		
			// Totals on last page
			if (iCountPage == lpage)
			{
				int fromy=0;			
				// With a VAT rate of zero, the totals are the old and new amounts (ReferType 0
				// only) and then the CN amount, which is TotalPrice.
				if (dPercentVat == 0)
				{
					if (iReferType == 0)
					{
						myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "OldAmount", m_fFontLevel, out MiddleFormatString, out myFont);
						tempstring = MiddleFormatString;
						// Labels are drawn at a point at x 650. The 22 × fromy step is added after
						// scaling, so it is in page units, not grid units.
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*420 + 22*fromy);
						tempstring = dOldPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						// Amounts are right-aligned in a 150-unit box from 750 to 900.
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*420 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
						fromy ++;

						myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "NewAmount", m_fFontLevel, out MiddleFormatString, out myFont);
						tempstring = MiddleFormatString;
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*420 + 22*fromy);
						tempstring = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*420 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
						fromy ++;
					}
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CNAmount", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString;
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*420 + 22*fromy);
					tempstring = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*420 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
					fromy ++;

					// The formatted total, with any thousands separators, is passed to
					// StringToMoneyString. Its result is drawn centred in the amount-in-words box.
					tempstring = myClass.StringToMoneyString(tempstring);
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out MiddleFormatString, out myFont);
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*1, iHeightFractor*420, iWidthFractor*550, iHeightFractor*25), sfCenter);
				}
				else
				{	
					// ถ้ามี Vat
					if (iReferType == 0)
					{
						// With VAT, the old and new amounts (ReferType 0 only) are followed by
						// net, VAT and grand total rows.
						myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "OldAmount", m_fFontLevel, out MiddleFormatString, out myFont);
						tempstring = MiddleFormatString;
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*420 + 22*fromy);
						tempstring = dOldPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*420 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
						fromy ++;

						myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "NewAmount", m_fFontLevel, out MiddleFormatString, out myFont);
						tempstring = MiddleFormatString;
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*420 + 22*fromy);
						tempstring = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*420 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
						fromy ++;
					}

					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CNAmount", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString;
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*420 + 22*fromy);
					// The net amount before VAT goes under the CN amount label.
					tempstring = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*420 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
					fromy ++;

					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "VAT", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString + " " + dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*420 + 22*fromy);
					// The VAT amount is the total minus the net amount. Example: 107.00 and 100.00
					// give 7.00.
					iTotalPrice = dTotalPrice - dPriceBV;
					tempstring = iTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*420 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
					fromy ++;

					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString;
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*420 + 22*fromy);
					tempstring = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*420 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
					fromy ++;

					// The amount in words is the grand total, not the net amount.
					tempstring = myClass.StringToMoneyString(tempstring);
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out MiddleFormatString, out myFont);
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*1, iHeightFractor*420, iWidthFractor*550, iHeightFractor*25), sfCenter);
				}
			}
			//- Footer ---------------------------------------------------------------------

			//- Print Next if more Data ---------------------------------------------------------------------
			if(iCountItem < PrintDataSet.Tables["Print"].Rows.Count)
			{
				// Rows are left for this note, so another page of the same note follows.
				// iCountItem already points at the first unprinted row.
				ev.HasMorePages = true;
			}
			else
			{
				// The whole batch is printed as one document. When this note ends, the next ID in
				// the arrays is loaded and printing continues on a new page. After the last note,
				// the counters and IDs return to the first entry, so a second run of the same
				// document starts over.
				if (iCountCNSupplier < lCNSupplierIDArray.Length-1)
				{
					// This note is finished and more remain, so the page count starts again for
					// the next note.
					ev.HasMorePages = true;
					iCountLine = 0;
					iCountPage = 0;
					
					// The cursor is reset and the line table cleared, so the next page builds a
					// fresh table from the note that is about to load.
					iCountCNSupplier ++;
					iCountItem = 0;
					// Clearing the line table makes the next page rebuild it from the newly loaded
					// note.
					PrintDataSet.Tables["Print"].Rows.Clear();
					lBranchNumber	= lBranchNumberArray[iCountCNSupplier];
					lCNSupplierID	= lCNSupplierIDArray[iCountCNSupplier];
					
					GetCNSupplierData();
				}
				else
				{
					// Last note finished: no more pages. Everything returns to the first note so
					// the object can be printed again.
					ev.HasMorePages = false;
					iCountLine = 0;
					iCountPage = 0;
					
					iCountCNSupplier = 0;
					iCountItem = 0;
					// The table is emptied here too, so the next run rebuilds it for the first
					// note.
					PrintDataSet.Tables["Print"].Rows.Clear();
					lBranchNumber	= lBranchNumberArray[iCountCNSupplier];
					lCNSupplierID	= lCNSupplierIDArray[iCountCNSupplier];

					GetCNSupplierData();
				}
			}
		}

		/// <summary>
		/// Draws one page of the 9 x 11 form in the same sequence as the 9 x 5.5 handler: the line
		/// table is built on a note's first page, and the pages share one cursor. Here a page holds
		/// thirty rows, the grid is 1100 units high, and the header, table and totals sit lower.
		/// </summary>
		private void PD_PrintPage9x11(object sender, PrintPageEventArgs ev)
		{
			bool bLoop;
			float iWidthFractor, iHeightFractor;			

			// ** Need to Get Information for Printing (String) ** //
			string tempstring = "";
			string tempstring2 = ""; // Product Size

			string sItem = "";
			string sProductCode = "";
			string sBarcode = "";
			string sName = "";
			string sNumber = ""; // Quantity
			string sLUnit = "";
			string sPriceBD = "";
			string sDiscount = "";
			string sPrice = "";
			string sSumPrice = "";					
			
			Pen Mypen = new Pen(Color.Black, (float)1);

			long lTypeD = 0;

			decimal iTotalPrice = 0; // Total price
			decimal dPercentVat = 0; // Percent of Vat			
			
			string iBillNumber = ""; // Bill Number
		
			long		iReferType		=	0;
			long		iDocNumber		=	0;
			long		iBuyDocNumber	=	0;
			long		iVatType		=	0;
			long		iCNType			=	0;

			decimal		dTotalPrice		=	0;
			decimal		dPriceBV		=	0;
			decimal		dOldPrice		=	0;
			decimal		dNewPrice		=	0;

			DateTime	dtDateTime		=	DateTime.Now;
			DateTime	dtBuyDateTime	=	DateTime.Now;

			string		sBuyBillNumber	=	"";
			string		sComment		=	"";
			string		sLineText		=	"";

			// Thirty rows from y 205 end at 205 + 30 × 25 = 955, just above the closing rule at
			// 965.
			int			iRowPerPage		=	30; // Rows per Page
			int			iMaxLine		=	0;
			int			iNameWidth		=	0; 
			int			iSNWidth		=	0;
			int			iCount			=	0;
			long		lrowpage		=	0; 
			long		lpage			=	0; 
			string		sSN				=	"";
			string		sSN2			=	"";
			float		fMaxSNWidth		=	0;

			System.Data.DataRow myRow = null;
			System.Data.DataRow[] myRow2 = null;

			SizeF StringWidth;
			SizeF SNSize;
			float	fFontSize		=	0;
			int		iAdd			=	0;
			RectangleF	rectF;

			Font	myFont			=	null;
			Font	myFont2			=	null;
			Font	myFontTable		=	null;
			
			// for language
			string MiddleFormatString;
			
			// The same 900-unit width as the other form, but a height grid of 1100 units.
			iWidthFractor = ev.Graphics.VisibleClipBounds.Width / 901;
			iHeightFractor = ev.Graphics.VisibleClipBounds.Height / 1101;
			
			// As on the shorter form, the header values are read again on every page of the note.
			iReferType		=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["ReferType"]);
			dPercentVat = Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["PercentVat"]);
			if(!CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0].IsNull("BillNumber"))
			{
				iBillNumber = Convert.ToString(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["BillNumber"]).TrimEnd();
			}
			
			iDocNumber		=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["DocNumber"]);
			iVatType		=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["VatType"]);
			iCNType			=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["CNType"]);
			
			dPriceBV		=	Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["PriceBV"]);
			dTotalPrice		=	Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["TotalPrice"]);
			dOldPrice		=	Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["OldPrice"]);
			dNewPrice		=	Convert.ToDecimal(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["NewPrice"]);
			
			dtDateTime		=	Convert.ToDateTime(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["DateTime"]);
			
			// With no matching purchase, the document number used for the invoice falls back to 0.
			if (!CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0].IsNull("BuyDocNumber"))
			{
				iBuyDocNumber	=	Convert.ToInt32(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["BuyDocNumber"]);
			}
			else
			{
				iBuyDocNumber	=	0;					
			}

			if (!CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0].IsNull("BuyBillNumber"))
			{
				sBuyBillNumber	=	Convert.ToString(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["BuyBillNumber"]).TrimEnd();
			}
			
			// The buy date is read only when BuyDocNumber is present. Otherwise the credit note's
			// own date is shown.
			if (!CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0].IsNull("BuyDocNumber"))
			{
				dtBuyDateTime	=	Convert.ToDateTime(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["BuyDateTime"]);
			}
			else
			{
				dtBuyDateTime	=	dtDateTime;
			}

			// The reason text is drawn at y 995 on every page.
			sComment		=	Convert.ToString(CNSupplierPrintDataSet.Tables["CNSupplier"].Rows[0]["Comment"]).TrimEnd();

			// Get Supplier Info ***** //
			GetSupplierData(lCNSupplierID, lBranchNumber);
			// **************************

			//- Calculate Space -
			iMaxLine			=	0;
			// The same width sum as on the 9 x 5.5 form. With the defaults it is 50.
			if (m_bShowItem)
			{
				iMaxLine += m_iColumnItemWidth;
			}

			if (m_bShowProductCode)
			{
				iMaxLine += m_iColumnProductCodeWidth;
			}

			if (m_bShowBarcode)
			{
				iMaxLine += m_iColumnBarcodeWidth;
			}
			
			// Same right edge for serial numbers: 900 less the sum-price column, which is 780 with
			// the defaults.
			iNameWidth			=	900 - m_iColumnSumPriceWidth;

			lrowpage			=	iRowPerPage;

			// With the defaults, 780 - 50 - 5 - 20 = 705 units free for serial numbers.
			iSNWidth			=	iNameWidth - iMaxLine - 5;
			iSNWidth			-=	iParagraphWidth;
			//- Calculate Space -							

			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out MiddleFormatString, out myFontTable);
			// The line table is built once per credit note, on its first page, and later pages use
			// iCountItem to continue from it.
			if (PrintDataSet.Tables["Print"].Rows.Count == 0)
			{
				// Font Size for one Line of Table
				fFontSize = myFontTable.Size;
				// A copy of the table font that is shrunk only for measuring, as on the other
				// form.
				myFont = new Font(myFontTable.Name, fFontSize, myFontTable.Style);
				StringWidth = ev.Graphics.MeasureString("SERIAL NUMBER", myFont);
				// Steps down by 0.1 point until the height divided by 1.3 fits a 25-unit row. On
				// this taller grid a row is the same 25 units, but its page height depends on the
				// 1100-unit scale.
				while (StringWidth.Height / 1.3 > iHeightFractor * 25)
				{
					fFontSize -= 0.1f;
					myFont.Dispose();
					myFont = new Font(myFontTable.Name, fFontSize, myFontTable.Style);
					StringWidth = ev.Graphics.MeasureString("SERIAL NUMBER", myFont);
				}

				// Widest Serial Number
				fMaxSNWidth = 0;
				// Measures every serial number on the note and keeps the widest.
				for (int iCount1 = 0; iCount1 < CNSupplierSNPrintDataSet.Tables["CNSupplierSN"].Rows.Count; iCount1 ++)
				{
					sSN = Convert.ToString(CNSupplierSNPrintDataSet.Tables["CNSupplierSN"].Rows[iCount1]["SN"]).TrimEnd();
					SNSize = ev.Graphics.MeasureString(sSN, myFont);
					if (fMaxSNWidth < SNSize.Width)
					{
						fMaxSNWidth = SNSize.Width;
					}
				}
				// No serial numbers leaves the width at 1 instead of 0.
				if (fMaxSNWidth == 0)
				{
					fMaxSNWidth = 1;
				}
				// Same rule as on the 9 x 5.5 form.
				iMaxSNPerLine = Math.Max(1, (int)(iSNWidth * iWidthFractor / (fMaxSNWidth + iSNGapWidth * iWidthFractor)));

				//Order per Page
				for (int iCount1 = 0 ; iCount1 < CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows.Count ; iCount1 ++)
				{							
					// Each detail line becomes one item row, extra rows for a wrapped name, and,
					// for products, rows of serial numbers.
					sItem				=	Convert.ToInt32(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Item"]).ToString();
					lTypeD				=	Convert.ToInt32(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Type"]);
					if (!CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1].IsNull("LineText"))
					{
						sLineText			=	Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["LineText"]).TrimEnd();
					}
					else
					{
						sLineText			=	"";
					}							
					
					sProductCode		=	Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["ProductCode"]).TrimEnd();
					sBarcode			=	Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Barcode"]).TrimEnd();
					
					// Added for supporting ProductColor & ProductSize
					if (lTypeD == 0)
					{
						// Product lines take the product name. Colour and size go into their own
						// columns.
						sName = Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Name"]).TrimEnd();
						if (CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["ProductColorName"] != System.DBNull.Value)
						{
							tempstring			=	Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["ProductColorName"]).TrimEnd();
						}
						else
						{
							tempstring			=	"";
						}

						if (CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["ProductSizeName"] != System.DBNull.Value)
						{
							tempstring2			=	Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["ProductSizeName"]).TrimEnd();
						}
						else
						{
							tempstring2			=	"";
						}
					}
					else
					{
						// Every non-product type prints its LineText as the name.
						sName = sLineText;
						tempstring = "";
						tempstring2 = "";
					}

					// Quantities follow the note's decimal flag and are stored as text.
					if (bPrintNumberAsDecimal)
					{
						sNumber 			=	Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					}
					else
					{
						sNumber 			=	Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Number"]).ToString("#,##0");
					}							
					sLUnit				=	Convert.ToString(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["LUnit"]).TrimEnd();
					
					sPrice				=	Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["Price"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					sSumPrice			=	Convert.ToDecimal(CNSupplierDPrintDataSet.Tables["CNSupplierD"].Rows[iCount1]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

					long		lLineText		=	0;
					string[]	sListLineText	=	null;
					
					// Word Wrap of Product Name
					lLineText	=	myClass.MeasureStringToLineStringArray(ev.Graphics, sName, myFontTable, (float)(iWidthFractor * (m_iColumnNameWidth - 2)), (float)(iHeightFractor * 25), out sListLineText);

					// The item row holds the first wrapped line of the name and every column
					// value.
					myRow = PrintDataSet.Tables["Print"].NewRow();
					myRow["LineType"] = 1; // Detail
					myRow["Item"] = sItem;
					myRow["ProductCode"] = sProductCode;
					myRow["Barcode"] = sBarcode;
					myRow["ProductName"] = sListLineText[0];
					myRow["ProductColorName"] = tempstring;
					myRow["ProductSizeName"] = tempstring2;
					myRow["Number"] = sNumber;
					myRow["LUnit"] = sLUnit;
					myRow["Price"] = sPrice;
					myRow["SumPrice"] = sSumPrice;
					PrintDataSet.Tables["Print"].Rows.Add(myRow);

					// Each wrapped line after the first becomes a type 9 row. Example: a name over
					// two lines adds one row.
					for (int iCount2 = 1; iCount2 < lLineText; iCount2 ++)
					{							
						if (lLineText > 1)
						{
							myRow = PrintDataSet.Tables["Print"].NewRow();
							myRow["LineType"] = 9; // Next Line of Product Name
							myRow["Item"] = "";
							myRow["ProductCode"] = "";
							myRow["Barcode"] = "";
							myRow["ProductName"] = sListLineText[iCount2];
							myRow["ProductColorName"] = "";
							myRow["ProductSizeName"] = "";
							myRow["Number"] = "";
							myRow["LUnit"] = "";
							myRow["PriceBD"] = "";
							myRow["Discount"] = "";
							myRow["Price"] = "";
							myRow["SumPrice"] = "";
							PrintDataSet.Tables["Print"].Rows.Add(myRow);								
						}							
					}

					// Added for support Serial Number
					if (lTypeD == 0)
					{
						// Serial-number rows are only added for product lines, and only when the
						// switch is on.
						if (bPrintSerialNumber)
						{
							if (CNSupplierSNPrintDataSet.Tables["CNSupplierSN"].Rows.Count > 0)
							{
								//- Filter Serial Number 
								myRow2 = CNSupplierSNPrintDataSet.Tables["CNSupplierSN"].Select("Item = " + sItem, "SN ASC");
								// Starts a new row of serial numbers for this item. Packing works
								// as on the 9 x 5.5 form.
								iCount = 0;
								sSN2 = "";

								// Steps through this item's serial numbers in SN order, packing
								// them into rows of at most iMaxSNPerLine.
								for (int iCount3 = 0; iCount3 < myRow2.Length; iCount3 ++)
								{
									sSN = Convert.ToString(myRow2[iCount3]["SN"]).TrimEnd();										

									// Adds the serial number to the current row while there is
									// room. A tab separates it from the one before.
									if (iCount < iMaxSNPerLine)
									{
										if (sSN2 != "")
										{
											sSN2 += "\t";
										}
										sSN2 += sSN;
										iCount ++;
									}
									else
									{
										// Insert to PrintDataSet
										myRow = PrintDataSet.Tables["Print"].NewRow();
										// A full row is written out as type 2, and the index then
										// steps back so the serial number that did not fit starts
										// the next row.
										myRow["LineType"] = 2; // Serial Number
										myRow["Item"] = "";
										myRow["ProductCode"] = "";									
										myRow["Barcode"] = "";
										myRow["ProductName"] = sSN2;
										myRow["ProductColorName"] = "";
										myRow["ProductSizeName"] = "";
										myRow["Number"] = "";
										myRow["LUnit"] = "";
										myRow["PriceBD"] = "";
										myRow["Discount"] = "";
										myRow["Price"] = "";
										myRow["SumPrice"] = "";
										PrintDataSet.Tables["Print"].Rows.Add(myRow);
										
										iCount = 0;
										sSN2 = "";											
										// Re-reads the serial number that did not fit, so it opens
										// the next line.
										iCount3 --; // Not Forget Serial Number					
									}										
								}									

								// Writes out whatever is left in the last row for this item.
								if (sSN2 != "")
								{
									myRow = PrintDataSet.Tables["Print"].NewRow();
									myRow["LineType"] = 2; // Serial Number
									myRow["Item"] = "";
									myRow["ProductCode"] = "";
									myRow["Barcode"] = "";
									myRow["ProductName"] = sSN2;
									myRow["ProductColorName"] = "";
									myRow["ProductSizeName"] = "";
									myRow["Number"] = "";
									myRow["LUnit"] = "";
									myRow["PriceBD"] = "";
									myRow["Discount"] = "";
									myRow["Price"] = "";
									myRow["SumPrice"] = "";
									PrintDataSet.Tables["Print"].Rows.Add(myRow);
									
									iCount = 0;								
									sSN2 = "";
								}
							}
						}
					}
				}
			}

			//- Calculate Page -			
			if (lrowpage != 0)
			{
				// Example: 65 rows at 30 per page gives 2 + 1 = 3 pages.
				lpage = (int)(PrintDataSet.Tables["Print"].Rows.Count / lrowpage);
				// Example: 30 rows exactly give 1 page, with no remainder. An empty table still
				// counts as one page.
				if(PrintDataSet.Tables["Print"].Rows.Count % lrowpage > 0 || lpage == 0)
				{
					lpage ++;
				}
			}
			else
			{
				// Only reached when rows per page is 0, and then everything counts as one page.
				lpage = 1;
			}
			//- Calculate Page -

			// Logo Image ***
			string sCurrDir; 
			Image myImage = null;
			float iLeftMargin = 0; 
			float iTopMargin = 0; 
			float iWidth = 0;
			float iHeight = 0;
			
			// The logo is loaded from the current directory on every page. A failed load leaves
			// myImage null, and no logo is drawn.
			try
			{
				sCurrDir = System.IO.Directory.GetCurrentDirectory();
				myImage = Image.FromFile(sCurrDir + "\\" + myClass.m_strLogoImageName);
			}
			catch{}

			if (myImage != null)
			{
				iHeight = myImage.Height;
				iWidth = myImage.Width;

				// The logo box here is 150 wide and 65 high.
				float iMaxWidth = 150;
				float iMaxHeight = 65; // New Logo Size
				
				// Shrinks to 65 high first, then to 150 wide if still needed, keeping the aspect
				// ratio. Example with factors of 1: 300 × 100 becomes 195 × 65, then 150 × 50.
				if (iHeight > iHeightFractor*iMaxHeight)
				{
					iWidth = (iWidth * (iHeightFractor * iMaxHeight)) / iHeight;
					iHeight = iHeightFractor * iMaxHeight;
				}
				
				if (iWidth > iWidthFractor*iMaxWidth)
				{
					iHeight = (iHeight * (iWidthFractor * iMaxWidth)) / iWidth;
					iWidth = iWidthFractor * iMaxWidth;
				}

				if (iWidth < iWidthFractor*iMaxWidth) 
				{
					iLeftMargin = (iWidthFractor * iMaxWidth - iWidth) / 2;
				}

				if (iHeight < iHeightFractor * iMaxHeight) 
				{
					iTopMargin = (iHeightFractor * iMaxHeight - iHeight) / 2;
				}

				// The logo box starts 5 units down. In the 150 × 50 example the top margin is (65
				// - 50) / 2 = 7.5, so the logo is drawn at y 12.5.
				ev.Graphics.DrawImage(myImage, iWidthFractor * 1 + iLeftMargin, iHeightFractor * 5 + iTopMargin, iWidth, iHeight);
			}
			// ***************end Logo Image *********

			// Print Shop Data ***
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopName", m_fFontLevel, out MiddleFormatString, out myFont);
			// The shop name and its RD branch name in brackets take one line starting at x 160, to
			// the right of the wider logo box.
			tempstring = sShopName;
			if (sRDBranchName != "")
			{
				tempstring = tempstring + " [" + sRDBranchName + "]";
			}
			rectF = new RectangleF(iWidthFractor*160, iHeightFractor*1, iWidthFractor*740, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
			
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopAddress", m_fFontLevel, out MiddleFormatString, out myFont);
			// On this form the address gets a row of its own at y 25, in the address font.
			tempstring = sShopAddress;
			rectF = new RectangleF(iWidthFractor*160, iHeightFractor*25, iWidthFractor*740, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);

			// Telephone, fax and tax ID share the row at y 45 in the telephone font.
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTel", m_fFontLevel, out MiddleFormatString, out myFont);
			// The contact row starts empty, so the separating space is added only between parts
			// that are present.
			tempstring = "";
			if (sShopTel != "")
			{
				if (tempstring != "")
				{
					tempstring = tempstring + " ";
				}
				tempstring = tempstring + MiddleFormatString + " : " + sShopTel;
			}
			// Fax follows the telephone when the shop has one. Its label comes from ShopFax.
			if (sShopFax != "")
			{
				if (tempstring != "")
				{
					tempstring = tempstring + " ";
				}
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopFax", m_fFontLevel, out MiddleFormatString, out myFont2);
				tempstring = tempstring + MiddleFormatString + " : " + sShopFax;
			}
			// The shop's tax ID comes last on the contact row.
			if (sShopTaxCode != "")
			{
				if (tempstring != "")
				{
					tempstring = tempstring + " ";
				}
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ShopTaxID", m_fFontLevel, out MiddleFormatString, out myFont2);
				tempstring = tempstring + MiddleFormatString + " : " + sShopTaxCode;
			}
			rectF = new RectangleF(iWidthFractor*160, iHeightFractor*45, iWidthFractor*740, iHeightFractor*25);
			// Drawn in the telephone font looked up above, not the fax or tax ID fonts.
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
			// end Print Shop Data ***

			// Page Title
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "PageTitle", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = MiddleFormatString;
			// The title is centred across the whole 900-unit width at y 70, under the shop block.
			rectF = new RectangleF(iWidthFractor*1, iHeightFractor*70, iWidthFractor*899, iHeightFractor*30);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfCenter, 1);

			// Incremented before the last-page totals test below.
			iCountPage ++;
			// Only notes with more than one page get a page label. It is right-aligned at the end
			// of the title row.
			if (lpage > 1)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Page", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString + " " + iCountPage.ToString() + " / " + lpage.ToString();
				rectF = new RectangleF(iWidthFractor*650, iHeightFractor*70, iWidthFractor*250, iHeightFractor*20);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfRight, 1);
			}

			// Data
			if (iBillNumber == "")
			{
				// The note data column starts at y 100, with labels at x 630 and values at x 725.
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DocNo", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*630, iHeightFractor*100, iWidthFractor*70, iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
				tempstring = lBranchNumber.ToString() + "-" + iDocNumber.ToString();
			}
			else
			{
				// Bill number takes the place of the branch-document number when the note has one.
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillNumber", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;				
				rectF = new RectangleF(iWidthFractor*630, iHeightFractor*100, iWidthFractor*70, iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
				tempstring = iBillNumber;
			}
			// Value column for the number, in the label's font.
			rectF = new RectangleF(iWidthFractor*725, iHeightFractor*100, iWidthFractor*175, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);


			// The date row is at y 120.
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "DateTime", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = MiddleFormatString;
			rectF = new RectangleF(iWidthFractor*630, iHeightFractor*120, iWidthFractor*70, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
			// Full month name from the current culture, for example 05 March 2024 under an English
			// culture.
			tempstring = dtDateTime.ToString("dd MMMM yyyy");
			rectF = new RectangleF(iWidthFractor*725, iHeightFractor*120, iWidthFractor*175, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);


			// Refer block at y 140 and 160, shown only for ReferType 0.
			if (iReferType == 0)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Refer", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*630, iHeightFractor*140, iWidthFractor*70, iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "InvoiceNo", m_fFontLevel, out MiddleFormatString, out myFont);
				// The InvoiceNo label comes before the purchase number in the value column.
				tempstring = MiddleFormatString + " ";
				if (sBuyBillNumber != "")
				{
					tempstring += sBuyBillNumber;
				}
				else
				{
					// Fallback number when the purchase has no bill number: branch-document
					// number, for example 3-87.
					tempstring = tempstring + lBranchNumber.ToString() + "-" + iBuyDocNumber.ToString();
				}
				rectF = new RectangleF(iWidthFractor*725, iHeightFractor*140, iWidthFractor*175, iHeightFractor*25);			
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
				
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ReferDate", m_fFontLevel, out MiddleFormatString, out myFont);
				// The purchase date in brackets, with day / month / year and spaces.
				tempstring = "(" + MiddleFormatString + " " + dtBuyDateTime.ToString("dd / MM / yyyy") + ")";
				rectF = new RectangleF(iWidthFractor*725, iHeightFractor*160, iWidthFractor*175, iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
			}
			
			// Supplier Info
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierName", m_fFontLevel, out MiddleFormatString, out myFont);
			// Supplier block on the left: labels in an 80-unit column, values from x 85.
			tempstring = MiddleFormatString;
			rectF = new RectangleF(iWidthFractor*1, iHeightFractor*100, iWidthFractor*80, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);

			tempstring = sSupplierName;
			if (sSupplierRDBranchName != "")
			{
				tempstring = tempstring + " [" + sSupplierRDBranchName + "]";
			}
			// The name box ends at 85 + 545 = 630, where the note data column begins.
			rectF = new RectangleF(iWidthFractor*85, iHeightFractor*100, iWidthFractor*545, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);

			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierAddress", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = MiddleFormatString;
			rectF = new RectangleF(iWidthFractor*1, iHeightFractor*120, iWidthFractor*80, iHeightFractor*45); // New Logo Size
			// The address label and value each have room for two lines, 45 units high, from y 120.
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 2);
			
			tempstring = sSupplierAddress;
			rectF = new RectangleF(iWidthFractor*85, iHeightFractor*120, iWidthFractor*545, iHeightFractor*45); // New Logo Size
			// The address may wrap to a second line that reaches y 165, which overlaps the
			// telephone row that starts at y 160.
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 2);

			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierTel", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = MiddleFormatString;
			rectF = new RectangleF(iWidthFractor*1, iHeightFractor*160, iWidthFractor*80, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);

			// The telephone row at y 160. A mobile number follows, after a comma when a telephone
			// number is present.
			tempstring = sSupplierTel;
			if (sSupplierMobile != "")
			{
				if (tempstring != "")
				{
					tempstring = tempstring + ", ";
				}
				tempstring += sSupplierMobile;
			}
			rectF = new RectangleF(iWidthFractor*85, iHeightFractor*160, iWidthFractor*545, iHeightFractor*25);
			myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);

			// The tax ID is drawn on the telephone row starting at x 340, only when the supplier
			// has a tax code.
			if (sSupplierTaxCode != "")
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "SupplierTaxID", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString + " " + sSupplierTaxCode;			
				rectF = new RectangleF(iWidthFractor*340, iHeightFractor*160, iWidthFractor*285, iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
			}
			// end Print Supplier Data ***

			// line below heading
			ev.Graphics.DrawLine(Mypen, iWidthFractor*1, iHeightFractor*180, iWidthFractor*900, iHeightFractor*180); // New Logo Size

			// Column
			iAdd					=	0;
			// The headings sit in the band from 180 to 205. Each box is inset 2 units into its
			// column, as on the 9 x 5.5 form.
			if (m_bShowItem)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadItem", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*180, iWidthFractor*(m_iColumnItemWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfRight, 1);			
				iAdd				+=	m_iColumnItemWidth;
			}

			if (m_bShowProductCode)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductCode", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;				
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*180, iWidthFractor*(m_iColumnProductCodeWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);			
				iAdd				+=	m_iColumnProductCodeWidth;
			}

			if (m_bShowBarcode)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadBarcode", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*180, iWidthFractor*(m_iColumnBarcodeWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);			
				iAdd				+=	m_iColumnBarcodeWidth;
			}		
			
			// The name heading uses the name column's current width, which Print may have reduced
			// for colour and size.
			if (m_bShowName)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductName", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*180, iWidthFractor*(m_iColumnNameWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);			
				iAdd				+=	m_iColumnNameWidth;
			}

			if (m_bShowProductColor)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductColorName", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*180, iWidthFractor*(m_iColumnProductColorWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);			
				iAdd				+=	m_iColumnProductColorWidth;
			}

			if (m_bShowProductSize)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadProductSizeName", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*180, iWidthFractor*(m_iColumnProductSizeWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);			
				iAdd				+=	m_iColumnProductSizeWidth;
			}			

			if (m_bShowNumber)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadNumber", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*180, iWidthFractor*(m_iColumnNumberWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfRight, 1);			
				iAdd				+=	m_iColumnNumberWidth;
			}
			
			// Unit heading centred above the centred unit values.
			if (m_bShowUnit)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadUnit", m_fFontLevel, out MiddleFormatString, out myFont);				
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*180, iWidthFractor*(m_iColumnUnitWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfCenter, 1);			
				iAdd				+=	m_iColumnUnitWidth;
			}
			
			if (m_bShowPrice)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadPricePerUnit", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*180, iWidthFractor*(m_iColumnPriceWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfRight, 1);			
				iAdd				+=	m_iColumnPricePerUnitWidth;
			}
			
			// The sum-price heading is right-aligned over the last column, and with the defaults
			// that column ends at 900.
			if (m_bShowSumPrice)
			{
				myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "ColumnHeadSumPrice", m_fFontLevel, out MiddleFormatString, out myFont);
				tempstring = MiddleFormatString;
				rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*180, iWidthFractor*(m_iColumnSumPriceWidth-2), iHeightFractor*25);
				myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfRight, 1); // SumPrice			
				iAdd				+=	m_iColumnSumPriceWidth;
			}

			// BillComment ***************
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "BillComment", m_fFontLevel, out MiddleFormatString, out myFont);
			// Reason line at y 995, under the amount-in-words box.
			tempstring = MiddleFormatString + " : " + sComment;
			ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*1, iHeightFractor*995, iWidthFractor*650, iHeightFractor*25), sfLeft);
			// ***************************

			//- Footer ---------------------------------------------------------------------
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Sender", m_fFontLevel, out MiddleFormatString, out myFont);
			// Signature labels at y 1055: Sender from 200 to 350, Receiver from 1 to 150.
			tempstring = MiddleFormatString;
			ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*200, iHeightFractor*1055, iWidthFractor*150, iHeightFractor*25), sfCenter);
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "Receiver", m_fFontLevel, out MiddleFormatString, out myFont);
			tempstring = MiddleFormatString;
			ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*1, iHeightFractor*1055, iWidthFractor*150, iHeightFractor*25), sfCenter);
			//- Footer ---------------------------------------------------------------------

			//- Data ---------------------------------------------------------------------
			bLoop				=	true;
			// Row slots start again at 0 on each page. iCountItem carries on across pages.
			iCountLine			=	0;
			myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "TextInTable", m_fFontLevel, out MiddleFormatString, out myFont);
			// Draws rows until the table ends or thirty slots are used.
			while(iCountItem < PrintDataSet.Tables["Print"].Rows.Count && bLoop)
			{				
				// Each table row carries its type and already formatted strings, so this loop only
				// reads and places text.
				lTypeD				=	Convert.ToInt32(PrintDataSet.Tables["Print"].Rows[iCountItem]["LineType"]);
				sItem					=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Item"]).TrimEnd();
				sProductCode	=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductCode"]).TrimEnd();
				sBarcode			=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Barcode"]).TrimEnd();
				sName					=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductName"]).TrimEnd();
				// Colour and size are blank for every row except product item rows.
				if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"] != System.DBNull.Value)
				{
					tempstring			=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductColorName"]).TrimEnd();
				}
				else
				{
					tempstring = "";
				}
				if (PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"] != System.DBNull.Value)
				{
					tempstring2			=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["ProductSizeName"]).TrimEnd();
				}
				else
				{
					tempstring2 = "";
				}
				sNumber				=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Number"]).TrimEnd();
				sLUnit				=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["LUnit"]).TrimEnd();
				sPriceBD			=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["PriceBD"]).TrimEnd();
				sDiscount			=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Discount"]).TrimEnd();
				sPrice				=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["Price"]).TrimEnd();
				sSumPrice			=	Convert.ToString(PrintDataSet.Tables["Print"].Rows[iCountItem]["SumPrice"]).TrimEnd();
				
				// Item rows draw every switched-on column at y 205 + iCountLine × 25.
				if (lTypeD == 1) // Detail
				{
					iAdd				=	0;
					if (m_bShowItem)
					{
						// Example: row slot 3 is drawn at y 205 + 75 = 280.
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(205+iCountLine*25), iWidthFractor*(m_iColumnItemWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sItem, myFont, sfRight, 1);
						iAdd += m_iColumnItemWidth;
					}

					if (m_bShowProductCode)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(205+iCountLine*25), iWidthFractor*(m_iColumnProductCodeWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sProductCode, myFont, sfLeft, 1);
						iAdd += m_iColumnProductCodeWidth;
					}

					if (m_bShowBarcode)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(205+iCountLine*25), iWidthFractor*(m_iColumnBarcodeWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sBarcode, myFont, sfLeft, 1);
						iAdd += m_iColumnBarcodeWidth;
					}

					if (m_bShowName)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(205+iCountLine*25), iWidthFractor*(m_iColumnNameWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sName, myFont, sfLeft, 1);
						iAdd += m_iColumnNameWidth;
					}

					if (m_bShowProductColor)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(205+iCountLine*25), iWidthFractor*(m_iColumnProductColorWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);			
						iAdd += m_iColumnProductColorWidth;
					}

					if (m_bShowProductSize)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(205+iCountLine*25), iWidthFractor*(m_iColumnProductSizeWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, tempstring2, myFont, sfLeft, 1);			
						iAdd += m_iColumnProductSizeWidth;
					}

					if (m_bShowNumber)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(205+iCountLine*25), iWidthFractor*(m_iColumnNumberWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sNumber, myFont, sfRight, 1);
						iAdd += m_iColumnNumberWidth;
					}

					if (m_bShowUnit)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(205+iCountLine*25), iWidthFractor*(m_iColumnUnitWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sLUnit, myFont, sfCenter, 1);
						iAdd += m_iColumnUnitWidth;
					}

					if (m_bShowPricePerUnit)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(205+iCountLine*25), iWidthFractor*(m_iColumnPricePerUnitWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sPriceBD, myFont, sfRight, 1);	
						iAdd += m_iColumnPricePerUnitWidth;
					}

					if (m_bShowPrice)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(205+iCountLine*25), iWidthFractor*(m_iColumnPriceWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sPrice, myFont, sfRight, 1);
						iAdd += m_iColumnPriceWidth;
					}

					if (m_bShowSumPrice)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(205+iCountLine*25), iWidthFractor*(m_iColumnSumPriceWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sSumPrice, myFont, sfRight, 1); // SumPrice
						iAdd += m_iColumnSumPriceWidth;
					}
				}
				else if (lTypeD == 2 || lTypeD == 5 || lTypeD == 7) // Serial Number
				{
					// A serial-number row keeps its values joined by tabs in the name field, and
					// they are split back apart here.
					string [] sPrintPerLine	=	sName.Split(new char[]{'\t'});
					// With the defaults the first slot starts at 50 + 20 = 70 units.
					int iSNStart			=	iMaxLine + iParagraphWidth;
					// Width shared by the slots on one row. With the defaults it is 780 - 70 - 5 =
					// 705.
					int iInIAdd				=	iNameWidth - iSNStart - 5;

					for (int iCount2 = 0; iCount2 < sPrintPerLine.Length; iCount2 ++)
					{
						tempstring		=	sPrintPerLine[iCount2];
						if (iMaxSNPerLine != 0)
						{
							// Each slot is iInIAdd / iMaxSNPerLine units wide (integer division).
							// Slot k starts k slot widths after iSNStart.
							iAdd			=	iSNStart + (iInIAdd / iMaxSNPerLine) * iCount2;
						}
						else
						{
							iAdd			=	iSNStart;
						}
						// Blanks the slot before the serial number is drawn into it.
						ev.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.White), new RectangleF(iWidthFractor*(iAdd), iHeightFractor*(205+iCountLine*25), iWidthFractor*(iInIAdd / iMaxSNPerLine), iHeightFractor*25));
						// The text box matches the white slot it was cleared into.
						rectF = new RectangleF(iWidthFractor*(iAdd), iHeightFractor*(205+iCountLine*25), iWidthFractor*(iInIAdd / iMaxSNPerLine), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, tempstring, myFont, sfLeft, 1);
					}
				}
				else if (lTypeD == 9) // Next Line of Product Name
				{
					// Continuation rows are indented past the fixed columns and draw only the name
					// part.
					iAdd = 0;

					if (m_bShowItem)
					{
						iAdd += m_iColumnItemWidth;
					}

					if (m_bShowProductCode)
					{
						iAdd += m_iColumnProductCodeWidth;
					}

					if (m_bShowBarcode)
					{
						iAdd += m_iColumnBarcodeWidth;
					}				

					if (m_bShowName)
					{
						rectF = new RectangleF(iWidthFractor*(iAdd+2), iHeightFractor*(205+iCountLine*25), iWidthFractor*(m_iColumnNameWidth-2), iHeightFractor*25);
						myClass.myDrawString(ev.Graphics, rectF, sName, myFont, sfLeft, 1);
						iAdd += m_iColumnNameWidth;
					}
				} 
				//- Data ---------------------------------------------------------------------
				iCountItem ++;
				// Thirty rows per page. The cursor stays on the next row that has not been
				// printed.
				if(iCountLine < (iRowPerPage-1))
				{
					// Moves to the next row slot.
					iCountLine ++;
				}
				else
				{	
					// The page is full after slot 29. The next page starts on the row at
					// iCountItem.
					bLoop = false;
				}						
			}

			//- Footer ---------------------------------------------------------------------
			float iRightMarginTo = 900 * iWidthFractor;
		
			// A rule under the headings at 205 and a closing rule at 965 frame the rows.
			ev.Graphics.DrawLine(Mypen, iWidthFractor*1, iHeightFractor*205, iRightMarginTo, iHeightFractor*205);
			ev.Graphics.DrawLine(Mypen, iWidthFractor*1, iHeightFractor*965, iRightMarginTo, iHeightFractor*965);		

			// A box from 1 to 550 between 965 and 990 holds the amount in words.
			ev.Graphics.DrawLine(Mypen, iWidthFractor*1, iHeightFractor*990, iWidthFractor*550, iHeightFractor*990);		

			// Sides of the amount-in-words box.
			ev.Graphics.DrawLine(Mypen, iWidthFractor*1, iHeightFractor*965, iWidthFractor*1, iHeightFractor*990);		
			ev.Graphics.DrawLine(Mypen, iWidthFractor*550, iHeightFractor*965, iWidthFractor*550, iHeightFractor*990);		
		
			// Two signature lines at 1055, above the labels drawn earlier.
			ev.Graphics.DrawLine(Mypen, iWidthFractor*1, iHeightFractor*1055, iWidthFractor*150, iHeightFractor*1055);		
			ev.Graphics.DrawLine(Mypen, iWidthFractor*200, iHeightFractor*1055, iWidthFractor*350, iHeightFractor*1055);					
		
			// Totals on last page
			if (iCountPage == lpage)
			{
				// Counts totals rows. Each row moves 22 page units down from the 965 rule.
				int fromy=0;			
				// A VAT rate of zero means no VAT split: only old, new and CN amounts.
				if (dPercentVat == 0)
				{
					// Old and new amounts appear only when the note refers to a purchase invoice.
					if (iReferType == 0)
					{
						myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "OldAmount", m_fFontLevel, out MiddleFormatString, out myFont);
						tempstring = MiddleFormatString;
						// Labels are drawn at a point from x 650. The row step is added after
						// scaling.
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*965 + 22*fromy);
						tempstring = dOldPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*965 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
						fromy ++;

						myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "NewAmount", m_fFontLevel, out MiddleFormatString, out myFont);
						tempstring = MiddleFormatString;
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*965 + 22*fromy);
						tempstring = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*965 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
						fromy ++;
					}

					// The CN amount is TotalPrice when there is no VAT.
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CNAmount", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString;
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*965 + 22*fromy);
					// Right-aligned in the 150-unit amount column from 750.
					tempstring = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*965 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
					fromy ++;

					// The amount in words is built from the formatted total string and centred in
					// the box to the left.
					tempstring = myClass.StringToMoneyString(tempstring);
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out MiddleFormatString, out myFont);
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*1, iHeightFractor*965, iWidthFractor*550, iHeightFractor*25), sfCenter);
					// Advances the totals row counter after the amount in words. No later row uses
					// the extra step.
					fromy ++;
				}
				else
				{	
					// ถ้ามี Vat
					if (iReferType == 0)
					{
						// With VAT, old and new amounts come first for ReferType 0, as in the
						// zero-rate branch.
						myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "OldAmount", m_fFontLevel, out MiddleFormatString, out myFont);
						tempstring = MiddleFormatString;
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*965 + 22*fromy);
						tempstring = dOldPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*965 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
						fromy ++;

						myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "NewAmount", m_fFontLevel, out MiddleFormatString, out myFont);
						tempstring = MiddleFormatString;
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*965 + 22*fromy);
						tempstring = dNewPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*965 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
						fromy ++;
					}

					// The net amount, PriceBV, goes under the CN amount label.
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "CNAmount", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString;
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*965 + 22*fromy);
					tempstring = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*965 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
					fromy ++;

					// The VAT label carries the rate and a percent sign.
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "VAT", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString + " " + dPercentVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*965 + 22*fromy);
					// The VAT amount is total minus net. Example: 53.50 and 50.00 give 3.50.
					iTotalPrice = dTotalPrice - dPriceBV;
					tempstring = iTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*965 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
					fromy ++;

					// Grand total row: TotalPrice again, the figure that the VAT amount was worked
					// out from.
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "GrandTotal", m_fFontLevel, out MiddleFormatString, out myFont);
					tempstring = MiddleFormatString;
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, iWidthFractor*650, iHeightFractor*965 + 22*fromy);
					tempstring = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*750, iHeightFractor*965 + 22*fromy, iWidthFractor*150, iHeightFractor*25), sfRight);
					fromy ++;

					// Amount in words of the grand total, in the MoneyString font.
					tempstring = myClass.StringToMoneyString(tempstring);
					myClass.GetObjectFromLangDataSet(LangPageNormalDataSet, "MoneyString", m_fFontLevel, out MiddleFormatString, out myFont);
					ev.Graphics.DrawString(tempstring, myFont, Brushes.Black, new RectangleF(iWidthFractor*1, iHeightFractor*965, iWidthFractor*550, iHeightFractor*25), sfCenter);
				}
			}

			if(iCountItem < PrintDataSet.Tables["Print"].Rows.Count)
			{
				// Rows remain for this note, so another page follows with the same header.
				ev.HasMorePages = true;
			}
			else
			{
				// Moves on to the next credit note, or after the last one resets to the first so
				// the object can print again.
				if (iCountCNSupplier < lCNSupplierIDArray.Length-1)
				{
					// Note finished with more in the batch: reset page counters and move to the
					// next note.
					ev.HasMorePages = true;
					iCountLine = 0;
					iCountPage = 0;
					
					iCountCNSupplier ++;
					iCountItem = 0;
					// Clearing the table makes the next page build it again from the new note's
					// lines.
					PrintDataSet.Tables["Print"].Rows.Clear();
					lBranchNumber	= lBranchNumberArray[iCountCNSupplier];
					lCNSupplierID	= lCNSupplierIDArray[iCountCNSupplier];
					
					GetCNSupplierData();
				}
				else
				{
					// Batch finished: stop paging and return every counter to the first note.
					ev.HasMorePages = false;
					iCountLine = 0;
					iCountPage = 0;
					
					iCountCNSupplier = 0;
					iCountItem = 0;
					PrintDataSet.Tables["Print"].Rows.Clear();
					lBranchNumber	= lBranchNumberArray[iCountCNSupplier];
					lCNSupplierID	= lCNSupplierIDArray[iCountCNSupplier];

					// Reloads the first note, so the fields match what Print set up before the
					// first page.
					GetCNSupplierData();
				}
			}
		}
	}
}
