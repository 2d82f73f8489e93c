/*
 * Handles the line actions of a customer credit-note form: the product grid, its serial-number or
 * expiry panel, and the buttons that delete lines, edit them, add or remove serials and expiry
 * lots, refresh available quantities and save. The lines live in ProductDataSet, with serials in
 * CNSNDataSet and expiry lots in ExpireDataSet, all keyed by the line's Item number; SNShowDataSet
 * and ExpireShowDataSet hold only what the lower panel shows for the current line. Most actions
 * change these tables first and then call ShowSerialNumber and ShowExpire, so the panel and its
 * counts are rebuilt from the current selection. The serial flag in myClass is tested before the
 * expiry flag, so serial handling wins when both are set.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Win32;
using System.Management;
using System.Media;

namespace ZenviTra
{
    public partial class fCNCustomer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the serial panel for the selected product line and sets how many serials it may
        /// take. It does nothing unless serial use is on. When no single goods line is selected it
        /// clears lbProductName, and the add buttons take that empty label to mean no line is
        /// chosen.
        /// </summary>
        public void ShowSerialNumber()
        {
            if (myClass.bCanUseSerial == true)
            {
                // The panel table is emptied first so that every path below starts from no rows,
                // including the service and multi-select paths.
                SNShowDataSet.Tables["CNSN"].Rows.Clear();
                // Only a single selected row gives a current line; zero or several selections fall
                // to the final else, which resets the labels.
                if (dtGProduct.SelectedItems.Count == 1)
                {
                    // The grid's Row property, not SelectedItems, gives the line that is read
                    // here; with exactly one selection the two should agree.
                    if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 0) // เช็คเฉพาะสินค้า ไม่เอาบริการ
                    {
                        DataRow[] FindRows = null;
                        int iItem = 0;
                        decimal dNumber = 0;
                        decimal dNumSPerLUnit = 0;
                        long lPN = 0;
                        decimal dWaitNumber = 0;
                        DataRow InsertRow = null;

                        lbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                        iItem = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                        lPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);
                        // The serial limit for the line is its quantity converted to small units.
                        // For example Number 2 with NumSPerLUnit 12 gives 24. Each matching row
                        // overwrites dMaxSerial, so the last match sets the limit, and it stays 0
                        // when none match.
                        FindRows = ProductDataSet.Tables["Product"].Select("Item=" + iItem.ToString());
                        dMaxSerial = 0;
                        for (int i = 0; i < FindRows.Length; i++)
                        {
                            dNumber = Convert.ToDecimal(FindRows[i]["Number"]);
                            dNumSPerLUnit = Convert.ToDecimal(FindRows[i]["NumSPerLUnit"]);
                            dWaitNumber = dNumber * dNumSPerLUnit;
                            // Formatting with the app's decimal-place pattern and parsing the text
                            // back rounds the value to the configured number of decimals.
                            dWaitNumber = Convert.ToDecimal(dWaitNumber.ToString(myClass.GetDecimalPlacesFormatString()));
                            dMaxSerial = dWaitNumber;
                        }

                        // The test is by PN across all lines, not by Item: if any line of this
                        // product allows decimal quantities, the whole serial panel is locked with
                        // a limit of 0 and no serials are listed.
                        FindRows = ProductDataSet.Tables["Product"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
                        if (FindRows.Length != 0) // สินค้า คำนวณจากน้ำหนัก ไม่ได้
                        {
                            dMaxSerial = 0;
                            lbNumberItems3.Text = "0 รายการ";
                            btAddSerial.Enabled = false;
                            btDeleteSerial.Enabled = false;
                            btAddSerialSelect.Enabled = false;
                        }
                        else // สินค้า คำนวณจากน้ำหนัก ได้
                        {
                            // Copies this line's serials into the panel table in SN order,
                            // trimming trailing spaces. The colour columns are copied only when
                            // present, so rows without a colour keep the new row's defaults.
                            FindRows = CNSNDataSet.Tables["CNSN"].Select("Item=" + iItem.ToString(), "SN ASC");
                            for (int i = 0; i < FindRows.Length; i++)
                            {
                                InsertRow = SNShowDataSet.Tables["CNSN"].NewRow();
                                InsertRow["Item"] = Convert.ToInt32(FindRows[i]["Item"]);
                                InsertRow["PN"] = Convert.ToInt32(FindRows[i]["PN"]);
                                InsertRow["SN"] = Convert.ToString(FindRows[i]["SN"]).TrimEnd();
                                if (FindRows[i].IsNull("ProductColorID") == false)
                                {
                                    InsertRow["ProductColorID"] = Convert.ToInt32(FindRows[i]["ProductColorID"]);
                                }
                                if (FindRows[i].IsNull("ProductColorName") == false)
                                {
                                    InsertRow["ProductColorName"] = Convert.ToString(FindRows[i]["ProductColorName"]).TrimEnd();
                                }
                                SNShowDataSet.Tables["CNSN"].Rows.Add(InsertRow);
                            }
                            btAddSerial.Enabled = true;
                            btDeleteSerial.Enabled = true;
                            btAddSerialSelect.Enabled = true;
                        }
                        dtGSN.AutoSizeColumns();
                        // The limit is shown with no decimal places, even though it was rounded to
                        // the configured decimals above.
                        lbMaxSerial.Text = "Max " + dMaxSerial.ToString("#0") + " รายการ";
                        // This overwrites the "0" text set in the decimal branch with the panel
                        // grid's row count.
                        lbNumberItems3.Text = dtGSN.RowCount.ToString() + " รายการ";
                    }
                    else if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 1) // บริการ
                    {
                        // A service line clears the labels but leaves the serial buttons as they
                        // were; only an unknown Type disables them.
                        lbMaxSerial.Text = "Max 0 รายการ";
                        lbNumberItems3.Text = "0 รายการ";
                        lbProductName.Text = "";
                    }
                    else
                    {
                        lbMaxSerial.Text = "Max 0 รายการ";
                        lbNumberItems3.Text = "0 รายการ";
                        lbProductName.Text = "";
                        btAddSerial.Enabled = false;
                        btDeleteSerial.Enabled = false;
                        btAddSerialSelect.Enabled = false;
                    }
                }
                else
                {
                    lbProductName.Text = "";
                    lbMaxSerial.Text = "Max 0 รายการ";
                    lbNumberItems3.Text = "0 รายการ";
                }
            }
        }

        /// <summary>
        /// Every change of selection refreshes both lower panels; each one returns early when its
        /// feature is off.
        /// </summary>
        private void dtGProduct_SelectionChanged(object sender, System.EventArgs e)
        {
            ShowSerialNumber();
            ShowExpire();
        }

        /// <summary>
        /// Deletes the selected product lines with their serials and expiry lots, then renumbers
        /// the remaining lines so that Item runs 1, 2, 3 with no gaps. The confirmation defaults to
        /// the second button, so pressing Enter answers No.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            if (dtGProduct.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("คุณต้องการลบรายการ สินค้า ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Item numbers are captured before anything is deleted, because deleting rows
                    // shifts grid positions and SelectedItems would no longer point at the same
                    // lines.
                    int[] iItem = new int[dtGProduct.SelectedItems.Count];
                    int iPosition = 0;
                    int iItemDGrid = 0;
                    int iResetItem = 0;
                    DataRow[] FindRows = null;
                    for (int i = 0; i < dtGProduct.SelectedItems.Count; i++)
                    {
                        iItem[i] = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Item"].Value);
                    }
                    for (int i = 0; i < iItem.Length; i++)
                    {
                        // Child rows go first, then the product rows. AcceptChanges after each
                        // Item removes the deleted rows from the table, so later Select calls and
                        // the renumbering loop do not meet rows in the Deleted state.
                        FindRows = CNSNDataSet.Tables["CNSN"].Select("Item = " + iItem[i].ToString());
                        for (int k = 0; k < FindRows.Length; k++)
                        {
                            FindRows[k].Delete();
                        }
                        CNSNDataSet.Tables["CNSN"].AcceptChanges();
                    }
                    for (int i = 0; i < iItem.Length; i++)
                    {
                        FindRows = ExpireDataSet.Tables["Expire"].Select("Item = " + iItem[i].ToString());
                        for (int k = 0; k < FindRows.Length; k++)
                        {
                            FindRows[k].Delete();
                        }
                        ExpireDataSet.Tables["Expire"].AcceptChanges();
                    }
                    for (int i = 0; i < iItem.Length; i++)
                    {
                        FindRows = ProductDataSet.Tables["Product"].Select("Item = " + iItem[i].ToString());
                        for (int k = 0; k < FindRows.Length; k++)
                        {
                            FindRows[k].Delete();
                        }
                        ProductDataSet.Tables["Product"].AcceptChanges();
                    }
                    for (int i = 0; i < dtGProduct.RowCount; i++)
                    {
                        iItemDGrid = Convert.ToInt32(dtGProduct.GetRow(i).Cells["Item"].Value);
                        // Lines whose number already matches their position are left alone, so
                        // nothing changes above the first deleted line.
                        if ((i + 1) != iItemDGrid)
                        {
                            iResetItem = i + 1;
                            FindRows = CNSNDataSet.Tables["CNSN"].Select("Item=" + iItemDGrid.ToString());
                            for (int k = 0; k < FindRows.Length; k++)
                            {
                                FindRows[k]["Item"] = iResetItem;
                            }
                            FindRows = ExpireDataSet.Tables["Expire"].Select("Item=" + iItemDGrid.ToString());
                            for (int k = 0; k < FindRows.Length; k++)
                            {
                                FindRows[k]["Item"] = iResetItem;
                            }
                            iPosition = dtGProduct.GetRow(i).RowIndex;
                            // The product row is found by the grid row's RowIndex used as an index
                            // into the Product table, which relies on the two being in the same
                            // order.
                            ProductDataSet.Tables["Product"].Rows[iPosition]["Item"] = iResetItem;
                        }
                    }
                    lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
                    // Totals and both panels are recalculated after the renumbering, so they read
                    // the final Item numbers.
                    this.CalculateSumMoney();
                    ShowSerialNumber();
                    ShowExpire();
                    // Once no lines remain, the customer and source sell document fields are
                    // unlocked again, allowing a different bill to be chosen.
                    if (dtGProduct.RowCount == 0)
                    {
                        btCustomer.Enabled = true;
                        tbSellDocNo.Enabled = true;
                        tbSellBillNumber.Enabled = true;
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ สินค้า ที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Shared by both modes: in serial mode it opens the modal serial-entry form bound to this
        /// form; in expiry mode it opens the expiry-entry form only while the line still has room
        /// for more lots.
        /// </summary>
        private void btAddSerial_Click(object sender, System.EventArgs e)
        {
            if (myClass.bCanUseSerial == true)
            {
                // An empty product label is the signal that no single goods line is selected.
                if (lbProductName.Text != "")
                {
                    fCNCustomerAddSN fCNCustomerAddSN1 = new fCNCustomerAddSN();

                    fCNCustomerAddSN1.fPCNCustomer = this;
                    fCNCustomerAddSN1.lbProductName.Text = lbProductName.Text;
                    fCNCustomerAddSN1.lLoginONumber = lLoginONumber;
                    fCNCustomerAddSN1.myClass = myClass;
                    fCNCustomerAddSN1.ShowDialog();
                }
                else
                {
                    MessageBox.Show("กรุณาเลือก สินค้าในรายการ ที่ต้องการเพิ่ม Serial Number ก่อนปุ่ม (เพิ่ม Serial)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (dtGProduct.RowCount > 0)
                    {
                        dtGProduct.Focus();
                    }
                }
            }
            else if (myClass.bCanUseProductExpire == true)
            {
                if (lbProductName.Text != "")
                {
                    long lPN = 0;
                    decimal dNumAvailable = 0;

                    fCNCustomerAddExpire form = new fCNCustomerAddExpire();

                    decimal dMaxExpire = 0;
                    // The value passed to the expiry helpers is the line's Item number, though it
                    // is held in lPN.
                    lPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                    dMaxExpire = GetMaxExpireInRowFromProductDataSet(lPN);
                    form.fPCNCustomer = this;
                    form.lbProductName.Text = lbProductName.Text;
                    form.myClass = myClass;
                    form.lLoginONumber = lLoginONumber;
                    // The expiry form gets the same DataSet objects as this form, so the expiry
                    // form works on this form's own tables.
                    form.ProductDataSet = ProductDataSet;
                    form.ExpireDataSet = ExpireDataSet;
                    form.ExpireShowDataSet = ExpireShowDataSet;
                    form.m_dMaxExpire = dMaxExpire;
                    // Room left is the line's expiry limit minus the lots already entered. For
                    // example, a limit of 10 with 10 entered gives 0, and the warning is shown
                    // instead of the form.
                    dNumAvailable = dMaxExpire - GetNumExpireInRowFromProductDataSet(lPN);
                    if (dNumAvailable > 0)
                    {
                        form.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("ไม่สามารถเพิ่มรายการ Expire ได้\nเนื่องจาก ป้อนรายการ Expire ครบตามจำนวนสินค้าในบรรทัดนี้แล้ว!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show("กรุณาเลือก สินค้าในรายการ ที่ต้องการเพิ่ม Expire ก่อนปุ่ม (เพิ่ม Expire)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (dtGProduct.RowCount > 0)
                    {
                        dtGProduct.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected entries from the lower panel: serials in serial mode, expiry lots
        /// in expiry mode. Each delete is followed by AcceptChanges so the rows leave the table at
        /// once.
        /// </summary>
        private void btDeleteSerial_Click(object sender, System.EventArgs e)
        {
            if (myClass.bCanUseSerial == true)
            {
                if (dtGSN.RowCount > 0)
                {
                    DataRow[] FindRows = null;
                    long lNPN = 0;
                    string sSN = "";
                    // Each selected serial is matched by PN and SN, not by Item, so any line of
                    // the same product that carries that serial loses it too.
                    for (int i = 0; i < dtGSN.SelectedItems.Count; i++)
                    {
                        lNPN = Convert.ToInt32(dtGSN.GetRow(dtGSN.SelectedItems[i].Position).Cells["PN"].Value);
                        sSN = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[i].Position).Cells["SN"].Value).TrimEnd();
                        // Single quotes in the serial are doubled for the DataTable filter syntax;
                        // for example A'1 becomes 'A''1'.
                        FindRows = CNSNDataSet.Tables["CNSN"].Select("PN = " + lNPN.ToString() + " AND SN = '" + sSN.Replace("'", "''") + "'");
                        for (int k = 0; k < FindRows.Length; k++)
                        {
                            FindRows[k].Delete();
                        }
                        CNSNDataSet.Tables["CNSN"].AcceptChanges();
                    }
                    // Rebuilding the panel from CNSNDataSet is what removes the deleted serials
                    // from the grid; the count is then read from the rebuilt grid.
                    ShowSerialNumber();
                    lbNumberItems3.Text = dtGSN.RowCount.ToString() + " รายการ";
                }
                else
                {
                    MessageBox.Show("กรุณาเลือกรายการ Serial Number ที่ต้องการลบ ก่อนปุ่ม (ลบ Serial)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (myClass.bCanUseProductExpire == true)
            {
                if (dtGExpire.RowCount > 0)
                {
                    DataRow[] FindRows = null;
                    long lPN = 0;
                    
                    DateTime[] dExpire = new DateTime[dtGExpire.SelectedItems.Count];
                    string[] sLotNumber = new string[dtGExpire.SelectedItems.Count];

                    // The Item is taken from the first selected lot only, so every selected lot is
                    // treated as belonging to that same line.
                    lPN = Convert.ToInt32(dtGExpire.GetRow(dtGExpire.SelectedItems[0].Position).Cells["Item"].Value);
                    // Expiry date and lot pairs are copied out before any delete, because removing
                    // rows from the shown table can shift the grid's selection.
                    for (int i = 0; i < dtGExpire.SelectedItems.Count; i++)
                    {
                        dExpire[i] = Convert.ToDateTime(dtGExpire.GetRow(dtGExpire.SelectedItems[i].Position).Cells["Expire"].Value);
                        sLotNumber[i] = Convert.ToString(dtGExpire.GetRow(dtGExpire.SelectedItems[i].Position).Cells["LotNumber"].Value).TrimEnd();
                    }
                    for (int i = 0; i < dExpire.Length; i++)
                    {
                        // A lot is identified by its exact expiry value plus its trimmed lot
                        // number within the line. The same pair is removed from both the full
                        // table and the shown table to keep them in step.
                        FindRows = ExpireDataSet.Tables["Expire"].Select("Item = " + lPN.ToString());
                        for (int k = 0; k < FindRows.Length; k++)
                        {
                            if (dExpire[i] == Convert.ToDateTime(FindRows[k]["Expire"]))
                            {
                                if (sLotNumber[i] == Convert.ToString(FindRows[k]["LotNumber"]).TrimEnd())
                                {
                                    FindRows[k].Delete();
                                }
                            }
                        }
                        ExpireDataSet.Tables["Expire"].AcceptChanges();
                        FindRows = ExpireShowDataSet.Tables["Expire"].Select("Item = " + lPN.ToString());
                        for (int k = 0; k < FindRows.Length; k++)
                        {
                            if (dExpire[i] == Convert.ToDateTime(FindRows[k]["Expire"]))
                            {
                                if (sLotNumber[i] == Convert.ToString(FindRows[k]["LotNumber"]).TrimEnd())
                                {
                                    FindRows[k].Delete();
                                }
                            }
                        }
                        ExpireShowDataSet.Tables["Expire"].AcceptChanges();
                    }
                    // In expiry mode the count label shows the quantity still recorded in lots for
                    // the line, formatted with the configured decimals, instead of a row count.
                    lbNumberItems3.Text = GetNumExpireInRowFromProductDataSet(lPN).ToString(myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    MessageBox.Show("กรุณาเลือกรายการ Expire ที่ต้องการลบ ก่อนปุ่ม (ลบ Expire)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Opens the form for picking serials from the source sell bill, passing the bill's ID,
        /// document number and bill number along with the current line's product details. Unlike
        /// the other add button, it does not check the serial flag here.
        /// </summary>
        private void btAddSerialSelect_Click(object sender, System.EventArgs e)
        {
            if (lbProductName.Text != "")
            {
                fCNCustomerAddSelectSN fCNCustomerAddSelectSN1 = new fCNCustomerAddSelectSN();
                fCNCustomerAddSelectSN1.fPCNCustomer = this;
                fCNCustomerAddSelectSN1.lbSellID.Text = lSellNumber.ToString();
                fCNCustomerAddSelectSN1.lbSellDocNo.Text = tbSellDocNo.Text;
                fCNCustomerAddSelectSN1.lbSellBillNumber.Text = tbSellBillNumber.Text;
                fCNCustomerAddSelectSN1.lbPN.Text = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value).ToString();
                fCNCustomerAddSelectSN1.lbProductCode.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductCode"].Value).TrimEnd();
                fCNCustomerAddSelectSN1.lbBarcode.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Barcode"].Value).TrimEnd();
                fCNCustomerAddSelectSN1.lbProductName.Text = lbProductName.Text;
                fCNCustomerAddSelectSN1.lLoginONumber = lLoginONumber;
                fCNCustomerAddSelectSN1.myClass = myClass;
                fCNCustomerAddSelectSN1.ShowDialog();
            }
            else
            {
                MessageBox.Show("กรุณาเลือก สินค้าในรายการ ที่ต้องการเพิ่ม Serial Number แบบเลือก\nก่อนปุ่ม (เพิ่ม Serial แบบเลือก)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (dtGProduct.RowCount > 0)
                {
                    dtGProduct.Focus();
                }
            }
        }

        private void btEdit_Click(object sender, System.EventArgs e)
        {
            btEditClick();
        }
        /// <summary>
        /// Opens the quantity and price edit form for the single selected line, showing the lines
        /// just above and below it for context. Afterwards it always refreshes focus and both
        /// panels, whether the dialog ran or the warning was shown.
        /// </summary>
        private void btEditClick()
        {
            if (dtGProduct.SelectedItems.Count == 1)
            {
                int iCursor = 0;
                fCNCustomerProductEdit fPCNCustomerProductEdit1 = new fCNCustomerProductEdit();

                iCursor = dtGProduct.Row;
                // The edit form gets the grid position and the same ProductDataSet and CNSNDataSet
                // objects, so the edit form works on this form's own tables.
                fPCNCustomerProductEdit1.iPosition = iCursor;
                fPCNCustomerProductEdit1.fParent = this;
                fPCNCustomerProductEdit1.lLoginONumber = lLoginONumber;
                fPCNCustomerProductEdit1.myClass = myClass;
                fPCNCustomerProductEdit1.ProductDataSet = ProductDataSet;
                fPCNCustomerProductEdit1.CNSNDataSet = CNSNDataSet;

                fPCNCustomerProductEdit1.lbItem2.Text = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value).ToString();
                fPCNCustomerProductEdit1.lbPN2.Text = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value).ToString();
                // A PN of -1 marks a service line and is shown as text instead of a number; the
                // same check is made for the neighbouring lines.
                if (fPCNCustomerProductEdit1.lbPN2.Text == "-1")
                {
                    fPCNCustomerProductEdit1.lbPN2.Text = "บริการ";
                }
                fPCNCustomerProductEdit1.tbProductName2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                fPCNCustomerProductEdit1.lbProductColorName2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductColorName"].Value).TrimEnd();
                fPCNCustomerProductEdit1.lbProductSizeName2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductSizeName"].Value).TrimEnd();
                fPCNCustomerProductEdit1.lbNumAvailable2.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumAvailable"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                fPCNCustomerProductEdit1.tbNumber2.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                fPCNCustomerProductEdit1.lbLUnit2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["LUnit"].Value).TrimEnd();
                fPCNCustomerProductEdit1.tbPrice2.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                fPCNCustomerProductEdit1.lbMoney2.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                // The previous line's fields are filled only when the cursor is not on the first
                // row, and the next line's only when it is not on the last. On row 0 of a
                // three-line grid, only the current and next sets are filled.
                if (iCursor > 0)
                {
                    fPCNCustomerProductEdit1.lbItem1.Text = Convert.ToInt32(dtGProduct.GetRow(iCursor - 1).Cells["Item"].Value).ToString();
                    fPCNCustomerProductEdit1.lbPN1.Text = Convert.ToInt32(dtGProduct.GetRow(iCursor - 1).Cells["PN"].Value).ToString();
                    if (fPCNCustomerProductEdit1.lbPN1.Text == "-1")
                    {
                        fPCNCustomerProductEdit1.lbPN1.Text = "บริการ";
                    }
                    fPCNCustomerProductEdit1.lbProductName1.Text = Convert.ToString(dtGProduct.GetRow(iCursor - 1).Cells["Name"].Value).TrimEnd();
                    fPCNCustomerProductEdit1.lbProductColorName1.Text = Convert.ToString(dtGProduct.GetRow(iCursor - 1).Cells["ProductColorName"].Value).TrimEnd();
                    fPCNCustomerProductEdit1.lbProductSizeName1.Text = Convert.ToString(dtGProduct.GetRow(iCursor - 1).Cells["ProductSizeName"].Value).TrimEnd();
                    fPCNCustomerProductEdit1.lbNumAvailable1.Text = Convert.ToDecimal(dtGProduct.GetRow(iCursor - 1).Cells["NumAvailable"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    fPCNCustomerProductEdit1.lbNumber1.Text = Convert.ToDecimal(dtGProduct.GetRow(iCursor - 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    fPCNCustomerProductEdit1.lbLUnit1.Text = Convert.ToString(dtGProduct.GetRow(iCursor - 1).Cells["LUnit"].Value).TrimEnd();
                    fPCNCustomerProductEdit1.lbPrice1.Text = Convert.ToDecimal(dtGProduct.GetRow(iCursor - 1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    fPCNCustomerProductEdit1.lbMoney1.Text = Convert.ToDecimal(dtGProduct.GetRow(iCursor - 1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                }
                if (iCursor < dtGProduct.RowCount - 1)
                {
                    fPCNCustomerProductEdit1.lbItem3.Text = Convert.ToInt32(dtGProduct.GetRow(iCursor + 1).Cells["Item"].Value).ToString();
                    fPCNCustomerProductEdit1.lbPN3.Text = Convert.ToInt32(dtGProduct.GetRow(iCursor + 1).Cells["PN"].Value).ToString();
                    if (fPCNCustomerProductEdit1.lbPN3.Text == "-1")
                    {
                        fPCNCustomerProductEdit1.lbPN3.Text = "บริการ";
                    }
                    fPCNCustomerProductEdit1.lbProductName3.Text = Convert.ToString(dtGProduct.GetRow(iCursor + 1).Cells["Name"].Value).TrimEnd();
                    fPCNCustomerProductEdit1.lbProductColorName3.Text = Convert.ToString(dtGProduct.GetRow(iCursor + 1).Cells["ProductColorName"].Value).TrimEnd();
                    fPCNCustomerProductEdit1.lbProductSizeName3.Text = Convert.ToString(dtGProduct.GetRow(iCursor + 1).Cells["ProductSizeName"].Value).TrimEnd();
                    fPCNCustomerProductEdit1.lbNumAvailable3.Text = Convert.ToDecimal(dtGProduct.GetRow(iCursor + 1).Cells["NumAvailable"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    fPCNCustomerProductEdit1.lbNumber3.Text = Convert.ToDecimal(dtGProduct.GetRow(iCursor + 1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    fPCNCustomerProductEdit1.lbLUnit3.Text = Convert.ToString(dtGProduct.GetRow(iCursor + 1).Cells["LUnit"].Value).TrimEnd();
                    fPCNCustomerProductEdit1.lbPrice3.Text = Convert.ToDecimal(dtGProduct.GetRow(iCursor + 1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                    fPCNCustomerProductEdit1.lbMoney3.Text = Convert.ToDecimal(dtGProduct.GetRow(iCursor + 1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                }
                fPCNCustomerProductEdit1.ShowDialog();
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ สินค้าที่ต้องการแก้ไขจำนวนสินค้าเพียง 1 รายการ ก่อนกดปุ่ม Edit (แก้ไขสินค้า)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            if (dtGProduct.RowCount > 0)
            {
                dtGProduct.Focus();
            }
            // The panels are rebuilt after the modal dialog closes, so changes to quantity or
            // serials made there show at once.
            ShowSerialNumber();
            ShowExpire();
        }

        private void btRefreshRow_Click(object sender, System.EventArgs e)
        {
            RefreshRow();
        }
        /// <summary>
        /// Recomputes NumAvailable for every goods line as the quantity sold on the source bill
        /// minus the quantity already credited on earlier credit notes for the same bill. For
        /// example NumSell 10 with 3 already credited gives 7. One connection serves all lines.
        /// </summary>
        private void RefreshRow()
        {
            SqlConnection con = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmddsp = con.CreateCommand();
            SqlDataReader dsr;
            int iItem = 0;
            long lPN = 0;
            decimal dNumSell = 0;
            decimal dNumSpend = 0;
            decimal dNumAvailable = 0;
            DataRow[] drReadProduct = null;

            this.Cursor = Cursors.WaitCursor;

            con.Open();
            // Service lines (Type 1) are skipped; only goods lines have their availability
            // recomputed.
            drReadProduct = ProductDataSet.Tables["Product"].Select("Type = 0", "Item ASC"); // เฉพาะของ สินค้า
            for (int i = 0; i < drReadProduct.Length; i++)
            {
                lPN = Convert.ToInt32(drReadProduct[i]["PN"]);
                iItem = Convert.ToInt32(drReadProduct[i]["Item"]);
                dNumSell = Convert.ToDecimal(drReadProduct[i]["NumSell"]);

                // Sums earlier credit-note details in small units (Number times NumSPerLUnit) for
                // this branch, sell bill and product, counting only notes whose Status is NULL.
                cmddsp.CommandText = "SELECT SUM(CNCustomerD.Number * CNCustomerD.NumSPerLUnit) AS 'Number' FROM CNCustomerD " +
                    "LEFT OUTER JOIN CNCustomer ON CNCustomerD.ID = CNCustomer.ID  AND CNCustomerD.BranchNumber = CNCustomer.BranchNumber " +
                    "WHERE CNCustomer.BranchNumber = @BranchNumber AND CNCustomer.SellNumber = @SellNumber AND CNCustomer.Status IS NULL " + 
                    " AND CNCustomerD.PN = @PN";
                // Parameters are cleared each pass because the same command object is reused for
                // every line.
                cmddsp.Parameters.Clear();
                cmddsp.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                cmddsp.Parameters.AddWithValue("@SellNumber", lSellNumber);
                cmddsp.Parameters.AddWithValue("@PN", lPN);
                dsr = cmddsp.ExecuteReader();
                dNumSpend = 0;
                // SUM returns NULL when no earlier notes match, and that case leaves the credited
                // quantity at 0.
                if (dsr.Read() == true)
                {
                    if (dsr.IsDBNull(0) == false)
                    {
                        dNumSpend = dsr.GetDecimal(0);
                        dNumSpend = Convert.ToDecimal(dNumSpend.ToString(myClass.GetDecimalPlacesFormatString()));
                    }
                }
                // The reader must be closed before the next ExecuteReader on the same connection,
                // or that call would fail.
                dsr.Close();
                dNumAvailable = dNumSell - dNumSpend;
                // The result is written straight into the DataRow, which is how the new figure
                // reaches the grid and the edit form.
                drReadProduct[i]["NumAvailable"] = dNumAvailable;
            }
            con.Close();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Double-clicking a line opens the same edit path as the Edit button, including its
        /// single-selection check.
        /// </summary>
        private void dtGProduct_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            btEditClick();
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            btOKClick();
        }
        /// <summary>
        /// Saving is handed to SaveBill.
        /// </summary>
        private void btOKClick()
        {
            SaveBill();
        }
    }
}
