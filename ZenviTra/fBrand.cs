/*
 * Shows brands from SQL Server with creator and updater officer names joined in, in a Janus
 * GridEX. Users with the matching access rights can add and edit brands or retire them by setting
 * Status to 1. Load sets up the status filter, caches the rights and binds an empty table so the
 * grid has its columns. Each search builds a WHERE clause, refills the shared BrandDataSet,
 * rebinds the grid and reapplies the formatting. The row handlers map grid rows back to that table
 * by RowIndex. Add and Edit open fBrandAddEdit modally with this form as fParent and iMode set to
 * 0 or 1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Janus.Windows.GridEX;
using System.Drawing.Text;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fBrand.
	/// </summary>
	public class fBrand : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before the form loads, because fBrand_Load reads its ConnectionString and
		/// access levels straight away. It is also handed on to the add/edit dialog.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Written into Brand.UONumber when brands are retired and passed to the dialog. The grid
		/// query joins it to Officer.OfficerNumber.
		/// </summary>
		public long lLoginONumber = 0;
		public string strStatus = "ไม่ใช้แล้ว";

		/// <summary>
		/// These three rights stay false until fBrand_Load reads them, so nothing that checks them
		/// is allowed before the form has loaded.
		/// </summary>
		private bool m_bCanAddBrand = false;
		private bool m_bCanEditCancelBrand = false;
		private bool m_bCanCopyGridDataToClipboard = false;
		/// <summary>
		/// Holds the single "Brand" table bound to dtGBrand. It is emptied and refilled on every
		/// search, and the formatting, edit and cancel code read its rows by the grid row's
		/// RowIndex.
		/// </summary>
		public DataSet BrandDataSet = new DataSet();
		private System.Windows.Forms.TextBox tbCopy;
		/// <summary>
		/// Public and bound to BrandDataSet's "Brand" table. The designer sets multiple selection,
		/// which CancelBrand relies on to retire several rows at once.
		/// </summary>
		public Janus.Windows.GridEX.GridEX dtGBrand;
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbStatus;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btEdit;
		/// <summary>
		/// Public label that shows the row count of the bound table after each fill.
		/// </summary>
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Button btSearch;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls only; nothing is read from the database until Load, so myClass and
		/// lLoginONumber can still be set after construction.
		/// </summary>
		public fBrand()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Loads only the grid's column layout with no data rows, fills the status filter, and
		/// shows or hides buttons by the user's access rights.
		/// </summary>
		private void fBrand_Load(object sender, System.EventArgs e)
		{
			// Each database action opens its own connection from myClass.ConnectionString. This
			// one is closed near the end of this method.
			SqlConnection cnDB = new SqlConnection(myClass.ConnectionString);
			SqlCommand SqlComm = cnDB.CreateCommand();
			
			Cursor = Cursors.WaitCursor;
			
			cnDB.Open();
			
			// btSearch_Click reads these entries by position: 0 is no status filter, 1 is active
			// only, 2 is retired only. Keep this order.
			cbStatus.Items.Insert(0,"ดูทั้งที่ใช้อยู่และไม่ได้ใช้แล้ว");
			cbStatus.Items.Insert(1,"ดูเฉพาะที่ใช้อยู่");
			cbStatus.Items.Insert(2,"ดูเฉพาะที่ไม่ได้ใช้แล้ว");
			// Index 1 is the default, so a search run without changing the filter lists only
			// active brands.
			cbStatus.SelectedIndex = 1;

			// The rights are read once here and cached in fields, so the key handler and EditBrand
			// check the fields and do not ask myClass again.
			m_bCanAddBrand = myClass.GetAccessLevelAllow("AddBrand");
			m_bCanEditCancelBrand = myClass.GetAccessLevelAllow("EditCancelBrand");
			m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
			
			if(m_bCanCopyGridDataToClipboard == false)
			{
				// Only Copy is disabled; Select All Rows stays available to every user.
				ctCopy.Enabled = false;
			}
			
			// Top 1 is enough because the row is cleared right after the fill. The fill only gives
			// the grid its column structure, so the screen opens empty with "0" in the count
			// label.
			SqlComm.CommandText = "SELECT Top 1 Brand.ID,RTRIM(Brand.Name) AS 'Name',Brand.Status,Brand.CTime AS 'Create Time',Brand.CONumber,RTRIM(Off1.Name) AS 'Create Officer',Brand.UTime AS 'Update Time',Brand.UONumber,RTRIM(Off2.Name) AS 'Update Officer'";
			// LEFT OUTER JOIN keeps a brand even when its officer number matches no Officer row.
			// The officer name is then null.
			SqlComm.CommandText = SqlComm.CommandText +" FROM Brand LEFT OUTER JOIN Officer Off1 ON Brand.CONumber = Off1.OfficerNumber";
			SqlComm.CommandText = SqlComm.CommandText +" LEFT OUTER JOIN Officer Off2 ON Brand.UONumber = Off2.OfficerNumber ";
			
			try
			{
				SqlDataAdapter myDataAdapter = new SqlDataAdapter();
				myDataAdapter.SelectCommand = SqlComm;
			
				// Clear empties any rows already held. On the first load, Fill creates the "Brand"
				// table from the query columns.
				BrandDataSet.Clear();
				myDataAdapter.Fill(BrandDataSet,"Brand");
				myDataAdapter.Dispose();

				// The grid is bound to the empty table so that ChangeGridFormatBrand and
				// HideGridColumnBrand can find their columns.
				BrandDataSet.Tables["Brand"].Rows.Clear();

				dtGBrand.SetDataBinding(BrandDataSet,"Brand");
				// RetrieveStructure rebuilds the grid columns from the data source and drops
				// earlier column settings. That is why formatting, hiding and captions are
				// reapplied after it each time.
				dtGBrand.RetrieveStructure();

				ChangeGridFormatBrand();
				HideGridColumnBrand();
				ChangeColumnCaptionBrand();
				dtGBrand.AutoSizeColumns();

				lbNumberItems.Text = BrandDataSet.Tables["Brand"].Rows.Count.ToString() +" รายการ";
			}
			catch(Exception ex)
			{
				// The error is only reported. The method still closes the connection and sets the
				// buttons.
				MessageBox.Show(ex.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}			

			cnDB.Close();
						
			// Buttons the user has no right to are both disabled and hidden.
			if(m_bCanAddBrand == true)
			{
				btAdd.Enabled = true;
				btAdd.Visible = true;
			}
			else
			{
				btAdd.Enabled = false;
				btAdd.Visible = false;
			}

			if(m_bCanEditCancelBrand == true)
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
			
			Cursor = Cursors.Default;
            // The window is maximized only after loading ends, so the layout settles once with the
            // final rights applied.
            this.WindowState = FormWindowState.Maximized;
		}
		
		/// <summary>
		/// Escape always closes the form. Enter on the grid is always consumed, but it opens the
		/// edit dialog only for users with edit rights.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// The virtual key code in WParam is compared, not keyData, so modifier keys held with
			// Escape or Enter do not change the match.
			if(msg.WParam.ToInt32() == (int)Keys.Escape)	// Close Form
			{
				Close();	// Close Form
				return true;
			}
			else if(msg.WParam.ToInt32() == (int)Keys.Enter)	// เมื่อกดปุ่ม Enter
			{
				if(dtGBrand.Focused == true)	// ถ้า focus อยู่ที่ Grid
				{
					if(m_bCanEditCancelBrand == true)
					{
						EditBrand();
					}
					// Returning true stops the grid from also handling Enter, even when the user
					// has no edit right.
					return true;
				}
			}
			
			// All other keys, and Enter when the grid lacks focus, get the default handling.
			return base.ProcessCmdKey(ref msg, keyData);
		}
		
		/// <summary>
		/// Must run after RetrieveStructure, because the grid columns are looked up by the
		/// DataTable column names. Integers use "N0", so 1234567 shows as 1,234,567 under an
		/// English culture.
		/// </summary>
		private void ChangeGridFormatBrand()
		{
			Type myType;
			// Every DataTable column has a grid column of the same name after RetrieveStructure,
			// so the lookups by ColumnName find a column. Columns of other types keep the grid
			// defaults.
			foreach(DataColumn myColumn in BrandDataSet.Tables["Brand"].Columns)
			{
				myType = myColumn.DataType;

				// Integer 
				if(myType == System.Type.GetType("System.Int16") || myType == System.Type.GetType("System.Int32") || myType == System.Type.GetType("System.Int64"))
				{
					dtGBrand.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
					dtGBrand.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
					// Decimal
				else if(myType == System.Type.GetType("System.Decimal"))
				{
					// "N" uses the culture's default number of decimals, so 12.5 shows as 12.50
					// under an English culture.
					dtGBrand.RootTable.Columns[myColumn.ColumnName].FormatString = "N";
					dtGBrand.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Far;
				}
					// DateTime
				else if(myType == System.Type.GetType("System.DateTime"))
				{
					// MMMM gives the full month name in the current culture, and HH gives a
					// 24-hour clock.
					dtGBrand.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy HH:mm:ss";
					dtGBrand.RootTable.Columns[myColumn.ColumnName].TextAlignment = TextAlignment.Center;
				}

			}
		}

		/// <summary>
		/// Only the officer numbers are hidden. The joined officer names stay visible.
		/// </summary>
		private void HideGridColumnBrand()
		{
			// These names must match the column names in the SELECT text; if they are renamed
			// there, these lookups find no column.
			dtGBrand.RootTable.Columns["CONumber"].Visible = false;
			dtGBrand.RootTable.Columns["UONumber"].Visible = false;
		}

		/// <summary>
		/// Only the Name caption is replaced. The other columns keep the SQL aliases, such as
		/// 'Create Time', as their headers.
		/// </summary>
		private void ChangeColumnCaptionBrand()
		{
			dtGBrand.RootTable.Columns["Name"].Caption = "ชื่อยี่ห้อสินค้า";
		}

		
		private void tbName_Enter(object sender, System.EventArgs e)
		{
			// Selecting all text on entry means new typing replaces the last search text.
			tbName.SelectAll();
		}

		/// <summary>
		/// Enter (char 13) in the status list moves focus to the name box.
		/// </summary>
		private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				tbName.Focus();
				tbName.SelectAll();
			}
		}

		private void btAdd_Click(object sender, System.EventArgs e)
		{
			// A new dialog is built for each click. fParent gives it this form, whose grid,
			// DataSet and count label are public.
			fBrandAddEdit frmBrandAddEdit = new fBrandAddEdit();
			frmBrandAddEdit.fParent = this;
			frmBrandAddEdit.iMode = 0;
			frmBrandAddEdit.lLoginONumber = lLoginONumber;
			frmBrandAddEdit.myClass = myClass;
			// Shown modally. This method does not refresh the grid afterwards.
			frmBrandAddEdit.ShowDialog();
		}

		private void btSearch_Click(object sender, System.EventArgs e)
		{
			SqlConnection cn = new SqlConnection(myClass.ConnectionString);
			SqlCommand SqlComm = cn.CreateCommand();
			SqlDataAdapter myDataAdapter;
			// Collects the filter conditions without the WHERE keyword, which is added only when
			// something was collected.
			string strSearch = "";
			
			Cursor = Cursors.WaitCursor;
			
			// SEARCH WHERE CLASE ////////////////////////////////////////////////////////////////////////////////////////
			strSearch = "";
			
			// An empty name box adds no name filter. Each clause gets " AND " only when a clause
			// is already there.
			if(tbName.Text != "")
			{
				if(strSearch != "")
				{
					strSearch = strSearch +" AND ";
				}
			
				// The % wildcards are joined in SQL around the parameter, so the typed text is
				// never spliced into the command.
				strSearch = strSearch +"Brand.Name LIKE N'%' + @Name + N'%'";
				SqlComm.Parameters.AddWithValue("@Name", tbName.Text);
			}

			// A NULL Status means the brand is active. Status 1 means it is retired.
			if(cbStatus.SelectedIndex == 1)
			{
				if(strSearch != "")
				{
					strSearch = strSearch +" AND ";
				}
			
				strSearch = strSearch +"Brand.Status IS NULL";
			}
			else if(cbStatus.SelectedIndex == 2)
			{
				if(strSearch != "")
				{
					strSearch = strSearch +" AND ";
				}
			
				strSearch = strSearch +"Brand.Status = 1";
			}
			
			SqlComm.CommandText = "SELECT Brand.ID,RTRIM(Brand.Name) AS 'Name',Brand.Status,Brand.CTime AS 'Create Time',Brand.CONumber,RTRIM(Off1.Name) AS 'Create Officer',Brand.UTime AS 'Update Time',Brand.UONumber,RTRIM(Off2.Name) AS 'Update Officer'";
			SqlComm.CommandText = SqlComm.CommandText +" FROM Brand LEFT OUTER JOIN Officer Off1 ON Brand.CONumber = Off1.OfficerNumber";
			SqlComm.CommandText = SqlComm.CommandText +" LEFT OUTER JOIN Officer Off2 ON Brand.UONumber = Off2.OfficerNumber ";

			// With no name and index 0, no WHERE is added and every brand is returned.
			if(strSearch != "")
			{
				SqlComm.CommandText = SqlComm.CommandText +" WHERE "+ strSearch;
			}

			// Sorting by name keeps the grid order the same across searches.
			SqlComm.CommandText = SqlComm.CommandText +" ORDER BY Brand.Name ASC";
			
			cn.Open();

			// OPEN DB AND EXECUTE SQL COMMAND //////////////////////////////////////////////////////////////////
			try
			{
				myDataAdapter = new SqlDataAdapter();
				myDataAdapter.SelectCommand = SqlComm;
			
				// Clear keeps the table and its columns, so Fill adds the new rows to the same
				// table that is bound to the grid.
				BrandDataSet.Clear();
				myDataAdapter.Fill(BrandDataSet,"Brand");
				myDataAdapter.Dispose();

				dtGBrand.SetDataBinding(BrandDataSet,"Brand");
				dtGBrand.RetrieveStructure();

				ChangeGridFormatBrand();
				HideGridColumnBrand();
				ChangeColumnCaptionBrand();
				dtGBrand.AutoSizeColumns();

				lbNumberItems.Text = BrandDataSet.Tables["Brand"].Rows.Count.ToString() +" รายการ";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			
			// Reached after both success and a caught error, because the catch block does not
			// rethrow.
			cn.Close();

			Cursor = Cursors.Default;
		}

		private void btEdit_Click(object sender, System.EventArgs e)
		{
			// The rights check and the one-row check are both made in EditBrand.
			EditBrand();
		}
		
		/// <summary>
		/// Opens the add/edit dialog in mode 1 for the current row. This happens only when exactly
		/// one row is selected; otherwise the user gets a warning.
		/// </summary>
		private void EditBrand()
		{
			if(m_bCanEditCancelBrand == true)
			{
				// Exactly one row must be selected. The values are then read from the grid's
				// current row, dtGBrand.Row.
				if(dtGBrand.SelectedItems.Count == 1)
				{
					SqlConnection cn = new SqlConnection(myClass.ConnectionString);
					SqlCommand SqlComm = cn.CreateCommand();
			
					fBrandAddEdit frmBrandAddEdit = new fBrandAddEdit();
				
					// The ID goes through Int32 before it becomes label text, and the name has its
					// trailing spaces trimmed.
					frmBrandAddEdit.lbID.Text = Convert.ToInt32(dtGBrand.GetRow(dtGBrand.Row).Cells["ID"].Value).ToString();
					frmBrandAddEdit.tbName.Text = Convert.ToString(dtGBrand.GetRow(dtGBrand.Row).Cells["Name"].Value).TrimEnd();
					
					// The dialog's checkbox starts checked only for a retired brand, that is, one
					// with a non-null Status.
					if(BrandDataSet.Tables["Brand"].Rows[dtGBrand.GetRow(dtGBrand.Row).RowIndex].IsNull("Status") == false)
					{
						frmBrandAddEdit.cbStatus.Checked = true;
					}
					
					frmBrandAddEdit.lLoginONumber = lLoginONumber;
					frmBrandAddEdit.myClass = myClass;
					frmBrandAddEdit.fParent = this;
					// Mode 1 tells the dialog it is editing the row whose values were copied in
					// above.
					frmBrandAddEdit.iMode = 1;
					frmBrandAddEdit.ShowDialog();
				}
				else
				{
					MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					
					// Focus returns to the grid only when it has rows to select.
					if(dtGBrand.RowCount > 0)
					{
						dtGBrand.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Maps the grid row to its DataTable row by RowIndex. A non-null Status gets the retired
		/// caption and the cancel colours from myClass.
		/// </summary>
		private void dtGBrand_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
            // Only the values 0 and 1 are used, to mark active or retired.
            long iStatus = 0;

            // Any non-null Status counts as retired, not only the value 1.
            if (BrandDataSet.Tables["Brand"].Rows[e.Row.RowIndex].IsNull("Status") == true)
			{
				iStatus = 0;
			}
			else
			{
				iStatus = 1;
				// Only the displayed cell text is replaced; the DataRow keeps its Status value.
				e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
			}
			
			if(iStatus == 1)	// ไม่ใช้แล้ว
			{
				GridEXFormatStyle BackColorYellow = new GridEXFormatStyle();
				
				BackColorYellow.ForeColor = myClass.ColorCancelFore;
				BackColorYellow.BackColor = myClass.ColorCancelBack;
				// Active rows keep the grid's default and alternating row colours.
				e.Row.RowStyle = BackColorYellow;
			}
		}

		private void btDelete_Click(object sender, System.EventArgs e)
		{
			CancelBrand();
		}
		
		/// <summary>
		/// Retires every selected brand inside one transaction. The No button is the default in the
		/// confirmation box.
		/// </summary>
		private void CancelBrand()
		{
			long iID;
            string strName;
			bool bComplete = true;
			
			// With no row selected, only the guide message below is shown.
			if(dtGBrand.SelectedItems.Count > 0)
			{
				if(MessageBox.Show("คุณต้องการ ยกเลิกรายการยี่ห้อสินค้า ที่ได้เลือกไว้\nเป็นยี่ห้อสินค้าที่ไม่ใช้แล้ว ใช่หรือไม่?","Comfirm message",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					SqlConnection cn = new SqlConnection(myClass.ConnectionString);
					SqlCommand SqlComm = cn.CreateCommand();
					SqlTransaction myTrans = null;

					string strMessage = "";
					DataRow myRow = null;

					Cursor = Cursors.WaitCursor;
					
					cn.Open();
				
					// Every UPDATE runs on the same command and transaction, so they are committed
					// or dropped together.
					myTrans = cn.BeginTransaction();
					SqlComm.Transaction = myTrans; // Assign the Transaction to the SqlCommand

					// The loop stops at the first failed UPDATE because bComplete becomes false.
					for(int i=0;i<dtGBrand.SelectedItems.Count && bComplete;i++)
					{
						// Each selected item's Position gives the grid row, and the ID is read
						// from its cell.
						iID = Convert.ToInt32(dtGBrand.GetRow(dtGBrand.SelectedItems[i].Position).Cells["ID"].Value);
                        strName = Convert.ToString(dtGBrand.GetRow(dtGBrand.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
						try
						{
							// The retire sets Status to 1, stamps the updating officer and takes
							// the time from the server's GetDate().
							SqlComm.CommandText = "UPDATE Brand SET Status = 1,UONumber = "+ lLoginONumber.ToString() +",UTime = GetDate() WHERE ID = " + iID.ToString();
							SqlComm.ExecuteNonQuery();
						}
						catch(Exception ex)
						{
							// The first error message is kept and shown after the connection
							// closes.
							bComplete = false;
							strMessage = ex.Message;
						}
						
						// The bound DataRow is updated only after its UPDATE succeeds, so the grid
						// shows the new state without a new search.
						if(bComplete == true)
						{
							// The DataRow is found through the grid row's RowIndex. The local
							// clock is written into it, while the database row gets the server
							// time.
							myRow = BrandDataSet.Tables["Brand"].Rows[dtGBrand.GetRow(dtGBrand.SelectedItems[i].Position).RowIndex];
							myRow["Status"] = 1;
							myRow["UONumber"] = lLoginONumber;
							myRow["Update Officer"] = lLoginONumber.ToString();
							myRow["Update Time"] = DateTime.Now;
						}
					}

					// Example: with three rows selected and the second UPDATE failing, the third
					// is never sent and the transaction is not committed.
					if(bComplete == true)
					{
						myTrans.Commit();
						myTrans = null;

						// Resize Autosize
						dtGBrand.AutoSizeColumns();
					}
					else
					{
						// Disposing an uncommitted SqlTransaction rolls it back, so no UPDATE from
						// this batch is kept.
						if(myTrans != null)
						{
							myTrans.Dispose();
							myTrans = null;
						}
					}

					// The connection is closed on both the commit and the rollback paths.
					cn.Close();

					Cursor = Cursors.Default;
					
					// FINISH!!
					if(bComplete == true)
					{
						MessageBox.Show("โปรแกรมได้ทำการ ยกเลิกข้อมูล เสร็จเรียบร้อยแล้ว.","Cancel message",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show(strMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ ยี่ห้อสินค้า ที่ต้องการ ยกเลิก เป็นยี่ห้อสินค้าที่ไม่ใช้แล้ว ก่อนกดปุ่ม Cancel","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void dtGBrand_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			// A double click follows the same path as the Edit button, including the rights check.
			EditBrand();
		}

		/// <summary>
		/// The grid text reaches the clipboard through the hidden tbCopy box.
		/// </summary>
		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			// GetClipString returns the grid's text, which goes through the hidden box because the
			// box's Copy puts its selected text on the clipboard.
			tbCopy.Text = dtGBrand.GetClipString();
			tbCopy.SelectAll();
			tbCopy.Copy();
		}

		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			// Adds each row index from 0 to RowCount - 1 to the selection.
			for(int i=0;i<dtGBrand.RowCount;i++)
			{
				dtGBrand.SelectedItems.Add(i);
			}
		}

		/// <summary>
		/// Any key that myClass.CheckString rejects is dropped before it reaches the name box.
		/// </summary>
		private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only when called through Dispose(). components owns the context
			// menu strip.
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
            this.dtGBrand = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.label5 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btAdd = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGBrand)).BeginInit();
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
            // dtGBrand
            // 
            this.dtGBrand.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGBrand.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGBrand.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGBrand.AutoEdit = true;
            this.dtGBrand.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBrand.ContextMenuStrip = this.ctMenuStrip;
            this.dtGBrand.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGBrand.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGBrand.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGBrand.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBrand.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGBrand.GroupByBoxVisible = false;
            this.dtGBrand.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGBrand.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBrand.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGBrand.Location = new System.Drawing.Point(8, 90);
            this.dtGBrand.Name = "dtGBrand";
            this.dtGBrand.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGBrand.Size = new System.Drawing.Size(760, 380);
            this.dtGBrand.TabIndex = 6;
            this.dtGBrand.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGBrand.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGBrand_RowDoubleClick);
            this.dtGBrand.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGBrand_FormattingRow);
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
            this.label4.Size = new System.Drawing.Size(258, 23);
            this.label4.TabIndex = 5;
            this.label4.Text = "Brand De&tail (รายการยี่ห้อสินค้า)";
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
            this.label2.Text = "Brand &Name (ชื่อยี่ห้อ)";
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
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.BackColor = System.Drawing.Color.Lavender;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 472);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(152, 32);
            this.btAdd.TabIndex = 7;
            this.btAdd.Text = "&Add (เพิ่มยี่ห้อสินค้า)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Lavender;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(330, 472);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(188, 32);
            this.btDelete.TabIndex = 9;
            this.btDelete.Text = "Cance&l (ยกเลิกยี่ห้อสินค้า)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.Lavender;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(166, 472);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(158, 32);
            this.btEdit.TabIndex = 8;
            this.btEdit.Text = "&Edit (แก้ไขยี่ห้อสินค้า)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(625, 472);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(143, 32);
            this.btSearch.TabIndex = 10;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // fBrand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 516);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.dtGBrand);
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
            this.Name = "fBrand";
            this.ShowInTaskbar = false;
            this.Text = "Brand (ยี่ห้อสินค้า)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fBrand_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGBrand)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
