/*
 * Lists banknote and coin rows from the Banknote table in a grid and lets the user add, edit or
 * cancel them. Load sets button visibility from one access right, fills the status filter and runs
 * SearchClick, which rebuilds the grid from a fresh query each time. Selecting a row copies its
 * name and value into the input boxes. Add, Edit and Cancel each build a parameterised SqlCommand
 * and pass it to SaveClick with a mode; SaveClick runs it in a transaction and, on success, clears
 * the boxes and searches again. Cancelling sets Status instead of deleting the row.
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
    /// Data > Money System > Banknote: the banknotes and coins (Banknote) the drawer counts use; add, edit and cancel with the BanknoteAddEditCancel right.
    /// </summary>
    public class fBanknote : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the connection string, access rights and decimal format strings; it must be set
        /// before Load runs.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Officer number written as creator and updater by every save.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Holds the table "Main" that the grid is bound to; each search clears and refills it.
        /// </summary>
        public DataSet MainDataSet = new DataSet();
        /// <summary>
        /// All three flags are set in Load from the same BanknoteAddEditCancel right.
        /// </summary>
        private bool m_bCanAdd = false;
        private bool m_bCanEdit = false;
        private bool m_bCanCancel = false;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Label lbDetail;
        public System.Windows.Forms.Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtGMain;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbValue;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btCancel;

        public fBanknote()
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

        private void fBanknote_Load(object sender, System.EventArgs e)
        {
            m_bCanAdd = myClass.GetAccessLevelAllow("BanknoteAddEditCancel");
            m_bCanEdit = myClass.GetAccessLevelAllow("BanknoteAddEditCancel");
            m_bCanCancel = myClass.GetAccessLevelAllow("BanknoteAddEditCancel");
            btAdd.Visible = m_bCanAdd;
            btEdit.Visible = m_bCanEdit;
            btDelete.Visible = m_bCanCancel;
            // cbStatus: 0 = all, 1 = in use (Status IS NULL), 2 = cancelled (Status = 1).
            cbStatus.Items.Add("ดูทั้งที่ใช้อยู่และไม่ได้ใช้แล้ว");
            cbStatus.Items.Add("ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Add("ดูเฉพาะที่ไม่ได้ใช้แล้ว");
            // Index 1 makes the first search show only rows in use.
            cbStatus.SelectedIndex = 1;

            ClearInput();
            SearchClick();
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Escape closes the form; returning true stops any further handling of the key.
        /// </summary>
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
            // Index 0 leaves strWhere empty, so no WHERE clause is added and every row is listed.
            if (cbStatus.SelectedIndex == 1)
            {
                strWhere = "Banknote.Status IS NULL";
            }
            else if (cbStatus.SelectedIndex == 2)
            {
                strWhere = "Banknote.Status = 1";
            }

            // Officer is joined twice, once for the creator and once for the last updater. LEFT
            // OUTER keeps banknotes whose officer numbers match no officer, with null names. The
            // aliases Name, COName and UOName are the keys that the caption code below looks up,
            // so renaming them breaks those lookups.
            cmd.CommandText = "SELECT Banknote.ID,RTRIM(Banknote.Name) AS 'Name',Banknote.Value,Banknote.Status,RTRIM(COff.Name) AS 'COName',Banknote.CTime,RTRIM(UOff.Name) AS 'UOName',Banknote.UTime FROM Banknote LEFT OUTER JOIN Officer COff ON COff.OfficerNumber = Banknote.CONumber LEFT OUTER JOIN Officer UOff ON UOff.OfficerNumber = Banknote.UONumber";
            if (strWhere != "")
            {
                cmd.CommandText += " WHERE " + strWhere;
            }
            // Highest value first.
            cmd.CommandText += " ORDER BY Banknote.Value DESC";
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // Clearing before Fill keeps the new rows from being appended to the previous
                // search's rows.
                MainDataSet.Clear();
                da.Fill(MainDataSet, "Main");
                da.Dispose();
                dtGMain.SetDataBinding(MainDataSet, "Main");
                // RetrieveStructure rebuilds the grid columns from the bound table, so the formats
                // and captions below must be applied again after it on every search.
                dtGMain.RetrieveStructure();
                foreach (DataColumn dc in MainDataSet.Tables["Main"].Columns)
                {
                    // Decimal columns get myClass's thousands-separated format and right
                    // alignment; DateTime columns get a long date with the time, centred.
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

                dtGMain.RootTable.Columns["Name"].Caption = "ชื่อ ธนบัตร";
                dtGMain.RootTable.Columns["Value"].Caption = "มูลค่า";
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
            // The close and cursor reset sit after the catch so they run whether or not the query
            // failed.
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        private void dtGMain_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                // Any non-null Status counts as cancelled, so the cell shows the cancelled text
                // and the row turns red; rows in use show an empty status.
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
            // Row is below zero when no record is current, and the RowCount check skips an empty
            // grid.
            if (dtGMain.RowCount > 0 && dtGMain.Row >= 0)
            {
                GridEXRow row = dtGMain.GetRow(dtGMain.Row);
                tbName.Text = Convert.ToString(row.Cells["Name"].Value);
                tbValue.Text = Convert.ToDecimal(row.Cells["Value"].Value).ToString(myClass.GetDecimalPlacesFormatString());
            }
        }

        private void ClearInput()
        {
            tbName.Text = "";
            // The value 0 fails the greater-than-zero check in SetInputParameters, so Add needs a
            // new value typed in first.
            tbValue.Text = "0";
        }

        /// <summary>Checks the boxes and puts their values into the command; false after a message.</summary>
        private bool SetInputParameters(SqlCommand cmd)
        {
            decimal dValue;
            // The trimmed name is written back to the box, so the saved name and the shown name
            // match.
            tbName.Text = tbName.Text.Trim();
            if (tbName.Text == "")
            {
                MessageBox.Show("กรุณาป้อนชื่อ ธนบัตร ก่อนกดปุ่ม OK!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbName.Focus();
                return false;
            }
            // TryParse uses the current culture, and text that does not parse, 0 and negatives are
            // all refused; e.g. "500" passes, while "-1" and "abc" stop here.
            if (!decimal.TryParse(tbValue.Text, out dValue) || dValue <= 0)
            {
                MessageBox.Show("มูลค่า ต้องมากกว่า 0 ถึงจะทำรายการต่อได้ !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbValue.Focus();
                return false;
            }
            // Parameters are added only after both checks pass, so a rejected command carries
            // none. On insert, @ONumber fills both the creator and the updater columns.
            cmd.Parameters.AddWithValue("@Name", tbName.Text);
            cmd.Parameters.AddWithValue("@Value", dValue);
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
            // Exactly one selected, current row is required. The ID comes from that row, while the
            // name and value come from the boxes, not the grid.
            if (dtGMain.SelectedItems.Count != 1 || dtGMain.Row < 0)
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SqlCommand cmd = new SqlCommand();
            if (!SetInputParameters(cmd)) return;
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
            // Answering No returns before any command is built.
            if (MessageBox.Show("คุณต้องการยกเลิกรายการที่ได้เลือกไว้ ใช่หรือไม่?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            SqlCommand cmd = new SqlCommand();
            // Mode 2 needs only @ONumber and @ID, so the input boxes are not checked.
            cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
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
            // The command arrives with its parameters filled and gets only its connection and
            // transaction here.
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
                        // The new ID is the highest existing ID plus one, read inside the same
                        // transaction. E.g. a maximum of 7 gives 8, and an empty table returns
                        // NULL, which is treated as 0, so the first ID is 1.
                        cmd.CommandText = "SELECT MAX(Banknote.ID) FROM Banknote";
                        object oKey = cmd.ExecuteScalar();
                        // The same command is reused for the INSERT, so @NewID joins the
                        // parameters already set.
                        cmd.Parameters.AddWithValue("@NewID", (oKey == null || oKey == DBNull.Value ? 0 : Convert.ToInt64(oKey)) + 1);
                        cmd.CommandText = "INSERT INTO Banknote(ID,Name,Value,CONumber,UONumber,CTime,UTime) VALUES(@NewID,@Name,@Value,@ONumber,@ONumber,GetDate(),GetDate())";
                    }
                    else if (iMode == 1)
                    {
                        cmd.CommandText = "UPDATE Banknote SET Name=@Name,Value=@Value,UONumber=@ONumber,UTime=GetDate() WHERE ID=@ID";
                    }
                    else
                    {
                        // Only Status = 1 and the updater are set, so the row stays and shows in
                        // red under the all and cancelled filters.
                        cmd.CommandText = "UPDATE Banknote SET Status=1,UONumber=@ONumber,UTime=GetDate() WHERE ID=@ID";
                    }
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                bOK = false;
                strError = ex.Message;
            }
            // On failure the uncommitted transaction is disposed, which rolls it back; tr is still
            // null if Open or BeginTransaction threw.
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
            // Success reloads the grid with the current filter, while failure keeps the boxes as
            // typed so the user can correct them.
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
        /// <summary>
        /// The grid is read-only and single-selection, so changes go through the input boxes and at
        /// most one row is ever selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.lbDetail = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGMain = new Janus.Windows.GridEX.GridEX();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.TextBox();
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
            // btSearch
            // 
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(214, 26);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(140, 32);
            this.btSearch.TabIndex = 2;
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
            this.lbDetail.TabIndex = 3;
            this.lbDetail.Text = "Banknote (ธนบัตร)";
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
            this.lbNumberItems.TabIndex = 4;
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
            this.dtGMain.TabIndex = 5;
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
            this.label2.Size = new System.Drawing.Size(300, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "&Name (ชื่อ ธนบัตร)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(8, 494);
            this.tbName.MaxLength = 100;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(300, 22);
            this.tbName.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(314, 470);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 23);
            this.label3.TabIndex = 8;
            this.label3.Text = "Value (มูลค่า)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbValue
            // 
            this.tbValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbValue.ForeColor = System.Drawing.Color.Blue;
            this.tbValue.Location = new System.Drawing.Point(314, 494);
            this.tbValue.MaxLength = 15;
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(150, 22);
            this.tbValue.TabIndex = 9;
            this.tbValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            this.btAdd.TabIndex = 10;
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
            this.btEdit.TabIndex = 11;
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
            this.btDelete.TabIndex = 12;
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
            this.btCancel.TabIndex = 13;
            this.btCancel.Text = "&Close (ปิด)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fBanknote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(998, 572);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGMain);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btCancel);
            this.Name = "fBanknote";
            this.ShowInTaskbar = false;
            this.Text = "Banknote (ธนบัตร)";
            this.Load += new System.EventHandler(this.fBanknote_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
