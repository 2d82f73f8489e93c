/*
 * Shows a searchable screen of supplier credit notes, with grids for each note's items, serials,
 * expiry lots and the credit used against purchases. Load opens one SQL Server connection and
 * fills the branch list. It then runs TOP 1 queries only to get empty table schemas for the note,
 * credit-use and serial grids, and binds each grid before setting its formats, captions and hidden
 * columns. Next it reads the user's access rights and shows or hides the edit, cancel, approve and
 * branch controls to match. It then builds the item, expiry and report tables in code. The
 * datasets, fonts and string formats are form fields that Load prepares for the rest of the form;
 * if any step fails, the form shows the last error and closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using Janus.Data;
using Janus.Windows.GridEX;
namespace ZenviTra
{
    public partial class fCNSupplierDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the connection string, the serial, expiry and colour-and-size feature flags,
        /// the login branch, access checks and the decimal format string. Load dereferences it
        /// straight away, so the caller must assign it before the form is shown.
        /// </summary>
        public MyClass myClass;
        public int cSerial = 0;
        public long lLoginONumber = 0;
        public string strStatus = "ไม่ใช้แล้ว";

        /// <summary>
        /// Expiry grid; it is bound to ExpireShowDataSet and is made visible only when the expiry
        /// feature is on.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGExpire;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.Button btCancel;
        public System.Windows.Forms.Label lbNumberItems2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btEdit;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.Button btSearch;
        public System.Windows.Forms.Label lbDetail;
        private System.Windows.Forms.ComboBox cbReturnType;
        private System.Windows.Forms.ComboBox cbReturnStatus;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dpEndDate;
        private System.Windows.Forms.Label lbEndDate;
        private System.Windows.Forms.DateTimePicker dpStartDate;
        public System.Windows.Forms.Label lbProductName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbBranchName;
        private System.Windows.Forms.Label lbStartDate;



        public System.Data.DataSet CNSupplierDataSet = new System.Data.DataSet();
        public System.Data.DataSet CNSupplierDDataSet = new System.Data.DataSet();
        public System.Data.DataSet CNSupplierSNDataSet = new System.Data.DataSet();
        public System.Data.DataSet CNSupplierPayDDataSet = new System.Data.DataSet();
        public System.Data.DataSet ProductDataSet = new System.Data.DataSet();
        public System.Data.DataSet BranchDataSet = new System.Data.DataSet();
        /// <summary>
        /// Item grid, bound to the Product table that InitialDataSet builds.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGProduct;
        private System.Windows.Forms.TextBox tbSupplierName;
        private System.Windows.Forms.TextBox tbDocNumber;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbSerialNumber;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;

        /// <summary>
        /// Note grid, bound to CNSupplierDataSet; its columns come from the TOP 1 schema query in
        /// Load.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGCNSupplier;
        private System.Windows.Forms.TextBox tbProductName;
        private System.Windows.Forms.TextBox tbID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label lbSumDetail;
        public System.Data.DataSet ExpireDataSet = new System.Data.DataSet();
        public DataSet ExpireShowDataSet = null;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label lbSerialNumber;
        public System.Data.DataSet ReportDataSet = new System.Data.DataSet();
        public System.Data.DataSet SNShowDataSet = null;

        /// <summary>
        /// Display text of the branch-number-0 row that Load puts at the top of the branch combo.
        /// </summary>
        public string m_strAllBranch = "ไม่ระบุสาขา";

        /// <summary>
        /// Both flags start false and are set in Load only when every loading step succeeded, so a
        /// failed load leaves editing, cancelling and other-branch viewing off.
        /// </summary>
        private bool m_bCanEditCancelCNSupplier = false;
        private bool m_bCanViewOtherBranchCNSupplier = false;
        private bool m_bOnSelectAllRows = false;
        private bool m_bCanCopyGridDataToClipboard = false;
        /// <summary>
        /// Set from the CanApprove access right; it decides whether the approve button is shown.
        /// </summary>
        private bool m_bCanApprove = false;

        private string m_strGridLayoutCNSupplierFileName = "CNSupplierDetailCNSupplier.gxl";

        public System.Windows.Forms.Label lbNumberItems4;
        private System.Windows.Forms.Button btDelete;
        public System.Windows.Forms.TextBox tbBillNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageItem;
        private System.Windows.Forms.TabPage tabPageCreditUse;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Credit-use grid, bound to the CNSupplierPayD table, which Load creates empty.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGCNSupplierPayD;
        public System.Windows.Forms.Label lbNumberItems3;



        /// <summary>
        /// These three formats get Near, Far and Center alignment in Load; before Load runs they
        /// have the default alignment.
        /// </summary>
        System.Drawing.StringFormat sfLeft = new System.Drawing.StringFormat();
        System.Drawing.StringFormat sfRight = new System.Drawing.StringFormat();
        System.Drawing.StringFormat sfCenter = new System.Drawing.StringFormat();

        /// <summary>
        /// The six fonts stay null until Load creates them as 12-point AngsanaUPC in normal, bold,
        /// strikeout and bold-strikeout styles, so any code that draws with them must run after
        /// Load.
        /// </summary>
        System.Drawing.Font fFontColumnHead = null;
        System.Drawing.Font fFontColumnHeadBold = null;
        System.Drawing.Font fFontRowNormal = null;
        System.Drawing.Font fFontRowNormalBold = null;
        System.Drawing.Font fFontRowNormalStrikeOut = null;
        System.Drawing.Font fFontRowNormalStrikeOutBold = null;

        /// <summary>
        /// Captured when the form instance is constructed, not when something is printed.
        /// </summary>
        System.DateTime dtPrintDate = System.DateTime.Now;

        int iCountReportRow = 0;
        int iCountPage = 0;
        int iCountLine = 0;

        decimal dTotalPrice = 0;

        /// <summary>
        /// Both search dates also start at the construction time of the form.
        /// </summary>
        System.DateTime dtSearchStartDate = System.DateTime.Now;
        System.DateTime dtSearchEndDate = System.DateTime.Now;
        private System.Windows.Forms.Button btPrintReport;
		public System.Windows.Forms.ProgressBar pbPercent;
        private System.Windows.Forms.ToolStripMenuItem cbResetLayoutToDefault;
        /// <summary>
        /// Serial grid, bound to SNShowDataSet rather than to the full serial set.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGSN;
        private System.Windows.Forms.Label lbApprove;
        private System.Windows.Forms.ComboBox cbApprove;
        private System.Windows.Forms.Button btApprove;
        private System.Windows.Forms.ToolStripMenuItem ctCopyCell;


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent creates the designer controls only; myClass and the data tables are
        /// not touched here, so the grids have no columns until Load runs.
        /// </summary>
        public fCNSupplierDetail()
        {
			InitializeComponent();
		}

		/// <summary>
		/// Runs the loading steps in a fixed order, and each step depends on the previous one. Each
		/// guarded step runs only while bStatus is true, and a failing step stores its message and
		/// turns bStatus false. The steps that touch grid columns must follow the binding and
		/// RetrieveStructure of their grid.
		/// </summary>
		private void fCNSupplierDetail_Load(object sender, System.EventArgs e)
		{
			// One connection and one command serve every query in Load; each step only swaps
			// CommandText and uses a new adapter.
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand mySelectCommand = myConnection.CreateCommand();
			SqlDataAdapter mySqlDataAdapter;
			// bStatus and strMessage carry the first failure through the later steps without
			// throwing, and they decide at the end whether the form stays open.
			bool bStatus = true;
			string strMessage = "";
            DataRow myDataRow;

            // Reading the clock once makes both date pickers use the same day, even if Load runs
            // across midnight.
            System.DateTime dtDateTime = System.DateTime.Now;

            sfLeft.Alignment = StringAlignment.Near;
            sfRight.Alignment = StringAlignment.Far;
            sfCenter.Alignment = StringAlignment.Center;

            // Column heads and rows use the same face and size; only the style flags differ, so
            // bold and struck-out text keep the same line height.
            fFontColumnHead = new System.Drawing.Font("AngsanaUPC", 12);
            fFontColumnHeadBold = new System.Drawing.Font("AngsanaUPC", 12, FontStyle.Bold);
            fFontRowNormal = new System.Drawing.Font("AngsanaUPC", 12);
            fFontRowNormalBold = new System.Drawing.Font("AngsanaUPC", 12, FontStyle.Bold);
            fFontRowNormalStrikeOut = new System.Drawing.Font("AngsanaUPC", 12, FontStyle.Strikeout);
            fFontRowNormalStrikeOutBold = new System.Drawing.Font("AngsanaUPC", 12, FontStyle.Bold | FontStyle.Strikeout);

            // Serial tracking shows the shared serial label, the count label, the product label
            // and the serial grid.
            if (myClass.bCanUseSerial)
            {
                 this.lbSerialNumber.Visible = true;
                 this.lbNumberItems4.Visible = true;
                 this.lbProductName.Visible = true;
                 this.dtGSN.Visible = true;
            }
            // When both serial and expiry tracking are on, this block runs second, so the shared
            // label reads "Expire" and both grids are made visible.
            if (myClass.bCanUseProductExpire)
            {
                this.lbSerialNumber.Visible = true;
                this.lbSerialNumber.Text = "Expire";
                this.lbNumberItems4.Visible = true;
                this.lbProductName.Visible = true;
                this.dtGExpire.Visible = true;
            }

            // SelectedIndex 0 needs at least one item already in each combo; an empty combo throws
            // ArgumentOutOfRangeException here.
            this.cbReturnType.SelectedIndex = 0;
            this.cbReturnStatus.SelectedIndex = 0;

            // The default range covers the whole of today, from 00:00:00.000 to 23:59:59.999, so
            // notes dated any time today fall inside it.
            dpStartDate.Value = new System.DateTime(dtDateTime.Year, dtDateTime.Month, dtDateTime.Day, 0, 0, 0, 0);
            dpEndDate.Value = new System.DateTime(dtDateTime.Year, dtDateTime.Month, dtDateTime.Day, 23, 59, 59, 999);

            // Inserting at fixed positions 0, 1 and 2 ties each status choice to its index.
            cbStatus.Items.Insert(0, "ไม่ระบุสถานะ");
            cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Insert(2, "ดูเฉพาะที่ยกเลิก");
            // Index 1 starts the search on notes in use only; index 0 means any status and index 2
            // cancelled only, and later code relies on these positions.
            cbStatus.SelectedIndex = 1;

            // The approval choices are inserted at fixed positions in the same way, so each filter
            // choice has a known index.
            cbApprove.Items.Insert(0, "- ไม่ระบุ -");
            cbApprove.Items.Insert(1, "Not Approve");
            cbApprove.Items.Insert(2, "Approve");
            // Index 0 means no approval filter, 1 not approved and 2 approved.
            cbApprove.SelectedIndex = 0;

            // The wait cursor stays on through every query and table build and is reset only after
            // the local tables exist.
            this.Cursor = Cursors.WaitCursor;
            // A failure to connect is caught here, so it reaches the error message below.
            try
            {
                myConnection.Open();
            }
            catch (Exception myException)
            {
                bStatus = false;
                strMessage = myException.Message;
            }

            if(bStatus)
            {
                try
                {
                    // Each branch appears as its number, a dash and its trimmed name, so branch 3
                    // named "Main" shows as "3 - Main"; the rows are sorted by number.
                    mySelectCommand.CommandText = "SELECT "
                        + "Branch.BranchNumber,"
                        + "(CAST(Branch.BranchNumber AS Varchar(10)) + ' - ' + RTRIM(Branch.BranchName)) AS 'BranchName',"
                        + "Branch.NumClient "
                        + "FROM Branch "
                        + "ORDER BY Branch.BranchNumber ASC";
                    mySqlDataAdapter = new SqlDataAdapter();
                    mySqlDataAdapter.SelectCommand = mySelectCommand;
                    // Clearing first makes sure the combo gets only the rows from this fill plus
                    // the inserted branch-0 row.
                    BranchDataSet.Clear();
                    mySqlDataAdapter.Fill(BranchDataSet, "Branch");
                    mySqlDataAdapter.Dispose();

                    // A branch number 0 row is inserted first as the "no branch given" choice;
                    // searches treat 0 as all branches, so no real branch may use number 0.
                    myDataRow = BranchDataSet.Tables["Branch"].NewRow();
                    // The branch-0 row must set every column the query returned, including
                    // NumClient.
                    myDataRow["BranchNumber"] = 0;
                    myDataRow["BranchName"] = m_strAllBranch;
                    myDataRow["NumClient"] = 0;
                    // InsertAt position 0 keeps the branch-0 choice above all the rows sorted by
                    // number.
                    BranchDataSet.Tables["Branch"].Rows.InsertAt(myDataRow, 0);

                    // ValueMember and DisplayMember are set before DataSource, so the combo binds
                    // once with the right columns.
                    this.cbBranchName.ValueMember = "BranchNumber";
                    this.cbBranchName.DisplayMember = "BranchName";
                    this.cbBranchName.DataSource = BranchDataSet.Tables["Branch"];

                    // The combo starts on the login branch; when the user may not view other
                    // branches it is disabled below and stays fixed on this value.
                    this.cbBranchName.SelectedValue = (int)myClass.BranchNumber;
                }
                catch (Exception myException)
                {
                    bStatus = false;
                    strMessage = myException.Message;
                }
            }

            if(bStatus)
            {
                try
                {
                    // The note schema turns Approve into a bit, 1 when it holds any value and 0
                    // when it is NULL. RemainMoney is TotalPrice minus ReturnMoney, for example
                    // 1000 minus 400 gives 600. Officer is joined twice under the COff and UOff
                    // aliases for the creator and the last updater. Buy is matched on both its
                    // number and its branch.
                    mySelectCommand.CommandText = "SELECT TOP 1 "
                        + "CAST(CASE WHEN CNSupplier.Approve IS NULL THEN 0 ELSE 1 END AS BIT) AS 'Approve',"
                        + "CAST (CNSupplier.ReferType AS BIT) AS 'ReferType',"
                        + "CNSupplier.BranchNumber,"
                        + "RTRIM(Branch.BranchName) AS 'BranchName',"
                        + "CNSupplier.ID,"
                        + "CNSupplier.DocNumber,"
                        + "CNSupplier.EditCount,"
                        + "CNSupplier.SupplierNumber,"
                        + "RTRIM(Supplier.Name) AS 'SupplierName',"
                        + "RTRIM(CNSupplier.BillNumber) AS 'BillNumber',"
                        + "CNSupplier.CNType,"
                        + "CNSupplier.PriceBV,"
                        + "CNSupplier.TotalPrice,"
                        + "CNSupplier.DateTime,"
                        + "CNSupplier.ReturnType,"
                        + "CNSupplier.ReturnMoney,"
                        + "(CNSupplier.TotalPrice - CNSupplier.ReturnMoney) AS 'RemainMoney',"
                        + "CAST (CNSupplier.ReturnFinish AS BIT) AS 'ReturnFinish',"
                        + "CNSupplier.OldPrice,"
                        + "CNSupplier.NewPrice,"
                        + "CNSupplier.VatType,"
                        + "CNSupplier.PercentVat,"
                        + "CNSupplier.BuyNumber,"
                        + "Buy.DocNumber AS 'BuyDocNumber',"
                        + "RTRIM(Buy.BillNumber) AS 'BuyBillNumber',"
                        + "RTRIM(CNSupplier.Comment) AS 'Comment',"
                        + "CNSupplier.Status,"
                        + "RTRIM(COff.Name) AS 'COName',"
                        + "CNSupplier.CTime,"
                        + "RTRIM(UOff.Name) AS 'UOName',"
                        + "CNSupplier.UTime "
                        + "FROM CNSupplier "
                        + "LEFT OUTER JOIN Supplier ON CNSupplier.SupplierNumber = Supplier.SupplierNumber "
                        + "LEFT OUTER JOIN Branch ON CNSupplier.BranchNumber = Branch.BranchNumber "
                        + "LEFT OUTER JOIN Officer COff ON CNSupplier.CONumber = COff.OfficerNumber "
                        + "LEFT OUTER JOIN Officer UOff ON CNSupplier.UONumber = UOff.OfficerNumber "
                        + "LEFT OUTER JOIN Buy ON CNSupplier.BuyNumber = Buy.BuyNumber "
                        + " AND CNSupplier.BranchNumber = Buy.BranchNumber " //Join Condition
                        ;
                    mySqlDataAdapter = new SqlDataAdapter();
                    mySqlDataAdapter.SelectCommand = mySelectCommand;
                    // Clearing before the fill empties any rows left in the set, so the following
                    // Rows.Clear leaves the table with no rows at all.
                    CNSupplierDataSet.Clear();
                    mySqlDataAdapter.Fill(CNSupplierDataSet, "CNSupplier");
                    mySqlDataAdapter.Dispose();
                    // The TOP 1 query only fetches the column schema for the grid; the row is
                    // discarded so the grid starts empty until a search fills it.
                    CNSupplierDataSet.Tables["CNSupplier"].Rows.Clear();

                    // SetDataBinding and RetrieveStructure must run before the layout file is
                    // loaded and before the format, caption and hide helpers, because those
                    // helpers look up grid columns by name and the columns exist only after
                    // RetrieveStructure.
                    this.dtGCNSupplier.SetDataBinding(CNSupplierDataSet, "CNSupplier");
                    this.dtGCNSupplier.RetrieveStructure();

                    // The saved layout is applied before the formats and captions below, so the
                    // code-set formats, captions and hidden columns take precedence over anything
                    // stored in the layout file.
                    LoadGridLayoutCNSupplierFromFile();

                    // The format helper loops over the DataTable's columns and indexes the grid's
                    // columns by the same names, so any rename in the query must also hold in the
                    // grid.
                    ChangeGridFormatdtGCNSupplier();
                    ChangeColumnCaptiondtGCNSupplier();
                    HideGridColumndtGCNSupplier();

                    // Sizing runs after the captions and hidden columns are set, so the widths fit
                    // the final headers.
                    this.dtGCNSupplier.AutoSizeColumns();

                }
                catch (Exception myException)
                {
                    bStatus = false;
                    strMessage = myException.Message;
                }
            }

            if(bStatus)
            {
                try
                {
                    // As with the note grid, this TOP 1 query only supplies the schema of the
                    // credit-use table; its rows are cleared right after the fill.
                    mySelectCommand.CommandText = "SELECT TOP 1 "
                        + "CNSupplierPayD.BuyNumber,"
                        + "Buy.DocNumber,"
                        + "RTRIM(Buy.BillNumber) AS 'BillNumber',"
                        + "Buy.DateTime,"
                        + "CNSupplierPayD.PayMoney,"
                        + "CNSupplierPayD.Status,"
                        + "RTRIM(COff.Name) AS 'COName',"
                        + "CNSupplierPayD.CTime,"
                        + "RTRIM(UOff.Name) AS 'UOName',"
                        + "CNSupplierPayD.UTime "
                        + "FROM CNSupplierPayD "
                        + "LEFT OUTER JOIN Buy ON Buy.BuyNumber = CNSupplierPayD.BuyNumber "
                        + " AND Buy.BranchNumber = CNSupplierPayD.BranchNumber " //Join Condition
                        + "LEFT OUTER JOIN Officer COff ON CNSupplierPayD.CONumber = COff.OfficerNumber "
                        + "LEFT OUTER JOIN Officer UOff ON CNSupplierPayD.UONumber = UOff.OfficerNumber "
                        ;
                    // Each step gets its own adapter, which is disposed right after its fill; the
                    // shared command and connection stay open.
                    mySqlDataAdapter = new SqlDataAdapter();
                    mySqlDataAdapter.SelectCommand = mySelectCommand;
                    CNSupplierPayDDataSet.Clear();
                    mySqlDataAdapter.Fill(CNSupplierPayDDataSet, "CNSupplierPayD");
                    mySqlDataAdapter.Dispose();
                    CNSupplierPayDDataSet.Tables["CNSupplierPayD"].Rows.Clear();

                    // The credit-use grid is bound and structured before its helpers run, in the
                    // same order as the note grid but without loading a saved layout.
                    this.dtGCNSupplierPayD.SetDataBinding(CNSupplierPayDDataSet, "CNSupplierPayD");
                    this.dtGCNSupplierPayD.RetrieveStructure();

                    ChangeGridFormatdtGCNSupplierPayD();
                    ChangeColumnCaptiondtGCNSupplierPayD();
                    HideGridColumndtGCNSupplierPayD();

                    // Column widths are sized after the captions are set, as for the note grid.
                    this.dtGCNSupplierPayD.AutoSizeColumns();

                }
                catch (Exception myException)
                {
                    bStatus = false;
                    strMessage = myException.Message;
                }
            }

            // This block has no bStatus guard, so it runs even after an earlier failure; a failure
            // here still sets bStatus to false and ends in the error message and Close below.
            try
            {
                // The serial schema links each serial to an item through Item and to a product
                // through PN. It also joins ProductColor to give the colour name beside its ID.
                mySelectCommand.CommandText = "SELECT TOP 1 "
                    + "CNSupplierSN.Item,"
                    + "CNSupplierSN.PN,"
                    + "RTRIM(CNSupplierSN.SN) AS 'SN',"
                    + "CNSupplierSN.ProductColorID,"
                    + "RTRIM(ProductColor.Name) AS 'ProductColorName' "
                    + "FROM CNSupplierSN "
                    + "LEFT OUTER JOIN ProductColor ON CNSupplierSN.ProductColorID = ProductColor.ID "
                    + " ORDER BY CNSupplierSN.Item ASC, CNSupplierSN.SN ASC";
                mySqlDataAdapter = new SqlDataAdapter();
                mySqlDataAdapter.SelectCommand = mySelectCommand;
                // The fill runs only to fix the table schema; the rows are removed right after it.
                CNSupplierSNDataSet.Clear();
                mySqlDataAdapter.Fill(CNSupplierSNDataSet, "CNSupplierSN");
                mySqlDataAdapter.Dispose();
                CNSupplierSNDataSet.Tables["CNSupplierSN"].Rows.Clear();

                // The serial grid binds to an empty copy of the schema, so the full serial set in
                // CNSupplierSNDataSet can be kept apart from the rows shown for one selected item.
                this.SNShowDataSet = CNSupplierSNDataSet.Clone();

                // The serial grid's helpers run after RetrieveStructure, because they address
                // columns that exist only once the structure is read.
                dtGSN.SetDataBinding(SNShowDataSet, "CNSupplierSN");
                dtGSN.RetrieveStructure();
                ChangeGridFormatSN();
                SetColumnColorSN();
                HideGridColumnSN();
                ChangeColumnCaptionSN();

                // Widths are sized last, after the serial grid's format, colour, hidden-column and
                // caption helpers have run.
                dtGSN.AutoSizeColumns();

            }
            catch (Exception myException)
            {
                bStatus = false;
                strMessage = myException.Message;
            }

            // Access rights are read only when every earlier step succeeded; on failure they keep
            // their false defaults, so edit, cancel, approve and the branch choice stay disabled
            // before the form closes.
            if (bStatus)
            {
                // Each right is looked up by its name string through myClass, and the names must
                // match the access keys exactly.
                this.m_bCanEditCancelCNSupplier = myClass.GetAccessLevelAllow("EditCancelCNSupplier");
                this.m_bCanViewOtherBranchCNSupplier = myClass.GetAccessLevelAllow("ViewOtherBranchCNSupplier");
                this.m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
                this.m_bCanApprove = myClass.GetAccessLevelAllow("CanApprove");
                // Without the copy right, the copy menu item is disabled.
                if (!this.m_bCanCopyGridDataToClipboard)
                {
                    ctCopy.Enabled = false;
                }
            }

            // All database work in Load ends here; the remaining steps only set controls and build
            // tables in memory.
            myConnection.Close();

            // Editing and cancelling share one right, so both buttons are shown or hidden
            // together.
            if (this.m_bCanEditCancelCNSupplier)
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

            // Without this right the combo stays disabled on the login branch chosen earlier.
            if (this.m_bCanViewOtherBranchCNSupplier)
            {
                cbBranchName.Enabled = true;
            }
            else
            {
                cbBranchName.Enabled = false;
            }

            // The approve button is hidden as well as disabled when the user lacks the right.
            if (this.m_bCanApprove)
            {
                btApprove.Enabled = true;
                btApprove.Visible = true;
            }
            else
            {
                btApprove.Enabled = false;
                btApprove.Visible = false;
            }

            // The product and expiry tables are built in code rather than from a query, and this
            // runs even when loading failed, just before the form closes.
            InitialDataSet();
            // The report table is built here and starts empty.
            InitReportDataSet();

            this.Cursor = Cursors.Default;
            // Maximising happens before any error check, so a failed load briefly shows a
            // maximised form before it closes.
            this.WindowState = FormWindowState.Maximized;

            if (!bStatus)
            {
                // Only the message of the last failure is kept; each later failing step overwrites
                // the earlier one.
                MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing from Load ends the form after the message box is dismissed.
                this.Close();
            }
        }

        // check for ESC button
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 27 is the Escape key code; pressing it closes the form from any control and the key
            // is not passed on.
            if ((int)msg.WParam == 27)
            {
                Close();
                return true;
            }

            // Keys other than Escape go through normal command-key handling.
            return base.ProcessCmdKey(ref msg, keyData);
        } // end bool ProcessCmdKey()

        #region Initial DataSet when form was loaded
        /// <summary>
        /// Builds the empty item and expiry tables with fixed columns; the column names must match
        /// those used by the grid helpers and by the code that fills the rows.
        /// </summary>
        private void InitialDataSet()
        {
            // The table is added to the dataset by name, so a second call would throw
            // DuplicateNameException; this method must run only once for each form instance.
            DataTable myProductDataTable = new DataTable("Product");
            this.ProductDataSet.Tables.Add(myProductDataTable);

            DataColumn myProductDataColumn = new DataColumn();
            // Type is an Int32 column that HideGridColumnProduct always hides.
            myProductDataColumn.DataType = System.Type.GetType("System.Int32");
            myProductDataColumn.ColumnName = "Type";
            myProductDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.Int32");
            myProductDataColumn.ColumnName = "Item";
            myProductDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.Int32");
            myProductDataColumn.ColumnName = "PN";
            myProductDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.String");
            myProductDataColumn.ColumnName = "ProductCode";
            myProductDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.String");
            myProductDataColumn.ColumnName = "Barcode";
            myProductDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.String");
            myProductDataColumn.ColumnName = "Name";
            myProductDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.String");
            myProductDataColumn.ColumnName = "ProductColorName";
            myProductDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.String");
            myProductDataColumn.ColumnName = "ProductSizeName";
            myProductDataTable.Columns.Add(myProductDataColumn);

            // Number is Decimal, so quantities can be fractional; it is formatted with the shop's
            // decimal places like Price and SumPrice.
            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.Decimal");
            myProductDataColumn.ColumnName = "Number";
            myProductDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.String");
            myProductDataColumn.ColumnName = "LUnit";
            myProductDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.Decimal");
            myProductDataColumn.ColumnName = "Price";
            myProductDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.Decimal");
            myProductDataColumn.ColumnName = "SumPrice";
            myProductDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.String");
            myProductDataColumn.ColumnName = "Comment";
            myProductDataTable.Columns.Add(myProductDataColumn);

            // Binding follows the column definitions, so RetrieveStructure creates one grid column
            // for each DataTable column.
            this.dtGProduct.SetDataBinding(ProductDataSet, "Product");
            this.dtGProduct.RetrieveStructure();

            ChangeGridFormatProduct();
            SetColumnColorProduct();
            HideGridColumnProduct();
            ChangeColumnCaptionProduct();

            this.dtGProduct.AutoSizeColumns();

            // The table has just been created, so this label shows a count of 0 with a Thai unit
            // word after it.
            this.lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " รายการ";

            // The expiry table keeps its own Item and PN columns, so expiry rows can be matched to
            // item rows by those values.
            DataTable myExpireDataTable = new DataTable("Expire");
            this.ExpireDataSet.Tables.Add(myExpireDataTable);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.Int32");
            myProductDataColumn.ColumnName = "Item";
            myExpireDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.Int32");
            myProductDataColumn.ColumnName = "PN";
            myExpireDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.Decimal");
            myProductDataColumn.ColumnName = "Number";
            myExpireDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            // Expire holds a full DateTime value.
            myProductDataColumn.DataType = System.Type.GetType("System.DateTime");
            myProductDataColumn.ColumnName = "Expire";
            myExpireDataTable.Columns.Add(myProductDataColumn);

            myProductDataColumn = new DataColumn();
            myProductDataColumn.DataType = System.Type.GetType("System.String");
            myProductDataColumn.ColumnName = "LotNumber";
            myExpireDataTable.Columns.Add(myProductDataColumn);

            // As with serials, the expiry grid shows an empty clone so the rows for one selected
            // item can be copied in from ExpireDataSet.
            this.ExpireShowDataSet = this.ExpireDataSet.Clone();

            // The grid is bound to the clone, not to ExpireDataSet, so it starts empty.
            dtGExpire.SetDataBinding(this.ExpireShowDataSet, "Expire");
            dtGExpire.RetrieveStructure();

            ChangeGridFormatExpire();
            SetColumnColorExpire();
            HideGridColumnExpire();
            ChangeColumnCaptionExpire();

            dtGExpire.AutoSizeColumns();

            // The count comes from the shown clone, so it also starts at 0.
            this.lbNumberItems4.Text = ExpireShowDataSet.Tables["Expire"].Rows.Count.ToString() + " รายการ";

        }
        #endregion

        /// <summary>
        /// Builds the table the printed report reads; LineType tells each report row's kind, and
        /// note fields and item fields share one row layout.
        /// </summary>
        private void InitReportDataSet()
        {
            // As in InitialDataSet, adding the Report table by name a second time would throw
            // DuplicateNameException.
            DataTable myReportDataTable = new DataTable("Report");
            this.ReportDataSet.Tables.Add(myReportDataTable);

            DataColumn myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.Int32");
            // LineType is a plain Int32 column.
            myReportDataColumn.ColumnName = "LineType";
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.DateTime");
            myReportDataColumn.ColumnName = "DocDate"; //วันที่
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.String");
            myReportDataColumn.ColumnName = "BranchName"; //สาขา
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.String");
            myReportDataColumn.ColumnName = "BillNumber"; //เลขที่ใบลดหนี้
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.String");
            myReportDataColumn.ColumnName = "Supplier"; //ผู้ขาย
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.String");
            myReportDataColumn.ColumnName = "BuyBillNumber"; //เลขที่ใบซื้อ
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.Decimal");
            myReportDataColumn.ColumnName = "TotalPrice"; //ยอดเงิน
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.Int32");
            myReportDataColumn.ColumnName = "CNType"; //รูปแบบ
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.Int32");
            myReportDataColumn.ColumnName = "Status"; //สถานะ
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.Int32");
            myReportDataColumn.ColumnName = "Item"; //ลำดับ
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.Int32");
            myReportDataColumn.ColumnName = "PN"; //ID
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.String");
            myReportDataColumn.ColumnName = "ProductCode"; //รหัสสินค้า
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.String");
            myReportDataColumn.ColumnName = "Barcode"; //Barcode หลัก
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.String");
            myReportDataColumn.ColumnName = "ProductName"; //ชื่อสินค้า
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.Decimal");
            myReportDataColumn.ColumnName = "Number"; //จำนวน
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.String");
            myReportDataColumn.ColumnName = "LUnit"; //หน่วย
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.Decimal");
            myReportDataColumn.ColumnName = "Price"; //ราคา
            myReportDataTable.Columns.Add(myReportDataColumn);

            myReportDataColumn = new DataColumn();
            myReportDataColumn.DataType = System.Type.GetType("System.Decimal");
            myReportDataColumn.ColumnName = "SumPrice"; //จำนวนเงิน
            myReportDataTable.Columns.Add(myReportDataColumn);

        }

        #region ChangeGridFormat ProductDataSet
        /// <summary>
        /// Formats item grid columns by data type: integers as whole numbers, decimals with the
        /// shop's decimal places and thousands separators, dates with time.
        /// </summary>
        private void ChangeGridFormatProduct()
        {
            // Only integer, decimal and date columns are changed; string columns keep the grid's
            // default format and left alignment.
            foreach (DataColumn myVarDataColumn in ProductDataSet.Tables["Product"].Columns)
            {
                System.Type myVarType = myVarDataColumn.DataType;

                // Column types are compared as Type objects, so Int16, Int32 and Int64 all count
                // as integers here.
                if (myVarType == System.Type.GetType("System.Int16")
                    || myVarType == System.Type.GetType("System.Int32")
                    || myVarType == System.Type.GetType("System.Int64")
                    )
                {
                    // N0 groups thousands and drops decimals, so 1234 shows as 1,234 under a
                    // culture that groups digits with commas.
                    dtGProduct.RootTable.Columns[myVarDataColumn.ColumnName].FormatString = "N0";
                    dtGProduct.RootTable.Columns[myVarDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myVarType == System.Type.GetType("System.Decimal"))
                {
                    // The decimal format comes from myClass, so every decimal column shows the
                    // same number of places.
                    dtGProduct.RootTable.Columns[myVarDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProduct.RootTable.Columns[myVarDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myVarType == System.Type.GetType("System.DateTime"))
                {
                    dtGProduct.RootTable.Columns[myVarDataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProduct.RootTable.Columns[myVarDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }//end foreach
        }
        #endregion

        #region SetColumnColor ProductDataSet
        private void SetColumnColorProduct()
        {
        }
        #endregion

        #region HideGridColumn ProductDataSet
        /// <summary>
        /// Type is always hidden; colour and size are shown only when the shop uses product colour
        /// and size.
        /// </summary>
        private void HideGridColumnProduct()
        {
            // Type is hidden whatever the feature flags are.
            dtGProduct.RootTable.Columns["Type"].Visible = false;
            // Colour and size are hidden together when the shop does not use product colour and
            // size.
            if (!myClass.bCanUseProductColorAndSize)
            {
                dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }
        #endregion

        #region Change Column Caption ProductDataSet
        /// <summary>
        /// Sets Thai captions on the item columns; Type gets no caption because it is always
        /// hidden.
        /// </summary>
        private void ChangeColumnCaptionProduct()
        {
            dtGProduct.RootTable.Columns["Item"].Caption = "ลำดับ";
            dtGProduct.RootTable.Columns["PN"].Caption = "ID";
            dtGProduct.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
            dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtGProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtGProduct.RootTable.Columns["Number"].Caption = "จำนวน";
            dtGProduct.RootTable.Columns["LUnit"].Caption = "หน่วย";
            dtGProduct.RootTable.Columns["Price"].Caption = "ราคา";
            dtGProduct.RootTable.Columns["SumPrice"].Caption = "จำนวนเงิน";
            dtGProduct.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtGProduct.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
            dtGProduct.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
        }
        #endregion

        #region ChangeGridFormatdtCNSupplier
        /// <summary>
        /// Same type-based formatting for the note grid, except the note date column shows the day
        /// only while the other time columns, such as CTime and UTime, also show the time.
        /// </summary>
        private void ChangeGridFormatdtGCNSupplier()
        {
            // Bit columns such as Approve, ReferType and ReturnFinish come back from SqlClient as
            // Boolean, so none of the branches below match them and they keep the grid's default
            // display.
            foreach (DataColumn myVarDataColumn in CNSupplierDataSet.Tables["CNSupplier"].Columns)
            {
                System.Type myVarType = myVarDataColumn.DataType;

                if (myVarType == System.Type.GetType("System.Int16")
                    || myVarType == System.Type.GetType("System.Int32")
                    || myVarType == System.Type.GetType("System.Int64")
                    )
                {
                    dtGCNSupplier.RootTable.Columns[myVarDataColumn.ColumnName].FormatString = "N0";
                    dtGCNSupplier.RootTable.Columns[myVarDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myVarType == System.Type.GetType("System.Decimal"))
                {
                    dtGCNSupplier.RootTable.Columns[myVarDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGCNSupplier.RootTable.Columns[myVarDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myVarType == System.Type.GetType("System.DateTime"))
                {
                    // Only the column named DateTime, the note date, is shown without the time.
                    if (myVarDataColumn.ColumnName == "DateTime")
                    {
                        dtGCNSupplier.RootTable.Columns[myVarDataColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    }
                    else
                    {
                        dtGCNSupplier.RootTable.Columns[myVarDataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    }
                    // All date columns are centred, whichever format they were given.
                    dtGCNSupplier.RootTable.Columns[myVarDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }//end foreach
        }
        #endregion


    }
}
