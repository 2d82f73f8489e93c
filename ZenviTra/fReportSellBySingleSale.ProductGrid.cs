/*
 * Builds and styles two Janus GridEX report grids, one for products and one for customers, from
 * DataSets whose table is chosen by iReportType (1 daily, 2 monthly, 3 yearly). Each Init method
 * discards the previous grid structure and adds fixed identity and total columns. It then adds one
 * column per day, month or year, keyed as the period number plus ":Unit", ":Price" or ":Profit"
 * according to the chosen view type, and binds the matching table if it exists. After binding, the
 * product grid is formatted by data type, has columns hidden and captions replaced, and is sorted
 * and auto-sized; the customer grid follows the same path without the hide step. Changing the
 * product view combo recomputes iProductViewType and rebuilds the grid, and the row-formatting
 * handler colours each product cell by whether it is zero and whether the row's ProductID is 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fReportSellBySingleSale : Form
    {
        /// <summary>
        /// Rebuilds the product grid from scratch. Columns are fixed when built, so a change to
        /// iReportType, iProductViewType, m_bCanViewProfit or ProductDataSet only shows after
        /// another call. The order matters: columns are added before SetDataBinding so the binding
        /// uses these keys. The format, hide and caption steps run after binding because they look
        /// up columns by key, and ChangeGridFormatProduct reads column types from the bound table.
        /// </summary>
        private void InitGridProduct()
        {
            //Style
            GridEXFormatStyle stDarkenTurquoise = new GridEXFormatStyle();
            // New style objects are made on each call and give the three totals columns their
            // backgrounds: units pale turquoise, price pink and profit pale green. The per-period
            // columns get no CellStyle, so the totals stand apart from them.
            GridEXFormatStyle stPink = new GridEXFormatStyle();
            GridEXFormatStyle stPaleGreen = new GridEXFormatStyle();

            //Background Color
            stDarkenTurquoise.BackColor = Color.PaleTurquoise;
            stPink.BackColor = Color.Pink;
            stPaleGreen.BackColor = Color.PaleGreen;


            //--Init grid
            dtGProduct.DataSource = null;
            // Clearing the data source and then the structure drops the columns of any earlier
            // build, so repeated calls from the view-type handler don't pile up duplicate keys.
            // The fresh GridEXTable then becomes the root table that every column below is added
            // to.
            dtGProduct.ClearStructure();

            GridEXTable tableGrid = new GridEXTable();
            dtGProduct.RootTable = tableGrid;

            //--Add grid column
            GridEXColumn c = null;

            //ID
            c = new GridEXColumn("ProductID");
            // Each fixed column uses one string for caption, data member and key. The key is how
            // HideGridColumnProduct, ChangeColumnCaptionProduct and the row handler find the
            // column. The data member must match a column name in the bound DataTable. The caption
            // set here is temporary and is replaced after binding.
            c.Caption = "ProductID";
            c.DataMember = "ProductID";
            c.Key = "ProductID";
            // Every column is NoEdit, so the grid only displays report figures and never writes
            // back to the DataSet.
            c.EditType = EditType.NoEdit;
            dtGProduct.RootTable.Columns.Add(c);

            //Product Name
            c = new GridEXColumn("ProductName");
            c.Caption = "ProductName";
            c.DataMember = "ProductName";
            c.Key = "ProductName";
            c.EditType = EditType.NoEdit;
            dtGProduct.RootTable.Columns.Add(c);

            //Product Color
            c = new GridEXColumn("ProductColorName");
            c.Caption = "ProductColorName";
            c.DataMember = "ProductColorName";
            c.Key = "ProductColorName";
            c.EditType = EditType.NoEdit;
            dtGProduct.RootTable.Columns.Add(c);

            //Product Size
            c = new GridEXColumn("ProductSizeName");
            c.Caption = "ProductSizeName";
            c.DataMember = "ProductSizeName";
            c.Key = "ProductSizeName";
            c.EditType = EditType.NoEdit;
            dtGProduct.RootTable.Columns.Add(c);

            //Total Unit
            c = new GridEXColumn("TotalUnit");
            c.Caption = "TotalUnit";
            c.DataMember = "TotalUnit";
            c.Key = "TotalUnit";
            c.EditType = EditType.NoEdit;
            // Numeric totals are right-aligned (Far) in both header and cells, matching the
            // alignment ChangeGridFormatProduct later gives numeric types.
            c.HeaderAlignment = TextAlignment.Far;
            c.TextAlignment = TextAlignment.Far;
            c.CellStyle = stDarkenTurquoise;
            dtGProduct.RootTable.Columns.Add(c);

            //Total Price
            c = new GridEXColumn("TotalPrice");
            c.Caption = "TotalPrice";
            c.DataMember = "TotalPrice";
            c.Key = "TotalPrice";
            c.EditType = EditType.NoEdit;
            c.HeaderAlignment = TextAlignment.Far;
            c.TextAlignment = TextAlignment.Far;
            c.CellStyle = stPink;
            dtGProduct.RootTable.Columns.Add(c);

            //Total Profit
            if (m_bCanViewProfit == true)
            {
                // The profit column exists only when m_bCanViewProfit is true. Every later use of
                // the TotalProfit key, in captions and in the row handler, is guarded by the same
                // flag.
                c = new GridEXColumn("TotalProfit");
                c.Caption = "TotalProfit";
                c.DataMember = "TotalProfit";
                c.Key = "TotalProfit";
                c.EditType = EditType.NoEdit;
                c.HeaderAlignment = TextAlignment.Far;
                c.TextAlignment = TextAlignment.Far;
                c.CellStyle = stPaleGreen;
                dtGProduct.RootTable.Columns.Add(c);
            }



            // iReportType decides how many period columns follow and which DataSet table is bound:
            // 1 gives days 1 to 31, 2 gives months 1 to 12, and 3 gives each year from iStartYear
            // to iEndYear inclusive. Any other value adds no period columns and binds nothing.
            if (iReportType == 1) //Daily
            {
                // All 31 day columns are added whatever the month length, so the bound Daily table
                // must carry every key from "1:..." to "31:..." for the chosen measure.
                for (int i = 1; i <= 31; i++)
                {
                    // iProductViewType selects one measure for every period: 1 units, 2 price, 3
                    // profit. For example, daily with view type 2 gives 31 columns captioned "1"
                    // to "31" with keys "1:Price" to "31:Price". A value outside 1 to 3 adds no
                    // period columns.
                    if (iProductViewType == 1) //Total Unit
                    {
                        // The constructor gets only the period number, but Key is then overwritten
                        // with the suffixed form. Lookups elsewhere must therefore use "N:Unit"
                        // and not "N".
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Unit";
                        c.Key = i.ToString() + ":Unit";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(c);
                    }
                    else if (iProductViewType == 2) //Total Price
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Price";
                        c.Key = i.ToString() + ":Price";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(c);
                    }
                    else if (iProductViewType == 3) //Total Profit
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Profit";
                        c.Key = i.ToString() + ":Profit";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(c);
                    }
                }

                // Binding is skipped when the Daily table is absent, which leaves the grid with
                // columns but no data source.
                if (ProductDataSet.Tables["Daily"] != null)
                {
                    dtGProduct.SetDataBinding(ProductDataSet, "Daily");
                }
            }
            else if (iReportType == 2) //Monthly
            {
                // Months use the same key scheme as days, giving twelve columns such as "1:Unit"
                // to "12:Unit".
                for (int i = 1; i <= 12; i++)
                {
                    if (iProductViewType == 1) //Total Unit
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Unit";
                        c.Key = i.ToString() + ":Unit";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(c);
                    }
                    else if (iProductViewType == 2) //Total Price
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Price";
                        c.Key = i.ToString() + ":Price";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(c);
                    }
                    else if (iProductViewType == 3) //Total Profit
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Profit";
                        c.Key = i.ToString() + ":Profit";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(c);
                    }
                }

                if (ProductDataSet.Tables["Monthly"] != null)
                {
                    dtGProduct.SetDataBinding(ProductDataSet, "Monthly");
                }
            }
            else if (iReportType == 3) //Yearly
            {
                // The year range is inclusive, so equal start and end years give one column. If
                // iStartYear exceeds iEndYear, the loop adds no year columns.
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    if (iProductViewType == 1) //Total Unit
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Unit";
                        c.Key = i.ToString() + ":Unit";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(c);
                    }
                    else if (iProductViewType == 2) //Total Price
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Price";
                        c.Key = i.ToString() + ":Price";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(c);
                    }
                    else if (iProductViewType == 3) //Total Profit
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Profit";
                        c.Key = i.ToString() + ":Profit";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGProduct.RootTable.Columns.Add(c);
                    }
                }

                if (ProductDataSet.Tables["Yearly"] != null)
                {
                    dtGProduct.SetDataBinding(ProductDataSet, "Yearly");
                }
            }



            // These steps rely on the columns built above. ChangeGridFormatProduct reads each
            // column's type from the table matching iReportType, HideGridColumnProduct hides by
            // key, and ChangeColumnCaptionProduct overwrites the temporary captions.
            ChangeGridFormatProduct();
            HideGridColumnProduct();
            ChangeColumnCaptionProduct();


            // Rows are sorted by ProductName ascending. The key is added to the fresh root table
            // created earlier in this call.
            GridEXSortKey sk = new GridEXSortKey(dtGProduct.Tables[0].Columns["ProductName"], Janus.Windows.GridEX.SortOrder.Ascending);
            dtGProduct.RootTable.SortKeys.Add(sk);

            // Sizing runs last so the widths account for the final captions, hidden columns and
            // bound data.
            dtGProduct.AutoSizeColumns();
        }

        /// <summary>
        /// Walks every root-table column and finds the DataTable column named by its DataMember in
        /// the table for the current report type. It then sets the format and alignment from that
        /// column's .NET type. Int16, Int32 and Int64 get "N0", so 1234 shows as 1,234 in an
        /// English culture. Decimal gets its format string from myClass, and DateTime gets day,
        /// full month name and year, centred. Other types, such as the name strings, are left
        /// unchanged.
        /// </summary>
        private void ChangeGridFormatProduct()
        {
            // typ is declared outside the loop and is reassigned for each column only when
            // iReportType is 1, 2 or 3. Otherwise it stays null and no branch below matches.
            System.Type typ = null;

            foreach (GridEXColumn column in dtGProduct.RootTable.Columns)
            {
                //--Kind of Data
                if (iReportType == 1)
                {
                    typ = ProductDataSet.Tables["Daily"].Columns[column.DataMember].DataType;
                }
                else if (iReportType == 2)
                {
                    typ = ProductDataSet.Tables["Monthly"].Columns[column.DataMember].DataType;
                }
                else if (iReportType == 3)
                {
                    typ = ProductDataSet.Tables["Yearly"].Columns[column.DataMember].DataType;
                }


                //--Set align and disable sum up
                if (typ == System.Type.GetType("System.Int16") ||
                    typ == System.Type.GetType("System.Int32") ||
                    typ == System.Type.GetType("System.Int64"))
                {
                    column.FormatString = "N0";
                    // Comparing by Value rather than by displayed text makes integer columns sort
                    // numerically, so 9 comes before 10 rather than after it.
                    column.CompareTarget = ColumnCompareTarget.Value;
                    column.TextAlignment = TextAlignment.Far;
                }
                else if (typ == System.Type.GetType("System.Decimal"))
                {
                    // Decimal columns, which include any price or profit values stored as decimal,
                    // take their format from myClass so the number of decimal places is set in one
                    // place for the program.
                    column.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    column.TextAlignment = TextAlignment.Far;
                }
                else if (typ == System.Type.GetType("System.DateTime"))
                {
                    column.FormatString = "dd MMMM yyyy";
                    column.TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// The colour and size columns are always added by InitGridProduct, so here they are only
        /// hidden, not removed, when myClass.bCanUseProductColorAndSize is false. Hidden columns
        /// keep their data and can still be reached by key.
        /// </summary>
        private void HideGridColumnProduct()
        {
            //Product Color and Size
            if (myClass.bCanUseProductColorAndSize == false)
            {
                dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        /// <summary>
        /// Replaces the temporary captions set during the build with display text. The identity
        /// captions are fixed, while the price and profit captions depend on cbPriceType. Index 0
        /// gives the EV suffix, and any other index, including -1 when nothing is selected, gives
        /// IV.
        /// </summary>
        private void ChangeColumnCaptionProduct()
        {
            dtGProduct.RootTable.Columns["ProductID"].Caption = "ID";
            dtGProduct.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า (Product Name)";
            dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
            dtGProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";

            // TotalUnit gets the same caption whatever price type is chosen, because unit counts
            // don't depend on it.
            dtGProduct.RootTable.Columns["TotalUnit"].Caption = "Total Units";            

            if (cbPriceType.SelectedIndex == 0)
            {
                dtGProduct.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
            }
            else
            {
                dtGProduct.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
            }
            

            // This uses the same guard as the column's creation, because the TotalProfit key only
            // exists when m_bCanViewProfit is true.
            if (m_bCanViewProfit == true)
            {
                if (cbPriceType.SelectedIndex == 0)
                {
                    dtGProduct.RootTable.Columns["TotalProfit"].Caption = "Total Profit EV";
                }
                else
                {
                    dtGProduct.RootTable.Columns["TotalProfit"].Caption = "Total Profit IV";
                }
            }
        }

        /// <summary>
        /// Maps the combo's zero-based index to the one-based view type used by InitGridProduct and
        /// the row handler: index 0 gives 1 (units), 1 gives 2 (price) and 2 gives 3 (profit). The
        /// rebuild is skipped while iReportType is 0, so a view change before a report type is set
        /// only records the choice.
        /// </summary>
        private void cbProductViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            iProductViewType = cbProductViewType.SelectedIndex + 1;

            if (iReportType != 0)
            {
                InitGridProduct();
            }
        }

        /// <summary>
        /// Runs for each product row as it loads and picks a fore colour for each numeric cell from
        /// two facts: whether the value is zero and whether the row's ProductID is 0. A zero cell
        /// gets ColorZeroFore. A non-zero cell gets ColorTotalRowFore on a ProductID-0 row and
        /// black otherwise. For example, ProductID 0 with TotalUnit 5 and TotalPrice 0 gives
        /// TotalUnit in ColorTotalRowFore and TotalPrice in ColorZeroFore.
        /// </summary>
        private void dtGProduct_FormattingRow(object sender, RowLoadEventArgs e)
        {
            //--Column

            //Product ID
            Decimal dProductID = 0;
            Decimal dTotalUnit = 0;
            Decimal dTotalPrice = 0;
            Decimal dTotalProfit = 0;
            Decimal dTemp = 0;
            Decimal dTemp2 = 0;

            // ProductID is converted to Int32 and held in a decimal. Only its comparison with 0 is
            // used, to mark the row for the special colours below.
            dProductID = Convert.ToInt32(e.Row.Cells["ProductID"].Value);
            if (dProductID == 0)
            {
                //Row
                GridEXFormatStyle styleRow = new GridEXFormatStyle();
                // A ProductID-0 row gets a red row style, and its ProductID cell gets
                // ColorZeroFore. The value cells below still receive their own cell styles.
                styleRow.ForeColor = Color.Red;
                e.Row.RowStyle = styleRow;

                //Column - ProductID
                GridEXFormatStyle styleZero = new GridEXFormatStyle();
                styleZero.ForeColor = this.ColorZeroFore;
                e.Row.Cells["ProductID"].FormatStyle = styleZero;
            }

            //Total Unit
            dTotalUnit = Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
            // TotalUnit is always present in the grid, so it is styled without a guard. A new
            // style object is made for each cell, so no two cells share one and changing one
            // cell's colour can't affect another.
            if (dTotalUnit == 0)
            {
                GridEXFormatStyle styleZero = new GridEXFormatStyle();
                styleZero.ForeColor = this.ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = styleZero;
            }
            else
            {
                GridEXFormatStyle styleTotal = new GridEXFormatStyle();

                if (dProductID == 0)
                {
                    styleTotal.ForeColor = this.ColorTotalRowFore;
                }
                else
                {
                    styleTotal.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalUnit"].FormatStyle = styleTotal;
            }

            //Total Price
            dTotalPrice = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
            // TotalPrice follows the same three-way rule as TotalUnit: zero, total row, or
            // ordinary row.
            if (dTotalPrice == 0)
            {
                GridEXFormatStyle styleZero = new GridEXFormatStyle();
                styleZero.ForeColor = this.ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = styleZero;
            }
            else
            {
                GridEXFormatStyle styleTotal = new GridEXFormatStyle();

                if (dProductID == 0)
                {
                    styleTotal.ForeColor = this.ColorTotalRowFore;
                }
                else
                {
                    styleTotal.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalPrice"].FormatStyle = styleTotal;
            }

            //Total Profit
            if (m_bCanViewProfit == true)
            {
                // The profit cell is read only under m_bCanViewProfit because the column doesn't
                // exist otherwise.
                dTotalProfit = Convert.ToDecimal(e.Row.Cells["TotalProfit"].Value);
                if (dTotalProfit == 0)
                {
                    GridEXFormatStyle styleZero = new GridEXFormatStyle();
                    styleZero.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["TotalProfit"].FormatStyle = styleZero;
                }
                else
                {
                    GridEXFormatStyle styleTotal = new GridEXFormatStyle();

                    if (dProductID == 0)
                    {
                        styleTotal.ForeColor = this.ColorTotalRowFore;
                    }
                    else
                    {
                        styleTotal.ForeColor = Color.Black;
                    }
                    e.Row.Cells["TotalProfit"].FormatStyle = styleTotal;
                }
            }


            //--Column

            if (iReportType == 1) //Daily
            {
                // Loops over the same period range and keys as InitGridProduct. A mismatch would
                // look up a key the grid doesn't have, so both methods branch on iReportType and
                // the view type in the same way.
                for (int i = 1; i <= 31; i++)
                {
                    if (iProductViewType == 1) //Total Unit
                    {
                        GridEXFormatStyle styleTotal = new GridEXFormatStyle();


                        // Each period cell follows the zero, total-row or black rule used for the
                        // totals columns. dTemp, dTemp2 and dTotalProfit are scratch values
                        // overwritten for each cell. Reusing dTotalProfit here doesn't affect the
                        // TotalProfit cell, which was already styled above.
                        dTemp = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (dTemp == 0)
                        {
                            styleTotal.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (dProductID == 0)
                            {
                                styleTotal.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                styleTotal.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = styleTotal;
                    }
                    else if (iProductViewType == 2) //Total Price
                    {
                        GridEXFormatStyle styleTotal = new GridEXFormatStyle();

                        dTemp2 = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (dTemp2 == 0)
                        {
                            styleTotal.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (dProductID == 0)
                            {
                                styleTotal.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                styleTotal.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = styleTotal;
                    }
                    else if (iProductViewType == 3) //Total Profit
                    {
                        GridEXFormatStyle styleTotal = new GridEXFormatStyle();

                        dTotalProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
                        if (dTotalProfit == 0)
                        {
                            styleTotal.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (dProductID == 0)
                            {
                                styleTotal.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                styleTotal.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = styleTotal;
                    }
                }

                
            }
            else if (iReportType == 2) //Monthly
            {
                // Monthly rows are read over months 1 to 12, matching the twelve columns built for
                // report type 2.
                for (int i = 1; i <= 12; i++)
                {
                    if (iProductViewType == 1) //Total Unit
                    {
                        GridEXFormatStyle styleTotal = new GridEXFormatStyle();


                        dTemp = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (dTemp == 0)
                        {
                            styleTotal.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (dProductID == 0)
                            {
                                styleTotal.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                styleTotal.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = styleTotal;
                    }
                    else if (iProductViewType == 2) //Total Price
                    {
                        GridEXFormatStyle styleTotal = new GridEXFormatStyle();

                        dTemp2 = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (dTemp2 == 0)
                        {
                            styleTotal.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (dProductID == 0)
                            {
                                styleTotal.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                styleTotal.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = styleTotal;
                    }
                    else if (iProductViewType == 3) //Total Profit
                    {
                        GridEXFormatStyle styleTotal = new GridEXFormatStyle();

                        dTotalProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
                        if (dTotalProfit == 0)
                        {
                            styleTotal.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (dProductID == 0)
                            {
                                styleTotal.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                styleTotal.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = styleTotal;
                    }
                }
            }
            else if (iReportType == 3) //Yearly
            {
                // Yearly rows are read over the same inclusive iStartYear to iEndYear range used
                // to build the columns, so the keys line up year for year.
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    if (iProductViewType == 1) //Total Unit
                    {
                        GridEXFormatStyle styleTotal = new GridEXFormatStyle();


                        dTemp = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (dTemp == 0)
                        {
                            styleTotal.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (dProductID == 0)
                            {
                                styleTotal.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                styleTotal.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = styleTotal;
                    }
                    else if (iProductViewType == 2) //Total Price
                    {
                        GridEXFormatStyle styleTotal = new GridEXFormatStyle();

                        dTemp2 = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (dTemp2 == 0)
                        {
                            styleTotal.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (dProductID == 0)
                            {
                                styleTotal.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                styleTotal.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = styleTotal;
                    }
                    else if (iProductViewType == 3) //Total Profit
                    {
                        GridEXFormatStyle styleTotal = new GridEXFormatStyle();

                        dTotalProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
                        if (dTotalProfit == 0)
                        {
                            styleTotal.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (dProductID == 0)
                            {
                                styleTotal.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                styleTotal.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = styleTotal;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the customer grid the same way as the product grid. CustomerID and CustomerName
        /// are the identity columns, iCustomerViewType chooses the per-period measure, and the grid
        /// is bound to the CustomerDataSet table matching iReportType. It has no hide step; after
        /// formatting and captions it sorts by CustomerName and auto-sizes.
        /// </summary>
        private void InitGridCustomer()
        {
            //Style
            GridEXFormatStyle stDarkenTurquoise = new GridEXFormatStyle();
            GridEXFormatStyle stPink = new GridEXFormatStyle();
            GridEXFormatStyle stPaleGreen = new GridEXFormatStyle();

            //Background Color
            stDarkenTurquoise.BackColor = Color.PaleTurquoise;
            stPink.BackColor = Color.Pink;
            stPaleGreen.BackColor = Color.PaleGreen;


            //--Init grid
            dtGCustomer.DataSource = null;
            // As with the product grid, the old source and structure are cleared before a new root
            // table is attached, so a rebuild starts with no columns.
            dtGCustomer.ClearStructure();

            GridEXTable tableGrid = new GridEXTable();
            dtGCustomer.RootTable = tableGrid;

            //--Add grid column
            GridEXColumn c = null;

            //ID
            c = new GridEXColumn("CustomerID");
            c.Caption = "CustomerID";
            c.DataMember = "CustomerID";
            c.Key = "CustomerID";
            c.EditType = EditType.NoEdit;
            // The key set here is how the later caption and format steps find the column, and the
            // data member must match a CustomerDataSet column name.
            dtGCustomer.RootTable.Columns.Add(c);

            //Customer Name
            c = new GridEXColumn("CustomerName");
            c.Caption = "CustomerName";
            c.DataMember = "CustomerName";
            c.Key = "CustomerName";
            c.EditType = EditType.NoEdit;
            dtGCustomer.RootTable.Columns.Add(c);

            //Total Unit
            c = new GridEXColumn("TotalUnit");
            c.Caption = "TotalUnit";
            c.DataMember = "TotalUnit";
            c.Key = "TotalUnit";
            c.EditType = EditType.NoEdit;
            c.HeaderAlignment = TextAlignment.Far;
            c.TextAlignment = TextAlignment.Far;
            // The customer totals use the same background colours as the product totals: turquoise
            // for units, pink for price and green for profit when that column is shown.
            c.CellStyle = stDarkenTurquoise;
            dtGCustomer.RootTable.Columns.Add(c);

            //Total Price
            c = new GridEXColumn("TotalPrice");
            c.Caption = "TotalPrice";
            c.DataMember = "TotalPrice";
            c.Key = "TotalPrice";
            c.EditType = EditType.NoEdit;
            c.HeaderAlignment = TextAlignment.Far;
            c.TextAlignment = TextAlignment.Far;
            c.CellStyle = stPink;
            dtGCustomer.RootTable.Columns.Add(c);

            //Total Profit
            if (m_bCanViewProfit == true)
            {
                // As for products, TotalProfit is added only when m_bCanViewProfit is true, so any
                // code reading it must check the same flag.
                c = new GridEXColumn("TotalProfit");
                c.Caption = "TotalProfit";
                c.DataMember = "TotalProfit";
                c.Key = "TotalProfit";
                c.EditType = EditType.NoEdit;
                c.HeaderAlignment = TextAlignment.Far;
                c.TextAlignment = TextAlignment.Far;
                c.CellStyle = stPaleGreen;
                dtGCustomer.RootTable.Columns.Add(c);
            }



            if (iReportType == 1) //Daily
            {
                for (int i = 1; i <= 31; i++)
                {
                    // iCustomerViewType works like iProductViewType: 1 gives ":Unit" keys, 2
                    // ":Price" and 3 ":Profit". For example, monthly with type 1 gives keys
                    // "1:Unit" to "12:Unit".
                    if (iCustomerViewType == 1) //Total Unit
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Unit";
                        c.Key = i.ToString() + ":Unit";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(c);
                    }
                    else if (iCustomerViewType == 2) //Total Price
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Price";
                        c.Key = i.ToString() + ":Price";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(c);
                    }
                    else if (iCustomerViewType == 3) //Total Profit
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Profit";
                        c.Key = i.ToString() + ":Profit";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(c);
                    }
                }

                // If CustomerDataSet has no Daily table, the grid keeps its columns but stays
                // unbound.
                if (CustomerDataSet.Tables["Daily"] != null)
                {
                    dtGCustomer.SetDataBinding(CustomerDataSet, "Daily");
                }
            }
            else if (iReportType == 2) //Monthly
            {
                for (int i = 1; i <= 12; i++)
                {
                    if (iCustomerViewType == 1) //Total Unit
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Unit";
                        c.Key = i.ToString() + ":Unit";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(c);
                    }
                    else if (iCustomerViewType == 2) //Total Price
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Price";
                        c.Key = i.ToString() + ":Price";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(c);
                    }
                    else if (iCustomerViewType == 3) //Total Profit
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Profit";
                        c.Key = i.ToString() + ":Profit";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(c);
                    }
                }

                if (CustomerDataSet.Tables["Monthly"] != null)
                {
                    dtGCustomer.SetDataBinding(CustomerDataSet, "Monthly");
                }
            }
            else if (iReportType == 3) //Yearly
            {
                // The year range is inclusive, as in the product grid, and adds no columns when
                // iStartYear is greater than iEndYear.
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    if (iCustomerViewType == 1) //Total Unit
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Unit";
                        c.Key = i.ToString() + ":Unit";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(c);
                    }
                    else if (iCustomerViewType == 2) //Total Price
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Price";
                        c.Key = i.ToString() + ":Price";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(c);
                    }
                    else if (iCustomerViewType == 3) //Total Profit
                    {
                        c = new GridEXColumn(i.ToString());
                        c.Caption = i.ToString();
                        c.DataMember = i.ToString() + ":Profit";
                        c.Key = i.ToString() + ":Profit";
                        c.EditType = EditType.NoEdit;
                        c.HeaderAlignment = TextAlignment.Far;
                        c.TextAlignment = TextAlignment.Far;
                        dtGCustomer.RootTable.Columns.Add(c);
                    }
                }

                if (CustomerDataSet.Tables["Yearly"] != null)
                {
                    dtGCustomer.SetDataBinding(CustomerDataSet, "Yearly");
                }
            }



            // Formatting and caption changes run after binding, as with the product grid, since
            // they work on the columns and bound table built above.
            ChangeGridFormatCustomer();
            ChangeColumnCaptionCustomer();


            // Rows are sorted by CustomerName ascending, using the fresh root table created
            // earlier in this call.
            GridEXSortKey sk = new GridEXSortKey(dtGCustomer.Tables[0].Columns["CustomerName"], Janus.Windows.GridEX.SortOrder.Ascending);
            dtGCustomer.RootTable.SortKeys.Add(sk);

            // Sizing comes last so the widths reflect the final captions and bound data.
            dtGCustomer.AutoSizeColumns();
        }
    }
}
