/*
 * Builds and colors the two Janus GridEX report grids on this form: one row per customer, and one
 * row per officer, with totals and per-period figures. InitGridCustomer and InitGridOfficer each
 * clear their grid and rebuild the columns from four inputs: the profit permission flag, the
 * report type (1 daily, 2 monthly, 3 yearly), the selected view type (1 units, 2 price, 3 profit)
 * and the year range. Each then binds the grid to the matching "Daily", "Monthly" or "Yearly"
 * table, applies type-based number formats and captions, sorts by name and sizes the columns. The
 * customer view-type combo box rebuilds the customer grid. dtGCustomer_FormattingRow colors each
 * loaded customer row, reading the same period cell keys the builder created, so the builder and
 * the formatter must change together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
namespace ZenviTra
{
	public partial class fReportSellBySingleProduct : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds dtGCustomer from scratch for the current iReportType, iCustomerViewType,
		/// m_bCanViewProfit and year range. Fixed columns come first: ID, name, then totals. After
		/// them comes one column per period, bound to a column in CustomerDataSet whose name is the
		/// period number plus ":Unit", ":Price" or ":Profit". The method is called again whenever
		/// the view type changes, so it must be able to run on a grid that is already bound.
		/// </summary>
		private void InitGridCustomer()
		{
			string sTxt = "";
			// Three shared styles give the total columns fixed background colors: turquoise for
			// units, pink for price and green for profit. Per-period columns get no background
			// style.
			GridEXFormatStyle xFmtCell = new GridEXFormatStyle();
			GridEXFormatStyle xFmtCellUnit = new GridEXFormatStyle();
			GridEXFormatStyle xFmtCellProfit = new GridEXFormatStyle();
			xFmtCell.BackColor = System.Drawing.Color.PaleTurquoise;
			xFmtCellUnit.BackColor = System.Drawing.Color.Pink;
			xFmtCellProfit.BackColor = System.Drawing.Color.PaleGreen;
			// The grid is unbound and its structure cleared before the new root table is attached.
			// Otherwise columns from an earlier report type or view type would remain alongside
			// the new ones.
			dtGCustomer.DataSource = null;
			dtGCustomer.ClearStructure();
			GridEXTable tblInit = new GridEXTable();
			dtGCustomer.RootTable = tblInit;
			GridEXColumn dtColumn = null;

			// Every column uses the same string for Caption, DataMember and Key. The key is how
			// ChangeColumnCaptionCustomer and dtGCustomer_FormattingRow find the column later, and
			// the DataMember must name a column in the bound DataTable.
			dtColumn = new GridEXColumn();
			sTxt = "CustomerID";
			dtColumn.Caption = sTxt;
			dtColumn.DataMember = sTxt;
			dtColumn.Key = sTxt;
			dtColumn.EditType = EditType.NoEdit;
			dtGCustomer.RootTable.Columns.Add(dtColumn);
            
			dtColumn = new GridEXColumn();
			sTxt = "CustomerName";
			dtColumn.Caption = sTxt;
			dtColumn.DataMember = sTxt;
			dtColumn.Key = sTxt;
			dtColumn.EditType = EditType.NoEdit;
			dtGCustomer.RootTable.Columns.Add(dtColumn);

			dtColumn = new GridEXColumn();
			// The two total columns are always added, whatever the view type. Their captions are
			// replaced later by ChangeColumnCaptionCustomer.
			sTxt = "TotalUnit";
			dtColumn.Caption = sTxt;
			dtColumn.DataMember = sTxt;
			dtColumn.Key = sTxt;
			dtColumn.EditType = EditType.NoEdit;
			dtColumn.HeaderAlignment = TextAlignment.Center;
			dtColumn.TextAlignment = TextAlignment.Center;
			dtColumn.CellStyle = xFmtCell;
			dtGCustomer.RootTable.Columns.Add(dtColumn);

			dtColumn = new GridEXColumn();
            // TotalPrice is styled with xFmtCellUnit, the pink style. The turquoise xFmtCell goes
            // on TotalUnit above.
            sTxt = "TotalPrice";
			dtColumn.Caption = sTxt;
			dtColumn.DataMember = sTxt;
			dtColumn.Key = sTxt;
			dtColumn.EditType = EditType.NoEdit;
			dtColumn.HeaderAlignment = TextAlignment.Center;
			dtColumn.TextAlignment = TextAlignment.Center;
			dtColumn.CellStyle = xFmtCellUnit;
			dtGCustomer.RootTable.Columns.Add(dtColumn);

            // The TotalProfit column exists only when m_bCanViewProfit is true.
            // ChangeColumnCaptionCustomer and dtGCustomer_FormattingRow check the same flag before
            // touching this column, so all three places must stay in step.
            if (m_bCanViewProfit)
            {
                dtColumn = new GridEXColumn();
                sTxt = "TotalProfit";
                dtColumn.Caption = sTxt;
                dtColumn.DataMember = sTxt;
                dtColumn.Key = sTxt;
                dtColumn.EditType = EditType.NoEdit;
                dtColumn.HeaderAlignment = TextAlignment.Center;
                dtColumn.TextAlignment = TextAlignment.Center;
                dtColumn.CellStyle = xFmtCellProfit; ;
                dtGCustomer.RootTable.Columns.Add(dtColumn);
            }

            // The per-period columns depend on iReportType. Type 1 gives days 1 to 31, type 2
            // gives months 1 to 12, and type 3 gives years iStartYear to iEndYear. Any other value
            // adds no period columns and binds no data.
            if (iReportType == 1)
            {
                // The daily view always creates 31 day columns, whatever the month length, so the
                // "Daily" table has to contain all 31 columns for the selected measure. For
                // example, with iCustomerViewType 2 the keys run from "1:Price" to "31:Price".
                for (int i = 1; i <= 31; i++)
                {
                    // Only one measure is shown per period. iCustomerViewType 1 picks Unit, 2
                    // picks Price and 3 picks Profit. Any other value, such as 0 when the combo
                    // box has no selection, leaves only the fixed columns.
                    if (iCustomerViewType == 1)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        // The visible caption is just the period number, while the key and the
                        // data member carry the measure suffix. This keeps keys unique and lets
                        // the formatter rebuild them with the same string pattern.
                        dtColumn.DataMember = i.ToString() + ":Unit";
                        dtColumn.Key = i.ToString() + ":Unit";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGCustomer.RootTable.Columns.Add(dtColumn);
                    }
                    else if (iCustomerViewType == 2)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Price";
                        dtColumn.Key = i.ToString() + ":Price";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGCustomer.RootTable.Columns.Add(dtColumn);
                    }
                    else if (iCustomerViewType == 3)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Profit";
                        dtColumn.Key = i.ToString() + ":Profit";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGCustomer.RootTable.Columns.Add(dtColumn);
                    }
                }
                // Binding happens only if the dataset already holds a table for this report type.
                // If the table is missing, the grid keeps its new columns but stays unbound,
                // because DataSource was cleared above.
                if (CustomerDataSet.Tables["Daily"] != null)
                {
                    dtGCustomer.SetDataBinding(CustomerDataSet, "Daily");
                }
            }
            else if (iReportType == 2)
            {
                // Monthly report: twelve columns keyed "1:<measure>" to "12:<measure>", bound to
                // the "Monthly" table.
                for (int i = 1; i <= 12; i++)
                {
                    if (iCustomerViewType == 1)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Unit";
                        dtColumn.Key = i.ToString() + ":Unit";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGCustomer.RootTable.Columns.Add(dtColumn);
                    }
                    else if (iCustomerViewType == 2)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Price";
                        dtColumn.Key = i.ToString() + ":Price";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGCustomer.RootTable.Columns.Add(dtColumn);
                    }
                    else if (iCustomerViewType == 3)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Profit";
                        dtColumn.Key = i.ToString() + ":Profit";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGCustomer.RootTable.Columns.Add(dtColumn);
                    }
                }
                // The same guard as for the daily table: the grid is bound only if the "Monthly"
                // table exists.
                if (CustomerDataSet.Tables["Monthly"] != null)
                {
                    dtGCustomer.SetDataBinding(CustomerDataSet, "Monthly");
                }
            }
            else if (iReportType == 3)
            {
                // Yearly report: one column per year in the inclusive range, so equal start and
                // end years give one column, and a start year above the end year gives none. A
                // span of three years gives three columns keyed, for example, "<year>:Price".
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    if (iCustomerViewType == 1)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Unit";
                        dtColumn.Key = i.ToString() + ":Unit";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGCustomer.RootTable.Columns.Add(dtColumn);
                    }
                    else if (iCustomerViewType == 2)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Price";
                        dtColumn.Key = i.ToString() + ":Price";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGCustomer.RootTable.Columns.Add(dtColumn);
                    }
                    else if (iCustomerViewType == 3)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Profit";
                        dtColumn.Key = i.ToString() + ":Profit";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGCustomer.RootTable.Columns.Add(dtColumn);
                    }
                }
                // The "Yearly" table is bound only if it is present in CustomerDataSet.
                if (CustomerDataSet.Tables["Yearly"] != null)
                {
                    dtGCustomer.SetDataBinding(CustomerDataSet, "Yearly");
                }
            }
			
			// Formatting runs before captions because it reads each column's DataMember, not its
			// caption. Both calls expect the columns built above. ChangeGridFormatCustomer also
			// expects the data table for the current report type to exist and to hold every column
			// named by a DataMember.
			ChangeGridFormatCustomer();
			ChangeColumnCaptionCustomer();

			// The grid rows are sorted by customer name in ascending order, not in the order the
			// data table supplies.
			GridEXSortKey sortKey = new GridEXSortKey(dtGCustomer.Tables[0].Columns["CustomerName"], Janus.Windows.GridEX.SortOrder.Ascending);
            dtGCustomer.RootTable.SortKeys.Add(sortKey); 

            // Column widths are fitted only after binding, formatting and captions are in place,
            // so the widths reflect the final captions and formatted values.
            dtGCustomer.AutoSizeColumns();
		}

		/// <summary>
		/// Sets the display format of each customer grid column from the .NET type of the DataTable
		/// column it is bound to. Types other than the ones handled below, such as strings, keep
		/// their default formatting. The table used follows iReportType, the same table
		/// InitGridCustomer binds.
		/// </summary>
		private void ChangeGridFormatCustomer()
		{
			// pType is declared outside the loop and starts as null. If iReportType is not 1, 2 or
			// 3, it stays null, and no type branch matches any column.
			System.Type pType=null;
            foreach (GridEXColumn column in dtGCustomer.RootTable.Columns)
            {
                // The DataTable column is looked up by the grid column's DataMember. So every grid
                // column, including each period column such as "12:Profit", needs a matching
                // column in the table for this report type.
                if (iReportType == 1)
                {
                    pType = CustomerDataSet.Tables["Daily"].Columns[column.DataMember].DataType;
                }
                else if (iReportType == 2)
                {
                    pType = CustomerDataSet.Tables["Monthly"].Columns[column.DataMember].DataType;
                }
                else if (iReportType == 3)
                {
                    pType = CustomerDataSet.Tables["Yearly"].Columns[column.DataMember].DataType;
                }
                // Type.GetType with these full names returns the same Type objects as
                // typeof(short), typeof(int) and typeof(long), so the comparison is exact.
                // Unsigned and floating-point types fall through to the next branches.
                if (pType == System.Type.GetType("System.Int16") || pType == System.Type.GetType("System.Int32") || pType == System.Type.GetType("System.Int64"))
                {

                    // Integer counts are shown with digit grouping and no decimals, so 12345
                    // displays as "12,345" under a culture that uses commas. Discrete comparison
                    // treats each value as a separate category for grid filtering and grouping.
                    column.FormatString = "N0";
                    column.CompareTarget = ColumnCompareTarget.Discrete;
                    column.TextAlignment = TextAlignment.Center;
                }
                else if (pType == System.Type.GetType("System.Decimal"))
                {
                    // Decimal amounts take their format string from
                    // myClass.GetDecimalPlacesFormatStringWithComma, so the number of decimal
                    // places is decided there and not in this form.
                    column.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    column.TextAlignment = TextAlignment.Center;
                }
                else if (pType == System.Type.GetType("System.DateTime"))
                {
                    // Date columns show a two-digit day, the full month name and a four-digit
                    // year, and are aligned to the far side instead of centered.
                    column.FormatString = "dd MMMM yyyy";
                    column.TextAlignment = TextAlignment.Far;
                }
            }
		}

		/// <summary>
		/// Replaces the raw column captions, which equal the column keys, with display text. The
		/// per-period columns keep their numeric captions. This method must run after
		/// InitGridCustomer has added these columns, because each lookup uses a key set there.
		/// </summary>
		private void ChangeColumnCaptionCustomer()
		{
			
			dtGCustomer.RootTable.Columns["CustomerID"].Caption = "ID";
			dtGCustomer.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า (Customer Name)";
            dtGCustomer.RootTable.Columns["TotalUnit"].Caption = "Total Units";
            // Selection index 0 of cbPriceType labels the totals as EV, and any other index,
            // including -1, labels them IV. The caption is the only thing this choice changes
            // here; the figures themselves come from the bound data.
            if (cbPriceType.SelectedIndex == 0)
            {
                dtGCustomer.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
            }
            else
            {
                dtGCustomer.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
            }
            // The TotalProfit column exists only under this flag, so its caption can be set only
            // under the same condition.
            if (m_bCanViewProfit)
            {
                if (cbPriceType.SelectedIndex == 0)
                {
                    dtGCustomer.RootTable.Columns["TotalProfit"].Caption = "Total Profit EV";
                }
                else
                {
                    dtGCustomer.RootTable.Columns["TotalProfit"].Caption = "Total Profit IV";
                }
            }
		}
        /// <summary>
        /// Called when the user picks a different measure for the customer grid. It rebuilds the
        /// whole grid so that the period columns match the new measure.
        /// </summary>
        private void cbCustomerViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo index 0, 1 or 2 becomes view type 1, 2 or 3, the values InitGridCustomer
            // tests. An empty selection (-1) gives 0, which shows no period columns.
            iCustomerViewType = cbCustomerViewType.SelectedIndex + 1;
            // Report type 0 stands for "no report chosen yet", so the grid is left alone until a
            // report type is set.
            if (iReportType != 0)
            {
                InitGridCustomer();
            }
        }

        /// <summary>
        /// Colors each customer row as the grid loads it. A row whose CustomerID is 0 is treated as
        /// the totals row. For every total and period cell, zero values get ColorZeroFore. Non-zero
        /// values get ColorTotalRowFore on the totals row and black on other rows. The cell keys it
        /// reads must match exactly the columns InitGridCustomer built for the same iReportType,
        /// iCustomerViewType and m_bCanViewProfit.
        /// </summary>
        private void dtGCustomer_FormattingRow(object sender, RowLoadEventArgs e)
        {
            long lngCustomerID = 0;
            decimal curTotalUnit;
            decimal curTotalPrice;
            decimal curTotalProfit;
            decimal curUnit;
            decimal curPrice;
            decimal curProfit;
            // The ID is converted with Convert.ToInt32 and stored in a long. A null cell value
            // converts to 0, which would mark the row as the totals row.
            lngCustomerID = Convert.ToInt32(e.Row.Cells["CustomerID"].Value);
            // For the totals row, the whole row is set to red text, but the CustomerID cell is
            // recolored with ColorZeroFore. The style named xFmtBoldRecord sets only a foreground
            // color, not a bold font.
            if (lngCustomerID == 0)
            {
                GridEXFormatStyle xFmtRedRecord = new GridEXFormatStyle();
                xFmtRedRecord.ForeColor = Color.Red;
                e.Row.RowStyle = xFmtRedRecord;
                GridEXFormatStyle xFmtBoldRecord = new GridEXFormatStyle();
                xFmtBoldRecord.ForeColor = this.ColorZeroFore;
                e.Row.Cells["CustomerID"].FormatStyle = xFmtBoldRecord;
            }

            // The three total cells follow the same rule. A TotalUnit of 0 shows in the zero color
            // even on the totals row, so zeros look alike across all rows.
            curTotalUnit = Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
            if (curTotalUnit == 0)
            {
                GridEXFormatStyle xFmtZero = new GridEXFormatStyle();
                xFmtZero.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = xFmtZero;
            }
            else
            {
                // A fresh style object is created for each cell, so changing one cell's color
                // never affects another cell.
                GridEXFormatStyle xFmt = new GridEXFormatStyle();
                if (lngCustomerID == 0)
                {
                    xFmt.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    xFmt.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalUnit"].FormatStyle = xFmt;
            }

            // TotalPrice is read as a decimal and colored by the same zero, totals-row and
            // normal-row rule as TotalUnit.
            curTotalPrice = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
            if (curTotalPrice == 0)
            {
                GridEXFormatStyle xFmtZero = new GridEXFormatStyle();
                xFmtZero.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = xFmtZero;
            }
            else
            {
                GridEXFormatStyle xFmt = new GridEXFormatStyle();
                if (lngCustomerID == 0)
                {
                    xFmt.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    xFmt.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalPrice"].FormatStyle = xFmt;
            }

            // The TotalProfit cell is read only when the profit column was built. Without this
            // guard, the lookup by "TotalProfit" would refer to a column that does not exist.
            if (m_bCanViewProfit)
            {
                curTotalProfit = Convert.ToDecimal(e.Row.Cells["TotalProfit"].Value);
                if (curTotalProfit == 0)
                {
                    GridEXFormatStyle xFmtZero = new GridEXFormatStyle();
                    xFmtZero.ForeColor = ColorZeroFore;
                    e.Row.Cells["TotalProfit"].FormatStyle = xFmtZero;
                }
                else
                {
                    GridEXFormatStyle xFmt = new GridEXFormatStyle();
                    if (lngCustomerID == 0)
                    {
                        xFmt.ForeColor = ColorTotalRowFore;
                    }
                    else
                    {
                        xFmt.ForeColor = Color.Black;
                    }
                    e.Row.Cells["TotalProfit"].FormatStyle = xFmt;
                }
            }

            // The period loops repeat the ranges and suffixes of InitGridCustomer: 31 days, 12
            // months, or iStartYear to iEndYear. Each loop builds keys such as "7:Unit". If the
            // two methods disagree on a range or suffix, the cell lookups here would not match any
            // column.
            if (iReportType == 1)
            {
                // In the daily report, each of the 31 day cells for the chosen measure is colored.
                // For example, on a customer row a "15:Price" value of 0 shows in ColorZeroFore,
                // and a value of 250 shows in black.
                for (int i = 1; i <= 31; i++)
                {
                    if (iCustomerViewType == 1)
                    {
                        GridEXFormatStyle xFmt = new GridEXFormatStyle();
                        // Convert.ToDecimal accepts the integer and decimal column types that
                        // ChangeGridFormatCustomer formats, so the same zero test works for units,
                        // price and profit.
                        curUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (curUnit == 0)
                        {
                            xFmt.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lngCustomerID == 0)
                            {
                                xFmt.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                xFmt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = xFmt;
                    }
                    else if (iCustomerViewType == 2)
                    {
                        GridEXFormatStyle xFmt = new GridEXFormatStyle();
                        curPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (curPrice == 0)
                        {
                            xFmt.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lngCustomerID == 0)
                            {
                                xFmt.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                xFmt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = xFmt;
                    }
                    else if (iCustomerViewType == 3)
                    {
                        GridEXFormatStyle xFmt = new GridEXFormatStyle();
                        curProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
                        if (curProfit == 0)
                        {
                            xFmt.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lngCustomerID == 0)
                            {
                                xFmt.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                xFmt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = xFmt;
                    }
                }
            }
            else if (iReportType == 2)
            {
                // Monthly report: the same zero, totals-row and normal-row coloring for the twelve
                // month cells of the selected measure.
                for (int i = 1; i <= 12; i++)
                {
                    if (iCustomerViewType == 1)
                    {
                        GridEXFormatStyle xFmt = new GridEXFormatStyle();
                        curUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (curUnit == 0)
                        {
                            xFmt.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lngCustomerID == 0)
                            {
                                xFmt.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                xFmt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = xFmt;
                    }
                    else if (iCustomerViewType == 2)
                    {
                        GridEXFormatStyle xFmt = new GridEXFormatStyle();
                        curPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (curPrice == 0)
                        {
                            xFmt.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lngCustomerID == 0)
                            {
                                xFmt.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                xFmt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = xFmt;
                    }
                    else if (iCustomerViewType == 3)
                    {
                        GridEXFormatStyle xFmt = new GridEXFormatStyle();
                        curProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
                        if (curProfit == 0)
                        {
                            xFmt.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lngCustomerID == 0)
                            {
                                xFmt.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                xFmt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = xFmt;
                    }
                }
            }
            else if (iReportType == 3)
            {
                // Yearly report: the loop uses the same inclusive year range as the column
                // builder. If iStartYear or iEndYear changes between building the grid and loading
                // its rows, the keys no longer match the columns.
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    if (iCustomerViewType == 1)
                    {
                        GridEXFormatStyle xFmt = new GridEXFormatStyle();
                        curUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (curUnit == 0)
                        {
                            xFmt.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lngCustomerID == 0)
                            {
                                xFmt.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                xFmt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = xFmt;
                    }
                    else if (iCustomerViewType == 2)
                    {
                        GridEXFormatStyle xFmt = new GridEXFormatStyle();
                        curPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (curPrice == 0)
                        {
                            xFmt.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lngCustomerID == 0)
                            {
                                xFmt.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                xFmt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = xFmt;
                    }
                    else if (iCustomerViewType == 3)
                    {
                        GridEXFormatStyle xFmt = new GridEXFormatStyle();
                        curProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
                        if (curProfit == 0)
                        {
                            xFmt.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lngCustomerID == 0)
                            {
                                xFmt.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                xFmt.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = xFmt;
                    }
                }
            }

            

        }
		/// <summary>
		/// Rebuilds dtGOfficer the same way InitGridCustomer builds the customer grid. It uses
		/// OfficerID and OfficerName as the fixed columns, OfficerDataSet as the data, and
		/// iOfficerViewType to choose the measure.
		/// </summary>
		private void InitGridOfficer()
		{
			string sTxt = "";
			GridEXFormatStyle xFmtCell = new GridEXFormatStyle();
			GridEXFormatStyle xFmtCellUnit = new GridEXFormatStyle();
			GridEXFormatStyle xFmtCellProfit = new GridEXFormatStyle();
			xFmtCell.BackColor = System.Drawing.Color.PaleTurquoise;
			xFmtCellUnit.BackColor = System.Drawing.Color.Pink;
			xFmtCellProfit.BackColor = System.Drawing.Color.PaleGreen;
			// The grid is unbound and its structure cleared first, so a rebuild never keeps
			// columns from an earlier layout.
			dtGOfficer.DataSource = null;
			dtGOfficer.ClearStructure();
			GridEXTable tblInit = new GridEXTable();
			dtGOfficer.RootTable = tblInit;
			GridEXColumn dtColumn = null;

			dtColumn = new GridEXColumn();
			sTxt = "OfficerID";
			dtColumn.Caption = sTxt;
			dtColumn.DataMember = sTxt;
			dtColumn.Key = sTxt;
			dtColumn.EditType = EditType.NoEdit;
			dtGOfficer.RootTable.Columns.Add(dtColumn);

			dtColumn = new GridEXColumn();
			sTxt = "OfficerName";
			dtColumn.Caption = sTxt;
			dtColumn.DataMember = sTxt;
			dtColumn.Key = sTxt;
			dtColumn.EditType = EditType.NoEdit;
			dtGOfficer.RootTable.Columns.Add(dtColumn);

			dtColumn = new GridEXColumn();
			sTxt = "TotalUnit";
			dtColumn.Caption = sTxt;
			dtColumn.DataMember = sTxt;
			dtColumn.Key = sTxt;
			dtColumn.EditType = EditType.NoEdit;
			dtColumn.HeaderAlignment = TextAlignment.Center;
			dtColumn.TextAlignment = TextAlignment.Center;
			dtColumn.CellStyle = xFmtCell;
			dtGOfficer.RootTable.Columns.Add(dtColumn);

			dtColumn = new GridEXColumn();
			sTxt = "TotalPrice";
			dtColumn.Caption = sTxt;
			dtColumn.DataMember = sTxt;
			dtColumn.Key = sTxt;
			dtColumn.EditType = EditType.NoEdit;
			dtColumn.HeaderAlignment = TextAlignment.Center;
			dtColumn.TextAlignment = TextAlignment.Center;
			dtColumn.CellStyle = xFmtCellUnit;
			dtGOfficer.RootTable.Columns.Add(dtColumn);

            // As in the customer grid, TotalProfit is added only when m_bCanViewProfit is true.
            if (m_bCanViewProfit)
            {
                dtColumn = new GridEXColumn();
                sTxt = "TotalProfit";
                dtColumn.Caption = sTxt;
                dtColumn.DataMember = sTxt;
                dtColumn.Key = sTxt;
                dtColumn.EditType = EditType.NoEdit;
                dtColumn.HeaderAlignment = TextAlignment.Center;
                dtColumn.TextAlignment = TextAlignment.Center;
                dtColumn.CellStyle = xFmtCellProfit; ;
                dtGOfficer.RootTable.Columns.Add(dtColumn);
            }

            // The period columns follow iReportType: 31 days, 12 months, or the inclusive
            // iStartYear to iEndYear range, each keyed "<period>:<measure>". iOfficerViewType
            // chooses the measure: 1 Unit, 2 Price, 3 Profit. Any other value adds no period
            // columns.
            if (iReportType == 1)
            {
                for (int i = 1; i <= 31; i++)
                {
                    if (iOfficerViewType == 1)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Unit";
                        dtColumn.Key = i.ToString() + ":Unit";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGOfficer.RootTable.Columns.Add(dtColumn);
                    }
                    else if (iOfficerViewType == 2)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Price";
                        dtColumn.Key = i.ToString() + ":Price";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGOfficer.RootTable.Columns.Add(dtColumn);
                    }
                    else if (iOfficerViewType == 3)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Profit";
                        dtColumn.Key = i.ToString() + ":Profit";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGOfficer.RootTable.Columns.Add(dtColumn);
                    }
                }
                // The officer grid is bound only when OfficerDataSet holds the table for the
                // current report type. Otherwise it keeps its columns with no data source.
                if (OfficerDataSet.Tables["Daily"] != null)
                {
                    dtGOfficer.SetDataBinding(OfficerDataSet, "Daily");
                }
            }
            else if (iReportType == 2)
            {
                for (int i = 1; i <= 12; i++)
                {
                    if (iOfficerViewType == 1)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Unit";
                        dtColumn.Key = i.ToString() + ":Unit";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGOfficer.RootTable.Columns.Add(dtColumn);
                    }
                    else if (iOfficerViewType == 2)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Price";
                        dtColumn.Key = i.ToString() + ":Price";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGOfficer.RootTable.Columns.Add(dtColumn);
                    }
                    else if (iOfficerViewType == 3)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Profit";
                        dtColumn.Key = i.ToString() + ":Profit";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGOfficer.RootTable.Columns.Add(dtColumn);
                    }
                }
                if (OfficerDataSet.Tables["Monthly"] != null)
                {
                    dtGOfficer.SetDataBinding(OfficerDataSet, "Monthly");
                }
            }
            else if (iReportType == 3)
            {
                // Yearly officer columns: one per year from iStartYear to iEndYear inclusive, and
                // none if the start year is later than the end year.
                for (int i = iStartYear; i <= iEndYear; i++)
                {
                    if (iOfficerViewType == 1)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Unit";
                        dtColumn.Key = i.ToString() + ":Unit";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGOfficer.RootTable.Columns.Add(dtColumn);
                    }
                    else if (iOfficerViewType == 2)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Price";
                        dtColumn.Key = i.ToString() + ":Price";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGOfficer.RootTable.Columns.Add(dtColumn);
                    }
                    else if (iOfficerViewType == 3)
                    {
                        dtColumn = new GridEXColumn();
                        sTxt = i.ToString();
                        dtColumn.Caption = sTxt;
                        dtColumn.DataMember = i.ToString() + ":Profit";
                        dtColumn.Key = i.ToString() + ":Profit";
                        dtColumn.EditType = EditType.NoEdit;
                        dtColumn.HeaderAlignment = TextAlignment.Center;
                        dtColumn.TextAlignment = TextAlignment.Center;
                        dtGOfficer.RootTable.Columns.Add(dtColumn);
                    }
                }
                if (OfficerDataSet.Tables["Yearly"] != null)
                {
                    dtGOfficer.SetDataBinding(OfficerDataSet, "Yearly");
                }
            }
			
			// The officer grid gets its formatting and captions from its own pair of methods, in
			// the same order as the customer grid: formats first, then captions.
			ChangeGridFormatOfficer();
			ChangeColumnCaptionOfficer();

			// Officer rows are sorted by OfficerName in ascending order.
			GridEXSortKey sortKey = new GridEXSortKey(dtGOfficer.Tables[0].Columns["OfficerName"], Janus.Windows.GridEX.SortOrder.Ascending);
			dtGOfficer.RootTable.SortKeys.Add(sortKey); 
			
			
            // Widths are fitted last, after binding, formatting, captions and sorting are applied.
            dtGOfficer.AutoSizeColumns();
		}

	}
}
