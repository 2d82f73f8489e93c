using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Stock Card: one product's movements at this branch in a period, oldest first, with the running balance: goods received (Buy) in, goods sold (Sell) out.
    /// </summary>
    public partial class fReportStockCard : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportStockCard()
        {
            InitializeComponent();
        }

        private void fReportStockCard_Load(object sender, EventArgs e)
        {
            DateTime dt = myClass.GetServerDateTime();
            dpStartDate.Value = new DateTime(dt.Year, dt.Month, 1);
            dpEndDate.Value = dt.Date;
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
            int iPN;
            if (!int.TryParse(tbPN.Text.Trim(), out iPN))
            {
                MessageBox.Show("กรุณาป้อน รหัสสินค้า ก่อนกดปุ่ม Search", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbPN.Focus();
                return;
            }
            if (ReportQuery.Fill(myClass, ReportDataSet, "In", "SELECT Buy.DateTime,RTRIM(Buy.BillNumber) AS 'BillNumber',BuyD.Number * BuyD.NumSPerLUnit AS 'Number' FROM Buy LEFT OUTER JOIN BuyD ON Buy.BranchNumber = BuyD.BranchNumber AND Buy.BuyNumber = BuyD.BuyNumber WHERE Buy.Status IS NULL AND Buy.DateTime >= @p0 AND Buy.DateTime < @p1 AND Buy.BranchNumber = @p2 AND BuyD.PN = @p3", dpStartDate.Value.Date, dpEndDate.Value.Date.AddDays(1), myClass.BranchNumber, iPN)
                && ReportQuery.Fill(myClass, ReportDataSet, "Out", "SELECT Sell.DateTime,RTRIM(Sell.BillNumber) AS 'BillNumber',SUM(SellStock.Number) AS 'Number' FROM Sell LEFT OUTER JOIN SellStock ON Sell.BranchNumber = SellStock.BranchNumber AND Sell.SellNumber = SellStock.SellNumber WHERE Sell.Status IS NULL AND Sell.DateTime >= @p0 AND Sell.DateTime < @p1 AND Sell.BranchNumber = @p2 AND SellStock.PN = @p3 GROUP BY Sell.DateTime,Sell.BillNumber", dpStartDate.Value.Date, dpEndDate.Value.Date.AddDays(1), myClass.BranchNumber, iPN))
            {
                DataTable table = new DataTable("Report");
                table.Columns.Add("DateTime", typeof(DateTime));
                table.Columns.Add("DocType", typeof(string));
                table.Columns.Add("BillNumber", typeof(string));
                table.Columns.Add("NumIn", typeof(decimal));
                table.Columns.Add("NumOut", typeof(decimal));
                table.Columns.Add("Balance", typeof(decimal));
                foreach (DataRow dr in ReportDataSet.Tables["In"].Rows) table.Rows.Add(dr["DateTime"], "ซื้อ", dr["BillNumber"], dr["Number"], 0M, 0M);
                foreach (DataRow dr in ReportDataSet.Tables["Out"].Rows) table.Rows.Add(dr["DateTime"], "ขาย", dr["BillNumber"], 0M, dr["Number"], 0M);
                DataTable sorted = new DataView(table, "", "DateTime ASC", DataViewRowState.CurrentRows).ToTable("Report");
                decimal dBalance = 0M;
                foreach (DataRow dr in sorted.Rows)
                {
                    dBalance += Convert.ToDecimal(dr["NumIn"]) - Convert.ToDecimal(dr["NumOut"]);
                    dr["Balance"] = dBalance;
                }
                if (ReportDataSet.Tables.Contains("Report")) ReportDataSet.Tables.Remove("Report");
                ReportDataSet.Tables.Add(sorted);
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, sorted, new[] { "DateTime", "วันที่", "DocType", "เอกสาร", "BillNumber", "เลขที่", "NumIn", "รับเข้า", "NumOut", "จ่ายออก", "Balance", "คงเหลือ" }, "NumIn", "NumOut");
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
