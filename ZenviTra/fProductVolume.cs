/*
 * Shows product volume tiers in a Janus grid, lets the user filter them by name and in-use status,
 * and retires selected tiers in place, while handing adding and single-row editing to
 * fProductVolumeAddEdit. myClass must be set before Load runs. Load reads the permissions, binds
 * an empty ProductVolume table so the grid gets its columns, and shows or hides Add, Edit and
 * Cancel. Search refills the same DataSet and rebinds it, after which the format, hide and caption
 * helpers must run again. Retiring writes Status = 1 for each selected row inside one transaction
 * and copies the change into the bound DataSet rows instead of querying again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	/// <summary>
	/// This form lists product volume tiers, searches them by name and status, and adds, edits or
	/// retires them according to the login's permissions.
	/// </summary>
	public class fProductVolume : System.Windows.Forms.Form
	{
        /// <summary>
        /// This must be set before the form loads, because Load reads the connection string and
        /// access levels from it.
        /// </summary>
        public MyClass myClass;
		/// <summary>
		/// This officer number is written as UONumber on every retire and is passed on to the add
		/// and edit dialogs.
		/// </summary>
		public long lLoginONumber = 0;
		public string strStatus = "ไม่ใช้แล้ว";

		/// <summary>
		/// Hidden, disabled text box used only by ctCopy_Click to hand grid text to the clipboard.
		/// </summary>
		private TextBox tbCopy;

		/// <summary>
		/// These flags stay false until Load asks myClass for them. Only the edit flag is checked
		/// again later, in EditProductVolume.
		/// </summary>
		private bool m_bCanAddProductVolume = false;
		private bool m_bCanEditCancelProductVolume = false;
		private bool m_bCanCopyGridDataToClipboard = false;

		/// <summary>
		/// Holds the single table named ProductVolume, which Load and Search clear and refill.
		/// FormattingRow, EditProductVolume and the retire loop reach its rows through the grid
		/// row's RowIndex, so they rely on grid rows lining up with table rows.
		/// </summary>
		public System.Data.DataSet ProductVolumeDataSet = new DataSet();

		public GridEX dtGProductVolume;

		private ContextMenuStrip ctMenuStrip;
		private ToolStripMenuItem ctCopy;
		private ToolStripMenuItem ctSelectAllRows;
		private Label label5;
		private ComboBox cbStatus;
		private Button btAdd;
		private Label label4;
		private Button btDelete;
		private TextBox tbName; 
		private Label label2;
		public Label lbNumberItems;
		private Button btSearch;
		private Button btEdit;

	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public fProductVolume()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region " Method & Event Added "
		
		private void fProductVolume_Load(object sender, System.EventArgs e)
		{
			SqlConnection oConn = new SqlConnection(myClass.ConnectionString);
			SqlCommand oCmd = oConn.CreateCommand();

			Cursor = Cursors.WaitCursor;

			// Open runs outside the try, so the catch below reports only errors from filling and
			// binding. After a caught error Load still sets up the buttons and maximizes the form.
			oConn.Open();

			//##1 เริ่ม Load Combo Status
			cbStatus.Items.Insert(0, "- ไม่ระบุ -");
			// The item order matters because btSearch_Click maps index 0 to no status filter, 1 to
			// Status IS NULL and 2 to Status = 1.
			cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
			cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");

			// The default filter shows only tiers in use, but it takes effect only when Search is
			// pressed.
			cbStatus.SelectedIndex = 1;
			//##1 สิ้นสุด Load Combo Status

			//##2 เริ่มดูว่า Login นี้อนุญาตให้ใช้งาน Features ใดใน Product Volume บ้าง
			m_bCanAddProductVolume = myClass.GetAccessLevelAllow("AddProductVolume");
			// Editing and retiring share one permission key, so the Edit and Cancel buttons always
			// appear or vanish together.
			m_bCanEditCancelProductVolume = myClass.GetAccessLevelAllow("EditCancelProductVolume");

			m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
			// Without the clipboard permission the Copy item stays visible but cannot be clicked.
			if (m_bCanCopyGridDataToClipboard == false)
			{
				ctCopy.Enabled = false;
			}
			//##2 สิ้นสุดดูว่า Login นี้อนุญาตให้ใช้งาน Features ใดใน Product Volume บ้าง

			//##3 เริ่มการ Retrieve ข้อมูลมาแสดง
			oCmd.CommandText = "SELECT Top 1 ProductVolume.ID," +
				"RTRIM(ProductVolume.Name) AS 'Name'," +
				"ProductVolume.NumPrice2," +
				"ProductVolume.NumPrice3," +
				"ProductVolume.NumPrice4," +
				"ProductVolume.NumPrice5," +
				"ProductVolume.Status," +
				"ProductVolume.CTime AS 'Create Time'," +
				"ProductVolume.CONumber," +
				"RTRIM(Off1.Name) AS 'Create Officer'," +
				"ProductVolume.UTime AS 'Update Time'," +
				"ProductVolume.UONumber," +
				"RTRIM(Off2.Name) AS 'Update Officer' " +
				"FROM ProductVolume " +
				"LEFT OUTER JOIN Officer Off1 ON ProductVolume.CONumber = Off1.OfficerNumber " +
				"LEFT OUTER JOIN Officer Off2 ON ProductVolume.UONumber = Off2.OfficerNumber ";

			try 
			{
				SqlDataAdapter oDap = new SqlDataAdapter();
				oDap.SelectCommand = oCmd;
				// Fill appends to an existing table, so the DataSet is cleared first to keep
				// earlier results from piling up.
				ProductVolumeDataSet.Clear();
				oDap.Fill(ProductVolumeDataSet, "ProductVolume");
				oDap.Dispose();

				// Dropping the fetched row leaves the table with columns but no data, so the count
				// label shows "0 รายการ".
				ProductVolumeDataSet.Tables["ProductVolume"].Rows.Clear();

				// Binding the empty table and then calling RetrieveStructure gives the grid its
				// full set of columns. The helper calls below need those columns because they look
				// them up by name, and they must come after RetrieveStructure.
				dtGProductVolume.SetDataBinding(ProductVolumeDataSet, "ProductVolume");
				dtGProductVolume.RetrieveStructure();

				ChangeGridFormatProductVolume();
				HideGridColumnProductVolume();
				ChangeColumnCaptionProductVolume();
				dtGProductVolume.AutoSizeColumns();

				//แสดงจำนวน Record ใน Grid
				lbNumberItems.Text = ProductVolumeDataSet.Tables["ProductVolume"].Rows.Count.ToString() + " รายการ";
			}
			catch (Exception oExce) 
			{
				MessageBox.Show(oExce.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			//##3 สิ้นสุดการ Retrieve ข้อมูลมาแสดง

			oConn.Close();

			//##4 เริ่มดูว่า Login นี้อนุญาตให้ใช้งาน Features ใดใน Product Volume บ้าง
			if (m_bCanAddProductVolume == true)
			{
				btAdd.Enabled = true;
				btAdd.Visible = true;
			}
			else
			{
				btAdd.Enabled = false;
				btAdd.Visible = false;
			}

			// The designer leaves all three buttons visible and enabled, so these branches are
			// what actually apply the permissions.
			if (m_bCanEditCancelProductVolume == true)
			{
				btEdit.Enabled = true;
				btEdit.Visible = true;
				btDelete.Enabled = true;
				btDelete.Visible = true;
			}
			else
			{
				btEdit.Enabled = false;
				btEdit.Visible = false;
				btDelete.Enabled = false;
				btDelete.Visible = false;
			}
			//##4 สิ้นสุดดูว่า Login นี้อนุญาตให้ใช้งาน Features ใดใน Product Volume บ้าง

			Cursor = Cursors.Default;

			WindowState = FormWindowState.Maximized;//ให้ขยายเต็มจอ
		}

		/// <summary>
		/// Runs before the focused control sees a command key, and returning true marks the key as
		/// handled. The test uses the raw virtual key in msg.WParam rather than keyData, so
		/// Shift+Escape closes the form just as Escape does.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg,System.Windows.Forms.Keys keyData)
		{
			// Escape closes the form from any control.
			if (msg.WParam.ToInt32() == (int)Keys.Escape)//Keys Escape
			{
				Close();

				return true;
			}
			else if (msg.WParam.ToInt32() == (int)Keys.Enter)//Keys Enter
			{
				// Enter is swallowed while the grid has focus, so it cannot trigger anything else
				// on the form.
				if (dtGProductVolume.Focused == true)
				{
					return true;
				}
			}
		
			// Every other key, and Enter outside the grid, keeps the default handling, so Enter
			// can still reach the KeyPress handlers of tbName and cbStatus.
			return base.ProcessCmdKey (ref msg,keyData);
		}

		/// <summary>
		/// Picks a grid format from each DataTable column's CLR type, so it works for whatever
		/// columns the SELECT returns. Columns of any other type, such as strings, keep the grid
		/// default.
		/// </summary>
		private void ChangeGridFormatProductVolume()
		{
			foreach(DataColumn oDc in ProductVolumeDataSet.Tables["ProductVolume"].Columns)
			{
				Type oTypeColumn = oDc.DataType;

				// Type.GetType with a full name returns the same Type object as typeof, so
				// comparing references works here.
				if (oTypeColumn == System.Type.GetType("System.Int16") ||
					oTypeColumn == System.Type.GetType("System.Int32") ||
					oTypeColumn == System.Type.GetType("System.Int64"))
				{
					// Integer columns show no decimals and are right-aligned. For example, 1234
					// shows as "1,234".
					dtGProductVolume.RootTable.Columns[oDc.ColumnName].FormatString = "N0";
					dtGProductVolume.RootTable.Columns[oDc.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if (oTypeColumn == System.Type.GetType("System.Decimal"))
				{
					// Decimal columns use the culture's default number of decimals.
					dtGProductVolume.RootTable.Columns[oDc.ColumnName].FormatString = "N";
					dtGProductVolume.RootTable.Columns[oDc.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if (oTypeColumn == System.Type.GetType("System.DateTime"))
				{
					// Shows the day, the full month name in the current culture, the four-digit
					// year and the time on a 24-hour clock.
					dtGProductVolume.RootTable.Columns[oDc.ColumnName].FormatString = "dd MMMM yyyy HH:mm:ss";
					dtGProductVolume.RootTable.Columns[oDc.ColumnName].TextAlignment = TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// The officer numbers are hidden because the joined Create Officer and Update Officer
		/// columns name the same people. The indexer throws if either column is missing from the
		/// result.
		/// </summary>
		private void HideGridColumnProductVolume()
		{
			dtGProductVolume.RootTable.Columns["CONumber"].Visible = false;
			dtGProductVolume.RootTable.Columns["UONumber"].Visible = false;
		}

		/// <summary>
		/// Only these five columns are renamed. The others keep their SQL alias, such as Create
		/// Time, or their column name.
		/// </summary>
		private void ChangeColumnCaptionProductVolume()
		{
			dtGProductVolume.RootTable.Columns["Name"].Caption = "ชื่อ Volume";
			dtGProductVolume.RootTable.Columns["NumPrice2"].Caption = "จำนวนที่ได้ราคาช่อง 2";
			dtGProductVolume.RootTable.Columns["NumPrice3"].Caption = "จำนวนที่ได้ราคาช่อง 3";
			dtGProductVolume.RootTable.Columns["NumPrice4"].Caption = "จำนวนที่ได้ราคาช่อง 4";
			dtGProductVolume.RootTable.Columns["NumPrice5"].Caption = "จำนวนที่ได้ราคาช่อง 5";
		}

		/// <summary>
		/// Selecting all the text on entry lets a new search term replace the old one as soon as
		/// the user starts typing.
		/// </summary>
		private void tbName_Enter(object sender, System.EventArgs e)
		{
			tbName.SelectAll();
		}

		/// <summary>
		/// myClass.CheckString decides which characters are allowed, and setting Handled drops a
		/// rejected one before it reaches the box. The Enter check below runs whether or not the
		/// key was rejected.
		/// </summary>
		private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//เช็ค ภาษาไทย และ ภาษาอังกฤษ (ที่ปุ่มล่าง 2 แถวบน)
			if (myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}

			// Enter moves to the status combo, and Enter there comes back here, so the two fields
			// cycle.
			if (e.KeyChar == 13)//Keys Enter
			{
				cbStatus.Focus();
			}
		}
		
		private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)//Keys Enter
			{
				tbName.Focus();
			}
		}

		/// <summary>
		/// iMode 0 opens the dialog in add mode, and ShowDialog blocks until the dialog closes.
		/// This method does not requery the grid itself.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			fProductVolumeAddEdit oAdd = new fProductVolumeAddEdit();

			oAdd.fParent = this;
			oAdd.iMode = 0;//Add Mode
			oAdd.lLoginONumber = this.lLoginONumber;
            oAdd.myClass = myClass;
			oAdd.ShowDialog();
		}

		private void btSearch_Click(object sender, System.EventArgs e)
		{
			SqlConnection oConn = new SqlConnection(myClass.ConnectionString);
			SqlCommand oCmd = oConn.CreateCommand();
			
			Cursor = Cursors.WaitCursor;

			string strWhere = "";

			strWhere = "";
			
			//Name
			if (tbName.Text != "")
			{
				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}

				// The name is passed as a parameter and wrapped in % on the server, so "Box"
				// matches "Big Box 12". Any % or _ typed by the user still acts as a wildcard.
				strWhere = strWhere + "ProductVolume.Name LIKE N'%' + @Name + N'%'";
				oCmd.Parameters.AddWithValue("@Name", tbName.Text);
			}

			//Status
			if (cbStatus.SelectedIndex == 1)
			{
				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}

				// A tier is in use when its Status is NULL. The retire path writes 1, and
				// FormattingRow treats any non-null value as retired.
				strWhere = strWhere + "ProductVolume.Status IS NULL";
			}
			else if (cbStatus.SelectedIndex == 2)
			{
				if (strWhere != "")
				{
					strWhere = strWhere + " AND ";
				}

				strWhere = strWhere + "ProductVolume.Status = 1";//1 = ไม่ได้ใช้แล้ว
			}

			// This column list must match the one in Load, because HideGridColumnProductVolume and
			// ChangeColumnCaptionProductVolume index grid columns by these names and throw if one
			// is missing.
			oCmd.CommandText = "SELECT ProductVolume.ID," +
				"RTRIM(ProductVolume.Name) AS 'Name'," +
				"ProductVolume.NumPrice2," +
				"ProductVolume.NumPrice3," +
				"ProductVolume.NumPrice4," +
				"ProductVolume.NumPrice5," +
				"ProductVolume.Status," +
				"ProductVolume.CTime AS 'Create Time'," +
				"ProductVolume.CONumber," +
				"RTRIM(Off1.Name) AS 'Create Officer'," +
				"ProductVolume.UTime AS 'Update Time'," +
				"ProductVolume.UONumber," +
				"RTRIM(Off2.Name) AS 'Update Officer' " +
				"FROM ProductVolume " +
				"LEFT OUTER JOIN Officer Off1 ON ProductVolume.CONumber = Off1.OfficerNumber " +
				"LEFT OUTER JOIN Officer Off2 ON ProductVolume.UONumber = Off2.OfficerNumber ";

			if (strWhere != "")
			{
				oCmd.CommandText = oCmd.CommandText + " WHERE " + strWhere;
			}
			
			// Results are always sorted by name, whatever filters apply.
			oCmd.CommandText = oCmd.CommandText + " ORDER BY ProductVolume.Name ASC";
			
			try 
			{
				// Unlike in Load, Open is inside the try here, so a connection failure is shown in
				// the message box.
				oConn.Open();
				SqlDataAdapter oDap = new SqlDataAdapter();
				oDap.SelectCommand = oCmd;
				// Clear removes the earlier rows but keeps the table and its columns, and Fill
				// then adds the new result to that same table.
				ProductVolumeDataSet.Clear();
				oDap.Fill(ProductVolumeDataSet, "ProductVolume");
				oDap.Dispose();

				dtGProductVolume.SetDataBinding(ProductVolumeDataSet, "ProductVolume");
				// RetrieveStructure rebuilds the grid columns, so the formats, hidden columns and
				// captions below must be reapplied after every rebind.
				dtGProductVolume.RetrieveStructure();

				ChangeGridFormatProductVolume();
				HideGridColumnProductVolume();
				ChangeColumnCaptionProductVolume();
				dtGProductVolume.AutoSizeColumns();

				//แสดงจำนวน Record ใน Grid
				lbNumberItems.Text = ProductVolumeDataSet.Tables["ProductVolume"].Rows.Count.ToString() + " รายการ";
			}
			catch (Exception oExce) 
			{
				MessageBox.Show(oExce.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			oConn.Close();

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Runs for each row the grid formats. Each price column gets myClass.ColorZeroFore when
		/// its value is zero and black otherwise, and both branches assign a fresh style so the
		/// cell takes the right color either way.
		/// </summary>
		private void dtGProductVolume_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{			
			long lStatus = 0;

			//Check Zero price for change ForeColor
			if (Convert.ToDecimal(e.Row.Cells["NumPrice2"].Value) == 0)
			{
				// Example: if NumPrice3 is 0, only that cell takes ColorZeroFore; if it is 10, it
				// stays black.
				GridEXFormatStyle oFs = new GridEXFormatStyle();
				oFs.ForeColor = myClass.ColorZeroFore;
				e.Row.Cells["NumPrice2"].FormatStyle = oFs;
			}
			else
			{
				GridEXFormatStyle oFs = new GridEXFormatStyle();
				oFs.ForeColor = System.Drawing.Color.Black;
				e.Row.Cells["NumPrice2"].FormatStyle = oFs;
			}
			if (Convert.ToDecimal(e.Row.Cells["NumPrice3"].Value) == 0)
			{
				GridEXFormatStyle oFs = new GridEXFormatStyle();
				oFs.ForeColor = myClass.ColorZeroFore;
				e.Row.Cells["NumPrice3"].FormatStyle = oFs;
			}
			else
			{
				GridEXFormatStyle oFs = new GridEXFormatStyle();
				oFs.ForeColor = System.Drawing.Color.Black;
				e.Row.Cells["NumPrice3"].FormatStyle = oFs;
			}
			if (Convert.ToDecimal(e.Row.Cells["NumPrice4"].Value) == 0)
			{
				GridEXFormatStyle oFs = new GridEXFormatStyle();
				oFs.ForeColor = myClass.ColorZeroFore;
				e.Row.Cells["NumPrice4"].FormatStyle = oFs;
			}
			else
			{
				GridEXFormatStyle oFs = new GridEXFormatStyle();
				oFs.ForeColor = System.Drawing.Color.Black;
				e.Row.Cells["NumPrice4"].FormatStyle = oFs;
			}
			if (Convert.ToDecimal(e.Row.Cells["NumPrice5"].Value) == 0)
			{
				GridEXFormatStyle oFs = new GridEXFormatStyle();
				oFs.ForeColor = myClass.ColorZeroFore;
				e.Row.Cells["NumPrice5"].FormatStyle = oFs;
			}
			else
			{
				GridEXFormatStyle oFs = new GridEXFormatStyle();
				oFs.ForeColor = System.Drawing.Color.Black;
				e.Row.Cells["NumPrice5"].FormatStyle = oFs;
			}
			//Check Zero price for change ForeColor

			//Cancel
			if (ProductVolumeDataSet.Tables["ProductVolume"].Rows[e.Row.RowIndex].IsNull("Status") == true)
			{
				lStatus = 0;//ใช้งานอยู่
			}
			else
			{
				lStatus = 1;//ไม่ได้ใช้แล้ว
				e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";//แปลง เป็นภาษาไทย
			}

			// Example: a row whose Status is 1 has lStatus set to 1, so the whole row takes
			// ColorCancelFore and ColorCancelBack.
			if (lStatus == 1)
			{
				//Cancel

				GridEXFormatStyle oFs = new GridEXFormatStyle();
				oFs.ForeColor = myClass.ColorCancelFore;
				oFs.BackColor = myClass.ColorCancelBack;
				e.Row.RowStyle = oFs;
			}
			//Cancel
		}

		private void btEdit_Click(object sender, System.EventArgs e)
		{
			EditProductVolume();
		}

		/// <summary>
		/// Copies the values of the grid's current row, dtGProductVolume.Row, into the dialog's
		/// controls, then shows the dialog in mode 1. The prices are formatted with
		/// myClass.GetDecimalPlacesFormatString. For example, a value of 12 under a format string
		/// such as N2 would show as "12.00".
		/// </summary>
		private void EditProductVolume()
		{
			// This check also guards the row double-click, which still fires when the Edit button
			// is hidden.
			if (m_bCanEditCancelProductVolume == true)
			{
				// Editing needs exactly one selected row. Zero or several rows show the guide
				// message instead.
				if (dtGProductVolume.SelectedItems.Count == 1)
				{
					SqlConnection oConn = new SqlConnection(myClass.ConnectionString);
					SqlCommand oCmd = oConn.CreateCommand();

					fProductVolumeAddEdit oEdit = new fProductVolumeAddEdit();

					// The ID passes through Convert.ToInt32 before it becomes the label's text.
					oEdit.lbID.Text = Convert.ToInt32(dtGProductVolume.GetRow(dtGProductVolume.Row).Cells["ID"].Value).ToString();
					oEdit.tbName.Text = Convert.ToString(dtGProductVolume.GetRow(dtGProductVolume.Row).Cells["Name"].Value).TrimEnd();
					oEdit.tbNumPrice2.Text = Convert.ToDecimal(dtGProductVolume.GetRow(dtGProductVolume.Row).Cells["NumPrice2"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					oEdit.tbNumPrice3.Text = Convert.ToDecimal(dtGProductVolume.GetRow(dtGProductVolume.Row).Cells["NumPrice3"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					oEdit.tbNumPrice4.Text = Convert.ToDecimal(dtGProductVolume.GetRow(dtGProductVolume.Row).Cells["NumPrice4"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					oEdit.tbNumPrice5.Text = Convert.ToDecimal(dtGProductVolume.GetRow(dtGProductVolume.Row).Cells["NumPrice5"].Value).ToString(myClass.GetDecimalPlacesFormatString());

					// Any non-null Status marks the tier as retired, so the dialog opens with its
					// cancel box ticked.
					if (ProductVolumeDataSet.Tables["ProductVolume"].Rows[dtGProductVolume.GetRow(dtGProductVolume.Row).RowIndex].IsNull("Status") == false)
					{
						oEdit.cbStatus.Checked = true;//Check ยกเลิก
					}

					oEdit.lLoginONumber = this.lLoginONumber;
                    oEdit.myClass = myClass;
					oEdit.fParent = this;
					oEdit.iMode = 1;//Edit Mode
					oEdit.ShowDialog();
				}
				else
				{
					MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				
					// Focus moves to the grid only when there is a row to pick.
					if (dtGProductVolume.RowCount > 0)
					{
						//Grid Focused
						dtGProductVolume.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Retires all selected rows in a single transaction. Each UPDATE sets Status = 1, UONumber
		/// and UTime = GetDate() on the server, and the loop stops at the first UPDATE that throws.
		/// The transaction is committed only when every row succeeds. Otherwise it is disposed
		/// without a commit, which rolls a SqlTransaction back, and the error text is shown.
		/// </summary>
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			if (dtGProductVolume.SelectedItems.Count > 0)
			{
				// The default button is No, so pressing Enter does not retire anything.
				if (MessageBox.Show("คุณต้องการ ยกเลิกรายการที่ได้เลือกไว้ ใช่หรือไม่ ?", "Comfirm message", MessageBoxButtons.YesNo, 
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes)
				{
					SqlConnection oConn = new SqlConnection(myClass.ConnectionString);
					SqlCommand oCmd = oConn.CreateCommand();//1. สร้าง Command

					SqlTransaction oTrans = null;//สร้าง transaction ตัวใหม่

					long lID = 0;
					string strName = "";

					bool bIsUpdateComplete = true;
					int iCountProcess = 0;
					string strErrorMessage = "";

					DataRow oRow = null;

					Cursor = Cursors.WaitCursor;

					oConn.Open();

					oTrans = oConn.BeginTransaction();//ให้ทำการเปิด transaction          
					oCmd.Transaction = oTrans;

					//Process1 : Update ProductVolume
					while (iCountProcess <= dtGProductVolume.SelectedItems.Count - 1 & bIsUpdateComplete)
					{
						// Each selected item is resolved to its grid row through its Position.
						lID = Convert.ToInt32(dtGProductVolume.GetRow(dtGProductVolume.SelectedItems[iCountProcess].Position).Cells["ID"].Value);
						strName = Convert.ToString(dtGProductVolume.GetRow(dtGProductVolume.SelectedItems[iCountProcess].Position).Cells["Name"].Value).TrimEnd();

						try 
						{						
							oCmd.CommandText = "UPDATE ProductVolume SET Status = 1," +
								"UONumber = " + this.lLoginONumber + ",UTime = GetDate() " +
								"WHERE ID = " + lID;

							oCmd.ExecuteNonQuery();
						}
						catch (Exception oExce) 
						{
							bIsUpdateComplete = false;
							strErrorMessage = oExce.Message;
						}

						if (bIsUpdateComplete == true)
						{
							//Update Dataset
							oRow = ProductVolumeDataSet.Tables["ProductVolume"].Rows[dtGProductVolume.GetRow(dtGProductVolume.SelectedItems[iCountProcess].Position).RowIndex];
							oRow["Status"] = 1;//1 = ไม่ได้ใช้แล้ว
							oRow["UONumber"] = this.lLoginONumber;
							oRow["Update Officer"] = this.lLoginONumber.ToString();
							oRow["Update Time"] = System.DateTime.Now;
						}

						iCountProcess = iCountProcess + 1;
					}
					//Process1 : Update ProductVolume

					if (bIsUpdateComplete == true)
					{
						//Commit transaction
						oTrans.Commit();
						oTrans = null;

						//AutoSize columns width
						dtGProductVolume.AutoSizeColumns();
					}
					else
					{
						//RollBack transaction
						if (oTrans != null)
						{
							oTrans.Dispose();
							oTrans = null;
						}					
					}

					oConn.Close();

					Cursor = Cursors.Default;

					if (bIsUpdateComplete == true)
					{
						MessageBox.Show("โปรแกรมได้ทำการ ยกเลิกข้อมูล เสร็จเรียบร้อยแล้ว.", "Cancel message", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการ ยกเลิก ก่อนกดปุ่ม Cancel", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// A double-click goes through the same permission and single-selection checks as the Edit
		/// button.
		/// </summary>
		private void dtGProductVolume_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			EditProductVolume();
		}	



		/// <summary>
		/// This item is clickable only when Load left ctCopy enabled, which requires the clipboard
		/// permission.
		/// </summary>
		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			// The clip text is routed through the hidden text box so that it reaches the
			// clipboard.
			tbCopy.Text = dtGProductVolume.GetClipString();
			tbCopy.SelectAll();
			tbCopy.Copy();
		}

		/// <summary>
		/// Adds every row position to SelectedItems, relying on the MultipleSelection mode set in
		/// the designer.
		/// </summary>
		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			int i;

			// Rows are selected by position from 0 to RowCount - 1. An empty grid selects nothing.
			for (i = 0; i <= dtGProductVolume.RowCount - 1; i++)
			{
				dtGProductVolume.SelectedItems.Add(i);
			}
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing components also disposes ctMenuStrip, because it was created with
			// this.components as its container.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region " Windows Form Designer generated code "

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.dtGProductVolume = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.label5 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.btAdd = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btDelete = new System.Windows.Forms.Button();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btSearch = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductVolume)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(730, 8);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 11;
            this.tbCopy.Visible = false;
            // 
            // dtGProductVolume
            // 
            this.dtGProductVolume.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProductVolume.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProductVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGProductVolume.AutoEdit = true;
            this.dtGProductVolume.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductVolume.ContextMenuStrip = this.ctMenuStrip;
            this.dtGProductVolume.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGProductVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGProductVolume.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGProductVolume.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductVolume.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductVolume.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductVolume.GroupByBoxVisible = false;
            this.dtGProductVolume.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGProductVolume.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductVolume.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGProductVolume.Location = new System.Drawing.Point(8, 90);
            this.dtGProductVolume.Name = "dtGProductVolume";
            this.dtGProductVolume.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProductVolume.Size = new System.Drawing.Size(760, 380);
            this.dtGProductVolume.TabIndex = 6;
            this.dtGProductVolume.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGProductVolume.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProductVolume_RowDoubleClick);
            this.dtGProductVolume.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProductVolume_FormattingRow);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 70);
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
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(262, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(242, 23);
            this.label5.TabIndex = 2;
            this.label5.Text = "Status";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(262, 32);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(242, 24);
            this.cbStatus.TabIndex = 3;
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.BackColor = System.Drawing.Color.Transparent;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 472);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(121, 32);
            this.btAdd.TabIndex = 7;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(421, 23);
            this.label4.TabIndex = 5;
            this.label4.Text = "Volume De&tail (รายการ จำนวนที่สัมพันธ์กับช่องราคาขายของสินค้า)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Transparent;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(269, 472);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(160, 32);
            this.btDelete.TabIndex = 9;
            this.btDelete.Text = "Cance&l (ยกเลิก)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(8, 32);
            this.tbName.MaxLength = 99;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(248, 22);
            this.tbName.TabIndex = 1;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Produt Volume &Name (ชื่อ Volume)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(680, 64);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItems.TabIndex = 4;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(625, 472);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(143, 32);
            this.btSearch.TabIndex = 10;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.Transparent;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(132, 472);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(134, 32);
            this.btEdit.TabIndex = 8;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // fProductVolume
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Thistle;
            this.ClientSize = new System.Drawing.Size(777, 516);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.dtGProductVolume);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.btEdit);
            this.Name = "fProductVolume";
            this.ShowInTaskbar = false;
            this.Text = "Product Volume (กำหนดประเภทของ ระดับจำนวนที่สัมพันธ์กับช่องราคาขาย)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fProductVolume_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductVolume)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
