/*
 * Lists product colours from the ProductColor table in a Janus grid, filters them by name and
 * in-use status, and lets users with the right access open an add/edit dialog or mark selected
 * colours as no longer used. Load reads access rights and binds the grid to an empty table that
 * has the query's columns. Search refills the shared DataSet, rebinds the grid and reapplies the
 * column setup, and FormattingRow then restyles each row whose Status is set. Edit copies the
 * current row into fProductColorAddEdit, while Cancel updates every selected row in one
 * transaction and copies the change into the DataSet.
 */
namespace ZenviTra
{ 
    #region Using Include

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data;
    using System.Data.SqlClient;
  
    using Janus.Windows.GridEX;

    #endregion Using Include

    #region Summary
    /// <summary>
    /// Program For Edit And Add New Data Into ProductColor Table
    /// </summary>
    #endregion Summary
    
    public class fProductColor : System.Windows.Forms.Form
    {
        #region Controls

        private System.Windows.Forms.TextBox tbCopy;
        public Janus.Windows.GridEX.GridEX dtGProductColor;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btSearch;
        private System.ComponentModel.IContainer components = null;

        #endregion Controls

        #region Properties Variable

        public MyClass myClass;
        /// <summary>
        /// Passed to the add/edit dialog and written as UONumber by the cancel update; it stays 0
        /// unless the caller assigns it.
        /// </summary>
        public long lLoginONumber = 0;
        public string strStatus = "ไม่ใช้แล้ว";
        
        /* Permission Variable */
        private bool m_bCanAddProductColor = false;
        /// <summary>
        /// These flags stay false until Load fills them from myClass, so no add, edit or cancel
        /// action is allowed before the form has loaded.
        /// </summary>
        private bool m_bCanEditCancelProductColor = false;
        private bool m_bCanCopyGridDataToClipboard = false;
        /* Permission Variable */

        public DataSet ProductColorDataSet = new DataSet();
        

        #endregion Properties Variable

        #region Normal Function
        /// <summary>
        /// Only the controls are built here; no data is read until the Load event.
        /// </summary>
        public fProductColor()
        {
            //
            // Required for Windows Form Designer support
            //
                              
                  InitializeComponent();

        }

