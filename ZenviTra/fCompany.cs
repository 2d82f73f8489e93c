/*
 * Shows the companies stored in the Company table in a Janus GridEX grid, with filters for name
 * and status. Load binds the grid to an empty table that takes its columns from a TOP 1 query, and
 * it shows or hides the buttons according to the user's access rights. Search refills the shared
 * CompanyDataSet and then runs the format and caption steps again after the grid structure is
 * rebuilt. While rows are drawn, the -1/0/1 setting codes are turned into text, and rows with a
 * non-null Status get the cancel colours. Add and Edit open fCompanyAddEdit in mode 0 or mode 1.
 * Cancel sets Status to 1 on the server for each selected row and then updates the local rows to
 * match.
 */
namespace ZenviTra
{
    using System;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;
    using System.Text;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;

    /// <summary>
    /// Lists the companies the business trades as. It searches by name and status, shows tax and
    /// bill-number settings as text, and lets permitted users add, edit or cancel companies.
    /// </summary>
    public class fCompany : Form
    {
        /// <summary>
        /// Must be set before the form loads; Load reads the connection string and access levels
        /// from it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// The officer number of the logged-in user. It is written to UONumber on cancel and passed
        /// to the add/edit form.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Holds one table, "Company", which Load, btSearch_Click, FormattingRow, EditCompany and
        /// btDelete_Click all share. FormattingRow, EditCompany and btDelete_Click reach its rows
        /// through the grid's RowIndex, so the table has to stay in the same row order as the grid
        /// bound to it.
        /// </summary>
        public DataSet CompanyDataSet = new DataSet();

        /// <summary>
        /// Holds the same text that FormattingRow writes into the Status cell of a cancelled row.
        /// </summary>
        public string strStatus = "ไม่ใช้แล้ว";

        //AccessLevel
        private bool m_bCanAddCompany = false;
        /// <summary>
        /// All three rights start as false and are only set in Load from myClass. Edit and Cancel
        /// share a single right, so both buttons appear or disappear together.
        /// </summary>
        private bool m_bCanEditCancelCompany = false;
        private bool m_bCanCopyGridDataToClipboard = false;

        private TextBox tbCopy;
        /// <summary>
        /// Is bound to the Company table and allows multiple selection. btDelete_Click acts on
        /// every selected row, while EditCompany needs exactly one selected row.
        /// </summary>
        public GridEX dtGCompany;
        private ContextMenuStrip ctMenuStrip;
        /// <summary>
        /// Load disables this menu item when the user lacks the copy right.
        /// </summary>
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        private Label label5;
        private ComboBox cbStatus;
        private Button btAdd;
        private Label label4;
        private Button btDelete;
        private TextBox tbName;
        private Label label2;
        /// <summary>
        /// Shows the row count followed by a Thai word. Load and Search rewrite it. Cancel leaves
        /// it as it is, because cancelled rows stay in the table.
        /// </summary>
        public Label lbNumberItems;
        private Button btEdit;
        private Button btCancel;
        private Button btSearch;
        public Label lbPayDetail;
        private System.ComponentModel.IContainer components = null;
        public Label label1;

