/*
 * Totals the outstanding bills of each customer. SearchClick runs one grouped query, on load and
 * on each Search click. When ReportQuery.Fill returns true, it binds the result to the grid with
 * Thai captions.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Unpaid Customer: what each customer still owes: the bills not cancelled whose paid money is below their total.
    /// </summary>
    public partial class fReportUnpaidCustomer : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because Load searches at once through it.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportUnpaidCustomer()
        {
            InitializeComponent();
        }

        private void fReportUnpaidCustomer_Load(object sender, EventArgs e)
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
            // Only bills with null Status and PaidMoney below TotalPrice count, so overpaid bills
            // never offset debts. For example, bills of 1000/400, 500/500 and 300/0 give NumBill
            // 2, TotalPrice 1300, PaidMoney 400 and Unpaid 900. No branch parameter is passed, so
            // bills from every branch are summed.
            if (ReportQuery.Fill(myClass, ReportDataSet, "Report", "SELECT Sell.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',COUNT(*) AS 'NumBill',SUM(Sell.TotalPrice) AS 'TotalPrice',SUM(Sell.PaidMoney) AS 'PaidMoney',SUM(Sell.TotalPrice - Sell.PaidMoney) AS 'Unpaid' FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber WHERE Sell.Status IS NULL AND Sell.PaidMoney < Sell.TotalPrice GROUP BY Sell.CustomerNumber,Customer.Name ORDER BY Customer.Name ASC"))
            {
                // Column names alternate with their Thai captions, followed by four column names
                // passed separately to Bind.
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, ReportDataSet.Tables["Report"], new[] { "CustomerNumber", "รหัสลูกค้า", "CustomerName", "ลูกค้า", "NumBill", "จำนวนบิล", "TotalPrice", "ยอดขาย", "PaidMoney", "รับแล้ว", "Unpaid", "ค้างรับ" }, "NumBill", "TotalPrice", "PaidMoney", "Unpaid");
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
