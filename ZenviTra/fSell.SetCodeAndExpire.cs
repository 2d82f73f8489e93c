/*
 * Lets a sale form add one product by code as a component of the set line selected in the main
 * grid, and records expiry or lot quantities against sale rows. AddProductCodeToPreSellSet reads
 * the product, checks decimal and stock rules, then either raises the quantity of a matching
 * component or appends twin rows to SellDDataSet and ProductSetDataSet that share one SItem. The
 * expiry helpers read the same SellD rows to find how many units each row may carry, and sum what
 * ExpireDataSet already holds. ShowExpire copies the matching expiry rows into ExpireShowDataSet
 * for display. The remaining handlers drive touch-screen number entry, the per-line discount box,
 * form close and date changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fSell : Form  
    {
        /// <summary>
        /// Validates the code in tbAutoInputSet against the Product table and, if every check
        /// passes, adds it to the set whose main-grid row is selected. The set's Item comes from
        /// dtGProduct and the per-set quantity from tbNumberSet. A product that fails a check
        /// leaves both data sets unchanged and puts its reason in ErrorMessage. One connection is
        /// opened and reused for the product query and the stock query, then closed before the
        /// method returns.
        /// </summary>
        private bool AddProductCodeToPreSellSet(out string ErrorMessage)
        {
            SqlConnection eConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand eComm = eConnection.CreateCommand();
            SqlDataReader eReader;
            
            DateTime dtNow = DateTime.Now;
            long lPN = 0;
            decimal dDefaultQuantity = 1;
            decimal dNumberInStock = 0;
            decimal dNumberInStockNS = 0;
            decimal dNumberInStockS = 0;
            decimal dSumSellProductInBillPerSUnit = 0;
            decimal dTotalSumSell;
            string sProductName = "";
            string sLUnit = "";
            string sUnitP = "";
            decimal dPrice1 = 0;
            decimal dPrice2 = 0;
            decimal dPrice3 = 0;
            decimal dPrice4 = 0;
            decimal dPrice5 = 0;
            decimal dSellPrice = 0;
            bool bCheckStatus = false;
            bool ErrorMode2 = false;
            DataRow[] MyRows = null;
            int iI = 0;
            int iNextSItem = 1;
            bool bOK = true;
            decimal dSumSameBarcode;
            decimal dActualQty;
            string sProductCode = "";
            string sBarcodeIn = "";
            long lSellSItem = 0;
            bool bActiveMin = false;
            decimal dMinNumber = 0;
            decimal dNumberSet;
            bool bCanCollectPoint = false;
            decimal dPoint = 0;
            string sProductColorName = "";
            string sProductSizeName = "";
            bool bVatStatus = true;

            // Parsed before the connection opens, so text that is not a number throws here with
            // nothing opened.
            dNumberSet = System.Convert.ToDecimal(this.tbNumberSet.Text);

            ErrorMessage = "";
            eConnection.Open();

            //------------------------------
            iI = System.Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Item"].Value);

            // The number of sets sold on the selected main-grid row; it later scales the per-set
            // quantity in the stock check.
            dSumSameBarcode = System.Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Number"].Value);                      

            // SellD holds the set's header row and its components under the same Item, so sorting
            // by SItem descending puts the highest SItem first.
            MyRows = SellDDataSet.Tables["SellD"].Select("Item=" + iI.ToString(), "SItem DESC");

            if (MyRows.Length > 0)
            {
                // The next component number is one past the highest SItem; a set with only its
                // header row (SItem 0) gets 1.
                iNextSItem = 1 + System.Convert.ToInt32(MyRows[0]["SItem"]);
            }
            //------------------------------
                                        
            eComm.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE ProductCode=@ProductCode"; 
            // The code is bound as a parameter; if several products share it, the loop below keeps
            // the values of the last row read.
            eComm.Parameters.AddWithValue("@ProductCode", tbAutoInputSet.Text);

            eReader = eComm.ExecuteReader();

            int pos = 0;

            // Each read overwrites the same locals, and ErrorMode2 becomes true only when at least
            // one product row was found.
            while (eReader.Read())
            {
                pos = eReader.GetOrdinal("PN");
                lPN = eReader.GetInt32(pos);

                pos = eReader.GetOrdinal("ProductCode");
                sProductCode = "";
                if (!eReader.IsDBNull(pos))
                {
                    sProductCode = eReader.GetString(pos).TrimEnd();
                }

                pos = eReader.GetOrdinal("Barcode");
                sBarcodeIn = "";
                if (!eReader.IsDBNull(pos))
                {
                    sBarcodeIn = eReader.GetString(pos).TrimEnd();
                }

                pos = eReader.GetOrdinal("Name");
                sProductName = eReader.GetString(pos).TrimEnd();
                                
                pos = eReader.GetOrdinal("ProductColorName");
                if (!eReader.IsDBNull(pos))
                {
                    sProductColorName = eReader.GetString(pos).TrimEnd();
                }
                else
                {
                    sProductColorName = "";
                }

                pos = eReader.GetOrdinal("ProductSizeName");
                if (!eReader.IsDBNull(pos))
                {
                    sProductSizeName = eReader.GetString(pos).TrimEnd();
                }
                else
                {
                    sProductSizeName = "";
                }

                pos = eReader.GetOrdinal("SUnit");
                sUnitP = eReader.GetString(pos).TrimEnd();
                
                // The sale unit is always the product's SUnit here, so sLUnit and sUnitP hold the
                // same text.
                sLUnit = sUnitP;

                pos = eReader.GetOrdinal("Price1");
                dPrice1 = eReader.GetDecimal(pos);
                pos = eReader.GetOrdinal("Price2");
                dPrice2 = eReader.GetDecimal(pos);
                pos = eReader.GetOrdinal("Price3");
                dPrice3 = eReader.GetDecimal(pos);
                pos = eReader.GetOrdinal("Price4");
                dPrice4 = eReader.GetDecimal(pos);
                pos = eReader.GetOrdinal("Price5");
                dPrice5 = eReader.GetDecimal(pos);

                pos = eReader.GetOrdinal("CanCollectPoint");
                bCanCollectPoint = eReader.GetBoolean(pos);

                pos = eReader.GetOrdinal("Point");
                dPoint = eReader.GetDecimal(pos);

                pos = eReader.GetOrdinal("AllowDecimal");
                bCheckStatus = eReader.GetBoolean(pos);

                // Marks that a product matched; the else branch below runs its checks only in that
                // case.
                ErrorMode2 = true;
            }

            eReader.Close();
            // No matching product gives true with an empty message and adds nothing.
            if (!ErrorMode2)
            {
                bOK = true;
                ErrorMessage = "";
            }
            else
            {                
                //เช็คสถานะ ใช้จำนวนทศนิยม
                if (bOK)
                {
                    // A product that disallows decimals rejects a fractional per-set quantity, for
                    // example 1.5.
                    if (!bCheckStatus)
                    {
                        if (!myClass.IsInteger(dNumberSet))
                        {
                            bOK = false;
                            ErrorMessage = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + sProductName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมา = " + dNumberSet.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!";
                        }
                    }
                }

                //ห้ามสศถานะ ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม
                if (bOK)
                {
                    // Refuses the product if the bill already holds rows of the same PN with the
                    // opposite AllowDecimal value, so every row of one PN carries the same flag.
                    if (bCheckStatus)
                    {
                        MyRows = SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = false");
                    }
                    else
                    {
                        MyRows = SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
                    }

                    if (MyRows.Length > 0)
                    {
                        bOK = false;
                        ErrorMessage = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + sProductName + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
                    }
                }

                //ถ้าไม่อนุญาติให้ใช้จำนวนทศนิยม แต่หน่วย barcord ที่ป้อน เป็นทศนิยม ห้ามเพิ่มรายการ
                if (bOK)
                {
                    // dDefaultQuantity is the base units per sale unit, and it is an integer
                    // check, as above.
                    if (!bCheckStatus)
                    {
                        if (!myClass.IsInteger(dDefaultQuantity))
                        {
                            bOK = false;
                            ErrorMessage = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + sProductName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของ barcord ที่ป้อนคือ " + sLUnit + " = " + dDefaultQuantity.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sUnitP + "\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
                        }
                    }
                }

                //ถ้าไม่อนุญาติให้ใช้จำนวนทศนิยม แต่ จำนวนที่กำหนดในสินค้าเป็นทศนิยม ห้ามเพิ่มรายการ
                if(bOK)
                {
                    // The set count from the main grid must also be whole when the product
                    // disallows decimals, because every set carries a whole number of these units.
                    dTotalSumSell = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);
                    if (!myClass.IsInteger(dTotalSumSell))
                    {
                        if (!bCheckStatus)
                        {
                            bOK = false;
                            ErrorMessage = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + sProductName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนชุดที่ต้องการขาย = " + dTotalSumSell.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nซึ่งเป็นจำนวนทศนิยม\nจึงไม่สามารถเพิ่มสินค้านี้ลงไปในชุดได้ !";
                        }
                    }
                }

                //ถ้าไม่สามารถขายของติดลบได้ ห้ามเพิ่มสินค้า เกิน stock
                if (bOK)
                {
                    // Stock is read only when it is needed, either for the no-negative-stock check
                    // or to show stock figures in the new rows. Otherwise the three stock values
                    // stay 0.
                    if (!myClass.bCanUseStockNegative || iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                    {
                        // Sums the branch's stock for the PN that is usable by the end of the
                        // chosen sale date. The date is built as month-day-year with 23:59:59.99,
                        // so all of that day is included.
                        eComm.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND PN=" + lPN.ToString() + " AND CanUseTime<='" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString() + " 23:59:59.99'";

                        eReader = eComm.ExecuteReader();
                        while (eReader.Read())
                        {
                            // SUM over no rows returns one row of NULLs, so the stock values stay
                            // 0 and the next check rejects the product.
                            if (!eReader.IsDBNull(0))
                            {
                                // Each sum goes through the decimal-places format string and back,
                                // so it carries only the digits that format keeps.
                                dNumberInStock = System.Convert.ToDecimal(eReader.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                                dNumberInStockNS = System.Convert.ToDecimal(eReader.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
                                dNumberInStockS = System.Convert.ToDecimal(eReader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                        }
                        eReader.Close();
                    }
                }

                if (bOK)
                {
                    if (!myClass.bCanUseStockNegative)
                    {
                        // With negative stock disallowed, zero or less on hand stops the add
                        // before any quantity is compared.
                        if (dNumberInStock <= 0)
                        {
                            bOK = false;
                            ErrorMessage = "สินค้า = '" + sProductName + "' ไม่มีเหลือใน Stock !";
                        }
                    }
                }



                if (bOK)
                {
                    if (!myClass.bCanUseStockNegative)
                    {
                        // GetNumSell gives the quantity of this PN already in the bill, in base
                        // units.
                        dSumSellProductInBillPerSUnit = GetNumSell(lPN);
                        // Per-set quantity × units per sale unit × set count, formatted after each
                        // multiplication. For example, 2 per set × 1 × 3 sets = 6; with 4 already
                        // in the bill and 8 in stock, 4 + 6 = 10 > 8, so the product is rejected.
                        dActualQty = dNumberSet * dDefaultQuantity;
                        dActualQty = System.Convert.ToDecimal(dActualQty.ToString(myClass.GetDecimalPlacesFormatString()));
                        dActualQty = dActualQty * dSumSameBarcode;
                        dActualQty = System.Convert.ToDecimal(dActualQty.ToString(myClass.GetDecimalPlacesFormatString()));

                        if (dSumSellProductInBillPerSUnit + dActualQty > dNumberInStock)
                        {
                            bOK = false;
                            dTotalSumSell = dSumSellProductInBillPerSUnit + dActualQty;
                            ErrorMessage = "สินค้า " + sProductName + "\nใน Stock มีเหลือ = " + dNumberInStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nและมีจำนวนที่ต้องการขายอยู่แล้วในบิล = " + dSumSellProductInBillPerSUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวนขายอีก " + dActualQty.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sLUnit + "\nจะทำให้สินค้ามีไม่พอขาย !";
                        }
                    }
                }

                if (bOK)
                {
                    // lSellSItem stays 0 unless a mode below finds an existing component to merge
                    // into, and 0 means a new row is added.
                    lSellSItem = 0;

                    // Mode 0 merges only with the most recently added component. It reads the set
                    // grid row at index iNextSItem - 2, so it relies on grid rows being in SItem
                    // order with no gaps.
                    if (iSellSumSameBarcode == 0)
                    {
                        if (iNextSItem > 1)
                        {
                            if (System.Convert.ToInt32(dtGProductSet.GetRow(iNextSItem - 2).Cells["PN"].Value) == lPN && System.Convert.ToString(dtGProductSet.GetRow(iNextSItem - 2).Cells["LUnit"].Value).TrimEnd() == sLUnit)
                            {
                                lSellSItem = iNextSItem - 1;
                            }
                        }
                    }
                    else if (iSellSumSameBarcode == 2)
                    {
                        // Mode 2 merges with any component of this set that has the same PN and
                        // unit. Other mode values always add a new row.
                        MyRows = SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND LUnit = '" + sLUnit + "' AND Item = " + iI.ToString());
                        if (MyRows.Length > 0)
                        {
                            lSellSItem = System.Convert.ToInt32(MyRows[0]["SItem"]);
                        }
                    }

                    // Merging adds the new per-set quantity to the existing component in SellD and
                    // copies the total to the ProductSet row with the same SItem. If either row is
                    // missing, the add fails with a message naming Item and SItem.
                    if (lSellSItem > 0)
                    {
                        MyRows = SellDDataSet.Tables["SellD"].Select("Item = " + iI.ToString() + " AND SItem = " + lSellSItem.ToString());
                        if (MyRows.Length > 0)
                        {
                            dSumSameBarcode = System.Convert.ToDecimal(MyRows[0]["Number"]);
                            dSumSameBarcode = dSumSameBarcode + dNumberSet;
                            MyRows[0]["Number"] = dSumSameBarcode;

                            MyRows = ProductSetDataSet.Tables["ProductSet"].Select("SItem = " + lSellSItem.ToString());
                            if (MyRows.Length > 0)
                            {
                                MyRows[0]["Number"] = dSumSameBarcode;
                            }
                            else
                            {
                                bOK = false;
                                ErrorMessage = "Error Missing Item = " + iI.ToString() + " SItem = " + lSellSItem.ToString() + " In ProductSetDataSet";
                            }
                        }
                        else
                        {
                            bOK = false;
                            ErrorMessage = "Error Missing Item = " + iI.ToString() + " SItem = " + lSellSItem.ToString() + " In SellDDataSet";
                        }
                    }
                    else
                    {
                        // In show-stock mode the product's alert level is read. GetNumAlert
                        // returning -1 turns the minimum off and stores 0 in its place.
                        if (iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                        {
                            dMinNumber = myClass.GetNumAlert(lPN, myClass.BranchNumber);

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

                        // Price tiers 0 to 4 of the combo box select Price1 to Price5; any other
                        // index leaves the price at 0.
                        if (cbPriceType.SelectedIndex == 0)
                        {
                            dSellPrice = dPrice1;
                        }
                        else if (cbPriceType.SelectedIndex == 1)
                        {
                            dSellPrice = dPrice2;
                        }
                        else if (cbPriceType.SelectedIndex == 2)
                        {
                            dSellPrice = dPrice3;
                        }
                        else if (cbPriceType.SelectedIndex == 3)
                        {
                            dSellPrice = dPrice4;
                        }
                        else if (cbPriceType.SelectedIndex == 4)
                        {
                            dSellPrice = dPrice5;
                        }

                        DataRow MyRow = null;

                        // The component row gets Type 1, this set's Item and the new SItem. Its
                        // bill price and discount fields start at 0, and only SellPrice holds the
                        // selected tier.
                        MyRow = SellDDataSet.Tables["SellD"].NewRow();

                        MyRow["Type"] = 1;
                        MyRow["Item"] = iI;
                        MyRow["SItem"] = iNextSItem;
                        MyRow["LineText"] = null;
                        MyRow["PN"] = lPN;
                        MyRow["ProductCode"] = sProductCode;
                        MyRow["Barcode"] = sBarcodeIn;
                        MyRow["Name"] = sProductName;
                        MyRow["ProductColorName"] = sProductColorName;
                        MyRow["ProductSizeName"] = sProductSizeName;
                        MyRow["Number"] = dNumberSet;
                        MyRow["LUnit"] = sLUnit;
                        MyRow["NumSPerLUnit"] = dDefaultQuantity;
                        MyRow["PriceBD"] = 0;
                        MyRow["DiscountCash"] = 0;
                        MyRow["DiscountPString"] = 0;
                        MyRow["DiscountP"] = 0;
                        MyRow["Price"] = 0;
                        MyRow["SellPrice"] = dSellPrice;
                        MyRow["NumStock"] = dNumberInStock;
                        MyRow["NumStockNS"] = dNumberInStockNS;
                        MyRow["NumStockS"] = dNumberInStockS;
                        MyRow["AllowDecimal"] = bCheckStatus;
                        MyRow["ActiveMin"] = bActiveMin;
                        MyRow["MinNumber"] = dMinNumber;
                        MyRow["CanCollectPoint"] = bCanCollectPoint;
                        MyRow["PointPerSUnit"] = dPoint;
                        MyRow["VatStatus"] = bVatStatus;

                        SellDDataSet.Tables["SellD"].Rows.Add(MyRow);

                        // The ProductSet row mirrors the SellD row under the same SItem, and later
                        // merges and expiry lookups depend on that pairing.
                        MyRow = ProductSetDataSet.Tables["ProductSet"].NewRow();

                        MyRow["SItem"] = iNextSItem;
                        MyRow["PN"] = lPN;
                        MyRow["ProductCode"] = sProductCode;
                        MyRow["Barcode"] = sBarcodeIn;
                        MyRow["Name"] = sProductName;
                        MyRow["ProductColorName"] = sProductColorName;
                        MyRow["ProductSizeName"] = sProductSizeName;
                        MyRow["Number"] = dNumberSet;
                        MyRow["LUnit"] = sLUnit;
                        MyRow["NumSPerLUnit"] = dDefaultQuantity;
                        MyRow["SellPrice"] = dSellPrice;
                        MyRow["NumStock"] = dNumberInStock;
                        MyRow["NumStockNS"] = dNumberInStockNS;
                        MyRow["NumStockS"] = dNumberInStockS;
                        MyRow["AllowDecimal"] = bCheckStatus;
                        MyRow["ActiveMin"] = bActiveMin;
                        MyRow["MinNumber"] = dMinNumber;
                        MyRow["CanCollectPoint"] = bCanCollectPoint;
                        MyRow["PointPerSUnit"] = dPoint;

                        ProductSetDataSet.Tables["ProductSet"].Rows.Add(MyRow);

                        dtGProductSet.AutoSizeColumns();
                        // Selects the row just added and updates the item-count label from the set
                        // grid.
                        dtGProductSet.Row = dtGProductSet.RowCount - 1;
                        lbNumberItems2.Text = dtGProductSet.RowCount.ToString() + " รายการ";
                    }

                    dtGProductSet.AutoSizeColumns();

                    lbLastInputItem.Text = "เพิ่มลงในสินค้าชุดโดยใช้ รหัสสินค้า : " + tbAutoInputSet.Text + " -> " + sProductName + " x " + dNumberSet.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sLUnit;


                    // Resets the per-set quantity to 1 and clears the code box so the next code
                    // starts fresh.
                    dDefaultQuantity = System.Convert.ToDecimal(1);
                    tbNumberSet.Text = dDefaultQuantity.ToString(myClass.GetDecimalPlacesFormatString());

                    tbAutoInputSet.Text = "";

                    // After an add or merge the method returns false with an empty message. A
                    // merge that failed above still has its own non-empty message here.
                    bOK = false;
                    ErrorMessage = "";
                }
            }
            eConnection.Close();

            return bOK;
        }

        /// <summary>
        /// Only when product expiry is enabled: a checked box hides the manual expiry grid and its
        /// add and delete buttons and shows the auto-expiry label; an unchecked box does the
        /// reverse.
        /// </summary>
        private void cbAutoExpire_CheckedChanged(object sender, EventArgs e)
        {
            if (myClass.bCanUseProductExpire)
            {
                if (cbAutoExpire.Checked)
                {
                    dtGExpire.Visible = false;
                    lbAutoExpire.Visible = true;
                    btAddSerial.Visible = false;
                    btDeleteSerial.Visible = false;
                }
                else
                {
                    dtGExpire.Visible = true;
                    lbAutoExpire.Visible = false;
                    btAddSerial.Visible = true;
                    btDeleteSerial.Visible = true;
                }
            }
        }

        /// <summary>
        /// Spreads NumExpireIn units of one expiry date and lot across the bill rows of PNIn in
        /// Item then SItem order. Each row is filled up to its remaining room (its maximum minus
        /// what ExpireDataSet already holds) before the next row is used. For example, with room of
        /// 3 and 5 and 4 units, the first row gets 3 and the second 1. Units left over after every
        /// row is full are not recorded.
        /// </summary>
        private void AutoInsertExpireDataSet(long PNIn, DateTime ExpireIn, string LotNumberIn, decimal NumExpireIn)
        {
            DataRow[] MyRows = null;
            DataRow MyRow = null;
            long lType = 0;
            long lItem = 0;
            long lSItem = 0;
            decimal dNumP = 0;
            decimal dMaxInput = 0;                         

            MyRows = SellDDataSet.Tables["SellD"].Select("PN = " + PNIn.ToString(), "Item ASC, SItem ASC");
            for (int iI = 0; iI < MyRows.Length; iI++)
            {
                lType = System.Convert.ToInt32(MyRows[iI]["Type"]);
                lItem = System.Convert.ToInt32(MyRows[iI]["Item"]);
                lSItem = System.Convert.ToInt32(MyRows[iI]["SItem"]);

                dMaxInput = GetMaxExpireInRowFromSellDDataSet(lItem, lSItem);

                dNumP = dMaxInput - GetNumExpireInRowFromSellDDataSet(lItem, lSItem);
                // Rows that are already full, or that have no room, are skipped.
                if (dNumP > 0)
                {
                    // If the rest covers this row's room, the row is filled and the rest is
                    // reduced; otherwise all of the rest goes to this row and it drops to 0.
                    if (NumExpireIn >= dNumP)
                    {
                        MyRow = ExpireDataSet.Tables["Expire"].NewRow();
                        MyRow["Item"] = lItem;
                        MyRow["SItem"] = lSItem;
                        MyRow["PN"] = PNIn;
                        MyRow["Expire"] = ExpireIn;
                        MyRow["LotNumber"] = LotNumberIn;
                        MyRow["Number"] = dNumP;

                        ExpireDataSet.Tables["Expire"].Rows.Add(MyRow);

                        NumExpireIn = NumExpireIn - dNumP;
                    }
                    else
                    {
                        MyRow = ExpireDataSet.Tables["Expire"].NewRow();
                        MyRow["Item"] = lItem;
                        MyRow["SItem"] = lSItem;
                        MyRow["PN"] = PNIn;
                        MyRow["Expire"] = ExpireIn;
                        MyRow["LotNumber"] = LotNumberIn;
                        MyRow["Number"] = NumExpireIn;

                        ExpireDataSet.Tables["Expire"].Rows.Add(MyRow);

                        NumExpireIn = 0;
                    }
                }

                if (NumExpireIn == 0)
                {
                    // Setting the index to the length ends the loop once nothing is left to place.
                    iI = MyRows.Length;
                }
            }
        }
           
                        
        /// <summary>
        /// The number of base units a bill row may carry in expiry records: Number × NumSPerLUnit,
        /// passed through the decimal-places format. For a set component (SItemIn &gt; 0) this is
        /// also multiplied by the Number of the set's header row, so 3 per set × 1 × 2 sets = 6. If
        /// the header row or the row itself is missing, the result is 0.
        /// </summary>
        public decimal GetMaxExpireInRowFromSellDDataSet(long ItemIn, long SItemIn)
        {
            DataRow[] MyRows = null;

            decimal dNumP = 0;
            decimal dPerSUnit = 0;
            decimal dNumIN = 0;
            decimal dNumINPerSUnitOFItem = 0;
            decimal dMaxInput = 0;

                if (SItemIn > 0)
                {
                    MyRows = SellDDataSet.Tables["SellD"].Select("Item = " + ItemIn.ToString() + " AND SItem = 0");
                    if (MyRows.Length > 0)
                    {
                        dNumINPerSUnitOFItem = System.Convert.ToDecimal(MyRows[0]["Number"]);
                    }
                }

                MyRows = SellDDataSet.Tables["SellD"].Select("Item = " + ItemIn.ToString() + " AND SItem = " + SItemIn.ToString());
                dMaxInput = 0;
                if (MyRows.Length > 0)
                {
                    dNumP = System.Convert.ToDecimal(MyRows[0]["Number"]);
                    dPerSUnit = System.Convert.ToDecimal(MyRows[0]["NumSPerLUnit"]);

                    dNumIN = dNumP * dPerSUnit;
                    dNumIN = System.Convert.ToDecimal(dNumIN.ToString(myClass.GetDecimalPlacesFormatString()));

                    if(SItemIn > 0)
                    {
                        dNumIN = dNumIN * dNumINPerSUnitOFItem;
                        dNumIN = System.Convert.ToDecimal(dNumIN.ToString(myClass.GetDecimalPlacesFormatString()));
                    }

                    dMaxInput = dNumIN;
                }

            return dMaxInput;
        }

        /// <summary>
        /// Totals the expiry quantity already recorded for one bill row, or 0 if it has none.
        /// </summary>
        public decimal GetNumExpireInRowFromSellDDataSet(long ItemIn, long SItemIn)
        {
            DataRow[] MyRows = null;

            decimal dNumberTotal = 0;

                MyRows = ExpireDataSet.Tables["Expire"].Select("Item = " + ItemIn.ToString() + " AND SItem = " + SItemIn.ToString());

            for (int iI = 0; iI < MyRows.Length; iI++)
            {
                dNumberTotal = dNumberTotal + System.Convert.ToDecimal(MyRows[iI]["Number"]);
            }

            return dNumberTotal;
        }

        /// <summary>
        /// Totals the expiry quantity recorded for a product across every bill row.
        /// </summary>
        public decimal GetNumExpireByProductFromSellDDataSet(long PNIn)
        {
            DataRow[] MyRows = null;

            decimal dNumberTotal = 0;

            MyRows = ExpireDataSet.Tables["Expire"].Select("PN = " + PNIn.ToString());
            
            for (int iI = 0; iI < MyRows.Length; iI++)
            {
                dNumberTotal = dNumberTotal + System.Convert.ToDecimal(MyRows[iI]["Number"]);
            }

            return dNumberTotal;
        }

        /// <summary>
        /// Totals one product's expiry quantity for an exact expiry DateTime and lot. Stored lot
        /// numbers are trimmed of trailing spaces before comparing, but LotNumberIn is compared as
        /// given.
        /// </summary>
        public decimal GetNumExpireByPNAndExpireFromSellDDataSet(long PNIn, DateTime ExpireIn, string LotNumberIn)
        {
            DataRow[] MyRows = null;            

            decimal dNumberTotal = 0;

            MyRows = ExpireDataSet.Tables["Expire"].Select("PN = " + PNIn.ToString());

            for (int iI = 0; iI < MyRows.Length; iI++)
            {
                if (ExpireIn == System.Convert.ToDateTime(MyRows[iI]["Expire"]))
                {
                    if(LotNumberIn == System.Convert.ToString(MyRows[iI]["LotNumber"]).TrimEnd())
                    {
                        dNumberTotal = dNumberTotal + System.Convert.ToDecimal(MyRows[iI]["Number"]);
                    }
                }
            }

            return dNumberTotal;
        }


        /// <summary>
        /// Rebuilds ExpireShowDataSet for the selected line and sets the max and count labels; it
        /// does nothing unless product expiry is enabled. In Show mode it reads the main grid, and
        /// in any other mode it reads the set grid.
        /// </summary>
        private void ShowExpire(int ShowType)
        {
            if (myClass.bCanUseProductExpire)
            {
                DataRow MyRow = null;

                ExpireShowDataSet.Tables["Expire"].Rows.Clear();
                if (ShowType == (int)Def.ShowSerialNumberType.Show)
                {
                    if (dtGProduct.SelectedItems.Count == 1)
                    {
                        // A main-grid row of Type 0 lists its own expiry rows (SItem 0). Any other
                        // Type only shows its name as the set name and zeroes the labels.
                        if (System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 0)
                        {
                            DataRow[] MyRows1 = null;

                            int iItemP = 0;
                            long lPNP = 0;
                            decimal dMaxNumP = 0;
                                                        
                            lbSetName.Text = "";
                            lbProductName.Text = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();

                            iItemP = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                            lPNP = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);

                            // The max label uses the same limit AutoInsertExpireDataSet fills
                            // against, so both agree on the row's room.
                            dMaxNumP = GetMaxExpireInRowFromSellDDataSet(iItemP, 0);
                                                        
                            MyRows1 = ExpireDataSet.Tables["Expire"].Select("Item = " + iItemP.ToString() + " AND SItem = 0", "Expire ASC, LotNumber ASC");

                            for (int iI = 0; iI < MyRows1.Length; iI++)
                            {
                                MyRow = ExpireShowDataSet.Tables["Expire"].NewRow();

                                MyRow["Item"] = System.Convert.ToInt32(MyRows1[iI]["Item"]);
                                MyRow["SItem"] = System.Convert.ToInt32(MyRows1[iI]["SItem"]);
                                MyRow["PN"] = System.Convert.ToInt32(MyRows1[iI]["PN"]);
                                MyRow["Expire"] = System.Convert.ToDateTime(MyRows1[iI]["Expire"]);
                                MyRow["LotNumber"] = System.Convert.ToString(MyRows1[iI]["LotNumber"]).TrimEnd();
                                MyRow["Number"] = System.Convert.ToDecimal(MyRows1[iI]["Number"]);

                                ExpireShowDataSet.Tables["Expire"].Rows.Add(MyRow);                                
                            }

                            dtGExpire.AutoSizeColumns();

                            btAddSerial.Enabled = true;
                            btDeleteSerial.Enabled = true;

                            lbMaxSerial.Text = "Max " + dMaxNumP.ToString(myClass.GetDecimalPlacesFormatString());
                            lbNumberItems3.Text = GetNumExpireInRowFromSellDDataSet(iItemP, 0).ToString(myClass.GetDecimalPlacesFormatString());

                            
                        }
                        else
                        {
                            lbMaxSerial.Text = "Max 0";
                            lbNumberItems3.Text = "0";
                            lbSetName.Text = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                            lbProductName.Text = "";
                        }
                    }
                    else
                    {
                        lbSetName.Text = "";
                        lbProductName.Text = "";
                        lbMaxSerial.Text = "Max 0";
                        lbNumberItems3.Text = "0";
                    }
                }
                else
                {
                    if (dtGProductSet.SelectedItems.Count == 1 && dtGProductSet.RowCount > 0)
                    {
                        lbProductName.Text = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Name"].Value).TrimEnd();

                        DataRow[] MyRows1 = null;

                        int iItemP = 0;
                        int iSItemP = 0;
                        long lPNP = 0;
                        decimal dMaxNumP = 0;

                        // Item comes from the main grid's selected row and SItem from the set
                        // grid's selected row, so both selections must refer to the same set.
                        iItemP = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                        iSItemP = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["SItem"].Value);
                        lPNP = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["PN"].Value);

                        dMaxNumP = GetMaxExpireInRowFromSellDDataSet(iItemP, iSItemP);

                        MyRows1 = ExpireDataSet.Tables["Expire"].Select("Item = " + iItemP.ToString() + " AND SItem = " + iSItemP.ToString(), "Expire ASC, LotNumber ASC");

                        for (int iI = 0; iI < MyRows1.Length; iI++)
                        {
                            MyRow = ExpireShowDataSet.Tables["Expire"].NewRow();

                            MyRow["Item"] = System.Convert.ToInt32(MyRows1[iI]["Item"]);
                            MyRow["SItem"] = System.Convert.ToInt32(MyRows1[iI]["SItem"]);
                            MyRow["PN"] = System.Convert.ToInt32(MyRows1[iI]["PN"]);
                            MyRow["Expire"] = System.Convert.ToDateTime(MyRows1[iI]["Expire"]);
                            MyRow["LotNumber"] = System.Convert.ToString(MyRows1[iI]["LotNumber"]).TrimEnd();
                            MyRow["Number"] = System.Convert.ToDecimal(MyRows1[iI]["Number"]);

                            ExpireShowDataSet.Tables["Expire"].Rows.Add(MyRow);
                        }

                        dtGExpire.AutoSizeColumns();

                        btAddSerial.Enabled = true;
                        btDeleteSerial.Enabled = true;

                        lbMaxSerial.Text = "Max " + dMaxNumP.ToString(myClass.GetDecimalPlacesFormatString());
                        lbNumberItems3.Text = GetNumExpireInRowFromSellDDataSet(iItemP, iSItemP).ToString(myClass.GetDecimalPlacesFormatString());
                    }
                    else
                    {
                        lbProductName.Text = "";
                        lbMaxSerial.Text = "Max 0";
                        lbNumberItems3.Text = "0";
                    }
                }
            }

            
        }

        /// <summary>
        /// Opens the touch number pad and copies the result into the sale quantity; focus returns
        /// to the code box even on cancel.
        /// </summary>
        private void btNumber_Click(object sender, EventArgs e)
        {
            fTouchScreenNumberInput fTouchScreenNumberInputForm = new fTouchScreenNumberInput();
            fTouchScreenNumberInputForm.myClass = myClass;
            fTouchScreenNumberInputForm.lbSourceName.Text = "จำนวนที่ต้องการขาย";
            if (fTouchScreenNumberInputForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbNumber.Text = fTouchScreenNumberInputForm.lbNumber.Text;
            }
            tbAutoInput.Focus();
        }

        private void btDCPercent_Click(object sender, EventArgs e)
        {
            decimal dTemp = 0;  
            
            fTouchScreenNumberInput fTouchScreenNumberInputForm = new fTouchScreenNumberInput();
            fTouchScreenNumberInputForm.myClass = myClass;
            fTouchScreenNumberInputForm.lbSourceName.Text = "ส่วนลด % (ของทั้งบิล)";
            if (fTouchScreenNumberInputForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                dTemp = System.Convert.ToDecimal(fTouchScreenNumberInputForm.lbNumber.Text);

                // Bill-wide percent discounts of 100 or more are refused with a message and leave
                // the field unchanged.
                if (dTemp < 100)
                {
                    tbDCPercent.Text = fTouchScreenNumberInputForm.lbNumber.Text;
                }
                else
                {
                    MessageBox.Show("ส่วนลด % ที่ป้อน = " + dTemp.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nส่วนลดจะต้องไม่เกิน 99.99% !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            tbAutoInput.Focus();
        }

        /// <summary>
        /// Same pad for the bill-wide cash discount, with no range check here.
        /// </summary>
        private void btDCCash_Click(object sender, EventArgs e)
        {
            fTouchScreenNumberInput fTouchScreenNumberInputForm = new fTouchScreenNumberInput();
            fTouchScreenNumberInputForm.myClass = myClass;
            fTouchScreenNumberInputForm.lbSourceName.Text = "ส่วนลดเงินสด (ของทั้งบิล)";
            if (fTouchScreenNumberInputForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbDCCash.Text = fTouchScreenNumberInputForm.lbNumber.Text;
            }
            tbAutoInput.Focus();
        }

        /// <summary>
        /// Bolds the related button, highlights the box and selects its text so typing replaces it.
        /// </summary>
        private void tbDCPercentLine_Enter(object sender, EventArgs e)
        {
            btDCPercentLine.Font = new Font(btDCPercentLine.Font.Name, btDCPercentLine.Font.Size, FontStyle.Bold);
            tbDCPercentLine.BackColor = Color.Yellow;
            tbDCPercentLine.SelectAll();
        }

        private void tbDCPercentLine_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 46 is the Delete key. The text is rebuilt as it would be after the delete,
            // either removing the selection or the character after the caret, and the key is
            // blocked if the result would exceed 99.99.
            if (e.KeyValue == 46)
            {
                string sTextTarget;

                if (tbDCPercentLine.SelectionLength > 0)
                {
                    sTextTarget = tbDCPercentLine.Text.Remove(tbDCPercentLine.SelectionStart, tbDCPercentLine.SelectionLength);
                }
                else if (tbDCPercentLine.Text.Length > tbDCPercentLine.SelectionStart)
                {
                    sTextTarget = tbDCPercentLine.Text.Remove(tbDCPercentLine.SelectionStart, 1);
                }
                else
                {
                    sTextTarget = tbDCPercentLine.Text;
                }

                if (sTextTarget != "")
                {
                    // A result such as "." that cannot be parsed is not over the limit.
                    if (decimal.TryParse(sTextTarget, out decimal dTextTarget) && dTextTarget > (decimal)99.99)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void tbDCPercentLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            // myClass.CheckPercent decides whether the typed character may enter at the caret; any
            // character it rejects is dropped.
            if (!myClass.CheckPercent(e.KeyChar, tbDCPercentLine.Text, tbDCPercentLine.SelectionStart, tbDCPercentLine.SelectionLength))
            {
                e.Handled = true;
            }

            // Enter moves focus back to the code box, which also triggers the Leave handling
            // below.
            if (e.KeyChar == 13)
            {
                tbAutoInput.Focus();
            }
        }

        private void tbDCPercentLine_Leave(object sender, EventArgs e)
        {
            btDCPercentLine.Font = new Font(btDCPercentLine.Font.Name, btDCPercentLine.Font.Size, FontStyle.Regular);
            tbDCPercentLine.BackColor = System.Drawing.SystemColors.Window;

            tbDCPercentLineLeave();
        }

        /// <summary>
        /// Normalizes the per-line discount text: anything ToDecimal cannot parse, including an
        /// empty box, becomes 0, then the value is written back in the decimal-places format.
        /// </summary>
        private void tbDCPercentLineLeave()
        {
            decimal dValue = 0;
            try
            {
                dValue = System.Convert.ToDecimal(tbDCPercentLine.Text);
            }
            catch
            {
                dValue = 0;
            }

            tbDCPercentLine.Text = dValue.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void fSell_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On close, the customer display is returned to its welcome text and its product list
            // is cleared; any error while clearing is ignored.
            myClass.ShowCustomerDisplay(0, myClass.strCustomerDisplayWelcomeText, "", 0, 0, 0, 0, 0);
            if (myClass.m_fCustomerDisplayForm != null)
            {
                try
                {
                    myClass.m_fCustomerDisplayForm.ProductDataSet.Clear();
                }
                catch
                { }
            }
        }

        private void dpDate_ValueChanged(object sender, EventArgs e)
        {
            // While m_btmTimeChangeTik is set, date changes do not re-run these checks. Otherwise
            // the availability checks run first, so that CalculateSumMoney totals with the results
            // for the new date.
            if (!m_btmTimeChangeTik)
            {
                CheckPMTCanUse();
                CheckPMTMPackageCanUse();
                CheckCPointCanUse();
                CalculateSumMoney();
            }
        }
    }
}
