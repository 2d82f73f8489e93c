/*
 * Adds a sale line to the bill open in the fSell form. The product is found by the code typed into
 * the auto-input box, and the quantity comes from the quantity box. The method reads the product's
 * price set, member discount and volume thresholds, then applies customer, manual and last-sell
 * pricing. It checks the decimal-quantity rules and the stock before it changes the bill. The bill
 * lives in two in-memory tables, SellD and Product, linked by the Item number: a new line is
 * written to both, and a merge into an earlier line updates both. On success it refreshes the
 * totals, resets the input boxes and sends the line to the customer display.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using Janus.Windows.GridEX;
using Microsoft.DirectX.AudioVideoPlayback;
using System.Management;
using System.Net.NetworkInformation;

namespace ZenviTra
{
	public partial class fSell : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns true, with an empty ErrorMessage, only when no product has the typed code;
        /// nothing on the bill changes in that case. A rejected input returns false with a message.
        /// A successful add or merge also returns false, but with an empty message, so ErrorMessage
        /// is what separates the two outcomes. One connection and one command serve every query, so
        /// each reader is closed before the next ExecuteReader call.
        /// </summary>
        private bool AddProductCodeToPreSellD(out string ErrorMessage)
        {
            SqlConnection clientConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = clientConnection.CreateCommand();
            SqlDataReader reader;
            DateTime dtNow = DateTime.Now;
            long lPN = 0;
            decimal decPrice = 0;
            decimal decDefaultNumPrice1 = 0;
            decimal decDefaultNumPrice2 = 0;
            decimal decDefaultNumPrice3 = 0;
            int iItem = 1;
            int index;
            decimal decPrice1 = 0;
            decimal decPrice2 = 0;
            decimal decPrice3 = 0;
            decimal decPrice4 = 0;
            decimal decPrice5 = 0;
            string sUnit = "";
            string sDescription = "";
            string sDescription2 = "";
            decimal decMinPrice = 0;
            decimal decNumPrice2 = 0;
            decimal decNumPrice3 = 0;
            decimal decNumPrice4 = 0;
            decimal decNumPrice5 = 0;
            decimal decNumberS = 0;
            string sProductCode = "";
            string sBarcode = "";
            string sProductColorName = "";
            String sProductSizeName = "";
            DataRow[] Rows = null;
            decimal decDiscountP = 0;
            // decNumData is the count of units per sold unit, written to NumSPerLUnit. It starts
            // at 1 and is not changed in this method, so the stock check below works on the
            // entered quantity itself.
            decimal decNumData = 1;
            decimal decNumber = 0;
            decimal decVolumePrice = 0;
            decimal decSpUnitData;
            decimal decSumPrice = 0;
            long lItem;
            bool bVatStatus = true;
            long lCustomerNumber = 0;
            long lGroupID = 0;
            long lBrandID = 0;
            bool bFound = false;
            bool bAllowDecimal = false;
            bool bCanCollectPoint = false;
            decimal decPoint = 0;
            decimal decNumAlert = 0;
            bool bActiveMin = false;
            decimal decAllBarcodeSelectedNum = 1;
            decimal decAbleSellQty = 0;
            decimal decNewTotalSellNum = 0;
            decimal decNumStock = 0;
            decimal decNumStockNS = 0;
            decimal decBDiscountP = 0;
            // -1 means no customer-specific price was found. Any other value replaces the tier and
            // volume price of a new line and is stored as CustomerPrice on the Product row.
            decimal decIsSMPrice = -1;
            // Starts as zero formatted with the configured decimal places. This text is the
            // discount stored on the line, and merge mode 0 compares it against the previous line.
            string sDiscountPString = decDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
            string sPicName = "";
            Boolean bRes = true;
            // sSrc keeps "0.00" when the member level is not 1, 2 or 3, so such customers get no
            // member discount.
            string sSrc = "0.00";
            long lPiV = 0;
            lCustomerNumber = this.lCustomerNumber;
            // The quantity is parsed before the connection opens. Text that is not a number makes
            // Convert.ToDecimal throw.
            decAllBarcodeSelectedNum = Convert.ToDecimal(tbNumber.Text);
            ErrorMessage = "";

            clientConnection.Open();
             
            // Sorting by Item descending puts the highest Item number first, and the new line gets
            // one more than it. For example, items 1, 2 and 5 give 6, and an empty bill gives 1;
            // gaps are never refilled.
            Rows = this.SellDDataSet.Tables["SellD"].Select("", "Item DESC");
            iItem = 1;
            if (Rows.Length > 0)
            {
                iItem = 1 + Convert.ToInt32(Rows[0]["Item"]);
            }

            // The price-list join matches only a ProductPriceD row for the selected list
            // iProductPriceID, for the product's own sales unit, with a null Status. Without such
            // a row every Group column comes back null. The colour and size joins are outer joins
            // too, so their names may be null.
            cmd.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,Product.VolumeID,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID',RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String',RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String',RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String',Product.GroupID,Product.BrandID,CAST (Product.VatStatus AS BIT) AS 'VatStatus',CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',RTRIM(Product.PicName) AS 'PicName' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN ProductPriceD ON Product.PN = ProductPriceD.PN  AND Product.SUnit = ProductPriceD.Unit  AND ProductPriceD.ID = " + iProductPriceID.ToString() + "  AND ProductPriceD.Status IS NULL WHERE Product.ProductCode=@ProductCode";
            // The typed text is passed as a parameter and must equal Product.ProductCode exactly.
            cmd.Parameters.AddWithValue("@ProductCode", tbAutoInput.Text);
            {
                reader = cmd.ExecuteReader();
                // If several products share the code, each row overwrites the same variables, so
                // the last row read is the one used.
                while (reader.Read())
                {
                    index = reader.GetOrdinal("PN");
                    // PN is read with GetInt32, so the column must be an int even though it is
                    // held in a long.
                    lPN = reader.GetInt32(index);
                    index = reader.GetOrdinal("ProductCode");
                    sProductCode = "";
                    if (!reader.IsDBNull(index))
                    {
                        sProductCode = reader.GetString(index).TrimEnd();
                    }
                    index = reader.GetOrdinal("Barcode");
                    sBarcode = "";
                    if (!reader.IsDBNull(index))
                    {
                        sBarcode = reader.GetString(index).TrimEnd();
                    }
                    index = reader.GetOrdinal("Name");
                    // Name and SUnit are read without a null check, so both must be non-null in
                    // Product.
                    sDescription = reader.GetString(index).TrimEnd();
                    index = reader.GetOrdinal("ProductColorName");
                    if (!reader.IsDBNull(index))
                    {
                        sProductColorName = reader.GetString(index).TrimEnd();
                    }
                    else
                    {
                        sProductColorName = "";
                    }
                    index = reader.GetOrdinal("ProductSizeName");
                    if (!reader.IsDBNull(index))
                    {
                        sProductSizeName = reader.GetString(index).TrimEnd();
                    }
                    else
                    {
                        sProductSizeName = "";
                    }
                    index = reader.GetOrdinal("SUnit");
                    sUnit = reader.GetString(index).TrimEnd();
                    // The sales unit is also the line unit (LUnit). It is used for the customer
                    // price lookup, for merge matching and in the error messages.
                    sDescription2 = sUnit;

                    // A null GroupPrice1 means no price-list row matched. The five prices, the
                    // minimum price, the quantity thresholds and the volume ID are then all taken
                    // from Product; otherwise they are all taken from the price list, never a mix
                    // of the two.
                    index = reader.GetOrdinal("GroupPrice1");
                    if (reader.IsDBNull(index))
                    {
                        index = reader.GetOrdinal("Price1");
                        decPrice1 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("Price2");
                        decPrice2 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("Price3");
                        decPrice3 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("Price4");
                        decPrice4 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("Price5");
                        decPrice5 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("MinPrice");
                        decMinPrice = reader.GetDecimal(index);
                        index = reader.GetOrdinal("NumPrice2");
                        decNumPrice2 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("NumPrice3");
                        decNumPrice3 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("NumPrice4");
                        decNumPrice4 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("NumPrice5");
                        decNumPrice5 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("VolumeID");
                        // A null VolumeID becomes 0, which skips the ProductVolume lookup below.
                        if (!reader.IsDBNull(index))
                        {
                            lPiV = reader.GetInt32(index);
                        }
                        else
                        {
                            lPiV = 0;
                        }
                    }
                    else
                    {
                        index = reader.GetOrdinal("GroupPrice1");
                        decPrice1 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("GroupPrice2");
                        decPrice2 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("GroupPrice3");
                        decPrice3 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("GroupPrice4");
                        decPrice4 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("GroupPrice5");
                        decPrice5 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("GroupMinPrice");
                        decMinPrice = reader.GetDecimal(index);
                        index = reader.GetOrdinal("GroupNumPrice2");
                        decNumPrice2 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("GroupNumPrice3");
                        decNumPrice3 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("GroupNumPrice4");
                        decNumPrice4 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("GroupNumPrice5");
                        decNumPrice5 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("ProductPriceVolumeID");
                        if (!reader.IsDBNull(index))
                        {
                            lPiV = reader.GetInt32(index);
                        }
                        else
                        {
                            lPiV = 0;
                        }
                    }
                    // The member level picks one of three discount strings on the product.
                    // GetRealDiscountPercentFromString then turns the text into a percentage,
                    // while the text itself is kept for the line.
                    if (m_lMemberLevel == 1)
                    {
                        index = reader.GetOrdinal("MDiscountP1String");
                        sSrc = reader.GetString(index).TrimEnd();
                    }
                    else if (m_lMemberLevel == 2)
                    {
                        index = reader.GetOrdinal("MDiscountP2String");
                        sSrc = reader.GetString(index).TrimEnd();
                    }
                    else if (m_lMemberLevel == 3)
                    {
                        index = reader.GetOrdinal("MDiscountP3String");
                        sSrc = reader.GetString(index).TrimEnd();
                    }
                    
                    decDiscountP = myClass.GetRealDiscountPercentFromString(sSrc);
                    index = reader.GetOrdinal("GroupID");
                    lGroupID = reader.GetInt32(index);
                    index = reader.GetOrdinal("BrandID");
                    lBrandID = reader.GetInt32(index);
                    index = reader.GetOrdinal("VatStatus");
                    // VatStatus, CanCollectPoint and AllowDecimal are cast to BIT in the SQL, so
                    // GetBoolean can read them.
                    bVatStatus = reader.GetBoolean(index);
                    index = reader.GetOrdinal("CanCollectPoint");
                    bCanCollectPoint = reader.GetBoolean(index);
                    index = reader.GetOrdinal("Point");
                    decPoint = reader.GetDecimal(index);
                    index = reader.GetOrdinal("AllowDecimal");
                    bAllowDecimal = reader.GetBoolean(index);
                    index = reader.GetOrdinal("PicName");
                    if (!reader.IsDBNull(index))
                    {
                        sPicName = reader.GetString(index).TrimEnd();
                    }
                    else
                    {
                        sPicName = "";
                    }
                    bFound = true;
                }
                reader.Close();
                // A volume ID from whichever source was used replaces only the four quantity
                // thresholds with those of the ProductVolume row; the prices stay as read. If the
                // ID has no row, the earlier thresholds remain.
                if (lPiV > 0)
                {
                    cmd.CommandText = "SELECT ProductVolume.NumPrice2,ProductVolume.NumPrice3,ProductVolume.NumPrice4,ProductVolume.NumPrice5 FROM ProductVolume  WHERE ProductVolume.ID = " + lPiV.ToString();
                    reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        index = reader.GetOrdinal("NumPrice2");
                        decNumPrice2 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("NumPrice3");
                        decNumPrice3 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("NumPrice4");
                        decNumPrice4 = reader.GetDecimal(index);
                        index = reader.GetOrdinal("NumPrice5");
                        decNumPrice5 = reader.GetDecimal(index);
                    }
                    reader.Close();
                }

                if (!bFound)
                {
                    bRes = true;
                    ErrorMessage = "";
                }
                else
                {
                    if (bRes)
                    {
                        // A product that does not allow decimals rejects a fractional entered
                        // quantity such as 1.5.
                        if (!bAllowDecimal)
                        {
                            if (!myClass.IsInteger(decAllBarcodeSelectedNum))
                            {
                                bRes = false;
                                ErrorMessage = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + sDescription + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมา = " + decAllBarcodeSelectedNum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!";
                            }
                        }
                    }
                    if (bRes)
                    {
                        // Lines for the same PN already on the bill must carry the same
                        // AllowDecimal flag the product has now. Any line with the opposite flag
                        // blocks the add.
                        if (bAllowDecimal)
                        {
                            Rows = this.SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = false");
                        }
                        else
                        {
                            Rows = this.SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
                        }
                        if (Rows.Length > 0)
                        {
                            bRes = false;
                            ErrorMessage = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + sDescription + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
                        }
                    }
                    if (bRes)
                    {
                        // The same integer rule applies to the units-per-sold-unit value.
                        if (!bAllowDecimal)
                        {
                            if (!myClass.IsInteger(decNumData))
                            {
                                bRes = false;
                                ErrorMessage = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + sDescription + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของ barcode ที่ป้อนคือ " + sDescription2 + " = " + decNumData.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sUnit + "\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
                            }
                        }
                    }
                    if (bRes)
                    {
                        // Discounts are applied in order, each later source overriding the
                        // earlier. The member discount counts only when it is above zero, since
                        // decBDiscountP starts at 0. A customer price row then replaces the price
                        // and both discount fields. Finally a positive manual line discount
                        // replaces the discount again. For example, member 5%, customer 8% and
                        // manual 10% give 10%; with manual 0 the line gets 8%.
                        if (decDiscountP > decBDiscountP)
                        {
                            decBDiscountP = decDiscountP;
                            sDiscountPString = sSrc;
                        }
                        if (lCustomerNumber > 0)
                        {
                            // The lookup is by PN, customer number and line unit, for rows with a
                            // null Status, and only the first row is read. DiscountPString is read
                            // with GetString, so it must be non-null.
                            cmd.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP FROM CustomerPrice WHERE CustomerPrice.PN = " + lPN.ToString() + " AND CustomerPrice.CustomerNumber = " + lCustomerNumber.ToString() + " AND CustomerPrice.LUnit = @LUnit AND CustomerPrice.Status IS NULL ";
                            // Clearing drops @ProductCode, left over from the first query, before
                            // @LUnit is added to the reused command.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@LUnit", sDescription2);
                            reader = cmd.ExecuteReader();
                            if (reader.HasRows == true)
                            {
                                if (reader.Read())
                                {
                                    decIsSMPrice = reader.GetDecimal(0);
                                    sDiscountPString = reader.GetString(1).TrimEnd();
                                    decBDiscountP = reader.GetDecimal(2);
                                }
                            }
                            reader.Close();
                        }
                        // The manual line discount box is parsed on every add, so text that is not
                        // a number throws here.
                        if (Convert.ToDecimal(tbDCPercentLine.Text) > 0)
                        {
                            decBDiscountP = Convert.ToDecimal(tbDCPercentLine.Text);
                            sDiscountPString = decBDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                        }
                    }
                    if (bRes)
                    {
                        // Stock is read when negative stock is not allowed, which the checks below
                        // need, or when the form shows stock on its lines. Otherwise the three
                        // stock values stay 0 in the new row.
                        if (!myClass.bCanUseStockNegative || iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                        {
                            // Sums the branch's stock for the PN, counting only entries usable by
                            // the end of the bill date in dpDate. The date is built as
                            // month-day-year with 23:59:59.99 so that the whole day is included.
                            // SUM returns one row, which is null when no stock rows exist, and
                            // then the zeros remain.
                            cmd.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND PN=" + lPN.ToString() + " AND CanUseTime<='" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString() + " 23:59:59.99'";
                            reader = cmd.ExecuteReader();
                            while (reader.Read())
                            {
                                if (!reader.IsDBNull(0))
                                {
                                    decimal decNum = reader.GetDecimal(0);
                                    // Formatting with the decimal-place format and parsing back
                                    // rounds to the configured places; with two places, 3.456
                                    // becomes 3.46.
                                    decNumStock = Convert.ToDecimal(decNum.ToString(myClass.GetDecimalPlacesFormatString()));
                                    decNum = reader.GetDecimal(1);
                                    decNumStockNS = Convert.ToDecimal(decNum.ToString(myClass.GetDecimalPlacesFormatString()));
                                    decNum = reader.GetDecimal(2);
                                    decNumberS = Convert.ToDecimal(decNum.ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                            }
                            reader.Close();
                        }
                    }
                    if (bRes)
                    {
                        if (!myClass.bCanUseStockNegative)
                        {
                            // When negative stock is not allowed, a product whose stock is zero or
                            // below is rejected whatever the quantity.
                            if (decNumStock <= 0)
                            {
                                bRes = false;
                                ErrorMessage = "สินค้า = '" + sDescription + "' ไม่มีเหลือใน Stock !";
                            }
                        }
                    }
                    if (bRes)
                    {
                        // Improve 2012-08-29 เพิ่มตรวจสอบว่า จำนวนสินค้าทั้งหมดขายได้เพียงพอหรือไม่
                        if (!myClass.bCanUseStockNegative)
                        {
                            // The error message reports GetNumSell's result as the quantity of
                            // this PN already on the bill. That quantity plus the entered quantity
                            // times units per sold unit must not exceed stock. For example, 3 on
                            // the bill plus 2 entered against stock 4 gives 5 > 4 and is rejected;
                            // stock 5 passes.
                            decAbleSellQty = GetNumSell(lPN);
                            decSpUnitData = decAllBarcodeSelectedNum * decNumData;
                            decSpUnitData = Convert.ToDecimal(decSpUnitData.ToString(myClass.GetDecimalPlacesFormatString()));
                            if (decAbleSellQty + decSpUnitData > decNumStock)
                            {
                                decNewTotalSellNum = decAbleSellQty + decSpUnitData;
                                bRes = false;
                                ErrorMessage = "สินค้า = " + sDescription + "\nจำนวนที่ขายเดิมรวมทั้งหมดในบิลนี้ = " + decAbleSellQty.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sDescription2 + "\nหากเพิ่มจำนวนขายอีก " + decSpUnitData.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " จะส่งผลทำให้มีจำนวนที่ต้องการขายรวมทั้งหมดในบิลนี้ = " + decNewTotalSellNum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sDescription2 + "\nแต่จำนวนสินค้า ใน Stock มี " + decNumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sDescription2 + "\nสินค้ามีไม่พอขาย !";
                            }
                        }
                    }


                    if (bRes)
                    {
                        // lItem 0 means there is no line to merge into. A positive value is the
                        // Item number of the line whose quantity grows.
                        lItem = 0;
                        if (iSellSumSameBarcode == 0)//รวมเฉพาะรายการ ที่ต่อเนื่อง
                        {
                            // Mode 0 looks only at the last grid row. iItem - 2 is the zero-based
                            // index of the row with the highest Item when the grid rows run 1..n
                            // in order. With last-sell pricing off, that row must match PN, unit
                            // and discount text, have zero cash discount and a null FixValue. With
                            // it on, the discount checks are dropped, and the merged line keeps
                            // its own price and discount in either case.
                            if (iItem > 1)
                            {
                                if (iSellUseLastSellPrice == 0)
                                {
                                    
                                    if (Convert.ToInt32(dtGProduct.GetRow(iItem - 2).Cells["PN"].Value) == lPN && Convert.ToString(dtGProduct.GetRow(iItem - 2).Cells["LUnit"].Value).TrimEnd() == sUnit && Convert.ToString(dtGProduct.GetRow(iItem - 2).Cells["DiscountPString"].Value).TrimEnd() == sDiscountPString && Convert.ToDecimal(dtGProduct.GetRow(iItem - 2).Cells["DiscountCash"].Value) == 0 && dtGProduct.GetRow(iItem - 2).Cells["FixValue"].Value == System.DBNull.Value)
                                    {
                                        lItem = iItem - 1;
                                    }
                                    
                                }
                                else
                                {
                                    if (Convert.ToInt32(dtGProduct.GetRow(iItem - 2).Cells["PN"].Value) == lPN && Convert.ToString(dtGProduct.GetRow(iItem - 2).Cells["LUnit"].Value).TrimEnd() == sUnit && dtGProduct.GetRow(iItem - 2).Cells["FixValue"].Value == System.DBNull.Value)
                                    {
                                        lItem = iItem - 1;
                                    }
                                    
                                    
                                }
                            }
                        }
                        else if (iSellSumSameBarcode == 2)//รวมรายการ ที่สินดำเดิมที่อยู่เหนือสินค้าอันปัจจุบัน
                        {
                            // Mode 2 searches the whole bill for a line with SItem 0, the same PN
                            // and unit, and a null FixValue. With last-sell pricing off it also
                            // needs an equal DiscountP and zero cash discount. Select has no sort
                            // order, so the first match in table order is used. Any other mode
                            // value leaves lItem at 0, so every entry adds a new line.
                            if (iSellUseLastSellPrice == 0)
                            {
                                Rows = this.SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND LUnit = '" + sUnit + "' AND DiscountP = " + decBDiscountP.ToString() + " AND DiscountCash = 0 AND SItem = 0 AND FixValue IS NULL");
                                if (Rows.Length > 0)
                                {
                                    lItem = Convert.ToInt32(Rows[0]["Item"]);
                                }    
                            }
                            else
                            {
                                Rows = this.SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND LUnit = '" + sUnit + "' AND SItem = 0 AND FixValue IS NULL");
                                if (Rows.Length > 0)
                                {
                                    lItem = Convert.ToInt32(Rows[0]["Item"]);
                                }
                            }
                        }
                        // A merge keeps the existing line's base price, discount text and cash
                        // discount. A member, customer or manual discount found above is not
                        // applied. Net unit price = PriceBD × (100 − discount) / 100 − cash
                        // discount. For example, 100 at 10% less 5 gives 85; 2 on the line plus 1
                        // entered gives 3, and the sum is 255.
                        if (lItem > 0)//ถ้า มีรายการต้องการรวม กับรายการก่อนหน้า
                        {
                            Rows = this.SellDDataSet.Tables["SellD"].Select("Item=" + lItem.ToString());
                            if (Rows.Length > 0)
                            {
                                decNumber =  Convert.ToDecimal(Rows[0]["Number"]);
                                decNumber = decNumber + decAllBarcodeSelectedNum;
                                decDefaultNumPrice1 = Convert.ToDecimal(Rows[0]["PriceBD"]);
                                sDiscountPString = Convert.ToString(Rows[0]["DiscountPString"]).TrimEnd();
                                decBDiscountP = myClass.GetRealDiscountPercentFromString(sDiscountPString);
                                decDefaultNumPrice2 = Convert.ToDecimal(Rows[0]["DiscountCash"]);
                                decDefaultNumPrice3 = decDefaultNumPrice1 * ((100 - decBDiscountP) / 100) - decDefaultNumPrice2;
                                // When iCalculateAccurateSumPriceLine is 0, the unit price is
                                // rounded before it is multiplied. Otherwise the sum uses the
                                // unrounded price, and the unit price is rounded afterwards. With
                                // two places and a unit of 6.667 × 3, the first gives 6.67 × 3 =
                                // 20.01 and the second 20.00.
                                if (iCalculateAccurateSumPriceLine == 0)
                                {
                                    decDefaultNumPrice3 = Convert.ToDecimal(decDefaultNumPrice3.ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                                decSumPrice = decDefaultNumPrice3 * decNumber;
                                decSumPrice = Convert.ToDecimal(decSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                decDefaultNumPrice3 = Convert.ToDecimal(decDefaultNumPrice3.ToString(myClass.GetDecimalPlacesFormatString()));
                                // The SellD row gets Number and SumPrice; the Product row also
                                // gets Price. If the Product row with this Item is missing, the
                                // SellD change already made stays and an error message is
                                // returned.
                                Rows[0]["Number"] = decNumber;
                                Rows[0]["SumPrice"] = decSumPrice;
                                Rows = this.ProductDataSet.Tables["Product"].Select("Item=" + lItem.ToString());
                                if (Rows.Length > 0)
                                {
                                    Rows[0]["Number"] = decNumber;
                                    Rows[0]["Price"] = decDefaultNumPrice3;
                                    Rows[0]["SumPrice"] = decSumPrice;
                                }
                                else
                                {
                                    bRes = false;
                                    ErrorMessage = "Error Missing Item = " + lItem.ToString() + " In ProductDataSet";
                                }
                            }
                            else
                            {
                                bRes = false;
                                ErrorMessage = "Error Missing Item = " + lItem.ToString() + " In SellDDataSet";
                            }
                        }
                        else//ถ้าไม่มีรายการก่อนหน้า
                        {
                            // The price tier follows cbPriceType index 0 to 4. Any other index,
                            // such as -1 with nothing selected, leaves decPrice at 0.
                            if (cbPriceType.SelectedIndex == 0)
                            {
                                decPrice = decPrice1;
                            }
                            else if (cbPriceType.SelectedIndex == 1)
                            {
                                decPrice = decPrice2;
                            }
                            else if (cbPriceType.SelectedIndex == 2)
                            {
                                decPrice = decPrice3;
                            }
                            else if (cbPriceType.SelectedIndex == 3)
                            {
                                decPrice = decPrice4;
                            }
                            else if (cbPriceType.SelectedIndex == 4)
                            {
                                decPrice = decPrice5;
                            }
                            // GetVolumePrice gets the entered quantity with all five prices and
                            // thresholds. Its price is used only when it returns true and the
                            // price is below the tier price.
                            if (myClass.GetVolumePrice(decAllBarcodeSelectedNum, decPrice1, decPrice2, decPrice3, decPrice4, decPrice5, decNumPrice2, decNumPrice3, decNumPrice4, decNumPrice5, out decVolumePrice))
                            {
                                if (decVolumePrice < decPrice)
                                {
                                    decPrice = decVolumePrice;
                                }
                            }
                            // A customer price replaces the tier and volume price even when it is
                            // higher.
                            if (decIsSMPrice != -1)
                            {
                                decPrice = decIsSMPrice;
                            }
                            // The percentage is parsed again from the text, so the text decides
                            // the stored DiscountP. A customer row's own DiscountP value is
                            // replaced here by parsing its DiscountPString.
                            decBDiscountP = myClass.GetRealDiscountPercentFromString(sDiscountPString);
                            // A new line starts with no cash discount. For example, 200 at 15%
                            // gives 170, and 2 entered gives 340.
                            decDefaultNumPrice3 = decPrice * ((100 - decBDiscountP) / 100);
                            if (iCalculateAccurateSumPriceLine == 0)
                            {
                                decDefaultNumPrice3 = Convert.ToDecimal(decDefaultNumPrice3.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            decSumPrice = decDefaultNumPrice3 * decAllBarcodeSelectedNum;
                            decSumPrice = Convert.ToDecimal(decSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                            decDefaultNumPrice3 = Convert.ToDecimal(decDefaultNumPrice3.ToString(myClass.GetDecimalPlacesFormatString()));

                            decDefaultNumPrice1 = decPrice;
                            decDefaultNumPrice2 = 0;

                            // Last-sell pricing applies only when the setting is on, the customer
                            // number is above 1 and no customer price was found. When
                            // GetLastSellDPrice returns true, its price, cash discount and
                            // discount replace PriceBD, DiscountCash and the discount, and the net
                            // price and sum are recomputed. SellPrice still holds decPrice.
                            if (iSellUseLastSellPrice == 1 && lCustomerNumber > 1 && decIsSMPrice == -1)//รายการเก่า และ ไม่ได้กำหนดราคาพิเศษ
                            {
                                decimal decLastPrice = 0;
                                decimal decLastDiscountCash = 0;
                                decimal decLastDiscountP = 0;
                                string stringLastDiscountPString = decBDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                                decimal decLastNum;
                                decimal decLastSPerLUnit;
                                if (myClass.GetLastSellDPrice(lPN, sDescription2, lCustomerNumber, out decLastPrice, out decLastDiscountCash, out stringLastDiscountPString, out decLastDiscountP, out decLastNum, out decLastSPerLUnit))
                                {
                                    decDefaultNumPrice1 = Convert.ToDecimal(decLastPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                    decDefaultNumPrice2 = Convert.ToDecimal(decLastDiscountCash.ToString(myClass.GetDecimalPlacesFormatString()));
                                    decBDiscountP = decLastDiscountP;
                                    sDiscountPString = stringLastDiscountPString;

                                    decDefaultNumPrice3 = decDefaultNumPrice1 * ((100 - decBDiscountP) / 100) - decDefaultNumPrice2;
                                    if (iCalculateAccurateSumPriceLine == 0)
                                    {
                                        decDefaultNumPrice3 = Convert.ToDecimal(decDefaultNumPrice3.ToString(myClass.GetDecimalPlacesFormatString()));
                                    }
                                    decSumPrice = decDefaultNumPrice3 * decAllBarcodeSelectedNum;
                                    decSumPrice = Convert.ToDecimal(decSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                    decDefaultNumPrice3 = Convert.ToDecimal(decDefaultNumPrice3.ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                            }
                            decimal decLastBuyPriceBV;
                            decimal decLastBuyPriceAV;
                            // The two last-buy values are written only to the Product table row.
                            myClass.GetLastBuyPrice(lPN, out decLastBuyPriceBV, out decLastBuyPriceAV);

                            if (iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                            {
                                // A result of -1 from GetNumAlert means no minimum is set, so
                                // ActiveMin is false and MinNumber 0. The value is fetched only
                                // when stock is shown; otherwise both keep those defaults.
                                decNumAlert = myClass.GetNumAlert(lPN, myClass.BranchNumber);

                                if (decNumAlert == -1)
                                {
                                    bActiveMin = false;
                                    decNumAlert = 0;
                                }
                                else
                                {
                                    bActiveMin = true;
                                }
                            }

                            DataRow productPriceRow = null;
                            // SItem is set to 0 so that merge mode 2 can later find this line.
                            // Item links this row to its Product table twin.
                            productPriceRow = SellDDataSet.Tables["SellD"].NewRow();

                            productPriceRow["Type"] = 0;
                            productPriceRow["Item"] = iItem;
                            productPriceRow["SItem"] = 0;
                            productPriceRow["LineText"] = null;
                            productPriceRow["PN"] = lPN;
                            productPriceRow["ProductCode"] = sProductCode;
                            productPriceRow["Barcode"] = sBarcode;
                            productPriceRow["Name"] = sDescription;
                            productPriceRow["ProductColorName"] = sProductColorName;
                            productPriceRow["ProductSizeName"] = sProductSizeName;
                            productPriceRow["Number"] = decAllBarcodeSelectedNum;
                            productPriceRow["LUnit"] = sDescription2;
                            productPriceRow["NumSPerLUnit"] = decNumData;
                            productPriceRow["PriceBD"] = decDefaultNumPrice1;
                            productPriceRow["DiscountCash"] = decDefaultNumPrice2;
                            productPriceRow["DiscountPString"] = sDiscountPString;
                            productPriceRow["DiscountP"] = decBDiscountP;
                            productPriceRow["Price"] = decDefaultNumPrice3;
                            productPriceRow["SumPrice"] = decSumPrice;
                            productPriceRow["SellPrice"] = decPrice;
                            productPriceRow["NumStock"] = decNumStock;
                            productPriceRow["NumStockNS"] = decNumStockNS;
                            productPriceRow["NumStockS"] = decNumberS;
                            productPriceRow["AllowDecimal"] = bAllowDecimal;
                            productPriceRow["ProductGroupID"] = lGroupID;
                            productPriceRow["BrandID"] = lBrandID;
                            productPriceRow["ActiveMin"] = bActiveMin;
                            productPriceRow["MinNumber"] = decNumAlert;
                            productPriceRow["CanCollectPoint"] = bCanCollectPoint;
                            productPriceRow["PointPerSUnit"] = decPoint;
                            productPriceRow["VatStatus"] = bVatStatus;
                            SellDDataSet.Tables["SellD"].Rows.Add(productPriceRow);

                            // The Product row repeats the SellD fields and adds the full price
                            // set, the thresholds, the volume ID, the customer price (-1 when
                            // none), the last-buy prices and the picture name.
                            productPriceRow = ProductDataSet.Tables["Product"].NewRow();

                            productPriceRow["Type"] = 0;
                            productPriceRow["Item"] = iItem;
                            productPriceRow["PN"] = lPN;
                            productPriceRow["ProductCode"] = sProductCode;
                            productPriceRow["Barcode"] = sBarcode;
                            productPriceRow["Name"] = sDescription;
                            productPriceRow["ProductColorName"] = sProductColorName;
                            productPriceRow["ProductSizeName"] = sProductSizeName;
                            productPriceRow["Number"] = decAllBarcodeSelectedNum;
                            productPriceRow["LUnit"] = sDescription2;
                            productPriceRow["NumSPerLUnit"] = decNumData;
                            productPriceRow["PriceBD"] = decDefaultNumPrice1;
                            productPriceRow["DiscountCash"] = decDefaultNumPrice2;
                            productPriceRow["DiscountPString"] = sDiscountPString;
                            productPriceRow["DiscountP"] = decBDiscountP;
                            productPriceRow["Price"] = decDefaultNumPrice3;
                            productPriceRow["SumPrice"] = decSumPrice;
                            productPriceRow["SellPrice"] = decPrice;
                            productPriceRow["NumStock"] = decNumStock;
                            productPriceRow["NumStockNS"] = decNumStockNS;
                            productPriceRow["NumStockS"] = decNumberS;
                            productPriceRow["AllowDecimal"] = bAllowDecimal;
                            productPriceRow["LastBuyPriceBV"] = decLastBuyPriceBV;
                            productPriceRow["LastBuyPriceAV"] = decLastBuyPriceAV;
                            productPriceRow["ActiveMin"] = bActiveMin;
                            productPriceRow["MinNumber"] = decNumAlert;
                            productPriceRow["CanCollectPoint"] = bCanCollectPoint;
                            productPriceRow["PointPerSUnit"] = decPoint;
                            productPriceRow["Price1"] = decPrice1;
                            productPriceRow["Price2"] = decPrice2;
                            productPriceRow["Price3"] = decPrice3;
                            productPriceRow["Price4"] = decPrice4;
                            productPriceRow["Price5"] = decPrice5;
                            productPriceRow["MinPrice"] = decMinPrice;
                            productPriceRow["NumPrice2"] = decNumPrice2;
                            productPriceRow["NumPrice3"] = decNumPrice3;
                            productPriceRow["NumPrice4"] = decNumPrice4;
                            productPriceRow["NumPrice5"] = decNumPrice5;
                            productPriceRow["VolumeID"] = lPiV;
                            productPriceRow["CustomerPrice"] = decIsSMPrice;
                            productPriceRow["VatStatus"] = bVatStatus;
                            productPriceRow["PicName"] = sPicName;
                            ProductDataSet.Tables["Product"].Rows.Add(productPriceRow);

                            dtGProduct.AutoSizeColumns();
                            // Moves the grid's current row to the new last line and updates the
                            // line-count label.
                            dtGProduct.Row = dtGProduct.RowCount - 1;
                            lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
                        }
                        // Runs after a merge as well as after a new line.
                        dtGProduct.AutoSizeColumns();
                        if (bRes)
                        {
                            // Reached on success for both add and merge. Volume pricing for the PN
                            // and unit is recalculated before CalculateSumMoney runs. The inputs
                            // are then reset for the next entry: quantity 1, line discount 0 and
                            // an empty code box.
                            CalculateVolumePrice(lPN, sDescription2, 0);
                            lbLastInputItem.Text = "เพิ่มโดยใช้ รหัสสินค้า : " + tbAutoInput.Text + " -> " + sDescription + " x " + decAllBarcodeSelectedNum.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sDescription2;
                            CalculateSumMoney();
                            decNewTotalSellNum = 1;
                            tbNumber.Text = decNewTotalSellNum.ToString(myClass.GetDecimalPlacesFormatString());
                            decNewTotalSellNum = 0;
                            tbDCPercentLine.Text = decNewTotalSellNum.ToString(myClass.GetDecimalPlacesFormatString());
                            tbAutoInput.Text = "";
                            // Success returns false with an empty message, as described for the
                            // method's result.
                            bRes = false;
                            ErrorMessage = "";

                            // If Customer Display = true (1)
                            if (myClass.m_iCustomerDisplayMode == 1 && myClass.m_iPD2800DisplayType == 1)   // PD-2800 mode (Dual Line)
                            {
                                myClass.ShowCustomerDisplay(1, sBarcode, "", decAllBarcodeSelectedNum, decDefaultNumPrice3, Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)), decSumPrice, 1);
                            }
                            else
                            {
                                myClass.ShowCustomerDisplay(1, sDescription, "", decAllBarcodeSelectedNum, decDefaultNumPrice3, Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)), decSumPrice, 1);
                            }
                        }
                    }
                }
            }
            // The connection is closed here on every path that reaches the return.
            clientConnection.Close();
            return bRes;
        }
	}
}
