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
        /// Rebuilds SalesOrderTemp from SalesOrderD. It spreads bundle prices over their parts,
        /// merges rows by PN, then applies the overall discount and VAT. It returns false with
        /// ErrorMessage set and leaves the temp table empty.
        /// </summary>
        private bool MakePreSalesOrderTemp(out string ErrorMessage)
        {
            int num;
            bool flag = true;
            decimal num2;
            decimal num3;
            DateTime now = DateTime.Now;
            DataRow[] rowArray = null;
            DataRow[] rowArray2 = null;
            long num4 = 0L;
            decimal d = new decimal();
            decimal num6 = new decimal();
            decimal num7 = new decimal();
            decimal num8 = new decimal();
            decimal num9 = new decimal();
            decimal num10 = new decimal();
            string str = "";
            int num11 = 0;
            int num12 = 0;
            decimal num13 = new decimal();
            long num14 = 0L;
            decimal num15 = new decimal();
            decimal num16 = new decimal();
            decimal num17 = new decimal();
            decimal num18 = new decimal();
            decimal num19 = new decimal();
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand selectCommand = connection.CreateCommand();
            SqlDataReader reader = null;
            decimal num21 = new decimal();
            decimal num22 = new decimal();
            decimal num23 = new decimal();
            bool bVatStatus = true;
            decimal num26 = new decimal();
            decimal num27 = new decimal();
            ErrorMessage = "";
            // The VAT rate is read with commas removed. It is parsed before the connection opens.
            num27 = Convert.ToDecimal(this.myClass.CutComma(this.tbPercentVat.Text));
            connection.Open();
            // The table is emptied first, so every call rebuilds the table from scratch.
            this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows.Clear();
            for (num = 0; num < this.dtGProduct.RowCount; num++)
            {
                // Type 1 grid rows are bundles. Their parts are the SalesOrderD rows with the same
                // Item and a non-zero SItem.
                if (Convert.ToInt32(this.dtGProduct.GetRow(num).Cells["Type"].Value) == 1)
                {
                    num3 = Convert.ToDecimal(this.dtGProduct.GetRow(num).Cells["Price"].Value);
                    DataRow[] rowArray3 = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + Convert.ToInt32(this.dtGProduct.GetRow(num).Cells["Item"].Value).ToString() + " AND SItem <> 0");
                    num19 = new decimal();
                    for (int i = 0; i < rowArray3.Length; i++)
                    {
                        d = Convert.ToDecimal(rowArray3[i]["SellPrice"]);
                        // A part with no SellPrice is weighted by its branch stock BuyPrice, or by
                        // 1 when no stock row is found or the cost is zero. The weight is written
                        // back into SellPrice so the pricing loop below reads the same value.
                        if (d == decimal.Zero)
                        {
                            num4 = Convert.ToInt32(rowArray3[i]["PN"]);
                            num23 = decimal.Zero;
                            selectCommand.CommandText = "SELECT Top 1 Stock.BuyPrice FROM Stock WHERE Stock.BranchNumber = @BranchNumber AND Stock.PN = @PN";
                            selectCommand.Parameters.Clear();
                            selectCommand.Parameters.AddWithValue("@BranchNumber", this.myClass.BranchNumber);
                            selectCommand.Parameters.AddWithValue("@PN", num4);
                            reader = selectCommand.ExecuteReader();
                            if (reader.Read())
                            {
                                num23 = reader.GetDecimal(0);
                            }
                            reader.Close();
                            if (num23 == decimal.Zero)
                            {
                                num23 = decimal.One;
                            }
                            d = num23;
                            rowArray3[i]["SellPrice"] = d;
                        }
                        num19 += Convert.ToDecimal(rowArray3[i]["Number"]) * d;
                    }
                    // If the weights still sum to zero, every part gets weight 1, so the price is
                    // split by quantity alone.
                    if (num19 == decimal.Zero)
                    {
                        for (int j = 0; j < rowArray3.Length; j++)
                        {
                            rowArray3[j]["SellPrice"] = 1;
                            num19 += Convert.ToDecimal(rowArray3[j]["Number"]);
                        }
                    }
                    for (int k = 0; k < rowArray3.Length; k++)
                    {
                        num2 = Convert.ToDecimal(rowArray3[k]["Number"]);
                        d = Convert.ToDecimal(rowArray3[k]["SellPrice"]);
                        // Each part's unit price is its weighted share of one bundle's price. For
                        // example, with a bundle price of 100, part A (Number 2, SellPrice 30) and
                        // part B (Number 1, SellPrice 40), the weight total is 100. A gets
                        // 100*2*30/100/2 = 30 per unit and B gets 40, and 2*30 + 40 = 100 again.
                        num23 = ((num3 * num2) * d) / num19;
                        num23 /= num2;
                        rowArray3[k]["Price"] = num23;
                    }
                }
            }
            // Only rows with a positive PN go into the temp table.
            rowArray = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("PN > 0");
            for (int n = 0; n < rowArray.Length; n++)
            {
                // After the first failure, the remaining rows are still looped over but left
                // untouched.
                if (flag)
                {
                    num4 = Convert.ToInt32(rowArray[n]["PN"]);
                    num2 = Convert.ToDecimal(rowArray[n]["Number"]);
                    num6 = Convert.ToDecimal(rowArray[n]["NumSPerLUnit"]);
                    num8 = Convert.ToDecimal(rowArray[n]["Price"]);
                    str = Convert.ToString(rowArray[n]["Name"]).TrimEnd(new char[0]);
                    num11 = Convert.ToInt32(rowArray[n]["Item"]);
                    num12 = Convert.ToInt32(rowArray[n]["SItem"]);
                    num14 = Convert.ToInt32(rowArray[n]["Type"]);
                    if (!rowArray[n].IsNull("VatStatus"))
                    {
                        bVatStatus = Convert.ToBoolean(rowArray[n]["VatStatus"]);
                    }
                    else
                    {
                        flag = false;
                        ErrorMessage = "สินค้า '" + str + "'\nยังไม่มีการระบุสถานะ VatStatus\nกรุณาติดต่อ FenvoNix เพื่อทำการแก้ไข !";
                    }
                    if (flag)
                    {
                        // Only top-level rows (SItem 0) carry a row discount. Bundle parts get
                        // none, since their price already comes from the bundle.
                        if (num12 == 0)
                        {
                            num7 = Convert.ToDecimal(rowArray[n]["DiscountRow"]);
                        }
                        else
                        {
                            num7 = decimal.Zero;
                        }
                        // The row discount is spread per unit and rounded to the configured
                        // decimal places before it is subtracted. For example, 10 over 3 units
                        // gives 3.33 with two places.
                        if (num2 > decimal.Zero)
                        {
                            num9 = num7 / num2;
                        }
                        else
                        {
                            num9 = new decimal();
                        }
                        // Rounding is done by formatting with the configured pattern and parsing
                        // the result back.
                        num9 = Convert.ToDecimal(num9.ToString(this.myClass.GetDecimalPlacesFormatString()));
                        num8 -= num9;
                        num13 = decimal.One;
                        // A bundle part's quantity is per bundle, so it is scaled by the Number on
                        // the bundle's own row (Type 1, SItem 0).
                        if ((num14 == 1L) && (num12 > 0))
                        {
                            rowArray2 = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("Type = 1 AND SItem = 0 AND Item = " + num11.ToString());
                            if (rowArray2.Length != 0)
                            {
                                num13 = Convert.ToDecimal(rowArray2[0]["Number"]);
                            }
                            else
                            {
                                MessageBox.Show("Error cannot read Item from SItem", "Program Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                base.Close();
                            }
                        }
                        // Rows that share a PN merge into one temp row. Quantity is stored in
                        // small units (Number * NumSPerLUnit, rounded), then multiplied by the
                        // bundle count and rounded again. Price is stored per small unit.
                        rowArray2 = this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Select("PN = " + num4.ToString());
                        if (rowArray2.Length == 0)
                        {
                            DataRow row = null;
                            row = this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].NewRow();
                            row["PN"] = num4;
                            row["Name"] = str;
                            row["NumberNS"] = 0;
                            row["NumberS"] = 0;
                            num21 = num2 * num6;
                            num21 = Convert.ToDecimal(num21.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            num21 *= num13;
                            num21 = Convert.ToDecimal(num21.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            row["Number"] = num21;
                            row["Price"] = num8 / num6;
                            row["VatStatus"] = bVatStatus;
                            this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows.Add(row);
                        }
                        else if (bVatStatus == Convert.ToBoolean(rowArray2[0]["VatStatus"]))
                        {
                            num10 = Convert.ToDecimal(rowArray2[0]["Number"]);
                            num3 = Convert.ToDecimal(rowArray2[0]["Price"]);
                            num21 = num2 * num6;
                            num21 = Convert.ToDecimal(num21.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            num21 *= num13;
                            num21 = Convert.ToDecimal(num21.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            rowArray2[0]["Number"] = num10 + num21;
                            // When rows merge, the price becomes the quantity-weighted average.
                            // For example, 4 units at 10 plus 6 units at 15 gives (40 + 90) / 10 =
                            // 13.
                            rowArray2[0]["Price"] = ((num10 * num3) + (num21 * (num8 / num6))) / (num10 + num21);
                        }
                        else
                        {
                            // A PN may not appear with two different VatStatus values in one
                            // order. This check stops the build.
                            flag = false;
                            ErrorMessage = "สินค้า '" + str + "'\nมี สถานะการคิดภาษีในใบขายที่มีภาษี (VatStatus) ไม่ตรงกันภายในรายการที่จะขาย !\n\nกรุณาตรวจสอบ และแก้ไข สถานะการคิดภาษีในใบขายที่มีภาษี เหมือนกัน\nก่อนทำการบันทึกรายการ !.";
                        }
                    }
                }
            }
            if (flag)
            {
                // The header-level discount becomes a ratio. The base is lbSumMoney for VAT type 0
                // and lbTotalPrice otherwise. For example, 200 before and 180 after gives 10
                // percent and a factor of 0.9. When lbMoney is zero or less, the factor is 1.
                num16 = Convert.ToDecimal(this.myClass.CutComma(this.lbMoney.Text));
                if (this.cbVatType.SelectedIndex == 0)
                {
                    num17 = Convert.ToDecimal(this.myClass.CutComma(this.lbSumMoney.Text));
                }
                else
                {
                    num17 = Convert.ToDecimal(this.myClass.CutComma(this.lbTotalPrice.Text));
                }
                num18 = num16 - num17;
                if (num16 > decimal.Zero)
                {
                    num22 = (100M * num18) / num16;
                }
                else
                {
                    num22 = new decimal();
                }
                decimal num28 = decimal.One - (num22 / 100M);
                for (int m = 0; m < this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows.Count; m++)
                {
                    num8 = Convert.ToDecimal(this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows[m]["Price"]);
                    bVatStatus = Convert.ToBoolean(this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows[m]["VatStatus"]);
                    num26 = num8 * num28;
                    // Only VatStatus rows in VAT type 1 have VAT taken out of the discounted
                    // price. For example, 107 at 7 percent becomes 107 / 1.07 = 100.
                    if (bVatStatus && (this.cbVatType.SelectedIndex == 1))
                    {
                        num26 = num8 * num28;
                        num26 /= (100M + num27) / 100M;
                    }
                    this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows[m]["Price"] = num26;
                }
            }
            // On failure the table is cleared, so no partly built rows remain.
            if (!flag)
            {
                this.SalesOrderTempDataSet.Tables["SalesOrderTemp"].Rows.Clear();
            }
            connection.Close();
            return flag;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.btOKClick();
        }

        /// <summary>
        /// Checks run in order, and each one runs only while flag is still true, so the first
        /// failure's message is the one shown. Success marks the order saved and closes the form
        /// with OK. Failure shows the message, if any, and restarts the timer.
        /// </summary>
        private void btOKClick()
        {
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand selectCommand = connection.CreateCommand();
            SqlTransaction transaction = null;
            bool flag = true;
            long num = 0L;
            long num2 = 0L;
            long num3 = 0L;
            long num4 = 0L;
            long num5 = 0L;
            decimal num6 = new decimal();
            decimal num7 = new decimal();
            decimal num8 = new decimal();
            decimal num9 = new decimal();
            DataRow[] rowArray = null;
            int cInit = 0;
            int num11 = 0;
            string text = "";
            string str2 = "";
            decimal num13 = new decimal();
            decimal num14 = new decimal();
            decimal num15 = new decimal();
            decimal num16 = new decimal();
            decimal num17 = new decimal();
            decimal num18 = new decimal();
            decimal num19 = new decimal();
            decimal num20 = new decimal();
            fReceiveMoney money = new fReceiveMoney();
            decimal num21 = new decimal();
            int num22 = 0;
            decimal num23 = new decimal();
            decimal num24 = new decimal();
            long num25 = 1L;
            long num26 = 0L;
            decimal num27 = new decimal();
            long num28 = 0L;
            decimal num29 = new decimal();
            SqlDataAdapter adapter = null;
            bool flag2 = false;
            bool flag3 = true;
            bool flag4 = false;
            // The timer stays off during validation and dialogs. It is turned back on only on the
            // failure path.
            this.tmTimeChange.Enabled = false;
            this.MakeTrueValue();
            num19 = Convert.ToDecimal(this.myClass.CutComma(this.tbPercentVat.Text));
            num26 = Convert.ToInt32(this.cbCompany.SelectedValue);
            // A shift must be open only when selling without an open shift is not allowed and
            // iSellWorkingTime is 1.
            if (flag && (!this.m_bCanSellWithoutOpenWorkingTime) && (this.iSellWorkingTime == 1))
            {
                if (!this.myClass.IsWorkingTimeOpen(this.myClass.BranchNumber))
                {
                    flag = false;
                    text = "ไม่สามารถทำรายการสั่งขายได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !\nกรุณาเปิดกะ ก่อนทำรายการสั่งขาย";
                }
            }
            if (flag && (this.lCustomerNumber == 0L))
            {
                flag = false;
                text = "กรุณาระบุลูกค้าก่อนที่จะกดปุ่ม OK !";
                this.btCustomer.Focus();
            }
            if (flag && (this.dtGProduct.RowCount == 0))
            {
                flag = false;
                text = "กรุณาใส่รายการสินค้าที่จะขายอย่างน้อย 1 รายการ ก่อนที่จะกดปุ่ม OK !";
            }
            if (flag && (this.lLoginONumber == 0L))
            {
                flag = false;
                text = "ไม่สามารถระบุพนักงานที่ Log in ได้ !\nกรุณาปิดโปรแกรมแล้วเปิดใหม่ แล้วทำการสั่งขายใหม่อีกครั้ง.";
            }
            if (flag && (Convert.ToDecimal(this.myClass.CutComma(this.lbSumMoney.Text)) < decimal.Zero))
            {
                flag = false;
                text = "ราคา รวมป็นเงิน หลังจากหักส่วนลดทั้งหมดแล้วต้องไม่น้อยกว่า 0 ถึงจะทำรายการต่อได้ !";
            }
            // Only Type 0 product rows are compared with MinPrice. They are sorted by Item, and
            // setting i to the length stops the loop, so the lowest offending Item is the one
            // reported.
            if (flag && !this.m_bCanSellLowerThanMinPrice)
            {
                DataRow[] rowArray2 = this.ProductDataSet.Tables["Product"].Select("Type = 0", "Item ASC");
                for (int i = 0; i < rowArray2.Length; i++)
                {
                    num17 = Convert.ToDecimal(rowArray2[i]["Price"]);
                    num16 = Convert.ToDecimal(rowArray2[i]["MinPrice"]);
                    if (num17 < num16)
                    {
                        flag = false;
                        num3 = Convert.ToInt32(rowArray2[i]["Item"]);
                        str2 = Convert.ToString(rowArray2[i]["Name"]).TrimEnd(new char[0]);
                        text = "ไม่สามารถบันทึกรายการขายได้ เนื่องจาก สินค้า\nลำดับ : " + num3.ToString() + "\nชื่อ : " + str2 + "\nราคาที่ขาย : " + num17.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + "\nต่ำกว่าราคาขายต่ำสุดที่กำหนดไว้\nและคุณไม่มีสิทธิ์ สามารถขายสินค้าต่ำกว่าราคาต่ำสุดที่กำหนดไว้\n\nกรุณาแก้ไขราคาก่อนที่จะบันทึกรายการ !";
                        i = rowArray2.Length;
                    }
                }
            }
            // On success this replaces text with an empty string.
            if (flag && !this.MakePreSalesOrderTemp(out text))
            {
                flag = false;
            }
            if (flag)
            {
                DataRow[] rowArray3 = null;
                decimal num30 = new decimal();
                // Checksum: each product's SumPrice, rounded, must equal the SumPrice of its
                // top-level SalesOrderD row, with null counted as 0. Products that have no such
                // row are skipped. The loop keeps going after a mismatch, so the last mismatch
                // sets the message.
                for (int j = 0; j < this.ProductDataSet.Tables["Product"].Rows.Count; j++)
                {
                    rowArray3 = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + Convert.ToInt32(this.ProductDataSet.Tables["Product"].Rows[j]["Item"]) + " AND SItem = 0");
                    if (rowArray3.Length != 0)
                    {
                        if (!rowArray3[0].IsNull("SumPrice"))
                        {
                            num30 = Convert.ToDecimal(rowArray3[0]["SumPrice"]);
                        }
                        else
                        {
                            num30 = new decimal();
                        }
                        if (Convert.ToDecimal(Convert.ToDecimal(this.ProductDataSet.Tables["Product"].Rows[j]["SumPrice"]).ToString(this.myClass.GetDecimalPlacesFormatString())) != Convert.ToDecimal(num30.ToString(this.myClass.GetDecimalPlacesFormatString())))
                        {
                            flag = false;
                            text = "ตรวจพบปัญหาการ Check Sum ในสินค้าบรรทัดที่ " + Convert.ToInt32(this.ProductDataSet.Tables["Product"].Rows[j]["Item"]) + "\n\nกรุณาแจ้ง FenvoNix เพื่อแก้ไขปัญหาดังกล่าว !";
                        }
                    }
                }
            }
            if (flag && (Convert.ToDecimal(this.myClass.CutComma(this.lbSumMoney.Text)) < decimal.Zero))
            {
                flag = false;
                text = "ราคา รวมป็นเงิน หลังจากหักส่วนลดทั้งหมดแล้วต้องไม่น้อยกว่า 0 ถึงจะทำรายการต่อได้ !";
            }
            if (flag)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The command timeout is 300 seconds. A failure to open the connection becomes
                    // the error message.
                    selectCommand.CommandTimeout = 300;
                    connection.Open();
                }
                catch (Exception exception)
                {
                    flag = false;
                    text = exception.Message;
                }
            }
            // The selling officer is chosen unless iMode is 1 and iSellInputSalesAfterEdit is not
            // 1. Type 0 uses the logged-in user, 1 a username and password dialog, 2 a barcode
            // dialog, and 3 the officer combo. Cancelling a dialog fails with empty text, so no
            // message box appears.
            if (flag && ((this.iMode != 1) || ((this.iMode == 1) && (this.iSellInputSalesAfterEdit == 1))))
            {
                if (this.iSellSaveOfficerType == 0)
                {
                    this.m_lSellOfficerNumber = this.lLoginONumber;
                }
                else if (this.iSellSaveOfficerType == 1)
                {
                    fConfirmUserNamePassword password = new fConfirmUserNamePassword {
                        myClass = this.myClass
                    };
                    if (password.ShowDialog() == DialogResult.OK)
                    {
                        this.m_lSellOfficerNumber = password.m_lLoginONumberReturn;
                    }
                    else
                    {
                        flag = false;
                    }
                }
                else if (this.iSellSaveOfficerType == 2)
                {
                    fConfirmOfficerBarcode barcode = new fConfirmOfficerBarcode {
                        lLoginONumber = this.lLoginONumber,
                        myClass = this.myClass
                    };
                    if (barcode.ShowDialog() == DialogResult.OK)
                    {
                        this.m_lSellOfficerNumber = barcode.m_lLoginONumberReturn;
                    }
                    else
                    {
                        flag = false;
                    }
                }
                else if (this.iSellSaveOfficerType == 3)
                {
                    this.m_lSellOfficerNumber = Convert.ToInt32(this.cbOfficer.SelectedValue);
                }
            }
            if (flag)
            {
                this.dRemainPay = Convert.ToDecimal(this.lbTotalPrice.Text);
            }
            connection.Close();
            this.Cursor = Cursors.Default;
            if (flag)
            {
                this.bIsSave = true;
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            else
            {
                if (text != "")
                {
                    MessageBox.Show(text, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                this.tmTimeChange.Enabled = true;
            }
        }

        private void tbDCPercent_Enter(object sender, EventArgs e)
        {
            this.tbDCPercent.SelectAll();
        }

        /// <summary>
        /// Key value 0x2e is Keys.Delete. The text is worked out as it would be after the delete.
        /// If the result is above 99.99, the key is marked handled. For example, deleting the point
        /// from "10.50" would give "1050".
        /// </summary>
        private void tbDCPercent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 0x2e)
            {
                string text;
                if (this.tbDCPercent.SelectionLength > 0)
                {
                    text = this.tbDCPercent.Text.Remove(this.tbDCPercent.SelectionStart, this.tbDCPercent.SelectionLength);
                }
                else if (this.tbDCPercent.SelectionStart < this.tbDCPercent.Text.Length)
                {
                    text = this.tbDCPercent.Text.Remove(this.tbDCPercent.SelectionStart, 1);
                }
                else
                {
                    text = this.tbDCPercent.Text;
                }
                // Empty text skips the limit check.
                if ((text != "") && decimal.TryParse(text, out decimal dText) && (dText > new decimal(0x270f, 0, 0, false, 2)))
                {
                    e.Handled = true;
                }
            }
        }

        private void tbDCPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckPercent(e.KeyChar, this.tbDCPercent.Text, this.tbDCPercent.SelectionStart, this.tbDCPercent.SelectionLength))
            {
                e.Handled = true;
            }
            // Enter moves from the percent discount to the cash discount and selects its text.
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
        /// Text that will not parse becomes 0. The field is rewritten in the configured decimal
        /// format, and the rewrite raises TextChanged, which recalculates the totals.
        /// </summary>
        private void tbDCPercentLeave()
        {
            decimal num;
            try
            {
                num = Convert.ToDecimal(this.tbDCPercent.Text);
            }
            catch
            {
                num = new decimal();
            }
            this.tbDCPercent.Text = num.ToString(this.myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// Every edit recalculates the totals, including rewrites made by the Leave handler.
        /// </summary>
        private void tbDCPercent_TextChanged(object sender, EventArgs e)
        {
            this.CalculateSumMoney();
        }

        private void tbDCCash_Enter(object sender, EventArgs e)
        {
            this.tbDCCash.SelectAll();
        }

        private void tbDCCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.myClass.CheckMoney(e.KeyChar, this.tbDCCash.Text, this.tbDCCash.SelectionStart, this.tbDCCash.SelectionLength))
            {
                e.Handled = true;
            }
            // Enter moves from the cash discount back to the percent discount.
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
        /// Text that will not parse becomes 0, then the field is reformatted, which also
        /// recalculates the totals.
        /// </summary>
        private void tbDCCashLeave()
        {
            decimal num;
            try
            {
                num = Convert.ToDecimal(this.tbDCCash.Text);
            }
            catch
            {
                num = new decimal();
            }
            this.tbDCCash.Text = num.ToString(this.myClass.GetDecimalPlacesFormatString());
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
        /// Same Delete-key limit of 99.99 as the percent discount box.
        /// </summary>
        private void tbChargePercent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 0x2e)
            {
                string text;
                if (this.tbChargePercent.SelectionLength > 0)
                {
                    text = this.tbChargePercent.Text.Remove(this.tbChargePercent.SelectionStart, this.tbChargePercent.SelectionLength);
                }
                else if (this.tbChargePercent.SelectionStart < this.tbChargePercent.Text.Length)
                {
                    text = this.tbChargePercent.Text.Remove(this.tbChargePercent.SelectionStart, 1);
                }
                else
                {
                    text = this.tbChargePercent.Text;
                }
                if ((text != "") && decimal.TryParse(text, out decimal dText) && (dText > new decimal(0x270f, 0, 0, false, 2)))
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
            // Enter moves to the percent discount only while that box is enabled.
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
        /// Text that will not parse becomes 0, then the field is reformatted, which also
        /// recalculates the totals.
        /// </summary>
        private void tbChargePercentLeave()
        {
            decimal num;
            try
            {
                num = Convert.ToDecimal(this.tbChargePercent.Text);
            }
            catch
            {
                num = new decimal();
            }
            this.tbChargePercent.Text = num.ToString(this.myClass.GetDecimalPlacesFormatString());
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
        /// Same Delete-key limit of 99.99 as the percent discount box.
        /// </summary>
        private void tbPercentVat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 0x2e)
            {
                string text;
                if (this.tbPercentVat.SelectionLength > 0)
                {
                    text = this.tbPercentVat.Text.Remove(this.tbPercentVat.SelectionStart, this.tbPercentVat.SelectionLength);
                }
                else if (this.tbPercentVat.SelectionStart < this.tbPercentVat.Text.Length)
                {
                    text = this.tbPercentVat.Text.Remove(this.tbPercentVat.SelectionStart, 1);
                }
                else
                {
                    text = this.tbPercentVat.Text;
                }
                if ((text != "") && decimal.TryParse(text, out decimal dText) && (dText > new decimal(0x270f, 0, 0, false, 2)))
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
        /// Text that will not parse becomes 0, then the field is reformatted, which also
        /// recalculates the totals.
        /// </summary>
        private void tbPercentVatLeave()
        {
            decimal num;
            try
            {
                num = Convert.ToDecimal(this.tbPercentVat.Text);
            }
            catch
            {
                num = new decimal();
            }
            this.tbPercentVat.Text = num.ToString(this.myClass.GetDecimalPlacesFormatString());
        }

        private void tbPercentVat_TextChanged(object sender, EventArgs e)
        {
            this.CalculateSumMoney();
        }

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
