/*
 * Builds per-officer sales reports of service lines from the Sell and SellD tables. It shows them
 * in a per-service grid, a per-customer grid and two column charts. Load checks access rights,
 * fills the branch list and creates the Daily and Monthly result tables. btSearch_Click queries
 * the distinct row keys, then the detail lines, merges the two sorted results in one forward pass,
 * puts a total row on top and rebuilds the grids through InitGridService and InitGridCustomer.
 * Those builders and the FormattingRow handlers read iReportType, the year range and the view
 * types, so these must be set first. With iMode 1 a caller presets the filters and the search runs
 * on load.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using ZenviTra.Properties;

using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// Report window; a caller must assign myClass before the form loads, because Load and every
    /// search call it for rights, the connection string and number formats.
    /// </summary>
    public class fReportSellServiceBySingleSale : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controls created and wired in InitializeComponent; the month, start-year and end-year
        /// pickers are shown or hidden by cbReportType_SelectedIndexChanged, and the Enter-key
        /// handlers look at that visibility to decide where focus goes next.
        /// </summary>
        private CheckBox cbShowNumber;
        private Button btSearch;
        private DateTimePicker dpEndYear;
        private DateTimePicker dpStartYear;
        private Label lbEndYear;
        private Label lbStartYear;
        private ComboBox cbMonth;
        private Label lbMonth;
        private ComboBox cbReportType;
        private Label label1;
        private ComboBox cbBranchName;
        private ComboBox cbPriceType;
        private TabControl tabControl1;
        private TabPage GridPageProduct;
        private ComboBox cbServiceViewType;
        private Label lbGridDetailService;
        /// <summary>
        /// Public so a caller can read the row count after an automatic search in iMode 1; the text
        /// counts the total row too, because it is taken from the grid's RowCount.
        /// </summary>
        public Label lbNumberItemsService;
        public GridEX dtGService;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        private TabPage GridPageCustomer;
        private ComboBox cbCustomerViewType;
        private Label lbGridDetailCustomer;
        public Label lbNumberItemsCustomer;
        /// <summary>
        /// Customer grid; its FormattingRow handler recognises the total row by a CustomerID of 0
        /// rather than by the name text.
        /// </summary>
        public GridEX dtGCustomer;
        private TabPage GraphUnitsPage;
        private CheckBox cbEnableChartToolbar;
        private Label label4;
        private Dundas.Charting.WinControl.Chart ChartUnits;
        private TabPage GraphPricePage;
        private CheckBox cbEnableChartToolbarPrice;
        private Label label3;
        private Dundas.Charting.WinControl.Chart ChartPrice;
        private Button btCancel;
        private Label label7;
        private Button btOfficer;
        /// <summary>
        /// Public so an iMode 1 caller can put the officer name here before Load copies it into
        /// strOfficerName.
        /// </summary>
        public Label lbOfficerName;
        private Label label5;
        private Label label2;
        /// <summary>
        /// Hidden, disabled text box that ctCopy_Click uses as a relay: grid text is written into
        /// it, selected and copied, which places it on the clipboard.
        /// </summary>
        private TextBox tbCopy;
        private TextBox tbServiceName;
        private Label label6;

        /// <summary>
        /// Shared helper supplying ConnectionString, BranchNumber, GetAccessLevelAllow and the
        /// decimal format strings; nothing here creates it, so it has to be set from outside before
        /// Show.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Passed on unchanged to the officer picker opened by btOfficer_Click.
        /// </summary>
        public long lLoginONumber = 0;

        /// <summary>
        /// Officer whose sales are reported; 0 means none picked yet, and btSearch_Click then stops
        /// with a message and moves focus to the Officer button.
        /// </summary>
        public long lOfficerNumber = 0;
        /// <summary>
        /// Copied into every grid caption and chart title built by a search.
        /// </summary>
        public string strOfficerName = "";

        /// <summary>
        /// Progress bar driven by the merge loops: Maximum is the number of distinct keys, Value
        /// follows the loop index, and it is reset to 0 and hidden after each pass.
        /// </summary>
        public ProgressBar pbPercent;

        /// <summary>
        /// 0 for normal use; 1 makes Load apply iReportTypeIn, iPriceType, iMonth, the two dates
        /// and lBranchNumber and then run the search at once.
        /// </summary>
        public int iMode = 0;

        /// <summary>
        /// Light grey used for cells whose value is zero, so non-zero figures stand out.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        public Color ColorTotalRowFore = Color.Red;

        /// <summary>
        /// Holds the "Service" table of distinct names filled by each query plus the Daily, Monthly
        /// and, after a yearly search, Yearly result tables that the service grid binds to.
        /// </summary>
        public DataSet ServiceDataSet = new DataSet();
        /// <summary>
        /// Same layout as ServiceDataSet but keyed by customer: a "Customer" table of distinct
        /// customers plus the Daily, Monthly and Yearly result tables with an extra CustomerID
        /// column.
        /// </summary>
        public DataSet CustomerDataSet = new DataSet();

        /// <summary>
        /// Scratch dataset; each pass refills its "Temp" table with the detail lines that the merge
        /// loop walks with a cursor.
        /// </summary>
        public DataSet TempDataSet = new DataSet();

        /// <summary>
        /// iMode 1 presets: iReportTypeIn is 1-based (2 selects index 1, Monthly), iMonth is
        /// 1-based, iPriceType is the price combo index, and lBranchNumber 0 selects the first
        /// branch-list entry, which the search treats as no branch filter.
        /// </summary>
        public int iReportTypeIn = 0;
        public int iMonth = 0;
        public long lBranchNumber = 0;
        public int iPriceType = 0;
        public DateTime dtStartYear = DateTime.Now;
        public DateTime dtEndYear = DateTime.Now;

        /// <summary>
        /// Report layout of the last successful search: 0 before any, 1 daily, 2 monthly, 3 yearly;
        /// the view-type handlers skip rebuilding the grids while it is 0.
        /// </summary>
        private int iReportType = 0;
        /// <summary>
        /// Combo index plus one: 1 shows the per-period unit columns, 2 the per-period price
        /// columns; the grid builders and FormattingRow handlers add or style period columns only
        /// for these two values.
        /// </summary>
        private int iServiceViewType = 0;
        private int iCustomerViewType = 0;
        /// <summary>
        /// Year range of the last yearly search, copied from btSearch_Click's locals; the grid
        /// builders and FormattingRow handlers loop over it to name the year columns.
        /// </summary>
        private int iStartYear = 0;
        private int iEndYear = 0;

        /// <summary>
        /// Rights read once in Load; without them the Copy menu item or the branch combo is
        /// disabled.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;
        private bool m_bCanViewOtherBranchReport = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent creates the controls; myClass and any preset fields are assigned
        /// afterwards by the caller, before Load fires.
        /// </summary>
        public fReportSellServiceBySingleSale()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Applies access rights and default selections, builds the branch list and result tables,
        /// maximises the window and, in iMode 1, overrides the defaults and searches straight away.
        /// </summary>
        private void ReportSellServiceBySingleSale_Load(object sender, System.EventArgs e)
        {
            bool bCompleted = true;
            string sErrorMessage = "";

            // Both checks go through myClass, so it must already be set; a null myClass fails
            // here, first thing on load.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");

            // Copying stays possible only through the menu item, so disabling it removes the copy
            // path; Select All Rows stays enabled.
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }

            // Without this right the user stays on the branch GetAllBranch pre-selects, which in
            // iMode 0 is myClass.BranchNumber.
            if (!m_bCanViewOtherBranchReport)
            {
                cbBranchName.Enabled = false;
            }

            if (bCompleted)
            {
                // Setting index 0 raises cbReportType_SelectedIndexChanged, which shows the month
                // and single-year controls for the daily layout.
                cbReportType.SelectedIndex = 0;
                // Index 1 is the Include VAT entry, so searches default to dPrice2 figures.
                cbPriceType.SelectedIndex = 1;
                // Month combo items are "1" to "12" in order, so the index is the month minus one;
                // in month 3 the index is 2 and the combo shows "3".
                cbMonth.SelectedIndex = DateTime.Now.Month - 1;
                // Raises the view-type handlers, which set iServiceViewType and iCustomerViewType
                // to 1 (units) but do not build grids because iReportType is still 0.
                cbServiceViewType.SelectedIndex = 0;
                cbCustomerViewType.SelectedIndex = 0;

                dpStartYear.Value = DateTime.Now;
                dpEndYear.Value = DateTime.Now;

                // Must come after the caller has set iMode and lBranchNumber, because the branch
                // pre-selection depends on them.
                GetAllBranch();
                // Runs once per form; a second call would add a second table named "Daily" to the
                // same DataSet, which the DataSet rejects.
                InitReportDataSet();

                WindowState = FormWindowState.Maximized;

                // The preset values replace the defaults set just above; out-of-range presets,
                // such as iReportTypeIn 0, make the SelectedIndex assignment throw.
                if (iMode == 1)
                {
                    cbReportType.SelectedIndex = iReportTypeIn - 1;
                    cbPriceType.SelectedIndex = iPriceType;
                    cbMonth.SelectedIndex = iMonth - 1;

                    dpStartYear.Value = dtStartYear;
                    dpEndYear.Value = dtEndYear;

                    // In this mode the officer name comes from the public label, which the caller
                    // is expected to fill along with lOfficerNumber.
                    strOfficerName = lbOfficerName.Text;

                    // Runs the search directly with the Load arguments; it uses the same checks,
                    // so a zero lOfficerNumber still ends in the "choose an officer" message.
                    btSearch_Click(sender, e);
                }
            }
            else
            {
                MessageBox.Show(sErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Close();
            }
        }

        /// <summary>
        /// Closes the form when the key message carries the Escape code, whichever control has
        /// focus, and returns true so no control also handles the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)        // ESCAPE key
            {
                Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Fills the branch combo: index 0 is a fixed entry that btSearch_Click reads as "no branch
        /// filter", followed by one "number - name" item per Branch row in number order. Example:
        /// rows (1, "Main") and (3, "North") give items 0, "1 - Main", "3 - North", and branch 3 is
        /// index 2. If no row matches, SelectedIndex stays -1 and the search falls back to
        /// myClass.BranchNumber.
        /// </summary>
        private void GetAllBranch()
        {
            // Insertion position and, after each read, the index the current branch will have in
            // the combo.
            int i = 0;

            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            myConnection.Open();
            myCommand.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader myReader = myCommand.ExecuteReader();

            // Fixed first entry; btSearch_Click only checks its index, 0, and never parses its
            // text.
            cbBranchName.Items.Insert(i, "ทุกสาขา");
            i++;

            while (myReader.Read())
            {
                // The number before the first space is what btSearch_Click later parses back out,
                // so the "number - name" order must stay as it is.
                cbBranchName.Items.Insert(i, myReader.GetInt32(0).ToString() + " - " + myReader.GetString(1).TrimEnd());

                // Normal mode pre-selects the user's own branch, using the number held by myClass.
                if (iMode == 0)
                {
                    if (myReader.GetInt32(0) == myClass.BranchNumber)
                    {
                        cbBranchName.SelectedIndex = i;
                    }
                }
                else
                {
                    // Preset mode: 0 selects the all-branches entry, otherwise the matching
                    // branch; the index-0 selection is repeated on every row, with the same
                    // result.
                    if (lBranchNumber == 0)
                    {
                        cbBranchName.SelectedIndex = 0;
                    }
                    else
                    {
                        if (myReader.GetInt32(0) == lBranchNumber)
                        {
                            cbBranchName.SelectedIndex = i;
                        }
                    }
                }

                i++;
            }

            // Reader and connection are closed only after the loop finishes normally.
            myReader.Close();
            myConnection.Close();
        }

        /// <summary>
        /// Opens the officer picker modally in its selection mode and, on OK, keeps the chosen
        /// number and name for the search and titles; Cancel leaves the previous officer in place.
        /// </summary>
        private void btOfficer_Click(object sender, System.EventArgs e)
        {
            fOfficer myOfficer = new fOfficer();

            myOfficer.iMode = 1;
            myOfficer.WindowState = FormWindowState.Normal;
            myOfficer.lLoginONumber = lLoginONumber;
            myOfficer.myClass = myClass;

            if (myOfficer.ShowDialog() == DialogResult.OK)
            {
                // The picker exposes the number as sOfficerNumber and it is converted here; a
                // non-zero result is what lets the search pass its officer check.
                lOfficerNumber = System.Convert.ToInt32(myOfficer.sOfficerNumber);
                lbOfficerName.Text = myOfficer.sName;
                strOfficerName = myOfficer.sName;
            }

            // Focus returns to the first filter so the Enter-key chain can be followed from there.
            cbReportType.Focus();
        }

        /// <summary>
        /// Enter moves focus from the report type to the branch combo; together the KeyPress
        /// handlers form a loop through the filters in screen order.
        /// </summary>
        private void cbReportType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                cbBranchName.Focus();
            }
        }

        /// <summary>
        /// Enter moves from the branch combo to the price type.
        /// </summary>
        private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                cbPriceType.Focus();
            }
        }

        /// <summary>
        /// Skips the month combo when the monthly or yearly layout has hidden it.
        /// </summary>
        private void cbPriceType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (cbMonth.Visible)
                {
                    cbMonth.Focus();
                }
                else
                {
                    dpStartYear.Focus();
                }
            }
        }

        /// <summary>
        /// Skips hidden pickers; in the daily layout the start-year picker is visible, so focus
        /// normally goes there.
        /// </summary>
        private void cbMonth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (dpStartYear.Visible)
                {
                    dpStartYear.Focus();
                }
                else
                {
                    tbServiceName.Focus();
                }
            }
        }

        /// <summary>
        /// The end-year picker is visible only in the yearly layout; otherwise focus jumps to the
        /// service-name filter.
        /// </summary>
        private void dpStartYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (dpEndYear.Visible)
                {
                    dpEndYear.Focus();
                }
                else
                {
                    tbServiceName.Focus();
                }
            }
        }

        /// <summary>
        /// Last date field; Enter moves on to the service-name filter.
        /// </summary>
        private void dpEndYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                tbServiceName.Focus();
            }
        }

        /// <summary>
        /// Selecting the whole text on entry means typing replaces the old filter instead of
        /// appending to it.
        /// </summary>
        private void tbServiceName_Enter(object sender, System.EventArgs e)
        {
            tbServiceName.SelectAll();
        }

        /// <summary>
        /// Enter from the name filter wraps around to the report type instead of starting a search.
        /// </summary>
        private void tbServiceName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)(Keys.Return))
            {
                cbReportType.Focus();
            }
        }

        /// <summary>
        /// Enter on the chart-label checkbox also wraps back to the report type.
        /// </summary>
        private void cbShowNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                cbReportType.Focus();
            }
        }

        /// <summary>
        /// Shows the inputs each layout reads: daily uses month and one year, monthly one year,
        /// yearly a start and end year; the Enter-key handlers follow these Visible flags.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbReportType.SelectedIndex == 0)
            {
                lbMonth.Visible = true;
                cbMonth.Visible = true;
                // The single-year caption is restored here, because the yearly layout changes it
                // to the start-year wording.
                lbStartYear.Text = "&Year (ปี)";
                lbStartYear.Visible = true;
                dpStartYear.Visible = true;
                lbEndYear.Visible = false;
                dpEndYear.Visible = false;
            }
            else if (cbReportType.SelectedIndex == 1)
            {
                lbMonth.Visible = false;
                cbMonth.Visible = false;
                lbStartYear.Text = "&Year (ปี)";
                lbStartYear.Visible = true;
                dpStartYear.Visible = true;
                lbEndYear.Visible = false;
                dpEndYear.Visible = false;
            }
            else if (cbReportType.SelectedIndex == 2)
            {
                lbMonth.Visible = false;
                cbMonth.Visible = false;
                lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
                lbStartYear.Visible = true;
                dpStartYear.Visible = true;
                lbEndYear.Visible = true;
                dpEndYear.Visible = true;
            }
        }

        /// <summary>
        /// Moves focus to the search button and back to whichever year picker had it, so that
        /// picker finishes any edit in progress before the search reads its Value; focus ends up
        /// where it was.
        /// </summary>
        private void MakeTrueValue()
        {
            if (dpStartYear.Focused)
            {
                btSearch.Focus();
                dpStartYear.Focus();
            }
            else if (dpEndYear.Focused)
            {
                btSearch.Focus();
                dpEndYear.Focus();
            }
        }

        /// <summary>
        /// Shows or hides the units chart's toolbar to match the checkbox; the setting is kept
        /// across searches because searches replace only series and titles.
        /// </summary>
        private void cbEnableChartToolbar_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbEnableChartToolbar.Checked)
            {
                ChartUnits.UI.Toolbar.Enabled = true;
            }
            else
            {
                ChartUnits.UI.Toolbar.Enabled = false;
            }
        }

        /// <summary>
        /// Same toggle for the price chart's toolbar.
        /// </summary>
        private void cbEnableChartToolbarPrice_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbEnableChartToolbarPrice.Checked)
            {
                ChartPrice.UI.Toolbar.Enabled = true;
            }
            else
            {
                ChartPrice.UI.Toolbar.Enabled = false;
            }
        }

        /// <summary>
        /// Creates the fixed result tables. Service tables hold ServiceName, TotalUnit, TotalPrice
        /// and then an "N:Unit" and "N:Price" pair per period: 31 days for Daily (65 columns) and
        /// 12 months for Monthly (27). Customer tables put CustomerID before the name, so 66 and
        /// 28. Yearly tables are built in btSearch_Click because their column count depends on the
        /// chosen range.
        /// </summary>
        private void InitReportDataSet()
        {
            DataTable myTable = new DataTable("Daily");
            ServiceDataSet.Tables.Add(myTable);

            DataColumn myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.String");
            myColumn.ColumnName = "ServiceName";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Decimal");
            myColumn.ColumnName = "TotalUnit";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Decimal");
            myColumn.ColumnName = "TotalPrice";
            myTable.Columns.Add(myColumn);

            // Day columns are named by number, "1:Unit" to "31:Unit"; the merge loops, grid
            // builders and row formatters all build these keys from the same integer, so the name
            // pattern must not change in one place only.
            for (int i = 1; i <= 31; i++)
            {
                myColumn = new DataColumn();
                myColumn.DataType = System.Type.GetType("System.Decimal");
                myColumn.ColumnName = i.ToString() + ":Unit";
                myTable.Columns.Add(myColumn);

                myColumn = new DataColumn();
                myColumn.DataType = System.Type.GetType("System.Decimal");
                myColumn.ColumnName = i.ToString() + ":Price";
                myTable.Columns.Add(myColumn);
            }

            myTable = new DataTable("Monthly");
            ServiceDataSet.Tables.Add(myTable);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.String");
            myColumn.ColumnName = "ServiceName";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Decimal");
            myColumn.ColumnName = "TotalUnit";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Decimal");
            myColumn.ColumnName = "TotalPrice";
            myTable.Columns.Add(myColumn);

            // Month columns use the same "N:Unit"/"N:Price" naming with N from 1 to 12.
            for (int i = 1; i <= 12; i++)
            {
                myColumn = new DataColumn();
                myColumn.DataType = System.Type.GetType("System.Decimal");
                myColumn.ColumnName = i.ToString() + ":Unit";
                myTable.Columns.Add(myColumn);

                myColumn = new DataColumn();
                myColumn.DataType = System.Type.GetType("System.Decimal");
                myColumn.ColumnName = i.ToString() + ":Price";
                myTable.Columns.Add(myColumn);
            }

            // Customer tables mirror the service tables but start with an Int32 CustomerID, which
            // ChangeGridFormatCustomer formats as N0 and dtGCustomer_FormattingRow uses to find
            // the total row.
            myTable = new DataTable("Daily");
            CustomerDataSet.Tables.Add(myTable);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Int32");
            myColumn.ColumnName = "CustomerID";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.String");
            myColumn.ColumnName = "CustomerName";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Decimal");
            myColumn.ColumnName = "TotalUnit";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Decimal");
            myColumn.ColumnName = "TotalPrice";
            myTable.Columns.Add(myColumn);

            for (int i = 1; i <= 31; i++)
            {
                myColumn = new DataColumn();
                myColumn.DataType = System.Type.GetType("System.Decimal");
                myColumn.ColumnName = i.ToString() + ":Unit";
                myTable.Columns.Add(myColumn);

                myColumn = new DataColumn();
                myColumn.DataType = System.Type.GetType("System.Decimal");
                myColumn.ColumnName = i.ToString() + ":Price";
                myTable.Columns.Add(myColumn);
            }

            // Monthly customer table; its first four columns are the fixed part that a yearly
            // rebuild keeps.
            myTable = new DataTable("Monthly");
            CustomerDataSet.Tables.Add(myTable);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Int32");
            myColumn.ColumnName = "CustomerID";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.String");
            myColumn.ColumnName = "CustomerName";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Decimal");
            myColumn.ColumnName = "TotalUnit";
            myTable.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Decimal");
            myColumn.ColumnName = "TotalPrice";
            myTable.Columns.Add(myColumn);

            for (int i = 1; i <= 12; i++)
            {
                myColumn = new DataColumn();
                myColumn.DataType = System.Type.GetType("System.Decimal");
                myColumn.ColumnName = i.ToString() + ":Unit";
                myTable.Columns.Add(myColumn);

                myColumn = new DataColumn();
                myColumn.DataType = System.Type.GetType("System.Decimal");
                myColumn.ColumnName = i.ToString() + ":Price";
                myTable.Columns.Add(myColumn);
            }
        }

        /// <summary>
        /// Runs a report. After the officer check it clears the charts and resolves the branch,
        /// then, for the chosen layout, makes a service pass followed by a customer pass. Each pass
        /// fills a key table and TempDataSet, merges them into the result table, inserts a total
        /// row at index 0 and rebuilds the grid; only the service pass fills the charts. A failing
        /// step sets bCompleted and sErrorMessage, later steps are skipped, and the message is
        /// shown at the end.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataAdapter myDA;
            DataRow[] dtRows = null;

            string sBranch = "";
            // Local branch filter: 0 means no filter. It hides the public lBranchNumber field,
            // which only GetAllBranch reads for pre-selection.
            long lBranchNumber = 0;
            bool bCompleted = true;
            string sErrorMessage = "";
            // These locals hide the fields of the same names; only the yearly branch copies its
            // range back to the fields for the grid builders.
            int iMonth = 0;
            int iYear = 0;
            int iStartYear = 0;
            int iEndYear = 0;
            int j = 0;

            string sData = "";
            // Per-line price work values: dPrice1 ends as the line amount under the Exclude VAT
            // choice and dPrice2 under Include VAT; the rest feed the dTaxPercent factor described
            // in the merge loop.
            decimal dUnit = 0;
            decimal dPrice = 0;
            decimal dPrice1 = 0;
            decimal dPrice2 = 0;
            DataRow dtRow = null;
            decimal dTotalUnit = 0;
            decimal dTotalPrice = 0;
            int iDay = 0;
            decimal dSumUnit = 0;
            decimal dSumPrice = 0;
            bool bRun = true;

            long lCustomerID = 0;
            string sCustomerName = "";

            decimal dCost = 0;
            decimal dCostBV = 0;
            decimal dTaxPercent = 0;
            decimal dTotal = 0;
            decimal dTotalBV = 0;
            decimal dStateVatBaseLine = 0;
            decimal dVatPercentRead = 0;

            this.Cursor = Cursors.WaitCursor;

            // Must run before any picker Value is read below, so a year being typed is taken into
            // account.
            MakeTrueValue();

            // One open connection serves every query of the search through the same command
            // object; it is closed near the end of the method.
            myConnection.Open();

            // Added once and kept on the reused command for every query; it is referenced only
            // when the filter text is not empty. Wrapping in % makes it a substring match, so
            // "wash" matches any line text containing "wash".
            myCommand.Parameters.AddWithValue("@ServiceName", "%" + tbServiceName.Text + "%");

            if (bCompleted)
            {
                // No officer chosen: the search stops before any query and focus goes to the
                // Officer button.
                if (lOfficerNumber == 0)
                {
                    bCompleted = false;
                    sErrorMessage = "กรุณาเลือก Officer ก่อนกดปุ่ม Search !";
                    btOfficer.Focus();
                }
            }

            if (bCompleted)
            {
                try
                {
                    // Removing all series, including the designer's "Default" one, leaves both
                    // charts empty if a later step fails; the service pass adds fresh series on
                    // success.
                    ChartUnits.Series.Clear();
                    ChartPrice.Series.Clear();
                }
                catch (Exception err)
                {
                    bCompleted = false;
                    sErrorMessage = err.Message;
                }
            }

            if (bCompleted)
            {
                lBranchNumber = 0;

                // Branch choice: index -1 (nothing selected) falls back to the user's branch,
                // index 0 leaves 0 for all branches, and any other item is parsed for its leading
                // number.
                if (cbBranchName.SelectedIndex < 0)
                {
                    lBranchNumber = myClass.BranchNumber;
                }
                else if (cbBranchName.SelectedIndex != 0)
                {
                    j = 0;
                    sBranch = "";

                    // Keeps the text before the first space. Example: "12 - Downtown" has its
                    // first space at j = 2, so Remove(2, 13 - 2) leaves "12" and the branch is 12.
                    while (j < cbBranchName.Text.Length)
                    {
                        if (cbBranchName.Text[j] == ' ')
                        {
                            sBranch = cbBranchName.Text.Remove(j, cbBranchName.Text.Length - j);
                            // Setting j to the length makes the loop end after this first space,
                            // so later spaces in the branch name are ignored.
                            j = cbBranchName.Text.Length;
                        }
                        j++;
                    }

                    lBranchNumber = System.Convert.ToInt32(sBranch);
                }

                // ********** ReportType.Daily **********
                // ********** ReportType.Daily **********
                // ********** ReportType.Daily **********
                if (cbReportType.SelectedIndex == 0)
                {
                    // Length 32 so a day number from 1 to 31 can index the array directly; slot 0
                    // is never used. These hold the per-day column totals for the total row and
                    // the charts.
                    decimal[] dUnitTotalDaily = new decimal[32];
                    decimal[] dPriceTotalDaily = new decimal[32];

                    // Set before InitGridService runs so it builds day columns and binds to the
                    // Daily table.
                    iReportType = 1;
                    ServiceDataSet.Tables["Daily"].Rows.Clear();

                    // The month combo text is a plain number from "1" to "12", so it converts
                    // straight to the month used in the SQL.
                    iMonth = System.Convert.ToInt32(cbMonth.Text);
                    iYear = dpStartYear.Value.Year;

                    // Index 0 means Exclude VAT; any other index uses the Include VAT wording,
                    // matching the dPrice1/dPrice2 choice made later.
                    if (cbPriceType.SelectedIndex == 0)
                    {
                        lbGridDetailService.Text = "Report Sell Service By Service By Sale [ " + strOfficerName + " ] Exclude VAT (EV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
                        lbGridDetailCustomer.Text = "Report Sell Service By Customer By Sale [ " + strOfficerName + " ] Exclude VAT (EV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
                    }
                    else
                    {
                        lbGridDetailService.Text = "Report Sell Service By Service By Sale [ " + strOfficerName + " ] Include VAT (IV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
                        lbGridDetailCustomer.Text = "Report Sell Service By Customer By Sale [ " + strOfficerName + " ] Include VAT (IV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
                    }

                    // Sums and day totals restart at zero for the service pass; the customer pass
                    // resets them again before reuse.
                    dSumUnit = 0;
                    dSumPrice = 0;

                    for (int i = 1; i <= 31; i++)
                    {
                        dUnitTotalDaily[i] = 0;
                        dPriceTotalDaily[i] = 0;
                    }

                    // Key query: distinct trimmed service texts of this officer's lines in the
                    // chosen month and year with SellD.Type 2 and a null Sell.Status, sorted by
                    // name. It has the same filters as the detail query below, so each detail row
                    // belongs to some key.
                    myCommand.CommandText = "";
                    myCommand.CommandText = myCommand.CommandText + "SELECT DISTINCT RTRIM(SellD.LineText) AS 'ServiceName'";
                    myCommand.CommandText = myCommand.CommandText + " FROM SellD LEFT OUTER JOIN Sell ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber";
                    myCommand.CommandText = myCommand.CommandText + " WHERE ";
                    myCommand.CommandText = myCommand.CommandText + " SellD.Type = 2 AND MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";
                    myCommand.CommandText = myCommand.CommandText + " AND Sell.OfficerNumber = " + lOfficerNumber.ToString();

                    if (tbServiceName.Text != "")
                    {
                        // Placeholder for the %text% parameter added at the top, so the typed text
                        // is not pasted into the SQL.
                        myCommand.CommandText = myCommand.CommandText + " AND SellD.LineText LIKE @ServiceName";
                    }

                    // A branch number of 0 means no branch condition, which covers every branch.
                    if (lBranchNumber > 0)
                    {
                        myCommand.CommandText = myCommand.CommandText + " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                    }

                    // Sorting by ServiceName here, in the detail query and in the Select below is
                    // what lets the merge walk both lists together.
                    myCommand.CommandText += " ORDER BY ServiceName ASC ";

                    try
                    {
                        myDA = new SqlDataAdapter();
                        myDA.SelectCommand = myCommand;
                        // Clear removes the rows of every table in the dataset, including Daily,
                        // while keeping the schemas; Fill then creates or refills the "Service"
                        // table.
                        ServiceDataSet.Clear();
                        myDA.Fill(ServiceDataSet, "Service");
                        myDA.Dispose();
                    }
                    catch (Exception err)
                    {
                        bCompleted = false;
                        sErrorMessage = err.Message;
                    }

                    if (bCompleted)
                    {
                        myCommand.CommandText = "";
                        // Detail query with the same filters: one row per sale line carrying its
                        // day of month, quantity, unit price and the sale-level VAT and total
                        // fields, sorted by the same service name.
                        myCommand.CommandText = myCommand.CommandText + "SELECT RTRIM(SellD.LineText) AS 'ServiceName',DAY(Sell.DateTime) AS 'DayRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType";
                        myCommand.CommandText = myCommand.CommandText + " FROM SellD LEFT OUTER JOIN Sell ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber";
                        myCommand.CommandText = myCommand.CommandText + " WHERE ";
                        myCommand.CommandText = myCommand.CommandText + " SellD.Type = 2 AND MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";
                        myCommand.CommandText = myCommand.CommandText + " AND Sell.OfficerNumber = " + lOfficerNumber.ToString();

                        if (tbServiceName.Text != "")
                        {
                            myCommand.CommandText = myCommand.CommandText + " AND SellD.LineText LIKE @ServiceName";
                        }

                        if (lBranchNumber > 0)
                        {
                            myCommand.CommandText = myCommand.CommandText + " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                        }

                        myCommand.CommandText += " ORDER BY ServiceName ASC ";

                        try
                        {
                            myDA = new SqlDataAdapter();
                            myDA.SelectCommand = myCommand;
                            TempDataSet.Clear();
                            myDA.Fill(TempDataSet, "Temp");
                            myDA.Dispose();
                        }
                        catch (Exception err)
                        {
                            bCompleted = false;
                            sErrorMessage = err.Message;
                        }
                    }

                    if (bCompleted)
                    {
                        // Re-sorts the keys in memory; rows with an equal name come out as one
                        // group, which the merge's group-by-name step depends on.
                        dtRows = ServiceDataSet.Tables["Service"].Select("", "ServiceName ASC");

                        pbPercent.Maximum = dtRows.Length;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        pbPercent.Visible = true;

                        // Single cursor into the detail rows for the whole pass. It only moves
                        // forward, so each detail row is counted once, for the key it matches when
                        // reached.
                        j = 0;

                        for (int i = 0; i < dtRows.Length; i++)
                        {
                            // Once every detail row has been consumed, the loop stops and any
                            // remaining keys are not added to the Daily table.
                            if (j >= TempDataSet.Tables["Temp"].Rows.Count)
                            {
                                break;
                            }

                            // Progress shows the index of the key being processed; with 10 keys
                            // the bar tops out at 9 before being reset.
                            pbPercent.Value = i;

                            sData = System.Convert.ToString(dtRows[i]["ServiceName"]).TrimEnd();

                            dtRow = ServiceDataSet.Tables["Daily"].NewRow();

                            dtRow["ServiceName"] = sData;

                            // Zero-fills every day so days without sales show 0, not an empty
                            // value, and the adds and FormattingRow conversions work on numbers.
                            for (int k = 1; k <= 31; k++)
                            {
                                dtRow[k.ToString() + ":Unit"] = 0;
                                dtRow[k.ToString() + ":Price"] = 0;
                            }

                            dTotalUnit = 0;
                            dTotalPrice = 0;

                            bRun = true;
                            // Consumes the run of consecutive detail rows whose trimmed name
                            // equals this key, ignoring case, and stops at the first row of the
                            // next name without advancing past it.
                            while (j < TempDataSet.Tables["Temp"].Rows.Count && bRun == true)
                            {
                                if (String.Compare(sData, System.Convert.ToString(TempDataSet.Tables["Temp"].Rows[j]["ServiceName"]).TrimEnd(), true) == 0)
                                {
                                    iDay = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["DayRead"]);

                                    dUnit = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Number"]);
                                    dPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Price"]);
                                    // Sale-level fields come from the Sell row joined to each
                                    // line; PercentVat is the VAT rate in percent and VatType
                                    // picks which price formula applies below.
                                    dVatPercentRead = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["PercentVat"]);
                                    dTotal = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Money"]);
                                    dTotalBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["PriceBV"]);
                                    dCost = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["TotalPrice"]);
                                    dStateVatBaseLine = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["VatType"]);

                                    // dCostBV is the part of Money the factor is based on: Money
                                    // minus PriceBV when VatType is 0, otherwise Money minus
                                    // TotalPrice.
                                    if (dStateVatBaseLine == 0)
                                    {
                                        dCostBV = dTotal - dTotalBV;
                                    }
                                    else
                                    {
                                        dCostBV = dTotal - dCost;
                                    }

                                    // dTaxPercent is dCostBV as a percent of Money. Example: Money
                                    // 1000 and PriceBV 900 give 100 * 100 / 1000 = 10. Money 0
                                    // forces 100, which makes both prices below zero while the
                                    // units still count.
                                    if (dTotal != 0)
                                    {
                                        dTaxPercent = (new decimal(100) * dCostBV) / dTotal;
                                    }
                                    else
                                    {
                                        dTaxPercent = (new decimal(100));
                                    }

                                    // VatType 0 treats Price as net: Price 200 with factor 10
                                    // gives 200 * 0.9 = 180 for the excluding figure, and 180 *
                                    // 1.07 = 192.6 with PercentVat 7 for the including one.
                                    // Otherwise Price is gross: 107 with factor 0 stays 107
                                    // including VAT, and 107 / 1.07 = 100 excluding it.
                                    if (dStateVatBaseLine == 0)
                                    {
                                        dPrice *= (100 - dTaxPercent) / 100;
                                        dPrice2 = dPrice * ((100 + dVatPercentRead) / 100);
                                    }
                                    else
                                    {
                                        dPrice2 = dPrice * ((100 - dTaxPercent) / 100);
                                        dPrice /= ((100 + dVatPercentRead) / 100);
                                        dPrice *= (100 - dTaxPercent) / 100;
                                    }

                                    // Line amounts are unit price times quantity: 2 units at 180
                                    // and 192.6 give 360 and 385.2.
                                    dPrice1 = dUnit * dPrice;
                                    // Round-trips through myClass's format string to round each
                                    // line before summing; with a two-place format, 385.2049
                                    // becomes 385.20. Totals therefore add up the rounded line
                                    // values.
                                    dPrice1 = System.Convert.ToDecimal(dPrice1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    dPrice2 = dUnit * dPrice2;
                                    dPrice2 = System.Convert.ToDecimal(dPrice2.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // Adds to the day cell, since several lines of one service can
                                    // fall on the same day.
                                    dtRow[iDay.ToString() + ":Unit"] = dUnit + System.Convert.ToDecimal(dtRow[iDay.ToString() + ":Unit"]);
                                    dTotalUnit += dUnit;
                                    // Day totals across all services, used later for the total
                                    // row's day columns and the chart points.
                                    dUnitTotalDaily[iDay] += dUnit;

                                    // Index 0 (Exclude VAT) accumulates dPrice1; otherwise
                                    // dPrice2. Row totals, day cells and day totals all use the
                                    // same choice.
                                    if (cbPriceType.SelectedIndex == 0)
                                    {
                                        dtRow[iDay.ToString() + ":Price"] = dPrice1 + System.Convert.ToDecimal(dtRow[iDay.ToString() + ":Price"]);
                                        dTotalPrice += dPrice1;
                                        dPriceTotalDaily[iDay] += dPrice1;
                                    }
                                    else
                                    {
                                        dtRow[iDay.ToString() + ":Price"] = dPrice2 + System.Convert.ToDecimal(dtRow[iDay.ToString() + ":Price"]);
                                        dTotalPrice += dPrice2;
                                        dPriceTotalDaily[iDay] += dPrice2;
                                    }

                                    // The cursor advances only on a match; a mismatch leaves the
                                    // row for the next key.
                                    j++;
                                }
                                else
                                {
                                    bRun = false;
                                }
                            }

                            // Row totals over all days, also added to the grand sums shown in the
                            // total row and in the chart series names.
                            dtRow["TotalUnit"] = dTotalUnit;
                            dtRow["TotalPrice"] = dTotalPrice;

                            dSumUnit += dTotalUnit;
                            dSumPrice += dTotalPrice;

                            ServiceDataSet.Tables["Daily"].Rows.Add(dtRow);
                        }
                    }

                    // The bar is hidden whether or not the pass succeeded.
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;

                    if (bCompleted)
                    {
                        // Total row: the name's leading space is kept by
                        // dtGService_FormattingRow's TrimEnd, and that handler colours the row by
                        // matching this exact text.
                        dtRow = ServiceDataSet.Tables["Daily"].NewRow();

                        dtRow["ServiceName"] = " Total (รวมทั้งสิ้น)";
                        dtRow["TotalUnit"] = dSumUnit;
                        dtRow["TotalPrice"] = dSumPrice;

                        // Titles are replaced on each search; the axis titles are set again here
                        // because the charts are shared by all three layouts.
                        ChartUnits.Titles.Clear();
                        ChartUnits.Titles.Add("Report Sell Service Units by Single Sale [ " + strOfficerName + " ]  Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
                        ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

                        ChartPrice.Titles.Clear();
                        if (cbPriceType.SelectedIndex == 0)
                        {
                            ChartPrice.Titles.Add("Report Sell Service Price by Single Sale [ " + strOfficerName + " ]  Exclude VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
                        }
                        else
                        {
                            ChartPrice.Titles.Add("Report Sell Service Price by Single Sale [ " + strOfficerName + " ]  Include VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
                        }
                        ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

                        // Series names carry the grand totals, e.g. "Units (1,234.50)" if the
                        // comma format has two places. sBranch is reused here as the price series
                        // name.
                        sData = "Units (" + dSumUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        sBranch = "Price (" + dSumPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

                        // Series are added and then looked up by the same name, so both names must
                        // be set before these calls.
                        ChartUnits.Series.Add(sData);
                        ChartPrice.Series.Add(sBranch);

                        ChartUnits.Series[sData].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                        ChartPrice.Series[sBranch].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

                        // Value labels only when the checkbox is ticked; the new series otherwise
                        // show bars without numbers.
                        if (cbShowNumber.Checked)
                        {
                            ChartUnits.Series[sData].ShowLabelAsValue = true;
                            ChartUnits.Series[sData].SmartLabels.Enabled = true;

                            ChartPrice.Series[sBranch].ShowLabelAsValue = true;
                            ChartPrice.Series[sBranch].SmartLabels.Enabled = true;
                        }

                        // Writes the day totals into the total row and adds one chart point per
                        // day, 1 to 31, including days with zero; points go through the same
                        // rounding as the lines.
                        for (int i = 1; i <= 31; i++)
                        {
                            dtRow[i.ToString() + ":Unit"] = dUnitTotalDaily[i];
                            dtRow[i.ToString() + ":Price"] = dPriceTotalDaily[i];

                            ChartUnits.Series[sData].Points.AddXY(i.ToString(), System.Convert.ToDecimal(dUnitTotalDaily[i].ToString(myClass.GetDecimalPlacesFormatString())));
                            ChartPrice.Series[sBranch].Points.AddXY(i.ToString(), System.Convert.ToDecimal(dPriceTotalDaily[i].ToString(myClass.GetDecimalPlacesFormatString())));
                        }

                        // Index 0 puts the total row before the data rows in the table.
                        ServiceDataSet.Tables["Daily"].Rows.InsertAt(dtRow, 0);

                        // Recalculates the chart areas after the new series and points have been
                        // added.
                        ChartUnits.ChartAreas["Default"].ReCalc();
                        ChartPrice.ChartAreas["Default"].ReCalc();

                        // Builds columns and binding from iReportType and iServiceViewType, so it
                        // must run after both the rows and iReportType are in place.
                        InitGridService();

                        // RowCount includes the total row, so 5 services show as 6.
                        lbNumberItemsService.Text = dtGService.RowCount.ToString() + " รายการ";
                    }

                    // ********** Customer **********
                    // ********** Customer **********
                    // ********** Customer **********

                    dSumUnit = 0;
                    // Customer pass: reuses the day arrays and grand sums, so they are zeroed
                    // first; this pass does not touch the charts.
                    dSumPrice = 0;

                    for (int i = 1; i <= 31; i++)
                    {
                        dUnitTotalDaily[i] = 0;
                        dPriceTotalDaily[i] = 0;
                    }

                    myCommand.CommandText = "";
                    // Distinct customers of the matching lines with their trimmed name from the
                    // Customer table, under the same officer, date, status, line-type, name and
                    // branch filters as the service pass.
                    myCommand.CommandText = myCommand.CommandText + "SELECT DISTINCT Sell.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName'";
                    myCommand.CommandText = myCommand.CommandText + " FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber";
                    myCommand.CommandText = myCommand.CommandText + " LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber";
                    myCommand.CommandText = myCommand.CommandText + " WHERE ";
                    myCommand.CommandText = myCommand.CommandText + " SellD.Type = 2 AND MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";
                    myCommand.CommandText = myCommand.CommandText + " AND Sell.OfficerNumber = " + lOfficerNumber.ToString();

                    if (tbServiceName.Text != "")
                    {
                        myCommand.CommandText = myCommand.CommandText + " AND SellD.LineText LIKE @ServiceName";
                    }

                    if (lBranchNumber > 0)
                    {
                        myCommand.CommandText = myCommand.CommandText + " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                    }

                    myCommand.CommandText += " ORDER BY CustomerName ASC ";

                    try
                    {
                        myDA = new SqlDataAdapter();
                        myDA.SelectCommand = myCommand;
                        // Clears all CustomerDataSet tables, including Daily, before the
                        // "Customer" key table is refilled.
                        CustomerDataSet.Clear();
                        myDA.Fill(CustomerDataSet, "Customer");
                        myDA.Dispose();
                    }
                    catch (Exception err)
                    {
                        bCompleted = false;
                        sErrorMessage = err.Message;
                    }

                    if (bCompleted)
                    {
                        myCommand.CommandText = "";
                        // Customer detail rows with the same filters, sorted by customer number,
                        // not by name.
                        myCommand.CommandText = myCommand.CommandText + "SELECT Sell.CustomerNumber,DAY(Sell.DateTime) AS 'DayRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType";
                        myCommand.CommandText = myCommand.CommandText + " FROM Sell LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber";
                        myCommand.CommandText = myCommand.CommandText + " WHERE ";
                        myCommand.CommandText = myCommand.CommandText + " SellD.Type = 2 AND MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";
                        myCommand.CommandText = myCommand.CommandText + " AND Sell.OfficerNumber = " + lOfficerNumber.ToString();

                        if (tbServiceName.Text != "")
                        {
                            myCommand.CommandText = myCommand.CommandText + " AND SellD.LineText LIKE @ServiceName";
                        }

                        if (lBranchNumber > 0)
                        {
                            myCommand.CommandText = myCommand.CommandText + " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                        }

                        myCommand.CommandText += " ORDER BY Sell.CustomerNumber ASC ";

                        try
                        {
                            myDA = new SqlDataAdapter();
                            myDA.SelectCommand = myCommand;
                            TempDataSet.Clear();
                            myDA.Fill(TempDataSet, "Temp");
                            myDA.Dispose();
                        }
                        catch (Exception err)
                        {
                            bCompleted = false;
                            sErrorMessage = err.Message;
                        }
                    }

                    if (bCompleted)
                    {
                        // Keys are re-sorted by CustomerNumber, not the name order of the key
                        // query, because the merge walks the detail rows in customer-number order.
                        dtRows = CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");

                        pbPercent.Maximum = dtRows.Length;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        pbPercent.Visible = true;

                        j = 0;

                        for (int i = 0; i < dtRows.Length; i++)
                        {
                            if (j >= TempDataSet.Tables["Temp"].Rows.Count)
                            {
                                break;
                            }

                            pbPercent.Value = i;

                            // The number is both the merge key and the CustomerID shown in the
                            // grid.
                            lCustomerID = System.Convert.ToInt32(dtRows[i]["CustomerNumber"]);
                            sCustomerName = System.Convert.ToString(dtRows[i]["CustomerName"]).TrimEnd();

                            dtRow = CustomerDataSet.Tables["Daily"].NewRow();

                            dtRow["CustomerID"] = lCustomerID;
                            dtRow["CustomerName"] = sCustomerName;

                            for (int k = 1; k <= 31; k++)
                            {
                                dtRow[k.ToString() + ":Unit"] = 0;
                                dtRow[k.ToString() + ":Price"] = 0;
                            }

                            dTotalUnit = 0;
                            dTotalPrice = 0;

                            bRun = true;
                            while (j < TempDataSet.Tables["Temp"].Rows.Count && bRun == true)
                            {
                                // Consumes detail rows while their customer number equals this
                                // key; the first different number ends this customer's run.
                                if (lCustomerID == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["CustomerNumber"]))
                                {
                                    // Same line pricing as the service pass; only the grouping key
                                    // differs, so a change to the formula has to be made in every
                                    // copy.
                                    iDay = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["DayRead"]);

                                    dUnit = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Number"]);
                                    dPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Price"]);
                                    dVatPercentRead = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["PercentVat"]);
                                    dTotal = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Money"]);
                                    dTotalBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["PriceBV"]);
                                    dCost = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["TotalPrice"]);
                                    dStateVatBaseLine = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["VatType"]);

                                    if (dStateVatBaseLine == 0)
                                    {
                                        dCostBV = dTotal - dTotalBV;
                                    }
                                    else
                                    {
                                        dCostBV = dTotal - dCost;
                                    }

                                    if (dTotal != 0)
                                    {
                                        dTaxPercent = (new decimal(100) * dCostBV) / dTotal;
                                    }
                                    else
                                    {
                                        dTaxPercent = (new decimal(100));
                                    }

                                    if (dStateVatBaseLine == 0)
                                    {
                                        dPrice *= (100 - dTaxPercent) / 100;
                                        dPrice2 = dPrice * ((100 + dVatPercentRead) / 100);
                                    }
                                    else
                                    {
                                        dPrice2 = dPrice * ((100 - dTaxPercent) / 100);
                                        dPrice /= ((100 + dVatPercentRead) / 100);
                                        dPrice *= (100 - dTaxPercent) / 100;
                                    }

                                    dPrice1 = dUnit * dPrice;
                                    dPrice1 = System.Convert.ToDecimal(dPrice1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    dPrice2 = dUnit * dPrice2;
                                    dPrice2 = System.Convert.ToDecimal(dPrice2.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // Per-day accumulation for this customer; the day totals here
                                    // cover all customers, so they equal the service pass totals
                                    // when both passes consume every detail row.
                                    dtRow[iDay.ToString() + ":Unit"] = dUnit + System.Convert.ToDecimal(dtRow[iDay.ToString() + ":Unit"]);
                                    dTotalUnit += dUnit;
                                    dUnitTotalDaily[iDay] += dUnit;

                                    if (cbPriceType.SelectedIndex == 0)
                                    {
                                        dtRow[iDay.ToString() + ":Price"] = dPrice1 + System.Convert.ToDecimal(dtRow[iDay.ToString() + ":Price"]);
                                        dTotalPrice += dPrice1;
                                        dPriceTotalDaily[iDay] += dPrice1;
                                    }
                                    else
                                    {
                                        dtRow[iDay.ToString() + ":Price"] = dPrice2 + System.Convert.ToDecimal(dtRow[iDay.ToString() + ":Price"]);
                                        dTotalPrice += dPrice2;
                                        dPriceTotalDaily[iDay] += dPrice2;
                                    }

                                    j++;
                                }
                                else
                                {
                                    bRun = false;
                                }
                            }

                            dtRow["TotalUnit"] = dTotalUnit;
                            dtRow["TotalPrice"] = dTotalPrice;

                            dSumUnit += dTotalUnit;
                            dSumPrice += dTotalPrice;

                            CustomerDataSet.Tables["Daily"].Rows.Add(dtRow);
                        }
                    }

                    pbPercent.Value = 0;
                    pbPercent.Visible = false;

                    if (bCompleted)
                    {
                        dtRow = CustomerDataSet.Tables["Daily"].NewRow();

                        // A CustomerID of 0 is how dtGCustomer_FormattingRow identifies the total
                        // row.
                        dtRow["CustomerID"] = 0;
                        dtRow["CustomerName"] = " Total (รวมทั้งสิ้น)";
                        dtRow["TotalUnit"] = dSumUnit;
                        dtRow["TotalPrice"] = dSumPrice;

                        for (int i = 1; i <= 31; i++)
                        {
                            dtRow[i.ToString() + ":Unit"] = dUnitTotalDaily[i];
                            dtRow[i.ToString() + ":Price"] = dPriceTotalDaily[i];
                        }

                        // The total row goes first; the grid then sorts by CustomerName, where the
                        // total's leading-space name is compared like any other.
                        CustomerDataSet.Tables["Daily"].Rows.InsertAt(dtRow, 0);

                        // Rebuilds the customer grid for the daily layout from iReportType and
                        // iCustomerViewType.
                        InitGridCustomer();

                        lbNumberItemsCustomer.Text = dtGCustomer.RowCount.ToString() + " รายการ";
                    }
                }
                // ********** ReportType.Daily **********
                // ********** ReportType.Daily **********
                // ********** ReportType.Daily **********

                // ********** ReportType.Monthly **********
                // ********** ReportType.Monthly **********
                // ********** ReportType.Monthly **********
                else if (cbReportType.SelectedIndex == 1)
                {
                    // Length 13 so month numbers from 1 to 12 index directly; slot 0 stays unused.
                    int iMonthRead = 0;
                    decimal[] dUnitTotalMonthly = new decimal[13];
                    decimal[] dPriceTotalMonthly = new decimal[13];

                    // Monthly layout: grids bind to the Monthly tables and show twelve month
                    // columns.
                    iReportType = 2;
                    ServiceDataSet.Tables["Monthly"].Rows.Clear();

                    // Only the year is read; the month combo is hidden in this layout and ignored.
                    iYear = dpStartYear.Value.Year;

                    if (cbPriceType.SelectedIndex == 0)
                    {
                        lbGridDetailService.Text = "Report Sell Service By Service By Sale [ " + strOfficerName + " ]  Exclude VAT (EV) Monthly [ " + iYear.ToString() + " ]";
                        lbGridDetailCustomer.Text = "Report Sell Service By Customer By Sale [ " + strOfficerName + " ]  Exclude VAT (EV) Monthly [ " + iYear.ToString() + " ]";
                    }
                    else
                    {
                        lbGridDetailService.Text = "Report Sell Service By Service By Sale [ " + strOfficerName + " ]  Include VAT (IV) Monthly [ " + iYear.ToString() + " ]";
                        lbGridDetailCustomer.Text = "Report Sell Service By Customer By Sale [ " + strOfficerName + " ]  Include VAT (IV) Monthly [ " + iYear.ToString() + " ]";
                    }

                    dSumUnit = 0;
                    dSumPrice = 0;

                    for (int i = 1; i <= 12; i++)
                    {
                        dUnitTotalMonthly[i] = 0;
                        dPriceTotalMonthly[i] = 0;
                    }

                    myCommand.CommandText = "";
                    myCommand.CommandText = myCommand.CommandText + "SELECT DISTINCT RTRIM(SellD.LineText) AS 'ServiceName'";
                    myCommand.CommandText = myCommand.CommandText + " FROM SellD LEFT OUTER JOIN Sell ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber";
                    myCommand.CommandText = myCommand.CommandText + " WHERE ";
                    // Whole-year filter: no MONTH condition, otherwise the same filters as the
                    // daily key query.
                    myCommand.CommandText = myCommand.CommandText + " SellD.Type = 2 AND YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";
                    myCommand.CommandText = myCommand.CommandText + " AND Sell.OfficerNumber = " + lOfficerNumber.ToString();

                    if (tbServiceName.Text != "")
                    {
                        myCommand.CommandText = myCommand.CommandText + " AND SellD.LineText LIKE @ServiceName";
                    }

                    if (lBranchNumber > 0)
                    {
                        myCommand.CommandText = myCommand.CommandText + " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                    }

                    myCommand.CommandText += " ORDER BY ServiceName ASC ";

                    try
                    {
                        myDA = new SqlDataAdapter();
                        myDA.SelectCommand = myCommand;
                        ServiceDataSet.Clear();
                        myDA.Fill(ServiceDataSet, "Service");
                        myDA.Dispose();
                    }
                    catch (Exception err)
                    {
                        bCompleted = false;
                        sErrorMessage = err.Message;
                    }

                    if (bCompleted)
                    {
                        myCommand.CommandText = "";
                        // MONTH(Sell.DateTime) names the column a line goes into, e.g. month 3
                        // goes into "3:Unit" and "3:Price".
                        myCommand.CommandText = myCommand.CommandText + "SELECT RTRIM(SellD.LineText) AS 'ServiceName',MONTH(Sell.DateTime) AS 'MonthRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType";
                        myCommand.CommandText = myCommand.CommandText + " FROM SellD LEFT OUTER JOIN Sell ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber";
                        myCommand.CommandText = myCommand.CommandText + " WHERE ";
                        myCommand.CommandText = myCommand.CommandText + " SellD.Type = 2 AND YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";
                        myCommand.CommandText = myCommand.CommandText + " AND Sell.OfficerNumber = " + lOfficerNumber.ToString();

                        if (tbServiceName.Text != "")
                        {
                            myCommand.CommandText = myCommand.CommandText + " AND SellD.LineText LIKE @ServiceName";
                        }

                        if (lBranchNumber > 0)
                        {
                            myCommand.CommandText = myCommand.CommandText + " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                        }

                        myCommand.CommandText += " ORDER BY ServiceName ASC ";

                        try
                        {
                            myDA = new SqlDataAdapter();
                            myDA.SelectCommand = myCommand;
                            TempDataSet.Clear();
                            myDA.Fill(TempDataSet, "Temp");
                            myDA.Dispose();
                        }
                        catch (Exception err)
                        {
                            bCompleted = false;
                            sErrorMessage = err.Message;
                        }
                    }

                    if (bCompleted)
                    {
                        // The in-memory order must match the detail query's ServiceName order for
                        // the forward merge to line up.
                        dtRows = ServiceDataSet.Tables["Service"].Select("", "ServiceName ASC");

                        pbPercent.Maximum = dtRows.Length;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        pbPercent.Visible = true;

                        j = 0;

                        for (int i = 0; i < dtRows.Length; i++)
                        {
                            if (j >= TempDataSet.Tables["Temp"].Rows.Count)
                            {
                                break;
                            }

                            pbPercent.Value = i;

                            sData = System.Convert.ToString(dtRows[i]["ServiceName"]).TrimEnd();

                            dtRow = ServiceDataSet.Tables["Monthly"].NewRow();

                            dtRow["ServiceName"] = sData;

                            // Zero-fills the twelve month pairs so months without sales hold 0.
                            for (int k = 1; k <= 12; k++)
                            {
                                dtRow[k.ToString() + ":Unit"] = 0;
                                dtRow[k.ToString() + ":Price"] = 0;
                            }

                            dTotalUnit = 0;
                            dTotalPrice = 0;

                            bRun = true;
                            while (j < TempDataSet.Tables["Temp"].Rows.Count && bRun == true)
                            {
                                // Matching ignores case and trailing spaces, the same rule as in
                                // the daily pass.
                                if (String.Compare(sData, System.Convert.ToString(TempDataSet.Tables["Temp"].Rows[j]["ServiceName"]).TrimEnd(), true) == 0)
                                {
                                    iMonthRead = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["MonthRead"]);

                                    dUnit = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Number"]);
                                    dPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Price"]);
                                    dVatPercentRead = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["PercentVat"]);
                                    dTotal = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Money"]);
                                    dTotalBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["PriceBV"]);
                                    dCost = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["TotalPrice"]);
                                    dStateVatBaseLine = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["VatType"]);

                                    // Price factor as in the daily pass: for VatType 0, Money 500
                                    // and PriceBV 450 give dCostBV 50 and dTaxPercent 10.
                                    if (dStateVatBaseLine == 0)
                                    {
                                        dCostBV = dTotal - dTotalBV;
                                    }
                                    else
                                    {
                                        dCostBV = dTotal - dCost;
                                    }

                                    if (dTotal != 0)
                                    {
                                        dTaxPercent = (new decimal(100) * dCostBV) / dTotal;
                                    }
                                    else
                                    {
                                        dTaxPercent = (new decimal(100));
                                    }

                                    if (dStateVatBaseLine == 0)
                                    {
                                        dPrice *= (100 - dTaxPercent) / 100;
                                        dPrice2 = dPrice * ((100 + dVatPercentRead) / 100);
                                    }
                                    else
                                    {
                                        dPrice2 = dPrice * ((100 - dTaxPercent) / 100);
                                        dPrice /= ((100 + dVatPercentRead) / 100);
                                        dPrice *= (100 - dTaxPercent) / 100;
                                    }

                                    dPrice1 = dUnit * dPrice;
                                    dPrice1 = System.Convert.ToDecimal(dPrice1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    dPrice2 = dUnit * dPrice2;
                                    dPrice2 = System.Convert.ToDecimal(dPrice2.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // Month cells accumulate, since many lines share a month.
                                    dtRow[iMonthRead.ToString() + ":Unit"] = dUnit + System.Convert.ToDecimal(dtRow[iMonthRead.ToString() + ":Unit"]);
                                    dTotalUnit += dUnit;
                                    dUnitTotalMonthly[iMonthRead] += dUnit;

                                    if (cbPriceType.SelectedIndex == 0)
                                    {
                                        dtRow[iMonthRead.ToString() + ":Price"] = dPrice1 + System.Convert.ToDecimal(dtRow[iMonthRead.ToString() + ":Price"]);
                                        dTotalPrice += dPrice1;
                                        dPriceTotalMonthly[iMonthRead] += dPrice1;
                                    }
                                    else
                                    {
                                        dtRow[iMonthRead.ToString() + ":Price"] = dPrice2 + System.Convert.ToDecimal(dtRow[iMonthRead.ToString() + ":Price"]);
                                        dTotalPrice += dPrice2;
                                        dPriceTotalMonthly[iMonthRead] += dPrice2;
                                    }

                                    j++;
                                }
                                else
                                {
                                    bRun = false;
                                }
                            }

                            dtRow["TotalUnit"] = dTotalUnit;
                            dtRow["TotalPrice"] = dTotalPrice;

                            dSumUnit += dTotalUnit;
                            dSumPrice += dTotalPrice;

                            // Each service key that had detail rows becomes one row of the Monthly
                            // table.
                            ServiceDataSet.Tables["Monthly"].Rows.Add(dtRow);
                        }
                    }

                    pbPercent.Value = 0;
                    pbPercent.Visible = false;

                    if (bCompleted)
                    {
                        dtRow = ServiceDataSet.Tables["Monthly"].NewRow();

                        dtRow["ServiceName"] = " Total (รวมทั้งสิ้น)";
                        dtRow["TotalUnit"] = dSumUnit;
                        dtRow["TotalPrice"] = dSumPrice;

                        ChartUnits.Titles.Clear();
                        // Monthly chart title carries only the year.
                        ChartUnits.Titles.Add("Report Sell Service Units by Single Sale [ " + strOfficerName + " ]  Monthly [ " + iYear.ToString() + " ]");
                        ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

                        ChartPrice.Titles.Clear();
                        if (cbPriceType.SelectedIndex == 0)
                        {
                            ChartPrice.Titles.Add("Report Sell Service Price by Single Sale [ " + strOfficerName + " ]  Exclude VAT Monthly [ " + iYear.ToString() + " ]");
                        }
                        else
                        {
                            ChartPrice.Titles.Add("Report Sell Service Price by Single Sale [ " + strOfficerName + " ]  Include VAT Monthly [ " + iYear.ToString() + " ]");
                        }
                        ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

                        // Series names again embed the yearly grand totals in myClass's comma
                        // format.
                        sData = "Units (" + dSumUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        sBranch = "Price (" + dSumPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

                        ChartUnits.Series.Add(sData);
                        ChartPrice.Series.Add(sBranch);

                        ChartUnits.Series[sData].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                        ChartPrice.Series[sBranch].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

                        if (cbShowNumber.Checked)
                        {
                            ChartUnits.Series[sData].ShowLabelAsValue = true;
                            ChartUnits.Series[sData].SmartLabels.Enabled = true;

                            ChartPrice.Series[sBranch].ShowLabelAsValue = true;
                            ChartPrice.Series[sBranch].SmartLabels.Enabled = true;
                        }

                        // Twelve chart points labelled "1" to "12", one per month, zero months
                        // included.
                        for (int i = 1; i <= 12; i++)
                        {
                            dtRow[i.ToString() + ":Unit"] = dUnitTotalMonthly[i];
                            dtRow[i.ToString() + ":Price"] = dPriceTotalMonthly[i];

                            ChartUnits.Series[sData].Points.AddXY(i.ToString(), System.Convert.ToDecimal(dUnitTotalMonthly[i].ToString(myClass.GetDecimalPlacesFormatString())));
                            ChartPrice.Series[sBranch].Points.AddXY(i.ToString(), System.Convert.ToDecimal(dPriceTotalMonthly[i].ToString(myClass.GetDecimalPlacesFormatString())));
                        }

                        // Total row first, as in the other layouts.
                        ServiceDataSet.Tables["Monthly"].Rows.InsertAt(dtRow, 0);

                        ChartUnits.ChartAreas["Default"].ReCalc();
                        ChartPrice.ChartAreas["Default"].ReCalc();

                        InitGridService();

                        lbNumberItemsService.Text = dtGService.RowCount.ToString() + " รายการ";
                    }

                    // ********** Customer **********
                    // ********** Customer **********
                    // ********** Customer **********

                    dSumUnit = 0;
                    // Customer monthly pass: month totals and grand sums start again from zero.
                    dSumPrice = 0;

                    for (int i = 1; i <= 12; i++)
                    {
                        dUnitTotalMonthly[i] = 0;
                        dPriceTotalMonthly[i] = 0;
                    }

                    myCommand.CommandText = "";
                    // Same distinct-customer query as the daily one, restricted to the year only.
                    myCommand.CommandText = myCommand.CommandText + "SELECT DISTINCT Sell.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName'";
                    myCommand.CommandText = myCommand.CommandText + " FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber";
                    myCommand.CommandText = myCommand.CommandText + " LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber";
                    myCommand.CommandText = myCommand.CommandText + " WHERE ";
                    myCommand.CommandText = myCommand.CommandText + " SellD.Type = 2 AND YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";
                    myCommand.CommandText = myCommand.CommandText + " AND Sell.OfficerNumber = " + lOfficerNumber.ToString();

                    if (tbServiceName.Text != "")
                    {
                        myCommand.CommandText = myCommand.CommandText + " AND SellD.LineText LIKE @ServiceName";
                    }

                    if (lBranchNumber > 0)
                    {
                        myCommand.CommandText = myCommand.CommandText + " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                    }

                    myCommand.CommandText += " ORDER BY CustomerName ASC ";

                    try
                    {
                        myDA = new SqlDataAdapter();
                        myDA.SelectCommand = myCommand;
                        CustomerDataSet.Clear();
                        myDA.Fill(CustomerDataSet, "Customer");
                        myDA.Dispose();
                    }
                    catch (Exception err)
                    {
                        bCompleted = false;
                        sErrorMessage = err.Message;
                    }

                    if (bCompleted)
                    {
                        myCommand.CommandText = "";
                        // Detail rows with MonthRead, ordered by customer number to match the key
                        // sort below.
                        myCommand.CommandText = myCommand.CommandText + "SELECT Sell.CustomerNumber,MONTH(Sell.DateTime) AS 'MonthRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType";
                        myCommand.CommandText = myCommand.CommandText + " FROM Sell LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber";
                        myCommand.CommandText = myCommand.CommandText + " WHERE ";
                        myCommand.CommandText = myCommand.CommandText + " SellD.Type = 2 AND YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";
                        myCommand.CommandText = myCommand.CommandText + " AND Sell.OfficerNumber = " + lOfficerNumber.ToString();

                        if (tbServiceName.Text != "")
                        {
                            myCommand.CommandText = myCommand.CommandText + " AND SellD.LineText LIKE @ServiceName";
                        }

                        if (lBranchNumber > 0)
                        {
                            myCommand.CommandText = myCommand.CommandText + " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                        }

                        myCommand.CommandText += " ORDER BY Sell.CustomerNumber ASC ";

                        try
                        {
                            myDA = new SqlDataAdapter();
                            myDA.SelectCommand = myCommand;
                            TempDataSet.Clear();
                            myDA.Fill(TempDataSet, "Temp");
                            myDA.Dispose();
                        }
                        catch (Exception err)
                        {
                            bCompleted = false;
                            sErrorMessage = err.Message;
                        }
                    }

                    if (bCompleted)
                    {
                        // Numeric key order, matching the detail query's ORDER BY
                        // Sell.CustomerNumber.
                        dtRows = CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");

                        pbPercent.Maximum = dtRows.Length;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        pbPercent.Visible = true;

                        j = 0;

                        for (int i = 0; i < dtRows.Length; i++)
                        {
                            if (j >= TempDataSet.Tables["Temp"].Rows.Count)
                            {
                                break;
                            }

                            pbPercent.Value = i;

                            lCustomerID = System.Convert.ToInt32(dtRows[i]["CustomerNumber"]);
                            sCustomerName = System.Convert.ToString(dtRows[i]["CustomerName"]).TrimEnd();

                            dtRow = CustomerDataSet.Tables["Monthly"].NewRow();

                            dtRow["CustomerID"] = lCustomerID;
                            dtRow["CustomerName"] = sCustomerName;

                            for (int k = 1; k <= 12; k++)
                            {
                                dtRow[k.ToString() + ":Unit"] = 0;
                                dtRow[k.ToString() + ":Price"] = 0;
                            }

                            dTotalUnit = 0;
                            dTotalPrice = 0;

                            bRun = true;
                            while (j < TempDataSet.Tables["Temp"].Rows.Count && bRun == true)
                            {
                                // A run ends at the first row with a different customer number.
                                if (lCustomerID == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["CustomerNumber"]))
                                {
                                    iMonthRead = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["MonthRead"]);

                                    dUnit = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Number"]);
                                    dPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Price"]);
                                    dVatPercentRead = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["PercentVat"]);
                                    dTotal = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Money"]);
                                    dTotalBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["PriceBV"]);
                                    dCost = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["TotalPrice"]);
                                    dStateVatBaseLine = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["VatType"]);

                                    if (dStateVatBaseLine == 0)
                                    {
                                        dCostBV = dTotal - dTotalBV;
                                    }
                                    else
                                    {
                                        dCostBV = dTotal - dCost;
                                    }

                                    if (dTotal != 0)
                                    {
                                        dTaxPercent = (new decimal(100) * dCostBV) / dTotal;
                                    }
                                    else
                                    {
                                        dTaxPercent = (new decimal(100));
                                    }

                                    if (dStateVatBaseLine == 0)
                                    {
                                        dPrice *= (100 - dTaxPercent) / 100;
                                        dPrice2 = dPrice * ((100 + dVatPercentRead) / 100);
                                    }
                                    else
                                    {
                                        dPrice2 = dPrice * ((100 - dTaxPercent) / 100);
                                        dPrice /= ((100 + dVatPercentRead) / 100);
                                        dPrice *= (100 - dTaxPercent) / 100;
                                    }

                                    dPrice1 = dUnit * dPrice;
                                    dPrice1 = System.Convert.ToDecimal(dPrice1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    dPrice2 = dUnit * dPrice2;
                                    dPrice2 = System.Convert.ToDecimal(dPrice2.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // The month number read from SQL picks the column; values 1 to
                                    // 12 all exist in the Monthly table.
                                    dtRow[iMonthRead.ToString() + ":Unit"] = dUnit + System.Convert.ToDecimal(dtRow[iMonthRead.ToString() + ":Unit"]);
                                    dTotalUnit += dUnit;
                                    dUnitTotalMonthly[iMonthRead] += dUnit;

                                    if (cbPriceType.SelectedIndex == 0)
                                    {
                                        dtRow[iMonthRead.ToString() + ":Price"] = dPrice1 + System.Convert.ToDecimal(dtRow[iMonthRead.ToString() + ":Price"]);
                                        dTotalPrice += dPrice1;
                                        dPriceTotalMonthly[iMonthRead] += dPrice1;
                                    }
                                    else
                                    {
                                        dtRow[iMonthRead.ToString() + ":Price"] = dPrice2 + System.Convert.ToDecimal(dtRow[iMonthRead.ToString() + ":Price"]);
                                        dTotalPrice += dPrice2;
                                        dPriceTotalMonthly[iMonthRead] += dPrice2;
                                    }

                                    j++;
                                }
                                else
                                {
                                    bRun = false;
                                }
                            }

                            dtRow["TotalUnit"] = dTotalUnit;
                            dtRow["TotalPrice"] = dTotalPrice;

                            dSumUnit += dTotalUnit;
                            dSumPrice += dTotalPrice;

                            CustomerDataSet.Tables["Monthly"].Rows.Add(dtRow);
                        }
                    }

                    pbPercent.Value = 0;
                    pbPercent.Visible = false;

                    if (bCompleted)
                    {
                        dtRow = CustomerDataSet.Tables["Monthly"].NewRow();

                        // CustomerID 0 again marks the total row for formatting.
                        dtRow["CustomerID"] = 0;
                        dtRow["CustomerName"] = " Total (รวมทั้งสิ้น)";
                        dtRow["TotalUnit"] = dSumUnit;
                        dtRow["TotalPrice"] = dSumPrice;

                        for (int i = 1; i <= 12; i++)
                        {
                            dtRow[i.ToString() + ":Unit"] = dUnitTotalMonthly[i];
                            dtRow[i.ToString() + ":Price"] = dPriceTotalMonthly[i];
                        }

                        CustomerDataSet.Tables["Monthly"].Rows.InsertAt(dtRow, 0);

                        // Rebuilds the customer grid with month columns for the current view type.
                        InitGridCustomer();

                        lbNumberItemsCustomer.Text = dtGCustomer.RowCount.ToString() + " รายการ";
                    }
                }
                // ********** ReportType.Monthly **********
                // ********** ReportType.Monthly **********
                // ********** ReportType.Monthly **********

                // ********** ReportType.Yearly **********
                // ********** ReportType.Yearly **********
                // ********** ReportType.Yearly **********
                else if (cbReportType.SelectedIndex == 2)
                {
                    // Yearly layout builds its tables here because the number of year columns
                    // depends on the chosen range.
                    int iYearRead = 0;
                    DataTable myTable = null;
                    DataColumn myColumn = null;

                    iStartYear = dpStartYear.Value.Year;
                    iEndYear = dpEndYear.Value.Year;

                    // The end year must be strictly later than the start year; equal years fall to
                    // the error message at the bottom of this branch.
                    if (iEndYear > iStartYear)
                    {
                        // Copied to the fields so InitGridService, InitGridCustomer and the
                        // FormattingRow handlers loop over the same years.
                        this.iStartYear = iStartYear;
                        this.iEndYear = iEndYear;
                        // One slot per year plus one: with End - Start = 2 the arrays have 4
                        // slots, and year Start + k uses slot k.
                        decimal[] dUnitTotalYearly = new decimal[iEndYear - iStartYear + 2];
                        decimal[] dPriceTotalYearly = new decimal[iEndYear - iStartYear + 2];

                        iReportType = 3;

                        // Reuses an existing Yearly table by clearing its rows and dropping every
                        // column after the first three, then adding pairs for the new range.
                        if (ServiceDataSet.Tables["Yearly"] != null)
                        {
                            ServiceDataSet.Tables["Yearly"].Rows.Clear();
                            // Removing from the last column down keeps the lower indices still to
                            // visit unchanged.
                            for (int i = ServiceDataSet.Tables["Yearly"].Columns.Count - 1; i >= 3; i--)
                            {
                                ServiceDataSet.Tables["Yearly"].Columns.Remove(ServiceDataSet.Tables["Yearly"].Columns[i].ColumnName);
                            }

                            for (int k = iStartYear; k <= iEndYear; k++)
                            {
                                myColumn = new DataColumn();
                                myColumn.DataType = System.Type.GetType("System.Decimal");
                                myColumn.ColumnName = k.ToString() + ":Unit";
                                ServiceDataSet.Tables["Yearly"].Columns.Add(myColumn);

                                myColumn = new DataColumn();
                                myColumn.DataType = System.Type.GetType("System.Decimal");
                                myColumn.ColumnName = k.ToString() + ":Price";
                                ServiceDataSet.Tables["Yearly"].Columns.Add(myColumn);
                            }
                        }
                        else
                        {
                            // First yearly search: create the table with the same fixed columns as
                            // Daily and Monthly plus one pair per year.
                            myTable = new DataTable("Yearly");
                            ServiceDataSet.Tables.Add(myTable);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.String");
                            myColumn.ColumnName = "ServiceName";
                            myTable.Columns.Add(myColumn);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = "TotalUnit";
                            myTable.Columns.Add(myColumn);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = "TotalPrice";
                            myTable.Columns.Add(myColumn);

                            for (int k = iStartYear; k <= iEndYear; k++)
                            {
                                myColumn = new DataColumn();
                                myColumn.DataType = System.Type.GetType("System.Decimal");
                                myColumn.ColumnName = k.ToString() + ":Unit";
                                myTable.Columns.Add(myColumn);

                                myColumn = new DataColumn();
                                myColumn.DataType = System.Type.GetType("System.Decimal");
                                myColumn.ColumnName = k.ToString() + ":Price";
                                myTable.Columns.Add(myColumn);
                            }
                        }

                        // Customer Yearly table keeps four fixed columns, since CustomerID comes
                        // before the name.
                        if (CustomerDataSet.Tables["Yearly"] != null)
                        {
                            CustomerDataSet.Tables["Yearly"].Rows.Clear();
                            for (int i = CustomerDataSet.Tables["Yearly"].Columns.Count - 1; i >= 4; i--)
                            {
                                CustomerDataSet.Tables["Yearly"].Columns.Remove(CustomerDataSet.Tables["Yearly"].Columns[i].ColumnName);
                            }

                            for (int k = iStartYear; k <= iEndYear; k++)
                            {
                                myColumn = new DataColumn();
                                myColumn.DataType = System.Type.GetType("System.Decimal");
                                myColumn.ColumnName = k.ToString() + ":Unit";
                                CustomerDataSet.Tables["Yearly"].Columns.Add(myColumn);

                                myColumn = new DataColumn();
                                myColumn.DataType = System.Type.GetType("System.Decimal");
                                myColumn.ColumnName = k.ToString() + ":Price";
                                CustomerDataSet.Tables["Yearly"].Columns.Add(myColumn);
                            }
                        }
                        else
                        {
                            myTable = new DataTable("Yearly");
                            CustomerDataSet.Tables.Add(myTable);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Int32");
                            myColumn.ColumnName = "CustomerID";
                            myTable.Columns.Add(myColumn);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.String");
                            myColumn.ColumnName = "CustomerName";
                            myTable.Columns.Add(myColumn);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = "TotalUnit";
                            myTable.Columns.Add(myColumn);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = "TotalPrice";
                            myTable.Columns.Add(myColumn);

                            for (int k = iStartYear; k <= iEndYear; k++)
                            {
                                myColumn = new DataColumn();
                                myColumn.DataType = System.Type.GetType("System.Decimal");
                                myColumn.ColumnName = k.ToString() + ":Unit";
                                myTable.Columns.Add(myColumn);

                                myColumn = new DataColumn();
                                myColumn.DataType = System.Type.GetType("System.Decimal");
                                myColumn.ColumnName = k.ToString() + ":Price";
                                myTable.Columns.Add(myColumn);
                            }
                        }

                        // Captions show the year range, e.g. "[ Start - End ]" for the chosen
                        // pickers.
                        if (cbPriceType.SelectedIndex == 0)
                        {
                            lbGridDetailService.Text = "Report Sell Service By Service By Sale [ " + strOfficerName + " ]  Exclude VAT (EV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
                            lbGridDetailCustomer.Text = "Report Sell Service By Customer By Sale [ " + strOfficerName + " ]  Exclude VAT (EV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
                        }
                        else
                        {
                            lbGridDetailService.Text = "Report Sell Service By Service By Sale [ " + strOfficerName + " ]  Include VAT (IV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
                            lbGridDetailCustomer.Text = "Report Sell Service By Customer By Sale [ " + strOfficerName + " ]  Include VAT (IV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
                        }

                        dSumUnit = 0;
                        dSumPrice = 0;

                        // Clears slots 0 to End - Start.
                        for (int i = iStartYear; i <= iEndYear; i++)
                        {
                            dUnitTotalYearly[i - iStartYear] = 0;
                            dPriceTotalYearly[i - iStartYear] = 0;
                        }

                        myCommand.CommandText = "";
                        myCommand.CommandText = myCommand.CommandText + "SELECT DISTINCT RTRIM(SellD.LineText) AS 'ServiceName'";
                        myCommand.CommandText = myCommand.CommandText + " FROM SellD LEFT OUTER JOIN Sell ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber";
                        myCommand.CommandText = myCommand.CommandText + " WHERE ";
                        // Inclusive year range on both ends.
                        myCommand.CommandText = myCommand.CommandText + " SellD.Type = 2 AND YEAR(Sell.DateTime) >= " + iStartYear.ToString() + " AND YEAR(Sell.DateTime) <= " + iEndYear.ToString() + " AND Sell.Status IS NULL ";
                        myCommand.CommandText = myCommand.CommandText + " AND Sell.OfficerNumber = " + lOfficerNumber.ToString();

                        if (tbServiceName.Text != "")
                        {
                            myCommand.CommandText = myCommand.CommandText + " AND SellD.LineText LIKE @ServiceName";
                        }

                        if (lBranchNumber > 0)
                        {
                            myCommand.CommandText = myCommand.CommandText + " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                        }

                        myCommand.CommandText += " ORDER BY ServiceName ASC ";

                        try
                        {
                            myDA = new SqlDataAdapter();
                            myDA.SelectCommand = myCommand;
                            ServiceDataSet.Clear();
                            myDA.Fill(ServiceDataSet, "Service");
                            myDA.Dispose();
                        }
                        catch (Exception err)
                        {
                            bCompleted = false;
                            sErrorMessage = err.Message;
                        }

                        if (bCompleted)
                        {
                            myCommand.CommandText = "";
                            // YEAR(Sell.DateTime) picks the year column; the range filter
                            // guarantees it lies between the start and end years, so both the
                            // column and the array slot exist.
                            myCommand.CommandText = myCommand.CommandText + "SELECT RTRIM(SellD.LineText) AS 'ServiceName',YEAR(Sell.DateTime) AS 'YearRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType";
                            myCommand.CommandText = myCommand.CommandText + " FROM SellD LEFT OUTER JOIN Sell ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber";
                            myCommand.CommandText = myCommand.CommandText + " WHERE ";
                            myCommand.CommandText = myCommand.CommandText + " SellD.Type = 2 AND YEAR(Sell.DateTime) >= " + iStartYear.ToString() + " AND YEAR(Sell.DateTime) <= " + iEndYear.ToString() + " AND Sell.Status IS NULL ";
                            myCommand.CommandText = myCommand.CommandText + " AND Sell.OfficerNumber = " + lOfficerNumber.ToString();

                            if (tbServiceName.Text != "")
                            {
                                myCommand.CommandText = myCommand.CommandText + " AND SellD.LineText LIKE @ServiceName";
                            }

                            if (lBranchNumber > 0)
                            {
                                myCommand.CommandText = myCommand.CommandText + " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                            }

                            myCommand.CommandText += " ORDER BY ServiceName ASC ";

                            try
                            {
                                myDA = new SqlDataAdapter();
                                myDA.SelectCommand = myCommand;
                                TempDataSet.Clear();
                                myDA.Fill(TempDataSet, "Temp");
                                myDA.Dispose();
                            }
                            catch (Exception err)
                            {
                                bCompleted = false;
                                sErrorMessage = err.Message;
                            }
                        }

                        if (bCompleted)
                        {
                            dtRows = ServiceDataSet.Tables["Service"].Select("", "ServiceName ASC");

                            pbPercent.Maximum = dtRows.Length;
                            pbPercent.Minimum = 0;
                            pbPercent.Value = 0;
                            pbPercent.Visible = true;

                            j = 0;

                            for (int i = 0; i < dtRows.Length; i++)
                            {
                                if (j >= TempDataSet.Tables["Temp"].Rows.Count)
                                {
                                    break;
                                }

                                pbPercent.Value = i;

                                sData = System.Convert.ToString(dtRows[i]["ServiceName"]).TrimEnd();

                                dtRow = ServiceDataSet.Tables["Yearly"].NewRow();

                                dtRow["ServiceName"] = sData;

                                // Zero-fills every year pair of the row.
                                for (int k = iStartYear; k <= iEndYear; k++)
                                {
                                    dtRow[k.ToString() + ":Unit"] = 0;
                                    dtRow[k.ToString() + ":Price"] = 0;
                                }

                                dTotalUnit = 0;
                                dTotalPrice = 0;

                                bRun = true;
                                while (j < TempDataSet.Tables["Temp"].Rows.Count && bRun == true)
                                {
                                    if (String.Compare(sData, System.Convert.ToString(TempDataSet.Tables["Temp"].Rows[j]["ServiceName"]).TrimEnd(), true) == 0)
                                    {
                                        iYearRead = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["YearRead"]);

                                        dUnit = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Number"]);
                                        dPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Price"]);
                                        dVatPercentRead = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["PercentVat"]);
                                        dTotal = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Money"]);
                                        dTotalBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["PriceBV"]);
                                        dCost = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["TotalPrice"]);
                                        dStateVatBaseLine = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["VatType"]);

                                        if (dStateVatBaseLine == 0)
                                        {
                                            dCostBV = dTotal - dTotalBV;
                                        }
                                        else
                                        {
                                            dCostBV = dTotal - dCost;
                                        }

                                        if (dTotal != 0)
                                        {
                                            dTaxPercent = (new decimal(100) * dCostBV) / dTotal;
                                        }
                                        else
                                        {
                                            dTaxPercent = (new decimal(100));
                                        }

                                        if (dStateVatBaseLine == 0)
                                        {
                                            dPrice *= (100 - dTaxPercent) / 100;
                                            dPrice2 = dPrice * ((100 + dVatPercentRead) / 100);
                                        }
                                        else
                                        {
                                            dPrice2 = dPrice * ((100 - dTaxPercent) / 100);
                                            dPrice /= ((100 + dVatPercentRead) / 100);
                                            dPrice *= (100 - dTaxPercent) / 100;
                                        }

                                        dPrice1 = dUnit * dPrice;
                                        dPrice1 = System.Convert.ToDecimal(dPrice1.ToString(myClass.GetDecimalPlacesFormatString()));

                                        dPrice2 = dUnit * dPrice2;
                                        dPrice2 = System.Convert.ToDecimal(dPrice2.ToString(myClass.GetDecimalPlacesFormatString()));

                                        // Column name from the year itself, e.g. "StartYear:Unit"
                                        // for a line in the first year.
                                        dtRow[iYearRead.ToString() + ":Unit"] = dUnit + System.Convert.ToDecimal(dtRow[iYearRead.ToString() + ":Unit"]);
                                        dTotalUnit += dUnit;
                                        // Offset from the start year: the first year is slot 0.
                                        dUnitTotalYearly[iYearRead - iStartYear] += dUnit;

                                        if (cbPriceType.SelectedIndex == 0)
                                        {
                                            dtRow[iYearRead.ToString() + ":Price"] = dPrice1 + System.Convert.ToDecimal(dtRow[iYearRead.ToString() + ":Price"]);
                                            dTotalPrice += dPrice1;
                                            dPriceTotalYearly[iYearRead - iStartYear] += dPrice1;
                                        }
                                        else
                                        {
                                            dtRow[iYearRead.ToString() + ":Price"] = dPrice2 + System.Convert.ToDecimal(dtRow[iYearRead.ToString() + ":Price"]);
                                            dTotalPrice += dPrice2;
                                            dPriceTotalYearly[iYearRead - iStartYear] += dPrice2;
                                        }

                                        j++;
                                    }
                                    else
                                    {
                                        bRun = false;
                                    }
                                }

                                dtRow["TotalUnit"] = dTotalUnit;
                                dtRow["TotalPrice"] = dTotalPrice;

                                dSumUnit += dTotalUnit;
                                dSumPrice += dTotalPrice;

                                ServiceDataSet.Tables["Yearly"].Rows.Add(dtRow);
                            }
                        }

                        pbPercent.Value = 0;
                        pbPercent.Visible = false;

                        if (bCompleted)
                        {
                            dtRow = ServiceDataSet.Tables["Yearly"].NewRow();

                            dtRow["ServiceName"] = " Total (รวมทั้งสิ้น)";
                            dtRow["TotalUnit"] = dSumUnit;
                            dtRow["TotalPrice"] = dSumPrice;

                            ChartUnits.Titles.Clear();
                            // Title shows the whole range.
                            ChartUnits.Titles.Add("Report Sell Service Units by Single Sale [ " + strOfficerName + " ]  Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                            ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

                            ChartPrice.Titles.Clear();
                            if (cbPriceType.SelectedIndex == 0)
                            {
                                ChartPrice.Titles.Add("Report Sell Service Price by Single Sale [ " + strOfficerName + " ]  Exclude VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                            }
                            else
                            {
                                ChartPrice.Titles.Add("Report Sell Service Price by Single Sale [ " + strOfficerName + " ]  Include VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                            }
                            ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

                            sData = "Units (" + dSumUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            sBranch = "Price (" + dSumPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

                            ChartUnits.Series.Add(sData);
                            ChartPrice.Series.Add(sBranch);

                            ChartUnits.Series[sData].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                            ChartPrice.Series[sBranch].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

                            if (cbShowNumber.Checked)
                            {
                                ChartUnits.Series[sData].ShowLabelAsValue = true;
                                ChartUnits.Series[sData].SmartLabels.Enabled = true;

                                ChartPrice.Series[sBranch].ShowLabelAsValue = true;
                                ChartPrice.Series[sBranch].SmartLabels.Enabled = true;
                            }

                            // One chart point per year, labelled with the year number.
                            for (int k = iStartYear; k <= iEndYear; k++)
                            {
                                dtRow[k.ToString() + ":Unit"] = dUnitTotalYearly[k - iStartYear];
                                dtRow[k.ToString() + ":Price"] = dPriceTotalYearly[k - iStartYear];

                                ChartUnits.Series[sData].Points.AddXY(k.ToString(), System.Convert.ToDecimal(dUnitTotalYearly[k - iStartYear].ToString(myClass.GetDecimalPlacesFormatString())));
                                ChartPrice.Series[sBranch].Points.AddXY(k.ToString(), System.Convert.ToDecimal(dPriceTotalYearly[k - iStartYear].ToString(myClass.GetDecimalPlacesFormatString())));
                            }

                            // Total row inserted first in the Yearly table.
                            ServiceDataSet.Tables["Yearly"].Rows.InsertAt(dtRow, 0);

                            ChartUnits.ChartAreas["Default"].ReCalc();
                            ChartPrice.ChartAreas["Default"].ReCalc();

                            InitGridService();

                            lbNumberItemsService.Text = dtGService.RowCount.ToString() + " รายการ";
                        }

                        // ********** Customer **********
                        // ********** Customer **********
                        // ********** Customer **********

                        dSumUnit = 0;
                        // Customer yearly pass: year totals reset before reuse.
                        dSumPrice = 0;

                        for (int i = iStartYear; i <= iEndYear; i++)
                        {
                            dUnitTotalYearly[i - iStartYear] = 0;
                            dPriceTotalYearly[i - iStartYear] = 0;
                        }

                        myCommand.CommandText = "";
                        // Distinct customers over the inclusive year range.
                        myCommand.CommandText = myCommand.CommandText + "SELECT DISTINCT Sell.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName'";
                        myCommand.CommandText = myCommand.CommandText + " FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber";
                        myCommand.CommandText = myCommand.CommandText + " LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber";
                        myCommand.CommandText = myCommand.CommandText + " WHERE ";
                        myCommand.CommandText = myCommand.CommandText + " SellD.Type = 2 AND YEAR(Sell.DateTime) >= " + iStartYear.ToString() + " AND YEAR(Sell.DateTime) <= " + iEndYear.ToString() + " AND Sell.Status IS NULL ";
                        myCommand.CommandText = myCommand.CommandText + " AND Sell.OfficerNumber = " + lOfficerNumber.ToString();

                        if (tbServiceName.Text != "")
                        {
                            myCommand.CommandText = myCommand.CommandText + " AND SellD.LineText LIKE @ServiceName";
                        }

                        if (lBranchNumber > 0)
                        {
                            myCommand.CommandText = myCommand.CommandText + " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                        }

                        myCommand.CommandText += " ORDER BY CustomerName ASC ";

                        try
                        {
                            myDA = new SqlDataAdapter();
                            myDA.SelectCommand = myCommand;
                            CustomerDataSet.Clear();
                            myDA.Fill(CustomerDataSet, "Customer");
                            myDA.Dispose();
                        }
                        catch (Exception err)
                        {
                            bCompleted = false;
                            sErrorMessage = err.Message;
                        }

                        if (bCompleted)
                        {
                            myCommand.CommandText = "";
                            // Detail rows with YearRead, sorted by customer number.
                            myCommand.CommandText = myCommand.CommandText + "SELECT Sell.CustomerNumber,YEAR(Sell.DateTime) AS 'YearRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType";
                            myCommand.CommandText = myCommand.CommandText + " FROM Sell LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber";
                            myCommand.CommandText = myCommand.CommandText + " WHERE ";
                            myCommand.CommandText = myCommand.CommandText + " SellD.Type = 2 AND YEAR(Sell.DateTime) >= " + iStartYear.ToString() + " AND YEAR(Sell.DateTime) <= " + iEndYear.ToString() + " AND Sell.Status IS NULL ";
                            myCommand.CommandText = myCommand.CommandText + " AND Sell.OfficerNumber = " + lOfficerNumber.ToString();

                            if (tbServiceName.Text != "")
                            {
                                myCommand.CommandText = myCommand.CommandText + " AND SellD.LineText LIKE @ServiceName";
                            }

                            if (lBranchNumber > 0)
                            {
                                myCommand.CommandText = myCommand.CommandText + " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                            }

                            myCommand.CommandText += " ORDER BY Sell.CustomerNumber ASC ";

                            try
                            {
                                myDA = new SqlDataAdapter();
                                myDA.SelectCommand = myCommand;
                                TempDataSet.Clear();
                                myDA.Fill(TempDataSet, "Temp");
                                myDA.Dispose();
                            }
                            catch (Exception err)
                            {
                                bCompleted = false;
                                sErrorMessage = err.Message;
                            }
                        }

                        if (bCompleted)
                        {
                            // Numeric order matches the detail rows for the forward merge.
                            dtRows = CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");

                            pbPercent.Maximum = dtRows.Length;
                            pbPercent.Minimum = 0;
                            pbPercent.Value = 0;
                            pbPercent.Visible = true;

                            j = 0;

                            for (int i = 0; i < dtRows.Length; i++)
                            {
                                if (j >= TempDataSet.Tables["Temp"].Rows.Count)
                                {
                                    break;
                                }

                                pbPercent.Value = i;

                                lCustomerID = System.Convert.ToInt32(dtRows[i]["CustomerNumber"]);
                                sCustomerName = System.Convert.ToString(dtRows[i]["CustomerName"]).TrimEnd();

                                dtRow = CustomerDataSet.Tables["Yearly"].NewRow();

                                dtRow["CustomerID"] = lCustomerID;
                                dtRow["CustomerName"] = sCustomerName;

                                for (int k = iStartYear; k <= iEndYear; k++)
                                {
                                    dtRow[k.ToString() + ":Unit"] = 0;
                                    dtRow[k.ToString() + ":Price"] = 0;
                                }

                                dTotalUnit = 0;
                                dTotalPrice = 0;

                                bRun = true;
                                while (j < TempDataSet.Tables["Temp"].Rows.Count && bRun == true)
                                {
                                    // Customer-number match; a row of a different customer ends
                                    // the run.
                                    if (lCustomerID == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["CustomerNumber"]))
                                    {
                                        iYearRead = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["YearRead"]);

                                        dUnit = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Number"]);
                                        dPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Price"]);
                                        dVatPercentRead = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["PercentVat"]);
                                        dTotal = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Money"]);
                                        dTotalBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["PriceBV"]);
                                        dCost = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["TotalPrice"]);
                                        dStateVatBaseLine = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["VatType"]);

                                        if (dStateVatBaseLine == 0)
                                        {
                                            dCostBV = dTotal - dTotalBV;
                                        }
                                        else
                                        {
                                            dCostBV = dTotal - dCost;
                                        }

                                        if (dTotal != 0)
                                        {
                                            dTaxPercent = (new decimal(100) * dCostBV) / dTotal;
                                        }
                                        else
                                        {
                                            dTaxPercent = (new decimal(100));
                                        }

                                        if (dStateVatBaseLine == 0)
                                        {
                                            dPrice *= (100 - dTaxPercent) / 100;
                                            dPrice2 = dPrice * ((100 + dVatPercentRead) / 100);
                                        }
                                        else
                                        {
                                            dPrice2 = dPrice * ((100 - dTaxPercent) / 100);
                                            dPrice /= ((100 + dVatPercentRead) / 100);
                                            dPrice *= (100 - dTaxPercent) / 100;
                                        }

                                        dPrice1 = dUnit * dPrice;
                                        dPrice1 = System.Convert.ToDecimal(dPrice1.ToString(myClass.GetDecimalPlacesFormatString()));

                                        dPrice2 = dUnit * dPrice2;
                                        dPrice2 = System.Convert.ToDecimal(dPrice2.ToString(myClass.GetDecimalPlacesFormatString()));

                                        dtRow[iYearRead.ToString() + ":Unit"] = dUnit + System.Convert.ToDecimal(dtRow[iYearRead.ToString() + ":Unit"]);
                                        dTotalUnit += dUnit;
                                        // Year slot as in the service pass: the year minus
                                        // iStartYear.
                                        dUnitTotalYearly[iYearRead - iStartYear] += dUnit;

                                        if (cbPriceType.SelectedIndex == 0)
                                        {
                                            dtRow[iYearRead.ToString() + ":Price"] = dPrice1 + System.Convert.ToDecimal(dtRow[iYearRead.ToString() + ":Price"]);
                                            dTotalPrice += dPrice1;
                                            dPriceTotalYearly[iYearRead - iStartYear] += dPrice1;
                                        }
                                        else
                                        {
                                            dtRow[iYearRead.ToString() + ":Price"] = dPrice2 + System.Convert.ToDecimal(dtRow[iYearRead.ToString() + ":Price"]);
                                            dTotalPrice += dPrice2;
                                            dPriceTotalYearly[iYearRead - iStartYear] += dPrice2;
                                        }

                                        j++;
                                    }
                                    else
                                    {
                                        bRun = false;
                                    }
                                }

                                dtRow["TotalUnit"] = dTotalUnit;
                                dtRow["TotalPrice"] = dTotalPrice;

                                dSumUnit += dTotalUnit;
                                dSumPrice += dTotalPrice;

                                CustomerDataSet.Tables["Yearly"].Rows.Add(dtRow);
                            }
                        }

                        pbPercent.Value = 0;
                        pbPercent.Visible = false;

                        if (bCompleted)
                        {
                            dtRow = CustomerDataSet.Tables["Yearly"].NewRow();

                            // ID 0 marks the total row for dtGCustomer_FormattingRow.
                            dtRow["CustomerID"] = 0;
                            dtRow["CustomerName"] = " Total (รวมทั้งสิ้น)";
                            dtRow["TotalUnit"] = dSumUnit;
                            dtRow["TotalPrice"] = dSumPrice;

                            for (int i = iStartYear; i <= iEndYear; i++)
                            {
                                dtRow[i.ToString() + ":Unit"] = dUnitTotalYearly[i - iStartYear];
                                dtRow[i.ToString() + ":Price"] = dPriceTotalYearly[i - iStartYear];
                            }

                            CustomerDataSet.Tables["Yearly"].Rows.InsertAt(dtRow, 0);

                            InitGridCustomer();

                            lbNumberItemsCustomer.Text = dtGCustomer.RowCount.ToString() + " รายการ";
                        }
                    }
                    else
                    {
                        // Range rejected: no queries run, the earlier results stay in the grids
                        // and the message is shown after the connection is closed.
                        bCompleted = false;
                        sErrorMessage = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
                    }
                }
                // ********** ReportType.Yearly **********
                // ********** ReportType.Yearly **********
                // ********** ReportType.Yearly **********
            }

            // Closes the connection opened before the checks.
            myConnection.Close();

            this.Cursor = Cursors.Default;

            // Shows the first recorded error; later steps were skipped once bCompleted went false.
            if (!bCompleted)
            {
                MessageBox.Show(sErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Rebuilds the service grid. It unbinds and clears the old layout, adds ServiceName,
        /// TotalUnit (turquoise) and TotalPrice (pink), then one column per period for units or
        /// prices per iServiceViewType, captioned with the day, month or year. It then binds the
        /// table for iReportType, applies formats and captions, sorts by name and sizes the
        /// columns.
        /// </summary>
        private void InitGridService()
        {
            string sData = "";
            GridEXFormatStyle dtStyle1 = new GridEXFormatStyle();
            GridEXFormatStyle dtStyleSum = new GridEXFormatStyle();

            dtStyle1.BackColor = Color.PaleTurquoise;
            dtStyleSum.BackColor = Color.Pink;

            // Unbinding before ClearStructure lets the old column set be dropped before the new
            // root table is built.
            dtGService.DataSource = null;
            dtGService.ClearStructure();
            GridEXTable tableQuotation1 = new GridEXTable();

            dtGService.RootTable = tableQuotation1;
            GridEXColumn dtCol = null;

            dtCol = new GridEXColumn();
            sData = "ServiceName";
            dtCol.Caption = sData;
            dtCol.DataMember = sData;
            dtCol.Key = sData;
            dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtGService.RootTable.Columns.Add(dtCol);

            dtCol = new GridEXColumn();
            sData = "TotalUnit";
            dtCol.Caption = sData;
            dtCol.DataMember = sData;
            dtCol.Key = sData;
            dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtCol.HeaderAlignment = TextAlignment.Far;
            dtCol.TextAlignment = TextAlignment.Far;
            dtCol.CellStyle = dtStyle1;
            dtGService.RootTable.Columns.Add(dtCol);

            dtCol = new GridEXColumn();
            sData = "TotalPrice";
            dtCol.Caption = sData;
            dtCol.DataMember = sData;
            dtCol.Key = sData;
            dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtCol.HeaderAlignment = TextAlignment.Far;
            dtCol.TextAlignment = TextAlignment.Far;
            dtCol.CellStyle = dtStyleSum;
            dtGService.RootTable.Columns.Add(dtCol);

            // Period columns are keyed "N:Unit" or "N:Price", the same keys
            // dtGService_FormattingRow uses to look up cells.
            if (iReportType == 1)
            {
                for (int i = 1; i <= 31; i++)
                {
                    if (iServiceViewType == 1)
                    {
                        dtCol = new GridEXColumn();
                        sData = i.ToString();
                        dtCol.Caption = sData;
                        dtCol.DataMember = i.ToString() + ":Unit";
                        dtCol.Key = i.ToString() + ":Unit";
                        dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        dtCol.HeaderAlignment = TextAlignment.Far;
                        dtCol.TextAlignment = TextAlignment.Far;
                        dtGService.RootTable.Columns.Add(dtCol);
                    }
                    else if (iServiceViewType == 2)
                    {
                        dtCol = new GridEXColumn();
                        sData = i.ToString();
                        dtCol.Caption = sData;
                        dtCol.DataMember = i.ToString() + ":Price";
                        dtCol.Key = i.ToString() + ":Price";
                        dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        dtCol.HeaderAlignment = TextAlignment.Far;
                        dtCol.TextAlignment = TextAlignment.Far;
                        dtGService.RootTable.Columns.Add(dtCol);
                    }
                }

                // The table is bound only when it exists, which matters for Yearly before any
                // yearly search.
                if (ServiceDataSet.Tables["Daily"] != null)
                {
                    dtGService.SetDataBinding(ServiceDataSet, "Daily");
                }
            }
            else if (iReportType == 2)
            {
                for (int i = 1; i <= 12; i++)
                {
                    if (iServiceViewType == 1)
                    {
                        dtCol = new GridEXColumn();
                        sData = i.ToString();
                        dtCol.Caption = sData;
                        dtCol.DataMember = i.ToString() + ":Unit";
                        dtCol.Key = i.ToString() + ":Unit";
                        dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        dtCol.HeaderAlignment = TextAlignment.Far;
                        dtCol.TextAlignment = TextAlignment.Far;
                        dtGService.RootTable.Columns.Add(dtCol);
                    }
                    else if (iServiceViewType == 2)
                    {
                        dtCol = new GridEXColumn();
                        sData = i.ToString();
                        dtCol.Caption = sData;
                        dtCol.DataMember = i.ToString() + ":Price";
                        dtCol.Key = i.ToString() + ":Price";
                        dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        dtCol.HeaderAlignment = TextAlignment.Far;
                        dtCol.TextAlignment = TextAlignment.Far;
                        dtGService.RootTable.Columns.Add(dtCol);
                    }
                }

                if (ServiceDataSet.Tables["Monthly"] != null)
                {
                    dtGService.SetDataBinding(ServiceDataSet, "Monthly");
                }
            }
            else if (iReportType == 3)
            {
                // Year columns come from the fields, so they match the columns btSearch_Click
                // created for the last yearly search.
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    if (iServiceViewType == 1)
                    {
                        dtCol = new GridEXColumn();
                        sData = i.ToString();
                        dtCol.Caption = sData;
                        dtCol.DataMember = i.ToString() + ":Unit";
                        dtCol.Key = i.ToString() + ":Unit";
                        dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        dtCol.HeaderAlignment = TextAlignment.Far;
                        dtCol.TextAlignment = TextAlignment.Far;
                        dtGService.RootTable.Columns.Add(dtCol);
                    }
                    else if (iServiceViewType == 2)
                    {
                        dtCol = new GridEXColumn();
                        sData = i.ToString();
                        dtCol.Caption = sData;
                        dtCol.DataMember = i.ToString() + ":Price";
                        dtCol.Key = i.ToString() + ":Price";
                        dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        dtCol.HeaderAlignment = TextAlignment.Far;
                        dtCol.TextAlignment = TextAlignment.Far;
                        dtGService.RootTable.Columns.Add(dtCol);
                    }
                }

                if (ServiceDataSet.Tables["Yearly"] != null)
                {
                    dtGService.SetDataBinding(ServiceDataSet, "Yearly");
                }
            }

            // Formatting looks up each column's DataMember in the bound table, so it runs after
            // columns and binding are in place.
            ChangeGridFormatService();
            ChangeColumnCaptionService();

            // Ascending sort on ServiceName is added after the data is bound.
            GridEXSortKey srtKey = new GridEXSortKey(dtGService.Tables[0].Columns["ServiceName"], Janus.Windows.GridEX.SortOrder.Ascending);
            dtGService.RootTable.SortKeys.Add(srtKey);

            dtGService.AutoSizeColumns();
        }

        /// <summary>
        /// Sets each grid column's display format from the DataType of its source column: integers
        /// as N0 and sorted by type, decimals with myClass's comma format, dates as day, month name
        /// and year; strings keep the default.
        /// </summary>
        private void ChangeGridFormatService()
        {
            System.Type sType = null;

            foreach (GridEXColumn dtCol in dtGService.RootTable.Columns)
            {
                // iReportType picks which table's column types to read; it matches the table
                // InitGridService bound.
                if (iReportType == 1)
                {
                    sType = ServiceDataSet.Tables["Daily"].Columns[dtCol.DataMember].DataType;
                }
                else if (iReportType == 2)
                {
                    sType = ServiceDataSet.Tables["Monthly"].Columns[dtCol.DataMember].DataType;
                }
                else if (iReportType == 3)
                {
                    sType = ServiceDataSet.Tables["Yearly"].Columns[dtCol.DataMember].DataType;
                }

                if (sType == System.Type.GetType("System.Int16")
                    || sType == System.Type.GetType("System.Int32")
                    || sType == System.Type.GetType("System.Int64"))
                {
                    dtCol.FormatString = "N0";
                    dtCol.CompareTarget = ColumnCompareTarget.SameAsType;
                    dtCol.TextAlignment = TextAlignment.Far;
                }
                else if (sType == System.Type.GetType("System.Decimal"))
                {
                    dtCol.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtCol.TextAlignment = TextAlignment.Far;
                }
                else if (sType == System.Type.GetType("System.DateTime"))
                {
                    dtCol.FormatString = "dd MMMM yyyy";
                    dtCol.TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Replaces the key-named headers with display captions; the price caption follows the
        /// price type of the combo at the time the grid is rebuilt.
        /// </summary>
        private void ChangeColumnCaptionService()
        {
            dtGService.RootTable.Columns["ServiceName"].Caption = "ชื่อบริการ (Service Name)";
            dtGService.RootTable.Columns["TotalUnit"].Caption = "Total Units";

            if (cbPriceType.SelectedIndex == 0)
            {
                dtGService.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
            }
            else
            {
                dtGService.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
            }
        }

        /// <summary>
        /// Switches between unit and price columns without querying again, by rebuilding the grid
        /// over the already filled table.
        /// </summary>
        private void cbServiceViewType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            iServiceViewType = cbServiceViewType.SelectedIndex + 1;

            if (iReportType != 0)
            {
                InitGridService();
            }
        }

        /// <summary>
        /// Runs per row as the grid draws it: the total row is red, zero cells are drawn in
        /// ColorZeroFore, non-zero cells black, or ColorTotalRowFore on the total row. The period
        /// loops test iServiceViewType like InitGridService does, so they touch only columns that
        /// exist in the grid.
        /// </summary>
        private void dtGService_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            string sProductName = "";
            decimal dQTY = 0;
            decimal dTotal = 0;
            decimal dQTY1 = 0;
            decimal dQTY2 = 0;

            // TrimEnd leaves the leading space, so the total row's name still equals the literal
            // below.
            sProductName = System.Convert.ToString(e.Row.Cells["ServiceName"].Value).TrimEnd();

            if (sProductName == " Total (รวมทั้งสิ้น)")
            {
                GridEXFormatStyle dtStyle = new GridEXFormatStyle();
                dtStyle.ForeColor = Color.Red;
                e.Row.RowStyle = dtStyle;
            }

            // Grid values are numbers because btSearch_Click fills every total and period cell.
            dQTY = System.Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);

            if (dQTY == 0)
            {
                GridEXFormatStyle dtStyle = new GridEXFormatStyle();
                dtStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = dtStyle;
            }
            else
            {
                GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                if (sProductName == " Total (รวมทั้งสิ้น)")
                {
                    dtStyle.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    dtStyle.ForeColor = Color.Black;
                }

                e.Row.Cells["TotalUnit"].FormatStyle = dtStyle;
            }

            dTotal = System.Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);

            if (dTotal == 0)
            {
                GridEXFormatStyle dtStyle = new GridEXFormatStyle();
                dtStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = dtStyle;
            }
            else
            {
                GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                if (sProductName == " Total (รวมทั้งสิ้น)")
                {
                    dtStyle.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    dtStyle.ForeColor = Color.Black;
                }

                e.Row.Cells["TotalPrice"].FormatStyle = dtStyle;
            }

            // Each period branch styles the same column set InitGridService added for the current
            // report type and view type.
            if (iReportType == 1)
            {
                for (int i = 1; i <= 31; i++)
                {
                    if (iServiceViewType == 1)
                    {
                        GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                        dQTY1 = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);

                        if (dQTY1 == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (sProductName == " Total (รวมทั้งสิ้น)")
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = dtStyle;
                    }
                    else if (iServiceViewType == 2)
                    {
                        GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                        dQTY2 = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);

                        if (dQTY2 == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (sProductName == " Total (รวมทั้งสิ้น)")
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = dtStyle;
                    }
                }
            }
            else if (iReportType == 2)
            {
                for (int i = 1; i <= 12; i++)
                {
                    if (iServiceViewType == 1)
                    {
                        GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                        dQTY1 = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);

                        if (dQTY1 == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (sProductName == " Total (รวมทั้งสิ้น)")
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = dtStyle;
                    }
                    else if (iServiceViewType == 2)
                    {
                        GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                        dQTY2 = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);

                        if (dQTY2 == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (sProductName == " Total (รวมทั้งสิ้น)")
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = dtStyle;
                    }
                }
            }
            else if (iReportType == 3)
            {
                // Year loop uses the field range, the same one used to build the columns.
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    if (iServiceViewType == 1)
                    {
                        GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                        dQTY1 = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);

                        if (dQTY1 == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (sProductName == " Total (รวมทั้งสิ้น)")
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = dtStyle;
                    }
                    else if (iServiceViewType == 2)
                    {
                        GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                        dQTY2 = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);

                        if (dQTY2 == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (sProductName == " Total (รวมทั้งสิ้น)")
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = dtStyle;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the customer grid the same way as the service grid, with CustomerID first.
        /// Period columns are added only for view types 1 and 2; cbCustomerViewType's third item
        /// gives 3, which adds no period columns.
        /// </summary>
        private void InitGridCustomer()
        {
            string sData = "";
            GridEXFormatStyle dtStyle1 = new GridEXFormatStyle();
            GridEXFormatStyle dtStyleSum = new GridEXFormatStyle();

            dtStyle1.BackColor = Color.PaleTurquoise;
            dtStyleSum.BackColor = Color.Pink;

            // Unbind first, then drop the old structure.
            dtGCustomer.DataSource = null;
            dtGCustomer.ClearStructure();
            GridEXTable tableQuotation1 = new GridEXTable();

            dtGCustomer.RootTable = tableQuotation1;
            GridEXColumn dtCol = null;

            dtCol = new GridEXColumn();
            sData = "CustomerID";
            dtCol.Caption = sData;
            dtCol.DataMember = sData;
            dtCol.Key = sData;
            dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtGCustomer.RootTable.Columns.Add(dtCol);

            dtCol = new GridEXColumn();
            sData = "CustomerName";
            dtCol.Caption = sData;
            dtCol.DataMember = sData;
            dtCol.Key = sData;
            dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtGCustomer.RootTable.Columns.Add(dtCol);

            dtCol = new GridEXColumn();
            sData = "TotalUnit";
            dtCol.Caption = sData;
            dtCol.DataMember = sData;
            dtCol.Key = sData;
            dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtCol.HeaderAlignment = TextAlignment.Far;
            dtCol.TextAlignment = TextAlignment.Far;
            dtCol.CellStyle = dtStyle1;
            dtGCustomer.RootTable.Columns.Add(dtCol);

            dtCol = new GridEXColumn();
            sData = "TotalPrice";
            dtCol.Caption = sData;
            dtCol.DataMember = sData;
            dtCol.Key = sData;
            dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtCol.HeaderAlignment = TextAlignment.Far;
            dtCol.TextAlignment = TextAlignment.Far;
            dtCol.CellStyle = dtStyleSum;
            dtGCustomer.RootTable.Columns.Add(dtCol);

            if (iReportType == 1)
            {
                for (int i = 1; i <= 31; i++)
                {
                    if (iCustomerViewType == 1)
                    {
                        dtCol = new GridEXColumn();
                        sData = i.ToString();
                        dtCol.Caption = sData;
                        dtCol.DataMember = i.ToString() + ":Unit";
                        dtCol.Key = i.ToString() + ":Unit";
                        dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        dtCol.HeaderAlignment = TextAlignment.Far;
                        dtCol.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(dtCol);
                    }
                    else if (iCustomerViewType == 2)
                    {
                        dtCol = new GridEXColumn();
                        sData = i.ToString();
                        dtCol.Caption = sData;
                        dtCol.DataMember = i.ToString() + ":Price";
                        dtCol.Key = i.ToString() + ":Price";
                        dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        dtCol.HeaderAlignment = TextAlignment.Far;
                        dtCol.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(dtCol);
                    }
                }

                // Binding is skipped if the table for the layout does not exist yet.
                if (CustomerDataSet.Tables["Daily"] != null)
                {
                    dtGCustomer.SetDataBinding(CustomerDataSet, "Daily");
                }
            }
            else if (iReportType == 2)
            {
                for (int i = 1; i <= 12; i++)
                {
                    if (iCustomerViewType == 1)
                    {
                        dtCol = new GridEXColumn();
                        sData = i.ToString();
                        dtCol.Caption = sData;
                        dtCol.DataMember = i.ToString() + ":Unit";
                        dtCol.Key = i.ToString() + ":Unit";
                        dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        dtCol.HeaderAlignment = TextAlignment.Far;
                        dtCol.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(dtCol);
                    }
                    else if (iCustomerViewType == 2)
                    {
                        dtCol = new GridEXColumn();
                        sData = i.ToString();
                        dtCol.Caption = sData;
                        dtCol.DataMember = i.ToString() + ":Price";
                        dtCol.Key = i.ToString() + ":Price";
                        dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        dtCol.HeaderAlignment = TextAlignment.Far;
                        dtCol.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(dtCol);
                    }
                }

                if (CustomerDataSet.Tables["Monthly"] != null)
                {
                    dtGCustomer.SetDataBinding(CustomerDataSet, "Monthly");
                }
            }
            else if (iReportType == 3)
            {
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    if (iCustomerViewType == 1)
                    {
                        dtCol = new GridEXColumn();
                        sData = i.ToString();
                        dtCol.Caption = sData;
                        dtCol.DataMember = i.ToString() + ":Unit";
                        dtCol.Key = i.ToString() + ":Unit";
                        dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        dtCol.HeaderAlignment = TextAlignment.Far;
                        dtCol.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(dtCol);
                    }
                    else if (iCustomerViewType == 2)
                    {
                        dtCol = new GridEXColumn();
                        sData = i.ToString();
                        dtCol.Caption = sData;
                        dtCol.DataMember = i.ToString() + ":Price";
                        dtCol.Key = i.ToString() + ":Price";
                        dtCol.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        dtCol.HeaderAlignment = TextAlignment.Far;
                        dtCol.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(dtCol);
                    }
                }

                if (CustomerDataSet.Tables["Yearly"] != null)
                {
                    dtGCustomer.SetDataBinding(CustomerDataSet, "Yearly");
                }
            }

            ChangeGridFormatCustomer();
            ChangeColumnCaptionCustomer();

            // Sorted by name, so the numeric CustomerID order of the merge is not what the user
            // sees.
            GridEXSortKey srtKey = new GridEXSortKey(dtGCustomer.Tables[0].Columns["CustomerName"], Janus.Windows.GridEX.SortOrder.Ascending);
            dtGCustomer.RootTable.SortKeys.Add(srtKey);

            dtGCustomer.AutoSizeColumns();
        }

        /// <summary>
        /// Applies the DataType-based formats to the customer grid; CustomerID is Int32, so it gets
        /// N0 and type-based sorting.
        /// </summary>
        private void ChangeGridFormatCustomer()
        {
            System.Type sType = null;

            foreach (GridEXColumn dtCol in dtGCustomer.RootTable.Columns)
            {
                if (iReportType == 1)
                {
                    sType = CustomerDataSet.Tables["Daily"].Columns[dtCol.DataMember].DataType;
                }
                else if (iReportType == 2)
                {
                    sType = CustomerDataSet.Tables["Monthly"].Columns[dtCol.DataMember].DataType;
                }
                else if (iReportType == 3)
                {
                    sType = CustomerDataSet.Tables["Yearly"].Columns[dtCol.DataMember].DataType;
                }

                if (sType == System.Type.GetType("System.Int16")
                    || sType == System.Type.GetType("System.Int32")
                    || sType == System.Type.GetType("System.Int64"))
                {
                    dtCol.FormatString = "N0";
                    dtCol.CompareTarget = ColumnCompareTarget.SameAsType;
                    dtCol.TextAlignment = TextAlignment.Far;
                }
                else if (sType == System.Type.GetType("System.Decimal"))
                {
                    dtCol.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtCol.TextAlignment = TextAlignment.Far;
                }
                else if (sType == System.Type.GetType("System.DateTime"))
                {
                    dtCol.FormatString = "dd MMMM yyyy";
                    dtCol.TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Display captions for the customer grid; "ID" is the CustomerID column the formatter uses
        /// to spot the total row.
        /// </summary>
        private void ChangeColumnCaptionCustomer()
        {
            dtGCustomer.RootTable.Columns["CustomerID"].Caption = "ID";
            dtGCustomer.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า (Customer Name)";
            dtGCustomer.RootTable.Columns["TotalUnit"].Caption = "Total Units";

            if (cbPriceType.SelectedIndex == 0)
            {
                dtGCustomer.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
            }
            else
            {
                dtGCustomer.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
            }
        }

        /// <summary>
        /// Index plus one gives 1 units, 2 price, 3 for the third item; the grid is rebuilt only
        /// after a search has run.
        /// </summary>
        private void cbCustomerViewType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            iCustomerViewType = cbCustomerViewType.SelectedIndex + 1;

            if (iReportType != 0)
            {
                InitGridCustomer();
            }
        }

        /// <summary>
        /// Styles customer rows like dtGService_FormattingRow, but finds the total row by
        /// CustomerID 0, whose ID cell is greyed so the 0 is muted.
        /// </summary>
        private void dtGCustomer_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            long lCustomerID = 0;
            decimal dQTY = 0;
            decimal dTotal = 0;
            decimal dQTY1 = 0;
            decimal dQTY2 = 0;

            // The total row stores 0 here, and every data row stores its customer number.
            lCustomerID = System.Convert.ToInt32(e.Row.Cells["CustomerID"].Value);

            if (lCustomerID == 0)
            {
                GridEXFormatStyle dtStyle = new GridEXFormatStyle();
                dtStyle.ForeColor = Color.Red;
                e.Row.RowStyle = dtStyle;

                dtStyle = new GridEXFormatStyle();
                dtStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["CustomerID"].FormatStyle = dtStyle;
            }

            dQTY = System.Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);

            if (dQTY == 0)
            {
                GridEXFormatStyle dtStyle = new GridEXFormatStyle();
                dtStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = dtStyle;
            }
            else
            {
                GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                if (lCustomerID == 0)
                {
                    dtStyle.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    dtStyle.ForeColor = Color.Black;
                }

                e.Row.Cells["TotalUnit"].FormatStyle = dtStyle;
            }

            dTotal = System.Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);

            if (dTotal == 0)
            {
                GridEXFormatStyle dtStyle = new GridEXFormatStyle();
                dtStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = dtStyle;
            }
            else
            {
                GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                if (lCustomerID == 0)
                {
                    dtStyle.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    dtStyle.ForeColor = Color.Black;
                }

                e.Row.Cells["TotalPrice"].FormatStyle = dtStyle;
            }

            // Period styling follows iCustomerViewType, matching the columns InitGridCustomer
            // added; with view type 3 no period cells are touched.
            if (iReportType == 1)
            {
                for (int i = 1; i <= 31; i++)
                {
                    if (iCustomerViewType == 1)
                    {
                        GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                        dQTY1 = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);

                        if (dQTY1 == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lCustomerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = dtStyle;
                    }
                    else if (iCustomerViewType == 2)
                    {
                        GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                        dQTY2 = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);

                        if (dQTY2 == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lCustomerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = dtStyle;
                    }
                }
            }
            else if (iReportType == 2)
            {
                for (int i = 1; i <= 12; i++)
                {
                    if (iCustomerViewType == 1)
                    {
                        GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                        dQTY1 = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);

                        if (dQTY1 == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lCustomerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = dtStyle;
                    }
                    else if (iCustomerViewType == 2)
                    {
                        GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                        dQTY2 = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);

                        if (dQTY2 == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lCustomerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = dtStyle;
                    }
                }
            }
            else if (iReportType == 3)
            {
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    if (iCustomerViewType == 1)
                    {
                        GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                        dQTY1 = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);

                        if (dQTY1 == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lCustomerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = dtStyle;
                    }
                    else if (iCustomerViewType == 2)
                    {
                        GridEXFormatStyle dtStyle = new GridEXFormatStyle();

                        dQTY2 = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);

                        if (dQTY2 == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lCustomerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = dtStyle;
                    }
                }
            }
        }

        /// <summary>
        /// Closes the form; the button's DialogResult is Cancel, so a modal caller sees Cancel.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies the focused grid's clip text through the hidden tbCopy box onto the clipboard; if
        /// neither grid has focus, nothing is copied. Without the copy right, Load disabled this
        /// menu item.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            if (dtGService.Focused == true)
            {
                tbCopy.Text = dtGService.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGCustomer.Focused == true)
            {
                tbCopy.Text = dtGCustomer.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
        }

        /// <summary>
        /// Selects every row of the focused grid, total row included, by clearing the selection and
        /// adding indices 0 to RowCount - 1.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            if (dtGService.Focused == true)
            {
                dtGService.SelectedItems.Clear();

                for (int i = 0; i < dtGService.RowCount; i++)
                {
                    dtGService.SelectedItems.Add(i);
                }
            }
            else if (dtGCustomer.Focused == true)
            {
                dtGCustomer.SelectedItems.Clear();

                for (int i = 0; i < dtGCustomer.RowCount; i++)
                {
                    dtGCustomer.SelectedItems.Add(i);
                }
            }
        }

        /// <summary>
        /// Disposes the container holding the context menu, then the form's own resources.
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
        /// Builds and lays out the controls and wires their events. The pickers show only the year
        /// ("yyyy"), the end-year inputs start hidden, cbShowNumber starts checked, and both grids
        /// share one context menu. Each chart gets a "Default" area that searches address by name
        /// and a "Default" series that each search replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title1 = new Dundas.Charting.WinControl.Title();
            Dundas.Charting.WinControl.ChartArea chartArea2 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend2 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series2 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title2 = new Dundas.Charting.WinControl.Title();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.cbShowNumber = new System.Windows.Forms.CheckBox();
            this.dpEndYear = new System.Windows.Forms.DateTimePicker();
            this.dpStartYear = new System.Windows.Forms.DateTimePicker();
            this.lbEndYear = new System.Windows.Forms.Label();
            this.lbStartYear = new System.Windows.Forms.Label();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.lbMonth = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.cbPriceType = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.GridPageProduct = new System.Windows.Forms.TabPage();
            this.cbServiceViewType = new System.Windows.Forms.ComboBox();
            this.lbGridDetailService = new System.Windows.Forms.Label();
            this.lbNumberItemsService = new System.Windows.Forms.Label();
            this.dtGService = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.GridPageCustomer = new System.Windows.Forms.TabPage();
            this.cbCustomerViewType = new System.Windows.Forms.ComboBox();
            this.lbGridDetailCustomer = new System.Windows.Forms.Label();
            this.lbNumberItemsCustomer = new System.Windows.Forms.Label();
            this.dtGCustomer = new Janus.Windows.GridEX.GridEX();
            this.GraphUnitsPage = new System.Windows.Forms.TabPage();
            this.cbEnableChartToolbar = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ChartUnits = new Dundas.Charting.WinControl.Chart();
            this.GraphPricePage = new System.Windows.Forms.TabPage();
            this.cbEnableChartToolbarPrice = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ChartPrice = new Dundas.Charting.WinControl.Chart();
            this.label7 = new System.Windows.Forms.Label();
            this.btOfficer = new System.Windows.Forms.Button();
            this.lbOfficerName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tbServiceName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.GridPageProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGService)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.GridPageCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCustomer)).BeginInit();
            this.GraphUnitsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartUnits)).BeginInit();
            this.GraphPricePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // pbPercent
            // 
            this.pbPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPercent.Location = new System.Drawing.Point(122, 531);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(512, 23);
            this.pbPercent.TabIndex = 19;
            this.pbPercent.Visible = false;
            // 
            // cbShowNumber
            // 
            this.cbShowNumber.Checked = true;
            this.cbShowNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbShowNumber.Location = new System.Drawing.Point(12, 104);
            this.cbShowNumber.Name = "cbShowNumber";
            this.cbShowNumber.Size = new System.Drawing.Size(272, 20);
            this.cbShowNumber.TabIndex = 17;
            this.cbShowNumber.Text = "Sho&w Number (แสดงยอดขายในกราฟ)";
            this.cbShowNumber.UseVisualStyleBackColor = true;
            this.cbShowNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbShowNumber_KeyPress);
            // 
            // dpEndYear
            // 
            this.dpEndYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndYear.CustomFormat = "yyyy";
            this.dpEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndYear.Location = new System.Drawing.Point(501, 71);
            this.dpEndYear.Name = "dpEndYear";
            this.dpEndYear.Size = new System.Drawing.Size(98, 22);
            this.dpEndYear.TabIndex = 14;
            this.dpEndYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
            this.dpEndYear.Visible = false;
            this.dpEndYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndYear_KeyPress);
            // 
            // dpStartYear
            // 
            this.dpStartYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartYear.CustomFormat = "yyyy";
            this.dpStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartYear.Location = new System.Drawing.Point(357, 71);
            this.dpStartYear.Name = "dpStartYear";
            this.dpStartYear.Size = new System.Drawing.Size(138, 22);
            this.dpStartYear.TabIndex = 12;
            this.dpStartYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
            this.dpStartYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartYear_KeyPress);
            // 
            // lbEndYear
            // 
            this.lbEndYear.BackColor = System.Drawing.Color.Transparent;
            this.lbEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbEndYear.Location = new System.Drawing.Point(501, 48);
            this.lbEndYear.Name = "lbEndYear";
            this.lbEndYear.Size = new System.Drawing.Size(98, 20);
            this.lbEndYear.TabIndex = 13;
            this.lbEndYear.Text = "&End Year (ถึงปี)";
            this.lbEndYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbEndYear.Visible = false;
            // 
            // lbStartYear
            // 
            this.lbStartYear.BackColor = System.Drawing.Color.Transparent;
            this.lbStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbStartYear.Location = new System.Drawing.Point(357, 48);
            this.lbStartYear.Name = "lbStartYear";
            this.lbStartYear.Size = new System.Drawing.Size(138, 20);
            this.lbStartYear.TabIndex = 11;
            this.lbStartYear.Text = "&Year (ปี)";
            this.lbStartYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbMonth
            // 
            this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMonth.ForeColor = System.Drawing.Color.Brown;
            this.cbMonth.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cbMonth.Location = new System.Drawing.Point(253, 71);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(98, 24);
            this.cbMonth.TabIndex = 10;
            this.cbMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMonth_KeyPress);
            // 
            // lbMonth
            // 
            this.lbMonth.BackColor = System.Drawing.Color.Transparent;
            this.lbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMonth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMonth.Location = new System.Drawing.Point(253, 48);
            this.lbMonth.Name = "lbMonth";
            this.lbMonth.Size = new System.Drawing.Size(89, 20);
            this.lbMonth.TabIndex = 9;
            this.lbMonth.Text = "&Month (เดือน)";
            this.lbMonth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbReportType.ForeColor = System.Drawing.Color.Brown;
            this.cbReportType.Items.AddRange(new object[] {
            "Daily (รายวัน)",
            "Monthly (รายเดือน)",
            "Yearly (รายปี)"});
            this.cbReportType.Location = new System.Drawing.Point(360, 22);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(179, 24);
            this.cbReportType.TabIndex = 4;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            this.cbReportType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbReportType_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(545, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchName.Location = new System.Drawing.Point(545, 22);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(235, 24);
            this.cbBranchName.TabIndex = 6;
            this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
            // 
            // cbPriceType
            // 
            this.cbPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPriceType.ForeColor = System.Drawing.Color.Brown;
            this.cbPriceType.Items.AddRange(new object[] {
            "Exclude VAT (ยอดขาย ก่อนคิดภาษี)",
            "Include VAT (ยอดขาย รวมภาษีแล้ว)"});
            this.cbPriceType.Location = new System.Drawing.Point(12, 70);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.Size = new System.Drawing.Size(235, 24);
            this.cbPriceType.TabIndex = 8;
            this.cbPriceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPriceType_KeyPress);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.GridPageProduct);
            this.tabControl1.Controls.Add(this.GridPageCustomer);
            this.tabControl1.Controls.Add(this.GraphUnitsPage);
            this.tabControl1.Controls.Add(this.GraphPricePage);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(12, 130);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(768, 395);
            this.tabControl1.TabIndex = 18;
            // 
            // GridPageProduct
            // 
            this.GridPageProduct.Controls.Add(this.cbServiceViewType);
            this.GridPageProduct.Controls.Add(this.lbGridDetailService);
            this.GridPageProduct.Controls.Add(this.lbNumberItemsService);
            this.GridPageProduct.Controls.Add(this.dtGService);
            this.GridPageProduct.Location = new System.Drawing.Point(4, 25);
            this.GridPageProduct.Name = "GridPageProduct";
            this.GridPageProduct.Padding = new System.Windows.Forms.Padding(3);
            this.GridPageProduct.Size = new System.Drawing.Size(760, 366);
            this.GridPageProduct.TabIndex = 1;
            this.GridPageProduct.Text = "รายงานแยกตาม สินค้า";
            this.GridPageProduct.UseVisualStyleBackColor = true;
            // 
            // cbServiceViewType
            // 
            this.cbServiceViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServiceViewType.ForeColor = System.Drawing.Color.Brown;
            this.cbServiceViewType.Items.AddRange(new object[] {
            "Units (จำนวนขาย)",
            "Price (ราคาขาย)"});
            this.cbServiceViewType.Location = new System.Drawing.Point(6, 7);
            this.cbServiceViewType.Name = "cbServiceViewType";
            this.cbServiceViewType.Size = new System.Drawing.Size(170, 24);
            this.cbServiceViewType.TabIndex = 0;
            this.cbServiceViewType.SelectedIndexChanged += new System.EventHandler(this.cbServiceViewType_SelectedIndexChanged);
            // 
            // lbGridDetailService
            // 
            this.lbGridDetailService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGridDetailService.BackColor = System.Drawing.Color.Transparent;
            this.lbGridDetailService.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbGridDetailService.Location = new System.Drawing.Point(182, 8);
            this.lbGridDetailService.Name = "lbGridDetailService";
            this.lbGridDetailService.Size = new System.Drawing.Size(472, 23);
            this.lbGridDetailService.TabIndex = 2;
            this.lbGridDetailService.Text = "Report Sell Service By Single Sale By Product";
            this.lbGridDetailService.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItemsService
            // 
            this.lbNumberItemsService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsService.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsService.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsService.Location = new System.Drawing.Point(666, 8);
            this.lbNumberItemsService.Name = "lbNumberItemsService";
            this.lbNumberItemsService.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItemsService.TabIndex = 1;
            this.lbNumberItemsService.Text = "0 รายการ";
            this.lbNumberItemsService.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGService
            // 
            this.dtGService.AccessibleDescription = "";
            this.dtGService.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGService.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGService.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGService.AutoEdit = true;
            this.dtGService.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGService.CellSelectionMode = ((Janus.Windows.GridEX.CellSelectionMode)(1));
            this.dtGService.ColumnAutoSizeMode = ((Janus.Windows.GridEX.ColumnAutoSizeMode)(4));
            this.dtGService.ContextMenuStrip = this.ctMenuStrip;
            this.dtGService.EditorsControlStyle.ButtonAppearance = ((Janus.Windows.GridEX.ButtonAppearance)(0));
            this.dtGService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGService.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGService.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGService.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGService.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGService.GroupByBoxVisible = false;
            this.dtGService.GroupMode = ((Janus.Windows.GridEX.GroupMode)(2));
            this.dtGService.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGService.HideSelection = ((Janus.Windows.GridEX.HideSelection)(2));
            this.dtGService.Location = new System.Drawing.Point(6, 33);
            this.dtGService.Name = "dtGService";
            this.dtGService.SelectionMode = ((Janus.Windows.GridEX.SelectionMode)(2));
            this.dtGService.Size = new System.Drawing.Size(748, 327);
            this.dtGService.TabIndex = 3;
            this.dtGService.VisualStyle = ((Janus.Windows.GridEX.VisualStyle)(6));
            this.dtGService.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGService_FormattingRow);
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
            // GridPageCustomer
            // 
            this.GridPageCustomer.Controls.Add(this.cbCustomerViewType);
            this.GridPageCustomer.Controls.Add(this.lbGridDetailCustomer);
            this.GridPageCustomer.Controls.Add(this.lbNumberItemsCustomer);
            this.GridPageCustomer.Controls.Add(this.dtGCustomer);
            this.GridPageCustomer.Location = new System.Drawing.Point(4, 25);
            this.GridPageCustomer.Name = "GridPageCustomer";
            this.GridPageCustomer.Padding = new System.Windows.Forms.Padding(3);
            this.GridPageCustomer.Size = new System.Drawing.Size(760, 366);
            this.GridPageCustomer.TabIndex = 4;
            this.GridPageCustomer.Text = "รายงานแยกตาม ลูกค้า";
            this.GridPageCustomer.UseVisualStyleBackColor = true;
            // 
            // cbCustomerViewType
            // 
            this.cbCustomerViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomerViewType.ForeColor = System.Drawing.Color.Brown;
            this.cbCustomerViewType.Items.AddRange(new object[] {
            "Units (จำนวนขาย)",
            "Price (ราคาขาย)",
            "Profit (กำไร)"});
            this.cbCustomerViewType.Location = new System.Drawing.Point(6, 7);
            this.cbCustomerViewType.Name = "cbCustomerViewType";
            this.cbCustomerViewType.Size = new System.Drawing.Size(170, 24);
            this.cbCustomerViewType.TabIndex = 0;
            this.cbCustomerViewType.SelectedIndexChanged += new System.EventHandler(this.cbCustomerViewType_SelectedIndexChanged);
            // 
            // lbGridDetailCustomer
            // 
            this.lbGridDetailCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGridDetailCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lbGridDetailCustomer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbGridDetailCustomer.Location = new System.Drawing.Point(182, 8);
            this.lbGridDetailCustomer.Name = "lbGridDetailCustomer";
            this.lbGridDetailCustomer.Size = new System.Drawing.Size(472, 23);
            this.lbGridDetailCustomer.TabIndex = 1;
            this.lbGridDetailCustomer.Text = "Report Sell Service By Single Sale By Customer";
            this.lbGridDetailCustomer.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItemsCustomer
            // 
            this.lbNumberItemsCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItemsCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItemsCustomer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItemsCustomer.Location = new System.Drawing.Point(666, 8);
            this.lbNumberItemsCustomer.Name = "lbNumberItemsCustomer";
            this.lbNumberItemsCustomer.Size = new System.Drawing.Size(94, 23);
            this.lbNumberItemsCustomer.TabIndex = 2;
            this.lbNumberItemsCustomer.Text = "0 รายการ";
            this.lbNumberItemsCustomer.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGCustomer
            // 
            this.dtGCustomer.AccessibleDescription = "";
            this.dtGCustomer.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGCustomer.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGCustomer.AutoEdit = true;
            this.dtGCustomer.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCustomer.CellSelectionMode = ((Janus.Windows.GridEX.CellSelectionMode)(1));
            this.dtGCustomer.ColumnAutoSizeMode = ((Janus.Windows.GridEX.ColumnAutoSizeMode)(4));
            this.dtGCustomer.ContextMenuStrip = this.ctMenuStrip;
            this.dtGCustomer.EditorsControlStyle.ButtonAppearance = ((Janus.Windows.GridEX.ButtonAppearance)(0));
            this.dtGCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGCustomer.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGCustomer.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCustomer.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCustomer.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGCustomer.GroupByBoxVisible = false;
            this.dtGCustomer.GroupMode = ((Janus.Windows.GridEX.GroupMode)(2));
            this.dtGCustomer.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGCustomer.HideSelection = ((Janus.Windows.GridEX.HideSelection)(2));
            this.dtGCustomer.Location = new System.Drawing.Point(6, 33);
            this.dtGCustomer.Name = "dtGCustomer";
            this.dtGCustomer.SelectionMode = ((Janus.Windows.GridEX.SelectionMode)(2));
            this.dtGCustomer.Size = new System.Drawing.Size(748, 327);
            this.dtGCustomer.TabIndex = 3;
            this.dtGCustomer.VisualStyle = ((Janus.Windows.GridEX.VisualStyle)(6));
            this.dtGCustomer.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGCustomer_FormattingRow);
            // 
            // GraphUnitsPage
            // 
            this.GraphUnitsPage.Controls.Add(this.cbEnableChartToolbar);
            this.GraphUnitsPage.Controls.Add(this.label4);
            this.GraphUnitsPage.Controls.Add(this.ChartUnits);
            this.GraphUnitsPage.Location = new System.Drawing.Point(4, 25);
            this.GraphUnitsPage.Name = "GraphUnitsPage";
            this.GraphUnitsPage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphUnitsPage.Size = new System.Drawing.Size(760, 366);
            this.GraphUnitsPage.TabIndex = 0;
            this.GraphUnitsPage.Text = "กราฟ Units";
            this.GraphUnitsPage.UseVisualStyleBackColor = true;
            // 
            // cbEnableChartToolbar
            // 
            this.cbEnableChartToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEnableChartToolbar.Location = new System.Drawing.Point(496, 6);
            this.cbEnableChartToolbar.Name = "cbEnableChartToolbar";
            this.cbEnableChartToolbar.Size = new System.Drawing.Size(258, 20);
            this.cbEnableChartToolbar.TabIndex = 0;
            this.cbEnableChartToolbar.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbar.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbar.CheckedChanged += new System.EventHandler(this.cbEnableChartToolbar_CheckedChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(6, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(314, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "Graph Units Report (รายงานกราฟ จำนวนขาย)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ChartUnits
            // 
            this.ChartUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ChartUnits.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ChartUnits.BackGradientEndColor = System.Drawing.Color.White;
            this.ChartUnits.BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalLeft;
            this.ChartUnits.BorderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartUnits.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            this.ChartUnits.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
            this.ChartUnits.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
            this.ChartUnits.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            this.ChartUnits.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            chartArea1.Area3DStyle.Enable3D = true;
            chartArea1.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.Title = "วันที่ (Day)";
            chartArea1.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.LabelStyle.Format = "N2";
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.Title = "ยอดขาย (Sum Sale)";
            chartArea1.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            chartArea1.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea1.Name = "Default";
            chartArea1.ShadowOffset = 2;
            this.ChartUnits.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Far;
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            legend1.Docking = Dundas.Charting.WinControl.LegendDocking.Top;
            legend1.Name = "Default";
            legend1.ShadowOffset = 2;
            this.ChartUnits.Legends.Add(legend1);
            this.ChartUnits.Location = new System.Drawing.Point(9, 26);
            this.ChartUnits.Name = "ChartUnits";
            this.ChartUnits.Palette = ((Dundas.Charting.WinControl.ChartColorPalette)(12));
            series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series1.CustomAttributes = "LabelStyle=Top";
            series1.Name = "Default";
            series1.ShadowOffset = 1;
            series1.ShowLabelAsValue = true;
            this.ChartUnits.Series.Add(series1);
            this.ChartUnits.Size = new System.Drawing.Size(745, 334);
            this.ChartUnits.TabIndex = 2;
            this.ChartUnits.Text = "Profit Report";
            title1.Name = "Title1";
            title1.Text = "UNITS REPORT";
            this.ChartUnits.Titles.Add(title1);
            this.ChartUnits.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartUnits.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.ChartUnits.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            // 
            // GraphPricePage
            // 
            this.GraphPricePage.Controls.Add(this.cbEnableChartToolbarPrice);
            this.GraphPricePage.Controls.Add(this.label3);
            this.GraphPricePage.Controls.Add(this.ChartPrice);
            this.GraphPricePage.Location = new System.Drawing.Point(4, 25);
            this.GraphPricePage.Name = "GraphPricePage";
            this.GraphPricePage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphPricePage.Size = new System.Drawing.Size(760, 366);
            this.GraphPricePage.TabIndex = 2;
            this.GraphPricePage.Text = "กราฟ Price";
            this.GraphPricePage.UseVisualStyleBackColor = true;
            // 
            // cbEnableChartToolbarPrice
            // 
            this.cbEnableChartToolbarPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEnableChartToolbarPrice.Location = new System.Drawing.Point(496, 6);
            this.cbEnableChartToolbarPrice.Name = "cbEnableChartToolbarPrice";
            this.cbEnableChartToolbarPrice.Size = new System.Drawing.Size(258, 20);
            this.cbEnableChartToolbarPrice.TabIndex = 1;
            this.cbEnableChartToolbarPrice.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbarPrice.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbarPrice.CheckedChanged += new System.EventHandler(this.cbEnableChartToolbarPrice_CheckedChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(6, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(352, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Graph Price Report (รายงานกราฟ ราคาขาย)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ChartPrice
            // 
            this.ChartPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ChartPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ChartPrice.BackGradientEndColor = System.Drawing.Color.White;
            this.ChartPrice.BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalLeft;
            this.ChartPrice.BorderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartPrice.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            this.ChartPrice.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
            this.ChartPrice.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
            this.ChartPrice.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            this.ChartPrice.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            chartArea2.Area3DStyle.Enable3D = true;
            chartArea2.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.AxisX.Title = "วันที่ (Day)";
            chartArea2.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea2.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.AxisY.LabelStyle.Format = "N2";
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.AxisY.Title = "ยอดขาย (Sum Sale)";
            chartArea2.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea2.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea2.BackColor = System.Drawing.Color.White;
            chartArea2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            chartArea2.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea2.Name = "Default";
            chartArea2.ShadowOffset = 2;
            this.ChartPrice.ChartAreas.Add(chartArea2);
            legend2.Alignment = System.Drawing.StringAlignment.Far;
            legend2.BackColor = System.Drawing.Color.White;
            legend2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            legend2.Docking = Dundas.Charting.WinControl.LegendDocking.Top;
            legend2.Name = "Default";
            legend2.ShadowOffset = 2;
            this.ChartPrice.Legends.Add(legend2);
            this.ChartPrice.Location = new System.Drawing.Point(9, 26);
            this.ChartPrice.Name = "ChartPrice";
            this.ChartPrice.Palette = ((Dundas.Charting.WinControl.ChartColorPalette)(12));
            series2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series2.CustomAttributes = "LabelStyle=Top";
            series2.Name = "Default";
            series2.ShadowOffset = 1;
            series2.ShowLabelAsValue = true;
            series2.SmartLabels.Enabled = true;
            this.ChartPrice.Series.Add(series2);
            this.ChartPrice.Size = new System.Drawing.Size(745, 334);
            this.ChartPrice.TabIndex = 2;
            title2.Name = "Title1";
            title2.Text = "PRICE REPORT";
            this.ChartPrice.Titles.Add(title2);
            this.ChartPrice.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartPrice.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.ChartPrice.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(105, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(249, 19);
            this.label7.TabIndex = 0;
            this.label7.Text = "พนักงาน";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btOfficer
            // 
            this.btOfficer.BackColor = System.Drawing.Color.Lavender;
            this.btOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOfficer.Location = new System.Drawing.Point(12, 21);
            this.btOfficer.Name = "btOfficer";
            this.btOfficer.Size = new System.Drawing.Size(92, 25);
            this.btOfficer.TabIndex = 1;
            this.btOfficer.Text = "&Officer";
            this.btOfficer.UseVisualStyleBackColor = false;
            this.btOfficer.Click += new System.EventHandler(this.btOfficer_Click);
            // 
            // lbOfficerName
            // 
            this.lbOfficerName.BackColor = System.Drawing.Color.Transparent;
            this.lbOfficerName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbOfficerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOfficerName.ForeColor = System.Drawing.Color.Green;
            this.lbOfficerName.Location = new System.Drawing.Point(105, 21);
            this.lbOfficerName.Name = "lbOfficerName";
            this.lbOfficerName.Size = new System.Drawing.Size(249, 24);
            this.lbOfficerName.TabIndex = 2;
            this.lbOfficerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(12, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(229, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "&Price Type (เลือกแบบยอดขาย)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(360, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Report &Type (เลือกรายงาน)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(742, 4);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 22;
            this.tbCopy.Visible = false;
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(640, 527);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(140, 32);
            this.btSearch.TabIndex = 20;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(12, 527);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(104, 32);
            this.btCancel.TabIndex = 21;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tbServiceName
            // 
            this.tbServiceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbServiceName.ForeColor = System.Drawing.Color.Blue;
            this.tbServiceName.Location = new System.Drawing.Point(605, 71);
            this.tbServiceName.MaxLength = 99;
            this.tbServiceName.Name = "tbServiceName";
            this.tbServiceName.Size = new System.Drawing.Size(175, 22);
            this.tbServiceName.TabIndex = 16;
            this.tbServiceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbServiceName_KeyPress);
            this.tbServiceName.Enter += new System.EventHandler(this.tbServiceName_Enter);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(605, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(175, 23);
            this.label6.TabIndex = 15;
            this.label6.Text = "Service &Name (ชื่อบริการ)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // fReportSellServiceBySingleSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.tbServiceName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.cbShowNumber);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.dpEndYear);
            this.Controls.Add(this.dpStartYear);
            this.Controls.Add(this.lbEndYear);
            this.Controls.Add(this.lbStartYear);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.lbMonth);
            this.Controls.Add(this.cbReportType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.cbPriceType);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btOfficer);
            this.Controls.Add(this.lbOfficerName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCopy);
            this.Name = "fReportSellServiceBySingleSale";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Sell Service By Single Sale (รายงานการขายบริการของพนักงานขายแต่ละราย)";
            this.Load += new System.EventHandler(this.ReportSellServiceBySingleSale_Load);
            this.tabControl1.ResumeLayout(false);
            this.GridPageProduct.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGService)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.GridPageCustomer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGCustomer)).EndInit();
            this.GraphUnitsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartUnits)).EndInit();
            this.GraphPricePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
