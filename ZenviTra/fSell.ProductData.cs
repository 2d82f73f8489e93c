/*
 * Lets the sales form change the selling unit of the selected product line, and loads the price
 * data that the change and other pricing steps need. ShowSelectUnit opens a unit picker for the
 * current dtGProduct row and calls GetProductData for the chosen unit. It then runs stock, serial
 * and expiry checks in turn and writes the new unit and prices into matching rows of both SellD
 * and Product. GetProductData and GetProductSetData each open their own connection and read member
 * discounts and price tiers from the database. Both depend on form state: m_lMemberLevel,
 * cbPriceType, iProductPriceID and lCustomerNumber. The two KeyPress handlers move focus along the
 * entry fields when Enter is pressed.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
	public partial class fSell : System.Windows.Forms.Form
	{
        #region เลือก หน่วย สินค้า
        /// <summary>
        /// Changes the unit of the current dtGProduct row through a modal picker, then reprices the
        /// line. Each check below runs only while bCanSave is still true, so the first failing
        /// check decides which message is shown. No grid or dataset row changes unless every check
        /// passes and the discounted unit price is not negative.
        /// </summary>
        private void ShowSelectUnit()
        {
            // The picker gets the row's name, its current LUnit, the PN value as text, the login
            // number and the shared myClass instance before it is shown, so it can list and query
            // the product's units.
            fSelectProductUnit FrmSelectUnit = new fSelectProductUnit();

            long lPN = 0;
            // This value is the key used for every database lookup and for GetNumSell and the
            // CalculateVolumePrice calls. It is converted with ToInt32 and then widened to long.
            lPN = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);
            FrmSelectUnit.lbProductName.Text = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
            FrmSelectUnit.sLUnitNow = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["LUnit"].Value).TrimEnd();
            FrmSelectUnit.sPN = lPN.ToString();
            FrmSelectUnit.lLoginONumber = lLoginONumber;
            FrmSelectUnit.myClass = myClass;


            // Any result other than OK leaves the line as it was; nothing below runs.
            if (FrmSelectUnit.ShowDialog() == DialogResult.OK)
            {
                bool bCanSave = true;
                // Stays empty unless a check fails; when one does, it holds the text shown in the
                // final error box.
                string sAlertMessage = "";

                System.Data.DataRow[] ProductDataRow = null;
                long lItem = 0;
                bool IsAllowDecimal = false;
                decimal decNumber = 0;
                string sProductName = "";
                decimal decNumSPerLUnit = 0;
                decimal decNumSPerLUnitOld = 0;
                string sUnitOld = "";
                string sUnitNew = "";
                decimal decPriceBD = 0;
                decimal decPrice1 = 0;
                decimal decPrice2 = 0;
                decimal decPrice3 = 0;
                decimal decPrice4 = 0;
                decimal decPrice5 = 0;
                decimal decMinPrice = 0;
                decimal decNumPrice2 = 0;
                decimal decNumPrice3 = 0;
                decimal decNumPrice4 = 0;
                decimal decNumPrice5 = 0;

                decimal decNumSellNow = 0;

                decimal decPriceResult = 0;
                decimal decSumPrice = 0;

                decimal decMDiscountP = 0;

                string sDiscountP = "";
                decimal decDiscountP = 0;

                decimal decDiscountCash = 0;

                decimal decNumInStock = 0;

                decimal decNumAllSellLine = 0;
                decimal decNumResult = 0;
                decimal decNumNewLine = 0;
                string sSUnit = "";

                decimal decLine3 = 0;

                // -1 means no customer-specific price was found. GetProductData keeps this value
                // unless a CustomerPrice row matches, and the discount choice below tests for it.
                decimal decCustomerPrice = -1;

                long lVolumeID = 0;

                // Item identifies this line in both SellD and Product, so the two tables can be
                // updated together later.
                lItem = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                sProductName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                decNumber = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);
                decNumSPerLUnitOld = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumSPerLUnit"].Value);
                decNumInStock = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumStock"].Value);
                IsAllowDecimal = System.Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.Row).Cells["AllowDecimal"].Value);
                decDiscountCash = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["DiscountCash"].Value);
                decDiscountP = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["DiscountP"].Value);



                sUnitOld = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["LUnit"].Value).TrimEnd();
                sUnitNew = FrmSelectUnit.sLUnit;

                // Factor for the newly chosen unit. The line quantity multiplied by this factor
                // gives the quantity in the product's SUnit, which the stock, serial and expiry
                // checks compare against.
                decNumSPerLUnit = myClass.GetNumSPerLUnit(lPN, sUnitNew);

                // The current line quantity is passed so that volume tiers can be applied to the
                // base price. The out values replace the line's price data only if all checks
                // pass.
                GetProductData(lPN, sUnitNew, decNumber, out decPriceBD, out decMDiscountP, out decPrice1, out decPrice2, out decPrice3, out decPrice4, out decPrice5, out decMinPrice, out decNumPrice2, out decNumPrice3, out decNumPrice4, out decNumPrice5, out decCustomerPrice, out lVolumeID);

                //ตรวจสอบราคาพิเศษ ลูกค้า
                if (decCustomerPrice == -1)
                {
                    // Without a customer price, the line keeps the larger of its own DiscountP and
                    // the member-level discount. For example, row 5 and member 10 gives 10, while
                    // row 12 and member 10 keeps 12.
                    if (decMDiscountP > decDiscountP)
                    {
                        decDiscountP = decMDiscountP;
                    }
                }
                else
                {
                    // With a customer price, decMDiscountP already holds the CustomerPrice row's
                    // discount, because GetProductData overwrites DiscountP there. That value
                    // replaces the row discount outright, even if it is smaller.
                    decDiscountP = decMDiscountP;
                }

                if (IsAllowDecimal == false)
                {
                    // A product that does not allow decimals cannot take a unit whose factor is
                    // fractional. For example, a factor of 0.5 is refused even when the line
                    // quantity is whole.
                    if (myClass.IsInteger(decNumSPerLUnit) == false)//ถ้าไม่ใช่ จำนวนเต็ม
                    {
                        bCanSave = false;
                        sAlertMessage = "สินค้า " + sProductName + "\nไม่อนุญาติให้ใช้หน่วยที่เป็นทศนิยม!"
                            + "\nหน่วยที่เลือกเป็นทศนิยมคือ " + decNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                            + "\nกรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
                    }
                }

                if (bCanSave == true)
                {
                    // The stock check runs only when negative stock is not allowed.
                    if (myClass.bCanUseStockNegative == false)//ไม่อนุญาติให้ขาย Stock ติดลบ
                    {

                        
                        // The code subtracts this line's old amount and adds its new amount, so it
                        // treats GetNumSell's result as already including this line.
                        decNumAllSellLine = GetNumSell(lPN);
                        // The old amount is quantity times the old factor, rounded by formatting
                        // to the configured decimal places and parsing back.
                        decLine3 = decNumber * decNumSPerLUnitOld;
                        decLine3 = System.Convert.ToDecimal(decLine3.ToString(myClass.GetDecimalPlacesFormatString()));

                        decNumResult = decLine3;

                        // The new amount uses the same quantity with the new factor. The quantity
                        // itself is not converted, so changing the unit changes the SUnit total.
                        decLine3 = decNumber * decNumSPerLUnit;
                        decLine3 = System.Convert.ToDecimal(decLine3.ToString(myClass.GetDecimalPlacesFormatString()));

                        decNumNewLine = decLine3;

                        // Worked example: quantity 2, old factor 1, new factor 12, GetNumSell 5
                        // and stock 20. Then 5 - 2 + 24 = 27, which is above 20, so the change is
                        // refused.
                        if ((decNumAllSellLine - decNumResult + decNumNewLine) > decNumInStock)
                        {
                            bCanSave = false;

                            // Recomputed only so that the message can show the total the bill
                            // would reach, in the SUnit name that GetProductSUnitName returns.
                            decNumSellNow = decNumAllSellLine - decNumResult + decNumNewLine;

                            sSUnit = myClass.GetProductSUnitName(lPN);

                            sAlertMessage = "จำนวนทีต้องการขายในบรรทัดนี้ คือ " + decNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sUnitNew
                                + "\nจะส่งผลให้มีจำนวนที่ต้องการขายรวมทั้งหมดในบิลนี้ = " + decNumSellNow.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit
                                + "\nแต่จำนวนสินค้า ใน Stock มี " + decNumInStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + sSUnit
                                + "\nไม่สามารถใช้หน่วยนี้ได้ เพราะจะทำให้สินค้ามีไม่พอขาย";
                        }
                    }
                }

                if (bCanSave == true)
                {
                    if (myClass.bCanUseStockNegative == false)
                    {
                        // The serial check uses decNumNewLine from the stock block. Both blocks
                        // need bCanUseStockNegative to be false and the earlier checks to have
                        // passed, so the value is always set when it is read here.
                        if (dtGSN.RowCount > 0)//มีข้อมูลในตาราง dtGSN
                        {
                            // Once serial numbers have been entered, the unit factor must be
                            // whole, even for products that allow decimals.
                            if (myClass.IsInteger(decNumSPerLUnit) == false)//ถ้าไม่ใช่จำนวนเต็ม
                            {
                                bCanSave = false;
                                sAlertMessage = "รายการสินค้า ที่ป้อนมี Serial Number"
                                    + "\nดังนั้นหน่วยที่เลือกจะต้องเป็นจำนวนเต็มเท่านั้น ไม่สามารถเป็นทศนิยมได้"
                                    + "\nในที่นี้หน่วยที่เลือกเป็นทศนิยมคือ " + decNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                                    + "\nกรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
                            }
                            else if (decNumNewLine < dtGSN.RowCount)
                            {
                                // The new SUnit quantity must not fall below the number of serial
                                // rows already in dtGSN. For example, 3 serials and a new amount
                                // of 2 are refused.
                                bCanSave = false;

                                sAlertMessage = "หน่วยที่เลือกจะต้องทำให้จำนวนสินค้าที่ป้อน"
                                    + "\nมีมากกว่าหรือเท่ากับ จำนวน Serial ที่ป้อนเข้าไป!"
                                    + "\n(ในที่นี้คือต้องมากกว่า " + dtGSN.RowCount + ")";
                            }
                        }
                    }
                }

                if (bCanSave == true)
                {
                    if (myClass.bCanUseProductExpire)
                    {
                       
                        decimal decExpireNumCheck = 0;

                        // Runs only when expiry tracking is on and expiry rows exist in dtGExpire.
                        if (dtGExpire.RowCount > 0)//มีข้อมูลในตาราง dtGExpire
                        {
                            // Recomputed here because the stock block that also sets decLine3 may
                            // have been skipped when negative stock is allowed.
                            decLine3 = decNumber * decNumSPerLUnit;
                            decLine3 = System.Convert.ToDecimal(decLine3.ToString(myClass.GetDecimalPlacesFormatString()));

                            decExpireNumCheck = GetNumExpireInRowFromSellDDataSet(lItem, 0);

                            // The new SUnit quantity must be at least the expiry quantity already
                            // recorded for this Item. For example, 10 recorded and a new amount of
                            // 6 is refused.
                            if (decLine3 < decExpireNumCheck)
                            {
                                bCanSave = false;

                                sAlertMessage = "หน่วยที่เลือกจะต้องทำให้จำนวนสินค้าที่ป้อน"
                                    + "\nมีมากกว่าหรือเท่ากับ จำนวน Expire ที่ป้อนเข้าไป!"
                                    + "\n(ในที่นี้คือต้องมากกว่า " + decExpireNumCheck.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                            }
                        }
                    }
                }
                if (bCanSave == true)
                {
                    sDiscountP = decDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                    // Worked example: PriceBD 100 with DiscountP 10 and DiscountCash 5 gives 100 ×
                    // 90 / 100 − 5 = 85 per unit.
                    decPriceResult = (decPriceBD * (100 - decDiscountP) / 100) - decDiscountCash;

                    // When the setting is 0, the unit price is rounded before it is multiplied, so
                    // SumPrice is the rounded price times the quantity. Otherwise the unrounded
                    // price is multiplied and only the product is rounded.
                    if (iCalculateAccurateSumPriceLine == 0)//คำนวณราคาเส้น แบบ ถูกต้องแม่นยำ
                    {
                        decPriceResult = System.Convert.ToDecimal(decPriceResult.ToString(myClass.GetDecimalPlacesFormatString()));
                    }

                    // A negative unit price means the discounts exceed the base price. The line is
                    // then left unchanged and a warning is shown instead.
                    if (decPriceResult >= 0)
                    {
                        // SumPrice uses the line quantity as entered, in the new unit, so the same
                        // quantity now costs the new unit's price.
                        decSumPrice = decNumber * decPriceResult;
                        decSumPrice = System.Convert.ToDecimal(decSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        // The stored unit price is always rounded, even when the sum was computed
                        // from the unrounded price.
                        decPriceResult = System.Convert.ToDecimal(decPriceResult.ToString(myClass.GetDecimalPlacesFormatString()));






                        // Select filters SellD by the Item value. Only the first match is updated,
                        // and nothing happens if there is no match.
                        ProductDataRow = SellDDataSet.Tables["SellD"].Select("Item=" + lItem);
                        if (ProductDataRow.Length > 0)
                        {
                            ProductDataRow[0]["LUnit"] = sUnitNew;
                            ProductDataRow[0]["NumSPerLUnit"] = decNumSPerLUnit;
                            ProductDataRow[0]["PriceBD"] = decPriceBD;
                            ProductDataRow[0]["DiscountPString"] = sDiscountP;
                            ProductDataRow[0]["Price"] = decPriceResult;
                            ProductDataRow[0]["SumPrice"] = decSumPrice;
                        }

                        // The Product table row also receives the full tier list, MinPrice,
                        // VolumeID and CustomerPrice, so later volume and price handling sees the
                        // new unit's data.
                        ProductDataRow = ProductDataSet.Tables["Product"].Select("Item=" + lItem);
                        if (ProductDataRow.Length > 0)
                        {
                            ProductDataRow[0]["LUnit"] = sUnitNew;
                            ProductDataRow[0]["NumSPerLUnit"] = decNumSPerLUnit;
                            ProductDataRow[0]["PriceBD"] = decPriceBD;
                            ProductDataRow[0]["DiscountPString"] = sDiscountP;
                            ProductDataRow[0]["Price"] = decPriceResult;
                            ProductDataRow[0]["SumPrice"] = decSumPrice;
                            ProductDataRow[0]["Price1"] = decPrice1;
                            ProductDataRow[0]["Price2"] = decPrice2;
                            ProductDataRow[0]["Price3"] = decPrice3;
                            ProductDataRow[0]["Price4"] = decPrice4;
                            ProductDataRow[0]["Price5"] = decPrice5;
                            ProductDataRow[0]["MinPrice"] = decMinPrice;
                            ProductDataRow[0]["NumPrice2"] = decNumPrice2;
                            ProductDataRow[0]["NumPrice3"] = decNumPrice3;
                            ProductDataRow[0]["NumPrice4"] = decNumPrice4;
                            ProductDataRow[0]["NumPrice5"] = decNumPrice5;
                            ProductDataRow[0]["VolumeID"] = lVolumeID;
                            ProductDataRow[0]["CustomerPrice"] = decCustomerPrice;
                        }

                        // CalculateVolumePrice runs for the new unit and again for the old one, so
                        // both units' lines get the call after the change. The totals are
                        // recalculated only after that.
                        CalculateVolumePrice(lPN, sUnitNew, 0);

                        CalculateVolumePrice(lPN, sUnitOld, 0);

                        // Runs after the rows and volume prices are updated, so the totals reflect
                        // the new unit.
                        CalculateSumMoney();

                        // The serial and expiry views are refreshed, because their checks depend
                        // on the line quantity that was just changed.
                        ShowSerialNumber((int)Def.ShowSerialNumberType.Show);
                        ShowExpire((int)Def.ShowSerialNumberType.Show);
                    }
                    else
                    {
                        decPriceResult = System.Convert.ToDecimal(decPriceResult.ToString(myClass.GetDecimalPlacesFormatString()));
                        // The shown discount is the base price minus the rounded negative result.
                        // For example, base 50 and result −10 give a discount of 60, which exceeds
                        // the price.
                        decLine3 = decPriceBD - decPriceResult;

                        MessageBox.Show("ไม่สามารถใช้หน่วยนี้ได้ เนื่องจากหากเลือกหน่วยนี้แล้วทำให้" +
                            "\nราคาที่เลือก = " + decPriceBD.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                            + "\nแต่มีส่วนลด = " + decLine3.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                            + "\nส่วนลด มีค่ามากกว่า ราคาขาย !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // Shows the message of whichever check failed first; the grid and datasets
                    // stay untouched.
                    MessageBox.Show(sAlertMessage, "Error Message !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }

        }
        #endregion

        #region ข้อมูล สินค้าหลัก
        /// <summary>
        /// Builds the price data for one product in one unit through a fixed series of queries on a
        /// single connection. First it reads the member discount, then the price tiers from Product
        /// or ProductUnit (with an optional price-group override), then the volume tier quantities.
        /// It picks PriceBD from cbPriceType, lowers it by any cheaper volume price, and finally
        /// lets a CustomerPrice row override both price and discount. Every out value is set before
        /// the first query, so callers get zeros and CustomerPrice −1 when nothing matches.
        /// </summary>
        public void GetProductData(long PNIn, string UnitIn, decimal NumberIn, out decimal PriceBD, out decimal DiscountP, out decimal Price1, out decimal Price2, out decimal Price3, out decimal Price4, out decimal Price5, out decimal MinPrice, out decimal NumPrice2, out decimal NumPrice3, out decimal NumPrice4, out decimal NumPrice5, out decimal CustomerPrice, out long VolumeID)
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            // @Unit is the only parameter. Because the command object is reused, it stays bound
            // for every later query that references it.
            myCommand.Parameters.AddWithValue("@Unit", UnitIn);

            SqlDataReader myReader;
            int iIndex = 0;

            decimal MDiscountP1 = 0;
            decimal MDiscountP2 = 0;
            decimal MDiscountP3 = 0;

            bool bHasProductPrice = false;

            decimal DiscountPTemp = 0;

            decimal decPriceBD2 = 0;

            PriceBD = 0;
            DiscountP = 0;

            Price1 = 0;
            Price2 = 0;
            Price3 = 0;
            Price4 = 0;
            Price5 = 0;
            MinPrice = 0;
            NumPrice2 = 0;
            NumPrice3 = 0;
            NumPrice4 = 0;
            NumPrice5 = 0;

            CustomerPrice = -1;
            VolumeID = 0;

            myConnection.Open();

            // The member discount is read only for levels above zero. Levels other than 1, 2 and 3
            // leave DiscountP at 0.
            if (m_lMemberLevel > 0)
            {
                myCommand.CommandText = "SELECT Product.MDiscountP1,Product.MDiscountP2,Product.MDiscountP3 "
                    + "FROM Product "
                    + "WHERE PN = " + PNIn.ToString();

                myReader = myCommand.ExecuteReader();

                // A product with no row leaves all three discounts at 0; NULL columns also stay 0.
                if (myReader.HasRows)
                {
                    myReader.Read();
                    iIndex = myReader.GetOrdinal("MDiscountP1");
                    if (!myReader.IsDBNull(iIndex))
                    {
                        MDiscountP1 = myReader.GetDecimal(iIndex);
                    }

                    iIndex = myReader.GetOrdinal("MDiscountP2");
                    if (!myReader.IsDBNull(iIndex))
                    {
                        MDiscountP2 = myReader.GetDecimal(iIndex);
                    }

                    iIndex = myReader.GetOrdinal("MDiscountP3");
                    if (!myReader.IsDBNull(iIndex))
                    {
                        MDiscountP3 = myReader.GetDecimal(iIndex);
                    }
                }
                myReader.Close();

                if (m_lMemberLevel == 1)
                {
                    DiscountP = MDiscountP1;
                }
                else if (m_lMemberLevel == 2)
                {
                    DiscountP = MDiscountP2;
                }
                else if (m_lMemberLevel == 3)
                {
                    DiscountP = MDiscountP3;
                }
            }

            // This first attempt matches the unit against Product.SUnit. The LEFT JOIN brings in
            // price-group values for group iProductPriceID and only ProductPriceD rows whose
            // Status is NULL; without a matching group row, those columns come back NULL.
            myCommand.CommandText = "SELECT Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,Product.VolumeID"
                + ",ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID' "
                + " FROM Product "
                + " LEFT OUTER JOIN ProductPriceD ON "
                + " Product.PN = ProductPriceD.PN "
                + " AND Product.SUnit = ProductPriceD.Unit "
                + " AND ProductPriceD.ID = " + iProductPriceID.ToString() + " "
                + " AND ProductPriceD.Status IS NULL "
                + " WHERE Product.PN = " + PNIn.ToString() + " AND Product.SUnit = @Unit";

            myReader = myCommand.ExecuteReader();

            // Only the first row is read. A row here means the chosen unit is the product's SUnit,
            // and the ProductUnit lookup below is then skipped.
            if (myReader.Read())
            {
                // A NULL GroupPrice1 is taken as "no group price". In that case the whole set
                // comes from the product's own columns; otherwise it comes entirely from the
                // group, so the two sources are never mixed.
                iIndex = myReader.GetOrdinal("GroupPrice1");
                if (myReader.IsDBNull(iIndex))
                {
                    // These tier columns are read without a DBNull check, so they must hold
                    // values.
                    iIndex = myReader.GetOrdinal("Price1");
                    Price1 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("Price2");
                    Price2 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("Price3");
                    Price3 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("Price4");
                    Price4 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("Price5");
                    Price5 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("MinPrice");
                    MinPrice = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("NumPrice2");
                    NumPrice2 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("NumPrice3");
                    NumPrice3 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("NumPrice4");
                    NumPrice4 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("NumPrice5");
                    NumPrice5 = myReader.GetDecimal(iIndex);

                    //VolumeID
                    iIndex = myReader.GetOrdinal("VolumeID");
                    // A NULL VolumeID becomes 0, which disables the ProductVolume lookup below.
                    if (!myReader.IsDBNull(iIndex))
                    {
                        VolumeID = myReader.GetInt32(iIndex);
                    }
                    else
                    {
                        VolumeID = 0;
                    }
                }
                else//มีราคา ตามกลุ่มสินค้าราคา
                {
                    // In the group branch, the group columns are read without NULL checks except
                    // VolumeID. This relies on a group row that has GroupPrice1 also having the
                    // other tiers filled.
                    iIndex = myReader.GetOrdinal("GroupPrice1");
                    Price1 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("GroupPrice2");
                    Price2 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("GroupPrice3");
                    Price3 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("GroupPrice4");
                    Price4 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("GroupPrice5");
                    Price5 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("GroupMinPrice");
                    MinPrice = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("GroupNumPrice2");
                    NumPrice2 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("GroupNumPrice3");
                    NumPrice3 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("GroupNumPrice4");
                    NumPrice4 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("GroupNumPrice5");
                    NumPrice5 = myReader.GetDecimal(iIndex);

                    //VolumeID
                    iIndex = myReader.GetOrdinal("ProductPriceVolumeID");
                    if (!myReader.IsDBNull(iIndex))
                    {
                        VolumeID = myReader.GetInt32(iIndex);
                    }
                    else
                    {
                        VolumeID = 0;
                    }
                }

                // This flag tells the next step that a base-unit price was found.
                bHasProductPrice = true;
            }
            myReader.Close();

            if (bHasProductPrice == false)
            {
                // The second attempt matches the unit against ProductUnit.LUnit, using the same
                // group join and the same choice between group and own prices.
                myCommand.CommandText = "SELECT ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5,ProductUnit.MinPrice,ProductUnit.NumPrice2,ProductUnit.NumPrice3,ProductUnit.NumPrice4,ProductUnit.NumPrice5,ProductUnit.VolumeID"
                    + ",ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID' "
                    + " FROM ProductUnit "
                    + " LEFT OUTER JOIN ProductPriceD ON "
                    + " ProductUnit.PN = ProductPriceD.PN "
                    + " AND ProductUnit.LUnit = ProductPriceD.Unit "
                    + " AND ProductPriceD.ID = " + iProductPriceID.ToString() + " "
                    + " AND ProductPriceD.Status IS NULL "
                    + " WHERE ProductUnit.PN = " + PNIn.ToString() + " AND ProductUnit.LUnit = @Unit";

                myReader = myCommand.ExecuteReader();

                // Unlike the first query, this one loops, so with several matching rows the last
                // row read wins. With no rows, all values stay 0.
                while (myReader.Read())
                {

                    iIndex = myReader.GetOrdinal("GroupPrice1");
                    if (myReader.IsDBNull(iIndex))
                    {
                        iIndex = myReader.GetOrdinal("Price1");
                        Price1 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("Price2");
                        Price2 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("Price3");
                        Price3 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("Price4");
                        Price4 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("Price5");
                        Price5 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("MinPrice");
                        MinPrice = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("NumPrice2");
                        NumPrice2 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("NumPrice3");
                        NumPrice3 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("NumPrice4");
                        NumPrice4 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("NumPrice5");
                        NumPrice5 = myReader.GetDecimal(iIndex);

                        //VolumeID
                        iIndex = myReader.GetOrdinal("VolumeID");
                        if (!myReader.IsDBNull(iIndex))
                        {
                            VolumeID = myReader.GetInt32(iIndex);
                        }
                        else
                        {
                            VolumeID = 0;
                        }
                    }
                    else//มี ราคา ตาม กลุ่ม สินค้า ราคา
                    {

                        iIndex = myReader.GetOrdinal("GroupPrice1");
                        Price1 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("GroupPrice2");
                        Price2 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("GroupPrice3");
                        Price3 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("GroupPrice4");
                        Price4 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("GroupPrice5");
                        Price5 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("GroupMinPrice");
                        MinPrice = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("GroupNumPrice2");
                        NumPrice2 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("GroupNumPrice3");
                        NumPrice3 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("GroupNumPrice4");
                        NumPrice4 = myReader.GetDecimal(iIndex);

                        iIndex = myReader.GetOrdinal("GroupNumPrice5");
                        NumPrice5 = myReader.GetDecimal(iIndex);

                        //VolumeID
                        iIndex = myReader.GetOrdinal("ProductPriceVolumeID");
                        if (!myReader.IsDBNull(iIndex))
                        {
                            VolumeID = myReader.GetInt32(iIndex);
                        }
                        else
                        {
                            VolumeID = 0;
                        }
                    }
                }
                myReader.Close();
            }

            // A volume definition replaces the tier quantities NumPrice2 to NumPrice5, while the
            // tier prices stay the ones just loaded.
            if(VolumeID > 0)
            {
                myCommand.CommandText = "SELECT ProductVolume.NumPrice2,ProductVolume.NumPrice3,ProductVolume.NumPrice4,ProductVolume.NumPrice5"
                       + " FROM ProductVolume "
                       + " WHERE ProductVolume.ID = " + VolumeID.ToString();

                myReader = myCommand.ExecuteReader();

                if (myReader.Read())
                {
                    iIndex = myReader.GetOrdinal("NumPrice2");
                    NumPrice2 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("NumPrice3");
                    NumPrice3 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("NumPrice4");
                    NumPrice4 = myReader.GetDecimal(iIndex);

                    iIndex = myReader.GetOrdinal("NumPrice5");
                    NumPrice5 = myReader.GetDecimal(iIndex);
                }
                myReader.Close();
            }


            // Index 0 to 4 selects Price1 to Price5. Any other index, such as −1 when nothing is
            // selected, leaves PriceBD at 0.
            if (cbPriceType.SelectedIndex == 0)
            {
                PriceBD = Price1;
            }
            else if (cbPriceType.SelectedIndex == 1)
            {
                PriceBD = Price2;
            }
            else if (cbPriceType.SelectedIndex == 2)
            {
                PriceBD = Price3;
            }
            else if (cbPriceType.SelectedIndex == 3)
            {
                PriceBD = Price4;
            }
            else if (cbPriceType.SelectedIndex == 4)
            {
                PriceBD = Price5;
            }

            // GetVolumePrice gets the line quantity with all tiers. Its price is used only when it
            // returns true and is lower than the chosen price, so a volume tier can only reduce
            // PriceBD.
            if (myClass.GetVolumePrice(NumberIn, Price1, Price2, Price3, Price4, Price5, NumPrice2, NumPrice3, NumPrice4, NumPrice5, out decPriceBD2))
            {
                if (decPriceBD2 < PriceBD)
                {
                    PriceBD = decPriceBD2;
                }
            }



            //** ราคาพิเศษ ตาม ลูกค้า 
            myCommand.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountP "
                + "FROM CustomerPrice "
                + "WHERE CustomerPrice.PN = " + PNIn.ToString()
                + " AND CustomerPrice.CustomerNumber = " + lCustomerNumber.ToString()
                + " AND CustomerPrice.LUnit = @Unit "
                + "AND CustomerPrice.Status IS NULL ";

            // This query runs last, so a customer-specific row for this product, customer and unit
            // overrides any volume reduction, even when it is higher.
            myReader = myCommand.ExecuteReader();

            if (myReader.Read())
            {
                iIndex = myReader.GetOrdinal("Price");
                CustomerPrice = myReader.GetDecimal(iIndex);
                // CustomerPrice becomes the row's price. It is no longer −1, which tells
                // ShowSelectUnit to use this discount as it stands.
                PriceBD = CustomerPrice;

                iIndex = myReader.GetOrdinal("DiscountP");
                DiscountPTemp = myReader.GetDecimal(iIndex);
                // This replaces any member-level discount set earlier.
                DiscountP = DiscountPTemp;
            }
            myReader.Close();
            myConnection.Close();
        }
        #endregion

        #region ข้อมูล ชุดสินค้า
        /// <summary>
        /// Reads the prices of one product set on its own connection. It applies the member
        /// discount from the Product row whose PN equals the given PSN, reads five prices from
        /// ProductSet, and picks PriceBD from cbPriceType. Unlike GetProductData, it has no unit,
        /// volume, group or customer pricing.
        /// </summary>
        public void GetProductSetData(long PSNIn, out decimal PriceBD, out decimal DiscountP, out decimal Price1, out decimal Price2, out decimal Price3, out decimal Price4, out decimal Price5)
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();

            SqlDataReader myReader;
            int iIndex = 0;

            decimal MDiscountP1 = 0;
            decimal MDiscountP2 = 0;
            decimal MDiscountP3 = 0;

            int iProductSetPriceType = 0;

            PriceBD = 0;
            DiscountP = 0;

            Price1 = 0;
            Price2 = 0;
            Price3 = 0;
            Price4 = 0;
            Price5 = 0;

            myConnection.Open();

            // The member discount lookup is skipped at level 0, which leaves DiscountP at 0.
            if (m_lMemberLevel > 0)
            {
                myCommand.CommandText = "SELECT Product.MDiscountP1,Product.MDiscountP2,Product.MDiscountP3 "
                    + "FROM Product "
                    + "WHERE PN = " + PSNIn.ToString();

                myReader = myCommand.ExecuteReader();

                if (myReader.HasRows)
                {
                    myReader.Read();
                    iIndex = myReader.GetOrdinal("MDiscountP1");
                    if (!myReader.IsDBNull(iIndex))
                    {
                        MDiscountP1 = myReader.GetDecimal(iIndex);
                    }

                    iIndex = myReader.GetOrdinal("MDiscountP2");
                    if (!myReader.IsDBNull(iIndex))
                    {
                        MDiscountP2 = myReader.GetDecimal(iIndex);
                    }

                    iIndex = myReader.GetOrdinal("MDiscountP3");
                    if (!myReader.IsDBNull(iIndex))
                    {
                        MDiscountP3 = myReader.GetDecimal(iIndex);
                    }
                }
                myReader.Close();

                // Levels outside 1 to 3 give a discount of 0, the same result as level 0.
                switch (m_lMemberLevel)
                {
                    case 0: DiscountP = 0.00M; break;
                    case 1: DiscountP = MDiscountP1; break;
                    case 2: DiscountP = MDiscountP2; break;
                    case 3: DiscountP = MDiscountP3; break;
                    default: DiscountP = 0.00M; break;
                }
            }

            // Each price is NULL-checked, so a missing set row or NULL columns leave that price at
            // 0.
            myCommand.CommandText = "SELECT ProductSet.Price1,ProductSet.Price2,ProductSet.Price3,ProductSet.Price4,ProductSet.Price5 "
                + "FROM ProductSet "
                + "WHERE PSN = " + PSNIn.ToString();

            myReader = myCommand.ExecuteReader();

            if (myReader.HasRows)
            {
                myReader.Read();
                iIndex = myReader.GetOrdinal("Price1");
                if (!myReader.IsDBNull(iIndex))
                {
                    Price1 = myReader.GetDecimal(iIndex);
                }

                iIndex = myReader.GetOrdinal("Price2");
                if (!myReader.IsDBNull(iIndex))
                {
                    Price2 = myReader.GetDecimal(iIndex);
                }

                iIndex = myReader.GetOrdinal("Price3");
                if (!myReader.IsDBNull(iIndex))
                {
                    Price3 = myReader.GetDecimal(iIndex);
                }

                iIndex = myReader.GetOrdinal("Price4");
                if (!myReader.IsDBNull(iIndex))
                {
                    Price4 = myReader.GetDecimal(iIndex);
                }

                iIndex = myReader.GetOrdinal("Price5");
                if (!myReader.IsDBNull(iIndex))
                {
                    Price5 = myReader.GetDecimal(iIndex);
                }
            }
            myReader.Close();


            // Shifts the combo index to a 1-based price number. For example, index 2 becomes 3 and
            // selects Price3.
            iProductSetPriceType = cbPriceType.SelectedIndex + 1;

            // No selection (index −1) becomes 0 and falls to the default, so PriceBD is 0.
            switch (iProductSetPriceType)
            {


                case 1: PriceBD = Price1; break;
                case 2: PriceBD = Price2; break;
                case 3: PriceBD = Price3; break;
                case 4: PriceBD = Price4; break;
                case 5: PriceBD = Price5; break;
                default: PriceBD = 0; break;
            }
            myReader.Close();
            myConnection.Close();
        }
        #endregion

        /// <summary>
        /// KeyChar 13 is Enter; pressing it moves focus on to the shipping address combo.
        /// </summary>
        private void cbDelivery_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbShippingAddress.Focus();
            }
        }

        /// <summary>
        /// On Enter, focus goes to the officer combo when it is enabled. Otherwise it goes to the
        /// payment-term box on the tpDetail3 tab.
        /// </summary>
        private void cbShippingAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (cbOfficer.Enabled == true)
                {
                    cbOfficer.Focus();
                }
                else
                {
                    // The tab is selected first so that the box on it is shown and can take focus.
                    tabControl1.SelectedTab = tpDetail3;
                    tbTermOfPayment.Focus();
                }
            }
        }

    }
}
