/*
 * Recomputes every promotion discount on the current sale. It first resets the promotion
 * bookkeeping on each SellD line and clears SellPMT. It then walks the promotions in
 * PMTCanUseDataSet and, for most types, keeps trying to assemble one more qualifying set of units
 * from the sale lines' unused quantity. Each attempt works on NumRemainTemp, a scratch copy of
 * NumRemain, and records the units it took in SellDPMTTemp; only a complete set is committed, by
 * copying NumRemainTemp back into NumRemain, so a failed attempt leaves its quantity free for
 * later promotions. A committed set is reported through AddDataToSellPMT, its discount is spread
 * over the contributing SellD rows by value into DiscountRow, and the grand total of all discounts
 * ends up in lbDCPMT.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Management;

namespace ZenviTra
{
    public partial class fSell : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments and works only on the form's state. Its inputs are the SellD lines,
        /// the PMT headers in PMTCanUseDataSet with their PMTD detail rows, and the flags
        /// m_bDoRefreshPMT, m_bCanUsePromotion and iSellCalculateLUnitInPMT. Its outputs are the
        /// NumRemain, NumRemainTemp, NumUse and DiscountRow columns of SellD, the SellPMT and
        /// SellDPMTTemp tables, the AddDataToSellPMT calls and the lbDCPMT label. NumRemain and
        /// DiscountRow are rebuilt from scratch for the selected lines on every call, so results
        /// from an earlier call are not carried over.
        /// </summary>
        private void RefreshPMT()
        {
            // When the flag is false the method returns without touching any table or the label,
            // so whatever the previous call produced stays in place.
            if (m_bDoRefreshPMT == true)
            {
                // rowsSellD is the working snapshot of sale lines that every promotion type scans.
                // rowsSellPMTD is reloaded with the current promotion's detail rows. foundrows is
                // a scratch array reused both for look-ups by Item and for candidate lists sorted
                // by price.
                DataRow[] rowsSellD = null, rowsSellPMTD = null, foundrows = null;
                DataRow newRow = null;

                // bHasAnyPMTD keeps each promotion's while loop running. It stays true while
                // another complete set can be built and turns false on the first attempt that
                // fails, which ends that promotion.
                bool bHasAnyPMTD = true;
                // bHasItem marks whether the current attempt produced a set that may be committed.
                // Its starting value and the condition that clears or sets it differ from one
                // promotion type to the next.
                bool bHasItem = false;
                // bFound tells whether one detail row found its quantity during the current
                // attempt; types 3 to 5 and 7 to 9 use it to decide whether the whole set fails.
                bool bFound = false;
                // bPass is the result of the product match test between one sale line and one
                // detail row, recomputed for every pair.
                bool bPass = false;
                // bStop ends a scan early once the needed quantity is gathered. It is checked in
                // the for conditions, so the current pass finishes before the loop exits.
                bool bStop = false;
                // Counts units collected toward the current detail row's Number. In type 6 it
                // instead sums the remaining quantity of all candidates, and in types 13 and 14 it
                // sums everything taken.
                decimal decPMT_TotalNumberItem = 0;

                //ข้อมูล PMT
                long lPMT_ID = 0;
                // The lPMT_, strPMT_ and decPMT_ locals hold the promotion header being processed
                // and are refilled at the top of each pass of the promotion loop. Price serves as
                // the bundle price in type 3 and as the spending threshold in types 10 to 12.
                string strPMT_PMTName = "";
                long lPMT_Type = 0;
                decimal decPMT_Price = 0;
                decimal decPMT_DiscountP = 0;
                decimal decPMT_DiscountM = 0;
                long lPMT_Priority = 0;
                string strPMT_Detail = "";
                // The lPMTD_ and decPMTD_ locals hold the current detail row. PN, ProductGroupID
                // and BrandID decide which sale lines match, Part separates condition rows (1)
                // from reward rows (2), and Number is the quantity the row asks for.
                long lPMTD_PN = 0;
                long lPMTD_ProductGroupID = 0;
                long lPMTD_BrandID = 0;
                long lPMTD_Part = 0;
                decimal decPMTD_Number = 0;
                // decPMTD_Price, decPMTD_DiscountP and decPMTD_DiscountM are reward values read
                // from the detail row itself. They are used only in types 7 to 12, and each type
                // reads just one of them.
                decimal decPMTD_Price = 0;
                decimal decPMTD_DiscountP = 0;
                decimal decPMTD_DiscountM = 0;
                // decPMT_Total, decPMT_Discount and decPMT_Net describe the set being built in the
                // current attempt and are reset before each attempt. Net is always Total minus
                // Discount at the point of reporting.
                decimal decPMT_Total = 0;
                decimal decPMT_Discount = 0;
                decimal decPMT_Net = 0;
                long lSellD_ProductGroupID = 0;
                long lSellD_BrandID = 0;
                // Number of small units in one large unit on the sale line. Dividing the line
                // Price by it gives the per-unit price that every promotion type uses.
                decimal decSellD_QtyForLUnit = 0;
                // Holds the running DiscountRow value of a sale line while one contribution's
                // share of a promotion discount is added to it.
                decimal decSellD_QtyUseForPMT = 0;
                decimal decSellD_Qty = 0;
                decimal decSellD_Price = 0;
                long lSellD_Item = 0;
                // Remaining quantity of the sale line under test. It is reduced as units are taken
                // and then written back to the line's NumRemainTemp.
                decimal decSellD_QtyRemainTemp = 0;
                // Holds one contribution's share of the set discount during the spreading step; it
                // is a money amount, not a quantity.
                decimal decSellD_QtyUse = 0;
                // During initialisation it holds the line quantity in small units; in the
                // spreading step it holds the InputPrice of a SellDPMTTemp row.
                decimal decSellD_Amount = 0;
                long lSellD_PN = 0;
                // decLinePrice is the undiscounted value of the units taken from one sale line in
                // one step. decLineDiscount is the per-line reward discount that only types 7 to
                // 12 compute.
                decimal decLinePrice = 0;
                decimal decLineDiscount = 0;
                // Running spend toward the header Price threshold in types 10 to 12.
                decimal decTotalStart = 0;

                //ข้อมูลรวม
                decimal decDiscount = 0;

                // Only lines with a positive PN and SItem 0 take part, sorted by Item so that
                // greedy scans use earlier lines first. The array is filled once. DataTable.Select
                // returns the table's own DataRow objects, so writes made later through other
                // Select results show up in it.
                rowsSellD = SellDDataSet.Tables["SellD"].Select("(PN > 0) AND (SItem = 0)", "Item ASC");
                for (int iIndex = 0; iIndex <= rowsSellD.Length - 1; iIndex++)
                {
                    // Convert.ToDecimal throws on DBNull, so Number and NumSPerLUnit must hold
                    // values on every selected line.
                    decSellD_Qty = Convert.ToDecimal(rowsSellD[iIndex]["Number"]);
                    decSellD_QtyForLUnit = Convert.ToDecimal(rowsSellD[iIndex]["NumSPerLUnit"]);

                    // Converts the line quantity to small units. For example, 2 large units with
                    // NumSPerLUnit 12 give 24, and every promotion quantity below is compared in
                    // these small units.
                    decSellD_Amount = decSellD_Qty * decSellD_QtyForLUnit;

                    // Passing the value through the format string from
                    // myClass.GetDecimalPlacesFormatString and parsing it back keeps only the
                    // digits that format shows. The same round trip is applied to every price,
                    // discount and share computed below.
                    decSellD_Amount = Convert.ToDecimal(decSellD_Amount.ToString(myClass.GetDecimalPlacesFormatString()));

                    // When iSellCalculateLUnitInPMT is 1, lines sold in a multi-unit pack
                    // (NumSPerLUnit not 1) get zero remaining. Every promotion type only takes
                    // lines whose NumRemainTemp is above zero, so such lines never join a
                    // promotion. Otherwise the whole small-unit quantity is available.
                    if (iSellCalculateLUnitInPMT == 1 && decSellD_QtyForLUnit != 1)
                    {
                        rowsSellD[iIndex]["NumRemain"] = 0;
                        rowsSellD[iIndex]["NumRemainTemp"] = 0;
                    }
                    else
                    {
                        rowsSellD[iIndex]["NumRemain"] = decSellD_Amount;
                        rowsSellD[iIndex]["NumRemainTemp"] = decSellD_Amount;
                    }

                    // DiscountRow must start at zero because the spreading step adds each
                    // promotion's share onto it. NumUse is reset here and is not written again in
                    // this method.
                    rowsSellD[iIndex]["NumUse"] = 0;
                    rowsSellD[iIndex]["DiscountRow"] = 0;
                }

                // SellPMT is emptied before any promotion is evaluated, so no row from the
                // previous call remains in it.
                SellPMTDataSet.Tables["SellPMT"].Rows.Clear();

                decDiscount = 0;

                // With promotions disabled the loop is skipped. The remaining quantities stay as
                // just set, DiscountRow stays zero, and the label shows zero.
                if (m_bCanUsePromotion == true)
                {
                    // Promotions are evaluated in the row order of the PMT table, and each one
                    // consumes NumRemain before the next starts. An earlier promotion can
                    // therefore use up units a later one would have matched. lPMT_Priority does
                    // not affect this order here; it is only passed on to AddDataToSellPMT.
                    for (int iIndexPMT = 0; iIndexPMT <= PMTCanUseDataSet.Tables["PMT"].Rows.Count - 1; iIndexPMT++)
                    {
                        // Numeric header fields are read with Convert.ToInt32 and widened to long,
                        // so they must fit in Int32, and a DBNull in any of these columns makes
                        // Convert throw.
                        lPMT_ID = Convert.ToInt32(PMTCanUseDataSet.Tables["PMT"].Rows[iIndexPMT]["ID"]);
                        // TrimEnd strips trailing spaces from the name and detail text before they
                        // are passed on with every committed set.
                        strPMT_PMTName = Convert.ToString(PMTCanUseDataSet.Tables["PMT"].Rows[iIndexPMT]["PMTName"]).TrimEnd();
                        lPMT_Type = Convert.ToInt32(PMTCanUseDataSet.Tables["PMT"].Rows[iIndexPMT]["Type"]);
                        decPMT_Price = Convert.ToDecimal(PMTCanUseDataSet.Tables["PMT"].Rows[iIndexPMT]["Price"]);
                        decPMT_DiscountP = Convert.ToDecimal(PMTCanUseDataSet.Tables["PMT"].Rows[iIndexPMT]["DiscountP"]);
                        decPMT_DiscountM = Convert.ToDecimal(PMTCanUseDataSet.Tables["PMT"].Rows[iIndexPMT]["DiscountM"]);
                        lPMT_Priority = Convert.ToInt32(PMTCanUseDataSet.Tables["PMT"].Rows[iIndexPMT]["Priority"]);
                        strPMT_Detail = Convert.ToString(PMTCanUseDataSet.Tables["PMT"].Rows[iIndexPMT]["Detail"]).TrimEnd();

                        // Type 1 collects the first detail row's Number units from matching lines
                        // in Item order and takes DiscountP percent off their value. It repeats
                        // while whole sets can still be collected.
                        if (lPMT_Type == 1)
                        {
                            // The filter is built by concatenating the numeric ID. This type uses
                            // only rowsSellPMTD[0]; any further detail rows for the promotion are
                            // ignored.
                            rowsSellPMTD = PMTDDataSet.Tables["PMTD"].Select("ID = " + lPMT_ID);

                            bHasAnyPMTD = true;

                            // Each iteration is one attempt at one more set. A successful attempt
                            // leaves bHasAnyPMTD true, so the promotion is applied again to the
                            // quantity still left.
                            while (bHasAnyPMTD == true)
                            {
                                bHasItem = false;
                                decPMT_TotalNumberItem = 0;

                                // Every attempt starts from the committed NumRemain, overwriting
                                // whatever the previous attempt left in NumRemainTemp.
                                for (int i = 0; i <= rowsSellD.Length - 1; i++)
                                {
                                    rowsSellD[i]["NumRemainTemp"] = Convert.ToDecimal(rowsSellD[i]["NumRemain"]);
                                }

                                // SellDPMTTemp must list only the units taken in this attempt,
                                // because the spreading step reads it right after the commit.
                                SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Clear();

                                // With no detail row the promotion can match nothing, and its loop
                                // ends at once.
                                if (rowsSellPMTD.Length > 0)
                                {
                                    lPMTD_PN = Convert.ToInt32(rowsSellPMTD[0]["PN"]);
                                    lPMTD_ProductGroupID = Convert.ToInt32(rowsSellPMTD[0]["ProductGroupID"]);
                                    lPMTD_BrandID = Convert.ToInt32(rowsSellPMTD[0]["BrandID"]);
                                    decPMTD_Number = Convert.ToDecimal(rowsSellPMTD[0]["Number"]);

                                    decPMT_Total = 0;
                                    decPMT_Discount = 0;
                                    decPMT_Net = 0;

                                    bStop = false;

                                    // Lines are scanned in Item order and taken greedily. The
                                    // bStop check in the loop condition halts the scan as soon as
                                    // exactly Number units have been gathered.
                                    for (int iIndex = 0; iIndex <= rowsSellD.Length - 1 && !bStop; iIndex++)
                                    {
                                        bPass = false;

                                        // Matching rule shared by every type. A non-zero detail PN
                                        // matches only lines with the same PN and ignores group
                                        // and brand. Otherwise, a zero ProductGroupID matches on
                                        // BrandID alone. A non-zero ProductGroupID needs the same
                                        // group, plus the same brand when the detail BrandID is
                                        // non-zero.
                                        if (lPMTD_PN != 0)
                                        {
                                            lSellD_PN = Convert.ToInt32(rowsSellD[iIndex]["PN"]);

                                            if (lPMTD_PN == lSellD_PN)
                                            {
                                                bPass = true;
                                            }
                                        }
                                        else
                                        {
                                            lSellD_ProductGroupID = Convert.ToInt32(rowsSellD[iIndex]["ProductGroupID"]);
                                            lSellD_BrandID = Convert.ToInt32(rowsSellD[iIndex]["BrandID"]);

                                            // BrandID is compared here even when it is zero, so a
                                            // detail row with PN, group and brand all zero matches
                                            // only lines whose BrandID is also zero.
                                            if (lPMTD_ProductGroupID == 0)
                                            {
                                                if (lPMTD_BrandID == lSellD_BrandID)
                                                {
                                                    bPass = true;
                                                }
                                            }
                                            else if (lPMTD_ProductGroupID == lSellD_ProductGroupID)
                                            {
                                                // Within a group rule, a zero BrandID means any
                                                // brand of that group is accepted.
                                                if (lPMTD_BrandID != 0)
                                                {
                                                    if (lPMTD_BrandID == lSellD_BrandID)
                                                    {
                                                        bPass = true;
                                                    }
                                                }
                                                else
                                                {
                                                    bPass = true;
                                                }
                                            }
                                        }

                                        if (bPass == true)
                                        {
                                            decSellD_QtyRemainTemp = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);

                                            // Skips lines already used up by this or an earlier
                                            // promotion, and lines zeroed by the large-unit
                                            // setting.
                                            if (decSellD_QtyRemainTemp > 0)
                                            {
                                                lSellD_Item = Convert.ToInt32(rowsSellD[iIndex]["Item"]);
                                                decSellD_QtyForLUnit = Convert.ToDecimal(rowsSellD[iIndex]["NumSPerLUnit"]);
                                                // Per-small-unit price: a line Price of 120 with
                                                // NumSPerLUnit 12 gives 10. NumSPerLUnit must not be
                                                // zero here, or the decimal division throws.
                                                decSellD_Price = Convert.ToDecimal(rowsSellD[iIndex]["Price"]) / decSellD_QtyForLUnit;

                                                // The unit price is rounded through the format
                                                // string before it is multiplied by quantities, so
                                                // line values are built from the displayed unit
                                                // price.
                                                decSellD_Price = Convert.ToDecimal(decSellD_Price.ToString(myClass.GetDecimalPlacesFormatString()));

                                                // Takes whichever is smaller: the line's remaining
                                                // quantity or the units still missing. With Number
                                                // 3, a line with 2 left gives both (missing drops to
                                                // 1), and the next line with 5 left gives 1 and
                                                // keeps 4.
                                                if (decSellD_QtyRemainTemp > decPMTD_Number - decPMT_TotalNumberItem)
                                                {
                                                    decLinePrice = decSellD_Price * (decPMTD_Number - decPMT_TotalNumberItem);
                                                    decSellD_QtyRemainTemp = decSellD_QtyRemainTemp - (decPMTD_Number - decPMT_TotalNumberItem);
                                                    decPMT_TotalNumberItem = decPMTD_Number;
                                                }
                                                else
                                                {
                                                    decLinePrice = decSellD_Price * decSellD_QtyRemainTemp;
                                                    decPMT_TotalNumberItem = decPMT_TotalNumberItem + decSellD_QtyRemainTemp;
                                                    decSellD_QtyRemainTemp = 0;
                                                }

                                                // decPMT_Total is the undiscounted value of all
                                                // units in the set and is the base of the percent
                                                // discount.
                                                decPMT_Total = decPMT_Total + decLinePrice;

                                                // Only the scratch column changes during the
                                                // attempt. NumRemain is left alone until the set is
                                                // known to be complete.
                                                rowsSellD[iIndex]["NumRemainTemp"] = decSellD_QtyRemainTemp;

                                                // Adds one SellDPMTTemp row per contribution,
                                                // recording the line Item and the value taken as
                                                // InputPrice. Its Discount column is filled in later
                                                // by the spreading step, and PMTDDiscount stays zero
                                                // for this type.
                                                newRow = SellDPMTTempDataSet.Tables["SellDPMTTemp"].NewRow();
                                                newRow["Item"] = lSellD_Item;
                                                newRow["Part"] = 1;
                                                newRow["InputPrice"] = decLinePrice;
                                                newRow["Discount"] = 0;
                                                newRow["PMTDDiscount"] = 0;
                                                SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Add(newRow);

                                                // The set is complete only when the count equals
                                                // Number exactly. Because each take is capped at the
                                                // missing units, the count never passes Number.
                                                if (decPMTD_Number == decPMT_TotalNumberItem)
                                                {
                                                    bHasItem = true;
                                                    bStop = true;
                                                }
                                            }
                                        }
                                    }

                                    // An incomplete scan leaves bHasItem false, so the partial
                                    // consumption in NumRemainTemp is never copied into NumRemain.
                                    if (bHasItem == true)
                                    {
                                        bHasAnyPMTD = true;

                                        // Percent discount on the set value. For example, Total
                                        // 140 with DiscountP 10 gives Discount 14 and Net 126; the
                                        // discount is rounded through the format string.
                                        decPMT_Discount = decPMT_Total * (decPMT_DiscountP / 100);
                                        decPMT_Discount = Convert.ToDecimal(decPMT_Discount.ToString(myClass.GetDecimalPlacesFormatString()));

                                        decPMT_Net = decPMT_Total - decPMT_Discount;

                                        // Each committed set makes its own AddDataToSellPMT call,
                                        // so a promotion applied three times is reported three
                                        // times.
                                        AddDataToSellPMT(lPMT_ID, lPMT_Priority, strPMT_PMTName, decPMT_Total, decPMT_Discount, decPMT_Net, strPMT_Detail);

                                        // Commits the attempt: the units recorded in SellDPMTTemp
                                        // become used for every promotion evaluated after this
                                        // point.
                                        for (int iIndex = 0; iIndex <= rowsSellD.Length - 1; iIndex++)
                                        {
                                            rowsSellD[iIndex]["NumRemain"] = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);
                                        }

                                        // Spreads the set discount over the contributing lines by
                                        // value. With Total 140 and Discount 14, a contribution of
                                        // 100 gets 14 * 100 / 140 = 10 and one of 40 gets 4. Each
                                        // share is rounded through the format string on its own.
                                        for (int iIndex = 0; iIndex <= SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Count - 1; iIndex++)
                                        {
                                            lSellD_Item = Convert.ToInt32(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Item"]);
                                            decSellD_Amount = Convert.ToDecimal(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["InputPrice"]);

                                            // A set whose value is zero would make the ratio
                                            // divide by zero, so every share is then zero.
                                            if (decPMT_Total > 0)
                                            {
                                                decSellD_QtyUse = decPMT_Discount * decSellD_Amount / decPMT_Total;
                                                decSellD_QtyUse = Convert.ToDecimal(decSellD_QtyUse.ToString(myClass.GetDecimalPlacesFormatString()));
                                            }
                                            else
                                            {
                                                decSellD_QtyUse = 0;
                                            }

                                            SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Discount"] = decSellD_QtyUse;

                                            //update ส่วนลดตาม Row
                                            foundrows = SellDDataSet.Tables["SellD"].Select("Item = " + lSellD_Item);

                                            // The share is added to DiscountRow of the first SellD
                                            // row with that Item. A line that contributes to
                                            // several sets or promotions therefore accumulates all
                                            // its shares.
                                            if (foundrows.Length > 0)
                                            {
                                                decSellD_QtyUseForPMT = Convert.ToDecimal(foundrows[0]["DiscountRow"]);
                                                decSellD_QtyUseForPMT = decSellD_QtyUseForPMT + decSellD_QtyUse;
                                                foundrows[0]["DiscountRow"] = decSellD_QtyUseForPMT;
                                            }
                                        }

                                        // decDiscount collects the committed discounts of every
                                        // promotion and feeds the label at the end.
                                        decDiscount = decDiscount + decPMT_Discount;
                                    }
                                    else
                                    {
                                        // The first failed attempt ends this promotion. The next
                                        // promotion's loop resets NumRemainTemp from NumRemain, so
                                        // this attempt's partial take is discarded.
                                        bHasAnyPMTD = false;
                                    }
                                }
                                else
                                {
                                    bHasAnyPMTD = false;
                                }
                            }
                        }

                        // Type 2 builds sets exactly as type 1 does from the first detail row, but
                        // takes a fixed amount, DiscountM, off each complete set instead of a
                        // percent.
                        if (lPMT_Type == 2)
                        {
                            rowsSellPMTD = PMTDDataSet.Tables["PMTD"].Select("ID = " + lPMT_ID);

                            bHasAnyPMTD = true;

                            // Same repeat-until-failure loop as type 1: one iteration per set,
                            // each starting from the committed NumRemain.
                            while (bHasAnyPMTD == true)
                            {
                                bHasItem = false;
                                decPMT_TotalNumberItem = 0;

                                for (int i = 0; i <= rowsSellD.Length - 1; i++)
                                {
                                    rowsSellD[i]["NumRemainTemp"] = Convert.ToDecimal(rowsSellD[i]["NumRemain"]);
                                }

                                SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Clear();

                                if (rowsSellPMTD.Length > 0)
                                {
                                    lPMTD_PN = Convert.ToInt32(rowsSellPMTD[0]["PN"]);
                                    lPMTD_ProductGroupID = Convert.ToInt32(rowsSellPMTD[0]["ProductGroupID"]);
                                    lPMTD_BrandID = Convert.ToInt32(rowsSellPMTD[0]["BrandID"]);
                                    decPMTD_Number = Convert.ToDecimal(rowsSellPMTD[0]["Number"]);

                                    decPMT_Total = 0;
                                    decPMT_Discount = 0;
                                    decPMT_Net = 0;

                                    bStop = false;

                                    // Same greedy scan in Item order, with the same matching rule,
                                    // as type 1.
                                    for (int iIndex = 0; iIndex <= rowsSellD.Length - 1 && !bStop; iIndex++)
                                    {
                                        bPass = false;

                                        if (lPMTD_PN != 0)
                                        {
                                            lSellD_PN = Convert.ToInt32(rowsSellD[iIndex]["PN"]);

                                            if (lPMTD_PN == lSellD_PN)
                                            {
                                                bPass = true;
                                            }
                                        }
                                        else
                                        {
                                            lSellD_ProductGroupID = Convert.ToInt32(rowsSellD[iIndex]["ProductGroupID"]);
                                            lSellD_BrandID = Convert.ToInt32(rowsSellD[iIndex]["BrandID"]);

                                            if (lPMTD_ProductGroupID == 0)
                                            {
                                                if (lPMTD_BrandID == lSellD_BrandID)
                                                {
                                                    bPass = true;
                                                }
                                            }
                                            else if (lPMTD_ProductGroupID == lSellD_ProductGroupID)
                                            {
                                                if (lPMTD_BrandID != 0)
                                                {
                                                    if (lPMTD_BrandID == lSellD_BrandID)
                                                    {
                                                        bPass = true;
                                                    }
                                                }
                                                else
                                                {
                                                    bPass = true;
                                                }
                                            }
                                        }

                                        if (bPass == true)
                                        {
                                            decSellD_QtyRemainTemp = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);

                                            if (decSellD_QtyRemainTemp > 0)
                                            {
                                                lSellD_Item = Convert.ToInt32(rowsSellD[iIndex]["Item"]);
                                                decSellD_QtyForLUnit = Convert.ToDecimal(rowsSellD[iIndex]["NumSPerLUnit"]);
                                                decSellD_Price = Convert.ToDecimal(rowsSellD[iIndex]["Price"]) / decSellD_QtyForLUnit;

                                                decSellD_Price = Convert.ToDecimal(decSellD_Price.ToString(myClass.GetDecimalPlacesFormatString()));

                                                // With Number 4 and a line holding 6 remaining, this
                                                // branch takes 4 and leaves 2 on the line for the
                                                // next attempt.
                                                if (decSellD_QtyRemainTemp > decPMTD_Number - decPMT_TotalNumberItem)
                                                {
                                                    decLinePrice = decSellD_Price * (decPMTD_Number - decPMT_TotalNumberItem);
                                                    decSellD_QtyRemainTemp = decSellD_QtyRemainTemp - (decPMTD_Number - decPMT_TotalNumberItem);
                                                    decPMT_TotalNumberItem = decPMTD_Number;
                                                }
                                                else
                                                {
                                                    decLinePrice = decSellD_Price * decSellD_QtyRemainTemp;
                                                    decPMT_TotalNumberItem = decPMT_TotalNumberItem + decSellD_QtyRemainTemp;
                                                    decSellD_QtyRemainTemp = 0;
                                                }

                                                decPMT_Total = decPMT_Total + decLinePrice;

                                                rowsSellD[iIndex]["NumRemainTemp"] = decSellD_QtyRemainTemp;

                                                newRow = SellDPMTTempDataSet.Tables["SellDPMTTemp"].NewRow();
                                                newRow["Item"] = lSellD_Item;
                                                newRow["Part"] = 1;
                                                newRow["InputPrice"] = decLinePrice;
                                                newRow["Discount"] = 0;
                                                newRow["PMTDDiscount"] = 0;
                                                SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Add(newRow);

                                                // Completion again needs the count to reach Number
                                                // exactly; a shortfall ends the promotion.
                                                if (decPMTD_Number == decPMT_TotalNumberItem)
                                                {
                                                    bHasItem = true;
                                                    bStop = true;
                                                }
                                            }
                                        }
                                    }

                                    if (bHasItem == true)
                                    {
                                        bHasAnyPMTD = true;

                                        // The fixed amount is capped at the set value so Net never
                                        // goes negative. DiscountM 50 on a set worth 30 gives
                                        // Discount 30 and Net 0.
                                        decPMT_Discount = decPMT_DiscountM;

                                        if (decPMT_Discount > decPMT_Total)
                                        {
                                            decPMT_Discount = decPMT_Total;
                                        }

                                        decPMT_Net = decPMT_Total - decPMT_Discount;

                                        AddDataToSellPMT(lPMT_ID, lPMT_Priority, strPMT_PMTName, decPMT_Total, decPMT_Discount, decPMT_Net, strPMT_Detail);

                                        // Commit step, the same as in type 1: the set's units stay
                                        // used for later promotions.
                                        for (int iIndex = 0; iIndex <= rowsSellD.Length - 1; iIndex++)
                                        {
                                            rowsSellD[iIndex]["NumRemain"] = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);
                                        }

                                        for (int iIndex = 0; iIndex <= SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Count - 1; iIndex++)
                                        {
                                            lSellD_Item = Convert.ToInt32(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Item"]);
                                            decSellD_Amount = Convert.ToDecimal(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["InputPrice"]);

                                            if (decPMT_Total > 0)
                                            {
                                                // Same proportional spread, here of the fixed
                                                // amount. For example, 50 spread over contributions
                                                // of 60 and 40 in a set worth 100 gives 30 and 20.
                                                decSellD_QtyUse = decPMT_Discount * decSellD_Amount / decPMT_Total;
                                                decSellD_QtyUse = Convert.ToDecimal(decSellD_QtyUse.ToString(myClass.GetDecimalPlacesFormatString()));
                                            }
                                            else
                                            {
                                                decSellD_QtyUse = 0;
                                            }

                                            SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Discount"] = decSellD_QtyUse;

                                            //update ส่วนลดตาม Row
                                            foundrows = SellDDataSet.Tables["SellD"].Select("Item = " + lSellD_Item);

                                            if (foundrows.Length > 0)
                                            {
                                                decSellD_QtyUseForPMT = Convert.ToDecimal(foundrows[0]["DiscountRow"]);
                                                decSellD_QtyUseForPMT = decSellD_QtyUseForPMT + decSellD_QtyUse;
                                                foundrows[0]["DiscountRow"] = decSellD_QtyUseForPMT;
                                            }
                                        }

                                        decDiscount = decDiscount + decPMT_Discount;
                                    }
                                    else
                                    {
                                        // Ends the loop; the uncommitted scratch quantities are
                                        // dropped as in type 1.
                                        bHasAnyPMTD = false;
                                    }
                                }
                                else
                                {
                                    bHasAnyPMTD = false;
                                }
                            }
                        }

                        // Types 3, 4 and 5 need every detail row of the promotion satisfied in the
                        // same set. They differ only in the discount: type 3 uses a fixed bundle
                        // Price, type 4 DiscountP percent, and type 5 a fixed DiscountM.
                        if (lPMT_Type == 3 || lPMT_Type == 4 || lPMT_Type == 5)
                        {
                            // Unlike types 1 and 2, all detail rows returned for the ID take part,
                            // in the order Select returns them.
                            rowsSellPMTD = PMTDDataSet.Tables["PMTD"].Select("ID = " + lPMT_ID);

                            bHasAnyPMTD = true;

                            while (bHasAnyPMTD == true)
                            {
                                // bHasItem starts true when there is any PMTD row and is cleared
                                // by any PMTD row that comes up short.
                                bHasItem = rowsSellPMTD.Length > 0;
                                // Totals are reset once per attempt, because a single attempt
                                // spans several detail rows whose values all add into the same
                                // total.
                                decPMT_Total = 0;
                                decPMT_Discount = 0;
                                decPMT_Net = 0;

                                for (int i = 0; i <= rowsSellD.Length - 1; i++)
                                {
                                    rowsSellD[i]["NumRemainTemp"] = Convert.ToDecimal(rowsSellD[i]["NumRemain"]);
                                }

                                SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Clear();

                                // Detail rows are filled one after another from the same scratch
                                // quantities, so units taken for one row are not available to the
                                // next. A line matching two rows is shared out in row order.
                                for (int iIndexPMTD = 0; iIndexPMTD <= rowsSellPMTD.Length - 1; iIndexPMTD++)
                                {
                                    lPMTD_PN = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["PN"]);
                                    lPMTD_ProductGroupID = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["ProductGroupID"]);
                                    lPMTD_BrandID = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["BrandID"]);
                                    decPMTD_Number = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["Number"]);

                                    bFound = false;
                                    // The per-row count, completion flag and stop flag restart for
                                    // each detail row, while decPMT_Total keeps growing across
                                    // rows.
                                    decPMT_TotalNumberItem = 0;
                                    bStop = false;

                                    // Greedy Item-order scan with the shared matching rule,
                                    // stopping once this detail row's Number is reached.
                                    for (int iIndex = 0; iIndex <= rowsSellD.Length - 1 && !bStop; iIndex++)
                                    {
                                        bPass = false;

                                        if (lPMTD_PN != 0)
                                        {
                                            lSellD_PN = Convert.ToInt32(rowsSellD[iIndex]["PN"]);

                                            if (lPMTD_PN == lSellD_PN)
                                            {
                                                bPass = true;
                                            }
                                        }
                                        else
                                        {
                                            lSellD_ProductGroupID = Convert.ToInt32(rowsSellD[iIndex]["ProductGroupID"]);
                                            lSellD_BrandID = Convert.ToInt32(rowsSellD[iIndex]["BrandID"]);

                                            if (lPMTD_ProductGroupID == 0)
                                            {
                                                if (lPMTD_BrandID == lSellD_BrandID)
                                                {
                                                    bPass = true;
                                                }
                                            }
                                            else if (lPMTD_ProductGroupID == lSellD_ProductGroupID)
                                            {
                                                if (lPMTD_BrandID != 0)
                                                {
                                                    if (lPMTD_BrandID == lSellD_BrandID)
                                                    {
                                                        bPass = true;
                                                    }
                                                }
                                                else
                                                {
                                                    bPass = true;
                                                }
                                            }
                                        }

                                        if (bPass == true)
                                        {
                                            decSellD_QtyRemainTemp = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);

                                            if (decSellD_QtyRemainTemp > 0)
                                            {
                                                lSellD_Item = Convert.ToInt32(rowsSellD[iIndex]["Item"]);
                                                decSellD_QtyForLUnit = Convert.ToDecimal(rowsSellD[iIndex]["NumSPerLUnit"]);
                                                decSellD_Price = Convert.ToDecimal(rowsSellD[iIndex]["Price"]) / decSellD_QtyForLUnit;

                                                decSellD_Price = Convert.ToDecimal(decSellD_Price.ToString(myClass.GetDecimalPlacesFormatString()));

                                                // Same capped take as in type 1; the missing amount
                                                // here counts only toward the current detail row.
                                                if (decSellD_QtyRemainTemp > decPMTD_Number - decPMT_TotalNumberItem)
                                                {
                                                    decLinePrice = decSellD_Price * (decPMTD_Number - decPMT_TotalNumberItem);
                                                    decSellD_QtyRemainTemp = decSellD_QtyRemainTemp - (decPMTD_Number - decPMT_TotalNumberItem);
                                                    decPMT_TotalNumberItem = decPMTD_Number;
                                                }
                                                else
                                                {
                                                    decLinePrice = decSellD_Price * decSellD_QtyRemainTemp;
                                                    decPMT_TotalNumberItem = decPMT_TotalNumberItem + decSellD_QtyRemainTemp;
                                                    decSellD_QtyRemainTemp = 0;
                                                }

                                                decPMT_Total = decPMT_Total + decLinePrice;

                                                rowsSellD[iIndex]["NumRemainTemp"] = decSellD_QtyRemainTemp;

                                                newRow = SellDPMTTempDataSet.Tables["SellDPMTTemp"].NewRow();
                                                newRow["Item"] = lSellD_Item;
                                                newRow["Part"] = 1;
                                                newRow["InputPrice"] = decLinePrice;
                                                newRow["Discount"] = 0;
                                                newRow["PMTDDiscount"] = 0;
                                                SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Add(newRow);

                                                // bFound marks this detail row satisfied; the set
                                                // needs it for every row.
                                                if (decPMTD_Number == decPMT_TotalNumberItem)
                                                {
                                                    bFound = true;
                                                    bStop = true;
                                                }
                                            }
                                        }
                                    }

                                    // One unsatisfied detail row fails the whole attempt. Setting
                                    // the loop index to Length ends the detail loop, because the
                                    // for condition fails after the increment.
                                    if (bFound == false)
                                    {
                                        bHasItem = false;
                                        iIndexPMTD = rowsSellPMTD.Length;
                                    }
                                }

                                // bHasItem is still true only if there was at least one detail row
                                // and none came up short.
                                if (bHasItem == true)
                                {
                                    bHasAnyPMTD = true;

                                    // Type 3 sells the set for decPMT_Price. A set worth 260 with
                                    // Price 200 gets 60 off; a set worth 180 gets nothing, rather
                                    // than a negative discount.
                                    if (lPMT_Type == 3)
                                    {
                                        if (decPMT_Total > decPMT_Price)
                                        {
                                            decPMT_Discount = decPMT_Total - decPMT_Price;
                                        }
                                        else
                                        {
                                            decPMT_Discount = 0;
                                        }
                                    }
                                    else if (lPMT_Type == 4)
                                    {
                                        // Type 4 takes a percent off the set value, rounded
                                        // through the format string.
                                        decPMT_Discount = decPMT_Total * (decPMT_DiscountP / 100);
                                        decPMT_Discount = Convert.ToDecimal(decPMT_Discount.ToString(myClass.GetDecimalPlacesFormatString()));
                                    }
                                    else
                                    {
                                        // Type 5 takes a fixed amount, capped at the set value so
                                        // Net stays at or above zero.
                                        decPMT_Discount = decPMT_DiscountM;

                                        if (decPMT_Discount > decPMT_Total)
                                        {
                                            decPMT_Discount = decPMT_Total;
                                        }
                                    }

                                    decPMT_Net = decPMT_Total - decPMT_Discount;

                                    // Reports the committed set. All three types share the commit
                                    // and spread steps that follow.
                                    AddDataToSellPMT(lPMT_ID, lPMT_Priority, strPMT_PMTName, decPMT_Total, decPMT_Discount, decPMT_Net, strPMT_Detail);

                                    // Commits every scratch quantity, including those taken for
                                    // each detail row of the set.
                                    for (int iIndex = 0; iIndex <= rowsSellD.Length - 1; iIndex++)
                                    {
                                        rowsSellD[iIndex]["NumRemain"] = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);
                                    }

                                    // The discount is spread over every contribution in the set,
                                    // whichever detail row it served.
                                    for (int iIndex = 0; iIndex <= SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Count - 1; iIndex++)
                                    {
                                        lSellD_Item = Convert.ToInt32(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Item"]);
                                        decSellD_Amount = Convert.ToDecimal(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["InputPrice"]);

                                        if (decPMT_Total > 0)
                                        {
                                            decSellD_QtyUse = decPMT_Discount * decSellD_Amount / decPMT_Total;
                                            decSellD_QtyUse = Convert.ToDecimal(decSellD_QtyUse.ToString(myClass.GetDecimalPlacesFormatString()));
                                        }
                                        else
                                        {
                                            decSellD_QtyUse = 0;
                                        }

                                        SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Discount"] = decSellD_QtyUse;

                                        //update ส่วนลดตาม Row
                                        foundrows = SellDDataSet.Tables["SellD"].Select("Item = " + lSellD_Item);

                                        if (foundrows.Length > 0)
                                        {
                                            decSellD_QtyUseForPMT = Convert.ToDecimal(foundrows[0]["DiscountRow"]);
                                            decSellD_QtyUseForPMT = decSellD_QtyUseForPMT + decSellD_QtyUse;
                                            foundrows[0]["DiscountRow"] = decSellD_QtyUseForPMT;
                                        }
                                    }

                                    decDiscount = decDiscount + decPMT_Discount;
                                }
                                else
                                {
                                    // The first failed attempt ends this promotion and its scratch
                                    // quantities are discarded.
                                    bHasAnyPMTD = false;
                                }
                            }
                        }

                        // Type 6 first meets the Part 1 detail rows in full, taking the
                        // highest-priced units first. It then fills the Part 2 rows with the
                        // cheapest units still left, and the value of those Part 2 units becomes
                        // the discount, so they come free.
                        if (lPMT_Type == 6)
                        {
                            // rowsSellDForUpdate finds the SellD row to write back to. The
                            // candidates below live in a separate table sorted by price, not in
                            // rowsSellD.
                            DataRow[] rowsSellDForUpdate = null;
                            decimal decNumberLeft = 0, decNumRemainTemp = 0;

                            rowsSellPMTD = PMTDDataSet.Tables["PMTD"].Select("ID = " + lPMT_ID);

                            // PMT6Temp is a candidate list built anew for each type 6 promotion.
                            // It holds one row per matching line with its unit price and remaining
                            // quantity, so that Select can sort the candidates by price.
                            DataSet PMT6TempDataSet = new DataSet();

                            DataTable PMT6TempDataTable = new DataTable("PMT6Temp");

                            PMT6TempDataSet.Tables.Add(PMT6TempDataTable);

                            DataColumn NewCol;

                            NewCol = new DataColumn();
                            // The Int32 and Decimal column types make the sort on SellDPrice
                            // numeric rather than textual.
                            NewCol.DataType = System.Type.GetType("System.Int32");
                            NewCol.ColumnName = "Item";
                            PMT6TempDataTable.Columns.Add(NewCol);

                            NewCol = new DataColumn();
                            NewCol.DataType = System.Type.GetType("System.Decimal");
                            NewCol.ColumnName = "SellDPrice";
                            PMT6TempDataTable.Columns.Add(NewCol);

                            NewCol = new DataColumn();
                            NewCol.DataType = System.Type.GetType("System.Decimal");
                            NewCol.ColumnName = "NumRemainTemp";
                            PMT6TempDataTable.Columns.Add(NewCol);

                            bHasAnyPMTD = true;

                            // Each iteration tries to build one more Part 1 plus Part 2 set; the
                            // first failure ends the loop.
                            while (bHasAnyPMTD == true)
                            {
                                // bHasItem starts true so that a promotion with no Part 1 rows
                                // goes straight to the Part 2 phase.
                                bHasItem = true;
                                decPMT_Total = 0;
                                decPMT_Discount = 0;
                                decPMT_Net = 0;

                                for (int i = 0; i <= rowsSellD.Length - 1; i++)
                                {
                                    rowsSellD[i]["NumRemainTemp"] = Convert.ToDecimal(rowsSellD[i]["NumRemain"]);
                                }

                                SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Clear();

                                // First phase: only Part 1 rows act here; Part 2 rows pass through
                                // this loop without effect.
                                for (int iIndexPMTD = 0; iIndexPMTD <= rowsSellPMTD.Length - 1; iIndexPMTD++)
                                {
                                    lPMTD_Part = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["Part"]);
                                    lPMTD_PN = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["PN"]);
                                    lPMTD_ProductGroupID = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["ProductGroupID"]);
                                    lPMTD_BrandID = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["BrandID"]);
                                    decPMTD_Number = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["Number"]);

                                    // The candidate list belongs to one detail row, so it is
                                    // emptied before each row, including rows that are not Part 1.
                                    PMT6TempDataSet.Tables["PMT6Temp"].Rows.Clear();

                                    if (lPMTD_Part == 1)
                                    {
                                        decPMT_TotalNumberItem = 0;

                                        // Unlike types 1 to 5, this scan does not stop early. It
                                        // lists every matching line with quantity left, so the
                                        // whole pool can be sorted by price.
                                        for (int iIndex = 0; iIndex <= rowsSellD.Length - 1; iIndex++)
                                        {
                                            bPass = false;

                                            if (lPMTD_PN != 0)
                                            {
                                                lSellD_PN = Convert.ToInt32(rowsSellD[iIndex]["PN"]);

                                                if (lPMTD_PN == lSellD_PN)
                                                {
                                                    bPass = true;
                                                }
                                            }
                                            else
                                            {
                                                lSellD_ProductGroupID = Convert.ToInt32(rowsSellD[iIndex]["ProductGroupID"]);
                                                lSellD_BrandID = Convert.ToInt32(rowsSellD[iIndex]["BrandID"]);

                                                if (lPMTD_ProductGroupID == 0)
                                                {
                                                    if (lPMTD_BrandID == lSellD_BrandID)
                                                    {
                                                        bPass = true;
                                                    }
                                                }
                                                else if (lPMTD_ProductGroupID == lSellD_ProductGroupID)
                                                {
                                                    if (lPMTD_BrandID != 0)
                                                    {
                                                        if (lPMTD_BrandID == lSellD_BrandID)
                                                        {
                                                            bPass = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        bPass = true;
                                                    }
                                                }
                                            }

                                            if (bPass == true)
                                            {
                                                decNumRemainTemp = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);

                                                if (decNumRemainTemp > 0)
                                                {
                                                    decSellD_QtyForLUnit = Convert.ToDecimal(rowsSellD[iIndex]["NumSPerLUnit"]);
                                                    decSellD_Price = Convert.ToDecimal(rowsSellD[iIndex]["Price"]) / decSellD_QtyForLUnit;

                                                    decSellD_Price = Convert.ToDecimal(decSellD_Price.ToString(myClass.GetDecimalPlacesFormatString()));

                                                    newRow = PMT6TempDataSet.Tables["PMT6Temp"].NewRow();
                                                    newRow["Item"] = Convert.ToInt32(rowsSellD[iIndex]["Item"]);
                                                    newRow["SellDPrice"] = decSellD_Price;
                                                    newRow["NumRemainTemp"] = decNumRemainTemp;
                                                    PMT6TempDataSet.Tables["PMT6Temp"].Rows.Add(newRow);

                                                    // Adds the line's remaining quantity to the pool
                                                    // size; the detail row is met only if the pool
                                                    // reaches Number.
                                                    decPMT_TotalNumberItem = decPMT_TotalNumberItem + Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);
                                                }
                                            }
                                        }

                                        // Units are taken only when the pool can cover Number.
                                        // With Number 2, candidates at 100 (1 left) and 60 (2
                                        // left) make a pool of 3. The 100 unit and one 60 unit are
                                        // taken, and the 60 line keeps 1.
                                        if (decPMT_TotalNumberItem >= decPMTD_Number)
                                        {
                                            decNumberLeft = decPMTD_Number;

                                            // An empty filter selects every candidate, and the
                                            // sort puts the highest unit price first, so Part 1
                                            // consumes the dearest units.
                                            foundrows = PMT6TempDataSet.Tables["PMT6Temp"].Select(string.Empty, "SellDPrice DESC");

                                            // Stops when decNumberLeft reaches zero or the
                                            // candidates run out; the pool check above means the
                                            // first normally happens.
                                            for (int i = 0; i <= foundrows.Length - 1 && decNumberLeft > 0; i++)
                                            {
                                                lSellD_Item = Convert.ToInt32(foundrows[i]["Item"]);
                                                decSellD_Price = Convert.ToDecimal(foundrows[i]["SellDPrice"]);
                                                decSellD_QtyRemainTemp = Convert.ToDecimal(foundrows[i]["NumRemainTemp"]);

                                                // Takes the lesser of the candidate's quantity and
                                                // the units still needed, as in the other types.
                                                if (decSellD_QtyRemainTemp > decNumberLeft)
                                                {
                                                    decLinePrice = decSellD_Price * decNumberLeft;
                                                    decSellD_QtyRemainTemp = decSellD_QtyRemainTemp - decNumberLeft;
                                                    decNumberLeft = 0;
                                                }
                                                else
                                                {
                                                    decLinePrice = decSellD_Price * decSellD_QtyRemainTemp;
                                                    decNumberLeft = decNumberLeft - decSellD_QtyRemainTemp;
                                                    decSellD_QtyRemainTemp = 0;
                                                }

                                                decPMT_Total = decPMT_Total + decLinePrice;

                                                // Writes the new remaining quantity into the SellD
                                                // row with the same Item and SItem 0. Because Select
                                                // returns the table's own rows, rowsSellD sees this
                                                // value in the next scan.
                                                rowsSellDForUpdate = SellDDataSet.Tables["SellD"].Select("Item = " + lSellD_Item + " AND SItem = 0");

                                                if (rowsSellDForUpdate.Length > 0)
                                                {
                                                    rowsSellDForUpdate[0]["NumRemainTemp"] = decSellD_QtyRemainTemp;
                                                }

                                                // Records the contribution with its Part, so that
                                                // the discount step can pick out the Part 2 rows.
                                                newRow = SellDPMTTempDataSet.Tables["SellDPMTTemp"].NewRow();
                                                newRow["Item"] = lSellD_Item;
                                                newRow["Part"] = lPMTD_Part;
                                                newRow["InputPrice"] = decLinePrice;
                                                newRow["Discount"] = 0;
                                                newRow["PMTDDiscount"] = 0;
                                                SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Add(newRow);
                                            }
                                        }
                                        else
                                        {
                                            // A Part 1 row whose pool is smaller than Number fails
                                            // the set, and the index jump ends the detail loop.
                                            bHasItem = false;
                                            iIndexPMTD = rowsSellPMTD.Length;
                                        }
                                    }
                                }

                                // The second phase runs only when every Part 1 row was met.
                                if (bHasItem == true)
                                {
                                    // bHasItem is reused: it now turns true only when some Part 2
                                    // row finds at least one candidate, and that is the condition
                                    // for committing.
                                    bHasItem = false;

                                    for (int iIndexPMTD = 0; iIndexPMTD <= rowsSellPMTD.Length - 1; iIndexPMTD++)
                                    {
                                        lPMTD_Part = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["Part"]);
                                        lPMTD_PN = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["PN"]);
                                        lPMTD_ProductGroupID = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["ProductGroupID"]);
                                        lPMTD_BrandID = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["BrandID"]);
                                        decPMTD_Number = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["Number"]);

                                        PMT6TempDataSet.Tables["PMT6Temp"].Rows.Clear();

                                        // Only Part 2 rows act here, and they see quantities
                                        // already reduced by Part 1.
                                        if (lPMTD_Part == 2)
                                        {
                                            decPMT_TotalNumberItem = 0;

                                            for (int iIndex = 0; iIndex <= rowsSellD.Length - 1; iIndex++)
                                            {
                                                bPass = false;

                                                if (lPMTD_PN != 0)
                                                {
                                                    lSellD_PN = Convert.ToInt32(rowsSellD[iIndex]["PN"]);

                                                    if (lPMTD_PN == lSellD_PN)
                                                    {
                                                        bPass = true;
                                                    }
                                                }
                                                else
                                                {
                                                    lSellD_ProductGroupID = Convert.ToInt32(rowsSellD[iIndex]["ProductGroupID"]);
                                                    lSellD_BrandID = Convert.ToInt32(rowsSellD[iIndex]["BrandID"]);

                                                    if (lPMTD_ProductGroupID == 0)
                                                    {
                                                        if (lPMTD_BrandID == lSellD_BrandID)
                                                        {
                                                            bPass = true;
                                                        }
                                                    }
                                                    else if (lPMTD_ProductGroupID == lSellD_ProductGroupID)
                                                    {
                                                        if (lPMTD_BrandID != 0)
                                                        {
                                                            if (lPMTD_BrandID == lSellD_BrandID)
                                                            {
                                                                bPass = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            bPass = true;
                                                        }
                                                    }
                                                }

                                                if (bPass == true)
                                                {
                                                    decNumRemainTemp = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);

                                                    if (decNumRemainTemp > 0)
                                                    {
                                                        decSellD_QtyForLUnit = Convert.ToDecimal(rowsSellD[iIndex]["NumSPerLUnit"]);
                                                        decSellD_Price = Convert.ToDecimal(rowsSellD[iIndex]["Price"]) / decSellD_QtyForLUnit;

                                                        decSellD_Price = Convert.ToDecimal(decSellD_Price.ToString(myClass.GetDecimalPlacesFormatString()));

                                                        newRow = PMT6TempDataSet.Tables["PMT6Temp"].NewRow();
                                                        newRow["Item"] = Convert.ToInt32(rowsSellD[iIndex]["Item"]);
                                                        newRow["SellDPrice"] = decSellD_Price;
                                                        newRow["NumRemainTemp"] = decNumRemainTemp;
                                                        PMT6TempDataSet.Tables["PMT6Temp"].Rows.Add(newRow);

                                                        decPMT_TotalNumberItem = decPMT_TotalNumberItem + Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);

                                                        // Finding any Part 2 candidate is enough to make the
                                                        // set committable.
                                                        bHasItem = true;
                                                    }
                                                }
                                            }

                                            // Unlike Part 1, Part 2 does not need its full Number.
                                            // Any positive pool is used, and fewer units than
                                            // Number may be taken.
                                            if (decPMT_TotalNumberItem > 0)
                                            {
                                                decNumberLeft = decPMTD_Number;

                                                // Sorted by ascending unit price, so the reward goes
                                                // to the cheapest eligible units. In the example
                                                // above, a Part 2 row with Number 1 takes the last
                                                // 60 unit.
                                                foundrows = PMT6TempDataSet.Tables["PMT6Temp"].Select(string.Empty, "SellDPrice ASC");

                                                for (int i = 0; i <= foundrows.Length - 1 && decNumberLeft > 0; i++)
                                                {
                                                    lSellD_Item = Convert.ToInt32(foundrows[i]["Item"]);
                                                    decSellD_Price = Convert.ToDecimal(foundrows[i]["SellDPrice"]);
                                                    decSellD_QtyRemainTemp = Convert.ToDecimal(foundrows[i]["NumRemainTemp"]);

                                                    if (decSellD_QtyRemainTemp > decNumberLeft)
                                                    {
                                                        decLinePrice = decSellD_Price * decNumberLeft;
                                                        decSellD_QtyRemainTemp = decSellD_QtyRemainTemp - decNumberLeft;
                                                        decNumberLeft = 0;
                                                    }
                                                    else
                                                    {
                                                        decLinePrice = decSellD_Price * decSellD_QtyRemainTemp;
                                                        decNumberLeft = decNumberLeft - decSellD_QtyRemainTemp;
                                                        decSellD_QtyRemainTemp = 0;
                                                    }

                                                    decPMT_Total = decPMT_Total + decLinePrice;

                                                    rowsSellDForUpdate = SellDDataSet.Tables["SellD"].Select("Item = " + lSellD_Item + " AND SItem = 0");

                                                    if (rowsSellDForUpdate.Length > 0)
                                                    {
                                                        rowsSellDForUpdate[0]["NumRemainTemp"] = decSellD_QtyRemainTemp;
                                                    }

                                                    newRow = SellDPMTTempDataSet.Tables["SellDPMTTemp"].NewRow();
                                                    newRow["Item"] = lSellD_Item;
                                                    newRow["Part"] = lPMTD_Part;
                                                    newRow["InputPrice"] = decLinePrice;
                                                    newRow["Discount"] = 0;
                                                    newRow["PMTDDiscount"] = 0;
                                                    SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Add(newRow);
                                                }
                                            }
                                        }
                                    }
                                }

                                // The set is committed when Part 1 was met and Part 2 found at
                                // least one unit.
                                if (bHasItem == true)
                                {
                                    bHasAnyPMTD = true;

                                    // The discount is the full value of the Part 2 contributions.
                                    // With Part 1 worth 160 and Part 2 worth 60, Total is 220,
                                    // Discount 60 and Net 160.
                                    for (int i = 0; i <= SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Count - 1; i++)
                                    {
                                        if (Convert.ToInt32(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[i]["Part"]) == 2)
                                        {
                                            decPMT_Discount = decPMT_Discount + Convert.ToDecimal(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[i]["InputPrice"]);
                                        }
                                    }

                                    decPMT_Net = decPMT_Total - decPMT_Discount;

                                    // Reports the set before its quantities are committed below.
                                    AddDataToSellPMT(lPMT_ID, lPMT_Priority, strPMT_PMTName, decPMT_Total, decPMT_Discount, decPMT_Net, strPMT_Detail);

                                    for (int iIndex = 0; iIndex <= rowsSellD.Length - 1; iIndex++)
                                    {
                                        rowsSellD[iIndex]["NumRemain"] = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);
                                    }

                                    // The discount is spread over every contribution, Part 1
                                    // included, in proportion to value, not only over the free
                                    // units.
                                    for (int iIndex = 0; iIndex <= SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Count - 1; iIndex++)
                                    {
                                        lSellD_Item = Convert.ToInt32(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Item"]);
                                        decSellD_Amount = Convert.ToDecimal(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["InputPrice"]);

                                        if (decPMT_Total > 0)
                                        {
                                            decSellD_QtyUse = decPMT_Discount * decSellD_Amount / decPMT_Total;
                                            decSellD_QtyUse = Convert.ToDecimal(decSellD_QtyUse.ToString(myClass.GetDecimalPlacesFormatString()));
                                        }
                                        else
                                        {
                                            decSellD_QtyUse = 0;
                                        }

                                        SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Discount"] = decSellD_QtyUse;

                                        //update ส่วนลดตาม Row
                                        foundrows = SellDDataSet.Tables["SellD"].Select("Item = " + lSellD_Item);

                                        if (foundrows.Length > 0)
                                        {
                                            decSellD_QtyUseForPMT = Convert.ToDecimal(foundrows[0]["DiscountRow"]);
                                            decSellD_QtyUseForPMT = decSellD_QtyUseForPMT + decSellD_QtyUse;
                                            foundrows[0]["DiscountRow"] = decSellD_QtyUseForPMT;
                                        }
                                    }

                                    decDiscount = decDiscount + decPMT_Discount;
                                }
                                else
                                {
                                    // An unmet Part 1 row, or no Part 2 unit, ends the loop;
                                    // NumRemain keeps its committed values.
                                    bHasAnyPMTD = false;
                                }
                            }
                        }

                        // Types 7, 8 and 9 need the Part 1 rows in full, then discount Part 2
                        // units line by line. Type 7 lowers them to a special price, type 8 takes
                        // a percent, and type 9 a fixed amount per unit; each value comes from the
                        // detail row.
                        if (lPMT_Type == 7 || lPMT_Type == 8 || lPMT_Type == 9)
                        {
                            rowsSellPMTD = PMTDDataSet.Tables["PMTD"].Select("ID = " + lPMT_ID);

                            bHasAnyPMTD = true;

                            while (bHasAnyPMTD == true)
                            {
                                // Starts true and is cleared only by a Part 1 row that comes up
                                // short.
                                bHasItem = true;
                                decPMT_Total = 0;
                                decPMT_Discount = 0;
                                decPMT_Net = 0;

                                for (int i = 0; i <= rowsSellD.Length - 1; i++)
                                {
                                    rowsSellD[i]["NumRemainTemp"] = Convert.ToDecimal(rowsSellD[i]["NumRemain"]);
                                }

                                SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Clear();

                                // Part 1 and Part 2 rows are handled in one pass, in the order
                                // Select returns them, all drawing on the same scratch quantities.
                                for (int iIndexPMTD = 0; iIndexPMTD <= rowsSellPMTD.Length - 1; iIndexPMTD++)
                                {
                                    lPMTD_Part = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["Part"]);
                                    lPMTD_PN = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["PN"]);
                                    lPMTD_ProductGroupID = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["ProductGroupID"]);
                                    lPMTD_BrandID = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["BrandID"]);
                                    decPMTD_Number = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["Number"]);

                                    // Only the reward value for this promotion type is read. The
                                    // other two locals keep their last values and are not used by
                                    // this type.
                                    if (lPMT_Type == 7)
                                    {
                                        decPMTD_Price = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["Price"]);
                                    }
                                    else if (lPMT_Type == 8)
                                    {
                                        decPMTD_DiscountP = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["DiscountP"]);
                                    }
                                    else
                                    {
                                        decPMTD_DiscountM = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["DiscountM"]);
                                    }

                                    bFound = false;
                                    decPMT_TotalNumberItem = 0;
                                    bStop = false;

                                    // Greedy Item-order scan with the shared matching rule, ending
                                    // once the row's Number is reached.
                                    for (int iIndex = 0; iIndex <= rowsSellD.Length - 1 && !bStop; iIndex++)
                                    {
                                        bPass = false;

                                        if (lPMTD_PN != 0)
                                        {
                                            lSellD_PN = Convert.ToInt32(rowsSellD[iIndex]["PN"]);

                                            if (lPMTD_PN == lSellD_PN)
                                            {
                                                bPass = true;
                                            }
                                        }
                                        else
                                        {
                                            lSellD_ProductGroupID = Convert.ToInt32(rowsSellD[iIndex]["ProductGroupID"]);
                                            lSellD_BrandID = Convert.ToInt32(rowsSellD[iIndex]["BrandID"]);

                                            if (lPMTD_ProductGroupID == 0)
                                            {
                                                if (lPMTD_BrandID == lSellD_BrandID)
                                                {
                                                    bPass = true;
                                                }
                                            }
                                            else if (lPMTD_ProductGroupID == lSellD_ProductGroupID)
                                            {
                                                if (lPMTD_BrandID != 0)
                                                {
                                                    if (lPMTD_BrandID == lSellD_BrandID)
                                                    {
                                                        bPass = true;
                                                    }
                                                }
                                                else
                                                {
                                                    bPass = true;
                                                }
                                            }
                                        }

                                        if (bPass == true)
                                        {
                                            decSellD_QtyRemainTemp = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);

                                            if (decSellD_QtyRemainTemp > 0)
                                            {
                                                lSellD_Item = Convert.ToInt32(rowsSellD[iIndex]["Item"]);
                                                decSellD_QtyForLUnit = Convert.ToDecimal(rowsSellD[iIndex]["NumSPerLUnit"]);
                                                decSellD_Price = Convert.ToDecimal(rowsSellD[iIndex]["Price"]) / decSellD_QtyForLUnit;

                                                decSellD_Price = Convert.ToDecimal(decSellD_Price.ToString(myClass.GetDecimalPlacesFormatString()));

                                                // Part 1 contributions keep a line discount of zero;
                                                // only the Part 2 branches below set it.
                                                decLineDiscount = 0;

                                                // When the line holds more than the missing
                                                // quantity, both value and discount are computed for
                                                // the missing quantity only.
                                                if (decSellD_QtyRemainTemp > decPMTD_Number - decPMT_TotalNumberItem)
                                                {
                                                    if (lPMTD_Part == 2)
                                                    {
                                                        if (lPMT_Type == 7)
                                                        {
                                                            if (decPMTD_Price > decSellD_Price)
                                                            {
                                                                decLineDiscount = 0;
                                                            }
                                                            else
                                                            {
                                                                // Type 7 lowers the price to the detail Price. Unit
                                                                // 50 with Price 30 and 2 units missing gives (50 -
                                                                // 30) * 2 = 40. A special price above the unit price
                                                                // gives no discount rather than a negative one.
                                                                decLineDiscount = (decSellD_Price - decPMTD_Price) * (decPMTD_Number - decPMT_TotalNumberItem);
                                                            }
                                                        }
                                                        else if (lPMT_Type == 8)
                                                        {
                                                            // Type 8: unit 50 at DiscountP 20 with 2 units
                                                            // missing gives 50 * 0.2 * 2 = 20.
                                                            decLineDiscount = decSellD_Price * (decPMTD_DiscountP / 100) * (decPMTD_Number - decPMT_TotalNumberItem);
                                                        }
                                                        else
                                                        {
                                                            // Type 9: the fixed amount per unit is capped at the
                                                            // unit price, so DiscountM 60 on a unit of 50 makes
                                                            // those units free.
                                                            if (decPMTD_DiscountM > decSellD_Price)
                                                            {
                                                                decLineDiscount = decSellD_Price * (decPMTD_Number - decPMT_TotalNumberItem);
                                                            }
                                                            else
                                                            {
                                                                decLineDiscount = decPMTD_DiscountM * (decPMTD_Number - decPMT_TotalNumberItem);
                                                            }
                                                        }
                                                    }
                                                    // The line discount is rounded through the format
                                                    // string as a whole, not per unit.
                                                    decLineDiscount = Convert.ToDecimal(decLineDiscount.ToString(myClass.GetDecimalPlacesFormatString()));
                                                    decLinePrice = decSellD_Price * (decPMTD_Number - decPMT_TotalNumberItem);
                                                    decSellD_QtyRemainTemp = decSellD_QtyRemainTemp - (decPMTD_Number - decPMT_TotalNumberItem);
                                                    decPMT_TotalNumberItem = decPMTD_Number;
                                                }
                                                else
                                                {
                                                    if (lPMTD_Part == 2)
                                                    {
                                                        if (lPMT_Type == 7)
                                                        {
                                                            if (decPMTD_Price > decSellD_Price)
                                                            {
                                                                decLineDiscount = 0;
                                                            }
                                                            else
                                                            {
                                                                // Same type 7 rule for the case where all of the
                                                                // line's remaining quantity fits into the missing
                                                                // count.
                                                                decLineDiscount = (decSellD_Price - decPMTD_Price) * decSellD_QtyRemainTemp;
                                                            }
                                                        }
                                                        else if (lPMT_Type == 8)
                                                        {
                                                            decLineDiscount = decSellD_Price * (decPMTD_DiscountP / 100) * decSellD_QtyRemainTemp;
                                                        }
                                                        else
                                                        {
                                                            if (decPMTD_DiscountM > decSellD_Price)
                                                            {
                                                                decLineDiscount = decSellD_Price * decSellD_QtyRemainTemp;
                                                            }
                                                            else
                                                            {
                                                                decLineDiscount = decPMTD_DiscountM * decSellD_QtyRemainTemp;
                                                            }
                                                        }
                                                    }
                                                    decLineDiscount = Convert.ToDecimal(decLineDiscount.ToString(myClass.GetDecimalPlacesFormatString()));
                                                    decLinePrice = decSellD_Price * decSellD_QtyRemainTemp;
                                                    decPMT_TotalNumberItem = decPMT_TotalNumberItem + decSellD_QtyRemainTemp;
                                                    decSellD_QtyRemainTemp = 0;
                                                }

                                                decPMT_Total = decPMT_Total + decLinePrice;

                                                rowsSellD[iIndex]["NumRemainTemp"] = decSellD_QtyRemainTemp;

                                                // The contribution keeps its Part and its line
                                                // discount; the set discount is later summed from
                                                // PMTDDiscount.
                                                newRow = SellDPMTTempDataSet.Tables["SellDPMTTemp"].NewRow();
                                                newRow["Item"] = lSellD_Item;
                                                newRow["Part"] = lPMTD_Part;
                                                newRow["InputPrice"] = decLinePrice;
                                                newRow["Discount"] = 0;
                                                newRow["PMTDDiscount"] = decLineDiscount; //เก็บข้อมูล PMT ที่ต้องลดแต่ละ Barcode
                                                SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Add(newRow);

                                                // A Part 1 row counts as found only when its Number
                                                // is reached exactly.
                                                if (lPMTD_Part == 1)
                                                {
                                                    if (decPMTD_Number == decPMT_TotalNumberItem)
                                                    {
                                                        bFound = true;
                                                        bStop = true;
                                                    }
                                                }
                                                else if (lPMTD_Part == 2)
                                                {
                                                    // A Part 2 row counts as found on its first
                                                    // contribution when Number is positive, and keeps
                                                    // collecting until full. bFound is checked only for
                                                    // Part 1 rows, so a partial Part 2 is accepted.
                                                    if (decPMTD_Number > 0)
                                                    {
                                                        bFound = true;
                                                        if (decPMTD_Number == decPMT_TotalNumberItem)
                                                        {
                                                            bStop = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Only an unmet Part 1 row fails the set; a Part 2 shortfall
                                    // never does.
                                    if (lPMTD_Part == 1)
                                    {
                                        if (bFound == false)
                                        {
                                            bHasItem = false;
                                            iIndexPMTD = rowsSellPMTD.Length;
                                        }
                                    }
                                }

                                if (bHasItem == true)
                                {
                                    // Even with all Part 1 rows met, a set is committed only if at
                                    // least one Part 2 contribution exists; otherwise there is
                                    // nothing to discount and the loop ends.
                                    foundrows = SellDPMTTempDataSet.Tables["SellDPMTTemp"].Select("Part = 2");

                                    if (foundrows.Length > 0)
                                    {
                                        bHasAnyPMTD = true;

                                        for (int i = 0; i <= SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Count - 1; i++)
                                        {
                                            // The set discount is the sum of the Part 2 line
                                            // discounts. If Part 1 takes one unit worth 100 and
                                            // Part 2 takes two units of 50 at a type 7 price of
                                            // 30, then Total is 200, Discount 40 and Net 160.
                                            if (Convert.ToInt32(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[i]["Part"]) == 2)
                                            {
                                                decPMT_Discount = decPMT_Discount + Convert.ToDecimal(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[i]["PMTDDiscount"]);
                                            }
                                        }

                                        decPMT_Net = decPMT_Total - decPMT_Discount;

                                        AddDataToSellPMT(lPMT_ID, lPMT_Priority, strPMT_PMTName, decPMT_Total, decPMT_Discount, decPMT_Net, strPMT_Detail);

                                        for (int iIndex = 0; iIndex <= rowsSellD.Length - 1; iIndex++)
                                        {
                                            rowsSellD[iIndex]["NumRemain"] = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);
                                        }

                                        // The summed discount is spread back by value over every
                                        // contribution, so in the example both the Part 1 line and
                                        // the Part 2 line, each worth 100, carry 40 * 100 / 200 =
                                        // 20.
                                        for (int iIndex = 0; iIndex <= SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Count - 1; iIndex++)
                                        {
                                            lSellD_Item = Convert.ToInt32(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Item"]);
                                            decSellD_Amount = Convert.ToDecimal(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["InputPrice"]);

                                            if (decPMT_Total > 0)
                                            {
                                                decSellD_QtyUse = decPMT_Discount * decSellD_Amount / decPMT_Total;
                                                decSellD_QtyUse = Convert.ToDecimal(decSellD_QtyUse.ToString(myClass.GetDecimalPlacesFormatString()));
                                            }
                                            else
                                            {
                                                decSellD_QtyUse = 0;
                                            }

                                            SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Discount"] = decSellD_QtyUse;

                                            //update ส่วนลดตาม Row
                                            foundrows = SellDDataSet.Tables["SellD"].Select("Item = " + lSellD_Item);

                                            if (foundrows.Length > 0)
                                            {
                                                decSellD_QtyUseForPMT = Convert.ToDecimal(foundrows[0]["DiscountRow"]);
                                                decSellD_QtyUseForPMT = decSellD_QtyUseForPMT + decSellD_QtyUse;
                                                foundrows[0]["DiscountRow"] = decSellD_QtyUseForPMT;
                                            }
                                        }

                                        decDiscount = decDiscount + decPMT_Discount;
                                    }
                                    else
                                    {
                                        // Part 1 was met but no Part 2 unit was found, so nothing
                                        // is committed and the promotion stops.
                                        bHasAnyPMTD = false;
                                    }
                                }
                                else
                                {
                                    // An unmet Part 1 row ends the promotion without committing
                                    // the scratch quantities.
                                    bHasAnyPMTD = false;
                                }
                            }
                        }

                        // Types 10, 11 and 12 use spend as the condition. Part 1 lines are taken
                        // until their value reaches the header Price; then Part 2 lines are
                        // discounted per unit using the type 7, 8 and 9 rules in that order.
                        if (lPMT_Type == 10 || lPMT_Type == 11 || lPMT_Type == 12)
                        {
                            bHasAnyPMTD = true;

                            while (bHasAnyPMTD == true)
                            {
                                DataRow[] rowsSellDPart1 = null;

                                // bHasItem here turns true only when some Part 2 unit is found.
                                bHasItem = false;
                                decPMT_Total = 0;
                                decPMT_Discount = 0;
                                decPMT_Net = 0;
                                // Spend collected toward the header Price in this attempt, reset
                                // so each set must reach the threshold on its own.
                                decTotalStart = 0;

                                for (int i = 0; i <= rowsSellD.Length - 1; i++)
                                {
                                    rowsSellD[i]["NumRemainTemp"] = Convert.ToDecimal(rowsSellD[i]["NumRemain"]);
                                }

                                SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Clear();

                                // Part 1 rows are reselected on each attempt, because later in the
                                // same iteration rowsSellPMTD is replaced by the Part 2 rows.
                                rowsSellPMTD = PMTDDataSet.Tables["PMTD"].Select("ID = " + lPMT_ID + " AND Part = 1");
                                // Uses the same filter and sort as rowsSellD, and this method
                                // never changes PN or SItem, so this yields the rows rowsSellD
                                // holds. NumRemainTemp written through rowsSellDPart1 is therefore
                                // what the Part 2 scan reads through rowsSellD.
                                rowsSellDPart1 = SellDDataSet.Tables["SellD"].Select("(PN > 0) AND (SItem = 0)", "Item ASC");

                                // Here the outer loop runs over sale lines and the inner over Part
                                // 1 rows. Spend is gathered in Item order, and each line is tested
                                // against the Part 1 rows until one takes it.
                                for (int iIndex = 0; iIndex <= rowsSellDPart1.Length - 1; iIndex++)
                                {
                                    decPMT_TotalNumberItem = 0;
                                    bStop = false;

                                    // bStop ends the inner loop once the threshold is reached.
                                    for (int iIndexPMTD = 0; iIndexPMTD <= rowsSellPMTD.Length - 1 && !bStop; iIndexPMTD++)
                                    {
                                        lPMTD_Part = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["Part"]);
                                        lPMTD_PN = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["PN"]);
                                        lPMTD_ProductGroupID = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["ProductGroupID"]);
                                        lPMTD_BrandID = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["BrandID"]);
                                        decPMTD_Number = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["Number"]);

                                        // The reward values read here are not used while gathering
                                        // spend; they are read again for the Part 2 rows below.
                                        if (lPMT_Type == 10)
                                        {
                                            decPMTD_Price = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["Price"]);
                                        }
                                        else if (lPMT_Type == 11)
                                        {
                                            decPMTD_DiscountP = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["DiscountP"]);
                                        }
                                        else
                                        {
                                            decPMTD_DiscountM = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["DiscountM"]);
                                        }

                                        bPass = false;

                                        if (lPMTD_PN != 0)
                                        {
                                            lSellD_PN = Convert.ToInt32(rowsSellDPart1[iIndex]["PN"]);

                                            if (lPMTD_PN == lSellD_PN)
                                            {
                                                bPass = true;
                                            }
                                        }
                                        else
                                        {
                                            lSellD_ProductGroupID = Convert.ToInt32(rowsSellDPart1[iIndex]["ProductGroupID"]);
                                            lSellD_BrandID = Convert.ToInt32(rowsSellDPart1[iIndex]["BrandID"]);

                                            if (lPMTD_ProductGroupID == 0)
                                            {
                                                if (lPMTD_BrandID == lSellD_BrandID)
                                                {
                                                    bPass = true;
                                                }
                                            }
                                            else if (lPMTD_ProductGroupID == lSellD_ProductGroupID)
                                            {
                                                if (lPMTD_BrandID != 0)
                                                {
                                                    if (lPMTD_BrandID == lSellD_BrandID)
                                                    {
                                                        bPass = true;
                                                    }
                                                }
                                                else
                                                {
                                                    bPass = true;
                                                }
                                            }
                                        }

                                        if (bPass == true)
                                        {
                                            // Reads the line's current scratch value. An earlier
                                            // Part 1 row in the inner loop may already have
                                            // reduced it to zero, so a line's units are not
                                            // counted twice.
                                            decSellD_QtyRemainTemp = Convert.ToDecimal(rowsSellDPart1[iIndex]["NumRemainTemp"]);

                                            if (decSellD_QtyRemainTemp > 0)
                                            {
                                                lSellD_Item = Convert.ToInt32(rowsSellDPart1[iIndex]["Item"]);
                                                decSellD_QtyForLUnit = Convert.ToDecimal(rowsSellDPart1[iIndex]["NumSPerLUnit"]);
                                                decSellD_Price = Convert.ToDecimal(rowsSellDPart1[iIndex]["Price"]) / decSellD_QtyForLUnit;

                                                decSellD_Price = Convert.ToDecimal(decSellD_Price.ToString(myClass.GetDecimalPlacesFormatString()));

                                                decLineDiscount = 0;
                                                decLinePrice = 0;

                                                // Takes whole units one at a time until the spend
                                                // reaches Price. With Price 250, a line of 2 units
                                                // at 100 adds 200; a line of 3 units at 80 then adds
                                                // one unit, reaching 280 and keeping 2.
                                                while (decSellD_QtyRemainTemp > 0 && decTotalStart < decPMT_Price)
                                                {
                                                    // A remainder of one unit or less, including a
                                                    // fraction, is taken in full in a single step.
                                                    if (decSellD_QtyRemainTemp > 1)
                                                    {
                                                        decTotalStart = decTotalStart + decSellD_Price;
                                                        decLinePrice = decLinePrice + decSellD_Price;
                                                        decSellD_QtyRemainTemp--;
                                                        decPMT_TotalNumberItem++;
                                                    }
                                                    else
                                                    {
                                                        decTotalStart = decTotalStart + (decSellD_Price * decSellD_QtyRemainTemp);
                                                        decLinePrice = decLinePrice + (decSellD_Price * decSellD_QtyRemainTemp);

                                                        decPMT_TotalNumberItem = decPMT_TotalNumberItem + decSellD_QtyRemainTemp;
                                                        decSellD_QtyRemainTemp = 0;
                                                    }
                                                }

                                                // decTotalStart already includes earlier lines, so
                                                // the total is assigned rather than added to.
                                                decPMT_Total = decTotalStart;

                                                // Adds a contribution row for each matched line with
                                                // quantity left, recording the value taken from it
                                                // for the spend.
                                                newRow = SellDPMTTempDataSet.Tables["SellDPMTTemp"].NewRow();
                                                newRow["Item"] = lSellD_Item;
                                                newRow["Part"] = lPMTD_Part;
                                                newRow["InputPrice"] = decLinePrice;
                                                newRow["Discount"] = 0;
                                                newRow["PMTDDiscount"] = decLineDiscount;
                                                SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Add(newRow);

                                                // Writes the reduced quantity back before the next
                                                // Part 1 row or line is tested.
                                                rowsSellDPart1[iIndex]["NumRemainTemp"] = decSellD_QtyRemainTemp;

                                                // Reaching the threshold ends both loops: bStop ends
                                                // the inner one, and the index jump ends the outer
                                                // one.
                                                if (decTotalStart >= decPMT_Price)
                                                {
                                                    bStop = true;
                                                    iIndex = rowsSellDPart1.Length;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Part 2 runs only when the spend reached Price. Below it nothing
                                // is discounted, bHasItem stays false and the loop ends.
                                if (decTotalStart >= decPMT_Price)
                                {
                                    // Replaces the Part 1 rows held in rowsSellPMTD; the next
                                    // attempt selects them again.
                                    rowsSellPMTD = PMTDDataSet.Tables["PMTD"].Select("ID = " + lPMT_ID + " AND Part = 2");

                                    for (int iIndexPMTD = 0; iIndexPMTD <= rowsSellPMTD.Length - 1; iIndexPMTD++)
                                    {
                                        lPMTD_Part = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["Part"]);
                                        lPMTD_PN = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["PN"]);
                                        lPMTD_ProductGroupID = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["ProductGroupID"]);
                                        lPMTD_BrandID = Convert.ToInt32(rowsSellPMTD[iIndexPMTD]["BrandID"]);
                                        decPMTD_Number = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["Number"]);

                                        if (lPMT_Type == 10)
                                        {
                                            decPMTD_Price = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["Price"]);
                                        }
                                        else if (lPMT_Type == 11)
                                        {
                                            decPMTD_DiscountP = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["DiscountP"]);
                                        }
                                        else
                                        {
                                            decPMTD_DiscountM = Convert.ToDecimal(rowsSellPMTD[iIndexPMTD]["DiscountM"]);
                                        }

                                        // Each Part 2 row counts its own units from zero.
                                        decPMT_TotalNumberItem = 0;

                                        // This scan has no early stop and covers every sale line
                                        // for each Part 2 row.
                                        for (int iIndex = 0; iIndex <= rowsSellD.Length - 1; iIndex++)
                                        {
                                            bPass = false;

                                            if (lPMTD_PN != 0)
                                            {
                                                lSellD_PN = Convert.ToInt32(rowsSellD[iIndex]["PN"]);

                                                if (lPMTD_PN == lSellD_PN)
                                                {
                                                    bPass = true;
                                                }
                                            }
                                            else
                                            {
                                                lSellD_ProductGroupID = Convert.ToInt32(rowsSellD[iIndex]["ProductGroupID"]);
                                                lSellD_BrandID = Convert.ToInt32(rowsSellD[iIndex]["BrandID"]);

                                                if (lPMTD_ProductGroupID == 0)
                                                {
                                                    if (lPMTD_BrandID == lSellD_BrandID)
                                                    {
                                                        bPass = true;
                                                    }
                                                }
                                                else if (lPMTD_ProductGroupID == lSellD_ProductGroupID)
                                                {
                                                    if (lPMTD_BrandID != 0)
                                                    {
                                                        if (lPMTD_BrandID == lSellD_BrandID)
                                                        {
                                                            bPass = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        bPass = true;
                                                    }
                                                }
                                            }

                                            if (bPass == true)
                                            {
                                                decSellD_QtyRemainTemp = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);

                                                if (decSellD_QtyRemainTemp > 0)
                                                {
                                                    lSellD_Item = Convert.ToInt32(rowsSellD[iIndex]["Item"]);
                                                    decSellD_QtyForLUnit = Convert.ToDecimal(rowsSellD[iIndex]["NumSPerLUnit"]);
                                                    decSellD_Price = Convert.ToDecimal(rowsSellD[iIndex]["Price"]) / decSellD_QtyForLUnit;

                                                    decSellD_Price = Convert.ToDecimal(decSellD_Price.ToString(myClass.GetDecimalPlacesFormatString()));

                                                    decLineDiscount = 0;
                                                    decLinePrice = 0;

                                                    // Part 2 discount per unit: type 10 lowers to the
                                                    // detail Price, type 11 takes DiscountP percent, and
                                                    // type 12 takes DiscountM capped at the unit price.
                                                    // Each applies to the lesser of the line's remaining
                                                    // quantity and the units missing.
                                                    if (decSellD_QtyRemainTemp > decPMTD_Number - decPMT_TotalNumberItem)
                                                    {
                                                        if (lPMT_Type == 10)
                                                        {
                                                            if (decPMTD_Price > decSellD_Price)
                                                            {
                                                                decLineDiscount = 0;
                                                            }
                                                            else
                                                            {
                                                                // Unit 80 with detail Price 50 and 1 unit missing
                                                                // gives a line discount of 30; a detail Price above
                                                                // the unit price gives none.
                                                                decLineDiscount = (decSellD_Price - decPMTD_Price) * (decPMTD_Number - decPMT_TotalNumberItem);
                                                            }
                                                        }
                                                        else if (lPMT_Type == 11)
                                                        {
                                                            decLineDiscount = decSellD_Price * (decPMTD_DiscountP / 100) * (decPMTD_Number - decPMT_TotalNumberItem);
                                                        }
                                                        else
                                                        {
                                                            if (decPMTD_DiscountM > decSellD_Price)
                                                            {
                                                                decLineDiscount = decSellD_Price * (decPMTD_Number - decPMT_TotalNumberItem);
                                                            }
                                                            else
                                                            {
                                                                decLineDiscount = decPMTD_DiscountM * (decPMTD_Number - decPMT_TotalNumberItem);
                                                            }
                                                        }
                                                        decLineDiscount = Convert.ToDecimal(decLineDiscount.ToString(myClass.GetDecimalPlacesFormatString()));
                                                        decLinePrice = decSellD_Price * (decPMTD_Number - decPMT_TotalNumberItem);
                                                        decSellD_QtyRemainTemp = decSellD_QtyRemainTemp - (decPMTD_Number - decPMT_TotalNumberItem);
                                                        decPMT_TotalNumberItem = decPMTD_Number;
                                                    }
                                                    else
                                                    {
                                                        if (lPMT_Type == 10)
                                                        {
                                                            if (decPMTD_Price > decSellD_Price)
                                                            {
                                                                decLineDiscount = 0;
                                                            }
                                                            else
                                                            {
                                                                decLineDiscount = (decSellD_Price - decPMTD_Price) * decSellD_QtyRemainTemp;
                                                            }
                                                        }
                                                        else if (lPMT_Type == 11)
                                                        {
                                                            decLineDiscount = decSellD_Price * (decPMTD_DiscountP / 100) * decSellD_QtyRemainTemp;
                                                        }
                                                        else
                                                        {
                                                            if (decPMTD_DiscountM > decSellD_Price)
                                                            {
                                                                decLineDiscount = decSellD_Price * decSellD_QtyRemainTemp;
                                                            }
                                                            else
                                                            {
                                                                decLineDiscount = decPMTD_DiscountM * decSellD_QtyRemainTemp;
                                                            }
                                                        }
                                                        decLineDiscount = Convert.ToDecimal(decLineDiscount.ToString(myClass.GetDecimalPlacesFormatString()));
                                                        decLinePrice = decSellD_Price * decSellD_QtyRemainTemp;
                                                        decPMT_TotalNumberItem = decPMT_TotalNumberItem + decSellD_QtyRemainTemp;
                                                        decSellD_QtyRemainTemp = 0;
                                                    }

                                                    // The Part 2 contribution value is added on top of
                                                    // the Part 1 spend in decPMT_Total.
                                                    decPMT_Total = decPMT_Total + decLinePrice;

                                                    newRow = SellDPMTTempDataSet.Tables["SellDPMTTemp"].NewRow();
                                                    newRow["Item"] = lSellD_Item;
                                                    newRow["Part"] = lPMTD_Part;
                                                    newRow["InputPrice"] = decLinePrice;
                                                    newRow["Discount"] = 0;
                                                    newRow["PMTDDiscount"] = decLineDiscount; //เก็บข้อมูล PMT ที่ต้องลดแต่ละ Barcode
                                                    SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Add(newRow);

                                                    // Reduces the line's scratch quantity for the next
                                                    // Part 2 row; it becomes the committed remaining if
                                                    // the set is accepted.
                                                    rowsSellD[iIndex]["NumRemainTemp"] = decSellD_QtyRemainTemp;

                                                    // Any Part 2 contribution makes the set committable;
                                                    // a full Part 2 Number is not required.
                                                    bHasItem = true;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Commit condition: the spend threshold was reached and at least
                                // one Part 2 contribution exists.
                                if (bHasItem == true)
                                {
                                    bHasAnyPMTD = true;

                                    // The set discount is the sum of the Part 2 line discounts; it
                                    // is then spread by value over all contributions, including
                                    // the Part 1 spend.
                                    for (int i = 0; i <= SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Count - 1; i++)
                                    {
                                        if (Convert.ToInt32(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[i]["Part"]) == 2)
                                        {
                                            decPMT_Discount = decPMT_Discount + Convert.ToDecimal(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[i]["PMTDDiscount"]);
                                        }
                                    }

                                    decPMT_Net = decPMT_Total - decPMT_Discount;

                                    // Reports the set; the loop then tries another set with the
                                    // quantity left.
                                    AddDataToSellPMT(lPMT_ID, lPMT_Priority, strPMT_PMTName, decPMT_Total, decPMT_Discount, decPMT_Net, strPMT_Detail);

                                    for (int iIndex = 0; iIndex <= rowsSellD.Length - 1; iIndex++)
                                    {
                                        rowsSellD[iIndex]["NumRemain"] = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);
                                    }

                                    for (int iIndex = 0; iIndex <= SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Count - 1; iIndex++)
                                    {
                                        lSellD_Item = Convert.ToInt32(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Item"]);
                                        decSellD_Amount = Convert.ToDecimal(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["InputPrice"]);

                                        if (decPMT_Total > 0)
                                        {
                                            decSellD_QtyUse = decPMT_Discount * decSellD_Amount / decPMT_Total;
                                            decSellD_QtyUse = Convert.ToDecimal(decSellD_QtyUse.ToString(myClass.GetDecimalPlacesFormatString()));
                                        }
                                        else
                                        {
                                            decSellD_QtyUse = 0;
                                        }

                                        SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Discount"] = decSellD_QtyUse;

                                        //update ส่วนลดตาม Row
                                        foundrows = SellDDataSet.Tables["SellD"].Select("Item = " + lSellD_Item);

                                        if (foundrows.Length > 0)
                                        {
                                            decSellD_QtyUseForPMT = Convert.ToDecimal(foundrows[0]["DiscountRow"]);
                                            decSellD_QtyUseForPMT = decSellD_QtyUseForPMT + decSellD_QtyUse;
                                            foundrows[0]["DiscountRow"] = decSellD_QtyUseForPMT;
                                        }
                                    }

                                    decDiscount = decDiscount + decPMT_Discount;
                                }
                                else
                                {
                                    // Threshold not reached, or no Part 2 unit: the loop ends
                                    // without committing.
                                    bHasAnyPMTD = false;
                                }
                            }
                        }

                        // Types 13 and 14 make a single attempt with no repeat loop. They take all
                        // remaining quantity of the matching lines (every line for type 14) and
                        // give DiscountP percent off when that quantity reaches the first detail
                        // row's Number.
                        if (lPMT_Type == 13 || lPMT_Type == 14)
                        {
                            // Only the first row returned is used; with no detail row this type
                            // does nothing.
                            rowsSellPMTD = PMTDDataSet.Tables["PMTD"].Select("ID = " + lPMT_ID);

                            bHasItem = false;
                            decPMT_TotalNumberItem = 0;

                            // Starts from committed quantities, like each attempt in the other
                            // types.
                            for (int i = 0; i <= rowsSellD.Length - 1; i++)
                            {
                                rowsSellD[i]["NumRemainTemp"] = Convert.ToDecimal(rowsSellD[i]["NumRemain"]);
                            }

                            SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Clear();

                            if (rowsSellPMTD.Length > 0)
                            {
                                lPMTD_PN = Convert.ToInt32(rowsSellPMTD[0]["PN"]);
                                lPMTD_ProductGroupID = Convert.ToInt32(rowsSellPMTD[0]["ProductGroupID"]);
                                lPMTD_BrandID = Convert.ToInt32(rowsSellPMTD[0]["BrandID"]);
                                decPMTD_Number = Convert.ToDecimal(rowsSellPMTD[0]["Number"]);

                                decPMT_Total = 0;
                                decPMT_Discount = 0;
                                decPMT_Net = 0;

                                // Every line is scanned with no early stop, since the whole
                                // matching quantity is taken.
                                for (int i = 0; i <= rowsSellD.Length - 1; i++)
                                {
                                    // Type 14 skips the matching rule and accepts every selected
                                    // sale line.
                                    if (lPMT_Type == 14)
                                    {
                                        bPass = true;
                                    }
                                    else
                                    {
                                        bPass = false;

                                        if (lPMTD_PN != 0)
                                        {
                                            lSellD_PN = Convert.ToInt32(rowsSellD[i]["PN"]);

                                            if (lPMTD_PN == lSellD_PN)
                                            {
                                                bPass = true;
                                            }
                                        }
                                        else
                                        {
                                            lSellD_ProductGroupID = Convert.ToInt32(rowsSellD[i]["ProductGroupID"]);
                                            lSellD_BrandID = Convert.ToInt32(rowsSellD[i]["BrandID"]);

                                            if (lPMTD_ProductGroupID == 0)
                                            {
                                                if (lPMTD_BrandID == lSellD_BrandID)
                                                {
                                                    bPass = true;
                                                }
                                            }
                                            else if (lPMTD_ProductGroupID == lSellD_ProductGroupID)
                                            {
                                                if (lPMTD_BrandID != 0)
                                                {
                                                    if (lPMTD_BrandID == lSellD_BrandID)
                                                    {
                                                        bPass = true;
                                                    }
                                                }
                                                else
                                                {
                                                    bPass = true;
                                                }
                                            }
                                        }
                                    }

                                    if (bPass == true)
                                    {
                                        decSellD_QtyRemainTemp = Convert.ToDecimal(rowsSellD[i]["NumRemainTemp"]);

                                        // Skips lines with nothing left, including those used up
                                        // by earlier promotions.
                                        if (decSellD_QtyRemainTemp > 0)
                                        {
                                            lSellD_Item = Convert.ToInt32(rowsSellD[i]["Item"]);
                                            decSellD_QtyForLUnit = Convert.ToDecimal(rowsSellD[i]["NumSPerLUnit"]);
                                            decSellD_Price = Convert.ToDecimal(rowsSellD[i]["Price"]) / decSellD_QtyForLUnit;

                                            decSellD_Price = Convert.ToDecimal(decSellD_Price.ToString(myClass.GetDecimalPlacesFormatString()));

                                            // The line's whole remaining quantity is taken, not
                                            // capped at Number.
                                            decLinePrice = decSellD_Price * decSellD_QtyRemainTemp;
                                            decPMT_TotalNumberItem = decPMT_TotalNumberItem + decSellD_QtyRemainTemp;
                                            decSellD_QtyRemainTemp = 0;

                                            decPMT_Total = decPMT_Total + decLinePrice;

                                            rowsSellD[i]["NumRemainTemp"] = decSellD_QtyRemainTemp;

                                            newRow = SellDPMTTempDataSet.Tables["SellDPMTTemp"].NewRow();
                                            newRow["Item"] = lSellD_Item;
                                            newRow["Part"] = 1;
                                            newRow["InputPrice"] = decLinePrice;
                                            newRow["Discount"] = 0;
                                            newRow["PMTDDiscount"] = 0;
                                            SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Add(newRow);
                                        }
                                    }
                                }

                                // Number works as a minimum. With Number 5, lines holding 3 and 4
                                // units give 7, which qualifies, and the percent then applies to
                                // the value of all 7.
                                if (decPMT_TotalNumberItem >= decPMTD_Number)
                                {
                                    bHasItem = true;
                                }

                                if (bHasItem == true)
                                {
                                    // Percent off the value of everything taken, rounded through
                                    // the format string.
                                    decPMT_Discount = decPMT_Total * (decPMT_DiscountP / 100);
                                    decPMT_Discount = Convert.ToDecimal(decPMT_Discount.ToString(myClass.GetDecimalPlacesFormatString()));

                                    decPMT_Net = decPMT_Total - decPMT_Discount;

                                    AddDataToSellPMT(lPMT_ID, lPMT_Priority, strPMT_PMTName, decPMT_Total, decPMT_Discount, decPMT_Net, strPMT_Detail);

                                    // Commits: every matched line is left with zero remaining, so
                                    // later promotions cannot use these units.
                                    for (int iIndex = 0; iIndex <= rowsSellD.Length - 1; iIndex++)
                                    {
                                        rowsSellD[iIndex]["NumRemain"] = Convert.ToDecimal(rowsSellD[iIndex]["NumRemainTemp"]);
                                    }

                                    for (int iIndex = 0; iIndex <= SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows.Count - 1; iIndex++)
                                    {
                                        lSellD_Item = Convert.ToInt32(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Item"]);
                                        decSellD_Amount = Convert.ToDecimal(SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["InputPrice"]);

                                        if (decPMT_Total > 0)
                                        {
                                            decSellD_QtyUse = decPMT_Discount * decSellD_Amount / decPMT_Total;
                                            decSellD_QtyUse = Convert.ToDecimal(decSellD_QtyUse.ToString(myClass.GetDecimalPlacesFormatString()));
                                        }
                                        else
                                        {
                                            decSellD_QtyUse = 0;
                                        }

                                        SellDPMTTempDataSet.Tables["SellDPMTTemp"].Rows[iIndex]["Discount"] = decSellD_QtyUse;

                                        //update ส่วนลดตาม Row
                                        foundrows = SellDDataSet.Tables["SellD"].Select("Item = " + lSellD_Item);

                                        if (foundrows.Length > 0)
                                        {
                                            decSellD_QtyUseForPMT = Convert.ToDecimal(foundrows[0]["DiscountRow"]);
                                            decSellD_QtyUseForPMT = decSellD_QtyUseForPMT + decSellD_QtyUse;
                                            foundrows[0]["DiscountRow"] = decSellD_QtyUseForPMT;
                                        }
                                    }

                                    decDiscount = decDiscount + decPMT_Discount;
                                }
                                else
                                {
                                    // bHasAnyPMTD is not read again for this promotion. Every
                                    // looping type sets it to true before its loop, so this value
                                    // does not carry over.
                                    bHasAnyPMTD = false;
                                }
                            }
                        }

                    }//End For
                }

                // The label shows the sum of all committed discounts, formatted with the format
                // string from myClass.GetDecimalPlacesFormatStringWithComma. It shows zero when
                // promotions are disabled or none applied.
                this.lbDCPMT.Text = decDiscount.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            }
        }
    }
}
