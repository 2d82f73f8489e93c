/*
 * Checks and assembles a sales order before the fSalesOrder form closes, and handles typing in the
 * discount, charge and VAT boxes. btOKClick runs a chain of checks and then calls
 * MakePreSalesOrderTemp. That method splits each bundle's price over its parts, merges SalesOrderD
 * lines by PN into SalesOrderTemp in small units, then scales every price by the order-wide
 * discount and, where needed, divides out VAT. btOKClick then compares line sums, picks the
 * selling officer and closes with OK. The percent and cash boxes filter keys through myClass,
 * reformat their text on leave, and call CalculateSumMoney on every text change.
 */
namespace ZenviTra
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;

    public partial class fSalesOrder : Form
    {
        /// <summary>
        /// Rebuilds SalesOrderTemp from dtGProduct and SalesOrderD and returns whether it
        /// succeeded. It fails when a line has no VatStatus, or when one PN appears with two
        /// different VatStatus values; ErrorMessage then holds the reason and the table is left
        /// empty. It writes SellPrice and Price back into the SalesOrderD part rows before any
        /// check runs, so SalesOrderD is changed even when it returns false.
        /// </summary>
        private bool MakePreSalesOrderTemp(out string ErrorMessage)
        {
            int iRow;
            bool bOK = true;
            decimal dNumber;
            decimal dPrice;
            DataRow[] SalesOrderDRows = null;
            DataRow[] FoundRows = null;
            long lPN = 0L;
            decimal dSellPrice = new decimal();
            decimal dNumSPerLUnit = new decimal();
            decimal dDiscountRow = new decimal();
            decimal dUnitPrice = new decimal();
            decimal dDiscountPerUnit = new decimal();
            decimal dTempNumber = new decimal();
            string strName = "";
            int iItem = 0;
            int iSItem = 0;
            decimal dBundleCount = new decimal();
            long lType = 0L;
            decimal dMoney = new decimal();
            decimal dMoneyAfterDiscount = new decimal();
            decimal dDiscount = new decimal();
            decimal dWeightTotal = new decimal();
            // This connection is used only for the Stock buy-price lookups in the bundle loop; it
            // is opened below and closed just before returning.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            SqlDataReader reader = null;
            decimal dNumberS = new decimal();
            decimal dDiscountPercent = new decimal();
            decimal dPartPrice = new decimal();
            bool bVatStatus = true;
            decimal dNetPrice = new decimal();
            decimal dVatRate = new decimal();
            ErrorMessage = "";
            // The VAT percent has its commas stripped by CutComma; it is used only in the final
            // pricing pass.
            dVatRate = Convert.ToDecimal(this.myClass.CutComma(this.tbPercentVat.Text));
            connection.Open();
            // The table is cleared first so each call starts empty. The merge by PN below depends
            // on the table holding only rows added in this call.
            this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows.Clear();
            for (iRow = 0; iRow < this.dtGProduct.RowCount; iRow++)
            {
                // Grid rows of Type 1 are bundles: their grid Price is shared out over the
                // SalesOrderD rows with the same Item and a nonzero SItem.
                if (Convert.ToInt32(this.dtGProduct.GetRow(iRow).Cells["Type"].Value) == 1)
                {
                    dPrice = Convert.ToDecimal(this.dtGProduct.GetRow(iRow).Cells["Price"].Value);
                    DataRow[] PartRows = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + Convert.ToInt32(this.dtGProduct.GetRow(iRow).Cells["Item"].Value).ToString() + " AND SItem <> 0");
                    // Each part's weight is Number × SellPrice, and the bundle price is split in
                    // proportion to these weights.
                    dWeightTotal = new decimal();
                    for (int i = 0; i < PartRows.Length; i++)
                    {
                        dSellPrice = Convert.ToDecimal(PartRows[i]["SellPrice"]);
                        // A part with no sell price takes the branch's Stock.BuyPrice as its
                        // weight. If there is no stock row, or the buy price is zero, it uses 1 so
                        // the part still counts. The value is stored back into SellPrice.
                        if (dSellPrice == decimal.Zero)
                        {
                            lPN = Convert.ToInt32(PartRows[i]["PN"]);
                            dPartPrice = decimal.Zero;
                            command.CommandText = "SELECT Top 1 Stock.BuyPrice FROM Stock WHERE Stock.BranchNumber = @BranchNumber AND Stock.PN = @PN";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@BranchNumber", this.myClass.BranchNumber);
                            command.Parameters.AddWithValue("@PN", lPN);
                            reader = command.ExecuteReader();
                            if (reader.Read())
                            {
                                dPartPrice = reader.GetDecimal(0);
                            }
                            reader.Close();
                            if (dPartPrice == decimal.Zero)
                            {
                                dPartPrice = decimal.One;
                            }
                            dSellPrice = dPartPrice;
                            PartRows[i]["SellPrice"] = dSellPrice;
                        }
                        dWeightTotal += Convert.ToDecimal(PartRows[i]["Number"]) * dSellPrice;
                    }
                    // When the weights sum to zero, every part's SellPrice is set to 1, so each
                    // part's weight becomes its plain quantity.
                    if (dWeightTotal == decimal.Zero)
                    {
                        for (int j = 0; j < PartRows.Length; j++)
                        {
                            PartRows[j]["SellPrice"] = 1;
                            dWeightTotal += Convert.ToDecimal(PartRows[j]["Number"]);
                        }
                    }
                    for (int k = 0; k < PartRows.Length; k++)
                    {
                        dNumber = Convert.ToDecimal(PartRows[k]["Number"]);
                        dSellPrice = Convert.ToDecimal(PartRows[k]["SellPrice"]);
                        // This is the part's share of one bundle's price, spread over its units.
                        // Example: bundle price 100, part A Number 2 SellPrice 30 (weight 60),
                        // part B Number 1 SellPrice 40 (weight 40), total 100; A gets 100×2×30/100
                        // = 60, so 30 each, and B gets 40. The result is 2×30 + 40 = 100.
                        dPartPrice = ((dPrice * dNumber) * dSellPrice) / dWeightTotal;
                        dPartPrice /= dNumber;
                        PartRows[k]["Price"] = dPartPrice;
                    }
                }
            }
            // Only rows with a positive PN become SalesOrderTemp lines; all other rows are skipped
            // here.
            SalesOrderDRows = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("PN > 0");
            for (int n = 0; n < SalesOrderDRows.Length; n++)
            {
                // After the first error every remaining row is skipped, so ErrorMessage keeps the
                // first problem found.
                if (bOK)
                {
                    lPN = Convert.ToInt32(SalesOrderDRows[n]["PN"]);
                    dNumber = Convert.ToDecimal(SalesOrderDRows[n]["Number"]);
                    dNumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[n]["NumSPerLUnit"]);
                    dUnitPrice = Convert.ToDecimal(SalesOrderDRows[n]["Price"]);
                    strName = Convert.ToString(SalesOrderDRows[n]["Name"]).TrimEnd();
                    iItem = Convert.ToInt32(SalesOrderDRows[n]["Item"]);
                    iSItem = Convert.ToInt32(SalesOrderDRows[n]["SItem"]);
                    lType = Convert.ToInt32(SalesOrderDRows[n]["Type"]);
                    // A missing VatStatus stops the build, because the merge below and the VAT
                    // pass both need it.
                    if (!SalesOrderDRows[n].IsNull("VatStatus"))
                    {
                        bVatStatus = Convert.ToBoolean(SalesOrderDRows[n]["VatStatus"]);
                    }
                    else
                    {
                        bOK = false;
                        ErrorMessage = "สินค้า '" + strName + "'\nยังไม่มีการระบุสถานะ VatStatus\nกรุณาติดต่อ FenvoNix เพื่อทำการแก้ไข !";
                    }
                    if (bOK)
                    {
                        // Only top-level lines (SItem 0) carry a row discount; bundle parts get
                        // none here.
                        if (iSItem == 0)
                        {
                            dDiscountRow = Convert.ToDecimal(SalesOrderDRows[n]["DiscountRow"]);
                        }
                        else
                        {
                            dDiscountRow = decimal.Zero;
                        }
                        if (dNumber > decimal.Zero)
                        {
                            // DiscountRow is a total for the line, so it is divided by the
                            // quantity. A zero or negative quantity gets no per-unit discount.
                            dDiscountPerUnit = dDiscountRow / dNumber;
                        }
                        else
                        {
                            dDiscountPerUnit = new decimal();
                        }
                        // Round-trips through the decimal-places format string to round the share.
                        // Example: DiscountRow 10 over Number 3 gives 3.3333…; with two places
                        // that is 3.33, so a unit price of 50 becomes 46.67.
                        dDiscountPerUnit = Convert.ToDecimal(dDiscountPerUnit.ToString(this.myClass.GetDecimalPlacesFormatString()));
                        dUnitPrice -= dDiscountPerUnit;
                        dBundleCount = decimal.One;
                        // A bundle part's quantity is multiplied by the bundle header's Number,
                        // found as the Type 1, SItem 0 row with the same Item.
                        if ((lType == 1L) && (iSItem > 0))
                        {
                            FoundRows = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("Type = 1 AND SItem = 0 AND Item = " + iItem.ToString());
                            if (FoundRows.Length != 0)
                            {
                                dBundleCount = Convert.ToDecimal(FoundRows[0]["Number"]);
                            }
                            else
                            {
                                MessageBox.Show("Error cannot read Item from SItem", "Program Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                base.Close();
                            }
                        }
                        // Lines with the same PN collapse into one SalesOrderTemp row. This is why
                        // the table must start empty.
                        FoundRows = this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Select("PN = " + lPN.ToString());
                        if (FoundRows.Length == 0)
                        {
                            DataRow row = null;
                            row = this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].NewRow();
                            row["PN"] = lPN;
                            row["Name"] = strName;
                            row["NumberNS"] = 0;
                            row["NumberS"] = 0;
                            // Converts to small units and rounds after each step. Example: Number
                            // 2, NumSPerLUnit 12, bundle count 3 gives 24, then 72. The price per
                            // small unit is the discounted unit price divided by NumSPerLUnit.
                            dNumberS = dNumber * dNumSPerLUnit;
                            dNumberS = Convert.ToDecimal(dNumberS.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            dNumberS *= dBundleCount;
                            dNumberS = Convert.ToDecimal(dNumberS.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            row["Number"] = dNumberS;
                            row["Price"] = dUnitPrice / dNumSPerLUnit;
                            row["VatStatus"] = bVatStatus;
                            this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows.Add(row);
                        }
                        else if (bVatStatus == Convert.ToBoolean(FoundRows[0]["VatStatus"]))
                        {
                            // A repeated PN is merged only when its VatStatus matches the existing
                            // row; otherwise the build fails with a message.
                            dTempNumber = Convert.ToDecimal(FoundRows[0]["Number"]);
                            dPrice = Convert.ToDecimal(FoundRows[0]["Price"]);
                            dNumberS = dNumber * dNumSPerLUnit;
                            dNumberS = Convert.ToDecimal(dNumberS.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            dNumberS *= dBundleCount;
                            dNumberS = Convert.ToDecimal(dNumberS.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            FoundRows[0]["Number"] = dTempNumber + dNumberS;
                            // The merged price is a quantity-weighted average. Example: 10 units
                            // at 5.00 plus 5 at 8.00 gives (50 + 40)/15 = 6.00 over 15 units.
                            FoundRows[0]["Price"] = ((dTempNumber * dPrice) + (dNumberS * (dUnitPrice / dNumSPerLUnit))) / (dTempNumber + dNumberS);
                        }
                        else
                        {
                            bOK = false;
                            ErrorMessage = "สินค้า '" + strName + "'\nมี สถานะการคิดภาษีในใบขายที่มีภาษี (VatStatus) ไม่ตรงกันภายในรายการที่จะขาย !\n\nกรุณาตรวจสอบ และแก้ไข สถานะการคิดภาษีในใบขายที่มีภาษี เหมือนกัน\nก่อนทำการบันทึกรายการ !.";
                        }
                    }
                }
            }
            if (bOK)
            {
                // The order-wide discount is lbMoney minus lbSumMoney when cbVatType index is 0,
                // or minus lbTotalPrice otherwise, taken as a percent of lbMoney.
                dMoney = Convert.ToDecimal(this.myClass.CutComma(this.lbMoney.Text));
                if (this.cbVatType.SelectedIndex == 0)
                {
                    dMoneyAfterDiscount = Convert.ToDecimal(this.myClass.CutComma(this.lbSumMoney.Text));
                }
                else
                {
                    dMoneyAfterDiscount = Convert.ToDecimal(this.myClass.CutComma(this.lbTotalPrice.Text));
                }
                dDiscount = dMoney - dMoneyAfterDiscount;
                // When lbMoney is zero or less, no percent is applied, which also avoids dividing
                // by zero.
                if (dMoney > decimal.Zero)
                {
                    dDiscountPercent = (100M * dDiscount) / dMoney;
                }
                else
                {
                    dDiscountPercent = new decimal();
                }
                // Example: money 1000 and after-discount 900 give a discount of 100, 10 percent,
                // and a factor of 0.9 applied to every unit price.
                decimal dDiscountFactor = decimal.One - (dDiscountPercent / 100M);
                for (int m = 0; m < this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows.Count; m++)
                {
                    dUnitPrice = Convert.ToDecimal(this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows[m]["Price"]);
                    bVatStatus = Convert.ToBoolean(this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows[m]["VatStatus"]);
                    dNetPrice = dUnitPrice * dDiscountFactor;
                    // Only for VatStatus rows with cbVatType index 1, the discounted price is
                    // divided by (100 + rate)/100. Example: 107 at rate 7 with factor 1 becomes
                    // 100.
                    if (bVatStatus && (this.cbVatType.SelectedIndex == 1))
                    {
                        dNetPrice = dUnitPrice * dDiscountFactor;
                        dNetPrice /= (100M + dVatRate) / 100M;
                    }
                    this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows[m]["Price"] = dNetPrice;
                }
            }
            // On failure the table is emptied, so callers never see a half-built SalesOrderTemp.
            if (!bOK)
            {
                this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows.Clear();
            }
            connection.Close();
            return bOK;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.btOKClick();
        }

        /// <summary>
        /// Checks run in order, and each one runs only while bOK is still true, so the first
        /// failure's message is the one shown. Success marks the order saved and closes the form
        /// with OK. Failure shows the message, if any, and restarts the timer.
        /// </summary>
        private void btOKClick()
        {
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            bool bOK = true;
            long lItem = 0L;
            string strErrorMessage = "";
            string strName = "";
            decimal dMinPrice = new decimal();
            decimal dPrice = new decimal();
            decimal dVatRate = new decimal();
            fReceiveMoney receiveMoneyForm = new fReceiveMoney();
            long lCompany = 0L;
            // The timer stays off while the checks and dialogs run. It is turned back on only on
            // the failure path, because on success the form closes.
            this.tmTimeChange.Enabled = false;
            // MakeTrueValue runs before any label or text box is read by the checks below.
            this.MakeTrueValue();
            dVatRate = Convert.ToDecimal(this.myClass.CutComma(this.tbPercentVat.Text));
            lCompany = Convert.ToInt32(this.cbCompany.SelectedValue);
            // The open-shift check applies only when the user may not sell without an open working
            // time and iSellWorkingTime is 1.
            if (bOK && (!this.m_bCanSellWithoutOpenWorkingTime) && (this.iSellWorkingTime == 1))
            {
                if (!this.myClass.IsWorkingTimeOpen(this.myClass.BranchNumber))
                {
                    bOK = false;
                    strErrorMessage = "ไม่สามารถทำรายการสั่งขายได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !\nกรุณาเปิดกะ ก่อนทำรายการสั่งขาย";
                }
            }
            if (bOK && (this.lCustomerNumber == 0L))
            {
                bOK = false;
                strErrorMessage = "กรุณาระบุลูกค้าก่อนที่จะกดปุ่ม OK !";
                // Moves focus to the customer button, so after the message the user can pick a
                // customer at once.
                this.btCustomer.Focus();
            }
            if (bOK && (this.dtGProduct.RowCount == 0))
            {
                bOK = false;
                strErrorMessage = "กรุณาใส่รายการสินค้าที่จะขายอย่างน้อย 1 รายการ ก่อนที่จะกดปุ่ม OK !";
            }
            if (bOK && (this.lLoginONumber == 0L))
            {
                bOK = false;
                strErrorMessage = "ไม่สามารถระบุพนักงานที่ Log in ได้ !\nกรุณาปิดโปรแกรมแล้วเปิดใหม่ แล้วทำการสั่งขายใหม่อีกครั้ง.";
            }
            if (bOK && (Convert.ToDecimal(this.myClass.CutComma(this.lbSumMoney.Text)) < decimal.Zero))
            {
                bOK = false;
                strErrorMessage = "ราคา รวมป็นเงิน หลังจากหักส่วนลดทั้งหมดแล้วต้องไม่น้อยกว่า 0 ถึงจะทำรายการต่อได้ !";
            }
            // Without the below-minimum right, every Product row of Type 0 is checked in Item
            // order. The first one priced under MinPrice builds the message and ends the loop by
            // pushing i to the end.
            if (bOK && !this.m_bCanSellLowerThanMinPrice)
            {
                DataRow[] ProductRows = this.ProductDataSet.Tables["Product"].Select("Type = 0", "Item ASC");
                for (int i = 0; i < ProductRows.Length; i++)
                {
                    dPrice = Convert.ToDecimal(ProductRows[i]["Price"]);
                    dMinPrice = Convert.ToDecimal(ProductRows[i]["MinPrice"]);
                    if (dPrice < dMinPrice)
                    {
                        bOK = false;
                        lItem = Convert.ToInt32(ProductRows[i]["Item"]);
                        strName = Convert.ToString(ProductRows[i]["Name"]).TrimEnd();
                        strErrorMessage = "ไม่สามารถบันทึกรายการขายได้ เนื่องจาก สินค้า\nลำดับ : " + lItem.ToString() + "\nชื่อ : " + strName + "\nราคาที่ขาย : " + dPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + "\nต่ำกว่าราคาขายต่ำสุดที่กำหนดไว้\nและคุณไม่มีสิทธิ์ สามารถขายสินค้าต่ำกว่าราคาต่ำสุดที่กำหนดไว้\n\nกรุณาแก้ไขราคาก่อนที่จะบันทึกรายการ !";
                        i = ProductRows.Length;
                    }
                }
            }
            // On success this replaces strErrorMessage with an empty string.
            if (bOK && !this.MakePreSalesOrderTemp(out strErrorMessage))
            {
                bOK = false;
            }
            if (bOK)
            {
                // Compares each Product row's SumPrice with the SalesOrderD row of the same Item
                // and SItem 0, both rounded by the format string. A null SumPrice counts as 0, and
                // Items with no match are skipped.
                DataRow[] SalesOrderDRows = null;
                decimal dSumPrice = new decimal();
                for (int j = 0; j < this.ProductDataSet.Tables["Product"].Rows.Count; j++)
                {
                    SalesOrderDRows = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + Convert.ToInt32(this.ProductDataSet.Tables["Product"].Rows[j]["Item"]) + " AND SItem = 0");
                    if (SalesOrderDRows.Length != 0)
                    {
                        if (!SalesOrderDRows[0].IsNull("SumPrice"))
                        {
                            dSumPrice = Convert.ToDecimal(SalesOrderDRows[0]["SumPrice"]);
                        }
                        else
                        {
                            dSumPrice = new decimal();
                        }
                        // This loop keeps going after a mismatch, so the message names the last
                        // mismatching Item, not the first.
                        if (Convert.ToDecimal(Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[j]["SumPrice"]).ToString(this.myClass.GetDecimalPlacesFormatString())) != Convert.ToDecimal(dSumPrice.ToString(this.myClass.GetDecimalPlacesFormatString())))
                        {
                            bOK = false;
                            strErrorMessage = "ตรวจพบปัญหาการ Check Sum ในสินค้าบรรทัดที่ " + Convert.ToInt32(this.ProductDataSet.Tables["Product"].Rows[j]["Item"]) + "\n\nกรุณาแจ้ง FenvoNix เพื่อแก้ไขปัญหาดังกล่าว !";
                        }
                    }
                }
            }
            if (bOK && (Convert.ToDecimal(this.myClass.CutComma(this.lbSumMoney.Text)) < decimal.Zero))
            {
                bOK = false;
                strErrorMessage = "ราคา รวมป็นเงิน หลังจากหักส่วนลดทั้งหมดแล้วต้องไม่น้อยกว่า 0 ถึงจะทำรายการต่อได้ !";
            }
            if (bOK)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Any failure to open the connection becomes the message shown to the user.
                    command.CommandTimeout = 300;
                    connection.Open();
                }
                catch (Exception exception)
                {
                    bOK = false;
                    strErrorMessage = exception.Message;
                }
            }
            // The selling officer is chosen unless iMode is 1 and iSellInputSalesAfterEdit is not
            // 1. Type 0 uses the logged-in user, 1 a username and confirmPasswordForm dialog, 2 a confirmBarcodeForm
            // dialog, and 3 the officer combo. Cancelling a dialog fails with empty text, so no
            // message box appears.
            if (bOK && ((this.iMode != 1) || ((this.iMode == 1) && (this.iSellInputSalesAfterEdit == 1))))
            {
                if (this.iSellSaveOfficerType == 0)
                {
                    this.m_lSellOfficerNumber = this.lLoginONumber;
                }
                else if (this.iSellSaveOfficerType == 1)
                {
                    fConfirmUserNamePassword confirmPasswordForm = new fConfirmUserNamePassword {
                        myClass = this.myClass
                    };
                    if (confirmPasswordForm.ShowDialog() == DialogResult.OK)
                    {
                        this.m_lSellOfficerNumber = confirmPasswordForm.m_lLoginONumberReturn;
                    }
                    else
                    {
                        bOK = false;
                    }
                }
                else if (this.iSellSaveOfficerType == 2)
                {
                    fConfirmOfficerBarcode confirmBarcodeForm = new fConfirmOfficerBarcode {
                        lLoginONumber = this.lLoginONumber,
                        myClass = this.myClass
                    };
                    if (confirmBarcodeForm.ShowDialog() == DialogResult.OK)
                    {
                        this.m_lSellOfficerNumber = confirmBarcodeForm.m_lLoginONumberReturn;
                    }
                    else
                    {
                        bOK = false;
                    }
                }
                else if (this.iSellSaveOfficerType == 3)
                {
                    // Type 3 takes the officer straight from the cbOfficer selection.
                    this.m_lSellOfficerNumber = Convert.ToInt32(this.cbOfficer.SelectedValue);
                }
            }
            if (bOK)
            {
                // dRemainPay is taken from lbTotalPrice only when every step so far has passed.
                this.dRemainPay = Convert.ToDecimal(this.lbTotalPrice.Text);
            }
            // The connection is closed and the cursor restored on both success and failure.
            connection.Close();
            this.Cursor = Cursors.Default;
            if (bOK)
            {
                // bIsSave is set only here, together with the OK dialog result.
                this.bIsSave = true;
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            else
            {
                if (strErrorMessage != "")
                {
                    MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                this.tmTimeChange.Enabled = true;
            }
        }

        /// <summary>
        /// Selecting all on entry lets a new value replace the old one as it is typed.
        /// </summary>
        private void tbDCPercent_Enter(object sender, EventArgs e)
        {
            this.tbDCPercent.SelectAll();
        }

        /// <summary>
        /// Only the Delete key is handled here; other keys go through KeyPress and CheckPercent.
        /// The code works out the text as it would be after the delete: the selection removed, or
        /// else the character after the caret.
        /// </summary>
        private void tbDCPercent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Delete)
            {
                string strNewText;
                if (this.tbDCPercent.SelectionLength > 0)
                {
                    strNewText = this.tbDCPercent.Text.Remove(this.tbDCPercent.SelectionStart, this.tbDCPercent.SelectionLength);
                }
                else if (this.tbDCPercent.SelectionStart < this.tbDCPercent.Text.Length)
                {
                    strNewText = this.tbDCPercent.Text.Remove(this.tbDCPercent.SelectionStart, 1);
                }
                else
                {
                    strNewText = this.tbDCPercent.Text;
                }
                // The delete is blocked when the result parses to more than 99.99 (9999 with scale
                // 2). Example: deleting the point from 100.00 would give 10000, so it is refused.
                // Text that becomes empty or cannot be parsed is allowed.
                if ((strNewText != "") && decimal.TryParse(strNewText, out decimal dText) && (dText > new decimal(0x270f, 0, 0, false, 2)))
                {
                    e.Handled = true;
                }
            }
        }

        private void tbDCPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // CheckPercent gets the key, the current text and the selection; a rejected key is
            // swallowed. Enter still moves focus to tbDCCash and selects its text.
            if (!this.myClass.CheckPercent(e.KeyChar, this.tbDCPercent.Text, this.tbDCPercent.SelectionStart, this.tbDCPercent.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.tbDCCash.Focus();
                this.tbDCCash.SelectAll();
            }
        }

        private void tbDCPercent_Leave(object sender, EventArgs e)
        {
            this.tbDCPercentLeave();
        }

        /// <summary>
        /// On leave, text that cannot be converted, including empty text, becomes 0 and is
        /// reformatted to the set decimal places. Setting Text fires TextChanged, so totals are
        /// worked out again.
        /// </summary>
        private void tbDCPercentLeave()
        {
            decimal dPercent;
            try
            {
                dPercent = Convert.ToDecimal(this.tbDCPercent.Text);
            }
            catch
            {
                dPercent = new decimal();
            }
            this.tbDCPercent.Text = dPercent.ToString(this.myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Every change, including the reformat on leave, recalculates the totals through
        /// CalculateSumMoney.
        /// </summary>
        private void tbDCPercent_TextChanged(object sender, EventArgs e)
        {
            this.CalculateSumMoney();
        }

        private void tbDCCash_Enter(object sender, EventArgs e)
        {
            this.tbDCCash.SelectAll();
        }

        /// <summary>
        /// CheckMoney filters keys for the cash box. Enter sends focus back to tbDCPercent, so
        /// Enter moves back and forth between the two boxes.
        /// </summary>
        private void tbDCCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckMoney(e.KeyChar, this.tbDCCash.Text, this.tbDCCash.SelectionStart, this.tbDCCash.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.tbDCPercent.Focus();
                this.tbDCPercent.SelectAll();
            }
        }

        private void tbDCCash_Leave(object sender, EventArgs e)
        {
            this.tbDCCashLeave();
        }

        /// <summary>
        /// Same pattern as the percent box: text that cannot be converted becomes 0, then is
        /// formatted to the set decimal places.
        /// </summary>
        private void tbDCCashLeave()
        {
            decimal dCash;
            try
            {
                dCash = Convert.ToDecimal(this.tbDCCash.Text);
            }
            catch
            {
                dCash = new decimal();
            }
            this.tbDCCash.Text = dCash.ToString(this.myClass.GetDecimalPlacesFormatString());
        }

        private void tbDCCash_TextChanged(object sender, EventArgs e)
        {
            this.CalculateSumMoney();
        }

        private void tbChargePercent_Enter(object sender, EventArgs e)
        {
            this.tbChargePercent.SelectAll();
        }

        /// <summary>
        /// Uses the same Delete-key rule as tbDCPercent: a delete that would leave a value over
        /// 99.99 is blocked.
        /// </summary>
        private void tbChargePercent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Delete)
            {
                string strNewText;
                if (this.tbChargePercent.SelectionLength > 0)
                {
                    strNewText = this.tbChargePercent.Text.Remove(this.tbChargePercent.SelectionStart, this.tbChargePercent.SelectionLength);
                }
                else if (this.tbChargePercent.SelectionStart < this.tbChargePercent.Text.Length)
                {
                    strNewText = this.tbChargePercent.Text.Remove(this.tbChargePercent.SelectionStart, 1);
                }
                else
                {
                    strNewText = this.tbChargePercent.Text;
                }
                if ((strNewText != "") && decimal.TryParse(strNewText, out decimal dText) && (dText > new decimal(0x270f, 0, 0, false, 2)))
                {
                    e.Handled = true;
                }
            }
        }

        private void tbChargePercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckPercent(e.KeyChar, this.tbChargePercent.Text, this.tbChargePercent.SelectionStart, this.tbChargePercent.SelectionLength))
            {
                e.Handled = true;
            }
            // Enter moves on to tbDCPercent only while that box is enabled.
            if ((e.KeyChar == '\r') && this.tbDCPercent.Enabled)
            {
                this.tbDCPercent.Focus();
            }
        }

        private void tbChargePercent_Leave(object sender, EventArgs e)
        {
            this.tbChargePercentLeave();
        }

        /// <summary>
        /// Text that cannot be converted becomes 0, then is formatted to the set decimal places.
        /// </summary>
        private void tbChargePercentLeave()
        {
            decimal dChargePercent;
            try
            {
                dChargePercent = Convert.ToDecimal(this.tbChargePercent.Text);
            }
            catch
            {
                dChargePercent = new decimal();
            }
            this.tbChargePercent.Text = dChargePercent.ToString(this.myClass.GetDecimalPlacesFormatString());
        }

        private void tbChargePercent_TextChanged(object sender, EventArgs e)
        {
            this.CalculateSumMoney();
        }

        private void tbPercentVat_Enter(object sender, EventArgs e)
        {
            this.tbPercentVat.SelectAll();
        }

        /// <summary>
        /// Uses the same Delete-key rule as the other percent boxes: a delete that would leave a
        /// value over 99.99 is blocked.
        /// </summary>
        private void tbPercentVat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Delete)
            {
                string strNewText;
                if (this.tbPercentVat.SelectionLength > 0)
                {
                    strNewText = this.tbPercentVat.Text.Remove(this.tbPercentVat.SelectionStart, this.tbPercentVat.SelectionLength);
                }
                else if (this.tbPercentVat.SelectionStart < this.tbPercentVat.Text.Length)
                {
                    strNewText = this.tbPercentVat.Text.Remove(this.tbPercentVat.SelectionStart, 1);
                }
                else
                {
                    strNewText = this.tbPercentVat.Text;
                }
                if ((strNewText != "") && decimal.TryParse(strNewText, out decimal dText) && (dText > new decimal(0x270f, 0, 0, false, 2)))
                {
                    e.Handled = true;
                }
            }
        }

        private void tbPercentVat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckPercent(e.KeyChar, this.tbPercentVat.Text, this.tbPercentVat.SelectionStart, this.tbPercentVat.SelectionLength))
            {
                e.Handled = true;
            }
            // Enter moves to tbDCPercent and selects its text, only while that box is enabled.
            if ((e.KeyChar == '\r') && this.tbDCPercent.Enabled)
            {
                this.tbDCPercent.Focus();
                this.tbDCPercent.SelectAll();
            }
        }

        private void tbPercentVat_Leave(object sender, EventArgs e)
        {
            this.tbPercentVatLeave();
        }

        /// <summary>
        /// Normalizes the VAT percent to a number with the set decimal places.
        /// MakePreSalesOrderTemp and btOKClick later read this text through CutComma.
        /// </summary>
        private void tbPercentVatLeave()
        {
            decimal dVatRate;
            try
            {
                dVatRate = Convert.ToDecimal(this.tbPercentVat.Text);
            }
            catch
            {
                dVatRate = new decimal();
            }
            this.tbPercentVat.Text = dVatRate.ToString(this.myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// A change to the VAT rate recalculates the totals through CalculateSumMoney.
        /// </summary>
        private void tbPercentVat_TextChanged(object sender, EventArgs e)
        {
            this.CalculateSumMoney();
        }

        /// <summary>
        /// Releases the designer components only when disposing is true, then lets the base Form
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
