/*
 * Shows supplier cheque payments (CPay) for a pay-date range and branch in the upper grid, and the
 * buy bills paid by the current cheque (CPayDetail) in the lower grid. Load fills the branch list
 * with the user's branch selected, applies the access rights and runs a search. SearchClick
 * refills MainDataSet and always ends with ShowDetail, which also runs on every selection change.
 * Transfer checks the selected cheques and, in one transaction, inserts a CPayT row numbered next
 * for the branch and stamps it on each cheque, then searches again. The total counts only cheques
 * whose Status is null.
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
    /// Money > Cheque Pay: the cheques paid to suppliers (CPay) of a period and branch, the buy bills each paid (CPayDetail), and with the TransferMoneyForChequePay right the money put into the bank to cover chosen cheques (CPayT).
    /// </summary>
    public class fCPay : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set before Load; it supplies the connection string, the access rights, the
        /// user's branch and the money format.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Written as both creating and updating officer when a transfer is saved.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Reused by every search: its rows are cleared and refilled into table "Main", which
        /// dtGMain stays bound to.
        /// </summary>
        public DataSet MainDataSet = new DataSet();
        /// <summary>
        /// Cleared on every ShowDetail; table "Detail" only exists once a fill has run.
        /// </summary>
        public DataSet DetailDataSet = new DataSet();
        private bool m_bCanViewOtherBranch = false;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbBranchName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dpStartDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dpEndDate;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Label lbDetail;
        public System.Windows.Forms.Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtGMain;
        private System.Windows.Forms.Label lbDetail2;
        public System.Windows.Forms.Label lbNumberItems2;
        public Janus.Windows.GridEX.GridEX dtGDetail;
        private System.Windows.Forms.DateTimePicker dpTransferDate;
        private System.Windows.Forms.Button btTransfer;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbTotal;
        private System.Windows.Forms.Button btCancel;

        public fCPay()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void fCPay_Load(object sender, System.EventArgs e)
        {
            try
            {
                // A failure to read branches closes the form before any right is checked or any
                // search runs.
                GetAllBranch();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            m_bCanViewOtherBranch = myClass.GetAccessLevelAllow("ViewOtherBranchBuy");
            // Without the right only the user's own branch can be seen.
            cbBranchName.Enabled = m_bCanViewOtherBranch;
            dpStartDate.Value = DateTime.Today;
            dpEndDate.Value = DateTime.Today;
            // Without this right the date and button stay hidden, so a click can't reach
            // btTransfer_Click.
            bool bCanTransfer = myClass.GetAccessLevelAllow("TransferMoneyForChequePay");
            dpTransferDate.Visible = bCanTransfer;
            btTransfer.Visible = bCanTransfer;
            // Now carries the time of day, which is saved with the transfer unless the user
            // changes it.
            dpTransferDate.Value = DateTime.Now;
            SearchClick();
            this.WindowState = FormWindowState.Maximized;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void GetAllBranch()
        {
            // The all-branches entry takes index 0, so branch rows start at 1.
            int iRow = 0;
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            Conn.Open();
            Comm.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader Reader = Comm.ExecuteReader();
            cbBranchName.Items.Clear();
            // Selected first, so it stays selected when no branch number matches
            // myClass.BranchNumber.
            cbBranchName.Items.Insert(iRow, "ทุกสาขา");
            cbBranchName.SelectedIndex = 0;
            iRow++;
            while (Reader.Read())
            {
                // The "number - name" text is what SelectedBranchNumber parses back.
                cbBranchName.Items.Insert(iRow, Reader.GetInt32(0).ToString() + " - " + Reader.GetString(1).TrimEnd());
                if (Reader.GetInt32(0) == myClass.BranchNumber)
                {
                    cbBranchName.SelectedIndex = iRow;
                }
                iRow++;
            }
            Reader.Close();
            Conn.Close();
        }

        /// <summary>Branch items read "12 - Name"; index 0 is every branch (0).</summary>
        private long SelectedBranchNumber()
        {
            // Also covers SelectedIndex -1, when nothing is selected.
            if (cbBranchName.SelectedIndex <= 0) return 0;
            string t = cbBranchName.Text;
            int i = t.IndexOf(' ');
            // Example: "12 - Main" gives IndexOf(' ') = 2, so Substring(0, 2) = "12" and the
            // result is 12. Text with no space is converted whole.
            return Convert.ToInt64(i > 0 ? t.Substring(0, i) : t);
        }

        private void btSearch_Click(object sender, System.EventArgs e)
        {
            SearchClick();
        }

        public void SearchClick()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // The range is half-open with the end pushed a day ahead, so the whole last day counts
            // whatever the time. Example: 1 to 3 March gives PayDate >= 1 March 00:00 and < 4
            // March 00:00.
            string strWhere = "CPay.PayDate >= @StartDate AND CPay.PayDate < @EndDate";
            cmd.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
            cmd.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
            // 0 means every branch, so no branch filter is added.
            if (SelectedBranchNumber() != 0)
            {
                strWhere += " AND CPay.BranchNumber = @BranchNumber";
                cmd.Parameters.AddWithValue("@BranchNumber", SelectedBranchNumber());
            }

            // Outer joins keep a cheque even when its branch, bank, supplier or officer row is
            // absent; those names come back null.
            cmd.CommandText = "SELECT CPay.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',CPay.CPayNumber,CPay.PayDate,RTRIM(Supplier.Name) AS 'SupplierName',CPay.BFINumber,RTRIM(BFI.Name) AS 'BFIName',RTRIM(CPay.BFIBranchName) AS 'BFIBranchName',RTRIM(CPay.ChequeNumber) AS 'ChequeNumber',CPay.ChequeDate,RTRIM(CPay.PayName) AS 'PayName',RTRIM(CPay.AccountNumber) AS 'AccountNumber',RTRIM(CPay.AccountName) AS 'AccountName',CPay.ChequeMoney,CPay.CPayTNumber,CPay.TDate,CPay.Status,RTRIM(COff.Name) AS 'COName',CPay.CTime,RTRIM(UOff.Name) AS 'UOName',CPay.UTime FROM CPay LEFT OUTER JOIN Branch ON Branch.BranchNumber = CPay.BranchNumber LEFT OUTER JOIN BFI ON BFI.BFINumber = CPay.BFINumber LEFT OUTER JOIN Supplier ON Supplier.SupplierNumber = CPay.SupplierNumber LEFT OUTER JOIN Officer COff ON COff.OfficerNumber = CPay.CONumber LEFT OUTER JOIN Officer UOff ON UOff.OfficerNumber = CPay.UONumber WHERE " + strWhere + " ORDER BY CPay.PayDate ASC, CPay.CPayNumber ASC";
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // Clear empties rows but keeps the table, so Fill refills the same "Main" table.
                MainDataSet.Clear();
                da.Fill(MainDataSet, "Main");
                da.Dispose();
                dtGMain.SetDataBinding(MainDataSet, "Main");
                // RetrieveStructure rebuilds the grid columns from the table, so the formats,
                // hidden columns and captions after it must be applied again after every rebind.
                dtGMain.RetrieveStructure();
                ChangeGridFormat(dtGMain, MainDataSet.Tables["Main"]);
                HideGridColumnMain();
                ChangeColumnCaptionMain();
                dtGMain.AutoSizeColumns();
                lbNumberItems.Text = MainDataSet.Tables["Main"].Rows.Count.ToString() + " รายการ";
                decimal dTotal = 0;
                foreach (DataRow r in MainDataSet.Tables["Main"].Rows)
                {
                    // Cancelled rows (Status not null) are left out; cheques already transferred
                    // still count. Example: 1,000 active plus 500 cancelled shows 1,000.
                    if (!r.IsNull("ChequeMoney") && r.IsNull("Status")) dTotal += Convert.ToDecimal(r["ChequeMoney"]);
                }
                lbTotal.Text = dTotal.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after the catch, so the connection and cursor are reset on error too;
            // ShowDetail then works from whatever Main holds.
            conn.Close();
            this.Cursor = Cursors.Default;
            ShowDetail();
        }

        private void ChangeGridFormat(GridEX dtG, DataTable dt)
        {
            // Only decimal and DateTime columns are formatted; other column types keep the grid's
            // defaults.
            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.DataType == typeof(decimal))
                {
                    dtG.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dc.DataType == typeof(DateTime))
                {
                    dtG.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtG.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void HideGridColumnMain()
        {
            // Hidden, not removed: ShowDetail and the transfer read these values from the row
            // cells.
            dtGMain.RootTable.Columns["BranchNumber"].Visible = false;
            dtGMain.RootTable.Columns["BFINumber"].Visible = false;
        }

        private void ChangeColumnCaptionMain()
        {
            dtGMain.RootTable.Columns["BranchName"].Caption = "สาขา";
            dtGMain.RootTable.Columns["CPayNumber"].Caption = "ID";
            dtGMain.RootTable.Columns["PayDate"].Caption = "วันที่จ่าย";
            dtGMain.RootTable.Columns["SupplierName"].Caption = "ชื่อผู้จำหน่าย";
            dtGMain.RootTable.Columns["BFIName"].Caption = "ชื่อ สถาบันการเงิน";
            dtGMain.RootTable.Columns["BFIBranchName"].Caption = "สาขา";
            dtGMain.RootTable.Columns["ChequeNumber"].Caption = "เลขที่เช็ค";
            dtGMain.RootTable.Columns["ChequeDate"].Caption = "วันที่หน้าเช็ค";
            dtGMain.RootTable.Columns["PayName"].Caption = "ชื่อ ผู้รับเงิน";
            dtGMain.RootTable.Columns["AccountNumber"].Caption = "เลขที่บัญชี";
            dtGMain.RootTable.Columns["AccountName"].Caption = "ชื่อบัญชี";
            dtGMain.RootTable.Columns["ChequeMoney"].Caption = "จน.เงินที่ระบุในเช็ค";
            dtGMain.RootTable.Columns["CPayTNumber"].Caption = "เลขที่นำเงินเข้าบัญชี";
            dtGMain.RootTable.Columns["TDate"].Caption = "วันที่นำเงินเข้าบัญชี";
            dtGMain.RootTable.Columns["Status"].Caption = "สถานะ";
            dtGMain.RootTable.Columns["COName"].Caption = "Create Officer";
            dtGMain.RootTable.Columns["CTime"].Caption = "Create Time";
            dtGMain.RootTable.Columns["UOName"].Caption = "Update Officer";
            dtGMain.RootTable.Columns["UTime"].Caption = "Update Time";
        }

        private void dtGMain_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                // A non-null Status marks a cancelled cheque. Only the cell's display text
                // changes, so btTransfer_Click still sees the stored value.
                if (e.Row.Cells["Status"].Value != DBNull.Value)
                {
                    e.Row.Cells["Status"].Text = "ยกเลิก";
                    e.Row.RowStyle = new GridEXFormatStyle();
                    e.Row.RowStyle.ForeColor = Color.Red;
                }
                else
                {
                    e.Row.Cells["Status"].Text = "";
                }

            }
        }

        private void dtGMain_SelectionChanged(object sender, System.EventArgs e)
        {
            ShowDetail();
        }

        private void ShowDetail()
        {
            DetailDataSet.Clear();
            // With no rows or no current row, no query runs and the grid stays bound to the
            // now-empty "Detail" table.
            if (dtGMain.RowCount > 0 && dtGMain.Row >= 0)
            {
                SqlConnection conn = new SqlConnection(myClass.ConnectionString);
                SqlCommand cmd = conn.CreateCommand();
                // Matched on both BranchNumber and CPayNumber, because cheque numbers are only
                // unique within a branch.
                cmd.CommandText = "SELECT Buy.DocNumber,RTRIM(Buy.BillNumber) AS 'BillNumber',Buy.DateTime,CPayDetail.Money,CPayDetail.Status FROM CPayDetail LEFT OUTER JOIN Buy ON Buy.BranchNumber = CPayDetail.BranchNumber AND Buy.BuyNumber = CPayDetail.BuyNumber WHERE CPayDetail.BranchNumber = @BranchNumber AND CPayDetail.CPayNumber = @ID ORDER BY CPayDetail.BuyNumber ASC";
                // Uses the current row (dtGMain.Row), not the selection list, so with several rows
                // selected only the focused cheque's bills are shown.
                cmd.Parameters.AddWithValue("@BranchNumber", Convert.ToInt64(dtGMain.GetRow(dtGMain.Row).Cells["BranchNumber"].Value));
                cmd.Parameters.AddWithValue("@ID", Convert.ToInt64(dtGMain.GetRow(dtGMain.Row).Cells["CPayNumber"].Value));
                try
                {
                    conn.Open();
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    da.Fill(DetailDataSet, "Detail");
                    da.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                conn.Close();
            }
            // Before any fill has created "Detail", the detail grid is left untouched.
            if (DetailDataSet.Tables.Contains("Detail"))
            {
                dtGDetail.SetDataBinding(DetailDataSet, "Detail");
                dtGDetail.RetrieveStructure();
                ChangeGridFormat(dtGDetail, DetailDataSet.Tables["Detail"]);
                dtGDetail.RootTable.Columns["DocNumber"].Caption = "เลขที่เอกสาร";
                dtGDetail.RootTable.Columns["BillNumber"].Caption = "เลขที่ใบกำกับ";
                dtGDetail.RootTable.Columns["DateTime"].Caption = "วันที่เอกสาร";
                dtGDetail.RootTable.Columns["Status"].Caption = "สถานะ";
                dtGDetail.RootTable.Columns["Money"].Caption = "จำนวนเงินที่จ่าย";
                dtGDetail.AutoSizeColumns();
                lbNumberItems2.Text = DetailDataSet.Tables["Detail"].Rows.Count.ToString() + " รายการ";
            }
        }

        /// <summary>
        /// With the TransferMoneyForChequePay right: the selected cheques (same branch and bank, not
        /// yet covered, not cancelled) get one CPayT row for their total money put into that bank on
        /// the chosen date, and each cheque keeps its CPayTNumber and TDate.
        /// </summary>
        private void btTransfer_Click(object sender, System.EventArgs e)
        {
            // Branch and bank come from the first selected row; every later row is compared
            // against them.
            long lBranchNumber = 0, lBFINumber = 0;
            decimal dMoney = 0;
            System.Collections.Generic.List<long> lCPayNumbers = new System.Collections.Generic.List<long>();
            string strError = "";
            if (dtGMain.SelectedItems.Count == 0)
            {
                MessageBox.Show("กรุณาเลือกรายการเช็คที่ต้องการนำเงินเข้าบัญชี ก่อนกดปุ่ม Transfer", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The loop stops at the first row that fails, and nothing is written if any row fails.
            for (int i = 0; i < dtGMain.SelectedItems.Count; i++)
            {
                GridEXRow row = dtGMain.GetRow(dtGMain.SelectedItems[i].Position);
                // A cheque that is cancelled or already transferred rejects the whole selection.
                if (row.Cells["Status"].Value != DBNull.Value || row.Cells["CPayTNumber"].Value != DBNull.Value)
                {
                    strError = "เช็คเลขที่ " + Convert.ToString(row.Cells["ChequeNumber"].Value) + " ยกเลิกแล้ว หรือ นำเงินเข้าบัญชีแล้ว !";
                    break;
                }
                if (i == 0)
                {
                    lBranchNumber = Convert.ToInt64(row.Cells["BranchNumber"].Value);
                    lBFINumber = Convert.ToInt64(row.Cells["BFINumber"].Value);
                }
                else if (lBranchNumber != Convert.ToInt64(row.Cells["BranchNumber"].Value) || lBFINumber != Convert.ToInt64(row.Cells["BFINumber"].Value))
                {
                    strError = "เช็คที่เลือกต้องเป็นของสาขาและสถาบันการเงินเดียวกัน !";
                    break;
                }
                // Example: cheques of 2,000 and 3,500 from the same branch and bank give dMoney
                // 5,500 and a single CPayT row of 5,500.
                dMoney += Convert.ToDecimal(row.Cells["ChequeMoney"].Value);
                lCPayNumbers.Add(Convert.ToInt64(row.Cells["CPayNumber"].Value));
            }
            if (strError != "")
            {
                MessageBox.Show(strError, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction tr = null;
            bool bOK = true;
            try
            {
                conn.Open();
                // The number lookup, the insert and the updates share one transaction, so they are
                // committed together or not at all.
                tr = conn.BeginTransaction();
                cmd.Transaction = tr;
                // The new number is the branch's highest CPayTNumber plus one; a branch with none
                // gets 0 + 1 = 1, and one whose highest is 41 gets 42.
                cmd.CommandText = "SELECT TOP 1 CPayT.CPayTNumber FROM CPayT WHERE CPayT.BranchNumber = @BranchNumber ORDER BY CPayT.CPayTNumber DESC";
                cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                object o = cmd.ExecuteScalar();
                long lCPayTNumber = (o == null || o == DBNull.Value ? 0 : Convert.ToInt64(o)) + 1;
                // The same officer fills CONumber and UONumber, and GetDate() stamps both times
                // with the server clock.
                cmd.CommandText = "INSERT INTO CPayT(BranchNumber,CPayTNumber,BFINumber,Money,DateTime,CONumber,UONumber,CTime,UTime) VALUES(@BranchNumber,@CPayTNumber,@BFINumber,@Money,@DateTime,@ONumber,@ONumber,GetDate(),GetDate())";
                // The command keeps @BranchNumber from the SELECT, and the INSERT and UPDATE reuse
                // it along with the parameters added here.
                cmd.Parameters.AddWithValue("@CPayTNumber", lCPayTNumber);
                cmd.Parameters.AddWithValue("@BFINumber", lBFINumber);
                cmd.Parameters.AddWithValue("@Money", dMoney);
                cmd.Parameters.AddWithValue("@DateTime", dpTransferDate.Value);
                cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                cmd.ExecuteNonQuery();
                cmd.CommandText = "UPDATE CPay SET CPayTNumber=@CPayTNumber,TDate=@DateTime,UONumber=@ONumber,UTime=GetDate() WHERE BranchNumber=@BranchNumber AND CPayNumber=@CPayNumber";
                // Added once; only its value changes per cheque, while @CPayTNumber, @DateTime,
                // @ONumber and @BranchNumber carry over from the insert.
                cmd.Parameters.Add("@CPayNumber", SqlDbType.Int);
                foreach (long l in lCPayNumbers)
                {
                    cmd.Parameters["@CPayNumber"].Value = l;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                bOK = false;
                strError = ex.Message;
            }
            // Commit happens only when every statement ran. Otherwise the transaction is disposed
            // without a commit.
            if (bOK)
            {
                tr.Commit();
            }
            else if (tr != null)
            {
                tr.Dispose();
            }
            conn.Close();
            if (bOK)
            {
                // Searching again shows the new CPayTNumber and TDate, and the covered cheques
                // then fail the check on a repeat transfer.
                SearchClick();
                MessageBox.Show("บันทึกรายการนำเงินเข้าบัญชีเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.btSearch = new System.Windows.Forms.Button();
            this.lbDetail = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGMain = new Janus.Windows.GridEX.GridEX();
            this.lbDetail2 = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtGDetail = new Janus.Windows.GridEX.GridEX();
            this.dpTransferDate = new System.Windows.Forms.DateTimePicker();
            this.btTransfer = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lbTotal = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Branch (สาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchName.Location = new System.Drawing.Point(8, 30);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(200, 24);
            this.cbBranchName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(214, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "From Pay Date (วันที่จ่าย)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dpStartDate
            // 
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.CustomFormat = "dd MMMM yyyy";
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartDate.Location = new System.Drawing.Point(214, 30);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(200, 22);
            this.dpStartDate.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(420, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "To Pay Date (ถึงวันที่)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dpEndDate
            // 
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.CustomFormat = "dd MMMM yyyy";
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.Location = new System.Drawing.Point(420, 30);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(200, 22);
            this.dpEndDate.TabIndex = 5;
            // 
            // btSearch
            // 
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(626, 26);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(140, 32);
            this.btSearch.TabIndex = 6;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // lbDetail
            // 
            this.lbDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDetail.Location = new System.Drawing.Point(8, 58);
            this.lbDetail.Name = "lbDetail";
            this.lbDetail.Size = new System.Drawing.Size(400, 23);
            this.lbDetail.TabIndex = 7;
            this.lbDetail.Text = "Cheque Pay (รายการจ่ายเช็คให้ผู้จำหน่าย)";
            this.lbDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(840, 58);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems.TabIndex = 8;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGMain
            // 
            this.dtGMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGMain.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGMain.GroupByBoxVisible = false;
            this.dtGMain.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGMain.Location = new System.Drawing.Point(8, 84);
            this.dtGMain.Name = "dtGMain";
            this.dtGMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGMain.Size = new System.Drawing.Size(982, 270);
            this.dtGMain.TabIndex = 9;
            this.dtGMain.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.dtGMain.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGMain_FormattingRow);
            this.dtGMain.SelectionChanged += new System.EventHandler(this.dtGMain_SelectionChanged);
            // 
            // lbDetail2
            // 
            this.lbDetail2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbDetail2.BackColor = System.Drawing.Color.Transparent;
            this.lbDetail2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDetail2.Location = new System.Drawing.Point(8, 358);
            this.lbDetail2.Name = "lbDetail2";
            this.lbDetail2.Size = new System.Drawing.Size(400, 23);
            this.lbDetail2.TabIndex = 10;
            this.lbDetail2.Text = "Buy Bill (ใบซื้อที่ชำระ)";
            this.lbDetail2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.Location = new System.Drawing.Point(840, 358);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems2.TabIndex = 11;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGDetail
            // 
            this.dtGDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGDetail.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGDetail.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGDetail.GroupByBoxVisible = false;
            this.dtGDetail.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGDetail.Location = new System.Drawing.Point(8, 384);
            this.dtGDetail.Name = "dtGDetail";
            this.dtGDetail.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGDetail.Size = new System.Drawing.Size(982, 140);
            this.dtGDetail.TabIndex = 12;
            this.dtGDetail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // dpTransferDate
            // 
            this.dpTransferDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dpTransferDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpTransferDate.CustomFormat = "dd MMMM yyyy";
            this.dpTransferDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpTransferDate.Location = new System.Drawing.Point(8, 536);
            this.dpTransferDate.Name = "dpTransferDate";
            this.dpTransferDate.Size = new System.Drawing.Size(200, 22);
            this.dpTransferDate.TabIndex = 13;
            // 
            // btTransfer
            // 
            this.btTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btTransfer.BackColor = System.Drawing.Color.Gainsboro;
            this.btTransfer.Location = new System.Drawing.Point(214, 532);
            this.btTransfer.Name = "btTransfer";
            this.btTransfer.Size = new System.Drawing.Size(330, 32);
            this.btTransfer.TabIndex = 14;
            this.btTransfer.Text = "&Transfer (นำเงินเข้าบัญชีเพื่อจ่ายเช็ค)";
            this.btTransfer.UseVisualStyleBackColor = false;
            this.btTransfer.Click += new System.EventHandler(this.btTransfer_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(586, 536);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(164, 23);
            this.label4.TabIndex = 15;
            this.label4.Text = "รวมเงิน";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTotal
            // 
            this.lbTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTotal.BackColor = System.Drawing.Color.Transparent;
            this.lbTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotal.ForeColor = System.Drawing.Color.Blue;
            this.lbTotal.Location = new System.Drawing.Point(756, 536);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new System.Drawing.Size(110, 23);
            this.lbTotal.TabIndex = 16;
            this.lbTotal.Text = "0";
            this.lbTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(878, 532);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(112, 32);
            this.btCancel.TabIndex = 17;
            this.btCancel.Text = "&Close (ปิด)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(998, 572);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGMain);
            this.Controls.Add(this.lbDetail2);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.dtGDetail);
            this.Controls.Add(this.dpTransferDate);
            this.Controls.Add(this.btTransfer);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.btCancel);
            this.Name = "fCPay";
            this.ShowInTaskbar = false;
            this.Text = "Cheque Pay (รายการจ่ายเช็คให้ผู้จำหน่าย)";
            this.Load += new System.EventHandler(this.fCPay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
