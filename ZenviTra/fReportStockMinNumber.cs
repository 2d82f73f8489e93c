/*
 * Lists the reorder-point products for the current branch. SearchClick runs one grouped query,
 * both when the form loads and on each Search click. It then recalculates each row in memory and
 * drops products whose stock is still above their alert level, before binding the table to the
 * grid. The SQL's NumOrder column is only a copy of NumMustHave, and the loop overwrites it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Reorder Point: the products of this branch whose stock left is at or below their reorder point (ProductAlert, set in fProductAlert), with the quantity to order up to the level they must have.
    /// </summary>
    public partial class fReportStockMinNumber : Form
    {
        /// <summary>
        /// Must be assigned before the form is shown, because Load searches at once and passes it
        /// to ReportQuery.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportStockMinNumber()
        {
            InitializeComponent();
        }

        private void fReportStockMinNumber_Load(object sender, EventArgs e)
        {
            SearchClick();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the raw key code in WParam, so Escape closes the form even with Shift or
            // Ctrl held; returning true marks the key handled.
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
            this.Cursor = Cursors.WaitCursor;
            // Only when Fill returns true are the rows recalculated and bound; @p0 takes
            // BranchNumber, and only ProductAlert rows with null Status are read.
            if (ReportQuery.Fill(myClass, ReportDataSet, "Report", "SELECT ProductAlert.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(Product.SUnit) AS 'SUnit',ProductAlert.NumAlert,ProductAlert.NumMustHave,SUM(Stock.Number) AS 'Number',ProductAlert.NumMustHave AS 'NumOrder' FROM ProductAlert LEFT OUTER JOIN Product ON ProductAlert.PN = Product.PN LEFT OUTER JOIN Stock ON ProductAlert.BranchNumber = Stock.BranchNumber AND ProductAlert.PN = Stock.PN WHERE ProductAlert.BranchNumber = @p0 AND ProductAlert.Status IS NULL GROUP BY ProductAlert.PN,Product.Name,Product.SUnit,ProductAlert.NumAlert,ProductAlert.NumMustHave ORDER BY Product.Name ASC", myClass.BranchNumber))
            {
                DataTable table = ReportDataSet.Tables["Report"];
                // Select() returns an array copy, so deleting rows inside the loop does not
                // disturb the iteration.
                foreach (DataRow dr in table.Select())
                {
                    // A product with no Stock rows gets a null SUM from the LEFT JOIN; it counts
                    // as 0, so NumMustHave 50 gives NumOrder 50.
                    decimal dNumber = dr.IsNull("Number") ? 0M : Convert.ToDecimal(dr["Number"]);
                    dr["Number"] = dNumber;
                    // For example, with NumAlert 10 and NumMustHave 50, stock 8 gives NumOrder 42
                    // and the row is kept, while stock 12 deletes the row; stock above NumMustHave
                    // clamps NumOrder to 0.
                    dr["NumOrder"] = Math.Max(0M, Convert.ToDecimal(dr["NumMustHave"]) - dNumber);
                    if (dNumber > Convert.ToDecimal(dr["NumAlert"])) dr.Delete();
                }
                // Commits the new values and removes the rows marked deleted, so the grid and item
                // count show only products at or below their alert.
                table.AcceptChanges();
                // Column names alternate with their Thai captions.
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, table, new[] { "PN", "รหัสสินค้า", "ProductName", "ชื่อสินค้า", "Number", "คงเหลือ", "SUnit", "หน่วย", "NumAlert", "จุดสั่งซื้อ", "NumMustHave", "จำนวนที่ต้องมี", "NumOrder", "จำนวนที่ต้องสั่ง" });
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
