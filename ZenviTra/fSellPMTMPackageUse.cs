/*
 * Lists the mobile packages attached to sales over a chosen day range, either across all branches
 * or for one branch. Load reads the other-branch permission, fills the branch list and sets both
 * dates to today. Find builds and runs a single query, refills SellPMTMPackageDataSet and binds it
 * to the grid. Number and date formats and captions are applied only after the grid has been
 * bound, then the columns are sized and the row count is shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Sell > Sell Mobile Package Use: the mobile packages used by the sales (SellPMTMPackage) in a date range, per branch.
    /// </summary>
    public partial class fSellPMTMPackageUse : System.Windows.Forms.Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Reused by every search: its table is cleared and refilled, so rows from an earlier
        /// search never mix with new ones.
        /// </summary>
        public DataSet SellPMTMPackageDataSet = new DataSet();

        /// <summary>
        /// Set on Load; without this right the branch box stays disabled on whatever GetAllBranch
        /// preselected.
        /// </summary>
        private bool m_bCanViewOtherBranchReport = false;

        public fSellPMTMPackageUse()
        {
            InitializeComponent();
        }

        private void fSellPMTMPackageUse_Load(object sender, EventArgs e)
        {
            m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");

            GetAllBranch();
            if (!m_bCanViewOtherBranchReport)
            {
                cbBranchName.Enabled = false;
            }
            dpStartDate.Value = DateTime.Now;
            dpEndDate.Value = DateTime.Now;
            this.WindowState = FormWindowState.Maximized;
        }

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
        /// Index 0 is all branches; the login branch is preselected (as fReportSellBillDiscount).
        /// </summary>
        private void GetAllBranch()
        {
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cm = cn.CreateCommand();
            // Starts at 1 because index 0 is the all-branches entry, so i equals each branch's
            // combo index.
            int i = 1;

            cn.Open();
            cm.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader dr = cm.ExecuteReader();
            cbBranchName.Items.Clear();
            cbBranchName.Items.Add("ทุกสาขา");
            // All branches stays selected when no branch number equals myClass.BranchNumber.
            cbBranchName.SelectedIndex = 0;
            while (dr.Read())
            {
                // Items read "number - name", and btSearch_Click parses the number from the text
                // before " - ", so the two must change together; branch 3 named "Main  " becomes
                // "3 - Main".
                cbBranchName.Items.Add(dr.GetInt32(0).ToString() + " - " + dr.GetString(1).TrimEnd());
                if (dr.GetInt32(0) == myClass.BranchNumber)
                {
                    cbBranchName.SelectedIndex = i;
                }
                i++;
            }
            dr.Close();
            cn.Close();
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cm = cn.CreateCommand();
            SqlDataAdapter da;
            string strBranch;

            // The inner join keeps only package rows that belong to a sale; the left joins keep a
            // row even when its package, product, customer or branch is missing, with null names
            // in that case.
            cm.CommandText = "SELECT Sell.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',Sell.SellNumber,Sell.DocNumber,RTRIM(Sell.BillNumber) AS 'BillNumber',Sell.DateTime,RTRIM(Customer.Name) AS 'CustomerName',SellPMTMPackage.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(SellPMTMPackage.SN) AS 'SN',SellPMTMPackage.PMTMPackageID,RTRIM(PMTMPackage.Name) AS 'PMTMPackageName',RTRIM(PMTMPackage.MSPName) AS 'MSPName',SellPMTMPackage.Discount,SellPMTMPackage.PaidStatus FROM SellPMTMPackage INNER JOIN Sell ON Sell.BranchNumber = SellPMTMPackage.BranchNumber AND Sell.SellNumber = SellPMTMPackage.SellNumber LEFT OUTER JOIN PMTMPackage ON PMTMPackage.ID = SellPMTMPackage.PMTMPackageID LEFT OUTER JOIN Product ON Product.PN = SellPMTMPackage.PN LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Sell.CustomerNumber LEFT OUTER JOIN Branch ON Branch.BranchNumber = Sell.BranchNumber";
            cm.CommandText += " WHERE Sell.Status IS NULL AND Sell.DateTime >= @StartDate AND Sell.DateTime < @EndDate";
            cm.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
            // Midnight after the end date makes the whole end day count: picking day D for both
            // dates gives rows from D 00:00 up to but not including D+1 00:00. An end date before
            // the start returns no rows.
            cm.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
            // Index 0 means no branch filter; otherwise "12 - North" yields branch 12.
            if (cbBranchName.SelectedIndex > 0)
            {
                strBranch = cbBranchName.Text;
                cm.CommandText += " AND Sell.BranchNumber = @BranchNumber";
                cm.Parameters.AddWithValue("@BranchNumber", Convert.ToInt32(strBranch.Substring(0, strBranch.IndexOf(" - "))));
            }
            cm.CommandText += " ORDER BY Sell.DateTime ASC, Sell.SellNumber ASC";

            this.Cursor = Cursors.WaitCursor;
            cn.Open();
            da = new SqlDataAdapter(cm);
            // Clear removes rows but keeps the table and its columns, so Fill adds the new rows
            // into the existing table.
            SellPMTMPackageDataSet.Clear();
            da.Fill(SellPMTMPackageDataSet, "SellPMTMPackage");
            da.Dispose();
            cn.Close();

            dtGSellPMTMPackage.SetDataBinding(SellPMTMPackageDataSet, "SellPMTMPackage");
            // Rebuilds the grid columns from the bound table; the format and caption steps look
            // columns up by name and need this first.
            dtGSellPMTMPackage.RetrieveStructure();
            ChangeGridFormat();
            ChangeColumnCaption();
            dtGSellPMTMPackage.AutoSizeColumns();
            lbNumberItems.Text = SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Rows.Count.ToString() + " รายการ";
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Works by column type rather than name: decimal columns take myClass's comma format and
        /// are right aligned, and DateTime columns show the month name and time and are centered.
        /// </summary>
        private void ChangeGridFormat()
        {
            foreach (DataColumn col in SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Columns)
            {
                if (col.DataType == typeof(decimal))
                {
                    dtGSellPMTMPackage.RootTable.Columns[col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSellPMTMPackage.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (col.DataType == typeof(DateTime))
                {
                    dtGSellPMTMPackage.RootTable.Columns[col.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGSellPMTMPackage.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Each key must match a column alias from the search query, so renaming an alias there
        /// means changing it here too.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtGSellPMTMPackage.RootTable.Columns["BranchNumber"].Caption = "สาขา";
            dtGSellPMTMPackage.RootTable.Columns["BranchName"].Caption = "Branch (สาขา)";
            dtGSellPMTMPackage.RootTable.Columns["SellNumber"].Caption = "Sell ID";
            dtGSellPMTMPackage.RootTable.Columns["DocNumber"].Caption = "Doc No.";
            dtGSellPMTMPackage.RootTable.Columns["BillNumber"].Caption = "Invoice No.";
            dtGSellPMTMPackage.RootTable.Columns["DateTime"].Caption = "Doc Date";
            dtGSellPMTMPackage.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า";
            dtGSellPMTMPackage.RootTable.Columns["PN"].Caption = "ID สินค้า";
            dtGSellPMTMPackage.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
            dtGSellPMTMPackage.RootTable.Columns["SN"].Caption = "Serial Number";
            dtGSellPMTMPackage.RootTable.Columns["PMTMPackageID"].Caption = "ID Package";
            dtGSellPMTMPackage.RootTable.Columns["PMTMPackageName"].Caption = "Package";
            dtGSellPMTMPackage.RootTable.Columns["MSPName"].Caption = "ผู้ให้บริการ";
            dtGSellPMTMPackage.RootTable.Columns["Discount"].Caption = "ส่วนลด";
            dtGSellPMTMPackage.RootTable.Columns["PaidStatus"].Caption = "สถานะการจ่าย";
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
