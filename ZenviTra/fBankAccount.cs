/*
 * Shows bank accounts from SQL Server in a Janus grid, filtered by account number, name, bank,
 * type and status. Load fills the three filter combos, applies the user's rights to the buttons
 * and binds an empty grid so its columns can be formatted before any search. SearchClick then
 * rebuilds the WHERE clause from the filters and refills BankAccountDataSet, while FormattingRow
 * turns stored codes into text and colours retired rows. Editing and adding hand off to
 * fBankAccountAddEdit, and retiring writes Status to the database and mirrors it in the local
 * table. Load has to run before SearchClick, because the bank combo's data source and its
 * placeholder row are created there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;

namespace ZenviTra
{
	/// <summary>
	/// Bank account list and picker. With iMode 0 it manages accounts according to the user's
	/// access rights. With any other iMode it opens as a picker and hands back the chosen row
	/// through the m_ fields.
	/// </summary>
	public class fBankAccount : System.Windows.Forms.Form
	{
        /// <summary>
        /// Written into UONumber when accounts are retired, and passed on to the add/edit form.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Load and ProcessCmdKey treat every non-zero value as picker mode. fBankAccount_Shown
        /// focuses the grid only when the value is 1.
        /// </summary>
        public int iMode = 0;
        public string strStatus = "ไม่ใช้แล้ว";
        /// <summary>
        /// Must be set before the form loads. Load uses it at once for the connection string, the
        /// account type names and the access rights.
        /// </summary>
        public MyClass myClass = null;
        /// <summary>
        /// Holds the "BFI" table that cbBFI is bound to. Load inserts a placeholder row at index 0
        /// of that table.
        /// </summary>
        public DataSet BFIDataSet = new DataSet();
        /// <summary>
        /// The "BankAccount" table here is what the grid is bound to. FormattingRow,
        /// EditBankAccount and btDelete_Click index its Rows by the grid's RowIndex, so the two
        /// must stay in the same order.
        /// </summary>
        public DataSet BankAccountDataSet = new DataSet();
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// การันตีว่า ชื่อ สถาบันการเงิน ต้องไม่ซ้ำกันในดาต้าเบส
        /// </summary>
        public const string tBFIName = "ไม่ระบุสถาบันการเงิน";
        /// <summary>
        /// The m_ fields are outputs of the picker, filled only by OKClick just before DialogResult
        /// becomes OK.
        /// </summary>
        public long m_lAccountID = 0;
        public long m_lBFINumber = 0;
        public string m_strBFIName = "";
        public string m_strBFIBranchName = "";
        public string m_strAccountNumber = "";
        public string m_strAccountName = "";
        /// <summary>
        /// -1 = ไม่ระบุประเภทบัญชี, 0 = ออมทรัพย์, 1 = กระแสรายวัน
        /// </summary>
        public int m_iAccountType = -1;
        /// <summary>
        /// All three rights default to false and are read from myClass only in Load. One right,
        /// EditCancelBankAccount, gates both editing and retiring.
        /// </summary>
        private bool m_bCanAddBankAccount = false;
        private bool m_bCanEditCancelBankAccount = false;
        private bool m_bCanCopyGridDataToClipboard = false;

  

        /// <summary>
        /// Hidden and disabled in InitializeComponent. Its only use is as the route to the
        /// clipboard in ctCopy_Click.
        /// </summary>
        private TextBox tbCopy;
        /// <summary>
        /// Allows multiple selection. Every search rebinds it and rebuilds its columns.
        /// </summary>
        public GridEX dtGBankAccount;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        private Label label5;
        private ComboBox cbStatus;
        private Button btDelete;
        private Button btAdd;
        private Label label4;
        private TextBox tbAccountNumber;
        private Button btOK;
        private Label label2;
        private Button btPrint;
        private Button btCancel;
        private Button btEdit;
        /// <summary>
        /// Shows the row count followed by the item word, for example "3 รายการ" after a search
        /// that returns three rows.
        /// </summary>
        public Label lbNumberItems;
        private Button btSearch;
        private Label label1;
        private TextBox tbAccountName;
        private Label label3;
        private ComboBox cbBFI;
        private Label label6;
        private ComboBox cbAccountType;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds only the controls. Data is loaded in Load, so the caller can set myClass, iMode,
		/// lLoginONumber and m_iAccountType after construction and before showing the form.
		/// </summary>
		public fBankAccount()
		{
			InitializeComponent();
        }
        //================================================================================ Load
        private void fBankAccount_Load(object sender, System.EventArgs e)
        {
            // Load uses one connection and one command for both of its queries, reassigning
            // CommandText between them.
            SqlConnection n_sqlConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand n_sqlCommand = n_sqlConnection.CreateCommand();
            bool bOK = true;
            string tMessage = "";

            //==== AccountType
            cbAccountType.Items.Add("ไม่ระบุประเภทบัญชี");
            // Entry i of m_strBankAccountType lands at combo index i + 1, because index 0 is
            // already taken.
            for (int i = 0; i < myClass.m_strBankAccountType.Length; i++)
            {
                cbAccountType.Items.Add(myClass.m_strBankAccountType[i]);
            }
            // Combo index 0 is the "unspecified" entry added above, so index = m_iAccountType + 1;
            // for example -1 gives 0 and 1 gives 2. m_strBankAccountType must hold at least
            // m_iAccountType + 1 entries.
            cbAccountType.SelectedIndex = m_iAccountType + 1;

            // The wait cursor stays until the connection is closed near the end of Load.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The connection is opened once here. Each Fill below runs on this open connection,
            // and it stays open until after the picker's search.
            n_sqlConnection.Open();


            // SearchClick reads these positions as 0 = no status filter, 1 = Status IS NULL, 2 =
            // Status = 1. Keep the order in step with it.
            cbStatus.Items.Insert(0, "ดูทั้งที่ใช้อยู่และไม่ได้ใช้แล้ว");
            cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");
            // The list opens showing only accounts still in use.
            cbStatus.SelectedIndex = 1;

            //==== AccessLevel
            m_bCanAddBankAccount = myClass.GetAccessLevelAllow("AddBankAccount");
            m_bCanEditCancelBankAccount = myClass.GetAccessLevelAllow("EditCancelBankAccount");
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            // Hiding the grid's copy item is the only place the clipboard right is enforced.
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }

            // Buttons without the right are hidden as well as disabled, so the user does not see
            // them at all.
            if (m_bCanAddBankAccount)
            {
                btAdd.Enabled = true;
                btAdd.Visible = true;
            }
            else
            {
                btAdd.Enabled = false;
                btAdd.Visible = false;
            }
            // One flag drives both Edit and Cancel (retire), so they always appear or disappear
            // together.
            if (m_bCanEditCancelBankAccount)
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

            // bOK chains the loading steps: each runs only if the previous one succeeded. On failure
            // the message is shown and the form closes after the connection and cursor are
            // restored.
            if (bOK == true)
            {
                try
                {
                    // Only banks whose Status is NULL are offered, with trimmed names in ascending
                    // order. The placeholder is inserted after sorting, so it stays first.
                    n_sqlCommand.CommandText = "SELECT BFI.BFINumber,RTRIM(BFI.Name) AS 'Name' "
                                            + "FROM BFI "
                                            + "WHERE BFI.Status IS NULL ORDER BY BFI.Name ASC ";
                    SqlDataAdapter n_sqlDataAdapter = new SqlDataAdapter();
                    n_sqlDataAdapter.SelectCommand = n_sqlCommand;
                    // Clear empties earlier rows so Fill does not append to them.
                    BFIDataSet.Clear();
                    n_sqlDataAdapter.Fill(BFIDataSet, "BFI");
                    n_sqlDataAdapter.Dispose();
                    // A row with BFINumber 0 is put at index 0 so that SearchClick can treat
                    // SelectedIndex 0 as "any bank". tBFIName must not match a real bank name.
                    DataRow n_rowNew = BFIDataSet.Tables["BFI"].NewRow();
                    n_rowNew["BFINumber"] = 0;
                    n_rowNew["Name"] = tBFIName;
                    BFIDataSet.Tables["BFI"].Rows.InsertAt(n_rowNew, 0);
                    // With ValueMember set to BFINumber, SelectedValue yields the bank number that
                    // SearchClick places in its filter.
                    cbBFI.ValueMember = "BFINumber";
                    cbBFI.DisplayMember = "Name";
                    cbBFI.DataSource = BFIDataSet.Tables["BFI"];
                    // Starting on the placeholder means no bank filter until the user picks one.
                    cbBFI.SelectedIndex = 0;
                }
                catch (Exception e3)
                {
                    // The message is kept for the error box, and the schema step below is skipped.
                    bOK = false;
                    tMessage = e3.Message;
                }
            }
            if (bOK == true)
            {
                // TOP 1 followed by Rows.Clear only loads the column schema, so the grid can be
                // built and formatted while still empty. The column list must match SearchClick's
                // query, or the formatting, hiding and caption steps will look up columns that do
                // not exist.
                n_sqlCommand.CommandText = "SELECT TOP 1 BankAccount.ID,BankAccount.BFINumber,RTRIM(BFI.Name) AS 'BFIName',"
                                        + "RTRIM(BankAccount.BFIBranchName) AS 'BFIBranchName',RTRIM(BankAccount.AccountNumber) AS 'AccountNumber',"
                                        + "RTRIM(BankAccount.AccountName) AS 'AccountName',BankAccount.AccountType,BankAccount.Status,"
                                        + "RTRIM(COff.Name) AS 'COName',BankAccount.CTime,"
                                        + "RTRIM(UOff.Name) AS 'UOName',BankAccount.UTime "
                                        + "FROM BankAccount "
                                        + "LEFT OUTER JOIN BFI ON BankAccount.BFINumber = BFI.BFINumber "
                                        + "LEFT OUTER JOIN Officer COff ON BankAccount.CONumber = COff.OfficerNumber "
                                        + "LEFT OUTER JOIN Officer UOff ON BankAccount.UONumber = UOff.OfficerNumber ";
                try
                {
                    SqlDataAdapter n_sqlDataAdapter = new SqlDataAdapter();
                    n_sqlDataAdapter.SelectCommand = n_sqlCommand;
                    BankAccountDataSet.Clear();
                    n_sqlDataAdapter.Fill(BankAccountDataSet, "BankAccount");
                    n_sqlDataAdapter.Dispose();
                    BankAccountDataSet.Tables["BankAccount"].Rows.Clear();
                    // RetrieveStructure rebuilds the grid columns, so the format, hide and caption
                    // steps must come after it.
                    dtGBankAccount.SetDataBinding(BankAccountDataSet, "BankAccount");
                    dtGBankAccount.RetrieveStructure();
                    ChangeGridFormatBankAccount();
                    SetColumnColorBankAccount();
                    HideGridColumnBankAccount();
                    ChangeColumnCaptionBankAccount();
                    dtGBankAccount.AutoSizeColumns();
                    // Always shows 0 here, because the rows were cleared above.
                    lbNumberItems.Text = BankAccountDataSet.Tables["BankAccount"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception e4)
                {
                    bOK = false;
                    tMessage = e4.Message;
                }
            }
            // Picker mode takes the right 60% of the working area at full height; a 1920-pixel
            // width gives left 768 and width 1152. The search then runs at once so rows are ready
            // to pick.
            if (iMode != 0)
            {
                // WorkingArea is the primary screen minus the taskbar, so the picker does not
                // cover it.
                int wWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                int wHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                this.Text = "Select Bank Account ( เลือกบัญชีธนาคาร )";
                this.SetBounds((int)(wWidth * 0.40), 1, wWidth - (int)(wWidth * 0.40), wHeight);
                // The designer keeps OK hidden, so it appears only in picker mode.
                btOK.Visible = true;
                // The search runs with the defaults set above: in-use accounts, any bank, and the
                // type that m_iAccountType preselected. For example, a caller that sets
                // m_iAccountType to 0 gets combo index 1 and the filter "BankAccount.AccountType =
                // 0".
                SearchClick();
            }
            // SearchClick used its own connection, so this one can be closed only after it.
            n_sqlConnection.Close();
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // Only the manage mode is maximized, so the picker keeps the bounds set above.
            if (iMode == 0)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            if (bOK == false)
            {
                // The text shown is the message of the first step that failed.
                System.Windows.Forms.MessageBox.Show(tMessage, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.Close();
            }
        }
        //================================================================================ ProcessCmdKey
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // The key code is read from WParam rather than keyData, so modifier keys held with
            // Escape or Enter are not told apart.
            if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
            {
                // Escape closes in both modes. A modal picker closed this way returns without
                // setting the m_ fields, since only OKClick fills them.
                Close();
                return true;
            }
            if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Enter)
            {
                // Enter is taken over only while the grid has focus. Elsewhere it passes on so the
                // KeyPress handlers can move focus from field to field.
                if (dtGBankAccount.Focused == true)
                {
                    if (iMode == 0)
                    {
                        // In manage mode without the edit right, Enter on the grid is still
                        // consumed and does nothing.
                        if (m_bCanEditCancelBankAccount == true)
                        {
                            EditBankAccount();
                        }
                    }
                    else
                    {
                        OKClick();
                    }
                    return true;
                }
            }
            // Every other key, and Enter outside the grid, gets the default handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        //================================================================================ Grid BankAccount
        private void ChangeGridFormatBankAccount()
        {
            //==== รูปแบบของช่องตัวเลข
            Type wType;
            // Walks the DataTable's columns and looks up grid columns with the same name, which
            // RetrieveStructure has just created.
            foreach (DataColumn n_dataColumn in BankAccountDataSet.Tables["BankAccount"].Columns)
            {
                wType = n_dataColumn.DataType;
                // Integer columns show with thousands separators, for example 1234 as "1,234".
                // Columns of other types keep the grid's default format.
                if (wType == System.Type.GetType("System.Int16") || wType == System.Type.GetType("System.Int32") || wType == System.Type.GetType("System.Int64"))
                {
                    dtGBankAccount.RootTable.Columns[n_dataColumn.ColumnName].FormatString = "N0";
                    dtGBankAccount.RootTable.Columns[n_dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (wType == System.Type.GetType("System.Decimal"))
                {
                    // The number of decimal places comes from myClass, not from the column.
                    dtGBankAccount.RootTable.Columns[n_dataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGBankAccount.RootTable.Columns[n_dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (wType == System.Type.GetType("System.DateTime"))
                {
                    // Dates show the day, full month name and four-digit year, then the 24-hour
                    // time in brackets.
                    dtGBankAccount.RootTable.Columns[n_dataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGBankAccount.RootTable.Columns[n_dataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }
        private void SetColumnColorBankAccount()
        {
        }
        private void HideGridColumnBankAccount()
        {
            //==== วางบรรทัดนี้ไว้ หลัง ChangeGridFormat
            dtGBankAccount.RootTable.Columns["BFINumber"].Visible = false;
        }
        private void ChangeColumnCaptionBankAccount()
        {
            // ID and Status get no caption here, so their headers show the column names.
            dtGBankAccount.RootTable.Columns["BFIName"].Caption = "ชื่อ สถาบันการเงิน";
            dtGBankAccount.RootTable.Columns["BFIBranchName"].Caption = "สาขา สถาบันการเงิน";
            dtGBankAccount.RootTable.Columns["AccountNumber"].Caption = "เลขที่บัญชี";
            dtGBankAccount.RootTable.Columns["AccountName"].Caption = "ชื่อบัญชี";
            dtGBankAccount.RootTable.Columns["AccountType"].Caption = "ประเภทบัญชี";
            dtGBankAccount.RootTable.Columns["COName"].Caption = "Create Officer";
            dtGBankAccount.RootTable.Columns["CTime"].Caption = "Create Time";
            dtGBankAccount.RootTable.Columns["UOName"].Caption = "Update Officer";
            dtGBankAccount.RootTable.Columns["UTime"].Caption = "Update Time";
        }

        //================================================================================ ControlKeyGotFocus
        private void tbAccountNumber_Enter(object sender, System.EventArgs e)
        {
            // Selecting all on entry lets new typing replace the old filter text.
            tbAccountNumber.SelectAll();
        }

        //================================================================================ ControlKeyPress
        private void tbAccountNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // A rejected character is dropped, but Enter is checked separately so it still moves
            // focus. Enter cycles account number, account name, bank, account type, status, then
            // back to account number.
            if (myClass.CheckString(e.KeyChar) == false) // อักขระพิเศษที่อนุญาตให้ใส่ได้
            {
                // myClass.CheckString decides which characters are allowed, and the rest are
                // swallowed.
                e.Handled = true;
            }
            if (e.KeyChar == (char)Keys.Enter)
            {
                tbAccountName.Focus();
            }
        }
        private void tbAccountName_Enter(object sender, System.EventArgs e)
        {
            tbAccountName.SelectAll();
        }
        private void tbAccountName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false) // อักขระพิเศษที่อนุญาตให้ใส่ได้
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbBFI.Focus();
            }
        }
        private void cbBFI_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter moves on from the bank combo to the account type combo.
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbAccountType.Focus();
            }
        }
        private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Status is the last field, so Enter wraps back to the account number.
                tbAccountNumber.Focus();
            }
        }
        //================================================================================ Button
        private void btAdd_Click(object sender, System.EventArgs e)
        {
            // fParent gives the add form a reference back to this list. No new search runs here
            // after the dialog closes.
            fBankAccountAddEdit f = new fBankAccountAddEdit();
            f.fParent = this;
            // Mode 0 opens the form for adding. EditBankAccount opens it with mode 1.
            f.iMode = 0;
            f.lLoginONumber = lLoginONumber;
            f.myClass = myClass;
            f.ShowDialog();
        }
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            // The same search path runs at picker start-up.
            SearchClick();
        }

        private void SearchClick()
        {
            // Each search makes its own connection, which is opened inside the try.
            SqlConnection n_sqlConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand n_sqlCommand = n_sqlConnection.CreateCommand();
            string tWhere = "";
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Each condition adds " AND " only when tWhere already holds one. For example, name
            // "abc" with status index 1 gives "BankAccount.AccountName LIKE N'%' + @AccountName +
            // N'%' AND BankAccount.Status IS NULL".
            tWhere = "";
            // Text filters are passed as parameters and matched anywhere in the field through the
            // LIKE wrapping. Empty boxes add no condition.
            if (tbAccountName.Text != "")
            {
                if (tWhere != "")
                {
                    tWhere += " AND ";
                }
                tWhere += "BankAccount.AccountName LIKE N'%' + @AccountName + N'%'";
                n_sqlCommand.Parameters.AddWithValue("@AccountName", tbAccountName.Text);
            }
            if (tbAccountNumber.Text != "")
            {
                if (tWhere != "")
                {
                    tWhere += " AND ";
                }
                tWhere += "BankAccount.AccountNumber LIKE N'%' + @AccountNumber + N'%'";
                n_sqlCommand.Parameters.AddWithValue("@AccountNumber", tbAccountNumber.Text);
            }
            // Index 0 is the placeholder row from Load, so it adds no bank condition.
            if (cbBFI.SelectedIndex != 0)
            {
                if (tWhere != "")
                {
                    tWhere += " AND ";
                }
                // SelectedValue is the BFINumber of the chosen bank row; index 0 is the "any bank"
                // row.
                tWhere += "BankAccount.BFINumber = " + cbBFI.SelectedValue;
            }
            // Index 0 is "unspecified", which adds no type condition.
            if (cbAccountType.SelectedIndex != 0)
            {
                if (tWhere != "")
                {
                    tWhere += " AND ";
                }
                // This maps the combo index back to the stored type; for example index 2 gives
                // AccountType 1.
                tWhere += "BankAccount.AccountType = " + (cbAccountType.SelectedIndex - 1).ToString();
            }
            // Status index 0 adds nothing, so both in-use and retired accounts are listed.
            if (cbStatus.SelectedIndex == 1)
            {
                if (tWhere != "")
                {
                    tWhere += " AND ";
                }
                tWhere += "BankAccount.Status IS NULL";
            }
            else if (cbStatus.SelectedIndex == 2)
            {
                if (tWhere != "")
                {
                    tWhere += " AND ";
                }
                tWhere += "BankAccount.Status = 1";
            }

            // Same column list as the schema query in Load; keep the two identical.
            n_sqlCommand.CommandText = "SELECT BankAccount.ID,BankAccount.BFINumber,RTRIM(BFI.Name) AS 'BFIName',"
                                    + "RTRIM(BankAccount.BFIBranchName) AS 'BFIBranchName',RTRIM(BankAccount.AccountNumber) AS 'AccountNumber',"
                                    + "RTRIM(BankAccount.AccountName) AS 'AccountName',BankAccount.AccountType,BankAccount.Status,"
                                    + "RTRIM(COff.Name) AS 'COName',BankAccount.CTime,"
                                    + "RTRIM(UOff.Name) AS 'UOName',BankAccount.UTime "
                                    + "FROM BankAccount "
                                    + "LEFT OUTER JOIN BFI ON BankAccount.BFINumber = BFI.BFINumber "
                                    + "LEFT OUTER JOIN Officer COff ON BankAccount.CONumber = COff.OfficerNumber "
                                    + "LEFT OUTER JOIN Officer UOff ON BankAccount.UONumber = UOff.OfficerNumber ";
            // With no conditions, every account is returned.
            if (tWhere != "")
            {
                n_sqlCommand.CommandText += " WHERE " + tWhere;
            }
            // The extra sort keys give a fixed order when account names repeat.
            n_sqlCommand.CommandText += " ORDER BY BankAccount.AccountName ASC, BankAccount.BFINumber ASC, BankAccount.AccountNumber ASC";

            try
            {
                n_sqlConnection.Open();
                SqlDataAdapter n_sqlDataAdapter = new SqlDataAdapter();
                n_sqlDataAdapter.SelectCommand = n_sqlCommand;
                // Clearing first replaces the old rows instead of adding to them.
                BankAccountDataSet.Clear();
                n_sqlDataAdapter.Fill(BankAccountDataSet, "BankAccount");
                n_sqlDataAdapter.Dispose();

                // Rebinding and RetrieveStructure rebuild the columns, so all the formatting steps
                // after them must run again on each search.
                dtGBankAccount.SetDataBinding(BankAccountDataSet, "BankAccount");
                dtGBankAccount.RetrieveStructure();
                ChangeGridFormatBankAccount();
                SetColumnColorBankAccount();
                HideGridColumnBankAccount();
                ChangeColumnCaptionBankAccount();
                dtGBankAccount.AutoSizeColumns();
                lbNumberItems.Text = BankAccountDataSet.Tables["BankAccount"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception e2)
            {
                // The error is shown, and the method still closes the connection and restores the
                // cursor.
                System.Windows.Forms.MessageBox.Show(e2.Message, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            // Calling Close on a SqlConnection that never opened does not throw.
            n_sqlConnection.Close();

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// The grid raises this for each row it formats, and only the display text and style
        /// change. The table values stay the same.
        /// </summary>
        private void dtGBankAccount_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Only data rows are handled, so group and other row kinds keep their default look.
            if (e.Row.RowType == RowType.Record)
            {
                long wBankAccountStatus = 0;
                int wBankAccountAccountTypeOld = 0;

                // The stored AccountType is read before the cell's text is replaced further down.
                wBankAccountAccountTypeOld = System.Convert.ToInt32(e.Row.Cells["AccountType"].Value);
                // The status is read from the DataTable by grid row index, which relies on the
                // grid row order matching the table row order. A null Status means the account is
                // in use.
                if (BankAccountDataSet.Tables["BankAccount"].Rows[e.Row.RowIndex].IsNull("Status") == true) // null = ใช้อยู่
                {
                    wBankAccountStatus = 0;
                }
                else
                {
                    wBankAccountStatus = 1;
                    // Only retired rows get status text; rows in use leave the cell blank.
                    e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
                }
                // The stored AccountType is used as an index into m_strBankAccountType to show its
                // name.
                e.Row.Cells["AccountType"].Text = myClass.m_strBankAccountType[wBankAccountAccountTypeOld];

                if (wBankAccountStatus == 1)
                {
                    // A new style is made for each retired row, with its colours taken from
                    // myClass.
                    GridEXFormatStyle n_CancelStyle = new GridEXFormatStyle();
                    n_CancelStyle.ForeColor = myClass.ColorCancelFore;
                    n_CancelStyle.BackColor = myClass.ColorCancelBack;
                    e.Row.RowStyle = n_CancelStyle;
                }
            }
        }
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            // btCancel also has DialogResult Cancel in the designer, so a modal picker closed here
            // returns Cancel.
            this.Close();
        }

        private void btEdit_Click(object sender, System.EventArgs e)
        {
            EditBankAccount();
        }

        /// <summary>
        /// Opens the add/edit form seeded from the current grid row. It requires exactly one
        /// selected row, and does nothing at all without the edit right.
        /// </summary>
        private void EditBankAccount()
        {
            if (m_bCanEditCancelBankAccount == true)
            {
                if (dtGBankAccount.SelectedItems.Count == 1)
                {
                    fBankAccountAddEdit f = new fBankAccountAddEdit();
                    f.lLoginONumber = lLoginONumber;
                    f.myClass = myClass;
                    f.fParent = this;
                    f.iMode = 1;
                    // The current row's values fill the edit form's controls and fields, and most
                    // of the text is trimmed. Mode 1 tells that form it is editing.
                    f.lbID.Text = System.Convert.ToInt32(dtGBankAccount.GetRow(dtGBankAccount.Row).Cells["ID"].Value).ToString();
                    f.tbBFIBranchName.Text = System.Convert.ToString(dtGBankAccount.GetRow(dtGBankAccount.Row).Cells["BFIBranchName"].Value).TrimEnd();
                    f.tbAccountName.Text = System.Convert.ToString(dtGBankAccount.GetRow(dtGBankAccount.Row).Cells["AccountName"].Value).TrimEnd();
                    f.m_iAccountType = System.Convert.ToInt32(dtGBankAccount.GetRow(dtGBankAccount.Row).Cells["AccountType"].Value);
                    f.m_iBFINumberEdit = System.Convert.ToInt32(dtGBankAccount.GetRow(dtGBankAccount.Row).Cells["BFINumber"].Value);
                    f.m_strAccountNumberEdit = System.Convert.ToString(dtGBankAccount.GetRow(dtGBankAccount.Row).Cells["AccountNumber"].Value).ToString();
                    // A retired account opens with the form's status box already ticked.
                    if (BankAccountDataSet.Tables["BankAccount"].Rows[dtGBankAccount.GetRow(dtGBankAccount.Row).RowIndex].IsNull("Status") == false)
                    {
                        f.cbStatus.Checked = true;
                    }
                    // The dialog blocks until it closes, and this form does not run a new search
                    // afterwards.
                    f.ShowDialog();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการ บัญชีธนาคาร ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    // Focus returns to the grid only when there is a row to select.
                    if (dtGBankAccount.RowCount > 0)
                    {
                        dtGBankAccount.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Retiring is a soft change: Status becomes 1 and the row stays in the table, so it
        /// remains listed and takes the cancel colours in FormattingRow.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            bool bAnyRetired = false;
            if (dtGBankAccount.SelectedItems.Count > 0)
            {
                // Button2 is the default, so pressing Enter on the question answers No.
                if (System.Windows.Forms.MessageBox.Show("คุณต้องการยกเลิกรายการ บัญชีธนาคาร ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    SqlConnection n_sqlConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand n_sqlCommand = n_sqlConnection.CreateCommand();
                    long lID = 0;
                    string tBFIName = "";
                    string tAccountNumber = "";
                    string tAccountName = "";
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // All the updates below share this one open connection.
                    n_sqlConnection.Open();
                    // Each selected row gets its own UPDATE. A failure shows a message for that
                    // account and the loop goes on to the rest.
                    for (int i = (dtGBankAccount.SelectedItems.Count - 1); i >= 0; i--)
                    {
                        // Each selected item is turned into a grid row through its Position, and
                        // its ID and display text are read from it. The text is used only in the
                        // failure message.
                        lID = System.Convert.ToInt32(dtGBankAccount.GetRow(dtGBankAccount.SelectedItems[i].Position).Cells["ID"].Value);
                        tBFIName = System.Convert.ToString(dtGBankAccount.GetRow(dtGBankAccount.SelectedItems[i].Position).Cells["BFIName"].Value).TrimEnd();
                        tAccountNumber = System.Convert.ToString(dtGBankAccount.GetRow(dtGBankAccount.SelectedItems[i].Position).Cells["AccountNumber"].Value).TrimEnd();
                        tAccountName = System.Convert.ToString(dtGBankAccount.GetRow(dtGBankAccount.SelectedItems[i].Position).Cells["AccountName"].Value).TrimEnd();
                        // UONumber records the logged-in officer number, and UTime takes the
                        // server's time from GetDate().
                        n_sqlCommand.CommandText = "UPDATE BankAccount SET Status = 1,UONumber = " + lLoginONumber + ",UTime = GetDate() WHERE ID = " + lID;
                        bool bOK = true;
                        try
                        {
                            n_sqlCommand.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                            bOK = false;
                        }
                        if (bOK == false)
                        {
                            System.Windows.Forms.MessageBox.Show("ไม่สามารถยกเลิกรายการ บัญชีสถาบันการเงิน : " + tBFIName + "\nเลขที่บัญชี : " + tAccountNumber + "\nชื่อบัญชี : " + tAccountName + "\n เป็นบัญชีธนาคารที่ไม่ได้ใช้แล้ว!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // The local row is updated to match the database without running the
                            // query again. UOName shows the login number until the next search.
                            BankAccountDataSet.Tables["BankAccount"].Rows[dtGBankAccount.GetRow(dtGBankAccount.SelectedItems[i].Position).RowIndex]["Status"] = 1;
                            BankAccountDataSet.Tables["BankAccount"].Rows[dtGBankAccount.GetRow(dtGBankAccount.SelectedItems[i].Position).RowIndex]["UOName"] = lLoginONumber.ToString();
                            BankAccountDataSet.Tables["BankAccount"].Rows[dtGBankAccount.GetRow(dtGBankAccount.SelectedItems[i].Position).RowIndex]["UTime"] = System.DateTime.Now;
                            // bAnyRetired makes the completion message appear only if at least one row was
                            // retired.
                            bAnyRetired = true;
                        }
                    }
                    // The connection closes after every selected row has been tried.
                    n_sqlConnection.Close();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    if (bAnyRetired == true)
                    {
                        // Columns are resized so the changed Status, UOName and UTime texts fit.
                        dtGBankAccount.AutoSizeColumns();
                        System.Windows.Forms.MessageBox.Show("โปรแกรมได้ทำการ ยกเลิก บัญชีธนาคาร เสร็จเรียบร้อยแล้ว.", "Delete message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                // With nothing selected, only the guide message appears, and no database work is
                // done.
                System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการ บัญชีธนาคาร ที่ต้องการยกเลิก ก่อนกดปุ่ม Cancel", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        /// <summary>
        /// Reads the current grid row, which only matches the selection when exactly one row is
        /// selected. Setting DialogResult ends the modal picker.
        /// </summary>
        private void OKClick()
        {
            if (dtGBankAccount.SelectedItems.Count == 1)
            {
                // Values are read from the current grid row, and the text fields are trimmed
                // before they are handed back.
                m_lAccountID = Convert.ToInt32(dtGBankAccount.GetRow(dtGBankAccount.Row).Cells["ID"].Value);
                m_lBFINumber = Convert.ToInt32(dtGBankAccount.GetRow(dtGBankAccount.Row).Cells["BFINumber"].Value);
                m_strBFIName = Convert.ToString(dtGBankAccount.GetRow(dtGBankAccount.Row).Cells["BFIName"].Value).TrimEnd();
                m_strBFIBranchName = Convert.ToString(dtGBankAccount.GetRow(dtGBankAccount.Row).Cells["BFIBranchName"].Value).TrimEnd();
                m_strAccountNumber = Convert.ToString(dtGBankAccount.GetRow(dtGBankAccount.Row).Cells["AccountNumber"].Value).TrimEnd();
                m_strAccountName = Convert.ToString(dtGBankAccount.GetRow(dtGBankAccount.Row).Cells["AccountName"].Value).TrimEnd();
                m_iAccountType = Convert.ToInt32(dtGBankAccount.GetRow(dtGBankAccount.Row).Cells["AccountType"].Value);
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("กรุณาเลือกรายการ บัญชีธนาคาร ที่ต้องการเพียง 1 รายการ ก่อนกดปุ่ม OK !", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Only mode 1 picks on double-click, while Enter in ProcessCmdKey picks in any non-zero
        /// mode.
        /// </summary>
        private void dtGBankAccount_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Mode 0 opens the row for editing, which EditBankAccount still gates on the edit
            // right.
            if (iMode == 0)
            {
                EditBankAccount();
            }
            else if (iMode == 1)
            {
                OKClick();
            }
        }

        /// <summary>
        /// Shown fires after the form is first displayed, after Load and its start-up search.
        /// </summary>
        private void fBankAccount_Shown(object sender, EventArgs e)
        {
            // Focusing the grid in the picker lets Enter choose the highlighted row straight away.
            if (iMode == 1)
            {
                // With no rows, the grid is not focused, and focus stays wherever the form puts
                // it.
                if (dtGBankAccount.RowCount > 0)
                {
                    dtGBankAccount.Focus();
                }
            }
        }

        private void cbAccountType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter moves from the account type combo to the status combo.
                cbStatus.Focus();
            }
        }

        private void ctCopy_Click(object sender, EventArgs e)
        {
            // The grid's clip text goes through the hidden tbCopy text box to reach the clipboard.
            tbCopy.Text = dtGBankAccount.GetClipString();
            // Selecting all of tbCopy's text first makes Copy put the whole clip string on the
            // clipboard.
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            // Clears the selection first, then adds every row index from 0 to RowCount - 1.
            dtGBankAccount.SelectedItems.Clear();
            for (int i = 0; i < dtGBankAccount.RowCount; i++)
            {
                // Rows are added by position, from 0 up to RowCount - 1.
                dtGBankAccount.SelectedItems.Add(i);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the context menu strip, which was created with this container, so
            // it is disposed here along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        ///<summary> 
        ///Required method for Designer support - do not modify 
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.dtGBankAccount = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.label5 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbAccountNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btDelete = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbAccountName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbBFI = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbAccountType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtGBankAccount)).BeginInit();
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
            this.tbCopy.TabIndex = 20;
            this.tbCopy.Visible = false;
            // 
            // dtGBankAccount
            // 
            this.dtGBankAccount.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGBankAccount.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGBankAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGBankAccount.AutoEdit = true;
            this.dtGBankAccount.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBankAccount.ContextMenuStrip = this.ctMenuStrip;
            this.dtGBankAccount.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGBankAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGBankAccount.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGBankAccount.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGBankAccount.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBankAccount.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGBankAccount.GroupByBoxVisible = false;
            this.dtGBankAccount.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGBankAccount.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGBankAccount.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGBankAccount.Location = new System.Drawing.Point(8, 135);
            this.dtGBankAccount.Name = "dtGBankAccount";
            this.dtGBankAccount.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGBankAccount.Size = new System.Drawing.Size(757, 291);
            this.dtGBankAccount.TabIndex = 12;
            this.dtGBankAccount.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.dtGBankAccount.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGBankAccount_RowDoubleClick);
            this.dtGBankAccount.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGBankAccount_FormattingRow);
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
            this.label5.Location = new System.Drawing.Point(217, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "Status";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(217, 81);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(200, 24);
            this.cbStatus.TabIndex = 9;
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(5, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(272, 23);
            this.label4.TabIndex = 11;
            this.label4.Text = "Bank Account De&tail (รายการ บัญชีธนาคาร)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbAccountNumber
            // 
            this.tbAccountNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAccountNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbAccountNumber.Location = new System.Drawing.Point(8, 32);
            this.tbAccountNumber.MaxLength = 19;
            this.tbAccountNumber.Name = "tbAccountNumber";
            this.tbAccountNumber.Size = new System.Drawing.Size(178, 22);
            this.tbAccountNumber.TabIndex = 1;
            this.tbAccountNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAccountNumber_KeyPress);
            this.tbAccountNumber.Enter += new System.EventHandler(this.tbAccountNumber_Enter);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(178, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Acco&unt Number (เลขบัญชี)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(677, 110);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItems.TabIndex = 10;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.Lavender;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(311, 427);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(166, 32);
            this.btDelete.TabIndex = 15;
            this.btDelete.Text = "Cance&l (ยกเลิกบัญชี)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.BackColor = System.Drawing.Color.Lavender;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 427);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(143, 32);
            this.btAdd.TabIndex = 13;
            this.btAdd.Text = "&Add (เพิ่มบัญชี)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btOK.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(8, 471);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 18;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btPrint
            // 
            this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPrint.BackColor = System.Drawing.Color.Ivory;
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrint.Location = new System.Drawing.Point(483, 427);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(119, 32);
            this.btPrint.TabIndex = 16;
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Visible = false;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(109, 471);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 19;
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
            this.btEdit.Location = new System.Drawing.Point(157, 427);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(148, 32);
            this.btEdit.TabIndex = 14;
            this.btEdit.Text = "&Edit (แก้ไขบัญชี)";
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
            this.btSearch.Location = new System.Drawing.Point(621, 427);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(143, 32);
            this.btSearch.TabIndex = 17;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(192, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Account &Name (ชื่อบัญชี)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbAccountName
            // 
            this.tbAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAccountName.ForeColor = System.Drawing.Color.Blue;
            this.tbAccountName.Location = new System.Drawing.Point(192, 32);
            this.tbAccountName.MaxLength = 149;
            this.tbAccountName.Name = "tbAccountName";
            this.tbAccountName.Size = new System.Drawing.Size(159, 22);
            this.tbAccountName.TabIndex = 3;
            this.tbAccountName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAccountName_KeyPress);
            this.tbAccountName.Enter += new System.EventHandler(this.tbAccountName_Enter);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(357, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(259, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Bank (ธนาคาร)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbBFI
            // 
            this.cbBFI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBFI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBFI.ForeColor = System.Drawing.Color.Brown;
            this.cbBFI.FormattingEnabled = true;
            this.cbBFI.Location = new System.Drawing.Point(357, 32);
            this.cbBFI.Name = "cbBFI";
            this.cbBFI.Size = new System.Drawing.Size(259, 24);
            this.cbBFI.TabIndex = 5;
            this.cbBFI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBFI_KeyPress);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(8, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 23);
            this.label6.TabIndex = 6;
            this.label6.Text = "Account T&ype (ประเภทบัญชี)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbAccountType
            // 
            this.cbAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAccountType.ForeColor = System.Drawing.Color.Brown;
            this.cbAccountType.FormattingEnabled = true;
            this.cbAccountType.Location = new System.Drawing.Point(8, 81);
            this.cbAccountType.Name = "cbAccountType";
            this.cbAccountType.Size = new System.Drawing.Size(200, 24);
            this.cbAccountType.TabIndex = 7;
            this.cbAccountType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbAccountType_KeyPress);
            // 
            // fBankAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 516);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbAccountType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbBFI);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbAccountName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.dtGBankAccount);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.tbAccountNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.lbNumberItems);
            this.Name = "fBankAccount";
            this.ShowInTaskbar = false;
            this.Text = "Bank Account (บัญชีธนาคาร)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fBankAccount_Load);
            this.Shown += new System.EventHandler(this.fBankAccount_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtGBankAccount)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
	}
}
