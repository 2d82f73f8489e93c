/*
 * Looks up recent sale prices of a product in the database and shows them in a grid whose contents
 * the user can copy to the clipboard. On Load the form checks the copy permission, then either
 * searches at once (iMode 1, with the search boxes already filled) or waits, maximized, for the
 * user. The Search button and Enter in the product box both go through btSearch_Click, which
 * requires a product name before calling Search. Search fills ReportDataSet's "Report" table, and
 * ChangeGridFormat then captions and formats the grid columns that Search's SELECT aliases create.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Last sell prices of a product (Report > Product Last Sell Price, iMode 0; and from fSell /
    /// fSalesOrder's View Last Sell Price, iMode 1, with tbProductName and tbCustomerName set,
    /// which searches at once). Lists the newest sale lines (SellD with its Sell, not cancelled)
    /// whose product name holds tbProductName and, when given, whose customer name holds
    /// tbCustomerName, newest first, as MyClass's last-sell-price look-up orders them.
    /// </summary>
    public partial class fReportProductSellPrice : Form
    {
        /// <summary>
        /// Used for the connection string, access rights and the decimal format, so the caller must
        /// set it before the form loads.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// 1 makes Load search at once with the boxes the caller filled in; any other value leaves
        /// the form waiting for the user.
        /// </summary>
        public int iMode = 0;
        /// <summary>
        /// Kept as one instance across searches and cleared before each fill, so the grid always
        /// binds to the same table name, "Report".
        /// </summary>
        public DataSet ReportDataSet = new DataSet();

        private bool m_bCanCopyGridDataToClipboard = false;

        public fReportProductSellPrice()
        {
            InitializeComponent();
        }

        private void fReportProductSellPrice_Load(object sender, EventArgs e)
        {
            // Without this right the copy command is disabled, so ctCopy_Click cannot run from it.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }

            if (iMode == 1)
            {
                // This path skips btSearch_Click's empty-name check, so an empty product name here
                // matches every product.
                Search();
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the raw key code, so Escape closes the form from any focused control;
            // returning true stops the key going further.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            if (tbProductName.Text.Trim() == "")
            {
                MessageBox.Show("กรุณาระบุ ชื่อสินค้า ที่ต้องการดูราคาขายล่าสุด", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbProductName.Focus();
                return;
            }
            Search();
        }

        private void Search()
        {
            SqlConnection connection = new SqlConnection(myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            SqlDataAdapter adapter;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                connection.Open();
                command.CommandText = "SELECT TOP 200 Sell.DateTime,Sell.BranchNumber,Sell.SellNumber,RTRIM(Sell.BillNumber) AS 'BillNumber',RTRIM(Customer.Name) AS 'CustomerName',RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Name) AS 'ProductName',SellD.Number,RTRIM(SellD.LUnit) AS 'LUnit',SellD.PriceBD,RTRIM(SellD.DiscountPString) AS 'DiscountPString',SellD.DiscountCash,SellD.Price "
                    + "FROM SellD INNER JOIN Sell ON SellD.SellNumber = Sell.SellNumber AND SellD.BranchNumber = Sell.BranchNumber "
                    + "INNER JOIN Product ON SellD.PN = Product.PN "
                    + "LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber "
                    + "WHERE Sell.Status IS NULL AND Product.Name LIKE @ProductName";
                // Both filters are wrapped in % for a contains match and passed as parameters.
                // Typing "pen" gives '%pen%', which matches "Blue Pen Set".
                command.Parameters.AddWithValue("@ProductName", "%" + tbProductName.Text.Trim() + "%");
                if (tbCustomerName.Text.Trim() != "")
                {
                    // Customer is an outer join, but this LIKE drops sale lines that have no
                    // customer, because NULL LIKE is never true.
                    command.CommandText = command.CommandText + " AND Customer.Name LIKE @CustomerName";
                    command.Parameters.AddWithValue("@CustomerName", "%" + tbCustomerName.Text.Trim() + "%");
                }
                // Newest sale first; lines from the same moment show the higher pre-discount price
                // first. With TOP 200, only the newest 200 lines are kept.
                command.CommandText = command.CommandText + " ORDER BY Sell.DateTime DESC, SellD.PriceBD DESC";
                adapter = new SqlDataAdapter();
                adapter.SelectCommand = command;
                // Clears the rows before Fill so a second search does not add to the first one's
                // rows.
                ReportDataSet.Clear();
                adapter.Fill(ReportDataSet, "Report");
                adapter.Dispose();
                connection.Close();
            }
            catch (Exception ex)
            {
                // On failure the wait cursor is reset and the method returns before rebinding, so
                // the grid and count keep their earlier state.
                connection.Close();
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            dtG01.SetDataBinding(ReportDataSet, "Report");
            // RetrieveStructure rebuilds the grid columns from the table, so ChangeGridFormat has
            // to run after it. Any column it names must exist in the SELECT, or the lookup fails.
            dtG01.RetrieveStructure();
            ChangeGridFormat();
            dtG01.AutoSizeColumns();
            // Counts the grid's rows with a thousands separator; the count never exceeds 200
            // because of TOP 200.
            lbNumberItems.Text = dtG01.RowCount.ToString("#,##0") + " รายการ";
            this.Cursor = Cursors.Default;
        }

        private void ChangeGridFormat()
        {
            dtG01.RootTable.Columns["BranchNumber"].Visible = false;
            dtG01.RootTable.Columns["DateTime"].Caption = "วันที่";
            dtG01.RootTable.Columns["DateTime"].FormatString = "dd / MM / yyyy HH:mm";
            dtG01.RootTable.Columns["SellNumber"].Caption = "เลขที่ขาย";
            dtG01.RootTable.Columns["BillNumber"].Caption = "เลขที่บิล";
            dtG01.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า (Customer Name)";
            dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า (Product Name)";
            dtG01.RootTable.Columns["Number"].Caption = "จำนวน";
            dtG01.RootTable.Columns["LUnit"].Caption = "หน่วย";
            dtG01.RootTable.Columns["PriceBD"].Caption = "ราคาก่อนลด";
            dtG01.RootTable.Columns["DiscountPString"].Caption = "ส่วนลด %";
            dtG01.RootTable.Columns["DiscountCash"].Caption = "ส่วนลดเงินสด";
            dtG01.RootTable.Columns["Price"].Caption = "ราคา";
            foreach (string strColumn in new string[] { "Number", "PriceBD", "DiscountCash", "Price" })
            {
                // The four numeric columns share MyClass's decimal format and are right-aligned.
                dtG01.RootTable.Columns[strColumn].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtG01.RootTable.Columns[strColumn].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            }
        }

        private void tbProductName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Routes Enter through the same empty-name check as the button.
                btSearch_Click(sender, e);
            }
        }

        private void ctCopy_Click(object sender, EventArgs e)
        {
            // Puts the grid's clip text into a text box, selects all of it and copies that
            // selection to the clipboard.
            tbCopy.Text = dtG01.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
