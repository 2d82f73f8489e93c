/*
 * Copies the products selected in this form's product grid into the quotation open in fPQuotation,
 * as either main quotation lines or components of a set line. OKFromQuotationD turns each selected
 * product into a main line. It checks the quantity against the product's AllowDecimal flag and
 * against existing lines, then loads the default unit and its prices. It picks a sell price and
 * applies member, customer, volume and last-sale pricing before writing matching rows to
 * QuotationDDataSet and to fPQuotation's Product table. OKFromQuotationSet adds each selected
 * product under the quotation line currently selected in fPQuotation, with quantity 1 and zero
 * prices, writing to QuotationDDataSet and fPQuotation's ProductSet table. Both methods open one
 * SqlConnection for the whole loop and reuse one SqlCommand for it; a product that fails a check
 * is skipped with a warning box and the loop moves on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fProduct : System.Windows.Forms.Form
    {

        #region Function

        /// <summary>
        /// Adds one main quotation line for every selected grid row, all with the same quantity
        /// m_dNumInput. Each line is written twice, to QuotationDDataSet and to fPQuotation's
        /// Product table, under the same Item number, so the two tables stay row-for-row aligned.
        /// </summary>
        private void OKFromQuotationD()
        {
            int iGridIndex;
            // One connection serves every query in the loop; it is opened before the loop and
            // closed after it, and cmdProduct is reused for the unit, customer-price and any later
            // queries.
            SqlConnection cnnProduct = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmdProduct = cnnProduct.CreateCommand();
            SqlDataReader drProduct;
            decimal dRateFactor;
            long lItem = 1;
            string sLUnit;
            decimal dPriceBase = 0;
            System.Data.DataRow[] drFoundRows = null;
            decimal dSellPrice = 0;
            long lCustomerNumber = 0;
            decimal dDiscountP = 0;
            string sDiscountPString = "0.00";
            decimal dNetPriceBase = 0;
            long lPN;
            string sName = "";
            System.Data.DataRow newRow = null;
            bool bAllowDecimal = false;

            bool bInsert = true;
            string sErrorMessage = "";
            string sProductCode = "";
            string sBarcode = "";

            decimal dMemberDiscountP = 0;
            decimal dPrice1 = 0;
            decimal dPrice2 = 0;
            decimal dPrice3 = 0;
            decimal dPrice4 = 0;
            decimal dPrice5 = 0;
            decimal dMinPrice = 0;
            decimal dNumPrice2 = 0;
            decimal dNumPrice3 = 0;
            decimal dNumPrice4 = 0;
            decimal dNumPrice5 = 0;
            // -1 is the marker for "no customer-specific price found"; later steps test for
            // exactly -1, and the value is stored as-is in the Product row's CustomerPrice column.
            decimal dCustomerPrice = -1;

            decimal dVolumePrice = 0;

            int iIndex = 0;

            decimal dPrice = 0;

            string sProductColorName;
            string sProductSizeName;

            string sMemberDiscountPString = "0.00";

            decimal dNewNumber;
            decimal dDiscountCash = 0;

            // A customer number of 0 or less skips the customer price lookup, and the
            // last-sell-price step needs a number above 1.
            lCustomerNumber = fPQuotation.lCustomerNumber;

            // Every selected product gets this same quantity; it is read once, before the loop.
            dNewNumber = m_dNumInput;

            cnnProduct.Open();
            for (iGridIndex = 0; iGridIndex < dtGProduct.SelectedItems.Count; iGridIndex++)
            {
                // Per-product state is reset here so a customer price, discount or rejection from
                // the previous selected product cannot leak into this one.
                dCustomerPrice = -1;
                dDiscountP = 0;
                sDiscountPString = "0.00";
                sMemberDiscountPString = "0.00";
                bInsert = true;

                // The row is located through the selection's Position, and every later cell read
                // uses the same lookup, so all values come from the same product row.
                lPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["PN"].Value);
                sProductCode = "";
                // Nullness is tested on the bound DataTable row at the grid row's RowIndex, while
                // the value itself is read from the grid cell; a null code becomes an empty
                // string.
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).RowIndex].IsNull("ProductCode"))
                {
                    sProductCode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["ProductCode"].Value).TrimEnd();
                }
                sBarcode = "";
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).RowIndex].IsNull("Barcode"))
                {
                    sBarcode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Barcode"].Value).TrimEnd();
                }
                sName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Name"].Value).TrimEnd();
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).RowIndex].IsNull("ProductColorName"))
                {
                    sProductColorName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    sProductColorName = "";
                }
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).RowIndex].IsNull("ProductSizeName"))
                {
                    sProductSizeName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["ProductSizeName"].Value).TrimEnd();
                }
                else
                {
                    sProductSizeName = "";
                }
                
                #region Sell price
                // Only GroupPrice1 is tested, and it decides for all ten values at once: when it
                // is null the product's own Price/NumPrice set is used, otherwise the whole Group
                // set is used.
                if (dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["GroupPrice1"].Value == System.DBNull.Value)
                {
                    dPrice1 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Price1"].Value);
                    dPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Price2"].Value);
                    dPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Price3"].Value);
                    dPrice4 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Price4"].Value);
                    dPrice5 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Price5"].Value);
                    dMinPrice = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["MinPrice"].Value);
                    dNumPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["NumPrice2"].Value);
                    dNumPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["NumPrice3"].Value);
                    dNumPrice4 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["NumPrice4"].Value);
                    dNumPrice5 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["NumPrice5"].Value);
                }
                else
                {
                    dPrice1 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["GroupPrice1"].Value);
                    dPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["GroupPrice2"].Value);
                    dPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["GroupPrice3"].Value);
                    dPrice4 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["GroupPrice4"].Value);
                    dPrice5 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["GroupPrice5"].Value);
                    dMinPrice = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["GroupMinPrice"].Value);
                    dNumPrice2 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["GroupNumPrice2"].Value);
                    dNumPrice3 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["GroupNumPrice3"].Value);
                    dNumPrice4 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["GroupNumPrice4"].Value);
                    dNumPrice5 = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["GroupNumPrice5"].Value);

                }
                #endregion

                // The grid's SUnit is the fallback unit; it is replaced by the default ProductUnit
                // row's LUnit further down when that row is accepted.
                sLUnit = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["SUnit"].Value).TrimEnd();

                // A factor of 1 is kept when no default unit row is found or when that row is
                // rejected, so the line then counts in the grid's own unit.
                dRateFactor = 1;
                dDiscountP = 0;

                bAllowDecimal = Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["AllowDecimal"].Value);

                // bInsert was set true at the top of the iteration, so this first guard always
                // runs; the checks are kept as separate guarded blocks so the first failure's
                // message is the one shown.
                if (bInsert == true)
                {
                    if (bAllowDecimal == false)
                    {
                        // A product that does not allow decimals is rejected when
                        // myClass.IsInteger reports the quantity as not whole; for example, a
                        // quantity of 2.5 for such a product ends in the warning box instead of a
                        // line.
                        if (myClass.IsInteger(dNewNumber) == false)
                        {
                            bInsert = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatchInput", out m_strFormLangObjectText3, out m_fFormLangFont);
                            // The message is built as the localized ID label plus the PN, a
                            // newline, the name label plus the product name, a blank line and the
                            // localized reason.
                            sErrorMessage = m_strFormLangObjectText + lPN.ToString() + "\n" + m_strFormLangObjectText2 + sName + "\n\n" + m_strFormLangObjectText3;
                        }
                    }
                }

                if (bInsert == true)
                {
                    if (bAllowDecimal == true)
                    {
                        // A PN may sit in the quotation with only one AllowDecimal setting. The
                        // filter looks for existing lines of this PN whose flag is the opposite of
                        // the current product's; for example, PN 105 with AllowDecimal true is
                        // refused if a PN 105 line with AllowDecimal false already exists.
                        drFoundRows = QuotationDDataSet.Tables["QuotationD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = false");
                    }
                    else
                    {
                        drFoundRows = QuotationDDataSet.Tables["QuotationD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
                    }
                    if (drFoundRows.Length != 0)
                    {
                        bInsert = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatch", out m_strFormLangObjectText3, out m_fFormLangFont);
                        sErrorMessage = m_strFormLangObjectText + lPN.ToString() + "\n" + m_strFormLangObjectText2 + sName + "\n\n" + m_strFormLangObjectText3;
                    }
                }

                if (bInsert == true)
                {
                    // Loads the product's default unit (UseDefault = 1) and LEFT JOINs the
                    // price-list detail for price list iProductPriceID on the same PN and unit,
                    // skipping detail rows whose Status is set. When no group price matches, every
                    // Group column comes back NULL, which drives the branch below. PN and the
                    // price-list ID are concatenated into the text as numbers.
                    cmdProduct.CommandText = "SELECT RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5,ProductUnit.MinPrice,ProductUnit.NumPrice2,ProductUnit.NumPrice3,ProductUnit.NumPrice4,ProductUnit.NumPrice5,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5' FROM ProductUnit LEFT OUTER JOIN ProductPriceD ON ProductUnit.PN = ProductPriceD.PN "
                                                          + " AND ProductUnit.LUnit = ProductPriceD.Unit "
                                                          + " AND ProductPriceD.ID = " + iProductPriceID.ToString() + " "
                                                          + " AND ProductPriceD.Status IS NULL "
                                                          + " WHERE ProductUnit.PN = " + lPN.ToString() + " AND ProductUnit.UseDefault = 1 ";
                    drProduct = cmdProduct.ExecuteReader();
                    // Only the first returned row is used; with no row, the unit, factor and
                    // prices read from the grid earlier stay in force.
                    if (drProduct.Read())
                    {
                        iIndex = drProduct.GetOrdinal("NumSPerLUnit");
                        // The unit row is ignored for a product without decimals when its
                        // NumSPerLUnit is fractional, leaving the grid unit, grid prices and
                        // factor 1 unchanged.
                        if ((bAllowDecimal == false) && (myClass.IsInteger(drProduct.GetDecimal(iIndex))== false))
                        {
                        }
                        else
                        {
                            iIndex = drProduct.GetOrdinal("LUnit");
                            sLUnit = drProduct.GetString(iIndex).TrimEnd();
                            iIndex = drProduct.GetOrdinal("NumSPerLUnit");
                            dRateFactor = drProduct.GetDecimal(iIndex);
                            // The round trip through the format string rounds the factor to the
                            // configured decimal places; with a "0.00" format, 12.3456 becomes
                            // 12.35.
                            dRateFactor = Convert.ToDecimal(dRateFactor.ToString(myClass.GetDecimalPlacesFormatString()));      //to process calculate cell quantity * price line
                            iIndex = drProduct.GetOrdinal("GroupPrice1");
                            // The same rule as for the grid values applies: a null GroupPrice1
                            // selects the unit's own price set, otherwise the whole group set
                            // replaces it.
                            if (drProduct.IsDBNull(iIndex))
                            {
                                iIndex = drProduct.GetOrdinal("Price1"); dPrice1 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("Price2"); dPrice2 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("Price3"); dPrice3 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("Price4"); dPrice4 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("Price5"); dPrice5 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("MinPrice"); dMinPrice = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("NumPrice2"); dNumPrice2 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("NumPrice3"); dNumPrice3 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("NumPrice4"); dNumPrice4 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("NumPrice5"); dNumPrice5 = drProduct.GetDecimal(iIndex);
                            }
                            else
                            {
                                iIndex = drProduct.GetOrdinal("GroupPrice1"); dPrice1 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("GroupPrice2"); dPrice2 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("GroupPrice3"); dPrice3 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("GroupPrice4"); dPrice4 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("GroupPrice5"); dPrice5 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("GroupMinPrice"); dMinPrice = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("GroupNumPrice2"); dNumPrice2 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("GroupNumPrice3"); dNumPrice3 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("GroupNumPrice4"); dNumPrice4 = drProduct.GetDecimal(iIndex);
                                iIndex = drProduct.GetOrdinal("GroupNumPrice5"); dNumPrice5 = drProduct.GetDecimal(iIndex);
                            }

                        }
                    }
                    // The reader is closed before the command runs its next query; an open reader
                    // on the same connection would block the next ExecuteReader.
                    drProduct.Close();

                    #region Sell Price
                    // The quotation's price-type combo chooses the tier: index 0 to 4 map to
                    // Price1 to Price5 of the set loaded above.
                    if (fPQuotation.cbPriceType.SelectedIndex == 0)
                    {
                        dSellPrice = dPrice1;
                    }
                    else if (fPQuotation.cbPriceType.SelectedIndex == 1)
                    {
                        dSellPrice = dPrice2;
                    }
                    else if (fPQuotation.cbPriceType.SelectedIndex == 2)
                    {
                        dSellPrice = dPrice3;
                    }
                    else if (fPQuotation.cbPriceType.SelectedIndex == 3)
                    {
                        dSellPrice = dPrice4;
                    }
                    else if (fPQuotation.cbPriceType.SelectedIndex == 4)
                    {
                        dSellPrice = dPrice5;
                    }
                    #endregion

                    // Member levels 1 to 3 read the matching member discount string from the grid;
                    // any other level keeps the "0.00" reset at the top of the loop.
                    if (fPQuotation.m_lMemberLevel == 1)
                        sMemberDiscountPString = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["MDiscountP1String"].Value).TrimEnd();
                    else if (fPQuotation.m_lMemberLevel == 2)
                        sMemberDiscountPString = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["MDiscountP2String"].Value).TrimEnd();
                    else if (fPQuotation.m_lMemberLevel == 3)
                        sMemberDiscountPString = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["MDiscountP3String"].Value).TrimEnd();


                    // dDiscountP is still 0 here, so any positive member discount is adopted
                    // together with its display string.
                    dMemberDiscountP = myClass.GetRealDiscountPercentFromString(sMemberDiscountPString);
                    if (dMemberDiscountP > dDiscountP)
                    {
                        dDiscountP = dMemberDiscountP;
                        sDiscountPString = sMemberDiscountPString;
                    }

                    #region GetCustomerDiscountPAndCustomerPrice
                    // A customer-specific price is looked up for this PN, customer and the
                    // resolved unit sLUnit, ignoring rows with a Status. When found, it replaces
                    // both the discount string and the discount value, even when the member
                    // discount was higher.
                    if (lCustomerNumber > 0)
                    {
                        cmdProduct.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP FROM CustomerPrice WHERE CustomerPrice.PN = @PN AND CustomerPrice.CustomerNumber = @CustomerNumber AND CustomerPrice.LUnit = @LUnit AND CustomerPrice.Status IS NULL ";
                        cmdProduct.Parameters.Clear();
                        cmdProduct.Parameters.AddWithValue("@PN", lPN);
                        cmdProduct.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
                        cmdProduct.Parameters.AddWithValue("@LUnit", sLUnit);
                        drProduct = cmdProduct.ExecuteReader();
                        // Only the first matching row is read; with none, dCustomerPrice stays -1
                        // and the member discount stands.
                        if (drProduct.HasRows)
                        {
                            if (drProduct.Read())
                            {
                                dCustomerPrice = drProduct.GetDecimal(0);

                                sDiscountPString = drProduct.GetString(1).TrimEnd();
                                dDiscountP = drProduct.GetDecimal(2);
                            }
                        }
                        drProduct.Close();
                        // Parameters are cleared after use so the next query on this shared
                        // command starts without them; they are also cleared before being added,
                        // so re-adding the same names cannot clash.
                        cmdProduct.Parameters.Clear();
                    }
                    #endregion

                    // The next Item number is one more than the highest existing Item, taken from
                    // the first row of a descending sort over all lines. For example, Items 1, 2
                    // and 5 give 6, and an empty table gives 1.
                    drFoundRows = QuotationDDataSet.Tables["QuotationD"].Select("", "Item DESC");
                    lItem = 1;
                    if (drFoundRows.Length != 0)
                    {
                        lItem = 1 + Convert.ToInt32(drFoundRows[0]["Item"]);
                    }

                    #region CalculateVolumePrice
                    // When the quantity qualifies for a tier price, that price is used only if it
                    // is lower than the price-type choice. For example, a sell price of 100 and a
                    // tier price of 90 give 90, while a tier price of 110 leaves 100.
                    if (myClass.GetVolumePrice(dNewNumber, dPrice1, dPrice2, dPrice3, dPrice4, dPrice5, dNumPrice2, dNumPrice3, dNumPrice4, dNumPrice5, out dVolumePrice) == true)
                    {
                        if (dVolumePrice < dSellPrice)
                        {
                            dSellPrice = dVolumePrice;
                        }
                    }
                    #endregion

                    // A customer price beats everything before it, including a cheaper volume
                    // price.
                    if (dCustomerPrice != -1)
                    {
                        dSellPrice = dCustomerPrice;
                    }

                    // The percentage is re-derived from the discount string, so the string is what
                    // counts here, not the numeric DiscountP read from CustomerPrice. The net unit
                    // price is the sell price times (100 − percent) / 100; for example, 200 with
                    // 10 gives 180.
                    dDiscountP = myClass.GetRealDiscountPercentFromString(sDiscountPString);
                    dNetPriceBase = dSellPrice * ((100 - dDiscountP) / 100);

                    // When iCalculateAccurateSumPriceLine is 0, the net unit price is rounded
                    // before it is multiplied; otherwise the unrounded price is multiplied and
                    // only the total is rounded. With a "0.00" format, a sell price of 10, a
                    // discount of 33.33 and a quantity of 3 give 6.67 × 3 = 20.01 in the first
                    // case and 6.667 × 3 = 20.001, rounded to 20.00, in the second.
                    if (iCalculateAccurateSumPriceLine == 0)
                        dNetPriceBase = Convert.ToDecimal(dNetPriceBase.ToString(myClass.GetDecimalPlacesFormatString()));

                    dPrice = dNetPriceBase * dNewNumber;
                    dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    
                    // The stored unit price is always rounded, whichever way the line total was
                    // computed.
                    dNetPriceBase = Convert.ToDecimal(dNetPriceBase.ToString(myClass.GetDecimalPlacesFormatString()));

                    #region GetLastSellPrice

                    // PriceBD holds the price before discount, and the cash discount is zero
                    // unless the last-sell-price step below replaces both.
                    dPriceBase = dSellPrice;
                    dDiscountCash = 0;

                    // The last-sell-price step needs the iQuotationUseLastSellPrice setting at 1
                    // and a customer number above 1.
                    if (iQuotationUseLastSellPrice == 1 && lCustomerNumber > 1)
                    {
                        decimal dLastPriceBase = 0;
                        decimal dLastDiscountCash = 0;
                        decimal dLastDiscountP = 0;
                        string sLastDiscountPString = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                        decimal dLastDiscountPPromotion = 0;
                        decimal dLastDiscountPPromotionString = 0;
                        // When a previous sale is found, its base price, cash discount and
                        // discount replace the current ones, and the net price becomes base × (100
                        // − percent) / 100 − cash. For example, 50 with 10 and a cash discount of
                        // 2 gives 43. dSellPrice is not touched, so SellPrice keeps the list,
                        // volume or customer price while PriceBD shows the last sale's price.
                        if (myClass.GetLastSellDPrice(lPN, sLUnit, lCustomerNumber, out dLastPriceBase, out dLastDiscountCash, out sLastDiscountPString, out dLastDiscountP, out dLastDiscountPPromotion, out dLastDiscountPPromotionString) == true)
                        {
                            dPriceBase = Convert.ToDecimal(dLastPriceBase.ToString(myClass.GetDecimalPlacesFormatString()));
                            dDiscountCash = Convert.ToDecimal(dLastDiscountCash.ToString(myClass.GetDecimalPlacesFormatString()));
                            // Here the numeric percentage from the previous sale is used directly,
                            // not re-derived from its string as at the earlier discount step.
                            dDiscountP = dLastDiscountP;
                            sDiscountPString = sLastDiscountPString;

                            dNetPriceBase = dPriceBase * ((100 - dDiscountP) / 100) - dDiscountCash;
                            // The same rounding switch as before decides whether the unit price is
                            // rounded before the multiplication.
                            if (iCalculateAccurateSumPriceLine == 0)
                                dNetPriceBase = Convert.ToDecimal(dNetPriceBase.ToString(myClass.GetDecimalPlacesFormatString()));

                            dPrice = dNetPriceBase * dNewNumber;
                            dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                            dNetPriceBase = Convert.ToDecimal(dNetPriceBase.ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                    }
                    #endregion

                    // Type 0 with SItem 0 marks a main line; set components added by
                    // OKFromQuotationSet use Type 1 and SItem 1 and up under the same Item.
                    newRow = QuotationDDataSet.Tables["QuotationD"].NewRow();
                    newRow["Type"] = 0;
                    newRow["Item"] = lItem;
                    newRow["SItem"] = 0;
                    newRow["LineText"] = null;
                    newRow["PN"] = lPN;
                    newRow["ProductCode"] = sProductCode;
                    newRow["Barcode"] = sBarcode;
                    newRow["Name"] = sName;
                    newRow["ProductColorName"] = sProductColorName;
                    newRow["ProductSizeName"] = sProductSizeName;
                    newRow["Number"] = dNewNumber;
                    newRow["LUnit"] = sLUnit;
                    newRow["NumSPerLUnit"] = dRateFactor;
                    newRow["PriceBD"] = dPriceBase;
                    newRow["DiscountCash"] = dDiscountCash;
                    newRow["DiscountPString"] = sDiscountPString;
                    newRow["DiscountP"] = dDiscountP;
                    newRow["Price"] = dNetPriceBase;
                    newRow["SumPrice"] = dPrice;
                    newRow["SellPrice"] = dSellPrice;
                    newRow["AllowDecimal"] = bAllowDecimal;
                    QuotationDDataSet.Tables["QuotationD"].Rows.Add(newRow);

                    // The mirror row in the quotation form's Product table carries the same line
                    // values plus the full tier price set, MinPrice and CustomerPrice, which is -1
                    // when no customer price was found.
                    newRow = fPQuotation.ProductDataSet.Tables["Product"].NewRow();
                    newRow["Type"] = 0;
                    newRow["Item"] = lItem;
                    newRow["PN"] = lPN;
                    newRow["ProductCode"] = sProductCode;
                    newRow["Barcode"] = sBarcode;
                    newRow["Name"] = sName;
                    newRow["ProductColorName"] = sProductColorName;
                    newRow["ProductSizeName"] = sProductSizeName;
                    newRow["Number"] = dNewNumber;
                    newRow["LUnit"] = sLUnit;
                    newRow["NumSPerLUnit"] = dRateFactor;
                    newRow["PriceBD"] = dPriceBase;
                    newRow["DiscountCash"] = dDiscountCash;
                    newRow["DiscountPString"] = sDiscountPString;
                    newRow["DiscountP"] = dDiscountP;
                    newRow["Price"] = dNetPriceBase;
                    newRow["SumPrice"] = dPrice;
                    newRow["SellPrice"] = dSellPrice;
                    newRow["AllowDecimal"] = bAllowDecimal;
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
                    // Moves the quotation grid's current row to the row just added.
                    fPQuotation.dtGProduct.Row = fPQuotation.dtGProduct.RowCount - 1;

                    // Only lines without a customer price are passed to
                    // fPQuotation.CalculateVolumePrice with their PN and unit; customer-priced
                    // lines keep their fixed price.
                    if (dCustomerPrice == -1)
                    {
                        fPQuotation.CalculateVolumePrice(lPN, sLUnit, 0);
                    }

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    // The counter label shows the quotation grid's row count followed by the
                    // localized "tList" text.
                    fPQuotation.lbNumberItems.Text = fPQuotation.dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;

                }
                else
                {
                    // A rejected product only raises this warning; the loop continues with the
                    // next selected row.
                    MessageBox.Show(sErrorMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            cnnProduct.Close();

        }


        /// <summary>
        /// Adds each selected product as a component of the quotation line currently selected in
        /// fPQuotation.dtGProduct. The new row has Type 1, the parent's Item and the next free
        /// SItem, a quantity of 1 and zero prices, and it is mirrored into fPQuotation's ProductSet
        /// table.
        /// </summary>
        private void OKFromQuotationSet()
        {
            int iGridIndex;
            SqlConnection cnnProduct = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmdProduct = cnnProduct.CreateCommand();
            SqlDataReader drProduct;
            decimal dRateFactor;
            // lItem is filled from the selected quotation row before each insert, so its initial
            // value is never written.
            long lItem = 0;
            long lSItem = 1;
            string sLUnit;
            decimal dSellPrice = 0;
            System.Data.DataRow[] drFoundRows = null;
            long lPN;
            string sName = "";
            System.Data.DataRow newRow = null;
            bool bAllowDecimal = false;

            bool bInsert = true;
            string sErrorMessage = "";
            string sProductCode = "";
            string sBarcode = "";

            decimal dInputQuantity;

            string sProductColorName;
            string sProductSizeName;

            cnnProduct.Open();
            for (iGridIndex = 0; iGridIndex < dtGProduct.SelectedItems.Count; iGridIndex++)
            {
                lPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["PN"].Value);
                sProductCode = "";
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).RowIndex].IsNull("ProductCode"))
                {
                    sProductCode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["ProductCode"].Value).TrimEnd();
                }
                sBarcode = "";
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).RowIndex].IsNull("Barcode"))
                {
                    sBarcode = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Barcode"].Value).TrimEnd();
                }
                sName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Name"].Value).TrimEnd();
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).RowIndex].IsNull("ProductColorName"))
                {
                    sProductColorName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    sProductColorName = "";
                }
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).RowIndex].IsNull("ProductSizeName"))
                {
                    sProductSizeName = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["ProductSizeName"].Value).TrimEnd();
                }
                else
                {
                    sProductSizeName = "";
                }

                sLUnit = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["SUnit"].Value).TrimEnd();

                // Factor 1 stays unless a default ProductUnit row with an acceptable factor is
                // found below.
                dRateFactor = 1;

                bAllowDecimal = Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["AllowDecimal"].Value);

                bInsert = true;

                // The same rule as for main lines applies: a PN cannot appear with both
                // AllowDecimal settings in QuotationDDataSet.
                if (bAllowDecimal == true)
                {
                    drFoundRows = QuotationDDataSet.Tables["QuotationD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = false");
                }
                else
                {
                    drFoundRows = QuotationDDataSet.Tables["QuotationD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
                }
                if (drFoundRows.Length != 0)
                {
                    bInsert = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatch", out m_strFormLangObjectText3, out m_fFormLangFont);
                    sErrorMessage = m_strFormLangObjectText + lPN.ToString() + "\n" + m_strFormLangObjectText2 + sName + "\n\n" + m_strFormLangObjectText3;
                }

                if (bInsert == true)
                {
                    // The quantity checked is the parent line's Number in the quotation grid, not
                    // m_dNumInput. A fractional parent quantity, for example 1.5, rejects any
                    // component that does not allow decimals.
                    dInputQuantity = Convert.ToDecimal(fPQuotation.dtGProduct.GetRow(fPQuotation.dtGProduct.Row).Cells["Number"].Value);

                    if (myClass.IsInteger(dInputQuantity) == false)
                    {
                        if (bAllowDecimal == false)
                        {
                            bInsert = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatchSet", out m_strFormLangObjectText3, out m_fFormLangFont);
                            sErrorMessage = m_strFormLangObjectText + lPN.ToString() + "\n" + m_strFormLangObjectText2 + sName + "\n\n" + m_strFormLangObjectText3;
                        }
                    }
                }

                if (bInsert == true)
                {
                    // The grid's Price1 is the fallback sell price; the default unit's Price1
                    // replaces it below when that unit row is accepted.
                    dSellPrice = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[iGridIndex].Position).Cells["Price1"].Value);

                    // Unlike main lines, no price-list join and no price-type choice are used:
                    // only the default unit's Price1 serves as the reference sell price.
                    cmdProduct.CommandText = "SELECT LUnit,NumSPerLUnit,Price1,Price2,Price3 FROM ProductUnit WHERE PN=" + lPN.ToString() + " AND UseDefault=1";
                    drProduct = cmdProduct.ExecuteReader();
                    // Every returned row is processed, so with several default rows the last
                    // accepted one sets the unit and price.
                    while (drProduct.Read())
                    {
                        // Columns are read by position in the SELECT list: 0 is LUnit, 1 is
                        // NumSPerLUnit and 2 is Price1.
                        dRateFactor = drProduct.GetDecimal(1);

                        // A fractional factor for a product without decimals is reset to 1, and
                        // the unit and price from the grid or an earlier row are kept.
                        if ((bAllowDecimal == false) && (myClass.IsInteger(dRateFactor) == false))
                        {
                            dRateFactor = 1;
                        }
                        else
                        {
                            sLUnit = drProduct.GetString(0).TrimEnd();
                            dSellPrice = drProduct.GetDecimal(2);
                        }
                    }
                    drProduct.Close();

                    // Every component attaches to whichever quotation line is currently selected
                    // in fPQuotation's grid.
                    lItem = Convert.ToInt32(fPQuotation.dtGProduct.GetRow(fPQuotation.dtGProduct.Row).Cells["Item"].Value);
                    // The next SItem is one more than the highest SItem among rows sharing this
                    // Item. The main line has SItem 0, so the first component gets 1; components 1
                    // and 2 under Item 3 make the next one 3.
                    drFoundRows = QuotationDDataSet.Tables["QuotationD"].Select("Item=" + lItem.ToString(), "SItem DESC");
                    lSItem = 1;
                    if (drFoundRows.Length != 0)
                    {
                        lSItem = 1 + Convert.ToInt32(drFoundRows[0]["SItem"]);
                    }

                    newRow = QuotationDDataSet.Tables["QuotationD"].NewRow();
                    newRow["Type"] = 1;
                    newRow["Item"] = lItem;
                    newRow["SItem"] = lSItem;
                    newRow["LineText"] = null;
                    newRow["PN"] = lPN;
                    newRow["ProductCode"] = sProductCode;
                    newRow["Barcode"] = sBarcode;
                    newRow["Name"] = sName;
                    newRow["ProductColorName"] = sProductColorName;
                    newRow["ProductSizeName"] = sProductSizeName;
                    // Components always start with quantity 1 and zero price, discount and cash
                    // discount; SellPrice is kept only as the unit's reference price.
                    newRow["Number"] = 1;
                    newRow["LUnit"] = sLUnit;
                    newRow["NumSPerLUnit"] = dRateFactor;
                    newRow["PriceBD"] = 0;
                    newRow["DiscountCash"] = 0;
                    // The zero discount string is formatted with the configured decimal places, so
                    // it matches strings written for main lines, for example "0.00".
                    newRow["DiscountPString"] = Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                    newRow["DiscountP"] = 0;
                    newRow["Price"] = 0;
                    newRow["SellPrice"] = dSellPrice;
                    newRow["AllowDecimal"] = bAllowDecimal;
                    QuotationDDataSet.Tables["QuotationD"].Rows.Add(newRow);

                    // The mirror row goes to the quotation form's ProductSet table, which backs
                    // dtGProductSet; it carries SItem but no Item column.
                    newRow = fPQuotation.ProductSetDataSet.Tables["ProductSet"].NewRow();
                    newRow["SItem"] = lSItem;
                    newRow["PN"] = lPN;
                    newRow["ProductCode"] = sProductCode;
                    newRow["Barcode"] = sBarcode;
                    newRow["Name"] = sName;
                    newRow["ProductColorName"] = sProductColorName;
                    newRow["ProductSizeName"] = sProductSizeName;
                    newRow["Number"] = 1;
                    newRow["LUnit"] = sLUnit;
                    newRow["NumSPerLUnit"] = dRateFactor;
                    newRow["SellPrice"] = dSellPrice;
                    newRow["AllowDecimal"] = bAllowDecimal;
                    fPQuotation.ProductSetDataSet.Tables["ProductSet"].Rows.Add(newRow);

                    fPQuotation.dtGProductSet.AutoSizeColumns();
                    // Selects the component just added in the set grid.
                    fPQuotation.dtGProductSet.Row = fPQuotation.dtGProductSet.RowCount - 1;

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    // The set counter label shows the set grid's row count followed by the
                    // localized "tList" text.
                    fPQuotation.lbNumberItems2.Text = fPQuotation.dtGProductSet.RowCount.ToString() + " " + m_strFormLangObjectText;
                }
                else
                {
                    // A rejected component only raises this warning; the remaining selected rows
                    // are still processed.
                    MessageBox.Show(sErrorMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            cnnProduct.Close();
        }
        #endregion
    }
}
