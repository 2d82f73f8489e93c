/*
 * Builds a one-off product set in a dialog and, on OK, writes it into the caller's sale. Load
 * creates the in-memory "Set" table that the grid binds to. btAdd_Click looks each typed barcode
 * or product code up in the Product table and adds or tops up a row there, and btDelete_Click
 * removes one. btOK_Click validates the header boxes, copies every Set row into SellDDataSet as
 * numbered part lines, appends one set line after them, and adds a matching line to fPSell's
 * product grid. The caller must assign myClass, fPSell and SellDDataSet first, since Load and OK
 * read them without null checks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Adds a product set made up on the spot to a sale (fSell's Add New Set): a name, how many
    /// sets and the price of one set, and its products (by barcode or product code, in their
    /// small unit, a number per set). OK adds the set line to the bill as fProductSet adds a
    /// stored set: its parts in SellD (Type 1, SItem 1, 2, ...) and its own line (Type 1, SItem 0,
    /// PN 0, the name in LineText) in SellD and in the bill's grid (fPSell.ProductDataSet).
    /// </summary>
    public partial class fSellAddNewProductSet : Form
    {
        /// <summary>
        /// Supplies the connection string, comma and number helpers, decimal-place formats and the
        /// color/size switch; Load reads it at once, so it must be set before the form is shown.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// The sale form whose ProductDataSet "Product" table, dtGProduct grid and lbLastInputItem
        /// label are written by OK.
        /// </summary>
        public fSell fPSell;
        /// <summary>
        /// Must hold a "SellD" table with every column OK writes; OK reads its highest Item and
        /// appends the set's rows to it.
        /// </summary>
        public DataSet SellDDataSet;
        /// <summary>
        /// Working list for this dialog only; nothing in it reaches the sale until OK copies it.
        /// </summary>
        public DataSet SetDataSet = new DataSet();

        public fSellAddNewProductSet()
        {
            InitializeComponent();
        }

        private void fSellAddNewProductSet_Load(object sender, EventArgs e)
        {
            // The table is built here rather than with the field, so Add and OK only work after
            // Load has run. The later columns carry product data that OK copies into SellD.
            DataTable dt = SetDataSet.Tables.Add("Set");
            dt.Columns.Add("PN", typeof(int));
            dt.Columns.Add("ProductCode", typeof(string));
            dt.Columns.Add("Barcode", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("ProductColorName", typeof(string));
            dt.Columns.Add("ProductSizeName", typeof(string));
            dt.Columns.Add("Number", typeof(decimal));
            dt.Columns.Add("LUnit", typeof(string));
            dt.Columns.Add("SellPrice", typeof(decimal));
            dt.Columns.Add("AllowDecimal", typeof(bool));
            dt.Columns.Add("ProductGroupID", typeof(int));
            dt.Columns.Add("BrandID", typeof(int));
            dt.Columns.Add("CanCollectPoint", typeof(bool));
            dt.Columns.Add("PointPerSUnit", typeof(decimal));
            dt.Columns.Add("VatStatus", typeof(bool));
            dtGProduct.SetDataBinding(SetDataSet, "Set");
            dtGProduct.RetrieveStructure();
            // These columns stay in the table for OK to copy but are hidden from the user.
            foreach (string strColumn in new string[] { "PN", "SellPrice", "AllowDecimal", "ProductGroupID", "BrandID", "CanCollectPoint", "PointPerSUnit", "VatStatus" })
            {
                dtGProduct.RootTable.Columns[strColumn].Visible = false;
            }
            // Color and size columns always exist and are filled; they are only shown when the
            // feature is on.
            if (!myClass.bCanUseProductColorAndSize)
            {
                dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
            dtGProduct.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
            dtGProduct.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
            dtGProduct.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
            dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtGProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            dtGProduct.RootTable.Columns["Number"].Caption = "จำนวน (ต่อชุด)";
            dtGProduct.RootTable.Columns["Number"].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
            dtGProduct.RootTable.Columns["LUnit"].Caption = "หน่วย";
            // A zero price passes OK, which refuses only negative prices.
            tbNumber.Text = "1";
            tbNumberItem.Text = "1";
            tbPrice.Text = "0";
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog without writing anything to the sale, the same as Cancel;
            // returning true stops further key handling.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Commas are stripped, then the text is parsed; unparsable or empty text yields 0. So
        /// "abc" in the item count is refused by the "&lt;= 0" check, while "abc" in the price
        /// becomes a price of 0 and is accepted.
        /// </summary>
        private decimal DecimalOf(TextBox tb)
        {
            decimal d = 0;
            decimal.TryParse(myClass.CutComma(tb.Text), out d);
            return d;
        }

        private void tbAutoInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter runs the Add path; marking the key handled keeps the text box from
                // processing it further.
                e.Handled = true;
                btAdd_Click(sender, e);
            }
        }

        /// <summary>Adds the product whose barcode or product code is typed, in its small unit.</summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            string strInput = tbAutoInput.Text.Trim();
            decimal dNumber = DecimalOf(tbNumberItem);
            if (strInput == "")
            {
                MessageBox.Show("กรุณาป้อน Barcode หรือ รหัสสินค้า ก่อนกดปุ่ม Add !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbAutoInput.Focus();
                return;
            }
            if (dNumber <= 0)
            {
                MessageBox.Show("จำนวนสินค้า ต้องมากกว่า 0 ขึ้นไป", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbNumberItem.Focus();
                tbNumberItem.SelectAll();
                return;
            }

            // The connection is closed in finally on every path, including the return after an
            // error message.
            DataTable dtFound = new DataTable();
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                // Matches the input exactly against either barcode or product code, and skips
                // products whose Status is not null. The LEFT joins keep products lacking color or
                // size, whose null names become "" below. Price1 becomes the part's SellPrice and
                // SUnit its unit.
                cmd.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.AllowDecimal,Product.GroupID,Product.BrandID,CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.VatStatus AS BIT) AS 'VatStatus' "
                    + "FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
                    + "WHERE (Product.Barcode = @Input OR Product.ProductCode = @Input) AND Product.Status IS NULL";
                cmd.Parameters.AddWithValue("@Input", strInput);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dtFound);
                da.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                conn.Close();
            }
            if (dtFound.Rows.Count == 0)
            {
                MessageBox.Show("ไม่พบสินค้า " + strInput, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbAutoInput.SelectAll();
                return;
            }
            // If several products match, for example one's barcode equals another's code, only the
            // first row returned is used.
            DataRow f = dtFound.Rows[0];
            // A null AllowDecimal counts as not allowed, so 1.5 of such a product is refused while
            // 2 passes.
            bool bAllowDecimal = !f.IsNull("AllowDecimal") && Convert.ToInt32(f["AllowDecimal"]) != 0;
            if (!bAllowDecimal && !myClass.IsInteger(dNumber))
            {
                MessageBox.Show("สินค้า " + Convert.ToString(f["Name"]) + "\nไม่อนุญาติให้ใช้จำนวนเป็นทศนิยม!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbNumberItem.Focus();
                tbNumberItem.SelectAll();
                return;
            }

            DataTable dt = SetDataSet.Tables["Set"];
            // A product already listed is topped up instead of duplicated: adding 2 and then 3 of
            // one PN leaves one row with Number 5. The decimal check applies only to the amount
            // entered now.
            DataRow[] rows = dt.Select("PN = " + Convert.ToInt32(f["PN"]).ToString());
            if (rows.Length > 0)
            {
                rows[0]["Number"] = Convert.ToDecimal(rows[0]["Number"]) + dNumber;
            }
            else
            {
                DataRow r = dt.NewRow();
                r["PN"] = f["PN"];
                r["ProductCode"] = f["ProductCode"];
                r["Barcode"] = f["Barcode"];
                r["Name"] = f["Name"];
                r["ProductColorName"] = f.IsNull("ProductColorName") ? "" : f["ProductColorName"];
                r["ProductSizeName"] = f.IsNull("ProductSizeName") ? "" : f["ProductSizeName"];
                r["Number"] = dNumber;
                r["LUnit"] = f["SUnit"];
                r["SellPrice"] = f["Price1"];
                r["AllowDecimal"] = bAllowDecimal;
                // Null defaults: group and brand 0, points 0, CanCollectPoint false, and VatStatus
                // true.
                r["ProductGroupID"] = f.IsNull("GroupID") ? 0 : f["GroupID"];
                r["BrandID"] = f.IsNull("BrandID") ? 0 : f["BrandID"];
                r["CanCollectPoint"] = !f.IsNull("CanCollectPoint") && Convert.ToBoolean(f["CanCollectPoint"]);
                r["PointPerSUnit"] = f.IsNull("Point") ? 0m : f["Point"];
                r["VatStatus"] = f.IsNull("VatStatus") || Convert.ToBoolean(f["VatStatus"]);
                dt.Rows.Add(r);
            }
            dtGProduct.AutoSizeColumns();
            // Count of distinct products in the set, not the sum of their numbers.
            lbNumberItems.Text = dt.Rows.Count.ToString() + " รายการ";
            tbAutoInput.Text = "";
            tbNumberItem.Text = "1";
            tbAutoInput.Focus();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // A selected grid row is required; its RowIndex picks the table row to delete.
            if (dtGProduct.RowCount > 0 && dtGProduct.Row >= 0)
            {
                SetDataSet.Tables["Set"].Rows[dtGProduct.GetRow().RowIndex].Delete();
                // Commits the delete so the row leaves Rows. Once earlier rows have been accepted,
                // Delete alone would leave this one in Rows marked Deleted, counted below and
                // unreadable in btOK_Click's loop.
                SetDataSet.Tables["Set"].AcceptChanges();
                lbNumberItems.Text = SetDataSet.Tables["Set"].Rows.Count.ToString() + " รายการ";
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการสินค้า ที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            DataTable dt = SetDataSet.Tables["Set"];
            decimal dSetNumber = DecimalOf(tbNumber);
            decimal dPrice = DecimalOf(tbPrice);
            string strMessage = "";
            // Only the first failing check is reported, and focus moves to its box; later checks
            // are skipped.
            if (tbSetName.Text.Trim() == "")
            {
                strMessage = "กรุณาป้อนชื่อ สินค้าชุด !";
                tbSetName.Focus();
            }
            else if (dt.Rows.Count == 0)
            {
                strMessage = "กรุณาเพิ่มรายการสินค้าในชุด ก่อนกดปุ่ม OK !";
                tbAutoInput.Focus();
            }
            else if (dSetNumber <= 0 || !myClass.IsInteger(dSetNumber))
            {
                strMessage = "จำนวนชุด ต้องเป็นจำนวนเต็มที่มากกว่า 0 ขึ้นไป";
                tbNumber.Focus();
            }
            else if (dPrice < 0)
            {
                strMessage = "ราคาต่อชุด ต้องไม่ติดลบ";
                tbPrice.Focus();
            }
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DataTable dtSellD = SellDDataSet.Tables["SellD"];
            // Every row of this set shares one Item, the highest existing Item plus one: items 1
            // to 4 give 5, and an empty SellD gives 1.
            long lItem = 1;
            DataRow[] oRow = dtSellD.Select("", "Item DESC");
            if (oRow.Length != 0)
            {
                lItem = 1 + Convert.ToInt32(oRow[0]["Item"]);
            }
            string strName = tbSetName.Text.Trim();
            // The sum is taken from the typed price times the set count before the price itself is
            // rounded; both are then formatted with the decimal-places format and parsed back. So
            // the sum is not the rounded price times the count. strZero is zero in the same format
            // and fills DiscountPString.
            decimal dSumPrice = Convert.ToDecimal((dPrice * dSetNumber).ToString(myClass.GetDecimalPlacesFormatString()));
            dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
            string strZero = 0m.ToString(myClass.GetDecimalPlacesFormatString());

            // Part rows get SItem 1, 2, … in table order. Their price fields are 0 because the set
            // line carries the money. Number stays per set and is not multiplied by the set count,
            // and SellPrice keeps the product's Price1.
            int iSItem = 1;
            foreach (DataRow r in dt.Rows)
            {
                DataRow nRow = dtSellD.NewRow();
                nRow["Type"] = 1;
                nRow["Item"] = lItem;
                nRow["SItem"] = iSItem++;
                nRow["LineText"] = DBNull.Value;
                nRow["PN"] = r["PN"];
                nRow["ProductCode"] = r["ProductCode"];
                nRow["Barcode"] = r["Barcode"];
                nRow["Name"] = r["Name"];
                nRow["ProductColorName"] = r["ProductColorName"];
                nRow["ProductSizeName"] = r["ProductSizeName"];
                nRow["Number"] = r["Number"];
                nRow["LUnit"] = r["LUnit"];
                nRow["NumSPerLUnit"] = 1;
                nRow["PriceBD"] = 0;
                nRow["DiscountCash"] = 0;
                nRow["DiscountPString"] = strZero;
                nRow["DiscountP"] = 0;
                nRow["Price"] = 0;
                nRow["SellPrice"] = r["SellPrice"];
                nRow["NumStock"] = 0;
                nRow["NumStockNS"] = 0;
                nRow["NumStockS"] = 0;
                nRow["AllowDecimal"] = r["AllowDecimal"];
                nRow["ProductGroupID"] = r["ProductGroupID"];
                nRow["BrandID"] = r["BrandID"];
                nRow["ActiveMin"] = false;
                nRow["MinNumber"] = 0;
                nRow["CanCollectPoint"] = r["CanCollectPoint"];
                nRow["PointPerSUnit"] = r["PointPerSUnit"];
                nRow["VatStatus"] = r["VatStatus"];
                dtSellD.Rows.Add(nRow);
            }

            // The set line is added after its parts and is the only row with a price and SumPrice.
            // Its SItem is 0 and its PN is 0, and LineText holds the set name.
            DataRow hRow = dtSellD.NewRow();
            hRow["Type"] = 1;
            hRow["Item"] = lItem;
            hRow["SItem"] = 0;
            hRow["LineText"] = strName;
            hRow["PN"] = 0;
            hRow["ProductCode"] = "";
            hRow["Barcode"] = "";
            hRow["Name"] = strName;
            hRow["Number"] = dSetNumber;
            hRow["LUnit"] = "ชุด";
            hRow["NumSPerLUnit"] = 1;
            hRow["PriceBD"] = dPrice;
            hRow["DiscountCash"] = 0;
            hRow["DiscountPString"] = strZero;
            hRow["DiscountP"] = 0;
            hRow["Price"] = dPrice;
            hRow["SumPrice"] = dSumPrice;
            hRow["SellPrice"] = 0;
            hRow["NumStock"] = 0;
            hRow["NumStockNS"] = 0;
            hRow["NumStockS"] = 0;
            hRow["AllowDecimal"] = false;
            hRow["ProductGroupID"] = 0;
            hRow["BrandID"] = 0;
            hRow["ActiveMin"] = false;
            hRow["MinNumber"] = 0;
            hRow["CanCollectPoint"] = true;
            hRow["PointPerSUnit"] = 0;
            hRow["VatStatus"] = true;
            dtSellD.Rows.Add(hRow);

            // Only the set line enters the bill grid; its parts live only in SellD. All five price
            // tiers are set to the set price, and CustomerPrice is -1.
            DataRow pRow = fPSell.ProductDataSet.Tables["Product"].NewRow();
            pRow["Type"] = 1;
            pRow["Item"] = lItem;
            pRow["PN"] = 0;
            pRow["ProductCode"] = "";
            pRow["Barcode"] = "";
            pRow["Name"] = strName;
            pRow["ProductColorName"] = "";
            pRow["ProductSizeName"] = "";
            pRow["Number"] = dSetNumber;
            pRow["LUnit"] = "ชุด";
            pRow["NumSPerLUnit"] = 1;
            pRow["PriceBD"] = dPrice;
            pRow["DiscountCash"] = 0;
            pRow["DiscountPString"] = strZero;
            pRow["DiscountP"] = 0;
            pRow["Price"] = dPrice;
            pRow["SumPrice"] = dSumPrice;
            pRow["SellPrice"] = 0;
            pRow["NumStock"] = 0;
            pRow["NumStockNS"] = 0;
            pRow["NumStockS"] = 0;
            pRow["AllowDecimal"] = false;
            pRow["ActiveMin"] = false;
            pRow["MinNumber"] = 0;
            pRow["CanCollectPoint"] = true;
            pRow["PointPerSUnit"] = 0;
            pRow["Price1"] = dPrice;
            pRow["Price2"] = dPrice;
            pRow["Price3"] = dPrice;
            pRow["Price4"] = dPrice;
            pRow["Price5"] = dPrice;
            pRow["MinPrice"] = 0;
            pRow["NumPrice2"] = 0;
            pRow["NumPrice3"] = 0;
            pRow["NumPrice4"] = 0;
            pRow["NumPrice5"] = 0;
            pRow["CustomerPrice"] = -1;
            pRow["VatStatus"] = true;
            fPSell.ProductDataSet.Tables["Product"].Rows.Add(pRow);

            fPSell.dtGProduct.AutoSizeColumns();
            // Selects the new set line, which is the last grid row, and reports it in the sale
            // form's status label.
            fPSell.dtGProduct.Row = fPSell.dtGProduct.RowCount - 1;
            fPSell.lbLastInputItem.Text = "เพิ่มสินค้าชุด -> " + strName + " x " + dSetNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ชุด";
            // OK tells the caller that rows were added to the sale.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Discards the list; SellD and the bill grid are left untouched.
            this.Close();
        }
    }
}
