/*
 * Builds and formats the sales-order form's product and product-set grids, turns PMT and CPoint
 * rule rows into readable Thai text, and loads branch, customer and shipping-address data from SQL
 * Server. GetPMTDetail and GetCPointDetail read header rows, find matching detail rows by ID,
 * sorted by Part then Item, and write the text into each header row's Detail column.
 * CheckPMTCanUse and CheckCPointCanUse then rebuild the CanUse tables from the header rows that
 * apply on the date in dpDate, and copy Detail as it stands. GetDiscountPAndChargePercent stores
 * the branch discount in m_dBranchDiscountP, which GetCustomerData later compares with the
 * customer's own discount. GetCustomerData ends by reloading the shipping-address combo for the
 * same customer.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	public partial class fSalesOrder : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sets only the Thai header captions of the product grid, looking each column up by its
		/// key; formats and visibility are left as they are.
		/// </summary>
		private void ChangeColumnCaptionProduct()
		{
			dtGProduct.RootTable.Columns["Item"        ].Caption = "ลำดับ";
			dtGProduct.RootTable.Columns["PN"          ].Caption = "ID";
			dtGProduct.RootTable.Columns["ProductCode" ].Caption = "รหัสสินค้า";
			dtGProduct.RootTable.Columns["Name"        ].Caption = "ชื่อสินค้า";
			dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
			dtGProduct.RootTable.Columns["ProductSizeName" ].Caption = "ขนาด";
			dtGProduct.RootTable.Columns["Number"      ].Caption = "จำนวนขาย";
			dtGProduct.RootTable.Columns["LUnit"       ].Caption = "หน่วย";
			dtGProduct.RootTable.Columns["PriceBD"     ].Caption = "ราคาก่อนลด";
			dtGProduct.RootTable.Columns["DiscountCash"].Caption = "ส่วนลดเงินสด";
			dtGProduct.RootTable.Columns["DiscountPString"].Caption = "ส่วนลด %";
			dtGProduct.RootTable.Columns["Price"        ].Caption = "ราคาหลังลด";
			dtGProduct.RootTable.Columns["SumPrice"     ].Caption = "จำนวนเงิน";
			dtGProduct.RootTable.Columns["Comment"      ].Caption = "หมายเหตุ";
			dtGProduct.RootTable.Columns["AllowDecimal" ].Caption = "จำนวนเป็นทศนิยมได้";
			dtGProduct.RootTable.Columns["LastBuyPriceBV"].Caption = "ราคาซื้อล่าสุด ก่อน Vat";
			dtGProduct.RootTable.Columns["LastBuyPriceAV"].Caption = "ราคาซื้อล่าสุด หลัง Vat";
			dtGProduct.RootTable.Columns["NumStock"     ].Caption = "Stock";
			dtGProduct.RootTable.Columns["VatStatus"    ].Caption = "VAT";
		}
        /// <summary>
        /// Each grid column is looked up by the DataColumn's name, so the product-set grid must
        /// already have columns with the same keys as the ProductSet table.
        /// </summary>
        private void ChangeGridFormatProductSet()
        {
			foreach (System.Data.DataColumn dc in ProductSetDataSet.Tables["ProductSet"].Columns)
			{
                string ColumnName = dc.ColumnName;
                // Only Int16, Int32 and Int64 count as integers here; any other numeric type such
                // as Double falls through and gets no format.
                if
                (
                    dc.DataType == System.Type.GetType("System.Int16") ||
                    dc.DataType == System.Type.GetType("System.Int32") ||
                    dc.DataType == System.Type.GetType("System.Int64") 
                )
                {
                    dtGProductSet.RootTable.Columns[ColumnName].FormatString = "N0";
                    dtGProductSet.RootTable.Columns[ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else
                {
                    // Decimal columns take their format string from myClass, so the number of
                    // decimal places follows that helper rather than a fixed value.
                    if(dc.DataType == System.Type.GetType("System.Decimal"))
					{
                        dtGProductSet.RootTable.Columns[ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                        dtGProductSet.RootTable.Columns[ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                    }
                    else
                    {
						// Columns of any other type, such as strings or booleans, keep the grid's
						// default format and alignment.
						if (dc.DataType == System.Type.GetType("System.DateTime"))
						{
							dtGProductSet.RootTable.Columns[ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
							dtGProductSet.RootTable.Columns[ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						}
					}
				}
			}
		}
        private void SetColumnColorProductSet()
        {
			// A new style is made on each call and set as the whole cell style of NumStock, which
			// shades the stock column light green.
			Janus.Windows.GridEX.GridEXFormatStyle dGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
		    dGridEXFormatStyle.BackColor = Color.LightGreen;
		    dtGProductSet.RootTable.Columns["NumStock"].CellStyle = dGridEXFormatStyle;
		}
        private void HideGridColumnProductSet()
		{
			dtGProductSet.RootTable.Columns["NumSPerLUnit"].Visible = false;
			dtGProductSet.RootTable.Columns["SellPrice"].Visible = false;

			// NumStock is shown only when the setting equals 1 and the user may view stock; any
			// other setting hides it, so each call sets visibility both ways.
			if (iSellShowNumStock == 1 && m_bCanViewNumStock == true) dtGProductSet.RootTable.Columns["NumStock"].Visible = true;
			else dtGProductSet.RootTable.Columns["NumStock"].Visible = false;

			dtGProductSet.RootTable.Columns["ActiveMin"].Visible = false;
			dtGProductSet.RootTable.Columns["MinNumber"].Visible = false;
			dtGProductSet.RootTable.Columns["CanCollectPoint"].Visible = false;
			dtGProductSet.RootTable.Columns["PointPerSUnit"].Visible = false;

			// Colour and size columns are hidden only when that feature is off; when it is on,
			// this method leaves their visibility untouched.
			if (myClass.bCanUseProductColorAndSize == false) 
			{
				dtGProductSet.RootTable.Columns["ProductColorName"].Visible = false;
				dtGProductSet.RootTable.Columns["ProductSizeName"].Visible = false;
			}
		}
		/// <summary>
		/// The product-set grid numbers its rows with the SItem key, not Item as in the product
		/// grid.
		/// </summary>
		private void ChangeColumnCaptionProductSet()
		{
			dtGProductSet.RootTable.Columns["SItem"        ].Caption = "ลำดับ";
			dtGProductSet.RootTable.Columns["PN"          ].Caption = "ID";
			dtGProductSet.RootTable.Columns["ProductCode" ].Caption = "รหัสสินค้า";
			dtGProductSet.RootTable.Columns["Name"        ].Caption = "ชื่อสินค้า";
			dtGProductSet.RootTable.Columns["ProductColorName"].Caption = "สี";
			dtGProductSet.RootTable.Columns["ProductSizeName" ].Caption = "ขนาด";
			dtGProductSet.RootTable.Columns["Number"      ].Caption = "จำนวนขาย";
			dtGProductSet.RootTable.Columns["LUnit"       ].Caption = "หน่วย";
			dtGProductSet.RootTable.Columns["AllowDecimal"].Caption = "จำนวนสินค้าเป็นทศนิยมได้";
			dtGProductSet.RootTable.Columns["NumStock"         ].Caption = "Stock";
		}

		/// <summary>
		/// Writes a Detail sentence into every PMT row. The Type value picks one of three layouts:
		/// one condition read from the first detail row (1, 2, 13, 14), a list of items with one
		/// total result (3 to 5), or a two-part "buy these, then get those" list (6 to 12).
		/// </summary>
		private void GetPMTDetail()
		{
			long lID = 0;
			long lType = 0;
			decimal dPrice = 0;
			decimal dDiscountP = 0;
			decimal dDiscountM = 0;
			string sDetail = "";

			long lItem = 0;
			long lPart = 0;
			string sProductName = "";
			string sProductGroupName = "";
			string sBrandName = "";
			decimal dNumber = 0;
			decimal dPrice2 = 0;
			decimal dDiscountP2 = 0;
			decimal dDiscountM2 = 0;
			DataRow[] dr = null;

			for (int i = 0; i < PMTDataSet.Tables["PMT"].Rows.Count; i++)
			{
				lID = Convert.ToInt32(PMTDataSet.Tables["PMT"].Rows[i]["ID"]);
				lType = Convert.ToInt32(PMTDataSet.Tables["PMT"].Rows[i]["Type"]);
				dPrice = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["Price"]);
				dDiscountP = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["DiscountP"]);
				dDiscountM = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["DiscountM"]);
				sDetail = "";
				// These types describe a single condition, so only dr[0], the lowest Part and
				// Item, is read.
				if(lType == 1 || lType == 2 || lType == 13 || lType == 14)
				{
					// The filter compares the numeric ID column. The sort puts Part 1 rows before
					// Part 2 rows and orders items inside each part.
					dr = PMTDDataSet.Tables["PMTD"].Select("ID = " + lID.ToString(),"Part ASC, Item ASC");
					if(dr.Length != 0)
					{
						lItem = Convert.ToInt32(dr[0]["Item"]);
						lPart = Convert.ToInt32(dr[0]["Part"]);
						sProductName = Convert.ToString(dr[0]["ProductName"]).TrimEnd();
						sProductGroupName = Convert.ToString(dr[0]["ProductGroupName"]).TrimEnd();
						sBrandName = Convert.ToString(dr[0]["BrandName"]).TrimEnd();
						dNumber = Convert.ToDecimal(dr[0]["Number"]);
						dPrice2 = Convert.ToDecimal(dr[0]["Price"]);
						dDiscountP2 = Convert.ToDecimal(dr[0]["DiscountP"]);
						dDiscountM2 = Convert.ToDecimal(dr[0]["DiscountM"]);
					}
					
					sDetail = "ซื้อ";
					// For types 1, 2 and 13, each of product name, group and brand is added when
					// it is not empty, so all three can appear together. Type 14 uses a fixed "any
					// product" phrase instead.
					if (lType == 1 || lType == 2 || lType == 13)
					{

                        if (sProductName != "")
                        {
                            sDetail = sDetail + " " + sProductName;
                        }
                        if(sProductGroupName != "")
                        {
                            sDetail = sDetail + " กลุ่มสินค้า " + sProductGroupName;
                        }
                        if(sBrandName != "")
                        {
                            sDetail = sDetail + " ยี่ห้อ " + sBrandName;
                        }
					}
					else if(lType == 14)
					{
						sDetail += " สินค้าอะไรก็ได้";
					}

					// Types 1 and 2 use "for every N pieces" wording, and 13 and 14 use "N pieces
					// or more". The "#0" format prints the count with no decimals.
					if(lType == 1 || lType == 2)
					{
						sDetail = sDetail + " ครบทุก " + dNumber.ToString("#0") + " ชิ้น ส่วนลดรวมเป็น ";
					}
					else if(lType == 13 || lType == 14)
					{
						sDetail = sDetail + " จำนวน " + dNumber.ToString("#0") + " ชิ้นขึ้นไป ส่วนลดรวมเป็น ";
					}

					// The discount comes from the header row, not the detail row. Types 1, 13 and
					// 14 add DiscountP with a percent sign, and type 2 adds DiscountM followed by
					// the baht word.
					if(lType == 1 || lType == 13 || lType == 14)
					{
						sDetail = sDetail + dDiscountP.ToString(myClass.GetDecimalPlacesFormatString()) + "%";
					}
					else if(lType == 2)
					{
						sDetail = sDetail + dDiscountM.ToString(myClass.GetDecimalPlacesFormatStringWithComma())  + " บาท";
					}
					
				}
				else if(lType == 3 || lType == 4 || lType == 5)
				{
					// Types 3 to 5 list every detail row in Part then Item order, each followed by
					// its quantity, and then add one result taken from the header row.
					sDetail = "ซื้อ ";
					dr = PMTDDataSet.Tables["PMTD"].Select("ID = " + lID.ToString(),"Part ASC, Item ASC");
					for (int k = 0; k < dr.Length; k++)
					{
						lItem = Convert.ToInt32(dr[k]["Item"]);
						lPart = Convert.ToInt32(dr[k]["Part"]);
						sProductName = Convert.ToString(dr[k]["ProductName"]).TrimEnd();
						sProductGroupName = Convert.ToString(dr[k]["ProductGroupName"]).TrimEnd();
						sBrandName = Convert.ToString(dr[k]["BrandName"]).TrimEnd();
						dNumber = Convert.ToDecimal(dr[k]["Number"]);
						dPrice2 = Convert.ToDecimal(dr[k]["Price"]);
						dDiscountP2 = Convert.ToDecimal(dr[k]["DiscountP"]);
						dDiscountM2 = Convert.ToDecimal(dr[k]["DiscountM"]);

						// Every item after the first gets an "and" connector first. This relies on
						// Item numbering starting at 1 within the ID.
						if(lItem > 1)
						{
							sDetail = sDetail + " กับ ";
						}
                        // A product name takes the place of group and brand. Without one, the
                        // group and/or brand is written, and the brand's lead-in word depends on
                        // whether a group was already written.
                        if (sProductName != "")
                        {
                            sDetail = sDetail + sProductName;
                        }
                        else
                        {
                            if(sProductGroupName != "")
                            {
                                sDetail = sDetail + "กลุ่มสินค้า " + sProductGroupName;
                            }
                            if(sBrandName != "")
                            {
								if (sProductGroupName != "")
								{
									sDetail = sDetail + " ยี่ห้อ ";
								}
								else
								{
									sDetail = sDetail + "สินค้ายี่ห้อ ";
								}
                                sDetail = sDetail + sBrandName;
                            }
                        }
						sDetail = sDetail + " " + dNumber.ToString("#0") + " ชิ้น";
					}// end loop

					// Type 3 ends with the header's total Price, type 4 with DiscountP as a
					// percent, and type 5 with DiscountM in baht.
					if(lType == 3)
					{
						sDetail = sDetail + " ราคารวมเป็น " + dPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " บาท";
					}

					if(lType == 4)
					{
						sDetail = sDetail + " ส่วนลดรวมเป็น " + dDiscountP.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "%";
					}
					else if(lType == 5)
					{
						sDetail = sDetail + " ส่วนลดรวมเป็น " + dDiscountM.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " บาท";
					}
				}
				else if(lType == 6 || lType == 7 || lType == 8 || lType == 9 || lType == 10 || lType == 11 || lType == 12)
				{
					// Types 6 to 12 have two parts: Part 1 rows are the items to buy and Part 2
					// rows are what is then given or offered.
					sDetail = "ซื้อ ";
					dr = PMTDDataSet.Tables["PMTD"].Select("ID = " + lID.ToString(),"Part ASC, Item ASC");
					for (int k = 0; k < dr.Length; k++)
					{
						lItem = Convert.ToInt32(dr[k]["Item"]);
						lPart = Convert.ToInt32(dr[k]["Part"]);
						sProductName = Convert.ToString(dr[k]["ProductName"]).TrimEnd();
						sProductGroupName = Convert.ToString(dr[k]["ProductGroupName"]).TrimEnd();
						sBrandName = Convert.ToString(dr[k]["BrandName"]).TrimEnd();
						dNumber = Convert.ToDecimal(dr[k]["Number"]);
						dPrice2 = Convert.ToDecimal(dr[k]["Price"]);
						dDiscountP2 = Convert.ToDecimal(dr[k]["DiscountP"]);
						dDiscountM2 = Convert.ToDecimal(dr[k]["DiscountM"]);
						
						// The first item of Part 2 adds the bridge phrase between the parts. For
						// example, items A and B in Part 1 and C in Part 2 of type 6 give "buy A …
						// and B … then free C …". Types 10 to 12 also put the header Price, the
						// spend threshold, into the bridge.
						if(lPart == 2 && lItem == 1)
						{
							if (lType == 6)
							{
								sDetail = sDetail + " แล้วแถม ";
							}
							else if(lType == 7 || lType == 8 || lType == 9)
							{
								sDetail = sDetail + " แล้วสามารถซื้อ ";
							}
							else if(lType == 10 || lType == 11 || lType == 12)
							{
								sDetail = sDetail + " ครบ " + dPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " บาท แล้วสามารถซื้อ ";
							}
						}
						

						// Item restarts at 1 in Part 2, so its first item gets the bridge phrase
						// instead of an "and" connector.
						if(lItem > 1)
						{
							sDetail = sDetail + " กับ ";
						}

						if (sProductName != "")
						{
							sDetail = sDetail + sProductName;
						}
                        else
                        {
                            if(sProductGroupName != "")
                            {
                                sDetail = sDetail + "กลุ่มสินค้า " + sProductGroupName;
                            }
                            if(sBrandName != "")
                            {
								if (sProductGroupName != "")
								{
									sDetail = sDetail + " ยี่ห้อ ";
								}
								else
								{
									sDetail = sDetail + "สินค้ายี่ห้อ ";
								}
                                sDetail = sDetail + sBrandName;
                            }
                        }

						// For types 10 to 12, the spend threshold sets the condition, so Part 1
						// items are named without quantities. All other items get "N pieces".
						if(lPart == 1 && (lType == 10 || lType == 11 || lType == 12))
						{
                            
						}
						else
						{
							sDetail = sDetail + " " + dNumber.ToString("#0") + " ชิ้น";
						}

						// Part 2 items carry their own price or discount from the detail row,
						// formatted with a fixed "#0.00". For example, 49.5 prints as "49.50" no
						// matter how myClass sets decimal places.
						if(lPart == 2)
						{
							if(lType == 7 || lType == 10)
							{
								sDetail = sDetail + " ในราคา " + dPrice2.ToString("#0.00") + " บาท";
							}
							else if(lType == 8 || lType == 11)
							{
								sDetail = sDetail + " ได้ส่วนลด " + dDiscountP2.ToString("#0.00") + "%";
							}
							else if(lType == 9 || lType == 12)
							{
								sDetail = sDetail + " ได้ส่วนลด " + dDiscountM2.ToString("#0.00") + " บาท";
							}
						}
					}// end loop
				}
				// A Type outside 1 to 14 leaves Detail as an empty string.
				PMTDataSet.Tables["PMT"].Rows[i]["Detail"] = sDetail;

			}
		}
		/// <summary>
		/// Writes a Detail sentence into every CPoint row. Type 1 means any product and type 2
		/// lists the products, groups or brands from the CPointD rows. Both end with a spend
		/// threshold and the points earned, and any other type gets an empty Detail.
		/// </summary>
		private void GetCPointDetail()
		{
			long lID = 0;
			long lType = 0;
			decimal dPrice = 0;
			decimal dPoint = 0;
			string sDetail = "";

			long lItem = 0;
			long lPart = 0;
			string sProductName = "";
			string sProductGroupName = "";
			string sBrandName = "";
			decimal dNumber = 0;
			DataRow[] dr = null;

			for (int i = 0; i < CPointDataSet.Tables["CPoint"].Rows.Count; i++)
			{
				lID = Convert.ToInt32(CPointDataSet.Tables["CPoint"].Rows[i]["ID"]);
				lType = Convert.ToInt32(CPointDataSet.Tables["CPoint"].Rows[i]["Type"]);
				dPrice = Convert.ToDecimal(CPointDataSet.Tables["CPoint"].Rows[i]["Price"]);
				dPoint = Convert.ToDecimal(CPointDataSet.Tables["CPoint"].Rows[i]["Point"]);
				sDetail = "";
				if(lType == 1 || lType == 2)
				{
					sDetail = "ซื้อ";
					if (lType == 1)
					{
						sDetail += " สินค้าอะไรก็ได้";
					}
					else if(lType == 2)
					{
						// Rows are read in Part then Item order. Names are joined with an "and"
						// connector for every Item above 1, using the same name, group and brand
						// rules as the PMT text, and no quantities are written.
						dr = CPointDDataSet.Tables["CPointD"].Select("ID = " + lID.ToString(),"Part ASC, Item ASC");
						for (int j = 0; j < dr.Length; j++)
						{
							lItem = Convert.ToInt32(dr[j]["Item"]);
							lPart = Convert.ToInt32(dr[j]["Part"]);
							sProductName = Convert.ToString(dr[j]["ProductName"]).TrimEnd();
							sProductGroupName = Convert.ToString(dr[j]["ProductGroupName"]).TrimEnd();
							sBrandName = Convert.ToString(dr[j]["BrandName"]).TrimEnd();
							dNumber = Convert.ToDecimal(dr[j]["Number"]);
							if(lItem > 1)
							{
								sDetail = sDetail + " กับ ";
							}
                            if(sProductName != "")
                            {
                                sDetail = sDetail + sProductName;
                            }
                            else
							{
								if(sProductGroupName != "")
								{
									sDetail = sDetail + "กลุ่มสินค้า " + sProductGroupName;
								}
                            
								if(sBrandName != "")
								{
									if(sProductGroupName != "")
									{
										sDetail = sDetail + " ยี่ห้อ ";
									}
									else
									{
										sDetail = sDetail + "สินค้ายี่ห้อ ";
									}
									sDetail = sDetail + sBrandName;
								}
							}
						}
					}
					// Price and Point both come from the header row and are formatted by myClass
					// helpers, giving "spend every Price baht, receive Point points".
					sDetail = sDetail + " ครบทุก " + dPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " บาท";
					sDetail = sDetail + " ได้รับ " + dPoint.ToString(myClass.GetDecimalPlacesFormatString()) + " แต้ม";
				}	
				CPointDataSet.Tables["CPoint"].Rows[i]["Detail"] = sDetail;
			}
		}

		/// <summary>
		/// Rebuilds PMTCanUse from the PMT rows whose SDate and EDate enclose dpDate. The whole
		/// rebuild is skipped while m_bDoCheckPMTCanUse is false, which leaves the previous
		/// contents in place.
		/// </summary>
		private void CheckPMTCanUse()
		{
			if(m_bDoCheckPMTCanUse)
			{
				DataRow drNewRow = null;
				DateTime dtSDate = DateTime.Now;
				DateTime dtEDate = DateTime.Now;

				// Clearing first makes each call replace the list rather than add to it.
				PMTCanUseDataSet.Tables["PMT"].Rows.Clear();

				for (int i = 0; i < PMTDataSet.Tables["PMT"].Rows.Count; i++)
				{
					dtSDate = Convert.ToDateTime(PMTDataSet.Tables["PMT"].Rows[i]["SDate"]);
					dtEDate = Convert.ToDateTime(PMTDataSet.Tables["PMT"].Rows[i]["EDate"]);
					// Both ends are inclusive and compared with dpDate's full date and time, not
					// only the day.
					if(dtSDate <= dpDate.Value)
					{
						if(dtEDate >= dpDate.Value)
						{
							drNewRow = PMTCanUseDataSet.Tables["PMT"].NewRow();
							drNewRow["ID"] = Convert.ToInt32(PMTDataSet.Tables["PMT"].Rows[i]["ID"]);
							drNewRow["PMTName"] = Convert.ToString(PMTDataSet.Tables["PMT"].Rows[i]["PMTName"]).TrimEnd();
							drNewRow["Type"] = Convert.ToInt32(PMTDataSet.Tables["PMT"].Rows[i]["Type"]);
							drNewRow["Price"] = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["Price"]);
							drNewRow["DiscountP"] = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["DiscountP"]);
							drNewRow["DiscountM"] = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["DiscountM"]);
							drNewRow["Priority"] = Convert.ToDecimal(PMTDataSet.Tables["PMT"].Rows[i]["Priority"]);
							drNewRow["SDate"] = dtSDate;
							drNewRow["EDate"] = dtEDate;
							drNewRow["Comment"] = Convert.ToString(PMTDataSet.Tables["PMT"].Rows[i]["Comment"]).TrimEnd();
							// Detail is copied as it is at this moment, so GetPMTDetail must
							// already have run for the copy to carry the built text.
							drNewRow["Detail"] = Convert.ToString(PMTDataSet.Tables["PMT"].Rows[i]["Detail"]).TrimEnd();
							PMTCanUseDataSet.Tables["PMT"].Rows.Add(drNewRow);
						}
					}
				}
			}

		}

		/// <summary>
		/// Rebuilds CPointCanUse from the CPoint rows that are valid at dpDate's date and hour. It
		/// checks the date range and then three '1'/'0' mask strings, and it is gated by the same
		/// m_bDoCheckPMTCanUse flag as the PMT list.
		/// </summary>
		private void CheckCPointCanUse()
		{
			if(m_bDoCheckPMTCanUse)
			{
				DataRow drNewRow = null;
				DateTime dtSDate = DateTime.Now;
				DateTime dtEDate = DateTime.Now;

				bool bCanUse = true;
				string sTimeOfDay = "";
				string sDayOfWeek = "";
				string sDayOfMonth = "";

				CPointCanUseDataSet.Tables["CPoint"].Rows.Clear();

				for (int i = 0; i < CPointDataSet.Tables["CPoint"].Rows.Count; i++)
				{
					sTimeOfDay = Convert.ToString(CPointDataSet.Tables["CPoint"].Rows[i]["TimeOfDay"]).TrimEnd();
					sDayOfWeek = Convert.ToString(CPointDataSet.Tables["CPoint"].Rows[i]["DayOfWeek"]).TrimEnd();
					sDayOfMonth = Convert.ToString(CPointDataSet.Tables["CPoint"].Rows[i]["DayOfMonth"]).TrimEnd();
					dtSDate = Convert.ToDateTime(CPointDataSet.Tables["CPoint"].Rows[i]["SDate"]);
					dtEDate = Convert.ToDateTime(CPointDataSet.Tables["CPoint"].Rows[i]["EDate"]);

					// The flag is reset for each row, and each later test runs only while it is
					// still true. A row rejected by its dates never has its masks indexed.
					bCanUse = true;

					if(bCanUse == true)
					{
						if(dtSDate > dpDate.Value)
						{
							bCanUse = false;
						}
					}
					if(bCanUse == true)
					{
						if(dtEDate < dpDate.Value)
						{
							bCanUse = false;
						}
					}
					if(bCanUse == true)
					{
						// DayOfMonth is indexed by day minus one, so the 1st reads index 0 and the
						// 31st reads index 30. The string must be long enough for the current day,
						// or the index throws.
						if(sDayOfMonth[dpDate.Value.Day - 1] != '1')
						{
							bCanUse = false;
						}
					}
					if(bCanUse == true)
					{
						// The position inside DayOfWeek comes from myClass.ConvertDayOfWeekToInt,
						// so the mask's order must match that helper's numbering.
						if(sDayOfWeek[myClass.ConvertDayOfWeekToInt(dpDate.Value.DayOfWeek)] != '1')
						{
							bCanUse = false;
						}
					}
					if(bCanUse == true)
					{
						// TimeOfDay is indexed by the hour, 0 to 23. At 14:30 the rule is allowed
						// only if character 14 is '1'.
						if(sTimeOfDay[dpDate.Value.Hour] != '1')
						{
							bCanUse = false;
						}
					}


					if(bCanUse == true)
					{
						drNewRow = CPointCanUseDataSet.Tables["CPoint"].NewRow();
						drNewRow["ID"] = Convert.ToInt32(CPointDataSet.Tables["CPoint"].Rows[i]["ID"]);
						drNewRow["CPointName"] = Convert.ToString(CPointDataSet.Tables["CPoint"].Rows[i]["CPointName"]).TrimEnd();
						drNewRow["Type"] = Convert.ToInt32(CPointDataSet.Tables["CPoint"].Rows[i]["Type"]);
						drNewRow["Price"] = Convert.ToDecimal(CPointDataSet.Tables["CPoint"].Rows[i]["Price"]);
						drNewRow["Point"] = Convert.ToDecimal(CPointDataSet.Tables["CPoint"].Rows[i]["Point"]);
						drNewRow["Priority"] = Convert.ToDecimal(CPointDataSet.Tables["CPoint"].Rows[i]["Priority"]);
						drNewRow["TimeOfDay"] = sTimeOfDay;
						drNewRow["DayOfWeek"] = sDayOfWeek;
						drNewRow["DayOfMonth"] = sDayOfMonth;
						drNewRow["SDate"] = dtSDate;
						drNewRow["EDate"] = dtEDate;
						drNewRow["Comment"] = Convert.ToString(CPointDataSet.Tables["CPoint"].Rows[i]["Comment"]).TrimEnd();
						drNewRow["Detail"] = Convert.ToString(CPointDataSet.Tables["CPoint"].Rows[i]["Detail"]).TrimEnd();
						CPointCanUseDataSet.Tables["CPoint"].Rows.Add(drNewRow);
					}
				}
			}

		}

		/// <summary>
		/// Reads the branch's default discount percent and charge percent for myClass.BranchNumber.
		/// The discount is both stored and shown, because GetCustomerData compares the customer's
		/// discount with it.
		/// </summary>
		private void GetDiscountPAndChargePercent()
		{
			SqlConnection dCon = new SqlConnection(myClass.ConnectionString);
			SqlCommand dCom = dCon.CreateCommand();
			dCon.Open();

            dCom.CommandText = "SELECT DiscountP,ChargePercent FROM Branch WHERE BranchNumber = @BranchNumber";
            dCom.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            
            SqlDataReader dr = dCom.ExecuteReader();
			// If several rows match, the last one read wins. If none match, the field and both
			// text boxes keep their earlier values.
			while(dr.Read())
			{
				m_dBranchDiscountP = dr.GetDecimal(0);
				tbDCPercent.Text = m_dBranchDiscountP.ToString(myClass.GetDecimalPlacesFormatString());

				// The charge percent is only displayed, with two fixed decimals, and is not kept
				// in a field.
				tbChargePercent.Text = dr.GetDecimal(1).ToString("#0.00");
			}
			dr.Close();
			dCon.Close();
		}

		/// <summary>
		/// Loads one customer's settings into the form's labels, fields and controls, then reloads
		/// that customer's shipping addresses. If no row matches, nothing is set except the address
		/// list.
		/// </summary>
		private void GetCustomerData(long CustomerNumberIn)
		{
			SqlConnection dCon = new SqlConnection(myClass.ConnectionString);
			SqlCommand dCom = dCon.CreateCommand();
			Int32 iOrdinal = 0;
			DateTime dt = DateTime.Now;

			dCon.Open();
			dCom.CommandText = "SELECT Customer.Name,Customer.Credit,Customer.DiscountP,Customer.PriceType,Customer.MemberLevel,Customer.MemberExpire," +
								"Customer.DeliveryID,Customer.LimitCreditMoney,Customer.CreditMoney,Customer.CanUsePromotion,Customer.CanCollectPoint," +
								"RTRIM(Customer.TermOfPayment) AS 'TermOfPayment',RTRIM(Customer.Incoterms) AS 'Incoterms',RTRIM(Customer.ModeOfShipment) AS 'ModeOfShipment'," +
								"RTRIM(Customer.PortOfLoading) AS 'PortOfLoading',RTRIM(Customer.PortOfDischarge) AS 'PortOfDischarge'" +
								" FROM Customer WHERE Customer.CustomerNumber = @CustomerNumber";
			dCom.Parameters.AddWithValue("@CustomerNumber", CustomerNumberIn);
			SqlDataReader dr = dCom.ExecuteReader();
			if(dr.Read())
			{
				iOrdinal = dr.GetOrdinal("Name");
				this.lbCustomerName.Text = dr.GetString(iOrdinal).TrimEnd();

				iOrdinal = dr.GetOrdinal("Credit");
				this.tbCredit.Text = dr.GetInt32(iOrdinal).ToString();

				iOrdinal = dr.GetOrdinal("DiscountP");
				m_dCustomerDiscountP = dr.GetDecimal(iOrdinal);
				// The larger discount is shown. A customer at 5 and a branch at 3 show 5, while a
				// tie or a lower customer value shows the branch figure.
				if(m_dCustomerDiscountP > m_dBranchDiscountP)
				{
					tbDCPercent.Text = m_dCustomerDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
				}
				else
				{
					tbDCPercent.Text = m_dBranchDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
				}

				// PriceType is stored 1-based and the combo is 0-based, so type 1 selects index 0.
				// This applies only when no default price type is set.
				if(iDefaultPriceType == 0)
				{
					iOrdinal = dr.GetOrdinal("PriceType");
					cbPriceType.SelectedIndex = dr.GetInt32(iOrdinal) - 1;
				}

				iOrdinal = dr.GetOrdinal("MemberLevel");
				m_lMemberLevel = dr.GetInt32(iOrdinal);
				iOrdinal = dr.GetOrdinal("MemberExpire");
				dt = dr.GetDateTime(iOrdinal);
				// Moving the expiry to 23:59:59 keeps membership valid for the whole expiry day
				// when compared with the server time.
				dt = new DateTime(dt.Year,dt.Month,dt.Day,23,59,59);

				if(m_lMemberLevel > 0)
				{
					// An expired member gets a warning and is treated as level 0 for this form.
					// The level is changed only in the field and is not written to the database
					// here.
					if(dt < m_dtServerDateTime)
					{
						MessageBox.Show("ลูกค้า : " + this.lbCustomerName.Text + "\nสมาชิก Level : " + m_lMemberLevel.ToString() + "\n" +
							"ได้หมดอายุการเป็นสมาชิกแล้วในวันที่ : " + dt.ToLongDateString() + "\n\n"+
							"สถานะตอนนี้คือไม่ได้เป็นสมาชิก !" + "\n\n" +
							"หากไม่ต้องการให้ข้อความนี้ขึ้นอีกกรุณาต่ออายุสมาชิกให้ลูกค้า\nหรือตั้งระดับสมาชิกลูกค้าให้เป็น : ไม่เป็นสามาชิก","Member Expire Message",
							MessageBoxButtons.OK,MessageBoxIcon.Warning);
						m_lMemberLevel = 0;
					}
				}

				if(m_lMemberLevel == 0)
				{
					this.lbCustomerHead.Text = "ลูกค้า";
					this.lbCustomerHead.ForeColor = Color.Black;
				}
				else
				{
					this.lbCustomerHead.Text = "ลูกค้า [สมาชิก Level " + m_lMemberLevel.ToString() + "]";
					this.lbCustomerHead.ForeColor = Color.Blue;
				}

				iOrdinal = dr.GetOrdinal("DeliveryID");
				// A NULL DeliveryID leaves m_lDeliveryID at whatever value it already had.
				if(!dr.IsDBNull(iOrdinal))
				{
					m_lDeliveryID = dr.GetInt32(iOrdinal);
				}

				// LimitCreditMoney, CanUsePromotion and CanCollectPoint are integer flags: 0 means
				// false and any other value means true.
				iOrdinal = dr.GetOrdinal("LimitCreditMoney");
				if(dr.GetInt32(iOrdinal) == 0)
				{
					m_bLimitCreditMoney = false;
				}
				else
				{
					m_bLimitCreditMoney = true;
				}

				iOrdinal = dr.GetOrdinal("CreditMoney");
				m_dCreditMoney = dr.GetDecimal(iOrdinal);

				iOrdinal = dr.GetOrdinal("CanUsePromotion");
				if(dr.GetInt32(iOrdinal) == 0)
				{
					m_bCanUsePromotion = false;
				}
				else
				{
					m_bCanUsePromotion = true;
				}

				iOrdinal = dr.GetOrdinal("CanCollectPoint");
				if(dr.GetInt32(iOrdinal) == 0)
				{
					m_bCanCollectPoint = false;
				}
				else
				{
					m_bCanCollectPoint = true;
				}

            }
			dr.Close();
			dCon.Close();

			LoadCustomerShippingAddress(CustomerNumberIn);
		}
		/// <summary>
		/// Fills the shipping-address combo for a customer. Row 0 is always a placeholder built
		/// from tShippingAddress, and the database rows follow in ID order.
		/// </summary>
		private void LoadCustomerShippingAddress(long CustomerNumberIn)
		{
			SqlConnection dCon = new SqlConnection(myClass.ConnectionString);
			SqlCommand dCom = dCon.CreateCommand();
			SqlDataAdapter dAdapter;
			DataRow drNewRow;
			DataRow[] drUseDefault = null;

			this.Cursor = Cursors.WaitCursor;

			dCon.Open();
			dCom.CommandText = "SELECT CustomerShippingAddress.ID," +
								"CustomerShippingAddress.ShippingAddress,CustomerShippingAddress.UseDefault" +
								" FROM CustomerShippingAddress WHERE CustomerShippingAddress.CustomerNumber = @CustomerNumber";
			dCom.Parameters.AddWithValue("@CustomerNumber", CustomerNumberIn);
			// Outside mode 1, only addresses whose Status is NULL are loaded, while mode 1 loads
			// them all. ORDER BY is added afterwards so it stays after the WHERE conditions.
			if(iMode != 1)
			{
				dCom.CommandText += " AND CustomerShippingAddress.Status IS NULL ";
			}
			dCom.CommandText +=	" ORDER BY CustomerShippingAddress.ID ASC";

			dAdapter = new SqlDataAdapter();
			dAdapter.SelectCommand = dCom;
			// Clearing first removes the previous customer's addresses before the fill.
			ShippingAddressDataSet.Clear();
			dAdapter.Fill(ShippingAddressDataSet,"ShippingAddress");
			dAdapter.Dispose();

			// The placeholder has ID 0 and UseDefault 0, so the UseDefault filter below never
			// picks it.
			drNewRow = ShippingAddressDataSet.Tables["ShippingAddress"].NewRow();
			drNewRow["ID"] = 0;
			drNewRow["ShippingAddress"] = tShippingAddress;
			drNewRow["UseDefault"] = 0;
			ShippingAddressDataSet.Tables["ShippingAddress"].Rows.InsertAt(drNewRow,0);

			// ValueMember and DisplayMember are set before DataSource, so binding uses ID and
			// ShippingAddress from the start.
			cbShippingAddress.ValueMember = "ID";
			cbShippingAddress.DisplayMember = "ShippingAddress";
			cbShippingAddress.DataSource = ShippingAddressDataSet.Tables["ShippingAddress"];

			// The first row flagged UseDefault = 1 is selected by ID. Without one, the placeholder
			// at index 0 is shown.
			drUseDefault = ShippingAddressDataSet.Tables["ShippingAddress"].Select("UseDefault = 1");
			if(drUseDefault.Length != 0)
			{
				cbShippingAddress.SelectedValue = Convert.ToInt32(drUseDefault[0]["ID"]);
			}
			else
			{
				cbShippingAddress.SelectedIndex = 0;
			}

			dCon.Close();
			this.Cursor = Cursors.Default;
		}
		
	}
}
