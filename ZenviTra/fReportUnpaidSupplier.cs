/*
 * Lists, per supplier, the open purchase bills: those with no Status whose PaidMoney is below
 * TotalPrice, summed into a bill count, a total, the paid amount and the unpaid amount. The query
 * runs when the form loads and again on each Search click, both through SearchClick. Escape or
 * Close shuts the form. myClass must be assigned before the form is shown, since every query goes
 * through it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Unpaid Supplier: what is still owed to each supplier: the bills not cancelled whose paid money is below their total.
    /// </summary>
    public partial class fReportUnpaidSupplier : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportUnpaidSupplier()
        {
            InitializeComponent();
        }

        private void fReportUnpaidSupplier_Load(object sender, EventArgs e)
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
            // Fully paid and overpaid bills fail PaidMoney < TotalPrice, and so does a bill whose
            // PaidMoney or TotalPrice is NULL. For example, a supplier with bills of 1000/400 and
            // 500/500 gives one row with NumBill 1 and Unpaid 600.
            if (ReportQuery.Fill(myClass, ReportDataSet, "Report", "SELECT Buy.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',COUNT(*) AS 'NumBill',SUM(Buy.TotalPrice) AS 'TotalPrice',SUM(Buy.PaidMoney) AS 'PaidMoney',SUM(Buy.TotalPrice - Buy.PaidMoney) AS 'Unpaid' FROM Buy LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber WHERE Buy.Status IS NULL AND Buy.PaidMoney < Buy.TotalPrice GROUP BY Buy.SupplierNumber,Supplier.Name ORDER BY Supplier.Name ASC"))
            {
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, ReportDataSet.Tables["Report"], new[] { "SupplierNumber", "รหัสผู้จำหน่าย", "SupplierName", "ผู้จำหน่าย", "NumBill", "จำนวนบิล", "TotalPrice", "ยอดซื้อ", "PaidMoney", "จ่ายแล้ว", "Unpaid", "ค้างจ่าย" }, "NumBill", "TotalPrice", "PaidMoney", "Unpaid");
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
