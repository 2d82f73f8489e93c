/*
 * Handles the product-set and discount parts of the sell form. It opens serial-number selection
 * for a main-grid or set-grid row, adds, edits and deletes the items inside a set, and rebuilds
 * the set grid from the sale-detail rows of the selected main line. It also filters and reformats
 * the discount-percent, discount-cash and VAT-percent boxes. Set items are tied together across
 * the SellD, SellSN, Expire and ProductSet tables by the pair Item (the main line) and SItem (the
 * position inside the set), so deleting or renumbering must touch all four. Child dialogs receive
 * this form and the shared data set references and are shown modally; totals are then refreshed
 * through CalculateSumMoney.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace ZenviTra
{
    public partial class fSell : System.Windows.Forms.Form
    {
        /// <summary>
        /// lbSetName decides which grid supplies the row: empty means the main grid dtGProduct,
        /// otherwise the set grid dtGProductSet. Both branches check the same three things in order
        /// (a product name is shown, exactly one row is selected, serial stock NumStockS is above
        /// zero) and stop at the first failure, each with its own message key. Error1 to Error3
        /// belong to the main-grid branch and Error4 to Error6 to the set branch.
        /// </summary>
        private void btAddSerialSelect_Click(object sender, System.EventArgs e)
        {
            if (lbSetName.Text == "")
            {
                if (lbProductName.Text != "")
                {
                    if (dtGProduct.SelectedItems.Count == 1)
                    {
                        // A NumStockS of zero or below skips the dialog and shows the Error1
                        // message instead, because there are no serial units to pick.
                        if (System.Convert.ToDecimal(dtGProduct.GetRow().Cells["NumStockS"].Value) > 0)
                        {
                            decimal dNumStockNS;
                            // The new serial dialog is filled entirely from the selected main-grid
                            // row before it is shown. The three stock figures (total, non-serial,
                            // serial) go to separate labels.
                            fStockSerial fStockSerial1 = new fStockSerial();
                            dNumStockNS = System.Convert.ToDecimal(dtGProduct.GetRow().Cells["NumStockNS"].Value);
                            fStockSerial1.lbBranchName.Text = myClass.GetThisBranchName();
                            // PN goes through ToInt32 and back to text, so a decimal value loses
                            // its fraction here. The next lines read this label back, so it must
                            // be set first.
                            fStockSerial1.lbPN.Text = System.Convert.ToInt32(dtGProduct.GetRow().Cells["PN"].Value).ToString();
                            fStockSerial1.lbName.Text = System.Convert.ToString(dtGProduct.GetRow().Cells["Name"].Value).TrimEnd();
                            // Quantities use the comma-grouping format string from myClass, not
                            // the plain one used by the edit dialog further down.
                            fStockSerial1.lbNumber.Text = System.Convert.ToDecimal(dtGProduct.GetRow().Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            fStockSerial1.lbNumberNS.Text = dNumStockNS.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            fStockSerial1.lbNumberS.Text = System.Convert.ToDecimal(dtGProduct.GetRow().Cells["NumStockS"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            // The small-unit name is looked up from the PN just written to lbPN.
                            // The same name is copied to all three unit labels, one beside each
                            // stock figure.
                            fStockSerial1.lbSUnit1.Text = myClass.GetProductSUnitName(System.Convert.ToInt32(fStockSerial1.lbPN.Text));
                            fStockSerial1.lbSUnit2.Text = fStockSerial1.lbSUnit1.Text;
                            fStockSerial1.lbSUnit3.Text = fStockSerial1.lbSUnit1.Text;
                            // iMode 3 selects the dialog's behaviour for this call. The dialog
                            // also receives this form, the date picker value, the login number and
                            // references to the SellD and SellSN data sets.
                            fStockSerial1.iMode = 3;
                            fStockSerial1.fPSell = this;
                            fStockSerial1.dtSearchDate = dpDate.Value;
                            fStockSerial1.lLoginONumber = lLoginONumber;
                            fStockSerial1.myClass = myClass;
                            fStockSerial1.SellDDataSet = SellDDataSet;
                            fStockSerial1.SellSNDataSet = SellSNDataSet;
                            // ShowDialog blocks until the dialog closes. Nothing follows it in
                            // this branch, so no totals are recalculated here.
                            fStockSerial1.ShowDialog();
                        }
                        else
                        {
                            // Only the text looked up for this message key is displayed; the font
                            // returned alongside it is stored in the field but not applied here.
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerialSelect_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                            MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerialSelect_ClickError2", out m_strFormLangObjectText, out m_fFormLangFont);
                        MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerialSelect_ClickError3", out m_strFormLangObjectText, out m_fFormLangFont);
                    MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Focus goes back to the main grid only when it has rows, so an empty grid is
                    // left alone.
                    if (dtGProduct.RowCount > 0)
                    {
                        dtGProduct.Focus();
                    }
                }
            }
            else
            {
                // Mirror of the main-grid branch. Every value is read from the current row of
                // dtGProductSet, and the failures use message keys Error4 to Error6.
                if (lbProductName.Text != "")
                {
                    if (dtGProductSet.SelectedItems.Count == 1)
                    {
                        // Same rule as the main branch: the set item must have serial stock above
                        // zero before the serial dialog opens.
                        if (System.Convert.ToDecimal(dtGProductSet.GetRow().Cells["NumStockS"].Value) > 0)
                        {
                            decimal dNumStockNS;
                            fStockSerial fStockSerial1 = new fStockSerial();
                            dNumStockNS = System.Convert.ToDecimal(dtGProductSet.GetRow().Cells["NumStockNS"].Value);
                            fStockSerial1.lbBranchName.Text = myClass.GetThisBranchName();
                            fStockSerial1.lbPN.Text = System.Convert.ToInt32(dtGProductSet.GetRow().Cells["PN"].Value).ToString();
                            fStockSerial1.lbName.Text = System.Convert.ToString(dtGProductSet.GetRow().Cells["Name"].Value).TrimEnd();
                            fStockSerial1.lbNumber.Text = System.Convert.ToDecimal(dtGProductSet.GetRow().Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            fStockSerial1.lbNumberNS.Text = dNumStockNS.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            fStockSerial1.lbNumberS.Text = System.Convert.ToDecimal(dtGProductSet.GetRow().Cells["NumStockS"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            fStockSerial1.lbSUnit1.Text = myClass.GetProductSUnitName(System.Convert.ToInt32(fStockSerial1.lbPN.Text));
                            fStockSerial1.lbSUnit2.Text = fStockSerial1.lbSUnit1.Text;
                            fStockSerial1.lbSUnit3.Text = fStockSerial1.lbSUnit1.Text;
                            // The serial dialog gets the same mode 3 and the same shared
                            // references as in the main-grid branch; only the source row differs.
                            fStockSerial1.iMode = 3;
                            fStockSerial1.fPSell = this;
                            fStockSerial1.dtSearchDate = dpDate.Value;
                            fStockSerial1.lLoginONumber = lLoginONumber;
                            fStockSerial1.myClass = myClass;
                            fStockSerial1.SellDDataSet = SellDDataSet;
                            fStockSerial1.SellSNDataSet = SellSNDataSet;
                            fStockSerial1.ShowDialog();
                        }
                        else
                        {
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerialSelect_ClickError4", out m_strFormLangObjectText, out m_fFormLangFont);
                            MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerialSelect_ClickError5", out m_strFormLangObjectText, out m_fFormLangFont);
                        MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddSerialSelect_ClickError6", out m_strFormLangObjectText, out m_fFormLangFont);
                    MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // After the missing-product message, focus moves to the set grid only if it
                    // has rows.
                    if (dtGProductSet.RowCount > 0)
                    {
                        dtGProductSet.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the product-set picker modally in mode 3 with this form, the login number and the
        /// SellD data set. Once it closes, totals are recomputed and the main grid focused, but
        /// only when the main grid has at least one row.
        /// </summary>
        private void btAddProductSet_Click(object sender, System.EventArgs e)
        {
            fProductSet fProductSet1 = new fProductSet();
            fProductSet1.fPSell = this;
            fProductSet1.iMode = 3;
            fProductSet1.WindowState = FormWindowState.Normal;
            fProductSet1.myClass = myClass;
            fProductSet1.lLoginONumber = lLoginONumber;
            fProductSet1.SellDDataSet = SellDDataSet;
            fProductSet1.ShowDialog();

            if (dtGProduct.RowCount > 0)
            {
                CalculateSumMoney();
                dtGProduct.Focus();
            }
        }

        /// <summary>
        /// Rebuilds the set grid for the main-grid row that is selected. The ProductSet table is
        /// cleared and refilled from that line's SellD rows, and the set controls are shown,
        /// enabled or hidden according to the row's Type, the permission flag and iMode. When zero
        /// or several main rows are selected, the set controls are hidden and lbHeadDetail is shown
        /// instead.
        /// </summary>
        private void ShowProductSet()
        {
            string sLineText = "";

            // ********************
            m_bDodtGProductSetSelectionChanged = false;
            // m_bDodtGProductSetSelectionChanged is false only for the duration of this Clear and
            // is set back to true straight after, so anything that reads it while the old rows are
            // removed sees false.
            ProductSetDataSet.Tables["ProductSet"].Rows.Clear();
            m_bDodtGProductSetSelectionChanged = true;
            // ********************

            lbNumberItems2.Text = "0 รายการ";

            // Exactly one selected main row is needed. Zero or several selections fall through to
            // the final branch, which hides the whole set panel.
            if (dtGProduct.SelectedItems.Count == 1)
            {
                System.Data.DataRow[] rowsSelectResult = null;
                System.Data.DataRow rowInsertResult = null;

                // Only a main row whose Type is 1 gets the set panel. Any other Type hides the
                // panel and shows lbHeadDetail.
                if (System.Convert.ToInt32(dtGProduct.GetRow().Cells["Type"].Value) == 1)
                {
                    lbProductSet.Visible = true;
                    lbAutoInputSet.Visible = true;
                    tbAutoInputSet.Visible = true;
                    lbNumberSet.Visible = true;
                    tbNumberSet.Visible = true;
                    lbNumberItems2.Visible = true;
                    dtGProductSet.Visible = true;
                    btAddSet.Visible = true;
                    btEditSet.Visible = true;
                    btDeleteSet.Visible = true;
                    lbHeadDetail.Visible = false;

                    // Takes the SellD rows of this main line that have a nonzero PN, ordered by
                    // SItem so the grid shows set positions ascending. For a main row with Item 3
                    // the filter reads "Item=3 AND PN <> 0".
                    rowsSelectResult = SellDDataSet.Tables["SellD"].Select("Item=" + System.Convert.ToInt32(dtGProduct.GetRow().Cells["Item"].Value).ToString() + " AND PN <> 0", "SItem ASC");
                    for (int i = 0; i < rowsSelectResult.Length; i++)
                    {
                        rowInsertResult = ProductSetDataSet.Tables["ProductSet"].NewRow();

                        // A non-null LineText replaces the product name. It is trimmed first, so
                        // text that is only spaces becomes empty and the stored Name is used
                        // instead.
                        if (!rowsSelectResult[i].IsNull("LineText"))
                        {
                            sLineText = System.Convert.ToString(rowsSelectResult[i]["LineText"]).TrimEnd();
                        }
                        else
                        {
                            sLineText = "";
                        }

                        // Columns are copied one by one into a new ProductSet row.
                        // Convert.ToString turns DBNull into an empty string, but the decimal,
                        // integer and boolean conversions throw on DBNull, so those columns are
                        // expected to hold values.
                        rowInsertResult["SItem"] = System.Convert.ToInt32(rowsSelectResult[i]["SItem"]);
                        rowInsertResult["PN"] = System.Convert.ToInt32(rowsSelectResult[i]["PN"]);
                        rowInsertResult["ProductCode"] = System.Convert.ToString(rowsSelectResult[i]["ProductCode"]).TrimEnd();
                        rowInsertResult["Barcode"] = System.Convert.ToString(rowsSelectResult[i]["Barcode"]).TrimEnd();

                        // Example: LineText "Gift wrap  " gives the grid name "Gift wrap", while a
                        // null LineText keeps the catalogue Name, trailing spaces removed.
                        if (sLineText == "")
                        {
                            rowInsertResult["Name"] = System.Convert.ToString(rowsSelectResult[i]["Name"]).TrimEnd();
                        }
                        else
                        {
                            rowInsertResult["Name"] = sLineText;
                        }

                        rowInsertResult["ProductColorName"] = System.Convert.ToString(rowsSelectResult[i]["ProductColorName"]).TrimEnd();
                        rowInsertResult["ProductSizeName"] = System.Convert.ToString(rowsSelectResult[i]["ProductSizeName"]).TrimEnd();
                        rowInsertResult["Number"] = System.Convert.ToDecimal(rowsSelectResult[i]["Number"]);
                        rowInsertResult["LUnit"] = System.Convert.ToString(rowsSelectResult[i]["LUnit"]).TrimEnd();
                        rowInsertResult["NumSPerLUnit"] = System.Convert.ToDecimal(rowsSelectResult[i]["NumSPerLUnit"]);
                        rowInsertResult["SellPrice"] = System.Convert.ToDecimal(rowsSelectResult[i]["SellPrice"]);
                        rowInsertResult["NumStock"] = System.Convert.ToDecimal(rowsSelectResult[i]["NumStock"]);
                        rowInsertResult["NumStockS"] = System.Convert.ToDecimal(rowsSelectResult[i]["NumStockS"]);
                        rowInsertResult["NumStockNS"] = System.Convert.ToDecimal(rowsSelectResult[i]["NumStockNS"]);
                        rowInsertResult["AllowDecimal"] = System.Convert.ToBoolean(rowsSelectResult[i]["AllowDecimal"]);
                        rowInsertResult["ActiveMin"] = System.Convert.ToBoolean(rowsSelectResult[i]["ActiveMin"]);
                        rowInsertResult["MinNumber"] = System.Convert.ToDecimal(rowsSelectResult[i]["MinNumber"]);
                        rowInsertResult["CanCollectPoint"] = System.Convert.ToBoolean(rowsSelectResult[i]["CanCollectPoint"]);
                        rowInsertResult["PointPerSUnit"] = System.Convert.ToDecimal(rowsSelectResult[i]["PointPerSUnit"]);

                        // Adding the row to the ProductSet table is what makes it appear in
                        // dtGProductSet. The count caption below reads the grid's RowCount.
                        ProductSetDataSet.Tables["ProductSet"].Rows.Add(rowInsertResult);

                        // Column widths are refitted after every added row, inside the loop, so
                        // the last pass sizes for all loaded rows.
                        dtGProductSet.AutoSizeColumns();
                    }
                    // The item-count caption is rebuilt from the grid's row count plus the
                    // localized "tList" text, replacing the fixed caption set at the start.
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    lbNumberItems2.Text = dtGProductSet.RowCount.ToString() + " " + m_strFormLangObjectText;

                    // The quick-input and quantity boxes are enabled for any Type 1 row. The add,
                    // edit and delete buttons additionally depend on m_bCanManageItemInProductSet.
                    tbAutoInputSet.Enabled = true;
                    tbNumberSet.Enabled = true;
                    if (m_bCanManageItemInProductSet == true)
                    {
                        btAddSet.Enabled = true;
                        btEditSet.Enabled = true;
                        btDeleteSet.Enabled = true;
                    }
                    else
                    {
                        btAddSet.Enabled = false;
                        btEditSet.Enabled = false;
                        btDeleteSet.Enabled = false;
                    }

                    // iMode 5 overrides the permission result: input boxes and buttons are
                    // disabled and hidden, while the set grid, its count label and the set name
                    // stay visible.
                    if (iMode == 5)
                    {
                        tbAutoInputSet.Enabled = false;
                        tbNumberSet.Enabled = false;
                        btAddSet.Enabled = false;
                        btEditSet.Enabled = false;
                        btDeleteSet.Enabled = false;
                        lbProductSet.Visible = false;
                        lbAutoInputSet.Visible = false;
                        tbAutoInputSet.Visible = false;
                        lbNumberSet.Visible = false;
                        tbNumberSet.Visible = false;
                        btAddSet.Visible = false;
                        btEditSet.Visible = false;
                        btDeleteSet.Visible = false;
                    }
                }
                else
                {
                    // For a row that is not a set, every set control is disabled and hidden, and
                    // lbHeadDetail takes their place.
                    tbAutoInputSet.Enabled = false;
                    tbNumberSet.Enabled = false;
                    btAddSet.Enabled = false;
                    btEditSet.Enabled = false;
                    btDeleteSet.Enabled = false;

                    lbProductSet.Visible = false;
                    lbAutoInputSet.Visible = false;
                    tbAutoInputSet.Visible = false;
                    lbNumberSet.Visible = false;
                    tbNumberSet.Visible = false;
                    lbNumberItems2.Visible = false;
                    dtGProductSet.Visible = false;
                    btAddSet.Visible = false;
                    btEditSet.Visible = false;
                    btDeleteSet.Visible = false;
                    lbHeadDetail.Visible = true;
                }
            }
            else
            {
                // No single main row is selected: the caption is reset again and the panel gets
                // the same hidden state as the non-set case.
                lbNumberItems2.Text = "0 รายการ";

                tbAutoInputSet.Enabled = false;
                tbNumberSet.Enabled = false;
                btAddSet.Enabled = false;
                btEditSet.Enabled = false;
                btDeleteSet.Enabled = false;

                lbProductSet.Visible = false;
                lbAutoInputSet.Visible = false;
                tbAutoInputSet.Visible = false;
                lbNumberSet.Visible = false;
                tbNumberSet.Visible = false;
                lbNumberItems2.Visible = false;
                dtGProductSet.Visible = false;
                btAddSet.Visible = false;
                btEditSet.Visible = false;
                btDeleteSet.Visible = false;
                lbHeadDetail.Visible = true;
            }
        }

        /// <summary>
        /// myClass.bCanUseStockNegative chooses the picker. When it is true, the product picker
        /// opens in mode 10, and afterwards totals are recomputed if the main grid has rows.
        /// Otherwise the stock picker opens in mode 2 with the sale date and the SellSN data set,
        /// and afterwards, if the set grid has rows, totals, serial numbers and expiry data are
        /// refreshed with argument 2 and the set grid is focused.
        /// </summary>
        private void btAddSet_Click(object sender, System.EventArgs e)
        {
            if (myClass.bCanUseStockNegative == true)
            {
                fProduct fProduct1 = new fProduct();
                fProduct1.fPSell = this;
                fProduct1.iMode = 10;
                fProduct1.WindowState = FormWindowState.Normal;
                fProduct1.myClass = myClass;
                fProduct1.lLoginONumber = lLoginONumber;
                fProduct1.SellDDataSet = SellDDataSet;
                fProduct1.ShowDialog();

                // This branch tests the main grid's row count, while the stock branch below tests
                // the set grid's.
                if (dtGProduct.RowCount > 0)
                {
                    CalculateSumMoney();
                    dtGProduct.Focus();
                }
            }
            else
            {
                fStock fStock1 = new fStock();
                fStock1.fPSell = this;
                fStock1.iMode = 2;
                fStock1.dtSearchDate = dpDate.Value;
                fStock1.WindowState = FormWindowState.Normal;
                fStock1.myClass = myClass;
                fStock1.lLoginONumber = lLoginONumber;
                fStock1.SellDDataSet = SellDDataSet;
                fStock1.SellSNDataSet = SellSNDataSet;
                fStock1.ShowDialog();
                // ShowSerialNumber and ShowExpire are called with 2 here, the same argument the
                // edit path uses after changing a set item.
                if (dtGProductSet.RowCount > 0)
                {
                    CalculateSumMoney();
                    ShowSerialNumber(2);
                    ShowExpire(2);
                    dtGProductSet.Focus();
                }
            }
        }

        private void btDeleteSet_Click(object sender, System.EventArgs e)
        {
            // All deletion logic lives in btDeleteSetClick; the button handler only forwards to
            // it.
            btDeleteSetClick();
        }

        /// <summary>
        /// Removes the selected set items from the SellD, SellSN, Expire and ProductSet tables,
        /// then renumbers the remaining SItems to 1..n without gaps in the same four tables.
        /// Example: with SItems 1, 2, 3 and 4 and item 2 deleted, the grid rows at index 1 and 2
        /// carry SItems 3 and 4 and are rewritten to 2 and 3. With rows in ascending SItem order,
        /// as ShowProductSet loads them, each new number is one already freed, so renumbering never
        /// lands on an existing SItem.
        /// </summary>
        private void btDeleteSetClick()
        {
            if (dtGProductSet.SelectedItems.Count > 0)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSetClickQuestion1", out m_strFormLangObjectText, out m_fFormLangFont);
                // Button2 makes No the default answer, so pressing Enter on the prompt does not
                // delete anything.
                if (MessageBox.Show(m_strFormLangObjectText, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int Index1;
                    int iInsertSItem;

                    System.Data.DataRow[] rowsSelectResult = null;
                    int iDItem = 0;
                    int iDSItem = 0;
                    // SItem values are collected before any deletion, because removing rows shifts
                    // grid positions and SelectedItems would no longer match.
                    int[] iDeleteItem = new int[dtGProductSet.SelectedItems.Count];

                    // The current main row's Item identifies which sale line owns these set items
                    // in SellD, SellSN and Expire.
                    iDItem = System.Convert.ToInt32(dtGProduct.GetRow().Cells["Item"].Value);

                    for (var i = 0; i < dtGProductSet.SelectedItems.Count; i++)
                    {
                        // Each selected entry's Position is turned back into a grid row to read
                        // its SItem.
                        iDeleteItem[i] = System.Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.SelectedItems[i].Position).Cells["SItem"].Value);
                    }

                    //*******************************************************************************

                    for (var i = 0; i < iDeleteItem.Length; i++)
                    {
                        // Example filter: main Item 3 and SItem 2 give "Item = 3 AND SItem = 2",
                        // which matches that set item's detail rows only.
                        rowsSelectResult = SellDDataSet.Tables["SellD"].Select("Item = " + iDItem.ToString() + " AND SItem = " + iDeleteItem[i].ToString());
                        for (int j = 0; j < rowsSelectResult.Length; j++)
                        {
                            rowsSelectResult[j].Delete();
                        }
                        // AcceptChanges after Delete removes the rows from the table instead of
                        // leaving them in the Deleted state, so later Selects and the renumbering
                        // see only surviving rows.
                        SellDDataSet.Tables["SellD"].AcceptChanges();
                    }

                    //*******************************************************************************

                    for (var i = 0; i < iDeleteItem.Length; i++)
                    {
                        // Serial-number rows for the same Item and SItem are removed, so no serial
                        // stays attached to a deleted set item.
                        rowsSelectResult = SellSNDataSet.Tables["SellSN"].Select("Item = " + iDItem.ToString() + " AND SItem = " + iDeleteItem[i].ToString());
                        for (int j = 0; j < rowsSelectResult.Length; j++)
                        {
                            rowsSelectResult[j].Delete();
                        }
                        SellSNDataSet.Tables["SellSN"].AcceptChanges();
                    }

                    //*******************************************************************************

                    for (var i = 0; i < iDeleteItem.Length; i++)
                    {
                        // Expiry rows are cleared by the same Item and SItem pair.
                        rowsSelectResult = ExpireDataSet.Tables["Expire"].Select("Item = " + iDItem.ToString() + " AND SItem = " + iDeleteItem[i].ToString());
                        for (int j = 0; j < rowsSelectResult.Length; j++)
                        {
                            rowsSelectResult[j].Delete();
                        }
                        ExpireDataSet.Tables["Expire"].AcceptChanges();
                    }

                    //*******************************************************************************

                    //Delete in ProductSet
                    for (var i = 0; i < iDeleteItem.Length; i++)
                    {
                        // ProductSet is filtered by SItem alone, because ShowProductSet clears it
                        // and fills it with the current main line's set items only.
                        rowsSelectResult = ProductSetDataSet.Tables["ProductSet"].Select("SItem = " + iDeleteItem[i].ToString());
                        for (int j = 0; j < rowsSelectResult.Length; j++)
                        {
                            rowsSelectResult[j].Delete();
                        }
                        ProductSetDataSet.Tables["ProductSet"].AcceptChanges();
                    }

                    //*******************************************************************************

                    for (Index1 = 0; Index1 < dtGProductSet.RowCount; Index1++)
                    {
                        // The main Item is re-read on each pass; it is the same value as before
                        // because the main-grid selection does not change here.
                        iDItem = System.Convert.ToInt32(dtGProduct.GetRow().Cells["Item"].Value);
                        iDSItem = System.Convert.ToInt32(dtGProductSet.GetRow(Index1).Cells["SItem"].Value);

                        // A row needs renumbering only when its SItem differs from its one-based
                        // grid position. Rows before the first deleted item already match and are
                        // skipped.
                        if ((Index1 + 1) != iDSItem)
                        {
                            iInsertSItem = Index1 + 1;

                            // SellD
                            rowsSelectResult = SellDDataSet.Tables["SellD"].Select("Item = " + iDItem.ToString() + " AND SItem = " + iDSItem.ToString());
                            for (int j = 0; j < rowsSelectResult.Length; j++)
                            {
                                // SellD rows take the new SItem. No AcceptChanges follows here, so
                                // these edits stay as pending modifications.
                                rowsSelectResult[j]["SItem"] = iInsertSItem;
                            }

                            // SellSN
                            rowsSelectResult = SellSNDataSet.Tables["SellSN"].Select("Item = " + iDItem.ToString() + " AND SItem = " + iDSItem.ToString());
                            for (int j = 0; j < rowsSelectResult.Length; j++)
                            {
                                // Serial rows must follow the same renumbering, or they would
                                // point at the old SItem.
                                rowsSelectResult[j]["SItem"] = iInsertSItem;
                            }

                            // Expire
                            rowsSelectResult = ExpireDataSet.Tables["Expire"].Select("Item = " + iDItem.ToString() + " AND SItem = " + iDSItem.ToString());
                            for (int j = 0; j < rowsSelectResult.Length; j++)
                            {
                                // Expiry rows are renumbered too, keeping all four tables in step.
                                rowsSelectResult[j]["SItem"] = iInsertSItem;
                            }

                            // Change in ProductSet
                            ProductSetDataSet.Tables["ProductSet"].Rows[dtGProductSet.GetRow(Index1).RowIndex]["SItem"] = iInsertSItem;
                        }
                    }

                    //*******************************************************************************

                    CalculateSumMoney();
                    // The count caption uses fixed text here, not the localized "tList" text that
                    // ShowProductSet appends.
                    lbNumberItems2.Text = dtGProductSet.RowCount.ToString() + " รายการ";

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSetClickText1", out m_strFormLangObjectText, out m_fFormLangFont);
                    // The last-action label combines a localized message with the main product's
                    // name, not the name of the deleted set item.
                    lbLastInputItem.Text = m_strFormLangObjectText + " -> " + System.Convert.ToString(dtGProduct.GetRow().Cells["Name"].Value).TrimEnd();
                }
                else
                {
                    // Choosing No leaves every table untouched.
                    return;
                }
            }
            else
            {
                // Reached when no set row is selected.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSetClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btEditSet_Click(object sender, System.EventArgs e)
        {
            // Forwards to btEditSetClick, which holds the edit logic.
            btEditSetClick();
        }

        /// <summary>
        /// Opens the set-item edit dialog for the single selected row, with its neighbours shown
        /// for context. The tail that recomputes totals and refreshes serial and expiry views runs
        /// after both the dialog and the error message; only iMode 5 exits before it.
        /// </summary>
        private void btEditSetClick()
        {
            int Index1;

            // In iMode 5, editing is refused outright, with no message and no refresh.
            if (iMode == 5)
            {
                return;
            }

            // Exactly one selected row is required, and the grid must have rows.
            if (dtGProductSet.SelectedItems.Count == 1 && dtGProductSet.RowCount > 0)
            {
                fSellProductSetEdit fSellProductSetEdit1 = new fSellProductSetEdit();
                // dtGProductSet.Row is the grid's current row index. The dialog receives it as
                // iPosition, and it anchors the neighbour lookups below.
                Index1 = dtGProductSet.Row;
                fSellProductSetEdit1.iPosition = Index1;
                fSellProductSetEdit1.fParent = this;
                fSellProductSetEdit1.lLoginONumber = lLoginONumber;
                fSellProductSetEdit1.myClass = myClass;
                fSellProductSetEdit1.SellDDataSet = SellDDataSet;
                fSellProductSetEdit1.SellSNDataSet = SellSNDataSet;
                // The product-name change setting, the unit-change permission and the
                // stock-display setting are passed on to the dialog unchanged.
                fSellProductSetEdit1.iSellChangeProductName = iSellChangeProductName;
                fSellProductSetEdit1.m_bCanChangeProductUnit = m_bCanChangeProductUnit;
                fSellProductSetEdit1.iSellShowNumStock = iSellShowNumStock;

                // Fields ending in 2 describe the row being edited; fields ending in 1 and 3
                // describe the rows before and after it.
                fSellProductSetEdit1.lbItem2.Text = System.Convert.ToInt32(dtGProductSet.GetRow().Cells["SItem"].Value).ToString();
                fSellProductSetEdit1.lbPN2.Text = System.Convert.ToInt32(dtGProductSet.GetRow().Cells["PN"].Value).ToString();
                fSellProductSetEdit1.tbProductName2.Text = System.Convert.ToString(dtGProductSet.GetRow().Cells["Name"].Value).TrimEnd();
                fSellProductSetEdit1.lbProductColorName2.Text = System.Convert.ToString(dtGProductSet.GetRow().Cells["ProductColorName"].Value).TrimEnd();
                fSellProductSetEdit1.lbProductSizeName2.Text = System.Convert.ToString(dtGProductSet.GetRow().Cells["ProductSizeName"].Value).TrimEnd();
                // The quantity box uses the plain decimal format, without grouping, unlike the
                // serial dialog's comma format.
                fSellProductSetEdit1.tbNumber2.Text = System.Convert.ToDecimal(dtGProductSet.GetRow().Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                fSellProductSetEdit1.lbLUnit2.Text = System.Convert.ToString(dtGProductSet.GetRow().Cells["LUnit"].Value).TrimEnd();
                fSellProductSetEdit1.lbStock2.Text = System.Convert.ToDecimal(dtGProductSet.GetRow().Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());

                // A previous row exists only when the current row is not the first. At index 0 the
                // fields ending in 1 keep whatever the dialog starts with.
                if (Index1 > 0)
                {
                    fSellProductSetEdit1.lbItem1.Text = System.Convert.ToInt32(dtGProductSet.GetRow(Index1 - 1).Cells["SItem"].Value).ToString();
                    fSellProductSetEdit1.lbPN1.Text = System.Convert.ToInt32(dtGProductSet.GetRow(Index1 - 1).Cells["PN"].Value).ToString();
                    fSellProductSetEdit1.lbProductName1.Text = System.Convert.ToString(dtGProductSet.GetRow(Index1 - 1).Cells["Name"].Value).TrimEnd();
                    fSellProductSetEdit1.lbProductColorName1.Text = System.Convert.ToString(dtGProductSet.GetRow(Index1 - 1).Cells["ProductColorName"].Value).TrimEnd();
                    fSellProductSetEdit1.lbProductSizeName1.Text = System.Convert.ToString(dtGProductSet.GetRow(Index1 - 1).Cells["ProductSizeName"].Value).TrimEnd();
                    fSellProductSetEdit1.lbNumber1.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(Index1 - 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    fSellProductSetEdit1.lbLUnit1.Text = System.Convert.ToString(dtGProductSet.GetRow(Index1 - 1).Cells["LUnit"].Value).TrimEnd();
                    fSellProductSetEdit1.lbStock1.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(Index1 - 1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                }

                // A next row exists only when the current row is not the last. Example: with 3
                // rows, index 2 fills only the previous-row fields.
                if (Index1 < (dtGProductSet.RowCount - 1))
                {
                    fSellProductSetEdit1.lbItem3.Text = System.Convert.ToInt32(dtGProductSet.GetRow(Index1 + 1).Cells["SItem"].Value).ToString();
                    fSellProductSetEdit1.lbPN3.Text = System.Convert.ToInt32(dtGProductSet.GetRow(Index1 + 1).Cells["PN"].Value).ToString();
                    fSellProductSetEdit1.lbProductName3.Text = System.Convert.ToString(dtGProductSet.GetRow(Index1 + 1).Cells["Name"].Value).TrimEnd();
                    fSellProductSetEdit1.lbProductColorName3.Text = System.Convert.ToString(dtGProductSet.GetRow(Index1 + 1).Cells["ProductColorName"].Value).TrimEnd();
                    fSellProductSetEdit1.lbProductSizeName3.Text = System.Convert.ToString(dtGProductSet.GetRow(Index1 + 1).Cells["ProductSizeName"].Value).TrimEnd();
                    fSellProductSetEdit1.lbNumber3.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(Index1 + 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    fSellProductSetEdit1.lbLUnit3.Text = System.Convert.ToString(dtGProductSet.GetRow(Index1 + 1).Cells["LUnit"].Value).TrimEnd();
                    fSellProductSetEdit1.lbStock3.Text = System.Convert.ToDecimal(dtGProductSet.GetRow(Index1 + 1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                }

                // ShowDialog blocks until the dialog closes, so the label, totals and refresh
                // calls below always see its result.
                fSellProductSetEdit1.ShowDialog();

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditSetClickText1", out m_strFormLangObjectText, out m_fFormLangFont);
                lbLastInputItem.Text = m_strFormLangObjectText + " -> " + System.Convert.ToString(dtGProduct.GetRow().Cells["Name"].Value).TrimEnd();
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditSetClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Runs after both the dialog and the error message. Totals are recomputed only when
            // set rows remain.
            if (dtGProductSet.RowCount > 0)
            {
                CalculateSumMoney();
                dtGProductSet.Focus();
            }

            // Serial and expiry views are refreshed with argument 2 even when the set grid is
            // empty.
            ShowSerialNumber(2);
            ShowExpire(2);
        }

        /// <summary>
        /// CheckPercent judges the typed character against the current text and selection, and a
        /// rejected character is marked handled so it is not inserted. Enter (code 13) then moves
        /// focus to the cash box and selects its text; this check runs regardless of the
        /// CheckPercent result.
        /// </summary>
        private void tbDCPercent_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckPercent(e.KeyChar, tbDCPercent.Text, tbDCPercent.SelectionStart, tbDCPercent.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                tbDCCash.Focus();
                tbDCCash.SelectAll();
            }
        }

        /// <summary>
        /// The Delete key (code 46) is not a KeyPress character, so the text that would remain
        /// after it is built here and checked against the 99.99 ceiling.
        /// </summary>
        private void tbDCPercent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 46)
            {
                string sNetText;

                // *************************************************

                if (tbDCPercent.SelectionLength > 0)
                {
                    // With a selection, the whole selected span is what Delete would remove.
                    sNetText = tbDCPercent.Text.Remove(tbDCPercent.SelectionStart, tbDCPercent.SelectionLength);
                }
                else
                {
                    // Without a selection, Delete removes the character after the caret. At the
                    // end of the text nothing is removed.
                    if (tbDCPercent.SelectionStart < tbDCPercent.Text.Length)
                    {
                        sNetText = tbDCPercent.Text.Remove(tbDCPercent.SelectionStart, 1);
                    }
                    else
                    {
                        sNetText = tbDCPercent.Text;
                    }
                }

                // *************************************************

                if (sNetText != "")
                {
                    // Example: in "10.05" with the caret before ".", deleting gives "1005", which
                    // is above 99.99, so the key is marked handled. Empty or unparsable results
                    // are let through.
                    if (decimal.TryParse(sNetText, out decimal dNetText) && dNetText > (decimal)99.99)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void tbDCPercent_Leave(object sender, System.EventArgs e)
        {
            // Forwards to tbDCPercentLeave so the normalizing step can also be called outside the
            // Leave event.
            tbDCPercentLeave();
        }

        /// <summary>
        /// Normalizes the box when focus leaves it: the text is parsed with Convert.ToDecimal under
        /// the current culture, and any parse failure (empty text, stray characters) gives 0. The
        /// value is then written back in the plain decimal format. Writing Text raises TextChanged,
        /// which recalculates the totals once more.
        /// </summary>
        private void tbDCPercentLeave()
        {
            decimal dNum;

            // *************************

            dNum = 0;

            try
            {
                dNum = System.Convert.ToDecimal(tbDCPercent.Text);
            }
            catch
            {
                dNum = 0;
            }

            tbDCPercent.Text = dNum.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbDCPercent_TextChanged(object sender, System.EventArgs e)
        {
            // Totals are recomputed on every change, including each keystroke and the rewrite done
            // on Leave.
            CalculateSumMoney();
        }

        /// <summary>
        /// CheckMoney filters characters the same way CheckPercent does for the percent box. Enter
        /// moves focus to the discount-percent box, so Enter toggles focus between the two discount
        /// boxes.
        /// </summary>
        private void tbDCCash_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbDCCash.Text, tbDCCash.SelectionStart, tbDCCash.SelectionLength))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                tbDCPercent.Focus();
                tbDCPercent.SelectAll();
            }
        }

        private void tbDCCash_Leave(object sender, System.EventArgs e)
        {
            // Forwards to tbDCCashLeave.
            tbDCCashLeave();
        }

        /// <summary>
        /// Same normalization as the percent box: a failed conversion becomes 0, and the value is
        /// rewritten in the plain decimal format, which triggers one more recalculation.
        /// </summary>
        private void tbDCCashLeave()
        {
            decimal dNum;

            // *************************

            dNum = 0;

            try
            {
                dNum = System.Convert.ToDecimal(tbDCCash.Text);
            }
            catch
            {
                dNum = 0;
            }

            tbDCCash.Text = dNum.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbDCCash_TextChanged(object sender, System.EventArgs e)
        {
            // Each change to the cash discount recomputes totals immediately.
            CalculateSumMoney();
        }

        /// <summary>
        /// Applies the same Delete-key check as the discount-percent box: the text left after
        /// deleting is simulated and kept at or below 99.99.
        /// </summary>
        private void tbPercentVat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 46)
            {
                string sNetText;

                // *************************************************

                if (tbPercentVat.SelectionLength > 0)
                {
                    // A selected span is removed as a whole; otherwise the character after the
                    // caret is removed, or nothing when the caret is at the end.
                    sNetText = tbPercentVat.Text.Remove(tbPercentVat.SelectionStart, tbPercentVat.SelectionLength);
                }
                else
                {
                    if (tbPercentVat.SelectionStart < tbPercentVat.Text.Length)
                    {
                        sNetText = tbPercentVat.Text.Remove(tbPercentVat.SelectionStart, 1);
                    }
                    else
                    {
                        sNetText = tbPercentVat.Text;
                    }
                }

                // *************************************************

                if (sNetText != "")
                {
                    // Example: "9.50" with the caret before "." becomes "950" after Delete, which
                    // is above 99.99, so the key is marked handled.
                    if (decimal.TryParse(sNetText, out decimal dNetText) && dNetText > (decimal)99.99)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Characters are filtered with CheckPercent like the discount box. Enter moves to the
        /// discount-percent box when it is enabled and selects its text; otherwise focus goes to
        /// tbAutoInput, with nothing selected.
        /// </summary>
        private void tbPercentVat_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckPercent(e.KeyChar, tbPercentVat.Text, tbPercentVat.SelectionStart, tbPercentVat.SelectionLength))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                if (tbDCPercent.Enabled == true)
                {
                    tbDCPercent.Focus();
                    tbDCPercent.SelectAll();
                }
                else
                {
                    tbAutoInput.Focus();
                }
            }
        }

        private void tbPercentVat_Leave(object sender, System.EventArgs e)
        {
            // Forwards to tbPercentVatLeave.
            tbPercentVatLeave();
        }

        /// <summary>
        /// Parses the VAT text, falls back to 0 on any conversion failure, and writes it back in
        /// the plain decimal format. The rewrite raises TextChanged and so recalculates the totals.
        /// </summary>
        private void tbPercentVatLeave()
        {
            decimal dNum;

            // *************************

            dNum = 0;

            try
            {
                dNum = System.Convert.ToDecimal(tbPercentVat.Text);
            }
            catch
            {
                dNum = 0;
            }

            tbPercentVat.Text = dNum.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbPercentVat_TextChanged(object sender, System.EventArgs e)
        {
            // Every VAT change recalculates totals, the same as both discount boxes.
            CalculateSumMoney();
        }
    }
}
