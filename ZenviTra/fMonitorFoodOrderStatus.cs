/*
 * Shows a live two-grid monitor of one branch's food order lines: unserved lines on the left and
 * lines with some quantity served on the right. On load it runs TOP 1 versions of both queries
 * only to learn the column layout, then clears the rows, formats, hides and captions the grid
 * columns, reads the settings and font-size files, and starts a one-second timer. Each tick counts
 * m_iSecondsCount down, and at zero btRefreshClick reruns the full queries, optionally filtered by
 * brand, fills an hh:mm wait text and rebinds both grids. Row-formatting handlers fill in blank
 * table names and line texts, and colour unserved rows by wait time against two alert thresholds.
 * The settings dialog and the font buttons change shared fields that the timer, the queries and
 * the grids read.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;
using System.Threading;

namespace ZenviTra
{
	/// <summary>
	/// The caller must assign myClass before the form loads, because Load reads its
	/// ConnectionString, BranchNumber and ZenviTraPath.
	/// </summary>
	public class fMonitorFoodOrderStatus : System.Windows.Forms.Form
	{
		/// <summary>
		/// Provides the connection string, branch number, file folder and decimal format string
		/// used throughout; if it is null, Load throws at its first line, which is outside any try.
		/// </summary>
		public MyClass myClass;
		public long lLoginONumber = 0;
		/// <summary>
		/// Both DataSets are reused on every refresh: Clear empties them, then Fill recreates or
		/// refills the "NotFinish" and "Finish" tables that the grids are bound to.
		/// </summary>
		public DataSet NotFinishDataSet = new DataSet();
		public DataSet FinishDataSet = new DataSet();
		/// <summary>
		/// The alert thresholds are in minutes and are compared with the WaitTime column, which
		/// comes from DATEDIFF(minute, ...). Level 2 is tested first, so a wait that reaches both
		/// levels gets the level 2 colours.
		/// </summary>
		public int m_iAlertLevel1 = 5;
		public int m_iAlertLevel2 = 10;
		/// <summary>
		/// m_iSeconds is the refresh interval; m_iSecondsCount is the countdown that each 1000 ms
		/// timer tick decrements.
		/// </summary>
		public int m_iSeconds = 10;
		public int m_iSecondsCount = 10;
		/// <summary>
		/// A value of 0 means no brand filter. Any value above 0 adds a Product.BrandID condition,
		/// but only to the refresh queries, not to the structure queries in Load.
		/// </summary>
		public int m_lBrandID = 0;
		public Color ColorAlertLevel1Back = Color.Yellow;
		public Color ColorAlertLevel1Fore = Color.Black;
		public Color ColorAlertLevel2Back = Color.Red;
		public Color ColorAlertLevel2Fore = Color.White;
		public Janus.Windows.GridEX.GridEX dtGNotFinish;
		public Janus.Windows.GridEX.GridEX dtGFinish;
		/// <summary>
		/// The grid font size moves in steps of 0.25 between m_fGridFontSizeMin and
		/// m_fGridFontSizeMax and is saved to a file after every change.
		/// </summary>
		public float m_fGridFontSize = (float)9.75;
		public float m_fGridFontSizeMax = 20;
		public float m_fGridFontSizeMin = 7;
		private System.Windows.Forms.Label lbNotFinish;
		private System.Windows.Forms.Label lbFinish;
		private System.Windows.Forms.Label lbNumberItemsNotFinish;
		private System.Windows.Forms.Label lbNumberItemsFinish;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btRefresh;
		private System.Windows.Forms.Button btSetting;
		private System.Windows.Forms.Label lbRefresh;
		private System.Windows.Forms.Timer tmFrequency;
		private System.Windows.Forms.Button btFontSizeUp;
		private System.Windows.Forms.Button btFontSizeDown;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls; no data is read until the Load event.
		/// </summary>
		public fMonitorFoodOrderStatus()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Prepares both grids and starts monitoring. Because the queries use TOP 1 and the fetched
		/// rows are then cleared, the grids open empty. Real rows first appear after m_iSeconds
		/// timer ticks or a Refresh click.
		/// </summary>
		private void fMonitorFoodOrderStatus_Load(object sender, System.EventArgs e)
		{
			// Built outside the try, so a null myClass is not caught here.
			SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);		// ประกาศ object SqlConnection สำหรับเชื่อมต่อ MyConnection
			SqlCommand MyCommand = MyConnection.CreateCommand();							// ประกาศ object SqlCommand สำหรับสั่ง SQL
			SqlDataAdapter MyDataAdapter;
			bool bResult = true;
			// sSql carries the error message when a step fails, not SQL text.
			string sSql = "";

			this.Cursor = Cursors.WaitCursor;

			try
			{
				// If opening fails, bResult stays false, every later step is skipped and the
				// message is shown before the form closes.
				MyConnection.Open();
			}
			catch (Exception ex)
			{
				bResult = false;
				sSql = ex.Message;
			}

			//--------------------------------------------------------------
			//  ดึงข้อมูล NotFinish ขึ้น dtGNotFinish
			//--------------------------------------------------------------
			if (bResult == true)
				{
					// The column list must match the refresh query, since the grid structure taken
					// from this result is reused for later rows. WaitTimeText is an empty
					// one-character placeholder that btRefreshClick fills later. NumRemain is
					// Number minus NumServe.
					MyCommand.CommandText = "SELECT TOP 1 TableFoodOrder.CTime,DATEDIFF(minute, TableFoodOrder.CTime, GetDate()) AS 'WaitTime',CAST('' AS CHAR(1)) AS 'WaitTimeText',TableFoodOrder.ID,RTRIM(TableFood.Name) AS 'TableFoodName',TableFoodOrder.Type,TableFoodOrder.PN,RTRIM(TableFoodOrder.LineText) AS 'LineText',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',TableFoodOrder.Number - TableFoodOrder.NumServe AS 'NumRemain',TableFoodOrder.LUnit,TableFoodOrder.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName' FROM TableFoodOrder LEFT OUTER JOIN TableFood ON TableFood.ID = TableFoodOrder.ID  AND TableFood.BranchNumber = TableFoodOrder.BranchNumber LEFT OUTER JOIN Product ON Product.PN = TableFoodOrder.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Officer ON Officer.OfficerNumber = TableFoodOrder.OfficerNumber WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.SItem = 0 " +
						" AND TableFoodOrder.Number > TableFoodOrder.NumServe " +
					   " ORDER BY TableFoodOrder.CTime ASC, TableFoodOrder.Item ASC";
					try
					{
						MyDataAdapter = new SqlDataAdapter();
						MyDataAdapter.SelectCommand = MyCommand;
						NotFinishDataSet.Clear();
						// ใส่ MyDataAdapter เข้าใน DataSet ชื่อ NotFinish
						MyDataAdapter.Fill(NotFinishDataSet, "NotFinish");
						MyDataAdapter.Dispose();
						// Keeps the schema but drops the single sample row, so the grid learns its
						// columns without showing data.
						NotFinishDataSet.Tables["NotFinish"].Rows.Clear();
						// เอา DataSet ผูกกับ Grid
						dtGNotFinish.SetDataBinding(NotFinishDataSet, "NotFinish");
						// ให้ Grid รู้จักโครงสร้าง DataSet
						dtGNotFinish.RetrieveStructure();
						// These calls must come after RetrieveStructure, because they look up
						// RootTable.Columns by the names it creates.
						ChangeGridFormatNotFinish();	// เปลี่ยน Format การแสดงลขใน TableStyle ของ Grid
						HideGridColumnNotFinish();	// ซ่อนบาง Column
						ChangeColumnCaptionNotFinish();	// เปลี่ยนชื่อ Column
						dtGNotFinish.AutoSizeColumns();	// จัดความกว้างของ Column ให้พอดีกับข้อความของ Caption
						//แสดงจำนวนรายการ
						lbNumberItemsNotFinish.Text = NotFinishDataSet.Tables["NotFinish"].Rows.Count.ToString() + " รายการ";
					}
					catch (Exception ex)
					{
						bResult = false;
						sSql = ex.Message;
					}
				}

			//--------------------------------------------------------------
			//  ดึงข้อมูล Finish ขึ้น dtGFinish
			//--------------------------------------------------------------
			if (bResult == true)
			{
				// Selects every line with NumServe above 0, so a partly served line appears in
				// both grids: its remaining quantity on the left and its served quantity on the
				// right.
				MyCommand.CommandText = "SELECT TOP 1 TableFoodOrder.CTime,TableFoodOrder.ID,RTRIM(TableFood.Name) AS 'TableFoodName',TableFoodOrder.Type,TableFoodOrder.PN,RTRIM(TableFoodOrder.LineText) AS 'LineText',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',TableFoodOrder.NumServe,TableFoodOrder.LUnit,TableFoodOrder.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName' FROM TableFoodOrder LEFT OUTER JOIN TableFood ON TableFood.ID = TableFoodOrder.ID  AND TableFood.BranchNumber = TableFoodOrder.BranchNumber LEFT OUTER JOIN Product ON Product.PN = TableFoodOrder.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Officer ON Officer.OfficerNumber = TableFoodOrder.OfficerNumber WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.SItem = 0 " +
					" AND TableFoodOrder.NumServe > 0" +
					" ORDER BY TableFoodOrder.CTime ASC, TableFoodOrder.Item ASC";
				try
				{
					MyDataAdapter = new SqlDataAdapter();
					MyDataAdapter.SelectCommand = MyCommand;
					FinishDataSet.Clear();
					// ใส่ MyDataAdapter เข้าใน DataSet ชื่อ Finish
					MyDataAdapter.Fill(FinishDataSet, "Finish");
					MyDataAdapter.Dispose();
					FinishDataSet.Tables["Finish"].Rows.Clear();
					// เอา DataSet ผูกกับ Grid
					dtGFinish.SetDataBinding(FinishDataSet, "Finish");
					// ให้ Grid รู้จักโครงสร้าง DataSet
					dtGFinish.RetrieveStructure();
					ChangeGridFormatFinish();	// เปลี่ยน Format การแสดงลขใน TableStyle ของ Grid
					HideGridColumnFinish();	// ซ่อนบาง Column
					ChangeColumnCaptionFinish();	// เปลี่ยนชื่อ Column
					dtGFinish.AutoSizeColumns();	// จัดความกว้างของ Column ให้พอดีกับข้อความของ Caption
					//แสดงจำนวนรายการ
					lbNumberItemsFinish.Text = FinishDataSet.Tables["Finish"].Rows.Count.ToString() + " รายการ";
				}
				catch (Exception ex)
				{
					bResult = false;
					sSql = ex.Message;
				}
			}

			// Closed whether or not the queries succeeded.
			MyConnection.Close();

			this.Cursor = Cursors.Default;

			if (bResult == true)
			{
				// Settings are read before the label is drawn so that it shows the file's
				// interval. The timer is enabled last so that no tick runs before the grids and
				// settings are ready.
				ReadSettingFile();
				ShowRefreshSeconds();
				ReadGridFontSize();
				tmFrequency.Enabled = true;
			}
			else
			{
				// On any failure the form shows the collected message and closes itself.
				MessageBox.Show(sSql, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				Close();
			}
		}
		/// <summary>
		/// Escape is matched against the message's WParam rather than keyData, and closes the form
		/// before normal key handling runs.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();
				return true;
			}
		
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Splits the client width between the two grids with a small gap. For example, a width of
		/// 984 gives each grid (984-12)/2 = 486 pixels, placing NotFinish at 5..491 and Finish at
		/// 493..979. Each count label is right-aligned to its own grid. Widths of 50 or less are
		/// ignored.
		/// </summary>
		private void fMonitorFoodOrderStatus_SizeChanged(object sender, System.EventArgs e)
		{
			int iFormWidth = this.ClientSize.Width;
			if (iFormWidth > 50)
			{
				dtGNotFinish.Left = 5;
				dtGNotFinish.Width = (iFormWidth - 12) / 2;
				lbNotFinish.Left = dtGNotFinish.Left;
				lbNumberItemsNotFinish.Left = dtGNotFinish.Right - lbNumberItemsNotFinish.Width;
				dtGFinish.Left = dtGNotFinish.Right + 2;
				dtGFinish.Width = dtGNotFinish.Width;
				lbFinish.Left = dtGFinish.Left;
				lbNumberItemsFinish.Left = dtGFinish.Right - lbNumberItemsFinish.Width;
			}
		}
		/// <summary>
		/// Chooses the display for each column from its DataTable type. WaitTimeText is tested
		/// first and only centred. Integers get N0 and are centred, decimals use the myClass
		/// format, and date-times show seconds. All other string columns keep the grid defaults.
		/// </summary>
		private void ChangeGridFormatNotFinish() // เปลี่ยน Format การแสดงขใน TableStyle ของ Grid
		{
			// Column ทั้งหมดที่อยู่ใน DataSet ของ Grid
			Type dataType;
			foreach (DataColumn dClmX in NotFinishDataSet.Tables["NotFinish"].Columns)
			{
				// เปิดดูชนิดของข้อมูลในแต่ละ Column
				dataType = dClmX.DataType;
				if (dClmX.ColumnName == "WaitTimeText")
				{
					dtGNotFinish.RootTable.Columns[dClmX.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
				else if (dataType == Type.GetType("System.Int16") || dataType == Type.GetType("System.Int32") || dataType == Type.GetType("System.Int64"))
				{
					dtGNotFinish.RootTable.Columns[dClmX.ColumnName].FormatString = "N0";
					dtGNotFinish.RootTable.Columns[dClmX.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
				else if (dataType == Type.GetType("System.Decimal"))
				{
					dtGNotFinish.RootTable.Columns[dClmX.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGNotFinish.RootTable.Columns[dClmX.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
				else if (dataType == Type.GetType("System.DateTime"))
				{
					dtGNotFinish.RootTable.Columns[dClmX.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
					dtGNotFinish.RootTable.Columns[dClmX.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
				}
			}
		}
		/// <summary>
		/// WaitTime is hidden but is still read by dtGNotFinish_FormattingRow for colouring; the
		/// visible wait is WaitTimeText.
		/// </summary>
		private void HideGridColumnNotFinish() // ซ่อนบาง Column
		{
			dtGNotFinish.RootTable.Columns["CTime"].Visible = false;
			dtGNotFinish.RootTable.Columns["WaitTime"].Visible = false;
			dtGNotFinish.RootTable.Columns["ID"].Visible = false;
			dtGNotFinish.RootTable.Columns["Type"].Visible = false;
			dtGNotFinish.RootTable.Columns["PN"].Visible = false;
			dtGNotFinish.RootTable.Columns["LineText"].Visible = false;
			dtGNotFinish.RootTable.Columns["ProductColorName"].Visible = false;
			dtGNotFinish.RootTable.Columns["ProductSizeName"].Visible = false;
			dtGNotFinish.RootTable.Columns["OfficerNumber"].Visible = false;
		}
		/// <summary>
		/// Column keys must match the aliases in the SELECT lists; a renamed alias makes these
		/// lookups fail inside the surrounding try.
		/// </summary>
		private void ChangeColumnCaptionNotFinish() // เปลี่ยนชื่อ Column
		{
			dtGNotFinish.RootTable.Columns["WaitTimeText"].Caption = "เวลารอ (hh:mm)";
			dtGNotFinish.RootTable.Columns["TableFoodName"].Caption = "โต๊ะ";
			dtGNotFinish.RootTable.Columns["Name"].Caption = "รายการ";
			dtGNotFinish.RootTable.Columns["NumRemain"].Caption = "จำนวน";
			dtGNotFinish.RootTable.Columns["LUnit"].Caption = "หน่วย";
			dtGNotFinish.RootTable.Columns["OfficerName"].Caption = "พนักงาน";
		}
		/// <summary>
		/// Same type-based formatting as the NotFinish grid, except that date-times omit seconds
		/// and there is no WaitTime column to special-case.
		/// </summary>
		private void ChangeGridFormatFinish() // เปลี่ยน Format การแสดงขใน TableStyle ของ Grid
		{
			// Column ทั้งหมดที่อยู่ใน DataSet ของ Grid
			Type dataType;
			foreach (DataColumn dClmX in FinishDataSet.Tables["Finish"].Columns)
			{
				// เปิดดูชนิดของข้อมูลในแต่ละ Column
				dataType = dClmX.DataType;
				if (dataType == Type.GetType("System.Int16") || dataType == Type.GetType("System.Int32") || dataType == Type.GetType("System.Int64"))
				{
					dtGFinish.RootTable.Columns[dClmX.ColumnName].FormatString = "N0";
					dtGFinish.RootTable.Columns[dClmX.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
				else if (dataType == Type.GetType("System.Decimal"))
				{
					dtGFinish.RootTable.Columns[dClmX.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGFinish.RootTable.Columns[dClmX.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
				else if (dataType == Type.GetType("System.DateTime"))
				{
					dtGFinish.RootTable.Columns[dClmX.ColumnName].FormatString = "dd MMMM yyyy (HH:mm)";
					dtGFinish.RootTable.Columns[dClmX.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
				}
			}
		}
		/// <summary>
		/// CTime stays visible here, shown as the order time, whereas the NotFinish grid hides it.
		/// </summary>
		private void HideGridColumnFinish() // ซ่อนบาง Column
		{
			dtGFinish.RootTable.Columns["ID"].Visible = false;
			dtGFinish.RootTable.Columns["Type"].Visible = false;
			dtGFinish.RootTable.Columns["PN"].Visible = false;
			dtGFinish.RootTable.Columns["LineText"].Visible = false;
			dtGFinish.RootTable.Columns["ProductColorName"].Visible = false;
			dtGFinish.RootTable.Columns["ProductSizeName"].Visible = false;
			dtGFinish.RootTable.Columns["OfficerNumber"].Visible = false;
		}
		private void ChangeColumnCaptionFinish() // เปลี่ยนชื่อ Column
		{
			dtGFinish.RootTable.Columns["CTime"].Caption = "Order Time";
			dtGFinish.RootTable.Columns["TableFoodName"].Caption = "โต๊ะ";
			dtGFinish.RootTable.Columns["Name"].Caption = "รายการ";
			dtGFinish.RootTable.Columns["NumServe"].Caption = "จำนวน";
			dtGFinish.RootTable.Columns["LUnit"].Caption = "หน่วย";
			dtGFinish.RootTable.Columns["OfficerName"].Caption = "พนักงาน";
		}

		private void btRefresh_Click(object sender, System.EventArgs e)
		{
			btRefreshClick();
		}

		/// <summary>
		/// Performs a full reload of both grids; it is shared by the Refresh button and the timer
		/// and, unlike Load, keeps every row.
		/// </summary>
		private void btRefreshClick()
		{
			SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);		// ประกาศ object SqlConnection สำหรับเชื่อมต่อ MyConnection
			SqlCommand MyCommand = MyConnection.CreateCommand();							// ประกาศ object SqlCommand สำหรับสั่ง SQL
			SqlDataAdapter MyDataAdapter;
			bool bResult = true;
			string sSql = "";
			long lWaitTime = 0;
			long lHH = 0;
			long lMM = 0;
			string sWaitTime = "";

			this.Cursor = Cursors.WaitCursor;

			try
			{
				MyConnection.Open();
			}
			catch (Exception ex)
			{
				bResult = false;
				sSql = ex.Message;
			}

			//--------------------------------------------------------------
			//  ดึงข้อมูล NotFinish ขึ้น dtGNotFinish
			//--------------------------------------------------------------
			if (bResult == true)
			{
				// Same columns as the structure query in Load, but without TOP 1. The brand filter
				// and ORDER BY are appended next, in that order, because ORDER BY must come last.
				MyCommand.CommandText = "SELECT TableFoodOrder.CTime,DATEDIFF(minute, TableFoodOrder.CTime, GetDate()) AS 'WaitTime',CAST('' AS CHAR(1)) AS 'WaitTimeText',TableFoodOrder.ID,RTRIM(TableFood.Name) AS 'TableFoodName',TableFoodOrder.Type,TableFoodOrder.PN,RTRIM(TableFoodOrder.LineText) AS 'LineText',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',TableFoodOrder.Number - TableFoodOrder.NumServe AS 'NumRemain',TableFoodOrder.LUnit,TableFoodOrder.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName' FROM TableFoodOrder LEFT OUTER JOIN TableFood ON TableFood.ID = TableFoodOrder.ID  AND TableFood.BranchNumber = TableFoodOrder.BranchNumber LEFT OUTER JOIN Product ON Product.PN = TableFoodOrder.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Officer ON Officer.OfficerNumber = TableFoodOrder.OfficerNumber WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.SItem = 0 " +
					" AND TableFoodOrder.Number > TableFoodOrder.NumServe ";
				if (m_lBrandID > 0)
				{
					// Product is LEFT JOINed, so order lines without a matching product have a
					// NULL BrandID and drop out while this filter is active.
					MyCommand.CommandText = MyCommand.CommandText + " AND Product.BrandID = " + m_lBrandID.ToString();
				}
				// Oldest orders come first, with Item breaking ties within the same order time.
				MyCommand.CommandText = MyCommand.CommandText + " ORDER BY TableFoodOrder.CTime ASC, TableFoodOrder.Item ASC";
				try
				{
					MyDataAdapter = new SqlDataAdapter();
					MyDataAdapter.SelectCommand = MyCommand;
					NotFinishDataSet.Clear();
					// ใส่ MyDataAdapter เข้าใน DataSet ชื่อ NotFinish
					MyDataAdapter.Fill(NotFinishDataSet, "NotFinish");
					MyDataAdapter.Dispose();

					//เอาเวลารอ แปลงเป็น hh:mm
					for (int x = 0; x < NotFinishDataSet.Tables["NotFinish"].Rows.Count; x++)
					{
						// A NULL WaitTime, from a NULL CTime, makes Convert throw; the catch then
						// turns it into the error message.
						lWaitTime = System.Convert.ToInt32(NotFinishDataSet.Tables["NotFinish"].Rows[x]["WaitTime"]);
						lHH = (int)(lWaitTime / 60);
						lMM = (int)(lWaitTime % 60);
						sWaitTime = lHH.ToString("00") + ":" + lMM.ToString("00");
						NotFinishDataSet.Tables["NotFinish"].Rows[x]["WaitTimeText"] = sWaitTime;
					}

					// เอา DataSet ผูกกับ Grid
					dtGNotFinish.SetDataBinding(NotFinishDataSet, "NotFinish");
					// ให้ Grid รู้จักโครงสร้าง DataSet
					dtGNotFinish.RetrieveStructure();
					ChangeGridFormatNotFinish();	// เปลี่ยน Format การแสดงลขใน TableStyle ของ Grid
					HideGridColumnNotFinish();	// ซ่อนบาง Column
					ChangeColumnCaptionNotFinish();	// เปลี่ยนชื่อ Column
					dtGNotFinish.AutoSizeColumns();	// จัดความกว้างของ Column ให้พอดีกับข้อความของ Caption
					// Shows the count of unserved lines, not of units.
					lbNumberItemsNotFinish.Text = NotFinishDataSet.Tables["NotFinish"].Rows.Count.ToString() + " รายการ";
				}
				catch (Exception ex)
				{
					bResult = false;
					sSql = ex.Message;
				}
			}

			//--------------------------------------------------------------
			//  ดึงข้อมูล Finish ขึ้น dtGFinish
			//--------------------------------------------------------------
			if (bResult == true)
			{
				MyCommand.CommandText = "SELECT TableFoodOrder.CTime,TableFoodOrder.ID,RTRIM(TableFood.Name) AS 'TableFoodName',TableFoodOrder.Type,TableFoodOrder.PN,RTRIM(TableFoodOrder.LineText) AS 'LineText',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',TableFoodOrder.NumServe,TableFoodOrder.LUnit,TableFoodOrder.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName' FROM TableFoodOrder LEFT OUTER JOIN TableFood ON TableFood.ID = TableFoodOrder.ID  AND TableFood.BranchNumber = TableFoodOrder.BranchNumber LEFT OUTER JOIN Product ON Product.PN = TableFoodOrder.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Officer ON Officer.OfficerNumber = TableFoodOrder.OfficerNumber WHERE TableFoodOrder.BranchNumber = " + myClass.BranchNumber.ToString() + " AND TableFoodOrder.SItem = 0 " +
					" AND TableFoodOrder.NumServe > 0";
				if (m_lBrandID > 0)
				{
					MyCommand.CommandText = MyCommand.CommandText + " AND Product.BrandID = " + m_lBrandID.ToString();
				}
				MyCommand.CommandText = MyCommand.CommandText + " ORDER BY TableFoodOrder.CTime ASC, TableFoodOrder.Item ASC";
				try
				{
					MyDataAdapter = new SqlDataAdapter();
					MyDataAdapter.SelectCommand = MyCommand;
					FinishDataSet.Clear();
					// ใส่ MyDataAdapter เข้าใน DataSet ชื่อ Finish
					MyDataAdapter.Fill(FinishDataSet, "Finish");
					MyDataAdapter.Dispose();
					// เอา DataSet ผูกกับ Grid
					dtGFinish.SetDataBinding(FinishDataSet, "Finish");
					// ให้ Grid รู้จักโครงสร้าง DataSet
					dtGFinish.RetrieveStructure();
					ChangeGridFormatFinish();	// เปลี่ยน Format การแสดงลขใน TableStyle ของ Grid
					HideGridColumnFinish();	// ซ่อนบาง Column
					ChangeColumnCaptionFinish();	// เปลี่ยนชื่อ Column
					dtGFinish.AutoSizeColumns();	// จัดความกว้างของ Column ให้พอดีกับข้อความของ Caption
					//แสดงจำนวนรายการ
					lbNumberItemsFinish.Text = FinishDataSet.Tables["Finish"].Rows.Count.ToString() + " รายการ";
				}
				catch (Exception ex)
				{
					bResult = false;
					sSql = ex.Message;
				}
			}

			MyConnection.Close();

			this.Cursor = Cursors.Default;

			//รีเซต SecondsCount
			m_iSecondsCount = m_iSeconds;
			ShowRefreshSeconds();

			// Unlike Load, a failed refresh shows the error but keeps the form open and the timer
			// running once the message is closed.
			if (bResult == false)
			{
				// The timer keeps firing while a modal message box is open, so it is paused to
				// stop ticks from starting more refreshes and more error boxes. Its previous state
				// is then restored.
				bool bTimerEnabled = tmFrequency.Enabled;
				tmFrequency.Enabled = false;
				MessageBox.Show(sSql, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				tmFrequency.Enabled = bTimerEnabled;
			}
		}

		/// <summary>
		/// Runs for each displayed grid row; only data records are changed. Changes go to cell Text
		/// and row style only, so the bound data is untouched.
		/// </summary>
		private void dtGNotFinish_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				long lOID = 0;
				string sTableFoodName = "";
				long lWaitTime;
				long lType = 0;

				// Convert.ToInt32 turns a NULL ID or Type into 0, but a NULL WaitTime throws.
				lOID = System.Convert.ToInt32(e.Row.Cells["ID"].Value);
				lType = System.Convert.ToInt32(e.Row.Cells["Type"].Value);
				sTableFoodName = System.Convert.ToString(e.Row.Cells["TableFoodName"].Value).TrimEnd();
				lWaitTime = System.Convert.ToInt32(e.Row.Cells["WaitTime"].Value);

				// When the table join finds no name, the order's ID is shown in its place.
				if (sTableFoodName == "")
				{
					e.Row.Cells["TableFoodName"].Text = lOID.ToString();
				}

				// Lines with a non-zero Type show their own LineText in the Name column instead of
				// the product name, but only when LineText is not NULL.
				if (lType != 0)
				{
					if (e.Row.Cells["LineText"].Value != System.DBNull.Value)
					{
						e.Row.Cells["Name"].Text = System.Convert.ToString(e.Row.Cells["LineText"].Text).TrimEnd();
					}
				}

				// With the default levels of 5 and 10: a 12-minute wait gets the level 2 colours,
				// 7 minutes gets level 1, and 3 minutes keeps the grid's normal or alternating
				// colours. A new style object is created for each row.
				if (lWaitTime >= m_iAlertLevel2)
				{
					Janus.Windows.GridEX.GridEXFormatStyle fsNewFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
					fsNewFormatStyle.ForeColor = ColorAlertLevel2Fore;
					fsNewFormatStyle.BackColor = ColorAlertLevel2Back;
					e.Row.RowStyle = fsNewFormatStyle;
				}
				else if (lWaitTime >= m_iAlertLevel1)
				{
					Janus.Windows.GridEX.GridEXFormatStyle fsNewFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
					fsNewFormatStyle.ForeColor = ColorAlertLevel1Fore;
					fsNewFormatStyle.BackColor = ColorAlertLevel1Back;
					e.Row.RowStyle = fsNewFormatStyle;
				}

			}
		}

		/// <summary>
		/// Stops the countdown while the settings dialog is open and fills the dialog with the
		/// current values. The timer is re-enabled afterwards whether or not the dialog was
		/// accepted.
		/// </summary>
		private void btSetting_Click(object sender, System.EventArgs e)
		{
			fMonitorFoodOrderStatusSetting fNew = new fMonitorFoodOrderStatusSetting();
			tmFrequency.Enabled = false;
			fNew.tbSeconds.Text = m_iSeconds.ToString();
			fNew.tbAlertLevel1.Text = m_iAlertLevel1.ToString();
			fNew.tbAlertLevel2.Text = m_iAlertLevel2.ToString();
			fNew.myClass = this.myClass;
			
			if (fNew.ShowDialog() == DialogResult.OK)
			{
				//ส่งค่าไป Update ที่ระดับ Class ของ Form
				m_iSeconds = System.Convert.ToInt32(fNew.tbSeconds.Text);
				m_iSecondsCount = m_iSeconds;
				m_iAlertLevel1 = System.Convert.ToInt32(fNew.tbAlertLevel1.Text);
				m_iAlertLevel2 = System.Convert.ToInt32(fNew.tbAlertLevel2.Text);
				// The chosen brand takes effect only at the next refresh; no refresh is started
				// here.
				m_lBrandID = System.Convert.ToInt32(fNew.cbBrand.SelectedValue);
				ShowRefreshSeconds();
			}
			tmFrequency.Enabled = true;
		}
		
		/// <summary>
		/// Called after every change to either counter so that the label matches the interval and
		/// countdown.
		/// </summary>
		private void ShowRefreshSeconds()
		{
			lbRefresh.Text = "Refresh every " + m_iSeconds.ToString() + " seconds (Next in " + m_iSecondsCount.ToString() + " seconds)";
		}

		/// <summary>
		/// With an interval of 10, ticks 1 to 9 show 9 down to 1, and the 10th tick reaches 0,
		/// refreshes and restarts at 10. Clamping at 0 also triggers a refresh when the count was
		/// already 0 or below, for example after a setting of 0.
		/// </summary>
		private void tmFrequency_Tick(object sender, System.EventArgs e)
		{
			m_iSecondsCount--;

			if (m_iSecondsCount <= 0)
			{
				m_iSecondsCount = 0;
			}

			if (m_iSecondsCount == 0)
			{
				btRefreshClick();
				//รีเซต SecondsCount
				m_iSecondsCount = m_iSeconds;
			}
			ShowRefreshSeconds();
		}

		/// <summary>
		/// Reads one setting per line. The first space-separated word is the key, matched
		/// case-insensitively, and the third word is the value. For example, a line whose words are
		/// seconds, any middle word and 30 sets a 30-second interval. Minimums are applied: seconds
		/// is at least 5 and alertlevel1 at least 1.
		/// </summary>
		private void ReadSettingFile()
		{
			StreamReader MyReader = null;
			string sBuffer = "";
			string[] sWord = new string[50];
			bool bResult = false;

			try
			{
				// ZenviTraPath is joined directly to the file name, so it must end with a path
				// separator. A missing file leaves all defaults in place. This file lives under
				// ZenviTraPath while the font size file lives under Application.StartupPath.
				MyReader = new StreamReader(File.OpenRead(myClass.ZenviTraPath + "monitorfoodordersetting.dat"), Encoding.Default);
				MyReader.BaseStream.Seek(0, SeekOrigin.Begin);
				while (true)
				{
					if (MyReader.EndOfStream)
					{
						break;
					}
					else
					{
						sWord[0] = "";
						sWord[1] = "";
						sWord[2] = "";
						sBuffer = MyReader.ReadLine();
						// Split returns a new array sized to the line, so the earlier array and
						// resets do not limit it. A matching key with fewer than three words
						// throws and ends reading.
						sWord = sBuffer.Split(' ');
						
						if (sWord[0].ToLower() == "seconds")
						{
							m_iSeconds = System.Convert.ToInt32(sWord[2]);
							if (m_iSeconds < 5)
							{
								m_iSeconds = 5;
							}
							m_iSecondsCount = m_iSeconds;
						}

						if (sWord[0].ToLower() == "alertlevel1")
						{
							m_iAlertLevel1 = System.Convert.ToInt32(sWord[2]);
							if (m_iAlertLevel1 < 1)
							{
								m_iAlertLevel1 = 1;
							}
						}
						if (sWord[0].ToLower() == "alertlevel2")
						{
							m_iAlertLevel2 = System.Convert.ToInt32(sWord[2]);
							// Compares against whatever level 1 holds at this point. If the
							// alertlevel2 line comes before alertlevel1 in the file, the check
							// uses the earlier value.
							if (m_iAlertLevel2 <= m_iAlertLevel1)
							{
								m_iAlertLevel2 = m_iAlertLevel1 + 1;
							}
						}
						if (sWord[0].ToLower() == "brandid")
						{
							m_lBrandID = System.Convert.ToInt32(sWord[2]);
						}
					}
				}
				// Any exception, such as a missing file or a non-numeric value, ends reading
				// silently and keeps the values parsed so far. In that case the reader is not
				// closed here.
				bResult = true;
			}
			catch
			{
			}
			if (bResult)
			{
				MyReader.Close();
			}
		}

		/// <summary>
		/// Applies the same table-name and line-text substitutions as the NotFinish grid, without
		/// wait-time colouring.
		/// </summary>
		private void dtGFinish_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				long lOID = 0;
				string sTableFoodName = "";
				long lType = 0;

				lOID = System.Convert.ToInt32(e.Row.Cells["ID"].Value);
				lType = System.Convert.ToInt32(e.Row.Cells["Type"].Value);
				sTableFoodName = System.Convert.ToString(e.Row.Cells["TableFoodName"].Value).TrimEnd();

				if (sTableFoodName == "")
				{
					e.Row.Cells["TableFoodName"].Text = lOID.ToString();
				}

				if (lType != 0)
				{
					if (e.Row.Cells["LineText"].Value != System.DBNull.Value)
					{
						e.Row.Cells["Name"].Text = System.Convert.ToString(e.Row.Cells["LineText"].Text).TrimEnd();
					}
				}

			}
		}

		/// <summary>
		/// From the default 9.75, it takes 41 steps of 0.25 to reach 20. The new size is saved
		/// before it is applied, each grid keeps its font name, and the style is reset to Regular.
		/// </summary>
		private void btFontSizeUp_Click(object sender, System.EventArgs e)
		{
			if (m_fGridFontSize < m_fGridFontSizeMax)
			{
				System.Drawing.Font theFont = null;
				m_fGridFontSize = m_fGridFontSize + 0.25F;
				SaveGridFontSize();
				theFont = new Font(dtGNotFinish.Font.Name.ToString(), m_fGridFontSize, System.Drawing.FontStyle.Regular);
				dtGNotFinish.Font = theFont;
				dtGNotFinish.AutoSizeColumns();
				theFont = new Font(dtGFinish.Font.Name.ToString(), m_fGridFontSize, System.Drawing.FontStyle.Regular);
				dtGFinish.Font = theFont;
				dtGFinish.AutoSizeColumns();
			}
		}

		/// <summary>
		/// From 9.75, it takes 11 steps of 0.25 to reach the minimum of 7.
		/// </summary>
		private void btFontSizeDown_Click(object sender, System.EventArgs e)
		{
			if (m_fGridFontSize > m_fGridFontSizeMin)
			{
				System.Drawing.Font theFont = null;
				m_fGridFontSize = m_fGridFontSize - 0.25F;
				SaveGridFontSize();
				theFont = new Font(dtGNotFinish.Font.Name.ToString(), m_fGridFontSize, System.Drawing.FontStyle.Regular);
				dtGNotFinish.Font = theFont;
				dtGNotFinish.AutoSizeColumns();
				theFont = new Font(dtGFinish.Font.Name.ToString(), m_fGridFontSize, System.Drawing.FontStyle.Regular);
				dtGFinish.Font = theFont;
				dtGFinish.AutoSizeColumns();
			}
		}
		/// <summary>
		/// Overwrites the file in the application's startup folder with a single line that holds
		/// the size in the current culture's number format. ReadGridFontSize parses it the same
		/// way.
		/// </summary>
		private void SaveGridFontSize()
		{
			string sFilePath = "";

			//Check ว่าไฟล์ dat อยู่ หรือ ไม่
			//ถ้าไม่อยู่ ให้สร้างขึ้นมาใหม่
			sFilePath = Application.StartupPath + @"\MonitorFoodOrderStatusFontSize.dat";
			try
			{
				// FileMode.Create truncates an existing file, so only the latest size remains.
				FileStream MyFileStream = new FileStream(sFilePath, FileMode.Create, FileAccess.Write, System.IO.FileShare.Write);
				StreamWriter MyFile = new StreamWriter(MyFileStream);

				MyFile.WriteLine(m_fGridFontSize.ToString());
				MyFile.Close();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, "Error (ผิดพลาด)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Restores the saved size and clamps it to the allowed range; for example, 25 becomes 20.
		/// It then applies the size to both grids. A missing file or unreadable number silently
		/// leaves the designer font and the field default.
		/// </summary>
		private void ReadGridFontSize()
		{
			string sFilePath = "";
			System.Drawing.Font theFont = null;

			sFilePath = Application.StartupPath + @"\MonitorFoodOrderStatusFontSize.dat";
			try
			{
				FileStream MyFileStream = new FileStream(sFilePath, FileMode.Open, FileAccess.Read, System.IO.FileShare.Read);
				StreamReader MyFile = new StreamReader(MyFileStream);

				MyFile.BaseStream.Position = 0;
				if (MyFile.Peek() > -1)
				{
					// An empty file leaves the current size unchanged but still goes through the
					// clamp and font update.
					m_fGridFontSize = (float)(Convert.ToDecimal(MyFile.ReadLine()));
				}

				MyFile.DiscardBufferedData();
				MyFile.Close();

				if (m_fGridFontSize < m_fGridFontSizeMin)
				{
					m_fGridFontSize = m_fGridFontSizeMin;
				}
				else if (m_fGridFontSize > m_fGridFontSizeMax)
				{
					m_fGridFontSize = m_fGridFontSizeMax;
				}
				theFont = new Font(dtGNotFinish.Font.Name.ToString(), m_fGridFontSize, System.Drawing.FontStyle.Regular);
				dtGNotFinish.Font = theFont;
				dtGNotFinish.AutoSizeColumns();
				theFont = new Font(dtGFinish.Font.Name.ToString(), m_fGridFontSize, System.Drawing.FontStyle.Regular);
				dtGFinish.Font = theFont;
				dtGFinish.AutoSizeColumns();

			}
			catch (System.Exception)
			{
			}

		}
		#region "Windows Form Designer generated code"
		/// <summary>
		/// Disposes the components container, which owns the refresh timer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the controls at fixed positions that fMonitorFoodOrderStatus_SizeChanged later
		/// recalculates. It sets the timer to a 1000 ms interval but leaves it disabled, because
		/// Load enables it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dtGNotFinish = new Janus.Windows.GridEX.GridEX();
			this.dtGFinish = new Janus.Windows.GridEX.GridEX();
			this.lbNotFinish = new System.Windows.Forms.Label();
			this.lbFinish = new System.Windows.Forms.Label();
			this.lbNumberItemsNotFinish = new System.Windows.Forms.Label();
			this.lbNumberItemsFinish = new System.Windows.Forms.Label();
			this.btRefresh = new System.Windows.Forms.Button();
			this.btSetting = new System.Windows.Forms.Button();
			this.lbRefresh = new System.Windows.Forms.Label();
			this.btCancel = new System.Windows.Forms.Button();
			this.tmFrequency = new System.Windows.Forms.Timer(this.components);
			this.btFontSizeUp = new System.Windows.Forms.Button();
			this.btFontSizeDown = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dtGNotFinish)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtGFinish)).BeginInit();
			this.SuspendLayout();
			// 
			// dtGNotFinish
			// 
			this.dtGNotFinish.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dtGNotFinish.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtGNotFinish.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left;
			this.dtGNotFinish.AutoEdit = true;
			this.dtGNotFinish.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGNotFinish.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
			this.dtGNotFinish.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dtGNotFinish.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtGNotFinish.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtGNotFinish.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGNotFinish.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGNotFinish.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGNotFinish.GroupByBoxVisible = false;
			this.dtGNotFinish.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dtGNotFinish.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGNotFinish.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.dtGNotFinish.Location = new System.Drawing.Point(9, 50);
			this.dtGNotFinish.Name = "dtGNotFinish";
			this.dtGNotFinish.SelectionMode = Janus.Windows.GridEX.SelectionMode.One;
			this.dtGNotFinish.Size = new System.Drawing.Size(480, 416);
			this.dtGNotFinish.TabIndex = 29;
			this.dtGNotFinish.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.dtGNotFinish.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGNotFinish_FormattingRow);
			// 
			// dtGFinish
			// 
			this.dtGFinish.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dtGFinish.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtGFinish.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dtGFinish.AutoEdit = true;
			this.dtGFinish.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGFinish.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
			this.dtGFinish.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dtGFinish.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtGFinish.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtGFinish.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGFinish.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGFinish.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGFinish.GroupByBoxVisible = false;
			this.dtGFinish.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dtGFinish.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGFinish.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.dtGFinish.Location = new System.Drawing.Point(495, 50);
			this.dtGFinish.Name = "dtGFinish";
			this.dtGFinish.SelectionMode = Janus.Windows.GridEX.SelectionMode.One;
			this.dtGFinish.Size = new System.Drawing.Size(480, 416);
			this.dtGFinish.TabIndex = 30;
			this.dtGFinish.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.dtGFinish.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGFinish_FormattingRow);
			// 
			// lbNotFinish
			// 
			this.lbNotFinish.BackColor = System.Drawing.Color.Transparent;
			this.lbNotFinish.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbNotFinish.ForeColor = System.Drawing.Color.White;
			this.lbNotFinish.Location = new System.Drawing.Point(12, 9);
			this.lbNotFinish.Name = "lbNotFinish";
			this.lbNotFinish.Size = new System.Drawing.Size(305, 38);
			this.lbNotFinish.TabIndex = 31;
			this.lbNotFinish.Text = "Not Finish (Order ที่ค้างเสริฟ)";
			this.lbNotFinish.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lbFinish
			// 
			this.lbFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbFinish.BackColor = System.Drawing.Color.Transparent;
			this.lbFinish.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbFinish.ForeColor = System.Drawing.Color.White;
			this.lbFinish.Location = new System.Drawing.Point(495, 9);
			this.lbFinish.Name = "lbFinish";
			this.lbFinish.Size = new System.Drawing.Size(305, 38);
			this.lbFinish.TabIndex = 32;
			this.lbFinish.Text = "Finish (Order ที่เสริฟแล้ว)";
			this.lbFinish.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lbNumberItemsNotFinish
			// 
			this.lbNumberItemsNotFinish.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItemsNotFinish.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbNumberItemsNotFinish.ForeColor = System.Drawing.Color.White;
			this.lbNumberItemsNotFinish.Location = new System.Drawing.Point(323, 9);
			this.lbNumberItemsNotFinish.Name = "lbNumberItemsNotFinish";
			this.lbNumberItemsNotFinish.Size = new System.Drawing.Size(166, 38);
			this.lbNumberItemsNotFinish.TabIndex = 33;
			this.lbNumberItemsNotFinish.Text = "0 รายการ";
			this.lbNumberItemsNotFinish.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lbNumberItemsFinish
			// 
			this.lbNumberItemsFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbNumberItemsFinish.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItemsFinish.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbNumberItemsFinish.ForeColor = System.Drawing.Color.White;
			this.lbNumberItemsFinish.Location = new System.Drawing.Point(806, 9);
			this.lbNumberItemsFinish.Name = "lbNumberItemsFinish";
			this.lbNumberItemsFinish.Size = new System.Drawing.Size(169, 38);
			this.lbNumberItemsFinish.TabIndex = 34;
			this.lbNumberItemsFinish.Text = "0 รายการ";
			this.lbNumberItemsFinish.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// btRefresh
			// 
			this.btRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btRefresh.BackColor = System.Drawing.Color.Yellow;
			this.btRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btRefresh.Location = new System.Drawing.Point(12, 472);
			this.btRefresh.Name = "btRefresh";
			this.btRefresh.Size = new System.Drawing.Size(109, 32);
			this.btRefresh.TabIndex = 36;
			this.btRefresh.Text = "Re&fresh";
			this.btRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btRefresh.UseVisualStyleBackColor = false;
			this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
			// 
			// btSetting
			// 
			this.btSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btSetting.BackColor = System.Drawing.Color.Lime;
			this.btSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btSetting.Location = new System.Drawing.Point(127, 472);
			this.btSetting.Name = "btSetting";
			this.btSetting.Size = new System.Drawing.Size(107, 32);
			this.btSetting.TabIndex = 37;
			this.btSetting.Text = "&Setting";
			this.btSetting.UseVisualStyleBackColor = false;
			this.btSetting.Click += new System.EventHandler(this.btSetting_Click);
			// 
			// lbRefresh
			// 
			this.lbRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbRefresh.BackColor = System.Drawing.Color.Black;
			this.lbRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbRefresh.ForeColor = System.Drawing.Color.White;
			this.lbRefresh.Location = new System.Drawing.Point(240, 472);
			this.lbRefresh.Name = "lbRefresh";
			this.lbRefresh.Size = new System.Drawing.Size(550, 32);
			this.lbRefresh.TabIndex = 38;
			this.lbRefresh.Text = "Refresh every ... seconds (Next in ... seconds)";
			this.lbRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.Salmon;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
			this.btCancel.Location = new System.Drawing.Point(877, 472);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(98, 32);
			this.btCancel.TabIndex = 35;
			this.btCancel.Text = "&Close";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);

			this.tmFrequency.Interval = 1000;
			this.tmFrequency.Tick += new System.EventHandler(this.tmFrequency_Tick);
			// 
			// btFontSizeUp
			// 
			this.btFontSizeUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btFontSizeUp.BackColor = System.Drawing.Color.Transparent;
			this.btFontSizeUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btFontSizeUp.Location = new System.Drawing.Point(796, 472);
			this.btFontSizeUp.Name = "btFontSizeUp";
			this.btFontSizeUp.Size = new System.Drawing.Size(38, 32);
			this.btFontSizeUp.TabIndex = 39;
			this.btFontSizeUp.Text = "+";
			this.btFontSizeUp.UseVisualStyleBackColor = false;
			this.btFontSizeUp.Click += new System.EventHandler(this.btFontSizeUp_Click);
			// 
			// btFontSizeDown
			// 
			this.btFontSizeDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btFontSizeDown.BackColor = System.Drawing.Color.Transparent;
			this.btFontSizeDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btFontSizeDown.Location = new System.Drawing.Point(833, 472);
			this.btFontSizeDown.Name = "btFontSizeDown";
			this.btFontSizeDown.Size = new System.Drawing.Size(38, 32);
			this.btFontSizeDown.TabIndex = 40;
			this.btFontSizeDown.Text = "-";
			this.btFontSizeDown.UseVisualStyleBackColor = false;
			this.btFontSizeDown.Click += new System.EventHandler(this.btFontSizeDown_Click);

			// 
			// fMonitorFoodOrderStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(984, 516);
			this.Controls.Add(this.btFontSizeUp);
			this.Controls.Add(this.btFontSizeDown);
			this.Controls.Add(this.dtGNotFinish);
			this.Controls.Add(this.lbRefresh);
			this.Controls.Add(this.btSetting);
			this.Controls.Add(this.btRefresh);
			this.Controls.Add(this.lbFinish);
			this.Controls.Add(this.lbNotFinish);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.lbNumberItemsFinish);
			this.Controls.Add(this.lbNumberItemsNotFinish);
			this.Controls.Add(this.dtGFinish);
			this.Name = "fMonitorFoodOrderStatus";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Monitor Food Order Status (ตรวจสอบสถานะการสั่งอาหาร)";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fMonitorFoodOrderStatus_Load);
			this.SizeChanged += new System.EventHandler(this.fMonitorFoodOrderStatus_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.dtGNotFinish)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtGFinish)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
