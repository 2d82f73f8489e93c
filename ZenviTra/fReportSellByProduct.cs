/*
 * Turns sale lines into one row per product, with a Unit, Price and Profit cell for each day,
 * month or year, plus a total row and three charts. Load reads the user's rights, fills the branch
 * list and creates the Daily and Monthly tables, which must exist before any search.
 * btSearch_Click runs two SELECTs in one transaction, walks products and sale lines together in PN
 * order, then calls InitGrid. InitGrid and dtG01_FormattingRow both read iReportType, iViewType
 * and the year range. A double-click hands the conditions saved by the last search to the
 * single-product report.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using Dundas.Charting.WinControl;
using System.Text;

namespace ZenviTra
{
    /// <summary>
    /// Sales report per product over the days of one month, the months of one year or a range of
    /// years, for one branch or all. Results go into ReportDataSet, which is bound to dtG01, and
    /// into three column charts for units, price and profit.
    /// </summary>
    public class fReportSellByProduct : System.Windows.Forms.Form
    {
        /// <summary>
        /// Disposes the components container, which owns ctMenuStrip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when the call comes from the finalizer. In that case only the
            // base class runs and the components container is left alone, as the standard dispose
            // pattern expects.
            if (disposing)
            {
                // components is created by the first statement of InitializeComponent, so it is
                // null here only if construction stopped before that statement.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form dispose also disposes the child controls, among them the grid, the tab
            // pages and the three charts.
            base.Dispose(disposing);
        }

        //*** User Define Variable
        public MyClass myClass;
        /// <summary>
        /// Only passed on to the single-product report.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Pale grey used for zero values, so rows with sparse sales stay readable.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// Text colour for non-zero cells of the total row in dtG01_FormattingRow. The total row's
        /// own row style uses Color.Red directly, so changing this field alone changes only the
        /// cell-level styles.
        /// </summary>
        public Color ColorTotalRowFore = Color.Red;
        /// <summary>
        /// ProductDataSet holds the distinct products of a search, TempDataSet the raw sale lines,
        /// and ReportDataSet the Daily, Monthly and Yearly tables that the grid binds to.
        /// </summary>
        public DataSet ProductDataSet = new DataSet();
        /// <summary>
        /// Daily and Monthly are added once by InitReportDataSet. Yearly is added on the first
        /// yearly search and reshaped on later ones. InitGrid binds the grid to one of the three by
        /// table name.
        /// </summary>
        public DataSet ReportDataSet = new DataSet();
        /// <summary>
        /// Holds one table, Temp, with the raw sale lines in PN order. Every search clears and
        /// refills it, and only the merge walk reads it.
        /// </summary>
        public DataSet TempDataSet = new DataSet();
        /// <summary>
        /// 0 until the first search starts, then 1 daily, 2 monthly, 3 yearly.
        /// </summary>
        private int iReportType = 0;
        /// <summary>
        /// 1 units, 2 price, 3 profit, taken from cbViewType.
        /// </summary>
        private int iViewType = 0;
        /// <summary>
        /// Year range of the last yearly search. InitGrid and dtG01_FormattingRow loop over it.
        /// </summary>
        private int iStartYear = 0;
        /// <summary>
        /// Both year fields change only after the end-year check in btSearch_Click passes. A
        /// rejected yearly search therefore leaves the previous range in place for InitGrid and the
        /// row formatter.
        /// </summary>
        private int iEndYear = 0;
        /// <summary>
        /// Month taken from cbMonth on every search, whatever the report type. Only
        /// dtG01_RowDoubleClick reads this field.
        /// </summary>
        private int iMonth = 0;
        /// <summary>
        /// Branch filter of the last search, 0 for all branches. It is kept for the drill-down.
        /// </summary>
        private long lBranchNumber = 0;
        /// <summary>
        /// 0 excluding VAT, 1 including VAT.
        /// </summary>
        private int iPriceType = 0;
        /// <summary>
        /// Full picker values saved on each search and handed to the drill-down. Until the first
        /// search they hold the time the form was created.
        /// </summary>
        private DateTime dtStartYear = DateTime.Now;
        private DateTime dtEndYear = DateTime.Now;
        /// <summary>
        /// Read in Load, InitGrid, ChangeColumnCaption and dtG01_FormattingRow. All four must
        /// agree, because the TotalProfit grid column exists only when this is true.
        /// </summary>
        private bool m_bCanViewProfit = false;
        /// <summary>
        /// Its only effect is the Enabled state of ctCopy, set in Load.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;
        /// <summary>
        /// Its only effect is the Enabled state of cbBranchName, set in Load. btSearch_Click reads
        /// whichever entry the combo shows.
        /// </summary>
        private bool m_bCanViewOtherBranchReport = false;

        //*** Windows
        private Label label2;
        /// <summary>
        /// Index 0 to 2 picks daily, monthly or yearly. It decides which filter fields are visible
        /// and which branch of btSearch_Click runs.
        /// </summary>
        private ComboBox cbReportType;
        private Label label1;
        /// <summary>
        /// Filled by GetAllBranch. Index 0 is the all-branches entry, and every later entry starts
        /// with the branch number.
        /// </summary>
        private ComboBox cbBranchName;
        private Label lbEndYear;
        private Label label5;
        private Label label6;
        /// <summary>
        /// Its RootTable, columns and binding are thrown away and rebuilt by InitGrid after every
        /// search and every change of view type.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtG01;
        private CheckBox cbEnableChartToolbarProfit;
        private CheckBox cbEnableChartToolbarPrice;
        private TabPage GraphPricePage;
        private Label label3;
        private Chart ChartPrice;
        private Label lbMonth;
        private ComboBox cbPriceType;
        /// <summary>
        /// Visible only while a search walks the product list. Its Maximum is the number of
        /// products in that search.
        /// </summary>
        public ProgressBar pbPercent;
        private TabPage GraphProfitPage;
        private Chart ChartProfit;
        /// <summary>
        /// The single year for the daily and monthly reports, and the start year for the yearly
        /// report.
        /// </summary>
        private DateTimePicker dpStartYear;
        private Label lbStartYear;
        /// <summary>
        /// Holds the texts "1" to "12". btSearch_Click parses its Text as the month number.
        /// </summary>
        private ComboBox cbMonth;
        /// <summary>
        /// Starts checked. When it is checked at search time, the new series get value labels
        /// switched on.
        /// </summary>
        private CheckBox cbShowNumber;
        private Button btSearch;
        private CheckBox cbEnableChartToolbarUnits;
        /// <summary>
        /// The grid tab comes first, then the units, price and profit chart tabs.
        /// </summary>
        private TabControl tabControl1;
        private TabPage GridPage;
        /// <summary>
        /// Its index plus one becomes iViewType, which picks the period columns shown in the grid.
        /// </summary>
        private ComboBox cbViewType;
        /// <summary>
        /// Rewritten by each successful search with the price type and the period.
        /// </summary>
        private Label lbGridDetail;
        /// <summary>
        /// After each successful search it shows the grid's row count, total row included.
        /// </summary>
        public Label lbNumberItems2;
        private TabPage GraphUnitsPage;
        private Label label4;
        private Chart ChartUnits;
        /// <summary>
        /// Shown only for the yearly report, where it gives the end year.
        /// </summary>
        private DateTimePicker dpEndYear;
        private Button btCancel;
        /// <summary>
        /// Hidden and disabled. ctCopy_Click uses it to hold the grid's clip text before copying it
        /// to the clipboard.
        /// </summary>
        private TextBox tbCopy;
        private ContextMenuStrip ctMenuStrip;
        /// <summary>
        /// Owns ctMenuStrip, which is created with this container in InitializeComponent, and
        /// Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Copies the grid selection. Load disables it when the user lacks the copy right.
        /// </summary>
        private ToolStripMenuItem ctCopy;
        /// <summary>
        /// Selects every grid row so that a following copy takes the whole report.
        /// </summary>
        private ToolStripMenuItem ctSelectAllRows;

        /// <summary>
        /// The caller must set myClass before the form is shown, because Load uses it at once.
        /// </summary>
        public fReportSellByProduct()
        {
            // Only builds the controls and wires the events. Nothing is read from the database
            // until Load runs.
            InitializeComponent();
        }

        /// <summary>
        /// Creates the filter controls, the tab pages, the grid with its context menu, and three
        /// charts. Each chart gets one chart area, legend and series named "Default".
        /// btSearch_Click looks up the area by that name and replaces the series on every search.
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
            Dundas.Charting.WinControl.ChartArea chartArea3 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend3 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series3 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title3 = new Dundas.Charting.WinControl.Title();
            this.label2 = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.lbEndYear = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.cbEnableChartToolbarProfit = new System.Windows.Forms.CheckBox();
            this.cbEnableChartToolbarPrice = new System.Windows.Forms.CheckBox();
            this.GraphPricePage = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.ChartPrice = new Dundas.Charting.WinControl.Chart();
            this.lbMonth = new System.Windows.Forms.Label();
            this.cbPriceType = new System.Windows.Forms.ComboBox();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.GraphProfitPage = new System.Windows.Forms.TabPage();
            this.ChartProfit = new Dundas.Charting.WinControl.Chart();
            this.dpStartYear = new System.Windows.Forms.DateTimePicker();
            this.lbStartYear = new System.Windows.Forms.Label();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.cbShowNumber = new System.Windows.Forms.CheckBox();
            this.cbEnableChartToolbarUnits = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.GridPage = new System.Windows.Forms.TabPage();
            this.cbViewType = new System.Windows.Forms.ComboBox();
            this.lbGridDetail = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.GraphUnitsPage = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.ChartUnits = new Dundas.Charting.WinControl.Chart();
            this.dpEndYear = new System.Windows.Forms.DateTimePicker();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.GraphPricePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartPrice)).BeginInit();
            this.GraphProfitPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartProfit)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.GridPage.SuspendLayout();
            this.GraphUnitsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartUnits)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(229, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Report &Type (เลือกรายงาน)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            this.cbReportType.Location = new System.Drawing.Point(12, 25);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(235, 24);
            this.cbReportType.TabIndex = 1;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            this.cbReportType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbReportType_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(253, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(235, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchName.Location = new System.Drawing.Point(253, 25);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(235, 24);
            this.cbBranchName.TabIndex = 3;
            this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
            // 
            // lbEndYear
            // 
            this.lbEndYear.BackColor = System.Drawing.Color.Transparent;
            this.lbEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbEndYear.Location = new System.Drawing.Point(253, 53);
            this.lbEndYear.Name = "lbEndYear";
            this.lbEndYear.Size = new System.Drawing.Size(112, 20);
            this.lbEndYear.TabIndex = 10;
            this.lbEndYear.Text = "&End Year (ถึงปี)";
            this.lbEndYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbEndYear.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(494, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(229, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "&Price Type (เลือกแบบยอดขาย)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(6, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(352, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "Graph Profit Report (รายงานกราฟ กำไร)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtG01
            // 
            this.dtG01.AccessibleDescription = "";
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.AutoEdit = true;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtG01.Location = new System.Drawing.Point(6, 32);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(748, 328);
            this.dtG01.TabIndex = 3;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtG01.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtG01_RowDoubleClick);
            this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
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
            // cbEnableChartToolbarProfit
            // 
            this.cbEnableChartToolbarProfit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEnableChartToolbarProfit.Location = new System.Drawing.Point(496, 6);
            this.cbEnableChartToolbarProfit.Name = "cbEnableChartToolbarProfit";
            this.cbEnableChartToolbarProfit.Size = new System.Drawing.Size(258, 20);
            this.cbEnableChartToolbarProfit.TabIndex = 1;
            this.cbEnableChartToolbarProfit.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbarProfit.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbarProfit.CheckedChanged += new System.EventHandler(this.cbEnableChartToolbarProfit_CheckedChanged);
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
            this.ChartPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChartPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ChartPrice.BackGradientEndColor = System.Drawing.Color.White;
            this.ChartPrice.BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalLeft;
            this.ChartPrice.BorderLineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.ChartPrice.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            this.ChartPrice.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
            this.ChartPrice.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
            this.ChartPrice.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            this.ChartPrice.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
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
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            chartArea1.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea1.Name = "Default";
            chartArea1.ShadowOffset = 2;
            this.ChartPrice.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Far;
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            legend1.Docking = Dundas.Charting.WinControl.LegendDocking.Top;
            legend1.Name = "Default";
            legend1.ShadowOffset = 2;
            this.ChartPrice.Legends.Add(legend1);
            this.ChartPrice.Location = new System.Drawing.Point(9, 26);
            this.ChartPrice.Name = "ChartPrice";
            this.ChartPrice.Palette = Dundas.Charting.WinControl.ChartColorPalette.Dundas;
            series1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            series1.CustomAttributes = "LabelStyle=Top";
            series1.Name = "Default";
            series1.ShadowOffset = 1;
            series1.ShowLabelAsValue = true;
            series1.SmartLabels.Enabled = true;
            this.ChartPrice.Series.Add(series1);
            this.ChartPrice.Size = new System.Drawing.Size(745, 334);
            this.ChartPrice.TabIndex = 2;
            title1.Name = "Title1";
            title1.Text = "PRICE REPORT";
            this.ChartPrice.Titles.Add(title1);
            this.ChartPrice.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.ChartPrice.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.ChartPrice.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            // 
            // lbMonth
            // 
            this.lbMonth.BackColor = System.Drawing.Color.Transparent;
            this.lbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMonth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMonth.Location = new System.Drawing.Point(12, 53);
            this.lbMonth.Name = "lbMonth";
            this.lbMonth.Size = new System.Drawing.Size(89, 20);
            this.lbMonth.TabIndex = 6;
            this.lbMonth.Text = "&Month (เดือน)";
            this.lbMonth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbPriceType
            // 
            this.cbPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPriceType.ForeColor = System.Drawing.Color.Brown;
            this.cbPriceType.Items.AddRange(new object[] {
            "Exclude VAT (ยอดขาย ก่อนคิดภาษี)",
            "Include VAT (ยอดขาย รวมภาษีแล้ว)"});
            this.cbPriceType.Location = new System.Drawing.Point(494, 25);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.Size = new System.Drawing.Size(235, 24);
            this.cbPriceType.TabIndex = 5;
            this.cbPriceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPriceType_KeyPress);
            // 
            // pbPercent
            // 
            this.pbPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPercent.Location = new System.Drawing.Point(122, 531);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(512, 23);
            this.pbPercent.TabIndex = 14;
            this.pbPercent.Visible = false;
            // 
            // GraphProfitPage
            // 
            this.GraphProfitPage.Controls.Add(this.cbEnableChartToolbarProfit);
            this.GraphProfitPage.Controls.Add(this.label6);
            this.GraphProfitPage.Controls.Add(this.ChartProfit);
            this.GraphProfitPage.Location = new System.Drawing.Point(4, 25);
            this.GraphProfitPage.Name = "GraphProfitPage";
            this.GraphProfitPage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphProfitPage.Size = new System.Drawing.Size(760, 366);
            this.GraphProfitPage.TabIndex = 3;
            this.GraphProfitPage.Text = "กราฟ Profit";
            this.GraphProfitPage.UseVisualStyleBackColor = true;
            // 
            // ChartProfit
            // 
            this.ChartProfit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChartProfit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ChartProfit.BackGradientEndColor = System.Drawing.Color.White;
            this.ChartProfit.BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalLeft;
            this.ChartProfit.BorderLineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.ChartProfit.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            this.ChartProfit.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
            this.ChartProfit.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
            this.ChartProfit.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            this.ChartProfit.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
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
            chartArea2.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            chartArea2.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea2.Name = "Default";
            chartArea2.ShadowOffset = 2;
            this.ChartProfit.ChartAreas.Add(chartArea2);
            legend2.Alignment = System.Drawing.StringAlignment.Far;
            legend2.BackColor = System.Drawing.Color.White;
            legend2.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            legend2.Docking = Dundas.Charting.WinControl.LegendDocking.Top;
            legend2.Name = "Default";
            legend2.ShadowOffset = 2;
            this.ChartProfit.Legends.Add(legend2);
            this.ChartProfit.Location = new System.Drawing.Point(9, 26);
            this.ChartProfit.Name = "ChartProfit";
            this.ChartProfit.Palette = Dundas.Charting.WinControl.ChartColorPalette.Dundas;
            series2.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            series2.CustomAttributes = "LabelStyle=Top";
            series2.Name = "Default";
            series2.ShadowOffset = 1;
            series2.ShowLabelAsValue = true;
            series2.SmartLabels.Enabled = true;
            this.ChartProfit.Series.Add(series2);
            this.ChartProfit.Size = new System.Drawing.Size(745, 334);
            this.ChartProfit.TabIndex = 2;
            title2.Name = "Title1";
            title2.Text = "PROFIT REPORT";
            this.ChartProfit.Titles.Add(title2);
            this.ChartProfit.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.ChartProfit.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.ChartProfit.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            // 
            // dpStartYear
            // 
            this.dpStartYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartYear.CustomFormat = "yyyy";
            this.dpStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartYear.Location = new System.Drawing.Point(116, 76);
            this.dpStartYear.Name = "dpStartYear";
            this.dpStartYear.Size = new System.Drawing.Size(131, 22);
            this.dpStartYear.TabIndex = 9;
            this.dpStartYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
            this.dpStartYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartYear_KeyPress);
            // 
            // lbStartYear
            // 
            this.lbStartYear.BackColor = System.Drawing.Color.Transparent;
            this.lbStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbStartYear.Location = new System.Drawing.Point(116, 53);
            this.lbStartYear.Name = "lbStartYear";
            this.lbStartYear.Size = new System.Drawing.Size(131, 20);
            this.lbStartYear.TabIndex = 8;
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
            this.cbMonth.Location = new System.Drawing.Point(12, 76);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(98, 24);
            this.cbMonth.TabIndex = 7;
            this.cbMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMonth_KeyPress);
            // 
            // cbShowNumber
            // 
            this.cbShowNumber.Checked = true;
            this.cbShowNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbShowNumber.Location = new System.Drawing.Point(12, 104);
            this.cbShowNumber.Name = "cbShowNumber";
            this.cbShowNumber.Size = new System.Drawing.Size(280, 20);
            this.cbShowNumber.TabIndex = 12;
            this.cbShowNumber.Text = "Sho&w Number (แสดงยอดขายในกราฟ)";
            this.cbShowNumber.UseVisualStyleBackColor = true;
            this.cbShowNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbShowNumber_KeyPress);
            // 
            // cbEnableChartToolbarUnits
            // 
            this.cbEnableChartToolbarUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEnableChartToolbarUnits.Location = new System.Drawing.Point(496, 6);
            this.cbEnableChartToolbarUnits.Name = "cbEnableChartToolbarUnits";
            this.cbEnableChartToolbarUnits.Size = new System.Drawing.Size(258, 20);
            this.cbEnableChartToolbarUnits.TabIndex = 0;
            this.cbEnableChartToolbarUnits.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbarUnits.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbarUnits.CheckedChanged += new System.EventHandler(this.cbEnableChartToolbarUnits_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.GridPage);
            this.tabControl1.Controls.Add(this.GraphUnitsPage);
            this.tabControl1.Controls.Add(this.GraphPricePage);
            this.tabControl1.Controls.Add(this.GraphProfitPage);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(12, 130);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(768, 395);
            this.tabControl1.TabIndex = 13;
            // 
            // GridPage
            // 
            this.GridPage.Controls.Add(this.cbViewType);
            this.GridPage.Controls.Add(this.lbGridDetail);
            this.GridPage.Controls.Add(this.lbNumberItems2);
            this.GridPage.Controls.Add(this.dtG01);
            this.GridPage.Location = new System.Drawing.Point(4, 25);
            this.GridPage.Name = "GridPage";
            this.GridPage.Padding = new System.Windows.Forms.Padding(3);
            this.GridPage.Size = new System.Drawing.Size(760, 366);
            this.GridPage.TabIndex = 1;
            this.GridPage.Text = "รายงาน";
            this.GridPage.UseVisualStyleBackColor = true;
            // 
            // cbViewType
            // 
            this.cbViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbViewType.ForeColor = System.Drawing.Color.Brown;
            this.cbViewType.Items.AddRange(new object[] {
            "Units (จำนวนขาย)",
            "Price (ราคาขาย)",
            "Profit (กำไร)"});
            this.cbViewType.Location = new System.Drawing.Point(6, 7);
            this.cbViewType.Name = "cbViewType";
            this.cbViewType.Size = new System.Drawing.Size(170, 24);
            this.cbViewType.TabIndex = 0;
            this.cbViewType.SelectedIndexChanged += new System.EventHandler(this.cbViewType_SelectedIndexChanged);
            // 
            // lbGridDetail
            // 
            this.lbGridDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGridDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbGridDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGridDetail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbGridDetail.Location = new System.Drawing.Point(182, 3);
            this.lbGridDetail.Name = "lbGridDetail";
            this.lbGridDetail.Size = new System.Drawing.Size(378, 23);
            this.lbGridDetail.TabIndex = 2;
            this.lbGridDetail.Text = "Report Sell by Product";
            this.lbGridDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems2.Location = new System.Drawing.Point(666, 3);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(94, 23);
            this.lbNumberItems2.TabIndex = 1;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // GraphUnitsPage
            // 
            this.GraphUnitsPage.Controls.Add(this.cbEnableChartToolbarUnits);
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
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(6, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(352, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "Graph Units Report (รายงานกราฟ จำนวนขาย)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ChartUnits
            // 
            this.ChartUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChartUnits.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ChartUnits.BackGradientEndColor = System.Drawing.Color.White;
            this.ChartUnits.BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalLeft;
            this.ChartUnits.BorderLineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.ChartUnits.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            this.ChartUnits.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
            this.ChartUnits.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
            this.ChartUnits.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            this.ChartUnits.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            chartArea3.Area3DStyle.Enable3D = true;
            chartArea3.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisX.Title = "วันที่ (Day)";
            chartArea3.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea3.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisY.LabelStyle.Format = "N2";
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisY.Title = "ยอดขาย (Sum Sale)";
            chartArea3.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea3.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea3.BackColor = System.Drawing.Color.White;
            chartArea3.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            chartArea3.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea3.Name = "Default";
            chartArea3.ShadowOffset = 2;
            this.ChartUnits.ChartAreas.Add(chartArea3);
            legend3.Alignment = System.Drawing.StringAlignment.Far;
            legend3.BackColor = System.Drawing.Color.White;
            legend3.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            legend3.Docking = Dundas.Charting.WinControl.LegendDocking.Top;
            legend3.Name = "Default";
            legend3.ShadowOffset = 2;
            this.ChartUnits.Legends.Add(legend3);
            this.ChartUnits.Location = new System.Drawing.Point(9, 26);
            this.ChartUnits.Name = "ChartUnits";
            this.ChartUnits.Palette = Dundas.Charting.WinControl.ChartColorPalette.Dundas;
            series3.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            series3.CustomAttributes = "LabelStyle=Top";
            series3.Name = "Default";
            series3.ShadowOffset = 1;
            series3.ShowLabelAsValue = true;
            series3.SmartLabels.Enabled = true;
            this.ChartUnits.Series.Add(series3);
            this.ChartUnits.Size = new System.Drawing.Size(745, 334);
            this.ChartUnits.TabIndex = 2;
            title3.Name = "Title1";
            title3.Text = "UNITS REPORT";
            this.ChartUnits.Titles.Add(title3);
            this.ChartUnits.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.ChartUnits.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.ChartUnits.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            // 
            // dpEndYear
            // 
            this.dpEndYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndYear.CustomFormat = "yyyy";
            this.dpEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndYear.Location = new System.Drawing.Point(253, 76);
            this.dpEndYear.Name = "dpEndYear";
            this.dpEndYear.Size = new System.Drawing.Size(112, 22);
            this.dpEndYear.TabIndex = 11;
            this.dpEndYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
            this.dpEndYear.Visible = false;
            this.dpEndYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndYear_KeyPress);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(742, 12);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 28;
            this.tbCopy.Visible = false;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(12, 527);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(104, 32);
            this.btCancel.TabIndex = 16;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(640, 527);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(140, 32);
            this.btSearch.TabIndex = 15;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // fReportSellByProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbReportType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbMonth);
            this.Controls.Add(this.lbEndYear);
            this.Controls.Add(this.cbPriceType);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.dpStartYear);
            this.Controls.Add(this.lbStartYear);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.cbShowNumber);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.dpEndYear);
            this.Name = "fReportSellByProduct";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Sell By Product (รายงานการขายสินค้า แยกตามสินค้า)";
            this.Load += new System.EventHandler(this.fReportSellByProduct_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.GraphPricePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartPrice)).EndInit();
            this.GraphProfitPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartProfit)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.GridPage.ResumeLayout(false);
            this.GraphUnitsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartUnits)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Applies the user's rights, sets starting filter values, fills the branch list and
        /// creates the report tables.
        /// </summary>
        private void fReportSellByProduct_Load(object sender, System.EventArgs e)
        {
            // Load follows the same success-flag pattern as btSearch_Click: a block runs only
            // while bAns is true, and the else branch shows sErrorMessage and closes the form.
            bool bAns = true;
            string sErrorMessage = "";

            if (bAns == true)
            {
                // Rights are read once when the form loads. Later changes take effect only when
                // the form is opened again.
                m_bCanViewProfit = myClass.GetAccessLevelAllow("CanViewProfit");
                // Each right is looked up by name through myClass and kept in a field for the life
                // of the form.
                m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
                // This right decides whether the user can pick another branch, or all branches, in
                // cbBranchName.
                m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");
                if (m_bCanCopyGridDataToClipboard == false)
                {
                    // Without the copy right, the grid's context menu keeps "Select All Rows" but
                    // cannot copy.
                    ctCopy.Enabled = false;
                }
                if (m_bCanViewOtherBranchReport == false)
                {
                    // Without this right the branch list stays on the entry GetAllBranch selects
                    // for myClass.BranchNumber, and the user cannot change it.
                    cbBranchName.Enabled = false;
                }
            }
            // Only the chart control is hidden. The profit tab page, its caption label and its
            // toolbar check box stay in tabControl1.
            if (m_bCanViewProfit == true)
            {
                ChartProfit.Visible = true;
            }
            else
            {
                // The profit view type is removed before cbViewType gets its starting index below,
                // so without this right the highest index left is 1, price.
                ChartProfit.Visible = false;

                //*** ลบ View Type Profit ออก
                cbViewType.Items.RemoveAt(2);
            }
            if (bAns == true)
            {
                // Setting the index raises cbReportType_SelectedIndexChanged, which shows the
                // month and single-year fields of the daily report.
                cbReportType.SelectedIndex = 0;
                // Index 1 is the including-VAT entry, which is the starting price type.
                cbPriceType.SelectedIndex = 1;
                // cbMonth holds "1" to "12", so the current month maps to index month − 1.
                cbMonth.SelectedIndex = DateTime.Now.Month - 1;
                // This raises cbViewType_SelectedIndexChanged, which sets iViewType to 1, the
                // units view. Index 0 exists whether or not the profit entry was removed above.
                cbViewType.SelectedIndex = 0;
                // The pickers show only the year through their custom "yyyy" format, but Value
                // holds a full date. The queries use only its Year.
                dpStartYear.Value = DateTime.Now;
                dpEndYear.Value = DateTime.Now;
                // Fills the branch list and selects myClass.BranchNumber. Every search parses the
                // selected entry, so this must run before one can start.
                GetAllBranch();
                // Creates the Daily and Monthly tables once. btSearch only clears their rows. A
                // second call would add tables with names already in the DataSet, which DataSet
                // rejects.
                InitReportDataSet();
                // The window is maximised only after the lists and tables are ready.
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                MessageBox.Show(sErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Escape closes the form from any focused control. Returning true keeps the key from
            // being handled further. For key messages WParam carries the virtual key code.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }

            // Every other key goes through normal processing, including the Enter that the
            // KeyPress handlers below use.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Fills cbBranchName with an all-branches entry followed by every branch as "number -
        /// name".
        /// </summary>
        private void GetAllBranch()
        {
            // i is both the insert position and the combo index of the entry being added. The
            // first branch therefore lands at index 1, right after the all-branches entry.
            int i = 0;
            // The connection string comes from myClass, which the caller must set before the form
            // loads.
            SqlConnection myConnection01 = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand01 = myConnection01.CreateCommand();

            // A plain read with no transaction. The connection is closed again at the end of the
            // method.
            myConnection01.Open();

            // Ordered by number, so the list follows branch numbers after the all-branches entry.
            myCommand01.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            // Column 0 is read with GetInt32 and column 1 with GetString. BranchNumber must
            // therefore be an int column, and BranchName must not be NULL, because GetString
            // throws on a NULL value.
            SqlDataReader myReader01 = myCommand01.ExecuteReader();

            //***** Add All Branch Item
            cbBranchName.Items.Insert(i, "ทุกสาขา");
            // Index 0 is the all-branches entry. btSearch treats index 0 as no branch filter.
            i++;

            while (myReader01.Read())
            {
                // Each entry is built as "number - name". btSearch reads the number back from the
                // text before the first space, so this shape must stay.
                cbBranchName.Items.Insert(i, myReader01.GetInt32(0).ToString() + " - " + myReader01.GetString(1).TrimEnd());
                // Pre-selects myClass.BranchNumber. If that branch is not in the table, nothing is
                // selected.
                if (myReader01.GetInt32(0) == myClass.BranchNumber)
                {
                    // Later branches are inserted at higher indexes, so the selected entry does
                    // not move while the list is still growing.
                    cbBranchName.SelectedIndex = i;
                }
                i++;
            }
            // The reader is closed before the connection it uses.
            myReader01.Close();

            myConnection01.Close();
        }

        /// <summary>
        /// Enter walks the filters in screen order: report type, branch, price type, then month and
        /// years. The last field goes back to cbReportType.
        /// </summary>
        private void cbReportType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbBranchName.Focus();
            }
        }

        private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // From the branch list, Enter moves on to the price type.
                cbPriceType.Focus();
            }
        }

        private void cbPriceType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter moves focus along the filter fields. Fields hidden for the current report
                // type are skipped by checking Visible.
                if (cbMonth.Visible == true)
                {
                    cbMonth.Focus();
                }
                else
                {
                    dpStartYear.Focus();
                }
            }
        }

        private void cbMonth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // In the daily report the month is followed by the year picker.
                if (dpStartYear.Visible == true)
                {
                    dpStartYear.Focus();
                }
                else
                {
                    cbReportType.Focus();
                }
            }
        }

        private void dpStartYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // dpEndYear is visible only for the yearly report. In the daily and monthly
                // reports, Enter on the year goes back to the first filter.
                if (dpEndYear.Visible == true)
                {
                    dpEndYear.Focus();
                }
                else
                {
                    cbReportType.Focus();
                }
            }
        }

        private void dpEndYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The end year is the last field of the yearly cycle, which goes back to the
                // report type.
                cbReportType.Focus();
            }
        }

        private void cbShowNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The Enter cycle of the other fields never reaches cbShowNumber. Enter on it also
            // returns to the report type.
            if (e.KeyChar == '\r')
            {
                cbReportType.Focus();
            }
        }

        private void cbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Daily shows month and year, monthly only the year, yearly a start and end year.
            // btSearch still reads the month in every mode.
            if (cbReportType.SelectedIndex == 0)
            {
                lbMonth.Visible = true;
                cbMonth.Visible = true;
                // One picker serves as the single year and, in the yearly report, as the start
                // year. Only its label changes. The & before Y makes Alt+Y focus the next control
                // in tab order, dpStartYear.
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
                // The yearly label keeps the same access letter, so Alt+Y still reaches the
                // start-year picker.
                lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
                lbStartYear.Visible = true;
                dpStartYear.Visible = true;
                lbEndYear.Visible = true;
                dpEndYear.Visible = true;
            }
        }

        /// <summary>
        /// Called once, at the start of btSearch_Click, before either picker is read.
        /// </summary>
        private void MakeTrueValue()
        {
            // Moving focus away and back makes a focused DateTimePicker take a pending typed
            // value, so its Value is current when the search reads it. Only one of the two pickers
            // can have focus.
            if (dpStartYear.Focused == true)
            {
                btSearch.Focus();
                dpStartYear.Focus();
            }
            else if (dpEndYear.Focused == true)
            {
                btSearch.Focus();
                dpEndYear.Focus();
            }
        }

        private void cbEnableChartToolbarUnits_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each of the three toolbar handlers links the check box on one chart tab to that
            // tab's chart only.
            if (cbEnableChartToolbarUnits.Checked == true)
            {
                ChartUnits.UI.Toolbar.Enabled = true;
            }
            else
            {
                ChartUnits.UI.Toolbar.Enabled = false;
            }
        }

        private void cbEnableChartToolbarPrice_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbEnableChartToolbarPrice.Checked == true)
            {
                ChartPrice.UI.Toolbar.Enabled = true;
            }
            else
            {
                ChartPrice.UI.Toolbar.Enabled = false;
            }
        }

        private void cbEnableChartToolbarProfit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbEnableChartToolbarProfit.Checked == true)
            {
                ChartProfit.UI.Toolbar.Enabled = true;
            }
            else
            {
                ChartProfit.UI.Toolbar.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the Daily and Monthly tables with the same nine fixed columns and one Unit, Price
        /// and Profit column per day or month.
        /// </summary>
        private void InitReportDataSet()
        {
            // One DataColumn variable is reused. Each assignment creates a fresh column before it
            // is added.
            DataColumn dcColumn;

            //*** Create Daily DataTable & DataColumn
            DataTable dtDaily = new DataTable("Daily");
            // Every period column is named "<period>:<Kind>", with Kind Unit, Price or Profit,
            // e.g. "5:Price" for day 5. btSearch, InitGrid and dtG01_FormattingRow build the same
            // names, so the format must stay the same in all of them.
            ReportDataSet.Tables.Add(dtDaily);
            dcColumn = new DataColumn();
            // ProductID is Int32, so ChangeGridFormat shows it with N0 and compares it by value.
            // The five text columns get no format string there.
            dcColumn.DataType = System.Type.GetType("System.Int32");
            dcColumn.ColumnName = "ProductID";
            dtDaily.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "ProductCode";
            dtDaily.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "Barcode";
            dtDaily.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "ProductName";
            dtDaily.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "ProductColorName";
            dtDaily.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "ProductSizeName";
            dtDaily.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.Decimal");
            // The three totals and every period column are Decimal. ChangeGridFormat formats them
            // with the configured decimal places and grouping.
            dcColumn.ColumnName = "TotalUnit";
            dtDaily.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.Decimal");
            dcColumn.ColumnName = "TotalPrice";
            dtDaily.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.Decimal");
            dcColumn.ColumnName = "TotalProfit";
            dtDaily.Columns.Add(dcColumn);
            // Every month gets 31 day slots. Days a month does not have simply stay 0.
            for (int i = 1; i <= 31; i++)
            {
                dcColumn = new DataColumn();
                dcColumn.DataType = System.Type.GetType("System.Decimal");
                // The Daily table thus has 9 + 31 × 3 = 102 columns: 1:Unit, 1:Price, 1:Profit,
                // then 2:Unit, and so on.
                dcColumn.ColumnName = i.ToString() + ":Unit";
                dtDaily.Columns.Add(dcColumn);
                dcColumn = new DataColumn();
                dcColumn.DataType = System.Type.GetType("System.Decimal");
                dcColumn.ColumnName = i.ToString() + ":Price";
                dtDaily.Columns.Add(dcColumn);
                dcColumn = new DataColumn();
                dcColumn.DataType = System.Type.GetType("System.Decimal");
                dcColumn.ColumnName = i.ToString() + ":Profit";
                dtDaily.Columns.Add(dcColumn);
            }

            //*** Create Monthly DataTable & DataColumn
            DataTable dtMonthly = new DataTable("Monthly");
            // Same fixed columns as Daily. With twelve months the table has 9 + 12 × 3 = 45
            // columns.
            ReportDataSet.Tables.Add(dtMonthly);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.Int32");
            dcColumn.ColumnName = "ProductID";
            dtMonthly.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "ProductCode";
            dtMonthly.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "Barcode";
            dtMonthly.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "ProductName";
            dtMonthly.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "ProductColorName";
            dtMonthly.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.String");
            dcColumn.ColumnName = "ProductSizeName";
            dtMonthly.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.Decimal");
            dcColumn.ColumnName = "TotalUnit";
            dtMonthly.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.Decimal");
            dcColumn.ColumnName = "TotalPrice";
            dtMonthly.Columns.Add(dcColumn);
            dcColumn = new DataColumn();
            dcColumn.DataType = System.Type.GetType("System.Decimal");
            dcColumn.ColumnName = "TotalProfit";
            dtMonthly.Columns.Add(dcColumn);
            for (int i = 1; i <= 12; i++)
            {
                dcColumn = new DataColumn();
                dcColumn.DataType = System.Type.GetType("System.Decimal");
                dcColumn.ColumnName = i.ToString() + ":Unit";
                dtMonthly.Columns.Add(dcColumn);
                dcColumn = new DataColumn();
                dcColumn.DataType = System.Type.GetType("System.Decimal");
                dcColumn.ColumnName = i.ToString() + ":Price";
                dtMonthly.Columns.Add(dcColumn);
                dcColumn = new DataColumn();
                dcColumn.DataType = System.Type.GetType("System.Decimal");
                dcColumn.ColumnName = i.ToString() + ":Profit";
                dtMonthly.Columns.Add(dcColumn);
            }
        }

        /// <summary>
        /// Runs the selected report. It queries the products and their sale lines, merges them by
        /// PN into one row per product plus a total row at the top, fills the three charts and
        /// rebuilds the grid.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            // A new connection and command for each search, so the command starts every search
            // with no parameters and no text.
            SqlConnection myConnection01 = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand01 = myConnection01.CreateCommand();
            // Stays null until BeginTransaction succeeds. The closing step checks it before
            // disposing.
            SqlTransaction myTrans = null;

            // A fresh adapter is made for each of the two fills and disposed right after it.
            SqlDataAdapter myAdapter;
            DataRow[] foundRows = null;
            DataColumn dcColumn;

            string sBranchName = "";
            long lBranchNumber = 0;
            // Success flag for the whole search. A stage runs only while it is true. The first
            // failure stores its message in sErrorMessage, skips every later stage and is reported
            // at the end.
            bool bAns = true;
            string sErrorMessage = "";

            //*** Variable for Month & Year 
            int iDayRead = 0;
            int iMonth = 0;
            int iYear = 0;
            int iMonthRead = 0;
            int iYearRead = 0;

            long lProductID = 0;
            string sProductName = "";
            string sProductCode = "";
            string sBarcode = "";
            string sProductColorName = "";
            string sProductSizeName = "";

            decimal dSellNumber = 0;
            decimal dSellPrice = 0;
            decimal dSellPriceIncVat = 0;
            decimal dTotalSellPrice = 0;
            decimal dTotalSellPriceIn = 0;
            decimal dBuyPrice = 0;
            decimal dBuyPercentVat = 0;
            decimal dProfitWithoutDiscount = 0;
            decimal dProfitWithDiscountIn = 0;

            // Per-product accumulators, reset at the start of each product.
            decimal dTotalUnitPerProduct = 0;
            decimal dTotalSellPricePerProduct = 0;
            decimal dTotalProfitPerProduct = 0;
            // Position in the Temp sale lines. It is shared by all products of one walk and only
            // moves forward.
            int iIndex = 0;

            // Grand totals start at zero on every search because they are locals.
            decimal dGrandTotalUnits = 0;
            decimal dGrandTotalSellPrice = 0;
            decimal dGrandTotalProfit = 0;
            DataRow drReportRow = null;

            // Set to false when the next sale line belongs to another PN. That ends the inner loop
            // for the current product.
            bool bUntilBreak = true;


            // The wait cursor stays on until the connection has been closed at the end.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Makes a year that is being typed into a focused picker take effect before
            // dpStartYear and dpEndYear are read below.
            MakeTrueValue();

            //*** เปิด Connection
            if (bAns == true)
            {
                try
                {
                    // 3600 seconds, one hour, for each query on this command.
                    myCommand01.CommandTimeout = 3600;
                    // If Open or BeginTransaction throws, bAns becomes false and no other stage
                    // runs. myTrans stays null in that case.
                    myConnection01.Open();
                    // Both SELECTs run inside one transaction on this connection. It is committed
                    // when every step succeeded and disposed otherwise. The search writes nothing,
                    // so only the reads run inside it.
                    myTrans = myConnection01.BeginTransaction();
                    myCommand01.Transaction = myTrans;
                }
                catch (Exception er02)
                {
                    bAns = false;
                    sErrorMessage = er02.Message;
                }
            }

            //*** ล้าง Chart Serie
            if (bAns == true)
            {
                try
                {
                    // Series are rebuilt on every search, and their names change with the totals,
                    // so the old ones are removed before any new ones are added.
                    ChartUnits.Series.Clear();
                    ChartPrice.Series.Clear();
                    ChartProfit.Series.Clear();
                }
                catch (Exception er)
                {
                    bAns = false;
                    sErrorMessage = er.Message;
                }
            }

            //*** อ่านข้อมูล Condition
            if (bAns == true)
            {
                // 0 means no branch filter. Index 0 of cbBranchName is the all-branches entry
                // added by GetAllBranch. Every other entry has the form "number - name", and the
                // number is the text before the first space, e.g. "12 - Central" gives 12.
                lBranchNumber = 0;
                if (cbBranchName.SelectedIndex < 0)
                {
                    // An empty selection falls back to the user's own branch number held in
                    // myClass.
                    lBranchNumber = myClass.BranchNumber;
                }
                else if (cbBranchName.SelectedIndex != 0)
                {
                    // Remove(i, Length - i) keeps the characters before the first space. Setting i
                    // to Length then stops the loop at that space.
                    for (int i = 0; i < cbBranchName.Text.Length; i++)
                    {
                        if (cbBranchName.Text[i] == ' ')
                        {
                            sBranchName = cbBranchName.Text.Remove(i, cbBranchName.Text.Length - i);
                            i = cbBranchName.Text.Length;
                        }
                    }
                    lBranchNumber = Convert.ToInt32(sBranchName);
                }
                // The locals lBranchNumber and iMonth hide the fields of the same name. The fields
                // are written explicitly here because dtG01_RowDoubleClick passes them on to the
                // single-product report.
                this.lBranchNumber = lBranchNumber;
                // 0 for excluding VAT, 1 for including VAT, saved for the drill-down. The loops
                // below read cbPriceType again instead of this field.
                iPriceType = cbPriceType.SelectedIndex;
                // Read for every report type. For monthly and yearly reports cbMonth is hidden but
                // still holds the month chosen in Load or later, so the drill-down always receives
                // one.
                this.iMonth = Convert.ToInt32(cbMonth.Text);
                // Stored only for the drill-down. The queries below read the pickers' Year
                // directly.
                dtStartYear = dpStartYear.Value;
                dtEndYear = dpEndYear.Value;
            }

            //*** Query
            if (bAns == true)
            {
                // Index 0 of cbReportType is the daily report, 1 monthly and 2 yearly.
                if (cbReportType.SelectedIndex == 0)
                {
                    //*** Create TotalUnit, TotalSellPrice, TotalProfit for Chart
                    decimal[] dTotalUnitPerDay = new decimal[32];
                    decimal[] dTotalSellPricePerDay = new decimal[32];
                    decimal[] dTotalProfitPerDay = new decimal[32];

                    for (int i = 1; i <= 31; i++)
                    {
                        dTotalUnitPerDay[i] = 0;
                        dTotalSellPricePerDay[i] = 0;
                        dTotalProfitPerDay[i] = 0;
                    }

                    // Set before the query runs. InitGrid and dtG01_FormattingRow choose the table
                    // and the period columns from this value.
                    iReportType = 1;

                    //*** ล้าง Table ทุกครั้ง
                    ReportDataSet.Tables["Daily"].Rows.Clear();

                    // The local month and year name the daily title and fill the parameters. The
                    // field this.iMonth was already saved above for the drill-down.
                    iMonth = Convert.ToInt32(cbMonth.Text);
                    // For the daily report the single year comes from dpStartYear. dpEndYear is
                    // hidden and ignored.
                    iYear = dpStartYear.Value.Year;

                    //*** กำหมด Detail
                    if (cbPriceType.SelectedIndex == 0)
                    {
                        // The caption shows the month and the year in brackets, separated by a
                        // slash.
                        lbGridDetail.Text = "Report Sell by Product Exclude VAT (EV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
                    }
                    else
                    {
                        lbGridDetail.Text = "Report Sell by Product Include VAT (IV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
                    }

                    // Parameters are added once per search to this new command and stay on it, so
                    // the second query below reuses them. @BranchNumber is added even when its
                    // filter clause is left out, and SQL Server accepts a declared parameter that
                    // the text does not use.
                    myCommand01.Parameters.AddWithValue("@Month", iMonth);
                    myCommand01.Parameters.AddWithValue("@Year", iYear);
                    myCommand01.Parameters.AddWithValue("@BranchNumber", lBranchNumber);

                    //*** Read All Product Order by ProductName
                    myCommand01.CommandText = "SELECT DISTINCT SellStock.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' FROM SellStock LEFT OUTER JOIN Product ON SellStock.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE  MONTH(Sell.DateTime) = @Month" +
                                             " AND YEAR(Sell.DateTime) = @Year" +
                                             " AND Sell.Status IS NULL ";
                    //***** ดู 1 Branch
                    if (lBranchNumber > 0)
                    {
                        // The branch clause is appended before ORDER BY, which must stay at the
                        // end of the text.
                        myCommand01.CommandText = myCommand01.CommandText + " AND Sell.BranchNumber = @BranchNumber";
                    }
                    // With SELECT DISTINCT, SQL Server requires ORDER BY items to appear in the
                    // select list. Name is the alias given to RTRIM(Product.Name).
                    myCommand01.CommandText += " ORDER BY Name ASC ";
                    // The WHERE tests Sell columns, so sale lines without a matching Sell row drop
                    // out despite the outer join. Only sales whose Status is NULL are counted.
                    try
                    {
                        // The connection is already open, so Fill leaves it open, and the command
                        // carries the transaction started above.
                        myAdapter = new SqlDataAdapter();
                        myAdapter.SelectCommand = myCommand01;
                        // Cleared before each fill so rows from an earlier search do not mix in.
                        // The "Product" table itself is created by the first Fill and then reused.
                        ProductDataSet.Clear();
                        // The SELECT aliases become the column names of the Product table: PN,
                        // ProductCode, Barcode, Name, ProductColorName and ProductSizeName. The
                        // merge walk reads exactly these names.
                        myAdapter.Fill(ProductDataSet, "Product");
                        // The command and its parameters stay in use for the second query.
                        myAdapter.Dispose();
                    }
                    catch (Exception er)
                    {
                        bAns = false;
                        sErrorMessage = er.Message;
                    }

                    // The sale-line query runs only if the product query succeeded.
                    if (bAns == true)
                    {
                        //*** Read All SellStock order by ProductID
                        myCommand01.CommandText = "SELECT SellStock.PN,DAY(Sell.DateTime) AS 'DayRead',SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE  MONTH(Sell.DateTime) = @Month" +
                                                 " AND YEAR(Sell.DateTime) = @Year" +
                                                 " AND Sell.Status IS NULL";
                        //***** ดู 1 Branch
                        if (lBranchNumber > 0)
                        {
                            // Same branch clause as in the product query, so both result sets
                            // cover the same sales.
                            myCommand01.CommandText = myCommand01.CommandText + " AND Sell.BranchNumber = @BranchNumber";
                        }
                        // The merge walk below relies on this PN order, and on the re-sort of the
                        // product list by PN. Both sides must sort the same way.
                        myCommand01.CommandText += " ORDER BY SellStock.PN ASC ";
                        try
                        {
                            // Temp gets the columns PN, DayRead, Number, BuyPrice, BuyPercentVat,
                            // SellPrice and SellPercentVat.
                            myAdapter = new SqlDataAdapter();
                            myAdapter.SelectCommand = myCommand01;
                            // Clear removes rows but keeps the table schema. After a search of
                            // another type, Fill adds its own MonthRead or YearRead column next to
                            // the earlier ones. The walk reads only the columns it names.
                            TempDataSet.Clear();
                            myAdapter.Fill(TempDataSet, "Temp");
                            myAdapter.Dispose();
                        }
                        catch (Exception er)
                        {
                            bAns = false;
                            sErrorMessage = er.Message;
                        }
                    }

                    // Products came back ordered by Name, but the merge needs PN order to line up
                    // with the ORDER BY SellStock.PN of the sale lines. Select with an empty
                    // filter keeps every row and only re-sorts them.
                    if (bAns == true)
                    {
                        //*** Sort DataSet
                        foundRows = ProductDataSet.Tables["Product"].Select("", "PN ASC");

                        //*** Process Bar
                        pbPercent.Maximum = foundRows.Length;
                        // With no matching sales, Maximum is 0 and the loop does not run. Only a
                        // total row of zeros is added, and every chart point is 0.
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        // The bar is shown only while the walk runs and is hidden again right
                        // after it.
                        pbPercent.Visible = true;

                        // iIndex restarts at the first sale line for this walk.
                        iIndex = 0;

                        // Merge walk over two lists that must be in the same order: foundRows by
                        // PN ascending, and the Temp sale lines by SellStock.PN ascending. iIndex
                        // only moves forward. For each product the inner loop takes the run of
                        // consecutive sale lines with that PN and stops at the first line with
                        // another PN. If the two orders ever disagree, sale lines are passed over
                        // for good rather than matched later.
                        for (int x = 0; x < foundRows.Length; x++)
                        {
                            // Once every sale line has been used, any remaining products get no
                            // row. The product list comes from the same filter as the sale lines,
                            // so every listed PN has at least one line, and this check only ends
                            // the walk.
                            if (iIndex < TempDataSet.Tables["Temp"].Rows.Count)
                            {
                                //*** Process Bar
                                pbPercent.Value = x;

                                //*** Read Product Data From ProductDataSet
                                lProductID = Convert.ToInt32(foundRows[x]["PN"]);
                                // Code, barcode and name fill the descriptive columns. PN, read
                                // just above, becomes ProductID and is compared with each sale
                                // line.
                                sProductCode = Convert.ToString(foundRows[x]["ProductCode"]).TrimEnd();
                                sBarcode = Convert.ToString(foundRows[x]["Barcode"]).TrimEnd(); 
                                sProductName = Convert.ToString(foundRows[x]["Name"]).TrimEnd();
                                // Colour and size come from outer joins and can be NULL, so they
                                // are stored as empty strings. Code, barcode and name go through
                                // Convert.ToString, which turns DBNull into an empty string.
                                if (foundRows[x].IsNull("ProductColorName") == false)
                                {
                                    sProductColorName = Convert.ToString(foundRows[x]["ProductColorName"]).TrimEnd();
                                }
                                else
                                {
                                    sProductColorName = "";
                                }
                                if (foundRows[x].IsNull("ProductSizeName") == false)
                                {
                                    sProductSizeName = Convert.ToString(foundRows[x]["ProductSizeName"]).TrimEnd();
                                }
                                else
                                {
                                    sProductSizeName = "";
                                }

                                //********** ReportDataSet
                                drReportRow = ReportDataSet.Tables["Daily"].NewRow();
                                // The row is built off the table with NewRow and added only after
                                // its totals are set.
                                drReportRow["ProductID"] = lProductID;
                                drReportRow["ProductCode"] = sProductCode;
                                drReportRow["Barcode"] = sBarcode;
                                drReportRow["ProductName"] = sProductName;
                                drReportRow["ProductColorName"] = sProductColorName;
                                drReportRow["ProductSizeName"] = sProductSizeName;

                                //*** Initial ค่าในแต่ละ Product ทุกวัน
                                for (int i = 1; i <= 31; i++)
                                {
                                    // Every period cell is set to 0 first, so days without sales
                                    // hold 0 rather than DBNull. The accumulation below reads
                                    // these cells back with Convert.ToDecimal, and so does
                                    // dtG01_FormattingRow.
                                    drReportRow[i.ToString() + ":Unit"] = 0;
                                    drReportRow[i.ToString() + ":Price"] = 0;
                                    drReportRow[i.ToString() + ":Profit"] = 0;
                                }

                                // Reset so that each product's totals hold only its own sale
                                // lines.
                                dTotalUnitPerProduct = 0;
                                dTotalSellPricePerProduct = 0;
                                dTotalProfitPerProduct = 0;

                                // Reset for each product. The inner loop clears it when the run of
                                // lines for this PN ends.
                                bUntilBreak = true;
                                // Takes every consecutive sale line for the current PN. The first
                                // line with a different PN ends the run without being consumed, so
                                // it stays for the next product.
                                while ((iIndex < TempDataSet.Tables["Temp"].Rows.Count) && (bUntilBreak == true))
                                {
                                    // The sale line's PN goes through the same Convert.ToInt32 as
                                    // the product's PN before they are compared.
                                    if (lProductID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["PN"]))
                                    {
                                        //*** Read Data From MemoryTableDataSet.TempDataSet
                                        iDayRead = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["DayRead"]);
                                        // Number is read as decimal, so fractional quantities add
                                        // up exactly.
                                        dSellNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["Number"]);
                                        // BuyPrice and BuyPercentVat feed only the profit figures.
                                        dBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPrice"]);
                                        dBuyPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPercentVat"]);
                                        // SellPrice is treated as a price per unit, multiplied by
                                        // Number below.
                                        dSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPrice"]);
                                        // dSellPriceIncVat holds the SellPercentVat column, a
                                        // percentage, which is used in the (100 + rate) / 100
                                        // multiplier below.
                                        dSellPriceIncVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPercentVat"]);

                                        //***** Calculate Something
                                        dTotalSellPrice = dSellNumber * dSellPrice;
                                        // Each line amount is rounded to the configured decimal
                                        // places by formatting and parsing back before it is
                                        // added. Period cells and totals are therefore sums of
                                        // already rounded line values, not a rounding of the raw
                                        // sum.
                                        dTotalSellPrice = Convert.ToDecimal(dTotalSellPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                        // Profit excluding VAT is units × (sell price − buy
                                        // price). For 2 units sold at 49.50 and bought at 30 that
                                        // is 2 × 19.50 = 39.00.
                                        dProfitWithoutDiscount = dSellNumber * (dSellPrice - dBuyPrice);
                                        // Rounded with the same format as the sale amount above.
                                        // The plain format string is used for values that are
                                        // parsed back to decimal. The grouped variant appears only
                                        // in display text and grid formats.
                                        dProfitWithoutDiscount = Convert.ToDecimal(dProfitWithoutDiscount.ToString(myClass.GetDecimalPlacesFormatString()));

                                        // Worked example: 3 units at a SellPrice of 100 with a
                                        // SellPercentVat of 7 give 3 × (100 × 107 / 100) = 321
                                        // including VAT, against 3 × 100 = 300 excluding it.
                                        dTotalSellPriceIn = dSellNumber * (dSellPrice * ((100 + dSellPriceIncVat) / 100));
                                        // For a rate of 7, (100 + 7) / 100 is 1.07, which decimal
                                        // holds exactly.
                                        dTotalSellPriceIn = Convert.ToDecimal(dTotalSellPriceIn.ToString(myClass.GetDecimalPlacesFormatString()));
                                        // Profit including VAT adds VAT to both sale and buy
                                        // price. With BuyPrice 80 and BuyPercentVat 7, the example
                                        // above gives 3 × (107 − 85.6) = 64.2, where the exclusive
                                        // profit is 3 × (100 − 80) = 60. Both figures are always
                                        // computed, and the price type only decides which one is
                                        // added.
                                        dProfitWithDiscountIn = dSellNumber * (((dSellPrice * ((100 + dSellPriceIncVat) / 100))) - ((dBuyPrice) * ((100 + dBuyPercentVat) / 100)));
                                        dProfitWithDiscountIn = Convert.ToDecimal(dProfitWithDiscountIn.ToString(myClass.GetDecimalPlacesFormatString()));

                                        //***** Compile Data in TotalProduct
                                        drReportRow[iDayRead.ToString() + ":Unit"] = dSellNumber + Convert.ToDecimal(drReportRow[iDayRead.ToString() + ":Unit"]);
                                        // Units are added the same way under both price types.
                                        // Only price and profit depend on the VAT choice.
                                        dTotalUnitPerProduct = dTotalUnitPerProduct + dSellNumber;

                                        // Indexed directly by day of month, 1 to 31. The arrays
                                        // have 32 slots, so slot 0 is never used.
                                        dTotalUnitPerDay[iDayRead] = dTotalUnitPerDay[iDayRead] + dSellNumber;

                                        // cbPriceType is read for each sale line. Index 0 adds the
                                        // excluding-VAT amounts, and any other index adds the
                                        // including-VAT amounts.
                                        if (cbPriceType.SelectedIndex == 0)
                                        {
                                            //EV
                                            drReportRow[iDayRead.ToString() + ":Price"] = dTotalSellPrice + Convert.ToDecimal(drReportRow[iDayRead.ToString() + ":Price"]);
                                            drReportRow[iDayRead.ToString() + ":Profit"] = dProfitWithoutDiscount + Convert.ToDecimal(drReportRow[iDayRead.ToString() + ":Profit"]);
                                            // The product total receives the same rounded amount
                                            // as the day cell, so the two stay consistent.
                                            dTotalSellPricePerProduct = dTotalSellPricePerProduct + dTotalSellPrice;
                                            dTotalProfitPerProduct = dTotalProfitPerProduct + dProfitWithoutDiscount;
                                            // The per-day arrays collect the same amounts across
                                            // all products. They later fill the total row's day
                                            // cells and the chart points.
                                            dTotalSellPricePerDay[iDayRead] = dTotalSellPricePerDay[iDayRead] + dTotalSellPrice;
                                            dTotalProfitPerDay[iDayRead] = dTotalProfitPerDay[iDayRead] + dProfitWithoutDiscount;
                                        }
                                        else
                                        {
                                            //IV
                                            drReportRow[iDayRead.ToString() + ":Price"] = dTotalSellPriceIn + Convert.ToDecimal(drReportRow[iDayRead.ToString() + ":Price"]);
                                            drReportRow[iDayRead.ToString() + ":Profit"] = dProfitWithDiscountIn + Convert.ToDecimal(drReportRow[iDayRead.ToString() + ":Profit"]);
                                            // Same bookkeeping as the excluding-VAT branch, with
                                            // the VAT-inclusive amounts.
                                            dTotalSellPricePerProduct = dTotalSellPricePerProduct + dTotalSellPriceIn;
                                            dTotalProfitPerProduct = dTotalProfitPerProduct + dProfitWithDiscountIn;
                                            dTotalSellPricePerDay[iDayRead] = dTotalSellPricePerDay[iDayRead] + dTotalSellPriceIn;
                                            dTotalProfitPerDay[iDayRead] = dTotalProfitPerDay[iDayRead] + dProfitWithDiscountIn;
                                        }

                                        //*** นับสินค้าตัวต่อไป
                                        iIndex++;
                                    }
                                    else
                                    {
                                        // The line is left unconsumed. iIndex does not advance,
                                        // and the outer loop hands the line to the next product.
                                        bUntilBreak = false;
                                    }
                                }

                                // Stored once the run of sale lines for this PN has ended. Each
                                // total equals the sum of the product's period cells.
                                drReportRow["TotalUnit"] = dTotalUnitPerProduct;
                                drReportRow["TotalPrice"] = dTotalSellPricePerProduct;
                                drReportRow["TotalProfit"] = dTotalProfitPerProduct;

                                //*** Calculate Grand Total
                                dGrandTotalUnits = dGrandTotalUnits + dTotalUnitPerProduct;
                                // Grand totals add up the per-product totals, so they also equal
                                // the sums held in the period arrays.
                                dGrandTotalSellPrice = dGrandTotalSellPrice + dTotalSellPricePerProduct;
                                dGrandTotalProfit = dGrandTotalProfit + dTotalProfitPerProduct;

                                // Product rows are added in PN order. The grid's name sort in
                                // InitGrid decides what the user sees.
                                ReportDataSet.Tables["Daily"].Rows.Add(drReportRow);
                            }
                        }
                    }

                    //*** Process Bar
                    pbPercent.Value = 0;
                    // The bar is hidden whether or not the steps above succeeded.
                    pbPercent.Visible = false;

                    // The total row, titles, series and grid are built only if both queries and
                    // the walk succeeded.
                    if (bAns == true)
                    {
                        //*** Total (รวมทั้งสิ้น)
                        drReportRow = ReportDataSet.Tables["Daily"].NewRow();
                        // ProductID 0 marks the grand-total row. dtG01_FormattingRow colours a row
                        // red by this value, and dtG01_RowDoubleClick opens no detail for it, so a
                        // product with ID 0 would be treated the same way. The row is inserted at
                        // position 0 only after all product rows are in the table.
                        drReportRow["ProductID"] = 0;
                        drReportRow["ProductName"] = " Total (รวมทั้งสิ้น)";
                        // ProductCode, Barcode, colour and size are not set on the total row and
                        // stay DBNull. dtG01_RowDoubleClick tests colour and size for DBNull
                        // before reading them.
                        drReportRow["TotalUnit"] = dGrandTotalUnits;
                        drReportRow["TotalPrice"] = dGrandTotalSellPrice;
                        drReportRow["TotalProfit"] = dGrandTotalProfit;

                        //*** Clear Chart Title
                        ChartUnits.Titles.Clear();
                        // Every title is cleared and rebuilt, so each chart shows only the period
                        // of the current search.
                        ChartUnits.Titles.Add("Report Sell Units by Product Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
                        // Axis titles are set on the area named "Default", which
                        // InitializeComponent created for each chart.
                        ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        // All three Y axes keep the N2 label format set in InitializeComponent, so
                        // the unit axis also shows two decimals.
                        ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
                        ChartPrice.Titles.Clear();
                        if (cbPriceType.SelectedIndex == 0)
                        {
                            ChartPrice.Titles.Add("Report Sell Price by Product Exclude VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
                        }
                        else
                        {
                            ChartPrice.Titles.Add("Report Sell Price by Product Include VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
                        }
                        ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
                        ChartProfit.Titles.Clear();
                        if (cbPriceType.SelectedIndex == 0)
                        {
                            ChartProfit.Titles.Add("Report Sell Profit by Product Exclude VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
                        }
                        else
                        {
                            ChartProfit.Titles.Add("Report Sell Profit by Product Include VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
                        }
                        ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";

                        //*** Create Series
                        string Serie_Unit = "Units (" + dGrandTotalUnits.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        // For example, if the grouped format gives two decimal places and a comma
                        // separator, a price total of 1234.5 yields the series name "Price
                        // (1,234.50)".
                        string Serie_Price = "Price (" + dGrandTotalSellPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        string Serie_Profit = "Profit (" + dGrandTotalProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        // Series names carry the grand total formatted with grouping, so the
                        // legend shows the total. Series.Clear at the start of the search leaves
                        // each chart empty before its one new series is added.
                        ChartUnits.Series.Add(Serie_Unit);
                        // Each chart has its own series collection, so a name only has to be
                        // unique within one chart.
                        ChartPrice.Series.Add(Serie_Price);
                        ChartProfit.Series.Add(Serie_Profit);
                        // The series is looked up by the same name string it was added with.
                        ChartUnits.Series[Serie_Unit].Type = SeriesChartType.Column;
                        ChartPrice.Series[Serie_Price].Type = SeriesChartType.Column;
                        ChartProfit.Series[Serie_Profit].Type = SeriesChartType.Column;
                        // This only switches labels on. When the box is unchecked nothing is set
                        // here, and the series keeps whatever it defaults to.
                        if (cbShowNumber.Checked == true)
                        {
                            ChartUnits.Series[Serie_Unit].ShowLabelAsValue = true;
                            ChartUnits.Series[Serie_Unit].SmartLabels.Enabled = true;
                            ChartPrice.Series[Serie_Price].ShowLabelAsValue = true;
                            ChartPrice.Series[Serie_Price].SmartLabels.Enabled = true;
                            ChartProfit.Series[Serie_Profit].ShowLabelAsValue = true;
                            ChartProfit.Series[Serie_Profit].SmartLabels.Enabled = true;
                        }

                        //*** Create Data for Chart
                        for (int i = 1; i <= 31; i++)
                        {
                            // The total row's period cells come from the per-day arrays, i.e. the
                            // sum over all products for that day.
                            drReportRow[i.ToString() + ":Unit"] = dTotalUnitPerDay[i];
                            drReportRow[i.ToString() + ":Price"] = dTotalSellPricePerDay[i];
                            drReportRow[i.ToString() + ":Profit"] = dTotalProfitPerDay[i];
                            // Chart values are rounded with the same format as the line amounts.
                            // One point is added for every day 1 to 31, whatever the month, and
                            // days that had no sales plot as 0.
                            ChartUnits.Series[Serie_Unit].Points.AddXY(i.ToString(), Convert.ToDecimal(dTotalUnitPerDay[i].ToString(myClass.GetDecimalPlacesFormatString())));
                            // X values are passed as strings, so the days appear as category
                            // labels "1" to "31" in the order they were added.
                            ChartPrice.Series[Serie_Price].Points.AddXY(i.ToString(), Convert.ToDecimal(dTotalSellPricePerDay[i].ToString(myClass.GetDecimalPlacesFormatString())));
                            ChartProfit.Series[Serie_Profit].Points.AddXY(i.ToString(), Convert.ToDecimal(dTotalProfitPerDay[i].ToString(myClass.GetDecimalPlacesFormatString())));
                        }

                        //*** Add DataRow
                        ReportDataSet.Tables["Daily"].Rows.InsertAt(drReportRow, 0);
                        // ReCalc runs on each chart's "Default" area after every point is in
                        // place.
                        ChartUnits.ChartAreas["Default"].ReCalc();
                        ChartPrice.ChartAreas["Default"].ReCalc();
                        ChartProfit.ChartAreas["Default"].ReCalc();

                        // InitGrid runs after the total row is inserted, so the grid is bound to
                        // the finished table.
                        InitGrid();
                        // RowCount includes the total row, so the count shown is the number of
                        // products plus one.
                        lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
                    }
                }
                else
                {
                    // Index 1 is the monthly report: the same two queries and merge walk, grouped
                    // by MONTH(Sell.DateTime) over one year.
                    if (cbReportType.SelectedIndex == 1)
                    {
                        //*** Create TotalUnit, TotalSellPrice, TotalProfit for Chart
                        decimal[] dTotalUnitPerMonth = new decimal[13];
                        // Indexed directly by month, 1 to 12. Slot 0 of the 13 is never used.
                        decimal[] dTotalSellPricePerMonth = new decimal[13];
                        decimal[] dTotalProfitPerMonth = new decimal[13];

                        for (int i = 1; i <= 12; i++)
                        {
                            dTotalUnitPerMonth[i] = 0;
                            dTotalSellPricePerMonth[i] = 0;
                            dTotalProfitPerMonth[i] = 0;
                        }

                        // Set before the queries, as in the daily report, so that InitGrid builds
                        // the twelve month columns.
                        iReportType = 2;

                        //*** ล้าง Table ทุกครั้ง
                        ReportDataSet.Tables["Monthly"].Rows.Clear();

                        // The year comes from dpStartYear. cbMonth plays no part in these queries.
                        iYear = dpStartYear.Value.Year;

                        //***** กำหมด Detail
                        if (cbPriceType.SelectedIndex == 0)
                        {
                            // The monthly caption shows only the year in brackets.
                            lbGridDetail.Text = "Report Sell by Product Exclude VAT (EV) Monthly [ " + iYear.ToString() + " ]";
                        }
                        else
                        {
                            lbGridDetail.Text = "Report Sell by Product Include VAT (IV) Monthly [ " + iYear.ToString() + " ]";
                        }

                        // No @Month is added for the monthly report, because the filter covers the
                        // whole year. Both queries below share these two parameters.
                        myCommand01.Parameters.AddWithValue("@Year", iYear);
                        // Only @Year and @BranchNumber exist on this command, so neither monthly
                        // query may refer to @Month.
                        myCommand01.Parameters.AddWithValue("@BranchNumber", lBranchNumber);

                        //*** Read All Product Order by ProductName
                        myCommand01.CommandText = "SELECT DISTINCT SellStock.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' FROM SellStock LEFT OUTER JOIN Product ON SellStock.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE  YEAR(Sell.DateTime) = @Year" +
                                                 " AND Sell.Status IS NULL ";
                        //***** ดู 1 Branch
                        if (lBranchNumber > 0)
                        {
                            myCommand01.CommandText = myCommand01.CommandText + " AND Sell.BranchNumber = @BranchNumber";
                        }
                        // This name order is replaced by PN order before the walk, as in the daily
                        // report.
                        myCommand01.CommandText += " ORDER BY Name ASC ";
                        try
                        {
                            myAdapter = new SqlDataAdapter();
                            myAdapter.SelectCommand = myCommand01;
                            ProductDataSet.Clear();
                            // Fill reuses the Product table from an earlier search, because the
                            // product query returns the same columns for every report type.
                            myAdapter.Fill(ProductDataSet, "Product");
                            myAdapter.Dispose();
                        }
                        catch (Exception er)
                        {
                            bAns = false;
                            sErrorMessage = er.Message;
                        }

                        if (bAns == true)
                        {
                            //*** Read All SellStock order by ProductID
                            myCommand01.CommandText = "SELECT SellStock.PN,Month(Sell.DateTime) AS 'MonthRead',SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE  YEAR(Sell.DateTime) = @Year" +
                                                     " AND Sell.Status IS NULL";
                            //***** ดู 1 Branch
                            if (lBranchNumber > 0)
                            {
                                myCommand01.CommandText = myCommand01.CommandText + " AND Sell.BranchNumber = @BranchNumber";
                            }
                            // The PN order here and the PN re-sort below must match for the walk
                            // to pair each product with its lines.
                            myCommand01.CommandText += " ORDER BY SellStock.PN ASC ";
                            try
                            {
                                myAdapter = new SqlDataAdapter();
                                myAdapter.SelectCommand = myCommand01;
                                TempDataSet.Clear();
                                // Temp now also gets a MonthRead column, the month 1 to 12 of each
                                // sale.
                                myAdapter.Fill(TempDataSet, "Temp");
                                myAdapter.Dispose();
                            }
                            catch (Exception er)
                            {
                                bAns = false;
                                sErrorMessage = er.Message;
                            }
                        }

                        // Same PN re-sort and merge walk as the daily report, keyed on MonthRead
                        // instead of DayRead.
                        if (bAns == true)
                        {
                            //*** Sort DataSet
                            foundRows = ProductDataSet.Tables["Product"].Select("", "PN ASC");

                            //*** Process Bar
                            pbPercent.Maximum = foundRows.Length;
                            pbPercent.Minimum = 0;
                            pbPercent.Value = 0;
                            pbPercent.Visible = true;

                            // The walk starts again from the first sale line.
                            iIndex = 0;

                            for (int x = 0; x < foundRows.Length; x++)
                            {
                                if (iIndex < TempDataSet.Tables["Temp"].Rows.Count)
                                {
                                    //*** Process Bar
                                    pbPercent.Value = x;

                                    //*** Read Product Data From ProductDataSet
                                    lProductID = Convert.ToInt32(foundRows[x]["PN"]);
                                    sProductCode = Convert.ToString(foundRows[x]["ProductCode"]).TrimEnd();
                                    sBarcode = Convert.ToString(foundRows[x]["Barcode"]).TrimEnd();
                                    sProductName = Convert.ToString(foundRows[x]["Name"]).TrimEnd();
                                    if (foundRows[x].IsNull("ProductColorName") == false)
                                    {
                                        sProductColorName = Convert.ToString(foundRows[x]["ProductColorName"]).TrimEnd();
                                    }
                                    else
                                    {
                                        sProductColorName = "";
                                    }
                                    if (foundRows[x].IsNull("ProductSizeName") == false)
                                    {
                                        sProductSizeName = Convert.ToString(foundRows[x]["ProductSizeName"]).TrimEnd();
                                    }
                                    else
                                    {
                                        sProductSizeName = "";
                                    }

                                    //********** ReportDataSet
                                    drReportRow = ReportDataSet.Tables["Monthly"].NewRow();
                                    // The row goes into the Monthly table, whose period columns
                                    // are 1 to 12.
                                    drReportRow["ProductID"] = lProductID;
                                    drReportRow["ProductCode"] = sProductCode;
                                    drReportRow["Barcode"] = sBarcode;
                                    drReportRow["ProductName"] = sProductName;
                                    drReportRow["ProductColorName"] = sProductColorName;
                                    drReportRow["ProductSizeName"] = sProductSizeName;

                                    //*** Initial ค่าในแต่ละ Product ทุกเดือน
                                    for (int i = 1; i <= 12; i++)
                                    {
                                        // The twelve month cells are zero-filled first, so the
                                        // additions below can read them back without a DBNull
                                        // check.
                                        drReportRow[i.ToString() + ":Unit"] = 0;
                                        drReportRow[i.ToString() + ":Price"] = 0;
                                        drReportRow[i.ToString() + ":Profit"] = 0;
                                    }

                                    dTotalUnitPerProduct = 0;
                                    dTotalSellPricePerProduct = 0;
                                    dTotalProfitPerProduct = 0;

                                    bUntilBreak = true;
                                    while ((iIndex < TempDataSet.Tables["Temp"].Rows.Count) && (bUntilBreak == true))
                                    {
                                        if (lProductID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["PN"]))
                                        {
                                            //*** Read Data From MemoryTableDataSet.TempDataSet
                                            iMonthRead = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["MonthRead"]);
                                            dSellNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["Number"]);
                                            dBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPrice"]);
                                            dBuyPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPercentVat"]);
                                            dSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPrice"]);
                                            dSellPriceIncVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPercentVat"]);

                                            //***** Calculate Something
                                            dTotalSellPrice = dSellNumber * dSellPrice;
                                            // Rounded per line, as in the daily report, so a month
                                            // cell is a sum of rounded line amounts.
                                            dTotalSellPrice = Convert.ToDecimal(dTotalSellPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                            dProfitWithoutDiscount = dSellNumber * (dSellPrice - dBuyPrice);
                                            dProfitWithoutDiscount = Convert.ToDecimal(dProfitWithoutDiscount.ToString(myClass.GetDecimalPlacesFormatString()));

                                            dTotalSellPriceIn = dSellNumber * (dSellPrice * ((100 + dSellPriceIncVat) / 100));
                                            dTotalSellPriceIn = Convert.ToDecimal(dTotalSellPriceIn.ToString(myClass.GetDecimalPlacesFormatString()));
                                            dProfitWithDiscountIn = dSellNumber * (((dSellPrice * ((100 + dSellPriceIncVat) / 100))) - ((dBuyPrice) * ((100 + dBuyPercentVat) / 100)));
                                            dProfitWithDiscountIn = Convert.ToDecimal(dProfitWithDiscountIn.ToString(myClass.GetDecimalPlacesFormatString()));

                                            //***** Compile Data in TotalProduct
                                            drReportRow[iMonthRead.ToString() + ":Unit"] = dSellNumber + Convert.ToDecimal(drReportRow[iMonthRead.ToString() + ":Unit"]);
                                            dTotalUnitPerProduct = dTotalUnitPerProduct + dSellNumber;

                                            // MonthRead comes from MONTH(Sell.DateTime), so it is
                                            // always 1 to 12 and fits the 13-slot arrays.
                                            dTotalUnitPerMonth[iMonthRead] = dTotalUnitPerMonth[iMonthRead] + dSellNumber;

                                            if (cbPriceType.SelectedIndex == 0)
                                            {
                                                //EV
                                                drReportRow[iMonthRead.ToString() + ":Price"] = dTotalSellPrice + Convert.ToDecimal(drReportRow[iMonthRead.ToString() + ":Price"]);
                                                drReportRow[iMonthRead.ToString() + ":Profit"] = dProfitWithoutDiscount + Convert.ToDecimal(drReportRow[iMonthRead.ToString() + ":Profit"]);
                                                dTotalSellPricePerProduct = dTotalSellPricePerProduct + dTotalSellPrice;
                                                dTotalProfitPerProduct = dTotalProfitPerProduct + dProfitWithoutDiscount;
                                                dTotalSellPricePerMonth[iMonthRead] = dTotalSellPricePerMonth[iMonthRead] + dTotalSellPrice;
                                                dTotalProfitPerMonth[iMonthRead] = dTotalProfitPerMonth[iMonthRead] + dProfitWithoutDiscount;
                                            }
                                            else
                                            {
                                                //IV
                                                drReportRow[iMonthRead.ToString() + ":Price"] = dTotalSellPriceIn + Convert.ToDecimal(drReportRow[iMonthRead.ToString() + ":Price"]);
                                                drReportRow[iMonthRead.ToString() + ":Profit"] = dProfitWithDiscountIn + Convert.ToDecimal(drReportRow[iMonthRead.ToString() + ":Profit"]);
                                                dTotalSellPricePerProduct = dTotalSellPricePerProduct + dTotalSellPriceIn;
                                                dTotalProfitPerProduct = dTotalProfitPerProduct + dProfitWithDiscountIn;
                                                dTotalSellPricePerMonth[iMonthRead] = dTotalSellPricePerMonth[iMonthRead] + dTotalSellPriceIn;
                                                dTotalProfitPerMonth[iMonthRead] = dTotalProfitPerMonth[iMonthRead] + dProfitWithDiscountIn;
                                            }

                                            //*** นับสินค้าตัวต่อไป
                                            iIndex++;
                                        }
                                        else
                                        {
                                            bUntilBreak = false;
                                        }
                                    }

                                    // Each product total equals the sum of its twelve month cells.
                                    drReportRow["TotalUnit"] = dTotalUnitPerProduct;
                                    drReportRow["TotalPrice"] = dTotalSellPricePerProduct;
                                    drReportRow["TotalProfit"] = dTotalProfitPerProduct;

                                    //*** Calculate Grand Total
                                    dGrandTotalUnits = dGrandTotalUnits + dTotalUnitPerProduct;
                                    dGrandTotalSellPrice = dGrandTotalSellPrice + dTotalSellPricePerProduct;
                                    dGrandTotalProfit = dGrandTotalProfit + dTotalProfitPerProduct;

                                    ReportDataSet.Tables["Monthly"].Rows.Add(drReportRow);
                                }
                            }
                        }

                        //*** Process Bar
                        pbPercent.Value = 0;
                        pbPercent.Visible = false;

                        // The total row and the charts are built only after a successful monthly
                        // walk.
                        if (bAns == true)
                        {
                            //*** Total (รวมทั้งสิ้น)
                            drReportRow = ReportDataSet.Tables["Monthly"].NewRow();
                            // ProductID 0 again marks the total row for the formatter and the
                            // drill-down.
                            drReportRow["ProductID"] = 0;
                            drReportRow["ProductName"] = " Total (รวมทั้งสิ้น)";
                            drReportRow["TotalUnit"] = dGrandTotalUnits;
                            drReportRow["TotalPrice"] = dGrandTotalSellPrice;
                            drReportRow["TotalProfit"] = dGrandTotalProfit;

                            //*** Clear Chart Title
                            ChartUnits.Titles.Clear();
                            // The monthly chart titles show only the year.
                            ChartUnits.Titles.Add("Report Sell Units by Product Monthly [ " + iYear.ToString() + " ]");
                            ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
                            ChartPrice.Titles.Clear();
                            if (cbPriceType.SelectedIndex == 0)
                            {
                                ChartPrice.Titles.Add("Report Sell Price by Product Exclude VAT Monthly [ " + iYear.ToString() + " ]");
                            }
                            else
                            {
                                ChartPrice.Titles.Add("Report Sell Price by Product Include VAT Monthly [ " + iYear.ToString() + " ]");
                            }
                            ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
                            ChartProfit.Titles.Clear();
                            if (cbPriceType.SelectedIndex == 0)
                            {
                                ChartProfit.Titles.Add("Report Sell Profit by Product Exclude VAT Monthly [ " + iYear.ToString() + " ]");
                            }
                            else
                            {
                                ChartProfit.Titles.Add("Report Sell Profit by Product Include VAT Monthly [ " + iYear.ToString() + " ]");
                            }
                            ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";

                            //*** Create Series
                            string Serie_Unit = "Units (" + dGrandTotalUnits.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            // The series names carry the monthly grand totals, so the legend
                            // changes with every search.
                            string Serie_Price = "Price (" + dGrandTotalSellPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            string Serie_Profit = "Profit (" + dGrandTotalProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            ChartUnits.Series.Add(Serie_Unit);
                            ChartPrice.Series.Add(Serie_Price);
                            ChartProfit.Series.Add(Serie_Profit);
                            ChartUnits.Series[Serie_Unit].Type = SeriesChartType.Column;
                            ChartPrice.Series[Serie_Price].Type = SeriesChartType.Column;
                            ChartProfit.Series[Serie_Profit].Type = SeriesChartType.Column;
                            if (cbShowNumber.Checked == true)
                            {
                                ChartUnits.Series[Serie_Unit].ShowLabelAsValue = true;
                                ChartUnits.Series[Serie_Unit].SmartLabels.Enabled = true;
                                ChartPrice.Series[Serie_Price].ShowLabelAsValue = true;
                                ChartPrice.Series[Serie_Price].SmartLabels.Enabled = true;
                                ChartProfit.Series[Serie_Profit].ShowLabelAsValue = true;
                                ChartProfit.Series[Serie_Profit].SmartLabels.Enabled = true;
                            }

                            //*** Create Data for Chart
                            for (int i = 1; i <= 12; i++)
                            {
                                // The total row's month cells come from the per-month arrays.
                                drReportRow[i.ToString() + ":Unit"] = dTotalUnitPerMonth[i];
                                drReportRow[i.ToString() + ":Price"] = dTotalSellPricePerMonth[i];
                                drReportRow[i.ToString() + ":Profit"] = dTotalProfitPerMonth[i];
                                // Twelve points, "1" to "12", are added whether or not a month had
                                // sales.
                                ChartUnits.Series[Serie_Unit].Points.AddXY(i.ToString(), Convert.ToDecimal(dTotalUnitPerMonth[i].ToString(myClass.GetDecimalPlacesFormatString())));
                                ChartPrice.Series[Serie_Price].Points.AddXY(i.ToString(), Convert.ToDecimal(dTotalSellPricePerMonth[i].ToString(myClass.GetDecimalPlacesFormatString())));
                                ChartProfit.Series[Serie_Profit].Points.AddXY(i.ToString(), Convert.ToDecimal(dTotalProfitPerMonth[i].ToString(myClass.GetDecimalPlacesFormatString())));
                            }

                            //*** Add DataRow
                            ReportDataSet.Tables["Monthly"].Rows.InsertAt(drReportRow, 0);
                            ChartUnits.ChartAreas["Default"].ReCalc();
                            ChartPrice.ChartAreas["Default"].ReCalc();
                            ChartProfit.ChartAreas["Default"].ReCalc();

                            // Rebinds the grid to the Monthly table for the current view type.
                            InitGrid();
                            lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
                        }
                    }
                    else
                    {
                        // Index 2 is the yearly report over a range of years. The shape of its
                        // table depends on that range.
                        if (cbReportType.SelectedIndex == 2)
                        {
                            //*** Start Year
                            // The yearly report needs an end year strictly later than the start
                            // year. Equal years fall through to the error message, and no query
                            // runs.
                            if (dpEndYear.Value.Year > dpStartYear.Value.Year)
                            {
                                // The range goes into fields, not locals, because InitGrid and
                                // dtG01_FormattingRow loop over it later.
                                iStartYear = dpStartYear.Value.Year;
                                iEndYear = dpEndYear.Value.Year;
                                //*** Create TotalUnit, TotalSellPrice, TotalProfit for Chart
                                decimal[] dTotalUnitPerYear = new decimal[iEndYear - iStartYear + 2];
                                // Indexed by year minus start year. For 2020 to 2023 each array
                                // has 5 slots, of which 0 to 3 are used.
                                decimal[] dTotalSellPricePerYear = new decimal[iEndYear - iStartYear + 2];
                                decimal[] dTotalProfitPerYear = new decimal[iEndYear - iStartYear + 2];

                                for (int i = iStartYear; i <= iEndYear; i++)
                                {
                                    dTotalUnitPerYear[i - iStartYear] = 0;
                                    dTotalSellPricePerYear[i - iStartYear] = 0;
                                    dTotalProfitPerYear[i - iStartYear] = 0;
                                }

                                // Set only after the range is accepted, so a rejected range leaves
                                // the previous report type in place.
                                iReportType = 3;

                                //*** ล้าง Table ทุกครั้ง
                                if (ReportDataSet.Tables["Yearly"] != null)
                                {
                                    // Columns 0 to 8 are the nine fixed columns, ProductID through
                                    // TotalProfit. Everything from index 9 on is a year column
                                    // from the previous yearly search. Those columns are removed
                                    // after the rows are cleared, and the new range is added.
                                    // Adding or removing a fixed column means changing that 9.
                                    ReportDataSet.Tables["Yearly"].Rows.Clear();

                                    //*** ลบ Column
                                    for (int i = ReportDataSet.Tables["Yearly"].Columns.Count - 1; i >= 9; i--)
                                    {
                                        // Columns are removed from the last index down, so each
                                        // removal leaves the indexes still to visit unchanged. A
                                        // range of 2020 to 2023 adds 12 year columns, and the next
                                        // yearly search removes those 12 first.
                                        ReportDataSet.Tables["Yearly"].Columns.Remove(ReportDataSet.Tables["Yearly"].Columns[i].ColumnName);
                                    }

                                    //*** Create Year DataTable & DataColumn
                                    for (int i = iStartYear; i <= iEndYear; i++)
                                    {
                                        dcColumn = new DataColumn();
                                        dcColumn.DataType = System.Type.GetType("System.Decimal");
                                        // Year columns follow the fixed columns. For 2020 to 2023
                                        // the table has 9 + 4 × 3 = 21 columns.
                                        dcColumn.ColumnName = i.ToString() + ":Unit";
                                        ReportDataSet.Tables["Yearly"].Columns.Add(dcColumn);
                                        dcColumn = new DataColumn();
                                        dcColumn.DataType = System.Type.GetType("System.Decimal");
                                        dcColumn.ColumnName = i.ToString() + ":Price";
                                        ReportDataSet.Tables["Yearly"].Columns.Add(dcColumn);
                                        dcColumn = new DataColumn();
                                        dcColumn.DataType = System.Type.GetType("System.Decimal");
                                        dcColumn.ColumnName = i.ToString() + ":Profit";
                                        ReportDataSet.Tables["Yearly"].Columns.Add(dcColumn);
                                    }
                                }
                                else
                                {
                                    //*** Create Yearly DataTable & DataColumn
                                    DataTable dtYearly = new DataTable("Yearly");
                                    // The Yearly table is created on the first yearly search, not
                                    // in InitReportDataSet, because its period columns depend on
                                    // the chosen year range. Later yearly searches reuse it and
                                    // rebuild only the year columns.
                                    ReportDataSet.Tables.Add(dtYearly);
                                    // The nine fixed columns are created in the same order and
                                    // with the same types as in InitReportDataSet. The index-9
                                    // cut-off above depends on that order.
                                    dcColumn = new DataColumn();
                                    dcColumn.DataType = System.Type.GetType("System.Int32");
                                    dcColumn.ColumnName = "ProductID";
                                    dtYearly.Columns.Add(dcColumn);
                                    dcColumn = new DataColumn();
                                    dcColumn.DataType = System.Type.GetType("System.String");
                                    dcColumn.ColumnName = "ProductCode";
                                    dtYearly.Columns.Add(dcColumn);
                                    dcColumn = new DataColumn();
                                    dcColumn.DataType = System.Type.GetType("System.String");
                                    dcColumn.ColumnName = "Barcode";
                                    dtYearly.Columns.Add(dcColumn);
                                    dcColumn = new DataColumn();
                                    dcColumn.DataType = System.Type.GetType("System.String");
                                    dcColumn.ColumnName = "ProductName";
                                    dtYearly.Columns.Add(dcColumn);
                                    dcColumn = new DataColumn();
                                    dcColumn.DataType = System.Type.GetType("System.String");
                                    dcColumn.ColumnName = "ProductColorName";
                                    dtYearly.Columns.Add(dcColumn);
                                    dcColumn = new DataColumn();
                                    dcColumn.DataType = System.Type.GetType("System.String");
                                    dcColumn.ColumnName = "ProductSizeName";
                                    dtYearly.Columns.Add(dcColumn);
                                    dcColumn = new DataColumn();
                                    dcColumn.DataType = System.Type.GetType("System.Decimal");
                                    dcColumn.ColumnName = "TotalUnit";
                                    dtYearly.Columns.Add(dcColumn);
                                    dcColumn = new DataColumn();
                                    dcColumn.DataType = System.Type.GetType("System.Decimal");
                                    dcColumn.ColumnName = "TotalPrice";
                                    dtYearly.Columns.Add(dcColumn);
                                    dcColumn = new DataColumn();
                                    dcColumn.DataType = System.Type.GetType("System.Decimal");
                                    dcColumn.ColumnName = "TotalProfit";
                                    dtYearly.Columns.Add(dcColumn);
                                    for (int i = iStartYear; i <= iEndYear; i++)
                                    {
                                        dcColumn = new DataColumn();
                                        dcColumn.DataType = System.Type.GetType("System.Decimal");
                                        dcColumn.ColumnName = i.ToString() + ":Unit";
                                        dtYearly.Columns.Add(dcColumn);
                                        dcColumn = new DataColumn();
                                        dcColumn.DataType = System.Type.GetType("System.Decimal");
                                        dcColumn.ColumnName = i.ToString() + ":Price";
                                        dtYearly.Columns.Add(dcColumn);
                                        dcColumn = new DataColumn();
                                        dcColumn.DataType = System.Type.GetType("System.Decimal");
                                        dcColumn.ColumnName = i.ToString() + ":Profit";
                                        dtYearly.Columns.Add(dcColumn);
                                    }
                                }

                                //***** กำหมด Detail
                                if (cbPriceType.SelectedIndex == 0)
                                {
                                    // The yearly caption shows the range as start - end.
                                    lbGridDetail.Text = "Report Sell by Product Exclude VAT (EV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
                                }
                                else
                                {
                                    lbGridDetail.Text = "Report Sell by Product Include VAT (IV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
                                }

                                // Both yearly queries use the inclusive range @StartYear to
                                // @EndYear.
                                myCommand01.Parameters.AddWithValue("@StartYear", iStartYear);
                                myCommand01.Parameters.AddWithValue("@EndYear", iEndYear);
                                myCommand01.Parameters.AddWithValue("@BranchNumber", lBranchNumber);

                                //*** Read All Product Order by ProductName
                                myCommand01.CommandText = "SELECT DISTINCT SellStock.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' FROM SellStock LEFT OUTER JOIN Product ON SellStock.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE  YEAR(Sell.DateTime) >= @StartYear" +
                                                     " AND YEAR(Sell.DateTime) <= @EndYear" +
                                                     " AND Sell.Status IS NULL ";
                                //***** ดู 1 Branch
                                if (lBranchNumber > 0)
                                {
                                    myCommand01.CommandText = myCommand01.CommandText + " AND Sell.BranchNumber = @BranchNumber";
                                }
                                myCommand01.CommandText += " ORDER BY Name ASC ";
                                try
                                {
                                    myAdapter = new SqlDataAdapter();
                                    myAdapter.SelectCommand = myCommand01;
                                    ProductDataSet.Clear();
                                    myAdapter.Fill(ProductDataSet, "Product");
                                    myAdapter.Dispose();
                                }
                                catch (Exception er)
                                {
                                    bAns = false;
                                    sErrorMessage = er.Message;
                                }

                                if (bAns == true)
                                {
                                    //*** Read All SellStock order by ProductID
                                    myCommand01.CommandText = "SELECT SellStock.PN,Year(Sell.DateTime) AS 'YearRead',SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE  YEAR(Sell.DateTime) >= @StartYear" +
                                                         " AND YEAR(Sell.DateTime) <= @EndYear" +
                                                         " AND Sell.Status IS NULL";
                                    //***** ดู 1 Branch
                                    if (lBranchNumber > 0)
                                    {
                                        myCommand01.CommandText = myCommand01.CommandText + " AND Sell.BranchNumber = @BranchNumber";
                                    }
                                    myCommand01.CommandText += " ORDER BY SellStock.PN ASC ";
                                    try
                                    {
                                        myAdapter = new SqlDataAdapter();
                                        myAdapter.SelectCommand = myCommand01;
                                        TempDataSet.Clear();
                                        // Temp gains a YearRead column holding the calendar year
                                        // of each sale.
                                        myAdapter.Fill(TempDataSet, "Temp");
                                        myAdapter.Dispose();
                                    }
                                    catch (Exception er)
                                    {
                                        bAns = false;
                                        sErrorMessage = er.Message;
                                    }
                                }

                                // Same merge walk as the daily report, keyed on YearRead. The
                                // query returns only years inside the range, so YearRead minus
                                // iStartYear always indexes a slot that exists.
                                if (bAns == true)
                                {
                                    //*** Sort DataSet
                                    foundRows = ProductDataSet.Tables["Product"].Select("", "PN ASC");

                                    //*** Process Bar
                                    pbPercent.Maximum = foundRows.Length;
                                    pbPercent.Minimum = 0;
                                    pbPercent.Value = 0;
                                    pbPercent.Visible = true;

                                    iIndex = 0;

                                    // Same outer loop as the daily and monthly walks, over the
                                    // products in PN order.
                                    for (int x = 0; x < foundRows.Length; x++)
                                    {
                                        if (iIndex < TempDataSet.Tables["Temp"].Rows.Count)
                                        {
                                            //*** Process Bar
                                            pbPercent.Value = x;

                                            //*** Read Product Data From ProductDataSet
                                            lProductID = Convert.ToInt32(foundRows[x]["PN"]);
                                            sProductCode = Convert.ToString(foundRows[x]["ProductCode"]).TrimEnd();
                                            sBarcode = Convert.ToString(foundRows[x]["Barcode"]).TrimEnd();
                                            sProductName = Convert.ToString(foundRows[x]["Name"]).TrimEnd();
                                            if (foundRows[x].IsNull("ProductColorName") == false)
                                            {
                                                sProductColorName = Convert.ToString(foundRows[x]["ProductColorName"]).TrimEnd();
                                            }
                                            else
                                            {
                                                sProductColorName = "";
                                            }
                                            if (foundRows[x].IsNull("ProductSizeName") == false)
                                            {
                                                sProductSizeName = Convert.ToString(foundRows[x]["ProductSizeName"]).TrimEnd();
                                            }
                                            else
                                            {
                                                sProductSizeName = "";
                                            }

                                            //********** ReportDataSet
                                            drReportRow = ReportDataSet.Tables["Yearly"].NewRow();
                                            // The row goes into the Yearly table, whose year
                                            // columns were just rebuilt for this range.
                                            drReportRow["ProductID"] = lProductID;
                                            drReportRow["ProductCode"] = sProductCode;
                                            drReportRow["Barcode"] = sBarcode;
                                            drReportRow["ProductName"] = sProductName;
                                            drReportRow["ProductColorName"] = sProductColorName;
                                            drReportRow["ProductSizeName"] = sProductSizeName;

                                            //*** Initial ค่าในแต่ละ Product ทุกปี
                                            for (int i = iStartYear; i <= iEndYear; i++)
                                            {
                                                // Only the years of the current range exist as
                                                // columns, so the zero fill loops from iStartYear to
                                                // iEndYear.
                                                drReportRow[i.ToString() + ":Unit"] = 0;
                                                drReportRow[i.ToString() + ":Price"] = 0;
                                                drReportRow[i.ToString() + ":Profit"] = 0;
                                            }

                                            dTotalUnitPerProduct = 0;
                                            dTotalSellPricePerProduct = 0;
                                            dTotalProfitPerProduct = 0;

                                            bUntilBreak = true;
                                            while ((iIndex < TempDataSet.Tables["Temp"].Rows.Count) && (bUntilBreak == true))
                                            {
                                                if (lProductID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["PN"]))
                                                {
                                                    //*** Read Data From MemoryTableDataSet.TempDataSet
                                                    iYearRead = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["YearRead"]);
                                                    dSellNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["Number"]);
                                                    dBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPrice"]);
                                                    dBuyPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPercentVat"]);
                                                    dSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPrice"]);
                                                    dSellPriceIncVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPercentVat"]);

                                                    //***** Calculate Something
                                                    dTotalSellPrice = dSellNumber * dSellPrice;
                                                    dTotalSellPrice = Convert.ToDecimal(dTotalSellPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                                    dProfitWithoutDiscount = dSellNumber * (dSellPrice - dBuyPrice);
                                                    dProfitWithoutDiscount = Convert.ToDecimal(dProfitWithoutDiscount.ToString(myClass.GetDecimalPlacesFormatString()));

                                                    dTotalSellPriceIn = dSellNumber * (dSellPrice * ((100 + dSellPriceIncVat) / 100));
                                                    dTotalSellPriceIn = Convert.ToDecimal(dTotalSellPriceIn.ToString(myClass.GetDecimalPlacesFormatString()));
                                                    dProfitWithDiscountIn = dSellNumber * (((dSellPrice * ((100 + dSellPriceIncVat) / 100))) - ((dBuyPrice) * ((100 + dBuyPercentVat) / 100)));
                                                    dProfitWithDiscountIn = Convert.ToDecimal(dProfitWithDiscountIn.ToString(myClass.GetDecimalPlacesFormatString()));

                                                    //***** Compile Data in TotalProduct
                                                    drReportRow[iYearRead.ToString() + ":Unit"] = dSellNumber + Convert.ToDecimal(drReportRow[iYearRead.ToString() + ":Unit"]);
                                                    dTotalUnitPerProduct = dTotalUnitPerProduct + dSellNumber;

                                                    // For example, a sale in 2022 with a start year of
                                                    // 2020 goes to slot 2.
                                                    dTotalUnitPerYear[iYearRead - iStartYear] = dTotalUnitPerYear[iYearRead - iStartYear] + dSellNumber;

                                                    if (cbPriceType.SelectedIndex == 0)
                                                    {
                                                        //EV
                                                        drReportRow[iYearRead.ToString() + ":Price"] = dTotalSellPrice + Convert.ToDecimal(drReportRow[iYearRead.ToString() + ":Price"]);
                                                        drReportRow[iYearRead.ToString() + ":Profit"] = dProfitWithoutDiscount + Convert.ToDecimal(drReportRow[iYearRead.ToString() + ":Profit"]);
                                                        dTotalSellPricePerProduct = dTotalSellPricePerProduct + dTotalSellPrice;
                                                        dTotalProfitPerProduct = dTotalProfitPerProduct + dProfitWithoutDiscount;
                                                        dTotalSellPricePerYear[iYearRead - iStartYear] = dTotalSellPricePerYear[iYearRead - iStartYear] + dTotalSellPrice;
                                                        dTotalProfitPerYear[iYearRead - iStartYear] = dTotalProfitPerYear[iYearRead - iStartYear] + dProfitWithoutDiscount;
                                                    }
                                                    else
                                                    {
                                                        //IV
                                                        drReportRow[iYearRead.ToString() + ":Price"] = dTotalSellPriceIn + Convert.ToDecimal(drReportRow[iYearRead.ToString() + ":Price"]);
                                                        drReportRow[iYearRead.ToString() + ":Profit"] = dProfitWithDiscountIn + Convert.ToDecimal(drReportRow[iYearRead.ToString() + ":Profit"]);
                                                        dTotalSellPricePerProduct = dTotalSellPricePerProduct + dTotalSellPriceIn;
                                                        dTotalProfitPerProduct = dTotalProfitPerProduct + dProfitWithDiscountIn;
                                                        dTotalSellPricePerYear[iYearRead - iStartYear] = dTotalSellPricePerYear[iYearRead - iStartYear] + dTotalSellPriceIn;
                                                        dTotalProfitPerYear[iYearRead - iStartYear] = dTotalProfitPerYear[iYearRead - iStartYear] + dProfitWithDiscountIn;
                                                    }

                                                    //*** นับสินค้าตัวต่อไป
                                                    iIndex++;
                                                }
                                                else
                                                {
                                                    bUntilBreak = false;
                                                }
                                            }

                                            drReportRow["TotalUnit"] = dTotalUnitPerProduct;
                                            drReportRow["TotalPrice"] = dTotalSellPricePerProduct;
                                            drReportRow["TotalProfit"] = dTotalProfitPerProduct;

                                            //*** Calculate Grand Total
                                            dGrandTotalUnits = dGrandTotalUnits + dTotalUnitPerProduct;
                                            dGrandTotalSellPrice = dGrandTotalSellPrice + dTotalSellPricePerProduct;
                                            dGrandTotalProfit = dGrandTotalProfit + dTotalProfitPerProduct;

                                            ReportDataSet.Tables["Yearly"].Rows.Add(drReportRow);
                                        }
                                    }
                                }

                                //*** Process Bar
                                pbPercent.Value = 0;
                                pbPercent.Visible = false;

                                // Runs only after a successful yearly walk.
                                if (bAns == true)
                                {
                                    //*** Total (รวมทั้งสิ้น)
                                    drReportRow = ReportDataSet.Tables["Yearly"].NewRow();
                                    drReportRow["ProductID"] = 0;
                                    drReportRow["ProductName"] = " Total (รวมทั้งสิ้น)";
                                    drReportRow["TotalUnit"] = dGrandTotalUnits;
                                    drReportRow["TotalPrice"] = dGrandTotalSellPrice;
                                    drReportRow["TotalProfit"] = dGrandTotalProfit;

                                    //*** Clear Chart Title
                                    ChartUnits.Titles.Clear();
                                    // Titles show the range, for example [ 2020 - 2023 ].
                                    ChartUnits.Titles.Add("Report Sell Units by Product Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                                    ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                                    ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
                                    ChartPrice.Titles.Clear();
                                    if (cbPriceType.SelectedIndex == 0)
                                    {
                                        ChartPrice.Titles.Add("Report Sell Price by Product Exclude VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                                    }
                                    else
                                    {
                                        ChartPrice.Titles.Add("Report Sell Price by Product Include VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                                    }
                                    ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                                    ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
                                    ChartProfit.Titles.Clear();
                                    if (cbPriceType.SelectedIndex == 0)
                                    {
                                        ChartProfit.Titles.Add("Report Sell Profit by Product Exclude VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                                    }
                                    else
                                    {
                                        ChartProfit.Titles.Add("Report Sell Profit by Product Include VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                                    }
                                    ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                                    ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";

                                    //*** Create Series
                                    string Serie_Unit = "Units (" + dGrandTotalUnits.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                    string Serie_Price = "Price (" + dGrandTotalSellPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                    string Serie_Profit = "Profit (" + dGrandTotalProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                    ChartUnits.Series.Add(Serie_Unit);
                                    ChartPrice.Series.Add(Serie_Price);
                                    ChartProfit.Series.Add(Serie_Profit);
                                    ChartUnits.Series[Serie_Unit].Type = SeriesChartType.Column;
                                    ChartPrice.Series[Serie_Price].Type = SeriesChartType.Column;
                                    ChartProfit.Series[Serie_Profit].Type = SeriesChartType.Column;
                                    if (cbShowNumber.Checked == true)
                                    {
                                        ChartUnits.Series[Serie_Unit].ShowLabelAsValue = true;
                                        ChartUnits.Series[Serie_Unit].SmartLabels.Enabled = true;
                                        ChartPrice.Series[Serie_Price].ShowLabelAsValue = true;
                                        ChartPrice.Series[Serie_Price].SmartLabels.Enabled = true;
                                        ChartProfit.Series[Serie_Profit].ShowLabelAsValue = true;
                                        ChartProfit.Series[Serie_Profit].SmartLabels.Enabled = true;
                                    }

                                    //*** Create Data for Chart
                                    for (int i = iStartYear; i <= iEndYear; i++)
                                    {
                                        // The total row's year cells come from the per-year
                                        // arrays, indexed by year minus start year.
                                        drReportRow[i.ToString() + ":Unit"] = dTotalUnitPerYear[i - iStartYear];
                                        drReportRow[i.ToString() + ":Price"] = dTotalSellPricePerYear[i - iStartYear];
                                        drReportRow[i.ToString() + ":Profit"] = dTotalProfitPerYear[i - iStartYear];
                                        // One point for each year of the range, labelled with the
                                        // year.
                                        ChartUnits.Series[Serie_Unit].Points.AddXY(i.ToString(), Convert.ToDecimal(dTotalUnitPerYear[i - iStartYear].ToString(myClass.GetDecimalPlacesFormatString())));
                                        ChartPrice.Series[Serie_Price].Points.AddXY(i.ToString(), Convert.ToDecimal(dTotalSellPricePerYear[i - iStartYear].ToString(myClass.GetDecimalPlacesFormatString())));
                                        ChartProfit.Series[Serie_Profit].Points.AddXY(i.ToString(), Convert.ToDecimal(dTotalProfitPerYear[i - iStartYear].ToString(myClass.GetDecimalPlacesFormatString())));
                                    }

                                    //*** Add DataRow
                                    ReportDataSet.Tables["Yearly"].Rows.InsertAt(drReportRow, 0);
                                    ChartUnits.ChartAreas["Default"].ReCalc();
                                    ChartPrice.ChartAreas["Default"].ReCalc();
                                    ChartProfit.ChartAreas["Default"].ReCalc();

                                    // InitGrid builds the year columns from iStartYear and
                                    // iEndYear, which match this table.
                                    InitGrid();
                                    lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
                                }
                            }
                            else
                            {
                                // Equal or reversed years end the search here. The Yearly table
                                // and the grid from before stay as they were.
                                bAns = false;
                                // This message is shown after the transaction is disposed and the
                                // connection closed.
                                sErrorMessage = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
                            }
                        }
                    }
                }
            }

            //*** หยุด Transaction
            if (bAns == true)
            {
                // Reached only when every step succeeded. On any failure the transaction is
                // disposed instead. The connection is closed on both paths.
                myTrans.Commit();
                // Cleared after Commit. Nothing later uses the transaction.
                myTrans = null;
            }
            else
            {
                if (myTrans != null)
                {
                    // Disposing an uncommitted SqlTransaction rolls it back. myTrans is still null
                    // here when opening the connection or BeginTransaction failed.
                    myTrans.Dispose();
                    myTrans = null;
                }
            }
            // Reached on every path through the search that does not throw.
            myConnection01.Close();

            // The cursor is restored before any error box is shown.
            this.Cursor = System.Windows.Forms.Cursors.Default;

            //*** Check Error Message
            if (bAns == false)
            {
                // A single message box reports the first error, after the cursor is back to
                // normal.
                MessageBox.Show(sErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns for the current report type and view type and binds the
        /// matching report table.
        /// </summary>
        private void InitGrid()
        {
            // Used as caption, key and DataMember for each fixed column, which are all the same
            // table column name.
            string sColumnCaption = "";

            //*** GridEX Value Formating Color
            Janus.Windows.GridEX.GridEXFormatStyle fsC1 = new Janus.Windows.GridEX.GridEXFormatStyle();
            // One style per total column: turquoise for units, pink for price, green for profit.
            // These set the column background, while dtG01_FormattingRow sets only the text
            // colour.
            Janus.Windows.GridEX.GridEXFormatStyle fsC2 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle fsC3 = new Janus.Windows.GridEX.GridEXFormatStyle();
            fsC1.BackColor = Color.PaleTurquoise;
            fsC2.BackColor = Color.Pink;
            fsC3.BackColor = Color.PaleGreen;

            //*** DataGrid Initial
            dtG01.DataSource = null;
            // The structure is cleared because the period columns change with report type, view
            // type and year range. Without this, columns from an earlier build would remain.
            dtG01.ClearStructure();

            //*** Create DataGRide Table Style
            Janus.Windows.GridEX.GridEXTable myTableStyle01 = new Janus.Windows.GridEX.GridEXTable();
            // A new root table replaces the structure cleared above, and every column below is
            // added to it.
            dtG01.RootTable = myTableStyle01;

            //*** Create DataGRide Column Style Instance
            Janus.Windows.GridEX.GridEXColumn myColumnStyle01 = null;

            //*** Create DataGRide Column Style
            //*** ProductID
            myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
            // ChangeColumnCaption replaces this caption later. The key stays, and the rest of the
            // class finds columns and cells by key.
            sColumnCaption = "ProductID";
            myColumnStyle01.Caption = sColumnCaption;
            myColumnStyle01.DataMember = sColumnCaption;
            myColumnStyle01.Key = sColumnCaption;
            // NoEdit on every column, in line with AllowEdit False on the grid itself.
            myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns.Add(myColumnStyle01);

            //*** ProductCode
            myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
            sColumnCaption = "ProductCode";
            myColumnStyle01.Caption = sColumnCaption;
            myColumnStyle01.DataMember = sColumnCaption;
            myColumnStyle01.Key = sColumnCaption;
            myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns.Add(myColumnStyle01);

            //*** Barcode
            myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
            sColumnCaption = "Barcode";
            myColumnStyle01.Caption = sColumnCaption;
            myColumnStyle01.DataMember = sColumnCaption;
            myColumnStyle01.Key = sColumnCaption;
            myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns.Add(myColumnStyle01);

            //*** ProductName
            myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
            sColumnCaption = "ProductName";
            myColumnStyle01.Caption = sColumnCaption;
            myColumnStyle01.DataMember = sColumnCaption;
            myColumnStyle01.Key = sColumnCaption;
            myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns.Add(myColumnStyle01);

            //*** ProductColorName
            myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
            sColumnCaption = "ProductColorName";
            myColumnStyle01.Caption = sColumnCaption;
            myColumnStyle01.DataMember = sColumnCaption;
            myColumnStyle01.Key = sColumnCaption;
            myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns.Add(myColumnStyle01);

            //*** ProductSizeName
            myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
            sColumnCaption = "ProductSizeName";
            myColumnStyle01.Caption = sColumnCaption;
            myColumnStyle01.DataMember = sColumnCaption;
            myColumnStyle01.Key = sColumnCaption;
            myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns.Add(myColumnStyle01);

            //*** TotalUnit
            myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
            sColumnCaption = "TotalUnit";
            myColumnStyle01.Caption = sColumnCaption;
            myColumnStyle01.DataMember = sColumnCaption;
            myColumnStyle01.Key = sColumnCaption;
            myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            myColumnStyle01.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            myColumnStyle01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            // CellStyle gives the column its background. dtG01_FormattingRow later sets only
            // ForeColor per cell.
            myColumnStyle01.CellStyle = fsC1;
            dtG01.RootTable.Columns.Add(myColumnStyle01);

            //*** TotalPrice
            myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
            sColumnCaption = "TotalPrice";
            myColumnStyle01.Caption = sColumnCaption;
            myColumnStyle01.DataMember = sColumnCaption;
            myColumnStyle01.Key = sColumnCaption;
            myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            myColumnStyle01.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            myColumnStyle01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            myColumnStyle01.CellStyle = fsC2;
            dtG01.RootTable.Columns.Add(myColumnStyle01);

            //*** TotalProfit
            if (m_bCanViewProfit == true)
            {
                // The profit column is added only with the profit right. ChangeColumnCaption and
                // dtG01_FormattingRow check the same flag before they touch it.
                myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
                sColumnCaption = "TotalProfit";
                myColumnStyle01.Caption = sColumnCaption;
                myColumnStyle01.DataMember = sColumnCaption;
                myColumnStyle01.Key = sColumnCaption;
                myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                myColumnStyle01.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                myColumnStyle01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                myColumnStyle01.CellStyle = fsC3;
                dtG01.RootTable.Columns.Add(myColumnStyle01);
            }

            //*** Create Detail Table
            if (iReportType == 1) //Daily
            {
                // Exactly one set of period columns is shown, chosen by iViewType. Captions are
                // only the day numbers, while key and DataMember carry the full "n:Kind" name.
                for (int i = 1; i <= 31; i++)
                {
                    // iViewType picks one of the three column sets for each day.
                    if (iViewType == 1)
                    {
                        //*** Unit
                        myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
                        sColumnCaption = i.ToString();
                        myColumnStyle01.Caption = sColumnCaption;
                        // DataMember and key both use the full "n:Unit" name, the same name
                        // dtG01_FormattingRow reads the cell by.
                        myColumnStyle01.DataMember = i.ToString() + ":Unit";
                        myColumnStyle01.Key = i.ToString() + ":Unit";
                        myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        myColumnStyle01.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        myColumnStyle01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(myColumnStyle01);
                    }
                    else if (iViewType == 2)
                    {
                        //*** Price
                        myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
                        sColumnCaption = i.ToString();
                        myColumnStyle01.Caption = sColumnCaption;
                        myColumnStyle01.DataMember = i.ToString() + ":Price";
                        myColumnStyle01.Key = i.ToString() + ":Price";
                        myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        myColumnStyle01.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        myColumnStyle01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(myColumnStyle01);
                    }
                    else if (iViewType == 3)
                    {
                        //*** Profit
                        myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
                        sColumnCaption = i.ToString();
                        myColumnStyle01.Caption = sColumnCaption;
                        myColumnStyle01.DataMember = i.ToString() + ":Profit";
                        myColumnStyle01.Key = i.ToString() + ":Profit";
                        myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        myColumnStyle01.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        myColumnStyle01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(myColumnStyle01);
                    }
                }
                // Binds after all columns exist, so each column finds its DataMember in the table.
                if (ReportDataSet.Tables["Daily"] != null)
                {
                    dtG01.SetDataBinding(ReportDataSet, "Daily");
                }
            }
            else if (iReportType == 2) //Monthly
            {
                // Twelve month columns, captioned 1 to 12.
                for (int i = 1; i <= 12; i++)
                {
                    if (iViewType == 1)
                    {
                        //*** Unit
                        myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
                        sColumnCaption = i.ToString();
                        myColumnStyle01.Caption = sColumnCaption;
                        myColumnStyle01.DataMember = i.ToString() + ":Unit";
                        myColumnStyle01.Key = i.ToString() + ":Unit";
                        myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        myColumnStyle01.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        myColumnStyle01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(myColumnStyle01);
                    }
                    else if (iViewType == 2)
                    {
                        //*** Price
                        myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
                        sColumnCaption = i.ToString();
                        myColumnStyle01.Caption = sColumnCaption;
                        myColumnStyle01.DataMember = i.ToString() + ":Price";
                        myColumnStyle01.Key = i.ToString() + ":Price";
                        myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        myColumnStyle01.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        myColumnStyle01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(myColumnStyle01);
                    }
                    else if (iViewType == 3)
                    {
                        //*** Profit
                        myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
                        sColumnCaption = i.ToString();
                        myColumnStyle01.Caption = sColumnCaption;
                        myColumnStyle01.DataMember = i.ToString() + ":Profit";
                        myColumnStyle01.Key = i.ToString() + ":Profit";
                        myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        myColumnStyle01.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        myColumnStyle01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(myColumnStyle01);
                    }
                }
                if (ReportDataSet.Tables["Monthly"] != null)
                {
                    dtG01.SetDataBinding(ReportDataSet, "Monthly");
                }
            }
            else if (iReportType == 3) //Yearly
            {
                // The year columns come from the fields set by the last accepted yearly search,
                // the same range that shaped the Yearly table.
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    if (iViewType == 1)
                    {
                        //*** Unit
                        myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
                        sColumnCaption = i.ToString();
                        myColumnStyle01.Caption = sColumnCaption;
                        myColumnStyle01.DataMember = i.ToString() + ":Unit";
                        myColumnStyle01.Key = i.ToString() + ":Unit";
                        myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        myColumnStyle01.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        myColumnStyle01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(myColumnStyle01);
                    }
                    else if (iViewType == 2)
                    {
                        //*** Price
                        myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
                        sColumnCaption = i.ToString();
                        myColumnStyle01.Caption = sColumnCaption;
                        myColumnStyle01.DataMember = i.ToString() + ":Price";
                        myColumnStyle01.Key = i.ToString() + ":Price";
                        myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        myColumnStyle01.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        myColumnStyle01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(myColumnStyle01);
                    }
                    else if (iViewType == 3)
                    {
                        //*** Profit
                        myColumnStyle01 = new Janus.Windows.GridEX.GridEXColumn();
                        sColumnCaption = i.ToString();
                        myColumnStyle01.Caption = sColumnCaption;
                        myColumnStyle01.DataMember = i.ToString() + ":Profit";
                        myColumnStyle01.Key = i.ToString() + ":Profit";
                        myColumnStyle01.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        myColumnStyle01.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        myColumnStyle01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(myColumnStyle01);
                    }
                }
                if (ReportDataSet.Tables["Yearly"] != null)
                {
                    dtG01.SetDataBinding(ReportDataSet, "Yearly");
                }
            }
            // These run after binding and rely on the columns just added. ChangeGridFormat looks
            // up each column's DataMember in the current report table, so every grid column must
            // exist there.
            ChangeGridFormat();
            // Must run after the columns exist, because it looks them up by key.
            HideGridColumn();
            // ChangeColumnCaption also looks columns up by key and replaces the plain column-name
            // captions set above.
            ChangeColumnCaption();
            //*** Sort ProductName

            Janus.Windows.GridEX.GridEXSortKey SortName;
            // dtG01.Tables[0] is the root table built above. The grid sorts by product name on top
            // of the order of the table rows.
            SortName = new Janus.Windows.GridEX.GridEXSortKey(dtG01.Tables[0].Columns["ProductName"], Janus.Windows.GridEX.SortOrder.Ascending);
            // Added after the grid is bound, so the name sort applies to the rows just loaded.
            dtG01.RootTable.SortKeys.Add(SortName);

            // Runs last so widths fit the formatted values and the final captions.
            dtG01.AutoSizeColumns();
        }

        /// <summary>
        /// Sets display format and alignment from each column's data type in the current report
        /// table.
        /// </summary>
        private void ChangeGridFormat()
        {
            // InitGrid is reached only with iReportType 1 to 3, so one of the branches below sets
            // myType for each column.
            Type myType = null;
            // Every grid column's DataMember is a column of the bound table, so each lookup finds
            // a type.
            foreach (Janus.Windows.GridEX.GridEXColumn myColumn in dtG01.RootTable.Columns)
            {
                if (iReportType == 1) //Daily
                {
                    myType = ReportDataSet.Tables["Daily"].Columns[myColumn.DataMember].DataType;
                }
                else if (iReportType == 2) //Monthly
                {
                    myType = ReportDataSet.Tables["Monthly"].Columns[myColumn.DataMember].DataType;
                }
                else if (iReportType == 3) //Yearly
                {
                    myType = ReportDataSet.Tables["Yearly"].Columns[myColumn.DataMember].DataType;
                }
                // Integer columns, here only ProductID, get N0 and a value comparison so they sort
                // as numbers. Decimal columns use the configured decimal places with grouping.
                if ((myType == System.Type.GetType("System.Int16")) || (myType == System.Type.GetType("System.Int32")) || (myType == System.Type.GetType("System.Int64")))
                {
                    // N0 shows whole numbers with group separators and no decimals.
                    myColumn.FormatString = "N0";
                    myColumn.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Value;
                    myColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myType == System.Type.GetType("System.Decimal"))
                {
                    // Decimal columns use the grouped decimal-places format from myClass, the same
                    // one used in the series names.
                    myColumn.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    myColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myType == System.Type.GetType("System.DateTime"))
                {
                    myColumn.FormatString = "dd MMMM yyyy";
                    myColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Hides colour and size when the program does not use them. The data stays in the table.
        /// </summary>
        private void HideGridColumn()
        {
            // Only Visible changes. The columns stay in RootTable, so ChangeColumnCaption can
            // still set their captions.
            if (myClass.bCanUseProductColorAndSize == false)
            {
                dtG01.RootTable.Columns["ProductColorName"].Visible = false;
                dtG01.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        /// <summary>
        /// Replaces the key-based captions with display captions. TotalProfit exists only with the
        /// profit right.
        /// </summary>
        private void ChangeColumnCaption()
        {
            // Keys stay the table column names. Only the header text changes here.
            dtG01.RootTable.Columns["ProductID"].Caption = "ID";
            dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtG01.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
            dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า (Product Name)";
            dtG01.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtG01.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtG01.RootTable.Columns["TotalUnit"].Caption = "Total Units";
            if (cbPriceType.SelectedIndex == 0)
            {
                // EV stands for the excluding-VAT price type and IV for including VAT, the same
                // short forms used in lbGridDetail.
                dtG01.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
            }
            else
            {
                dtG01.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
            }
            if (m_bCanViewProfit == true)
            {
                if (cbPriceType.SelectedIndex == 0)
                {
                    dtG01.RootTable.Columns["TotalProfit"].Caption = "Total Profit EV";
                }
                else
                {
                    dtG01.RootTable.Columns["TotalProfit"].Caption = "Total Profit IV";
                }
            }
        }

        private void cbViewType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Maps the combo index to 1 = units, 2 = price, 3 = profit, the values InitGrid and
            // dtG01_FormattingRow test. Without the profit right, Load removed the third entry, so
            // 3 cannot occur.
            iViewType = cbViewType.SelectedIndex + 1;
            // iReportType stays 0 until the first search starts. Before that, including the index
            // set during Load, the grid is not built.
            if (iReportType != 0)
            {
                // InitGrid rebuilds the columns for the new view type from the data already in
                // ReportDataSet. No query runs.
                InitGrid();
            }
        }

        /// <summary>
        /// Greys zero cells and colours the total row red, for the fixed totals and for the visible
        /// period columns.
        /// </summary>
        private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Called by the grid for each row it formats. It only sets FormatStyle objects and
            // never changes a value.
            long lProductID = 0;
            decimal dTotalUnit = 0;
            decimal dTotalPrice = 0;
            decimal dTotalProfit = 0;
            decimal dUnit = 0;
            decimal dPrice = 0;
            decimal dProfit = 0;

            // ProductID 0 identifies the total row, which gets red text. Its own ID cell is drawn
            // in the pale ColorZeroFore so the 0 barely shows.
            lProductID = Convert.ToInt32(e.Row.Cells["ProductID"].Value);
            // The row style colours the whole total row. The cell styles set below give individual
            // cells their own colours.
            if (lProductID == 0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle myForamt01 = new Janus.Windows.GridEX.GridEXFormatStyle();
                myForamt01.ForeColor = Color.Red;
                e.Row.RowStyle = myForamt01;
                Janus.Windows.GridEX.GridEXFormatStyle myForamt02 = new Janus.Windows.GridEX.GridEXFormatStyle();
                myForamt02.ForeColor = ColorZeroFore;
                e.Row.Cells["ProductID"].FormatStyle = myForamt02;
            }

            // A cell whose value is 0 is greyed with ColorZeroFore. A non-zero cell is red in the
            // total row and black otherwise. The same rule repeats for every total and period
            // column below.
            dTotalUnit = Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
            // For a product row, a TotalUnit of 12 is drawn in black, and a TotalUnit of 0 in the
            // pale grey of ColorZeroFore.
            if (dTotalUnit == 0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                myForamt.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = myForamt;
            }
            else
            {
                // A new style object is made for every cell, so no style is shared between cells
                // or rows.
                Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                if (lProductID == 0)
                {
                    myForamt.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    myForamt.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalUnit"].FormatStyle = myForamt;
            }

            // Same rule for TotalPrice, which is always a grid column.
            dTotalPrice = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
            if (dTotalPrice == 0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                myForamt.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = myForamt;
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                if (lProductID == 0)
                {
                    myForamt.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    myForamt.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalPrice"].FormatStyle = myForamt;
            }

            // TotalProfit is a grid column only when profit may be viewed, so its cell is read
            // only under the same flag.
            if (m_bCanViewProfit == true)
            {
                dTotalProfit = Convert.ToDecimal(e.Row.Cells["TotalProfit"].Value);
                if (dTotalProfit == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                    myForamt.ForeColor = ColorZeroFore;
                    e.Row.Cells["TotalProfit"].FormatStyle = myForamt;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                    if (lProductID == 0)
                    {
                        myForamt.ForeColor = ColorTotalRowFore;
                    }
                    else
                    {
                        myForamt.ForeColor = Color.Black;
                    }
                    e.Row.Cells["TotalProfit"].FormatStyle = myForamt;
                }
            }

            //*** Detail Grid
            if (iReportType == 1) //Daily
            {
                // Only the period columns of the current view type exist in the grid, so only
                // those cells are styled. The loop bounds here must match the ones InitGrid used.
                for (int i = 1; i <= 31; i++)
                {
                    // Reads the cell by the same key InitGrid gave the column, for example 5:Unit.
                    if (iViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (dUnit == 0)
                        {
                            myForamt.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                myForamt.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                myForamt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = myForamt;
                    }
                    else if (iViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (dPrice == 0)
                        {
                            myForamt.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                myForamt.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                myForamt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = myForamt;
                    }
                    else if (iViewType == 3)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
                        if (dProfit == 0)
                        {
                            myForamt.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                myForamt.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                myForamt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = myForamt;
                    }
                }
            }
            else if (iReportType == 2) //Monthly
            {
                // Same colouring over the twelve month columns.
                for (int i = 1; i <= 12; i++)
                {
                    if (iViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (dUnit == 0)
                        {
                            myForamt.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                myForamt.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                myForamt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = myForamt;
                    }
                    else if (iViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (dPrice == 0)
                        {
                            myForamt.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                myForamt.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                myForamt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = myForamt;
                    }
                    else if (iViewType == 3)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
                        if (dProfit == 0)
                        {
                            myForamt.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                myForamt.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                myForamt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = myForamt;
                    }
                }
            }
            else if (iReportType == 3) //Yearly
            {
                // Uses the year range of the last successful yearly search, the same fields
                // InitGrid used to build these columns.
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    // Same colouring over the year columns, for example 2021:Price.
                    if (iViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (dUnit == 0)
                        {
                            myForamt.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                myForamt.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                myForamt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = myForamt;
                    }
                    else if (iViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (dPrice == 0)
                        {
                            myForamt.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                myForamt.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                myForamt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = myForamt;
                    }
                    else if (iViewType == 3)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle myForamt = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
                        if (dProfit == 0)
                        {
                            myForamt.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                myForamt.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                myForamt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = myForamt;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the single-product report for the clicked product with the conditions of the last
        /// search.
        /// </summary>
        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Only a double-click in the first two columns, ID or product code, opens the detail
            // report.
            if ((dtG01.Col == 0) || (dtG01.Col == 1))
            {
                // Values are read from the clicked row's cells by key, whichever of the two
                // columns was clicked.
                long lProductNumber = 0;
                string sProductName = "";
                string sProductColorName = "";
                string sProductSizeName = "";

                // ProductID 0 here means the total row, which is checked before the report opens.
                lProductNumber = Convert.ToInt32(e.Row.Cells["ProductID"].Value);
                sProductName = Convert.ToString(e.Row.Cells["ProductName"].Value).TrimEnd();
                // Cells left DBNull, as on the total row, give an empty string.
                if (e.Row.Cells["ProductColorName"].Value != DBNull.Value)
                {
                    sProductColorName = Convert.ToString(e.Row.Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    sProductColorName = "";
                }
                if (e.Row.Cells["ProductSizeName"].Value != DBNull.Value)
                {
                    sProductSizeName = Convert.ToString(e.Row.Cells["ProductSizeName"].Value).TrimEnd();
                }
                else
                {
                    sProductSizeName = "";
                }
                // Colour and size are added in brackets only when the program uses them, e.g.
                // "Shirt [Red] [L]". Empty values are left out.
                if (myClass.bCanUseProductColorAndSize == true)
                {
                    if (sProductColorName != "")
                    {
                        sProductName = sProductName + " [" + sProductColorName + "]";
                    }
                    if (sProductSizeName != "")
                    {
                        sProductName = sProductName + " [" + sProductSizeName + "]";
                    }
                }
                // Does nothing for the total row, which has ProductID 0.
                if (lProductNumber > 0)
                {
                    // A new report form is created on every double-click.
                    fReportSellBySingleProduct myReportSellBySingleProduct = new fReportSellBySingleProduct();
                    // The detail form receives the same myClass instance as this form.
                    myReportSellBySingleProduct.myClass = myClass;
                    // The login number is passed through unchanged. This form has no other use for
                    // it.
                    myReportSellBySingleProduct.lLoginONumber = lLoginONumber;

                    //*** ข้อมูลรายละเอียด
                    //*** Static Data
                    myReportSellBySingleProduct.iMode = 1;
                    // Set on the detail form before ShowDialog, so the values are in place before
                    // that form loads.
                    myReportSellBySingleProduct.lProductNumber = lProductNumber;
                    // The label text is set directly on the detail form's lbProductName, with
                    // colour and size appended as built above.
                    myReportSellBySingleProduct.lbProductName.Text = sProductName;

                    //*** Condition Report
                    myReportSellBySingleProduct.iReportTypeIn = this.iReportType;
                    // These are the conditions saved by the last search, not the current combo
                    // values. The detail report therefore matches the grid even if the user
                    // changed the filters afterwards.
                    myReportSellBySingleProduct.lBranchNumber = this.lBranchNumber;
                    myReportSellBySingleProduct.iPriceType = this.iPriceType;
                    myReportSellBySingleProduct.iMonth = this.iMonth;
                    myReportSellBySingleProduct.dtStartYear = this.dtStartYear;
                    myReportSellBySingleProduct.dtEndYear = this.dtEndYear;
                    // ShowDialog blocks until the detail report closes, then control returns to
                    // this grid.
                    myReportSellBySingleProduct.ShowDialog();
                }
            }
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            // Close is called explicitly, so the button closes the form even when it was not
            // opened with ShowDialog.
            Close();
        }

        private void ctCopy_Click(object sender, EventArgs e)
        {
            // The grid's clip string goes through the hidden tbCopy, whose Copy puts the selected
            // text on the clipboard. Load disables this menu item without the copy right.
            tbCopy.Text = dtG01.GetClipString();
            // SelectAll followed by Copy puts the whole text on the clipboard, replacing what was
            // there.
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        /// <summary>
        /// Selects every grid row by index so the copy item can take them all.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            // Any earlier selection is dropped before every row position from 0 to RowCount − 1 is
            // added, the total row included.
            dtG01.SelectedItems.Clear();
            for (int i = 0; i < dtG01.RowCount; i++)
            {
                dtG01.SelectedItems.Add(i);
            }
        }
    }
}
