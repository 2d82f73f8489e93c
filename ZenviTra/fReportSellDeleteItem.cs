/*
 * Lists the sell-screen deletions whose time falls in a date range. It reads the deleted lines
 * from SellDeleteItem, joined with officer and product names, and shows them in the grid. On load,
 * the range defaults to the first of the server's current month through the server's current date,
 * and the search runs at once. The Search button runs the same query again.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Delete Item in Sell Page: the lines deleted on the sell screen in a period (table SellDeleteItem, which fSell writes): who, when, at which PC, what.
    /// </summary>
    public partial class fReportSellDeleteItem : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because Load calls GetServerDateTime on it.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportSellDeleteItem()
        {
            InitializeComponent();
        }

        private void fReportSellDeleteItem_Load(object sender, EventArgs e)
        {
            DateTime dt = myClass.GetServerDateTime();
            // Example: a server time of 17 March 14:05 gives a start date of 1 March.
            dpStartDate.Value = new DateTime(dt.Year, dt.Month, 1);
            dpEndDate.Value = dt.Date;
            SearchClick();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // This intercepts Escape before any focused control sees it. Returning true stops
            // further handling of the key.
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
            // The upper bound is the day after the end date and is exclusive, so the whole end day
            // is included. For example, an end date of 17 March gives CTime < 18 March 00:00. The
            // grid is rebound only when Fill returns true.
            if (ReportQuery.Fill(myClass, ReportDataSet, "Report", "SELECT SellDeleteItem.CTime,SellDeleteItem.BranchNumber,SellDeleteItem.ClientNumber,RTRIM(Officer.Name) AS 'OfficerName',SellDeleteItem.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(SellDeleteItem.LineText) AS 'LineText',SellDeleteItem.Number,RTRIM(SellDeleteItem.LUnit) AS 'LUnit',SellDeleteItem.Price,SellDeleteItem.SumPrice FROM SellDeleteItem LEFT OUTER JOIN Officer ON SellDeleteItem.OfficerNumber = Officer.OfficerNumber LEFT OUTER JOIN Product ON SellDeleteItem.PN = Product.PN WHERE SellDeleteItem.CTime >= @p0 AND SellDeleteItem.CTime < @p1 ORDER BY SellDeleteItem.CTime ASC", dpStartDate.Value.Date, dpEndDate.Value.Date.AddDays(1)))
            {
                // The array holds pairs of a column name and its Thai header text.
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, ReportDataSet.Tables["Report"], new[] { "CTime", "เวลาที่ลบ", "BranchNumber", "สาขา", "ClientNumber", "เครื่อง", "OfficerName", "พนักงาน", "PN", "รหัสสินค้า", "ProductName", "ชื่อสินค้า", "LineText", "รายการ", "Number", "จำนวน", "LUnit", "หน่วย", "Price", "ราคา", "SumPrice", "รวมเงิน" }, "SumPrice");
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
