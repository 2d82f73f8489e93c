/*
 * Lists dining-table zones from TableFoodZone, joined twice to Officer for the creator and updater
 * names, filters them by name and status, and marks selected zones as no longer used. Load reads
 * three access flags, fetches only the column layout into the shared TableFoodZoneDataSet, and
 * shows the buttons those flags allow. btSearch_Click refills that same table and rebinds the
 * grid, then applies the formats, hidden columns and caption again. Add and edit open
 * fTableFoodZoneAddEdit as a modal dialog and pass it this form, myClass and lLoginONumber. Cancel
 * sets Status to 1 for the selected rows in one transaction and updates the bound rows in place,
 * and FormattingRow colours every row whose Status is not NULL.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// Lists dining-table zones for search, add, edit and cancel. myClass and lLoginONumber must be
    /// set before the form loads, because Load uses myClass from its first line and cancel writes
    /// lLoginONumber as the updating officer.
    /// </summary>
    public class fTableFoodZone : System.Windows.Forms.Form
    {
        #region  Controls, Variables, Classes and Data Adapters
        /// <summary>
        /// Supplies the connection string, the access-right lookups, the key filter used by tbName
        /// and the cancel colours. Every handler that reaches the database or checks rights
        /// dereferences it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Bound to the TableFoodZone table of TableFoodZoneDataSet. Multiple selection is on, so
        /// cancel can act on several zones at once, which is also why edit insists on exactly one.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGTableFoodZone;
        System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        System.Windows.Forms.ToolStripMenuItem ctCopy;
        System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        System.Windows.Forms.TextBox tbCopy;
        System.Windows.Forms.Label label5;
        /// <summary>
        /// DropDownList style stops typed values, so after Load the search only ever sees index 0,
        /// 1 or 2.
        /// </summary>
        System.Windows.Forms.ComboBox cbStatus;
        System.Windows.Forms.Button btEdit;
        System.Windows.Forms.Button btAdd;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.TextBox tbName;
        System.Windows.Forms.Label label2;
        /// <summary>
        /// Shows the row count and a Thai unit word. Only Load and btSearch_Click set it; cancel
        /// leaves the rows in the table, so the count does not change.
        /// </summary>
        public System.Windows.Forms.Label lbNumberItems;
        System.Windows.Forms.Button btDelete;
        System.Windows.Forms.Button btSearch;

        /// <summary>
        /// Written into UONumber by cancel and handed to the add/edit dialog. If the default 0 is
        /// left in place, officer 0 is recorded as the updater.
        /// </summary>
        public System.Int64 lLoginONumber = 0;
        public System.String strStatus = "ไม่ใช้แล้ว";

        // add Variable
        private bool m_bCanAddTableFoodZone = false;
        /// <summary>
        /// A single flag governs both the Edit and the Cancel buttons, and the Enter and
        /// double-click paths into EditTableFoodZone.
        /// </summary>
        private bool m_bCanEditCancelTableFoodZone = false;
        private bool m_bCanCopyGridDataToClipboard = false;

        /// <summary>
        /// Shared by Load, search, edit, row formatting and cancel. Several of them index its
        /// TableFoodZone rows with the grid's RowIndex, so the grid must stay bound to this table.
        /// </summary>
        public System.Data.DataSet TableFoodZoneDataSet = new DataSet();


        #endregion
        /// <summary>
        /// Only builds the controls. Data, rights and the status items are set up in the Load
        /// handler.
        /// </summary>
        public fTableFoodZone()
        {
            InitializeComponent();
        }

        #region Load Data

        /// <summary>
        /// Runs these steps in order: it fills the status items, reads rights, fetches the schema,
        /// binds and formats the grid, then sets button visibility. Formatting needs the grid
        /// columns that RetrieveStructure creates, so it cannot move ahead of the fill.
        /// </summary>
        private void fTableFoodZone_Load(object sender, System.EventArgs e)
        {
            // A new connection is made for this call and closed near the end of the method. Search
            // and cancel each open their own.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();

            this.Cursor = Cursors.WaitCursor;
            myConnection.Open();

            // The item order is the filter code. btSearch_Click treats index 1 as Status IS NULL
            // (in use) and index 2 as Status = 1 (no longer used), and index 0 adds no status
            // filter. Reordering these changes the search.
            cbStatus.Items.Insert(0, "- ไม่ระบุสถานะ -");
            cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");
            // Selecting index 1 makes the first search, with no other input, list only the zones
            // still in use.
            cbStatus.SelectedIndex = 1;


            // Rights are read once at load. Every later check uses these flags, so a change in
            // rights takes effect only when the form is opened again.
            m_bCanAddTableFoodZone = myClass.GetAccessLevelAllow("AddTableFoodZone");
            m_bCanEditCancelTableFoodZone = myClass.GetAccessLevelAllow("EditCancelTableFoodZone");
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
           
            // Without clipboard rights only the Copy item is disabled; Select All Rows stays
            // available.
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }


            // Top 1 with the rows cleared right after loads only the column set, so the grid gets
            // every column but no rows until the first search. The aliases must match those in
            // btSearch_Click, because the grid code looks columns up by these names.
            myCommand.CommandText = "SELECT Top 1 TableFoodZone.ID,RTRIM(TableFoodZone.Name) AS 'Name',TableFoodZone.Status,TableFoodZone.CTime AS 'Create Time',TableFoodZone.CONumber,RTRIM(Off1.Name) AS 'Create Officer',TableFoodZone.UTime AS 'Update Time',TableFoodZone.UONumber,RTRIM(Off2.Name) AS 'Update Officer' FROM TableFoodZone LEFT OUTER JOIN Officer Off1 ON TableFoodZone.CONumber = Off1.OfficerNumber LEFT OUTER JOIN Officer Off2 ON TableFoodZone.UONumber = Off2.OfficerNumber ";

            // An error in the fill or grid setup is shown in a message box. The method then still
            // closes the connection and applies the button rights.
            try
            {
                SqlDataAdapter myDA = new SqlDataAdapter();
                myDA.SelectCommand = myCommand;

                // DataSet.Clear empties every table in the set but keeps their columns.
                TableFoodZoneDataSet.Clear();

                myDA.Fill(TableFoodZoneDataSet, "TableFoodZone");
                myDA.Dispose();

                // Removing the fetched row keeps the table's schema, which RetrieveStructure needs
                // to build the grid columns.
                TableFoodZoneDataSet.Tables["TableFoodZone"].Rows.Clear();

                dtGTableFoodZone.SetDataBinding(TableFoodZoneDataSet, "TableFoodZone");
                dtGTableFoodZone.RetrieveStructure();

                ChangeGridFormatTableFoodZone();
                HideGridColumnTableFoodZone();
                ChangeColumnCaptionTableFoodZone();

                dtGTableFoodZone.AutoSizeColumns();

                // The rows were just cleared, so this always shows 0 at load.
                lbNumberItems.Text = TableFoodZoneDataSet.Tables["TableFoodZone"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception myException)
            {
                MessageBox.Show(myException.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            myConnection.Close();
            // check access rights
           
            if (m_bCanAddTableFoodZone)
            {
                // Each button is both disabled and hidden when the right is missing, so no click
                // can reach it.
                btAdd.Enabled = true;
                btAdd.Visible = true;
            }
            else
            {
                btAdd.Enabled = false;
                btAdd.Visible = false;
            }
            // Edit and Cancel share one right, so both appear or disappear together.
            if (m_bCanEditCancelTableFoodZone)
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
          

            // The form is maximized again after loading, on top of the WindowState set in
            // InitializeComponent.
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }
        #endregion

        #region  Process CMD Key & Set KeyPress
        /// <summary>
        /// Compares the raw virtual-key code in msg.WParam rather than keyData, so modifier keys
        /// are ignored. Shift+Escape also closes the form.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Escape closes the form from any control on it.
            if (msg.WParam.ToInt32() == (int)Keys.Escape) // Close Form
            {
                this.Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                // Enter pressed anywhere other than the grid falls through to the base handler.
                // The tbName and cbStatus KeyPress handlers therefore still receive it.
                if (dtGTableFoodZone.Focused == true)
                {
                    if (m_bCanEditCancelTableFoodZone)
                    {
                        EditTableFoodZone();
                    }
                    // Enter on the grid is consumed even without edit rights, so it never reaches
                    // any other handler.
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region  View Data In Grid
       


        /// <summary>
        /// Maps each DataTable column type to a grid display format. String columns such as Name
        /// and the officer names keep the grid defaults.
        /// </summary>
        private void ChangeGridFormatTableFoodZone()
        {
            DataColumn myCol;
            // All table columns are walked, including CONumber and UONumber, which are hidden
            // afterwards.
            for (int i = 0; i < TableFoodZoneDataSet.Tables["TableFoodZone"].Columns.Count; i++)
            {
                myCol = TableFoodZoneDataSet.Tables["TableFoodZone"].Columns[i];
                // Integers get "N0" and decimals "N". Under a comma-grouping culture with two
                // decimals, 1234 shows as "1,234" and 1234.5 as "1,234.50". Columns are looked up
                // by name, so this must run after RetrieveStructure.
                if ((myCol.DataType == Type.GetType("System.Int16")) || (myCol.DataType == Type.GetType("System.Int32")) || (myCol.DataType == Type.GetType("System.Int64")))
                {
                    dtGTableFoodZone.RootTable.Columns[myCol.ColumnName].FormatString = "N0";
                    dtGTableFoodZone.RootTable.Columns[myCol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myCol.DataType == Type.GetType("System.Decimal"))
                {
                    dtGTableFoodZone.RootTable.Columns[myCol.ColumnName].FormatString = "N";
                    dtGTableFoodZone.RootTable.Columns[myCol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myCol.DataType == Type.GetType("System.DateTime"))
                {
                    // Shows the day, full month name, four-digit year and a 24-hour time with
                    // seconds.
                    dtGTableFoodZone.RootTable.Columns[myCol.ColumnName].FormatString = "dd MMMM yyyy HH:mm:ss";
                    dtGTableFoodZone.RootTable.Columns[myCol.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Both names must appear in the SELECT lists of Load and btSearch_Click, because the
        /// columns are looked up by those names.
        /// </summary>
        private void HideGridColumnTableFoodZone()
        {
            // CONumber and UONumber stay in the table because the cancel code writes to them, but
            // the grid shows the officer name columns instead.
            dtGTableFoodZone.RootTable.Columns["CONumber"].Visible = false;
            dtGTableFoodZone.RootTable.Columns["UONumber"].Visible = false;
        }

        /// <summary>
        /// Only Name gets a new caption. Every other column shows its SQL alias, such as 'Create
        /// Time' or 'Update Officer'.
        /// </summary>
        private void ChangeColumnCaptionTableFoodZone()
        {
            // add text in column caption
            dtGTableFoodZone.RootTable.Columns["Name"].Caption = "Zone Name (ชื่อโซน)";

        }

        /// <summary>
        /// Selecting all text on entry means that typing replaces the previous search term instead
        /// of adding to it.
        /// </summary>
        private void tbName_Enter(object sender, System.EventArgs e)
        {
            tbName.SelectAll();
        }

        /// <summary>
        /// The CheckString filter and the Enter check are separate, so Enter moves focus whatever
        /// CheckString returns for it.
        /// </summary>
        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Characters refused by myClass.CheckString are dropped. Enter moves focus to the
            // status box, and Enter there moves it back to the name box.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbStatus.Focus();
            }
        }
        private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                tbName.Focus();
            }
        }
        #endregion
        #region  Control Status Controls And Command Buttons Event

        #region  Command Buttons Event
        /// <summary>
        /// Opens the dialog modally and does not requery when it closes. The dialog gets this form
        /// through fParent.
        /// </summary>
        private void btAdd_Click(object sender, System.EventArgs e)
        {
            fTableFoodZoneAddEdit myFTableFoodZoneAddEdit = new fTableFoodZoneAddEdit();
            myFTableFoodZoneAddEdit.fParent = this;
            myFTableFoodZoneAddEdit.iMode = 0; // Add Mode
            myFTableFoodZoneAddEdit.lLoginONumber = lLoginONumber;
            myFTableFoodZoneAddEdit.myClass = myClass;
            myFTableFoodZoneAddEdit.ShowDialog();
        }

        /// <summary>
        /// Collects conditions in strSQL, then appends them to the fixed SELECT after WHERE. The
        /// ORDER BY is always appended last.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataAdapter myDA;

            string strSQL = "";

            this.Cursor = Cursors.WaitCursor;
            strSQL = "";

            // A condition is joined with AND only when one comes before it. An empty name with
            // status index 0 gives no WHERE clause and returns every zone.
            if (tbName.Text != "")
            {
                // For example, the name "Garden" with status index 2 produces WHERE
                // TableFoodZone.Name LIKE N'%' + @Name + N'%' AND TableFoodZone.Status = 1.
                if (strSQL != "")
                {
                    strSQL = strSQL + " AND ";
                }
                // The name goes in as a parameter and is wrapped in % on the server, so it is a
                // substring match: "A" finds any name containing "A".
                strSQL = strSQL + "TableFoodZone.Name LIKE N'%' + @Name + N'%'";
                // AddWithValue infers an nvarchar parameter from the string, which matches the
                // N'%' literals around it.
                myCommand.Parameters.AddWithValue("@Name", tbName.Text);
            }

            if (cbStatus.SelectedIndex == 1)// ค้นเฉพาะที่ใช้อยู่
            {
                if (strSQL != "")
                {
                    strSQL = strSQL + " AND ";
                }
                strSQL = strSQL + "TableFoodZone.Status IS NULL";
            }
            else if (cbStatus.SelectedIndex == 2)// ค้นเฉพาะที่ไม่ได้ใช้แล้ว
            {
                if (strSQL != "")
                {
                    strSQL = strSQL + " AND ";
                }
                strSQL = strSQL + "TableFoodZone.Status = 1";
            }

            // Uses the same column list and aliases as Load, without TOP 1, so the grid gets the
            // same columns on each bind.
            myCommand.CommandText = "SELECT TableFoodZone.ID,RTRIM(TableFoodZone.Name) AS 'Name',TableFoodZone.Status,TableFoodZone.CTime AS 'Create Time',TableFoodZone.CONumber,RTRIM(Off1.Name) AS 'Create Officer',TableFoodZone.UTime AS 'Update Time',TableFoodZone.UONumber,RTRIM(Off2.Name) AS 'Update Officer' FROM TableFoodZone LEFT OUTER JOIN Officer Off1 ON TableFoodZone.CONumber = Off1.OfficerNumber LEFT OUTER JOIN Officer Off2 ON TableFoodZone.UONumber = Off2.OfficerNumber ";


            if (strSQL != "")
            {
                myCommand.CommandText = myCommand.CommandText + " WHERE " + strSQL;
            }

            // Results are always sorted by zone name, ascending.
            myCommand.CommandText = myCommand.CommandText + " ORDER BY TableFoodZone.Name ASC";



            try
            {
                // The connection is opened inside the try, so a failed connection is reported by
                // the message box below.
                myConnection.Open();
                myDA = new SqlDataAdapter();
                myDA.SelectCommand = myCommand;

                // Clearing first stops a new search from appending to the previous result.
                TableFoodZoneDataSet.Clear();

                myDA.Fill(TableFoodZoneDataSet, "TableFoodZone");
                myDA.Dispose();

                dtGTableFoodZone.SetDataBinding(TableFoodZoneDataSet, "TableFoodZone");
                // RetrieveStructure rebuilds the grid columns, so the format, hidden columns and
                // caption must be applied again afterwards.
                dtGTableFoodZone.RetrieveStructure();

                ChangeGridFormatTableFoodZone();
                HideGridColumnTableFoodZone();
                ChangeColumnCaptionTableFoodZone();

                dtGTableFoodZone.AutoSizeColumns();

                lbNumberItems.Text = TableFoodZoneDataSet.Tables["TableFoodZone"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception myException)
            {
                MessageBox.Show(myException.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            myConnection.Close();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Goes through EditTableFoodZone, so the rights and single-selection checks apply to the
        /// button too.
        /// </summary>
        private void btEdit_Click(object sender, System.EventArgs e)
        {
            EditTableFoodZone();
        }
        /// <summary>
        /// Reached from btEdit, from Enter on the grid and from a row double-click. It fills the
        /// dialog's controls from the current row before showing it.
        /// </summary>
        private void EditTableFoodZone()
        {
            // Rights are checked here as well as by hiding btEdit, because Enter on the grid and a
            // double-click reach this method without the button.
            if (m_bCanEditCancelTableFoodZone)
            {
                // Exactly one selected row is required. The values are read from the current row
                // (dtGTableFoodZone.Row), not from SelectedItems.
                if (dtGTableFoodZone.SelectedItems.Count == 1)
                {
                    fTableFoodZoneAddEdit myFTableFoodZoneAddEdit = new fTableFoodZoneAddEdit();

                    // ID is passed to the dialog as text in lbID.
                    myFTableFoodZoneAddEdit.lbID.Text = Convert.ToInt32(dtGTableFoodZone.GetRow(dtGTableFoodZone.Row).Cells["ID"].Value).ToString();
                    // TrimEnd here repeats the RTRIM already done in the SELECT and leaves the
                    // name unchanged.
                    myFTableFoodZoneAddEdit.tbName.Text = Convert.ToString(dtGTableFoodZone.GetRow(dtGTableFoodZone.Row).Cells["Name"].Value).TrimEnd();

                    // Any non-null Status ticks the box, the same rule FormattingRow uses to mark
                    // a row as no longer used.
                    if (!TableFoodZoneDataSet.Tables["TableFoodZone"].Rows[dtGTableFoodZone.GetRow(dtGTableFoodZone.Row).RowIndex].IsNull("Status"))
                    {
                        myFTableFoodZoneAddEdit.cbStatus.Checked = true;
                    }
                    myFTableFoodZoneAddEdit.lLoginONumber = lLoginONumber;
                    myFTableFoodZoneAddEdit.myClass = myClass;
                    myFTableFoodZoneAddEdit.fParent = this;
                    // iMode 1 opens the dialog for editing; btAdd_Click uses 0 for adding.
                    myFTableFoodZoneAddEdit.iMode = 1; // Edit Mode

                    // The grid is not requeried here after the dialog closes.
                    myFTableFoodZoneAddEdit.ShowDialog();
                }
                else
                {
                    // The Thai message asks the user to select exactly one item before pressing
                    // Edit.
                    MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Focus returns to the grid only when it has rows to select from.
                    if (dtGTableFoodZone.RowCount > 0) { dtGTableFoodZone.Focus(); }
                }
            }
        }

        /// <summary>
        /// Called for each row as the grid loads it. The underlying DataRow is found through
        /// e.Row.RowIndex in the bound table.
        /// </summary>
        private void dtGTableFoodZone_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            //  check row status, change row stylt if row is cancel;

            System.Int64 li_Status = 0;

            // A NULL Status means the zone is in use. Any other value marks it as no longer used,
            // relabels the Status cell and applies the cancel colours from myClass.
            if (TableFoodZoneDataSet.Tables["TableFoodZone"].Rows[e.Row.RowIndex].IsNull("Status"))
            {
                li_Status = 0;
            }
            else
            {
                li_Status = 1;
                // Only the displayed text changes. The stored Status value stays 1.
                e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว"; // change text in status column
            }

            if (li_Status == 1)
            {
                // A new style object is built for each cancelled row, using the two colours
                // myClass provides.
                Janus.Windows.GridEX.GridEXFormatStyle st = new Janus.Windows.GridEX.GridEXFormatStyle();
                st.ForeColor = myClass.ColorCancelFore;
                st.BackColor = myClass.ColorCancelBack;

                e.Row.RowStyle = st;
            }
        }

        /// <summary>
        /// Cancel does not delete anything. It marks the selected zones with Status 1.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            CancelTableFoodZone();
        }

        /// <summary>
        /// Works on every selected row. For example, with three rows selected where the second
        /// UPDATE fails, the loop ends after that row, no UPDATE is committed, and one error
        /// message is shown.
        /// </summary>
        private void CancelTableFoodZone()
        {
            // cancelTableFoodZone

            if (dtGTableFoodZone.SelectedItems.Count > 0)
            {
                // The default button is No, so pressing Enter on the prompt cancels nothing.
                if (MessageBox.Show("คุณต้องการ ยกเลิกรายการ ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // This connection is opened only after the user confirms, and it is closed
                    // before the result message.
                    SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand myCommand = myConnection.CreateCommand();
                    SqlTransaction myTransaction = null;

                    System.Int64 li_ID = 0;
                    System.String ls_ID = "";

                    bool bModify = true;
                    int i;
                    string ErrorMsg = "";
                    DataRow myData;

                    this.Cursor = Cursors.WaitCursor;

                    myConnection.Open();
                    // The transaction starts before the loop, and the command is bound to it, so
                    // each UPDATE in the loop joins it.
                    myTransaction = myConnection.BeginTransaction();

                    myCommand.Transaction = myTransaction;

                    // bModify is part of the loop condition, so the loop stops at the first failed
                    // UPDATE. All updates share one transaction, so either every selected zone is
                    // committed or none is.
                    for (i = 0; i < dtGTableFoodZone.SelectedItems.Count && bModify; i++)
                    {
                        // SelectedItems[i].Position gives the grid position, and GetRow turns it
                        // into the row whose ID cell is read.
                        li_ID = Convert.ToInt32(dtGTableFoodZone.GetRow(dtGTableFoodZone.SelectedItems[i].Position).Cells["ID"].Value);
                        ls_ID = Convert.ToString(dtGTableFoodZone.GetRow(dtGTableFoodZone.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd(); 

                        try
                        {
                            // update TableFoodZone
                            myCommand.CommandText = "UPDATE TableFoodZone SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE ID = " + li_ID.ToString();
                            // The database stamps UTime with the server's GetDate(), while the
                            // bound row below gets the client's DateTime.Now. The two can differ
                            // until the next search.
                            myCommand.ExecuteNonQuery();
                        }
                        catch (Exception myException)
                        {
                            // Clearing bModify both skips the grid update for this row and ends
                            // the loop through its condition.
                            bModify = false;
                            ErrorMsg = myException.Message;
                        }

                        if (bModify)
                        {
                            // update Grid

                            myData = TableFoodZoneDataSet.Tables["TableFoodZone"].Rows[dtGTableFoodZone.GetRow(dtGTableFoodZone.SelectedItems[i].Position).RowIndex];

                            // The in-memory row changes only after its own UPDATE succeeded, so
                            // the grid shows the change without a reload.
                            myData["Status"] = 1;
                            // These assignments go to the DataTable bound to the grid, so
                            // FormattingRow shows the row in the cancel colours.
                            myData["UONumber"] = lLoginONumber;
                            myData["Update Officer"] = lLoginONumber.ToString();
                            myData["Update Time"] = DateTime.Now;
                        }
                    }


                    // check can update or not

                    if (bModify)
                    {
                        // Commit runs only when every UPDATE in the loop succeeded.
                        myTransaction.Commit();
                        myTransaction = null;

                        // Column widths are recalculated because the update columns now hold new
                        // values.
                        dtGTableFoodZone.AutoSizeColumns();
                    }
                    else
                    {
                        // The transaction is disposed without Commit, which rolls back rows
                        // already updated in this run.
                        if (myTransaction != null)
                        {
                            myTransaction.Dispose();
                            myTransaction = null;
                        }
                    }


                    // Close Connection

                    myConnection.Close();
                    // The cursor is reset before the result message, so it is not left waiting
                    // while the box is open.
                    this.Cursor = Cursors.Default;


                    // Show Result Message

                    if (bModify)
                    {
                        MessageBox.Show("โปรแกรมได้ทำการ ยกเลิกข้อมูล เสร็จเรียบร้อยแล้ว.", "Cancel message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Shows the message of the UPDATE that stopped the loop.
                        MessageBox.Show(ErrorMsg, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // Reached when nothing is selected, before any connection is opened.
                MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการ ยกเลิก ก่อนกดปุ่ม Cancel", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Double-clicking a row gives the same result as pressing Edit, rights check included.
        /// </summary>
        private void dtGTableFoodZone_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            EditTableFoodZone();
        }

        /// <summary>
        /// At load, Copy is disabled for users without clipboard rights, so only users who have
        /// them can run this handler.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            // The hidden tbCopy only carries the grid's clip text to the clipboard through its
            // Copy method.
            tbCopy.Text = dtGTableFoodZone.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        /// <summary>
        /// Covers every row position from 0 to RowCount - 1, which is the loaded rows.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            // Rows are added by position to the current selection; nothing is cleared first.
            for (int i = 0; i < dtGTableFoodZone.RowCount; i++)
            {
                dtGTableFoodZone.SelectedItems.Add(i);
            }
        }



        #endregion
        #endregion

        #region  Dispose
        /// <summary>
        /// Owns ctMenuStrip, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container's components only when called with disposing true, then lets the
        /// base form release the rest.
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds and lays out the controls and wires every handler: grid RowDoubleClick and
        /// FormattingRow, both menu items, tbName KeyPress and Enter, cbStatus KeyPress, the four
        /// buttons and the form's Load. The grid disallows cell editing and allows multiple
        /// selection. tbName accepts at most 99 characters, and tbCopy is hidden and disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtGTableFoodZone = new Janus.Windows.GridEX.GridEX();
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
            this.btAdd = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGTableFoodZone)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtGTableFoodZone
            // 
            this.dtGTableFoodZone.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGTableFoodZone.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGTableFoodZone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGTableFoodZone.AutoEdit = true;
            this.dtGTableFoodZone.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGTableFoodZone.ContextMenuStrip = this.ctMenuStrip;
            this.dtGTableFoodZone.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGTableFoodZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGTableFoodZone.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGTableFoodZone.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGTableFoodZone.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGTableFoodZone.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGTableFoodZone.GroupByBoxVisible = false;
            this.dtGTableFoodZone.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGTableFoodZone.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGTableFoodZone.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGTableFoodZone.Location = new System.Drawing.Point(8, 90);
            this.dtGTableFoodZone.Name = "dtGTableFoodZone";
            this.dtGTableFoodZone.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGTableFoodZone.Size = new System.Drawing.Size(760, 380);
            this.dtGTableFoodZone.TabIndex = 6;
            this.dtGTableFoodZone.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGTableFoodZone.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGTableFoodZone_RowDoubleClick);
            this.dtGTableFoodZone.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGTableFoodZone_FormattingRow);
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
            this.tbCopy.TabIndex = 11;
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
            this.label4.Size = new System.Drawing.Size(312, 23);
            this.label4.TabIndex = 5;
            this.label4.Text = "Table Food Zone De&tail (รายการ โซน โต๊ะอาหาร)";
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
            this.label2.Text = "Zone &Name (ชื่อโซน)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(670, 64);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(98, 23);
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
            this.btAdd.Size = new System.Drawing.Size(133, 32);
            this.btAdd.TabIndex = 7;
            this.btAdd.Text = "&Add (เพิ่มโซน)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.Transparent;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(143, 472);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(135, 32);
            this.btEdit.TabIndex = 8;
            this.btEdit.Text = "&Edit (แก้ไขโซน)";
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
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Transparent;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(280, 472);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(159, 32);
            this.btDelete.TabIndex = 9;
            this.btDelete.Text = "Cance&l (ยกเลิกโซน)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // fTableFoodZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MediumSpringGreen;
            this.ClientSize = new System.Drawing.Size(777, 516);
            this.Controls.Add(this.dtGTableFoodZone);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.btDelete);
            this.Name = "fTableFoodZone";
            this.ShowInTaskbar = false;
            this.Text = "Table Food Zone (โซน โต๊ะอาหาร)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fTableFoodZone_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGTableFoodZone)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