        /// <summary>
        /// Every later step reads myClass (connection string, access rights, cancel colours), so it
        /// must be assigned before the form loads.
        /// </summary>
        private void fProductColor_Load(object sender, System.EventArgs e)
        {
            //Create Connection
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            // The connection is opened before the try block below, so a failure to open it is not
            // caught by that handler.
            SqlCommand Cm = Conn.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            Conn.Open();

            
            /* Adding Item to cbStatus */
            cbStatus.Items.Insert(0, "ดูทั้งที่ใช้อยู่และไม่ได้ใช้แล้ว");
            // The item order must match the index tests in btSearch_Click: 0 applies no status
            // filter, 1 means Status IS NULL, and 2 means Status = 1.
            cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");
            // The screen opens filtered to colours still in use.
            cbStatus.SelectedIndex = 1;
            /* Adding Item to cbStatus */

            
            /* Checking Permission */
            m_bCanAddProductColor = myClass.GetAccessLevelAllow("AddProductColor");
            m_bCanEditCancelProductColor = myClass.GetAccessLevelAllow("EditCancelProductColor");
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");

            // Only Copy is disabled without the right; Select All Rows stays usable.
            if (!m_bCanCopyGridDataToClipboard)
            {
                this.ctCopy.Enabled = false;
            }
            /* Checking Permission */



            

            Cm.CommandText = "SELECT Top 1 ProductColor.ID"
                            + ",RTRIM(ProductColor.Name) AS 'Name'"
                            + ",ProductColor.Status"
                            + ",ProductColor.CTime AS 'Create Time',ProductColor.CONumber,RTRIM(Off1.Name) AS 'Create Officer'"
                            + ",ProductColor.UTime AS 'Update Time',ProductColor.UONumber,RTRIM(Off2.Name) AS 'Update Officer'"
                            + " FROM ProductColor LEFT OUTER JOIN Officer Off1 ON ProductColor.CONumber = Off1.OfficerNumber"
                            + " LEFT OUTER JOIN Officer Off2 ON ProductColor.UONumber = Off2.OfficerNumber "; 

            // This query matches the Search query except that it is limited to one row and has no
            // filter or sort, because only its column names and types are kept.
            try
            {
                SqlDataAdapter Da = new SqlDataAdapter();

                Da.SelectCommand = Cm;
                ProductColorDataSet.Clear();
                // Fill creates the ProductColor table and its columns on first use, which gives
                // the grid its structure.
                Da.Fill(ProductColorDataSet, "ProductColor");
                Da.Dispose();
                // Dropping the fetched row makes the grid start empty with its full structure;
                // rows appear only after Search. With this clear, the count label reads 0.
                ProductColorDataSet.Tables["ProductColor"].Rows.Clear();

                

                // RetrieveStructure rebuilds the grid columns, so the three format calls must run
                // after it, not before.
                dtGProductColor.SetDataBinding(ProductColorDataSet, "ProductColor");
                dtGProductColor.RetrieveStructure();

                

                ChangeGridFormatProductColor();
                HideGridColumnProductColor();
                ChangeColumnCaptionProductColor();

                dtGProductColor.AutoSizeColumns();

                lbNumberItems.Text = ProductColorDataSet.Tables["ProductColor"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Close runs whether or not the fill failed, because the catch above handles the
            // exception and lets execution continue.
            Conn.Close();



            /* Set Permission */
            if (m_bCanAddProductColor)
            { btAdd.Enabled = true; btAdd.Visible = true; }
            else
            { btAdd.Enabled = false; btAdd.Visible = false; }

            // Edit and Cancel share one right, so both buttons are shown or hidden together, and
            // EditProductColor checks the same flag for Enter and double-click.
            if (m_bCanEditCancelProductColor)
            { btEdit.Enabled = true; btEdit.Visible = true; btDelete.Enabled = true; btDelete.Visible = true; }
            else
            { btEdit.Enabled = false; btEdit.Visible = false; btDelete.Enabled = false; btDelete.Visible = false; }
            /* Set Permission */



            this.Cursor = Cursors.Default;


            // The designer already sets Maximized, and it is set again here once loading has
            // finished.
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The key is read from the message's WParam rather than from keyData, so a modifier held
        /// with Esc or Enter does not change the match.
        /// </summary>
        protected override bool ProcessCmdKey (ref Message msg,Keys keyData)
        {
            // Shortcut keys Esc and Enter
            if(msg.WParam.ToInt32()==27)
            {// Esc -> Close Form            
                // Esc closes the form from any control, including the name box and the status box.
                Close();
                return true;
            }
            else if(msg.WParam.ToInt32()==13)
            {// Enter
                /* ====== Check On Which Control ====== */
                if (dtGProductColor.Focused == true)
                {
                    // Enter on the grid is swallowed even without edit rights, so it never reaches
                    // other handlers.
                    if (m_bCanEditCancelProductColor) 
                    { 
                        EditProductColor(); 
                    }
                    return true;
                }
                /* ====== Check On Which Control ====== */
            }

            // Enter on any other control falls through, which lets the KeyPress handlers move
            // focus.
            return base.ProcessCmdKey (ref msg,keyData);
        }

        /// <summary>
        /// Walks the DataTable's columns and formats the grid column of the same name. It relies on
        /// RetrieveStructure having created a grid column for every DataColumn, so it must run
        /// after binding.
        /// </summary>
        private void ChangeGridFormatProductColor()
        {
            Type dt;

            // Only integer, decimal and DateTime columns are formatted; strings and any other type
            // keep the grid's defaults.
            foreach (DataColumn dc in ProductColorDataSet.Tables["ProductColor"].Columns)
            {
                dt = dc.DataType;

                // Integer columns such as ID get thousands separators, so 1234 shows as "1,234"
                // under a culture that uses commas.
                if (dt == Type.GetType("System.Int16") || dt == Type.GetType("System.Int32") || dt == Type.GetType("System.Int64"))
                {
                    dtGProductColor.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtGProductColor.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dt == Type.GetType("System.Decimal"))
                {
                    // "N" uses the current culture's default number of decimal places and group
                    // separator.
                    dtGProductColor.RootTable.Columns[dc.ColumnName].FormatString = "N";
                    dtGProductColor.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dt == Type.GetType("System.DateTime"))
                {
                    // Dates show the full month name and a 24-hour clock with seconds, centred in
                    // the cell.
                    dtGProductColor.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy HH:mm:ss";
                    dtGProductColor.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void HideGridColumnProductColor()
        {
            // Officer numbers stay in the table for the cancel update but are hidden, because the
            // joined officer names are shown instead.
            dtGProductColor.RootTable.Columns["CONumber"].Visible = false;
            dtGProductColor.RootTable.Columns["UONumber"].Visible = false;
        }

        private void ChangeColumnCaptionProductColor()
        {
            // Only the Name caption is replaced; the other columns keep the SQL aliases, such as
            // 'Create Time' and 'Update Officer', as their headers.
            dtGProductColor.RootTable.Columns["Name"].Caption = "ชื่อสี";
        }        

        private void tbName_Enter(object sender, System.EventArgs e)
        {
            // Selecting the whole text on entry lets a new search term replace the old one as soon
            // as the user types.
            this.tbName.SelectAll();
        }

        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Characters rejected by CheckString are dropped before they reach the box.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                // Setting Handled keeps the character out of the text box, but the Enter check
                // below still runs for it.
                e.Handled = true;
            }

            // Enter alternates focus between the name box and the status box.
            if (e.KeyChar == '\r')
            {
                this.cbStatus.Focus();
            }
        }

        private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Together with tbName_KeyPress, this makes Enter in the status box move focus
                // back to the name box.
                this.tbName.Focus();
            }
        }

        private void btAdd_Click(object sender, System.EventArgs e)
        {
            // The dialog is modal, so ShowDialog blocks until it closes. It is given this form as
            // fParent, along with the login number and myClass.
            fProductColorAddEdit f = new fProductColorAddEdit();
            f.fParent = this;
            // iMode 0 opens the shared add/edit dialog for a new colour, and EditProductColor
            // passes 1.
            f.iMode = 0;
            f.lLoginONumber = this.lLoginONumber;
            f.myClass = this.myClass;

            

            f.ShowDialog();
        }

        private void btSearch_Click(object sender, System.EventArgs e)
        {
            //Create Connection
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Cm = Conn.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            

            string strwhere = "";
            

            strwhere = "";
            // An empty name box adds no condition. A typed % or _ still acts as a LIKE wildcard,
            // because the parameter only sits between the % signs.
            if (this.tbName.Text != "")
            {
                if (strwhere != "")
                {
                    strwhere += " AND ";
                }
                strwhere += "ProductColor.Name LIKE N'%' + @Name + N'%'";
                // The text is sent as a parameter, so quotes in it cannot break the SQL string.
                Cm.Parameters.AddWithValue("@Name", this.tbName.Text);
            }


            if (this.cbStatus.SelectedIndex == 1)
            {
                if (strwhere != "")
                {
                    strwhere += " AND ";
                }
                // A NULL Status means the colour is in use, and any value means it is no longer
                // used; FormattingRow and the edit dialog read it the same way.
                strwhere += "ProductColor.Status IS NULL";
            }
            else if (this.cbStatus.SelectedIndex == 2)
            {
                if (strwhere != "")
                {
                    strwhere += " AND ";
                }
                // Only a Status of exactly 1 matches here. A row with any other non-null value
                // matches neither filter 1 nor filter 2 and appears only under index 0.
                strwhere += "ProductColor.Status = 1";
                
            }
            

            Cm.CommandText = "SELECT ProductColor.ID"
                            + ",RTRIM(ProductColor.Name) AS 'Name'"
                            + ",ProductColor.Status"
                            + ",ProductColor.CTime AS 'Create Time',ProductColor.CONumber,RTRIM(Off1.Name) AS 'Create Officer'"
                            + ",ProductColor.UTime AS 'Update Time',ProductColor.UONumber,RTRIM(Off2.Name) AS 'Update Officer'"
                            + " FROM ProductColor LEFT OUTER JOIN Officer Off1 ON ProductColor.CONumber = Off1.OfficerNumber"
                            + " LEFT OUTER JOIN Officer Off2 ON ProductColor.UONumber = Off2.OfficerNumber ";
            // WHERE is added only when at least one condition was built; otherwise the query
            // returns the whole table.
            if (strwhere != "")
            {
                Cm.CommandText += " WHERE " + strwhere;
            }
            // Results are always sorted by name, so grid positions follow alphabetical order until
            // the user sorts a column.
            Cm.CommandText += " ORDER BY ProductColor.Name ASC";

            try
            {
                // Here the connection is opened inside the try block, so a failure to open it is
                // shown in the same error box as a query failure.
                Conn.Open();
                SqlDataAdapter Da = new SqlDataAdapter();

                Da.SelectCommand = Cm;
                // Without this clear, Fill would add the new results to the rows already in the
                // table.
                ProductColorDataSet.Clear();
                Da.Fill(ProductColorDataSet, "ProductColor");
                Da.Dispose();
                

                dtGProductColor.SetDataBinding(ProductColorDataSet, "ProductColor");
                // Rebinding regenerates the columns on every search, so formats, hidden columns
                // and captions are applied again below.
                dtGProductColor.RetrieveStructure();

                

                ChangeGridFormatProductColor();
                HideGridColumnProductColor();
                ChangeColumnCaptionProductColor();

                dtGProductColor.AutoSizeColumns();

                // The count comes from the DataTable and so includes every row returned by the
                // query.
                lbNumberItems.Text = ProductColorDataSet.Tables["ProductColor"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Conn.Close();

            this.Cursor = Cursors.Default;
        }

        private void btEdit_Click(object sender, System.EventArgs e)
        {
            // The permission check happens inside EditProductColor, so this button path and the
            // keyboard path behave the same way.
            EditProductColor();
        }

        private void EditProductColor()
        {
            // This is checked again here because double-click and Enter also reach this method,
            // not just the Edit button.
            if (m_bCanEditCancelProductColor)
            {


                // Editing needs exactly one selected row; the values are then taken from the
                // grid's current row.
                if (this.dtGProductColor.SelectedItems.Count == 1)
                {
                    SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
                    SqlCommand Cm = Conn.CreateCommand();

                    fProductColorAddEdit f = new fProductColorAddEdit();
                    // ID and Name come from the grid's current row, not from SelectedItems. The
                    // check above only ensures that exactly one row is selected.
                    f.lbID.Text = Convert.ToInt32(this.dtGProductColor.GetRow(this.dtGProductColor.Row).Cells["ID"].Value).ToString();
                    f.tbName.Text = Convert.ToString(this.dtGProductColor.GetRow(this.dtGProductColor.Row).Cells["Name"].Value).TrimEnd();
                    // RowIndex reaches the bound DataRow so a NULL Status can be told apart from a
                    // set one; only a set Status ticks the box.
                    if (!ProductColorDataSet.Tables["ProductColor"].Rows[this.dtGProductColor.GetRow(this.dtGProductColor.Row).RowIndex].IsNull("Status"))
                    {
                        // When Status is NULL the checkbox is left in its default state, which
                        // means the colour is still in use.
                        f.cbStatus.Checked = true;
                    }
                    f.lLoginONumber = this.lLoginONumber;
                    f.myClass = this.myClass;

                    

                    f.fParent = this;
                    // iMode 1 tells the shared dialog that it is editing the row whose ID was just
                    // placed in lbID.
                    f.iMode = 1;
                    f.ShowDialog();
                }
                else
                {
                    // A warning is shown both when no row is selected and when more than one is
                    // selected.
                    MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Focus goes back to the grid only when there are rows to pick from.
                    if (dtGProductColor.RowCount > 0)
                    {
                        dtGProductColor.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Janus raises this event for each row as it is drawn, after every binding, so the status
        /// text and colours are rebuilt on every search.
        /// </summary>
        private void dtGProductColor_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            long lStatus = 0;
            // The table row is looked up by the grid's RowIndex, so this handler relies on the
            // grid being bound to ProductColorDataSet.
            if (ProductColorDataSet.Tables["ProductColor"].Rows[e.Row.RowIndex].IsNull("Status"))
            {
                lStatus = 0;
            }
            else
            {
                lStatus = 1;
                // Only the cell's display text changes; the DataRow keeps its value, so IsNull
                // checks and later updates still see the real Status.
                e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
            }

            if (lStatus == 1)
            {
                // Colours marked as no longer used get the cancel colours from myClass; rows still
                // in use keep the grid's normal or alternating style.
                Janus.Windows.GridEX.GridEXFormatStyle RowStyle = new Janus.Windows.GridEX.GridEXFormatStyle();                
                RowStyle.ForeColor = myClass.ColorCancelFore;
                RowStyle.BackColor = myClass.ColorCancelBack;
                // A fresh style is created for each cancelled row, overriding the alternating
                // AliceBlue background set in the designer.
                e.Row.RowStyle = RowStyle;
            }
            
        }

        private void btDelete_Click(object sender, System.EventArgs e)
        {
            // The button only marks rows as no longer used through CancelProductColor; no row is
            // removed from the table.
            CancelProductColor();
        }

        private void CancelProductColor()
        {
            
            // Cancelling accepts any number of selected rows, unlike editing, which needs exactly
            // one.
            if (this.dtGProductColor.SelectedItems.Count > 0)
            {
                // The default button is No, so pressing Enter at the prompt does not cancel
                // anything.
                if (MessageBox.Show("คุณต้องการ ยกเลิกรายการสี ที่ได้เลือกไว้\n" + "เป็นสีที่ไม่ใช้แล้ว ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    

                    SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
                    SqlCommand Cm = Conn.CreateCommand();
                    SqlTransaction tran = null;

                    long lID = 0;
                    string strName = "";
                    // bSaveComplete starts true so the loop runs; it turns false at the first
                    // failed update and then ends both the loop and the commit path.
                    bool bSaveComplete = true;
                    int s = 0;
                    string strError = "";

                    this.Cursor = Cursors.WaitCursor;
                    Conn.Open();
                    // All selected colours are updated in one transaction, so either every row is
                    // marked or none is.
                    tran = Conn.BeginTransaction();
                    Cm.Transaction = tran;

                    // The loop stops at the first failed update because bSaveComplete is part of
                    // the condition.
                    for (s = 0; s < this.dtGProductColor.SelectedItems.Count && bSaveComplete == true; s++)
                    {
                        // Each selected item's Position picks the grid row, and its ID and Name
                        // cells give the values for that row's update.
                        lID = Convert.ToInt32(this.dtGProductColor.GetRow(this.dtGProductColor.SelectedItems[s].Position).Cells["ID"].Value);
                        strName = Convert.ToString(this.dtGProductColor.GetRow(this.dtGProductColor.SelectedItems[s].Position).Cells["Name"].Value).TrimEnd();

                        try
                        {
                            // Status is set to 1 instead of deleting the row, and the update
                            // records who made the change and when.
                            Cm.CommandText = "UPDATE ProductColor SET Status = 1"
                                            + ",UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate()"
                                            + " WHERE ID = " + lID.ToString();
                            // The command runs on the shared transaction set above, so every
                            // update in the batch uses the same connection and transaction.
                            Cm.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            bSaveComplete = false;
                            strError = ex.Message;
                        }

                        if (bSaveComplete)
                        {
                            DataRow NewRow;
                            // The grid row is matched to its DataRow so the grid shows the new
                            // status without searching again.
                            NewRow = ProductColorDataSet.Tables["ProductColor"].Rows[this.dtGProductColor.GetRow(this.dtGProductColor.SelectedItems[s].Position).RowIndex];
                            // Because Status becomes non-null, FormattingRow applies the cancel
                            // style and the "no longer used" text when the grid redraws this row.
                            NewRow["Status"] = 1;
                            NewRow["UONumber"] = lLoginONumber;
                            NewRow["Update Officer"] = lLoginONumber.ToString();
                            // The grid shows the local clock here, while the database stored the
                            // server's GetDate() value.
                            NewRow["Update Time"] = DateTime.Now;
                        }
                    }
                    if (bSaveComplete)
                    {
                        // The commit happens only after every selected row has been updated
                        // without error.
                        tran.Commit();
                        // Setting it to null here means the else branch only touches a transaction
                        // that was never committed.
                        tran = null;

                        // The status column now holds text, so the columns are sized again.
                        this.dtGProductColor.AutoSizeColumns();
                    }
                    else
                    {
                        if (tran != null)
                        {
                            // Disposing a transaction that was never committed rolls it back,
                            // which undoes the updates already run in this batch.
                            tran.Dispose();
                            tran = null;
                        }
                    }
                    // The connection is closed on both the commit path and the rollback path.
                    Conn.Close();

                    this.Cursor = Cursors.Default;

                    
                    // The result message appears after the cursor is reset, so the user is not
                    // left with the wait cursor while the box is open.
                    if (bSaveComplete)
                    {
                        MessageBox.Show("โปรแกรมได้ทำการ ยกเลิกข้อมูล เสร็จเรียบร้อยแล้ว.", "Cancel message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Only the first error is shown, because the loop stops at the first
                        // failed update.
                        MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // This message appears when nothing is selected; no connection is opened in that
                // case.
                MessageBox.Show("กรุณาเลือกรายการ สี ที่ต้องการ ยกเลิก เป็นสีที่ไม่ใช้แล้ว ก่อนกดปุ่ม Cancel", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void dtGProductColor_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Double-clicking a row uses the same path as the Edit button, including the
            // permission check and the single-selection check.
            EditProductColor();
        }

        /// <summary>
        /// Load disables this menu item when the user lacks the copy right, so this handler is
        /// reached only with that right.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            // The grid's clip string goes through the hidden tbCopy box on its way to the
            // clipboard.
            tbCopy.Text = dtGProductColor.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            // Every grid row index from 0 to RowCount - 1 is added to the selection, so Copy and
            // Cancel then cover all loaded rows.
            for (int i = 0; i < dtGProductColor.RowCount; i++)
            {
                // Rows are added by position from 0 up to RowCount - 1, so every row currently
                // loaded in the grid is selected.
                dtGProductColor.SelectedItems.Add(i);
            }
        }

        #endregion Normal Function

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // ctMenuStrip was created with the components container, so disposing components also
            // frees the context menu.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base Form disposes the child controls, including the grid.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.dtGProductColor = new Janus.Windows.GridEX.GridEX();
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
            this.btSearch = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductColor)).BeginInit();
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
            // dtGProductColor
            // 
            this.dtGProductColor.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProductColor.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProductColor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGProductColor.AutoEdit = true;
            this.dtGProductColor.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductColor.ContextMenuStrip = this.ctMenuStrip;
            this.dtGProductColor.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGProductColor.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGProductColor.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductColor.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductColor.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductColor.GroupByBoxVisible = false;
            this.dtGProductColor.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGProductColor.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductColor.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGProductColor.Location = new System.Drawing.Point(8, 90);
            this.dtGProductColor.Name = "dtGProductColor";
            this.dtGProductColor.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProductColor.Size = new System.Drawing.Size(760, 380);
            this.dtGProductColor.TabIndex = 6;
            this.dtGProductColor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.dtGProductColor.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProductColor_RowDoubleClick);
            this.dtGProductColor.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProductColor_FormattingRow);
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
            this.label4.Text = "Color De&tail (รายการสี ของสินค้า)";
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
            this.label2.Text = "Produt Color &Name (ชื่อสี ของสินค้า)";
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
            this.btAdd.BackColor = System.Drawing.Color.Transparent;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 472);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(121, 32);
            this.btAdd.TabIndex = 7;
            this.btAdd.Text = "&Add (เพิ่มสี)";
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
            this.btDelete.Location = new System.Drawing.Point(269, 472);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(160, 32);
            this.btDelete.TabIndex = 9;
            this.btDelete.Text = "Cance&l (ยกเลิกสี)";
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
            this.btEdit.Text = "&Edit (แก้ไขสี)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // fProductColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PeachPuff;
            this.ClientSize = new System.Drawing.Size(777, 516);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.dtGProductColor);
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
            this.Name = "fProductColor";
            this.ShowInTaskbar = false;
            this.Text = "Product Color (สี ของสินค้า)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fProductColor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductColor)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
