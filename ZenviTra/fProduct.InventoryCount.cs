/*
 * Sends the product chosen in the product list into other open forms and tables, and opens a few
 * related dialogs. An inventory count first checks that one product is selected. It then reads the
 * branch's stored count and its count of serial numbers from SQL Server, rejects a total below
 * zero or below that serial count, writes the new total and reports it on fPInventoryCount. The
 * two unit-based adders take the current product row and the current dtGUnit row, and check the
 * decimal rule against lines already present. They may fetch a price or stock, then append a row
 * with the next free item number. Most user texts are looked up by key in FormLangDataSet; the
 * message captions and the copy-cell error are fixed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fProduct : Form
    {
        /// <summary>
        /// The raw-material button works on the current product, whose raw materials fProductRawMaterial
        /// sets (its first saved raw materials make it a finished product, FinishProduct); the click
        /// itself asks for exactly one selected product.
        /// </summary>
        private void CheckIsFinishProduct()
        {
            // Enabled only when the grid has at least one row and a current row index. Having a
            // current row does not ensure a single selection, so the click handler checks the
            // selection count again.
            btRawMaterial.Enabled = dtGProduct.RowCount > 0 && dtGProduct.Row >= 0;
        }

        /// <summary>The codec of the image type given (e.g. "image/jpeg"), or null.</summary>
        private static ImageCodecInfo GetEncoderInfo(string MimeTypeIn)
        {
            // Scans the installed encoders in order and returns the first whose MimeType matches
            // exactly. The comparison is ordinal and case-sensitive, and callers get null when
            // nothing matches, so they must check for it.
            foreach (ImageCodecInfo info in ImageCodecInfo.GetImageEncoders())
            {
                if (info.MimeType == MimeTypeIn)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Inventory count (iMode 18): '+' / '-' on the product list counts the one selected
        /// product in or out by fPInventoryCount's quantity.
        /// </summary>
        private void PreOKFromInventoryCount(string SymbolIn)
        {
            // Both zero and several selected rows are refused, because OKFromInventoryCount acts
            // on one product only.
            if (dtGProduct.SelectedItems.Count != 1)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "PreOKFromInventoryCountError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            OKFromInventoryCount(SymbolIn);
        }

        /// <summary>
        /// Adds (or takes back) the quantity to the product's InventoryCount row of this branch, as
        /// fInventoryCount does for a scanned code: the count may not go below 0, nor below the
        /// serial numbers already counted. The result shows in fPInventoryCount.lbLastInput.
        /// </summary>
        private void OKFromInventoryCount(string SymbolIn)
        {
            // The connection is opened inside the try but closed after the catch, so it is closed
            // both after success and after a caught exception.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // All product values come from the grid's current row, which PreOKFromInventoryCount
            // expects to be the single selected one.
            long lPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);
            string strCode = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductCode"].Value).TrimEnd();
            string strName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
            string strSUnit = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["SUnit"].Value).TrimEnd();
            decimal dInput, dCount = 0, dNumCountSN = 0;
            bool bHave = false;
            string strMessage = "";
            object o;

            // The typed quantity is passed through myClass.CutComma before conversion. Any
            // exception during conversion makes the quantity 1, so an unreadable entry still
            // counts one unit.
            try { dInput = Convert.ToDecimal(myClass.CutComma(fPInventoryCount.tbNumber.Text)); }
            catch { dInput = 1; }
            // dRemove keeps the unsigned amount for the messages and the result label, while
            // dInput gets the sign. For example, "-" with 3 typed gives dInput -3 and dRemove 3.
            decimal dRemove = dInput;
            if (SymbolIn == "-") { dInput = -dInput; }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // These two parameters are added once and reused by both SELECTs and by the final
                // UPDATE or INSERT. @Number is added only on the write path.
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                cmd.Parameters.AddWithValue("@PN", lPN);
                cmd.CommandText = "SELECT InventoryCount.Number FROM InventoryCount WHERE InventoryCount.BranchNumber = @BranchNumber AND InventoryCount.PN = @PN";
                o = cmd.ExecuteScalar();
                // When there is no row, or Number is NULL, dCount stays 0 and bHave stays false,
                // so a later write becomes an INSERT instead of an UPDATE.
                if (o != null && o != DBNull.Value) { dCount = Convert.ToDecimal(o); bHave = true; }
                cmd.CommandText = "SELECT COUNT(*) FROM InventoryCountSN WHERE InventoryCountSN.BranchNumber = @BranchNumber AND InventoryCountSN.PN = @PN";
                // Counts the serial numbers already recorded for this product and branch. The
                // total may not drop below this count.
                dNumCountSN = Convert.ToInt32(cmd.ExecuteScalar());

                // Texts 1 and 2 are loaded before the branch because both rejection messages use
                // them.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCountError1", out m_strFormLangObjectText, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCountError2", out m_strFormLangObjectText2, out m_fFormLangFont);
                // For example, a stored count of 2 with "-" and 5 gives -3, which is refused. The
                // message shows the current 2 and the requested 5.
                if (dCount + dInput < 0)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCountError3", out m_strFormLangObjectText3, out m_fFormLangFont);
                    strMessage = strName + "\n" + m_strFormLangObjectText + dCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" + m_strFormLangObjectText2 + dRemove.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" + m_strFormLangObjectText3;
                }
                else if (dNumCountSN > 0 && dCount + dInput < dNumCountSN)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCountError4", out m_strFormLangObjectText3, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCountError5", out m_strFormLangObjectText4, out m_fFormLangFont);
                    strMessage = strName + "\n" + m_strFormLangObjectText + dCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" + m_strFormLangObjectText3 + dNumCountSN.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" + m_strFormLangObjectText2 + dRemove.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" + m_strFormLangObjectText4;
                }
                else
                {
                    // From here dCount holds the new total. The result label below displays it.
                    dCount = dCount + dInput;
                    cmd.Parameters.AddWithValue("@Number", dCount);
                    // bHave, set by the first SELECT, picks UPDATE for an existing row and INSERT
                    // for a new one.
                    cmd.CommandText = bHave ? "UPDATE InventoryCount SET Number = @Number WHERE InventoryCount.BranchNumber = @BranchNumber AND InventoryCount.PN = @PN"
                        : "INSERT INTO InventoryCount(BranchNumber,PN,Number) VALUES(@BranchNumber,@PN,@Number)";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // A database exception's message becomes the warning text, so it takes the same
                // early return as a rejection.
                strMessage = ex.Message;
            }
            conn.Close();
            this.Cursor = Cursors.Default;
            // Any rejection or exception shows the warning and returns before lbLastInput is
            // touched, so the label keeps showing the previous successful entry.
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string[] astr = new string[6];
            for (int i = 0; i < 6; i++)
            {
                // Loads the six label captions stored under the keys OKFromInventoryCount1 to
                // OKFromInventoryCount6, in the order the result text uses them.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromInventoryCount" + (i + 1).ToString(), out astr[i], out m_fFormLangFont);
            }
            fPInventoryCount.lbLastInput.Visible = true;
            // Shows PN, code, name, the signed amount with the small unit, and then the new total.
            // For example, "-" with 3 and a count of 10 shows -3 followed by a total of 7.
            fPInventoryCount.lbLastInput.Text = astr[0] + "\n\n" + astr[1] + lPN.ToString() + "\n" + astr[2] + strCode + "\n" + astr[3] + strName + "\n"
                + astr[4] + (SymbolIn == "-" ? "-" : "") + dRemove.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strSUnit + "\n\n"
                + astr[5] + dCount.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
        }

        /// <summary>
        /// Adds the selected product in the unit selected in dtGUnit as a purchase-order line
        /// (fPPO's PODDataSet), priced as OKFromPOProduct prices it.
        /// </summary>
        private void AddLUnitToPOProduct()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // The product's DataRow is found through the grid row's RowIndex, so the grid row must
            // line up with that position in the Product table.
            DataRow rowProduct = ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex];
            long lPN = Convert.ToInt32(rowProduct["PN"]);
            string strName = Convert.ToString(rowProduct["Name"]).TrimEnd();
            string strLUnit = Convert.ToString(dtGUnit.GetRow(dtGUnit.Row).Cells["LUnit"].Value).TrimEnd();
            decimal dNumSPerLUnit = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["NumSPerLUnit"].Value);
            bool bAllowDecimal = Convert.ToBoolean(rowProduct["AllowDecimal"]);
            // The quantity is m_dNumInput, which is set elsewhere before this runs. No
            // whole-number check is made here.
            decimal dNumber = m_dNumInput;
            decimal dPriceBD = 0, dDiscountCash = 0, dDiscountP = 0, dPrice = 0;
            // Without a previous price, the discount string defaults to zero formatted with the
            // configured decimal places.
            string strDiscountPString = Decimal.Zero.ToString(myClass.GetDecimalPlacesFormatString());

            // Refuses the product if the order already has a line for it with the opposite
            // AllowDecimal flag. Lines with the same flag do not block it, and each call appends a
            // new line instead of merging into an existing one.
            if (PODDataSet.Tables["POD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = " + (bAllowDecimal ? "false" : "true")).Length > 0)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatch", out m_strFormLangObjectText3, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText + lPN.ToString() + "\n" + m_strFormLangObjectText2 + strName + "\n\n" + m_strFormLangObjectText3, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // When the last-price option is off, the price and discount fields all stay 0 and the
            // line is added unpriced.
            if (fPPO.m_bUseLastPOPrice)
            {
                // Takes the newest matching line for this branch, product and unit. Only lines
                // whose PO Status is NULL are considered, and TOP 1 with ORDER BY PO.CTime DESC
                // picks the latest.
                cmd.CommandText = "SELECT TOP 1 POD.PriceBD,POD.DiscountCash,RTRIM(POD.DiscountPString) AS 'DiscountPString' FROM POD LEFT OUTER JOIN PO ON POD.POID = PO.POID AND POD.BranchNumber = PO.BranchNumber WHERE PO.Status IS NULL AND POD.BranchNumber = @BranchNumber AND POD.PN = @PN AND POD.LUnit = @LUnit";
                // The supplier filter is added only when fPPO has a supplier number other than 0.
                // Otherwise lines from any supplier count.
                if (fPPO.lSupplierNumber != 0)
                {
                    cmd.CommandText += " AND PO.SupplierNumber = @SupplierNumber";
                }
                cmd.CommandText += " ORDER BY PO.CTime DESC";
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                cmd.Parameters.AddWithValue("@PN", lPN);
                cmd.Parameters.AddWithValue("@LUnit", strLUnit);
                cmd.Parameters.AddWithValue("@SupplierNumber", fPPO.lSupplierNumber);
                conn.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        dPriceBD = dr.GetDecimal(0);
                        dDiscountCash = dr.GetDecimal(1);
                        strDiscountPString = dr.GetString(2).TrimEnd();
                        // The stored percent string is turned into an effective percentage by
                        // myClass.GetRealDiscountPercentFromString before it is used in the price.
                        dDiscountP = myClass.GetRealDiscountPercentFromString(strDiscountPString);
                    }
                }
                conn.Close();
                // For example, a base price of 100 with 10 percent off and 5 cash off gives 100 ×
                // 0.9 − 5 = 85.
                dPrice = dPriceBD * ((100M - dDiscountP) / 100M) - dDiscountCash;
                // When this is 0, the unit price is rounded before it is multiplied. For example,
                // at two places a price of 33.3333 and a quantity of 3 give a SumPrice of 99.99;
                // otherwise the product 99.9999 is formatted as 100.00.
                if (iCalculateAccurateSumPriceLine == 0)
                {
                    dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                }
            }
            DataRow[] rows = PODDataSet.Tables["POD"].Select("", "Item DESC");
            DataRow row = PODDataSet.Tables["POD"].NewRow();
            // The new Item is the highest existing Item plus one, or 1 for an empty table. For
            // example, items 1, 2 and 5 give 6.
            row["Item"] = rows.Length == 0 ? 1 : Convert.ToInt32(rows[0]["Item"]) + 1;
            row["PN"] = lPN;
            row["ProductCode"] = Convert.ToString(rowProduct["ProductCode"]).TrimEnd();
            row["Barcode"] = Convert.ToString(rowProduct["Barcode"]).TrimEnd();
            row["Name"] = strName;
            row["ProductColorName"] = Convert.ToString(rowProduct["ProductColorName"]).TrimEnd();
            row["ProductSizeName"] = Convert.ToString(rowProduct["ProductSizeName"]).TrimEnd();
            row["Number"] = dNumber;
            row["LUnit"] = strLUnit;
            row["NumSPerLUnit"] = dNumSPerLUnit;
            row["PriceBD"] = dPriceBD;
            row["DiscountCash"] = dDiscountCash;
            row["DiscountPString"] = strDiscountPString;
            row["DiscountP"] = dDiscountP;
            // Formatting with the decimal-places string and converting back rounds SumPrice and
            // Price to the configured places.
            row["SumPrice"] = Convert.ToDecimal((dPrice * dNumber).ToString(myClass.GetDecimalPlacesFormatString()));
            row["Price"] = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
            row["AllowDecimal"] = bAllowDecimal;
            PODDataSet.Tables["POD"].Rows.Add(row);
            fPPO.dtGProduct.AutoSizeColumns();
            // Moves the purchase-order grid to its last row, where the new line is expected, and
            // refreshes the item count label.
            fPPO.dtGProduct.Row = fPPO.dtGProduct.RowCount - 1;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
            fPPO.lbNumberItems.Text = fPPO.dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
        }

        /// <summary>
        /// Adds the selected product in the unit selected in dtGUnit as an item of the set line
        /// selected on the sale (fPSell), as OKFromSellProductSet adds one in its default unit.
        /// </summary>
        private void AddLUnitToSellProductSet()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            DataRow rowProduct = ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex];
            long lPN = Convert.ToInt32(rowProduct["PN"]);
            string strName = Convert.ToString(rowProduct["Name"]).TrimEnd();
            string strLUnit = Convert.ToString(dtGUnit.GetRow(dtGUnit.Row).Cells["LUnit"].Value).TrimEnd();
            decimal dNumSPerLUnit = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["NumSPerLUnit"].Value);
            // The unit's Price1 from dtGUnit is stored as SellPrice, while PriceBD, the discounts
            // and Price are set to 0 for a set item.
            decimal dSellPrice = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["Price1"].Value);
            bool bAllowDecimal = Convert.ToBoolean(rowProduct["AllowDecimal"]);
            decimal dNumber = m_dNumInput;
            decimal dStock = 0, dNumberMin = 0;
            bool bActiveMin = false;
            string strMessage = "";

            // A set item must attach to a current sale line. With no lines in fPSell there is
            // nothing to attach to, so the method returns without a message.
            if (fPSell.dtGProduct.RowCount == 0)
            {
                return;
            }
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
            // For a product without decimals, a quantity that myClass.IsInteger rejects, such as
            // 1.5, is refused.
            if (!bAllowDecimal && !myClass.IsInteger(dNumber))
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatchInput", out m_strFormLangObjectText3, out m_fFormLangFont);
                strMessage = m_strFormLangObjectText + lPN.ToString() + "\n" + m_strFormLangObjectText2 + strName + "\n\n" + m_strFormLangObjectText3;
            }
            else if (SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = " + (bAllowDecimal ? "false" : "true")).Length > 0)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatch", out m_strFormLangObjectText3, out m_fFormLangFont);
                strMessage = m_strFormLangObjectText + lPN.ToString() + "\n" + m_strFormLangObjectText2 + strName + "\n\n" + m_strFormLangObjectText3;
            }
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Stock is read only when negative stock is not allowed or fPSell shows stock numbers.
            // Otherwise dStock stays 0.
            if (!myClass.bCanUseStockNegative || fPSell.iSellShowNumStock == 1)
            {
                // SUM covers every Stock row for the branch and product. It is NULL when there are
                // none, and dStock then stays 0.
                cmd.CommandText = "SELECT SUM(Stock.Number) FROM Stock WHERE Stock.BranchNumber = @BranchNumber AND Stock.PN = @PN";
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                cmd.Parameters.AddWithValue("@PN", lPN);
                conn.Open();
                object o = cmd.ExecuteScalar();
                conn.Close();
                if (o != null && o != DBNull.Value) { dStock = Convert.ToDecimal(o); }
            }
            if (fPSell.iSellShowNumStock == 1)
            {
                dNumberMin = myClass.GetNumAlert(lPN, myClass.BranchNumber);
                // A value of -1 from myClass.GetNumAlert is treated as no minimum, and MinNumber
                // is then stored as 0.
                bActiveMin = dNumberMin != -1;
                if (!bActiveMin) { dNumberMin = 0; }
            }
            long lItem = Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["Item"].Value);
            DataRow[] rows = SellDDataSet.Tables["SellD"].Select("Item=" + lItem.ToString(), "SItem DESC");
            // SItem numbers items within the current sale line. For example, Item 3 with SItems 1
            // and 2 gives the new item SItem 3.
            long lSItem = rows.Length == 0 ? 1 : Convert.ToInt32(rows[0]["SItem"]) + 1;
            // Column names and values alternate in this array: even indexes hold names and odd
            // indexes hold the values for them.
            object[] values = new object[] {
                "Type", 1, "Item", lItem, "SItem", lSItem, "PN", lPN, "ProductCode", Convert.ToString(rowProduct["ProductCode"]).TrimEnd(),
                "Barcode", Convert.ToString(rowProduct["Barcode"]).TrimEnd(), "Name", strName,
                "ProductColorName", Convert.ToString(rowProduct["ProductColorName"]).TrimEnd(), "ProductSizeName", Convert.ToString(rowProduct["ProductSizeName"]).TrimEnd(),
                "Number", dNumber, "LUnit", strLUnit, "NumSPerLUnit", dNumSPerLUnit, "PriceBD", 0, "DiscountCash", 0,
                "DiscountPString", Decimal.Zero.ToString(myClass.GetDecimalPlacesFormatString()), "DiscountP", 0, "Price", 0, "SellPrice", dSellPrice,
                "NumStock", dStock, "NumStockNS", dStock, "NumStockS", 0, "AllowDecimal", bAllowDecimal,
                "ProductGroupID", rowProduct["GroupID"], "BrandID", rowProduct["BrandID"], "ActiveMin", bActiveMin, "MinNumber", dNumberMin,
                "CanCollectPoint", rowProduct["CanCollectPoint"], "PointPerSUnit", rowProduct["Point"], "VatStatus", true };
            // The same values go into SellD and into fPSell's ProductSet table. A column missing
            // from a table is skipped, so the two tables need not share a schema.
            foreach (DataTable dt in new DataTable[] { SellDDataSet.Tables["SellD"], fPSell.ProductSetDataSet.Tables["ProductSet"] })
            {
                DataRow row = dt.NewRow();
                for (int i = 0; i < values.Length; i += 2)
                {
                    if (dt.Columns.Contains((string)values[i]))
                    {
                        row[(string)values[i]] = values[i + 1];
                    }
                }
                dt.Rows.Add(row);
            }
            fPSell.dtGProductSet.AutoSizeColumns();
            // Selects the newest set item, updates the count label and shows the added name,
            // quantity and unit as the last input.
            fPSell.dtGProductSet.Row = fPSell.dtGProductSet.RowCount - 1;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
            fPSell.lbNumberItems2.Text = fPSell.dtGProductSet.RowCount.ToString() + " " + m_strFormLangObjectText;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromSellProductSet1", out m_strFormLangObjectText, out m_fFormLangFont);
            fPSell.lbLastInputItem.Text = m_strFormLangObjectText + strName + " x " + dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strLUnit;
        }
    
        /// <summary>The raw materials of the one finished product selected (fProductRawMaterial).</summary>
        private void btRawMaterial_Click(object sender, EventArgs e)
        {
            // Exactly one product must be selected. The dialog gets that product's PN and name,
            // plus a reference back to this form through fPProduct.
            if (dtGProduct.SelectedItems.Count != 1)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btRawMaterialClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            fProductRawMaterial f = new fProductRawMaterial();
            f.myClass = myClass;
            f.fPProduct = this;
            f.lLoginONumber = lLoginONumber;
            f.m_lPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);
            f.lbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
            f.ShowDialog();
        }

        /// <summary>
        /// Opens fProductVolume modally, passing on the shared myClass and the login number.
        /// </summary>
        private void btProductVolume_Click(object sender, EventArgs e)
        {
            fProductVolume f = new fProductVolume();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.ShowDialog();
        }

        /// <summary>
        /// Opens fProductPrice modally with the same shared objects.
        /// </summary>
        private void btGroupPrice_Click(object sender, EventArgs e)
        {
            fProductPrice f = new fProductPrice();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.ShowDialog();
        }

        /// <summary>Copies the text of the current cell of the product grid, as the other lists do.</summary>
        private void ctCopyCell_Click(object sender, EventArgs e)
        {
            // Needs both a row and a current column. The cell text is trimmed and put in tbCopy,
            // then selected and copied, so the text box is the route to the clipboard.
            if (dtGProduct.RowCount > 0 && dtGProduct.CurrentColumn != null)
            {
                tbCopy.Text = dtGProduct.GetRow(dtGProduct.Row).Cells[dtGProduct.CurrentColumn.DataMember].Text.TrimEnd();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else
            {
                // This message is fixed text and is not read from FormLangDataSet like the others.
                MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
