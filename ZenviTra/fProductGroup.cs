/*
 * Lists product groups in a grid, lets the user filter them by name, category and status, and
 * marks selected groups as no longer used. Load reads access rights from myClass, fills the
 * category list and binds the grid to an empty table, so no groups show until Search runs. Search,
 * the row formatter, editing and cancelling all share ProductGroupDataSet and assume its row
 * positions match the grid's RowIndex. Adding and editing open modal dialogs that receive this
 * form, the login number, myClass and CategoryDataSet. myClass must be assigned before the form
 * loads, because Load reads its connection string and access levels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public class fProductGroup : System.Windows.Forms.Form
	{		
		/// <summary>
		/// Supplies the connection string, the access checks, the key filter and the cancel
		/// colours; the same reference is handed to every dialog this form opens.
		/// </summary>
		public MyClass myClass;
		
		private System.Windows.Forms.TextBox tbCopy;
		/// <summary>
		/// SelectedItems drives Edit, Cancel and Select All Rows, while the current row drives the
		/// single edit and the cell copy.
		/// </summary>
		public Janus.Windows.GridEX.GridEX dtGProductGroup;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbStatus;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btEdit;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private System.Windows.Forms.ToolStripMenuItem ctCopyCell;
		public System.Windows.Forms.ComboBox cbCategory;
		private System.Windows.Forms.Label label10;
		
		/// <summary>
		/// Officer number written into UONumber when groups are cancelled and passed to the
		/// dialogs; it stays 0 unless the caller sets it before showing the form.
		/// </summary>
		public long lLoginONumber = 0;
		public string strStatus = "ไม่ใช้แล้ว";
		/// <summary>
		/// These three flags start false and are set only in Load, so before Load runs every action
		/// they guard is denied.
		/// </summary>
		private bool m_bCanAddProductGroup = false;
		private bool m_bCanEditCancelProductGroup = false;
		private bool m_bCanCopyGridDataToClipboard = false;
		
		/// <summary>
		/// Bound to the grid under the table name "ProductGroup". Search clears and refills it, and
		/// Cancel edits its rows in place.
		/// </summary>
		public DataSet ProductGroupDataSet = new DataSet();
		/// <summary>
		/// Holds only categories whose Status IS NULL, plus the ID 0 placeholder at index 0; the
		/// same instance is given to the add, edit and multi-edit dialogs.
		/// </summary>
		public DataSet CategoryDataSet = new DataSet();

		private System.ComponentModel.IContainer components = null;
		
		//Constructor
		public fProductGroup()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The two query stages share bAllSuccess. If the category stage fails, the product group
		/// stage is skipped, the first error is shown and the form closes.
		/// </summary>
		private void fProductGroup_Load(object sender, System.EventArgs e)
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			bool bAllSuccess = true;
			string strMessageError = "";
			SqlDataAdapter myAdapter;
			DataRow myNewRow;
			
			this.Cursor = Cursors.WaitCursor;
			myConnection.Open();
			
			// The item order is meaningful. The search maps index 0 to no filter, 1 to Status IS
			// NULL (in use) and 2 to Status = 1 (no longer used). The screen opens on 1.
			cbStatus.Items.Insert(0,"- ไม่ระบุสถานะ -");
			cbStatus.Items.Insert(1,"ดูเฉพาะที่ใช้อยู่");
			cbStatus.Items.Insert(2,"ดูเฉพาะที่ไม่ได้ใช้แล้ว");
			cbStatus.SelectedIndex = 1;
			
			// Each right is looked up by its key name; a false result hides the matching buttons
			// below and, for copying, disables the Copy to Clipboard menu item.
			m_bCanAddProductGroup = myClass.GetAccessLevelAllow("AddProductGroup");
			m_bCanEditCancelProductGroup = myClass.GetAccessLevelAllow("EditCancelProductGroup");
			m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
			if(m_bCanCopyGridDataToClipboard == false){
				ctCopy.Enabled = false;
			}
			
			if(bAllSuccess == true){
				try
				{
					//CategoryDataSet
					myCommand.CommandText = "SELECT Category.ID,RTRIM(Category.Name) AS 'Name' FROM Category WHERE Category.Status IS NULL ORDER BY Category.Name ASC ";
					myAdapter = new SqlDataAdapter();
					myAdapter.SelectCommand = myCommand;
					CategoryDataSet.Clear();
					myAdapter.Fill(CategoryDataSet, "Category");
					myAdapter.Dispose();
					
					// A placeholder row with ID 0 is inserted at index 0. The search treats
					// SelectedIndex 0 as "no category filter", so this row must stay first.
					myNewRow = CategoryDataSet.Tables["Category"].NewRow();
	                 myNewRow["ID"] = 0;
	                 myNewRow["Name"] = "- ไม่ระบุประเภทสินค้า -";
	                 CategoryDataSet.Tables["Category"].Rows.InsertAt(myNewRow,0);
					
					cbCategory.ValueMember = "ID";
					cbCategory.DisplayMember = "Name";
					cbCategory.DataSource = CategoryDataSet.Tables["Category"];

					cbCategory.SelectedIndex = 0;
				}
				catch (Exception myError)
				{
					bAllSuccess = false;
					strMessageError = myError.Message;
				}
			}
			
			if(bAllSuccess == true){
				try
				{
					//ProductGroupDataSet
					myCommand.CommandText = "SELECT Top 1 ProductGroup.ID,RTRIM(ProductGroup.Name) AS 'Name',ProductGroup.CategoryID,RTRIM(Category.Name) AS 'CategoryName',ProductGroup.Status,ProductGroup.CTime AS 'Create Time',ProductGroup.CONumber,RTRIM(Off1.Name) AS 'Create Officer',ProductGroup.UTime AS 'Update Time',ProductGroup.UONumber,RTRIM(Off2.Name) AS 'Update Officer' FROM ProductGroup LEFT OUTER JOIN Category ON ProductGroup.CategoryID = Category.ID LEFT OUTER JOIN Officer Off1 ON ProductGroup.CONumber = Off1.OfficerNumber LEFT OUTER JOIN Officer Off2 ON ProductGroup.UONumber = Off2.OfficerNumber ";
					myAdapter = new SqlDataAdapter();
					myAdapter.SelectCommand = myCommand;
					ProductGroupDataSet.Clear();
					myAdapter.Fill(ProductGroupDataSet, "ProductGroup");
					myAdapter.Dispose();
					ProductGroupDataSet.Tables["ProductGroup"].Rows.Clear();
	                // Binding comes before RetrieveStructure, and the format, hide and caption
	                // helpers need the grid columns that RetrieveStructure creates from the bound
	                // table.
	                dtGProductGroup.SetDataBinding(ProductGroupDataSet, "ProductGroup");
	                dtGProductGroup.RetrieveStructure();
	                ChangeGridFormatProductGroup();
	                HideGridColumnProductGroup();
	                ChangeColumnCaptionProductGroup();
	                dtGProductGroup.AutoSizeColumns();
	                lbNumberItems.Text = ProductGroupDataSet.Tables["ProductGroup"].Rows.Count.ToString() + " รายการ";
				}
				catch (Exception myError)
				{
					bAllSuccess = false;
					strMessageError = myError.Message;
				}
			}

			myConnection.Close();
			
			if(m_bCanAddProductGroup == true){
				btAdd.Enabled = true;
				btAdd.Visible = true;
			}else{
				// Hiding and disabling the button together also blocks its keyboard mnemonic.
				btAdd.Enabled = false;
				btAdd.Visible = false;
			}
			if(m_bCanEditCancelProductGroup == true){
				btEdit.Enabled = true;
	            btEdit.Visible = true;
	            btDelete.Enabled = true;
	            btDelete.Visible = true;
			}else{
				btEdit.Enabled = false;
	            btEdit.Visible = false;
	            btDelete.Enabled = false;
	            btDelete.Visible = false;
			}
			
			this.Cursor = Cursors.Default;
			
			// The cursor is reset before the error is shown so the message box is not displayed
			// under a wait cursor.
			if(bAllSuccess == false){
				MessageBox.Show(strMessageError,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				this.Close();
			}
		    this.WindowState = FormWindowState.Maximized;
		}
		
		/// <summary>
		/// Runs before the focused control sees the key, so Escape and Enter are handled here
		/// before the KeyPress handlers on the filter fields.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// The key is read from WParam. Escape closes the screen from any control.
			if(msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				this.Close();
				return true;
			}
			else if(msg.WParam.ToInt32() == (int)Keys.Enter)
			{
				// When the grid has focus, Enter is always consumed, even if the user cannot edit.
				// It then never reaches default handling.
				if(dtGProductGroup.Focused == true){
					if(m_bCanEditCancelProductGroup == true){
						EditProductGroup();
					}
		    		return true;
				}
			}
		    // Every other key, and Enter when the grid is not focused, goes to the base handling,
		    // so the Enter handlers that move focus between the filter fields still run.
		    return base.ProcessCmdKey(ref msg, keyData);
		}
		
		/// <summary>
		/// Walks the DataTable's columns and finds the grid column with the same name, so
		/// RetrieveStructure must have run first; columns of any other type keep the grid's default
		/// format and alignment.
		/// </summary>
		private void ChangeGridFormatProductGroup(){
			//Short, Int, Long, Decimal, DateTime, String
			
			Type typeColumn;
			
			//ใช้คำสั่งแบบนี้ เพราะ ค่าจะแสดงผลได้ก็ตอน Execute Query แล้ว
			foreach(DataColumn column in ProductGroupDataSet.Tables["ProductGroup"].Columns){
				// Numeric columns are right-aligned. Integers use N0 (1234 shows as 1,234), and
				// decimals use N (1234.5 shows as 1,234.50 with two decimals under a typical
				// culture). Dates show the full month name and time.
				typeColumn = column.DataType;
				if(typeColumn == System.Type.GetType("System.Int16") || typeColumn == System.Type.GetType("System.Int32") || typeColumn == System.Type.GetType("System.Int64")){
					dtGProductGroup.RootTable.Columns[column.ColumnName].FormatString = "N0";
					dtGProductGroup.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}else if(typeColumn == System.Type.GetType("System.Decimal")){
					dtGProductGroup.RootTable.Columns[column.ColumnName].FormatString = "N";
					dtGProductGroup.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}else if(typeColumn == System.Type.GetType("System.DateTime")){
					dtGProductGroup.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy HH:mm:ss";
					dtGProductGroup.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
				}//Else ใช้ค่าปกติ ตาม Type นั้นๆ
			}
			
		}
		
		private void HideGridColumnProductGroup(){
			// These ID columns stay in the table for editing and cancelling but are hidden from
			// the user.
			dtGProductGroup.RootTable.Columns["CategoryID"].Visible = false;
			dtGProductGroup.RootTable.Columns["CONumber"].Visible = false;
			dtGProductGroup.RootTable.Columns["UONumber"].Visible = false;
			
		}
		
		/// <summary>
		/// Only these two columns get Thai captions; the rest show their SQL aliases, such as
		/// "Create Time" or "Update Officer".
		/// </summary>
		private void ChangeColumnCaptionProductGroup(){
			dtGProductGroup.RootTable.Columns["Name"].Caption = "ชื่อกลุ่มสินค้า";
			dtGProductGroup.RootTable.Columns["CategoryName"].Caption = "ประเภทสินค้า";
		}
		
		/// <summary>
		/// Selecting all on entry lets the next typed text replace the previous search term.
		/// </summary>
		private void tbName_Enter(object sender, System.EventArgs e)
		{
			tbName.SelectAll();
		}

		private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)13){
				tbName.Focus();
			}
		}
		
		/// <summary>
		/// No search runs after ShowDialog returns here; the dialog gets this form as fParent along
		/// with the shared CategoryDataSet.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			fProductGroupAddEdit fPGroupAddEdit = new fProductGroupAddEdit();
			fPGroupAddEdit.fParent = this;
			// iMode is 0 on the add path. The edit path sets 1.
			fPGroupAddEdit.iMode = 0;
			fPGroupAddEdit.lLoginONumber = lLoginONumber;
			fPGroupAddEdit.myClass = myClass;
			fPGroupAddEdit.CategoryDataSet = CategoryDataSet;
			fPGroupAddEdit.ShowDialog();
		}
		
		/// <summary>
		/// Writes the trimmed text back into the box, so the user sees what was searched. Only
		/// trailing spaces go, for example "  Tea  " becomes "  Tea".
		/// </summary>
		private void MakeTrueValue(){
			//Remove Space ตัดช่องว่างท้ายข้อความออก
			tbName.Text = tbName.Text.TrimEnd();

		}
		
		private void btSearch_Click(object sender, System.EventArgs e)
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataAdapter myAdapter;
			string strWhere = "";
			
			this.Cursor = Cursors.WaitCursor;
			
			// Trailing spaces are removed before filtering, because names are compared against the
			// stored value and shown with RTRIM.
			MakeTrueValue();
			
			strWhere = "";
			if(tbName.Text != ""){
				if(strWhere != ""){
					strWhere += " AND ";
				}
				// The name is passed as a parameter and wrapped in wildcards, so it matches
				// anywhere in the group name.
				strWhere += "ProductGroup.Name LIKE N'%' + @Name + N'%'";
				myCommand.Parameters.AddWithValue("@Name", tbName.Text);
			}
			// Index 0 is the placeholder row, so only a real category adds a filter; its ID is
			// converted to an int before it goes into the SQL text.
			if(cbCategory.SelectedIndex > 0){
				if(strWhere != ""){
					strWhere += " AND ";
				}
				strWhere = strWhere + "ProductGroup.CategoryID = " + System.Convert.ToInt32(cbCategory.SelectedValue).ToString();
			}
			if(cbStatus.SelectedIndex == 1){
				if(strWhere != ""){
					strWhere += " AND ";
				}
				strWhere += "ProductGroup.Status IS NULL";
			}
			else if(cbStatus.SelectedIndex == 2){
				if(strWhere != ""){
					strWhere += " AND ";
				}
				strWhere += "ProductGroup.Status = 1";
			}
			
			// This column list and its aliases must stay identical to the load query. The hide and
			// caption helpers and CancelProductGroup look columns up by these names, including
			// "Update Time" and "Update Officer".
			myCommand.CommandText = "SELECT ProductGroup.ID,RTRIM(ProductGroup.Name) AS 'Name',ProductGroup.CategoryID,RTRIM(Category.Name) AS 'CategoryName',ProductGroup.Status,ProductGroup.CTime AS 'Create Time',ProductGroup.CONumber,RTRIM(Off1.Name) AS 'Create Officer',ProductGroup.UTime AS 'Update Time',ProductGroup.UONumber,RTRIM(Off2.Name) AS 'Update Officer' FROM ProductGroup LEFT OUTER JOIN Category ON ProductGroup.CategoryID = Category.ID LEFT OUTER JOIN Officer Off1 ON ProductGroup.CONumber = Off1.OfficerNumber LEFT OUTER JOIN Officer Off2 ON ProductGroup.UONumber = Off2.OfficerNumber ";
			if(strWhere != ""){
				myCommand.CommandText = myCommand.CommandText + " WHERE " + strWhere;
			}
			// The ordering is appended after the optional WHERE, so the clause order holds either
			// way.
			myCommand.CommandText += " ORDER BY ProductGroup.Name ASC";

			try
			{
				// Opening is inside the try, so a connection failure shows the error and leaves
				// the previous results in the grid; a failure after ProductGroupDataSet.Clear
				// leaves the grid empty.
				myConnection.Open();
				myAdapter = new SqlDataAdapter();
				myAdapter.SelectCommand = myCommand;
				// Clearing first stops Fill from adding the new result to the previous one.
				ProductGroupDataSet.Clear();
				myAdapter.Fill(ProductGroupDataSet, "ProductGroup");
				myAdapter.Dispose();
                dtGProductGroup.SetDataBinding(ProductGroupDataSet, "ProductGroup");
                // Rebuilding the structure resets column settings, so format, hide and caption
                // must be applied again after it, in this order.
                dtGProductGroup.RetrieveStructure();
                ChangeGridFormatProductGroup();
                HideGridColumnProductGroup();
                ChangeColumnCaptionProductGroup();
                dtGProductGroup.AutoSizeColumns();
                lbNumberItems.Text = ProductGroupDataSet.Tables["ProductGroup"].Rows.Count.ToString() + " รายการ";
			}
			catch (Exception myError)
			{
				MessageBox.Show(myError.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
			
			// Close is also reached when Open failed; on a connection that never opened it has no
			// effect.
			myConnection.Close();
			
			
			this.Cursor = Cursors.Default;
		}
		
		private void btEdit_Click(object sender, System.EventArgs e)
		{
			EditProductGroup();
		}
		
		private void EditProductGroup(){
			// Permission is checked again here because Enter and double-click reach this method
			// without going through the Edit button.
			if(m_bCanEditCancelProductGroup == true){
				// With exactly one row selected, the single editor opens prefilled with its ID,
				// name and status. With several selected, the multi-edit form opens and gets this
				// form as fParent. With none selected, a warning is shown, and the grid is focused
				// only if it has rows.
				if(dtGProductGroup.SelectedItems.Count == 1){
					SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
					SqlCommand myCommand = myConnection.CreateCommand();
					fProductGroupAddEdit fPGroupAddEdit = new fProductGroupAddEdit();

					// Values are read from the grid's current row, the row the cursor is on.
					fPGroupAddEdit.lbID.Text = System.Convert.ToInt32(dtGProductGroup.GetRow(dtGProductGroup.Row).Cells["ID"].Value).ToString();
					fPGroupAddEdit.tbName.Text = System.Convert.ToString(dtGProductGroup.GetRow(dtGProductGroup.Row).Cells["Name"].Value).TrimEnd();

					// The grid's RowIndex is used as the DataTable row position, so the two must
					// stay aligned.
					if(ProductGroupDataSet.Tables["ProductGroup"].Rows[dtGProductGroup.GetRow(dtGProductGroup.Row).RowIndex].IsNull("Status") == false){
						// Any non-null Status ticks the dialog's checkbox; for a NULL Status the
						// checkbox is left as the dialog created it.
						fPGroupAddEdit.cbStatus.Checked = true;
					}

					fPGroupAddEdit.lLoginONumber = lLoginONumber;
					fPGroupAddEdit.myClass = myClass;
					fPGroupAddEdit.fParent = this;
					fPGroupAddEdit.CategoryDataSet = CategoryDataSet;
					// Mode 1 pairs with the ID written into lbID above; the add path never fills
					// lbID.
					fPGroupAddEdit.iMode = 1;
					fPGroupAddEdit.ShowDialog();
				}
				else if(dtGProductGroup.SelectedItems.Count > 1)
				{
					fProductGroupMultiEdit fPGroupMultiEdit = new fProductGroupMultiEdit();
					fPGroupMultiEdit.lLoginONumber = lLoginONumber;
					fPGroupMultiEdit.myClass = myClass;
					fPGroupMultiEdit.fParent = this;
					fPGroupMultiEdit.CategoryDataSet = CategoryDataSet;
					fPGroupMultiEdit.ShowDialog();
				}
				else
				{
					MessageBox.Show("กรุณาเลือกรายการ กลุ่มสินค้า ที่ต้องการแก้ไข ก่อนกดปุ่ม Edit","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					if(dtGProductGroup.RowCount > 0){
						dtGProductGroup.Focus();
					}
				}
			}
		}
		
		private void dtGProductGroup_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			long lCancel = 0;
			
			// A NULL Status means the group is in use. Any non-null value marks it as no longer
			// used: the number is replaced by text and the row is drawn in the cancel colours.
			if(ProductGroupDataSet.Tables["ProductGroup"].Rows[e.Row.RowIndex].IsNull("Status") == true)
			{
				lCancel = 0;
			}
			else
			{
				lCancel = 1;
				e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
			}
			
			// Only cancelled rows get a new style; rows in use keep the grid's normal and
			// alternating AliceBlue backgrounds.
			if(lCancel == 1)
			{
				GridEXFormatStyle NewStyle = new GridEXFormatStyle();
				NewStyle.ForeColor = myClass.ColorCancelFore;
				NewStyle.BackColor = myClass.ColorCancelBack;
				e.Row.RowStyle = NewStyle;
			}
		}
		
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			CancelProductGroup();
		}
		
		private void CancelProductGroup(){
			// Any number of selected rows can be cancelled at once; with none selected only the
			// warning at the end is shown.
			if(dtGProductGroup.SelectedItems.Count > 0){
				// The default button is No, so pressing Enter on the prompt does not cancel any
				// groups.
				if(MessageBox.Show("คุณต้องการ ยกเลิกรายการกลุ่มสินค้า ที่ได้เลือกไว้\nเป็นกลุ่มสินค้าที่ไม่ใช้แล้ว ใช่หรือไม่?","Comfirm message",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes){
					SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
					SqlCommand myCommand = myConnection.CreateCommand();
					SqlTransaction myTrans = null;
					long lRowID = 0;
					string strName = "";
					bool bAllSuccess = true;
					int i = 0;
					string strMessageError = "";
					DataRow tRow = null;
					
					this.Cursor = Cursors.WaitCursor;
					
					myConnection.Open();
					// The command is bound to the transaction, so each UPDATE in the loop runs
					// inside it.
					myTrans = myConnection.BeginTransaction();
					myCommand.Transaction = myTrans;
					
					// All selected rows are updated in one transaction, and the loop stops at the
					// first failed UPDATE. The transaction is committed only if every row
					// succeeded.
					for(i = 0; (i < dtGProductGroup.SelectedItems.Count & bAllSuccess == true);i++){
						// sent executing command
						lRowID = System.Convert.ToInt32(dtGProductGroup.GetRow(dtGProductGroup.SelectedItems[i].Position).Cells["ID"].Value);
						strName = System.Convert.ToString(dtGProductGroup.GetRow(dtGProductGroup.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
						
						try{
							// Only numeric values are concatenated into this statement, and UTime
							// takes the server clock through GetDate.
							myCommand.CommandText = "UPDATE ProductGroup SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE ID = " + lRowID.ToString() + "";
							myCommand.ExecuteNonQuery();
						}
						catch(Exception myError){
							bAllSuccess = false;
							strMessageError = myError.Message;
						}

						if(bAllSuccess == true){
							// The bound row is updated to match the UPDATE, so the grid shows the
							// new status and colour without querying again.
							tRow = ProductGroupDataSet.Tables["ProductGroup"].Rows[dtGProductGroup.GetRow(dtGProductGroup.SelectedItems[i].Position).RowIndex];
							tRow["Status"] = 1;
							tRow["UONumber"] = lLoginONumber;
							tRow["Update Officer"] = lLoginONumber.ToString();
			                tRow["Update Time"] = DateTime.Now;
						}

					}

					if(bAllSuccess == true){
						myTrans.Commit();
						myTrans = null;
						// The Status cells now carry text instead of a number, so the columns are
						// resized.
						dtGProductGroup.AutoSizeColumns();
					}
					else{
						//If Error
						if(myTrans != null){
							// Disposing a SqlTransaction that was never committed rolls it back,
							// so none of the UPDATEs stay in the database.
							myTrans.Dispose();
							myTrans = null;
						}
					}

					// The connection is closed and the cursor reset before either message box
					// appears.
					myConnection.Close();

					this.Cursor = Cursors.Default;

					if(bAllSuccess == true){
						MessageBox.Show("โปรแกรมได้ทำการ ยกเลิกข้อมูล เสร็จเรียบร้อยแล้ว.","Cancel message",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					else{
						MessageBox.Show(strMessageError,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					}
				}
			}else{
				MessageBox.Show("กรุณาเลือกรายการ กลุ่มสินค้า ที่ต้องการ ยกเลิก เป็นกลุ่มสินค้าที่ไม่ใช้แล้ว ก่อนกดปุ่ม Cancel","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void dtGProductGroup_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			EditProductGroup();
		}
		
		private void ctCopy_Click(object sender, EventArgs e)
		{
			// The hidden text box carries the grid text to the clipboard through TextBox.Copy.
			tbCopy.Text = dtGProductGroup.GetClipString();
			tbCopy.SelectAll();
			tbCopy.Copy();
		}
		
		private void ctSelectAllRows_Click(object sender, EventArgs e)
		{
			int i;
			
			// Every row position is added, so all rows become part of the selection used by Copy,
			// Edit and Cancel.
			for(i = 0; i < dtGProductGroup.RowCount; i++){
				// Positions run from 0 to RowCount - 1; with 5 rows, positions 0 through 4 are
				// added.
				dtGProductGroup.SelectedItems.Add(i);
			}
		}

		private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Characters rejected by CheckString are swallowed. Enter moves focus from Name to
			// Category to Status and back to Name.
			if(myClass.CheckString(e.KeyChar) == false){
				e.Handled = true;
			}

			// Focus moves on Enter whatever CheckString returned above, since the two checks are
			// independent.
			if(e.KeyChar == (char)13){
				cbCategory.Focus();
			}
		}
		
		private void ctCopyCell_Click(object sender, System.EventArgs e)
		{
			// When the grid lacks focus, nothing happens and no message is shown.
			if(dtGProductGroup.Focused == true){
				// Needs rows and a current column. Because the displayed text is used, formatted
				// values are copied as shown, such as 1,234 for an integer or the replacement text
				// in a cancelled Status cell.
				if(dtGProductGroup.RowCount > 0 && (dtGProductGroup.CurrentColumn != null)){
					// The cell is found by the current column's DataMember, and its displayed text
					// is copied with trailing spaces removed.
					tbCopy.Text = dtGProductGroup.GetRow(dtGProductGroup.Row).Cells[dtGProductGroup.CurrentColumn.DataMember].Text.TrimEnd();
					tbCopy.SelectAll();
					tbCopy.Copy();
				}else{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !","Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				}
			}
		}
		
		private void cbCategory_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)13){
				cbStatus.Focus();
			}
		}
		
        /// <summary>
        /// The context menu was created with the components container, so disposing the container
        /// also disposes it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the controls: the grid is read-only with multiple-row selection and uses
        /// ctMenuStrip, tbCopy is hidden and disabled, tbName accepts up to 99 characters, and the
        /// form's Load, the buttons, the menu items, the key handlers and the grid's row events are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	this.tbCopy = new System.Windows.Forms.TextBox();
        	this.dtGProductGroup = new Janus.Windows.GridEX.GridEX();
        	this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        	this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
        	this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
        	this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
        	this.label5 = new System.Windows.Forms.Label();
        	this.cbStatus = new System.Windows.Forms.ComboBox();
        	this.label4 = new System.Windows.Forms.Label();
        	this.tbName = new System.Windows.Forms.TextBox();
        	this.label2 = new System.Windows.Forms.Label();
        	this.lbNumberItems = new System.Windows.Forms.Label();
        	this.btDelete = new System.Windows.Forms.Button();
        	this.btAdd = new System.Windows.Forms.Button();
        	this.btEdit = new System.Windows.Forms.Button();
        	this.btSearch = new System.Windows.Forms.Button();
        	this.cbCategory = new System.Windows.Forms.ComboBox();
        	this.label10 = new System.Windows.Forms.Label();
        	((System.ComponentModel.ISupportInitialize)(this.dtGProductGroup)).BeginInit();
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
        	this.tbCopy.TabIndex = 13;
        	this.tbCopy.Visible = false;
        	// 
        	// dtGProductGroup
        	// 
        	this.dtGProductGroup.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
        	this.dtGProductGroup.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
        	this.dtGProductGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
        	this.dtGProductGroup.AutoEdit = true;
        	this.dtGProductGroup.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
        	this.dtGProductGroup.ContextMenuStrip = this.ctMenuStrip;
        	this.dtGProductGroup.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
        	this.dtGProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.dtGProductGroup.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
        	this.dtGProductGroup.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
        	this.dtGProductGroup.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
        	this.dtGProductGroup.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        	this.dtGProductGroup.GroupByBoxVisible = false;
        	this.dtGProductGroup.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
        	this.dtGProductGroup.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
        	this.dtGProductGroup.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
        	this.dtGProductGroup.Location = new System.Drawing.Point(8, 90);
        	this.dtGProductGroup.Name = "dtGProductGroup";
        	this.dtGProductGroup.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
        	this.dtGProductGroup.Size = new System.Drawing.Size(760, 380);
        	this.dtGProductGroup.TabIndex = 8;
        	this.dtGProductGroup.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
        	this.dtGProductGroup.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProductGroup_RowDoubleClick);
        	this.dtGProductGroup.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProductGroup_FormattingRow);
        	// 
        	// ctMenuStrip
        	// 
        	this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ctCopy,
			this.ctCopyCell,
			this.ctSelectAllRows});
        	this.ctMenuStrip.Name = "ctMenuStrip";
        	this.ctMenuStrip.Size = new System.Drawing.Size(195, 70);
        	// 
        	// ctCopy
        	// 
        	this.ctCopy.Name = "ctCopy";
        	this.ctCopy.Size = new System.Drawing.Size(194, 22);
        	this.ctCopy.Text = "Copy to Clipboard";
        	this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
        	// 
        	// ctCopyCell
        	// 
        	this.ctCopyCell.Name = "ctCopyCell";
        	this.ctCopyCell.Size = new System.Drawing.Size(194, 22);
        	this.ctCopyCell.Text = "Copy Cell to Clipboard";
        	this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
        	// 
        	// ctSelectAllRows
        	// 
        	this.ctSelectAllRows.Name = "ctSelectAllRows";
        	this.ctSelectAllRows.Size = new System.Drawing.Size(194, 22);
        	this.ctSelectAllRows.Text = "Select All Rows";
        	this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
        	// 
        	// label5
        	// 
        	this.label5.BackColor = System.Drawing.Color.Transparent;
        	this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        	this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label5.Location = new System.Drawing.Point(479, 8);
        	this.label5.Name = "label5";
        	this.label5.Size = new System.Drawing.Size(180, 23);
        	this.label5.TabIndex = 4;
        	this.label5.Text = "Status";
        	this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        	// 
        	// cbStatus
        	// 
        	this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        	this.cbStatus.ForeColor = System.Drawing.Color.Brown;
        	this.cbStatus.FormattingEnabled = true;
        	this.cbStatus.Location = new System.Drawing.Point(479, 32);
        	this.cbStatus.Name = "cbStatus";
        	this.cbStatus.Size = new System.Drawing.Size(180, 24);
        	this.cbStatus.TabIndex = 5;
        	this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
        	// 
        	// label4
        	// 
        	this.label4.BackColor = System.Drawing.Color.Transparent;
        	this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        	this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.label4.Location = new System.Drawing.Point(8, 64);
        	this.label4.Name = "label4";
        	this.label4.Size = new System.Drawing.Size(258, 23);
        	this.label4.TabIndex = 7;
        	this.label4.Text = "Product Group De&tail (รายการกลุ่มสินค้า)";
        	this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
        	this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
        	this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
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
        	this.label2.Text = "Product Group &Name (ชื่อกลุ่มสินค้า)";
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
        	this.lbNumberItems.TabIndex = 6;
        	this.lbNumberItems.Text = "0 รายการ";
        	this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        	// 
        	// btDelete
        	// 
        	this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        	this.btDelete.BackColor = System.Drawing.Color.Pink;
        	this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        	this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
        	this.btDelete.Location = new System.Drawing.Point(323, 472);
        	this.btDelete.Name = "btDelete";
        	this.btDelete.Size = new System.Drawing.Size(188, 32);
        	this.btDelete.TabIndex = 11;
        	this.btDelete.Text = "Cance&l (ยกเลิกกลุ่มสินค้า)";
        	this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        	this.btDelete.UseVisualStyleBackColor = false;
        	this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
        	// 
        	// btAdd
        	// 
        	this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        	this.btAdd.BackColor = System.Drawing.Color.SkyBlue;
        	this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        	this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
        	this.btAdd.Location = new System.Drawing.Point(8, 472);
        	this.btAdd.Name = "btAdd";
        	this.btAdd.Size = new System.Drawing.Size(149, 32);
        	this.btAdd.TabIndex = 9;
        	this.btAdd.Text = "&Add (เพิ่มกลุ่มสินค้า)";
        	this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        	this.btAdd.UseVisualStyleBackColor = false;
        	this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
        	// 
        	// btEdit
        	// 
        	this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        	this.btEdit.BackColor = System.Drawing.Color.SkyBlue;
        	this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        	this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
        	this.btEdit.Location = new System.Drawing.Point(163, 472);
        	this.btEdit.Name = "btEdit";
        	this.btEdit.Size = new System.Drawing.Size(154, 32);
        	this.btEdit.TabIndex = 10;
        	this.btEdit.Text = "&Edit (แก้ไขกลุ่มสินค้า)";
        	this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        	this.btEdit.UseVisualStyleBackColor = false;
        	this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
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
        	this.btSearch.TabIndex = 12;
        	this.btSearch.Text = "&Search (ค้นหา)";
        	this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        	this.btSearch.UseVisualStyleBackColor = false;
        	this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
        	// 
        	// cbCategory
        	// 
        	this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbCategory.DropDownWidth = 104;
        	this.cbCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        	this.cbCategory.ForeColor = System.Drawing.Color.Brown;
        	this.cbCategory.Location = new System.Drawing.Point(259, 32);
        	this.cbCategory.MaxDropDownItems = 10;
        	this.cbCategory.MaxLength = 9;
        	this.cbCategory.Name = "cbCategory";
        	this.cbCategory.Size = new System.Drawing.Size(217, 24);
        	this.cbCategory.TabIndex = 3;
        	this.cbCategory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCategory_KeyPress);
        	// 
        	// label10
        	// 
        	this.label10.BackColor = System.Drawing.Color.Transparent;
        	this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        	this.label10.Location = new System.Drawing.Point(259, 12);
        	this.label10.Name = "label10";
        	this.label10.Size = new System.Drawing.Size(217, 18);
        	this.label10.TabIndex = 2;
        	this.label10.Text = "Categor&y (ประเภทสินค้า)";
        	this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        	// 
        	// fProductGroup
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.BackColor = System.Drawing.Color.Thistle;
        	this.ClientSize = new System.Drawing.Size(777, 516);
        	this.Controls.Add(this.cbCategory);
        	this.Controls.Add(this.label10);
        	this.Controls.Add(this.tbCopy);
        	this.Controls.Add(this.dtGProductGroup);
        	this.Controls.Add(this.label5);
        	this.Controls.Add(this.cbStatus);
        	this.Controls.Add(this.btAdd);
        	this.Controls.Add(this.btDelete);
        	this.Controls.Add(this.label4);
        	this.Controls.Add(this.tbName);
        	this.Controls.Add(this.label2);
        	this.Controls.Add(this.lbNumberItems);
        	this.Controls.Add(this.btEdit);
        	this.Controls.Add(this.btSearch);
        	this.Name = "fProductGroup";
        	this.ShowInTaskbar = false;
        	this.Text = "Product Group (กลุ่มสินค้า)";
        	this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        	this.Load += new System.EventHandler(this.fProductGroup_Load);
        	((System.ComponentModel.ISupportInitialize)(this.dtGProductGroup)).EndInit();
        	this.ctMenuStrip.ResumeLayout(false);
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }
	}
}
