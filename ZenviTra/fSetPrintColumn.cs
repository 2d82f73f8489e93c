/*
 * Lets the user pick which columns a printed document shows and how wide each is, in units where a
 * full printed line is 900. On Load, m_iMode picks the document label and layout file. The
 * "Column" table is then built, filled with that mode's rows, given default values and overlaid
 * with the saved file, and bound to the Janus GridEX. Each grid edit goes through
 * dtGColumn_CellUpdated, which writes back to the table, keeps key columns shown, may rebalance
 * SumPrice, then refreshes the total and the preview strip drawn above lbMode. bSave writes one
 * caret-separated line per row, and ReadColumnDatFile reads the same format on the next load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	/// <summary>
	/// Lets the user choose which columns print, and how wide each is, for the document selected by
	/// m_iMode. The choice is saved to that document's layout file. Each table row holds Show,
	/// Name, Caption and Width.
	/// </summary>
	public class fSetPrintColumn : Form
	{
		/// <summary>
		/// Must be set before the form loads. Load and LoadDefaultValue read the file names and
		/// bCanUseProductColorAndSize from it.
		/// </summary>
		public MyClass myClass;

		/// <summary>
		/// Shows how many rows the table holds; set once at the end of Load.
		/// </summary>
		public Label lbNumberItems;

		private Label lbColumnDetail;

		private Button btDefault;

		private Button btClose;

		private Button bSave;

		/// <summary>
		/// Bound to the "Column" table in Load. Its current row is the one DrawColumn highlights
		/// and the one dtGColumn_CellUpdated writes back.
		/// </summary>
		public GridEX dtGColumn;

		/// <summary>
		/// Besides naming the document, its bounds fix the preview geometry in DrawColumn, so
		/// moving or resizing this label moves and rescales the preview.
		/// </summary>
		private Label lbMode;

		/// <summary>
		/// Displays m_lTotalWidth followed by the unit word; only CalculateTotalWidth updates it.
		/// </summary>
		public Label lbTotalWidth;

		public Label label2;

		/// <summary>
		/// Selects the document, 0 to 7. Read by Load, InitValue, LoadDefaultValue,
		/// dtGColumn_CellUpdated and dtGColumn_FormattingRow.
		/// </summary>
		public int m_iMode = 0;

		/// <summary>
		/// Holds the single "Column" table that InitialDataSet creates, with one row per printable
		/// column in print order.
		/// </summary>
		private DataSet ColumnDataSet = new DataSet();

		/// <summary>
		/// Sum of the widths of shown rows only. bSave checks this cached value, so
		/// CalculateTotalWidth must run after every change to Show or Width.
		/// </summary>
		private long m_lTotalWidth = 0L;

		/// <summary>
		/// Layout file path for the current mode, set in Load. It stays empty for modes outside 0
		/// to 7.
		/// </summary>
		private string m_strFileName = "";

		/// <summary>
		/// Designer container; released in Dispose.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Builds the controls only. No table or rows exist until Load runs.
		/// </summary>
		public fSetPrintColumn()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fires before the form is first displayed, so the table, grid and total are ready before
		/// the first Paint calls DrawColumn.
		/// </summary>
		private void fSetPrintColumn_Load(object sender, EventArgs e)
		{
			// Modes 0 to 7 each pick a document and its layout file. Any other value leaves the
			// file name empty and the column table without rows.
			if (m_iMode == 0)
			{
				lbMode.Text = "ใบขายสินค้า (Sell)";
				m_strFileName = myClass.m_strSellPrintColumnFileName;
			}
			else if (m_iMode == 1)
			{
				lbMode.Text = "ใบเสนอราคา (Quotation)";
				m_strFileName = myClass.m_strQuotationPrintColumnFileName;
			}
			else if (m_iMode == 2)
			{
				lbMode.Text = "ใบรายงานสินค้าในคลังสินค้า (Stock)";
				m_strFileName = myClass.m_strStockPrintColumnFileName;
			}
			else if (m_iMode == 3)
			{
				lbMode.Text = "ใบซื้อสินค้า (Buy)";
				m_strFileName = myClass.m_strBuyPrintColumnFileName;
			}
			else if (m_iMode == 4)
			{
				lbMode.Text = "ใบสั่งซื้อสินค้า (Purchase Order)";
				m_strFileName = myClass.m_strPOPrintColumnFileName;
			}
			else if (m_iMode == 5)
			{
				lbMode.Text = "รายการขายแยกตามสินค้า (Sell Item View)";
				m_strFileName = myClass.m_strSellItemViewPrintColumnFileName;
			}
			else if (m_iMode == 6)
			{
				lbMode.Text = "รายการสินค้า (Product)";
				m_strFileName = myClass.m_strProductPrintColumnFileName;
			}
			else if (m_iMode == 7)
			{
				lbMode.Text = "ใบวางบิล (Sell Billing Note)";
				m_strFileName = myClass.m_strSellBillNotePrintColumnFileName;
			}
			// Order matters here. The table must exist before InitValue fills it. It must then be
			// bound and RetrieveStructure called before ChangeGridFormat, ChangeCaption and
			// SetEditColumn look up grid columns by name.
			InitialDataSet();
			// InitValue builds the rows and overlays the saved file, so the total computed next
			// reflects the final widths.
			InitValue();
			CalculateTotalWidth();
			dtGColumn.SetDataBinding(ColumnDataSet, "Column");
			dtGColumn.RetrieveStructure();
			ChangeGridFormat();
			HideGridColumn();
			ChangeCaption();
			SetEditColumn();
			// Fits the grid's columns to their contents after the new captions and styles are in
			// place.
			dtGColumn.AutoSizeColumns();
			// Rows.Count counts every row, hidden ones included.
			lbNumberItems.Text = ColumnDataSet.Tables["Column"].Rows.Count + " รายการ";
		}

		/// <summary>
		/// Returning true marks the key as handled, so the focused grid does not also receive it.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// WParam 27 is the Escape key code, so Escape closes the form without saving.
			if (msg.WParam.ToInt32() == 27)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Defines the schema: Show as Boolean, Name and Caption as String, Width as Int32.
		/// AddValue and SetValue pass long widths, which the row stores as Int32.
		/// </summary>
		private void InitialDataSet()
		{
			DataTable dataTable = new DataTable("Column");
			ColumnDataSet.Tables.Add(dataTable);
			DataColumn column = new DataColumn();
			column.DataType = Type.GetType("System.Boolean");
			column.ColumnName = "Show";
			dataTable.Columns.Add(column);
			column = new DataColumn();
			column.DataType = Type.GetType("System.String");
			column.ColumnName = "Name";
			dataTable.Columns.Add(column);
			column = new DataColumn();
			column.DataType = Type.GetType("System.String");
			column.ColumnName = "Caption";
			dataTable.Columns.Add(column);
			column = new DataColumn();
			column.DataType = Type.GetType("System.Int32");
			column.ColumnName = "Width";
			dataTable.Columns.Add(column);
		}

		/// <summary>
		/// Looks up grid columns by the table's column names, so it needs RetrieveStructure to have
		/// run first.
		/// </summary>
		private void ChangeGridFormat()
		{
			foreach (DataColumn column in ColumnDataSet.Tables["Column"].Columns)
			{
				Type type = column.DataType;
				// Of this table's columns only Width is an integer, so only it gets N0 and right
				// alignment. The Decimal and DateTime branches match none of the columns here.
				if (type == Type.GetType("System.Int16") || type == Type.GetType("System.Int32") || type == Type.GetType("System.Int64"))
				{
					dtGColumn.RootTable.Columns[column.ColumnName].FormatString = "N0";
					dtGColumn.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if (type == Type.GetType("System.Decimal"))
				{
					dtGColumn.RootTable.Columns[column.ColumnName].FormatString = "N";
					dtGColumn.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if (type == Type.GetType("System.DateTime"))
				{
					dtGColumn.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy";
					dtGColumn.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// Hides no grid column; all four table columns stay visible.
		/// </summary>
		private void HideGridColumn()
		{
		}

		/// <summary>
		/// Only three headers get bilingual captions; the Name column keeps the caption
		/// RetrieveStructure gave it.
		/// </summary>
		private void ChangeCaption()
		{
			dtGColumn.RootTable.Columns["Show"].Caption = "แสดง (Show)";
			dtGColumn.RootTable.Columns["Caption"].Caption = "ชื่อหัวข้อ (Column Caption)";
			dtGColumn.RootTable.Columns["Width"].Caption = "ความกว้างหัวข้อ (Column Width)";
		}

		/// <summary>
		/// Matches on DataMember rather than caption, so it still finds the right columns after
		/// ChangeCaption has renamed their headers.
		/// </summary>
		private void SetEditColumn()
		{
			string dataMember = "";
			for (int i = 0; i < dtGColumn.RootTable.Columns.Count; i++)
			{
				dataMember = dtGColumn.RootTable.Columns[i].DataMember;
				// Only Show and Width stay editable; Name and Caption become read-only and shaded.
				if (dataMember != "Show" && dataMember != "Width")
				{
					dtGColumn.RootTable.Columns[i].EditType = EditType.NoEdit;
					GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
					gridEXFormatStyle.BackColor = Color.Lavender;
					dtGColumn.RootTable.Columns[i].CellStyle = gridEXFormatStyle;
				}
			}
		}

		/// <summary>
		/// Every row starts shown with width 0. Name is the key that SetValue, ReadColumnDatFile
		/// and the printing side match on.
		/// </summary>
		private void InitValue()
		{
			// Row order here is the print and preview order, and DrawColumn and the saved file
			// both follow it. Every name SetValue touches must be added here first, or SetValue
			// changes nothing. The widths of 0 are overwritten by LoadDefaultValue.
			if (m_iMode == 0 || m_iMode == 1 || m_iMode == 3 || m_iMode == 4)
			{
				AddValue(ShowIn: true, "Item", "ลำดับ", 0L);
				AddValue(ShowIn: true, "ProductCode", "รหัสสินค้า", 0L);
				AddValue(ShowIn: true, "Barcode", "Barcode", 0L);
				AddValue(ShowIn: true, "Name", "ชื่อสินค้า", 0L);
				AddValue(ShowIn: true, "ProductColor", "สี", 0L);
				AddValue(ShowIn: true, "ProductSize", "ขนาด", 0L);
				if (m_iMode == 0)
				{
					// These three rows exist only for mode 0, between ProductSize and Number. In
					// modes 1, 3 and 4, SetValue calls for them find no row and do nothing.
					AddValue(ShowIn: true, "Location", "Location", 0L);
					AddValue(ShowIn: true, "Comment", "หมายเหตุ", 0L);
					AddValue(ShowIn: true, "VatStatus", "VAT", 0L);
				}
				AddValue(ShowIn: true, "Number", "จำนวน", 0L);
				AddValue(ShowIn: true, "Unit", "หน่วย", 0L);
				AddValue(ShowIn: true, "PricePerUnit", "ราคา@", 0L);
				AddValue(ShowIn: true, "Discount", "ส่วนลด", 0L);
				AddValue(ShowIn: true, "Price", "ราคาสุทธิ", 0L);
				AddValue(ShowIn: true, "SumPrice", "จำนวนเงิน", 0L);
			}
			else if (m_iMode == 2)
			{
				// Stock mode adds BranchName after Item, and price and cost columns after Unit.
				AddValue(ShowIn: true, "Item", "ลำดับ", 0L);
				AddValue(ShowIn: true, "BranchName", "สาขา", 0L);
				AddValue(ShowIn: true, "ProductCode", "รหัสสินค้า", 0L);
				AddValue(ShowIn: true, "Barcode", "Barcode", 0L);
				AddValue(ShowIn: true, "Name", "ชื่อสินค้า", 0L);
				AddValue(ShowIn: true, "ProductColor", "สี", 0L);
				AddValue(ShowIn: true, "ProductSize", "ขนาด", 0L);
				AddValue(ShowIn: true, "Number", "จำนวน", 0L);
				AddValue(ShowIn: true, "Unit", "หน่วย", 0L);
				AddValue(ShowIn: true, "NumberAllUnit", "จำนวน (ทุกหน่วย)", 0L);
				AddValue(ShowIn: true, "SellPrice1", "ราคาขาย 1", 0L);
				AddValue(ShowIn: true, "SellPrice2", "ราคาขาย 2", 0L);
				AddValue(ShowIn: true, "SellPrice3", "ราคาขาย 3", 0L);
				AddValue(ShowIn: true, "SellPrice4", "ราคาขาย 4", 0L);
				AddValue(ShowIn: true, "SellPrice5", "ราคาขาย 5", 0L);
				AddValue(ShowIn: true, "MinPrice", "ราคาขายต่ำสุด", 0L);
				AddValue(ShowIn: true, "BuyPriceExVat", "ทุนเฉลี่ยก่อน VAT", 0L);
				AddValue(ShowIn: true, "LineBuyPriceExVat", "รวมทุนก่อน VAT", 0L);
				AddValue(ShowIn: true, "BuyPriceInVat", "ทุนเฉลี่ยหลัง VAT", 0L);
				AddValue(ShowIn: true, "LineBuyPriceInVat", "รวมทุนหลัง VAT", 0L);
			}
			else if (m_iMode == 5)
			{
				AddValue(ShowIn: true, "Item", "ลำดับ", 0L);
				AddValue(ShowIn: true, "BranchName", "สาขา", 0L);
				AddValue(ShowIn: true, "ProductCode", "รหัสสินค้า", 0L);
				AddValue(ShowIn: true, "Barcode", "Barcode", 0L);
				AddValue(ShowIn: true, "Name", "ชื่อสินค้า", 0L);
				AddValue(ShowIn: true, "ProductColor", "สี", 0L);
				AddValue(ShowIn: true, "ProductSize", "ขนาด", 0L);
				AddValue(ShowIn: true, "Number", "จำนวน", 0L);
				AddValue(ShowIn: true, "SerialNumber", "Serial Number", 0L);
				AddValue(ShowIn: true, "BuyPriceBV", "ซื้อต่อหน่วย ไม่รวมภาษี", 0L);
				AddValue(ShowIn: true, "SellPriceBV", "ขายต่อหน่วย ไม่รวมภาษี", 0L);
				AddValue(ShowIn: true, "ProfitAV", "กำไรต่อหน่วย หักภาษีแล้ว", 0L);
				AddValue(ShowIn: true, "SumBuyPriceBV", "รวมซื้อ ไม่รวมภาษี", 0L);
				AddValue(ShowIn: true, "SumSellPriceBV", "รวมขาย ไม่รวมภาษี", 0L);
				AddValue(ShowIn: true, "SumProfitAV", "รวมกำไร หักภาษีแล้ว", 0L);
				AddValue(ShowIn: true, "BuyPriceAV", "ซื้อต่อหน่วย รวมภาษีแล้ว", 0L);
				AddValue(ShowIn: true, "SellPriceAV", "ขายต่อหน่วย รวมภาษีแล้ว", 0L);
				AddValue(ShowIn: true, "ProfitBV", "กำไรต่อหน่วย ก่อนหักภาษี", 0L);
				AddValue(ShowIn: true, "SumBuyPriceAV", "รวมซื้อ รวมภาษีแล้ว", 0L);
				AddValue(ShowIn: true, "SumSellPriceAV", "รวมขาย รวมภาษีแล้ว", 0L);
				AddValue(ShowIn: true, "SumProfitBV", "รวมกำไร ก่อนหักภาษี", 0L);
			}
			else if (m_iMode == 6)
			{
				// Product mode adds PicName and ID near the start and Comment at the end.
				AddValue(ShowIn: true, "Item", "ลำดับ", 0L);
				AddValue(ShowIn: true, "PicName", "Picture", 0L);
				AddValue(ShowIn: true, "ID", "ID", 0L);
				AddValue(ShowIn: true, "ProductCode", "รหัสสินค้า", 0L);
				AddValue(ShowIn: true, "Barcode", "Barcode", 0L);
				AddValue(ShowIn: true, "Name", "ชื่อสินค้า", 0L);
				AddValue(ShowIn: true, "ProductColor", "สี", 0L);
				AddValue(ShowIn: true, "ProductSize", "ขนาด", 0L);
				AddValue(ShowIn: true, "NumStock", "จำนวน Stock", 0L);
				AddValue(ShowIn: true, "Price1", "ราคาขาย 1", 0L);
				AddValue(ShowIn: true, "Price2", "ราคาขาย 2", 0L);
				AddValue(ShowIn: true, "Price3", "ราคาขาย 3", 0L);
				AddValue(ShowIn: true, "Price4", "ราคาขาย 4", 0L);
				AddValue(ShowIn: true, "Price5", "ราคาขาย 5", 0L);
				AddValue(ShowIn: true, "MinPrice", "ราคาขายต่ำสุด", 0L);
				AddValue(ShowIn: true, "Comment", "หมายเหตุ", 0L);
			}
			else if (m_iMode == 7)
			{
				// Billing-note mode shares only Item and Price with the item modes. Here Price
				// carries a different caption.
				AddValue(ShowIn: true, "Item", "ลำดับ", 0L);
				AddValue(ShowIn: true, "Type", "ประเภท", 0L);
				AddValue(ShowIn: true, "DocNo", "DocNo.", 0L);
				AddValue(ShowIn: true, "InvoiceNo", "เลขที่บิล", 0L);
				AddValue(ShowIn: true, "DocDate", "วันที่", 0L);
				AddValue(ShowIn: true, "Credit", "เครดิต(วัน)", 0L);
				AddValue(ShowIn: true, "DueDate", "วันครบกำหนด", 0L);
				AddValue(ShowIn: true, "Price", "จำนวนเงิน", 0L);
				AddValue(ShowIn: true, "Paid", "ยอดชำระแล้ว", 0L);
				AddValue(ShowIn: true, "UnPaid", "ยอดค้างชำระ", 0L);
			}
			// Defaults are applied first, then the saved file. Saved entries therefore override
			// defaults, and columns absent from the file keep their defaults.
			LoadDefaultValue();
			ReadColumnDatFile();
		}

		/// <summary>
		/// Each default set shows columns that add up to exactly 900 units, the most bSave accepts.
		/// Mode 0 with colour and size gives 40+310+60+60+60+60+80+60+80+90 = 900. Without colour
		/// and size, Name takes the freed 120 and becomes 430. Keep the shown total at 900 when
		/// changing a set.
		/// </summary>
		private void LoadDefaultValue()
		{
			if (m_iMode == 0 || m_iMode == 1 || m_iMode == 3 || m_iMode == 4)
			{
				SetValue("Item", ShowIn: true, 40L);
				SetValue("ProductCode", ShowIn: false, 80L);
				SetValue("Barcode", ShowIn: false, 80L);
				if (myClass.bCanUseProductColorAndSize)
				{
					SetValue("Name", ShowIn: true, 310L);
					SetValue("ProductColor", ShowIn: true, 60L);
					SetValue("ProductSize", ShowIn: true, 60L);
				}
				else
				{
					SetValue("Name", ShowIn: true, 430L);
					SetValue("ProductColor", ShowIn: false, 60L);
					SetValue("ProductSize", ShowIn: false, 60L);
				}
				if (m_iMode == 0)
				{
					SetValue("Location", ShowIn: false, 80L);
					SetValue("Comment", ShowIn: false, 100L);
					SetValue("VatStatus", ShowIn: false, 40L);
				}
				SetValue("Number", ShowIn: true, 60L);
				SetValue("Unit", ShowIn: true, 60L);
				SetValue("PricePerUnit", ShowIn: true, 80L);
				SetValue("Discount", ShowIn: true, 60L);
				SetValue("Price", ShowIn: true, 80L);
				SetValue("SumPrice", ShowIn: true, 90L);
			}
			else if (m_iMode == 2)
			{
				// Shown with colour and size: 40+80+80+240+60+60+80+60+100+100 = 900. Without
				// them, Name's 360 absorbs the freed 120 and the total is still 900.
				SetValue("Item", ShowIn: true, 40L);
				SetValue("BranchName", ShowIn: false, 120L);
				SetValue("ProductCode", ShowIn: true, 80L);
				SetValue("Barcode", ShowIn: true, 80L);
				if (myClass.bCanUseProductColorAndSize)
				{
					SetValue("Name", ShowIn: true, 240L);
					SetValue("ProductColor", ShowIn: true, 60L);
					SetValue("ProductSize", ShowIn: true, 60L);
				}
				else
				{
					SetValue("Name", ShowIn: true, 360L);
					SetValue("ProductColor", ShowIn: false, 60L);
					SetValue("ProductSize", ShowIn: false, 60L);
				}
				SetValue("Number", ShowIn: true, 80L);
				SetValue("Unit", ShowIn: true, 60L);
				SetValue("NumberAllUnit", ShowIn: false, 120L);
				SetValue("SellPrice1", ShowIn: false, 70L);
				SetValue("SellPrice2", ShowIn: false, 70L);
				SetValue("SellPrice3", ShowIn: false, 70L);
				SetValue("SellPrice4", ShowIn: false, 70L);
				SetValue("SellPrice5", ShowIn: false, 70L);
				SetValue("MinPrice", ShowIn: false, 70L);
				SetValue("BuyPriceExVat", ShowIn: false, 100L);
				SetValue("LineBuyPriceExVat", ShowIn: false, 100L);
				SetValue("BuyPriceInVat", ShowIn: true, 100L);
				SetValue("LineBuyPriceInVat", ShowIn: true, 100L);
			}
			else if (m_iMode == 5)
			{
				// Shown with colour and size: 40+80+80+260+60+60+80+130+110 = 900. The other
				// branch gives Name 380 to keep the total at 900.
				SetValue("Item", ShowIn: true, 40L);
				SetValue("BranchName", ShowIn: false, 120L);
				SetValue("ProductCode", ShowIn: true, 80L);
				SetValue("Barcode", ShowIn: true, 80L);
				if (myClass.bCanUseProductColorAndSize)
				{
					SetValue("Name", ShowIn: true, 260L);
					SetValue("ProductColor", ShowIn: true, 60L);
					SetValue("ProductSize", ShowIn: true, 60L);
				}
				else
				{
					SetValue("Name", ShowIn: true, 380L);
					SetValue("ProductColor", ShowIn: false, 60L);
					SetValue("ProductSize", ShowIn: false, 60L);
				}
				SetValue("Number", ShowIn: true, 80L);
				SetValue("SerialNumber", ShowIn: false, 120L);
				SetValue("BuyPriceBV", ShowIn: false, 100L);
				SetValue("SellPriceBV", ShowIn: false, 100L);
				SetValue("ProfitAV", ShowIn: false, 100L);
				SetValue("SumBuyPriceBV", ShowIn: false, 100L);
				SetValue("SumSellPriceBV", ShowIn: false, 100L);
				SetValue("SumProfitAV", ShowIn: false, 100L);
				SetValue("BuyPriceAV", ShowIn: false, 100L);
				SetValue("SellPriceAV", ShowIn: true, 130L);
				SetValue("ProfitBV", ShowIn: false, 100L);
				SetValue("SumBuyPriceAV", ShowIn: false, 100L);
				SetValue("SumSellPriceAV", ShowIn: true, 110L);
				SetValue("SumProfitBV", ShowIn: false, 100L);
			}
			else if (m_iMode == 6)
			{
				// Mode 6 does not check bCanUseProductColorAndSize, and colour and size stay
				// hidden. Shown total: 40+80+100+380+100+100+100 = 900.
				SetValue("Item", ShowIn: true, 40L);
				SetValue("PicName", ShowIn: false, 120L);
				SetValue("ID", ShowIn: false, 50L);
				SetValue("ProductCode", ShowIn: true, 80L);
				SetValue("Barcode", ShowIn: true, 100L);
				SetValue("Name", ShowIn: true, 380L);
				SetValue("ProductColor", ShowIn: false, 60L);
				SetValue("ProductSize", ShowIn: false, 60L);
				SetValue("NumStock", ShowIn: false, 80L);
				SetValue("Price1", ShowIn: true, 100L);
				SetValue("Price2", ShowIn: true, 100L);
				SetValue("Price3", ShowIn: true, 100L);
				SetValue("Price4", ShowIn: false, 100L);
				SetValue("Price5", ShowIn: false, 100L);
				SetValue("MinPrice", ShowIn: false, 100L);
				SetValue("Comment", ShowIn: false, 300L);
			}
			else if (m_iMode == 7)
			{
				// All ten columns are shown: 50+60+60+100+120+80+120+110+100+100 = 900.
				SetValue("Item", ShowIn: true, 50L);
				SetValue("Type", ShowIn: true, 60L);
				SetValue("DocNo", ShowIn: true, 60L);
				SetValue("InvoiceNo", ShowIn: true, 100L);
				SetValue("DocDate", ShowIn: true, 120L);
				SetValue("Credit", ShowIn: true, 80L);
				SetValue("DueDate", ShowIn: true, 120L);
				SetValue("Price", ShowIn: true, 110L);
				SetValue("Paid", ShowIn: true, 100L);
				SetValue("UnPaid", ShowIn: true, 100L);
			}
		}

		/// <summary>
		/// Appends without checking for an existing name. A duplicate would leave SetValue able to
		/// reach only the first of the two rows.
		/// </summary>
		private void AddValue(bool ShowIn, string NameIn, string CaptionIn, long WidthIn)
		{
			DataRow dataRow = null;
			dataRow = ColumnDataSet.Tables["Column"].NewRow();
			dataRow["Show"] = ShowIn;
			dataRow["Name"] = NameIn;
			dataRow["Caption"] = CaptionIn;
			dataRow["Width"] = WidthIn;
			ColumnDataSet.Tables["Column"].Rows.Add(dataRow);
		}

		private void SetValue(string NameIn, bool ShowIn, long WidthIn)
		{
			DataRow[] foundRows = null;
			// Single quotes are doubled so the name can sit inside the Select filter expression.
			// Only the first matching row is changed, and an unknown name changes nothing.
			foundRows = ColumnDataSet.Tables["Column"].Select("Name = '" + (NameIn ?? "").Replace("'", "''") + "'");
			if (foundRows.Length != 0)
			{
				foundRows[0]["Show"] = ShowIn;
				foundRows[0]["Width"] = WidthIn;
				ColumnDataSet.Tables["Column"].AcceptChanges();
			}
		}

		/// <summary>
		/// With mode 0 defaults and colour and size on, the shown widths sum to 900, and the label
		/// reads 900 followed by the unit word.
		/// </summary>
		private void CalculateTotalWidth()
		{
			bool bShow = true;
			long lWidth = 0L;
			m_lTotalWidth = 0L;
			for (int i = 0; i < ColumnDataSet.Tables["Column"].Rows.Count; i++)
			{
				// Hidden columns keep their width but add nothing to the total.
				bShow = Convert.ToBoolean(ColumnDataSet.Tables["Column"].Rows[i]["Show"]);
				lWidth = Convert.ToInt32(ColumnDataSet.Tables["Column"].Rows[i]["Width"]);
				if (bShow)
				{
					m_lTotalWidth += lWidth;
				}
			}
			lbTotalWidth.Text = m_lTotalWidth + " หน่วย";
		}

		/// <summary>
		/// Paints straight onto the form surface. It clears it, draws a white frame, then adds one
		/// caption box per shown row, left to right in table order. The selected grid row's box is
		/// filled cyan.
		/// </summary>
		private void DrawColumn()
		{
			Pen pen = new Pen(Color.Black);
			float fScale = 0f;
			float fLeft = 0f;
			int iWidth = 0;
			int iHeight = 0;
			StringFormat stringFormat = new StringFormat();
			bool bShow = true;
			string strName = "";
			string strCaption = "";
			long lWidth = 0L;
			string strSelectedName = "";
			// The highlight is matched by trimmed Name against the grid's current row.
			strSelectedName = Convert.ToString(dtGColumn.GetRow(dtGColumn.Row).Cells["Name"].Value).TrimEnd();
			Graphics graphics = CreateGraphics();
			graphics.Clear(SystemColors.Control);
			// The preview maps 901 width units across lbMode's width. At 857 px the scale is about
			// 0.951, so a 900-unit layout spans about 856 px. The height is the space above lbMode
			// less 5 px, which is 79 px with Top at 84. Captions fill the upper half.
			iWidth = lbMode.Right - lbMode.Left;
			iHeight = lbMode.Top - 5;
			fScale = iWidth / 901f;
			graphics.FillRectangle(new SolidBrush(Color.White), lbMode.Left - 1, 0, iWidth, iHeight + 1);
			graphics.DrawRectangle(new Pen(Color.Black), lbMode.Left - 1, 0, iWidth, iHeight + 1);
			fLeft = lbMode.Left;
			// Hidden rows are skipped without advancing fLeft, so the shown columns sit side by
			// side with no gaps.
			for (int i = 0; i < ColumnDataSet.Tables["Column"].Rows.Count; i++)
			{
				bShow = Convert.ToBoolean(ColumnDataSet.Tables["Column"].Rows[i]["Show"]);
				strName = Convert.ToString(ColumnDataSet.Tables["Column"].Rows[i]["Name"]).TrimEnd();
				strCaption = Convert.ToString(ColumnDataSet.Tables["Column"].Rows[i]["Caption"]).TrimEnd();
				lWidth = Convert.ToInt32(ColumnDataSet.Tables["Column"].Rows[i]["Width"]);
				if (!bShow)
				{
					continue;
				}
				// Each column gets a full-height outline, then a half-height caption box drawn
				// over its top. The lower half stays white.
				graphics.DrawRectangle(pen, fScale * fLeft, 1f, fScale * lWidth, iHeight);
				// The column selected in the grid is filled cyan.
				if (strName == strSelectedName)
				{
					graphics.FillRectangle(new SolidBrush(Color.Cyan), fScale * fLeft, 1f, fScale * lWidth, iHeight / 2);
				}
				else
				{
					graphics.FillRectangle(new SolidBrush(Color.White), fScale * fLeft, 1f, fScale * lWidth, iHeight / 2);
				}
				graphics.DrawRectangle(pen, fScale * fLeft, 1f, fScale * lWidth, iHeight / 2);
				stringFormat.Alignment = StringAlignment.Center;
				// The caption is centred horizontally within the scaled caption box.
				graphics.DrawString(strCaption, new Font("AngsanaUPC", 12f), Brushes.Black, new RectangleF(fScale * fLeft, 1f, fScale * lWidth, iHeight / 2), stringFormat);
				// fLeft advances in width units and is scaled only when drawn. With fLeft starting
				// at 15 and a scale near 0.951, a 40-unit first column spans about 14.3 to 52.3
				// px.
				fLeft += lWidth;
			}
			graphics.Dispose();
		}

		/// <summary>
		/// Draws with its own Graphics object rather than e.Graphics, so every repaint of the form
		/// redraws the whole preview.
		/// </summary>
		private void fSetPrintColumn_Paint(object sender, PaintEventArgs e)
		{
			DrawColumn();
		}

		/// <summary>
		/// Moves the cyan highlight to the newly selected row.
		/// </summary>
		private void dtGColumn_SelectionChanged(object sender, EventArgs e)
		{
			DrawColumn();
		}

		/// <summary>
		/// MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter does not reset
		/// the layout.
		/// </summary>
		private void btDefault_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("คุณต้องการโหลดค่ามาตรฐาน ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// Reloading defaults does not reread the layout file, and nothing is written until
				// Save.
				LoadDefaultValue();
				CalculateTotalWidth();
				DrawColumn();
			}
		}

		/// <summary>
		/// Closes without writing; any edits exist only in the table and are lost. The caller does
		/// not get DialogResult.Yes.
		/// </summary>
		private void btClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Writes one line per row in table order, such as "Show^Item^ลำดับ^40" or
		/// "Hide^Barcode^Barcode^80". This is the format ReadColumnDatFile splits on '^'.
		/// </summary>
		private void bSave_Click(object sender, EventArgs e)
		{
			StreamWriter streamWriter = null;
			bool bWritten = false;
			string strErrorMessage = "";
			string strLine = "";
			bool bShow = true;
			string strName = "";
			string strCaption = "";
			long lWidth = 0L;
			bool bSuccess = true;
			// The 900-unit limit is checked against m_lTotalWidth, which counts only shown
			// columns. Hidden columns are saved with their widths whatever their size.
			if (bSuccess && m_lTotalWidth > 900)
			{
				bSuccess = false;
				strErrorMessage = "ความกว้างของทุกหัวข้อรวมกัน จะต้องไม่เกิน 900 หน่วย\nกรุณาปรับขนาดหัวข้อใหม่อีกครั้ง !";
			}
			if (bSuccess)
			{
				try
				{
					// File.Create truncates any existing layout file.
					streamWriter = new StreamWriter(File.Create(m_strFileName), Encoding.Unicode);
					for (int i = 0; i < ColumnDataSet.Tables["Column"].Rows.Count; i++)
					{
						bShow = Convert.ToBoolean(ColumnDataSet.Tables["Column"].Rows[i]["Show"]);
						strName = Convert.ToString(ColumnDataSet.Tables["Column"].Rows[i]["Name"]).TrimEnd();
						strCaption = Convert.ToString(ColumnDataSet.Tables["Column"].Rows[i]["Caption"]).TrimEnd();
						lWidth = Convert.ToInt32(ColumnDataSet.Tables["Column"].Rows[i]["Width"]);
						strLine = "";
						if (bShow)
						{
							strLine += "Show";
						}
						else
						{
							strLine += "Hide";
						}
						strLine += "^";
						strLine += strName;
						strLine += "^";
						// The caption is written but ReadColumnDatFile ignores it. Names and
						// captions here contain no '^'; one that did would give the reader more
						// than four fields, and that line would be skipped.
						strLine += strCaption;
						strLine += "^";
						// The width is written as a plain decimal integer, which the reader parses
						// with Convert.ToInt32.
						strLine += lWidth;
						streamWriter.WriteLine(strLine);
					}
					bWritten = true;
				}
				catch (Exception ex)
				{
					bSuccess = false;
					strErrorMessage = ex.Message;
				}
			}
			// bWritten is set only after every row has been written.
			if (bWritten)
			{
				streamWriter.Close();
			}
			if (bSuccess)
			{
				// This message appears only when the limit check passed and every row was written
				// without an exception.
				MessageBox.Show("บันทึก ข้อมูลเรียบร้อยแล้ว.", "Save done message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// When the form is shown with ShowDialog, setting DialogResult closes it and
				// returns Yes to the caller.
				base.DialogResult = DialogResult.Yes;
			}
			else
			{
				// Shows either the width-limit text or the exception message from opening or
				// writing the file.
				MessageBox.Show(strErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Applies a saved layout over the defaults. A line must split on '^' into exactly four
		/// fields, or it is skipped. Any first field other than "Show" hides the column, and the
		/// saved caption is ignored. Names not in the table change nothing. A missing file or a
		/// non-numeric width ends reading silently: values already applied stay, and the remaining
		/// rows keep their defaults.
		/// </summary>
		private void ReadColumnDatFile()
		{
			StreamReader streamReader = null;
			string strLine = "";
			string[] strFields = null;
			bool showIn = true;
			try
			{
				// bSave writes the file as UTF-16 with a byte order mark. This StreamReader
				// constructor detects the mark, so Encoding.Default applies only to files without
				// one.
				streamReader = new StreamReader(File.OpenRead(m_strFileName), Encoding.Default);
				// Positions the reader at the start of the freshly opened stream before the line
				// loop.
				streamReader.BaseStream.Seek(0L, SeekOrigin.Begin);
				while (!streamReader.EndOfStream)
				{
					strLine = streamReader.ReadLine();
					strFields = strLine.Split('^');
					for (int i = 0; i < strFields.Length; i++)
					{
						// Trimming lets fields padded with spaces, such as "Show ^ Item ^ x ^ 40",
						// still match names and parse widths.
						strFields[i] = strFields[i].Trim();
					}
					if (strFields.Length == 4)
					{
						if (strFields[0] == "Show")
						{
							showIn = true;
						}
						else
						{
							showIn = false;
						}
						// Parsing happens before SetValue is called, so a bad width throws before
						// that line changes anything.
						SetValue(strFields[1], showIn, Convert.ToInt32(strFields[3]));
					}
				}
			}
			catch
			{
			}
			// Runs after the catch as well, so the file is closed whether reading finished or
			// stopped early. If opening failed, streamReader is still null and nothing is closed.
			if (streamReader != null)
			{
				streamReader.Close();
			}
		}

		/// <summary>
		/// Forwards to an empty method; the real handling happens in dtGColumn_CellUpdated.
		/// </summary>
		private void dtGColumn_CellEdited(object sender, ColumnActionEventArgs e)
		{
			dtGColumnCellEdited();
		}

		/// <summary>
		/// Does nothing.
		/// </summary>
		private void dtGColumnCellEdited()
		{
		}

		/// <summary>
		/// Reads all three cells of the grid's current row, not only the edited cell. It then
		/// writes Show and Width back to the matching table row, so either edit re-applies both
		/// values.
		/// </summary>
		private void dtGColumn_CellUpdated(object sender, ColumnActionEventArgs e)
		{
			int iRowIndex = 0;
			DataRow dataRow = null;
			bool bShow = true;
			string strName = "";
			long lWidth = 0L;
			// Show, Name and Width are read from the grid row; Caption is not written back.
			bShow = Convert.ToBoolean(dtGColumn.GetRow(dtGColumn.Row).Cells["Show"].Value);
			strName = Convert.ToString(dtGColumn.GetRow(dtGColumn.Row).Cells["Name"].Value).TrimEnd();
			lWidth = Convert.ToInt32(dtGColumn.GetRow(dtGColumn.Row).Cells["Width"].Value);
			// The grid row's RowIndex is used directly as the DataTable row index. This holds only
			// while the grid shows rows in table order; AutomaticSort is off in
			// InitializeComponent.
			iRowIndex = dtGColumn.GetRow(dtGColumn.Row).RowIndex;
			dataRow = ColumnDataSet.Tables["Column"].Rows[iRowIndex];
			// Negative widths are stored as 0, and no upper bound is applied here.
			if (lWidth < 0)
			{
				lWidth = 0L;
			}
			// Name is forced to show in every mode, even where dtGColumn_FormattingRow leaves its
			// Show cell editable. SumPrice is forced to show wherever it exists.
			if (strName == "Name" || strName == "SumPrice")
			{
				bShow = true;
			}
			// Only Show and Width are written back; Name and Caption in the table are never
			// changed by editing.
			dataRow["Show"] = bShow;
			dataRow["Width"] = lWidth;
			ColumnDataSet.Tables["Column"].AcceptChanges();
			// In modes 0, 1, 3 and 4, SumPrice takes whatever the other shown columns leave of
			// 900. If they total 810, SumPrice becomes 90, and narrowing Name by 50 then makes it
			// 140. If they reach 900 or more, SumPrice keeps its old width and the total goes past
			// 900, so saving is refused until something is narrowed.
			if (m_iMode == 0 || m_iMode == 1 || m_iMode == 3 || m_iMode == 4)
			{
				long lOtherWidth = 0L;
				long lSumPriceWidth = 0L;
				DataRow[] foundRows = null;
				for (int i = 0; i < ColumnDataSet.Tables["Column"].Rows.Count; i++)
				{
					bShow = Convert.ToBoolean(ColumnDataSet.Tables["Column"].Rows[i]["Show"]);
					strName = Convert.ToString(ColumnDataSet.Tables["Column"].Rows[i]["Name"]).TrimEnd();
					lWidth = Convert.ToInt32(ColumnDataSet.Tables["Column"].Rows[i]["Width"]);
					// SumPrice is left out so that its own old width does not count toward what it
					// is given.
					if (bShow && !(strName == "SumPrice"))
					{
						lOtherWidth += lWidth;
					}
				}
				if (lOtherWidth < 900)
				{
					lSumPriceWidth = 900 - lOtherWidth;
					foundRows = ColumnDataSet.Tables["Column"].Select("Name = 'SumPrice'");
					if (foundRows.Length != 0)
					{
						foundRows[0]["Width"] = lSumPriceWidth;
					}
				}
			}
			ColumnDataSet.Tables["Column"].AcceptChanges();
			// The refresh order matters: the total label is recomputed from the updated table
			// before the preview is redrawn.
			dtGColumn.AutoSizeColumns();
			CalculateTotalWidth();
			DrawColumn();
		}

		/// <summary>
		/// Runs as the grid formats each row. Header and other non-record rows are skipped, since
		/// they have no Name cell value to test.
		/// </summary>
		private void dtGColumn_FormattingRow(object sender, RowLoadEventArgs e)
		{
			if (e.Row.RowType != RowType.Record)
			{
				return;
			}
			string strName = "";
			strName = Convert.ToString(e.Row.Cells["Name"].Value).TrimEnd();
			// Locks the Show cell of Name and SumPrice in modes 0, 1, 3 and 4, and of Name in mode
			// 2. This matches the forced show in dtGColumn_CellUpdated.
			if (m_iMode == 0 || m_iMode == 1 || m_iMode == 3 || m_iMode == 4)
			{
				if (strName == "Name" || strName == "SumPrice")
				{
					GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
					gridEXFormatStyle.BackColor = Color.Lavender;
					e.Row.Cells["Show"].FormatStyle = gridEXFormatStyle;
					e.Row.Cells["Show"].EditType = EditType.NoEdit;
				}
			}
			else if (m_iMode == 2 && strName == "Name")
			{
				GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
				gridEXFormatStyle.BackColor = Color.Lavender;
				e.Row.Cells["Show"].FormatStyle = gridEXFormatStyle;
				e.Row.Cells["Show"].EditType = EditType.NoEdit;
			}
		}

		/// <summary>
		/// Disposes the designer components container, then lets the base form release its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-built layout and event wiring: Load, Paint, the three buttons, and the grid's
		/// CellEdited, CellUpdated, FormattingRow and SelectionChanged. AutomaticSort is turned off
		/// here, which keeps grid rows in table order as dtGColumn_CellUpdated requires. lbMode is
		/// placed at (15, 84) with size 857 by 25, which DrawColumn uses for its scale and height.
		/// </summary>
		private void InitializeComponent()
		{
			lbNumberItems = new System.Windows.Forms.Label();
			lbColumnDetail = new System.Windows.Forms.Label();
			btDefault = new System.Windows.Forms.Button();
			btClose = new System.Windows.Forms.Button();
			bSave = new System.Windows.Forms.Button();
			dtGColumn = new Janus.Windows.GridEX.GridEX();
			lbMode = new System.Windows.Forms.Label();
			lbTotalWidth = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)dtGColumn).BeginInit();
			SuspendLayout();
			lbNumberItems.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			lbNumberItems.BackColor = System.Drawing.Color.Transparent;
			lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)222);
			lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
			lbNumberItems.Location = new System.Drawing.Point(596, 109);
			lbNumberItems.Name = "lbNumberItems";
			lbNumberItems.Size = new System.Drawing.Size(110, 25);
			lbNumberItems.TabIndex = 0;
			lbNumberItems.Text = "0 รายการ";
			lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			lbColumnDetail.BackColor = System.Drawing.Color.Transparent;
			lbColumnDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)222);
			lbColumnDetail.ForeColor = System.Drawing.SystemColors.WindowText;
			lbColumnDetail.Location = new System.Drawing.Point(15, 110);
			lbColumnDetail.Name = "lbColumnDetail";
			lbColumnDetail.Size = new System.Drawing.Size(423, 24);
			lbColumnDetail.TabIndex = 1;
			lbColumnDetail.Text = "Se&t Column (เลือกหัวข้อ และ กำหนดขนาดความกว้างที่ต้องการพิมพ์)";
			lbColumnDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			btDefault.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btDefault.BackColor = System.Drawing.Color.Violet;
			btDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)222);
			btDefault.ForeColor = System.Drawing.SystemColors.ControlText;
			btDefault.Location = new System.Drawing.Point(712, 135);
			btDefault.Name = "btDefault";
			btDefault.Size = new System.Drawing.Size(160, 32);
			btDefault.TabIndex = 3;
			btDefault.Text = "&Default (ค่ามาตรฐาน)";
			btDefault.UseVisualStyleBackColor = false;
			btDefault.Click += new System.EventHandler(btDefault_Click);
			btClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btClose.BackColor = System.Drawing.Color.Coral;
			btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)222);
			btClose.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
			btClose.Location = new System.Drawing.Point(712, 450);
			btClose.Name = "btClose";
			btClose.Size = new System.Drawing.Size(160, 32);
			btClose.TabIndex = 5;
			btClose.Text = "&Close (Not Save)";
			btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btClose.UseVisualStyleBackColor = false;
			btClose.Click += new System.EventHandler(btClose_Click);
			bSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			bSave.BackColor = System.Drawing.Color.Lime;
			bSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)222);
			bSave.Image = global::ZenviTra.Properties.Resources.Savesmall;
			bSave.Location = new System.Drawing.Point(712, 173);
			bSave.Name = "bSave";
			bSave.Size = new System.Drawing.Size(160, 50);
			bSave.TabIndex = 4;
			bSave.Text = "&Save and Close";
			bSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			bSave.UseVisualStyleBackColor = false;
			bSave.Click += new System.EventHandler(bSave_Click);
			dtGColumn.AllowColumnDrag = false;
			dtGColumn.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			dtGColumn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dtGColumn.AutomaticSort = false;
			dtGColumn.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			dtGColumn.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			dtGColumn.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			dtGColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			dtGColumn.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
			dtGColumn.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			dtGColumn.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			dtGColumn.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			dtGColumn.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			dtGColumn.GroupByBoxVisible = false;
			dtGColumn.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			dtGColumn.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			dtGColumn.Location = new System.Drawing.Point(15, 136);
			dtGColumn.Name = "dtGColumn";
			dtGColumn.Size = new System.Drawing.Size(691, 319);
			dtGColumn.TabIndex = 7;
			dtGColumn.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			dtGColumn.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(dtGColumn_CellEdited);
			dtGColumn.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(dtGColumn_CellUpdated);
			dtGColumn.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(dtGColumn_FormattingRow);
			dtGColumn.SelectionChanged += new System.EventHandler(dtGColumn_SelectionChanged);
			lbMode.BackColor = System.Drawing.Color.Bisque;
			lbMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			lbMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)222);
			lbMode.ForeColor = System.Drawing.SystemColors.WindowText;
			lbMode.Location = new System.Drawing.Point(15, 84);
			lbMode.Name = "lbMode";
			lbMode.Size = new System.Drawing.Size(857, 25);
			lbMode.TabIndex = 8;
			lbMode.Text = "ใบขาย (Sell) - [ความกว้าง 900 หน่วย]";
			lbMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lbTotalWidth.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			lbTotalWidth.BackColor = System.Drawing.Color.Transparent;
			lbTotalWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)222);
			lbTotalWidth.ForeColor = System.Drawing.SystemColors.WindowText;
			lbTotalWidth.Location = new System.Drawing.Point(612, 458);
			lbTotalWidth.Name = "lbTotalWidth";
			lbTotalWidth.Size = new System.Drawing.Size(94, 20);
			lbTotalWidth.TabIndex = 9;
			lbTotalWidth.Text = "0 หน่วย";
			lbTotalWidth.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			label2.BackColor = System.Drawing.Color.Transparent;
			label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)222);
			label2.ForeColor = System.Drawing.SystemColors.WindowText;
			label2.Location = new System.Drawing.Point(130, 458);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(476, 20);
			label2.TabIndex = 10;
			label2.Text = "Total Width (ความกว้างรวมทั้งสิ้น )";
			label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(884, 494);
			base.Controls.Add(label2);
			base.Controls.Add(lbTotalWidth);
			base.Controls.Add(lbMode);
			base.Controls.Add(dtGColumn);
			base.Controls.Add(btDefault);
			base.Controls.Add(btClose);
			base.Controls.Add(bSave);
			base.Controls.Add(lbColumnDetail);
			base.Controls.Add(lbNumberItems);
			base.Name = "fSetPrintColumn";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Set Print Column (กำหนดหัวข้อที่ต้องการพิมพ์ พร้อมความกว้างของแต่ละหัวข้อ)";
			Load += new System.EventHandler(fSetPrintColumn_Load);
			base.Paint += new System.Windows.Forms.PaintEventHandler(fSetPrintColumn_Paint);
			((System.ComponentModel.ISupportInitialize)dtGColumn).EndInit();
			ResumeLayout(false);
		}
	}
}
