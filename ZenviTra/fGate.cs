/*
 * Shows the gates stored in the Gate table in a Janus GridEX grid, filtered by name and status,
 * and lets users with the matching rights add, edit or retire gates. On load it reads the rights
 * from myClass, fetches a single row only to obtain the column layout, and formats the grid; each
 * Search refills GateDataSet and rebuilds the grid the same way. Add and edit open fGateAddEdit as
 * a modal dialog, passing this form, myClass and lLoginONumber. Cancel sets Status = 1 on every
 * selected gate inside one transaction and patches the matching in-memory rows so that the row
 * formatter restyles them. GateDataSet's "Gate" table is shared by load, search, edit, cancel and
 * row formatting, all of which index it with the grid's RowIndex.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fGate.
	/// </summary>
	public class fGate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private System.Windows.Forms.TextBox tbCopy;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.ComboBox cbStatus;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btDelete;
		/// <summary>
		/// Refreshed with the row count only by fGate_Load and btSearch_Click; retiring gates does
		/// not change it.
		/// </summary>
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Button btSearch;
        /// <summary>
        /// Bound to the "Gate" table of GateDataSet; its row RowIndex values are used directly as
        /// indexes into that table.
        /// </summary>
        public GridEX dtGGate;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		#region  Declare variable 
		/// <summary>
		/// The caller sets this value. It is passed to the add and edit dialogs and written into
		/// UONumber when gates are cancelled.
		/// </summary>
		public long lLoginONumber = 0;

		/// <summary>
		/// Read from myClass in fGate_Load and false until then; it controls only the Add button.
		/// </summary>
		private bool m_bCanAddGate = false;
		/// <summary>
		/// Controls both the Edit and Cancel buttons, and EditGate checks it again before opening
		/// the dialog.
		/// </summary>
		private bool m_bCanEditCancelGate = false;
		/// <summary>
		/// Disables the Copy menu item when false.
		/// </summary>
		private bool m_bCanCopyGridDataToClipboard = false;
		#endregion	
		
		#region  Default Member
		public fGate()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
		#endregion

		#region  Dispose 
		/// <summary>
		/// Disposes the designer container, which owns ctMenuStrip, before the base form is
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region  fGate_Load 
        /// <summary>
        /// Runs once through the Load handler wired in InitializeComponent, so myClass must be
        /// assigned before the form is shown or the first line throws.
        /// </summary>
        private void fGate_Load(object sender, System.EventArgs e)
		{
			SqlConnection oConnection1 = new SqlConnection(myClass.ConnectionString);
			SqlCommand sCmd1 = oConnection1.CreateCommand();
			
			this.Cursor = Cursors.WaitCursor ;//ให้แสดงรูปนาฬิกาทราย
		
			// The connection is opened outside the try below, so only errors from the query and
			// grid setup reach the error message box.
			oConnection1.Open();

			//เพิ่มรายการ สถานะ Status
			cbStatus.Items.Insert(0,"- ไม่ระบุสถานะ -");
			cbStatus.Items.Insert(1,"ดูเฉพาะที่ใช้อยู่");
			cbStatus.Items.Insert(2,"ดูเฉพาะที่ไม่ได้ใช้แล้ว");
			// Keep the insert order: the Search filter reads these indexes. 0 means no status
			// filter, 1 means Status IS NULL (in use), and 2 means Status = 1 (no longer used).
			// The screen starts on "in use only".
			cbStatus.SelectedIndex = 1;

			//ตรวจสอบ AccessLevel
			m_bCanAddGate = myClass.GetAccessLevelAllow("AddGate");
			m_bCanEditCancelGate = myClass.GetAccessLevelAllow("EditCancelGate");
			m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
			if (!m_bCanCopyGridDataToClipboard) 
			{
				// Only Copy depends on the right. Select All Rows stays available.
				ctCopy.Enabled = false;
			}
			
			// Only the top row is fetched here. This load exists to give the DataSet its columns,
			// so the grid can be built and formatted before any search is run.
			sCmd1.CommandText = "SELECT Top 1 Gate.ID," +
				"RTRIM(Gate.Name) AS 'Name'," +
				"Gate.Status," +
				"Gate.CTime AS 'Create Time'," +
				"Gate.CONumber," +
				"RTRIM(Off1.Name) AS 'Create Officer'," +
				"Gate.UTime AS 'Update Time'," +
				"Gate.UONumber," +
				"RTRIM(Off2.Name) AS 'Update Officer' " +
				"FROM Gate " +
				"LEFT OUTER JOIN Officer Off1 ON Gate.CONumber = Off1.OfficerNumber " +
				"LEFT OUTER JOIN Officer Off2 ON Gate.UONumber = Off2.OfficerNumber ";
			
			try 
			{
				SqlDataAdapter oAdapter1 = new SqlDataAdapter();
				oAdapter1.SelectCommand = sCmd1;
				GateDataSet.Clear();
                // Fill creates the "Gate" table with the query's aliases as column names, such as
                // "Create Time"; the format, hide and caption methods look columns up by these
                // names.
                oAdapter1.Fill(GateDataSet,"Gate");
				oAdapter1.Dispose();
				// The rows are cleared but the columns stay. The grid therefore opens empty with
				// its full layout, and the label reads "0 รายการ" until Search is pressed.
				GateDataSet.Tables["Gate"].Rows.Clear();
                dtGGate.SetDataBinding(GateDataSet, "Gate");
                dtGGate.RetrieveStructure();

				//ปรับแต่งรูปแบบการแสดงผลใน Grid Control
				ChangeGridFormatGate();
				//ซ่อนหัว column ใน Grid Control ที่ไม่ต้องการแสดงผล
				HideGridColumnGate();
				//เปลี่ยนหัว column ใน Grid Control ให้เป็นภาษาไทย ที่ผู้ใช้ต้องการแสดงผล
				ChangeColumnCaptionGate();
                dtGGate.AutoSizeColumns();
				lbNumberItems.Text = GateDataSet.Tables["Gate"].Rows.Count.ToString() + " รายการ";
			}
			catch (Exception er) 
			{
				MessageBox.Show(er.Message , "Error!" , MessageBoxButtons.OK , MessageBoxIcon.Error);
			}
			 
			// Runs whether or not the try failed, because every exception is caught above.
			oConnection1.Close();

			//ตรวจสอบ AccessLevel add,edit,cancel
			if (m_bCanAddGate)
			{
				// Buttons without the matching right are both hidden and disabled.
				btAdd.Enabled = true;
				btAdd.Visible = true;
			}
			else
			{
				btAdd.Enabled = false;
				btAdd.Visible = false;
			}
			//
			if (m_bCanEditCancelGate)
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
			
			this.Cursor = Cursors.Default;//ให้แสดงรูป Cursor เป็นรูปลูกศรตามปกติ
			// The form is maximized only after loading finishes, once the grid columns are already
			// sized.
			this.WindowState = FormWindowState.Maximized;//ให้ Max Form นี้เต็มจอ
		}

		#endregion	
		
		#region Keyboard
		protected override bool ProcessCmdKey(ref Message msg,Keys keyData)    
		{         
			// The key is read from WParam rather than keyData. Escape closes the form from any
			// control.
			if (msg.WParam.ToInt32()==(int)Keys.Escape) 
			{             
				this.Close();              
				return true;    
			}
			if (msg.WParam.ToInt32()==(int)Keys.Enter) 
			{             
				if (dtGGate.Focused) 
				{                 
					if (m_bCanEditCancelGate) 
					{
						EditGate();
					}                 
					// When the grid has focus, Enter is always consumed here, even without edit
					// rights, so it never reaches the grid. Enter in other controls falls through
					// to their KeyPress handlers.
					return true; 
				}              
			}    
			
			return base.ProcessCmdKey(ref msg,keyData);
		}
		#endregion
		
		#region  ChangeGridFormatGate 
		/// <summary>
		/// Walks the DataSet columns rather than the grid columns and looks each one up by name in
		/// RootTable, so it needs grid columns built by RetrieveStructure. Columns of any other
		/// type, such as strings, keep the grid defaults.
		/// </summary>
		private void ChangeGridFormatGate() 
		{
			Type type;

			foreach(DataColumn myCol in this.GateDataSet.Tables["Gate"].Columns) 
			{
				type = myCol.DataType;

				// Integer columns show thousands separators with no decimals and are
				// right-aligned. For example, 1234 shows as "1,234" under an English culture.
				// Decimals use "N", which gives two decimals by default.
				if (type == System.Type.GetType("System.Int16") || type == System.Type.GetType("System.Int32") || type == System.Type.GetType("System.Int64")) 
				{
					this.dtGGate.RootTable.Columns[myCol.ColumnName].FormatString = "N0";
					this.dtGGate.RootTable.Columns[myCol.ColumnName].TextAlignment = TextAlignment.Far;
				} 
				else if (type == System.Type.GetType("System.Decimal")) 
				{
					this.dtGGate.RootTable.Columns[myCol.ColumnName].FormatString = "N";
					this.dtGGate.RootTable.Columns[myCol.ColumnName].TextAlignment = TextAlignment.Far;
				} 
				else if (type == System.Type.GetType("System.DateTime")) 
				{
					// Two-digit day, full month name in the current culture, four-digit year and
					// 24-hour time to the second.
					this.dtGGate.RootTable.Columns[myCol.ColumnName].FormatString = "dd MMMM yyyy HH:mm:ss";
					this.dtGGate.RootTable.Columns[myCol.ColumnName].TextAlignment = TextAlignment.Near;
				}
			}
		}
		#endregion
		
		#region  HideGridColumnGate 
		/// <summary>
		/// The officer numbers stay in the table for CancelGate to update, while the joined officer
		/// names are shown instead; renaming either alias in the queries makes this lookup fail.
		/// </summary>
		private void HideGridColumnGate() 
		{
			this.dtGGate.RootTable.Columns["CONumber"].Visible = false;
			this.dtGGate.RootTable.Columns["UONumber"].Visible = false;
		}
		#endregion

		#region  ChangeColumnCaptionGate 
		/// <summary>
		/// Only Name gets a Thai caption; the other columns keep their SQL aliases as headers.
		/// </summary>
		private void ChangeColumnCaptionGate() 
		{
			this.dtGGate.RootTable.Columns["Name"].Caption = "ชื่อประตู";
			
		}
		#endregion



		#region  tbName_Enter 
		/// <summary>
		/// Selecting the whole text on entry means that typing replaces the previous filter instead
		/// of appending to it.
		/// </summary>
		private void tbName_Enter(object sender, System.EventArgs e)
		{
			tbName.SelectAll(); 	
		}
		#endregion
		
		#region  tbName_KeyPress 
		private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Characters that myClass.CheckString rejects are swallowed by marking the key press
			// as handled.
			if(!myClass.CheckString(e.KeyChar)) 
			{
				e.Handled = true;
			}

			// Enter still moves focus after a rejected character, so Enter cycles between the name
			// box and the status box.
			if(e.KeyChar == (char)Keys.Enter) 
			{
				this.cbStatus.Focus() ;
			}
		}
		#endregion

		#region  cbStatus_KeyPress 
		private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter) 
			{
				this.tbName.Focus() ;
			}	
		}
		#endregion



		#region  btAdd_Click (เพิ่มประตู)
		/// <summary>
		/// The dialog receives this form as fParent; this method does not search again after
		/// ShowDialog returns.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			fGateAddEdit fGateAddEdit = new fGateAddEdit();
			fGateAddEdit.fParent = this;
			// The add dialog gets mode 0, and EditGate passes mode 1.
			fGateAddEdit.iMode = 0;
			fGateAddEdit.lLoginONumber = lLoginONumber;
			fGateAddEdit.myClass = myClass;
			fGateAddEdit.ShowDialog();
		}
		#endregion
		
		#region  btSearch_Click 
		private void btSearch_Click(object sender, System.EventArgs e)
		{
			SqlConnection sConnection1 = new SqlConnection(myClass.ConnectionString);
			SqlCommand sCmd1 = sConnection1.CreateCommand();
			SqlDataAdapter oAdapter1;
			
			string sSelect = "";

			this.Cursor = Cursors.WaitCursor ;//ให้แสดงรูปนาฬิกาทราย

			// sSelect collects the WHERE conditions joined by AND. With name "A" and status index
			// 1 the query ends in "WHERE Gate.Name LIKE N'%' + @Name + N'%' AND Gate.Status IS
			// NULL ORDER BY Gate.Name ASC"; with an empty name and index 0 there is no WHERE, and
			// every gate is returned.
			sSelect = "";
			
			if (tbName.Text != "")
			{
				if (sSelect != "") 
				{
					sSelect += " AND ";
				}
				// The name is sent as a parameter and wrapped in % on the server side, so it
				// matches anywhere in the name. For example, "2" finds both "Gate 2" and "Gate
				// 12".
				sSelect += "Gate.Name LIKE N'%' + @Name + N'%'";
				sCmd1.Parameters.AddWithValue("@Name", tbName.Text);
			}
			//
			if (cbStatus.SelectedIndex == 1)
			{
				if (sSelect != "") 
				{
					sSelect += " AND ";
				}
				// A NULL Status means the gate is in use. The row formatting and the edit dialog's
				// checkbox follow the same rule.
				sSelect += "Gate.Status IS NULL";
			}
			else if (cbStatus.SelectedIndex == 2)
			{
				if (sSelect != "") 
				{
					sSelect += " AND ";
				}
				sSelect += "Gate.Status = 1";
			}
			//			
			sCmd1.CommandText = "SELECT Gate.ID," +
				"RTRIM(Gate.Name) AS 'Name'," +
				"Gate.Status," +
				"Gate.CTime AS 'Create Time'," +
				"Gate.CONumber," +
				"RTRIM(Off1.Name) AS 'Create Officer'," +
				"Gate.UTime AS 'Update Time'," +
				"Gate.UONumber," +
				"RTRIM(Off2.Name) AS 'Update Officer' " +
				"FROM Gate " +
				"LEFT OUTER JOIN Officer Off1 ON Gate.CONumber = Off1.OfficerNumber " +
				"LEFT OUTER JOIN Officer Off2 ON Gate.UONumber = Off2.OfficerNumber ";

			if (sSelect != "") 
			{
				sCmd1.CommandText = sCmd1.CommandText + " WHERE " + sSelect ;
			}

			// Appended after the optional WHERE so that the clause order stays valid in both
			// cases.
			sCmd1.CommandText += " ORDER BY Gate.Name ASC";

			try 
			{
				// Unlike in fGate_Load, Open is inside the try here, so connection errors are also
				// shown in the message box.
				sConnection1.Open();
				oAdapter1 = new SqlDataAdapter();
				oAdapter1.SelectCommand = sCmd1;
				// Clear before Fill, or each search would add to the rows already loaded.
				GateDataSet.Clear();
                oAdapter1.Fill(GateDataSet, "Gate");
				oAdapter1.Dispose();
                dtGGate.SetDataBinding(GateDataSet, "Gate");
                // RetrieveStructure rebuilds the grid columns from the table. The format, hide and
                // caption calls must always come after it, or their settings are lost.
                dtGGate.RetrieveStructure();

				//ปรับแต่งรูปแบบการแสดงผลใน Grid Control
				ChangeGridFormatGate();
				//ซ่อนหัว column ใน Grid Control ที่ไม่ต้องการแสดงผล
				HideGridColumnGate();
				//เปลี่ยนหัว column ใน Grid Control ให้เป็นภาษาไทย ที่ผู้ใช้ต้องการแสดงผล
				ChangeColumnCaptionGate();
                dtGGate.AutoSizeColumns();
				lbNumberItems.Text = GateDataSet.Tables["Gate"].Rows.Count.ToString() + " รายการ";
			}
			catch (Exception er) 
			{
				MessageBox.Show(er.Message , "Error!" , MessageBoxButtons.OK , MessageBoxIcon.Error);
			}

			// Reached after both success and a caught error, so the connection and cursor are
			// always reset.
			sConnection1.Close();
			this.Cursor = Cursors.Default;//ให้แสดงรูป Cursor เป็นรูปลูกศรตามปกติ
		}
		#endregion

		#region  btEdit_Click (แก้ไขข้อมูล ประตู)
		private void btEdit_Click(object sender, System.EventArgs e)
		{
			EditGate();
		}
		#endregion
		
		#region  EditGate 
		private void EditGate() 
		{
			// Enter and double-click reach this method without the Edit button, so the access
			// right is checked again here.
			if (m_bCanEditCancelGate) 
			{
				// Editing needs exactly one selected row. The values are then read from the grid's
				// current row.
				if (dtGGate.SelectedItems.Count == 1) 
				{
					SqlConnection oConnection1 = new SqlConnection(myClass.ConnectionString);
					SqlCommand sCmd1 = oConnection1.CreateCommand();

					fGateAddEdit fGateAddEdit = new fGateAddEdit();
                    // The ID goes through Int32 and is shown as text in the dialog's lbID;
                    // trailing spaces are trimmed from the name.
                    fGateAddEdit.lbID.Text = Convert.ToInt32(dtGGate.GetRow(dtGGate.Row).Cells["ID"].Value).ToString();
                    fGateAddEdit.tbName.Text = Convert.ToString(dtGGate.GetRow(dtGGate.Row).Cells["Name"].Value).TrimEnd();
					// A non-NULL Status ticks the dialog's checkbox, which marks the gate as no
					// longer used.
					if (!GateDataSet.Tables["Gate"].Rows[dtGGate.GetRow(dtGGate.Row).RowIndex].IsNull("Status")) 
					{
						fGateAddEdit.cbStatus.Checked = true;
					}
					
					fGateAddEdit.lLoginONumber = lLoginONumber;
					fGateAddEdit.myClass = myClass;
					fGateAddEdit.fParent = this;
					fGateAddEdit.iMode = 1;
					// Every dialog field is filled before ShowDialog, which blocks until the
					// dialog closes.
					fGateAddEdit.ShowDialog();
				}
				else 
				{
					MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit" , "Guide message" , MessageBoxButtons.OK , MessageBoxIcon.Warning);
					// Focus goes back to the grid only when it has rows to choose from.
					if (dtGGate.RowCount > 0) 
					{
                    	dtGGate.Focus();
					}
				}
			}
		}
		#endregion
		
		#region  btDelete_Click 
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			CancelGate();
		}
		#endregion
		
		#region  CancelGate 
		/// <summary>
		/// Retires every selected gate rather than deleting it. Unlike editing, any number of
		/// selected rows is accepted.
		/// </summary>
		private void CancelGate() 
		{
			if (dtGGate.SelectedItems.Count > 0) 
			{
				// No is the default button, so pressing Enter on this prompt does not retire
				// anything.
				if (MessageBox.Show("คุณต้องการ ยกเลิกรายการประตู ที่ได้เลือกไว้\nเป็นประตูที่ไม่ใช้แล้ว ใช่หรือไม่?","Comfirm message" , MessageBoxButtons.YesNo , MessageBoxIcon.Question , MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					SqlConnection oConnection1 = new SqlConnection(myClass.ConnectionString);
					SqlCommand sCmd1 = oConnection1.CreateCommand();
					SqlTransaction transaction = null;
					
					long lSelectedIDs = 0;
					string sSelectedNameThai = "";
					bool bpass = true;
					int task = 0;
					string sMessage = "";
					DataRow myDataRow = null;
					
					this.Cursor = Cursors.WaitCursor ;//ให้แสดงรูปนาฬิกาทราย
			
					oConnection1.Open();

					transaction = oConnection1.BeginTransaction();
					sCmd1.Transaction = transaction;	
				
					// All updates share one transaction. Because bpass is part of the loop
					// condition, the loop stops at the first failed UPDATE.
					for (task = 0 ; task < dtGGate.SelectedItems.Count && bpass; task++) 
					{	
						
                        // Each selected item is mapped through its Position to a grid row and read
                        // on its own, so a multi-row selection is handled one gate at a time.
                        lSelectedIDs = Convert.ToInt32(dtGGate.GetRow(dtGGate.SelectedItems[task].Position).Cells["ID"].Value);
                        sSelectedNameThai = Convert.ToString(dtGGate.GetRow(dtGGate.SelectedItems[task].Position).Cells["Name"].Value).TrimEnd();
						
						try
						{
							//Gate
							sCmd1.CommandText = "UPDATE Gate SET Status = 1" +
								",UONumber = "+ lLoginONumber.ToString() +
								",UTime = GetDate() WHERE ID = " + lSelectedIDs.ToString();					
							sCmd1.ExecuteNonQuery();
						}
						catch(Exception er)
						{
							bpass = false;
							sMessage = er.Message;
						}
			
						if (bpass) 
						{
							// The in-memory row is patched only after its own UPDATE succeeded.
							// Rows patched before a later failure keep their new values until the
							// next search.
							myDataRow = GateDataSet.Tables["Gate"].Rows[dtGGate.GetRow(dtGGate.SelectedItems[task].Position).RowIndex];
							myDataRow["Status"] = 1;
							myDataRow["UONumber"] = lLoginONumber;
							// This column receives the officer number as text, not the officer's
							// name; the join restores the name on the next search.
							myDataRow["Update Officer"] = lLoginONumber.ToString();
							// The local clock is used here, while the database stores the server's
							// GetDate().
							myDataRow["Update Time"] = DateTime.Now;
						}
					}

					// The commit happens only when every selected gate was updated.
					if (bpass) 
					{
						transaction.Commit();
						// Setting it to null after Commit keeps it out of the dispose branch.
						transaction = null;
                        dtGGate.AutoSizeColumns();
					}
					else 
					{
						if (transaction != null) 
						{
							// Disposing a SqlTransaction that was never committed rolls it back,
							// so no gate from this batch stays retired in the database.
							transaction.Dispose();
							transaction = null;
						}
					}
	
					oConnection1.Close();
					this.Cursor = Cursors.Default;//ให้แสดงรูป Cursor เป็นรูปลูกศรตามปกติ

					if (bpass) 
					{
						MessageBox.Show("โปรแกรมได้ทำการ ยกเลิกข้อมูล เสร็จเรียบร้อยแล้ว." , "Cancel message" , MessageBoxButtons.OK , MessageBoxIcon.Asterisk);
					}
					else 
					{
						MessageBox.Show(sMessage , "Error!" , MessageBoxButtons.OK , MessageBoxIcon.Error);
					}
				}
			}
			else 
			{
				MessageBox.Show("กรุณาเลือกรายการ ประตู ที่ต้องการ ยกเลิก เป็นประตูที่ไม่ใช้แล้ว ก่อนกดปุ่ม Cancel" , "Guide message" , MessageBoxButtons.OK , MessageBoxIcon.Warning);
			}
		}
		#endregion
		
		#region  dtGGate_RowDoubleClick 
		/// <summary>
		/// Double-clicking takes the same path as Enter and the Edit button, including the
		/// single-row rule.
		/// </summary>
		private void dtGGate_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			EditGate();
		}
		#endregion
		
		#region  ctCopy_Click 
		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			// The grid text is copied through the hidden tbCopy box, so the clipboard gets exactly
			// what GetClipString returns.
			tbCopy.Text = dtGGate.GetClipString();
			tbCopy.SelectAll();
			tbCopy.Copy();
		}
		#endregion

		#region  ctSelectAllRows_Click 
		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			// Every row position from 0 to RowCount - 1 is added to the selection.
			for (int i=0 ; i < dtGGate.RowCount ; i++)
			{
				// Each row position from 0 up to RowCount - 1 is added to the current selection,
				// so all rows end up selected.
				dtGGate.SelectedItems.Add(i); 
			}
		}
		#endregion
		
		#region  dtGGate_FormattingRow 
		private void dtGGate_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			long lStatus = 0;
			
			// Any non-NULL Status is shown as "ไม่ใช้แล้ว" with the cancel colours from myClass.
			// NULL rows keep the default style.
			if (GateDataSet.Tables["Gate"].Rows[e.Row.RowIndex].IsNull("Status")) 
			{
				lStatus = 0;
			}
			else 
			{
				lStatus = 1;
				// Only the displayed text changes; the stored value stays 1.
				e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
			}
			//

			if (lStatus == 1) 
			{
				// A new style object is built for each retired row as that row is formatted.
				Janus.Windows.GridEX.GridEXFormatStyle objStyle = new GridEXFormatStyle();
				objStyle.ForeColor = myClass.ColorCancelFore;
				objStyle.BackColor = myClass.ColorCancelBack;
				e.Row.RowStyle =objStyle;
			}
		}
		#endregion

		#region  InitializeComponent 
		/// <summary>
		/// Designer-built layout that wires every handler above, including Load, FormattingRow and
		/// RowDoubleClick, and sets MultipleSelection, which CancelGate depends on to retire
		/// several gates at once.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.dtGGate = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btEdit = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGGate)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtGGate
            // 
            this.dtGGate.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGGate.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGGate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGGate.AutoEdit = true;
            this.dtGGate.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGGate.ContextMenuStrip = this.ctMenuStrip;
            this.dtGGate.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGGate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGGate.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGGate.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGGate.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGGate.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGGate.GroupByBoxVisible = false;
            this.dtGGate.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGGate.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGGate.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGGate.Location = new System.Drawing.Point(8, 90);
            this.dtGGate.Name = "dtGGate";
            this.dtGGate.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGGate.Size = new System.Drawing.Size(760, 380);
            this.dtGGate.TabIndex = 6;
            this.dtGGate.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGGate.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGGate_RowDoubleClick);
            this.dtGGate.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGGate_FormattingRow);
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
            this.tbCopy.Location = new System.Drawing.Point(730, 8);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 23;
            this.tbCopy.Visible = false;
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
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(278, 23);
            this.label4.TabIndex = 5;
            this.label4.Text = "Gate De&tail (รายการประตู)";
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
            this.label2.Text = "Gate &Name (ชื่อประตู)";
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
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.Transparent;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(143, 472);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(142, 32);
            this.btEdit.TabIndex = 8;
            this.btEdit.Text = "&Edit (แก้ไขประตู)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.BackColor = System.Drawing.Color.Transparent;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 472);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(133, 32);
            this.btAdd.TabIndex = 7;
            this.btAdd.Text = "&Add (เพิ่มประตู)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Transparent;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(287, 472);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(164, 32);
            this.btDelete.TabIndex = 9;
            this.btDelete.Text = "Cance&l (ยกเลิกประตู)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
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
            // fGate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightPink;
            this.ClientSize = new System.Drawing.Size(777, 516);
            this.Controls.Add(this.dtGGate);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btSearch);
            this.Name = "fGate";
            this.ShowInTaskbar = false;
            this.Text = "Gate (ประตู)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fGate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGGate)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
		#region  Variable Member
		/// <summary>
		/// Created with the form and reused: each load or search clears and refills its single
		/// "Gate" table.
		/// </summary>
		public System.Data.DataSet GateDataSet = new DataSet();
		/// <summary>
		/// Holds the same text that dtGGate_FormattingRow writes into the Status cells of retired
		/// gates.
		/// </summary>
		public string strStatus = "ไม่ใช้แล้ว";
		/// <summary>
		/// Supplies the connection string, access checks, character filter and cancel colours, and
		/// is passed on to fGateAddEdit; the caller must set it before the form loads.
		/// </summary>
		public MyClass myClass;
		#endregion


	}
}
