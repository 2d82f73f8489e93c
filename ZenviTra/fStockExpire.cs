/*
 * Lists one branch's stock lots with a quantity above zero. They are ordered by expiry date, then
 * product name, then lot number. On load the form fills the branch combo from the Branch table,
 * preselects the login's branch, sets the day count to 30 and runs one search. Enter in the name
 * box and the Search button run the same search. btSearchClick checks the branch and, when
 * expire-within is ticked, the day count. It then runs a parameterized query over StockExpire
 * joined to Product, refills StockExpireDataSet and rebuilds the Janus grid's columns, formats and
 * captions from the new table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Stock Expire View: the expiry dates and lot numbers of the stock of one branch (StockExpire), soonest first;
    /// with "expire within" ticked, only the lots that expire within that many days.
    /// </summary>
    public partial class fStockExpire : Form
    {
        /// <summary>
        /// Must be set before the form loads, since Load and every search read its
        /// ConnectionString, BranchNumber and number format.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;

        /// <summary>
        /// Holds one table, "StockExpire", which each search drops and fills again; the grid is
        /// bound to it.
        /// </summary>
        public DataSet StockExpireDataSet = new DataSet();
        public DataSet BranchDataSet = new DataSet();

        public fStockExpire()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void fStockExpire_Load(object sender, System.EventArgs e)
        {
            // RTRIM strips trailing spaces so the combo shows bare branch names.
            SqlDataAdapter da = new SqlDataAdapter("SELECT BranchNumber,RTRIM(BranchName) AS 'BranchName' FROM Branch ORDER BY BranchNumber", myClass.ConnectionString);
            da.Fill(BranchDataSet, "Branch");
            cbBranchName.DataSource = BranchDataSet.Tables["Branch"];
            cbBranchName.DisplayMember = "BranchName";
            cbBranchName.ValueMember = "BranchNumber";
            // If the login's branch number is not in the list, no item is selected and the first
            // search stops at the branch check.
            cbBranchName.SelectedValue = (int)myClass.BranchNumber;
            // The 30-day window is used only while expire-within is ticked.
            tbDays.Text = "30";
            btSearchClick();
        }

        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter runs the search; marking it handled keeps the text box from taking the key as
            // input.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                btSearchClick();
            }
        }

        private void btSearch_Click(object sender, System.EventArgs e)
        {
            btSearchClick();
        }

        private void btSearchClick()
        {
            if (cbBranchName.SelectedIndex < 0)
            {
                MessageBox.Show("กรุณาเลือกสาขา ก่อนกดปุ่ม Search !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT StockExpire.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',"
                + "StockExpire.Expire,RTRIM(StockExpire.LotNumber) AS 'LotNumber',StockExpire.Number,RTRIM(Product.SUnit) AS 'SUnit' "
                + "FROM StockExpire LEFT OUTER JOIN Product ON StockExpire.PN = Product.PN "
                + "WHERE StockExpire.BranchNumber = @BranchNumber AND StockExpire.Number > 0 AND Product.Name LIKE @Name "
                + (cbExpireWithin.Checked ? "AND StockExpire.Expire < @ExpireBefore " : "")
                + "ORDER BY StockExpire.Expire ASC,Product.Name ASC,StockExpire.LotNumber ASC";
            cmd.Parameters.AddWithValue("@BranchNumber", Convert.ToInt32(cbBranchName.SelectedValue));
            // Wrapping in % matches the typed text anywhere in the name; an empty box gives "%%",
            // which matches every name that is not NULL.
            cmd.Parameters.AddWithValue("@Name", "%" + tbName.Text.Trim() + "%");
            int iDays = 0;
            // The day count is parsed only when the filter is on; otherwise iDays stays 0.
            if (cbExpireWithin.Checked && !int.TryParse(tbDays.Text.Trim(), out iDays))
            {
                MessageBox.Show("กรุณาป้อนจำนวนวัน เป็นตัวเลข !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbDays.Focus();
                return;
            }
            // The bound is midnight after the window's last day, so the strict < still keeps lots
            // expiring on that day: 30 days plus one gives today+31 at 00:00, and a lot expiring
            // on today+30 is listed.
            cmd.Parameters.AddWithValue("@ExpireBefore", DateTime.Now.Date.AddDays(iDays + 1));
            // Removing the table, not just its rows, lets Fill create it again with this query's
            // columns, which RetrieveStructure then copies into the grid.
            StockExpireDataSet.Clear();
            if (StockExpireDataSet.Tables.Contains("StockExpire"))
            {
                StockExpireDataSet.Tables.Remove("StockExpire");
            }
            try
            {
                // On a database error the message is shown and the grid is not rebound or
                // reformatted.
                new SqlDataAdapter(cmd).Fill(StockExpireDataSet, "StockExpire");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dtG01.SetDataBinding(StockExpireDataSet, "StockExpire");
            dtG01.RetrieveStructure();
            // Formatting goes by column type, so it covers whatever columns Fill produced:
            // decimals right-aligned with the shared comma format, dates centered as
            // day/month/year.
            foreach (DataColumn dc in StockExpireDataSet.Tables["StockExpire"].Columns)
            {
                if (dc.DataType == typeof(decimal))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dc.DataType == typeof(DateTime))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "dd / MM / yyyy";
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
            // The lines below address columns by the aliases in the query, so renaming an alias
            // there breaks them.
            dtG01.RootTable.Columns["PN"].Visible = false;
            dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
            dtG01.RootTable.Columns["Expire"].Caption = "Expire";
            dtG01.RootTable.Columns["LotNumber"].Caption = "Lot Number";
            dtG01.RootTable.Columns["Number"].Caption = "จำนวน";
            dtG01.RootTable.Columns["SUnit"].Caption = "หน่วย";
            dtG01.AutoSizeColumns();
            lbNumberItems.Text = StockExpireDataSet.Tables["StockExpire"].Rows.Count.ToString() + " รายการ";
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
