/*
 * Handles the product and product-set grids of a quotation form and its final save. Main-grid
 * lines sit in the Product table and are matched to QuotationD rows by Item; a line of Type 1 is a
 * set whose component rows share its Item and carry their own SItem, and ShowProductSet copies
 * them into the ProductSet table for the second grid each time the main selection changes. Deletes
 * in either grid remove rows from both tables, then renumber Item or SItem so the remaining lines
 * run 1..N. The popup forms are handed this form and the same QuotationDDataSet object, so both
 * sides work on one data set. btOK_Click checks the bill, splits each set's price across its
 * components, and only then calls SaveBill.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX;
using Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
    public partial class fQuotation : System.Windows.Forms.Form
    {
        // Method
        private void ShowProductSet()
        {
            // Clearing the table and labels first means no path leaves rows or a name from a
            // previously selected set on screen.
            ProductSetDataSet.Tables["ProductSet"].Rows.Clear();
            lbProductSetName.Text = "";
            lbNumberItems2.Text = "0 รายการ";
            // Components are only listed for a single selection, because the current row gives one
            // Item to look up.
            if (dtGProduct.SelectedItems.Count == 1)
            {
                DataRow[] drwa = null;
                DataRow dr = null;

                // Only a Type 1 line (a set) has components; any other type leaves the set grid
                // empty and disables the set buttons.
                if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 1)
                {
                    // Setting this label also raises lbProductSetName_TextChanged, which toggles
                    // the same four buttons by whether the text is empty.
                    lbProductSetName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                    // Picks this set's QuotationD rows with a non-zero PN, ordered by SItem so the
                    // set grid shows components in their stored order.
                    drwa = QuotationDDataSet.Tables["QuotationD"].Select("Item=" + Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value).ToString() + " AND PN <> 0", "SItem ASC");

                    // Each matching row is copied field by field into a fresh ProductSet row, with
                    // trailing spaces trimmed from the text columns.
                    for (int iI = 0; iI < drwa.Length; iI++)
                    {
                        dr = ProductSetDataSet.Tables["ProductSet"].NewRow();
                        dr["SItem"] = Convert.ToInt32(drwa[iI]["SItem"]);
                        dr["PN"] = Convert.ToInt32(drwa[iI]["PN"]);
                        dr["ProductCode"] = Convert.ToString(drwa[iI]["ProductCode"]).TrimEnd();
                        dr["Barcode"] = Convert.ToString(drwa[iI]["Barcode"]).TrimEnd();
                        dr["Name"] = Convert.ToString(drwa[iI]["Name"]).TrimEnd();
                        dr["ProductColorName"] = Convert.ToString(drwa[iI]["ProductColorName"]).TrimEnd();
                        dr["ProductSizeName"] = Convert.ToString(drwa[iI]["ProductSizeName"]).TrimEnd();
                        dr["Number"] = Convert.ToDecimal(drwa[iI]["Number"]);
                        dr["LUnit"] = Convert.ToString(drwa[iI]["LUnit"]).TrimEnd();
                        dr["NumSPerLUnit"] = Convert.ToDecimal(drwa[iI]["NumSPerLUnit"]);
                        dr["SellPrice"] = Convert.ToDecimal(drwa[iI]["SellPrice"]);
                        dr["AllowDecimal"] = Convert.ToBoolean(drwa[iI]["AllowDecimal"]);
                        ProductSetDataSet.Tables["ProductSet"].Rows.Add(dr);

                        // Column widths are refitted after every added row, so the last call sizes
                        // the columns to all of them.
                        dtGProductSet.AutoSizeColumns();
                    }
                    // The count is read back from the set grid after the rows are added, so it
                    // matches what the grid shows.
                    lbNumberItems2.Text = dtGProductSet.RowCount.ToString() + " รายการ";
                    btAddSet.Enabled = true;
                    btAddSetBarcode.Enabled = true;
                    btEditSet.Enabled = true;
                    btDeleteSet.Enabled = true;
                }
                else
                {
                    btAddSet.Enabled = false;
                    btAddSetBarcode.Enabled = false;
                    btEditSet.Enabled = false;
                    btDeleteSet.Enabled = false;
                }
            }
            else
            {
                lbProductSetName.Text = "";
                lbNumberItems2.Text = "0 รายการ";
                btAddSet.Enabled = false;
                btAddSetBarcode.Enabled = false;
                btEditSet.Enabled = false;
                btDeleteSet.Enabled = false;
            }
        }

        /// <summary>
        /// Double-clicking a product line opens the same edit flow as the Edit button.
        /// </summary>
        private void lvProduct_DoubleClick(object sender, EventArgs e)// ถ้า ดับเบิ้ล คลิ้ก
        {
            btEdit_Click(sender, e);//ปุ่ม edit  มีการทำงาน
        }

        private void lvProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selection change rebuilds the set panel from QuotationD, so it always follows
            // the current product line.
            ShowProductSet();
        }

        private void lvProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, which opens the edit flow like the Edit button.
            if (e.KeyChar == 13)
            {
                btEdit_Click(sender, e);
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            int iI;
            bool bConfirm = true;
            if (dtGProduct.SelectedItems.Count > 0)
            {
                // The default button is No (Button2), so pressing Enter at the prompt cancels the
                // delete.
                if (MessageBox.Show("คุณต้องการลบรายการ สินค้า ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Only the first selected row's type is checked; if it is a set, a second
                    // prompt warns that its components go too, and No there cancels everything.
                    if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[0].Position).Cells["Type"].Value) == 1)
                    {
                        if (MessageBox.Show("***** คุณกำลังลบรายการ สินค้าชุด จะทำให้รายการสินค้าที่อยู่ในชุดหายไปด้วย *****\nคุณต้องการลบรายการสินค้าชุด ใช่หรือไม่ ?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            bConfirm = false;
                        }
                    }
                    if (bConfirm)
                    {
                        int iItem = 0;
                        int iNItem = 0;
                        DataRow[] drwa = null;
                        // Item, PN and LUnit of every selected row are copied out before anything
                        // is deleted, because deleting rows changes the grid's positions.
                        int[] iItemArray = new int[dtGProduct.SelectedItems.Count];
                        long[] lPNArray = new long[dtGProduct.SelectedItems.Count];
                        string[] LUnitArray = new string[dtGProduct.SelectedItems.Count];
                        long lPN = 0;
                        string strLUnit = "";

                        for (int iG = 0; iG < dtGProduct.SelectedItems.Count; iG++)
                        {
                            iItemArray[iG] = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[iG].Position).Cells["Item"].Value);
                            lPNArray[iG] = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[iG].Position).Cells["PN"].Value);
                            LUnitArray[iG] = Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[iG].Position).Cells["LUnit"].Value).TrimEnd();
                        }

                        // Deleting by Item removes the line's own QuotationD rows and, for a set,
                        // every component row with the same Item; AcceptChanges then drops the
                        // deleted rows from the table entirely.
                        for (int ilItemArray = 0; ilItemArray < iItemArray.Length; ilItemArray++)
                        {
                            drwa = QuotationDDataSet.Tables["QuotationD"].Select("Item = " + iItemArray[ilItemArray].ToString());
                            for (int iI_QuotationD = 0; iI_QuotationD < drwa.Length; iI_QuotationD++)
                            {
                                drwa[iI_QuotationD].Delete();
                            }
                            QuotationDDataSet.Tables["QuotationD"].AcceptChanges();
                        }

                        // The matching Product rows are removed the same way, which also takes the
                        // lines out of the main grid.
                        for (int iU = 0; iU < iItemArray.Length; iU++)
                        {
                            drwa = ProductDataSet.Tables["Product"].Select("Item = " + iItemArray[iU].ToString());
                            for (int iI_Product = 0; iI_Product < drwa.Length; iI_Product++)
                            {
                                drwa[iI_Product].Delete();
                            }
                            ProductDataSet.Tables["Product"].AcceptChanges();
                        }
                        for (iI = 0; iI < dtGProduct.RowCount; iI++)
                        {
                            iItem = Convert.ToInt32(dtGProduct.GetRow(iI).Cells["Item"].Value);
                            if (iI + 1 != iItem)
                            {
                                iNItem = iI + 1;

                                // QuotationD rows are selected by the old Item before it changes,
                                // so the line and its set components move together to the new
                                // number.
                                drwa = QuotationDDataSet.Tables["QuotationD"].Select("Item=" + iItem.ToString());
                                for (int iJ = 0; iJ < drwa.Length; iJ++)
                                {
                                    drwa[iJ]["Item"] = iNItem;
                                }
                                // RowIndex maps the grid row to its row in the Product table,
                                // whose Item is updated to match.
                                ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(iI).RowIndex]["Item"] = iNItem;
                            }
                        }

                        // Each deleted product's PN and unit are passed to CalculateVolumePrice
                        // with 0 as the third argument.
                        for (int ilPacked = 0; ilPacked < lPNArray.Length; ilPacked++)
                        {
                            lPN = lPNArray[ilPacked];
                            strLUnit = LUnitArray[ilPacked];
                            CalculateVolumePrice(lPN, strLUnit, 0);
                        }

                        // The count label and money totals are refreshed after the renumbering,
                        // and ShowProductSet rebuilds the set panel for whatever line is now
                        // current.
                        lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
                        CalculateSumMoney();
                        ShowProductSet();
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ สินค้า ที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btAddProductSet_Click(object sender, EventArgs e)
        {
            // Opens fProductSet in mode 2 as a modal dialog, passing this form, the login number
            // and the shared QuotationDDataSet.
            fProductSet oFrm = new fProductSet();
            oFrm.fPQuotation = this;
            oFrm.iMode = 2;
            oFrm.WindowState = FormWindowState.Normal;
            oFrm.myClass = this.myClass;
            oFrm.lLoginONumber = lLoginONumber;
            oFrm.QuotationDDataSet = QuotationDDataSet;
            oFrm.ShowDialog();
            // After the dialog closes, totals are recomputed only when the main grid has at least
            // one line.
            if (dtGProduct.RowCount > 0)
            {
                CalculateSumMoney();
                dtGProduct.Focus();
            }
        }

        private void btAddNewProductSet_Click(object sender, EventArgs e)
        {
            // Opens fQuotationAddNewProductSet modally with this form and the shared
            // QuotationDDataSet, then refreshes totals the same way.
            fQuotationAddNewProductSet oFrm = new fQuotationAddNewProductSet();
            oFrm.fPQuotation = this;
            oFrm.myClass = this.myClass;
            oFrm.lLoginONumber = lLoginONumber;
            oFrm.QuotationDDataSet = QuotationDDataSet;
            oFrm.ShowDialog();
            if (dtGProduct.RowCount > 0)
            {
                CalculateSumMoney();
                dtGProduct.Focus();
            }
        }

        private void lbProductSetName_TextChanged(object sender, EventArgs e)
        {
            // An empty set name means no set is shown, so adding, editing or deleting components
            // is disabled; any name enables all four buttons.
            if (lbProductSetName.Text == "")
            {
                btAddSet.Enabled = false;
                btAddSetBarcode.Enabled = false;
                btEditSet.Enabled = false;
                btDeleteSet.Enabled = false;
            }
            else
            {
                btAddSet.Enabled = true;
                btAddSetBarcode.Enabled = true;
                btEditSet.Enabled = true;
                btDeleteSet.Enabled = true;
            }
        }

        private void btAddSet_Click(object sender, EventArgs e)
        {
            // Opens fProduct in mode 5 with the shared QuotationDDataSet, and afterwards focuses
            // the set grid if it has any rows.
            fProduct oFrm = new fProduct();
            oFrm.fPQuotation = this;
            oFrm.iMode = 5;
            oFrm.WindowState = FormWindowState.Normal;
            oFrm.myClass = this.myClass;
            oFrm.lLoginONumber = lLoginONumber;
            oFrm.QuotationDDataSet = QuotationDDataSet;
            oFrm.ShowDialog();
            if (dtGProductSet.RowCount > 0)
            {
                dtGProductSet.Focus();
            }
        }

        private void btAddSetBarcode_Click(object sender, EventArgs e)
        {
            // Opens fQuotationAddBarcode in mode 1 with the shared QuotationDDataSet, then focuses
            // the set grid if it has any rows.
            fQuotationAddBarcode oFrm = new fQuotationAddBarcode();
            oFrm.fPQuotation = this;
            oFrm.iMode = 1;
            oFrm.myClass = this.myClass;
            oFrm.lLoginONumber = lLoginONumber;
            oFrm.QuotationDDataSet = QuotationDDataSet;
            oFrm.ShowDialog();
            if (dtGProductSet.RowCount > 0)
            {
                dtGProductSet.Focus();
            }
        }

        private void btDeleteSet_Click(object sender, EventArgs e)
        {
            if (dtGProductSet.SelectedItems.Count > 0)
            {
                // As with product deletion, the default answer is No.
                if (MessageBox.Show("คุณต้องการลบรายการ สินค้าในสินค้าชุด ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {

                    int iI;
                    int iJ;
                    DataRow[] drwa = null;
                    int iItem = 0;
                    int iSItem = 0;
                    int[] iSItemArray = new int[dtGProductSet.SelectedItems.Count];

                    // Component rows are keyed by the current main-grid line's Item together with
                    // SItem, so the parent Item is read once before the loops.
                    iItem = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);

                    // The selected SItem values are copied out first, because deleting rows shifts
                    // the set grid's positions.
                    for (int iG = 0; iG < dtGProductSet.SelectedItems.Count; iG++)
                    {
                        iSItemArray[iG] = Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.SelectedItems[iG].Position).Cells["SItem"].Value);
                    }

                    for (int iSItem2 = 0; iSItem2 < iSItemArray.Length; iSItem2++)
                    {
                        // Matching on both Item and SItem limits the delete to components of this
                        // set; other lines can use the same SItem numbers.
                        drwa = QuotationDDataSet.Tables["QuotationD"].Select("Item = " + iItem.ToString() + " AND SItem = " + iSItemArray[iSItem2].ToString());
                        for (int iI_QuotationD = 0; iI_QuotationD < drwa.Length; iI_QuotationD++)
                        {
                            drwa[iI_QuotationD].Delete();
                        }
                        QuotationDDataSet.Tables["QuotationD"].AcceptChanges();
                    }

                    for (int iSItem3 = 0; iSItem3 < iSItemArray.Length; iSItem3++)
                    {
                        // ProductSet holds only the shown set's components, so SItem alone finds
                        // the row there.
                        drwa = ProductSetDataSet.Tables["ProductSet"].Select("SItem = " + iSItemArray[iSItem3].ToString());
                        for (int iI_Product = 0; iI_Product < drwa.Length; iI_Product++)
                        {
                            drwa[iI_Product].Delete();
                        }
                        ProductSetDataSet.Tables["ProductSet"].AcceptChanges();
                    }
                    // Renumbers the remaining components so SItem runs 1..N in grid order; for
                    // example, deleting SItem 1 of 1,2,3 turns 2 into 1 and 3 into 2.
                    for (iI = 0; iI < dtGProductSet.RowCount; iI++)
                    {
                        iItem = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                        iSItem = Convert.ToInt32(dtGProductSet.GetRow(iI).Cells["SItem"].Value);
                        if (iI + 1 != iSItem)
                        {
                            iJ = iI + 1;

                            // QuotationD rows are found by the old SItem before both tables get
                            // the new number.
                            drwa = QuotationDDataSet.Tables["QuotationD"].Select("Item = " + iItem.ToString() + " AND SItem = " + iSItem.ToString());
                            for (int iK = 0; iK < drwa.Length; iK++)
                            {
                                drwa[iK]["SItem"] = iJ;
                            }

                            // RowIndex maps the set grid row to its row in the ProductSet table.
                            ProductSetDataSet.Tables["ProductSet"].Rows[dtGProductSet.GetRow(iI).RowIndex]["SItem"] = iJ;
                        }
                    }

                    lbNumberItems2.Text = dtGProductSet.RowCount.ToString() + " รายการ";
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ สินค้าในสินค้าชุด  ที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btEditSet_Click(object sender, EventArgs e)
        {
            btEditSetClick();
        }

        private void btEditSetClick()
        {
            // Exactly one component must be selected, since the edit dialog works on one row at a
            // time.
            if (dtGProductSet.SelectedItems.Count == 1 && dtGProductSet.RowCount > 0)
            {
                int iPosition;
                fQuotationProductSetEdit oFrm = new fQuotationProductSetEdit();
                // The grid position is passed to the dialog as well as the row's values.
                iPosition = dtGProductSet.Row;
                oFrm.iPosition = iPosition;
                oFrm.fParent = this;
                oFrm.myClass = this.myClass;
                oFrm.lLoginONumber = lLoginONumber;
                oFrm.QuotationDDataSet = QuotationDDataSet;
                // The selected component fills the middle group of labels (suffix 2), and its
                // quantity goes into an editable text box formatted with the configured decimal
                // places.
                oFrm.lbItem2.Text = Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["SItem"].Value).ToString();
                oFrm.lbPN2.Text = Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["PN"].Value).ToString();
                oFrm.lbProductName2.Text = Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Name"].Value).TrimEnd();
                oFrm.lbProductColorName2.Text = Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["ProductColorName"].Value).TrimEnd();
                oFrm.lbProductSizeName2.Text = Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["ProductSizeName"].Value).TrimEnd();
                oFrm.tbNumber2.Text = Convert.ToDecimal(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                oFrm.lbLUnit2.Text = Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["LUnit"].Value).TrimEnd();
                // The row above, when one exists, fills the first label group; on the first row
                // these labels keep their defaults.
                if (iPosition > 0)
                {
                    oFrm.lbItem1.Text = Convert.ToInt32(dtGProductSet.GetRow(iPosition - 1).Cells["SItem"].Value).ToString();
                    oFrm.lbPN1.Text = Convert.ToInt32(dtGProductSet.GetRow(iPosition - 1).Cells["PN"].Value).ToString();
                    oFrm.lbProductName1.Text = Convert.ToString(dtGProductSet.GetRow(iPosition - 1).Cells["Name"].Value).TrimEnd();
                    oFrm.lbProductColorName1.Text = Convert.ToString(dtGProductSet.GetRow(iPosition - 1).Cells["ProductColorName"].Value).TrimEnd();
                    oFrm.lbProductSizeName1.Text = Convert.ToString(dtGProductSet.GetRow(iPosition - 1).Cells["ProductSizeName"].Value).TrimEnd();
                    oFrm.lbNumber1.Text = Convert.ToDecimal(dtGProductSet.GetRow(iPosition - 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    oFrm.lbLUnit1.Text = Convert.ToString(dtGProductSet.GetRow(iPosition - 1).Cells["LUnit"].Value).TrimEnd();
                }
                // The row below, when one exists, fills the third label group; on the last row
                // these labels keep their defaults.
                if (iPosition < dtGProductSet.RowCount - 1)
                {
                    oFrm.lbItem3.Text = Convert.ToInt32(dtGProductSet.GetRow(iPosition + 1).Cells["SItem"].Value).ToString();
                    oFrm.lbPN3.Text = Convert.ToInt32(dtGProductSet.GetRow(iPosition + 1).Cells["PN"].Value).ToString();
                    oFrm.lbProductName3.Text = Convert.ToString(dtGProductSet.GetRow(iPosition + 1).Cells["Name"].Value).TrimEnd();
                    oFrm.lbProductColorName3.Text = Convert.ToString(dtGProductSet.GetRow(iPosition + 1).Cells["ProductColorName"].Value).TrimEnd();
                    oFrm.lbProductSizeName3.Text = Convert.ToString(dtGProductSet.GetRow(iPosition + 1).Cells["ProductSizeName"].Value).TrimEnd();
                    oFrm.lbNumber3.Text = Convert.ToDecimal(dtGProductSet.GetRow(iPosition + 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    oFrm.lbLUnit3.Text = Convert.ToString(dtGProductSet.GetRow(iPosition + 1).Cells["LUnit"].Value).TrimEnd();
                }
                oFrm.ShowDialog();
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ สินค้าที่อยู่ในสินค้าชุด ที่ต้องการแก้ไขจำนวนสินค้าเพียง 1 รายการ ก่อนกดปุ่ม Edit (แก้ไขสินค้า)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Focus returns to the set grid after the dialog or the warning, as long as the grid
            // has rows.
            if (dtGProductSet.RowCount > 0)
            {
                dtGProductSet.Focus();
            }
        }

        private void lvProductSet_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) in the set grid opens the component edit dialog.
            if (e.KeyChar == 13)
            {
                btEditSet_Click(sender, e);
            }
        }

        private void lvProductSet_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a component opens the same edit dialog.
            btEditSet_Click(sender, e);
        }

        private void tbDCPercent_TextChanged(object sender, EventArgs e)
        {
            // Any change to the percent discount, cash discount or VAT percent recomputes the
            // total price.
            CalculateTotalPrice();
        }

        private void tbDCCash_TextChanged(object sender, EventArgs e)
        {
            CalculateTotalPrice();
        }

        private void tbPercentVat_TextChanged(object sender, EventArgs e)
        {
            CalculateTotalPrice();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            int iI;

            decimal dPrice;
            decimal dSumPriceForSet;
            DataRow[] drwa = null;

            String strConfirm = "";

            Boolean bSave = true;
            String strWarning = "";

            decimal dNumber;
            decimal dSellPrice;
            decimal dNewCost;

            // Each check runs only while bSave is still true, so the first failing check sets the
            // warning that is shown at the end.
            if (bSave)
            {
                // A customer number of 0 blocks the save, and focus moves to the customer button.
                if (lCustomerNumber == 0)
                {
                    bSave = false;
                    strWarning = "กรุณาระบุลูกค้าก่อนที่จะกดปุ่ม OK !";
                    btCustomer.Focus();
                }
            }
            if (bSave)
            {
                if (dtGProduct.RowCount <= 0)
                {
                    bSave = false;
                    strWarning = "กรุณาใส่รายการสินค้าที่จะขายอย่างน้อย 1 รายการ ก่อนที่จะกดปุ่ม OK !";
                }
            }
            if (bSave)
            {
                DataRow[] drwa_ = null;
                decimal sumPrice_ = 0;
                // Checksum test: each Product row's SumPrice must equal its QuotationD row with
                // the same Item and SItem 0, with a null SumPrice there counted as 0; a line
                // without such a row is not checked.
                for (int iI_P = 0; iI_P < ProductDataSet.Tables["Product"].Rows.Count; iI_P++)
                {
                    drwa_ = QuotationDDataSet.Tables["QuotationD"].Select("Item = " + Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[iI_P]["Item"]) + " AND SItem = 0");
                    if (drwa_.Length > 0)
                    {
                        if (!drwa_[0].IsNull("SumPrice"))
                        {
                            sumPrice_ = Convert.ToDecimal(drwa_[0]["SumPrice"]);
                        }
                        else
                        {
                            sumPrice_ = 0;
                        }
                        if (Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[iI_P]["SumPrice"]) != sumPrice_)
                        {
                            bSave = false;
                            // The warning names the failing Item, and a later mismatch overwrites
                            // an earlier one, so the last failing line is reported.
                            strWarning = "ตรวจพบปัญหาการ Check Sum ในสินค้าบรรทัดที่ " + Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[iI_P]["Item"]) + "\n\nกรุณาแจ้ง FenvoNix เพื่อแก้ไขปัญหาดังกล่าว !";
                        }
                    }
                }
            }
            if (bSave)
            {
                // The sum label is parsed after its commas are removed; a negative total after all
                // discounts blocks the save.
                if (Convert.ToDecimal(myClass.CutComma(lbSumMoney.Text)) < 0)
                {
                    bSave = false;
                    strWarning = "ราคา รวมป็นเงิน หลังจากหักส่วนลดทั้งหมดแล้วต้องไม่น้อยกว่า 0 ถึงจะทำรายการต่อได้ !";
                }
            }
            if (bSave)
            {
                for (iI = 0; iI < dtGProduct.RowCount; iI++)
                {
                    // For each set line, the set's Price is spread over its components by weight
                    // Number × SellPrice.
                    if (Convert.ToInt32(dtGProduct.GetRow(iI).Cells["Type"].Value) == 1)
                    {
                        dPrice = Convert.ToDecimal(dtGProduct.GetRow(iI).Cells["Price"].Value);
                        // Component rows are those with the set's Item and a non-zero SItem.
                        drwa = QuotationDDataSet.Tables["QuotationD"].Select("Item = " + Convert.ToInt32(dtGProduct.GetRow(iI).Cells["Item"].Value).ToString() + " AND SItem <> 0");

                        dSumPriceForSet = 0;
                        for (int iProductPlusVAT = 0; iProductPlusVAT < drwa.Length; iProductPlusVAT++)
                        {
                            dSumPriceForSet = dSumPriceForSet + (Convert.ToDecimal(drwa[iProductPlusVAT]["Number"]) * Convert.ToDecimal(drwa[iProductPlusVAT]["SellPrice"]));
                        }
                        // When every weight adds up to zero, the zero sell prices are replaced
                        // with 1 and the divisor becomes the sum of the item quantities. This keeps
                        // the split below from dividing by a zero sum.
                        if (dSumPriceForSet == 0)
                        {
                            // Writing 1 into SellPrice changes the QuotationD rows themselves, not
                            // just the weights used here.
                            for (int iProductPlusVAT = 0; iProductPlusVAT < drwa.Length; iProductPlusVAT++)
                            {
                                drwa[iProductPlusVAT]["SellPrice"] = 1;
                                dSumPriceForSet = dSumPriceForSet + Convert.ToDecimal(drwa[iProductPlusVAT]["Number"]);
                            }
                        }

                        // Each component's unit Price is Price × SellPrice / total weight; for
                        // example, a set priced 100 with A (2 × 10, weight 20) and B (1 × 30,
                        // weight 30) gives A 20 a unit (40 in all) and B 60, together 100.
                        for (int iProductPlusVAT = 0; iProductPlusVAT < drwa.Length; iProductPlusVAT++)
                        {
                            dNumber = Convert.ToDecimal(drwa[iProductPlusVAT]["Number"]);
                            dSellPrice = Convert.ToDecimal(drwa[iProductPlusVAT]["SellPrice"]);
                            // Dividing by dNumber turns the component's share of the set price
                            // into a per-unit price.
                            dNewCost = (dPrice * dNumber * dSellPrice) / (dSumPriceForSet) / (dNumber);

                            // These Price writes go into QuotationD before the confirmation
                            // prompt, so answering No still leaves them in place.
                            drwa[iProductPlusVAT]["Price"] = dNewCost;
                        }
                    }
                }
                // iMode 0 asks to create the quotation and iMode 1 asks to update it; any other
                // mode leaves the prompt text empty.
                if (iMode == 0)
                {
                    strConfirm = "คุณต้องการทำรายการเสนอราคา ใช่หรือไม่ ?";
                }
                else if (iMode == 1)
                {
                    strConfirm = "คุณต้องการ แก้ไข รายการเสนอราคา ใช่หรือไม่ ?";
                }

                if (MessageBox.Show(strConfirm, "Question message", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // The form closes only when SaveBill succeeds; on failure it stays open with
                    // its data.
                    if (SaveBill())
                    {
                        bIsSave = true;
                        // iQuotationPrintAsk 0 asks before printing, 1 prints without asking, and
                        // any other value skips printing.
                        if (iQuotationPrintAsk == 0)
                        {
                            if (MessageBox.Show("คุณต้องการ พิมพ์ใบเสนอราคานี้หรือไม่?", "Question message", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                PrintQuotationBill();
                            }
                        }
                        else if (iQuotationPrintAsk == 1)
                        {
                            PrintQuotationBill();
                        }
                        this.Close();
                    }
                }
            }
            else
            {
                MessageBox.Show(strWarning, "Warning Message!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Returns true only when SaveToQuotation succeeds, after showing a confirmation message
        /// for mode 0 or 1.
        /// </summary>
        private bool SaveBill()
        {
            bool bComplete = false;

            if (SaveToQuotation())
            {
                if (iMode == 0)
                {
                    MessageBox.Show("โปรแกรมได้ทำการบันทึกข้อมูลใบเสนอราคา เรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (iMode == 1)
                {
                    // In edit mode, fPQuotationDetail.DeleteQuotation is called with the branch
                    // and lQuotationID, and only after the new save has succeeded.
                    fPQuotationDetail.DeleteQuotation(myClass.BranchNumber, lQuotationID);
                    MessageBox.Show("โปรแกรมได้ทำการแก้ไขข้อมูลใบเสนอราคา เรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                bComplete = true;
            }
            return bComplete;
        }

        private void MakeTrueValue()
        {
            // Runs the credit and validity leave handlers directly, so their fields are processed
            // even if focus never left them.
            tbCreditLeave();
            tbValidetyLeave();

            // Moving focus to OK and back raises the date picker's focus-loss events before its
            // value is used, and focus ends up where it was.
            if (dpDate.Focused)
            {
                btOK.Focus();
                dpDate.Focus();
            }
            // Leading and trailing spaces are trimmed from the bill number, comment and note
            // fields.
            tbBillNumber.Text = tbBillNumber.Text.Trim();
            tbComment.Text = tbComment.Text.Trim();
            tbNote.Text = tbNote.Text.Trim();
        }

    }
}
