/*
 * Builds a report of one customer's service sales, totalled by day of a month, month of a year, or
 * year over a range. The caller sets myClass, and in mode 1 the preset fields, before Load reads
 * rights, fills defaults and the branch list, and creates the Daily and Monthly tables.
 * btSearch_Click runs a name query and a sales query for each grid, merges each sorted pair into
 * ServiceDataSet or OfficerDataSet, adds a total row and draws the service charts. InitGridService
 * and InitGridOfficer rebuild columns for iReportType and the view type, and the FormattingRow
 * handlers colour each row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fReportSellServiceBySingleCustomer : Form
    {
        #region Public Variable

            /// <summary>
            /// myClass must be set before the form loads, because Load reads access rights and the
            /// connection string from it.
            /// </summary>
            public MyClass myClass;
            /// <summary>
            /// This value is passed on to the customer picker.
            /// </summary>
            public Int64 lLoginONumber = 0;
            /// <summary>
            /// 0 means no customer is chosen, and the search refuses to run.
            /// </summary>
            public Int64 lCustomerNumber = 0;
            /// <summary>
            /// This name goes into the grid and chart titles.
            /// </summary>
            public String strCustomerName = "";
            /// <summary>
            /// This is the light grey used for cells whose value is 0.
            /// </summary>
            public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
            /// <summary>
            /// Non-zero cells of the total row take this colour in both FormattingRow handlers. The
            /// total row's RowStyle is set to Color.Red separately in each handler, so it does not
            /// follow this field.
            /// </summary>
            public Color ColorTotalRowFore = Color.Red;
            /// <summary>
            /// Besides the Daily, Monthly and Yearly report tables, this set also holds the
            /// "Service" name list from the last search.
            /// </summary>
            public DataSet ServiceDataSet = new DataSet();
            /// <summary>
            /// Besides the report tables, this set also holds the "Officer" name list from the last
            /// search.
            /// </summary>
            public DataSet OfficerDataSet = new DataSet();
            /// <summary>
            /// This holds the raw sale rows of the most recent sales query.
            /// </summary>
            public DataSet TempDataSet = new DataSet();

        #endregion

        #region Local Variable

            /// <summary>
            /// Mode 1 means the caller preset the public fields below and the report runs on load;
            /// mode 0 uses the defaults.
            /// </summary>
            public Int32 iMode = 0;
            /// <summary>
            /// This is 1 for daily, 2 for monthly and 3 for yearly, and is used only in mode 1.
            /// </summary>
            public Int32 iReportTypeIn = 0;
            /// <summary>
            /// This is a month from 1 to 12, used only in mode 1.
            /// </summary>
            public Int32 iMonth = 0;
            /// <summary>
            /// In mode 1 this branch is preselected, and 0 selects all branches. The search works
            /// from its own local copy.
            /// </summary>
            public Int64 lBranchNumber = 0;
            /// <summary>
            /// This is a cbPriceType index: 0 excludes VAT, 1 includes it.
            /// </summary>
            public Int32 iPriceType = 0;
            /// <summary>
            /// Only the year parts of these two dates are used.
            /// </summary>
            public DateTime dtStartYear = DateTime.Now;
            /// <summary>
            /// This is copied into dpEndYear only in mode 1, and only its year is read. A yearly
            /// preset must give a later year than dtStartYear, otherwise the search ends with the
            /// end-year error and no yearly query runs.
            /// </summary>
            public DateTime dtEndYear = DateTime.Now;
            /// <summary>
            /// This stays 0 until the first search, and the view-type handlers check it before
            /// building a grid.
            /// </summary>
            private Int32 iReportType = 0;
            /// <summary>
            /// These are the combo index plus one: 1 means units, 2 means price, and 0 means
            /// nothing is chosen yet.
            /// </summary>
            private Int32 iServiceViewType = 0;
            /// <summary>
            /// This is coded like iServiceViewType but driven by cbOfficerViewType, so the
            /// salesperson grid can show units while the service grid shows prices. InitGridOfficer
            /// and dtGOfficer_FormattingRow both read it, and both must see the same value, or the
            /// handler looks up cells of columns the grid does not have.
            /// </summary>
            private Int32 iOfficerViewType = 0;
            /// <summary>
            /// These are set by the yearly search and read by the grid builders and row formatting.
            /// </summary>
            private Int32 iStartYear = 0;
            /// <summary>
            /// btSearch_Click declares locals with these same two names, and only its
            /// this.-qualified assignments in the yearly branch reach the fields. They keep the
            /// last yearly range across later daily or monthly searches, and are read only while
            /// iReportType is 3.
            /// </summary>
            private Int32 iEndYear = 0;
            /// <summary>
            /// This is read once in Load through myClass. It only decides whether the ctCopy menu
            /// item is enabled; ctCopy_Click does not test it again, so anything that re-enables
            /// the item also re-enables copying.
            /// </summary>
            private bool m_bCanCopyGridDataToClipboard = false;
            /// <summary>
            /// This is read once in Load. When it is false the branch combo is disabled, so the
            /// search uses the entry GetAllBranch preselected, or the login branch from myClass
            /// when GetAllBranch selected nothing.
            /// </summary>
            private bool m_bCanViewOtherBranchReport = false;

        #endregion

        /// <summary>
        /// The constructor only builds the designer controls. myClass, and in mode 1 the preset
        /// fields, must be assigned between construction and showing the form, because Load reads
        /// them and a null myClass makes Load throw on its first access-right lookup.
        /// </summary>
        public fReportSellServiceBySingleCustomer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order in Load matters. The combos get their defaults first, then GetAllBranch and
        /// InitReportDataSet prepare the branch list and the Daily and Monthly tables, and only
        /// then can mode 1 overwrite the defaults and call the search, which reads those combos and
        /// tables. Setting the combos also raises their change handlers, which adjust visible
        /// controls and view types as a side effect.
        /// </summary>
        private void fReportSellServiceBySingleCustomer_Load(object sender, EventArgs e)
        {

            bool bStatus = true;
            string strMessage = "";

            // Access rights are read once, when the form loads.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            // Both rights are fetched by name and cached in the two fields for the life of the
            // form, so a change to the user's rights takes effect only when the form is opened
            // again.
            m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");

            // Without this right the copy menu item stays disabled, but select-all still works.
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }

            // Without this right the branch list stays on its preselected entry.
            if (!m_bCanViewOtherBranchReport)
            {
                // A disabled combo still takes the entry GetAllBranch selects later in Load, and
                // the search reads that entry, so disabling here fixes the branch without hiding
                // it.
                cbBranchName.Enabled = false;
            }

            if (bStatus)
            {
                // The defaults are a daily report including VAT, the current month and year, and
                // the units view in both grids. Setting SelectedIndex raises the change handlers,
                // which show the daily controls and set both view types to 1.
                cbReportType.SelectedIndex = 0;
                // cbPriceType index 1 is the include-VAT choice. The search and both caption
                // methods test only for index 0, so every other index is priced, titled and
                // captioned as including VAT.
                cbPriceType.SelectedIndex = 1;
                // cbMonth lists 1 to 12 in order, so month N sits at index N - 1.
                cbMonth.SelectedIndex = DateTime.Now.Month - 1;
                // Once the change handler turns this into view type 1, iReportType is still 0, so
                // that handler skips building a grid and no grid exists until the first search.
                cbServiceViewType.SelectedIndex = 0;
                cbOfficerViewType.SelectedIndex = 0;
                // Only the year of each picker is ever read, so the time of day stored here has no
                // effect. Both pickers start on the current year, which makes a yearly search stop
                // with the end-year error until the end year is moved forward.
                dpStartYear.Value = System.DateTime.Now;
                dpEndYear.Value = System.DateTime.Now;

                // GetAllBranch must run after iMode and lBranchNumber are set, because it uses
                // them to pick the branch to select.
                GetAllBranch();
                // InitReportDataSet must run only once per form, because adding a second table
                // with the same name to a DataSet throws.
                InitReportDataSet();

                WindowState = FormWindowState.Maximized;

                // The caller has filled the public fields and lbCustomerName. It must also set
                // lCustomerNumber, otherwise the search stops with the pick-customer message.
                if (iMode == 1)
                {
                    // iReportTypeIn counts from 1, while the combo index counts from 0.
                    cbReportType.SelectedIndex = iReportTypeIn - 1;
                    // iPriceType goes into the combo as an index, so it must be 0 or 1, while
                    // iReportTypeIn and iMonth are 1-based and lowered by one. A ComboBox throws
                    // when SelectedIndex is set beyond its items, and iMonth left at 0 gives index
                    // -1, which only clears the month selection and leaves the daily search
                    // without a month.
                    cbPriceType.SelectedIndex = iPriceType;
                    cbMonth.SelectedIndex = iMonth - 1;
                    dpStartYear.Value = dtStartYear;
                    dpEndYear.Value = dtEndYear;
                    // The caller writes the name into lbCustomerName, so it is copied from there
                    // for the titles.
                    strCustomerName = lbCustomerName.Text;
                    // The search is called directly with Load's own arguments, and btSearch_Click
                    // never reads sender or e. It runs after WindowState is maximized, so the
                    // grids are built in the full-size window.
                    btSearch_Click(sender, e);
                }
            }
            else
            {
                MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.Close();
            }
        }

        /// <summary>
        /// Key messages pass through here before the focused control sees them. The test reads the
        /// virtual-key code from msg.WParam instead of keyData, so modifier keys held with Esc do
        /// not change the outcome.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Returning true marks the key as handled, so Esc closes the form from any control.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)//若Esc被click到
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        
        /// <summary>
        /// This fills the branch list with an all-branches entry at index 0, followed by one
        /// "number - name" entry per branch in number order, and selects one entry.
        /// </summary>
        private void GetAllBranch()
        {
            // i is both the insert position and, after each step, the index the next entry will
            // get. The all-branches entry takes 0, so the first branch read lands at 1 and the Nth
            // branch read lands at N.
            int i = 0;

            // GetAllBranch opens and closes its own connection from myClass.ConnectionString;
            // btSearch_Click opens a separate one for each search.
            SqlConnection cnnGetAllBranch = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmdGetAllBranch = cnnGetAllBranch.CreateCommand();

            cnnGetAllBranch.Open();
            // GetInt32 and GetString require BranchNumber to be a 32-bit integer column and
            // BranchName a non-null string; a DBNull name makes GetString throw.
            cmdGetAllBranch.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader drGetAllBranch = cmdGetAllBranch.ExecuteReader();

            // Entry 0 stands for all branches; btSearch_Click treats index 0 as no branch filter.
            cbBranchName.Items.Insert(i, "ทุกสาขา");
            i = i + 1;

            // Each branch row adds one entry, and the selection is decided inside the same pass,
            // so the number compared is always the one just inserted at index i.
            while (drGetAllBranch.Read())
            {
                // btSearch_Click reads the number back from the text before the first space, so
                // this format must be kept.
                cbBranchName.Items.Insert(i, drGetAllBranch.GetInt32(0).ToString() + " - " + drGetAllBranch.GetString(1).TrimEnd());

                // Mode 0 selects the login branch. Mode 1 selects the caller's branch, or entry 0
                // when lBranchNumber is 0. If no branch matches, no entry is selected.
                if (iMode == 0 )
                {
                    if (drGetAllBranch.GetInt32(0) == myClass.BranchNumber)
                    {
                        // In mode 0 this picks the login branch even though the combo may be
                        // disabled, so without the branch right the search stays on the user's own
                        // branch.
                        cbBranchName.SelectedIndex = i;
                    }
                 }
                else
                {
                    if (lBranchNumber == 0)
                    {
                        // This assignment repeats on every row, and only the final state matters.
                        // When the Branch table is empty the loop body never runs, nothing is
                        // selected, and the search later falls back to myClass.BranchNumber.
                        cbBranchName.SelectedIndex = 0;
                    }
                    else if (drGetAllBranch.GetInt32(0) == lBranchNumber)
                    {
                        // A mode 1 branch number that no row matches leaves the selection empty as
                        // well, which the search also treats as the login branch.
                        cbBranchName.SelectedIndex = i;
                    }
                    
                }

                i = i + 1;
            }
            drGetAllBranch.Close();
            cnnGetAllBranch.Close();
        }

        /// <summary>
        /// This opens the customer list as a picker in mode 1. A choice only counts when the dialog
        /// returns OK.
        /// </summary>
        private void btCustomer_Click(object sender, EventArgs e)
        {
            // The picker receives this form's myClass and login number and is asked for mode 1.
            // Only its sCustomerNumber and sName are read back, and only after it returns OK.
            fCustomer frmCustomer = new fCustomer();
            frmCustomer.iMode = 1;
            // The picker opens in a normal window even though this form is maximized.
            frmCustomer.WindowState = FormWindowState.Normal;
            frmCustomer.lLoginONumber = lLoginONumber;
            frmCustomer.myClass = myClass;

            if (frmCustomer.ShowDialog() == DialogResult.OK)
            {
                // sCustomerNumber is a string converted to Int32, so it must hold a number in that
                // range.
                lCustomerNumber = Convert.ToInt32(frmCustomer.sCustomerNumber);
                // lbCustomerName and strCustomerName are updated together here. Mode 1 callers
                // fill only the label, which Load copies into strCustomerName, so the two hold the
                // same name either way.
                lbCustomerName.Text = frmCustomer.sName;
                strCustomerName = frmCustomer.sName;
            }

            // Focus moves on whether or not a customer was picked.
            cbReportType.Focus();
        }

        /// <summary>
        /// Enter moves through the filters in turn: report type, branch, price type, month (daily
        /// only), year, end year (yearly only), service name, then back to report type.
        /// </summary>
        private void cbReportType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbBranchName.Focus();
            }
        }

        private void cbBranchName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbPriceType.Focus();
            }
        }

        private void cbPriceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // The month box is visible only for the daily report.
                if (cbMonth.Visible)
                {
                    cbMonth.Focus();
                }
                else
                {
                    // For monthly and yearly reports the month box is hidden, so Enter skips
                    // straight to the start year.
                    dpStartYear.Focus();
                }
            }
        }

        /// <summary>
        /// From the month box, Enter goes on to the start year whenever that picker is visible.
        /// </summary>
        private void cbMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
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

        private void dpStartYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // The end year is visible only for the yearly report; otherwise Enter wraps back
                // to report type.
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

        private void dpEndYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // dpEndYear is visible only for the yearly report, so the Enter chain reaches the
                // service filter only from there. In daily and monthly layouts dpStartYear sends
                // focus back to report type, and the filter must be reached another way.
                tbServiceName.Focus();
            }
        }

        private void tbServiceName_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry lets typing replace the old filter.
            tbServiceName.SelectAll();
        }

        private void tbServiceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbReportType.Focus();
            }
        }

        /// <summary>
        /// cbShowNumber only sends focus back to report type. Its checked state is read once while
        /// the chart series are created, so toggling it has no effect on the charts until the next
        /// search.
        /// </summary>
        private void cbShowNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbReportType.Focus();
            }
        }

        /// <summary>
        /// Each search runs in a fixed order: customer check, chart series clear, branch choice,
        /// then one report branch picked by cbReportType. Every branch fills the service grid first
        /// (name query, sales query, merge, total row, charts) and then the salesperson grid the
        /// same way without charts. Failures are caught and recorded in bStatus and strMessage
        /// instead of being thrown, and everything after the first failure is skipped.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            Int32 iChecker;
            // cnnReport and cmdReport serve every query of the search. The command's text is
            // replaced before each query, while its one parameter stays attached throughout.
            SqlConnection cnnReport = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmdReport = cnnReport.CreateCommand();
            SqlDataAdapter cmdTemp;
            // foundRows holds whichever sorted name list is being merged, and it is reassigned
            // before each of the two merges in a branch.
            DataRow[] foundRows = null;

            // strBranchNumber receives the digits cut from the front of the selected branch
            // entry's text.
            string strBranchNumber = "";
            Int64 lBranchNumber = 0;
            Boolean bStatus = true;
            // strSeriesUnitsName and strSeriesPriceName are the generated chart series names; they
            // are also used to look each series up after it is added.
            String strMessage = "", strServiceName = "", strSeriesUnitsName = "", strSeriesPriceName = "";
            // iDayNoPrint is the period key read from the current sale row: a day from 1 to 31, a
            // month from 1 to 12, or a four-digit year, depending on the report. It names the cell
            // pair and, after any offset, the array slot.
            Int32 iInt = 0, iInt2 = 0, iGetMonth = 0, iGetYear = 0, iStartYear = 0, iEndYear = 0, iDayNoPrint = 0;
            // For each sale line, dec is the unit count, deci the rounded amount without VAT and
            // dec2 the rounded amount with VAT. deciPrice and deciIncludeVat hold the line price
            // and the sale's VAT percent.
            Decimal dec = 0, deci = 0, dec2 = 0, deciPrice = 0 , deciIncludeVat = 0;
            // drServiceRows is reused for every row built in this method, service and officer rows
            // alike.
            DataRow drServiceRows = null;
            // decTotalUnit and decTotalPrice sum one grid row. decTotalUnit2 and decTotalPrice2,
            // declared below, sum all rows for the total row and the series names.
            Decimal decTotalUnit = 0, decTotalPrice = 0;
            // iCheckTemp is the single cursor into the Temp table for one merge. It only moves
            // forward, and it is reset to 0 before each merge.
            int iCheckTemp = 0;
            // This becomes false when the row under the cursor belongs to another key, which ends
            // the inner loop without consuming that row.
            Boolean bWhileLoopIsAlright = true;
            Decimal decTotalUnit2 = 0, decTotalPrice2 = 0;
            // lSource holds the salesperson number of the current officer row; it is filled
            // through Convert.ToInt32 even though it is an Int64.
            Int64 lSource=0;
            // strOfficerName is the trimmed display name of the current salesperson.
            string strOfficerName = "";
            // deciZeroVat holds Sell.VatType and picks the price formula. deciTotalNoneVat holds
            // the sale's discount amount, deciPercentDiscount that amount as a percent of Money,
            // and deciTotalAfterDiscount holds Sell.TotalPrice.
            Decimal deciZeroVat = 0, deciTotalAfterDiscount = 0, deciTotalNoneVat = 0, deciPercentDiscount =0;
            // deciPriceBeforeDiscountVat holds Sell.Money, and deciTotalPriceBeforeDiscountVat
            // ends each line as the discounted unit price with VAT.
            Decimal deciPriceBeforeDiscountVat = 0, deciTotalPriceBeforeDiscountVat = 0;
            // deciPriceBeforeDiscountNoneVat holds Sell.PriceBV, which is used only for the
            // VatType 0 discount.
            Decimal deciPriceBeforeDiscountNoneVat = 0;

            // The cursor goes back to the default near the end of the method, before any error
            // message is shown.
            Cursor = Cursors.WaitCursor;
            // This trims the service filter and commits any year still being typed, before
            // anything below reads them.
            MakeTrueValue();
            // The parameter is added once and shared by every query below. It is only referenced
            // when the filter text is not empty.
            cmdReport.Parameters.AddWithValue("@ServiceName", "%" + tbServiceName.Text + "%");
            // A single connection serves every query of this search.
            cnnReport.Open();

            #region Checker
                // bStatus gates each step below. The first failure sets it to false along with a
                // message, the later steps are skipped, and the message is shown at the end.
                if (bStatus)
                {
                    // A customer number of 0 means no customer has been picked yet.
                    if (lCustomerNumber == 0)
                    {
                        bStatus = false;
                        strMessage = "กรุณาเลือก Customer ก่อนกดปุ่ม Search !";
                        // Focus moves to the customer button at once, but the message itself is
                        // shown only after the connection is closed at the end of the method.
                        btCustomer.Focus();
                    }

                }
            #endregion

            #region Char Clear
                if (bStatus)
                {
                    try
                    {
                        // The old series are removed because the new ones are added under names
                        // that include the totals.
                        ChartUnits.Series.Clear();
                        ChartPrice.Series.Clear();
                    }
                    catch (Exception error)
                    {
                        bStatus = false;
                        // Clearing the chart series is the only thing that can fail in this step,
                        // and the exception's message is what the user sees.
                        strMessage = error.Message;
                    }
                }
            #endregion

            #region ค้นหาเงือนไข รหัสสาขา 
                if (bStatus)
                {
                    // This local lBranchNumber hides the field of the same name; the field is only
                    // used to preselect an entry in GetAllBranch.
                    lBranchNumber = 0;
                    // Index 0 is the all-branches entry that GetAllBranch inserts first.
                    if (cbBranchName.SelectedIndex < 0)
                    {
                        // A negative index happens when GetAllBranch matched no branch, for
                        // example a login branch missing from the Branch table, and the login
                        // branch number from myClass is used then. Index 0 leaves lBranchNumber at
                        // 0, which adds no branch condition to the queries.
                        lBranchNumber = myClass.BranchNumber;
                    }
                    else if (cbBranchName.SelectedIndex != 0)
                    {

                        // The branch number is the text before the first space of a "number -
                        // name" entry; for example "12 - Main" gives "12". The loop ends early by
                        // moving iChecker to the end.
                        for (iChecker = 0; iChecker < cbBranchName.Text.Length; iChecker++)
                        {
                            if (cbBranchName.Text[iChecker] == ' ')
                            {
                                strBranchNumber = cbBranchName.Text.Remove(iChecker, (cbBranchName.Text.Length - iChecker));
                                iChecker = cbBranchName.Text.Length;
                            }
                        }

                        // Entries from GetAllBranch always have a space after the number, so
                        // strBranchNumber is set before this conversion. The number came from
                        // GetInt32, so it fits Int32. Example: "7 - North" gives 7.
                        lBranchNumber = Convert.ToInt32(strBranchNumber);

                    }
               #endregion
                    #region Report Type = > Daily รายวัน

                    if (cbReportType.SelectedIndex == 0)
                    {
                        // Slots 1 to 31 hold the day of the month from DAY(Sell.DateTime). Slot 0
                        // is never used, which is why the arrays are 32 long.
                        Decimal[] deciGraphTotalUnitDay = new Decimal[32];
                        Decimal[] deciGraphTotalPriceDay = new Decimal[32];

                        // 1 means daily, 2 monthly and 3 yearly. The grid builders and both
                        // FormattingRow handlers branch on this field, so it must be set before
                        // InitGridService is called.
                        iReportType = 1;
                        // Rows.Clear keeps the columns that InitReportDataSet made; only the old
                        // rows go.
                        ServiceDataSet.Tables["Daily"].Rows.Clear();
                        // cbMonth lists 1 to 12, so its text is the month number itself.
                        iGetMonth = Convert.ToInt32(cbMonth.Text);
                        // Only the year part of the picker value is used.
                        iGetYear = dpStartYear.Value.Year;


                        // The labels are written before any query runs, so a failed query still
                        // leaves the new titles above grids that show older or empty data.
                        if (cbPriceType.SelectedIndex == 0)
                        {
                            lbGridDetailService.Text = "Report Sell Service by Service by Single Customer [ " + strCustomerName + " ]"
                                                 + " Exclude VAT (EV) Daily [ " + iGetMonth.ToString() + " / " + iGetYear.ToString() + " ]";

                            lbGridDetailOfficer.Text = "Report Sell Service by Sale by Single Customer [ " + strCustomerName + " ]"
                                                  + " Exclude VAT (EV) Daily [ " + iGetMonth.ToString() + " / " + iGetYear.ToString() + " ]";
                        }
                        else
                        {
                            lbGridDetailService.Text = "Report Sell Service by Service by Single Customer [ " + strCustomerName + " ]"
                                                 + " Include VAT (IV) Daily [ " + iGetMonth.ToString() + " / " + iGetYear.ToString() + " ]";

                            lbGridDetailOfficer.Text = "Report Sell Service by Sale by Single Customer [ " + strCustomerName + " ]"
                                                  + " Include VAT (IV) Daily [ " + iGetMonth.ToString() + " / " + iGetYear.ToString() + " ]";
                        }

                        // The grand totals and per-day arrays start the service report at 0. The
                        // same variables are zeroed again before the salesperson report reuses
                        // them further down.
                        decTotalUnit2 = 0;
                        decTotalPrice2 = 0;
                        for (iInt = 1; iInt <= 31; iInt++)
                        {
                            deciGraphTotalUnitDay[iInt] = 0;
                            deciGraphTotalPriceDay[iInt] = 0;
                        }

                        #region ดึงชื่อบริการ

                        // The query takes distinct, right-trimmed service names for the month,
                        // customer and filters. Only SellD lines of Type 2 on sales whose Status
                        // is null are counted. Because the WHERE clause tests Sell columns, detail
                        // lines with no matching Sell row drop out even though the join is outer.
                        cmdReport.CommandText = " SELECT DISTINCT RTRIM(SellD.LineText) AS 'ServiceName'"
                                              + " FROM SellD LEFT OUTER JOIN Sell"
                                              + " ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber"
                                              + " WHERE "
                                              + " SellD.Type = 2"
                                              + " AND MONTH(Sell.DateTime) = " + iGetMonth.ToString()
                                              + " AND YEAR(Sell.DateTime) = " + iGetYear.ToString()
                                              + " AND Sell.Status IS NULL "
                                              + " AND Sell.CustomerNumber = " + lCustomerNumber.ToString();
                        // The filter is added only when text was entered. @ServiceName holds
                        // "%text%", so it matches the text anywhere in LineText.
                        if (tbServiceName.Text != "")
                        {
                            cmdReport.CommandText += " AND SellD.LineText LIKE @ServiceName";
                        }

                        // A branch number of 0 means all branches, and no branch condition is
                        // added.
                        if (lBranchNumber > 0)
                        {
                            cmdReport.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                        }

                        // Ordering by the alias sorts the trimmed names. The sales query below
                        // uses the same alias and order, so both lists give one name's rows
                        // together and in the same sequence.
                        cmdReport.CommandText += " ORDER BY ServiceName ASC ";

                        try
                        {
                            cmdTemp = new SqlDataAdapter();
                            // The adapter runs the shared command on the connection that is
                            // already open.
                            cmdTemp.SelectCommand = cmdReport;
                            // DataSet.Clear empties every table in ServiceDataSet, including
                            // Daily, Monthly and Yearly. The report rows are rebuilt further down.
                            ServiceDataSet.Clear();
                            // The first Fill creates the "Service" table from the result columns;
                            // later searches refill the same table.
                            cmdTemp.Fill(ServiceDataSet, "Service");
                            cmdTemp.Dispose();
                        }
                        catch (Exception error)
                        {
                            // A database error here, such as a missing table or column, is kept as
                            // the message and makes every later step in this search skip.
                            bStatus = false;
                            strMessage = error.Message;
                        }
                        #endregion

                        if (bStatus)
                        {
                            #region ดึงยอดขาย

                            // This query returns the raw sale lines with every field the price
                            // calculation needs. Its WHERE clause must match the name query above,
                            // so that every listed name has rows. Its ORDER BY must also match, or
                            // the merge below breaks.
                            cmdReport.CommandText = " SELECT RTRIM(SellD.LineText) AS 'ServiceName',DAY(Sell.DateTime) AS 'DayRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType"
                                                  + " FROM SellD LEFT OUTER JOIN Sell"
                                                  + " ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber"
                                                  + " WHERE "
                                                  +"  SellD.Type = 2"
                                                  + " AND MONTH(Sell.DateTime) = " + iGetMonth.ToString()
                                                  + " AND YEAR(Sell.DateTime) = " + iGetYear.ToString()
                                                  + " AND Sell.Status IS NULL "
                                                  + " AND Sell.CustomerNumber = " + lCustomerNumber.ToString();
                            if (tbServiceName.Text != "")
                            {
                                cmdReport.CommandText += " AND SellD.LineText LIKE @ServiceName";
                            }
                            if (lBranchNumber > 0)
                            {
                                cmdReport.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                            }
                            cmdReport.CommandText += " ORDER BY ServiceName ASC ";


                            try
                            {
                                cmdTemp = new SqlDataAdapter();
                                cmdTemp.SelectCommand = cmdReport;
                                // TempDataSet is reused by every sales query in this method.
                                // Clearing it keeps rows from an earlier query out of this merge.
                                TempDataSet.Clear();
                                // The first Fill creates the Temp table with this query's columns.
                                // Later fills with other columns add them to the same table, and
                                // since DataSet.Clear keeps columns, columns from earlier queries
                                // stay DBNull in new rows and are never read.
                                cmdTemp.Fill(TempDataSet, "Temp");
                                cmdTemp.Dispose();
                            }
                            catch (Exception error)
                            {
                                // A failure here leaves the Service list filled but skips the
                                // merge, the total row and the charts.
                                bStatus = false;
                                strMessage = error.Message;
                            }

                            #endregion
                        }

                        // When either list is empty the merge loop does not run, so only the
                        // all-zero total row is built and the charts get 31 zero points.
                        if (bStatus)
                        {
                            // This sort must put names in the same order as the SQL ORDER BY on
                            // the sale rows. If the two orders disagree, the cursor stops at a
                            // name the current service does not expect, and the rows after it are
                            // not matched.
                            foundRows = ServiceDataSet.Tables["Service"].Select("", "ServiceName ASC");

                            // Value runs from 0 to Length - 1 below, so it never exceeds Maximum.
                            pbPercent.Maximum = foundRows.Length;
                            pbPercent.Minimum = 0;
                            pbPercent.Value = 0;
                            pbPercent.Visible = true;

                            iCheckTemp = 0;

                            // This is a single-pass merge. The name list and the sale rows are
                            // both ordered by service name, so one cursor (iCheckTemp) walks the
                            // sale rows once. Each outer step takes the run of sale rows carrying
                            // the current name. The loop also ends once every sale row has been
                            // used, so any names left after that point get no grid row.
                            for (iInt = 0; iInt < (foundRows.Length) && iCheckTemp < TempDataSet.Tables["Temp"].Rows.Count; iInt++)
                            {

                                pbPercent.Value = iInt;

                                // RTRIM already trimmed the name in SQL; TrimEnd here matches the
                                // TrimEnd applied to each sale row below. A NULL name reaches this
                                // line as DBNull, and Convert.ToString turns it into an empty
                                // string, just as it does for sale rows with a NULL name.
                                strServiceName = Convert.ToString(foundRows[iInt]["ServiceName"]).TrimEnd();

                                // NewRow gives a detached row with the Daily columns; it is added
                                // to the table only after its sale rows are summed.
                                drServiceRows = ServiceDataSet.Tables["Daily"].NewRow();
                                drServiceRows["ServiceName"] = strServiceName;

                                // Every day cell starts at 0 for two reasons. The accumulation
                                // below adds to the value already in the cell. And
                                // dtGService_FormattingRow reads each cell with Convert.ToDecimal,
                                // which throws on DBNull.
                                for (iInt2 = 1; iInt2 <= 31; iInt2++)
                                {
                                    drServiceRows[iInt2.ToString() + ":Unit"] = 0;
                                    drServiceRows[iInt2.ToString() + ":Price"] = 0;

                                }

                                decTotalUnit = 0;
                                decTotalPrice = 0;
                                bWhileLoopIsAlright = true;

                                // Consecutive sale rows are consumed while their trimmed name
                                // equals the current one. The first different name ends the run
                                // and is left in place for the next service.
                                while (iCheckTemp < TempDataSet.Tables["Temp"].Rows.Count & bWhileLoopIsAlright)
                                {
                                    // Both sides are right-trimmed, so trailing blanks in LineText
                                    // never split one service into two rows.
                                    if (String.Compare(strServiceName, Convert.ToString(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["ServiceName"]).TrimEnd(), true) == 0)
                                    {

                                        // DayRead is DAY(Sell.DateTime), from 1 to 31, and it
                                        // names the "d:Unit" and "d:Price" cells this line adds
                                        // to.
                                        iDayNoPrint = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["DayRead"]);
                                        // Number is read as a decimal, so fractional unit counts
                                        // are kept as they are and never rounded.
                                        dec = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Number"]);
                                        // Price is the line's unit price, before the sale-level
                                        // discount below is applied.
                                        deciPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Price"]);
                                        deciIncludeVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["PercentVat"]);
                                        deciPriceBeforeDiscountVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Money"]);
                                        deciPriceBeforeDiscountNoneVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["PriceBV"]);
                                        deciTotalAfterDiscount = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["TotalPrice"]);
                                        // VatType is only compared with 0 below, so any non-zero
                                        // value takes the branch that treats Price as including
                                        // VAT.
                                        deciZeroVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["VatType"]);

                                        // The discount is worked out from the sale header, not
                                        // from the line. With VatType 0 the discount amount is
                                        // Money minus PriceBV; otherwise it is Money minus
                                        // TotalPrice. Example: Money 1000 and PriceBV 900 with
                                        // VatType 0 give a discount of 100.
                                        if (deciZeroVat == 0)
                                        {
                                            // Example: Money 500 and PriceBV 450 give a discount
                                            // of 50. If PriceBV were larger than Money, the
                                            // difference would be negative, and every price from
                                            // that sale would rise instead of fall.
                                            deciTotalNoneVat = deciPriceBeforeDiscountVat - deciPriceBeforeDiscountNoneVat;
                                        }
                                        else
                                        {
                                            // Example with VatType 1: Money 535 and TotalPrice
                                            // 481.5 give a discount of 53.5, which the next step
                                            // turns into 10 percent.
                                            deciTotalNoneVat = deciPriceBeforeDiscountVat - deciTotalAfterDiscount; 
                                        }

                                        // The discount becomes a percent of Money. Example: 100 *
                                        // 100 / 1000 = 10. When Money is 0 the percent is set to
                                        // 100 instead of dividing by zero, which makes every price
                                        // from that sale come out as 0.
                                        if (deciPriceBeforeDiscountVat != 0)
                                        {
                                            deciPercentDiscount = ((Convert.ToDecimal(100) * deciTotalNoneVat) / deciPriceBeforeDiscountVat);
                                        }
                                        else
                                        {
                                            deciPercentDiscount = Convert.ToDecimal(100);
                                        }

                                        // With VatType 0 the code treats the line Price as
                                        // excluding VAT. It takes the discount off first and then
                                        // adds VAT on top. Example: Price 200, 10 percent off and
                                        // PercentVat 7 give 180 without VAT and 180 * 1.07 = 192.6
                                        // with VAT.
                                        if (deciZeroVat == 0)
                                        {
                                            deciPrice = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                            // VAT is applied to the price after the discount.
                                            // Example: a discounted price of 90 with PercentVat 10
                                            // gives 90 * 110 / 100 = 99.
                                            deciTotalPriceBeforeDiscountVat = deciPrice * ((Convert.ToDecimal(100) + deciIncludeVat) / Convert.ToDecimal(100));
                                        }
                                        else
                                        {
                                            // In this branch the code treats Price as already
                                            // including VAT. The with-VAT price is the discounted
                                            // Price as it stands. The without-VAT price divides
                                            // the VAT out first and then takes the discount off.
                                            // Example: Price 107, 10 percent off and PercentVat 7
                                            // give 96.3 with VAT and 107 / 1.07 * 0.9 = 90
                                            // without.
                                            deciTotalPriceBeforeDiscountVat = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                            deciPrice = deciPrice / ((Convert.ToDecimal(100) + deciIncludeVat) / Convert.ToDecimal(100));
                                            // Dividing by (100 + PercentVat) / 100 removes VAT
                                            // before the discount. Example: Price 220, PercentVat
                                            // 10 and 0 percent off give 200 without VAT and 220
                                            // with VAT.
                                            deciPrice = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                        }

                                        // A line amount is units times the discounted unit price.
                                        // Example: 3 units at 180 give 540 without VAT, and 3 *
                                        // 192.6 = 577.8 with VAT.
                                        deci = dec * deciPrice;
                                        // Formatting with the shared decimal-places format and
                                        // parsing back rounds each line amount to that precision
                                        // before it is added. Day totals, row totals and the grand
                                        // total are therefore sums of rounded line amounts. Units
                                        // are never rounded.
                                        deci = Convert.ToDecimal(deci.ToString(myClass.GetDecimalPlacesFormatString()));

                                        // The with-VAT amount is worked out for every line, even
                                        // when the grid shows prices without VAT, and it is
                                        // rounded with the same format. Example, if the format has
                                        // two places: 3 units at 33.3333 give 99.9999, which
                                        // becomes 100.00.
                                        dec2 = dec * deciTotalPriceBeforeDiscountVat;
                                        dec2 = Convert.ToDecimal(dec2.ToString(myClass.GetDecimalPlacesFormatString()));

                                        // Several sales of one service on the same day add into
                                        // the same cell.
                                        drServiceRows[iDayNoPrint.ToString() + ":Unit"] = dec + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Unit"]);

                                        decTotalUnit = decTotalUnit + dec;

                                        // The per-day arrays sum across all services. They feed
                                        // both the total row and the chart points.
                                        deciGraphTotalUnitDay[iDayNoPrint] += dec;

                                        // Only the amount for the chosen price type is kept. The
                                        // other amount is computed and then dropped.
                                        if (cbPriceType.SelectedIndex == 0)
                                        {
                                            // Example: two lines of 540 and 120 on day 5 leave 660
                                            // in "5:Price" and add 660 to slot 5 of the per-day
                                            // array.
                                            drServiceRows[iDayNoPrint.ToString() + ":Price"] = deci + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Price"]);
                                            decTotalPrice = decTotalPrice + deci;

                                            deciGraphTotalPriceDay[iDayNoPrint] += deci;
                                        }
                                        else
                                        {
                                            // For the include-VAT choice, the with-VAT amount dec2
                                            // is kept in place of deci.
                                            drServiceRows[iDayNoPrint.ToString() + ":Price"] = dec2 + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Price"]);
                                            decTotalPrice = decTotalPrice + dec2;

                                            deciGraphTotalPriceDay[iDayNoPrint] += dec2;
                                        }

                                        iCheckTemp += 1;

                                    }
                                    else
                                    {
                                        bWhileLoopIsAlright = false;
                                    }


                                }

                                // Row totals are the sums of the rounded line amounts added above.
                                drServiceRows["TotalUnit"] = decTotalUnit;
                                drServiceRows["TotalPrice"] = decTotalPrice;

                                // These grand totals feed the total row and the chart series
                                // names.
                                decTotalUnit2 += decTotalUnit;
                                decTotalPrice2 += decTotalPrice;

                                // Service rows are appended in merge order; the total row is
                                // inserted ahead of them once all are built.
                                ServiceDataSet.Tables["Daily"].Rows.Add(drServiceRows);

                            }

                        }
                        // The bar is hidden whether or not the merge ran.
                        pbPercent.Value = 0;
                        pbPercent.Visible = false;
                        #region ดึงยอดขายรวม
                        if (bStatus)
                        {
                            // The total row is built only after all service rows exist, so that it
                            // can carry the grand totals and the per-day sums.
                            drServiceRows = ServiceDataSet.Tables["Daily"].NewRow();
                            // dtGService_FormattingRow compares against this exact label, leading
                            // space included, to style the total row. Change both places together.
                            drServiceRows["ServiceName"] = " Total (รวมทั้งสิ้น)";
                            // The grand totals are sums of the rounded row totals, so the total
                            // row's TotalPrice equals the sum of its 31 day cells.
                            drServiceRows["TotalUnit"] = decTotalUnit2;
                            drServiceRows["TotalPrice"] = decTotalPrice2;


                            #region Graph Units
                            // Clearing the titles first keeps one title per chart on each search.
                            ChartUnits.Titles.Clear();
                            ChartUnits.Titles.Add("Report Sell Service Units by Single Customer [ " + strCustomerName + " ] "
                                                  + " Daily [ " + iGetMonth.ToString() + " / " + iGetYear.ToString() + " ]");
                            ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
                            #endregion
                            #region Graph Price

                            ChartPrice.Titles.Clear();
                            if (cbPriceType.SelectedIndex == 0)
                            {
                                ChartPrice.Titles.Add("Report Sell Service Price by Single Customer [ " + strCustomerName + " ] "
                                                + " Exclude VAT Daily [ " + iGetMonth.ToString() + " / " + iGetYear.ToString() + " ]");
                            }
                            else
                            {
                                ChartPrice.Titles.Add("Report Sell Service Price by Single Customer [ " + strCustomerName + " ] "
                                               + " Include VAT Daily [ " + iGetMonth.ToString() + " / " + iGetYear.ToString() + " ]");
                            }


                            ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
                            #endregion

                            // The series name carries the grand total, for example "Units
                            // (1,234.00)" with a two-place format. Because the name changes with
                            // the data, the series are looked up by this string just below.
                            strSeriesUnitsName = "Units (" + decTotalUnit2.ToString( myClass.GetDecimalPlacesFormatStringWithComma() ) + ")";
                            strSeriesPriceName = "Price (" + decTotalPrice2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            #region New Series Graph

                            // The Series.Clear() at the start of the search removed the previous
                            // series, so each new name is the only series in its chart.
                            ChartUnits.Series.Add(strSeriesUnitsName);
                            ChartPrice.Series.Add(strSeriesPriceName);

                            // Column draws one bar per point; the X values are the day numbers
                            // added as text below.
                            ChartUnits.Series[strSeriesUnitsName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                            ChartPrice.Series[strSeriesPriceName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

                            // When the box is unchecked, the label settings stay at the new
                            // series' defaults.
                            if (cbShowNumber.Checked)
                            {
                                // These settings print each bar's value on the chart and let the
                                // control place the labels.
                                ChartUnits.Series[strSeriesUnitsName].ShowLabelAsValue = true;
                                ChartUnits.Series[strSeriesUnitsName].SmartLabels.Enabled = true;
                                ChartPrice.Series[strSeriesPriceName].ShowLabelAsValue = true;
                                ChartPrice.Series[strSeriesPriceName].SmartLabels.Enabled = true;
                            }

                            #endregion
                            // This loop fills the total row's day cells and adds one chart point
                            // per day number, 1 to 31, whether or not that day had sales.
                            for (iInt = 1; iInt <= 31; iInt++)
                            {
                                drServiceRows[iInt.ToString() + ":Unit"] = deciGraphTotalUnitDay[iInt];
                                drServiceRows[iInt.ToString() + ":Price"] = deciGraphTotalPriceDay[iInt];

                                // Chart values are rounded with the same format as the line
                                // amounts. The X value is the day number as text.
                                ChartUnits.Series[strSeriesUnitsName].Points.AddXY(iInt.ToString(), Convert.ToDecimal(deciGraphTotalUnitDay[iInt].ToString(myClass.GetDecimalPlacesFormatString())));
                                ChartPrice.Series[strSeriesPriceName].Points.AddXY(iInt.ToString(), Convert.ToDecimal(deciGraphTotalPriceDay[iInt].ToString(myClass.GetDecimalPlacesFormatString())));


                            }
                            // Inserting at position 0 puts the total row first in the table; the
                            // grid's sort then decides where it is shown.
                            ServiceDataSet.Tables["Daily"].Rows.InsertAt(drServiceRows, 0);
                            // ReCalc makes each chart area pick up the new points and axis ranges.
                            ChartUnits.ChartAreas["Default"].ReCalc();
                            ChartPrice.ChartAreas["Default"].ReCalc();
                            // By now iReportType is 1 and the Daily table is filled, so
                            // InitGridService adds the day columns for the current view and binds
                            // the grid to Daily.
                            InitGridService();
                            // RowCount includes the total row.
                            lbNumberItemsService.Text = dtGService.RowCount.ToString() + " รายการ";

                        }
                        #endregion

                        #region ดึงเรียกยอดขายตามพนักงาน

                        // The same arrays are reused for the salesperson report, so they are
                        // zeroed first.
                        decTotalUnit2 = 0; 
                        decTotalPrice2 = 0;
                        for (iInt = 1; iInt <= 31; iInt++)
                        {
                            deciGraphTotalUnitDay[iInt] = 0;
                            deciGraphTotalPriceDay[iInt] = 0;
                        }

                        #region ดึงชื่อพนักงาน

                        // The query takes distinct salesperson numbers and names under the same
                        // filters as the service query. Officer is joined outer, so a salesperson
                        // missing from Officer still appears. RTRIM of a null name stays null, and
                        // Convert.ToString turns that into "".
                        cmdReport.CommandText = " SELECT DISTINCT Sell.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName'"
                                              + " FROM Sell LEFT OUTER JOIN Officer "
                                              + " ON Sell.OfficerNumber = Officer.OfficerNumber"
                                              + " LEFT OUTER JOIN SellD"
                                              + " ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber"
                                              + " WHERE "
                                              + " SellD.Type = 2"
                                              + " AND MONTH(Sell.DateTime) = " + iGetMonth.ToString()
                                              + " AND YEAR(Sell.DateTime) = " + iGetYear.ToString()
                                              + " AND Sell.Status IS NULL "
                                              + " AND Sell.CustomerNumber = " + lCustomerNumber.ToString();
                        if (tbServiceName.Text != "")
                        {
                            cmdReport.CommandText += " AND SellD.LineText LIKE @ServiceName";
                        }
                        if (lBranchNumber > 0)
                        {
                            cmdReport.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                        }

                        // This order applies only to the query result; the merge below re-sorts by
                        // number.
                        cmdReport.CommandText += " ORDER BY OfficerName ASC ";

                        try
                        {
                            cmdTemp = new SqlDataAdapter();
                            cmdTemp.SelectCommand = cmdReport;
                            // OfficerDataSet.Clear also empties the officer Daily, Monthly and
                            // Yearly tables, so the salesperson grid shows no old rows once it is
                            // rebuilt.
                            OfficerDataSet.Clear();
                            cmdTemp.Fill(OfficerDataSet, "Officer");
                            cmdTemp.Dispose();
                        }
                        catch (Exception error)
                        {
                            bStatus = false;
                            strMessage = error.Message;
                        }
                        #endregion

                        // If the name query failed, the sales query and merge are skipped, and the
                        // grid code below also checks bStatus before building anything.
                        if (bStatus)
                        {
                            #region ดึงยอดขาย

                            // These are the sale lines for the salesperson report. They are
                            // ordered by Sell.OfficerNumber to match the re-sort below.
                            cmdReport.CommandText = " SELECT Sell.OfficerNumber,DAY(Sell.DateTime) AS 'DayRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType"
                                                  + " FROM Sell LEFT OUTER JOIN SellD"
                                                  + " ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber"
                                                  + " WHERE "
                                                  + " SellD.Type = 2"
                                                  + " AND MONTH(Sell.DateTime) = " + iGetMonth.ToString()
                                                  + " AND YEAR(Sell.DateTime) = " + iGetYear.ToString()
                                                  + " AND Sell.Status IS NULL "
                                                  + " AND Sell.CustomerNumber = " + lCustomerNumber.ToString();
                            if (tbServiceName.Text != "")
                            {
                                cmdReport.CommandText += " AND SellD.LineText LIKE @ServiceName";
                            }
                            if (lBranchNumber > 0)
                            {
                                cmdReport.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                            }

                            // Only the officer number orders these rows. The rows of one officer
                            // come together, which is all the merge needs, and their day order
                            // does not matter because each row adds into its own day cell.
                            cmdReport.CommandText += " ORDER BY Sell.OfficerNumber ASC ";


                            try
                            {
                                cmdTemp = new SqlDataAdapter();
                                cmdTemp.SelectCommand = cmdReport;
                                // This drops the service sale lines merged above before the
                                // salesperson lines are loaded.
                                TempDataSet.Clear();
                                cmdTemp.Fill(TempDataSet, "Temp");
                                cmdTemp.Dispose();
                            }
                            catch (Exception error)
                            {
                                bStatus = false;
                                strMessage = error.Message;
                            }

                            #endregion
                        }

                        if (bStatus)
                        {
                            // The list is re-sorted by OfficerNumber rather than by name, because
                            // the sale rows are ordered by number and the merge walks both lists
                            // in step.
                            foundRows = OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");

                            pbPercent.Maximum = foundRows.Length;
                            pbPercent.Minimum = 0;
                            pbPercent.Value = 0;
                            pbPercent.Visible = true;

                            iCheckTemp = 0;
                            // The loop ends when the officer list runs out or every sale row is
                            // used, as in the service merge.
                            for (iInt = 0; iInt < (foundRows.Length) && iCheckTemp < TempDataSet.Tables["Temp"].Rows.Count; iInt++)
                            {

                                pbPercent.Value = iInt;

                                // Numbers are read as Int32 here and in the comparison below, so
                                // both sides convert the same way.
                                lSource = Convert.ToInt32(foundRows[iInt]["OfficerNumber"]);
                                // Sell.OfficerNumber must be non-null on every counted sale,
                                // because the Convert.ToInt32 above throws on DBNull.
                                strOfficerName = Convert.ToString(foundRows[iInt]["OfficerName"]).TrimEnd();

                                // The same row variable is reused, now taking rows from
                                // OfficerDataSet's Daily table with its leading OfficerID column.
                                drServiceRows = OfficerDataSet.Tables["Daily"].NewRow();
                                // The real number goes in OfficerID; 0 is reserved for the total
                                // row.
                                drServiceRows["OfficerID"] = lSource;
                                drServiceRows["OfficerName"] = strOfficerName;

                                // All 62 day cells of the officer row start at 0, for the sums and
                                // the formatting handler alike.
                                for (iInt2 = 1; iInt2 <= 31; iInt2++)
                                {
                                    drServiceRows[iInt2.ToString() + ":Unit"] = 0;
                                    drServiceRows[iInt2.ToString() + ":Price"] = 0;
                                }

                                decTotalUnit = 0;
                                decTotalPrice = 0;
                                bWhileLoopIsAlright = true;

                                // This is the same single-pass merge as for services, keyed on the
                                // officer number instead of the name.
                                while (iCheckTemp < TempDataSet.Tables["Temp"].Rows.Count & bWhileLoopIsAlright)
                                {
                                    // Only the number decides the match; the name from the list is
                                    // carried along just for display.
                                    if (lSource == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["OfficerNumber"]))
                                    {

                                        iDayNoPrint = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["DayRead"]);
                                        dec = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Number"]);
                                        deciPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Price"]);
                                        deciIncludeVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["PercentVat"]);
                                        deciPriceBeforeDiscountVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Money"]);
                                        deciPriceBeforeDiscountNoneVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["PriceBV"]);
                                        deciTotalAfterDiscount = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["TotalPrice"]);
                                        deciZeroVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["VatType"]);

                                        // The discount and VAT calculation is the same as in the
                                        // service report above.
                                        if (deciZeroVat == 0)
                                        {
                                            deciTotalNoneVat = deciPriceBeforeDiscountVat - deciPriceBeforeDiscountNoneVat;
                                        }
                                        else
                                        {
                                            deciTotalNoneVat = deciPriceBeforeDiscountVat - deciTotalAfterDiscount;
                                        }

                                        if (deciPriceBeforeDiscountVat != 0)
                                        {
                                            deciPercentDiscount = ((Convert.ToDecimal(100) * deciTotalNoneVat) / deciPriceBeforeDiscountVat);
                                        }
                                        else
                                        {
                                            deciPercentDiscount = Convert.ToDecimal(100);
                                        }

                                        if (deciZeroVat == 0)
                                        {
                                            deciPrice = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                            deciTotalPriceBeforeDiscountVat = deciPrice * ((Convert.ToDecimal(100) + deciIncludeVat) / Convert.ToDecimal(100));
                                        }
                                        else
                                        {
                                            deciTotalPriceBeforeDiscountVat = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                            deciPrice = deciPrice / ((Convert.ToDecimal(100) + deciIncludeVat) / Convert.ToDecimal(100));
                                            deciPrice = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                        }

                                        // This line is rounded the same way as in the service
                                        // merge, so officer totals are also sums of rounded line
                                        // amounts.
                                        deci = dec * deciPrice;
                                        deci = Convert.ToDecimal(deci.ToString(myClass.GetDecimalPlacesFormatString()));

                                        dec2 = dec * deciTotalPriceBeforeDiscountVat;
                                        dec2 = Convert.ToDecimal(dec2.ToString(myClass.GetDecimalPlacesFormatString()));

                                        drServiceRows[iDayNoPrint.ToString() + ":Unit"] = dec + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Unit"]);

                                        decTotalUnit = decTotalUnit + dec;

                                        // Here the per-day arrays sum across all salespeople and
                                        // feed only the officer total row; no chart is drawn from
                                        // them.
                                        deciGraphTotalUnitDay[iDayNoPrint] += dec;

                                        if (cbPriceType.SelectedIndex == 0)
                                        {
                                            drServiceRows[iDayNoPrint.ToString() + ":Price"] = deci + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Price"]);
                                            decTotalPrice = decTotalPrice + deci;

                                            deciGraphTotalPriceDay[iDayNoPrint] += deci;
                                        }
                                        else
                                        {
                                            drServiceRows[iDayNoPrint.ToString() + ":Price"] = dec2 + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Price"]);
                                            decTotalPrice = decTotalPrice + dec2;

                                            deciGraphTotalPriceDay[iDayNoPrint] += dec2;
                                        }

                                        iCheckTemp += 1;

                                    }
                                    else
                                    {
                                        bWhileLoopIsAlright = false;
                                    }
                                }

                                drServiceRows["TotalUnit"] = decTotalUnit;
                                drServiceRows["TotalPrice"] = decTotalPrice;

                                decTotalUnit2 += decTotalUnit;
                                decTotalPrice2 += decTotalPrice;

                                OfficerDataSet.Tables["Daily"].Rows.Add(drServiceRows);

                            }

                        }
                        pbPercent.Value = 0;
                        pbPercent.Visible = false;
                        #region เรียกดูยอดขายรวม
                        if (bStatus)
                        {
                            // The officer total row is built from the officer arrays after all
                            // salesperson rows are added.
                            drServiceRows = OfficerDataSet.Tables["Daily"].NewRow();
                            // OfficerID 0 marks the total row for dtGOfficer_FormattingRow. A
                            // salesperson actually numbered 0 would be styled the same way.
                            drServiceRows["OfficerID"] = 0;
                            drServiceRows["OfficerName"] = " Total (รวมทั้งสิ้น)";

                            drServiceRows["TotalUnit"] = decTotalUnit2;
                            drServiceRows["TotalPrice"] = decTotalPrice2;

                            // Unlike the service report, this loop adds no chart points, so both
                            // charts keep showing the service totals built earlier.
                            for (iInt = 1; iInt <= 31; iInt++)
                            {
                                drServiceRows[iInt.ToString() + ":Unit"] = deciGraphTotalUnitDay[iInt];
                                drServiceRows[iInt.ToString() + ":Price"] = deciGraphTotalPriceDay[iInt];
                            }

                            // The total row goes first in the table, as in the service report.
                            OfficerDataSet.Tables["Daily"].Rows.InsertAt(drServiceRows, 0);
                            // iReportType is still 1, so InitGridOfficer adds day columns for
                            // iOfficerViewType and binds the officer Daily table.
                            InitGridOfficer();
                            // The count includes the total row, so it is the number of salespeople
                            // plus one.
                            lbNumberItemsOfficer.Text = dtGOfficer.RowCount.ToString() + " รายการ";

                        }
                        #endregion

                    #endregion

                    }
                    #endregion
                    #region Report Type = > Monthly รายเดือน

                    else if (cbReportType.SelectedIndex == 1)
                    {
                        // Slots 1 to 12 hold the month from MONTH(Sell.DateTime); slot 0 is
                        // unused.
                        Decimal[] deciGraphTotalUnitDay = new Decimal[13];
                        Decimal[] deciGraphTotalPriceDay = new Decimal[13];

                        // 2 tells the grid builders and both FormattingRow handlers to use the
                        // Monthly tables and the 12 month columns.
                        iReportType = 2;
                        // The month columns were fixed at load, unlike the yearly ones, so only
                        // the rows are cleared here.
                        ServiceDataSet.Tables["Monthly"].Rows.Clear();
                        
                        // The monthly report covers the whole calendar year of the start picker;
                        // the month box is hidden in this mode.
                        iGetYear = dpStartYear.Value.Year;


                        if (cbPriceType.SelectedIndex == 0)
                        {
                            lbGridDetailService.Text = "Report Sell Service by Service by Single Customer [ " + strCustomerName + " ]"
                                                 + "  Exclude VAT (EV) Monthly [ " + iGetYear.ToString() + " ]";

                            lbGridDetailOfficer.Text = "Report Sell Service by Sale by Single Customer [ " + strCustomerName + " ]"
                                                  + "  Exclude VAT (EV) Monthly [ " + iGetYear.ToString() + " ]";
                        }
                        else
                        {
                            lbGridDetailService.Text = "Report Sell Service by Service by Single Customer [ " + strCustomerName + " ]"
                                                 + "  Include VAT (IV) Monthly [ " + iGetYear.ToString() + " ]";

                            lbGridDetailOfficer.Text = "Report Sell Service by Sale by Single Customer [ " + strCustomerName + " ]"
                                                  + "  Include VAT (IV) Monthly [ " + iGetYear.ToString() + " ]";
                        }

                        // As in the daily branch, these totals and the 12 month slots start at 0
                        // for the service report.
                        decTotalUnit2 = 0;
                        decTotalPrice2 = 0;
                        for (iInt = 1; iInt <= 12; iInt++)
                        {
                            deciGraphTotalUnitDay[iInt] = 0;
                            deciGraphTotalPriceDay[iInt] = 0;
                        }

                        #region ดึงชื่อบริการ

                        // This is the same name query as the daily one, spread over the whole
                        // year.
                        cmdReport.CommandText = " SELECT DISTINCT RTRIM(SellD.LineText) AS 'ServiceName'"
                                              + " FROM SellD LEFT OUTER JOIN Sell"
                                              + " ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber"
                                              + " WHERE "
                                              + " SellD.Type = 2"
                                              + " AND YEAR(Sell.DateTime) = " + iGetYear.ToString()
                                              + " AND Sell.Status IS NULL "
                                              + " AND Sell.CustomerNumber = " + lCustomerNumber.ToString();
                        if (tbServiceName.Text != "")
                        {
                            cmdReport.CommandText += " AND SellD.LineText LIKE @ServiceName";
                        }
                        if (lBranchNumber > 0)
                        {
                            cmdReport.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                        }

                        // No month condition is used, so one name row covers the whole year, and
                        // its cells spread the sales over months 1 to 12.
                        cmdReport.CommandText += " ORDER BY ServiceName ASC ";

                        try
                        {
                            cmdTemp = new SqlDataAdapter();
                            cmdTemp.SelectCommand = cmdReport;
                            ServiceDataSet.Clear();
                            cmdTemp.Fill(ServiceDataSet, "Service");
                            cmdTemp.Dispose();
                        }
                        catch (Exception error)
                        {
                            bStatus = false;
                            strMessage = error.Message;
                        }
                        #endregion

                        if (bStatus)
                        {
                            #region ดึงยอดขาย

                            // Sale lines are keyed by month. They must keep the same filters and
                            // order as the name query above.
                            cmdReport.CommandText = " SELECT RTRIM(SellD.LineText) AS 'ServiceName',MONTH(Sell.DateTime) AS 'MonthRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType"
                                                  + " FROM SellD LEFT OUTER JOIN Sell"
                                                  + " ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber"
                                                  + " WHERE "
                                                  + " SellD.Type = 2"
                                                  + " AND YEAR(Sell.DateTime) = " + iGetYear.ToString()
                                                  + " AND Sell.Status IS NULL "
                                                  + " AND Sell.CustomerNumber = " + lCustomerNumber.ToString();
                            if (tbServiceName.Text != "")
                            {
                                cmdReport.CommandText += " AND SellD.LineText LIKE @ServiceName";
                            }
                            if (lBranchNumber > 0)
                            {
                                cmdReport.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                            }

                            // Rows for one service are grouped but not sorted by month. Each row
                            // adds into its own month cell, so their order within the group has no
                            // effect.
                            cmdReport.CommandText += " ORDER BY ServiceName ASC ";


                            try
                            {
                                cmdTemp = new SqlDataAdapter();
                                cmdTemp.SelectCommand = cmdReport;
                                TempDataSet.Clear();
                                cmdTemp.Fill(TempDataSet, "Temp");
                                cmdTemp.Dispose();
                            }
                            catch (Exception error)
                            {
                                bStatus = false;
                                strMessage = error.Message;
                            }

                            #endregion
                        }

                        if (bStatus)
                        {
                            foundRows = ServiceDataSet.Tables["Service"].Select("", "ServiceName ASC");

                            pbPercent.Maximum = foundRows.Length;
                            pbPercent.Minimum = 0;
                            pbPercent.Value = 0;
                            pbPercent.Visible = true;

                            iCheckTemp = 0;
                            // This is the same single-pass merge as the daily one, keyed on the
                            // service name and writing month cells.
                            for (iInt = 0; iInt < (foundRows.Length) && iCheckTemp < TempDataSet.Tables["Temp"].Rows.Count; iInt++)
                            {

                                pbPercent.Value = iInt;

                                strServiceName = Convert.ToString(foundRows[iInt]["ServiceName"]).TrimEnd();

                                drServiceRows = ServiceDataSet.Tables["Monthly"].NewRow();
                                drServiceRows["ServiceName"] = strServiceName;

                                // All 24 month cells start at 0, so each can be added to and later
                                // read by Convert.ToDecimal in the formatting handler.
                                for (iInt2 = 1; iInt2 <= 12; iInt2++)
                                {
                                    drServiceRows[iInt2.ToString() + ":Unit"] = 0;
                                    drServiceRows[iInt2.ToString() + ":Price"] = 0;

                                }

                                decTotalUnit = 0;
                                decTotalPrice = 0;
                                bWhileLoopIsAlright = true;

                                while (iCheckTemp < TempDataSet.Tables["Temp"].Rows.Count & bWhileLoopIsAlright)
                                {
                                    // The third argument makes the name comparison ignore case.
                                    if (String.Compare(strServiceName, Convert.ToString(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["ServiceName"]).TrimEnd(), true) == 0)
                                    {

                                        // MonthRead, from 1 to 12, picks the "m:Unit" and
                                        // "m:Price" cells and the array slot.
                                        iDayNoPrint = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["MonthRead"]);
                                        dec = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Number"]);
                                        deciPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Price"]);
                                        deciIncludeVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["PercentVat"]);
                                        deciPriceBeforeDiscountVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Money"]);
                                        deciPriceBeforeDiscountNoneVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["PriceBV"]);
                                        deciTotalAfterDiscount = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["TotalPrice"]);
                                        deciZeroVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["VatType"]);

                                        // The discount and VAT calculation is the same as in the
                                        // daily report.
                                        if (deciZeroVat == 0)
                                        {
                                            deciTotalNoneVat = deciPriceBeforeDiscountVat - deciPriceBeforeDiscountNoneVat;
                                        }
                                        else
                                        {
                                            deciTotalNoneVat = deciPriceBeforeDiscountVat - deciTotalAfterDiscount;
                                        }

                                        if (deciPriceBeforeDiscountVat != 0)
                                        {
                                            // Example with VatType 0: Money 800 and PriceBV 760
                                            // give a discount of 40, which is 100 * 40 / 800 = 5
                                            // percent.
                                            deciPercentDiscount = ((Convert.ToDecimal(100) * deciTotalNoneVat) / deciPriceBeforeDiscountVat);
                                        }
                                        else
                                        {
                                            deciPercentDiscount = Convert.ToDecimal(100);
                                        }

                                        if (deciZeroVat == 0)
                                        {
                                            deciPrice = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                            deciTotalPriceBeforeDiscountVat = deciPrice * ((Convert.ToDecimal(100) + deciIncludeVat) / Convert.ToDecimal(100));
                                        }
                                        else
                                        {
                                            deciTotalPriceBeforeDiscountVat = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                            deciPrice = deciPrice / ((Convert.ToDecimal(100) + deciIncludeVat) / Convert.ToDecimal(100));
                                            // Example with VatType 1, PercentVat 7 and 5 percent
                                            // off: Price 214 gives 214 * 0.95 = 203.3 with VAT and
                                            // 214 / 1.07 * 0.95 = 190 without.
                                            deciPrice = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                        }

                                        deci = dec * deciPrice;
                                        // Each line is rounded before the month sums, as in the
                                        // daily report.
                                        deci = Convert.ToDecimal(deci.ToString(myClass.GetDecimalPlacesFormatString()));

                                        dec2 = dec * deciTotalPriceBeforeDiscountVat;
                                        dec2 = Convert.ToDecimal(dec2.ToString(myClass.GetDecimalPlacesFormatString()));

                                        drServiceRows[iDayNoPrint.ToString() + ":Unit"] = dec + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Unit"]);

                                        decTotalUnit = decTotalUnit + dec;

                                        deciGraphTotalUnitDay[iDayNoPrint] += dec;

                                        if (cbPriceType.SelectedIndex == 0)
                                        {
                                            drServiceRows[iDayNoPrint.ToString() + ":Price"] = deci + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Price"]);
                                            // Example: 4 units at a discounted 25 without VAT add
                                            // 100 to the month cell, the row total and the month's
                                            // slot.
                                            decTotalPrice = decTotalPrice + deci;

                                            deciGraphTotalPriceDay[iDayNoPrint] += deci;
                                        }
                                        else
                                        {
                                            drServiceRows[iDayNoPrint.ToString() + ":Price"] = dec2 + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Price"]);
                                            decTotalPrice = decTotalPrice + dec2;

                                            deciGraphTotalPriceDay[iDayNoPrint] += dec2;
                                        }

                                        iCheckTemp += 1;

                                    }
                                    else
                                    {
                                        bWhileLoopIsAlright = false;
                                    }


                                }

                                drServiceRows["TotalUnit"] = decTotalUnit;
                                drServiceRows["TotalPrice"] = decTotalPrice;

                                decTotalUnit2 += decTotalUnit;
                                decTotalPrice2 += decTotalPrice;

                                ServiceDataSet.Tables["Monthly"].Rows.Add(drServiceRows);

                            }

                        }
                        pbPercent.Value = 0;
                        pbPercent.Visible = false;
                        #region ดึงยอดขายรวม
                        if (bStatus)
                        {
                            drServiceRows = ServiceDataSet.Tables["Monthly"].NewRow();
                            // The label must equal the daily one exactly, since
                            // dtGService_FormattingRow checks a single string for every report
                            // type.
                            drServiceRows["ServiceName"] = " Total (รวมทั้งสิ้น)";
                            drServiceRows["TotalUnit"] = decTotalUnit2;
                            drServiceRows["TotalPrice"] = decTotalPrice2;


                            #region Graph Units
                            ChartUnits.Titles.Clear();
                            // The monthly chart titles carry only the year.
                            ChartUnits.Titles.Add("Report Sell Service Units by Single Customer [ " + strCustomerName + " ] "
                                                  + " Monthly [ " + iGetYear.ToString() + " ]");
                            ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
                            #endregion
                            #region Graph Price

                            ChartPrice.Titles.Clear();
                            if (cbPriceType.SelectedIndex == 0)
                            {
                                ChartPrice.Titles.Add("Report Sell Service Price by Single Customer [ " + strCustomerName + " ] "
                                                + " Exclude VAT Monthly [ " + iGetYear.ToString() + " ]");
                            }
                            else
                            {
                                ChartPrice.Titles.Add("Report Sell Service Price by Single Customer [ " + strCustomerName + " ] "
                                               + " Include VAT Monthly [ " + iGetYear.ToString() + " ]");
                            }


                            ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
                            #endregion

                            // Example, with a two-place format: a grand total of 1500 gives the
                            // series name "Units (1,500.00)".
                            strSeriesUnitsName = "Units (" + decTotalUnit2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            strSeriesPriceName = "Price (" + decTotalPrice2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            #region New Series Graph

                            ChartUnits.Series.Add(strSeriesUnitsName);
                            ChartPrice.Series.Add(strSeriesPriceName);

                            ChartUnits.Series[strSeriesUnitsName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                            ChartPrice.Series[strSeriesPriceName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

                            if (cbShowNumber.Checked)
                            {
                                ChartUnits.Series[strSeriesUnitsName].ShowLabelAsValue = true;
                                ChartUnits.Series[strSeriesUnitsName].SmartLabels.Enabled = true;
                                ChartPrice.Series[strSeriesPriceName].ShowLabelAsValue = true;
                                ChartPrice.Series[strSeriesPriceName].SmartLabels.Enabled = true;
                            }

                            #endregion

                            // Twelve points are added, one per month, whether or not the month had
                            // sales.
                            for (iInt = 1; iInt <= 12; iInt++)
                            {
                                drServiceRows[iInt.ToString() + ":Unit"] = deciGraphTotalUnitDay[iInt];
                                drServiceRows[iInt.ToString() + ":Price"] = deciGraphTotalPriceDay[iInt];

                                // There is one point per month, with the month number as the X
                                // text.
                                ChartUnits.Series[strSeriesUnitsName].Points.AddXY(iInt.ToString(), Convert.ToDecimal(deciGraphTotalUnitDay[iInt].ToString(myClass.GetDecimalPlacesFormatString())));
                                ChartPrice.Series[strSeriesPriceName].Points.AddXY(iInt.ToString(), Convert.ToDecimal(deciGraphTotalPriceDay[iInt].ToString(myClass.GetDecimalPlacesFormatString())));

                                
                            }
                            ServiceDataSet.Tables["Monthly"].Rows.InsertAt(drServiceRows, 0);
                            ChartUnits.ChartAreas["Default"].ReCalc();
                            ChartPrice.ChartAreas["Default"].ReCalc();
                            // With iReportType 2, InitGridService adds month columns 1 to 12 for
                            // the current view and binds the Monthly table.
                            InitGridService();
                            lbNumberItemsService.Text = dtGService.RowCount.ToString() + " รายการ";

                        }
                        #endregion

                        #region ดึงเรียกยอดขายตามพนักงาน

                        // The arrays are zeroed again before they are reused for the salesperson
                        // report.
                        decTotalUnit2 = 0;
                        decTotalPrice2 = 0;
                        for (iInt = 1; iInt <= 12; iInt++)
                        {
                            deciGraphTotalUnitDay[iInt] = 0;
                            deciGraphTotalPriceDay[iInt] = 0;
                        }

                        #region ดึงชื่อพนักงาน

                        // The salesperson name query repeats the daily one without the month
                        // condition. Officer is still joined outer, so a sale whose number is
                        // missing from Officer still gives an entry.
                        cmdReport.CommandText = " SELECT DISTINCT Sell.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName'"
                                              + " FROM Sell LEFT OUTER JOIN Officer "
                                              + " ON Sell.OfficerNumber = Officer.OfficerNumber"
                                              + " LEFT OUTER JOIN SellD"
                                              + " ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber"
                                              + " WHERE "
                                              + " SellD.Type = 2"
                                              + " AND YEAR(Sell.DateTime) = " + iGetYear.ToString()
                                              + " AND Sell.Status IS NULL "
                                              + " AND Sell.CustomerNumber = " + lCustomerNumber.ToString();
                        if (tbServiceName.Text != "")
                        {
                            cmdReport.CommandText += " AND SellD.LineText LIKE @ServiceName";
                        }
                        if (lBranchNumber > 0)
                        {
                            cmdReport.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                        }

                        cmdReport.CommandText += " ORDER BY OfficerName ASC ";

                        try
                        {
                            cmdTemp = new SqlDataAdapter();
                            cmdTemp.SelectCommand = cmdReport;
                            // This clears the officer Monthly table along with the name list and
                            // the other officer tables.
                            OfficerDataSet.Clear();
                            cmdTemp.Fill(OfficerDataSet, "Officer");
                            cmdTemp.Dispose();
                        }
                        catch (Exception error)
                        {
                            bStatus = false;
                            strMessage = error.Message;
                        }
                        #endregion

                        if (bStatus)
                        {
                            #region ดึงยอดขาย

                            // The monthly salesperson lines carry MONTH as MonthRead and are
                            // ordered by officer number, the key the merge below walks on.
                            cmdReport.CommandText = " SELECT Sell.OfficerNumber,MONTH(Sell.DateTime) AS 'MonthRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType"
                                                  + " FROM Sell LEFT OUTER JOIN SellD"
                                                  + " ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber"
                                                  + " WHERE "
                                                  + " SellD.Type = 2"
                                                  + " AND YEAR(Sell.DateTime) = " + iGetYear.ToString()
                                                  + " AND Sell.Status IS NULL "
                                                  + " AND Sell.CustomerNumber = " + lCustomerNumber.ToString();
                            if (tbServiceName.Text != "")
                            {
                                cmdReport.CommandText += " AND SellD.LineText LIKE @ServiceName";
                            }
                            if (lBranchNumber > 0)
                            {
                                cmdReport.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                            }

                            cmdReport.CommandText += " ORDER BY Sell.OfficerNumber ASC ";


                            try
                            {
                                cmdTemp = new SqlDataAdapter();
                                cmdTemp.SelectCommand = cmdReport;
                                TempDataSet.Clear();
                                cmdTemp.Fill(TempDataSet, "Temp");
                                cmdTemp.Dispose();
                            }
                            catch (Exception error)
                            {
                                bStatus = false;
                                strMessage = error.Message;
                            }

                            #endregion
                        }

                        if (bStatus)
                        {
                            // The list is sorted by number to match the order of the sale rows, as
                            // in the daily report.
                            foundRows = OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");

                            pbPercent.Maximum = foundRows.Length;
                            pbPercent.Minimum = 0;
                            pbPercent.Value = 0;
                            pbPercent.Visible = true;

                            iCheckTemp = 0;
                            for (iInt = 0; iInt < (foundRows.Length) && iCheckTemp < TempDataSet.Tables["Temp"].Rows.Count; iInt++)
                            {
                                pbPercent.Value = iInt;

                                // The officer number is read the same way as in the daily merge,
                                // so it must not be null.
                                lSource = Convert.ToInt32(foundRows[iInt]["OfficerNumber"]);
                                strOfficerName = Convert.ToString(foundRows[iInt]["OfficerName"]).TrimEnd();

                                // Officer rows for this report come from the officer Monthly
                                // table.
                                drServiceRows = OfficerDataSet.Tables["Monthly"].NewRow();
                                drServiceRows["OfficerID"] = lSource;
                                drServiceRows["OfficerName"] = strOfficerName;

                                for (iInt2 = 1; iInt2 <= 12; iInt2++)
                                {
                                    drServiceRows[iInt2.ToString() + ":Unit"] = 0;
                                    drServiceRows[iInt2.ToString() + ":Price"] = 0;
                                }

                                decTotalUnit = 0;
                                decTotalPrice = 0;
                                bWhileLoopIsAlright = true;

                                while (iCheckTemp < TempDataSet.Tables["Temp"].Rows.Count & bWhileLoopIsAlright)
                                {
                                    // A different number ends this officer's run; the next outer
                                    // step picks it up if it is the next number in the list.
                                    if (lSource == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["OfficerNumber"]))
                                    {

                                        iDayNoPrint = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["MonthRead"]);
                                        dec = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Number"]);
                                        deciPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Price"]);
                                        deciIncludeVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["PercentVat"]);
                                        deciPriceBeforeDiscountVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Money"]);
                                        deciPriceBeforeDiscountNoneVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["PriceBV"]);
                                        deciTotalAfterDiscount = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["TotalPrice"]);
                                        deciZeroVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["VatType"]);

                                        if (deciZeroVat == 0)
                                        {
                                            deciTotalNoneVat = deciPriceBeforeDiscountVat - deciPriceBeforeDiscountNoneVat;
                                        }
                                        else
                                        {
                                            deciTotalNoneVat = deciPriceBeforeDiscountVat - deciTotalAfterDiscount;
                                        }

                                        if (deciPriceBeforeDiscountVat != 0)
                                        {
                                            deciPercentDiscount = ((Convert.ToDecimal(100) * deciTotalNoneVat) / deciPriceBeforeDiscountVat);
                                        }
                                        else
                                        {
                                            deciPercentDiscount = Convert.ToDecimal(100);
                                        }

                                        if (deciZeroVat == 0)
                                        {
                                            deciPrice = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                            deciTotalPriceBeforeDiscountVat = deciPrice * ((Convert.ToDecimal(100) + deciIncludeVat) / Convert.ToDecimal(100));
                                        }
                                        else
                                        {
                                            deciTotalPriceBeforeDiscountVat = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                            deciPrice = deciPrice / ((Convert.ToDecimal(100) + deciIncludeVat) / Convert.ToDecimal(100));
                                            deciPrice = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                        }

                                        deci = dec * deciPrice;
                                        deci = Convert.ToDecimal(deci.ToString(myClass.GetDecimalPlacesFormatString()));

                                        dec2 = dec * deciTotalPriceBeforeDiscountVat;
                                        dec2 = Convert.ToDecimal(dec2.ToString(myClass.GetDecimalPlacesFormatString()));

                                        drServiceRows[iDayNoPrint.ToString() + ":Unit"] = dec + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Unit"]);

                                        decTotalUnit = decTotalUnit + dec;

                                        // Example: one officer selling 2 units in March and 3 in
                                        // May leaves 2 in slot 3 and 3 in slot 5, and 5 in the
                                        // row's TotalUnit.
                                        deciGraphTotalUnitDay[iDayNoPrint] += dec;

                                        if (cbPriceType.SelectedIndex == 0)
                                        {
                                            drServiceRows[iDayNoPrint.ToString() + ":Price"] = deci + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Price"]);
                                            decTotalPrice = decTotalPrice + deci;

                                            deciGraphTotalPriceDay[iDayNoPrint] += deci;
                                        }
                                        else
                                        {
                                            drServiceRows[iDayNoPrint.ToString() + ":Price"] = dec2 + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Price"]);
                                            decTotalPrice = decTotalPrice + dec2;

                                            deciGraphTotalPriceDay[iDayNoPrint] += dec2;
                                        }

                                        iCheckTemp += 1;

                                    }
                                    else
                                    {
                                        bWhileLoopIsAlright = false;
                                    }
                                }

                                drServiceRows["TotalUnit"] = decTotalUnit;
                                drServiceRows["TotalPrice"] = decTotalPrice;

                                decTotalUnit2 += decTotalUnit;
                                decTotalPrice2 += decTotalPrice;

                                OfficerDataSet.Tables["Monthly"].Rows.Add(drServiceRows);

                            }

                        }
                        pbPercent.Value = 0;
                        pbPercent.Visible = false;
                        #region เรียกดูยอดขายรวม
                        if (bStatus)
                        {
                            drServiceRows = OfficerDataSet.Tables["Monthly"].NewRow();
                            // OfficerID 0 marks this as the total row.
                            drServiceRows["OfficerID"] = 0;
                            drServiceRows["OfficerName"] = " Total (รวมทั้งสิ้น)";

                            drServiceRows["TotalUnit"] = decTotalUnit2;
                            drServiceRows["TotalPrice"] = decTotalPrice2;

                            for (iInt = 1; iInt <= 12; iInt++)
                            {
                                drServiceRows[iInt.ToString() + ":Unit"] = deciGraphTotalUnitDay[iInt];
                                drServiceRows[iInt.ToString() + ":Price"] = deciGraphTotalPriceDay[iInt];
                            }

                            OfficerDataSet.Tables["Monthly"].Rows.InsertAt(drServiceRows, 0);
                            // iReportType is 2, so the salesperson grid gets month columns for
                            // iOfficerViewType and binds the officer Monthly table.
                            InitGridOfficer();
                            lbNumberItemsOfficer.Text = dtGOfficer.RowCount.ToString() + " รายการ";

                        }
                        #endregion

                        #endregion

                    }

                    #endregion
                    #region Report Type = > Monthly รายปี

                    else if (cbReportType.SelectedIndex == 2)
                    {

                        // Only the years of the two pickers are read; their months and days are
                        // ignored.
                        iStartYear = dpStartYear.Value.Year;
                        iEndYear = dpEndYear.Value.Year;

                        // The yearly report needs at least two years. With equal years, or an end
                        // before the start, the else branch reports an error and no query runs.
                        if (iEndYear > iStartYear)
                        {
                            // The fields are set because InitGridService, InitGridOfficer and both
                            // FormattingRow handlers loop over the year columns using the fields, not
                            // these locals.
                            this.iStartYear = iStartYear;
                            this.iEndYear = iEndYear;
                            // Slots are indexed by year minus the start year. Example: 2019 to
                            // 2021 gives length 4 and uses slots 0, 1 and 2.
                            Decimal[] deciGraphTotalUnitDay = new Decimal[iEndYear - iStartYear + 2];
                            Decimal[] deciGraphTotalPriceDay = new Decimal[iEndYear - iStartYear + 2];

                            // 3 makes the grid builders and both formatting handlers loop from
                            // this.iStartYear to this.iEndYear instead of over a fixed count.
                            iReportType = 3;

                            // The Yearly table's columns depend on the year range, so they are
                            // rebuilt on every yearly search. The table is created on the first
                            // yearly search and reused after that.
                            if (ServiceDataSet.Tables["Yearly"] != null)
                            {
                                ServiceDataSet.Tables["Yearly"].Rows.Clear();

                                // The loop keeps the first three columns (ServiceName, TotalUnit,
                                // TotalPrice) and removes the rest from the last column back.
                                // Going backwards means each removal leaves the indexes still to
                                // visit unchanged.
                                for (iInt = ServiceDataSet.Tables["Yearly"].Columns.Count - 1; iInt >= 3; iInt--)
                                {
                                    // Example: a table built for 2019 to 2021 has 3 + 6 = 9
                                    // columns; the loop removes indexes 8 down to 3 and leaves the
                                    // three fixed ones.
                                    ServiceDataSet.Tables["Yearly"].Columns.Remove(ServiceDataSet.Tables["Yearly"].Columns[iInt].ColumnName);
                                }

                                // Two columns are added per year in the range, named "yyyy:Unit"
                                // and "yyyy:Price", for example "2019:Unit" and "2019:Price".
                                for (iInt = iStartYear; iInt <= iEndYear; iInt++)
                                {
                                    DataColumn DataColumnService;
                                    DataColumnService = new DataColumn();
                                    DataColumnService.DataType = System.Type.GetType("System.Decimal");
                                    DataColumnService.ColumnName = iInt.ToString() + ":Unit";
                                    // Each pair is appended year by year after the fixed columns,
                                    // in the same order InitGridService adds the grid columns.
                                    ServiceDataSet.Tables["Yearly"].Columns.Add(DataColumnService);
                                    DataColumnService = new DataColumn();
                                    DataColumnService.DataType = System.Type.GetType("System.Decimal");
                                    DataColumnService.ColumnName = iInt.ToString() + ":Price";
                                    ServiceDataSet.Tables["Yearly"].Columns.Add(DataColumnService);
                                }
                            }
                            else
                            {
                                // The layout built here must match what the branch above keeps:
                                // three fixed columns, then two per year.
                                DataTable dataTableService = new DataTable("Yearly");
                                // Once added, the Yearly table stays in ServiceDataSet for the
                                // life of the form. Later ServiceDataSet.Clear calls only empty
                                // its rows, which is why the branch above can keep the table and
                                // just rebuild its year columns.
                                ServiceDataSet.Tables.Add(dataTableService);

                                DataColumn DataColumnService;
                                DataColumnService = new DataColumn();
                                DataColumnService.DataType = System.Type.GetType("System.String");
                                DataColumnService.ColumnName = "ServiceName";
                                dataTableService.Columns.Add(DataColumnService);
                                DataColumnService = new DataColumn();
                                DataColumnService.DataType = System.Type.GetType("System.Decimal");
                                DataColumnService.ColumnName = "TotalUnit";
                                dataTableService.Columns.Add(DataColumnService);
                                DataColumnService = new DataColumn();
                                DataColumnService.DataType = System.Type.GetType("System.Decimal");
                                DataColumnService.ColumnName = "TotalPrice";
                                dataTableService.Columns.Add(DataColumnService);
                                for (iInt = iStartYear; iInt <= iEndYear; iInt++)
                                {
                                    DataColumnService = new DataColumn();
                                    DataColumnService.DataType = System.Type.GetType("System.Decimal");
                                    DataColumnService.ColumnName = iInt.ToString() + ":Unit";
                                    dataTableService.Columns.Add(DataColumnService);
                                    DataColumnService = new DataColumn();
                                    DataColumnService.DataType = System.Type.GetType("System.Decimal");
                                    DataColumnService.ColumnName = iInt.ToString() + ":Price";
                                    dataTableService.Columns.Add(DataColumnService);
                                }
                            }

                            // The officer Yearly table is checked and rebuilt on its own, so
                            // neither data set depends on the other having a Yearly table.
                            if (OfficerDataSet.Tables["Yearly"] != null)
                            {
                                OfficerDataSet.Tables["Yearly"].Rows.Clear();

                                // The officer table keeps four fixed columns (OfficerID,
                                // OfficerName, TotalUnit, TotalPrice) before the year columns.
                                for (iInt = OfficerDataSet.Tables["Yearly"].Columns.Count - 1; iInt >= 4; iInt--)
                                {
                                    // Example: a range of 2020 to 2021 gives 4 + 4 = 8 columns;
                                    // indexes 7 down to 4 are removed, and OfficerID, OfficerName,
                                    // TotalUnit and TotalPrice stay.
                                    OfficerDataSet.Tables["Yearly"].Columns.Remove(OfficerDataSet.Tables["Yearly"].Columns[iInt].ColumnName);
                                }

                                for (iInt = iStartYear; iInt <= iEndYear; iInt++)
                                {
                                    DataColumn DataColumnService;
                                    DataColumnService = new DataColumn();
                                    DataColumnService.DataType = System.Type.GetType("System.Decimal");
                                    DataColumnService.ColumnName = iInt.ToString() + ":Unit";
                                    OfficerDataSet.Tables["Yearly"].Columns.Add(DataColumnService);
                                    DataColumnService = new DataColumn();
                                    DataColumnService.DataType = System.Type.GetType("System.Decimal");
                                    DataColumnService.ColumnName = iInt.ToString() + ":Price";
                                    OfficerDataSet.Tables["Yearly"].Columns.Add(DataColumnService);
                                }
                            }
                            else
                            {
                                // The layout built here must match the four fixed columns kept in
                                // the rebuild branch above.
                                DataTable dataTableOfficer = new DataTable("Yearly");
                                OfficerDataSet.Tables.Add(dataTableOfficer);

                                DataColumn DataColumnOfficer;
                                DataColumnOfficer = new DataColumn();
                                // OfficerID is Int32 here as in the Daily and Monthly officer
                                // tables, so ChangeGridFormatOfficer gives it the N0 format.
                                DataColumnOfficer.DataType = System.Type.GetType("System.Int32");
                                DataColumnOfficer.ColumnName = "OfficerID";
                                dataTableOfficer.Columns.Add(DataColumnOfficer);

                                DataColumnOfficer = new DataColumn();
                                DataColumnOfficer.DataType = System.Type.GetType("System.String");
                                DataColumnOfficer.ColumnName = "OfficerName";
                                dataTableOfficer.Columns.Add(DataColumnOfficer);

                                DataColumnOfficer = new DataColumn();
                                DataColumnOfficer.DataType = System.Type.GetType("System.Decimal");
                                DataColumnOfficer.ColumnName = "TotalUnit";
                                dataTableOfficer.Columns.Add(DataColumnOfficer);
                                DataColumnOfficer = new DataColumn();
                                DataColumnOfficer.DataType = System.Type.GetType("System.Decimal");
                                DataColumnOfficer.ColumnName = "TotalPrice";
                                dataTableOfficer.Columns.Add(DataColumnOfficer);

                                for (iInt = iStartYear; iInt <= iEndYear; iInt++)
                                {
                                    DataColumnOfficer = new DataColumn();
                                    DataColumnOfficer.DataType = System.Type.GetType("System.Decimal");
                                    DataColumnOfficer.ColumnName = iInt.ToString() + ":Unit";
                                    dataTableOfficer.Columns.Add(DataColumnOfficer);
                                    DataColumnOfficer = new DataColumn();
                                    DataColumnOfficer.DataType = System.Type.GetType("System.Decimal");
                                    DataColumnOfficer.ColumnName = iInt.ToString() + ":Price";
                                    dataTableOfficer.Columns.Add(DataColumnOfficer);
                                }
                            }


                            // The yearly grid labels carry the range, written as the start year, a
                            // dash and the end year.
                            if (cbPriceType.SelectedIndex == 0)
                            {
                                lbGridDetailService.Text = "Report Sell Service by Service by Single Customer [ " + strCustomerName + " ]"
                                                     + "  Exclude VAT (EV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";

                                lbGridDetailOfficer.Text = "Report Sell Service by Sale by Single Customer [ " + strCustomerName + " ]"
                                                      + "  Exclude VAT (EV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
                            }
                            else
                            {
                                lbGridDetailService.Text = "Report Sell Service by Service by Single Customer [ " + strCustomerName + " ]"
                                                     + "  Include VAT (EV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";

                                lbGridDetailOfficer.Text = "Report Sell Service by Sale by Single Customer [ " + strCustomerName + " ]"
                                                      + "  Include VAT (EV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
                            }

                            decTotalUnit2 = 0;
                            decTotalPrice2 = 0;
                            for (iInt = iStartYear; iInt <= iEndYear; iInt++)
                            {
                                deciGraphTotalUnitDay[iInt - iStartYear] = 0;
                                deciGraphTotalPriceDay[iInt - iStartYear] = 0;
                            }

                            #region ดึงชื่อบริการ

                            // The year range is inclusive at both ends.
                            cmdReport.CommandText =   " SELECT DISTINCT RTRIM(SellD.LineText) AS 'ServiceName'"
                                                + " FROM SellD LEFT OUTER JOIN Sell"
                                                + " ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber"
                                                + " WHERE "
                                                + " SellD.Type = 2"
                                                + " AND YEAR(Sell.DateTime) >= " + iStartYear.ToString()
                                                + " AND YEAR(Sell.DateTime) <= " + iEndYear.ToString()
                                                + " AND Sell.Status IS NULL "
                                                + " AND Sell.CustomerNumber = " + lCustomerNumber.ToString();
                            if (tbServiceName.Text != "")
                            {
                                cmdReport.CommandText += " AND SellD.LineText LIKE @ServiceName";
                            }
                            if (lBranchNumber > 0)
                            {
                                cmdReport.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                            }

                            // This is sorted by name only. Rows for one service arrive grouped,
                            // and their years can be in any order because each row adds into its
                            // own year cell.
                            cmdReport.CommandText += " ORDER BY ServiceName ASC ";

                            try
                            {
                                cmdTemp = new SqlDataAdapter();
                                cmdTemp.SelectCommand = cmdReport;
                                ServiceDataSet.Clear();
                                cmdTemp.Fill(ServiceDataSet, "Service");
                                cmdTemp.Dispose();
                            }
                            catch (Exception error)
                            {
                                bStatus = false;
                                strMessage = error.Message;
                            }
                            #endregion

                            if (bStatus)
                            {
                                #region ดึงยอดขาย

                                // Sale lines are keyed by year, with the same filters and order as
                                // the name query above.
                                cmdReport.CommandText = " SELECT RTRIM(SellD.LineText) AS 'ServiceName',YEAR(Sell.DateTime) AS 'YearRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType"
                                                      + " FROM SellD LEFT OUTER JOIN Sell"
                                                      + " ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber"
                                                      + " WHERE "
                                                      + " SellD.Type = 2"
                                                      + " AND YEAR(Sell.DateTime) >= " + iStartYear.ToString()
                                                      + " AND YEAR(Sell.DateTime) <= " + iEndYear.ToString()
                                                      + " AND Sell.Status IS NULL "
                                                      + " AND Sell.CustomerNumber = " + lCustomerNumber.ToString();
                                if (tbServiceName.Text != "")
                                {
                                    cmdReport.CommandText += " AND SellD.LineText LIKE @ServiceName";
                                }
                                if (lBranchNumber > 0)
                                {
                                cmdReport.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                                }
                                cmdReport.CommandText += " ORDER BY ServiceName ASC ";


                                try
                                {
                                    cmdTemp = new SqlDataAdapter();
                                    cmdTemp.SelectCommand = cmdReport;
                                    TempDataSet.Clear();
                                    cmdTemp.Fill(TempDataSet, "Temp");
                                    cmdTemp.Dispose();
                                }
                                catch (Exception error)
                                {
                                    bStatus = false;
                                    strMessage = error.Message;
                                }

                                #endregion
                            }

                            if (bStatus)
                            {
                                foundRows = ServiceDataSet.Tables["Service"].Select("", "ServiceName ASC");

                                pbPercent.Maximum = foundRows.Length;
                                pbPercent.Minimum = 0;
                                pbPercent.Value = 0;
                                pbPercent.Visible = true;

                                iCheckTemp = 0;
                                // The yearly merge is the same single pass, writing year cells
                                // instead of day or month cells.
                                for (iInt = 0; iInt < (foundRows.Length) && iCheckTemp < TempDataSet.Tables["Temp"].Rows.Count; iInt++)
                                {

                                    pbPercent.Value = iInt;

                                    strServiceName = Convert.ToString(foundRows[iInt]["ServiceName"]).TrimEnd();

                                    // Rows come from the rebuilt Yearly table, so each has exactly
                                    // one Unit and Price pair for every year in the range.
                                    drServiceRows = ServiceDataSet.Tables["Yearly"].NewRow();
                                    drServiceRows["ServiceName"] = strServiceName;

                                    // Year cells are named by the actual year, so this loop runs
                                    // over years, not over 0-based array slots.
                                    for (iInt2 = iStartYear; iInt2 <= iEndYear; iInt2++)
                                    {
                                        drServiceRows[iInt2.ToString() + ":Unit"] = 0;
                                        drServiceRows[iInt2.ToString() + ":Price"] = 0;

                                    }

                                    decTotalUnit = 0;
                                    decTotalPrice = 0;
                                    bWhileLoopIsAlright = true;

                                    while (iCheckTemp < TempDataSet.Tables["Temp"].Rows.Count & bWhileLoopIsAlright)
                                    {
                                        if (String.Compare(strServiceName, Convert.ToString(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["ServiceName"]).TrimEnd(), true) == 0)
                                        {

                                            // YearRead names the "yyyy:Unit" and "yyyy:Price"
                                            // cells. Subtracting the start year from it gives the
                                            // array slot.
                                            iDayNoPrint = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["YearRead"]);
                                            dec = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Number"]);
                                            deciPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Price"]);
                                            deciIncludeVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["PercentVat"]);
                                            deciPriceBeforeDiscountVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Money"]);
                                            deciPriceBeforeDiscountNoneVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["PriceBV"]);
                                            deciTotalAfterDiscount = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["TotalPrice"]);
                                            deciZeroVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["VatType"]);

                                            // The discount and VAT calculation is the same as in
                                            // the daily report.
                                            if (deciZeroVat == 0)
                                            {
                                                deciTotalNoneVat = deciPriceBeforeDiscountVat - deciPriceBeforeDiscountNoneVat;
                                            }
                                            else
                                            {
                                                deciTotalNoneVat = deciPriceBeforeDiscountVat - deciTotalAfterDiscount;
                                            }

                                            if (deciPriceBeforeDiscountVat != 0)
                                            {
                                                deciPercentDiscount = ((Convert.ToDecimal(100) * deciTotalNoneVat) / deciPriceBeforeDiscountVat);
                                            }
                                            else
                                            {
                                                deciPercentDiscount = Convert.ToDecimal(100);
                                            }

                                            if (deciZeroVat == 0)
                                            {
                                                deciPrice = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                                deciTotalPriceBeforeDiscountVat = deciPrice * ((Convert.ToDecimal(100) + deciIncludeVat) / Convert.ToDecimal(100));
                                            }
                                            else
                                            {
                                                deciTotalPriceBeforeDiscountVat = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                                deciPrice = deciPrice / ((Convert.ToDecimal(100) + deciIncludeVat) / Convert.ToDecimal(100));
                                                deciPrice = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                            }

                                            deci = dec * deciPrice;
                                            deci = Convert.ToDecimal(deci.ToString(myClass.GetDecimalPlacesFormatString()));

                                            dec2 = dec * deciTotalPriceBeforeDiscountVat;
                                            dec2 = Convert.ToDecimal(dec2.ToString(myClass.GetDecimalPlacesFormatString()));

                                            drServiceRows[iDayNoPrint.ToString() + ":Unit"] = dec + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Unit"]);

                                            decTotalUnit = decTotalUnit + dec;

                                            // Example: with a range starting at 2019, a line read
                                            // as 2020 adds to slot 1 and to the "2020:Unit" cell
                                            // of this row.
                                            deciGraphTotalUnitDay[iDayNoPrint - iStartYear] += dec;

                                            if (cbPriceType.SelectedIndex == 0)
                                            {
                                                drServiceRows[iDayNoPrint.ToString() + ":Price"] = deci + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Price"]);
                                                decTotalPrice = decTotalPrice + deci;

                                                deciGraphTotalPriceDay[iDayNoPrint - iStartYear] += deci;
                                            }
                                            else
                                            {
                                                drServiceRows[iDayNoPrint.ToString() + ":Price"] = dec2 + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Price"]);
                                                decTotalPrice = decTotalPrice + dec2;

                                                deciGraphTotalPriceDay[iDayNoPrint - iStartYear] += dec2;
                                            }

                                            iCheckTemp += 1;

                                        }
                                        else
                                        {
                                            bWhileLoopIsAlright = false;
                                        }


                                    }

                                    drServiceRows["TotalUnit"] = decTotalUnit;
                                    drServiceRows["TotalPrice"] = decTotalPrice;

                                    decTotalUnit2 += decTotalUnit;
                                    decTotalPrice2 += decTotalPrice;

                                    ServiceDataSet.Tables["Yearly"].Rows.Add(drServiceRows);

                                }

                            }
                            pbPercent.Value = 0;
                            pbPercent.Visible = false;
                            #region ดึงยอดขายรวม
                            if (bStatus)
                            {
                                drServiceRows = ServiceDataSet.Tables["Yearly"].NewRow();
                                // This is the same total label as in the daily and monthly
                                // reports, so the formatting handler recognises it here too.
                                drServiceRows["ServiceName"] = " Total (รวมทั้งสิ้น)";

                                drServiceRows["TotalUnit"] = decTotalUnit2;
                                drServiceRows["TotalPrice"] = decTotalPrice2;

                                #region Graph Units
                                ChartUnits.Titles.Clear();
                                ChartUnits.Titles.Add("Report Sell Service Units by Single Customer [ " + strCustomerName + " ] "
                                                      + " Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                                ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                                ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
                                #endregion
                                #region Graph Price

                                ChartPrice.Titles.Clear();
                                if (cbPriceType.SelectedIndex == 0)
                                {
                                    ChartPrice.Titles.Add("Report Sell Service Price by Single Customer [ " + strCustomerName + " ] "
                                                    + " Exclude VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                                }
                                else
                                {
                                    ChartPrice.Titles.Add("Report Sell Service Price by Single Customer [ " + strCustomerName + " ] "
                                                   + " Include VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                                }


                                ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                                ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
                                #endregion

                                strSeriesUnitsName = "Units (" + decTotalUnit2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                strSeriesPriceName = "Price (" + decTotalPrice2.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                #region New Series Graph

                                ChartUnits.Series.Add(strSeriesUnitsName);
                                ChartPrice.Series.Add(strSeriesPriceName);

                                ChartUnits.Series[strSeriesUnitsName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                                ChartPrice.Series[strSeriesPriceName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

                                if (cbShowNumber.Checked)
                                {
                                    ChartUnits.Series[strSeriesUnitsName].ShowLabelAsValue = true;
                                    ChartUnits.Series[strSeriesUnitsName].SmartLabels.Enabled = true;
                                    ChartPrice.Series[strSeriesPriceName].ShowLabelAsValue = true;
                                    ChartPrice.Series[strSeriesPriceName].SmartLabels.Enabled = true;
                                }

                                #endregion

                                // This adds one total-row cell pair and one chart point per year
                                // in the range.
                                for (iInt = iStartYear; iInt <= iEndYear; iInt++)
                                {
                                    drServiceRows[iInt.ToString() + ":Unit"] = deciGraphTotalUnitDay[iInt - iStartYear];
                                    drServiceRows[iInt.ToString() + ":Price"] = deciGraphTotalPriceDay[iInt - iStartYear];

                                    // The X value is the year as text, so the chart shows one bar
                                    // per year in the range, including years with no sales.
                                    ChartUnits.Series[strSeriesUnitsName].Points.AddXY(iInt.ToString(), Convert.ToDecimal(deciGraphTotalUnitDay[iInt - iStartYear].ToString(myClass.GetDecimalPlacesFormatString())));
                                    ChartPrice.Series[strSeriesPriceName].Points.AddXY(iInt.ToString(), Convert.ToDecimal(deciGraphTotalPriceDay[iInt - iStartYear].ToString(myClass.GetDecimalPlacesFormatString())));


                                }
                                // The total row leads the Yearly table, as in the other reports.
                                ServiceDataSet.Tables["Yearly"].Rows.InsertAt(drServiceRows, 0);
                                ChartUnits.ChartAreas["Default"].ReCalc();
                                ChartPrice.ChartAreas["Default"].ReCalc();
                                // InitGridService reads the year fields set at the top of this
                                // branch to add one column per year, and binds the Yearly table.
                                InitGridService();
                                lbNumberItemsService.Text = dtGService.RowCount.ToString() + " รายการ";

                            }
                            #endregion

                            #region ดึงเรียกยอดขายตามพนักงาน

                            // The yearly slots are zeroed again for the salesperson report; only
                            // slots 0 to iEndYear - iStartYear are touched.
                            decTotalUnit2 = 0;
                            decTotalPrice2 = 0;
                            for (iInt = iStartYear; iInt <= iEndYear; iInt++)
                            {
                                deciGraphTotalUnitDay[iInt-iStartYear] = 0;
                                deciGraphTotalPriceDay[iInt-iStartYear] = 0;
                            }

                            #region ดึงชื่อพนักงาน

                            // This is the same salesperson name query over the inclusive year
                            // range, with Officer joined outer as in the other branches.
                            cmdReport.CommandText =  " SELECT DISTINCT Sell.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName'"
                                                   + " FROM Sell LEFT OUTER JOIN Officer "
                                                   + " ON Sell.OfficerNumber = Officer.OfficerNumber"
                                                   + " LEFT OUTER JOIN SellD"
                                                   + " ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber"
                                                   + " WHERE "
                                                   + " SellD.Type = 2"
                                                   + " AND YEAR(Sell.DateTime) >= " + iStartYear.ToString()
                                                   + " AND YEAR(Sell.DateTime) <= " + iEndYear.ToString()
                                                   + " AND Sell.Status IS NULL "
                                                   + " AND Sell.CustomerNumber = " + lCustomerNumber.ToString();
                            if (tbServiceName.Text != "")
                            {
                                cmdReport.CommandText += " AND SellD.LineText LIKE @ServiceName";
                            }
                            if (lBranchNumber > 0)
                            {
                                cmdReport.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                            }

                            cmdReport.CommandText += " ORDER BY OfficerName ASC ";

                            try
                            {
                                cmdTemp = new SqlDataAdapter();
                                cmdTemp.SelectCommand = cmdReport;
                                OfficerDataSet.Clear();
                                cmdTemp.Fill(OfficerDataSet, "Officer");
                                cmdTemp.Dispose();
                            }
                            catch (Exception error)
                            {
                                bStatus = false;
                                strMessage = error.Message;
                            }
                            #endregion

                            if (bStatus)
                            {
                                #region ดึงยอดขาย

                                cmdReport.CommandText = " SELECT Sell.OfficerNumber,YEAR(Sell.DateTime) AS 'YearRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType"
                                                      + " FROM Sell LEFT OUTER JOIN SellD"
                                                      + " ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber"
                                                      + " WHERE "
                                                      + " SellD.Type = 2"
                                                      + " AND YEAR(Sell.DateTime) >= " + iStartYear.ToString()
                                                      + " AND YEAR(Sell.DateTime) <= " + iEndYear.ToString()
                                                      + " AND Sell.Status IS NULL "
                                                      + " AND Sell.CustomerNumber = " + lCustomerNumber.ToString();
                                if (tbServiceName.Text != "")
                                {
                                    cmdReport.CommandText += " AND SellD.LineText LIKE @ServiceName";
                                }
                                if (lBranchNumber > 0)
                                {
                                    cmdReport.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                                }

                                // The rows are ordered by officer number to match the number sort
                                // applied to the name list before the merge.
                                cmdReport.CommandText += " ORDER BY Sell.OfficerNumber ASC ";


                                try
                                {
                                    cmdTemp = new SqlDataAdapter();
                                    cmdTemp.SelectCommand = cmdReport;
                                    TempDataSet.Clear();
                                    cmdTemp.Fill(TempDataSet, "Temp");
                                    cmdTemp.Dispose();
                                }
                                catch (Exception error)
                                {
                                    bStatus = false;
                                    strMessage = error.Message;
                                }

                                #endregion
                            }

                            if (bStatus)
                            {
                                // The name list is sorted by number so the merge walks it in step
                                // with the sale rows ordered by number.
                                foundRows = OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");

                                pbPercent.Maximum = foundRows.Length;
                                pbPercent.Minimum = 0;
                                pbPercent.Value = 0;
                                pbPercent.Visible = true;

                                iCheckTemp = 0;
                                for (iInt = 0; iInt < (foundRows.Length) && iCheckTemp < TempDataSet.Tables["Temp"].Rows.Count; iInt++)
                                {

                                    pbPercent.Value = iInt;

                                    lSource = Convert.ToInt32(foundRows[iInt]["OfficerNumber"]);
                                    strOfficerName = Convert.ToString(foundRows[iInt]["OfficerName"]).TrimEnd();

                                    drServiceRows = OfficerDataSet.Tables["Yearly"].NewRow();
                                    drServiceRows["OfficerID"] = lSource;
                                    drServiceRows["OfficerName"] = strOfficerName;

                                    for (iInt2 = iStartYear; iInt2 <= iEndYear; iInt2++)
                                    {
                                        drServiceRows[iInt2.ToString() + ":Unit"] = 0;
                                        drServiceRows[iInt2.ToString() + ":Price"] = 0;

                                    }

                                    decTotalUnit = 0;
                                    decTotalPrice = 0;
                                    bWhileLoopIsAlright = true;

                                    while (iCheckTemp < TempDataSet.Tables["Temp"].Rows.Count & bWhileLoopIsAlright)
                                    {
                                        // This is the same merge keyed on officer number, which
                                        // relies on both lists being ordered by number.
                                        if (lSource == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["OfficerNumber"]))
                                        {

                                            // YearRead, a four-digit year within the range, names
                                            // the cells and gives the slot once iStartYear is
                                            // subtracted.
                                            iDayNoPrint = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["YearRead"]);
                                            dec = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Number"]);
                                            deciPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Price"]);
                                            deciIncludeVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["PercentVat"]);
                                            deciPriceBeforeDiscountVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["Money"]);
                                            deciPriceBeforeDiscountNoneVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["PriceBV"]);
                                            deciTotalAfterDiscount = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["TotalPrice"]);
                                            deciZeroVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iCheckTemp]["VatType"]);

                                            if (deciZeroVat == 0)
                                            {
                                                deciTotalNoneVat = deciPriceBeforeDiscountVat - deciPriceBeforeDiscountNoneVat;
                                            }
                                            else
                                            {
                                                deciTotalNoneVat = deciPriceBeforeDiscountVat - deciTotalAfterDiscount;
                                            }

                                            if (deciPriceBeforeDiscountVat != 0)
                                            {
                                                deciPercentDiscount = ((Convert.ToDecimal(100) * deciTotalNoneVat) / deciPriceBeforeDiscountVat);
                                            }
                                            else
                                            {
                                                deciPercentDiscount = Convert.ToDecimal(100);
                                            }

                                            if (deciZeroVat == 0)
                                            {
                                                deciPrice = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                                deciTotalPriceBeforeDiscountVat = deciPrice * ((Convert.ToDecimal(100) + deciIncludeVat) / Convert.ToDecimal(100));
                                            }
                                            else
                                            {
                                                deciTotalPriceBeforeDiscountVat = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                                deciPrice = deciPrice / ((Convert.ToDecimal(100) + deciIncludeVat) / Convert.ToDecimal(100));
                                                deciPrice = deciPrice * ((Convert.ToDecimal(100) - deciPercentDiscount) / Convert.ToDecimal(100));
                                            }

                                            deci = dec * deciPrice;
                                            deci = Convert.ToDecimal(deci.ToString(myClass.GetDecimalPlacesFormatString()));

                                            dec2 = dec * deciTotalPriceBeforeDiscountVat;
                                            dec2 = Convert.ToDecimal(dec2.ToString(myClass.GetDecimalPlacesFormatString()));

                                            drServiceRows[iDayNoPrint.ToString() + ":Unit"] = dec + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Unit"]);

                                            decTotalUnit = decTotalUnit + dec;

                                            // Example: a range of 2019 to 2021 and a line read as
                                            // 2021 add to slot 2, the last slot used in a length-4
                                            // array.
                                            deciGraphTotalUnitDay[iDayNoPrint - iStartYear] += dec;

                                            if (cbPriceType.SelectedIndex == 0)
                                            {
                                                drServiceRows[iDayNoPrint.ToString() + ":Price"] = deci + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Price"]);
                                                decTotalPrice = decTotalPrice + deci;

                                                deciGraphTotalPriceDay[iDayNoPrint - iStartYear] += deci;
                                            }
                                            else
                                            {
                                                drServiceRows[iDayNoPrint.ToString() + ":Price"] = dec2 + Convert.ToDecimal(drServiceRows[iDayNoPrint.ToString() + ":Price"]);
                                                decTotalPrice = decTotalPrice + dec2;

                                                deciGraphTotalPriceDay[iDayNoPrint - iStartYear] += dec2;
                                            }

                                            iCheckTemp += 1;

                                        }
                                        else
                                        {
                                            bWhileLoopIsAlright = false;
                                        }
                                    }

                                    drServiceRows["TotalUnit"] = decTotalUnit;
                                    drServiceRows["TotalPrice"] = decTotalPrice;

                                    decTotalUnit2 += decTotalUnit;
                                    decTotalPrice2 += decTotalPrice;

                                    OfficerDataSet.Tables["Yearly"].Rows.Add(drServiceRows);

                                }

                            }
                            pbPercent.Value = 0;
                            pbPercent.Visible = false;
                            #region เรียกดูยอดขายรวม
                            if (bStatus)
                            {
                                drServiceRows = OfficerDataSet.Tables["Yearly"].NewRow();
                                // OfficerID 0 marks this as the total row.
                                drServiceRows["OfficerID"] = 0;
                                drServiceRows["OfficerName"] = " Total (รวมทั้งสิ้น)";

                                drServiceRows["TotalUnit"] = decTotalUnit2;
                                drServiceRows["TotalPrice"] = decTotalPrice2;


                                for (iInt = iStartYear; iInt <= iEndYear; iInt++)
                                {
                                    drServiceRows[iInt.ToString() + ":Unit"] = deciGraphTotalUnitDay[iInt - iStartYear];
                                    drServiceRows[iInt.ToString() + ":Price"] = deciGraphTotalPriceDay[iInt - iStartYear];
                                }

                                OfficerDataSet.Tables["Yearly"].Rows.InsertAt(drServiceRows, 0);
                                // iReportType is 3, so InitGridOfficer adds one column per year in
                                // the stored range and binds the officer Yearly table.
                                InitGridOfficer();
                                lbNumberItemsOfficer.Text = dtGOfficer.RowCount.ToString() + " รายการ";

                            }
                            #endregion

                                #endregion

                        }
                        else
                        {
                            // Nothing is queried in this case. The chart series were already
                            // cleared at the start of the search, so the charts come up empty,
                            // while both grids, their labels and the chart titles keep what the
                            // previous search showed.
                            bStatus = false;
                            strMessage = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
                        }
                    }

                #endregion

                }

            // This closes the one connection all the queries used. SqlDataAdapter.Fill leaves an
            // already open connection open.
            cnnReport.Close();

            // The wait cursor is removed before any message box appears.
            this.Cursor = Cursors.Default;

            // Only the message from the first failure is kept, because every later step checks
            // bStatus first.
            if (bStatus == false)
            {
                // strMessage holds either a fixed validation text or the Message of the exception
                // from the first failed step.
                MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This rebuilds the service grid from nothing: the fixed columns first, then one column
        /// per period for the chosen view, bound to the table that matches iReportType. It runs
        /// after each search and whenever the view type changes.
        /// </summary>
        private void InitGridService()
        {
            string strCaption = "";

            // Two styles are built per call: PaleTurquoise backs the TotalUnit column and Pink the
            // TotalPrice column, in every report type.
            Janus.Windows.GridEX.GridEXFormatStyle fmTotalUnit = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle fmTotalPrice = new Janus.Windows.GridEX.GridEXFormatStyle();
            
            fmTotalUnit.BackColor = Color.PaleTurquoise;
            fmTotalPrice.BackColor = Color.Pink;

            // Unbinding and clearing the structure drops columns left over from an earlier report
            // type or year range.
            dtGService.DataSource = null;
            dtGService.ClearStructure();

            // A fresh root table replaces the old one, so no column, key or sort key from the
            // previous build survives.
            Janus.Windows.GridEX.GridEXTable GridEXTable1 = new Janus.Windows.GridEX.GridEXTable();

            dtGService.RootTable = GridEXTable1;
            Janus.Windows.GridEX.GridEXColumn ColumnName = null;

            ColumnName = new Janus.Windows.GridEX.GridEXColumn();

            // The same string serves as caption, DataMember and Key. ChangeColumnCaptionService
            // later replaces only the caption and finds the column by this key.
            strCaption = "ServiceName";
            ColumnName.Caption = strCaption;
            ColumnName.DataMember = strCaption;
            ColumnName.Key = strCaption;
            ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtGService.RootTable.Columns.Add(ColumnName);

            ColumnName = new Janus.Windows.GridEX.GridEXColumn();

            strCaption = "TotalUnit";
            ColumnName.Caption = strCaption;
            ColumnName.DataMember = strCaption;
            ColumnName.Key = strCaption;
            ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            // Far alignment puts the numbers against the right edge of their header and cells.
            ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            // CellStyle gives the total columns their background colour.
            ColumnName.CellStyle = fmTotalUnit;
            dtGService.RootTable.Columns.Add(ColumnName);
            ColumnName = new Janus.Windows.GridEX.GridEXColumn();
            strCaption = "TotalPrice";
            ColumnName.Caption = strCaption;
            ColumnName.DataMember = strCaption;
            ColumnName.Key = strCaption;
            ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            ColumnName.CellStyle = fmTotalPrice;
            dtGService.RootTable.Columns.Add(ColumnName);

            // View 1 adds unit columns and view 2 adds price columns; with view 0 only the fixed
            // columns appear. Each DataMember must exist in the bound table, because
            // ChangeGridFormatService looks it up there.
            if (iReportType == 1)
            {
                // Example: daily with the units view adds 31 columns keyed "1:Unit" to "31:Unit"
                // and captioned "1" to "31"; with the price view the keys end in ":Price" instead.
                for (int iInt = 1; iInt <= 31; iInt++)
                {
                    if (iServiceViewType == 1)
                    {
                        ColumnName = new Janus.Windows.GridEX.GridEXColumn();
                        strCaption = iInt.ToString();
                        ColumnName.Caption = strCaption;
                        ColumnName.DataMember = iInt.ToString() + ":Unit";
                        ColumnName.Key = iInt.ToString() + ":Unit";
                        ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtGService.RootTable.Columns.Add(ColumnName);
                    }
                    else if (iServiceViewType == 2)
                    {
                        ColumnName = new Janus.Windows.GridEX.GridEXColumn();
                        strCaption = iInt.ToString();
                        ColumnName.Caption = strCaption;
                        ColumnName.DataMember = iInt.ToString() + ":Price";
                        ColumnName.Key = iInt.ToString() + ":Price";
                        ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtGService.RootTable.Columns.Add(ColumnName);
                    }

                }

                // The Daily table exists once InitReportDataSet has run in Load, so this test
                // passes on every search made after load.
                if (ServiceDataSet.Tables["Daily"] != null)
                {
                    dtGService.SetDataBinding(ServiceDataSet, "Daily");
                }
            }
            else if (iReportType == 2)
            {
                // Example: monthly with the price view adds 12 columns keyed "1:Price" to
                // "12:Price".
                for (int iInt = 1; iInt <= 12; iInt++)
                {
                    if (iServiceViewType == 1)
                    {
                        ColumnName = new Janus.Windows.GridEX.GridEXColumn();
                        strCaption = iInt.ToString();
                        ColumnName.Caption = strCaption;
                        ColumnName.DataMember = iInt.ToString() + ":Unit";
                        ColumnName.Key = iInt.ToString() + ":Unit";
                        ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtGService.RootTable.Columns.Add(ColumnName);
                    }
                    else if (iServiceViewType == 2)
                    {
                        ColumnName = new Janus.Windows.GridEX.GridEXColumn();
                        strCaption = iInt.ToString();
                        ColumnName.Caption = strCaption;
                        ColumnName.DataMember = iInt.ToString() + ":Price";
                        ColumnName.Key = iInt.ToString() + ":Price";
                        ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtGService.RootTable.Columns.Add(ColumnName);
                    }
                }

                if (ServiceDataSet.Tables["Monthly"] != null)
                {
                    dtGService.SetDataBinding(ServiceDataSet, "Monthly");
                }
            }
            else if (iReportType == 3)
            {
                // The loop uses the year fields set by the yearly search, and the matching year
                // columns must still exist in the Yearly table.
                for (int iInt = iStartYear; iInt <= iEndYear; iInt++)
                {
                    if (iServiceViewType == 1)
                    {
                        ColumnName = new Janus.Windows.GridEX.GridEXColumn();
                        strCaption = iInt.ToString();
                        ColumnName.Caption = strCaption;
                        ColumnName.DataMember = iInt.ToString() + ":Unit";
                        ColumnName.Key = iInt.ToString() + ":Unit";
                        ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtGService.RootTable.Columns.Add(ColumnName);
                    }
                    else if (iServiceViewType == 2)
                    {
                        ColumnName = new Janus.Windows.GridEX.GridEXColumn();
                        strCaption = iInt.ToString();
                        ColumnName.Caption = strCaption;
                        ColumnName.DataMember = iInt.ToString() + ":Price";
                        ColumnName.Key = iInt.ToString() + ":Price";
                        ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtGService.RootTable.Columns.Add(ColumnName);
                    }
                }

                // The Yearly table exists only after a yearly search has passed the year check,
                // which is also the only way iReportType becomes 3.
                if (ServiceDataSet.Tables["Yearly"] != null)
                {
                    dtGService.SetDataBinding(ServiceDataSet, "Yearly");
                }
            }

            // Formatting looks columns up by DataMember, and the caption pass looks them up by
            // key.
            ChangeGridFormatService();
            // Captions are set after formatting, and both passes act on the columns just added.
            ChangeColumnCaptionService();

            Janus.Windows.GridEX.GridEXSortKey SortKey;

            // dtGService.Tables[0] is the root table set above. The sort key is added fresh each
            // time, because the old root table and its sort keys were dropped with the structure.
            SortKey = new Janus.Windows.GridEX.GridEXSortKey(dtGService.Tables[0].Columns["ServiceName"], Janus.Windows.GridEX.SortOrder.Ascending);
            dtGService.RootTable.SortKeys.Add(SortKey);

            // Autosizing comes last, after binding, formatting and captions, so the widths fit the
            // final text.
            dtGService.AutoSizeColumns();

        }

        /// <summary>
        /// This picks a display format from each bound column's data type. Decimals get the shared
        /// format with thousands separators.
        /// </summary>
        private void ChangeGridFormatService()
        {
            // InitGridService is only called while iReportType is 1, 2 or 3, so one of the lookups
            // below always sets DataType for each column.
            System.Type DataType = null;

            foreach (Janus.Windows.GridEX.GridEXColumn column in dtGService.RootTable.Columns)
            {
                // Each DataMember must name a column of the current table; otherwise Columns[...]
                // returns null and reading DataType throws.
                if (iReportType == 1)
                {
                    DataType = ServiceDataSet.Tables["Daily"].Columns[column.DataMember].DataType;
                }
                else if (iReportType == 2)
                {
                    DataType = ServiceDataSet.Tables["Monthly"].Columns[column.DataMember].DataType;
                }
                else if (iReportType == 3)
                {
                    DataType = ServiceDataSet.Tables["Yearly"].Columns[column.DataMember].DataType;
                }

                // The service tables have no integer or date columns. ServiceName is a string and
                // gets no format, and every other column is Decimal.
                if (DataType == System.Type.GetType("System.Int16") || DataType == System.Type.GetType("System.Int32") || DataType == System.Type.GetType("System.Int64"))
                {
                    column.FormatString = "N0";
                    column.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Text;
                    column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.Decimal"))
                {
                    // Example, if the shared format has two decimal places and thousands
                    // separators: 1234.5 is shown as 1,234.50.
                    column.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.DateTime"))
                {
                    column.FormatString = "dd MMMM yyyy";
                    column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Captions are set through the keys InitGridService gave the fixed columns, so a key
        /// changed there must be changed here too.
        /// </summary>
        private void ChangeColumnCaptionService()
        {
            dtGService.RootTable.Columns["ServiceName"].Caption = "ชื่อบริการ (Service Name)";
            dtGService.RootTable.Columns["TotalUnit"].Caption = "Total Units";
          
            // EV marks prices excluding VAT and IV prices including it. The combo is read at the
            // time the grid is built.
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
        /// Changing the view rebuilds only the service grid from tables already filled. No query
        /// runs, and the charts stay as they are.
        /// </summary>
        private void cbServiceViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 1 means units, 2 means price, and 0 means nothing has been selected yet.
            iServiceViewType = cbServiceViewType.SelectedIndex + 1;

            // iReportType is 0 until the first search, so no grid is built before there is data.
            if (iReportType != 0)
            {
                InitGridService();
            }

        }

        /// <summary>
        /// This colours each row as the grid loads it. The total row is red, zero values are light
        /// grey, and other values are black (red on the total row).
        /// </summary>
        private void dtGService_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            string strValue = "";
            Decimal dec = 0, dec2 = 0, deciMonth = 0, decdeciPrice = 0;
            
            // A null service name becomes an empty string and is styled as an ordinary row.
            strValue = Convert.ToString(e.Row.Cells["ServiceName"].Value).TrimEnd();

            // This must match the label set in btSearch_Click, leading space included; TrimEnd
            // only removes trailing blanks.
            if (strValue == " Total (รวมทั้งสิ้น)")
            {
                // The cell styles set below also give the total row's number cells their own
                // colours, either ColorTotalRowFore or ColorZeroFore.
                Janus.Windows.GridEX.GridEXFormatStyle fmTotalRow = new Janus.Windows.GridEX.GridEXFormatStyle();
                fmTotalRow.ForeColor = Color.Red;
                e.Row.RowStyle = fmTotalRow;
            }
            #region Total Unit

            // Convert.ToDecimal throws on DBNull, so every cell read here must hold a number.
            // btSearch_Click fills them all.
            dec = Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);

            // Zero turns light grey in every row, the total row included, so a period with no
            // sales looks faded even among the red totals.
            if (dec == 0)
            {
                #region Zero

                Janus.Windows.GridEX.GridEXFormatStyle fmLight = new Janus.Windows.GridEX.GridEXFormatStyle();
                fmLight.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = fmLight;

                #endregion
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle fmNormal = new Janus.Windows.GridEX.GridEXFormatStyle();
                if (strValue == " Total (รวมทั้งสิ้น)")
                {
                    fmNormal.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    fmNormal.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalUnit"].FormatStyle = fmNormal;
            }
            #endregion
            #region Total Price

            // TotalPrice is styled by the same rule as TotalUnit.
            dec2 = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);

            if (dec2 == 0)
            {
                #region Zero

                Janus.Windows.GridEX.GridEXFormatStyle fmLight = new Janus.Windows.GridEX.GridEXFormatStyle();
                fmLight.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = fmLight;

                #endregion
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle fmNormal = new Janus.Windows.GridEX.GridEXFormatStyle();
                if (strValue == " Total (รวมทั้งสิ้น)")
                {
                    fmNormal.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    fmNormal.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalPrice"].FormatStyle = fmNormal;
            }
            #endregion

            #region เตรียมขึ้นยอดขาย

            // Only the period columns of the current view exist in the grid, so only those cells
            // are styled.
            if (iReportType == 1)
            {
                // The loop bounds and view checks here mirror InitGridService, so every key read
                // is a column the grid holds.
                for (int iInt = 1; iInt <= 31; iInt++)
                {
                    if (iServiceViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fmTotalCostofGood = new Janus.Windows.GridEX.GridEXFormatStyle();
                        deciMonth = Convert.ToDecimal(e.Row.Cells[iInt.ToString() + ":Unit"].Value);
                        if (deciMonth == 0)
                        {
                            fmTotalCostofGood.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (strValue == " Total (รวมทั้งสิ้น)")
                            {
                                fmTotalCostofGood.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                fmTotalCostofGood.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iInt.ToString() + ":Unit"].FormatStyle = fmTotalCostofGood;
                    }
                    else if (iServiceViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fmTotalProfit = new Janus.Windows.GridEX.GridEXFormatStyle();
                        decdeciPrice = Convert.ToDecimal(e.Row.Cells[iInt.ToString() + ":Price"].Value);
                        if (decdeciPrice == 0)
                        {
                            fmTotalProfit.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (strValue == " Total (รวมทั้งสิ้น)")
                            {
                                fmTotalProfit.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                fmTotalProfit.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iInt.ToString() + ":Price"].FormatStyle = fmTotalProfit;
                    }
                }
            }

            else if (iReportType == 2)
            {
                // This covers months 1 to 12, matching the month columns InitGridService adds for
                // the Monthly table.
                for (int iInt = 1; iInt <= 12; iInt++)
                {
                    if (iServiceViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fmTotalCostofGood = new Janus.Windows.GridEX.GridEXFormatStyle();
                        deciMonth = Convert.ToDecimal(e.Row.Cells[iInt.ToString() + ":Unit"].Value);
                        if (deciMonth == 0)
                        {
                            fmTotalCostofGood.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (strValue == " Total (รวมทั้งสิ้น)")
                            {
                                fmTotalCostofGood.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                fmTotalCostofGood.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iInt.ToString() + ":Unit"].FormatStyle = fmTotalCostofGood;
                    }
                    else if (iServiceViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fmTotalProfit = new Janus.Windows.GridEX.GridEXFormatStyle();
                        decdeciPrice = Convert.ToDecimal(e.Row.Cells[iInt.ToString() + ":Price"].Value);
                        if (decdeciPrice == 0)
                        {
                            fmTotalProfit.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (strValue == " Total (รวมทั้งสิ้น)")
                            {
                                fmTotalProfit.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                fmTotalProfit.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iInt.ToString() + ":Price"].FormatStyle = fmTotalProfit;
                    }
                }
            }

            else if (iReportType == 3)
            {
                // The year fields describe the bound Yearly table, because the yearly search sets
                // them and rebuilds the table's columns together before any grid build.
                for (int iInt = iStartYear; iInt <= iEndYear; iInt++)
                {
                    if (iServiceViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fmTotalCostofGood = new Janus.Windows.GridEX.GridEXFormatStyle();
                        deciMonth = Convert.ToDecimal(e.Row.Cells[iInt.ToString() + ":Unit"].Value);
                        if (deciMonth == 0)
                        {
                            fmTotalCostofGood.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (strValue == " Total (รวมทั้งสิ้น)")
                            {
                                fmTotalCostofGood.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                fmTotalCostofGood.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iInt.ToString() + ":Unit"].FormatStyle = fmTotalCostofGood;
                    }
                    else if (iServiceViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fmTotalProfit = new Janus.Windows.GridEX.GridEXFormatStyle();
                        decdeciPrice = Convert.ToDecimal(e.Row.Cells[iInt.ToString() + ":Price"].Value);
                        if (decdeciPrice == 0)
                        {
                            fmTotalProfit.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (strValue == " Total (รวมทั้งสิ้น)")
                            {
                                fmTotalProfit.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                fmTotalProfit.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iInt.ToString() + ":Price"].FormatStyle = fmTotalProfit;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// This works like InitGridService, but with OfficerID and OfficerName as the fixed columns
        /// in front.
        /// </summary>
        private void InitGridOfficer()
        {
            string strCaption = "";

            Janus.Windows.GridEX.GridEXFormatStyle fmTotalUnit = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle fmTotalPrice = new Janus.Windows.GridEX.GridEXFormatStyle();

            fmTotalUnit.BackColor = Color.PaleTurquoise;
            fmTotalPrice.BackColor = Color.Pink;

            dtGOfficer.DataSource = null;
            dtGOfficer.ClearStructure();

            Janus.Windows.GridEX.GridEXTable GridEXTable1 = new Janus.Windows.GridEX.GridEXTable();

            dtGOfficer.RootTable = GridEXTable1;
            Janus.Windows.GridEX.GridEXColumn ColumnName = null;


            ColumnName = new Janus.Windows.GridEX.GridEXColumn();

            // OfficerID is shown as its own column, so the total row's 0 appears there;
            // dtGOfficer_FormattingRow greys that cell.
            strCaption = "OfficerID";
            ColumnName.Caption = strCaption;
            ColumnName.DataMember = strCaption;
            ColumnName.Key = strCaption;
            ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtGOfficer.RootTable.Columns.Add(ColumnName);

            ColumnName = new Janus.Windows.GridEX.GridEXColumn();

            strCaption = "OfficerName";
            ColumnName.Caption = strCaption;
            ColumnName.DataMember = strCaption;
            ColumnName.Key = strCaption;
            ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtGOfficer.RootTable.Columns.Add(ColumnName);

            ColumnName = new Janus.Windows.GridEX.GridEXColumn();

            strCaption = "TotalUnit";
            ColumnName.Caption = strCaption;
            ColumnName.DataMember = strCaption;
            ColumnName.Key = strCaption;
            ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            ColumnName.CellStyle = fmTotalUnit;
            dtGOfficer.RootTable.Columns.Add(ColumnName);
            ColumnName = new Janus.Windows.GridEX.GridEXColumn();
            strCaption = "TotalPrice";
            ColumnName.Caption = strCaption;
            ColumnName.DataMember = strCaption;
            ColumnName.Key = strCaption;
            ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            ColumnName.CellStyle = fmTotalPrice;
            dtGOfficer.RootTable.Columns.Add(ColumnName);

            // The period columns follow the same scheme as in the service grid: 31 days, 12
            // months, or one per year of the stored range, keyed "n:Unit" or "n:Price".
            if (iReportType == 1)
            {
                for (int iInt = 1; iInt <= 31; iInt++)
                {
                    if (iOfficerViewType == 1)
                    {
                        ColumnName = new Janus.Windows.GridEX.GridEXColumn();
                        strCaption = iInt.ToString();
                        ColumnName.Caption = strCaption;
                        ColumnName.DataMember = iInt.ToString() + ":Unit";
                        ColumnName.Key = iInt.ToString() + ":Unit";
                        ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;

                        dtGOfficer.RootTable.Columns.Add(ColumnName);
                    }
                    else if (iOfficerViewType == 2)
                    {
                        ColumnName = new Janus.Windows.GridEX.GridEXColumn();
                        strCaption = iInt.ToString();
                        ColumnName.Caption = strCaption;
                        ColumnName.DataMember = iInt.ToString() + ":Price";
                        ColumnName.Key = iInt.ToString() + ":Price";
                        ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtGOfficer.RootTable.Columns.Add(ColumnName);
                    }

                }
                // The officer Daily table exists from load, so binding always happens for daily
                // reports.
                if (OfficerDataSet.Tables["Daily"] != null)
                {
                    dtGOfficer.SetDataBinding(OfficerDataSet, "Daily");
                }
            }
            else if (iReportType == 2)
            {
                for (int iInt = 1; iInt <= 12; iInt++)
                {
                    if (iOfficerViewType == 1)
                    {
                        ColumnName = new Janus.Windows.GridEX.GridEXColumn();
                        strCaption = iInt.ToString();
                        ColumnName.Caption = strCaption;
                        ColumnName.DataMember = iInt.ToString() + ":Unit";
                        ColumnName.Key = iInt.ToString() + ":Unit";
                        ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtGOfficer.RootTable.Columns.Add(ColumnName);
                    }
                    else if (iOfficerViewType == 2)
                    {
                        ColumnName = new Janus.Windows.GridEX.GridEXColumn();
                        strCaption = iInt.ToString();
                        ColumnName.Caption = strCaption;
                        ColumnName.DataMember = iInt.ToString() + ":Price";
                        ColumnName.Key = iInt.ToString() + ":Price";
                        ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtGOfficer.RootTable.Columns.Add(ColumnName);
                    }
                }

                if (OfficerDataSet.Tables["Monthly"] != null)
                {
                    dtGOfficer.SetDataBinding(OfficerDataSet, "Monthly");
                }
            }
            else if (iReportType == 3)
            {
                for (int iInt = iStartYear; iInt <= iEndYear; iInt++)
                {
                    if (iOfficerViewType == 1)
                    {
                        ColumnName = new Janus.Windows.GridEX.GridEXColumn();
                        strCaption = iInt.ToString();
                        ColumnName.Caption = strCaption;
                        ColumnName.DataMember = iInt.ToString() + ":Unit";
                        ColumnName.Key = iInt.ToString() + ":Unit";
                        ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtGOfficer.RootTable.Columns.Add(ColumnName);
                    }
                    else if (iOfficerViewType == 2)
                    {
                        ColumnName = new Janus.Windows.GridEX.GridEXColumn();
                        strCaption = iInt.ToString();
                        ColumnName.Caption = strCaption;
                        ColumnName.DataMember = iInt.ToString() + ":Price";
                        ColumnName.Key = iInt.ToString() + ":Price";
                        ColumnName.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        ColumnName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        ColumnName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;

                        dtGOfficer.RootTable.Columns.Add(ColumnName);
                    }
                }

                // As for the service grid, the officer Yearly table exists only after a yearly
                // search passes its year check.
                if (OfficerDataSet.Tables["Yearly"] != null)
                {
                    dtGOfficer.SetDataBinding(OfficerDataSet, "Yearly");
                }
            }

            // Formatting and captions follow the binding, as in the service grid.
            ChangeGridFormatOfficer();
            ChangeColumnCaptionOfficer();

            Janus.Windows.GridEX.GridEXSortKey SortKey;

            // This grid sorts by OfficerName, not by OfficerID. The total row keeps its label with
            // a leading space, like the service total row.
            SortKey = new Janus.Windows.GridEX.GridEXSortKey(dtGOfficer.Tables[0].Columns["OfficerName"], Janus.Windows.GridEX.SortOrder.Ascending);
            dtGOfficer.RootTable.SortKeys.Add(SortKey);

            dtGOfficer.AutoSizeColumns();
        }

        /// <summary>
        /// This applies the same type-based formatting as ChangeGridFormatService, with column
        /// types read from OfficerDataSet's table for iReportType. Here OfficerID is the one
        /// integer column and OfficerName the one string column.
        /// </summary>
        private void ChangeGridFormatOfficer()
        {
            System.Type DataType = null;

            foreach (Janus.Windows.GridEX.GridEXColumn column in dtGOfficer.RootTable.Columns)
            {
                if (iReportType == 1)
                {
                    DataType = OfficerDataSet.Tables["Daily"].Columns[column.DataMember].DataType;
                }
                else if (iReportType == 2)
                {
                    DataType = OfficerDataSet.Tables["Monthly"].Columns[column.DataMember].DataType;
                }
                else if (iReportType == 3)
                {
                    DataType = OfficerDataSet.Tables["Yearly"].Columns[column.DataMember].DataType;
                }

                // OfficerID is Int32, so it is shown with N0 and compared as text.
                if (DataType == System.Type.GetType("System.Int16") || DataType == System.Type.GetType("System.Int32") || DataType == System.Type.GetType("System.Int64"))
                {
                    column.FormatString = "N0";
                    column.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Text;
                    column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.Decimal"))
                {
                    column.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (DataType == System.Type.GetType("System.DateTime"))
                {
                    column.FormatString = "dd MMMM yyyy";
                    column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// This replaces the placeholder captions that InitGridOfficer set from the column keys;
        /// the keys must match those used there.
        /// </summary>
        private void ChangeColumnCaptionOfficer()
        {
            // ID is the caption for the OfficerID column, whose total-row value is 0.
            dtGOfficer.RootTable.Columns["OfficerID"].Caption = "ID";
            dtGOfficer.RootTable.Columns["OfficerName"].Caption = "ชื่อพนักงานขาย (Sale Name)";
            dtGOfficer.RootTable.Columns["TotalUnit"].Caption = "Total Units";
         
            if (cbPriceType.SelectedIndex == 0)
            {
                dtGOfficer.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
            }
            else
            {
                dtGOfficer.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
            }
        }

        /// <summary>
        /// Like the service view handler, this rebuilds only the salesperson grid from data already
        /// loaded, and only after the first search.
        /// </summary>
        private void cbOfficerViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            iOfficerViewType = cbOfficerViewType.SelectedIndex + 1;

            if (iReportType != 0)
            {
                InitGridOfficer();
            }

        }

        /// <summary>
        /// The total row is detected by OfficerID 0 rather than by its name.
        /// </summary>
        private void dtGOfficer_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // lNumber is Int64 but is filled through Convert.ToInt32; OfficerID is an Int32
            // column, so the value always fits.
            Int64 lNumber = 0;
            Decimal dec = 0, dec2 = 0, deciMonth = 0,decdeciPrice = 0;

            // fmLight greys only the total row's ID cell; the zero styles further down are
            // separate objects.
            Janus.Windows.GridEX.GridEXFormatStyle fmLight = new Janus.Windows.GridEX.GridEXFormatStyle();
            fmLight.ForeColor = ColorZeroFore;
           
            // OfficerID is set on every row, including 0 on the total row, so this conversion
            // never sees DBNull.
            lNumber = Convert.ToInt32(e.Row.Cells["OfficerID"].Value);

            if (lNumber == 0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle fmTotalRow = new Janus.Windows.GridEX.GridEXFormatStyle();
                fmTotalRow.ForeColor = Color.Red;
                e.Row.RowStyle = fmTotalRow;
                // The total row's ID cell is greyed so that its 0 does not stand out.
                e.Row.Cells["OfficerID"].FormatStyle = fmLight;
            }
            #region Total Unit

            dec = Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);

            // Zero units are greyed in every row, the total row included.
            if (dec == 0)
            {
                #region Zero

                Janus.Windows.GridEX.GridEXFormatStyle fmZero = new Janus.Windows.GridEX.GridEXFormatStyle();
                fmZero.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = fmZero;

                #endregion
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle fmNormal = new Janus.Windows.GridEX.GridEXFormatStyle();
                if (lNumber == 0)
                {
                    fmNormal.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    fmNormal.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalUnit"].FormatStyle = fmNormal;
            }
            #endregion
            #region Total Price

            dec2 = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);

            if (dec2 == 0)
            {
                #region Zero

                Janus.Windows.GridEX.GridEXFormatStyle fmLight2 = new Janus.Windows.GridEX.GridEXFormatStyle();
                fmLight2.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = fmLight2;

                #endregion
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle fmNormal2 = new Janus.Windows.GridEX.GridEXFormatStyle();
                if (lNumber == 0)
                {
                    fmNormal2.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    fmNormal2.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalPrice"].FormatStyle = fmNormal2;
            }
            #endregion

            #region เตรียมขึ้นยอดขาย

            // The loop bounds and view checks mirror InitGridOfficer, so only cells of existing
            // columns are read.
            if (iReportType == 1)
            {
                for (int iInt = 1; iInt <= 31; iInt++)
                {
                    if (iOfficerViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fmTotalCostofGood = new Janus.Windows.GridEX.GridEXFormatStyle();
                        deciMonth = Convert.ToDecimal(e.Row.Cells[iInt.ToString() + ":Unit"].Value);
                        if (deciMonth == 0)
                        {
                            fmTotalCostofGood.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lNumber == 0)
                            {
                                fmTotalCostofGood.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                fmTotalCostofGood.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[iInt.ToString() + ":Unit"].FormatStyle = fmTotalCostofGood;
                    }
                    else if (iOfficerViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fmTotalProfit = new Janus.Windows.GridEX.GridEXFormatStyle();
                        decdeciPrice = Convert.ToDecimal(e.Row.Cells[iInt.ToString() + ":Price"].Value);
                        if (decdeciPrice == 0)
                        {
                            fmTotalProfit.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lNumber == 0)
                            {
                                fmTotalProfit.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                fmTotalProfit.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[iInt.ToString() + ":Price"].FormatStyle = fmTotalProfit;
                    }
                }
            }

            else if (iReportType == 2)
            {
                for (int iInt = 1; iInt <= 12; iInt++)
                {
                    if (iOfficerViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fmTotalCostofGood = new Janus.Windows.GridEX.GridEXFormatStyle();
                        deciMonth = Convert.ToDecimal(e.Row.Cells[iInt.ToString() + ":Unit"].Value);
                        if (deciMonth == 0)
                        {
                            fmTotalCostofGood.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lNumber == 0)
                            {
                                fmTotalCostofGood.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                fmTotalCostofGood.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[iInt.ToString() + ":Unit"].FormatStyle = fmTotalCostofGood;
                    }
                    else if (iOfficerViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fmTotalProfit = new Janus.Windows.GridEX.GridEXFormatStyle();
                        decdeciPrice = Convert.ToDecimal(e.Row.Cells[iInt.ToString() + ":Price"].Value);
                        if (decdeciPrice == 0)
                        {
                            fmTotalProfit.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lNumber == 0)
                            {
                                fmTotalProfit.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                fmTotalProfit.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[iInt.ToString() + ":Price"].FormatStyle = fmTotalProfit;
                    }
                }
            }

            else if (iReportType == 3)
            {
                // This uses the stored year range, which matches the officer Yearly table's
                // columns after each yearly search.
                for (int iInt = iStartYear; iInt <= iEndYear; iInt++)
                {
                    if (iOfficerViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fmTotalCostofGood = new Janus.Windows.GridEX.GridEXFormatStyle();
                        deciMonth = Convert.ToDecimal(e.Row.Cells[iInt.ToString() + ":Unit"].Value);
                        if (deciMonth == 0)
                        {
                            fmTotalCostofGood.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lNumber == 0)
                            {
                                fmTotalCostofGood.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                fmTotalCostofGood.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[iInt.ToString() + ":Unit"].FormatStyle = fmTotalCostofGood;
                    }
                    else if (iOfficerViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fmTotalProfit = new Janus.Windows.GridEX.GridEXFormatStyle();
                        decdeciPrice = Convert.ToDecimal(e.Row.Cells[iInt.ToString() + ":Price"].Value);
                        if (decdeciPrice == 0)
                        {
                            fmTotalProfit.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lNumber == 0)
                            {
                                fmTotalProfit.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                fmTotalProfit.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[iInt.ToString() + ":Price"].FormatStyle = fmTotalProfit;
                    }
                }
            }

            #endregion
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This shows only the date controls the chosen report uses: month and year for daily, year
        /// for monthly, and start and end year for yearly. The Enter navigation checks these
        /// Visible flags.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching the report type only changes which inputs are shown. iReportType and both
            // grids keep the last search's layout until Search is pressed again.
            if (cbReportType.SelectedIndex == 0)
            {
                lbMonth.Visible = true;
                cbMonth.Visible = true;
                // The & marks the next letter as the label's keyboard access key. The label text
                // switches between "Year" and "Start Year" with the report type.
                lbStartYear.Text = "&Year (ปี)";
                lbStartYear.Visible = true;
                dpStartYear.Visible = true;
                lbEndYear.Visible = false;
                dpEndYear.Visible = false;

            }
            else if (cbReportType.SelectedIndex == 1)
            {
                lbMonth.Visible = false;
                // For the monthly report the year picker is the only date input left.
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
                // For the yearly report the start picker is relabelled and the end picker appears.
                lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
                lbStartYear.Visible = true;
                dpStartYear.Visible = true;
                lbEndYear.Visible = true;
                dpEndYear.Visible = true;
            }
        }

        private void MakeTrueValue()
        {
            // Trimming writes back into the box, so the LIKE parameter and the empty tests in
            // btSearch_Click see the same text, and a filter of only spaces becomes no filter.
            tbServiceName.Text = tbServiceName.Text.Trim();

            // Moving focus off a focused year picker and back makes it apply a value still being
            // typed, so Value is current when the search reads it.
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

        /// <summary>
        /// Each chart has its own check box, so the two toolbars are switched independently.
        /// </summary>
        private void cbEnableChartToolbar_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEnableChartToolbar.Checked == true)
            {
                ChartUnits.UI.Toolbar.Enabled = true;
            }
            else
            {
                ChartUnits.UI.Toolbar.Enabled = false;
            }
        }

        private void cbEnableChartToolbarPrice_CheckedChanged(object sender, EventArgs e)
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

        /// <summary>
        /// This copies the focused grid's clip text through the hidden tbCopy. If neither grid has
        /// focus, nothing is copied.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            if (dtGService.Focused)
            {

                // The grid's clip text passes through tbCopy so that TextBox.Copy can put it on
                // the clipboard. The whole text is selected first, because Copy takes only the
                // selection.
                tbCopy.Text = dtGService.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGOfficer.Focused)
            {

                // The salesperson grid is copied the same way when it has focus.
                tbCopy.Text = dtGOfficer.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
        }

        /// <summary>
        /// This selects every row of the focused grid, the total row included.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            if (dtGService.Focused)
            {
                // Clearing first means the loop never adds a row twice, and positions 0 to
                // RowCount - 1 cover every row the grid shows.
                dtGService.SelectedItems.Clear();
                for (int iInt = 0; iInt < dtGService.RowCount; iInt++)
                {
                    dtGService.SelectedItems.Add(iInt);
                }

            }
            else if (dtGOfficer.Focused)
            {
                dtGOfficer.SelectedItems.Clear();
                for (int iInt = 0; iInt < dtGOfficer.RowCount; iInt++)
                {
                    dtGOfficer.SelectedItems.Add(iInt);
                }

            }
        }

        /// <summary>
        /// This builds the Daily and Monthly tables of both data sets once, at load. Yearly is
        /// built in btSearch_Click because its columns depend on the year range. The "n:Unit" and
        /// "n:Price" column names are the contract shared by the search, the grid builders and the
        /// row formatting.
        /// </summary>
        private void InitReportDataSet()
        {
            // The service Daily table ends up with 3 fixed columns plus 31 pairs, 65 in all; the
            // officer Daily table adds OfficerID for 66.
            DataTable dataTableService = new DataTable("Daily");
            ServiceDataSet.Tables.Add(dataTableService);

            DataColumn DataColumnService;
            DataColumnService = new DataColumn();
            DataColumnService.DataType = System.Type.GetType("System.String");
            DataColumnService.ColumnName = "ServiceName";
            dataTableService.Columns.Add(DataColumnService);
            DataColumnService = new DataColumn();
            DataColumnService.DataType = System.Type.GetType("System.Decimal");
            DataColumnService.ColumnName = "TotalUnit";
            dataTableService.Columns.Add(DataColumnService);
            DataColumnService = new DataColumn();
            DataColumnService.DataType = System.Type.GetType("System.Decimal");
            DataColumnService.ColumnName = "TotalPrice";
            dataTableService.Columns.Add(DataColumnService);

            // Day columns run from "1:Unit" and "1:Price" up to "31:Unit" and "31:Price".
            for (int iInt = 1; iInt <= 31; iInt++)
            {
                DataColumnService = new DataColumn();
                DataColumnService.DataType = System.Type.GetType("System.Decimal");
                DataColumnService.ColumnName = iInt.ToString() + ":Unit";
                dataTableService.Columns.Add(DataColumnService);
                DataColumnService = new DataColumn();
                DataColumnService.DataType = System.Type.GetType("System.Decimal");
                DataColumnService.ColumnName = iInt.ToString() + ":Price";
                dataTableService.Columns.Add(DataColumnService);
            }

            #region Monthly
            // The Monthly table repeats the layout with 12 pairs, 3 + 24 = 27 columns.
            dataTableService = new DataTable("Monthly");
            ServiceDataSet.Tables.Add(dataTableService);

            DataColumnService = new DataColumn();
            DataColumnService.DataType = System.Type.GetType("System.String");
            DataColumnService.ColumnName = "ServiceName";
            dataTableService.Columns.Add(DataColumnService);

            DataColumnService = new DataColumn();
            DataColumnService.DataType = System.Type.GetType("System.Decimal");
            DataColumnService.ColumnName = "TotalUnit";
            dataTableService.Columns.Add(DataColumnService);
            DataColumnService = new DataColumn();
            DataColumnService.DataType = System.Type.GetType("System.Decimal");
            DataColumnService.ColumnName = "TotalPrice";
            dataTableService.Columns.Add(DataColumnService);

            // Month columns run from "1:Unit" and "1:Price" up to "12:Unit" and "12:Price".
            for (int iInt = 1; iInt <= 12; iInt++)
            {
                DataColumnService = new DataColumn();
                DataColumnService.DataType = System.Type.GetType("System.Decimal");
                DataColumnService.ColumnName = iInt.ToString() + ":Unit";
                dataTableService.Columns.Add(DataColumnService);
                DataColumnService = new DataColumn();
                DataColumnService.DataType = System.Type.GetType("System.Decimal");
                DataColumnService.ColumnName = iInt.ToString() + ":Price";
                dataTableService.Columns.Add(DataColumnService);
            }
            #endregion


            #region Officer

            #region Daily

            // Officer tables put OfficerID first; the total row stores 0 there.
            DataTable dataTableOfficer = new DataTable("Daily");
            // OfficerDataSet holds its own Daily and Monthly tables, so the same table names live
            // in both data sets without clashing.
            OfficerDataSet.Tables.Add(dataTableOfficer);

            DataColumn DataColumnOfficer;
            DataColumnOfficer = new DataColumn();
            DataColumnOfficer.DataType = System.Type.GetType("System.Int32");
            DataColumnOfficer.ColumnName = "OfficerID";
            dataTableOfficer.Columns.Add(DataColumnOfficer);

            DataColumnOfficer = new DataColumn();
            DataColumnOfficer.DataType = System.Type.GetType("System.String");
            DataColumnOfficer.ColumnName = "OfficerName";
            dataTableOfficer.Columns.Add(DataColumnOfficer);

            DataColumnOfficer = new DataColumn();
            DataColumnOfficer.DataType = System.Type.GetType("System.Decimal");
            DataColumnOfficer.ColumnName = "TotalUnit";
            dataTableOfficer.Columns.Add(DataColumnOfficer);
            DataColumnOfficer = new DataColumn();
            DataColumnOfficer.DataType = System.Type.GetType("System.Decimal");
            DataColumnOfficer.ColumnName = "TotalPrice";
            dataTableOfficer.Columns.Add(DataColumnOfficer);

            for (int iInt = 1; iInt <= 31; iInt++)
            {
                DataColumnOfficer = new DataColumn();
                DataColumnOfficer.DataType = System.Type.GetType("System.Decimal");
                DataColumnOfficer.ColumnName = iInt.ToString() + ":Unit";
                dataTableOfficer.Columns.Add(DataColumnOfficer);
                DataColumnOfficer = new DataColumn();
                DataColumnOfficer.DataType = System.Type.GetType("System.Decimal");
                DataColumnOfficer.ColumnName = iInt.ToString() + ":Price";
                dataTableOfficer.Columns.Add(DataColumnOfficer);
            }
            #endregion

            #region Monthly
            // The officer Monthly table has 4 fixed columns plus 12 pairs, 28 in all.
            dataTableOfficer = new DataTable("Monthly");
            OfficerDataSet.Tables.Add(dataTableOfficer);

            DataColumnOfficer = new DataColumn();
            DataColumnOfficer.DataType = System.Type.GetType("System.Int32");
            DataColumnOfficer.ColumnName = "OfficerID";
            dataTableOfficer.Columns.Add(DataColumnOfficer);

            DataColumnOfficer = new DataColumn();
            DataColumnOfficer.DataType = System.Type.GetType("System.String");
            DataColumnOfficer.ColumnName = "OfficerName";
            dataTableOfficer.Columns.Add(DataColumnOfficer);

            DataColumnOfficer = new DataColumn();
            DataColumnOfficer.DataType = System.Type.GetType("System.Decimal");
            DataColumnOfficer.ColumnName = "TotalUnit";
            dataTableOfficer.Columns.Add(DataColumnOfficer);
            DataColumnOfficer = new DataColumn();
            DataColumnOfficer.DataType = System.Type.GetType("System.Decimal");
            DataColumnOfficer.ColumnName = "TotalPrice";
            dataTableOfficer.Columns.Add(DataColumnOfficer);

            for (int iInt = 1; iInt <= 12; iInt++)
            {
                DataColumnOfficer = new DataColumn();
                DataColumnOfficer.DataType = System.Type.GetType("System.Decimal");
                DataColumnOfficer.ColumnName = iInt.ToString() + ":Unit";
                dataTableOfficer.Columns.Add(DataColumnOfficer);
                DataColumnOfficer = new DataColumn();
                DataColumnOfficer.DataType = System.Type.GetType("System.Decimal");
                DataColumnOfficer.ColumnName = iInt.ToString() + ":Price";
                dataTableOfficer.Columns.Add(DataColumnOfficer);
            }
            #endregion

            #endregion

        }
    }
}
