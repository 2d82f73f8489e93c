/*
 * Recalculates base price, unit price and line total for the Type 0 lines of one product when
 * quantity tiers apply, writing the results into both the Product table of ProductDataSet and the
 * matching SalesOrderD row, linked by Item. Lines are grouped either by PN and LUnit or, when the
 * product carries a VolumeID, by every line sharing that VolumeID. The quantities of the group are
 * summed and passed to myClass.GetVolumePrice to get a tier price. The price type chosen in
 * cbPriceType, the CustomerPrice column and the rounding flag iCalculateAccurateSumPriceLine all
 * shape the stored figures.
 */
namespace ZenviTra
{
	public partial class fSalesOrder : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// PNIn and LUnitIn pick the product lines to reprice. The line whose Item equals
		/// ExceptPriceAtItem keeps its stored PriceBD. With the default 0, only a line whose Item
		/// is 0 is excepted. Nothing is returned; changes are made in place on the DataRows.
		/// </summary>
		public void CalculateVolumePrice(long PNIn, string LUnitIn, long ExceptPriceAtItem = 0)
		{
			global::System.Data.DataRow[] orderRows = null;
			global::System.Data.DataRow[] productRows = null;
			decimal totalNumber = default(decimal);
			long lItem = 0L;
			decimal price1 = default(decimal);
			decimal price2 = default(decimal);
			decimal price3 = default(decimal);
			decimal price4 = default(decimal);
			decimal price5 = default(decimal);
			decimal numPrice2 = default(decimal);
			decimal numPrice3 = default(decimal);
			decimal numPrice4 = default(decimal);
			decimal numPrice5 = default(decimal);
			// Starts at -1, the same value the CustomerPrice checks below compare against.
			decimal customerPrice = -1m;
			decimal number = default(decimal);
			decimal priceBD = default(decimal);
			decimal discountP = default(decimal);
			decimal discountCash = default(decimal);
			decimal price = default(decimal);
			decimal sumPrice = default(decimal);
			decimal volumePrice = default(decimal);
			decimal typePrice = default(decimal);
			long volumeId = 0L;
			// Single quotes in the unit are doubled so the value stays one literal inside the
			// DataTable filter expression. A null unit is matched as an empty string.
			productRows = this.ProductDataSet.Tables["Product"].Select("Type = 0 AND PN = " + PNIn + " AND LUnit = '" + (LUnitIn ?? string.Empty).Replace("'", "''") + "'");
			volumeId = 0L;
			// Only the first matching row's VolumeID decides which path runs; a null VolumeID
			// counts as 0.
			if (productRows.Length != 0 && !productRows[0].IsNull("VolumeID"))
			{
				volumeId = global::System.Convert.ToInt32(productRows[0]["VolumeID"], global::System.Globalization.CultureInfo.CurrentCulture);
			}
			if (volumeId == 0L)
			{
				if (productRows.Length != 0)
				{
					// Tier limits, tier prices and CustomerPrice come from the last matching row,
					// so every line of this PN and unit is priced from that one row's settings.
					numPrice2 = global::System.Convert.ToDecimal(productRows[productRows.Length - 1]["NumPrice2"], global::System.Globalization.CultureInfo.CurrentCulture);
					numPrice3 = global::System.Convert.ToDecimal(productRows[productRows.Length - 1]["NumPrice3"], global::System.Globalization.CultureInfo.CurrentCulture);
					numPrice4 = global::System.Convert.ToDecimal(productRows[productRows.Length - 1]["NumPrice4"], global::System.Globalization.CultureInfo.CurrentCulture);
					numPrice5 = global::System.Convert.ToDecimal(productRows[productRows.Length - 1]["NumPrice5"], global::System.Globalization.CultureInfo.CurrentCulture);
					price1 = global::System.Convert.ToDecimal(productRows[productRows.Length - 1]["Price1"], global::System.Globalization.CultureInfo.CurrentCulture);
					price2 = global::System.Convert.ToDecimal(productRows[productRows.Length - 1]["Price2"], global::System.Globalization.CultureInfo.CurrentCulture);
					price3 = global::System.Convert.ToDecimal(productRows[productRows.Length - 1]["Price3"], global::System.Globalization.CultureInfo.CurrentCulture);
					price4 = global::System.Convert.ToDecimal(productRows[productRows.Length - 1]["Price4"], global::System.Globalization.CultureInfo.CurrentCulture);
					price5 = global::System.Convert.ToDecimal(productRows[productRows.Length - 1]["Price5"], global::System.Globalization.CultureInfo.CurrentCulture);
					customerPrice = global::System.Convert.ToDecimal(productRows[productRows.Length - 1]["CustomerPrice"], global::System.Globalization.CultureInfo.CurrentCulture);
					// Lines are repriced on this path only when CustomerPrice holds -1; any other
					// value leaves every row of the product untouched.
					if (customerPrice == -1m)
					{
						// The tier is chosen from the combined quantity of all lines of this PN
						// and unit. For example, lines of 4 and 7 give 11, not two separate small
						// quantities.
						for (int i = 0; i < productRows.Length; i++)
						{
							totalNumber += global::System.Convert.ToDecimal(productRows[i]["Number"], global::System.Globalization.CultureInfo.CurrentCulture);
						}
						// When GetVolumePrice returns false, no row is changed.
						if (this.myClass.GetVolumePrice(totalNumber, price1, price2, price3, price4, price5, numPrice2, numPrice3, numPrice4, numPrice5, out volumePrice))
						{
							for (int j = 0; j < productRows.Length; j++)
							{
								lItem = global::System.Convert.ToInt32(productRows[j]["Item"], global::System.Globalization.CultureInfo.CurrentCulture);
								number = global::System.Convert.ToDecimal(productRows[j]["Number"], global::System.Globalization.CultureInfo.CurrentCulture);
								discountP = global::System.Convert.ToDecimal(productRows[j]["DiscountP"], global::System.Globalization.CultureInfo.CurrentCulture);
								discountCash = global::System.Convert.ToDecimal(productRows[j]["DiscountCash"], global::System.Globalization.CultureInfo.CurrentCulture);
								// The excepted lItem keeps its stored PriceBD, so a price set by
								// hand on that line survives the volume recalculation. Its
								// discounts and totals are still recomputed.
								if (lItem != ExceptPriceAtItem)
								{
									// The base price is the lowest of the tier price, the price
									// for the selected price type and, when set, CustomerPrice.
									// For example, a tier price of 9 with Price2 at 8 and price
									// type index 1 gives 8.
									priceBD = volumePrice;
									// Indexes 0 to 4 map to Price1 to Price5. Any other index,
									// including -1 when nothing is selected, falls back to Price1.
									switch (this.cbPriceType.SelectedIndex)
									{
									case 0:
										typePrice = price1;
										break;
									case 1:
										typePrice = price2;
										break;
									case 2:
										typePrice = price3;
										break;
									case 3:
										typePrice = price4;
										break;
									case 4:
										typePrice = price5;
										break;
									default:
										typePrice = price1;
										break;
									}
									if (typePrice < priceBD)
									{
										priceBD = typePrice;
									}
									if (customerPrice != -1m && customerPrice < priceBD)
									{
										priceBD = customerPrice;
									}
								}
								else
								{
									priceBD = global::System.Convert.ToDecimal(productRows[j]["PriceBD"], global::System.Globalization.CultureInfo.CurrentCulture);
								}
								// Percent discount first, then the cash discount per unit. For
								// example, PriceBD 100, DiscountP 10 and DiscountCash 5 give 100 ×
								// 0.9 − 5 = 85.
								price = priceBD * ((100m - discountP) / 100m) - discountCash;
								// When the flag is 0, the unit price is rounded before the line
								// total is built. Otherwise the total uses the unrounded price.
								// For example, with a two-place format, 0.3333 × 3 gives 0.99 when
								// rounded first and 1.00 when not.
								if (this.iCalculateAccurateSumPriceLine == 0)
								{
									price = global::System.Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()), global::System.Globalization.CultureInfo.CurrentCulture);
								}
								// A cash discount larger than the discounted price is cut back so
								// the unit price stops at zero. For example, PriceBD 10, DiscountP
								// 0 and DiscountCash 12 give −2, so DiscountCash becomes 10 and
								// Price becomes 0.
								if (price < 0m && priceBD > 0m)
								{
									discountCash += global::System.Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()), global::System.Globalization.CultureInfo.CurrentCulture);
									price = default(decimal);
								}
								// The total is rounded to the format's decimal places by
								// formatting it as text and parsing it back in the current
								// culture.
								sumPrice = price * number;
								sumPrice = global::System.Convert.ToDecimal(sumPrice.ToString(this.myClass.GetDecimalPlacesFormatString()), global::System.Globalization.CultureInfo.CurrentCulture);
								// Price is rounded last, so in the unrounded mode the stored total
								// may differ from stored Price × Number.
								price = global::System.Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()), global::System.Globalization.CultureInfo.CurrentCulture);
								// The Product row and the SalesOrderD row must hold the same four
								// values. Both are written here.
								productRows[j]["PriceBD"] = priceBD;
								productRows[j]["DiscountCash"] = discountCash;
								productRows[j]["Price"] = price;
								productRows[j]["SumPrice"] = sumPrice;
								// Only the first SalesOrderD row with this Item is updated. If
								// none exists, only the Product row changes.
								orderRows = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("Type = 0 AND Item = " + lItem.ToString());
								if (orderRows.Length != 0)
								{
									orderRows[0]["PriceBD"] = priceBD;
									orderRows[0]["DiscountCash"] = discountCash;
									orderRows[0]["Price"] = price;
									orderRows[0]["SumPrice"] = sumPrice;
								}
							}
						}
					}
				}
			}
			else
			{
				// The group now spans every Type 0 line with this VolumeID, which can include
				// other PN and unit combinations.
				productRows = this.ProductDataSet.Tables["Product"].Select("Type = 0 AND VolumeID = " + volumeId);
				if (productRows.Length != 0)
				{
					for (int k = 0; k < productRows.Length; k++)
					{
						// The tier is chosen from the quantity of the whole volume group.
						totalNumber += global::System.Convert.ToDecimal(productRows[k]["Number"], global::System.Globalization.CultureInfo.CurrentCulture);
					}
					// Unlike the PN path, each row here uses its own tier limits, tier prices and
					// CustomerPrice against the shared group total.
					for (int l = 0; l < productRows.Length; l++)
					{
						numPrice2 = global::System.Convert.ToDecimal(productRows[l]["NumPrice2"], global::System.Globalization.CultureInfo.CurrentCulture);
						numPrice3 = global::System.Convert.ToDecimal(productRows[l]["NumPrice3"], global::System.Globalization.CultureInfo.CurrentCulture);
						numPrice4 = global::System.Convert.ToDecimal(productRows[l]["NumPrice4"], global::System.Globalization.CultureInfo.CurrentCulture);
						numPrice5 = global::System.Convert.ToDecimal(productRows[l]["NumPrice5"], global::System.Globalization.CultureInfo.CurrentCulture);
						price1 = global::System.Convert.ToDecimal(productRows[l]["Price1"], global::System.Globalization.CultureInfo.CurrentCulture);
						price2 = global::System.Convert.ToDecimal(productRows[l]["Price2"], global::System.Globalization.CultureInfo.CurrentCulture);
						price3 = global::System.Convert.ToDecimal(productRows[l]["Price3"], global::System.Globalization.CultureInfo.CurrentCulture);
						price4 = global::System.Convert.ToDecimal(productRows[l]["Price4"], global::System.Globalization.CultureInfo.CurrentCulture);
						price5 = global::System.Convert.ToDecimal(productRows[l]["Price5"], global::System.Globalization.CultureInfo.CurrentCulture);
						customerPrice = global::System.Convert.ToDecimal(productRows[l]["CustomerPrice"], global::System.Globalization.CultureInfo.CurrentCulture);
						// A row for which GetVolumePrice returns false keeps its old figures while
						// the other rows of the group are still repriced.
						if (this.myClass.GetVolumePrice(totalNumber, price1, price2, price3, price4, price5, numPrice2, numPrice3, numPrice4, numPrice5, out volumePrice))
						{
							lItem = global::System.Convert.ToInt32(productRows[l]["Item"], global::System.Globalization.CultureInfo.CurrentCulture);
							number = global::System.Convert.ToDecimal(productRows[l]["Number"], global::System.Globalization.CultureInfo.CurrentCulture);
							discountP = global::System.Convert.ToDecimal(productRows[l]["DiscountP"], global::System.Globalization.CultureInfo.CurrentCulture);
							discountCash = global::System.Convert.ToDecimal(productRows[l]["DiscountCash"], global::System.Globalization.CultureInfo.CurrentCulture);
							// As on the PN path, the excepted Item keeps its stored PriceBD, while
							// its discounts and totals are recomputed.
							if (lItem != ExceptPriceAtItem)
							{
								priceBD = volumePrice;
								switch (this.cbPriceType.SelectedIndex)
								{
								case 0:
									typePrice = price1;
									break;
								case 1:
									typePrice = price2;
									break;
								case 2:
									typePrice = price3;
									break;
								case 3:
									typePrice = price4;
									break;
								case 4:
									typePrice = price5;
									break;
								default:
									typePrice = price1;
									break;
								}
								if (typePrice < priceBD)
								{
									priceBD = typePrice;
								}
								// Here CustomerPrice is not checked before repricing. A value
								// other than -1 caps PriceBD when it is lower.
								if (customerPrice != -1m && customerPrice < priceBD)
								{
									priceBD = customerPrice;
								}
							}
							else
							{
								priceBD = global::System.Convert.ToDecimal(productRows[l]["PriceBD"], global::System.Globalization.CultureInfo.CurrentCulture);
							}
							// Same formula and rounding steps as the PN path, so both paths store
							// figures calculated the same way.
							price = priceBD * ((100m - discountP) / 100m) - discountCash;
							if (this.iCalculateAccurateSumPriceLine == 0)
							{
								price = global::System.Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()), global::System.Globalization.CultureInfo.CurrentCulture);
							}
							if (price < 0m && priceBD > 0m)
							{
								discountCash += global::System.Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()), global::System.Globalization.CultureInfo.CurrentCulture);
								price = default(decimal);
							}
							sumPrice = price * number;
							sumPrice = global::System.Convert.ToDecimal(sumPrice.ToString(this.myClass.GetDecimalPlacesFormatString()), global::System.Globalization.CultureInfo.CurrentCulture);
							price = global::System.Convert.ToDecimal(price.ToString(this.myClass.GetDecimalPlacesFormatString()), global::System.Globalization.CultureInfo.CurrentCulture);
							productRows[l]["PriceBD"] = priceBD;
							productRows[l]["DiscountCash"] = discountCash;
							productRows[l]["Price"] = price;
							productRows[l]["SumPrice"] = sumPrice;
							// Each row's results are mirrored into its SalesOrderD row by Item, as
							// on the PN path.
							orderRows = this.SalesOrderDDataSet.Tables["SalesOrderD"].Select("Type = 0 AND Item = " + lItem.ToString());
							if (orderRows.Length != 0)
							{
								orderRows[0]["PriceBD"] = priceBD;
								orderRows[0]["DiscountCash"] = discountCash;
								orderRows[0]["Price"] = price;
								orderRows[0]["SumPrice"] = sumPrice;
							}
						}
					}
				}
			}
		}
	}
}
