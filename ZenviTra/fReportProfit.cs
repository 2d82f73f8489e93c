using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report Profit: the profit of a period at this branch per product, as fProfit shows it for one bill, summed over the
    /// bills not cancelled: the stock lines (SellStock) at their sell and buy prices, and the service lines (SellD, PN -1) at their
    /// price after the bill's discount with no cost; each before and with VAT.
    /// </summary>
    public partial class fReportProfit : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportProfit()
        {
            InitializeComponent();
        }

        private void fReportProfit_Load(object sender, EventArgs e)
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
            // A service line (no cost) at its price after the bill's discount, as fProfit takes it: the bill's price before VAT
            // (VatType 0) or its total over its money, the VAT added to or taken out of it.
            string strServicePrice = "CASE WHEN Sell.Money = 0 THEN 0 WHEN Sell.VatType = 0 THEN SellD.Number*SellD.Price*Sell.PriceBV/Sell.Money ELSE SellD.Number*SellD.Price*Sell.TotalPrice*100/((100+Sell.PercentVat)*Sell.Money) END";
            string strServicePriceVat = "CASE WHEN Sell.Money = 0 THEN 0 WHEN Sell.VatType = 0 THEN SellD.Number*SellD.Price*Sell.PriceBV*(100+Sell.PercentVat)/(100*Sell.Money) ELSE SellD.Number*SellD.Price*Sell.TotalPrice/Sell.Money END";
            if (ReportQuery.Fill(myClass, ReportDataSet, "Report", "SELECT SellStock.PN,RTRIM(Product.Name) AS 'ProductName',SUM(SellStock.Number) AS 'Number',SUM(SellStock.Number*SellStock.SellPrice) AS 'SellPrice',SUM(SellStock.Number*SellStock.BuyPrice) AS 'BuyPrice',SUM(SellStock.Number*(SellStock.SellPrice-SellStock.BuyPrice)) AS 'Profit',SUM(SellStock.Number*SellStock.SellPrice*((SellStock.SellPercentVat/100)+1)) AS 'SellPriceVat',SUM(SellStock.Number*SellStock.BuyPrice*((SellStock.BuyPercentVat/100)+1)) AS 'BuyPriceVat',SUM(SellStock.Number*(SellStock.SellPrice*((SellStock.SellPercentVat/100)+1)-SellStock.BuyPrice*((SellStock.BuyPercentVat/100)+1))) AS 'ProfitVat' FROM Sell INNER JOIN SellStock ON Sell.BranchNumber = SellStock.BranchNumber AND Sell.SellNumber = SellStock.SellNumber LEFT OUTER JOIN Product ON Product.PN = SellStock.PN WHERE Sell.Status IS NULL AND Sell.BranchNumber = @p0 AND Sell.DateTime >= @p1 AND Sell.DateTime < @p2 GROUP BY SellStock.PN,Product.Name"
                + " UNION ALL SELECT SellD.PN,RTRIM(SellD.LineText),SUM(SellD.Number),SUM(" + strServicePrice + "),0,SUM(" + strServicePrice + "),SUM(" + strServicePriceVat + "),0,SUM(" + strServicePriceVat + ") FROM Sell INNER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber WHERE SellD.PN = -1 AND Sell.Status IS NULL AND Sell.BranchNumber = @p0 AND Sell.DateTime >= @p1 AND Sell.DateTime < @p2 GROUP BY SellD.PN,SellD.LineText ORDER BY 2 ASC", myClass.BranchNumber, dpStartDate.Value.Date, dpEndDate.Value.Date.AddDays(1)))
            {
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, ReportDataSet.Tables["Report"], new[] { "PN", "ID สินค้า", "ProductName", "ชื่อสินค้า", "Number", "จำนวน", "SellPrice", "ยอดขาย", "BuyPrice", "ต้นทุน", "Profit", "รวมกำไร", "SellPriceVat", "ยอดขายรวมภาษี", "BuyPriceVat", "ต้นทุนรวมภาษี", "ProfitVat", "รวมกำไรก่อนหักภาษี" }, "Number", "SellPrice", "BuyPrice", "Profit", "SellPriceVat", "BuyPriceVat", "ProfitVat");
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
