/*
 * Computes a sales order's totals and handles the order header's inputs: customer lookup, company,
 * tax, VAT type, price type, credit and the Enter-key path between fields. CalculateTotalPrice
 * reads the subtotal and promotion-discount labels and the Product table's non-VAT rows. It then
 * applies percent and cash discounts, the charge, rounding and VAT, writes the results to labels,
 * and stores the discount and rounding amounts in m_dDiscountMoney and m_dAdjustMoney. Header
 * changes lead back to CalculateSumMoney, and to RefreshPriceAndDiscount after the user confirms.
 * A timer moves the date picker forward, and the flag m_btmTimeChangeTik keeps those ticks from
 * rerunning the promotion checks.
 */
namespace ZenviTra
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class fSalesOrder : Form
    {
        /// <summary>
        /// Merges promotion entries into SalesOrderPMT so there is one row per PMTID. A repeated ID
        /// adds one to PMTCount and adds the amounts, while the first call's Priority, name and
        /// detail are kept. Example: calls for ID 5 with PMTPrice 10 and then 15 leave one row with
        /// PMTCount 2 and PMTPrice 25.
        /// </summary>
        private void AddDataToSalesOrderPMT(long ID, long Priority, string PMTName, decimal InputPrice, decimal Discount, decimal PMTPrice, string PMTDetail)
        {
            // The filter is built from a long, so it needs no quoting. Only the first match is
            // updated, and this method never adds a second row with the same PMTID.
            DataRow[] PMTRows = this.SalesOrderPMTDataSet.Tables["SalesOrderPMT"].Select("PMTID = " + ID.ToString());
            if (PMTRows.Length != 0)
            {
                PMTRows[0]["PMTCount"] = Convert.ToInt32(PMTRows[0]["PMTCount"]) + 1;
                PMTRows[0]["InputPrice"] = Convert.ToDecimal(PMTRows[0]["InputPrice"]) + InputPrice;
                PMTRows[0]["Discount"] = Convert.ToDecimal(PMTRows[0]["Discount"]) + Discount;
                PMTRows[0]["PMTPrice"] = Convert.ToDecimal(PMTRows[0]["PMTPrice"]) + PMTPrice;
            }
            else
            {
                DataRow row = this.SalesOrderPMTDataSet.Tables["SalesOrderPMT"].NewRow();
                row["PMTID"] = ID;
                row["Priority"] = Priority;
                row["PMTName"] = PMTName;
                row["PMTCount"] = 1;
                row["InputPrice"] = InputPrice;
                row["Discount"] = Discount;
                row["PMTPrice"] = PMTPrice;
                row["Detail"] = PMTDetail;
                this.SalesOrderPMTDataSet.Tables["SalesOrderPMT"].Rows.Add(row);
            }
        }

        /// <summary>
        /// Works in this order: gross and net money, the non-VAT share, discounts, the charge,
        /// rounding, then VAT. Each intermediate value is rounded through the decimal-places format
        /// string before the next step uses it, so the labels add up to the shown total.
        /// </summary>
        private void CalculateTotalPrice()
        {
            decimal dGrossMoney = 0M;
            decimal dPMTDiscount = 0M;
            decimal dNonVatProductPrice = 0M;
            decimal dPrice = 0M;
            decimal dDiscountPercent = 0M;
            decimal dDiscountPercentMoney = 0M;
            decimal dMoney = 0M;
            decimal dDiscountCash = 0M;
            decimal dTotalDiscount = 0M;
            decimal dSumMoney = 0M;
            decimal dVatPercent = 0M;
            decimal souce = 0M;
            decimal dPriceVat = 0M;
            decimal dChargePercent = 0M;
            decimal dChargeMoney = 0M;
            decimal dVat = 0M;
            decimal dTotalPrice = 0M;
            decimal vNumber = 0M;
            DataRow[] NonVatRows = null;
            // lbMoney holds the amount after the promotion discount, so adding lbDCPMT back gives
            // the gross before promotions. CutComma strips the grouping from the label text so
            // Convert.ToDecimal can parse it.
            dPMTDiscount = Convert.ToDecimal(this.myClass.CutComma(this.lbDCPMT.Text));
            dMoney = Convert.ToDecimal(this.myClass.CutComma(this.lbMoney.Text));
            dGrossMoney = dMoney + dPMTDiscount;
            // Sums SumPrice over products with VatStatus false; these amounts stay out of the VAT
            // base.
            NonVatRows = this.ProductDataSet.Tables["Product"].Select("VatStatus = false");
            for (int i = 0; i < NonVatRows.Length; i++)
            {
                dNonVatProductPrice += Convert.ToDecimal(NonVatRows[i]["SumPrice"]);
            }
            // Scales the non-VAT sum to the after-promotion money. Example: non-VAT 300, gross
            // 1000, money 900 gives dPrice 270. With a zero gross the division is skipped and
            // dPrice stays 0.
            if (dGrossMoney != 0M)
            {
                dPrice = (dNonVatProductPrice * dMoney) / dGrossMoney;
                // Formatting to the configured decimal places and parsing back rounds the value.
                dPrice = Convert.ToDecimal(dPrice.ToString(this.myClass.GetDecimalPlacesFormatString()));
            }
            // An empty box or a lone "." would make Convert.ToDecimal throw, so these leave the
            // percent at 0. The same guard is used for the cash discount, charge and VAT boxes.
            if ((this.tbDCPercent.Text != "") && (this.tbDCPercent.Text != "."))
            {
                dDiscountPercent = Convert.ToDecimal(this.tbDCPercent.Text);
            }
            if ((this.tbDCCash.Text != "") && (this.tbDCCash.Text != "."))
            {
                dDiscountCash = Convert.ToDecimal(this.tbDCCash.Text);
            }
            // The percent discount is taken on the gross before promotions, not on dMoney.
            // Example: gross 1000 at 5% gives 50; with a cash discount of 20 the total discount is
            // 70.
            dDiscountPercentMoney = (dGrossMoney * dDiscountPercent) / 100M;
            dDiscountPercentMoney = Convert.ToDecimal(dDiscountPercentMoney.ToString(this.myClass.GetDecimalPlacesFormatString()));
            dTotalDiscount = dDiscountPercentMoney + dDiscountCash;
            this.m_dDiscountMoney = dTotalDiscount;
            if ((this.tbChargePercent.Text != "") && (this.tbChargePercent.Text != "."))
            {
                dChargePercent = Convert.ToDecimal(this.tbChargePercent.Text);
            }
            if ((this.tbPercentVat.Text != "") && (this.tbPercentVat.Text != "."))
            {
                dVatPercent = Convert.ToDecimal(this.tbPercentVat.Text);
            }
            // In index 0 the VAT is added on top of the discounted sum. In the other branch the
            // total already contains the VAT, and the VAT is taken out of it.
            if (this.cbVatType.SelectedIndex == 0)
            {
                // Example: money 900 minus discount 70 gives 830; a 2% charge adds 16.60 for
                // 846.60. Rounding by strSellTotalPriceRounding may then move this to, for
                // example, 846.
                dSumMoney = dMoney - dTotalDiscount;
                dChargeMoney = dSumMoney * (dChargePercent / 100M);
                dChargeMoney = Convert.ToDecimal(dChargeMoney.ToString(this.myClass.GetDecimalPlacesFormatString()));
                dSumMoney += dChargeMoney;
                vNumber = this.myClass.RoundingDecimal(this.strSellTotalPriceRounding, dSumMoney);
                // Keeps the rounding difference, which can be negative, e.g. 846 - 846.60 = -0.60.
                this.m_dAdjustMoney = vNumber - dSumMoney;
                dSumMoney = vNumber;
                if (dMoney > 0M)
                {
                    // The non-VAT part shrinks in proportion to the discounted sum. Example: 270 *
                    // 846 / 900 = 253.80. When dMoney is 0 this is skipped, souce stays 0 and the
                    // whole sum is taxed.
                    souce = (dPrice * dSumMoney) / dMoney;
                    souce = Convert.ToDecimal(souce.ToString(this.myClass.GetDecimalPlacesFormatString()));
                }
                // VAT applies only to the vatable remainder. Example: 846 - 253.80 = 592.20, and
                // 7% of that rounds to 41.45 at two places, for a total of 887.45.
                dPriceVat = dSumMoney - souce;
                dVat = (dPriceVat * dVatPercent) / 100M;
                dVat = Convert.ToDecimal(dVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                dTotalPrice = dSumMoney + dVat;
            }
            else
            {
                // The same discount, charge and rounding steps are applied here, but to a total
                // that already includes VAT.
                dTotalPrice = dMoney - dTotalDiscount;
                dChargeMoney = dTotalPrice * (dChargePercent / 100M);
                dChargeMoney = Convert.ToDecimal(dChargeMoney.ToString(this.myClass.GetDecimalPlacesFormatString()));
                dTotalPrice += dChargeMoney;
                vNumber = this.myClass.RoundingDecimal(this.strSellTotalPriceRounding, dTotalPrice);
                this.m_dAdjustMoney = vNumber - dTotalPrice;
                dTotalPrice = vNumber;
                if (dMoney > 0M)
                {
                    souce = (dPrice * dTotalPrice) / dMoney;
                    souce = Convert.ToDecimal(souce.ToString(this.myClass.GetDecimalPlacesFormatString()));
                }
                decimal dVatIncludedPrice = dTotalPrice - souce;
                // Removes the VAT from the VAT-included amount by dividing by one plus the rate.
                // Example: 642 at 7% gives 600 before VAT, so dVat is 42. dSumMoney then becomes
                // the non-VAT part plus 600.
                dPriceVat = dVatIncludedPrice / ((dVatPercent / 100M) + 1M);
                dPriceVat = Convert.ToDecimal(dPriceVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                dVat = dVatIncludedPrice - dPriceVat;
                dSumMoney = souce + dPriceVat;
            }
            // Only display happens from here on, using the comma-grouped format;
            // CalculateTotalPrice changes no stored amounts after this point.
            this.lbDCPercent.Text = dDiscountPercentMoney.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            this.lbChargePercent.Text = dChargeMoney.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            this.lbPriceNV.Text = souce.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            this.lbPriceV.Text = dPriceVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            this.lbSumMoney.Text = dSumMoney.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            this.lbVat.Text = dVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
            this.lbTotalPrice.Text = dTotalPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma());
        }

        private void bCustomerBarcode_Click(object sender, EventArgs e)
        {
            this.CustomerBarcodeClick();
        }

        /// <summary>
        /// Opens the customer dialog. On OK it copies the customer's credit, delivery, promotion
        /// and point rights and the larger of the customer and branch discount percents. It also
        /// checks membership expiry and the price type, reloads each product's CustomerPrice, and
        /// offers to reprice the grid. Focus goes to cbCompany whether or not OK was pressed.
        /// </summary>
        private void CustomerBarcodeClick()
        {
            fCustomerBarcode customerBarcodeForm = new fCustomerBarcode
            {
                WindowState = FormWindowState.Normal,
                lLoginONumber = this.lLoginONumber,
                myClass = this.myClass,
                m_bCanInputCustomerBarcodeByKeyboard = true
            };
            // The previous customer is kept so the reprice prompt appears only when the customer
            // actually changes.
            long lOldCustomerNumber = this.lCustomerNumber;
            if (customerBarcodeForm.ShowDialog() == DialogResult.OK)
            {
                this.lCustomerNumber = customerBarcodeForm.m_lCustomerNumber;
                this.lbCustomerName.Text = customerBarcodeForm.m_strCustomerName;
                long lCredit = customerBarcodeForm.m_lCredit;
                this.tbCredit.Text = lCredit.ToString();
                this.cbDelivery.SelectedValue = (int)customerBarcodeForm.m_lDeliveryID;
                this.m_bLimitCreditMoney = customerBarcodeForm.m_bLimitCreditMoney;
                this.m_dCreditMoney = customerBarcodeForm.m_dCreditMoney;
                this.m_bCanUsePromotion = customerBarcodeForm.m_bCanUsePromotion;
                this.m_bCanCollectPoint = customerBarcodeForm.m_bCanCollectPoint;
                this.m_dCustomerDiscountP = customerBarcodeForm.m_dDiscountP;
                // The larger percent wins; when they are equal the branch value is used, which is
                // the same number.
                if (this.m_dCustomerDiscountP > this.m_dBranchDiscountP)
                {
                    this.tbDCPercent.Text = this.m_dCustomerDiscountP.ToString(this.myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    this.tbDCPercent.Text = this.m_dBranchDiscountP.ToString(this.myClass.GetDecimalPlacesFormatString());
                }
                long lMemberLevel = customerBarcodeForm.m_lMemberLevel;
                DateTime vDate = customerBarcodeForm.m_dtMemberExpire;
                // Sets the time to 23:59:59 (0x17, 0x3b, 0x3b), so a membership stays valid
                // through the whole expiry day when it is compared with the server time.
                vDate = new DateTime(vDate.Year, vDate.Month, vDate.Day, 0x17, 0x3b, 0x3b);
                // An expired member gets a warning and is treated as level 0, the non-member level
                // shown in the header below, for this order.
                if ((lMemberLevel > 0L) && (vDate < this.m_dtServerDateTime))
                {
                    MessageBox.Show("ลูกค้า : " + this.lbCustomerName.Text + "\nสมาชิก Level : " + lMemberLevel.ToString() + "\nได้หมดอายุการเป็นสมาชิกแล้วในวันที่ : " + vDate.ToLongDateString() + "\n\nสถานะตอนนี้คือไม่ได้เป็นสมาชิก !\n\nหากไม่ต้องการให้ข้อความนี้ขึ้นอีกกรุณาต่ออายุสมาชิกให้ลูกค้า\nหรือตั้งระดับสมาชิกลูกค้าให้เป็น : ไม่เป็นสามาชิก", "Member Expire Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    lMemberLevel = 0L;
                }
                bool bPriceMayChange = false;
                if (this.m_lMemberLevel != lMemberLevel)
                {
                    this.m_lMemberLevel = lMemberLevel;
                    bPriceMayChange = true;
                }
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
                // When iDefaultPriceType is 0 the price type follows the customer. m_lPriceType
                // counts from 1 and the combo from 0. m_bAskForChangePriceType is cleared around
                // the change so the combo's handler still checks permission but skips its own
                // prompt, leaving only the combined prompt below.
                if (this.iDefaultPriceType == 0)
                {
                    int index = ((int)customerBarcodeForm.m_lPriceType) - 1;
                    if (this.cbPriceType.SelectedIndex != index)
                    {
                        this.m_bAskForChangePriceType = false;
                        this.cbPriceType.SelectedIndex = index;
                        this.m_bAskForChangePriceType = true;
                        bPriceMayChange = true;
                    }
                }
                // When nothing else has flagged a price change, any CustomerPrice row for this
                // customer with a NULL Status shows that customer-specific prices exist, so the
                // prompt is still offered.
                if (!bPriceMayChange)
                {
                    SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
                    SqlCommand command = connection.CreateCommand();
                    connection.Open();
                    command.CommandText = "SELECT TOP 1 CustomerPrice.PN FROM CustomerPrice WHERE CustomerPrice.CustomerNumber = @CustomerNumber AND CustomerPrice.Status IS NULL";
                    command.Parameters.AddWithValue("@CustomerNumber", this.lCustomerNumber);
                    SqlDataReader reader = command.ExecuteReader();
                    if (reader.HasRows)
                    {
                        bPriceMayChange = true;
                    }
                    reader.Close();
                    connection.Close();
                }
                this.LoadCustomerShippingAddress(this.lCustomerNumber);
                this.Cursor = Cursors.WaitCursor;
                // Only rows with Type 0 get a fresh CustomerPrice. The wait cursor covers one
                // GetCustomerPrice lookup per row, and the column is refreshed even when the user
                // later declines repricing.
                DataRow[] ProductRows = this.ProductDataSet.Tables["Product"].Select("Type = 0");
                long lProductNumber = 0L;
                string vUnit = "";
                decimal vPrice = -1M;
                for (int i = 0; i < ProductRows.Length; i++)
                {
                    lProductNumber = Convert.ToInt32(ProductRows[i]["PN"]);
                    vUnit = Convert.ToString(ProductRows[i]["LUnit"]).TrimEnd();
                    vPrice = this.myClass.GetCustomerPrice(this.lCustomerNumber, lProductNumber, vUnit);
                    ProductRows[i]["CustomerPrice"] = vPrice;
                }
                this.Cursor = Cursors.Default;
                string strMessage = "";
                bool bRefreshPrice = false;
                // The prompt needs a changed customer, a non-empty grid and a possible price
                // change. Its default button is the second one (No), so pressing Enter keeps the
                // current prices.
                if ((this.lCustomerNumber != lOldCustomerNumber) && (this.dtGProduct.RowCount > 0))
                {
                    if (bPriceMayChange)
                    {
                        strMessage = "คุณต้องการเปลี่ยนราคาขายของสินค้าที่อยู่ในตารางสั่งขาย\nให้เป็นราคาสำหรับลูกค้า [" + this.lbCustomerName.Text + "] หรือไม่\n-------------------\n      ข้อควรระวัง          \n-------------------\n- หากราคาขายที่เปลี่ยนน้อยกว่าส่วนลดเงินสดที่เคยป้อนไว้ โปรแกรมจะเปลี่ยนส่วนลดเงินสดให้น้อยลงเพื่อไม่ให้ราคาขายติดลบ\n- สินค้าชิ้นไหนที่มีการตั้งจำนวนที่สัมพันธ์กับราคาขายไว้ โปรแกรมจะนำราคาดังกล่าว มาเทียบกับราคาตามช่องราคาขายของลูกค้า หากราคาขายไหนน้อยที่สุด ก็จะเลือกใช้ราคานั้น\n- สินค้ารายการไหนที่มีการตั้งราคาสำหรับลูกค้ารายนี้โดยเฉพาะ โปรแกรมจะใช้ราคานั้นเป็นหลักถึงแม้ว่าจะแพงกว่าราคาอื่นก็ตาม\n- รายการบริการที่ถูกเปลี่ยนชื่อไม่ตรงกับข้อมูลในหน้า Service (บริการ) จะไม่ถูกเปลี่ยนราคาขาย";
                        if (this.myClass.bCanUseProductSet)
                        {
                            strMessage = strMessage + "\n- รายการที่เป็นสินค้าชุดจะไม่ถูกเปลี่ยนราคาขาย";
                        }
                        if (MessageBox.Show(strMessage, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            bRefreshPrice = true;
                        }
                    }
                }
                if (bRefreshPrice)
                {
                    this.RefreshPriceAndDiscount();
                }
                // Runs after every OK, whether or not prices were refreshed, so changed discount
                // percents and customer flags reach the totals.
                this.CalculateSumMoney();
            }
            this.cbCompany.Focus();
        }

        /// <summary>
        /// When the user changes the date, promotion and point availability are checked again
        /// before the totals are recalculated. Changes made by the timer skip all three calls.
        /// </summary>
        private void dpDate_ValueChanged(object sender, EventArgs e)
        {
            if (!this.m_btmTimeChangeTik)
            {
                this.CheckPMTCanUse();
                this.CheckCPointCanUse();
                this.CalculateSumMoney();
            }
        }

        /// <summary>
        /// While the picker is not focused, the timer keeps its time moving. Setting Value raises
        /// ValueChanged straight away, so the flag must be set before the assignment and cleared
        /// after it; otherwise every tick would rerun the checks and totals.
        /// </summary>
        private void tmTimeChange_Tick(object sender, EventArgs e)
        {
            if (!this.dpDate.Focused)
            {
                this.m_btmTimeChangeTik = true;
                this.dpDate.Value = this.dpDate.Value.AddSeconds(1.0);
                this.m_btmTimeChangeTik = false;
            }
        }

        /// <summary>
        /// Enter moves through dpDate, cbCompany, cbHaveTax, cbVatType, tbCredit, cbPriceType,
        /// tbPONumber, dpShipDate and tbComment. It then goes to cbDelivery and cbShippingAddress
        /// on the second tab, and to cbOfficer or back to dpDate on the first tab.
        /// </summary>
        private void dpDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbCompany.Focus();
            }
        }

        private void cbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbHaveTax.Focus();
            }
        }

        /// <summary>
        /// Applies the selected company's defaults unless m_bDoCompanySelectedIndexChanged is off.
        /// In each setting -1 leaves the combo alone, 0 picks index 0 and any other value picks
        /// index 1. A new cbHaveTax index resets tbPercentVat, and a new cbVatType index triggers a
        /// recalculation through its own handler.
        /// </summary>
        private void cbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_bDoCompanySelectedIndexChanged)
            {
                long lCompanyID = Convert.ToInt32(this.cbCompany.SelectedValue);
                DataRow[] CompanyRows = this.CompanyDataSet.Tables["Company"].Select("ID = " + lCompanyID.ToString());
                if (CompanyRows.Length != 0)
                {
                    int iSellHaveTax = Convert.ToInt32(CompanyRows[0]["SellHaveTax"]);
                    int iSellVatType = Convert.ToInt32(CompanyRows[0]["SellVatType"]);
                    if (iSellHaveTax != -1)
                    {
                        if (iSellHaveTax == 0)
                        {
                            this.cbHaveTax.SelectedIndex = 0;
                        }
                        else
                        {
                            this.cbHaveTax.SelectedIndex = 1;
                        }
                    }
                    if (iSellVatType != -1)
                    {
                        if (iSellVatType == 0)
                        {
                            this.cbVatType.SelectedIndex = 0;
                        }
                        else
                        {
                            this.cbVatType.SelectedIndex = 1;
                        }
                    }
                }
            }
        }

        private void cbHaveTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbVatType.Focus();
            }
        }

        /// <summary>
        /// A tax flag of index 0 sets the VAT percent to 0; any other index restores the default
        /// dPercentVat. CalculateTotalPrice reads this box the next time it runs.
        /// </summary>
        private void cbHaveTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            decimal dZero = 0M;
            if (this.cbHaveTax.SelectedIndex == 0)
            {
                this.tbPercentVat.Text = dZero.ToString(this.myClass.GetDecimalPlacesFormatString());
            }
            else
            {
                this.tbPercentVat.Text = this.dPercentVat.ToString(this.myClass.GetDecimalPlacesFormatString());
            }
        }

        private void cbVatType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.tbCredit.Focus();
            }
        }

        private void cbVatType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CalculateSumMoney();
        }

        private void tbCredit_Enter(object sender, EventArgs e)
        {
            this.tbCredit.SelectAll();
        }

        /// <summary>
        /// Keys rejected by CheckNumber are marked handled. The Enter check runs apart from that
        /// filter, so focus still moves on Enter.
        /// </summary>
        private void tbCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckNumber(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.cbPriceType.Focus();
            }
        }

        private void tbCredit_Leave(object sender, EventArgs e)
        {
            this.tbCreditLeave();
        }

        /// <summary>
        /// An empty box becomes "0". Otherwise the text is parsed as an int and written back, which
        /// removes leading zeros: "007" becomes "7".
        /// </summary>
        private void tbCreditLeave()
        {
            if (this.tbCredit.Text == "")
            {
                this.tbCredit.Text = "0";
            }
            else
            {
                this.tbCredit.Text = Convert.ToInt32(this.tbCredit.Text).ToString();
            }
        }

        private void cbPriceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.tbPONumber.Focus();
            }
        }

        /// <summary>
        /// Indices 1 to 4 are sale prices 2 to 5, and each is allowed only when its
        /// m_bCanUseProductPrice flag is set. A denied choice shows a message and resets the combo
        /// to index 0. That reset runs this handler again for index 0, while the outer call keeps
        /// bAllowed false, so the prompt is not shown twice.
        /// </summary>
        private void cbPriceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bAllowed = true;
            if (this.cbPriceType.SelectedIndex == 1)
            {
                if (!this.m_bCanUseProductPrice2)
                {
                    bAllowed = false;
                    MessageBox.Show("ขออถัย ! ราคาขาย 2 ไม่อนุญาติให้ใช้", "Permission Deny", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cbPriceType.SelectedIndex = 0;
                }
            }
            else if (this.cbPriceType.SelectedIndex == 2)
            {
                if (!this.m_bCanUseProductPrice3)
                {
                    bAllowed = false;
                    MessageBox.Show("ขออถัย ! ราคาขาย 3 ไม่อนุญาติให้ใช้", "Permission Deny", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cbPriceType.SelectedIndex = 0;
                }
            }
            else if (this.cbPriceType.SelectedIndex == 3)
            {
                if (!this.m_bCanUseProductPrice4)
                {
                    bAllowed = false;
                    MessageBox.Show("ขออถัย ! ราคาขาย 4 ไม่อนุญาติให้ใช้", "Permission Deny", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cbPriceType.SelectedIndex = 0;
                }
            }
            else if (this.cbPriceType.SelectedIndex == 4)
            {
                if (!this.m_bCanUseProductPrice5)
                {
                    bAllowed = false;
                    MessageBox.Show("ขออถัย ! ราคาขาย 5 ไม่อนุญาติให้ใช้", "Permission Deny", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cbPriceType.SelectedIndex = 0;
                }
            }
            // Price changes are offered only for an allowed choice while asking is enabled. The
            // row count is tested first, so an empty grid shows no dialog.
            if (bAllowed && this.m_bAskForChangePriceType)
            {
                string strMessage = "คุณต้องการเปลี่ยนแปลงราคาของสินค้าที่กำลังจะสั่งขาย\nให้ตรงกับช่องราคาขาย " + this.cbPriceType.Text + " ใช่หรือไม่ ?\n\n-------------------\n      ข้อควรระวัง          \n-------------------\n- หากราคาขายที่เปลี่ยนน้อยกว่าส่วนลดเงินสดที่เคยป้อนไว้ โปรแกรมจะเปลี่ยนส่วนลดเงินสดให้น้อยลงเพื่อไม่ให้ราคาขายติดลบ\n- สินค้าชิ้นไหนที่มีการตั้งจำนวนที่สัมพันธ์กับราคาขายไว้ โปรแกรมจะนำราคาดังกล่าว มาเทียบกับราคาตามช่องราคาขายที่เลือก หากราคาขายไหนน้อยที่สุด ก็จะเลือกใช้ราคานั้น\n- สินค้ารายการไหนที่มีการตั้งราคาสำหรับลูกค้ารายนี้โดยเฉพาะ โปรแกรมจะใช้ราคานั้นเป็นหลักถึงแม้ว่าจะแพงกว่าราคาอื่นก็ตาม\n- รายการบริการที่ถูกเปลี่ยนชื่อไม่ตรงกับข้อมูลในหน้า Service (บริการ) จะไม่ถูกเปลี่ยนราคาขาย";
                if (this.myClass.bCanUseProductSet)
                {
                    strMessage = strMessage + "\n- รายการที่เป็นสินค้าชุดจะไม่ถูกเปลี่ยนราคาขาย";
                }
                if ((this.dtGProduct.RowCount > 0) && (MessageBox.Show(strMessage, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes))
                {
                    this.RefreshPriceAndDiscount();
                }
            }
        }

        private void tbPONumber_Enter(object sender, EventArgs e)
        {
            this.tbPONumber.SelectAll();
        }

        /// <summary>
        /// CheckString decides which keystrokes the PO number accepts; Enter moves on to the ship
        /// date.
        /// </summary>
        private void tbPONumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.dpShipDate.Focus();
            }
        }

        private void dpShipDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.tbComment.Focus();
            }
        }

        private void tbComment_Enter(object sender, EventArgs e)
        {
            this.tbComment.SelectAll();
        }

        /// <summary>
        /// The delivery combo is on the second tab, so that tab is selected before focus moves to
        /// it.
        /// </summary>
        private void tbComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.tabControl1.SelectedTab = this.tpDetail2;
                this.cbDelivery.Focus();
            }
        }

        private void cbDelivery_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbShippingAddress.Focus();
            }
        }

        /// <summary>
        /// Goes to the officer combo when it is enabled; otherwise it returns to the first tab and
        /// the order date, closing the loop.
        /// </summary>
        private void cbShippingAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.cbOfficer.Enabled)
                {
                    this.cbOfficer.Focus();
                }
                else
                {
                    this.tabControl1.SelectedTab = this.tpDetail1;
                    this.dpDate.Focus();
                }
            }
        }

        private void cbOfficer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.tabControl1.SelectedTab = this.tpDetail1;
                this.dpDate.Focus();
            }
        }

        /// <summary>
        /// Opens the product picker as a modal dialog and passes it this form, SalesOrderDDataSet
        /// and the last-sell-price setting. Totals are recalculated after it closes only when the
        /// grid has rows, so an empty grid leaves the labels as they were.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            fProduct productForm = new fProduct
            {
                fPSalesOrder = this,
                iMode = 0x18,
                WindowState = FormWindowState.Normal,
                myClass = this.myClass,
                lLoginONumber = this.lLoginONumber,
                SalesOrderDDataSet = this.SalesOrderDDataSet,
                iSellUseLastSellPrice = this.iSellUseLastSellPrice
            };
            productForm.ShowDialog();
            if (this.dtGProduct.RowCount > 0)
            {
                this.CalculateSumMoney();
            }
        }

        private void btAddService_Click(object sender, EventArgs e)
        {
            this.AddServiceClick();
        }

        /// <summary>
        /// Opens the service picker the same way. After recalculating, focus goes back to the grid
        /// so the keyboard can keep working on the lines.
        /// </summary>
        private void AddServiceClick()
        {
            fService serviceForm = new fService
            {
                fPSalesOrder = this,
                iMode = 4,
                WindowState = FormWindowState.Normal,
                myClass = this.myClass,
                lLoginONumber = this.lLoginONumber,
                SalesOrderDDataSet = this.SalesOrderDDataSet
            };
            serviceForm.ShowDialog();
            if (this.dtGProduct.RowCount > 0)
            {
                this.CalculateSumMoney();
                this.dtGProduct.Focus();
            }
        }

        /// <summary>
        /// The click only forwards to btEditClick, so the edit behaviour lives in that method.
        /// </summary>
        private void btEdit_Click(object sender, EventArgs e)
        {
            this.btEditClick();
        }
    }
}
