/*
 * Lists, searches, cancels and picks supplier rows held in SupplierDataSet and bound to the grid
 * dtGSupplier. Loading builds an empty, formatted grid. In select mode it then searches at once.
 * Each search rebuilds one SELECT from m_strSelectSupplier plus the filled boxes and status,
 * refills the same DataSet table and reformats the grid. Picking copies the current row into the
 * public fields and ends the dialog. Cancelling marks the selected rows in one transaction and
 * searches again. Adding and editing go to child dialogs that get this form, the login officer and
 * myClass.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// The supplier list (menu Data > Supplier, iMode 0) and the supplier picker of the buy, credit
    /// note, repair and report forms (iMode 1). Callers set myClass, lLoginONumber and iMode; after
    /// OK in picker mode they read sSupplierNumber, sName, sCredit, sDiscountP and m_lCurrencyID.
    /// Suppliers are added and edited one at a time through fSupplierAddEdit, added from an Excel
    /// file through fSupplierAddFromExcelFile, and cancelled (Status = 1) here.
    /// </summary>
    public partial class fSupplier : System.Windows.Forms.Form
    {
        /// <summary>
        /// 0 is the full list, 1 is the picker. Only iMode 1 makes OKClick copy a row and close.
        /// Load, ProcessCmdKey and RowDoubleClick treat every non-zero value as select mode.
        /// </summary>
        public int iMode = 0;
        /// <summary>
        /// Must be set before the form is shown, because Load reads its ConnectionString and access
        /// rights at once.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Written as UONumber when suppliers are cancelled, and passed to both child dialogs.
        /// </summary>
        public long lLoginONumber = 0;

        /// <summary>
        /// The chosen supplier, filled by SelectOneSupplier just before DialogResult becomes OK.
        /// </summary>
        public string sSupplierNumber = "";
        public string sName = "";
        public string sCredit = "";
        public string sDiscountP = "";
        public long m_lCurrencyID = 0;

        /// <summary>
        /// Filled in Load from the access rights and forced false offline. They decide which
        /// buttons show and whether Enter or a double click opens the editor.
        /// </summary>
        private bool m_bCanAddSupplier = false;
        private bool m_bCanEditSupplier = false;
        private bool m_bCanCancelSupplier = false;

        /// <summary>
        /// Holds one table, "Supplier", that the grid is bound to. Every fill clears it first, so
        /// it only ever has the rows of the last query.
        /// </summary>
        public DataSet SupplierDataSet = new DataSet();

        /// <summary>
        /// The supplier columns of the grid; the search adds its WHERE and ORDER BY after them.
        /// </summary>
        internal const string m_strSelectSupplier = "Supplier.SupplierNumber,RTRIM(Supplier.SupplierCode) AS 'SupplierCode',RTRIM(Supplier.Name) AS 'Name',RTRIM(Supplier.ContactName) AS 'ContactName',RTRIM(Supplier.Address) AS 'Address',RTRIM(Supplier.Tel) AS 'Tel',RTRIM(Supplier.Mobile) AS 'Mobile',RTRIM(Supplier.Fax) AS 'Fax',RTRIM(Supplier.TaxCode) AS 'TaxCode',Supplier.Credit,Supplier.POCreditMoney,Supplier.DiscountP,Supplier.CurrencyID,RTRIM(Currency.Name) AS 'CurrencyName',Supplier.AdvanceCN,Supplier.Status,RTRIM(COff.Name) AS 'COName',Supplier.CTime,RTRIM(UOff.Name) AS 'UOName',Supplier.UTime FROM Supplier LEFT OUTER JOIN Currency ON Supplier.CurrencyID = Currency.ID LEFT OUTER JOIN Officer COff ON Supplier.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Supplier.UONumber = UOff.OfficerNumber ";

        /// <summary>
        /// Nothing here reads myClass or iMode; the caller sets them after construction and Load
        /// uses them.
        /// </summary>
        public fSupplier()
        {
            InitializeComponent();
        }

        private void fSupplier_Load(object sender, EventArgs e)
        {
            // Each database step opens its own connection and closes it right after, so no
            // connection stays open between clicks.
            SqlConnection sqlConn = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlComm = sqlConn.CreateCommand();
            SqlDataAdapter sqlDA;

            // 0 adds no status condition, 1 lists suppliers in use (Status IS NULL), 2 the cancelled.
            cbStatus.Items.Insert(0, "- ไม่ระบุสถานะ -");
            cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");
            cbStatus.SelectedIndex = 1;

            // The three rights are looked up by name once per opening of the form, not on each
            // click.
            m_bCanAddSupplier = myClass.GetAccessLevelAllow("AddSupplier");
            m_bCanEditSupplier = myClass.GetAccessLevelAllow("EditSupplier");
            m_bCanCancelSupplier = myClass.GetAccessLevelAllow("CancelSupplier");
            // Offline, as in fCustomer, no supplier is added, edited or cancelled.
            if (myClass.m_bOffLineMode)
            {
                m_bCanAddSupplier = m_bCanEditSupplier = m_bCanCancelSupplier = false;
            }
            // The picker keeps to search and pick: its narrower window has room for those buttons only.
            btAdd.Visible = m_bCanAddSupplier && iMode == 0;
            btAddFromExcelFile.Visible = m_bCanAddSupplier && iMode == 0;
            btEdit.Visible = m_bCanEditSupplier && iMode == 0;
            btDelete.Visible = m_bCanCancelSupplier && iMode == 0;

            // The wait cursor covers the query; the connection close and cursor reset come after
            // the catch, so they run even when the query fails.
            this.Cursor = Cursors.WaitCursor;
            // TOP 1 and Rows.Clear load only the columns, so the grid opens empty and formatted.
            sqlComm.CommandText = "SELECT TOP 1 " + m_strSelectSupplier;
            try
            {
                sqlConn.Open();
                sqlDA = new SqlDataAdapter();
                sqlDA.SelectCommand = sqlComm;
                // Clear empties all rows of the DataSet but keeps the table's columns, so the
                // later Fill calls refill the same table.
                SupplierDataSet.Clear();
                sqlDA.Fill(SupplierDataSet, "Supplier");
                sqlDA.Dispose();
                // Rows.Clear keeps the columns that the TOP 1 row brought in, so ShowSupplier can
                // type-format and caption an empty grid.
                SupplierDataSet.Tables["Supplier"].Rows.Clear();
                ShowSupplier();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after both success and failure, because the catch only shows the message.
            sqlConn.Close();
            this.Cursor = Cursors.Default;

            if (iMode == 0)
            {
                this.Text = "Supplier (เจ้าหนี้, ผู้จำหน่าย)";
                // The list is a full working window, and the picker is sized to sit beside its
                // caller.
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // Select mode sits on the right 60% of the screen and lists the suppliers at once.
                int iW = Screen.PrimaryScreen.WorkingArea.Width;
                int iH = Screen.PrimaryScreen.WorkingArea.Height;
                this.Text = "Select Supplier (เลือกผู้จำหน่าย)";
                // For a working area 1920 wide: left = (int)(1920 * 0.4) = 768 and width = 1920 -
                // 768 = 1152, from y = 1 down the full height.
                this.SetBounds((int)(iW * 0.4), 1, iW - (int)(iW * 0.4), iH);
                btOK.Visible = true;
                // cbStatus already has index 1 here, so the picker opens with the suppliers in
                // use, ordered by name.
                btSearchClick();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key is read from the message's WParam. Escape closes the form whatever control
            // has focus, and returning true stops the key going any further.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                // Enter on the grid edits the current supplier in the list (with the edit right) and
                // picks it in select mode.
                if (dtGSupplier.Focused)
                {
                    // Any non-zero iMode picks; OKClick still only closes for mode 1.
                    if (iMode != 0)
                    {
                        OKClick();
                    }
                    else if (m_bCanEditSupplier)
                    {
                        EditSupplier();
                    }
                    // Enter on the grid is consumed even without the edit right, so it never
                    // reaches the grid or the form's default handling.
                    return true;
                }
            }
            // Enter outside the grid goes on, so the search boxes still get it in
            // tbSearch_KeyPress.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ShowSupplier()
        {
            // Rebinding to the same table after every fill, then retrieving the structure, is what
            // brings new columns and rows into the grid.
            dtGSupplier.SetDataBinding(SupplierDataSet, "Supplier");
            // RetrieveStructure rebuilds the columns, so format, hide and caption follow it.
            dtGSupplier.RetrieveStructure();
            // Formatting must come after RetrieveStructure, which replaces the grid columns this
            // method and the captions set.
            ChangeGridFormatSupplier();
            // CurrencyID stays in the row for SelectOneSupplier and EditSupplier, while
            // CurrencyName is the column that shows.
            dtGSupplier.RootTable.Columns["CurrencyID"].Visible = false;
            ChangeColumnCaptionSupplier();
            dtGSupplier.AutoSizeColumns();
            // Counts DataTable rows, so the label matches the last query, including 0 after the
            // empty load.
            lbNumberItems.Text = SupplierDataSet.Tables["Supplier"].Rows.Count.ToString() + " รายการ";
        }

        private void ChangeGridFormatSupplier()
        {
            // Goes by each column's .NET type from the DataTable, not by name, so any integer,
            // decimal or date column of the query is formatted this way.
            foreach (DataColumn cCol in SupplierDataSet.Tables["Supplier"].Columns)
            {
                Type dataType = cCol.DataType;
                if (dataType == typeof(short) || dataType == typeof(int) || dataType == typeof(long))
                {
                    // N0 shows whole numbers with group separators and no decimals, e.g. 12345 as
                    // "12,345", aligned right.
                    dtGSupplier.RootTable.Columns[cCol.ColumnName].FormatString = "N0";
                    dtGSupplier.RootTable.Columns[cCol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == typeof(decimal))
                {
                    // Money and percentage columns use the program-wide decimal places from
                    // myClass, so they match the other forms.
                    dtGSupplier.RootTable.Columns[cCol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSupplier.RootTable.Columns[cCol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == typeof(DateTime))
                {
                    // Day, full month name, year, then the time in parentheses: used for the
                    // creation and change times.
                    dtGSupplier.RootTable.Columns[cCol.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGSupplier.RootTable.Columns[cCol.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void ChangeColumnCaptionSupplier()
        {
            // Each key must match a column alias in m_strSelectSupplier; a renamed alias would
            // make the column lookup here fail.
            dtGSupplier.RootTable.Columns["SupplierNumber"].Caption = "ลำดับที่";
            dtGSupplier.RootTable.Columns["SupplierCode"].Caption = "รหัสผู้จำหน่าย";
            dtGSupplier.RootTable.Columns["Name"].Caption = "ชื่อผู้จำหน่าย";
            dtGSupplier.RootTable.Columns["ContactName"].Caption = "ชื่อผู้ติดต่อ";
            dtGSupplier.RootTable.Columns["Address"].Caption = "ที่อยู่";
            dtGSupplier.RootTable.Columns["Tel"].Caption = "โทรศัพท์";
            dtGSupplier.RootTable.Columns["Mobile"].Caption = "มือถือ";
            dtGSupplier.RootTable.Columns["Fax"].Caption = "แฟกซ์";
            dtGSupplier.RootTable.Columns["TaxCode"].Caption = "เลขประจำตัวผู้เสียภาษี";
            dtGSupplier.RootTable.Columns["Credit"].Caption = "Credit (วัน)";
            dtGSupplier.RootTable.Columns["POCreditMoney"].Caption = "วงเงินสั่งซื้อ";
            dtGSupplier.RootTable.Columns["DiscountP"].Caption = "ส่วนลด (%)";
            dtGSupplier.RootTable.Columns["CurrencyName"].Caption = "สกุลเงิน";
            dtGSupplier.RootTable.Columns["AdvanceCN"].Caption = "เงินชำระล่วงหน้า";
            dtGSupplier.RootTable.Columns["Status"].Caption = "สถานะ";
            dtGSupplier.RootTable.Columns["COName"].Caption = "ผู้สร้าง";
            dtGSupplier.RootTable.Columns["CTime"].Caption = "วันที่สร้าง";
            dtGSupplier.RootTable.Columns["UOName"].Caption = "ผู้แก้ไข";
            dtGSupplier.RootTable.Columns["UTime"].Caption = "วันที่แก้ไข";
        }

        private void MakeTrueValue()
        {
            // Only trailing spaces are cut. For example, "abc " searches "%abc%" and not "%abc %",
            // and a box of spaces becomes empty and adds no condition.
            tbSupplierCode.Text = tbSupplierCode.Text.TrimEnd();
            tbName.Text = tbName.Text.TrimEnd();
            tbContactName.Text = tbContactName.Text.TrimEnd();
            tbTel.Text = tbTel.Text.TrimEnd();
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            btSearchClick();
        }

        /// <summary>
        /// Lists the suppliers whose code, name, contact and telephone contain the texts typed
        /// (an empty box adds no condition) and whose status matches cbStatus, ordered by name.
        /// </summary>
        private void btSearchClick()
        {
            // Built fresh for each search, so parameters from an earlier search never carry over.
            SqlConnection SearchConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand SearchCommand = SearchConnection.CreateCommand();
            SqlDataAdapter SearchDataAdapter;
            string HeaderCommand = "";

            // Trimming first also trims the text shown in the boxes, so the user sees what was
            // searched.
            MakeTrueValue();
            this.Cursor = Cursors.WaitCursor;

            if (tbSupplierCode.Text != "")
            {
                // The AND is added only when a condition is already there. For Name "abc" with
                // status 1 this gives "Supplier.Name LIKE @Name AND Supplier.Status IS NULL" with
                // @Name = "%abc%".
                if (HeaderCommand != "") HeaderCommand += " AND ";
                HeaderCommand += "Supplier.SupplierCode LIKE @SupplierCode";
                // The typed text goes in as a parameter, not into the SQL text. A % or _ typed in
                // a box still works as a LIKE wildcard inside it.
                SearchCommand.Parameters.AddWithValue("@SupplierCode", "%" + tbSupplierCode.Text + "%");
            }
            if (tbName.Text != "")
            {
                if (HeaderCommand != "") HeaderCommand += " AND ";
                HeaderCommand += "Supplier.Name LIKE @Name";
                SearchCommand.Parameters.AddWithValue("@Name", "%" + tbName.Text + "%");
            }
            if (tbContactName.Text != "")
            {
                if (HeaderCommand != "") HeaderCommand += " AND ";
                HeaderCommand += "Supplier.ContactName LIKE @ContactName";
                SearchCommand.Parameters.AddWithValue("@ContactName", "%" + tbContactName.Text + "%");
            }
            if (tbTel.Text != "")
            {
                if (HeaderCommand != "") HeaderCommand += " AND ";
                HeaderCommand += "Supplier.Tel LIKE @Tel";
                SearchCommand.Parameters.AddWithValue("@Tel", "%" + tbTel.Text + "%");
            }
            // Index 0 adds nothing here, so it lists both in-use and cancelled suppliers.
            if (cbStatus.SelectedIndex == 1)
            {
                if (HeaderCommand != "") HeaderCommand += " AND ";
                HeaderCommand += "Supplier.Status IS NULL";
            }
            else if (cbStatus.SelectedIndex == 2)
            {
                if (HeaderCommand != "") HeaderCommand += " AND ";
                HeaderCommand += "Supplier.Status = 1";
            }

            // m_strSelectSupplier ends after its joins, so WHERE and ORDER BY are appended right
            // after it.
            SearchCommand.CommandText = "SELECT " + m_strSelectSupplier;
            if (HeaderCommand != "")
            {
                SearchCommand.CommandText += " WHERE " + HeaderCommand;
            }
            SearchCommand.CommandText += " ORDER BY Supplier.Name ASC";

            try
            {
                SearchConnection.Open();
                SearchDataAdapter = new SqlDataAdapter();
                SearchDataAdapter.SelectCommand = SearchCommand;
                // Without this Clear, each Fill would add its rows to those of the last search.
                SupplierDataSet.Clear();
                SearchDataAdapter.Fill(SupplierDataSet, "Supplier");
                SearchDataAdapter.Dispose();
                ShowSupplier();
                // Moves to the first row so Enter or OK in the picker has a current row straight
                // after a search.
                dtGSupplier.MoveTo(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SearchConnection.Close();
            this.Cursor = Cursors.Default;
        }

        private void tbSearch_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Shared by the four search boxes: rejected characters are dropped and Enter searches,
        /// then moves to the grid in select mode.
        /// </summary>
        private void tbSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // CheckString decides which typed characters are kept; a rejected one is marked
            // handled and never reaches the box.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)Keys.Enter)
            {
                btSearchClick();
                // In the picker, focus moves to the grid only when the search found rows, so the
                // next Enter goes to ProcessCmdKey and picks that row.
                if (iMode != 0 && dtGSupplier.RowCount > 0)
                {
                    dtGSupplier.Focus();
                }
            }
        }

        private void dtGSupplier_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Group, header and total rows have no DataTable row behind them, so only record rows
            // are checked.
            if (e.Row.RowType == RowType.Record)
            {
                // Any non-null Status marks a cancelled supplier.
                if (!SupplierDataSet.Tables["Supplier"].Rows[e.Row.RowIndex].IsNull("Status"))
                {
                    e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = myClass.ColorCancelFore;
                    fsFormat.BackColor = myClass.ColorCancelBack;
                    // The whole row takes the cancel colours from myClass, so cancelled rows look
                    // the same here as in the other lists.
                    e.Row.RowStyle = fsFormat;
                }
            }
        }

        private void dtGSupplier_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // A double click matches Enter on the grid: it picks in the picker and edits in the
            // list when the edit right is held.
            if (iMode != 0)
            {
                OKClick();
            }
            else if (m_bCanEditSupplier)
            {
                EditSupplier();
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        private void OKClick()
        {
            // Both a row count and a current row are needed, so after a search with no result OK
            // gives the warning instead of reading a row.
            if (dtGSupplier.RowCount > 0 && dtGSupplier.Row >= 0)
            {
                // In any other non-zero mode a valid row leaves the form open and sets nothing.
                if (iMode == 1)
                {
                    SelectOneSupplier();
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกผู้จำหน่าย ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies the current row into the public fields, then sets DialogResult to OK, which
        /// closes the modal form for the caller to read them.
        /// </summary>
        private void SelectOneSupplier()
        {
            // Reads the current row, not the selection; with several rows selected, only the row
            // under the cursor is returned.
            GridEXRow theRow = dtGSupplier.GetRow(dtGSupplier.Row);
            // Number and credit go out as text of the whole value, and the currency as its ID,
            // e.g. SupplierNumber 42 gives "42".
            sSupplierNumber = Convert.ToInt32(theRow.Cells["SupplierNumber"].Value).ToString();
            sName = Convert.ToString(theRow.Cells["Name"].Value).TrimEnd();
            sCredit = Convert.ToInt32(theRow.Cells["Credit"].Value).ToString();
            // Formatted with the program's decimal places. If that format gives two places, a
            // discount of 5 is returned as "5.00".
            sDiscountP = Convert.ToDecimal(theRow.Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            m_lCurrencyID = Convert.ToInt32(theRow.Cells["CurrencyID"].Value);
            // Setting DialogResult on a form shown with ShowDialog hides it and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancels the selected suppliers rather than deleting them (they may stand on bills): sets
        /// Status = 1 with the officer and time, all in one transaction.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            // Works on the selected items, so several suppliers can be cancelled with one click.
            if (dtGSupplier.SelectedItems.Count == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการ ผู้จำหน่าย ที่ต้องการ ยกเลิก ก่อนกดปุ่ม Cancel", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The default button is No, so an Enter on the question does not cancel anything.
            if (MessageBox.Show("คุณต้องการ ยกเลิกรายการผู้จำหน่าย ที่ได้เลือกไว้\nเป็นผู้จำหน่ายที่ไม่ใช้แล้ว ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            // Stays null until BeginTransaction succeeds, so the catch disposes a transaction only
            // when one was started.
            SqlTransaction MyTransaction = null;
            bool bComplete = true;
            string strErrorMessage = "";

            this.Cursor = Cursors.WaitCursor;
            try
            {
                MyConnection.Open();
                MyTransaction = MyConnection.BeginTransaction();
                MyCommand.Transaction = MyTransaction;
                // The row is kept and only marked: Status 1, the officer who did it, and the
                // server time from GetDate().
                MyCommand.CommandText = "UPDATE Supplier SET Status = 1,UONumber = @UONumber,UTime = GetDate() WHERE SupplierNumber = @SupplierNumber";
                for (int i = 0; i < dtGSupplier.SelectedItems.Count; i++)
                {
                    // The same command runs once per row, so the parameters are cleared and added
                    // again each time. Three selected suppliers make three UPDATEs under one
                    // Commit.
                    MyCommand.Parameters.Clear();
                    MyCommand.Parameters.AddWithValue("@UONumber", lLoginONumber);
                    // Position turns each selected item into its grid row, where the supplier
                    // number is read.
                    MyCommand.Parameters.AddWithValue("@SupplierNumber", Convert.ToInt32(dtGSupplier.GetRow(dtGSupplier.SelectedItems[i].Position).Cells["SupplierNumber"].Value));
                    MyCommand.ExecuteNonQuery();
                }
                MyTransaction.Commit();
                // Cleared after Commit, so the transaction is not disposed in the catch after it
                // has committed.
                MyTransaction = null;
            }
            catch (Exception ex)
            {
                // Disposing the uncommitted transaction rolls back every row of this batch.
                bComplete = false;
                strErrorMessage = ex.Message;
                if (MyTransaction != null)
                {
                    MyTransaction.Dispose();
                }
            }
            // Closed whether the batch committed or failed, before any message is shown.
            MyConnection.Close();
            this.Cursor = Cursors.Default;

            if (bComplete)
            {
                // A new search brings the list up to date. With the default status filter, the
                // cancelled suppliers drop out of it.
                btSearchClick();
                MessageBox.Show("โปรแกรมได้ทำการ ยกเลิกข้อมูล เสร็จเรียบร้อยแล้ว.", "Cancel message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            fSupplierAddEdit f = new fSupplierAddEdit();
            // Mode 0 opens the dialog empty, for a new supplier. The dialog gets this form as
            // fParent and the login officer.
            f.iMode = 0;
            f.fParent = this;
            f.lLoginONumber = lLoginONumber;
            f.myClass = myClass;
            f.ShowDialog();
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            EditSupplier();
        }

        /// <summary>
        /// Opens fSupplierAddEdit in mode 1, filled from the one selected supplier, as
        /// fCustomer.EditCustomer does; a multi-selection gets a message.
        /// </summary>
        private void EditSupplier()
        {
            // Exactly one selected row is needed, so both none and several get the message.
            if (dtGSupplier.SelectedItems.Count != 1)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus goes back to the grid only if it has rows to choose from.
                if (dtGSupplier.RowCount > 0) dtGSupplier.Focus();
                return;
            }
            GridEXRow theRow = dtGSupplier.GetRow(dtGSupplier.Row);
            fSupplierAddEdit f = new fSupplierAddEdit();
            f.iMode = 1;
            f.fParent = this;
            f.lLoginONumber = lLoginONumber;
            f.myClass = myClass;
            // The editor gets the cancel right as well, with this form's offline override already
            // applied.
            f.m_bCanCancelSupplier = m_bCanCancelSupplier;
            // The boxes are filled from the grid row with the same conversions as the picker.
            // Money and discount use the program's decimal places.
            f.lbSupplierNumber.Text = Convert.ToInt32(theRow.Cells["SupplierNumber"].Value).ToString();
            f.tbSupplierCode.Text = Convert.ToString(theRow.Cells["SupplierCode"].Value);
            f.tbName.Text = Convert.ToString(theRow.Cells["Name"].Value);
            f.tbContactName.Text = Convert.ToString(theRow.Cells["ContactName"].Value);
            f.tbAddress.Text = Convert.ToString(theRow.Cells["Address"].Value);
            f.tbTel.Text = Convert.ToString(theRow.Cells["Tel"].Value);
            f.tbMobile.Text = Convert.ToString(theRow.Cells["Mobile"].Value);
            f.tbFax.Text = Convert.ToString(theRow.Cells["Fax"].Value);
            f.tbTaxCode.Text = Convert.ToString(theRow.Cells["TaxCode"].Value);
            f.tbCredit.Text = Convert.ToInt32(theRow.Cells["Credit"].Value).ToString();
            f.tbPOCreditMoney.Text = Convert.ToDecimal(theRow.Cells["POCreditMoney"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            f.tbDiscountP.Text = Convert.ToDecimal(theRow.Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            f.m_lCurrencyID = Convert.ToInt32(theRow.Cells["CurrencyID"].Value);
            // The check box is ticked for a cancelled supplier, read from Status in the DataTable
            // as the row colouring does.
            f.cbStatus.Checked = !SupplierDataSet.Tables["Supplier"].Rows[theRow.RowIndex].IsNull("Status");
            f.ShowDialog();
        }

        private void btAddFromExcelFile_Click(object sender, EventArgs e)
        {
            // The Excel import gets the same parent form, officer and myClass as the
            // single-supplier dialog.
            fSupplierAddFromExcelFile f = new fSupplierAddFromExcelFile();
            f.fParent = this;
            f.lLoginONumber = lLoginONumber;
            f.myClass = myClass;
            f.ShowDialog();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so a picker caller gets Cancel and none of the
            // public fields are filled.
            this.Close();
        }
    }
}
