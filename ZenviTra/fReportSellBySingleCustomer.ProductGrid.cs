/*
 * Builds and colours the Janus GridEX grids of the single-customer sales report, one for products
 * and one for salespersons. InitGridProduct and InitGridOfficer each clear their grid and add the
 * fixed columns. They then add one period column per day, month or year for the chosen measure and
 * bind the Daily, Monthly or Yearly table of ProductDataSet or OfficerDataSet. Last, they set
 * formats and captions and sort by name. Both read the form fields iReportType, iStartYear,
 * iEndYear and m_bCanViewProfit, and dtGProduct_FormattingRow colours product rows using the same
 * column keys.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
    public partial class fReportSellBySingleCustomer : Form
    {

        /// <summary>
        /// Rebuilds the product grid from scratch on every call. The column set depends on
        /// iReportType (1 daily, 2 monthly, 3 yearly) and on iProductViewType (1 units, 2 price, 3
        /// profit), so columns from an earlier layout must not remain.
        /// </summary>
        private void InitGridProduct()
        {
            // strCol holds the name used as caption, DataMember and key of each fixed column. For
            // period columns it is only the caption.
            string strCol;
            // There is one background colour per total column: turquoise for units, pink for price
            // and green for profit. Each style is assigned as a column CellStyle, so every cell of
            // that column shares it.
            GridEXFormatStyle style = new GridEXFormatStyle();
            GridEXFormatStyle style2 = new GridEXFormatStyle();
            GridEXFormatStyle style3 = new GridEXFormatStyle();
            style.BackColor = Color.PaleTurquoise;
            style2.BackColor = Color.Pink;
            style3.BackColor = Color.PaleGreen;
            // The data source is dropped before the structure is cleared, so the old binding is
            // not applied to the new, empty layout.
            dtGProduct.DataSource = null;
            // ClearStructure removes the old columns, so a switch from the daily to the yearly
            // layout leaves none of the 31 day columns behind.
            dtGProduct.ClearStructure();
            // A fresh GridEXTable becomes the root table, so the Tables[0] used for sorting at the
            // end refers to this layout.
            GridEXTable table = new GridEXTable();
            dtGProduct.RootTable = table;
            GridEXColumn col = null;
            // Caption, DataMember and Key get the same text. The grid column, the data table
            // column and every later lookup by key therefore all use "ProductID", and only the
            // caption is replaced afterwards.
            col = new GridEXColumn();
            strCol = "ProductID";
            col.Caption = strCol;
            col.DataMember = strCol;
            col.Key = strCol;
            // Every column in both grids is NoEdit, so the report cannot be edited in place.
            col.EditType = EditType.NoEdit;
            dtGProduct.RootTable.Columns.Add(col);
            col = new GridEXColumn();
            strCol = "ProductName";
            col.Caption = strCol;
            col.DataMember = strCol;
            col.Key = strCol;
            col.EditType = EditType.NoEdit;
            dtGProduct.RootTable.Columns.Add(col);
            col = new GridEXColumn();
            // The colour and size columns are always added, even when that feature is off.
            // HideGridColumnProduct only hides them, so the bound table must still contain both
            // names.
            strCol = "ProductColorName";
            col.Caption = strCol;
            col.DataMember = strCol;
            col.Key = strCol;
            col.EditType = EditType.NoEdit;
            dtGProduct.RootTable.Columns.Add(col);
            col = new GridEXColumn();
            strCol = "ProductSizeName";
            col.Caption = strCol;
            col.DataMember = strCol;
            col.Key = strCol;
            col.EditType = EditType.NoEdit;
            dtGProduct.RootTable.Columns.Add(col);
            col = new GridEXColumn();
            // The total columns follow the descriptive ones, so the fixed order is ID, name,
            // colour, size, units, price and, when allowed, profit. The period columns come after
            // them.
            strCol = "TotalUnit";
            col.Caption = strCol;
            col.DataMember = strCol;
            col.Key = strCol;
            col.EditType = EditType.NoEdit;
            col.HeaderAlignment = TextAlignment.Far;
            col.TextAlignment = TextAlignment.Far;
            col.CellStyle = style;
            dtGProduct.RootTable.Columns.Add(col);
            col = new GridEXColumn();
            // TotalPrice is always added. ChangeColumnCaptionProduct later chooses its caption, EV
            // or IV, from cbPriceType.
            strCol = "TotalPrice";
            col.Caption = strCol;
            col.DataMember = strCol;
            col.Key = strCol;
            col.EditType = EditType.NoEdit;
            col.HeaderAlignment = TextAlignment.Far;
            col.TextAlignment = TextAlignment.Far;
            col.CellStyle = style2;
            dtGProduct.RootTable.Columns.Add(col);
            // TotalProfit exists only when m_bCanViewProfit is set. Every later access to it by
            // key is guarded by the same flag.
            if (m_bCanViewProfit)
            {
                col = new GridEXColumn();
                // When profit may not be viewed, the fixed columns end at TotalPrice and the
                // period columns follow it directly.
                strCol = "TotalProfit";
                col.Caption = strCol;
                col.DataMember = strCol;
                col.Key = strCol;
                col.EditType = EditType.NoEdit;
                col.HeaderAlignment = TextAlignment.Far;
                col.TextAlignment = TextAlignment.Far;
                col.CellStyle = style3;
                dtGProduct.RootTable.Columns.Add(col);
            }
            // Any other iReportType adds no period columns and binds no data. Only the fixed total
            // columns remain.
            if (this.iReportType == 1)
            {
                // Every period column is keyed "<period>:<measure>", such as "5:Unit", and that
                // key must match a column name in the data table. Only one measure is shown at a
                // time. A view type outside 1 to 3 adds no period columns.
                for (Int32 iCount = 1; iCount <= 31; iCount++)
                {
                    // The view type is tested on each of the 31 passes, so each pass adds at most
                    // one column. A valid view type gives 31 columns.
                    if (iProductViewType == 1)
                    {
                        col = new GridEXColumn();
                        // The caption is the bare period number. The key carries the measure, so
                        // only the key has to match the data.
                        strCol = iCount.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount.ToString() + ":Unit";
                        col.Key = iCount.ToString() + ":Unit";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(col);
                    }
                    else if (iProductViewType == 2)
                    {
                        col = new GridEXColumn();
                        // The price view keeps the same bare caption, so only the key tells
                        // "5:Price" from "5:Unit".
                        strCol = iCount.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount.ToString() + ":Price";
                        col.Key = iCount.ToString() + ":Price";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(col);
                    }
                    else if (iProductViewType == 3)
                    {
                        col = new GridEXColumn();
                        // The profit view adds "1:Profit" to "31:Profit" under the same key
                        // pattern.
                        strCol = iCount.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount.ToString() + ":Profit";
                        col.Key = iCount.ToString() + ":Profit";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(col);
                    }
                }
                // Binding is skipped when the table is absent, but ChangeGridFormatProduct below
                // still reads that table.
                if (ProductDataSet.Tables["Daily"] != null)
                {
                    // Binding happens after the column set is complete, so each grid column is
                    // matched to the data column named by its DataMember.
                    dtGProduct.SetDataBinding(ProductDataSet, "Daily");
                }
            }
            else if (this.iReportType == 2)
            {
                // The monthly layout has twelve period columns with keys "1:…" to "12:…", one
                // measure at a time as in the daily branch.
                for (Int32 iCount1 = 1; iCount1 <= 12; iCount1++)
                {
                    if (iProductViewType == 1)
                    {
                        col = new GridEXColumn();
                        strCol = iCount1.ToString();
                        col.Caption = strCol;
                        // In the units view, month 3 becomes key "3:Unit" with the caption "3".
                        col.DataMember = iCount1.ToString() + ":Unit";
                        col.Key = iCount1.ToString() + ":Unit";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(col);
                    }
                    else if (iProductViewType == 2)
                    {
                        col = new GridEXColumn();
                        strCol = iCount1.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount1.ToString() + ":Price";
                        col.Key = iCount1.ToString() + ":Price";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(col);
                    }
                    else if (iProductViewType == 3)
                    {
                        col = new GridEXColumn();
                        strCol = iCount1.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount1.ToString() + ":Profit";
                        col.Key = iCount1.ToString() + ":Profit";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(col);
                    }
                }
                if (ProductDataSet.Tables["Monthly"] != null)
                {
                    dtGProduct.SetDataBinding(ProductDataSet, "Monthly");
                }
            }
            else if (this.iReportType == 3)
            {
                // For iStartYear 2011 and iEndYear 2013 this adds three columns. If iStartYear is
                // after iEndYear, no year columns are added.
                for (Int32 iCount2 = this.iStartYear; iCount2 <= this.iEndYear; iCount2++)
                {
                    // Each year adds one column for the chosen measure. For example, 2011 to 2013
                    // in the profit view gives "2011:Profit", "2012:Profit" and "2013:Profit".
                    if (iProductViewType == 1)
                    {
                        col = new GridEXColumn();
                        // Yearly captions are the full year, such as "2012", with the key
                        // "2012:Unit" in the units view.
                        strCol = iCount2.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount2.ToString() + ":Unit";
                        col.Key = iCount2.ToString() + ":Unit";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(col);
                    }
                    else if (iProductViewType == 2)
                    {
                        col = new GridEXColumn();
                        strCol = iCount2.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount2.ToString() + ":Price";
                        col.Key = iCount2.ToString() + ":Price";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(col);
                    }
                    else if (iProductViewType == 3)
                    {
                        col = new GridEXColumn();
                        strCol = iCount2.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount2.ToString() + ":Profit";
                        col.Key = iCount2.ToString() + ":Profit";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(col);
                    }
                }
                if (ProductDataSet.Tables["Yearly"] != null)
                {
                    dtGProduct.SetDataBinding(ProductDataSet, "Yearly");
                }
            }
            // These calls run in this order after the columns exist and the data is bound.
            // Formatting needs the bound table's types. Hiding and captions look columns up by
            // key.
            this.ChangeGridFormatProduct();
            this.HideGridColumnProduct();
            this.ChangeColumnCaptionProduct();
            // Sorting goes through Tables[0], which is the root table just set. ProductName must
            // stay a column key, or this lookup finds nothing. Rows then come out in name order
            // whatever order the bound table holds.
            GridEXSortKey key = new GridEXSortKey(this.dtGProduct.Tables[0].Columns["ProductName"], Janus.Windows.GridEX.SortOrder.Ascending);
            // The sort key goes onto the fresh root table, so only this one key is active after
            // each rebuild.
            this.dtGProduct.RootTable.SortKeys.Add(key);
            // Widths are sized last, after the data is bound and the captions are replaced, so
            // they fit the final headers and values.
            this.dtGProduct.AutoSizeColumns();
        }

        /// <summary>
        /// Sets each column's format from the data type of the matching column in the bound table.
        /// This assumes the table for the current report type exists, and that every grid column's
        /// DataMember names a column in it. The lookup result is dereferenced without a check.
        /// </summary>
        private void ChangeGridFormatProduct()
        {
            // type starts null and is set for each column only when iReportType is 1, 2 or 3. With
            // any other value it stays null and no column gets a format.
            Type type = null;
            foreach (GridEXColumn col in dtGProduct.RootTable.Columns)
            {
                if (iReportType == 1)
                {
                    // Each column's DataMember, such as "ProductName" or "5:Unit", is looked up by
                    // name in the report-type table to read its DataType.
                    type = ProductDataSet.Tables["Daily"].Columns[col.DataMember].DataType;
                }
                else if (iReportType == 2)
                {
                    // The Monthly table must contain every DataMember in the grid, including "1:…"
                    // to "12:…" for the current measure.
                    type = ProductDataSet.Tables["Monthly"].Columns[col.DataMember].DataType;
                }
                else if (iReportType == 3)
                {
                    // For the Yearly table this means one column per year from iStartYear to
                    // iEndYear for the current measure.
                    type = ProductDataSet.Tables["Yearly"].Columns[col.DataMember].DataType;
                }
                // Whole-number columns get thousands separators with no decimals.
                // CompareTarget.Value makes them sort by number rather than by text, so 1,200
                // sorts after 900.
                if ((type == System.Type.GetType("System.Int16")) || (type == System.Type.GetType("System.Int32")) || (type == System.Type.GetType("System.Int64")))
                {
                    col.FormatString = "N0";
                    col.CompareTarget = ColumnCompareTarget.Value;
                    col.TextAlignment = TextAlignment.Far;
                }
                else if (type == System.Type.GetType("System.Decimal"))
                {
                    // Decimal columns take their decimal places from a shared setting on myClass,
                    // so every report shows money the same way.
                    col.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    col.TextAlignment = TextAlignment.Far;
                }
                else if (type == System.Type.GetType("System.DateTime"))
                {
                    // A date shows the day as two digits, the full month name from the current
                    // culture and a four-digit year, centred in the cell.
                    col.FormatString = "dd MMMM yyyy";
                    col.TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// ProductColorName and ProductSizeName are hidden rather than removed.
        /// ChangeColumnCaptionProduct still looks them up by key.
        /// </summary>
        private void HideGridColumnProduct()
        {
            // When myClass.bCanUseProductColorAndSize is set, nothing changes here, so both
            // columns show as added.
            if (!this.myClass.bCanUseProductColorAndSize)
            {
                // Both keys are always present because InitGridProduct adds them without a
                // condition.
                dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        /// <summary>
        /// Replaces the key captions on the fixed columns. In cbPriceType, index 0 labels the
        /// totals EV and any other index labels them IV.
        /// </summary>
        private void ChangeColumnCaptionProduct()
        {
            // Every caption is set through the key given in InitGridProduct, so a key renamed
            // there must be renamed here too or this lookup fails.
            this.dtGProduct.RootTable.Columns["ProductID"].Caption = "ID";
            this.dtGProduct.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า (Product Name)";
            this.dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
            this.dtGProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            // TotalUnit gets the same caption whatever the price type is, since a count of units
            // carries no EV or IV.
            this.dtGProduct.RootTable.Columns["TotalUnit"].Caption = "Total Units";
            // The caption follows the current combo selection, so it only changes when the grid is
            // rebuilt.
            if (cbPriceType.SelectedIndex == 0)
            {
                this.dtGProduct.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
            }
            else
            {
                this.dtGProduct.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
            }
            if (this.m_bCanViewProfit)
            {
                if (cbPriceType.SelectedIndex == 0)
                {
                    this.dtGProduct.RootTable.Columns["TotalProfit"].Caption = "Total Profit EV";
                }
                else
                {
                    this.dtGProduct.RootTable.Columns["TotalProfit"].Caption = "Total Profit IV";
                }
            }
        }

        /// <summary>
        /// The combo's index is zero-based while view types start at 1. No selection (-1) gives 0,
        /// which adds no period columns.
        /// </summary>
        private void cbProductViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 gives view 1 (units), index 1 gives view 2 (price) and index 2 gives view 3
            // (profit).
            iProductViewType = cbProductViewType.SelectedIndex + 1;
            // An iReportType of 0 means no report has been loaded, so the grid is not built over
            // data that is not there yet.
            if (iReportType != 0)
            {
                // The rebuild drops and rebinds the data, so the name sort and the column widths
                // are applied afresh.
                InitGridProduct();
            }
        }

        /// <summary>
        /// Colours each row as it loads. A ProductID of 0 marks the total row. Every numeric cell
        /// that is zero is drawn in ColorZeroFore. Other cells are drawn in ColorTotalRowFore on
        /// the total row and in black elsewhere. The cells read here must hold numeric values:
        /// Convert throws on DBNull or text that is not a number.
        /// </summary>
        private void dtGProduct_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // The A variables hold each period cell in turn and are overwritten on every pass. The
            // others hold the fixed totals of this row.
            Int64 iProductID = 0;
            decimal dTotalUnit = 0;
            decimal dTotalPrice = 0;
            decimal dTotalProfit = 0;
            decimal dTotalUnitA = 0;
            decimal dTotalPriceA = 0;
            decimal dTotalProfitA = 0;

            // The ID is read into an Int64 through ToInt32, so an ID above Int32.MaxValue throws
            // here rather than being widened.
            iProductID = System.Convert.ToInt32(e.Row.Cells["ProductID"].Value);
            // Any row whose ProductID is 0 is styled as the total row, so real products must have
            // non-zero IDs to be drawn as product rows.
            if (iProductID == 0)
            {
                // The red row style marks the total row as a whole. The per-cell styles set below
                // then override it for the cells they cover.
                GridEXFormatStyle rowStyle = new GridEXFormatStyle();
                rowStyle.ForeColor = Color.Red;
                e.Row.RowStyle = rowStyle;
                // The ProductID cell of the total row shows its 0 in ColorZeroFore.
                GridEXFormatStyle productIDStyle = new GridEXFormatStyle();
                productIDStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["ProductID"].FormatStyle = productIDStyle;
            }

            // Convert.ToDecimal accepts both integer and decimal totals, so one zero test serves
            // whatever type the column has.
            dTotalUnit = System.Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
            // A zero is checked before the total-row test, so a zero total still gets the zero
            // colour.
            if (dTotalUnit == 0)
            {
                // A new style object is made for each cell, so one cell's colour never changes
                // another's.
                GridEXFormatStyle totalUnitStyle = new GridEXFormatStyle();
                totalUnitStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = totalUnitStyle;
            }
            else
            {
                GridEXFormatStyle totalUnitStyle = new GridEXFormatStyle();
                if (iProductID == 0)
                {
                    // For example, a TotalUnit of 12 is drawn in ColorTotalRowFore on the total
                    // row and in black on a product row.
                    totalUnitStyle.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    totalUnitStyle.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalUnit"].FormatStyle = totalUnitStyle;
            }

            // TotalPrice follows the same three-way rule as TotalUnit.
            dTotalPrice = System.Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
            if (dTotalPrice == 0)
            {
                GridEXFormatStyle totalPriceStyle = new GridEXFormatStyle();
                totalPriceStyle.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = totalPriceStyle;
            }
            else
            {
                GridEXFormatStyle totalPriceStyle = new GridEXFormatStyle();
                if (iProductID == 0)
                {
                    totalPriceStyle.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    totalPriceStyle.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalPrice"].FormatStyle = totalPriceStyle;
            }

            // This must use the same flag InitGridProduct used. Without the flag the TotalProfit
            // column was never added, and reading its cell would fail.
            if (m_bCanViewProfit)
            {
                dTotalProfit = System.Convert.ToDecimal(e.Row.Cells["TotalProfit"].Value);
                // Profit can be negative. Only exactly zero takes ColorZeroFore, and a loss is
                // drawn like any other non-zero value.
                if (dTotalProfit == 0)
                {
                    GridEXFormatStyle totalProfitStyle = new GridEXFormatStyle();
                    totalProfitStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["TotalProfit"].FormatStyle = totalProfitStyle;
                }
                else
                {
                    GridEXFormatStyle totalProfitStyle = new GridEXFormatStyle();
                    if (iProductID == 0)
                    {
                        totalProfitStyle.ForeColor = ColorTotalRowFore;
                    }
                    else
                    {
                        totalProfitStyle.ForeColor = Color.Black;
                    }
                    e.Row.Cells["TotalProfit"].FormatStyle = totalProfitStyle;
                }
            }

            // Each branch must repeat the column set that InitGridProduct built for the same
            // iReportType and iProductViewType. A key that exists in only one of the two would be
            // missing here. For example, the monthly Price view reads "1:Price" through
            // "12:Price".
            if (iReportType == 1)
            {
                // All 31 day columns are read in every month, so the Daily table must carry all 31
                // columns even for shorter months, with zeros in the unused days.
                for (Int32 iCount = 1; iCount <= 31; iCount++)
                {
                    // The view type is checked for each day, and only the cells of the measure
                    // shown in the grid are read.
                    if (this.iProductViewType == 1)
                    {
                        GridEXFormatStyle unitStyle = new GridEXFormatStyle();
                        // For day 5 in the units view, the cell "5:Unit" is read. A 0 gives
                        // ColorZeroFore, and a 3 gives black on a product row and
                        // ColorTotalRowFore on the total row.
                        dTotalUnitA = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Unit"].Value);
                        if (dTotalUnitA == 0)
                        {
                            unitStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iProductID == 0)
                            {
                                unitStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                unitStyle.ForeColor = Color.Black;
                            }
                        }
                        // The style is assigned once, after the colour is chosen, whichever branch
                        // chose it.
                        e.Row.Cells[iCount.ToString() + ":Unit"].FormatStyle = unitStyle;
                    }
                    else if (iProductViewType == 2)
                    {
                        GridEXFormatStyle priceStyle = new GridEXFormatStyle();
                        dTotalPriceA = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Price"].Value);
                        if (dTotalPriceA == 0)
                        {
                            priceStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iProductID == 0)
                            {
                                priceStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                priceStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Price"].FormatStyle = priceStyle;
                    }
                    else if (iProductViewType == 3)
                    {
                        GridEXFormatStyle profitStyle = new GridEXFormatStyle();
                        // A negative daily profit is non-zero, so it is drawn black on product
                        // rows and in ColorTotalRowFore on the total row.
                        dTotalProfitA = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Profit"].Value);
                        if (dTotalProfitA == 0)
                        {
                            profitStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iProductID == 0)
                            {
                                profitStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                profitStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Profit"].FormatStyle = profitStyle;
                    }
                }
            }
            else if (iReportType == 2)
            {
                // Months 1 to 12 are read with the same rule, matching the Monthly layout.
                for (Int32 iCount = 1; iCount <= 12; iCount++)
                {
                    if (this.iProductViewType == 1)
                    {
                        GridEXFormatStyle unitStyle = new GridEXFormatStyle();
                        // Month cells "1:Unit" to "12:Unit" get the same three colours as the day
                        // cells.
                        dTotalUnitA = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Unit"].Value);
                        if (dTotalUnitA == 0)
                        {
                            unitStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iProductID == 0)
                            {
                                unitStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                unitStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Unit"].FormatStyle = unitStyle;
                    }
                    else if (iProductViewType == 2)
                    {
                        GridEXFormatStyle priceStyle = new GridEXFormatStyle();
                        dTotalPriceA = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Price"].Value);
                        if (dTotalPriceA == 0)
                        {
                            priceStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iProductID == 0)
                            {
                                priceStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                priceStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Price"].FormatStyle = priceStyle;
                    }
                    else if (iProductViewType == 3)
                    {
                        GridEXFormatStyle profitStyle = new GridEXFormatStyle();
                        dTotalProfitA = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Profit"].Value);
                        if (dTotalProfitA == 0)
                        {
                            profitStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iProductID == 0)
                            {
                                profitStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                profitStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Profit"].FormatStyle = profitStyle;
                    }
                }
            }
            else if (this.iReportType == 3)
            {
                // The year range is inclusive on both ends. For example, 2011 to 2013 visits three
                // columns, "2011:…", "2012:…" and "2013:…".
                for (Int32 iCount = this.iStartYear; iCount <= this.iEndYear; iCount++)
                {
                    // iStartYear and iEndYear must still hold the values used when the grid was
                    // built, because this loop reads the keys made from them.
                    if (this.iProductViewType == 1)
                    {
                        GridEXFormatStyle unitStyle = new GridEXFormatStyle();
                        // Year cells such as "2012:Unit" follow the same rule.
                        dTotalUnitA = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Unit"].Value);
                        if (dTotalUnitA == 0)
                        {
                            unitStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iProductID == 0)
                            {
                                unitStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                unitStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Unit"].FormatStyle = unitStyle;
                    }
                    else if (iProductViewType == 2)
                    {
                        GridEXFormatStyle priceStyle = new GridEXFormatStyle();
                        dTotalPriceA = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Price"].Value);
                        if (dTotalPriceA == 0)
                        {
                            priceStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iProductID == 0)
                            {
                                priceStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                priceStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Price"].FormatStyle = priceStyle;
                    }
                    else if (iProductViewType == 3)
                    {
                        GridEXFormatStyle profitStyle = new GridEXFormatStyle();
                        dTotalProfitA = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Profit"].Value);
                        if (dTotalProfitA == 0)
                        {
                            profitStyle.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (iProductID == 0)
                            {
                                profitStyle.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                profitStyle.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Profit"].FormatStyle = profitStyle;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the salesperson grid with the same rules as InitGridProduct, using
        /// iOfficerViewType. It has no colour or size columns, so it has no hiding step.
        /// </summary>
        private void InitGridOfficer()
        {
            // strCol and the three styles play the same roles as in InitGridProduct.
            string strCol;
            GridEXFormatStyle style = new GridEXFormatStyle();
            GridEXFormatStyle style2 = new GridEXFormatStyle();
            GridEXFormatStyle style3 = new GridEXFormatStyle();
            style.BackColor = Color.PaleTurquoise;
            style2.BackColor = Color.Pink;
            style3.BackColor = Color.PaleGreen;
            // As in InitGridProduct, the data source is dropped before the structure is cleared
            // and a new root table is set.
            dtGOfficer.DataSource = null;
            dtGOfficer.ClearStructure();
            GridEXTable table = new GridEXTable();
            dtGOfficer.RootTable = table;
            GridEXColumn col = null;
            col = new GridEXColumn();
            // OfficerID and OfficerName take the places of the product ID and name. This grid's
            // fixed columns are ID, name and the totals.
            strCol = "OfficerID";
            col.Caption = strCol;
            col.DataMember = strCol;
            col.Key = strCol;
            col.EditType = EditType.NoEdit;
            dtGOfficer.RootTable.Columns.Add(col);
            col = new GridEXColumn();
            strCol = "OfficerName";
            col.Caption = strCol;
            col.DataMember = strCol;
            col.Key = strCol;
            col.EditType = EditType.NoEdit;
            dtGOfficer.RootTable.Columns.Add(col);
            col = new GridEXColumn();
            strCol = "TotalUnit";
            col.Caption = strCol;
            col.DataMember = strCol;
            col.Key = strCol;
            col.EditType = EditType.NoEdit;
            col.HeaderAlignment = TextAlignment.Far;
            col.TextAlignment = TextAlignment.Far;
            // The same background colours as in the product grid mark units, price and profit.
            col.CellStyle = style;
            dtGOfficer.RootTable.Columns.Add(col);
            col = new GridEXColumn();
            strCol = "TotalPrice";
            col.Caption = strCol;
            col.DataMember = strCol;
            col.Key = strCol;
            col.EditType = EditType.NoEdit;
            col.HeaderAlignment = TextAlignment.Far;
            col.TextAlignment = TextAlignment.Far;
            col.CellStyle = style2;
            dtGOfficer.RootTable.Columns.Add(col);
            // As in the product grid, TotalProfit exists only when m_bCanViewProfit is set.
            if (m_bCanViewProfit)
            {
                col = new GridEXColumn();
                strCol = "TotalProfit";
                col.Caption = strCol;
                col.DataMember = strCol;
                col.Key = strCol;
                col.EditType = EditType.NoEdit;
                col.HeaderAlignment = TextAlignment.Far;
                col.TextAlignment = TextAlignment.Far;
                col.CellStyle = style3;
                dtGOfficer.RootTable.Columns.Add(col);
            }
            // The report types match the product grid: 31 days, 12 months, or each year from
            // iStartYear to iEndYear.
            if (this.iReportType == 1)
            {
                // Period keys follow the same "<period>:<measure>" pattern, and each key must name
                // a column in OfficerDataSet.
                for (Int32 iCount = 1; iCount <= 31; iCount++)
                {
                    // iOfficerViewType is kept apart from iProductViewType, so the two grids can
                    // show different measures.
                    if (this.iOfficerViewType == 1)
                    {
                        col = new GridEXColumn();
                        strCol = iCount.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount.ToString() + ":Unit";
                        col.Key = iCount.ToString() + ":Unit";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGOfficer.RootTable.Columns.Add(col);
                    }
                    else if (iOfficerViewType == 2)
                    {
                        col = new GridEXColumn();
                        strCol = iCount.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount.ToString() + ":Price";
                        col.Key = iCount.ToString() + ":Price";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGOfficer.RootTable.Columns.Add(col);
                    }
                    else if (iOfficerViewType == 3)
                    {
                        col = new GridEXColumn();
                        strCol = iCount.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount.ToString() + ":Profit";
                        col.Key = iCount.ToString() + ":Profit";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGOfficer.RootTable.Columns.Add(col);
                    }
                }
                // When the table is absent the grid stays unbound, but ChangeGridFormatOfficer
                // still runs.
                if (OfficerDataSet.Tables["Daily"] != null)
                {
                    dtGOfficer.SetDataBinding(OfficerDataSet, "Daily");
                }
            }
            else if (this.iReportType == 2)
            {
                // Twelve month columns with keys "1:…" to "12:…", which must exist in the Monthly
                // table of OfficerDataSet.
                for (Int32 iCount1 = 1; iCount1 <= 12; iCount1++)
                {
                    if (this.iOfficerViewType == 1)
                    {
                        col = new GridEXColumn();
                        strCol = iCount1.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount1.ToString() + ":Unit";
                        col.Key = iCount1.ToString() + ":Unit";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGOfficer.RootTable.Columns.Add(col);
                    }
                    else if (iOfficerViewType == 2)
                    {
                        col = new GridEXColumn();
                        strCol = iCount1.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount1.ToString() + ":Price";
                        col.Key = iCount1.ToString() + ":Price";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGOfficer.RootTable.Columns.Add(col);
                    }
                    else if (iOfficerViewType == 3)
                    {
                        col = new GridEXColumn();
                        strCol = iCount1.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount1.ToString() + ":Profit";
                        col.Key = iCount1.ToString() + ":Profit";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGOfficer.RootTable.Columns.Add(col);
                    }
                }
                if (OfficerDataSet.Tables["Monthly"] != null)
                {
                    dtGOfficer.SetDataBinding(OfficerDataSet, "Monthly");
                }
            }
            else if (this.iReportType == 3)
            {
                // The year range is the same inclusive range as in the product grid, so both grids
                // have one column per year.
                for (Int32 iCount2 = this.iStartYear; iCount2 <= this.iEndYear; iCount2++)
                {
                    if (this.iOfficerViewType == 1)
                    {
                        col = new GridEXColumn();
                        strCol = iCount2.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount2.ToString() + ":Unit";
                        col.Key = iCount2.ToString() + ":Unit";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGOfficer.RootTable.Columns.Add(col);
                    }
                    else if (iOfficerViewType == 2)
                    {
                        col = new GridEXColumn();
                        strCol = iCount2.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount2.ToString() + ":Price";
                        col.Key = iCount2.ToString() + ":Price";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGOfficer.RootTable.Columns.Add(col);
                    }
                    else if (iOfficerViewType == 3)
                    {
                        col = new GridEXColumn();
                        strCol = iCount2.ToString();
                        col.Caption = strCol;
                        col.DataMember = iCount2.ToString() + ":Profit";
                        col.Key = iCount2.ToString() + ":Profit";
                        col.EditType = EditType.NoEdit;
                        col.HeaderAlignment = TextAlignment.Far;
                        col.TextAlignment = TextAlignment.Far;
                        dtGOfficer.RootTable.Columns.Add(col);
                    }
                }
                if (OfficerDataSet.Tables["Yearly"] != null)
                {
                    dtGOfficer.SetDataBinding(OfficerDataSet, "Yearly");
                }
            }
            // As in the product grid, formatting needs the bound table's column types, so it runs
            // after binding.
            ChangeGridFormatOfficer();
            ChangeColumnCaptionOfficer();
            // OfficerName must stay a column key for this sort lookup to find the column.
            GridEXSortKey key = new GridEXSortKey(this.dtGOfficer.Tables[0].Columns["OfficerName"], Janus.Windows.GridEX.SortOrder.Ascending);
            // The root table is new, so only this one sort key exists after a rebuild.
            this.dtGOfficer.RootTable.SortKeys.Add(key);
            // Widths are sized last so they fit the final officer captions.
            this.dtGOfficer.AutoSizeColumns();
        }
    }
}
