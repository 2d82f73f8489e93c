/*
 * Builds the sales VAT list for a date range: bills from Sell plus customer credit notes from
 * CNCustomer, in one result sorted by date. On load, the range runs from the first of the current
 * month, by the server clock, through today, and then SearchClick runs. Search reruns it with the
 * picked dates. myClass must be assigned before the form is shown, since Load calls it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Vat Sell: the sales-tax list of a period: each bill with VAT (not cancelled), its customer and tax code, the amount before VAT and the VAT; each customer credit note with VAT as a line of the amounts taken off.
    /// </summary>
    public partial class fReportVatSell : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportVatSell()
        {
            InitializeComponent();
        }

        private void fReportVatSell_Load(object sender, EventArgs e)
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
            // Sales rows are chosen by a non-zero stored PriceVat and show it as stored. Credit
            // notes are chosen by PercentVat > 0, and their VAT is derived: PriceBV 100 and
            // TotalPrice 107 give -100, -7 and -107, so column sums net them out. The end bound is
            // the day after the end date and is exclusive, so the whole end day counts. ORDER BY 1
            // sorts both kinds of row by date.
            if (ReportQuery.Fill(myClass, ReportDataSet, "Report", "SELECT Sell.DateTime,RTRIM(Sell.BillNumber) AS 'BillNumber',RTRIM(Customer.Name) AS 'CustomerName',RTRIM(Customer.TaxCode) AS 'TaxCode',Sell.PriceBV,Sell.PriceVat,Sell.TotalPrice FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber WHERE Sell.Status IS NULL AND Sell.DateTime >= @p0 AND Sell.DateTime < @p1 AND Sell.PriceVat <> 0"
                + " UNION ALL SELECT CNCustomer.DateTime,RTRIM(CNCustomer.BillNumber),RTRIM(Customer.Name),RTRIM(Customer.TaxCode),0 - CNCustomer.PriceBV,CNCustomer.PriceBV - CNCustomer.TotalPrice,0 - CNCustomer.TotalPrice FROM CNCustomer LEFT OUTER JOIN Customer ON CNCustomer.CustomerNumber = Customer.CustomerNumber WHERE CNCustomer.Status IS NULL AND CNCustomer.DateTime >= @p0 AND CNCustomer.DateTime < @p1 AND CNCustomer.PercentVat > 0 ORDER BY 1 ASC", dpStartDate.Value.Date, dpEndDate.Value.Date.AddDays(1)))
            {
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, ReportDataSet.Tables["Report"], new[] { "DateTime", "วันที่", "BillNumber", "เลขที่ใบกำกับภาษี", "CustomerName", "ลูกค้า", "TaxCode", "เลขประจำตัวผู้เสียภาษี", "PriceBV", "มูลค่าสินค้า", "PriceVat", "ภาษีมูลค่าเพิ่ม", "TotalPrice", "รวม" }, "PriceBV", "PriceVat", "TotalPrice");
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
