/*
 * Adds one product, identified by PN, to the current sale, either as a new line or by adding to a
 * matching line. Each line is kept in two in-memory tables, SellD and Product, which share the
 * same Item number. AddPNToPreSellD reads the product's prices, flags and units from the database
 * and applies discounts from member level, customer price, the line-discount box and last sale. It
 * checks decimal-quantity and stock rules in a fixed order, each stage gated by one ok flag. It
 * then writes or updates both rows, recalculates totals and refreshes the grid, labels and
 * customer display. The remaining handlers restyle the header label whenever the total text
 * changes, and move focus from the search boxes to their grids on the Down arrow key.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fSell : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds NumInput units of product PNIn to the bill. On any failed check it returns false
        /// with a message in ErrorMessage. After a line is added or merged and the display is
        /// updated, it also ends with ok set back to false and ErrorMessage empty. So the return
        /// value is always false, and a caller tells success from failure only by whether
        /// ErrorMessage is empty.
        /// </summary>
        private Boolean AddPNToPreSellD(Int64 PNIn, Decimal NumInput, out String ErrorMessage)
        {
            // One connection and one command serve every query in the method. The connection is
            // opened before the first query and closed only at the very end, so each reader must
            // be closed before the next ExecuteReader on the same command.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);

            SqlCommand sqlCSelect = conn.CreateCommand();

            SqlDataReader sdrGSelect;

            System.DateTime stToday = System.DateTime.Now;

            Int64 lPN = 0;
            // mNumSPerLUnit is the number of stock units per sold unit. It stays 1 in this method, so mNumAdd
            // equals NumInput and the integer check on it below always passes.
            Decimal mNumSPerLUnit = 1;
            Int32 iItem = 1;
            // Stock sums (total, NS and S parts), quantity already sold in this bill, quantity
            // being added, and the five tier prices of the product.
            Decimal mNumStock = 0, mNumStockNS = 0, mNumStockS = 0, mNumberSell = 0, mNumAdd = 0, mNumberNew = 0, mPrice1 = 0, mPrice2 = 0, mPrice3 = 0, mPrice4 = 0, mPrice5 = 0;
            String mProductName = "", mUnit = "", mUnitSetStock = "";
            String strProductCode = "", strBarcode = "";
            // MinPrice and the quantity thresholds NumPrice2..NumPrice5 are passed to
            // myClass.GetVolumePrice together with the tier prices. They are also stored on the
            // Product row.
            Decimal mMinPrice = 0, mNumPrice2 = 0, mNumPrice3 = 0, mNumPrice4 = 0, mNumPrice5 = 0;
            Decimal mPriceBD = 0, mSumPrice = 0, mLastBuyPriceBV = 0, mLastBuyPriceAV = 0;
            DataRow[] dtdataFind = null;
            Int64 mCustomerNumber = 0;
            Decimal mMinNum = 0;
            Decimal mPriceSell = 0;
            // -1 is the marker for "no customer-specific price". Any other value replaces the
            // computed sell price, and the value is stored unchanged in the Product row's
            // CustomerPrice column.
            Decimal CustomerPrice = -1;
            Decimal MDiscountP = 0;

            Int32 n_ord = 0;

            Int64 mGroupID = 0, mBrandID = 0;

            // mDCPercentLine is the line's percent discount, mDiscountCash a per-unit cash amount
            // taken off after the percent, and mBasePriceOnly the resulting unit price.
            Decimal mDCPercentLine = 0, mBasePriceOnly = 0, mDiscountCash = 0;
            // The member-discount string keeps "0.00" when the member level is not 1, 2 or 3.
            String mMDiscountPString = "0.00", mDiscountPString = mDiscountCash.ToString(myClass.GetDecimalPlacesFormatString());
            Boolean mActiveMin = false;
            Boolean AllowDecimal = false;
            String mPicName = "";
            String mProductColorName = "", mProductSizeName = "";
            Boolean mVatStatus = true;
            Boolean mCanCollectPoint = false;
            Decimal mPointPerSUnit = 0;

            // Every stage below runs only while ok is true, so ErrorMessage always holds the
            // message of the first check that failed.
            Boolean ok = true;

            // Non-zero when the product or its price-list row points to a ProductVolume record
            // whose quantity thresholds replace the product's own.
            long lVolumeID = 0;

            lPN = PNIn;
            // Copied from the form's current customer. Values above zero enable the CustomerPrice
            // lookup, and values above one enable the last-sell-price lookup.
            mCustomerNumber = lCustomerNumber;
            conn.Open();

            ErrorMessage = "";

            // An empty filter selects all lines, and sorting by Item descending puts the highest
            // Item first.
            dtdataFind = SellDDataSet.Tables["SellD"].Select("", "Item DESC");
            iItem = 1;
            if (dtdataFind.Length != 0)
            {
                // The new line's number is one more than the highest existing Item. For example,
                // with Items 1, 2 and 5 in the table, iItem becomes 6. An empty table gives 1.
                iItem = 1 + Convert.ToInt32(dtdataFind[0]["Item"]);
            }

            // One row per PN. The LEFT JOINs keep the product even without a colour, a size or a
            // row in price list iProductPriceID. A price-list row counts only if it is for the
            // product's sale unit SUnit and has a NULL Status. If no such row exists, every Group*
            // column comes back NULL.
            sqlCSelect.CommandText = "SELECT Product.PN" +
            ",RTRIM(Product.ProductCode) AS 'ProductCode'" +
            ",RTRIM(Product.Barcode) AS 'Barcode'" +
            ",RTRIM(Product.Name) AS 'Name'" +
            ",RTRIM(ProductColor.Name) AS 'ProductColorName'" +
            ",RTRIM(ProductSize.Name) AS 'ProductSizeName'" +
            ",RTRIM(Product.SUnit) AS 'SUnit'" +
            ",Product.Price1" +
            ",Product.Price2" +
            ",Product.Price3" +
            ",Product.Price4" +
            ",Product.Price5" +
            ",Product.MinPrice" +
            ",Product.NumPrice2" +
            ",Product.NumPrice3" +
            ",Product.NumPrice4" +
            ",Product.NumPrice5" +
            ",Product.VolumeID" +
            ",ProductPriceD.Price1 AS 'GroupPrice1'" +
            ",ProductPriceD.Price2 AS 'GroupPrice2'" +
            ",ProductPriceD.Price3 AS 'GroupPrice3'" +
            ",ProductPriceD.Price4 AS 'GroupPrice4'" +
            ",ProductPriceD.Price5 AS 'GroupPrice5'" +
            ",ProductPriceD.MinPrice AS 'GroupMinPrice'" +
            ",ProductPriceD.NumPrice2 AS 'GroupNumPrice2'" +
            ",ProductPriceD.NumPrice3 AS 'GroupNumPrice3'" +
            ",ProductPriceD.NumPrice4 AS 'GroupNumPrice4'" +
            ",ProductPriceD.NumPrice5 AS 'GroupNumPrice5'" +
            ",ProductPriceD.VolumeID AS 'ProductPriceVolumeID'" +
            ",RTRIM(Product.MDiscountP1String) AS 'MDiscountP1String'" +
            ",RTRIM(Product.MDiscountP2String) AS 'MDiscountP2String'" +
            ",RTRIM(Product.MDiscountP3String) AS 'MDiscountP3String'" +
            ",Product.GroupID" +
            ",Product.BrandID" +
            ",CAST (Product.VatStatus AS BIT) AS 'VatStatus'" +
            ",CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint'" +
            ",Product.Point" +
            ",CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal'" +
            ",RTRIM(Product.PicName) AS 'PicName'" +
            " FROM Product" +
            " LEFT OUTER JOIN ProductColor" +
            " ON Product.ColorID = ProductColor.ID" +
            " LEFT OUTER JOIN ProductSize" +
            " ON Product.SizeID = ProductSize.ID" +
            " LEFT OUTER JOIN ProductPriceD" +
            " ON Product.PN = ProductPriceD.PN " +
            " AND Product.SUnit = ProductPriceD.Unit " +
            " AND ProductPriceD.ID = " + iProductPriceID.ToString() + " " +
            " AND ProductPriceD.Status IS NULL" +
            " WHERE Product.PN=" + lPN.ToString();
            sdrGSelect = sqlCSelect.ExecuteReader();
            // Only the first row is read. If no Product row matches, every product variable keeps
            // its initial value and the checks below run on those values.
            if (sdrGSelect.Read())
            {
                n_ord = sdrGSelect.GetOrdinal("PN");
                // The PN column is read as a 32-bit integer and widened into lPN.
                lPN = sdrGSelect.GetInt32(n_ord);

                n_ord = sdrGSelect.GetOrdinal("ProductCode");
                strProductCode = "";
                if (sdrGSelect.IsDBNull(n_ord) == false) strProductCode = sdrGSelect.GetString(n_ord).TrimEnd();

                n_ord = sdrGSelect.GetOrdinal("Barcode");
                strBarcode = "";
                if (sdrGSelect.IsDBNull(n_ord) == false) strBarcode = sdrGSelect.GetString(n_ord).TrimEnd();

                n_ord = sdrGSelect.GetOrdinal("Name");
                mProductName = sdrGSelect.GetString(n_ord).TrimEnd();

                n_ord = sdrGSelect.GetOrdinal("ProductColorName");
                if (sdrGSelect.IsDBNull(n_ord) == false) mProductColorName = sdrGSelect.GetString(n_ord).TrimEnd();
                else mProductColorName = "";
 
                n_ord = sdrGSelect.GetOrdinal("ProductSizeName");
                if (sdrGSelect.IsDBNull(n_ord) == false) mProductSizeName = sdrGSelect.GetString(n_ord).TrimEnd();
                else mProductSizeName = "";

                n_ord = sdrGSelect.GetOrdinal("SUnit");
                mUnit = sdrGSelect.GetString(n_ord).TrimEnd();
                // The stock unit is set equal to the sale unit here. It appears only in the
                // messages that report stock quantities.
                mUnitSetStock = mUnit;

                // A NULL GroupPrice1 means no matching price-list row, so the product's own
                // prices, thresholds and VolumeID are used. Otherwise all of them come from the
                // price-list row. The two sources are never mixed.
                n_ord = sdrGSelect.GetOrdinal("GroupPrice1");
                if (sdrGSelect.IsDBNull(n_ord) == true) // ไม่ได้เป็นสินค้าในกลุ่ม
                {
                    n_ord = sdrGSelect.GetOrdinal("Price1");
                    mPrice1 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("Price2");
                    mPrice2 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("Price3");
                    mPrice3 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("Price4");
                    mPrice4 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("Price5");
                    mPrice5 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("MinPrice");
                    mMinPrice = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("NumPrice2");
                    mNumPrice2 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("NumPrice3");
                    mNumPrice3 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("NumPrice4");
                    mNumPrice4 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("NumPrice5");
                    mNumPrice5 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("VolumeID");

                    if (sdrGSelect.IsDBNull(n_ord) == false)
                    {
                        lVolumeID = sdrGSelect.GetInt32(n_ord);
                    }
                    else
                    {
                        lVolumeID = 0;
                    }
                }
                else // เป็นสินค้าในกลุ่ม
                {
                    n_ord = sdrGSelect.GetOrdinal("GroupPrice1");
                    mPrice1 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("GroupPrice2");
                    mPrice2 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("GroupPrice3");
                    mPrice3 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("GroupPrice4");
                    mPrice4 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("GroupPrice5");
                    mPrice5 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("GroupMinPrice");
                    mMinPrice = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("GroupNumPrice2");
                    mNumPrice2 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("GroupNumPrice3");
                    mNumPrice3 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("GroupNumPrice4");
                    mNumPrice4 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("GroupNumPrice5");
                    mNumPrice5 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("ProductPriceVolumeID");

                    if (sdrGSelect.IsDBNull(n_ord) == false)
                    {
                        lVolumeID = sdrGSelect.GetInt32(n_ord);
                    }
                    else
                    {
                        lVolumeID = 0;
                    }
                }

                // The member level picks which of the three member-discount strings applies. Any
                // other level keeps the "0.00" default.
                if (m_lMemberLevel == 1)
                {
                    n_ord = sdrGSelect.GetOrdinal("MDiscountP1String");
                    mMDiscountPString = sdrGSelect.GetString(n_ord).TrimEnd();
                }
                else if (m_lMemberLevel == 2)
                {
                    n_ord = sdrGSelect.GetOrdinal("MDiscountP2String");
                    mMDiscountPString = sdrGSelect.GetString(n_ord).TrimEnd();
                }
                else if (m_lMemberLevel == 3)
                {
                    n_ord = sdrGSelect.GetOrdinal("MDiscountP3String");
                    mMDiscountPString = sdrGSelect.GetString(n_ord).TrimEnd();
                }

                // The text form is kept in mMDiscountPString for display and comparison, and the
                // numeric percent derived from it goes into MDiscountP.
                MDiscountP = myClass.GetRealDiscountPercentFromString(mMDiscountPString);

                n_ord = sdrGSelect.GetOrdinal("GroupID");
                mGroupID = sdrGSelect.GetInt32(n_ord);

                n_ord = sdrGSelect.GetOrdinal("BrandID");
                mBrandID = sdrGSelect.GetInt32(n_ord);

                n_ord = sdrGSelect.GetOrdinal("VatStatus");
                mVatStatus = sdrGSelect.GetBoolean(n_ord);

                n_ord = sdrGSelect.GetOrdinal("CanCollectPoint");
                mCanCollectPoint = sdrGSelect.GetBoolean(n_ord);

                n_ord = sdrGSelect.GetOrdinal("Point");
                // Points earned per stock unit. This is copied into both rows together with the
                // CanCollectPoint flag.
                mPointPerSUnit = sdrGSelect.GetDecimal(n_ord);

                n_ord = sdrGSelect.GetOrdinal("AllowDecimal");
                AllowDecimal = sdrGSelect.GetBoolean(n_ord);

                n_ord = sdrGSelect.GetOrdinal("PicName");
                if (sdrGSelect.IsDBNull(n_ord) == false) mPicName = sdrGSelect.GetString(n_ord).TrimEnd();
                else mPicName = "";
            }
            sdrGSelect.Close();

            // Only the four quantity thresholds are replaced from ProductVolume. The tier prices
            // read above stay as they are.
            if (lVolumeID > 0)
            {
                sqlCSelect.CommandText = "SELECT ProductVolume.NumPrice2,ProductVolume.NumPrice3,ProductVolume.NumPrice4,ProductVolume.NumPrice5" +
                    " FROM ProductVolume " +
                    " WHERE ProductVolume.ID = " + lVolumeID.ToString();
                sdrGSelect = sqlCSelect.ExecuteReader();
                if (sdrGSelect.Read())
                {
                    n_ord = sdrGSelect.GetOrdinal("NumPrice2");
                    mNumPrice2 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("NumPrice3");
                    mNumPrice3 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("NumPrice4");
                    mNumPrice4 = sdrGSelect.GetDecimal(n_ord);

                    n_ord = sdrGSelect.GetOrdinal("NumPrice5");
                    mNumPrice5 = sdrGSelect.GetDecimal(n_ord);
                }
                sdrGSelect.Close();
            }

            if (ok == true)
            {
                // For a product that does not allow decimals, a fractional quantity such as 1.5 is
                // rejected here, before any stock or price work.
                if (AllowDecimal == false)
                {
                    if (myClass.IsInteger(NumInput) == false)
                    {
                        ok = false;
                        ErrorMessage = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + mProductName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมา = " + NumInput.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!";
                    }
                }
            }

            if (ok == true)
            {
                // The bill may not mix lines of the same PN with different AllowDecimal flags. A
                // line already stored with the opposite flag blocks the add.
                if (AllowDecimal == true)
                {
                    dtdataFind = SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = false");
                }
                else
                {
                    dtdataFind = SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
                }
                if (dtdataFind.Length != 0)
                {
                    ok = false;
                    ErrorMessage = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + mProductName + "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
                }
            }

            if (ok == true)
            {
                if (AllowDecimal == false)
                {
                    if (myClass.IsInteger(mNumSPerLUnit) == false)
                    {
                        ok = false;
                        ErrorMessage = "สินค้า PN = " + lPN.ToString() + "\nชื่อ = " + mProductName + "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของ barcode ที่ป้อนคือ " + mUnit + " = " + mNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + mUnitSetStock + "\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
                    }
                }
            }

            if (ok == true)
            {
                // Discount priority, applied in order with later steps overriding earlier ones:
                // the member discount if above zero, then a CustomerPrice row's discount, then a
                // positive value typed in tbDCPercentLine. For example, a member discount of 5, a
                // customer discount of 3 and 10 in the box gives 10.
                if (MDiscountP > mDCPercentLine)
                {
                    mDCPercentLine = MDiscountP;
                    mDiscountPString = mMDiscountPString;
                }
                if (mCustomerNumber > 0)
                {
                    // Customer prices are looked up per PN, customer and sale unit. Only rows with
                    // a NULL Status count, and the unit is passed as a parameter.
                    sqlCSelect.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP FROM CustomerPrice WHERE CustomerPrice.PN = " + lPN.ToString() + " AND CustomerPrice.CustomerNumber = " + mCustomerNumber.ToString() + " AND CustomerPrice.LUnit = @LUnit AND CustomerPrice.Status IS NULL ";
                    sqlCSelect.Parameters.Clear();
                    sqlCSelect.Parameters.AddWithValue("@LUnit", mUnit);
                    sdrGSelect = sqlCSelect.ExecuteReader();
                    if (sdrGSelect.HasRows == true)
                    {
                        // A matching row sets the customer price and replaces the discount text
                        // and percent outright, even when they are lower than the member discount.
                        if (sdrGSelect.Read() == true)
                        {
                            CustomerPrice = sdrGSelect.GetDecimal(0);
                            mDiscountPString = sdrGSelect.GetString(1).TrimEnd();
                            mDCPercentLine = sdrGSelect.GetDecimal(2);
                        }
                    }
                    sdrGSelect.Close();
                    // Parameters are cleared again so that later CommandText values, which have no
                    // @LUnit, run with an empty parameter list.
                    sqlCSelect.Parameters.Clear();
                }
                // The box text goes through Convert.ToDecimal, so text that is not a number throws
                // and ends the method with an exception instead of a message.
                if (Convert.ToDecimal(tbDCPercentLine.Text) > 0)
                {
                    mDCPercentLine = Convert.ToDecimal(tbDCPercentLine.Text);
                    mDiscountPString = mDCPercentLine.ToString(myClass.GetDecimalPlacesFormatString());
                }
            }
            if (ok == true)
            {
                // Stock is read only when negative stock is forbidden or the stock-display mode
                // needs it. Otherwise the three stock values stay 0 in the new rows.
                if (myClass.bCanUseStockNegative == false || iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                {
                    // The stock total counts only records usable by the end of the chosen sale
                    // date, for this branch and PN. The date literal is built as month-day-year.
                    sqlCSelect.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock" +
                                        " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + "" +
                                        " AND PN=" + lPN.ToString() +
                                        " AND CanUseTime<='" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString() + " 23:59:59.99'";
                    sdrGSelect = sqlCSelect.ExecuteReader();
                    while (sdrGSelect.Read())
                    {
                        // SUM over no rows returns NULL, so a product without stock records keeps
                        // 0 in all three values.
                        if (!sdrGSelect.IsDBNull(0))
                        {
                            Decimal tmp_dc = sdrGSelect.GetDecimal(0);
                            // Each sum is rounded through the configured decimal format before
                            // use, so the comparisons below use the displayed precision.
                            mNumStock = Convert.ToDecimal(tmp_dc.ToString(myClass.GetDecimalPlacesFormatString()));

                            tmp_dc = sdrGSelect.GetDecimal(1);
                            mNumStockNS = Convert.ToDecimal(tmp_dc.ToString(myClass.GetDecimalPlacesFormatString()));

                            tmp_dc = sdrGSelect.GetDecimal(2);
                            mNumStockS = Convert.ToDecimal(tmp_dc.ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                    }
                    sdrGSelect.Close();
                }
            }
            if (ok == true)
            {
                if (myClass.bCanUseStockNegative == false)
                {
                    // With negative stock forbidden, zero or negative available stock rejects the
                    // product whatever quantity is asked.
                    if (mNumStock <= 0)
                    {
                        ok = false;
                        ErrorMessage = "สินค้า = '" + mProductName + "' ไม่มีเหลือใน Stock !";
                    }
                }
            }
            if (ok == true)
            {
                if (myClass.bCanUseStockNegative == false)
                {
                    // The quantity already in the bill plus the new quantity must not exceed
                    // stock. For example, with stock 10, 8 already sold in this bill and 3 to add,
                    // 8 + 3 = 11 > 10, so the add is rejected.
                    mNumberSell = GetNumSell(lPN);
                    mNumAdd = NumInput * mNumSPerLUnit;
                    mNumAdd = Convert.ToDecimal(mNumAdd.ToString(myClass.GetDecimalPlacesFormatString()));
                    if (mNumberSell + mNumAdd > mNumStock)
                    {
                        mNumberNew = mNumberSell + mNumAdd;
                        ok = false;
                        ErrorMessage = "สินค้า = " + mProductName + "\nจำนวนที่ขายเดิมรวมทั้งหมดในบิลนี้ = " + mNumberSell.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + mUnitSetStock + "\nหากเพิ่มจำนวนขายอีก " + mNumAdd.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " จะส่งผลทำให้มีจำนวนที่ต้องการขายรวมทั้งหมดในบิลนี้ = " + mNumberNew.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + mUnitSetStock + "\nแต่จำนวนสินค้า ใน Stock มี " + mNumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + mUnitSetStock + "\nสินค้ามีไม่พอขาย !";
                    }
                }
            }
            if (ok == true)
            {
                Int64 iSameBarcodeRow = 0;

                // iSellSumSameBarcode chooses how an add may join an existing line. 0 compares
                // only with the last line, 2 searches every line, and any other value always
                // creates a new line.
                if (iSellSumSameBarcode == 0)
                {
                    // ตรวจว่าบรรทัด sell กับ list เคยเพิ่มหรือไม่
                    if (iItem > 1)
                    {
                        // Reads grid row iItem - 2, which is the last line when grid rows follow
                        // Items from 1. For example, with Items 1 to 4, iItem is 5 and row 3 is
                        // read. Without last-sell-price mode, PN, unit, discount text, a zero cash
                        // discount and an empty FixValue must all match. With it, only PN, unit
                        // and an empty FixValue are needed.
                        if ((iSellUseLastSellPrice == 0 && Convert.ToInt32(dtGProduct.GetRow(iItem - 2).Cells["PN"].Value) == lPN && Convert.ToString(dtGProduct.GetRow(iItem - 2).Cells["LUnit"].Value).TrimEnd() == mUnit && Convert.ToString(dtGProduct.GetRow(iItem - 2).Cells["DiscountPString"].Value).TrimEnd() == mDiscountPString && Convert.ToDecimal(dtGProduct.GetRow(iItem - 2).Cells["DiscountCash"].Value) == 0 && dtGProduct.GetRow(iItem - 2).Cells["FixValue"].Value == System.DBNull.Value)
                            || (iSellUseLastSellPrice != 0 && Convert.ToInt32(dtGProduct.GetRow(iItem - 2).Cells["PN"].Value) == lPN && Convert.ToString(dtGProduct.GetRow(iItem - 2).Cells["LUnit"].Value).TrimEnd() == mUnit && dtGProduct.GetRow(iItem - 2).Cells["FixValue"].Value == System.DBNull.Value)
                            )
                        {
                            // iItem - 1 is the Item number of that last line.
                            iSameBarcodeRow = iItem - 1;
                        }
                    }
                }
                else if (iSellSumSameBarcode == 2)
                {
                    if (iSellUseLastSellPrice == 0)
                    {
                        // Mode 2 matches the numeric DiscountP against the current percent rather
                        // than the discount text. Only lines with SItem = 0 can match, and the
                        // first match found is used.
                        dtdataFind = SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND LUnit = '" + mUnit + "' AND DiscountP = " + mDCPercentLine.ToString() + " AND DiscountCash = 0 AND SItem = 0 AND FixValue IS NULL");
                        if (dtdataFind.Length != 0)
                        {
                            iSameBarcodeRow = Convert.ToInt32(dtdataFind[0]["Item"]);
                        }
                    }
                    else
                    {
                        dtdataFind = SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND LUnit = '" + mUnit + "' AND SItem = 0 AND FixValue IS NULL");
                        if (dtdataFind.Length != 0)
                        {
                            iSameBarcodeRow = Convert.ToInt32(dtdataFind[0]["Item"]);
                        }
                    }
                }

                // Merging adds NumInput to the found line and reprices it with that line's own
                // PriceBD and discounts. The price tiers and stock values read above are not
                // applied to it.
                if (iSameBarcodeRow > 0)
                {
                    dtdataFind = SellDDataSet.Tables["SellD"].Select("Item=" + iSameBarcodeRow.ToString());
                    if (dtdataFind.Length != 0)
                    {
                        mNumberSell = Convert.ToDecimal(dtdataFind[0]["Number"]);
                        mNumberSell += NumInput;

                        mPriceBD = Convert.ToDecimal(dtdataFind[0]["PriceBD"]);
                        mDiscountPString = Convert.ToString(dtdataFind[0]["DiscountPString"]).TrimEnd();
                        mDCPercentLine = myClass.GetRealDiscountPercentFromString(mDiscountPString);
                        mDiscountCash = Convert.ToDecimal(dtdataFind[0]["DiscountCash"]);

                        // Unit price = PriceBD less the percent, then less the cash discount. For
                        // example, PriceBD 100, 10% and cash 5 give 85, and 3 units give a
                        // SumPrice of 255.
                        mBasePriceOnly = (mPriceBD * ((100 - mDCPercentLine) / 100)) - mDiscountCash;
                        // Unless accurate mode is set, the unit price is rounded before
                        // multiplying. With a two-place format, 3.33 at 10% is 2.997; 10 units
                        // give 30.00 when rounded first, but 29.97 in accurate mode.
                        if (iCalculateAccurateSumPriceLine == 0)
                        {
                            mBasePriceOnly = Convert.ToDecimal(mBasePriceOnly.ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                        mSumPrice = mBasePriceOnly * mNumberSell;
                        mSumPrice = Convert.ToDecimal(mSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                        // The stored unit price is always rounded, even in accurate mode, so Price
                        // × Number may differ slightly from SumPrice.
                        mBasePriceOnly = Convert.ToDecimal(mBasePriceOnly.ToString(myClass.GetDecimalPlacesFormatString()));

                        dtdataFind[0]["Number"] = mNumberSell;
                        dtdataFind[0]["SumPrice"] = mSumPrice;

                        // The Product row with the same Item must be kept in step with the SellD
                        // row. A missing partner row fails the add after SellD has already been
                        // changed.
                        dtdataFind = ProductDataSet.Tables["Product"].Select("Item=" + iSameBarcodeRow.ToString());
                        if (dtdataFind.Length != 0)
                        {
                            dtdataFind[0]["Number"] = mNumberSell;
                            dtdataFind[0]["Price"] = mBasePriceOnly;
                            dtdataFind[0]["SumPrice"] = mSumPrice;
                        }
                        else
                        {
                            ok = false;
                            ErrorMessage = "Error Missing Item = " + iSameBarcodeRow.ToString() + " In ProductDataSet";
                        }
                    }
                    else
                    {
                        ok = false;
                        ErrorMessage = "Error Missing Item = " + iSameBarcodeRow.ToString() + " In SellDDataSet";
                    }
                }
                else
                {
                    // The price type box picks the starting price from the five tiers. An index
                    // outside 0 to 4 leaves the price at 0.
                    if (cbPriceType.SelectedIndex == 0) // Normal
                    {
                        mPriceSell = mPrice1;
                    }
                    else if (cbPriceType.SelectedIndex == 1) // Wholesale
                    {
                        mPriceSell = mPrice2;
                    }
                    else if (cbPriceType.SelectedIndex == 2) // Dealer
                    {
                        mPriceSell = mPrice3;
                    }
                    else if (cbPriceType.SelectedIndex == 3) // Trader
                    {
                        mPriceSell = mPrice4;
                    }
                    else if (cbPriceType.SelectedIndex == 4) // Discount
                    {
                        mPriceSell = mPrice5;
                    }
                    Decimal ret_NormalPrice;
                    // A quantity-based tier price from GetVolumePrice is used only when it is
                    // lower than the price picked above.
                    if (myClass.GetVolumePrice(NumInput, mPrice1, mPrice2, mPrice3, mPrice4, mPrice5, mNumPrice2, mNumPrice3, mNumPrice4, mNumPrice5, out ret_NormalPrice) == true)
                    {
                        if (ret_NormalPrice < mPriceSell)
                        {
                            mPriceSell = ret_NormalPrice;
                        }
                    }
                    // A customer price replaces everything chosen so far, including a lower volume
                    // price.
                    if (CustomerPrice != -1) mPriceSell = CustomerPrice;
                    // The percent is taken again from the final discount text, so the one used in
                    // the price matches what is stored in DiscountPString.
                    mDCPercentLine = myClass.GetRealDiscountPercentFromString(mDiscountPString);
                    mBasePriceOnly = mPriceSell * ((100 - mDCPercentLine) / 100);
                    if (iCalculateAccurateSumPriceLine == 0)
                    {
                        mBasePriceOnly = Convert.ToDecimal(mBasePriceOnly.ToString(myClass.GetDecimalPlacesFormatString()));
                    }
                    mSumPrice = mBasePriceOnly * NumInput;
                    mSumPrice = Convert.ToDecimal(mSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                    mBasePriceOnly = Convert.ToDecimal(mBasePriceOnly.ToString(myClass.GetDecimalPlacesFormatString()));

                    mPriceBD = mPriceSell;
                    mDiscountCash = 0;

                    // Last-sell-price mode uses this customer's previous sale of the same PN and
                    // unit, when GetLastSellDPrice finds one. Its price and cash and percent
                    // discounts replace the current ones. It runs only when the customer number is
                    // above 1 and no customer price applies. SellPrice still keeps the price
                    // worked out above.
                    if (iSellUseLastSellPrice == 1 && mCustomerNumber > 1 && CustomerPrice == -1)
                    {
                        Decimal ret_Price;
                        Decimal ret_DiscountCash;
                        Decimal ret_DiscountP;
                        String ret_DiscountPString = mDCPercentLine.ToString(myClass.GetDecimalPlacesFormatString());
                        Decimal ret_BasePrice;
                        Decimal ret_SumPrice;
                        if (myClass.GetLastSellDPrice(lPN, mUnit, mCustomerNumber, out ret_Price, out ret_DiscountCash, out ret_DiscountPString,
                                out ret_DiscountP, out ret_BasePrice, out ret_SumPrice) == true)
                        {
                            mPriceBD = Convert.ToDecimal(ret_Price.ToString(myClass.GetDecimalPlacesFormatString()));
                            mDiscountCash = Convert.ToDecimal(ret_DiscountCash.ToString(myClass.GetDecimalPlacesFormatString()));
                            mDCPercentLine = ret_DiscountP;
                            mDiscountPString = ret_DiscountPString;

                            mBasePriceOnly = (mPriceBD * ((100 - mDCPercentLine) / 100)) - mDiscountCash;
                            if (iCalculateAccurateSumPriceLine == 0)
                            {
                                mBasePriceOnly = Convert.ToDecimal(mBasePriceOnly.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            mSumPrice = mBasePriceOnly * NumInput;
                            mSumPrice = Convert.ToDecimal(mSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                            mBasePriceOnly = Convert.ToDecimal(mBasePriceOnly.ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                    }
                    myClass.GetLastBuyPrice(lPN, out mLastBuyPriceBV, out mLastBuyPriceAV);

                    if (iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                    {
                        // GetNumAlert returns -1 when there is no minimum-stock alert. That is
                        // stored as inactive with a minimum of 0.
                        mMinNum = myClass.GetNumAlert(lPN, myClass.BranchNumber);
                        if (mMinNum == -1)
                        {
                            mActiveMin = false;
                            mMinNum = 0;
                        }
                        else
                        {
                            mActiveMin = true;
                        }
                    }

                    DataRow newRow = null;
                    // The SellD row and the Product row for a new line share the same Item. The
                    // merge code above finds them by that number, so both rows must be added
                    // together.
                    newRow = SellDDataSet.Tables["SellD"].NewRow();
                    newRow["Type"] = 0;
                    newRow["Item"] = iItem;
                    // SItem 0 marks a main line, and it is required by the mode-2 merge search.
                    newRow["SItem"] = 0;
                    newRow["LineText"] = null;
                    newRow["PN"] = lPN;
                    newRow["ProductCode"] = strProductCode;
                    newRow["Barcode"] = strBarcode;
                    newRow["Name"] = mProductName;
                    newRow["ProductColorName"] = mProductColorName;
                    newRow["ProductSizeName"] = mProductSizeName;
                    newRow["Number"] = NumInput;
                    newRow["LUnit"] = mUnit;
                    newRow["NumSPerLUnit"] = mNumSPerLUnit;
                    newRow["PriceBD"] = mPriceBD;
                    newRow["DiscountCash"] = mDiscountCash;
                    newRow["DiscountPString"] = mDiscountPString;
                    newRow["DiscountP"] = mDCPercentLine;
                    newRow["Price"] = mBasePriceOnly;
                    newRow["SumPrice"] = mSumPrice;
                    newRow["SellPrice"] = mPriceSell;
                    newRow["NumStock"] = mNumStock;
                    newRow["NumStockNS"] = mNumStockNS;
                    newRow["NumStockS"] = mNumStockS;
                    newRow["AllowDecimal"] = AllowDecimal;
                    newRow["ProductGroupID"] = mGroupID;
                    newRow["BrandID"] = mBrandID;
                    newRow["ActiveMin"] = mActiveMin;
                    newRow["MinNumber"] = mMinNum;
                    newRow["CanCollectPoint"] = mCanCollectPoint;
                    newRow["PointPerSUnit"] = mPointPerSUnit;
                    newRow["VatStatus"] = mVatStatus;
                    SellDDataSet.Tables["SellD"].Rows.Add(newRow);

                    // The Product row repeats the line fields and adds the tier prices,
                    // thresholds, VolumeID, customer price, last purchase prices and picture name.
                    newRow = ProductDataSet.Tables["Product"].NewRow();
                    newRow["Type"] = 0;
                    newRow["Item"] = iItem;
                    newRow["PN"] = lPN;
                    newRow["ProductCode"] = strProductCode;
                    newRow["Barcode"] = strBarcode;
                    newRow["Name"] = mProductName;
                    newRow["ProductColorName"] = mProductColorName;
                    newRow["ProductSizeName"] = mProductSizeName;
                    newRow["Number"] = NumInput;
                    newRow["LUnit"] = mUnit;
                    newRow["NumSPerLUnit"] = mNumSPerLUnit;
                    newRow["PriceBD"] = mPriceBD;
                    newRow["DiscountCash"] = mDiscountCash;
                    newRow["DiscountPString"] = mDiscountPString;
                    newRow["DiscountP"] = mDCPercentLine;
                    newRow["Price"] = mBasePriceOnly;
                    newRow["SumPrice"] = mSumPrice;
                    newRow["SellPrice"] = mPriceSell;
                    newRow["NumStock"] = mNumStock;
                    newRow["NumStockNS"] = mNumStockNS;
                    newRow["NumStockS"] = mNumStockS;
                    newRow["AllowDecimal"] = AllowDecimal;
                    newRow["LastBuyPriceBV"] = mLastBuyPriceBV;
                    newRow["LastBuyPriceAV"] = mLastBuyPriceAV;
                    newRow["ActiveMin"] = mActiveMin;
                    newRow["MinNumber"] = mMinNum;
                    newRow["CanCollectPoint"] = mCanCollectPoint;
                    newRow["PointPerSUnit"] = mPointPerSUnit;

                    newRow["Price1"] = mPrice1;
                    newRow["Price2"] = mPrice2;
                    newRow["Price3"] = mPrice3;
                    newRow["Price4"] = mPrice4;
                    newRow["Price5"] = mPrice5;
                    newRow["MinPrice"] = mMinPrice;
                    newRow["NumPrice2"] = mNumPrice2;
                    newRow["NumPrice3"] = mNumPrice3;
                    newRow["NumPrice4"] = mNumPrice4;
                    newRow["NumPrice5"] = mNumPrice5;
                    newRow["VolumeID"] = lVolumeID;
                    newRow["CustomerPrice"] = CustomerPrice;

                    newRow["VatStatus"] = mVatStatus;
                    newRow["PicName"] = mPicName;

                    ProductDataSet.Tables["Product"].Rows.Add(newRow);

                    dtGProduct.AutoSizeColumns();
                    // Selects the newly added last row of the grid and refreshes the item-count
                    // label.
                    dtGProduct.Row = dtGProduct.RowCount - 1;
                    lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
                }

                dtGProduct.AutoSizeColumns();

                if (ok == true)
                {
                    // Runs after both the merge path and the new-line path, with the product's
                    // sale unit.
                    CalculateVolumePrice(lPN, mUnit, 0);

                    // Display Last InputToList
                    lbLastInputItem.Text = "เพิ่มโดยเลือกจาก Hot Product : " + mProductName + " x " + NumInput.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + mUnit;
                    CalculateSumMoney();

                    // mNumberSell is reused as a scratch value to reset the quantity box to 1 and
                    // the line-discount box to 0, ready for the next entry.
                    mNumberSell = 1;
                    tbNumber.Text = mNumberSell.ToString(myClass.GetDecimalPlacesFormatString());

                    mNumberSell = 0;
                    tbDCPercentLine.Text = mNumberSell.ToString(myClass.GetDecimalPlacesFormatString());

                    tbAutoInput.Text = "";

                    // The success state is reported as false with an empty message, as described
                    // at the method head.
                    ok = false;
                    ErrorMessage = "";

                    // หลัง Add PN ให้ ทำ ShowCustomerDisplay เสมอ
                    if (myClass.m_iCustomerDisplayMode == 1 && myClass.m_iPD2800DisplayType == 1) // for delta pd2800 and display barcode on line 1
                    {
                        // The total is read from lbTotalPrice after CalculateSumMoney has run, and
                        // the text has its commas removed before conversion. Display mode 1 with
                        // display type 1 shows the barcode instead of the product name.
                        myClass.ShowCustomerDisplay(1, strBarcode, "", NumInput, mBasePriceOnly, Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)), mSumPrice, 1);
                    }
                    else
                    {
                        myClass.ShowCustomerDisplay(1, mProductName, "", NumInput, mBasePriceOnly, Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)), mSumPrice, 1);
                    }
                }
            }

            // This is reached on every path that does not throw, including failures, because each
            // failure only sets ok to false.
            conn.Close();

            return ok;
        }

        /// <summary>
        /// Styles the header to match the total. A positive total is shown right-aligned in green
        /// on black; a zero, negative or unreadable total brings back the form's title text on
        /// pink. The secondary screen is refreshed either way.
        /// </summary>
        private void lbTotalPrice_TextChanged(object sender, EventArgs e)
        {

            Decimal tmp = 0;
            try
            {
                // Commas are removed before parsing, and any text that cannot be parsed counts as
                // zero.
                tmp = Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text));
            }
            catch
            {
                tmp = 0;
            }
            if (tmp > 0)
            {
                lbHeadDetail.Text = lbTotalPrice.Text;
                lbHeadDetail.TextAlign = ContentAlignment.MiddleRight;
                lbHeadDetail.BackColor = System.Drawing.Color.Black;
                lbHeadDetail.ForeColor = System.Drawing.Color.LawnGreen;
            }
            else
            {
                try
                {
                    // The title text comes from the form's language data under the key
                    // tHeadDetailText. If that lookup throws, a fixed default title is used.
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tHeadDetailText", out m_strFormLangObjectText, out m_fFormLangFont);
                }
                catch
                {
                    m_strFormLangObjectText = "Sell (ขาย)";
                }
                lbHeadDetail.Text = m_strFormLangObjectText;
                lbHeadDetail.TextAlign = ContentAlignment.MiddleCenter;
                lbHeadDetail.BackColor = System.Drawing.Color.Pink;
                lbHeadDetail.ForeColor = System.Drawing.Color.Black;
            }
            ShowTotalPriceOnSecondaryScreen();
        }

        private void tbAutoInput_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key value 40 is the Down arrow key; pressing it moves focus from the search box to
            // the sale grid.
            if (e.KeyValue == 40)
            {
                dtGProduct.Focus();
            }
        }

        private void tbAutoInputSet_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow key (value 40) moves focus from the set search box to the set grid.
            if (e.KeyValue == 40)
            {
                dtGProductSet.Focus();
            }
        }
    }
}
