using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// Money > Expensed: the branch's expenses (Expensed) of a period, which fReportProfitDayMonthYear takes off the profit; add, edit and cancel with the AddExpensed / EditExpensed / CancelExpensed rights, other branches only with ViewOtherBranchExpensed.
    /// </summary>
    public class fExpensed : System.Windows.Forms.Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet MainDataSet = new DataSet();
        private bool m_bCanAdd = false;
        private bool m_bCanEdit = false;
        private bool m_bCanCancel = false;
        private bool m_bCanViewOtherBranch = false;
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dpStartDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dpEndDate;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Label lbDetail;
        public System.Windows.Forms.Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtGMain;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dpPayDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAmount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbExpensedDetail;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btCancel;

        public fExpensed()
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

        private void fExpensed_Load(object sender, System.EventArgs e)
        {
            m_bCanAdd = myClass.GetAccessLevelAllow("AddExpensed");
            m_bCanEdit = myClass.GetAccessLevelAllow("EditExpensed");
            m_bCanCancel = myClass.GetAccessLevelAllow("CancelExpensed");
            btAdd.Visible = m_bCanAdd;
            btEdit.Visible = m_bCanEdit;
            btDelete.Visible = m_bCanCancel;
            // cbStatus: 0 = all, 1 = in use (Status IS NULL), 2 = cancelled (Status = 1).
            cbStatus.Items.Add("ดูทั้งที่ใช้อยู่และไม่ได้ใช้แล้ว");
            cbStatus.Items.Add("ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Add("ดูเฉพาะที่ไม่ได้ใช้แล้ว");
            cbStatus.SelectedIndex = 1;
            dpStartDate.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dpEndDate.Value = DateTime.Today;
            m_bCanViewOtherBranch = myClass.GetAccessLevelAllow("ViewOtherBranchExpensed");
            ClearInput();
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

        private void btSearch_Click(object sender, System.EventArgs e)
        {
            SearchClick();
        }

        public void SearchClick()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            string strWhere = "";
            if (cbStatus.SelectedIndex == 1)
            {
                strWhere = "Expensed.Status IS NULL";
            }
            else if (cbStatus.SelectedIndex == 2)
            {
                strWhere = "Expensed.Status = 1";
            }
            strWhere += (strWhere != "" ? " AND " : "") + "Expensed.PayDate >= @StartDate AND Expensed.PayDate < @EndDate";
            cmd.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
            cmd.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
            // Without ViewOtherBranchExpensed only this branch's expenses are listed.
            if (!m_bCanViewOtherBranch)
            {
                strWhere += " AND Expensed.BranchNumber = @MyBranchNumber";
                cmd.Parameters.AddWithValue("@MyBranchNumber", myClass.BranchNumber);
            }
            cmd.CommandText = "SELECT Expensed.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',Expensed.ID,Expensed.PayDate,Expensed.Amount,RTRIM(Expensed.Detail) AS 'Detail',Expensed.Status,RTRIM(COff.Name) AS 'COName',Expensed.CTime,RTRIM(UOff.Name) AS 'UOName',Expensed.UTime FROM Expensed LEFT OUTER JOIN Officer COff ON COff.OfficerNumber = Expensed.CONumber LEFT OUTER JOIN Officer UOff ON UOff.OfficerNumber = Expensed.UONumber LEFT OUTER JOIN Branch ON Branch.BranchNumber = Expensed.BranchNumber";
            if (strWhere != "")
            {
                cmd.CommandText += " WHERE " + strWhere;
            }
            cmd.CommandText += " ORDER BY Expensed.PayDate ASC, Expensed.ID ASC";
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                MainDataSet.Clear();
                da.Fill(MainDataSet, "Main");
                da.Dispose();
                dtGMain.SetDataBinding(MainDataSet, "Main");
                dtGMain.RetrieveStructure();
                foreach (DataColumn dc in MainDataSet.Tables["Main"].Columns)
                {
                    if (dc.DataType == typeof(decimal))
                    {
                        dtGMain.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                        dtGMain.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                    }
                    else if (dc.DataType == typeof(DateTime))
                    {
                        dtGMain.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                        dtGMain.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
                    }
                }
                dtGMain.RootTable.Columns["BranchNumber"].Visible = false;
                dtGMain.RootTable.Columns["BranchName"].Caption = "สาขา";
                dtGMain.RootTable.Columns["PayDate"].Caption = "วันที่จ่าย";
                dtGMain.RootTable.Columns["Amount"].Caption = "จำนวนเงิน";
                dtGMain.RootTable.Columns["Detail"].Caption = "รายละเอียด";
                dtGMain.RootTable.Columns["COName"].Caption = "Create Officer";
                dtGMain.RootTable.Columns["CTime"].Caption = "Create Time";
                dtGMain.RootTable.Columns["UOName"].Caption = "Update Officer";
                dtGMain.RootTable.Columns["UTime"].Caption = "Update Time";
                dtGMain.RootTable.Columns["Status"].Caption = "สถานะ";
                dtGMain.AutoSizeColumns();
                lbNumberItems.Text = MainDataSet.Tables["Main"].Rows.Count.ToString() + " รายการ";

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        private void dtGMain_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                if (e.Row.Cells["Status"].Value != DBNull.Value)
                {
                    e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
                    e.Row.RowStyle = new GridEXFormatStyle();
                    e.Row.RowStyle.ForeColor = Color.Red;
                }
                else
                {
                    e.Row.Cells["Status"].Text = "";
                }
            }
        }

        /// <summary>Choosing a row puts its values into the boxes below the grid, ready for Edit.</summary>
        private void dtGMain_SelectionChanged(object sender, System.EventArgs e)
        {
            if (dtGMain.RowCount > 0 && dtGMain.Row >= 0)
            {
                GridEXRow row = dtGMain.GetRow(dtGMain.Row);
                dpPayDate.Value = Convert.ToDateTime(row.Cells["PayDate"].Value);
                tbAmount.Text = Convert.ToDecimal(row.Cells["Amount"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                tbExpensedDetail.Text = Convert.ToString(row.Cells["Detail"].Value);
            }
        }

        private void ClearInput()
        {
            dpPayDate.Value = DateTime.Now;
            tbAmount.Text = "0";
            tbExpensedDetail.Text = "";
        }

        /// <summary>Checks the boxes and puts their values into the command; false after a message.</summary>
        private bool SetInputParameters(SqlCommand cmd)
        {
            decimal dAmount;
            if (!decimal.TryParse(tbAmount.Text, out dAmount) || dAmount <= 0)
            {
                MessageBox.Show("จำนวนเงิน ต้องมากกว่า 0 ถึงจะทำรายการต่อได้ !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbAmount.Focus();
                tbAmount.SelectAll();
                return false;
            }
            if (tbExpensedDetail.Text.Trim() == "")
            {
                MessageBox.Show("กรุณาป้อนรายละเอียดค่าใช้จ่าย ก่อนทำรายการต่อ !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbExpensedDetail.Focus();
                return false;
            }
            cmd.Parameters.AddWithValue("@PayDate", dpPayDate.Value);
            cmd.Parameters.AddWithValue("@Amount", dAmount);
            cmd.Parameters.AddWithValue("@Detail", tbExpensedDetail.Text.Trim());
            cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
            return true;
        }

        private void btAdd_Click(object sender, System.EventArgs e)
        {
            SqlCommand cmd = new SqlCommand();
            if (!SetInputParameters(cmd)) return;
            SaveClick(cmd, 0);
        }

        private void btEdit_Click(object sender, System.EventArgs e)
        {
            if (dtGMain.SelectedItems.Count != 1 || dtGMain.Row < 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SqlCommand cmd = new SqlCommand();
            if (!SetInputParameters(cmd)) return;
            cmd.Parameters.AddWithValue("@BranchNumber", Convert.ToInt64(dtGMain.GetRow(dtGMain.Row).Cells["BranchNumber"].Value));
            cmd.Parameters.AddWithValue("@ID", Convert.ToInt64(dtGMain.GetRow(dtGMain.Row).Cells["ID"].Value));
            SaveClick(cmd, 1);
        }

        private void btDelete_Click(object sender, System.EventArgs e)
        {
            if (dtGMain.SelectedItems.Count != 1 || dtGMain.Row < 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการยกเลิก ก่อนกดปุ่ม Cancel", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("คุณต้องการยกเลิกรายการที่ได้เลือกไว้ ใช่หรือไม่?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            SqlCommand cmd = new SqlCommand();
            cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
            cmd.Parameters.AddWithValue("@BranchNumber", Convert.ToInt64(dtGMain.GetRow(dtGMain.Row).Cells["BranchNumber"].Value));
            cmd.Parameters.AddWithValue("@ID", Convert.ToInt64(dtGMain.GetRow(dtGMain.Row).Cells["ID"].Value));
            SaveClick(cmd, 2);
        }

        /// <summary>Mode 0 adds a row (the next number), 1 updates the chosen row, 2 cancels it (Status = 1).</summary>
        private void SaveClick(SqlCommand cmd, int iMode)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlTransaction tr = null;
            bool bOK = true;
            string strError = "";
            cmd.Connection = conn;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                tr = conn.BeginTransaction();
                cmd.Transaction = tr;

                if (bOK)
                {
                    if (iMode == 0)
                    {
                        cmd.Parameters.AddWithValue("@MyBranchNumber", myClass.BranchNumber);
                        cmd.CommandText = "SELECT MAX(Expensed.ID) FROM Expensed WHERE Expensed.BranchNumber = @MyBranchNumber";
                        object oKey = cmd.ExecuteScalar();
                        cmd.Parameters.AddWithValue("@NewID", (oKey == null || oKey == DBNull.Value ? 0 : Convert.ToInt64(oKey)) + 1);
                        cmd.CommandText = "INSERT INTO Expensed(BranchNumber,ID,PayDate,Amount,Detail,CONumber,UONumber,CTime,UTime) VALUES(@MyBranchNumber,@NewID,@PayDate,@Amount,@Detail,@ONumber,@ONumber,GetDate(),GetDate())";
                    }
                    else if (iMode == 1)
                    {
                        cmd.CommandText = "UPDATE Expensed SET PayDate=@PayDate,Amount=@Amount,Detail=@Detail,UONumber=@ONumber,UTime=GetDate() WHERE BranchNumber=@BranchNumber AND ID=@ID";
                    }
                    else
                    {
                        cmd.CommandText = "UPDATE Expensed SET Status=1,UONumber=@ONumber,UTime=GetDate() WHERE BranchNumber=@BranchNumber AND ID=@ID";
                    }
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                bOK = false;
                strError = ex.Message;
            }
            if (bOK)
            {
                tr.Commit();
            }
            else if (tr != null)
            {
                tr.Dispose();
            }
            conn.Close();
            this.Cursor = Cursors.Default;
            if (bOK)
            {
                ClearInput();
                SearchClick();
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
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.btSearch = new System.Windows.Forms.Button();
            this.lbDetail = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGMain = new Janus.Windows.GridEX.GridEX();
            this.label2 = new System.Windows.Forms.Label();
            this.dpPayDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAmount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbExpensedDetail = new System.Windows.Forms.TextBox();
            this.btAdd = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMain)).BeginInit();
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
            this.label1.Text = "Status (สถานะ)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbStatus.Location = new System.Drawing.Point(8, 30);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(200, 24);
            this.cbStatus.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(214, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 23);
            this.label5.TabIndex = 2;
            this.label5.Text = "From Date (วันที่เริ่มต้น)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(420, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 23);
            this.label6.TabIndex = 4;
            this.label6.Text = "To Date (วันที่สิ้นสุด)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            this.lbDetail.Text = "Expensed (ค่าใช้จ่าย)";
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
            this.dtGMain.Size = new System.Drawing.Size(982, 380);
            this.dtGMain.TabIndex = 9;
            this.dtGMain.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.dtGMain.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGMain_FormattingRow);
            this.dtGMain.SelectionChanged += new System.EventHandler(this.dtGMain_SelectionChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(8, 470);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 23);
            this.label2.TabIndex = 10;
            this.label2.Text = "Pay Date (วันที่จ่าย)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dpPayDate
            // 
            this.dpPayDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dpPayDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpPayDate.CustomFormat = "dd MMMM yyyy";
            this.dpPayDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpPayDate.Location = new System.Drawing.Point(8, 494);
            this.dpPayDate.Name = "dpPayDate";
            this.dpPayDate.Size = new System.Drawing.Size(200, 22);
            this.dpPayDate.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(214, 470);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 23);
            this.label3.TabIndex = 12;
            this.label3.Text = "Amount (จำนวนเงิน)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbAmount
            // 
            this.tbAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAmount.ForeColor = System.Drawing.Color.Blue;
            this.tbAmount.Location = new System.Drawing.Point(214, 494);
            this.tbAmount.MaxLength = 15;
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(150, 22);
            this.tbAmount.TabIndex = 13;
            this.tbAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(370, 470);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(500, 23);
            this.label4.TabIndex = 14;
            this.label4.Text = "Detail (รายละเอียด)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbExpensedDetail
            // 
            this.tbExpensedDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbExpensedDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbExpensedDetail.ForeColor = System.Drawing.Color.Blue;
            this.tbExpensedDetail.Location = new System.Drawing.Point(370, 494);
            this.tbExpensedDetail.MaxLength = 200;
            this.tbExpensedDetail.Name = "tbExpensedDetail";
            this.tbExpensedDetail.Size = new System.Drawing.Size(500, 22);
            this.tbExpensedDetail.TabIndex = 15;
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.BackColor = System.Drawing.Color.LightGreen;
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 532);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(130, 32);
            this.btAdd.TabIndex = 16;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.BackColor = System.Drawing.Color.Khaki;
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(144, 532);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(130, 32);
            this.btEdit.TabIndex = 17;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.BackColor = System.Drawing.Color.Pink;
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(280, 532);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(150, 32);
            this.btDelete.TabIndex = 18;
            this.btDelete.Text = "Cance&l (ยกเลิก)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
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
            this.btCancel.TabIndex = 19;
            this.btCancel.Text = "&Close (ปิด)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fExpensed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(998, 572);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGMain);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dpPayDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbAmount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbExpensedDetail);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btCancel);
            this.Name = "fExpensed";
            this.ShowInTaskbar = false;
            this.Text = "Expensed (ค่าใช้จ่าย)";
            this.Load += new System.EventHandler(this.fExpensed_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
