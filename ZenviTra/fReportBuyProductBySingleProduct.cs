/*
 * Builds a per-supplier purchase report for one product, by day of a month, month of a year or
 * year of a range, and shows it in a grid and two column charts. Load takes rights and settings
 * from myClass, fills the branch list, creates the Daily and Monthly tables and, in iMode 1,
 * searches at once. btSearch_Click runs two queries, walks both in SupplierNumber order to sum one
 * row per supplier, puts a total row first and rebuilds the charts. InitGridSupplier binds the
 * table named by iReportType, and dtGSupplier_FormattingRow colours cells using the same "n:Unit"
 * and "n:Price" keys.
 */
namespace ZenviTra
{
    using Dundas.Charting.WinControl;
    using Janus.Windows.GridEX;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Report window for one product: per supplier, it shows units bought and buy price by day of a
    /// month, month of a year, or a range of years. Results go into a Janus grid and two Dundas
    /// column charts (units and price).
    /// </summary>
    public class fReportBuyProductBySingleProduct : Form
    {
        /// <summary>
        /// Closes the window through btCancel_Click.
        /// </summary>
        private Button btCancel;
        /// <summary>
        /// Opens the product picker. btSearch_Click moves focus here when no product has been
        /// chosen.
        /// </summary>
        private Button btProduct;
        /// <summary>
        /// Runs btSearch_Click. MakeTrueValue also moves focus here for a moment to commit a year
        /// being typed.
        /// </summary>
        private Button btSearch;
        /// <summary>
        /// Its CheckedChanged handler turns the ChartUnits toolbar on or off.
        /// </summary>
        private CheckBox cbEnableChartToolbar;
        /// <summary>
        /// Does the same for the ChartPrice toolbar.
        /// </summary>
        private CheckBox cbEnableChartToolbarPrice;
        /// <summary>
        /// Holds "number - name" entries with the all-branches entry at index 0. btSearch_Click
        /// parses the selected text back into a branch number.
        /// </summary>
        private ComboBox cbBranchName;
        /// <summary>
        /// Read only while a search adds the chart series. Ticking or clearing it later changes
        /// nothing until the next search.
        /// </summary>
        private CheckBox cbShowNumber;
        /// <summary>
        /// Index 0 shows unit columns in the grid and index 1 shows price columns. Its handler maps
        /// the index to iSupplierViewType.
        /// </summary>
        private ComboBox cbSupplierViewType;
        /// <summary>
        /// After a search it holds one column series of the chosen price type per period, named
        /// after the grand total.
        /// </summary>
        private Chart ChartPrice;
        /// <summary>
        /// After a search it holds one column series of units per period, named after the grand
        /// total.
        /// </summary>
        private Chart ChartUnits;
        /// <summary>
        /// Branch to preselect when iMode is not 0. 0 selects the all-branches entry at index 0.
        /// </summary>
        public long lBranchNumber = 0L;
        /// <summary>
        /// Shown only for yearly reports.
        /// </summary>
        private Label lbEndYear;
        /// <summary>
        /// Set by each successful search to a title naming the product, the price type and the
        /// period.
        /// </summary>
        private Label lbGridDetailSupplier;
        /// <summary>
        /// Shown only for daily reports, together with cbMonth.
        /// </summary>
        private Label lbMonth;
        /// <summary>
        /// After each successful search it shows the grid's row count, including the total row.
        /// </summary>
        public Label lbNumberItemsSupplier;
        /// <summary>
        /// Its text switches between a year caption and a start-year caption as the report type
        /// changes.
        /// </summary>
        private Label lbStartYear;
        /// <summary>
        /// Must be assigned before the form loads, because Load reads access rights, the connection
        /// string and the branch from it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Filled from the product picker. It is appended to the displayed name only when myClass
        /// allows colour and size.
        /// </summary>
        public string strProductColorName = "";
        /// <summary>
        /// Tab that hosts ChartPrice and its toolbar checkbox.
        /// </summary>
        private TabPage GraphPricePage;
        /// <summary>
        /// Tab that hosts the supplier grid, its view-type combo, title and row count.
        /// </summary>
        private TabPage GridPageProduct;
        /// <summary>
        /// Tab that hosts ChartUnits and its toolbar checkbox.
        /// </summary>
        private TabPage GraphUnitsPage;
        /// <summary>
        /// Holds the grid tab and the two chart tabs.
        /// </summary>
        private TabControl tabControl1;
        /// <summary>
        /// Hidden, disabled text box that ctCopy_Click uses as a bridge to the clipboard.
        /// </summary>
        private TextBox tbCopy;
        /// <summary>
        /// Items are the texts "1" to "12", so btSearch_Click reads the month number straight from
        /// its text.
        /// </summary>
        private ComboBox cbMonth;
        /// <summary>
        /// Index 0 excludes VAT and index 1 includes it. Every price cell, total, caption and title
        /// follows this index.
        /// </summary>
        private ComboBox cbPriceType;
        /// <summary>
        /// Index 0 daily, 1 monthly, 2 yearly. A successful branch of btSearch_Click sets
        /// iReportType to the index plus one.
        /// </summary>
        private ComboBox cbReportType;
        /// <summary>
        /// Context menu attached to the grid, with Copy and Select All Rows.
        /// </summary>
        private ContextMenuStrip ctMenuStrip;
        /// <summary>
        /// Shows only the year (custom format "yyyy"). Only the Year of its value is read.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dpEndYear;
        /// <summary>
        /// Shows only the year. It is the year for daily and monthly reports and the start year for
        /// yearly reports.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dpStartYear;
        /// <summary>
        /// Its structure and binding are rebuilt from nothing by each InitGridSupplier call.
        /// </summary>
        public GridEX dtGSupplier;
        /// <summary>
        /// Disabled in Load when the user lacks the copy right.
        /// </summary>
        private ToolStripMenuItem ctCopy;
        /// <summary>
        /// Always left enabled.
        /// </summary>
        private ToolStripMenuItem ctSelectAllRows;
        /// <summary>
        /// label1 to label7 are static captions. No code outside the designer changes them.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Shows the product's display name. In iMode 1 the caller fills it, and Load copies it
        /// into strProductName.
        /// </summary>
        public System.Windows.Forms.Label lbProductName;
        /// <summary>
        /// Made visible only while a search merges rows, then reset to 0 and hidden.
        /// </summary>
        public System.Windows.Forms.ProgressBar pbPercent;

        /// <summary>
        /// Passed on to the product picker opened by btProduct_Click.
        /// </summary>
        public long lLoginONumber = 0L;
        /// <summary>
        /// 0 means no product has been chosen yet, and btSearch_Click refuses to run.
        /// </summary>
        public long lProductNumber = 0L;
        /// <summary>
        /// Used in the grid title and both chart titles. It may carry colour and size suffixes.
        /// </summary>
        public string strProductName = "";
        /// <summary>
        /// Filled from the product picker and appended after the colour suffix when allowed.
        /// </summary>
        public string strProductSizeName = "";
        /// <summary>
        /// 0 opens with empty criteria and the user's own branch. 1 takes its criteria from the
        /// public fields below and runs the search as soon as the form loads.
        /// </summary>
        public int iMode = 0;
        /// <summary>
        /// Fore colour for zero cells and for the 0 ID of the total row, so they fade next to real
        /// values.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// Applied only to non-zero cells of the total row. The total row's own style uses
        /// Color.Red directly, not this field.
        /// </summary>
        public Color ColorTotalRowFore = Color.Red;
        /// <summary>
        /// Holds the tables "Daily", "Monthly", "Supplier" and, once a yearly report has run,
        /// "Yearly".
        /// </summary>
        public DataSet SupplierDataSet = new DataSet();
        /// <summary>
        /// Holds only the "Temp" table of purchase lines from the latest search.
        /// </summary>
        public DataSet TempDataSet = new DataSet();
        /// <summary>
        /// One-based report type for iMode 1: 1 daily, 2 monthly, 3 yearly. It is mapped onto the
        /// zero-based combo index.
        /// </summary>
        public int iReportTypeIn = 0;
        /// <summary>
        /// One-based month for iMode 1. It is mapped onto the zero-based cbMonth index.
        /// </summary>
        public int iMonth = 0;
        /// <summary>
        /// Combo index for iMode 1: 0 exclude VAT, 1 include VAT.
        /// </summary>
        public int iPriceType = 0;
        /// <summary>
        /// Start year for iMode 1. Only its Year is used once copied into dpStartYear.
        /// </summary>
        public DateTime dtStartYear = DateTime.Now;
        /// <summary>
        /// End year for iMode 1, used only when iReportTypeIn selects the yearly report.
        /// </summary>
        public DateTime dtEndYear = DateTime.Now;

        /// <summary>
        /// Report last built by a successful search: 0 none yet, 1 daily, 2 monthly, 3 yearly. The
        /// grid code uses it to pick the table and its column names.
        /// </summary>
        private int iReportType = 0;
        /// <summary>
        /// 1 shows unit columns and 2 shows price columns in the grid. It stays 0 until
        /// cbSupplierViewType gets its first selection in Load.
        /// </summary>
        private int iSupplierViewType = 0;
        /// <summary>
        /// Year range of the last yearly search. InitGridSupplier and dtGSupplier_FormattingRow
        /// build "year:Unit" keys from it, so it must match the columns of the Yearly table.
        /// </summary>
        private int iStartYear = 0;
        /// <summary>
        /// Last year of the range. The grid and row formatter loop from iStartYear to this value
        /// inclusive.
        /// </summary>
        private int iEndYear = 0;

        /// <summary>
        /// Set once in Load from myClass and used there to enable or disable ctCopy.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;
        /// <summary>
        /// Set once in Load and used there to lock cbBranchName.
        /// </summary>
        private bool m_bCanViewOtherBranchReport = false;
        /// <summary>
        /// Container of designer components, released in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds the controls only. No data is read until Load runs, so myClass can be set after
        /// construction.
        /// </summary>
        public fReportBuyProductBySingleProduct()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Applies access rights, sets default criteria, fills the branch list and creates the
        /// Daily and Monthly tables. In iMode 1 it then overrides the criteria and runs the search
        /// at once.
        /// </summary>
        private void fReportBuyProductBySingleProduct_Load(object sender, EventArgs e)
        {
            bool success = true;
            string errorMessage = "";
            // Without the copy right the context menu keeps Select All Rows but loses Copy to
            // Clipboard.
            this.m_bCanCopyGridDataToClipboard = this.myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            // This right affects only whether cbBranchName can be changed. The branch list itself
            // is always filled in full.
            this.m_bCanViewOtherBranchReport = this.myClass.GetAccessLevelAllow("ViewOtherBranchReport");
            if (!this.m_bCanCopyGridDataToClipboard)
            {
                this.ctCopy.Enabled = false;
            }
            // Without the right to view other branches, the branch combo stays locked on the
            // preselected entry.
            if (!this.m_bCanViewOtherBranchReport)
            {
                this.cbBranchName.Enabled = false;
            }
            if (success)
            {
                // Setting this index raises cbReportType_SelectedIndexChanged, which shows or
                // hides the month and year inputs.
                this.cbReportType.SelectedIndex = 0;
                // Default price type is index 1, Include VAT.
                this.cbPriceType.SelectedIndex = 1;
                // cbMonth holds "1" to "12", so the current month minus one is its index.
                this.cbMonth.SelectedIndex = DateTime.Now.Month - 1;
                // This raises cbSupplierViewType_SelectedIndexChanged, which sets
                // iSupplierViewType to 1. The grid is not built because iReportType is still 0.
                this.cbSupplierViewType.SelectedIndex = 0;
                // Both pickers start at today, which, given their year-only format, means the
                // current year.
                this.dpStartYear.Value = DateTime.Now;
                // dpEndYear is still hidden at this point, because the report type is daily.
                this.dpEndYear.Value = DateTime.Now;
                // Must run before any search, because btSearch_Click reads the branch selection
                // this fills.
                this.GetAllBranch();
                // Runs once per form instance. A second call would add tables whose names already
                // exist in SupplierDataSet, which DataSet rejects.
                this.InitReportDataSet();
                // The window opens maximized whatever size the designer gave it.
                this.WindowState = FormWindowState.Maximized;
                // The caller must already have set lProductNumber and lbProductName.Text. The
                // product name is read back from the label, and the search below needs the number.
                if (this.iMode == 1)
                {
                    // iReportTypeIn is one-based, so 1 (daily) becomes index 0.
                    this.cbReportType.SelectedIndex = this.iReportTypeIn - 1;
                    // Unlike iReportTypeIn and iMonth, iPriceType is already zero-based and is
                    // used as the index directly.
                    this.cbPriceType.SelectedIndex = this.iPriceType;
                    // For example, iMonth 3 gives index 2, whose text is "3".
                    this.cbMonth.SelectedIndex = this.iMonth - 1;
                    // These assignments come after the report-type index is set, so the pickers
                    // shown for that type already hold the caller's years.
                    this.dpStartYear.Value = this.dtStartYear;
                    this.dpEndYear.Value = this.dtEndYear;
                    this.strProductName = this.lbProductName.Text;
                    // Load runs before the form is first shown, so the window opens with the
                    // report already built. btSearch_Click does not use the sender and arguments
                    // passed on here.
                    this.btSearch_Click(sender, e);
                }
            }
            else
            {
                MessageBox.Show(errorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Close();
            }
        }

        /// <summary>
        /// Escape anywhere in the window closes it and is reported as handled. Every other key goes
        /// through normal command-key processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // For key messages WParam holds the virtual-key code, and 0x1b is the Escape key.
            if (msg.WParam.ToInt32() != 0x1b)
            {
                // Every other key keeps its normal behaviour, including Enter for the KeyPress
                // focus chain.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            this.Close();
            // Returning true marks the key as handled, so no control also receives Escape.
            return true;
        }

        /// <summary>
        /// Fills cbBranchName with an all-branches entry at index 0, then one "number - name" entry
        /// per branch ordered by number, and selects the entry that fits iMode.
        /// </summary>
        private void GetAllBranch()
        {
            int index = 0;
            // The connection string comes from myClass, which is why myClass must be set before
            // Load.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            // The connection must be open before ExecuteReader. It stays open until the reader has
            // been read to the end.
            connection.Open();
            // Ordered by number, so the combo lists branches in ascending order after the
            // all-branches entry.
            command.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader reader = command.ExecuteReader();
            // Index 0 is the entry btSearch_Click treats as no branch filter. Branch rows start at
            // index 1.
            this.cbBranchName.Items.Insert(index, "ทุกสาขา");
            // From here on, index is both the insert position and the entry's combo index, so it
            // must advance once per row.
            index++;
            while (reader.Read())
            {
                // btSearch_Click recovers the branch number as the text before the first space, so
                // this "number - name" shape must stay. For example, "12 - North" gives 12.
                this.cbBranchName.Items.Insert(index, reader.GetInt32(0).ToString() + " - " + reader.GetString(1).TrimEnd());
                // In iMode 0 the logged-in user's own branch is preselected. If no row matches it,
                // nothing is selected.
                if (this.iMode == 0)
                {
                    if (reader.GetInt32(0) == this.myClass.BranchNumber)
                    {
                        this.cbBranchName.SelectedIndex = index;
                    }
                }
                else if (this.lBranchNumber == 0L)
                {
                    this.cbBranchName.SelectedIndex = 0;
                }
                else if (reader.GetInt32(0) == this.lBranchNumber)
                {
                    this.cbBranchName.SelectedIndex = index;
                }
                // Advances for every row, matched or not, so index keeps pointing at the next
                // insert position.
                index++;
            }
            // The reader is closed before the connection it reads from.
            reader.Close();
            connection.Close();
        }

        /// <summary>
        /// Opens the product picker. When it returns OK, it stores the chosen product and builds
        /// the display name used in every report title.
        /// </summary>
        private void btProduct_Click(object sender, EventArgs e)
        {
            // The picker gets the same myClass so that it reads the same database and settings.
            fProduct _product = new fProduct();
            // Passed to fProduct unchanged. Its meaning lies in fProduct.
            _product.iMode = 100;
            // The picker opens in a normal window, not maximized like this form.
            _product.WindowState = FormWindowState.Normal;
            _product.lLoginONumber = this.lLoginONumber;
            _product.myClass = this.myClass;
            if (_product.ShowDialog() == DialogResult.OK)
            {
                // lPN becomes the product number, so btSearch_Click no longer refuses to run.
                this.lProductNumber = _product.lPN;
                this.lbProductName.Text = _product.strProductName;
                // Without colour or size suffixes, strProductName is the picker's name unchanged.
                this.strProductName = _product.strProductName;
                this.strProductColorName = _product.strProductColorName;
                this.strProductSizeName = _product.strProductSizeName;
                // Colour and size are appended only when the shop uses them. For example, "Shirt"
                // with colour "Red" and size "L" becomes "Shirt [Red] [L]".
                if (this.myClass.bCanUseProductColorAndSize)
                {
                    if (this.strProductColorName != "")
                    {
                        // The suffix is added to the label's current text, so a colour suffix
                        // comes before a size suffix.
                        Label colorLabel = this.lbProductName;
                        colorLabel.Text = colorLabel.Text + " [" + this.strProductColorName + "]";
                        // strProductName follows the label, so report and chart titles include the
                        // colour and size suffix.
                        this.strProductName = this.lbProductName.Text;
                    }
                    if (this.strProductSizeName != "")
                    {
                        // The size suffix is appended after any colour suffix already on the
                        // label.
                        Label sizeLabel = this.lbProductName;
                        sizeLabel.Text = sizeLabel.Text + " [" + this.strProductSizeName + "]";
                        // This keeps strProductName in step with the label once the size suffix is
                        // added.
                        this.strProductName = this.lbProductName.Text;
                    }
                }
            }
            // Focus goes back to the start of the criteria chain whether or not a product was
            // chosen.
            this.cbReportType.Focus();
        }


        /// <summary>
        /// Enter steps through the criteria in a fixed chain: report type, branch, price type,
        /// month, start year, end year, then back to report type. Hidden inputs are skipped.
        /// </summary>
        private void cbReportType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbBranchName.Focus();
            }
        }

