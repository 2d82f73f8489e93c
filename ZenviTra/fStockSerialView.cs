/*
 * Lists the serial numbers held in one branch's stock, filtered by text found anywhere in the
 * product name and in the serial number, in a grid with a row count underneath. On load the form
 * fills the branch combo from the Branch table, selects myClass.BranchNumber and runs a first
 * search at once. Later searches come from the Search button or from Enter in either text box.
 * Each search reruns one parameterised query into a fresh StockSerial table and rebinds the grid.
 * myClass must be set before the form loads, because loading and every search read its connection
 * string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Stock Serial View: the serial numbers in the stock of one branch (StockSerial), by product and serial;
    /// found by a part of the product name and of the serial number. (fStockSerial shows those of one product.)
    /// </summary>
    public partial class fStockSerialView : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;

        /// <summary>
        /// Holds only the StockSerial table from the latest search; each search removes it and
        /// fills it again.
        /// </summary>
        public DataSet StockSerialDataSet = new DataSet();
        public DataSet BranchDataSet = new DataSet();

        public fStockSerialView()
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

        private void fStockSerialView_Load(object sender, System.EventArgs e)
        {
            // Filled once per load; BranchNumber becomes the combo's value, which the search later
            // passes as @BranchNumber.
            SqlDataAdapter da = new SqlDataAdapter("SELECT BranchNumber,RTRIM(BranchName) AS 'BranchName' FROM Branch ORDER BY BranchNumber", myClass.ConnectionString);
            da.Fill(BranchDataSet, "Branch");
            cbBranchName.DataSource = BranchDataSet.Tables["Branch"];
            cbBranchName.DisplayMember = "BranchName";
            cbBranchName.ValueMember = "BranchNumber";
            cbBranchName.SelectedValue = (int)myClass.BranchNumber;
            // Relies on the selection just made; if nothing ends up selected, btSearchClick only
            // shows its warning.
            btSearchClick();
        }

        /// <summary>
        /// Shared by tbName and tbSN. Setting Handled for Enter (char 13) keeps the key out of the
        /// text box before the search runs.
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
            // Without a branch there is no @BranchNumber, so the method warns and returns before
            // the data set or grid are touched.
            if (cbBranchName.SelectedIndex < 0)
            {
                MessageBox.Show("กรุณาเลือกสาขา ก่อนกดปุ่ม Search !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // Serials with no matching Product row drop out, because the WHERE clause filters on
            // Product.Name. The aliases here are the column names the grid setup below looks up.
            cmd.CommandText = "SELECT StockSerial.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',"
                + "RTRIM(StockSerial.SN) AS 'SN',RTRIM(ProductColor.Name) AS 'ProductColorName',StockSerial.CanUseTime "
                + "FROM StockSerial LEFT OUTER JOIN Product ON StockSerial.PN = Product.PN LEFT OUTER JOIN ProductColor ON StockSerial.ProductColorID = ProductColor.ID "
                + "WHERE StockSerial.BranchNumber = @BranchNumber AND Product.Name LIKE @Name AND StockSerial.SN LIKE @SN "
                + "ORDER BY Product.Name ASC,StockSerial.SN ASC";
            cmd.Parameters.AddWithValue("@BranchNumber", Convert.ToInt32(cbBranchName.SelectedValue));
            // Input "ab" becomes "%ab%"; empty input becomes "%%". Any % or _ the user types still
            // acts as a LIKE wildcard.
            cmd.Parameters.AddWithValue("@Name", "%" + tbName.Text.Trim() + "%");
            // The serial text is upper-cased first, so "x12" is sent as "%X12%".
            cmd.Parameters.AddWithValue("@SN", "%" + tbSN.Text.Trim().ToUpper() + "%");
            // Removing the table makes Fill create a new one whose columns come from this query
            // alone.
            StockSerialDataSet.Clear();
            if (StockSerialDataSet.Tables.Contains("StockSerial"))
            {
                StockSerialDataSet.Tables.Remove("StockSerial");
            }
            try
            {
                // Fill opens the closed connection itself and closes it again afterwards. On any
                // error the method shows the message and returns before the grid is rebound.
                new SqlDataAdapter(cmd).Fill(StockSerialDataSet, "StockSerial");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dtG01.SetDataBinding(StockSerialDataSet, "StockSerial");
            // RetrieveStructure rebuilds the grid columns from the table, so all the format and
            // caption settings below must be applied again after every search.
            dtG01.RetrieveStructure();
            dtG01.RootTable.Columns["CanUseTime"].FormatString = "dd / MM / yyyy HH:mm";
            dtG01.RootTable.Columns["CanUseTime"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            dtG01.RootTable.Columns["PN"].Visible = false;
            dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
            dtG01.RootTable.Columns["SN"].Caption = "Serial Number";
            dtG01.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtG01.RootTable.Columns["CanUseTime"].Caption = "วันที่เข้าคลัง";
            dtG01.AutoSizeColumns();
            lbNumberItems.Text = StockSerialDataSet.Tables["StockSerial"].Rows.Count.ToString() + " รายการ";
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
