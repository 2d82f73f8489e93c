/*
 * Lists lots of products with a KY10 row that were sold in a chosen date range and branch, shows
 * the sales behind the current lot, and prints one paper form per selected lot with its receipts
 * and sales. Load fetches one-row queries only to build the two grids' columns, fills the branch
 * combo and applies the user's rights. A search builds a WHERE clause, keeps it in
 * m_strWhereTextForKY10D, and refills the main grid. The detail query and the print handler later
 * append that same clause. Printing runs PD_PrintPage9x11 once per page, and form fields carry the
 * current lot, row and page between those calls.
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
	public class fReportKY10 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main grid, one row per branch, product and lot with the summed sold quantity. Its
		/// current row drives the detail grid, and its selected rows are what PD_PrintPage9x11
		/// prints.
		/// </summary>
		public Janus.Windows.GridEX.GridEX dtGKY10;

		/// <summary>
		/// Must be assigned by the caller before the form loads. Load, every query, the permission
		/// checks, the number formats and the print drawing all go through it.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Only handed on to the product assignment dialog that btAdd_Click opens.
		/// </summary>
		public long lLoginONumber = 0;

		/// <summary>
		/// Holds table KY10, the grouped search result bound to dtGKY10. Each search clears and
		/// refills it.
		/// </summary>
		public System.Data.DataSet KY10DataSet = new System.Data.DataSet();
		/// <summary>
		/// Holds table KY10D, the sales of the main grid's current row, bound to dtGKY10D.
		/// </summary>
		public System.Data.DataSet KY10DDataSet = new System.Data.DataSet();
		/// <summary>
		/// Load replaces this with an empty copy of KY10D. During printing it holds the sales of
		/// the lot being printed and is emptied between lots.
		/// </summary>
		public System.Data.DataSet PrintDataSet = new System.Data.DataSet ();	//แทนข้อมูลชั่วคราว ใช้สำหรับพิมพ์
		/// <summary>
		/// Table Buy holds the receipts of the lot being printed, earliest first. It is refilled
		/// only when a new lot starts.
		/// </summary>
		public System.Data.DataSet BuyDataSet = new System.Data.DataSet ();
            
		/// <summary>
		/// The fonts are created in Load, so the page handler can draw only after Load has run.
		/// </summary>
		Font fFontLarge;
		Font fFontLargeB;
		Font fFontNormal;
		Font fFontNormal2;
		Font fFontNormalB;
		Font fFontSmall;
		Font fFontSmallB;

		/// <summary>
		/// Alignments are set in Load. These formats are passed with each label or value box to the
		/// drawing calls.
		/// </summary>
		StringFormat sfLeft = new System.Drawing.StringFormat();
		StringFormat sfRight = new System.Drawing.StringFormat();
		StringFormat sfCenter = new System.Drawing.StringFormat();

		Font fFontNormal2StrikeOut = null;

		/// <summary>
		/// While true, dtGKY10_SelectionChanged loads no detail. It is set around grid rebinds and
		/// bulk selection.
		/// </summary>
		bool m_bOnSelectAllRows = false;
		/// <summary>
		/// The last search's condition, without the WHERE keyword. It is appended after AND in the
		/// detail and print sale queries, so those queries see the same date, status, KY10 and
		/// branch limits as the search.
		/// </summary>
		string m_strWhereTextForKY10D = "";
		/// <summary>
		/// The branch chosen by the last search, or 0 for all branches. PrintReport looks up the
		/// shop and branch names with it.
		/// </summary>
		long m_lSearchBranchNumber = 0;

		DateTime dtPrintDate = System.DateTime.Now;
		/// <summary>
		/// Print state kept across PrintPage calls. iCountdtGKY10Row indexes SelectedItems for the
		/// lot being printed, iCountItem is the next sale row to draw, iCountPage is the page
		/// within the lot and iCountLine is the row slot on the page.
		/// </summary>
		int iCountdtGKY10Row = 0;
		int iCountPage = 0;
		int iCountLine = 0;
		int iCountItem = 0;

		/// <summary>
		/// Header values for the printed form. PrintReport sets the shop and branch names, and the
		/// page handler sets the product, lot, unit and PN for each lot.
		/// </summary>
		public String sShopName = "";
		public String sBranchName = "";
		public String sRDBranchName = "";
		public String sProductName = "";
		public String sLotNumber = "";
		public String sMainSupplier = "";
		public String sSUnit = "";
		public long lPN = 0;

		/// <summary>
		/// Earliest receipt of the lot being printed. An empty sSupplier tells the page handler
		/// that no receipt was found.
		/// </summary>
		public String sSupplier = "";
		public DateTime dtBuyDocDate = System.DateTime.Now;
		public Decimal dNumBuy = 0;
		public String sBuySUnit = "";

		private System.Windows.Forms.TextBox tbCopy;
		private System.Windows.Forms.Button btPrint;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Button btAdd;
		public  System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Label lbStartDate;
		private System.Windows.Forms.DateTimePicker dpStartDate;
		private System.Windows.Forms.Label lbEndDate;
		private System.Windows.Forms.DateTimePicker dpEndDate;
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private System.Windows.Forms.ComboBox cbBranchName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbKY10Detail;

		/// <summary>
		/// Set from the rights check in Load. When false, the Copy menu item is disabled for both
		/// grids.
		/// </summary>
		private bool m_bCanCopyGridDataToClipboard = false;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lbSearchCondition;
		public Janus.Windows.GridEX.GridEX dtGKY10D;
		public System.Windows.Forms.Label lbNumberItems2;
		private System.Windows.Forms.Label label2;

		/// <summary>
		/// Set in Load. It decides whether the branch combo can be changed or stays on the user's
		/// own branch.
		/// </summary>
		bool m_bCanViewOtherBranchReport = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
  
		/// <summary>
		/// Only builds the controls. Loading data waits for the Load event, which needs myClass to
		/// be set.
		/// </summary>
		public fReportKY10()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//Form Load 
		private void fReportKY10_Load(object sender, System.EventArgs e)
		{
			// One connection and command serve both schema queries. The command text is replaced
			// between them.
			SqlConnection sqlConnect = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlComm = sqlConnect.CreateCommand();
			SqlDataAdapter sqlDa;

			// These collect failures from both try blocks. When both fail, the second message
			// replaces the first.
			Boolean bComplete = true;
			String sExpMessage = "";

			DateTime currentDateTime = System.DateTime.Now;

			//StringFormat
			sfLeft.Alignment = StringAlignment.Near;
			sfRight.Alignment = StringAlignment.Far;
			sfCenter.Alignment = StringAlignment.Center;

			//ฟอนต์
			fFontNormal = new System.Drawing.Font("AngsanaUPC",16);
			fFontNormal2 = new System.Drawing.Font("AngsanaUPC",14);
			fFontNormal2StrikeOut = new System.Drawing.Font("AngsanaUPC",14,FontStyle.Strikeout);
			fFontNormalB = new System.Drawing.Font("AngsanaUPC",16,FontStyle.Bold);

			fFontSmall = new System.Drawing.Font("AngsanaUPC",12);
			fFontSmallB = new System.Drawing.Font("AngsanaUPC",12,FontStyle.Bold);

			fFontLarge = new System.Drawing.Font("AngsanaUPC",18);
			fFontLargeB = new System.Drawing.Font("AngsanaUPC",18,FontStyle.Bold);

			this.Cursor = Cursors.WaitCursor;

			// The default range runs from the first of the current month to today. The search uses
			// only the date parts, so the time of day on the end date has no effect.
			dpStartDate.Value = new System.DateTime(currentDateTime.Year , currentDateTime.Month , 1);
			dpEndDate.Value = currentDateTime;

			// Fills the branch combo before the rights check below enables or disables it. It runs
			// outside the try blocks, so its errors are not collected into bComplete.
			GetAllBranch();


			try
			{
				// TOP 1 is used only to get the column layout. Rows.Clear then leaves the grid
				// with its columns but no data. Fill opens and closes the connection itself
				// because it is closed here.
				sqlComm.CommandText = "SELECT TOP 1 SellExpire.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',SellExpire.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(SellExpire.LotNumber) AS 'LotNumber',SellExpire.Number,RTRIM(Product.SUnit) AS 'SUnit',RTRIM(Product.MainSupplier) AS 'MainSupplier'" +
					" FROM SellExpire LEFT OUTER JOIN Branch ON SellExpire.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Product ON SellExpire.PN = Product.PN ";

				sqlDa = new SqlDataAdapter();
				sqlDa.SelectCommand = sqlComm;
				KY10DataSet.Clear();
				sqlDa.Fill(KY10DataSet, "KY10");
				sqlDa.Dispose();
				KY10DataSet.Tables["KY10"].Rows.Clear();

				// Binding and RetrieveStructure build the grid columns from the table. The format,
				// caption and hide steps must follow, because they address those columns by name.
				dtGKY10.SetDataBinding(KY10DataSet, "KY10");
				dtGKY10.RetrieveStructure();
				ChangeGridFormatKY10();
				ChangeColumnCaptionKY10();
				HideGridColumnKY10();
				dtGKY10.AutoSizeColumns();
			}
			catch (Exception except)
			{
				bComplete = false;
				sExpMessage = except.Message;
			}

			try
			{
				// Same approach for the detail grid. The column list matches the sale queries in
				// ShowMoreDetail and the print handler, so the grid layout fits their later
				// results.
				sqlComm.CommandText = "SELECT TOP 1 Sell.DocNumber,Sell.DateTime,SellExpire.Number,RTRIM(Product.SUnit) AS 'SUnit',RTRIM(Customer.Name) AS 'CustomerName'" +
					" FROM SellExpire LEFT OUTER JOIN Product ON SellExpire.PN = Product.PN LEFT OUTER JOIN Sell ON SellExpire.BranchNumber = Sell.BranchNumber  AND SellExpire.SellNumber = Sell.SellNumber LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber ";

				sqlDa = new SqlDataAdapter();
				sqlDa.SelectCommand = sqlComm;
				KY10DDataSet.Clear();
				sqlDa.Fill(KY10DDataSet, "KY10D");
				sqlDa.Dispose();
				KY10DDataSet.Tables["KY10D"].Rows.Clear();

				// PrintDataSet takes the empty KY10D schema, so Tables["KY10D"] exists with zero
				// rows before the first print.
				PrintDataSet = KY10DDataSet.Copy();

				dtGKY10D.SetDataBinding(KY10DDataSet, "KY10D");
				dtGKY10D.RetrieveStructure();
				ChangeGridFormatKY10D();
				ChangeColumnCaptionKY10D();
				HideGridColumnKY10D();
				dtGKY10D.AutoSizeColumns();
			}
			catch (Exception except)
			{
				bComplete = false;
				sExpMessage = except.Message;
			}

			sqlConnect.Close();

			this.Cursor = Cursors.Default;

			// Permissions are applied only when both schema loads succeed. On failure, the form
			// shows the message and closes.
			if (bComplete)
			{
				m_bCanViewOtherBranchReport=myClass.GetAccessLevelAllow("ViewOtherBranchReport");
				m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");

				if (!m_bCanCopyGridDataToClipboard) { ctCopy.Enabled = false; }

				// Without the permission, the branch stays fixed at the one GetAllBranch
				// preselected.
				if (m_bCanViewOtherBranchReport) { cbBranchName.Enabled=true; } else { cbBranchName.Enabled=false; }
			}
			else
			{
				MessageBox.Show(sExpMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Close does not end this method, so the window state below is still set.
				this.Close();
			}
		
			this.WindowState = FormWindowState.Maximized;
		}

		/// <summary>
		/// Runs before the focused control sees the key, so Esc closes the form even from a grid or
		/// a date picker.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// 27 is the Escape key code. The key closes the form and is reported as handled.
			switch(msg.WParam.ToInt32())
			{
				case 27:	//Esc
					this.Close();
					return true;
			}
			// Pass to the base class
			return base.ProcessCmdKey(ref msg, keyData); 
		}

		/// <summary>
		/// Items are added in ascending branch number, each as "number - name". btSearchClick later
		/// parses the number back out of that text.
		/// </summary>
		private void GetAllBranch()
		{
			int i = 0;
			SqlConnection sqlConnect = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlComm = sqlConnect.CreateCommand();
			sqlConnect.Open();

			sqlComm.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
			SqlDataReader reader = sqlComm.ExecuteReader();

			// Index 0 is always the all-branches entry. btSearchClick relies on this position, and
			// treats index 0 as no branch filter.
			cbBranchName.Items.Insert(i,"ทุกสาขา"); i++;

			while(reader.Read())
			{
				// The number is followed by " - ", and that gives the first space that the branch
				// parser in btSearchClick looks for.
				cbBranchName.Items.Insert(i,(reader.GetInt32(0)).ToString() + " - " + reader.GetString(1).TrimEnd());
				
				// The combo preselects the user's own branch. If no branch matches, SelectedIndex
				// stays unset.
				if (reader.GetInt32(0) == myClass.BranchNumber)
				{
					cbBranchName.SelectedIndex = i;
				}

				i++;
			}

			reader.Close();
			sqlConnect.Close();
		}

		/// <summary>
		/// Picks the display format and alignment from each column's data type in the bound table,
		/// so it must run after RetrieveStructure. Columns of other types, such as strings, keep
		/// the grid defaults.
		/// </summary>
		private void ChangeGridFormatKY10()
		{
			Type type;

			foreach (DataColumn column in KY10DataSet.Tables["KY10"].Columns)
			{
				type = column.DataType;

				// Integer columns show thousands separators with no decimals. Decimal columns use
				// the shared format. Dates show the day, month name, year and time.
				if (type == System.Type.GetType("System.Int16") || type == System.Type.GetType("System.Int32") || type == System.Type.GetType("System.Int64"))
				{
					dtGKY10.RootTable.Columns[column.ColumnName].FormatString = "N0";
					dtGKY10.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(type == System.Type.GetType("System.Decimal"))
				{
					dtGKY10.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGKY10.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (type == System.Type.GetType("System.DateTime"))
				{
					dtGKY10.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
					dtGKY10.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}
		/// <summary>
		/// Each named column must exist in the KY10 query result. A renamed alias in the query has
		/// to be renamed here too.
		/// </summary>
		private void ChangeColumnCaptionKY10()
		{
			dtGKY10.RootTable.Columns["BranchName"].Caption = "Branch (สาขา)";
			dtGKY10.RootTable.Columns["PN"].Caption = "Product ID";
			dtGKY10.RootTable.Columns["ProductName"].Caption = "Product Name (ชื่อยา)";
			dtGKY10.RootTable.Columns["LotNumber"].Caption = "Lot Number";
			dtGKY10.RootTable.Columns["Number"].Caption = "จำนวน";
			dtGKY10.RootTable.Columns["SUnit"].Caption = "หน่วย";
			dtGKY10.RootTable.Columns["MainSupplier"].Caption = "Main Supplier (ผู้จำหน่ายหลัก)";
		}
		private void SetColumnColorKY10()
		{
		}
     	private void HideGridColumnKY10()
  		{
			// BranchNumber stays in the data, because the shown columns only carry the branch
			// name.
			dtGKY10.RootTable.Columns["BranchNumber"].Visible = false;
   		}
		/// <summary>
		/// Same type-driven formatting as ChangeGridFormatKY10, applied to the detail grid. There
		/// the sale DateTime gets the long date-and-time format and the summed quantity the decimal
		/// format.
		/// </summary>
		private void ChangeGridFormatKY10D()
		{
			Type type;

			foreach (DataColumn column in KY10DDataSet.Tables["KY10D"].Columns)
			{
				type = column.DataType;

				if (type == System.Type.GetType("System.Int16") || type == System.Type.GetType("System.Int32") || type == System.Type.GetType("System.Int64"))
				{
					dtGKY10D.RootTable.Columns[column.ColumnName].FormatString = "N0";
					dtGKY10D.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(type == System.Type.GetType("System.Decimal"))
				{
					dtGKY10D.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGKY10D.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (type == System.Type.GetType("System.DateTime"))
				{
					dtGKY10D.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
					dtGKY10D.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}
		/// <summary>
		/// These names must match the column aliases of the sale query in ShowMoreDetail.
		/// </summary>
		private void ChangeColumnCaptionKY10D()
		{
			dtGKY10D.RootTable.Columns["DocNumber"].Caption = "เลขที่เอกสาร";
			dtGKY10D.RootTable.Columns["DateTime"].Caption = "วันที่ขาย";
			dtGKY10D.RootTable.Columns["Number"].Caption = "จำนวนขาย";
			dtGKY10D.RootTable.Columns["SUnit"].Caption = "หน่วยเล็กที่สุด";
			dtGKY10D.RootTable.Columns["CustomerName"].Caption = "Customer Name (ชื่อลูกค้า)";
		}
		private void SetColumnColorKY10D()
		{
		}
		private void HideGridColumnKY10D()
		{
		}

		private void btAdd_Click(object sender, System.EventArgs e)
		{
			// The assignment form controls which products pass the KY10.PN filter in the search.
			fAssignProductKY10 fAssignProductKY10Form = new fAssignProductKY10();
			fAssignProductKY10Form.lLoginONumber = this.lLoginONumber;
			fAssignProductKY10Form.myClass = myClass;
			fAssignProductKY10Form.ShowDialog();
		}

		/// <summary>
		/// Enter moves focus in a loop: start date, end date, branch combo, back to start date. It
		/// never runs a search.
		/// </summary>
		private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				dpEndDate.Focus();
			}
		}

		private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				// Enter skips the branch combo when it is disabled for lack of permission.
				if(cbBranchName.Enabled)
					cbBranchName.Focus();
				else
					dpStartDate.Focus();
			}
		}

		private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				dpStartDate.Focus();
			}
		}

		private void btSearch_Click(object sender, System.EventArgs e)
		{
			btSearchClick();
		}
 
		/// <summary>
		/// Focus leaves and returns only for the picker that has it. When neither picker has focus,
		/// nothing changes.
		/// </summary>
		private void MakeTrueValue()
		{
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

		private void btSearchClick()
		{
			// The connection is opened only inside the try, after the query text is complete.
			SqlConnection sqlConnect = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlComm = sqlConnect.CreateCommand();

			SqlDataAdapter sqlDa;
			String sSqlCmdWhere = "";

			long lBranchNumber = 0;
			int i = 0;
			String sTemp = "";

			Boolean bComplete = true;
			String sExpMessage = "";

			// Moves focus off the focused date picker and back, so a date still being typed is
			// committed before Value is read.
			MakeTrueValue();
			this.Cursor = Cursors.WaitCursor;
			// Suppresses dtGKY10_SelectionChanged while the grid is rebound, so detail is loaded
			// once by ShowMoreDetail at the end instead of once per selection event.
			m_bOnSelectAllRows = true;
			// Runs while the flag is set, so emptying the detail table does not start a reload.
			ClearViewData();

			// Dates are written month-day-year into the SQL literal, and the end bound runs to
			// 23:59:59.99, so the whole end day is included. The day and month order here must
			// match what the server expects.
			sSqlCmdWhere = "" +
				"(" +
				"Sell.DateTime>='" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() +
				"-" +dpStartDate.Value.Year.ToString() + " 00:00:00.00' AND " + 
				"Sell.DateTime<='" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() +
				"-" + dpEndDate.Value.Year.ToString() + " 23:59:59.99'" +
				") " +
				" AND Sell.Status IS NULL " +
				" AND KY10.PN > 0 ";

			// The clause above also keeps only sales whose Status is NULL, and products with a
			// KY10 row. Because KY10 is outer-joined, KY10.PN > 0 turns that join into a filter.
			// The branch is reset to 0 first, so an all-branches search leaves 0 here.
			m_lSearchBranchNumber = 0;
			if (cbBranchName.SelectedIndex != 0)
			{
				i = 0;
				sTemp = "";
				// Branch items are built as "number - name", so the text before the first space is
				// the branch number. For example, "12 - Main" gives "12". Index 0 is the
				// all-branches entry and adds no branch filter.
				for(i=0; i<cbBranchName.Text.Length; i++)
				{ 
					// Remove keeps the text before the first space. Setting i to Length ends the
					// loop right after that space.
					if(cbBranchName.Text[i] == ' ') 
					{ 
						sTemp = cbBranchName.Text.Remove(i,cbBranchName.Text.Length-i); 
						i = cbBranchName.Text.Length;
					} 
				} 
				// If no space is found, sTemp stays empty and the user's own branch number is used
				// instead.
				lBranchNumber = (sTemp != "") ? Convert.ToInt32(sTemp) : Convert.ToInt64(myClass.BranchNumber);

				// The date clause is never empty at this point, so the branch condition is always
				// joined with AND.
				if (sSqlCmdWhere != "")	{ sSqlCmdWhere = sSqlCmdWhere + " AND "; }
				sSqlCmdWhere = sSqlCmdWhere + 
					"SellExpire.BranchNumber = " +lBranchNumber.ToString();
				
				m_lSearchBranchNumber = lBranchNumber;
			}

			// The stored clause uses Sell and KY10 columns. Every query that appends it (detail
			// and print) must join Sell and KY10 under those exact names.
			m_strWhereTextForKY10D = sSqlCmdWhere;

			// Records the range and the branch text the search used, so the grid stays labelled
			// even after the controls are changed.
			lbSearchCondition.Text = "ค้นตั้งแต่วันที่ " + dpStartDate.Value.ToShortDateString() +
				" ถึง " + dpEndDate.Value.ToShortDateString() + " (สาขา " + cbBranchName.Text + ")";

			// Grouping by branch, product and lot sums SellExpire.Number over all matching sales.
			// For example, sales of 3 and 5 units of one lot at one branch give a single row with
			// Number 8. Sell and KY10 are joined so the WHERE clause can test their columns.
			sqlComm.CommandText = "SELECT SellExpire.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',SellExpire.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(SellExpire.LotNumber) AS 'LotNumber',SUM(SellExpire.Number) AS Number,RTRIM(Product.SUnit) AS 'SUnit',RTRIM(Product.MainSupplier) AS 'MainSupplier'" +
				" FROM SellExpire LEFT OUTER JOIN Branch ON SellExpire.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Product ON SellExpire.PN = Product.PN LEFT OUTER JOIN Sell ON SellExpire.BranchNumber = Sell.BranchNumber  AND SellExpire.SellNumber = Sell.SellNumber LEFT OUTER JOIN KY10 ON SellExpire.PN = KY10.PN ";

			if (sSqlCmdWhere != "")
			{
				sqlComm.CommandText = sqlComm.CommandText + " WHERE " + sSqlCmdWhere;
			}

			// Ordering by the ProductName alias sorts the rows by trimmed product name.
			sqlComm.CommandText = sqlComm.CommandText +
				" GROUP BY SellExpire.BranchNumber,Branch.BranchName,SellExpire.PN,Product.Name,SellExpire.LotNumber,Product.SUnit,Product.MainSupplier " +
				" ORDER BY ProductName ASC";

			if (bComplete)
			{
				try
				{
					sqlConnect.Open();

					sqlDa = new SqlDataAdapter();
					sqlDa.SelectCommand = sqlComm;
					KY10DataSet.Clear();
					sqlDa.Fill(KY10DataSet, "KY10");
					sqlDa.Dispose();

					dtGKY10.SetDataBinding(KY10DataSet, "KY10");
					dtGKY10.RetrieveStructure();
					ChangeGridFormatKY10();
					ChangeColumnCaptionKY10();
					HideGridColumnKY10();
					dtGKY10.AutoSizeColumns();

					// The count label is taken from the grid's row count after rebinding.
					lbNumberItems.Text = dtGKY10.RowCount.ToString() + " รายการ";
				}

				catch (Exception except)
				{
					bComplete = false;
					sExpMessage = except.Message;
				}
			}

			sqlConnect.Close();

			this.Cursor = Cursors.Default;
			// The flag is cleared before ShowMoreDetail, so later user selections load detail
			// again.
			m_bOnSelectAllRows = false;

			if (bComplete)
			{
				// Detail follows whatever row the grid made current after rebinding. With no rows,
				// ShowMoreDetail only clears the detail.
				ShowMoreDetail();
			}
			else
			{
				MessageBox.Show(sExpMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Fires on every selection change, including clicks that extend a multiple selection. The
		/// detail always shows the current row, not the whole selection.
		/// </summary>
		private void dtGKY10_SelectionChanged(object sender, System.EventArgs e)
		{
			if (!m_bOnSelectAllRows) 
			{
				if (dtGKY10.RowCount>0) 
				{
					ShowMoreDetail();
				}
			}
		}

		/// <summary>
		/// The copy goes through the hidden tbCopy text box, which places the grid's clip string on
		/// the clipboard.
		/// </summary>
		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			// Only the grid with focus is copied. When neither grid has focus, the menu item does
			// nothing.
			if (dtGKY10.Focused)
			{
				tbCopy.Text = dtGKY10.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy(); 
			}
			else if (dtGKY10D.Focused)
			{
				tbCopy.Text = dtGKY10D.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy(); 
			}
		}

		/// <summary>
		/// After clearing, indexes 0 to RowCount-1 are added, so every row of the focused grid ends
		/// up selected. On the main grid, this is the selection that printing walks.
		/// </summary>
		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			if (dtGKY10.Focused)
			{
				// Setting the flag stops each SelectedItems.Add from firing a detail query through
				// SelectionChanged.
				m_bOnSelectAllRows = true;
				dtGKY10.SelectedItems.Clear();
				for (int i=0; i<dtGKY10.RowCount; i++)
				{
					dtGKY10.SelectedItems.Add(i);
				}
				m_bOnSelectAllRows = false;
			}
			else if (dtGKY10D.Focused)
			{
				m_bOnSelectAllRows = true;
				dtGKY10D.SelectedItems.Clear();
				for (int i=0; i<dtGKY10D.RowCount; i++)
				{
					dtGKY10D.SelectedItems.Add(i);
				}
				m_bOnSelectAllRows = false;
			}
		}

		/// <summary>
		/// Filters by the current row's PN and lot plus the saved search clause. The rows are
		/// grouped per sale document, date, unit and customer, so each line sums that document's
		/// quantity of the lot.
		/// </summary>
		private void ShowMoreDetail()
		{
			KY10DDataSet.Clear();
			lbNumberItems2.Text = "0 รายการ";

			// The detail is for the grid's current row (dtGKY10.Row), not for every selected row.
			// The detail is cleared first, so the count reads 0 when there are no rows or the
			// query fails.
			if (dtGKY10.RowCount>0)
			{
				SqlConnection sqlConnect = new SqlConnection(myClass.ConnectionString);
				SqlCommand sqlComm = sqlConnect.CreateCommand();
				SqlDataAdapter sqlDa;

				long lPN = 0;
				String sLotNumber = "";

				lPN = Convert.ToInt32(dtGKY10.GetRow(dtGKY10.Row).Cells["PN"].Value);
				sLotNumber = Convert.ToString (dtGKY10.GetRow(dtGKY10.Row).Cells["LotNumber"].Value).TrimEnd();

				sqlComm.CommandText = "SELECT Sell.DocNumber,Sell.DateTime,SUM(SellExpire.Number) AS 'Number',RTRIM(Product.SUnit) AS 'SUnit',RTRIM(Customer.Name) AS 'CustomerName'" +
					" FROM SellExpire LEFT OUTER JOIN Product ON SellExpire.PN = Product.PN LEFT OUTER JOIN Sell ON SellExpire.BranchNumber = Sell.BranchNumber  AND SellExpire.SellNumber = Sell.SellNumber LEFT OUTER JOIN KY10 ON SellExpire.PN = KY10.PN LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber" +
					" WHERE SellExpire.PN = " + lPN.ToString() + " AND SellExpire.LotNumber = @LotNumber AND " + m_strWhereTextForKY10D +
					" GROUP BY Sell.DocNumber,Sell.DateTime,Product.SUnit,Customer.Name" +
					" ORDER BY Sell.DateTime ASC";
				// The lot number is passed as a parameter and trimmed to match the RTRIM applied
				// in the main query.
				sqlComm.Parameters.AddWithValue("@LotNumber", sLotNumber);

				try
				{
					sqlConnect.Open();

					sqlDa = new SqlDataAdapter();
					sqlDa.SelectCommand = sqlComm;
					KY10DDataSet.Clear();
					sqlDa.Fill(KY10DDataSet, "KY10D");
					sqlDa.Dispose();

					dtGKY10D.SetDataBinding(KY10DDataSet, "KY10D");
					dtGKY10D.RetrieveStructure();
					ChangeGridFormatKY10D();
					ChangeColumnCaptionKY10D();
					HideGridColumnKY10D();
					dtGKY10D.AutoSizeColumns();

					lbNumberItems2.Text = dtGKY10D.RowCount.ToString() + " รายการ";
				}

				catch (Exception except)
				{
					// Errors are shown here and not returned, so btSearchClick has already counted
					// its search as a success.
					MessageBox.Show(except.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}

				sqlConnect.Close();
			}
		}
		private void ClearViewData()
		{
			// Clears only the detail grid. The main grid is refilled by the search that follows.
			lbNumberItems2.Text = "0 รายการ";
			KY10DDataSet.Tables["KY10D"].Rows.Clear();
		}


		private void btPrint_Click(object sender, System.EventArgs e)
		{
			// Pages are produced for SelectedItems, not all rows. This check only requires that
			// the grid has rows.
			if (dtGKY10.RowCount>0)
			{
				PrintReport();
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการพิมพ์ ก่อนกดปุ่ม Print (พิมพ์)","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}
		
		/// <summary>
		/// Asks for a printer and options, loads the shop and branch names for the header, resets
		/// the page counters, then prints or previews. PD_PrintPage9x11 does all the drawing.
		/// </summary>
		private void PrintReport()
		{
			Boolean bComplete = true;
			String sExpMessage = "";

			fPrinterSelect fPrinterSelectForm = new fPrinterSelect();
			if (bComplete) 
			{
				fPrinterSelectForm.myClass = this.myClass;
				// Only the 9x11 inch form is offered. The page handler is attached only for that
				// choice.
				fPrinterSelectForm.rbPaper3Inch.Enabled = false;
				fPrinterSelectForm.rbPaper9x55.Enabled = false; 
				fPrinterSelectForm.rbPaper9x11.Enabled = true;
				fPrinterSelectForm.rbPaper9x11.Checked = true;

				// Cancelling leaves sExpMessage empty, so no error box is shown at the end.
				if (fPrinterSelectForm.ShowDialog() != DialogResult.OK) { bComplete = false; sExpMessage = ""; }
			}

			if (bComplete)
			{
				SqlConnection sqlConnect = new SqlConnection(myClass.ConnectionString);
				SqlCommand sqlComm = sqlConnect.CreateCommand();
				SqlDataReader reader;

				Int32 i = 0;

				StandardPrintController currentPrintController=new StandardPrintController();
				PrintDocument pdForm = new PrintDocument();

				// The printer is the one named in the selection dialog's printer box.
				pdForm.PrinterSettings.PrinterName = fPrinterSelectForm.cbPrinter.Text;
				pdForm.PrintController = currentPrintController;

				sqlConnect.Open();

				//ค้นหา ข้อมูลของสาขา
				sqlComm.CommandText = "SELECT RTRIM(Branch.Name) AS 'Name',RTRIM(Branch.BranchName) AS 'BranchName',RTRIM(Branch.RDBranchName) AS 'RDBranchName' FROM Branch WHERE BranchNumber = " + m_lSearchBranchNumber.ToString();

				// At most the branch with m_lSearchBranchNumber is read. With several matches, the
				// last row read would win.
				reader = sqlComm.ExecuteReader();
					
				// If no branch row matches (for example m_lSearchBranchNumber is 0 for all
				// branches), the shop and branch fields keep whatever values they held before.
				while(reader.Read())
				{
					i = reader.GetOrdinal("Name");
					sShopName = reader.GetString(i).TrimEnd();
							
					i = reader.GetOrdinal("BranchName");
					sBranchName = reader.GetString(i).TrimEnd();

					i = reader.GetOrdinal("RDBranchName");
					if (!reader.IsDBNull(i))
					{
						sRDBranchName = reader.GetString(i).TrimEnd();
					}
					else
					{
						sRDBranchName = "";
					}
				}

				reader.Close();
				sqlConnect.Close();

				// Counters are reset before each print, so a run that stopped midway does not
				// carry into the next one.
				iCountdtGKY10Row = 0;
				iCountLine = 1;
				iCountItem = 0;
				iCountPage = 1;


				if (fPrinterSelectForm.rbPaper9x11.Checked) 
				{
					pdForm.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x11);
				}

				try
				{
					// A preview renders through the same handler and counters as a real print.
					if (fPrinterSelectForm.cbPrintPreview.Checked)
					{
						PrintPreviewDialog dialog1 = new PrintPreviewDialog();
						dialog1.Document = pdForm;
						dialog1.WindowState = FormWindowState.Maximized;

						// The preview dialog renders the pages itself by running PD_PrintPage9x11,
						// starting from the first selected lot.
						dialog1.ShowDialog();
					}
					else
					{
						pdForm.Print();
					}
				}

				catch (Exception except)
				{
					bComplete = false;
					sExpMessage = except.Message;
				}
			}

			if (!bComplete)
			{
				if (sExpMessage != "")
				{
					MessageBox.Show(sExpMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				}
			}
		}

		//พิมพ์กระดาษ ขนาดพิมพ์ 9x11 นิ้ว แบบดอท
		private void PD_PrintPage9x11(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
		{
			
			// Runs once per page. It draws the fixed form header, the lot's header fields and up
			// to iRow sale rows, then sets HasMorePages from the counters. bComplete first means
			// the data load succeeded, and later it is reused as the page-full flag.
			Boolean bComplete = true;

			Single fDWScale;	//Scale กว้าง
			Single fDHScale;	//Scale สูง

			String sTitle = "";
			Pen currentPen = new Pen(Color.Black, 1);
			Int64 iMaxPage = 0;
			RectangleF rect1;

			// Sale rows per page. Rows start at y = 245 and are 25 units tall, so 32 rows end at
			// 245 + 32 * 25 = 1045, inside the 1101-unit page height.
			int iRow = 32; 

			Int64 i = 0;

			DateTime dtBuyDateTime = System.DateTime.Now;

			Decimal dNumber = 0;

			String sUnit = "";
			String sCustomerName = "";

			// Layout coordinates are on a 901 x 1101 grid and are scaled to the printable area.
			// For example, a visible width of 850 gives a width scale of about 0.943.
			fDWScale=(Single) (ev.Graphics.VisibleClipBounds.Width/901); //หาค่า Scale กว้าง
			fDHScale=(Single) (ev.Graphics.VisibleClipBounds.Height/1101); //หาค่า Scale สูง

			// An empty PrintDataSet marks the first page of a lot, so the buy and sale rows are
			// loaded only then. The handler empties the table itself after the last page of each
			// lot. Load seeds the table as an empty copy of KY10D so that this check works on the
			// very first page.
			if (PrintDataSet.Tables["KY10D"].Rows.Count == 0)
			{
				SqlConnection sqlConnect = new SqlConnection(myClass.ConnectionString);
				SqlCommand sqlComm = sqlConnect.CreateCommand();

				// The lot comes from the selected row at iCountdtGKY10Row, so lots print in
				// SelectedItems order, one or more pages each.
				sProductName = Convert.ToString(dtGKY10.SelectedItems[iCountdtGKY10Row].GetRow().Cells["ProductName"].Value).TrimEnd();
				sLotNumber = Convert.ToString (dtGKY10.SelectedItems[iCountdtGKY10Row].GetRow().Cells["LotNumber"].Value).TrimEnd();
				sMainSupplier = Convert.ToString (dtGKY10.SelectedItems[iCountdtGKY10Row].GetRow().Cells["MainSupplier"].Value).TrimEnd();
				sSUnit = Convert.ToString (dtGKY10.SelectedItems[iCountdtGKY10Row].GetRow().Cells["SUnit"].Value).TrimEnd();
				// These assign form fields, not locals. Later pages of the same lot skip this
				// block and still draw the same header values.
				lPN = Convert.ToInt32(dtGKY10.SelectedItems[iCountdtGKY10Row].GetRow().Cells["PN"].Value);

				try
				{
					sqlConnect.Open();

					// The parameter is added once and shared by both queries below, because the
					// same command object is reused with new CommandText. Both queries must keep
					// the @LotNumber name.
					sqlComm.Parameters.AddWithValue("@LotNumber", sLotNumber);

					//หาข้อมูลการได้มา
					sqlComm.CommandText = "SELECT RTRIM(Supplier.Name) AS 'SupplierName',Buy.DateTime,SUM(BuyExpire.Number) AS 'Number',RTRIM(Product.SUnit) AS 'SUnit'" +
						" FROM BuyExpire LEFT OUTER JOIN Buy ON BuyExpire.BranchNumber = Buy.BranchNumber  AND BuyExpire.BuyNumber = Buy.BuyNumber LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber LEFT OUTER JOIN Product ON BuyExpire.PN = Product.PN" +
						" WHERE BuyExpire.PN = " + lPN.ToString() + " AND BuyExpire.LotNumber = @LotNumber AND Buy.Status IS NULL " +
						" GROUP BY Supplier.Name,Buy.DateTime,Product.SUnit" +
						" ORDER BY Buy.DateTime ASC";

					// The buy query sums BuyExpire.Number per supplier, receipt date and unit for
					// this PN and lot. It drops receipts whose Status is not NULL and ignores the
					// search dates and branch.
					SqlDataAdapter sqlDa = new SqlDataAdapter();
					sqlDa.SelectCommand = sqlComm;
					BuyDataSet.Clear();
					sqlDa.Fill(BuyDataSet, "Buy");
					sqlDa.Dispose();

					// Only the first buy row, the earliest by Buy.DateTime, fills the header
					// fields. Further buy rows are listed on the extra line below. With no buy
					// rows, sSupplier is empty, and that hides the received quantity and date.
					if (BuyDataSet.Tables["Buy"].Rows.Count>0)
					{
						sSupplier = Convert.ToString(BuyDataSet.Tables["Buy"].Rows[0]["SupplierName"]).TrimEnd();
						dtBuyDocDate = Convert.ToDateTime(BuyDataSet.Tables["Buy"].Rows[0]["DateTime"]);
						dNumBuy = Convert.ToDecimal(BuyDataSet.Tables["Buy"].Rows[0]["Number"]); 
						sBuySUnit = Convert.ToString (BuyDataSet.Tables["Buy"].Rows[0]["SUnit"]).TrimEnd();
					}
					else
					{
						sSupplier = "";
						dtBuyDocDate = System.DateTime.Now;
						dNumBuy = 0;

					}


					//หาข้อมูลการขาย
					sqlComm.CommandText = "SELECT Sell.DocNumber,Sell.DateTime,SUM(SellExpire.Number) AS 'Number',RTRIM(Product.SUnit) AS 'SUnit',RTRIM(Customer.Name) AS 'CustomerName'" +
						" FROM SellExpire LEFT OUTER JOIN Product ON SellExpire.PN = Product.PN LEFT OUTER JOIN Sell ON SellExpire.BranchNumber = Sell.BranchNumber  AND SellExpire.SellNumber = Sell.SellNumber LEFT OUTER JOIN KY10 ON SellExpire.PN = KY10.PN LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber" +
						" WHERE SellExpire.PN = " + lPN.ToString() + " AND SellExpire.LotNumber = @LotNumber AND " + m_strWhereTextForKY10D +
						" GROUP BY Sell.DocNumber,Sell.DateTime,Product.SUnit,Customer.Name" +
						" ORDER BY Sell.DateTime ASC";

					// The sale query text is the same as in ShowMoreDetail, so the printed rows
					// match the detail grid for that lot.
					sqlDa = new SqlDataAdapter();
					sqlDa.SelectCommand = sqlComm;
					// Clear removes only rows, and the KY10D table and its columns stay. The
					// Rows.Count check at the top of this method keeps working on the next page.
					PrintDataSet.Clear();
					sqlDa.Fill(PrintDataSet, "KY10D");
					sqlDa.Dispose();
				}

				catch (Exception except)
				{
					bComplete = false;
					MessageBox.Show(except.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}

				sqlConnect.Close();

				// On a query error, the form is closed and the rows are left unprinted.
				// HasMorePages is set to false below.
				if (!bComplete)
				{
					this.Close();
				}
			}

			if (bComplete)
			{
				if (iRow != 0)
				{
					// Rounds up to whole pages of iRow sale rows. For example, 70 rows at 32 per
					// page gives 70 / 32 = 2 with remainder 6, so 3 pages.
					iMaxPage = PrintDataSet.Tables["KY10D"].Rows.Count / iRow;
					if ((PrintDataSet.Tables["KY10D"].Rows.Count % iRow) > 0) { iMaxPage = iMaxPage + 1; }
				}
				else
				{
					iMaxPage = 1;
				}

				sTitle = "บัญชีการขายยาควบคุมพิเศษ";
				rect1 = new RectangleF (fDWScale * 1, fDHScale * 10 , fDWScale * (899), fDHScale * 30);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontLargeB, sfCenter, 1);

				// The centred title above and this right-aligned form code share the same top band
				// at y = 10.
				sTitle = "แบบ ข.ย. ๑๐";
				rect1 = new RectangleF (fDWScale * 1, fDHScale * 10 , fDWScale * (899), fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal, sfRight, 1);

				// The branch name is shown in brackets after the shop name, or alone when the shop
				// name is empty.
				sTitle = sShopName;
				if (sBranchName != "") 
				{
					if (sTitle != "")	{ sTitle = sTitle + " ("+ sBranchName + ")"; }
					else				{ sTitle = sBranchName; }
				}
				rect1 = new RectangleF (fDWScale * 1, fDHScale * 40 , fDWScale * (899), fDHScale * (30));
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontLarge, sfCenter, 1);

				ev.Graphics.DrawLine(currentPen,fDWScale*200,fDHScale*70,fDWScale*700,fDHScale*70);

				sTitle = "(ชื่อสถานที่ขายยา)";
				rect1 = new RectangleF (fDWScale * 1, fDHScale * 70 , fDWScale * (899), fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);
							
				// Drawn only when the lot needs more than one page. It counts pages within the
				// lot, not across the whole print job.
				if (iMaxPage>1)
				{
					sTitle = "หน้า " + iCountPage.ToString() + " / " + iMaxPage.ToString();
					rect1 = new RectangleF (fDWScale * 600, fDHScale * 70 , fDWScale * 300, fDHScale * 70);
					ev.Graphics.DrawString (sTitle,fFontNormal2,Brushes.Black,rect1,sfRight );
				}

				sTitle = "ชื่อยา";
				rect1 = new RectangleF (fDWScale * 20, fDHScale * 95, fDWScale * (850), fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfLeft, 1);
				
				// Each header value is drawn in a fixed box after its label, with a short line
				// drawn under the box.
				sTitle = sProductName;
				rect1 = new RectangleF (fDWScale * 70, fDHScale * 95 , fDWScale * 810, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfLeft, 1);
				
				ev.Graphics.DrawLine(currentPen,fDWScale*60,fDHScale*120,fDWScale*880,fDHScale*120);

				sTitle = "ชื่อผู้ผลิต / ผู้นำเข้า";
				rect1 = new RectangleF (fDWScale * 20, fDHScale * 120, fDWScale * 800, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfLeft, 1);
				
				sTitle = sMainSupplier;
				rect1 = new RectangleF (fDWScale * 135, fDHScale * 120 , fDWScale * 230, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);
				
				ev.Graphics.DrawLine(currentPen,fDWScale*130,fDHScale*145,fDWScale*370,fDHScale*145);

				sTitle = "เลขที่หรืออักษรของครั้งที่ผลิต";
				rect1 = new RectangleF (fDWScale * 370, fDHScale * 120, fDWScale * 400, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfLeft, 1);
				
				sTitle = sLotNumber;
				rect1 = new RectangleF (fDWScale * 550, fDHScale * 120 , fDWScale * 135, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);
				
				ev.Graphics.DrawLine(currentPen,fDWScale*545,fDHScale*145,fDWScale*690,fDHScale*145);

				sTitle = "ขนาดบรรจุ";
				rect1 = new RectangleF (fDWScale * 690, fDHScale * 120, fDWScale * 180, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfLeft, 1);
				
				sTitle = sSUnit;
				rect1 = new RectangleF (fDWScale * 765, fDHScale * 120 , fDWScale * 115, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);
				
				ev.Graphics.DrawLine(currentPen,fDWScale*760,fDHScale*145,fDWScale*880,fDHScale*145);

				sTitle = "ได้มาจาก";
				rect1 = new RectangleF (fDWScale * 20, fDHScale * 145, fDWScale * 800, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfLeft, 1);
				
				sTitle = sSupplier;
				rect1 = new RectangleF (fDWScale * 85, fDHScale * 145 , fDWScale * 285, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);
				
				ev.Graphics.DrawLine(currentPen,fDWScale*80,fDHScale*170,fDWScale*370,fDHScale*170);

				sTitle = "จำนวนรับ";
				rect1 = new RectangleF (fDWScale * 370, fDHScale * 145, fDWScale * 410, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfLeft, 1);

				if (sSupplier != "")
				{
					// Whole quantities print without decimals, e.g. 1500 becomes "1,500". Other
					// quantities use the shared decimal-places format.
					if (myClass.IsInteger(dNumBuy))
					{
						sTitle = dNumBuy.ToString("#,##0");
					}
					else
					{
						sTitle = dNumBuy.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					}
					sTitle = sTitle + " " + sBuySUnit;
					rect1 = new RectangleF (fDWScale * 440, fDHScale * 145 , fDWScale * 210, fDHScale * 25);
					myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);
				}
				
				ev.Graphics.DrawLine(currentPen,fDWScale*435,fDHScale*170,fDWScale*650,fDHScale*170);

				sTitle = "วันที่รับ";
				rect1 = new RectangleF (fDWScale * 650, fDHScale * 145, fDWScale * 230, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfLeft, 1);

				if (sSupplier != "")
				{
					// Uses the current culture's short date format, like the sale dates below.
					sTitle = dtBuyDocDate.ToShortDateString();
					rect1 = new RectangleF (fDWScale * 705, fDHScale * 145 , fDWScale * 175, fDHScale * 25);
					myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);
				}
				
				ev.Graphics.DrawLine(currentPen,fDWScale*700,fDHScale*170,fDWScale*880,fDHScale*170);

				// BuyDataSet still holds the current lot's rows on later pages, because it is
				// refilled only when a new lot starts. The extra line therefore repeats on every
				// page of the lot.
				if (BuyDataSet.Tables["Buy"].Rows.Count>1)
				{
					sTitle = "และได้มาจาก";
					// Each receipt after the first appends "(supplier quantity unit date)" to a
					// single line. However long the list, it is drawn in one 25-unit box.
					for (i=1; i<BuyDataSet.Tables["Buy"].Rows.Count; i++)
					{
						dNumber = Convert.ToDecimal(BuyDataSet.Tables["Buy"].Rows[(int) (i)]["Number"]); 
						sTitle = sTitle + " (";
						sTitle = sTitle + Convert.ToString(BuyDataSet.Tables["Buy"].Rows[(int) (i)]["SupplierName"]).TrimEnd() + " ";
						if (myClass.IsInteger(dNumber))
						{
							sTitle = sTitle + dNumber.ToString("#,##0");
						}
						else
						{
							sTitle = sTitle + dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						}
						sTitle = sTitle + " " + Convert.ToString (BuyDataSet.Tables["Buy"].Rows[(int) (i)]["SUnit"]).TrimEnd();
						sTitle = sTitle + " " + Convert.ToDateTime(BuyDataSet.Tables["Buy"].Rows[(int) (i)]["DateTime"]).ToShortDateString();
						sTitle = sTitle + ")";
					}


					rect1 = new RectangleF (fDWScale * 20, fDHScale * 170, fDWScale * 860, fDHScale * 25);
					myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfLeft, 1);
				}


				sTitle = "ลำดับที่";
				rect1 = new RectangleF (fDWScale * 20, fDHScale * 200, fDWScale * 80, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);

				sTitle = "วัน เดือน ปี";
				rect1 = new RectangleF (fDWScale * 100, fDHScale * 200, fDWScale * 120, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);
				sTitle = "ที่ขาย";
				rect1 = new RectangleF (fDWScale * 100, fDHScale * 220, fDWScale * 120, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);

				sTitle = "จำนวน / ปริมาณที่ขาย";
				rect1 = new RectangleF (fDWScale * 220, fDHScale * 200, fDWScale * 200, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);
				
				sTitle = "ชื่อ สกุล ผู้ซื้อ";
				rect1 = new RectangleF (fDWScale * 420, fDHScale * 200, fDWScale * 200, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);

				sTitle = "ลายมือชื่อ";
				rect1 = new RectangleF (fDWScale * 620, fDHScale * 200, fDWScale * 130, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);
				sTitle = "ผู้มีหน้าที่ปฏิบัติการ";
				rect1 = new RectangleF (fDWScale * 620, fDHScale * 220, fDWScale * 130, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);

				sTitle = "หมายเหตุ";
				rect1 = new RectangleF (fDWScale * 750, fDHScale * 200, fDWScale * 120, fDHScale * 25);
				myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);

				// Resets the flag for the row loop. Here it turns false once the page is full.
				bComplete = true;
				iCountLine = 0;

				// Starts from iCountItem, so a continuation page resumes at the first sale not yet
				// printed.
				while (iCountItem < PrintDataSet.Tables["KY10D"].Rows.Count & bComplete)
				{
					// The running number continues across pages of a lot. The 33rd sale prints as
					// 33 at the top of page 2.
					i = iCountItem + 1;
					// The page lists each sale row's own date. dtBuyDateTime only holds it for
					// drawing.
					dtBuyDateTime = Convert.ToDateTime(PrintDataSet.Tables["KY10D"].Rows[iCountItem]["DateTime"]);
					dNumber = Convert.ToDecimal(PrintDataSet.Tables["KY10D"].Rows[iCountItem]["Number"]); 
					sUnit = Convert.ToString (PrintDataSet.Tables["KY10D"].Rows[iCountItem]["SUnit"]).TrimEnd();
					sCustomerName = Convert.ToString (PrintDataSet.Tables["KY10D"].Rows[iCountItem]["CustomerName"]).TrimEnd();



					sTitle = i.ToString();
					// Row y is 245 + iCountLine * 25. The third row on a page (iCountLine 2) is
					// drawn at 295.
					rect1 = new RectangleF (fDWScale * 20, fDHScale * (245 + iCountLine * 25), fDWScale * 75, fDHScale * 25);
					myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfRight, 1);

					sTitle = dtBuyDateTime.ToShortDateString();
					rect1 = new RectangleF (fDWScale * 100, fDHScale * (245 + iCountLine * 25), fDWScale * 120, fDHScale * 25);
					myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfCenter, 1);

					if (myClass.IsInteger(dNumber))
					{
						sTitle = dNumber.ToString("#,##0");
					}
					else
					{
						sTitle = dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					}
                    
					// The quantity is right-aligned in 220 to 335 and its unit left-aligned in 340
					// to 420, so both share the column between the lines at x 220 and 420.
					rect1 = new RectangleF (fDWScale * 220, fDHScale * (245 + iCountLine * 25), fDWScale * 115, fDHScale * 25);
					myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfRight, 1);

					sTitle = sUnit;
					rect1 = new RectangleF (fDWScale * 340, fDHScale * (245 + iCountLine * 25), fDWScale * 80, fDHScale * 25);
					myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfLeft, 1);

					sTitle = sCustomerName;
					rect1 = new RectangleF (fDWScale * 425, fDHScale * (245 + iCountLine * 25), fDWScale * 195, fDHScale * 25);
					myClass.myDrawString(ev.Graphics, rect1, sTitle, fFontNormal2, sfLeft, 1);


					iCountItem = iCountItem + 1;

					// Once the row at index iRow-1 is drawn, the loop stops for this page.
					// iCountLine still advances, so the bottom border and vertical lines close
					// under that last row.
					if (iCountLine < (iRow-1) ) { iCountLine = iCountLine + 1;} 
					else	{ bComplete = false; iCountLine = iCountLine + 1;}
				}

				// Horizontal rules run at the top of the column header, at 245 under the header,
				// and under the last drawn row. With 5 rows, iCountLine ends at 5 and the bottom
				// line is at 245 + 125 = 370. With no rows, it falls on 245.
				ev.Graphics.DrawLine(currentPen,fDWScale*20,fDHScale*200,fDWScale*880,fDHScale*200);
				ev.Graphics.DrawLine(currentPen,fDWScale*20,fDHScale*245,fDWScale*880,fDHScale*245);
				ev.Graphics.DrawLine(currentPen,fDWScale*20,fDHScale*(245 + iCountLine * 25),fDWScale*880,fDHScale*(245 + iCountLine * 25));

				// Vertical lines at x 20, 100, 220, 420, 620, 750 and 880 frame six columns under
				// the header labels drawn above. Every line runs down to the same bottom as the
				// last rule.
				ev.Graphics.DrawLine(currentPen,fDWScale*20,fDHScale*200,fDWScale*20,fDHScale*(245 + iCountLine * 25));
				ev.Graphics.DrawLine(currentPen,fDWScale*100,fDHScale*200,fDWScale*100,fDHScale*(245 + iCountLine * 25));
				ev.Graphics.DrawLine(currentPen,fDWScale*220,fDHScale*200,fDWScale*220,fDHScale*(245 + iCountLine * 25));
				ev.Graphics.DrawLine(currentPen,fDWScale*420,fDHScale*200,fDWScale*420,fDHScale*(245 + iCountLine * 25));
				ev.Graphics.DrawLine(currentPen,fDWScale*620,fDHScale*200,fDWScale*620,fDHScale*(245 + iCountLine * 25));
				ev.Graphics.DrawLine(currentPen,fDWScale*750,fDHScale*200,fDWScale*750,fDHScale*(245 + iCountLine * 25));
				ev.Graphics.DrawLine(currentPen,fDWScale*880,fDHScale*200,fDWScale*880,fDHScale*(245 + iCountLine * 25));

				// Sale rows are left for this lot, so the same lot continues on the next page with
				// the next page number.
				if (iCountItem < (PrintDataSet.Tables["KY10D"].Rows.Count))
				{
					iCountPage = iCountPage + 1;
					ev.HasMorePages = true;
				}
				else
				{
					// This lot is finished. If more selected rows remain, the next page starts the
					// next lot. Clearing PrintDataSet makes the next call reload buy and sale data
					// for it.
					if (iCountdtGKY10Row < dtGKY10.SelectedItems.Count - 1)
					{
						ev.HasMorePages = true;
						iCountLine = 0;
						iCountPage = 1;
						iCountdtGKY10Row = iCountdtGKY10Row + 1;
						iCountItem = 0;
						PrintDataSet.Tables["KY10D"].Rows.Clear();
					}
					else
					{
						// On the last page, every counter is reset and the table emptied, so a
						// later print or a preview re-render starts again from the first selected
						// lot.
						ev.HasMorePages = false;
						iCountLine = 0;
						iCountPage = 0;
						iCountdtGKY10Row = 0;
						iCountItem = 0;
						PrintDataSet.Tables["KY10D"].Rows.Clear();
					}
				}
			}
			else
			{
				ev.HasMorePages = false;
			}
		}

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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tbCopy = new System.Windows.Forms.TextBox();
			this.lbNumberItems = new System.Windows.Forms.Label();
			this.lbStartDate = new System.Windows.Forms.Label();
			this.dpStartDate = new System.Windows.Forms.DateTimePicker();
			this.lbEndDate = new System.Windows.Forms.Label();
			this.dpEndDate = new System.Windows.Forms.DateTimePicker();
			this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
			this.cbBranchName = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lbKY10Detail = new System.Windows.Forms.Label();
			this.dtGKY10 = new Janus.Windows.GridEX.GridEX();
			this.btAdd = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.lbSearchCondition = new System.Windows.Forms.Label();
			this.btCancel = new System.Windows.Forms.Button();
			this.btPrint = new System.Windows.Forms.Button();
			this.btSearch = new System.Windows.Forms.Button();
			this.dtGKY10D = new Janus.Windows.GridEX.GridEX();
			this.lbNumberItems2 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ctMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtGKY10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtGKY10D)).BeginInit();
			this.SuspendLayout();
			// 
			// tbCopy
			// 
			this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbCopy.Enabled = false;
			this.tbCopy.Location = new System.Drawing.Point(958, 1);
			this.tbCopy.Name = "tbCopy";
			this.tbCopy.Size = new System.Drawing.Size(38, 20);
			this.tbCopy.TabIndex = 47;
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
			this.lbNumberItems.TabIndex = 38;
			this.lbNumberItems.Text = "0 รายการ";
			this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lbStartDate
			// 
			this.lbStartDate.BackColor = System.Drawing.Color.Transparent;
			this.lbStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbStartDate.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbStartDate.Location = new System.Drawing.Point(12, 8);
			this.lbStartDate.Name = "lbStartDate";
			this.lbStartDate.Size = new System.Drawing.Size(128, 16);
			this.lbStartDate.TabIndex = 30;
			this.lbStartDate.Text = "Sta&rt Date (จากวันที่)";
			this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
			this.dpStartDate.TabIndex = 31;
			this.dpStartDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
			this.dpStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartDate_KeyPress);
			// 
			// lbEndDate
			// 
			this.lbEndDate.BackColor = System.Drawing.Color.Transparent;
			this.lbEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbEndDate.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbEndDate.Location = new System.Drawing.Point(146, 8);
			this.lbEndDate.Name = "lbEndDate";
			this.lbEndDate.Size = new System.Drawing.Size(131, 16);
			this.lbEndDate.TabIndex = 32;
			this.lbEndDate.Text = "E&nd Date (ถึงวันที่)";
			this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
			this.dpEndDate.TabIndex = 33;
			this.dpEndDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
			this.dpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndDate_KeyPress);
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
			// cbBranchName
			// 
			this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
			this.cbBranchName.Location = new System.Drawing.Point(283, 24);
			this.cbBranchName.Name = "cbBranchName";
			this.cbBranchName.Size = new System.Drawing.Size(276, 24);
			this.cbBranchName.TabIndex = 35;
			this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label1.Location = new System.Drawing.Point(283, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(276, 19);
			this.label1.TabIndex = 34;
			this.label1.Text = "&Branch Name (ชื่อสาขา)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lbKY10Detail
			// 
			this.lbKY10Detail.BackColor = System.Drawing.Color.Transparent;
			this.lbKY10Detail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbKY10Detail.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbKY10Detail.Location = new System.Drawing.Point(12, 55);
			this.lbKY10Detail.Name = "lbKY10Detail";
			this.lbKY10Detail.Size = new System.Drawing.Size(192, 23);
			this.lbKY10Detail.TabIndex = 39;
			this.lbKY10Detail.Text = "รายการขายยาควมคุมพิเศษ";
			this.lbKY10Detail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dtGKY10
			// 
			this.dtGKY10.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dtGKY10.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtGKY10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dtGKY10.AutoEdit = true;
			this.dtGKY10.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGKY10.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
			this.dtGKY10.ContextMenuStrip = this.ctMenuStrip;
			this.dtGKY10.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			this.dtGKY10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.dtGKY10.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtGKY10.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGKY10.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGKY10.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGKY10.GroupByBoxVisible = false;
			this.dtGKY10.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dtGKY10.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGKY10.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.dtGKY10.Location = new System.Drawing.Point(12, 81);
			this.dtGKY10.Name = "dtGKY10";
			this.dtGKY10.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dtGKY10.Size = new System.Drawing.Size(984, 154);
			this.dtGKY10.TabIndex = 40;
			this.dtGKY10.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.dtGKY10.SelectionChanged += new System.EventHandler(this.dtGKY10_SelectionChanged);
			// 
			// btAdd
			// 
			this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btAdd.BackColor = System.Drawing.Color.Khaki;
			this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btAdd.Location = new System.Drawing.Point(696, 21);
			this.btAdd.Name = "btAdd";
			this.btAdd.Size = new System.Drawing.Size(300, 32);
			this.btAdd.TabIndex = 41;
			this.btAdd.Text = "Assi&gn Product (กำหนดสินค้าที่ให้แสดงใน ข.ย. 10)";
			this.btAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btAdd.UseVisualStyleBackColor = false;
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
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
			this.label3.TabIndex = 51;
			this.label3.Text = "โปรแกรมจะแสดงเฉพาะสินค้าที่มีการขาย และมี Lot Number เท่านั้น";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbSearchCondition
			// 
			this.lbSearchCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbSearchCondition.BackColor = System.Drawing.Color.Transparent;
			this.lbSearchCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbSearchCondition.ForeColor = System.Drawing.Color.Black;
			this.lbSearchCondition.Location = new System.Drawing.Point(210, 59);
			this.lbSearchCondition.Name = "lbSearchCondition";
			this.lbSearchCondition.Size = new System.Drawing.Size(692, 19);
			this.lbSearchCondition.TabIndex = 52;
			this.lbSearchCondition.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.Salmon;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = ZenviTra.Properties.Resources.Closesmall;
			this.btCancel.Location = new System.Drawing.Point(890, 472);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(106, 32);
			this.btCancel.TabIndex = 46;
			this.btCancel.Text = "&Close";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			// 
			// btPrint
			// 
			this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btPrint.BackColor = System.Drawing.Color.PaleTurquoise;
			this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btPrint.Image = ZenviTra.Properties.Resources.Printsmall;
			this.btPrint.Location = new System.Drawing.Point(12, 235);
			this.btPrint.Name = "btPrint";
			this.btPrint.Size = new System.Drawing.Size(172, 32);
			this.btPrint.TabIndex = 44;
			this.btPrint.Text = "&Print (พิมพ์ใบ ข.ย. 10)";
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
			this.btSearch.Image = ZenviTra.Properties.Resources.searchsmall;
			this.btSearch.Location = new System.Drawing.Point(850, 235);
			this.btSearch.Name = "btSearch";
			this.btSearch.Size = new System.Drawing.Size(146, 32);
			this.btSearch.TabIndex = 45;
			this.btSearch.Text = "&Search (ค้นหา)";
			this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btSearch.UseVisualStyleBackColor = false;
			this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
			// 
			// dtGKY10D
			// 
			this.dtGKY10D.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dtGKY10D.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtGKY10D.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dtGKY10D.AutoEdit = true;
			this.dtGKY10D.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGKY10D.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
			this.dtGKY10D.ContextMenuStrip = this.ctMenuStrip;
			this.dtGKY10D.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			this.dtGKY10D.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.dtGKY10D.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtGKY10D.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGKY10D.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGKY10D.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGKY10D.GroupByBoxVisible = false;
			this.dtGKY10D.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dtGKY10D.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGKY10D.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.dtGKY10D.Location = new System.Drawing.Point(12, 294);
			this.dtGKY10D.Name = "dtGKY10D";
			this.dtGKY10D.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dtGKY10D.Size = new System.Drawing.Size(984, 172);
			this.dtGKY10D.TabIndex = 48;
			this.dtGKY10D.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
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
			this.lbNumberItems2.TabIndex = 50;
			this.lbNumberItems2.Text = "0 รายการ";
			this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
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
			this.label2.TabIndex = 49;
			this.label2.Text = "More Detail (รายละเอียดเพิ่มเติม)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// fReportKY10
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.MistyRose;
			this.ClientSize = new System.Drawing.Size(1008, 512);
			this.Controls.Add(this.lbSearchCondition);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lbNumberItems2);
			this.Controls.Add(this.dtGKY10D);
			this.Controls.Add(this.tbCopy);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btPrint);
			this.Controls.Add(this.btSearch);
			this.Controls.Add(this.lbNumberItems);
			this.Controls.Add(this.dpStartDate);
			this.Controls.Add(this.lbStartDate);
			this.Controls.Add(this.lbKY10Detail);
			this.Controls.Add(this.lbEndDate);
			this.Controls.Add(this.btAdd);
			this.Controls.Add(this.cbBranchName);
			this.Controls.Add(this.dpEndDate);
			this.Controls.Add(this.dtGKY10);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Name = "fReportKY10";
			this.ShowInTaskbar = false;
			this.Text = "บัญชีการขายยาควบคุมพิเศษ (ข.ย.10)";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fReportKY10_Load);
			this.ctMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtGKY10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtGKY10D)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
