/*
 * Loads and describes the promotions and collect-point offers attached to a sell bill, and handles
 * the sell form's line-discount button and its closing. LoadSellPMT and LoadSellCPoint read the
 * offers recorded for the bill given by myClass.BranchNumber and lSellNumber into header and
 * detail DataSets, then copy every header whose ID is not null into the matching CanUse DataSet.
 * GetPMTDetail and GetCPointDetail walk the header tables and write a Thai sentence into each
 * row's Detail column, built from the detail rows that share its ID. AddDataToSellPMT keeps one
 * running-total row per promotion in SellPMTDataSet, and ShowPMT passes the form's DataSets to a
 * modal dialog and recomputes the money totals afterwards. The closing handler decides whether the
 * form may close, and when an edit of a bill is abandoned it reloads and saves the bill's earlier
 * data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;


namespace ZenviTra
{
	/// <summary>
	/// Sell form
	/// </summary>
	public partial class fSell : System.Windows.Forms.Form
	{
        /// <summary>
        /// Add data to SellPMT table.
        /// </summary>
        /// <param name="ID">The ID of promotion parameter.</param>
        /// <param name="Priority">The priority setting by calling function parameter.</param>
        /// <param name="PMTName">The name of promotion paramater.</param>
        /// <param name="InputPrice">The input price parameter.</param>
        /// <param name="Discount">The discount parameter.</param>
        /// <param name="PMTPrice">The promotion price parameter.</param>
        /// <param name="PMTDetail">The detail of each promotion parameter.</param>
        private void AddDataToSellPMT(long ID, long Priority, string PMTName, decimal InputPrice, decimal Discount, decimal PMTPrice, string PMTDetail)
        {
            // Only one row per PMTID is meant to exist in SellPMT: a repeat call merges into the
            // first match instead of adding a second row.
            DataRow[] SellPMTResultRows = null;
            DataRow SellPMTNewRow = null;

            // The filter is a DataTable expression built by string concatenation; ID is a long, so
            // the expression is always a plain numeric comparison.
            SellPMTResultRows = SellPMTDataSet.Tables["SellPMT"].Select("PMTID = " + ID.ToString());
            // Merge path: PMTCount counts how many times the promotion was applied, and the three
            // money columns are running sums.
            if (SellPMTResultRows.Length != 0)
            {
                // Worked example: a row holding PMTCount 1, InputPrice 100, Discount 10 and
                // PMTPrice 90, merged with a call of 50, 5 and 45, becomes PMTCount 2, InputPrice
                // 150, Discount 15 and PMTPrice 135. Priority, PMTName and Detail keep the values
                // from the first call.
                SellPMTResultRows[0]["PMTCount"] = Convert.ToInt32(SellPMTResultRows[0]["PMTCount"]) + 1;
                SellPMTResultRows[0]["InputPrice"] = Convert.ToDecimal(SellPMTResultRows[0]["InputPrice"]) + InputPrice;
                SellPMTResultRows[0]["Discount"] = Convert.ToDecimal(SellPMTResultRows[0]["Discount"]) + Discount;
                SellPMTResultRows[0]["PMTPrice"] = Convert.ToDecimal(SellPMTResultRows[0]["PMTPrice"]) + PMTPrice;
            }
            else
            {
                // Add SellPMT
                SellPMTNewRow = SellPMTDataSet.Tables["SellPMT"].NewRow();
                // First use of this promotion on the bill: the row starts with PMTCount 1 and the
                // money columns equal this call's amounts, so later merges can add to them.
                SellPMTNewRow["PMTID"] = ID;
                SellPMTNewRow["Priority"] = Priority;
                SellPMTNewRow["PMTName"] = PMTName;
                SellPMTNewRow["PMTCount"] = 1;
                SellPMTNewRow["InputPrice"] = InputPrice;
                SellPMTNewRow["Discount"] = Discount;
                SellPMTNewRow["PMTPrice"] = PMTPrice;
                SellPMTNewRow["Detail"] = PMTDetail;
                // The row is only added to the in-memory table here; nothing in this method writes
                // it to the database.
                SellPMTDataSet.Tables["SellPMT"].Rows.Add(SellPMTNewRow);
            }
        }

        /// <summary>
        /// Show the promotion list.
        /// </summary>
        private void ShowPMT()
        {
            // The dialog receives references to this form's DataSet objects rather than copies, so
            // any rows it adds to or removes from them are seen by this form once it closes.
            fSellShowPMT fPSellShowPMT = new fSellShowPMT();
            fPSellShowPMT.myClass = myClass;
            fPSellShowPMT.fPSell = this;
            fPSellShowPMT.m_iMode = 0;
            fPSellShowPMT.lLoginONumber = lLoginONumber;
            fPSellShowPMT.PMTCanUseDataSet = PMTCanUseDataSet;
            fPSellShowPMT.SellPMTDataSet = SellPMTDataSet;
            // The list caption is stamped with the long date and long time from dpDate, so the
            // user sees which moment the shown promotions are valid for.
            fPSellShowPMT.lbPMT.Text = "&Promotion List (โปรโมชั่นที่ สาขานี้ สามารถใช้ได้ในขณะนี้)" + " [" + dpDate.Value.ToLongDateString() + " " + dpDate.Value.ToLongTimeString() + "]";

            fPSellShowPMT.SellDDataSet = SellDDataSet;
            fPSellShowPMT.PMTMPackageCanUseDataSet = PMTMPackageCanUseDataSet;
            fPSellShowPMT.PMTMPackageDDataSet = PMTMPackageDDataSet;
            fPSellShowPMT.lbPMTMPackage.Text = "&Package List (แพ็กเกจที่ ใช้ได้ในขณะนี้)" + " [" + dpDate.Value.ToLongDateString() + " " + dpDate.Value.ToLongTimeString() + "]";
            fPSellShowPMT.SellPMTMPackageDataSet = SellPMTMPackageDataSet;

            // ShowDialog blocks until the dialog closes; CalculateSumMoney runs only after that,
            // so the totals reflect whatever the dialog changed in SellPMTDataSet and the package
            // DataSets.
            fPSellShowPMT.ShowDialog();

            // Recomputing here keeps the displayed money in step with promotion changes made in
            // the dialog, even when the user changed nothing.
            CalculateSumMoney();
        }

        /// <summary>
        /// Get the promotion detail.
        /// </summary>
        private void GetPMTDetail()
        {
            // These locals are declared once and reused for every promotion; each branch below
            // reassigns the values it reads before using them.
            long lID = 0;
            long lType = 0;
            decimal decPrice = 0;
            decimal decDiscountP = 0;
            decimal decDiscountM = 0;
            string strPMTDetail = "";

            long lItem = 0;
            long lPart = 0;
            string strProductName = "";
            string strProductGroupName = "";
            string strBrandName = "";
            decimal decNumber = 0;
            decimal decP = 0;
            decimal decD1 = 0;
            decimal decD2 = 0;

            DataRow[] PMTResultRows = null;

            // Each PMT header row gets its Detail text rebuilt from scratch; types outside 1 to 14
            // fall through every branch and get an empty Detail.
            for (int i = 0; i < PMTDataSet.Tables["PMT"].Rows.Count; i++)
            {
                lID = Convert.ToInt32(PMTDataSet.Tables["PMT"].Rows[i]["ID"]);
                lType = Convert.ToInt32(PMTDataSet.Tables["PMT"].Rows[i]["Type"]);
                decPrice = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["Price"]);
                decDiscountP = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["DiscountP"]);
                decDiscountM = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["DiscountM"]);

                strPMTDetail = "";
                if ((lType == 1) || (lType == 2) || (lType == 13)	// (สินค้าใดๆ 1 รายการ) || (สินค้าใดๆ 1 กลุ่ม) || (สินค้าใดๆ 1 ยี่ห้อ)
                    || (lType == 14))							// (สินค้าอะไรก็ได้เลือกสัก 1 รายการ)
                {
                    // Detail rows are sorted by Part, then Item, so for these single-target types
                    // only the first row, the lowest Part and Item, supplies the product, group,
                    // brand and quantity.
                    PMTResultRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + lID.ToString(), "Part ASC, Item ASC");
                    if (PMTResultRows.Length != 0)
                    {
                        lItem = Convert.ToInt32(PMTResultRows[0]["Item"]);
                        lPart = Convert.ToInt32(PMTResultRows[0]["Part"]);
                        strProductName = Convert.ToString(PMTResultRows[0]["ProductName"]).TrimEnd();
                        strProductGroupName = Convert.ToString(PMTResultRows[0]["ProductGroupName"]).TrimEnd();
                        strBrandName = Convert.ToString(PMTResultRows[0]["BrandName"]).TrimEnd();
                        decNumber = Convert.ToDecimal(PMTResultRows[0]["Number"]);
                        decP = Convert.ToDecimal(PMTResultRows[0]["Price"]);
                        decD1 = Convert.ToDecimal(PMTResultRows[0]["DiscountP"]);
                        decD2 = Convert.ToDecimal(PMTResultRows[0]["DiscountM"]);
                    }

                    // For types 1, 2 and 13 the product, group and brand names are each appended
                    // when not empty, so a target with both a group and a brand lists both; type
                    // 14 names no product.
                    strPMTDetail = "ซื้อ";
                    if ((lType == 1) || (lType == 2) || (lType == 13))
                    {
                        if (strProductName != "")
                        {
                            strPMTDetail += " " + strProductName;
                        }
                        if (strProductGroupName != "")
                        {
                            strPMTDetail += " " + "กลุ่มสินค้า" + " " + strProductGroupName;
                        }
                        if (strBrandName != "")
                        {
                            strPMTDetail += " " + "ยี่ห้อ" + " " + strBrandName;
                        }
                    }
                    else if (lType == 14)
                    {
                        strPMTDetail += " " + "สินค้าอะไรก็ได้";
                    }

                    // Types 1 and 2 use the phrasing for every multiple of the quantity, while 13
                    // and 14 use the phrasing for that quantity or more; decNumber is shown with
                    // no decimals, so 3.00 prints as 3.
                    if ((lType == 1) || (lType == 2))
                    {
                        strPMTDetail += " " + "ครบทุก" + " " + decNumber.ToString("#0") + " " + "ชิ้น" + " " + "ส่วนลดรวมเป็น" + " ";
                    }
                    else if ((lType == 13) || (lType == 14))
                    {
                        strPMTDetail += " " + "จำนวน" + " " + decNumber.ToString("#0") + " " + "ชิ้นขึ้นไป" + " " + "ส่วนลดรวมเป็น" + " ";
                    }

                    // Types 1, 13 and 14 end with the header's DiscountP as a percent, and type 2
                    // ends with DiscountM as a baht amount, each formatted with the shop's
                    // decimal-places format from myClass.
                    if ((lType == 1) || (lType == 13) || (lType == 14))
                    {
                        strPMTDetail += decDiscountP.ToString(myClass.GetDecimalPlacesFormatString()) + "%";
                    }
                    else if (lType == 2)
                    {
                        strPMTDetail += decDiscountM.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " บาท";
                    }
                }
                else if ((lType == 3) || (lType == 4) || (lType == 5))	// ชุด
                {
                    // Set types 3 to 5 list every detail row in Part, Item order, each one joined
                    // to the previous by a connector when its Item is greater than 1.
                    strPMTDetail = "ซื้อ ";

                    PMTResultRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + lID.ToString(), "Part ASC, Item ASC");
                    for (int j = 0; j < PMTResultRows.Length; j++)
                    {
                        lItem = Convert.ToInt32(PMTResultRows[j]["Item"]);
                        lPart = Convert.ToInt32(PMTResultRows[j]["Part"]);
                        strProductName = Convert.ToString(PMTResultRows[j]["ProductName"]).TrimEnd();
                        strProductGroupName = Convert.ToString(PMTResultRows[j]["ProductGroupName"]).TrimEnd();
                        strBrandName = Convert.ToString(PMTResultRows[j]["BrandName"]).TrimEnd();
                        decNumber = Convert.ToDecimal(PMTResultRows[j]["Number"]);
                        decP = Convert.ToDecimal(PMTResultRows[j]["Price"]);
                        decD1 = Convert.ToDecimal(PMTResultRows[j]["DiscountP"]);
                        decD2 = Convert.ToDecimal(PMTResultRows[j]["DiscountM"]);

                        // Item 1 opens a part with no connector; Item 2 onwards is joined with a
                        // connector, so two rows in one part read as the first product, the
                        // connector, then the second product.
                        if (lItem > 1)
                        {
                            strPMTDetail += " " + "กับ" + " ";
                        }
                        // A product name takes precedence; only when it is empty are the group and
                        // brand used. With only a brand set, the brand-only wording is used; with
                        // both, the group comes first and the brand follows.
                        if (strProductName != "")
                        {
                            strPMTDetail += strProductName;
                        }
                        else
                        {
                            if (strProductGroupName != "")
                            {
                                strPMTDetail += "กลุ่มสินค้า" + " " + strProductGroupName;
                            }
                            if (strBrandName != "")
                            {
                                if (strProductGroupName != "")
                                {
                                    strPMTDetail += " " + "ยี่ห้อ" + " ";
                                }
                                else
                                {
                                    strPMTDetail += "สินค้ายี่ห้อ" + " ";
                                }
                                strPMTDetail += strBrandName;
                            }
                        }
                        // Every set item ends with its own quantity, so each product in the set
                        // carries its own count.
                        strPMTDetail += " " + decNumber.ToString("#0") + " " + "ชิ้น";
                    }

                    // Type 3 closes with the header Price as the set price; types 4 and 5 close
                    // with the header's percent or baht discount instead.
                    if (lType == 3)
                    {
                        strPMTDetail += " " + "ราคารวมเป็น" + " " + decPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " บาท";
                    }
                    if (lType == 4)
                    {
                        strPMTDetail += " " + "ส่วนลดรวมเป็น" + " " + decDiscountP.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
                    }
                    else if (lType == 5)
                    {
                        strPMTDetail += " " + "ส่วนลดรวมเป็น" + " " + decDiscountM.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " บาท";
                    }
                }
                else if ((lType == 6) || (lType == 7) || (lType == 8) || (lType == 9) || (lType == 10) || (lType == 11) || (lType == 12))	// แถม, ลดราคา, ส่วนลด %, ส่วนลด บาท, ซื้อ&แถม, ซื้อ&ลดราคา, ซื้อ&ส่วนลด %, ซื้อ&ส่วนลด บาท
                {
                    // Types 6 to 12 are two-part offers: Part 1 rows describe what must be bought
                    // and Part 2 rows describe what is then given or sold at a reduced price.
                    strPMTDetail = "ซื้อ" + " ";
                    PMTResultRows = PMTDDataSet.Tables["PMTD"].Select("ID = " + lID.ToString(), "Part ASC, Item ASC");
                    for (int j = 0; j < PMTResultRows.Length; j++)
                    {
                        lItem = Convert.ToInt32(PMTResultRows[j]["Item"]);
                        lPart = Convert.ToInt32(PMTResultRows[j]["Part"]);
                        strProductName = Convert.ToString(PMTResultRows[j]["ProductName"]).TrimEnd();
                        strProductGroupName = Convert.ToString(PMTResultRows[j]["ProductGroupName"]).TrimEnd();
                        strBrandName = Convert.ToString(PMTResultRows[j]["BrandName"]).TrimEnd();
                        decNumber = Convert.ToDecimal(PMTResultRows[j]["Number"]);
                        decP = Convert.ToDecimal(PMTResultRows[j]["Price"]);
                        decD1 = Convert.ToDecimal(PMTResultRows[j]["DiscountP"]);
                        decD2 = Convert.ToDecimal(PMTResultRows[j]["DiscountM"]);

                        // The first item of Part 2 inserts the phrase that links the two parts,
                        // and the linking wording depends on the type. With types 10 to 12 it also
                        // inserts the header Price, a spend threshold in baht, before the Part 2
                        // items.
                        if ((lPart == 2) && (lItem == 1))
                        {
                            if (lType == 6)
                            {
                                strPMTDetail += " " + "แล้วแถม" + " ";
                            }
                            else if ((lType == 7) || (lType == 8) || (lType == 9))
                            {
                                strPMTDetail += " " + "แล้วสามารถซื้อ" + " ";
                            }
                            else if ((lType == 10) || (lType == 11) || (lType == 12))
                            {
                                strPMTDetail += " " + "ครบ" + " ";
                                strPMTDetail += decPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " ";
                                strPMTDetail += "บาท";
                                strPMTDetail += " " + "แล้วสามารถซื้อ" + " ";
                            }
                        }
                        // Connector rule as for sets: every item after the first within a part is
                        // joined with a connector, so Part 1 and Part 2 each start without one.
                        if (lItem > 1)
                        {
                            strPMTDetail += " " + "กับ" + " ";
                        }
                        if (strProductName != "")
                        {
                            strPMTDetail += strProductName;
                        }
                        else
                        {
                            if (strProductGroupName != "")
                            {
                                strPMTDetail += "กลุ่มสินค้า" + " " + strProductGroupName;
                            }
                            if (strBrandName != "")
                            {
                                if (strProductGroupName != "")
                                {
                                    strPMTDetail += " " + "ยี่ห้อ" + " ";
                                }
                                else
                                {
                                    strPMTDetail += "สินค้ายี่ห้อ" + " ";
                                }
                                strPMTDetail += strBrandName;
                            }
                        }

                        // A quantity is printed for every item except Part 1 items of types 10 to
                        // 12, where the condition is the spend threshold rather than a count.
                        // Example: type 11, Part 1 gets no count, while Part 2 is followed by a
                        // count of its items.
                        if ((lPart != 1) || (lType < 10))
                        {
                            strPMTDetail += " " + decNumber.ToString("#0") + " " + "ชิ้น";
                        }

                        // Only Part 2 items carry their own price or discount: types 7 and 10 use
                        // the row's Price, 8 and 11 its DiscountP as a percent, and 9 and 12 its
                        // DiscountM in baht, all fixed to two decimals. Type 6 adds nothing.
                        if (lPart == 2)
                        {
                            if ((lType == 7) || (lType == 10))
                            {
                                strPMTDetail += " " + "ในราคา" + " " + decP.ToString("#0.00") + " " + "บาท";
                            }
                            else if ((lType == 8) || (lType == 11))
                            {
                                strPMTDetail += " " + "ได้ส่วนลด" + " " + decD1.ToString("#0.00") + "%";
                            }
                            else if ((lType == 9) || (lType == 12))
                            {
                                strPMTDetail += " " + "ได้ส่วนลด" + " " + decD2.ToString("#0.00") + " " + "บาท";
                            }
                        }
                    }
                }
                // The sentence is stored back into the in-memory PMT row and nowhere else; a row
                // that matched no type branch gets an empty string here.
                PMTDataSet.Tables["PMT"].Rows[i]["Detail"] = strPMTDetail;
            }
        }

        /// <summary>
        /// Get the cpoint detail.
        /// </summary>
        private void GetCPointDetail()
        {
            // Same pattern as GetPMTDetail, but for collect-point offers: each CPoint header row
            // gets a Detail sentence about the spend needed and the points earned.
            long lID = 0;
            long lType = 0;
            decimal decPrice = 0;
            decimal decPoint = 0;
            string strCPointDetail = "";

            long lItem = 0;
            long lPart = 0;
            string strProductName = "";
            string strProductGroupName = "";
            string strBrandName = "";
            decimal decNumber = 0;

            DataRow[] CPointResultRows = null;

            // Types other than 1 and 2 keep an empty Detail because strCPointDetail is reset at
            // the start of each pass.
            for (int i = 0; i < CPointDataSet.Tables["CPoint"].Rows.Count; i++)
            {
                lID = Convert.ToInt32(CPointDataSet.Tables["CPoint"].Rows[i]["ID"]);
                lType = Convert.ToInt32(CPointDataSet.Tables["CPoint"].Rows[i]["Type"]);
                decPrice = Convert.ToDecimal(CPointDataSet.Tables["CPoint"].Rows[i]["Price"]);
                decPoint = Convert.ToDecimal(CPointDataSet.Tables["CPoint"].Rows[i]["Point"]);

                strCPointDetail = "";
                // Type 1 applies to any product; type 2 lists the products, groups or brands from
                // the CPointD rows with this ID, in Part, Item order.
                if ((lType == 1) || (lType == 2))
                {
                    strCPointDetail = "ซื้อ";
                    if (lType == 1)
                    {
                        strCPointDetail += " " + "สินค้าอะไรก็ได้";
                    }
                    else if (lType == 2)
                    {
                        CPointResultRows = CPointDDataSet.Tables["CPointD"].Select("ID = " + lID.ToString(), "Part ASC, Item ASC");
                        for (int j = 0; j < CPointResultRows.Length; j++)
                        {
                            lItem = Convert.ToInt32(CPointResultRows[j]["Item"]);
                            lPart = Convert.ToInt32(CPointResultRows[j]["Part"]);
                            strProductName = Convert.ToString(CPointResultRows[j]["ProductName"]).TrimEnd();
                            strProductGroupName = Convert.ToString(CPointResultRows[j]["ProductGroupName"]).TrimEnd();
                            strBrandName = Convert.ToString(CPointResultRows[j]["BrandName"]).TrimEnd();
                            decNumber = Convert.ToDecimal(CPointResultRows[j]["Number"]);

                            // Same joining rule as the promotion text: items after the first are
                            // joined with a connector, and a product name takes precedence over
                            // group and brand.
                            if (lItem > 1)
                            {
                                strCPointDetail += " " + "กับ" + " ";
                            }
                            if (strProductName != "")
                            {
                                strCPointDetail += strProductName;
                            }
                            else
                            {
                                if (strProductGroupName != "")
                                {
                                    strCPointDetail += "กลุ่มสินค้า" + " " + strProductGroupName;
                                }
                                if (strBrandName != "")
                                {
                                    if (strProductGroupName != "")
                                    {
                                        strCPointDetail += " " + "ยี่ห้อ" + " ";
                                    }
                                    else
                                    {
                                        strCPointDetail += "สินค้ายี่ห้อ" + " ";
                                    }
                                    strCPointDetail += strBrandName;
                                }
                            }
                        }
                    }
                    // Both types end with the spend threshold from Price and the points earned
                    // from Point. Example: Price 100 and Point 1 describe one point for every 100
                    // baht spent.
                    strCPointDetail += " " + "ครบทุก" + " " + decPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + "บาท";
                    strCPointDetail += " " + "ได้รับ" + " " + decPoint.ToString(myClass.GetDecimalPlacesFormatString()) + " " + "แต้ม";
                }
                CPointDataSet.Tables["CPoint"].Rows[i]["Detail"] = strCPointDetail;
            }
        }

        /// <summary>
        /// Load the promotions used by this sell bill.
        /// </summary>
        private void LoadSellPMT()
        {
            // Both queries run on one connection and one command object, so the two parameters are
            // added once and reused by the second query.
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlCommand = cn.CreateCommand();
            SqlDataAdapter sqlAdapter = null;
            DataRow PMTNewRow = null;

            cn.Open();
            sqlCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            sqlCommand.Parameters.AddWithValue("@SellNumber", lSellNumber);

            // The LEFT OUTER JOIN starts from SellPMT, so a bill row whose PMTID has no PMT row
            // still comes back, with null PMT columns. The copy loop below skips such rows.
            sqlCommand.CommandText = "SELECT PMT.ID,PMT.Type,SellPMT.Priority,RTRIM(PMT.Name) AS 'PMTName',PMT.SDate,PMT.EDate,PMT.Price,PMT.DiscountP,PMT.DiscountM,RTRIM(PMT.Comment) AS 'Comment',CAST ('' AS char(300)) AS 'Detail' FROM SellPMT LEFT OUTER JOIN PMT ON PMT.ID = SellPMT.PMTID WHERE SellPMT.BranchNumber = @BranchNumber AND SellPMT.SellNumber = @SellNumber ORDER BY SellPMT.Priority DESC, PMT.ID ASC";
            sqlAdapter = new SqlDataAdapter();
            sqlAdapter.SelectCommand = sqlCommand;
            // Clear empties the DataSet before Fill, so loading a bill replaces any rows from an
            // earlier bill instead of appending to them.
            PMTDataSet.Clear();
            // Rows arrive in descending Priority, then ascending PMT ID, and the copy loop below
            // keeps that order in PMTCanUseDataSet.
            sqlAdapter.Fill(PMTDataSet, "PMT");
            sqlAdapter.Dispose();

            // Detail rows come back for every promotion on the bill, joined to product, group and
            // brand names; a missing name comes back as DBNull, which Convert.ToString turns into
            // an empty string for the text builders.
            sqlCommand.CommandText = "SELECT PMTD.ID,PMTD.Part,PMTD.Item,PMTD.PN,RTRIM(Product.Name) AS 'ProductName',PMTD.ProductGroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',PMTD.BrandID,RTRIM(Brand.Name) AS 'BrandName',PMTD.Number,PMTD.Price,PMTD.DiscountP,PMTD.DiscountM FROM SellPMT LEFT OUTER JOIN PMTD ON PMTD.ID = SellPMT.PMTID LEFT OUTER JOIN Product ON Product.PN = PMTD.PN LEFT OUTER JOIN ProductGroup ON ProductGroup.ID = PMTD.ProductGroupID LEFT OUTER JOIN Brand ON Brand.ID = PMTD.BrandID WHERE SellPMT.BranchNumber = @BranchNumber AND SellPMT.SellNumber = @SellNumber ORDER BY PMTD.ID ASC, PMTD.Part ASC, PMTD.Item ASC";
            sqlAdapter = new SqlDataAdapter();
            sqlAdapter.SelectCommand = sqlCommand;
            PMTDDataSet.Clear();
            sqlAdapter.Fill(PMTDDataSet, "PMTD");
            sqlAdapter.Dispose();

            cn.Close();

            // The usable-promotion list is rebuilt only from the promotions already on this bill,
            // replacing whatever it held before.
            PMTCanUseDataSet.Tables["PMT"].Rows.Clear();
            for (int i = 0; i < PMTDataSet.Tables["PMT"].Rows.Count; i++)
            {
                DataRow PMTRow = PMTDataSet.Tables["PMT"].Rows[i];
                // Skips rows from the LEFT OUTER JOIN where no PMT row exists, since the Convert
                // calls below would throw on DBNull.
                if (PMTRow["ID"] == DBNull.Value)
                {
                    continue;
                }

                PMTNewRow = PMTCanUseDataSet.Tables["PMT"].NewRow();
                PMTNewRow["ID"] = Convert.ToInt32(PMTRow["ID"]);
                PMTNewRow["PMTName"] = Convert.ToString(PMTRow["PMTName"]).TrimEnd();
                PMTNewRow["Type"] = Convert.ToInt32(PMTRow["Type"]);
                PMTNewRow["Price"] = Convert.ToDecimal(PMTRow["Price"]);
                PMTNewRow["DiscountP"] = Convert.ToDecimal(PMTRow["DiscountP"]);
                PMTNewRow["DiscountM"] = Convert.ToDecimal(PMTRow["DiscountM"]);
                // Priority comes from the bill's SellPMT row, not from the PMT master row, so the
                // copy keeps the priority recorded for this sale.
                PMTNewRow["Priority"] = Convert.ToDecimal(PMTRow["Priority"]);
                PMTNewRow["SDate"] = Convert.ToDateTime(PMTRow["SDate"]);
                PMTNewRow["EDate"] = Convert.ToDateTime(PMTRow["EDate"]);
                PMTNewRow["Comment"] = Convert.ToString(PMTRow["Comment"]).TrimEnd();
                // The query returns Detail as a blank 300-character column, so after TrimEnd the
                // copied Detail is an empty string; this method does not call GetPMTDetail.
                PMTNewRow["Detail"] = Convert.ToString(PMTRow["Detail"]).TrimEnd();
                PMTCanUseDataSet.Tables["PMT"].Rows.Add(PMTNewRow);
            }
        }

        /// <summary>
        /// Load the collect point promotions used by this sell bill.
        /// </summary>
        private void LoadSellCPoint()
        {
            // Mirrors LoadSellPMT for collect-point offers: header and detail queries share one
            // connection and one pair of parameters.
            SqlConnection cn = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlCommand = cn.CreateCommand();
            SqlDataAdapter sqlAdapter = null;
            DataRow CPointNewRow = null;

            cn.Open();
            sqlCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            sqlCommand.Parameters.AddWithValue("@SellNumber", lSellNumber);

            // TimeOfDay, DayOfWeek and DayOfMonth are read as trimmed strings and copied
            // unchanged; nothing in this method interprets them.
            sqlCommand.CommandText = "SELECT CPoint.ID,CPoint.Type,SellCPoint.Priority,RTRIM(CPoint.Name) AS 'CPointName',RTRIM(CPoint.TimeOfDay) AS 'TimeOfDay',RTRIM(CPoint.DayOfWeek) AS 'DayOfWeek',RTRIM(CPoint.DayOfMonth) AS 'DayOfMonth',CPoint.SDate,CPoint.EDate,CPoint.Price,CPoint.Point,RTRIM(CPoint.Comment) AS 'Comment',CAST ('' AS char(300)) AS 'Detail' FROM SellCPoint LEFT OUTER JOIN CPoint ON CPoint.ID = SellCPoint.CPointID WHERE SellCPoint.BranchNumber = @BranchNumber AND SellCPoint.SellNumber = @SellNumber ORDER BY SellCPoint.Priority DESC, CPoint.ID ASC";
            sqlAdapter = new SqlDataAdapter();
            sqlAdapter.SelectCommand = sqlCommand;
            CPointDataSet.Clear();
            // Clear before Fill so a reload holds only this bill's collect-point rows.
            sqlAdapter.Fill(CPointDataSet, "CPoint");
            sqlAdapter.Dispose();

            sqlCommand.CommandText = "SELECT CPointD.ID,CPointD.Part,CPointD.Item,CPointD.PN,RTRIM(Product.Name) AS 'ProductName',CPointD.ProductGroupID,RTRIM(ProductGroup.Name) AS 'ProductGroupName',CPointD.BrandID,RTRIM(Brand.Name) AS 'BrandName',CPointD.Number FROM SellCPoint LEFT OUTER JOIN CPointD ON CPointD.ID = SellCPoint.CPointID LEFT OUTER JOIN Product ON Product.PN = CPointD.PN LEFT OUTER JOIN ProductGroup ON ProductGroup.ID = CPointD.ProductGroupID LEFT OUTER JOIN Brand ON Brand.ID = CPointD.BrandID WHERE SellCPoint.BranchNumber = @BranchNumber AND SellCPoint.SellNumber = @SellNumber ORDER BY CPointD.ID ASC, CPointD.Part ASC, CPointD.Item ASC";
            sqlAdapter = new SqlDataAdapter();
            sqlAdapter.SelectCommand = sqlCommand;
            CPointDDataSet.Clear();
            sqlAdapter.Fill(CPointDDataSet, "CPointD");
            sqlAdapter.Dispose();

            cn.Close();

            // CPointCanUseDataSet is rebuilt from this bill's offers in the query's
            // Priority-descending order.
            CPointCanUseDataSet.Tables["CPoint"].Rows.Clear();
            for (int i = 0; i < CPointDataSet.Tables["CPoint"].Rows.Count; i++)
            {
                DataRow CPointRow = CPointDataSet.Tables["CPoint"].Rows[i];
                // Bill rows whose CPointID has no CPoint row come back with a null ID and are
                // skipped, so no Convert call below sees DBNull.
                if (CPointRow["ID"] == DBNull.Value)
                {
                    continue;
                }

                CPointNewRow = CPointCanUseDataSet.Tables["CPoint"].NewRow();
                CPointNewRow["ID"] = Convert.ToInt32(CPointRow["ID"]);
                CPointNewRow["CPointName"] = Convert.ToString(CPointRow["CPointName"]).TrimEnd();
                CPointNewRow["Type"] = Convert.ToInt32(CPointRow["Type"]);
                CPointNewRow["Price"] = Convert.ToDecimal(CPointRow["Price"]);
                CPointNewRow["Point"] = Convert.ToDecimal(CPointRow["Point"]);
                CPointNewRow["Priority"] = Convert.ToDecimal(CPointRow["Priority"]);
                CPointNewRow["TimeOfDay"] = Convert.ToString(CPointRow["TimeOfDay"]).TrimEnd();
                CPointNewRow["DayOfWeek"] = Convert.ToString(CPointRow["DayOfWeek"]).TrimEnd();
                CPointNewRow["DayOfMonth"] = Convert.ToString(CPointRow["DayOfMonth"]).TrimEnd();
                CPointNewRow["SDate"] = Convert.ToDateTime(CPointRow["SDate"]);
                CPointNewRow["EDate"] = Convert.ToDateTime(CPointRow["EDate"]);
                CPointNewRow["Comment"] = Convert.ToString(CPointRow["Comment"]).TrimEnd();
                CPointNewRow["Detail"] = Convert.ToString(CPointRow["Detail"]).TrimEnd();
                CPointCanUseDataSet.Tables["CPoint"].Rows.Add(CPointNewRow);
            }
        }

        private void btDCPercentLine_Click(object sender, System.EventArgs e)
        {
            // The click handler only forwards to btDCPercentLineClick, so the same dialog can also
            // be opened without a button event.
            btDCPercentLineClick();
        }

        private void btDCPercentLineClick()
        {
            decimal decPercentResult = 0;
            // A touch-screen number pad collects the value; lbNumber.Text is parsed with
            // Convert.ToDecimal, so it must hold a valid decimal string once OK is pressed.
            fTouchScreenNumberInput fTouchScreenNumberInput = new fTouchScreenNumberInput();
            fTouchScreenNumberInput.myClass = myClass;
            fTouchScreenNumberInput.lbSourceName.Text = "ส่วนลด %";
            if (fTouchScreenNumberInput.ShowDialog() == DialogResult.OK)
            {
                decPercentResult = Convert.ToDecimal(fTouchScreenNumberInput.lbNumber.Text);
                // Values below 100 are copied as typed into tbDCPercentLine; 100 or more is
                // rejected with a message and the box keeps its old value. Example: 99.99 is
                // accepted, 100 is refused.
                if (decPercentResult < 100)
                {
                    tbDCPercentLine.Text = fTouchScreenNumberInput.lbNumber.Text;
                }
                else
                {
                    MessageBox.Show("ส่วนลด % ที่ป้อน = " + decPercentResult.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nส่วนลดจะต้องไม่เกิน 99.99% !",
                        "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // Focus returns to tbAutoInput whether the value was accepted, rejected or the pad was
            // cancelled, so scanning can continue at once.
            this.tbAutoInput.Focus();
        }

        private void fSell_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // When myClass.m_bForceExitProgram is true, the whole check is skipped and the form
            // closes without asking.
            if (myClass.m_bForceExitProgram != true)
            {
                string strComment = "";

                // Modes 5 and 7 are treated as already saved, so closing in those modes never
                // prompts.
                if ((this.iMode == 5) || (this.iMode == 7))
                {
                    this.bIsSave = true;
                }

                if (this.bIsSave != true)
                {
                    if (this.iMode == 0)
                    {
                        strComment = "คุณต้องการยกเลิกการทำรายการขาย ใช่หรือไม่ ?";
                    }
                    else if (this.iMode == 1)
                    {
                        strComment = "คุณต้องการยกเลิก การแก้ไขบิลขายใช่หรือไม่ ?";
                    }
                    else if (this.iMode == 2)
                    {
                        strComment = "คุณต้องการยกเลิกการทำรายการขาย ใช่หรือไม่ ?";
                    }
                    else if (this.iMode == 3)
                    {
                        strComment = "คุณต้องการยกเลิกการทำรายการขาย ใช่หรือไม่ ?";
                    }
                    else if (this.iMode == 4)
                    {
                        strComment = "คุณต้องการยกเลิกการทำรายการขาย ใช่หรือไม่ ?";
                    }
                    else if ((this.iMode == 5) || (this.iMode == 7))
                    {
                        strComment = "คุณต้องการยกเลิกการทำรายการขาย ใช่หรือไม่ ?";
                    }
                    else if (this.iMode == 6)
                    {
                        strComment = "คุณต้องการยกเลิกการทำรายการขาย ใช่หรือไม่ ?";
                    }

                    // Confirmation is only asked when the product grid has rows or the form is
                    // editing an existing bill (mode 1); an empty sale in any other mode closes at
                    // once.
                    if ((this.dtGProduct.RowCount > 0) || (this.iMode == 1))
                    {
                        if (MessageBox.Show(strComment, "Comfirm message",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // Abandoning an edit restores the bill's earlier state: the flag and
                            // the disabled promotion check are set first, then promotions, points
                            // and bill data are reloaded, and the bill is saved again only when it
                            // still has detail lines.
                            if (iMode == 1)
                            {
                                // These two flags must be set before the reload and save below,
                                // which run with the usual promotion check turned off.
                                m_bSaveOriginalEditBillBeforeCancel = true;
                                m_bDoCheckPMTCanUse = false;
                                LoadSellPMT();
                                LoadSellCPoint();
                                // When LoadSellBillData returns false, nothing is saved and the
                                // user is warned that the bill's earlier data could not be found;
                                // the form still closes.
                                if (LoadSellBillData())
                                {
                                    LoadSellData();
                                    cbAutoExpire.Checked = false;
                                    if (SellDDataSet.Tables["SellD"].Rows.Count > 0)
                                    {
                                        SaveSellBill();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("ไม่พบข้อมูลของก่อนแก้ไขของใบขายนี้ ในระบบ" + "\n" + "\n" +
                                        "ถ้าเป็น Off Line Mode ก็แสดงว่าระหว่างที่กำลังแก้ไขใบขายนี้อยู่" + "\n" +
                                        "ระบบได้ทำการส่งข้อมูลก่อนแก้ไขใบขายใบนี้ไปยัง Server แล้ว" + "\n" +
                                        "ดังนั้นการยกเลิกการแก้ไขใบขายใบนี้ จะทำให้ใบขายใบนี้ถูกยกเลิกไปด้วย !" + "\n",
                                        "Cancel message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                                e.Cancel = false;
                            }
                            else
                            {
                                // Outside edit mode, a user without the permission held in
                                // m_bCanExitWhenHaveItemInList cannot leave with unsaved items,
                                // even after answering Yes.
                                if (m_bCanExitWhenHaveItemInList == false)
                                {
                                    e.Cancel = true;
                                    MessageBox.Show("คุณไม่มีสิทธิ์ออกจากหน้าขายโดยที่ยังไม่ได้บันทึกรายการขาย !",
                                       "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                                else
                                {
                                    e.Cancel = false;
                                }
                            }
                        }
                        else
                        {
                            // Answering No keeps the form open and sets
                            // myClass.m_bCancelExitProgram, so the shared object records that the
                            // exit was called off.
                            e.Cancel = true;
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
    }
}
