/*
 * Builds the purchase VAT list for a date range: bills from Buy, dated by DateTimeTax, plus
 * supplier credit notes from CNSupplier, in one result sorted by date. On load, the range is set
 * from the server clock to run from the first of the current month through today, and then
 * SearchClick runs. Search reruns it with the picked dates. myClass must be assigned before the
 * form is shown, since Load calls it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Vat Buy: the purchase-tax list of a period: each bill with VAT (not cancelled) by its tax invoice's date (Buy.DateTimeTax), its supplier and tax code, the amount before VAT and the VAT; each supplier credit note with VAT as a line of the amounts taken off.
    /// </summary>
    public partial class fReportVatBuy : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportVatBuy()
        {
            InitializeComponent();
        }

        private void fReportVatBuy_Load(object sender, EventArgs e)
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
            // The upper bound is the day after the end date and is exclusive, so the whole end day
            // counts: an end date of day 15 takes rows before day 16 at 00:00. Credit note amounts
            // are negated so that column sums net them out: PriceBV 100 and TotalPrice 107 give
            // -100, -7 and -107. UNION ALL rows take the first SELECT's column names, and ORDER BY
            // 1 sorts both kinds of row by date.
            if (ReportQuery.Fill(myClass, ReportDataSet, "Report", "SELECT Buy.DateTimeTax AS 'DateTime',RTRIM(Buy.BillNumber) AS 'BillNumber',RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Supplier.TaxCode) AS 'TaxCode',Buy.PriceBV,Buy.TotalPrice - Buy.PriceBV AS 'Vat',Buy.TotalPrice FROM Buy LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber WHERE Buy.Status IS NULL AND Buy.DateTimeTax >= @p0 AND Buy.DateTimeTax < @p1 AND Buy.PercentVat > 0"
                + " UNION ALL SELECT CNSupplier.DateTime,RTRIM(CNSupplier.BillNumber),RTRIM(Supplier.Name),RTRIM(Supplier.TaxCode),0 - CNSupplier.PriceBV,CNSupplier.PriceBV - CNSupplier.TotalPrice,0 - CNSupplier.TotalPrice FROM CNSupplier LEFT OUTER JOIN Supplier ON CNSupplier.SupplierNumber = Supplier.SupplierNumber WHERE CNSupplier.Status IS NULL AND CNSupplier.DateTime >= @p0 AND CNSupplier.DateTime < @p1 AND CNSupplier.PercentVat > 0 ORDER BY 1 ASC", dpStartDate.Value.Date, dpEndDate.Value.Date.AddDays(1)))
            {
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, ReportDataSet.Tables["Report"], new[] { "DateTime", "วันที่", "BillNumber", "เลขที่ใบกำกับภาษี", "SupplierName", "ผู้จำหน่าย", "TaxCode", "เลขประจำตัวผู้เสียภาษี", "PriceBV", "มูลค่าสินค้า", "Vat", "ภาษีมูลค่าเพิ่ม", "TotalPrice", "รวม" }, "PriceBV", "Vat", "TotalPrice");
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
