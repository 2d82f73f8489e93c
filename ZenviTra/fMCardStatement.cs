/*
 * Lists and adjusts the money movements of one card held in the MCardStatement table. The caller
 * sets myClass, fParent, m_lMCardID and lLoginONumber before the form loads. Load reads an empty
 * result to build the grid, checks the user's rights and then runs the first search. Each search
 * refills the one table in MCardStatementDataSet, reformats dtG01, reads the card's newest balance
 * and copies it into the parent form's selected MCard row. Add and remove go through one
 * transactional method that inserts a statement row, updates MCard.Balance, then appends the same
 * row to the grid and refreshes both balances.
 */
namespace ZenviTra
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.OleDb;
	using System.Resources;
	using System.Timers;
	using Janus.Windows.GridEX;

    /// <summary>
    /// Form for one card's statement. Every query and write here uses its own short-lived
    /// SqlConnection, opened and closed inside the method that needs it.
    /// </summary>
    public class fMCardStatement : System.Windows.Forms.Form
    {
        /// <summary>
        /// Officer number of the logged-in user. It is written as both CONumber and UONumber of
        /// each new statement row and is passed to the add/remove dialog.
        /// </summary>
        public long lLoginONumber = 0;

        /// <summary>
        /// Supplies the connection string, the access-right checks, both decimal format strings and
        /// the zero colour. It must be set before Load runs, because Load reads ConnectionString
        /// first.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// After each search and each adjustment, the card balance is written into
        /// fParent.MCardDataSet at the row behind fParent.dtGMCard's current row.
        /// </summary>
        public fMCard fParent;


        /// <summary>
        /// The card whose statement is shown and changed. It is written as a number straight into
        /// the text of every query and update here.
        /// </summary>
        public long m_lMCardID = 0;

        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Its SelectedIndex doubles as the Type filter, with 0 meaning no filter.
        /// </summary>
        private System.Windows.Forms.ComboBox cbType;

        /// <summary>
        /// Shows "Balance = " followed by the card's newest stored balance, formatted with
        /// separators.
        /// </summary>
        public System.Windows.Forms.Label lbBalance;
        public System.Windows.Forms.Label lbDetailTop;
        public System.Windows.Forms.Label lbDetail;

        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.Button btCancel;

        private System.Windows.Forms.Button btRemoveMoney;
        private System.Windows.Forms.Button btAddMoney;

        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Row count of the grid, refreshed after each search and after each adjustment.
        /// </summary>
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.DateTimePicker dpEndDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dpStartDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Bound to the "MCardStatement" table of MCardStatementDataSet, and rebound on every
        /// search.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtG01;
        /// <summary>
        /// Holds a single table, "MCardStatement". Searches clear and refill it, and AddMoney
        /// appends rows to it locally.
        /// </summary>
        public DataSet MCardStatementDataSet = new DataSet();

        /// <summary>
        /// Set once in Load from the "AddRemoveMoneyInMCard" right. It decides whether the add and
        /// remove buttons are shown.
        /// </summary>
        private bool m_bCanAddRemoveMoneyInMCard = false;
        /// <summary>
        /// Set once in Load from the "CopyGridDataToClipboard" right. Without it the Copy menu item
        /// is disabled.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;


        /// <summary>
        /// Only builds the controls. Data access waits for Load, so the public fields can be set
        /// between construction and showing.
        /// </summary>
        public fMCardStatement()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// Works in stages guarded by bComplete: open the connection, build an empty grid with the
        /// final column layout, apply the user's rights, then search or report the error and close.
        /// </summary>
        private void fMCardStatement_Load(object sender, System.EventArgs e)
        {
            // This connection is used only for the schema query and is closed further down
            // whatever happened.
            SqlConnection cn1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand cm1 = cn1.CreateCommand();
            SqlDataAdapter dr1;
            Boolean bComplete = true;
            string strSQLError = "";

            this.Cursor = Cursors.WaitCursor;
            // Index 0 is "All Type", so the first search is not limited to one type.
            cbType.SelectedIndex = 0;


            // The first exception's message is kept in strSQLError, and every later stage is
            // skipped once bComplete is false.
            if (bComplete)
            {
                try
                {
                    cn1.Open();
                }
                catch (Exception err)
                {
                    bComplete = false;
                    strSQLError = err.Message;
                }
            }


            //Open Data
            if (bComplete)
            {
                try
                {
                    // TOP 1 with no filter is used only to get the result's columns. The rows are
                    // cleared right after, so the grid is built with the same structure as the
                    // search query but empty.
                    cm1.CommandText = "SELECT TOP 1 MCardStatement.ID,MCardStatement.Type,MCardStatement.SellBranchNumber,MCardStatement.SellNumber,Sell.DocNumber AS 'SellDocNumber',Sell.BillNumber AS 'SellBillNumber',Sell.DateTime AS 'SellDate',RTRIM(Branch.BranchName) AS 'SellBranchName',MCardStatement.MoneyIn,MCardStatement.MoneyOut,MCardStatement.Balance,RTRIM(MCardStatement.Comment) AS 'Comment',RTRIM(Officer.Name) AS 'OfficerName',MCardStatement.CTime FROM MCardStatement LEFT OUTER JOIN Branch ON Branch.BranchNumber = MCardStatement.SellBranchNumber LEFT OUTER JOIN Sell ON Sell.SellNumber = MCardStatement.SellNumber AND  Sell.BranchNumber = MCardStatement.SellBranchNumber LEFT OUTER JOIN Officer ON Officer.OfficerNumber = MCardStatement.CONumber ";
                    dr1 = new SqlDataAdapter();
                    dr1.SelectCommand = cm1;
                    // DataSet.Clear keeps any existing table schema and removes only rows. Fill
                    // then creates the table with the query's columns.
                    MCardStatementDataSet.Clear();
                    dr1.Fill(MCardStatementDataSet, "MCardStatement");
                    dr1.Dispose();

                    // Keeps the grid empty until btSearchClick fills it.
                    MCardStatementDataSet.Tables["MCardStatement"].Rows.Clear();

                    // Binding to the dataset plus table name lets rows later added to the
                    // DataTable show in the grid without rebinding.
                    dtG01.SetDataBinding((System.Object)MCardStatementDataSet, "MCardStatement");
                    // RetrieveStructure rebuilds the grid columns, so formats, colours, hidden
                    // columns and captions must be applied after it every time.
                    dtG01.RetrieveStructure();

                    ChangeGridFormat();
                    SetColumnColor();
                    HideGridColumn();
                    ChangeColumnCaption();

                    // Sizing runs after captions are set, so headers are measured with their final
                    // text.
                    dtG01.AutoSizeColumns();


                }
                catch (Exception err)
                {
                    bComplete = false;
                    strSQLError = err.Message;
                }
            }

            // Close is also reached when Open failed, and closing a connection that never opened
            // does nothing.
            cn1.Close();
            this.Cursor = Cursors.Default;

            // Both pickers start at today, so the first search lists today's movements.
            dpStartDate.Value = System.DateTime.Now;
            dpEndDate.Value = System.DateTime.Now;


            // Check Copy To Clipboard And Adjust User Interface
            m_bCanAddRemoveMoneyInMCard = myClass.GetAccessLevelAllow("AddRemoveMoneyInMCard");
            // Both rights are read before the search, so the buttons are already in their final
            // state when the grid first fills.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            // Only Copy is disabled, while Select All Rows stays usable.
            if (!m_bCanCopyGridDataToClipboard) { ctCopy.Enabled = false; }

            // The add and remove buttons are hidden as well as disabled, so users without the
            // right do not see them.
            if (m_bCanAddRemoveMoneyInMCard)
            {
                this.btAddMoney.Enabled = true;
                this.btAddMoney.Visible = true;
                this.btRemoveMoney.Enabled = true;
                this.btRemoveMoney.Visible = true;
            }
            else
            {
                this.btAddMoney.Enabled = false;
                this.btAddMoney.Visible = false;
                this.btRemoveMoney.Enabled = false;
                this.btRemoveMoney.Visible = false;

            }

            // The first search runs only if the connection and schema load worked. Otherwise the
            // error is shown and the form closes.
            if (bComplete)
            {
                btSearchClick();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(strSQLError, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Closing from Load ends the form before it is shown, and no search is attempted.
                this.Close();
            }

        }




        /// <summary>
        /// Runs for keys pressed in any child control, so Escape closes the form even while the
        /// grid or a picker has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any control before the control handles the key.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();

                // Returning true marks Escape as handled, so no control receives it after the form
                // closes.
                return true;
            }
            // Every other key follows normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Walks the DataTable's columns and styles the grid column of the same name by data type.
        /// It depends on RetrieveStructure having created grid columns named after the DataTable
        /// columns. Other types such as strings keep the grid's defaults.
        /// </summary>
        private void ChangeGridFormat()
        {

            foreach (DataColumn dc in MCardStatementDataSet.Tables["MCardStatement"].Columns)
            {


                System.Type myDataType = dc.DataType;


                // Integer columns show with thousands separators and no decimals, right-aligned.
                if ((myDataType == System.Type.GetType("System.Int16")) || (myDataType == System.Type.GetType("System.Int32")) || (myDataType == System.Type.GetType("System.Int64")))
                {
                    // An Int32 value of 1234 shows as 1,234.
                    this.dtG01.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    this.dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;

                }
                else if (myDataType == System.Type.GetType("System.Decimal"))
                {
                    // Decimal columns use the shared decimal-places format with separators, so the
                    // grid matches lbBalance.
                    this.dtG01.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myDataType == System.Type.GetType("System.DateTime"))
                {
                    // Dates show the full month name and the time of day.
                    this.dtG01.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";

                    // Dates are left-aligned, while numeric columns are right-aligned with Far.
                    this.dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                }

            }

        }

        /// <summary>
        /// Each name here must match a column alias used in both SELECT statements, or the column
        /// lookup fails to find it.
        /// </summary>
        private void ChangeColumnCaption()
        {
            this.dtG01.RootTable.Columns["SellBranchName"].Caption = "สาขาที่ขาย";
            this.dtG01.RootTable.Columns["SellNumber"].Caption = "Sell ID";
            this.dtG01.RootTable.Columns["SellDocNumber"].Caption = "เลขที่เอกสารใบขาย";
            this.dtG01.RootTable.Columns["SellBillNumber"].Caption = "เลขที่ใบกำกับขาย";
            this.dtG01.RootTable.Columns["SellDate"].Caption = "วันทีใบขาย";
            this.dtG01.RootTable.Columns["MoneyIn"].Caption = "เงินเข้า";
            this.dtG01.RootTable.Columns["MoneyOut"].Caption = "เงินออก";
            this.dtG01.RootTable.Columns["Balance"].Caption = "เงินคงเหลือ";

            this.dtG01.RootTable.Columns["OfficerName"].Caption = "Create Officer";
            this.dtG01.RootTable.Columns["CTime"].Caption = "Create Time";

        }


        /// <summary>
        /// The branch number is hidden, while SellBranchName from the Branch join stays visible.
        /// </summary>
        private void HideGridColumn()
        {
            this.dtG01.RootTable.Columns["SellBranchNumber"].Visible = false;

        }


        /// <summary>
        /// Gives the whole Balance column a background colour. dtG01_FormattingRow later sets
        /// per-cell styles for the fore colour.
        /// </summary>
        private void SetColumnColor()
        {

            GridEXFormatStyle objGridEXFormatStyle1 = new GridEXFormatStyle();
            objGridEXFormatStyle1.BackColor = Color.LemonChiffon;
            this.dtG01.RootTable.Columns["Balance"].CellStyle = objGridEXFormatStyle1;


        }



        /// <summary>
        /// Leaves focus on the same picker it started on; does nothing when neither picker has
        /// focus.
        /// </summary>
        private void MakeTrueValue()
        {
            if (this.dpStartDate.Focused)
            {
                this.btSearch.Focus();
                this.dpStartDate.Focus();
                return;
            }
            else if (this.dpEndDate.Focused)
            {
                this.btSearch.Focus();
                this.dpEndDate.Focus();
                return;
            }

        }




        /// <summary>
        /// Thin event handler, so Load and the button share the search code.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            btSearchClick();
        }

        /// <summary>
        /// Builds the filter from the pickers, the card and the combo, fills and formats the grid,
        /// then reads the newest balance and pushes it to lbBalance and the parent form. Errors are
        /// collected in strSQLError and shown once the cursor is restored.
        /// </summary>
        private void btSearchClick()
        {
            SqlConnection cn1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand cm1 = cn1.CreateCommand();
            SqlDataAdapter dr1;
            SqlDataReader dr2;
            string strWhere = "";
            Boolean bComplete = true;
            string strSQLError = "";
            // Stays 0 when the card has no statement rows, so lbBalance and the parent then show
            // zero.
            decimal mBalanceRefresh = 0;

            this.Cursor = Cursors.WaitCursor;

            // Moving focus to the button and back makes a date picker that is being edited commit
            // its typed value, so Value below matches what is shown.
            MakeTrueValue();



            //Create Time Between
            strWhere = "";
            // Both ends are written as month-day-year literals, with the start at 00:00:00.00 and
            // the end at 23:59:59.99. A single-day range therefore covers the whole of that day.
            strWhere = strWhere + "(MCardStatement.CTime>='" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " 00:00:00.00' AND MCardStatement.CTime<='" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " 23:59:59.99')";

            // The date clause was just set, so strWhere is never empty here and the AND is always
            // added.
            if (strWhere != "") strWhere = strWhere + " AND ";

            // The card filter is always part of the query, so only this card's rows are listed.
            strWhere = strWhere + "MCardStatement.MCardID = " + m_lMCardID.ToString();

            // Index 0 is "All Type" and adds no Type condition.
            if (cbType.SelectedIndex > 0)
            {
                if (strWhere != "") strWhere = strWhere + " AND ";

                // The combo index is used directly as the Type code. Item order in cbType must
                // stay "all" followed by codes 1 to 6, matching the texts in dtG01_FormattingRow.
                strWhere = strWhere + "MCardStatement.Type = " + cbType.SelectedIndex.ToString();
            }

            cm1.CommandText = "SELECT MCardStatement.ID,MCardStatement.Type,MCardStatement.SellBranchNumber,MCardStatement.SellNumber,Sell.DocNumber AS 'SellDocNumber',Sell.BillNumber AS 'SellBillNumber',Sell.DateTime AS 'SellDate',RTRIM(Branch.BranchName) AS 'SellBranchName',MCardStatement.MoneyIn,MCardStatement.MoneyOut,MCardStatement.Balance,RTRIM(MCardStatement.Comment) AS 'Comment',RTRIM(Officer.Name) AS 'OfficerName',MCardStatement.CTime FROM MCardStatement LEFT OUTER JOIN Branch ON Branch.BranchNumber = MCardStatement.SellBranchNumber LEFT OUTER JOIN Sell ON Sell.SellNumber = MCardStatement.SellNumber AND  Sell.BranchNumber = MCardStatement.SellBranchNumber LEFT OUTER JOIN Officer ON Officer.OfficerNumber = MCardStatement.CONumber ";
            // With the date and card clauses always present, the WHERE is always added.
            if (strWhere != "") cm1.CommandText = cm1.CommandText + " WHERE " + strWhere;

            // Ascending ID puts the newest movement last, which is where AddMoney appends its
            // local row.
            cm1.CommandText = cm1.CommandText + " ORDER BY MCardStatement.ID ASC";

            try
            {
                cn1.Open();

                dr1 = new SqlDataAdapter();
                dr1.SelectCommand = cm1;
                // Removes the previous search's rows while keeping the columns, so Fill does not
                // add onto old results.
                MCardStatementDataSet.Clear();
                dr1.Fill(MCardStatementDataSet, "MCardStatement");
                dr1.Dispose();


                //Bind to Grid
                dtG01.SetDataBinding((System.Object)MCardStatementDataSet, "MCardStatement");
                // Rebinding resets column settings, so the formatting calls that follow must run
                // after every search.
                dtG01.RetrieveStructure();

                ChangeGridFormat();
                SetColumnColor();
                ChangeColumnCaption();
                HideGridColumn();

                dtG01.AutoSizeColumns();

                // Counts the rows the grid shows after binding.
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";




            }
            catch (Exception err)
            {
                bComplete = false;
                strSQLError = err.Message;
            }

            if (bComplete)
            {
                // The balance comes from the card's newest statement row (highest ID), whatever
                // the date and type filters. The label always shows the current balance, not the
                // last filtered row. A card with no rows shows 0.
                cm1.CommandText = "SELECT TOP 1 MCardStatement.Balance FROM MCardStatement WHERE MCardStatement.MCardID = " + m_lMCardID.ToString() + " ORDER BY MCardStatement.ID DESC";

                // cm1 is reused on the same open connection. The reader is closed before the
                // connection closes.
                dr2 = cm1.ExecuteReader();
                mBalanceRefresh = 0;
                if (dr2.Read())
                {
                    // GetDecimal expects the Balance column to hold a non-null SQL decimal.
                    mBalanceRefresh = dr2.GetDecimal(0);
                }

                dr2.Close();

                // Uses the display format with separators, the same one ChangeGridFormat gives
                // decimal columns.
                lbBalance.Text = "Balance = " + (mBalanceRefresh).ToString(myClass.GetDecimalPlacesFormatStringWithComma());


                //Refresh Balance Grid
                fParent.MCardDataSet.Tables["MCard"].Rows[fParent.dtGMCard.GetRow(fParent.dtGMCard.Row).RowIndex]["Balance"] = mBalanceRefresh;
            }



            // Runs on both success and failure, after the balance reader has been closed.
            cn1.Close();
            this.Cursor = Cursors.Default;

            if (bComplete == false)
            {
                // The message appears only after the wait cursor is removed.
                System.Windows.Forms.MessageBox.Show(strSQLError, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Opens the amount dialog in add mode. Only an OK result changes anything, so Cancel
        /// leaves the card and the grid untouched.
        /// </summary>
        private void btAddMoney_Click(object sender, System.EventArgs e)
        {
            fMCardMoneyAddRemove fMCardMoneyAddRemove = new fMCardMoneyAddRemove();
            fMCardMoneyAddRemove.myClass = myClass;
            fMCardMoneyAddRemove.lLoginONumber = lLoginONumber;
            // The dialog uses 0 for add and 1 for remove, while AddMoney uses 1 and 2.
            fMCardMoneyAddRemove.m_lMode = 0;

            // The amount and comment are read from the dialog's text boxes after it closes with
            // OK.
            if (fMCardMoneyAddRemove.ShowDialog() == DialogResult.OK)
            {
                decimal mMoneyIn = 0;
                string strComment = "";


                // Convert.ToDecimal throws on text that is not a number, and nothing in this
                // handler catches it.
                mMoneyIn = Convert.ToDecimal(fMCardMoneyAddRemove.tbMoney.Text);
                strComment = fMCardMoneyAddRemove.tbComment.Text;

                // Mode 1 makes AddMoney store a Type 3 row with the amount in MoneyIn.
                AddMoney(1, mMoneyIn, strComment);
            }


        }

        /// <summary>
        /// ModeIn 1 adds money (Type 3) and ModeIn 2 removes it (Type 4). The new balance is always
        /// computed from the latest stored balance, not from the grid.
        /// </summary>
        private void AddMoney(int ModeIn, decimal InputMoneyIn, string CommentIn)
        {
            SqlConnection cn1 = new SqlConnection(myClass.ConnectionString);
            // Stays null unless BeginTransaction succeeds, which is how the failure branch knows
            // whether there is a transaction to end.
            SqlTransaction myTrans = null;

            // A single command runs the read, the insert and the update, and it carries myTrans so
            // all three belong to one transaction.
            SqlCommand cm1 = cn1.CreateCommand();
            SqlDataReader dr2;
            Boolean bComplete = true;
            string strSQLError = "";

            long lID = 0;
            decimal mBalance = 0;
            decimal mMoneyIn = 0;
            decimal mMoneyOut = 0;

            // Stays 0 unless ModeIn is 1 or 2. Both callers pass only 1 or 2.
            long lType = 0;

            DataRow dataNewRow = null;


            this.Cursor = Cursors.WaitCursor;



            if (bComplete)
            {
                try
                {
                    cn1.Open();
                    myTrans = cn1.BeginTransaction();
                    // SqlClient requires a command on a connection with an open local transaction
                    // to carry that transaction, or the command does not run.
                    cm1.Transaction = myTrans;
                    // The last ID and balance are read inside the same transaction as the insert
                    // and update. The new row's ID is last ID + 1, so a card's first movement gets
                    // ID 1.
                    cm1.CommandText = "SELECT TOP 1 MCardStatement.ID,MCardStatement.Balance FROM MCardStatement WHERE MCardStatement.MCardID = " + m_lMCardID.ToString() + " ORDER BY MCardStatement.ID DESC";
                    dr2 = cm1.ExecuteReader();
                    lID = 0;
                    mBalance = 0;
                    if (dr2.Read())
                    {
                        // GetInt32 expects ID to be a SQL int.
                        lID = dr2.GetInt32(0);
                        mBalance = dr2.GetDecimal(1);
                    }

                    dr2.Close();
                    // If the newest ID is 7, the new row gets ID 8.
                    lID++;

                }
                catch (Exception err)
                {
                    bComplete = false;
                    strSQLError = err.Message;
                }
            }


            if (bComplete)
            {

                if (ModeIn == 1)  //Add Money
                {
                    lType = 3;
                    // For a stored balance of 250 and input 50, the new balance is 300, with
                    // MoneyIn 50 and MoneyOut 0.
                    mBalance = mBalance + InputMoneyIn;
                    mMoneyIn = InputMoneyIn;
                }
                else if (ModeIn == 2)  //Remove Money
                {
                    // Removal is refused only if it would leave the balance below zero. With a
                    // balance of 100, removing 100 leaves 0 and is allowed, while removing 100.01
                    // is refused with the current balance in the message.
                    if (mBalance - InputMoneyIn < 0)
                    {
                        bComplete = false;
                        strSQLError = "ไม่สามารถทำรายการได้เนื่องจาก\nจำนวนเงินที่ เอาออกต้องน้อยกว่าหรือเท่ากับ " + mBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    else
                    {
                        lType = 4;
                        // For a stored balance of 250 and input 100, the new balance is 150, with
                        // MoneyOut 100 and MoneyIn 0.
                        mBalance = mBalance - InputMoneyIn;
                        mMoneyOut = InputMoneyIn;
                    }
                }



            }





            if (bComplete)
            {

                try
                {

                    // Amounts go into the SQL text with the plain decimal format string, not the
                    // WithComma one used for display. The comment is passed as a parameter, with
                    // null sent as an empty string. SellNumber and SellBranchNumber are 0 because
                    // a staff adjustment has no sale.
                    cm1.CommandText = "INSERT INTO MCardStatement(MCardID,ID,Type,SellNumber,SellBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) VALUES(" + m_lMCardID.ToString() + "," + lID.ToString() + "," + lType.ToString() + ",0,0," + mMoneyIn.ToString(myClass.GetDecimalPlacesFormatString()) + "," + mMoneyOut.ToString(myClass.GetDecimalPlacesFormatString()) + "," + mBalance.ToString(myClass.GetDecimalPlacesFormatString()) + ",@Comment," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                    cm1.Parameters.AddWithValue("@Comment", CommentIn ?? "");
                    cm1.ExecuteNonQuery();
                    // Clearing the parameters keeps @Comment from being sent with the UPDATE that
                    // reuses cm1.
                    cm1.Parameters.Clear();

                    // MCard.Balance is set to the same value as the new statement row's Balance.
                    // It runs in the same transaction, so both writes commit together or neither
                    // does.
                    cm1.CommandText = "UPDATE MCard SET Balance = " + mBalance.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE MCard.MCardID = " + m_lMCardID.ToString();
                    // Runs only if the insert did not throw, since both share one try block.
                    cm1.ExecuteNonQuery();


                }
                catch (Exception err)
                {
                    bComplete = false;
                    strSQLError = err.Message;
                }
            }




            if (bComplete)
            {
                // Commit happens only after the read, the insert and the update have all
                // succeeded.
                myTrans.Commit();
                // Clearing the reference marks the transaction as finished.
                myTrans = null;


                // The committed movement is appended to the grid locally instead of re-running the
                // search. Sale columns are null because no sale is involved.
                dataNewRow = MCardStatementDataSet.Tables["MCardStatement"].NewRow();

                dataNewRow["ID"] = lID;

                dataNewRow["Type"] = lType;
                dataNewRow["SellBranchNumber"] = System.DBNull.Value;
                dataNewRow["SellNumber"] = System.DBNull.Value;
                dataNewRow["SellDocNumber"] = System.DBNull.Value;
                dataNewRow["SellBillNumber"] = System.DBNull.Value;
                dataNewRow["SellDate"] = System.DBNull.Value;
                dataNewRow["SellBranchName"] = System.DBNull.Value;
                dataNewRow["MoneyIn"] = mMoneyIn;
                dataNewRow["MoneyOut"] = mMoneyOut;
                dataNewRow["Balance"] = mBalance;
                dataNewRow["Comment"] = CommentIn;
                dataNewRow["OfficerName"] = lLoginONumber;
                // The grid shows the client's clock here, while the stored row used the server's
                // GetDate(). The two can differ until the next search rereads the row.
                dataNewRow["CTime"] = System.DateTime.Now;
                // Adding the row to the bound table makes it appear in dtG01, and
                // dtG01_FormattingRow then styles it like the fetched rows.
                MCardStatementDataSet.Tables["MCardStatement"].Rows.Add(dataNewRow);


                // The appended row is last, so this selects the movement just added.
                dtG01.Row = dtG01.RowCount - 1;
                dtG01.AutoSizeColumns();

                // The count and balance labels are updated from local values, so no query is
                // needed after the commit.
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
                lbBalance.Text = "Balance = " + (mBalance).ToString(myClass.GetDecimalPlacesFormatStringWithComma());


                //Refresh Balance Grid
                fParent.MCardDataSet.Tables["MCard"].Rows[fParent.dtGMCard.GetRow(fParent.dtGMCard.Row).RowIndex]["Balance"] = mBalance;

            }
            else
            {
                // Disposing an uncommitted SqlTransaction rolls it back, so a failed insert or
                // update leaves the card unchanged.
                if (myTrans != null)
                {
                    myTrans.Dispose();
                    myTrans = null;
                }
            }


            // Closing happens after the commit or the rollback.
            cn1.Close();
            this.Cursor = Cursors.Default;

            if (bComplete == false)
            {
                // A refused removal ends here too, with strSQLError holding the message that shows
                // the current balance.
                System.Windows.Forms.MessageBox.Show(strSQLError, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }



        }


        /// <summary>
        /// Mirrors btAddMoney_Click, except for the dialog mode and the AddMoney mode. The overdraw
        /// check happens inside AddMoney against the stored balance.
        /// </summary>
        private void btRemoveMoney_Click(object sender, System.EventArgs e)
        {
            fMCardMoneyAddRemove fMCardMoneyAddRemove = new fMCardMoneyAddRemove();
            fMCardMoneyAddRemove.myClass = myClass;
            fMCardMoneyAddRemove.lLoginONumber = lLoginONumber;
            // Mode 1 here is the dialog's remove mode; AddMoney is then called with 2.
            fMCardMoneyAddRemove.m_lMode = 1;

            if (fMCardMoneyAddRemove.ShowDialog() == DialogResult.OK)
            {
                decimal mMoneyOut = 0;
                string strComment = "";


                // Convert.ToDecimal throws here too on non-numeric text, with no handler around
                // it.
                mMoneyOut = Convert.ToDecimal(fMCardMoneyAddRemove.tbMoney.Text);
                strComment = fMCardMoneyAddRemove.tbComment.Text;

                // Mode 2 makes AddMoney check the amount against the balance and, if it fits,
                // store a Type 4 row.
                AddMoney(2, mMoneyOut, strComment);
            }

        }

        /// <summary>
        /// Turns the numeric Type into its display text. Zero amounts, a zero balance and a missing
        /// sale number are drawn in myClass.ColorZeroFore, and non-zero values in black. Only
        /// record rows are touched.
        /// </summary>
        private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            long lType = 0;
            long lSellNumber = 0;

            decimal mMoneyIn = 0;
            decimal mMoneyOut = 0;
            decimal mBalance = 0;


            // Group and header rows are skipped, because their cells do not hold a statement row's
            // values.
            if (e.Row.RowType == RowType.Record)
            {
                lType = Convert.ToInt32(e.Row.Cells["Type"].Value);
                mMoneyIn = Convert.ToDecimal(e.Row.Cells["MoneyIn"].Value);
                mMoneyOut = Convert.ToDecimal(e.Row.Cells["MoneyOut"].Value);
                mBalance = Convert.ToDecimal(e.Row.Cells["Balance"].Value);



                // Rows with no linked sale hold DBNull here, and they keep lSellNumber at 0 so the
                // cell is greyed.
                if (e.Row.Cells["SellNumber"].Value != System.DBNull.Value)
                {
                    // Missing sale numbers stay 0, and so does a sale number stored as 0, as
                    // AddMoney writes it. Both show in the zero colour below.
                    lSellNumber = Convert.ToInt32(e.Row.Cells["SellNumber"].Value);
                }


                // Codes outside 1 to 6 keep their number as the cell text.
                if (lType == 1)
                {
                    e.Row.Cells["Type"].Text = "หักเงินจากบัตรใช้ชำระใบขาย (ลด)";
                }
                else if (lType == 2)
                {
                    e.Row.Cells["Type"].Text = "ยกเลิกใบขาย-เงินกลับเข้าบัตร(เพิ่ม)";
                }
                else if (lType == 3)
                {
                    e.Row.Cells["Type"].Text = "เพิ่มเงินโดยพนักงาน (เพิ่ม)";
                }
                else if (lType == 4)
                {
                    e.Row.Cells["Type"].Text = "ลดเงินโดยพนักงาน (ลด)";
                }
                else if (lType == 5)
                {
                    e.Row.Cells["Type"].Text = "เพิ่มเงินโดยผ่านหน้าเติมเงิน (เพิ่ม)";
                }
                else if (lType == 6)
                {
                    e.Row.Cells["Type"].Text = "คืนเงินโดยผ่านหน้าคืนเงิน (ลด)";
                }


                // Each branch creates its own style object for that one cell, so cells never share
                // a style.
                if (lSellNumber == 0)
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["SellNumber"].FormatStyle = myStyle;
                }
                else
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = Color.Black;
                    e.Row.Cells["SellNumber"].FormatStyle = myStyle;
                }



                // The decimal comparison ignores scale, so a stored 0.00 counts as zero and is
                // drawn in the zero colour.
                if (mMoneyIn == 0)
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["MoneyIn"].FormatStyle = myStyle;
                }
                else
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = Color.Black;
                    e.Row.Cells["MoneyIn"].FormatStyle = myStyle;
                }


                // A withdrawal row usually has MoneyIn 0 and a deposit row MoneyOut 0, so one of
                // the two is normally in the zero colour.
                if (mMoneyOut == 0)
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["MoneyOut"].FormatStyle = myStyle;
                }
                else
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = Color.Black;
                    e.Row.Cells["MoneyOut"].FormatStyle = myStyle;
                }



                // A balance of exactly zero after a withdrawal is drawn in the zero colour, like
                // the empty amounts.
                if (mBalance == 0)
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["Balance"].FormatStyle = myStyle;
                }
                else
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = Color.Black;
                    e.Row.Cells["Balance"].FormatStyle = myStyle;
                }



            }


        }



        /// <summary>
        /// GetClipString gives the text of the selected grid rows. When the copy right is missing,
        /// this handler is not reachable from the menu, because ctCopy is disabled.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            // The grid's selection text is put in the hidden tbCopy and copied from there to the
            // clipboard.
            this.tbCopy.Text = this.dtG01.GetClipString();
            this.tbCopy.SelectAll();
            this.tbCopy.Copy();
        }

        /// <summary>
        /// Meant to pair with Copy: select all rows first, then copy, and every listed row goes to
        /// the clipboard. The grid's MultipleSelection mode keeps all of them selected together.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            // Loop Get Row
            for (int i = 0; i < dtG01.RowCount; i++)
            {
                // Adds every row index from 0 to RowCount - 1 to the selection.
                this.dtG01.SelectedItems.Add(i);
            }
        }


        /// <summary>
        /// components owns the context menu strip. The base call disposes the child controls,
        /// including the grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds and lays out the controls and wires the Load, click and FormattingRow handlers.
        /// The cbType items are added in Type-code order, which the search relies on. btCancel
        /// closes the form through its Cancel DialogResult, with no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbBalance = new System.Windows.Forms.Label();
            this.lbDetailTop = new System.Windows.Forms.Label();
            this.lbDetail = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.btRemoveMoney = new System.Windows.Forms.Button();
            this.btAddMoney = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.btSearch = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.ctMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            // 
            // lbBalance
            // 
            this.lbBalance.BackColor = System.Drawing.Color.Yellow;
            this.lbBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbBalance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbBalance.Location = new System.Drawing.Point(195, 6);
            this.lbBalance.Name = "lbBalance";
            this.lbBalance.Size = new System.Drawing.Size(170, 20);
            this.lbBalance.TabIndex = 0;
            this.lbBalance.Text = "Balance = 0";
            this.lbBalance.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbDetailTop
            // 
            this.lbDetailTop.BackColor = System.Drawing.Color.Transparent;
            this.lbDetailTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbDetailTop.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDetailTop.Location = new System.Drawing.Point(12, 5);
            this.lbDetailTop.Name = "lbDetailTop";
            this.lbDetailTop.Size = new System.Drawing.Size(145, 21);
            this.lbDetailTop.TabIndex = 1;
            this.lbDetailTop.Text = "Card Detail";
            this.lbDetailTop.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbDetail
            // 
            this.lbDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbDetail.ForeColor = System.Drawing.Color.Green;
            this.lbDetail.Location = new System.Drawing.Point(12, 26);
            this.lbDetail.Name = "lbDetail";
            this.lbDetail.Size = new System.Drawing.Size(353, 24);
            this.lbDetail.TabIndex = 2;
            this.lbDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(368, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(254, 16);
            this.label5.TabIndex = 3;
            this.label5.Text = "T&ype (ประเภท)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.cbType.ForeColor = System.Drawing.Color.Brown;
            this.cbType.Items.AddRange(new object[] {
            "All Type (ทุกประเภท)",
            "1 = หักเงินจากบัตรใช้ชำระใบขาย (ลด)",
            "2 = ยกเลิกใบขาย-เงินกลับเข้าบัตร (เพิ่ม)",
            "3 = เพิ่มเงินโดยพนักงาน (เพิ่ม)",
            "4 = ลดเงินโดยพนักงาน (ลด)",
            "5 = เพิ่มเงินโดยผ่านหน้าเติมเงิน (เพิ่ม)",
            "6 = คืนเงินโดยผ่านหน้าคืนเงิน (ลด)"});
            this.cbType.Location = new System.Drawing.Point(368, 26);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(254, 24);
            this.cbType.TabIndex = 4;
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(880, 6);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 16;
            this.tbCopy.Visible = false;
            // 
            // btRemoveMoney
            // 
            this.btRemoveMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btRemoveMoney.BackColor = System.Drawing.Color.Orchid;
            this.btRemoveMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btRemoveMoney.Location = new System.Drawing.Point(213, 459);
            this.btRemoveMoney.Name = "btRemoveMoney";
            this.btRemoveMoney.Size = new System.Drawing.Size(215, 32);
            this.btRemoveMoney.TabIndex = 13;
            this.btRemoveMoney.Text = "&Remove Money (ลบเงินในบัตร)";
            this.btRemoveMoney.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btRemoveMoney.UseVisualStyleBackColor = false;
            this.btRemoveMoney.Click += new System.EventHandler(this.btRemoveMoney_Click);
            // 
            // btAddMoney
            // 
            this.btAddMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddMoney.BackColor = System.Drawing.Color.LightGreen;
            this.btAddMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btAddMoney.Location = new System.Drawing.Point(12, 459);
            this.btAddMoney.Name = "btAddMoney";
            this.btAddMoney.Size = new System.Drawing.Size(195, 32);
            this.btAddMoney.TabIndex = 12;
            this.btAddMoney.Text = "&Add Money (เพิ่มเงินในบัตร)";
            this.btAddMoney.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddMoney.UseVisualStyleBackColor = false;
            this.btAddMoney.Click += new System.EventHandler(this.btAddMoney_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(12, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(416, 23);
            this.label4.TabIndex = 10;
            this.label4.Text = "Single Money Card Statement (รายการความเคลื่อนไหวของเงินในบัตรนี้)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(804, 60);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(114, 23);
            this.lbNumberItems.TabIndex = 9;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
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
            // dpEndDate
            // 
            this.dpEndDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.dpEndDate.Location = new System.Drawing.Point(775, 26);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(143, 22);
            this.dpEndDate.TabIndex = 8;
            this.dpEndDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(775, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(143, 16);
            this.label7.TabIndex = 7;
            this.label7.Text = "E&nd Date (ถึงวันที่)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dpStartDate
            // 
            this.dpStartDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.dpStartDate.Location = new System.Drawing.Point(625, 26);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(147, 22);
            this.dpStartDate.TabIndex = 6;
            this.dpStartDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(625, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(147, 16);
            this.label6.TabIndex = 5;
            this.label6.Text = "Start &Date (ตั้งแต่วันที่)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtG01
            // 
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.AutoEdit = true;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.HideInactive;
            this.dtG01.Location = new System.Drawing.Point(12, 86);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(906, 372);
            this.dtG01.TabIndex = 24;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
            this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(778, 459);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(140, 32);
            this.btSearch.TabIndex = 14;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(813, 501);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(105, 32);
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // fMCardStatement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MistyRose;
            this.ClientSize = new System.Drawing.Size(930, 542);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.lbBalance);
            this.Controls.Add(this.lbDetailTop);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.btRemoveMoney);
            this.Controls.Add(this.btAddMoney);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.label7);
            this.Name = "fMCardStatement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Single Money Card Statement (ดูรายการความเคลื่อนไหว หรือปรับปรุง เงินในบัตรเงินส" +
                "ด)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fMCardStatement_Load);
            this.ctMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
