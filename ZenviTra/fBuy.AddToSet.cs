/*
 * Adds one product to the bundle being built for the selected row of the dtGProduct grid. The
 * product is looked up by barcode or by product code from tbAutoInputSet, and the quantity comes
 * from tbNumberSet. Both methods read the product from SQL Server, check that decimal quantities
 * fit the product's AllowDecimal flag, then either add the quantity to an existing bundle line or
 * append a new one. Each change is written twice: to the BuyD table of BuyDDataSet, keyed by Item
 * and SItem, and to the ProductSet table of ProductSetDataSet, keyed by SItem, and a later merge
 * relies on both rows existing. After a successful entry the input boxes are reset for the next
 * one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data.SqlClient;
using Microsoft.DirectX.AudioVideoPlayback;

namespace ZenviTra
{
    public partial class fBuy : Form
    {
        /// <summary>
        /// Looks the entered text up in three places in turn and stops at the first that matches:
        /// Product.Barcode, then JoinBarcode, then ProductUnit, where the barcode names a larger
        /// unit with its own price and count of base units. Returns true only when no product
        /// matched, with ErrorMessage empty. When a product matched it returns false, with
        /// ErrorMessage holding the reason if a check rejected the entry, and empty once the line
        /// was added or merged.
        /// </summary>
        private bool AddBarcodeToPreBuySet(out string ErrorMessage)
        {
            SqlConnection RConn1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand RComm1 = RConn1.CreateCommand();
            SqlDataReader RRead; 

            Int64 iPN = 0;
            // Stays 1 unless the ProductUnit lookup matches, so a product or JoinBarcode match
            // counts in base units.
            System.Decimal dNumSPerLUnit = 1;
            String sName = "";
            String sSUnit = "";

            System.Decimal dSellPrice1 = 0;

            Boolean bFoundBarcode = false;
            Boolean bAllowDecimal = false;

            DataRow[] FindRow = null;

            int iProductRow = 0;
            int iSItem = 1;

            // Starts true and becomes the return value; only a failed check or the final step
            // after a successful add turns it false.
            Boolean bValidToIncludeItemSet = true;

            // Base unit of the product, kept apart from sSUnit because a ProductUnit match sets
            // sSUnit to the larger unit; the decimal-unit message shows both.
            String sProductSUnit = "";

            System.Decimal dSetProductNumber;
            System.Decimal dSetNumber;
            System.Decimal dData;
            // Convert.ToDecimal throws a FormatException if the quantity box does not hold a
            // number, before the connection is opened.
            dSetNumber = System.Convert.ToDecimal(tbNumberSet.Text);

            String sProductCode = "";
            String sBarcode = "";
            long lOldSItem = 0;

            System.Decimal dProductNumber = 0;

            String sProductColorName = "";
            String sProductSizeName = "";

            ErrorMessage = "";

            RConn1.Open();

            // Needs a current row in dtGProduct; its Item value ties every bundle line added here
            // to that parent line.
            iProductRow = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
            dSetProductNumber = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);

            // Sorted by SItem descending, so the first match holds the highest SItem. For example,
            // existing SItems 1, 2 and 4 give iSItem = 5, and no rows give 1.
            FindRow = BuyDDataSet.Tables["BuyD"].Select("Item=" + iProductRow.ToString(), "SItem DESC");
            iSItem = 1;
            if (FindRow.Length != 0)
            {
                iSItem = 1 + System.Convert.ToInt32(FindRow[0]["SItem"]);
            }

            // RTRIM in SQL and TrimEnd in C# both strip trailing blanks from the text columns, so
            // later string comparisons such as the LUnit match work on trimmed values.
            RComm1.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Product.Barcode = @Barcode";
            RComm1.Parameters.AddWithValue("@Barcode", tbAutoInputSet.Text);
            RRead = RComm1.ExecuteReader();

            int FieldCount;
            // If several products share the barcode, each row overwrites the previous values, so
            // the last row read wins.
            while (RRead.Read())
            {
                FieldCount = RRead.GetOrdinal("PN"); iPN = RRead.GetInt32(FieldCount);
                FieldCount = RRead.GetOrdinal("ProductCode"); sProductCode = "";
                if (!RRead.IsDBNull(FieldCount)) { sProductCode = RRead.GetString(FieldCount).TrimEnd(); }
                FieldCount = RRead.GetOrdinal("Barcode"); sBarcode = "";
                if (!RRead.IsDBNull(FieldCount)) { sBarcode = RRead.GetString(FieldCount).TrimEnd(); } 
                FieldCount = RRead.GetOrdinal("Name"); sName = RRead.GetString(FieldCount).TrimEnd();
                FieldCount = RRead.GetOrdinal("ProductColorName");
                if (!RRead.IsDBNull(FieldCount)) { sProductColorName = RRead.GetString(FieldCount).TrimEnd(); }
                else { sProductColorName = ""; }
                FieldCount = RRead.GetOrdinal("ProductSizeName");
                if (!RRead.IsDBNull(FieldCount)) { sProductSizeName = RRead.GetString(FieldCount).TrimEnd(); }
                else { sProductSizeName = ""; }

                FieldCount = RRead.GetOrdinal("SUnit"); sProductSUnit = RRead.GetString(FieldCount).TrimEnd(); sSUnit = sProductSUnit;
                FieldCount = RRead.GetOrdinal("Price1"); dSellPrice1 = RRead.GetDecimal(FieldCount);
                FieldCount = RRead.GetOrdinal("AllowDecimal"); bAllowDecimal = RRead.GetBoolean(FieldCount);
                bFoundBarcode = true;
            }
            RRead.Close();

            // The @Barcode parameter added for the first query stays on RComm1, so this query and
            // the ProductUnit query bind the same entered text.
            if (!bFoundBarcode)
            {
                // JoinBarcode maps extra barcodes to a PN. The product's details are joined in,
                // and the unit and price taken are the product's base unit and Price1, as with a
                // direct match.
                RComm1.CommandText = "SELECT JoinBarcode.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM JoinBarcode LEFT OUTER JOIN Product ON Product.PN = JoinBarcode.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE JoinBarcode.Barcode=@Barcode";
                RRead = RComm1.ExecuteReader();

                // Unlike the other two lookups, this one reads only the first matching row.
                if (RRead.Read())
                {
                    FieldCount = RRead.GetOrdinal("PN"); iPN = RRead.GetInt32(FieldCount);
                    FieldCount = RRead.GetOrdinal("ProductCode"); sProductCode = "";
                    if (!RRead.IsDBNull(FieldCount)) { sProductCode = RRead.GetString(FieldCount).TrimEnd(); }
                    FieldCount = RRead.GetOrdinal("Barcode"); sBarcode = "";
                    if (!RRead.IsDBNull(FieldCount)) { sBarcode = RRead.GetString(FieldCount).TrimEnd(); } 
                    FieldCount = RRead.GetOrdinal("Name"); sName = RRead.GetString(FieldCount).TrimEnd();
                    FieldCount = RRead.GetOrdinal("ProductColorName");
                    if (!RRead.IsDBNull(FieldCount)) { sProductColorName = RRead.GetString(FieldCount).TrimEnd(); }
                    else { sProductColorName = ""; }
                    FieldCount = RRead.GetOrdinal("ProductSizeName");
                    if (!RRead.IsDBNull(FieldCount)) { sProductSizeName = RRead.GetString(FieldCount).TrimEnd(); }
                    else { sProductSizeName = ""; }

                    FieldCount = RRead.GetOrdinal("SUnit"); sProductSUnit = RRead.GetString(FieldCount).TrimEnd(); sSUnit = sProductSUnit;
                    FieldCount = RRead.GetOrdinal("Price1"); dSellPrice1 = RRead.GetDecimal(FieldCount);
                    FieldCount = RRead.GetOrdinal("AllowDecimal"); bAllowDecimal = RRead.GetBoolean(FieldCount);
                    FieldCount = RRead.GetOrdinal("SUnit"); sProductSUnit = RRead.GetString(FieldCount).TrimEnd();
                    bFoundBarcode = true;
                }
                RRead.Close();
            }


            if (!bFoundBarcode)
            {
                // A ProductUnit barcode stands for a pack. LUnit becomes the entry's unit,
                // NumSPerLUnit the number of base units in it, and the pack's own Price1 the sell
                // price, while SUnit keeps the product's base unit.
                RComm1.CommandText = "SELECT ProductUnit.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,ProductUnit.Price1,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',Product.SUnit FROM ProductUnit LEFT OUTER JOIN Product ON Product.PN = ProductUnit.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE ProductUnit.Barcode=@Barcode";
                RRead = RComm1.ExecuteReader();

                // As with the first lookup, the last matching row read supplies all the values.
                while (RRead.Read())
                {
                    FieldCount = RRead.GetOrdinal("PN"); iPN = RRead.GetInt32(FieldCount);
                    FieldCount = RRead.GetOrdinal("ProductCode"); sProductCode = "";
                    if (!RRead.IsDBNull(FieldCount)) { sProductCode = RRead.GetString(FieldCount).TrimEnd(); }
                    FieldCount = RRead.GetOrdinal("Barcode"); sBarcode = "";
                    if (!RRead.IsDBNull(FieldCount)) { sBarcode = RRead.GetString(FieldCount).TrimEnd(); } 
                    FieldCount = RRead.GetOrdinal("Name"); sName = RRead.GetString(FieldCount).TrimEnd();
                    FieldCount = RRead.GetOrdinal("ProductColorName");
                    if (!RRead.IsDBNull(FieldCount)) { sProductColorName = RRead.GetString(FieldCount).TrimEnd(); }
                    else { sProductColorName = ""; }
                    FieldCount = RRead.GetOrdinal("ProductSizeName");
                    if (!RRead.IsDBNull(FieldCount)) { sProductSizeName = RRead.GetString(FieldCount).TrimEnd(); }
                    else { sProductSizeName = ""; }
                    FieldCount = RRead.GetOrdinal("LUnit"); sSUnit = RRead.GetString(FieldCount).TrimEnd();
                    FieldCount = RRead.GetOrdinal("NumSPerLUnit"); dNumSPerLUnit = RRead.GetDecimal(FieldCount);
                    FieldCount = RRead.GetOrdinal("Price1"); dSellPrice1 = RRead.GetDecimal(FieldCount);
                    FieldCount = RRead.GetOrdinal("AllowDecimal"); bAllowDecimal = RRead.GetBoolean(FieldCount);
                    FieldCount = RRead.GetOrdinal("SUnit"); sProductSUnit = RRead.GetString(FieldCount).TrimEnd();
                    bFoundBarcode = true;

                }
                RRead.Close();
            }

            // Nothing matched in any table, so no row is added and the method returns true with an
            // empty message.
            if (!bFoundBarcode)
            {
                //do nothing
                bValidToIncludeItemSet = true;
                ErrorMessage = "";
            }
            else
            {
                if (bValidToIncludeItemSet)
                {
                    // A product that does not allow decimals accepts only whole quantities; for
                    // example, 2.5 entered is rejected and 3 passes.
                    if (!bAllowDecimal)
                    {
                        if (!myClass.IsInteger(dSetNumber))
                        {
                            bValidToIncludeItemSet = false;
                            ErrorMessage = "สินค้า PN = " + iPN.ToString() + "\nชื่อ = " + sName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมา = " + dSetNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!"; 
                        }
                    }
                }

                // Every BuyD line of one PN, under any Item, must carry the same AllowDecimal
                // flag, so a line with the opposite flag blocks this entry.
                if (bValidToIncludeItemSet)
                {
                    if (bAllowDecimal)
                    {
                        FindRow = BuyDDataSet.Tables["BuyD"].Select("PN = " + iPN.ToString()  + " AND AllowDecimal = false");
                    }
                    else
                    {
                        FindRow = BuyDDataSet.Tables["BuyD"].Select("PN = " + iPN.ToString() + " AND AllowDecimal = true");
                    }

                    if (FindRow.Length != 0)
                    {
                        bValidToIncludeItemSet = false;
                        ErrorMessage = "สินค้า PN = " + iPN.ToString() + "\nชื่อ = " + sName + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
                    }
                }

                // Only a ProductUnit match can change dNumSPerLUnit from 1. A pack holding 2.5
                // base units of a product without decimals is rejected here.
                if (bValidToIncludeItemSet)
                {
                    if (!bAllowDecimal)
                    {
                        if (!myClass.IsInteger(dNumSPerLUnit))
                        {
                            bValidToIncludeItemSet = false;
                            ErrorMessage = "สินค้า PN = " + iPN.ToString() + "\nชื่อ = " + sName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของ barcord ที่ป้อนคือ " + sSUnit + " = " + dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sProductSUnit + "\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
                        }
                    }
                }

                if (bValidToIncludeItemSet)
                {
                    // The parent row's Number is the count of sets, and a fractional count such as
                    // 1.5 is refused when this component does not allow decimals.
                    dProductNumber = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);
                    if (!myClass.IsInteger(dProductNumber))
                    {
                        if (!bAllowDecimal)
                        {
                            bValidToIncludeItemSet = false;
                            ErrorMessage = "สินค้า PN = " + iPN.ToString() + "\nชื่อ = " + sName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนชุดที่ต้องการขาย = " + dProductNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nซึ่งเป็นจำนวนทศนิยม\nจึงไม่สามารถเพิ่มสินค้านี้ลงไปในชุดได้ !";
                        }
                    }  
                }

                if (bValidToIncludeItemSet)
                {
                    lOldSItem = 0;
                    // iBuySumSameBarcode chooses how repeats merge. With 0, the entry merges only
                    // into the newest line of this Item; with 2, into any line of this Item with
                    // the same PN and unit; any other value always appends a line.
                    if (iBuySumSameBarcode == 0)
                    {
                        if (iSItem > 1)
                        {
                            // The last bundle line is the one with SItem iSItem - 1, since iSItem is
                            // one more than the highest SItem of this Item, whatever the grid's order.
                            FindRow = BuyDDataSet.Tables["BuyD"].Select("Item = " + iProductRow.ToString() + " AND SItem = " + (iSItem - 1).ToString());
                            if (FindRow.Length != 0 && System.Convert.ToInt32(FindRow[0]["PN"]) == iPN && System.Convert.ToString(FindRow[0]["LUnit"]).TrimEnd() == sSUnit)
                            {
                                lOldSItem = iSItem - 1;
                            }
                        }
                    }
                    else if (iBuySumSameBarcode == 2)
                    {
                        FindRow = BuyDDataSet.Tables["BuyD"].Select("PN = " + iPN.ToString() + " AND LUnit = '" + sSUnit + "' AND Item = " + iProductRow.ToString());

                        if (FindRow.Length != 0)
                        {
                            lOldSItem = System.Convert.ToInt32(FindRow[0]["SItem"]);
                        }

                    }

                    // lOldSItem stays 0 when no merge target was found, which sends control to the
                    // append branch.
                    if (lOldSItem > 0)
                    {
                        //update
                        FindRow = BuyDDataSet.Tables["BuyD"].Select("Item = " + iProductRow.ToString() + " AND SItem = " + lOldSItem.ToString());
                        if (FindRow.Length != 0)
                        {
                            // The entered quantity is added to the stored one, for example 2 plus
                            // 3 gives 5, and the same total is written to the ProductSet row so
                            // both tables show it.
                            dData = System.Convert.ToDecimal(FindRow[0]["Number"]);
                            dData = dData + dSetNumber;
                            FindRow[0]["Number"] = dData;
                            // ProductSet rows are matched by SItem alone, with no Item filter.
                            FindRow = ProductSetDataSet.Tables["ProductSet"].Select("SItem = " + lOldSItem.ToString());
                            if (FindRow.Length != 0)
                            {
                                FindRow[0]["Number"] = dData;
                            }
                            else
                            {
                                bValidToIncludeItemSet = false;
                                ErrorMessage = "Error Missing Item = " + iProductRow.ToString() + " SItem = " + lOldSItem.ToString() + " In ProductSetDataSet";
                            }
                        }
                        else
                        {
                            bValidToIncludeItemSet = false;
                            ErrorMessage = "Error Missing Item = " + iProductRow.ToString() + " SItem = " + lOldSItem.ToString() + " In BuyDDataSet";
                        }
                    }
                    else
                    {

                        DataRow dr = null;

                        // The new BuyD line takes the next free SItem under the parent Item. Its
                        // price and discount columns start at zero, and SellPrice takes Price1
                        // from whichever table matched.
                        dr = BuyDDataSet.Tables["BuyD"].NewRow();
                        dr["Type"] = 1;
                        dr["Item"] = iProductRow;
                        dr["SItem"] = iSItem;
                        dr["LineText"] = null;
                        dr["PN"] = iPN;
                        dr["ProductCode"] = sProductCode;
                        dr["Barcode"] = sBarcode;
                        dr["Name"] = sName;
                        dr["ProductColorName"] = sProductColorName;
                        dr["ProductSizeName"] = sProductSizeName;
                        dr["Number"] = dSetNumber;
                        dr["LUnit"] = sSUnit;
                        dr["NumSPerLUnit"] = dNumSPerLUnit;
                        dr["PriceBD"] = 0;
                        dr["DiscountCash"] = 0;
                        dr["DiscountPString"] = (System.Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString()));
                        dr["DiscountP"] = 0;
                        dr["Price"] = 0;
                        dr["SellPrice"] = dSellPrice1;
                        dr["AllowDecimal"] = bAllowDecimal;
                        BuyDDataSet.Tables["BuyD"].Rows.Add(dr);

                        // The ProductSet row mirrors the BuyD line with the same SItem, which the
                        // merge branch needs in order to find it later.
                        dr = ProductSetDataSet.Tables["ProductSet"].NewRow();
                        dr["SItem"] = iSItem;
                        dr["PN"] = iPN;
                        dr["ProductCode"] = sProductCode;
                        dr["Barcode"] = sBarcode;
                        dr["Name"] = sName;
                        dr["ProductColorName"] = sProductColorName;
                        dr["ProductSizeName"] = sProductSizeName;
                        dr["Number"] = dSetNumber;
                        dr["LUnit"] = sSUnit;
                        dr["NumSPerLUnit"] = dNumSPerLUnit;
                        dr["SellPrice"] = dSellPrice1;
                        dr["AllowDecimal"] = bAllowDecimal;
                        ProductSetDataSet.Tables["ProductSet"].Rows.Add(dr);

                        dtGProductSet.AutoSizeColumns();

                        // Makes the line just appended the grid's current row, and the label shows
                        // the new line count.
                        dtGProductSet.Row = dtGProductSet.RowCount - 1;
                        lbNumberItems2.Text = dtGProductSet.RowCount.ToString() + " รายการ";
                    }

                    dtGProductSet.AutoSizeColumns();

                    lbLastInputItem.Text = "เพิ่มลงในสินค้าชุดโดยใช้ Barcode : " + tbAutoInputSet.Text + " -> " + sName + " x " + dSetNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit;

                    // Both calls run after every successful add or merge, each with the argument
                    // 2.
                    ShowSerialNumber(2);
                    ShowExpire(2);

                    // The quantity goes back to 1 in the decimal-places format, and the code box
                    // is cleared for the next entry.
                    dData = 1;
                    tbNumberSet.Text = dData.ToString(myClass.GetDecimalPlacesFormatString());
                    dData = 0;

                    tbAutoInputSet.Text = "";

                    // Reset to false, so a successful entry returns false with an empty message,
                    // unlike the no-match result, which returns true.
                    bValidToIncludeItemSet = false;
                    ErrorMessage = "";
                }
            }
            RConn1.Close();

            return bValidToIncludeItemSet;
        }

        /// <summary>
        /// Follows the same steps as AddBarcodeToPreBuySet, but matches the text only against
        /// Product.ProductCode, with no JoinBarcode or ProductUnit fallback. As a result,
        /// dNumSPerLUnit stays 1 and sSUnit is always the product's base unit. Returns true only
        /// when no product has that code; otherwise it returns false, with ErrorMessage set when a
        /// check rejected the entry and empty after an add or merge.
        /// </summary>
        private bool AddProductCodeToPreBuySet(out string ErrorMessage)
        {
            SqlConnection RConn1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand RComm1 = RConn1.CreateCommand();
            SqlDataReader RRead;

            Int64 iPN = 0;
            System.Decimal dNumSPerLUnit = 1;
            String sName = "";
            String sSUnit = "";

            System.Decimal dSellPrice1 = 0;

            Boolean bFoundBarcode = false;
            Boolean bAllowDecimal = false;

            DataRow[] FindRow = null;

            int iProductRow = 0;
            int iSItem = 1;

            Boolean bValidToIncludeItemSet = true;

            String sProductSUnit = "";

            System.Decimal dSetProductNumber;
            System.Decimal dSetNumber;
            System.Decimal dData;
            // Parsed before the connection opens, so quantity text that is not a number throws
            // here.
            dSetNumber = System.Convert.ToDecimal(tbNumberSet.Text);

            String sProductCode = "";
            String sBarcode = "";
            long lOldSItem = 0;

            System.Decimal dProductNumber = 0;

            String sProductColorName = "";
            String sProductSizeName = "";

            ErrorMessage = "";

            RConn1.Open();

            // Needs a current row in dtGProduct; its Item value becomes the parent of any line
            // added.
            iProductRow = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
            dSetProductNumber = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);

            // Uses the same next-SItem rule as the barcode path: one more than the highest SItem
            // under this Item, or 1 when it has none.
            FindRow = BuyDDataSet.Tables["BuyD"].Select("Item=" + iProductRow.ToString(), "SItem DESC");
            iSItem = 1;
            if (FindRow.Length != 0)
            {
                iSItem =1+ System.Convert.ToInt32(FindRow[0]["SItem"]);
            }

            // Unlike the barcode path, this query is the only lookup, and the @ProductCode
            // parameter binds the raw text of the input box.
            RComm1.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Product.ProductCode = @ProductCode";
            RComm1.Parameters.AddWithValue("@ProductCode", tbAutoInputSet.Text);
            RRead = RComm1.ExecuteReader();

            int FieldCount;
            // If several products share the code, the last row read supplies all the values.
            while (RRead.Read())
            {
                FieldCount = RRead.GetOrdinal("PN"); iPN = RRead.GetInt32(FieldCount);
                FieldCount = RRead.GetOrdinal("ProductCode"); sProductCode = "";
                if (!RRead.IsDBNull(FieldCount)) { sProductCode = RRead.GetString(FieldCount).TrimEnd(); }
                FieldCount = RRead.GetOrdinal("Barcode"); sBarcode = "";
                if (!RRead.IsDBNull(FieldCount)) { sBarcode = RRead.GetString(FieldCount).TrimEnd(); } 
                FieldCount = RRead.GetOrdinal("Name"); sName = RRead.GetString(FieldCount).TrimEnd();
                FieldCount = RRead.GetOrdinal("ProductColorName");
                if (!RRead.IsDBNull(FieldCount)) { sProductColorName = RRead.GetString(FieldCount).TrimEnd(); }
                else { sProductColorName = ""; }
                FieldCount = RRead.GetOrdinal("ProductSizeName");
                if (!RRead.IsDBNull(FieldCount)) { sProductSizeName = RRead.GetString(FieldCount).TrimEnd(); }
                else { sProductSizeName = ""; }

                FieldCount = RRead.GetOrdinal("SUnit"); sProductSUnit = RRead.GetString(FieldCount).TrimEnd(); sSUnit = sProductSUnit;
                FieldCount = RRead.GetOrdinal("Price1"); dSellPrice1 = RRead.GetDecimal(FieldCount);
                FieldCount = RRead.GetOrdinal("AllowDecimal"); bAllowDecimal = RRead.GetBoolean(FieldCount);
                bFoundBarcode = true;
            }
            RRead.Close();


            // No product has this code, so nothing is changed and the method returns true with an
            // empty message.
            if (!bFoundBarcode)
            {
                //do nothing
                bValidToIncludeItemSet =true;
                ErrorMessage = "";
            }
            else
            {
                if (bValidToIncludeItemSet)
                {
                    // A product that does not allow decimals rejects a fractional quantity such as
                    // 0.5.
                    if (!bAllowDecimal)
                    {
                        if (!myClass.IsInteger(dSetNumber))
                        {
                            bValidToIncludeItemSet = false;
                            ErrorMessage = "สินค้า PN = " + iPN.ToString() + "\nชื่อ = " + sName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมา = " + dSetNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!"; 
                        }
                    }
                }

                // A PN already in BuyD under any Item with the opposite AllowDecimal flag blocks
                // this entry.
                if (bValidToIncludeItemSet)
                {
                    if (bAllowDecimal)
                    {
                        FindRow = BuyDDataSet.Tables["BuyD"].Select("PN = " + iPN.ToString()  + " AND AllowDecimal = false");
                    }
                    else
                    {
                        FindRow = BuyDDataSet.Tables["BuyD"].Select("PN = " + iPN.ToString() + " AND AllowDecimal = true");
                    }

                    if(FindRow.Length!=0)
                    {
                        bValidToIncludeItemSet = false;
                        ErrorMessage = "สินค้า PN = " + iPN.ToString() + "\nชื่อ = " + sName + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
                   }
               }

                if (bValidToIncludeItemSet)
                {
                    // With only the Product lookup, dNumSPerLUnit is still 1 when it reaches this
                    // check.
                    if (!bAllowDecimal)
                    {
                        if (!myClass.IsInteger(dNumSPerLUnit))
                        {
                            bValidToIncludeItemSet = false;
                            ErrorMessage = "สินค้า PN = " + iPN.ToString() + "\nชื่อ = " + sName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของ barcord ที่ป้อนคือ " + sSUnit + " = " + dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sProductSUnit + "\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
                        }
                    }
                }

                if (bValidToIncludeItemSet)
                {
                    // A fractional count of sets in the parent row is refused when this product
                    // does not allow decimals.
                    dProductNumber = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);
                    if (!myClass.IsInteger(dProductNumber))
                    {
                        if (!bAllowDecimal)
                        {
                            bValidToIncludeItemSet = false;
                            ErrorMessage = "สินค้า PN = " + iPN.ToString() + "\nชื่อ = " + sName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนชุดที่ต้องการขาย = " + dProductNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nซึ่งเป็นจำนวนทศนิยม\nจึงไม่สามารถเพิ่มสินค้านี้ลงไปในชุดได้ !";
                        }
                    }  
                }

                // The merge choice is the same as in AddBarcodeToPreBuySet.
                if (bValidToIncludeItemSet)
                {
                    lOldSItem = 0;
                    if (iBuySumSameBarcode == 0)
                    {
                        if (iSItem > 1)
                        {
                            // The newest line of this Item is the one with SItem iSItem - 1, and
                            // it is merged into only if it has the same PN and unit.
                            FindRow = BuyDDataSet.Tables["BuyD"].Select("Item = " + iProductRow.ToString() + " AND SItem = " + (iSItem - 1).ToString());
                            if (FindRow.Length != 0 && System.Convert.ToInt32(FindRow[0]["PN"]) == iPN && System.Convert.ToString(FindRow[0]["LUnit"]).TrimEnd() == sSUnit)
                            {
                                lOldSItem = iSItem - 1;
                            }
                        }
                    }
                    else if (iBuySumSameBarcode == 2)
                    {
                        // Mode 2 searches every line of this Item for the same PN and base unit.
                        FindRow = BuyDDataSet.Tables["BuyD"].Select("PN = " + iPN.ToString() + " AND LUnit = '" + sSUnit + "' AND Item = " + iProductRow.ToString());

                        if (FindRow.Length != 0)
                        {
                            lOldSItem = System.Convert.ToInt32(FindRow[0]["SItem"]);
                        }

                    }

                    // A merge adds the entered quantity to the stored one in both tables, and a
                    // missing ProductSet row sets an error message.
                    if (lOldSItem > 0)
                    {
                        //update
                        FindRow = BuyDDataSet.Tables["BuyD"].Select("Item = " + iProductRow.ToString() + " AND SItem = " + lOldSItem.ToString());
                        if (FindRow.Length != 0)
                        {
                            dData = System.Convert.ToDecimal(FindRow[0]["Number"]);
                            dData = dData + dSetNumber;
                            FindRow[0]["Number"] = dData;
                            FindRow = ProductSetDataSet.Tables["ProductSet"].Select("SItem = " + lOldSItem.ToString());
                            if (FindRow.Length != 0)
                            {
                                FindRow[0]["Number"] = dData;
                            }
                            else
                            {
                                bValidToIncludeItemSet = false;
                                ErrorMessage = "Error Missing Item = " + iProductRow.ToString() + " SItem = " + lOldSItem.ToString() + " In ProductSetDataSet";
                            }
                        }
                        else
                        {
                            bValidToIncludeItemSet = false;
                            ErrorMessage = "Error Missing Item = " + iProductRow.ToString() + " SItem = " + lOldSItem.ToString() + " In BuyDDataSet";
                        }
                    }
                    else
                    {

                        DataRow dr = null;
                        
                        // Appends a line with the next free SItem, zero prices and discounts, and
                        // Price1 as SellPrice.
                        dr = BuyDDataSet.Tables["BuyD"].NewRow();
                        dr["Type"] = 1;
                        dr["Item"] = iProductRow;
                        dr["SItem"] = iSItem;
                        dr["LineText"] = null;
                        dr["PN"] = iPN;
                        dr["ProductCode"] = sProductCode;
                        dr["Barcode"] = sBarcode;
                        dr["Name"] = sName;
                        dr["ProductColorName"] = sProductColorName;
                        dr["ProductSizeName"] = sProductSizeName;
                        dr["Number"] = dSetNumber;
                        dr["LUnit"] = sSUnit;
                        dr["NumSPerLUnit"] = dNumSPerLUnit;
                        dr["PriceBD"] = 0;
                        dr["DiscountCash"] = 0;
                        dr["DiscountPString"] = (System.Convert.ToDecimal("0").ToString(myClass.GetDecimalPlacesFormatString()));
                        dr["DiscountP"] = 0;
                        dr["Price"] = 0;
                        dr["SellPrice"] = dSellPrice1;
                        dr["AllowDecimal"] = bAllowDecimal;
                        BuyDDataSet.Tables["BuyD"].Rows.Add(dr);

                        // Writes the matching ProductSet row under the same SItem, so a later
                        // merge can find it.
                        dr = ProductSetDataSet.Tables["ProductSet"].NewRow();
                        dr["SItem"] = iSItem;
                        dr["PN"] = iPN;
                        dr["ProductCode"] = sProductCode;
                        dr["Barcode"] = sBarcode;
                        dr["Name"] = sName;
                        dr["ProductColorName"] = sProductColorName;
                        dr["ProductSizeName"] = sProductSizeName;
                        dr["Number"] = dSetNumber;
                        dr["LUnit"] = sSUnit;
                        dr["NumSPerLUnit"] = dNumSPerLUnit;
                        dr["SellPrice"] = dSellPrice1;
                        dr["AllowDecimal"] = bAllowDecimal;
                        ProductSetDataSet.Tables["ProductSet"].Rows.Add(dr);

                        dtGProductSet.AutoSizeColumns();

                        dtGProductSet.Row = dtGProductSet.RowCount - 1;
                        lbNumberItems2.Text = dtGProductSet.RowCount.ToString() + " รายการ";
                    }

                    dtGProductSet.AutoSizeColumns();

                    // The label shows the typed text, the product name, the quantity and the base
                    // unit.
                    lbLastInputItem.Text = "เพิ่มลงในสินค้าชุดโดยใช้ Barcode : " + tbAutoInputSet.Text + " -> " + sName + " x " + dSetNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit;

                    ShowSerialNumber(2);
                    ShowExpire(2);

                    // Quantity resets to 1 and the input box is cleared, ready for the next entry.
                    dData = 1;
                    tbNumberSet.Text = dData.ToString(myClass.GetDecimalPlacesFormatString());
                    dData = 0;

                    tbAutoInputSet.Text = "";

                    // Reset so a successful entry returns false with an empty message.
                    bValidToIncludeItemSet = false;
                    ErrorMessage = "";
                }
            }
            RConn1.Close();

            return bValidToIncludeItemSet;
        }
    }
}
