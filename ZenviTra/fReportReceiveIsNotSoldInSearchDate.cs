/*
 * Builds a report, for one branch and one day, of money received that day against sell bills dated
 * on another day, shown in a grid with per-type totals beneath it. Load reads two permissions from
 * myClass, creates the Report table and its grid columns, and then fills the branch combo. A
 * search parses the branch number from the combo text and opens one connection. It then runs seven
 * receipt-type stages in a fixed order, and each stage fills a local DataSet, filters the rows in
 * code and appends the rows it keeps to the shared Report table. One bCanSearch flag lets the
 * first failure skip every later stage and be shown at the end.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	/// <summary>
	/// A report of money taken in on one day at one branch against sell bills dated on other days.
	/// Rows cover cash, card, instalments, transfers, cheques, credit notes and advance payments,
	/// with totals per type and overall.
	/// </summary>
	public class fReportReceiveIsNotSoldInSearchDate : System.Windows.Forms.Form
	{
        public long lLoginONumber = 0;
        /// <summary>
        /// The caller must assign this before the form is shown. It supplies the connection string,
        /// the login branch number, the access checks, the decimal format string used for every
        /// amount, and the m_strBankAccountType names that the transfer stage indexes into. Nothing
        /// in this form creates or replaces it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Holds the single Report table that the grid is bound to. InitialDataSet adds the table
        /// once, and it is kept for the life of the form. Each search clears its rows instead of
        /// replacing the table, so the grid binding and the column formats set at load stay valid
        /// from one search to the next.
        /// </summary>
        public System.Data.DataSet ReportDataSet = new System.Data.DataSet();
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        /// <summary>
        /// InitializeComponent sets this as the grid's ContextMenuStrip, so both of its items act
        /// on dtG01 and are reached by right-clicking the grid. Disabling one item, as Load does
        /// for Copy, leaves the other usable.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        /// <summary>
        /// Hidden and disabled, so the user never sees or edits it. ctCopy_Click uses it only as a
        /// text buffer, so the grid text can reach the clipboard through the text box's own Copy.
        /// </summary>
        private System.Windows.Forms.TextBox tbCopy;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Only the year, month and day of its value are read. They build the day window in every
        /// query and the same-day test against each sell date, so the time of day that the picker
        /// holds has no effect on which rows are fetched or kept.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dpSearchDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds plain strings, not branch objects. The search recovers the branch number by
        /// parsing the selected text, so the item format written by GetAllBranch is the only thing
        /// that links a combo entry to a branch row in the database.
        /// </summary>
        private System.Windows.Forms.ComboBox cbBranchName;
        /// <summary>
        /// Bound once to ReportDataSet's Report table. Every column setting below is looked up by
        /// the DataColumn names, so a column renamed in InitialDataSet must also be renamed in the
        /// format, caption and hide steps, or those lookups no longer find it.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtG01;
        /// <summary>
        /// Its state is applied to the grid only when it changes. A new search does not reapply it,
        /// so rows loaded later follow whatever GroupMode the grid was last given.
        /// </summary>
        private System.Windows.Forms.CheckBox cbExpandGroup;
        /// <summary>
        /// Written only at the end of a fully successful search. After a failed search it still
        /// shows the totals of the last successful one, while the grid may already hold the partial
        /// rows of the failed one.
        /// </summary>
        public System.Windows.Forms.Label lbSumDetail;
        /// <summary>
        /// Both permission flags start false and are set only in the Load handler. They are read
        /// there once, to disable controls, and nothing after Load consults them.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;
        private bool m_bCanViewOtherBranchReport = false;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The constructor only builds the controls. Data setup waits for the Load event, because a
		/// public field such as myClass can only be assigned after the constructor has returned.
		/// </summary>
		public fReportReceiveIsNotSoldInSearchDate()
		{
			InitializeComponent();
		}

        /// <summary>
        /// components holds the context menu, so disposing it also disposes that menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires every control. The context menu and the grid are wrapped in
        /// SuspendLayout/ResumeLayout and BeginInit/EndInit, so their many property settings are
        /// applied as one batch rather than one layout pass per setting. Every event handler the
        /// form uses, including Load, is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btSearch = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.dpSearchDate = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.cbExpandGroup = new System.Windows.Forms.CheckBox();
            this.lbSumDetail = new System.Windows.Forms.Label();
            this.ctMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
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
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 70);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(958, 12);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 11;
            this.tbCopy.Visible = false;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(894, 53);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(102, 24);
            this.lbNumberItems.TabIndex = 5;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(853, 433);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(143, 32);
            this.btSearch.TabIndex = 10;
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
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(897, 475);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(99, 32);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(12, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(288, 23);
            this.label8.TabIndex = 7;
            this.label8.Text = "Receive Money is not sold in search date";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dpSearchDate
            // 
            this.dpSearchDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpSearchDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpSearchDate.Location = new System.Drawing.Point(12, 21);
            this.dpSearchDate.Name = "dpSearchDate";
            this.dpSearchDate.Size = new System.Drawing.Size(189, 22);
            this.dpSearchDate.TabIndex = 1;
            this.dpSearchDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpSearchDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpSearchDate_KeyPress);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(12, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(189, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Seach Date (วันที่ค้นหา)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(207, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(282, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchName.Location = new System.Drawing.Point(207, 21);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(282, 24);
            this.cbBranchName.TabIndex = 3;
            this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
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
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.AllCellsAndHeader;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Expanded;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtG01.Location = new System.Drawing.Point(12, 80);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(984, 351);
            this.dtG01.TabIndex = 8;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // cbExpandGroup
            // 
            this.cbExpandGroup.AutoSize = true;
            this.cbExpandGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbExpandGroup.Location = new System.Drawing.Point(306, 58);
            this.cbExpandGroup.Name = "cbExpandGroup";
            this.cbExpandGroup.Size = new System.Drawing.Size(167, 20);
            this.cbExpandGroup.TabIndex = 6;
            this.cbExpandGroup.Text = "&Expand Group (ขยายกลุ่ม)";
            this.cbExpandGroup.UseVisualStyleBackColor = true;
            this.cbExpandGroup.CheckedChanged += new System.EventHandler(this.cbExpandGroup_CheckedChanged);
            // 
            // lbSumDetail
            // 
            this.lbSumDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSumDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbSumDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSumDetail.ForeColor = System.Drawing.Color.Blue;
            this.lbSumDetail.Location = new System.Drawing.Point(12, 437);
            this.lbSumDetail.Name = "lbSumDetail";
            this.lbSumDetail.Size = new System.Drawing.Size(835, 70);
            this.lbSumDetail.TabIndex = 12;
            // 
            // fReportReceiveIsNotSoldInSearchDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.ClientSize = new System.Drawing.Size(1008, 516);
            this.Controls.Add(this.lbSumDetail);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dpSearchDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.cbExpandGroup);
            this.Name = "fReportReceiveIsNotSoldInSearchDate";
            this.ShowInTaskbar = false;
            this.Text = "Report Receive Money is not sold in search date (รายงานการรับเงินจากบิลขายที่ไม่ได้ขายในวันที่ค้นหา)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fReportReceiveIsNotSoldInSearchDate_Load);
            this.ctMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// myClass must be set before the form loads, because permissions, the connection string
        /// and the login branch all come from it.
        /// </summary>
        private void fReportReceiveIsNotSoldInSearchDate_Load(object sender, System.EventArgs e)
        {
            // Each permission is checked once, when the form loads. A permission change made while
            // the form is open takes effect only when the form is opened again, because neither
            // flag is read after this handler.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");
            // Without this permission Copy to Clipboard is disabled. Select All Rows stays
            // available.
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }
            // Without this permission the combo is disabled, so the search is always for the
            // branch GetAllBranch selected, which is the login branch.
            if (!m_bCanViewOtherBranchReport)
            {
                cbBranchName.Enabled = false;
            }
            // The search date always starts as today, overriding the value set in
            // InitializeComponent.
            dpSearchDate.Value = System.DateTime.Now;
            // The report table and grid columns are built before branches are loaded. The grid
            // stays bound to ReportDataSet's "Report" table for the life of the form.
            InitialDataSet();
            // Runs its own query on a separate short-lived connection, so a database that cannot
            // be reached shows up here, before any search is attempted.
            GetAllBranch();
            this.Cursor = Cursors.Default;
            // The window is maximized here and also in the designer settings, so the grid fills
            // the screen once loading has finished.
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Escape closes the form from any control. This is checked before normal key handling, so
        /// it closes the form even while the branch list or date picker has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // For a key-down message, WParam holds the virtual key code, so this test matches
            // Escape without looking at keyData. Escape pressed together with Shift or Ctrl
            // therefore closes the form too.
            if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
            {
                this.Close();
                // Returning true marks the key as handled, so the focused control never receives
                // the Escape.
                return true;
            }
            // Every other key, including the Enter that the KeyPress handlers react to, goes
            // through normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Fills the branch combo. It inserts the "no branch" entry at index 0, then one "number -
        /// name" entry per branch in number order, and selects the entry matching the login branch.
        /// If no branch matches, no entry is selected by this method.
        /// </summary>
        private void GetAllBranch()
        {
            // Counts the items inserted so far. Each insert goes at the end, so the count is also
            // the new item's index, which is why SelectedIndex can be set to it directly. For
            // example, the third branch row read lands at index 3, after the fixed entry at 0.
            int IndexCombo = 0;

            SqlConnection cnnADO = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmdDB = cnnADO.CreateCommand();

            cnnADO.Open();

            // Ascending BranchNumber order puts the branches in the combo from lowest to highest
            // number, directly after the fixed first entry. Items are only inserted and never
            // cleared, so a second call on the same form would list each branch twice.
            cmdDB.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader MyReader2 = cmdDB.ExecuteReader();

            // This entry must stay at index 0, because btSearchClick refuses to search when index
            // 0 is selected.
            cbBranchName.Items.Insert(IndexCombo, "ไม่ระบุสาขา");
            // The fixed entry takes index 0, so the first branch read from the database goes to
            // index 1.
            IndexCombo++;
            while (MyReader2.Read())
            {
                // The number must come before " - ", because btSearchClick reads the branch number
                // back from the text up to the first space.
                cbBranchName.Items.Insert(IndexCombo, MyReader2.GetInt32(0).ToString() + " - " + MyReader2.GetString(1).TrimEnd());
                // When no row matches myClass.BranchNumber, the combo's SelectedIndex stays at -1.
                // The search treats -1 the same as index 0 and refuses to run until the user picks
                // a branch.
                if (MyReader2.GetInt32(0) == myClass.BranchNumber)
                {
                    cbBranchName.SelectedIndex = IndexCombo;
                }
                IndexCombo++;
            }
            MyReader2.Close();
            cnnADO.Close();
        }

        /// <summary>
        /// Creates the "Report" table, binds the grid to it and sets up the grid columns. Call it
        /// only once per form, because adding a second table named "Report" to the same DataSet
        /// throws.
        /// </summary>
        public void InitialDataSet()
        {
            // The name Report is the key that SetDataBinding, ChangeGridFormat and every search
            // stage use to find this table, so it must match all of them.
            DataTable dtReceive = new DataTable("Report");
            ReportDataSet.Tables.Add(dtReceive);

            // One variable is reused for every column. Each DataColumn is created, given a type
            // and a name, and added to the table before the variable is pointed at the next new
            // column.
            DataColumn drReceive;

            drReceive = new DataColumn();
            // Type.GetType with a full system type name returns the same Type object as typeof.
            // ChangeGridFormat compares against that object to choose a format.
            drReceive.DataType = System.Type.GetType("System.Int32");
            drReceive.ColumnName = "BranchNumber";
            dtReceive.Columns.Add(drReceive);
            drReceive = new DataColumn();
            drReceive.DataType = System.Type.GetType("System.String");
            drReceive.ColumnName = "BranchName";
            dtReceive.Columns.Add(drReceive);
            drReceive = new DataColumn();
            drReceive.DataType = System.Type.GetType("System.String");
            drReceive.ColumnName = "ReceiveType";
            dtReceive.Columns.Add(drReceive);
            drReceive = new DataColumn();
            drReceive.DataType = System.Type.GetType("System.DateTime");
            // Holds the time the receipt entry was created. Every stage's query both filters and
            // orders by this value on its own detail table.
            drReceive.ColumnName = "CTime";
            dtReceive.Columns.Add(drReceive);
            drReceive = new DataColumn();
            drReceive.DataType = System.Type.GetType("System.Int32");
            drReceive.ColumnName = "SellID";
            // DataColumn allows nulls by default, so this line leaves SellID behaving like the
            // other columns.
            drReceive.AllowDBNull = true;
            dtReceive.Columns.Add(drReceive);
            drReceive = new DataColumn();
            drReceive.DataType = System.Type.GetType("System.Int32");
            // Int32, so ChangeGridFormat gives it the N0 pattern and right alignment like the
            // other integer columns.
            drReceive.ColumnName = "SellDocNo";
            dtReceive.Columns.Add(drReceive);
            drReceive = new DataColumn();
            drReceive.DataType = System.Type.GetType("System.String");
            drReceive.ColumnName = "SellBillNumber";
            dtReceive.Columns.Add(drReceive);
            drReceive = new DataColumn();
            drReceive.DataType = System.Type.GetType("System.DateTime");
            // Holds the sell bill's date. As a DateTime column it gets the date-and-time pattern,
            // even though only its day part decides whether a row is listed.
            drReceive.ColumnName = "SellDocDate";
            dtReceive.Columns.Add(drReceive);
            drReceive = new DataColumn();
            drReceive.DataType = System.Type.GetType("System.String");
            drReceive.ColumnName = "CustomerName";
            dtReceive.Columns.Add(drReceive);
            drReceive = new DataColumn();
            drReceive.DataType = System.Type.GetType("System.Decimal");
            // The only Decimal column, so it is the only grid column formatted with myClass's
            // decimal format string. The totals label uses that same format string.
            drReceive.ColumnName = "ReceiveMoney";
            dtReceive.Columns.Add(drReceive);
            drReceive = new DataColumn();
            drReceive.DataType = System.Type.GetType("System.String");
            // Free text that each stage builds in its own way from the header record of its
            // receipt type. It has no fixed structure and gets no format string in the grid.
            drReceive.ColumnName = "Detail";
            dtReceive.Columns.Add(drReceive);

            // RetrieveStructure creates the grid columns from the table, and the three calls after
            // it look columns up by name. They must therefore run after it and use the same names
            // as the DataColumns above.
            dtG01.SetDataBinding(ReportDataSet, "Report");
            dtG01.RetrieveStructure();
            ChangeGridFormat();
            HideGridColumn();
            ChangeColumnCaption();
            // The table is still empty at this point, so the columns are sized to their headers.
            // The search sizes them again once rows are present.
            dtG01.AutoSizeColumns();
        }

        /// <summary>
        /// Formats grid columns by data type. Integer columns get thousands separators, so a Doc
        /// No. of 12345 shows as "12,345". Decimals use myClass's format, and dates show as, for
        /// example, "07 March 2024 (14:05:09)", with month names from the current culture.
        /// </summary>
        private void ChangeGridFormat()
        {
            System.Type DataType;
            // Only each column's data type decides its format, so a new integer, Decimal or
            // DateTime column added in InitialDataSet picks up the matching format here with no
            // other change. String columns match no branch and keep the grid's default format and
            // alignment.
            foreach (System.Data.DataColumn column in ReportDataSet.Tables["Report"].Columns)
            {
                DataType = column.DataType;
                // All three integer widths share one branch, so a column of any of them is shown
                // with the same grouping and alignment.
                if (DataType == System.Type.GetType("System.Int16") ||
                    DataType == System.Type.GetType("System.Int32") ||
                    DataType == System.Type.GetType("System.Int64"))
                {
                    // Far alignment puts the numbers at the right-hand edge of the cell in a
                    // left-to-right layout, so their digits line up.
                    dtG01.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.Decimal"))
                {
                    // Taken from myClass rather than fixed here, so the number of decimal places
                    // shown is set in one place for the grid, the totals label and the amounts
                    // inside the Detail text.
                    dtG01.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.DateTime"))
                {
                    dtG01.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    // Dates are centred, while numbers are right-aligned.
                    dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// BranchNumber gets no caption because HideGridColumn hides it. Detail keeps its column
        /// name as its caption.
        /// </summary>
        private void ChangeColumnCaption()
        {
            // Captions are assigned by column name, so each name used here must exist in the
            // Report table for the lookup to find a grid column.
            dtG01.RootTable.Columns["BranchName"].Caption = "Branch Name";
            dtG01.RootTable.Columns["ReceiveType"].Caption = "Type";
            dtG01.RootTable.Columns["CTime"].Caption = "Create Time";
            dtG01.RootTable.Columns["SellID"].Caption = "Sell ID";
            dtG01.RootTable.Columns["SellDocNo"].Caption = "Doc No.";
            dtG01.RootTable.Columns["SellBillNumber"].Caption = "Invoice No.";
            dtG01.RootTable.Columns["SellDocDate"].Caption = "Doc Date (วันที่เอกสาร)";
            dtG01.RootTable.Columns["CustomerName"].Caption = "Customer Name (ชื่อลูกค้า)";
            dtG01.RootTable.Columns["ReceiveMoney"].Caption = "จำนวนเงินที่ได้รับ";
        }

        private void HideGridColumn()
        {
            // Hidden rather than removed, so the branch number stays in every row of the bound
            // table while the grid shows only BranchName.
            dtG01.RootTable.Columns["BranchNumber"].Visible = false;
        }

        private void dpSearchDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter moves focus from the date picker to the branch combo.
            if (e.KeyChar == 13)
            {
                cbBranchName.Focus();
            }
        }

        private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbBranchName.Focus();
            }
        }

        /// <summary>
        /// This runs before the search reads dpSearchDate.Value. When the picker has focus, focus
        /// is moved to the search button and back, so the value is read after that round trip.
        /// </summary>
        private void MakeTrueValue()
        {
            if (dpSearchDate.Focused)
            {
                btSearch.Focus();
                dpSearchDate.Focus();
            }
        }

        private void btSearch_Click(object sender, System.EventArgs e)
        {
            // The button handler only forwards to btSearchClick, which holds all of the search
            // work.
            btSearchClick();
        }

        /// <summary>
        /// Builds the report for the chosen branch and day. It fetches each receipt type in turn,
        /// keeps rows whose sell bill is dated on another day, and then shows per-type totals and
        /// an overall total.
        /// </summary>
        private void btSearchClick()
        {
            SqlConnection cnnADO = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmdDB = cnnADO.CreateCommand();
            SqlDataAdapter sdaADO;
            // Used only by the cash and advance payment stages for their follow-up query on each
            // row. Each reader is closed before the next command runs on the connection.
            SqlDataReader MyReader2 = null;
            bool bCanSearch = true;
            // Holds the message of the first failure only, because every later stage checks
            // bCanSearch before it could overwrite the message.
            string sErrorMessage = "";
            DataRow drReceive = null;
            int i = 0;
            // Filled with the characters in front of the first space of the combo text, for
            // example the digits of the branch number.
            string sBranchNumber = "";
            string sDetail = "";
            // Kept as a long and written into each query's WHERE clause as plain digits, so a
            // branch number of 12 gives BranchNumber = 12 in the SQL.
            long lBranchNumber = 0;
            // Overwritten by every row of every stage. It feeds both the SellID column and the
            // follow-up queries of the cash and advance payment stages.
            long lSellID = 0;
            // The starting value is never read, because every row assigns this variable before the
            // same-day test.
            System.DateTime dSellDocDate = System.DateTime.Now;
            // One DataSet per receipt type, created fresh on each call. The stages share only the
            // connection, the command and the Report table.
            System.Data.DataSet CashDataSet = new System.Data.DataSet();
            System.Data.DataSet CreditCardDataSet = new System.Data.DataSet();
            System.Data.DataSet LoanDataSet = new System.Data.DataSet();
            System.Data.DataSet TransferDataSet = new System.Data.DataSet();
            System.Data.DataSet ChequeDataSet = new System.Data.DataSet();
            System.Data.DataSet CreditNoteDataSet = new System.Data.DataSet();
            System.Data.DataSet AdvanceCreditNoteDataSet = new System.Data.DataSet();
            // Reset to true at the start of every row. Any exclusion check can set it to false and
            // nothing sets it back within that row, so a row is listed only when every check for
            // its stage passes.
            bool bFound = true;
            // The seven per-type totals start at zero on each call, and each grows only by the
            // rows that are actually added to the Report table.
            decimal dbTotalCash = 0;
            decimal dbTotalCreditCard = 0;
            decimal dbTotalLoan = 0;
            decimal dbTotalTransfer = 0;
            decimal dbTotalCheque = 0;
            decimal dbTotalCreditNote = 0;
            decimal dbTotalAdvanceCN = 0;
            decimal dbTotal = 0;

            // Must run before any read of dpSearchDate.Value, because every stage below builds its
            // day window and its same-day test from that value.
            MakeTrueValue();
            // Set before the work starts and reset after the connection is closed, whether the
            // search succeeded or failed.
            this.Cursor = Cursors.WaitCursor;
            // Each stage below runs only while bCanSearch is still true. The first failure keeps
            // its message, skips every later stage and is shown in a message box at the end.
            if (bCanSearch)
            {
                // Index 0 is the "no branch" entry inserted by GetAllBranch. Searching with it
                // selected is refused before any connection is opened.
                if (cbBranchName.SelectedIndex <= 0)
                {
                    bCanSearch = false;
                    // The & mnemonic marker is removed from the button caption, so the message
                    // names the button as the user sees it on screen.
                    sErrorMessage = "กรุณาเลือกสาขาก่อนกดปุ่ม " + btSearch.Text.Replace("&", "") + " !";
                }
            }
            if (bCanSearch)
            {
                try
                {
                    // A failed open stores the exception's message and sets bCanSearch to false,
                    // so no stage runs and the message box reports that text.
                    cnnADO.Open();
                }
                catch (Exception Ex)
                {
                    bCanSearch = false;
                    sErrorMessage = Ex.Message;
                }
            }
            if (bCanSearch)
            {
                // The report table is cleared once, before any stage runs, so all seven receipt
                // types add to the same list. When a later stage fails, rows from earlier stages
                // stay in the grid, and lbSumDetail keeps the text from the previous search.
                ReportDataSet.Tables["Report"].Rows.Clear();

                // The branch number is the combo text up to its first space, so "12 - Main" gives
                // "12". Setting i to the length ends the loop after the first space is found. This
                // depends on GetAllBranch putting the number first in each item.
                for (i = 0; i < cbBranchName.Text.Length; i++)
                {
                    if (cbBranchName.Text[i] == ' ')
                    {
                        // Remove(i, Length - i) keeps characters 0 to i - 1. For "305 - North" the
                        // first space is at index 3, so "305" is kept.
                        sBranchNumber = cbBranchName.Text.Remove(i, cbBranchName.Text.Length - i);
                        i = cbBranchName.Text.Length;
                    }
                }
                // The parsed text is converted to an int and widened to the long used in the
                // queries, so "305" gives 305.
                lBranchNumber = Convert.ToInt32(sBranchNumber);
            }
            // Each stage has its own try. An exception anywhere inside a stage, whether in the
            // query, a conversion or the Detail text, stops that stage at the failing row. Rows
            // added before that point stay in the Report table.
            if (bCanSearch)
            {
                //Cash
                try
                {
                    // The day window is written as month-day-year text. For example, 7 March 2024
                    // gives '3-7-2024 00:00:00.00' to '3-7-2024 23:59:59.99'. The same pattern is
                    // repeated in every query below, so a change to how the date is written has to
                    // be made in all of them.
                    cmdDB.CommandText = "SELECT DrawerDetail.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName'," +
                        " DrawerDetail.CTime,DrawerDetail.SellNumber AS 'SellID'," +
                        " Sell.DocNumber AS 'SellDocNo',RTRIM(Sell.BillNumber) AS 'SellBillNumber'," +
                        " Sell.DateTime AS 'SellDocDate',RTRIM(Customer.Name) AS 'CustomerName'," +
                        " DrawerDetail.Money AS 'ReceiveMoney',Drawer.DrawerNumber AS 'ID'," +
                        " Drawer.ClientNumber,Drawer.CashReceive,Drawer.MoneyIn,Drawer.CashReturn" +
                        " FROM DrawerDetail" +
                        " LEFT OUTER JOIN Drawer ON Drawer.BranchNumber = DrawerDetail.BranchNumber" +
                        " AND Drawer.ClientNumber = DrawerDetail.ClientNumber" +
                        " AND Drawer.DrawerNumber = DrawerDetail.DrawerNumber" +
                        " LEFT OUTER JOIN Branch ON Branch.BranchNumber = DrawerDetail.BranchNumber" +
                        " LEFT OUTER JOIN Sell ON Sell.BranchNumber = DrawerDetail.BranchNumber" +
                        " AND Sell.SellNumber = DrawerDetail.SellNumber" +
                        " LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Sell.CustomerNumber" +
                        " WHERE DrawerDetail.Status IS NULL" +
                        " AND Drawer.OpenType = 1" +
                        " AND DrawerDetail.BranchNumber = " + lBranchNumber.ToString() +
                        " AND (DrawerDetail.CTime >= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 00:00:00.00'" +
                        " AND DrawerDetail.CTime <= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 23:59:59.99') " +
                        " ORDER BY DrawerDetail.CTime ASC ";
                    // A new adapter is made for each stage with cmdDB as its select command, so it
                    // runs whatever CommandText was set just above.
                    sdaADO = new System.Data.SqlClient.SqlDataAdapter();
                    sdaADO.SelectCommand = cmdDB;
                    CashDataSet.Clear();
                    // cnnADO is already open, so Fill uses it as it is and leaves it open
                    // afterwards, and the next stage can reuse the same connection.
                    sdaADO.Fill(CashDataSet, "Cash");
                    // Only the adapter is disposed. cmdDB stays alive, because every later query
                    // in this method reuses it with a new CommandText.
                    sdaADO.Dispose();
                    // Rows are visited in the CTime order set by the query, so the rows kept from
                    // each stage are appended to the Report table in the order they were taken.
                    for (int rows = 0; rows < CashDataSet.Tables["Cash"].Rows.Count; rows++)
                    {
                        // Every fetched row needs a sell number and a sell date. A null in either
                        // makes Convert throw here, which ends the search through the catch below.
                        lSellID = Convert.ToInt32(CashDataSet.Tables["Cash"].Rows[rows]["SellID"]);
                        // SellDocDate keeps its time of day. Only its date part matters to the
                        // test below, but the full value is what the Report row stores.
                        dSellDocDate = Convert.ToDateTime(CashDataSet.Tables["Cash"].Rows[rows]["SellDocDate"]);
                        bFound = true;
                        // A cash row is dropped when the same sell also has a DrawerDetail entry
                        // on the search day whose drawer has OpenType = 2. Those rows are never
                        // listed themselves, because the outer query only takes OpenType = 1.
                        // Removing this check would list money from such sells as well.
                        cmdDB.CommandText = "SELECT DrawerDetail.DrawerNumber AS 'ID' FROM DrawerDetail" +
                            " LEFT OUTER JOIN Drawer ON Drawer.BranchNumber = DrawerDetail.BranchNumber" +
                            " AND Drawer.ClientNumber = DrawerDetail.ClientNumber" +
                            " AND Drawer.DrawerNumber = DrawerDetail.DrawerNumber" +
                            " WHERE DrawerDetail.Status IS NULL" +
                            " AND Drawer.OpenType = 2" +
                            " AND DrawerDetail.BranchNumber = " + lBranchNumber.ToString() +
                            " AND DrawerDetail.SellNumber = " + lSellID.ToString() +
                            " AND (DrawerDetail.CTime >= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 00:00:00.00'" +
                            " AND DrawerDetail.CTime <= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 23:59:59.99') ";
                        // The outer rows are already held in CashDataSet by Fill, so cmdDB can be
                        // reused here. The reader is closed before the next query runs on this
                        // connection, because SqlClient refuses a second command while a reader is
                        // open unless the connection string enables multiple active result sets.
                        MyReader2 = cmdDB.ExecuteReader();
                        // One matching row is enough. HasRows does not count, so two or ten
                        // OpenType = 2 entries exclude the cash row exactly as one does.
                        if (MyReader2.HasRows)
                        {
                            bFound = false;
                        }
                        MyReader2.Close();
                        // This is the rule the report is named for. Money taken on the search day
                        // is left out when its sell bill is dated that same day. Only year, month
                        // and day are compared, so the time of day on either side does not matter.
                        if ((dSellDocDate.Year == this.dpSearchDate.Value.Year)
                            && (dSellDocDate.Month == this.dpSearchDate.Value.Month)
                            && (dSellDocDate.Day == this.dpSearchDate.Value.Day))
                        {
                            // The date test runs after the follow-up query, so that query is made
                            // even for rows that this test then drops.
                            bFound = false;
                        }
                        if (bFound)
                        {
                            drReceive = ReportDataSet.Tables["Report"].NewRow();
                            // Taken from DrawerDetail, which the WHERE clause fixes to the chosen
                            // branch, so every listed row carries that branch's number.
                            drReceive["BranchNumber"] = Convert.ToInt32(CashDataSet.Tables["Cash"].Rows[rows]["BranchNumber"]);
                            drReceive["BranchName"] = Convert.ToString(CashDataSet.Tables["Cash"].Rows[rows]["BranchName"]).TrimEnd();
                            drReceive["ReceiveType"] = "เงินสด";
                            drReceive["CTime"] = Convert.ToDateTime(CashDataSet.Tables["Cash"].Rows[rows]["CTime"]);
                            drReceive["SellID"] = lSellID;
                            // DocNumber comes through a LEFT OUTER JOIN, so a sell row missing
                            // from Sell gives a null here. Convert.ToInt32 then throws, and the
                            // catch ends the search.
                            drReceive["SellDocNo"] = Convert.ToInt32(CashDataSet.Tables["Cash"].Rows[rows]["SellDocNo"]);
                            // A sell with no bill number is shown with an empty string rather than
                            // left null, and every stage below does the same.
                            if (!CashDataSet.Tables["Cash"].Rows[rows].IsNull("SellBillNumber"))
                            {
                                drReceive["SellBillNumber"] = Convert.ToString(CashDataSet.Tables["Cash"].Rows[rows]["SellBillNumber"]).TrimEnd();
                            }
                            else
                            {
                                drReceive["SellBillNumber"] = "";
                            }
                            // The value already converted for the date test is reused, so the grid
                            // shows exactly the date that was tested.
                            drReceive["SellDocDate"] = dSellDocDate;
                            drReceive["CustomerName"] = Convert.ToString(CashDataSet.Tables["Cash"].Rows[rows]["CustomerName"]).TrimEnd();
                            // The amount listed is this entry's own Money value, not the drawer
                            // header amounts that the Detail text reports.
                            drReceive["ReceiveMoney"] = Convert.ToDecimal(CashDataSet.Tables["Cash"].Rows[rows]["ReceiveMoney"]);

                            // The Detail text comes from the drawer header: the client number, the
                            // drawer number, and the cash received, change given and money into
                            // the drawer for the whole drawer entry.
                            drReceive["Detail"] = "เครื่องที่รับเงิน=" + Convert.ToInt32(CashDataSet.Tables["Cash"].Rows[rows]["ClientNumber"]).ToString() +
                                " ID=" + Convert.ToInt32(CashDataSet.Tables["Cash"].Rows[rows]["ID"]).ToString() +
                                " รับเงินจากลูกค้ามา=" + Convert.ToDecimal(CashDataSet.Tables["Cash"].Rows[rows]["CashReceive"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                " ทอนเงินให้ลูกค้าไป=" + Convert.ToDecimal(CashDataSet.Tables["Cash"].Rows[rows]["CashReturn"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                " เงินเข้าลิ้นชัก=" + Convert.ToDecimal(CashDataSet.Tables["Cash"].Rows[rows]["MoneyIn"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            // Adding the row to the bound table is what makes it appear in the
                            // grid. No separate refresh call is made.
                            ReportDataSet.Tables["Report"].Rows.Add(drReceive);
                            // ReceiveMoney is summed again from the source row, so the total
                            // matches what was put in the grid row above.
                            dbTotalCash = dbTotalCash + Convert.ToDecimal(CashDataSet.Tables["Cash"].Rows[rows]["ReceiveMoney"]);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    bCanSearch = false;
                    sErrorMessage = Ex.Message;
                }
            }
            if (bCanSearch)
            {
                //CreditCard
                try
                {
                    // Card, instalment, transfer, cheque and credit note receipts use only the
                    // same-day sell date check. They have no second query against another entry
                    // type.
                    cmdDB.CommandText = "SELECT CCardDetail.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName'," +
                        " CCardDetail.CTime,CCardDetail.SellNumber AS 'SellID'," +
                        " Sell.DocNumber AS 'SellDocNo',RTRIM(Sell.BillNumber) AS 'SellBillNumber'," +
                        " Sell.DateTime AS 'SellDocDate',RTRIM(Customer.Name) AS 'CustomerName'," +
                        " CCardDetail.Money AS 'ReceiveMoney',CCard.CCardNumber AS 'ID'," +
                        " RTRIM(BFI.Name) AS 'BFIName',RTRIM(CCard.CCardID) AS 'CCardID'," +
                        " RTRIM(CCard.Expire) AS 'Expire',CCard.PullMoney,CCard.DateTime AS 'ReceiveDate'" +
                        " FROM CCardDetail LEFT OUTER JOIN CCard ON CCard.BranchNumber = CCardDetail.BranchNumber" +
                        " AND CCard.CCardNumber = CCardDetail.CCardNumber" +
                        " LEFT OUTER JOIN Branch ON Branch.BranchNumber = CCardDetail.BranchNumber" +
                        " LEFT OUTER JOIN Sell ON Sell.BranchNumber = CCardDetail.BranchNumber" +
                        " AND Sell.SellNumber = CCardDetail.SellNumber" +
                        " LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Sell.CustomerNumber" +
                        " LEFT OUTER JOIN BFI ON BFI.BFINumber = CCard.BFINumber" +
                        " WHERE CCardDetail.Status IS NULL" +
                        " AND CCardDetail.BranchNumber = " + lBranchNumber.ToString() +
                        " AND (CCardDetail.CTime >= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 00:00:00.00'" +
                        " AND CCardDetail.CTime <= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 23:59:59.99') " +
                        " ORDER BY CCardDetail.CTime ASC ";
                    sdaADO = new System.Data.SqlClient.SqlDataAdapter();
                    sdaADO.SelectCommand = cmdDB;
                    // Clearing the stage's own DataSet before Fill keeps rows from an earlier
                    // search out of this one.
                    CreditCardDataSet.Clear();
                    sdaADO.Fill(CreditCardDataSet, "CreditCard");
                    sdaADO.Dispose();
                    for (int rows = 0; rows < CreditCardDataSet.Tables["CreditCard"].Rows.Count; rows++)
                    {
                        lSellID = Convert.ToInt32(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["SellID"]);
                        dSellDocDate = Convert.ToDateTime(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["SellDocDate"]);
                        bFound = true;
                        if ((dSellDocDate.Year == this.dpSearchDate.Value.Year)
                            && (dSellDocDate.Month == this.dpSearchDate.Value.Month)
                            && (dSellDocDate.Day == this.dpSearchDate.Value.Day))
                        {
                            bFound = false;
                        }
                        if (bFound)
                        {
                            drReceive = ReportDataSet.Tables["Report"].NewRow();
                            drReceive["BranchNumber"] = Convert.ToInt32(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["BranchNumber"]);
                            drReceive["BranchName"] = Convert.ToString(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["BranchName"]).TrimEnd();
                            // The Type text is the only field that tells the seven receipt types
                            // apart in the grid, because all seven stages fill the same columns.
                            drReceive["ReceiveType"] = "บัตรเครดิต";
                            drReceive["CTime"] = Convert.ToDateTime(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["CTime"]);
                            drReceive["SellID"] = lSellID;
                            drReceive["SellDocNo"] = Convert.ToInt32(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["SellDocNo"]);
                            if (!CreditCardDataSet.Tables["CreditCard"].Rows[rows].IsNull("SellBillNumber"))
                            {
                                drReceive["SellBillNumber"] = Convert.ToString(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["SellBillNumber"]).TrimEnd();
                            }
                            else
                            {
                                drReceive["SellBillNumber"] = "";
                            }
                            drReceive["SellDocDate"] = dSellDocDate;
                            drReceive["CustomerName"] = Convert.ToString(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["CustomerName"]).TrimEnd();
                            drReceive["ReceiveMoney"] = Convert.ToDecimal(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["ReceiveMoney"]);

                            // PullMoney and ReceiveDate come from the card header, CCard, so they
                            // can differ from this sell's share in ReceiveMoney.
                            drReceive["Detail"] = "ID=" + Convert.ToInt32(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["ID"]).ToString() +
                                " สถาบันการเงิน=" + Convert.ToString(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["BFIName"]).ToString() +
                                " เลขที่บัตร=" + Convert.ToString(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["CCardID"]).ToString() +
                                " วันหมดอายุบัตร=" + Convert.ToString(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["Expire"]).ToString() +
                                " จำนวนเงินที่รูด=" + Convert.ToDecimal(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["PullMoney"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                " วันที่รูด=" + Convert.ToDateTime(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["ReceiveDate"]).ToLongDateString();
                            ReportDataSet.Tables["Report"].Rows.Add(drReceive);
                            dbTotalCreditCard = dbTotalCreditCard + Convert.ToDecimal(CreditCardDataSet.Tables["CreditCard"].Rows[rows]["ReceiveMoney"]);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    bCanSearch = false;
                    sErrorMessage = Ex.Message;
                }
            }
            if (bCanSearch)
            {
                //Loan
                try
                {
                    // Same shape as the card stage: one query, the same-day test, and one Report
                    // row per entry kept, with the Detail text taken from the Loan header.
                    cmdDB.CommandText = "SELECT LoanDetail.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName'," +
                        " LoanDetail.CTime,LoanDetail.SellNumber AS 'SellID'," +
                        " Sell.DocNumber AS 'SellDocNo',RTRIM(Sell.BillNumber) AS 'SellBillNumber'," +
                        " Sell.DateTime AS 'SellDocDate',RTRIM(Customer.Name) AS 'CustomerName'," +
                        " LoanDetail.Money AS 'ReceiveMoney',Loan.LoanNumber AS 'ID'," +
                        " RTRIM(BFI.Name) AS 'BFIName',Loan.LoanMoney,Loan.Interest,Loan.NumMonth,Loan.DateTime AS 'ReceiveDate'" +
                        " FROM LoanDetail LEFT OUTER JOIN Loan ON Loan.BranchNumber = LoanDetail.BranchNumber" +
                        " AND Loan.LoanNumber = LoanDetail.LoanNumber" +
                        " LEFT OUTER JOIN Branch ON Branch.BranchNumber = LoanDetail.BranchNumber" +
                        " LEFT OUTER JOIN Sell ON Sell.BranchNumber = LoanDetail.BranchNumber" +
                        " AND Sell.SellNumber = LoanDetail.SellNumber" +
                        " LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Sell.CustomerNumber" +
                        " LEFT OUTER JOIN BFI ON BFI.BFINumber = Loan.BFINumber" +
                        " WHERE LoanDetail.Status IS NULL" +
                        " AND LoanDetail.BranchNumber = " + lBranchNumber.ToString() +
                        " AND (LoanDetail.CTime >= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 00:00:00.00'" +
                        " AND LoanDetail.CTime <= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 23:59:59.99') " +
                        " ORDER BY LoanDetail.CTime ASC ";
                    sdaADO = new System.Data.SqlClient.SqlDataAdapter();
                    sdaADO.SelectCommand = cmdDB;
                    LoanDataSet.Clear();
                    sdaADO.Fill(LoanDataSet, "Loan");
                    sdaADO.Dispose();
                    for (int rows = 0; rows < LoanDataSet.Tables["Loan"].Rows.Count; rows++)
                    {
                        lSellID = Convert.ToInt32(LoanDataSet.Tables["Loan"].Rows[rows]["SellID"]);
                        dSellDocDate = Convert.ToDateTime(LoanDataSet.Tables["Loan"].Rows[rows]["SellDocDate"]);
                        bFound = true;
                        if ((dSellDocDate.Year == this.dpSearchDate.Value.Year)
                            && (dSellDocDate.Month == this.dpSearchDate.Value.Month)
                            && (dSellDocDate.Day == this.dpSearchDate.Value.Day))
                        {
                            bFound = false;
                        }
                        if (bFound)
                        {
                            drReceive = ReportDataSet.Tables["Report"].NewRow();
                            drReceive["BranchNumber"] = Convert.ToInt32(LoanDataSet.Tables["Loan"].Rows[rows]["BranchNumber"]);
                            drReceive["BranchName"] = Convert.ToString(LoanDataSet.Tables["Loan"].Rows[rows]["BranchName"]).TrimEnd();
                            drReceive["ReceiveType"] = "ผ่อน";
                            drReceive["CTime"] = Convert.ToDateTime(LoanDataSet.Tables["Loan"].Rows[rows]["CTime"]);
                            drReceive["SellID"] = lSellID;
                            drReceive["SellDocNo"] = Convert.ToInt32(LoanDataSet.Tables["Loan"].Rows[rows]["SellDocNo"]);
                            if (!LoanDataSet.Tables["Loan"].Rows[rows].IsNull("SellBillNumber"))
                            {
                                drReceive["SellBillNumber"] = Convert.ToString(LoanDataSet.Tables["Loan"].Rows[rows]["SellBillNumber"]).TrimEnd();
                            }
                            else
                            {
                                drReceive["SellBillNumber"] = "";
                            }
                            drReceive["SellDocDate"] = dSellDocDate;
                            drReceive["CustomerName"] = Convert.ToString(LoanDataSet.Tables["Loan"].Rows[rows]["CustomerName"]).TrimEnd();
                            drReceive["ReceiveMoney"] = Convert.ToDecimal(LoanDataSet.Tables["Loan"].Rows[rows]["ReceiveMoney"]);

                            // Interest uses a fixed #0.00 pattern instead of myClass's format, so
                            // 1.5 shows as 1.50 and 12 shows as 12.00 whatever decimal places
                            // myClass uses. NumMonth is written as a plain integer after the
                            // percent sign.
                            drReceive["Detail"] = "ID=" + Convert.ToInt32(LoanDataSet.Tables["Loan"].Rows[rows]["ID"]).ToString() +
                                " ผ่อนกับสถาบันการเงิน " + Convert.ToString(LoanDataSet.Tables["Loan"].Rows[rows]["BFIName"]).ToString() +
                                " จำนวนเงินที่ผ่อน(หลังหักเงินดาวน์)=" + Convert.ToDecimal(LoanDataSet.Tables["Loan"].Rows[rows]["LoanMoney"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                " ดอกเบี้ย=" + Convert.ToDecimal(LoanDataSet.Tables["Loan"].Rows[rows]["Interest"]).ToString("#0.00") +
                                "% จำนวนงวด=" + Convert.ToInt32(LoanDataSet.Tables["Loan"].Rows[rows]["NumMonth"]) + " เดือน";
                            ReportDataSet.Tables["Report"].Rows.Add(drReceive);
                            dbTotalLoan = dbTotalLoan + Convert.ToDecimal(LoanDataSet.Tables["Loan"].Rows[rows]["ReceiveMoney"]);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    bCanSearch = false;
                    sErrorMessage = Ex.Message;
                }
            }
            if (bCanSearch)
            {
                //Transfer
                try
                {
                    // The bank details come through two joins, TransferReceive to BankAccount and
                    // BankAccount to BFI, so a transfer with no matching account yields nulls in
                    // those columns.
                    cmdDB.CommandText = "SELECT TransferReceiveD.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName'," +
                        " TransferReceiveD.CTime,TransferReceiveD.SellNumber AS 'SellID'," +
                        " Sell.DocNumber AS 'SellDocNo',RTRIM(Sell.BillNumber) AS 'SellBillNumber'," +
                        " Sell.DateTime AS 'SellDocDate',RTRIM(Customer.Name) AS 'CustomerName'," +
                        " TransferReceiveD.ReceiveMoney AS 'ReceiveMoney',TransferReceive.ID AS 'ID'," +
                        " RTRIM(BFI.Name) AS 'BFIName',RTRIM(BankAccount.AccountNumber) AS 'AccountNumber'," +
                        " RTRIM(BankAccount.AccountName) AS 'AccountName',RTRIM(BankAccount.BFIBranchName) AS 'BFIBranchName'," +
                        " BankAccount.AccountType,TransferReceive.TransferMoney,TransferReceive.ReceiveDate" +
                        " FROM TransferReceiveD LEFT OUTER JOIN TransferReceive ON TransferReceive.BranchNumber = TransferReceiveD.BranchNumber" +
                        " AND TransferReceive.ID = TransferReceiveD.ID" +
                        " LEFT OUTER JOIN Branch ON Branch.BranchNumber = TransferReceiveD.BranchNumber" +
                        " LEFT OUTER JOIN Sell ON Sell.BranchNumber = TransferReceiveD.BranchNumber" +
                        " AND Sell.SellNumber = TransferReceiveD.SellNumber" +
                        " LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Sell.CustomerNumber" +
                        " LEFT OUTER JOIN BankAccount ON BankAccount.ID = TransferReceive.BankAccountID" +
                        " LEFT OUTER JOIN BFI ON BFI.BFINumber = BankAccount.BFINumber" +
                        " WHERE TransferReceiveD.Status IS NULL" +
                        " AND TransferReceiveD.BranchNumber = " + lBranchNumber.ToString() +
                        " AND (TransferReceiveD.CTime >= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 00:00:00.00'" +
                        " AND TransferReceiveD.CTime <= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 23:59:59.99') " +
                        " ORDER BY TransferReceiveD.CTime ASC ";
                    sdaADO = new System.Data.SqlClient.SqlDataAdapter();
                    sdaADO.SelectCommand = cmdDB;
                    TransferDataSet.Clear();
                    sdaADO.Fill(TransferDataSet, "Transfer");
                    sdaADO.Dispose();
                    for (int rows = 0; rows < TransferDataSet.Tables["Transfer"].Rows.Count; rows++)
                    {
                        lSellID = Convert.ToInt32(TransferDataSet.Tables["Transfer"].Rows[rows]["SellID"]);
                        dSellDocDate = Convert.ToDateTime(TransferDataSet.Tables["Transfer"].Rows[rows]["SellDocDate"]);
                        bFound = true;
                        if ((dSellDocDate.Year == this.dpSearchDate.Value.Year)
                            && (dSellDocDate.Month == this.dpSearchDate.Value.Month)
                            && (dSellDocDate.Day == this.dpSearchDate.Value.Day))
                        {
                            bFound = false;
                        }
                        if (bFound)
                        {
                            drReceive = ReportDataSet.Tables["Report"].NewRow();
                            drReceive["BranchNumber"] = Convert.ToInt32(TransferDataSet.Tables["Transfer"].Rows[rows]["BranchNumber"]);
                            drReceive["BranchName"] = Convert.ToString(TransferDataSet.Tables["Transfer"].Rows[rows]["BranchName"]).TrimEnd();
                            drReceive["ReceiveType"] = "เงินโอน";
                            drReceive["CTime"] = Convert.ToDateTime(TransferDataSet.Tables["Transfer"].Rows[rows]["CTime"]);
                            drReceive["SellID"] = lSellID;
                            drReceive["SellDocNo"] = Convert.ToInt32(TransferDataSet.Tables["Transfer"].Rows[rows]["SellDocNo"]);
                            if (!TransferDataSet.Tables["Transfer"].Rows[rows].IsNull("SellBillNumber"))
                            {
                                drReceive["SellBillNumber"] = Convert.ToString(TransferDataSet.Tables["Transfer"].Rows[rows]["SellBillNumber"]).TrimEnd();
                            }
                            else
                            {
                                drReceive["SellBillNumber"] = "";
                            }
                            drReceive["SellDocDate"] = dSellDocDate;
                            drReceive["CustomerName"] = Convert.ToString(TransferDataSet.Tables["Transfer"].Rows[rows]["CustomerName"]).TrimEnd();
                            drReceive["ReceiveMoney"] = Convert.ToDecimal(TransferDataSet.Tables["Transfer"].Rows[rows]["ReceiveMoney"]);
                            // sDetail is built in pieces here because one part is optional. It is
                            // assigned fresh for each row, so text from an earlier row never
                            // carries over.
                            sDetail = "ID=" + Convert.ToInt32(TransferDataSet.Tables["Transfer"].Rows[rows]["ID"]).ToString() +
                                " โอนเข้าธนาคาร=" + Convert.ToString(TransferDataSet.Tables["Transfer"].Rows[rows]["BFIName"]).ToString();

                            // The bank branch part of the text is added only when BFIBranchName is
                            // not null. The other parts are always added.
                            if (!TransferDataSet.Tables["Transfer"].Rows[rows].IsNull("BFIBranchName"))
                            {
                                // When BFIBranchName is null, the text goes straight from the bank
                                // name to the account type part.
                                sDetail = sDetail + " สาขา=" + Convert.ToString(TransferDataSet.Tables["Transfer"].Rows[rows]["BFIBranchName"]).ToString();
                            }
                            // AccountType is used as an index into myClass.m_strBankAccountType,
                            // so every stored value must be a valid index into that array. A value
                            // outside the array throws and ends the search.
                            sDetail = sDetail + " ประเภทบัญชี=" + myClass.m_strBankAccountType[Convert.ToInt32(TransferDataSet.Tables["Transfer"].Rows[rows]["AccountType"])] +
                                " เลขที่บัญชี=" + Convert.ToString(TransferDataSet.Tables["Transfer"].Rows[rows]["AccountNumber"]).ToString() +
                                " ชื่อบัญชี=" + Convert.ToString(TransferDataSet.Tables["Transfer"].Rows[rows]["AccountName"]).ToString() +
                                " จำนวนเงินที่โอนเข้าบัญชี=" + Convert.ToDecimal(TransferDataSet.Tables["Transfer"].Rows[rows]["TransferMoney"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                " วันที่เงินเข้าบัญชี=" + Convert.ToDateTime(TransferDataSet.Tables["Transfer"].Rows[rows]["ReceiveDate"]).ToString("dd MMMM yyyy (HH:mm:ss)");

                            drReceive["Detail"] = sDetail;
                            ReportDataSet.Tables["Report"].Rows.Add(drReceive);
                            dbTotalTransfer = dbTotalTransfer + Convert.ToDecimal(TransferDataSet.Tables["Transfer"].Rows[rows]["ReceiveMoney"]);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    bCanSearch = false;
                    sErrorMessage = Ex.Message;
                }
            }
            if (bCanSearch)
            {
                //Cheque
                try
                {
                    // CReceiveD.MoneyReceive is read as this sell's amount and
                    // CReceive.MoneyReceive as the cheque total. Only their aliases, ReceiveMoney
                    // and ChequeMoney, tell the two same-named columns apart in the results.
                    cmdDB.CommandText = "SELECT CReceiveD.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName'," +
                        " CReceiveD.CTime,CReceiveD.SellNumber AS 'SellID'," +
                        " Sell.DocNumber AS 'SellDocNo',RTRIM(Sell.BillNumber) AS 'SellBillNumber'," +
                        " Sell.DateTime AS 'SellDocDate',RTRIM(Customer.Name) AS 'CustomerName'," +
                        " CReceiveD.MoneyReceive AS 'ReceiveMoney',CReceive.ID AS 'ID'," +
                        " RTRIM(BFI.Name) AS 'BFIName',RTRIM(CReceive.ChequeNumber) AS 'ChequeNumber'," +
                        " CReceive.MoneyReceive AS 'ChequeMoney',CReceive.PayDate AS 'ChequeDate'" +
                        " FROM CReceiveD LEFT OUTER JOIN CReceive ON CReceive.BranchNumber = CReceiveD.BranchNumber" +
                        " AND CReceive.ID = CReceiveD.ID" +
                        " LEFT OUTER JOIN Branch ON Branch.BranchNumber = CReceiveD.BranchNumber" +
                        " LEFT OUTER JOIN Sell ON Sell.BranchNumber = CReceiveD.BranchNumber" +
                        " AND Sell.SellNumber = CReceiveD.SellNumber" +
                        " LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Sell.CustomerNumber" +
                        " LEFT OUTER JOIN BFI ON BFI.BFINumber = CReceive.BFINumber" +
                        " WHERE CReceiveD.Status IS NULL" +
                        " AND CReceiveD.BranchNumber = " + lBranchNumber.ToString() +
                        " AND (CReceiveD.CTime >= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 00:00:00.00'" +
                        " AND CReceiveD.CTime <= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 23:59:59.99') " +
                        " ORDER BY CReceiveD.CTime ASC ";
                    sdaADO = new System.Data.SqlClient.SqlDataAdapter();
                    sdaADO.SelectCommand = cmdDB;
                    ChequeDataSet.Clear();
                    sdaADO.Fill(ChequeDataSet, "Cheque");
                    sdaADO.Dispose();
                    for (int rows = 0; rows < ChequeDataSet.Tables["Cheque"].Rows.Count; rows++)
                    {
                        lSellID = Convert.ToInt32(ChequeDataSet.Tables["Cheque"].Rows[rows]["SellID"]);
                        dSellDocDate = Convert.ToDateTime(ChequeDataSet.Tables["Cheque"].Rows[rows]["SellDocDate"]);
                        bFound = true;
                        if ((dSellDocDate.Year == this.dpSearchDate.Value.Year)
                            && (dSellDocDate.Month == this.dpSearchDate.Value.Month)
                            && (dSellDocDate.Day == this.dpSearchDate.Value.Day))
                        {
                            bFound = false;
                        }
                        if (bFound)
                        {
                            drReceive = ReportDataSet.Tables["Report"].NewRow();
                            drReceive["BranchNumber"] = Convert.ToInt32(ChequeDataSet.Tables["Cheque"].Rows[rows]["BranchNumber"]);
                            drReceive["BranchName"] = Convert.ToString(ChequeDataSet.Tables["Cheque"].Rows[rows]["BranchName"]).TrimEnd();
                            drReceive["ReceiveType"] = "เช็ค";
                            drReceive["CTime"] = Convert.ToDateTime(ChequeDataSet.Tables["Cheque"].Rows[rows]["CTime"]);
                            drReceive["SellID"] = lSellID;
                            drReceive["SellDocNo"] = Convert.ToInt32(ChequeDataSet.Tables["Cheque"].Rows[rows]["SellDocNo"]);
                            if (!ChequeDataSet.Tables["Cheque"].Rows[rows].IsNull("SellBillNumber"))
                            {
                                drReceive["SellBillNumber"] = Convert.ToString(ChequeDataSet.Tables["Cheque"].Rows[rows]["SellBillNumber"]).TrimEnd();
                            }
                            else
                            {
                                drReceive["SellBillNumber"] = "";
                            }
                            drReceive["SellDocDate"] = dSellDocDate;
                            drReceive["CustomerName"] = Convert.ToString(ChequeDataSet.Tables["Cheque"].Rows[rows]["CustomerName"]).TrimEnd();
                            drReceive["ReceiveMoney"] = Convert.ToDecimal(ChequeDataSet.Tables["Cheque"].Rows[rows]["ReceiveMoney"]);

                            // ChequeMoney is the amount of the whole cheque. ReceiveMoney is the
                            // part of it applied to this sell.
                            drReceive["Detail"] = "ID=" + Convert.ToInt32(ChequeDataSet.Tables["Cheque"].Rows[rows]["ID"]).ToString() +
                                " เช็คธนาคาร=" + Convert.ToString(ChequeDataSet.Tables["Cheque"].Rows[rows]["BFIName"]).ToString() +
                                " เช็คเลขที่=" + Convert.ToString(ChequeDataSet.Tables["Cheque"].Rows[rows]["ChequeNumber"]).ToString() +
                                " จำนวนเงินที่ระบุในเช็ค=" + Convert.ToDecimal(ChequeDataSet.Tables["Cheque"].Rows[rows]["ChequeMoney"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                " เช็คลงวันที่=" + Convert.ToDateTime(ChequeDataSet.Tables["Cheque"].Rows[rows]["ChequeDate"]).ToLongDateString();
                            ReportDataSet.Tables["Report"].Rows.Add(drReceive);
                            dbTotalCheque = dbTotalCheque + Convert.ToDecimal(ChequeDataSet.Tables["Cheque"].Rows[rows]["ReceiveMoney"]);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    bCanSearch = false;
                    sErrorMessage = Ex.Message;
                }
            }
            if (bCanSearch)
            {
                //Credit Note
                try
                {
                    // The credit note header, CNCustomer, supplies the document date, its own bill
                    // number and TotalPrice for the Detail text.
                    cmdDB.CommandText = "SELECT CNCustomerReceiveD.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName'," +
                        " CNCustomerReceiveD.CTime,CNCustomerReceiveD.SellNumber AS 'SellID'," +
                        " Sell.DocNumber AS 'SellDocNo',RTRIM(Sell.BillNumber) AS 'SellBillNumber'," +
                        " Sell.DateTime AS 'SellDocDate',RTRIM(Customer.Name) AS 'CustomerName'," +
                        " CNCustomerReceiveD.ReceiveMoney AS 'ReceiveMoney',CNCustomer.ID AS 'ID'," +
                        " RTRIM(CNCustomer.BillNumber) AS 'BillNumber',CNCustomer.DateTime AS 'DocDate',CNCustomer.TotalPrice" +
                        " FROM CNCustomerReceiveD LEFT OUTER JOIN CNCustomer ON CNCustomer.BranchNumber = CNCustomerReceiveD.BranchNumber" +
                        " AND CNCustomer.ID = CNCustomerReceiveD.ID" +
                        " LEFT OUTER JOIN Branch ON Branch.BranchNumber = CNCustomerReceiveD.BranchNumber" +
                        " LEFT OUTER JOIN Sell ON Sell.BranchNumber = CNCustomerReceiveD.BranchNumber" +
                        " AND Sell.SellNumber = CNCustomerReceiveD.SellNumber" +
                        " LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Sell.CustomerNumber" +
                        " WHERE CNCustomerReceiveD.Status IS NULL" +
                        " AND CNCustomerReceiveD.BranchNumber = " + lBranchNumber.ToString() +
                        " AND (CNCustomerReceiveD.CTime >= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 00:00:00.00'" +
                        " AND CNCustomerReceiveD.CTime <= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 23:59:59.99') " +
                        " ORDER BY CNCustomerReceiveD.CTime ASC ";
                    sdaADO = new System.Data.SqlClient.SqlDataAdapter();
                    sdaADO.SelectCommand = cmdDB;
                    CreditNoteDataSet.Clear();
                    sdaADO.Fill(CreditNoteDataSet, "CNCustomer");
                    sdaADO.Dispose();
                    for (int rows = 0; rows < CreditNoteDataSet.Tables["CNCustomer"].Rows.Count; rows++)
                    {
                        lSellID = Convert.ToInt32(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["SellID"]);
                        dSellDocDate = Convert.ToDateTime(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["SellDocDate"]);
                        bFound = true;
                        if ((dSellDocDate.Year == this.dpSearchDate.Value.Year)
                            && (dSellDocDate.Month == this.dpSearchDate.Value.Month)
                            && (dSellDocDate.Day == this.dpSearchDate.Value.Day))
                        {
                            bFound = false;
                        }
                        if (bFound)
                        {
                            drReceive = ReportDataSet.Tables["Report"].NewRow();
                            drReceive["BranchNumber"] = Convert.ToInt32(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["BranchNumber"]);
                            drReceive["BranchName"] = Convert.ToString(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["BranchName"]).TrimEnd();
                            drReceive["ReceiveType"] = "ลดหนี้";
                            drReceive["CTime"] = Convert.ToDateTime(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["CTime"]);
                            drReceive["SellID"] = lSellID;
                            drReceive["SellDocNo"] = Convert.ToInt32(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["SellDocNo"]);
                            if (!CreditNoteDataSet.Tables["CNCustomer"].Rows[rows].IsNull("SellBillNumber"))
                            {
                                drReceive["SellBillNumber"] = Convert.ToString(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["SellBillNumber"]).TrimEnd();
                            }
                            else
                            {
                                drReceive["SellBillNumber"] = "";
                            }
                            drReceive["SellDocDate"] = dSellDocDate;
                            drReceive["CustomerName"] = Convert.ToString(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["CustomerName"]).TrimEnd();
                            drReceive["ReceiveMoney"] = Convert.ToDecimal(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["ReceiveMoney"]);
                            // The document date uses ToLongDateString, so it follows the current
                            // culture like the card and cheque dates.
                            sDetail = "ID=" + Convert.ToInt32(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["ID"]).ToString() +
                                " วันที่เอกสาร=" + Convert.ToDateTime(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["DocDate"]).ToLongDateString();
                            // The credit note bill number is added only when it is not null.
                            if (!CreditNoteDataSet.Tables["CNCustomer"].Rows[rows].IsNull("BillNumber"))
                            {
                                // When BillNumber is null, the date is followed directly by the
                                // total.
                                sDetail = sDetail + " เลขที่ใบกำกับใบลดหนี้=" + Convert.ToString(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["BillNumber"]).ToString();
                            }
                            // TotalPrice comes from the credit note header, while the ReceiveMoney
                            // column holds the detail amount recorded against this sell.
                            sDetail = sDetail + " จำนวนเงินรวมทั้งสิ้นของใบลดหนี้ใบนี้=" + Convert.ToDecimal(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["TotalPrice"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            drReceive["Detail"] = sDetail;
                            ReportDataSet.Tables["Report"].Rows.Add(drReceive);
                            dbTotalCreditNote = dbTotalCreditNote + Convert.ToDecimal(CreditNoteDataSet.Tables["CNCustomer"].Rows[rows]["ReceiveMoney"]);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    bCanSearch = false;
                    sErrorMessage = Ex.Message;
                }
            }
            if (bCanSearch)
            {
                //Advance Credit Note
                try
                {
                    // Advance payments are filtered and reported by CustomerACN.SellBranchNumber,
                    // not by a BranchNumber column. The amount comes from MoneyOut.
                    cmdDB.CommandText = "SELECT CustomerACN.SellBranchNumber AS 'BranchNumber'," +
                        " RTRIM(Branch.BranchName) AS 'BranchName'," +
                        " CustomerACN.CTime,CustomerACN.SellNumber AS 'SellID'," +
                        " Sell.DocNumber AS 'SellDocNo',RTRIM(Sell.BillNumber) AS 'SellBillNumber'," +
                        " Sell.DateTime AS 'SellDocDate',RTRIM(Customer.Name) AS 'CustomerName'," +
                        " CustomerACN.MoneyOut AS 'ReceiveMoney',CustomerACN.ID AS 'ID'" +
                        " FROM CustomerACN" +
                        " LEFT OUTER JOIN Branch ON Branch.BranchNumber = CustomerACN.SellBranchNumber" +
                        " LEFT OUTER JOIN Sell ON Sell.BranchNumber = CustomerACN.SellBranchNumber" +
                        " AND Sell.SellNumber = CustomerACN.SellNumber" +
                        " LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Sell.CustomerNumber" +
                        " WHERE CustomerACN.Status IS NULL" +
                        " AND CustomerACN.Type = 3" +
                        " AND CustomerACN.SellBranchNumber = " + lBranchNumber.ToString() +
                        " AND (CustomerACN.CTime >= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 00:00:00.00'" +
                        " AND CustomerACN.CTime <= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 23:59:59.99') " +
                        " ORDER BY CustomerACN.CTime ASC ";
                    sdaADO = new System.Data.SqlClient.SqlDataAdapter();
                    sdaADO.SelectCommand = cmdDB;
                    AdvanceCreditNoteDataSet.Clear();
                    sdaADO.Fill(AdvanceCreditNoteDataSet, "AdvanceCN");
                    sdaADO.Dispose();
                    for (int rows = 0; rows < AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows.Count; rows++)
                    {
                        lSellID = Convert.ToInt32(AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows[rows]["SellID"]);
                        dSellDocDate = Convert.ToDateTime(AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows[rows]["SellDocDate"]);
                        bFound = true;
                        // This mirrors the cash check. A Type = 3 entry is dropped when the same
                        // sell at the same branch also has a Type = 4 entry on the search day.
                        // Only Type = 3 entries are ever listed.
                        cmdDB.CommandText = "SELECT CustomerACN.ID FROM CustomerACN" +
                            " WHERE CustomerACN.Status IS NULL" +
                            " AND CustomerACN.Type = 4" +
                            " AND CustomerACN.SellBranchNumber = " + lBranchNumber.ToString() +
                            " AND CustomerACN.SellNumber = " + lSellID.ToString() +
                            " AND (CustomerACN.CTime >= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 00:00:00.00'" +
                            " AND CustomerACN.CTime <= '" + this.dpSearchDate.Value.Month.ToString() + "-" + this.dpSearchDate.Value.Day.ToString() + "-" + this.dpSearchDate.Value.Year.ToString() + " 23:59:59.99') ";
                        MyReader2 = cmdDB.ExecuteReader();
                        if (MyReader2.HasRows)
                        {
                            bFound = false;
                        }
                        MyReader2.Close();
                        if ((dSellDocDate.Year == this.dpSearchDate.Value.Year)
                            && (dSellDocDate.Month == this.dpSearchDate.Value.Month)
                            && (dSellDocDate.Day == this.dpSearchDate.Value.Day))
                        {
                            // As in the cash stage, the Type = 4 query runs before the date test,
                            // so it is made for every fetched row.
                            bFound = false;
                        }
                        if (bFound)
                        {
                            drReceive = ReportDataSet.Tables["Report"].NewRow();
                            // This BranchNumber is the SellBranchNumber alias from the query, so
                            // it is the selling branch, which the WHERE clause fixes to the chosen
                            // one.
                            drReceive["BranchNumber"] = Convert.ToInt32(AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows[rows]["BranchNumber"]);
                            drReceive["BranchName"] = Convert.ToString(AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows[rows]["BranchName"]).TrimEnd();
                            drReceive["ReceiveType"] = "หักจากเงินที่ชำระล่วงหน้า";
                            drReceive["CTime"] = Convert.ToDateTime(AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows[rows]["CTime"]);
                            drReceive["SellID"] = lSellID;
                            drReceive["SellDocNo"] = Convert.ToInt32(AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows[rows]["SellDocNo"]);
                            if (!AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows[rows].IsNull("SellBillNumber"))
                            {
                                drReceive["SellBillNumber"] = Convert.ToString(AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows[rows]["SellBillNumber"]).TrimEnd();
                            }
                            else
                            {
                                drReceive["SellBillNumber"] = "";
                            }
                            drReceive["SellDocDate"] = dSellDocDate;
                            drReceive["CustomerName"] = Convert.ToString(AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows[rows]["CustomerName"]).TrimEnd();
                            drReceive["ReceiveMoney"] = Convert.ToDecimal(AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows[rows]["ReceiveMoney"]);

                            // The amount in the text is the same MoneyOut value that is shown in
                            // ReceiveMoney.
                            drReceive["Detail"] = " ID=" + Convert.ToInt32(AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows[rows]["ID"]).ToString() +
                                " จำนวนเงิน " + Convert.ToDecimal(AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows[rows]["ReceiveMoney"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            ReportDataSet.Tables["Report"].Rows.Add(drReceive);
                            dbTotalAdvanceCN = dbTotalAdvanceCN + Convert.ToDecimal(AdvanceCreditNoteDataSet.Tables["AdvanceCN"].Rows[rows]["ReceiveMoney"]);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    bCanSearch = false;
                    sErrorMessage = Ex.Message;
                }
            }
            // The connection is closed and the cursor reset whether the stages succeeded or
            // failed.
            cnnADO.Close();
            this.Cursor = Cursors.Default;
            // Totals are written only after every stage has succeeded.
            if (bCanSearch)
            {
                // Columns are resized only after a full success. After a failure, any partial rows
                // keep the column widths from before.
                dtG01.AutoSizeColumns();
                // The grand total is the sum of the seven per-type totals, and each of those adds
                // only the rows that were listed. For example, cash 1,000 plus card 250 with no
                // other types gives TOTAL ALL = 1,250.
                dbTotal = dbTotalCash + dbTotalCreditCard + dbTotalLoan +
                   dbTotalTransfer + dbTotalCheque + dbTotalCreditNote + dbTotalAdvanceCN;
                // Every amount uses myClass's decimal format, and the \n puts TOTAL ALL on its own
                // line under the seven per-type figures.
                lbSumDetail.Text = "Total Cash = " + dbTotalCash.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                    ", Total Credit Card = " + dbTotalCreditCard.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                    ", Total Loan = " + dbTotalLoan.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                    ", Total Transfer = " + dbTotalTransfer.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                    ", Total Cheque = " + dbTotalCheque.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                    ", Total Credit Note = " + dbTotalCreditNote.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                    ", Total Advance CN = " + dbTotalAdvanceCN.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                    "\nTOTAL ALL = " + dbTotal.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            }
            else
            {
                // Only the first failure reaches this point, because later stages were skipped.
                // The message is either the exception's own text or the prompt to choose a branch.
                System.Windows.Forms.MessageBox.Show(sErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		private void btCancel_Click(object sender, System.EventArgs e)
		{
            // Closes the form the same way Escape does through ProcessCmdKey.
            this.Close();
		}

        /// <summary>
        /// The grid's GroupMode is set together with expanding or collapsing the groups. The
        /// checkbox has no effect while the grid has no rows.
        /// </summary>
        private void cbExpandGroup_CheckedChanged(object sender, System.EventArgs e)
        {
            if (dtG01.RowCount > 0)
            {
                if (cbExpandGroup.Checked)
                {
                    dtG01.GroupMode = GroupMode.Expanded;
                    // Both the grid's GroupMode and the expand or collapse call are applied, so
                    // the mode setting and the groups already shown stay in step.
                    dtG01.ExpandGroups();
                }
                else
                {
                    dtG01.GroupMode = GroupMode.Collapsed;
                    dtG01.CollapseGroups();
                }
            }
        }

        /// <summary>
        /// The grid's clip text goes to the clipboard through the hidden tbCopy box by selecting
        /// all of its text and copying it.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            // tbCopy's text is replaced on each click, so only the grid text of the latest click
            // is copied.
            tbCopy.Text = dtG01.GetClipString();
            // SelectAll comes before Copy because the text box copies only its selected text.
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        /// <summary>
        /// The selection is cleared first, so only row indexes 0 to RowCount - 1 end up selected.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            // Clearing first means that an earlier selection, such as a few rows picked by hand,
            // is replaced rather than added to.
            dtG01.SelectedItems.Clear();
            // For example, with 3 rows the loop adds indexes 0, 1 and 2.
            for (int i = 0; i < dtG01.RowCount; ++i)
            {
                dtG01.SelectedItems.Add(i);
            }
        }
	}
}
