/*
 * Lists product sizes from the ProductSize table, each joined twice to Officer for the names of
 * the creating and updating officer, and lets the user filter them, open an add or edit dialog,
 * and mark selected sizes as no longer used. On load it reads the access rights once from myClass
 * and builds the grid columns from an empty result. btSearch_Click refills ProductSizeDataSet and
 * repeats the same column setup in the same order. dtGProductSize_FormattingRow colours each row
 * whose Status is not null. Adding and editing happen in fProductSizeAddEdit, which receives this
 * form as fParent along with myClass and the login number. CancelProductSize writes all its
 * updates in one transaction and then patches the DataSet rows so the grid changes without a new
 * query.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
    public class fProductSize : Form
    {
        /// <summary>
        /// Supplies the connection string, access rights, key filter and cancel colours, and is
        /// handed to every dialog opened here. It must be set before the form loads, because
        /// fProductSize_Load reads its ConnectionString first.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Holds the single table "ProductSize" that the grid is bound to. Load, search,
        /// formatting, edit and cancel all index its Rows with the grid's RowIndex, so the table
        /// and the grid binding must stay in step.
        /// </summary>
        public DataSet ProductSizeDataSet = new DataSet();
        /// <summary>
        /// Officer number written to UONumber when sizes are cancelled and passed on to the
        /// dialogs. It stays 0 if the caller never sets it.
        /// </summary>
        public long lLoginONumber = 0;
        public string strStatus = "ไม่ใช้แล้ว";
        /// <summary>
        /// These three flags are all false until fProductSize_Load sets them, and they are read
        /// only once per form instance.
        /// </summary>
        private bool m_bCanAddProductSize = false;
        private bool m_bCanEditCancelProductSize = false;
        private bool m_bCanCopyGridDataToClipboard = false;
        private TextBox tbCopy;
        public Janus.Windows.GridEX.GridEX dtGProductSize;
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
        /// The constructor only builds the controls; all data and rights are loaded in
        /// fProductSize_Load.
        /// </summary>
        public fProductSize()
        {
            InitializeComponent();
        }
        
        #region FormClick

        private void fProductSize_Load(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();

            this.Cursor = Cursors.WaitCursor;

            Conn.Open();

            // The index order is what btSearch_Click relies on: 0 shows all, 1 shows Status IS
            // NULL (in use), 2 shows Status = 1 (no longer used).
            cbStatus.Items.Insert(0, "ดูทั้งที่ใช้อยู่และไม่ได้ใช้แล้ว");
            cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");
            // The default view is sizes still in use.
            cbStatus.SelectedIndex = 1;

            // Rights are fetched once, so a change to them takes effect only when the form is
            // opened again.
            m_bCanAddProductSize = myClass.GetAccessLevelAllow("AddProductSize");
            m_bCanEditCancelProductSize = myClass.GetAccessLevelAllow("EditCancelProductSize");
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            // Only the copy item depends on this right; Select All Rows stays enabled.
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }

            // Top 1 then Rows.Clear below only fetches the column schema, so the grid gets its
            // columns on an empty list. Without it RetrieveStructure would have no columns, and
            // HideGridColumnProductSize would find no CONumber or UONumber.
            Comm.CommandText = "SELECT Top 1 ProductSize.ID,RTRIM(ProductSize.Name) AS 'Name',ProductSize.Status" +
            ",ProductSize.CTime AS 'Create Time',ProductSize.CONumber" +
            ",RTRIM(Off1.Name) AS 'Create Officer',ProductSize.UTime AS 'Update Time',ProductSize.UONumber" +
            ",RTRIM(Off2.Name) AS 'Update Officer'" +
            " FROM ProductSize LEFT OUTER JOIN Officer Off1 ON ProductSize.CONumber = Off1.OfficerNumber " +
            "LEFT OUTER JOIN Officer Off2 ON ProductSize.UONumber = Off2.OfficerNumber ";
            try
            {
                SqlDataAdapter ComDA = new SqlDataAdapter();
                ComDA.SelectCommand = Comm;
                // Clearing before Fill keeps any old rows from being mixed with the new result,
                // while the existing table and its columns are reused.
                this.ProductSizeDataSet.Clear();
                ComDA.Fill(this.ProductSizeDataSet, "ProductSize");
                ComDA.Dispose();
                this.ProductSizeDataSet.Tables["ProductSize"].Rows.Clear();

                // Formatting, hiding and captions must follow RetrieveStructure, because it
                // rebuilds the grid columns and drops earlier settings. AutoSizeColumns comes last
                // so widths fit the final captions and formats.
                this.dtGProductSize.SetDataBinding(ProductSizeDataSet, "ProductSize");
                this.dtGProductSize.RetrieveStructure();

                this.ChangeGridFormatProductSize();
                this.HideGridColumnProductSize();
                this.ChangeColumnCaptionProductSize();

                this.dtGProductSize.AutoSizeColumns();
                // Rows were cleared above, so the count shown here is always 0 until the first
                // search.
                this.lbNumberItems.Text = ProductSizeDataSet.Tables["ProductSize"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Conn.Close();
            // Rights only hide the buttons. Enter on the grid and double-click reach
            // EditProductSize anyway, which checks the edit right again itself.
            if (m_bCanAddProductSize)
            {
                btAdd.Enabled = true;
                btAdd.Visible = true;
            }
            else
            {
                btAdd.Enabled = false;
                btAdd.Visible = false;
            }

            if (m_bCanEditCancelProductSize)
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
            // The designer already sets Maximized; setting it again here applies it after the load
            // work is finished.
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Escape (27) closes the form. Enter (13) on the grid opens the edit dialog when the edit
        /// right is granted. It is swallowed even without that right, so it never falls through to
        /// other handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key code is read from WParam rather than from keyData. Escape closes the form
            // even while focus is in tbName or cbStatus.
            if (msg.WParam.ToInt32() == 27)
            {
                Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == 13)
            {
                // Enter pressed outside the grid is passed to base, so it still reaches the tbName
                // and cbStatus KeyPress handlers.
                if (dtGProductSize.Focused)
                {
                    if (m_bCanEditCancelProductSize)
                    {
                        EditProductSize();
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Grid

        /// <summary>
        /// Called again after each RetrieveStructure. Integers use N0, so 1234 shows as "1,234".
        /// Decimals use N, so 1234.5 shows as "1,234.50" under the current culture's separators.
        /// </summary>
        private void ChangeGridFormatProductSize()
        {
            // Types are read from the DataTable columns, whose names match the grid column keys
            // after RetrieveStructure. DateTime columns show the day, the full month name, a
            // four-digit year and 24-hour time. Columns of any other type keep the grid's default
            // format.
            Type columnType;
            foreach (DataColumn column in ProductSizeDataSet.Tables["ProductSize"].Columns)
            {
                columnType = column.DataType;
                if (columnType == typeof(System.Int16) || columnType == typeof(System.Int32) || columnType == typeof(System.Int64))
                {
                    dtGProductSize.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    dtGProductSize.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (columnType == typeof(System.Decimal))
                {
                    dtGProductSize.RootTable.Columns[column.ColumnName].FormatString = "N";
                    dtGProductSize.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (columnType == typeof(System.DateTime))
                {
                    dtGProductSize.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy HH:mm:ss";
                    dtGProductSize.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// The raw officer numbers are hidden; the joined Create Officer and Update Officer names
        /// are shown in their place.
        /// </summary>
        private void HideGridColumnProductSize()
        {
            dtGProductSize.RootTable.Columns["CONumber"].Visible = false;
            dtGProductSize.RootTable.Columns["UONumber"].Visible = false;
        }

        /// <summary>
        /// Only Name gets a new caption; the other columns keep the aliases from the SQL, such as
        /// 'Create Time'.
        /// </summary>
        private void ChangeColumnCaptionProductSize()
        {
            dtGProductSize.RootTable.Columns["Name"].Caption = "ชื่อขนาด";
        }

        #endregion

        #region Key

        private void tbName_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry lets new typing replace the previous search text.
            tbName.SelectAll();
        }

        /// <summary>
        /// CheckString decides which typed characters are rejected. Enter moves focus to cbStatus,
        /// and cbStatus sends Enter back here, so the two fields form a loop.
        /// </summary>
        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The rejection and the Enter check are independent, so focus moves to cbStatus even
            // if CheckString rejects Enter.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                cbStatus.Focus();
            }
        }

        private void cbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                tbName.Focus();
            }
        }

        #endregion

        #region Button

        /// <summary>
        /// The grid is not queried again here after ShowDialog returns.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            fProductSizeAddEdit fProductSizeAddEdit1 = new fProductSizeAddEdit();
            fProductSizeAddEdit1.fParent = this;
            // iMode 0 opens the dialog for adding; EditProductSize passes 1.
            fProductSizeAddEdit1.iMode = 0;
            fProductSizeAddEdit1.lLoginONumber = lLoginONumber;
            fProductSizeAddEdit1.myClass = myClass;
            fProductSizeAddEdit1.ShowDialog();
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            SqlDataAdapter ComDA;

            string strWhere = "";

            this.Cursor = Cursors.WaitCursor;

            strWhere = "";
            // Each condition is joined with AND only when one already exists, so any mix of the
            // two filters gives valid SQL.
            if (tbName.Text != "")
            {
                if (strWhere != "") { strWhere += " AND "; }
                strWhere += "ProductSize.Name LIKE N'%' + @Name + N'%'";
                // The name is passed as a parameter, not spliced into the SQL text. % and _ typed
                // by the user still act as LIKE wildcards.
                Comm.Parameters.AddWithValue("@Name", tbName.Text);
            }
            // Index 0 adds no status condition.
            if (cbStatus.SelectedIndex == 1)
            {
                if (strWhere != "") { strWhere += " AND "; }
                strWhere += "ProductSize.Status IS NULL";
            }
            else if (cbStatus.SelectedIndex == 2)
            {
                if (strWhere != "") { strWhere += " AND "; }
                strWhere += "ProductSize.Status = 1";
            }

            // The column list matches the query in fProductSize_Load without Top 1, so the rebuilt
            // grid has the same columns that the format, hide and caption methods expect.
            Comm.CommandText = "SELECT ProductSize.ID,RTRIM(ProductSize.Name) AS 'Name',ProductSize.Status" +
            ",ProductSize.CTime AS 'Create Time',ProductSize.CONumber" +
            ",RTRIM(Off1.Name) AS 'Create Officer',ProductSize.UTime AS 'Update Time',ProductSize.UONumber" +
            ",RTRIM(Off2.Name) AS 'Update Officer'" +
            " FROM ProductSize LEFT OUTER JOIN Officer Off1 ON ProductSize.CONumber = Off1.OfficerNumber " +
            "LEFT OUTER JOIN Officer Off2 ON ProductSize.UONumber = Off2.OfficerNumber ";
            if (strWhere != "") { Comm.CommandText += " WHERE " + strWhere; }
            Comm.CommandText += " ORDER BY ProductSize.Name ASC";

            try
            {
                Conn.Open();
                ComDA = new SqlDataAdapter();
                ComDA.SelectCommand = Comm;
                this.ProductSizeDataSet.Clear();
                ComDA.Fill(this.ProductSizeDataSet, "ProductSize");
                ComDA.Dispose();

                this.dtGProductSize.SetDataBinding(ProductSizeDataSet, "ProductSize");
                this.dtGProductSize.RetrieveStructure();

                this.ChangeGridFormatProductSize();
                this.HideGridColumnProductSize();
                this.ChangeColumnCaptionProductSize();

                this.dtGProductSize.AutoSizeColumns();
                lbNumberItems.Text = ProductSizeDataSet.Tables["ProductSize"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Close runs after the catch, so it also runs when the query failed.
            Conn.Close();

            this.Cursor = Cursors.Default;
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            EditProductSize();
        }

        /// <summary>
        /// Needs exactly one selected row. Values are read from the current row
        /// (dtGProductSize.Row), not from SelectedItems.
        /// </summary>
        private void EditProductSize()
        {
            // Without the edit right nothing happens and no message is shown, whether the call
            // comes from the button, Enter or a double-click.
            if (m_bCanEditCancelProductSize)
            {
                if (dtGProductSize.SelectedItems.Count == 1)
                {
                    SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
                    SqlCommand Comm = Conn.CreateCommand();

                    fProductSizeAddEdit fProductSizeAddEdit1 = new fProductSizeAddEdit();
                    // ID goes through Int32 into the dialog's label, and Name has trailing spaces
                    // trimmed.
                    fProductSizeAddEdit1.lbID.Text = Convert.ToInt32(dtGProductSize.GetRow(dtGProductSize.Row).Cells["ID"].Value).ToString();
                    fProductSizeAddEdit1.tbName.Text = Convert.ToString(dtGProductSize.GetRow(dtGProductSize.Row).Cells["Name"].Value).TrimEnd();
                    // Status is read from the bound DataRow rather than the grid cell, because
                    // dtGProductSize_FormattingRow overwrites the cell text for display.
                    if (!ProductSizeDataSet.Tables["ProductSize"].Rows[dtGProductSize.GetRow(dtGProductSize.Row).RowIndex].IsNull("Status"))
                    {
                        // When Status is null the checkbox is left in the dialog's own default
                        // state.
                        fProductSizeAddEdit1.cbStatus.Checked = true;
                    }
                    fProductSizeAddEdit1.lLoginONumber = lLoginONumber;
                    fProductSizeAddEdit1.myClass = myClass;
                    fProductSizeAddEdit1.fParent = this;
                    // Mode 1 opens the dialog for editing the row whose ID was placed in lbID.
                    fProductSizeAddEdit1.iMode = 1;
                    fProductSizeAddEdit1.ShowDialog();
                }
                else
                {
                    MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Focus goes to the grid only when it has rows, so the user can pick one right
                    // away.
                    if (dtGProductSize.RowCount > 0)
                    {
                        dtGProductSize.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// A null Status means the size is in use. Any value means no longer used: the cell shows
        /// the label text and the row gets the cancel colours from myClass.
        /// </summary>
        private void dtGProductSize_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Runs for each row as the grid draws it and uses e.Row.RowIndex as an index into the
            // DataTable rows.
            long lStatus = 0;
            if (ProductSizeDataSet.Tables["ProductSize"].Rows[e.Row.RowIndex].IsNull("Status")) { lStatus = 0; }
            else { lStatus = 1; e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว"; }
            if (lStatus == 1)
            {
                Janus.Windows.GridEX.GridEXFormatStyle fs = new Janus.Windows.GridEX.GridEXFormatStyle();
                fs.ForeColor = myClass.ColorCancelFore;
                fs.BackColor = myClass.ColorCancelBack;
                e.Row.RowStyle = fs;
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            CancelProductSize();
        }

        /// <summary>
        /// All selected rows are updated in one transaction. The loop stops at the first failed
        /// UPDATE, and the transaction is then disposed without Commit, which rolls back every
        /// update made in it.
        /// </summary>
        private void CancelProductSize()
        {
            // With nothing selected no prompt is shown and no connection is opened; the else
            // branch only shows a guide message.
            if (dtGProductSize.SelectedItems.Count > 0)
            {
                // Button2 (No) is the default, so pressing Enter on the prompt does not cancel
                // anything.
                if (MessageBox.Show("คุณต้องการ ยกเลิกรายการขนาด ที่ได้เลือกไว้" + "\nเป็นขนาดที่ไม่ใช้แล้ว ใช่หรือไม่?", "Comfirm message",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
                    SqlCommand Comm = Conn.CreateCommand();
                    SqlTransaction Trans = null;
                    long lID = 0;
                    string strName = "";
                    bool bIsData = true;
                    int i = 0;
                    string strException = "";
                    DataRow dr = null;

                    this.Cursor = Cursors.WaitCursor;

                    Conn.Open();
                    // The transaction belongs to this one connection and is assigned to Comm, so
                    // every ExecuteNonQuery in the loop runs inside it.
                    Trans = Conn.BeginTransaction();
                    Comm.Transaction = Trans;

                    // The non-short-circuit & still stops the loop, because bIsData is false after
                    // a failure.
                    for (i = 0; (i < dtGProductSize.SelectedItems.Count & bIsData); i++)
                    {
                        // Each selected item's Position gives its grid row, and that row's ID cell
                        // gives the key used in the UPDATE.
                        lID = Convert.ToInt32(dtGProductSize.GetRow(dtGProductSize.SelectedItems[i].Position).Cells["ID"].Value);
                        strName = Convert.ToString(dtGProductSize.GetRow(dtGProductSize.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
                        try
                        {
                            // Status = 1 is the no-longer-used value that search index 2 filters
                            // on.
                            Comm.CommandText = "UPDATE ProductSize SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE ID = " + lID.ToString();
                            Comm.ExecuteNonQuery();
                        }
                        catch (Exception Ex)
                        {
                            bIsData = false;
                            strException = Ex.Message;
                        }
                        // The DataSet row is changed only when its own UPDATE succeeded.
                        if (bIsData)
                        {
                            // The DataSet row is updated by hand so the grid shows the change
                            // without a new search.
                            dr = ProductSizeDataSet.Tables["ProductSize"].Rows[dtGProductSize.GetRow(dtGProductSize.SelectedItems[i].Position).RowIndex];
                            // For a row with ID 7 and login number 12, the row gets Status 1 and
                            // UONumber 12. Because Status is then not null,
                            // dtGProductSize_FormattingRow shows the label text and the cancel
                            // colours when the row is drawn again.
                            dr["Status"] = 1; dr["UONumber"] = lLoginONumber;
                            dr["Update Officer"] = lLoginONumber.ToString();
                            dr["Update Time"] = System.DateTime.Now;
                        }
                    }
                    if (bIsData)
                    {
                        // Trans is set to null after Commit, and column widths are refitted to the
                        // changed values.
                        Trans.Commit();
                        Trans = null;
                        this.dtGProductSize.AutoSizeColumns();
                    }
                    else
                    {
                        if (Trans != null)
                        {
                            Trans.Dispose();
                            Trans = null;
                        }
                    }

                    // The connection is closed before any message box appears, so it is not held
                    // open while the user reads the result.
                    Conn.Close();

                    this.Cursor = Cursors.Default;
                    if (bIsData)
                    {
                        MessageBox.Show("โปรแกรมได้ทำการ ยกเลิกข้อมูล เสร็จเรียบร้อยแล้ว.", "Cancel message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Only the message of the first failed UPDATE is shown, because the loop
                        // stops there.
                        MessageBox.Show(strException, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ ขนาด ที่ต้องการ ยกเลิก เป็นขนาดที่ไม่ใช้แล้ว ก่อนกดปุ่ม Cancel", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A double-click goes through EditProductSize, which checks the edit right and the
        /// selection itself.
        /// </summary>
        private void dtGProductSize_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            EditProductSize();
        }

        #endregion

        #region ContextMenuStrip

        private void ctCopy_Click(object sender, EventArgs e)
        {
            // Clipboard text goes through the hidden tbCopy box. This item is disabled on load
            // without the CopyGridDataToClipboard right.
            tbCopy.Text = dtGProductSize.GetClipString();
            // SelectAll followed by Copy places the whole text of tbCopy, which came from
            // GetClipString, on the clipboard.
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            // Adds each row position in turn. Rows already selected are added again.
            for (int i = 0; i < dtGProductSize.RowCount; i++)
            {
                // Each index is a grid row position, from 0 to RowCount minus 1.
                dtGProductSize.SelectedItems.Add(i);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// This container owns ctMenuStrip, so disposing it also releases the menu.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's components container when the form is disposed, then the form
        /// itself.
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
        /// Builds the controls and wires every handler used above, including Load, the KeyPress and
        /// Enter handlers, the button clicks, RowDoubleClick and FormattingRow. The grid has
        /// AllowEdit False and MultipleSelection, which the cancel loop and Select All Rows depend
        /// on. cbStatus is a DropDownList with no items until Load inserts them, and tbName accepts
        /// at most 99 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.dtGProductSize = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSize)).BeginInit();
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
            // dtGProductSize
            // 
            this.dtGProductSize.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProductSize.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProductSize.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGProductSize.AutoEdit = true;
            this.dtGProductSize.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSize.ContextMenuStrip = this.ctMenuStrip;
            this.dtGProductSize.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGProductSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtGProductSize.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGProductSize.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductSize.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSize.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductSize.GroupByBoxVisible = false;
            this.dtGProductSize.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGProductSize.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSize.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGProductSize.Location = new System.Drawing.Point(8, 90);
            this.dtGProductSize.Name = "dtGProductSize";
            this.dtGProductSize.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProductSize.Size = new System.Drawing.Size(760, 380);
            this.dtGProductSize.TabIndex = 6;
            this.dtGProductSize.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.dtGProductSize.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProductSize_RowDoubleClick);
            this.dtGProductSize.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProductSize_FormattingRow);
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
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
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
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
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
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(278, 23);
            this.label4.TabIndex = 5;
            this.label4.Text = "Product Size De&tail (รายการขนาดสินค้า)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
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
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Product Size &Name (ชื่อขนาดสินค้า)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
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
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(143, 472);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(142, 32);
            this.btEdit.TabIndex = 8;
            this.btEdit.Text = "&Edit (แก้ไขขนาด)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.BackColor = System.Drawing.Color.Transparent;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 472);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(133, 32);
            this.btAdd.TabIndex = 7;
            this.btAdd.Text = "&Add (เพิ่มขนาด)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Transparent;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(287, 472);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(164, 32);
            this.btDelete.TabIndex = 9;
            this.btDelete.Text = "Cance&l (ยกเลิกขนาด)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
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
            // fProductSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.ClientSize = new System.Drawing.Size(777, 516);
            this.Controls.Add(this.dtGProductSize);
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
            this.Name = "fProductSize";
            this.ShowInTaskbar = false;
            this.Text = "Product Size (ขนาดสินค้า)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fProductSize_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSize)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
