/*
 * Builds a stock card for one product code typed by the user. Search checks the code, then runs
 * one UNION ALL query with one branch per document type. Each branch sums the product's stock rows
 * into one row per document, putting the quantity in NumIn or NumOut. A Balance column is then
 * filled row by row with the running total of in minus out, and the table is bound to the grid.
 * myClass supplies the server date and the branch number.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Stock Card: one product's movements at this branch in a period, oldest first, with the running balance, read from the tables each job writes (as fStockViewByDate reads them): goods received (BuyStock) in, sold (SellStock) out, returned by customers (CNCustomerStock) in, returned to suppliers (CNSupplierStock) out, adjusted (StockAdjustD added, StockAdjustStock taken), transferred (SOutStock out, and in at the receiving branch), produced (ProduceFinishProductStock in, ProduceRawMaterialStock out).
    /// </summary>
    public partial class fReportStockCard : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because both Load and the search read it.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportStockCard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the dates are set here, and no search runs until a product code is entered.
        /// </summary>
        private void fReportStockCard_Load(object sender, EventArgs e)
        {
            DateTime dt = myClass.GetServerDateTime();
            dpStartDate.Value = new DateTime(dt.Year, dt.Month, 1);
            dpEndDate.Value = dt.Date;
        }

        /// <summary>
        /// Escape closes the form from any focused control, and returning true keeps the key from
        /// going further.
        /// </summary>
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
            int iPN;
            // A blank or non-numeric code stops here before any query runs; the parsed value is
            // passed as @p3.
            if (!int.TryParse(tbPN.Text.Trim(), out iPN))
            {
                MessageBox.Show("กรุณาป้อน รหัสสินค้า ก่อนกดปุ่ม Search", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbPN.Focus();
                return;
            }
            // @p0 is the start date at midnight, @p1 is the day after the end date (exclusive, so
            // the whole end day counts), @p2 is this branch and @p3 is the product. Documents with
            // a non-null Status are left out of every branch. A sale with no bill number shows its
            // DocNumber instead. Only credit notes with CNType = 0 count. Adjustments in come from
            // StockAdjustD lines with NumAdjust > 0, and adjustments out come from
            // StockAdjustStock. Transfers out match the sending branch by DateTime. Transfers in
            // match BranchTo, need Receive = 1 and are dated by ReceiveTime, which also fills
            // CTime. Production is dated by DocDate.
            if (ReportQuery.Fill(myClass, ReportDataSet, "Report", "SELECT * FROM (SELECT Buy.DateTime,N'ซื้อ' AS 'DocType',RTRIM(Buy.BillNumber) AS 'BillNumber',SUM(BuyStock.Number) AS 'NumIn',0 AS 'NumOut',Buy.CTime FROM BuyStock INNER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber WHERE Buy.Status IS NULL AND Buy.DateTime >= @p0 AND Buy.DateTime < @p1 AND BuyStock.BranchNumber = @p2 AND BuyStock.PN = @p3 GROUP BY Buy.BuyNumber,Buy.DateTime,Buy.BillNumber,Buy.CTime"
                + " UNION ALL SELECT Sell.DateTime,N'ขาย',ISNULL(RTRIM(Sell.BillNumber),CAST(Sell.DocNumber AS nvarchar(20))),0,SUM(SellStock.Number),Sell.CTime FROM SellStock INNER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE Sell.Status IS NULL AND Sell.DateTime >= @p0 AND Sell.DateTime < @p1 AND SellStock.BranchNumber = @p2 AND SellStock.PN = @p3 GROUP BY Sell.SellNumber,Sell.DateTime,Sell.BillNumber,Sell.DocNumber,Sell.CTime"
                + " UNION ALL SELECT CNCustomer.DateTime,N'รับคืนจากลูกค้า',RTRIM(CNCustomer.BillNumber),SUM(CNCustomerStock.Number),0,CNCustomer.CTime FROM CNCustomerStock INNER JOIN CNCustomer ON CNCustomerStock.BranchNumber = CNCustomer.BranchNumber AND CNCustomerStock.ID = CNCustomer.ID WHERE CNCustomer.Status IS NULL AND CNCustomer.CNType = 0 AND CNCustomer.DateTime >= @p0 AND CNCustomer.DateTime < @p1 AND CNCustomerStock.BranchNumber = @p2 AND CNCustomerStock.PN = @p3 GROUP BY CNCustomer.ID,CNCustomer.DateTime,CNCustomer.BillNumber,CNCustomer.CTime"
                + " UNION ALL SELECT CNSupplier.DateTime,N'คืนผู้จำหน่าย',RTRIM(CNSupplier.BillNumber),0,SUM(CNSupplierStock.Number),CNSupplier.CTime FROM CNSupplierStock INNER JOIN CNSupplier ON CNSupplierStock.BranchNumber = CNSupplier.BranchNumber AND CNSupplierStock.ID = CNSupplier.ID WHERE CNSupplier.Status IS NULL AND CNSupplier.CNType = 0 AND CNSupplier.DateTime >= @p0 AND CNSupplier.DateTime < @p1 AND CNSupplierStock.BranchNumber = @p2 AND CNSupplierStock.PN = @p3 GROUP BY CNSupplier.ID,CNSupplier.DateTime,CNSupplier.BillNumber,CNSupplier.CTime"
                + " UNION ALL SELECT StockAdjust.DateTime,N'ปรับ Stock เพิ่ม',CAST(StockAdjust.DocNumber AS nvarchar(20)),SUM(StockAdjustD.NumAdjust),0,StockAdjust.CTime FROM StockAdjustD INNER JOIN StockAdjust ON StockAdjustD.BranchNumber = StockAdjust.BranchNumber AND StockAdjustD.ID = StockAdjust.ID WHERE StockAdjust.Status IS NULL AND StockAdjustD.NumAdjust > 0 AND StockAdjust.DateTime >= @p0 AND StockAdjust.DateTime < @p1 AND StockAdjustD.BranchNumber = @p2 AND StockAdjustD.PN = @p3 GROUP BY StockAdjust.ID,StockAdjust.DateTime,StockAdjust.DocNumber,StockAdjust.CTime"
                + " UNION ALL SELECT StockAdjust.DateTime,N'ปรับ Stock ออก',CAST(StockAdjust.DocNumber AS nvarchar(20)),0,SUM(StockAdjustStock.Number),StockAdjust.CTime FROM StockAdjustStock INNER JOIN StockAdjust ON StockAdjustStock.BranchNumber = StockAdjust.BranchNumber AND StockAdjustStock.ID = StockAdjust.ID WHERE StockAdjust.Status IS NULL AND StockAdjust.DateTime >= @p0 AND StockAdjust.DateTime < @p1 AND StockAdjustStock.BranchNumber = @p2 AND StockAdjustStock.PN = @p3 GROUP BY StockAdjust.ID,StockAdjust.DateTime,StockAdjust.DocNumber,StockAdjust.CTime"
                + " UNION ALL SELECT SOut.DateTime,N'โอนออก',CAST(SOut.DocNumber AS nvarchar(20)),0,SUM(SOutStock.Number),SOut.CTime FROM SOutStock INNER JOIN SOut ON SOutStock.BranchNumber = SOut.BranchNumber AND SOutStock.ID = SOut.ID WHERE SOut.Status IS NULL AND SOut.DateTime >= @p0 AND SOut.DateTime < @p1 AND SOut.BranchNumber = @p2 AND SOutStock.PN = @p3 GROUP BY SOut.ID,SOut.DateTime,SOut.DocNumber,SOut.CTime"
                + " UNION ALL SELECT SOut.ReceiveTime,N'รับโอน',CAST(SOut.DocNumber AS nvarchar(20)),SUM(SOutStock.Number),0,SOut.ReceiveTime FROM SOutStock INNER JOIN SOut ON SOutStock.BranchNumber = SOut.BranchNumber AND SOutStock.ID = SOut.ID WHERE SOut.Status IS NULL AND SOut.Receive = 1 AND SOut.ReceiveTime >= @p0 AND SOut.ReceiveTime < @p1 AND SOut.BranchTo = @p2 AND SOutStock.PN = @p3 GROUP BY SOut.BranchNumber,SOut.ID,SOut.ReceiveTime,SOut.DocNumber"
                + " UNION ALL SELECT Produce.DocDate,N'ผลิต',CAST(Produce.DocNumber AS nvarchar(20)),SUM(ProduceFinishProductStock.Number),0,Produce.CTime FROM ProduceFinishProductStock INNER JOIN Produce ON ProduceFinishProductStock.BranchNumber = Produce.BranchNumber AND ProduceFinishProductStock.ID = Produce.ID WHERE Produce.Status IS NULL AND Produce.DocDate >= @p0 AND Produce.DocDate < @p1 AND Produce.BranchNumber = @p2 AND ProduceFinishProductStock.PN = @p3 GROUP BY Produce.ID,Produce.DocDate,Produce.DocNumber,Produce.CTime"
                + " UNION ALL SELECT Produce.DocDate,N'ใช้เป็นวัตถุดิบ',CAST(Produce.DocNumber AS nvarchar(20)),0,SUM(ProduceRawMaterialStock.Number),Produce.CTime FROM ProduceRawMaterialStock INNER JOIN Produce ON ProduceRawMaterialStock.BranchNumber = Produce.BranchNumber AND ProduceRawMaterialStock.ID = Produce.ID WHERE Produce.Status IS NULL AND Produce.DocDate >= @p0 AND Produce.DocDate < @p1 AND Produce.BranchNumber = @p2 AND ProduceRawMaterialStock.PN = @p3 GROUP BY Produce.ID,Produce.DocDate,Produce.DocNumber,Produce.CTime"
                + ") AS R ORDER BY CAST(R.DateTime AS date),R.CTime,R.DateTime", dpStartDate.Value.Date, dpEndDate.Value.Date.AddDays(1), myClass.BranchNumber, iPN))
            {
                DataTable table = ReportDataSet.Tables["Report"];
                // ReportDataSet lives as long as the form, so Balance may already exist from an
                // earlier search, and adding a second column with the same name would throw.
                if (!table.Columns.Contains("Balance")) table.Columns.Add("Balance", typeof(decimal));
                // The balance starts at zero on the start date, so it shows the net movement
                // within the range and not any stock held before it.
                decimal dBalance = 0M;
                // The query sorts by calendar day, then CTime, then full DateTime, and the balance
                // follows that order. For rows in 10, out 3, out 4 it reads 10, 7, 3.
                foreach (DataRow dr in table.Rows)
                {
                    dBalance += Convert.ToDecimal(dr["NumIn"]) - Convert.ToDecimal(dr["NumOut"]);
                    dr["Balance"] = dBalance;
                }
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, table, new[] { "DateTime", "วันที่", "DocType", "เอกสาร", "BillNumber", "เลขที่", "NumIn", "รับเข้า", "NumOut", "จ่ายออก", "Balance", "คงเหลือ" }, "NumIn", "NumOut");
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
