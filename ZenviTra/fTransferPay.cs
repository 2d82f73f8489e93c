/*
 * Shows the supplier transfers paid in a date range, optionally for one branch, in a master grid,
 * and lists the buy bills paid by the selected transfer in a detail grid. On load, GetAllBranch
 * fills the branch list, the access right decides whether it can be changed, and SearchClick runs
 * for today. SearchClick refills MainDataSet, reformats the main grid, totals the transfers and
 * then calls ShowDetail. ShowDetail runs again whenever the main grid selection changes. It reads
 * the hidden BranchNumber and the ID of the current row to query TransferPayD.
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
    /// Money > Transfer Pay: the transfers paid to suppliers (TransferPay) from the store's bank accounts, of a period and branch, with the buy bills each paid (TransferPayD).
    /// </summary>
    public class fTransferPay : System.Windows.Forms.Form
    {
        /// <summary>
        /// The caller must assign this before the form loads. It supplies the connection string,
        /// the user's branch, access checks and the decimal format string.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Holds the single table "Main", which is refilled by every search.
        /// </summary>
        public DataSet MainDataSet = new DataSet();
        /// <summary>
        /// Holds the table "Detail" for the current transfer. After the first fill the table stays
        /// in the set, and later clears only remove its rows.
        /// </summary>
        public DataSet DetailDataSet = new DataSet();
        /// <summary>
        /// Set once in Load from the "ViewOtherBranchBuy" right.
        /// </summary>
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
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbTotal;
        private System.Windows.Forms.Button btCancel;

        public fTransferPay()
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

        /// <summary>
        /// If the branch list cannot be read, the error is shown and the form closes before any
        /// search is run.
        /// </summary>
        private void fTransferPay_Load(object sender, System.EventArgs e)
        {
            try
            {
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

            // Runs an initial search for today and the preselected branch, so the grids are filled
            // when the form opens.
            SearchClick();
            this.WindowState = FormWindowState.Maximized;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form wherever focus is. Returning true stops the key from being
            // processed further.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Rebuilds the branch combo as a first "all branches" entry followed by one "number -
        /// name" item per Branch row, in number order. It preselects the user's own branch when it
        /// is found and leaves the first entry selected when it is not.
        /// </summary>
        private void GetAllBranch()
        {
            int iRow = 0;
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            Conn.Open();
            Comm.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader Reader = Comm.ExecuteReader();
            cbBranchName.Items.Clear();
            cbBranchName.Items.Insert(iRow, "ทุกสาขา");
            cbBranchName.SelectedIndex = 0;
            iRow++;
            while (Reader.Read())
            {
                cbBranchName.Items.Insert(iRow, Reader.GetInt32(0).ToString() + " - " + Reader.GetString(1).TrimEnd());
                // The user's branch is chosen here, so a user without the view-other-branch right
                // sees a disabled combo fixed on their branch.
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
            // Index 0 (every branch) and -1 (nothing selected) both give 0, which SearchClick
            // reads as "no branch filter".
            if (cbBranchName.SelectedIndex <= 0) return 0;
            string t = cbBranchName.Text;
            // Parses the number before the first space, so "12 - Central" gives 12. This depends
            // on the item format written by GetAllBranch.
            int i = t.IndexOf(' ');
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
            // The range is half-open on whole days. For a start of 1 March and an end of 3 March,
            // PayDate must be at or after 1 March 00:00 and before 4 March 00:00, so every time on
            // the end day is included. A start date later than the end date returns no rows.
            string strWhere = "TransferPay.PayDate >= @StartDate AND TransferPay.PayDate < @EndDate";
            cmd.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
            cmd.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
            // The branch condition and its parameter are added only for a real branch number. With
            // 0 the query spans all branches.
            if (SelectedBranchNumber() != 0)
            {
                strWhere += " AND TransferPay.BranchNumber = @BranchNumber";
                cmd.Parameters.AddWithValue("@BranchNumber", SelectedBranchNumber());
            }

            // Left joins keep a transfer even when its branch, supplier, bank account, bank or
            // officer row is missing; those names come back null. Rows are ordered by pay date,
            // then ID.
            cmd.CommandText = "SELECT TransferPay.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',TransferPay.ID,TransferPay.PayDate,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(FromBFI.Name) AS 'FromBankName',RTRIM(BankAccount.AccountNumber) AS 'FromAccountNumber',RTRIM(ToBFI.Name) AS 'ToBankName',RTRIM(TransferPay.ToBFIBranchName) AS 'ToBFIBranchName',RTRIM(TransferPay.ToAccountNumber) AS 'ToAccountNumber',RTRIM(TransferPay.ToAccountName) AS 'ToAccountName',TransferPay.TransferMoney,TransferPay.BankCharge,TransferPay.Status,RTRIM(COff.Name) AS 'COName',TransferPay.CTime,RTRIM(UOff.Name) AS 'UOName',TransferPay.UTime FROM TransferPay LEFT OUTER JOIN Branch ON Branch.BranchNumber = TransferPay.BranchNumber LEFT OUTER JOIN Supplier ON Supplier.SupplierNumber = TransferPay.SupplierNumber LEFT OUTER JOIN BankAccount ON BankAccount.ID = TransferPay.BankAccountID LEFT OUTER JOIN BFI FromBFI ON FromBFI.BFINumber = BankAccount.BFINumber LEFT OUTER JOIN BFI ToBFI ON ToBFI.BFINumber = TransferPay.ToBFINumber LEFT OUTER JOIN Officer COff ON COff.OfficerNumber = TransferPay.CONumber LEFT OUTER JOIN Officer UOff ON UOff.OfficerNumber = TransferPay.UONumber WHERE " + strWhere + " ORDER BY TransferPay.PayDate ASC, TransferPay.ID ASC";
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // Clearing first stops Fill from adding the new rows to the previous search's
                // rows.
                MainDataSet.Clear();
                da.Fill(MainDataSet, "Main");
                da.Dispose();
                dtGMain.SetDataBinding(MainDataSet, "Main");
                // RetrieveStructure rebuilds the grid columns from the table. The format, hidden
                // column and captions that follow must therefore be reapplied after it on every
                // search.
                dtGMain.RetrieveStructure();
                ChangeGridFormat(dtGMain, MainDataSet.Tables["Main"]);
                HideGridColumnMain();
                ChangeColumnCaptionMain();
                dtGMain.AutoSizeColumns();
                lbNumberItems.Text = MainDataSet.Tables["Main"].Rows.Count.ToString() + " รายการ";
                // Only transfers whose Status is null are summed, because a non-null Status marks
                // a cancelled transfer, as shown in dtGMain_FormattingRow. For example, rows of
                // 1,000 with null Status and 500 with Status set give a total of 1,000.
                decimal dTotal = 0;
                foreach (DataRow r in MainDataSet.Tables["Main"].Rows)
                {
                    if (!r.IsNull("TransferMoney") && r.IsNull("Status")) dTotal += Convert.ToDecimal(r["TransferMoney"]);
                }
                lbTotal.Text = dTotal.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This runs whether or not the query failed, so the cursor is always restored and the
            // detail grid follows the main grid's current row.
            conn.Close();
            this.Cursor = Cursors.Default;
            ShowDetail();
        }

        /// <summary>
        /// Decimal columns get the program's decimal format and right alignment. DateTime columns
        /// get a long date with time and are centred. The grid columns match the table because the
        /// grid was just built from it.
        /// </summary>
        private void ChangeGridFormat(GridEX dtG, DataTable dt)
        {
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

        /// <summary>
        /// BranchNumber is hidden but kept in the row, because ShowDetail reads it from the current
        /// row's cells.
        /// </summary>
        private void HideGridColumnMain()
        {
            dtGMain.RootTable.Columns["BranchNumber"].Visible = false;
        }

        private void ChangeColumnCaptionMain()
        {
            dtGMain.RootTable.Columns["BranchName"].Caption = "สาขา";
            dtGMain.RootTable.Columns["PayDate"].Caption = "วันที่โอน";
            dtGMain.RootTable.Columns["SupplierName"].Caption = "ชื่อผู้จำหน่าย";
            dtGMain.RootTable.Columns["FromBankName"].Caption = "ธนาคาร (ต้นทาง)";
            dtGMain.RootTable.Columns["FromAccountNumber"].Caption = "เลขที่บัญชี (ต้นทาง)";
            dtGMain.RootTable.Columns["ToBankName"].Caption = "ธนาคาร (ปลายทาง)";
            dtGMain.RootTable.Columns["ToBFIBranchName"].Caption = "สาขาธนาคาร (ปลายทาง)";
            dtGMain.RootTable.Columns["ToAccountNumber"].Caption = "เลขที่บัญชี (ปลายทาง)";
            dtGMain.RootTable.Columns["ToAccountName"].Caption = "ชื่อบัญชี (ปลายทาง)";
            dtGMain.RootTable.Columns["TransferMoney"].Caption = "จน.เงินที่โอน";
            dtGMain.RootTable.Columns["BankCharge"].Caption = "ค่าธรรมเนียมธนาคาร";
            dtGMain.RootTable.Columns["Status"].Caption = "สถานะ";
            dtGMain.RootTable.Columns["COName"].Caption = "Create Officer";
            dtGMain.RootTable.Columns["CTime"].Caption = "Create Time";
            dtGMain.RootTable.Columns["UOName"].Caption = "Update Officer";
            dtGMain.RootTable.Columns["UTime"].Caption = "Update Time";
        }

        /// <summary>
        /// Only the displayed text of Status is changed, not its data value. Any non-null value
        /// shows as cancelled in a red row, and null shows blank.
        /// </summary>
        private void dtGMain_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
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
            // Clearing first empties the detail when there is no current row or the query fails,
            // so an earlier transfer's bills are not left on screen.
            DetailDataSet.Clear();
            if (dtGMain.RowCount > 0 && dtGMain.Row >= 0)
            {
                SqlConnection conn = new SqlConnection(myClass.ConnectionString);
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT Buy.DocNumber,RTRIM(Buy.BillNumber) AS 'BillNumber',Buy.DateTime,TransferPayD.PayMoney,TransferPayD.Status FROM TransferPayD LEFT OUTER JOIN Buy ON Buy.BranchNumber = TransferPayD.BranchNumber AND Buy.BuyNumber = TransferPayD.BuyNumber WHERE TransferPayD.BranchNumber = @BranchNumber AND TransferPayD.ID = @ID ORDER BY TransferPayD.BuyNumber ASC";
                // Detail lines are keyed by branch and transfer ID together, both taken from the
                // selected main row. Buy is left-joined, so a line without a matching bill still
                // shows its PayMoney with empty bill fields.
                cmd.Parameters.AddWithValue("@BranchNumber", Convert.ToInt64(dtGMain.GetRow(dtGMain.Row).Cells["BranchNumber"].Value));
                cmd.Parameters.AddWithValue("@ID", Convert.ToInt64(dtGMain.GetRow(dtGMain.Row).Cells["ID"].Value));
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
            // The table exists only after the first successful fill. Before that the detail grid
            // and its count are left untouched. After it, an empty table is rebound, so the count
            // shows 0.
            if (DetailDataSet.Tables.Contains("Detail"))
            {
                dtGDetail.SetDataBinding(DetailDataSet, "Detail");
                dtGDetail.RetrieveStructure();
                ChangeGridFormat(dtGDetail, DetailDataSet.Tables["Detail"]);
                dtGDetail.RootTable.Columns["DocNumber"].Caption = "เลขที่เอกสาร";
                dtGDetail.RootTable.Columns["BillNumber"].Caption = "เลขที่ใบกำกับ";
                dtGDetail.RootTable.Columns["DateTime"].Caption = "วันที่เอกสาร";
                dtGDetail.RootTable.Columns["Status"].Caption = "สถานะ";
                dtGDetail.RootTable.Columns["PayMoney"].Caption = "จำนวนเงินที่จ่าย";
                dtGDetail.AutoSizeColumns();
                lbNumberItems2.Text = DetailDataSet.Tables["Detail"].Rows.Count.ToString() + " รายการ";
            }
        }


        /// <summary>
        /// Closes the form, the same as pressing Escape.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out the filter bar, both grids, the count and total labels and the close button. It
        /// also wires the Load, Search, Close, FormattingRow and SelectionChanged handlers. The
        /// main grid allows a single selection, so exactly one transfer drives the detail grid.
        /// </summary>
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
            this.label2.Text = "From Date (วันที่เริ่มต้น)";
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
            this.label3.Text = "To Date (วันที่สิ้นสุด)";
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
            this.lbDetail.Text = "Transfer Pay (รายการโอนเงินให้ผู้จำหน่าย)";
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
            this.dtGMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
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
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(586, 536);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(164, 23);
            this.label4.TabIndex = 13;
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
            this.lbTotal.TabIndex = 14;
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
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "&Close (ปิด)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fTransferPay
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
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.btCancel);
            this.Name = "fTransferPay";
            this.ShowInTaskbar = false;
            this.Text = "Transfer Pay (รายการโอนเงินให้ผู้จำหน่าย)";
            this.Load += new System.EventHandler(this.fTransferPay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
