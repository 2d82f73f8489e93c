/*
 * Recalculates the promotion discounts for the sales order held in the form's DataSets and shows
 * their total on a label. It first gives every product line a remaining quantity that promotions
 * may use, in the smallest unit, and zeroes each line's DiscountRow. It then walks the available
 * promotions and applies each one repeatedly while the order still has enough remaining quantity,
 * by one of fourteen rules chosen by its Type. Each attempt is a trial on NumRemainTemp and the
 * SalesOrderDPMTTemp scratch table. Only a successful attempt is passed to AddDataToSalesOrderPMT,
 * copied into NumRemain and spread over the touched lines' DiscountRow. Because NumRemain is
 * shared, units used by one promotion are no longer available to the promotions that come after
 * it.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public partial class fSalesOrder : System.Windows.Forms.Form
	{

		/// <summary>
		/// Rebuilds all promotion results from scratch on every call, so it can run after any
		/// change to the order. It overwrites NumRemain, NumRemainTemp, NumUse and DiscountRow on
		/// SalesOrderD rows, empties SalesOrderPMT and SalesOrderDPMTTemp, and rewrites
		/// lbDCPMT.Text. It reads header rows from PMTCanUseDataSet, detail rows from PMTDDataSet
		/// by promotion ID, the flag iSellCalculateLUnitInPMT and the rounding formats of myClass.
		/// It returns nothing; its results live only in those tables and that label.
		/// </summary>
		private void RefreshPMT()
		{
			// When m_bDoRefreshPMT is false the call does nothing, leaving the earlier discounts,
			// the SalesOrderPMT rows and the label text as they were.
			if (m_bDoRefreshPMT == true)
			{
				//Begin Declare
				DataRow[] SalesOrderDRows = null;
				// Detail rows of the promotion being tried. Every type selects them again by the
				// header ID before it starts its attempts.
				DataRow[] PMTDRows = null;
				DataRow myNewSalesOrderDPMTTempRow = null;
				DataRow myNewPMT6TempRow = null;
				DataRow[] mySalesOrderDRows = null;
				DataRow[] DataRows = null;
				DataRow[] SODSelect = null;
				// Result of one attempt. It is true only when enough matching quantity was found,
				// and it decides whether the trial in NumRemainTemp and SalesOrderDPMTTemp is
				// committed or thrown away.
				bool isCanUsePMT = false;
				// Result for a single detail row. It is set once that row's Number is met, or, for
				// Part 2 rows of types 7 to 12, once any unit has been taken.
				bool isCanGetItemQty = false;
				// Quantity gathered so far for the current detail row. In types 6, 13 and 14 it
				// holds the total quantity available instead, which is then compared with Number.
				decimal DiscountLine = 0;
				Int64 iPMTID = 0;
				String sName = "";
				Int64 iType = 0;
				decimal dPrice = 0;
				decimal dDiscountP = 0;
				decimal dDiscountM = 0;
				Int64 iPriority = 0;
				String sDetail = "";
				// Part of the current detail row in types 6 to 12. Part 1 rows are the condition
				// and Part 2 rows carry the discount, since only Part 2 scratch rows are summed
				// into the discount.
				Int64 iPMT6Item = 0;
				// Matching criteria and required quantity of the current detail row. They are
				// filled from PMTD rows, not from SalesOrderD, and a value of 0 widens the match
				// as described at the first matching block.
				Int64 SODPN = 0;
				Int64 SODProductGroupID = 0;
				Int64 SODBrandID = 0;
				decimal SODQty = 0;
				decimal SODPrice = 0;
				decimal PMTDDiscountP = 0;
				decimal PMTDDiscountM = 0;
				// Value, at unit price, of all units taken in one attempt. It is the base for
				// percentage discounts and the divisor when a discount is spread over lines.
				decimal AmountLineDecimal = 0;
				// DiscountSumTemp1 is the discount of one successful application and
				// DiscountSumTemp2 the value left to pay after it; both go to
				// AddDataToSalesOrderPMT.
				decimal DiscountSumTemp2 = 0;
				decimal DiscountSumTemp1 = 0;
				Int64 SODItem = 0;
				Int64 SODPNProductGroupBrandID = 0;
				Int64 SODRowProductGroupID = 0;
				Int64 SODRowBrandID = 0;
				decimal NumSet = 0;
				decimal NumSPerLUnit = 0;
				decimal SODPriceDecimal = 0;
				decimal NumUse = 0;
				// Free quantity of the line being examined. It is lowered as units are taken and
				// then written back to NumRemainTemp.
				decimal SODNumRemain = 0;
				Int64 mySalesOrderDPMTTempItemMaster = 0;
				decimal mySalesOrderDPMTTempInputPriceMaster = 0;
				Int64 SalesOrderDItem = 0;
				decimal SalesOrderDInputPrice = 0;
				decimal mySalesOrderDPMTTempDiscountMaster = 0;
				// Keeps a type's while loop running. It turns false on the first attempt that
				// fails, so each promotion is applied as many times in a row as the remaining
				// quantities allow.
				bool isCanUsePMT2 = true;
				bool isDoPMT = false;
				// Ends the scan over order lines early once the current detail row has what it
				// needs, so later matching lines keep their units.
				bool isStop = false;
				decimal AmountLineDecimal2 = 0;
				decimal DiscountRow = 0;
				// Sum of every discount applied in this refresh, over all promotions and
				// repetitions; it is the value shown on lbDCPMT.
				decimal DiscountSumPMT = 0;
				decimal PMTDDiscountDecimal = 0;
				// Part 1 spend of the current attempt in types 10 to 12, compared with the header
				// Price as a threshold.
				decimal DiscountSumTemp3 = 0;
				// Holds a quantity, not a price: the units still to take in the two sorted passes
				// of type 6.
				decimal iPMT6SODPrice = 0;
				decimal iPMT6Qty = 0;
				// Local scratch DataSet for type 6 that lists the candidate lines of one detail
				// row so they can be sorted by unit price.
				System.Data.DataSet PMT6Temp = null;
				//End Declare

				//Init remain quantity of sales order lines
				SalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("(PN > 0) AND (SItem = 0)", "Item ASC");
				// Only product lines (PN > 0) that are not sub-lines (SItem = 0) take part, in
				// ascending Item order. Every type below consumes quantity in this order, so lines
				// with lower Item numbers are used up first when several match.
				for (int iLoopTemp = 0; iLoopTemp < SalesOrderDRows.Length; iLoopTemp++)
				{
					NumSet = Convert.ToDecimal(SalesOrderDRows[iLoopTemp]["Number"]);
					NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoopTemp]["NumSPerLUnit"]);
					// Quantities are kept in the smallest unit: Number 2 on a line with
					// NumSPerLUnit 12 gives 24. Prices are later divided by NumSPerLUnit, so
					// quantity and price stay on the same scale.
					NumUse = NumSet * NumSPerLUnit;
					// Converting to text with the configured format and back rounds to that
					// format's number of decimal places. The same step rounds every unit price,
					// discount and share below.
					NumUse = Convert.ToDecimal(NumUse.ToString(myClass.GetDecimalPlacesFormatString()));

					/* check use NumSPerLUnit calculation for get data from NumSPerLUnit >= 2*/
					if ((iSellCalculateLUnitInPMT == 1) && (NumSPerLUnit != 1))
					{
						// With iSellCalculateLUnitInPMT set to 1, a line not sold in single units
						// gets no promotable quantity. Since every type skips lines with a
						// remaining quantity of 0, no promotion can take units from it.
						SalesOrderDRows[iLoopTemp]["NumRemain"] = 0;
						SalesOrderDRows[iLoopTemp]["NumRemainTemp"] = 0;
					}
					else
					{
						// NumRemain is the committed free quantity and NumRemainTemp its trial
						// copy; both start equal. A NumSPerLUnit of 0 gives 0 here through NumUse,
						// so the later division by NumSPerLUnit is never reached for that line.
						SalesOrderDRows[iLoopTemp]["NumRemain"] = NumUse;
						SalesOrderDRows[iLoopTemp]["NumRemainTemp"] = NumUse;
					}
					// Zeroing DiscountRow keeps discounts from an earlier refresh from being added
					// onto. Each successful application below adds its share to this value.
					SalesOrderDRows[iLoopTemp]["NumUse"] = 0;
					SalesOrderDRows[iLoopTemp]["DiscountRow"] = 0;
				}
				// The applied-promotion table is rebuilt in full; every successful application
				// below hands one record to AddDataToSalesOrderPMT.
				SalesOrderPMTDataSet.Tables["SalesOrderPMT"].Rows.Clear();

				// When m_bCanUsePromotion is false this total stays 0, so the label still shows 0
				// and every line keeps a DiscountRow of 0.
				DiscountSumPMT = 0;

				//Begin Check PMT----
				if (m_bCanUsePromotion)
				{
					// Promotions are tried in the row order of PMTCanUseDataSet. Priority is only
					// passed on to AddDataToSalesOrderPMT and does not change that order here. A
					// promotion met earlier takes the shared remaining quantities first.
					for (int iLoop = 0; iLoop < PMTCanUseDataSet.Tables["PMT"].Rows.Count; iLoop++)
					{
						// ID links the header to its PMTD detail rows and Type picks one of the
						// fourteen branches below; any other Type value matches no branch and the
						// promotion is passed over. Price, DiscountP and DiscountM mean different
						// things per type: a bundle price or spend threshold, a percentage, and a
						// fixed amount.
						iPMTID = Convert.ToInt32(PMTCanUseDataSet.Tables["PMT"].Rows[iLoop]["ID"]);
						sName = Convert.ToString(PMTCanUseDataSet.Tables["PMT"].Rows[iLoop]["PMTName"]).TrimEnd();
						iType = Convert.ToInt32(PMTCanUseDataSet.Tables["PMT"].Rows[iLoop]["Type"]);
						dPrice = Convert.ToDecimal(PMTCanUseDataSet.Tables["PMT"].Rows[iLoop]["Price"]);
						dDiscountP = Convert.ToDecimal(PMTCanUseDataSet.Tables["PMT"].Rows[iLoop]["DiscountP"]);
						dDiscountM = Convert.ToDecimal(PMTCanUseDataSet.Tables["PMT"].Rows[iLoop]["DiscountM"]);
						iPriority = Convert.ToInt32(PMTCanUseDataSet.Tables["PMT"].Rows[iLoop]["Priority"]);
						sDetail = Convert.ToString(PMTCanUseDataSet.Tables["PMT"].Rows[iLoop]["Detail"]).TrimEnd();

						//#Region "Type 1"
						if (iType == 1)
						{
							// Type 1 takes a percentage off a fixed quantity of matching goods.
							// Only the first detail row is read, namely its PN, group, brand and
							// Number, even when the promotion has more detail rows.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);
							isCanUsePMT2 = true;
							// Each pass is one attempt to apply the promotion once more. Example
							// with Number 3 and DiscountP 10, lines A (2 left at 10) and B (5 left
							// at 20): the first pass takes 2 of A and 1 of B, a value of 40 and 4
							// off. The second takes 3 of B, 60 and 6 off. The third finds only 1
							// unit of B and stops.
							while (isCanUsePMT2)
							{
								isCanUsePMT = false;
								DiscountLine = 0;
								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
								{
									// Each attempt starts from the committed NumRemain, which
									// discards any units a failed earlier attempt, or an earlier
									// promotion's failed attempt, took in NumRemainTemp.
									SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
								}
								// The scratch table holds the lines touched by this attempt only.
								// It is cleared before each attempt so its rows can be spread over
								// afterwards.
								SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();
								if (PMTDRows.Length > 0)
								{
									SODPN = Convert.ToInt32(PMTDRows[0]["PN"]);
									SODProductGroupID = Convert.ToInt32(PMTDRows[0]["ProductGroupID"]);
									SODBrandID = Convert.ToInt32(PMTDRows[0]["BrandID"]);
									SODQty = Convert.ToDecimal(PMTDRows[0]["Number"]);
									AmountLineDecimal = 0;
									DiscountSumTemp1 = 0;
									DiscountSumTemp2 = 0;
									isStop = false;
									// Lines are walked in Item order, and the walk stops as soon
									// as the quantity is complete.
									for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length && !isStop; iLoop2++)
									{
										isDoPMT = false;
										// A detail row with a PN matches only that product. With
										// PN 0 it matches by group and brand: group 0 means brand
										// only, and a brand of 0 then matches lines whose BrandID
										// is 0. A group with brand 0 means any brand in that
										// group, and a group with a brand needs both to match.
										// Example: group 5 with brand 0 matches lines of group 5
										// with brand 3 or 7.
										if (SODPN != 0)
										{
											SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop2]["PN"]);
											if (SODPN == SODPNProductGroupBrandID)
											{
												isDoPMT = true;
											}
										}
										else
										{
											SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop2]["ProductGroupID"]);
											SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop2]["BrandID"]);
											if (SODProductGroupID == 0)
											{
												if (SODBrandID == SODRowBrandID)
												{
													isDoPMT = true;
												}
											}
											else if (SODProductGroupID == SODRowProductGroupID)
											{
												if (SODBrandID != 0)
												{
													if (SODBrandID == SODRowBrandID)
													{
														isDoPMT = true;
													}
												}
												else
												{
													isDoPMT = true;
												}
											}
										}
										if (isDoPMT == true)
										{
											SODNumRemain = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemainTemp"]);
											// Lines already emptied by earlier attempts or
											// promotions, or given no promotable quantity at the
											// start, are passed over.
											if (SODNumRemain > 0)
											{
												SODItem = Convert.ToInt32(SalesOrderDRows[iLoop2]["Item"]);
												NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumSPerLUnit"]);
												// Unit price is per smallest unit, on the same scale
												// as the remaining quantity: Price 120 with
												// NumSPerLUnit 12 gives 10.
												SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop2]["Price"]) / NumSPerLUnit);
												SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
												// Takes only what is still missing. With Number 3, 2
												// already gathered and 5 left on this line, 1 unit
												// is taken and 4 stay. Otherwise the whole remainder
												// of the line is taken and the walk goes on to the
												// next line.
												if (SODNumRemain > (SODQty - DiscountLine))
												{
													AmountLineDecimal2 = SODPriceDecimal * (SODQty - DiscountLine);
													SODNumRemain = SODNumRemain - (SODQty - DiscountLine);
													DiscountLine = SODQty;
												}
												else
												{
													AmountLineDecimal2 = SODPriceDecimal * SODNumRemain;
													DiscountLine = DiscountLine + SODNumRemain;
													SODNumRemain = 0;
												}
												AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;
												// Only the trial copy is lowered; NumRemain changes
												// only after the whole attempt has succeeded.
												SalesOrderDRows[iLoop2]["NumRemainTemp"] = SODNumRemain;

												// One scratch row per line touched, holding the
												// value taken as InputPrice with Part 1. Its
												// Discount column is filled only if the attempt
												// succeeds.
												myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
												myNewSalesOrderDPMTTempRow["Item"] = SODItem;
												myNewSalesOrderDPMTTempRow["Part"] = 1;
												myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
												myNewSalesOrderDPMTTempRow["Discount"] = 0;
												myNewSalesOrderDPMTTempRow["PMTDDiscount"] = 0;
												SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);

												// Success needs the gathered quantity to equal
												// Number exactly. The take is capped at what is
												// still missing, so the gathered quantity never
												// passes Number and reaching it means the set is
												// complete.
												if (SODQty == DiscountLine)
												{
													isCanUsePMT = true;
													isStop = true;
												}
											}
										}
									}
									if (isCanUsePMT == true)
									{
										isCanUsePMT2 = true;
										// The percentage applies to the value taken: 40 with
										// DiscountP 10 gives 4, rounded like the prices.
										DiscountSumTemp1 = AmountLineDecimal * (dDiscountP / 100);
										DiscountSumTemp1 = Convert.ToDecimal(DiscountSumTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

										DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
										AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

										for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
										{
											// Commits the trial. Units used in this application
											// are now unavailable to the next attempt and to later
											// promotions.
											SalesOrderDRows[iLoop2]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemainTemp"]);
										}

										// Spreads the discount over the touched lines in
										// proportion to their value: 4 over shares of 20 and 20
										// out of 40 gives 2 and 2. Each share is rounded on its
										// own, so the shares can add up to slightly more or less
										// than the total; 10 over three equal shares gives 3.33
										// each when two places are kept.
										for (int iLoop2 = 0; iLoop2 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop2++)
										{
											mySalesOrderDPMTTempItemMaster = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Item"]);
											mySalesOrderDPMTTempInputPriceMaster = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["InputPrice"]);

											// A value of 0 (all prices 0) would mean a division by
											// zero, so each share is simply 0 then.
											if (AmountLineDecimal > 0)
											{
												mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * mySalesOrderDPMTTempInputPriceMaster / AmountLineDecimal;
												mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
											}
											else
											{
												mySalesOrderDPMTTempDiscountMaster = 0;
											}
											SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

											// The scratch row carries only the Item, so the
											// SalesOrderD row is looked up again by Item. Its
											// DiscountRow grows with every application that
											// touched it, starting from the 0 set at the
											// beginning.
											mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + mySalesOrderDPMTTempItemMaster);
											if (mySalesOrderDRows.Length > 0)
											{
												DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
												DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
												mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
											}
										}
										// Adds this application to the total that is shown on
										// lbDCPMT at the end.
										DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
									}
									else
									{
										// A failed attempt ends this promotion. Its leftover trial
										// changes in NumRemainTemp and the scratch table are
										// overwritten by the next promotion's first attempt.
										isCanUsePMT2 = false;
									}
								}
							}
						}
						//#End Region

						//#Region "Type 2"
						else if (iType == 2)
						{
							// Type 2 gathers units the same way as type 1 from the first detail
							// row, but takes a fixed amount DiscountM off each completed set
							// instead of a percentage.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);
							isCanUsePMT2 = true;
							// Repeats once for every complete set still available. Example: with
							// Number 2 and one line of 5 units, two sets are applied and the fifth
							// unit stays free for later promotions.
							while (isCanUsePMT2)
							{
								isCanUsePMT = false;
								DiscountLine = 0;
								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
								{
									SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
								}
								SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();
								if (PMTDRows.Length > 0)
								{
									SODPN = Convert.ToInt32(PMTDRows[0]["PN"]);
									SODProductGroupID = Convert.ToInt32(PMTDRows[0]["ProductGroupID"]);
									SODBrandID = Convert.ToInt32(PMTDRows[0]["BrandID"]);
									SODQty = Convert.ToDecimal(PMTDRows[0]["Number"]);
									AmountLineDecimal = 0;
									DiscountSumTemp1 = 0;
									DiscountSumTemp2 = 0;
									isStop = false;
									for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length && !isStop; iLoop2++)
									{
										isDoPMT = false;
										// Same matching criteria as type 1: the PN first,
										// otherwise group and brand, where a 0 widens the match.
										if (SODPN != 0)
										{
											SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop2]["PN"]);
											if (SODPN == SODPNProductGroupBrandID)
											{
												isDoPMT = true;
											}
										}
										else
										{
											SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop2]["ProductGroupID"]);
											SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop2]["BrandID"]);
											if (SODProductGroupID == 0)
											{
												if (SODBrandID == SODRowBrandID)
												{
													isDoPMT = true;
												}
											}
											else if (SODProductGroupID == SODRowProductGroupID)
											{
												if (SODBrandID != 0)
												{
													if (SODBrandID == SODRowBrandID)
													{
														isDoPMT = true;
													}
												}
												else
												{
													isDoPMT = true;
												}
											}
										}
										if (isDoPMT == true)
										{
											SODNumRemain = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemainTemp"]);
											if (SODNumRemain > 0)
											{
												SODItem = Convert.ToInt32(SalesOrderDRows[iLoop2]["Item"]);
												NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumSPerLUnit"]);
												SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop2]["Price"]) / NumSPerLUnit);
												SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
												// Example: Number 2 and a line with 3 left at 20
												// gives 2 units, a value of 40, and 1 unit left on
												// the line.
												if (SODNumRemain > (SODQty - DiscountLine))
												{
													AmountLineDecimal2 = SODPriceDecimal * (SODQty - DiscountLine);
													SODNumRemain = SODNumRemain - (SODQty - DiscountLine);
													DiscountLine = SODQty;
												}
												else
												{
													AmountLineDecimal2 = SODPriceDecimal * SODNumRemain;
													DiscountLine = DiscountLine + SODNumRemain;
													SODNumRemain = 0;
												}
												AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;
												SalesOrderDRows[iLoop2]["NumRemainTemp"] = SODNumRemain;

												myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
												myNewSalesOrderDPMTTempRow["Item"] = SODItem;
												myNewSalesOrderDPMTTempRow["Part"] = 1;
												myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
												myNewSalesOrderDPMTTempRow["Discount"] = 0;
												myNewSalesOrderDPMTTempRow["PMTDDiscount"] = 0;
												SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);

												// The set counts only when exactly Number units were
												// gathered in this attempt.
												if (SODQty == DiscountLine)
												{
													isCanUsePMT = true;
													isStop = true;
												}
											}
										}
									}
									if (isCanUsePMT == true)
									{
										isCanUsePMT2 = true;
										// The fixed discount is capped at the value taken: a set
										// worth 40 with DiscountM 15 gives 15 off and 25 to pay,
										// and a set worth 30 with DiscountM 50 gives 30 off and 0
										// to pay.
										DiscountSumTemp1 = dDiscountM;
										if (DiscountSumTemp1 > AmountLineDecimal)
										{
											DiscountSumTemp1 = AmountLineDecimal;
										}
										DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
										AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

										for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
										{
											// Commits the units of this set, so the next attempt
											// only sees what is left.
											SalesOrderDRows[iLoop2]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemainTemp"]);
										}

										for (int iLoop2 = 0; iLoop2 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop2++)
										{
											mySalesOrderDPMTTempItemMaster = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Item"]);
											mySalesOrderDPMTTempInputPriceMaster = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["InputPrice"]);

											if (AmountLineDecimal > 0)
											{
												// The fixed amount is shared by value: 15 over lines
												// worth 10 and 30 gives 3.75 and 11.25.
												mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * mySalesOrderDPMTTempInputPriceMaster / AmountLineDecimal;
												mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
											}
											else
											{
												mySalesOrderDPMTTempDiscountMaster = 0;
											}
											SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

											mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + mySalesOrderDPMTTempItemMaster);
											if (mySalesOrderDRows.Length > 0)
											{
												DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
												DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
												mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
											}
										}
										DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
									}
									else
									{
										// The first incomplete set ends type 2 for this order.
										isCanUsePMT2 = false;
									}
								}
							}
						}
						//#End Region

						//#Region "Type 3"
						else if (iType == 3)
						{
							// Type 3 is a bundle price. Every detail row must be filled in full,
							// each with its own criteria and Number, and the units taken are then
							// charged at Price in total.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);
							isCanUsePMT2 = true;
							while (isCanUsePMT2)
							{
								// This starts true when the promotion has detail rows, and any
								// detail row that cannot be filled turns it false.
								isCanUsePMT = (PMTDRows.Length > 0);
								// Value and discounts restart with each attempt, while the
								// quantities come from the committed NumRemain.
								AmountLineDecimal = 0;
								DiscountSumTemp1 = 0;
								DiscountSumTemp2 = 0;
								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
								{
									SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
								}
								SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();
								// Detail rows are filled in the order PMTDRows holds them, all
								// from the same NumRemainTemp. A unit taken for one row therefore
								// cannot count for another: two rows each asking for 1 unit of
								// product X need 2 units of X.
								for (int iLoop2 = 0; iLoop2 < PMTDRows.Length; iLoop2++)
								{
									SODPN = Convert.ToInt32(PMTDRows[iLoop2]["PN"]);
									SODProductGroupID = Convert.ToInt32(PMTDRows[iLoop2]["ProductGroupID"]);
									SODBrandID = Convert.ToInt32(PMTDRows[iLoop2]["BrandID"]);
									SODQty = Convert.ToDecimal(PMTDRows[iLoop2]["Number"]);

									isCanGetItemQty = false;
									// DiscountLine restarts for each detail row, while
									// AmountLineDecimal keeps adding up over all rows of the
									// bundle.
									DiscountLine = 0;
									isStop = false;
									// Walks lines in Item order and stops once this detail row's
									// Number is reached.
									for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length && !isStop; iLoop3++)
									{
										isDoPMT = false;
										if (SODPN != 0)
										{
											SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["PN"]);
											if (SODPN == SODPNProductGroupBrandID)
											{
												isDoPMT = true;
											}
										}
										else
										{
											SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop3]["ProductGroupID"]);
											SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["BrandID"]);
											if (SODProductGroupID == 0)
											{
												if (SODBrandID == SODRowBrandID)
												{
													isDoPMT = true;
												}
											}
											else if (SODProductGroupID == SODRowProductGroupID)
											{
												if (SODBrandID != 0)
												{
													if (SODBrandID == SODRowBrandID)
													{
														isDoPMT = true;
													}
												}
												else
												{
													isDoPMT = true;
												}
											}
										}
										if (isDoPMT == true)
										{
											SODNumRemain = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
											// Empty lines are passed over, so a row is filled from
											// the lines that still have free units.
											if (SODNumRemain > 0)
											{
												SODItem = Convert.ToInt32(SalesOrderDRows[iLoop3]["Item"]);
												NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumSPerLUnit"]);
												SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop3]["Price"]) / NumSPerLUnit);
												SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
												// Same capped take as type 1, measured against this
												// detail row's own Number.
												if (SODNumRemain > (SODQty - DiscountLine))
												{
													AmountLineDecimal2 = SODPriceDecimal * (SODQty - DiscountLine);
													SODNumRemain = SODNumRemain - (SODQty - DiscountLine);
													DiscountLine = SODQty;
												}
												else
												{
													AmountLineDecimal2 = SODPriceDecimal * SODNumRemain;
													DiscountLine = DiscountLine + SODNumRemain;
													SODNumRemain = 0;
												}
												AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;
												// The trial quantity is lowered at once, so the next
												// detail row sees only what this one left.
												SalesOrderDRows[iLoop3]["NumRemainTemp"] = SODNumRemain;

												myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
												myNewSalesOrderDPMTTempRow["Item"] = SODItem;
												myNewSalesOrderDPMTTempRow["Part"] = 1;
												myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
												myNewSalesOrderDPMTTempRow["Discount"] = 0;
												myNewSalesOrderDPMTTempRow["PMTDDiscount"] = 0;
												SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);

												// This detail row is complete; the walk over lines
												// stops and the next detail row starts.
												if (SODQty == DiscountLine)
												{
													isCanGetItemQty = true;
													isStop = true;
												}
											}
										}
									}
									// One unfilled row makes the whole bundle fail. Setting iLoop2
									// to the row count ends the for loop after its increment,
									// which has the effect of a break.
									if (isCanGetItemQty == false)
									{
										isCanUsePMT = false;
										// Exit For
										iLoop2 = PMTDRows.Length;
									}
								}
								if (isCanUsePMT == true)
								{
									isCanUsePMT2 = true;
									// The discount is how far the bundle's value is above Price:
									// items worth 10 and 25 with Price 30 give 5. A bundle worth
									// Price or less gets a discount of 0 but is still recorded and
									// still uses up its units.
									if (AmountLineDecimal > dPrice)
									{
										DiscountSumTemp1 = AmountLineDecimal - dPrice;
									}
									else
									{
										DiscountSumTemp1 = 0;
									}

									DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
									AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

									for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
									{
										// Commits the whole bundle's units at once, since every
										// detail row was met.
										SalesOrderDRows[iLoop2]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemainTemp"]);
									}

									for (int iLoop2 = 0; iLoop2 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop2++)
									{
										mySalesOrderDPMTTempItemMaster = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Item"]);
										mySalesOrderDPMTTempInputPriceMaster = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["InputPrice"]);

										if (AmountLineDecimal > 0)
										{
											// Spreads the bundle discount by value: 5 over 10 and
											// 25 out of 35 gives 1.43 and 3.57 when two places are
											// kept.
											mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * mySalesOrderDPMTTempInputPriceMaster / AmountLineDecimal;
											mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
										}
										else
										{
											mySalesOrderDPMTTempDiscountMaster = 0;
										}
										SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

										mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + mySalesOrderDPMTTempItemMaster);
										if (mySalesOrderDRows.Length > 0)
										{
											DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
											DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
											mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
										}
									}
									// Each bundle completed in this loop adds its own discount to
									// the total.
									DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
								}
								else
								{
									// The first bundle that cannot be completed ends type 3.
									isCanUsePMT2 = false;
								}
							}
						}
						//#End Region

						//#Region "Type 4"
						else if (iType == 4)
						{
							// Type 4 fills all detail rows as in type 3 and then takes DiscountP
							// percent off their combined value.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);
							isCanUsePMT2 = true;
							while (isCanUsePMT2)
							{
								// A promotion with no detail rows fails its first attempt and is
								// left behind without any effect.
								isCanUsePMT = (PMTDRows.Length > 0);
								AmountLineDecimal = 0;
								DiscountSumTemp1 = 0;
								DiscountSumTemp2 = 0;
								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
								{
									SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
								}
								SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();
								// Each detail row must be met from the quantities its earlier rows
								// left behind.
								for (int iLoop2 = 0; iLoop2 < PMTDRows.Length; iLoop2++)
								{
									SODPN = Convert.ToInt32(PMTDRows[iLoop2]["PN"]);
									SODProductGroupID = Convert.ToInt32(PMTDRows[iLoop2]["ProductGroupID"]);
									SODBrandID = Convert.ToInt32(PMTDRows[iLoop2]["BrandID"]);
									SODQty = Convert.ToDecimal(PMTDRows[iLoop2]["Number"]);

									isCanGetItemQty = false;
									DiscountLine = 0;
									isStop = false;
									// Walks lines in Item order until this row's Number is
									// reached.
									for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length && !isStop; iLoop3++)
									{
										isDoPMT = false;
										if (SODPN != 0)
										{
											SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["PN"]);
											if (SODPN == SODPNProductGroupBrandID)
											{
												isDoPMT = true;
											}
										}
										else
										{
											SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop3]["ProductGroupID"]);
											SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["BrandID"]);
											if (SODProductGroupID == 0)
											{
												if (SODBrandID == SODRowBrandID)
												{
													isDoPMT = true;
												}
											}
											else if (SODProductGroupID == SODRowProductGroupID)
											{
												if (SODBrandID != 0)
												{
													if (SODBrandID == SODRowBrandID)
													{
														isDoPMT = true;
													}
												}
												else
												{
													isDoPMT = true;
												}
											}
										}
										if (isDoPMT == true)
										{
											SODNumRemain = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
											// Lines with no free units are passed over.
											if (SODNumRemain > 0)
											{
												SODItem = Convert.ToInt32(SalesOrderDRows[iLoop3]["Item"]);
												NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumSPerLUnit"]);
												SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop3]["Price"]) / NumSPerLUnit);
												SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
												// Same capped take as in type 3: only the quantity
												// still missing for this row is taken.
												if (SODNumRemain > (SODQty - DiscountLine))
												{
													AmountLineDecimal2 = SODPriceDecimal * (SODQty - DiscountLine);
													SODNumRemain = SODNumRemain - (SODQty - DiscountLine);
													DiscountLine = SODQty;
												}
												else
												{
													AmountLineDecimal2 = SODPriceDecimal * SODNumRemain;
													DiscountLine = DiscountLine + SODNumRemain;
													SODNumRemain = 0;
												}
												AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;
												// Only the trial copy is lowered until the whole set
												// succeeds.
												SalesOrderDRows[iLoop3]["NumRemainTemp"] = SODNumRemain;

												myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
												myNewSalesOrderDPMTTempRow["Item"] = SODItem;
												myNewSalesOrderDPMTTempRow["Part"] = 1;
												myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
												myNewSalesOrderDPMTTempRow["Discount"] = 0;
												myNewSalesOrderDPMTTempRow["PMTDDiscount"] = 0;
												SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);

												// This row is complete; the next detail row starts
												// from the next attempt's remaining units.
												if (SODQty == DiscountLine)
												{
													isCanGetItemQty = true;
													isStop = true;
												}
											}
										}
									}
									// One row that cannot be met stops the detail loop and fails
									// this attempt.
									if (isCanGetItemQty == false)
									{
										isCanUsePMT = false;
										// Exit For
										iLoop2 = PMTDRows.Length;
									}
								}
								if (isCanUsePMT == true)
								{
									isCanUsePMT2 = true;
									// Example: rows filled for 10 and 25 with DiscountP 20 give 7
									// off a value of 35.
									DiscountSumTemp1 = AmountLineDecimal * (dDiscountP / 100);
									DiscountSumTemp1 = Convert.ToDecimal(DiscountSumTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
									DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
									AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

									for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
									{
										// Commits the units of this set.
										SalesOrderDRows[iLoop2]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemainTemp"]);
									}

									for (int iLoop2 = 0; iLoop2 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop2++)
									{
										mySalesOrderDPMTTempItemMaster = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Item"]);
										mySalesOrderDPMTTempInputPriceMaster = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["InputPrice"]);

										if (AmountLineDecimal > 0)
										{
											// 7 over 10 and 25 out of 35 gives 2 and 5.
											mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * mySalesOrderDPMTTempInputPriceMaster / AmountLineDecimal;
											mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
										}
										else
										{
											mySalesOrderDPMTTempDiscountMaster = 0;
										}
										SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

										mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + mySalesOrderDPMTTempItemMaster);
										if (mySalesOrderDRows.Length > 0)
										{
											DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
											DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
											mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
										}
									}
									// Each completed set adds its own discount to the total.
									DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
								}
								else
								{
									// The first set that cannot be met ends type 4.
									isCanUsePMT2 = false;
								}
							}
						}
						//#End Region

						//#Region "Type 5"
						else if (iType == 5)
						{
							// Type 5 fills all detail rows as in type 3 and then takes the fixed
							// amount DiscountM off each complete set.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);
							isCanUsePMT2 = true;
							while (isCanUsePMT2)
							{
								// No detail rows means the first attempt fails and the promotion
								// has no effect.
								isCanUsePMT = (PMTDRows.Length > 0);
								AmountLineDecimal = 0;
								DiscountSumTemp1 = 0;
								DiscountSumTemp2 = 0;
								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
								{
									SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
								}
								SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();
								// Detail rows share NumRemainTemp, as in type 3, so one unit
								// cannot serve two rows.
								for (int iLoop2 = 0; iLoop2 < PMTDRows.Length; iLoop2++)
								{
									SODPN = Convert.ToInt32(PMTDRows[iLoop2]["PN"]);
									SODProductGroupID = Convert.ToInt32(PMTDRows[iLoop2]["ProductGroupID"]);
									SODBrandID = Convert.ToInt32(PMTDRows[iLoop2]["BrandID"]);
									SODQty = Convert.ToDecimal(PMTDRows[iLoop2]["Number"]);

									isCanGetItemQty = false;
									// Quantity gathered restarts for each detail row.
									DiscountLine = 0;
									isStop = false;
									for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length && !isStop; iLoop3++)
									{
										isDoPMT = false;
										if (SODPN != 0)
										{
											SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["PN"]);
											if (SODPN == SODPNProductGroupBrandID)
											{
												isDoPMT = true;
											}
										}
										else
										{
											SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop3]["ProductGroupID"]);
											SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["BrandID"]);
											if (SODProductGroupID == 0)
											{
												if (SODBrandID == SODRowBrandID)
												{
													isDoPMT = true;
												}
											}
											else if (SODProductGroupID == SODRowProductGroupID)
											{
												if (SODBrandID != 0)
												{
													if (SODBrandID == SODRowBrandID)
													{
														isDoPMT = true;
													}
												}
												else
												{
													isDoPMT = true;
												}
											}
										}
										if (isDoPMT == true)
										{
											// Lines already used up are passed over.
											SODNumRemain = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
											if (SODNumRemain > 0)
											{
												SODItem = Convert.ToInt32(SalesOrderDRows[iLoop3]["Item"]);
												NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumSPerLUnit"]);
												SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop3]["Price"]) / NumSPerLUnit);
												SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
												// Takes the smaller of the line's free units and
												// what this row still lacks.
												if (SODNumRemain > (SODQty - DiscountLine))
												{
													AmountLineDecimal2 = SODPriceDecimal * (SODQty - DiscountLine);
													SODNumRemain = SODNumRemain - (SODQty - DiscountLine);
													DiscountLine = SODQty;
												}
												else
												{
													AmountLineDecimal2 = SODPriceDecimal * SODNumRemain;
													DiscountLine = DiscountLine + SODNumRemain;
													SODNumRemain = 0;
												}
												AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;
												// Trial quantity only; it is committed below after
												// success.
												SalesOrderDRows[iLoop3]["NumRemainTemp"] = SODNumRemain;

												myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
												myNewSalesOrderDPMTTempRow["Item"] = SODItem;
												myNewSalesOrderDPMTTempRow["Part"] = 1;
												myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
												myNewSalesOrderDPMTTempRow["Discount"] = 0;
												myNewSalesOrderDPMTTempRow["PMTDDiscount"] = 0;
												SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);

												// Row complete; the walk over lines stops.
												if (SODQty == DiscountLine)
												{
													isCanGetItemQty = true;
													isStop = true;
												}
											}
										}
									}
									// An unmet row fails the whole set.
									if (isCanGetItemQty == false)
									{
										isCanUsePMT = false;
										// Exit For
										iLoop2 = PMTDRows.Length;
									}
								}
								if (isCanUsePMT == true)
								{
									isCanUsePMT2 = true;
									// Capped at the set's value: DiscountM 8 on a set worth 35
									// gives 8, while DiscountM 50 gives 35, so DiscountSumTemp2
									// becomes 0.
									DiscountSumTemp1 = dDiscountM;
									if (DiscountSumTemp1 > AmountLineDecimal)
									{
										DiscountSumTemp1 = AmountLineDecimal;
									}
									DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
									AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

									for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
									{
										// Commits the units of this set.
										SalesOrderDRows[iLoop2]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemainTemp"]);
									}

									for (int iLoop2 = 0; iLoop2 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop2++)
									{
										mySalesOrderDPMTTempItemMaster = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Item"]);
										mySalesOrderDPMTTempInputPriceMaster = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["InputPrice"]);

										if (AmountLineDecimal > 0)
										{
											// 8 over 10 and 25 out of 35 gives 2.29 and 5.71 when
											// two places are kept.
											mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * mySalesOrderDPMTTempInputPriceMaster / AmountLineDecimal;
											mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
										}
										else
										{
											mySalesOrderDPMTTempDiscountMaster = 0;
										}
										SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

										mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + mySalesOrderDPMTTempItemMaster);
										if (mySalesOrderDRows.Length > 0)
										{
											DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
											DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
											mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
										}
									}
									// Each completed set adds its discount to the total.
									DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
								}
								else
								{
									// The first incomplete set ends type 5.
									isCanUsePMT2 = false;
								}
							}
						}
						//#End Region

						//#Region "Type 6"
						else if (iType == 6)
						{
							// Type 6 is buy Part 1 quantities and get Part 2 items free. Part 1
							// takes the most expensive matching units, Part 2 the cheapest, and
							// the discount is the full value of the Part 2 units.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);

							// PMT6Temp lists the candidate lines of one detail row: Item, unit
							// price and free quantity. It is built once for each type 6 promotion
							// and emptied before each detail row.
							PMT6Temp = new DataSet();
							System.Data.DataTable dt1 = new DataTable("PMT6Temp");
							PMT6Temp.Tables.Add(dt1);

							System.Data.DataColumn newColPMT6Item = new DataColumn();
							newColPMT6Item.DataType = System.Type.GetType("System.Int32");
							newColPMT6Item.ColumnName = "Item";
							dt1.Columns.Add(newColPMT6Item);

							System.Data.DataColumn newColPMT6SalesOrderDPrice = new DataColumn();
							newColPMT6SalesOrderDPrice.DataType = System.Type.GetType("System.Decimal");
							newColPMT6SalesOrderDPrice.ColumnName = "SalesOrderDPrice";
							dt1.Columns.Add(newColPMT6SalesOrderDPrice);

							System.Data.DataColumn newColPMT6NumRemainTemp = new DataColumn();
							newColPMT6NumRemainTemp.DataType = System.Type.GetType("System.Decimal");
							newColPMT6NumRemainTemp.ColumnName = "NumRemainTemp";
							dt1.Columns.Add(newColPMT6NumRemainTemp);

							isCanUsePMT2 = true;
							while (isCanUsePMT2)
							{
								// Starts true and stays so unless a Part 1 row cannot be filled. A
								// promotion without Part 1 rows passes this stage and is then
								// judged by Part 2 alone.
								isCanUsePMT = true;
								AmountLineDecimal = 0;
								DiscountSumTemp1 = 0;
								DiscountSumTemp2 = 0;

								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
								{
									SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
								}
								SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();

								// Part 1: items to buy, most expensive first
								for (int iLoop2 = 0; iLoop2 < PMTDRows.Length; iLoop2++)
								{
									// Only Part 1 rows are used in this pass; Part 2 rows wait
									// until every Part 1 row is met.
									iPMT6Item = Convert.ToInt32(PMTDRows[iLoop2]["Part"]);
									SODPN = Convert.ToInt32(PMTDRows[iLoop2]["PN"]);
									SODProductGroupID = Convert.ToInt32(PMTDRows[iLoop2]["ProductGroupID"]);
									SODBrandID = Convert.ToInt32(PMTDRows[iLoop2]["BrandID"]);
									SODQty = Convert.ToDecimal(PMTDRows[iLoop2]["Number"]);

									PMT6Temp.Tables["PMT6Temp"].Rows.Clear();
									if (iPMT6Item == 1)
									{
										DiscountLine = 0;
										// Unlike types 1 to 5 this scan does not stop early. It
										// lists every matching line with free units and adds all
										// of them into DiscountLine, so the decision rests on the
										// total available.
										for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length; iLoop3++)
										{
											isDoPMT = false;
											if (SODPN != 0)
											{
												SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["PN"]);
												if (SODPN == SODPNProductGroupBrandID)
												{
													isDoPMT = true;
												}
											}
											else
											{
												SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop3]["ProductGroupID"]);
												SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["BrandID"]);
												if (SODProductGroupID == 0)
												{
													if (SODBrandID == SODRowBrandID)
													{
														isDoPMT = true;
													}
												}
												else if (SODProductGroupID == SODRowProductGroupID)
												{
													if (SODBrandID != 0)
													{
														if (SODBrandID == SODRowBrandID)
														{
															isDoPMT = true;
														}
													}
													else
													{
														isDoPMT = true;
													}
												}
											}
											if (isDoPMT == true)
											{
												iPMT6Qty = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
												if (iPMT6Qty > 0)
												{
													NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumSPerLUnit"]);
													SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop3]["Price"]) / NumSPerLUnit);
													SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));

													myNewPMT6TempRow = PMT6Temp.Tables["PMT6Temp"].NewRow();
													myNewPMT6TempRow["Item"] = Convert.ToInt32(SalesOrderDRows[iLoop3]["Item"]);
													myNewPMT6TempRow["SalesOrderDPrice"] = SODPriceDecimal;
													myNewPMT6TempRow["NumRemainTemp"] = iPMT6Qty;
													PMT6Temp.Tables["PMT6Temp"].Rows.Add(myNewPMT6TempRow);

													// Total free quantity of all candidates, compared
													// with Number below.
													DiscountLine = DiscountLine + Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
												}
											}
										}
										//'Remove corresponding Item
										if (DiscountLine >= SODQty)
										{
											// Enough in total, so Number units are taken, starting
											// from the highest unit price. Example where both
											// detail rows match both lines: Number 2 with A (3 at
											// 50) and B (2 at 20) takes 2 units of A, a value of
											// 100, leaving A with 1.
											iPMT6SODPrice = SODQty;
											// An empty filter returns every candidate row, here
											// ordered by unit price from high to low.
											SODSelect = PMT6Temp.Tables["PMT6Temp"].Select("", "SalesOrderDPrice DESC");
											for (int iLoop3 = 0; iLoop3 < SODSelect.Length && iPMT6SODPrice > 0; iLoop3++)
											{
												SalesOrderDItem = Convert.ToInt32(SODSelect[iLoop3]["Item"]);
												SalesOrderDInputPrice = Convert.ToDecimal(SODSelect[iLoop3]["SalesOrderDPrice"]);
												SODNumRemain = Convert.ToDecimal(SODSelect[iLoop3]["NumRemainTemp"]);
												// Takes either what is still needed or the whole
												// candidate, like the capped take of the other
												// types.
												if (SODNumRemain > iPMT6SODPrice)
												{
													AmountLineDecimal2 = SalesOrderDInputPrice * iPMT6SODPrice;
													SODNumRemain = SODNumRemain - iPMT6SODPrice;
													iPMT6SODPrice = 0;
												}
												else
												{
													AmountLineDecimal2 = SalesOrderDInputPrice * SODNumRemain;
													iPMT6SODPrice = iPMT6SODPrice - SODNumRemain;
													SODNumRemain = 0;
												}
												AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;

												// The sorted candidate rows are not SalesOrderD
												// rows, so the new free quantity is written back by
												// looking the line up by Item among main lines.
												DataRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + SalesOrderDItem.ToString() + " AND SItem = 0");
												if (DataRows.Length != 0)
												{
													DataRows[0]["NumRemainTemp"] = SODNumRemain;
												}

												myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
												myNewSalesOrderDPMTTempRow["Item"] = SalesOrderDItem;
												// The detail row's Part is stored so the free units
												// can be told apart when the discount is summed.
												myNewSalesOrderDPMTTempRow["Part"] = iPMT6Item;
												myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
												myNewSalesOrderDPMTTempRow["Discount"] = 0;
												myNewSalesOrderDPMTTempRow["PMTDDiscount"] = 0;
												SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);
											}
										}
										else
										{
											// A Part 1 row without enough units in total fails the
											// attempt before Part 2 is tried.
											isCanUsePMT = false;
											// Exit For
											iLoop2 = PMTDRows.Length;
										}
									}
								}

								// Part 2: free items, cheapest first
								if (isCanUsePMT == true)
								{
									// From here on, success needs at least one Part 2 candidate:
									// the flag is reset and set again only when a matching line
									// still has free units after Part 1.
									isCanUsePMT = false;
									for (int iLoop2 = 0; iLoop2 < PMTDRows.Length; iLoop2++)
									{
										iPMT6Item = Convert.ToInt32(PMTDRows[iLoop2]["Part"]);
										SODPN = Convert.ToInt32(PMTDRows[iLoop2]["PN"]);
										SODProductGroupID = Convert.ToInt32(PMTDRows[iLoop2]["ProductGroupID"]);
										SODBrandID = Convert.ToInt32(PMTDRows[iLoop2]["BrandID"]);
										SODQty = Convert.ToDecimal(PMTDRows[iLoop2]["Number"]);

										PMT6Temp.Tables["PMT6Temp"].Rows.Clear();
										//'Find Item who fix criteria
										if (iPMT6Item == 2)
										{
											DiscountLine = 0;
											// Scans the quantities left after Part 1, so units
											// bought in Part 1 cannot also be given free.
											for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length; iLoop3++)
											{
												isDoPMT = false;
												if (SODPN != 0)
												{
													SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["PN"]);
													if (SODPN == SODPNProductGroupBrandID)
													{
														isDoPMT = true;
													}
												}
												else
												{
													SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop3]["ProductGroupID"]);
													SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["BrandID"]);
													if (SODProductGroupID == 0)
													{
														if (SODBrandID == SODRowBrandID)
														{
															isDoPMT = true;
														}
													}
													else if (SODProductGroupID == SODRowProductGroupID)
													{
														if (SODBrandID != 0)
														{
															if (SODBrandID == SODRowBrandID)
															{
																isDoPMT = true;
															}
														}
														else
														{
															isDoPMT = true;
														}
													}
												}
												if (isDoPMT == true)
												{
													iPMT6Qty = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
													if (iPMT6Qty > 0)
													{
														NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumSPerLUnit"]);
														SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop3]["Price"]) / NumSPerLUnit);
														SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));

														myNewPMT6TempRow = PMT6Temp.Tables["PMT6Temp"].NewRow();
														myNewPMT6TempRow["Item"] = Convert.ToInt32(SalesOrderDRows[iLoop3]["Item"]);
														myNewPMT6TempRow["SalesOrderDPrice"] = SODPriceDecimal;
														myNewPMT6TempRow["NumRemainTemp"] = iPMT6Qty;
														PMT6Temp.Tables["PMT6Temp"].Rows.Add(myNewPMT6TempRow);

														DiscountLine = DiscountLine + Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
														// Any single candidate is enough for the attempt to
														// count.
														isCanUsePMT = true;
													}
												}
											}
											//'Remove corresponding Item
											if (DiscountLine > 0)
											{
												// Part 2 does not need its full Number. It takes up
												// to Number units from the cheapest lines, or fewer
												// if fewer are left. In the example, with A (1 at
												// 50) and B (2 at 20) and Number 1, one unit of B
												// worth 20 is taken.
												iPMT6SODPrice = SODQty;
												// Ordered by unit price from low to high, so the
												// cheapest units are the free ones.
												SODSelect = PMT6Temp.Tables["PMT6Temp"].Select("", "SalesOrderDPrice ASC");
												for (int iLoop3 = 0; iLoop3 < SODSelect.Length && iPMT6SODPrice > 0; iLoop3++)
												{
													SalesOrderDItem = Convert.ToInt32(SODSelect[iLoop3]["Item"]);
													SalesOrderDInputPrice = Convert.ToDecimal(SODSelect[iLoop3]["SalesOrderDPrice"]);
													SODNumRemain = Convert.ToDecimal(SODSelect[iLoop3]["NumRemainTemp"]);
													if (SODNumRemain > iPMT6SODPrice)
													{
														AmountLineDecimal2 = SalesOrderDInputPrice * iPMT6SODPrice;
														SODNumRemain = SODNumRemain - iPMT6SODPrice;
														iPMT6SODPrice = 0;
													}
													else
													{
														AmountLineDecimal2 = SalesOrderDInputPrice * SODNumRemain;
														iPMT6SODPrice = iPMT6SODPrice - SODNumRemain;
														SODNumRemain = 0;
													}
													AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;

													// Same write-back by Item as in Part 1, so the next
													// attempt starts from the lowered quantity once it
													// is committed.
													DataRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + SalesOrderDItem.ToString() + " AND SItem = 0");
													if (DataRows.Length != 0)
													{
														DataRows[0]["NumRemainTemp"] = SODNumRemain;
													}

													myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
													myNewSalesOrderDPMTTempRow["Item"] = SalesOrderDItem;
													myNewSalesOrderDPMTTempRow["Part"] = iPMT6Item;
													myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
													myNewSalesOrderDPMTTempRow["Discount"] = 0;
													myNewSalesOrderDPMTTempRow["PMTDDiscount"] = 0;
													SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);
												}
											}
										}
									}
								}

								if (isCanUsePMT == true)
								{
									isCanUsePMT2 = true;
									//Sum discount
									for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
									{
										// Only Part 2 units count towards the discount: the whole
										// value of the free units, 20 in the example, on a total
										// value of 120.
										if (Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Part"]) == 2)
										{
											DiscountSumTemp1 = DiscountSumTemp1 + Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["InputPrice"]);
										}
									}

									//Add To SalesOrderPMT
									DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
									AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

									for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length; iLoop3++)
									{
										// Commits both the bought and the free units.
										SalesOrderDRows[iLoop3]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
									}

									for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
									{
										SalesOrderDItem = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Item"]);
										SalesOrderDInputPrice = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["InputPrice"]);
										if (AmountLineDecimal > 0)
										{
											// The discount is spread over all scratch rows, Part 1
											// and Part 2 alike, by value: 20 over 100 and 20 out
											// of 120 gives 16.67 to A and 3.33 to B.
											mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * SalesOrderDInputPrice / AmountLineDecimal;
											mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
										}
										else
										{
											mySalesOrderDPMTTempDiscountMaster = 0;
										}
										SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

										mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + SalesOrderDItem);
										if (mySalesOrderDRows.Length > 0)
										{
											DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
											DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
											mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
										}
									}
									// In the example the next attempt buys the last unit of A and
									// of B, finds nothing left for Part 2, and ends without
									// committing.
									DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
								}
								else
								{
									// An attempt that fails in Part 1, or finds no Part 2 units,
									// ends type 6.
									isCanUsePMT2 = false;
								}
							}
						}
						//#End Region

						//#Region "Type 7"
						else if (iType == 7)
						{
							// Type 7 requires Part 1 rows to be bought in full as in type 3. Units
							// matched by Part 2 rows are then discounted down to the detail row's
							// Price.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);
							isCanUsePMT2 = true;
							while (isCanUsePMT2)
							{
								// Starts true; only an unmet Part 1 row turns it false, and
								// missing Part 2 units are checked after the loop.
								isCanUsePMT = true;
								AmountLineDecimal = 0;
								DiscountSumTemp1 = 0;
								DiscountSumTemp2 = 0;

								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
								{
									SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
								}
								SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();

								// 'Each Line
								for (int iLoop2 = 0; iLoop2 < PMTDRows.Length; iLoop2++)
								{
									iPMT6Item = Convert.ToInt32(PMTDRows[iLoop2]["Part"]);
									SODPN = Convert.ToInt32(PMTDRows[iLoop2]["PN"]);
									SODProductGroupID = Convert.ToInt32(PMTDRows[iLoop2]["ProductGroupID"]);
									SODBrandID = Convert.ToInt32(PMTDRows[iLoop2]["BrandID"]);
									SODQty = Convert.ToDecimal(PMTDRows[iLoop2]["Number"]);
									// SODPrice is the per-unit target price from this detail row
									// and only affects Part 2 units.
									SODPrice = Convert.ToDecimal(PMTDRows[iLoop2]["Price"]);

									isCanGetItemQty = false;
									DiscountLine = 0;
									isStop = false;
									// Stops at this row's Number, as in type 3.
									for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length && !isStop; iLoop3++)
									{
										isDoPMT = false;
										if (SODPN != 0)
										{
											SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["PN"]);
											if (SODPN == SODPNProductGroupBrandID)
											{
												isDoPMT = true;
											}
										}
										else
										{
											SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop3]["ProductGroupID"]);
											SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["BrandID"]);
											if (SODProductGroupID == 0)
											{
												if (SODBrandID == SODRowBrandID)
												{
													isDoPMT = true;
												}
											}
											else if (SODProductGroupID == SODRowProductGroupID)
											{
												if (SODBrandID != 0)
												{
													if (SODBrandID == SODRowBrandID)
													{
														isDoPMT = true;
													}
												}
												else
												{
													isDoPMT = true;
												}
											}
										}

										if (isDoPMT == true)
										{
											SODNumRemain = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
											if (SODNumRemain > 0)
											{
												SODItem = Convert.ToInt32(SalesOrderDRows[iLoop3]["Item"]);
												NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumSPerLUnit"]);
												SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop3]["Price"]) / NumSPerLUnit);
												SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
												// PMTDDiscount stays 0 for Part 1 units; only Part 2
												// units get a value.
												PMTDDiscountDecimal = 0;
												if (SODNumRemain > (SODQty - DiscountLine))
												{
													if (iPMT6Item == 2)
													{
														// A Part 2 unit is discounted by how much its unit
														// price is above Price: unit price 12, Price 5 and 2
														// units give 14 off. A line already at or below
														// Price gets nothing.
														if (SODPrice > SODPriceDecimal)
														{
															PMTDDiscountDecimal = 0;
														}
														else
														{
															PMTDDiscountDecimal = (SODPriceDecimal - SODPrice) * (SODQty - DiscountLine);
														}
													}
													PMTDDiscountDecimal = Convert.ToDecimal(PMTDDiscountDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
													AmountLineDecimal2 = SODPriceDecimal * (SODQty - DiscountLine);
													SODNumRemain = SODNumRemain - (SODQty - DiscountLine);
													DiscountLine = SODQty;
												}
												else
												{
													if (iPMT6Item == 2)
													{
														if (SODPrice > SODPriceDecimal)
														{
															PMTDDiscountDecimal = 0;
														}
														else
														{
															PMTDDiscountDecimal = (SODPriceDecimal - SODPrice) * SODNumRemain;
														}
													}
													// The rounding applies whichever branch set the
													// value, including the 0 of Part 1.
													PMTDDiscountDecimal = Convert.ToDecimal(PMTDDiscountDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
													AmountLineDecimal2 = SODPriceDecimal * SODNumRemain;
													DiscountLine = DiscountLine + SODNumRemain;
													SODNumRemain = 0;
												}
												AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;
												SalesOrderDRows[iLoop3]["NumRemainTemp"] = SODNumRemain;

												myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
												myNewSalesOrderDPMTTempRow["Item"] = SODItem;
												myNewSalesOrderDPMTTempRow["Part"] = iPMT6Item;
												myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
												myNewSalesOrderDPMTTempRow["Discount"] = 0;
												myNewSalesOrderDPMTTempRow["PMTDDiscount"] = PMTDDiscountDecimal;
												SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);

												// A Part 1 row succeeds only when its full Number is
												// gathered. A Part 2 row succeeds as soon as any
												// unit is taken with Number above 0, and stops early
												// only when Number is reached, so a partial set of
												// discounted units is accepted.
												if (iPMT6Item == 1)
												{
													if (SODQty == DiscountLine)
													{
														isCanGetItemQty = true;
														isStop = true;
													}
												}
												else if (iPMT6Item == 2)
												{
													if (SODQty > 0)
													{
														isCanGetItemQty = true;
														if (SODQty == DiscountLine)
														{
															isStop = true;
														}
													}
												}
											}
										}
									}
									// Only a Part 1 shortfall fails the attempt; a Part 2 row that
									// found nothing is caught below through the scratch table.
									if (iPMT6Item == 1)
									{
										if (isCanGetItemQty == false)
										{
											isCanUsePMT = false;
											//Exit For
											iLoop2 = PMTDRows.Length;
										}
									}
								}

								if (isCanUsePMT == true)
								{
									// An attempt with no Part 2 units counts as a failure and ends
									// the loop, even though Part 1 was met, so the Part 1 goods
									// alone earn nothing.
									DataRows = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Select("Part = 2");
									if (DataRows.Length != 0)
									{
										isCanUsePMT2 = true;
										//Sum discount
										for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
										{
											if (Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Part"]) == 2)
											{
												// The discount is the sum of the per-unit reductions
												// stored on Part 2 scratch rows.
												DiscountSumTemp1 = DiscountSumTemp1 + Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["PMTDDiscount"]);
											}
										}
										//Add To SalesOrderPMT
										DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
										AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

										for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length; iLoop3++)
										{
											// Commits both the Part 1 and the Part 2 units of this
											// application.
											SalesOrderDRows[iLoop3]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
										}

										for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
										{
											SalesOrderDItem = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Item"]);
											SalesOrderDInputPrice = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["InputPrice"]);

											if (AmountLineDecimal > 0)
											{
												// The discount is spread over all scratch rows by
												// value: a Part 1 line worth 30 and a Part 2 line
												// worth 24 sharing 14 get 7.78 and 6.22 when two
												// places are kept.
												mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * SalesOrderDInputPrice / AmountLineDecimal;
												mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
											}
											else
											{
												mySalesOrderDPMTTempDiscountMaster = 0;
											}
											SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

											mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + SalesOrderDItem);
											if (mySalesOrderDRows.Length > 0)
											{
												DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
												DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
												mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
											}
										}
										// Each application adds its discount to the total.
										DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
									}
									else
									{
										// Part 1 met but no Part 2 units found, which ends type 7.
										isCanUsePMT2 = false;
									}
								}
								else
								{
									// Part 1 not met, which ends type 7.
									isCanUsePMT2 = false;
								}
							}
						}
						//#End Region

						//#Region "Type 8"
						else if (iType == 8)
						{
							// Type 8 works like type 7, but each Part 2 unit gets its detail row's
							// DiscountP percent off instead of being brought down to a target
							// price.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);
							isCanUsePMT2 = true;
							while (isCanUsePMT2)
							{
								isCanUsePMT = true;
								AmountLineDecimal = 0;
								DiscountSumTemp1 = 0;
								DiscountSumTemp2 = 0;
								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
								{
									SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
								}
								SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();

								// 'Each Line
								for (int iLoop2 = 0; iLoop2 < PMTDRows.Length; iLoop2++)
								{
									iPMT6Item = Convert.ToInt32(PMTDRows[iLoop2]["Part"]);
									SODPN = Convert.ToInt32(PMTDRows[iLoop2]["PN"]);
									SODProductGroupID = Convert.ToInt32(PMTDRows[iLoop2]["ProductGroupID"]);
									SODBrandID = Convert.ToInt32(PMTDRows[iLoop2]["BrandID"]);
									SODQty = Convert.ToDecimal(PMTDRows[iLoop2]["Number"]);
									// The percentage comes from the detail row, so different Part
									// 2 rows can carry different rates.
									PMTDDiscountP = Convert.ToDecimal(PMTDRows[iLoop2]["DiscountP"]);

									isCanGetItemQty = false;
									DiscountLine = 0;
									isStop = false;
									// Walks lines in Item order until this row has what it needs.
									for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length && !isStop; iLoop3++)
									{
										isDoPMT = false;
										if (SODPN != 0)
										{
											SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["PN"]);
											if (SODPN == SODPNProductGroupBrandID)
											{
												isDoPMT = true;
											}
										}
										else
										{
											SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop3]["ProductGroupID"]);
											SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["BrandID"]);
											if (SODProductGroupID == 0)
											{
												if (SODBrandID == SODRowBrandID)
												{
													isDoPMT = true;
												}
											}
											else if (SODProductGroupID == SODRowProductGroupID)
											{
												if (SODBrandID != 0)
												{
													if (SODBrandID == SODRowBrandID)
													{
														isDoPMT = true;
													}
												}
												else
												{
													isDoPMT = true;
												}
											}
										}

										if (isDoPMT == true)
										{
											SODNumRemain = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
											if (SODNumRemain > 0)
											{
												SODItem = Convert.ToInt32(SalesOrderDRows[iLoop3]["Item"]);
												NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumSPerLUnit"]);
												SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop3]["Price"]) / NumSPerLUnit);
												SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
												PMTDDiscountDecimal = 0;
												if (SODNumRemain > (SODQty - DiscountLine))
												{
													if (iPMT6Item == 2)
													{
														// Example: unit price 12, DiscountP 50 and 2 units
														// give 12 off.
														PMTDDiscountDecimal = SODPriceDecimal * (PMTDDiscountP / 100) * (SODQty - DiscountLine);
													}
													PMTDDiscountDecimal = Convert.ToDecimal(PMTDDiscountDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
													AmountLineDecimal2 = SODPriceDecimal * (SODQty - DiscountLine);
													SODNumRemain = SODNumRemain - (SODQty - DiscountLine);
													DiscountLine = SODQty;
												}
												else
												{
													if (iPMT6Item == 2)
													{
														// Same rate for a line that gives up all its
														// remaining units.
														PMTDDiscountDecimal = SODPriceDecimal * (PMTDDiscountP / 100) * SODNumRemain;
													}
													PMTDDiscountDecimal = Convert.ToDecimal(PMTDDiscountDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
													AmountLineDecimal2 = SODPriceDecimal * SODNumRemain;
													DiscountLine = DiscountLine + SODNumRemain;
													SODNumRemain = 0;
												}
												AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;
												SalesOrderDRows[iLoop3]["NumRemainTemp"] = SODNumRemain;

												myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
												myNewSalesOrderDPMTTempRow["Item"] = SODItem;
												myNewSalesOrderDPMTTempRow["Part"] = iPMT6Item;
												myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
												myNewSalesOrderDPMTTempRow["Discount"] = 0;
												myNewSalesOrderDPMTTempRow["PMTDDiscount"] = PMTDDiscountDecimal;
												SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);

												// Part 1 must be filled exactly; Part 2 accepts any
												// quantity above 0, as in type 7.
												if (iPMT6Item == 1)
												{
													if (SODQty == DiscountLine)
													{
														isCanGetItemQty = true;
														isStop = true;
													}
												}
												else if (iPMT6Item == 2)
												{
													if (SODQty > 0)
													{
														isCanGetItemQty = true;
														if (SODQty == DiscountLine)
														{
															isStop = true;
														}
													}
												}
											}
										}
									}
									// An unmet Part 1 row ends the detail loop and fails the
									// attempt.
									if (iPMT6Item == 1)
									{
										if (isCanGetItemQty == false)
										{
											isCanUsePMT = false;
											//Exit For
											iLoop2 = PMTDRows.Length;
										}
									}
								}

								if (isCanUsePMT == true)
								{
									// Without Part 2 units there is nothing to discount, so the
									// loop ends.
									DataRows = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Select("Part = 2");
									if (DataRows.Length != 0)
									{
										isCanUsePMT2 = true;
										//Sum discount
										for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
										{
											if (Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Part"]) == 2)
											{
												// Adds up the percentage reductions of the Part 2
												// units.
												DiscountSumTemp1 = DiscountSumTemp1 + Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["PMTDDiscount"]);
											}
										}
										//Add To SalesOrderPMT
										DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
										AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

										for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length; iLoop3++)
										{
											// Commits both parts of this application.
											SalesOrderDRows[iLoop3]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
										}

										for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
										{
											SalesOrderDItem = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Item"]);
											SalesOrderDInputPrice = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["InputPrice"]);

											if (AmountLineDecimal > 0)
											{
												// 12 off spread over a Part 1 line worth 36 and a
												// Part 2 line worth 24 gives 7.2 and 4.8.
												mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * SalesOrderDInputPrice / AmountLineDecimal;
												mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
											}
											else
											{
												mySalesOrderDPMTTempDiscountMaster = 0;
											}
											SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

											mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + SalesOrderDItem);
											if (mySalesOrderDRows.Length > 0)
											{
												DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
												DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
												mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
											}
										}
										// Each application adds its discount to the total.
										DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
									}
									else
									{
										// Part 1 met but no Part 2 units found, which ends type 8.
										isCanUsePMT2 = false;
									}
								}
								else
								{
									// Part 1 not met, which ends type 8.
									isCanUsePMT2 = false;
								}
							}
						}
						//#End Region

						//#Region "Type 9"
						else if (iType == 9)
						{
							// Type 9 works like type 7, but each Part 2 unit gets the fixed amount
							// DiscountM from its detail row, never more than the unit price.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);
							isCanUsePMT2 = true;
							while (isCanUsePMT2)
							{
								isCanUsePMT = true;
								AmountLineDecimal = 0;
								DiscountSumTemp1 = 0;
								DiscountSumTemp2 = 0;
								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
								{
									SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
								}
								SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();

								// 'Each Line
								for (int iLoop2 = 0; iLoop2 < PMTDRows.Length; iLoop2++)
								{
									iPMT6Item = Convert.ToInt32(PMTDRows[iLoop2]["Part"]);
									SODPN = Convert.ToInt32(PMTDRows[iLoop2]["PN"]);
									SODProductGroupID = Convert.ToInt32(PMTDRows[iLoop2]["ProductGroupID"]);
									SODBrandID = Convert.ToInt32(PMTDRows[iLoop2]["BrandID"]);
									SODQty = Convert.ToDecimal(PMTDRows[iLoop2]["Number"]);
									// The fixed amount per unit comes from the detail row.
									PMTDDiscountM = Convert.ToDecimal(PMTDRows[iLoop2]["DiscountM"]);

									isCanGetItemQty = false;
									DiscountLine = 0;
									isStop = false;
									// Walks lines in Item order until this row has what it needs.
									for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length && !isStop; iLoop3++)
									{
										isDoPMT = false;
										if (SODPN != 0)
										{
											SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["PN"]);
											if (SODPN == SODPNProductGroupBrandID)
											{
												isDoPMT = true;
											}
										}
										else
										{
											SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop3]["ProductGroupID"]);
											SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["BrandID"]);
											if (SODProductGroupID == 0)
											{
												if (SODBrandID == SODRowBrandID)
												{
													isDoPMT = true;
												}
											}
											else if (SODProductGroupID == SODRowProductGroupID)
											{
												if (SODBrandID != 0)
												{
													if (SODBrandID == SODRowBrandID)
													{
														isDoPMT = true;
													}
												}
												else
												{
													isDoPMT = true;
												}
											}
										}

										if (isDoPMT == true)
										{
											SODNumRemain = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
											if (SODNumRemain > 0)
											{
												SODItem = Convert.ToInt32(SalesOrderDRows[iLoop3]["Item"]);
												NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumSPerLUnit"]);
												SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop3]["Price"]) / NumSPerLUnit);
												SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
												PMTDDiscountDecimal = 0;
												if (SODNumRemain > (SODQty - DiscountLine))
												{
													if (iPMT6Item == 2)
													{
														// DiscountM 15 on a unit priced 12 is capped at 12
														// per unit, so the unit becomes free. DiscountM 5
														// gives 5 per unit, so 2 units give 10.
														if (PMTDDiscountM > SODPriceDecimal)
														{
															PMTDDiscountDecimal = SODPriceDecimal * (SODQty - DiscountLine);
														}
														else
														{
															PMTDDiscountDecimal = PMTDDiscountM * (SODQty - DiscountLine);
														}
													}
													PMTDDiscountDecimal = Convert.ToDecimal(PMTDDiscountDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
													AmountLineDecimal2 = SODPriceDecimal * (SODQty - DiscountLine);
													SODNumRemain = SODNumRemain - (SODQty - DiscountLine);
													DiscountLine = SODQty;
												}
												else
												{
													if (iPMT6Item == 2)
													{
														// Same cap for a line that gives up all its
														// remaining units.
														if (PMTDDiscountM > SODPriceDecimal)
														{
															PMTDDiscountDecimal = SODPriceDecimal * SODNumRemain;
														}
														else
														{
															PMTDDiscountDecimal = PMTDDiscountM * SODNumRemain;
														}
													}
													PMTDDiscountDecimal = Convert.ToDecimal(PMTDDiscountDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
													AmountLineDecimal2 = SODPriceDecimal * SODNumRemain;
													DiscountLine = DiscountLine + SODNumRemain;
													SODNumRemain = 0;
												}
												AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;
												SalesOrderDRows[iLoop3]["NumRemainTemp"] = SODNumRemain;

												myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
												myNewSalesOrderDPMTTempRow["Item"] = SODItem;
												myNewSalesOrderDPMTTempRow["Part"] = iPMT6Item;
												myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
												myNewSalesOrderDPMTTempRow["Discount"] = 0;
												myNewSalesOrderDPMTTempRow["PMTDDiscount"] = PMTDDiscountDecimal;
												SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);

												// Part 1 must be exact; Part 2 accepts partial
												// quantities, as in type 7.
												if (iPMT6Item == 1)
												{
													if (SODQty == DiscountLine)
													{
														isCanGetItemQty = true;
														isStop = true;
													}
												}
												else if (iPMT6Item == 2)
												{
													if (SODQty > 0)
													{
														isCanGetItemQty = true;
														if (SODQty == DiscountLine)
														{
															isStop = true;
														}
													}
												}
											}
										}
									}
									// An unmet Part 1 row fails the attempt.
									if (iPMT6Item == 1)
									{
										if (isCanGetItemQty == false)
										{
											isCanUsePMT = false;
											//Exit For
											iLoop2 = PMTDRows.Length;
										}
									}
								}

								if (isCanUsePMT == true)
								{
									// An attempt without Part 2 units ends the loop.
									DataRows = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Select("Part = 2");
									if (DataRows.Length != 0)
									{
										isCanUsePMT2 = true;
										//Sum discount
										for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
										{
											if (Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Part"]) == 2)
											{
												// Adds up the capped per-unit amounts of the Part 2
												// units.
												DiscountSumTemp1 = DiscountSumTemp1 + Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["PMTDDiscount"]);
											}
										}
										//Add To SalesOrderPMT
										DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
										AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

										for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length; iLoop3++)
										{
											// Commits both parts of this application.
											SalesOrderDRows[iLoop3]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
										}

										for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
										{
											SalesOrderDItem = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Item"]);
											SalesOrderDInputPrice = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["InputPrice"]);

											if (AmountLineDecimal > 0)
											{
												// The discount is spread by value over Part 1 and
												// Part 2 lines alike.
												mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * SalesOrderDInputPrice / AmountLineDecimal;
												mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
											}
											else
											{
												mySalesOrderDPMTTempDiscountMaster = 0;
											}
											SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

											mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + SalesOrderDItem);
											if (mySalesOrderDRows.Length > 0)
											{
												DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
												DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
												mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
											}
										}
										// Each application adds its discount to the total.
										DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
									}
									else
									{
										// Part 1 met but no Part 2 units found, which ends type 9.
										isCanUsePMT2 = false;
									}
								}
								else
								{
									// Part 1 not met, which ends type 9.
									isCanUsePMT2 = false;
								}
							}
						}
						//#End Region

						//#Region "Type 10"
						else if (iType == 10)
						{
							// Type 10 is a spend threshold. Part 1 rows gather units until their
							// value reaches the header Price, and only then are Part 2 units
							// discounted to the detail row's Price, as in type 7.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);
							isCanUsePMT2 = true;
							while (isCanUsePMT2)
							{
								isCanUsePMT = true;
								AmountLineDecimal = 0;
								DiscountSumTemp1 = 0;
								DiscountSumTemp2 = 0;
								// DiscountSumTemp3 is the Part 1 spend of this attempt. It is
								// reset for each attempt, not for each detail row, so several Part
								// 1 rows add up towards the same threshold.
								DiscountSumTemp3 = 0;

								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
								{
									SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
								}
								SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();

								// 'Each Line
								for (int iLoop2 = 0; iLoop2 < PMTDRows.Length; iLoop2++)
								{
									iPMT6Item = Convert.ToInt32(PMTDRows[iLoop2]["Part"]);
									SODPN = Convert.ToInt32(PMTDRows[iLoop2]["PN"]);
									SODProductGroupID = Convert.ToInt32(PMTDRows[iLoop2]["ProductGroupID"]);
									SODBrandID = Convert.ToInt32(PMTDRows[iLoop2]["BrandID"]);
									SODQty = Convert.ToDecimal(PMTDRows[iLoop2]["Number"]);
									// Target unit price for Part 2 units of this detail row.
									SODPrice = Convert.ToDecimal(PMTDRows[iLoop2]["Price"]);

									isCanGetItemQty = false;
									DiscountLine = 0;
									isStop = false;
									for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length && !isStop; iLoop3++)
									{
										isDoPMT = false;
										if (SODPN != 0)
										{
											SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["PN"]);
											if (SODPN == SODPNProductGroupBrandID)
											{
												isDoPMT = true;
											}
										}
										else
										{
											SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop3]["ProductGroupID"]);
											SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["BrandID"]);
											if (SODProductGroupID == 0)
											{
												if (SODBrandID == SODRowBrandID)
												{
													isDoPMT = true;
												}
											}
											else if (SODProductGroupID == SODRowProductGroupID)
											{
												if (SODBrandID != 0)
												{
													if (SODBrandID == SODRowBrandID)
													{
														isDoPMT = true;
													}
												}
												else
												{
													isDoPMT = true;
												}
											}
										}

										if (isDoPMT == true)
										{
											SODNumRemain = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
											if (SODNumRemain > 0)
											{
												SODItem = Convert.ToInt32(SalesOrderDRows[iLoop3]["Item"]);
												NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumSPerLUnit"]);
												SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop3]["Price"]) / NumSPerLUnit);
												SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
												PMTDDiscountDecimal = 0;
												if (iPMT6Item == 1)
												{
													// Once the threshold is met, later matching lines
													// and later Part 1 rows take nothing.
													if (DiscountSumTemp3 < dPrice)
													{
														AmountLineDecimal2 = 0;
														// Units are taken one at a time, and a last
														// remainder of 1 or less is taken whole, until the
														// spend reaches Price; the last unit may overshoot.
														// Example: Price 100 and a line of 5 at 30 gives 30,
														// 60, 90 and 120, so 4 units are taken and 1 stays.
														while (SODNumRemain > 0 && DiscountSumTemp3 < dPrice)
														{
															if (SODNumRemain > 1)
															{
																DiscountSumTemp3 = DiscountSumTemp3 + SODPriceDecimal;
																AmountLineDecimal2 = AmountLineDecimal2 + SODPriceDecimal;
																SODNumRemain = SODNumRemain - 1;
																DiscountLine = DiscountLine + 1;
															}
															else
															{
																DiscountSumTemp3 = DiscountSumTemp3 + SODPriceDecimal * SODNumRemain;
																AmountLineDecimal2 = AmountLineDecimal2 + SODPriceDecimal * SODNumRemain;
																DiscountLine = DiscountLine + SODNumRemain;
																SODNumRemain = 0;
															}
														}
														// AmountLineDecimal is set to the Part 1 spend
														// rather than added to; Part 2 values are added onto
														// it afterwards.
														AmountLineDecimal = DiscountSumTemp3;
														myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
														myNewSalesOrderDPMTTempRow["Item"] = SODItem;
														myNewSalesOrderDPMTTempRow["Part"] = iPMT6Item;
														myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
														myNewSalesOrderDPMTTempRow["Discount"] = 0;
														myNewSalesOrderDPMTTempRow["PMTDDiscount"] = PMTDDiscountDecimal;
														SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);

														// Threshold reached, so the walk over lines stops
														// for this Part 1 row.
														if (DiscountSumTemp3 >= dPrice)
														{
															isStop = true;
														}
													}
													else
													{
														isStop = true;
													}
												}
												else if (iPMT6Item == 2)
												{
													// A Part 2 row reached while the spend is still
													// below Price fails the whole attempt and also ends
													// the detail loop. With a positive Price, Part 1
													// rows therefore have to come before Part 2 rows in
													// PMTDRows for the promotion to apply.
													if (DiscountSumTemp3 < dPrice)
													{
														isCanUsePMT = false;
														//Exit For
														iLoop2 = PMTDRows.Length;
														isStop = true;
													}
													else
													{
														// Past the threshold, Part 2 units are priced as in
														// type 7: a unit price of 12 against Price 5 gives 7
														// off per unit.
														if (SODNumRemain > (SODQty - DiscountLine))
														{
															if (SODPrice > SODPriceDecimal)
															{
																PMTDDiscountDecimal = 0;
															}
															else
															{
																PMTDDiscountDecimal = (SODPriceDecimal - SODPrice) * (SODQty - DiscountLine);
															}
															PMTDDiscountDecimal = Convert.ToDecimal(PMTDDiscountDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
															AmountLineDecimal2 = SODPriceDecimal * (SODQty - DiscountLine);
															SODNumRemain = SODNumRemain - (SODQty - DiscountLine);
															DiscountLine = SODQty;
														}
														else
														{
															if (SODPrice > SODPriceDecimal)
															{
																PMTDDiscountDecimal = 0;
															}
															else
															{
																PMTDDiscountDecimal = (SODPriceDecimal - SODPrice) * SODNumRemain;
															}
															PMTDDiscountDecimal = Convert.ToDecimal(PMTDDiscountDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
															AmountLineDecimal2 = SODPriceDecimal * SODNumRemain;
															DiscountLine = DiscountLine + SODNumRemain;
															SODNumRemain = 0;
														}
														AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;
														myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
														myNewSalesOrderDPMTTempRow["Item"] = SODItem;
														myNewSalesOrderDPMTTempRow["Part"] = iPMT6Item;
														myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
														myNewSalesOrderDPMTTempRow["Discount"] = 0;
														myNewSalesOrderDPMTTempRow["PMTDDiscount"] = PMTDDiscountDecimal;
														SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);
													}
												}
												// Written back for both parts; when nothing was
												// taken the value is unchanged.
												SalesOrderDRows[iLoop3]["NumRemainTemp"] = SODNumRemain;
												// Part 1 rows are judged by the spend threshold
												// rather than by their Number, so only Part 2 rows
												// report here whether units were found.
												if (iPMT6Item == 2)
												{
													if (SODQty > 0)
													{
														isCanGetItemQty = true;
														if (SODQty == DiscountLine)
														{
															isStop = true;
														}
													}
												}
											}
										}
									}
								}

								if (isCanUsePMT == true)
								{
									//Check if Qty "GET" exists
									DataRows = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Select("Part = 2");
									// As in type 7, an attempt without any Part 2 units ends the
									// loop, even when the threshold was reached.
									if (DataRows.Length != 0)
									{
										isCanUsePMT2 = true;
										//Sum discount
										for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
										{
											if (Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Part"]) == 2)
											{
												// Adds up the Part 2 reductions; Part 1 units carry
												// 0.
												DiscountSumTemp1 = DiscountSumTemp1 + Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["PMTDDiscount"]);
											}
										}
										//Add To SalesOrderPMT
										DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
										AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

										for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length; iLoop3++)
										{
											// Commits the Part 1 spend units and the Part 2 units
											// together.
											SalesOrderDRows[iLoop3]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
										}

										for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
										{
											SalesOrderDItem = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Item"]);
											SalesOrderDInputPrice = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["InputPrice"]);

											if (AmountLineDecimal > 0)
											{
												// Example: a Part 1 spend of 120 and Part 2 units
												// worth 24 with 14 off give shares of 11.67 and
												// 2.33.
												mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * SalesOrderDInputPrice / AmountLineDecimal;
												mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
											}
											else
											{
												mySalesOrderDPMTTempDiscountMaster = 0;
											}
											SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

											mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + SalesOrderDItem);
											if (mySalesOrderDRows.Length > 0)
											{
												DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
												DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
												mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
											}
										}
										// Each time the threshold is met again from the remaining
										// quantities, another discount is added.
										DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
									}
									else
									{
										// Threshold reached but no Part 2 units found, which ends
										// type 10.
										isCanUsePMT2 = false;
									}
								}
								else
								{
									// Threshold not reached before a Part 2 row, which ends type
									// 10.
									isCanUsePMT2 = false;
								}
							}
						}
						//#End Region

						//#Region "Type 11"
						else if (iType == 11)
						{
							// Type 11 uses the spend threshold of type 10, with each Part 2 unit
							// taking DiscountP percent off.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);
							isCanUsePMT2 = true;
							while (isCanUsePMT2)
							{
								isCanUsePMT = true;
								AmountLineDecimal = 0;
								DiscountSumTemp1 = 0;
								DiscountSumTemp2 = 0;
								// The spend toward Price restarts with each attempt.
								DiscountSumTemp3 = 0;

								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
								{
									SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
								}
								SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();

								// 'Each Line
								for (int iLoop2 = 0; iLoop2 < PMTDRows.Length; iLoop2++)
								{
									iPMT6Item = Convert.ToInt32(PMTDRows[iLoop2]["Part"]);
									SODPN = Convert.ToInt32(PMTDRows[iLoop2]["PN"]);
									SODProductGroupID = Convert.ToInt32(PMTDRows[iLoop2]["ProductGroupID"]);
									SODBrandID = Convert.ToInt32(PMTDRows[iLoop2]["BrandID"]);
									SODQty = Convert.ToDecimal(PMTDRows[iLoop2]["Number"]);
									// Rate for Part 2 units of this detail row.
									PMTDDiscountP = Convert.ToDecimal(PMTDRows[iLoop2]["DiscountP"]);

									isCanGetItemQty = false;
									DiscountLine = 0;
									isStop = false;
									for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length && !isStop; iLoop3++)
									{
										isDoPMT = false;
										if (SODPN != 0)
										{
											SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["PN"]);
											if (SODPN == SODPNProductGroupBrandID)
											{
												isDoPMT = true;
											}
										}
										else
										{
											SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop3]["ProductGroupID"]);
											SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["BrandID"]);
											if (SODProductGroupID == 0)
											{
												if (SODBrandID == SODRowBrandID)
												{
													isDoPMT = true;
												}
											}
											else if (SODProductGroupID == SODRowProductGroupID)
											{
												if (SODBrandID != 0)
												{
													if (SODBrandID == SODRowBrandID)
													{
														isDoPMT = true;
													}
												}
												else
												{
													isDoPMT = true;
												}
											}
										}

										if (isDoPMT == true)
										{
											SODNumRemain = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
											if (SODNumRemain > 0)
											{
												SODItem = Convert.ToInt32(SalesOrderDRows[iLoop3]["Item"]);
												NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumSPerLUnit"]);
												SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop3]["Price"]) / NumSPerLUnit);
												SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
												PMTDDiscountDecimal = 0;
												if (iPMT6Item == 1)
												{
													// Part 1 keeps taking units only while the spend is
													// below the threshold.
													if (DiscountSumTemp3 < dPrice)
													{
														AmountLineDecimal2 = 0;
														// Example: Price 50 and a line of 3 at 20 takes 20,
														// 40 and 60, so 3 units are taken and the threshold
														// is passed by 10.
														while (SODNumRemain > 0 && DiscountSumTemp3 < dPrice)
														{
															if (SODNumRemain > 1)
															{
																DiscountSumTemp3 = DiscountSumTemp3 + SODPriceDecimal;
																AmountLineDecimal2 = AmountLineDecimal2 + SODPriceDecimal;
																SODNumRemain = SODNumRemain - 1;
																DiscountLine = DiscountLine + 1;
															}
															else
															{
																DiscountSumTemp3 = DiscountSumTemp3 + SODPriceDecimal * SODNumRemain;
																AmountLineDecimal2 = AmountLineDecimal2 + SODPriceDecimal * SODNumRemain;
																DiscountLine = DiscountLine + SODNumRemain;
																SODNumRemain = 0;
															}
														}
														// The attempt's value starts from the Part 1 spend.
														AmountLineDecimal = DiscountSumTemp3;
														myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
														myNewSalesOrderDPMTTempRow["Item"] = SODItem;
														myNewSalesOrderDPMTTempRow["Part"] = iPMT6Item;
														myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
														myNewSalesOrderDPMTTempRow["Discount"] = 0;
														myNewSalesOrderDPMTTempRow["PMTDDiscount"] = PMTDDiscountDecimal;
														SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);

														if (DiscountSumTemp3 >= dPrice)
														{
															isStop = true;
														}
													}
													else
													{
														isStop = true;
													}
												}
												else if (iPMT6Item == 2)
												{
													// A Part 2 row met before the threshold is reached
													// fails the attempt.
													if (DiscountSumTemp3 < dPrice)
													{
														isCanUsePMT = false;
														//Exit For
														iLoop2 = PMTDRows.Length;
														isStop = true;
													}
													else
													{
														if (SODNumRemain > (SODQty - DiscountLine))
														{
															// Example: unit price 40, DiscountP 25 and 3 units
															// give 30 off.
															PMTDDiscountDecimal = SODPriceDecimal * (PMTDDiscountP / 100) * (SODQty - DiscountLine);
															PMTDDiscountDecimal = Convert.ToDecimal(PMTDDiscountDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
															AmountLineDecimal2 = SODPriceDecimal * (SODQty - DiscountLine);
															SODNumRemain = SODNumRemain - (SODQty - DiscountLine);
															DiscountLine = SODQty;
														}
														else
														{
															PMTDDiscountDecimal = SODPriceDecimal * (PMTDDiscountP / 100) * SODNumRemain;
															PMTDDiscountDecimal = Convert.ToDecimal(PMTDDiscountDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
															AmountLineDecimal2 = SODPriceDecimal * SODNumRemain;
															DiscountLine = DiscountLine + SODNumRemain;
															SODNumRemain = 0;
														}
														AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;
														myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
														myNewSalesOrderDPMTTempRow["Item"] = SODItem;
														myNewSalesOrderDPMTTempRow["Part"] = iPMT6Item;
														myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
														myNewSalesOrderDPMTTempRow["Discount"] = 0;
														myNewSalesOrderDPMTTempRow["PMTDDiscount"] = PMTDDiscountDecimal;
														SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);
													}
												}
												// Writes the new free quantity back for both parts.
												SalesOrderDRows[iLoop3]["NumRemainTemp"] = SODNumRemain;
												if (iPMT6Item == 2)
												{
													if (SODQty > 0)
													{
														isCanGetItemQty = true;
														if (SODQty == DiscountLine)
														{
															isStop = true;
														}
													}
												}
											}
										}
									}
								}

								if (isCanUsePMT == true)
								{
									//Check if Qty "GET" exists
									DataRows = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Select("Part = 2");
									// An attempt without Part 2 units ends the loop.
									if (DataRows.Length != 0)
									{
										isCanUsePMT2 = true;
										//Sum discount
										for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
										{
											if (Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Part"]) == 2)
											{
												// Adds up the percentage reductions of the Part 2
												// units.
												DiscountSumTemp1 = DiscountSumTemp1 + Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["PMTDDiscount"]);
											}
										}
										//Add To SalesOrderPMT
										DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
										AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

										for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length; iLoop3++)
										{
											// Commits this application's units.
											SalesOrderDRows[iLoop3]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
										}

										for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
										{
											SalesOrderDItem = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Item"]);
											SalesOrderDInputPrice = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["InputPrice"]);

											if (AmountLineDecimal > 0)
											{
												// Spread by value over all scratch rows, as in the
												// other types.
												mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * SalesOrderDInputPrice / AmountLineDecimal;
												mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
											}
											else
											{
												mySalesOrderDPMTTempDiscountMaster = 0;
											}
											SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

											mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + SalesOrderDItem);
											if (mySalesOrderDRows.Length > 0)
											{
												DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
												DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
												mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
											}
										}
										// Each application adds its discount to the total.
										DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
									}
									else
									{
										// Threshold reached but no Part 2 units found, which ends
										// type 11.
										isCanUsePMT2 = false;
									}
								}
								else
								{
									// Threshold not reached before a Part 2 row, which ends type
									// 11.
									isCanUsePMT2 = false;
								}
							}
						}
						//#End Region

						//#Region "Type 12"
						else if (iType == 12)
						{
							// Type 12 uses the spend threshold of type 10, with the fixed amount
							// DiscountM taken off each Part 2 unit, capped at the unit price.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);
							isCanUsePMT2 = true;
							while (isCanUsePMT2)
							{
								isCanUsePMT = true;
								AmountLineDecimal = 0;
								DiscountSumTemp1 = 0;
								DiscountSumTemp2 = 0;
								// The spend toward Price restarts with each attempt.
								DiscountSumTemp3 = 0;

								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
								{
									SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
								}
								SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();

								// 'Each Line
								for (int iLoop2 = 0; iLoop2 < PMTDRows.Length; iLoop2++)
								{
									iPMT6Item = Convert.ToInt32(PMTDRows[iLoop2]["Part"]);
									SODPN = Convert.ToInt32(PMTDRows[iLoop2]["PN"]);
									SODProductGroupID = Convert.ToInt32(PMTDRows[iLoop2]["ProductGroupID"]);
									SODBrandID = Convert.ToInt32(PMTDRows[iLoop2]["BrandID"]);
									SODQty = Convert.ToDecimal(PMTDRows[iLoop2]["Number"]);
									// Fixed amount per unit for Part 2 units of this detail row.
									PMTDDiscountM = Convert.ToDecimal(PMTDRows[iLoop2]["DiscountM"]);

									isCanGetItemQty = false;
									DiscountLine = 0;
									isStop = false;
									for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length && !isStop; iLoop3++)
									{
										isDoPMT = false;
										if (SODPN != 0)
										{
											SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["PN"]);
											if (SODPN == SODPNProductGroupBrandID)
											{
												isDoPMT = true;
											}
										}
										else
										{
											SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop3]["ProductGroupID"]);
											SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop3]["BrandID"]);
											if (SODProductGroupID == 0)
											{
												if (SODBrandID == SODRowBrandID)
												{
													isDoPMT = true;
												}
											}
											else if (SODProductGroupID == SODRowProductGroupID)
											{
												if (SODBrandID != 0)
												{
													if (SODBrandID == SODRowBrandID)
													{
														isDoPMT = true;
													}
												}
												else
												{
													isDoPMT = true;
												}
											}
										}

										if (isDoPMT == true)
										{
											SODNumRemain = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
											if (SODNumRemain > 0)
											{
												SODItem = Convert.ToInt32(SalesOrderDRows[iLoop3]["Item"]);
												NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumSPerLUnit"]);
												SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop3]["Price"]) / NumSPerLUnit);
												SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
												PMTDDiscountDecimal = 0;
												if (iPMT6Item == 1)
												{
													// Units are added only while the threshold is still
													// unmet.
													if (DiscountSumTemp3 < dPrice)
													{
														AmountLineDecimal2 = 0;
														// Same unit-by-unit take as type 10; a fractional
														// last remainder of 1 or less is taken whole.
														while (SODNumRemain > 0 && DiscountSumTemp3 < dPrice)
														{
															if (SODNumRemain > 1)
															{
																DiscountSumTemp3 = DiscountSumTemp3 + SODPriceDecimal;
																AmountLineDecimal2 = AmountLineDecimal2 + SODPriceDecimal;
																SODNumRemain = SODNumRemain - 1;
																DiscountLine = DiscountLine + 1;
															}
															else
															{
																DiscountSumTemp3 = DiscountSumTemp3 + SODPriceDecimal * SODNumRemain;
																AmountLineDecimal2 = AmountLineDecimal2 + SODPriceDecimal * SODNumRemain;
																DiscountLine = DiscountLine + SODNumRemain;
																SODNumRemain = 0;
															}
														}
														AmountLineDecimal = DiscountSumTemp3;
														myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
														myNewSalesOrderDPMTTempRow["Item"] = SODItem;
														myNewSalesOrderDPMTTempRow["Part"] = iPMT6Item;
														myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
														myNewSalesOrderDPMTTempRow["Discount"] = 0;
														myNewSalesOrderDPMTTempRow["PMTDDiscount"] = PMTDDiscountDecimal;
														SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);

														if (DiscountSumTemp3 >= dPrice)
														{
															isStop = true;
														}
													}
													else
													{
														isStop = true;
													}
												}
												else if (iPMT6Item == 2)
												{
													// A Part 2 row met before the threshold is reached
													// fails the attempt.
													if (DiscountSumTemp3 < dPrice)
													{
														isCanUsePMT = false;
														//Exit For
														iLoop2 = PMTDRows.Length;
														isStop = true;
													}
													else
													{
														if (SODNumRemain > (SODQty - DiscountLine))
														{
															// Example: DiscountM 8 on units priced 6 is capped
															// at 6, so 2 units give 12; DiscountM 4 gives 8.
															if (PMTDDiscountM > SODPriceDecimal)
															{
																PMTDDiscountDecimal = SODPriceDecimal * (SODQty - DiscountLine);
															}
															else
															{
																PMTDDiscountDecimal = PMTDDiscountM * (SODQty - DiscountLine);
															}
															PMTDDiscountDecimal = Convert.ToDecimal(PMTDDiscountDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
															AmountLineDecimal2 = SODPriceDecimal * (SODQty - DiscountLine);
															SODNumRemain = SODNumRemain - (SODQty - DiscountLine);
															DiscountLine = SODQty;
														}
														else
														{
															if (PMTDDiscountM > SODPriceDecimal)
															{
																PMTDDiscountDecimal = SODPriceDecimal * SODNumRemain;
															}
															else
															{
																PMTDDiscountDecimal = PMTDDiscountM * SODNumRemain;
															}
															PMTDDiscountDecimal = Convert.ToDecimal(PMTDDiscountDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
															AmountLineDecimal2 = SODPriceDecimal * SODNumRemain;
															DiscountLine = DiscountLine + SODNumRemain;
															SODNumRemain = 0;
														}
														AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;
														myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
														myNewSalesOrderDPMTTempRow["Item"] = SODItem;
														myNewSalesOrderDPMTTempRow["Part"] = iPMT6Item;
														myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
														myNewSalesOrderDPMTTempRow["Discount"] = 0;
														myNewSalesOrderDPMTTempRow["PMTDDiscount"] = PMTDDiscountDecimal;
														SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);
													}
												}
												// Writes the new free quantity back for both parts.
												SalesOrderDRows[iLoop3]["NumRemainTemp"] = SODNumRemain;
												if (iPMT6Item == 2)
												{
													if (SODQty > 0)
													{
														isCanGetItemQty = true;
														if (SODQty == DiscountLine)
														{
															isStop = true;
														}
													}
												}
											}
										}
									}
								}

								if (isCanUsePMT == true)
								{
									//Check if Qty "GET" exists
									DataRows = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Select("Part = 2");
									// An attempt without Part 2 units ends the loop.
									if (DataRows.Length != 0)
									{
										isCanUsePMT2 = true;
										//Sum discount
										for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
										{
											if (Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Part"]) == 2)
											{
												// Adds up the capped amounts of the Part 2 units.
												DiscountSumTemp1 = DiscountSumTemp1 + Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["PMTDDiscount"]);
											}
										}
										//Add To SalesOrderPMT
										DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
										AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

										for (int iLoop3 = 0; iLoop3 < SalesOrderDRows.Length; iLoop3++)
										{
											// Commits this application's units.
											SalesOrderDRows[iLoop3]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop3]["NumRemainTemp"]);
										}

										for (int iLoop3 = 0; iLoop3 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop3++)
										{
											SalesOrderDItem = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Item"]);
											SalesOrderDInputPrice = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["InputPrice"]);

											if (AmountLineDecimal > 0)
											{
												// Spread by value over Part 1 and Part 2 lines
												// alike.
												mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * SalesOrderDInputPrice / AmountLineDecimal;
												mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
											}
											else
											{
												mySalesOrderDPMTTempDiscountMaster = 0;
											}
											SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop3]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

											mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + SalesOrderDItem);
											if (mySalesOrderDRows.Length > 0)
											{
												DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
												DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
												mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
											}
										}
										// Each application adds its discount to the total.
										DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
									}
									else
									{
										// Threshold reached but no Part 2 units found, which ends
										// type 12.
										isCanUsePMT2 = false;
									}
								}
								else
								{
									// Threshold not reached before a Part 2 row, which ends type
									// 12.
									isCanUsePMT2 = false;
								}
							}
						}
						//#End Region

						//#Region "Type 13"
						else if (iType == 13)
						{
							// Type 13 takes a percentage off all matching quantity at once and is
							// applied at most once. There is no retry loop: the first detail row
							// gives the criteria, and its Number is a minimum rather than an exact
							// amount.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);
							isCanUsePMT = false;
							DiscountLine = 0;
							for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
							{
								SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
							}
							// Scratch rows of an earlier promotion's attempt are dropped before
							// this single pass.
							SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();

							if (PMTDRows.Length > 0)
							{
								SODPN = Convert.ToInt32(PMTDRows[0]["PN"]);
								SODProductGroupID = Convert.ToInt32(PMTDRows[0]["ProductGroupID"]);
								SODBrandID = Convert.ToInt32(PMTDRows[0]["BrandID"]);
								SODQty = Convert.ToDecimal(PMTDRows[0]["Number"]);
								AmountLineDecimal = 0;
								DiscountSumTemp1 = 0;
								DiscountSumTemp2 = 0;
								isStop = false;
								// Every matching line gives up all its free units. Nothing is
								// capped at Number, so the discount covers the whole matched
								// quantity.
								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length && !isStop; iLoop2++)
								{
									isDoPMT = false;
									if (SODPN != 0)
									{
										SODPNProductGroupBrandID = Convert.ToInt32(SalesOrderDRows[iLoop2]["PN"]);
										if (SODPN == SODPNProductGroupBrandID)
										{
											isDoPMT = true;
										}
									}
									else
									{
										SODRowProductGroupID = Convert.ToInt32(SalesOrderDRows[iLoop2]["ProductGroupID"]);
										SODRowBrandID = Convert.ToInt32(SalesOrderDRows[iLoop2]["BrandID"]);
										if (SODProductGroupID == 0)
										{
											if (SODBrandID == SODRowBrandID)
											{
												isDoPMT = true;
											}
										}
										else if (SODProductGroupID == SODRowProductGroupID)
										{
											if (SODBrandID != 0)
											{
												if (SODBrandID == SODRowBrandID)
												{
													isDoPMT = true;
												}
											}
											else
											{
												isDoPMT = true;
											}
										}
									}

									if (isDoPMT == true)
									{
										SODNumRemain = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemainTemp"]);
										if (SODNumRemain > 0)
										{
											SODItem = Convert.ToInt32(SalesOrderDRows[iLoop2]["Item"]);
											NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumSPerLUnit"]);
											SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop2]["Price"]) / NumSPerLUnit);
											SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
											// Example: lines of 4 at 10 and 3 at 20 with Number 5
											// give a quantity of 7 and a value of 100.
											AmountLineDecimal2 = SODPriceDecimal * SODNumRemain;
											DiscountLine = DiscountLine + SODNumRemain;
											SODNumRemain = 0;

											AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;
											SalesOrderDRows[iLoop2]["NumRemainTemp"] = SODNumRemain;

											myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
											myNewSalesOrderDPMTTempRow["Item"] = SODItem;
											myNewSalesOrderDPMTTempRow["Part"] = 1;
											myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
											myNewSalesOrderDPMTTempRow["Discount"] = 0;
											myNewSalesOrderDPMTTempRow["PMTDDiscount"] = 0;
											SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);
										}
									}
								}

								// Reaching at least Number in total is enough. With no detail rows
								// this check is never reached and nothing is applied.
								if (DiscountLine >= SODQty)
								{
									isCanUsePMT = true;
								}
								if (isCanUsePMT == true)
								{
									// Continuing the example, DiscountP 5 on 100 gives 5.
									DiscountSumTemp1 = AmountLineDecimal * (dDiscountP / 100);
									DiscountSumTemp1 = Convert.ToDecimal(DiscountSumTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
									DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
									AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

									for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
									{
										// Committing leaves every matched line at 0, so no later
										// promotion can use these units.
										SalesOrderDRows[iLoop2]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemainTemp"]);
									}

									for (int iLoop2 = 0; iLoop2 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop2++)
									{
										SalesOrderDItem = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Item"]);
										SalesOrderDInputPrice = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["InputPrice"]);

										if (AmountLineDecimal > 0)
										{
											// 5 over 40 and 60 out of 100 gives 2 and 3.
											mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * SalesOrderDInputPrice / AmountLineDecimal;
											mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
										}
										else
										{
											mySalesOrderDPMTTempDiscountMaster = 0;
										}
										SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

										mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + SalesOrderDItem);
										if (mySalesOrderDRows.Length > 0)
										{
											DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
											DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
											mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
										}
									}
									// The single application adds its discount to the total.
									DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
								}
								else
								{
									isCanUsePMT2 = false;
								}
							}
						}
						//#End Region

						//#Region "Type 14"
						else if (iType == 14)
						{
							// Type 14 takes a percentage off the whole order once its total free
							// quantity reaches the first detail row's Number. Lines are taken
							// regardless of product, group or brand, and it is applied at most
							// once.
							PMTDRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + iPMTID);
							isCanUsePMT = false;
							DiscountLine = 0;
							for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
							{
								SalesOrderDRows[iLoop2]["NumRemainTemp"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemain"]);
							}
							SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Clear();

							if (PMTDRows.Length > 0)
							{
								SODPN = Convert.ToInt32(PMTDRows[0]["PN"]);
								SODProductGroupID = Convert.ToInt32(PMTDRows[0]["ProductGroupID"]);
								SODBrandID = Convert.ToInt32(PMTDRows[0]["BrandID"]);
								SODQty = Convert.ToDecimal(PMTDRows[0]["Number"]);
								AmountLineDecimal = 0;
								DiscountSumTemp1 = 0;
								DiscountSumTemp2 = 0;
								isStop = false;
								// every sales order line takes part
								for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length && !isStop; iLoop2++)
								{
									// Lines given no promotable quantity at the start, and lines
									// emptied by earlier promotions, still stay out.
									SODNumRemain = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemainTemp"]);
									if (SODNumRemain > 0)
									{
										SODItem = Convert.ToInt32(SalesOrderDRows[iLoop2]["Item"]);
										NumSPerLUnit = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumSPerLUnit"]);
										SODPriceDecimal = (Convert.ToDecimal(SalesOrderDRows[iLoop2]["Price"]) / NumSPerLUnit);
										SODPriceDecimal = Convert.ToDecimal(SODPriceDecimal.ToString(myClass.GetDecimalPlacesFormatString()));
										// Example: lines of 1 at 100, 2 at 50 and 4 at 25 give a
										// quantity of 7 and a value of 300.
										AmountLineDecimal2 = SODPriceDecimal * SODNumRemain;
										DiscountLine = DiscountLine + SODNumRemain;
										SODNumRemain = 0;

										AmountLineDecimal = AmountLineDecimal + AmountLineDecimal2;
										SalesOrderDRows[iLoop2]["NumRemainTemp"] = SODNumRemain;

										myNewSalesOrderDPMTTempRow = SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].NewRow();
										myNewSalesOrderDPMTTempRow["Item"] = SODItem;
										myNewSalesOrderDPMTTempRow["Part"] = 1;
										myNewSalesOrderDPMTTempRow["InputPrice"] = AmountLineDecimal2;
										myNewSalesOrderDPMTTempRow["Discount"] = 0;
										myNewSalesOrderDPMTTempRow["PMTDDiscount"] = 0;
										SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Add(myNewSalesOrderDPMTTempRow);
									}
								}

								// With Number 6 the example qualifies, since 7 is at least 6.
								if (DiscountLine >= SODQty)
								{
									isCanUsePMT = true;
								}
								if (isCanUsePMT == true)
								{
									// DiscountP 10 on 300 gives 30.
									DiscountSumTemp1 = AmountLineDecimal * (dDiscountP / 100);
									DiscountSumTemp1 = Convert.ToDecimal(DiscountSumTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
									DiscountSumTemp2 = AmountLineDecimal - DiscountSumTemp1;
									AddDataToSalesOrderPMT(iPMTID, iPriority, sName, AmountLineDecimal, DiscountSumTemp1, DiscountSumTemp2, sDetail);

									for (int iLoop2 = 0; iLoop2 < SalesOrderDRows.Length; iLoop2++)
									{
										// Every remaining unit of the order is now used, so
										// promotions after this one find nothing.
										SalesOrderDRows[iLoop2]["NumRemain"] = Convert.ToDecimal(SalesOrderDRows[iLoop2]["NumRemainTemp"]);
									}

									for (int iLoop2 = 0; iLoop2 < SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows.Count; iLoop2++)
									{
										SalesOrderDItem = Convert.ToInt32(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Item"]);
										SalesOrderDInputPrice = Convert.ToDecimal(SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["InputPrice"]);

										if (AmountLineDecimal > 0)
										{
											// 30 over three lines worth 100 each gives 10 per
											// line.
											mySalesOrderDPMTTempDiscountMaster = DiscountSumTemp1 * SalesOrderDInputPrice / AmountLineDecimal;
											mySalesOrderDPMTTempDiscountMaster = Convert.ToDecimal(mySalesOrderDPMTTempDiscountMaster.ToString(myClass.GetDecimalPlacesFormatString()));
										}
										else
										{
											mySalesOrderDPMTTempDiscountMaster = 0;
										}
										SalesOrderDPMTTempDataSet.Tables["SalesOrderDPMTTemp"].Rows[iLoop2]["Discount"] = mySalesOrderDPMTTempDiscountMaster;

										mySalesOrderDRows = SalesOrderDDataSet.Tables["SalesOrderD"].Select("Item = " + SalesOrderDItem);
										if (mySalesOrderDRows.Length > 0)
										{
											DiscountRow = Convert.ToDecimal(mySalesOrderDRows[0]["DiscountRow"]);
											DiscountRow = DiscountRow + mySalesOrderDPMTTempDiscountMaster;
											mySalesOrderDRows[0]["DiscountRow"] = DiscountRow;
										}
									}
									// The single application adds its discount to the total.
									DiscountSumPMT = DiscountSumPMT + DiscountSumTemp1;
								}
								else
								{
									isCanUsePMT2 = false;
								}
							}
						}
						//#End Region
					}
				}
				// Shows the total of all applied discounts using myClass's format with group
				// separators. It is 0 when promotions are disabled or none applied.
				lbDCPMT.Text = DiscountSumPMT.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
			}
		}
	}
}