        /// <summary>
        /// Part of the Enter chain. The next stop is the price type.
        /// </summary>
        private void cbBranchName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbPriceType.Focus();
            }
        }

        private void cbPriceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // cbMonth is visible only for daily reports. Monthly and yearly reports jump
                // straight to the start-year picker.
                if (this.cbMonth.Visible)
                {
                    this.cbMonth.Focus();
                }
                else
                {
                    this.dpStartYear.Focus();
                }
            }
        }

        private void cbMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // dpStartYear is shown in every report type, so Enter on the month normally moves
                // to it.
                if (this.dpStartYear.Visible)
                {
                    this.dpStartYear.Focus();
                }
                else
                {
                    this.cbReportType.Focus();
                }
            }
        }

        private void dpStartYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // dpEndYear is visible only for yearly reports. Otherwise Enter wraps back to the
                // report type.
                if (this.dpEndYear.Visible)
                {
                    this.dpEndYear.Focus();
                }
                else
                {
                    this.cbReportType.Focus();
                }
            }
        }

        private void dpEndYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // This end of the chain returns to the first criterion.
                this.cbReportType.Focus();
            }
        }

        /// <summary>
        /// cbShowNumber is not part of the main chain. Enter on it also goes back to the report
        /// type.
        /// </summary>
        private void cbShowNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbReportType.Focus();
            }
        }

        /// <summary>
        /// Daily needs a month and a year, monthly only a year, and yearly a start and an end year.
        /// Only the inputs the report reads are shown.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is daily: month and year shown, end year hidden.
            if (this.cbReportType.SelectedIndex == 0)
            {
                this.lbMonth.Visible = true;
                this.cbMonth.Visible = true;
                // The year caption is reset here as well, so it is right again after coming back
                // from yearly mode.
                this.lbStartYear.Text = "&Year (ปี)";
                this.lbStartYear.Visible = true;
                this.dpStartYear.Visible = true;
                this.lbEndYear.Visible = false;
                this.dpEndYear.Visible = false;
            }
            else if (this.cbReportType.SelectedIndex == 1)
            {
                // Index 1 is monthly: only the year is shown.
                this.lbMonth.Visible = false;
                this.cbMonth.Visible = false;
                this.lbStartYear.Text = "&Year (ปี)";
                this.lbStartYear.Visible = true;
                this.dpStartYear.Visible = true;
                this.lbEndYear.Visible = false;
                this.dpEndYear.Visible = false;
            }
            else if (this.cbReportType.SelectedIndex == 2)
            {
                // Index 2 is yearly: month hidden, start and end year shown.
                this.lbMonth.Visible = false;
                this.cbMonth.Visible = false;
                // In yearly mode the same picker serves as the start year, so only its label
                // changes.
                this.lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
                this.lbStartYear.Visible = true;
                this.dpStartYear.Visible = true;
                this.lbEndYear.Visible = true;
                this.dpEndYear.Visible = true;
            }
        }

        /// <summary>
        /// Moving focus off a focused year picker and back makes it commit a year still being
        /// typed. btSearch_Click calls this before reading dpStartYear.Value and dpEndYear.Value.
        /// </summary>
        private void MakeTrueValue()
        {
            // When neither picker has focus, nothing is done.
            if (this.dpStartYear.Focused)
            {
                // btSearch takes focus for a moment only so that the picker loses it. Focus then
                // returns to where the user was.
                this.btSearch.Focus();
                this.dpStartYear.Focus();
            }
            else if (this.dpEndYear.Focused)
            {
                this.btSearch.Focus();
                this.dpEndYear.Focus();
            }
        }

        private void cbEnableChartToolbar_CheckedChanged(object sender, EventArgs e)
        {
            // The toolbar follows the checkbox each time its state changes. At start the box is
            // unchecked.
            if (this.cbEnableChartToolbar.Checked)
            {
                this.ChartUnits.UI.Toolbar.Enabled = true;
            }
            else
            {
                this.ChartUnits.UI.Toolbar.Enabled = false;
            }
        }

        private void cbEnableChartToolbarPrice_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the units toggle, but for ChartPrice only.
            if (this.cbEnableChartToolbarPrice.Checked)
            {
                this.ChartPrice.UI.Toolbar.Enabled = true;
            }
            else
            {
                this.ChartPrice.UI.Toolbar.Enabled = false;
            }
        }


        /// <summary>
        /// Creates the Daily and Monthly tables with a fixed schema: SupplierID, SupplierName,
        /// TotalUnit, TotalPrice, then one "n:Unit" and one "n:Price" column per period. The grid,
        /// the search and the row formatter all address cells by these exact names.
        /// </summary>
        private void InitReportDataSet()
        {
            // The table joins SupplierDataSet before it has columns. It is later found by name,
            // "Daily", in the search, grid and format code.
            DataTable table = new DataTable("Daily");
            this.SupplierDataSet.Tables.Add(table);
            // One DataColumn object serves each column in turn and is replaced before every Add,
            // because a column can belong to only one table.
            DataColumn column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "SupplierID";
            // The four fixed columns must come first. The yearly rebuild in btSearch_Click keeps
            // exactly indices 0 to 3 and removes the rest.
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "SupplierName";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.Decimal");
            column.ColumnName = "TotalUnit";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.Decimal");
            column.ColumnName = "TotalPrice";
            table.Columns.Add(column);
            // Always 31 day columns, whatever the month's length. Days the month lacks stay 0.
            for (int i = 1; i <= 0x1f; i++)
            {
                column = new DataColumn();
                column.DataType = Type.GetType("System.Decimal");
                // Day columns come in pairs, for example "1:Unit" then "1:Price", up to
                // "31:Price", for 66 columns in all.
                column.ColumnName = i.ToString() + ":Unit";
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = Type.GetType("System.Decimal");
                column.ColumnName = i.ToString() + ":Price";
                table.Columns.Add(column);
            }
            // Yearly is not created here, because its columns depend on the chosen year range.
            // btSearch_Click creates it.
            table = new DataTable("Monthly");
            this.SupplierDataSet.Tables.Add(table);
            column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "SupplierID";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "SupplierName";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.Decimal");
            column.ColumnName = "TotalUnit";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.Decimal");
            column.ColumnName = "TotalPrice";
            table.Columns.Add(column);
            // Monthly has 12 pairs, "1:Unit" to "12:Price", after the same four fixed columns, for
            // 28 columns.
            for (int j = 1; j <= 12; j++)
            {
                column = new DataColumn();
                column.DataType = Type.GetType("System.Decimal");
                column.ColumnName = j.ToString() + ":Unit";
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = Type.GetType("System.Decimal");
                column.ColumnName = j.ToString() + ":Price";
                table.Columns.Add(column);
            }
        }

        /// <summary>
        /// Runs the selected report. It loads the distinct suppliers and the matching purchase
        /// lines, sums units and prices per supplier and period, inserts a total row on top, and
        /// redraws both charts and the grid. Each step runs only while success is still true, and
        /// one message box reports the first failure at the end.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            // The connection and command are reused by both queries of whichever report runs.
            SqlConnection selectConnection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand selectCommand = selectConnection.CreateCommand();
            // Holds the Supplier table's rows re-sorted by SupplierNumber for the merge walk.
            DataRow[] supplierRows = null;
            // Branch number text cut from the combo entry, for example "12".
            string branchText = "";
            long branchNumber = 0L;
            bool success = true;
            string errorMessage = "";
            int startYear = 0;
            int endYear = 0;
            int month = 0;
            int year = 0;
            int charIndex = 0;
            // Per-line values: units, the rounded price without VAT and the rounded price with
            // VAT.
            decimal units = 0M;
            decimal priceExVat = 0M;
            decimal priceIncVat = 0M;
            DataRow row = null;
            // Per-supplier running sums, reset for each supplier row.
            decimal supplierUnits = 0M;
            decimal supplierPrice = 0M;
            // Cursor into the Temp table, shared across all suppliers. It only moves forward, so
            // each purchase line is counted once.
            int tempIndex = 0;
            decimal buyPrice = 0M;
            decimal percentVat = 0M;
            // Set false when the next Temp row belongs to another supplier, which ends that
            // supplier's run.
            bool sameSupplier = true;
            // Grand totals over all suppliers. They feed the total row and the series names.
            decimal totalUnits = 0M;
            decimal totalPrice = 0M;
            // Series names carry the formatted grand totals and are also the keys used to look the
            // series up.
            string unitsSeriesName = "";
            string priceSeriesName = "";
            long supplierNumber = 0L;
            string supplierName = "";
            // The wait cursor stays until the end of the method, where it is reset before any
            // message appears.
            this.Cursor = Cursors.WaitCursor;
            // Must come before any picker value is read, so a half-typed year is not lost.
            this.MakeTrueValue();
            // The connection is opened even when the product check below fails. It is closed again
            // at the end.
            selectConnection.Open();
            // With no product chosen, nothing else runs, and focus moves to the Product button.
            if (success && (this.lProductNumber == 0L))
            {
                success = false;
                errorMessage = "กรุณาเลือก Product ก่อนกดปุ่ม Search !";
                this.btProduct.Focus();
            }
            if (success)
            {
                try
                {
                    // Removes the designer's "Default" series and any series from an earlier
                    // search, so each chart ends up with just the one series added below.
                    this.ChartUnits.Series.Clear();
                    this.ChartPrice.Series.Clear();
                }
                catch (Exception exception)
                {
                    success = false;
                    errorMessage = exception.Message;
                }
            }
            if (success)
            {
                // Starts at 0, meaning no branch filter, unless a branch is picked below.
                branchNumber = 0L;
                // Index 0 leaves branchNumber at 0, and 0 adds no branch condition to either
                // query.
                if (this.cbBranchName.SelectedIndex < 0)
                {
                    // No selection at all, for example when the user's branch was not in the list,
                    // falls back to the user's own branch number.
                    branchNumber = this.myClass.BranchNumber;
                }
                else if (this.cbBranchName.SelectedIndex != 0)
                {
                    // Scans for the first space. Everything before it is the branch number.
                    charIndex = 0;
                    branchText = "";
                    // Cuts the entry text at its first space, so "12 - North" gives "12".
                    while (charIndex < this.cbBranchName.Text.Length)
                    {
                        if (this.cbBranchName.Text[charIndex] == ' ')
                        {
                            branchText = this.cbBranchName.Text.Remove(charIndex, this.cbBranchName.Text.Length - charIndex);
                            // Setting charIndex to the length, followed by the increment below,
                            // ends the scan right after the first space.
                            charIndex = this.cbBranchName.Text.Length;
                        }
                        charIndex++;
                    }
                    // For example, "12 - North" gives branchText "12" and branchNumber 12.
                    branchNumber = Convert.ToInt32(branchText);
                }
                // Daily report for one month of one year.
                if (this.cbReportType.SelectedIndex == 0)
                {
                    int dayRead = 0;
                    // Indexed directly by day number 1 to 31. Slot 0 is never used.
                    decimal[] dayUnits = new decimal[0x20];
                    decimal[] dayPrices = new decimal[0x20];
                    // Set first, so the grid code later picks the Daily table and its 31 day
                    // columns.
                    this.iReportType = 1;
                    // The Daily table is rebuilt from nothing on every daily search.
                    this.SupplierDataSet.Tables["Daily"].Rows.Clear();
                    // The combo text is the month number itself, "1" to "12".
                    month = Convert.ToInt32(this.cbMonth.Text);
                    // Only the year part of the picker is used.
                    year = this.dpStartYear.Value.Year;
                    // Index 0 means excluding VAT. The title names the price type and the month.
                    if (this.cbPriceType.SelectedIndex == 0)
                    {
                        this.lbGridDetailSupplier.Text = "Report Buy From Supplier by Product [ " + this.strProductName + " ] Exclude VAT (EV) Daily [ " + month.ToString() + " / " + year.ToString() + " ]";
                    }
                    else
                    {
                        this.lbGridDetailSupplier.Text = "Report Buy From Supplier by Product [ " + this.strProductName + " ] Include VAT (IV) Daily [ " + month.ToString() + " / " + year.ToString() + " ]";
                    }
                    // Grand totals restart at 0 for each search.
                    totalUnits = 0M;
                    totalPrice = 0M;
                    for (int i = 1; i <= 0x1f; i++)
                    {
                        // Clears slots 1 to 31 of the day sums.
                        dayUnits[i] = 0M;
                        dayPrices[i] = 0M;
                    }
                    // First query: one row per supplier that has undeleted purchases (Buy.Status
                    // IS NULL) of this product in the month, optionally limited to one branch. Its
                    // row order does not matter, because the rows are re-sorted by SupplierNumber
                    // below.
                    selectCommand.CommandText = "SELECT DISTINCT Buy.SupplierNumber,RTRIM(Supplier.Name) AS 'Name' FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber WHERE  MONTH(Buy.DateTime) = " + month.ToString() + " AND YEAR(Buy.DateTime) = " + year.ToString() + " AND Buy.Status IS NULL  AND BuyStock.PN = " + this.lProductNumber.ToString() + "";
                    // Only a positive branch number adds a branch condition. Index 0 leaves the
                    // query across all branches.
                    if (branchNumber > 0L)
                    {
                        selectCommand.CommandText = selectCommand.CommandText + " AND Buy.BranchNumber = " + branchNumber.ToString() + "";
                    }
                    // The Supplier rows are re-sorted in memory later, so this name order is not
                    // used by the merge.
                    selectCommand.CommandText += " ORDER BY Name ASC ";
                    try
                    {
                        // A new adapter is made and disposed for each query, while the command and
                        // open connection are kept.
                        SqlDataAdapter adapter = new SqlDataAdapter();
                        adapter.SelectCommand = selectCommand;
                        // Clear empties every table in the set, including Daily and Monthly. Fill
                        // then adds the Supplier table on the first search and reuses it
                        // afterwards.
                        this.SupplierDataSet.Clear();
                        adapter.Fill(this.SupplierDataSet, "Supplier");
                        adapter.Dispose();
                    }
                    catch (Exception exception2)
                    {
                        success = false;
                        errorMessage = exception2.Message;
                    }
                    if (success)
                    {
                        // Second query: one row per purchase line under the same filters, with the
                        // day of purchase. Its order by SupplierNumber is what the merge below
                        // depends on.
                        selectCommand.CommandText = "SELECT Buy.SupplierNumber,DAY(Buy.DateTime) AS 'DayRead',BuyStock.Number,BuyStock.BuyPrice,BuyStock.BuyPercentVat FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber WHERE  MONTH(Buy.DateTime) = " + month.ToString() + " AND YEAR(Buy.DateTime) = " + year.ToString() + " AND Buy.Status IS NULL AND BuyStock.PN = " + this.lProductNumber.ToString() + "";
                        if (branchNumber > 0L)
                        {
                            selectCommand.CommandText = selectCommand.CommandText + " AND Buy.BranchNumber = " + branchNumber.ToString() + "";
                        }
                        // Both queries share the same filter, so every Temp row belongs to a
                        // supplier from the first query.
                        selectCommand.CommandText += " ORDER BY Buy.SupplierNumber ASC ";
                        try
                        {
                            SqlDataAdapter adapter2 = new SqlDataAdapter();
                            adapter2.SelectCommand = selectCommand;
                            // Clearing first means Temp holds only the lines of this search, not
                            // those of an earlier one.
                            this.TempDataSet.Clear();
                            adapter2.Fill(this.TempDataSet, "Temp");
                            adapter2.Dispose();
                        }
                        catch (Exception exception3)
                        {
                            success = false;
                            errorMessage = exception3.Message;
                        }
                    }
                    if (success)
                    {
                        // Sorted by SupplierNumber to match the Temp rows. The loop walks both
                        // lists in step with tempIndex, and a different sort on either side would
                        // misassign lines.
                        supplierRows = this.SupplierDataSet.Tables["Supplier"].Select("", "SupplierNumber ASC");
                        // One progress step per supplier.
                        this.pbPercent.Maximum = supplierRows.Length;
                        // The bar runs from 0 to the supplier count, one step per supplier row.
                        this.pbPercent.Minimum = 0;
                        this.pbPercent.Value = 0;
                        this.pbPercent.Visible = true;
                        // The merge starts at the first Temp row.
                        tempIndex = 0;
                        // Stops early once every Temp row has been used. Both queries share one
                        // filter, so every supplier in the list owns at least one Temp row.
                        for (int j = 0; (j < supplierRows.Length) && (tempIndex < this.TempDataSet.Tables["Temp"].Rows.Count); j++)
                        {
                            // The value goes up to one less than the maximum, because the bar is
                            // hidden as soon as the loop ends.
                            this.pbPercent.Value = j;
                            // The supplier number is the key compared with each Temp row's
                            // SupplierNumber.
                            supplierNumber = Convert.ToInt32(supplierRows[j]["SupplierNumber"]);
                            supplierName = Convert.ToString(supplierRows[j]["Name"]).TrimEnd();
                            // The row is detached until Rows.Add below, so the cell defaults can
                            // be set before it joins the table.
                            row = this.SupplierDataSet.Tables["Daily"].NewRow();
                            row["SupplierID"] = supplierNumber;
                            row["SupplierName"] = supplierName;
                            // Cells start at 0, not DBNull. The sums below read the current cell
                            // back with Convert.ToDecimal, and the row formatter does the same.
                            for (int k = 1; k <= 0x1f; k++)
                            {
                                row[k.ToString() + ":Unit"] = 0;
                                row[k.ToString() + ":Price"] = 0;
                            }
                            // Per-supplier sums restart for each supplier.
                            supplierUnits = 0M;
                            supplierPrice = 0M;
                            sameSupplier = true;
                            // Takes every consecutive Temp row of this supplier. The first row of
                            // another supplier ends the run without being consumed, so the next
                            // supplier starts there.
                            while ((tempIndex < this.TempDataSet.Tables["Temp"].Rows.Count) && sameSupplier)
                            {
                                // A match means the current Temp row belongs to this supplier and
                                // is consumed.
                                if (supplierNumber == Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["SupplierNumber"]))
                                {
                                    // The day from the query, 1 to 31, is both the column number
                                    // and the index into the day arrays.
                                    dayRead = Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["DayRead"]);
                                    units = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["Number"]);
                                    buyPrice = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["BuyPrice"]);
                                    // The VAT percentage is stored per line, so lines with
                                    // different rates are each computed at their own rate.
                                    percentVat = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["BuyPercentVat"]);
                                    // Each line is rounded with the shop's decimal format before
                                    // it is summed, so all totals are sums of rounded line
                                    // amounts.
                                    priceExVat = units * buyPrice;
                                    // The amount is formatted with the shop's decimal format and
                                    // parsed back, which rounds it to that many places.
                                    priceExVat = Convert.ToDecimal(priceExVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // Price with VAT is units times buy price times (100 + VAT%) /
                                    // 100. For example, 2 units at 50 with 7% VAT give 2 × 50 ×
                                    // 1.07 = 107.
                                    priceIncVat = units * (buyPrice * ((100M + percentVat) / 100M));
                                    // The amount with VAT is rounded the same way, using the same
                                    // format string.
                                    priceIncVat = Convert.ToDecimal(priceIncVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // Several lines on the same day add up in one cell.
                                    row[dayRead.ToString() + ":Unit"] = units + Convert.ToDecimal(row[dayRead.ToString() + ":Unit"]);
                                    supplierUnits += units;
                                    // Per-day sums over all suppliers. They later fill the total
                                    // row and the chart points.
                                    dayUnits[dayRead] += units;
                                    // Only the chosen price type is stored in the Price cells,
                                    // TotalPrice and the chart, so the grid never holds both.
                                    if (this.cbPriceType.SelectedIndex == 0)
                                    {
                                        row[dayRead.ToString() + ":Price"] = priceExVat + Convert.ToDecimal(row[dayRead.ToString() + ":Price"]);
                                        supplierPrice += priceExVat;
                                        // The day's price sum adds up the already rounded line
                                        // amounts.
                                        dayPrices[dayRead] += priceExVat;
                                    }
                                    else
                                    {
                                        row[dayRead.ToString() + ":Price"] = priceIncVat + Convert.ToDecimal(row[dayRead.ToString() + ":Price"]);
                                        supplierPrice += priceIncVat;
                                        dayPrices[dayRead] += priceIncVat;
                                    }
                                    // The cursor moves on only when a line was consumed. A
                                    // non-matching line stays for the next supplier.
                                    tempIndex++;
                                }
                                else
                                {
                                    // Stops the inner loop, leaving tempIndex on the first line of
                                    // the next supplier.
                                    sameSupplier = false;
                                }
                            }
                            // Row totals cover every day of the month for this supplier.
                            row["TotalUnit"] = supplierUnits;
                            row["TotalPrice"] = supplierPrice;
                            // Grand totals are built from the supplier totals, so they match the
                            // sum of the supplier rows.
                            totalUnits += supplierUnits;
                            totalPrice += supplierPrice;
                            // Added even when its totals are 0.
                            this.SupplierDataSet.Tables["Daily"].Rows.Add(row);
                        }
                    }
                    // The progress bar is hidden whether or not the queries succeeded.
                    this.pbPercent.Value = 0;
                    this.pbPercent.Visible = false;
                    if (success)
                    {
                        // SupplierID 0 marks the total row. dtGSupplier_FormattingRow colours by
                        // that value, so real supplier numbers must never be 0.
                        row = this.SupplierDataSet.Tables["Daily"].NewRow();
                        row["SupplierID"] = 0;
                        // The grid is later sorted by SupplierName. This row stays on top only
                        // while its name, with the leading space, sorts before every supplier
                        // name.
                        row["SupplierName"] = " Total (รวมทั้งสิ้น)";
                        row["TotalUnit"] = totalUnits;
                        row["TotalPrice"] = totalPrice;
                        // Clearing removes both the designer's placeholder title and the title of
                        // an earlier search.
                        this.ChartUnits.Titles.Clear();
                        this.ChartUnits.Titles.Add("Report Buy Units by Product [ " + this.strProductName + " ]  Daily [ " + month.ToString() + " / " + year.ToString() + " ]");
                        // Axis titles are set on the chart area named "Default", which the
                        // designer creates.
                        this.ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนซื้อ (Buy Units)";
                        this.ChartPrice.Titles.Clear();
                        // The price chart title names the chosen VAT type, like the grid title.
                        if (this.cbPriceType.SelectedIndex == 0)
                        {
                            this.ChartPrice.Titles.Add("Report Buy Price by Product [ " + this.strProductName + " ]  Exclude VAT Daily [ " + month.ToString() + " / " + year.ToString() + " ]");
                        }
                        else
                        {
                            this.ChartPrice.Titles.Add("Report Buy Price by Product [ " + this.strProductName + " ]  Include VAT Daily [ " + month.ToString() + " / " + year.ToString() + " ]");
                        }
                        this.ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาซื้อ (Buy Price)";
                        // The legend shows the grand total inside the series name. The name is
                        // then the key for looking up the series below.
                        unitsSeriesName = "Units (" + totalUnits.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        priceSeriesName = "Price (" + totalPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        // Each series is added by name. The series lookups below use the same
                        // string.
                        this.ChartUnits.Series.Add(unitsSeriesName);
                        this.ChartPrice.Series.Add(priceSeriesName);
                        // Column type is set on each new series, because the cleared designer
                        // series no longer exists.
                        this.ChartUnits.Series[unitsSeriesName].Type = SeriesChartType.Column;
                        this.ChartPrice.Series[priceSeriesName].Type = SeriesChartType.Column;
                        // When unchecked, these label properties are left as the new series has
                        // them.
                        if (this.cbShowNumber.Checked)
                        {
                            this.ChartUnits.Series[unitsSeriesName].ShowLabelAsValue = true;
                            this.ChartUnits.Series[unitsSeriesName].SmartLabels.Enabled = true;
                            this.ChartPrice.Series[priceSeriesName].ShowLabelAsValue = true;
                            this.ChartPrice.Series[priceSeriesName].SmartLabels.Enabled = true;
                        }
                        // Fills the total row's period cells and adds one chart point per day, 1
                        // to 31, including days with nothing bought.
                        for (int day = 1; day <= 0x1f; day++)
                        {
                            row[day.ToString() + ":Unit"] = dayUnits[day];
                            row[day.ToString() + ":Price"] = dayPrices[day];
                            // Chart points are rounded to the shop's decimal format again, because
                            // the unit sums come from unrounded quantities.
                            this.ChartUnits.Series[unitsSeriesName].Points.AddXY(day.ToString(), new object[] { Convert.ToDecimal(dayUnits[day].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                            this.ChartPrice.Series[priceSeriesName].Points.AddXY(day.ToString(), new object[] { Convert.ToDecimal(dayPrices[day].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                        }
                        // Inserted at position 0 after all supplier rows exist, so it sits first
                        // in the table.
                        this.SupplierDataSet.Tables["Daily"].Rows.InsertAt(row, 0);
                        // ReCalc makes each chart area recompute its axes after the new points.
                        this.ChartUnits.ChartAreas["Default"].ReCalc();
                        this.ChartPrice.ChartAreas["Default"].ReCalc();
                        // Must run after the Daily table is filled, because the grid columns and
                        // binding are rebuilt from iReportType and the table's current schema.
                        this.InitGridSupplier();
                        // The count includes the total row, so it is the number of suppliers plus
                        // one.
                        this.lbNumberItemsSupplier.Text = this.dtGSupplier.RowCount.ToString() + " รายการ";
                    }
                }
                else if (this.cbReportType.SelectedIndex == 1)
                {
                    // Monthly report for one year.
                    int monthRead = 0;
                    // Indexed directly by month number 1 to 12. Slot 0 is never used.
                    decimal[] monthUnits = new decimal[13];
                    decimal[] monthPrices = new decimal[13];
                    // Set first, so the grid code picks the Monthly table and its 12 month
                    // columns.
                    this.iReportType = 2;
                    // The Monthly table is rebuilt from nothing on every monthly search.
                    this.SupplierDataSet.Tables["Monthly"].Rows.Clear();
                    // Only the year is read. The month combo is hidden and ignored.
                    year = this.dpStartYear.Value.Year;
                    // The title names the price type and the year.
                    if (this.cbPriceType.SelectedIndex == 0)
                    {
                        this.lbGridDetailSupplier.Text = "Report Buy From Supplier by Product [ " + this.strProductName + " ]  Exclude VAT (EV) Monthly [ " + year.ToString() + " ]";
                    }
                    else
                    {
                        this.lbGridDetailSupplier.Text = "Report Buy From Supplier by Product [ " + this.strProductName + " ]  Include VAT (IV) Monthly [ " + year.ToString() + " ]";
                    }
                    // Grand totals restart at 0 for this search.
                    totalUnits = 0M;
                    totalPrice = 0M;
                    for (int m = 1; m <= 12; m++)
                    {
                        // Clears slots 1 to 12 of the month sums.
                        monthUnits[m] = 0M;
                        monthPrices[m] = 0M;
                    }
                    // Same supplier query as the daily report, but filtered by year only.
                    selectCommand.CommandText = "SELECT DISTINCT Buy.SupplierNumber,RTRIM(Supplier.Name) AS 'Name' FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber WHERE  YEAR(Buy.DateTime) = " + year.ToString() + " AND Buy.Status IS NULL  AND BuyStock.PN = " + this.lProductNumber.ToString() + "";
                    // The branch condition is added only for a positive branch number.
                    if (branchNumber > 0L)
                    {
                        selectCommand.CommandText = selectCommand.CommandText + " AND Buy.BranchNumber = " + branchNumber.ToString() + "";
                    }
                    // Like the daily report, this name order is replaced by the in-memory sort
                    // below.
                    selectCommand.CommandText += " ORDER BY Name ASC ";
                    try
                    {
                        SqlDataAdapter adapter3 = new SqlDataAdapter();
                        adapter3.SelectCommand = selectCommand;
                        // Empties every table in the set before the Supplier table is refilled.
                        this.SupplierDataSet.Clear();
                        adapter3.Fill(this.SupplierDataSet, "Supplier");
                        adapter3.Dispose();
                    }
                    catch (Exception exception4)
                    {
                        success = false;
                        errorMessage = exception4.Message;
                    }
                    if (success)
                    {
                        // Ordered by SupplierNumber for the same merge walk as in the daily
                        // report.
                        selectCommand.CommandText = "SELECT Buy.SupplierNumber,Month(Buy.DateTime) AS 'MonthRead',BuyStock.Number,BuyStock.BuyPrice,BuyStock.BuyPercentVat FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber WHERE  YEAR(Buy.DateTime) = " + year.ToString() + " AND Buy.Status IS NULL AND BuyStock.PN = " + this.lProductNumber.ToString() + "";
                        if (branchNumber > 0L)
                        {
                            selectCommand.CommandText = selectCommand.CommandText + " AND Buy.BranchNumber = " + branchNumber.ToString() + "";
                        }
                        // The merge walk depends on this supplier order.
                        selectCommand.CommandText += " ORDER BY Buy.SupplierNumber ASC ";
                        try
                        {
                            SqlDataAdapter adapter4 = new SqlDataAdapter();
                            adapter4.SelectCommand = selectCommand;
                            // Temp is emptied before it is refilled, so only this year's lines
                            // remain.
                            this.TempDataSet.Clear();
                            adapter4.Fill(this.TempDataSet, "Temp");
                            adapter4.Dispose();
                        }
                        catch (Exception exception5)
                        {
                            success = false;
                            errorMessage = exception5.Message;
                        }
                    }
                    if (success)
                    {
                        // Sorted by SupplierNumber to match the Temp row order in the merge walk.
                        supplierRows = this.SupplierDataSet.Tables["Supplier"].Select("", "SupplierNumber ASC");
                        // The progress bar gets one step per supplier, as in the daily report.
                        this.pbPercent.Maximum = supplierRows.Length;
                        this.pbPercent.Minimum = 0;
                        this.pbPercent.Value = 0;
                        this.pbPercent.Visible = true;
                        tempIndex = 0;
                        // Stops early when Temp runs out, as in the daily loop.
                        for (int n = 0; (n < supplierRows.Length) && (tempIndex < this.TempDataSet.Tables["Temp"].Rows.Count); n++)
                        {
                            this.pbPercent.Value = n;
                            supplierNumber = Convert.ToInt32(supplierRows[n]["SupplierNumber"]);
                            supplierName = Convert.ToString(supplierRows[n]["Name"]).TrimEnd();
                            // Detached Monthly row, added to the table after its sums are
                            // complete.
                            row = this.SupplierDataSet.Tables["Monthly"].NewRow();
                            row["SupplierID"] = supplierNumber;
                            row["SupplierName"] = supplierName;
                            // Cells start at 0 so the additions below can read them back.
                            for (int monthColumn = 1; monthColumn <= 12; monthColumn++)
                            {
                                row[monthColumn.ToString() + ":Unit"] = 0;
                                row[monthColumn.ToString() + ":Price"] = 0;
                            }
                            // Per-supplier sums restart for each supplier.
                            supplierUnits = 0M;
                            supplierPrice = 0M;
                            sameSupplier = true;
                            while ((tempIndex < this.TempDataSet.Tables["Temp"].Rows.Count) && sameSupplier)
                            {
                                // A matching row belongs to this supplier and is consumed.
                                if (supplierNumber == Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["SupplierNumber"]))
                                {
                                    // MonthRead, 1 to 12, selects both the column pair and the
                                    // array slot.
                                    monthRead = Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["MonthRead"]);
                                    units = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["Number"]);
                                    buyPrice = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["BuyPrice"]);
                                    percentVat = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["BuyPercentVat"]);
                                    // Lines are rounded before they are summed, exactly as in the
                                    // daily report.
                                    priceExVat = units * buyPrice;
                                    priceExVat = Convert.ToDecimal(priceExVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    priceIncVat = units * (buyPrice * ((100M + percentVat) / 100M));
                                    priceIncVat = Convert.ToDecimal(priceIncVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // Several lines in the same month add up in one cell.
                                    row[monthRead.ToString() + ":Unit"] = units + Convert.ToDecimal(row[monthRead.ToString() + ":Unit"]);
                                    supplierUnits += units;
                                    monthUnits[monthRead] += units;
                                    // Only the chosen price type goes into the Price cells and
                                    // sums.
                                    if (this.cbPriceType.SelectedIndex == 0)
                                    {
                                        row[monthRead.ToString() + ":Price"] = priceExVat + Convert.ToDecimal(row[monthRead.ToString() + ":Price"]);
                                        supplierPrice += priceExVat;
                                        monthPrices[monthRead] += priceExVat;
                                    }
                                    else
                                    {
                                        row[monthRead.ToString() + ":Price"] = priceIncVat + Convert.ToDecimal(row[monthRead.ToString() + ":Price"]);
                                        supplierPrice += priceIncVat;
                                        monthPrices[monthRead] += priceIncVat;
                                    }
                                    // The cursor advances only on a consumed line.
                                    tempIndex++;
                                }
                                else
                                {
                                    // A line of another supplier ends this supplier's run without
                                    // being consumed.
                                    sameSupplier = false;
                                }
                            }
                            // Yearly totals for this supplier over all 12 months.
                            row["TotalUnit"] = supplierUnits;
                            row["TotalPrice"] = supplierPrice;
                            totalUnits += supplierUnits;
                            totalPrice += supplierPrice;
                            // The row is added even when its totals are 0.
                            this.SupplierDataSet.Tables["Monthly"].Rows.Add(row);
                        }
                    }
                    // The bar is reset and hidden whether or not the queries succeeded.
                    this.pbPercent.Value = 0;
                    this.pbPercent.Visible = false;
                    if (success)
                    {
                        // Total row marked by SupplierID 0, placed first in the table below.
                        row = this.SupplierDataSet.Tables["Monthly"].NewRow();
                        row["SupplierID"] = 0;
                        // The leading space keeps it first when the grid sorts by name.
                        row["SupplierName"] = " Total (รวมทั้งสิ้น)";
                        row["TotalUnit"] = totalUnits;
                        row["TotalPrice"] = totalPrice;
                        // The chart titles are replaced with monthly ones naming the year.
                        this.ChartUnits.Titles.Clear();
                        this.ChartUnits.Titles.Add("Report Buy Units by Product [ " + this.strProductName + " ]  Monthly [ " + year.ToString() + " ]");
                        this.ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนซื้อ (Buy Units)";
                        this.ChartPrice.Titles.Clear();
                        if (this.cbPriceType.SelectedIndex == 0)
                        {
                            this.ChartPrice.Titles.Add("Report Buy Price by Product [ " + this.strProductName + " ]  Exclude VAT Monthly [ " + year.ToString() + " ]");
                        }
                        else
                        {
                            this.ChartPrice.Titles.Add("Report Buy Price by Product [ " + this.strProductName + " ]  Include VAT Monthly [ " + year.ToString() + " ]");
                        }
                        this.ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาซื้อ (Buy Price)";
                        // Legend names show the grand totals with thousands separators.
                        unitsSeriesName = "Units (" + totalUnits.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        priceSeriesName = "Price (" + totalPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        this.ChartUnits.Series.Add(unitsSeriesName);
                        this.ChartPrice.Series.Add(priceSeriesName);
                        this.ChartUnits.Series[unitsSeriesName].Type = SeriesChartType.Column;
                        this.ChartPrice.Series[priceSeriesName].Type = SeriesChartType.Column;
                        if (this.cbShowNumber.Checked)
                        {
                            this.ChartUnits.Series[unitsSeriesName].ShowLabelAsValue = true;
                            this.ChartUnits.Series[unitsSeriesName].SmartLabels.Enabled = true;
                            this.ChartPrice.Series[priceSeriesName].ShowLabelAsValue = true;
                            this.ChartPrice.Series[priceSeriesName].SmartLabels.Enabled = true;
                        }
                        // One chart point and one total-row cell pair for each month, 1 to 12,
                        // including months with nothing bought.
                        for (int monthIndex = 1; monthIndex <= 12; monthIndex++)
                        {
                            row[monthIndex.ToString() + ":Unit"] = monthUnits[monthIndex];
                            row[monthIndex.ToString() + ":Price"] = monthPrices[monthIndex];
                            this.ChartUnits.Series[unitsSeriesName].Points.AddXY(monthIndex.ToString(), new object[] { Convert.ToDecimal(monthUnits[monthIndex].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                            this.ChartPrice.Series[priceSeriesName].Points.AddXY(monthIndex.ToString(), new object[] { Convert.ToDecimal(monthPrices[monthIndex].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                        }
                        // Inserted at position 0, after all supplier rows.
                        this.SupplierDataSet.Tables["Monthly"].Rows.InsertAt(row, 0);
                        this.ChartUnits.ChartAreas["Default"].ReCalc();
                        this.ChartPrice.ChartAreas["Default"].ReCalc();
                        // Runs only after the Monthly table is complete.
                        this.InitGridSupplier();
                        // The count includes the total row.
                        this.lbNumberItemsSupplier.Text = this.dtGSupplier.RowCount.ToString() + " รายการ";
                    }
                }
                else if (this.cbReportType.SelectedIndex == 2)
                {
                    // Yearly report over a range of years, from the start picker to the end
                    // picker.
                    startYear = this.dpStartYear.Value.Year;
                    endYear = this.dpEndYear.Value.Year;
                    // The end year must be strictly later than the start year. A single year is
                    // rejected with the message below.
                    if (endYear > startYear)
                    {
                        // Stored for the grid code, which rebuilds the "year:Unit" and "year:Price"
                        // keys from these two fields.
                        this.iStartYear = startYear;
                        this.iEndYear = endYear;
                        int yearRead = 0;
                        // Indexed by year minus startYear, so indices 0 to endYear − startYear are
                        // used. For example, 2019 to 2021 uses 0, 1 and 2.
                        decimal[] yearUnits = new decimal[(endYear - startYear) + 2];
                        // The price array has the same offset indexing as the unit array.
                        decimal[] yearPrices = new decimal[(endYear - startYear) + 2];
                        // Column variable reused while the year columns are built.
                        DataColumn column;
                        // Set only once the year range has passed the check above.
                        this.iReportType = 3;
                        // After the first yearly search the table exists. Its rows are dropped and
                        // its year columns are replaced to suit the new range.
                        if (this.SupplierDataSet.Tables["Yearly"] != null)
                        {
                            // Rows are removed before columns, so no row holds values for columns
                            // about to go.
                            this.SupplierDataSet.Tables["Yearly"].Rows.Clear();
                            // Removes from the last column down to index 4, keeping the four fixed
                            // columns. Going downward keeps the remaining indices valid during
                            // removal.
                            for (int columnIndex = this.SupplierDataSet.Tables["Yearly"].Columns.Count - 1; columnIndex >= 4; columnIndex--)
                            {
                                // Columns are removed by name, read from the current index.
                                this.SupplierDataSet.Tables["Yearly"].Columns.Remove(this.SupplierDataSet.Tables["Yearly"].Columns[columnIndex].ColumnName);
                            }
                            // New pairs follow the same year order as at creation, for example
                            // 2019 to 2021 gives "2019:Unit", "2019:Price" up to "2021:Price".
                            for (int yearColumn = startYear; yearColumn <= endYear; yearColumn++)
                            {
                                column = new DataColumn();
                                column.DataType = Type.GetType("System.Decimal");
                                column.ColumnName = yearColumn.ToString() + ":Unit";
                                this.SupplierDataSet.Tables["Yearly"].Columns.Add(column);
                                column = new DataColumn();
                                column.DataType = Type.GetType("System.Decimal");
                                column.ColumnName = yearColumn.ToString() + ":Price";
                                this.SupplierDataSet.Tables["Yearly"].Columns.Add(column);
                            }
                        }
                        else
                        {
                            // First yearly search: the table is created with the same four fixed
                            // columns as Daily and Monthly.
                            DataTable yearlyTable = new DataTable("Yearly");
                            this.SupplierDataSet.Tables.Add(yearlyTable);
                            column = new DataColumn();
                            column.DataType = Type.GetType("System.Int32");
                            column.ColumnName = "SupplierID";
                            yearlyTable.Columns.Add(column);
                            column = new DataColumn();
                            column.DataType = Type.GetType("System.String");
                            column.ColumnName = "SupplierName";
                            yearlyTable.Columns.Add(column);
                            column = new DataColumn();
                            column.DataType = Type.GetType("System.Decimal");
                            column.ColumnName = "TotalUnit";
                            yearlyTable.Columns.Add(column);
                            column = new DataColumn();
                            column.DataType = Type.GetType("System.Decimal");
                            column.ColumnName = "TotalPrice";
                            yearlyTable.Columns.Add(column);
                            // One unit and one price column per year, start and end included.
                            for (int yearColumn = startYear; yearColumn <= endYear; yearColumn++)
                            {
                                column = new DataColumn();
                                column.DataType = Type.GetType("System.Decimal");
                                column.ColumnName = yearColumn.ToString() + ":Unit";
                                yearlyTable.Columns.Add(column);
                                column = new DataColumn();
                                column.DataType = Type.GetType("System.Decimal");
                                column.ColumnName = yearColumn.ToString() + ":Price";
                                yearlyTable.Columns.Add(column);
                            }
                        }
                        // The title names the price type and the year range.
                        if (this.cbPriceType.SelectedIndex == 0)
                        {
                            this.lbGridDetailSupplier.Text = "Report Buy From Supplier by Product [ " + this.strProductName + " ]  Exclude VAT (EV) Yearly [ " + startYear.ToString() + " - " + endYear.ToString() + " ]";
                        }
                        else
                        {
                            this.lbGridDetailSupplier.Text = "Report Buy From Supplier by Product [ " + this.strProductName + " ]  Include VAT (IV) Yearly [ " + startYear.ToString() + " - " + endYear.ToString() + " ]";
                        }
                        // Grand totals restart at 0 for this search.
                        totalUnits = 0M;
                        totalPrice = 0M;
                        for (int yearIndex = startYear; yearIndex <= endYear; yearIndex++)
                        {
                            // Offset slots run from 0 for startYear to endYear − startYear.
                            yearUnits[yearIndex - startYear] = 0M;
                            yearPrices[yearIndex - startYear] = 0M;
                        }
                        // The year filter is inclusive at both ends, matching the columns just
                        // built.
                        selectCommand.CommandText = "SELECT DISTINCT Buy.SupplierNumber,RTRIM(Supplier.Name) AS 'Name' FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber WHERE  YEAR(Buy.DateTime) >= " + startYear.ToString() + " AND YEAR(Buy.DateTime) <= " + endYear.ToString() + " AND Buy.Status IS NULL  AND BuyStock.PN = " + this.lProductNumber.ToString() + "";
                        // The branch condition is added only for a positive branch number.
                        if (branchNumber > 0L)
                        {
                            selectCommand.CommandText = selectCommand.CommandText + " AND Buy.BranchNumber = " + branchNumber.ToString() + "";
                        }
                        selectCommand.CommandText += " ORDER BY Name ASC ";
                        try
                        {
                            SqlDataAdapter adapter5 = new SqlDataAdapter();
                            adapter5.SelectCommand = selectCommand;
                            // Empties every table, including Yearly, before the Supplier table is
                            // refilled.
                            this.SupplierDataSet.Clear();
                            adapter5.Fill(this.SupplierDataSet, "Supplier");
                            adapter5.Dispose();
                        }
                        catch (Exception exception6)
                        {
                            success = false;
                            errorMessage = exception6.Message;
                        }
                        if (success)
                        {
                            // Ordered by SupplierNumber for the same merge walk as the other
                            // reports.
                            selectCommand.CommandText = "SELECT Buy.SupplierNumber,Year(Buy.DateTime) AS 'YearRead',BuyStock.Number,BuyStock.BuyPrice,BuyStock.BuyPercentVat FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber WHERE  YEAR(Buy.DateTime) >= " + startYear.ToString() + " AND YEAR(Buy.DateTime) <= " + endYear.ToString() + " AND Buy.Status IS NULL AND BuyStock.PN = " + this.lProductNumber.ToString() + "";
                            if (branchNumber > 0L)
                            {
                                selectCommand.CommandText = selectCommand.CommandText + " AND Buy.BranchNumber = " + branchNumber.ToString() + "";
                            }
                            // The merge walk depends on this supplier order.
                            selectCommand.CommandText += " ORDER BY Buy.SupplierNumber ASC ";
                            try
                            {
                                SqlDataAdapter adapter6 = new SqlDataAdapter();
                                adapter6.SelectCommand = selectCommand;
                                // Temp is emptied before it is refilled.
                                this.TempDataSet.Clear();
                                adapter6.Fill(this.TempDataSet, "Temp");
                                adapter6.Dispose();
                            }
                            catch (Exception exception7)
                            {
                                success = false;
                                errorMessage = exception7.Message;
                            }
                        }
                        if (success)
                        {
                            // Sorted by SupplierNumber to match the Temp rows.
                            supplierRows = this.SupplierDataSet.Tables["Supplier"].Select("", "SupplierNumber ASC");
                            this.pbPercent.Maximum = supplierRows.Length;
                            this.pbPercent.Minimum = 0;
                            this.pbPercent.Value = 0;
                            this.pbPercent.Visible = true;
                            tempIndex = 0;
                            // Same early stop as the daily and monthly loops.
                            for (int supplierIndex = 0; (supplierIndex < supplierRows.Length) && (tempIndex < this.TempDataSet.Tables["Temp"].Rows.Count); supplierIndex++)
                            {
                                this.pbPercent.Value = supplierIndex;
                                supplierNumber = Convert.ToInt32(supplierRows[supplierIndex]["SupplierNumber"]);
                                supplierName = Convert.ToString(supplierRows[supplierIndex]["Name"]).TrimEnd();
                                // Detached Yearly row. It uses the columns built for the current
                                // range.
                                row = this.SupplierDataSet.Tables["Yearly"].NewRow();
                                row["SupplierID"] = supplierNumber;
                                row["SupplierName"] = supplierName;
                                // Year cells start at 0 so the additions below can read them back.
                                for (int yearColumn = startYear; yearColumn <= endYear; yearColumn++)
                                {
                                    row[yearColumn.ToString() + ":Unit"] = 0;
                                    row[yearColumn.ToString() + ":Price"] = 0;
                                }
                                // Per-supplier sums restart for each supplier.
                                supplierUnits = 0M;
                                supplierPrice = 0M;
                                sameSupplier = true;
                                while ((tempIndex < this.TempDataSet.Tables["Temp"].Rows.Count) && sameSupplier)
                                {
                                    // A matching row belongs to this supplier and is consumed.
                                    if (supplierNumber == Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["SupplierNumber"]))
                                    {
                                        // The query limits YearRead to the inclusive range, so
                                        // yearRead − startYear stays inside the arrays and the
                                        // column exists.
                                        yearRead = Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["YearRead"]);
                                        units = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["Number"]);
                                        buyPrice = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["BuyPrice"]);
                                        percentVat = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["BuyPercentVat"]);
                                        // Lines are rounded before they are summed, exactly as in
                                        // the other reports.
                                        priceExVat = units * buyPrice;
                                        priceExVat = Convert.ToDecimal(priceExVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                        priceIncVat = units * (buyPrice * ((100M + percentVat) / 100M));
                                        priceIncVat = Convert.ToDecimal(priceIncVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                        // Column names use the real year, for example "2020:Unit".
                                        // The arrays use the offset from startYear.
                                        row[yearRead.ToString() + ":Unit"] = units + Convert.ToDecimal(row[yearRead.ToString() + ":Unit"]);
                                        supplierUnits += units;
                                        // Offset index, for example 2020 − 2019 = 1.
                                        yearUnits[yearRead - startYear] += units;
                                        // Only the chosen price type goes into the Price cells and
                                        // sums.
                                        if (this.cbPriceType.SelectedIndex == 0)
                                        {
                                            row[yearRead.ToString() + ":Price"] = priceExVat + Convert.ToDecimal(row[yearRead.ToString() + ":Price"]);
                                            supplierPrice += priceExVat;
                                            yearPrices[yearRead - startYear] += priceExVat;
                                        }
                                        else
                                        {
                                            row[yearRead.ToString() + ":Price"] = priceIncVat + Convert.ToDecimal(row[yearRead.ToString() + ":Price"]);
                                            supplierPrice += priceIncVat;
                                            yearPrices[yearRead - startYear] += priceIncVat;
                                        }
                                        // The cursor advances only on a consumed line.
                                        tempIndex++;
                                    }
                                    else
                                    {
                                        // A line of another supplier ends the run without being
                                        // consumed.
                                        sameSupplier = false;
                                    }
                                }
                                // Totals over the whole year range for this supplier.
                                row["TotalUnit"] = supplierUnits;
                                row["TotalPrice"] = supplierPrice;
                                totalUnits += supplierUnits;
                                totalPrice += supplierPrice;
                                // The row is added even when its totals are 0.
                                this.SupplierDataSet.Tables["Yearly"].Rows.Add(row);
                            }
                        }
                        // The bar is reset and hidden whether or not the queries succeeded.
                        this.pbPercent.Value = 0;
                        this.pbPercent.Visible = false;
                        if (success)
                        {
                            // Total row marked by SupplierID 0.
                            row = this.SupplierDataSet.Tables["Yearly"].NewRow();
                            row["SupplierID"] = 0;
                            // The leading space keeps it first when the grid sorts by name.
                            row["SupplierName"] = " Total (รวมทั้งสิ้น)";
                            row["TotalUnit"] = totalUnits;
                            row["TotalPrice"] = totalPrice;
                            this.ChartUnits.Titles.Clear();
                            // The chart titles are replaced with yearly ones naming the range.
                            this.ChartUnits.Titles.Add("Report Buy Units by Product [ " + this.strProductName + " ]  Yearly [ " + startYear.ToString() + " - " + endYear.ToString() + " ]");
                            this.ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            this.ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนซื้อ (Buy Units)";
                            this.ChartPrice.Titles.Clear();
                            if (this.cbPriceType.SelectedIndex == 0)
                            {
                                this.ChartPrice.Titles.Add("Report Buy Price by Product [ " + this.strProductName + " ]  Exclude VAT Yearly [ " + startYear.ToString() + " - " + endYear.ToString() + " ]");
                            }
                            else
                            {
                                this.ChartPrice.Titles.Add("Report Buy Price by Product [ " + this.strProductName + " ]  Include VAT Yearly [ " + startYear.ToString() + " - " + endYear.ToString() + " ]");
                            }
                            this.ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            this.ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาซื้อ (Buy Price)";
                            // Legend names show the grand totals with thousands separators.
                            unitsSeriesName = "Units (" + totalUnits.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            priceSeriesName = "Price (" + totalPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            this.ChartUnits.Series.Add(unitsSeriesName);
                            this.ChartPrice.Series.Add(priceSeriesName);
                            this.ChartUnits.Series[unitsSeriesName].Type = SeriesChartType.Column;
                            this.ChartPrice.Series[priceSeriesName].Type = SeriesChartType.Column;
                            if (this.cbShowNumber.Checked)
                            {
                                this.ChartUnits.Series[unitsSeriesName].ShowLabelAsValue = true;
                                this.ChartUnits.Series[unitsSeriesName].SmartLabels.Enabled = true;
                                this.ChartPrice.Series[priceSeriesName].ShowLabelAsValue = true;
                                this.ChartPrice.Series[priceSeriesName].SmartLabels.Enabled = true;
                            }
                            // One chart point and one total-row cell pair per year in the range.
                            for (int yearIndex = startYear; yearIndex <= endYear; yearIndex++)
                            {
                                row[yearIndex.ToString() + ":Unit"] = yearUnits[yearIndex - startYear];
                                row[yearIndex.ToString() + ":Price"] = yearPrices[yearIndex - startYear];
                                this.ChartUnits.Series[unitsSeriesName].Points.AddXY(yearIndex.ToString(), new object[] { Convert.ToDecimal(yearUnits[yearIndex - startYear].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                                this.ChartPrice.Series[priceSeriesName].Points.AddXY(yearIndex.ToString(), new object[] { Convert.ToDecimal(yearPrices[yearIndex - startYear].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                            }
                            // Inserted first, after all supplier rows.
                            this.SupplierDataSet.Tables["Yearly"].Rows.InsertAt(row, 0);
                            this.ChartUnits.ChartAreas["Default"].ReCalc();
                            this.ChartPrice.ChartAreas["Default"].ReCalc();
                            // Runs only after the Yearly table and iStartYear/iEndYear are in
                            // place.
                            this.InitGridSupplier();
                            // The count includes the total row.
                            this.lbNumberItemsSupplier.Text = this.dtGSupplier.RowCount.ToString() + " รายการ";
                        }
                    }
                    else
                    {
                        // In this case neither the tables, the charts nor iReportType nor the year
                        // fields are changed, so the grid keeps showing the previous report.
                        success = false;
                        errorMessage = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
                    }
                }
            }
            // Both the connection and the cursor are restored on every path that ends here. The
            // message box only appears after the wait cursor is gone.
            selectConnection.Close();
            // The cursor is reset before the error message, so the message never appears under a
            // wait cursor.
            this.Cursor = Cursors.Default;
            if (!success)
            {
                // Only the first recorded error is shown, because later steps are skipped once
                // success is false.
                MessageBox.Show(errorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Rebuilds the grid for the current iReportType and iSupplierViewType. It adds the four
        /// fixed columns, then one unit or price column per period, binds the matching table,
        /// formats and captions the columns, and sorts by supplier name.
        /// </summary>
        private void InitGridSupplier()
        {
            // Reused to set each column's Caption, DataMember and Key to the same name.
            string name = "";
            // New style objects per rebuild give the total columns their back colours.
            GridEXFormatStyle unitStyle = new GridEXFormatStyle();
            GridEXFormatStyle priceStyle = new GridEXFormatStyle();
            unitStyle.BackColor = Color.PaleTurquoise;
            priceStyle.BackColor = Color.Pink;
            // The binding and structure are cleared first, so columns from an earlier report (for
            // example 31 days) do not linger when the period changes.
            this.dtGSupplier.DataSource = null;
            this.dtGSupplier.ClearStructure();
            // A new root table replaces the one removed by ClearStructure.
            GridEXTable table = new GridEXTable();
            this.dtGSupplier.RootTable = table;
            GridEXColumn column = null;
            // The grid allows editing, so each column is set to NoEdit to keep the report
            // read-only.
            column = new GridEXColumn();
            name = "SupplierID";
            column.Caption = name;
            column.DataMember = name;
            column.Key = name;
            column.EditType = EditType.NoEdit;
            this.dtGSupplier.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            name = "SupplierName";
            column.Caption = name;
            column.DataMember = name;
            column.Key = name;
            column.EditType = EditType.NoEdit;
            this.dtGSupplier.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            name = "TotalUnit";
            column.Caption = name;
            column.DataMember = name;
            column.Key = name;
            column.EditType = EditType.NoEdit;
            // Number columns are right-aligned, header and cells alike.
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            // The total columns keep fixed back colours: turquoise for units, pink for price.
            column.CellStyle = unitStyle;
            this.dtGSupplier.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            name = "TotalPrice";
            column.Caption = name;
            column.DataMember = name;
            column.Key = name;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            column.CellStyle = priceStyle;
            // After the fixed columns come the period columns for the current report type.
            this.dtGSupplier.RootTable.Columns.Add(column);
      
            // Each period column's Key equals its DataMember. dtGSupplier_FormattingRow looks
            // cells up by that same "n:Unit" or "n:Price" name.
            if (this.iReportType == 1)
            {
                for (int i = 1; i <= 0x1f; i++)
                {
                    // Only one kind of period column is shown at a time: units for view type 1,
                    // price for view type 2. TotalUnit and TotalPrice always stay visible.
                    if (this.iSupplierViewType == 1)
                    {
                        column = new GridEXColumn();
                        name = i.ToString();
                        column.Caption = name;
                        // The caption is only the period number, while the key and data member
                        // carry the ":Unit" suffix.
                        column.DataMember = i.ToString() + ":Unit";
                        column.Key = i.ToString() + ":Unit";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtGSupplier.RootTable.Columns.Add(column);
                    }
                    else if (this.iSupplierViewType == 2)
                    {
                        column = new GridEXColumn();
                        name = i.ToString();
                        column.Caption = name;
                        // Price view binds to the ":Price" column of the same day.
                        column.DataMember = i.ToString() + ":Price";
                        column.Key = i.ToString() + ":Price";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtGSupplier.RootTable.Columns.Add(column);
                    }
                }
                // Binding happens only after the columns exist, so the grid takes the structure
                // built here instead of creating its own.
                if (this.SupplierDataSet.Tables["Daily"] != null)
                {
                    this.dtGSupplier.SetDataBinding(this.SupplierDataSet, "Daily");
                }
            }
            else if (this.iReportType == 2)
            {
                // Monthly report: 12 period columns.
                for (int j = 1; j <= 12; j++)
                {
                    if (this.iSupplierViewType == 1)
                    {
                        column = new GridEXColumn();
                        name = j.ToString();
                        column.Caption = name;
                        column.DataMember = j.ToString() + ":Unit";
                        column.Key = j.ToString() + ":Unit";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtGSupplier.RootTable.Columns.Add(column);
                    }
                    else if (this.iSupplierViewType == 2)
                    {
                        column = new GridEXColumn();
                        name = j.ToString();
                        column.Caption = name;
                        column.DataMember = j.ToString() + ":Price";
                        column.Key = j.ToString() + ":Price";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtGSupplier.RootTable.Columns.Add(column);
                    }
                }
                // Bound to the Monthly table only if it exists.
                if (this.SupplierDataSet.Tables["Monthly"] != null)
                {
                    this.dtGSupplier.SetDataBinding(this.SupplierDataSet, "Monthly");
                }
            }
            else if (this.iReportType == 3)
            {
                // Yearly report: one column per year from iStartYear to iEndYear, the range of the
                // last successful yearly search.
                for (int k = this.iStartYear; k <= this.iEndYear; k++)
                {
                    if (this.iSupplierViewType == 1)
                    {
                        column = new GridEXColumn();
                        name = k.ToString();
                        column.Caption = name;
                        column.DataMember = k.ToString() + ":Unit";
                        column.Key = k.ToString() + ":Unit";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtGSupplier.RootTable.Columns.Add(column);
                    }
                    else if (this.iSupplierViewType == 2)
                    {
                        column = new GridEXColumn();
                        name = k.ToString();
                        column.Caption = name;
                        column.DataMember = k.ToString() + ":Price";
                        column.Key = k.ToString() + ":Price";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtGSupplier.RootTable.Columns.Add(column);
                    }
                }
                // Bound to the Yearly table only if it exists.
                if (this.SupplierDataSet.Tables["Yearly"] != null)
                {
                    this.dtGSupplier.SetDataBinding(this.SupplierDataSet, "Yearly");
                }
            }
            // Formatting must follow the binding and column setup, because it reads each column's
            // DataMember against the bound table.
            this.ChangeGridFormatSupplier();
            // Captions are set after formatting, so they replace the key names given at creation.
            this.ChangeColumnCaptionSupplier();
            // Sorting by name affects only the display order. The total row relies on its leading
            // space to stay on top.
            GridEXSortKey key = new GridEXSortKey(this.dtGSupplier.Tables[0].Columns["SupplierName"], Janus.Windows.GridEX.SortOrder.Ascending);
            // The sort key refers to the column in the grid's first table, which is the root table
            // built above.
            this.dtGSupplier.RootTable.SortKeys.Add(key);
            // Runs last, so widths fit the final formats and captions.
            this.dtGSupplier.AutoSizeColumns();
        }

        /// <summary>
        /// Sets each grid column's number format and alignment from the DataType of its source
        /// column in the current report table. Every grid column must have a DataMember that exists
        /// in that table.
        /// </summary>
        private void ChangeGridFormatSupplier()
        {
            // Refreshed for each column before the type checks below.
            Type type = null;
            // The four fixed columns are formatted here as well as the period columns.
            foreach (GridEXColumn column in this.dtGSupplier.RootTable.Columns)
            {
                if (this.iReportType == 1)
                {
                    // The column is looked up by name, so each DataMember must exist in the table.
                    type = this.SupplierDataSet.Tables["Daily"].Columns[column.DataMember].DataType;
                }
                else if (this.iReportType == 2)
                {
                    type = this.SupplierDataSet.Tables["Monthly"].Columns[column.DataMember].DataType;
                }
                else if (this.iReportType == 3)
                {
                    type = this.SupplierDataSet.Tables["Yearly"].Columns[column.DataMember].DataType;
                }
                // Whole-number columns (here only SupplierID) show as "N0" and compare by value,
                // not by text.
                if (((type == Type.GetType("System.Int16")) || (type == Type.GetType("System.Int32"))) || (type == Type.GetType("System.Int64")))
                {
                    column.FormatString = "N0";
                    column.CompareTarget = ColumnCompareTarget.Value;
                    column.TextAlignment = TextAlignment.Far;
                }
                else if (type == Type.GetType("System.Decimal"))
                {
                    // Decimal columns use the shop's decimal format with thousands separators, the
                    // same one used for the legend totals.
                    column.FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
                    column.TextAlignment = TextAlignment.Far;
                }
                else if (type == Type.GetType("System.DateTime"))
                {
                    column.FormatString = "dd MMMM yyyy";
                    column.TextAlignment = TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// The caption shows whether TotalPrice holds prices with or without VAT, read from the
        /// current price type selection.
        /// </summary>
        private void ChangeColumnCaptionSupplier()
        {
            // The key names stay "SupplierID" and the others. Only the text the user sees changes.
            this.dtGSupplier.RootTable.Columns["SupplierID"].Caption = "ID";
            this.dtGSupplier.RootTable.Columns["SupplierName"].Caption = "ชื่อผู้ขาย (Supplier Name)";
            this.dtGSupplier.RootTable.Columns["TotalUnit"].Caption = "Total Units";
            // The combo is read at the moment the grid is rebuilt.
            if (this.cbPriceType.SelectedIndex == 0)
            {
                this.dtGSupplier.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
            }
            else
            {
                this.dtGSupplier.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
            }
        }

        /// <summary>
        /// Maps combo index 0 (units) to 1 and index 1 (price) to 2.
        /// </summary>
        private void cbSupplierViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For example, index 1 (price) gives 2. An index of −1 would give 0, which builds no
            // period columns.
            this.iSupplierViewType = this.cbSupplierViewType.SelectedIndex + 1;
            // The grid is rebuilt only after a search has filled a table. Before that, iReportType
            // is 0 and there is nothing to show.
            if (this.iReportType != 0)
            {
                this.InitGridSupplier();
            }
        }

        /// <summary>
        /// Colours each row as it is drawn. Zero values get the faded colour, non-zero values
        /// black, and non-zero values in the total row red. Only the period columns of the current
        /// view type are touched, matching those InitGridSupplier created.
        /// </summary>
        private void dtGSupplier_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Read once per row, so every cell check below knows whether this is the total row.
            long supplierId = 0L;
            decimal totalUnit = 0M;
            decimal totalPrice = 0M;
            decimal cellUnit = 0M;
            decimal cellPrice = 0M;
            // The total row's ID is 0 and supplier rows carry their real numbers.
            supplierId = Convert.ToInt32(e.Row.Cells["SupplierID"].Value);
            // SupplierID 0 marks the total row. The whole row turns red, and its 0 ID is faded
            // like any other zero.
            if (supplierId == 0)
            {
                // Styles are created fresh for each row and cell, so one row's colours never carry
                // into another.
                GridEXFormatStyle totalRowStyle = new GridEXFormatStyle();
                totalRowStyle.ForeColor = Color.Red;
                e.Row.RowStyle = totalRowStyle;
                GridEXFormatStyle idStyle = new GridEXFormatStyle();
                idStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["SupplierID"].FormatStyle = idStyle;
            }
            // The fixed total columns are checked in every row, whatever the view type.
            totalUnit = Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
            // A zero total is faded in every row, including the total row.
            if (totalUnit == 0M)
            {
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = zeroStyle;
            }
            else
            {
                GridEXFormatStyle valueStyle = new GridEXFormatStyle();
                // Red in the total row, black in supplier rows.
                if (supplierId == 0)
                {
                    valueStyle.ForeColor = this.ColorTotalRowFore;
                }
                else
                {
                    valueStyle.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalUnit"].FormatStyle = valueStyle;
            }
            // The same colouring rule is applied to TotalPrice.
            totalPrice = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
            if (totalPrice == 0M)
            {
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = zeroStyle;
            }
            else
            {
                GridEXFormatStyle valueStyle = new GridEXFormatStyle();
                if (supplierId == 0)
                {
                    valueStyle.ForeColor = this.ColorTotalRowFore;
                }
                else
                {
                    valueStyle.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalPrice"].FormatStyle = valueStyle;
            }
            // The keys built here must match the grid columns for the same iReportType and
            // iSupplierViewType, or the cell lookup finds no column.
            if (this.iReportType == 1)
            {
                // Daily report: checks days 1 to 31, the same columns InitGridSupplier builds.
                for (int i = 1; i <= 0x1f; i++)
                {
                    if (this.iSupplierViewType == 1)
                    {
                        GridEXFormatStyle cellStyle = new GridEXFormatStyle();
                        // Cells were seeded with 0 and the total row's cells come from the day
                        // arrays, so every value converts to a number.
                        cellUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (cellUnit == 0M)
                        {
                            cellStyle.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (supplierId == 0)
                            {
                                cellStyle.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                cellStyle.ForeColor = Color.Black;
                            }
                        }
                        // The style is set on the same cell that was read.
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = cellStyle;
                    }
                    else if (this.iSupplierViewType == 2)
                    {
                        GridEXFormatStyle cellStyle = new GridEXFormatStyle();
                        // The price view checks the ":Price" cells instead.
                        cellPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (cellPrice == 0M)
                        {
                            cellStyle.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (supplierId == 0)
                            {
                                cellStyle.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                cellStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = cellStyle;
                    }
                }
            }
            else if (this.iReportType == 2)
            {
                // Monthly report: checks months 1 to 12.
                for (int j = 1; j <= 12; j++)
                {
                    if (this.iSupplierViewType == 1)
                    {
                        GridEXFormatStyle cellStyle = new GridEXFormatStyle();
                        cellUnit = Convert.ToDecimal(e.Row.Cells[j.ToString() + ":Unit"].Value);
                        if (cellUnit == 0M)
                        {
                            cellStyle.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (supplierId == 0)
                            {
                                cellStyle.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                cellStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[j.ToString() + ":Unit"].FormatStyle = cellStyle;
                    }
                    else if (this.iSupplierViewType == 2)
                    {
                        GridEXFormatStyle cellStyle = new GridEXFormatStyle();
                        cellPrice = Convert.ToDecimal(e.Row.Cells[j.ToString() + ":Price"].Value);
                        if (cellPrice == 0M)
                        {
                            cellStyle.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (supplierId == 0)
                            {
                                cellStyle.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                cellStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[j.ToString() + ":Price"].FormatStyle = cellStyle;
                    }
                }
            }
            else if (this.iReportType == 3)
            {
                // Yearly report: uses the same year range as the grid columns.
                for (int k = this.iStartYear; k <= this.iEndYear; k++)
                {
                    if (this.iSupplierViewType == 1)
                    {
                        GridEXFormatStyle cellStyle = new GridEXFormatStyle();
                        cellUnit = Convert.ToDecimal(e.Row.Cells[k.ToString() + ":Unit"].Value);
                        if (cellUnit == 0M)
                        {
                            cellStyle.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (supplierId == 0)
                            {
                                cellStyle.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                cellStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[k.ToString() + ":Unit"].FormatStyle = cellStyle;
                    }
                    else if (this.iSupplierViewType == 2)
                    {
                        GridEXFormatStyle cellStyle = new GridEXFormatStyle();
                        cellPrice = Convert.ToDecimal(e.Row.Cells[k.ToString() + ":Price"].Value);
                        if (cellPrice == 0M)
                        {
                            cellStyle.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (supplierId == 0)
                            {
                                cellStyle.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                cellStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[k.ToString() + ":Price"].FormatStyle = cellStyle;
                    }
                }
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Closing works the same as Escape in ProcessCmdKey.
            this.Close();
        }

        /// <summary>
        /// Works only while the grid has focus. The grid's clip text goes through the hidden tbCopy
        /// box, whose Copy puts it on the clipboard.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            // The menu does nothing unless the grid has focus.
            if (this.dtGSupplier.Focused)
            {
                // GetClipString returns the grid's contents as text.
                this.tbCopy.Text = this.dtGSupplier.GetClipString();
                // Copy takes only the selected text, so everything is selected first.
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
        }

        /// <summary>
        /// Works only while the grid has focus. It adds every row index, including the total row,
        /// to the selection.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            if (this.dtGSupplier.Focused)
            {
                // Clearing first means each row ends up selected once, whatever was selected
                // before.
                this.dtGSupplier.SelectedItems.Clear();
                // RowCount includes the total row.
                for (int i = 0; i < this.dtGSupplier.RowCount; i++)
                {
                    this.dtGSupplier.SelectedItems.Add(i);
                }
            }
        }




        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base Form then releases its own controls and handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both charts start with a "Default" series and a placeholder title, and
        /// btSearch_Click replaces them on each search.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Dundas.Charting.WinControl.ChartArea area1 = new Dundas.Charting.WinControl.ChartArea();
            Legend legend1 = new Legend();
            Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
            Title title1 = new Title();
            Dundas.Charting.WinControl.ChartArea area2 = new Dundas.Charting.WinControl.ChartArea();
            Legend legend2 = new Legend();
            Dundas.Charting.WinControl.Series series2 = new Dundas.Charting.WinControl.Series();
            Title title2 = new Title();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.cbShowNumber = new System.Windows.Forms.CheckBox();
            this.label5 = new Label();
            this.dpEndYear = new System.Windows.Forms.DateTimePicker();
            this.dpStartYear = new System.Windows.Forms.DateTimePicker();
            this.cbEnableChartToolbarPrice = new CheckBox();
            this.lbEndYear = new Label();
            this.label7 = new Label();
            this.lbStartYear = new Label();
            this.cbEnableChartToolbar = new CheckBox();
            this.cbMonth = new ComboBox();
            this.label1 = new Label();
            this.cbBranchName = new ComboBox();
            this.lbProductName = new Label();
            this.btProduct = new Button();
            this.lbMonth = new Label();
            this.label2 = new Label();
            this.cbReportType = new ComboBox();
            this.GridPageProduct = new TabPage();
            this.cbSupplierViewType = new ComboBox();
            this.lbGridDetailSupplier = new Label();
            this.lbNumberItemsSupplier = new Label();
            this.dtGSupplier = new GridEX();
            this.ctMenuStrip = new ContextMenuStrip(this.components);
            this.ctCopy = new ToolStripMenuItem();
            this.ctSelectAllRows = new ToolStripMenuItem();
            this.label4 = new Label();
            this.cbPriceType = new ComboBox();
            this.label3 = new Label();
            this.ChartPrice = new Chart();
            this.ChartUnits = new Chart();
            this.GraphPricePage = new TabPage();
            this.tabControl1 = new TabControl();
            this.GraphUnitsPage = new TabPage();
            this.tbCopy = new TextBox();
            this.btCancel = new Button();
            this.btSearch = new Button();
            this.GridPageProduct.SuspendLayout();
            this.dtGSupplier.BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.ChartPrice.BeginInit();
            this.ChartUnits.BeginInit();
            this.GraphPricePage.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.GraphUnitsPage.SuspendLayout();
            base.SuspendLayout();
            this.pbPercent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pbPercent.Location = new Point(0x7a, 0x213);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new Size(0x1f9, 0x17);
            this.pbPercent.TabIndex = 0x11;
            this.pbPercent.Visible = false;
            this.cbShowNumber.Checked = true;
            this.cbShowNumber.CheckState = CheckState.Checked;
            this.cbShowNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbShowNumber.Location = new Point(12, 104);
            this.cbShowNumber.Name = "cbShowNumber";
            this.cbShowNumber.Size = new Size(0x109, 20);
            this.cbShowNumber.TabIndex = 15;
            this.cbShowNumber.Text = "Sho&w Number (แสดงยอดขายในกราฟ)";
            this.cbShowNumber.UseVisualStyleBackColor = true;
            this.cbShowNumber.KeyPress += new KeyPressEventHandler(this.cbShowNumber_KeyPress);
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label5.ForeColor = SystemColors.WindowText;
            this.label5.Location = new Point(12, 0x36);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0xe5, 0x10);
            this.label5.TabIndex = 7;
            this.label5.Text = "&Price Type (เลือกแบบยอดซื้อ)";
            this.label5.TextAlign = ContentAlignment.BottomLeft;
            this.dpEndYear.CalendarForeColor = SystemColors.WindowText;
            this.dpEndYear.CustomFormat = "yyyy";
            this.dpEndYear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.dpEndYear.Format = DateTimePickerFormat.Custom;
            this.dpEndYear.Location = new Point(0x1ee, 0x47);
            this.dpEndYear.Name = "dpEndYear";
            this.dpEndYear.Size = new Size(0x76, 0x16);
            this.dpEndYear.TabIndex = 14;
            this.dpEndYear.Value = new DateTime(0x7d8, 12, 0x1a, 0, 0, 0, 0);
            this.dpEndYear.Visible = false;
            this.dpEndYear.KeyPress += new KeyPressEventHandler(this.dpEndYear_KeyPress);
            this.dpStartYear.CalendarForeColor = SystemColors.WindowText;
            this.dpStartYear.CustomFormat = "yyyy";
            this.dpStartYear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.dpStartYear.Format = DateTimePickerFormat.Custom;
            this.dpStartYear.Location = new Point(0x165, 0x47);
            this.dpStartYear.Name = "dpStartYear";
            this.dpStartYear.Size = new Size(0x83, 0x16);
            this.dpStartYear.TabIndex = 12;
            this.dpStartYear.Value = new DateTime(0x7d8, 12, 0x1a, 0, 0, 0, 0);
            this.dpStartYear.KeyPress += new KeyPressEventHandler(this.dpStartYear_KeyPress);
            this.cbEnableChartToolbarPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbEnableChartToolbarPrice.Location = new Point(0x1f0, 6);
            this.cbEnableChartToolbarPrice.Name = "cbEnableChartToolbarPrice";
            this.cbEnableChartToolbarPrice.Size = new Size(0x102, 20);
            this.cbEnableChartToolbarPrice.TabIndex = 1;
            this.cbEnableChartToolbarPrice.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbarPrice.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbarPrice.CheckedChanged += new EventHandler(this.cbEnableChartToolbarPrice_CheckedChanged);
            this.lbEndYear.BackColor = Color.Transparent;
            this.lbEndYear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbEndYear.ForeColor = SystemColors.WindowText;
            this.lbEndYear.Location = new Point(0x1ee, 0x30);
            this.lbEndYear.Name = "lbEndYear";
            this.lbEndYear.Size = new Size(0x76, 20);
            this.lbEndYear.TabIndex = 13;
            this.lbEndYear.Text = "&End Year (ถึงปี)";
            this.lbEndYear.TextAlign = ContentAlignment.BottomLeft;
            this.lbEndYear.Visible = false;
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label7.ForeColor = SystemColors.WindowText;
            this.label7.Location = new Point(0x61, 2);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x101, 0x13);
            this.label7.TabIndex = 0;
            this.label7.Text = "สินค้า";
            this.label7.TextAlign = ContentAlignment.BottomLeft;
            this.lbStartYear.BackColor = Color.Transparent;
            this.lbStartYear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbStartYear.ForeColor = SystemColors.WindowText;
            this.lbStartYear.Location = new Point(0x165, 0x30);
            this.lbStartYear.Name = "lbStartYear";
            this.lbStartYear.Size = new Size(0x83, 20);
            this.lbStartYear.TabIndex = 11;
            this.lbStartYear.Text = "&Year (ปี)";
            this.lbStartYear.TextAlign = ContentAlignment.BottomLeft;
            this.cbEnableChartToolbar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbEnableChartToolbar.Location = new Point(0x1f0, 6);
            this.cbEnableChartToolbar.Name = "cbEnableChartToolbar";
            this.cbEnableChartToolbar.Size = new Size(0x102, 20);
            this.cbEnableChartToolbar.TabIndex = 0;
            this.cbEnableChartToolbar.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbar.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbar.CheckedChanged += new EventHandler(this.cbEnableChartToolbar_CheckedChanged);
            this.cbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMonth.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbMonth.ForeColor = Color.Brown;
            this.cbMonth.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" });
            this.cbMonth.Location = new Point(0xfd, 0x47);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new Size(0x62, 0x18);
            this.cbMonth.TabIndex = 10;
            this.cbMonth.KeyPress += new KeyPressEventHandler(this.cbMonth_KeyPress);
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label1.ForeColor = SystemColors.WindowText;
            this.label1.Location = new Point(0x221, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xbf, 0x10);
            this.label1.TabIndex = 5;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = ContentAlignment.BottomLeft;
            this.cbBranchName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbBranchName.ForeColor = Color.Brown;
            this.cbBranchName.Location = new Point(0x221, 0x15);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new Size(0xeb, 0x18);
            this.cbBranchName.TabIndex = 6;
            this.cbBranchName.KeyPress += new KeyPressEventHandler(this.cbBranchName_KeyPress);
            this.lbProductName.BackColor = Color.Transparent;
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbProductName.ForeColor = Color.Green;
            this.lbProductName.Location = new Point(0x61, 0x15);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new Size(0x101, 0x18);
            this.lbProductName.TabIndex = 2;
            this.lbProductName.TextAlign = ContentAlignment.MiddleLeft;
            this.btProduct.BackColor = Color.Lavender;
            this.btProduct.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btProduct.Location = new Point(12, 0x15);
            this.btProduct.Name = "btProduct";
            this.btProduct.Size = new Size(0x54, 0x18);
            this.btProduct.TabIndex = 1;
            this.btProduct.Text = "P&roduct";
            this.btProduct.UseVisualStyleBackColor = false;
            this.btProduct.Click += new EventHandler(this.btProduct_Click);
            this.lbMonth.BackColor = Color.Transparent;
            this.lbMonth.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbMonth.ForeColor = SystemColors.WindowText;
            this.lbMonth.Location = new Point(0xfd, 0x30);
            this.lbMonth.Name = "lbMonth";
            this.lbMonth.Size = new Size(0x59, 20);
            this.lbMonth.TabIndex = 9;
            this.lbMonth.Text = "&Month (เดือน)";
            this.lbMonth.TextAlign = ContentAlignment.BottomLeft;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label2.ForeColor = SystemColors.WindowText;
            this.label2.Location = new Point(360, 5);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xad, 0x10);
            this.label2.TabIndex = 3;
            this.label2.Text = "Report &Type (เลือกรายงาน)";
            this.label2.TextAlign = ContentAlignment.BottomLeft;
            this.cbReportType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbReportType.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbReportType.ForeColor = Color.Brown;
            this.cbReportType.Items.AddRange(new object[] { "Daily (รายวัน)", "Monthly (รายเดือน)", "Yearly (รายปี)" });
            this.cbReportType.Location = new Point(360, 0x15);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new Size(0xb3, 0x18);
            this.cbReportType.TabIndex = 4;
            this.cbReportType.SelectedIndexChanged += new EventHandler(this.cbReportType_SelectedIndexChanged);
            this.cbReportType.KeyPress += new KeyPressEventHandler(this.cbReportType_KeyPress);
            this.GridPageProduct.Controls.Add(this.cbSupplierViewType);
            this.GridPageProduct.Controls.Add(this.lbGridDetailSupplier);
            this.GridPageProduct.Controls.Add(this.lbNumberItemsSupplier);
            this.GridPageProduct.Controls.Add(this.dtGSupplier);
            this.GridPageProduct.Location = new Point(4, 0x19);
            this.GridPageProduct.Name = "GridPageProduct";
            this.GridPageProduct.Padding = new System.Windows.Forms.Padding(3);
            this.GridPageProduct.Size = new Size(0x2f8, 0x16e);
            this.GridPageProduct.TabIndex = 1;
            this.GridPageProduct.Text = "รายงานแยกตาม ผู้จำหน่าย";
            this.GridPageProduct.UseVisualStyleBackColor = true;
            this.cbSupplierViewType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSupplierViewType.ForeColor = Color.Brown;
            this.cbSupplierViewType.Items.AddRange(new object[] { "Units (จำนวนซื้อ)", "Price (ราคาซื้อ)" });
            this.cbSupplierViewType.Location = new Point(6, 7);
            this.cbSupplierViewType.Name = "cbSupplierViewType";
            this.cbSupplierViewType.Size = new Size(170, 0x18);
            this.cbSupplierViewType.TabIndex = 0;
            this.cbSupplierViewType.SelectedIndexChanged += new EventHandler(this.cbSupplierViewType_SelectedIndexChanged);
            this.lbGridDetailSupplier.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbGridDetailSupplier.BackColor = Color.Transparent;
            this.lbGridDetailSupplier.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbGridDetailSupplier.ForeColor = SystemColors.WindowText;
            this.lbGridDetailSupplier.Location = new Point(0xb3, 8);
            this.lbGridDetailSupplier.Name = "lbGridDetailSupplier";
            this.lbGridDetailSupplier.Size = new Size(0x1d8, 0x17);
            this.lbGridDetailSupplier.TabIndex = 2;
            this.lbGridDetailSupplier.Text = "Report Buy Product By Single Suplier";
            this.lbGridDetailSupplier.TextAlign = ContentAlignment.BottomLeft;
            this.lbNumberItemsSupplier.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbNumberItemsSupplier.BackColor = Color.Transparent;
            this.lbNumberItemsSupplier.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbNumberItemsSupplier.ForeColor = SystemColors.WindowText;
            this.lbNumberItemsSupplier.Location = new Point(0x297, 8);
            this.lbNumberItemsSupplier.Name = "lbNumberItemsSupplier";
            this.lbNumberItemsSupplier.Size = new Size(0x5e, 0x17);
            this.lbNumberItemsSupplier.TabIndex = 1;
            this.lbNumberItemsSupplier.Text = "0 รายการ";
            this.lbNumberItemsSupplier.TextAlign = ContentAlignment.BottomRight;
            this.dtGSupplier.AccessibleDescription = "";
            this.dtGSupplier.AllowEdit = InheritableBoolean.True;
            this.dtGSupplier.AlternatingRowFormatStyle.BackColor = Color.AliceBlue;
            this.dtGSupplier.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dtGSupplier.AutoEdit = true;
            this.dtGSupplier.CardColumnHeaderFormatStyle.BackColor = Color.White;
            this.dtGSupplier.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            this.dtGSupplier.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGSupplier.ContextMenuStrip = this.ctMenuStrip;
            this.dtGSupplier.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            this.dtGSupplier.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtGSupplier.GroupByBoxFormatStyle.BackColor = Color.Silver;
            this.dtGSupplier.GroupByBoxFormatStyle.BackColorGradient = SystemColors.ControlDarkDark;
            this.dtGSupplier.GroupByBoxInfoFormatStyle.BackColor = Color.White;
            this.dtGSupplier.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
            this.dtGSupplier.GroupByBoxVisible = false;
            this.dtGSupplier.GroupMode = GroupMode.Expandable;
            this.dtGSupplier.GroupRowFormatStyle.BackColor = Color.White;
            this.dtGSupplier.HideSelection = HideSelection.Highlight;
            this.dtGSupplier.Location = new Point(6, 0x21);
            this.dtGSupplier.Name = "dtGSupplier";
            this.dtGSupplier.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dtGSupplier.Size = new Size(0x2ec, 0x147);
            this.dtGSupplier.TabIndex = 3;
            this.dtGSupplier.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSupplier.FormattingRow += new RowLoadEventHandler(this.dtGSupplier_FormattingRow);
            this.ctMenuStrip.Items.AddRange(new ToolStripItem[] { this.ctCopy, this.ctSelectAllRows });
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new Size(0xac, 0x30);
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new Size(0xab, 0x16);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new EventHandler(this.ctCopy_Click);
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new Size(0xab, 0x16);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new EventHandler(this.ctSelectAllRows_Click);
            this.label4.BackColor = Color.Transparent;
            this.label4.ForeColor = SystemColors.WindowText;
            this.label4.Location = new Point(6, 3);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x13a, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "Graph Units Report (รายงานกราฟ จำนวนซื้อ)";
            this.label4.TextAlign = ContentAlignment.BottomLeft;
            this.cbPriceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPriceType.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPriceType.ForeColor = Color.Brown;
            this.cbPriceType.Items.AddRange(new object[] { "Exclude VAT (ยอดซื้อ ก่อนคิดภาษี)", "Include VAT (ยอดซื้อ รวมภาษีแล้ว)" });
            this.cbPriceType.Location = new Point(12, 0x47);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.Size = new Size(0xeb, 0x18);
            this.cbPriceType.TabIndex = 8;
            this.cbPriceType.KeyPress += new KeyPressEventHandler(this.cbPriceType_KeyPress);
            this.label3.BackColor = Color.Transparent;
            this.label3.ForeColor = SystemColors.WindowText;
            this.label3.Location = new Point(6, 3);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x160, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Graph Price Report (รายงานกราฟ ราคาซื้อ)";
            this.label3.TextAlign = ContentAlignment.BottomLeft;
            this.ChartPrice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ChartPrice.BackColor = Color.WhiteSmoke;
            this.ChartPrice.BackGradientEndColor = Color.White;
            this.ChartPrice.BackGradientType = GradientType.TopBottom;
            this.ChartPrice.BorderLineColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartPrice.BorderLineStyle = ChartDashStyle.Solid;
            this.ChartPrice.BorderSkin.FrameBackColor = Color.CornflowerBlue;
            this.ChartPrice.BorderSkin.FrameBackGradientEndColor = Color.CornflowerBlue;
            this.ChartPrice.BorderSkin.PageColor = Color.AliceBlue;
            this.ChartPrice.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            area1.Area3DStyle.Enable3D = true;
            area1.Area3DStyle.Light = LightStyle.Realistic;
            area1.AxisX.MajorGrid.LineColor = Color.Silver;
            area1.AxisX.MinorGrid.LineColor = Color.Silver;
            area1.AxisX.Title = "วันที่ (Day)";
            area1.AxisX.TitleAlignment = StringAlignment.Far;
            area1.AxisX2.MajorGrid.LineColor = Color.Silver;
            area1.AxisX2.MinorGrid.LineColor = Color.Silver;
            area1.AxisY.LabelStyle.Format = "N2";
            area1.AxisY.MajorGrid.LineColor = Color.Silver;
            area1.AxisY.MinorGrid.LineColor = Color.Silver;
            area1.AxisY.Title = "ยอดขาย (Sum Sale)";
            area1.AxisY.TitleAlignment = StringAlignment.Far;
            area1.AxisY2.MajorGrid.LineColor = Color.Silver;
            area1.AxisY2.MinorGrid.LineColor = Color.Silver;
            area1.BackColor = Color.White;
            area1.BorderColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            area1.BorderStyle = ChartDashStyle.Solid;
            area1.Name = "Default";
            area1.ShadowOffset = 2;
            this.ChartPrice.ChartAreas.Add(area1);
            legend1.Alignment = StringAlignment.Far;
            legend1.BackColor = Color.White;
            legend1.BorderColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            legend1.Docking = LegendDocking.Top;
            legend1.Name = "Default";
            legend1.ShadowOffset = 2;
            this.ChartPrice.Legends.Add(legend1);
            this.ChartPrice.Location = new Point(9, 0x1a);
            this.ChartPrice.Name = "ChartPrice";
            this.ChartPrice.Palette = ChartColorPalette.SeaGreen;
            series1.BorderColor = Color.FromArgb(0x40, 0x40, 0x40);
            series1.CustomAttributes = "LabelStyle=Top";
            series1.Name = "Default";
            series1.ShadowOffset = 1;
            series1.ShowLabelAsValue = true;
            series1.SmartLabels.Enabled = true;
            this.ChartPrice.Series.Add(series1);
            this.ChartPrice.Size = new Size(0x2e9, 0x14e);
            this.ChartPrice.TabIndex = 2;
            title1.Name = "Title1";
            title1.Text = "PRICE REPORT";
            this.ChartPrice.Titles.Add(title1);
            this.ChartPrice.UI.Toolbar.BorderColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartPrice.UI.Toolbar.BorderSkin.PageColor = Color.Transparent;
            this.ChartPrice.UI.Toolbar.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            this.ChartUnits.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ChartUnits.BackColor = Color.WhiteSmoke;
            this.ChartUnits.BackGradientEndColor = Color.White;
            this.ChartUnits.BackGradientType = GradientType.TopBottom;
            this.ChartUnits.BorderLineColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartUnits.BorderLineStyle = ChartDashStyle.Solid;
            this.ChartUnits.BorderSkin.FrameBackColor = Color.CornflowerBlue;
            this.ChartUnits.BorderSkin.FrameBackGradientEndColor = Color.CornflowerBlue;
            this.ChartUnits.BorderSkin.PageColor = Color.AliceBlue;
            this.ChartUnits.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            area2.Area3DStyle.Enable3D = true;
            area2.Area3DStyle.Light = LightStyle.Realistic;
            area2.AxisX.MajorGrid.LineColor = Color.Silver;
            area2.AxisX.MinorGrid.LineColor = Color.Silver;
            area2.AxisX.Title = "วันที่ (Day)";
            area2.AxisX.TitleAlignment = StringAlignment.Far;
            area2.AxisX2.MajorGrid.LineColor = Color.Silver;
            area2.AxisX2.MinorGrid.LineColor = Color.Silver;
            area2.AxisY.LabelStyle.Format = "N2";
            area2.AxisY.MajorGrid.LineColor = Color.Silver;
            area2.AxisY.MinorGrid.LineColor = Color.Silver;
            area2.AxisY.Title = "ยอดขาย (Sum Sale)";
            area2.AxisY.TitleAlignment = StringAlignment.Far;
            area2.AxisY2.MajorGrid.LineColor = Color.Silver;
            area2.AxisY2.MinorGrid.LineColor = Color.Silver;
            area2.BackColor = Color.White;
            area2.BorderColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            area2.BorderStyle = ChartDashStyle.Solid;
            area2.Name = "Default";
            area2.ShadowOffset = 2;
            this.ChartUnits.ChartAreas.Add(area2);
            legend2.Alignment = StringAlignment.Far;
            legend2.BackColor = Color.White;
            legend2.BorderColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            legend2.Docking = LegendDocking.Top;
            legend2.Name = "Default";
            legend2.ShadowOffset = 2;
            this.ChartUnits.Legends.Add(legend2);
            this.ChartUnits.Location = new Point(9, 0x1a);
            this.ChartUnits.Name = "ChartUnits";
            this.ChartUnits.Palette = ChartColorPalette.SeaGreen;
            series2.BorderColor = Color.FromArgb(0x40, 0x40, 0x40);
            series2.CustomAttributes = "LabelStyle=Top";
            series2.Name = "Default";
            series2.ShadowOffset = 1;
            series2.ShowLabelAsValue = true;
            series2.SmartLabels.Enabled = true;
            this.ChartUnits.Series.Add(series2);
            this.ChartUnits.Size = new Size(0x2e9, 0x14e);
            this.ChartUnits.TabIndex = 2;
            this.ChartUnits.Text = "Profit Report";
            title2.Name = "Title1";
            title2.Text = "UNITS REPORT";
            this.ChartUnits.Titles.Add(title2);
            this.ChartUnits.UI.Toolbar.BorderColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartUnits.UI.Toolbar.BorderSkin.PageColor = Color.Transparent;
            this.ChartUnits.UI.Toolbar.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            this.GraphPricePage.Controls.Add(this.cbEnableChartToolbarPrice);
            this.GraphPricePage.Controls.Add(this.label3);
            this.GraphPricePage.Controls.Add(this.ChartPrice);
            this.GraphPricePage.Location = new Point(4, 0x19);
            this.GraphPricePage.Name = "GraphPricePage";
            this.GraphPricePage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphPricePage.Size = new Size(0x2f8, 0x16e);
            this.GraphPricePage.TabIndex = 2;
            this.GraphPricePage.Text = "กราฟ Price";
            this.GraphPricePage.UseVisualStyleBackColor = true;
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.GridPageProduct);
            this.tabControl1.Controls.Add(this.GraphUnitsPage);
            this.tabControl1.Controls.Add(this.GraphPricePage);
            this.tabControl1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tabControl1.Location = new Point(12, 130);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x300, 395);
            this.tabControl1.TabIndex = 0x10;
            this.GraphUnitsPage.Controls.Add(this.cbEnableChartToolbar);
            this.GraphUnitsPage.Controls.Add(this.label4);
            this.GraphUnitsPage.Controls.Add(this.ChartUnits);
            this.GraphUnitsPage.Location = new Point(4, 0x19);
            this.GraphUnitsPage.Name = "GraphUnitsPage";
            this.GraphUnitsPage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphUnitsPage.Size = new Size(0x2f8, 0x16e);
            this.GraphUnitsPage.TabIndex = 0;
            this.GraphUnitsPage.Text = "กราฟ Units";
            this.GraphUnitsPage.UseVisualStyleBackColor = true;
            this.tbCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new Point(0x2e6, 5);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new Size(0x26, 20);
            this.tbCopy.TabIndex = 20;
            this.tbCopy.Visible = false;
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btCancel.BackColor = Color.Moccasin;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btCancel.Image = Properties.Resources.Closesmall;
            this.btCancel.Location = new Point(12, 0x20f);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x68, 0x20);
            this.btCancel.TabIndex = 0x13;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            this.btSearch.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btSearch.BackColor = Color.Ivory;
            this.btSearch.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btSearch.Image = Properties.Resources.searchsmall;
            this.btSearch.Location = new Point(0x279, 0x20f);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new Size(0x93, 0x20);
            this.btSearch.TabIndex = 0x12;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new EventHandler(this.btSearch_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.cbShowNumber);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dpEndYear);
            this.Controls.Add(this.dpStartYear);
            this.Controls.Add(this.lbEndYear);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbStartYear);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.btProduct);
            this.Controls.Add(this.lbMonth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbReportType);
            this.Controls.Add(this.cbPriceType);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tbCopy);
            this.Name = "fReportBuyProductBySingleProduct";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Buy Product By Single Product (รายงานการซื้อสินค้า แยกตามสินค้าเป็นรายสินค้า)";
            this.Load += new System.EventHandler(this.fReportBuyProductBySingleProduct_Load);
            this.GridPageProduct.ResumeLayout(false);
            this.dtGSupplier.EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ChartPrice.EndInit();
            this.ChartUnits.EndInit();
            this.GraphPricePage.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.GraphUnitsPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
