using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The picker side of fService: the documents that open it (fBuy iMode 1, fSell 2, fQuotation 3,
    /// fSalesOrder 4) hand over their detail data set; each picked service becomes a service line
    /// (Type 2, PN -1, the name as LineText, no unit) in that data set and in the document's
    /// ProductDataSet, both under the next Item number, as the documents load their service lines.
    /// </summary>
    public partial class fService
    {
        public fBuy fPBuy;
        public fSell fPSell;
        public fQuotation fPQuotation;
        public fSalesOrder fPSalesOrder;
        public DataSet BuyDDataSet;
        public DataSet SellDDataSet;
        public DataSet QuotationDDataSet;
        public DataSet SalesOrderDDataSet;

        partial void AddServiceToParent(Janus.Windows.GridEX.GridEXRow rowService, decimal dNumber)
        {
            DataTable dtD, dtProduct;
            Janus.Windows.GridEX.GridEX dtGParent;
            int iPriceType = 0;

            if (iMode == 1)
            {
                dtD = BuyDDataSet.Tables["BuyD"]; dtProduct = fPBuy.ProductDataSet.Tables["Product"]; dtGParent = fPBuy.dtGProduct;
            }
            else if (iMode == 2)
            {
                dtD = SellDDataSet.Tables["SellD"]; dtProduct = fPSell.ProductDataSet.Tables["Product"]; dtGParent = fPSell.dtGProduct;
                iPriceType = fPSell.cbPriceType.SelectedIndex;
            }
            else if (iMode == 3)
            {
                dtD = QuotationDDataSet.Tables["QuotationD"]; dtProduct = fPQuotation.ProductDataSet.Tables["Product"]; dtGParent = fPQuotation.dtGProduct;
                iPriceType = fPQuotation.cbPriceType.SelectedIndex;
            }
            else if (iMode == 4)
            {
                dtD = SalesOrderDDataSet.Tables["SalesOrderD"]; dtProduct = fPSalesOrder.ProductDataSet.Tables["Product"]; dtGParent = fPSalesOrder.dtGProduct;
                iPriceType = fPSalesOrder.cbPriceType.SelectedIndex;
            }
            else
            {
                return;
            }

            // Price 1-5 by the document's price type (a purchase takes Price1).
            if (iPriceType < 0 || iPriceType > 4) { iPriceType = 0; }
            decimal dPrice = Convert.ToDecimal(rowService.Cells["Price" + (iPriceType + 1).ToString()].Value);
            decimal dSumPrice = Convert.ToDecimal((dPrice * dNumber).ToString(myClass.GetDecimalPlacesFormatString()));
            string strName = Convert.ToString(rowService.Cells["Name"].Value).TrimEnd();
            DataRow[] rows = dtD.Select("", "Item DESC");
            int iItem = rows.Length == 0 ? 1 : Convert.ToInt32(rows[0]["Item"]) + 1;

            // The detail table and the grid table of each document differ a little: a value is
            // set only where the table has the column.
            object[] values = new object[] {
                "Type", 2, "Item", iItem, "SItem", 0, "LineText", strName, "Name", strName, "PN", -1,
                "ProductCode", "", "Barcode", "", "ProductColorName", "", "ProductSizeName", "",
                "Number", dNumber, "LUnit", "", "NumSPerLUnit", 1, "PriceBD", dPrice, "DiscountCash", 0,
                "DiscountPString", Decimal.Zero.ToString(myClass.GetDecimalPlacesFormatString()), "DiscountP", 0,
                "Price", dPrice, "SumPrice", dSumPrice, "SellPrice", dPrice,
                "NumStock", 0, "NumStockNS", 0, "NumStockS", 0, "AllowDecimal", false,
                "ProductGroupID", rowService.Cells["GroupID"].Value, "BrandID", 0, "ActiveMin", false, "MinNumber", 0,
                "CanCollectPoint", false, "PointPerSUnit", 0, "VatStatus", true,
                "Price1", 0, "Price2", 0, "Price3", 0, "Price4", 0, "Price5", 0, "MinPrice", 0,
                "NumPrice2", 0, "NumPrice3", 0, "NumPrice4", 0, "NumPrice5", 0, "CustomerPrice", -1,
                "GateID", rowService.Cells["GateID"].Value };
            foreach (DataTable dt in new DataTable[] { dtD, dtProduct })
            {
                DataRow row = dt.NewRow();
                for (int i = 0; i < values.Length; i += 2)
                {
                    if (dt.Columns.Contains((string)values[i]))
                    {
                        row[(string)values[i]] = values[i + 1] ?? DBNull.Value;
                    }
                }
                dt.Rows.Add(row);
            }

            dtGParent.AutoSizeColumns();
            dtGParent.Row = dtGParent.RowCount - 1;
        }
    }
}
