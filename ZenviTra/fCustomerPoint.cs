/*
 * A Windows form that shows one customer's point statement from the CustomerPoint table and lets
 * permitted staff add or remove points with a reason. On load, SearchClick reads every statement
 * row for m_lCustomerNumber into StatementDataSet, binds it to the grid and formats it. If the
 * user has the AddRemoveCustomerPoint right and the program is not offline, AddRemoveClick checks
 * the input and calls AddStatement. AddStatement appends a row carrying the new running balance,
 * copies that balance to Customer.Point in the same transaction, updates the parent form's cached
 * row and reloads the statement. The caller must set myClass and m_lCustomerNumber before the form
 * loads.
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
    /// A customer's collected points (CustomerPoint): the statement and, with the AddRemoveCustomerPoint right, points added or removed by staff with a reason. Customer.Point keeps the running balance.
    /// </summary>
    public class fCustomerPoint : System.Windows.Forms.Form
    {
        public MyClass myClass;
        /// <summary>
        /// Login officer number, written into both CONumber and UONumber of each row this form
        /// inserts.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Optional owner form. When it is set, its cached Customer rows get the new balance after
        /// a commit.
        /// </summary>
        public fCustomer fParent;
        public long m_lCustomerNumber = 0;
        /// <summary>
        /// Holds the single "Statement" table. Grid columns are built from it, and the formatting
        /// helpers look columns up by its names.
        /// </summary>
        public DataSet StatementDataSet = new DataSet();
        /// <summary>
        /// Set once on load. It both hides the add/remove controls and records whether they were
        /// allowed.
        /// </summary>
        private bool m_bCanAddRemove = false;
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbCustomerName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lbCustomerPoint;
        public System.Windows.Forms.Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtG01;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbPoint;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btRemove;
        private System.Windows.Forms.Button btCancel;

        public fCustomerPoint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes designer components, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void fCustomerPoint_Load(object sender, System.EventArgs e)
        {
            // Editing needs both the access right and online mode; either one missing hides all
            // six add/remove controls.
            m_bCanAddRemove = myClass.GetAccessLevelAllow("AddRemoveCustomerPoint") && !myClass.m_bOffLineMode;
            btAdd.Visible = m_bCanAddRemove;
            btRemove.Visible = m_bCanAddRemove;
            tbPoint.Visible = m_bCanAddRemove;
            tbComment.Visible = m_bCanAddRemove;
            label3.Visible = m_bCanAddRemove;
            label4.Visible = m_bCanAddRemove;
            SearchClick();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the raw key code in the message, so Escape closes the form whichever
            // control has focus. Returning true stops further handling of the key.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Reloads the whole statement from the database and reapplies grid layout. It runs on load
        /// and after every successful add or remove.
        /// </summary>
        private void SearchClick()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // LEFT JOINs keep rows that have no sale (staff adjustments store SellNumber
                // NULL), so their sale columns come back empty. Ordering by ID ascending puts the
                // newest row last.
                cmd.CommandText = "SELECT CustomerPoint.ID,CustomerPoint.Type,CustomerPoint.SellBranchNumber,CustomerPoint.SellNumber,Sell.DocNumber AS 'SellDocNumber',RTRIM(Sell.BillNumber) AS 'SellBillNumber',Sell.DateTime AS 'SellDate',"
                    + "CustomerPoint.PointIn,CustomerPoint.PointOut,CustomerPoint.Balance,RTRIM(CustomerPoint.Comment) AS 'Comment',RTRIM(Officer.Name) AS 'OfficerName',CustomerPoint.CTime "
                    + "FROM CustomerPoint LEFT OUTER JOIN Sell ON Sell.SellNumber = CustomerPoint.SellNumber AND Sell.BranchNumber = CustomerPoint.SellBranchNumber "
                    + "LEFT OUTER JOIN Officer ON Officer.OfficerNumber = CustomerPoint.CONumber "
                    + "WHERE CustomerPoint.CustomerNumber = @CustomerNumber ORDER BY CustomerPoint.ID ASC";
                cmd.Parameters.AddWithValue("@CustomerNumber", m_lCustomerNumber);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // Clearing first stops a reload from appending a second copy of every row.
                StatementDataSet.Clear();
                da.Fill(StatementDataSet, "Statement");
                da.Dispose();
                dtG01.SetDataBinding(StatementDataSet, "Statement");
                // Rebuilds grid columns from the bound table. The three helpers below need it
                // first, because they address RootTable columns by name.
                dtG01.RetrieveStructure();
                ChangeGridFormat();
                HideGridColumn();
                ChangeColumnCaption();
                dtG01.AutoSizeColumns();
                // Selects the last row, which is the latest entry because of the ascending ID
                // order.
                if (dtG01.RowCount > 0) dtG01.Row = dtG01.RowCount - 1;
                lbNumberItems.Text = StatementDataSet.Tables["Statement"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after success or a shown error, so the connection is closed and the cursor
            // restored either way.
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Gives every decimal column, such as PointIn, PointOut and Balance, the shared numeric
        /// format, right-aligned. DateTime columns such as SellDate and CTime get a long date with
        /// time, centred.
        /// </summary>
        private void ChangeGridFormat()
        {
            foreach (DataColumn dc in StatementDataSet.Tables["Statement"].Columns)
            {
                if (dc.DataType == typeof(decimal))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dc.DataType == typeof(DateTime))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// These two keys only link a row to its sale. The document and bill numbers are shown
        /// instead.
        /// </summary>
        private void HideGridColumn()
        {
            dtG01.RootTable.Columns["SellBranchNumber"].Visible = false;
            dtG01.RootTable.Columns["SellNumber"].Visible = false;
        }

        /// <summary>
        /// Keys must match the aliases in the SELECT. A renamed alias makes the indexer fail here,
        /// and the catch in SearchClick shows it as an error.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtG01.RootTable.Columns["Type"].Caption = "ประเภท";
            dtG01.RootTable.Columns["SellDocNumber"].Caption = "เลขที่เอกสาร";
            dtG01.RootTable.Columns["SellBillNumber"].Caption = "เลขที่ใบขาย";
            dtG01.RootTable.Columns["SellDate"].Caption = "วันที่ขาย";
            dtG01.RootTable.Columns["PointIn"].Caption = "Point เข้า";
            dtG01.RootTable.Columns["PointOut"].Caption = "Point ออก";
            dtG01.RootTable.Columns["Balance"].Caption = "คงเหลือ";
            dtG01.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
            dtG01.RootTable.Columns["OfficerName"].Caption = "Create Officer";
            dtG01.RootTable.Columns["CTime"].Caption = "Create Time";
        }

        /// <summary>
        /// Replaces the numeric Type code with display text for each record row. Codes 1 to 4 come
        /// from sales and sale cancellations, 5 and 6 are the staff add and remove that
        /// AddStatement writes. Any other value keeps its number.
        /// </summary>
        private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                switch (Convert.ToInt32(e.Row.Cells["Type"].Value))
                {
                    case 1: e.Row.Cells["Type"].Text = "ได้รับจากใบขาย (เพิ่ม)"; break;
                    case 2: e.Row.Cells["Type"].Text = "ใช้ในใบขาย (ลด)"; break;
                    case 3: e.Row.Cells["Type"].Text = "ยกเลิกใบขาย-คืนแต้มที่ได้รับ (ลด)"; break;
                    case 4: e.Row.Cells["Type"].Text = "ยกเลิกใบขาย-คืนแต้มที่ใช้ (เพิ่ม)"; break;
                    case 5: e.Row.Cells["Type"].Text = "เพิ่ม Point โดยพนักงาน (เพิ่ม)"; break;
                    case 6: e.Row.Cells["Type"].Text = "ลด Point โดยพนักงาน (ลด)"; break;
                }
            }
        }

        private void btAdd_Click(object sender, System.EventArgs e)
        {
            AddRemoveClick(1);
        }

        private void btRemove_Click(object sender, System.EventArgs e)
        {
            AddRemoveClick(2);
        }

        /// <summary>
        /// Mode 1 adds and mode 2 removes. Validation runs in order, point first and then reason,
        /// and nothing is written until both pass.
        /// </summary>
        private void AddRemoveClick(int iMode)
        {
            decimal dPoint;
            // Only trailing spaces are trimmed, so a reason made only of spaces becomes empty and
            // is rejected below.
            tbComment.Text = tbComment.Text.TrimEnd();
            // Text that does not parse, zero and negative amounts all fail. "abc", "0" and "-5"
            // all stop here.
            if (!decimal.TryParse(tbPoint.Text, out dPoint) || dPoint <= 0)
            {
                MessageBox.Show("จำนวน Point ต้องมากกว่า 0 ถึงจะทำรายการต่อได้ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbPoint.Focus();
                tbPoint.SelectAll();
            }
            else if (tbComment.Text == "")
            {
                MessageBox.Show("กรุณาระบุเหตุผล ก่อนทำรายการต่อ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbComment.Focus();
            }
            else if (AddStatement(iMode, dPoint, tbComment.Text))
            {
                // Inputs are reset only on success, so after a failure the user can correct them
                // and retry.
                tbPoint.Text = "0";
                tbComment.Text = "";
            }
        }

        /// <summary>
        /// Writes one statement row (ModeIn 1 = in, 2 = out) with the new running balance and copies
        /// the balance to the customer, then to the parent grid and the label.
        /// </summary>
        private bool AddStatement(int ModeIn, decimal AmountIn, string CommentIn)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction tr = null;
            SqlDataReader reader;
            bool bComplete = true;
            string strError = "";
            long lID = 0;
            decimal dBalance = 0, dIn = 0, dOut = 0;
            long lType = 0;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // The balance read, the insert and the Customer update share one transaction so
                // the statement and Customer.Point change together.
                tr = conn.BeginTransaction();
                cmd.Transaction = tr;
                // The row with the highest ID holds the latest running balance. With no rows, ID
                // and balance stay 0, so the first entry gets ID 1.
                cmd.CommandText = "SELECT TOP 1 CustomerPoint.ID,CustomerPoint.Balance FROM CustomerPoint WHERE CustomerPoint.CustomerNumber = @CustomerNumber ORDER BY CustomerPoint.ID DESC";
                cmd.Parameters.AddWithValue("@CustomerNumber", m_lCustomerNumber);
                reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    lID = reader.GetInt32(0);
                    dBalance = reader.GetDecimal(1);
                }
                reader.Close();
                // Next ID is last plus one. For example, last row ID 7 with balance 120 plus 30
                // points gives ID 8 and balance 150.
                lID++;
                if (ModeIn == 1)
                {
                    lType = 5;
                    dIn = AmountIn;
                    dBalance += AmountIn;
                }
                else
                {
                    // A removal may not take the balance below zero. With balance 150, removing
                    // 200 is refused and the message quotes 150. Removing exactly 150 leaves 0 and
                    // is allowed.
                    if (dBalance - AmountIn < 0)
                    {
                        bComplete = false;
                        strError = "ไม่สามารถทำรายการได้เนื่องจาก\nจำนวน Point ที่ เอาออกต้องน้อยกว่าหรือเท่ากับ " + dBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    lType = 6;
                    dOut = AmountIn;
                    dBalance -= AmountIn;
                }
                if (bComplete)
                {
                    cmd.CommandText = "INSERT INTO CustomerPoint(CustomerNumber,ID,Type,SellNumber,SellBranchNumber,PointIn,PointOut,Balance,Comment,CONumber,UONumber,CTime,UTime) "
                        + "VALUES(@CustomerNumber,@ID,@Type,NULL,0,@In,@Out,@Balance,@Comment,@ONumber,@ONumber,GetDate(),GetDate())";
                    // @CustomerNumber, added for the SELECT, stays on the command and is reused by
                    // this INSERT and the UPDATE. @Balance is reused by the UPDATE.
                    cmd.Parameters.AddWithValue("@ID", lID);
                    cmd.Parameters.AddWithValue("@Type", lType);
                    cmd.Parameters.AddWithValue("@In", dIn);
                    cmd.Parameters.AddWithValue("@Out", dOut);
                    cmd.Parameters.AddWithValue("@Balance", dBalance);
                    cmd.Parameters.AddWithValue("@Comment", CommentIn);
                    cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                    cmd.ExecuteNonQuery();
                    // Keeps Customer.Point equal to the Balance of the newest CustomerPoint row.
                    cmd.CommandText = "UPDATE Customer SET Point = @Balance WHERE Customer.CustomerNumber = @CustomerNumber";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                bComplete = false;
                strError = ex.Message;
            }
            if (bComplete)
            {
                // The label and parent cache change only after the commit, so they never show a
                // balance the database rejected.
                tr.Commit();
                lbCustomerPoint.Text = dBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " Point";
                if (fParent != null && fParent.CustomerDataSet.Tables.Contains("Customer"))
                {
                    // Matches every cached Customer row with this number, by a filter string built
                    // from the numeric key.
                    foreach (DataRow r in fParent.CustomerDataSet.Tables["Customer"].Select("CustomerNumber = " + m_lCustomerNumber.ToString()))
                    {
                        r["Point"] = dBalance;
                    }
                }
            }
            else if (tr != null)
            {
                // Disposing an uncommitted SqlTransaction rolls it back. tr is null when the
                // failure came before BeginTransaction.
                tr.Dispose();
            }
            conn.Close();
            this.Cursor = Cursors.Default;
            if (bComplete)
            {
                // The reload runs after the connection is closed and the cursor reset, so the new
                // row appears last and is selected.
                SearchClick();
            }
            else
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bComplete;
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. Point input is limited to 15 characters and the reason to 150. The grid
        /// is read-only with single selection, and FormattingRow, the buttons and Load are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbCustomerPoint = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPoint = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.btAdd = new System.Windows.Forms.Button();
            this.btRemove = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Customer (ลูกค้า)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerName.ForeColor = System.Drawing.Color.Blue;
            this.lbCustomerName.Location = new System.Drawing.Point(134, 8);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new System.Drawing.Size(500, 23);
            this.lbCustomerName.TabIndex = 1;
            this.lbCustomerName.Text = "";
            this.lbCustomerName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(8, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Point (แต้มที่มี)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbCustomerPoint
            // 
            this.lbCustomerPoint.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerPoint.ForeColor = System.Drawing.Color.Blue;
            this.lbCustomerPoint.Location = new System.Drawing.Point(134, 34);
            this.lbCustomerPoint.Name = "lbCustomerPoint";
            this.lbCustomerPoint.Size = new System.Drawing.Size(300, 23);
            this.lbCustomerPoint.TabIndex = 3;
            this.lbCustomerPoint.Text = "0";
            this.lbCustomerPoint.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(640, 34);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems.TabIndex = 4;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtG01
            // 
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtG01.Location = new System.Drawing.Point(8, 62);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dtG01.Size = new System.Drawing.Size(782, 310);
            this.dtG01.TabIndex = 5;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(8, 380);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "Point";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbPoint
            // 
            this.tbPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPoint.ForeColor = System.Drawing.Color.Blue;
            this.tbPoint.Location = new System.Drawing.Point(8, 408);
            this.tbPoint.MaxLength = 15;
            this.tbPoint.Name = "tbPoint";
            this.tbPoint.Size = new System.Drawing.Size(120, 22);
            this.tbPoint.TabIndex = 7;
            this.tbPoint.Text = "0";
            this.tbPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(134, 380);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 23);
            this.label4.TabIndex = 8;
            this.label4.Text = "Comment (หมายเหตุ)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.ForeColor = System.Drawing.Color.Blue;
            this.tbComment.Location = new System.Drawing.Point(134, 408);
            this.tbComment.MaxLength = 150;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(340, 22);
            this.tbComment.TabIndex = 9;
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.BackColor = System.Drawing.Color.LightGreen;
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(480, 404);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(150, 32);
            this.btAdd.TabIndex = 10;
            this.btAdd.Text = "Add (เพิ่ม Point)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btRemove
            // 
            this.btRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btRemove.BackColor = System.Drawing.Color.Pink;
            this.btRemove.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btRemove.Location = new System.Drawing.Point(480, 436);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(150, 32);
            this.btRemove.TabIndex = 11;
            this.btRemove.Text = "Remove (ลด Point)";
            this.btRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btRemove.UseVisualStyleBackColor = false;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(678, 436);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(112, 32);
            this.btCancel.TabIndex = 12;
            this.btCancel.Text = "&Close (ปิด)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCustomerPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(798, 476);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbCustomerName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbCustomerPoint);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbPoint);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btRemove);
            this.Controls.Add(this.btCancel);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "fCustomerPoint";
            this.ShowInTaskbar = false;
            this.Text = "Customer Point (แต้มสะสมของลูกค้า)";
            this.Load += new System.EventHandler(this.fCustomerPoint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
