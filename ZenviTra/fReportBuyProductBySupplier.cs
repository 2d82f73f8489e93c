using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Buy Product > By Supplier: the purchases of a period (bills not cancelled) totalled per supplier.
    /// </summary>
    public partial class fReportBuyProductBySupplier : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportBuyProductBySupplier()
        {
            InitializeComponent();
        }

        private void fReportBuyProductBySupplier_Load(object sender, EventArgs e)
        {
            // The default range runs from the first of the server's current month to the server's
            // today, so the client clock does not affect it.
            DateTime dt = myClass.GetServerDateTime();
            dpStartDate.Value = new DateTime(dt.Year, dt.Month, 1);
            dpEndDate.Value = dt.Date;
            // The report is filled once on open, using that default range.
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
            // The upper bound is the day after the end date, compared with <, so the whole end day
            // is included. An end date of the 31st gives Buy.DateTime < the 1st of the next month
            // at 00:00. Only bills with a null Status count, and rows are bound only when Fill
            // returns true.
            if (ReportQuery.Fill(myClass, ReportDataSet, "Report", "SELECT Buy.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',COUNT(*) AS 'NumBill',SUM(Buy.PriceBV) AS 'PriceBV',SUM(Buy.TotalPrice) AS 'TotalPrice' FROM Buy LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber WHERE Buy.Status IS NULL AND Buy.DateTime >= @p0 AND Buy.DateTime < @p1 GROUP BY Buy.SupplierNumber,Supplier.Name ORDER BY Supplier.Name ASC", dpStartDate.Value.Date, dpEndDate.Value.Date.AddDays(1)))
            {
                // The array alternates a column name and its caption.
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, ReportDataSet.Tables["Report"], new[] { "SupplierNumber", "รหัสผู้จำหน่าย", "SupplierName", "ผู้จำหน่าย", "NumBill", "จำนวนบิล", "PriceBV", "ยอดก่อน VAT", "TotalPrice", "ยอดซื้อรวม" }, "NumBill", "PriceBV", "TotalPrice");
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
