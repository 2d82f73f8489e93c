/*
 * Shows product categories in a grid, lets the user filter them by name and status, and opens a
 * separate add/edit dialog or marks selected categories as no longer used. Load reads the caller's
 * permissions from myClass and binds an empty Category table so the grid gets its columns; Search
 * then refills that same table from SQL Server. The grid is bound to CategoryDataSet, so grid
 * RowIndex values are used directly as row indexes into the Category table by row formatting, edit
 * and cancel. Cancel writes Status = 1 inside one transaction and mirrors the change into the
 * local rows. Copy commands pass grid text through a hidden TextBox to reach the clipboard.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Management;
using System.Collections.Generic;
namespace ZenviTra
{
	/// <summary>
	/// Summary description for fCategory.
	/// </summary>
	public class fCategory : System.Windows.Forms.Form
	{
        /// <summary>
        /// Supplies the connection string, permission checks, key filtering and cancel colors; it
        /// is dereferenced in Load, so the caller must set it before the form is shown.
        /// </summary>
        public MyClass myClass;
		/// <summary>
		/// Hidden, disabled TextBox whose Copy method is the only route the copy commands use to
		/// place text on the clipboard.
		/// </summary>
		private System.Windows.Forms.TextBox tbCopy;
        public Janus.Windows.GridEX.GridEX dtGCategory;
        /// <summary>
        /// Officer number of the logged-in user; it is stamped into UONumber on cancel and handed
        /// to the add/edit dialog.
        /// </summary>
        public long lLoginONumber = 0;
        public string strStatus = "ไม่ใช้แล้ว";
        /// <summary>
        /// These three permission flags start false and are set only in Load, so every action they
        /// gate stays blocked until Load has run.
        /// </summary>
        private bool m_bCanAddCategory = false;
        private bool m_bCanEditCancelCategory = false;
        private bool m_bCanCopyGridDataToClipboard = false;
        /// <summary>
        /// Holds the single "Category" table the grid is bound to; Load, Search, row formatting,
        /// edit and cancel all read or replace it by that table name.
        /// </summary>
        public System.Data.DataSet CategoryDataSet = new System.Data.DataSet();
        private IContainer components = null;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        private Label label5;
        private ComboBox cbStatus;
        private Button btAdd;
        private Button btDelete;
        private Label label4;
        private TextBox tbName;
        private Label label2;
        public Label lbNumberItems;
        private Button btEdit;
        private Button btSearch;
        private ToolStripMenuItem ctCopyCell;

		public fCategory()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Connects, fills the status filter, applies permissions and binds an empty table so the
		/// grid has columns before any search is run.
		/// </summary>
		private void fCategory_Load(object sender, System.EventArgs e)
		{
            //  Connect Database
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            MyConnection.Open();

            // The order of these three items matters: btSearch_Click maps index 0 to no status
            // filter, 1 to Status IS NULL and 2 to Status = 1.
            cbStatus.Items.Insert(0, "- ไม่ระบุสถานะ -");
            cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");

            // Only preselects the in-use filter for the first search; the grid stays empty until
            // Search is pressed.
            cbStatus.SelectedIndex = 1;

            m_bCanAddCategory = myClass.GetAccessLevelAllow("AddCategory");
            m_bCanEditCancelCategory = myClass.GetAccessLevelAllow("EditCancelCategory");
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");

            // Without this permission only the full-grid copy is disabled; copy-cell and
            // select-all stay enabled.
            if (!m_bCanCopyGridDataToClipboard)
            {

                ctCopy.Enabled = false;

            }

            // TOP 1 is enough because only the column schema is wanted; the fetched row is cleared
            // again after the fill.
            MyCommand.CommandText = "SELECT Top 1 Category.ID,RTRIM(Category.Name) AS 'Name',Category.Status,Category.CTime AS 'Create Time',Category.CONumber,RTRIM(Off1.Name) AS 'Create Officer',Category.UTime AS 'Update Time',Category.UONumber,RTRIM(Off2.Name) AS 'Update Officer' FROM Category LEFT OUTER JOIN Officer Off1 ON Category.CONumber = Off1.OfficerNumber LEFT OUTER JOIN Officer Off2 ON Category.UONumber = Off2.OfficerNumber ";
            try
            { 
                System.Data.SqlClient.SqlDataAdapter MySqlDataAdapter2 = new System.Data.SqlClient.SqlDataAdapter();
                MySqlDataAdapter2.SelectCommand = MyCommand;
                // Clear empties any earlier rows so the fill starts from an empty table.
                CategoryDataSet.Clear();
                MySqlDataAdapter2.Fill(CategoryDataSet, "Category");
                MySqlDataAdapter2.Dispose();
                // Removing the row keeps the schema, so the grid opens with all columns and a
                // count of 0.
                CategoryDataSet.Tables["Category"].Rows.Clear();

                // RetrieveStructure must run after binding and before the helper calls, because
                // they look up grid columns by the names it creates.
                dtGCategory.SetDataBinding(CategoryDataSet, "Category");
                dtGCategory.RetrieveStructure();

                ChangeGridFormatCategory();
                HideGridColumnCategory();
                ChangeColumnCaptionCategory();
                dtGCategory.AutoSizeColumns();
                lbNumberItems.Text = CategoryDataSet.Tables["Category"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            
            MyConnection.Close();
            // The Add button is both disabled and hidden without permission, so it cannot be
            // reached by keyboard either.
            if (m_bCanAddCategory)
            {
                btAdd.Enabled = true;
                btAdd.Visible = true;
            }
            else
            {
                btAdd.Enabled = false;
                btAdd.Visible = false;
            }

            // Edit and Cancel share one permission, so they are shown or hidden together.
            if (m_bCanEditCancelCategory)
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

            this.Cursor = Cursors.Default;

            WindowState = FormWindowState.Maximized;
		}

        /// <summary>
        /// Escape closes the form from any control; Enter is swallowed while the grid has focus, so
        /// it is not passed on as normal key handling there.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape) //Close
            {
                this.Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                if (dtGCategory.Focused == true)
                {
                    if (m_bCanEditCancelCategory)
                    {
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sets the display format and alignment per column from the DataTable column type; types
        /// other than these integers, Decimal and DateTime keep the grid defaults.
        /// </summary>
        private void ChangeGridFormatCategory()
        {
            //Format Grid.
            Type columnDataType = null;

            foreach (DataColumn dcColumn in CategoryDataSet.Tables["Category"].Columns)
            {
                columnDataType = dcColumn.DataType;

                // An Int32 ID of 1234 displays as "1,234" (N0 adds thousand separators, no
                // decimals), right-aligned.
                if (columnDataType == System.Type.GetType("System.Int16") || columnDataType == System.Type.GetType("System.Int32") || columnDataType == System.Type.GetType("System.Int64"))
                {
                    dtGCategory.RootTable.Columns[dcColumn.ColumnName].FormatString = "N0";
                    dtGCategory.RootTable.Columns[dcColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (columnDataType == System.Type.GetType("System.Decimal"))
                {
                    dtGCategory.RootTable.Columns[dcColumn.ColumnName].FormatString = "N";
                    dtGCategory.RootTable.Columns[dcColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;

                }
                else if (columnDataType == System.Type.GetType("System.DateTime"))
                {
                    // A DateTime shows as day, full month name, year and 24-hour time, centered;
                    // month names follow the current culture.
                    dtGCategory.RootTable.Columns[dcColumn.ColumnName].FormatString = "dd MMMM yyyy HH:mm:ss";
                    dtGCategory.RootTable.Columns[dcColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;

                }
            }
        }

        /// <summary>
        /// The officer number columns are hidden because the joined officer names are shown in
        /// their own columns.
        /// </summary>
        private void HideGridColumnCategory()
        {
            dtGCategory.RootTable.Columns["CONumber"].Visible = false;
            dtGCategory.RootTable.Columns["UONumber"].Visible = false;


        }

        private void ChangeColumnCaptionCategory()
        {
            // Only the Name column gets a new caption; the others keep the aliases from the
            // SELECT.
            dtGCategory.RootTable.Columns["Name"].Caption = "ชื่อประเภทสินค้า";
        }

        private void tbName_Enter(object sender, System.EventArgs e)
        {
            // Selecting all text on focus lets a new search term replace the old one as the user
            // types.
            tbName.SelectAll();
        }

        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Characters rejected by myClass.CheckString are marked handled, so they never reach
            // the TextBox.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter (char 13) in the status list moves focus to the name box instead of doing
            // anything else.
            if (e.KeyChar == (char)13)
            {
                tbName.Focus();
            }
        }

        /// <summary>
        /// iMode 0 opens the shared dialog for adding; fParent gives the dialog a reference back to
        /// this form.
        /// </summary>
        private void btAdd_Click(object sender, System.EventArgs e)
        {
            fCategoryAddEdit f = new fCategoryAddEdit();
            f.fParent = this;
            f.iMode = 0;
            f.lLoginONumber = lLoginONumber;
            f.myClass = myClass;
            f.ShowDialog();
        }

        private void MakeTrueValue()
        {
            tbName.Text = tbName.Text.TrimEnd();
        }

        /// <summary>
        /// Builds an optional WHERE clause from the name box and status list, then refills the
        /// shared table and reformats the grid.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            //  Connect Database
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            System.Data.SqlClient.SqlDataAdapter MySqlDataAdapter2;
            string strCondition = "";

            this.Cursor = Cursors.WaitCursor;

            // Trimming trailing spaces first means a name that is only spaces becomes empty and
            // adds no name filter.
            MakeTrueValue();

            //  Check Value
            strCondition = "";
            // With name "Tea" and status index 1 the clause becomes "Category.Name LIKE N'%' +
            // @Name + N'%' AND Category.Status IS NULL"; the text is bound as @Name, so it matches
            // anywhere in the name.
            if (tbName.Text != "")
            {
                if (strCondition != "")
                {
                    strCondition = strCondition + " AND ";
                }
                strCondition = strCondition + "Category.Name LIKE N'%' + @Name + N'%'";
                MyCommand.Parameters.AddWithValue("@Name", tbName.Text);
            }

            // A NULL Status means the category is in use, and 1 means it was cancelled by
            // CancelCategory; index 0 adds no status filter.
            if (cbStatus.SelectedIndex == 1)
            {
                if (strCondition != "")
                {
                    strCondition = strCondition + " AND ";
                }
                strCondition = strCondition + "Category.Status IS NULL";

            }
            else if (cbStatus.SelectedIndex == 2)
            {
                if (strCondition != "")
                {
                    strCondition = strCondition + " AND ";
                }
                strCondition = strCondition + "Category.Status = 1";

            }


            MyCommand.CommandText = "SELECT Category.ID,RTRIM(Category.Name) AS 'Name',Category.Status,Category.CTime AS 'Create Time',Category.CONumber,RTRIM(Off1.Name) AS 'Create Officer',Category.UTime AS 'Update Time',Category.UONumber,RTRIM(Off2.Name) AS 'Update Officer' FROM Category LEFT OUTER JOIN Officer Off1 ON Category.CONumber = Off1.OfficerNumber LEFT OUTER JOIN Officer Off2 ON Category.UONumber = Off2.OfficerNumber ";
            // WHERE is appended only when at least one condition was built; otherwise every
            // category is returned.
            if (strCondition != "")
            {
                MyCommand.CommandText = MyCommand.CommandText + " WHERE " + strCondition;
            }

            MyCommand.CommandText = MyCommand.CommandText + " ORDER BY Category.Name ASC";
            try
            {
                MyConnection.Open();
                MySqlDataAdapter2 = new System.Data.SqlClient.SqlDataAdapter();
                MySqlDataAdapter2.SelectCommand = MyCommand;
                // Clearing before Fill replaces the previous results instead of adding to them.
                CategoryDataSet.Clear();
                MySqlDataAdapter2.Fill(CategoryDataSet, "Category");
                MySqlDataAdapter2.Dispose();

                // Rebinding and retrieving the structure again rebuilds the grid columns, so the
                // format, hide and caption helpers must run again afterward.
                dtGCategory.SetDataBinding(CategoryDataSet, "Category");
                dtGCategory.RetrieveStructure();

                ChangeGridFormatCategory();
                HideGridColumnCategory();
                ChangeColumnCaptionCategory();
                dtGCategory.AutoSizeColumns();
                lbNumberItems.Text = CategoryDataSet.Tables["Category"].Rows.Count.ToString() + " รายการ";

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            MyConnection.Close();

            this.Cursor = Cursors.Default;
        }

        private void btEdit_Click(object sender, System.EventArgs e)
        {
            EditCategory();
        }

        /// <summary>
        /// Fills the shared add/edit dialog from the current grid row; it requires the edit
        /// permission and exactly one selected row.
        /// </summary>
        private void EditCategory()
        {
            if (m_bCanEditCancelCategory)
            {
                if (dtGCategory.SelectedItems.Count == 1)
                {
                    SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand MyCommand = MyConnection.CreateCommand();

                    //  Load Edit Form

                    fCategoryAddEdit f = new fCategoryAddEdit();
                    // The ID and Name come from the grid's current row, which is the row used here
                    // even though the selection count was checked.
                    f.lbID.Text = Convert.ToInt32(dtGCategory.GetRow(dtGCategory.Row).Cells["ID"].Value).ToString();
                    f.tbName.Text = Convert.ToString(dtGCategory.GetRow(dtGCategory.Row).Cells["Name"].Value).TrimEnd();
                    // The Status check goes through the DataTable row at the grid row's RowIndex;
                    // any non-NULL Status ticks the dialog's checkbox.
                    if (CategoryDataSet.Tables["Category"].Rows[dtGCategory.GetRow(dtGCategory.Row).RowIndex].IsNull("Status") == false)
                    {
                        f.cbStatus.Checked = true;
                    }
                    f.lLoginONumber = lLoginONumber;
                    f.myClass = myClass;
                    f.fParent = this;
                    // iMode 1 opens the dialog in edit mode, unlike the 0 passed by btAdd_Click.
                    f.iMode = 1;
                    f.ShowDialog();

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการ ประเภทสินค้า ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    // Focus returns to the grid only when it has rows to select from.
                    if (dtGCategory.RowCount > 0)
                    {
                        dtGCategory.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Runs for each grid row: a non-NULL Status is shown as text and the row takes the cancel
        /// colors from myClass.
        /// </summary>
        private void dtGCategory_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            long lStatus = 0;

            // The NULL test reads the bound DataTable row at the same RowIndex, not the grid cell.
            if (CategoryDataSet.Tables["Category"].Rows[e.Row.RowIndex].IsNull("Status") == true)
            {
                lStatus = 0;

            }
            else
            {
                lStatus = 1;
                e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
            }


            if (lStatus == 1)
            {
                //  Set Color
                Janus.Windows.GridEX.GridEXFormatStyle protectStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                protectStyle.ForeColor = myClass.ColorCancelFore;
                protectStyle.BackColor = myClass.ColorCancelBack;
                e.Row.RowStyle = protectStyle;
            }

        }

        private void btDelete_Click(object sender, System.EventArgs e)
        {
            CancelCategory();
        }

        /// <summary>
        /// Marks every selected category as no longer used after a Yes/No confirm that defaults to
        /// No, running all updates inside one transaction.
        /// </summary>
        private void CancelCategory()
        {
            if (dtGCategory.SelectedItems.Count > 0)
            {
                if (System.Windows.Forms.MessageBox.Show("คุณต้องการ ยกเลิกรายการประเภทสินค้า ที่ได้เลือกไว้\nเป็นประเภทสินค้าที่ไม่ใช้แล้ว ใช่หรือไม่?", "Comfirm message", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand MyCommand = MyConnection.CreateCommand();
                    SqlTransaction MyTransaction = null;
                    long lID = 0;
                    string strName = "";
                    bool bComplete = true;
                    int i = 0;
                    string strErrorMessage = "";
                    DataRow dr = null;

                    this.Cursor = Cursors.WaitCursor;
                    MyConnection.Open();
                    MyTransaction = MyConnection.BeginTransaction();
                    MyCommand.Transaction = MyTransaction;

                    // The loop stops at the first failed UPDATE, because bComplete is part of the
                    // loop condition.
                    for (i = 0; i < dtGCategory.SelectedItems.Count && bComplete == true; i++)
                    {
                        lID = Convert.ToInt32(dtGCategory.GetRow(dtGCategory.SelectedItems[i].Position).Cells["ID"].Value);
                        strName = Convert.ToString(dtGCategory.GetRow(dtGCategory.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();

                        try
                        {
                            // Sets Status to 1 and stamps the updating officer and the server time
                            // for one ID per statement.
                            MyCommand.CommandText = "UPDATE Category SET Status = 1,UONumber = " + lLoginONumber + ",UTime = GetDate() WHERE ID = " + lID;
                            MyCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            bComplete = false;
                            strErrorMessage = ex.Message;
                        }

                        // After each successful UPDATE the matching local row is changed too, so
                        // the grid shows the new status without running the query again.
                        if (bComplete == true)
                        {
                            dr = CategoryDataSet.Tables["Category"].Rows[dtGCategory.GetRow(dtGCategory.SelectedItems[i].Position).RowIndex];
                            dr["Status"] = 1;
                            dr["UONumber"] = lLoginONumber;
                            dr["Update Officer"] = lLoginONumber.ToString();
                            dr["Update Time"] = DateTime.Now;
                        }
                    }

                    // The transaction is committed only when every UPDATE succeeded; otherwise it
                    // is disposed without Commit, which rolls it back.
                    if (bComplete == true)
                    {
                        MyTransaction.Commit();
                        MyTransaction = null;
                        dtGCategory.AutoSizeColumns();

                    }
                    else
                    {
                        if (MyTransaction != null)
                        {
                            MyTransaction.Dispose();
                            MyTransaction = null;
                        }
                    }

                    // The connection closes and the cursor resets before either message box, so
                    // the wait cursor is not left showing under the dialog.
                    MyConnection.Close();
                    this.Cursor = Cursors.Default;

                    if (bComplete == true)
                    {
                        System.Windows.Forms.MessageBox.Show("โปรแกรมได้ทำการ ยกเลิกข้อมูล เสร็จเรียบร้อยแล้ว.", "Cancel message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(strErrorMessage, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการ ประเภทสินค้า ที่ต้องการ ยกเลิก เป็นประเภทสินค้าที่ไม่ใช้แล้ว ก่อนกดปุ่ม Cancel", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Double-clicking a row follows the same permission and single-selection checks as the
        /// Edit button.
        /// </summary>
        private void dtGCategory_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            EditCategory();
        }

        /// <summary>
        /// Puts the grid's clipboard text for the whole grid into the hidden TextBox, selects it
        /// and copies it to the clipboard.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            tbCopy.Text = dtGCategory.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();

        }

        /// <summary>
        /// Adds each row index from 0 to RowCount - 1 to the selection.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < dtGCategory.RowCount; i++)
            {
                dtGCategory.SelectedItems.Add(i);
            }
        }

        /// <summary>
        /// Copies one cell's displayed text, trimmed, for the current row and column; it does
        /// nothing unless the grid has focus.
        /// </summary>
        private void ctCopyCell_Click(object sender, System.EventArgs e)
        {
            if (dtGCategory.Focused == true)
            {
                // With no rows or no current column there is no cell to copy, so an error message
                // is shown instead.
                if (dtGCategory.RowCount > 0 && dtGCategory.CurrentColumn != null)
                {
                    tbCopy.Text = dtGCategory.GetRow(dtGCategory.Row).Cells[dtGCategory.CurrentColumn.DataMember].Text.TrimEnd();
                    tbCopy.SelectAll();
                    tbCopy.Copy();
                }
                else
                {
                    MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base call then releases the form
            // and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            this.dtGCategory = new Janus.Windows.GridEX.GridEX();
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
            this.btAdd = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCategory)).BeginInit();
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
            // dtGCategory
            // 
            this.dtGCategory.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGCategory.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGCategory.AutoEdit = true;
            this.dtGCategory.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCategory.ContextMenuStrip = this.ctMenuStrip;
            this.dtGCategory.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGCategory.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGCategory.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCategory.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCategory.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCategory.GroupByBoxVisible = false;
            this.dtGCategory.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGCategory.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCategory.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGCategory.Location = new System.Drawing.Point(8, 90);
            this.dtGCategory.Name = "dtGCategory";
            this.dtGCategory.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGCategory.Size = new System.Drawing.Size(760, 380);
            this.dtGCategory.TabIndex = 6;
            this.dtGCategory.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.dtGCategory.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGCategory_RowDoubleClick);
            this.dtGCategory.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGCategory_FormattingRow);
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
            this.label5.Location = new System.Drawing.Point(259, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(185, 23);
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
            this.cbStatus.Location = new System.Drawing.Point(259, 32);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(185, 24);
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
            this.label4.Text = "Category De&tail (รายการประเภทสินค้า)";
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
            this.label2.Text = "Category &Name (ชื่อประเภทสินค้า)";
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
            this.btAdd.BackColor = System.Drawing.Color.SkyBlue;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 472);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(169, 32);
            this.btAdd.TabIndex = 7;
            this.btAdd.Text = "&Add (เพิ่มประเภทสินค้า)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Pink;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(363, 472);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(192, 32);
            this.btDelete.TabIndex = 9;
            this.btDelete.Text = "Cance&l (ยกเลิกประเภทสินค้า)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.SkyBlue;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(180, 472);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(180, 32);
            this.btEdit.TabIndex = 8;
            this.btEdit.Text = "&Edit (แก้ไขประเภทสินค้า)";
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
            this.btSearch.TabIndex = 10;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // fCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(777, 516);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.dtGCategory);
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
            this.Name = "fCategory";
            this.ShowInTaskbar = false;
            this.Text = "Category (ประเภทสินค้า)";
            this.Load += new System.EventHandler(this.fCategory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGCategory)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
