/*
 * Lists the product set lines of sales whose Status is null, for a date range and optionally one
 * branch, in a read-only grid. On load the form reads the ViewOtherBranchReport right, fills the
 * branch list and sets both dates to today. The Find button builds one parameterized query from
 * the two dates and the branch choice, refills SellProductSetDataSet and rebinds the grid.
 * Formatting and captions run after RetrieveStructure, because they look up the columns it creates
 * from the query's aliases. Escape or Close shuts the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Sell > Sell Product Set View: the product set lines sold (SellD Type 1, SItem 0, as fSellItemDetail lists the items) in a date range, per branch.
    /// </summary>
    public partial class fSellProductSetDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set before the form loads, because Load and GetAllBranch read its access rights,
        /// connection string and BranchNumber.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Reused across searches; btSearch_Click clears it before each Fill so rows from an
        /// earlier search do not pile up in the SellProductSet table.
        /// </summary>
        public DataSet SellProductSetDataSet = new DataSet();

        /// <summary>
        /// When false the branch combo is disabled, so searches stay on whatever entry GetAllBranch
        /// preselected.
        /// </summary>
        private bool m_bCanViewOtherBranchReport = false;

        public fSellProductSetDetail()
        {
            InitializeComponent();
        }

        private void fSellProductSetDetail_Load(object sender, EventArgs e)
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
            // The virtual-key code in WParam is compared, not keyData, so Escape closes the form
            // whether or not a modifier is held.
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
            // Combo index of the next branch entry; it starts at 1 because index 0 holds the
            // all-branches entry added below.
            int i = 1;

            cn.Open();
            cm.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader dr = cm.ExecuteReader();
            cbBranchName.Items.Clear();
            cbBranchName.Items.Add("ทุกสาขา");
            // All branches stays selected unless a row's number equals myClass.BranchNumber.
            cbBranchName.SelectedIndex = 0;
            while (dr.Read())
            {
                // Entries read "number - name", e.g. "3 - North"; btSearch_Click parses the number
                // back out of the text before " - ".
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

            cm.CommandText = "SELECT Sell.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',Sell.SellNumber,Sell.DocNumber,RTRIM(Sell.BillNumber) AS 'BillNumber',Sell.DateTime,RTRIM(Customer.Name) AS 'CustomerName',SellD.Item,RTRIM(SellD.LineText) AS 'ProductSetName',SellD.Number,RTRIM(SellD.LUnit) AS 'LUnit',SellD.PriceBD,SellD.DiscountCash,RTRIM(SellD.DiscountPString) AS 'DiscountPString',SellD.Price,SellD.SumPrice FROM SellD INNER JOIN Sell ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Sell.CustomerNumber LEFT OUTER JOIN Branch ON Branch.BranchNumber = Sell.BranchNumber";
            // The end bound is exclusive and one day past the picked end date, so picking the 1st
            // to the 1st covers the 1st from 00:00 up to, but not including, 00:00 on the 2nd,
            // whatever time part the pickers hold.
            cm.CommandText += " WHERE Sell.Status IS NULL AND SellD.Type = 1 AND SellD.SItem = 0 AND Sell.DateTime >= @StartDate AND Sell.DateTime < @EndDate";
            cm.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
            cm.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
            // Index 0 (all branches) adds no branch filter.
            if (cbBranchName.SelectedIndex > 0)
            {
                strBranch = cbBranchName.Text;
                cm.CommandText += " AND Sell.BranchNumber = @BranchNumber";
                // For "3 - North" the text before " - " is "3", which becomes BranchNumber 3.
                cm.Parameters.AddWithValue("@BranchNumber", Convert.ToInt32(strBranch.Substring(0, strBranch.IndexOf(" - "))));
            }
            cm.CommandText += " ORDER BY Sell.DateTime ASC, Sell.SellNumber ASC, SellD.Item ASC";

            this.Cursor = Cursors.WaitCursor;
            cn.Open();
            da = new SqlDataAdapter(cm);
            SellProductSetDataSet.Clear();
            da.Fill(SellProductSetDataSet, "SellProductSet");
            da.Dispose();
            cn.Close();

            // RetrieveStructure rebuilds the grid columns from the filled table. The two calls
            // after it must follow it, and the aliases they use must match the SELECT list.
            dtGSellProductSet.SetDataBinding(SellProductSetDataSet, "SellProductSet");
            dtGSellProductSet.RetrieveStructure();
            ChangeGridFormat();
            ChangeColumnCaption();
            dtGSellProductSet.AutoSizeColumns();
            lbNumberItems.Text = SellProductSetDataSet.Tables["SellProductSet"].Rows.Count.ToString() + " รายการ";
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Chooses formatting by column data type: decimal columns get myClass's decimal format
        /// with separators and right alignment, and DateTime columns get a long date with the time,
        /// centered. Other types are left as they are.
        /// </summary>
        private void ChangeGridFormat()
        {
            foreach (DataColumn col in SellProductSetDataSet.Tables["SellProductSet"].Columns)
            {
                if (col.DataType == typeof(decimal))
                {
                    dtGSellProductSet.RootTable.Columns[col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSellProductSet.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (col.DataType == typeof(DateTime))
                {
                    dtGSellProductSet.RootTable.Columns[col.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGSellProductSet.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Keys are the query's column aliases; a renamed alias must be renamed here too.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtGSellProductSet.RootTable.Columns["BranchNumber"].Caption = "สาขา";
            dtGSellProductSet.RootTable.Columns["BranchName"].Caption = "Branch (สาขา)";
            dtGSellProductSet.RootTable.Columns["SellNumber"].Caption = "Sell ID";
            dtGSellProductSet.RootTable.Columns["DocNumber"].Caption = "Doc No.";
            dtGSellProductSet.RootTable.Columns["BillNumber"].Caption = "Invoice No.";
            dtGSellProductSet.RootTable.Columns["DateTime"].Caption = "Doc Date";
            dtGSellProductSet.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า";
            dtGSellProductSet.RootTable.Columns["Item"].Caption = "ลำดับ";
            dtGSellProductSet.RootTable.Columns["ProductSetName"].Caption = "ชื่อสินค้าชุด";
            dtGSellProductSet.RootTable.Columns["Number"].Caption = "จำนวน";
            dtGSellProductSet.RootTable.Columns["LUnit"].Caption = "หน่วย";
            dtGSellProductSet.RootTable.Columns["PriceBD"].Caption = "ราคาก่อนลด";
            dtGSellProductSet.RootTable.Columns["DiscountCash"].Caption = "ส่วนลดเงินสด";
            dtGSellProductSet.RootTable.Columns["DiscountPString"].Caption = "ส่วนลด %";
            dtGSellProductSet.RootTable.Columns["Price"].Caption = "ราคาหลังลด";
            dtGSellProductSet.RootTable.Columns["SumPrice"].Caption = "จำนวนเงิน";
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
