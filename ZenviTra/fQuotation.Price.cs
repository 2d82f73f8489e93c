/*
 * Reprices the quotation lines held in ProductDataSet's Product table and copies each changed
 * price into the matching QuotationD row, then retotals through CalculateSumMoney.
 * RefreshPriceAndDiscount rebuilds both the base price and the discount for each line from
 * member-level discounts, customer-specific prices and the selected price tier. RefreshPrice keeps
 * each line's discount and reprices only. GetProductData looks up one product and unit and returns
 * its tier prices, volume thresholds, member discount and customer price. Each of these opens its
 * own SqlConnection and closes every reader before the next command runs on it. The remaining
 * handlers select text on focus, filter keys, move focus on Enter and normalise numeric boxes when
 * focus leaves.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace ZenviTra
{
    /// <summary>
    /// fQuotation 的摘要描述。
    /// </summary>
    public partial class fQuotation : System.Windows.Forms.Form
    {
        #region RefreshPriceAndDiscount 方法
        /// <summary>
        /// Walks every Product row and prices it by Type: 0 from member discount, customer price or
        /// tier price, and 2 (service) from the Service table. Rows of any other Type are left as
        /// they are. Each changed value is written to the Product row and to the first matching
        /// QuotationD row, so the grid and the detail table agree.
        /// </summary>
        private void RefreshPriceAndDiscount()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand comd = conn.CreateCommand();
            SqlDataReader sdr;
            DataRow[] drResult = null;
            int iT = 0;
            int iTemp = 0;
            long PN = 0;
            long ID = 0;
            decimal Number = 0;
            decimal PriceBD = 0;
            decimal DiscountP = 0;
            decimal Price = 0;
            decimal SumPrice = 0;
            long Type = 0;
            decimal Price1 = 0;
            decimal Price2 = 0;
            decimal Price3 = 0;
            decimal Price4 = 0;
            decimal Price5 = 0;
            decimal NumPrice2 = 0; //起售量
            decimal NumPrice3 = 0; //起售量
            decimal NumPrice4 = 0; //起售量
            decimal NumPrice5 = 0; //起售量
            // -1 means the line has no customer-specific price. The customer price query resets it
            // to -1 before reading, so a line with no CustomerPrice match always ends up with -1.
            decimal CustomerPrice = -1;
            string LUnit = "";
            string Name = "";
            // Text form of the discount, kept alongside the numeric DiscountP. A customer price
            // row supplies its own text; otherwise the text is rebuilt from the numeric member
            // discount.
            string DiscountPString = "0.00";
            decimal decTemp = 0;
            decimal decTempP = 0;
            decimal decTempM = 0;
            // One-based tier number used to build the Service column name. For example,
            // SelectedIndex 2 gives iTemp 3, so the service query reads Price3.
            iTemp = cbPriceType.SelectedIndex + 1;
            this.Cursor = Cursors.WaitCursor;
            // One open connection serves the queries for every row. It cannot have two readers
            // open at once, which is why each reader below is closed before the next
            // ExecuteReader.
            conn.Open();
            for (int iNum = 0; iNum < ProductDataSet.Tables["Product"].Rows.Count; iNum++)
            {
                // Item ties this line to its QuotationD row through the Select filters below,
                // while PN keys the database lookups.
                ID = Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[iNum]["Item"]);
                PN = Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[iNum]["PN"]);
                Number = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["Number"]);
                LUnit = Convert.ToString(ProductDataSet.Tables["Product"].Rows[iNum]["LUnit"]).TrimEnd();
                PriceBD = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["PriceBD"]);
                DiscountP = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["DiscountP"]);
                Price = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["Price"]);
                SumPrice = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["SumPrice"]);
                Type = Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[iNum]["Type"]);
                Price1 = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["Price1"]);
                Price2 = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["Price2"]);
                Price3 = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["Price3"]);
                Price4 = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["Price4"]);
                Price5 = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["Price5"]);
                NumPrice2 = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["NumPrice2"]);
                NumPrice3 = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["NumPrice3"]);
                NumPrice4 = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["NumPrice4"]);
                NumPrice5 = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["NumPrice5"]);
                CustomerPrice = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["CustomerPrice"]);
                // Product lines reset the discount first, so a discount already stored on the row
                // does not survive when the member level is 0.
                if (Type == 0)
                {
                    DiscountP = 0;
                    DiscountPString = "0.00";
                    // Member levels 1, 2 and 3 pick MDiscountP1, MDiscountP2 and MDiscountP3. NULL
                    // columns are not read, and a level above 3 leaves DiscountP at 0.
                    if (m_lMemberLevel > 0)
                    {
                        comd.CommandText = "SELECT Product.MDiscountP1,Product.MDiscountP2,Product.MDiscountP3 "
                            + "FROM Product "
                            + "WHERE PN = @PN";
                        comd.Parameters.Clear();
                        comd.Parameters.AddWithValue("@PN", PN);
                        sdr = comd.ExecuteReader();
                        if (sdr.Read())
                        {
                            iT = sdr.GetOrdinal("MDiscountP1");
                            if (!sdr.IsDBNull(iT))
                            {
                                decTemp = sdr.GetDecimal(iT);
                            }
                            iT = sdr.GetOrdinal("MDiscountP2");
                            if (!sdr.IsDBNull(iT))
                            {
                                decTempP = sdr.GetDecimal(iT);
                            }
                            iT = sdr.GetOrdinal("MDiscountP3");
                            if (!sdr.IsDBNull(iT))
                            {
                                decTempM = sdr.GetDecimal(iT);
                            }
                        }
                        // The reader must be closed here because the customer price query below
                        // reuses the same connection.
                        sdr.Close();
                        if (m_lMemberLevel == 1)
                        {
                            DiscountP = decTemp;
                        }
                        else if (m_lMemberLevel == 2)
                        {
                            DiscountP = decTempP;
                        }
                        else if (m_lMemberLevel == 3)
                        {
                            DiscountP = decTempM;
                        }
                    }
                    // Formats the member discount with the shared decimal-places format, so the
                    // text matches the number when no customer price replaces it.
                    DiscountPString = DiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                    // Looks for an active (Status IS NULL) customer price for this product,
                    // customer and unit. A hit replaces the base price, the discount text and the
                    // discount.
                    comd.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP "
                        + "FROM CustomerPrice "
                        + "WHERE CustomerPrice.PN = @PN AND CustomerPrice.CustomerNumber = @CustomerNumber"
                        + " AND CustomerPrice.LUnit = @LUnit AND CustomerPrice.Status IS NULL ";
                    comd.Parameters.Clear();
                    comd.Parameters.AddWithValue("@PN", PN);
                    comd.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
                    comd.Parameters.AddWithValue("@LUnit", LUnit);
                    sdr = comd.ExecuteReader();
                    CustomerPrice = -1;
                    if (sdr.Read())
                    {
                        iT = sdr.GetOrdinal("Price");
                        CustomerPrice = sdr.GetDecimal(iT);
                        iT = sdr.GetOrdinal("DiscountPString");
                        DiscountPString = sdr.GetString(iT).TrimEnd();
                        iT = sdr.GetOrdinal("DiscountP");
                        DiscountP = sdr.GetDecimal(iT);
                    }
                    sdr.Close();
                    // The value is stored on the row even when it is -1, so the row always records
                    // whether a customer price applied on this pass.
                    ProductDataSet.Tables["Product"].Rows[iNum]["CustomerPrice"] = CustomerPrice;
                    // Customer price path: the base price becomes the customer price. The discount
                    // is parsed from the stored discount text by GetRealDiscountPercentFromString,
                    // replacing the numeric DiscountP just read.
                    if (CustomerPrice != -1)
                    {
                        PriceBD = CustomerPrice;
                        DiscountP = myClass.GetRealDiscountPercentFromString(DiscountPString);
                        // Net unit price is base × (100 − discount) / 100. For example, base 9.99
                        // with discount 15 gives 9.99 × 0.85 = 8.4915.
                        Price = PriceBD * ((100 - DiscountP) / 100);
                        // When iCalculateAccurateSumPriceLine is 0, the unit price is rounded
                        // before it is multiplied by the quantity; otherwise the unrounded price
                        // is multiplied. With a two-place format and quantity 7, the first mode
                        // gives 8.49 × 7 = 59.43 and the second gives 8.4915 × 7 = 59.4405, which
                        // rounds to 59.44.
                        if (iCalculateAccurateSumPriceLine == 0)
                        {
                            // Converting to text with the decimal-places format and back to
                            // decimal rounds the value to the number of places that format shows.
                            Price = Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                        SumPrice = Price * Number;
                        SumPrice = Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        // The stored unit price is always rounded, even in accurate mode where
                        // SumPrice came from the unrounded value.
                        Price = Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));
                        ProductDataSet.Tables["Product"].Rows[iNum]["PriceBD"] = PriceBD;
                        ProductDataSet.Tables["Product"].Rows[iNum]["DiscountPString"] = DiscountPString;
                        ProductDataSet.Tables["Product"].Rows[iNum]["DiscountP"] = DiscountP;
                        ProductDataSet.Tables["Product"].Rows[iNum]["Price"] = Price;
                        ProductDataSet.Tables["Product"].Rows[iNum]["SumPrice"] = SumPrice;
                        // Only the first QuotationD row with Type 0 and this Item is updated. When
                        // there is none, only the Product row changes.
                        drResult = QuotationDDataSet.Tables["QuotationD"].Select("Type = 0 AND Item = " + ID.ToString());
                        if (drResult.Length != 0)
                        {
                            drResult[0]["PriceBD"] = PriceBD;
                            drResult[0]["DiscountPString"] = DiscountPString;
                            drResult[0]["DiscountP"] = DiscountP;
                            drResult[0]["Price"] = Price;
                            drResult[0]["SumPrice"] = SumPrice;
                        }
                    }
                    else
                    {
                        // When any volume threshold is set, pricing is handed to
                        // CalculateVolumePrice, and the base price, price and sum are not set
                        // here. The discount and its text are written to both rows before that
                        // call runs.
                        if (NumPrice2 != 0 || NumPrice3 != 0 || NumPrice4 != 0 || NumPrice5 != 0)
                        {
                            ProductDataSet.Tables["Product"].Rows[iNum]["DiscountPString"] = DiscountPString;
                            ProductDataSet.Tables["Product"].Rows[iNum]["DiscountP"] = DiscountP;
                            drResult = QuotationDDataSet.Tables["QuotationD"].Select("Type = 0 AND Item = " + ID.ToString());
                            if (drResult.Length != 0)
                            {
                                drResult[0]["DiscountPString"] = DiscountPString;
                                drResult[0]["DiscountP"] = DiscountP;
                            }
                            // The trailing 0 is passed as given, together with the product number
                            // and unit of this line.
                            CalculateVolumePrice(PN, LUnit, 0);
                        }
                        else
                        {
                            // With no volume thresholds, the base price is the tier price for the
                            // selected price type. Any index outside 0–4, including -1 when
                            // nothing is selected, falls back to Price1.
                            switch (cbPriceType.SelectedIndex)
                            {
                                case 0:
                                    PriceBD = Price1;
                                    break;
                                case 1:
                                    PriceBD = Price2;
                                    break;
                                case 2:
                                    PriceBD = Price3;
                                    break;
                                case 3:
                                    PriceBD = Price4;
                                    break;
                                case 4:
                                    PriceBD = Price5;
                                    break;
                                default:
                                    PriceBD = Price1;
                                    break;
                            }
                            // Same pricing and rounding steps as the customer-price path, applied
                            // to the tier price and the member discount worked out above.
                            Price = PriceBD * ((100 - DiscountP) / 100);
                            if (iCalculateAccurateSumPriceLine == 0)
                            {
                                Price = Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            SumPrice = Price * Number;
                            SumPrice = Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                            Price = Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));
                            ProductDataSet.Tables["Product"].Rows[iNum]["PriceBD"] = PriceBD;
                            ProductDataSet.Tables["Product"].Rows[iNum]["DiscountPString"] = DiscountPString;
                            ProductDataSet.Tables["Product"].Rows[iNum]["DiscountP"] = DiscountP;
                            ProductDataSet.Tables["Product"].Rows[iNum]["Price"] = Price;
                            ProductDataSet.Tables["Product"].Rows[iNum]["SumPrice"] = SumPrice;
                            drResult = QuotationDDataSet.Tables["QuotationD"].Select("Type = 0 AND Item = " + ID.ToString());
                            if (drResult.Length != 0)
                            {
                                drResult[0]["PriceBD"] = PriceBD;
                                drResult[0]["DiscountPString"] = DiscountPString;
                                drResult[0]["DiscountP"] = DiscountP;
                                drResult[0]["Price"] = Price;
                                drResult[0]["SumPrice"] = SumPrice;
                            }
                        }
                    }
                }
                else if (Type == 2)  //Service
                {
                    // Service lines take their price from the Service row whose Name equals the
                    // line's trimmed name, and they keep the line's existing DiscountP. When no
                    // Service row matches, the line keeps its old prices.
                    Name = Convert.ToString(ProductDataSet.Tables["Product"].Rows[iNum]["Name"]).TrimEnd();
                    // Only the digit in the column name varies, since iTemp comes from
                    // SelectedIndex + 1. The service name is passed as a parameter.
                    comd.CommandText = "SELECT Price" + iTemp.ToString() + " AS 'Price' FROM Service WHERE Service.Name = @Name";
                    comd.Parameters.Clear();
                    comd.Parameters.AddWithValue("@Name", Name);
                    sdr = comd.ExecuteReader();
                    if (sdr.Read())
                    {
                        iT = sdr.GetOrdinal("Price");
                        PriceBD = sdr.GetDecimal(iT);
                        Price = PriceBD * ((100 - DiscountP) / 100);
                        if (iCalculateAccurateSumPriceLine == 0)
                        {
                            Price = Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                        SumPrice = Price * Number;
                        SumPrice = Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        Price = Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));
                        ProductDataSet.Tables["Product"].Rows[iNum]["PriceBD"] = PriceBD;
                        ProductDataSet.Tables["Product"].Rows[iNum]["Price"] = Price;
                        ProductDataSet.Tables["Product"].Rows[iNum]["SumPrice"] = SumPrice;
                        // This filter matches on Item alone, with no Type condition as in the
                        // product path. The discount fields are not written for services.
                        drResult = QuotationDDataSet.Tables["QuotationD"].Select("Item = " + ID.ToString());
                        if (drResult.Length != 0)
                        {
                            drResult[0]["PriceBD"] = PriceBD;
                            drResult[0]["Price"] = Price;
                            drResult[0]["SumPrice"] = SumPrice;
                        }
                    }
                    // Closed outside the if, so the reader is released whether or not a Service
                    // row matched.
                    sdr.Close();
                }
            }
            // The cursor is restored, and CalculateSumMoney runs once after every row has been
            // repriced.
            conn.Close();
            this.Cursor = Cursors.Default;
            CalculateSumMoney();
        }

        #endregion
        #region RefreshPrice 方法
        /// <summary>
        /// Lighter reprice. Product lines go to CalculateVolumePrice with no member-discount or
        /// customer-price lookup here. Service lines are repriced from the Service table with each
        /// line's existing DiscountP, and the discount text is never touched.
        /// </summary>
        private void RefreshPrice()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand comd = conn.CreateCommand();
            SqlDataReader sdr;
            DataRow[] drResult = null;
            int iT = 0;
            int iTemp = 0;
            long PN = 0;
            long ID = 0;
            decimal Number = 0;
            decimal PriceBD = 0;
            decimal DiscountP = 0;
            decimal Price = 0;
            decimal SumPrice = 0;
            long Type = 0;
            string LUnit = "";
            string Name = "";
            iTemp = cbPriceType.SelectedIndex + 1;
            this.Cursor = Cursors.WaitCursor;
            conn.Open();
            for (int iNum = 0; iNum < ProductDataSet.Tables["Product"].Rows.Count; iNum++)
            {
                ID = Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[iNum]["Item"]);
                PN = Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[iNum]["PN"]);
                Number = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["Number"]);
                LUnit = Convert.ToString(ProductDataSet.Tables["Product"].Rows[iNum]["LUnit"]).TrimEnd();
                PriceBD = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["PriceBD"]);
                DiscountP = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["DiscountP"]);
                Price = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["Price"]);
                SumPrice = Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iNum]["SumPrice"]);
                Type = Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[iNum]["Type"]);
                if (Type == 0)
                {
                    // Only the product number and unit are passed. The price values read above for
                    // this row are not used on this path.
                    CalculateVolumePrice(PN, LUnit, 0);
                }
                else if (Type == 2) //Service
                {
                    Name = Convert.ToString(ProductDataSet.Tables["Product"].Rows[iNum]["Name"]).TrimEnd();
                    comd.CommandText = "SELECT Price" + iTemp.ToString() + " AS 'Price' FROM Service WHERE Service.Name = @Name";
                    comd.Parameters.Clear();
                    comd.Parameters.AddWithValue("@Name", Name);
                    sdr = comd.ExecuteReader();
                    if (sdr.Read())
                    {
                        iT = sdr.GetOrdinal("Price");
                        PriceBD = sdr.GetDecimal(iT);
                        // Unlike RefreshPriceAndDiscount, this path always rounds the unit price
                        // before computing SumPrice, whatever iCalculateAccurateSumPriceLine
                        // holds. For example, base 9.99, discount 15 and quantity 7 give 8.49 and
                        // 59.43 with a two-place format.
                        Price = PriceBD * ((100 - DiscountP) / 100);
                        Price = Convert.ToDecimal(Price.ToString(myClass.GetDecimalPlacesFormatString()));
                        SumPrice = Price * Number;
                        SumPrice = Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        ProductDataSet.Tables["Product"].Rows[iNum]["PriceBD"] = PriceBD;
                        // DiscountP is written back unchanged, which brings the QuotationD row's
                        // discount in line with the Product row.
                        ProductDataSet.Tables["Product"].Rows[iNum]["DiscountP"] = DiscountP;
                        ProductDataSet.Tables["Product"].Rows[iNum]["Price"] = Price;
                        ProductDataSet.Tables["Product"].Rows[iNum]["SumPrice"] = SumPrice;
                        drResult = QuotationDDataSet.Tables["QuotationD"].Select("Item = " + ID.ToString());
                        if (drResult.Length != 0)
                        {
                            drResult[0]["PriceBD"] = PriceBD;
                            drResult[0]["DiscountP"] = DiscountP;
                            drResult[0]["Price"] = Price;
                            drResult[0]["SumPrice"] = SumPrice;
                        }
                    }
                    sdr.Close();
                }
            }
            conn.Close();
            this.Cursor = Cursors.Default;
            CalculateSumMoney();
        }

        #endregion
        #region tbBillNumber_Enter 事件
        /// <summary>
        /// Selecting all the text on entry lets new typing replace the whole bill number.
        /// </summary>
        private void tbBillNumber_Enter(object sender, System.EventArgs e)
        {        
            tbBillNumber.SelectAll();        
        }      
        #endregion
        #region tbBillNumber_KeyPress 事件
        private void tbBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys rejected by myClass.CheckString are swallowed by setting Handled. Enter (char
            // 13) then moves focus to the date picker whether or not CheckString accepted it.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }                
            if (e.KeyChar == 13)
            {
                dpDate.Focus();
            }
        }
        #endregion
        #region cbAutoInvoice_CheckedChanged 事件
        /// <summary>
        /// Automatic invoicing clears and disables the bill number box. Unchecking only enables it
        /// again and leaves it empty.
        /// </summary>
        private void cbAutoInvoice_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbAutoInvoice.Checked)
            {
                tbBillNumber.Text = "";
                tbBillNumber.Enabled = false;
            }
            else
            {
                tbBillNumber.Enabled = true;
            }
        }

        #endregion
        #region tbComment_Enter 事件
        private void tbComment_Enter(object sender, EventArgs e)
        {      
            tbComment.SelectAll();
        }
        #endregion
        #region tbComment_KeyPress 事件
        /// <summary>
        /// Same key filter as the bill number box. Here Enter moves on to tbNote.
        /// </summary>
        private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }        
            if (e.KeyChar == 13)
            {
                tbNote.Focus();
            }
        }
        #endregion
        #region tbCredit 事件
        private void tbCredit_Enter(object sender, System.EventArgs e)
        {
            tbCredit.SelectAll();
        }
 
        /// <summary>
        /// Only keys accepted by myClass.CheckNumber get through. Enter moves focus along the chain
        /// tbCredit → tbValidety → cbHaveTax.
        /// </summary>
        private void tbCredit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckNumber(e.KeyChar))
            {
                e.Handled = true;
            }        
            if (e.KeyChar == 13)
            {
                tbValidety.Focus();
            }
        }

        private void tbCredit_Leave(object sender, System.EventArgs e)
        {
            // The normalisation lives in tbCreditLeave, so it can also be run without a Leave
            // event.
            tbCreditLeave();
        }
        /// <summary>
        /// Blank text becomes "0"; any other text is parsed as an Int32 and written back, so "007"
        /// becomes "7".
        /// </summary>
        private void tbCreditLeave()
        {
            if (tbCredit.Text == "")
            {
                tbCredit.Text = "0";
            }
            else
                tbCredit.Text = Convert.ToInt32(tbCredit.Text).ToString();
        }
        #endregion

        #region tbValidety 事件
        private void tbValidety_Enter(object sender, System.EventArgs e)
        {
            tbValidety.SelectAll();
        }

        /// <summary>
        /// Same digit filter as tbCredit. Enter moves on to cbHaveTax.
        /// </summary>
        private void tbValidety_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckNumber(e.KeyChar))
            {
                e.Handled = true;
            }        
            if (e.KeyChar == 13)
            {
                cbHaveTax.Focus();
            }
        }

        private void tbValidety_Leave(object sender, System.EventArgs e)
        {
            tbValidetyLeave();
        }
        /// <summary>
        /// Same rule as tbCreditLeave: blank becomes "0" and other text is rewritten in its plain
        /// integer form.
        /// </summary>
        private void tbValidetyLeave()
        {
            if (tbValidety.Text == "")
            {
                tbValidety.Text = "0";
            }
            else
                tbValidety.Text = Convert.ToInt32(tbValidety.Text).ToString();

        }
        #endregion


        #region GetProductData
        /// <summary>
        /// Resolves the base price for one product, unit and quantity. The order is: tier price for
        /// the selected price type, then a lower volume price if one applies, then a customer
        /// price, which replaces both. It also returns the tier prices, MinPrice and volume
        /// thresholds that were used. The lookup first tries the product's base unit, then its
        /// other units, and takes price-group values over product values when a group row exists.
        /// </summary>
        public void GetProductData(long PNIn,string UnitIn,decimal NumberIn, out decimal PriceBD, out decimal DiscountP, 
            out decimal Price1,out decimal Price2,out decimal Price3,out decimal Price4,out decimal Price5,out decimal MinPrice,
            out decimal NumPrice2,out decimal NumPrice3, out decimal NumPrice4, out decimal NumPrice5, out decimal CustomerPrice)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cm = conn.CreateCommand();
            SqlDataReader dr;
            int iTemp = 0;
            decimal decTemp = 0, decTempP = 0, decTempM = 0;
            bool bFlag = false;
            decimal decTemp1,decTemp2;
            // Every output is set before any query runs, so callers get zeros and CustomerPrice -1
            // when nothing matches.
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
            conn.Open();
            // Member discount by level, as in RefreshPriceAndDiscount. HasRows guards the single
            // Read.
            if (m_lMemberLevel > 0)
            {
                cm.CommandText = "SELECT Product.MDiscountP1,Product.MDiscountP2,Product.MDiscountP3 "
                            + "FROM Product "
                            + "WHERE PN = @PN";
                cm.Parameters.Clear();
                cm.Parameters.AddWithValue("@PN", PNIn);
                dr = cm.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();
                    iTemp = dr.GetOrdinal("MDiscountP1");
                    if (!dr.IsDBNull(iTemp))
                    {
                        decTemp = dr.GetDecimal(iTemp);
                    }
                    iTemp = dr.GetOrdinal("MDiscountP2");
                    if (!dr.IsDBNull(iTemp))
                    {
                        decTempP = dr.GetDecimal(iTemp);
                    }
                    iTemp = dr.GetOrdinal("MDiscountP3");
                    if (!dr.IsDBNull(iTemp))
                    {
                        decTempM = dr.GetDecimal(iTemp);
                    }
                }
                dr.Close();
                if (m_lMemberLevel == 1)
                {
                    DiscountP = decTemp;
                }
                else if (m_lMemberLevel == 2)
                {
                    DiscountP = decTempP;
                }
                else if (m_lMemberLevel == 3)
                {
                    DiscountP = decTempM;
                }
            }
            // First tries the base unit, where Product.SUnit equals UnitIn. The LEFT JOIN adds the
            // active ProductPriceD row for price group iProductPriceID and unit; when no such row
            // exists, every Group column comes back NULL.
            cm.CommandText = "SELECT Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,"
                + "Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,"
                + "ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',"
                + "ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',"
                + "ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',"
                + "ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5' "
                + "FROM Product "
                + "LEFT OUTER JOIN ProductPriceD ON Product.PN = ProductPriceD.PN "
                + " AND Product.SUnit = ProductPriceD.Unit "
                + " AND ProductPriceD.ID = @ProductPriceID "
                + " AND ProductPriceD.Status IS NULL "
                + "WHERE Product.PN = @PN AND Product.SUnit = @Unit";
            cm.Parameters.Clear();
            cm.Parameters.AddWithValue("@ProductPriceID", iProductPriceID);
            cm.Parameters.AddWithValue("@PN", PNIn);
            cm.Parameters.AddWithValue("@Unit", UnitIn.ToString());
            dr = cm.ExecuteReader();
            if (dr.Read())
            {
                // A non-null GroupPrice1 is taken to mean the group row exists. All ten values
                // then come from the group; otherwise all ten come from Product. The two sets are
                // never mixed.
                iTemp = dr.GetOrdinal("GroupPrice1");
                if (dr.IsDBNull(iTemp))
                {
                    iTemp = dr.GetOrdinal("Price1"); Price1 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("Price2"); Price2 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("Price3"); Price3 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("Price4"); Price4 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("Price5"); Price5 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("MinPrice"); MinPrice = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("NumPrice2"); NumPrice2 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("NumPrice3"); NumPrice3 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("NumPrice4"); NumPrice4 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("NumPrice5"); NumPrice5 = dr.GetDecimal(iTemp); 
                }
                else
                {
                    iTemp = dr.GetOrdinal("GroupPrice1"); Price1 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("GroupPrice2"); Price2 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("GroupPrice3"); Price3 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("GroupPrice4"); Price4 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("GroupPrice5"); Price5 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("GroupMinPrice"); MinPrice = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("GroupNumPrice2"); NumPrice2 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("GroupNumPrice3"); NumPrice3 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("GroupNumPrice4"); NumPrice4 = dr.GetDecimal(iTemp);
                    iTemp = dr.GetOrdinal("GroupNumPrice5"); NumPrice5 = dr.GetDecimal(iTemp); 
                }
                // Marks that the base-unit query matched, so the alternate-unit query below is
                // skipped.
                bFlag = true; 
            }
            dr.Close();        
            // No base-unit row: the same lookup runs against ProductUnit keyed on LUnit. If that
            // also misses, every price stays 0.
            if (!bFlag)
            {
                cm.CommandText = "SELECT ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5,"
                + "ProductUnit.MinPrice,ProductUnit.NumPrice2,ProductUnit.NumPrice3,ProductUnit.NumPrice4,ProductUnit.NumPrice5,"
                + "ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',"
                + "ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',"
                + "ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',"
                + "ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5' "
                + "FROM ProductUnit "
                + "LEFT OUTER JOIN ProductPriceD ON ProductUnit.PN = ProductPriceD.PN "
                + " AND ProductUnit.LUnit = ProductPriceD.Unit "
                + " AND ProductPriceD.ID = @ProductPriceID "
                + " AND ProductPriceD.Status IS NULL "
                + "WHERE ProductUnit.PN = @PN AND ProductUnit.LUnit = @Unit";
                cm.Parameters.Clear();
                cm.Parameters.AddWithValue("@ProductPriceID", iProductPriceID);
                cm.Parameters.AddWithValue("@PN", PNIn);
                cm.Parameters.AddWithValue("@Unit", UnitIn.ToString());
                dr = cm.ExecuteReader();
                if (dr.Read())
                {
                    iTemp = dr.GetOrdinal("GroupPrice1");
                    if (dr.IsDBNull(iTemp))
                    {
                        iTemp = dr.GetOrdinal("Price1"); Price1 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("Price2"); Price2 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("Price3"); Price3 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("Price4"); Price4 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("Price5"); Price5 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("MinPrice"); MinPrice = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("NumPrice2"); NumPrice2 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("NumPrice3"); NumPrice3 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("NumPrice4"); NumPrice4 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("NumPrice5"); NumPrice5 = dr.GetDecimal(iTemp);
                    }
                    else
                    {
                        iTemp = dr.GetOrdinal("GroupPrice1"); Price1 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("GroupPrice2"); Price2 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("GroupPrice3"); Price3 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("GroupPrice4"); Price4 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("GroupPrice5"); Price5 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("GroupMinPrice"); MinPrice = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("GroupNumPrice2"); NumPrice2 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("GroupNumPrice3"); NumPrice3 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("GroupNumPrice4"); NumPrice4 = dr.GetDecimal(iTemp);
                        iTemp = dr.GetOrdinal("GroupNumPrice5"); NumPrice5 = dr.GetDecimal(iTemp);
                    }
                }        
                dr.Close();
            }
            // Chooses the tier price for the selected price type. An index outside 0–4 leaves
            // PriceBD at 0, whereas RefreshPriceAndDiscount falls back to Price1.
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
            // When myClass.GetVolumePrice returns true for this quantity, its price replaces the
            // tier price only if it is lower. For example, tier 10.00 with volume price 9.50 gives
            // 9.50, while a volume price of 10.50 keeps 10.00.
            if (myClass.GetVolumePrice(NumberIn, Price1, Price2, Price3, Price4, Price5, NumPrice2, NumPrice3, NumPrice4, NumPrice5, out decTemp1))
            {
                if (decTemp1 < PriceBD)
                {
                    PriceBD = decTemp1;
                }
            }
            // An active customer price for this customer, product and unit replaces both the base
            // price chosen so far, including any volume price, and the member discount.
            cm.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountP "
                + "FROM CustomerPrice "
                + "WHERE CustomerPrice.PN = @PN AND CustomerPrice.CustomerNumber = @CustomerNumber"
                + " AND CustomerPrice.LUnit = @Unit AND CustomerPrice.Status IS NULL ";
            cm.Parameters.Clear();
            cm.Parameters.AddWithValue("@PN", PNIn);
            cm.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
            cm.Parameters.AddWithValue("@Unit", UnitIn);
            dr = cm.ExecuteReader();
            if (dr.Read())
            {
                iTemp = dr.GetOrdinal("Price");
                CustomerPrice = dr.GetDecimal(iTemp);
                PriceBD = CustomerPrice;
                iTemp = dr.GetOrdinal("DiscountP");
                decTemp2 = dr.GetDecimal(iTemp);
                DiscountP = decTemp2;
            }
            // MinPrice is only passed back to the caller; nothing in this method applies it.
            dr.Close();        
            conn.Close();
        }
        #endregion
    }
}
