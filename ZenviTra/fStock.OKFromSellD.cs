/*
 * Adds every product row selected in the stock grid dtGStock to the bill on the sell form fPSell,
 * using the quantity and line discount captured in m_dNumInput and m_dDCPercentLineInput. For each
 * row it checks the decimal-quantity rules, picks a unit and its price tiers, and checks stock
 * against what the bill already holds. It then derives the unit price from member, customer,
 * line-discount, volume and last-sell rules. Each accepted line goes into both SellDDataSet's
 * SellD table and fPSell's Product table under one shared Item number. A single connection serves
 * every query; a rejected row shows its own warning and the loop moves on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fStock : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Its inputs are form fields (m_dNumInput,
        /// m_dDCPercentLineInput, iMode, iProductPriceID, iSellUseLastSellPrice,
        /// iCalculateAccurateSumPriceLine) and state read from fPSell. Its results are new rows in
        /// two tables plus label, grid and customer-display updates on fPSell.
        /// </summary>
        private void OKFromSellD()
        {
            int i;

            // One connection and one command serve every query in the loop. Each reader is closed
            // before the command runs again, because a SqlConnection without multiple active
            // result sets allows only one open reader at a time.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlDataReader dr;

            DateTime stime = DateTime.Now;

            // Quantity of this product already in the bill, from fPSell.GetNumSell. It is added to
            // the new quantity and the sum is compared against dNumStock.
            decimal dNumS;
            dNumS = decimal.Zero;
            // Item number for the next line added. It is shared by the SellD row and the Product
            // row, and it rises by one only when a line is actually added.
            long lItem = 1;

            // dNumSPerLUnit is how many small units one line unit holds. It stays 1 while the line
            // uses the grid's SUnit, and it takes the ratio from ProductUnit when the default
            // larger unit is chosen.
            decimal dNum, dNumSPerLUnit;
            dNum = decimal.Zero;
            // Stock figures read from the grid's Number and NumberS cells. dNumStockNS is their
            // difference; all three are copied unchanged onto both new rows.
            decimal dNumStock, dNumStockS, dNumStockNS;
            dNumStock = decimal.Zero;
            dNumStockS = decimal.Zero;
            dNumStockNS = decimal.Zero;

            string sLUnit;
            string sSUnit = "";
            // dPrice is the chosen selling price before discounts and goes to SellPrice. dPriceBD
            // is the before-discount price stored on the line, dRealPrice is the unit price after
            // discounts, and dSumPrice is the line total.
            decimal dPriceBD;
            dPriceBD = decimal.Zero;
            decimal dDiscountCash;
            dDiscountCash = decimal.Zero;
            decimal dDiscountP;
            dDiscountP = decimal.Zero;
            decimal dPrice;
            dPrice = decimal.Zero;
            decimal dSumPrice;
            dSumPrice = decimal.Zero;
            decimal dRealPrice;
            dRealPrice = decimal.Zero;

            // Five tier prices plus the quantity thresholds NumPrice2 to NumPrice5, all passed to
            // GetVolumePrice. MinPrice is only copied onto the Product row. dPriceBD1 receives the
            // volume price whenever GetVolumePrice reports one.
            decimal dPrice1;
            dPrice1 = decimal.Zero;
            decimal dPrice2;
            dPrice2 = decimal.Zero;
            decimal dPrice3;
            dPrice3 = decimal.Zero;
            decimal dPrice4;
            dPrice4 = decimal.Zero;
            decimal dPrice5;
            dPrice5 = decimal.Zero;
            decimal dMinPrice;
            dMinPrice = decimal.Zero;
            decimal dNumPrice2;
            dNumPrice2 = decimal.Zero;
            decimal dNumPrice3;
            dNumPrice3 = decimal.Zero;
            decimal dNumPrice4;
            dNumPrice4 = decimal.Zero;
            decimal dNumPrice5;
            dNumPrice5 = decimal.Zero;
            decimal dPriceBD1;
            dPriceBD1 = decimal.Zero;

            // Filled by GetLastBuyPrice and written only to the Product row, never to SellD.
            decimal dLastBuyPriceBV;
            dLastBuyPriceBV = decimal.Zero;
            decimal dLastBuyPriceAV;
            dLastBuyPriceAV = decimal.Zero;
            decimal dPointPerSUnit;
            dPointPerSUnit = decimal.Zero;
            decimal dDCPercentLine;
            dDCPercentLine = decimal.Zero;
            // Stock alert settings for the line. They are set only when fPSell.iSellShowNumStock
            // is 1; otherwise they keep their current values, which start as false and zero.
            decimal dMinNumber;
            dMinNumber = decimal.Zero;
            bool bActiveMin = false;
            bool bVatStatus = true;

            long lCustomerNumber = 0;
            long lMemberLevel = 0;
            long lBrandID = 0;
            long lProductPriceVolumeID = 0;

            long iPN = 0;
            int iOrdinal = 0;
            string sName = "";
            bool bAllowDecimal = false;
            bool bOK = true;
            string sMessage = "";

            // The member discount string defaults to "0.00" so that a missing Product row leaves
            // no discount. A dCustomerPrice of -1 means no customer-specific price was found, and
            // later checks compare against that value.
            string sMDiscountPString = "0.00";
            decimal dCustomerPrice = decimal.MinusOne;

            string sProductColorName = "", sProductSizeName = "";
            string sProductCode = "";
            string sBarcode = "";

            decimal dTotalNumSell;
            dTotalNumSell = decimal.Zero;

            decimal dMDiscountPercent;
            dMDiscountPercent = decimal.Zero;

            // dr1 first holds the SellD rows sorted by Item, used to seed lItem. It is later
            // reused for the AllowDecimal conflict search; this is harmless because lItem has
            // already been computed.
            DataRow[] dr1 = null;
            DataRow nBli;
            bool bCanCollectPoint = false;

            // dBarcodeNum is the smallest quantity the configured decimal places can express. It
            // is used as the line quantity only in the fractional-stock branch.
            decimal dBarcodeNum;
            dBarcodeNum = decimal.Zero;
            string sBarcodeNumFormatString = "";
            // sGroupPriceDiscount holds the discount as text. Just before pricing, dDiscountP is
            // always re-derived from this string, so whichever rule writes it last decides the
            // percentage applied.
            string sGroupPriceDiscount = dDiscountCash.ToString(myClass.GetDecimalPlacesFormatString());
            long lGroupID = 0;
            string sPicName = "";

            // The customer is read once. It drives the CustomerPrice lookup and the
            // last-sell-price rule for every selected row.
            lCustomerNumber = fPSell.lCustomerNumber;

            // The same quantity and line discount apply to every selected row. The quantity is in
            // the line's unit, so its meaning in small units depends on which unit each row ends
            // up with.
            dNum = m_dNumInput;
            dDCPercentLine = m_dDCPercentLineInput;

            conn.Open();

            // An empty filter returns all SellD rows. Sorting by Item descending puts the highest
            // existing Item first.
            dr1 = SellDDataSet.Tables["SellD"].Select("", "Item DESC");

            lItem = 1;

            // With an empty bill, lItem stays 1. If the highest Item is 7, new lines start at 8,
            // so they never collide with existing numbers.
            if (dr1.Length != 0)
            {
                lItem = 1 + Convert.ToInt32(dr1[0]["Item"]);
            }

            // Each selected row is priced and added on its own. A failure on one row shows a
            // warning for that row only and does not stop the others.
            for (i = 0; i < dtGStock.SelectedItems.Count; i++)
            {
                // Per-row resets keep a customer price or discount found for the previous product
                // from leaking into this one.
                dCustomerPrice = Convert.ToDecimal("-1");
                dDiscountP = decimal.Zero;
                sGroupPriceDiscount = "0.00";
                sMDiscountPString = "0.00";

                // The product number is read from the grid cell PN and is used as the key for
                // every query and table filter below.
                iPN = Convert.ToInt32(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["PN"].Value);

                sProductCode = "";
                // The null test reads the Stock table row at the grid row's RowIndex, while the
                // value itself is read from the grid cell. Both must refer to the same record; a
                // null code or barcode becomes an empty string.
                if (StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.SelectedItems[i].Position).RowIndex].IsNull("ProductCode") == false)
                {
                    sProductCode = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
                }

                sBarcode = "";
                if (StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.SelectedItems[i].Position).RowIndex].IsNull("Barcode") == false)
                {
                    sBarcode = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
                }

                sName = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();

                // The else branches clear the color, size and picture name, so a null cell does
                // not keep the previous row's value.
                if (StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName") == false)
                {
                    sProductColorName = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    sProductColorName = "";
                }

                if (StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName") == false)
                {
                    sProductSizeName = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd();
                }
                else
                {
                    sProductSizeName = "";
                }

                // A null GroupPrice1 means the product has no group price in the stock grid, so
                // the product's own tiers are used. Note that the volume ID column name differs
                // between the two cases: VolumeID versus ProductPriceVolumeID.
                if (dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice1"].Value == DBNull.Value)
                {
                    dPrice1 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price1"].Value);
                    dPrice2 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price2"].Value);
                    dPrice3 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price3"].Value);
                    dPrice4 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price4"].Value);
                    dPrice5 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price5"].Value);
                    dMinPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["MinPrice"].Value);
                    dNumPrice2 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["NumPrice2"].Value);
                    dNumPrice3 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["NumPrice3"].Value);
                    dNumPrice4 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["NumPrice4"].Value);
                    dNumPrice5 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["NumPrice5"].Value);

                    if (dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["VolumeID"].Value != DBNull.Value)
                    {
                        lProductPriceVolumeID = Convert.ToInt32(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["VolumeID"].Value);
                    }
                    else
                    {
                        lProductPriceVolumeID = 0;
                    }
                }
                else
                {
                    dPrice1 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice1"].Value);
                    dPrice2 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice2"].Value);
                    dPrice3 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice3"].Value);
                    dPrice4 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice4"].Value);
                    dPrice5 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice5"].Value);
                    dMinPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupMinPrice"].Value);
                    dNumPrice2 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupNumPrice2"].Value);
                    dNumPrice3 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupNumPrice3"].Value);
                    dNumPrice4 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupNumPrice4"].Value);
                    dNumPrice5 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupNumPrice5"].Value);

                    if (dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["ProductPriceVolumeID"].Value != DBNull.Value)
                    {
                        lProductPriceVolumeID = Convert.ToInt32(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["ProductPriceVolumeID"].Value);
                    }
                    else
                    {
                        lProductPriceVolumeID = 0;
                    }
                }

                // Every row starts priced in its small unit SUnit with a ratio of 1. The
                // default-unit query below may replace these values.
                dNumS = decimal.Zero;
                sSUnit = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
                sLUnit = sSUnit;
                dNumSPerLUnit = decimal.One;

                dDiscountP = decimal.Zero;

                // Example: Number 50 and NumberS 8 give dNumStockNS 42. Stock checks below use
                // only dNumStock.
                dNumStock = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Number"].Value);
                dNumStockS = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["NumberS"].Value);
                dNumStockNS = dNumStock - dNumStockS;
                bVatStatus = Convert.ToBoolean(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["VatStatus"].Value);
                bAllowDecimal = Convert.ToBoolean(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["AllowDecimal"].Value);
                lGroupID = Convert.ToInt32(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupID"].Value);
                lBrandID = Convert.ToInt32(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["BrandID"].Value);
                bCanCollectPoint = Convert.ToBoolean(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["CanCollectPoint"].Value);
                dPointPerSUnit = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Point"].Value);

                if (StockDataSet.Tables["Stock"].Rows[dtGStock.GetRow(dtGStock.SelectedItems[i].Position).RowIndex].IsNull("PicName") == false)
                {
                    sPicName = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["PicName"].Value).TrimEnd();
                }
                else
                {
                    sPicName = "";
                }

                // The member level comes from the sell form and is the same for every row. When it
                // is above zero, dMDiscountPercent is recomputed here for each row; when it is
                // zero, it stays zero.
                lMemberLevel = fPSell.m_lMemberLevel;

                if (lMemberLevel > 0)
                {
                    cmd.Parameters.Clear();
                    // The column name is built from the level, so level 3 reads MDiscountP3String.
                    // If no Product row matches, the string keeps its "0.00" reset and the
                    // percentage is derived from that.
                    cmd.CommandText = "SELECT RTRIM(MDiscountP" + lMemberLevel.ToString() + "String) AS 'MDiscountP" + lMemberLevel.ToString() + "String' FROM Product WHERE PN = @PN";
                    cmd.Parameters.AddWithValue("@PN", iPN);
                    dr = cmd.ExecuteReader();
                    if (dr.Read() == true)
                    {
                        sMDiscountPString = dr.GetString(0).TrimEnd();
                    }
                    dr.Close();

                    dMDiscountPercent = myClass.GetRealDiscountPercentFromString(sMDiscountPString);
                }

                // Each row starts valid. Every later step runs only while bOK is still true, and
                // the first failure sets sMessage.
                bOK = true;

                //not allow decimal
                if (bOK == true)
                {
                    // A product that forbids decimals rejects a fractional quantity. For example,
                    // 1.5 is refused, while 2 passes this check.
                    if (bAllowDecimal == false)
                    {
                        if (myClass.IsInteger(dNum) == false)
                        {
                            bOK = false;
                            sMessage = "สินค้า ID = " + iPN.ToString() + "\nชื่อ = " + sName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมา = " + dNum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!";
                        }
                    }
                }

                if (bOK == true)
                {
                    // Rejects the row if the bill already has a line for the same PN whose
                    // AllowDecimal flag differs from this row's flag. Lines for one product must
                    // therefore all agree on that flag.
                    if (bAllowDecimal == true)
                    {
                        dr1 = SellDDataSet.Tables["SellD"].Select("PN = " + iPN.ToString() + " AND AllowDecimal = false");
                    }
                    else
                    {
                        dr1 = SellDDataSet.Tables["SellD"].Select("PN = " + iPN.ToString() + " AND AllowDecimal = true");
                    }

                    if (dr1.Length != 0)
                    {
                        bOK = false;
                        sMessage = "สินค้า ID = " + iPN.ToString() + "\nชื่อ = " + sName + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
                    }
                }

                //check in available sell group price list
                if (bOK == true)
                {
                    // Reads the product's default unit (UseDefault = 1). The LEFT OUTER JOIN adds
                    // the group tiers from ProductPriceD for price list iProductPriceID, on the
                    // same unit and with a NULL Status. When no such group row exists, all Group
                    // columns come back NULL.
                    cmd.Parameters.Clear();
                    cmd.CommandText = "SELECT RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5,ProductUnit.MinPrice,ProductUnit.NumPrice2,ProductUnit.NumPrice3,ProductUnit.NumPrice4,ProductUnit.NumPrice5,ProductUnit.VolumeID,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID' FROM ProductUnit LEFT OUTER JOIN ProductPriceD ON ProductUnit.PN = ProductPriceD.PN "
                    + " AND ProductUnit.LUnit = ProductPriceD.Unit "
                    + " AND ProductPriceD.ID = @ProductPriceID"
                    + "  AND ProductPriceD.Status IS NULL "
                    + " WHERE ProductUnit.PN = @PN AND ProductUnit.UseDefault = 1 ";
                    cmd.Parameters.AddWithValue("@ProductPriceID", iProductPriceID);
                    cmd.Parameters.AddWithValue("@PN", iPN);
                    dr = cmd.ExecuteReader();
                    // If the product has no default unit row, the small unit and the grid prices
                    // read above stay in force.
                    if (dr.Read() == true)
                    {
                        // Ordinal 1 is NumSPerLUnit. A non-integer ratio such as 0.5 is accepted
                        // only for products that allow decimals; otherwise the default unit is
                        // ignored and the small unit stays.
                        if (bAllowDecimal == true || myClass.IsInteger(dr.GetDecimal(1)) == true)
                        {
                            iOrdinal = dr.GetOrdinal("LUnit");
                            sLUnit = dr.GetString(iOrdinal).TrimEnd();
                            iOrdinal = dr.GetOrdinal("NumSPerLUnit");
                            decimal dTempNumSPerLUnit;
                            dTempNumSPerLUnit = dr.GetDecimal(iOrdinal);
                            // Formatting with the configured decimal-places string and parsing
                            // back trims the ratio to that precision before it is used in quantity
                            // math.
                            dNumSPerLUnit = Convert.ToDecimal(dTempNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()));

                            // A NULL GroupPrice1 decides the whole set. Either every tier comes
                            // from ProductUnit, or every tier comes from the group columns; the
                            // two are never mixed.
                            iOrdinal = dr.GetOrdinal("GroupPrice1");
                            if (dr.IsDBNull(iOrdinal) == true)
                            {
                                iOrdinal = dr.GetOrdinal("Price1");
                                dPrice1 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("Price2");
                                dPrice2 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("Price3");
                                dPrice3 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("Price4");
                                dPrice4 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("Price5");
                                dPrice5 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("MinPrice");
                                dMinPrice = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("NumPrice2");
                                dNumPrice2 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("NumPrice3");
                                dNumPrice3 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("NumPrice4");
                                dNumPrice4 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("NumPrice5");
                                dNumPrice5 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("VolumeID");
                                if (dr.IsDBNull(iOrdinal) == false)
                                {
                                    lProductPriceVolumeID = dr.GetInt32(iOrdinal);
                                }
                                else
                                {
                                    lProductPriceVolumeID = 0;
                                }
                            }
                            else
                            {
                                iOrdinal = dr.GetOrdinal("GroupPrice1");
                                dPrice1 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("GroupPrice2");
                                dPrice2 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("GroupPrice3");
                                dPrice3 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("GroupPrice4");
                                dPrice4 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("GroupPrice5");
                                dPrice5 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("GroupMinPrice");
                                dMinPrice = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("GroupNumPrice2");
                                dNumPrice2 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("GroupNumPrice3");
                                dNumPrice3 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("GroupNumPrice4");
                                dNumPrice4 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("GroupNumPrice5");
                                dNumPrice5 = dr.GetDecimal(iOrdinal);
                                iOrdinal = dr.GetOrdinal("ProductPriceVolumeID");
                                if (dr.IsDBNull(iOrdinal) == false)
                                {
                                    lProductPriceVolumeID = dr.GetInt32(iOrdinal);
                                }
                                else
                                {
                                    lProductPriceVolumeID = 0;
                                }
                            }
                        }
                    }
                    dr.Close();

                    // When the chosen prices point to a volume record, its thresholds replace
                    // NumPrice2 to NumPrice5. The tier prices themselves are kept.
                    if (lProductPriceVolumeID > 0)
                    {
                        cmd.Parameters.Clear();
                        cmd.CommandText = "SELECT ProductVolume.NumPrice2,ProductVolume.NumPrice3,ProductVolume.NumPrice4,ProductVolume.NumPrice5 FROM ProductVolume "
                        + " WHERE ProductVolume.ID = @VolumeID";
                        cmd.Parameters.AddWithValue("@VolumeID", lProductPriceVolumeID);
                        dr = cmd.ExecuteReader();
                        if (dr.Read() == true)
                        {
                            iOrdinal = dr.GetOrdinal("NumPrice2");
                            dNumPrice2 = dr.GetDecimal(iOrdinal);
                            iOrdinal = dr.GetOrdinal("NumPrice3");
                            dNumPrice3 = dr.GetDecimal(iOrdinal);
                            iOrdinal = dr.GetOrdinal("NumPrice4");
                            dNumPrice4 = dr.GetDecimal(iOrdinal);
                            iOrdinal = dr.GetOrdinal("NumPrice5");
                            dNumPrice5 = dr.GetDecimal(iOrdinal);
                        }
                        dr.Close();
                    }

                    // Quantity of this product already in the bill, taken from the sell form
                    // before the stock check.
                    dNumS = fPSell.GetNumSell(iPN);

                    //checkstock
                    dTotalNumSell = dNum * dNumSPerLUnit;
                    dTotalNumSell = Convert.ToDecimal(dTotalNumSell.ToString(myClass.GetDecimalPlacesFormatString()));

                    // Example: 10 already in the bill plus 24 requested is 34, which exceeds a
                    // stock of 30. The line then falls back to the small unit with a ratio of 1
                    // and the grid's prices and thresholds.
                    if (dNumS + dTotalNumSell > dNumStock)
                    {
                        sLUnit = Convert.ToString(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
                        dNumSPerLUnit = decimal.One;

                        if (dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice1"].Value == DBNull.Value)
                        {
                            dPrice1 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price1"].Value);
                            dPrice2 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price2"].Value);
                            dPrice3 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price3"].Value);
                            dPrice4 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price4"].Value);
                            dPrice5 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price5"].Value);
                            dMinPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["MinPrice"].Value);
                            dNumPrice2 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["NumPrice2"].Value);
                            dNumPrice3 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["NumPrice3"].Value);
                            dNumPrice4 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["NumPrice4"].Value);
                            dNumPrice5 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["NumPrice5"].Value);
                        }
                        else
                        {
                            dPrice1 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice1"].Value);
                            dPrice2 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice2"].Value);
                            dPrice3 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice3"].Value);
                            dPrice4 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice4"].Value);
                            dPrice5 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice5"].Value);
                            dMinPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupMinPrice"].Value);
                            dNumPrice2 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupNumPrice2"].Value);
                            dNumPrice3 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupNumPrice3"].Value);
                            dNumPrice4 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupNumPrice4"].Value);
                            dNumPrice5 = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupNumPrice5"].Value);
                        }

                        // Only mode 4 re-checks here in small units. Using the example above, 2 ×
                        // 1 = 2, and 10 + 2 = 12 is within 30, so the row passes. In other modes
                        // dTotalNumSell keeps the larger-unit total, and that value is what the
                        // later check tests.
                        if (iMode == 4)//edit
                        {
                            dTotalNumSell = dNum * dNumSPerLUnit;
                            dTotalNumSell = Convert.ToDecimal(dTotalNumSell.ToString(myClass.GetDecimalPlacesFormatString()));

                            if (dNumS + dTotalNumSell > dNumStock)
                            {
                                bOK = false;
                                // The warning includes the product name, remaining stock, the
                                // quantity already in the bill and the requested amount with its
                                // unit.
                                sMessage = "สินค้า " + sName + "\nใน Stock มีเหลือ = " + dNumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nและมีจำนวนที่ต้องการขายอยู่แล้วในบิล = " + dNumS.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวนขายอีก " + dTotalNumSell.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sLUnit + "\nจะทำให้สินค้ามีไม่พอขาย !";
                            }
                        }
                    }
                }

                if (bOK == true)
                {
                    // GetNumAlert returns -1 when no alert level applies; that case becomes an
                    // inactive alert with a minimum of zero.
                    if (fPSell.iSellShowNumStock == 1)
                    {
                        dMinNumber = myClass.GetNumAlert(iPN, myClass.BranchNumber);
                        if (dMinNumber == Convert.ToDecimal("-1"))
                        {
                            bActiveMin = false;
                            dMinNumber = decimal.Zero;
                        }
                        else
                        {
                            bActiveMin = true;
                        }
                    }
                }

                if (bOK == true)
                {
                    // Special case for new bills (iMode 1): a decimal-capable product whose stock
                    // lies strictly between 0 and 1. The line is then created for the smallest
                    // expressible quantity instead of the entered one.
                    if (iMode == 1 && bAllowDecimal == true && dNumStock > decimal.Zero && dNumStock < decimal.One)
                    {
                        // Prices here come straight from the grid cells, chosen by the sell form's
                        // price type index 0 to 4. Any other index leaves dPrice with its previous
                        // value.
                        if (dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice1"].Value == DBNull.Value)
                        {
                            if (fPSell.cbPriceType.SelectedIndex == 0)
                            {
                                dPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price1"].Value);
                            }
                            else if (fPSell.cbPriceType.SelectedIndex == 1)
                            {
                                dPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price2"].Value);
                            }
                            else if (fPSell.cbPriceType.SelectedIndex == 2)
                            {
                                dPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price3"].Value);
                            }
                            else if (fPSell.cbPriceType.SelectedIndex == 3)
                            {
                                dPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price4"].Value);
                            }
                            else if (fPSell.cbPriceType.SelectedIndex == 4)
                            {
                                dPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["Price5"].Value);
                            }
                        }
                        else
                        {
                            if (fPSell.cbPriceType.SelectedIndex == 0)
                            {
                                dPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice1"].Value);
                            }
                            else if (fPSell.cbPriceType.SelectedIndex == 1)
                            {
                                dPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice2"].Value);
                            }
                            else if (fPSell.cbPriceType.SelectedIndex == 2)
                            {
                                dPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice3"].Value);
                            }
                            else if (fPSell.cbPriceType.SelectedIndex == 3)
                            {
                                dPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice4"].Value);
                            }
                            else if (fPSell.cbPriceType.SelectedIndex == 4)
                            {
                                dPrice = Convert.ToDecimal(dtGStock.GetRow(dtGStock.SelectedItems[i].Position).Cells["GroupPrice5"].Value);
                            }
                        }

                        //do member level discount
                        if (dMDiscountPercent > dDiscountP)
                        {
                            dDiscountP = dMDiscountPercent;
                            sGroupPriceDiscount = sMDiscountPString;
                        }

                        // Looks up an active price for this customer, product and line unit. When
                        // one exists, it replaces the discount string and percentage, even if they
                        // are lower than the member discount.
                        cmd.Parameters.Clear();
                        cmd.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP FROM CustomerPrice "
                        + " WHERE CustomerPrice.PN = @PN"
                        + " AND CustomerPrice.CustomerNumber = @CustomerNumber"
                        + " AND CustomerPrice.LUnit = @LUnit"
                        + " AND CustomerPrice.Status IS NULL ";
                        cmd.Parameters.AddWithValue("@PN", iPN);
                        cmd.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
                        cmd.Parameters.AddWithValue("@LUnit", sLUnit);
                        dr = cmd.ExecuteReader();
                        // Only the first matching row is read.
                        if (dr.HasRows == true)
                        {
                            if (dr.Read() == true)
                            {
                                dCustomerPrice = dr.GetDecimal(0);
                                sGroupPriceDiscount = dr.GetString(1).TrimEnd();
                                dDiscountP = dr.GetDecimal(2);
                            }
                        }
                        dr.Close();

                        // A line discount entered on the sell form overrides every earlier
                        // discount source. Its text is written in the configured decimal format.
                        if (dDCPercentLine > decimal.Zero)//from sell form
                        {
                            dDiscountP = dDCPercentLine;
                            sGroupPriceDiscount = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                        }

                        // Builds "0.", then one fewer zero than the configured decimal places,
                        // then "1". Two places give 0.01 and three give 0.001. With zero or one
                        // place, the loop does not run and the result is 0.1.
                        sBarcodeNumFormatString = "0.";
                        for (int i2 = 0; i2 < myClass.m_lDecimalPlaces - 1; i2++)
                        {
                            sBarcodeNumFormatString = sBarcodeNumFormatString + "0";
                        }
                        sBarcodeNumFormatString = sBarcodeNumFormatString + "1";
                        dBarcodeNum = Convert.ToDecimal(sBarcodeNumFormatString);


                        // Asks for a volume price at this quantity. The volume price is used only
                        // when it is lower than the tier price already chosen.
                        if (myClass.GetVolumePrice(dBarcodeNum, dPrice1, dPrice2, dPrice3, dPrice4, dPrice5, dNumPrice2, dNumPrice3, dNumPrice4, dNumPrice5, out dPriceBD1) == true)
                        {
                            if (dPriceBD1 < dPrice)
                            {
                                dPrice = dPriceBD1;
                            }
                        }


                        // A customer-specific price replaces the result of the tier and volume
                        // rules unconditionally.
                        if (dCustomerPrice != Convert.ToDecimal("-1"))
                        {
                            dPrice = dCustomerPrice;
                        }

                        // The string decides the final percentage, which overwrites the numeric
                        // DiscountP read from CustomerPrice. For example, a price of 100 with 10%
                        // off gives 90.
                        dDiscountP = myClass.GetRealDiscountPercentFromString(sGroupPriceDiscount);
                        dRealPrice = dPrice * ((100m - dDiscountP) / 100m);

                        // When iCalculateAccurateSumPriceLine is 0, the unit price is rounded
                        // before it is multiplied. Example with two places: 9.99 at 15% off is
                        // 8.4915. Rounded first, 8.49 × 7 gives 59.43; multiplied first, 59.4405
                        // becomes 59.44.
                        if (iCalculateAccurateSumPriceLine == 0)//normal is fast
                        {
                            dRealPrice = Convert.ToDecimal(dRealPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        }

                        dSumPrice = dBarcodeNum * dRealPrice;
                        dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        // The unit price is always rounded for storage, even when the total was
                        // computed from the unrounded value.
                        dRealPrice = Convert.ToDecimal(dRealPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                        // Adds the smallest step only if it still fits in stock after what the
                        // bill already holds.
                        if (dNumS + dBarcodeNum <= dNumStock)
                        {
                            // By default the before-discount price equals the chosen price and
                            // there is no cash discount.
                            dPriceBD = dPrice;
                            dDiscountCash = decimal.Zero;

                            // This applies only when the option is on, the customer number is
                            // above 1 and no customer price was found. If GetLastSellDPrice
                            // returns true, the previous sale's price and discounts replace the
                            // current ones.
                            if (iSellUseLastSellPrice == 1 && lCustomerNumber > 1 && dCustomerPrice == decimal.MinusOne)//ไม่ใช่เงินสด เอาราคาขายล่าสุดมาลดหลังการ์ด
                            {
                                decimal dPriceBDTemp;
                                dPriceBDTemp = decimal.Zero;
                                decimal dDiscountCashTemp;
                                dDiscountCashTemp = decimal.Zero;
                                string sDiscountPStringTemp = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                                decimal dDiscountPTemp;
                                dDiscountPTemp = decimal.Zero;
                                decimal dPriceTemp;
                                dPriceTemp = decimal.Zero;
                                decimal dRealPriceTemp;
                                dRealPriceTemp = decimal.Zero;

                                // Only the before-discount price, cash discount, discount string
                                // and percentage are used. The returned price and real price are
                                // ignored.
                                if (myClass.GetLastSellDPrice(iPN, sLUnit, lCustomerNumber, out dPriceBDTemp, out dDiscountCashTemp, out sDiscountPStringTemp, out dDiscountPTemp, out dPriceTemp, out dRealPriceTemp) == true)
                                {
                                    dPriceBD = Convert.ToDecimal(dPriceBDTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                    dDiscountCash = Convert.ToDecimal(dDiscountCashTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                    dDiscountP = dDiscountPTemp;
                                    sGroupPriceDiscount = sDiscountPStringTemp;
                                    // The percentage is applied first and the cash discount is
                                    // then subtracted per unit. For example, 100 at 10% less 5
                                    // gives 85. SellPrice still keeps the tier-derived dPrice.
                                    dRealPrice = (dPriceBD * ((100m - dDiscountP) / 100m)) - dDiscountCash;
                                    if (iCalculateAccurateSumPriceLine == 0)//normal is fast
                                    {
                                        dRealPrice = Convert.ToDecimal(dRealPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                    }
                                    dSumPrice = dRealPrice * dBarcodeNum;
                                    dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                    dRealPrice = Convert.ToDecimal(dRealPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                            }

                            // Fetches the last buy prices stored on the Product row.
                            myClass.GetLastBuyPrice(iPN, out dLastBuyPriceBV, out dLastBuyPriceAV);

                            // The bill line. SItem is 0 and LineText is empty; the quantity is the
                            // smallest step, and group, brand and VAT come from the grid row.
                            nBli = null;
                            nBli = SellDDataSet.Tables["SellD"].NewRow();
                            nBli["Type"] = 0;
                            nBli["Item"] = lItem;
                            nBli["SItem"] = 0;
                            nBli["LineText"] = null;
                            nBli["PN"] = iPN;
                            nBli["ProductCode"] = sProductCode;
                            nBli["Barcode"] = sBarcode;
                            nBli["Name"] = sName;
                            nBli["ProductColorName"] = sProductColorName;
                            nBli["ProductSizeName"] = sProductSizeName;
                            nBli["Number"] = dBarcodeNum;
                            nBli["LUnit"] = sLUnit;
                            nBli["NumSPerLUnit"] = dNumSPerLUnit;
                            nBli["PriceBD"] = dPriceBD;
                            nBli["DiscountCash"] = dDiscountCash;
                            nBli["DiscountPString"] = sGroupPriceDiscount;
                            nBli["DiscountP"] = dDiscountP;
                            nBli["Price"] = dRealPrice;
                            nBli["SumPrice"] = dSumPrice;
                            nBli["SellPrice"] = dPrice;
                            nBli["NumStock"] = dNumStock;
                            nBli["NumStockNS"] = dNumStockNS;
                            nBli["NumStockS"] = dNumStockS;
                            nBli["AllowDecimal"] = bAllowDecimal;
                            nBli["ProductGroupID"] = lGroupID;
                            nBli["BrandID"] = lBrandID;
                            nBli["ActiveMin"] = bActiveMin;
                            nBli["MinNumber"] = dMinNumber;
                            nBli["CanCollectPoint"] = bCanCollectPoint;
                            nBli["PointPerSUnit"] = dPointPerSUnit;
                            nBli["VatStatus"] = bVatStatus;
                            SellDDataSet.Tables["SellD"].Rows.Add(nBli);

                            // The display row for dtGProduct mirrors the SellD line under the same
                            // Item. It also carries the tier prices, thresholds, volume ID,
                            // customer price, last buy prices and picture name.
                            DataRow P = fPSell.ProductDataSet.Tables["Product"].NewRow();
                            P["Type"] = 0;
                            P["Item"] = lItem;
                            P["PN"] = iPN;
                            P["ProductCode"] = sProductCode;
                            P["Barcode"] = sBarcode;
                            P["Name"] = sName;
                            P["ProductColorName"] = sProductColorName;
                            P["ProductSizeName"] = sProductSizeName;
                            P["Number"] = dBarcodeNum;
                            P["LUnit"] = sLUnit;
                            P["NumSPerLUnit"] = dNumSPerLUnit;
                            P["PriceBD"] = dPriceBD;
                            P["DiscountCash"] = dDiscountCash;
                            P["DiscountPString"] = sGroupPriceDiscount;
                            P["DiscountP"] = dDiscountP;
                            P["Price"] = dRealPrice;
                            P["SumPrice"] = dSumPrice;
                            P["SellPrice"] = dPrice;
                            P["NumStock"] = dNumStock;
                            P["NumStockNS"] = dNumStockNS;
                            P["NumStockS"] = dNumStockS;
                            P["AllowDecimal"] = bAllowDecimal;
                            P["LastBuyPriceBV"] = dLastBuyPriceBV;
                            P["LastBuyPriceAV"] = dLastBuyPriceAV;
                            P["ActiveMin"] = bActiveMin;
                            P["MinNumber"] = dMinNumber;
                            P["CanCollectPoint"] = bCanCollectPoint;
                            P["PointPerSUnit"] = dPointPerSUnit;
                            P["Price1"] = dPrice1;
                            P["Price2"] = dPrice2;
                            P["Price3"] = dPrice3;
                            P["Price4"] = dPrice4;
                            P["Price5"] = dPrice5;
                            P["MinPrice"] = dMinPrice;
                            P["NumPrice2"] = dNumPrice2;
                            P["NumPrice3"] = dNumPrice3;
                            P["NumPrice4"] = dNumPrice4;
                            P["NumPrice5"] = dNumPrice5;
                            P["VolumeID"] = lProductPriceVolumeID;
                            P["CustomerPrice"] = dCustomerPrice;
                            P["VatStatus"] = bVatStatus;
                            P["PicName"] = sPicName;
                            fPSell.ProductDataSet.Tables["Product"].Rows.Add(P);
                            // Resizes the columns and moves the cursor to the line just added. The
                            // count label is then rebuilt from the grid's row count.
                            fPSell.dtGProduct.AutoSizeColumns();
                            fPSell.dtGProduct.Row = fPSell.dtGProduct.RowCount - 1;

                            fPSell.lbNumberItems.Text = fPSell.dtGProduct.RowCount.ToString() + " รายการ";
                            fPSell.lbLastInputItem.Text = "เพิ่มสินค้า -> " + sName + " x " + dBarcodeNum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sLUnit;

                            // The fractional-stock branch does not call CalculateVolumePrice,
                            // CalculateSumMoney or the customer display; only the regular branch
                            // does.
                            lItem = lItem + 1;
                        }
                        else
                        {
                            // The smallest step would exceed the stock, so the row is rejected
                            // with the same style of stock warning.
                            bOK = false;
                            sMessage = "สินค้า " + sName + "\nใน Stock มีเหลือ = " + dNumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nและมีจำนวนที่ต้องการขายอยู่แล้วในบิล = " + dNumS.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวนขายอีก " + dBarcodeNum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sLUnit + "\nจะทำให้สินค้ามีไม่พอขาย !";
                        }
                    }
                    else
                    {
                        // Regular branch. The stored line quantity is dNum, and the stock test
                        // uses the small-unit total computed above.
                        if (dNumS + dTotalNumSell <= dNumStock)
                        {
                            // Unlike the fractional branch, the price comes from the dPrice1 to
                            // dPrice5 variables. These may hold default-unit or group tiers loaded
                            // from the database rather than the grid cells.
                            if (fPSell.cbPriceType.SelectedIndex == 0)
                            {
                                dPrice = dPrice1;
                            }
                            else if (fPSell.cbPriceType.SelectedIndex == 1)
                            {
                                dPrice = dPrice2;
                            }
                            else if (fPSell.cbPriceType.SelectedIndex == 2)
                            {
                                dPrice = dPrice3;
                            }
                            else if (fPSell.cbPriceType.SelectedIndex == 3)
                            {
                                dPrice = dPrice4;
                            }
                            else if (fPSell.cbPriceType.SelectedIndex == 4)
                            {
                                dPrice = dPrice5;
                            }

                            //do member level discount
                            if (dMDiscountPercent > dDiscountP)
                            {
                                dDiscountP = dMDiscountPercent;
                                sGroupPriceDiscount = sMDiscountPString;
                            }

                            cmd.Parameters.Clear();
                            cmd.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP FROM CustomerPrice "
                            + " WHERE CustomerPrice.PN = @PN"
                            + " AND CustomerPrice.CustomerNumber = @CustomerNumber"
                            + " AND CustomerPrice.LUnit = @LUnit"
                            + " AND CustomerPrice.Status IS NULL ";
                            cmd.Parameters.AddWithValue("@PN", iPN);
                            cmd.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
                            cmd.Parameters.AddWithValue("@LUnit", sLUnit);
                            dr = cmd.ExecuteReader();
                            if (dr.HasRows == true)
                            {
                                if (dr.Read() == true)
                                {
                                    dCustomerPrice = dr.GetDecimal(0);
                                    sGroupPriceDiscount = dr.GetString(1).TrimEnd();
                                    dDiscountP = dr.GetDecimal(2);
                                }
                            }
                            dr.Close();

                            if (dDCPercentLine > decimal.Zero)//from sell form
                            {
                                dDiscountP = dDCPercentLine;
                                sGroupPriceDiscount = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                            }

                            // The volume price is checked against the entered quantity in the
                            // line's unit, with thresholds possibly replaced from ProductVolume.
                            if (myClass.GetVolumePrice(dNum, dPrice1, dPrice2, dPrice3, dPrice4, dPrice5, dNumPrice2, dNumPrice3, dNumPrice4, dNumPrice5, out dPriceBD1) == true)
                            {
                                if (dPriceBD1 < dPrice)
                                {
                                    dPrice = dPriceBD1;
                                }
                            }

                            if (dCustomerPrice != Convert.ToDecimal("-1"))
                            {
                                dPrice = dCustomerPrice;
                            }

                            // The final percentage is again re-derived from the discount string,
                            // and rounding follows iCalculateAccurateSumPriceLine exactly as in
                            // the fractional branch.
                            dDiscountP = myClass.GetRealDiscountPercentFromString(sGroupPriceDiscount);
                            dRealPrice = dPrice * ((100m - dDiscountP) / 100m);

                            if (iCalculateAccurateSumPriceLine == 0)//normal is fast
                            {
                                dRealPrice = Convert.ToDecimal(dRealPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                            }

                            dSumPrice = dNum * dRealPrice;
                            dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                            dRealPrice = Convert.ToDecimal(dRealPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                            dPriceBD = dPrice;
                            dDiscountCash = decimal.Zero;

                            // Same last-sell-price rule as the fractional branch, with the total
                            // computed from dNum.
                            if (iSellUseLastSellPrice == 1 && lCustomerNumber > 1 && dCustomerPrice == decimal.MinusOne)//ไม่ใช่เงินสด เอาราคาขายล่าสุดมาลดหลังการ์ด
                            {
                                decimal dPriceBDTemp;
                                dPriceBDTemp = decimal.Zero;
                                decimal dDiscountCashTemp;
                                dDiscountCashTemp = decimal.Zero;
                                string sDiscountPStringTemp = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                                decimal dDiscountPTemp;
                                dDiscountPTemp = decimal.Zero;
                                decimal dPriceTemp;
                                dPriceTemp = decimal.Zero;
                                decimal dRealPriceTemp;
                                dRealPriceTemp = decimal.Zero;

                                if (myClass.GetLastSellDPrice(iPN, sLUnit, lCustomerNumber, out dPriceBDTemp, out dDiscountCashTemp, out sDiscountPStringTemp, out dDiscountPTemp, out dPriceTemp, out dRealPriceTemp) == true)
                                {
                                    dPriceBD = Convert.ToDecimal(dPriceBDTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                    dDiscountCash = Convert.ToDecimal(dDiscountCashTemp.ToString(myClass.GetDecimalPlacesFormatString()));
                                    dDiscountP = dDiscountPTemp;
                                    sGroupPriceDiscount = sDiscountPStringTemp;
                                    dRealPrice = (dPriceBD * ((100m - dDiscountP) / 100m)) - dDiscountCash;
                                    if (iCalculateAccurateSumPriceLine == 0)//normal is fast
                                    {
                                        dRealPrice = Convert.ToDecimal(dRealPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                    }
                                    dSumPrice = dRealPrice * dNum;
                                    dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                    dRealPrice = Convert.ToDecimal(dRealPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                            }

                            myClass.GetLastBuyPrice(iPN, out dLastBuyPriceBV, out dLastBuyPriceAV);

                            // Same SellD line layout as in the fractional branch; Number holds the
                            // entered quantity in the chosen unit.
                            nBli = null;
                            nBli = SellDDataSet.Tables["SellD"].NewRow();
                            nBli["Type"] = 0;
                            nBli["Item"] = lItem;
                            nBli["SItem"] = 0;
                            nBli["LineText"] = null;
                            nBli["PN"] = iPN;
                            nBli["ProductCode"] = sProductCode;
                            nBli["Barcode"] = sBarcode;
                            nBli["Name"] = sName;
                            nBli["ProductColorName"] = sProductColorName;
                            nBli["ProductSizeName"] = sProductSizeName;
                            nBli["Number"] = dNum;
                            nBli["LUnit"] = sLUnit;
                            nBli["NumSPerLUnit"] = dNumSPerLUnit;
                            nBli["PriceBD"] = dPriceBD;
                            nBli["DiscountCash"] = dDiscountCash;
                            nBli["DiscountPString"] = sGroupPriceDiscount;
                            nBli["DiscountP"] = dDiscountP;
                            nBli["Price"] = dRealPrice;
                            nBli["SumPrice"] = dSumPrice;
                            nBli["SellPrice"] = dPrice;
                            nBli["NumStock"] = dNumStock;
                            nBli["NumStockNS"] = dNumStockNS;
                            nBli["NumStockS"] = dNumStockS;
                            nBli["AllowDecimal"] = bAllowDecimal;
                            nBli["ProductGroupID"] = lGroupID;
                            nBli["BrandID"] = lBrandID;
                            nBli["ActiveMin"] = bActiveMin;
                            nBli["MinNumber"] = dMinNumber;
                            nBli["CanCollectPoint"] = bCanCollectPoint;
                            nBli["PointPerSUnit"] = dPointPerSUnit;
                            nBli["VatStatus"] = bVatStatus;
                            SellDDataSet.Tables["SellD"].Rows.Add(nBli);

                            // The Product row shares this Item with the SellD line just added.
                            DataRow P = fPSell.ProductDataSet.Tables["Product"].NewRow();
                            P["Type"] = 0;
                            P["Item"] = lItem;
                            P["PN"] = iPN;
                            P["ProductCode"] = sProductCode;
                            P["Barcode"] = sBarcode;
                            P["Name"] = sName;
                            P["ProductColorName"] = sProductColorName;
                            P["ProductSizeName"] = sProductSizeName;
                            P["Number"] = dNum;
                            P["LUnit"] = sLUnit;
                            P["NumSPerLUnit"] = dNumSPerLUnit;
                            P["PriceBD"] = dPriceBD;
                            P["DiscountCash"] = dDiscountCash;
                            P["DiscountPString"] = sGroupPriceDiscount;
                            P["DiscountP"] = dDiscountP;
                            P["Price"] = dRealPrice;
                            P["SumPrice"] = dSumPrice;
                            P["SellPrice"] = dPrice;
                            P["NumStock"] = dNumStock;
                            P["NumStockNS"] = dNumStockNS;
                            P["NumStockS"] = dNumStockS;
                            P["AllowDecimal"] = bAllowDecimal;
                            P["LastBuyPriceBV"] = dLastBuyPriceBV;
                            P["LastBuyPriceAV"] = dLastBuyPriceAV;
                            P["ActiveMin"] = bActiveMin;
                            P["MinNumber"] = dMinNumber;
                            P["CanCollectPoint"] = bCanCollectPoint;
                            P["PointPerSUnit"] = dPointPerSUnit;
                            P["Price1"] = dPrice1;
                            P["Price2"] = dPrice2;
                            P["Price3"] = dPrice3;
                            P["Price4"] = dPrice4;
                            P["Price5"] = dPrice5;
                            P["MinPrice"] = dMinPrice;
                            P["NumPrice2"] = dNumPrice2;
                            P["NumPrice3"] = dNumPrice3;
                            P["NumPrice4"] = dNumPrice4;
                            P["NumPrice5"] = dNumPrice5;
                            P["VolumeID"] = lProductPriceVolumeID;
                            P["CustomerPrice"] = dCustomerPrice;
                            P["VatStatus"] = bVatStatus;
                            P["PicName"] = sPicName;
                            fPSell.ProductDataSet.Tables["Product"].Rows.Add(P);
                            fPSell.dtGProduct.AutoSizeColumns();
                            fPSell.dtGProduct.Row = fPSell.dtGProduct.RowCount - 1;

                            fPSell.lbNumberItems.Text = fPSell.dtGProduct.RowCount.ToString() + " รายการ";
                            // Recalculates volume pricing for this product and unit on the sell
                            // form only after the new row is in the Product table.
                            fPSell.CalculateVolumePrice(iPN, sLUnit, 0);
                            fPSell.lbLastInputItem.Text = "เพิ่มสินค้า -> " + sName + " x " + dNum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sLUnit;

                            // Runs before the customer display call, which reads lbTotalPrice.Text
                            // and strips commas with CutComma before converting it to a decimal.
                            fPSell.CalculateSumMoney();

                            // In customer display mode 1 with display type 1, the barcode is shown
                            // in place of the product name; the other values are identical.
                            if (myClass.m_iCustomerDisplayMode == 1 && myClass.m_iPD2800DisplayType == 1)
                            {
                                myClass.ShowCustomerDisplay(2,
                                                            sBarcode,
                                                            "",
                                                            dNum,
                                                            dRealPrice,
                                                            Convert.ToDecimal(myClass.CutComma(fPSell.lbTotalPrice.Text)),
                                                            dSumPrice,
                                                            decimal.One);
                            }
                            else
                            {
                                myClass.ShowCustomerDisplay(2,
                                                            sName,
                                                            "",
                                                            dNum,
                                                            dRealPrice,
                                                            Convert.ToDecimal(myClass.CutComma(fPSell.lbTotalPrice.Text)),
                                                            dSumPrice,
                                                            decimal.One);
                            }

                            // Advances the Item number only after a successful add, so rejected
                            // rows leave no gap.
                            lItem = lItem + 1;
                        }
                        else
                        {
                            // The warning reports dTotalNumSell, the small-unit total that failed
                            // the stock test.
                            bOK = false;
                            sMessage = "สินค้า " + sName + "\nใน Stock มีเหลือ = " + dNumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nและมีจำนวนที่ต้องการขายอยู่แล้วในบิล = " + dNumS.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวนขายอีก " + dTotalNumSell.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sLUnit + "\nจะทำให้สินค้ามีไม่พอขาย !";
                        }
                    }
                }

                // Each rejected row gets its own modal warning before the loop moves to the next
                // selection.
                if (bOK == false)
                {
                    MessageBox.Show(sMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Closed once after all selected rows are processed.
            conn.Close();
        }
    }
}
