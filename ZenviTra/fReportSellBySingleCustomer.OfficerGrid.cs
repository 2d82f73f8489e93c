/*
 * Formats the officer grid of a sales report form, colours its cells row by row, and handles the
 * copy, select-all and close actions shared with the product grid. ChangeGridFormatOfficer reads
 * each column's data type from the "Daily", "Monthly" or "Yearly" table of OfficerDataSet, chosen
 * by iReportType, and sets number or date formats. ChangeColumnCaptionOfficer names the columns
 * from cbPriceType and the profit permission. dtGOfficer_FormattingRow treats a row whose
 * OfficerID is 0 as the total row, dims zero values, and styles only the period columns for the
 * Unit, Price or Profit kind chosen in iOfficerViewType. Changing that kind rebuilds the grid
 * through InitGridOfficer once a report type is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra 
{
    public partial class fReportSellBySingleCustomer : System.Windows.Forms.Form
    {
        /// <summary>
        /// For each grid column, looks up the DataTable column with the same DataMember and formats
        /// by its type. The result of that lookup is dereferenced, so every grid column must exist
        /// in the selected table. If iReportType is not 1, 2 or 3, CurrentType stays null and no
        /// column is changed.
        /// </summary>
        private void ChangeGridFormatOfficer()
        {
            // Declared outside the loop, so each column overwrites it before it is tested.
            Type CurrentType = null;

            foreach (GridEXColumn dtCol in this.dtGOfficer.RootTable.Columns)
            {
                //Sel Type
                if (this.iReportType == 1)
                {
                    CurrentType = this.OfficerDataSet.Tables["Daily"].Columns[dtCol.DataMember].DataType;
                }
                else if (this.iReportType == 2)
                {
                    CurrentType = this.OfficerDataSet.Tables["Monthly"].Columns[dtCol.DataMember].DataType;
                }
                else if (this.iReportType == 3)
                {
                    CurrentType = this.OfficerDataSet.Tables["Yearly"].Columns[dtCol.DataMember].DataType;
                }

                //Td//Change Format
                if (CurrentType == System.Type.GetType("System.Int16") || CurrentType == System.Type.GetType("System.Int32") || CurrentType == System.Type.GetType("System.Int64"))
                {
                    // "N0" shows thousands separators and no decimals, so 12345 shows as 12,345
                    // under a culture that uses commas. Setting CompareTarget to Value sorts these
                    // columns by number rather than by the formatted text.
                    dtCol.FormatString = "N0";
                    dtCol.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Value;
                    dtCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (CurrentType == System.Type.GetType("System.Decimal"))
                {
                    // Decimal columns take their pattern from myClass, so the number of decimal
                    // places is set there, not here. CompareTarget is left unchanged for them.
                    dtCol.FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
                    dtCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (CurrentType == System.Type.GetType("System.DateTime"))
                {
                    // Shows a two-digit day, the full month name and a four-digit year, centred.
                    dtCol.FormatString = "dd MMMM yyyy";
                    dtCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Sets captions by column key. OfficerID, OfficerName, TotalUnit and TotalPrice are always
        /// renamed. TotalProfit is renamed only when profit may be viewed.
        /// </summary>
        private void ChangeColumnCaptionOfficer()

        {
            this.dtGOfficer.RootTable.Columns["OfficerID"].Caption = "ID";
            this.dtGOfficer.RootTable.Columns["OfficerName"].Caption = "ชื่อพนักงานขาย (Sale Name)";            
            this.dtGOfficer.RootTable.Columns["TotalUnit"].Caption = "Total Units";
            // SelectedIndex 0 gives the EV label. Any other index, including -1 when nothing is
            // selected, gives IV.
            if (this.cbPriceType.SelectedIndex == 0)
            {
                this.dtGOfficer.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
            }
            else
            {
                this.dtGOfficer.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
            }

            // Profit captions follow the same EV/IV choice as the price caption.
            if (this.m_bCanViewProfit)
            {
                if (this.cbPriceType.SelectedIndex == 0)
                {
                    this.dtGOfficer.RootTable.Columns["TotalProfit"].Caption = "Total Profit EV";
                }
                else
                {
                    this.dtGOfficer.RootTable.Columns["TotalProfit"].Caption = "Total Profit IV";
                }
            }
        }

        /// <summary>
        /// Stores the combo index plus one, so index 0, 1 and 2 become view types 1 (units), 2
        /// (price) and 3 (profit), the values tested in dtGOfficer_FormattingRow.
        /// </summary>
        private void cbOfficerViewType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.iOfficerViewType = this.cbOfficerViewType.SelectedIndex + 1;
            // An iReportType of 0 means no report type is set yet, so the grid is not rebuilt
            // then.
            if (this.iReportType != 0)
            {
                this.InitGridOfficer();
            }
        }

        /// <summary>
        /// Runs for each row the grid formats and gives every checked cell a new style by one rule.
        /// A value of 0 gets ColorZeroFore. A non-zero value gets ColorTotalRowFore on the total
        /// row (OfficerID 0) and black on any other row.
        /// </summary>
        private void dtGOfficer_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Declared as Int64 but filled with Convert.ToInt32. A null OfficerID converts to 0,
            // so that row is styled as the total row.
            Int64 iOfficerID = 0;
            decimal dTotalUnit = 0;
            decimal dTotalPrice = 0;
            decimal dTotalProfit = 0;
            decimal dRowUnit = 0;
            decimal dRowPrice = 0;
            decimal dRowProfit = 0;

            //Init
            iOfficerID = Convert.ToInt32(e.Row.Cells["OfficerID"].Value);

            //Total Row
            if (iOfficerID == 0)
            {
                // Makes the whole total row red by default. Cells given their own FormatStyle
                // below take their own fore colour instead. The OfficerID cell, which shows 0
                // here, is dimmed like other zero values.
                Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                dtStyle.ForeColor = System.Drawing.Color.Red;
                e.Row.RowStyle = dtStyle;

                Janus.Windows.GridEX.GridEXFormatStyle dtStyle2 = new Janus.Windows.GridEX.GridEXFormatStyle();
                dtStyle2.ForeColor = ColorZeroFore;
                e.Row.Cells["OfficerID"].FormatStyle = dtStyle2;
            }

            //TotalUnit
            dTotalUnit = Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
            // Example: a TotalUnit of 0 is dimmed on any row. A TotalUnit of 15 is black on an
            // officer row and ColorTotalRowFore on the total row.
            if (dTotalUnit == 0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                dtStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = dtStyle;
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                if (iOfficerID == 0)
                {
                    dtStyle.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    dtStyle.ForeColor = System.Drawing.Color.Black;
                }
                e.Row.Cells["TotalUnit"].FormatStyle = dtStyle;
            }
            //TotalPrice
            dTotalPrice = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
            // Same rule as TotalUnit, applied to TotalPrice.
            if (dTotalPrice == 0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                dtStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = dtStyle;
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                if (iOfficerID == 0)
                {
                    dtStyle.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    dtStyle.ForeColor = System.Drawing.Color.Black;
                }
                e.Row.Cells["TotalPrice"].FormatStyle = dtStyle;
            }
            //TotalProfit
            if (this.m_bCanViewProfit)
            {
                // Read only under the profit permission, the same condition that renames this
                // column's caption.
                dTotalProfit = Convert.ToDecimal(e.Row.Cells["TotalProfit"].Value);
                if (dTotalProfit == 0)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    dtStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["TotalProfit"].FormatStyle = dtStyle;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    if (iOfficerID == 0)
                    {
                        dtStyle.ForeColor = ColorTotalRowFore;
                    }
                    else
                    {
                        dtStyle.ForeColor = System.Drawing.Color.Black;
                    }
                    e.Row.Cells["TotalProfit"].FormatStyle = dtStyle;
                }
            }

            // Daily layout: period columns are keyed by day number and kind, so day 7 in the units
            // view is the cell "7:Unit". The loop reads days 1 through 31 whatever the month's
            // length.
            if (this.iReportType == 1)
            {
                //There's not going to be 32, so no worries
                for (int i = 1; i <= 31; i++)
                {
                    // Only the kind chosen in iOfficerViewType is styled in each pass. A view type
                    // outside 1 to 3 leaves every period cell unchanged.
                    if (this.iOfficerViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                        // Example: i = 12 builds the key "12:Unit". A value of 0 there is dimmed.
                        dRowUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (dRowUnit == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iOfficerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = dtStyle;
                    }
                    else if (this.iOfficerViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                        // Same zero and total-row rule as the unit branch, applied to the
                        // "<day>:Price" cells.
                        dRowPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (dRowPrice == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iOfficerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = dtStyle;
                    }
                    else if (this.iOfficerViewType == 3)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                        // Same rule again for the "<day>:Profit" cells. These are styled without
                        // checking m_bCanViewProfit, unlike TotalProfit.
                        dRowProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
                        if (dRowProfit == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iOfficerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = dtStyle;
                    }
                }
            }
            else if (this.iReportType == 2)
            {
                // Monthly layout: the keys use the month numbers 1 to 12, such as "3:Price" for
                // the third month in the price view.
                for (int i = 1; i <= 12; i++)
                {
                    if (this.iOfficerViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dRowUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (dRowUnit == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iOfficerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = dtStyle;
                    }
                    else if (this.iOfficerViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dRowPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (dRowPrice == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iOfficerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = dtStyle;
                    }
                    else if (this.iOfficerViewType == 3)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dRowProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
                        if (dRowProfit == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iOfficerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = dtStyle;
                    }
                }
            }
            else if (this.iReportType == 3)
            {
                // Yearly layout: the keys use the year numbers themselves, from iStartYear to
                // iEndYear inclusive. Equal bounds style one year, and a start after the end
                // styles none.
                for (int i = this.iStartYear; i <= this.iEndYear; i++)
                {
                    if (this.iOfficerViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                        // Same rule as the daily and monthly branches, with the year as the key
                        // prefix.
                        dRowUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (dRowUnit == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iOfficerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = dtStyle;
                    }
                    else if (this.iOfficerViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dRowPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (dRowPrice == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iOfficerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = dtStyle;
                    }
                    else if (this.iOfficerViewType == 3)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle dtStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                        dRowProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
                        if (dRowProfit == 0)
                        {
                            dtStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iOfficerID == 0)
                            {
                                dtStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                dtStyle.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = dtStyle;
                    }
                }
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Closes the form. Disposal then runs through the Dispose override below.
            this.Close();
        }

        /// <summary>
        /// Copies from whichever grid has focus, checking the product grid first. GetClipString
        /// fills tbCopy, and selecting all of its text then calling Copy puts that text on the
        /// clipboard. If neither grid has focus, nothing is copied.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            // The grid's clip text passes through tbCopy because TextBox.Copy copies only the text
            // that is selected.
            if (this.dtGProduct.Focused == true)
            {
                this.tbCopy.Text = this.dtGProduct.GetClipString();
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
            else if (this.dtGOfficer.Focused == true)
            {
                this.tbCopy.Text = this.dtGOfficer.GetClipString();
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
        }

        /// <summary>
        /// Selects every row of the focused grid, trying the product grid first and then the
        /// officer grid. If neither has focus, nothing happens.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            if (this.dtGProduct.Focused == true)
            {
                // Clearing first makes the result the full row range rather than an addition to an
                // earlier selection.
                this.dtGProduct.SelectedItems.Clear();
                for (int i = 0; i < this.dtGProduct.RowCount; i++)
                {
                    // Adds rows by position from 0 to RowCount - 1. If RowCount is 0, nothing is
                    // added.
                    this.dtGProduct.SelectedItems.Add(i);
                }
            }
            else if (this.dtGOfficer.Focused == true)
            {
                this.dtGOfficer.SelectedItems.Clear();
                for (int i = 0; i < this.dtGOfficer.RowCount; i++)
                {
                    this.dtGOfficer.SelectedItems.Add(i);
                }
            }
        }

        /// <summary>
        /// Frees the designer's component container when disposing explicitly, then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
