/*
 * Turns each product selected in this form's grid into a new line of the sales order held by
 * fPSalesOrder. For each selected row it reads the product's data from the grid and checks the
 * entered quantity against the product's decimal rule and against lines already on the order. It
 * then swaps in the product's default larger unit and that unit's prices when the ProductUnit
 * table allows it. The price starts from the tier picked on the sales order and may be lowered by
 * a volume price, replaced by a customer price or, when enabled, replaced by the customer's last
 * sell price; the discount comes from the member level, the customer price or the line input. Each
 * accepted product is added to SalesOrderDDataSet and to fPSalesOrder's product table under the
 * same Item number, and the sales order then recalculates; a rejected product raises a warning and
 * is skipped.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Management;
using System.Text;
using System.Security.AccessControl;


namespace ZenviTra
{
    public partial class fProduct : System.Windows.Forms.Form
    {

        // receive data from frmSalesOrder

        // SET FormLangDataSet SETTING

        private void OKFromSalesOrderProduct()
        {
            int i;

            // One connection and one command serve every query in the loop; the connection is
            // opened once below and closed only after the last selected product.
            SqlConnection sqlConn = new SqlConnection(myClass.ConnectionString);
            SqlCommand comm = sqlConn.CreateCommand();
            SqlDataReader dr;

            decimal dNumber;

            long lItem = 1;

            string strProductUnit;
            decimal dPrice1, dPrice2, dPrice3, dPrice4, dPrice5;
            decimal dNumPrice2, dNumPrice3, dNumPrice4, dNumPrice5;
            decimal dMinPrice;
            decimal dVolumePrice;
            decimal dPrice = 0, dDiscountP;
            decimal dDiscountPLine;
            long lProduct;
            long lVolumeID = 0;
            string strTemp;
            bool bAcceptProduct = true;
            string strMsgWar = "";
            string strProductCode;
            string strBarcode;
            string strName;
            string strProductColorName;
            string strProductSizeName;
            string strProductUnitP;
            decimal dNumSPerLUnit;
            bool bAllowDecimal;
            decimal dCustomerPrice;
            string strDiscountPString;
            decimal dPriceAD;
            decimal dSumPrice;
            long lCustomerNumber;
            // These keep false and 0 on every line unless fPSalesOrder.iSellShowNumStock is 1,
            // because only that branch assigns them.
            bool bActiveMin = false;
            decimal dMinNumber = 0;
            decimal dNumStock;
            decimal dPriceBD, dDiscountCash;
            decimal dLastBuyPrice, dLastBuyPriceAV;
            long lProductGroupID;
            long lBrandID;
            decimal dMDiscount;
            bool bCanCollectPoint;
            decimal dPoint;
            bool bProductVatStatus;

            // The quantity and line discount are read once, so every selected product gets the
            // same quantity and the same line discount percent; the customer number keys the
            // customer price and last sell price lookups.
            lCustomerNumber = fPSalesOrder.lCustomerNumber;
            dNumber = m_dNumInput;
            dDiscountPLine = m_dDCPercentLineInput;

            // The wait cursor stays for the whole loop, including every query and message box, and
            // is reset to the default only after the connection is closed.
            this.Cursor = Cursors.WaitCursor;

            sqlConn.Open();

            // Sorting all rows by Item descending puts the highest Item first, so new lines
            // continue after it: with Items 1, 2 and 5 the next is 6, and an empty order starts at
            // 1. foundRows is reused later for the decimal mismatch lookup.
            DataRow[] foundRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("", "Item DESC");
            lItem = 1;
            if (foundRows.Length != 0)
            {
                lItem = 1 + Convert.ToInt32(foundRows[0]["Item"]);
            }

            // Each selected row is handled on its own; a rejected product shows its warning and
            // the loop goes on to the next one.
            for (i = 0; i < dtGProduct.SelectedItems.Count; i++)
            {
                // -1 is the marker for no customer price; it is tested before pricing, before the
                // last sell price lookup and before CalculateVolumePrice, and it is stored as-is
                // in the CustomerPrice column.
                dCustomerPrice = -1;

                dDiscountP = 0;
                dDiscountCash = 0;

                // Per-product defaults: the discount string stays "0.00" unless a member,
                // customer, line or last sell discount sets it, and strTemp stays "0.00" when the
                // member level is not 1, 2 or 3.
                strDiscountPString = "0.00";
                strTemp = "0.00";

                lProduct = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);

                // Column34_PRODUCT_CODE
                strProductCode = "";
                // Nullness is tested on the form's ProductDataSet row at the grid row's RowIndex,
                // while the value itself is read from the grid cell; a null code, barcode, colour
                // or size becomes an empty string.
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductCode"))
                {
                    strProductCode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
                }

                // Column35_BARCODE
                strBarcode = "";
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("Barcode"))
                {
                    strBarcode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
                }

                // Column3_NAME
                strName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();

                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName"))
                {
                    strProductColorName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }

                // Column46_ProductSizeName
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName"))
                {
                    strProductSizeName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd();
                }
                else
                {
                    strProductSizeName = "";
                }

                // Column45_ProductSpecialPrice
                if (dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupPrice1"].Value == DBNull.Value)
                {
                    // A null GroupPrice1 makes the base Price, MinPrice, NumPrice and VolumeID
                    // columns apply; otherwise the whole Group set, including
                    // ProductPriceVolumeID, replaces them together, so base and group values are
                    // never mixed.
                    dPrice1 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price1"].Value);
                    dPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price2"].Value);
                    dPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price3"].Value);
                    dPrice4 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price4"].Value);
                    dPrice5 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price5"].Value);
                    dMinPrice = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["MinPrice"].Value);

                    dNumPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["NumPrice2"].Value);
                    dNumPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["NumPrice3"].Value);
                    dNumPrice4 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["NumPrice4"].Value);
                    dNumPrice5 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["NumPrice5"].Value);

                    if (dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["VolumeID"].Value != DBNull.Value)
                    {
                        lVolumeID = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["VolumeID"].Value);
                    }
                    else
                    {
                        lVolumeID = 0;
                    }
                }
                else
                {
                    dPrice1 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupPrice1"].Value);
                    dPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupPrice2"].Value);
                    dPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupPrice3"].Value);
                    dPrice4 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupPrice4"].Value);
                    dPrice5 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupPrice5"].Value);
                    dMinPrice = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupMinPrice"].Value);

                    dNumPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupNumPrice2"].Value);
                    dNumPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupNumPrice3"].Value);
                    dNumPrice4 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupNumPrice4"].Value);
                    dNumPrice5 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupNumPrice5"].Value);

                    if (dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductPriceVolumeID"].Value != DBNull.Value)
                    {
                        lVolumeID = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductPriceVolumeID"].Value);
                    }
                    else
                    {
                        lVolumeID = 0;
                    }
                }

                // Column40_PUNIT, Column41_SUNIT
                strProductUnit = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
                // The small unit with a factor of 1 is the fallback; it is kept when no default
                // larger unit is found or when that unit is refused below.
                strProductUnitP = strProductUnit;

                dNumSPerLUnit = 1;

                // Column48_DISCOUNTSTRING
                dDiscountP = 0;

                // Column47_AllowDecimal
                bAllowDecimal = false;
                // AllowDecimal drives both checks below and is stored on both new rows.
                bAllowDecimal = Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["AllowDecimal"].Value);

                lProductGroupID = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupID"].Value);
                lBrandID = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["BrandID"].Value);

                bCanCollectPoint = Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["CanCollectPoint"].Value);

                bProductVatStatus = Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["VatStatus"].Value);

                dPoint = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Point"].Value);

                // bAcceptProduct is declared outside the loop, so it must be reset here or one
                // rejection would carry over to every later product.
                bAcceptProduct = true;
                // Check Decimal
                if (bAcceptProduct)
                {
                    if (!bAllowDecimal)
                    {
                        // A product that does not allow decimals refuses a fractional quantity: 2
                        // passes, 2.5 is refused, and the warning is built from the product
                        // number, the name and the decimal-input text taken from FormLangDataSet.
                        if (!myClass.IsInteger(dNumber))
                        {
                            bAcceptProduct = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatchInput", out m_strFormLangObjectText3, out m_fFormLangFont);
                            strMsgWar = m_strFormLangObjectText + lProduct.ToString() + "\n" + m_strFormLangObjectText2 + strName + "\n\n" + m_strFormLangObjectText3;
                        }
                    }
                }

                if (bAcceptProduct)
                {
                    // Check Allowdecimal not match

                    if (bAllowDecimal)
                    {
                        // The product is refused when the order already holds a line with the same
                        // PN whose AllowDecimal is the opposite of the product's current flag, so
                        // one order never holds the same product under both settings.
                        foundRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("PN = " + lProduct.ToString() + " AND AllowDecimal = false");
                    }
                    else
                    {
                        foundRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("PN = " + lProduct.ToString() + " AND AllowDecimal = true");
                    }


                    if (foundRows.Length != 0)
                    {
                        bAcceptProduct = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatch", out m_strFormLangObjectText3, out m_fFormLangFont);
                        strMsgWar = m_strFormLangObjectText + lProduct.ToString() + "\n" + m_strFormLangObjectText2 + strName + "\n\n" + m_strFormLangObjectText3;
                    }
                }
                if (bAcceptProduct)
                {
                    // Get Main LUnit
                    comm.CommandText = "SELECT RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5,ProductUnit.MinPrice,ProductUnit.NumPrice2,ProductUnit.NumPrice3,ProductUnit.NumPrice4,ProductUnit.NumPrice5,ProductUnit.VolumeID,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID' FROM ProductUnit LEFT OUTER JOIN ProductPriceD ON ProductUnit.PN = ProductPriceD.PN  AND ProductUnit.LUnit = ProductPriceD.Unit  AND ProductPriceD.ID = " + iProductPriceID + "  AND ProductPriceD.Status IS NULL  WHERE ProductUnit.PN = " + lProduct.ToString() + " AND ProductUnit.UseDefault = 1 ";
                    dr = comm.ExecuteReader();
                    if (dr.Read())
                    {
                        // The larger unit is taken only when the product allows decimals or the
                        // unit's NumSPerLUnit is whole. For example, 12 per unit is always taken,
                        // but 1.5 per unit on a whole-only product is not, and the small unit,
                        // factor 1 and grid prices then stay.
                        if (bAllowDecimal || myClass.IsInteger(dr.GetDecimal(dr.GetOrdinal("NumSPerLUnit"))))
                        {
                            strProductUnit = dr.GetString(dr.GetOrdinal("LUnit")).TrimEnd();
                            strProductUnitP = strProductUnit;

                            // The factor is passed through the system's decimal-places format, so
                            // it carries the same number of places as stored prices.
                            dNumSPerLUnit = System.Convert.ToDecimal(dr.GetDecimal(dr.GetOrdinal("NumSPerLUnit")).ToString(myClass.GetDecimalPlacesFormatString()));

                            // Check GroupPrice
                            if (dr.IsDBNull(dr.GetOrdinal("GroupPrice1")))
                            {
                                // The same null test as for the grid row, now on the unit row: the
                                // unit's base prices apply without a group price, and its group
                                // prices apply when there is one.
                                dPrice1 = dr.GetDecimal(dr.GetOrdinal("Price1"));
                                dPrice2 = dr.GetDecimal(dr.GetOrdinal("Price2"));
                                dPrice3 = dr.GetDecimal(dr.GetOrdinal("Price3"));
                                dPrice4 = dr.GetDecimal(dr.GetOrdinal("Price4"));
                                dPrice5 = dr.GetDecimal(dr.GetOrdinal("Price5"));
                                dMinPrice = dr.GetDecimal(dr.GetOrdinal("MinPrice"));

                                dNumPrice2 = dr.GetDecimal(dr.GetOrdinal("NumPrice2"));
                                dNumPrice3 = dr.GetDecimal(dr.GetOrdinal("NumPrice3"));
                                dNumPrice4 = dr.GetDecimal(dr.GetOrdinal("NumPrice4"));
                                dNumPrice5 = dr.GetDecimal(dr.GetOrdinal("NumPrice5"));

                                if (!dr.IsDBNull(dr.GetOrdinal("VolumeID")))
                                {
                                    lVolumeID = dr.GetInt32(dr.GetOrdinal("VolumeID"));
                                }
                                else
                                {
                                    lVolumeID = 0;
                                }
                            }
                            else
                            {
                                dPrice1 = dr.GetDecimal(dr.GetOrdinal("GroupPrice1"));
                                dPrice2 = dr.GetDecimal(dr.GetOrdinal("GroupPrice2"));
                                dPrice3 = dr.GetDecimal(dr.GetOrdinal("GroupPrice3"));
                                dPrice4 = dr.GetDecimal(dr.GetOrdinal("GroupPrice4"));
                                dPrice5 = dr.GetDecimal(dr.GetOrdinal("GroupPrice5"));
                                dMinPrice = dr.GetDecimal(dr.GetOrdinal("GroupMinPrice"));

                                dNumPrice2 = dr.GetDecimal(dr.GetOrdinal("GroupNumPrice2"));
                                dNumPrice3 = dr.GetDecimal(dr.GetOrdinal("GroupNumPrice3"));
                                dNumPrice4 = dr.GetDecimal(dr.GetOrdinal("GroupNumPrice4"));
                                dNumPrice5 = dr.GetDecimal(dr.GetOrdinal("GroupNumPrice5"));

                                if (!dr.IsDBNull(dr.GetOrdinal("ProductPriceVolumeID")))
                                {
                                    lVolumeID = dr.GetInt32(dr.GetOrdinal("ProductPriceVolumeID"));
                                }
                                else
                                {
                                    lVolumeID = 0;
                                }
                            }
                        }
                    }
                    // Each reader is closed before the next ExecuteReader on the shared
                    // connection, which SqlClient requires unless multiple active result sets are
                    // enabled.
                    dr.Close();

                    // A volume ID from either the grid or the unit row points to a ProductVolume
                    // row whose quantity thresholds replace NumPrice2 to NumPrice5 while the
                    // prices stay. An ID of 0 keeps the thresholds already read.
                    if (lVolumeID > 0)
                    {
                        // Get Volume
                        comm.CommandText = "SELECT ProductVolume.NumPrice2,ProductVolume.NumPrice3,ProductVolume.NumPrice4,ProductVolume.NumPrice5 FROM ProductVolume " +
                        " WHERE ProductVolume.ID = " + lVolumeID.ToString();
                        dr = comm.ExecuteReader();
                        if (dr.Read())
                        {
                            dNumPrice2 = dr.GetDecimal(dr.GetOrdinal("NumPrice2"));
                            dNumPrice3 = dr.GetDecimal(dr.GetOrdinal("NumPrice3"));
                            dNumPrice4 = dr.GetDecimal(dr.GetOrdinal("NumPrice4"));
                            dNumPrice5 = dr.GetDecimal(dr.GetOrdinal("NumPrice5"));
                        }
                        dr.Close();
                    }

                    // Set Price Type ตาม Level ลูกค้าก่อน 
                    if (fPSalesOrder.cbPriceType.SelectedIndex == 0)
                    {
                        // Index 0 to 4 of the sales order's price-type box picks Price1 to Price5
                        // as the starting price of the line.
                        dPrice = dPrice1;
                    }
                    else if (fPSalesOrder.cbPriceType.SelectedIndex == 1)
                    {
                        dPrice = dPrice2;
                    }
                    else if (fPSalesOrder.cbPriceType.SelectedIndex == 2)
                    {
                        dPrice = dPrice3;
                    }
                    else if (fPSalesOrder.cbPriceType.SelectedIndex == 3)
                    {
                        dPrice = dPrice4;
                    }
                    else if (fPSalesOrder.cbPriceType.SelectedIndex == 4)
                    {
                        dPrice = dPrice5;
                    }

                    // Member Name
                    if (fPSalesOrder.m_lMemberLevel == 1)
                    {
                        // Member levels 1, 2 and 3 take the matching MDiscountP string from the
                        // grid row.
                        strTemp = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["MDiscountP1String"].Value).TrimEnd();
                    }
                    else if (fPSalesOrder.m_lMemberLevel == 2)
                    {
                        strTemp = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["MDiscountP2String"].Value).TrimEnd();
                    }
                    else if (fPSalesOrder.m_lMemberLevel == 3)
                    {
                        strTemp = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["MDiscountP3String"].Value).TrimEnd();
                    }
                    dMDiscount = myClass.GetRealDiscountPercentFromString(strTemp);
                    // dDiscountP is still 0 here, so any positive member discount is adopted
                    // together with its original string; a string that parses to 5 sets a 5%
                    // discount.
                    if (dMDiscount > dDiscountP)
                    {
                        dDiscountP = dMDiscount;
                        strDiscountPString = strTemp;
                    }

                    // Calculate Price
                    comm.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP " +
                    "FROM CustomerPrice WHERE CustomerPrice.PN = @PN AND CustomerPrice.CustomerNumber = @CustomerNumber AND CustomerPrice.LUnit = @LUnit AND CustomerPrice.Status IS NULL ";
                    // The command is shared with queries built by string concatenation, so
                    // parameters are cleared before this query and again after it, leaving later
                    // queries without stray parameters.
                    comm.Parameters.Clear();
                    comm.Parameters.AddWithValue("@PN", lProduct);
                    comm.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
                    comm.Parameters.AddWithValue("@LUnit", strProductUnit);

                    dr = comm.ExecuteReader();
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            // Only the first matching row is read; its price, discount string and
                            // percent override any member discount.
                            dCustomerPrice = dr.GetDecimal(0);
                            strDiscountPString = dr.GetString(1).TrimEnd();
                            dDiscountP = dr.GetDecimal(2);
                        }
                    }
                    dr.Close();
                    comm.Parameters.Clear();

                    if (dDiscountPLine > 0)
                    {
                        // A line discount above 0 overrides member and customer discounts; a value
                        // of 7.5 becomes the discount string formatted with the system's decimal
                        // places.
                        dDiscountP = dDiscountPLine;
                        strDiscountPString = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                    }

                    // GetVolumePrice receives the quantity together with all tiers and thresholds.
                    // Its price is used only when it reports a match and that price is below the
                    // tier price, so this step can only lower the price.
                    if (myClass.GetVolumePrice(dNumber,
                        dPrice1, dPrice2, dPrice3, dPrice4, dPrice5,
                        dNumPrice2, dNumPrice3, dNumPrice4, dNumPrice5, out dVolumePrice))
                    {
                        if (dVolumePrice < dPrice)
                        { dPrice = dVolumePrice; }
                    }

                    if (dCustomerPrice != -1)
                    {
                        // A customer price replaces the tier and volume price, even when it is
                        // higher.
                        dPrice = dCustomerPrice;
                    }

                    // The percent is re-derived from the final discount string, so the string, not
                    // the decimals set above, decides the discount applied.
                    dDiscountP = myClass.GetRealDiscountPercentFromString(strDiscountPString);

                    // Percent discount on the unit price: a price of 100 with 10% gives 100 × 90 /
                    // 100 = 90.
                    dPriceAD = dPrice * ((100 - dDiscountP) / 100);

                    // With iCalculateAccurateSumPriceLine at 0, the unit price is rounded before
                    // it is multiplied; otherwise only the sum is rounded. With a two-place
                    // format, 12.346 × 10 gives 123.50 in the first case and 123.46 in the second.
                    if (iCalculateAccurateSumPriceLine == 0)
                    {
                        dPriceAD = System.Convert.ToDecimal(dPriceAD.ToString(myClass.GetDecimalPlacesFormatString()));
                    }

                    dSumPrice = dPriceAD * dNumber;
                    dSumPrice = System.Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    // The stored unit price is always rounded, even when the sum was computed from
                    // the unrounded value.
                    dPriceAD = System.Convert.ToDecimal(dPriceAD.ToString(myClass.GetDecimalPlacesFormatString()));

                    // PriceBD is the price before discount; the cash discount stays 0 unless a
                    // last sell price applies.
                    dPriceBD = dPrice;
                    dDiscountCash = 0;

                    // The last sell price is used only when the setting is 1, the customer number
                    // is above 1 and no customer price was found.
                    if (iSellUseLastSellPrice == 1)
                    {
                        if (lCustomerNumber > 1)
                        {
                            if (dCustomerPrice == -1)
                            {
                                decimal dLastSellPrice = 0;
                                decimal dLastSellPriceDiscountCash = 0;
                                decimal dLastSellPriceDiscountP = 0;
                                string strLastSellPriceDiscountP = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());

                                decimal dLastSellPriceDiscount1P = 0;
                                decimal dLastSellPriceDiscount2P = 0;

                                // When GetLastSellDPrice reports a previous sale, its price, cash
                                // discount, percent and string replace the computed ones, and the
                                // price is rebuilt. For example, 100 with 5% and a cash discount
                                // of 2 gives 100 × 0.95 − 2 = 93. SellPrice still records the tier
                                // or volume price held in dPrice.
                                if (myClass.GetLastSellDPrice(lProduct, strProductUnit,
                                    lCustomerNumber,
                                    out dLastSellPrice,
                                    out dLastSellPriceDiscountCash,
                                    out strLastSellPriceDiscountP,
                                    out dLastSellPriceDiscountP,
                                    out dLastSellPriceDiscount1P,
                                    out dLastSellPriceDiscount2P))
                                {
                                    dPriceBD = System.Convert.ToDecimal(dLastSellPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                    dDiscountCash = System.Convert.ToDecimal(dLastSellPriceDiscountCash.ToString(myClass.GetDecimalPlacesFormatString()));
                                    dDiscountP = dLastSellPriceDiscountP;
                                    strDiscountPString = strLastSellPriceDiscountP;
                                    dPriceAD = dPriceBD * ((100 - dDiscountP) / 100) - dDiscountCash;

                                    if (iCalculateAccurateSumPriceLine == 0)
                                    {
                                        dPriceAD = System.Convert.ToDecimal(dPriceAD.ToString(myClass.GetDecimalPlacesFormatString()));
                                    }

                                    dSumPrice = dPriceAD * dNumber;
                                    dSumPrice = System.Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                    dPriceAD = System.Convert.ToDecimal(dPriceAD.ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                            }
                        }
                    }

                    // GetLastBuyPrice
                    myClass.GetLastBuyPrice(lProduct, out dLastBuyPrice, out dLastBuyPriceAV);

                    // Get Min Alert 
                    if (fPSalesOrder.iSellShowNumStock == 1)
                    {
                        // GetNumAlert returns -1 when no alert level applies, which turns the
                        // alert off with a minimum of 0.
                        dMinNumber = myClass.GetNumAlert(lProduct, myClass.BranchNumber);
                        if (dMinNumber == -1)
                        {
                            bActiveMin = false;
                            dMinNumber = 0;
                        }
                        else
                        {
                            bActiveMin = true;
                        }
                    }

                    // Stock
                    dNumStock = 0;
                    if (fPSalesOrder.iSellShowNumStock == 1)
                    {
                        // Stock is summed over all Stock rows for this branch and product; with no
                        // rows SUM gives null, so the value stays 0.
                        comm.CommandText = "SELECT SUM(Stock.Number) AS 'NumStock' FROM Stock WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString() + " AND Stock.PN = " + lProduct.ToString();
                        dr = comm.ExecuteReader();
                        if (dr.Read())
                        {
                            if (!dr.IsDBNull(0))
                            {
                                dNumStock = dr.GetDecimal(0);
                            }
                        }
                        dr.Close();
                    }

                    DataRow toInsertRow;
                    toInsertRow = null;
                    // The Item set here is also given to the row added to fPSalesOrder's product
                    // table below, which ties the two rows of one line together.
                    toInsertRow = SalesOrderDDataSet.Tables["SalesOrderD"].NewRow();
                    toInsertRow["Type"] = 0;
                    toInsertRow["Item"] = lItem;
                    toInsertRow["SItem"] = 0;
                    toInsertRow["LineText"] = null;
                    toInsertRow["PN"] = lProduct;
                    toInsertRow["ProductCode"] = strProductCode;
                    toInsertRow["Barcode"] = strBarcode;
                    toInsertRow["Name"] = strName;
                    toInsertRow["ProductColorName"] = strProductColorName;
                    toInsertRow["ProductSizeName"] = strProductSizeName;
                    toInsertRow["Number"] = dNumber;
                    toInsertRow["LUnit"] = strProductUnit;
                    toInsertRow["NumSPerLUnit"] = dNumSPerLUnit;
                    toInsertRow["PriceBD"] = dPriceBD;
                    toInsertRow["DiscountCash"] = dDiscountCash;
                    toInsertRow["DiscountPString"] = strDiscountPString;
                    toInsertRow["DiscountP"] = dDiscountP;
                    toInsertRow["Price"] = dPriceAD;
                    toInsertRow["SumPrice"] = dSumPrice;
                    toInsertRow["SellPrice"] = dPrice;
                    toInsertRow["NumStock"] = dNumStock;
                    toInsertRow["AllowDecimal"] = bAllowDecimal;
                    toInsertRow["ProductGroupID"] = lProductGroupID;
                    toInsertRow["BrandID"] = lBrandID;
                    toInsertRow["ActiveMin"] = bActiveMin;
                    toInsertRow["MinNumber"] = dMinNumber;
                    toInsertRow["CanCollectPoint"] = bCanCollectPoint;
                    toInsertRow["PointPerSUnit"] = dPoint;
                    toInsertRow["VatStatus"] = bProductVatStatus;

                    SalesOrderDDataSet.Tables["SalesOrderD"].Rows.Add(toInsertRow);




                    // Insert ProductDataSet
                    toInsertRow = fPSalesOrder.ProductDataSet.Tables["Product"].NewRow();
                    // The sales order's product table gets the same line plus the tier prices,
                    // MinPrice, thresholds, VolumeID, last buy prices and CustomerPrice (-1 when
                    // none applied), which the order line row does not carry; ProductGroupID and
                    // BrandID go only to the order line row.
                    toInsertRow["Type"] = 0;
                    toInsertRow["Item"] = lItem;
                    toInsertRow["PN"] = lProduct;
                    toInsertRow["ProductCode"] = strProductCode;
                    toInsertRow["Barcode"] = strBarcode;
                    toInsertRow["Name"] = strName;
                    toInsertRow["ProductColorName"] = strProductColorName;
                    toInsertRow["ProductSizeName"] = strProductSizeName;
                    toInsertRow["Number"] = dNumber;
                    toInsertRow["LUnit"] = strProductUnit;
                    toInsertRow["NumSPerLUnit"] = dNumSPerLUnit;
                    toInsertRow["PriceBD"] = dPriceBD;
                    toInsertRow["DiscountCash"] = dDiscountCash;
                    toInsertRow["DiscountPString"] = strDiscountPString;
                    toInsertRow["DiscountP"] = dDiscountP;
                    toInsertRow["Price"] = dPriceAD;
                    toInsertRow["SumPrice"] = dSumPrice;
                    toInsertRow["SellPrice"] = dPrice;
                    toInsertRow["NumStock"] = dNumStock;
                    toInsertRow["AllowDecimal"] = bAllowDecimal;
                    toInsertRow["LastBuyPriceBV"] = dLastBuyPrice;
                    toInsertRow["LastBuyPriceAV"] = dLastBuyPriceAV;
                    toInsertRow["ActiveMin"] = bActiveMin;
                    toInsertRow["MinNumber"] = dMinNumber;
                    toInsertRow["CanCollectPoint"] = bCanCollectPoint;
                    toInsertRow["PointPerSUnit"] = dPoint;

                    toInsertRow["Price1"] = dPrice1;
                    toInsertRow["Price2"] = dPrice2;
                    toInsertRow["Price3"] = dPrice3;
                    toInsertRow["Price4"] = dPrice4;
                    toInsertRow["Price5"] = dPrice5;

                    toInsertRow["MinPrice"] = dMinPrice;
                    toInsertRow["NumPrice2"] = dNumPrice2;
                    toInsertRow["NumPrice3"] = dNumPrice3;
                    toInsertRow["NumPrice4"] = dNumPrice4;
                    toInsertRow["NumPrice5"] = dNumPrice5;

                    toInsertRow["VolumeID"] = lVolumeID;

                    toInsertRow["CustomerPrice"] = dCustomerPrice;
                    toInsertRow["VatStatus"] = bProductVatStatus;

                    fPSalesOrder.ProductDataSet.Tables["Product"].Rows.Add(toInsertRow);

                    fPSalesOrder.dtGProduct.AutoSizeColumns();
                    // The sales order grid is moved to its last row, the line just added.
                    fPSalesOrder.dtGProduct.Row = fPSalesOrder.dtGProduct.RowCount - 1;

                    // Only lines without a customer price are passed to the sales order's
                    // CalculateVolumePrice, with the product and the unit chosen above.
                    if (dCustomerPrice == -1)
                    {
                        fPSalesOrder.CalculateVolumePrice(lProduct, strProductUnit, 0);
                    }

                    // The label shows the sales order grid's row count after each added line.
                    fPSalesOrder.lbNumberItems.Text = fPSalesOrder.dtGProduct.RowCount.ToString() + " รายการ";

                    // Totals are recalculated after every added product, not once after the loop.
                    fPSalesOrder.CalculateSumMoney();

                    // Item advances only for accepted products, so refused products leave no gaps
                    // in the numbering.
                    lItem++;
                }

                if (!bAcceptProduct)
                {
                    // One warning is shown for each refused product, with the message built at the
                    // check that refused it.
                    MessageBox.Show(strMsgWar, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Closed once every selected product has been handled, matching the single open above
            // the loop.
            sqlConn.Close();

            this.Cursor = Cursors.Default;
        }
    }
}
