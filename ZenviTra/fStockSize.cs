/*
 * Shows one branch's stock per product, with its colour, size, unit and summed quantity, filtered
 * by text found anywhere in the product name. On load the form fills the branch combo from the
 * Branch table, selects myClass.BranchNumber and runs a first search. The Search button or Enter
 * in tbName searches again. Each search reruns a grouped query into a fresh StockSize table and
 * rebinds the grid. It then formats columns by their data type before setting captions, so myClass
 * must be set before the form loads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Stock Size View: the stock of one branch by product, colour and size (sum of Stock per product).
    /// </summary>
    public partial class fStockSize : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;

        /// <summary>
        /// Holds only the StockSize table from the latest search, replaced on each search.
        /// </summary>
        public DataSet StockSizeDataSet = new DataSet();
        public DataSet BranchDataSet = new DataSet();

        public fStockSize()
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

        private void fStockSize_Load(object sender, System.EventArgs e)
        {
            // Filled once per load; the BranchNumber value of the selected item is what the search
            // sends as @BranchNumber.
            SqlDataAdapter da = new SqlDataAdapter("SELECT BranchNumber,RTRIM(BranchName) AS 'BranchName' FROM Branch ORDER BY BranchNumber", myClass.ConnectionString);
            da.Fill(BranchDataSet, "Branch");
            cbBranchName.DataSource = BranchDataSet.Tables["Branch"];
            cbBranchName.DisplayMember = "BranchName";
            cbBranchName.ValueMember = "BranchNumber";
            cbBranchName.SelectedValue = (int)myClass.BranchNumber;
            btSearchClick();
        }

        /// <summary>
        /// Enter (char 13) runs the search. Handled stops the key from reaching the text box.
        /// </summary>
        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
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
            // With no branch selected, the method warns and returns, leaving the data set and grid
            // as they were.
            if (cbBranchName.SelectedIndex < 0)
            {
                MessageBox.Show("กรุณาเลือกสาขา ก่อนกดปุ่ม Search !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // The INNER JOIN keeps only products with Stock rows in the chosen branch. The LEFT
            // joins leave colour or size null when the product has none. Every non-summed column
            // is grouped, so each product gives one row. For example, two Stock rows for one PN
            // with Number 3 and 5 give Number 8.
            cmd.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',"
                + "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',SUM(Stock.Number) AS 'Number',RTRIM(Product.SUnit) AS 'SUnit' "
                + "FROM Stock INNER JOIN Product ON Stock.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID "
                + "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                + "WHERE Stock.BranchNumber = @BranchNumber AND Product.Name LIKE @Name "
                + "GROUP BY Product.PN,Product.ProductCode,Product.Barcode,Product.Name,ProductColor.Name,ProductSize.Name,Product.SUnit "
                + "ORDER BY Product.Name ASC,ProductSize.Name ASC,ProductColor.Name ASC";
            cmd.Parameters.AddWithValue("@BranchNumber", Convert.ToInt32(cbBranchName.SelectedValue));
            // "%" on both sides matches the text anywhere in the name; an empty box gives "%%",
            // which matches every non-null name.
            cmd.Parameters.AddWithValue("@Name", "%" + tbName.Text.Trim() + "%");
            // Dropping the old table lets Fill build its columns fresh from this query's result.
            StockSizeDataSet.Clear();
            if (StockSizeDataSet.Tables.Contains("StockSize"))
            {
                StockSizeDataSet.Tables.Remove("StockSize");
            }
            try
            {
                // Fill opens and closes the connection itself. On error, the return skips the
                // rebinding and grid setup below.
                new SqlDataAdapter(cmd).Fill(StockSizeDataSet, "StockSize");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dtG01.SetDataBinding(StockSizeDataSet, "StockSize");
            // Rebuilding the structure resets column settings, which is why all formatting below
            // runs after it on every search.
            dtG01.RetrieveStructure();
            // Formats columns by the type each one comes back as. Decimal columns use myClass's
            // comma format and are right-aligned; DateTime columns show the date only, centred.
            foreach (DataColumn dc in StockSizeDataSet.Tables["StockSize"].Columns)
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
            // These lookups use the SQL aliases, so renaming an alias in the query needs the same
            // change here.
            dtG01.RootTable.Columns["PN"].Visible = false;
            dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
            dtG01.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtG01.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtG01.RootTable.Columns["Number"].Caption = "จำนวน";
            dtG01.RootTable.Columns["SUnit"].Caption = "หน่วย";
            dtG01.AutoSizeColumns();
            // The count is the number of grouped rows, one per product, not the total stock
            // quantity.
            lbNumberItems.Text = StockSizeDataSet.Tables["StockSize"].Rows.Count.ToString() + " รายการ";
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
