/*
 * Loads a stored sale into the selling form so it can be sold again, and handles the form's
 * product-grid events. LoadCloneSellData reads the customer's account flags and point balance,
 * fills SellDDataSet with the sale's detail lines, and turns each top-level line into a row of
 * ProductDataSet's Product table. That table backs dtGProduct, and each row is enriched with
 * current prices, unit price and minimum-stock alert settings. It then loads the sale's extra text
 * lines and recalculates totals. The remaining handlers react to grid selection and double-clicks,
 * colour grid cells by stock and price limits, and keep the grid font size in
 * SellProductFontSize.dat beside the executable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
	public partial class fSell : System.Windows.Forms.Form
	{
		/// <summary>
		/// Expects lCustomerNumber and lSellNumber to be set before the call. ProductDataSet's
		/// Product table must already have every column written below, because NewRow follows that
		/// table's schema. One connection serves every query, including the per-line unit lookups.
		/// Each reader is closed before the next command runs, since a SqlConnection without MARS
		/// allows only one open reader at a time.
		/// </summary>
		private void LoadCloneSellData()
		{
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataReader myDataReader;
			DateTime dtNow = DateTime.Now;
			SqlDataAdapter myDataAdapter;
			System.Data.DataRow [] selectRow = null;
			System.Data.DataRow DtRow = null;
            //----------------------
			decimal dQuantity = 0;
			long lProductType = 0;
			long lPN = 0;
			string sLUnit = "";
			string sLUnitDB = "";
			decimal dPriceBV = 0;
			int iIndex = 0;
			int iCustomerPriceType = 0;
			string sLineText = "";
			decimal dLastBuyPriceBV = 0;
			decimal dLastBuyPriceAV = 0;
            //----------------------
            DateTime cvt_MemberExpire = DateTime.Now;

            decimal Price1 = 0;
            decimal Price2 = 0;
            decimal Price3 = 0;
            decimal Price4 = 0;
            decimal Price5 = 0;
            decimal MinPrice = 0;
            decimal NumPrice2 = 0;
            decimal NumPrice3 = 0;
            decimal NumPrice4 = 0;
            decimal NumPrice5 = 0;
            // Starts at -1 and is reset to -1 for every line, so lines that never call
            // GetProductData keep -1 rather than a real customer price.
            decimal CustomerPrice = -1;

            decimal Unit1 = 0;
            decimal StockQty = 0;

            long CheckMinStcok = 0;
            bool activeMin = false;
            long lVolumeID = 0;

            myConnection.Open();

            // If no Customer row matches, the block below is skipped and none of the customer
            // fields or labels change; they keep whatever values they already held.
            myCommand.CommandText = "SELECT Customer.DiscountP,Customer.PriceType,Customer.MemberLevel,Customer.MemberExpire,Customer.LimitCreditMoney,"
                + "Customer.CreditMoney,Customer.CanUsePromotion,Customer.CanCollectPoint,Customer.Point"
                + " FROM Customer"
                + " WHERE CustomerNumber=" + lCustomerNumber.ToString();
			myDataReader = myCommand.ExecuteReader();
			if(myDataReader.Read())
			{
				iIndex = myDataReader.GetOrdinal("DiscountP");
				m_dCustomerDiscountP = myDataReader.GetDecimal(iIndex);

                // The customer's own PriceType chooses the price combo only when the form's
                // default price type is UseCustomer; otherwise the combo keeps its current
                // selection.
                if (iDefaultPriceType == (int)Def.DefaultPriceType.UseCustomer)
                {
                    iIndex = myDataReader.GetOrdinal("PriceType");
                    iCustomerPriceType = myDataReader.GetInt32(iIndex);
                    // The stored PriceType counts from 1 while SelectedIndex counts from 0, so a
                    // stored 3 selects index 2, the third entry.
                    iCustomerPriceType--;
                    cbPriceType.SelectedIndex = iCustomerPriceType;
                }

                iIndex = myDataReader.GetOrdinal("MemberLevel");
                m_lMemberLevel = myDataReader.GetInt32(iIndex);

                iIndex = myDataReader.GetOrdinal("MemberExpire");
                cvt_MemberExpire = myDataReader.GetDateTime(iIndex);
                // Moves the expiry to 23:59:59 of its own day, so a membership expiring on the
                // current server day still counts until that day ends.
                cvt_MemberExpire = new DateTime(cvt_MemberExpire.Year, cvt_MemberExpire.Month, cvt_MemberExpire.Day, 23, 59, 59);

                if (m_lMemberLevel > 0)
                {
                    // The expiry is compared against m_dtServerDateTime, not the local dtNow, so a
                    // wrong workstation clock does not decide membership.
                    if (cvt_MemberExpire < m_dtServerDateTime)
                    {
                        MessageBox.Show("ลูกค้า : " + lbCustomerName.Text + "\nสมาชิก Level : " + m_lMemberLevel.ToString() + "\nได้หมดอายุการเป็นสมาชิกแล้วในวันที่ : " + cvt_MemberExpire.ToLongDateString() + "\n\nสถานะตอนนี้คือไม่ได้เป็นสมาชิก !"
                                      + "\n\nหากไม่ต้องการให้ข้อความนี้ขึ้นอีกกรุณาต่ออายุสมาชิกให้ลูกค้า\nหรือตั้งระดับสมาชิกลูกค้าให้เป็น : ไม่เป็นสามาชิก", "Member Expire Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // The level drops to 0 only in this form's field; nothing here writes the
                        // change back to the Customer row, so the message reappears on every load
                        // until the record is changed.
                        m_lMemberLevel = 0;
                    }
                }
                // The header text and colour are set after the expiry check, so an expired member
                // is shown as an ordinary customer in black.
                if (m_lMemberLevel == 0)
                {
                    lbCustomerHead.Text = "ลูกค้า";
                    lbCustomerHead.ForeColor = Color.Black;
                }
                else
                {
                    lbCustomerHead.Text = "ลูกค้า ( สมาชิก Level " + m_lMemberLevel.ToString() + " )";
                    lbCustomerHead.ForeColor = Color.Blue;
                }
                //-------
                iIndex = myDataReader.GetOrdinal("LimitCreditMoney");
                // LimitCreditMoney, CanUsePromotion and CanCollectPoint are integer columns read
                // as flags: 0 means false and any other value means true.
                if (myDataReader.GetInt32(iIndex) == 0)
                {
                    m_bLimitCreditMoney = false;
                }
                else
                {
                    m_bLimitCreditMoney = true;
                }

                iIndex = myDataReader.GetOrdinal("CreditMoney");
                m_dCreditMoney = myDataReader.GetDecimal(iIndex);

                iIndex = myDataReader.GetOrdinal("CanUsePromotion");
                if (myDataReader.GetInt32(iIndex) == 0)
                {
                    m_bCanUsePromotion = false;
                }
                else
                {
                    m_bCanUsePromotion = true;
                }

                iIndex = myDataReader.GetOrdinal("CanCollectPoint");
                if (myDataReader.GetInt32(iIndex) == 0)
                {
                    m_bCanCollectPoint = false;
                }
                else
                {
                    m_bCanCollectPoint = true;
                }

                iIndex = myDataReader.GetOrdinal("Point");
                m_dCustomerPoint = myDataReader.GetDecimal(iIndex);

                // In offline mode the balance is forced to 0 before display, so the label shows 0
                // Point with a transparent background whatever the database holds.
                if (myClass.m_bOffLineMode == true)
                {
                    m_dCustomerPoint = 0;
                }
                lbCustomerPoint.Text = m_dCustomerPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " Point";
                if (m_dCustomerPoint == 0)
                {
                    lbCustomerPoint.BackColor = Color.Transparent;
                }
                else
                {
                    lbCustomerPoint.BackColor = Color.LightCyan;
                }
			}
			myDataReader.Close();

            //----------------------
            //---------- Set DC cash from Point -----------
            lbPointUse.Text = m_dPointUse.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

            // The point discount equals points used times money per point, then goes through a
            // format-and-parse round trip to round it to the configured decimal places. For
            // example, with a two-place format, 125 points at 0.015 gives 1.875, which is stored
            // as 1.88.
            dPriceBV = m_dPointUse * m_dMoneyPerPoint;
            dPriceBV = Convert.ToDecimal(dPriceBV.ToString(myClass.GetDecimalPlacesFormatString()));
            lbDCPoint.Text = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            //---------- End Set DC cash from Point -------

            myCommand.CommandText = "SELECT SellD.Type,SellD.Item,SellD.SItem,RTRIM(SellD.LineText) AS 'LineText'"
                + ",SellD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName'"
                + ",SellD.Number,RTRIM(SellD.LUnit) AS 'LUnit',SellD.NumSPerLUnit,SellD.PriceBD"
                + ",SellD.DiscountCash,RTRIM(SellD.DiscountPString) AS 'DiscountPString',SellD.DiscountP,SellD.Price,SellD.SumPrice"
                + ",RTRIM(SellD.Comment) AS 'Comment',Product.Price1 AS 'SellPrice',CAST (0 AS money) AS 'NumStock',CAST (0 AS money) AS 'NumStockNS',CAST (0 AS money) AS 'NumStockS'"
                + ",CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',CAST (0 AS BIT) AS 'ActiveMin',CAST (0 AS money) AS 'MinNumber'"
                + ",CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point AS 'PointPerSUnit',Product.GroupID AS 'ProductGroupID',Product.BrandID"
                + ",SellD.FixValue,SellD.VatStatus,RTRIM(Product.PicName) AS 'PicName',SellD.GateID FROM SellD"
                + " LEFT OUTER JOIN Product ON Product.PN = SellD.PN"
                + " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID"
                + " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID"
                + " WHERE SellD.BranchNumber = " + myClass.BranchNumber.ToString() + " AND SellD.SellNumber = " + lSellNumber.ToString();

			// The sale-line query uses outer joins, so lines without a product still return, with
			// NULL product, colour and size columns. NumStock, NumStockNS, NumStockS, ActiveMin
			// and MinNumber come back as constant zeros only so that SellDDataSet has those
			// columns to write into later.
			myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = myCommand;
			// Clearing first keeps a repeated load from mixing the previous sale's lines with this
			// one.
			SellDDataSet.Clear();
            myDataAdapter.Fill(SellDDataSet, "SellD");
			myDataAdapter.Dispose();

			// Only top-level lines (SItem = 0) become grid rows, taken in Item order; lines with
			// SItem above 0 stay only in SellDDataSet and are revisited for stock alerts after the
			// loop.
			selectRow = SellDDataSet.Tables["SellD"].Select("SItem = 0", "Item ASC");
            for (int i = 0; i < selectRow.Length; i++)
            {
                // Type 1 and 2 lines have no product: they take PN 0 and -1 respectively and use
                // LineText as the name. Any other type is handled as a product line.
                // dtGProduct_FormattingRow relies on these PN markers to label such rows and to
                // grey their stock cell.
                lProductType = (long)Convert.ToInt32(selectRow[i]["Type"]);
                lPN = (long)Convert.ToInt32(selectRow[i]["PN"]);
                if (selectRow[i]["LineText"] != System.DBNull.Value)
                {
                    sLineText = Convert.ToString(selectRow[i]["LineText"]).TrimEnd();
                }
                else
                {
                    sLineText = "";
                }

                // The new row is added to the Product table only at the end of the iteration,
                // after every column has been filled.
                DtRow = ProductDataSet.Tables["Product"].NewRow();
                DtRow["Type"] = lProductType;
                DtRow["Item"] = Convert.ToInt32(selectRow[i]["Item"]);
                if (lProductType == 1)
                {
                    DtRow["PN"] = (long)0;
                    DtRow["ProductCode"] = "";
                    DtRow["Barcode"] = "";
                    DtRow["Name"] = Convert.ToString(selectRow[i]["LineText"]).TrimEnd();
                    DtRow["ProductColorName"] = "";
                    DtRow["ProductSizeName"] = "";
                }
                else if (lProductType == 2)
                {
                    DtRow["PN"] = (long)-1;
                    DtRow["ProductCode"] = "";
                    DtRow["Barcode"] = "";
                    DtRow["Name"] = Convert.ToString(selectRow[i]["LineText"]).TrimEnd();
                    DtRow["ProductColorName"] = "";
                    DtRow["ProductSizeName"] = "";
                }
                else
                {
                    DtRow["PN"] = (long)Convert.ToInt32(selectRow[i]["PN"]);
                    DtRow["ProductCode"] = Convert.ToString(selectRow[i]["ProductCode"]).TrimEnd();
                    DtRow["Barcode"] = Convert.ToString(selectRow[i]["Barcode"]).TrimEnd();
                    // On a product line, a non-empty LineText replaces the catalogue name, so a
                    // renamed line keeps its name from the original sale.
                    if (sLineText == "")
                    {
                        DtRow["Name"] = Convert.ToString(selectRow[i]["Name"]).TrimEnd();
                    }
                    else
                    {
                        DtRow["Name"] = sLineText;
                    }
                    if (selectRow[i]["ProductColorName"] != System.DBNull.Value)
                    {
                        DtRow["ProductColorName"] = Convert.ToString(selectRow[i]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        DtRow["ProductColorName"] = "";
                    }
                    if (selectRow[i]["ProductSizeName"] != System.DBNull.Value)
                    {
                        DtRow["ProductSizeName"] = Convert.ToString(selectRow[i]["ProductSizeName"]).TrimEnd();
                    }
                    else
                    {
                        DtRow["ProductSizeName"] = "";
                    }
                    // The last buy prices are stored in the grid row only for type 0 lines, at the
                    // Minimum Stock region below.
                    myClass.GetLastBuyPrice(lPN, out dLastBuyPriceBV, out dLastBuyPriceAV);

                    #region Check Minimum Stock
                    // GetNumAlert returns -1 when the product has no alert threshold; that case is
                    // kept as inactive with threshold 0. Otherwise the returned value is the
                    // threshold and the alert is active.
                    if (iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                    {
                        CheckMinStcok = (long)myClass.GetNumAlert(lPN, myClass.BranchNumber);
                        if (CheckMinStcok == -1)
                        {
                            activeMin = false;
                            CheckMinStcok = (long)0;
                        }
                        else
                        {
                            activeMin = true;
                        }
                    }
                    #endregion
                }

                // The quantity, unit, prices and discounts are copied as recorded in the original
                // sale, not recalculated.
                dQuantity = (decimal)Convert.ToDecimal(selectRow[i]["Number"]);
                DtRow["Number"] = dQuantity;
                DtRow["LUnit"] = Convert.ToString(selectRow[i]["LUnit"]).TrimEnd();
                DtRow["NumSPerLUnit"] = (decimal)Convert.ToDecimal(selectRow[i]["NumSPerLUnit"]);
                DtRow["PriceBD"] = (decimal)Convert.ToDecimal(selectRow[i]["PriceBD"]);
                DtRow["DiscountCash"] = (decimal)Convert.ToDecimal(selectRow[i]["DiscountCash"]);
                DtRow["DiscountPString"] = Convert.ToString(selectRow[i]["DiscountPString"]).TrimEnd();
                DtRow["DiscountP"] = (decimal)Convert.ToDecimal(selectRow[i]["DiscountP"]);
                DtRow["Price"] = (decimal)Convert.ToDecimal(selectRow[i]["Price"]);
                // SumPrice is rounded with the same format-and-parse round trip used for the point
                // discount.
                DtRow["SumPrice"] = (decimal)Convert.ToDecimal(Convert.ToDecimal(selectRow[i]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatString()));
                if (selectRow[i]["Comment"] != System.DBNull.Value)
                {
                    DtRow["Comment"] = Convert.ToString(selectRow[i]["Comment"]).TrimEnd();
                }
                else
                {
                    DtRow["Comment"] = "";
                }
                #region Get SellPrice
                // SellPrice is the joined product's Price1 and is NULL when no product matched,
                // which gives 0. If the line's unit is the product's SUnit, Price1 is used
                // directly. Otherwise the price comes from ProductUnit for that unit, or 0 when
                // there is no such row.
                if (selectRow[i]["SellPrice"] != System.DBNull.Value)
                {
                    sLUnit = Convert.ToString(selectRow[i]["LUnit"]);
                    //--------------------
                    sLUnitDB = sLUnit;
                    // sLUnitDB defaults to the line's own unit, so if this lookup returns no row
                    // the two units compare equal and the joined Price1 is used.
                    myCommand.CommandText = "SELECT Product.SUnit FROM Product WHERE Product.PN = " + lPN.ToString();
                    myDataReader = myCommand.ExecuteReader();
                    if (myDataReader.Read())
                    {
                        sLUnitDB = myDataReader.GetString(0).TrimEnd();
                    }
                    myDataReader.Close();
                    //--------------------
                    if (sLUnitDB == sLUnit)
                    {
                        DtRow["SellPrice"] = (decimal)Convert.ToDecimal(selectRow[i]["SellPrice"]);
                    }
                    else
                    {
                        // The unit is passed as a parameter. Parameters are cleared before and
                        // after, so the next command text on the shared myCommand carries no
                        // leftover @LUnit.
                        myCommand.CommandText = "SELECT ProductUnit.Price1 FROM ProductUnit WHERE ProductUnit.PN = " + lPN.ToString() + " AND ProductUnit.LUnit = @LUnit";
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@LUnit", sLUnit);
                        myDataReader = myCommand.ExecuteReader();
                        //------
                        dPriceBV = 0;
                        if (myDataReader.Read())
                        {
                            dPriceBV = myDataReader.GetDecimal(0);
                        }
                        myDataReader.Close();
                        myCommand.Parameters.Clear();
                        //-------
                        DtRow["SellPrice"] = dPriceBV;
                    }
                }
                else
                {
                    DtRow["SellPrice"] = (int)0;
                }
                #endregion
                //-----
                DtRow["NumStock"] = (decimal)0;
                DtRow["NumStockNS"] = (decimal)0;
                DtRow["NumStockS"] = (decimal)0;
                if (selectRow[i]["AllowDecimal"] != System.DBNull.Value)
                {
                    DtRow["AllowDecimal"] = (bool)Convert.ToBoolean(selectRow[i]["AllowDecimal"]);
                }
                else
                {
                    DtRow["AllowDecimal"] = false;
                }
                #region Minimum Stock
                // For stock lines the alert values also go back into the SellD row, so both data
                // sets carry the same threshold for that line.
                if (lProductType == 0)
                {
                    DtRow["LastBuyPriceBV"] = dLastBuyPriceBV;
                    DtRow["LastBuyPriceAV"] = dLastBuyPriceAV;
                    //----------
                    DtRow["ActiveMin"] = activeMin;
                    DtRow["MinNumber"] = CheckMinStcok;
                    //----------
                    selectRow[i]["ActiveMin"] = activeMin;
                    selectRow[i]["MinNumber"] = CheckMinStcok;
                }
                else
                {
                    DtRow["ActiveMin"] = false;
                    DtRow["MinNumber"] = (long)0;
                }
                #endregion
                #region Collect Point
                // The product's own flag is used when the product joined. Without a product, type
                // 1 lines default to collecting points and type 2 lines do not; a line of any
                // other type with no product gets neither column set.
                if (selectRow[i]["CanCollectPoint"] != System.DBNull.Value)
                {
                    DtRow["CanCollectPoint"] = (bool)Convert.ToBoolean(selectRow[i]["CanCollectPoint"]);
                }
                else
                {
                    //------
                    if (lProductType == 1)
                    {
                        selectRow[i]["CanCollectPoint"] = true;
                        DtRow["CanCollectPoint"] = true;
                    }
                    else if (lProductType == 2)
                    {
                        selectRow[i]["CanCollectPoint"] = false;
                        DtRow["CanCollectPoint"] = false;
                    }
                    //------
                }
                if (selectRow[i]["PointPerSUnit"] != System.DBNull.Value)
                {
                    DtRow["PointPerSUnit"] = (decimal)Convert.ToDecimal(selectRow[i]["PointPerSUnit"]);
                }
                else
                {
                    DtRow["PointPerSUnit"] = (decimal)0;
                }
                #endregion
                //-----
                if (selectRow[i]["FixValue"] != System.DBNull.Value)
                {
                    DtRow["FixValue"] = (int)Convert.ToInt32(selectRow[i]["FixValue"]);
                }
                #region Vat
                // Unlike the neighbouring columns, VatStatus is converted without a DBNull check,
                // so every sale line is expected to have a value here.
                DtRow["VatStatus"] = (bool)Convert.ToBoolean(selectRow[i]["VatStatus"]);
                #endregion
                //-----
                if (selectRow[i]["PicName"] != System.DBNull.Value)
                {
                    DtRow["PicName"] = Convert.ToString(selectRow[i]["PicName"]).TrimEnd();
                }
                #region Get Product Price
                // Every price output is reset for each line, so non-stock lines get zeros instead
                // of the previous product's prices.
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
                CustomerPrice = (long)-1;
                if (lProductType == 0)
                {
                    // Current price tiers, quantity breaks, minimum price, customer price and
                    // volume ID for the product, in the unit read at 285.
                    GetProductData(
                        lPN
                         , sLUnit
                         , 1 //โน๊ตไว้เป็น BaseNumSPerLUnit
                         , out Unit1
                         , out StockQty
                         , out Price1
                         , out Price2
                         , out Price3
                         , out Price4
                         , out Price5
                         , out MinPrice
                         , out NumPrice2
                         , out NumPrice3
                         , out NumPrice4
                         , out NumPrice5
                         , out CustomerPrice
                         , out lVolumeID);
                }
                DtRow["Price1"] = Price1;
                DtRow["Price2"] = Price2;
                DtRow["Price3"] = Price3;
                DtRow["Price4"] = Price4;
                DtRow["Price5"] = Price5;
                DtRow["MinPrice"] = MinPrice;
                DtRow["NumPrice2"] = NumPrice2;
                DtRow["NumPrice3"] = NumPrice3;
                DtRow["NumPrice4"] = NumPrice4;
                DtRow["NumPrice5"] = NumPrice5;
                DtRow["VolumeID"] = lVolumeID;
                DtRow["CustomerPrice"] = CustomerPrice;

                #endregion
                
                //------
                ProductDataSet.Tables["Product"].Rows.Add(DtRow);

				// Resizing columns and moving to the last row on each pass leaves the most
				// recently added line current when the loop ends.
				dtGProduct.AutoSizeColumns();
                dtGProduct.Row = dtGProduct.RowCount - 1;
            }
            //----------
            lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
            //-----------
            if (iSellShowNumStock == (int)Def.SellShowNumStock.Show)
            {
                // Sub-lines with a real product (PN above 0) get alert values only in
                // SellDDataSet. Only active alerts are written there, so lines without a threshold
                // keep the query's zeros.
                selectRow = SellDDataSet.Tables["SellD"].Select("SItem > 0 AND PN > 0");
                for (int i = 0; i < selectRow.Length; i++)
                {
                    lPN = (long)Convert.ToInt32(selectRow[i]["PN"]);
                    CheckMinStcok = (long)myClass.GetNumAlert(lPN, myClass.BranchNumber);
                    if (CheckMinStcok == -1)
                    {
                        activeMin = false;
                        CheckMinStcok = (long)0;
                    }
                    else
                    {
                        activeMin = true;

                        selectRow[i]["ActiveMin"] = activeMin;
                        selectRow[i]["MinNumber"] = CheckMinStcok;
                    }
                }
            }
            //-----------
            myCommand.CommandText = "SELECT SellAddText.Item,RTRIM(SellAddText.AddText) AS 'AddText' FROM SellAddText WHERE SellAddText.BranchNumber = " + myClass.BranchNumber.ToString() + " AND SellAddText.SellNumber = " + lSellNumber.ToString();
			// The sale's extra text lines are loaded into their own data set, which is cleared
			// first for the same reason as SellDDataSet.
			myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = myCommand;
			SellAddTextDataSet.Clear();
            myDataAdapter.Fill(SellAddTextDataSet, "SellAddText");
			myDataAdapter.Dispose();
			
			// The connection closes only after the last query. RefreshStock and the totals run
			// after it, once every grid row exists.
			myConnection.Close();
            //-----------
            RefreshStock();
			// Totals and grid focus are applied only when at least one top-level line was loaded.
			if(dtGProduct.RowCount > 0)
			{
				CalculateSumMoney();
                dtGProduct.Focus();
			}
        }
        /// <summary>
        /// Needs exactly one selected grid row. It opens the sell-price report modally in mode 1,
        /// sharing this form's myClass and login number and pre-filling the product and customer
        /// names.
        /// </summary>
        private void btViewLastSellPrice_Click(object sender, EventArgs e)
        {
            if (dtGProduct.SelectedItems.Count == 1)
            {
                fReportProductSellPrice myfReportProductSellPrice = new fReportProductSellPrice();
                myfReportProductSellPrice.iMode = (int)1;

                myfReportProductSellPrice.myClass = this.myClass;
                myfReportProductSellPrice.lLoginONumber = this.lLoginONumber;

                myfReportProductSellPrice.tbProductName.Text = Convert.ToString(dtGProduct.GetRow().Cells["Name"].Value).TrimEnd();
                myfReportProductSellPrice.tbCustomerName.Text = this.lbCustomerName.Text;

                myfReportProductSellPrice.ShowDialog();
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ สินค้าที่ต้องการ ดูราคาขายล่าสุดเพียง 1 รายการ\nก่อนกดปุ่ม View Last Sell Price (ดูราคาขายล่าสุด)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Checking the box clears and locks the bill number. Unchecking unlocks it only when
        /// m_bCanEditSellInvoice is set; otherwise the box stays disabled.
        /// </summary>
        private void cbAutoInvoice_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAutoInvoice.Checked == true)
            {
                tbBillNumber.Text = "";
                tbBillNumber.Enabled = false;
            }
            else
            {
                if (m_bCanEditSellInvoice == true)
                {
                    tbBillNumber.Enabled = true;
                }
                //-----
            }
        }

        /// <summary>
        /// The last-sell-price button is enabled only on type 0 rows. With an empty grid the button
        /// keeps its previous state.
        /// </summary>
        private void dtGProduct_SelectionChanged(object sender, EventArgs e)
        {
            long lType = 0;
            if (dtGProduct.RowCount > 0)
            {
                lType = Convert.ToInt32(dtGProduct.GetRow().Cells["Type"].Value);
                if (lType == 0)
                {
                    btViewLastSellPrice.Enabled = true;
                }
                else
                {
                    btViewLastSellPrice.Enabled = false;
                }
            }
            //------ ตัวอย่างหน้าจอ ลูกค้า
            if (myClass.m_fCustomerDisplayForm != null)
            {
                // The customer display is moved to the same row index. Any exception from it is
                // swallowed, so a display that is out of step does not stop the selling form.
                try
                {
                    if (dtGProduct.RowCount > 0)
                    {
                        myClass.m_fCustomerDisplayForm.dtGProduct.Row = dtGProduct.Row;
                    }
                }
                catch { }
            }
            //------
            ShowSerialNumber((int)Def.ShowSerialNumberType.Show);
            ShowExpire((int)Def.ShowSerialNumberType.Show);
            ShowProductSet();
            ShowAddText();
            ShowPicture();
        }
        /// <summary>
        /// Editing by double-click is allowed only when the row has no FixValue and no coupon
        /// discount is shown; the label's commas are removed before the zero test.
        /// </summary>
        private void dtGProduct_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            //--------------------
            if (dtGProduct.GetRow().Cells["FixValue"].Value == System.DBNull.Value)
            {
                if (Convert.ToDecimal(myClass.CutComma(lbDCCoupon.Text)) == 0)
                {
                    long lProductType = 0;
                    lProductType = Convert.ToInt32(dtGProduct.GetRow().Cells["Type"].Value);

                    // With no current column the click falls through to the general edit action,
                    // which still depends on m_bCanUseEditButton.
                    if (dtGProduct.CurrentColumn == null)
                    {
                        //------
                        if (m_bCanUseEditButton == true)
                        {
                            btEditClick();
                        }
                    }
                    else
                    {
                        // On a stock line, the PriceBD column opens the price picker. The LUnit
                        // column opens the unit picker only when unit changes are permitted and
                        // iMode is neither 5 nor 7; otherwise it does nothing and does not fall
                        // back to general edit.
                        if (dtGProduct.CurrentColumn.DataMember == "PriceBD" && lProductType == 0)
                        {
                            ShowSelectPrice();
                        }
                        else if (dtGProduct.CurrentColumn.DataMember == "LUnit" && lProductType == 0)
                        {
                            if (m_bCanChangeProductUnit == true)
                            {
                                if (iMode != 5 && iMode != 7)
                                {
                                    ShowSelectUnit();
                                }
                            }
                        }
                        else
                        {
                            //------
                            if (m_bCanUseEditButton == true)
                            {
                                btEditClick();
                            }
                        }
                    }
                }
            }
            //--------------------
        }
        /// <summary>
        /// m_bDodtGProductSetSelectionChanged gates these refreshes, so selection changes on the
        /// set grid can be ignored while the flag is false.
        /// </summary>
        private void dtGProductSet_SelectionChanged(object sender, EventArgs e)
        {
            if (m_bDodtGProductSetSelectionChanged == true)
            {
                //-----
                ShowSerialNumber(2);
                ShowExpire(2);
                //-----
            }
        }
        private void dtGProductSet_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            btEditSetClick();
        }
        /// <summary>
        /// Selecting all text on entry lets typed input replace the old value instead of being
        /// appended to it.
        /// </summary>
        private void tbDCPercent_Enter(object sender, EventArgs e)
        {
            tbDCPercent.SelectAll();
        }
        private void tbDCCash_Enter(object sender, EventArgs e)
        {
            tbDCCash.SelectAll();
        }
        private void tbPercentVat_Enter(object sender, EventArgs e)
        {
            tbPercentVat.SelectAll();
        }
        /// <summary>
        /// Only record rows are formatted. Each cell value is converted directly, apart from
        /// MinPrice, where DBNull is treated as 0, so a price is flagged only when it is below a
        /// real minimum.
        /// </summary>
        private void dtGProduct_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                //----------
                long lPN = 0;
                decimal dNumStock = 0;
                bool bActive = false;
                decimal dMinNum = 0;
                decimal dPrice = 0;
                decimal dMinPrice = 0;
                //---------
                lPN = Convert.ToInt32(e.Row.Cells["PN"].Value);
                dNumStock = Convert.ToDecimal(e.Row.Cells["NumStock"].Value);
                bActive = Convert.ToBoolean(e.Row.Cells["ActiveMin"].Value);
                dMinNum = Convert.ToDecimal(e.Row.Cells["MinNumber"].Value);
                dPrice = Convert.ToDecimal(e.Row.Cells["Price"].Value);
                if (e.Row.Cells["MinPrice"].Value != System.DBNull.Value)
                {
                    dMinPrice = Convert.ToDecimal(e.Row.Cells["MinPrice"].Value);
                }
                else
                {
                    dMinPrice = 0;
                }
                //--------------
                if (lPN == 0)
                {
                    e.Row.Cells["PN"].Text = "สินค้าชุด";
                }
                else if (lPN == -1)
                {
                    e.Row.Cells["PN"].Text = "บริการ";
                }
                //---------------
                if (lPN == 0 || lPN == -1)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle StyleMAC = new Janus.Windows.GridEX.GridEXFormatStyle();
                    StyleMAC.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["NumStock"].FormatStyle = StyleMAC;
                }
                //--------
                if (bActive == true)
                {
                    if (dNumStock <= dMinNum)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle MinStock = new Janus.Windows.GridEX.GridEXFormatStyle();
                        MinStock.ForeColor = Color.Black;
                        MinStock.BackColor = Color.Coral;
                        e.Row.Cells["NumStock"].FormatStyle = MinStock;
                    }
                }
                //--------
                if (dPrice < dMinPrice)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle PirceMin = new Janus.Windows.GridEX.GridEXFormatStyle();
                    PirceMin.BackColor = Color.Red;
                    PirceMin.ForeColor = Color.White;
                    e.Row.Cells["Price"].FormatStyle = PirceMin;
                }
                //---------------
            }
        }

        /// <summary>
        /// Each click adds 0.25 points while the current size is below m_fSellProductFontSizeMax.
        /// The new size is saved before it is applied to the grid, and the columns are resized to
        /// fit.
        /// </summary>
        private void btProductSizeUp_Click(object sender, EventArgs e)
        {
            if (m_fSellProductFontSize < m_fSellProductFontSizeMax)
            {
                Font MyFont = null;

                m_fSellProductFontSize = m_fSellProductFontSize + 0.25F;
                SaveSellProductFontSize();
                MyFont = new Font(dtGProduct.Font.Name, m_fSellProductFontSize, FontStyle.Regular);
                dtGProduct.Font = MyFont;
                dtGProduct.AutoSizeColumns();
            }
        }
        /// <summary>
        /// Each click takes away 0.25 points while the size is above m_fSellProductFontSizeMin;
        /// otherwise it works the same way as the size-up handler.
        /// </summary>
        private void btProductSizeDown_Click(object sender, EventArgs e)
        {
            if (m_fSellProductFontSize > m_fSellProductFontSizeMin)
            {
                Font MyFont = null;

                m_fSellProductFontSize = m_fSellProductFontSize - 0.25F;
                SaveSellProductFontSize();
                MyFont = new Font(dtGProduct.Font.Name, m_fSellProductFontSize, FontStyle.Regular);
                dtGProduct.Font = MyFont;
                dtGProduct.AutoSizeColumns();
            }
        }
        /// <summary>
        /// Writes the size as a single line with the current culture's number format.
        /// FileMode.Create replaces any earlier content, and any error is reported in a message
        /// box.
        /// </summary>
        private void SaveSellProductFontSize()
        {
            string pathDestination = Application.StartupPath + @"\SellProductFontSize.dat";

            try
            {
                System.IO.FileStream fsAddLine = new System.IO.FileStream(pathDestination,
                    System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                System.IO.StreamWriter swAddLine = new System.IO.StreamWriter(fsAddLine);

				swAddLine.WriteLine(m_fSellProductFontSize.ToString());

                swAddLine.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error (ผิดพลาด)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Reads the first line in the current culture, clamps it to the min/max range and applies
        /// it to the grid. An empty file keeps the current size, but the clamp and apply still run.
        /// </summary>
        private void ReadSellProductFontSize()
        {
            string pathDestination = Application.StartupPath + @"\SellProductFontSize.dat";

            try
            {
                System.IO.FileStream fsAddLine = new System.IO.FileStream(pathDestination,
                    System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                System.IO.StreamReader srAddLine = new System.IO.StreamReader(fsAddLine);

                srAddLine.BaseStream.Position = 0;
                if (srAddLine.Peek() > -1)
                {
                    m_fSellProductFontSize = (float)Convert.ToDecimal(srAddLine.ReadLine());
                }
                
                srAddLine.DiscardBufferedData();
				srAddLine.Close();

                if (m_fSellProductFontSize < m_fSellProductFontSizeMin)
                {
                    m_fSellProductFontSize = m_fSellProductFontSizeMin;
                }
                else if (m_fSellProductFontSize > m_fSellProductFontSizeMax)
                {
                    m_fSellProductFontSize = m_fSellProductFontSizeMax;
                }

                Font MyFont = null;
                MyFont = new Font(dtGProduct.Font.Name, m_fSellProductFontSize, FontStyle.Regular);
                dtGProduct.Font = MyFont;
                dtGProduct.AutoSizeColumns();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Selecting all on entry lets a new bill number overwrite the old one.
        /// </summary>
        private void tbBillNumber_Enter(object sender, EventArgs e)
        {
            tbBillNumber.SelectAll();
        }

        /// <summary>
        /// Selecting all on entry lets a new credit value replace the old one.
        /// </summary>
        private void tbCredit_Enter(object sender, EventArgs e)
        {
            tbCredit.SelectAll();
        }
    }
}
