/*
 * Scanned barcodes become quotation detail rows while this dialog stays open. Each Enter in the
 * barcode box resolves the code through three lookups, checks the product against rows already in
 * the quotation dataset (and, in set mode, against the selected set line), then appends rows both
 * to the shared QuotationD table and to the owning quotation form's grid tables. The caller must
 * set fPQuotation, myClass and QuotationDDataSet before the form is shown, because they are used
 * without checks. A successful add clears and refocuses the box for the next scan, a failure shows
 * a warning and selects the text for retyping, and an empty Enter, Escape or Close ends the
 * dialog.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Adds products to the quotation by barcode (as fPOAddBarcode does for a PO). iMode 0 adds a
    /// line at the quotation's prices; iMode 1 adds an item to the selected set line.
    /// </summary>
    public partial class fQuotationAddBarcode : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owning quotation form; its grids, datasets, pricing lookup and totals methods are used
        /// directly, so rows added here appear in its grids at once.
        /// </summary>
        public fQuotation fPQuotation;
        /// <summary>
        /// Supplies the connection string, the key filter, the integer test and the decimal format
        /// strings used throughout.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Must contain the table "QuotationD"; new rows are added to it, and its existing rows are
        /// searched for item numbering and for the AllowDecimal conflict check.
        /// </summary>
        public DataSet QuotationDDataSet;
        public long lLoginONumber = 0;
        /// <summary>
        /// 0 sends each found product to AddLine as a standalone line; 1 sends it to AddSetItem and
        /// also changes the window title on load.
        /// </summary>
        public int iMode = 0;
        /// <summary>
        /// When 0, the discounted unit price is rounded to the configured decimal places before
        /// SumPrice is computed; any other value computes SumPrice from the unrounded price and
        /// rounds only the stored Price.
        /// </summary>
        public int iCalculateAccurateSumPriceLine = 0;

        public fQuotationAddBarcode()
        {
            InitializeComponent();
        }

        private void fQuotationAddBarcode_Load(object sender, System.EventArgs e)
        {
            // Moves the window flush against the right edge of the primary screen's working area,
            // overriding the centred start position horizontally only.
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width;
            if (iMode == 1)
            {
                this.Text = "เพิ่มสินค้าในสินค้าชุดโดยใช้ Barcode";
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog from any control before normal key handling; returning true
            // marks the key as consumed.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbBarcode_Enter(object sender, System.EventArgs e)
        {
            // Selecting the whole text on focus lets the next scan replace the previous code
            // instead of being appended to it.
            tbBarcode.SelectAll();
        }

        private void tbBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Characters rejected by myClass.CheckString are kept out of the box, but the Enter
            // check below still runs for them.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            // A carriage return submits: a non-empty box triggers lookup and insert, while an
            // empty box closes the dialog, so pressing Enter again after a successful scan ends
            // the session.
            if (e.KeyChar == '\r')
            {
                if (tbBarcode.Text != "")
                {
                    this.InsertToQuotationD();
                }
                else
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The barcode is looked up as the product's own barcode, then JoinBarcode, then a pack
        /// barcode in ProductUnit (first hit wins, as in fPOAddBarcode).
        /// </summary>
        private bool FindBarcode(SqlCommand cm, out long lPN, out string sProductCode, out string sBarcode, out string sName, out string sProductColorName, out string sProductSizeName, out string sLUnit, out decimal dNumSPerLUnit, out bool bAllowDecimal)
        {
            SqlDataReader dr;
            bool bFound = false;
            // Every out value gets a default so it is assigned even when nothing matches; a
            // NumSPerLUnit of 1 means the base unit.
            lPN = 0; sProductCode = ""; sBarcode = ""; sName = ""; sProductColorName = ""; sProductSizeName = ""; sLUnit = ""; dNumSPerLUnit = 1; bAllowDecimal = false;
            // All three queries return the same column names so one reader block handles them. The
            // first two report the product's SUnit with factor 1, and the third reports the pack
            // unit with its own factor, e.g. a pack barcode with NumSPerLUnit 12.
            string[] sFrom = new string[] {
                "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'LUnit',1 AS 'NumSPerLUnit',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Product.Barcode = @Barcode",
                "SELECT JoinBarcode.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'LUnit',1 AS 'NumSPerLUnit',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM JoinBarcode LEFT OUTER JOIN Product ON Product.PN = JoinBarcode.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE JoinBarcode.Barcode = @Barcode",
                "SELECT ProductUnit.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM ProductUnit LEFT OUTER JOIN Product ON Product.PN = ProductUnit.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE ProductUnit.Barcode = @Barcode" };
            // The barcode parameter is set once and reused by every query, since only CommandText
            // changes inside the loop.
            cm.Parameters.Clear();
            cm.Parameters.AddWithValue("@Barcode", tbBarcode.Text);
            for (int i = 0; i < sFrom.Length && !bFound; i++)
            {
                cm.CommandText = sFrom[i];
                dr = cm.ExecuteReader();
                // Only the first row is read; a row whose PN is null counts as no match, so the
                // next query is tried.
                if (dr.Read() && !dr.IsDBNull(dr.GetOrdinal("PN")))
                {
                    lPN = Convert.ToInt32(dr["PN"]);
                    sProductCode = dr.IsDBNull(dr.GetOrdinal("ProductCode")) ? "" : Convert.ToString(dr["ProductCode"]);
                    sBarcode = dr.IsDBNull(dr.GetOrdinal("Barcode")) ? "" : Convert.ToString(dr["Barcode"]);
                    sName = Convert.ToString(dr["Name"]);
                    sProductColorName = dr.IsDBNull(dr.GetOrdinal("ProductColorName")) ? "" : Convert.ToString(dr["ProductColorName"]);
                    sProductSizeName = dr.IsDBNull(dr.GetOrdinal("ProductSizeName")) ? "" : Convert.ToString(dr["ProductSizeName"]);
                    sLUnit = Convert.ToString(dr["LUnit"]);
                    dNumSPerLUnit = Convert.ToDecimal(dr["NumSPerLUnit"]);
                    bAllowDecimal = Convert.ToBoolean(dr["AllowDecimal"]);
                    bFound = true;
                }
                // The reader is closed on each pass because the connection cannot run the next
                // query while a reader is still open on it.
                dr.Close();
            }
            return bFound;
        }

        private void InsertToQuotationD()
        {
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cm = cn.CreateCommand();
            long lPN;
            string sProductCode, sBarcode, sName, sProductColorName, sProductSizeName, sLUnit;
            decimal dNumSPerLUnit;
            bool bAllowDecimal;
            bool bCanInsert = true;
            string sMessage = "";
            DataRow[] foundRows;

            // The connection is open only for the lookup; every later check works on the in-memory
            // datasets.
            cn.Open();
            bCanInsert = FindBarcode(cm, out lPN, out sProductCode, out sBarcode, out sName, out sProductColorName, out sProductSizeName, out sLUnit, out dNumSPerLUnit, out bAllowDecimal);
            cn.Close();
            if (!bCanInsert)
            {
                sMessage = "ไม่พบรายการ Barcode ที่ป้อน กรุณาป้อนใหม่อีกครั้ง !";
            }
            if (bCanInsert)
            {
                // A PN may not sit in the quotation with two different AllowDecimal flags.
                foundRows = QuotationDDataSet.Tables["QuotationD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = " + (bAllowDecimal ? "false" : "true"));
                // Example: an existing row with PN 5 and AllowDecimal true, plus a lookup
                // returning false, gives the filter "PN = 5 AND AllowDecimal = true", which
                // matches, so the add is refused.
                if (foundRows.Length != 0)
                {
                    bCanInsert = false;
                    sMessage = "รายการที่จะเพิ่มเข้าไปใหม่ มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
                }
            }
            if (bCanInsert)
            {
                // A product that disallows decimals cannot be added through a unit with a
                // fractional factor, e.g. NumSPerLUnit 2.5 is refused while 12 passes.
                if (!bAllowDecimal && !myClass.IsInteger(dNumSPerLUnit))
                {
                    bCanInsert = false;
                    sMessage = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + sName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม" + "\nแต่หน่วยของ barcode ที่ป้อนคือ " + sLUnit + " = " + dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
                }
            }
            if (bCanInsert && iMode == 1)
            {
                // A Row below 0 means nothing is selected; the short-circuit keeps GetRow from
                // being called with it. A selected row must have Type 1 to accept set items.
                if (fPQuotation.dtGProduct.Row < 0 || Convert.ToInt32(fPQuotation.dtGProduct.GetRow(fPQuotation.dtGProduct.Row).Cells["Type"].Value) != 1)
                {
                    bCanInsert = false;
                    sMessage = "กรุณาเลือกรายการสินค้าชุด ก่อนเพิ่มสินค้าลงในชุด !";
                }
                else if (!bAllowDecimal && !myClass.IsInteger(Convert.ToDecimal(fPQuotation.dtGProduct.GetRow(fPQuotation.dtGProduct.Row).Cells["Number"].Value)))
                {
                    // Reached when the product disallows decimals and the selected set line's
                    // Number is fractional, e.g. a set quantity of 1.5.
                    bCanInsert = false;
                    sMessage = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + sName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม แต่จำนวนสินค้าชุดเป็นทศนิยม\nไม่สามารถเพิ่มรายการได้!";
                }
            }

            // lbProductName shows the name of the last product added, as confirmation of each
            // scan.
            if (bCanInsert)
            {
                if (iMode == 0)
                {
                    AddLine(lPN, sProductCode, sBarcode, sName, sProductColorName, sProductSizeName, sLUnit, dNumSPerLUnit, bAllowDecimal);
                }
                else
                {
                    AddSetItem(lPN, sProductCode, sBarcode, sName, sProductColorName, sProductSizeName, sLUnit, dNumSPerLUnit, bAllowDecimal);
                }
                this.lbProductName.Text = sName;
                tbBarcode.Text = "";
                tbBarcode.Focus();
            }
            else
            {
                // Each later check runs only while bCanInsert is still true, so only the first
                // failing check's message is shown.
                MessageBox.Show(sMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbBarcode.Focus();
                tbBarcode.SelectAll();
            }
        }

        /// <summary>
        /// One unit at the quotation's price type, member discount and customer price
        /// (fQuotation.GetProductData), then the volume price over all lines of this product and
        /// unit (fQuotation.CalculateVolumePrice) unless a customer price applies.
        /// </summary>
        private void AddLine(long lPN, string sProductCode, string sBarcode, string sName, string sProductColorName, string sProductSizeName, string sLUnit, decimal dNumSPerLUnit, bool bAllowDecimal)
        {
            decimal dPriceBD, dDiscountP, dPrice1, dPrice2, dPrice3, dPrice4, dPrice5, dMinPrice, dNumPrice2, dNumPrice3, dNumPrice4, dNumPrice5, dCustomerPrice;
            decimal dPrice, dSumPrice;
            string sDiscountPString;
            long lItem = 1;
            DataRow[] foundRows;
            DataRow newRow;

            // dCustomerPrice comes back as -1 when no customer price applies, which decides below
            // whether the volume price is recalculated.
            fPQuotation.GetProductData(lPN, sLUnit, 1, out dPriceBD, out dDiscountP, out dPrice1, out dPrice2, out dPrice3, out dPrice4, out dPrice5, out dMinPrice, out dNumPrice2, out dNumPrice3, out dNumPrice4, out dNumPrice5, out dCustomerPrice);
            sDiscountPString = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
            // Example: PriceBD 100 with DiscountP 7.5 gives 100 × 92.5 / 100 = 92.5.
            dPrice = dPriceBD * ((100 - dDiscountP) / 100);
            if (iCalculateAccurateSumPriceLine == 0)
            {
                // Rounding goes through the format string and back, e.g. with two places 33.333
                // becomes 33.33.
                dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
            }
            // With a quantity of 1, SumPrice ends up equal to the rounded price under either
            // setting of iCalculateAccurateSumPriceLine.
            dSumPrice = Convert.ToDecimal((dPrice * 1).ToString(myClass.GetDecimalPlacesFormatString()));
            dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));

            // The next Item is one above the highest Item in the table, set item rows included; an
            // empty table gives 1, and items 1, 2 and 3 give 4.
            foundRows = QuotationDDataSet.Tables["QuotationD"].Select("", "Item DESC");
            if (foundRows.Length != 0)
            {
                lItem = 1 + Convert.ToInt32(foundRows[0]["Item"]);
            }

            // The QuotationD row and the grid row below carry the same Item, which links the two
            // tables.
            newRow = QuotationDDataSet.Tables["QuotationD"].NewRow();
            newRow["Type"] = 0;
            newRow["Item"] = lItem;
            // SItem 0 marks a standalone line; set items added by AddSetItem are numbered from 1
            // upward under their set's Item.
            newRow["SItem"] = 0;
            newRow["LineText"] = null;
            FillLine(newRow, lPN, sProductCode, sBarcode, sName, sProductColorName, sProductSizeName, sLUnit, dNumSPerLUnit, bAllowDecimal);
            newRow["Number"] = 1;
            newRow["PriceBD"] = dPriceBD;
            newRow["DiscountCash"] = 0;
            newRow["DiscountPString"] = sDiscountPString;
            newRow["DiscountP"] = dDiscountP;
            newRow["Price"] = dPrice;
            newRow["SumPrice"] = dSumPrice;
            newRow["SellPrice"] = dPriceBD;
            QuotationDDataSet.Tables["QuotationD"].Rows.Add(newRow);

            // The grid's Product row also carries the price tiers, minimum price and customer
            // price, which the QuotationD row does not receive here.
            newRow = fPQuotation.ProductDataSet.Tables["Product"].NewRow();
            newRow["Type"] = 0;
            newRow["Item"] = lItem;
            FillLine(newRow, lPN, sProductCode, sBarcode, sName, sProductColorName, sProductSizeName, sLUnit, dNumSPerLUnit, bAllowDecimal);
            newRow["Number"] = 1;
            newRow["PriceBD"] = dPriceBD;
            newRow["DiscountCash"] = 0;
            newRow["DiscountPString"] = sDiscountPString;
            newRow["DiscountP"] = dDiscountP;
            newRow["Price"] = dPrice;
            newRow["SumPrice"] = dSumPrice;
            newRow["SellPrice"] = dPriceBD;
            newRow["Price1"] = dPrice1;
            newRow["Price2"] = dPrice2;
            newRow["Price3"] = dPrice3;
            newRow["Price4"] = dPrice4;
            newRow["Price5"] = dPrice5;
            newRow["MinPrice"] = dMinPrice;
            newRow["NumPrice2"] = dNumPrice2;
            newRow["NumPrice3"] = dNumPrice3;
            newRow["NumPrice4"] = dNumPrice4;
            newRow["NumPrice5"] = dNumPrice5;
            newRow["CustomerPrice"] = dCustomerPrice;
            fPQuotation.ProductDataSet.Tables["Product"].Rows.Add(newRow);

            fPQuotation.dtGProduct.AutoSizeColumns();
            // Selects the newly added last row in the product grid.
            fPQuotation.dtGProduct.Row = fPQuotation.dtGProduct.RowCount - 1;
            // The volume price is recalculated only when no customer price was found.
            if (dCustomerPrice == -1)
            {
                fPQuotation.CalculateVolumePrice(lPN, sLUnit, 0);
            }
            fPQuotation.lbNumberItems.Text = fPQuotation.dtGProduct.RowCount.ToString() + " รายการ";
            // Totals on the quotation form are refreshed after every standalone line.
            fPQuotation.CalculateSumMoney();
        }

        /// <summary>
        /// An item of the selected set line: quantity 1 at price 0 (the set line carries the
        /// price), as fProduct adds it for the quotation.
        /// </summary>
        private void AddSetItem(long lPN, string sProductCode, string sBarcode, string sName, string sProductColorName, string sProductSizeName, string sLUnit, decimal dNumSPerLUnit, bool bAllowDecimal)
        {
            decimal dPriceBD, dDiscountP, dPrice1, dPrice2, dPrice3, dPrice4, dPrice5, dMinPrice, dNumPrice2, dNumPrice3, dNumPrice4, dNumPrice5, dCustomerPrice;
            long lItem;
            long lSItem = 1;
            DataRow[] foundRows;
            DataRow newRow;

            fPQuotation.GetProductData(lPN, sLUnit, 1, out dPriceBD, out dDiscountP, out dPrice1, out dPrice2, out dPrice3, out dPrice4, out dPrice5, out dMinPrice, out dNumPrice2, out dNumPrice3, out dNumPrice4, out dNumPrice5, out dCustomerPrice);
            // Item of the set line selected in the grid, already checked to be Type 1 by
            // InsertToQuotationD before this runs.
            lItem = Convert.ToInt32(fPQuotation.dtGProduct.GetRow(fPQuotation.dtGProduct.Row).Cells["Item"].Value);
            // The next SItem is one above the largest among rows sharing that Item, or 1 when
            // there are none; existing SItems 0 and 2 give 3.
            foundRows = QuotationDDataSet.Tables["QuotationD"].Select("Item=" + lItem.ToString(), "SItem DESC");
            if (foundRows.Length != 0)
            {
                lSItem = 1 + Convert.ToInt32(foundRows[0]["SItem"]);
            }

            newRow = QuotationDDataSet.Tables["QuotationD"].NewRow();
            // Stored as Type 1 under the set's Item; SumPrice is not set for set items.
            newRow["Type"] = 1;
            newRow["Item"] = lItem;
            newRow["SItem"] = lSItem;
            newRow["LineText"] = null;
            FillLine(newRow, lPN, sProductCode, sBarcode, sName, sProductColorName, sProductSizeName, sLUnit, dNumSPerLUnit, bAllowDecimal);
            newRow["Number"] = 1;
            newRow["PriceBD"] = 0;
            newRow["DiscountCash"] = 0;
            newRow["DiscountPString"] = Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
            newRow["DiscountP"] = 0;
            newRow["Price"] = 0;
            // SellPrice keeps the looked-up price for reference while PriceBD and Price stay 0.
            newRow["SellPrice"] = dPriceBD;
            QuotationDDataSet.Tables["QuotationD"].Rows.Add(newRow);

            // Only the ProductSet grid gets a second row; the main product grid and the quotation
            // totals are not updated here.
            newRow = fPQuotation.ProductSetDataSet.Tables["ProductSet"].NewRow();
            newRow["SItem"] = lSItem;
            FillLine(newRow, lPN, sProductCode, sBarcode, sName, sProductColorName, sProductSizeName, sLUnit, dNumSPerLUnit, bAllowDecimal);
            newRow["Number"] = 1;
            newRow["SellPrice"] = dPriceBD;
            fPQuotation.ProductSetDataSet.Tables["ProductSet"].Rows.Add(newRow);

            fPQuotation.dtGProductSet.AutoSizeColumns();
            fPQuotation.dtGProductSet.Row = fPQuotation.dtGProductSet.RowCount - 1;
            fPQuotation.lbNumberItems2.Text = fPQuotation.dtGProductSet.RowCount.ToString() + " รายการ";
        }

        /// <summary>
        /// Writes the nine product columns shared by QuotationD, Product and ProductSet rows, so
        /// each target table must have columns with these names.
        /// </summary>
        private static void FillLine(DataRow RowIn, long lPN, string sProductCode, string sBarcode, string sName, string sProductColorName, string sProductSizeName, string sLUnit, decimal dNumSPerLUnit, bool bAllowDecimal)
        {
            RowIn["PN"] = lPN;
            RowIn["ProductCode"] = sProductCode;
            RowIn["Barcode"] = sBarcode;
            RowIn["Name"] = sName;
            RowIn["ProductColorName"] = sProductColorName;
            RowIn["ProductSizeName"] = sProductSizeName;
            RowIn["LUnit"] = sLUnit;
            RowIn["NumSPerLUnit"] = dNumSPerLUnit;
            RowIn["AllowDecimal"] = bAllowDecimal;
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            // The designer also gives this button DialogResult Cancel, so a modal caller sees
            // Cancel.
            this.Close();
        }
    }
}
