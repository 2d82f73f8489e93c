/*
 * Lists the promotions recorded against sales (SellPMT joined to Sell, PMT, Customer and Branch)
 * for a date range and optionally one branch, in a read-only grid. On load the branch list is
 * filled and the login branch preselected; the list is locked unless the access check allows other
 * branches. Find builds a parameterised query, refills the shared data set and rebinds the grid.
 * Column formats and captions are then applied, which needs the grid structure retrieved first.
 * Escape closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Sell > Sell Promotion Use: the promotions used by the sales (SellPMT) in a date range, per branch.
    /// </summary>
    public partial class fSellPMTUse : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set by the caller before the form loads, because Load, GetAllBranch and the
        /// search all read it for the connection string, branch number and access level.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Shared by the search and the formatting methods; each search clears it and fills the
        /// "SellPMT" table again.
        /// </summary>
        public DataSet SellPMTDataSet = new DataSet();

        private bool m_bCanViewOtherBranchReport = false;

        public fSellPMTUse()
        {
            InitializeComponent();
        }

        private void fSellPMTUse_Load(object sender, EventArgs e)
        {
            m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");

            // The list is filled before it may be disabled, so a locked list still shows the login
            // branch as selected.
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
            // Compares the raw key code with Escape; returning true stops the key from being
            // handled again after the form closes.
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
            // Tracks the combo index of the branch being added; it starts at 1 because index 0
            // holds the all-branches entry. If the login branch is the third row read, it lands at
            // index 3 and is selected; if no row matches, index 0 stays selected.
            int i = 1;

            cn.Open();
            cm.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader dr = cm.ExecuteReader();
            cbBranchName.Items.Clear();
            cbBranchName.Items.Add("ทุกสาขา");
            cbBranchName.SelectedIndex = 0;
            while (dr.Read())
            {
                // The "number - name" text is parsed back by btSearch_Click, so the separator must
                // not change.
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

            cm.CommandText = "SELECT Sell.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',Sell.SellNumber,Sell.DocNumber,RTRIM(Sell.BillNumber) AS 'BillNumber',Sell.DateTime,RTRIM(Customer.Name) AS 'CustomerName',SellPMT.PMTID,RTRIM(PMT.Name) AS 'PMTName',SellPMT.Priority,SellPMT.PMTCount,SellPMT.InputPrice,SellPMT.Discount,SellPMT.PMTPrice FROM SellPMT INNER JOIN Sell ON Sell.BranchNumber = SellPMT.BranchNumber AND Sell.SellNumber = SellPMT.SellNumber LEFT OUTER JOIN PMT ON PMT.ID = SellPMT.PMTID LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Sell.CustomerNumber LEFT OUTER JOIN Branch ON Branch.BranchNumber = Sell.BranchNumber";
            // Only sales whose Status is null are kept. The end bound is exclusive and the next
            // day is passed, so choosing 15/03 as the end date still includes a sale at 15/03
            // 23:59:59.
            cm.CommandText += " WHERE Sell.Status IS NULL AND Sell.DateTime >= @StartDate AND Sell.DateTime < @EndDate";
            cm.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
            cm.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
            // Index 0 means all branches, so no branch filter is added.
            if (cbBranchName.SelectedIndex > 0)
            {
                strBranch = cbBranchName.Text;
                cm.CommandText += " AND Sell.BranchNumber = @BranchNumber";
                // Reads the number before " - " from the item text: "12 - Central" gives
                // Substring(0, 2), which is 12.
                cm.Parameters.AddWithValue("@BranchNumber", Convert.ToInt32(strBranch.Substring(0, strBranch.IndexOf(" - "))));
            }
            // Within one sale, the promotions are listed from the highest priority down.
            cm.CommandText += " ORDER BY Sell.DateTime ASC, Sell.SellNumber ASC, SellPMT.Priority DESC";

            this.Cursor = Cursors.WaitCursor;
            cn.Open();
            da = new SqlDataAdapter(cm);
            SellPMTDataSet.Clear();
            da.Fill(SellPMTDataSet, "SellPMT");
            da.Dispose();
            cn.Close();

            dtGSellPMT.SetDataBinding(SellPMTDataSet, "SellPMT");
            // Rebuilds the grid columns from the filled table; ChangeGridFormat and
            // ChangeColumnCaption look these columns up by name, so they must run after this call.
            dtGSellPMT.RetrieveStructure();
            ChangeGridFormat();
            ChangeColumnCaption();
            dtGSellPMT.AutoSizeColumns();
            lbNumberItems.Text = SellPMTDataSet.Tables["SellPMT"].Rows.Count.ToString() + " รายการ";
            this.Cursor = Cursors.Default;
        }

        private void ChangeGridFormat()
        {
            foreach (DataColumn col in SellPMTDataSet.Tables["SellPMT"].Columns)
            {
                // Money columns use the application's decimal format and are right-aligned; date
                // columns show the full date and time, centred.
                if (col.DataType == typeof(decimal))
                {
                    dtGSellPMT.RootTable.Columns[col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSellPMT.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (col.DataType == typeof(DateTime))
                {
                    dtGSellPMT.RootTable.Columns[col.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGSellPMT.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        private void ChangeColumnCaption()
        {
            // The keys here are the aliases of the SELECT in btSearch_Click; renaming a column
            // there breaks the lookup here.
            dtGSellPMT.RootTable.Columns["BranchNumber"].Caption = "สาขา";
            dtGSellPMT.RootTable.Columns["BranchName"].Caption = "Branch (สาขา)";
            dtGSellPMT.RootTable.Columns["SellNumber"].Caption = "Sell ID";
            dtGSellPMT.RootTable.Columns["DocNumber"].Caption = "Doc No.";
            dtGSellPMT.RootTable.Columns["BillNumber"].Caption = "Invoice No.";
            dtGSellPMT.RootTable.Columns["DateTime"].Caption = "Doc Date";
            dtGSellPMT.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า";
            dtGSellPMT.RootTable.Columns["PMTID"].Caption = "ID Promotion";
            dtGSellPMT.RootTable.Columns["PMTName"].Caption = "Promotion";
            dtGSellPMT.RootTable.Columns["Priority"].Caption = "Priority";
            dtGSellPMT.RootTable.Columns["PMTCount"].Caption = "จำนวนครั้ง";
            dtGSellPMT.RootTable.Columns["InputPrice"].Caption = "ยอดที่เข้าเงื่อนไข";
            dtGSellPMT.RootTable.Columns["Discount"].Caption = "ส่วนลด";
            dtGSellPMT.RootTable.Columns["PMTPrice"].Caption = "ราคา Promotion";
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
