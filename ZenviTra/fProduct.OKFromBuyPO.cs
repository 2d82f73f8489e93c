/*
 * Copies the products selected in this form's grid into a purchase document held by another form.
 * Each of the three OK routines walks the selected rows in order, reads the product fields from
 * the grid, and refuses a product when the target detail table already holds the same PN with the
 * opposite AllowDecimal flag. For each accepted product it looks up the default unit in
 * ProductUnit and appends a new detail row. OKFromBuyProduct adds top-level BuyD lines and mirrors
 * them into fPBuy's Product table. OKFromBuyProductSet adds sub-lines under the line currently
 * selected in fPBuy's grid, and OKFromPOProduct adds POD lines with a quantity of 1. Each routine
 * opens one SqlConnection before its loop and closes it after, reusing one SqlCommand, so every
 * reader is closed before the next query is run.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Excel;
using System.Text;

namespace ZenviTra
{
    /// <summary>
    /// Inherite from Form
    /// </summary>
    public partial class fProduct : System.Windows.Forms.Form
    {
        #region OK Button
        /// <summary>
        /// OKFromBuyProduct
        /// </summary>
        private void OKFromBuyProduct()
        {
            int i;
            // A single connection and command serve every ProductUnit and last-price query in the
            // loop, so each SqlDataReader is closed before scm runs its next query.
            SqlConnection sc = new SqlConnection(myClass.ConnectionString);
            SqlCommand scm = sc.CreateCommand();
            SqlDataReader dr;

            decimal dNumSPerLUnit;
            decimal dNumber;
            // The Item number for the new BuyD line, recomputed for each accepted product as the
            // highest existing Item plus one.
            long lItem1 = 1;
            string strLUnit;
            // Holds the warning text for a rejected product; it is only shown when bAdded ends up
            // false.
            string strMessage = "";

            System.Data.DataRow[] foundRows=null;

            decimal dPriceBD;
            long lPN;
            string strName;
            System.Data.DataRow myRow;
            bool bAllowDecimal;
            bool bAdded;
            string strCode;
            string strBarcode;
            decimal dPriceBDOld;
            decimal dDiscountCashOld;
            decimal dDiscountPOld;
            string strDiscountPString;
            decimal dPriceSDOld;
            decimal dSumPrice;
            int iOrd;
            decimal dGrossWeight;

            string strProductColorName;
            string strProductSizeName;
            // The same quantity is used for every selected product in this pass. For example,
            // three selected products with an input of 2 each get Number 2.
            dNumber = m_dNumInput;
            sc.Open();
            // Each selected product is handled on its own; a rejected product shows its warning
            // and the loop goes on with the next selection.
            for (i = 0; i < this.dtGProduct.SelectedItems.Count; i = i + 1)
            {
                lPN = System.Convert.ToInt32(dtGProduct.GetRow(
                   dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);

                strCode = "";
                // The null test is made on the Product table row at the grid row's RowIndex, while
                // the value comes from the grid cell. A null code leaves an empty string, so the
                // new rows never receive DBNull here.
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductCode"))
                {
                    strCode = System.Convert.ToString(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
                }

                strBarcode = "";
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("Barcode"))
                {
                    strBarcode = System.Convert.ToString(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
                }


                strName = System.Convert.ToString(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();

                // A missing color or size name is stored as an empty string in both target tables.
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(
                  dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName"))
                {
                    strProductColorName = System.Convert.ToString(dtGProduct.GetRow(
                        dtGProduct.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }

                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(
                 dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName"))
                {
                    strProductSizeName = System.Convert.ToString(dtGProduct.GetRow(
                        dtGProduct.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd();
                }
                else
                {
                    strProductSizeName = "";
                }

                // The unit starts as the product's SUnit with a ratio of 1. These values stand
                // unless a default ProductUnit row replaces them below.
                strLUnit = System.Convert.ToString(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
                dNumSPerLUnit = 1.0M;

                // Price1 from the grid becomes SellPrice on the new line. The ProductUnit row's
                // Price1 may replace it when that row's unit is taken.
                dPriceBD = System.Convert.ToDecimal(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["Price1"].Value);
                bAllowDecimal = System.Convert.ToBoolean(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["AllowDecimal"].Value);
                dGrossWeight = System.Convert.ToDecimal(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["GrossWeight"].Value);

                // These values are reset for every product, so a product with no earlier buy, or a
                // pass with m_bUseLastBuyPrice off, gets zero prices and discounts.
                dPriceBDOld = 0;
                dDiscountCashOld = 0;
                dDiscountPOld = 0;
                // The discount string starts as zero formatted with the configured decimal-places
                // format.
                strDiscountPString = dDiscountCashOld.ToString(myClass.GetDecimalPlacesFormatString());
                dPriceSDOld = 0;
                dSumPrice = 0;

                bAdded = true;


                // Finds an existing BuyD line for the same PN whose AllowDecimal flag differs from
                // the product's current flag. For example, PN 15 now allowing decimals is refused
                // if BuyD already holds PN 15 with AllowDecimal false. A line with the same PN and
                // the same flag does not block a new line, so the product is added again as a
                // separate Item.
                if (bAllowDecimal)
                {
                    foundRows = BuyDDataSet.Tables["BuyD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = false");
                }
                else
                {
                    foundRows = BuyDDataSet.Tables["BuyD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
                }

                if (foundRows.Length != 0)
                {
                    bAdded = false;


                    // Builds a three-part localized message: product ID, product name, then the
                    // decimal-mismatch text after a blank line.
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                         myClass.m_strLangObjectTypeMessage, "OKErrorProductID",
                          out m_strFormLangObjectText, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                         myClass.m_strLangObjectTypeMessage, "OKErrorProductName",
                         out m_strFormLangObjectText2, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                         myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatch",
                        out m_strFormLangObjectText3, out m_fFormLangFont);

                    strMessage = m_strFormLangObjectText + lPN.ToString() + "\n"
                     + m_strFormLangObjectText2 + strName + "\n"
                     + "\n" + m_strFormLangObjectText3;
                }

                if (bAdded)
                {
                    // Reads the default unit rows for the product. If several rows match, the loop
                    // leaves the values from the last row read; if none match, SUnit with ratio 1
                    // is kept.
                    scm.CommandText = "SELECT LUnit,NumSPerLUnit,Price1 FROM ProductUnit WHERE PN=" + lPN.ToString()
                        + " AND UseDefault=1";
                    dr = scm.ExecuteReader();

                    while (dr.Read())
                    {
                        dNumSPerLUnit = dr.GetDecimal(1);

                        // For a product that does not allow decimals, a fractional ratio such as
                        // 0.5 is rejected. The ratio goes back to 1 and the unit and price keep
                        // their earlier values. Otherwise the unit name and price are taken from
                        // this row along with its ratio.
                        if ((!bAllowDecimal) && (!myClass.IsInteger(dNumSPerLUnit)))
                        {
                            dNumSPerLUnit = 1.0M;
                        }
                        else
                        {
                            strLUnit = dr.GetString(0).TrimEnd();
                            dPriceBD = dr.GetDecimal(2);
                        }

                    }
                    dr.Close();

                    // When the buy form asks for last prices, the most recent earlier purchase of
                    // this product in the same unit supplies PriceBD and the discounts.
                    if (fPBuy.m_bUseLastBuyPrice)
                    {
                        long lSupplierNumber = 0;
                        lSupplierNumber = fPBuy.lSupplierNumber;
                        // Picks the newest (Buy.CTime DESC) BuyD line of Type 0 for this branch,
                        // PN and unit whose joined Buy has a null Status. The unit is passed as
                        // the @LUnit parameter.
                        scm.CommandText = "SELECT TOP 1 BuyD.PriceBD,BuyD.DiscountCash,"
                        + "RTRIM(BuyD.DiscountPString) AS 'DiscountPString'"
                        + " FROM BuyD LEFT OUTER JOIN Buy ON BuyD.BuyNumber = Buy.BuyNumber AND BuyD.BranchNumber = Buy.BranchNumber"
                        + " WHERE Buy.Status IS NULL "
                        + " AND BuyD.BranchNumber = " + myClass.BranchNumber.ToString()
                        + " AND BuyD.PN = " + lPN.ToString()
                        + " AND BuyD.LUnit = @LUnit"
                        + " AND BuyD.Type = 0";
                        // A supplier number of 0 leaves the query across all suppliers; any other
                        // value limits it to that supplier's buys.
                        if (fPBuy.lSupplierNumber != 0)
                        {
                            scm.CommandText += " AND Buy.SupplierNumber = " + lSupplierNumber.ToString();
                        }
                        scm.CommandText += " ORDER BY Buy.CTime DESC ";
                        // scm is reused for every product, and a second @LUnit parameter would
                        // duplicate the name. The list is therefore cleared before adding the
                        // parameter and again after the read.
                        scm.Parameters.Clear();
                        scm.Parameters.AddWithValue("@LUnit", strLUnit);

                        dr = scm.ExecuteReader();

                        // Only the first, newest row is read; with no row the zero defaults set
                        // above remain.
                        if (dr.Read())
                        {
                            iOrd = dr.GetOrdinal("PriceBD");
                            dPriceBDOld = dr.GetDecimal(iOrd);
                            iOrd = dr.GetOrdinal("DiscountCash");
                            dDiscountCashOld = dr.GetDecimal(iOrd);
                            iOrd = dr.GetOrdinal("DiscountPString");
                            strDiscountPString = dr.GetString(iOrd).TrimEnd();
                            // The numeric percent is derived from the stored discount string by
                            // myClass, which keeps the string and the number in step.
                            dDiscountPOld = myClass.GetRealDiscountPercentFromString(strDiscountPString);
                        }
                        dr.Close();
                        scm.Parameters.Clear();

                        // Net unit price is the gross price less the percent discount, then less
                        // the cash discount. For example, PriceBD 200, 10% and cash 5 gives 200 ×
                        // 0.9 − 5 = 175. When iCalculateAccurateSumPriceLine is 0, the result is
                        // rounded right away.
                        dPriceSDOld = dPriceBDOld * ((100M - dDiscountPOld) / 100M) - dDiscountCashOld;
                        if (iCalculateAccurateSumPriceLine == 0)
                        {
                            // Rounds by formatting with the decimal-places format and parsing
                            // back. Both steps use the current culture.
                            dPriceSDOld = System.Convert.ToDecimal(dPriceSDOld.ToString(
                                myClass.GetDecimalPlacesFormatString()));
                        }
                    }

                    // The next Item is the highest Item in BuyD plus one. Items 1, 2 and 5 give 6,
                    // and an empty table gives 1.
                    foundRows = BuyDDataSet.Tables["BuyD"].Select("", "Item DESC");

                    lItem1 = 1;
                    if (foundRows.Length != 0)
                    {
                        lItem1 = 1 + System.Convert.ToInt32(foundRows[0]["Item"]);
                    }

                    // The line total uses the net price before Price itself is rounded on the next
                    // line. With two decimals, a price of 10.554 and quantity 3 give a SumPrice of
                    // 31.66, while Price is stored as 10.55.
                    dSumPrice = dPriceSDOld * dNumber;
                    dSumPrice = System.Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    dPriceSDOld = System.Convert.ToDecimal(dPriceSDOld.ToString(myClass.GetDecimalPlacesFormatString()));

                    // Type 0 with SItem 0 marks a top-level line. Set lines added by
                    // OKFromBuyProductSet reuse the parent's Item with a nonzero SItem.
                    myRow = BuyDDataSet.Tables["BuyD"].NewRow();
                    myRow["Type"] = 0;
                    myRow["Item"] = lItem1;
                    myRow["SItem"] = 0;
                    myRow["LineText"] = null;
                    myRow["PN"] = lPN;
                    myRow["ProductCode"] = strCode;
                    myRow["Barcode"] = strBarcode;
                    myRow["Name"] = strName;
                    myRow["ProductColorName"] = strProductColorName;
                    myRow["ProductSizeName"] = strProductSizeName;
                    myRow["Number"] = dNumber;
                    myRow["LUnit"] = strLUnit;
                    myRow["NumSPerLUnit"] = dNumSPerLUnit;
                    myRow["PriceBD"] = dPriceBDOld;
                    myRow["DiscountCash"] = dDiscountCashOld;
                    myRow["DiscountPString"] = strDiscountPString;
                    myRow["DiscountP"] = dDiscountPOld;
                    myRow["Price"] = dPriceSDOld;
                    myRow["SumPrice"] = dSumPrice;
                    myRow["SellPrice"] = dPriceBD;
                    myRow["AllowDecimal"] = bAllowDecimal;
                    myRow["GrossWeight"] = dGrossWeight;

                    BuyDDataSet.Tables["BuyD"].Rows.Add(myRow);

                    // The same line is written to fPBuy's Product table under the same Item
                    // number, so the two tables can be matched by Item. GrossWeight is not copied
                    // to this table.
                    myRow = fPBuy.ProductDataSet.Tables["Product"].NewRow();
                    myRow["Type"] = 0;
                    myRow["Item"] = lItem1;
                    myRow["PN"] = lPN;
                    myRow["ProductCode"] = strCode;
                    myRow["Barcode"] = strBarcode;
                    myRow["Name"] = strName;
                    myRow["ProductColorName"] = strProductColorName;
                    myRow["ProductSizeName"] = strProductSizeName;
                    myRow["Number"] = dNumber;
                    myRow["LUnit"] = strLUnit;
                    myRow["NumSPerLUnit"] = dNumSPerLUnit;

                    myRow["PriceBD"] = dPriceBDOld;
                    myRow["DiscountCash"] = dDiscountCashOld;
                    myRow["DiscountPString"] = strDiscountPString;
                    myRow["DiscountP"] = dDiscountPOld;
                    myRow["Price"] = dPriceSDOld;
                    myRow["SumPrice"] = dSumPrice;
                    myRow["SellPrice"] = dPriceBD;
                    myRow["AllowDecimal"] = bAllowDecimal;

                    fPBuy.ProductDataSet.Tables["Product"].Rows.Add(myRow);

                    // After the add, the grid's columns are resized and its current row is moved
                    // to the last row, which is where the new line is expected to appear.
                    fPBuy.dtGProduct.AutoSizeColumns();

                    fPBuy.dtGProduct.Row = fPBuy.dtGProduct.RowCount - 1;

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                         myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText,
                        out m_fFormLangFont);
                    // The count label shows the grid's row count followed by the localized "tList"
                    // text.
                    fPBuy.lbNumberItems.Text = fPBuy.dtGProduct.RowCount.ToString()
                        + " " + m_strFormLangObjectText;

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                         myClass.m_strLangObjectTypeMessage, "OKFromBuyProduct1",
                         out m_strFormLangObjectText, out m_fFormLangFont);
                    // The last-input label reads as the localized prefix, then name × quantity and
                    // unit, with the quantity formatted with thousands separators.
                    fPBuy.lbLastInputItem.Text = m_strFormLangObjectText
                        + strName + " x " + dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strLUnit;
                }
                else
                {
                    // A refused product produces one warning box each; several refused selections
                    // mean several boxes.
                    MessageBox.Show(strMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            sc.Close();
        }

        /// <summary>
        /// OKFromBuyProductSet
        /// </summary>
        private void OKFromBuyProductSet()
        {
            int i;
            SqlConnection sc = new SqlConnection(myClass.ConnectionString);
            SqlCommand scm = sc.CreateCommand();
            SqlDataReader dr;

            decimal dNumSPerLUnit;
            decimal dNumber;
            // lItem is the parent line's Item taken from fPBuy's current row, and lItem1 is the
            // next sub-line number beneath it.
            long lItem = 0;
            long lItem1 = 1;
            string strLUnit;
            string strMessage = "";
            decimal dSellPrice;

            System.Data.DataRow[] foundRows=null;

            long lPN;
            string strName;
            System.Data.DataRow myRow;
            bool bAllowDecimal;
            bool bAdded;
            string strCode;
            string strBarcode;
            decimal dGrossWeight;

            decimal dQuantity;

            string strProductColorName;
            string strProductSizeName;
            // Every selected product becomes a sub-line with this same quantity.
            dNumber = m_dNumInput;

            sc.Open();

            for (i = 0; i < this.dtGProduct.SelectedItems.Count; i = i + 1)
            {
                lPN = System.Convert.ToInt32(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);


                strCode = "";
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductCode"))
                {
                    strCode = System.Convert.ToString(dtGProduct.GetRow(
                        dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
                }

                strBarcode = "";
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("Barcode"))
                {
                    strBarcode = System.Convert.ToString(dtGProduct.GetRow(
                        dtGProduct.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
                }


                strName = System.Convert.ToString(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();

                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(
                  dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName"))
                {
                    strProductColorName = System.Convert.ToString(dtGProduct.GetRow(
                        dtGProduct.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }

                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(
                 dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName"))
                {
                    strProductSizeName = System.Convert.ToString(dtGProduct.GetRow(
                        dtGProduct.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd();
                }
                else
                {
                    strProductSizeName = "";
                }

                strLUnit = System.Convert.ToString(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
                dNumSPerLUnit = 1.0M;

                dSellPrice = System.Convert.ToDecimal(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["Price1"].Value);
                bAllowDecimal = System.Convert.ToBoolean(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["AllowDecimal"].Value);
                dGrossWeight = System.Convert.ToDecimal(dtGProduct.GetRow(
                   dtGProduct.SelectedItems[i].Position).Cells["GrossWeight"].Value);

                bAdded = true;

                // The same opposite-AllowDecimal check as for top-level lines, against all of BuyD
                // including other set lines.
                if (bAllowDecimal)
                {
                    foundRows = BuyDDataSet.Tables["BuyD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = false");
                }
                else
                {
                    foundRows = BuyDDataSet.Tables["BuyD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
                }

                if (foundRows.Length != 0)
                {
                    bAdded = false;


                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                     myClass.m_strLangObjectTypeMessage, "OKErrorProductID",
                      out m_strFormLangObjectText, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                         myClass.m_strLangObjectTypeMessage, "OKErrorProductName",
                         out m_strFormLangObjectText2, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                         myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatch",
                        out m_strFormLangObjectText3, out m_fFormLangFont);

                    strMessage = m_strFormLangObjectText + lPN.ToString() + "\n"
                     + m_strFormLangObjectText2 + strName + "\n"
                     + "\n" + m_strFormLangObjectText3;
                }
                if (bAdded)
                {
                    // Reads the quantity of the line currently selected in fPBuy's grid, which is
                    // the parent of the new sub-line. A fractional parent quantity refuses any
                    // component that does not allow decimals. For example, a parent Number of 1.5
                    // with an AllowDecimal false component is refused with the
                    // OKErrorDecimalMismatchSet text.
                    dQuantity = System.Convert.ToDecimal(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["Number"].Value);
                    if (!myClass.IsInteger(dQuantity))
                    {
                        if (!bAllowDecimal)
                        {
                            bAdded = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                             myClass.m_strLangObjectTypeMessage, "OKErrorProductID",
                              out m_strFormLangObjectText, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                                 myClass.m_strLangObjectTypeMessage, "OKErrorProductName",
                                 out m_strFormLangObjectText2, out m_fFormLangFont);

                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                                 myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatchSet",
                                out m_strFormLangObjectText3, out m_fFormLangFont);

                            strMessage = m_strFormLangObjectText + lPN.ToString() + "\n"
                             + m_strFormLangObjectText2 + strName + "\n"
                              + "\n" + m_strFormLangObjectText3;
                        }
                    }
                }

                // Reached only when both the BuyD flag check and the parent-quantity check passed.
                if (bAdded)
                {
                    // The same default-unit lookup as for top-level lines, except that the Price1
                    // of an accepted unit row replaces dSellPrice.
                    scm.CommandText = "SELECT LUnit,NumSPerLUnit,Price1 FROM ProductUnit WHERE PN=" + lPN.ToString()
                        + " AND UseDefault=1";
                    dr = scm.ExecuteReader();

                    while (dr.Read())
                    {
                        dNumSPerLUnit = dr.GetDecimal(1);

                        if ((!bAllowDecimal) && (!myClass.IsInteger(dNumSPerLUnit)))
                        {
                            dNumSPerLUnit = 1.0M;
                        }
                        else
                        {
                            strLUnit = dr.GetString(0).TrimEnd();
                            dSellPrice = dr.GetDecimal(2);
                        }

                    }
                    dr.Close();

                    // Every product selected in this pass goes under the same parent, the line at
                    // fPBuy's current grid row.
                    lItem = System.Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["Item"].Value);

                    foundRows = BuyDDataSet.Tables["BuyD"].Select("Item=" + lItem.ToString(), "SItem DESC");

                    lItem1 = 1;
                    if (foundRows.Length != 0)
                    {
                        lItem1 = 1 + System.Convert.ToInt32(foundRows[0]["SItem"]);
                    }


                    // Set lines are Type 1 with all purchase prices and discounts zero. SumPrice
                    // is not assigned here.
                    myRow = BuyDDataSet.Tables["BuyD"].NewRow();
                    myRow["Type"] = 1;
                    myRow["Item"] = lItem;
                    myRow["SItem"] = lItem1;
                    myRow["LineText"] = null;
                    myRow["PN"] = lPN;
                    myRow["ProductCode"] = strCode;
                    myRow["Barcode"] = strBarcode;
                    myRow["Name"] = strName;
                    myRow["ProductColorName"] = strProductColorName;
                    myRow["ProductSizeName"] = strProductSizeName;
                    myRow["Number"] = dNumber;
                    myRow["LUnit"] = strLUnit;
                    myRow["NumSPerLUnit"] = dNumSPerLUnit;
                    myRow["PriceBD"] = 0;
                    myRow["DiscountCash"] = 0;
                    myRow["DiscountPString"] = System.Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                    myRow["DiscountP"] =  0;
                    myRow["Price"] =0;
                    myRow["SellPrice"] = dSellPrice;
                    myRow["AllowDecimal"] = bAllowDecimal;
                    myRow["GrossWeight"] = dGrossWeight;

                    BuyDDataSet.Tables["BuyD"].Rows.Add(myRow);
                    // The mirror row in fPBuy's ProductSet table carries SItem but no Item. It
                    // holds only the unit, quantity and SellPrice data.
                    myRow = fPBuy.ProductSetDataSet.Tables["ProductSet"].NewRow();
                    myRow["SItem"] = lItem1;
                    myRow["PN"] = lPN;
                    myRow["ProductCode"] = strCode;
                    myRow["Barcode"] = strBarcode;
                    myRow["Name"] = strName;
                    myRow["ProductColorName"] = strProductColorName;
                    myRow["ProductSizeName"] = strProductSizeName;
                    myRow["Number"] = dNumber;
                    myRow["LUnit"] = strLUnit;
                    myRow["NumSPerLUnit"] = dNumSPerLUnit;

                    myRow["SellPrice"] = dSellPrice;
                    myRow["AllowDecimal"] = bAllowDecimal;

                    fPBuy.ProductSetDataSet.Tables["ProductSet"].Rows.Add(myRow);

                    // Refreshes fPBuy's set grid and moves its current row to the last row before
                    // counting rows for lbNumberItems2.
                    fPBuy.dtGProductSet.AutoSizeColumns();

                    fPBuy.dtGProductSet.Row = fPBuy.dtGProductSet.RowCount - 1;

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                         myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText,
                        out m_fFormLangFont);
                    fPBuy.lbNumberItems2.Text = fPBuy.dtGProductSet.RowCount.ToString()
                        + " " + m_strFormLangObjectText;

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                         myClass.m_strLangObjectTypeMessage, "OKFromBuyProductSet1",
                         out m_strFormLangObjectText, out m_fFormLangFont);
                    fPBuy.lbLastInputItem.Text = m_strFormLangObjectText
                        + strName + " x " + dNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strLUnit;

                }
                else
                {
                    // Both kinds of refusal, flag mismatch and fractional parent quantity, are
                    // reported through this box with the message built for that case.
                    MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            sc.Close();

        }

        #endregion
        /// <summary>
        /// OKFromPOProduct
        /// </summary>
        private void OKFromPOProduct()
        {
            int i;
            SqlConnection sc = new SqlConnection(myClass.ConnectionString);
            SqlCommand scm = sc.CreateCommand();
            SqlDataReader dr;

            decimal dNumSPerLUnit;
            long lItem1 = 1;
            string strLUnit;
            string strMessage = "";

            System.Data.DataRow[] foundRows=null;

            long lPN;
            string strName;
            System.Data.DataRow myRow;
            bool bAllowDecimal;
            bool bAdded;
            string strCode;
            string strBarcode;
            decimal dPriceBDOld;
            decimal dDiscountCashOld;
            decimal dDiscountPOld;
            string strDiscountPString;
            decimal dPriceSDOld;
            decimal dSumPrice;
            int iOrd;

            string strProductColorName;
            string strProductSizeName;

            sc.Open();
            for (i = 0; i < this.dtGProduct.SelectedItems.Count; i = i + 1)
            {
                lPN = System.Convert.ToInt32(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);

                strCode = "";
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductCode"))
                {
                    strCode = System.Convert.ToString(dtGProduct.GetRow(
                   dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
                }

                strBarcode = "";
                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(
                   dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("Barcode"))
                {
                    strBarcode = System.Convert.ToString(dtGProduct.GetRow(
                   dtGProduct.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
                }


                strName = System.Convert.ToString(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();

                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(
                dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName"))
                {
                    strProductColorName = System.Convert.ToString(dtGProduct.GetRow(
                        dtGProduct.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    strProductColorName = "";
                }

                if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(
                 dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName"))
                {
                    strProductSizeName = System.Convert.ToString(dtGProduct.GetRow(
                        dtGProduct.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd();
                }
                else
                {
                    strProductSizeName = "";
                }

                strLUnit = System.Convert.ToString(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
                // The PO path reads no Price1 or GrossWeight from the grid; the POD line carries
                // neither a SellPrice nor a GrossWeight.
                dNumSPerLUnit = 1.0M;

                bAllowDecimal = System.Convert.ToBoolean(dtGProduct.GetRow(
                    dtGProduct.SelectedItems[i].Position).Cells["AllowDecimal"].Value);


                dPriceBDOld = 0;
                dDiscountCashOld = 0;
                dDiscountPOld = 0;
                // Both values are zero here, so the initial discount string is zero formatted with
                // the decimal-places format.
                strDiscountPString = dDiscountPOld.ToString(myClass.GetDecimalPlacesFormatString());
                dPriceSDOld = 0;
                dSumPrice = 0;
                bAdded = true;

                // The same opposite-AllowDecimal check, made against the POD table of this form's
                // PODDataSet.
                if (bAllowDecimal)
                {
                    foundRows = PODDataSet.Tables["POD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = false");
                }
                else
                {
                    foundRows = PODDataSet.Tables["POD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
                }

                if (foundRows.Length != 0)
                {
                    bAdded = false;


                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                         myClass.m_strLangObjectTypeMessage, "OKErrorProductID",
                          out m_strFormLangObjectText, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                         myClass.m_strLangObjectTypeMessage, "OKErrorProductName",
                         out m_strFormLangObjectText2, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                         myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatch",
                        out m_strFormLangObjectText3, out m_fFormLangFont);

                    strMessage = m_strFormLangObjectText + lPN.ToString() + "\n"
                     + m_strFormLangObjectText2 + strName + "\n"
                     + "\n" + m_strFormLangObjectText3;
                }

                if (bAdded)
                {
                    // Only the unit name and ratio are taken from the default ProductUnit row. A
                    // fractional ratio on a non-decimal product is reset to 1 as in the buy paths.
                    scm.CommandText = "SELECT LUnit,NumSPerLUnit,Price1 FROM ProductUnit WHERE PN=" + lPN.ToString()
                        + " AND UseDefault=1";
                    dr = scm.ExecuteReader();

                    while (dr.Read())
                    {

                        dNumSPerLUnit = dr.GetDecimal(1);


                        if ((!bAllowDecimal) && (!myClass.IsInteger(dNumSPerLUnit)))
                        {
                            dNumSPerLUnit = 1.0M;
                        }
                        else
                        {
                            strLUnit = dr.GetString(0).TrimEnd();
                        }

                    }
                    dr.Close();

                    // When the PO form asks for last prices, the newest earlier POD line for this
                    // product and unit supplies the prices and discounts.
                    if (fPPO.m_bUseLastPOPrice)
                    {
                        long lSupplierNumber = 0;
                        lSupplierNumber = fPPO.lSupplierNumber;
                        // The newest POD line for this branch, PN and @LUnit whose joined PO has a
                        // null Status, ordered by PO.CTime. Unlike the buy query, it has no Type
                        // filter.
                        scm.CommandText = "SELECT TOP 1 POD.PriceBD,POD.DiscountCash,"
                        + "RTRIM(POD.DiscountPString) AS 'DiscountPString'"
                        + " FROM POD LEFT OUTER JOIN PO ON POD.POID = PO.POID AND POD.BranchNumber = PO.BranchNumber"
                        + " WHERE PO.Status IS NULL "
                        + " AND POD.BranchNumber = " + myClass.BranchNumber.ToString()
                        + " AND POD.PN = " + lPN.ToString()
                        + " AND POD.LUnit = @LUnit";
                        // A supplier number of 0 searches every supplier's POs.
                        if (fPPO.lSupplierNumber != 0)
                        {
                            scm.CommandText += " AND PO.SupplierNumber = " + lSupplierNumber.ToString();
                        }
                        scm.CommandText += " ORDER BY PO.CTime DESC ";
                        scm.Parameters.Clear();
                        scm.Parameters.AddWithValue("@LUnit", strLUnit);

                        dr = scm.ExecuteReader();

                        if (dr.Read())
                        {
                            iOrd = dr.GetOrdinal("PriceBD");
                            dPriceBDOld = dr.GetDecimal(iOrd);
                            iOrd = dr.GetOrdinal("DiscountCash");
                            dDiscountCashOld = dr.GetDecimal(iOrd);
                            iOrd = dr.GetOrdinal("DiscountPString");
                            strDiscountPString = dr.GetString(iOrd).TrimEnd();
                            dDiscountPOld = myClass.GetRealDiscountPercentFromString(strDiscountPString);
                        }
                        dr.Close();
                        scm.Parameters.Clear();

                        // Same net-price rule as the buy path. For example, 120 with 5% and cash 4
                        // gives 120 × 0.95 − 4 = 110.
                        dPriceSDOld = dPriceBDOld * ((100M - dDiscountPOld) / 100M) - dDiscountCashOld;
                        if (iCalculateAccurateSumPriceLine == 0)
                        {
                            dPriceSDOld = System.Convert.ToDecimal(dPriceSDOld.ToString(
                                myClass.GetDecimalPlacesFormatString()));
                        }
                    }

                    // The next Item is the highest POD Item plus one, or 1 for an empty table.
                    foundRows = PODDataSet.Tables["POD"].Select("", "Item DESC");

                    lItem1 = 1;
                    if (foundRows.Length != 0)
                    {
                        lItem1 = 1 + System.Convert.ToInt32(foundRows[0]["Item"]);
                    }

                    // PO lines are always created with quantity 1, so SumPrice equals the rounded
                    // net price.
                    dSumPrice = dPriceSDOld * 1;
                    dSumPrice = System.Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    dPriceSDOld = System.Convert.ToDecimal(dPriceSDOld.ToString(myClass.GetDecimalPlacesFormatString()));

                    // The POD row has no Type, SItem or SellPrice columns set. No second table is
                    // written; only fPPO's grid is resized, repositioned and counted afterwards.
                    myRow = PODDataSet.Tables["POD"].NewRow();
                    myRow["Item"] = lItem1;
                    myRow["PN"] = lPN;
                    myRow["ProductCode"] = strCode;
                    myRow["Barcode"] = strBarcode;
                    myRow["Name"] = strName;
                    myRow["ProductColorName"] = strProductColorName;
                    myRow["ProductSizeName"] = strProductSizeName;
                    myRow["Number"] = 1;
                    myRow["LUnit"] = strLUnit;
                    myRow["NumSPerLUnit"] = dNumSPerLUnit;
                    myRow["PriceBD"] = dPriceBDOld;
                    myRow["DiscountCash"] = dDiscountCashOld;
                    myRow["DiscountPString"] = strDiscountPString;
                    myRow["DiscountP"] = dDiscountPOld;
                    myRow["Price"] = dPriceSDOld;
                    myRow["SumPrice"] = dSumPrice;
                    myRow["AllowDecimal"] = bAllowDecimal;

                    PODDataSet.Tables["POD"].Rows.Add(myRow);

                    fPPO.dtGProduct.AutoSizeColumns();

                    fPPO.dtGProduct.Row = fPPO.dtGProduct.RowCount - 1;

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet,
                         myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText,
                        out m_fFormLangFont);
                    // Shows fPPO's grid row count with the localized "tList" text. Unlike the buy
                    // paths, no last-input label is updated.
                    fPPO.lbNumberItems.Text = fPPO.dtGProduct.RowCount.ToString()
                        + " " + m_strFormLangObjectText;
                }
                else
                {
                    MessageBox.Show(strMessage, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Closes the connection shared by every query in the loop.
            sc.Close();
        }

        #region Print Button
        /// <summary>
        /// print
        /// </summary>
        private void btPrint_Click(object sender, System.EventArgs e)
        {
            // The print button only delegates to PrintProduct.
            this.PrintProduct();
        }
        #endregion Print Button
    }
}
