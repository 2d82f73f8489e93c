/*
 * Adds each product picked in this form's product grid to the sell document as a sub-line of the
 * item currently selected on the selling form (fPSell), using one shared quantity. For each
 * selected product it checks the quantity against the product's AllowDecimal flag and the lines
 * already in SellD. If the checks pass, it queries the database on one open connection for the
 * product's default unit and branch stock. It then appends a row both to SellDDataSet's SellD
 * table and to fPSell's ProductSet table and refreshes fPSell's grid and labels. A product that
 * fails a check gets its own warning box, and the loop moves on to the next selection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
    public partial class fProduct : System.Windows.Forms.Form
    {
        //Multi language

        private void OKFromSellProductSet()
        {
            int i;
            // One connection is opened before the loop and closed after it, and every query reuses
            // the same command object; each reader is closed before the command runs again, since
            // a connection holds one open reader at a time by default.
            SqlConnection cnnStock = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnnStock.CreateCommand();
            SqlDataReader dr;

            decimal dNumProduct;
            string strProductLUnit;
            decimal dProductNumSPerLUnit;
            decimal dProductPrice = 0M;
            bool bUseDefaultUnitSettingFound = false;
            long PN = 0;
            string strPName;
            System.Data.DataRow[] drows = null;
            long lItem;
            long lSItem = 1;
            bool bAllowDecimal=false;
            bool bOK = true;
            string	message="",strBarcode="";
            string strPCode = "";
            decimal dInputNumber;
            long lGroupID = 0, lBrandID = 0;
            bool bActiveMin = false;
            decimal dNumberMin = 0M;
            decimal dProductStock;
            bool bCanCollectPoint = false;
            decimal dPointPerSUnit = 0M;
            decimal dPNumSet = 0M;

            string strPColor = "";
            string strPSize = "";

            bool bVatStatus = true;

            // The quantity is read once, so every selected product gets the same Number.
            dInputNumber = m_dNumInput;

            // The wait cursor stays until the loop over all selections ends.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            cnnStock.Open();

            for (i=0;i < dtGProduct.SelectedItems.Count;i++)
            {
                // Each selection is turned into a grid row by its Position. The IsNull checks
                // below index ProductDataSet's Product table by that row's RowIndex, so they rely
                // on grid row indexes matching that table's row order.
                PN = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["PN"].Value);
                // The code, barcode, colour and size are reset for every product so values from
                // the previous selection never carry over to a product whose column is null.
                strPCode = "";
                if ( !ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductCode"))
                {
                    strPCode =System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
                }
                strBarcode = "";
                if ( !ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("Barcode"))
                {
                    strBarcode =System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
                }

                strPName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();

                if ( !ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName"))
                {
                    strPColor = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd();
                }
                else
                {
                    strPColor = "";
                }

                if ( !ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName"))
                {
                    strPSize = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd();
                }
                else
                {
                    strPSize = "";
                }

                // SUnit with a factor of 1 is the fallback unit, kept when no usable default
                // ProductUnit row is found below.
                strProductLUnit = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();              
                dProductNumSPerLUnit = 1;
                bAllowDecimal = System.Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["AllowDecimal"].Value);
                lGroupID = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["GroupID"].Value);
                lBrandID = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["BrandID"].Value);
                bCanCollectPoint = System.Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["CanCollectPoint"].Value);
                dPointPerSUnit = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Point"].Value);

                bOK = true;
                if (bOK)
                {
                    if ( ! bAllowDecimal )
                    {
                        // A product without AllowDecimal rejects a fractional quantity; for
                        // example, an input of 1.5 fails here while 2 passes.
                        if (! myClass.IsInteger(dInputNumber))
                        {
                            bOK = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatchInput", out m_strFormLangObjectText3, out m_fFormLangFont);
                            message = m_strFormLangObjectText + PN.ToString() + "\n" + m_strFormLangObjectText2 + strPName + "\n\n" + m_strFormLangObjectText3;
                        }
                    }
                }
                
                if (bOK)
                {
                    // The flag must agree with every SellD line already holding this PN anywhere
                    // in the document, not just under the current item; for example, a PN with
                    // AllowDecimal true is rejected if SellD already has that PN with AllowDecimal
                    // false.
                    if (bAllowDecimal)
                        drows = SellDDataSet.Tables["SellD"].Select("PN = "+PN.ToString()+" AND AllowDecimal = false");
                    else
                        drows = SellDDataSet.Tables["SellD"].Select("PN = "+PN.ToString()+" AND AllowDecimal = true");
                    if (drows.Length != 0)
                    {
                        bOK = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatch", out m_strFormLangObjectText3, out m_fFormLangFont);
                        message = m_strFormLangObjectText + PN.ToString() + "\n" + m_strFormLangObjectText2 + strPName + "\n\n" + m_strFormLangObjectText3; 
                    }
                }

                if (bOK)
                {
                    // dPNumSet is the Number on the parent line selected in fPSell's grid; a
                    // fractional parent quantity is allowed only when the product being added
                    // allows decimals.
                    dPNumSet = System.Convert.ToDecimal(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["Number"].Value);
                    if (!myClass.IsInteger(dPNumSet))
                    {
                        if (!bAllowDecimal )
                        {
                            bOK = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatchSet", out m_strFormLangObjectText3, out m_fFormLangFont);
                            message = m_strFormLangObjectText + PN.ToString() + "\n" + m_strFormLangObjectText2 + strPName + "\n\n" + m_strFormLangObjectText3;
                        }
                    }
                }
               
                if ( bOK )
                {
                    // lItem ties the new sub-line to the parent line selected in fPSell's grid.
                    lItem = System.Convert.ToInt32(fPSell.dtGProduct.GetRow(fPSell.dtGProduct.Row).Cells["Item"].Value);
                
                    // The SItem numbers already used under this item are sorted in descending
                    // order so the first row holds the highest; for example, existing SItems 1 and
                    // 2 give a new SItem of 3, and an item with no sub-lines starts at 1.
                    drows = SellDDataSet.Tables["SellD"].Select("Item="+lItem.ToString(),"SItem DESC");

                    lSItem = 1;
                    if (drows.Length != 0 )
                    {
                        lSItem = 1+Convert.ToInt32(drows[0]["SItem"]);
                    }

                    bUseDefaultUnitSettingFound = false;
                    cmd.Parameters.Clear();
                    // Only the first row flagged UseDefault is read.
                    cmd.CommandText = "SELECT LUnit,NumSPerLUnit,Price1,Price2,Price3 FROM ProductUnit WHERE PN=@PN AND UseDefault=1";
                    cmd.Parameters.AddWithValue("@PN", PN);
                    dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        // When the product disallows decimals but the default unit has a
                        // fractional NumSPerLUnit, the default unit is ignored and the SUnit
                        // fallback with a factor of 1 and the grid's Price1 are used instead.
                        if ( (! bAllowDecimal) && ( ! myClass.IsInteger(dr.GetDecimal(1)) ) )
                        {
                        }
                        else
                        {
                            strProductLUnit = dr.GetString(0).TrimEnd();
                            // The factor is formatted with the configured decimal-places format
                            // and parsed back, so it keeps only the places that format shows.
                            dProductNumSPerLUnit = System.Convert.ToDecimal(dr.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
                            dProductPrice = dr.GetDecimal(2);
                            bUseDefaultUnitSettingFound = true;
                        }
                    }
                    dr.Close();
                
                    // SellPrice comes from the default unit's Price1 when that unit was accepted,
                    // otherwise from the product grid's Price1 column.
                    if (bUseDefaultUnitSettingFound)
                    {
                        dNumProduct = dProductPrice;
                    }
                    else
                    {
                        dNumProduct = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Price1"].Value);
                    }
                    dProductStock = 0;

                    // Stock is summed only when negative stock is not allowed or fPSell shows
                    // stock (iSellShowNumStock == 1); otherwise it stays 0. A null SUM, meaning
                    // the branch has no Stock rows for the PN, also leaves it at 0.
                    if ( ! myClass.bCanUseStockNegative || fPSell.iSellShowNumStock == 1 )
                    {
                        cmd.Parameters.Clear();
                        cmd.CommandText = "SELECT SUM(Stock.Number) AS 'NumStock' FROM Stock " +
                            "WHERE Stock.BranchNumber = @BranchNumber AND Stock.PN = @PN";
                        cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                        cmd.Parameters.AddWithValue("@PN", PN);

                        dr =cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            if ( ! dr.IsDBNull(0))
                            {
                                dProductStock = dr.GetDecimal(0);
                            }
                        }
                        dr.Close();
                    }

                    if ( fPSell.iSellShowNumStock == 1 )
                    {
                        // GetNumAlert returning -1 is treated as no alert level: ActiveMin is
                        // false and MinNumber is 0. When fPSell does not show stock, the values
                        // from the previous product in the loop are kept.
                        dNumberMin = myClass.GetNumAlert(PN,myClass.BranchNumber);
                        if (dNumberMin == -1 )
                        {
                            bActiveMin = false;
                            dNumberMin = 0M;
                        }
                        else 
                        {
                            bActiveMin = true;
                        }
                    }

                    System.Data.DataRow dr2 = null;

                    // The new line keeps the price fields and discounts at 0 and carries the unit
                    // price in SellPrice; NumStockNS starts as a copy of the stock and NumStockS
                    // at 0.
                    dr2 = SellDDataSet.Tables["SellD"].NewRow();
                    dr2["Type"] = 1;
                    dr2["Item"] = lItem;
                    dr2["SItem"] = lSItem;
                    dr2["LineText"] = null;
                    dr2["PN"] = PN;
                    dr2["ProductCode"] = strPCode;		
                    dr2["Barcode"] = strBarcode;
                    dr2["Name"] = strPName;
                    dr2["ProductColorName"] = strPColor;
                    dr2["ProductSizeName"] = strPSize;
                    dr2["Number"] = dInputNumber;					
                    dr2["LUnit"] = strProductLUnit;
                    dr2["NumSPerLUnit"] = dProductNumSPerLUnit;
                    dr2["PriceBD"] = 0;
                    dr2["DiscountCash"] = 0;
                    // The zero discount percentage is stored as text in the configured
                    // decimal-places format.
                    dr2["DiscountPString"] = System.Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString());
                    dr2["DiscountP"] = 0;
                    dr2["Price"] = 0;
                    dr2["SellPrice"]= dNumProduct;
                    dr2["NumStock"] = dProductStock;
                    dr2["NumStockNS"] = dProductStock;
                    dr2["NumStockS"] = 0;
                    dr2["AllowDecimal"] = bAllowDecimal;
                    dr2["ProductGroupID"] = lGroupID;
                    dr2["BrandID"] = lBrandID;
                    dr2["ActiveMin"] = bActiveMin;
                    dr2["MinNumber"] = dNumberMin;
                    dr2["CanCollectPoint"] = bCanCollectPoint;
                    dr2["PointPerSUnit"] = dPointPerSUnit;
                    // VatStatus is always true for lines added here.
                    dr2["VatStatus"] = bVatStatus;

                    SellDDataSet.Tables["SellD"].Rows.Add(dr2);

                    // A matching row is added to fPSell's ProductSet table with the same SItem, so
                    // that grid lists the sub-lines just added.
                    dr2 = fPSell.ProductSetDataSet.Tables["ProductSet"].NewRow();
                    dr2["SItem"] = lSItem;
                    dr2["PN"] = PN;
                    dr2["ProductCode"] = strPCode;		
                    dr2["Barcode"] = strBarcode;
                    dr2["Name"] = strPName;
                    dr2["ProductColorName"] = strPColor;
                    dr2["ProductSizeName"] = strPSize;
                    dr2["Number"] = dInputNumber;					
                    dr2["LUnit"] = strProductLUnit;
                    dr2["NumSPerLUnit"] = dProductNumSPerLUnit;
                    dr2["SellPrice"]= dNumProduct;
                    dr2["NumStock"] = dProductStock;
                    dr2["NumStockNS"] = dProductStock;
                    dr2["NumStockS"] = 0;
                    dr2["AllowDecimal"] = bAllowDecimal;
                    dr2["ActiveMin"] = bActiveMin;
                    dr2["MinNumber"] = dNumberMin;
                    dr2["CanCollectPoint"] = bCanCollectPoint;
                    dr2["PointPerSUnit"] = dPointPerSUnit;
                    fPSell.ProductSetDataSet.Tables["ProductSet"].Rows.Add(dr2);
                    // Set Grid Position
                    fPSell.dtGProductSet.AutoSizeColumns();

                    // fPSell's set grid moves to the last row, which is the one just added.
                    fPSell.dtGProductSet.Row = fPSell.dtGProductSet.RowCount-1;

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    // The count label shows the set grid's row count followed by the localized
                    // list text.
                    fPSell.lbNumberItems2.Text = fPSell.dtGProductSet.RowCount.ToString() + " " + m_strFormLangObjectText;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKFromSellProductSet1", out m_strFormLangObjectText, out m_fFormLangFont);
                    // The last-input label shows name, quantity in the comma decimal format and
                    // the unit chosen above; for example, a name, then " x 2", then the unit text.
                    fPSell.lbLastInputItem.Text = m_strFormLangObjectText + strPName + " x " + dInputNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strProductLUnit;
                }
                // The message built by whichever check failed is shown right away, so a batch with
                // several bad selections produces one warning box per product.
                if ( ! bOK )
                {
                    MessageBox.Show(message, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // The cursor is restored only after every selection has been handled.
            cnnStock.Close();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
}
