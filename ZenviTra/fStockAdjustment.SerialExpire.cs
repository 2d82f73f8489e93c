/*
 * Drives the serial-number and expiry-date panel of the stock adjustment form for the product row
 * selected in dtGProduct. When the selection changes, dtGProductSelectionChanged sets the label,
 * colours and buttons from the sign of NumAdjust and from whichever of serial or expiry tracking
 * myClass enables; serial wins when both are on. ShowSerialNumber and ShowExpire then rebuild the
 * display tables from the working tables. SNDataSet and ExpireDataSet hold entries for every
 * product row keyed by Item, while SNShowDataSet and ExpireShowDataSet hold only the selected
 * row's copy, and the add and delete handlers keep both in step or pass the same DataSet objects
 * to child dialogs. The other handlers cover closing with a confirmation, saving and trimming the
 * comment.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data;

namespace ZenviTra
{
    public partial class fStockAdjustment : Form
    {
        /// <summary>
        /// Rebuilds the serial or expiry panel for the current product row: zero adjustment gives
        /// the not-adjusted colour and disabled buttons, positive gives the add layout, negative
        /// gives the remove layout. It must run before ShowSerialNumber and ShowExpire, which it
        /// calls at the end, because ShowSerialNumber can disable the buttons again for products
        /// that allow decimals.
        /// </summary>
        private void dtGProductSelectionChanged()
        {
            // With an empty product grid the layout is left as it was, but the show methods below
            // still run so the display tables are cleared.
            if (dtGProduct.RowCount > 0)
            {
                decimal dNumAdjust = 0;
                // Convert.ToDecimal keeps any fraction, so a NumAdjust of 0.4 counts as an
                // adjustment and only an exact 0 gets the not-adjusted layout.
                dNumAdjust = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumAdjust"].Value);
                if (dNumAdjust == 0)
                {
                    btAddSerial.Enabled = false;
                    btDeleteSerial.Enabled = false;
                    btAddSerialSelect.Enabled = false;
                    // These two styles are fresh objects, so the SN/Expire column and the
                    // name/Number column each get their own style instance rather than sharing
                    // one.
                    GridEXFormatStyle frmDtGStyle = new GridEXFormatStyle();
                    GridEXFormatStyle frmNameStyle = new GridEXFormatStyle();
                    // Serial tracking is tested first, so when both flags are true only dtGSN is
                    // restyled and dtGExpire keeps its previous colours.
                    if (myClass.bCanUseSerial == true)
                    {
                        lbSerialNumber.Text = "Se&rial Number";
                        dtGSN.BackColor = this.m_cColorNotAdjust;
                        frmDtGStyle.BackColor = this.m_cColorNotAdjust;
                        frmNameStyle.BackColor = this.m_cColorNotAdjust;
                        dtGSN.RootTable.Columns["SN"].CellStyle = frmDtGStyle;
                        dtGSN.RootTable.Columns["ProductColorName"].CellStyle = frmNameStyle;
                    }
                    else
                    {
                        if (myClass.bCanUseProductExpire == true)
                        {
                            lbSerialNumber.Text = "Expi&re Date";
                            dtGExpire.BackColor = this.m_cColorNotAdjust;
                            frmDtGStyle.BackColor = this.m_cColorNotAdjust;
                            frmNameStyle.BackColor = this.m_cColorNotAdjust;
                            dtGExpire.RootTable.Columns["Expire"].CellStyle = frmDtGStyle;
                            dtGExpire.RootTable.Columns["Number"].CellStyle = frmNameStyle;
                        }
                    }
                }
                else
                {
                    btAddSerial.Enabled = true;
                    btDeleteSerial.Enabled = true;
                    btAddSerialSelect.Enabled = true;
                    // Only the two signs are handled here; the zero case was taken by the branch
                    // above, so one of these two branches always runs.
                    if (dNumAdjust > 0)
                    {
                        if (myClass.bCanUseSerial == true)
                        {
                            GridEXFormatStyle frmDtGStyle = new GridEXFormatStyle();
                            GridEXFormatStyle frmNameStyle = new GridEXFormatStyle();
                            lbSerialNumber.Text = "Se&rial Add";
                            // The button caption for the selection button differs between add and
                            // remove, since the same button opens a range dialog when adding and a
                            // stock serial picker when removing.
                            btAddSerialSelect.Text = "&8(เพิ่มช่วง Serial)";
                            this.dtGSN.BackColor = this.m_cColorAdjustAdd;
                            frmDtGStyle.BackColor = this.m_cColorAdjustAdd;
                            frmNameStyle.BackColor = this.m_cColorAdjustAdd;
                            dtGSN.RootTable.Columns["SN"].CellStyle = frmDtGStyle;
                            dtGSN.RootTable.Columns["ProductColorName"].CellStyle = frmNameStyle;
                        }
                        else
                        {
                            if (myClass.bCanUseProductExpire == true)
                            {
                                GridEXFormatStyle frmDtGStyle = new GridEXFormatStyle();
                                GridEXFormatStyle frmNameStyle = new GridEXFormatStyle();
                                lbSerialNumber.Text = "Expi&re Add";
                                // Adding expiry entries never uses automatic expiry, so the auto
                                // checkbox and its label are hidden and the manual grid and its
                                // buttons are forced visible even if the remove layout had hidden
                                // them.
                                cbAutoExpire.Visible = false;
                                dtGExpire.Visible = true;
                                lbAutoExpire.Visible = false;
                                btAddSerial.Visible = true;
                                btDeleteSerial.Visible = true;
                                dtGExpire.BackColor = this.m_cColorAdjustAdd;
                                frmDtGStyle.BackColor = this.m_cColorAdjustAdd;
                                frmNameStyle.BackColor = this.m_cColorAdjustAdd;
                                dtGExpire.RootTable.Columns["Expire"].CellStyle = frmDtGStyle;
                                dtGExpire.RootTable.Columns["Number"].CellStyle = frmNameStyle;
                            }
                        }
                    }
                    else if (dNumAdjust < 0)
                    {
                        if (myClass.bCanUseSerial == true)
                        {
                            GridEXFormatStyle frmDtGStyle = new GridEXFormatStyle();
                            GridEXFormatStyle frmNameStyle = new GridEXFormatStyle();
                            lbSerialNumber.Text = "Se&rial Remove";
                            btAddSerialSelect.Text = "&8 (เพิ่ม Serial แบบเลือก)";
                            dtGSN.BackColor = this.m_cColorAdjustRemove;
                            frmDtGStyle.BackColor = this.m_cColorAdjustRemove;
                            frmNameStyle.BackColor = this.m_cColorAdjustRemove;
                            dtGSN.RootTable.Columns["SN"].CellStyle = frmDtGStyle;
                            dtGSN.RootTable.Columns["ProductColorName"].CellStyle = frmNameStyle;

                        }
                        else
                        {
                            if (myClass.bCanUseProductExpire == true)
                            {
                                GridEXFormatStyle frmDtGStyle = new GridEXFormatStyle();
                                GridEXFormatStyle frmNameStyle = new GridEXFormatStyle();

                                // Only the remove layout shows the auto checkbox; the visibility
                                // below repeats cbAutoExpire_CheckedChanged so the current check
                                // state takes effect without the user toggling it.
                                cbAutoExpire.Visible = true;

                                lbSerialNumber.Text = "Expi&re Remove";
                                if (cbAutoExpire.Checked == true)
                                {
                                    dtGExpire.Visible = false;
                                    lbAutoExpire.Visible = true;
                                    btAddSerial.Visible = false;
                                    btDeleteSerial.Visible = false;
                                }
                                else
                                {
                                    dtGExpire.Visible = true;
                                    lbAutoExpire.Visible = false;
                                    btAddSerial.Visible = true;
                                    btDeleteSerial.Visible = true;
                                }
                                dtGExpire.BackColor = this.m_cColorAdjustRemove;
                                frmDtGStyle.BackColor = this.m_cColorAdjustRemove;
                                frmNameStyle.BackColor = this.m_cColorAdjustRemove;
                                dtGExpire.RootTable.Columns["Expire"].CellStyle = frmDtGStyle;
                                dtGExpire.RootTable.Columns["Number"].CellStyle = frmNameStyle;
                            }
                        }
                    }
                }
            }

            // Both are called regardless of which flag is set; each returns at once when its own
            // tracking flag is off.
            ShowSerialNumber();
            ShowExpire();
        }

        /// <summary>
        /// Toggles between the manual expiry grid with its add and delete buttons and the
        /// automatic-expiry label; it does nothing when expiry tracking is off, and it keeps the
        /// same rules as the remove branch of dtGProductSelectionChanged.
        /// </summary>
        private void cbAutoExpire_CheckedChanged(object sender, EventArgs e)
        {
            if (myClass.bCanUseProductExpire == true)
            {
                if (cbAutoExpire.Checked == true)
                {
                    dtGExpire.Visible = false;
                    lbAutoExpire.Visible = true;
                    btAddSerial.Visible = false;
                    btDeleteSerial.Visible = false;
                }
                else
                {
                    dtGExpire.Visible = true;
                    lbAutoExpire.Visible = false;
                    btAddSerial.Visible = true;
                    btDeleteSerial.Visible = true;
                }

            }
        }

        /// <summary>
        /// Refills SNShowDataSet with the serial numbers already entered for the selected product
        /// row and updates the maximum and entered-count labels. The show table is cleared first,
        /// so with no single selection the grid ends up empty and both labels show zero.
        /// </summary>
        private void ShowSerialNumber()
        {
            if (myClass.bCanUseSerial == true)
            {
                SNShowDataSet.Tables["SN"].Rows.Clear();
                // Exactly one selected product row is required; with several rows selected the
                // method has no single Item to filter on.
                if (dtGProduct.SelectedItems.Count == 1)
                {
                    DataRow[] foundRows = null;
                    int iPN = 0;
                    bool bAllowDecimal = true;
                    DataRow nrow = null;
                    // The Item cell, not PN, is the key that ties a product row to its entries in
                    // SNDataSet.
                    iPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                    // dMaxSerial is a form field, so the limit set here stays after this method
                    // returns; for example a NumAdjust of -3 becomes 3 below.
                    dMaxSerial = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumAdjust"].Value);
                    bAllowDecimal = Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.Row).Cells["AllowDecimal"].Value);
                    if (dMaxSerial < 0)
                    {
                        dMaxSerial *= -1;
                    }
                    // A product that allows decimal quantities cannot carry serials, so the limit
                    // is forced to 0, no rows are copied and all three serial buttons are
                    // disabled, overriding what dtGProductSelectionChanged enabled.
                    if (bAllowDecimal == true)
                    {
                        dMaxSerial = 0;
                        lbNumberItems2.Text = "0 รายการ";
                        btAddSerial.Enabled = false;
                        btDeleteSerial.Enabled = false;
                        btAddSerialSelect.Enabled = false;
                    }
                    else
                    {
                        // Select with the "SN ASC" sort returns the matching rows ordered by
                        // serial text, so the display grid lists serials in ascending string
                        // order.
                        foundRows = SNDataSet.Tables["SN"].Select("Item=" + iPN.ToString(), "SN ASC");
                        for (int i = 0; i < foundRows.Length; i++)
                        {
                            nrow = SNShowDataSet.Tables["SN"].NewRow();
                            nrow["Type"] = Convert.ToInt32(foundRows[i]["Type"]);
                            nrow["Item"] = Convert.ToInt32(foundRows[i]["Item"]);
                            nrow["PN"] = Convert.ToInt32(foundRows[i]["PN"]);
                            // Trailing spaces are trimmed from the copy; the working row in
                            // SNDataSet keeps its original value, which is why delete compares
                            // trimmed values on both sides.
                            nrow["SN"] = Convert.ToString(foundRows[i]["SN"]).TrimEnd();
                            // The colour columns are optional: a row with a null ProductColorID
                            // leaves both colour cells unset in the copy.
                            if (!foundRows[i].IsNull("ProductColorID"))
                            {
                                nrow["ProductColorID"] = Convert.ToInt32(foundRows[i]["ProductColorID"]);
                                nrow["ProductColorName"] = Convert.ToString(foundRows[i]["ProductColorName"]).TrimEnd();
                            }
                            SNShowDataSet.Tables["SN"].Rows.Add(nrow);
                        }
                        dtGSN.AutoSizeColumns();
                    }
                    // The "#0" format shows the limit as a whole number, so a limit of 3 shows as
                    // "Max 3".
                    lbMaxSerial.Text = "Max " + dMaxSerial.ToString("#0") + " รายการ";
                    // The entered count is the grid's row count, meaning one per serial row copied
                    // above.
                    lbNumberItems2.Text = dtGSN.RowCount.ToString() + " รายการ";
                }
                else
                {
                    lbMaxSerial.Text = "Max 0 รายการ";
                    lbNumberItems2.Text = "0 รายการ";
                }
            }
        }

        /// <summary>
        /// Refills ExpireShowDataSet with the expiry entries for the selected product row, sorted
        /// by date, and sets the labels to the absolute NumAdjust and to the sum of the entries'
        /// Number values rather than a row count.
        /// </summary>
        private void ShowExpire()
        {
            if (myClass.bCanUseProductExpire == true)
            {
                DataRow nrow = null;
                ExpireShowDataSet.Tables["Expire"].Rows.Clear();
                if (dtGProduct.SelectedItems.Count == 1)
                {
                    DataRow[] foundRows = null;
                    int iPN = 0;
                    decimal dMax = 0;
                    decimal dThisNumber = 0;
                    decimal dTotalNumber = 0;

                    iPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                    // Negative adjustments are turned positive, so a NumAdjust of -5 gives a
                    // maximum of 5 in the label.
                    dMax = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumAdjust"].Value);
                    if (dMax < 0)
                    {
                        dMax *= -1;
                    }
                    // Rows are matched only on Item and sorted by the Expire column, so several
                    // lots sharing a date appear next to each other.
                    foundRows = ExpireDataSet.Tables["Expire"].Select("Item = " + iPN.ToString(), "Expire ASC");
                    for (int i = 0; i < foundRows.Length; i++)
                    {
                        nrow = ExpireShowDataSet.Tables["Expire"].NewRow();
                        nrow["Type"] = Convert.ToInt32(foundRows[i]["Type"]);
                        nrow["Item"] = Convert.ToInt32(foundRows[i]["Item"]);
                        nrow["PN"] = Convert.ToInt32(foundRows[i]["PN"]);
                        nrow["Expire"] = Convert.ToDateTime(foundRows[i]["Expire"]);
                        nrow["LotNumber"] = Convert.ToString(foundRows[i]["LotNumber"]).TrimEnd();

                        // Each entry carries a quantity; for example entries of 2 and 3 give a
                        // total of 5 in lbNumberItems2.
                        dThisNumber = Convert.ToDecimal(foundRows[i]["Number"]);
                        nrow["Number"] = dThisNumber;
                        dTotalNumber += dThisNumber;
                        ExpireShowDataSet.Tables["Expire"].Rows.Add(nrow);
                    }
                    dtGExpire.AutoSizeColumns();
                    // Both labels use the decimal-places format from myClass, unlike the serial
                    // labels, because expiry quantities may be fractional.
                    lbMaxSerial.Text = "Max " + dMax.ToString(myClass.GetDecimalPlacesFormatString()) + " รายการ";
                    lbNumberItems2.Text = dTotalNumber.ToString(myClass.GetDecimalPlacesFormatString()) + " รายการ";
                }
                else
                {
                    // Unlike the serial case these labels carry no unit text.
                    lbMaxSerial.Text = "Max 0";
                    lbNumberItems2.Text = "0";
                }
            }
        }

        /// <summary>
        /// Opens the dialog that records serials or expiry entries for the selected product row: an
        /// "In" dialog for a positive adjustment and an "Out" dialog for a negative one. A zero
        /// adjustment opens nothing, and the selected serial or expiry grid is not refreshed here.
        /// </summary>
        private void btAddSerial_Click(object sender, EventArgs e)
        {
            if (dtGProduct.RowCount > 0)
            {
                decimal dNumAdjust = 0;
                Int64 iPN = 0;
                string sPName = "";
                // The Item value is read as Int32 and widened into the Int64 variable.
                iPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                sPName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                //
                dNumAdjust = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumAdjust"].Value);
                if (dNumAdjust > 0)
                {
                    if (myClass.bCanUseSerial == true)
                    {
                        // The dialog receives this form and the same DataSet objects, so any rows
                        // it adds to SNDataSet or SNShowDataSet are seen by this form directly.
                        fStockAdjustmentAddSNIn fAddSn = new fStockAdjustmentAddSNIn();
                        fAddSn.fPStockAdjustment = this;
                        fAddSn.lbProductName.Text = sPName;
                        fAddSn.myClass = myClass;
                        fAddSn.lLoginONumber = lLoginONumber;
                        fAddSn.StockAdjustDDataSet = StockAdjustDDataSet;
                        fAddSn.SNDataSet = SNDataSet;
                        fAddSn.SNShowDataSet = SNShowDataSet;
                        fAddSn.ShowDialog();
                    }
                    else
                    {
                        if (myClass.bCanUseProductExpire == true)
                        {
                            decimal dRemain = 0;
                            fStockAdjustmentAddExpireIn fAddEx = new fStockAdjustmentAddExpireIn();
                            decimal dPN = 0;
                            dPN = dNumAdjust;
                            fAddEx.fPStockAdjustment = this;
                            fAddEx.lbProductName.Text = sPName;
                            fAddEx.myClass = myClass;
                            fAddEx.lLoginONumber = lLoginONumber;
                            fAddEx.StockAdjustDDataSet = StockAdjustDDataSet;
                            fAddEx.ExpireDataSet = ExpireDataSet;
                            fAddEx.ExpireShowDataSet = ExpireShowDataSet;
                            // The remaining quantity is the adjustment minus what is already
                            // entered for this Item; for example NumAdjust 10 with entries
                            // totalling 4 gives 6, which is placed in the dialog's number box as
                            // the default.
                            dRemain = dPN - GetNumExpireInRowFromExpireDDataSet(iPN);
                            fAddEx.tbNumber.Text = dRemain.ToString(myClass.GetDecimalPlacesFormatString());
                            // When the entries already reach or exceed the adjustment the dialog
                            // is not shown and a warning appears instead.
                            if (dRemain > 0)
                            {
                                fAddEx.ShowDialog();
                            }
                            else
                            {
                                MessageBox.Show("ไม่สามารถเพิ่มรายการ Expire ได้\nเนื่องจาก ป้อนรายการ Expire ครบตามจำนวนสินค้าในบรรทัดนี้แล้ว!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("กรุณาเลือก สินค้าในรายการ ที่ต้องการเพิ่ม Expire ก่อนปุ่ม (เพิ่ม Expire)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            if (dtGProduct.RowCount > 0)
                            {
                                dtGProduct.Focus();
                            }
                        }
                    }
                }
                else if (dNumAdjust < 0)
                {
                    if (myClass.bCanUseSerial == true)
                    {
                        fStockAdjustmentAddSNOut fAddSn = new fStockAdjustmentAddSNOut();
                        fAddSn.fPStockAdjustment = this;
                        fAddSn.lbProductName.Text = sPName;
                        fAddSn.lLoginONumber = lLoginONumber;
                        fAddSn.myClass = myClass;
                        fAddSn.StockAdjustDDataSet = StockAdjustDDataSet;
                        fAddSn.SNDataSet = SNDataSet;
                        fAddSn.SNShowDataSet = SNShowDataSet;
                        fAddSn.ShowDialog();
                    }
                    else
                    {
                        if (myClass.bCanUseProductExpire == true)
                        {
                            decimal dRemain = 0;
                            fStockAdjustmentAddExpireOut fAddEx = new fStockAdjustmentAddExpireOut();
                            decimal dPN = 0;
                            // Removal adjustments are negative, so the absolute value is both the
                            // cap handed to the dialog in m_dMaxExpire and the base for the
                            // remaining amount; for example -10 with 10 already entered leaves 0
                            // and only the warning appears.
                            dPN = Math.Abs(dNumAdjust);
                            fAddEx.fPStockAdjustment = this;
                            fAddEx.lbProductName.Text = sPName;
                            fAddEx.myClass = myClass;
                            fAddEx.lLoginONumber = lLoginONumber;
                            fAddEx.StockAdjustDDataSet = StockAdjustDDataSet;
                            fAddEx.ExpireDataSet = ExpireDataSet;
                            fAddEx.ExpireShowDataSet = ExpireShowDataSet;
                            fAddEx.m_dMaxExpire = dPN;
                            dRemain = dPN - GetNumExpireInRowFromExpireDDataSet(iPN);
                            if (dRemain > 0)
                            {
                                fAddEx.ShowDialog();
                            }
                            else
                            {
                                MessageBox.Show("ไม่สามารถเพิ่มรายการ Expire ได้\nเนื่องจาก ป้อนรายการ Expire ครบตามจำนวนสินค้าในบรรทัดนี้แล้ว!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sums the Number column of every ExpireDataSet row whose Item matches, giving how much
        /// expiry quantity is already entered for one product row; it returns 0 when no row
        /// matches.
        /// </summary>
        public decimal GetNumExpireInRowFromExpireDDataSet(Int64 ItemIn)
        {
            decimal dTotal = 0;
            DataRow[] foundRows = null;
            foundRows = ExpireDataSet.Tables["Expire"].Select("Item = " + ItemIn.ToString());
            for (int i = 0; i < foundRows.Length; i++)
            {
                dTotal += Convert.ToDecimal(foundRows[i]["Number"]);
            }
            return dTotal;
        }

        /// <summary>
        /// Sums the Number column for rows that match the Item, the exact Expire DateTime and the
        /// lot number. Time-of-day counts in the date match, and only the stored lot number has
        /// trailing spaces trimmed, so the caller must pass a lot number without trailing spaces to
        /// get a match.
        /// </summary>
        public decimal GetNumExpireByExpireInRowFromExpireDDataSet(Int64 ItemIn, DateTime ExpireIn, string LotNumberIn)
        {
            decimal dTotal = 0;
            DataRow[] foundRows = null;
            foundRows = ExpireDataSet.Tables["Expire"].Select("Item = " + ItemIn.ToString());
            for (int i = 0; i < foundRows.Length; i++)
            {
                if (ExpireIn == Convert.ToDateTime(foundRows[i]["Expire"]))
                {
                    if (LotNumberIn == Convert.ToString(foundRows[i]["LotNumber"]).TrimEnd())
                    {
                        dTotal += Convert.ToDecimal(foundRows[i]["Number"]);
                    }
                }
            }
            return dTotal;
        }

        /// <summary>
        /// Deletes the selected serial or expiry rows from both the working table and the display
        /// table, and then refreshes the count label. Serial tracking is checked first, as in the
        /// rest of the form, so expiry deletion happens only when serials are off.
        /// </summary>
        private void btDeleteSerial_Click(object sender, EventArgs e)
        {
            if (myClass.bCanUseSerial == true)
            {
                // Both a non-empty grid and at least one selected row are required; otherwise the
                // user gets a warning and nothing changes.
                if (dtGSN.RowCount > 0 && dtGSN.SelectedItems.Count > 0)
                {
                    DataRow[] foundRows = null;
                    Int64 iPN = 0;
                    // All selected values are copied out before any row is deleted, so the grid
                    // positions read here are not affected by the deletions below.
                    string[] sSN = new string[dtGSN.SelectedItems.Count];
                    // The Item of the first selected row is used for every deletion, because the
                    // grid only ever shows one product row's serials.
                    iPN = Convert.ToInt32(dtGSN.GetRow(dtGSN.SelectedItems[0].Position).Cells["Item"].Value);
                    for (int j = 0; j < dtGSN.SelectedItems.Count; j++)
                    {
                        sSN[j] = Convert.ToString(dtGSN.GetRow(dtGSN.SelectedItems[j].Position).Cells["SN"].Value).TrimEnd();
                    }
                    for (int j = 0; j < sSN.Length; j++)
                    {
                        // The working table is searched again for each serial, and every row with
                        // that serial under this Item is deleted, so duplicate entries go
                        // together.
                        foundRows = SNDataSet.Tables["SN"].Select("Item = " + iPN.ToString());
                        for (int i = 0; i < foundRows.Length; i++)
                        {
                            if (sSN[j] == Convert.ToString(foundRows[i]["SN"]).TrimEnd())
                            {
                                foundRows[i].Delete();
                            }
                        }
                        // AcceptChanges commits the deletes, so the rows leave the table at once
                        // instead of staying in Deleted state.
                        SNDataSet.Tables["SN"].AcceptChanges();
                        foundRows = SNShowDataSet.Tables["SN"].Select("Item = " + iPN.ToString());
                        for (int i = 0; i < foundRows.Length; i++)
                        {
                            if (sSN[j] == Convert.ToString(foundRows[i]["SN"]).TrimEnd())
                            {
                                foundRows[i].Delete();
                            }
                        }
                        SNShowDataSet.Tables["SN"].AcceptChanges();
                    }
                    // The count comes from the grid rather than from SNDataSet, and it is
                    // formatted with the decimal-places format string.
                    lbNumberItems2.Text = dtGSN.RowCount.ToString(myClass.GetDecimalPlacesFormatString()) + " รายการ";
                }
                else
                {
                    MessageBox.Show("กรุณาเลือกรายการ Serial Number ที่ต้องการลบ ก่อนปุ่ม (ลบ Serial)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                if (myClass.bCanUseProductExpire == true)
                {
                    if (dtGExpire.RowCount > 0 && dtGExpire.SelectedItems.Count > 0)
                    {
                        DataRow[] foundRows = null;
                        Int64 iPN = 0;
                        DateTime[] dExpire = new DateTime[dtGExpire.SelectedItems.Count];
                        string[] sLotNumber = new string[dtGExpire.SelectedItems.Count];
                        // As with serials, one Item from the first selected row scopes every
                        // deletion.
                        iPN = Convert.ToInt32(dtGExpire.GetRow(dtGExpire.SelectedItems[0].Position).Cells["Item"].Value);
                        for (int j = 0; j < dtGExpire.SelectedItems.Count; j++)
                        {
                            dExpire[j] = Convert.ToDateTime(dtGExpire.GetRow(dtGExpire.SelectedItems[j].Position).Cells["Expire"].Value);
                            sLotNumber[j] = Convert.ToString(dtGExpire.GetRow(dtGExpire.SelectedItems[j].Position).Cells["LotNumber"].Value).TrimEnd();
                        }
                        for (int j = 0; j < dExpire.Length; j++)
                        {
                            foundRows = ExpireDataSet.Tables["Expire"].Select("Item = " + iPN.ToString());
                            for (int i = 0; i < foundRows.Length; i++)
                            {
                                // An entry is identified by its Expire date and trimmed lot number
                                // together; each working and display row matching both is removed.
                                if (dExpire[j] == Convert.ToDateTime(foundRows[i]["Expire"]))
                                {
                                    if (sLotNumber[j] == Convert.ToString(foundRows[i]["LotNumber"]).TrimEnd())
                                    {
                                        foundRows[i].Delete();
                                    }
                                }
                            }
                            ExpireDataSet.Tables["Expire"].AcceptChanges();
                            foundRows = ExpireShowDataSet.Tables["Expire"].Select("Item = " + iPN.ToString());
                            for (int i = 0; i < foundRows.Length; i++)
                            {
                                if (dExpire[j] == Convert.ToDateTime(foundRows[i]["Expire"]))
                                {
                                    if (sLotNumber[j] == Convert.ToString(foundRows[i]["LotNumber"]).TrimEnd())
                                    {
                                        foundRows[i].Delete();
                                    }
                                }
                            }
                            ExpireShowDataSet.Tables["Expire"].AcceptChanges();
                        }
                        // The label is recomputed from the working table, so it shows the
                        // remaining quantity total, not the number of grid rows.
                        lbNumberItems2.Text = GetNumExpireInRowFromExpireDDataSet(iPN).ToString(myClass.GetDecimalPlacesFormatString()) + " รายการ";
                    }
                    else
                    {
                        MessageBox.Show("กรุณาเลือกรายการ Expire ที่ต้องการลบ ก่อนปุ่ม (ลบ Expire)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the bulk serial dialog for the selected product row: a range-entry dialog when
        /// adding stock and the stock serial picker when removing. It does nothing for a zero
        /// adjustment or when serial tracking is off on the remove side.
        /// </summary>
        private void btAddSerialSelect_Click(object sender, EventArgs e)
        {
            if (dtGProduct.RowCount > 0)
            {
                decimal dNumAdjust = 0;
                string sPName = "";
                sPName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                //
                dNumAdjust = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumAdjust"].Value);
                if (dNumAdjust > 0)
                {
                    if (myClass.bCanUseSerial == true)
                    {
                        fStockAdjustmentAddSNGroup fAddSnG = new fStockAdjustmentAddSNGroup();
                        fAddSnG.fPStockAdjustment = this;
                        fAddSnG.lbProductName.Text = sPName;
                        fAddSnG.myClass = myClass;
                        fAddSnG.lLoginONumber = lLoginONumber;
                        fAddSnG.StockAdjustDDataSet = StockAdjustDDataSet;
                        fAddSnG.SNDataSet = SNDataSet;
                        fAddSnG.SNShowDataSet = SNShowDataSet;
                        fAddSnG.ShowDialog();
                    }
                    else
                    {
                        // With serial tracking off, the positive case shows a warning and moves
                        // focus back to the product grid instead of opening a dialog.
                        MessageBox.Show("กรุณาเลือก สินค้าที่ต้องการเพิ่ม Serial Number ก่อนปุ่ม (เพิ่มช่วง Serial)", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if (dtGProduct.RowCount > 0)
                        {
                            dtGProduct.Focus();
                        }
                    }
                }
                else if (dNumAdjust < 0)
                {
                    if (myClass.bCanUseSerial == true)
                    {
                        // The picker is opened only when the row's NumStockS value is above zero;
                        // otherwise a warning is shown.
                        if (Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumStockS"].Value) > 0)
                        {
                            decimal dNumStockNS = 0;

                            fStockSerial fSelectSN = new fStockSerial();

                            dNumStockNS = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumStockNS"].Value);

                            // The picker's labels are filled from the product row: branch name,
                            // PN, name, total stock and the NumStockNS and NumStockS figures, all
                            // formatted with commas and decimal places.
                            fSelectSN.lbBranchName.Text = myClass.GetThisBranchName();
                            fSelectSN.lbPN.Text = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value).ToString();
                            fSelectSN.lbName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                            fSelectSN.lbNumber.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            fSelectSN.lbNumberNS.Text = dNumStockNS.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            fSelectSN.lbNumberS.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumStockS"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                            // The unit name is looked up from the PN text just written to lbPN,
                            // then copied to the other two unit labels.
                            fSelectSN.lbSUnit1.Text = myClass.GetProductSUnitName(Convert.ToInt32(fSelectSN.lbPN.Text));
                            fSelectSN.lbSUnit2.Text = fSelectSN.lbSUnit1.Text;
                            fSelectSN.lbSUnit3.Text = fSelectSN.lbSUnit1.Text;
                            // The picker gets mode 6, this form and the adjustment DataSets under
                            // its own property names, so any serials it selects go into the same
                            // SNDataSet and SNShowDataSet used here.
                            fSelectSN.iMode = 6;
                            fSelectSN.fPStockAdjustment = this;
                            fSelectSN.lLoginONumber = lLoginONumber;
                            fSelectSN.myClass = myClass;
                            fSelectSN.StockAdjustDDataSet = StockAdjustDDataSet;
                            fSelectSN.StockAdjustSNDataSet = SNDataSet;
                            fSelectSN.StockAdjustSNShowDataSet = SNShowDataSet;
                            fSelectSN.ShowDialog();

                        }
                        else
                        {
                            MessageBox.Show("รายการที่เลือก ไม่มี Serial Number !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking a product row runs the same routine as the edit action, btEditClick.
        /// </summary>
        private void dtGProduct_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            btEditClick();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so cancelling here still goes through the unsaved-changes
            // confirmation below.
            Close();
        }

        /// <summary>
        /// Asks for confirmation before closing an unsaved adjustment. When m_bForceExitProgram is
        /// true, nothing here runs and e.Cancel is left unchanged. Once bIsSave is true, closing
        /// always goes ahead without a prompt.
        /// </summary>
        private void fStockAdjustment_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (myClass.m_bForceExitProgram == false)
            {
                string sSS = "";
                if (bIsSave == false)
                {
                    // The prompt text depends on the mode: Add and Edit each have their own
                    // message, and any other mode leaves it empty.
                    if (iMode == (int)enumMode.Add)
                    {
                        sSS = "คุณต้องการยกเลิกการปรับปรุงจำนวนสินค้าในคลังสินค้า ใช่หรือไม่ ?";
                    }
                    else if (iMode == (int)enumMode.Edit)
                    {
                        sSS = "คุณต้องการยกเลิก การแก้ไขการปรับปรุงจำนวนสินค้า\n\nถ้าออกจากหน้าแก้ไขการปรับปรุงสินค้า โดยไม่มีการบันทึกการแก้ไข\nจะทำให้รายการปรับปรุงสินค้าก่อนที่จะทำการแก้ไขนี้ถูกยกเลิกไปด้วย !\n\nคุณต้องการยกเลิก การแก้ไขรายการปรับปรุงสินค้านี้ แน่ใจหรือไม่ ?";
                    }
                    // An Add with no product rows closes without asking, but Edit always asks,
                    // even with an empty grid.
                    if (dtGProduct.RowCount > 0 || iMode == (int)enumMode.Edit)
                    {
                        // Button2 makes No the default answer, so pressing Enter keeps the form
                        // open.
                        if (MessageBox.Show(sSS, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            e.Cancel = true;
                            // Answering No also sets m_bCancelExitProgram on the shared myClass
                            // object, so other code can see that the exit was refused.
                            myClass.m_bCancelExitProgram = true;
                        }

                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Saving is handled by SaveStockAdjustmentBill; this handler only forwards the click.
            SaveStockAdjustmentBill();
        }

        /// <summary>
        /// Normalises the comment box by removing leading and trailing whitespace, so an all-space
        /// comment becomes an empty string.
        /// </summary>
        private void MakeTrueValue()
        {
            tbComment.Text = tbComment.Text.Trim();
        }
    }
}
