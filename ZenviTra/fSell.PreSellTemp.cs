/*
 * Supports the sell form's price-type switch, stock refresh, input cleanup and the pre-save check
 * of a bill. Bill lines live in the SellD table of SellDDataSet, keyed by Item, with SItem marking
 * product-set components; they are mirrored by the dtGProduct grid and by ProductDataSet.
 * RefreshStock writes current Stock sums into the NumStock columns. MakePreSellTemp later reads
 * those columns while folding SellD into one SellTemp row per PN, then applies the bill-wide
 * discount, VAT and stock and serial checks. Localized text comes from
 * myClass.GetObjectFromFormLangDataSet into shared form fields, and each message reads them right
 * after lookup.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fSell.
	/// </summary>
	public partial class fSell : System.Windows.Forms.Form
	{
        /// <summary>
        /// Checks a new price-type choice against the user's rights, then may re-price the lines
        /// already entered.
        /// </summary>
        private void cbPriceType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Nothing runs unless m_bDocbPriceType_SelectedIndexChanged is true and
            // m_bSaveOriginalEditBillBeforeCancel is false. With either flag otherwise, a
            // selection change is accepted with no permission check and no question.
            if (m_bDocbPriceType_SelectedIndexChanged)
            {
                if (!m_bSaveOriginalEditBillBeforeCancel)
                {
                    bool bCanChangeType = true;
                    // Index 0 is never checked. Indexes 1 to 4 map to m_bCanUseProductPrice2
                    // through m_bCanUseProductPrice5, and the digit shown in each message is the
                    // index plus one. An index above 4 also passes with no check.
                    if (cbPriceType.SelectedIndex == 1)
                    {
                        if (!m_bCanUseProductPrice2)
                        {
                            bCanChangeType = false;
                            // Both localized halves are fetched into shared form fields and shown
                            // at once, with the price-type number placed between them.
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedText1", out m_strFormLangObjectText, out m_fFormLangFont); //คุณไม่ได้รับสิทธิ์ในการใช้เพื่อประเภทราคา คุณสามารถใช้เฉพาะประเภทราคาปกติ
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedText2", out m_strFormLangObjectText2, out m_fFormLangFont); //เท่านั้น
                            MessageBox.Show(m_strFormLangObjectText + " 2 " + m_strFormLangObjectText2, "Permission Deny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Setting SelectedIndex to 0 raises the combo's SelectedIndexChanged
                            // event again when the index really changes. If this method handles
                            // that event, it runs again for index 0, which needs no permission,
                            // and may ask the re-pricing question there. In the current pass
                            // bCanChangeType stays false, so no question is asked.
                            cbPriceType.SelectedIndex = 0;
                        }
                    }
                    else if (cbPriceType.SelectedIndex == 2)
                    {
                        if (!m_bCanUseProductPrice3)
                        {
                            bCanChangeType = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedText1", out m_strFormLangObjectText, out m_fFormLangFont); //คุณไม่ได้รับสิทธิ์ในการใช้เพื่อประเภทราคา คุณสามารถใช้เฉพาะประเภทราคาปกติ
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedText2", out m_strFormLangObjectText2, out m_fFormLangFont); //เท่านั้น
                            MessageBox.Show(m_strFormLangObjectText + " 3 " + m_strFormLangObjectText2, "Permission Deny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            cbPriceType.SelectedIndex = 0;
                        }
                    }
                    else if (cbPriceType.SelectedIndex == 3)
                    {
                        if (!m_bCanUseProductPrice4)
                        {
                            bCanChangeType = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedText1", out m_strFormLangObjectText, out m_fFormLangFont); //คุณไม่ได้รับสิทธิ์ในการใช้เพื่อประเภทราคา คุณสามารถใช้เฉพาะประเภทราคาปกติ
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedText2", out m_strFormLangObjectText2, out m_fFormLangFont); //เท่านั้น
                            MessageBox.Show(m_strFormLangObjectText + " 4 " + m_strFormLangObjectText2, "Permission Deny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            cbPriceType.SelectedIndex = 0;
                        }
                    }
                    else if (cbPriceType.SelectedIndex == 4)
                    {
                        if (!m_bCanUseProductPrice5)
                        {
                            bCanChangeType = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedText1", out m_strFormLangObjectText, out m_fFormLangFont); //คุณไม่ได้รับสิทธิ์ในการใช้เพื่อประเภทราคา คุณสามารถใช้เฉพาะประเภทราคาปกติ
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedText2", out m_strFormLangObjectText2, out m_fFormLangFont); //เท่านั้น
                            MessageBox.Show(m_strFormLangObjectText + " 5 " + m_strFormLangObjectText2, "Permission Deny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            cbPriceType.SelectedIndex = 0;
                        }
                    }

                    if (bCanChangeType)
                    {
                        // The question is asked only when m_bAskForChangePriceType is set and the
                        // grid holds at least one line. With an empty grid there is nothing to
                        // re-price, so the handler just returns.
                        if (m_bAskForChangePriceType)
                        {
                            if (dtGProduct.RowCount > 0)
                            {
                                String strMessage = "";
                                int iPriceTypeNumber = 0;
                                iPriceTypeNumber = cbPriceType.SelectedIndex + 1;
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedQuestion1_1", out m_strFormLangObjectText, out m_fFormLangFont); //ต้องการเปลี่ยนรายการสินค้าที่เลือกไว้แล้ว
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedQuestion1_2", out m_strFormLangObjectText2, out m_fFormLangFont); //เป็นประเภทราคา    
                                // cbPriceType.Text, the visible name of the chosen type, goes
                                // between the two localized pieces.
                                strMessage = m_strFormLangObjectText + " " + cbPriceType.Text + " " + m_strFormLangObjectText2;                              
                                // When myClass.bCanUseProductSet is set, a third localized line is
                                // added after a newline. The single Yes/No answer then covers the
                                // whole text.
                                if (myClass.bCanUseProductSet)
                                {
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "cbPriceType_SelectedIndexChangedQuestion1_3", out m_strFormLangObjectText3, out m_fFormLangFont); //และต้องการใช้แบบเรียงลำดับล่าสุดหรือไม่
                                    strMessage += "\n" + m_strFormLangObjectText3;
                                }
                                // MessageBoxDefaultButton.Button2 makes No the default, so
                                // pressing Enter leaves existing prices untouched. Only Yes calls
                                // RefreshPriceAndDiscount.
                                DialogResult d = MessageBox.Show(strMessage, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (d == DialogResult.Yes)
                                {
                                    RefreshPriceAndDiscount();
                                }
                            }
                            else
                                return;
                        }
                    }//if (bCanChangeType)
                }
            }
        }

        private void btRefreshStock_Click(object sender, System.EventArgs e)
        {
            RefreshStock();
        }

        /// <summary>
        /// Reloads on-hand stock for each stocked bill line from the Stock table and writes it into
        /// SellD and, for ordinary lines, into the matching ProductDataSet row. It then redraws the
        /// product-set, serial and expiry panels. One connection and one command are reused, with
        /// one query per line.
        /// </summary>
        private void RefreshStock()
        {
            SqlConnection Con = new SqlConnection(myClass.ConnectionString);
            SqlCommand Cmd = Con.CreateCommand();
            SqlDataReader Reader;
            int i,j;
            Int64 PN;
            DataRow[] dr = null;

            Con.Open();
            
            // The filter drops Type 2 rows and Type 1 rows whose SItem is 0. It keeps ordinary
            // lines and the component rows of product sets, in Item order. Example: a set header
            // (Type 1, SItem 0) is skipped, but its components (Type 1, SItem 1, 2, ...) are each
            // refreshed.
            dr = SellDDataSet.Tables["SellD"].Select("Type<>2 AND (Type<>1 OR SItem<>0)", "Item ASC");
            for (i = 0; i < dr.Length; i++)
            {
                //คำนวณสต็อค และ update stock
                PN = Convert.ToInt32(dr[i]["PN"]);
                // Item is used as a 1-based grid position. Item 3 reads grid row 2, and that row's
                // RowIndex picks the ProductDataSet row to update.
                j = Convert.ToInt32(dr[i]["Item"]);                
                // Sums every stock row of this branch and PN whose CanUseTime falls on or before
                // the end of the bill date. The date is written month-day-year with 23:59:59.99,
                // so stock usable at any time on that day is counted.
                Cmd.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND PN=" + PN + " AND CanUseTime<='" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString() + " 23:59:59.99'";
                Reader = Cmd.ExecuteReader();
                // An aggregate SELECT without GROUP BY returns exactly one row, so this loop body
                // runs once per line. When no stock rows match, the sums come back as NULL.
                while (Reader.Read())
                {
                    // Only the first sum is tested for NULL. When it is NULL, the else branch
                    // stores zero for all three figures in the same places the found values would
                    // go.
                    if (!Reader.IsDBNull(0))
                    {
                        //เอาสต็อค update ลง SellProduct และ Product
                        dr[i]["NumStock"] = Convert.ToDecimal(Reader.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                        dr[i]["NumStockNS"] = Convert.ToDecimal(Reader.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
                        dr[i]["NumStockS"] = Convert.ToDecimal(Reader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                        // Within the filtered rows Type is never 2, so this test separates
                        // ordinary lines from set components. Only ordinary lines copy the figures
                        // into ProductDataSet; components update only their SellD row.
                        if (Convert.ToInt32(dr[i]["Type"]) != 2 && Convert.ToInt32(dr[i]["Type"]) != 1)
                        {
                            ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(j - 1).RowIndex]["NumStock"] = Convert.ToDecimal(Reader.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                            ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(j - 1).RowIndex]["NumStockNS"] = Convert.ToDecimal(Reader.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
                            ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(j - 1).RowIndex]["NumStockS"] = Convert.ToDecimal(Reader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                    }
                    else
                    {
                        //เอาสต็อค update ลง SellProduct และ Product
                        dr[i]["NumStock"] = 0;
                        dr[i]["NumStockNS"] = 0;
                        dr[i]["NumStockS"] = 0;
                        if (Convert.ToInt32(dr[i]["Type"]) != 2 && Convert.ToInt32(dr[i]["Type"]) != 1)
                        {
                            ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(j - 1).RowIndex]["NumStock"] = 0;
                            ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(j - 1).RowIndex]["NumStockNS"] = 0;
                            ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(j - 1).RowIndex]["NumStockS"] = 0;
                        }
                    }
                }
                // The reader must be closed before the next ExecuteReader on this connection.
                // Without multiple active result sets, a connection with an open reader rejects
                // another command.
                Reader.Close();
            }
            Con.Close();
            // When dtGProductSet has rows, the set view is redrawn, and the serial panel is
            // cleared and its labels reset to zero items. ShowSerialNumber and ShowExpire are then
            // called with 2. Otherwise both are called with Def.ShowSerialNumberType.Show.
            if (dtGProductSet.RowCount > 0)
            {
                ShowProductSet();
                
                SNShowDataSet.Tables["SellSN"].Rows.Clear();
                lbProductName.Text = "";
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont); //รายการ
                lbMaxSerial.Text = "Max 0 " + m_strFormLangObjectText;//รายการ
                lbNumberItems3.Text = "0 " + m_strFormLangObjectText;//รายการ
                ShowSerialNumber(2);
                ShowExpire(2);
            }
            else
            {
                ShowSerialNumber((int)Def.ShowSerialNumberType.Show);
                ShowExpire((int)Def.ShowSerialNumberType.Show);
            }
            // The status label reports the refresh even when no lines were refreshed.
            lbLastInputItem.Text = "Refresh Stock.";
        }

        /// <summary>
        /// Settles edited fields before the bill is saved. It calls tbDCPercentLeave,
        /// tbCreditLeave, tbPercentVatLeave and tbDCCashLeave directly, so whatever those routines
        /// do on leaving a box happens even if the user never left it.
        /// </summary>
        private void MakeTrueValue()
        {
            tbDCPercentLeave();
            tbCreditLeave();
            tbPercentVatLeave();
            tbDCCashLeave();

            // If the date picker still has focus, focus moves to btOK and back. The picker goes
            // through its focus-loss events, and the user's focus position is kept.
            if (dpDate.Focused == true)
            {
                btOK.Focus();
                dpDate.Focus();
            }

            // Bill number, comment and PO number are fully trimmed. The remaining six boxes lose
            // only trailing spaces, so leading spaces are kept.
            tbBillNumber.Text = tbBillNumber.Text.Trim();
            tbComment.Text = tbComment.Text.Trim();
            tbPONumber.Text = tbPONumber.Text.Trim();
            tbTermOfPayment.Text = tbTermOfPayment.Text.TrimEnd();
            tbIncoterms.Text = tbIncoterms.Text.TrimEnd();
            tbModeOfShipment.Text = tbModeOfShipment.Text.TrimEnd();
            tbPortOfLoading.Text = tbPortOfLoading.Text.TrimEnd();
            tbPortOfDischarge.Text = tbPortOfDischarge.Text.TrimEnd();
            tbCountryOfOrigin.Text = tbCountryOfOrigin.Text.TrimEnd();
        }
        
        private void btOK_Click(object sender, System.EventArgs e)
        {
            SaveSellBill();
        }

        /// <summary>
        /// Rebuilds SellTemp from the SellD lines and checks it before a save. SellTemp gets one
        /// row per PN with a quantity scaled by NumSPerLUnit, a net unit price and stock figures.
        /// On the first failed check it returns false with a localized ErrorMessage and an empty
        /// SellTemp; on success ErrorMessage stays empty. Stock is not re-queried here, so SellD's
        /// NumStock columns and SellSN must already be filled.
        /// </summary>
        private bool MakePreSellTemp(out String ErrorMessage)
        {
            int i;
            bool bCanSave = true;
            decimal Number, NumberSum, Price, PriceAll, DiscountRow, sumDiscountRow;
            DateTime date = DateTime.Now;
            DataRow[] DataRowArray = null;
            DataRow[] DataRowArray2 = null;
            Int64 PN = 0;
            decimal NumSPerLUnit,NumStockS,NumStockNS;
            String Name="";
            int Item,SItem;
            decimal Change, fDCPrice, DiscountSAll, DiscountFactor;
            Int64 Type;
            decimal NumStock,Price2;
            SqlConnection Con = new SqlConnection(myClass.ConnectionString);
            SqlCommand Cmd = Con.CreateCommand();
            SqlDataReader Reader;            
            decimal SellPrice, TotalSellPrice;
            bool bVatStatus=true;
            decimal SellTempPrice;
            decimal PercentVat;

            //price
            decimal SaveTotalPrice,SaveSumPrice;
                       
            ErrorMessage = "";            
            // The VAT percent is read once from the text box after passing through
            // myClass.CutComma. Text that is not a number throws here, before SellTemp is touched.
            PercentVat = Convert.ToDecimal(myClass.CutComma(tbPercentVat.Text));
            Con.Open();

            // SellTemp is cleared at the start of each call, so rows from an earlier run never mix
            // with new ones.
            SellTempDataSet.Tables["SellTemp"].Rows.Clear();
            for (i = 0; i < dtGProduct.RowCount; i++)
            {
                // First pass: each product-set line in the grid has its Price split over its
                // component rows in SellD (same Item, SItem not 0). Each component's share is in
                // proportion to its value, Number times SellPrice.
                if (Convert.ToInt32(dtGProduct.GetRow(i).Cells["Type"].Value) == 1)//product set
                {
                    SellPrice = Convert.ToDecimal(dtGProduct.GetRow(i).Cells["Price"].Value);
                    DataRowArray = SellDDataSet.Tables["SellD"].Select("Item = " + Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value) + " AND SItem <> 0");
                    TotalSellPrice = 0;

                    for (int ii = 0; ii < DataRowArray.Length; ii++)
                    {
                        Price = Convert.ToDecimal(DataRowArray[ii]["SellPrice"]);
                        // A component with a zero sell price is valued at a buy price from Stock
                        // for this branch and PN. TOP 1 without ORDER BY takes whichever row the
                        // server returns first. A missing or zero buy price becomes 1, and the
                        // value used is written back into the component's SellPrice.
                        if (Price == 0)
                        {
                            //หาราคาถัวเฉลี่ย -----------------------------
                            PN = Convert.ToInt32(DataRowArray[ii]["PN"]);
                            decimal BuyPrice = 0;
                            Cmd.CommandText = "SELECT Top 1 Stock.BuyPrice FROM Stock WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString() + " AND Stock.PN = " + PN.ToString();
                            Reader = Cmd.ExecuteReader();
                            if (Reader.Read())
                            {
                                BuyPrice = Reader.GetDecimal(0);
                            }
                            Reader.Close();
                            if (BuyPrice == 0)
                            {
                                BuyPrice = 1;
                            }
                            Price = BuyPrice;
                            DataRowArray[ii]["SellPrice"] = Price;
                            //ทำเสร็จหา ราคาถัวเฉลี่ย -----------------------------
                        }
                        TotalSellPrice += Convert.ToDecimal(DataRowArray[ii]["Number"]) * Price;
                    }
                    // If the weighted total is still zero, every component is reset to SellPrice
                    // 1. The split then falls back to plain quantities.
                    if (TotalSellPrice == 0)
                    {
                        for (int ii = 0; ii < DataRowArray.Length; ii++)
                        {
                            DataRowArray[ii]["SellPrice"] = 1;
                            TotalSellPrice += Convert.ToDecimal(DataRowArray[ii]["Number"]);
                        }
                    }

                    for (int ii = 0; ii < DataRowArray.Length; ii++)
                    {
                        Number = Convert.ToDecimal(DataRowArray[ii]["Number"]);
                        Price = Convert.ToDecimal(DataRowArray[ii]["SellPrice"]);
                        // Number cancels out, leaving SellPrice * Price / TotalSellPrice per
                        // component unit. Example: a set price of 300, with component A at 2 units
                        // of 50 and B at 1 unit of 100, gives a total of 200. A gets 300*50/200 =
                        // 75 and B gets 300*100/200 = 150, and 2*75 + 150 = 300 restores the set
                        // price.
                        Price2 = SellPrice * Number * Price / TotalSellPrice / Number;
                        DataRowArray[ii]["Price"] = Price2;
                    }
                }
            }

            //---------------หา pre-sale temp ก่อน เพื่อตรวจสอบราคา สต๊อกและเลขที่ สินค้า ใหลถ้าราคา สต๊อค และ เลขที่ สินค้าไม่ถูกต้อง จะพิมพ์ลงในใบเสร็จ
            DataRowArray = SellDDataSet.Tables["SellD"].Select("PN > 0");
            // Second pass: each SellD row with PN above 0 is folded into SellTemp. The loop stops
            // at the first row that clears bCanSave, and ErrorMessage then describes that row.
            for (i = 0; i < DataRowArray.Length && bCanSave; i++)
            {
                PN = Convert.ToInt32(DataRowArray[i]["PN"]);
                Number = Convert.ToDecimal(DataRowArray[i]["Number"]);
                NumSPerLUnit = Convert.ToDecimal(DataRowArray[i]["NumSPerLUnit"]);
                Price = Convert.ToDecimal(DataRowArray[i]["Price"]);
                Name = Convert.ToString(DataRowArray[i]["Name"]).TrimEnd();
                Item = Convert.ToInt32(DataRowArray[i]["Item"]);
                SItem = Convert.ToInt32(DataRowArray[i]["SItem"]);
                Type = Convert.ToInt32(DataRowArray[i]["Type"]);
                NumStock = Convert.ToDecimal(DataRowArray[i]["NumStock"]);
                NumStockS = Convert.ToDecimal(DataRowArray[i]["NumStockS"]);
                NumStockNS = Convert.ToDecimal(DataRowArray[i]["NumStockNS"]);

                // A row without a VatStatus stops the save. SellTemp needs the flag both for
                // merging rows and for the VAT step later.
                if (!DataRowArray[i].IsNull("VatStatus"))
                {
                    bVatStatus = Convert.ToBoolean(DataRowArray[i]["VatStatus"]);                    
                }
                else
                {
                    bCanSave = false;
                    ErrorMessage = "สินค้า '" + Name + "'\nยังไม่มีการระบุสถานะ VatStatus\nกรุณาติดต่อ FenvoNix เพื่อทำการแก้ไข !";
                }
                
                if (bCanSave)
                {
                    //-Calculate-Discount-Row------------------------
                    if (SItem == 0)
                    {
                        // Only rows with SItem 0 carry a line discount; component rows use 0. The
                        // discount is spread per unit and rounded to the configured places:
                        // DiscountRow 10 on Number 4 takes 2.5 off the unit Price. A zero or
                        // negative quantity gets no per-unit discount.
                        DiscountRow = Convert.ToDecimal(DataRowArray[i]["DiscountRow"]);
                    }
                    else
                    {
                        DiscountRow = 0;
                    }

                    if (Number > 0)
                    {
                        sumDiscountRow = DiscountRow / Number;
                    }
                    else
                    {
                        sumDiscountRow = 0;
                    }
                    sumDiscountRow = Convert.ToDecimal(sumDiscountRow.ToString(myClass.GetDecimalPlacesFormatString()));

                    Price = Price - sumDiscountRow;
                    //---------
                    Change = 1;
                    // Change multiplies the quantity. It stays 1 except for set components, where
                    // it becomes the Number of the set's header row (Type 1, SItem 0, same Item).
                    // Example: a component with Number 2 in a set sold 3 times counts as 6.
                    if (Type == 1 && SItem > 0)
                    {
                        DataRowArray2 = SellDDataSet.Tables["SellD"].Select("Type = 1 AND SItem = 0 AND Item = " + Item.ToString());
                        if (DataRowArray2.Length != 0)
                        {
                            Change = Convert.ToDecimal(DataRowArray2[0]["Number"]);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Error cannot read Item from SItem", "Program Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            Close();
                        }
                    }
                    // Rows are keyed by PN alone, so one product entered on several lines or
                    // inside several sets ends up in a single SellTemp row.
                    DataRowArray2 = SellTempDataSet.Tables["SellTemp"].Select("PN = " + PN.ToString());
                    if (DataRowArray2.Length == 0)
                    {
                        DataRow NewRow = null;
                        NewRow = SellTempDataSet.Tables["SellTemp"].NewRow();
                        NewRow["PN"] = PN;
                        NewRow["Name"] = Name;
                        NewRow["NumberNS"] = 0;
                        NewRow["NumberS"] = 0;
                        // Quantity is scaled by NumSPerLUnit, rounded, multiplied by Change and
                        // rounded again. Price is divided by NumSPerLUnit, so quantity times price
                        // keeps the line value. Example: Number 2, NumSPerLUnit 12 and Price 120
                        // give 24 units at 10.
                        NumberSum = Number * NumSPerLUnit;
                        NumberSum = Convert.ToDecimal(NumberSum.ToString(myClass.GetDecimalPlacesFormatString()));
                        NumberSum = NumberSum * Change;
                        NumberSum = Convert.ToDecimal(NumberSum.ToString(myClass.GetDecimalPlacesFormatString()));
                        NewRow["Number"] = NumberSum;
                        NewRow["Price"] = Price / NumSPerLUnit;
                        NewRow["NumStock"] = NumStock;
                        NewRow["NumStockS"] = NumStockS;
                        NewRow["NumStockNS"] = NumStockNS;
                        NewRow["VatStatus"] = bVatStatus;
                        SellTempDataSet.Tables["SellTemp"].Rows.Add(NewRow);
                    }
                    else
                    {
                        // Merging needs the same VatStatus. A PN seen with two different VatStatus
                        // values stops the save.
                        if (bVatStatus == Convert.ToBoolean(DataRowArray2[0]["VatStatus"]))
                        {
                            NumberSum = Convert.ToDecimal(DataRowArray2[0]["Number"]);
                            PriceAll = Convert.ToDecimal(DataRowArray2[0]["Price"]);
                            Number = Number * NumSPerLUnit;
                            Number = Convert.ToDecimal(Number.ToString(myClass.GetDecimalPlacesFormatString()));
                            Number = Number * Change;
                            Number = Convert.ToDecimal(Number.ToString(myClass.GetDecimalPlacesFormatString()));
                            DataRowArray2[0]["Number"] = NumberSum + Number;
                            // The stored price becomes a quantity-weighted average. Example: 4
                            // units at 10 merged with 6 at 15 gives (40 + 90) / 10 = 13 for 10
                            // units.
                            DataRowArray2[0]["Price"] = (NumberSum * PriceAll + Number * (Price / NumSPerLUnit)) / (NumberSum + Number);
                        }
                        else
                        {
                            bCanSave = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError1_1", out m_strFormLangObjectText, out m_fFormLangFont); //ไม่สามารถบันทึกบิลนี้ได้เพราะ สถานะ ภาษีมูลค่าเพิ่ม 
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError1_2", out m_strFormLangObjectText2, out m_fFormLangFont); //ของสินค้านี้ ไม่ตรงกับ VatStatus ของเดิม กรุณาติดต่อ FenvoNix เพื่อทำการตรวจสอบ !
                            ErrorMessage = m_strFormLangObjectText + " : " + Name + "\n" + m_strFormLangObjectText2;
                        }
                    }//if (DataRowArray2.Length != 0)

                }//if (bCanSave)                

            }//for (i = 0; i < DataRowArray.Length; i++)

            // The bill-wide discount is worked out as a share of the pre-discount sum, which is
            // lbMoney plus lbDCPoint. Example: a sum of 1000 against a total of 900 gives
            // DiscountFactor 10 and DiscountSAll 0.9, so each price is multiplied by 0.9. A sum of
            // zero or less means no discount.
            if (bCanSave)
            {
                //[CAL-DISCOUNT-FACTOR----------------------------
                SaveSumPrice = Convert.ToDecimal(myClass.CutComma(lbMoney.Text)) + Convert.ToDecimal(myClass.CutComma(lbDCPoint.Text));
                // cbVatType index 0 compares against lbSumMoney; any other index compares against
                // lbTotalPrice.
                if (cbVatType.SelectedIndex == 0)//ในราคา
                {
                    SaveTotalPrice = Convert.ToDecimal(myClass.CutComma(lbSumMoney.Text));
                }
                else
                {
                    SaveTotalPrice = Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text));
                }
                fDCPrice = SaveSumPrice - SaveTotalPrice;

                if (SaveSumPrice > 0)
                {
                    DiscountFactor = (100 * fDCPrice) / SaveSumPrice;
                }
                else
                {
                    DiscountFactor = 0;
                }

                DiscountSAll = 1 - (DiscountFactor / 100);
                //]CAL-DISCOUNT-FACTOR----------------------------

                for (i = 0; i < SellTempDataSet.Tables["SellTemp"].Rows.Count; i++)
                {
                    SellTempPrice = Convert.ToDecimal(SellTempDataSet.Tables["SellTemp"].Rows[i]["Price"]);
                    bVatStatus = Convert.ToBoolean(SellTempDataSet.Tables["SellTemp"].Rows[i]["VatStatus"]);

                    //ปรับ DiscountFactor
                    Price2 = SellTempPrice * DiscountSAll;                    
                    
                    // VAT-flagged products under cbVatType index 1 also have the discounted price
                    // divided by 1 + PercentVat/100. Example: 107 at 7 percent becomes 100. Other
                    // products and other VAT types keep only the discount.
                    if (bVatStatus)
                    {
                        if (cbVatType.SelectedIndex == 1)//ครอบราคา
                        {
                            //((อันละราคา) + ((อันละราคา/%vat)*%vat)) =(อันละราคา + ส่วนลด);
                            Price2 = SellTempPrice * DiscountSAll;                       
                            Price2 = Price2 / ((100 + PercentVat) / 100);                            
                        }
                    }
                    SellTempDataSet.Tables["SellTemp"].Rows[i]["Price"] = Price2;

                    //ตรวจสอบอนุกรม
                    DataRowArray = SellSNDataSet.Tables["SellSN"].Select("PN = " + Convert.ToString(SellTempDataSet.Tables["SellTemp"].Rows[i]["PN"]));
                    // NumberS is the count of SellSN rows with this PN. Products with no serial
                    // rows keep NumberS 0.
                    if (DataRowArray.Length != 0)
                    {
                        SellTempDataSet.Tables["SellTemp"].Rows[i]["NumberS"] = DataRowArray.Length;
                    }                    
                }                

                //ตรวจสอบสต๊อค
                if (!myClass.bCanUseStockNegative)
                {
                    // Unless negative stock is allowed, a product whose quantity exceeds both
                    // NumStockNS and NumStockS stops the save. The message reports the first such
                    // row with its quantity and both stock figures.
                    DataRowArray = SellTempDataSet.Tables["SellTemp"].Select("(Number > NumStockNS) AND (Number > NumStockS)");
                    if (DataRowArray.Length != 0)
                    {
                        bCanSave = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError2_1", out m_strFormLangObjectText, out m_fFormLangFont); //บันทึกไม่ได้เพราะ สต๊อก สินค้า '" & PA_DataRow("Name") & "'
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError2_2", out m_strFormLangObjectText2, out m_fFormLangFont); //ไม่เพียงพอ
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError2_3", out m_strFormLangObjectText3, out m_fFormLangFont); //จำนวน เบิกออก
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError2_4", out m_strFormLangObjectText4, out m_fFormLangFont); //ของ สต๊อก ปกติ
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError2_5", out m_strFormLangObjectText5, out m_fFormLangFont); //ของ สต๊อก สิ้นค้าชำรุด
                        ErrorMessage = m_strFormLangObjectText + " '" + Convert.ToString(DataRowArray[0]["Name"]).TrimEnd() + "'\n" +
                            m_strFormLangObjectText2 + "\n" +
                            m_strFormLangObjectText3 + " = " + Convert.ToDecimal(DataRowArray[0]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" +
                            m_strFormLangObjectText4 + " = " + Convert.ToDecimal(DataRowArray[0]["NumStockNS"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" +
                            m_strFormLangObjectText5 + " = " + Convert.ToDecimal(DataRowArray[0]["NumStockS"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n";
                    }
                }                
            }//if (bCanSave)

            // A product with serials must have one serial row per unit. Example: Number 3 with 2
            // serials fails. Products with NumberS 0 are left to the next check.
            if (bCanSave)
            {
                //ตรวจสอบ สต๊อค กับ อนุกรม 
                DataRowArray = SellTempDataSet.Tables["SellTemp"].Select("(NumberS <> 0) AND (Number <> NumberS)");
                if (DataRowArray.Length != 0)
                {
                    bCanSave = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError3_1", out m_strFormLangObjectText, out m_fFormLangFont); //ไม่สามารถบันทึกสินค้า '
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError3_2", out m_strFormLangObjectText2, out m_fFormLangFont); //ใด้ เพราะ จำนวนสินค้า และอนุกรม ไม่ตรงกัน  #####(ตรวจดูหน้าขาย)
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError3_3", out m_strFormLangObjectText3, out m_fFormLangFont); //จำนวนสินค้า
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError3_4", out m_strFormLangObjectText4, out m_fFormLangFont); //อนุกรมสินค้า
                    ErrorMessage = m_strFormLangObjectText + " '" + Convert.ToString(DataRowArray[0]["Name"]).TrimEnd() + "' " + m_strFormLangObjectText2 + "\n" +
                        m_strFormLangObjectText3 + " = " + Convert.ToDecimal(DataRowArray[0]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" +
                        m_strFormLangObjectText4 + " = " + Convert.ToDecimal(DataRowArray[0]["NumberS"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " !";
                }
            }

            if (bCanSave)
            {
                //ตรวจสอบสต๊อค ไม่มีอนุกรม
                if (!myClass.bCanUseStockNegative)
                {
                    // With negative stock disallowed, products without serials are also tested
                    // against NumStockNS alone. This is stricter than the earlier test, which
                    // passed if either figure covered the quantity.
                    DataRowArray = SellTempDataSet.Tables["SellTemp"].Select("(Number > NumStockNS) AND (NumberS = 0)");
                    if (DataRowArray.Length != 0)
                    {
                        bCanSave = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError4_1", out m_strFormLangObjectText, out m_fFormLangFont); //ไม่สามารถบันทึกสินค้า '" & Convert.ToString(DataRowArray[0]["Name"]).TrimEnd() & "'\n
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "MakePreSellTempError4_2", out m_strFormLangObjectText2, out m_fFormLangFont); //" ใด้ เพราะ สต๊อก ของ สิ้นค้า สั่งซื้อ ไม่เพียงพอ"
                        ErrorMessage = m_strFormLangObjectText + " '" + Convert.ToString(DataRowArray[0]["Name"]).TrimEnd() + "'\n" + m_strFormLangObjectText2;
                    }
                }
            }

            // A failed check leaves SellTemp empty, so no partial result can be used. On success,
            // rows without serials get NumberNS equal to Number, while rows with serials keep the
            // NumberNS of 0 set when they were created.
            if (bCanSave == false)
            {
                SellTempDataSet.Tables["SellTemp"].Rows.Clear();
            }
            else
            {
                //ตรวจสอบ อนุกรม
                //ไม่มีอนุกรม  ให้ NumberNS = Number
                DataRowArray = SellTempDataSet.Tables["SellTemp"].Select("NumberS = 0");
                for (int ii = 0; ii < DataRowArray.Length; ii++)
                {
                    DataRowArray[ii]["NumberNS"] = Convert.ToDecimal(DataRowArray[ii]["Number"]);
                }
            }

            // The connection, used only for the buy-price lookups, is closed whichever way the
            // checks ended.
            Con.Close();
            return bCanSave;
        }
	}
}
