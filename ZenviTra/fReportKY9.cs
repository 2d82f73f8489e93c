/*
 * Loads lot-numbered purchase lines into a shared DataSet, shows them in a Janus grid and prints
 * them as the ข.ย. 9 ledger. On load, a TOP 1 query gives the grid its columns, GetAllBranch fills
 * the branch list, and permissions decide whether the branch can be changed and rows copied.
 * btSearchClick builds the SQL from the dates and the branch, refills the KY9 table, reapplies the
 * grid formats and records the searched branch. PrintReport reads that branch's header, resets the
 * page counters and starts a PrintDocument. Its PD_PrintPage9x11 handler walks the same table by
 * row index and clears it after a real print.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Text;

namespace ZenviTra
{
	/// <summary>
	/// Screen for the drug purchase ledger form (ข.ย. 9). It lists lot-numbered purchases of the
	/// products assigned through the Assign Product dialog, for a date range and branch, and prints
	/// them 36 rows per page.
	/// </summary>
	public class fReportKY9 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set by the caller before the form loads. Load, searching and printing all read
		/// its connection string, branch number, permissions, number formats and drawing helper.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Passed unchanged to the Assign Product dialog and not read anywhere else here.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// Holds the single table "KY9" that the grid is bound to and that the print handler reads
		/// by row index. Printing therefore follows the order in which the table was filled (date,
		/// then product name), not any sort applied in the grid.
		/// </summary>
		public DataSet KY9DataSet = new DataSet();
		/// <summary>
		/// Branch filter of the last search: 0 for all branches, otherwise the number parsed from
		/// the combo text. PrintReport uses it for the header, so it reflects the last search, not
		/// the current combo selection.
		/// </summary>
		private long m_lSearchBranchNumber = 0;
		private System.Windows.Forms.Label lbSearchCondition;
		private System.Windows.Forms.Label label3;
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
		private System.Windows.Forms.Label lbKY10Detail;
		private System.Windows.Forms.Label lbEndDate;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.ComboBox cbBranchName;
		private System.Windows.Forms.DateTimePicker dpEndDate;
		public Janus.Windows.GridEX.GridEX dtGKY9;
		private System.Windows.Forms.Label label1;
		// for print
		private Font fFontLarge;
		private Font fFontLargeB;
		private Font fFontNormal;
		private Font fFontNormal2;
		private Font fFontNormalB;
		private Font fFontSmall;
		private Font fFontSmallB;
		/// <summary>
		/// Alignments are set in Load. The print handler passes these to myDrawString for left,
		/// right and centred cells.
		/// </summary>
		private StringFormat sfLeft = new StringFormat();
		private StringFormat sfRight = new StringFormat();
		private StringFormat sfCenter = new StringFormat();
		private Font fFontNormal2StrikeOut = null;
		private DateTime dtPrintDate = DateTime.Now;
		/// <summary>
		/// Print cursors shared across PrintPage events. iCountPage is the page being drawn,
		/// iCountItem the next table row to print and iCountLine the row slot on the current page.
		/// </summary>
		private int iCountPage = 0;
		private int iCountLine = 0;
		private int iCountItem = 0;
		/// <summary>
		/// Header texts filled by PrintReport. sShopName and sBranchName are combined into the name
		/// line under the title.
		/// </summary>
		public string sShopName = "";
		public string sBranchName = "";
		public string sRDBranchName = "";

		/// <summary>
		/// Both stay false until a successful load sets them from myClass.GetAccessLevelAllow.
		/// </summary>
		private bool m_bCanCopyGridDataToClipboard = false;
		private bool m_bCanViewOtherBranchReport = false;
		private System.ComponentModel.IContainer components = null;

		public fReportKY9()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Sets up print formats and fonts, sets the default dates and fills the branch list. It
		/// then binds the grid to an empty table so its columns exist before any search, and
		/// applies permissions, or shows the error and closes.
		/// </summary>
		private void fReportKY9_Load(object sender, System.EventArgs e)
		{
			SqlConnection myConnection  = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataAdapter myDataAdapter;
			// bCompleted and sSQL record a failure in the try block. sSQL carries the exception
			// message, not SQL text.
			bool bCompleted = true;
			string sSQL = "";
			DateTime dtDate = DateTime.Now;

			sfLeft.Alignment = StringAlignment.Near;
			sfRight.Alignment = StringAlignment.Far;
			sfCenter.Alignment = StringAlignment.Center;

			fFontNormal = new Font("AngsanaUPC",16);
			fFontNormal2 = new Font("AngsanaUPC",14);
			fFontNormal2StrikeOut = new Font("AngsanaUPC",14,FontStyle.Strikeout);
			fFontNormalB = new Font("AngsanaUPC",16,FontStyle.Bold);
			fFontSmall = new Font("AngsanaUPC",12);
			fFontSmallB = new Font("AngsanaUPC",12,FontStyle.Bold);
			fFontLarge = new Font("AngsanaUPC",18);
			fFontLargeB = new Font("AngsanaUPC",18,FontStyle.Bold);

			this.Cursor = Cursors.WaitCursor;

			// The default range runs from the first day of the current month to today.
			dpStartDate.Value = new DateTime(dtDate.Year,dtDate.Month,1);
			dpEndDate.Value = dtDate;

			// Runs outside the try block, so a failure here is not reported through the message
			// box below.
			GetAllBranch();

			try{
				// Uses the same columns and aliases as the search query, so the captions and the
				// hidden column set up here match what btSearchClick rebuilds.
				myCommand.CommandText = "SELECT TOP 1 BuyExpire.BranchNumber,"; 
				myCommand.CommandText += "RTRIM(Branch.BranchName) AS 'BranchName',Buy.DateTime AS 'DocDate',Buy.DocNumber,RTRIM(Supplier.Name) AS 'SupplierName',BuyExpire.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(BuyExpire.LotNumber) AS 'LotNumber',BuyExpire.Number,RTRIM(Product.SUnit) AS 'SUnit' ";
				myCommand.CommandText += "FROM BuyExpire ";
				myCommand.CommandText += "LEFT OUTER JOIN Branch ON BuyExpire.BranchNumber = Branch.BranchNumber ";
				myCommand.CommandText += "LEFT OUTER JOIN Buy ON BuyExpire.BranchNumber = Buy.BranchNumber ";
				myCommand.CommandText += " AND BuyExpire.BuyNumber = Buy.BuyNumber ";
				myCommand.CommandText += "LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber ";
				myCommand.CommandText += "LEFT OUTER JOIN Product ON BuyExpire.PN = Product.PN ";
					
				myDataAdapter = new SqlDataAdapter();
				myDataAdapter.SelectCommand = myCommand;
				KY9DataSet.Clear();
				// Fill opens and closes the connection itself, so the connection is never opened
				// here. TOP 1 only fetches the column schema.
				myDataAdapter.Fill(KY9DataSet,"KY9");
				myDataAdapter.Dispose();

				// The rows are cleared so the grid starts empty but already has its columns,
				// captions and formats.
				KY9DataSet.Tables["KY9"].Rows.Clear();
				// RetrieveStructure must follow the binding and precede the formatting calls,
				// because those calls address RootTable columns by name.
				dtGKY9.SetDataBinding(KY9DataSet,"KY9");
				dtGKY9.RetrieveStructure();
				ChangeGridFormatKY9();
				ChangeColumnCaptionKY9();
				HideGridColumnKY9();
				dtGKY9.AutoSizeColumns();
			}
			catch(Exception err){
				bCompleted = false;
				sSQL = err.Message;
			}

			myConnection.Close();
			this.Cursor = Cursors.Default;

			if(bCompleted){
				// Permissions are read only after a successful load. Without ViewOtherBranchReport
				// the branch box stays locked on the login branch that GetAllBranch preselected.
				m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");
				m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
				if(!m_bCanCopyGridDataToClipboard){
					// Only the copy item is disabled. Select All Rows stays available.
					ctCopy.Enabled = false;
				}
				if(m_bCanViewOtherBranchReport){
					cbBranchName.Enabled = true;
				}else{
					cbBranchName.Enabled = false;
				}
			}else{
				MessageBox.Show(sSQL,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// A failed schema query closes the form during Load, so it never stays open with a
				// grid that has no columns.
				this.Close();
			}
			WindowState = FormWindowState.Maximized;
		}

		/// <summary>
		/// Escape closes the form from whichever control has focus.
		/// </summary>
		protected override bool ProcessCmdKey( ref Message msg, Keys keyData ) 
		{
			// Compares the raw key code in the message with Escape. Modifier keys are not part of
			// that code, so Escape closes the form with or without them.
			if(msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				this.Close();
			return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Fills cbBranchName with the all-branches entry, then one entry per Branch row in
		/// branch-number order, and selects the login branch. If no row matches
		/// myClass.BranchNumber, nothing is selected (index -1). btSearchClick then sees empty text
		/// and falls back to myClass.BranchNumber.
		/// </summary>
		private void GetAllBranch()
		{
			int i = 0;
			SqlConnection myConnection  = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();

			myConnection.Open();
			myCommand.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
			SqlDataReader myDataReader4;
			myDataReader4 = myCommand.ExecuteReader();
			// Index 0 is always the all-branches entry. btSearchClick treats index 0 as no branch
			// filter.
			cbBranchName.Items.Insert(i,"ทุกสาขา");
			i++;
			while(myDataReader4.Read())
			{
				// Each entry's text is "number - name". btSearchClick reads the branch number back
				// as the text before the first space.
				cbBranchName.Items.Insert(i,myDataReader4.GetInt32(0).ToString() + " - " + myDataReader4.GetString(1).TrimEnd());
				if(myDataReader4.GetInt32(0) == myClass.BranchNumber)
				{
					cbBranchName.SelectedIndex = i;
				}
				i++;
			}
			myDataReader4.Close();
			myConnection.Close();
		}

		/// <summary>
		/// Picks a display format and alignment for each column from its .NET data type. Whole
		/// numbers get N0, right-aligned; decimals get the application's decimal format; dates get
		/// day, full month name and year, centred. Other types keep the grid defaults.
		/// </summary>
		private void ChangeGridFormatKY9()
		{
			Type myData;
			foreach(DataColumn myDataColumn in KY9DataSet.Tables["KY9"].Columns){
				myData = myDataColumn.DataType;

				// Formats are chosen by the column's data type, so a type change in the query
				// changes how the column is shown.
				if(myData == System.Type.GetType("System.Int16") || myData == System.Type.GetType("System.Int32") || myData == System.Type.GetType("System.Int64"))
				{
					dtGKY9.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
					dtGKY9.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}else if(myData == System.Type.GetType("System.Decimal"))
				{
					dtGKY9.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGKY9.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}else if(myData == System.Type.GetType("System.DateTime"))
				{
					dtGKY9.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy";
					dtGKY9.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// These column keys must match the aliases in both SELECT statements.
		/// </summary>
		private void ChangeColumnCaptionKY9()
		{
			dtGKY9.RootTable.Columns["BranchName"].Caption="Branch (สาขา)";
			dtGKY9.RootTable.Columns["DocDate"].Caption="วันที่ซื้อ";
			dtGKY9.RootTable.Columns["DocNumber"].Caption="เลขที่เอกสาร";
			dtGKY9.RootTable.Columns["SupplierName"].Caption="Supplier (ผู้ขาย)";
			dtGKY9.RootTable.Columns["PN"].Caption="Product ID";
			dtGKY9.RootTable.Columns["ProductName"].Caption="Product Name (ชื่อยา)";
			dtGKY9.RootTable.Columns["LotNumber"].Caption="Lot Number";
			dtGKY9.RootTable.Columns["Number"].Caption="จำนวน";
			dtGKY9.RootTable.Columns["SUnit"].Caption="หน่วย";
		}

		private void SetColumnColorKY9()
		{
		}

		private void HideGridColumnKY9()
		{
			// BranchNumber stays in the data for filtering but is hidden from the grid.
			dtGKY9.RootTable.Columns["BranchNumber"].Visible = false;
		}

		/// <summary>
		/// Opens the assignment dialog modally. The grid is not reloaded afterwards, so a new
		/// search is needed to see the effect of changes.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			fAssignProductKY9 myfAssignProductKY9 = new fAssignProductKY9();
			myfAssignProductKY9.lLoginONumber = lLoginONumber;
			myfAssignProductKY9.myClass = myClass;
			myfAssignProductKY9.ShowDialog();
		}

		private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter moves focus through start date, end date and branch, then back to the start
			// date. The branch box is skipped when it is disabled.
			if(e.KeyChar == '\r')
			{
				dpEndDate.Focus();
			}
		}

		private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(cbBranchName.Enabled)
				{
					cbBranchName.Focus();
				}else{
					dpStartDate.Focus();
				}
			}
		}

		private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				dpStartDate.Focus();
			}
		}

		private void btSearch_Click(object sender, System.EventArgs e)
		{
			btSearchClick();
		}

		/// <summary>
		/// Moving focus off the focused date picker and back makes it commit a date that is still
		/// being typed. Value read afterwards then matches what is shown.
		/// </summary>
		private void MakeTrueValue()
		{
			// make trap focus on other object to trap validate
			if(dpStartDate.Focused)
			{
				btSearch.Focus();
				dpStartDate.Focus();
			}else if(dpEndDate.Focused)
			{
				btSearch.Focus();
				dpEndDate.Focus();
			}
		}

		/// <summary>
		/// Builds the WHERE clause from the date range, the status and assignment conditions and an
		/// optional branch. It runs the grouped query into the shared KY9 table, rebinds the grid
		/// and shows the row count. Errors are collected and shown in one message box after the
		/// cursor is restored.
		/// </summary>
		private void btSearchClick()
		{
			SqlConnection myConnection  = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataAdapter myDataAdapter;
			string sSearch="";
			string sWhere = "";
			Int32 iLength = 0;
			long lBranchNumber=0;
			bool bCompleted = true;
			string sSQLErrorMessage="";

			// Must run before the date pickers are read below.
			MakeTrueValue();

			this.Cursor = Cursors.WaitCursor;

			// The date literals are built as month-day-year from DateTime parts, which are
			// Gregorian whatever the display culture. For example, 5 March 2024 becomes '3-5-2024
			// 00:00:00.00'. The server must read the literal as month-day-year. The end bound of
			// 23:59:59.99 takes in the whole end day.
			sSearch = "(Buy.DateTime>='"+dpStartDate.Value.Month.ToString()+"-"+dpStartDate.Value.Day.ToString()+"-"+dpStartDate.Value.Year.ToString()+" 00:00:00.00'"+
				" AND Buy.DateTime<='"+dpEndDate.Value.Month.ToString()+"-"+dpEndDate.Value.Day.ToString()+"-"+dpEndDate.Value.Year.ToString()+ " 23:59:59.99')  AND Buy.Status IS NULL "+
				" AND KY9.PN > 0 ";

			// Reset on every search, so switching back to all branches is seen by PrintReport.
			m_lSearchBranchNumber = 0;
			// Index 0 (all branches) leaves m_lSearchBranchNumber at 0.
			if(cbBranchName.SelectedIndex != 0)
			{
				// selected a specific branch
				iLength = 0;
				sWhere = "";
				// Takes the text before the first space. For example, "12 - Central" gives "12".
				while(iLength < cbBranchName.Text.Length)
				{
					if(cbBranchName.Text[iLength] == ' ')
					{
						sWhere = cbBranchName.Text.Remove(iLength,cbBranchName.Text.Length-iLength);
						iLength = cbBranchName.Text.Length;
					}
					iLength++;
				}
				// If the text has no space, as when nothing is selected and the text is empty, the
				// login branch is used.
				lBranchNumber = (sWhere != "") ? Convert.ToInt32(sWhere) : Convert.ToInt64(myClass.BranchNumber);
				if(sSearch != "")
				{
					sSearch += " AND ";
				}
				sSearch +=  "BuyExpire.BranchNumber = "+ lBranchNumber;
				m_lSearchBranchNumber = lBranchNumber;
			}

			// ToShortDateString follows the current culture here, unlike the month-day-year
			// literals in the query.
			lbSearchCondition.Text = "ค้นตั้งแต่วันที่ "+dpStartDate.Value.ToShortDateString()+" ถึง "+ dpEndDate.Value.ToShortDateString()+" (สาขา "+cbBranchName.Text+")";

			myCommand.CommandText = "SELECT BuyExpire.BranchNumber,";
			// Number is summed here, while the load query takes it raw. Both queries use the same
			// alias, so the grid setup is shared.
			myCommand.CommandText += "RTRIM(Branch.BranchName) AS 'BranchName',Buy.DateTime AS 'DocDate',Buy.DocNumber,RTRIM(Supplier.Name) AS 'SupplierName',BuyExpire.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(BuyExpire.LotNumber) AS 'LotNumber',SUM(BuyExpire.Number) AS 'Number',RTRIM(Product.SUnit) AS 'SUnit' ";
			myCommand.CommandText += "FROM BuyExpire ";
			myCommand.CommandText += "LEFT OUTER JOIN Branch ON BuyExpire.BranchNumber = Branch.BranchNumber ";
			myCommand.CommandText += "LEFT OUTER JOIN Buy ON BuyExpire.BranchNumber = Buy.BranchNumber ";
			myCommand.CommandText += " AND BuyExpire.BuyNumber = Buy.BuyNumber ";
			myCommand.CommandText += "LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber ";
			myCommand.CommandText += "LEFT OUTER JOIN Product ON BuyExpire.PN = Product.PN ";
			// With the KY9.PN > 0 condition in sSearch, rows without a matching KY9 entry have
			// NULL KY9.PN and are dropped. Only products listed in KY9 appear. A PN listed twice
			// in KY9 would double its summed Number.
			myCommand.CommandText += "LEFT OUTER JOIN KY9 ON BuyExpire.PN = KY9.PN ";

			// sSearch is always set above, so the WHERE clause is always added. Buy.Status IS NULL
			// keeps only purchases with no status. BuyExpire rows without a matching Buy row fail
			// the date test because Buy.DateTime is NULL.
			if (sSearch!="")
			{
				myCommand.CommandText = myCommand.CommandText + " WHERE " + sSearch;
			}

			// Grouping sums Number for each branch, document, product and lot. Several lot rows of
			// one purchase therefore show as one line.
			myCommand.CommandText +=" GROUP BY BuyExpire.BranchNumber,Branch.BranchName,Buy.DateTime,Buy.DocNumber,Supplier.Name,BuyExpire.PN,Product.Name,BuyExpire.LotNumber,Product.SUnit ";
			// The printed ledger follows this order: purchase date, then product name.
			myCommand.CommandText +=" ORDER BY DocDate ASC, ProductName ASC";

			if(bCompleted){
				try{
					// The connection is opened first, so Fill leaves it open, and the Close below
					// runs on both the success path and the failure path.
					myConnection.Open();
		
					myDataAdapter = new SqlDataAdapter();
					myDataAdapter.SelectCommand = myCommand;

					// Without clearing, Fill would add the new rows to those of the previous
					// search.
					KY9DataSet.Clear();
					myDataAdapter.Fill(KY9DataSet,"KY9");
					myDataAdapter.Dispose();

					// Rebinding and RetrieveStructure rebuild the columns, so formats, captions
					// and hiding must be applied again after every bind.
					dtGKY9.SetDataBinding(KY9DataSet,"KY9");
					dtGKY9.RetrieveStructure();
					ChangeGridFormatKY9();
					ChangeColumnCaptionKY9();
					HideGridColumnKY9();
					dtGKY9.AutoSizeColumns();

					lbNumberItems.Text = dtGKY9.RowCount.ToString()+" รายการ";
				}catch(Exception err){
					bCompleted = false;
					sSQLErrorMessage = err.Message;
				}
			}
			myConnection.Close();
			this.Cursor = Cursors.Default;
			if(!bCompleted){
				MessageBox.Show(sSQLErrorMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// ctCopy is disabled at load when CopyGridDataToClipboard is not allowed, so this handler
		/// only runs with that permission.
		/// </summary>
		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			// The grid text reaches the clipboard through the hidden tbCopy text box.
			tbCopy.Text = dtGKY9.GetClipString();
			tbCopy.SelectAll();
			tbCopy.Copy(); 
		}

		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			// The selection is cleared first so that each row is added exactly once.
			dtGKY9.SelectedItems.Clear();
			// Adds row positions 0 to RowCount - 1, covering every grid row.
			for(int i=0;i<dtGKY9.RowCount;i++)
			{
				dtGKY9.SelectedItems.Add(i);
			}
		}

		// BEGIN PRINT SECTION =====================================================================================

		private void btPrint_Click(object sender, System.EventArgs e)
		{
			// Printing needs at least one row. After a finished print the rows are cleared, so a
			// new search is needed.
			if(dtGKY9.RowCount > 0)
			{
				PrintReport();
			}else{
				MessageBox.Show("ไม่สามารถพิมพ์ได้ เนื่องจากไม่มีรายการในตาราง !","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Asks for a printer and whether to preview, then reads the header names for the searched
		/// branch. It resets the print cursors, attaches the page handler and either previews or
		/// prints. Errors are shown only when they carry a message.
		/// </summary>
		private void PrintReport()
		{
			// bCompleted false with an empty message marks a cancelled printer dialog, which ends
			// without any message box.
			bool bCompleted=true;
			string sSQLErrorMessage="";

			fPrinterSelect myfPrinterSelect = new fPrinterSelect();

			if(bCompleted){
				// Select printer
				myfPrinterSelect.myClass = myClass;
				// Only 9x11 paper is offered, and only its page handler is attached below.
				myfPrinterSelect.rbPaper3Inch.Enabled = false;
				myfPrinterSelect.rbPaper9x55.Enabled = false;
				myfPrinterSelect.rbPaper9x11.Enabled = true;
				myfPrinterSelect.rbPaper9x11.Checked = true;
				if(myfPrinterSelect.ShowDialog() != DialogResult.OK)
				{
					bCompleted = false;
					sSQLErrorMessage = "";
				}
			}

			if(bCompleted){
				SqlConnection myConnection  = new SqlConnection(myClass.ConnectionString);
				SqlCommand myCommand = myConnection.CreateCommand();
				SqlDataReader myDataReader;
				Int32 iGOrdinal=0;

				// StandardPrintController prints without the default printing status dialog.
				StandardPrintController standardPrintController = new StandardPrintController();
				PrintDocument pd = new PrintDocument();

				// The printer is chosen by the name shown in the dialog's combo box.
				pd.PrinterSettings.PrinterName = myfPrinterSelect.cbPrinter.Text;
				pd.PrintController = standardPrintController;

				// get data shaop
				myConnection.Open();
				// With all branches chosen this queries branch 0. If no row matches, sShopName,
				// sBranchName and sRDBranchName keep whatever they held before.
				myCommand.CommandText = "SELECT RTRIM(Branch.Name) AS 'Name',RTRIM(Branch.BranchName) AS 'BranchName',RTRIM(Branch.RDBranchName) AS 'RDBranchName' FROM Branch WHERE BranchNumber = "+ m_lSearchBranchNumber.ToString();
				myDataReader = myCommand.ExecuteReader();
				while(myDataReader.Read()){
					iGOrdinal = myDataReader.GetOrdinal("Name");
					sShopName = myDataReader.GetString(iGOrdinal).TrimEnd();
					iGOrdinal = myDataReader.GetOrdinal("BranchName");
					sBranchName = myDataReader.GetString(iGOrdinal).TrimEnd();
					iGOrdinal = myDataReader.GetOrdinal("RDBranchName");
					// A NULL RDBranchName is stored as an empty string.
					if(!myDataReader.IsDBNull(iGOrdinal))
					{
						sRDBranchName = myDataReader.GetString(iGOrdinal).TrimEnd();
					}else{
						sRDBranchName = "";
					}
				}
				myDataReader.Close();

				myConnection.Close();
	
				// The counters must be reset here. PD_PrintPage9x11 resumes from iCountItem and
				// iCountPage on each page event.
				iCountLine = 1;
				iCountItem = 0;
				iCountPage = 1;
				if(myfPrinterSelect.rbPaper9x11.Checked){
					// A new PrintDocument is made for each call, so the handler serves only this
					// job's page events.
					pd.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x11);
				}
				try{
					if(myfPrinterSelect.cbPrintPreview.Checked)
					{
						// The preview builds its pages by raising PrintPage events. IsPreview is
						// true there, so the rows are kept and the report can still be printed
						// afterwards.
						PrintPreviewDialog pdp = new PrintPreviewDialog();
						pdp.Document = pd;
						pdp.WindowState = FormWindowState.Maximized;
						pdp.ShowDialog();
					}else
					{
						// Print raises the page events until HasMorePages is false. Printing
						// exceptions land in the catch below.
						pd.Print();
					}
				}catch (Exception err)
				{
					bCompleted = false;
					sSQLErrorMessage = err.Message;
				}
			}
			if(!bCompleted)
			{
				if(sSQLErrorMessage != "")
				{
					MessageBox.Show(sSQLErrorMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// Draws one page each time PrintDocument raises PrintPage. It draws the title, the shop
		/// name line, the page number and the column headings, then up to PAGE_LINES rows from
		/// iCountItem, then grid lines sized to those rows. It finally sets HasMorePages from
		/// whether rows remain.
		/// </summary>
		private void PD_PrintPage9x11(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
		{
			bool bCompleted = true;
			float L,T;
			string sData="";
			Pen pen = new Pen(Color.Black,1);
			// Recomputed on every page from the table's row count, which stays the same until the
			// last page is done.
			long lCountPage=0;
			RectangleF MyClipRectangle;	// for DrawString Rectangle
			long PAGE_LINES = 36;
			long iLines=0;
			DateTime dtDate=DateTime.Now;
			decimal dDecimal = 0;
			string sUnit = "";
			string sLotNumber = "";
			string sSupplier = "";
			string sProductName = "";

			// L and T map a 901 x 1101 layout grid onto the printable area. For example, a width
			// of 850 gives L = 850 / 901 ≈ 0.943.
			L = ((float)ev.Graphics.VisibleClipBounds.Width / (float)901 ); 
			T = ((float)ev.Graphics.VisibleClipBounds.Height / (float)1101 ); 

			// คำนวณ จำนวนหน้ากระดาษ
			if(PAGE_LINES != 0){
				// Ceiling division. For example, 75 rows at 36 per page gives 2 full pages plus 1
				// partial page, so 3 pages.
				lCountPage = (KY9DataSet.Tables["KY9"].Rows.Count/PAGE_LINES);
				if((KY9DataSet.Tables["KY9"].Rows.Count % PAGE_LINES)>0)
				{
					lCountPage++;
				}
			}else{
				lCountPage = 1;
			}

			sData = "บัญชีการซื้อยา";
			MyClipRectangle = new RectangleF(L*1,T*10,L*899,T*30);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontLargeB,sfCenter,1);

			sData = "แบบ ข.ย. ๙";
			MyClipRectangle = new RectangleF(L*1,T*10,L*899,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal,sfRight,1);

			// For example, a shop "A" with branch "B" prints "A (B)". An empty shop name prints
			// the branch alone, and an empty branch name prints the shop alone.
			sData = sShopName;
			if(sBranchName != "")
			{
				if(sData != "")
				{
					sData = sData +" ("+sBranchName+")";
				}else{
					sData = sBranchName;
				}
			}
			MyClipRectangle = new RectangleF(L*1,T*40,L*899,T*30);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontLarge,sfCenter,1 );

			// Underline for the shop name, running from 200 to 700 across the 901-unit width at
			// height 70.
			ev.Graphics.DrawLine( pen,L*200,T*70,L*(200+500),T*70);
			sData = "(ชื่อสถานที่ขายยา)"; 
			MyClipRectangle = new RectangleF(L*1,T*70,L*899,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);

			// The page number appears only when the report spans more than one page.
			if(lCountPage > 1){
				sData = "หน้า "+iCountPage.ToString()+" / "+lCountPage.ToString();
				// Drawn straight with Graphics.DrawString in a box from 600 to 900, right-aligned,
				// level with the underline.
				ev.Graphics.DrawString(sData,fFontNormal2,Brushes.Black,new RectangleF(L*600,T*70,L*300,T*70),sfRight);
			}

			// Column headings sit between x = 5, 65, 145, 315, 485, 585, 675, 795 and 895. These
			// are the same positions as the vertical lines drawn after the rows, so moving a
			// column means changing both. Two-line headings use y = 100 and 120.
			sData = "ลำดับที่";
			MyClipRectangle = new RectangleF(L*5,T*100,L*60,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);

			sData = "วัน เดือน ปี";
			MyClipRectangle = new RectangleF(L*65,T*100,L*80,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);
			sData = "ที่ซื้อ";
			MyClipRectangle = new RectangleF(L*65,T*120,L*80,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);

			sData = "ชื่อผู้ขาย";
			MyClipRectangle = new RectangleF(L*145,T*100,L*170,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);

			sData = "ชื่อยา";
			MyClipRectangle = new RectangleF(L*315,T*100,L*170,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);

			sData = "เลขที่หรืออักษร";
			MyClipRectangle = new RectangleF(L*485,T*100,L*100,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);
			sData = "ของครั้งที่ผลิต";
			MyClipRectangle = new RectangleF(L*485,T*120,L*100,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);

			sData = "จำนวน /";
			MyClipRectangle = new RectangleF(L*585,T*100,L*90,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);
			sData = "ปริมาณ";
			MyClipRectangle = new RectangleF(L*585,T*120,L*90,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);

			sData = "ลายมือชื่อ";
			MyClipRectangle = new RectangleF(L*675,T*100,L*120,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);
			sData = "ผู้มีหน้าที่ปฏิบัติการ";
			MyClipRectangle = new RectangleF(L*675,T*120,L*120,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);

			sData = "หมายเหตุ";
			MyClipRectangle = new RectangleF(L*795,T*100,L*100,T*25);
			myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);

			bCompleted = true;
			// Row slots restart at the top of every page.
			iCountLine = 0;
			// iCountItem persists between page events, so each page continues where the previous
			// page stopped.
			while((iCountItem < KY9DataSet.Tables["KY9"].Rows.Count) && bCompleted){
				
				// Row numbers run on across pages. For example, page 2 starts at 37.
				iLines = iCountItem+1;
				dtDate = Convert.ToDateTime(KY9DataSet.Tables["KY9"].Rows[iCountItem]["DocDate"]);
				// Convert.ToString turns a DBNull from the outer joins into an empty string, so a
				// missing supplier, product or lot prints blank.
				sSupplier = Convert.ToString(KY9DataSet.Tables["KY9"].Rows[iCountItem]["SupplierName"]).TrimEnd();
				sProductName = Convert.ToString(KY9DataSet.Tables["KY9"].Rows[iCountItem]["ProductName"]).TrimEnd();
				sLotNumber = Convert.ToString(KY9DataSet.Tables["KY9"].Rows[iCountItem]["LotNumber"]).TrimEnd();
				dDecimal = Convert.ToDecimal(KY9DataSet.Tables["KY9"].Rows[iCountItem]["Number"]);
				sUnit = Convert.ToString(KY9DataSet.Tables["KY9"].Rows[iCountItem]["SUnit"]).TrimEnd();

				sData = iLines.ToString();
				// Rows are 25 units tall from y = 145. The first slot starts at 145, and the 36th
				// starts at 145 + 35 * 25 = 1020 and ends at 1045, inside the 1101-unit height.
				MyClipRectangle = new RectangleF(L*5,T*(145+iCountLine*25),L*55,T*25);
				myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfRight,1);

				sData = dtDate.ToShortDateString();
				MyClipRectangle = new RectangleF(L*65,T*(145+iCountLine*25),L*80,T*25);
				myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfCenter,1);

				sData = sSupplier;
				MyClipRectangle = new RectangleF(L*145,T*(145+iCountLine*25),L*170,T*25);
				myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfLeft,1);

				sData = sProductName;
				MyClipRectangle = new RectangleF(L*315,T*(145+iCountLine*25),L*170,T*25);
				myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfLeft,1);

				sData = sLotNumber;
				MyClipRectangle = new RectangleF(L*485,T*(145+iCountLine*25),L*100,T*25);
				myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfLeft,1);

				// Whole quantities print without decimals. Others use the application's decimal
				// format.
				if(myClass.IsInteger(dDecimal))
				{
					sData = dDecimal.ToString("#,##0");
				}else{
					sData = dDecimal.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				}
				// Quantity (585 to 640, right-aligned) and unit (641 to 675) share one heading's
				// space. The signature and remarks columns are left empty for handwriting.
				MyClipRectangle = new RectangleF(L*585,T*(145+iCountLine*25),L*55,T*25);
				myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfRight,1);

				sData = sUnit;
				MyClipRectangle = new RectangleF(L*641,T*(145+iCountLine*25),L*34,T*25);
				myClass.myDrawString(ev.Graphics,MyClipRectangle,sData,fFontNormal2,sfLeft,1);

				iCountItem ++;
                                                            
				// iCountLine counts up in both branches, so after the loop it equals the number of
				// rows drawn. Reaching PAGE_LINES rows ends the page.
				if(iCountLine < (PAGE_LINES-1)){
					iCountLine ++;
				}else{
					bCompleted = false;
					iCountLine ++;
				}

			}
			

			// Horizontal lines at 100 and 145 box the column headings.
			ev.Graphics.DrawLine(pen,L*5,T*100,L*895,T*100);
			ev.Graphics.DrawLine(pen,L*5,T*145,L*895,T*145);
			// The grid lines are drawn after the rows so that their height matches the rows on
			// this page. For example, 10 rows give a bottom line at 145 + 10 * 25 = 395.
			ev.Graphics.DrawLine(pen,L*5,T*(145+iCountLine*25),L*895,T*(145+iCountLine*25));
			ev.Graphics.DrawLine(pen,L*5,T*100,L*5,T*(145+iCountLine*25));

			ev.Graphics.DrawLine(pen,L*65,T*100,L*65,T*(145+iCountLine*25));
			ev.Graphics.DrawLine(pen,L*145,T*100,L*145,T*(145+iCountLine*25));
			ev.Graphics.DrawLine(pen,L*315,T*100,L*315,T*(145+iCountLine*25));
			ev.Graphics.DrawLine(pen,L*485,T*100,L*485,T*(145+iCountLine*25));
			ev.Graphics.DrawLine(pen,L*585,T*100,L*585,T*(145+iCountLine*25));
			ev.Graphics.DrawLine(pen,L*675,T*100,L*675,T*(145+iCountLine*25));
			ev.Graphics.DrawLine(pen,L*795,T*100,L*795,T*(145+iCountLine*25));
			ev.Graphics.DrawLine(pen,L*895,T*100,L*895,T*(145+iCountLine*25));
			
			// หมดหน้าแล้ว
			if(iCountItem >= KY9DataSet.Tables["KY9"].Rows.Count){
				ev.HasMorePages = false;
				iCountLine=0;
				iCountPage = 1;
				iCountItem = 0;
				// clear data table
				if(!((PrintDocument)sender).PrintController.IsPreview)
				{
					// The grid is bound to this table, so it empties as well, and btPrint_Click
					// refuses to print until the next search.
					KY9DataSet.Tables["KY9"].Rows.Clear();
				}
			}else{
				// Only this line advances the page number, and only when more rows remain.
				iCountPage ++;
				ev.HasMorePages = true;
			}
		}

		// END PRINT SECTION =====================================================================================

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		/// Designer-built layout and event wiring. btCancel has no Click handler and closes the
		/// form through its DialogResult only when the form is shown as a dialog; Escape is handled
		/// separately in ProcessCmdKey.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lbSearchCondition = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.lbKY10Detail = new System.Windows.Forms.Label();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.btAdd = new System.Windows.Forms.Button();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtGKY9 = new Janus.Windows.GridEX.GridEX();
            this.label1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.ctMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGKY9)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSearchCondition
            // 
            this.lbSearchCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSearchCondition.BackColor = System.Drawing.Color.Transparent;
            this.lbSearchCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSearchCondition.ForeColor = System.Drawing.Color.Black;
            this.lbSearchCondition.Location = new System.Drawing.Point(160, 59);
            this.lbSearchCondition.Name = "lbSearchCondition";
            this.lbSearchCondition.Size = new System.Drawing.Size(742, 19);
            this.lbSearchCondition.TabIndex = 8;
            this.lbSearchCondition.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(12, 472);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(331, 31);
            this.label3.TabIndex = 16;
            this.label3.Text = "โปรแกรมจะแสดงเฉพาะสินค้าที่มี Lot Number เท่านั้น";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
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
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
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
            this.lbStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbStartDate.Location = new System.Drawing.Point(12, 8);
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.Size = new System.Drawing.Size(128, 16);
            this.lbStartDate.TabIndex = 0;
            this.lbStartDate.Text = "Sta&rt Date (จากวันที่)";
            this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbKY10Detail
            // 
            this.lbKY10Detail.BackColor = System.Drawing.Color.Transparent;
            this.lbKY10Detail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbKY10Detail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbKY10Detail.Location = new System.Drawing.Point(12, 55);
            this.lbKY10Detail.Name = "lbKY10Detail";
            this.lbKY10Detail.Size = new System.Drawing.Size(142, 23);
            this.lbKY10Detail.TabIndex = 9;
            this.lbKY10Detail.Text = "รายการซื้อยา";
            this.lbKY10Detail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbEndDate
            // 
            this.lbEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lbEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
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
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Location = new System.Drawing.Point(696, 21);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(300, 32);
            this.btAdd.TabIndex = 6;
            this.btAdd.Text = "Assi&gn Product (กำหนดสินค้าที่ให้แสดงใน ข.ย. 9)";
            this.btAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // cbBranchName
            // 
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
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
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.Location = new System.Drawing.Point(146, 24);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(131, 22);
            this.dpEndDate.TabIndex = 3;
            this.dpEndDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndDate_KeyPress);
            // 
            // dtGKY9
            // 
            this.dtGKY9.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dtGKY9.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGKY9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGKY9.AutoEdit = true;
            this.dtGKY9.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGKY9.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataSource;
            this.dtGKY9.ContextMenuStrip = this.ctMenuStrip;
            this.dtGKY9.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGKY9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtGKY9.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGKY9.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGKY9.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGKY9.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGKY9.GroupByBoxVisible = false;
            this.dtGKY9.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGKY9.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGKY9.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGKY9.Location = new System.Drawing.Point(12, 81);
            this.dtGKY9.Name = "dtGKY9";
            this.dtGKY9.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGKY9.Size = new System.Drawing.Size(984, 347);
            this.dtGKY9.TabIndex = 10;
            this.dtGKY9.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(283, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(276, 19);
            this.label1.TabIndex = 4;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(890, 472);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(106, 32);
            this.btCancel.TabIndex = 17;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(850, 428);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(146, 32);
            this.btSearch.TabIndex = 12;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btPrint
            // 
            this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPrint.BackColor = System.Drawing.Color.PaleTurquoise;
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrint.Location = new System.Drawing.Point(12, 428);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(172, 32);
            this.btPrint.TabIndex = 11;
            this.btPrint.Text = "&Print (พิมพ์ใบ ข.ย. 9)";
            this.btPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // fReportKY9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.ClientSize = new System.Drawing.Size(1008, 512);
            this.Controls.Add(this.lbSearchCondition);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.lbKY10Detail);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.dtGKY9);
            this.Controls.Add(this.label1);
            this.Name = "fReportKY9";
            this.ShowInTaskbar = false;
            this.Text = "c";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fReportKY9_Load);
            this.ctMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGKY9)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
