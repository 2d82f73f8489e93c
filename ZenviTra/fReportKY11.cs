/*
 * Shows a report of sales of lot-tracked products that have an entry in the KY11 table, and prints
 * it on a fixed form. On load, TOP 1 queries run only to give the two grids their columns, and the
 * rows are then emptied. Search fills the upper grid with sales totals per branch, product and lot
 * for the chosen dates, and stores the WHERE text that the lower detail grid and the printout
 * reuse. Selecting an upper row loads that product's sales, one row per document, into the lower
 * grid. Printing walks the selected upper rows one product at a time, using field counters kept
 * between PrintPage calls to spread each product over pages of at most 32 lines.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fReportKY11.
	/// </summary>
	public class fReportKY11 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Print fonts are created in the Load handler, not by the designer, so they stay null
		/// until the form has loaded; the page handler draws with them.
		/// </summary>
		private System.Drawing.Font fFontLarge;
		private System.Drawing.Font fFontLargeB;
		private System.Drawing.Font fFontNormal;
		private System.Drawing.Font fFontNormal2;
		private System.Drawing.Font fFontNormalB;
		private System.Drawing.Font fFontSmall;
		private System.Drawing.Font fFontSmallB;
		private System.Windows.Forms.Label lbSearchCondition;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label lbNumberItems2;
		/// <summary>
		/// Lower grid: the sales documents for the row that is current in dtGKY11.
		/// </summary>
		public Janus.Windows.GridEX.GridEX dtGKY11D;
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private System.Windows.Forms.TextBox tbCopy;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btPrint;
		private System.Windows.Forms.Button btSearch;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.DateTimePicker dpStartDate;
		private System.Windows.Forms.Label lbStartDate;
		private System.Windows.Forms.Label lbKY11Detail;
		private System.Windows.Forms.Label lbEndDate;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.ComboBox cbBranchName;
		private System.Windows.Forms.DateTimePicker dpEndDate;
        /// <summary>
        /// Upper grid: one row per branch, product and lot total. Its SelectedItems also decide
        /// which products get printed, and in what order.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGKY11;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;

		/// <summary>
		/// Passed unchanged to the product-assignment dialog that btAdd opens.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// Backs dtGKY11 through table "KY11". Load gives it its column layout and btSearchClick
		/// refills it.
		/// </summary>
		public System.Data.DataSet KY11DataSet = new System.Data.DataSet();
		/// <summary>
		/// Backs dtGKY11D through table "KY11D". ClearViewData empties it and ShowMoreDetail
		/// refills it.
		/// </summary>
		public System.Data.DataSet KY11DDataSet = new System.Data.DataSet();

		// กำหนด dataset ให้เป็น dataset คนละอันกับ KY11D
		public System.Data.DataSet PrintDataSet = new System.Data.DataSet();
		/// <summary>
		/// Holds the purchase rows of the product being printed. Row 0 feeds the received-from
		/// fields, and any further rows make up the extra supplier line.
		/// </summary>
		public System.Data.DataSet BuyDataSet = new System.Data.DataSet();

		/// <summary>
		/// Supplies the connection string, the branch number, access checks, number formats and the
		/// drawing helper used across the form. It must be set before the form loads.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// While true, dtGKY11_SelectionChanged does nothing, so bulk selection changes during a
		/// search or a select-all don't run one detail query per row.
		/// </summary>
		private bool m_bOnSelectAllRows = false;
		/// <summary>
		/// WHERE text of the last search: date range, sale status, KY11 membership and an optional
		/// branch. ShowMoreDetail and the page handler append it after their own conditions with
		/// AND; both run only once the grid has rows, that is, after a search has set this text.
		/// </summary>
		private string m_strWhereTextForKY11D = "";
		/// <summary>
		/// Branch of the last search, or 0 when the all-branch entry was chosen. PrintReport looks
		/// up the header names by this number.
		/// </summary>
		private long m_lSearchBranchNumber = 0;

		/// <summary>
		/// Alignments are set in Load: left is Near, right is Far and center is Center.
		/// </summary>
		private System.Drawing.StringFormat sfLeft = new StringFormat();
		private System.Drawing.StringFormat sfRight = new StringFormat();
		private System.Drawing.StringFormat sfCenter = new StringFormat();
		private System.Drawing.Font fFontNormal2StrikeOut = null;

		// PRINT
		private System.DateTime dtPrintDate = System.DateTime.Now;
		/// <summary>
		/// Index into dtGKY11.SelectedItems of the product now being printed.
		/// </summary>
		private int iCountdtGKY11Row = 0;
		/// <summary>
		/// Page number within the current product. It is shown as "n / total" only when the product
		/// needs more than one page.
		/// </summary>
		private int iCountPage = 0;
		/// <summary>
		/// Row slot on the current page, from 0 to 32. It also sets where the bottom edge and
		/// vertical lines of the table end.
		/// </summary>
		private int iCountLine = 0;
		/// <summary>
		/// Index of the next PrintDataSet row to print. It carries across pages, so a long product
		/// continues where the last page stopped.
		/// </summary>
		private int iCountItem = 0;
		// print variable
		public string sShopName = "";
		/// <summary>
		/// Header values that PrintReport reads from the Branch table.
		/// </summary>
		public string sBranchName = "";
		public string sRDBranchName = "";
		public string sProductName = "";
		/// <summary>
		/// Per-product header values, refreshed whenever the page handler loads a new product.
		/// </summary>
		public string sLotNumber = "";
		public string sMainSupplier = "";
		public string sSUnit = "";
		public long lPN = 0;
		/// <summary>
		/// Taken from the first purchase row. It is empty when the lot has no purchase, and then
		/// the received quantity and date are left blank.
		/// </summary>
		public string sSupplier = "";
		public System.DateTime dtBuyDocDate = System.DateTime.Now;
		public decimal dNumBuy = 0;
		public string sBuySUnit = "";

		/// <summary>
		/// Both flags are filled from access levels in Load.
		/// </summary>
		private bool m_bCanCopyGridDataToClipboard = false;
		private bool m_bCanViewOtherBranchReport = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		public fReportKY11()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Builds the print fonts and alignments, sets the range from the first of this month to
		/// now, fills the branch list, then shapes both grids. If either grid setup fails, the last
		/// error message is shown and the form closes; otherwise access levels decide whether
		/// copying and branch choice are enabled.
		/// </summary>
		private void fReportKY11_Load(object sender, System.EventArgs e)
		{
			// The connection is never opened here. SqlDataAdapter.Fill opens a closed connection
			// and closes it again, so the Close below only makes sure it is shut.
			SqlConnection cn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cm = cn.CreateCommand();
			SqlDataAdapter da;
			bool bSuccess = true;
			string strErrorMessage = "";
			DateTime dtNow = System.DateTime.Now;

			sfLeft.Alignment = StringAlignment.Near;
			sfRight.Alignment = StringAlignment.Far;
			sfCenter.Alignment = StringAlignment.Center;
			fFontNormal = new Font("AngsanaUPC", 16);
			fFontNormal2 = new Font("AngsanaUPC", 14);
			fFontNormal2StrikeOut = new Font("AngsanaUPC", 14, FontStyle.Strikeout);
			fFontNormalB = new Font("AngsanaUPC", 16, FontStyle.Bold);
			fFontSmall = new Font("AngsanaUPC", 12);
			fFontSmallB = new Font("AngsanaUPC", 12, FontStyle.Bold);
			fFontLarge = new Font("AngsanaUPC", 18);
			fFontLargeB = new Font("AngsanaUPC", 18, FontStyle.Bold);

			this.Cursor = Cursors.WaitCursor;
			// The start date is day 1 of the current month. The end date keeps the current time,
			// but the search uses only its date part.
			dpStartDate.Value = new System.DateTime(dtNow.Year,dtNow.Month,1);
			dpEndDate.Value = dtNow;
			// Runs before the grids and outside the try blocks. It also picks the selected branch.
			GetAllBranch();

			// KY11
			try
			{
				// TOP 1 is used only to learn the column set and types; the rows are cleared right
				// after the fill.
				cm.CommandText = ""
					+ "SELECT TOP 1 SellExpire.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',SellExpire.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(SellExpire.LotNumber) AS 'LotNumber',SellExpire.Number,RTRIM(Product.SUnit) AS 'SUnit',RTRIM(Product.MainSupplier) AS 'MainSupplier' "
					+ "FROM SellExpire LEFT OUTER JOIN "
					+ "     Branch ON SellExpire.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN "
					+ "     Product ON SellExpire.PN = Product.PN ";
				da = new SqlDataAdapter();
				da.SelectCommand = cm;
				KY11DataSet.Clear();
				da.Fill(KY11DataSet,"KY11");
				da.Dispose();
				// set จำนวนให้เท่า 0 เพื่อป้องกันการเด้ง ก่อน search
				KY11DataSet.Tables["KY11"].Rows.Clear();
				// The order matters. Bind, then RetrieveStructure builds the grid columns; the
				// format, caption and hide steps look columns up by name and need them to exist.
				// AutoSizeColumns comes last so widths fit the final captions.
				dtGKY11.SetDataBinding(KY11DataSet,"KY11");
				dtGKY11.RetrieveStructure();
				ChangeGridFormatKY11();
				ChangeColumnCaptionKY11();
				HideGridColumnKY11();
				dtGKY11.AutoSizeColumns();
			}
			catch (Exception ex)
			{
				bSuccess = false;
				// If both blocks fail, only the second message survives to be shown.
				strErrorMessage = ex.Message;
			}			

			// KY11D
			try
			{
				// Same schema-only approach for the detail grid. The aliases must match
				// ShowMoreDetail's query, because the caption method looks columns up by these
				// names.
				cm.CommandText = ""
					+ "SELECT TOP 1 Sell.DocNumber,Sell.DateTime,SellExpire.Number,RTRIM(Product.SUnit) AS 'SUnit',RTRIM(Customer.Name) AS 'CustomerName' "
					+ "FROM SellExpire LEFT OUTER JOIN "
					+ "Product ON SellExpire.PN = Product.PN LEFT OUTER JOIN "
					+ "Sell ON SellExpire.BranchNumber = Sell.BranchNumber  AND SellExpire.SellNumber = Sell.SellNumber LEFT OUTER JOIN "
					+ "Customer ON Sell.CustomerNumber = Customer.CustomerNumber ";
				da = new SqlDataAdapter();
				da.SelectCommand = cm;
				KY11DDataSet.Clear();
				da.Fill(KY11DDataSet,"KY11D");
				da.Dispose();
				// After the clear, KY11D exists with no rows, and ClearViewData depends on it
				// existing. PrintDataSet is copied from this empty table next, so the first print
				// page finds zero rows and loads its own data.
				KY11DDataSet.Tables["KY11D"].Rows.Clear();
				// สร้าง สิ่งเก็บข้อมูลสำหรับ Print
				PrintDataSet = KY11DDataSet.Copy();
				// ติดต่อ dataset กับ datagrid
				dtGKY11D.SetDataBinding(KY11DDataSet,"KY11D");
				dtGKY11D.RetrieveStructure();
				ChangeGridFormatKY11D();
				ChangeColumnCaptionKY11D();
				HideGridColumnKY11D();
				dtGKY11D.AutoSizeColumns();
			}
			catch (Exception ex)
			{
				bSuccess = false;
				strErrorMessage = ex.Message;
			}			

			cn.Close();
			this.Cursor = Cursors.Default;

			if (bSuccess)
			{
				// ตรวจสอบว่าสามารถเห็นรายงานของสาขาอื่น ๆ ได้หรือไม่
				// ตรวจสอบว่าสามารถ copy ข้อมูลลง clipboard ได้หรือไม่
				m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");
				// Read only after both grids were set up without error.
				m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");

				// ถ้าไม่สามารถ copy data to clipboard ได้ก็ปิด ctCopy ไว้ 
				if(!m_bCanCopyGridDataToClipboard) { ctCopy.Enabled = false; }

				// When other branches are not allowed, the box is disabled, which keeps the user's
				// own branch, preselected by GetAllBranch, as the search filter.
				if (m_bCanViewOtherBranchReport)
				{
					// สามารถเห็นรายงานของสาขาอื่นได้ (true) 
					cbBranchName.Enabled = true;
				}
				else
				{
					// ไม่สามารถเห็นรายงานของสาขาอื่นได้ (false) , ดูได้เฉพาะเรื่องของสาขาตัวเอง
					cbBranchName.Enabled = false;
				}
			}
			else
			{
				// ตรวจพบ ERROR 
				MessageBox.Show(strErrorMessage,"Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Closes the form straight from its Load handler after the error box.
				Close();
			}

			WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}

		/// <summary>
		/// Escape closes the form whichever control has focus, and returning true stops the key
		/// there. The check reads the message's WParam instead of keyData. Other keys get the base
		/// handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Fills cbBranchName with a first entry standing for all branches, then one "number -
		/// name" entry per Branch row in number order, and selects the entry whose number equals
		/// myClass.BranchNumber. If no row matches, SelectedIndex stays -1, which btSearchClick
		/// treats as a specific branch and resolves to myClass.BranchNumber.
		/// </summary>
		private void GetAllBranch()
		{
			// ใส่ BranchName ใน cbBranchName
			// ใส่ All Branch ในตัวแรกด้วย
			int iCountItem = 0;

			System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand cm = cn.CreateCommand();
			cn.Open();
			cm.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
			System.Data.SqlClient.SqlDataReader myReader = cm.ExecuteReader();
			cbBranchName.Items.Insert(iCountItem,"ทุกสาขา");
			iCountItem++;
			while (myReader.Read()) 
			{
				// The entry reads like "3 - Central". btSearchClick takes the number back from the
				// text before the first space, so this form must be kept.
				cbBranchName.Items.Insert(iCountItem,myReader.GetInt32(0).ToString() + " - " + myReader.GetString(1).TrimEnd());

				// GetInt32 requires BranchNumber to be an int column, both here and in the line
				// above.
				if (myReader.GetInt32(0) == myClass.BranchNumber)
				{
					cbBranchName.SelectedIndex = iCountItem;
				}

				iCountItem++;
			}
			myReader.Close();
			cn.Close();
		}


		/// <summary>
		/// Sets the display format by column data type. Whole numbers get N0 and right alignment,
		/// decimals use myClass's comma format, and DateTime shows day, month name, year and time.
		/// Other types, such as the text columns, keep the grid defaults.
		/// </summary>
		private void ChangeGridFormatKY11()
		{
			Type ColumnType;

			foreach (System.Data.DataColumn Col in KY11DataSet.Tables["KY11"].Columns)
			{
				ColumnType = Col.DataType;
				// Int16, Int32 and Int64 are all treated as whole numbers, for example
				// SellExpire.BranchNumber and PN.
				if (ColumnType == System.Type.GetType("System.Int16") || ColumnType == System.Type.GetType("System.Int32") || ColumnType == System.Type.GetType("System.Int64"))
				{
					// Integer
					dtGKY11.RootTable.Columns[Col.ColumnName].FormatString = "N0";
					dtGKY11.RootTable.Columns[Col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (ColumnType == System.Type.GetType("System.Decimal"))
				{
					// Decimal
					dtGKY11.RootTable.Columns[Col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGKY11.RootTable.Columns[Col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (ColumnType == System.Type.GetType("System.DateTime"))
				{
					// DateTime
					dtGKY11.RootTable.Columns[Col.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
					dtGKY11.RootTable.Columns[Col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
				}
			}			
		}

		/// <summary>
		/// These names must exist in the bound table, so they have to match the aliases in Load's
		/// and btSearchClick's KY11 queries.
		/// </summary>
		private void ChangeColumnCaptionKY11()
		{
			dtGKY11.RootTable.Columns["BranchName"].Caption = "Branch (สาขา)";
			dtGKY11.RootTable.Columns["PN"].Caption = "Product ID";
			dtGKY11.RootTable.Columns["ProductName"].Caption = "Product Name (ชื่อยา)";
			dtGKY11.RootTable.Columns["LotNumber"].Caption = "Lot Number";
			dtGKY11.RootTable.Columns["Number"].Caption = "จำนวน";
			dtGKY11.RootTable.Columns["SUnit"].Caption = "หน่วย";
			dtGKY11.RootTable.Columns["MainSupplier"].Caption = "Main Supplier (ผู้จำหน่ายหลัก)";
		}

		private void SetColumnColorKY11()
		{
		}

		private void HideGridColumnKY11()
		{
			// BranchNumber stays in the table but is hidden; the branch is shown by name in the
			// BranchName column.
			dtGKY11.RootTable.Columns["BranchNumber"].Visible = false;
		}

		/// <summary>
		/// Same type rules as ChangeGridFormatKY11, applied to the detail grid. Sell.DateTime is
		/// shown with its time, and Number follows the decimal or integer rule.
		/// </summary>
		private void ChangeGridFormatKY11D()
		{
			Type ColumnType;

			foreach (System.Data.DataColumn Col in KY11DDataSet.Tables["KY11D"].Columns)
			{
				ColumnType = Col.DataType;
				if (ColumnType == System.Type.GetType("System.Int16") || ColumnType == System.Type.GetType("System.Int32") || ColumnType == System.Type.GetType("System.Int64"))
				{
					// Integer
					dtGKY11D.RootTable.Columns[Col.ColumnName].FormatString = "N0";
					dtGKY11D.RootTable.Columns[Col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (ColumnType == System.Type.GetType("System.Decimal"))
				{
					// Decimal
					dtGKY11D.RootTable.Columns[Col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGKY11D.RootTable.Columns[Col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (ColumnType == System.Type.GetType("System.DateTime"))
				{
					// DateTime
					dtGKY11D.RootTable.Columns[Col.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
					dtGKY11D.RootTable.Columns[Col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
				}
			}			
		}

		private void ChangeColumnCaptionKY11D()
		{
			// Captions depend on the aliases that Load and ShowMoreDetail both produce.
			dtGKY11D.RootTable.Columns["DocNumber"].Caption = "เลขที่เอกสาร";
			dtGKY11D.RootTable.Columns["DateTime"].Caption = "วันที่ขาย";
			dtGKY11D.RootTable.Columns["Number"].Caption = "จำนวนขาย";
			dtGKY11D.RootTable.Columns["SUnit"].Caption = "หน่วยเล็กที่สุด";
			dtGKY11D.RootTable.Columns["CustomerName"].Caption = "Customer Name (ชื่อลูกค้า)";
		}

		private void SetColumnColorKY11D()
		{
		}

		private void HideGridColumnKY11D()
		{

		}

		/// <summary>
		/// Opens the product-assignment dialog modally. Nothing here refreshes the grids
		/// afterwards, so its changes appear on the next search.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			// กำหนดสินค้าที่ให้แสดงใน ข.ย.11
			fAssignProductKY11 aForm = new fAssignProductKY11();
			aForm.lLoginONumber = lLoginONumber;
			aForm.myClass = myClass;
			aForm.ShowDialog();
		}

		private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter (character 13) moves focus from start date to end date, then to the branch
			// box, or back to start date when the box is disabled. The branch box sends it back to
			// start date, so Enter cycles through the filter fields.
			if (e.KeyChar == 13)
			{
				dpEndDate.Focus();
			}
		}

		private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				if (cbBranchName.Enabled)
				{
					cbBranchName.Focus();
				}
				else
				{
					dpStartDate.Focus();
				}
			}
		}

		private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				dpStartDate.Focus();
			}		
		}

		private void btSearch_Click(object sender, System.EventArgs e)
		{
			btSearchClick();
		}

		/// <summary>
		/// Moves focus to btSearch and back to whichever date picker has it, which makes the picker
		/// commit text still being typed into its Value before the search reads the dates.
		/// </summary>
		private void MakeTrueValue()
		{
			// trick เพื่อให้ค่าที่ datetimepicker ถูกต้อง
			// กำหนดให้ค่าใน component ถูกต้อง 
			if (dpStartDate.Focused)
			{
				btSearch.Focus();
				dpStartDate.Focus();
			}
			else if (dpEndDate.Focused)
			{
				btSearch.Focus();
				dpEndDate.Focus();
			}
		}

		/// <summary>
		/// Runs a search. It builds the date, status, KY11 and optional branch filter, refills
		/// dtGKY11 with summed quantities per branch, product and lot, and then loads details for
		/// the current row. The filter is kept in m_strWhereTextForKY11D for the detail and print
		/// queries.
		/// </summary>
		private void btSearchClick()
		{
			System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand cm = cn.CreateCommand();
			System.Data.SqlClient.SqlDataAdapter da;
			string strWhere = "";
			string strConvertText = "";
			long lBranchNumber = 0;
			int i;
			bool bPassed = true;
			string strErrorMessage = "";

			// Must come before the date values are read below.
			MakeTrueValue();
			this.Cursor = Cursors.WaitCursor;
			// Stops SelectionChanged from loading details while the grid is rebound.
			// ShowMoreDetail is called once at the end instead.
			m_bOnSelectAllRows = true;
			// Old detail rows belong to the previous result, so they are dropped before the new
			// query.
			ClearViewData();

			// where for dtGKY11
			strWhere = "(Sell.DateTime>='" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " 00:00:00.00' AND Sell.DateTime<='" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " 23:59:59.99')  AND Sell.Status IS NULL  AND KY11.PN > 0 ";

			// The date clause above builds month-day-year literals, running from 00:00:00.00 on
			// the start day to 23:59:59.99 on the end day, so both ends count as whole days.
			// Sell.Status IS NULL keeps only sales with no status, and KY11.PN > 0 drops sales of
			// products that have no KY11 row through the left join. The branch number starts at 0
			// for the all-branch case.
			m_lSearchBranchNumber = 0;
			// Index 0 is the all-branch entry. Any other index, including -1 when nothing is
			// selected, adds a branch filter.
			if (cbBranchName.SelectedIndex != 0)
			{
				// แสดง รายการเฉพาะตัว BranchNumber ที่กำหนดเท่านั้น
				i = 0;
				strConvertText = "";
				// Keeps the text before the first space, so "12 - North" gives "12". Setting i to
				// the length ends the loop after that space. With no space, for example empty
				// text, strConvertText stays empty and the user's own branch is used.
				for (i=0; i<cbBranchName.Text.Length; i++)
				{
					if(cbBranchName.Text[i]==' ')
					{
						strConvertText = cbBranchName.Text.Remove(i,cbBranchName.Text.Length-i);
						i = cbBranchName.Text.Length;
					}
				}
				lBranchNumber = (strConvertText != "") ? System.Convert.ToInt32(strConvertText) : Convert.ToInt64(myClass.BranchNumber);
				// strWhere already holds the date clause at this point, so the AND is always
				// added.
				if (strWhere != "") { strWhere += " AND "; }
				strWhere += "SellExpire.BranchNumber = " + lBranchNumber;
				m_lSearchBranchNumber = lBranchNumber;
			}

			// Saved so the detail grid and the printout filter on exactly what this search used.
			m_strWhereTextForKY11D = strWhere;

			lbSearchCondition.Text = "ค้นตั้งแต่วันที่ " + dpStartDate.Value.ToShortDateString() + " ถึง " + dpEndDate.Value.ToShortDateString() + " (สาขา " + cbBranchName.Text + ")";

			// KY11
			cm.CommandText = ""
				+ "SELECT SellExpire.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',SellExpire.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(SellExpire.LotNumber) AS 'LotNumber',SUM(SellExpire.Number) AS Number,RTRIM(Product.SUnit) AS 'SUnit',RTRIM(Product.MainSupplier) AS 'MainSupplier' "
				+ "FROM SellExpire LEFT OUTER JOIN "
				+ "     Branch ON SellExpire.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN "
				+ "     Product ON SellExpire.PN = Product.PN LEFT OUTER JOIN "
				+ "     Sell ON SellExpire.BranchNumber = Sell.BranchNumber  AND SellExpire.SellNumber = Sell.SellNumber LEFT OUTER JOIN "
				+ "     KY11 ON SellExpire.PN = KY11.PN ";

			// The query sums SellExpire.Number per branch, product and lot. Sell and KY11 are
			// joined only so the WHERE filters can refer to them.
			if (strWhere != "")
			{
				cm.CommandText = cm.CommandText + " WHERE " + strWhere;
			}

			// GROUP BY lists every non-summed column. ORDER BY uses the ProductName alias, so rows
			// come in product name order.
			cm.CommandText += " GROUP BY SellExpire.BranchNumber,Branch.BranchName,SellExpire.PN,Product.Name,SellExpire.LotNumber,Product.SUnit,Product.MainSupplier "
				+ " ORDER BY ProductName ASC";

			if (bPassed)
			{
				try
				{
					cn.Open();
					da = new SqlDataAdapter();
					da.SelectCommand = cm;
					KY11DataSet.Clear();
					da.Fill(KY11DataSet,"KY11");
					da.Dispose();
					// Rebinding and rerunning the format, caption and hide steps rebuilds the
					// columns for the new table.
					dtGKY11.SetDataBinding(KY11DataSet,"KY11");
					dtGKY11.RetrieveStructure();
					ChangeGridFormatKY11();
					ChangeColumnCaptionKY11();
					HideGridColumnKY11();
					dtGKY11.AutoSizeColumns();

					// RowCount of the grid, shown with the item-count suffix.
					lbNumberItems.Text = dtGKY11.RowCount.ToString() + " รายการ";
				}
				catch (Exception ex)
				{
					bPassed = false;
					strErrorMessage = ex.Message;
				}			
			}

			cn.Close();
			this.Cursor = Cursors.Default;
			// Cleared before ShowMoreDetail, so the user's later selections load details again.
			m_bOnSelectAllRows = false;

			// แสดงรายละเอียดเพิ่มเติม
			if (bPassed)
			{
				// With zero result rows this only resets the detail label to 0 items.
				ShowMoreDetail();
			}
			else
			{
				MessageBox.Show(strErrorMessage,"Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void dtGKY11_SelectionChanged(object sender, System.EventArgs e)
		{
			// Skipped during a search or select-all; an empty grid has no current row to read.
			if (!m_bOnSelectAllRows)
			{
				if (dtGKY11.RowCount > 0)
				{
					ShowMoreDetail();
				}
			}
		}

		/// <summary>
		/// Copies the focused grid's clip text through the hidden tbCopy: select all, then Copy
		/// puts it on the clipboard. Nothing is copied when neither grid has focus. Load disables
		/// this item without the copy access level.
		/// </summary>
		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			if (dtGKY11.Focused)
			{
				tbCopy.Text = dtGKY11.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
			else if (dtGKY11D.Focused)
			{
				tbCopy.Text = dtGKY11D.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
		}

		/// <summary>
		/// Selects every row of the focused grid, index by index. The flag is held for the whole
		/// loop, so the upper grid's selection handler does not reload details on each add.
		/// </summary>
		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			if (dtGKY11.Focused)
			{
				m_bOnSelectAllRows = true;
				dtGKY11.SelectedItems.Clear();
				for (int i=0; i<dtGKY11.RowCount; i++)
				{
					dtGKY11.SelectedItems.Add(i);
				}
				m_bOnSelectAllRows = false;
			}
			else if (dtGKY11D.Focused)
			{
				m_bOnSelectAllRows = true;
				dtGKY11D.SelectedItems.Clear();
				for (int i=0; i<dtGKY11D.RowCount; i++)
				{
					dtGKY11D.SelectedItems.Add(i);
				}
				m_bOnSelectAllRows = false;
			}
		}

		/// <summary>
		/// Loads into dtGKY11D one row per sale document for the PN and lot of dtGKY11's current
		/// row. Quantities are summed within each document, the last search's filter applies, and
		/// rows are ordered by sale time. The count label is reset first, so it reads 0 when the
		/// upper grid is empty or the query fails.
		/// </summary>
		private void ShowMoreDetail()
		{
			// แสดง KY11D
			KY11DDataSet.Clear();
			lbNumberItems2.Text = "0 รายการ";
			if (dtGKY11.RowCount > 0)
			{
				System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
				System.Data.SqlClient.SqlCommand cm = cn.CreateCommand();
				System.Data.SqlClient.SqlDataAdapter da;
				string strLotNumber = "";
				long lPN = 0;

				// Reads the current row, dtGKY11.Row, not the selection, so with several rows
				// selected the details follow the cursor row.
				lPN = System.Convert.ToInt32(dtGKY11.GetRow(dtGKY11.Row).Cells["PN"].Value);
				strLotNumber = System.Convert.ToString(dtGKY11.GetRow(dtGKY11.Row).Cells["LotNumber"].Value).TrimEnd();

				// The appended WHERE text refers to Sell and KY11, which is why both are joined
				// here even though no column is taken from KY11.
				cm.CommandText = ""
					+ "SELECT Sell.DocNumber,Sell.DateTime,SUM(SellExpire.Number) AS 'Number',RTRIM(Product.SUnit) AS 'SUnit',RTRIM(Customer.Name) AS 'CustomerName' "
					+ "FROM SellExpire LEFT OUTER JOIN "
					+ "Product ON SellExpire.PN = Product.PN LEFT OUTER JOIN "
					+ "Sell ON SellExpire.BranchNumber = Sell.BranchNumber  AND SellExpire.SellNumber = Sell.SellNumber LEFT OUTER JOIN "
					+ "     KY11 ON SellExpire.PN = KY11.PN LEFT OUTER JOIN "
					+ "Customer ON Sell.CustomerNumber = Customer.CustomerNumber "
					+ "WHERE SellExpire.PN = @PN AND SellExpire.LotNumber = @LotNumber AND " + m_strWhereTextForKY11D
					+ " GROUP BY Sell.DocNumber,Sell.DateTime,Product.SUnit,Customer.Name "
					+ "ORDER BY Sell.DateTime ASC";
				// PN and lot go in as parameters. The saved filter text is placed in the command
				// text as it stands.
				cm.Parameters.AddWithValue("@PN", lPN);
				cm.Parameters.AddWithValue("@LotNumber", strLotNumber);
				try
				{
					cn.Open();
					da = new SqlDataAdapter();
					da.SelectCommand = cm;
					KY11DDataSet.Clear();
					da.Fill(KY11DDataSet,"KY11D");
					da.Dispose();
					dtGKY11D.SetDataBinding(KY11DDataSet,"KY11D");
					dtGKY11D.RetrieveStructure();
					ChangeGridFormatKY11D();
					ChangeColumnCaptionKY11D();
					HideGridColumnKY11D();
					dtGKY11D.AutoSizeColumns();
					lbNumberItems2.Text = dtGKY11D.RowCount.ToString() + " รายการ";
				}
				catch (Exception ex)
				{
					// A failed query is reported and the form stays open, with the count label
					// left at 0.
					MessageBox.Show(ex.Message,"Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}		
	
				cn.Close();
			}
		}

		private void ClearViewData()
		{
			// Needs the KY11D table that Load created; this empties rows and keeps its columns.
			lbNumberItems2.Text = "0 รายการ";
			KY11DDataSet.Tables["KY11D"].Rows.Clear();
		}

		private void btPrint_Click(object sender, System.EventArgs e)
		{
			// ถ้ามีข้อมูลเวลาพิมพ์เท่านั้น พิมพ์ 
			if (dtGKY11.RowCount > 0)
			{
				PrintReport();
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการพิมพ์ ก่อนกดปุ่ม Print (พิมพ์)","Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Asks for a printer, reads the shop and branch names for the header, resets the print
		/// counters and then previews or prints a document whose pages come from PD_PrintPage9x11.
		/// A cancelled dialog leaves the error text empty, so it ends without any message.
		/// </summary>
		private void PrintReport()
		{
			bool bPassed = true;
			string strErrorMessage = "";

			// select printer and printer option
			fPrinterSelect aForm = new fPrinterSelect();

			if (bPassed)
			{
				aForm.myClass = myClass;
				// Only the 9x11 paper option is offered, and it comes checked.
				aForm.rbPaper3Inch.Enabled = false;
				aForm.rbPaper9x55.Enabled = false;

				aForm.rbPaper9x11.Enabled = true;
				aForm.rbPaper9x11.Checked = true;

				if (aForm.ShowDialog() != DialogResult.OK)
				{
					bPassed = false;
					// An empty message marks a cancel, as opposed to an error.
					strErrorMessage = "";
				}
			}

			if (bPassed)
			{
				// เอา Branch ออกมา
				SqlConnection cn = new SqlConnection(myClass.ConnectionString);
				SqlCommand cm = cn.CreateCommand();
				SqlDataReader rd;
				int iField;
				// An explicit StandardPrintController prints without the status dialog that
				// WinForms adds by default.
				StandardPrintController p = new StandardPrintController();
				PrintDocument pd = new PrintDocument();
				// The printer is chosen by the name entered in the selection dialog.
				pd.PrinterSettings.PrinterName = aForm.cbPrinter.Text;      
				pd.PrintController = p;
				
				cn.Open();
				// Looks the branch up by the last search's number. If no row is found, for example
				// with 0 after an all-branch search, the three header strings keep their earlier
				// values, which start empty.
				cm.CommandText = "SELECT RTRIM(Branch.Name) AS 'Name',RTRIM(Branch.BranchName) AS 'BranchName',RTRIM(Branch.RDBranchName) AS 'RDBranchName' FROM Branch WHERE BranchNumber = " + m_lSearchBranchNumber.ToString();
				rd = cm.ExecuteReader();

				while (rd.Read())
				{
					iField = rd.GetOrdinal("Name");
					sShopName = rd.GetString(iField).TrimEnd();

					iField = rd.GetOrdinal("BranchName");
					sBranchName = rd.GetString(iField).TrimEnd();

					iField = rd.GetOrdinal("RDBranchName");
					// RDBranchName may be NULL, and is then stored as empty.
					if (!rd.IsDBNull(iField)){ sRDBranchName = rd.GetString(iField).TrimEnd(); }
					else { sRDBranchName = "";}
				}
				rd.Close();
				cn.Close();

				// Starts from the first selected product on page 1. The page handler resets
				// iCountLine again before drawing rows.
				iCountdtGKY11Row = 0;
				iCountLine = 1;
				iCountItem = 0;
				iCountPage = 1;

				if (aForm.rbPaper9x11.Checked)
				{
					// The page handler is attached only when this paper is checked, which the
					// dialog setup above makes the default.
					pd.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x11); 
				}

				try
				{
					// Errors from preview or printing are caught and shown as a warning.
					if (aForm.cbPrintPreview.Checked)
					{
						PrintPreviewDialog pp = new PrintPreviewDialog();
						pp.Document = pd;
						pp.WindowState = FormWindowState.Maximized;
						pp.ShowDialog();
					}
					else
					{
						pd.Print();
					}
				}
				catch(Exception ex)
				{
					bPassed = false;
					strErrorMessage = ex.Message;
				}
			}

			if (!bPassed)
			{
				// ถ้าเกิด pass เป็น false บางอย่าง ให้แสดงรายการ error ขึ้นมา
				if (strErrorMessage != "")
				{
					MessageBox.Show(strErrorMessage,"Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Draws one page. When PrintDataSet has no rows, it loads the next selected product:
		/// header values from dtGKY11, purchases into BuyDataSet and sale rows into PrintDataSet.
		/// It then draws the header block, the purchase line, the table header and up to 32 sale
		/// rows starting at iCountItem, with grid lines sized to the rows drawn. Finally it sets
		/// HasMorePages, either to continue the same product or to move to the next selected one.
		/// </summary>
		private void PD_PrintPage9x11(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
		{
			bool bPassed = true;
			float fPageWidth, fPageHeight;
			string strPrintText = "";
			System.Drawing.Pen aPen = new Pen(Color.Black, 1);
			long lTotalPages = 0;
			RectangleF RectPrint;
			// Number of sale rows per page.
			int iPageMax = 32;
			long lNumberCount = 0;
			DateTime dtBuyDate = System.DateTime.Now;
			decimal dNumber = 0;
			string strSUnit = "";
			string strCustomerName = "";

			// All layout below is in units of 1/901 of the visible width and 1/1101 of the height,
			// so x 450 sits at about half the page width whatever the printer's resolution.
			fPageWidth = (float)ev.Graphics.VisibleClipBounds.Width / 901;
			fPageHeight = (float)ev.Graphics.VisibleClipBounds.Height / 1101;

			// Empty means a new product starts. On that product's later pages the rows remain, so
			// the cached header values and BuyDataSet are reused without querying again.
			if (PrintDataSet.Tables["KY11D"].Rows.Count == 0)
			{
				System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
				System.Data.SqlClient.SqlCommand cm = cn.CreateCommand();

				// The product is picked by its position in SelectedItems.
				sProductName = System.Convert.ToString(dtGKY11.SelectedItems[iCountdtGKY11Row].GetRow().Cells["ProductName"].Value).TrimEnd();
				sLotNumber = System.Convert.ToString(dtGKY11.SelectedItems[iCountdtGKY11Row].GetRow().Cells["LotNumber"].Value).TrimEnd();
				sMainSupplier = System.Convert.ToString(dtGKY11.SelectedItems[iCountdtGKY11Row].GetRow().Cells["MainSupplier"].Value).TrimEnd();
				sSUnit = System.Convert.ToString(dtGKY11.SelectedItems[iCountdtGKY11Row].GetRow().Cells["SUnit"].Value).TrimEnd();
				lPN = System.Convert.ToInt32(dtGKY11.SelectedItems[iCountdtGKY11Row].GetRow().Cells["PN"].Value);

				try
				{
					cn.Open();


					// Purchases of the same PN and lot whose Buy.Status is NULL, summed per
					// supplier, date and unit, oldest first.
					cm.CommandText = ""
						+ "SELECT RTRIM(Supplier.Name) AS 'SupplierName',Buy.DateTime,SUM(BuyExpire.Number) AS 'Number',RTRIM(Product.SUnit) AS 'SUnit' "
						+ "FROM BuyExpire LEFT OUTER JOIN "
						+ "     Buy ON BuyExpire.BranchNumber = Buy.BranchNumber  AND BuyExpire.BuyNumber = Buy.BuyNumber LEFT OUTER JOIN "
						+ "     Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber LEFT OUTER JOIN  "
						+ "     Product ON BuyExpire.PN = Product.PN "
						+ "WHERE BuyExpire.PN = @PN AND BuyExpire.LotNumber = @LotNumber " 
						+ "     AND Buy.Status IS NULL  "
						+ "GROUP BY Supplier.Name,Buy.DateTime,Product.SUnit "
						+ "ORDER BY Buy.DateTime ASC";
					cm.Parameters.AddWithValue("@PN", lPN);
					cm.Parameters.AddWithValue("@LotNumber", sLotNumber);
					System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
					da.SelectCommand = cm;
					BuyDataSet.Clear();
					da.Fill(BuyDataSet,"Buy");
					da.Dispose();
					// The oldest purchase fills the received-from, quantity, unit and date fields.
					if (BuyDataSet.Tables["Buy"].Rows.Count > 0)
					{
						sSupplier = System.Convert.ToString(BuyDataSet.Tables["Buy"].Rows[0]["SupplierName"]).TrimEnd();
						dtBuyDocDate = System.Convert.ToDateTime(BuyDataSet.Tables["Buy"].Rows[0]["DateTime"]);
						dNumBuy = System.Convert.ToDecimal(BuyDataSet.Tables["Buy"].Rows[0]["Number"]);
						sBuySUnit = System.Convert.ToString(BuyDataSet.Tables["Buy"].Rows[0]["SUnit"]).TrimEnd();
					}
					else
					{
						sSupplier = "";
						dtBuyDocDate = System.DateTime.Now;
						dNumBuy = 0;
					}
					// Same detail query as ShowMoreDetail. The @PN and @LotNumber parameters
					// already on this command are reused.
					cm.CommandText = ""
						+ "SELECT Sell.DocNumber,Sell.DateTime,SUM(SellExpire.Number) AS 'Number',RTRIM(Product.SUnit) AS 'SUnit',RTRIM(Customer.Name) AS 'CustomerName' "
						+ "FROM SellExpire LEFT OUTER JOIN "
						+ "Product ON SellExpire.PN = Product.PN LEFT OUTER JOIN "
						+ "Sell ON SellExpire.BranchNumber = Sell.BranchNumber  AND SellExpire.SellNumber = Sell.SellNumber LEFT OUTER JOIN "
						+ "     KY11 ON SellExpire.PN = KY11.PN LEFT OUTER JOIN "
						+ "Customer ON Sell.CustomerNumber = Customer.CustomerNumber "
						+ "WHERE SellExpire.PN = @PN AND SellExpire.LotNumber = @LotNumber AND " + m_strWhereTextForKY11D
						+ " GROUP BY Sell.DocNumber,Sell.DateTime,Product.SUnit,Customer.Name "
						+ "ORDER BY Sell.DateTime ASC";
					da = new System.Data.SqlClient.SqlDataAdapter();
					da.SelectCommand = cm;
					PrintDataSet.Clear();
					da.Fill(PrintDataSet,"KY11D");
					da.Dispose();
				}
				catch (Exception ex)
				{
					bPassed = false;
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}		
	
				cn.Close();

				if (!bPassed)
				{
					// On a load error the form closes, and bPassed being false sends control to
					// the else at the end, which stops printing.
					Close();
				}
			}


			if (bPassed)
			{
				if (iPageMax != 0) 
				{
					// The page count rounds up. For example, 70 rows give 70 / 32 = 2 with
					// remainder 6, so 3 pages.
					lTotalPages = PrintDataSet.Tables["KY11D"].Rows.Count/iPageMax;
					if ((PrintDataSet.Tables["KY11D"].Rows.Count%iPageMax) > 0) {lTotalPages++;}
				}
				else
				{
					lTotalPages = 1;
				}

				strPrintText = "บัญชีการขายยาอันตราย เฉพาะรายการยาที่เลขาธิการคณะกรรมการอาหารและยากำหนด";
				RectPrint = new RectangleF(fPageWidth*1, fPageHeight*10, fPageWidth*899, fPageHeight*30);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontLargeB,sfCenter,1);
				strPrintText = "แบบ ข.ย. ๑๑";
				RectPrint = new RectangleF(fPageWidth*1, fPageHeight*10, fPageWidth*899, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal,sfRight,1);
				// RD Branch
				strPrintText = sShopName;
				// Prints "Shop (Branch)" when both names exist, otherwise whichever one is
				// present.
				if (sBranchName != "")
				{
					if (strPrintText != "")
					{
						strPrintText += " (" + sBranchName + ")";
					}
					else
					{
						strPrintText = sBranchName;
					}
				}
				RectPrint = new RectangleF(fPageWidth*1, fPageHeight*40, fPageWidth*899, fPageHeight*30);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontLarge,sfCenter,1);
				// Underline beneath the shop line, from x 200 to 700.
				ev.Graphics.DrawLine(aPen,fPageWidth*200,fPageHeight*70,fPageWidth*700,fPageHeight*70);

				strPrintText = "(ชื่อสถานที่ขายยา)";
				RectPrint = new RectangleF(fPageWidth*1, fPageHeight*70, fPageWidth*899, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);

				// เลขที่หน้า
				if (lTotalPages > 1)
				{
					// iCountPage restarts at 1 for each product, so numbering is per product.
					strPrintText = "หน้า " + iCountPage.ToString() + " / " + lTotalPages.ToString();
					ev.Graphics.DrawString(strPrintText, fFontNormal2, Brushes.Black, new RectangleF(fPageWidth*600, fPageHeight*70, fPageWidth*300, fPageHeight*70),sfRight);
				}

				strPrintText = "ชื่อยา";
				RectPrint = new RectangleF(fPageWidth*20, fPageHeight*95, fPageWidth*850, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfLeft,1);
				strPrintText = sProductName;
				RectPrint = new RectangleF(fPageWidth*70, fPageHeight*95, fPageWidth*810, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfLeft,1);
				ev.Graphics.DrawLine(aPen,fPageWidth*60,fPageHeight*120,fPageWidth*880,fPageHeight*120);

				strPrintText = "ชื่อผู้ผลิต / ผู้นำเข้า";
				RectPrint = new RectangleF(fPageWidth*20, fPageHeight*120, fPageWidth*800, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfLeft,1);
				strPrintText = sMainSupplier;
				RectPrint = new RectangleF(fPageWidth*135, fPageHeight*120, fPageWidth*230, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);
				ev.Graphics.DrawLine(aPen,fPageWidth*130,fPageHeight*145,fPageWidth*370,fPageHeight*145);

				strPrintText = "เลขที่หรืออักษรของครั้งที่ผลิต";
				RectPrint = new RectangleF(fPageWidth*370, fPageHeight*120, fPageWidth*400, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfLeft,1);
				strPrintText = sLotNumber;
				RectPrint = new RectangleF(fPageWidth*550, fPageHeight*120, fPageWidth*135, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);
				ev.Graphics.DrawLine(aPen,fPageWidth*545,fPageHeight*145,fPageWidth*690,fPageHeight*145);

				strPrintText = "ขนาดบรรจุ";
				RectPrint = new RectangleF(fPageWidth*690, fPageHeight*120, fPageWidth*180, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfLeft,1);
				strPrintText = sSUnit;
				RectPrint = new RectangleF(fPageWidth*765, fPageHeight*120, fPageWidth*115, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);
				ev.Graphics.DrawLine(aPen,fPageWidth*760,fPageHeight*145,fPageWidth*880,fPageHeight*145);

				strPrintText = "ได้มาจาก";
				RectPrint = new RectangleF(fPageWidth*20, fPageHeight*145, fPageWidth*800, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfLeft,1);
				strPrintText = sSupplier;
				RectPrint = new RectangleF(fPageWidth*85, fPageHeight*145, fPageWidth*285, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);
				ev.Graphics.DrawLine(aPen,fPageWidth*80,fPageHeight*170,fPageWidth*370,fPageHeight*170);

				strPrintText = "จำนวนรับ";
				RectPrint = new RectangleF(fPageWidth*370, fPageHeight*145, fPageWidth*410, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfLeft,1);
				// The received quantity and unit are drawn only when a purchase row was found.
				if (sSupplier != "")
				{
					// A whole number prints as "#,##0", so 1200 gives "1,200". Other values use
					// myClass's decimal format.
					if (myClass.IsInteger(dNumBuy))
					{
						strPrintText = dNumBuy.ToString("#,##0");
					}
					else
					{
						strPrintText = dNumBuy.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					}
					strPrintText = strPrintText + " " + sBuySUnit;
					RectPrint = new RectangleF(fPageWidth*440, fPageHeight*145, fPageWidth*210, fPageHeight*25);
					myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);
				}
				ev.Graphics.DrawLine(aPen,fPageWidth*435,fPageHeight*170,fPageWidth*650,fPageHeight*170);
				
				strPrintText = "วันที่รับ";
				RectPrint = new RectangleF(fPageWidth*650, fPageHeight*145, fPageWidth*230, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfLeft,1);
				if (sSupplier != "")
				{
					strPrintText = dtBuyDocDate.ToShortDateString();
					RectPrint = new RectangleF(fPageWidth*705, fPageHeight*145, fPageWidth*175, fPageHeight*25);
					myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);
				}
				ev.Graphics.DrawLine(aPen,fPageWidth*700,fPageHeight*170,fPageWidth*880,fPageHeight*170);

				// Every purchase after the first is appended to one line as "(supplier quantity
				// unit date)". For example, 3 purchase rows give two bracketed groups after the
				// heading text.
				if (BuyDataSet.Tables["Buy"].Rows.Count > 1)
				{
					// แสดงทั้งหมดที่ได้มาจาก
					strPrintText = "และได้มาจาก";

					for (int i=1; i<BuyDataSet.Tables["Buy"].Rows.Count; i++)
					{
						dNumber = System.Convert.ToDecimal(BuyDataSet.Tables["Buy"].Rows[i]["Number"]);
						
						strPrintText += " (";
						strPrintText = strPrintText + System.Convert.ToString(BuyDataSet.Tables["Buy"].Rows[i]["SupplierName"]).TrimEnd() + " ";

						if (myClass.IsInteger(dNumber))
						{
							strPrintText += dNumber.ToString("#,##0");
						}
						else
						{
							strPrintText += dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						}
						strPrintText = strPrintText + " " + System.Convert.ToString(BuyDataSet.Tables["Buy"].Rows[i]["SUnit"]).TrimEnd();
						strPrintText = strPrintText + " " + System.Convert.ToDateTime(BuyDataSet.Tables["Buy"].Rows[i]["DateTime"]).ToShortDateString();
						strPrintText += ")";
					}
					RectPrint = new RectangleF(fPageWidth*20, fPageHeight*170, fPageWidth*860, fPageHeight*25);
					myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfLeft,1);
				}


				// Column headings start at x 20, 100, 220, 420, 620 and 750, matching the vertical
				// lines drawn after the rows.
				strPrintText = "ลำดับที่";
				RectPrint = new RectangleF(fPageWidth*20, fPageHeight*200, fPageWidth*80, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);
				strPrintText = "วัน เดือน ปี";
				RectPrint = new RectangleF(fPageWidth*100, fPageHeight*200, fPageWidth*120, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);
				strPrintText = "ที่ขาย";
				RectPrint = new RectangleF(fPageWidth*100, fPageHeight*220, fPageWidth*120, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);
				strPrintText = "จำนวน / ปริมาณที่ขาย";
				RectPrint = new RectangleF(fPageWidth*220, fPageHeight*200, fPageWidth*200, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);
				strPrintText = "ชื่อ สกุล ผู้ซื้อ";
				RectPrint = new RectangleF(fPageWidth*420, fPageHeight*200, fPageWidth*200, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);
				strPrintText = "ลายมือชื่อ";
				RectPrint = new RectangleF(fPageWidth*620, fPageHeight*200, fPageWidth*130, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);
				strPrintText = "ผู้มีหน้าที่ปฏิบัติการ";
				RectPrint = new RectangleF(fPageWidth*620, fPageHeight*220, fPageWidth*130, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);
				strPrintText = "หมายเหตุ";
				RectPrint = new RectangleF(fPageWidth*750, fPageHeight*200, fPageWidth*120, fPageHeight*25);
				myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);


				bPassed = true;
				// Sale rows start at y 245 and step down 25 units each.
				iCountLine = 0;
				while (iCountItem < PrintDataSet.Tables["KY11D"].Rows.Count && bPassed)
				{
					// เก็บค่า
					lNumberCount = iCountItem+1;
					dtBuyDate = System.Convert.ToDateTime(PrintDataSet.Tables["KY11D"].Rows[iCountItem]["DateTime"]);
					dNumber = System.Convert.ToDecimal(PrintDataSet.Tables["KY11D"].Rows[iCountItem]["Number"]);
					strSUnit = System.Convert.ToString(PrintDataSet.Tables["KY11D"].Rows[iCountItem]["SUnit"]).TrimEnd();
					strCustomerName = System.Convert.ToString(PrintDataSet.Tables["KY11D"].Rows[iCountItem]["CustomerName"]).TrimEnd();

					strPrintText = lNumberCount.ToString();
					RectPrint = new RectangleF(fPageWidth*20, fPageHeight*(245 + (iCountLine*25)),fPageWidth*75, fPageHeight*25);
					myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfRight,1);

					strPrintText = dtBuyDate.ToShortDateString();
					RectPrint = new RectangleF(fPageWidth*100, fPageHeight*(245 + (iCountLine*25)),fPageWidth*120, fPageHeight*25);
					myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfCenter,1);

					if (myClass.IsInteger(dNumber))
					{
						strPrintText = dNumber.ToString("#,##0");
					}
					else
					{
						strPrintText = dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					}
					// The quantity is right-aligned in the 220–335 band, and the unit follows at x
					// 340 within the same column.
					RectPrint = new RectangleF(fPageWidth*220, fPageHeight*(245 + (iCountLine*25)),fPageWidth*115, fPageHeight*25);
					myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfRight,1);

					strPrintText = strSUnit;
					RectPrint = new RectangleF(fPageWidth*340, fPageHeight*(245 + (iCountLine*25)),fPageWidth*80, fPageHeight*25);
					myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfLeft,1);

					strPrintText = strCustomerName;
					RectPrint = new RectangleF(fPageWidth*425, fPageHeight*(245 + (iCountLine*25)),fPageWidth*195, fPageHeight*25);
					myClass.myDrawString(ev.Graphics,RectPrint,strPrintText,fFontNormal2,sfLeft,1);

					// update
					iCountItem++;
					// After the row in slot 31 the loop stops with iCountLine 32. The bottom line
					// then falls at 245 + 32 × 25 = 1045 units.
					if (iCountLine < iPageMax-1) 
					{
						iCountLine++;
					}
					else
					{
						bPassed = false;
						iCountLine++;
					}
				}

				// เส้น ตาราง
				ev.Graphics.DrawLine(aPen,fPageWidth*20,fPageHeight*200,fPageWidth*880,fPageHeight*200);
				ev.Graphics.DrawLine(aPen,fPageWidth*20,fPageHeight*245,fPageWidth*880,fPageHeight*245);
				// The bottom border and every vertical line end at the last used slot, so a short
				// page gets a short table.
				ev.Graphics.DrawLine(aPen,fPageWidth*20,fPageHeight*(245+iCountLine*25),fPageWidth*880,fPageHeight*(245+iCountLine*25));
				ev.Graphics.DrawLine(aPen,fPageWidth*20,fPageHeight*200,fPageWidth*20,fPageHeight*(245+iCountLine*25));
				ev.Graphics.DrawLine(aPen,fPageWidth*100,fPageHeight*200,fPageWidth*100,fPageHeight*(245+iCountLine*25));
				ev.Graphics.DrawLine(aPen,fPageWidth*220,fPageHeight*200,fPageWidth*220,fPageHeight*(245+iCountLine*25));
				ev.Graphics.DrawLine(aPen,fPageWidth*420,fPageHeight*200,fPageWidth*420,fPageHeight*(245+iCountLine*25));
				ev.Graphics.DrawLine(aPen,fPageWidth*620,fPageHeight*200,fPageWidth*620,fPageHeight*(245+iCountLine*25));
				ev.Graphics.DrawLine(aPen,fPageWidth*750,fPageHeight*200,fPageWidth*750,fPageHeight*(245+iCountLine*25));
				ev.Graphics.DrawLine(aPen,fPageWidth*880,fPageHeight*200,fPageWidth*880,fPageHeight*(245+iCountLine*25));

				// True when this product's rows are used up, including a product with no sale rows
				// at all.
				if (iCountItem >= PrintDataSet.Tables["KY11D"].Rows.Count)
				{
					// More selected products remain, so the next page starts the next one from
					// page 1.
					if (iCountdtGKY11Row < dtGKY11.SelectedItems.Count-1)
					{
						// Data ที่เลือกไว้ยังไม่พิมพ์หมด
						ev.HasMorePages = true;
						iCountLine = 0;
						iCountPage = 1;
						iCountdtGKY11Row++;
						iCountItem = 0;
						// Emptying the rows makes the next call load the next product.
						PrintDataSet.Tables["KY11D"].Rows.Clear();
					}
					else
					{
						// พิมพ์หมดแล้ว
						ev.HasMorePages = false;
						iCountLine = 0;
						iCountPage = 1;
						// Counters are reset so the document can be rendered again from the first
						// product, as a preview followed by printing needs.
						iCountdtGKY11Row = 0;
						iCountItem = 0;
						PrintDataSet.Tables["KY11D"].Rows.Clear();
					}
				}
				else
				{
					// Data ที่เลือกไว้ยังไม่พิมพ์หมด
					iCountPage++;
					// The same product continues on the next page from iCountItem.
					ev.HasMorePages = true;
				}
			}
			else
			{
				// Ends the document when loading the product failed.
				ev.HasMorePages = false;
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes only the designer container; the Load-created fonts are not part of it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lbSearchCondition = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtGKY11D = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.lbKY11Detail = new System.Windows.Forms.Label();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.btAdd = new System.Windows.Forms.Button();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtGKY11 = new Janus.Windows.GridEX.GridEX();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGKY11D)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGKY11)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSearchCondition
            // 
            this.lbSearchCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSearchCondition.BackColor = System.Drawing.Color.Transparent;
            this.lbSearchCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbSearchCondition.ForeColor = System.Drawing.Color.Black;
            this.lbSearchCondition.Location = new System.Drawing.Point(460, 59);
            this.lbSearchCondition.Name = "lbSearchCondition";
            this.lbSearchCondition.Size = new System.Drawing.Size(442, 19);
            this.lbSearchCondition.TabIndex = 8;
            this.lbSearchCondition.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(12, 472);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(379, 31);
            this.label3.TabIndex = 16;
            this.label3.Text = "โปรแกรมจะแสดงเฉพาะสินค้าที่มีการขาย และมี Lot Number เท่านั้น";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems2.Location = new System.Drawing.Point(908, 274);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(88, 18);
            this.lbNumberItems2.TabIndex = 13;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGKY11D
            // 
            this.dtGKY11D.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGKY11D.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGKY11D.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGKY11D.AutoEdit = true;
            this.dtGKY11D.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGKY11D.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataAndHeaderText;
            this.dtGKY11D.ContextMenuStrip = this.ctMenuStrip;
            this.dtGKY11D.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGKY11D.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtGKY11D.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGKY11D.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGKY11D.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGKY11D.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGKY11D.GroupByBoxVisible = false;
            this.dtGKY11D.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGKY11D.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGKY11D.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGKY11D.Location = new System.Drawing.Point(12, 294);
            this.dtGKY11D.Name = "dtGKY11D";
            this.dtGKY11D.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGKY11D.Size = new System.Drawing.Size(984, 172);
            this.dtGKY11D.TabIndex = 15;
            this.dtGKY11D.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(958, 1);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 18;
            this.tbCopy.Visible = false;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(908, 60);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(88, 18);
            this.lbNumberItems.TabIndex = 7;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dpStartDate
            // 
            this.dpStartDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartDate.CustomFormat = "dd/MM/yyyy";
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartDate.Location = new System.Drawing.Point(12, 24);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(128, 22);
            this.dpStartDate.TabIndex = 1;
            this.dpStartDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartDate_KeyPress);
            // 
            // lbStartDate
            // 
            this.lbStartDate.BackColor = System.Drawing.Color.Transparent;
            this.lbStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbStartDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbStartDate.Location = new System.Drawing.Point(12, 8);
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.Size = new System.Drawing.Size(128, 16);
            this.lbStartDate.TabIndex = 0;
            this.lbStartDate.Text = "Sta&rt Date (จากวันที่)";
            this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbKY11Detail
            // 
            this.lbKY11Detail.BackColor = System.Drawing.Color.Transparent;
            this.lbKY11Detail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbKY11Detail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbKY11Detail.Location = new System.Drawing.Point(12, 55);
            this.lbKY11Detail.Name = "lbKY11Detail";
            this.lbKY11Detail.Size = new System.Drawing.Size(442, 23);
            this.lbKY11Detail.TabIndex = 9;
            this.lbKY11Detail.Text = "รายการขายยาอันตราย เฉพาะรายการยาที่เลขาธิการคณะกรรมการอาหารและย" +
                "ากำหนด";
            this.lbKY11Detail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbEndDate
            // 
            this.lbEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lbEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbEndDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbEndDate.Location = new System.Drawing.Point(146, 8);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new System.Drawing.Size(131, 16);
            this.lbEndDate.TabIndex = 2;
            this.lbEndDate.Text = "E&nd Date (ถึงวันที่)";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAdd.BackColor = System.Drawing.Color.Khaki;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btAdd.Location = new System.Drawing.Point(696, 21);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(300, 32);
            this.btAdd.TabIndex = 6;
            this.btAdd.Text = "Assi&gn Product (กำหนดสินค้าที่ให้แสดงใน ข.ย. 11)";
            this.btAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // cbBranchName
            // 
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchName.Location = new System.Drawing.Point(283, 24);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(276, 24);
            this.cbBranchName.TabIndex = 5;
            this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
            // 
            // dpEndDate
            // 
            this.dpEndDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndDate.CustomFormat = "dd/MM/yyyy";
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.Location = new System.Drawing.Point(146, 24);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(131, 22);
            this.dpEndDate.TabIndex = 3;
            this.dpEndDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndDate_KeyPress);
            // 
            // dtGKY11
            // 
            this.dtGKY11.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGKY11.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGKY11.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGKY11.AutoEdit = true;
            this.dtGKY11.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGKY11.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataAndHeaderText;
            this.dtGKY11.ContextMenuStrip = this.ctMenuStrip;
            this.dtGKY11.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGKY11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtGKY11.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGKY11.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGKY11.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGKY11.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGKY11.GroupByBoxVisible = false;
            this.dtGKY11.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGKY11.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGKY11.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGKY11.Location = new System.Drawing.Point(12, 81);
            this.dtGKY11.Name = "dtGKY11";
            this.dtGKY11.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGKY11.Size = new System.Drawing.Size(984, 154);
            this.dtGKY11.TabIndex = 10;
            this.dtGKY11.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.dtGKY11.SelectionChanged += new System.EventHandler(this.dtGKY11_SelectionChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(283, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(276, 19);
            this.label1.TabIndex = 4;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(12, 269);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(251, 23);
            this.label2.TabIndex = 14;
            this.label2.Text = "More Detail (รายละเอียดเพิ่มเติม)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(890, 472);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(106, 32);
            this.btCancel.TabIndex = 17;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btPrint
            // 
            this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPrint.BackColor = System.Drawing.Color.PaleTurquoise;
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btPrint.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrint.Location = new System.Drawing.Point(12, 235);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(172, 32);
            this.btPrint.TabIndex = 11;
            this.btPrint.Text = "&Print (พิมพ์ใบ ข.ย. 11)";
            this.btPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(850, 235);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(146, 32);
            this.btSearch.TabIndex = 12;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // fReportKY11
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Thistle;
            this.ClientSize = new System.Drawing.Size(1008, 512);
            this.Controls.Add(this.lbSearchCondition);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.dtGKY11D);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.lbKY11Detail);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.dtGKY11);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "fReportKY11";
            this.ShowInTaskbar = false;
            this.Text = "บัญชีการขายยาอันตราย (ข.ย.11)";
            this.Load += new System.EventHandler(this.fReportKY11_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGKY11D)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGKY11)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
