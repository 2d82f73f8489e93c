/*
 * Builds a purchase report per product, showing units and prices for one month by day, one year by
 * month, or a range of years by year, in a grid and two column charts. Load applies permissions,
 * fills the branch list and creates the Daily and Monthly tables. btSearch_Click runs two SQL
 * queries over the same filters, merges their PN-sorted results into one row per product plus a
 * total row, and fills both charts from the same per-period sums. InitGrid binds the matching
 * table with either the unit or the price period columns, and dtG01_FormattingRow colours each row
 * as the grid draws it. Fields such as iReportType, iViewType and the stored year range link these
 * steps, so a search must run before a view switch or row formatting has anything to work on.
 * Double-clicking a product row opens a single-product report with the filters stored by the last
 * search.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;


namespace ZenviTra
{
	/// <summary>
	/// Summary description for fReportBuyProductByProduct.
	/// </summary>
	public class fReportBuyProductByProduct : System.Windows.Forms.Form
	{
        /// <summary>
        /// Must be set before the form loads. Load, every query and every format string use it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Picks whether the grid's period columns show units or prices; its SelectedIndexChanged
        /// handler rebuilds the grid after a search has run.
        /// </summary>
        private System.Windows.Forms.ComboBox cbViewType;
        private System.Windows.Forms.TabPage GridPage;
        private System.Windows.Forms.Label lbGridDetail;
        /// <summary>
        /// Shows the grid's row count after each successful search, total row included.
        /// </summary>
        public System.Windows.Forms.Label lbNumberItems2;
        /// <summary>
        /// The report grid. InitGrid rebuilds its columns and binding, and dtG01_FormattingRow
        /// colours its rows as they load.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtG01;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbMonth;
        private System.Windows.Forms.TabPage GraphUnitsPage;
        private System.Windows.Forms.CheckBox cbEnableChartToolbarUnits;
        private System.Windows.Forms.Label label4;
        private Dundas.Charting.WinControl.Chart ChartUnits;
        private System.Windows.Forms.ComboBox cbPriceType;
        /// <summary>
        /// Hidden and disabled text box that ctCopy_Click uses to carry the grid's clip text to the
        /// clipboard.
        /// </summary>
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbBranchName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbEndYear;
        /// <summary>
        /// Progress of the product merge in btSearch_Click, shown only while the merge loop runs.
        /// </summary>
        public System.Windows.Forms.ProgressBar pbPercent;
        private System.Windows.Forms.DateTimePicker dpEndYear;
        private System.Windows.Forms.CheckBox cbEnableChartToolbarPrice;
        private System.Windows.Forms.DateTimePicker dpStartYear;
        private System.Windows.Forms.Label lbStartYear;
        private System.Windows.Forms.ComboBox cbMonth;
        private System.Windows.Forms.CheckBox cbShowNumber;
        private System.Windows.Forms.TabPage GraphPricePage;
        private System.Windows.Forms.Label label3;
        private Dundas.Charting.WinControl.Chart ChartPrice;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.TabControl tabControl1;

        /// <summary>
        /// Only passed on to the detail report.
        /// </summary>
        public long lLoginONumber = 0; // Old for GUI

        /// <summary>
        /// Stays 0 until the first search runs a report branch. cbViewType_SelectedIndexChanged
        /// rebuilds the grid only when this is non-zero.
        /// </summary>
        private int iReportType = 0; // -1 = N/A ,1 = Daily ,2 = Monthly ,3 = Yearly 
        /// <summary>
        /// Set only by cbViewType_SelectedIndexChanged. InitGrid uses it to choose between the
        /// ":Unit" and ":Price" period columns, and dtG01_FormattingRow colours only the set that
        /// was chosen.
        /// </summary>
        private int iViewType = 0; // -1 = N/A ,1 = Units ,2 = Price

        /// <summary>
        /// Set by a Yearly search; InitGrid and dtG01_FormattingRow loop from this year to
        /// iEndYear.
        /// </summary>
        private int iStartYear = 0;
        /// <summary>
        /// Changed only when a Yearly search passes the year check, together with iStartYear, so
        /// the two always describe the same range of year columns.
        /// </summary>
        private int iEndYear = 0; // Use with Start Year
        
        /// <summary>
        /// Holds the month box's value at the last search, whatever the report type, and is passed
        /// to the detail report.
        /// </summary>
        private int iMonth = 0; // Use with Daily Year

        /// <summary>
        /// Snapshot of the last search's branch, where 0 means all branches. It is passed to the
        /// detail report.
        /// </summary>
        private long lBranchNumber = 0;

        /// <summary>
        /// Copy of cbPriceType.SelectedIndex at the last search, where 0 is Exclude VAT; only the
        /// detail report reads it.
        /// </summary>
        private int iPriceType = 0;

        /// <summary>
        /// The two picker values at the last search, kept with their full dates and handed to the
        /// detail report.
        /// </summary>
        private System.DateTime dtStartYear = System.DateTime.Now;
        /// <summary>
        /// Set together with dtStartYear on every search, even when the report type uses only one
        /// year.
        /// </summary>
        private System.DateTime dtEndYear = System.DateTime.Now;
		
        /// <summary>
        /// Dims zero cells and the total row's ID.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// Used for non-zero cells of the total row, while non-zero cells of product rows are
        /// black.
        /// </summary>
        public Color ColorTotalRowFore = Color.Red;

        /// <summary>
        /// ProductDataSet holds "Product" and TempDataSet holds "Temp"; each search clears both.
        /// ReportDataSet holds "Daily", "Monthly" and, after the first Yearly search, "Yearly".
        /// </summary>
        public DataSet ProductDataSet = new DataSet();
        public DataSet ReportDataSet = new DataSet();
        /// <summary>
        /// After a search, "Temp" holds one row per purchase line with its period number, quantity,
        /// price and VAT percentage, sorted by PN for the merge.
        /// </summary>
        public DataSet TempDataSet = new DataSet();

        /// <summary>
        /// Set from the permissions in Load.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;
        /// <summary>
        /// When false, the branch box is disabled in Load and searches use the preselected branch.
        /// </summary>
        private bool m_bCanViewOtherBranchReport = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds only the controls. The caller must assign myClass before the form is shown,
		/// because Load reads it straight away.
		/// </summary>
		public fReportBuyProductByProduct()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; the container holds the
			// context menu created with it.
			if( disposing )
			{
				// The container is created in InitializeComponent, so it is null only if disposal
				// happens before that runs.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class disposes the child controls, the grid and the charts among them.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
            this.cbViewType = new System.Windows.Forms.ComboBox();
            this.GridPage = new System.Windows.Forms.TabPage();
            this.lbGridDetail = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.lbMonth = new System.Windows.Forms.Label();
            this.GraphUnitsPage = new System.Windows.Forms.TabPage();
            this.cbEnableChartToolbarUnits = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ChartUnits = new Dundas.Charting.WinControl.Chart();
            this.cbPriceType = new System.Windows.Forms.ComboBox();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbEndYear = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.dpEndYear = new System.Windows.Forms.DateTimePicker();
            this.cbEnableChartToolbarPrice = new System.Windows.Forms.CheckBox();
            this.dpStartYear = new System.Windows.Forms.DateTimePicker();
            this.lbStartYear = new System.Windows.Forms.Label();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.cbShowNumber = new System.Windows.Forms.CheckBox();
            this.GraphPricePage = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.ChartPrice = new Dundas.Charting.WinControl.Chart();
            this.btSearch = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.GridPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.GraphUnitsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartUnits)).BeginInit();
            this.GraphPricePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartPrice)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbViewType
            // 
            this.cbViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbViewType.ForeColor = System.Drawing.Color.Brown;
            this.cbViewType.Items.AddRange(new object[] {
            "Units (จำนวนซื้อ)",
            "Price (ราคาซื้อ)"});
            this.cbViewType.Location = new System.Drawing.Point(6, 7);
            this.cbViewType.Name = "cbViewType";
            this.cbViewType.Size = new System.Drawing.Size(170, 24);
            this.cbViewType.TabIndex = 0;
            this.cbViewType.SelectedIndexChanged += new System.EventHandler(this.cbViewType_SelectedIndexChanged);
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
            this.lbGridDetail.Text = "Report Buy Product by Product";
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
            // dtG01
            // 
            this.dtG01.AccessibleDescription = "";
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.Default;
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
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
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
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(6, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(352, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "Graph Units Report (รายงานกราฟ จำนวนซื้อ)";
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
            this.ChartUnits.Palette = Dundas.Charting.WinControl.ChartColorPalette.BrightPastel;
            series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series1.CustomAttributes = "LabelStyle=Top";
            series1.Name = "Default";
            series1.ShadowOffset = 1;
            series1.ShowLabelAsValue = true;
            series1.SmartLabels.Enabled = true;
            this.ChartUnits.Series.Add(series1);
            this.ChartUnits.Size = new System.Drawing.Size(745, 334);
            this.ChartUnits.TabIndex = 2;
            title1.Name = "Title1";
            title1.Text = "UNITS REPORT";
            this.ChartUnits.Titles.Add(title1);
            this.ChartUnits.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartUnits.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.ChartUnits.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            // 
            // cbPriceType
            // 
            this.cbPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPriceType.ForeColor = System.Drawing.Color.Brown;
            this.cbPriceType.Items.AddRange(new object[] {
            "Exclude VAT (ยอดซื้อ ก่อนคิดภาษี)",
            "Include VAT (ยอดซื้อ รวมภาษีแล้ว)"});
            this.cbPriceType.Location = new System.Drawing.Point(494, 25);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.Size = new System.Drawing.Size(235, 24);
            this.cbPriceType.TabIndex = 5;
            this.cbPriceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPriceType_KeyPress);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(742, 12);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 17;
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
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(494, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(229, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "&Price Type (เลือกแบบยอดซื้อ)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            this.cbShowNumber.Text = "Sho&w Number (แสดงยอดซื้อในกราฟ)";
            this.cbShowNumber.UseVisualStyleBackColor = true;
            this.cbShowNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbShowNumber_KeyPress);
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
            this.label3.Text = "Graph Price Report (รายงานกราฟ ราคาซื้อ)";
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
            this.ChartPrice.Palette = Dundas.Charting.WinControl.ChartColorPalette.BrightPastel;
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
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.GridPage);
            this.tabControl1.Controls.Add(this.GraphUnitsPage);
            this.tabControl1.Controls.Add(this.GraphPricePage);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(12, 130);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(768, 395);
            this.tabControl1.TabIndex = 13;
            // 
            // fReportBuyProductByProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbMonth);
            this.Controls.Add(this.cbPriceType);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.cbReportType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbEndYear);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.dpEndYear);
            this.Controls.Add(this.dpStartYear);
            this.Controls.Add(this.lbStartYear);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.cbShowNumber);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.tabControl1);
            this.Name = "fReportBuyProductByProduct";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Buy Product By Product (รายงานการซื้อสินค้า แยกตามสินค้า)";
            this.Load += new System.EventHandler(this.fReportBuyProductByProduct_Load);
            this.GridPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.GraphUnitsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartUnits)).EndInit();
            this.GraphPricePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartPrice)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// Applies permissions, sets the default filters, loads the branch list and creates the
        /// Daily and Monthly tables. No report is run until btSearch is clicked.
        /// </summary>
        private void fReportBuyProductByProduct_Load(object sender, System.EventArgs e)
        {
            // Same success-flag pattern as btSearch_Click: bRet gates each step and strErr carries
            // the message shown when it fails.
            bool bRet = true;
            string strErr = "";

            // Get Permission
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            // Permissions are read once when the form loads. They are not checked again later.
            m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");
            // Without the copy permission only the menu item is disabled; Select All Rows stays
            // available.
            if (!(m_bCanCopyGridDataToClipboard))
            {
                ctCopy.Enabled = false;
            }
            
            // The lock applies only to the combo box; btSearch still reads its current selection.
            if (!(m_bCanViewOtherBranchReport))
            {
                // Without this permission the branch box is locked. GetAllBranch still preselects
                // the user's own branch, so searches stay on that branch.
                cbBranchName.Enabled = false;
            }

            // Nothing in this method sets bRet to false before this test, so the setup branch runs
            // on every load.
            if (bRet)
            {
                // Setting SelectedIndex raises cbReportType_SelectedIndexChanged, which decides
                // which month and year controls are shown.
                cbReportType.SelectedIndex = 0;
                // Index 1 is Include VAT. btSearch treats index 0 as Exclude VAT and any other
                // index as Include VAT.
                cbPriceType.SelectedIndex = 1;
                // Months 1 to 12 are items 0 to 11.
                cbMonth.SelectedIndex = DateTime.Now.Month - 1;
                // This raises cbViewType_SelectedIndexChanged, which sets iViewType to 1 (Units).
                // No grid is built yet because iReportType is still 0.
                cbViewType.SelectedIndex = 0;
                // Both pickers start at the current year; only the year part is shown because of
                // their "yyyy" format.
                dpStartYear.Value = DateTime.Now;
                // The end picker is hidden until Yearly is chosen, but it still holds the current
                // date.
                dpEndYear.Value = DateTime.Now;

                // Runs after the permission check, so the preselected branch is in place even when
                // the box is locked.
                GetAllBranch();

                // The Daily and Monthly tables are created once here. btSearch only clears their
                // rows.
                InitReportDataSet();

                // Maximizing here lets the anchored grid, charts and buttons stretch with the
                // window.
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // Shows the collected error text and then closes the form without running any
                // report.
                MessageBox.Show(strErr, "Error!"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing from Load ends the form before it is shown to the user.
                this.Close();
            }
        }

        /// <summary>
        /// Escape closes the form. The test reads the key code from WParam, so any modifier held
        /// with Escape is ignored.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam holds the key code of the pressed key, so any key message carrying the Escape
            // code closes the form, including Escape pressed inside a combo box or a date picker.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                // Closing the form from here means btCancel_Click is not needed for keyboard
                // users.
                Close();
                // Returning true marks the key as handled, so the focused control never receives
                // Escape.
                return true;
            }
            // Every other key follows the normal command-key handling, including the Alt shortcuts
            // set by the ampersands in the labels.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Fills cbBranchName with an "all branches" item at index 0, followed by "number - name"
        /// items in branch-number order. btSearch parses the number back out of this text, so the
        /// format must stay.
        /// </summary>
        private void GetAllBranch()
        {
            // Insertion index into the combo box; it equals the item's SelectedIndex once the item
            // is inserted.
            int i = 0;

            // Opens a connection of its own, separate from the one btSearch_Click uses.
            SqlConnection m_conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand m_cmd = m_conn.CreateCommand();
            m_conn.Open();

            // Ordering by number keeps the list order the same on every load.
            m_cmd.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader objSqlDataReader = m_cmd.ExecuteReader();
            
            // Index 0 is the item that btSearch_Click maps to lBranch 0, meaning no branch filter.
            cbBranchName.Items.Insert(i, "ทุกสาขา");
            i++;
            // Each branch row adds one item, so branch k in the result set sits at index k + 1 in
            // the box.
            while (objSqlDataReader.Read())
            {
                // TrimEnd strips trailing blanks from the name; the number and the " - " separator
                // come first so that btSearch_Click can cut the number off at the first space.
                cbBranchName.Items.Insert(i, objSqlDataReader.GetInt32(0).ToString() + " - " + objSqlDataReader.GetString(1).TrimEnd());
                // Preselects the logged-in branch. If no branch matches, nothing is selected.
                if (objSqlDataReader.GetInt32(0) == myClass.BranchNumber)
                {
                    // If several branches matched, the last match would win; the selection set
                    // here is also what a locked box keeps.
                    cbBranchName.SelectedIndex = i;
                }
                // Advances past the item just inserted so the next branch goes after it.
                i++;
            }

            // The reader is closed before the connection, which ends the reader's hold on that
            // connection.
            objSqlDataReader.Close();

            // The connection is only needed to fill the list, so it is closed once the last item
            // is inserted.
            m_conn.Close();
        }

        /// <summary>
        /// Enter (char 13) steps focus through the filter controls. The handlers check Visible so
        /// that hidden month or year controls are skipped.
        /// </summary>
        private void cbReportType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Focus order starts at the report type and moves to the branch box; char 13 is the
            // Enter key.
            if (e.KeyChar == 13)
            {
                cbBranchName.Focus();
            }
        }

        /// <summary>
        /// Next step in the Enter chain: branch box to price type.
        /// </summary>
        private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Other keys fall through to the combo box's normal handling.
            if (e.KeyChar == 13)
            {
                cbPriceType.Focus();
            }
        }

        /// <summary>
        /// From the price type Enter goes to the month box for Daily, or to the year picker for
        /// Monthly and Yearly.
        /// </summary>
        private void cbPriceType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // cbReportType_SelectedIndexChanged shows the month box only for Daily, which is
                // what this test follows.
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

        /// <summary>
        /// From the month box Enter moves on to the year picker when it is shown.
        /// </summary>
        private void cbMonth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The start-year picker is made visible for all three report types, so this branch
                // is the one taken on every Enter from the month box.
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

        /// <summary>
        /// From the start year Enter goes to the end year for Yearly, otherwise back to the report
        /// type. For example, Daily cycles type, branch, price, month, year and back to type.
        /// </summary>
        private void dpStartYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // dpEndYear is visible only for Yearly, so Monthly and Daily loop back to the
                // report type here.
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

        /// <summary>
        /// The end year is the last filter in the chain and wraps to the start.
        /// </summary>
        private void dpEndYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Returning to cbReportType starts the next round through the filters.
                cbReportType.Focus();
            }
        }

        /// <summary>
        /// The show-number box sits outside the main chain, and Enter on it jumps back to the
        /// report type.
        /// </summary>
        private void cbShowNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Same wrap-around target as the end of the chain.
                cbReportType.Focus();
            }
        }

        /// <summary>
        /// Index 0 (Daily) shows month and year, index 1 (Monthly) shows the year only, and index 2
        /// (Yearly) shows a start and an end year.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only visibility and the year caption change here; no report is rerun until Search is
            // clicked.
            if (cbReportType.SelectedIndex == 0)
            {
                // The month label and box appear together so the Enter chain and the layout stay
                // in step.
                lbMonth.Visible = true;
                cbMonth.Visible = true;

                // The start-year caption is reset for Daily and Monthly because the Yearly branch
                // changes it.
                lbStartYear.Text = "&Year (ปี)";
                lbStartYear.Visible = true;
                dpStartYear.Visible = true;

                // The end-year controls are hidden but keep their value, which btSearch_Click
                // still stores for the detail report.
                lbEndYear.Visible = false;
                dpEndYear.Visible = false;
            }
            else if (cbReportType.SelectedIndex == 1)
            {
                // Monthly needs only the year, so the month box is hidden; btSearch_Click still
                // reads its text.
                lbMonth.Visible = false;
                cbMonth.Visible = false;

                // Same caption as Daily, since only one year is chosen.
                lbStartYear.Text = "&Year (ปี)";
                lbStartYear.Visible = true;
                dpStartYear.Visible = true;

                lbEndYear.Visible = false;
                dpEndYear.Visible = false;
            }
            else if (cbReportType.SelectedIndex == 2)
            {
                // Yearly works from the two year pickers only, so the month controls are hidden.
                lbMonth.Visible = false;
                cbMonth.Visible = false;

                // The caption changes to "Start Year" because a second picker now gives the end of
                // the range.
                lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
                lbStartYear.Visible = true;
                dpStartYear.Visible = true;

                // The end-year controls appear only here, which turns on the extra step in
                // dpStartYear_KeyPress.
                lbEndYear.Visible = true;
                dpEndYear.Visible = true;
            }
        }

        /// <summary>
        /// Moves focus away from a focused year picker and back so the picker commits a half-typed
        /// value.
        /// </summary>
        private void MakeTrueValue()
        {
            // If neither picker has focus nothing happens; their Value is already committed.
            if (dpStartYear.Focused == true)
            {
                // Leaving the picker commits its text; returning focus puts the user back where
                // they were.
                btSearch.Focus();
                dpStartYear.Focus();
            }
            else if (dpEndYear.Focused == true)
            {
                // Same commit step for the end-year picker, used by the Yearly report.
                btSearch.Focus();
                dpEndYear.Focus();
            }
        }

        /// <summary>
        /// Turns the chart's toolbar on or off to follow the check box.
        /// </summary>
        private void cbEnableChartToolbarUnits_CheckedChanged(object sender, System.EventArgs e)
        {
            // The toolbar state is kept by the chart, so it survives later searches that only
            // clear titles and series.
            if (cbEnableChartToolbarUnits.Checked == true)
            {
                // Enabling the toolbar gives the user the chart control's own menu.
                ChartUnits.UI.Toolbar.Enabled = true;
            }
            else
            {
                // Unchecking hides the toolbar again; the chart data are untouched.
                ChartUnits.UI.Toolbar.Enabled = false;
            }
        }

        /// <summary>
        /// Same behaviour as cbEnableChartToolbarUnits_CheckedChanged, applied to the price chart.
        /// </summary>
        private void cbEnableChartToolbarPrice_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbEnableChartToolbarPrice.Checked == true)
            {
                // Only the price chart is affected; the units chart keeps its own setting.
                ChartPrice.UI.Toolbar.Enabled = true;
            }
            else
            {
                // Unchecking hides the price chart's toolbar; the series and titles stay as they
                // are.
                ChartPrice.UI.Toolbar.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the Daily and Monthly tables: six fixed columns, then one "n:Unit" and "n:Price"
        /// pair per day (1 to 31) or per month (1 to 12). The grid, the formatting and the search
        /// code all look columns up by these names.
        /// </summary>
        private void InitReportDataSet()
        {
            /////////////////////////////////
            // Daily Report
            /////////////////////////////////
            DataTable DailyDt = new DataTable("Daily");
            // The table joins the dataset before its columns are added; btSearch_Click and
            // InitGrid look it up by the name "Daily".
            ReportDataSet.Tables.Add(DailyDt);

            // 2. Columns
            DataColumn DailyDc = new DataColumn();
            // Int32 makes ChangeGridFormat give this column the "N0" format and value-based
            // sorting.
            DailyDc.DataType = System.Type.GetType("System.Int32");
            // ProductID holds the product's PN, or 0 for the total row; dtG01_FormattingRow and
            // dtG01_RowDoubleClick both rely on that 0.
            DailyDc.ColumnName = "ProductID";
            DailyDt.Columns.Add(DailyDc);

            DailyDc = new DataColumn();
            DailyDc.DataType = System.Type.GetType("System.String");
            // The name, colour and size columns are strings, so ChangeGridFormat leaves their
            // format alone.
            DailyDc.ColumnName = "ProductName";
            DailyDt.Columns.Add(DailyDc);

            DailyDc = new DataColumn();
            DailyDc.DataType = System.Type.GetType("System.String");
            DailyDc.ColumnName = "ProductColorName";
            DailyDt.Columns.Add(DailyDc);

            DailyDc = new DataColumn();
            DailyDc.DataType = System.Type.GetType("System.String");
            DailyDc.ColumnName = "ProductSizeName";
            DailyDt.Columns.Add(DailyDc);

            DailyDc = new DataColumn();
            // The totals are decimals and get the comma format from myClass in ChangeGridFormat.
            DailyDc.DataType = System.Type.GetType("System.Decimal");
            DailyDc.ColumnName = "TotalUnit";
            DailyDt.Columns.Add(DailyDc);

            DailyDc = new DataColumn();
            DailyDc.DataType = System.Type.GetType("System.Decimal");
            DailyDc.ColumnName = "TotalPrice";
            DailyDt.Columns.Add(DailyDc);

            // Always 31 day pairs whatever the month length. Short months leave the last pairs at
            // 0.
            for (int i = 1; i <= 31; i++)
            {
                DailyDc = new DataColumn();
                DailyDc.DataType = System.Type.GetType("System.Decimal");
                // Day 1 gives "1:Unit" at column index 6 and "1:Price" at index 7, so the Daily
                // table ends with 6 + 62 = 68 columns.
                DailyDc.ColumnName = i.ToString() + ":Unit";
                DailyDt.Columns.Add(DailyDc);

                DailyDc = new DataColumn();
                DailyDc.DataType = System.Type.GetType("System.Decimal");
                // The name must match what btSearch_Click builds from DAY() and what InitGrid uses
                // as DataMember.
                DailyDc.ColumnName = i.ToString() + ":Price";
                DailyDt.Columns.Add(DailyDc);
            }


            /////////////////////////////////
            // Monthly Report
            /////////////////////////////////
            DataTable MonthlyDt = new DataTable("Monthly");
            // The Monthly table repeats the six fixed columns in the same order as Daily.
            ReportDataSet.Tables.Add(MonthlyDt);

            // DailyDc is reused as a scratch variable; each column object is new and belongs only
            // to the table it is added to.
            DailyDc = new DataColumn();
            DailyDc.DataType = System.Type.GetType("System.Int32");
            DailyDc.ColumnName = "ProductID";
            MonthlyDt.Columns.Add(DailyDc);

            DailyDc = new DataColumn();
            DailyDc.DataType = System.Type.GetType("System.String");
            DailyDc.ColumnName = "ProductName";
            MonthlyDt.Columns.Add(DailyDc);

            DailyDc = new DataColumn();
            DailyDc.DataType = System.Type.GetType("System.String");
            DailyDc.ColumnName = "ProductColorName";
            MonthlyDt.Columns.Add(DailyDc);

            DailyDc = new DataColumn();
            DailyDc.DataType = System.Type.GetType("System.String");
            DailyDc.ColumnName = "ProductSizeName";
            MonthlyDt.Columns.Add(DailyDc);

            DailyDc = new DataColumn();
            DailyDc.DataType = System.Type.GetType("System.Decimal");
            DailyDc.ColumnName = "TotalUnit";
            MonthlyDt.Columns.Add(DailyDc);

            DailyDc = new DataColumn();
            DailyDc.DataType = System.Type.GetType("System.Decimal");
            DailyDc.ColumnName = "TotalPrice";
            MonthlyDt.Columns.Add(DailyDc);

            // Twelve pairs, one per calendar month, giving 6 + 24 = 30 columns.
            for (int i = 1; i <= 12; i++)
            {
                DailyDc = new DataColumn();
                DailyDc.DataType = System.Type.GetType("System.Decimal");
                // Month 3 gives "3:Unit", the same text btSearch_Click builds from MONTH() for a
                // March purchase.
                DailyDc.ColumnName = i.ToString() + ":Unit";
                MonthlyDt.Columns.Add(DailyDc);

                DailyDc = new DataColumn();
                DailyDc.DataType = System.Type.GetType("System.Decimal");
                DailyDc.ColumnName = i.ToString() + ":Price";
                MonthlyDt.Columns.Add(DailyDc);
            }
        }

        /// <summary>
        /// Runs the chosen report. It fetches the products bought in the period and their purchase
        /// lines, merges them into one row per product with per-period Unit and Price columns plus
        /// a total row, and then rebuilds both charts and the grid. A failing step sets bRet to
        /// false, later steps are skipped, and strErr is shown once at the end.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            // A new connection per click; it is opened after MakeTrueValue and closed after all
            // three report branches.
            SqlConnection m_conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand m_cmd = m_conn.CreateCommand();

            // A fresh adapter is created for each query and disposed once its Fill has finished.
            SqlDataAdapter m_adapter;
            // Filled with the Product rows re-sorted by PN so they line up with the Temp rows in
            // the merge.
            System.Data.DataRow[] ProductArr = null;
            string strBranch = "";

            // Branch filter for this search: 0 means all branches, a positive value adds a
            // Buy.BranchNumber condition to both queries.
            long lBranch = 0;
            bool bRet = true;
            string strErr = "";
            // Month from cbMonth; used only by the Daily branch for the MONTH() filter and the
            // titles.
            int iStartMonth = 0; // Use with Use Month
            // These locals hide the fields of the same names; only the Yearly branch copies them
            // into the fields for InitGrid and formatting.
            int iStartYear = 0;
            int iEndYear = 0;
            string strTemp = "";
            // i walks the products (and also scans the branch text), j walks the Temp rows, and k
            // zeroes the period columns of each new row.
            int i = 0;
            int j = 0;
            int k = 0;
            long lProductNumber = 0;
            string strProductName = "";
            // Per-line values from Temp: quantity, unit price and VAT percentage, from which the
            // two line amounts are computed.
            decimal dNumber = 0;
            // Line amount before VAT (BF) and after VAT (AF), each rounded through the
            // decimal-places format.
            decimal dPriceBF = 0;
            decimal dPriceAF = 0;
            decimal dBuyPrice = 0;
            decimal dBuyPercentVat = 0;
            // Holds each product row, and finally the total row, until it is added to the report
            // table.
            DataRow dtRow = null;
            // Per-product sums over every period of the row; reset for each product.
            decimal dTotalUnitPerRow = 0;
            decimal dTotalPricePerRow = 0;
            int i2 = 0;
            // Set to false when the next Temp row belongs to another product, which ends the inner
            // loop for the current product.
            bool bContinueQueryLoop = true;
            // Grand totals start at 0 on every click because they are locals.
            decimal dTotalUnit = 0;
            decimal dTotalPrice = 0;
            string strProductColorName = "";
            string strProductSizeName = "";

            // The wait cursor stays on until the line after the connection is closed, whether the
            // search worked or not.
            this.Cursor = Cursors.WaitCursor;

            // Moving focus to btSearch and back makes a year picker that is still being edited
            // commit its value before Value is read below.
            MakeTrueValue();

            // One connection serves every query of this search and is closed near the end of the
            // method.
            m_conn.Open();

            // bRet starts true, so the series are cleared on every click before any query runs.
            if (bRet)
            {
                // Clear All Series
                try
                {
                    // Clearing the series first means the series added later in each branch is
                    // always Series[0].
                    ChartUnits.Series.Clear();
                    // Only series are removed here; titles are cleared later in each branch, just
                    // before new ones are added.
                    ChartPrice.Series.Clear();
                }
                catch (Exception Err)
                {
                    bRet = false;
                    strErr = Err.Message;
                }
            }

            // Every later step runs only while bRet is still true.
            if (bRet == true)
            {
                // 0 stands for all branches. The queries get a branch filter only when lBranch is
                // above 0.
                lBranch = 0;
                // SelectedIndex is -1 only when GetAllBranch found no branch equal to
                // myClass.BranchNumber and the user chose nothing.
                if (cbBranchName.SelectedIndex < 0)
                {
                    lBranch = myClass.BranchNumber;
                }
                else if (cbBranchName.SelectedIndex != 0)
                {
                    // Items read "number - name", so the number is the text before the first
                    // space; for example, "12 - Main" gives "12". Setting i to Length ends the
                    // loop at that first space.
                    for (i = 0; i < cbBranchName.Text.Length; i++)
                    {
                        // The first space ends the number because the item format is "number -
                        // name".
                        if (cbBranchName.Text[i] == ' ')
                        {
                            // Remove keeps only the characters before index i; in "12 - Main" the
                            // space is at index 2, leaving "12".
                            strBranch = cbBranchName.Text.Remove(i, cbBranchName.Text.Length - i);
                            i = cbBranchName.Text.Length;
                        }
                    }
                    // Convert.ToInt32 turns the cut-out digits into the branch number used in both
                    // WHERE clauses.
                    lBranch = Convert.ToInt32(strBranch);
                }
                // lBranchNumber, iPriceType, iMonth and the two dates are kept for the detail
                // report opened from dtG01_RowDoubleClick.
                lBranchNumber = lBranch;

                // Stored for the detail report; the branches below read cbPriceType directly.
                iPriceType = cbPriceType.SelectedIndex;

                // Read for every report type, not only Daily, because the detail report receives
                // it too.
                iMonth = Convert.ToInt32(cbMonth.Text);

                // The full date values are stored, while the queries below use only their Year
                // parts.
                dtStartYear = dpStartYear.Value;
                dtEndYear = dpEndYear.Value;

                // Each branch sets iReportType, clears or rebuilds its own table, runs two
                // queries, merges them and fills the grid and charts.
                if (cbReportType.SelectedIndex == 0) // Daily
                {
                    // Day of the current purchase line, taken from DAY(Buy.DateTime).
                    int iMyReadDay = 0;
                    // Per-day sums across all products, used for the total row and the charts.
                    decimal[] dTotalUnitPerDayArr = new decimal[32];
                    // 32 slots so that DAY() values 1 to 31 index the array directly.
                    decimal[] dTotalPricePerDayArr = new decimal[32];
                    
                    // Sets each day slot the total row and the charts read to zero before any line
                    // is summed.
                    for (i = 1; i <= 31; i++)
                    {
                        dTotalUnitPerDayArr[i] = 0;
                        dTotalPricePerDayArr[i] = 0;
                    }
                    
                    // Set before the queries run, so if a query fails iReportType is already 1 and
                    // the Daily table has already been cleared.
                    iReportType = 1;
                    // Clear Daily Report
                    ReportDataSet.Tables["Daily"].Rows.Clear();

                    // Same value that iMonth received above; used in the SQL filters and the
                    // titles.
                    iStartMonth = Convert.ToInt32(cbMonth.Text);

                    // Only the year of the picker is used; the day and month parts are ignored.
                    iStartYear = dpStartYear.Value.Year;

                    // The label states the VAT basis, period and month/year of the data now in the
                    // grid.
                    if (cbPriceType.SelectedIndex == 0)
                    {
                        lbGridDetail.Text = "Report Buy by Product Exclude VAT (EV) Daily [ " + iStartMonth.ToString() + " / " + iStartYear.ToString() + " ]";
                    }
                    else
                    {
                        lbGridDetail.Text = "Report Buy by Product Include VAT (IV) Daily [ " + iStartMonth.ToString() + " / " + iStartYear.ToString() + " ]";
                    }

                    // Get All Product from all Start Date to End Date (Only set ProductID, ProductName)
                    m_cmd.CommandText = "SELECT DISTINCT BuyStock.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' "
                                        + "FROM BuyStock LEFT OUTER JOIN Product ON BuyStock.PN = Product.PN "
                                        + "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID "
                                        + "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                                        + "LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber "
                                        + "WHERE  MONTH(Buy.DateTime) = " + iStartMonth.ToString() + " AND YEAR(Buy.DateTime) = " + iStartYear.ToString() + " AND Buy.Status IS NULL ";
                    // Buy.Status IS NULL keeps only buys whose Status is unset. Because the WHERE
                    // tests Buy columns, BuyStock lines with no matching Buy row drop out despite
                    // the outer join. The branch filter is added only for a specific branch.
                    if (lBranch > 0)
                    {
                        // The branch filter is appended before ORDER BY, so it stays inside the
                        // WHERE clause.
                        m_cmd.CommandText = m_cmd.CommandText + " AND Buy.BranchNumber = " + lBranch.ToString();
                    }
                    // This name order is not the merge order; the rows are re-sorted by PN before
                    // merging.
                    m_cmd.CommandText = m_cmd.CommandText + " ORDER BY Name ASC ";
                    // A failure is recorded in bRet and strErr instead of stopping the method, so
                    // the connection is still closed at the end.
                    try
                    {
                        m_adapter = new SqlDataAdapter();
                        m_adapter.SelectCommand = m_cmd;
                        // Clear removes the previous search's rows so that Fill does not add onto
                        // them.
                        ProductDataSet.Clear();
                        // Fill creates the "Product" table on the first search and refills the
                        // same table later.
                        m_adapter.Fill(ProductDataSet, "Product");
                        // The adapter is not needed once the rows are in the dataset; the command
                        // and connection stay in use.
                        m_adapter.Dispose();
                    }
                    catch (Exception Err)
                    {
                        bRet = false;
                        strErr = Err.Message;
                    }

                    // Get Buy Qty from all Start Date mnth Start Year to End Date (PN,ReadDate,Qty)
                    if (bRet == true)
                    {
                        // Uses the same filters as the product query, so both result sets cover
                        // the same purchases. Ordered by PN for the merge below.
                        m_cmd.CommandText = "SELECT BuyStock.PN,DAY(Buy.DateTime) AS 'DayRead',BuyStock.Number,BuyStock.BuyPrice,BuyStock.BuyPercentVat "
                                        + "FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber WHERE  MONTH(Buy.DateTime) = " + iStartMonth.ToString() + " AND YEAR(Buy.DateTime) = " + iStartYear.ToString() + " AND Buy.Status IS NULL";
                        // The same branch condition as the product query keeps both result sets
                        // over the same purchases.
                        if (lBranch > 0)
                        {
                            m_cmd.CommandText = m_cmd.CommandText + " AND Buy.BranchNumber = " + lBranch.ToString();
                        }
                        // Sorting by PN groups each product's lines into one run, which the merge
                        // relies on.
                        m_cmd.CommandText = m_cmd.CommandText + " ORDER BY BuyStock.PN ASC ";
                        try
                        {
                            m_adapter = new SqlDataAdapter();
                            m_adapter.SelectCommand = m_cmd;
                            // Clearing stops Fill from appending the new lines to the previous
                            // search's lines.
                            TempDataSet.Clear();
                            // Each Temp row carries DayRead, Number, BuyPrice and BuyPercentVat
                            // for one purchase line.
                            m_adapter.Fill(TempDataSet, "Temp");
                            m_adapter.Dispose();
                        }
                        catch (Exception Err)
                        {
                            bRet = false;
                            strErr = Err.Message;
                        }
                    }

                    // Skipped if either query failed; the Daily table then stays empty from the
                    // earlier clear.
                    if (bRet == true)
                    {
                        // Calculate Buy Qty and Buy Value on Daily
                        ProductArr = ProductDataSet.Tables["Product"].Select("", "PN ASC");

                        // Value runs from 0 to Length - 1. The bar is hidden again after the loop,
                        // whether or not the loop ran.
                        pbPercent.Maximum = ProductArr.Length;
                        // The bar runs from 0, so for 5 products it shows values 0 to 4.
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        pbPercent.Visible = true;
                        // j starts at the first Temp row and only moves forward over the whole
                        // loop.
                        j = 0;
                        // Merge of two PN-sorted lists. i walks the products and j walks the
                        // purchase lines. j is never reset, so each Temp row is consumed exactly
                        // once. Every product here came through the same filter as Temp, so each
                        // has at least one Temp row, and the loop ends once both lists are used
                        // up.
                        for (i = 0; i < ProductArr.Length && j < TempDataSet.Tables["Temp"].Rows.Count; i++)
                        {
                            // Updated once per product, before that product's lines are read.
                            pbPercent.Value = i;

                            // PN is read as Int32 and stored in a long, then written to the Int32
                            // ProductID column.
                            lProductNumber = Convert.ToInt32(ProductArr[i]["PN"]);
                            // A PN with no Product row gives a DBNull name, which Convert.ToString
                            // turns into an empty string.
                            strProductName = Convert.ToString(ProductArr[i]["Name"]).TrimEnd();
                            // Colour and size come from outer joins and can be DBNull, so they are
                            // tested before conversion.
                            if (ProductArr[i].IsNull("ProductColorName") == false)
                            {
                                strProductColorName = Convert.ToString(ProductArr[i]["ProductColorName"]).TrimEnd();
                            }
                            else
                            {
                                strProductColorName = "";
                            }
                            if (ProductArr[i].IsNull("ProductSizeName") == false)
                            {
                                strProductSizeName = Convert.ToString(ProductArr[i]["ProductSizeName"]).TrimEnd();
                            }
                            else
                            {
                                strProductSizeName = "";
                            }

                            // NewRow gives a detached row with the table's columns; it joins the
                            // table only at Rows.Add.
                            dtRow = ReportDataSet.Tables["Daily"].NewRow();
                            dtRow["ProductID"] = lProductNumber;
                            dtRow["ProductName"] = strProductName;
                            dtRow["ProductColorName"] = strProductColorName;
                            // Empty strings are stored instead of DBNull, which lets
                            // dtG01_RowDoubleClick build the product label.
                            dtRow["ProductSizeName"] = strProductSizeName;
                            // Every day column starts at 0, so days with no purchase read as 0 in
                            // the grid and in dtG01_FormattingRow, and the additions below start
                            // from a number.
                            for (k = 1; k <= 31; k++)
                            {
                                // Zeroing also keeps DBNull out of the period cells, which
                                // Convert.ToDecimal in dtG01_FormattingRow cannot convert.
                                dtRow[k.ToString() + ":Unit"] = 0;
                                dtRow[k.ToString() + ":Price"] = 0;
                            }

                            // The per-row totals start from 0 for each product, while the grand
                            // totals keep running.
                            dTotalUnitPerRow = 0;
                            dTotalPricePerRow = 0;
                            // Reset for each product so the inner loop runs until the next PN
                            // change.
                            bContinueQueryLoop = true;
                            // Consumes the run of Temp rows whose PN equals the current product.
                            // The first row with another PN stays at j and starts the next
                            // product.
                            while (j < TempDataSet.Tables["Temp"].Rows.Count & bContinueQueryLoop)
                            {
                                // PN equality decides whether the line belongs to the current
                                // product.
                                if (lProductNumber == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["PN"]))
                                {
                                    // Example: a purchase dated on the 14th gives DayRead 14,
                                    // which later selects "14:Unit" and slot 14 of the day arrays.
                                    iMyReadDay = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["DayRead"]);
                                    // Number is the purchased quantity and goes straight into the
                                    // Unit cells and totals, without rounding.
                                    dNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Number"]);
                                    dBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["BuyPrice"]);
                                    // BuyPercentVat is stored per line, so lines of one product
                                    // may use different VAT rates.
                                    dBuyPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["BuyPercentVat"]);

                                    // Each purchase line is rounded on its own before it is
                                    // summed, so the day cells, row totals and grand total are
                                    // sums of rounded line amounts. Example: 4 units at 12.30 with
                                    // 7% VAT give BF = 49.20 and AF = 4 × (12.30 × 1.07) = 52.644,
                                    // which a two-place format turns into 52.64.
                                    dPriceBF = dNumber * dBuyPrice;
                                    // Rounds by formatting to text and parsing it back. Only the
                                    // plain format is parsed here; the comma variant is used just
                                    // for display.
                                    dPriceBF = Convert.ToDecimal(dPriceBF.ToString(myClass.GetDecimalPlacesFormatString()));
                                    // VAT is a percentage on the unit price, so a BuyPercentVat of
                                    // 7 multiplies the price by 107/100.
                                    dPriceAF = dNumber * (dBuyPrice * ((Convert.ToDecimal(100) + dBuyPercentVat) / Convert.ToDecimal(100)));
                                    // Rounded the same way as the BF amount, so both amounts carry
                                    // the decimal places myClass sets.
                                    dPriceAF = Convert.ToDecimal(dPriceAF.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // DAY() gives 1 to 31, which matches the "1:Unit" to "31:Unit"
                                    // columns. Values add onto the zero set above, so several
                                    // lines on the same day accumulate.
                                    dtRow[iMyReadDay.ToString() + ":Unit"] = dNumber + Convert.ToDecimal(dtRow[iMyReadDay.ToString() + ":Unit"]);
                                    // Units are summed as they are; only the price amounts are
                                    // rounded per line.
                                    dTotalUnitPerRow = dTotalUnitPerRow + dNumber;
                                    // The per-day arrays have 32 slots so the day number indexes
                                    // them directly. Slot 0 is never used.
                                    dTotalUnitPerDayArr[iMyReadDay] = dTotalUnitPerDayArr[iMyReadDay] + dNumber;

                                    // Only the chosen price basis is stored. The other amount
                                    // computed for this line is discarded.
                                    if (cbPriceType.SelectedIndex == 0)
                                    {
                                        // Exclude VAT: the BF amount feeds the day cell, the row
                                        // total and the day slot.
                                        dtRow[iMyReadDay.ToString() + ":Price"] = dPriceBF + Convert.ToDecimal(dtRow[iMyReadDay.ToString() + ":Price"]);
                                        // The row total adds the same amount that went into the
                                        // day cell, so it equals the sum of that row's day cells.
                                        dTotalPricePerRow = dTotalPricePerRow + dPriceBF;
                                        dTotalPricePerDayArr[iMyReadDay] = dTotalPricePerDayArr[iMyReadDay] + dPriceBF;
                                    }
                                    else
                                    {
                                        // Include VAT: the AF amount feeds the same three places.
                                        dtRow[iMyReadDay.ToString() + ":Price"] = dPriceAF + Convert.ToDecimal(dtRow[iMyReadDay.ToString() + ":Price"]);
                                        dTotalPricePerRow = dTotalPricePerRow + dPriceAF;
                                        dTotalPricePerDayArr[iMyReadDay] = dTotalPricePerDayArr[iMyReadDay] + dPriceAF;
                                    }
                                    // Moving j only on a match leaves the first non-matching line
                                    // for the next product.
                                    j++;
                                }
                                else
                                {
                                    // The loop also ends when j reaches the last Temp row, which
                                    // covers the last product.
                                    bContinueQueryLoop = false;
                                }
                            }

                            // Row totals cover every period of the row, for the chosen price basis
                            // only.
                            dtRow["TotalUnit"] = dTotalUnitPerRow;
                            // TotalPrice holds the sum for whichever VAT basis was chosen at
                            // search time.
                            dtRow["TotalPrice"] = dTotalPricePerRow;
                            // The grand totals are the sums of the row totals and end up in the
                            // total row and in the series names.
                            dTotalUnit = dTotalUnit + dTotalUnitPerRow;
                            // The grand totals are later shown in the total row and in both series
                            // names.
                            dTotalPrice = dTotalPrice + dTotalPricePerRow;

                            // Product rows are added in PN order; the total row is inserted at the
                            // top afterwards.
                            ReportDataSet.Tables["Daily"].Rows.Add(dtRow);
                        }
                    }
                    // Runs even when a query failed, so the bar never stays visible after a
                    // search.
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;

                    // The total row, charts and grid are built only after a fully successful
                    // merge.
                    if (bRet == true)
                    {
                        // Show Total Per All Day (Add row at first)
                        dtRow = ReportDataSet.Tables["Daily"].NewRow();
                        // ProductID 0 is the marker that formatting and double-click use to tell
                        // this row apart.
                        dtRow["ProductID"] = 0;
                        // The leading space is part of the name, and the grid's name sort orders
                        // by it.
                        dtRow["ProductName"] = " Total (รวมทั้งสิ้น)";
                        // Row totals of the total row are the grand totals summed over every
                        // product.
                        dtRow["TotalUnit"] = dTotalUnit;
                        dtRow["TotalPrice"] = dTotalPrice;

                        // Chart
                        ChartUnits.Titles.Clear();
                        ChartUnits.Titles.Add("Report Buy Units by Product Daily [ " + iStartMonth.ToString() + " / " + iStartYear.ToString() + " ]");
                        // Axis titles are set on the area named "Default", the one created in
                        // InitializeComponent.
                        ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนซื้อ (Buy Units)";

                        ChartPrice.Titles.Clear();
                        if (cbPriceType.SelectedIndex == 0)
                        {
                            ChartPrice.Titles.Add("Report Buy Price by Product Exclude VAT Daily [ " + iStartMonth.ToString() + " / " + iStartYear.ToString() + " ]");
                        }
                        else
                        {
                            ChartPrice.Titles.Add("Report Buy Price by Product Include VAT Daily [ " + iStartMonth.ToString() + " / " + iStartYear.ToString() + " ]");
                        }
                        ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาซื้อ (Buy Price)";

                        // Example: a grand total of 1234.5 units gives a name such as "Units
                        // (1,234.50)" when the format has two places.
                        strTemp = "Units (" + dTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        // The series name carries the grand total, formatted with grouping for
                        // display.
                        ChartUnits.Series.Add(strTemp);
                        strTemp = "Price (" + dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        // The price series name shows the grand price on the chosen VAT basis.
                        ChartPrice.Series.Add(strTemp);
                        
                        // Series[0] is the series just added, because the collection was cleared
                        // at the start of the search.
                        ChartUnits.Series[0].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                        // Both charts draw columns, one per day.
                        ChartPrice.Series[0].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

                        // When unchecked nothing is set here. The series is new on each search, so
                        // it keeps the settings a new series starts with.
                        if (cbShowNumber.Checked == true)
                        {
                            // Turns on value labels on each column, with smart labels to keep them
                            // from overlapping.
                            ChartUnits.Series[0].ShowLabelAsValue = true;
                            ChartUnits.Series[0].SmartLabels.Enabled = true;

                            ChartPrice.Series[0].ShowLabelAsValue = true;
                            ChartPrice.Series[0].SmartLabels.Enabled = true;
                        }

                        // The total row's per-day cells and both charts' points come from the same
                        // arrays, so grid and charts show the same figures. Days past the end of a
                        // short month stay at 0.
                        for (i2 = 1; i2 <= 31; i2++)
                        {
                            // Writes the per-day sums into the total row's cells, giving the grid
                            // the same day totals the charts show.
                            dtRow[i2.ToString() + ":Unit"] = dTotalUnitPerDayArr[i2];
                            dtRow[i2.ToString() + ":Price"] = dTotalPricePerDayArr[i2];

                            // X is the day as text, so the axis shows 1 to 31 as labels; Y is the
                            // day total rounded through the plain decimal format.
                            ChartUnits.Series[0].Points.AddXY(i2.ToString(), Convert.ToDecimal(dTotalUnitPerDayArr[i2].ToString(myClass.GetDecimalPlacesFormatString())));
                            // The price points use the same rounding as the unit points.
                            ChartPrice.Series[0].Points.AddXY(i2.ToString(), Convert.ToDecimal(dTotalPricePerDayArr[i2].ToString(myClass.GetDecimalPlacesFormatString())));
                        }

                        // The total row goes in at position 0 and is marked by ProductID 0.
                        // dtG01_FormattingRow colours it by that ID, and dtG01_RowDoubleClick does
                        // not open a report for it.
                        ReportDataSet.Tables["Daily"].Rows.InsertAt(dtRow, 0);

                        // Recalculates the axes so they fit the new points.
                        ChartUnits.ChartAreas["Default"].ReCalc();
                        ChartPrice.ChartAreas["Default"].ReCalc();

                        // InitGrid reads iReportType and the filled table, so it runs after both
                        // are set.
                        InitGrid();
                        // The count includes the total row.
                        lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
                    }
                }
                else if (cbReportType.SelectedIndex == 1) // Monthly
                {
                    // Month of the current purchase line, from MONTH(Buy.DateTime).
                    int iNowReadMonth = 0;
                    // 13 slots so that month numbers 1 to 12 index directly.
                    decimal[] dTotalUnitPerMonthArr = new decimal[13];
                    decimal[] dTotalPricePerMonthArr = new decimal[13];
                    
                    for (i = 1; i <= 12; i++)
                    {
                        // Clears the month slots that the total row and the charts read.
                        dTotalUnitPerMonthArr[i] = 0;
                        dTotalPricePerMonthArr[i] = 0;
                    }
                    
                    // Set before the queries, as in the Daily branch, so a failed query leaves
                    // iReportType at 2 with a cleared Monthly table.
                    iReportType = 2;
                    // Clear Monthly Report
                    ReportDataSet.Tables["Monthly"].Rows.Clear();

                    // The month box is ignored here; the report covers the whole year.
                    iStartYear = dpStartYear.Value.Year;

                    // The label names the VAT basis and the single year in the grid.
                    if (cbPriceType.SelectedIndex == 0)
                    {
                        lbGridDetail.Text = "Report Buy by Product Exclude VAT (EV) Monthly [ " + iStartYear.ToString() + " ]";
                    }
                    else
                    {
                        lbGridDetail.Text = "Report Buy by Product Include VAT (IV) Monthly [ " + iStartYear.ToString() + " ]";
                    }

                    // Get All Product from all Start Year to End Year (Only set ProductID, ProductName)
                    m_cmd.CommandText = "SELECT DISTINCT BuyStock.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' "
                                        + "FROM BuyStock LEFT OUTER JOIN Product ON BuyStock.PN = Product.PN "
                                        + "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID "
                                        + "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                                        + "LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber "
                                        + "WHERE  YEAR(Buy.DateTime) = " + iStartYear.ToString() + " AND Buy.Status IS NULL ";
                    // Same optional branch condition as in the Daily branch.
                    if (lBranch > 0)
                    {
                        m_cmd.CommandText = m_cmd.CommandText + " AND Buy.BranchNumber = " + lBranch.ToString();
                    }
                    // As in Daily, this order is replaced by the PN sort before the merge.
                    m_cmd.CommandText = m_cmd.CommandText + " ORDER BY Name ASC ";
                    try
                    {
                        m_adapter = new SqlDataAdapter();
                        m_adapter.SelectCommand = m_cmd;
                        // Empties the previous product rows before this search's Fill.
                        ProductDataSet.Clear();
                        m_adapter.Fill(ProductDataSet, "Product");
                        m_adapter.Dispose();
                    }
                    catch (Exception Err)
                    {
                        bRet = false;
                        strErr = Err.Message;
                    }

                    // Get Buy Qty from all Start Date mnth Start Year to End Date (PN,ReadDate,Qty)
                    if (bRet == true)
                    {
                        // Same line data as the Daily query, but grouped by month through MONTH().
                        m_cmd.CommandText = "SELECT BuyStock.PN,Month(Buy.DateTime) AS 'MonthRead',BuyStock.Number,BuyStock.BuyPrice,BuyStock.BuyPercentVat "
                                        + "FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber WHERE  YEAR(Buy.DateTime) = " + iStartYear.ToString() + " AND Buy.Status IS NULL";
                        if (lBranch > 0)
                        {
                            m_cmd.CommandText = m_cmd.CommandText + " AND Buy.BranchNumber = " + lBranch.ToString();
                        }
                        // The PN order is what lets each product's lines be read as one run.
                        m_cmd.CommandText = m_cmd.CommandText + " ORDER BY BuyStock.PN ASC ";
                        try
                        {
                            m_adapter = new SqlDataAdapter();
                            m_adapter.SelectCommand = m_cmd;
                            // Empties the previous purchase lines before the Fill.
                            TempDataSet.Clear();
                            m_adapter.Fill(TempDataSet, "Temp");
                            m_adapter.Dispose();
                        }
                        catch (Exception Err)
                        {
                            bRet = false;
                            strErr = Err.Message;
                        }
                    }

                    if (bRet == true)
                    {
                        // Calculate Buy Qty and Buy Value on Monthly
                        ProductArr = ProductDataSet.Tables["Product"].Select("", "PN ASC");

                        // One progress step per product, as in the Daily branch.
                        pbPercent.Maximum = ProductArr.Length;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        pbPercent.Visible = true;
                        // Restarts the Temp cursor for this search's merge.
                        j = 0;
                        // The loop stops when either the products or the Temp lines run out.
                        for (i = 0; i < ProductArr.Length && j < TempDataSet.Tables["Temp"].Rows.Count; i++)
                        {
                            pbPercent.Value = i;

                            // PN becomes ProductID, which ties the row to the detail report opened
                            // on double-click.
                            lProductNumber = Convert.ToInt32(ProductArr[i]["PN"]);
                            strProductName = Convert.ToString(ProductArr[i]["Name"]).TrimEnd();
                            if (ProductArr[i].IsNull("ProductColorName") == false)
                            {
                                strProductColorName = Convert.ToString(ProductArr[i]["ProductColorName"]).TrimEnd();
                            }
                            else
                            {
                                strProductColorName = "";
                            }
                            if (ProductArr[i].IsNull("ProductSizeName") == false)
                            {
                                strProductSizeName = Convert.ToString(ProductArr[i]["ProductSizeName"]).TrimEnd();
                            }
                            else
                            {
                                strProductSizeName = "";
                            }

                            // New detached row with the Monthly columns.
                            dtRow = ReportDataSet.Tables["Monthly"].NewRow();
                            dtRow["ProductID"] = lProductNumber;
                            dtRow["ProductName"] = strProductName;
                            dtRow["ProductColorName"] = strProductColorName;
                            dtRow["ProductSizeName"] = strProductSizeName;
                            // Zeroes all twelve month pairs before any line is added.
                            for (k = 1; k <= 12; k++)
                            {
                                dtRow[k.ToString() + ":Unit"] = 0;
                                dtRow[k.ToString() + ":Price"] = 0;
                            }

                            // The per-row sums restart for each product.
                            dTotalUnitPerRow = 0;
                            dTotalPricePerRow = 0;
                            bContinueQueryLoop = true;
                            // Reads lines while they belong to the current product.
                            while (j < TempDataSet.Tables["Temp"].Rows.Count & bContinueQueryLoop)
                            {
                                // A mismatch means the next product's run has started.
                                if (lProductNumber == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["PN"]))
                                {
                                    // MONTH() gives 1 to 12, matching the "1:Unit" to "12:Unit"
                                    // columns and the 13-slot arrays whose slot 0 is unused.
                                    iNowReadMonth = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["MonthRead"]);
                                    dNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Number"]);
                                    dBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["BuyPrice"]);
                                    dBuyPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["BuyPercentVat"]);

                                    // Same per-line rounding as the Daily branch, so the monthly
                                    // totals are sums of rounded line amounts.
                                    dPriceBF = dNumber * dBuyPrice;
                                    dPriceBF = Convert.ToDecimal(dPriceBF.ToString(myClass.GetDecimalPlacesFormatString()));
                                    dPriceAF = dNumber * (dBuyPrice * ((Convert.ToDecimal(100) + dBuyPercentVat) / Convert.ToDecimal(100)));
                                    dPriceAF = Convert.ToDecimal(dPriceAF.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // Example: a March line with 5 units adds 5 to "3:Unit" of
                                    // this row.
                                    dtRow[iNowReadMonth.ToString() + ":Unit"] = dNumber + Convert.ToDecimal(dtRow[iNowReadMonth.ToString() + ":Unit"]);
                                    dTotalUnitPerRow = dTotalUnitPerRow + dNumber;
                                    // The month slot gathers units of every product for the total
                                    // row and the chart.
                                    dTotalUnitPerMonthArr[iNowReadMonth] = dTotalUnitPerMonthArr[iNowReadMonth] + dNumber;

                                    // The chosen VAT basis decides which rounded amount is added.
                                    if (cbPriceType.SelectedIndex == 0)
                                    {
                                        dtRow[iNowReadMonth.ToString() + ":Price"] = dPriceBF + Convert.ToDecimal(dtRow[iNowReadMonth.ToString() + ":Price"]);
                                        dTotalPricePerRow = dTotalPricePerRow + dPriceBF;
                                        dTotalPricePerMonthArr[iNowReadMonth] = dTotalPricePerMonthArr[iNowReadMonth] + dPriceBF;
                                    }
                                    else
                                    {
                                        dtRow[iNowReadMonth.ToString() + ":Price"] = dPriceAF + Convert.ToDecimal(dtRow[iNowReadMonth.ToString() + ":Price"]);
                                        dTotalPricePerRow = dTotalPricePerRow + dPriceAF;
                                        dTotalPricePerMonthArr[iNowReadMonth] = dTotalPricePerMonthArr[iNowReadMonth] + dPriceAF;
                                    }
                                    // Move to the next purchase line.
                                    j++;
                                }
                                else
                                {
                                    // Leaves j on the first line of the next product.
                                    bContinueQueryLoop = false;
                                }
                            }

                            // The row totals cover the whole year for this product.
                            dtRow["TotalUnit"] = dTotalUnitPerRow;
                            dtRow["TotalPrice"] = dTotalPricePerRow;
                            dTotalUnit = dTotalUnit + dTotalUnitPerRow;
                            dTotalPrice = dTotalPrice + dTotalPricePerRow;

                            // Added in PN order; the total row goes on top afterwards.
                            ReportDataSet.Tables["Monthly"].Rows.Add(dtRow);
                        }
                    }
                    // Hidden whether or not the merge ran.
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;

                    if (bRet == true)
                    {
                        // Show Total Per All Month (Add row at first)
                        dtRow = ReportDataSet.Tables["Monthly"].NewRow();
                        // ProductID 0 marks the total row here too.
                        dtRow["ProductID"] = 0;
                        dtRow["ProductName"] = " Total (รวมทั้งสิ้น)";
                        dtRow["TotalUnit"] = dTotalUnit;
                        dtRow["TotalPrice"] = dTotalPrice;

                        // Chart
                        ChartUnits.Titles.Clear();
                        // The title names only the year, as the month filter is not used.
                        ChartUnits.Titles.Add("Report Buy Units by Product Monthly [ " + iStartYear.ToString() + " ]");
                        ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนซื้อ (Buy Units)";

                        ChartPrice.Titles.Clear();
                        if (cbPriceType.SelectedIndex == 0)
                        {
                            ChartPrice.Titles.Add("Report Buy Price by Product Exclude VAT Monthly [ " + iStartYear.ToString() + " ]");
                        }
                        else
                        {
                            ChartPrice.Titles.Add("Report Buy Price by Product Include VAT Monthly [ " + iStartYear.ToString() + " ]");
                        }
                        ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาซื้อ (Buy Price)";

                        // Series names carry the grand totals with digit grouping.
                        strTemp = "Units (" + dTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        ChartUnits.Series.Add(strTemp);
                        strTemp = "Price (" + dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        ChartPrice.Series.Add(strTemp);

                        // Columns, one per month.
                        ChartUnits.Series[0].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                        ChartPrice.Series[0].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

                        // Value labels only when the show-number box is ticked.
                        if (cbShowNumber.Checked == true)
                        {
                            ChartUnits.Series[0].ShowLabelAsValue = true;
                            ChartUnits.Series[0].SmartLabels.Enabled = true;

                            ChartPrice.Series[0].ShowLabelAsValue = true;
                            ChartPrice.Series[0].SmartLabels.Enabled = true;
                        }

                        // Month sums go into the total row's cells and into the chart points.
                        for (i2 = 1; i2 <= 12; i2++)
                        {
                            dtRow[i2.ToString() + ":Unit"] = dTotalUnitPerMonthArr[i2];
                            dtRow[i2.ToString() + ":Price"] = dTotalPricePerMonthArr[i2];

                            // X labels are the month numbers 1 to 12.
                            ChartUnits.Series[0].Points.AddXY(i2.ToString(), Convert.ToDecimal(dTotalUnitPerMonthArr[i2].ToString(myClass.GetDecimalPlacesFormatString())));
                            ChartPrice.Series[0].Points.AddXY(i2.ToString(), Convert.ToDecimal(dTotalPricePerMonthArr[i2].ToString(myClass.GetDecimalPlacesFormatString())));
                        }

                        // Total row at position 0 with ProductID 0, as in the Daily branch.
                        ReportDataSet.Tables["Monthly"].Rows.InsertAt(dtRow, 0);

                        // Rescales the axes for the new month points.
                        ChartUnits.ChartAreas["Default"].ReCalc();
                        ChartPrice.ChartAreas["Default"].ReCalc();

                        // Builds the grid columns for iReportType 2 and binds the Monthly table.
                        InitGrid();
                        // The count covers the product rows plus the total row.
                        lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
                    }
                }
                else if (cbReportType.SelectedIndex == 2) // Yearly
                {
                    // Start of the range, taken from the year of the start picker.
                    iStartYear = dpStartYear.Value.Year;
                    // End of the range, taken from the end picker, which is visible only for
                    // Yearly.
                    iEndYear = dpEndYear.Value.Year;

                    // The end year must be strictly later than the start year. Equal years go to
                    // the error message below and leave the Yearly table untouched.
                    if (iEndYear > iStartYear)
                    {
                        // Copied into the fields because InitGrid and dtG01_FormattingRow loop from
                        // this.iStartYear to this.iEndYear to find the year columns.
                        this.iStartYear = iStartYear;
                        // From here on the fields describe the year columns that the rebuilt
                        // Yearly table will hold.
                        this.iEndYear = iEndYear;
                        // Year of the current purchase line, from YEAR(Buy.DateTime).
                        int iNowReadYear = 0;
                        // Scratch variable for the year columns added below.
                        DataColumn DailyDc = null;
                        // Indexed by year minus iStartYear, so slots 0 to (iEndYear - iStartYear)
                        // are used. Example: 2006 to 2008 gives 4 slots, with 0, 1 and 2 holding
                        // 2006, 2007 and 2008.
                        decimal[] dTotalUnitPerYearArr = new decimal[(iEndYear - iStartYear) + 2];
                        // Same size as the unit array and indexed the same way.
                        decimal[] dTotalPricePerYearArr = new decimal[(iEndYear - iStartYear) + 2];
                        
                        // Clears one slot per year in the range; the extra last slot is not read.
                        for (i = iStartYear; i <= iEndYear; i++)
                        {
                            dTotalUnitPerYearArr[i - iStartYear] = 0;
                            dTotalPricePerYearArr[i - iStartYear] = 0;
                        }
                        
                        // Set only after the year check, so a rejected range keeps the previous
                        // report type and table.
                        iReportType = 3;
                        // Re Create Yearly Table and Clear Yearly Report
                        if (ReportDataSet.Tables["Yearly"] != null)
                        {
                            // Rows are cleared first, so the removed columns carry no old values.
                            ReportDataSet.Tables["Yearly"].Rows.Clear();
                            // Removes every column from index 6 on, keeping the six fixed columns
                            // ProductID to TotalPrice. Going from the end keeps the remaining
                            // indexes valid while removing.
                            for (i = ReportDataSet.Tables["Yearly"].Columns.Count - 1; i >= 6; i--)
                            {
                                // Example: an old range of 2005 to 2006 leaves columns 6 to 9
                                // ("2005:Unit" to "2006:Price"), which are removed from the end.
                                ReportDataSet.Tables["Yearly"].Columns.Remove(ReportDataSet.Tables["Yearly"].Columns[i].ColumnName);
                            }
                            // Adds one Unit/Price pair per year, such as "2007:Unit" and
                            // "2007:Price".
                            for (i = iStartYear; i <= iEndYear; i++)
                            {
                                // New pairs follow the fixed columns in year order, matching the
                                // order InitGrid adds them.
                                DailyDc = new DataColumn();
                                DailyDc.DataType = System.Type.GetType("System.Decimal");
                                DailyDc.ColumnName = i.ToString() + ":Unit";
                                ReportDataSet.Tables["Yearly"].Columns.Add(DailyDc);

                                DailyDc = new DataColumn();
                                DailyDc.DataType = System.Type.GetType("System.Decimal");
                                DailyDc.ColumnName = i.ToString() + ":Price";
                                ReportDataSet.Tables["Yearly"].Columns.Add(DailyDc);
                            }
                        }
                        else
                        {
                            // Yearly Report
                            DataTable YearlyDt = new DataTable("Yearly");
                            // Created on the first Yearly search only; later searches reuse this
                            // table and rebuild its year columns.
                            ReportDataSet.Tables.Add(YearlyDt);

                            // The same six fixed columns in the same order as Daily and Monthly,
                            // which the index-6 removal above relies on.
                            DailyDc = new DataColumn();
                            DailyDc.DataType = System.Type.GetType("System.Int32");
                            DailyDc.ColumnName = "ProductID";
                            YearlyDt.Columns.Add(DailyDc);

                            DailyDc = new DataColumn();
                            DailyDc.DataType = System.Type.GetType("System.String");
                            DailyDc.ColumnName = "ProductName";
                            YearlyDt.Columns.Add(DailyDc);

                            DailyDc = new DataColumn();
                            DailyDc.DataType = System.Type.GetType("System.String");
                            DailyDc.ColumnName = "ProductColorName";
                            YearlyDt.Columns.Add(DailyDc);

                            DailyDc = new DataColumn();
                            DailyDc.DataType = System.Type.GetType("System.String");
                            DailyDc.ColumnName = "ProductSizeName";
                            YearlyDt.Columns.Add(DailyDc);

                            DailyDc = new DataColumn();
                            DailyDc.DataType = System.Type.GetType("System.Decimal");
                            DailyDc.ColumnName = "TotalUnit";
                            YearlyDt.Columns.Add(DailyDc);

                            DailyDc = new DataColumn();
                            DailyDc.DataType = System.Type.GetType("System.Decimal");
                            DailyDc.ColumnName = "TotalPrice";
                            YearlyDt.Columns.Add(DailyDc);

                            // Same year-pair naming as the rebuild branch, so both paths give the
                            // same schema.
                            for (i = iStartYear; i <= iEndYear; i++)
                            {
                                DailyDc = new DataColumn();
                                DailyDc.DataType = System.Type.GetType("System.Decimal");
                                DailyDc.ColumnName = i.ToString() + ":Unit";
                                YearlyDt.Columns.Add(DailyDc);

                                DailyDc = new DataColumn();
                                DailyDc.DataType = System.Type.GetType("System.Decimal");
                                DailyDc.ColumnName = i.ToString() + ":Price";
                                YearlyDt.Columns.Add(DailyDc);
                            }
                        }

                        // The label shows the year range of the data now in the grid.
                        if (cbPriceType.SelectedIndex == 0)
                        {
                            lbGridDetail.Text = "Report Buy by Product Exclude VAT (EV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
                        }
                        else
                        {
                            lbGridDetail.Text = "Report Buy by Product Include VAT (IV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
                        }
                        // Get All Product from all Start Year to End Year (Only set ProductID, ProductName)
                        m_cmd.CommandText = "SELECT DISTINCT BuyStock.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' "
                                        + "FROM BuyStock LEFT OUTER JOIN Product ON BuyStock.PN = Product.PN "
                                        + "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID "
                                        + "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                                        + "LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber "
                                        + "WHERE  YEAR(Buy.DateTime) >= " + iStartYear.ToString() + " AND YEAR(Buy.DateTime) <= " + iEndYear.ToString() + " AND Buy.Status IS NULL ";
                        // Same optional branch condition as the other report types.
                        if (lBranch > 0)
                        {
                            m_cmd.CommandText = m_cmd.CommandText + " AND Buy.BranchNumber = " + lBranch.ToString();
                        }
                        // As elsewhere, this name order is replaced by the PN sort before the
                        // merge.
                        m_cmd.CommandText = m_cmd.CommandText + " ORDER BY Name ASC ";
                        try
                        {
                            m_adapter = new SqlDataAdapter();
                            m_adapter.SelectCommand = m_cmd;
                            // Clears the previous product rows before this Fill.
                            ProductDataSet.Clear();
                            m_adapter.Fill(ProductDataSet, "Product");
                            m_adapter.Dispose();
                        }
                        catch (Exception Err)
                        {
                            bRet = false;
                            strErr = Err.Message;
                        }

                        // Get Buy Qty from all Start Date mnth Start Year to End Date (PN,ReadDate,Qty)
                        if (bRet == true)
                        {
                            // Year filter inclusive at both ends, matching the product query.
                            m_cmd.CommandText = "SELECT BuyStock.PN,Year(Buy.DateTime) AS 'YearRead',BuyStock.Number,BuyStock.BuyPrice,BuyStock.BuyPercentVat "
                                        + "FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber WHERE  YEAR(Buy.DateTime) >= " + iStartYear.ToString() + " AND YEAR(Buy.DateTime) <= " + iEndYear.ToString() + " AND Buy.Status IS NULL";
                            if (lBranch > 0)
                            {
                                m_cmd.CommandText = m_cmd.CommandText + " AND Buy.BranchNumber = " + lBranch.ToString();
                            }
                            // PN order again groups each product's lines for the merge.
                            m_cmd.CommandText = m_cmd.CommandText + " ORDER BY BuyStock.PN ASC ";
                            try
                            {
                                m_adapter = new SqlDataAdapter();
                                m_adapter.SelectCommand = m_cmd;
                                // Clears the previous purchase lines before this Fill.
                                TempDataSet.Clear();
                                m_adapter.Fill(TempDataSet, "Temp");
                                m_adapter.Dispose();
                            }
                            catch (Exception Err)
                            {
                                bRet = false;
                                strErr = Err.Message;
                            }
                        }

                        // The merge below runs only when both queries succeeded.
                        if (bRet == true)
                        {
                            // Calculate Buy Qty and Buy Value on Yearly
                            ProductArr = ProductDataSet.Tables["Product"].Select("", "PN ASC");

                            // One progress step per product.
                            pbPercent.Maximum = ProductArr.Length;
                            pbPercent.Minimum = 0;
                            pbPercent.Value = 0;
                            pbPercent.Visible = true;
                            // Restarts the Temp cursor for this search.
                            j = 0;
                            // Same two-list merge as the Daily and Monthly branches, with year
                            // columns.
                            for (i = 0; i < ProductArr.Length && j < TempDataSet.Tables["Temp"].Rows.Count; i++)
                            {
                                pbPercent.Value = i;

                                // PN is stored as ProductID for the formatting and the detail
                                // report.
                                lProductNumber = Convert.ToInt32(ProductArr[i]["PN"]);
                                strProductName = Convert.ToString(ProductArr[i]["Name"]).TrimEnd();
                                if (ProductArr[i].IsNull("ProductColorName") == false)
                                {
                                    strProductColorName = Convert.ToString(ProductArr[i]["ProductColorName"]).TrimEnd();
                                }
                                else
                                {
                                    strProductColorName = "";
                                }
                                if (ProductArr[i].IsNull("ProductSizeName") == false)
                                {
                                    strProductSizeName = Convert.ToString(ProductArr[i]["ProductSizeName"]).TrimEnd();
                                }
                                else
                                {
                                    strProductSizeName = "";
                                }

                                // New detached row with the rebuilt Yearly columns.
                                dtRow = ReportDataSet.Tables["Yearly"].NewRow();
                                dtRow["ProductID"] = lProductNumber;
                                dtRow["ProductName"] = strProductName;
                                dtRow["ProductColorName"] = strProductColorName;
                                dtRow["ProductSizeName"] = strProductSizeName;
                                // Zeroes every year column so dtG01_FormattingRow can convert each
                                // cell without meeting DBNull.
                                for (k = iStartYear; k <= iEndYear; k++)
                                {
                                    dtRow[k.ToString() + ":Unit"] = 0;
                                    dtRow[k.ToString() + ":Price"] = 0;
                                }

                                // Per-row sums restart for each product.
                                dTotalUnitPerRow = 0;
                                dTotalPricePerRow = 0;
                                bContinueQueryLoop = true;
                                // Reads lines while they belong to the current product.
                                while (j < TempDataSet.Tables["Temp"].Rows.Count & bContinueQueryLoop)
                                {
                                    // A different PN ends this product's run.
                                    if (lProductNumber == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["PN"]))
                                    {
                                        // The query filter keeps YEAR() within iStartYear to
                                        // iEndYear, so both the column name and the array index
                                        // (year minus iStartYear) exist.
                                        iNowReadYear = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["YearRead"]);
                                        dNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Number"]);
                                        dBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["BuyPrice"]);
                                        dBuyPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["BuyPercentVat"]);

                                        dPriceBF = dNumber * dBuyPrice;
                                        dPriceBF = Convert.ToDecimal(dPriceBF.ToString(myClass.GetDecimalPlacesFormatString()));
                                        dPriceAF = dNumber * (dBuyPrice * ((Convert.ToDecimal(100) + dBuyPercentVat) / Convert.ToDecimal(100)));
                                        dPriceAF = Convert.ToDecimal(dPriceAF.ToString(myClass.GetDecimalPlacesFormatString()));

                                        // Example: with a range of 2006 to 2008, a 2007 line adds
                                        // its units to "2007:Unit".
                                        dtRow[iNowReadYear.ToString() + ":Unit"] = dNumber + Convert.ToDecimal(dtRow[iNowReadYear.ToString() + ":Unit"]);
                                        dTotalUnitPerRow = dTotalUnitPerRow + dNumber;
                                        // The same 2007 line goes into slot 2007 - 2006 = 1.
                                        dTotalUnitPerYearArr[iNowReadYear - iStartYear] = dTotalUnitPerYearArr[iNowReadYear - iStartYear] + dNumber;

                                        // The chosen VAT basis decides which rounded amount is
                                        // summed.
                                        if (cbPriceType.SelectedIndex == 0)
                                        {
                                            dtRow[iNowReadYear.ToString() + ":Price"] = dPriceBF + Convert.ToDecimal(dtRow[iNowReadYear.ToString() + ":Price"]);
                                            dTotalPricePerRow = dTotalPricePerRow + dPriceBF;
                                            dTotalPricePerYearArr[iNowReadYear - iStartYear] = dTotalPricePerYearArr[iNowReadYear - iStartYear] + dPriceBF;
                                        }
                                        else
                                        {
                                            dtRow[iNowReadYear.ToString() + ":Price"] = dPriceAF + Convert.ToDecimal(dtRow[iNowReadYear.ToString() + ":Price"]);
                                            dTotalPricePerRow = dTotalPricePerRow + dPriceAF;
                                            dTotalPricePerYearArr[iNowReadYear - iStartYear] = dTotalPricePerYearArr[iNowReadYear - iStartYear] + dPriceAF;
                                        }
                                        // Move to the next purchase line.
                                        j++;
                                    }
                                    else
                                    {
                                        // Leaves j on the first line of the next product.
                                        bContinueQueryLoop = false;
                                    }
                                }

                                // Row totals cover every year in the range.
                                dtRow["TotalUnit"] = dTotalUnitPerRow;
                                dtRow["TotalPrice"] = dTotalPricePerRow;
                                dTotalUnit = dTotalUnit + dTotalUnitPerRow;
                                dTotalPrice = dTotalPrice + dTotalPricePerRow;

                                // Added in PN order; the total row is inserted at the top below.
                                ReportDataSet.Tables["Yearly"].Rows.Add(dtRow);
                            }
                        }
                        // Hidden even when a query failed.
                        pbPercent.Value = 0;
                        pbPercent.Visible = false;

                        if (bRet == true)
                        {
                            // Show Total Per All Year (Add row at first)
                            dtRow = ReportDataSet.Tables["Yearly"].NewRow();
                            // ProductID 0 marks the total row for formatting and double-click.
                            dtRow["ProductID"] = 0;
                            dtRow["ProductName"] = " Total (รวมทั้งสิ้น)";
                            dtRow["TotalUnit"] = dTotalUnit;
                            dtRow["TotalPrice"] = dTotalPrice;

                            // Chart
                            ChartUnits.Titles.Clear();
                            // The title names the year range.
                            ChartUnits.Titles.Add("Report Buy Units by Product Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                            ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนซื้อ (Buy Units)";

                            ChartPrice.Titles.Clear();
                            if (cbPriceType.SelectedIndex == 0)
                            {
                                ChartPrice.Titles.Add("Report Buy Price by Product Exclude VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                            }
                            else
                            {
                                ChartPrice.Titles.Add("Report Buy Price by Product Include VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                            }
                            ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาซื้อ (Buy Price)";

                            // Series names carry the grand totals with digit grouping.
                            strTemp = "Units (" + dTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            ChartUnits.Series.Add(strTemp);
                            strTemp = "Price (" + dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            ChartPrice.Series.Add(strTemp);

                            // Columns, one per year.
                            ChartUnits.Series[0].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                            ChartPrice.Series[0].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

                            // Value labels only when the show-number box is ticked.
                            if (cbShowNumber.Checked == true)
                            {
                                ChartUnits.Series[0].ShowLabelAsValue = true;
                                ChartUnits.Series[0].SmartLabels.Enabled = true;

                                ChartPrice.Series[0].ShowLabelAsValue = true;
                                ChartPrice.Series[0].SmartLabels.Enabled = true;
                            }

                            // Walks the same range as the table's columns, so every year cell of
                            // the total row is filled.
                            for (i2 = iStartYear; i2 <= iEndYear; i2++)
                            {
                                dtRow[i2.ToString() + ":Unit"] = dTotalUnitPerYearArr[i2 - iStartYear];
                                dtRow[i2.ToString() + ":Price"] = dTotalPricePerYearArr[i2 - iStartYear];

                                // X labels are the years as text.
                                ChartUnits.Series[0].Points.AddXY(i2.ToString(), Convert.ToDecimal(dTotalUnitPerYearArr[i2 - iStartYear].ToString(myClass.GetDecimalPlacesFormatString())));
                                ChartPrice.Series[0].Points.AddXY(i2.ToString(), Convert.ToDecimal(dTotalPricePerYearArr[i2 - iStartYear].ToString(myClass.GetDecimalPlacesFormatString())));
                            }

                            // Total row at position 0 with ProductID 0, as in the Daily branch.
                            ReportDataSet.Tables["Yearly"].Rows.InsertAt(dtRow, 0);

                            // Rescales the axes for the new year points.
                            ChartUnits.ChartAreas["Default"].ReCalc();
                            ChartPrice.ChartAreas["Default"].ReCalc();

                            // Reads this.iStartYear and this.iEndYear, which were set before the
                            // table was rebuilt.
                            InitGrid();
                            // The count covers the product rows plus the total row.
                            lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
                        }
                    }
                    else
                    {
                        // Reported through the common error message at the end of the method.
                        bRet = false;
                        // The message states that the end year must be greater than the start year
                        // for the report to run.
                        strErr = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
                    }
                }
            }

            // Reached after every branch, including the failed ones, because errors set bRet
            // instead of leaving the method.
            m_conn.Close();

            // Restores the cursor before any error message is shown.
            this.Cursor = Cursors.Default;

            // A failing step shows one message. Charts already cleared at the start stay empty.
            if (bRet == false)
            {
                // strErr holds the message of the step that set bRet to false.
                MessageBox.Show(strErr, "Error!"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns for the current iReportType and iViewType and binds the
        /// matching table. The total columns always show; the per-period columns show either units
        /// or prices, never both.
        /// </summary>
        private void InitGrid()
        {
            // Scratch caption for each new column; ChangeColumnCaption replaces the fixed ones
            // later.
            string strCaption = "";

            // Two cell styles: turquoise for TotalUnit and pink for TotalPrice, so the two totals
            // stand out from the period columns.
            GridEXFormatStyle styleReadType1 = new GridEXFormatStyle();
            GridEXFormatStyle styleReadType2 = new GridEXFormatStyle();

            styleReadType1.BackColor = Color.PaleTurquoise;
            styleReadType2.BackColor = Color.Pink;

            // Clear GridEX
            dtG01.DataSource = null;
            // Clearing the structure removes the previous columns, so switching the view or
            // rerunning a search does not add columns on top of old ones.
            dtG01.ClearStructure();

            GridEXTable tableSumSaleGrid = new GridEXTable();
			// A new root table holds the columns added below.
			dtG01.RootTable = tableSumSaleGrid;

            // Reused for each column; every column object is new.
            GridEXColumn GridEXColumnTemp = null;


            ////////////////////////////////////////////////////////////////////////
            // Add Column to Table
            ////
            GridEXColumnTemp = new GridEXColumn();
            // Caption, DataMember and Key are the same for the fixed columns, so cells can be
            // found by the table's column name.
            strCaption = "ProductID";
            GridEXColumnTemp.Caption = strCaption;
            GridEXColumnTemp.DataMember = strCaption;
            GridEXColumnTemp.Key = strCaption;
            // All columns are read-only; the grid is a report view only.
            GridEXColumnTemp.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns.Add(GridEXColumnTemp);

            GridEXColumnTemp = new GridEXColumn();
            strCaption = "ProductName";
            GridEXColumnTemp.Caption = strCaption;
            GridEXColumnTemp.DataMember = strCaption;
            GridEXColumnTemp.Key = strCaption;
            GridEXColumnTemp.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns.Add(GridEXColumnTemp);

            GridEXColumnTemp = new GridEXColumn();
            strCaption = "ProductColorName";
            GridEXColumnTemp.Caption = strCaption;
            GridEXColumnTemp.DataMember = strCaption;
            GridEXColumnTemp.Key = strCaption;
            GridEXColumnTemp.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns.Add(GridEXColumnTemp);

            GridEXColumnTemp = new GridEXColumn();
            strCaption = "ProductSizeName";
            GridEXColumnTemp.Caption = strCaption;
            GridEXColumnTemp.DataMember = strCaption;
            GridEXColumnTemp.Key = strCaption;
            GridEXColumnTemp.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns.Add(GridEXColumnTemp);

            GridEXColumnTemp = new GridEXColumn();
            strCaption = "TotalUnit";
            GridEXColumnTemp.Caption = strCaption;
            GridEXColumnTemp.DataMember = strCaption;
            GridEXColumnTemp.Key = strCaption;
            GridEXColumnTemp.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            GridEXColumnTemp.HeaderAlignment = TextAlignment.Center;
            GridEXColumnTemp.TextAlignment = TextAlignment.Center;
            // TotalUnit gets the turquoise style.
            GridEXColumnTemp.CellStyle = styleReadType1;
            dtG01.RootTable.Columns.Add(GridEXColumnTemp);

            GridEXColumnTemp = new GridEXColumn();
            strCaption = "TotalPrice";
            GridEXColumnTemp.Caption = strCaption;
            GridEXColumnTemp.DataMember = strCaption;
            GridEXColumnTemp.Key = strCaption;
            GridEXColumnTemp.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            GridEXColumnTemp.HeaderAlignment = TextAlignment.Center;
            GridEXColumnTemp.TextAlignment = TextAlignment.Center;
            // TotalPrice gets the pink style.
            GridEXColumnTemp.CellStyle = styleReadType2;
            dtG01.RootTable.Columns.Add(GridEXColumnTemp);

            // Grid column keys equal the DataTable column names. ChangeGridFormat and
            // dtG01_FormattingRow look columns and cells up by these keys.
            if (iReportType == 1)
            {
                // Daily adds 31 columns whatever the month length; unused days show 0.
                for (int i = 1; i <= 31; i++)
                {
                    // Units view binds each day column to its ":Unit" field.
                    if (iViewType == 1)
                    {
                        GridEXColumnTemp = new GridEXColumn();
                        strCaption = i.ToString();
                        GridEXColumnTemp.Caption = strCaption;
                        // The header shows only the day number, while the key keeps the ":Unit"
                        // suffix.
                        GridEXColumnTemp.DataMember = i.ToString() + ":Unit";
                        GridEXColumnTemp.Key = i.ToString() + ":Unit";
                        GridEXColumnTemp.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        GridEXColumnTemp.HeaderAlignment = TextAlignment.Center;
                        GridEXColumnTemp.TextAlignment = TextAlignment.Center;
                        dtG01.RootTable.Columns.Add(GridEXColumnTemp);
                    }
                    else if (iViewType == 2)
                    {
                        // Price view binds the same day captions to the ":Price" fields instead.
                        GridEXColumnTemp = new GridEXColumn();
                        strCaption = i.ToString();
                        GridEXColumnTemp.Caption = strCaption;
                        GridEXColumnTemp.DataMember = i.ToString() + ":Price";
                        GridEXColumnTemp.Key = i.ToString() + ":Price";
                        GridEXColumnTemp.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        GridEXColumnTemp.HeaderAlignment = TextAlignment.Center;
                        GridEXColumnTemp.TextAlignment = TextAlignment.Center;
                        dtG01.RootTable.Columns.Add(GridEXColumnTemp);
                    }
                }

                // Binding happens after the columns exist, so the grid uses these columns instead
                // of making its own.
                if (ReportDataSet.Tables["Daily"] != null)
                {
                    dtG01.SetDataBinding(ReportDataSet, "Daily");
                }
            }
            else if (iReportType == 2)
            {
                // Monthly adds 12 columns, captioned 1 to 12.
                for (int i = 1; i <= 12; i++)
                {
                    // Units view for months.
                    if (iViewType == 1)
                    {
                        GridEXColumnTemp = new GridEXColumn();
                        strCaption = i.ToString();
                        GridEXColumnTemp.Caption = strCaption;
                        GridEXColumnTemp.DataMember = i.ToString() + ":Unit";
                        GridEXColumnTemp.Key = i.ToString() + ":Unit";
                        GridEXColumnTemp.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        GridEXColumnTemp.HeaderAlignment = TextAlignment.Center;
                        GridEXColumnTemp.TextAlignment = TextAlignment.Center;
                        dtG01.RootTable.Columns.Add(GridEXColumnTemp);
                    }
                    else if (iViewType == 2)
                    {
                        // Price view for months.
                        GridEXColumnTemp = new GridEXColumn();
                        strCaption = i.ToString();
                        GridEXColumnTemp.Caption = strCaption;
                        GridEXColumnTemp.DataMember = i.ToString() + ":Price";
                        GridEXColumnTemp.Key = i.ToString() + ":Price";
                        GridEXColumnTemp.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        GridEXColumnTemp.HeaderAlignment = TextAlignment.Center;
                        GridEXColumnTemp.TextAlignment = TextAlignment.Center;
                        dtG01.RootTable.Columns.Add(GridEXColumnTemp);
                    }
                }

                // Binds the Monthly table by name within ReportDataSet.
                if (ReportDataSet.Tables["Monthly"] != null)
                {
                    dtG01.SetDataBinding(ReportDataSet, "Monthly");
                }
            }
            else if (iReportType == 3)
            {
                // Uses the year range stored by the last Yearly search.
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    // Units view for each year in the stored range.
                    if (iViewType == 1)
                    {
                        GridEXColumnTemp = new GridEXColumn();
                        strCaption = i.ToString();
                        GridEXColumnTemp.Caption = strCaption;
                        GridEXColumnTemp.DataMember = i.ToString() + ":Unit";
                        GridEXColumnTemp.Key = i.ToString() + ":Unit";
                        GridEXColumnTemp.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        GridEXColumnTemp.HeaderAlignment = TextAlignment.Center;
                        GridEXColumnTemp.TextAlignment = TextAlignment.Center;
                        dtG01.RootTable.Columns.Add(GridEXColumnTemp);
                    }
                    else if (iViewType == 2)
                    {
                        // Price view for each year in the stored range.
                        GridEXColumnTemp = new GridEXColumn();
                        strCaption = i.ToString();
                        GridEXColumnTemp.Caption = strCaption;
                        GridEXColumnTemp.DataMember = i.ToString() + ":Price";
                        GridEXColumnTemp.Key = i.ToString() + ":Price";
                        GridEXColumnTemp.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        GridEXColumnTemp.HeaderAlignment = TextAlignment.Center;
                        GridEXColumnTemp.TextAlignment = TextAlignment.Center;
                        dtG01.RootTable.Columns.Add(GridEXColumnTemp);
                    }
                }

                // The Yearly table exists once a Yearly search has passed the year check.
                if (ReportDataSet.Tables["Yearly"] != null)
                {
                    dtG01.SetDataBinding(ReportDataSet, "Yearly");
                }
            }
            ////
            ////////////////////////////////////////////////////////////////////////

            // Change Digit Grouping
            ChangeGridFormat();

            // Hide ProductColorName and ProductSizeName
            HideGridColumn();

            // Change Column Caption
            ChangeColumnCaption();

            // Sorting by ProductName
            GridEXSortKey gridSortKey = new GridEXSortKey(dtG01.Tables[0].Columns["ProductName"], Janus.Windows.GridEX.SortOrder.Ascending);
            // With this sort key the display order follows ProductName rather than table order, so
            // the total row's place depends on its name.
            dtG01.RootTable.SortKeys.Add(gridSortKey);

            // Auto size
            dtG01.AutoSizeColumns();
        }

        /// <summary>
        /// Sets each grid column's format from the DataType of its table column. Every grid
        /// column's DataMember must exist in the table for the current report type.
        /// </summary>
        private void ChangeGridFormat()
        {
            // Holds the DataType of the table column behind each grid column.
            Type myType = null;
            // Change Format
            foreach (GridEXColumn myColumn in dtG01.RootTable.Columns)
            {
                // The table is chosen by iReportType, so InitGrid must have set the matching
                // columns first.
                if (iReportType == 1)
                {
                    // Columns[DataMember] finds the table column by the same name InitGrid used.
                    myType = ReportDataSet.Tables["Daily"].Columns[myColumn.DataMember].DataType;
                }
                else if (iReportType == 2)
                {
                    myType = ReportDataSet.Tables["Monthly"].Columns[myColumn.DataMember].DataType;
                }
                else if (iReportType == 3)
                {
                    myType = ReportDataSet.Tables["Yearly"].Columns[myColumn.DataMember].DataType;
                }

                // Compares the column type with the integer types; in these tables only ProductID
                // is Int32.
                if (myType == System.Type.GetType("System.Int16") || myType == System.Type.GetType("System.Int32") || myType == System.Type.GetType("System.Int64"))
                {
                    // "N0" shows whole numbers with digit grouping and no decimals.
                    myColumn.FormatString = "N0";
                    // Comparing by value makes 10 sort after 9 rather than by the formatted text.
                    myColumn.CompareTarget = ColumnCompareTarget.Value;
                    myColumn.TextAlignment = TextAlignment.Center;
                }
                else if (myType == System.Type.GetType("System.Decimal"))
                {
                    // Totals and period values use the comma format from myClass, the same one
                    // used in the series names.
                    myColumn.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    myColumn.TextAlignment =TextAlignment.Center;
                }
                else if (myType == System.Type.GetType("System.DateTime"))
                {
                    // Long date format with the day, full month name and year.
                    myColumn.FormatString = "dd MMMM yyyy";
                    myColumn.TextAlignment = TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// Hides the colour and size columns when the product colour and size feature is off.
        /// </summary>
        private void HideGridColumn()
        {
            // The colour and size columns still exist and are bound; they are only hidden.
            if (myClass.bCanUseProductColorAndSize == false)
            {
                // ChangeColumnCaption still finds these columns by key, because hiding does not
                // remove them.
                dtG01.RootTable.Columns["ProductColorName"].Visible = false;
                dtG01.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        /// <summary>
        /// Runs after the columns exist, since it looks each one up by key. The price caption
        /// follows the current VAT choice.
        /// </summary>
        private void ChangeColumnCaption()
        {
            // Replaces the captions InitGrid set from the column names.
            dtG01.RootTable.Columns["ProductID"].Caption = "ID";
            dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า (Product Name)";
            // Captions for colour and size, set even when the columns are hidden.
            dtG01.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtG01.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtG01.RootTable.Columns["TotalUnit"].Caption = "Total Units";
            // Index 0 means Exclude VAT, the same mapping used in btSearch_Click.
            if (cbPriceType.SelectedIndex == 0)
            {
                dtG01.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
            }
            else
            {
                dtG01.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
            }
        }

        /// <summary>
        /// SelectedIndex 0 and 1 map to iViewType 1 (Units) and 2 (Price). Before the first search
        /// iReportType is 0 and there is no grid to rebuild.
        /// </summary>
        private void cbViewType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Example: picking Price (index 1) sets iViewType to 2, and InitGrid then binds the
            // ":Price" columns.
            this.iViewType = cbViewType.SelectedIndex + 1;

            // After any successful search iReportType is 1, 2 or 3, so switching views rebuilds
            // the grid from the table already filled.
            if (iReportType != 0)
            {
                InitGrid();
            }
        }

        /// <summary>
        /// Colours each row. Zero values use ColorZeroFore; non-zero values are red on the total
        /// row (ProductID 0) and black elsewhere. The loops cover only the period columns InitGrid
        /// made for the current view, because the other view's cells are not in the grid.
        /// </summary>
        private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Each value is read from the row being drawn, so the formatting follows the bound
            // data.
            long lProductID = 0;
            decimal dTotalUnit = 0;
            decimal dTotalPrice = 0;
            decimal dValue = 0;
            decimal dPrice = 0;

            // ProductID 0 marks the total row inserted by btSearch.
            lProductID = Convert.ToInt32(e.Row.Cells["ProductID"].Value);

            // Only the total row gets the red row style and the dimmed ID.
            if (lProductID == 0)
            {
                // Total row in red
                GridEXFormatStyle titleStyleRow = new GridEXFormatStyle();
                // A row style in red; the cell styles below then set the colour of each total and
                // period cell.
                titleStyleRow.ForeColor = Color.Red;
                e.Row.RowStyle = titleStyleRow;

                // Set Production ID Color White
                GridEXFormatStyle titleStyleID = new GridEXFormatStyle();
                titleStyleID.ForeColor = ColorZeroFore;
                // With ColorZeroFore the total row's ID of 0 is barely visible.
                e.Row.Cells["ProductID"].FormatStyle = titleStyleID;
            }

            // Set View Color [Total Sales Column]
            dTotalUnit = Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
            // A zero total is dimmed the same way as a zero period cell.
            if (dTotalUnit == 0)
            {
                GridEXFormatStyle titleStyleTotalUnit = new GridEXFormatStyle();
                titleStyleTotalUnit.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = titleStyleTotalUnit;
            }
            else
            {
                // A new style object per cell keeps each cell's colour separate.
                GridEXFormatStyle titleStyleTotalUnit = new GridEXFormatStyle();

                // Non-zero totals are red in the total row.
                if (lProductID == 0)
                {
                    titleStyleTotalUnit.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    // Non-zero totals are black in product rows.
                    titleStyleTotalUnit.ForeColor = Color.Black;
                }

                // The style is attached to this cell only.
                e.Row.Cells["TotalUnit"].FormatStyle = titleStyleTotalUnit;
            }

            // TotalPrice follows the same three-colour rule as TotalUnit.
            dTotalPrice = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
            // A zero price total is dimmed.
            if (dTotalPrice == 0)
            {
                GridEXFormatStyle titleStyleTotalValue = new GridEXFormatStyle();
                titleStyleTotalValue.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = titleStyleTotalValue;
            }
            else
            {
                GridEXFormatStyle titleStyleTotalValue = new GridEXFormatStyle();

                if (lProductID == 0)
                {
                    titleStyleTotalValue.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    titleStyleTotalValue.ForeColor = Color.Black;
                }
                
                e.Row.Cells["TotalPrice"].FormatStyle = titleStyleTotalValue;
            }

            // The period loops below match the column sets InitGrid made for the current report
            // type.
            if (iReportType == 1)
            {
                // Days 1 to 31, matching the Daily columns.
                for (int i = 1; i <= 31; i++)
                {
                    // Only the Unit cells exist in the grid in Units view.
                    if (iViewType == 1)
                    {
                        GridEXFormatStyle titleStyle = new GridEXFormatStyle();

                        // Convert.ToDecimal throws on DBNull, so each cell read here must hold a
                        // number; btSearch_Click fills every period cell of product and total
                        // rows.
                        dValue = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);

                        // Example: in the total row a day with 0 units is dimmed, while a day with
                        // 3 units is red.
                        if (dValue == Convert.ToDecimal(0))
                        {
                            titleStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            // Non-zero values are red in the total row and black in product rows.
                            if (lProductID == 0)
                            {
                                titleStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                titleStyle.ForeColor = Color.Black;
                            }
                        }
                        // The style is attached to the day's Unit cell.
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = titleStyle;
                    }
                    else if (iViewType == 2)
                    {
                        // Price view colours the day's Price cells with the same rule.
                        GridEXFormatStyle titleStyle = new GridEXFormatStyle();

                        // Reads the day's price on the VAT basis of the last search.
                        dPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);

                        if (dPrice == Convert.ToDecimal(0))
                        {
                            titleStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                titleStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                titleStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = titleStyle;
                    }
                }
            }
            else if (iReportType == 2)
            {
                // Months 1 to 12, matching the Monthly columns.
                for (int i = 1; i <= 12; i++)
                {
                    // Units view for months.
                    if (iViewType == 1)
                    {
                        GridEXFormatStyle titleStyle = new GridEXFormatStyle();

                        // Reads the month's units; product rows hold 0 for months without
                        // purchases.
                        dValue = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);

                        if (dValue == Convert.ToDecimal(0))
                        {
                            titleStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                titleStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                titleStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = titleStyle;
                    }
                    else if ( iViewType == 2)
                    {
                        // Price view for months.
                        GridEXFormatStyle titleStyle = new GridEXFormatStyle();

                        dPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);

                        if (dPrice == Convert.ToDecimal(0))
                        {
                            titleStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                titleStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                titleStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = titleStyle;
                    }
                }
            }
            else if (iReportType == 3)
            {
                // Years from the stored range, matching the Yearly columns.
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    // Units view for years.
                    if (iViewType == 1)
                    {
                        GridEXFormatStyle titleStyle = new GridEXFormatStyle();

                        // Reads the year's units; the zeroing in btSearch_Click keeps these cells
                        // non-null.
                        dValue = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);

                        if (dValue == Convert.ToDecimal(0))
                        {
                            titleStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                titleStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                titleStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = titleStyle;
                    }
                    else if (iViewType == 2)
                    {
                        GridEXFormatStyle titleStyle = new GridEXFormatStyle();

                        // Reads the year's price on the VAT basis of the last search.
                        dPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);

                        if (dPrice == Convert.ToDecimal(0))
                        {
                            titleStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0)
                            {
                                titleStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                titleStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = titleStyle;
                    }
                }
            }
        }

        /// <summary>
        /// The Close button closes the form; Escape does the same through ProcessCmdKey.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            // Close raises the usual closing events, and Dispose then releases the container's
            // components.
            this.Close ();
        }

        /// <summary>
        /// Copies the current grid selection as text; the menu item is disabled when the user lacks
        /// the copy permission.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            // The grid's clip text passes through the hidden tbCopy on its way to the clipboard.
            tbCopy.Text = this.dtG01.GetClipString();
            // Selects all of the copied text so that Copy takes the whole clip string.
            tbCopy.SelectAll();
            // TextBox.Copy places the selected text on the clipboard.
            tbCopy.Copy();
        }

        /// <summary>
        /// Selects every row by position, including the total row.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            // Clearing first stops a row from being added twice when some rows are already
            // selected.
            dtG01.SelectedItems.Clear();
            // Row positions run from 0 to RowCount - 1 in display order.
            for (int i = 0; i < dtG01.RowCount; i++)
            {
                // Adds rows by their display position, so the sort order does not matter.
                dtG01.SelectedItems.Add(i);
            }
        }

        /// <summary>
        /// Opens the single-product report only for a double-click in column 0 or 1 on a product
        /// row. The total row has ProductID 0 and is skipped.
        /// </summary>
        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Col is the current column's position: 0 and 1 are ProductID and ProductName in the
            // order InitGrid adds the columns.
            if (dtG01.Col == 0 || dtG01.Col == 1)
            {
                long lProductID = 0;
                string strProductName = "";
                string strProductColorName = "";
                string strProductSizeName = "";

                // The total row gives 0 here, which the check further down uses to skip it.
                lProductID = Convert.ToInt32(e.Row.Cells["ProductID"].Value);
                // The name is trimmed again before it is shown in the detail form.
                strProductName = Convert.ToString(e.Row.Cells["ProductName"].Value).TrimEnd();

                // Cells hold empty strings from btSearch_Click, but a DBNull is still checked
                // before converting.
                if (e.Row.Cells["ProductColorName"].Value != DBNull.Value)
                {
                    strProductColorName = Convert.ToString(e.Row.Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }

                if (e.Row.Cells["ProductSizeName"].Value != DBNull.Value)
                {
                    strProductSizeName = Convert.ToString(e.Row.Cells["ProductSizeName"].Value).TrimEnd();
                }
                else
                {
                    strProductSizeName = "";
                }

                // Example: "Shirt" with colour "Red" and size "L" becomes "Shirt [Red] [L]". Empty
                // parts are left out.
                if (myClass.bCanUseProductColorAndSize == true)
                {
                    // Colour and size are added to the name only when the colour and size feature
                    // is on, which is also when their columns are visible.
                    if (strProductColorName != "")
                    {
                        strProductName = strProductName + " [" + strProductColorName + "]";
                    }

                    if (strProductSizeName != "")
                    {
                        strProductName = strProductName + " [" + strProductSizeName + "]";
                    }
                }

                // Only product rows have a positive ID; the total row is skipped.
                if (lProductID > 0)
                {
                    // A new detail form is created for each double-click.
                    fReportBuyProductBySingleProduct FRB = new fReportBuyProductBySingleProduct();
                    // The detail form gets the same myClass, which carries the connection string
                    // and format settings.
                    FRB.myClass = myClass;
                    FRB.lLoginONumber = lLoginONumber;
                    // iMode is set to 1 before the product fields are passed.
                    FRB.iMode = 1;
                    FRB.lProductNumber = lProductID;
                    // The product label is set directly on the detail form's control before it is
                    // shown.
                    FRB.lbProductName.Text = strProductName;
                    // Passes the filters stored by the last search rather than the current control
                    // values, so the detail report matches what the grid shows.
                    FRB.iReportTypeIn = iReportType;
                    FRB.lBranchNumber = lBranchNumber;
                    FRB.iPriceType = iPriceType;
                    FRB.iMonth = iMonth;
                    FRB.dtStartYear = dtStartYear;
                    FRB.dtEndYear = dtEndYear;
                    // Modal; this form waits until the detail report closes.
                    FRB.ShowDialog();
                }
            }
        }
	}
}
