/*
 * Lets a sales-order form pick a customer, reprice the order's lines for that customer, and
 * rebuild the order totals. btCustomer_Click opens the customer picker and copies its details into
 * form fields. It then works out the effective member level and price type, refreshes the
 * CustomerPrice cache on plain product rows, and asks whether to reprice when a repricing trigger
 * is found. RefreshPriceAndDiscount walks every row of the Product table on one open SqlConnection
 * and recomputes base price, discounts and line totals by row type (plain product, product set,
 * service). It copies each result into the matching SalesOrderD row, linked by the Item column.
 * Both paths end in CalculateSumMoney, which refreshes the promotion discount, sums the grid and
 * passes on to CalculateTotalPrice.
 */
namespace ZenviTra
{
    using Janus.Data;
    using Janus.Windows.GridEX;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class fSalesOrder : Form
    {
        /// <summary>
        /// Select Customer
        /// </summary>
        private void btCustomer_Click(object sender, EventArgs e)
        {
            // Declare
            string message = "";
            Int64 memberLevel = 0;
            int priceTypeIndex = 0;
            DateTime memberExpire = DateTime.Now;
            DataRow[] productRows = null;
            Int64 productNumber = 0;
            string unit = "";
            // The value -1 means "no customer-specific price"; RefreshPriceAndDiscount tests for
            // exactly -1M to choose between the customer price and the price-type columns.
            decimal customerPrice = -1M;
            // Holds the customer that was in use before the dialog opened, so the repricing prompt
            // only appears when a different customer is chosen; re-selecting the same customer
            // never prompts.
            Int64 oldCustomerNumber = 0;
            // Collects reasons why existing line prices may no longer fit: a changed member level,
            // a changed price type, or active customer-specific prices.
            bool priceChanged = false;
            // Set only when the user confirms the prompt; RefreshPriceAndDiscount runs only in
            // that case.
            bool refreshPrices = false;
            
            // Select Customer
            fCustomer customerForm = new fCustomer();
            // The picker gets the form's login number and the shared myClass instance before it is
            // shown modally.
            customerForm.iMode = 1;
            customerForm.WindowState = FormWindowState.Normal;
            customerForm.lLoginONumber = this.lLoginONumber;
            customerForm.myClass = this.myClass;
            oldCustomerNumber = this.lCustomerNumber;

            // Everything below runs only on OK; on cancel the form keeps its current customer and
            // only the focus moves to cbCompany.
            if (customerForm.ShowDialog() == DialogResult.OK)
            {
                // Get Information
                this.lCustomerNumber = Convert.ToInt32(customerForm.sCustomerNumber);
                this.lbCustomerName.Text = customerForm.sName;
                this.tbCredit.Text = customerForm.sCredit;
                this.cbDelivery.SelectedValue = (int)customerForm.m_lDeliveryID;
                this.m_bLimitCreditMoney = customerForm.m_bLimitCreditMoney;
                this.m_dCreditMoney = customerForm.m_dCreditMoney;
                this.m_bCanUsePromotion = customerForm.m_bCanUsePromotion;
                this.m_bCanCollectPoint = customerForm.m_bCanCollectPoint;
                this.m_dCustomerDiscountP = Convert.ToDecimal(this.myClass.CutComma(customerForm.sDiscountP));
                // Shows the larger of the customer and branch discount percents: a customer at 5
                // and a branch at 3 shows 5, and equal values show the branch value, which is the
                // same number.
                if (this.m_dCustomerDiscountP > m_dBranchDiscountP)
                {
                    this.tbDCPercent.Text = this.m_dCustomerDiscountP.ToString(this.myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    this.tbDCPercent.Text = this.m_dBranchDiscountP.ToString(this.myClass.GetDecimalPlacesFormatString());
                }
                memberLevel = customerForm.m_lMemberLevel;
                memberExpire = customerForm.m_dtMemberExpire;
                // Moves the expiry to 23:59:59 of its day, so membership holds through the whole
                // last day; an expiry stored as midnight on the 10th would otherwise already count
                // as expired at 14:00 that day.
                memberExpire = new DateTime(memberExpire.Year, memberExpire.Month, memberExpire.Day, 23, 59, 59);
                if (memberLevel > 0L)
                {
                    // The comparison uses m_dtServerDateTime rather than the local clock, so a
                    // wrong workstation time does not change the result.
                    if (memberExpire < this.m_dtServerDateTime)
                    {
                        // After the warning, the customer is treated as a non-member (level 0) for
                        // this order only; nothing here changes the stored membership.
                        MessageBox.Show(("ลูกค้า : " + this.lbCustomerName.Text + "\n" + "สมาชิก Level : " + memberLevel.ToString() + "\n" + "ได้หมดอายุการเป็นสมาชิกแล้วในวันที่ : " + memberExpire.ToLongDateString() + "\n\n" + "สถานะตอนนี้คือไม่ได้เป็นสมาชิก !\n\n" + "หากไม่ต้องการให้ข้อความนี้ขึ้นอีกกรุณาต่ออายุสมาชิกให้ลูกค้า\n" + "หรือตั้งระดับสมาชิกลูกค้าให้เป็น : ไม่เป็นสามาชิก"), "Member Expire Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        memberLevel = 0L;
                    }
                }

                // A level change forces repricing because RefreshPriceAndDiscount chooses member
                // discounts from m_lMemberLevel.
                if (this.m_lMemberLevel != memberLevel)
                {
                    this.m_lMemberLevel = memberLevel;
                    priceChanged = true;
                }

                // Level 0 shows a plain black header, and any other level shows the level number
                // in blue.
                if (this.m_lMemberLevel == 0L)
                {
                    this.lbCustomerHead.Text = "ลูกค้า";
                    this.lbCustomerHead.ForeColor = Color.Black;
                }
                else
                {
                    this.lbCustomerHead.Text = "ลูกค้า [สมาชิก Level " + this.m_lMemberLevel.ToString() + "]";
                    this.lbCustomerHead.ForeColor = Color.Blue;
                }

                // When iDefaultPriceType is 0, the price type follows the customer. iPriceType is
                // 1-based and the combo index is 0-based, so price type 3 selects index 2.
                if (this.iDefaultPriceType == 0)
                {
                    priceTypeIndex = customerForm.iPriceType - 1;
                    if (this.cbPriceType.SelectedIndex != priceTypeIndex)
                    {
                        // The flag is false only while the index is assigned and is restored right
                        // after, so any code that reads it during this programmatic change sees
                        // false.
                        this.m_bAskForChangePriceType = false;
                        this.cbPriceType.SelectedIndex = priceTypeIndex;
                        this.m_bAskForChangePriceType = true;
                        priceChanged = true;
                    }
                }

                // Runs only when nothing else has flagged a change. One active CustomerPrice row
                // (Status IS NULL) for the customer is enough to count as a change, hence TOP 1.
                if (!priceChanged)
                {
                    SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
                    SqlCommand command = connection.CreateCommand();
                    connection.Open();
                    command.CommandText = "SELECT TOP 1 CustomerPrice.PN FROM CustomerPrice WHERE CustomerPrice.CustomerNumber = " + this.lCustomerNumber.ToString() + " AND CustomerPrice.Status IS NULL";
                    SqlDataReader reader = command.ExecuteReader();
                    if (reader.HasRows)
                    {
                        priceChanged = true;
                    }
                    reader.Close();
                    connection.Close();
                }

                // Loads the new customer's shipping addresses before any repricing.
                this.LoadCustomerShippingAddress(this.lCustomerNumber);
                this.Cursor = Cursors.WaitCursor;
                // Only Type = 0 rows (plain products) get their cached CustomerPrice refreshed;
                // product-set and service rows keep their old value.
                productRows = this.ProductDataSet.Tables["Product"].Select("Type = 0");
                int rowIndex = 0;
                while (rowIndex < productRows.Length)
                {
                    productNumber = Convert.ToInt32(productRows[rowIndex]["PN"]);
                    unit = Convert.ToString(productRows[rowIndex]["LUnit"]).TrimEnd();
                    // The cache is written even if the user later declines repricing, so the rows
                    // always carry the current customer's price for plain products.
                    customerPrice = this.myClass.GetCustomerPrice(this.lCustomerNumber, productNumber, unit);
                    productRows[rowIndex]["CustomerPrice"] = customerPrice;
                    rowIndex += 1;
                }
                this.Cursor = Cursors.Default;
                // Prompts only when all three conditions hold. A new customer with an empty grid
                // gets no prompt, and neither does the same customer picked again.
                if ((this.lCustomerNumber != oldCustomerNumber) && (this.dtGProduct.RowCount > 0) && priceChanged)
                {
                    message = "คุณต้องการเปลี่ยนราคาขายของสินค้าที่อยู่ในตารางสั่งขาย\n" + "ให้เป็นราคาสำหรับลูกค้า [" + this.lbCustomerName.Text + "] หรือไม่\n" + "-------------------\n" + "      ข้อควรระวัง          \n" + "-------------------\n" + "- หากราคาขายที่เปลี่ยนน้อยกว่าส่วนลดเงินสดที่เคยป้อนไว้ โปรแกรมจะเปลี่ยนส่วนลดเงินสดให้น้อยลงเพื่อไม่ให้ราคาขายติดลบ\n" + "- สินค้าชิ้นไหนที่มีการตั้งจำนวนที่สัมพันธ์กับราคาขายไว้ โปรแกรมจะนำราคาดังกล่าว มาเทียบกับราคาตามช่องราคาขายของลูกค้า หากราคาขายไหนน้อยที่สุด ก็จะเลือกใช้ราคานั้น\n" + "- สินค้ารายการไหนที่มีการตั้งราคาสำหรับลูกค้ารายนี้โดยเฉพาะ โปรแกรมจะใช้ราคานั้นเป็นหลักถึงแม้ว่าจะแพงกว่าราคาอื่นก็ตาม\n" + "- รายการบริการที่ถูกเปลี่ยนชื่อไม่ตรงกับข้อมูลในหน้า Service (บริการ) จะไม่ถูกเปลี่ยนราคาขาย";
                    // Adds an extra caveat line about product-set lines when product sets are
                    // enabled.
                    if (this.myClass.bCanUseProductSet)
                    {
                        message = message + "\n" + "- รายการที่เป็นสินค้าชุดจะไม่ถูกเปลี่ยนราคาขาย";
                    }
                    // Button2 (No) is the default, so pressing Enter leaves the line prices as
                    // they are.
                    if (MessageBox.Show(message, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        refreshPrices = true;
                    }
                }

                if (refreshPrices)
                {
                    this.RefreshPriceAndDiscount();
                }

                // Runs whether or not the lines were repriced, so the summary labels are rebuilt
                // after every customer change.
                this.CalculateSumMoney();
            }

            // Next
            cbCompany.Focus();
        }

        /// <summary>
        /// Recomputes every Product table row for the current customer, member level and price
        /// type, using one connection that stays open for the whole loop. Each result goes into the
        /// Product row and into the first SalesOrderD row with the same Item. The method finishes
        /// with CalculateSumMoney.
        /// </summary>
        private void RefreshPriceAndDiscount()
        {
            // Declare
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            SqlDataReader reader;
            DataRow[] serviceRows = null;
            int ordinal = 0;
            int priceTypeNumber = 0;
            Int64 lItem = 0;
            Int64 productNumber = 0;
            decimal number = new decimal(0);
            decimal priceBD = new decimal(0);
            decimal discountCash = new decimal(0);
            decimal discountP = new decimal(0);
            decimal price = new decimal(0);
            decimal sumPrice = new decimal(0);
            Int64 type = 0;
            string serviceName = "";
            string unit = "";
            decimal price1 = new decimal(0);
            decimal price2 = new decimal(0);
            decimal price3 = new decimal(0);
            decimal price4 = new decimal(0);
            decimal price5 = new decimal(0);
            decimal numPrice2 = new decimal(0);
            decimal numPrice3 = new decimal(0);
            decimal numPrice4 = new decimal(0);
            decimal numPrice5 = new decimal(0);
            decimal customerPrice = -1M;
            DataRow[] orderRows = null;
            decimal setDiscountP1 = new decimal(0);
            decimal setDiscountP2 = new decimal(0);
            decimal setDiscountP3 = new decimal(0);
            string discountPString = "";
            Int64 productSetNumber = 0;
            string memberDiscountString = "0.00";

            // A 1-based copy of the price type, used to build the Service column name: index 2
            // reads Price3.
            priceTypeNumber = this.cbPriceType.SelectedIndex + 1;
            this.Cursor = Cursors.WaitCursor;
            connection.Open();
            int productIndex = 0;
            while (productIndex < this.ProductDataSet.Tables["Product"].Rows.Count)
            {
                // Item links a Product row to its SalesOrderD row or rows.
                lItem = Convert.ToInt32(this.ProductDataSet.Tables["Product"].Rows[productIndex]["Item"]);
                productNumber = Convert.ToInt32(this.ProductDataSet.Tables["Product"].Rows[productIndex]["PN"]);
                number = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["Number"]);
                unit = Convert.ToString(this.ProductDataSet.Tables["Product"].Rows[productIndex]["LUnit"]).TrimEnd();
                priceBD = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["PriceBD"]);
                discountCash = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountCash"]);
                discountP = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountP"]);
                price = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["Price"]);
                sumPrice = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["SumPrice"]);
                type = Convert.ToInt32(this.ProductDataSet.Tables["Product"].Rows[productIndex]["Type"]);
                price1 = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["Price1"]);
                price2 = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["Price2"]);
                price3 = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["Price3"]);
                price4 = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["Price4"]);
                price5 = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["Price5"]);
                numPrice2 = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["NumPrice2"]);
                numPrice3 = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["NumPrice3"]);
                numPrice4 = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["NumPrice4"]);
                numPrice5 = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["NumPrice5"]);
                // For plain products this cached value is replaced by the fresh lookup below;
                // other row types do not use it.
                customerPrice = Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[productIndex]["CustomerPrice"]);
                if (type == 0L)
                {
                    // For plain products the percent discount is rebuilt from scratch: 0, then the
                    // member discount, then any customer-specific discount. A percent entered
                    // earlier is dropped, while the cash discount is kept.
                    discountP = 0M;
                    discountPString = discountP.ToString(this.myClass.GetDecimalPlacesFormatString());
                    if (this.m_lMemberLevel > 0L)
                    {
                        // The column name comes from the member level, so level 2 reads
                        // MDiscountP2String; if no product row is found, the 0 discount stays.
                        command.CommandText = "SELECT RTRIM(MDiscountP" + this.m_lMemberLevel.ToString() + "String) AS 'MDiscountP" + this.m_lMemberLevel.ToString() + "String'" + " FROM Product WHERE PN = " + productNumber.ToString();
                        reader = command.ExecuteReader();
                        if (reader.Read())
                        {
                            memberDiscountString = reader.GetString(0).TrimEnd();
                            // The text form goes into DiscountPString, and
                            // GetRealDiscountPercentFromString gives the numeric percent.
                            discountP = this.myClass.GetRealDiscountPercentFromString(memberDiscountString);
                            discountPString = memberDiscountString;
                        }
                        reader.Close();
                    }
                    // Looks up an active customer-specific price for this product, customer and
                    // unit; when one exists, its discount overrides the member discount.
                    command.CommandText = "SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP" + " FROM CustomerPrice" + " WHERE CustomerPrice.PN = " + productNumber.ToString() + " AND CustomerPrice.CustomerNumber = " + this.lCustomerNumber.ToString() + " AND CustomerPrice.LUnit = @LUnit" + " AND CustomerPrice.Status IS NULL ";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@LUnit", unit);
                    reader = command.ExecuteReader();
                    // Reset before reading so that a missing row means "no customer price" rather
                    // than keeping the previous row's value.
                    customerPrice = -1M;
                    if (reader.Read())
                    {
                        ordinal = reader.GetOrdinal("Price");
                        customerPrice = reader.GetDecimal(ordinal);
                        ordinal = reader.GetOrdinal("DiscountPString");
                        discountPString = reader.GetString(ordinal).TrimEnd();
                        ordinal = reader.GetOrdinal("DiscountP");
                        discountP = reader.GetDecimal(ordinal);
                    }
                    reader.Close();
                    command.Parameters.Clear();
                    // Stores the fresh lookup result, including -1 when there is none, back into
                    // the row's cache.
                    this.ProductDataSet.Tables["Product"].Rows[productIndex]["CustomerPrice"] = customerPrice;
                    if (customerPrice != -1M)
                    {
                        // Use Customer Price
                        priceBD = customerPrice;
                        // The numeric percent is recomputed from the string, so the DiscountP
                        // value read from the database is replaced.
                        discountP = this.myClass.GetRealDiscountPercentFromString(discountPString);
                        // The percent discount applies first and the cash discount after it: a
                        // base of 200 with 10% and 5 cash gives 200 × 0.9 − 5 = 175.
                        price = (priceBD * ((new decimal(100) - discountP) / new decimal(100))) - discountCash;
                        // With iCalculateAccurateSumPriceLine at 0, the unit price is rounded
                        // before it is multiplied. With a two-place format, 33.333 × 3 gives 33.33
                        // × 3 = 99.99. Otherwise 99.999 is rounded to 100.00, and only then is the
                        // unit price rounded for display.
                        if (this.iCalculateAccurateSumPriceLine == 0)
                        {
                            price = Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                        }
                        // When the cash discount exceeds the discounted price, the negative amount
                        // is added to discountCash and the price becomes 0. For example, 20 × 0.9
                        // − 25 = −7 leaves a cash discount of 18 and a price of 0.
                        if (price < 0M)
                        {
                            discountCash += Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            price = 0M;
                        }
                        sumPrice = price * number;
                        sumPrice = Convert.ToDecimal(sumPrice.ToString(this.myClass.GetDecimalPlacesFormatString()));
                        price = Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                        this.ProductDataSet.Tables["Product"].Rows[productIndex]["PriceBD"] = priceBD;
                        this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountCash"] = discountCash;
                        this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountPString"] = discountPString;
                        this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountP"] = discountP;
                        this.ProductDataSet.Tables["Product"].Rows[productIndex]["Price"] = price;
                        this.ProductDataSet.Tables["Product"].Rows[productIndex]["SumPrice"] = sumPrice;

                        // Copies the result to the SalesOrderD row with Type 0 and the same Item.
                        // Only the first match changes, and if there is none only the Product row
                        // changes.
                        orderRows = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("Type = 0 AND Item = " + lItem.ToString());
                        if (orderRows.Length != 0)
                        {
                            orderRows[0]["PriceBD"] = priceBD;
                            orderRows[0]["DiscountCash"] = discountCash;
                            orderRows[0]["DiscountPString"] = discountPString;
                            orderRows[0]["DiscountP"] = discountP;
                            orderRows[0]["Price"] = price;
                            orderRows[0]["SumPrice"] = sumPrice;
                        }
                    }
                    else
                    {
                        // When any quantity tier (NumPrice2 to NumPrice5) is set, only the
                        // discount fields are written here. CalculateVolumePrice then sets the
                        // price, so PriceBD, Price and SumPrice are not touched in this branch.
                        if ((numPrice2 != 0) || (numPrice3 != 0) || (numPrice4 != 0) || (numPrice5 != 0))
                        {
                            // Refresh Discount
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountPString"] = discountPString;
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountP"] = discountP;
                            orderRows = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("Type = 0 AND Item = " + lItem.ToString());
                            if (orderRows.Length != 0)
                            {
                                orderRows[0]["DiscountPString"] = discountPString;
                                orderRows[0]["DiscountP"] = discountP;
                            }
                            // Check Number Level
                            this.CalculateVolumePrice(productNumber, unit, 0L);
                        }
                        else
                        {
                            // Refresh Price
                            switch (this.cbPriceType.SelectedIndex)
                            {
                                case 0:
                                    priceBD = price1;
                                    break;
                                case 1:
                                    priceBD = price2;
                                    break;
                                case 2:
                                    priceBD = price3;
                                    break;
                                case 3:
                                    priceBD = price4;
                                    break;
                                case 4:
                                    priceBD = price5;
                                    break;
                                default:
                                    priceBD = price1;
                                    break;
                            }

                            price = (priceBD * ((new decimal(100) - discountP) / new decimal(100))) - discountCash;
                            if (this.iCalculateAccurateSumPriceLine == 0)
                            {
                                price = Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            }
                            if (price < 0M)
                            {
                                discountCash += Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                price = 0M;
                            }
                            sumPrice = price * number;
                            sumPrice = Convert.ToDecimal(sumPrice.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            price = Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["PriceBD"] = priceBD;
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountCash"] = discountCash;
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountPString"] = discountPString;
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountP"] = discountP;
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["Price"] = price;
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["SumPrice"] = sumPrice;

                            orderRows = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("Type = 0 AND Item = " + lItem.ToString());
                            if (orderRows.Length != 0)
                            {
                                orderRows[0]["PriceBD"] = priceBD;
                                orderRows[0]["DiscountCash"] = discountCash;
                                orderRows[0]["DiscountPString"] = discountPString;
                                orderRows[0]["DiscountP"] = discountP;
                                orderRows[0]["Price"] = price;
                                orderRows[0]["SumPrice"] = sumPrice;
                            }
                        }
                    }
                }
                else { 
                //  Product Set
                    if (type == 1)
                    {
                        // A product-set line is repriced only when its header row in SalesOrderD
                        // (SItem = 0, same Item) carries a PSN. A missing header or a null PSN
                        // leaves the line unchanged.
                        productSetNumber = 0L;
                        orderRows = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("Type = 1 AND Item = " + lItem.ToString() + " AND SItem = 0");
                        if (orderRows.Length != 0)
                        {
                            if (!orderRows[0].IsNull("PSN"))
                            {
                                productSetNumber = Convert.ToInt32(orderRows[0]["PSN"]);
                            }
                        }
                        if (productSetNumber > 0L)
                        {
                            discountP = 0M;
                            // Set member discounts come from ProductSet MDiscountP1 to
                            // MDiscountP3, and null columns count as 0. Levels above 3 get no set
                            // discount.
                            if (m_lMemberLevel > 0L)
                            {
                                setDiscountP1 = 0M;
                                setDiscountP2 = 0M;
                                setDiscountP3 = 0M;
                                command.CommandText = "SELECT ProductSet.MDiscountP1,ProductSet.MDiscountP2,ProductSet.MDiscountP3" + " FROM ProductSet" + " WHERE PSN = " + productSetNumber.ToString();
                                reader = command.ExecuteReader();
                                if (reader.Read())
                                {
                                    ordinal = reader.GetOrdinal("MDiscountP1");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        setDiscountP1 = reader.GetDecimal(ordinal);
                                    }
                                    ordinal = reader.GetOrdinal("MDiscountP2");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        setDiscountP2 = reader.GetDecimal(ordinal);
                                    }
                                    ordinal = reader.GetOrdinal("MDiscountP3");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        setDiscountP3 = reader.GetDecimal(ordinal);
                                    }
                                }
                                reader.Close();
                                if (m_lMemberLevel == 1L)
                                {
                                    discountP = setDiscountP1;
                                }
                                else if (m_lMemberLevel == 2L)
                                {
                                    discountP = setDiscountP2;
                                }
                                else if (m_lMemberLevel == 3L)
                                {
                                    discountP = setDiscountP3;
                                }
                            }
                            // Unlike plain products, the discount text is formatted from the
                            // numeric percent rather than read from the database.
                            discountPString = discountP.ToString(this.myClass.GetDecimalPlacesFormatString());

                            // Same price-type mapping as for plain products, with Price1 as the
                            // fallback.
                            switch (this.cbPriceType.SelectedIndex)
                            {
                                case 0:
                                    priceBD = price1;
                                    break;
                                case 1:
                                    priceBD = price2;
                                    break;
                                case 2:
                                    priceBD = price3;
                                    break;
                                case 3:
                                    priceBD = price4;
                                    break;
                                case 4:
                                    priceBD = price5;
                                    break;
                                default:
                                    priceBD = price1;
                                    break;
                            }
                            price = (priceBD * ((new decimal(100) - discountP) / new decimal(100))) - discountCash;
                            if (this.iCalculateAccurateSumPriceLine == 0)
                            {
                                price = Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            }
                            if (price < 0M)
                            {
                                discountCash += Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                price = 0M;
                            }
                            sumPrice = price * number;
                            sumPrice = Convert.ToDecimal(sumPrice.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            price = Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["PriceBD"] = priceBD;
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountCash"] = discountCash;
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountPString"] = discountPString;
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountP"] = discountP;
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["Price"] = price;
                            this.ProductDataSet.Tables["Product"].Rows[productIndex]["SumPrice"] = sumPrice;

                            // Writes to the header row found by the SItem = 0 query above.
                            orderRows[0]["PriceBD"] = priceBD;
                            orderRows[0]["DiscountCash"] = discountCash;
                            orderRows[0]["DiscountPString"] = discountPString;
                            orderRows[0]["DiscountP"] = discountP;
                            orderRows[0]["Price"] = price;
                            orderRows[0]["SumPrice"] = sumPrice;
                        }
                    }
                    else
                    {
                        //  Service
                        if (type == 2)
                        {
                            // A service is matched by its trimmed name. A renamed line with no
                            // matching Service row is left unchanged. Its percent discount is used
                            // as it stands and is not rewritten.
                            serviceName = Convert.ToString(this.ProductDataSet.Tables["Product"].Rows[productIndex]["Name"]).TrimEnd();
                            // The column is chosen by priceTypeNumber, so price type 1 reads
                            // Price1 under the alias Price.
                            command.CommandText = "SELECT Price" + priceTypeNumber.ToString() + " AS " + "'Price'" + " FROM Service" + " WHERE Service.Name = @Name";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@Name", serviceName);
                            reader = command.ExecuteReader();
                            if (reader.Read())
                            {
                                ordinal = reader.GetOrdinal("Price");
                                priceBD = reader.GetDecimal(ordinal);
                                price = (priceBD * ((new decimal(100) - discountP) / new decimal(100))) - discountCash;
                                
                                if (this.iCalculateAccurateSumPriceLine == 0)
                                {
                                    price = Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                }
                                if (price < 0M)
                                {
                                    discountCash += Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    price = 0M;
                                }
                                sumPrice = price * number;
                                sumPrice = Convert.ToDecimal(sumPrice.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                price = Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                this.ProductDataSet.Tables["Product"].Rows[productIndex]["PriceBD"] = priceBD;
                                this.ProductDataSet.Tables["Product"].Rows[productIndex]["DiscountCash"] = discountCash;
                                this.ProductDataSet.Tables["Product"].Rows[productIndex]["Price"] = price;
                                this.ProductDataSet.Tables["Product"].Rows[productIndex]["SumPrice"] = sumPrice;

                                // A service line is matched by Item alone, with no Type filter,
                                // and only the first match changes.
                                serviceRows = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + lItem.ToString());
                                if (serviceRows.Length != 0)
                                {
                                    serviceRows[0]["PriceBD"] = priceBD;
                                    serviceRows[0]["DiscountCash"] = discountCash;
                                    serviceRows[0]["Price"] = price;
                                    serviceRows[0]["SumPrice"] = sumPrice;
                                }
                            }
                            // The reader is closed whether or not a row was found, and the
                            // parameters are cleared so that the next query starts without @Name.
                            reader.Close();
                            command.Parameters.Clear();
                        }
                    }
                }
                productIndex += 1;
            }
            // The connection is closed only after every row has been processed.
            connection.Close();
            this.Cursor = Cursors.Default;
            // Rebuilds the totals from the repriced lines.
            this.CalculateSumMoney();
        }

        /// <summary>
        /// Rebuilds the promotion discount, the money total and the unit count from the product
        /// grid, then calls CalculateTotalPrice. Both customer selection and repricing end here.
        /// </summary>
        public void CalculateSumMoney()
        {
            // Declare
            int row = 0;
            decimal sumMoney = new decimal(0);
            decimal promotionDiscount = new decimal(0);
            decimal totalUnit = new decimal(0);
            Int64 type = 0;
            decimal numSPerLUnit = new decimal(0);
            decimal number = new decimal(0);
            
            // Refresh Promotion Discount
            this.RefreshPMT();

            // Label text that does not parse counts as a 0 promotion discount, and the label is
            // rewritten in the comma format.
            try
            {
                promotionDiscount = Convert.ToDecimal(this.myClass.CutComma(this.lbDCPMT.Text));
            }
            catch
            {
                promotionDiscount = 0M;
            }
            
            this.lbDCPMT.Text = promotionDiscount.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            row = 0;

            // Reads the values from the dtGProduct grid rows rather than from the DataSet tables.
            while (row < this.dtGProduct.RowCount)
            {
                type = Convert.ToInt32(this.dtGProduct.GetRow(row).Cells["Type"].Value);
                // SumPrice counts toward the money total for every row type, while Number counts
                // toward units only for types 0 and 1. Lines of 3 and 1.5 plus a service line
                // total 4.5 units.
                sumMoney += Convert.ToDecimal(this.dtGProduct.GetRow(row).Cells["SumPrice"].Value);
                if ((type == 0) || (type == 1))
                {
                    totalUnit += Convert.ToDecimal(this.dtGProduct.GetRow(row).Cells["Number"].Value);
                    if (type == 0)
                    {
                        number = Convert.ToDecimal(this.dtGProduct.GetRow(row).Cells["Number"].Value);
                        numSPerLUnit = Convert.ToDecimal(this.dtGProduct.GetRow(row).Cells["NumSPerLUnit"].Value);
                    }
                }
                row += 1;
            }

            // A whole total shows without decimals, such as "4 Unit", and a fraction uses the
            // decimal format, such as 4.5.
            if (this.myClass.IsInteger(totalUnit))
            {
                this.lbTotalUnit.Text = totalUnit.ToString("#0") + " Unit";
            }
            else
            {
                this.lbTotalUnit.Text = totalUnit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + " Unit";
            }

            // Subtracts the normalized label value, so a line sum of 1,000 with a promotion of 50
            // shows 950 in lbMoney.
            sumMoney -= Convert.ToDecimal(this.myClass.CutComma(this.lbDCPMT.Text));            
            this.lbMoney.Text = sumMoney.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            // CalculateTotalPrice runs only after lbMoney holds the new net amount.
            this.CalculateTotalPrice();
        }
    }
}
