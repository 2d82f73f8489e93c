/*
 * Builds a sales report for one chosen officer when Search is clicked. It fills a product grid, a
 * customer grid, and three column charts for units, price and profit. The report type combo picks
 * one of three modes: days of one month, months of one year, or years across a range. Each mode
 * runs the same two passes, products first and then customers. Each pass loads a distinct key list
 * and a detail list of sold lines, walks them in step by key, and sums units, price and profit
 * into per-period columns plus a Total row shown first. A single bError flag gates every step, and
 * the collected message is shown once at the end.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace ZenviTra
{
	public partial class fReportSellBySingleSale : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs on the UI thread, so the wait cursor and the progress bar are the only feedback
		/// while queries run. One open connection serves every query through sqlCommand1, whose
		/// CommandText is replaced before each fill. The running totals and per-period arrays
		/// declared below are shared by the product and customer passes, so each pass zeroes them
		/// before it starts accumulating.
		/// </summary>
		private void btSearch_Click(object sender, System.EventArgs e)
		{
			SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlCommand1 = sqlConnection1.CreateCommand();

			// A fresh adapter is created for each query, filled through sqlCommand1, and disposed
			// right after Fill. No adapter outlives its own try block.
			SqlDataAdapter da;
			DataRow[] SortedRows = null;
			string strBranchNumber = "";
			long lBranchNumber = 0;
			// True means every step so far has succeeded. Each later block runs only while it is
			// still true. Any caught exception or validation failure sets it false and leaves its
			// text in strMessage for the single message box at the end of the method.
			bool bError = true;
			string strMessage = "";
			int iMonth, iYear, iCountDown, iSubstring;
			long lProductID;
			string strProductName;
			// Values read from one detail row. The two VAT fields are percentages, applied below
			// through the factor (100 + vat) / 100, so a value of 7 multiplies a price by 1.07.
			decimal dUnit = 0, dBuyPrice, dBuyPercentVat, dSellPrice, dSellPercentVat;
			decimal dTotalPriceExcludeVAT = 0;
			decimal dTotalPriceIncludeVAT = 0;
			// The four amounts for one sold line. All four are computed for every line, and
			// cbPriceType then chooses which pair, VAT-exclusive or VAT-inclusive, is added to the
			// cells and totals.
			decimal dTotalProfitExcludeVAT = 0, dTotalProfitIncludeVAT = 0;
			DataRow dr = null;
			// Running totals for the product or customer row being built. They are reset for each
			// key and written to that row's TotalUnit, TotalPrice and TotalProfit once its detail
			// lines run out.
			decimal dTotalUnit = 0;
			decimal dTotalPrice = 0;
			decimal dTotalProfit = 0;
			int iDay, iIndex;

			// Grand totals over every row of one pass. They feed the Total row and the chart
			// series names, and are zeroed again between the product pass and the customer pass.
			decimal dTotalAllUnit=0.00m;
			decimal dTotalAllPrice=0.00m;
			decimal dTotalAllProfit=0.00m;
			long lCustomerID;
			string strCustomerName;
			// Stops the inner loop as soon as the next detail row belongs to a different key.
			// iIndex is left on that row so the next key resumes from it.
			bool bNext=true;

			int iStartYear, iEndYear;
			// Allocated only in the year-range mode, once the number of years is known from the
			// two date pickers.
			decimal[] TotalAllUnitOfYear, TotalAllPriceOfYear, TotalAllProfitOfYear;

			int iMonthRead;
			
			int iYearRead;

			// Each series name doubles as the lookup key into its chart's Series collection. The
			// same string must therefore be used when adding the series, setting its type and
			// labels, and adding its points.
			string strSeriesUnits = "";
			string strSeriesPrice = "";
			string strSeriesProfit = "";

			string strProductColorName;
			string strProductSizeName;

			// The wait cursor is restored to the default near the end of the method, after the
			// connection is closed and before any error message appears.
			this.Cursor = Cursors.WaitCursor;

			// MakeTrueValue is called before the connection opens and before the officer check
			// reads lOfficerNumber.
			MakeTrueValue();
			sqlConnection1.Open();

			if (bError)
			{
				// lOfficerNumber and strOfficerName are form fields set outside this method. Zero
				// means no officer has been picked, so the search stops here and focus moves to
				// the officer button.
				if (lOfficerNumber == 0)
				{
				    bError = false;
					strMessage = "กรุณาเลือก Officer ก่อนกดปุ่ม Search !";
					btOfficer.Focus();
				}
			}				
			
			if (bError)
			{
			    try
				{
					// Old series are removed before any query runs. A failed or empty search
					// therefore leaves the charts without the previous report's columns. New
					// series are added only after the product pass succeeds.
					ChartUnits.Series.Clear();
					ChartPrice.Series.Clear();
					ChartProfit.Series.Clear();
				}
				catch (Exception e1)
				{
				    bError = false;
			        strMessage = e1.Message;
				}
			}
			
			if (bError)
			{
				// A combo with nothing selected falls back to myClass.BranchNumber. Index 0 keeps
				// 0, which adds no branch condition to any query. Any other entry is parsed from
				// the text before its first space. For "12 Head" the loop finds the space at
				// position 2, Remove keeps "12", and the index is pushed to the end to stop
				// scanning.
				lBranchNumber = 0;
				if (cbBranchName.SelectedIndex < 0)
				{
					lBranchNumber = myClass.BranchNumber;
				}
				else if (cbBranchName.SelectedIndex != 0)
				{
				    iSubstring = 0;
					strBranchNumber = "";
					for (; iSubstring < cbBranchName.Text.Length; iSubstring++)
					{
						if (cbBranchName.Text[iSubstring] == ' ')
						{
							strBranchNumber = cbBranchName.Text.Remove(iSubstring, cbBranchName.Text.Length - iSubstring);
							iSubstring = cbBranchName.Text.Length;
						}
					}
					lBranchNumber = Convert.ToInt32(strBranchNumber);
				}
				
				// Mode 0 covers the days of one month, with the month taken from cbMonth and the
				// year from dpStartYear. This branch only adds rows, so the Daily tables must
				// already have ID and name columns, cells named like "5:Unit", "5:Price" and
				// "5:Profit" for days 1 to 31, and the three Total columns.
				if (cbReportType.SelectedIndex == 0)	// Monthly
				{
					// Indexed directly by day of month, so slots 1 to 31 carry the sums. A sale on
					// the 5th adds to index 5 of each array.
					decimal[] TotalAllUnitOfDay = new decimal[32];
					decimal[] TotalAllPriceOfDay = new decimal[32];
					decimal[] TotalAllProfitOfDay = new decimal[32];

					// Records the chosen mode in a form field: 1 here, 2 for the monthly view and
					// 3 for the year range. It is set before the tables are refilled and the grids
					// rebuilt.
					iReportType = 1;
					ProductDataSet.Tables["Daily"].Rows.Clear();
					
					iMonth = Convert.ToInt32(cbMonth.Text);
					iYear = dpStartYear.Value.Year;
					// Index 0 of cbPriceType selects the VAT-exclusive figures throughout the
					// method, and any other index selects the VAT-inclusive ones. The grid
					// captions state which one was used.
					if (cbPriceType.SelectedIndex == 0)
					{
						lbGridDetailProduct.Text = "Report Product Sell by Sale [ " + strOfficerName + " ] Exclude VAT (EV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
						lbGridDetailCustomer.Text = "Report Customer Sell by Sale [ " + strOfficerName + " ] Exclude VAT (EV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
					}
					else
					{
						lbGridDetailProduct.Text = "Report Product Sell by Sale [ " + strOfficerName + " ] Include VAT (IV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
						lbGridDetailCustomer.Text = "Report Customer Sell by Sale [ " + strOfficerName + " ] Include VAT (IV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
					}

					// Zeroed before the product pass. The same variables are reused for the
					// customer pass after being reset again.
					dTotalAllUnit = 0.00m;
					dTotalAllPrice = 0.00m;
					dTotalAllProfit = 0.00m;
					for (iDay = 1; iDay <= 31; iDay++)
					{
						TotalAllUnitOfDay[iDay] = 0.00m;
						TotalAllPriceOfDay[iDay] = 0.00m;
						TotalAllProfitOfDay[iDay] = 0.00m;
					}
					
					// Distinct products this officer sold in the month, with trimmed name, color
					// and size. Color and size come through outer joins, so a product without them
					// returns NULL, which becomes an empty string below. The date, Status IS NULL
					// and officer conditions must stay identical to the detail query's, so that
					// every detail line has a product row to merge into.
					sqlCommand1.CommandText = "SELECT DISTINCT " + 
						"SellStock.PN," + 
						"RTRIM(Product.Name) AS 'Name'," + 
						"RTRIM(ProductColor.Name) AS 'ProductColorName'," + 
						"RTRIM(ProductSize.Name) AS 'ProductSizeName' " + 
						"FROM SellStock LEFT OUTER JOIN Product " + 
						"ON SellStock.PN = Product.PN " +
						"LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +
						"LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " +
						"LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber " +  
						"WHERE " +
						"MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND " +
						"YEAR(Sell.DateTime) = " + iYear.ToString() + " AND " +
						"Sell.Status IS NULL  AND " +
						"Sell.OfficerNumber = " + lOfficerNumber.ToString();
					// The branch condition is appended only for a positive branch number. Zero
					// leaves sales from all branches in the report.
					if (lBranchNumber > 0)
					{
						sqlCommand1.CommandText = sqlCommand1.CommandText + " AND " + "Sell.BranchNumber = " + lBranchNumber.ToString();
					}
					// ORDER BY Name fixes the order as fetched, but the rows are re-sorted by PN
					// before the merge, so this order does not reach the grid directly.
					sqlCommand1.CommandText = sqlCommand1.CommandText + " ORDER BY Name ASC ";
					try
					{
						da = new SqlDataAdapter();
						da.SelectCommand = sqlCommand1;
						// DataSet.Clear removes the rows of every table in ProductDataSet,
						// including the Daily rows. Fill therefore starts from an empty Product
						// table instead of appending to the previous search's rows.
						ProductDataSet.Clear();
						da.Fill(ProductDataSet, "Product");
						da.Dispose();
					}
					catch (Exception e1)
					{
						bError = false;
						strMessage = e1.Message;
					}

					if (bError)
					{
						// One row per sold line, with no DISTINCT, so repeat sales of a product on
						// the same day stay separate and are summed below. Ordering by PN is
						// required because the merge assumes each product's lines are contiguous
						// and in the same order as the re-sorted product list.
						sqlCommand1.CommandText = "SELECT " + 
							"SellStock.PN," +
							"DAY(Sell.DateTime) AS 'DayRead'," +
							"SellStock.Number," +
							"SellStock.BuyPrice," +
							"SellStock.BuyPercentVat," +
							"SellStock.SellPrice," +
							"SellStock.SellPercentVat " +
							"FROM SellStock LEFT OUTER JOIN Sell " + 
							"ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber " +
							"WHERE " +
							"MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND " +
							"YEAR(Sell.DateTime) = " + iYear.ToString() + " AND " +
							"Sell.Status IS NULL AND " +
							"Sell.OfficerNumber = " + lOfficerNumber.ToString();
						if (lBranchNumber > 0)
						{
							sqlCommand1.CommandText = sqlCommand1.CommandText + " AND " + "Sell.BranchNumber = " + lBranchNumber.ToString();
						}
						sqlCommand1.CommandText = sqlCommand1.CommandText + " ORDER BY SellStock.PN ASC ";
						try
						{
							da = new SqlDataAdapter();
							da.SelectCommand = sqlCommand1;
							// Emptied first so that lines from an earlier query or search do not
							// mix into this pass's detail rows.
							TempDataSet.Clear();
							da.Fill(TempDataSet, "Temp");
							da.Dispose();
						}
						catch (Exception e1)
						{
							bError = false;
							strMessage = e1.Message;
						}
					}
					
					if (bError)
					{
						// Re-sorts the product list by PN so it lines up with the detail rows' PN
						// order. The empty filter keeps every row.
						SortedRows = ProductDataSet.Tables["Product"].Select("", "PN ASC");

						// The bar counts products, and its value is set to the loop index on each
						// product. It is hidden again after the loop, whether or not the loop ran.
						pbPercent.Maximum = SortedRows.Length;
						pbPercent.Minimum = 0;
						pbPercent.Value = 0;
						pbPercent.Visible = true;

						iIndex = 0;	
						// Merges two sorted lists in one sweep: iCountDown walks products and
						// iIndex walks detail rows without ever going back. With products PN 5 and
						// 9 and detail PNs 5, 5, 9, product 5 takes rows 0 and 1 and stops at row
						// 2, then product 9 takes row 2. The loop also ends once iIndex reaches
						// the last detail row, so products sorted after that point get no row.
						for (iCountDown = 0; (iCountDown < SortedRows.Length) && (iIndex < TempDataSet.Tables["Temp"].Rows.Count); iCountDown++)
						{

							pbPercent.Value = iCountDown;

							// PN is converted to Int32 and widened into a long. Each detail row's
							// PN goes through the same conversion before the comparison in the
							// inner loop.
							lProductID = Convert.ToInt32(SortedRows[iCountDown]["PN"]);
							strProductName = Convert.ToString(SortedRows[iCountDown]["Name"]).TrimEnd();
   
							// A NULL color or size from the outer join becomes an empty string, so
							// the grid cell shows blank text rather than a DBNull value.
							if (!SortedRows[iCountDown].IsNull("ProductColorName"))
							{
								strProductColorName = Convert.ToString(SortedRows[iCountDown]["ProductColorName"]).TrimEnd();
							}
							else
							{
								strProductColorName = "";
							}

							if (!SortedRows[iCountDown].IsNull("ProductSizeName"))
							{
								strProductSizeName = Convert.ToString(SortedRows[iCountDown]["ProductSizeName"]).TrimEnd();
							}
							else
							{
								strProductSizeName = "";
							}

							// The row is built from the Daily table's schema. Each day's three
							// cells start at zero so the additions below can read them back with
							// Convert.ToDecimal.
							dr = ProductDataSet.Tables["Daily"].NewRow();
							dr["ProductID"] = lProductID;
							dr["ProductName"] = strProductName;
							dr["ProductColorName"] = strProductColorName;
							dr["ProductSizeName"] = strProductSizeName;
							for (iDay = 1; iDay <= 31; iDay++)
							{
								dr[iDay.ToString() + ":Unit"] = 0;
								dr[iDay.ToString() + ":Price"] = 0;
								dr[iDay.ToString() + ":Profit"] = 0;
							}
							dTotalUnit = 0;
							dTotalPrice = 0;
							dTotalProfit = 0;
							bNext = true;
							// Consumes consecutive detail rows while they carry this product's PN.
							// It ends either at the end of the detail table or at the first row of
							// another product.
							while ((iIndex < TempDataSet.Tables["Temp"].Rows.Count) & (bNext))
							{
								if (lProductID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["PN"]))
								{
									// The day of month returned by the detail query picks both the
									// column name prefix and the slot in the day-wide total
									// arrays.
									iDay = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["DayRead"]);
									dUnit = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["Number"]);
									dBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPrice"]);
									dBuyPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPercentVat"]);
									dSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPrice"]);
									dSellPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPercentVat"]);
									// Worked example: Number 2, SellPrice 100, SellPercentVat 7,
									// BuyPrice 80, BuyPercentVat 7. That gives price excluding VAT
									// 200 and profit excluding VAT 2 × 20 = 40. It gives price
									// including VAT 2 × 107 = 214 and profit including VAT 2 ×
									// (107 − 85.6) = 42.8.
									dTotalPriceExcludeVAT = dUnit * dSellPrice;
									// Rounds the amount by formatting it with the decimal-places
									// format and parsing it back. If that format gives two
									// decimals, 30.999 becomes 31.00. Totals are therefore sums of
									// already-rounded line amounts.
									dTotalPriceExcludeVAT = Convert.ToDecimal(dTotalPriceExcludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
									dTotalProfitExcludeVAT = dUnit * (dSellPrice - dBuyPrice);
									dTotalProfitExcludeVAT = Convert.ToDecimal(dTotalProfitExcludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
									dTotalPriceIncludeVAT = dUnit * (dSellPrice * ((new decimal(100.0) + dSellPercentVat) / new decimal(100.0)));
									dTotalPriceIncludeVAT = Convert.ToDecimal(dTotalPriceIncludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
									dTotalProfitIncludeVAT = dUnit * ((dSellPrice * ((new decimal(100.0) + dSellPercentVat) / new decimal(100.0))) - 
										(dBuyPrice * ((new decimal(100.0) + dBuyPercentVat) / new decimal(100.0))));
									dTotalProfitIncludeVAT = Convert.ToDecimal(dTotalProfitIncludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));

									// The day cell is read and added to rather than overwritten,
									// because one product can have several lines on the same day.
									// The same quantity also goes to the row total and to the
									// day-wide total array.
									dr[iDay.ToString() + ":Unit"] = dUnit + Convert.ToDecimal(dr[iDay.ToString() + ":Unit"]);
									dTotalUnit = dTotalUnit + dUnit;
									TotalAllUnitOfDay[iDay] = TotalAllUnitOfDay[iDay] + dUnit;
									if (cbPriceType.SelectedIndex == 0)
									{
										dr[iDay.ToString() + ":Price"] = dTotalPriceExcludeVAT + Convert.ToDecimal(dr[iDay.ToString() + ":Price"]);
										dr[iDay.ToString() + ":Profit"] = dTotalProfitExcludeVAT + Convert.ToDecimal(dr[iDay.ToString() + ":Profit"]);
										
										dTotalPrice = dTotalPrice + dTotalPriceExcludeVAT;
										dTotalProfit = dTotalProfit + dTotalProfitExcludeVAT;

										TotalAllPriceOfDay[iDay] = TotalAllPriceOfDay[iDay] + dTotalPriceExcludeVAT;
										TotalAllProfitOfDay[iDay] = TotalAllProfitOfDay[iDay] + dTotalProfitExcludeVAT;
									}
									else
									{
										dr[iDay.ToString() + ":Price"] = dTotalPriceIncludeVAT + Convert.ToDecimal(dr[iDay.ToString() + ":Price"]);
										dr[iDay.ToString() + ":Profit"] = dTotalProfitIncludeVAT + Convert.ToDecimal(dr[iDay.ToString() + ":Profit"]);
										
										dTotalPrice = dTotalPrice + dTotalPriceIncludeVAT;
										dTotalProfit = dTotalProfit + dTotalProfitIncludeVAT;

										TotalAllPriceOfDay[iDay] = TotalAllPriceOfDay[iDay] + dTotalPriceIncludeVAT;
										TotalAllProfitOfDay[iDay] = TotalAllProfitOfDay[iDay] + dTotalProfitIncludeVAT;
									}
									// Advancing only on a match keeps iIndex on the first
									// unmatched row, ready for the next product.
									iIndex = iIndex + 1;
								}
								else
								{
									// A different PN means this product's lines are finished. The
									// outer loop then moves on to the next product in PN order.
									bNext = false;
								}
							}
							// Written after the inner loop, so the totals cover every line merged
							// into this row.
							dr["TotalUnit"] = dTotalUnit;
							dr["TotalPrice"] = dTotalPrice;
							dr["TotalProfit"] = dTotalProfit;

							dTotalAllUnit = dTotalAllUnit + dTotalUnit;
							dTotalAllPrice = dTotalAllPrice +dTotalPrice;
							dTotalAllProfit = dTotalAllProfit + dTotalProfit;

							// Rows are appended in PN order. The Total row is inserted ahead of
							// them later.
							ProductDataSet.Tables["Daily"].Rows.Add(dr);
						}
					}
					// Runs whether or not the pass succeeded, so the bar never stays visible after
					// a failed query.
					pbPercent.Value = 0;
					pbPercent.Visible = false;

					if (bError)
					{
						// ProductID 0 marks the Total row. Its day cells are filled from the
						// day-wide arrays in the loop below, and the row is inserted at index 0 so
						// it appears above every product.
						dr = ProductDataSet.Tables["Daily"].NewRow();
						dr["ProductID"] = 0;
						dr["ProductName"] = " Total (รวมทั้งสิ้น)";
						dr["TotalUnit"] = dTotalAllUnit;
						dr["TotalPrice"] = dTotalAllPrice;
						dr["TotalProfit"] = dTotalAllProfit;

						// Only the product pass draws charts. The customer pass fills its grid but
						// leaves the charts as set here.
						ChartUnits.Titles.Clear();
						ChartUnits.Titles.Add("Report Product Sell Units by Sale [ " + strOfficerName + " ]  Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
						ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

						ChartPrice.Titles.Clear();
						if (cbPriceType.SelectedIndex == 0)
						{
							ChartPrice.Titles.Add("Report Sell Price by Sale [ " + strOfficerName + " ]  Exclude VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
						}
						else
						{
							ChartPrice.Titles.Add("Report Sell Price by Sale [ " + strOfficerName + " ]  Include VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
						}
						ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

						ChartProfit.Titles.Clear();
						if (cbPriceType.SelectedIndex == 0)
						{
							ChartProfit.Titles.Add("Report Sell Profit by Sale [ " + strOfficerName + " ]  Exclude VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
						}
						else
						{
							ChartProfit.Titles.Add("Report Sell Profit by Sale [ " + strOfficerName + " ]  Include VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
						}
						ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";

						// Each series is named after its grand total, formatted with the comma
						// format. This name is then the key for every later lookup of that series.
						strSeriesUnits = "Units (" + dTotalAllUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
						strSeriesPrice = "Price (" + dTotalAllPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
						strSeriesProfit = "Profit (" + dTotalAllProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

						ChartUnits.Series.Add(strSeriesUnits);
						ChartPrice.Series.Add(strSeriesPrice);
						ChartProfit.Series.Add(strSeriesProfit);

						// All three charts use column series, one column per period along the X
						// axis.
						ChartUnits.Series[strSeriesUnits].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
						ChartPrice.Series[strSeriesPrice].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
						ChartProfit.Series[strSeriesProfit].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

						// When cbShowNumber is checked, each column shows its value as a label,
						// and smart labels are enabled on all three series.
						if (cbShowNumber.Checked)
						{
							ChartUnits.Series[strSeriesUnits].ShowLabelAsValue = true;
							ChartUnits.Series[strSeriesUnits].SmartLabels.Enabled = true;
							ChartPrice.Series[strSeriesPrice].ShowLabelAsValue = true;
							ChartPrice.Series[strSeriesPrice].SmartLabels.Enabled = true;
							ChartProfit.Series[strSeriesProfit].ShowLabelAsValue = true;
							ChartProfit.Series[strSeriesProfit].SmartLabels.Enabled = true;
						}

						// Fills the Total row's day cells and adds one chart point per day,
						// labelled with the day number. Every day from 1 to 31 gets a point, with
						// zero where nothing was sold.
						for (iDay = 1; iDay <= 31; iDay++)
						{
							dr[iDay.ToString() + ":Unit"] = TotalAllUnitOfDay[iDay];
							dr[iDay.ToString() + ":Price"] = TotalAllPriceOfDay[iDay];
							dr[iDay.ToString() + ":Profit"] = TotalAllProfitOfDay[iDay];

							// The value is rounded again through the decimal-places format before
							// plotting. A plotted value therefore matches the rounding used in the
							// grid cells.
							ChartUnits.Series[Convert.ToString(strSeriesUnits)].Points.AddXY(iDay.ToString(), Convert.ToDecimal(TotalAllUnitOfDay[iDay].ToString(myClass.GetDecimalPlacesFormatString())));
							ChartPrice.Series[Convert.ToString(strSeriesPrice)].Points.AddXY(iDay.ToString(), Convert.ToDecimal(TotalAllPriceOfDay[iDay].ToString(myClass.GetDecimalPlacesFormatString())));
							ChartProfit.Series[Convert.ToString(strSeriesProfit)].Points.AddXY(iDay.ToString(), Convert.ToDecimal(TotalAllProfitOfDay[iDay].ToString(myClass.GetDecimalPlacesFormatString())));
						}

						// Inserting at position 0 rather than adding puts the Total row first in
						// the table.
						ProductDataSet.Tables["Daily"].Rows.InsertAt(dr, 0);

						// Recalculates each chart area after its points are added so the axes fit
						// the new values.
						ChartUnits.ChartAreas["Default"].ReCalc();
						ChartPrice.ChartAreas["Default"].ReCalc();
						ChartProfit.ChartAreas["Default"].ReCalc();

						// InitGridProduct runs after the Daily table is complete, including the
						// Total row. The item count label is then read from the grid's row count.
						InitGridProduct();

						lbNumberItemsProduct.Text = dtGProduct.RowCount.ToString() + " รายการ";
					}

					// The product pass left its sums in the shared totals and day arrays. Zeroing
					// them here makes the customer rows and the customer Total row start from
					// nothing.
					dTotalAllUnit = 0.00m;
					dTotalAllPrice = 0.00m;
					dTotalAllProfit = 0.00m;
					for (iDay = 1; iDay <= 31; iDay++)
					{
						TotalAllUnitOfDay[iDay] = 0.00m;
						TotalAllPriceOfDay[iDay] = 0.00m;
						TotalAllProfitOfDay[iDay] = 0.00m;
					}
					
					// Distinct customers from Sell alone, with no SellStock join. The same date,
					// status, officer and branch filters are used as in the detail query below.
					sqlCommand1.CommandText = "SELECT DISTINCT " + 
						"Sell.CustomerNumber," + 
						"RTRIM(Customer.Name) AS 'Name' " + 
						"FROM Sell LEFT OUTER JOIN Customer " + 
						"ON Sell.CustomerNumber = Customer.CustomerNumber " +
						"WHERE " +
						"MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND " +
						"YEAR(Sell.DateTime) = " + iYear.ToString() + " AND " +
						"Sell.Status IS NULL  AND " +
						"Sell.OfficerNumber = " + lOfficerNumber.ToString();
					if (lBranchNumber > 0)
					{
						sqlCommand1.CommandText = sqlCommand1.CommandText + " AND " + "Sell.BranchNumber = " + lBranchNumber.ToString();
					}
					sqlCommand1.CommandText = sqlCommand1.CommandText + " ORDER BY Name ASC ";
					try
					{
						da = new SqlDataAdapter();
						da.SelectCommand = sqlCommand1;
						// Clears every table in CustomerDataSet, including its Daily rows, before
						// the customer list is filled.
						CustomerDataSet.Clear();
						da.Fill(CustomerDataSet, "Customer");
						da.Dispose();
					}
					catch (Exception e1)
					{
						bError = false;
						strMessage = e1.Message;
					}

					if (bError)
					{
						// One row per sold line, with CustomerNumber taken from the sale header.
						// Ordering by CustomerNumber gives the contiguous runs that the customer
						// merge below relies on.
						sqlCommand1.CommandText = "SELECT " + 
							"Sell.CustomerNumber," +
							"DAY(Sell.DateTime) AS 'DayRead'," +
							"SellStock.Number," +
							"SellStock.BuyPrice," +
							"SellStock.BuyPercentVat," +
							"SellStock.SellPrice," +
							"SellStock.SellPercentVat " +
							"FROM SellStock LEFT OUTER JOIN Sell " + 
							"ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber " +
							"WHERE " +
							"MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND " +
							"YEAR(Sell.DateTime) = " + iYear.ToString() + " AND " +
							"Sell.Status IS NULL AND " +
							"Sell.OfficerNumber = " + lOfficerNumber.ToString();
						if (lBranchNumber > 0)
						{
							sqlCommand1.CommandText = sqlCommand1.CommandText + " AND " + "Sell.BranchNumber = " + lBranchNumber.ToString();
						}
						sqlCommand1.CommandText = sqlCommand1.CommandText + " ORDER BY Sell.CustomerNumber ASC ";
						try
						{
							da = new SqlDataAdapter();
							da.SelectCommand = sqlCommand1;
							TempDataSet.Clear();
							da.Fill(TempDataSet, "Temp");
							da.Dispose();
						}
						catch (Exception e1)
						{
							bError = false;
							strMessage = e1.Message;
						}
					}
					
					if (bError)
					{
						// Re-sorted by CustomerNumber to match the detail order, even though the
						// query fetched by name.
						SortedRows = CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");

						pbPercent.Maximum = SortedRows.Length;
						pbPercent.Minimum = 0;
						pbPercent.Value = 0;
						pbPercent.Visible = true;

						iIndex = 0;	
						// Same one-pass merge as the product pass, keyed by customer number.
						// iIndex is reset to 0 so the customer lines are walked from the start.
						for (iCountDown = 0; (iCountDown < SortedRows.Length) && (iIndex < TempDataSet.Tables["Temp"].Rows.Count); iCountDown++)
						{

							pbPercent.Value = iCountDown;
							
							lCustomerID = Convert.ToInt32(SortedRows[iCountDown]["CustomerNumber"]);
							strCustomerName = Convert.ToString(SortedRows[iCountDown]["Name"]).TrimEnd();
                            
							// Customer rows have no color or size columns. Only the ID and name
							// are set before the zeroed day cells.
							dr = CustomerDataSet.Tables["Daily"].NewRow();
							dr["CustomerID"] = lCustomerID;
							dr["CustomerName"] = strCustomerName;
							for (iDay = 1; iDay <= 31; iDay++)
							{
								dr[iDay.ToString() + ":Unit"] = 0;
								dr[iDay.ToString() + ":Price"] = 0;
								dr[iDay.ToString() + ":Profit"] = 0;
							}
							dTotalUnit = 0;
							dTotalPrice = 0;
							dTotalProfit = 0;
							bNext = true;
							while ((iIndex < TempDataSet.Tables["Temp"].Rows.Count) & (bNext))
							{
								// A line belongs to the current customer only while its
								// CustomerNumber matches. The first mismatch ends this customer's
								// run.
								if (lCustomerID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["CustomerNumber"]))
								{
									iDay = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["DayRead"]);
									dUnit = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["Number"]);
									dBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPrice"]);
									dBuyPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPercentVat"]);
									dSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPrice"]);
									dSellPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPercentVat"]);
									dTotalPriceExcludeVAT = dUnit * dSellPrice;
									dTotalPriceExcludeVAT = Convert.ToDecimal(dTotalPriceExcludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
									dTotalProfitExcludeVAT = dUnit * (dSellPrice - dBuyPrice);
									dTotalProfitExcludeVAT = Convert.ToDecimal(dTotalProfitExcludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
									dTotalPriceIncludeVAT = dUnit * (dSellPrice * ((new decimal(100.0) + dSellPercentVat) / new decimal(100.0)));
									dTotalPriceIncludeVAT = Convert.ToDecimal(dTotalPriceIncludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
									dTotalProfitIncludeVAT = dUnit * ((dSellPrice * ((new decimal(100.0) + dSellPercentVat) / new decimal(100.0))) - 
										(dBuyPrice * ((new decimal(100.0) + dBuyPercentVat) / new decimal(100.0))));
									dTotalProfitIncludeVAT = Convert.ToDecimal(dTotalProfitIncludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));

									// The customer pass adds up the same line amounts as the
									// product pass, so its grand totals cover the same sold lines
									// grouped by customer instead of by product.
									dr[iDay.ToString() + ":Unit"] = dUnit + Convert.ToDecimal(dr[iDay.ToString() + ":Unit"]);
									dTotalUnit = dTotalUnit + dUnit;
									TotalAllUnitOfDay[iDay] = TotalAllUnitOfDay[iDay] + dUnit;
									if (cbPriceType.SelectedIndex == 0)
									{
										dr[iDay.ToString() + ":Price"] = dTotalPriceExcludeVAT + Convert.ToDecimal(dr[iDay.ToString() + ":Price"]);
										dr[iDay.ToString() + ":Profit"] = dTotalProfitExcludeVAT + Convert.ToDecimal(dr[iDay.ToString() + ":Profit"]);
										
										dTotalPrice = dTotalPrice + dTotalPriceExcludeVAT;
										dTotalProfit = dTotalProfit + dTotalProfitExcludeVAT;

										TotalAllPriceOfDay[iDay] = TotalAllPriceOfDay[iDay] + dTotalPriceExcludeVAT;
										TotalAllProfitOfDay[iDay] = TotalAllProfitOfDay[iDay] + dTotalProfitExcludeVAT;
									}
									else
									{
										dr[iDay.ToString() + ":Price"] = dTotalPriceIncludeVAT + Convert.ToDecimal(dr[iDay.ToString() + ":Price"]);
										dr[iDay.ToString() + ":Profit"] = dTotalProfitIncludeVAT + Convert.ToDecimal(dr[iDay.ToString() + ":Profit"]);

										dTotalPrice = dTotalPrice + dTotalPriceIncludeVAT;
										dTotalProfit = dTotalProfit + dTotalProfitIncludeVAT;

										TotalAllPriceOfDay[iDay] = TotalAllPriceOfDay[iDay] + dTotalPriceIncludeVAT;
										TotalAllProfitOfDay[iDay] = TotalAllProfitOfDay[iDay] + dTotalProfitIncludeVAT;
									}
									iIndex = iIndex + 1;
								}
								else
								{
									bNext = false;
								}
							}
							dr["TotalUnit"] = dTotalUnit;
							dr["TotalPrice"] = dTotalPrice;
							dr["TotalProfit"] = dTotalProfit;

							dTotalAllUnit = dTotalAllUnit + dTotalUnit;
							dTotalAllPrice = dTotalAllPrice + dTotalPrice;
							dTotalAllProfit = dTotalAllProfit + dTotalProfit;

							CustomerDataSet.Tables["Daily"].Rows.Add(dr);
						}
					}
					pbPercent.Value = 0;
					pbPercent.Visible = false;

					if (bError)
					{
						// CustomerID 0 marks the customer Total row. It gets the grand totals and
						// the day-wide sums, and no chart is built from it.
						dr = CustomerDataSet.Tables["Daily"].NewRow();
						dr["CustomerID"] = 0;
						dr["CustomerName"] = " Total (รวมทั้งสิ้น)";
						dr["TotalUnit"] = dTotalAllUnit;
						dr["TotalPrice"] = dTotalAllPrice;
						dr["TotalProfit"] = dTotalAllProfit;
						for (iDay = 1; iDay <= 31; iDay++)
						{
							dr[iDay.ToString() + ":Unit"] = TotalAllUnitOfDay[iDay];
							dr[iDay.ToString() + ":Price"] = TotalAllPriceOfDay[iDay];
							dr[iDay.ToString() + ":Profit"] = TotalAllProfitOfDay[iDay];
						}

						CustomerDataSet.Tables["Daily"].Rows.InsertAt(dr, 0);

						// The customer grid is rebuilt only after its Total row is in place. Its
						// item count label is then taken from that grid.
						InitGridCustomer();

						lbNumberItemsCustomer.Text = dtGCustomer.RowCount.ToString() + " รายการ";
					}
				}
				else if (cbReportType.SelectedIndex == 1)	// Yearly
				{
					// Mode 1 covers the months of one year. Thirteen slots let the month number
					// index the arrays directly, so slots 1 to 12 carry the sums and March adds to
					// index 3.
					decimal[] TotalAllUnitOfMonth = new decimal[13];
					decimal[] TotalAllPriceOfMonth = new decimal[13];
					decimal[] TotalAllProfitOfMonth = new decimal[13];

					iReportType = 2;
					// Only the Monthly rows are removed here. The table's month columns, named
					// like "3:Unit", must already exist.
					ProductDataSet.Tables["Monthly"].Rows.Clear();
					
					// Only the year of dpStartYear is used, and cbMonth is ignored in this mode.
					iYear = dpStartYear.Value.Year;
					if (cbPriceType.SelectedIndex == 0)
					{
						lbGridDetailProduct.Text = "Report Product Sell by Sale [ " + strOfficerName + " ]  Exclude VAT (EV) Monthly [ " + iYear.ToString() + " ]";
						lbGridDetailCustomer.Text = "Report Customer Sell by Sale [ " + strOfficerName + " ]  Exclude VAT (EV) Monthly [ " + iYear.ToString() + " ]";
					}
					else
					{
						lbGridDetailProduct.Text = "Report Product Sell by Sale [ " + strOfficerName + " ]  Include VAT (IV) Monthly [ " + iYear.ToString() + " ]";
						lbGridDetailCustomer.Text = "Report Customer Sell by Sale [ " + strOfficerName + " ]  Include VAT (IV) Monthly [ " + iYear.ToString() + " ]";
					}

					dTotalAllUnit = 0.00m;
					dTotalAllPrice = 0.00m;
					dTotalAllProfit = 0.00m;
					for (iMonthRead = 1; iMonthRead <= 12; iMonthRead++)
					{
						TotalAllUnitOfMonth[iMonthRead] = 0.00m;
						TotalAllPriceOfMonth[iMonthRead] = 0.00m;
						TotalAllProfitOfMonth[iMonthRead] = 0.00m;
					}
					
					// Same product list query as the daily mode but filtered by year only. It
					// again needs the same filters as its detail query so the merge finds a
					// product row for every line.
					sqlCommand1.CommandText = "SELECT DISTINCT " + 
						"SellStock.PN," + 
						"RTRIM(Product.Name) AS 'Name'," + 
						"RTRIM(ProductColor.Name) AS 'ProductColorName'," + 
						"RTRIM(ProductSize.Name) AS 'ProductSizeName' " + 
						"FROM SellStock LEFT OUTER JOIN Product " + 
						"ON SellStock.PN = Product.PN " +
						"LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +
						"LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " +
						"LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber " +  
						"WHERE " +
						"YEAR(Sell.DateTime) = " + iYear.ToString() + " AND " +
						"Sell.Status IS NULL  AND " +
						"Sell.OfficerNumber = " + lOfficerNumber.ToString();
					if (lBranchNumber > 0)
					{
						sqlCommand1.CommandText = sqlCommand1.CommandText + " AND " + "Sell.BranchNumber = " + lBranchNumber.ToString();
					}
					sqlCommand1.CommandText = sqlCommand1.CommandText + " ORDER BY Name ASC ";
					try
					{
						da = new SqlDataAdapter();
						da.SelectCommand = sqlCommand1;
						ProductDataSet.Clear();
						da.Fill(ProductDataSet, "Product");
						da.Dispose();
					}
					catch (Exception e1)
					{
						bError = false;
						strMessage = e1.Message;
					}

					if (bError)
					{
						// MONTH(Sell.DateTime) returns 1 to 12 under the alias MonthRead, which
						// selects both the cell prefix and the array slot. Lines stay ordered by
						// PN for the merge.
						sqlCommand1.CommandText = "SELECT " + 
							"SellStock.PN," +
							"Month(Sell.DateTime) AS 'MonthRead'," +
							"SellStock.Number," +
							"SellStock.BuyPrice," +
							"SellStock.BuyPercentVat," +
							"SellStock.SellPrice," +
							"SellStock.SellPercentVat " +
							"FROM SellStock LEFT OUTER JOIN Sell " + 
							"ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber " +
							"WHERE " +
							"YEAR(Sell.DateTime) = " + iYear.ToString() + " AND " +
							"Sell.Status IS NULL AND " +
							"Sell.OfficerNumber = " + lOfficerNumber.ToString();
						if (lBranchNumber > 0)
						{
							sqlCommand1.CommandText = sqlCommand1.CommandText + " AND " + "Sell.BranchNumber = " + lBranchNumber.ToString();
						}
						sqlCommand1.CommandText = sqlCommand1.CommandText + " ORDER BY SellStock.PN ASC ";
						try
						{
							da = new SqlDataAdapter();
							da.SelectCommand = sqlCommand1;
							TempDataSet.Clear();
							da.Fill(TempDataSet, "Temp");
							da.Dispose();
						}
						catch (Exception e1)
						{
							bError = false;
							strMessage = e1.Message;
						}
					}
					
					if (bError)
					{
						SortedRows = ProductDataSet.Tables["Product"].Select("", "PN ASC");

						pbPercent.Maximum = SortedRows.Length;
						pbPercent.Minimum = 0;
						pbPercent.Value = 0;
						pbPercent.Visible = true;

						iIndex = 0;	
						// The merge here runs over months instead of days. Each product still
						// consumes a contiguous run of detail rows starting where the previous
						// product stopped.
						for (iCountDown = 0; (iCountDown < SortedRows.Length) && (iIndex < TempDataSet.Tables["Temp"].Rows.Count); iCountDown++)
						{

							pbPercent.Value = iCountDown;
							
							lProductID = Convert.ToInt32(SortedRows[iCountDown]["PN"]);
							strProductName = Convert.ToString(SortedRows[iCountDown]["Name"]).TrimEnd();
   
							if (!SortedRows[iCountDown].IsNull("ProductColorName"))
							{
								strProductColorName = Convert.ToString(SortedRows[iCountDown]["ProductColorName"]).TrimEnd();
							}
							else
							{
								strProductColorName = "";
							}

							if (!SortedRows[iCountDown].IsNull("ProductSizeName"))
							{
								strProductSizeName = Convert.ToString(SortedRows[iCountDown]["ProductSizeName"]).TrimEnd();
							}
							else
							{
								strProductSizeName = "";
							}

							// Each Monthly row carries twelve groups of Unit, Price and Profit
							// cells. All of them start at zero before any line is added.
							dr = ProductDataSet.Tables["Monthly"].NewRow();
							dr["ProductID"] = lProductID;
							dr["ProductName"] = strProductName;
							dr["ProductColorName"] = strProductColorName;
							dr["ProductSizeName"] = strProductSizeName;
							for (iMonthRead = 1; iMonthRead <= 12; iMonthRead++)
							{
								dr[iMonthRead.ToString() + ":Unit"] = 0;
								dr[iMonthRead.ToString() + ":Price"] = 0;
								dr[iMonthRead.ToString() + ":Profit"] = 0;
							}
							dTotalUnit = 0;
							dTotalPrice = 0;
							dTotalProfit = 0;
							bNext = true;
							while ((iIndex < TempDataSet.Tables["Temp"].Rows.Count) & (bNext))
							{
								if (lProductID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["PN"]))
								{
									// MonthRead picks the column prefix and the slot in the month
									// arrays. A line from month 11 goes to "11:Unit" and to slot
									// 11.
									iMonthRead = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["MonthRead"]);
									dUnit = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["Number"]);
									dBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPrice"]);
									dBuyPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPercentVat"]);
									dSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPrice"]);
									dSellPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPercentVat"]);
									dTotalPriceExcludeVAT = dUnit * dSellPrice;
									dTotalPriceExcludeVAT = Convert.ToDecimal(dTotalPriceExcludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
									dTotalProfitExcludeVAT = dUnit * (dSellPrice - dBuyPrice);
									dTotalProfitExcludeVAT = Convert.ToDecimal(dTotalProfitExcludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
									dTotalPriceIncludeVAT = dUnit * (dSellPrice * ((new decimal(100.0) + dSellPercentVat) / new decimal(100.0)));
									dTotalPriceIncludeVAT = Convert.ToDecimal(dTotalPriceIncludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
									dTotalProfitIncludeVAT = dUnit * ((dSellPrice * ((new decimal(100.0) + dSellPercentVat) / new decimal(100.0))) - 
										(dBuyPrice * ((new decimal(100.0) + dBuyPercentVat) / new decimal(100.0))));
									dTotalProfitIncludeVAT = Convert.ToDecimal(dTotalProfitIncludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));

									// A product sold several times in one month adds each line to
									// the same month cell.
									dr[iMonthRead.ToString() + ":Unit"] = dUnit + Convert.ToDecimal(dr[iMonthRead.ToString() + ":Unit"]);
									dTotalUnit = dTotalUnit + dUnit;
									TotalAllUnitOfMonth[iMonthRead] = TotalAllUnitOfMonth[iMonthRead] + dUnit;
									if (cbPriceType.SelectedIndex == 0)
									{
										dr[iMonthRead.ToString() + ":Price"] = dTotalPriceExcludeVAT + Convert.ToDecimal(dr[iMonthRead.ToString() + ":Price"]);
										dr[iMonthRead.ToString() + ":Profit"] = dTotalProfitExcludeVAT + Convert.ToDecimal(dr[iMonthRead.ToString() + ":Profit"]);
										
										dTotalPrice = dTotalPrice + dTotalPriceExcludeVAT;
										dTotalProfit = dTotalProfit + dTotalProfitExcludeVAT;

										TotalAllPriceOfMonth[iMonthRead] = TotalAllPriceOfMonth[iMonthRead] + dTotalPriceExcludeVAT;
										TotalAllProfitOfMonth[iMonthRead] = TotalAllProfitOfMonth[iMonthRead] + dTotalProfitExcludeVAT;
									}
									else
									{
										dr[iMonthRead.ToString() + ":Price"] = dTotalPriceIncludeVAT + Convert.ToDecimal(dr[iMonthRead.ToString() + ":Price"]);
										dr[iMonthRead.ToString() + ":Profit"] = dTotalProfitIncludeVAT + Convert.ToDecimal(dr[iMonthRead.ToString() + ":Profit"]);
										
										dTotalPrice = dTotalPrice + dTotalPriceIncludeVAT;
										dTotalProfit = dTotalProfit + dTotalProfitIncludeVAT;

										TotalAllPriceOfMonth[iMonthRead] = TotalAllPriceOfMonth[iMonthRead] + dTotalPriceIncludeVAT;
										TotalAllProfitOfMonth[iMonthRead] = TotalAllProfitOfMonth[iMonthRead] + dTotalProfitIncludeVAT;
									}
									iIndex = iIndex + 1;
								}
								else
								{
									bNext = false;
								}
							}
							dr["TotalUnit"] = dTotalUnit;
							dr["TotalPrice"] = dTotalPrice;
							dr["TotalProfit"] = dTotalProfit;

							dTotalAllUnit = dTotalAllUnit + dTotalUnit;
							dTotalAllPrice = dTotalAllPrice +dTotalPrice;
							dTotalAllProfit = dTotalAllProfit + dTotalProfit;

							ProductDataSet.Tables["Monthly"].Rows.Add(dr);
						}
					}
					pbPercent.Value = 0;
					pbPercent.Visible = false;

					if (bError)
					{
						// Same Total row layout as the daily mode, with twelve month cells filled
						// from the month arrays.
						dr = ProductDataSet.Tables["Monthly"].NewRow();
						dr["ProductID"] = 0;
						dr["ProductName"] = " Total (รวมทั้งสิ้น)";
						dr["TotalUnit"] = dTotalAllUnit;
						dr["TotalPrice"] = dTotalAllPrice;
						dr["TotalProfit"] = dTotalAllProfit;

						ChartUnits.Titles.Clear();
						// Chart titles name the year. The axis titles are the same ones used in
						// the daily mode.
						ChartUnits.Titles.Add("Report Sell Units by Sale [ " + strOfficerName + " ]  Monthly [ " + iYear.ToString() + " ]");
						ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

						ChartPrice.Titles.Clear();
						if (cbPriceType.SelectedIndex == 0)
						{
							ChartPrice.Titles.Add("Report Sell Price by Sale [ " + strOfficerName + " ]  Exclude VAT Monthly [ " + iYear.ToString() + " ]");
						}
						else
						{
							ChartPrice.Titles.Add("Report Sell Price by Sale [ " + strOfficerName + " ]  Include VAT Monthly [ " + iYear.ToString() + " ]");
						}
						ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

						ChartProfit.Titles.Clear();
						if (cbPriceType.SelectedIndex == 0)
						{
							ChartProfit.Titles.Add("Report Sell Profit by Sale [ " + strOfficerName + " ]  Exclude VAT Monthly [ " + iYear.ToString() + " ]");
						}
						else
						{
							ChartProfit.Titles.Add("Report Sell Profit by Sale [ " + strOfficerName + " ]  Include VAT Monthly [ " + iYear.ToString() + " ]");
						}
						ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";

						strSeriesUnits = "Units (" + dTotalAllUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
						strSeriesPrice = "Price (" + dTotalAllPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
						strSeriesProfit = "Profit (" + dTotalAllProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

						ChartUnits.Series.Add(strSeriesUnits);
						ChartPrice.Series.Add(strSeriesPrice);
						ChartProfit.Series.Add(strSeriesProfit);

						ChartUnits.Series[strSeriesUnits].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
						ChartPrice.Series[strSeriesPrice].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
						ChartProfit.Series[strSeriesProfit].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

						if (cbShowNumber.Checked)
						{
							ChartUnits.Series[strSeriesUnits].ShowLabelAsValue = true;
							ChartUnits.Series[strSeriesUnits].SmartLabels.Enabled = true;
							ChartPrice.Series[strSeriesPrice].ShowLabelAsValue = true;
							ChartPrice.Series[strSeriesPrice].SmartLabels.Enabled = true;
							ChartProfit.Series[strSeriesProfit].ShowLabelAsValue = true;
							ChartProfit.Series[strSeriesProfit].SmartLabels.Enabled = true;
						}

						// Adds exactly twelve points per series, labelled "1" to "12", including
						// months with no sales.
						for (iMonthRead = 1; iMonthRead <= 12; iMonthRead++)
						{
							dr[iMonthRead.ToString() + ":Unit"] = TotalAllUnitOfMonth[iMonthRead];
							dr[iMonthRead.ToString() + ":Price"] = TotalAllPriceOfMonth[iMonthRead];
							dr[iMonthRead.ToString() + ":Profit"] = TotalAllProfitOfMonth[iMonthRead];

							ChartUnits.Series[Convert.ToString(strSeriesUnits)].Points.AddXY(iMonthRead.ToString(), Convert.ToDecimal(TotalAllUnitOfMonth[iMonthRead].ToString(myClass.GetDecimalPlacesFormatString())));
							ChartPrice.Series[Convert.ToString(strSeriesPrice)].Points.AddXY(iMonthRead.ToString(), Convert.ToDecimal(TotalAllPriceOfMonth[iMonthRead].ToString(myClass.GetDecimalPlacesFormatString())));
							ChartProfit.Series[Convert.ToString(strSeriesProfit)].Points.AddXY(iMonthRead.ToString(), Convert.ToDecimal(TotalAllProfitOfMonth[iMonthRead].ToString(myClass.GetDecimalPlacesFormatString())));
						}

						ProductDataSet.Tables["Monthly"].Rows.InsertAt(dr, 0);

						ChartUnits.ChartAreas["Default"].ReCalc();
						ChartPrice.ChartAreas["Default"].ReCalc();
						ChartProfit.ChartAreas["Default"].ReCalc();

						InitGridProduct();

						lbNumberItemsProduct.Text = dtGProduct.RowCount.ToString() + " รายการ";
					}

					// Zeroed so the customer pass over the same year does not inherit the product
					// sums.
					dTotalAllUnit = 0.00m;
					dTotalAllPrice = 0.00m;
					dTotalAllProfit = 0.00m;
					for (iMonthRead = 1; iMonthRead <= 12; iMonthRead++)
					{
						TotalAllUnitOfMonth[iMonthRead] = 0.00m;
						TotalAllPriceOfMonth[iMonthRead] = 0.00m;
						TotalAllProfitOfMonth[iMonthRead] = 0.00m;
					}

					// Customers with at least one matching sale in the year, fetched by name and
					// re-sorted by number below.
					sqlCommand1.CommandText = "SELECT DISTINCT " + 
						"Sell.CustomerNumber," + 
						"RTRIM(Customer.Name) AS 'Name' " + 
						"FROM Sell LEFT OUTER JOIN Customer " + 
						"ON Sell.CustomerNumber = Customer.CustomerNumber " +
						"WHERE " +
						"YEAR(Sell.DateTime) = " + iYear.ToString() + " AND " +
						"Sell.Status IS NULL  AND " +
						"Sell.OfficerNumber = " + lOfficerNumber.ToString();
					if (lBranchNumber > 0)
					{
						sqlCommand1.CommandText = sqlCommand1.CommandText + " AND " + "Sell.BranchNumber = " + lBranchNumber.ToString();
					}
					sqlCommand1.CommandText = sqlCommand1.CommandText + " ORDER BY Name ASC ";
					try
					{
						da = new SqlDataAdapter();
						da.SelectCommand = sqlCommand1;
						CustomerDataSet.Clear();
						da.Fill(CustomerDataSet, "Customer");
						da.Dispose();
					}
					catch (Exception e1)
					{
						bError = false;
						strMessage = e1.Message;
					}

					if (bError)
					{
						// Customer detail lines for the year, with the month number and the
						// amounts, ordered by CustomerNumber for the merge.
						sqlCommand1.CommandText = "SELECT " + 
							"Sell.CustomerNumber," +
							"Month(Sell.DateTime) AS 'MonthRead'," +
							"SellStock.Number," +
							"SellStock.BuyPrice," +
							"SellStock.BuyPercentVat," +
							"SellStock.SellPrice," +
							"SellStock.SellPercentVat " +
							"FROM SellStock LEFT OUTER JOIN Sell " + 
							"ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber " +
							"WHERE " +
							"YEAR(Sell.DateTime) = " + iYear.ToString() + " AND " +
							"Sell.Status IS NULL AND " +
							"Sell.OfficerNumber = " + lOfficerNumber.ToString();
						if (lBranchNumber > 0)
						{
							sqlCommand1.CommandText = sqlCommand1.CommandText + " AND " + "Sell.BranchNumber = " + lBranchNumber.ToString();
						}
						sqlCommand1.CommandText = sqlCommand1.CommandText + " ORDER BY Sell.CustomerNumber ASC ";
						try
						{
							da = new SqlDataAdapter();
							da.SelectCommand = sqlCommand1;
							TempDataSet.Clear();
							da.Fill(TempDataSet, "Temp");
							da.Dispose();
						}
						catch (Exception e1)
						{
							bError = false;
							strMessage = e1.Message;
						}
					}
					
					if (bError)
					{
						// Puts the customer list into CustomerNumber order to match the detail
						// rows.
						SortedRows = CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");

						pbPercent.Maximum = SortedRows.Length;
						pbPercent.Minimum = 0;
						pbPercent.Value = 0;
						pbPercent.Visible = true;

						iIndex = 0;	
						for (iCountDown = 0; (iCountDown < SortedRows.Length) && (iIndex < TempDataSet.Tables["Temp"].Rows.Count); iCountDown++)
						{

							pbPercent.Value = iCountDown;
							
							lCustomerID = Convert.ToInt32(SortedRows[iCountDown]["CustomerNumber"]);
							strCustomerName = Convert.ToString(SortedRows[iCountDown]["Name"]).TrimEnd();
                            
							// The customer Monthly row starts with twelve zeroed month groups,
							// filled as this customer's lines are consumed.
							dr = CustomerDataSet.Tables["Monthly"].NewRow();
							dr["CustomerID"] = lCustomerID;
							dr["CustomerName"] = strCustomerName;
							for (iMonthRead = 1; iMonthRead <= 12; iMonthRead++)
							{
								dr[iMonthRead.ToString() + ":Unit"] = 0;
								dr[iMonthRead.ToString() + ":Price"] = 0;
								dr[iMonthRead.ToString() + ":Profit"] = 0;
							}
							dTotalUnit = 0;
							dTotalPrice = 0;
							dTotalProfit = 0;
							bNext = true;
							while ((iIndex < TempDataSet.Tables["Temp"].Rows.Count) & (bNext))
							{
								if (lCustomerID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["CustomerNumber"]))
								{
									// The month number of each customer line selects its cell and
									// its slot in the month arrays.
									iMonthRead = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["MonthRead"]);
									dUnit = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["Number"]);
									dBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPrice"]);
									dBuyPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPercentVat"]);
									dSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPrice"]);
									dSellPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPercentVat"]);
									dTotalPriceExcludeVAT = dUnit * dSellPrice;
									dTotalPriceExcludeVAT = Convert.ToDecimal(dTotalPriceExcludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
									dTotalProfitExcludeVAT = dUnit * (dSellPrice - dBuyPrice);
									dTotalProfitExcludeVAT = Convert.ToDecimal(dTotalProfitExcludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
									dTotalPriceIncludeVAT = dUnit * (dSellPrice * ((new decimal(100.0) + dSellPercentVat) / new decimal(100.0)));
									dTotalPriceIncludeVAT = Convert.ToDecimal(dTotalPriceIncludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
									dTotalProfitIncludeVAT = dUnit * ((dSellPrice * ((new decimal(100.0) + dSellPercentVat) / new decimal(100.0))) - 
										(dBuyPrice * ((new decimal(100.0) + dBuyPercentVat) / new decimal(100.0))));
									dTotalProfitIncludeVAT = Convert.ToDecimal(dTotalProfitIncludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));

									dr[iMonthRead.ToString() + ":Unit"] = dUnit + Convert.ToDecimal(dr[iMonthRead.ToString() + ":Unit"]);
									dTotalUnit = dTotalUnit + dUnit;
									TotalAllUnitOfMonth[iMonthRead] = TotalAllUnitOfMonth[iMonthRead] + dUnit;
									if (cbPriceType.SelectedIndex == 0)
									{
										dr[iMonthRead.ToString() + ":Price"] = dTotalPriceExcludeVAT + Convert.ToDecimal(dr[iMonthRead.ToString() + ":Price"]);
										dr[iMonthRead.ToString() + ":Profit"] = dTotalProfitExcludeVAT + Convert.ToDecimal(dr[iMonthRead.ToString() + ":Profit"]);

										dTotalPrice = dTotalPrice + dTotalPriceExcludeVAT;
										dTotalProfit = dTotalProfit + dTotalProfitExcludeVAT;
																			
										TotalAllPriceOfMonth[iMonthRead] = TotalAllPriceOfMonth[iMonthRead] + dTotalPriceExcludeVAT;
										TotalAllProfitOfMonth[iMonthRead] = TotalAllProfitOfMonth[iMonthRead] + dTotalProfitExcludeVAT;
									}
									else
									{
										dr[iMonthRead.ToString() + ":Price"] = dTotalPriceIncludeVAT + Convert.ToDecimal(dr[iMonthRead.ToString() + ":Price"]);
										dr[iMonthRead.ToString() + ":Profit"] = dTotalProfitIncludeVAT + Convert.ToDecimal(dr[iMonthRead.ToString() + ":Profit"]);

										dTotalPrice = dTotalPrice + dTotalPriceIncludeVAT;
										dTotalProfit = dTotalProfit + dTotalProfitIncludeVAT;
																			
										TotalAllPriceOfMonth[iMonthRead] = TotalAllPriceOfMonth[iMonthRead] + dTotalPriceIncludeVAT;
										TotalAllProfitOfMonth[iMonthRead] = TotalAllProfitOfMonth[iMonthRead] + dTotalProfitIncludeVAT;
									}
									iIndex = iIndex + 1;
								}
								else
								{
									bNext = false;
								}
							}
							dr["TotalUnit"] = dTotalUnit;
							dr["TotalPrice"] = dTotalPrice;
							dr["TotalProfit"] = dTotalProfit;

							dTotalAllUnit = dTotalAllUnit + dTotalUnit;
							dTotalAllPrice = dTotalAllPrice + dTotalPrice;
							dTotalAllProfit = dTotalAllProfit + dTotalProfit;

							CustomerDataSet.Tables["Monthly"].Rows.Add(dr);
						}
					}
					pbPercent.Value = 0;
					pbPercent.Visible = false;

					if (bError)
					{
						// Customer Total row for the year, filled from the month arrays and placed
						// first.
						dr = CustomerDataSet.Tables["Monthly"].NewRow();
						dr["CustomerID"] = 0;
						dr["CustomerName"] = " Total (รวมทั้งสิ้น)";
						dr["TotalUnit"] = dTotalAllUnit;
						dr["TotalPrice"] = dTotalAllPrice;
						dr["TotalProfit"] = dTotalAllProfit;
						for (iMonthRead = 1; iMonthRead <= 12; iMonthRead++)
						{
							dr[iMonthRead.ToString() + ":Unit"] = TotalAllUnitOfMonth[iMonthRead];
							dr[iMonthRead.ToString() + ":Price"] = TotalAllPriceOfMonth[iMonthRead];
							dr[iMonthRead.ToString() + ":Profit"] = TotalAllProfitOfMonth[iMonthRead];
						}

						CustomerDataSet.Tables["Monthly"].Rows.InsertAt(dr, 0);

						InitGridCustomer();

						lbNumberItemsCustomer.Text = dtGCustomer.RowCount.ToString() + " รายการ";
					}
				}
				else if (cbReportType.SelectedIndex == 2)	// Groupping by Year
				{
					// Mode 2 uses the years from dpStartYear to dpEndYear inclusive, each year as
					// one group of columns.
					iStartYear = dpStartYear.Value.Year;
					iEndYear = dpEndYear.Value.Year;
					// The end year must be strictly later than the start year. An equal or earlier
					// end year skips this mode and shows the message set in the else branch.
					if (iEndYear > iStartYear)
					{
						// Copied into the form fields of the same names, which these locals
						// shadow, so that code outside this method can read the chosen range.
						this.iStartYear = iStartYear;
						this.iEndYear = iEndYear;
						// Indexed by year minus iStartYear. For 2021 to 2023 each array has length
						// 4, and the sums for 2021, 2022 and 2023 use slots 0, 1 and 2.
						TotalAllUnitOfYear = new decimal[iEndYear - iStartYear + 2];
						TotalAllPriceOfYear = new decimal[iEndYear - iStartYear + 2];
						TotalAllProfitOfYear = new decimal[iEndYear - iStartYear + 2];

						iReportType = 3;

						// The Yearly tables are reshaped on each search because their year columns
						// depend on the chosen range. The DataTableCollection indexer returns null
						// when no table has that name, which leads to the create branch.
						if (ProductDataSet.Tables["Yearly"] != null)
						{
							ProductDataSet.Tables["Yearly"].Rows.Clear();
							// Removes columns from the last one down to index 7, keeping the seven
							// fixed columns built in the create branch. Working backwards keeps
							// the remaining indexes valid while columns are removed.
							for (iCountDown = ProductDataSet.Tables["Yearly"].Columns.Count - 1; iCountDown >= 7; iCountDown--)
							{
								ProductDataSet.Tables["Yearly"].Columns.Remove(ProductDataSet.Tables["Yearly"].Columns[iCountDown].ColumnName);
							}
							// Adds three decimal columns per year, named like "2021:Unit". For
							// 2021 to 2023 the table ends up with 7 + 9 = 16 columns.
							for (iCountDown = iStartYear; iCountDown <= iEndYear; iCountDown++)
							{
								DataColumn dc = new DataColumn();
								dc.DataType = System.Type.GetType("System.Decimal");
								dc.ColumnName = Convert.ToString(iCountDown) + ":Unit";
								ProductDataSet.Tables["Yearly"].Columns.Add(dc);
								dc = new DataColumn();
								dc.DataType = System.Type.GetType("System.Decimal");
								dc.ColumnName = Convert.ToString(iCountDown) + ":Price";
								ProductDataSet.Tables["Yearly"].Columns.Add(dc);
								dc = new DataColumn();
								dc.DataType = System.Type.GetType("System.Decimal");
								dc.ColumnName = Convert.ToString(iCountDown) + ":Profit";
								ProductDataSet.Tables["Yearly"].Columns.Add(dc);
							}
						}
						else
						{
							// First use creates the Yearly table with ProductID, the three name
							// columns and the three totals, in the order the reshape above
							// expects.
							DataTable dt = new DataTable("Yearly");
							ProductDataSet.Tables.Add(dt);
					        
							DataColumn dc = new DataColumn();
							dc.DataType = System.Type.GetType("System.Int32");
							dc.ColumnName = "ProductID";
							dt.Columns.Add(dc);
							dc = new DataColumn();
							dc.DataType = System.Type.GetType("System.String");
							dc.ColumnName = "ProductName";
							dt.Columns.Add(dc);
							dc = new DataColumn();
							dc.DataType = System.Type.GetType("System.String");
							dc.ColumnName = "ProductColorName";
							dt.Columns.Add(dc);
							dc = new DataColumn();
							dc.DataType = System.Type.GetType("System.String");
							dc.ColumnName = "ProductSizeName";
							dt.Columns.Add(dc);
							dc = new DataColumn();
							dc.DataType = System.Type.GetType("System.Decimal");
							dc.ColumnName = "TotalUnit";
							dt.Columns.Add(dc);
							dc = new DataColumn();
							dc.DataType = System.Type.GetType("System.Decimal");
							dc.ColumnName = "TotalPrice";
							dt.Columns.Add(dc);
							dc = new DataColumn();
							dc.DataType = System.Type.GetType("System.Decimal");
							dc.ColumnName = "TotalProfit";
							dt.Columns.Add(dc);
							for (iCountDown = iStartYear; iCountDown <= iEndYear; iCountDown++)
							{
								dc = new DataColumn();
								dc.DataType = System.Type.GetType("System.Decimal");
								dc.ColumnName = Convert.ToString(iCountDown) + ":Unit";
								dt.Columns.Add(dc);
								dc = new DataColumn();
								dc.DataType = System.Type.GetType("System.Decimal");
								dc.ColumnName = Convert.ToString(iCountDown) + ":Price";
								dt.Columns.Add(dc);
								dc = new DataColumn();
								dc.DataType = System.Type.GetType("System.Decimal");
								dc.ColumnName = Convert.ToString(iCountDown) + ":Profit";
								dt.Columns.Add(dc);
							}
						}
						
						// The customer Yearly table keeps five fixed columns: CustomerID,
						// CustomerName and the three totals. Removal therefore stops at index 5.
						if (CustomerDataSet.Tables["Yearly"] != null)
						{
							CustomerDataSet.Tables["Yearly"].Rows.Clear();
							for (iCountDown = CustomerDataSet.Tables["Yearly"].Columns.Count - 1; iCountDown >= 5; iCountDown--)
							{
								CustomerDataSet.Tables["Yearly"].Columns.Remove(CustomerDataSet.Tables["Yearly"].Columns[iCountDown].ColumnName);
							}
							for (iCountDown = iStartYear; iCountDown <= iEndYear; iCountDown++)
							{
								DataColumn dc = new DataColumn();
								dc.DataType = System.Type.GetType("System.Decimal");
								dc.ColumnName = Convert.ToString(iCountDown) + ":Unit";
								CustomerDataSet.Tables["Yearly"].Columns.Add(dc);
								dc = new DataColumn();
								dc.DataType = System.Type.GetType("System.Decimal");
								dc.ColumnName = Convert.ToString(iCountDown) + ":Price";
								CustomerDataSet.Tables["Yearly"].Columns.Add(dc);
								dc = new DataColumn();
								dc.DataType = System.Type.GetType("System.Decimal");
								dc.ColumnName = Convert.ToString(iCountDown) + ":Profit";
								CustomerDataSet.Tables["Yearly"].Columns.Add(dc);
							}
						}
						else
						{
							// Created with the five fixed customer columns first, then three
							// columns per year in the selected range.
							DataTable dt = new DataTable("Yearly");
							CustomerDataSet.Tables.Add(dt);
					        
							DataColumn dc = new DataColumn();
							dc.DataType = System.Type.GetType("System.Int32");
							dc.ColumnName = "CustomerID";
							dt.Columns.Add(dc);
							dc = new DataColumn();
							dc.DataType = System.Type.GetType("System.String");
							dc.ColumnName = "CustomerName";
							dt.Columns.Add(dc);
							dc = new DataColumn();
							dc.DataType = System.Type.GetType("System.Decimal");
							dc.ColumnName = "TotalUnit";
							dt.Columns.Add(dc);
							dc = new DataColumn();
							dc.DataType = System.Type.GetType("System.Decimal");
							dc.ColumnName = "TotalPrice";
							dt.Columns.Add(dc);
							dc = new DataColumn();
							dc.DataType = System.Type.GetType("System.Decimal");
							dc.ColumnName = "TotalProfit";
							dt.Columns.Add(dc);
							for (iCountDown = iStartYear; iCountDown <= iEndYear; iCountDown++)
							{
								dc = new DataColumn();
								dc.DataType = System.Type.GetType("System.Decimal");
								dc.ColumnName = Convert.ToString(iCountDown) + ":Unit";
								dt.Columns.Add(dc);
								dc = new DataColumn();
								dc.DataType = System.Type.GetType("System.Decimal");
								dc.ColumnName = Convert.ToString(iCountDown) + ":Price";
								dt.Columns.Add(dc);
								dc = new DataColumn();
								dc.DataType = System.Type.GetType("System.Decimal");
								dc.ColumnName = Convert.ToString(iCountDown) + ":Profit";
								dt.Columns.Add(dc);
							}
						}
						if (cbPriceType.SelectedIndex == 0)
						{
							lbGridDetailProduct.Text = "Report Product Sell by Sale [ " + strOfficerName + " ]  Exclude VAT (EV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
							lbGridDetailCustomer.Text = "Report Customer Sell by Sale [ " + strOfficerName + " ]  Exclude VAT (EV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
						}
						else
						{
							lbGridDetailProduct.Text = "Report Product Sell by Sale [ " + strOfficerName + " ]  Include VAT (EV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
							lbGridDetailCustomer.Text = "Report Customer Sell by Sale [ " + strOfficerName + " ]  Include VAT (EV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
						}

						dTotalAllUnit = 0.00m;
						dTotalAllPrice = 0.00m;
						dTotalAllProfit = 0.00m;
						// Only slots 0 to iEndYear − iStartYear are zeroed here. These are exactly
						// the slots that YearRead values inside the queried range can reach.
						for (iYearRead = iStartYear; iYearRead <= iEndYear; iYearRead++)
						{
							TotalAllUnitOfYear[iYearRead - iStartYear] = 0.00m;
							TotalAllPriceOfYear[iYearRead - iStartYear] = 0.00m;
							TotalAllProfitOfYear[iYearRead - iStartYear] = 0.00m;
						}
					
						// Products sold in any year of the range, using inclusive bounds on
						// YEAR(Sell.DateTime) that match the detail query.
						sqlCommand1.CommandText = "SELECT DISTINCT " + 
							"SellStock.PN," + 
							"RTRIM(Product.Name) AS 'Name'," + 
							"RTRIM(ProductColor.Name) AS 'ProductColorName'," + 
							"RTRIM(ProductSize.Name) AS 'ProductSizeName' " + 
							"FROM SellStock LEFT OUTER JOIN Product " + 
							"ON SellStock.PN = Product.PN " +
							"LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " +
							"LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " +
							"LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber " +  
							"WHERE " +
							"YEAR(Sell.DateTime) >= " + iStartYear.ToString() + " AND " +
							"YEAR(Sell.DateTime) <= " + iEndYear.ToString() + " AND " +
							"Sell.Status IS NULL  AND " +
							"Sell.OfficerNumber = " + lOfficerNumber.ToString();
						if (lBranchNumber > 0)
						{
							sqlCommand1.CommandText = sqlCommand1.CommandText + " AND " + "Sell.BranchNumber = " + lBranchNumber.ToString();
						}
						sqlCommand1.CommandText = sqlCommand1.CommandText + " ORDER BY Name ASC ";
						try
						{
							da = new SqlDataAdapter();
							da.SelectCommand = sqlCommand1;
							ProductDataSet.Clear();
							da.Fill(ProductDataSet, "Product");
							da.Dispose();
						}
						catch (Exception e1)
						{
							bError = false;
							strMessage = e1.Message;
						}

						if (bError)
						{
							// YEAR(Sell.DateTime) as YearRead always falls inside the queried
							// range, so the computed slot stays between 0 and the year count minus
							// one.
							sqlCommand1.CommandText = "SELECT " + 
								"SellStock.PN," +
								"Year(Sell.DateTime) AS 'YearRead'," +
								"SellStock.Number," +
								"SellStock.BuyPrice," +
								"SellStock.BuyPercentVat," +
								"SellStock.SellPrice," +
								"SellStock.SellPercentVat " +
								"FROM SellStock LEFT OUTER JOIN Sell " + 
								"ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber " +
								"WHERE " +
								"YEAR(Sell.DateTime) >= " + iStartYear.ToString() + " AND " +
								"YEAR(Sell.DateTime) <= " + iEndYear.ToString() + " AND " +
								"Sell.Status IS NULL AND " +
								"Sell.OfficerNumber = " + lOfficerNumber.ToString();
							if (lBranchNumber > 0)
							{
								sqlCommand1.CommandText = sqlCommand1.CommandText + " AND " + "Sell.BranchNumber = " + lBranchNumber.ToString();
							}
							sqlCommand1.CommandText = sqlCommand1.CommandText + " ORDER BY SellStock.PN ASC ";
							try
							{
								da = new SqlDataAdapter();
								da.SelectCommand = sqlCommand1;
								TempDataSet.Clear();
								da.Fill(TempDataSet, "Temp");
								da.Dispose();
							}
							catch (Exception e1)
							{
								bError = false;
								strMessage = e1.Message;
							}
						}
					
						if (bError)
						{
							SortedRows = ProductDataSet.Tables["Product"].Select("", "PN ASC");

							pbPercent.Maximum = SortedRows.Length;
							pbPercent.Minimum = 0;
							pbPercent.Value = 0;
							pbPercent.Visible = true;

							iIndex = 0;	
							// Same single-sweep merge over products and detail lines, now grouped
							// by year.
							for (iCountDown = 0; (iCountDown < SortedRows.Length) && (iIndex < TempDataSet.Tables["Temp"].Rows.Count); iCountDown++)
							{

								pbPercent.Value = iCountDown;
							
								lProductID = Convert.ToInt32(SortedRows[iCountDown]["PN"]);
								strProductName = Convert.ToString(SortedRows[iCountDown]["Name"]).TrimEnd();
   
								if (!SortedRows[iCountDown].IsNull("ProductColorName"))
								{
									strProductColorName = Convert.ToString(SortedRows[iCountDown]["ProductColorName"]).TrimEnd();
								}
								else
								{
									strProductColorName = "";
								}

								if (!SortedRows[iCountDown].IsNull("ProductSizeName"))
								{
									strProductSizeName = Convert.ToString(SortedRows[iCountDown]["ProductSizeName"]).TrimEnd();
								}
								else
								{
									strProductSizeName = "";
								}

								// The year columns this row writes to exist because the table was
								// reshaped for this range earlier in the mode.
								dr = ProductDataSet.Tables["Yearly"].NewRow();
								dr["ProductID"] = lProductID;
								dr["ProductName"] = strProductName;
								dr["ProductColorName"] = strProductColorName;
								dr["ProductSizeName"] = strProductSizeName;
								for (iYearRead = iStartYear; iYearRead <= iEndYear; iYearRead++)
								{
									dr[iYearRead.ToString() + ":Unit"] = 0;
									dr[iYearRead.ToString() + ":Price"] = 0;
									dr[iYearRead.ToString() + ":Profit"] = 0;
								}
								dTotalUnit = 0;
								dTotalPrice = 0;
								dTotalProfit = 0;
								bNext = true;
								while ((iIndex < TempDataSet.Tables["Temp"].Rows.Count) & (bNext))
								{
									if (lProductID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["PN"]))
									{
										// YearRead names the cell directly, as in "2022:Price",
										// while the arrays use it as an offset from iStartYear.
										iYearRead = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["YearRead"]);
										dUnit = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["Number"]);
										dBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPrice"]);
										dBuyPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPercentVat"]);
										dSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPrice"]);
										dSellPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPercentVat"]);
										dTotalPriceExcludeVAT = dUnit * dSellPrice;
										dTotalPriceExcludeVAT = Convert.ToDecimal(dTotalPriceExcludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
										dTotalProfitExcludeVAT = dUnit * (dSellPrice - dBuyPrice);
										dTotalProfitExcludeVAT = Convert.ToDecimal(dTotalProfitExcludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
										dTotalPriceIncludeVAT = dUnit * (dSellPrice * ((new decimal(100.0) + dSellPercentVat) / new decimal(100.0)));
										dTotalPriceIncludeVAT = Convert.ToDecimal(dTotalPriceIncludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
										dTotalProfitIncludeVAT = dUnit * ((dSellPrice * ((new decimal(100.0) + dSellPercentVat) / new decimal(100.0))) - 
											(dBuyPrice * ((new decimal(100.0) + dBuyPercentVat) / new decimal(100.0))));
										dTotalProfitIncludeVAT = Convert.ToDecimal(dTotalProfitIncludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));

										dr[iYearRead.ToString() + ":Unit"] = dUnit + Convert.ToDecimal(dr[iYearRead.ToString() + ":Unit"]);
										dTotalUnit = dTotalUnit + dUnit;
										// Worked offset example: a 2022 line in a 2021 to 2023
										// range adds to slot 1.
										TotalAllUnitOfYear[iYearRead - iStartYear] = TotalAllUnitOfYear[iYearRead - iStartYear] + dUnit;
										if (cbPriceType.SelectedIndex == 0)
										{
											dr[iYearRead.ToString() + ":Price"] = dTotalPriceExcludeVAT + Convert.ToDecimal(dr[iYearRead.ToString() + ":Price"]);
											dr[iYearRead.ToString() + ":Profit"] = dTotalProfitExcludeVAT + Convert.ToDecimal(dr[iYearRead.ToString() + ":Profit"]);
										
											dTotalPrice = dTotalPrice + dTotalPriceExcludeVAT;
											dTotalProfit = dTotalProfit + dTotalProfitExcludeVAT;

											TotalAllPriceOfYear[iYearRead - iStartYear] = TotalAllPriceOfYear[iYearRead - iStartYear] + dTotalPriceExcludeVAT;
											TotalAllProfitOfYear[iYearRead - iStartYear] = TotalAllProfitOfYear[iYearRead - iStartYear] + dTotalProfitExcludeVAT;
										}
										else
										{
											dr[iYearRead.ToString() + ":Price"] = dTotalPriceIncludeVAT + Convert.ToDecimal(dr[iYearRead.ToString() + ":Price"]);
											dr[iYearRead.ToString() + ":Profit"] = dTotalProfitIncludeVAT + Convert.ToDecimal(dr[iYearRead.ToString() + ":Profit"]);
										
											dTotalPrice = dTotalPrice + dTotalPriceIncludeVAT;
											dTotalProfit = dTotalProfit + dTotalProfitIncludeVAT;

											TotalAllPriceOfYear[iYearRead - iStartYear] = TotalAllPriceOfYear[iYearRead - iStartYear] + dTotalPriceIncludeVAT;
											TotalAllProfitOfYear[iYearRead - iStartYear] = TotalAllProfitOfYear[iYearRead - iStartYear] + dTotalProfitIncludeVAT;
										}
										iIndex = iIndex + 1;
									}
									else
									{
										bNext = false;
									}
								}
								dr["TotalUnit"] = dTotalUnit;
								dr["TotalPrice"] = dTotalPrice;
								dr["TotalProfit"] = dTotalProfit;

								dTotalAllUnit = dTotalAllUnit + dTotalUnit;
								dTotalAllPrice = dTotalAllPrice + dTotalPrice;
								dTotalAllProfit = dTotalAllProfit + dTotalProfit;

								ProductDataSet.Tables["Yearly"].Rows.Add(dr);
							}
						}
						pbPercent.Value = 0;
						pbPercent.Visible = false;

						if (bError)
						{
							// Total row for the year range, with ProductID 0, inserted first as in
							// the other modes.
							dr = ProductDataSet.Tables["Yearly"].NewRow();
							dr["ProductID"] = 0;
							dr["ProductName"] = " Total (รวมทั้งสิ้น)";
							dr["TotalUnit"] = dTotalAllUnit;
							dr["TotalPrice"] = dTotalAllPrice;
							dr["TotalProfit"] = dTotalAllProfit;

							ChartUnits.Titles.Clear();
							ChartUnits.Titles.Add("Report Sell Units by Sale [ " + strOfficerName + " ]  Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
							ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
							ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

							ChartPrice.Titles.Clear();
							if (cbPriceType.SelectedIndex == 0)
							{
								ChartPrice.Titles.Add("Report Sell Price by Sale [ " + strOfficerName + " ]  Exclude VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
							}
							else
							{
								ChartPrice.Titles.Add("Report Sell Price by Sale [ " + strOfficerName + " ]  Include VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
							}
							ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
							ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

							ChartProfit.Titles.Clear();
							if (cbPriceType.SelectedIndex == 0)
							{
								ChartProfit.Titles.Add("Report Sell Profit by Sale [ " + strOfficerName + " ]  Exclude VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
							}
							else
							{
								ChartProfit.Titles.Add("Report Sell Profit by Sale [ " + strOfficerName + " ]  Include VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
							}
							ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
							ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";

							strSeriesUnits = "Units (" + dTotalAllUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
							strSeriesPrice = "Price (" + dTotalAllPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
							strSeriesProfit = "Profit (" + dTotalAllProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

							ChartUnits.Series.Add(strSeriesUnits);
							ChartPrice.Series.Add(strSeriesPrice);
							ChartProfit.Series.Add(strSeriesProfit);

							ChartUnits.Series[strSeriesUnits].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
							ChartPrice.Series[strSeriesPrice].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
							ChartProfit.Series[strSeriesProfit].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

							if (cbShowNumber.Checked)
							{
								ChartUnits.Series[strSeriesUnits].ShowLabelAsValue = true;
								ChartUnits.Series[strSeriesUnits].SmartLabels.Enabled = true;
								ChartPrice.Series[strSeriesPrice].ShowLabelAsValue = true;
								ChartPrice.Series[strSeriesPrice].SmartLabels.Enabled = true;
								ChartProfit.Series[strSeriesProfit].ShowLabelAsValue = true;
								ChartProfit.Series[strSeriesProfit].SmartLabels.Enabled = true;
							}

							// One chart point per year in the range, labelled with the year, with
							// cells and points read from the same offset slots.
							for (iYearRead = iStartYear; iYearRead <= iEndYear; iYearRead++)
							{
								dr[iYearRead.ToString() + ":Unit"] = TotalAllUnitOfYear[iYearRead - iStartYear];
								dr[iYearRead.ToString() + ":Price"] = TotalAllPriceOfYear[iYearRead - iStartYear];
								dr[iYearRead.ToString() + ":Profit"] = TotalAllProfitOfYear[iYearRead - iStartYear];
							
								ChartUnits.Series[Convert.ToString(strSeriesUnits)].Points.AddXY(iYearRead.ToString(), Convert.ToDecimal(TotalAllUnitOfYear[iYearRead - iStartYear].ToString(myClass.GetDecimalPlacesFormatString())));
								ChartPrice.Series[Convert.ToString(strSeriesPrice)].Points.AddXY(iYearRead.ToString(), Convert.ToDecimal(TotalAllPriceOfYear[iYearRead - iStartYear].ToString(myClass.GetDecimalPlacesFormatString())));
								ChartProfit.Series[Convert.ToString(strSeriesProfit)].Points.AddXY(iYearRead.ToString(), Convert.ToDecimal(TotalAllProfitOfYear[iYearRead - iStartYear].ToString(myClass.GetDecimalPlacesFormatString())));
							}

							ProductDataSet.Tables["Yearly"].Rows.InsertAt(dr, 0);

							ChartUnits.ChartAreas["Default"].ReCalc();
							ChartPrice.ChartAreas["Default"].ReCalc();
							ChartProfit.ChartAreas["Default"].ReCalc();

							InitGridProduct();

							lbNumberItemsProduct.Text = dtGProduct.RowCount.ToString() + " รายการ";
						}

						// Reset between passes so the customer Total row counts customer lines
						// only once.
						dTotalAllUnit = 0.00m;
						dTotalAllPrice = 0.00m;
						dTotalAllProfit = 0.00m;
						for (iYearRead = iStartYear; iYearRead <= iEndYear; iYearRead++)
						{
							TotalAllUnitOfYear[iYearRead - iStartYear] = 0.00m;
							TotalAllPriceOfYear[iYearRead - iStartYear] = 0.00m;
							TotalAllProfitOfYear[iYearRead - iStartYear] = 0.00m;
						}

						// Distinct customers over the whole year range, using the same inclusive
						// bounds as the customer detail query.
						sqlCommand1.CommandText = "SELECT DISTINCT " + 
							"Sell.CustomerNumber," + 
							"RTRIM(Customer.Name) AS 'Name' " + 
							"FROM Sell LEFT OUTER JOIN Customer " + 
							"ON Sell.CustomerNumber = Customer.CustomerNumber " +
							"WHERE " +
							"YEAR(Sell.DateTime) >= " + iStartYear.ToString() + " AND " +
							"YEAR(Sell.DateTime) <= " + iEndYear.ToString() + " AND " +
							"Sell.Status IS NULL  AND " +
							"Sell.OfficerNumber = " + lOfficerNumber.ToString();
						if (lBranchNumber > 0)
						{
							sqlCommand1.CommandText = sqlCommand1.CommandText + " AND " + "Sell.BranchNumber = " + lBranchNumber.ToString();
						}
						sqlCommand1.CommandText = sqlCommand1.CommandText + " ORDER BY Name ASC ";
						try
						{
							da = new SqlDataAdapter();
							da.SelectCommand = sqlCommand1;
							CustomerDataSet.Clear();
							da.Fill(CustomerDataSet, "Customer");
							da.Dispose();
						}
						catch (Exception e1)
						{
							bError = false;
							strMessage = e1.Message;
						}

						if (bError)
						{
							// Customer lines over the range with their year, ordered by
							// CustomerNumber so each customer's lines are contiguous.
							sqlCommand1.CommandText = "SELECT " + 
								"Sell.CustomerNumber," +
								"Year(Sell.DateTime) AS 'YearRead'," +
								"SellStock.Number," +
								"SellStock.BuyPrice," +
								"SellStock.BuyPercentVat," +
								"SellStock.SellPrice," +
								"SellStock.SellPercentVat " +
								"FROM SellStock LEFT OUTER JOIN Sell " + 
								"ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber " +
								"WHERE " +
								"YEAR(Sell.DateTime) >= " + iStartYear.ToString() + " AND " +
								"YEAR(Sell.DateTime) <= " + iEndYear.ToString() + " AND " +
								"Sell.Status IS NULL AND " +
								"Sell.OfficerNumber = " + lOfficerNumber.ToString();
							if (lBranchNumber > 0)
							{
								sqlCommand1.CommandText = sqlCommand1.CommandText + " AND " + "Sell.BranchNumber = " + lBranchNumber.ToString();
							}
							sqlCommand1.CommandText = sqlCommand1.CommandText + " ORDER BY Sell.CustomerNumber ASC ";
							try
							{
								da = new SqlDataAdapter();
								da.SelectCommand = sqlCommand1;
								TempDataSet.Clear();
								da.Fill(TempDataSet, "Temp");
								da.Dispose();
							}
							catch (Exception e1)
							{
								bError = false;
								strMessage = e1.Message;
							}
						}
					
						if (bError)
						{
							// Sorted by CustomerNumber to match the detail rows before the merge.
							SortedRows = CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");

							pbPercent.Maximum = SortedRows.Length;
							pbPercent.Minimum = 0;
							pbPercent.Value = 0;
							pbPercent.Visible = true;

							iIndex = 0;	
							for (iCountDown = 0; (iCountDown < SortedRows.Length) && (iIndex < TempDataSet.Tables["Temp"].Rows.Count); iCountDown++)
							{

								pbPercent.Value = iCountDown;
							
								lCustomerID = Convert.ToInt32(SortedRows[iCountDown]["CustomerNumber"]);
								strCustomerName = Convert.ToString(SortedRows[iCountDown]["Name"]).TrimEnd();
                            
								// New customer Yearly row, with its year groups zeroed before the
								// accumulating adds.
								dr = CustomerDataSet.Tables["Yearly"].NewRow();
								dr["CustomerID"] = lCustomerID;
								dr["CustomerName"] = strCustomerName;
								for (iYearRead = iStartYear; iYearRead <= iEndYear; iYearRead++)
								{
									dr[iYearRead.ToString() + ":Unit"] = 0;
									dr[iYearRead.ToString() + ":Price"] = 0;
									dr[iYearRead.ToString() + ":Profit"] = 0;
								}
								dTotalUnit = 0;
								dTotalPrice = 0;
								dTotalProfit = 0;
								bNext = true;
								while ((iIndex < TempDataSet.Tables["Temp"].Rows.Count) & (bNext))
								{
									if (lCustomerID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["CustomerNumber"]))
									{
										// The year of each customer line picks the cell by name
										// and the array slot by offset from iStartYear.
										iYearRead = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iIndex]["YearRead"]);
										dUnit = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["Number"]);
										dBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPrice"]);
										dBuyPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["BuyPercentVat"]);
										dSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPrice"]);
										dSellPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iIndex]["SellPercentVat"]);
										dTotalPriceExcludeVAT = dUnit * dSellPrice;
										dTotalPriceExcludeVAT = Convert.ToDecimal(dTotalPriceExcludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
										dTotalProfitExcludeVAT = dUnit * (dSellPrice - dBuyPrice);
										dTotalProfitExcludeVAT = Convert.ToDecimal(dTotalProfitExcludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
										dTotalPriceIncludeVAT = dUnit * (dSellPrice * ((new decimal(100.0) + dSellPercentVat) / new decimal(100.0)));
										dTotalPriceIncludeVAT = Convert.ToDecimal(dTotalPriceIncludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));
										dTotalProfitIncludeVAT = dUnit * ((dSellPrice * ((new decimal(100.0) + dSellPercentVat) / new decimal(100.0))) - 
											(dBuyPrice * ((new decimal(100.0) + dBuyPercentVat) / new decimal(100.0))));
										dTotalProfitIncludeVAT = Convert.ToDecimal(dTotalProfitIncludeVAT.ToString(myClass.GetDecimalPlacesFormatString()));

										dr[iYearRead.ToString() + ":Unit"] = dUnit + Convert.ToDecimal(dr[iYearRead.ToString() + ":Unit"]);
										dTotalUnit = dTotalUnit + dUnit;
										TotalAllUnitOfYear[iYearRead - iStartYear] = TotalAllUnitOfYear[iYearRead - iStartYear] + dUnit;
										if (cbPriceType.SelectedIndex == 0)
										{
											dr[iYearRead.ToString() + ":Price"] = dTotalPriceExcludeVAT + Convert.ToDecimal(dr[iYearRead.ToString() + ":Price"]);
											dr[iYearRead.ToString() + ":Profit"] = dTotalProfitExcludeVAT + Convert.ToDecimal(dr[iYearRead.ToString() + ":Profit"]);
										
											dTotalPrice = dTotalPrice + dTotalPriceExcludeVAT;
											dTotalProfit = dTotalProfit + dTotalProfitExcludeVAT;

											TotalAllPriceOfYear[iYearRead - iStartYear] = TotalAllPriceOfYear[iYearRead - iStartYear] + dTotalPriceExcludeVAT;
											TotalAllProfitOfYear[iYearRead - iStartYear] = TotalAllProfitOfYear[iYearRead - iStartYear] + dTotalProfitExcludeVAT;
										}
										else
										{
											dr[iYearRead.ToString() + ":Price"] = dTotalPriceIncludeVAT + Convert.ToDecimal(dr[iYearRead.ToString() + ":Price"]);
											dr[iYearRead.ToString() + ":Profit"] = dTotalProfitIncludeVAT + Convert.ToDecimal(dr[iYearRead.ToString() + ":Profit"]);
										
											dTotalPrice = dTotalPrice + dTotalPriceIncludeVAT;
											dTotalProfit = dTotalProfit + dTotalProfitIncludeVAT;

											TotalAllPriceOfYear[iYearRead - iStartYear] = TotalAllPriceOfYear[iYearRead - iStartYear] + dTotalPriceIncludeVAT;
											TotalAllProfitOfYear[iYearRead - iStartYear] = TotalAllProfitOfYear[iYearRead - iStartYear] + dTotalProfitIncludeVAT;
										}
										iIndex = iIndex + 1;
									}
									else
									{
										bNext = false;
									}
								}
								dr["TotalUnit"] = dTotalUnit;
								dr["TotalPrice"] = dTotalPrice;
								dr["TotalProfit"] = dTotalProfit;

								dTotalAllUnit = dTotalAllUnit + dTotalUnit;
								dTotalAllPrice = dTotalAllPrice + dTotalPrice;
								dTotalAllProfit = dTotalAllProfit + dTotalProfit;

								CustomerDataSet.Tables["Yearly"].Rows.Add(dr);
							}
						}
						pbPercent.Value = 0;
						pbPercent.Visible = false;

						if (bError)
						{
							// Customer Total row for the range, using the per-year sums from the
							// offset arrays and the grand totals.
							dr = CustomerDataSet.Tables["Yearly"].NewRow();
							dr["CustomerID"] = 0;
							dr["CustomerName"] = " Total (รวมทั้งสิ้น)";
							dr["TotalUnit"] = dTotalAllUnit;
							dr["TotalPrice"] = dTotalAllPrice;
							dr["TotalProfit"] = dTotalAllProfit;
							for (iYearRead = iStartYear; iYearRead <= iEndYear; iYearRead++)
							{
								dr[iYearRead.ToString() + ":Unit"] = TotalAllUnitOfYear[iYearRead - iStartYear];
								dr[iYearRead.ToString() + ":Price"] = TotalAllPriceOfYear[iYearRead - iStartYear];
								dr[iYearRead.ToString() + ":Profit"] = TotalAllProfitOfYear[iYearRead - iStartYear];
							}

							CustomerDataSet.Tables["Yearly"].Rows.InsertAt(dr, 0);

							InitGridCustomer();

							lbNumberItemsCustomer.Text = dtGCustomer.RowCount.ToString() + " รายการ";
						}
					}
					else
					{
						// Reached when the end year is not later than the start year. No query
						// runs and no table is touched in this case.
						bError = false;
						strMessage = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
					}
				}
			}
			// Reached on every path that does not throw. The connection opened at the top is
			// therefore closed before any message box is shown.
			sqlConnection1.Close();
			this.Cursor = Cursors.Default;

			// A single message box reports the failure text, from the officer check, the chart
			// clearing, a query or the year check.
			if (!bError)
			{
				MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
