/*
 * Shows one fixed customer's sale lines between two dates. Load sets the range from the first of
 * the month to the date GetServerDateTime returns and searches at once. Search reruns the same
 * query with the picked dates, fills ReportDataSet's Report table and hands it to ReportQuery.Bind
 * with the grid and count label.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Specific > Extra Report Customer ID 1423 (add-on; fMain's menu checks its flag): the products sold to customer 1423 in a period, bill by bill.
    /// </summary>
    public partial class fReportSellForIcePlant1423 : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because Load calls GetServerDateTime on it
        /// straight away.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        const int iCustomerNumber = 1423;
        public fReportSellForIcePlant1423()
        {
            InitializeComponent();
        }

        private void fReportSellForIcePlant1423_Load(object sender, EventArgs e)
        {
            DateTime dt = myClass.GetServerDateTime();
            dpStartDate.Value = new DateTime(dt.Year, dt.Month, 1);
            dpEndDate.Value = dt.Date;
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
            // The end date is moved one day later and compared with <, so a range of the 1st to
            // the 15th takes sales up to 23:59:59 on the 15th. The left join to SellD keeps a bill
            // that has no lines, with its product columns empty. Rows come out by bill time and
            // then in line order within each bill.
            if (ReportQuery.Fill(myClass, ReportDataSet, "Report", "SELECT Sell.DateTime,RTRIM(Sell.BillNumber) AS 'BillNumber',SellD.PN,RTRIM(Product.Name) AS 'ProductName',SellD.Number,RTRIM(SellD.LUnit) AS 'LUnit',SellD.Price,SellD.SumPrice FROM Sell LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber LEFT OUTER JOIN Product ON SellD.PN = Product.PN WHERE Sell.Status IS NULL AND Sell.DateTime >= @p0 AND Sell.DateTime < @p1 AND Sell.CustomerNumber = @p2 ORDER BY Sell.DateTime ASC,SellD.Item ASC", dpStartDate.Value.Date, dpEndDate.Value.Date.AddDays(1), iCustomerNumber))
            {
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, ReportDataSet.Tables["Report"], new[] { "DateTime", "วันที่", "BillNumber", "เลขที่บิล", "PN", "รหัสสินค้า", "ProductName", "ชื่อสินค้า", "Number", "จำนวน", "LUnit", "หน่วย", "Price", "ราคา", "SumPrice", "รวมเงิน" }, "Number", "SumPrice");
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
