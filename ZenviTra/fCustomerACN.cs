/*
 * Shows one customer's advance-money ledger from the CustomerACN table in a grid. It also lets
 * staff post a money-in or money-out entry when the login has the AddRemoveCustomerACN right and
 * the program is online. Load sets the button visibility and calls SearchClick, which refills
 * StatementDataSet and reformats the grid. The add and remove buttons open fCustomerACNAddRemove,
 * and on OK, AddStatement works inside one transaction: it reads the newest ledger row, inserts
 * the next row with the new running balance, copies that balance to Customer.AdvanceCN, then
 * updates the label and the caller's rows and reloads through SearchClick. myClass must be set
 * before the form loads.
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
    /// A customer's advance money (CustomerACN): the statement and, with the AddRemoveCustomerACN right, money put in or taken out by staff through fCustomerACNAddRemove. Customer.AdvanceCN keeps the running balance.
    /// </summary>
    public class fCustomerACN : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the connection string, the access check, the offline flag and the decimal
        /// format string, and Load reads it at once.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Passed to the entry dialog and written as both CONumber and UONumber of every row this
        /// form inserts.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Optional; when it is set and its CustomerDataSet holds a Customer table, AddStatement
        /// writes the new balance into the matching rows so that list shows it without a reload.
        /// </summary>
        public fCustomer fParent;
        /// <summary>
        /// Filters the statement query, the last-row lookup, the Customer update and the parent-row
        /// match.
        /// </summary>
        public long m_lCustomerNumber = 0;
        /// <summary>
        /// Holds only the "Statement" table, which is cleared and refilled on each SearchClick so
        /// the grid stays bound to the same DataSet.
        /// </summary>
        public DataSet StatementDataSet = new DataSet();
        private bool m_bCanAddRemove = false;
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbCustomerName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lbCustomerACN;
        public System.Windows.Forms.Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtG01;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btRemove;
        private System.Windows.Forms.Button btCancel;

        public fCustomerACN()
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

        private void fCustomerACN_Load(object sender, System.EventArgs e)
        {
            // Posting needs the database, so offline mode hides both buttons even for users who
            // hold the right.
            m_bCanAddRemove = myClass.GetAccessLevelAllow("AddRemoveCustomerACN") && !myClass.m_bOffLineMode;
            btAdd.Visible = m_bCanAddRemove;
            btRemove.Visible = m_bCanAddRemove;

            SearchClick();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Checking the raw key code here catches Escape before the grid or a button handles
            // it.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Reloads the whole ledger ordered by ID ascending, so the last grid row is the newest
        /// entry and holds the current Balance. The LEFT joins keep staff entries that have no Sell
        /// row, with null sell columns.
        /// </summary>
        private void SearchClick()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT CustomerACN.ID,CustomerACN.Type,CustomerACN.SellBranchNumber,CustomerACN.SellNumber,Sell.DocNumber AS 'SellDocNumber',RTRIM(Sell.BillNumber) AS 'SellBillNumber',Sell.DateTime AS 'SellDate',"
                    + "CustomerACN.MoneyIn,CustomerACN.MoneyOut,CustomerACN.Balance,RTRIM(CustomerACN.Comment) AS 'Comment',RTRIM(Officer.Name) AS 'OfficerName',CustomerACN.CTime "
                    + "FROM CustomerACN LEFT OUTER JOIN Sell ON Sell.SellNumber = CustomerACN.SellNumber AND Sell.BranchNumber = CustomerACN.SellBranchNumber "
                    + "LEFT OUTER JOIN Officer ON Officer.OfficerNumber = CustomerACN.CONumber "
                    + "WHERE CustomerACN.CustomerNumber = @CustomerNumber ORDER BY CustomerACN.ID ASC";
                cmd.Parameters.AddWithValue("@CustomerNumber", m_lCustomerNumber);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                StatementDataSet.Clear();
                da.Fill(StatementDataSet, "Statement");
                da.Dispose();
                // RetrieveStructure rebuilds the grid columns from the table, so the format, hide
                // and caption steps must run after it on every reload.
                dtG01.SetDataBinding(StatementDataSet, "Statement");
                dtG01.RetrieveStructure();
                ChangeGridFormat();
                HideGridColumn();
                ChangeColumnCaption();
                dtG01.AutoSizeColumns();
                // Selects the newest entry; the guard skips an empty ledger, where RowCount - 1
                // would be -1.
                if (dtG01.RowCount > 0) dtG01.Row = dtG01.RowCount - 1;
                lbNumberItems.Text = StatementDataSet.Tables["Statement"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                // The exception is caught, so the connection is still closed and the cursor
                // restored below, and the grid keeps whatever data it had.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Gives every decimal column comma formatting with right alignment, and every DateTime
        /// column (such as SellDate and CTime) a full date and time with centred text; the column
        /// types come from the query result.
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

        private void HideGridColumn()
        {
            // These two stay in the table but are hidden; SellDocNumber and SellBillNumber are
            // shown in their place.
            dtG01.RootTable.Columns["SellBranchNumber"].Visible = false;
            dtG01.RootTable.Columns["SellNumber"].Visible = false;
        }

        private void ChangeColumnCaption()
        {
            dtG01.RootTable.Columns["Type"].Caption = "ประเภท";
            dtG01.RootTable.Columns["SellDocNumber"].Caption = "เลขที่เอกสาร";
            dtG01.RootTable.Columns["SellBillNumber"].Caption = "เลขที่ใบขาย";
            dtG01.RootTable.Columns["SellDate"].Caption = "วันที่ขาย";
            dtG01.RootTable.Columns["MoneyIn"].Caption = "เงินเข้า";
            dtG01.RootTable.Columns["MoneyOut"].Caption = "เงินออก";
            dtG01.RootTable.Columns["Balance"].Caption = "คงเหลือ";
            dtG01.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
            dtG01.RootTable.Columns["OfficerName"].Caption = "Create Officer";
            dtG01.RootTable.Columns["CTime"].Caption = "Create Time";
        }

        /// <summary>
        /// Replaces the numeric Type with a label for display only, and the cell value stays
        /// numeric. This form writes only 1 (in) and 2 (out); codes 3 and 4 are sell-linked
        /// entries. Any other code keeps its number.
        /// </summary>
        private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                switch (Convert.ToInt32(e.Row.Cells["Type"].Value))
                {
                    case 1: e.Row.Cells["Type"].Text = "เพิ่มเงินโดยพนักงาน (เพิ่ม)"; break;
                    case 2: e.Row.Cells["Type"].Text = "ลดเงินโดยพนักงาน (ลด)"; break;
                    case 3: e.Row.Cells["Type"].Text = "ใช้ชำระใบขาย (ลด)"; break;
                    case 4: e.Row.Cells["Type"].Text = "ยกเลิกใบขาย-เงินกลับคืน (เพิ่ม)"; break;
                }
            }
        }

        private void btAdd_Click(object sender, System.EventArgs e)
        {
            AddRemoveClick(0);
        }

        private void btRemove_Click(object sender, System.EventArgs e)
        {
            AddRemoveClick(1);
        }

        /// <summary>fCustomerACNAddRemove takes the amount and the reason (m_lMode 0 = in, 1 = out).</summary>
        private void AddRemoveClick(long lMode)
        {
            fCustomerACNAddRemove f = new fCustomerACNAddRemove();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.m_lMode = lMode;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Dialog mode 0 becomes ModeIn 1 (money in) and mode 1 becomes ModeIn 2 (money
                // out).
                AddStatement(lMode == 0 ? 1 : 2, Convert.ToDecimal(f.tbMoney.Text), f.tbComment.Text);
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
            // Stays null if Open or BeginTransaction throws; the failure branch checks for that
            // before disposing.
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
                tr = conn.BeginTransaction();
                cmd.Transaction = tr;
                // Reading the newest row inside the transaction gives the balance and ID that the
                // new row builds on.
                cmd.CommandText = "SELECT TOP 1 CustomerACN.ID,CustomerACN.Balance FROM CustomerACN WHERE CustomerACN.CustomerNumber = @CustomerNumber ORDER BY CustomerACN.ID DESC";
                cmd.Parameters.AddWithValue("@CustomerNumber", m_lCustomerNumber);
                reader = cmd.ExecuteReader();
                // With no rows, lID and dBalance stay 0, so the first entry gets ID 1. Example: if
                // the last row is ID 7 with Balance 500, money out of 200 inserts ID 8 with
                // MoneyOut 200 and Balance 300.
                if (reader.Read())
                {
                    lID = reader.GetInt32(0);
                    dBalance = reader.GetDecimal(1);
                }
                reader.Close();
                lID++;
                if (ModeIn == 1)
                {
                    lType = 1;
                    dIn = AmountIn;
                    dBalance += AmountIn;
                }
                else
                {
                    // The balance may not go below zero, but it may reach exactly zero. With
                    // Balance 300, taking out 300 gives 0, while taking out 301 is refused with a
                    // message showing 300.
                    if (dBalance - AmountIn < 0)
                    {
                        bComplete = false;
                        strError = "ไม่สามารถทำรายการได้เนื่องจาก\nจำนวนเงินที่ เอาออกต้องน้อยกว่าหรือเท่ากับ " + dBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    }
                    lType = 2;
                    dOut = AmountIn;
                    dBalance -= AmountIn;
                }
                // The INSERT and the UPDATE reuse the same command, so the @CustomerNumber and
                // @Balance values added earlier also serve the UPDATE.
                if (bComplete)
                {
                    cmd.CommandText = "INSERT INTO CustomerACN(CustomerNumber,ID,Type,SellNumber,SellBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) "
                        + "VALUES(@CustomerNumber,@ID,@Type,NULL,0,@In,@Out,@Balance,@Comment,@ONumber,@ONumber,GetDate(),GetDate())";
                    cmd.Parameters.AddWithValue("@ID", lID);
                    cmd.Parameters.AddWithValue("@Type", lType);
                    cmd.Parameters.AddWithValue("@In", dIn);
                    cmd.Parameters.AddWithValue("@Out", dOut);
                    cmd.Parameters.AddWithValue("@Balance", dBalance);
                    cmd.Parameters.AddWithValue("@Comment", CommentIn);
                    cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                    cmd.ExecuteNonQuery();
                    // Keeps Customer.AdvanceCN equal to the Balance of the newest ledger row,
                    // inside the same transaction as the insert.
                    cmd.CommandText = "UPDATE Customer SET AdvanceCN = @Balance WHERE Customer.CustomerNumber = @CustomerNumber";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Any failure in open, read, insert or update lands here, and its message is shown
                // after cleanup.
                bComplete = false;
                strError = ex.Message;
            }
            if (bComplete)
            {
                // Commits only when both writes ran; the label and parent rows take dBalance only
                // after the commit.
                tr.Commit();
                lbCustomerACN.Text = dBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                if (fParent != null && fParent.CustomerDataSet.Tables.Contains("Customer"))
                {
                    // Every parent row with this customer number gets the balance, in case the
                    // list holds more than one.
                    foreach (DataRow r in fParent.CustomerDataSet.Tables["Customer"].Select("CustomerNumber = " + m_lCustomerNumber.ToString()))
                    {
                        r["AdvanceCN"] = dBalance;
                    }
                }
            }
            else if (tr != null)
            {
                // Without a commit, neither the inserted row nor the new AdvanceCN is kept.
                tr.Dispose();
            }
            conn.Close();
            this.Cursor = Cursors.Default;
            // On success the reload shows the new row selected as the last one; on failure the
            // message appears after the cursor is restored.
            if (bComplete)
            {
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
        /// Designer layout: the grid has AllowEdit off and single selection, so the ledger changes
        /// only through AddStatement; this method also wires Load, FormattingRow and the three
        /// button clicks.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbCustomerACN = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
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
            this.label2.Text = "เงินที่ชำระล่วงหน้า";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbCustomerACN
            // 
            this.lbCustomerACN.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerACN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerACN.ForeColor = System.Drawing.Color.Blue;
            this.lbCustomerACN.Location = new System.Drawing.Point(134, 34);
            this.lbCustomerACN.Name = "lbCustomerACN";
            this.lbCustomerACN.Size = new System.Drawing.Size(300, 23);
            this.lbCustomerACN.TabIndex = 3;
            this.lbCustomerACN.Text = "0";
            this.lbCustomerACN.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.BackColor = System.Drawing.Color.LightGreen;
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 436);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(230, 32);
            this.btAdd.TabIndex = 6;
            this.btAdd.Text = "Money &In (เพิ่มเงิน)";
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
            this.btRemove.Location = new System.Drawing.Point(244, 436);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(230, 32);
            this.btRemove.TabIndex = 7;
            this.btRemove.Text = "Money O&ut (ลดเงิน)";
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
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "&Close (ปิด)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCustomerACN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(798, 476);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbCustomerName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbCustomerACN);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btRemove);
            this.Controls.Add(this.btCancel);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "fCustomerACN";
            this.ShowInTaskbar = false;
            this.Text = "Customer Advance Credit Note (เงินที่ลูกค้าชำระล่วงหน้า)";
            this.Load += new System.EventHandler(this.fCustomerACN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
