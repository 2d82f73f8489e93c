/*
 * Handles the item-level actions of the sales order form: changing a line's unit and repricing it,
 * deleting order lines or set components and renumbering what remains, reloading stock figures,
 * opening child dialogs to add products or sets, editing set components, viewing last sell prices
 * and promotions, and colouring grid rows. Each order line is held in two tables keyed by Item.
 * One is SalesOrderD in SalesOrderDDataSet, where set component rows share their set's Item and
 * differ by SItem. The other is Product in ProductDataSet, whose rows are reached from dtGProduct
 * through each grid row's RowIndex. Every edit writes both tables and then calls
 * CalculateVolumePrice for the affected product/unit pairs and CalculateSumMoney for the totals.
 * Child dialogs get the same SalesOrderDDataSet, myClass, login number and often this form, and
 * totals are recomputed after they close.
 */
namespace ZenviTra
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class fSalesOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lets the user choose another unit for the current dtGProduct row and reprices the line
        /// for it. The quantity, cash discount and percent discount stay as they are. Price data is
        /// fetched again for the new unit, and the line is written to both tables only if the unit
        /// passes the decimal check and the resulting net price is not negative.
        /// </summary>
        private void ShowSelectUnit()
        {
            // The dialog is given the product name, current unit, PN, login number and shared
            // myClass before it is shown, so it can list the units available for this PN.
            fSelectProductUnit f = new fSelectProductUnit();

            long lPN = 0;
            lPN = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);

            f.lbProductName.Text = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
            f.sLUnitNow = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["LUnit"].Value).TrimEnd();
            f.sPN = lPN.ToString();
            f.lLoginONumber = this.lLoginONumber;
            f.myClass = this.myClass;
            // Nothing changes unless the dialog returns OK, and the chosen unit is then read from
            // f.sLUnit.
            if (f.ShowDialog() == DialogResult.OK)
            {
                bool bCheckCanUse = true;
                string sCheckCanUseString = "";
                System.Data.DataRow[] dta = null;

                long lItem = 0;
                bool bAllowDecimal = false;
                decimal nPriceBGetFromDB = 0;

                string sProductName = "";
                string sLUnitNow = "";
                string sLUnitNew = "";

                decimal nPrice1 = 0;
                decimal nPrice2 = 0;
                decimal nPrice3 = 0;
                decimal nPrice4 = 0;
                decimal nPrice5 = 0;
                decimal nMinPrice = 0;
                decimal nNumPrice2 = 0;
                decimal nNumPrice3 = 0;
                decimal nNumPrice4 = 0;
                decimal nNumPrice5 = 0;
                decimal nCustomerPrice = -1;
                // All price variables below are out arguments of GetProductData, so their initial
                // values here are overwritten before they are used.
                decimal nDiscountFromCustomerPrice = 0;//ราคาส่วนลด ที่ได้รับจากราคาเฉพาะลูกค้า

                // These values come from the grid row as it is before the change, so quantity and
                // discounts carry over to the new unit unchanged.
                lItem = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                sProductName = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                sLUnitNow = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["LUnit"].Value).TrimEnd();
                decimal nNumber = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);
                // The old NumSPerLUnit and NumStock are read here but are not used anywhere later
                // in this method.
                decimal nNumSPerLUnitOld = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumSPerLUnit"].Value);
                decimal nNumStockOld = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumStock"].Value);
                bAllowDecimal = System.Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.Row).Cells["AllowDecimal"].Value);
                decimal nDiscountCash = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["DiscountCash"].Value);
                decimal nDiscountP = System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["DiscountP"].Value);

                sLUnitNew = f.sLUnit;
                // The units-per-LUnit factor for the new unit drives the decimal check below and
                // is stored in both tables.
                decimal nNumSPerLUnitNew = myClass.GetNumSPerLUnit(lPN, sLUnitNew);
                
                // Fills in the base price, the discount coming from a customer-specific price,
                // five tier prices with their quantity thresholds, MinPrice and the customer price
                // for the new unit and the current quantity.
                GetProductData(lPN,
                    sLUnitNew,
                    nNumber,
                    out nPriceBGetFromDB,
                    out nDiscountFromCustomerPrice,
                    out nPrice1,
                    out nPrice2,
                    out nPrice3,
                    out nPrice4,
                    out nPrice5,
                    out nMinPrice,
                    out nNumPrice2,
                    out nNumPrice3,
                    out nNumPrice4,
                    out nNumPrice5,
                    out nCustomerPrice);

                if (nCustomerPrice == -1)
                {
                    if (nDiscountFromCustomerPrice > nDiscountP)
                    {
                        nDiscountP = nDiscountFromCustomerPrice;
                    }
                }
                else
                {
                    nDiscountP = nDiscountFromCustomerPrice;
                }
      
                // A product without AllowDecimal may not use a unit whose factor is fractional,
                // e.g. 2.5. In that case a message is built and no table is touched.
                if (!bAllowDecimal)
                {
                    if (!myClass.IsInteger(nNumSPerLUnitNew))
                    {
                        bCheckCanUse = false;
                        sCheckCanUseString = "สินค้า " + sProductName + "\n" +
                                                     "ไม่อนุญาติให้ใช้หน่วยที่เป็นทศนิยม!\n" +
                                                     "หน่วยที่เลือกเป็นทศนิยมคือ " + nNumSPerLUnitNew.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" +
                                                     "กรุณาเลือกหน่วยที่เป็นจำนวนเต็มเท่านั้น!";
                    }
                }

                if (bCheckCanUse)
                {
                    decimal nPrice;
                    decimal nDiscountPAfterChange;
                    decimal nSumPrice;

                    // The percent is formatted to the configured decimal places and stored as text
                    // in the DiscountPString column of both tables.
                    string sDiscountPString = nDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
                    

                    // The percent discount is applied first and the cash discount after it; e.g.
                    // base 200, 10% and cash 5 gives 200 × 0.9 − 5 = 175.
                    nPrice = (nPriceBGetFromDB * ((100 - nDiscountP) / 100)) - nDiscountCash;

                    // When iCalculateAccurateSumPriceLine is 0, the unit price is rounded (format,
                    // then parse back) before the quantity multiplies it. Otherwise the unrounded
                    // price is multiplied and only the results are rounded.
                    if (iCalculateAccurateSumPriceLine == 0)
                    {
                        nPrice = System.Convert.ToDecimal(nPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                    }

                    // A negative net price means the discounts exceed the base price, so the new
                    // unit is rejected and both tables keep their old values.
                    if (nPrice >= 0)
                    {
                        nSumPrice = nNumber * nPrice;
                        nSumPrice = System.Convert.ToDecimal(nSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        // Price is rounded only after SumPrice is taken. In the unrounded mode,
                        // with a two-decimal format, price 10.123 × 4 gives SumPrice 40.49 while
                        // the stored Price is 10.12, so SumPrice need not equal Number × Price.
                        nPrice = System.Convert.ToDecimal(nPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        //-----------Save to DataTable SalesOrderD-------------
                        dta = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item=" + lItem.ToString());
                        if (dta.Length != 0)
                        {
                            dta[0]["LUnit"] = sLUnitNew;
                            dta[0]["NumSPerLUnit"] = nNumSPerLUnitNew;
                            dta[0]["PriceBD"] = nPriceBGetFromDB;
                            dta[0]["DiscountPString"] = sDiscountPString;
                            dta[0]["Price"] = nPrice;
                            dta[0]["SumPrice"] = nSumPrice;
                        }
                        //-----------Save to DataTable Product-------------
                        dta = ProductDataSet.Tables["Product"].Select("Item=" + lItem.ToString());
                        if (dta.Length != 0)
                        {
                            dta[0]["LUnit"] = sLUnitNew;
                            dta[0]["NumSPerLUnit"] = nNumSPerLUnitNew;
                            dta[0]["PriceBD"] = nPriceBGetFromDB;
                            dta[0]["DiscountPString"] = sDiscountPString;
                            dta[0]["Price"] = nPrice;
                            dta[0]["SumPrice"] = nSumPrice;
                            dta[0]["Price1"] = nPrice1;
                            dta[0]["Price2"] = nPrice2;
                            dta[0]["Price3"] = nPrice3;
                            dta[0]["Price4"] = nPrice4;
                            dta[0]["Price5"] = nPrice5;
                            dta[0]["MinPrice"] = nMinPrice;
                            dta[0]["NumPrice2"] = nNumPrice2;
                            dta[0]["NumPrice3"] = nNumPrice3;
                            dta[0]["NumPrice4"] = nNumPrice4;
                            dta[0]["NumPrice5"] = nNumPrice5;
                            dta[0]["CustomerPrice"] = nCustomerPrice;
                        }
                        // Both the new unit and the old unit of this PN are recalculated, since
                        // the line has moved from one product/unit pair to the other. Totals are
                        // recomputed after that.
                        CalculateVolumePrice(lPN, sLUnitNew);
                        CalculateVolumePrice(lPN, sLUnitNow);

                        CalculateSumMoney();
                    }
                    else
                    {
                        nPrice = System.Convert.ToDecimal(nPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                        // Price is negative here, so base minus price is the whole discount
                        // amount; e.g. base 100 and price −20 shows a discount of 120.
                        nDiscountPAfterChange = nPriceBGetFromDB - nPrice;

                        MessageBox.Show("ไม่สามารถใช้หน่วยนี้ได้ เนื่องจากหากเลือกหน่วยนี้แล้วทำให้" +
                                             "\nราคาที่เลือก = " + nPriceBGetFromDB.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                             "\nแต่มีส่วนลด = " + nDiscountPAfterChange.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                             "\nส่วนลด มีค่ามากกว่า ราคาขาย !", "Guide message",
                                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    // Shows the message built by the decimal-unit check.
                    MessageBox.Show(sCheckCanUseString, "Error Message !",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btDelete_Click(object sender, System.EventArgs e)
        {
            btDeleteClick();  
        }

        private void btDeleteClick()
        {
            int i;
            bool bRunValue = true;
            //-----------------Clear Row------------------------      
            if (dtGProduct.SelectedItems.Count > 0)
            {
                DialogResult result = MessageBox.Show("คุณต้องการลบรายการ สินค้า ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {

                    // Only the first selected row's Type is checked. Type 1 triggers a second
                    // confirmation, because its component rows are removed along with it.
                    if (System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[0].Position).Cells["Type"].Value) == 1)
                    {
                        DialogResult resultProductSetDelete = MessageBox.Show("***** คุณกำลังลบรายการ สินค้าชุด จะทำให้รายการสินค้าที่อยู่ในชุดหายไปด้วย *****" +
                                                                "\n\nคุณต้องการลบรายการสินค้าชุด ใช่หรือไม่ ?", "Comfirm message",
                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                        // Answering No to the second prompt cancels the whole deletion, not just
                        // the set.
                        if (resultProductSetDelete == DialogResult.No)
                        {
                            bRunValue = false;
                        }
                    }
                    
                    if (bRunValue)
                    {
                        int iItem = 0;
                        int iNewItem = 0;
                        System.Data.DataRow[] dta = null;
                        // Item, PN and unit are captured before anything is deleted, because grid
                        // rows and SelectedItems positions change once the tables are altered.
                        int[] iItems = new int[dtGProduct.SelectedItems.Count];
                        long[] lPN = new long[dtGProduct.SelectedItems.Count];
                        string[] sLUnit = new string[dtGProduct.SelectedItems.Count];

                        for (int i2 = 0; i2 < dtGProduct.SelectedItems.Count; i2++)
                        {
                            iItems[i2] = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i2].Position).Cells["Item"].Value);
                            lPN[i2] = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i2].Position).Cells["PN"].Value);
                            sLUnit[i2] = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[i2].Position).Cells["LUnit"].Value).TrimEnd();                          
                        }

                        for (int i2 = 0; i2 < iItems.Length; i2++)
                        {
                            //------------- Delete row in SalesOrderD DataSet , SalesOrderD DataTable ---------------- 
                            dta = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + iItems[i2].ToString());
                            for (i = 0; i < dta.Length; i++)
                            {
                                dta[i].Delete();
                            }
                            // AcceptChanges removes deleted rows from the Rows collection instead
                            // of leaving them in Deleted state, so the Rows[RowIndex] lookups
                            // during renumbering index only live rows.
                            SalesOrderDDataSet.Tables["SalesOrderD"].AcceptChanges();
                        }
                        //--------------------------------------------Deleted ,Changed in DataTable
                        for (int i2 = 0; i2 < iItems.Length; i2++)
                        {
                            //------------- Delete row in Product DataSet , Product DataTable ---------------- 
                            dta = ProductDataSet.Tables["Product"].Select("Item = " + iItems[i2].ToString());
                            for (i = 0; i < dta.Length; i++)
                            {
                                dta[i].Delete();
                            }
                            ProductDataSet.Tables["Product"].AcceptChanges();
                        }
                        //--------------------------------------Delete , Change in DataTable Product
                        //-----------------Format Dt No.
                        for (i = 0; i < dtGProduct.RowCount; i++)
                        {
                            iItem = System.Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);

                            if (i + 1 != iItem)
                            {                               
                                iNewItem = i + 1;

                                dta = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item=" + iItem.ToString());
                                for (int i2 = 0; i2 < dta.Length; i2++)
                                {
                                    dta[i2]["Item"] = iNewItem;
                                }

                                ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(i).RowIndex]["Item"] = iNewItem;

                            }
                        }

                        // Each removed line's product/unit pair is recalculated, since its
                        // quantity no longer counts.
                        for (int i2 = 0; i2 < lPN.Length; i2++)
                        {
                            CalculateVolumePrice(lPN[i2], sLUnit[i2]);
                        }

                        lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
                        CalculateSumMoney();
                        // ShowProductSet runs last, after the tables and totals have been updated.
                        ShowProductSet();
                    }
                    
                }
            }
            else
            {
                // Shown when no line is selected; nothing is deleted.
                MessageBox.Show("กรุณาเลือกรายการ สินค้า ที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens fProductSet in mode 7 with this form and the shared SalesOrderDDataSet, so rows it
        /// adds land in this order. Totals and focus are refreshed only if the grid has rows
        /// afterwards.
        /// </summary>
        private void btAddProductSet_Click(object sender, System.EventArgs e)
        {

            fProductSet f = new fProductSet();
            f.fPSalesOrder = this;
            f.iMode = 7;
            f.WindowState = FormWindowState.Normal;
            f.myClass = this.myClass;
            f.lLoginONumber = lLoginONumber;
            f.SalesOrderDDataSet = SalesOrderDDataSet;
            f.ShowDialog();

            if (dtGProduct.RowCount > 0)
            {
                CalculateSumMoney();
                

                dtGProduct.Focus();
            }
        }

        /// <summary>
        /// Same pattern for fSalesOrderAddNewProductSet, which is passed this form and the shared
        /// SalesOrderDDataSet. Totals are recomputed after it closes if any line exists.
        /// </summary>
        private void btAddNewProductSet_Click(object sender, System.EventArgs e)
        {
            fSalesOrderAddNewProductSet f = new fSalesOrderAddNewProductSet();
            f.fPSalesOrder = this;
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.SalesOrderDDataSet = SalesOrderDDataSet;
            f.ShowDialog();

            if (dtGProduct.RowCount > 0)
            {
                CalculateSumMoney();


                dtGProduct.Focus();
            }
        }

        private void btRefreshStock_Click(object sender, System.EventArgs e)
        {
            RefreshStock();
        }

        /// <summary>
        /// Reloads NumStock for the order rows from the Stock table for this branch, counting stock
        /// usable up to the end of the day chosen in dpDate. It writes into SalesOrderD, and into
        /// Product for rows that are neither Type 1 nor Type 2.
        /// </summary>
        private void RefreshStock()
        {
            System.Data.SqlClient.SqlConnection sqlConnection1;
            System.Data.SqlClient.SqlCommand cmd;
            System.Data.SqlClient.SqlDataReader dr;
            // One connection and one command are reused for every row; the parameters are cleared
            // each time before they are re-added.
            sqlConnection1 = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            cmd = sqlConnection1.CreateCommand();
            sqlConnection1.Open();

            int i;
            long lPN;
            int iItem;

            System.Data.DataRow[] dta = null;
            // The filter skips Type 2 rows and Type 1 rows whose SItem is 0. Type 1 rows with a
            // non-zero SItem are kept, and rows are taken in Item order.
            dta = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Type<>2 AND (Type<>1 OR SItem<>0)", "Item ASC");
            for (i = 0; i < dta.Length; i++)
            {
                lPN = System.Convert.ToInt32(dta[i]["PN"]);
                iItem = System.Convert.ToInt32(dta[i]["Item"]);

                // Only the first column, SUM(Number), is read. When no stock rows match, SUM
                // returns NULL, which the else branch turns into 0.
                cmd.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock WHERE BranchNumber=@BranchNumber AND PN=@PN AND CanUseTime<=@CanUseTime";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                cmd.Parameters.AddWithValue("@PN", lPN);
                // The upper bound is 23:59:59.990 of the selected date, so stock with a CanUseTime
                // at any point that day counts.
                cmd.Parameters.AddWithValue("@CanUseTime", new System.DateTime(dpDate.Value.Year, dpDate.Value.Month, dpDate.Value.Day, 23, 59, 59, 990));

                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    if (!dr.IsDBNull(0))
                    {
                        dta[i]["NumStock"] = System.Convert.ToDecimal(dr.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                        // The Product row is found as grid row Item − 1. This depends on Item
                        // numbers running 1..n in grid order, as the renumbering in btDeleteClick
                        // keeps them.
                        if ((System.Convert.ToInt32(dta[i]["Type"]) != 2) && (System.Convert.ToInt32(dta[i]["Type"]) != 1))
                        {
                            ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(iItem - 1).RowIndex]["NumStock"] = System.Convert.ToDecimal(dr.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                    }
                    else
                    {
                        dta[i]["NumStock"] = 0;
                        if ((System.Convert.ToInt32(dta[i]["Type"]) != 2) && (System.Convert.ToInt32(dta[i]["Type"]) != 1))
                        {
                            ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(iItem - 1).RowIndex]["NumStock"] = 0;
                        }
                    }
                }

                dr.Close();
            }

            sqlConnection1.Close();

            // The set component grid is refreshed only when it currently shows rows.
            if (dtGProductSet.RowCount > 0)
            {
                ShowProductSet();
            }
        }

        /// <summary>
        /// Opens the last-sell-price report in mode 1 for one product. The product name comes from
        /// the current row and the customer name from lbCustomerName.
        /// </summary>
        private void btViewLastSellPrice_Click(object sender, System.EventArgs e)
        {
            // Exactly one selected line is required; zero or several show a guidance message
            // instead.
            if (dtGProduct.SelectedItems.Count == 1)
            {
                fReportProductSellPrice f = new fReportProductSellPrice();
                f.iMode = 1;
                f.myClass = this.myClass;
                f.lLoginONumber = this.lLoginONumber;
                f.tbProductName.Text = System.Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                f.tbCustomerName.Text = lbCustomerName.Text;
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ สินค้าที่ต้องการ ดูราคาขายล่าสุดเพียง 1 รายการ\nก่อนกดปุ่ม View Last Sell Price (ดูราคาขายล่าสุด)", "Guide message",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens fProduct in mode 25 with this form and the shared SalesOrderDDataSet. Totals are
        /// recomputed afterwards if the grid has rows.
        /// </summary>
        private void btAddSet_Click(object sender, System.EventArgs e)
        {
            fProduct f = new fProduct();
            f.fPSalesOrder = this;
            f.iMode = 25;
            f.WindowState = FormWindowState.Normal;
            f.myClass = this.myClass;
            f.lLoginONumber = lLoginONumber;
            f.SalesOrderDDataSet = SalesOrderDDataSet;
            f.ShowDialog();

            if (dtGProduct.RowCount > 0)
            {
                CalculateSumMoney();


                dtGProduct.Focus();
            }
        }

        private void btEditSet_Click(object sender, System.EventArgs e)
        {
            btEditSetClick();
        }

        /// <summary>
        /// Opens the set component editor for the selected dtGProductSet row. The row is shown in
        /// the middle slot (the "2" controls), with the rows before and after it in slots 1 and 3
        /// for context.
        /// </summary>
        private void btEditSetClick()
        {
            if ((dtGProductSet.SelectedItems.Count == 1) && (dtGProductSet.RowCount > 0))
            {
                int iRow;
                fSalesOrderProductSetEdit f = new fSalesOrderProductSetEdit();
                iRow = dtGProductSet.Row;
                f.iPosition = iRow;

                f.fParent = this;
                f.lLoginONumber = lLoginONumber;
                f.myClass = myClass;

                f.SalesOrderDDataSet = SalesOrderDDataSet;
                // The editor gets the form's settings for changing product names and units and for
                // showing stock, so it follows the same rules as this form.
                f.iSellChangeProductName = iSellChangeProductName;
                f.m_bCanChangeProductUnit = m_bCanChangeProductUnit;
                f.iSellShowNumStock = iSellShowNumStock;

                //item1,pn1
                f.lbItem2.Text = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["SItem"].Value).ToString();
                f.lbPN2.Text = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["PN"].Value).ToString();
                f.tbProductName2.Text = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Name"].Value).TrimEnd();
                f.lbProductColorName2.Text = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["ProductColorName"].Value).TrimEnd();
                f.lbProductSizeName2.Text = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["ProductSizeName"].Value).TrimEnd();
                f.tbNumber2.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                f.lbLUnit2.Text = System.Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["LUnit"].Value).TrimEnd();
                f.lbStock2.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.Row).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());

                // The first row has no previous neighbour and the last row has no next one, so
                // those slots keep whatever the dialog shows by default.
                if (iRow > 0)
                {
                    f.lbItem1.Text = System.Convert.ToInt32(dtGProductSet.GetRow(iRow - 1).Cells["SItem"].Value).ToString();
                    f.lbPN1.Text = System.Convert.ToInt32(dtGProductSet.GetRow(iRow - 1).Cells["PN"].Value).ToString();
                    f.lbProductName1.Text = System.Convert.ToString(dtGProductSet.GetRow(iRow - 1).Cells["Name"].Value).TrimEnd();
                    f.lbProductColorName1.Text = System.Convert.ToString(dtGProductSet.GetRow(iRow - 1).Cells["ProductColorName"].Value).TrimEnd();
                    f.lbProductSizeName1.Text = System.Convert.ToString(dtGProductSet.GetRow(iRow - 1).Cells["ProductSizeName"].Value).TrimEnd();
                    f.lbNumber1.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(iRow - 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    f.lbLUnit1.Text = System.Convert.ToString(dtGProductSet.GetRow(iRow - 1).Cells["LUnit"].Value).TrimEnd();
                    f.lbStock1.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(iRow - 1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                }
                if (iRow < dtGProductSet.RowCount - 1)
                {
                    f.lbItem3.Text = System.Convert.ToInt32(dtGProductSet.GetRow(iRow + 1).Cells["SItem"].Value).ToString();
                    f.lbPN3.Text = System.Convert.ToInt32(dtGProductSet.GetRow(iRow + 1).Cells["PN"].Value).ToString();
                    f.lbProductName3.Text = System.Convert.ToString(dtGProductSet.GetRow(iRow + 1).Cells["Name"].Value).TrimEnd();
                    f.lbProductColorName3.Text = System.Convert.ToString(dtGProductSet.GetRow(iRow + 1).Cells["ProductColorName"].Value).TrimEnd();
                    f.lbProductSizeName3.Text = System.Convert.ToString(dtGProductSet.GetRow(iRow + 1).Cells["ProductSizeName"].Value).TrimEnd();
                    f.lbNumber3.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(iRow + 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    f.lbLUnit3.Text = System.Convert.ToString(dtGProductSet.GetRow(iRow + 1).Cells["LUnit"].Value).TrimEnd();
                    f.lbStock3.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(iRow + 1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                }

                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ สินค้าที่อยู่ในสินค้าชุด ที่ต้องการแก้ไขจำนวนสินค้าเพียง 1 รายการ\nก่อนกดปุ่ม Edit (แก้ไขสินค้า)", "Guide message",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Runs after either branch, so totals are recomputed whenever the set grid has rows,
            // even if only the guidance message was shown.
            if (dtGProductSet.RowCount > 0)
            {
                CalculateSumMoney();


                dtGProductSet.Focus();
            }
        }

        /// <summary>
        /// Double-clicking a set component row behaves like the Edit button.
        /// </summary>
        private void dtGProductSet_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            btEditSetClick();
        }

        /// <summary>
        /// Colours each data row of dtGProduct as it loads. PN 0 shows the text for a product set
        /// and PN −1 the text for a service, and their stock cell takes myClass.ColorZeroFore.
        /// Stock at or below MinNumber is marked coral when ActiveMin is set, and a Price below
        /// MinPrice turns the cell red.
        /// </summary>
        private void dtGProduct_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                long lPN = 0;
                decimal nNumStock = 0;
                bool bActiveMin = false;
                decimal nActiveMin = 0;
                decimal nPrice = 0;
                decimal nMinPrice = 0;

                lPN = System.Convert.ToInt32(e.Row.Cells["PN"].Value);
                nNumStock = System.Convert.ToDecimal(e.Row.Cells["NumStock"].Value);
                bActiveMin = System.Convert.ToBoolean(e.Row.Cells["ActiveMin"].Value);
                nActiveMin = System.Convert.ToDecimal(e.Row.Cells["MinNumber"].Value);
                nPrice = System.Convert.ToDecimal(e.Row.Cells["Price"].Value);
                // Only MinPrice is checked for DBNull, and a null counts as 0. With MinPrice 0,
                // only a negative Price would be flagged.
                if (e.Row.Cells["MinPrice"].Value != System.DBNull.Value)
                {
                    nMinPrice = System.Convert.ToDecimal(e.Row.Cells["MinPrice"].Value);
                }
                else
                {
                    nMinPrice = 0;
                }

                if (lPN == 0)
                {
                    e.Row.Cells["PN"].Text = "สินค้าชุด";
                }
                else if (lPN == -1)
                {
                    e.Row.Cells["PN"].Text = "บริการ";
                }

                if ((lPN == 0) || (lPN == -1))
                {
                    Janus.Windows.GridEX.GridEXFormatStyle fsNumStock = new Janus.Windows.GridEX.GridEXFormatStyle();
                    fsNumStock.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["NumStock"].FormatStyle = fsNumStock;
                }

                // This style is assigned after the PN-based one, so a set or service row with low
                // stock shows the coral style instead of the zero colour.
                if (bActiveMin)
                {
                    if (nNumStock <= nActiveMin)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fsNumStock = new Janus.Windows.GridEX.GridEXFormatStyle();
                        fsNumStock.ForeColor = System.Drawing.Color.Black;
                        fsNumStock.BackColor = System.Drawing.Color.Coral;
                        e.Row.Cells["NumStock"].FormatStyle = fsNumStock;
                    }
                }


                if (nPrice < nMinPrice)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle fsPrice = new Janus.Windows.GridEX.GridEXFormatStyle();
                    fsPrice.BackColor = System.Drawing.Color.Red;
                    fsPrice.ForeColor = System.Drawing.Color.White;
                    e.Row.Cells["Price"].FormatStyle = fsPrice;
                }
            }
            

        }

        /// <summary>
        /// Applies the same low-stock rule to set component rows: coral when ActiveMin is set and
        /// NumStock is at most MinNumber.
        /// </summary>
        private void dtGProductSet_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                decimal nNumStock;
                bool bActiveMin = false;
                decimal nActiveMin;

                nNumStock = System.Convert.ToDecimal(e.Row.Cells["NumStock"].Value);
                bActiveMin= System.Convert.ToBoolean(e.Row.Cells["ActiveMin"].Value);
                nActiveMin = System.Convert.ToDecimal(e.Row.Cells["MinNumber"].Value);

                if (bActiveMin)
                {
                    if (nNumStock <= nActiveMin)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle fsNumStock = new Janus.Windows.GridEX.GridEXFormatStyle();
                        fsNumStock.ForeColor = System.Drawing.Color.Black;
                        fsNumStock.BackColor = System.Drawing.Color.Coral;
                        e.Row.Cells["NumStock"].FormatStyle = fsNumStock;
                    }
                }
            }
        }

        private void btDeleteSet_Click(object sender, System.EventArgs e)
        {
            btDeleteSetClick();
        }

        /// <summary>
        /// Deletes the selected components of the set on the current dtGProduct line. SalesOrderD
        /// rows are matched by that line's Item plus SItem, and ProductSet rows by SItem alone.
        /// Remaining components are then renumbered and totals refreshed.
        /// </summary>
        private void btDeleteSetClick()
        {
            if (dtGProductSet.SelectedItems.Count > 0)
            {
                DialogResult result = MessageBox.Show("คุณต้องการลบรายการ สินค้าในสินค้าชุด ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    int i;
                    System.Data.DataRow[] dta = null;
                    int iItem = 0;
                    int iNewItem = 0;
                    int[] x = new int[dtGProductSet.SelectedItems.Count];

                    // The owning Item is taken from the current dtGProduct row, so the set grid is
                    // expected to show that line's components.
                    iItem = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                    for (i = 0; i < dtGProductSet.SelectedItems.Count; i++)
                    {
                        // SItem values are captured before deletion because selection positions
                        // shift once rows are removed.
                        x[i] = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.SelectedItems[i].Position).Cells["SItem"].Value);
                    }


                    for (i = 0; i < x.Length; i++)
                    {
                        //------------- Delete row in SalesOrderD DataSet , SalesOrderD DataTable ---------------- 
                        dta = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + iItem.ToString() + " AND SItem = " + x[i].ToString());
                        for (int i2 = 0; i2 < dta.Length; i2++)
                        {
                            dta[i2].Delete();
                        }
                        // AcceptChanges physically removes the deleted rows so the Rows[RowIndex]
                        // lookups below index only live rows.
                        SalesOrderDDataSet.Tables["SalesOrderD"].AcceptChanges();
                    }
                    //--------------------------------------------Deleted ,Changed in DataTable
                    for (i = 0; i < x.Length; i++)
                    {
                        //------------- Delete row in ProductSet DataSet , ProductSet DataTable ---------------- 
                        dta = ProductSetDataSet.Tables["ProductSet"].Select("SItem = " + x[i].ToString());
                        for (int i2 = 0; i2 < dta.Length; i2++)
                        {
                            dta[i2].Delete();
                        }
                        ProductSetDataSet.Tables["ProductSet"].AcceptChanges();
                    }
                    //--------------------------------------Delete , Change in DataTable ProductSet
                    //-----------------Format Dt No.
                    int iSItem = 0;
                    // Renumbers SItem to grid position + 1 in both SalesOrderD (within this Item)
                    // and ProductSet; e.g. components 1,3 after deleting 2 become 1,2.
                    for (i = 0; i < dtGProductSet.RowCount; i++)
                    {

                        
                        iItem = System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                        iSItem = System.Convert.ToInt32(dtGProductSet.GetRow(i).Cells["SItem"].Value);

                        if (i + 1 != iSItem)
                        {
                            iNewItem = i + 1;
                            dta = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + iItem.ToString() + " AND SItem = " + iSItem.ToString());
                            for (int i2 = 0; i2 < dta.Length; i2++)
                            {
                                dta[i2]["SItem"] = iNewItem;
                            }

                            ProductSetDataSet.Tables["ProductSet"].Rows[dtGProductSet.GetRow(i).RowIndex]["SItem"] = iNewItem;

                        }
                    }

                    // Totals and the component count are refreshed; CalculateVolumePrice is not
                    // called on this path.
                    CalculateSumMoney();
                    lbNumberItems2.Text = dtGProductSet.RowCount.ToString() + " รายการ";
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ สินค้าในสินค้าชุด  ที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();  
        }

        private void btDCPMT_Click(object sender, System.EventArgs e)
        {
            ShowPMT();
        }

        /// <summary>
        /// Opens the promotion dialog in mode 1 on the form's own PMTCanUseDataSet and
        /// SalesOrderPMTDataSet, so any changes it makes go straight into this order's promotion
        /// data. The list title carries the date and time from dpDate.
        /// </summary>
        private void ShowPMT()
        {
            fSellShowPMT f = new fSellShowPMT();
            f.myClass = myClass;
            f.m_iMode = 1;
            f.lLoginONumber = lLoginONumber;
            f.PMTCanUseDataSet = PMTCanUseDataSet;
            f.SellPMTDataSet = SalesOrderPMTDataSet;

            f.lbPMT.Text = "&Promotion List (โปรโมชั่นที่ สาขานี้ สามารถใช้ได้ในขณะนี้) [" +
                            dpDate.Value.ToLongDateString() + " " + dpDate.Value.ToLongTimeString() + "]";
            f.ShowDialog();
        }

        /// <summary>
        /// Runs the leave handlers for the discount percent, credit, VAT percent and cash discount
        /// boxes, so values typed but not yet left are applied before they are used.
        /// </summary>
        private void MakeTrueValue()
        {
            tbDCPercentLeave();
            tbCreditLeave();
            tbPercentVatLeave();
            tbDCCashLeave();

            // Moving focus to btOK and back makes dpDate lose and regain focus, so its own leave
            // handling runs as well.
            if (dpDate.Focused)
            {
                btOK.Focus();
                dpDate.Focus();
            }
            // Leading and trailing spaces are trimmed from the comment and PO number before they
            // are used.
            tbComment.Text = tbComment.Text.Trim();
            tbPONumber.Text = tbPONumber.Text.Trim();
        }
        

	}
}
