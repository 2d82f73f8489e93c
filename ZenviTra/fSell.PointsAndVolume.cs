/*
 * Handles part of the sale form: company defaults, redeeming customer points, points earned from
 * collect-point promotions, quantity-tier (volume) repricing of sale lines, and Enter-key
 * navigation through the shipping text boxes. RefreshCPoint reads the bill totals back from the
 * labels lbMoney, lbDCPoint, lbDCPMT, lbTotalPrice and lbSumMoney, writes working quantities into
 * the SellD rows, and rebuilds the SellCPoint table that ShowCPoint hands to a dialog. The volume
 * pricing methods write each line's new price to the Product row and to the SellD row with the
 * same Item, which keeps the two tables in step. A timer moves dpDate forward one second at a time
 * and, at each whole minute, reruns CheckCPointCanUse and CalculateSumMoney.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.Management;


namespace ZenviTra
{
	public partial class fSell : System.Windows.Forms.Form
	{

        /// <summary>
        /// Copies the selected company's tax, VAT and auto bill number settings into the form's
        /// controls. A stored value of -1 leaves that control as it is.
        /// </summary>
        private void cbCompany_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // When this flag is false the handler does nothing, so other code can change the
            // company selection without overwriting the tax settings the user has already chosen.
            if (m_bDoCompanySelectedIndexChanged)
            {
                long lCompanyID;
                DataRow[] CompanyRows;

                int iSellHaveTax;
                int iSellVatType;
                int iSellAutoRunBillNumber;

                // Convert.ToInt32 turns a null SelectedValue into 0, so with no selection the
                // lookup below searches for ID 0.
                lCompanyID = System.Convert.ToInt32(cbCompany.SelectedValue);
                CompanyRows = CompanyDataSet.Tables["Company"].Select("ID = " + lCompanyID.ToString());

                // If no company row has that ID, every control keeps its current value.
                if (CompanyRows.Length > 0)
                {
                    iSellHaveTax = System.Convert.ToInt32(CompanyRows[0]["SellHaveTax"]);
                    iSellVatType = System.Convert.ToInt32(CompanyRows[0]["SellVatType"]);
                    iSellAutoRunBillNumber = System.Convert.ToInt32(CompanyRows[0]["SellAutoRunBillNumber"]);

                    // The country of origin is copied whatever the three -1 settings hold.
                    tbCountryOfOrigin.Text = System.Convert.ToString(CompanyRows[0]["CountryOfOrigin"]);

                    // 0 = No
                    // 1 = Yes
                    if (iSellHaveTax != -1)
                    {
                        // Any value other than 0 and -1 selects index 1, so a stored 2 acts like
                        // 1.
                        if (iSellHaveTax == 0)
                        {
                            cbHaveTax.SelectedIndex = 0;
                        }
                        else
                        {
                            cbHaveTax.SelectedIndex = 1;
                        }
                    }
                    // 0 = Exclude Vat
                    // 1 = Include Vat
                    if (iSellVatType != -1)
                    {
                        // Same mapping as the tax setting: 0 selects index 0, any other value
                        // except -1 selects index 1.
                        if (iSellVatType == 0)
                        {
                            cbVatType.SelectedIndex = 0;
                        }
                        else
                        {
                            cbVatType.SelectedIndex = 1;
                        }
                    }

                    // When iMode is 1 the auto invoice checkbox is left alone, even if the company
                    // has a setting for it.
                    if (iMode != 1)
                    {
                        // 0 = No
                        // 1 = Yes
                        if (iSellAutoRunBillNumber != -1)
                        {
                            if (iSellAutoRunBillNumber == 0)
                            {
                                cbAutoInvoice.Checked = false;
                            }
                            else
                            {
                                cbAutoInvoice.Checked = true;
                            }
                        }
                    }
                }
            }
        }

        private void btUsePoint_Click(object sender, System.EventArgs e)
        {
            // The work sits in btUsePointClick so it can be reached without a click; focus then
            // goes back to tbAutoInput so scanning can continue.
            btUsePointClick();
            tbAutoInput.Focus();
        }

        /// <summary>
        /// Opens the point redemption dialog with the customer's balance and the money value of one
        /// point. On OK it stores the points used, copies the dialog's figures into the labels,
        /// recalculates the bill and updates the customer display.
        /// </summary>
        private void btUsePointClick()
        {
            // Redemption is blocked in off-line mode, and the warning is shown in its place.
            if (myClass.m_bOffLineMode == false)
            {
                fSellUsePoint f = new fSellUsePoint();
                f.myClass = myClass;
                f.lLoginONumber = lLoginONumber;
                f.m_dMoneyPerPoint = m_dMoneyPerPoint;
                // The dialog gets the customer's current balance m_dCustomerPoint as its starting
                // figure.
                f.m_dPointBeforeUse = m_dCustomerPoint;
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The dialog's text goes through myClass.CutComma before Convert.ToDecimal,
                    // the same way every formatted number label in this file is read.
                    m_dPointUse = System.Convert.ToDecimal(myClass.CutComma(f.tbPointUse.Text));
                    lbPointUse.Text = f.tbPointUse.Text;
                    // The money discount shown for the redeemed points comes from the dialog's own
                    // label, not from a calculation here.
                    lbDCPoint.Text = f.lbDiscountMoney.Text;
                    // This must run before the display call, because that call reads lbTotalPrice
                    // as this call leaves it.
                    CalculateSumMoney();

                    // The total is passed twice as two decimal arguments, each parsed from
                    // lbTotalPrice.
                    myClass.ShowCustomerDisplay(0, "Use " + lbPointUse.Text + " Point",
                        "Total = " + lbTotalPrice.Text,
                        0,
                        0,
                        System.Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)),
                        System.Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)),
                        System.Convert.ToDecimal(2));
                    lbLastInputItem.Text = "ใช้ " + lbPointUse.Text + " Point";
                }
            }
            else
            {
                MessageBox.Show("ไม่สามารถใช้ Point ใน Mode Off Line ได้ !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Moves the sale date and time forward one second on each tick, and at each whole minute
        /// reruns the collect-point availability check and the bill totals.
        /// </summary>
        private void tmTimeChange_Tick(object sender, System.EventArgs e)
        {
            // Nothing is changed while the user has the date picker focused, so the tick cannot
            // overwrite a value being typed.
            if (dpDate.Focused == false)
            {
                // The flag is true only while this tick changes dpDate.Value, so ValueChanged code
                // can tell a timer step from a user edit.
                m_btmTimeChangeTik = true;
                dpDate.Value = dpDate.Value.AddSeconds(1);

                // The second reaches 0 once a minute, for example 10:14:59 plus one second gives
                // 10:15:00. That limits the promotion recheck to once per minute.
                if (dpDate.Value.Second== 0)
                {
                    CheckCPointCanUse();
                    CalculateSumMoney();
                }
                m_btmTimeChangeTik = false;
            }
        }

        private void lbTotalPoint_MouseEnter(object sender, System.EventArgs e)
        {
            // The colour change on hover shows that the label can be clicked to open the point
            // breakdown.
            lbTotalPoint.BackColor = Color.Cyan;
        }

        private void lbTotalPoint_MouseLeave(object sender, System.EventArgs e)
        {
            lbTotalPoint.BackColor = Color.Khaki;
        }

        private void lbTotalPoint_Click(object sender, System.EventArgs e)
        {
            ShowCPoint();
        }

        /// <summary>
        /// Recomputes the points the bill earns from collect-point promotions and rebuilds
        /// SellCPoint with one row per promotion that gives points. Each sale line's collectible
        /// quantity is given to at most one promotion, and promotions are tried in their row order
        /// in CPointCanUseDataSet.
        /// </summary>
        private void RefreshCPoint()
        {
            // When m_bDoRefreshPMT is false, the method leaves both m_dPointReceiveFromCPoint and
            // SellCPoint as they are.
            if (m_bDoRefreshPMT == true)
            {
                DataRow[] SellDRows;
                DataRow[] CPointDRows;
                DataRow CpointRow;

                long lCPointID;
                string sCPointName;
                long lCPointType;
                decimal dCPointPrice;
                decimal dCPointPoint;
                long lCPointPriority;
                string sCPointDetail;

                long lCPointDID;
                long lPartCPD;
                long lPNCPD;
                long lProductGroupID;
                long lBrandID;
                decimal dCPDNumber;
                bool bPNProduct;

                long lPNSellD;
                long lProgIDD;
                long lBrandIDD;
                decimal dSellDNumberTrans;
                decimal dCPDNumRemainTemp;
                decimal dCPDNumTotalRemain;
                decimal dCPDNumRemainCheck;

                decimal dInputMoney, dTotalPrice, dSumPrice, dPricePer , dBillPricePer;

                decimal dPriceDisVatBill;
                decimal dPriceDisVatBillTotal ;

                bool bCanCollectPoint;


                // Reset first, because each promotion below adds its points to this total.
                m_dPointReceiveFromCPoint = 0;

                // ราคาสินค้าทั้งหมด รวมส่วนลกบิล
                dPriceDisVatBillTotal = System.Convert.ToDecimal(myClass.CutComma(lbMoney.Text)) +
                                        System.Convert.ToDecimal(myClass.CutComma(lbDCPoint.Text)) +
                                        System.Convert.ToDecimal(myClass.CutComma(lbDCPMT.Text));

                // dInputMoney is the amount left after the bill discounts. Which label it comes
                // from depends on the tax and VAT settings.
                dInputMoney = 0;
                if (cbHaveTax.SelectedIndex == 1 && cbVatType.SelectedIndex == 1)
                {
                    // เงินที่ใช่คิดแต้ม กรณี Vat includeVat ให้ใช้ เงินรวม เพราะตอนคิดราคาแยก Vat ออกมาเลย เมื่อร่วมส่วนลดข้าม Vat กลับด้วย จะไม่ตรงตอนขาย
                    dInputMoney = System.Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text));
                }
                else
                {
                    // เงินที่ใช่คิดแต้ม ให้ใช้ เงินหลังหัก Vat เพราะ maxpoint จะต้องไม่รวม Vat เหมือนตอนเปิดบิลครั้งแรก
                    dInputMoney = System.Convert.ToDecimal(myClass.CutComma(lbSumMoney.Text));
                }

                // This is the amount taken off by the bill-level discounts, the gap between the
                // gross figure and the figure that earns points.
                dPriceDisVatBill = dPriceDisVatBillTotal - dInputMoney;

                dPricePer = 0;
                // A zero total leaves dPricePer at 0, so the ratio below is 1 and no division by
                // zero happens.
                if (dPriceDisVatBillTotal > 0)
                {
                    dPricePer = 100 * dPriceDisVatBill / dPriceDisVatBillTotal;
                }
                // dBillPricePer is the share of the price that is left after the bill discounts.
                // For example, a total of 1000 and input money of 900 give a discount of 100,
                // dPricePer 10 and a ratio of 0.9.
                dBillPricePer = 1 - (dPricePer / 100);

                // Only lines with Type below 2 and SItem 0 take part, in Item order. Because of
                // that order, earlier lines are claimed first when promotions match several lines.
                SellDRows = SellDDataSet.Tables["SellD"].Select("(Type < 2) AND (SItem = 0)", "Item ASC");

                // จำนวนชิ้น Point ที่ใช้ได้
                dCPDNumTotalRemain = 0;
                // dCPDNumRemainCheck is set to zero only here, before the promotion loop. Each
                // type 2 promotion adds to it and subtracts from it.
                dCPDNumRemainCheck = 0;
                // Each line is reset: its collectible quantity is counted in the smallest unit,
                // and it gets a per-smallest-unit price after the bill discount.
                for (int iS = 0; iS < SellDRows.Length; iS++)
                {
                    dSellDNumberTrans = System.Convert.ToDecimal(SellDRows[iS]["Number"]);
                    // dPricePer is reused here for the line's NumSPerLUnit, so from this point it
                    // no longer holds the bill percentage. The percentage is still kept in
                    // dBillPricePer.
                    dPricePer = System.Convert.ToDecimal(SellDRows[iS]["NumSPerLUnit"]);
                    // Quantity in the smallest unit. For example, 2 packs of 12 give 24 units.
                    dSumPrice = dSellDNumberTrans * dPricePer;
                    dSumPrice = System.Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                    bCanCollectPoint = System.Convert.ToBoolean(SellDRows[iS]["CanCollectPoint"]);
                    if (bCanCollectPoint == false)
                    {
                        // Lines that cannot collect points get a quantity of 0. Every promotion
                        // then skips them, because the loops below only count quantities above
                        // zero.
                        dSumPrice = 0;
                    }

                    // CPNumRemain is the quantity not yet claimed by a promotion. CPNumRemainTemp
                    // is a scratch copy that one promotion uses; it is written back only if that
                    // promotion earns points.
                    SellDRows[iS]["CPNumRemain"] = dSumPrice;
                    SellDRows[iS]["CPNumRemainTemp"] = dSumPrice;
                    SellDRows[iS]["CPNumUse"] = 0;

                    // ราคาสินค้าแต่ละบรรทัด
                    dTotalPrice = (System.Convert.ToDecimal(SellDRows[iS]["Price"]) / System.Convert.ToDecimal(SellDRows[iS]["NumSPerLUnit"])) * dBillPricePer;
                    dTotalPrice = System.Convert.ToDecimal(dTotalPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    // For example, a Price of 120 per pack of 12 with a ratio of 0.9 gives 120 /
                    // 12 × 0.9 = 9.00 per unit.
                    SellDRows[iS]["PriceAfterDiscountBill"] = dTotalPrice;

                    // dCPDNumTotalRemain is the total collectible quantity left. The promotion
                    // loop stops as soon as it reaches 0.
                    dCPDNumTotalRemain = dCPDNumTotalRemain + dSumPrice;
                }

                // The table is cleared even when m_bCanCollectPoint is false, so that case ends
                // with no promotion rows and zero promotion points.
                SellCPointDataSet.Tables["SellCPoint"].Rows.Clear();
                if (m_bCanCollectPoint == true)
                {
                    // Promotions are taken in row order, and the loop stops once every collectible
                    // quantity has been claimed. Priority is only copied into the result row.
                    for (int jC = 0; (jC < CPointCanUseDataSet.Tables["CPoint"].Rows.Count) && (dCPDNumTotalRemain > 0); jC++)
                    {
                        lCPointID = System.Convert.ToInt32(CPointCanUseDataSet.Tables["CPoint"].Rows[jC]["ID"]);
                        sCPointName = System.Convert.ToString(CPointCanUseDataSet.Tables["CPoint"].Rows[jC]["CPointName"]).TrimEnd();
                        lCPointType = System.Convert.ToInt32(CPointCanUseDataSet.Tables["CPoint"].Rows[jC]["Type"]);
                        dCPointPrice = System.Convert.ToDecimal(CPointCanUseDataSet.Tables["CPoint"].Rows[jC]["Price"]);
                        dCPointPoint = System.Convert.ToDecimal(CPointCanUseDataSet.Tables["CPoint"].Rows[jC]["Point"]);
                        lCPointPriority = System.Convert.ToInt32(CPointCanUseDataSet.Tables["CPoint"].Rows[jC]["Priority"]);
                        sCPointDetail = System.Convert.ToString(CPointCanUseDataSet.Tables["CPoint"].Rows[jC]["Detail"]).TrimEnd();

                        // Type 1 applies to the whole bill: every line that still has unclaimed
                        // quantity counts toward it.
                        if (lCPointType == 1)
                        {
                            // ใช้ทั้ง บิลแล้วเอาไห้เต็ม
                            // กรณี Point ได้ทั้ง บิล

                            // กำหนดให้ จำนวนคงเหลือ เท่าตอนต้น
                            for (int iS = 0; iS < SellDRows.Length; iS++)
                            {
                                // Start from the committed quantities, so this promotion sees only
                                // what earlier promotions left.
                                SellDRows[iS]["CPNumRemainTemp"] = System.Convert.ToDecimal(SellDRows[iS]["CPNumRemain"]);
                            }

                            //ยอดเงินรวม ทั้งบิล
                            dInputMoney = 0;
                            for (int iS = 0; iS < SellDRows.Length; iS++)
                            {
                                dCPDNumRemainTemp = System.Convert.ToDecimal(SellDRows[iS]["CPNumRemainTemp"]);
                                if (dCPDNumRemainTemp > 0)
                                {
                                    // Adds the bill-discounted unit price times the unclaimed
                                    // quantity, then marks the line as used in the scratch column.
                                    dInputMoney = dInputMoney + (System.Convert.ToDecimal(SellDRows[iS]["PriceAfterDiscountBill"]) * dCPDNumRemainTemp);
                                    dCPDNumRemainTemp = 0;
                                    SellDRows[iS]["CPNumRemainTemp"] = dCPDNumRemainTemp;
                                }
                            }

                            // Point ที่ Trans ได้
                            dCPointPoint = (int)(dInputMoney / dCPointPrice) * dCPointPoint;
                            dCPointPoint = System.Convert.ToDecimal(dCPointPoint.ToString(myClass.GetDecimalPlacesFormatString()));

                            // When the promotion earns nothing, the scratch marks are not
                            // committed. The lines stay free for the next promotion.
                            if (dCPointPoint > 0)
                            {
                                // กำหนดให้ จำนวนคงเหลือ เท่าตอนต้น
                                for (int iS = 0; iS < SellDRows.Length; iS++)
                                {
                                    // Commits the scratch quantities, which are all zero at this
                                    // point, so no later promotion can use these lines.
                                    SellDRows[iS]["CPNumRemain"] = System.Convert.ToDecimal(SellDRows[iS]["CPNumRemainTemp"]);
                                }

                                //ยอดเงินรวม ทั้งบิล
                                dCPDNumTotalRemain = 0;

                                // After a type 1 promotion gives points, dCPDNumTotalRemain was
                                // set to 0 just above, so the outer loop ends.
                                m_dPointReceiveFromCPoint = m_dPointReceiveFromCPoint + dCPointPoint;

                                CpointRow = SellCPointDataSet.Tables["SellCPoint"].NewRow();
                                CpointRow["CPointID"] = lCPointID;
                                CpointRow["Priority"] = lCPointPriority;
                                CpointRow["CPointName"] = sCPointName;
                                // Each promotion gets one result row with a count of 1. InputPrice
                                // holds the money the points were worked out from.
                                CpointRow["CPointCount"] = 1;
                                CpointRow["InputPrice"] = dInputMoney;
                                CpointRow["PointReceive"] = dCPointPoint;
                                CpointRow["Detail"] = sCPointDetail;
                                SellCPointDataSet.Tables["SellCPoint"].Rows.Add(CpointRow);

                            }
                        }
                        else if (lCPointType == 2)
                        {
                            //กรณี Point ได้ ตามรายการ 

                            CPointDRows = CPointDDataSet.Tables["CPointD"].Select("ID = " + lCPointID.ToString());

                            // As with type 1, start from the committed quantities and add them
                            // into the check total that stops the detail loop early.
                            for (int iS = 0; iS < SellDRows.Length; iS++)
                            {
                                SellDRows[iS]["CPNumRemainTemp"] = System.Convert.ToDecimal(SellDRows[iS]["CPNumRemain"]);
                                dCPDNumRemainCheck = dCPDNumRemainCheck + System.Convert.ToDecimal(SellDRows[iS]["CPNumRemain"]);
                            }

                            dInputMoney = 0;
                            // Each detail row names a product (PN), or a product group and/or
                            // brand. The loop stops once the check total shows nothing left to
                            // claim.
                            for (int iD = 0; iD < CPointDRows.Length && dCPDNumRemainCheck > 0; iD++)
                            {
                                lPartCPD = System.Convert.ToInt32(CPointDRows[iD]["Part"]);
                                lPNCPD = System.Convert.ToInt32(CPointDRows[iD]["PN"]);
                                lProductGroupID = System.Convert.ToInt32(CPointDRows[iD]["ProductGroupID"]);
                                lBrandID = System.Convert.ToInt32(CPointDRows[iD]["BrandID"]);
                                dCPDNumber = System.Convert.ToDecimal(CPointDRows[iD]["Number"]);

                                for (int iS = 0; iS < SellDRows.Length; iS++)
                                {
                                    bPNProduct = false;
                                    // A nonzero PN on the detail row means it matches by product
                                    // number only, and the group and brand fields are ignored.
                                    if (lPNCPD != 0)
                                    {
                                        lPNSellD = System.Convert.ToInt32(SellDRows[iS]["PN"]);
                                        if (lPNCPD == lPNSellD)
                                        {
                                            bPNProduct = true;
                                        }
                                    }
                                    else
                                    {
                                        lProgIDD = System.Convert.ToInt32(SellDRows[iS]["ProductGroupID"]);
                                        lBrandIDD = System.Convert.ToInt32(SellDRows[iS]["BrandID"]);
                                        // With no product group, the line's brand must equal the
                                        // detail's brand. A detail BrandID of 0 then matches only
                                        // lines whose BrandID is also 0.
                                        if (lProductGroupID == 0)
                                        {
                                            if (lBrandID == lBrandIDD)
                                            {
                                                bPNProduct = true;
                                            }
                                        }
                                        else
                                        {
                                            // With a product group, the group must match. A detail
                                            // BrandID of 0 accepts any brand in that group, and
                                            // any other value also requires the brand to match.
                                            if (lProductGroupID == lProgIDD)
                                            {
                                                if (lBrandID != 0)
                                                {
                                                    if (lBrandID == lBrandIDD)
                                                    {
                                                        bPNProduct = true;
                                                    }
                                                }
                                                else
                                                {
                                                    bPNProduct = true;
                                                }
                                            }
                                        }
                                    }

                                    if (bPNProduct == true)
                                    {
                                        dCPDNumRemainTemp = System.Convert.ToDecimal(SellDRows[iS]["CPNumRemainTemp"]);

                                        // A line matched by several detail rows is counted only
                                        // once for this promotion, because its scratch quantity
                                        // drops to zero the first time.
                                        if (dCPDNumRemainTemp > 0)
                                        {
                                            dInputMoney = dInputMoney + (System.Convert.ToDecimal(SellDRows[iS]["PriceAfterDiscountBill"]) * dCPDNumRemainTemp);
                                            dCPDNumRemainCheck = dCPDNumRemainCheck - dCPDNumRemainTemp;

                                            dCPDNumRemainTemp = 0;
                                            SellDRows[iS]["CPNumRemainTemp"] = dCPDNumRemainTemp;
                                        }
                                    }
                                }
                            }


                            // Point ที่ Trans ได้
                            dCPointPoint = (int)(dInputMoney / dCPointPrice) * dCPointPoint;
                            dCPointPoint = System.Convert.ToDecimal(dCPointPoint.ToString(myClass.GetDecimalPlacesFormatString()));

                            // Only a promotion that earns points keeps its claimed lines.
                            // Otherwise the scratch marks are dropped and the next promotion
                            // starts again from CPNumRemain.
                            if (dCPointPoint > 0)
                            {
                                // กำหนดให้ จำนวนคงเหลือ เท่าตอนต้น
                                for (int iS = 0; iS < SellDRows.Length; iS++)
                                {
                                    // Subtracts what was used from the total remaining.
                                    dCPDNumTotalRemain = dCPDNumTotalRemain - (System.Convert.ToDecimal(SellDRows[iS]["CPNumRemain"]) - System.Convert.ToDecimal(SellDRows[iS]["CPNumRemainTemp"]));
                                    // Unclaimed lines keep their quantity, so a later promotion
                                    // can still use them.
                                    SellDRows[iS]["CPNumRemain"] = System.Convert.ToDecimal(SellDRows[iS]["CPNumRemainTemp"]);
                                }

                                m_dPointReceiveFromCPoint = m_dPointReceiveFromCPoint + dCPointPoint;

                                CpointRow = SellCPointDataSet.Tables["SellCPoint"].NewRow();
                                CpointRow["CPointID"] = lCPointID;
                                CpointRow["Priority"] = lCPointPriority;
                                CpointRow["CPointName"] = sCPointName;
                                CpointRow["CPointCount"] = 1;
                                CpointRow["InputPrice"] = dInputMoney;
                                CpointRow["PointReceive"] = dCPointPoint;
                                CpointRow["Detail"] = sCPointDetail;
                                SellCPointDataSet.Tables["SellCPoint"].Rows.Add(CpointRow);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the collect-point breakdown dialog. It passes both data sets as they stand, along
        /// with the product, promotion and total point figures formatted with separators.
        /// </summary>
        private void ShowCPoint()
        {
            fSellShowCPoint f = new fSellShowCPoint();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.CPointCanUseDataSet = CPointCanUseDataSet;
            f.SellCPointDataSet = SellCPointDataSet;
            // m_dPointReceiveFromProduct and m_dPointReceive are set outside this method. Only the
            // promotion figure comes from RefreshCPoint.
            f.lbProductPoint.Text = m_dPointReceiveFromProduct.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            f.lbCPoint.Text = m_dPointReceiveFromCPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            f.lbTotalPoint.Text = m_dPointReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            // The heading shows the form's dpDate, which is the time the promotions were checked
            // against, not the computer clock.
            f.label9.Text = "Enable Collect &Point (วิธีการสะสมแต้มที่ สาขานี้ สามารถใช้ได้ในขณะนี้ [" + dpDate.Value.ToLongDateString() + " " + dpDate.Value.ToLongTimeString() + "])";
            f.ShowDialog();
        }

        /// <summary>
        /// Reprices the Type 0 product lines for one product and unit by quantity tier. If that
        /// product belongs to a volume group, the quantity is counted across every product in the
        /// group. ExceptPriceAtItem marks one line that keeps its PriceBD as its base price, while
        /// its discounts and totals are still recalculated.
        /// </summary>
        public void CalculateVolumePrice(long PNIn, string LUnitIn, long ExceptPriceAtItem)
        {
            DataRow[] SellDRows;
            DataRow[] ProductRows;

            decimal Price1;
            decimal Price2;
            decimal Price3;
            decimal Price4;
            decimal Price5;
            decimal NumPrice2;
            decimal NumPrice3;
            decimal NumPrice4;
            decimal NumPrice5;
            decimal CustomerPrice;
            decimal Number;
            decimal TotalNumber;

            decimal dPriceFirst;
            long lItemTrans;
            decimal dVolumePrice;
            decimal dPriceAfterDiscount;
            decimal dPriceTmp;
            decimal dSumPrice;
            decimal dDiscountP;
            decimal dDiscountCash;
            long lVolumeIDFind;

            lVolumeIDFind = 0;
            // FixValue IS NULL keeps rows with a fixed value out of repricing. Single quotes in
            // the unit are doubled so they stay literal in the filter.
            ProductRows = ProductDataSet.Tables["Product"].Select("Type = 0 AND FixValue IS NULL AND PN = " + PNIn.ToString() +
                    " AND LUnit = '" + (LUnitIn ?? "").Replace("'", "''") + "'");
            lVolumeIDFind = 0;
            if (ProductRows.Length != 0)
            {
                // The VolumeID of the first matching row decides the branch. A null or 0 VolumeID
                // means the product is priced only on its own quantity.
                if (ProductRows[0].IsNull("VolumeID") == false)
                {
                    lVolumeIDFind = System.Convert.ToInt32(ProductRows[0]["VolumeID"]);
                }
            }

            if (lVolumeIDFind == 0)
            {
                if (ProductRows.Length != 0)
                {
                    // The tier prices and break quantities come from the last matching row and are
                    // used for every row of this product.
                    NumPrice2 = System.Convert.ToDecimal(ProductRows[ProductRows.Length - 1]["NumPrice2"]);
                    NumPrice3 = System.Convert.ToDecimal(ProductRows[ProductRows.Length - 1]["NumPrice3"]);
                    NumPrice4 = System.Convert.ToDecimal(ProductRows[ProductRows.Length - 1]["NumPrice4"]);
                    NumPrice5 = System.Convert.ToDecimal(ProductRows[ProductRows.Length - 1]["NumPrice5"]);
                    Price1 = System.Convert.ToDecimal(ProductRows[ProductRows.Length - 1]["Price1"]);
                    Price2 = System.Convert.ToDecimal(ProductRows[ProductRows.Length - 1]["Price2"]);
                    Price3 = System.Convert.ToDecimal(ProductRows[ProductRows.Length - 1]["Price3"]);
                    Price4 = System.Convert.ToDecimal(ProductRows[ProductRows.Length - 1]["Price4"]);
                    Price5 = System.Convert.ToDecimal(ProductRows[ProductRows.Length - 1]["Price5"]);
                    CustomerPrice = System.Convert.ToDecimal(ProductRows[ProductRows.Length - 1]["CustomerPrice"]);
                    // A CustomerPrice of -1 is required for volume pricing. Any other value leaves
                    // every row unchanged.
                    if (CustomerPrice == -1)
                    {
                        TotalNumber = 0;
                        for (int i = 0; i < ProductRows.Length; i++)
                        {
                            // The tier is chosen from the total quantity across all matching
                            // lines, not from each line's own quantity. For example, lines of 3
                            // and 4 are priced as 7.
                            TotalNumber = TotalNumber + System.Convert.ToDecimal(ProductRows[i]["Number"]);
                        }
                        // When myClass.GetVolumePrice returns false, no row is touched.
                        if (myClass.GetVolumePrice(TotalNumber, Price1, Price2, Price3, Price4, Price5, NumPrice2,
                            NumPrice3, NumPrice4, NumPrice5, out dVolumePrice) == true)
                        {
                            for (int i = 0; i < ProductRows.Length; i++)
                            {
                                lItemTrans = System.Convert.ToInt32(ProductRows[i]["Item"]);

                                Number = System.Convert.ToDecimal(ProductRows[i]["Number"]);
                                dDiscountP = System.Convert.ToDecimal(ProductRows[i]["DiscountP"]);
                                dDiscountCash = System.Convert.ToDecimal(ProductRows[i]["DiscountCash"]);

                                if (lItemTrans != ExceptPriceAtItem)
                                {
                                    // The line takes the lower of the tier price and the price for
                                    // the selected price type, so the tier can never raise the
                                    // price.
                                    dPriceAfterDiscount = dVolumePrice;
                                    switch (cbPriceType.SelectedIndex)
                                    {
                                        case 0:
                                            dPriceTmp = Price1;
                                            break;
                                        case 1:
                                            dPriceTmp = Price2;
                                            break;
                                        case 2:
                                            dPriceTmp = Price3;
                                            break;
                                        case 3:
                                            dPriceTmp = Price4;
                                            break;
                                        case 4:
                                            dPriceTmp = Price5;
                                            break;
                                        // Any index outside 0 to 4, including -1 when nothing is
                                        // selected, falls back to Price1.
                                        default:
                                            dPriceTmp = Price1;
                                            break;
                                    }
                                    if (dPriceTmp < dPriceAfterDiscount)
                                    {
                                        dPriceAfterDiscount = dPriceTmp;
                                    }
                                }
                                else
                                {
                                    // The excluded line keeps the base price it already has.
                                    dPriceAfterDiscount = System.Convert.ToDecimal(ProductRows[i]["PriceBD"]);
                                }
                                dPriceFirst = dPriceAfterDiscount;

                                // The percentage discount is applied first, then the cash
                                // discount. For example, 100 with 10% and 5 cash gives 100 × 0.9 −
                                // 5 = 85.
                                dPriceAfterDiscount = dPriceAfterDiscount * ((100 - dDiscountP) / 100);
                                dPriceAfterDiscount = dPriceAfterDiscount - dDiscountCash;
                                // When iCalculateAccurateSumPriceLine is 0 the unit price is
                                // rounded now, before the zero check and the multiplication below.
                                // Otherwise it is rounded only after SumPrice has been computed.
                                if (iCalculateAccurateSumPriceLine == 0)
                                {
                                    dPriceAfterDiscount = System.Convert.ToDecimal(dPriceAfterDiscount.ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                                // When the cash discount is larger than a positive base price, the
                                // shortfall comes off DiscountCash and the price is set to 0. For
                                // example, base 50 with cash 60 gives −10, so DiscountCash becomes
                                // 50 and Price becomes 0.
                                if (dPriceAfterDiscount < 0)
                                {
                                    if (dPriceFirst > 0)
                                    {
                                        // ต้องบวกเพิ่ม ส่วนลดบาท แต่ปรับ จริง เพื่อรักษา มูลค่าเดิม
                                        dDiscountCash = dDiscountCash + System.Convert.ToDecimal(dPriceAfterDiscount.ToString(myClass.GetDecimalPlacesFormatString()));
                                        dPriceAfterDiscount = 0;
                                    }
                                }

                                // SumPrice is worked out from the unit price before its final
                                // rounding, then rounded itself.
                                dSumPrice = dPriceAfterDiscount * Number;
                                dSumPrice = System.Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                dPriceAfterDiscount = System.Convert.ToDecimal(dPriceAfterDiscount.ToString(myClass.GetDecimalPlacesFormatString()));

                                ProductRows[i]["PriceBD"] = dPriceFirst;
                                ProductRows[i]["DiscountCash"] = dDiscountCash;
                                ProductRows[i]["Price"] = dPriceAfterDiscount;
                                ProductRows[i]["SumPrice"] = dSumPrice;

                                // The matching SellD line, found by Item, gets the same four
                                // values so the two tables agree. If there is no SellD line, only
                                // the Product row changes.
                                SellDRows = SellDDataSet.Tables["SellD"].Select("Type = 0 AND Item = " + lItemTrans.ToString());
                                if (SellDRows.Length != 0)
                                {
                                    SellDRows[0]["PriceBD"] = dPriceFirst;
                                    SellDRows[0]["DiscountCash"] = dDiscountCash;
                                    SellDRows[0]["Price"] = dPriceAfterDiscount;
                                    SellDRows[0]["SumPrice"] = dSumPrice;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // All Type 0 rows in the volume group are taken together, whatever their product
                // or unit, so their quantities are pooled to choose the tier.
                ProductRows = ProductDataSet.Tables["Product"].Select("Type = 0 AND FixValue IS NULL AND VolumeID = " + lVolumeIDFind.ToString());
                if (ProductRows.Length != 0)
                {
                    TotalNumber = 0;
                    for (int i = 0; i < ProductRows.Length; i++)
                    {
                        // Number values are added as they are, without unit conversion. For
                        // example, 5 of one product and 6 of another in the group count as 11.
                        TotalNumber = TotalNumber + System.Convert.ToDecimal(ProductRows[i]["Number"]);
                    }

                    // In this branch each row uses its own tier prices, break quantities and
                    // CustomerPrice, and a row with CustomerPrice other than -1 is skipped.
                    for (int i = 0; i < ProductRows.Length; i++)
                    {
                        NumPrice2 = System.Convert.ToDecimal(ProductRows[i]["NumPrice2"]);
                        NumPrice3 = System.Convert.ToDecimal(ProductRows[i]["NumPrice3"]);
                        NumPrice4 = System.Convert.ToDecimal(ProductRows[i]["NumPrice4"]);
                        NumPrice5 = System.Convert.ToDecimal(ProductRows[i]["NumPrice5"]);
                        Price1 = System.Convert.ToDecimal(ProductRows[i]["Price1"]);
                        Price2 = System.Convert.ToDecimal(ProductRows[i]["Price2"]);
                        Price3 = System.Convert.ToDecimal(ProductRows[i]["Price3"]);
                        Price4 = System.Convert.ToDecimal(ProductRows[i]["Price4"]);
                        Price5 = System.Convert.ToDecimal(ProductRows[i]["Price5"]);
                        CustomerPrice = System.Convert.ToDecimal(ProductRows[i]["CustomerPrice"]);
                        if (CustomerPrice == -1)
                        {
                            if (myClass.GetVolumePrice(TotalNumber, Price1, Price2, Price3, Price4, Price5, NumPrice2,
                                NumPrice3, NumPrice4, NumPrice5, out dVolumePrice) == true)
                            {
                                lItemTrans = System.Convert.ToInt32(ProductRows[i]["Item"]);

                                Number = System.Convert.ToDecimal(ProductRows[i]["Number"]);
                                dDiscountP = System.Convert.ToDecimal(ProductRows[i]["DiscountP"]);
                                dDiscountCash = System.Convert.ToDecimal(ProductRows[i]["DiscountCash"]);

                                // The rest of each row's calculation is the same as in the
                                // single-product branch above.
                                if (lItemTrans != ExceptPriceAtItem)
                                {
                                    dPriceAfterDiscount = dVolumePrice;
                                    switch (cbPriceType.SelectedIndex)
                                    {
                                        case 0:
                                            dPriceTmp = Price1;
                                            break;
                                        case 1:
                                            dPriceTmp = Price2;
                                            break;
                                        case 2:
                                            dPriceTmp = Price3;
                                            break;
                                        case 3:
                                            dPriceTmp = Price4;
                                            break;
                                        case 4:
                                            dPriceTmp = Price5;
                                            break;
                                        default:
                                            dPriceTmp = Price1;
                                            break;
                                    }
                                    if (dPriceTmp < dPriceAfterDiscount)
                                    {
                                        dPriceAfterDiscount = dPriceTmp;
                                    }
                                }
                                else
                                {
                                    dPriceAfterDiscount = System.Convert.ToDecimal(ProductRows[i]["PriceBD"]);
                                }
                                dPriceFirst = dPriceAfterDiscount;

                                dPriceAfterDiscount = dPriceAfterDiscount * ((100 - dDiscountP) / 100);
                                dPriceAfterDiscount = dPriceAfterDiscount - dDiscountCash;
                                if (iCalculateAccurateSumPriceLine == 0)
                                {
                                    dPriceAfterDiscount = System.Convert.ToDecimal(dPriceAfterDiscount.ToString(myClass.GetDecimalPlacesFormatString()));
                                }
                                if (dPriceAfterDiscount < 0)
                                {
                                    if (dPriceFirst > 0)
                                    {
                                        // ต้องบวกเพิ่ม ส่วนลดบาท แต่ปรับ จริง เพื่อรักษา มูลค่าเดิม
                                        dDiscountCash = dDiscountCash + System.Convert.ToDecimal(dPriceAfterDiscount.ToString(myClass.GetDecimalPlacesFormatString()));
                                        dPriceAfterDiscount = 0;
                                    }
                                }

                                dSumPrice = dPriceAfterDiscount * Number;
                                dSumPrice = System.Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                dPriceAfterDiscount = System.Convert.ToDecimal(dPriceAfterDiscount.ToString(myClass.GetDecimalPlacesFormatString()));

                                ProductRows[i]["PriceBD"] = dPriceFirst;
                                ProductRows[i]["DiscountCash"] = dDiscountCash;
                                ProductRows[i]["Price"] = dPriceAfterDiscount;
                                ProductRows[i]["SumPrice"] = dSumPrice;

                                SellDRows = SellDDataSet.Tables["SellD"].Select("Type = 0 AND Item = " + lItemTrans.ToString());
                                if (SellDRows.Length != 0)
                                {
                                    SellDRows[0]["PriceBD"] = dPriceFirst;
                                    SellDRows[0]["DiscountCash"] = dDiscountCash;
                                    SellDRows[0]["Price"] = dPriceAfterDiscount;
                                    SellDRows[0]["SumPrice"] = dSumPrice;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reprices every Type 0 row in the given volume group from the group's pooled quantity,
        /// with no excluded line. The per-row steps match the volume branch of
        /// CalculateVolumePrice.
        /// </summary>
        public void CalculateVolumePriceByVolumeID(long VolumeID)
        {
            decimal Price1;
            decimal Price2;
            decimal Price3;
            decimal Price4;
            decimal Price5;
            decimal NumPrice2;
            decimal NumPrice3;
            decimal NumPrice4;
            decimal NumPrice5;
            decimal CustomerPrice;
            decimal Number;
            decimal TotalNumber;

            DataRow[] ProductRows;
            long lItemTrans;
            decimal dVolumePrice;
            decimal dPriceFirst;
            decimal dPriceAfterDiscount;
            decimal dPriceTmp;
            decimal dSumPrice;
            decimal dDiscountP;
            decimal dDiscountCash;

            DataRow[] SellDRows;

            // An empty group, or a VolumeID of 0 that matches no rows, leaves everything
            // unchanged.
            ProductRows = ProductDataSet.Tables["Product"].Select("Type = 0 AND FixValue IS NULL AND VolumeID = " + VolumeID.ToString());
            if (ProductRows.Length != 0)
            {
                TotalNumber = 0;
                for (int i = 0; i < ProductRows.Length; i++)
                {
                    TotalNumber = TotalNumber + System.Convert.ToDecimal(ProductRows[i]["Number"]);
                }

                for (int i = 0; i < ProductRows.Length; i++)
                {
                    NumPrice2 = System.Convert.ToDecimal(ProductRows[i]["NumPrice2"]);
                    NumPrice3 = System.Convert.ToDecimal(ProductRows[i]["NumPrice3"]);
                    NumPrice4 = System.Convert.ToDecimal(ProductRows[i]["NumPrice4"]);
                    NumPrice5 = System.Convert.ToDecimal(ProductRows[i]["NumPrice5"]);
                    Price1 = System.Convert.ToDecimal(ProductRows[i]["Price1"]);
                    Price2 = System.Convert.ToDecimal(ProductRows[i]["Price2"]);
                    Price3 = System.Convert.ToDecimal(ProductRows[i]["Price3"]);
                    Price4 = System.Convert.ToDecimal(ProductRows[i]["Price4"]);
                    Price5 = System.Convert.ToDecimal(ProductRows[i]["Price5"]);
                    CustomerPrice = System.Convert.ToDecimal(ProductRows[i]["CustomerPrice"]);
                    // Only rows whose CustomerPrice is -1 are repriced. Others keep their current
                    // values.
                    if (CustomerPrice == -1)
                    {
                        if (myClass.GetVolumePrice(TotalNumber, Price1, Price2, Price3, Price4, Price5, NumPrice2,
                            NumPrice3, NumPrice4, NumPrice5, out dVolumePrice) == true)
                        {
                            lItemTrans = System.Convert.ToInt32(ProductRows[i]["Item"]);

                            Number = System.Convert.ToDecimal(ProductRows[i]["Number"]);
                            dDiscountP = System.Convert.ToDecimal(ProductRows[i]["DiscountP"]);
                            dDiscountCash = System.Convert.ToDecimal(ProductRows[i]["DiscountCash"]);

                            // Lower of the tier price and the selected price type's price, with
                            // Price1 as the fallback for an unknown index.
                            dPriceAfterDiscount = dVolumePrice;
                            switch (cbPriceType.SelectedIndex)
                            {
                                case 0:
                                    dPriceTmp = Price1;
                                    break;
                                case 1:
                                    dPriceTmp = Price2;
                                    break;
                                case 2:
                                    dPriceTmp = Price3;
                                    break;
                                case 3:
                                    dPriceTmp = Price4;
                                    break;
                                case 4:
                                    dPriceTmp = Price5;
                                    break;
                                default:
                                    dPriceTmp = Price1;
                                    break;
                            }
                            if (dPriceTmp < dPriceAfterDiscount)
                            {
                                dPriceAfterDiscount = dPriceTmp;
                            }

                            // เช้คจาก Price ด้วย CustomerPrice
                            if (CustomerPrice != -1)
                            {
                                if (CustomerPrice < dPriceAfterDiscount)
                                {
                                    dPriceAfterDiscount = CustomerPrice;
                                }
                            }
                            dPriceFirst = dPriceAfterDiscount;

                            // Percentage then cash discount, optional early rounding, and the same
                            // negative-price adjustment to DiscountCash as in
                            // CalculateVolumePrice.
                            dPriceAfterDiscount = dPriceAfterDiscount * ((100 - dDiscountP) / 100);
                            dPriceAfterDiscount = dPriceAfterDiscount - dDiscountCash;
                            if (iCalculateAccurateSumPriceLine == 0)
                            {
                                dPriceAfterDiscount = System.Convert.ToDecimal(dPriceAfterDiscount.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            if (dPriceAfterDiscount < 0)
                            {
                                if (dPriceFirst > 0)
                                {
                                    // ต้องบวกเพิ่ม ส่วนลดบาท แต่ปรับ จริง เพื่อรักษา มูลค่าเดิม
                                    dDiscountCash = dDiscountCash + System.Convert.ToDecimal(dPriceAfterDiscount.ToString(myClass.GetDecimalPlacesFormatString()));
                                    dPriceAfterDiscount = 0;
                                }
                            }

                            dSumPrice = dPriceAfterDiscount * Number;
                            dSumPrice = System.Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                            dPriceAfterDiscount = System.Convert.ToDecimal(dPriceAfterDiscount.ToString(myClass.GetDecimalPlacesFormatString()));

                            ProductRows[i]["PriceBD"] = dPriceFirst;
                            ProductRows[i]["DiscountCash"] = dDiscountCash;
                            ProductRows[i]["Price"] = dPriceAfterDiscount;
                            ProductRows[i]["SumPrice"] = dSumPrice;

                            // The matching SellD line by Item gets the same values as the Product
                            // row.
                            SellDRows = SellDDataSet.Tables["SellD"].Select("Type = 0 AND Item = " + lItemTrans.ToString());
                            if (SellDRows.Length != 0)
                            {
                                SellDRows[0]["PriceBD"] = dPriceFirst;
                                SellDRows[0]["DiscountCash"] = dDiscountCash;
                                SellDRows[0]["Price"] = dPriceAfterDiscount;
                                SellDRows[0]["SumPrice"] = dSumPrice;
                            }
                        }
                    }
                }
            }
        }

        private void btHotProduct_Click(object sender, System.EventArgs e)
        {
            // The work sits in btHotProductClick so it can also be reached without a click.
            btHotProductClick();
        }

        private void tbIncoterms_Enter(object sender, System.EventArgs e)
        {
            // Selecting all on entry lets typing replace the old value.
            tbIncoterms.SelectAll();
        }

        private void tbIncoterms_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Characters that myClass.CheckString rejects are suppressed before they reach the
            // box.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            // The Enter key moves to the next shipping field. The order runs Term of payment,
            // Incoterms, Mode of shipment, Port of loading, Port of discharge, Country of origin,
            // then back to the detail tab.
            if (e.KeyChar == (char)13)
            {
                tbModeOfShipment.Focus();
            }
        }

        private void tbModeOfShipment_Enter(object sender, System.EventArgs e)
        {
            // Same select-all on entry as the other shipping fields.
            tbModeOfShipment.SelectAll();
        }

        private void tbModeOfShipment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same character filter as tbIncoterms, followed by Enter moving on to Port of
            // loading.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)13)
            {
                tbPortOfLoading.Focus();
            }
        }

        private void tbPortOfLoading_Enter(object sender, System.EventArgs e)
        {
            // Same select-all on entry as the other shipping fields.
            tbPortOfLoading.SelectAll();
        }

        private void tbPortOfLoading_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same character filter, followed by Enter moving on to Port of discharge.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)13)
            {
                tbPortOfDischarge.Focus();
            }
        }

        private void tbPortOfDischarge_Enter(object sender, System.EventArgs e)
        {
            // Same select-all on entry as the other shipping fields.
            tbPortOfDischarge.SelectAll();
        }

        private void tbPortOfDischarge_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same character filter, followed by Enter moving on to Country of origin.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)13)
            {
                tbCountryOfOrigin.Focus();
            }
        }

        private void tbCountryOfOrigin_Enter(object sender, System.EventArgs e)
        {
            // Same select-all on entry as the other shipping fields.
            tbCountryOfOrigin.SelectAll();
        }

        private void tbCountryOfOrigin_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same character filter as the other shipping fields.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            // The last field of the chain: Enter returns to the detail tab.
            if (e.KeyChar == (char)13)
            {
                // The tab is switched first because a control on a hidden tab page cannot take
                // focus.
                tabControl1.SelectedTab = tpDetail1;
                // When the bill number box is disabled, focus goes to the company list instead.
                if (tbBillNumber.Enabled)
                {
                    tbBillNumber.Focus();
                    tbBillNumber.SelectAll();
                }
                else
                {
                    cbCompany.Focus();
                }
            }
        }

        private void tbTermOfPayment_Enter(object sender, System.EventArgs e)
        {
            // Same select-all on entry as the other shipping fields.
            tbTermOfPayment.SelectAll();
        }

        private void tbTermOfPayment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The first field of the chain. It applies the same filter, and Enter moves on to
            // Incoterms.
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)13)
            {
                tbIncoterms.Focus();
            }
        }

    }
}
