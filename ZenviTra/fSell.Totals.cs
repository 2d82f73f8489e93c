/*
 * Works out the running totals of the sale form and opens the line-edit dialog. The totals cover
 * the item sum, bill-level discounts, service charge, the VAT split, points and an optional
 * estimated profit. CalculateSumMoney is the entry point: it totals the product grid and writes
 * lbMoney and lbDCPMT, then calls CalculateTotalPrice, which reads those labels back and writes
 * the VAT and total labels. CalculateProfit, called after that, reads lbSumMoney and lbTotalPrice
 * in turn. Since each step parses label text written by the step before, the call order inside
 * CalculateSumMoney matters. btEditClick loads the selected grid row and its neighbours into
 * fSellProductEdit and refreshes the side panels afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using Janus.Windows.GridEX;
using ZenviTra;
namespace ZenviTra
{
	/// <summary>
	/// Summary description for fSell.
	/// </summary>
	public partial class fSell : System.Windows.Forms.Form
	{
        /// <summary>
        /// Recalculates every total from the rows currently in dtGProduct, then sets the unit
        /// count, net money, points and, through CalculateTotalPrice and CalculateProfit, the
        /// price, VAT and profit labels.
        /// </summary>
        public void CalculateSumMoney()
		{
			decimal dSumMoney;
			decimal dTotalDC;
			decimal dProfit;

			decimal dNumber;

			decimal dNumSPerPack;
			decimal dPointPerSUnit;

			long lType;
			bool bCanCollectPoint;

			dSumMoney = 0;
			dProfit = 0;

			dNumber = 0;

			dNumSPerPack = 0;

			lType = 0;

			bCanCollectPoint = false;

			// RefreshPMT runs before lbDCPMT is parsed below, so the discount starting value is
			// whatever that label shows after this call.
			RefreshPMT();

            try
            {
                // Commas are stripped before parsing; any text that still fails to convert starts
                // the discount total at 0 instead of raising.
                dTotalDC = Convert.ToDecimal(myClass.CutComma(lbDCPMT.Text));
            }
            catch
            {
                dTotalDC = 0;
            }

			// Each package row's Discount is added onto the starting value, and the sum is written
			// back to lbDCPMT at the next step, so lbDCPMT holds the combined figure that later
			// steps subtract.
			for(int i = 0;i < this.SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Rows.Count;i++)
			{
				dTotalDC += Convert.ToDecimal(SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Rows[i]["Discount"]);
			}
			

			lbDCPMT.Text = dTotalDC.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

			// Reset before the loop so product points are summed afresh on each recalculation
			// rather than added to the previous total.
			this.m_dPointReceiveFromProduct = 0;

			for(int i = 0;i < this.dtGProduct.RowCount;i++)
			{
				lType = Convert.ToInt32(this.dtGProduct.GetRow(i).Cells["Type"].Value);

				dSumMoney += Convert.ToDecimal(this.dtGProduct.GetRow(i).Cells["SumPrice"].Value);

				// Types 0 and 1 count toward the unit total; rows of any other type add to the
				// money sum only.
				if(lType == 0 || lType == 1)	// product,set
				{
					// Despite its name, dProfit here sums the Number column, i.e. the unit count
					// shown in lbTotalUnit, not money.
					dProfit += Convert.ToDecimal(this.dtGProduct.GetRow(i).Cells["Number"].Value);

					if(lType == 0)
					{
						dNumber = Convert.ToDecimal(this.dtGProduct.GetRow(i).Cells["Number"].Value);
						dNumSPerPack = Convert.ToDecimal(this.dtGProduct.GetRow(i).Cells["NumSPerLUnit"].Value);
						if(this.m_bCanCollectPoint)
						{
							bCanCollectPoint = Convert.ToBoolean(this.dtGProduct.GetRow(i).Cells["CanCollectPoint"].Value);
							dPointPerSUnit = Convert.ToDecimal(this.dtGProduct.GetRow(i).Cells["PointPerSUnit"].Value);
							if(bCanCollectPoint)
							{
								// Points for a type 0 row are packs times small units per pack
								// times points per small unit, e.g. 2 × 12 × 0.5 = 12 points. They
								// are only added when the form-level m_bCanCollectPoint and the
								// row's CanCollectPoint flag are both true.
								this.m_dPointReceiveFromProduct += (dNumber * dNumSPerPack * dPointPerSUnit);
							}
						}
					}
				}
			}

			// Whole numbers are shown without decimals, e.g. "5 Unit"; fractional totals use the
			// configured decimal format with thousands commas.
			if(myClass.IsInteger(dProfit))
			{
				this.lbTotalUnit.Text = dProfit.ToString("#0") + " Unit";
			}
			else
			{
				this.lbTotalUnit.Text = dProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " Unit";
			}

			// Net money is the grid total minus the point discount and the combined package
			// discount; e.g. 1,000 − 50 − 50 = 900 goes to lbMoney.
			dSumMoney = dSumMoney - Convert.ToDecimal(myClass.CutComma(this.lbDCPoint.Text)) - Convert.ToDecimal(myClass.CutComma(this.lbDCPMT.Text));

			this.lbMoney.Text = dSumMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

			// Must run after lbMoney and lbDCPMT are written above, because CalculateTotalPrice
			// parses both labels.
			CalculateTotalPrice();

			// Profit needs a database round trip, so it runs only when the user may view profit
			// and the realtime-profit setting is on.
			if(this.m_bCanViewProfit && myClass.bShowProfitRealtimeWhenSell)	// calculate profit
			{
				CalculateProfit();
			}

			// Called before m_dPointReceiveFromCPoint is read just below.
			RefreshCPoint();

			// When m_bSaveOriginalEditBillBeforeCancel is set, m_dPointReceive keeps its existing
			// value instead of being recomputed from products and CPoint.
			if(this.m_bSaveOriginalEditBillBeforeCancel == false)
			{
                // Calculate Sell Point	
                this.m_dPointReceive = this.m_dPointReceiveFromProduct + this.m_dPointReceiveFromCPoint;
            }

			// Formatting with the decimal-places format string and parsing back rounds the points
			// to the configured number of places.
			this.m_dPointReceive = Convert.ToDecimal(this.m_dPointReceive.ToString(myClass.GetDecimalPlacesFormatString()));

			if(myClass.IsInteger(this.m_dPointReceive))
			{
				this.lbTotalPoint.Text = m_dPointReceive.ToString("#0") + " Point";
			}
			else
			{
				this.lbTotalPoint.Text = m_dPointReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " Point";
			}
		}

		/// <summary>
		/// Turns the net money into the displayed price before VAT, the non-VAT and VAT-able
		/// portions, VAT, service charge and grand total. It applies the percent, cash and coupon
		/// discounts and the sale rounding rule, and it also sets m_dDiscountMoney and
		/// m_dAdjustMoney.
		/// </summary>
		private void CalculateTotalPrice()
		{
			decimal dSumPrice;

			decimal BeforeCal;
			decimal BeforeCal2;

			decimal dPriceNV;
			decimal dPriceV;

			decimal dSumMoney;
			decimal dVat;

			decimal dTotalDiscountPerLine;
			decimal dTotalDiscount;

			decimal dDiscountPercent;
			decimal dDiscountCash;
			decimal dCoupon;

			decimal dChargePercent;

			decimal dPercentVat;

			decimal dTotalPrice;
			decimal dPriceBV;

			decimal dTotalPriceInCludeVat;

			decimal dTotalPriceAR;

			DataRow[] foundRows = null;

			dSumPrice = 0;
			dPriceNV = 0;

			// Adding the point and package discounts back onto lbMoney gives the bill before those
			// discounts (BeforeCal).
			dTotalDiscountPerLine = Convert.ToDecimal(myClass.CutComma(this.lbDCPoint.Text)) + Convert.ToDecimal(myClass.CutComma(this.lbDCPMT.Text));
			dSumMoney = Convert.ToDecimal(myClass.CutComma(this.lbMoney.Text));

			BeforeCal = dSumMoney + dTotalDiscountPerLine;

			// Only ProductDataSet rows whose VatStatus is false count toward the non-VAT amount.
			foundRows = this.ProductDataSet.Tables["Product"].Select("VatStatus = false");

			for(int i = 0;i < foundRows.Length;i++)
			{
				dSumPrice += Convert.ToDecimal(foundRows[i]["SumPrice"]);
			}

			dTotalDiscount = 0;

			// The non-VAT subtotal is scaled by the same ratio the line discounts removed.
			// Example: gross 1,000, net 900, non-VAT 200 gives 200 × 900 / 1,000 = 180. The guard
			// leaves it 0 when the gross is 0.
			if(BeforeCal != 0)
			{
				dTotalDiscount = dSumPrice * dSumMoney / BeforeCal;
				dTotalDiscount = Convert.ToDecimal(dTotalDiscount.ToString(myClass.GetDecimalPlacesFormatString()));
			}

			BeforeCal2 = dSumMoney - dTotalDiscount;

			// 
			// Force Set Data
			//
			if(this.tbDCPercent.Text != "" && this.tbDCPercent.Text != ".")
			{
				// An empty box or a lone "." counts as 0; the same rule is used for the cash,
				// charge and VAT boxes below.
				dDiscountPercent = Convert.ToDecimal(this.tbDCPercent.Text);
			}
			else
			{
                dDiscountPercent = 0;
			}

			if(this.tbDCCash.Text != "" && this.tbDCCash.Text != ".")
			{
				dDiscountCash = Convert.ToDecimal(this.tbDCCash.Text);
			}
			else
			{
                dDiscountCash = 0;
			}

			dCoupon = Convert.ToDecimal(myClass.CutComma(this.lbDCCoupon.Text));

			// The percent discount is taken from the net money after line discounts, e.g. 5% of
			// 900 = 45, then rounded to the configured places.
			dDiscountPercent = (dSumMoney * dDiscountPercent) / 100;
			dDiscountPercent = Convert.ToDecimal(dDiscountPercent.ToString(myClass.GetDecimalPlacesFormatString()));

			// Percent amount, cash discount and coupon are summed into one bill discount, stored
			// in m_dDiscountMoney for both VAT branches.
			dDiscountCash = dDiscountPercent + dDiscountCash + dCoupon;

			this.m_dDiscountMoney = dDiscountCash;

			// Conpoun

			decimal dCalChangeMoney = 0;

			if(this.tbChargePercent.Text != "" && this.tbChargePercent.Text != ".")
			{
				dChargePercent = Convert.ToDecimal(this.tbChargePercent.Text);
			}
			else
			{
				dChargePercent = 0;
			}

			if(this.tbPercentVat.Text != "" && this.tbPercentVat.Text != ".")
			{
				dPercentVat = Convert.ToDecimal(this.tbPercentVat.Text);
			}
			else
			{
				dPercentVat = 0;
			}

			// Index 0 is the branch where VAT is added on top of the price; the other branch
			// treats the price as already including VAT.
			if(this.cbVatType.SelectedIndex == 0)
			{
				dPriceBV = dSumMoney  - this.m_dDiscountMoney;

				// The service charge is a percent of the discounted price, e.g. 10% of 855 = 85.5,
				// and is added before rounding.
				dCalChangeMoney = (decimal)(dPriceBV * ( dChargePercent/100));

				dCalChangeMoney = Convert.ToDecimal(dCalChangeMoney.ToString(myClass.GetDecimalPlacesFormatString()));

				dPriceBV = dPriceBV + dCalChangeMoney;

				// In normal use the total is rounded by the strSellTotalPriceRounding rule. While
				// m_bSaveOriginalEditBillBeforeCancel is set, the saved pre-edit amount is used so
				// the original bill keeps its total.
				if(this.m_bSaveOriginalEditBillBeforeCancel == false)
				{
                    dTotalPriceAR = myClass.RoundingDecimal(strSellTotalPriceRounding, dPriceBV);
				}
				else
				{
					dTotalPriceAR = this.m_dPriceBVBeforeEdit;
				}

				// m_dAdjustMoney records the rounding difference, e.g. rounded 941 minus computed
				// 940.5 = 0.5.
				this.m_dAdjustMoney = dTotalPriceAR - dPriceBV;

				dPriceBV = dTotalPriceAR;

				if(dSumMoney > 0)
				{
					// The non-VAT share is rescaled to the rounded price, using the same ratio as
					// before. With dSumMoney 0 it stays 0, which avoids division by zero.
					dPriceNV = (dTotalDiscount * dPriceBV)/ dSumMoney;
					dPriceNV = Convert.ToDecimal(dPriceNV.ToString(myClass.GetDecimalPlacesFormatString()));
				}

				dPriceV = dPriceBV - dPriceNV;
				// VAT applies only to the VAT-able part, e.g. price 900, non-VAT 180, 7% gives 720
				// × 7 / 100 = 50.40 and a total of 950.40.
				dVat = (dPriceV * dPercentVat) / 100;
				dVat = Convert.ToDecimal(dVat.ToString(myClass.GetDecimalPlacesFormatString()));

				dTotalPrice = dPriceBV + dVat;
			}
			else
			{
				// Here the discounted, charged and rounded amount is itself the grand total, and
				// VAT is extracted from it rather than added.
				dTotalPrice = dSumMoney  - this.m_dDiscountMoney;

				dCalChangeMoney = (decimal)(dTotalPrice * ( dChargePercent/100));
				dCalChangeMoney = Convert.ToDecimal(dCalChangeMoney.ToString(myClass.GetDecimalPlacesFormatString()));
					
				dTotalPrice = dTotalPrice + dCalChangeMoney;

				if(this.m_bSaveOriginalEditBillBeforeCancel == false)
				{
                    dTotalPriceAR = myClass.RoundingDecimal(strSellTotalPriceRounding, dTotalPrice);
				}
				else
				{
					dTotalPriceAR = this.m_dTotalPriceBeforeEdit;
				}
				this.m_dAdjustMoney = dTotalPriceAR - dTotalPrice;

				dTotalPrice = dTotalPriceAR;

				if(dSumMoney > 0)
				{
					dPriceNV = (dTotalDiscount * dTotalPrice)/ dSumMoney;
					dPriceNV = Convert.ToDecimal(dPriceNV.ToString(myClass.GetDecimalPlacesFormatString()));
				}

				dTotalPriceInCludeVat = dTotalPrice - dPriceNV;

				// The VAT-inclusive part is divided by 1 plus the rate, e.g. 720 / 1.07 =
				// 672.897…, rounded; VAT is the remainder, about 47.10.
				dPriceV = ( (dTotalPriceInCludeVat) / ((dPercentVat / 100) + 1));
				dPriceV = Convert.ToDecimal(dPriceV.ToString(myClass.GetDecimalPlacesFormatString()));

				dVat = (dTotalPriceInCludeVat) - dPriceV;
				// The price before VAT is rebuilt as the non-VAT part plus the VAT-free value of
				// the VAT-able part.
				dPriceBV = dPriceNV + dPriceV;
			}

			// Shows the money amounts of the percent discount and the service charge, not the
			// percentages typed in.
			lbDCPercent.Text = dDiscountPercent.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			lbChargePercent.Text = dCalChangeMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

			this.lbPriceNV.Text = dPriceNV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			this.lbPriceV.Text = dPriceV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

			// CalculateProfit parses lbSumMoney and lbTotalPrice, so these labels must be written
			// before it runs.
			this.lbSumMoney.Text = dPriceBV.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			this.lbVat.Text = dVat.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			this.lbTotalPrice.Text = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		}
		/// <summary>
		/// Estimates cost and profit for the bill. It merges SellD quantities per product, prices
		/// each product against Stock lots for this branch in FIFO or LIFO order, and compares the
		/// cost with the price labels written by CalculateTotalPrice.
		/// </summary>
		private void CalculateProfit()
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataReader myReader;

			DataRow[] foundProductRows = null;
			DataRow[] foundCalProfitRows = null;
			DataRow[] foundSellDRows = null;

			DataRow r = null;

			long lPN;
			decimal dNumber;
			decimal dReduceNumber;
			decimal dStock;
			decimal dBuyPrice;
			decimal dPercentVat;
			bool bCanReduce;
			decimal dProfit;
			decimal dProfitPercent;

			decimal dTotalPriceInCludeVat;
			decimal dTotalBuyPrice;
			decimal dTotalPrice;

			decimal dTotalBuyPriceAfterTax;
			decimal dTotalBuyPriceInCludeVatAfterTax;

			decimal dProfitAfterTax;
			decimal dProfitPercentAfterTax;

			long lItem;
			long lSItem;
			decimal dNumberOfSetItem;

			dTotalBuyPriceAfterTax = 0;
			dTotalBuyPriceInCludeVatAfterTax = 0;
			dProfitPercent = 0;
			dProfitPercentAfterTax = 0;

			dTotalPriceInCludeVat = Convert.ToDecimal(myClass.CutComma(this.lbSumMoney.Text));
			dTotalPrice = Convert.ToDecimal(myClass.CutComma(this.lbTotalPrice.Text));

			// CalProfit is a scratch table rebuilt on every call, holding one row per PN with the
			// total quantity to cost.
			this.CalProfitDataSet.Tables["CalProfit"].Rows.Clear();

			// bring number of product that need to reduce before opening conection to database
			foundProductRows = this.SellDDataSet.Tables["SellD"].Select("PN > 0","PN ASC");

			// Rows come sorted by PN, and only rows with PN greater than 0 are read, so rows with
			// PN 0 or below are never costed.
			for(int i = 0;i < foundProductRows.Length;i++)
			{
				lPN = Convert.ToInt32(foundProductRows[i]["PN"]);
				dNumber = Convert.ToDecimal(foundProductRows[i]["Number"]);
	
				lItem = Convert.ToInt32(foundProductRows[i]["Item"]);
				lSItem = Convert.ToInt32(foundProductRows[i]["SItem"]);

				dNumberOfSetItem = 1;

				// A row with SItem greater than 0 is scaled by the Number of the first SellD row
				// that shares its Item value.
				if(lSItem > 0)
				{
					foundSellDRows = this.SellDDataSet.Tables["SellD"].Select("Item = " + lItem.ToString());
					
					if(foundSellDRows.Length > 0)
					{
						dNumberOfSetItem = Convert.ToDecimal(foundSellDRows[0]["Number"]);
					}
				}
				
				// The component quantity is multiplied by that count, e.g. 2 per set × 3 sets = 6,
				// then rounded to the configured places.
				dNumber = dNumber * dNumberOfSetItem;
				dNumber = Convert.ToDecimal(dNumber.ToString(myClass.GetDecimalPlacesFormatString()));

				// If CalProfit already has a row for this product, the quantity is added to it;
				// otherwise a new row is created.
				foundCalProfitRows = this.CalProfitDataSet.Tables["CalProfit"].Select("PN = 0" + lPN.ToString());

				if(foundCalProfitRows.Length != 0)
				{
					dNumber += Convert.ToDecimal(foundCalProfitRows[0]["Number"]);
					foundCalProfitRows[0]["Number"] = dNumber;
				}
				else
				{
					r = this.CalProfitDataSet.Tables["CalProfit"].NewRow();

					r["PN"] = lPN;
					r["Number"] = dNumber;
					this.CalProfitDataSet.Tables["CalProfit"].Rows.Add(r);
				}
			}

			// The wait cursor covers the stretch where one query runs per product on a single open
			// connection.
			this.Cursor = Cursors.WaitCursor;			
			myConnection.Open();

			for(int i = 0;i < this.CalProfitDataSet.Tables["CalProfit"].Rows.Count;i++)
			{
				lPN = Convert.ToInt32(this.CalProfitDataSet.Tables["CalProfit"].Rows[i]["PN"]);
				dNumber = Convert.ToDecimal(this.CalProfitDataSet.Tables["CalProfit"].Rows[i]["Number"]);

				myCommand.CommandText = "SELECT Stock.Number,Stock.BuyPrice,Stock.PercentVat " +
                                               "FROM Stock WHERE Stock.BranchNumber = @BranchNumber AND Stock.PN = @PN " +
											   "AND Stock.CanUseTime <= @CanUseTime";

				myCommand.Parameters.Clear();
				myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
				myCommand.Parameters.AddWithValue("@PN", lPN);
				// Lots usable up to 23:59:59.990 of the date picked in dpDate count, so stock
				// arriving any time that day is included.
				myCommand.Parameters.Add("@CanUseTime", SqlDbType.DateTime).Value = new DateTime(dpDate.Value.Year, dpDate.Value.Month, dpDate.Value.Day, 23, 59, 59, 990);

				// iSellType 0 takes the oldest lots first (ascending CanUseTime); any other value
				// takes the newest first.
				if(iSellType == 0)	// FIFO
				{
					myCommand.CommandText += " ORDER BY Stock.CanUseTime ASC";
				}
				else//lifo
				{
					myCommand.CommandText += " ORDER BY Stock.CanUseTime DESC";
				}

				myReader = myCommand.ExecuteReader();

				bCanReduce = false;

				// Lots are consumed in order until the quantity is covered. Example: need 10, lots
				// 4 @ 50 then 20 @ 55 give 4 × 50 + 6 × 55 = 530 at buy price.
				while(myReader.Read() && bCanReduce == false)
				{
					dStock = myReader.GetDecimal(0);
					dBuyPrice = myReader.GetDecimal(1);

					dPercentVat = myReader.GetDecimal(2);
					// The lot cost including VAT is buy price × (100 + rate) / 100, e.g. 50 at 7%
					// = 53.5.
					dTotalBuyPrice = dBuyPrice * ((100 + dPercentVat) / 100);

					if(dStock >= dNumber)
					{
						dReduceNumber = dNumber * dBuyPrice;
						dReduceNumber = Convert.ToDecimal(dReduceNumber.ToString(myClass.GetDecimalPlacesFormatString()));

						dTotalBuyPriceAfterTax += dReduceNumber;

						dReduceNumber = dNumber * dTotalBuyPrice;
						dReduceNumber = Convert.ToDecimal(dReduceNumber.ToString(myClass.GetDecimalPlacesFormatString()));

						dTotalBuyPriceInCludeVatAfterTax += dReduceNumber;

						dNumber = 0;
						bCanReduce = true;
					}
					else
					{
						dReduceNumber = dStock * dBuyPrice;
						dReduceNumber = Convert.ToDecimal(dReduceNumber.ToString(myClass.GetDecimalPlacesFormatString()));

						dTotalBuyPriceAfterTax += dReduceNumber;

						dReduceNumber = dStock * dTotalBuyPrice;
						dReduceNumber = Convert.ToDecimal(dReduceNumber.ToString(myClass.GetDecimalPlacesFormatString()));

						dTotalBuyPriceInCludeVatAfterTax += dReduceNumber;

						// A short lot is used up in full and the rest carries to the next lot. If
						// all lots run out first, the leftover quantity adds no cost.
						dNumber = dNumber - dStock;
					}
				}

				myReader.Close();
			}

			myConnection.Close();

			this.Cursor = Cursors.Default;

			// dProfit compares lbTotalPrice with VAT-inclusive cost; dProfitAfterTax compares
			// lbSumMoney with cost at plain buy price.
			dProfit = dTotalPrice - dTotalBuyPriceInCludeVatAfterTax;
			dProfitAfterTax = dTotalPriceInCludeVat - dTotalBuyPriceAfterTax;

			if(dTotalPriceInCludeVat != 0)
			{
				dProfitPercent = 100 * dProfit / dTotalPrice;
			}
			if(dTotalPrice != 0)
			{
				dProfitPercentAfterTax = 100 * dProfitAfterTax / dTotalPriceInCludeVat;
			}

			// The label shows both amounts with their percentages, in the configured decimal
			// format with commas.
			lbProfit.Text = 
				"กำไรโดยประมาณ ก่อนหักภาษี = " +
				dProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ( " +
				dProfitPercent.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "% ) หลังหักภาษี = "+
				dProfitAfterTax.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ( " +
				dProfitPercentAfterTax.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "% )";
		}

		/// <summary>
		/// Button handler; all the work is in btEditClick so other callers can reuse it.
		/// </summary>
		private void btEdit_Click(object sender, System.EventArgs e)
		{
			btEditClick();
		}

		/// <summary>
		/// Opens fSellProductEdit modally for the current grid row, with the rows just above and
		/// below it as context, then refreshes the customer display and side panels.
		/// </summary>
		private void btEditClick()
		{
			// Editing is offered only when exactly one grid item is selected; otherwise a
			// localized warning is shown.
			if(this.dtGProduct.SelectedItems.Count == 1)
			{
				int i;

				fSellProductEdit f = new fSellProductEdit();

				i = dtGProduct.Row;

				f.iPosition = i;

				// The dialog gets a back-reference to this form plus the same SellD and SellSN
				// dataset objects, so its edits act on this form's data.
				f.fParent = this;

				f.lLoginONumber = lLoginONumber;
				f.myClass = this.myClass;

				f.SellDDataSet = this.SellDDataSet;
				f.SellSNDataSet = this.SellSNDataSet;

				f.m_bCanEditSellPrice = m_bCanEditSellPrice;
				f.m_bCanUseProductPrice2 = m_bCanUseProductPrice2;
				f.m_bCanUseProductPrice3 = m_bCanUseProductPrice3;
				f.m_bCanUseProductPrice4 = m_bCanUseProductPrice4;
				f.m_bCanUseProductPrice5 = m_bCanUseProductPrice5;
				f.m_bCanChangeProductUnit = this.m_bCanChangeProductUnit;

                // Manual Set
                f.iSellEnableDiscountCash = this.iSellEnableDiscountCash;
                f.iSellChangeProductName = this.iSellChangeProductName;
                f.iSellShowNumStock = this.iSellShowNumStock;
                f.iCalculateAccurateSumPriceLine = this.iCalculateAccurateSumPriceLine;

				// Slot 2 of the dialog holds the current row; slots 1 and 3 hold its neighbours.
				f.lbItem2.Text = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Item"].Value).ToString();
				f.lbPN2.Text = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PN"].Value).ToString();
				// PN 0 and PN -1 are shown as fixed text labels instead of the number.
				if(f.lbPN2.Text == "0")
				{
					f.lbPN2.Text = "สินค้าชุด";
				}
				else if(f.lbPN2.Text == "-1")
				{
					f.lbPN2.Text = "บริการ";
				}

				f.tbProductName2.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Name"].Value).TrimEnd();
				f.lbProductColorName2.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["ProductColorName"].Value).TrimEnd();
				f.lbProductSizeName2.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["ProductSizeName"].Value).TrimEnd();
				f.tbNumber2.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
				f.lbLUnit2.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["LUnit"].Value).TrimEnd();
				f.tbPriceBD2.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString());

				f.tbDiscountCash2.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());

				f.tbDiscountP2.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["DiscountPString"].Value).TrimEnd();
				f.lbRealDiscountP2.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
				f.lbPrice2.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

				f.lbMoney2.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
				f.tbComment2.Text = Convert.ToString(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["Comment"].Value).TrimEnd();

				// show stock
				f.lbStock2.Text = Convert.ToDecimal(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());

				// A missing VolumeID is passed to the dialog as 0.
				if(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["VolumeID"].Value != DBNull.Value)
				{
					f.m_lVolumeID2 = Convert.ToInt32(this.dtGProduct.GetRow(this.dtGProduct.Row).Cells["VolumeID"].Value);
				}
				else
				{
					f.m_lVolumeID2 = 0;
				}

				// Store Previous Product Information
				if(i > 0)
				{
					// Slot 1 is filled only when a previous row exists, so on the first row it
					// keeps the dialog's defaults.
					f.lbItem1.Text = Convert.ToInt32(this.dtGProduct.GetRow(i-1).Cells["Item"].Value).ToString();
					f.lbPN1.Text = Convert.ToInt32(this.dtGProduct.GetRow(i-1).Cells["PN"].Value).ToString();
					if(f.lbPN1.Text == "0")
					{
						f.lbPN1.Text = "สินค้าชุด";
					}
					else if(f.lbPN1.Text == "-1")
					{
						f.lbPN1.Text = "บริการ";
					}

					f.lbProductName1.Text = Convert.ToString(this.dtGProduct.GetRow(i-1).Cells["Name"].Value).TrimEnd();
					f.lbProductColorName1.Text = Convert.ToString(this.dtGProduct.GetRow(i-1).Cells["ProductColorName"].Value).TrimEnd();
					f.lbProductSizeName1.Text = Convert.ToString(this.dtGProduct.GetRow(i-1).Cells["ProductSizeName"].Value).TrimEnd();
					f.lbNumber1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i-1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbLUnit1.Text = Convert.ToString(this.dtGProduct.GetRow(i-1).Cells["LUnit"].Value).TrimEnd();
					f.lbPriceBD1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i-1).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString());

					f.lbDiscountCash1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i-1).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbDiscountP1.Text = Convert.ToString(this.dtGProduct.GetRow(i-1).Cells["DiscountPString"].Value);
					f.lbRealDiscountP1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i-1).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbPrice1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i-1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

					f.lbMoney1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i-1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					f.lbComment1.Text = Convert.ToString(this.dtGProduct.GetRow(i-1).Cells["Comment"].Value).TrimEnd();

					// show stock
					f.lbStock1.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i-1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());

					if(this.dtGProduct.GetRow(i-1).Cells["VolumeID"].Value != DBNull.Value)
					{
						f.m_lVolumeID1 = Convert.ToInt32(this.dtGProduct.GetRow(i-1).Cells["VolumeID"].Value);
					}
					else
					{
						f.m_lVolumeID1 = 0;
					}
				}

				if(i < dtGProduct.RowCount - 1)
				{
					// Slot 3 is filled only when a next row exists.
					f.lbItem3.Text = Convert.ToInt32(this.dtGProduct.GetRow(i+1).Cells["Item"].Value).ToString();
					f.lbPN3.Text = Convert.ToInt32(this.dtGProduct.GetRow(i+1).Cells["PN"].Value).ToString();
					if(f.lbPN3.Text == "0")
					{
						f.lbPN3.Text = "สินค้าชุด";
					}
					else if(f.lbPN3.Text == "-1")
					{
						f.lbPN3.Text = "บริการ";
					}

					f.lbProductName3.Text = Convert.ToString(this.dtGProduct.GetRow(i+1).Cells["Name"].Value).TrimEnd();
					f.lbProductColorName3.Text = Convert.ToString(this.dtGProduct.GetRow(i+1).Cells["ProductColorName"].Value).TrimEnd();
					f.lbProductSizeName3.Text = Convert.ToString(this.dtGProduct.GetRow(i+1).Cells["ProductSizeName"].Value).TrimEnd();
					f.lbNumber3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i+1).Cells["Number"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbLUnit3.Text = Convert.ToString(this.dtGProduct.GetRow(i+1).Cells["LUnit"].Value).TrimEnd();
					f.lbPriceBD3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i+1).Cells["PriceBD"].Value).ToString(myClass.GetDecimalPlacesFormatString());

					f.lbDiscountCash3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i+1).Cells["DiscountCash"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbDiscountP3.Text = Convert.ToString(this.dtGProduct.GetRow(i+1).Cells["DiscountPString"].Value);
					f.lbRealDiscountP3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i+1).Cells["DiscountP"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbPrice3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i+1).Cells["Price"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());

					f.lbMoney3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i+1).Cells["SumPrice"].Value).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					f.lbComment3.Text = Convert.ToString(this.dtGProduct.GetRow(i+1).Cells["Comment"].Value).TrimEnd();
					// show stock
					f.lbStock3.Text = Convert.ToDecimal(this.dtGProduct.GetRow(i+1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());

					if(this.dtGProduct.GetRow(i+1).Cells["VolumeID"].Value != DBNull.Value)
					{
						f.m_lVolumeID3 = Convert.ToInt32(this.dtGProduct.GetRow(i+1).Cells["VolumeID"].Value);
					}
					else
					{
						f.m_lVolumeID3 = 0;
					}
				}

				// Blocks until the dialog closes, so the display and label below reflect any
				// changes it made.
				f.ShowDialog();

				// Shows "Edit Item" and the current total on the customer display, with the total
				// also passed as numeric arguments.
				myClass.ShowCustomerDisplay(0,"Edit Item","Total = " + this.lbTotalPrice.Text,0,0,Convert.ToDecimal(myClass.CutComma(this.lbTotalPrice.Text)),Convert.ToDecimal(myClass.CutComma(this.lbTotalPrice.Text)),2);
			
				// forward to language
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditClickText1", out m_strFormLangObjectText, out m_fFormLangFont);
				// The last-input caption text comes from the form's language dataset.
				this.lbLastInputItem.Text = m_strFormLangObjectText;
			}
			else
			{
				// forward to language
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
				MessageBox.Show(m_strFormLangObjectText,"Guide message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}

			// Focus returns to the grid only when it still has rows.
			if(this.dtGProduct.RowCount > 0)
			{
				this.dtGProduct.Focus();
			}

			// Serial number, expiry and product-set panels are refreshed after every call,
			// including when no single row was selected.
			ShowSerialNumber((int)Def.ShowSerialNumberType.Show);

            // Expire
            ShowExpire((int)Def.ShowSerialNumberType.Show);

            // Product Set
            ShowProductSet();
		}

	}
}
