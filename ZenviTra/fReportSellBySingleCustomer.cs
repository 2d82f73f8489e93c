/*
 * Shows one customer's sales broken down by product and by officer, as grids and as unit, price
 * and profit charts. On load it reads three permission flags from myClass, sets defaults on the
 * controls, fills the branch list from the Branch table and builds empty product and officer
 * tables with one column triple per day or per month. In mode 1 the caller presets the report
 * type, branch, price type, month, year range and customer name through public fields, and the
 * load handler copies them into the controls and starts the search at once. The Enter key walks
 * focus through the filter controls and skips those hidden for the chosen report type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using Excel = Microsoft.Office.Interop.Excel;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public partial class fReportSellBySingleCustomer : System.Windows.Forms.Form
	{
        /// <summary>
        /// Passed on to the customer picker dialog opened by btCustomer_Click.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Set only when the customer picker returns OK, so it stays 0 until a customer is chosen
        /// there.
        /// </summary>
        public long lCustomerNumber = 0;
        public string strCustomerName = "";
        /// <summary>
        /// 0 is the interactive mode, where the branch list preselects the logged-in branch. 1
        /// means a caller has filled the preset fields below, and the report runs as soon as the
        /// form loads.
        /// </summary>
        public int iMode=0;

        /// <summary>
        /// Must be assigned before the form is shown, because the load handler and GetAllBranch use
        /// it for permissions, the connection string and the branch number.
        /// </summary>
        public MyClass myClass;

        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        public Color ColorTotalRowFore = Color.Red;

        /// <summary>
        /// InitReportDataSet gives each of these two sets a "Daily" and a "Monthly" table with the
        /// same per-period column naming.
        /// </summary>
        public DataSet ProductDataSet = new DataSet();
        public DataSet OfficerDataSet = new DataSet();
        public DataSet TempDataSet = new DataSet();

        private int iReportType = 0;
        private int iProductViewType = 0;
        private int iOfficerViewType = 0;
        /// <summary>
        /// One-based preset for mode 1. The load handler selects cbReportType index iReportTypeIn -
        /// 1, so 1 gives daily, 2 monthly and 3 the year range.
        /// </summary>
        public int iReportTypeIn = 0;

        /// <summary>
        /// One-based month for mode 1, mapped to cbMonth index iMonth - 1. A value of 0 gives index
        /// -1, which clears the selection.
        /// </summary>
        public int iMonth = 0;
        /// <summary>
        /// Branch preset for mode 1. 0 selects the all-branches entry, and any other value selects
        /// the branch with that number if it is in the Branch table.
        /// </summary>
        public long lBranchNumber = 0;
        /// <summary>
        /// Used directly as the cbPriceType index, unlike iMonth and iReportTypeIn, so it is
        /// zero-based.
        /// </summary>
        public int iPriceType = 0;
        private int iStartYear = 0;
        private int iEndYear = 0;
        /// <summary>
        /// Mode 1 presets for the two year pickers. Both default to the moment the form object is
        /// created.
        /// </summary>
        public DateTime dtStartYear=DateTime.Now;
        public DateTime dtEndYear = DateTime.Now;

        /// <summary>
        /// Filled from myClass in the load handler, so every permission is off until then.
        /// </summary>
        private Boolean m_bCanViewProfit = false;
        private Boolean m_bCanCopyGridDataToClipboard = false;
        private Boolean m_bCanViewOtherBranchReport = false;

        private System.Windows.Forms.ComboBox cbOfficerViewType;
        private System.Windows.Forms.Label lbGridDetailOfficer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage GridPageProduct;
        private System.Windows.Forms.ComboBox cbProductViewType;
        private System.Windows.Forms.Label lbGridDetailProduct;
        public System.Windows.Forms.Label lbNumberItemsProduct;
        public Janus.Windows.GridEX.GridEX dtGProduct;
        private System.Windows.Forms.Button btCustomer;
        private System.Windows.Forms.TabPage GridPageOfficer;
        public System.Windows.Forms.Label lbNumberItemsOfficer;
        public Janus.Windows.GridEX.GridEX dtGOfficer;
        private System.Windows.Forms.Label lbStartYear;
        private System.Windows.Forms.ComboBox cbMonth;
        private System.Windows.Forms.Label lbMonth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbBranchName;
        public System.Windows.Forms.Label lbCustomerName;
        private System.Windows.Forms.CheckBox cbEnableChartToolbarProfit;
        private System.Windows.Forms.ComboBox cbPriceType;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage GraphUnitsPage;
		private System.Windows.Forms.CheckBox cbEnableChartToolbar;
		private System.Windows.Forms.Label label4;
		private Dundas.Charting.WinControl.Chart ChartUnits;
		private System.Windows.Forms.TabPage GraphPricePage;
		private System.Windows.Forms.CheckBox cbEnableChartToolbarPrice;
		private System.Windows.Forms.Label label3;
		private Dundas.Charting.WinControl.Chart ChartPrice;
		private System.Windows.Forms.TabPage GraphProfitPage;
		private System.Windows.Forms.Label label6;
		private Dundas.Charting.WinControl.Chart ChartProfit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dpStartYear;
        public System.Windows.Forms.ProgressBar pbPercent;
        private System.Windows.Forms.CheckBox cbShowNumber;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.DateTimePicker dpEndYear;
        private System.Windows.Forms.Label lbEndYear;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        private System.ComponentModel.IContainer components = null;

        public fReportSellBySingleCustomer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void fReportSellBySingleCustomer_Load(object sender, System.EventArgs e)
        {
            Boolean Flag = true;
            string strErr = "";

            if (Flag)
            {
                // The permission lookups come first because the rest of the handler uses them to
                // hide or disable controls before any defaults are selected.
                m_bCanViewProfit = myClass.GetAccessLevelAllow("CanViewProfit");
                m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
                m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");

                // Without the copy right, the context-menu Copy entry is disabled, but the grids
                // still show.
                if (!m_bCanCopyGridDataToClipboard)
                {
                    this.ctCopy.Enabled = false;
                }

                // Users who may not view other branches cannot change the branch that GetAllBranch
                // selects.
                if (!m_bCanViewOtherBranchReport)
                {
                    this.cbBranchName.Enabled = false;
                }
            }

            if (m_bCanViewProfit)
            {
                ChartProfit.Visible = true;
            }
            else
            {
                ChartProfit.Visible = false;
                // The third entry of each view-type list is dropped when profit is hidden. This
                // must happen before SelectedIndex is set below, and each list needs at least
                // three items or RemoveAt throws ArgumentOutOfRangeException.
                cbProductViewType.Items.RemoveAt(2);
                cbOfficerViewType.Items.RemoveAt(2);
            }

            if (Flag) 
            {

                // The defaults are the daily report, price type index 1, the current month (Month
                // 1..12 maps to index 0..11) and today in both year pickers.
                cbReportType.SelectedIndex = 0;
                cbPriceType.SelectedIndex = 1;
                cbMonth.SelectedIndex = DateTime.Now.Month - 1;

                cbProductViewType.SelectedIndex = 0;
                cbOfficerViewType.SelectedIndex = 0;

                dpStartYear.Value = DateTime.Now;
                dpEndYear.Value = DateTime.Now;

                // The branch list is filled after these defaults and before the data tables are
                // built. Which branch it selects depends on iMode and lBranchNumber.
                GetAllBranch();

                // Runs once per form instance. A second call would add another table named "Daily"
                // to each DataSet and throw.
                InitReportDataSet();

                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

                // Mode 1 overwrites the defaults just set with the caller's presets. For example,
                // iReportTypeIn 3 and iMonth 7 give report type index 2 and month index 6. Index 2
                // is the year range, so the month is hidden and both year pickers show.
                if (iMode == 1)
                {
                    cbReportType.SelectedIndex = iReportTypeIn - 1;
                    cbPriceType.SelectedIndex = iPriceType;
                    cbMonth.SelectedIndex = iMonth - 1;
                    dpStartYear.Value = dtStartYear;
                    dpEndYear.Value = dtEndYear;

                    // In mode 1 the customer name is read back from the label, so the caller must
                    // set lbCustomerName before showing the form.
                    strCustomerName = lbCustomerName.Text;

                    // Runs the same search as the search button, passing on the load event's
                    // sender and arguments.
                    btSearch_Click(sender, e);
                }
            }
            else
            {
                MessageBox.Show(strErr, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Escape closes the form from any focused control, and returning true stops further
        /// handling of the key. The test reads the raw key code in WParam rather than keyData, so
        /// modifier keys held with Escape do not change the outcome.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Fills cbBranchName with an all-branches entry at index 0, then one "number - name" entry
        /// per Branch row in ascending branch number. It picks the selected entry while reading.
        /// </summary>
        private void GetAllBranch()
        {
            // i is the next insertion index, so the entry just inserted for a row is at index i
            // when the selection checks run.
            int i = 0;

            SqlConnection thisConnection =
                new SqlConnection(myClass.ConnectionString);

            SqlCommand nCommand = thisConnection.CreateCommand();

            thisConnection.Open();

            nCommand.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";

            SqlDataReader nReader = nCommand.ExecuteReader();

            // The all-branches entry takes index 0, so branch rows start at index 1.
            cbBranchName.Items.Insert(i, "ทุกสาขา");
            i++;

            while (nReader.Read())
            {
                // A row with branch number 5 appears as "5 - " followed by its name without
                // trailing spaces.
                cbBranchName.Items.Insert(i, nReader.GetInt32(0).ToString() + " - " + nReader.GetString(1).TrimEnd());

                // Suppose the rows are branches 1 and 5 and lBranchNumber is 5 in mode 1. The
                // entries become all, "1 - …" and "5 - …", and index 2 is selected. Mode 0 matches
                // myClass.BranchNumber the same way. If no row matches, the selection is left as
                // it was.
                if (iMode == 0)
                {
                    if (nReader.GetInt32(0) == myClass.BranchNumber)
                    {
                        cbBranchName.SelectedIndex = i;
                    }
                }
                else
                {
                    // The all-branches entry is reselected once per row here. With an empty Branch
                    // table nothing is selected, even when lBranchNumber is 0.
                    if (lBranchNumber == 0)
                    {
                        cbBranchName.SelectedIndex = 0;
                    }
                    else
                    {
                        if (nReader.GetInt32(0) == lBranchNumber)
                        {
                            cbBranchName.SelectedIndex = i;
                        }
                    }
                }

                i++;
            }

            nReader.Close();

            thisConnection.Close();
        }

        /// <summary>
        /// Opens the customer picker modally in its mode 1, sharing this form's login number and
        /// myClass. Only an OK result changes the chosen customer, and focus returns to the report
        /// type either way.
        /// </summary>
        private void btCustomer_Click(object sender, System.EventArgs e)
        {
            fCustomer newForm = new fCustomer();
            newForm.iMode = 1;
            newForm.WindowState = FormWindowState.Normal;
            newForm.lLoginONumber = lLoginONumber;
            newForm.myClass = myClass;
            if (newForm.ShowDialog() == DialogResult.OK)
            {
                // The customer number goes through Convert.ToInt32, so it must fit a 32-bit
                // integer. The result widens into the long field.
                lCustomerNumber = Convert.ToInt32(newForm.sCustomerNumber);
                lbCustomerName.Text = newForm.sName;
                strCustomerName = newForm.sName;
            }

            cbReportType.Focus();
        }

        /// <summary>
        /// Enter (character code 13) moves focus along a chain: report type, branch, price type,
        /// month, start year, end year, then back to report type. Each step skips a control that
        /// the current report type hides.
        /// </summary>
        private void cbReportType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbBranchName.Focus();
            }
        }

        private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbPriceType.Focus();
            }
        }

        private void cbPriceType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The month box is hidden for the monthly and year-range reports, so Enter goes
                // straight to the start year.
                if(cbMonth.Visible)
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
            if (e.KeyChar == 13)
            {
                // cbReportType_SelectedIndexChanged shows dpStartYear for each of its three report
                // types, so once a type is selected, this goes to the start year.
                if (dpStartYear.Visible)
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
            if (e.KeyChar == 13)
            {
                // The end-year picker shows only for the year-range report. In the daily and
                // monthly reports, Enter on the start year wraps back to the report type.
                if (dpEndYear.Visible)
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
            if (e.KeyChar == 13)
            {
                cbReportType.Focus();
            }
        }

        /// <summary>
        /// Enter on the show-number box also returns to the start of the chain.
        /// </summary>
        private void cbShowNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbReportType.Focus();
            }
        }

        /// <summary>
        /// Switches which period inputs are visible, and the Enter-key handlers test this
        /// visibility to choose the next control. Index 0 shows month and year, index 1 only the
        /// year, and index 2 a start year and an end year.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // 0=แบบรายวัน
            // 1=แบบเป็นเดือน
            // 2=แบบเป็นปี
            if (cbReportType.SelectedIndex == 0)
            {
                lbMonth.Visible = true;
                cbMonth.Visible = true;

                // The ampersand makes Y the label's access key, so Alt+Y moves focus to the next
                // control in tab order after the label.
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

                // In the year-range report the same picker becomes the start of the range, so only
                // its label text changes.
                lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
                lbStartYear.Visible = true;
                dpStartYear.Visible = true;

                lbEndYear.Visible = true;
                dpEndYear.Visible = true;
            }
        }

        /// <summary>
        /// If a year picker has focus, moves focus to btSearch and back, so the picker goes through
        /// losing focus as it would if the user tabbed away, then regains it. Nothing happens when
        /// neither picker has focus.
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
        /// Turns the units chart's interactive toolbar on or off to match the check box. The price
        /// and profit handlers below do the same for their charts.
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
        /// The load handler may hide the profit chart, but this still toggles its toolbar.
        /// </summary>
        private void cbEnableChartToolbarProfit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbEnableChartToolbarProfit.Checked)
            {
                ChartProfit.UI.Toolbar.Enabled = true;
            }
            else
            {
                ChartProfit.UI.Toolbar.Enabled = false;
            }
        }

        /// <summary>
        /// สร้างตารางเก็บข้อมูล
        /// </summary>
        private void InitReportDataSet()
        {
            // Builds four empty tables: product daily (100 columns), product monthly (43), officer
            // daily (98) and officer monthly (41). Each starts with identity and name columns,
            // then TotalUnit, TotalPrice and TotalProfit. After those comes a Unit, Price and
            // Profit column for each day 1 to 31 or each month 1 to 12, named like "5:Unit".
            DataTable TableDaily;
            DataTable TableMonthly;
            DataColumn MyDataColumn;

            // สินค้า
            TableDaily = new DataTable("Daily");
            ProductDataSet.Tables.Add(TableDaily);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "ProductID";
            TableDaily.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ProductName";
            TableDaily.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ProductColorName";
            TableDaily.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ProductSizeName";
            TableDaily.Columns.Add(MyDataColumn);

            // ยอดรวมของแต่ละสินค้าทั้งหมดตลอดเดือน
            MyDataColumn = new DataColumn();
            // In the product tables the totals sit at indexes 4 to 6, right after the ID and three
            // text columns, and the per-period columns start at index 7.
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "TotalUnit";
            TableDaily.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "TotalPrice";
            TableDaily.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "TotalProfit";
            TableDaily.Columns.Add(MyDataColumn);

            // Day columns are created for all 31 days whatever the month's length, so a shorter
            // month leaves trailing columns that stay DBNull unless filled. Day d's Unit column is
            // at index 7 + 3 × (d − 1): day 5 gives 19, with Price at 20 and Profit at 21.
            for (int i = 1; i <= 31; i++)
            {
                MyDataColumn = new DataColumn();
                MyDataColumn.DataType = System.Type.GetType("System.Decimal");
                MyDataColumn.ColumnName = i.ToString() + ":Unit";
                TableDaily.Columns.Add(MyDataColumn);

                MyDataColumn = new DataColumn();
                MyDataColumn.DataType = System.Type.GetType("System.Decimal");
                MyDataColumn.ColumnName = i.ToString() + ":Price";
                TableDaily.Columns.Add(MyDataColumn);

                MyDataColumn = new DataColumn();
                MyDataColumn.DataType = System.Type.GetType("System.Decimal");
                MyDataColumn.ColumnName = i.ToString() + ":Profit";
                TableDaily.Columns.Add(MyDataColumn);
            }

            // รายเดือน
            TableMonthly = new DataTable("Monthly");
            ProductDataSet.Tables.Add(TableMonthly);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "ProductID";
            TableMonthly.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ProductName";
            TableMonthly.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ProductColorName";
            TableMonthly.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "ProductSizeName";
            TableMonthly.Columns.Add(MyDataColumn);

            // ยอดรวมของแต่ละสินค้าทั้งหมดตลอดปี (ตั้งแต่ถึงปถึงปี)
            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "TotalUnit";
            TableMonthly.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "TotalPrice";
            TableMonthly.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "TotalProfit";
            TableMonthly.Columns.Add(MyDataColumn);

            // Month m follows the same pattern from index 7, so December's Unit, Price and Profit
            // are at 40, 41 and 42, the last columns of the table.
            for (int i = 1; i <= 12; i++)
            {
                MyDataColumn = new DataColumn();
                MyDataColumn.DataType = System.Type.GetType("System.Decimal");
                MyDataColumn.ColumnName = i.ToString() + ":Unit";
                TableMonthly.Columns.Add(MyDataColumn);

                MyDataColumn = new DataColumn();
                MyDataColumn.DataType = System.Type.GetType("System.Decimal");
                MyDataColumn.ColumnName = i.ToString() + ":Price";
                TableMonthly.Columns.Add(MyDataColumn);

                MyDataColumn = new DataColumn();
                MyDataColumn.DataType = System.Type.GetType("System.Decimal");
                MyDataColumn.ColumnName = i.ToString() + ":Profit";
                TableMonthly.Columns.Add(MyDataColumn);
            }

            // พนักงาน
            TableDaily = new DataTable("Daily");
            // The officer tables reuse the names "Daily" and "Monthly", which is allowed because
            // they belong to OfficerDataSet and not ProductDataSet.
            OfficerDataSet.Tables.Add(TableDaily);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "OfficerID";
            TableDaily.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "OfficerName";
            TableDaily.Columns.Add(MyDataColumn);

            // Only the ID and name come before these totals, so they sit at indexes 2 to 4. Every
            // per-period index is two lower than in the product tables.
            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "TotalUnit";
            TableDaily.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "TotalPrice";
            TableDaily.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "TotalProfit";
            TableDaily.Columns.Add(MyDataColumn);

            // Here day d's Unit column is at 5 + 3 × (d − 1). Day 31 gives 95, which makes its
            // Profit column at 97 the last of the 98 columns.
            for (int i = 1; i <= 31; i++)
            {
                MyDataColumn = new DataColumn();
                MyDataColumn.DataType = System.Type.GetType("System.Decimal");
                MyDataColumn.ColumnName = i.ToString() + ":Unit";
                TableDaily.Columns.Add(MyDataColumn);

                MyDataColumn = new DataColumn();
                MyDataColumn.DataType = System.Type.GetType("System.Decimal");
                MyDataColumn.ColumnName = i.ToString() + ":Price";
                TableDaily.Columns.Add(MyDataColumn);

                MyDataColumn = new DataColumn();
                MyDataColumn.DataType = System.Type.GetType("System.Decimal");
                MyDataColumn.ColumnName = i.ToString() + ":Profit";
                TableDaily.Columns.Add(MyDataColumn);
            }

            // รายเดือน
            TableMonthly = new DataTable("Monthly");
            OfficerDataSet.Tables.Add(TableMonthly);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Int32");
            MyDataColumn.ColumnName = "OfficerID";
            TableMonthly.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.String");
            MyDataColumn.ColumnName = "OfficerName";
            TableMonthly.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "TotalUnit";
            TableMonthly.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "TotalPrice";
            TableMonthly.Columns.Add(MyDataColumn);

            MyDataColumn = new DataColumn();
            MyDataColumn.DataType = System.Type.GetType("System.Decimal");
            MyDataColumn.ColumnName = "TotalProfit";
            TableMonthly.Columns.Add(MyDataColumn);

            // Month 12's Unit, Price and Profit land at 38, 39 and 40, the final columns of this
            // 41-column table.
            for (int i = 1; i <= 12; i++)
            {
                MyDataColumn = new DataColumn();
                MyDataColumn.DataType = System.Type.GetType("System.Decimal");
                MyDataColumn.ColumnName = i.ToString() + ":Unit";
                TableMonthly.Columns.Add(MyDataColumn);

                MyDataColumn = new DataColumn();
                MyDataColumn.DataType = System.Type.GetType("System.Decimal");
                MyDataColumn.ColumnName = i.ToString() + ":Price";
                TableMonthly.Columns.Add(MyDataColumn);

                MyDataColumn = new DataColumn();
                MyDataColumn.DataType = System.Type.GetType("System.Decimal");
                MyDataColumn.ColumnName = i.ToString() + ":Profit";
                TableMonthly.Columns.Add(MyDataColumn);
            }
        }	
    }
}