        /// <summary>
        /// Only builds the controls. Loading waits for the Load event, and by then myClass must
        /// already be assigned.
        /// </summary>
        public fCompany()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// b_Return starts as true, and only the catch below sets it to false. So the structure
        /// query always runs, and the check at the end only reports a failure in the query or in
        /// the grid setup.
        /// </summary>
        private void fCompany_Load(object sender, EventArgs e)
        {
            // Each handler makes its own connection from myClass.ConnectionString and closes it
            // before returning.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataAdapter myDataAdapter;

            bool b_Return = true;
            string strErrorMessage = "";

            // The wait cursor stays on through the query and grid setup, and it is reset only
            // after the connection closes.
            this.Cursor = Cursors.WaitCursor;
            myConnection.Open();

            // These three items must keep this order, because btSearch reads SelectedIndex 1 as
            // "in use only" and 2 as "no longer used only"; index 0 adds no status filter.
            this.cbStatus.Items.Insert(0, "ดูทั้งที่ใช้อยู่และไม่ได้ใช้แล้ว");
            this.cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
            this.cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");

            // The default view shows only companies still in use.
            this.cbStatus.SelectedIndex = 1;

            // Buttons the user has no right to use are hidden as well as disabled.
            this.m_bCanAddCompany = myClass.GetAccessLevelAllow("AddCompany");
            this.m_bCanEditCancelCompany = myClass.GetAccessLevelAllow("EditCancelCompany");

            //CopyGridDataToClipboard
            this.m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            // Without this right, the Copy item in the grid menu is disabled.
            if (this.m_bCanCopyGridDataToClipboard == false)
            {
                ctCopy.Enabled = false;
            }

            if (this.m_bCanAddCompany == true)
            {
                btAdd.Enabled = true;
                btAdd.Visible = true;
            }
            else
            {
                btAdd.Enabled = false;
                btAdd.Visible = false;
            }

            if (this.m_bCanEditCancelCompany == true)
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

            // b_Return is still true at this point, so this block always runs.
            if (b_Return == true)
            {
                // Uses the same column list and joins as btSearch_Click, so the empty table
                // already has the columns that later searches fill. Both LEFT OUTER JOINs keep
                // companies whose creator or updater number has no Officer row; the name columns
                // are then null.
                myCommand.CommandText = "SELECT TOP 1 Company.ID"
                    + ",RTRIM(Company.Name) AS 'Name'"
                    + ",RTRIM(Company.RDBranchName) AS 'RDBranchName'"
                    + ",RTRIM(Company.Tel) AS 'Tel'"
                    + ",RTRIM(Company.Fax) AS 'Fax'"
                    + ",RTRIM(Company.TaxCode) AS 'TaxCode'"
                    + ",RTRIM(Company.Address) AS 'Address'"
                    + ",RTRIM(Company.CountryOfOrigin) AS 'CountryOfOrigin'"
                    + ",Company.SellHaveTax,Company.SellVatType,Company.SellAutoRunBillNumber,Company.SellBillNoteAutoRunBillNumber,Company.Status"
                    + ",RTRIM(COff.Name) AS 'COName'"
                    + ",Company.CTime"
                    + ",RTRIM(UOff.Name) AS 'UOName'"
                    + ",Company.UTime"

                    + " FROM Company LEFT OUTER JOIN Officer COff ON Company.CONumber = COff.OfficerNumber"
                    + " LEFT OUTER JOIN Officer UOff ON Company.UONumber = UOff.OfficerNumber ";

                try
                {
                    myDataAdapter = new SqlDataAdapter();
                    myDataAdapter.SelectCommand = myCommand;

                    // Clear removes rows but keeps any columns already built. The first Fill
                    // creates the "Company" table and its columns from the query result.
                    this.CompanyDataSet.Clear();
                    myDataAdapter.Fill(this.CompanyDataSet, "Company");
                    myDataAdapter.Dispose();

                    // The TOP 1 query above only gives the table its columns; clearing the rows
                    // leaves the grid empty with full structure until Search is pressed, so the
                    // count label starts at 0.
                    this.CompanyDataSet.Tables["Company"].Rows.Clear();

                    // Uses the same order as btSearch_Click: bind, retrieve the structure, then
                    // format and caption the columns.
                    this.dtGCompany.SetDataBinding(this.CompanyDataSet, "Company");
                    this.dtGCompany.RetrieveStructure();

                    this.ChangeGridFormatCompany();
                    this.SetColumnColorCompany();
                    this.HideGridColumnCompany();
                    this.ChangeColumnCaptionCompany();
                    // The grid's ColumnAutoSizeMode is DataWithHeaders, so with no rows the column
                    // widths follow the captions.
                    this.dtGCompany.AutoSizeColumns();

                    this.lbNumberItems.Text = this.CompanyDataSet.Tables["Company"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception err)
                {
                    b_Return = false;
                    strErrorMessage = err.Message;
                }
            }

            // Runs after a failure too, because the catch does not return.
            myConnection.Close();
            this.Cursor = Cursors.Default;

            // If loading fails, the error is shown and the form closes.
            this.WindowState = FormWindowState.Maximized;

            if (b_Return == false)
            {
                System.Windows.Forms.MessageBox.Show(strErrorMessage, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // Closing from inside Load ends the form before the user can use the empty grid.
                this.Close();
            }
        }

        /// <summary>
        /// Compares the message's WParam, which carries the virtual key code without modifiers,
        /// instead of keyData. So Escape or Enter still match while Shift, Ctrl or Alt is held.
        /// Returning true marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form wherever focus is.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)//Escape key
            {
                this.Close();
                return true;
            }

            // Enter opens the edit form only while the grid has focus. Elsewhere the key goes on
            // to the base handler, so the KeyPress handlers still see it.
            if (msg.WParam.ToInt32() == (int)Keys.Enter)//Enter key
            {
                if (this.dtGCompany.Focused == true)
                {
                    this.EditCompany();
                    return true;
                }
            }

            // Every other key, and Enter outside the grid, follows normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sets the display format from each column's data type, so it has to run again each time
        /// the grid structure is rebuilt.
        /// </summary>
        private void ChangeGridFormatCompany()
        {//เกณฑ์แปลงรูปแบบการแสดงผลของคอลัมภ์

            Type myColumnType;
            string strColumnName = "";

            // Walks the DataTable columns and looks up the grid column of the same name. So
            // RetrieveStructure must already have made a grid column for every table column.
            // Columns of other types, such as strings, keep the grid's default format and
            // alignment.
            foreach (DataColumn myDataColumn in this.CompanyDataSet.Tables["Company"].Columns)
            {
                myColumnType = myDataColumn.DataType;
                strColumnName = myDataColumn.ColumnName;

                if ((myColumnType == Type.GetType("System.Int16"))
                    || (myColumnType == Type.GetType("System.Int32"))
                    || (myColumnType == Type.GetType("System.Int64")))
                {
                    // Whole numbers show with thousand separators and no decimals. Only the three
                    // flag columns listed below are centred; other integer columns are
                    // right-aligned.
                    this.dtGCompany.RootTable.Columns[myDataColumn.ColumnName].FormatString = "N0";
                    // Example: with N0, a value of 1234 shows as 1,234, with the separator
                    // depending on the current culture. The three named flag columns are centred,
                    // but they still get N0 when their type is an integer.
                    if ((strColumnName == "SellHaveTax")
                        || (strColumnName == "SellVatType")
                        || (strColumnName == "SellAutoRunBillNumber")
                        )
                    {
                        this.dtGCompany.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                    }
                    else
                    {
                        this.dtGCompany.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                    }
                }
                else if (myColumnType == Type.GetType("System.Decimal"))
                {
                    // The format for decimal columns comes from myClass, so every form that uses
                    // this helper shows decimals the same way.
                    this.dtGCompany.RootTable.Columns[myDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtGCompany.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (myColumnType == Type.GetType("System.DateTime"))
                {
                    // Shows the day, full month name, year, and 24-hour time in brackets.
                    this.dtGCompany.RootTable.Columns[myDataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    // Example: a CTime of 14:05:09 on the 3rd of a month shows as "03 <month name>
                    // <year> (14:05:09)".
                    this.dtGCompany.RootTable.Columns[myDataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// The body is empty. It is called in the same sequence as the other grid steps, so colour
        /// settings added here would be applied again after each structure rebuild.
        /// </summary>
        private void SetColumnColorCompany()
        {
        }

        /// <summary>
        /// The body is empty, and it is called after the format step and before the captions are
        /// set. Hiding columns here would therefore survive each RetrieveStructure.
        /// </summary>
        private void HideGridColumnCompany()
        {
        }

        /// <summary>
        /// The column names here must match the aliases in the SELECT lists; a missing name fails
        /// when it is looked up.
        /// </summary>
        private void ChangeColumnCaptionCompany()
        {
            // ID and Status are not listed, so those columns keep their column names as captions.
            this.dtGCompany.RootTable.Columns["Name"].Caption = "ชื่อบริษัท";
            this.dtGCompany.RootTable.Columns["RDBranchName"].Caption = "ชื่อสาขาตามกรมสรรพากร";
            this.dtGCompany.RootTable.Columns["Address"].Caption = "ที่อยู่";
            this.dtGCompany.RootTable.Columns["Tel"].Caption = "เบอร์โทรศัพท์";
            this.dtGCompany.RootTable.Columns["Fax"].Caption = "เบอร์โทรสาร";
            this.dtGCompany.RootTable.Columns["TaxCode"].Caption = "เลขผู้เสียภาษี";
            this.dtGCompany.RootTable.Columns["CountryOfOrigin"].Caption = "Country of Origin (แหล่งกำเนิดสินค้า)";
            this.dtGCompany.RootTable.Columns["SellHaveTax"].Caption = "ภาษีขาย";
            this.dtGCompany.RootTable.Columns["SellVatType"].Caption = "ประเภทภาษีขาย";
            this.dtGCompany.RootTable.Columns["SellAutoRunBillNumber"].Caption = "สร้างเลขที่ใบกำกับใบขายแบบอัตโนมัติ";
            this.dtGCompany.RootTable.Columns["SellBillNoteAutoRunBillNumber"].Caption = "สร้างเลขที่ใบกำกับใบวางบิลแบบอัตโนมัติ";
            this.dtGCompany.RootTable.Columns["COName"].Caption = "Create Officer";
            this.dtGCompany.RootTable.Columns["CTime"].Caption = "Create Time";
            this.dtGCompany.RootTable.Columns["UOName"].Caption = "Update Officer";
            this.dtGCompany.RootTable.Columns["UTime"].Caption = "Update Time";

        }

        /// <summary>
        /// Opens the shared add/edit form in add mode. The list is not reloaded here.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            // A new add/edit form is made on each click, so no values carry over from an earlier
            // add or edit.
            fCompanyAddEdit newFCompanyAddEdit = new fCompanyAddEdit();
            newFCompanyAddEdit.fParent = this;
            newFCompanyAddEdit.iMode = 0; //Add
            newFCompanyAddEdit.lLoginONumber = this.lLoginONumber;
            newFCompanyAddEdit.myClass = myClass;
            // ShowDialog is modal, so this list cannot be used until the add/edit form closes.
            newFCompanyAddEdit.ShowDialog();
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            // Parameters are added to this same command while the conditions are built, so
            // CommandText has to be set on it and not on a new command.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataAdapter myDataAdapter;
            string strWhere = "";

            this.Cursor = Cursors.WaitCursor;
            strWhere = "";

            // An empty name adds no condition. Each condition after the first is joined with AND.
            if (this.tbName.Text != "")
            {
                if (strWhere != "")
                {
                    strWhere = strWhere + " AND ";
                }

                // The name is passed as a parameter and wrapped in % on the server, so it matches
                // anywhere in the name. A % or _ typed by the user also acts as a wildcard.
                strWhere = strWhere + "Company.Name LIKE N'%' + @Name + N'%'";
                myCommand.Parameters.AddWithValue("@Name", this.tbName.Text);
            }

            // Index 0 adds no status condition, so both in-use and cancelled companies come back.
            if (this.cbStatus.SelectedIndex == 1)
            {
                if (strWhere != "") { strWhere = strWhere + " AND "; }
                strWhere = strWhere + "Company.Status IS NULL";
            }
            else if (this.cbStatus.SelectedIndex == 2)
            {
                if (strWhere != "") { strWhere = strWhere + " AND "; }
                // Index 2 matches only Status = 1, while FormattingRow styles any non-null Status
                // as cancelled.
                strWhere = strWhere + "Company.Status = 1";//=True
            }

            myCommand.CommandText = "SELECT Company.ID"
                + ",RTRIM(Company.Name) AS 'Name'"
                + ",RTRIM(Company.RDBranchName) AS 'RDBranchName'"
                + ",RTRIM(Company.Tel) AS 'Tel'"
                + ",RTRIM(Company.Fax) AS 'Fax'"
                + ",RTRIM(Company.TaxCode) AS 'TaxCode'"
                + ",RTRIM(Company.Address) AS 'Address'"
                + ",RTRIM(Company.CountryOfOrigin) AS 'CountryOfOrigin'"
                + ",Company.SellHaveTax,Company.SellVatType,Company.SellAutoRunBillNumber,Company.SellBillNoteAutoRunBillNumber,Company.Status"
                + ",RTRIM(COff.Name) AS 'COName'"
                + ",Company.CTime"
                + ",RTRIM(UOff.Name) AS 'UOName'"
                + ",Company.UTime"

                + " FROM Company LEFT OUTER JOIN Officer COff ON Company.CONumber = COff.OfficerNumber"
                + " LEFT OUTER JOIN Officer UOff ON Company.UONumber = UOff.OfficerNumber ";

            // Example: the name "Tra" with status index 1 gives WHERE Company.Name LIKE N'%' +
            // @Name + N'%' AND Company.Status IS NULL. With an empty name and index 0, no WHERE
            // clause is added at all.
            if (strWhere != "")
            {
                myCommand.CommandText = myCommand.CommandText + " WHERE " + strWhere;
            }

            // Rows come back in ID order. The grid, the DataTable and RowIndex lookups all start
            // from this order.
            myCommand.CommandText = myCommand.CommandText + " ORDER BY Company.ID ASC";

            // Unlike in Load, Open is inside the try here, so a connection failure is shown in the
            // message box instead of leaving the handler.
            try
            {
                myConnection.Open();
                myDataAdapter = new SqlDataAdapter();
                myDataAdapter.SelectCommand = myCommand;

                // Clear keeps the columns from earlier fills, and Fill then adds the new rows into
                // the same "Company" table.
                this.CompanyDataSet.Clear();
                myDataAdapter.Fill(this.CompanyDataSet, "Company");
                myDataAdapter.Dispose();

                // RetrieveStructure rebuilds the grid columns, so the format, colour, hide and
                // caption steps must run after it, or their settings are lost.
                this.dtGCompany.SetDataBinding(this.CompanyDataSet, "Company");
                this.dtGCompany.RetrieveStructure();

                this.ChangeGridFormatCompany();
                this.SetColumnColorCompany();
                this.HideGridColumnCompany();
                this.ChangeColumnCaptionCompany();

                this.dtGCompany.AutoSizeColumns();

                this.lbNumberItems.Text = this.CompanyDataSet.Tables["Company"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception err)
            {
                // If Fill fails after Clear, the table stays bound but empty, and the count label
                // keeps its old text.
                System.Windows.Forms.MessageBox.Show(err.Message, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            // Runs after an error as well, so the cursor is always restored.
            myConnection.Close();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs for each row the grid draws. Setting a cell's Text changes only what is shown; the
        /// cell Value that EditCompany and btDelete_Click read stays the stored number.
        /// </summary>
        private void dtGCompany_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Only data rows are formatted; group and other row types are skipped.
            if (e.Row.RowType == RowType.Record)
            {
                long l_Status = 0;

                long lSellHaveTax = -1;
                long lSellVatType = -1;
                long lSellAutoRunBillNumber = -1;
                long lSellBillNoteAutoRunBillNumber = -1;

                // Each setting is expected to be -1 (not set), 0 or 1. Any other value keeps the
                // grid's own text for that cell.
                lSellHaveTax = System.Convert.ToInt32(e.Row.Cells["SellHaveTax"].Value);
                lSellVatType = System.Convert.ToInt32(e.Row.Cells["SellVatType"].Value);
                lSellAutoRunBillNumber = System.Convert.ToInt32(e.Row.Cells["SellAutoRunBillNumber"].Value);
                lSellBillNoteAutoRunBillNumber = System.Convert.ToInt32(e.Row.Cells["SellBillNoteAutoRunBillNumber"].Value);

                if (lSellHaveTax == -1)
                {
                    e.Row.Cells["SellHaveTax"].Text = "- ไม่กำหนด -";
                }
                else if (lSellHaveTax == 0)
                {
                    e.Row.Cells["SellHaveTax"].Text = "ยกเว้นภาษี";
                }
                else if (lSellHaveTax == 1)
                {
                    e.Row.Cells["SellHaveTax"].Text = "คิดภาษี";
                }

                if (lSellVatType == -1)
                {
                    e.Row.Cells["SellVatType"].Text = "- ไม่กำหนด -";
                }
                else if (lSellVatType == 0)
                {
                    e.Row.Cells["SellVatType"].Text = "แยกนอก";
                }
                else if (lSellVatType == 1)
                {
                    e.Row.Cells["SellVatType"].Text = "รวมใน";
                }

                if (lSellAutoRunBillNumber == -1)
                {
                    e.Row.Cells["SellAutoRunBillNumber"].Text = "- ไม่กำหนด -";
                }
                else if (lSellAutoRunBillNumber == 0)
                {
                    e.Row.Cells["SellAutoRunBillNumber"].Text = "ป้อนเลขที่ใบกำกับใบขายเอง";
                }
                else if (lSellAutoRunBillNumber == 1)
                {
                    e.Row.Cells["SellAutoRunBillNumber"].Text = "สร้างเลขที่ใบกำกับใบขายแบบอัตโนมัติ";
                }

                if (lSellBillNoteAutoRunBillNumber == -1)
                {
                    e.Row.Cells["SellBillNoteAutoRunBillNumber"].Text = "- ไม่กำหนด -";
                }
                else if (lSellBillNoteAutoRunBillNumber == 0)
                {
                    e.Row.Cells["SellBillNoteAutoRunBillNumber"].Text = "ป้อนเลขที่ใบกำกับใบวางบิลเอง";
                }
                else if (lSellBillNoteAutoRunBillNumber == 1)
                {
                    e.Row.Cells["SellBillNoteAutoRunBillNumber"].Text = "สร้างเลขที่ใบกำกับใบวางบิลแบบอัตโนมัติ";
                }

                // A null Status means the company is in use; any non-null value is shown as no
                // longer used. Search filters with the same rule, and Cancel writes 1.
                if (this.CompanyDataSet.Tables["Company"].Rows[e.Row.RowIndex].IsNull("Status") == true)
                {
                    l_Status = 0;
                }
                else
                {
                    l_Status = 1;
                    e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
                }

                // Cancelled rows take the shared cancel colours, so they stay visible but stand
                // apart after a search or a Cancel.
                if (l_Status == 1)
                {
                    // A new style object is made for each cancelled row. In-use rows keep the
                    // grid's normal and alternating colours.
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = this.myClass.ColorCancelFore;
                    myStyle.BackColor = this.myClass.ColorCancelBack;
                    e.Row.RowStyle = myStyle;
                }
            }
        }

        /// <summary>
        /// Selecting the whole text when the box gets focus lets the next typed name replace the
        /// previous search.
        /// </summary>
        private void tbName_Enter(object sender, EventArgs e)
        {
            this.tbName.SelectAll();
        }

        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters that CheckString rejects are dropped before they reach the box.
            if (this.myClass.CheckString(e.KeyChar) == false)
            {
                // Setting Handled stops the grid-independent text box from receiving the
                // character.
                e.Handled = true;
            }

            // Enter moves between the name box and the status list. Searching is started only from
            // the Search button or its shortcut.
            if (e.KeyChar == '\r')
            {
                this.cbStatus.Focus();
            }
        }

        /// <summary>
        /// Enter here returns focus to the name box, so Enter moves back and forth between the two
        /// filter controls.
        /// </summary>
        private void cbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.tbName.Focus();
            }
        }

        /// <summary>
        /// The Edit button, a double-click on a row and Enter in the grid all reach EditCompany.
        /// </summary>
        private void btEdit_Click(object sender, EventArgs e)
        {
            this.EditCompany();
        }

        /// <summary>
        /// Copies the current row into a new fCompanyAddEdit before ShowDialog, so its controls
        /// already hold the company's values when it appears. Nothing after ShowDialog refreshes
        /// this grid.
        /// </summary>
        private void EditCompany()
        {
            // Needs exactly one selected row. The fields are then read from the grid's current
            // row.
            if (this.dtGCompany.SelectedItems.Count == 1)
            {
                fCompanyAddEdit newFCompanyAddEdit = new fCompanyAddEdit();
                newFCompanyAddEdit.fParent = this;
                newFCompanyAddEdit.lLoginONumber = this.lLoginONumber;
                newFCompanyAddEdit.myClass = myClass;

                // dtGCompany.Row is the current row position, and GetRow turns it into the row
                // whose cells are read. The ID is shown as text in a label on the edit form.
                newFCompanyAddEdit.lbID.Text = System.Convert.ToInt32(this.dtGCompany.GetRow(this.dtGCompany.Row).Cells["ID"].Value).ToString();
                // Convert.ToString turns a DBNull cell into an empty string, so a null text column
                // opens as an empty box. TrimEnd repeats the RTRIM done in the query.
                newFCompanyAddEdit.tbName.Text = System.Convert.ToString(this.dtGCompany.GetRow(this.dtGCompany.Row).Cells["Name"].Value).TrimEnd();

                newFCompanyAddEdit.tbRDBranchName.Text = System.Convert.ToString(this.dtGCompany.GetRow(this.dtGCompany.Row).Cells["RDBranchName"].Value).TrimEnd();
                newFCompanyAddEdit.tbAddress.Text = System.Convert.ToString(this.dtGCompany.GetRow(this.dtGCompany.Row).Cells["Address"].Value).TrimEnd();
                newFCompanyAddEdit.tbTel.Text = System.Convert.ToString(this.dtGCompany.GetRow(this.dtGCompany.Row).Cells["Tel"].Value).TrimEnd();
                newFCompanyAddEdit.tbFax.Text = System.Convert.ToString(this.dtGCompany.GetRow(this.dtGCompany.Row).Cells["Fax"].Value).TrimEnd();
                newFCompanyAddEdit.tbTaxCode.Text = System.Convert.ToString(this.dtGCompany.GetRow(this.dtGCompany.Row).Cells["TaxCode"].Value).TrimEnd();
                newFCompanyAddEdit.tbCountryOfOrigin.Text = System.Convert.ToString(this.dtGCompany.GetRow(this.dtGCompany.Row).Cells["CountryOfOrigin"].Value).TrimEnd();

                // The edit form's combo items are ordered for -1, 0 and 1, so each stored value is
                // shifted by one. For example, SellVatType 1 selects index 2 and -1 selects index
                // 0.
                newFCompanyAddEdit.cbSellHaveTax.SelectedIndex = System.Convert.ToInt32(this.dtGCompany.GetRow(this.dtGCompany.Row).Cells["SellHaveTax"].Value) + 1;
                newFCompanyAddEdit.cbSellVatType.SelectedIndex = System.Convert.ToInt32(this.dtGCompany.GetRow(this.dtGCompany.Row).Cells["SellVatType"].Value) + 1;
                newFCompanyAddEdit.cbSellAutoRunBillNumber.SelectedIndex = System.Convert.ToInt32(this.dtGCompany.GetRow(this.dtGCompany.Row).Cells["SellAutoRunBillNumber"].Value) + 1;
                newFCompanyAddEdit.cbSellBillNoteAutoRunBillNumber.SelectedIndex = System.Convert.ToInt32(this.dtGCompany.GetRow(this.dtGCompany.Row).Cells["SellBillNoteAutoRunBillNumber"].Value) + 1;

                // A non-null Status opens the company with the "no longer used" box ticked.
                if (this.CompanyDataSet.Tables["Company"].Rows[this.dtGCompany.GetRow(this.dtGCompany.Row).RowIndex].IsNull("Status") == false)
                {
                    newFCompanyAddEdit.cbStatus.Checked = true;
                }

                // Mode 1 opens the shared add/edit form for editing; btAdd uses mode 0.
                newFCompanyAddEdit.iMode = 1; //Edit
                newFCompanyAddEdit.ShowDialog();
            }
            else
            {
                // Shown both when no row is selected and when more than one row is selected.
                System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Gives a double-click the same effect as the Edit button.
        /// </summary>
        private void dtGCompany_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            this.EditCompany();
        }

        /// <summary>
        /// Cancels all selected companies over one open connection, using one UPDATE for each row.
        /// This button is shown only to users with the EditCancelCompany right.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            // Turns true after the first successful update and is never reset, so one success is
            // enough for the final message.
            bool b_Delete = false;

            int index = 0;
            if (dtGCompany.SelectedItems.Count > 0)
            {
                // The default answer is No, so pressing Enter on the prompt does not cancel
                // anything.
                if (System.Windows.Forms.MessageBox.Show("คุณต้องการยกเลิกรายการ บริษัท ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    bool l_Return;

                    SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand myCommand = myConnection.CreateCommand();

                    long lID = 0;
                    string myName = "";

                    this.Cursor = Cursors.WaitCursor;
                    myConnection.Open();

                    // Walks the selection from last to first. A failure on one company is reported
                    // by name, and the loop goes on to the rest.
                    for (index = (dtGCompany.SelectedItems.Count - 1); index >= 0; index--)
                    {
                        // SelectedItems[index].Position is the grid position of the selected row,
                        // and GetRow gives the row whose ID and Name are read.
                        lID = System.Convert.ToInt32(this.dtGCompany.GetRow(this.dtGCompany.SelectedItems[index].Position).Cells["ID"].Value);
                        myName = System.Convert.ToString(this.dtGCompany.GetRow(this.dtGCompany.SelectedItems[index].Position).Cells["Name"].Value).TrimEnd();

                        // Cancel is a soft delete: the row is kept, Status becomes 1, and the
                        // updater and the server time are recorded.
                        myCommand.CommandText = "UPDATE Company SET Status = 1,UONumber = " + this.lLoginONumber.ToString()
                            + ",UTime = GetDate() WHERE ID = " + lID.ToString();//=True

                        // Reset on every pass, so a failure on one company does not mark the later
                        // ones as failed.
                        l_Return = true;
                        try
                        {
                            int i = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                            // The exception's details are dropped; only the company name is
                            // reported.
                            l_Return = false;
                        }

                        if (l_Return == false)
                        {
                            System.Windows.Forms.MessageBox.Show("ไม่สามารถยกเลิกรายการ บริษัท ชื่อ " + myName + " ได้!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // The local rows are updated in place instead of searching again, so
                            // the grid keeps its current rows and redraws them with the cancel
                            // style.
                            this.CompanyDataSet.Tables["Company"].Rows[this.dtGCompany.GetRow(this.dtGCompany.SelectedItems[index].Position).RowIndex]["Status"] = 1;
                            this.CompanyDataSet.Tables["Company"].Rows[this.dtGCompany.GetRow(this.dtGCompany.SelectedItems[index].Position).RowIndex]["UOName"] = this.lLoginONumber.ToString();
                            this.CompanyDataSet.Tables["Company"].Rows[this.dtGCompany.GetRow(this.dtGCompany.SelectedItems[index].Position).RowIndex]["UTime"] = System.DateTime.Now;
                            b_Delete = true;
                        }
                    }

                    myConnection.Close();
                    this.Cursor = Cursors.Default;

                    // The success message appears only if at least one company was cancelled.
                    if (b_Delete == true)
                    {
                        // Re-sizes the columns, because the cancelled rows' cell text has changed.
                        this.dtGCompany.AutoSizeColumns();
                        System.Windows.Forms.MessageBox.Show("โปรแกรมได้ทำการ ยกเลิก บริษัท เสร็จเรียบร้อยแล้ว.", "Delete message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                // Shown when no row is selected, and no database work is done.
                System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการ บริษัท ที่ต้องการยกเลิก ก่อนกดปุ่ม Cancel", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Also marks the form's DialogResult as Cancel, since the button's DialogResult is set to
        /// that in InitializeComponent.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// components holds the context menu strip, so disposing the form also disposes that menu.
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
        /// Creates and lays out the controls, loads lbPayDetail's text from the form's resources,
        /// and attaches the Load, grid, key and button handlers. The control names set here must
        /// match the fields declared above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZenviTra.fCompany));
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.dtGCompany = new Janus.Windows.GridEX.GridEX();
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
            this.btCancel = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.lbPayDetail = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCompany)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(726, 7);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 12;
            this.tbCopy.Visible = false;
            // 
            // dtGCompany
            // 
            this.dtGCompany.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dtGCompany.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGCompany.AutoEdit = true;
            this.dtGCompany.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCompany.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeaders;
            this.dtGCompany.ContextMenuStrip = this.ctMenuStrip;
            this.dtGCompany.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGCompany.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGCompany.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCompany.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCompany.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCompany.GroupByBoxVisible = false;
            this.dtGCompany.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGCompany.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCompany.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGCompany.Location = new System.Drawing.Point(8, 90);
            this.dtGCompany.Name = "dtGCompany";
            this.dtGCompany.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGCompany.Size = new System.Drawing.Size(757, 269);
            this.dtGCompany.TabIndex = 6;
            this.dtGCompany.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGCompany.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGCompany_RowDoubleClick);
            this.dtGCompany.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGCompany_FormattingRow);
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
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(262, 7);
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
            this.cbStatus.Location = new System.Drawing.Point(262, 31);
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
            this.label4.Size = new System.Drawing.Size(192, 23);
            this.label4.TabIndex = 5;
            this.label4.Text = "Company De&tail (รายการ บริษัท)";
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
            this.label2.Text = "Company &Name (ชื่อบริษัท)";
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
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 360);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(140, 32);
            this.btAdd.TabIndex = 7;
            this.btAdd.Text = "&Add (เพิ่มบริษัท)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Lavender;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(299, 360);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(162, 32);
            this.btDelete.TabIndex = 9;
            this.btDelete.Text = "Cance&l (ยกเลิกบริษัท)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(662, 472);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.Lavender;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(154, 360);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(139, 32);
            this.btEdit.TabIndex = 8;
            this.btEdit.Text = "&Edit (แก้ไขบริษัท)";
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
            this.btSearch.Location = new System.Drawing.Point(621, 360);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(143, 32);
            this.btSearch.TabIndex = 10;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // lbPayDetail
            // 
            this.lbPayDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPayDetail.BackColor = System.Drawing.Color.PaleTurquoise;
            this.lbPayDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPayDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPayDetail.ForeColor = System.Drawing.Color.Black;
            this.lbPayDetail.Location = new System.Drawing.Point(8, 405);
            this.lbPayDetail.Name = "lbPayDetail";
            this.lbPayDetail.Size = new System.Drawing.Size(756, 63);
            this.lbPayDetail.TabIndex = 13;
            this.lbPayDetail.Text = resources.GetString("lbPayDetail.Text");
            this.lbPayDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Wheat;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(8, 469);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(648, 35);
            this.label1.TabIndex = 14;
            this.label1.Text = "ในกรณีที่คุณต้องการทำใบ PO, ใบซื้อ, ใบเสนอราคา, ใบลดหนี้, ใบวางบิล, ใบสำคัญอื่นๆ ให้ใช้เป็น" +
                "แบบ 1 สาขา 1 กิจการจะดีกว่า เพราะสามารถแยก Stock คงเหลือของแต่ละกิจการได้";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 516);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbPayDetail);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.dtGCompany);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.btEdit);
            this.Name = "fCompany";
            this.ShowInTaskbar = false;
            this.Text = "Company (บริษัท)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fCompany_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGCompany)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
