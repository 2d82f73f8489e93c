/*
 * Sets up a form for browsing customer credit notes, with grids for the notes, their items, serial
 * numbers or expiry lots, and the receive detail lines. On load it opens one SQL Server connection
 * from myClass and fills the branch combo. It then runs a one-row sample of each credit-note query
 * only to learn the column structure, and empties the rows so the grids start blank but already
 * formatted. Most load steps are guarded by a shared success flag, so the first failure skips the
 * later guarded steps and its message is shown before the form closes. Access rights read near the
 * end decide which edit, delete, approve and copy controls stay active, and in-memory Product,
 * Expire and Report tables are then built in code for the item grids and printing.
 */
using System;

using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Excel = Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for CNCustomerDetail.
	/// </summary>
	public partial class fCNCustomerDetail : System.Windows.Forms.Form
	{
        #region Private Members

        private System.Windows.Forms.TextBox tbCopy;

        public int cSerial = 0;

        private IContainer components = null;

        /// <summary>
        /// Grid for credit-note item lines, bound in InitialDataSet to the code-built Product table
        /// rather than to a query result.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGProduct;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.Windows.Forms.TextBox tbCustomerName;
        private System.Windows.Forms.TextBox tbDocNumber;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbSerialNumber;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbProductName;
        /// <summary>
        /// Main credit-note grid; Load binds it to the CNCustomer table, whose columns come from
        /// the one-row sample query.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGCNCustomer;
        private System.Windows.Forms.TextBox tbID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbStatus;
        public System.Windows.Forms.Label lbSumDetail;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lbSerialNumber;
        public System.Windows.Forms.Label lbNumberItems4;
        public System.Windows.Forms.Label lbNumberItems2;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label lbNumberItems;
        public long lLoginONumber = 0;
        private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btSearch;
        public System.Windows.Forms.Label lbDetail;
        private System.Windows.Forms.ComboBox cbReturnType;
        private System.Windows.Forms.ComboBox cbReturnStatus;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dpEndDate;
        private System.Windows.Forms.Label lbEndDate;
        private System.Windows.Forms.DateTimePicker dpStartDate;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbProductName;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Label lbStartDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbBranchName;
        /// <summary>
        /// Expiry-lot grid, bound to ExpireShowDataSet (the clone), not to ExpireDataSet itself;
        /// shown in Load only when product expiry is enabled.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGExpire;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageItem;
        private System.Windows.Forms.TabPage tabPageCreditUse;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Grid for receive detail lines, bound in Load to the CNCustomerReceiveD table, which
        /// starts with columns but no rows.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGCNCustomerReceiveD;
        public System.Windows.Forms.Label lbNumberItems3;
        private System.Windows.Forms.Button btPrintReport;
        public System.Windows.Forms.ProgressBar pbPercent;
        private System.Windows.Forms.ToolStripMenuItem cbResetLayoutToDefault;
        /// <summary>
        /// Serial-number grid, bound to SNShowDataSet; made visible in Load only when
        /// myClass.bCanUseSerial is set.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGSN;
        /// <summary>
        /// Holds the table named CNCustomer; Load fills it once to get the schema and then removes
        /// every row.
        /// </summary>
        public System.Data.DataSet CNCustomerDataSet = new System.Data.DataSet();
        public System.Data.DataSet CNCustomerDDataSet = new System.Data.DataSet();
        /// <summary>
        /// Master serial-number set; Load clones its structure into SNShowDataSet, so rows placed
        /// here do not appear in dtGSN by themselves.
        /// </summary>
        public System.Data.DataSet CNCustomerSNDataSet = new System.Data.DataSet();
        public System.Data.DataSet CNCustomerReceiveDDataSet = new System.Data.DataSet();
        public System.Data.DataSet ProductDataSet = new System.Data.DataSet();
        /// <summary>
        /// Branch list for cbBranchName, with a synthetic row for BranchNumber 0 inserted at the
        /// top in Load.
        /// </summary>
        public System.Data.DataSet BranchDataSet = new System.Data.DataSet();
        /// <summary>
        /// Schema owner for the Expire table; the grid shows the separate clone in
        /// ExpireShowDataSet.
        /// </summary>
        public System.Data.DataSet ExpireDataSet = new System.Data.DataSet();
        /// <summary>
        /// The three permission flags stay false unless every guarded load step succeeds, because
        /// they are read only inside the final success block of Load.
        /// </summary>
        private bool m_bCanEditCancelCNCustomer = false;
        private bool m_bCanViewOtherBranchCNCustomer = false;
        private bool m_bCanSellWithoutOpenWorkingTime = false;
        /// <summary>
        /// Null until InitialDataSet clones ExpireDataSet into it; any use before Load finishes
        /// would hit a null reference.
        /// </summary>
        public System.Data.DataSet ExpireShowDataSet = null;
        public System.Data.DataSet ReportDataSet = new System.Data.DataSet();
        /// <summary>
        /// Null until the serial-number step in Load clones CNCustomerSNDataSet.
        /// </summary>
        public System.Data.DataSet SNShowDataSet = null;
        /// <summary>
        /// Display text for the synthetic branch row whose BranchNumber is 0, placed first in the
        /// branch combo.
        /// </summary>
        public string m_strAllBranch = "ไม่ระบุสาขา";
        /// <summary>
        /// Set from the SELL015 default property in Load; stays 0 if that property cannot be read.
        /// </summary>
        public int iSellWorkingTime = 0;
        public System.Windows.Forms.TextBox tbBillNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbApprove;
        private System.Windows.Forms.ComboBox cbApprove;
        private System.Windows.Forms.Button btApprove;
        public System.Windows.Forms.TextBox tbProductCode;
        private System.Windows.Forms.Label label15;
        private bool m_bOnSelectAllRows = false;
        private bool m_bCanCopyGridDataToClipboard = false;
        private bool m_bCanApprove = false;
        public System.Windows.Forms.ComboBox cbDateType;
        private System.Windows.Forms.ToolStripMenuItem ctCopyCell;

        private string m_strGridLayoutCNCustomerFileName = "CNCustomerDetailCNCustomer.gxl";

        /// <summary>
        /// Alignment is assigned in Load: Near for left, Far for right, Center for centred text.
        /// </summary>
        private System.Drawing.StringFormat sfLeft = new StringFormat();
        private System.Drawing.StringFormat sfRight = new StringFormat();
        private System.Drawing.StringFormat sfCenter = new StringFormat();

        /// <summary>
        /// All six fonts stay null until Load creates them in the same face and size, differing
        /// only by bold and strikeout.
        /// </summary>
        private System.Drawing.Font fFontColumnHead = null;
        private System.Drawing.Font fFontColumnHeadBold = null;
        private System.Drawing.Font fFontRowNormal = null;
        private System.Drawing.Font fFontRowNormalBold = null;
        private System.Drawing.Font fFontRowNormalStrikeOut = null;
        private System.Drawing.Font fFontRowNormalStrikeOutBold = null;
        private System.DateTime dtPrintDate = DateTime.Now;
        /// <summary>
        /// Counters and a running total kept as form state between calls, not passed as arguments.
        /// </summary>
        private int iCountReportRow = 0;
        private int iCountPage = 0;
        private int iCountLine = 0;
        private decimal dTotalPrice = 0;
        public string strStatus = "ไม่ใช้แล้ว";
        private System.DateTime dtSearchStartDate = DateTime.Now;
        private System.DateTime dtSearchEndDate = DateTime.Now;

        #endregion

        /// <summary>
        /// Must be assigned before the form is shown: Load reads its connection string, feature
        /// flags and settings at once, and a null value would throw on the first line of Load.
        /// </summary>
        public MyClass myClass;

        #region Constructors and Destructors

        /// <summary>
        /// Builds only the designer controls; no database access happens until the Load event.
        /// </summary>
        public fCNCustomerDetail()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        #endregion

        #region General Features

        /// <summary>
        /// Runs once when the form is shown and depends on myClass being set. The steps run in a
        /// fixed order: controls and defaults, connection open, branch list, the schema of each
        /// grid, permissions, and then the in-memory tables.
        /// </summary>
        private void CNCustomerDetail_Load(object sender, System.EventArgs e)
        {
            // The connection is created here but opened only inside the try below, and is closed
            // once after all queries share it.
            SqlConnection thisConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand thisCommand = thisConnection.CreateCommand();

            // bStatus and strError carry the first failure forward: once bStatus is false, each
            // later guarded block is skipped and strError keeps that first message for the dialog
            // at the end.
            bool bStatus = true;
            String strError = "";

            // Out targets for GetDefaultProperty; only lValue is used afterwards.
            long lValue = 0;
            decimal dValue = 0;
            string strValue = "";

            sfLeft.Alignment = StringAlignment.Near;
            sfRight.Alignment = StringAlignment.Far;
            sfCenter.Alignment = StringAlignment.Center;

            // Creates the print fonts once per load; the StrikeOut variants carry the Strikeout
            // style, the Bold variants the Bold style, and StrikeOutBold combines both flags.
            fFontColumnHead = new Font("AngsanaUPC", 12);
            fFontColumnHeadBold = new Font("AngsanaUPC", 12, FontStyle.Bold);
            fFontRowNormal = new Font("AngsanaUPC", 12);
            fFontRowNormalBold = new Font("AngsanaUPC", 12, FontStyle.Bold);
            fFontRowNormalStrikeOut = new Font("AngsanaUPC", 12, FontStyle.Strikeout);
            fFontRowNormalStrikeOutBold = new Font("AngsanaUPC", 12, FontStyle.Bold | FontStyle.Strikeout);

            cbDateType.SelectedIndex = 0;

            // When both serial and expiry features are on, the expiry block runs second, so
            // lbSerialNumber ends up with the Expire caption while both grids are visible.
            if (myClass.bCanUseSerial)
            {
                lbSerialNumber.Visible = true;
                lbNumberItems4.Visible = true;
                lbProductName.Visible = true;
                dtGSN.Visible = true;
            }

            if (myClass.bCanUseProductExpire)
            {
                lbSerialNumber.Visible = true;
                lbSerialNumber.Text = "Expire";
                lbNumberItems4.Visible = true;
                lbProductName.Visible = true;
                dtGExpire.Visible = true;
            }

            cbReturnType.SelectedIndex = 0;
            cbReturnStatus.SelectedIndex = 0;

            DateTime dtToday = DateTime.Now;
           
            // Default search window is the whole current day; for example, at 14:30 the start
            // becomes 00:00:00.000 and the end 23:59:59.999 of the same day.
            dpStartDate.Value = new DateTime(dtToday.Year, dtToday.Month, dtToday.Day, 00, 00, 00, 000);
            dpEndDate.Value = new DateTime(dtToday.Year, dtToday.Month, dtToday.Day, 23, 59, 59, 999);

            // Inserted in index order so that positions 0 to 2 match the three status choices;
            // index 1 is selected as the default below.
            cbStatus.Items.Insert(0,"ไม่ระบุสถานะ");
            cbStatus.Items.Insert(1,"ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Insert(2,"ดูเฉพาะที่ยกเลิก");

            cbStatus.SelectedIndex = 1;  // แสดงรายการที่ใช้อยู่

            // Three approval filter entries; index 0 stands for no filter.
            cbApprove.Items.Insert(0, "- ไม่ระบุ -");
            cbApprove.Items.Insert(1, "Not Approve");
            cbApprove.Items.Insert(2, "Approve");

            cbApprove.SelectedIndex = 0;  // แสดงรายการ Approve และ Not Approve

            // The wait cursor is reset to the default just before the window is maximized, after
            // the in-memory tables are built.
            this.Cursor = Cursors.WaitCursor;

            // If the server cannot be reached, the error from Open is kept like any other and the
            // guarded queries below are skipped.
            try
            {
                thisConnection.Open();
            }
            catch (Exception error)
            {
                bStatus = false;
                strError = error.Message;
            }

            if (bStatus)
            {
                try
                {
                    // Builds each display name from the number and the trimmed name joined by a
                    // dash, for example branch 3 appears as the number 3, a dash and then its
                    // name.
                    thisCommand.CommandText = "SELECT Branch.BranchNumber," +
                                                            "(CAST (Branch.BranchNumber AS Varchar (10))" +
                                                            " + ' - ' + RTRIM(Branch.BranchName)) AS 'BranchName'," +
                                                            "Branch.NumClient " +
                                                            "FROM Branch ORDER BY Branch.BranchNumber ASC";        // สาขา

                    SqlDataAdapter thisDataAdapter = new SqlDataAdapter();
                    thisDataAdapter.SelectCommand = thisCommand;
                    // Fill appends rows, so the table is cleared first to avoid duplicate branches
                    // if it already holds data.
                    BranchDataSet.Clear();
                    thisDataAdapter.Fill(BranchDataSet, "Branch");
                    thisDataAdapter.Dispose();

                    // Adds a row for BranchNumber 0 with NumClient 0 at index 0, so the all-branch
                    // choice is the first item in the combo.
                    DataRow addrow = BranchDataSet.Tables["Branch"].NewRow();
                    addrow["BranchNumber"] = 0;
                    addrow["BranchName"] = m_strAllBranch;
                    addrow["NumClient"] = 0;
                    BranchDataSet.Tables["Branch"].Rows.InsertAt(addrow, 0);

                    // Bound to the table itself: Mono's combo finds no items through a
                    // "Table.Column" member of a whole DataSet.
                    cbBranchName.ValueMember = "BranchNumber";
                    cbBranchName.DisplayMember = "BranchName";
                    cbBranchName.DataSource = BranchDataSet.Tables["Branch"];

                    // Preselects the user's own branch; the long BranchNumber from myClass is cast
                    // to int for the lookup.
                    cbBranchName.SelectedValue = (int)myClass.BranchNumber;
                }
                catch (Exception error)
                {
                    bStatus = false;
                    strError = error.Message;
                }
            }

            if (bStatus)
            {
                try
                {
                    // TOP 1 with no WHERE returns at most one row, which is used only to learn
                    // column names and types. Approve becomes a BIT that is 0 when the stored
                    // value is NULL and 1 otherwise, so it arrives as Boolean, and ReturnFinish is
                    // cast to BIT for the same reason. The Sell join matches only a sale with the
                    // same number in the same branch.
                    thisCommand.CommandText = "SELECT TOP 1 CAST (CASE WHEN CNCustomer.Approve IS NULL THEN 0 ELSE 1 END AS BIT)" +
                                                               " AS 'Approve'," +

                                                               "CNCustomer.BranchNumber," +

                                                               "RTRIM(Branch.BranchName) AS 'BranchName'," +
                                                                        
                                                               "CNCustomer.ID," +
                                                               "CNCustomer.DocNumber," +
                                                               "CNCustomer.EditCount," +
                                                               "CNCustomer.CustomerNumber," +
                                                               "RTRIM(Customer.Name) AS 'CustomerName'," +
                                                               "RTRIM(CNCustomer.BillNumber) AS 'BillNumber'," +
                                                               "CNCustomer.CNType," +
                                                               "CNCustomer.PriceBV," +
                                                               "CNCustomer.TotalPrice," +
                                                               "CNCustomer.DateTime," +
                                                               "CNCustomer.ReturnType," +
                                                               "CNCustomer.ReturnMoney," +
                                                               "CAST(CNCustomer.ReturnFinish AS BIT) AS 'ReturnFinish'," +
                                                               "CNCustomer.OldPrice," +
                                                               "CNCustomer.NewPrice," +
                                                               "CNCustomer.VatType," +
                                                               "CNCustomer.PriceNV," +
                                                               "CNCustomer.PriceV," +
                                                               "CNCustomer.PercentVat," +                                                               
                                                               
                                                               "CNCustomer.SellNumber," +
                                                               "Sell.DocNumber AS 'SellDocNumber'," +
                                                               "RTRIM(Sell.BillNumber) AS 'SellBillNumber'," +

                                                               "RTRIM(CNCustomer.Comment) AS 'Comment'," +
                                                               "CNCustomer.Status," +
                                                               "RTRIM(COff.Name) AS 'COName'," +
                                                               "CNCustomer.CTime," +
                                                               "RTRIM(UOff.Name) AS 'UOName'," +
                                                               "CNCustomer.UTime " +
                                                               "FROM CNCustomer " +
                                                               "LEFT OUTER JOIN Customer ON CNCustomer.CustomerNumber = Customer.CustomerNumber " +
                                                               "LEFT OUTER JOIN Branch ON CNCustomer.BranchNumber = Branch.BranchNumber " +
                                                               "LEFT OUTER JOIN Officer COff ON CNCustomer.CONumber = COff.OfficerNumber " +
                                                               "LEFT OUTER JOIN Officer UOff ON CNCustomer.UONumber = UOff.OfficerNumber " +
                                                               "LEFT OUTER JOIN Sell ON CNCustomer.SellNumber = Sell.SellNumber " +
                                                               " AND CNCustomer.BranchNumber = Sell.BranchNumber ";
                                   
                    SqlDataAdapter thisDataAdapter = new SqlDataAdapter();
                    thisDataAdapter.SelectCommand = thisCommand;
                    CNCustomerDataSet.Clear();
                    thisDataAdapter.Fill(CNCustomerDataSet, "CNCustomer");
                    thisDataAdapter.Dispose();

                    // Removes the sample row so the grid starts empty but keeps every column the
                    // query defined.
                    CNCustomerDataSet.Tables["CNCustomer"].Rows.Clear();

                    // RetrieveStructure creates the grid columns from the bound table; the format,
                    // caption and hide methods below index those columns by name, so they must run
                    // after it.
                    dtGCNCustomer.SetDataBinding(CNCustomerDataSet, "CNCustomer");
                    dtGCNCustomer.RetrieveStructure();

                    // The saved layout is loaded first, and the format, caption and visibility
                    // settings are applied after it, so they are set last.
                    LoadGridLayoutCNCustomerFromFile();

                    ChangeGridFormatdtGCNCustomer();
                    ChangeColumnCaptiondtGCNCustomer();
                    HideGridColumndtGCNCustomer();

                    dtGCNCustomer.AutoSizeColumns();
                }
                catch (Exception error)
                {
                    bStatus = false;
                    strError = error.Message;
                }
            }

            if (bStatus)
            {
                try
                {
                    // Same one-row schema approach for the receive detail lines; its Sell join
                    // also requires the branch numbers to match.
                    thisCommand.CommandText = "SELECT TOP 1" +
                                                               " CNCustomerReceiveD.SellNumber," +
                                                               "Sell.DocNumber," +
                                                               "RTRIM(Sell.BillNumber) AS 'BillNumber'," +
                                                               "Sell.DateTime," +
                                                               "CNCustomerReceiveD.ReceiveMoney," +
                                                               "CNCustomerReceiveD.Status," +
                                                               "RTRIM(COff.Name) AS 'COName'," +
                                                               "CNCustomerReceiveD.CTime," +
                                                               "RTRIM(UOff.Name) AS 'UOName'," +
                                                               "CNCustomerReceiveD.UTime " +
                                                               "FROM CNCustomerReceiveD " +
                                                               "LEFT OUTER JOIN Sell ON Sell.SellNumber = CNCustomerReceiveD.SellNumber " +
                                                               " AND Sell.BranchNumber = CNCustomerReceiveD.BranchNumber " +
                                                               "LEFT OUTER JOIN Officer COff ON CNCustomerReceiveD.CONumber = COff.OfficerNumber " +
                                                               "LEFT OUTER JOIN Officer UOff ON CNCustomerReceiveD.UONumber = UOff.OfficerNumber ";
                    SqlDataAdapter thisDataAdapter = new SqlDataAdapter();
                    thisDataAdapter.SelectCommand = thisCommand;
                    CNCustomerReceiveDDataSet.Clear();
                    thisDataAdapter.Fill(CNCustomerReceiveDDataSet, "CNCustomerReceiveD");
                    thisDataAdapter.Dispose();

                    // Clears the sample row; the columns stay bound to dtGCNCustomerReceiveD.
                    CNCustomerReceiveDDataSet.Tables["CNCustomerReceiveD"].Rows.Clear();

                    dtGCNCustomerReceiveD.SetDataBinding(CNCustomerReceiveDDataSet, "CNCustomerReceiveD");
                    dtGCNCustomerReceiveD.RetrieveStructure();

                    ChangeGridFormatdtGCNCustomerReceiveD();
                    ChangeColumnCaptiondtGCNCustomerReceiveD();
                    HideGridColumndtGCNCustomerReceiveD();

                    dtGCNCustomerReceiveD.AutoSizeColumns();
                }
                catch (Exception error)
                {
                    bStatus = false;
                    strError = error.Message;
                }
            }

            try
            {
                // This step is not wrapped in the bStatus check, so it runs even after an earlier
                // failure, and its own failure also sets bStatus and strError.
                thisCommand.CommandText = "SELECT TOP 1" +
                                                           " CNCustomerSN.Item," +
                                                           "CNCustomerSN.PN," +
                                                           "RTRIM(CNCustomerSN.SN) AS 'SN'," +
                                                           "CNCustomerSN.ProductColorID," +
                                                           "RTRIM(ProductColor.Name) AS 'ProductColorName' " +
                                                           "FROM CNCustomerSN " +
                                                           "LEFT OUTER JOIN ProductColor ON CNCustomerSN.ProductColorID = ProductColor.ID " +
                                                            " ORDER BY CNCustomerSN.Item ASC, CNCustomerSN.SN ASC";

                SqlDataAdapter thisDataAdapter = new SqlDataAdapter();
                thisDataAdapter.SelectCommand = thisCommand;
                CNCustomerSNDataSet.Clear();
                thisDataAdapter.Fill(CNCustomerSNDataSet, "CNCustomerSN");
                thisDataAdapter.Dispose();

                CNCustomerSNDataSet.Tables["CNCustomerSN"].Rows.Clear();

                // Clone copies tables and columns but no rows, giving dtGSN its own empty table
                // with the same schema.
                SNShowDataSet = CNCustomerSNDataSet.Clone();
                dtGSN.SetDataBinding(SNShowDataSet, "CNCustomerSN");
                dtGSN.RetrieveStructure();

                ChangeGridFormatSN();
                SetColumnColorSN();
                HideGridColumnSN();
                ChangeColumnCaptionSN();

                dtGSN.AutoSizeColumns();
            }
            catch (Exception error)
            {
                bStatus = false;
                strError = error.Message;
            }

            // Permissions and the SELL015 setting are read only when every earlier step succeeded;
            // otherwise all flags keep their false defaults.
            if (bStatus)
            {
                // Reads the SELL015 default property; if the call returns false, iSellWorkingTime
                // keeps its previous value.
                if (myClass.GetDefaultProperty("SELL015", out lValue, out dValue, out strValue))
                {
                    iSellWorkingTime = (int)lValue;
                }
                
                m_bCanEditCancelCNCustomer = myClass.GetAccessLevelAllow("EditCancelCNCustomer");
                m_bCanViewOtherBranchCNCustomer = myClass.GetAccessLevelAllow("ViewOtherBranchCNCustomer");
                m_bCanSellWithoutOpenWorkingTime = myClass.GetAccessLevelAllow("SellWithoutOpenWorkingTime");
                m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
                m_bCanApprove = myClass.GetAccessLevelAllow("CanApprove");

                // Only the Copy menu item is disabled here; the copy-cell and select-all items are
                // not changed in this method.
                if (!m_bCanCopyGridDataToClipboard)
                {
                    ctCopy.Enabled = false;
                }
            
            }

            // Closes the shared connection once the queries are done; the in-memory setup below
            // needs no database access.
            thisConnection.Close();

            // ดูได้อย่างเดียว
            if (m_bCanEditCancelCNCustomer)
            {
                // Edit and Delete are shown together or hidden together, both following the same
                // EditCancelCNCustomer right.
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


            // Without the ViewOtherBranchCNCustomer right, the combo is locked on the branch
            // preselected above.
            if (m_bCanViewOtherBranchCNCustomer)
            {
                cbBranchName.Enabled = true;
            }
            else
            {
                cbBranchName.Enabled = false;
            }

            // Approve is visible and enabled only with the CanApprove right.
            if (m_bCanApprove)
            {
                btApprove.Enabled = true;
                btApprove.Visible = true;
            }
            else
            {
                btApprove.Enabled = false;
                btApprove.Visible = false;
            }


            // Each call adds a new named table to a DataSet, so they must run once per form
            // instance; a second call would fail because a table with that name already exists.
            // Both run even when bStatus is false.
            InitialDataSet();
            InitReportDataSet();

            this.Cursor = Cursors.Default;

            WindowState = FormWindowState.Maximized;

            // Reports the first stored error and closes the form from inside its own Load handler.
            if (!bStatus)
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        ///  please use Esc btn to close this form
        /// </summary>
        /// <param name="msg"> Processes Windows messages.</param>
        /// <param name="keyData">Keys to process</param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Reads the key code from the message's WParam; Escape closes the form and returns
            // true so the key counts as handled, and every other key goes to the base handler.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Builds the Product table (13 columns) and the Expire table (5 columns) in code, binds
        /// their grids and sets the item counters. The table names Product and Expire are the keys
        /// used later by the grid methods and label updates.
        /// </summary>
        private void InitialDataSet()
        {
            DataTable tbProduct = new DataTable("Product");
            ProductDataSet.Tables.Add(tbProduct);

            DataColumn myDataColumn;

            myDataColumn = new DataColumn();
            // Type.GetType with a full System type name returns the same type as typeof, here
            // Int32.
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "Type";
            tbProduct.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "Item";
            tbProduct.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "PN";
            tbProduct.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductCode";
            tbProduct.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Barcode";
            tbProduct.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Name";
            tbProduct.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductColorName";
            tbProduct.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductSizeName";
            tbProduct.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "Number";
            tbProduct.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "LUnit";
            tbProduct.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "Price";
            tbProduct.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "SumPrice";
            tbProduct.Columns.Add(myDataColumn);

            // VatStatus is Boolean, so the grid formatter below leaves it unformatted; it only
            // handles integer, decimal and DateTime columns.
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Boolean");
            myDataColumn.ColumnName = "VatStatus";
            tbProduct.Columns.Add(myDataColumn);

            // Product is bound directly to ProductDataSet, unlike Expire, which is bound through a
            // clone.
            dtGProduct.SetDataBinding(ProductDataSet, "Product");
            dtGProduct.RetrieveStructure();

            ChangeGridFormatProduct();
            SetColumnColorProduct();
            HideGridColumnProduct();
            ChangeColumnCaptionProduct();

            dtGProduct.AutoSizeColumns();
            
            // The table was just created, so the count is 0 here and the label starts at zero
            // items.
            lbNumberItems.Text = ProductDataSet.Tables["Product"].Rows.Count.ToString() + " รายการ";


            DataTable tbExpire = new DataTable("Expire");
            ExpireDataSet.Tables.Add(tbExpire);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "Item";
            tbExpire.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "PN";
            tbExpire.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "Number";
            tbExpire.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.DateTime");
            myDataColumn.ColumnName = "Expire";
            tbExpire.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "LotNumber";
            tbExpire.Columns.Add(myDataColumn);


            // Clone gives the Expire grid its own empty table with the same five columns; rows
            // kept in ExpireDataSet stay off the grid unless they are copied over.
            ExpireShowDataSet = ExpireDataSet.Clone();

            dtGExpire.SetDataBinding(this.ExpireShowDataSet, "Expire");
            dtGExpire.RetrieveStructure();

            ChangeGridFormatExpire();
            SetColumnColorExpire();
            HideGridColumnExpire();
            ChangeColumnCaptionExpire();

            dtGExpire.AutoSizeColumns();

            // Starts at zero because the cloned table carries no rows.
            lbNumberItems4.Text = ExpireShowDataSet.Tables["Expire"].Rows.Count.ToString() + " รายการ";
        }

        /// <summary>
        /// Creates the Report table of 15 columns used as a flat row store for printing. It adds no
        /// rows; LineType is an Int32 that can tell kinds of rows apart. CNPrice is stored as a
        /// String, while TotalPrice and Number are Decimal.
        /// </summary>
        private void InitReportDataSet()
        {
            DataTable tbReport = new DataTable("Report");
            ReportDataSet.Tables.Add(tbReport);
            DataColumn myDataColumn;

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "LineType";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();		
            myDataColumn.DataType = System.Type.GetType("System.DateTime");
            myDataColumn.ColumnName = "DocDate";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();		
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "BranchName";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();	
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "BillNumber";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();	
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Customer";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();		
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "SellBillNumber";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "TotalPrice";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "CNType";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "Status";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "ProductID";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductCode";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Barcode";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ProductName";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "Number";
            tbReport.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "CNPrice";
            tbReport.Columns.Add(myDataColumn);
        }
        #endregion

        #region Product

        /// <summary>
        /// Sets the display format and alignment per column from each column's data type: integers
        /// are right aligned with N0, for example 1234 shown as 1,234. Decimals are right aligned
        /// using the decimal format from myClass, and DateTime columns are centred. String and
        /// Boolean columns are left unchanged, and Product has no DateTime column, so that branch
        /// never matches here.
        /// </summary>
        private void ChangeGridFormatProduct()
        {
            foreach (DataColumn dataCol in ProductDataSet.Tables["Product"].Columns)
            {
                Type type1;
                type1 = dataCol.DataType;
                if (type1 == System.Type.GetType("System.Int16") || type1 == System.Type.GetType("System.Int32") || type1 == System.Type.GetType("System.Int64"))
                {
                    // Indexing the grid column by the table's column name relies on
                    // RetrieveStructure having created a grid column for every table column.
                    dtGProduct.RootTable.Columns[dataCol.ColumnName].FormatString = "N0";
                    dtGProduct.RootTable.Columns[dataCol.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (type1 == System.Type.GetType("System.Decimal"))
                {
                    dtGProduct.RootTable.Columns[dataCol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGProduct.RootTable.Columns[dataCol.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (type1 == System.Type.GetType("System.DateTime"))
                {
                    dtGProduct.RootTable.Columns[dataCol.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGProduct.RootTable.Columns[dataCol.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorProduct()
        {
        }

        /// <summary>
        /// Type is hidden in every case; colour and size are hidden only when the colour-and-size
        /// feature is off.
        /// </summary>
        private void HideGridColumnProduct()
        {

            dtGProduct.RootTable.Columns["Type"].Visible = false;

            if (!myClass.bCanUseProductColorAndSize)
            {
                dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        /// <summary>
        /// Gives captions to 12 of the 13 Product columns; Type keeps its own name because it is
        /// always hidden.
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
            dtGProduct.RootTable.Columns["VatStatus"].Caption = "VAT";
        }

        #endregion

        #region CNCustomer

        /// <summary>
        /// Same type-driven formatting as the product grid, applied to the columns returned by the
        /// CNCustomer sample query. Approve and ReturnFinish arrive as Boolean from their BIT
        /// casts, so they fall through every branch and keep the grid's default display.
        /// </summary>
        private void ChangeGridFormatdtGCNCustomer()
        {
            foreach (DataColumn dataCol in CNCustomerDataSet.Tables["CNCustomer"].Columns)
            {
                Type type1;
                type1 = dataCol.DataType;
                if (type1 == System.Type.GetType("System.Int16") || type1 == System.Type.GetType("System.Int32") || type1 == System.Type.GetType("System.Int64"))
                {
                    dtGCNCustomer.RootTable.Columns[dataCol.ColumnName].FormatString = "N0";
                    dtGCNCustomer.RootTable.Columns[dataCol.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (type1 == System.Type.GetType("System.Decimal"))
                {
                    dtGCNCustomer.RootTable.Columns[dataCol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGCNCustomer.RootTable.Columns[dataCol.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (type1 == System.Type.GetType("System.DateTime"))
                {
                    dtGCNCustomer.RootTable.Columns[dataCol.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGCNCustomer.RootTable.Columns[dataCol.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        #endregion
    }
}
