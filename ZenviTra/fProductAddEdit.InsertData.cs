/*
 * Handles the OK button of the product add/edit form, along with the field helpers around it.
 * These helpers normalise numeric boxes when the user leaves them, colour prices below cost, show
 * profit percentages, check that quantity breaks rise, load the branches where the product is not
 * a hot product, show the small picture and pick a main supplier. iMode decides what OK does. In
 * insert mode, InsertData validates the form, writes the Product row and its location, alert,
 * hot-product-exception and large-picture rows in one transaction, and then appends a matching row
 * to the parent form's Product table. The flags m_bDoCheckNegativePrice and
 * m_bDoCalCulatePercentProfit switch the price feedback on and off. LoadHotProductExceptBranch
 * fills HotProductExceptBranchDataSet, and InsertData reads it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fProductAddEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Separator that splits a validation message onto two lines in the MessageBox.
        /// </summary>
        private const string LINE_CHANGE = "\n";

        /// <summary>
        /// iMode 0 inserts a new product, 2 edits only the sell price, and any other value edits
        /// the whole product.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            if (iMode == 0)
            {
                InsertData();
            }
            else if (iMode == 2)
            {
                EditSellPrice();
            }
            else
            {
                EditData();
            }
        }

        /// <summary>
        /// Text that Convert.ToDecimal cannot read becomes 0, and the box is then rewritten with
        /// the shared decimal-places format, so the box holds a formatted number once the user
        /// leaves it.
        /// </summary>
        private void MoneyLeave(TextBox tb)
        {
            decimal d;
            try { d = Convert.ToDecimal(tb.Text); }
            catch { d = 0; }
            tb.Text = d.ToString(myClass.GetDecimalPlacesFormatString());
        }

        /// <summary>
        /// int.TryParse leaves i at 0 when the text is not a whole number, so "abc" and "1.5" both
        /// become "0".
        /// </summary>
        private void IntegerLeave(TextBox tb)
        {
            int i;
            int.TryParse(tb.Text, out i);
            tb.Text = i.ToString();
        }

        /// <summary>
        /// Year and month are kept as whole numbers. The price, cost, quantity-break, gross weight
        /// and alert boxes are all kept as decimals.
        /// </summary>
        private void tbYearLeave() { IntegerLeave(tbYear); }
        private void tbMonthLeave() { IntegerLeave(tbMonth); }
        private void tbPrice4Leave() { MoneyLeave(tbPrice4); }
        private void tbPrice5Leave() { MoneyLeave(tbPrice5); }
        private void tbMinPriceLeave() { MoneyLeave(tbMinPrice); }
        private void tbStandardCostLeave() { MoneyLeave(tbStandardCost); }
        private void tbNumPrice2Leave() { MoneyLeave(tbNumPrice2); }
        private void tbNumPrice3Leave() { MoneyLeave(tbNumPrice3); }
        private void tbNumPrice4Leave() { MoneyLeave(tbNumPrice4); }
        private void tbNumPrice5Leave() { MoneyLeave(tbNumPrice5); }
        private void tbGrossWeightLeave() { MoneyLeave(tbGrossWeight); }
        private void tbNumAlertLeave() { MoneyLeave(tbNumAlert); }
        private void tbNumMustHaveLeave() { MoneyLeave(tbNumMustHave); }

        /// <summary>The points a unit collects are typed only for a product that collects points.</summary>
        private void cbCanCollectPointCheckedChanged()
        {
            tbPoint.Enabled = cbCanCollectPoint.Checked;
            lbPoint.Enabled = cbCanCollectPoint.Checked;
        }

        /// <summary>
        /// Prices 1-5 and the minimum price below the standard cost show in red (once the form
        /// has loaded its values).
        /// </summary>
        private void CheckNegativePrice()
        {
            decimal dCost, dPrice;
            // While the flag is off no colour is changed at all, so a box that is already red
            // stays red.
            if (!m_bDoCheckNegativePrice) { return; }
            // A cost that cannot be read counts as 0, and a cost of 0 or less turns no price red.
            try { dCost = Convert.ToDecimal(tbStandardCost.Text); }
            catch { dCost = 0; }
            foreach (TextBox tb in new TextBox[] { tbPrice1, tbPrice2, tbPrice3, tbPrice4, tbPrice5, tbMinPrice })
            {
                try { dPrice = Convert.ToDecimal(tb.Text); }
                catch { dPrice = 0; }
                // Only strictly lower prices turn red. For example, with a cost of 50, a price of
                // 45 turns red and a price of 50 stays normal.
                tb.ForeColor = (dCost > 0 && dPrice < dCost) ? Color.Red : SystemColors.WindowText;
            }
        }

        /// <summary>The branches where the product is not a hot product (HotProductExceptBranch of lbPN).</summary>
        private void LoadHotProductExceptBranch()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            // Branch rows whose Status is not NULL are left out.
            cmd.CommandText = "SELECT HotProductExceptBranch.BranchNumber FROM HotProductExceptBranch WHERE HotProductExceptBranch.PN = @PN AND HotProductExceptBranch.Status IS NULL";
            // lbPN must hold a product number here, because this conversion runs before the try.
            cmd.Parameters.AddWithValue("@PN", Convert.ToInt32(lbPN.Text));
            // The table is cleared first so a reload replaces the list instead of adding to it. If
            // the query fails, the list stays empty.
            HotProductExceptBranchDataSet.Tables["HotProductExceptBranch"].Rows.Clear();
            try
            {
                conn.Open();
                new SqlDataAdapter(cmd).Fill(HotProductExceptBranchDataSet, "HotProductExceptBranch");
            }
            catch (Exception ex)
            {
                // The error is only shown. The connection is closed below in both cases.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
        }

        /// <summary>The small picture (for the website) named in lbPicSmall, as ShowPicture loads the picture.</summary>
        private void ShowPicSmall()
        {
            // The old image is detached before it is disposed, so the box never holds a disposed
            // image. This happens before the empty check, so clearing lbPicSmall also clears the
            // box.
            Image oldImg = pbPicSmall.Image;
            pbPicSmall.Image = null;
            if (oldImg != null) { oldImg.Dispose(); }
            if (lbPicSmall.Text == "") { return; }
            // A missing file, or one Image.FromFile cannot decode (reported as
            // OutOfMemoryException), leaves the box empty without a message.
            try
            {
                // A path that starts with a backslash is taken as relative to
                // myClass.ZenviTraPath. For example, "\pics\a.jpg" becomes ZenviTraPath +
                // "pics\a.jpg". Any other path is used as written. Indexing [0] is reached only
                // for non-empty text.
                pbPicSmall.Image = Image.FromFile(lbPicSmall.Text[0] == '\\' ? myClass.ZenviTraPath + lbPicSmall.Text.Substring(1) : lbPicSmall.Text);
                pbPicSmall.SizeMode = PictureBoxSizeMode.Zoom;
            }
            catch (System.IO.FileNotFoundException)
            {
            }
            catch (OutOfMemoryException)
            {
            }
        }

        private void MainSupplierChoose()
        {
            // The dialog gets the login number and myClass. The supplier text changes only on OK,
            // so Cancel keeps the current value.
            fMainSupplierChoose f = new fMainSupplierChoose();
            f.lLoginONumber = lLoginONumber;
            f.myClass = myClass;
            if (f.ShowDialog() == DialogResult.OK)
            {
                tbMainSupplier.Text = f.m_strMainSupplierChoose;
            }
        }

        /// <summary>
        /// Shows the profit percent of prices 1-5 and the minimum price, measured against the last
        /// buy price. iProductProfitPercentType picks the base: types 0 and 1 divide by the buy
        /// price (before or after VAT), and types 2 and 3 divide by each selling price. With a buy
        /// price of 80 and a price of 100, type 0 gives 100*20/80 = 25.00% and type 2 gives
        /// 100*20/100 = 20.00%.
        /// </summary>
        private void CalCulatePercentProfit()
        {
            // While the flag is off, the labels keep whatever they show.
            if (m_bDoCalCulatePercentProfit == true)
            {
                decimal dTBuyPriceBeforeVat = 0;
                decimal dTBuyPriceAfterVat = 0;

                decimal dTBuyPrice = 0;

                decimal dTDivPrice = 0;

                decimal dTPrice = 0;
                decimal dTPercent = 0;
                try
                {
                    /************** แปลงค่า ราคาซื้อ รวม VAT แล้ว เก็บไว้ในตัวแปร dTBuyPrice ***********/
                    dTBuyPriceBeforeVat = Convert.ToDecimal(myClass.CutComma(lbBuyPriceBeforeVat.Text));

                    // Both buy-price labels are stripped of commas by CutComma before they are
                    // parsed. A label that still fails to parse jumps to the catch, which blanks
                    // every profit label.
                    dTBuyPriceAfterVat = Convert.ToDecimal(myClass.CutComma(lbBuyPriceAfterVat.Text));

                    // The buy price stays 0 when the chosen label reads 0, or when the type is not
                    // 0-3.
                    dTBuyPrice = 0;

                    if (iProductProfitPercentType == 0)     // ซื้อครั้งล่าสุดก่อน Vat
                    {
                        if (dTBuyPriceBeforeVat != 0)
                        {
                            dTBuyPrice = dTBuyPriceBeforeVat;
                        }
                    }
                    else if (iProductProfitPercentType == 1) // ซื้อครั้งล่าสุดรวม Vat
                    {
                        if (dTBuyPriceAfterVat != 0)
                        {
                            dTBuyPrice = dTBuyPriceAfterVat;
                        }
                    }
                    else if (iProductProfitPercentType == 2) // ซื้อครั้งล่าสุดก่อน Vat ขึ้นมาก่อน
                    {
                        if (dTBuyPriceBeforeVat != 0)
                        {
                            dTBuyPrice = dTBuyPriceBeforeVat;
                        }
                    }
                    else if (iProductProfitPercentType == 3) // ซื้อครั้งล่าสุดรวม Vat ขึ้นมาก่อน
                    {
                        if (dTBuyPriceBeforeVat != 0)
                        {
                            dTBuyPrice = dTBuyPriceAfterVat;
                        }
                    }
                    /************** End ************/


                    /************** เลือก ตัวหาร ***********/
                    dTDivPrice = 0;

                    // Types 0 and 1 use the buy price as the divisor for every box. Types 2 and 3
                    // reset the divisor to each box's own price below. Any other type leaves it at
                    // 0, so every label is blanked.
                    if ((iProductProfitPercentType == 0) || (iProductProfitPercentType == 1))
                    {
                        dTDivPrice = dTBuyPrice;
                    }
                    // Under types 2 and 3 with a buy price of 0, any positive price gives
                    // 100*(P-0)/P = 100.00%.
                    dTPrice = Convert.ToDecimal(tbPrice1.Text);
                    if ((iProductProfitPercentType == 2) || (iProductProfitPercentType == 3))
                    {
                        dTDivPrice = dTPrice;
                    }

                    /************** End ************/

                    if (dTDivPrice > 0)
                    {
                        // A divisor of 0 or less blanks the label instead of dividing. This
                        // happens under types 0 and 1 with a buy price of 0, or under types 2 and
                        // 3 with a selling price of 0.
                        dTPercent = (new decimal(100) * (dTPrice - dTBuyPrice)) / (dTDivPrice);
                        lbProfit1.Text = "กำไร " + dTPercent.ToString("#,##0.00") + "%";
                    }
                    else
                    {
                        lbProfit1.Text = "";
                    }

                    /********************/
                    dTPrice = Convert.ToDecimal(tbPrice2.Text);
                    // The same steps repeat for prices 2 to 5 and the minimum price. Under types 0
                    // and 1, the divisor set for price 1 is kept.
                    if ((iProductProfitPercentType == 2) || (iProductProfitPercentType == 3))
                    {
                        dTDivPrice = dTPrice;
                    }

                    if (dTDivPrice > 0)
                    {
                        dTPercent = (new decimal(100) * (dTPrice - dTBuyPrice)) / (dTDivPrice);
                        lbProfit2.Text = "กำไร " + dTPercent.ToString("#,##0.00") + "%";
                    }
                    else
                    {
                        lbProfit2.Text = "";
                    }

                    /********************/
                    dTPrice = Convert.ToDecimal(tbPrice3.Text);
                    if ((iProductProfitPercentType == 2) || (iProductProfitPercentType == 3))
                    {
                        dTDivPrice = dTPrice;
                    }

                    if (dTDivPrice > 0)
                    {
                        dTPercent = (new decimal(100) * (dTPrice - dTBuyPrice)) / (dTDivPrice);
                        lbProfit3.Text = "กำไร " + dTPercent.ToString("#,##0.00") + "%";
                    }
                    else
                    {
                        lbProfit3.Text = "";
                    }

                    /********************/
                    dTPrice = Convert.ToDecimal(tbPrice4.Text);
                    if ((iProductProfitPercentType == 2) || (iProductProfitPercentType == 3))
                    {
                        dTDivPrice = dTPrice;
                    }

                    if (dTDivPrice > 0)
                    {
                        dTPercent = (new decimal(100) * (dTPrice - dTBuyPrice)) / (dTDivPrice);
                        lbProfit4.Text = "กำไร " + dTPercent.ToString("#,##0.00") + "%";
                    }
                    else
                    {
                        lbProfit4.Text = "";
                    }

                    /********************/
                    dTPrice = Convert.ToDecimal(tbPrice5.Text);
                    if ((iProductProfitPercentType == 2) || (iProductProfitPercentType == 3))
                    {
                        dTDivPrice = dTPrice;
                    }

                    if (dTDivPrice > 0)
                    {
                        dTPercent = (new decimal(100) * (dTPrice - dTBuyPrice)) / (dTDivPrice);
                        lbProfit5.Text = "กำไร " + dTPercent.ToString("#,##0.00") + "%";
                    }
                    else
                    {
                        lbProfit5.Text = "";
                    }

                    /********************/
                    dTPrice = Convert.ToDecimal(tbMinPrice.Text);
                    if ((iProductProfitPercentType == 2) || (iProductProfitPercentType == 3))
                    {
                        dTDivPrice = dTPrice;
                    }

                    if (dTDivPrice > 0)
                    {
                        dTPercent = (new decimal(100) * (dTPrice - dTBuyPrice)) / (dTDivPrice);
                        lbMinProfit.Text = "กำไร " + dTPercent.ToString("#,##0.00") + "%";
                    }
                    else
                    {
                        lbMinProfit.Text = "";
                    }
                }
                catch
                {
                    // Any conversion failure clears all six labels, including ones already filled
                    // in this pass.
                    lbProfit1.Text = "";
                    lbProfit2.Text = "";
                    lbProfit3.Text = "";
                    lbProfit4.Text = "";
                    lbProfit5.Text = "";
                    lbMinProfit.Text = "";                    
                }
            }
        }

        /// <summary>
        /// Quantity breaks for prices 2-5 that are above 0 must rise strictly from box to box, and
        /// boxes at 0 are skipped. With 10, 0, 20, 15, box 3 is skipped, box 4 passes (20 &gt; 10)
        /// and box 5 fails as "must be more than 20" and gets focus. Only the first failure is
        /// reported, and ErrorMessage stays "" on success.
        /// </summary>
        private bool CheckNumPriceIsOK(out string ErrorMessage)
        {
            bool bReturn = true;

            decimal dTNumPrice2 = 0;
            decimal dTNumPrice3 = 0;
            decimal dTNumPrice4 = 0;
            decimal dTNumPrice5 = 0;
            // Holds the last positive quantity accepted so far. Box 2 is never tested itself; it
            // only sets the starting value.
            decimal dTPrev = 0;

            ErrorMessage = "";

            // ---------- dTNumPrice2 ---------- 
            dTNumPrice2 = Convert.ToDecimal(tbNumPrice2.Text);
            dTNumPrice3 = Convert.ToDecimal(tbNumPrice3.Text);
            dTNumPrice4 = Convert.ToDecimal(tbNumPrice4.Text);
            dTNumPrice5 = Convert.ToDecimal(tbNumPrice5.Text);
            if (dTNumPrice2 > 0)
            {
                dTPrev = dTNumPrice2;
            }

            if (dTNumPrice3 > 0)
            {
                if (dTNumPrice3 <= dTPrev)
                {
                    bReturn = false;
                    // The message shows the earlier quantity in the comma format with the shared
                    // decimal places.
                    ErrorMessage = "[" + "จำนวนที่ได้ราคาช่อง 3" + "]" + " ต้องมากกว่า " + dTPrev.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                    tbNumPrice3.Focus();
                }
                else
                {
                    dTPrev = dTNumPrice3;
                }
            }

            if (bReturn == true)
            {
                if (dTNumPrice4 > 0)
                {
                    if (dTNumPrice4 <= dTPrev)
                    {
                        bReturn = false;
                        ErrorMessage = "[" + "จำนวนที่ได้ราคาช่อง 4" + "]" + " ต้องมากกว่า " + dTPrev.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        tbNumPrice4.Focus();
                    }
                    else
                    {
                        dTPrev = dTNumPrice4;
                    }
                }
            }

            if (bReturn == true)
            {
                if (dTNumPrice5 > 0)
                {
                    if (dTNumPrice5 <= dTPrev)
                    {
                        bReturn = false;
                        ErrorMessage = "[" + "จำนวนที่ได้ราคาช่อง 5" + "]" + " ต้องมากกว่า " + dTPrev.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                        tbNumPrice5.Focus();
                    }
                    else
                    {
                        dTPrev = dTNumPrice5;
                    }
                }
            }

            return bReturn;
        }

        /// <summary>
        /// Inserts the new product (PN: MAX + 1) with its location, alert levels, the branches
        /// where it is not a hot product and its large pictures, in one transaction, after the
        /// checks that EditData makes; then adds it to fParent's list and clears the boxes for the
        /// next product.
        /// </summary>
        private void InsertData()
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            string strError = "";
            long lPN = 0;
            object o;
            int iDays;

            MakeTrueValue();
            // The checks run in order, and only the first failure is reported. Its box gets focus
            // where the branch sets it.
            if (tbName.Text == "")
            {
                strError = "กรุณาป้อนชื่อสินค้า !";
                tbName.Focus();
            }
            else if (cbSUnit.Text.Trim() == "")
            {
                strError = "กรุณาป้อนหน่วยสินค้า !";
                cbSUnit.Focus();
            }
            else if (!myClass.CheckDiscountPercentString(tbMDiscountP1.Text) || !myClass.CheckDiscountPercentString(tbMDiscountP2.Text) || !myClass.CheckDiscountPercentString(tbMDiscountP3.Text))
            {
                strError = "ส่วนลด % สมาชิก ป้อนไม่ถูกรูปแบบ" + LINE_CHANGE + "กรุณาป้อนส่วนลด % ให้ถูกรูปแบบ !";
            }
            else if (myClass.GetRealDiscountPercentFromString(tbMDiscountP1.Text) >= 100 || myClass.GetRealDiscountPercentFromString(tbMDiscountP2.Text) >= 100 || myClass.GetRealDiscountPercentFromString(tbMDiscountP3.Text) >= 100)
            {
                strError = "ส่วนลด % สมาชิก (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100" + LINE_CHANGE + "กรุณาป้อนส่วนลด % ให้ถูกต้อง !";
            }
            else if (!CheckNumPriceIsOK(out strError))
            {
            }
            else if (tbBarcode.Text != "" && myClass.IsDuplicateBarcode(tbBarcode.Text, out strError))
            {
                // IsDuplicateBarcode writes its own message into strError. An empty barcode is not
                // checked.
                tbBarcode.Focus();
            }
            // strError is also non-empty when CheckNumPriceIsOK or IsDuplicateBarcode failed,
            // since both write it through their out parameter.
            if (strError != "")
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Warranty is stored in days as years*365 + months*30 + days. For example, 1 year 2
            // months 5 days gives 365 + 60 + 5 = 430.
            iDays = Convert.ToInt32(tbYear.Text) * 365 + Convert.ToInt32(tbMonth.Text) * 30 + Convert.ToInt32(tbDay.Text);

            this.Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                // Product code uniqueness is checked before the transaction starts. An empty code
                // is not checked and is stored as NULL.
                if (tbProductCode.Text != "")
                {
                    cmd.CommandText = "SELECT COUNT(*) FROM Product WHERE ProductCode = @ProductCode";
                    cmd.Parameters.AddWithValue("@ProductCode", tbProductCode.Text);
                    if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                    {
                        strError = "รหัสสินค้า " + tbProductCode.Text + " มีอยู่แล้ว !";
                    }
                    // The reused command is cleared so the insert below starts with no parameters.
                    cmd.Parameters.Clear();
                }
                if (strError == "")
                {
                    // From here one transaction covers the new PN, the product row, its related
                    // rows and the large pictures.
                    cmd.Transaction = conn.BeginTransaction();
                    cmd.CommandText = "SELECT MAX(PN) FROM Product";
                    o = cmd.ExecuteScalar();
                    // The new PN is MAX(PN) + 1, or 1 when Product is empty. For example, a MAX of
                    // 57 gives 58.
                    lPN = (o == null || o == DBNull.Value) ? 1 : Convert.ToInt32(o) + 1;
                    // The array holds pairs: even indexes are column names and odd indexes are
                    // values. Empty text boxes store NULL, and combo boxes at index 0 store NULL.
                    // PrinterID stores the selected index itself. Status is 1 when checked and
                    // NULL otherwise.
                    object[] values = new object[] {
                        "PN", lPN, "ProductCode", tbProductCode.Text == "" ? (object)DBNull.Value : tbProductCode.Text, "Barcode", tbBarcode.Text == "" ? (object)DBNull.Value : tbBarcode.Text,
                        "Name", tbName.Text, "Price1", Convert.ToDecimal(tbPrice1.Text), "Price2", Convert.ToDecimal(tbPrice2.Text), "Price3", Convert.ToDecimal(tbPrice3.Text),
                        "Price4", Convert.ToDecimal(tbPrice4.Text), "Price5", Convert.ToDecimal(tbPrice5.Text), "MinPrice", Convert.ToDecimal(tbMinPrice.Text),
                        "StandardCost", Convert.ToDecimal(tbStandardCost.Text), "SUnit", cbSUnit.Text.Trim(),
                        "NumPrice2", Convert.ToDecimal(tbNumPrice2.Text), "NumPrice3", Convert.ToDecimal(tbNumPrice3.Text), "NumPrice4", Convert.ToDecimal(tbNumPrice4.Text), "NumPrice5", Convert.ToDecimal(tbNumPrice5.Text),
                        "VolumeID", cbProductVolume.SelectedIndex > 0 ? cbProductVolume.SelectedValue : DBNull.Value,
                        "ColorID", cbProductColor.SelectedIndex > 0 ? cbProductColor.SelectedValue : DBNull.Value,
                        "SizeID", cbProductSize.SelectedIndex > 0 ? cbProductSize.SelectedValue : DBNull.Value,
                        "Width", Convert.ToDecimal(tbWidth.Text), "Length", Convert.ToDecimal(tbLength.Text), "Height", Convert.ToDecimal(tbHeight.Text),
                        "Weight", Convert.ToDecimal(tbWeight.Text), "GrossWeight", Convert.ToDecimal(tbGrossWeight.Text), "AllowDecimal", cbAllowDecimal.Checked ? 1 : 0,
                        "MDiscountP1String", tbMDiscountP1.Text, "MDiscountP1", myClass.GetRealDiscountPercentFromString(tbMDiscountP1.Text),
                        "MDiscountP2String", tbMDiscountP2.Text, "MDiscountP2", myClass.GetRealDiscountPercentFromString(tbMDiscountP2.Text),
                        "MDiscountP3String", tbMDiscountP3.Text, "MDiscountP3", myClass.GetRealDiscountPercentFromString(tbMDiscountP3.Text),
                        "GroupID", cbProductGroup.SelectedValue ?? 0, "BrandID", cbBrand.SelectedValue ?? 0,
                        "MainSupplier", tbMainSupplier.Text == "" ? (object)DBNull.Value : tbMainSupplier.Text,
                        "VatStatus", cbVatStatus.Checked ? 1 : 0, "CanCollectPoint", cbCanCollectPoint.Checked ? 1 : 0, "Point", Convert.ToDecimal(tbPoint.Text),
                        "Warranty", iDays, "HotProduct", cbHotProduct.Checked ? 1 : 0,
                        "PicName", lbPicName.Text == "" ? (object)DBNull.Value : lbPicName.Text,
                        "PrinterID", cbPrinterID.SelectedIndex > 0 ? (object)cbPrinterID.SelectedIndex : DBNull.Value,
                        "Comment", tbComment.Text == "" ? (object)DBNull.Value : tbComment.Text, "ShowOnWeb", cbShowOnWeb.Checked ? 1 : 0,
                        "PicSmall", lbPicSmall.Text == "" ? (object)DBNull.Value : lbPicSmall.Text, "WebDetail", tbWebDetail.Text == "" ? (object)DBNull.Value : tbWebDetail.Text,
                        "Status", cbStatus.Checked ? (object)1 : DBNull.Value, "CONumber", lLoginONumber, "UONumber", lLoginONumber };
                    string strNames = "", strValues = "";
                    // A pair ("Name", "Soap") adds column Name and parameter @Name = "Soap". Both
                    // lists end in a comma, which the CTime,UTime part completes.
                    for (int i = 0; i < values.Length; i += 2)
                    {
                        strNames += values[i] + ",";
                        strValues += "@" + values[i] + ",";
                        cmd.Parameters.AddWithValue("@" + values[i], values[i + 1]);
                    }
                    cmd.CommandText = "INSERT INTO Product(" + strNames + "CTime,UTime) VALUES(" + strValues + "GetDate(),GetDate())";
                    cmd.ExecuteNonQuery();
                    // These parameters are shared by the follow-up inserts. The command keeps the
                    // open transaction.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                    cmd.Parameters.AddWithValue("@PN", lPN);
                    cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                    // A location row is written for the current branch only, and only when a
                    // location is typed.
                    if (tbLocation.Text != "")
                    {
                        cmd.CommandText = "INSERT INTO ProductLocation(BranchNumber,PN,Location,CONumber,UONumber,CTime,UTime) VALUES(@BranchNumber,@PN,@Location,@ONumber,@ONumber,GetDate(),GetDate())";
                        cmd.Parameters.AddWithValue("@Location", tbLocation.Text);
                        cmd.ExecuteNonQuery();
                    }
                    // An alert-level row is written only when cbAlert is checked.
                    if (cbAlert.Checked)
                    {
                        cmd.CommandText = "INSERT INTO ProductAlert(BranchNumber,PN,NumAlert,NumMustHave,CONumber,UONumber,CTime,UTime) VALUES(@BranchNumber,@PN,@NumAlert,@NumMustHave,@ONumber,@ONumber,GetDate(),GetDate())";
                        cmd.Parameters.AddWithValue("@NumAlert", Convert.ToDecimal(tbNumAlert.Text));
                        cmd.Parameters.AddWithValue("@NumMustHave", Convert.ToDecimal(tbNumMustHave.Text));
                        cmd.ExecuteNonQuery();
                    }
                    // One row is inserted per branch in HotProductExceptBranchDataSet, reusing one
                    // int parameter. An empty table inserts nothing.
                    cmd.CommandText = "INSERT INTO HotProductExceptBranch(PN,BranchNumber,CONumber,UONumber,CTime,UTime) VALUES(@PN,@ExceptBranch,@ONumber,@ONumber,GetDate(),GetDate())";
                    cmd.Parameters.Add("@ExceptBranch", SqlDbType.Int);
                    foreach (DataRow row in HotProductExceptBranchDataSet.Tables["HotProductExceptBranch"].Rows)
                    {
                        cmd.Parameters["@ExceptBranch"].Value = row["BranchNumber"];
                        cmd.ExecuteNonQuery();
                    }
                    cmd.Parameters.Clear();
                    // lbPN gets the new PN before InsertProductPicLarge runs, and that method
                    // receives the command with its open transaction.
                    lbPN.Text = lPN.ToString();
                    InsertProductPicLarge(cmd);
                    // The commit is reached only if every insert above succeeded.
                    cmd.Transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                // A failure in any step lands here without a commit. SqlConnection.Close rolls
                // back a pending transaction, so nothing from this attempt is kept.
                strError = ex.Message;
            }
            conn.Close();
            this.Cursor = Cursors.Default;
            if (strError != "")
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // AddUnitName is called only after a successful insert.
            myClass.AddUnitName(cbSUnit.Text);
            // The parent's list is updated only when the form was opened from a parent.
            if (fParent != null)
            {
                DataTable dt = fParent.ProductDataSet.Tables["Product"];
                DataRow row = dt.NewRow();
                // Uses the same pair form as the insert, but with booleans for the check boxes,
                // colour and size names, local times, FinishProduct false, and alert values that
                // are NULL unless cbAlert is checked.
                object[] show = new object[] { "PN", lPN, "ProductCode", tbProductCode.Text, "Barcode", tbBarcode.Text, "Name", tbName.Text,
                    "ProductColorName", cbProductColor.SelectedIndex > 0 ? cbProductColor.Text : "", "ProductSizeName", cbProductSize.SelectedIndex > 0 ? cbProductSize.Text : "",
                    "Price1", Convert.ToDecimal(tbPrice1.Text), "Price2", Convert.ToDecimal(tbPrice2.Text), "Price3", Convert.ToDecimal(tbPrice3.Text),
                    "Price4", Convert.ToDecimal(tbPrice4.Text), "Price5", Convert.ToDecimal(tbPrice5.Text), "MinPrice", Convert.ToDecimal(tbMinPrice.Text),
                    "StandardCost", Convert.ToDecimal(tbStandardCost.Text), "SUnit", cbSUnit.Text.Trim(), "AllowDecimal", cbAllowDecimal.Checked,
                    "NumPrice2", Convert.ToDecimal(tbNumPrice2.Text), "NumPrice3", Convert.ToDecimal(tbNumPrice3.Text), "NumPrice4", Convert.ToDecimal(tbNumPrice4.Text), "NumPrice5", Convert.ToDecimal(tbNumPrice5.Text),
                    "MDiscountP1String", tbMDiscountP1.Text, "MDiscountP1", myClass.GetRealDiscountPercentFromString(tbMDiscountP1.Text),
                    "MDiscountP2String", tbMDiscountP2.Text, "MDiscountP2", myClass.GetRealDiscountPercentFromString(tbMDiscountP2.Text),
                    "MDiscountP3String", tbMDiscountP3.Text, "MDiscountP3", myClass.GetRealDiscountPercentFromString(tbMDiscountP3.Text),
                    "Width", Convert.ToDecimal(tbWidth.Text), "Length", Convert.ToDecimal(tbLength.Text), "Height", Convert.ToDecimal(tbHeight.Text), "Weight", Convert.ToDecimal(tbWeight.Text),
                    "GroupID", cbProductGroup.SelectedValue ?? 0, "BrandID", cbBrand.SelectedValue ?? 0, "MainSupplier", tbMainSupplier.Text,
                    "VatStatus", cbVatStatus.Checked, "CanCollectPoint", cbCanCollectPoint.Checked, "Point", Convert.ToDecimal(tbPoint.Text),
                    "Warranty", iDays, "HotProduct", cbHotProduct.Checked, "FinishProduct", false, "GrossWeight", Convert.ToDecimal(tbGrossWeight.Text),
                    "PicName", lbPicName.Text, "Location", tbLocation.Text, "Comment", tbComment.Text, "CTime", DateTime.Now, "UTime", DateTime.Now,
                    "VolumeID", cbProductVolume.SelectedIndex > 0 ? cbProductVolume.SelectedValue : DBNull.Value,
                    "ColorID", cbProductColor.SelectedIndex > 0 ? cbProductColor.SelectedValue : DBNull.Value,
                    "SizeID", cbProductSize.SelectedIndex > 0 ? cbProductSize.SelectedValue : DBNull.Value,
                    "PrinterID", cbPrinterID.SelectedIndex > 0 ? (object)cbPrinterID.SelectedIndex : DBNull.Value,
                    "NumAlert", cbAlert.Checked ? (object)Convert.ToDecimal(tbNumAlert.Text) : DBNull.Value, "NumMustHave", cbAlert.Checked ? (object)Convert.ToDecimal(tbNumMustHave.Text) : DBNull.Value,
                    "ShowOnWeb", cbShowOnWeb.Checked, "PicSmall", lbPicSmall.Text, "WebDetail", tbWebDetail.Text, "Status", cbStatus.Checked ? (object)1 : DBNull.Value };
                for (int i = 0; i < show.Length; i += 2)
                {
                    // Only columns the parent table has are set. A value the column rejects with
                    // ArgumentException is skipped, and that column keeps its default.
                    if (dt.Columns.Contains((string)show[i]))
                    {
                        try { row[(string)show[i]] = show[i + 1]; }
                        catch (ArgumentException) { }
                    }
                }
                dt.Rows.Add(row);
                fParent.dtGProduct.AutoSizeColumns();
                // Selects the new last row and refreshes the item count label from the grid's row
                // count.
                fParent.dtGProduct.Row = fParent.dtGProduct.RowCount - 1;
                fParent.lbNumberItems.Text = fParent.dtGProduct.RowCount.ToString() + " รายการ";
            }
            MessageBox.Show("เพิ่มรายการเสร็จเรียบร้อยแล้ว", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Only PN, name, code and barcode are cleared. Every other field keeps its value for
            // entering the next product.
            lbPN.Text = "";
            tbName.Text = "";
            tbProductCode.Text = "";
            tbBarcode.Text = "";
            tbName.Focus();
        }
    }
}
