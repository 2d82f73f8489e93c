/*
 * Collects the name, count, unit and price of a new set line, then appends a matching row to the
 * SalesOrderD table of the passed-in data set and to the Product table of the parent sales order
 * form, and refreshes the parent's grid. The caller must set myClass, SalesOrderDDataSet and
 * fPSalesOrder before the form loads, because Load, the key filters and OK use them without null
 * checks. OK checks name, then number, then price, and stops at the first failure. Both new rows
 * share one Item number and get their common columns from FillSetLine, so the two tables stay in
 * step.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Adds a new product set line (Type 1, PN 0) to the sales order: its name, unit, number and
    /// price (as fQuotationAddNewProductSet does for a quotation). The items of the set are added
    /// afterwards through the set buttons of fSalesOrder.
    /// </summary>
    public partial class fSalesOrderAddNewProductSet : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parent order form; OK writes to its ProductDataSet and updates its dtGProduct grid and
        /// lbNumberItems label.
        /// </summary>
        public fSalesOrder fPSalesOrder;
        public MyClass myClass;
        public DataSet SalesOrderDDataSet;
        public long lLoginONumber = 0;

        public fSalesOrderAddNewProductSet()
        {
            InitializeComponent();
        }

        private void fSalesOrderAddNewProductSet_Load(object sender, EventArgs e)
        {
            // Defaults to a count of 1 and a zero price written in the configured decimal format.
            tbNumber.Text = "1";
            tbPrice.Text = (0).ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key handled stops the rejected character from reaching the box.
            if (!myClass.CheckNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tbPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbPrice.Text, tbPrice.SelectionStart, tbPrice.SelectionLength))
            {
                e.Handled = true;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            decimal dNumber = 0;
            decimal dPrice = 0;
            string sWarning = "";
            long lItem = 1;
            DataRow[] foundRows;
            DataRow newRow;

            // Trimmed text is written back so the stored name and unit carry no surrounding
            // spaces.
            tbName.Text = tbName.Text.Trim();
            tbUnit.Text = tbUnit.Text.Trim();
            if (tbName.Text == "")
            {
                sWarning = "กรุณาป้อนชื่อสินค้าชุด !";
                tbName.Focus();
            }
            else if (!decimal.TryParse(myClass.CutComma(tbNumber.Text), out dNumber) || dNumber <= 0 || !myClass.IsInteger(dNumber))
            {
                // Reached when the count, with commas removed, does not parse, is zero or
                // negative, or is not whole; "1,000" passes as 1000, "2.5" fails.
                sWarning = "กรุณาป้อนจำนวนสินค้าชุดให้ถูกต้อง !";
                tbNumber.Focus();
            }
            else if (!decimal.TryParse(myClass.CutComma(tbPrice.Text), out dPrice) || dPrice < 0)
            {
                sWarning = "กรุณาป้อนราคาสินค้าชุดให้ถูกต้อง !";
                tbPrice.Focus();
            }
            if (sWarning != "")
            {
                MessageBox.Show(sWarning, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Rounds the price through its formatted text; if the format gives two places, 12.347
            // becomes 12.35.
            dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
            // Sorted by Item descending, so the first row holds the highest Item; with Items 1, 2
            // and 5 the new line gets 6, and an empty table keeps 1.
            foundRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("", "Item DESC");
            if (foundRows.Length != 0)
            {
                lItem = 1 + Convert.ToInt32(foundRows[0]["Item"]);
            }

            newRow = SalesOrderDDataSet.Tables["SalesOrderD"].NewRow();
            newRow["Type"] = 1;
            newRow["Item"] = lItem;
            // SItem 0 marks the line's own row; the line edit form selects rows with Item and
            // SItem = 0.
            newRow["SItem"] = 0;
            newRow["LineText"] = tbName.Text;
            FillSetLine(newRow, dNumber, dPrice);
            newRow["ProductGroupID"] = 0;
            newRow["BrandID"] = 0;
            newRow["PSN"] = 0;
            SalesOrderDDataSet.Tables["SalesOrderD"].Rows.Add(newRow);

            newRow = fPSalesOrder.ProductDataSet.Tables["Product"].NewRow();
            newRow["Type"] = 1;
            newRow["Item"] = lItem;
            FillSetLine(newRow, dNumber, dPrice);
            newRow["Name"] = tbName.Text;
            newRow["ProductColorName"] = "";
            newRow["ProductSizeName"] = "";
            newRow["MinPrice"] = 0;
            // A CustomerPrice of -1 is the value CheckVolumePrice in the line edit form treats as
            // "no customer price".
            newRow["CustomerPrice"] = -1;
            fPSalesOrder.ProductDataSet.Tables["Product"].Rows.Add(newRow);

            fPSalesOrder.dtGProduct.AutoSizeColumns();
            // Moves the grid to the newly added last row and shows the new row count.
            fPSalesOrder.dtGProduct.Row = fPSalesOrder.dtGProduct.RowCount - 1;
            fPSalesOrder.lbNumberItems.Text = fPSalesOrder.dtGProduct.RowCount.ToString() + " รายการ";
            this.Close();
        }

        /// <summary>
        /// Fills the columns both tables share; SumPrice is price times count, rounded, so 3 ×
        /// 19.99 gives 59.97.
        /// </summary>
        private void FillSetLine(DataRow RowIn, decimal dNumber, decimal dPrice)
        {
            RowIn["PN"] = 0;
            RowIn["ProductCode"] = "";
            RowIn["Barcode"] = "";
            RowIn["Number"] = dNumber;
            RowIn["LUnit"] = tbUnit.Text;
            RowIn["NumSPerLUnit"] = 1;
            RowIn["PriceBD"] = dPrice;
            RowIn["DiscountCash"] = 0;
            RowIn["DiscountPString"] = Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
            RowIn["DiscountP"] = 0;
            RowIn["Price"] = dPrice;
            RowIn["SumPrice"] = Convert.ToDecimal((dPrice * dNumber).ToString(myClass.GetDecimalPlacesFormatString()));
            RowIn["SellPrice"] = 0;
            RowIn["NumStock"] = 0;
            RowIn["AllowDecimal"] = false;
            RowIn["ActiveMin"] = false;
            RowIn["MinNumber"] = 0;
            RowIn["CanCollectPoint"] = true;
            RowIn["PointPerSUnit"] = 0;
            RowIn["VatStatus"] = true;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
