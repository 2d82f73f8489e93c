/*
 * Lists every product with a null Status, with its summed stock quantity and cost value at this
 * branch. It is fetched on Load and again on Search. When the checkbox is ticked, rows with stock
 * above zero are dropped before the table is bound.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Stock Left: each product's stock left at this branch (table Stock) and its cost; Out of stock only lists those with none left.
    /// </summary>
    public partial class fReportStockLeft : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportStockLeft()
        {
            InitializeComponent();
        }

        private void fReportStockLeft_Load(object sender, EventArgs e)
        {
            SearchClick();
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

        private void btSearch_Click(object sender, EventArgs e)
        {
            SearchClick();
        }

        private void SearchClick()
        {
            this.Cursor = Cursors.WaitCursor;
            // The branch condition sits in the join rather than in WHERE, so products with no
            // Stock row here still come back, with null sums. StockValue adds Number times
            // BuyPrice per Stock row; for example, 5 at 10 and 3 at 12 gives 86.
            if (ReportQuery.Fill(myClass, ReportDataSet, "Report", "SELECT Product.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(Product.SUnit) AS 'SUnit',SUM(Stock.Number) AS 'Number',SUM(Stock.Number * Stock.BuyPrice) AS 'StockValue' FROM Product LEFT OUTER JOIN Stock ON Product.PN = Stock.PN AND Stock.BranchNumber = @p0 WHERE Product.Status IS NULL GROUP BY Product.PN,Product.Name,Product.SUnit ORDER BY Product.Name ASC", myClass.BranchNumber))
            {
                DataTable table = ReportDataSet.Tables["Report"];
                // Select() returns a fixed array, so deleting rows inside the loop does not
                // disturb the iteration.
                foreach (DataRow dr in table.Select())
                {
                    // Null sums become zero, so a product never stocked here counts as out of
                    // stock. Zero or negative quantities are kept when the box is ticked.
                    if (dr.IsNull("Number")) { dr["Number"] = 0M; dr["StockValue"] = 0M; }
                    if (cbOutOfStockOnly.Checked && Convert.ToDecimal(dr["Number"]) > 0) dr.Delete();
                }
                // Removes the rows marked deleted before the table is bound.
                table.AcceptChanges();
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, table, new[] { "PN", "รหัสสินค้า", "ProductName", "ชื่อสินค้า", "Number", "คงเหลือ", "SUnit", "หน่วย", "StockValue", "มูลค่าทุน" }, "StockValue");
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
