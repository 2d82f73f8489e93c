/*
 * Shows the cancelled food-order lines for the current branch between two picked dates. On load,
 * both pickers are set to today's date as read from the server. SearchClick then queries with
 * SqlClient, fills CancelOrderDataSet, rebinds the grid, sets captions and number formats, and
 * updates the row count. Each Search click repeats the query with the picked dates. Any exception
 * is shown in a message box, and the cursor is restored afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Cancel Order Food: the food-order lines that fFoodOrder cancelled in a period at this branch
    /// (table TableFoodCancelOrder): table, product, quantity, remark, who ordered and who cancelled, and when.
    /// </summary>
    public partial class fReportTableFoodCancelOrder : Form
    {
        /// <summary>
        /// Must be set before the form is shown; Load reads the server time, the branch and the
        /// connection string through it.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet CancelOrderDataSet = new DataSet();

        public fReportTableFoodCancelOrder()
        {
            InitializeComponent();
        }

        private void fReportTableFoodCancelOrder_Load(object sender, EventArgs e)
        {
            // The server's clock, not the local one, decides which day counts as today.
            DateTime dt = myClass.GetServerDateTime();
            dpStartDate.Value = dt.Date;
            dpEndDate.Value = dt.Date;
            SearchClick();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Checks the raw key code, so Escape with modifiers also closes the form; returning
            // true stops further handling of the key.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            SearchClick();
        }

        private void SearchClick()
        {
            // The connection is opened inside the try and closed after the catch, so it is
            // released whether the search succeeds or the error box is shown.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // LEFT joins keep a cancelled line even when its table, product or officer row is
                // missing; the name then comes back null. Officer is joined twice under two
                // aliases, one for who ordered and one for who cancelled. The aliases are the
                // column keys used for the captions below.
                cmd.CommandText = "SELECT TableFoodCancelOrder.CancelTime,RTRIM(TableFood.Name) AS 'TableFoodName',TableFoodCancelOrder.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(TableFoodCancelOrder.LineText) AS 'LineText'," +
                    "TableFoodCancelOrder.NumCancel,RTRIM(TableFoodCancelOrder.LUnit) AS 'LUnit',TableFoodCancelOrder.NumServeCancel,TableFoodCancelOrder.TakeHome,RTRIM(TableFoodCancelOrder.Comment) AS 'Comment'," +
                    "RTRIM(OOff.Name) AS 'OrderOfficerName',TableFoodCancelOrder.OrderTime,RTRIM(COff.Name) AS 'CancelOfficerName' " +
                    "FROM TableFoodCancelOrder LEFT OUTER JOIN TableFood ON TableFoodCancelOrder.BranchNumber = TableFood.BranchNumber AND TableFoodCancelOrder.TableFoodID = TableFood.ID LEFT OUTER JOIN Product ON TableFoodCancelOrder.PN = Product.PN " +
                    "LEFT OUTER JOIN Officer OOff ON TableFoodCancelOrder.OrderOfficerNumber = OOff.OfficerNumber LEFT OUTER JOIN Officer COff ON TableFoodCancelOrder.CancelOfficerNumber = COff.OfficerNumber " +
                    "WHERE TableFoodCancelOrder.BranchNumber = @BranchNumber AND TableFoodCancelOrder.CancelTime >= @StartDate AND TableFoodCancelOrder.CancelTime < @EndDate ORDER BY TableFoodCancelOrder.CancelTime ASC";
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                // Time parts are dropped, so the range runs from midnight of the start date up to,
                // but not including, midnight after the end date. For example, start and end both
                // on the 5th cover 5th 00:00 to 6th 00:00; a start after the end returns no rows.
                cmd.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
                cmd.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
                // Clears the rows of every table but keeps the CancelOrder schema, so repeated
                // searches do not pile onto old rows.
                CancelOrderDataSet.Clear();
                new SqlDataAdapter(cmd).Fill(CancelOrderDataSet, "CancelOrder");
                dtG01.SetDataBinding(CancelOrderDataSet, "CancelOrder");
                // RetrieveStructure rebuilds the grid columns from the data, so captions and
                // formats must be set after it; renaming an SQL alias makes its Columns lookup
                // fail and sends the search to the error box.
                dtG01.RetrieveStructure();
                dtG01.RootTable.Columns["CancelTime"].Caption = "เวลายกเลิก";
                dtG01.RootTable.Columns["TableFoodName"].Caption = "โต๊ะ";
                dtG01.RootTable.Columns["PN"].Caption = "รหัสสินค้า";
                dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
                dtG01.RootTable.Columns["LineText"].Caption = "รายการ";
                dtG01.RootTable.Columns["NumCancel"].Caption = "จำนวนที่ยกเลิก";
                // Both quantity columns use the decimal-place format string from myClass.
                dtG01.RootTable.Columns["NumCancel"].FormatString = myClass.GetDecimalPlacesFormatString();
                dtG01.RootTable.Columns["LUnit"].Caption = "หน่วย";
                dtG01.RootTable.Columns["NumServeCancel"].Caption = "เสิร์ฟแล้ว";
                dtG01.RootTable.Columns["NumServeCancel"].FormatString = myClass.GetDecimalPlacesFormatString();
                dtG01.RootTable.Columns["TakeHome"].Caption = "กลับบ้าน";
                dtG01.RootTable.Columns["Comment"].Caption = "หมายเหตุ";
                dtG01.RootTable.Columns["OrderOfficerName"].Caption = "พนักงานที่สั่ง";
                dtG01.RootTable.Columns["OrderTime"].Caption = "เวลาสั่ง";
                dtG01.RootTable.Columns["CancelOfficerName"].Caption = "พนักงานที่ยกเลิก";
                dtG01.AutoSizeColumns();
                lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
            }
            catch (Exception ex)
            {
                // Failures from opening the connection, running the query or looking up columns
                // all end here.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
