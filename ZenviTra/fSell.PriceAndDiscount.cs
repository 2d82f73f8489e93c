/*
 * Recalculates sale line prices when the customer, member level or price type changes, and handles
 * a few inputs on the sale form. Each sale line lives in two places: the Product table shown in
 * the grid and the SellD table. Repricing writes the same values to both, matching rows by Item.
 * RefreshPriceAndDiscount walks the Product rows and pulls member discounts, customer prices,
 * volume pricing, set discounts and service prices from the database, then totals the sale with
 * CalculateSumMoney. CustomerBarcodeClick loads a customer, refreshes each plain line's
 * CustomerPrice column and calls RefreshPriceAndDiscount when repricing is forced or confirmed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using Janus.Windows.GridEX;
using ZenviTra;

namespace ZenviTra
{
	public partial class fSell : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reprices every Product row whose FixValue is null. Type 0 is a plain product, type 1 a
		/// set header and type 2 a service; rows of any other type are left alone. One connection
		/// serves the whole loop. The single command object is reused, so each reader is closed
		/// before the next query runs. Each branch computes the net unit price as base price less
		/// percent discount less cash discount. It then writes PriceBD, the discounts, Price and
		/// SumPrice back.
		/// </summary>
		private void RefreshPriceAndDiscount()
		{
      SqlConnection cnn = new SqlConnection(myClass.ConnectionString);
      SqlCommand cmd = cnn.CreateCommand();
      SqlDataReader rdr;
			DataRow[] SellDRow = null;
      int iOrdinalIndex = 0;
      int iPriceType = 0;
      long lProductItem = 0;
      long lProductPN = 0;
      // Line quantity from the Number column; it is multiplied by the net unit price to get
      // SumPrice.
      decimal dBaseQty = 0; // Product Number For Calculate
      decimal dCustomerPrice = 0;
      decimal dPriceBD=0;
      decimal dDiscountCash=0;
      decimal dDiscountP=0;
      decimal dPrice=0;
      decimal dSumPrice = 0;
      long lProductType = 0;
      decimal dPrice1 = 0;
      decimal dPrice2 = 0;
      decimal dPrice3 = 0;
      decimal dPrice4 = 0;
      decimal dPrice5 = 0;
			decimal dNumPrice2 = 0;
			decimal dNumPrice3 = 0;
			decimal dNumPrice4 = 0;
			decimal dNumPrice5 = 0;
			decimal dCustomerPriceRecord=-1;
			DataRow[] SellDRow2 = null;
			decimal dSetMDiscountP1=0;
      decimal dSetMDiscountP2=0;
			decimal dSetMDiscountP3=0;
			string sItemProductName="";
			string sBaseLUnit="";
			long lPSN=0;
			string sDiscountPString="0.00";

      // One-based price type: combo index 0 gives 1, so the Service query below reads column
      // Price1, and index 4 reads Price5.
      iPriceType = cbPriceType.SelectedIndex + 1;

			this.Cursor=System.Windows.Forms.Cursors.WaitCursor;

			cnn.Open();

			for(int i=0;i<ProductDataSet.Tables["Product"].Rows.Count;i++)
			{
				// Rows with a value in FixValue are skipped entirely, so their price survives a
				// change of customer or price type.
				if(ProductDataSet.Tables["Product"].Rows[i].IsNull("FixValue")==true)
				{
					lProductItem=Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["Item"]);
					lProductPN=Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["PN"]);
					dBaseQty=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Number"]);
					sBaseLUnit=Convert.ToString(ProductDataSet.Tables["Product"].Rows[i]["LUnit"]).TrimEnd();

					dPriceBD=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["PriceBD"]);
					dDiscountCash=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["DiscountCash"]);
					dDiscountP=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["DiscountP"]);
					dPrice=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Price"]);
					dSumPrice=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["SumPrice"]);
					lProductType=Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["Type"]);
					dPrice1=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Price1"]);
					dPrice2=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Price2"]);
					dPrice3=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Price3"]);
					dPrice4=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Price4"]);
					dPrice5=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["Price5"]);
					dNumPrice2=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["NumPrice2"]);
					dNumPrice3=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["NumPrice3"]);
					dNumPrice4=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["NumPrice4"]);
					dNumPrice5=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["NumPrice5"]);
					dCustomerPriceRecord=Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["CustomerPrice"]);

					// Plain products start each pass with a zero percent discount, so only a
					// member discount or a customer price can supply one. The cash discount
					// entered on the line is kept.
					if(lProductType==0)
					{
						dDiscountP=0;
						sDiscountPString=dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());

						// Set Discount
						if(m_lMemberLevel>0)
						{
							// The column name is built from the member level, so level 2 reads
							// MDiscountP2String. The text is kept for DiscountPString, and
							// GetRealDiscountPercentFromString turns it into dDiscountP.
							cmd.CommandText="SELECT RTRIM("
								+"MDiscountP"+m_lMemberLevel.ToString()+"String) AS 'MDiscountP"+m_lMemberLevel.ToString()+"String' "

								+"FROM Product "
								+"WHERE PN = "+lProductPN.ToString();
							rdr=cmd.ExecuteReader();
							if(rdr.Read())
							{
								sDiscountPString=rdr.GetString(0).TrimEnd();
								dDiscountP=myClass.GetRealDiscountPercentFromString(sDiscountPString);
							}
							rdr.Close();

						}

						// Check Customer Price By Product
						cmd.CommandText = "SELECT "
							+ "CustomerPrice.Price,"
							+ "CustomerPrice.DiscountPString,"
							+ "CustomerPrice.DiscountP "

							+ "FROM CustomerPrice "
							+ "WHERE CustomerPrice.PN = " + lProductPN.ToString()
							+ " AND CustomerPrice.CustomerNumber = " + lCustomerNumber.ToString()
							+ " AND CustomerPrice.LUnit = @LUnit "
							+ "AND CustomerPrice.Status IS NULL "
							;
							// Parameters are cleared first because the shared command may still
							// carry @LUnit or @Name from an earlier row. A customer price matches
							// on product, customer and the line's unit, and only rows whose Status
							// is null count.
							cmd.Parameters.Clear();
							cmd.Parameters.AddWithValue("@LUnit", sBaseLUnit);
							rdr=cmd.ExecuteReader();
							// -1 means no customer price. It is stored in the CustomerPrice column
							// either way, so the column reflects this lookup.
							dCustomerPrice=-1;
							if(rdr.Read())
							{
								iOrdinalIndex=rdr.GetOrdinal("Price");
							  dCustomerPrice=rdr.GetDecimal(iOrdinalIndex);

								iOrdinalIndex=rdr.GetOrdinal("DiscountPString");
								sDiscountPString=rdr.GetString(iOrdinalIndex).TrimEnd();

								iOrdinalIndex=rdr.GetOrdinal("DiscountP");
								dDiscountP=rdr.GetDecimal(iOrdinalIndex);
							}
							rdr.Close();
							ProductDataSet.Tables["Product"].Rows[i]["CustomerPrice"]=dCustomerPrice;

							// A customer price beats every other source, including volume pricing
							// and the selected price type. The percent applied is parsed from the
							// customer price's own DiscountPString, which replaces any member
							// discount.
							if(dCustomerPrice!=-1)
							{
								dPriceBD=dCustomerPrice;
								dDiscountP=myClass.GetRealDiscountPercentFromString(sDiscountPString);
								// Example: PriceBD 100, DiscountP 10 and DiscountCash 5 give
								// 100*0.9-5 = 85.
								dPrice=dPriceBD*((100-dDiscountP)/100)-dDiscountCash;

								// When iCalculateAccurateSumPriceLine is 0, the unit price is
								// rounded before it is multiplied by quantity; otherwise the full
								// precision price goes into the sum. With a two-place format and a
								// quantity of 3, a price of 10.333 totals 30.99 in the first mode
								// and 31.00 in the second.
								if(iCalculateAccurateSumPriceLine==0)
								{
									dPrice=Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
								}

								// A negative price is clamped to zero by shrinking the cash
								// discount by the overshoot. Example: PriceBD 100, DiscountP 10
								// and DiscountCash 95 give -5, so DiscountCash becomes 90 and
								// Price becomes 0. When the base price is zero or less, the
								// negative price stays.
								if(dPrice<0)
								{
									if(dPriceBD>0)
									{
										dDiscountCash=dDiscountCash+Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
										dPrice=0;
									}
								}
								// SumPrice is taken from the unit price before its final rounding;
								// then both values are rounded to the configured decimal places.
								dSumPrice=dPrice*dBaseQty;
								dSumPrice=Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
								dPrice=Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));

								ProductDataSet.Tables["Product"].Rows[i]["PriceBD"]=dPriceBD;
								ProductDataSet.Tables["Product"].Rows[i]["DiscountCash"]=dDiscountCash;
								ProductDataSet.Tables["Product"].Rows[i]["DiscountPString"]=sDiscountPString;
								ProductDataSet.Tables["Product"].Rows[i]["DiscountP"]=dDiscountP;
								ProductDataSet.Tables["Product"].Rows[i]["Price"]=dPrice;
								ProductDataSet.Tables["Product"].Rows[i]["SumPrice"]=dSumPrice;

								// Only the first type 0 SellD row with the same Item is updated.
								// If there is none, only the Product row changes.
								SellDRow=SellDDataSet.Tables["SellD"].Select("Type = 0 AND Item = "+lProductItem.ToString());
								if(SellDRow.Length!=0)
								{
									SellDRow[0]["PriceBD"]=dPriceBD;
									SellDRow[0]["DiscountCash"]=dDiscountCash;
									SellDRow[0]["DiscountPString"]=sDiscountPString;
									SellDRow[0]["DiscountP"]=dDiscountP;
									SellDRow[0]["Price"]=dPrice;
									SellDRow[0]["SumPrice"]=dSumPrice;
								}
							}
							else
							{
								// Check Number Price This Is Volume Discount System !
								if(dNumPrice2!=0 || dNumPrice3!=0 || dNumPrice4!=0 || dNumPrice5!=0)
								{
									// This is Volume Discount System !
									ProductDataSet.Tables["Product"].Rows[i]["DiscountPString"]=sDiscountPString;
									ProductDataSet.Tables["Product"].Rows[i]["DiscountP"]=dDiscountP;

									SellDRow=SellDDataSet.Tables["SellD"].Select("Type = 0 AND Item = "+lProductItem.ToString());
									if(SellDRow.Length!=0)
									{
										SellDRow[0]["DiscountPString"]=sDiscountPString;
										SellDRow[0]["DiscountP"]=dDiscountP;
									}

									// Any nonzero quantity break marks the product as volume
									// priced. Only the discount is written here; the price is left
									// to CalculateVolumePrice, called with the product number, the
									// unit and 0.
									CalculateVolumePrice(lProductPN,sBaseLUnit,0);
								}
								else
								{
									// Check Fix Price not found !
									switch(cbPriceType.SelectedIndex)
									{
										// Combo index 0 to 4 picks Price1 to Price5. Any other
										// index, including -1 when nothing is selected, falls back
										// to Price1.
										case 0: dPriceBD=dPrice1; break;
										case 1: dPriceBD=dPrice2; break;
										case 2: dPriceBD=dPrice3; break;
										case 3: dPriceBD=dPrice4; break;
										case 4: dPriceBD=dPrice5; break;
										default: dPriceBD=dPrice1; break;
									}

									// Same rounding and negative-price clamp as the customer price
									// path.
									dPrice=dPriceBD*((100-dDiscountP)/100)-dDiscountCash;

									if(iCalculateAccurateSumPriceLine==0)
									{
										dPrice=Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
									}

									if(dPrice<0)
									{
										if(dPriceBD>0)
										{
											dDiscountCash=dDiscountCash+Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
											dPrice=0;
										}
									}
									dSumPrice=dPrice*dBaseQty;
									dSumPrice=Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
									dPrice=Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));

									ProductDataSet.Tables["Product"].Rows[i]["PriceBD"]=dPriceBD;
									ProductDataSet.Tables["Product"].Rows[i]["DiscountCash"]=dDiscountCash;
									ProductDataSet.Tables["Product"].Rows[i]["DiscountPString"]=sDiscountPString;
									ProductDataSet.Tables["Product"].Rows[i]["DiscountP"]=dDiscountP;
									ProductDataSet.Tables["Product"].Rows[i]["Price"]=dPrice;
									ProductDataSet.Tables["Product"].Rows[i]["SumPrice"]=dSumPrice;

									SellDRow=SellDDataSet.Tables["SellD"].Select("Type = 0 AND Item = "+lProductItem.ToString());
									if(SellDRow.Length!=0)
									{
										SellDRow[0]["PriceBD"]=dPriceBD;
										SellDRow[0]["DiscountCash"]=dDiscountCash;
										SellDRow[0]["DiscountPString"]=sDiscountPString;
										SellDRow[0]["DiscountP"]=dDiscountP;
										SellDRow[0]["Price"]=dPrice;
										SellDRow[0]["SumPrice"]=dSumPrice;
									}
								}
							} // End If Check Volume Discount System

					} // End lProductType 0
					else
					if(lProductType==1)
					{
						// Product Type 1 is Product Set

						lPSN=0;
						// Only the set's header line in SellD (SItem 0) is read for the PSN. When
						// PSN is null or zero, the set keeps its current price.
						SellDRow=SellDDataSet.Tables["SellD"].Select("Type = 1 AND Item = "+lProductItem.ToString()+" AND SItem = 0");
						if(SellDRow.Length!=0)
						{
							if(SellDRow[0].IsNull("PSN")==false)
								lPSN=Convert.ToInt32(SellDRow[0]["PSN"]);
						}
						if(lPSN>0)
						{
						  // lPSN can be positive only when a header row was found, so the
						  // unchecked SellDRow[0] writes below always have a row.
						  dDiscountP=0;

	  					// Set Discount
							if(m_lMemberLevel>0)
							{
								dSetMDiscountP1=0;
								dSetMDiscountP2=0;
								dSetMDiscountP3=0;
								// Set member discounts come from three fixed columns, and null
								// columns count as 0. A member level above 3 matches none of the
								// checks below, so the discount stays 0.
								cmd.CommandText="SELECT ProductSet.MDiscountP1,ProductSet.MDiscountP2,ProductSet.MDiscountP3 FROM ProductSet WHERE PSN = "+lPSN.ToString();
								rdr=cmd.ExecuteReader();
								if(rdr.Read())
								{
									iOrdinalIndex=rdr.GetOrdinal("MDiscountP1");
									if(rdr.IsDBNull(iOrdinalIndex)==false)
										dSetMDiscountP1=rdr.GetDecimal(iOrdinalIndex);

									iOrdinalIndex=rdr.GetOrdinal("MDiscountP2");
									if(rdr.IsDBNull(iOrdinalIndex)==false)
										dSetMDiscountP2=rdr.GetDecimal(iOrdinalIndex);

									iOrdinalIndex=rdr.GetOrdinal("MDiscountP3");
									if(rdr.IsDBNull(iOrdinalIndex)==false)
										dSetMDiscountP3=rdr.GetDecimal(iOrdinalIndex);
								}
								rdr.Close();

								if(m_lMemberLevel==1)
									dDiscountP=dSetMDiscountP1;
								else if(m_lMemberLevel==2)
									dDiscountP=dSetMDiscountP2;
								else if(m_lMemberLevel==3)
									dDiscountP=dSetMDiscountP3;
							}
							// The percent is formatted with the decimal format so that
							// DiscountPString agrees with the number stored in DiscountP.
							sDiscountPString=dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());


							// Sets take their base price from the selected price type, with the
							// same fallback to Price1 as plain products.
							switch(cbPriceType.SelectedIndex)
							{
								case 0: dPriceBD=dPrice1; break;
								case 1: dPriceBD=dPrice2; break;
								case 2: dPriceBD=dPrice3; break;
								case 3: dPriceBD=dPrice4; break;
								case 4: dPriceBD=dPrice5; break;
								default: dPriceBD=dPrice1; break;
							}
							dPrice=dPriceBD*((100-dDiscountP)/100)-dDiscountCash;

							if(iCalculateAccurateSumPriceLine==0)
							{
								dPrice=Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
							}

							if(dPrice<0)
							{
								if(dPriceBD>0)
								{
									dDiscountCash=dDiscountCash+Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
									dPrice=0;
								}
							}
							dSumPrice=dPrice*dBaseQty;
							dSumPrice=Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
							dPrice=Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));

							ProductDataSet.Tables["Product"].Rows[i]["PriceBD"]=dPriceBD;
							ProductDataSet.Tables["Product"].Rows[i]["DiscountCash"]=dDiscountCash;
							ProductDataSet.Tables["Product"].Rows[i]["DiscountPString"]=sDiscountPString;
							ProductDataSet.Tables["Product"].Rows[i]["DiscountP"]=dDiscountP;
							ProductDataSet.Tables["Product"].Rows[i]["Price"]=dPrice;
							ProductDataSet.Tables["Product"].Rows[i]["SumPrice"]=dSumPrice;

							// Safe to index without a length check, because lPSN > 0 implies a
							// header row was found.
							SellDRow[0]["PriceBD"]=dPriceBD;
							SellDRow[0]["DiscountCash"]=dDiscountCash;
							SellDRow[0]["DiscountPString"]=sDiscountPString;
							SellDRow[0]["DiscountP"]=dDiscountP;
							SellDRow[0]["Price"]=dPrice;
							SellDRow[0]["SumPrice"]=dSumPrice;
						}
					}
					else
					if(lProductType==2)
					{
						// Product Type 2 is Services
						sItemProductName=Convert.ToString(ProductDataSet.Tables["Product"].Rows[i]["Name"]).TrimEnd();

						// --- Find From Services ---
						cmd.CommandText="SELECT "
							+ " Price"+iPriceType.ToString()+" AS 'Price' "
							+ "FROM Service "
							+ "WHERE Service.Name = @Name";
						// Services are matched by the line's current name, so a renamed line finds
						// no Service row and keeps its price. The price column comes from
						// iPriceType.
						cmd.Parameters.Clear();
						cmd.Parameters.AddWithValue("@Name", sItemProductName);

						rdr=cmd.ExecuteReader();
						if(rdr.Read())
						{
							iOrdinalIndex=rdr.GetOrdinal("Price");
							dPriceBD=rdr.GetDecimal(iOrdinalIndex);

							// Services keep the percent and cash discounts already on the line, as
							// read from the Product row at the top of the loop.
							dPrice=dPriceBD*((100-dDiscountP)/100)-dDiscountCash;

							if(iCalculateAccurateSumPriceLine==0)
							{
								dPrice=Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
							}

							if(dPrice<0)
							{
								if(dPriceBD>0)
								{
									dDiscountCash=dDiscountCash+Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
									dPrice=0;
								}
							}
							dSumPrice=dPrice*dBaseQty;
							dSumPrice=Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
							dPrice=Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));

							ProductDataSet.Tables["Product"].Rows[i]["PriceBD"]=dPriceBD;
							ProductDataSet.Tables["Product"].Rows[i]["DiscountCash"]=dDiscountCash;
							ProductDataSet.Tables["Product"].Rows[i]["Price"]=dPrice;
							ProductDataSet.Tables["Product"].Rows[i]["SumPrice"]=dSumPrice;

							// This SellD lookup matches on Item alone, without the Type filter
							// used in the product branches.
							SellDRow2=SellDDataSet.Tables["SellD"].Select("Item = "+lProductItem.ToString());
							if(SellDRow2.Length!=0)
							{
								SellDRow2[0]["PriceBD"]=dPriceBD;
								SellDRow2[0]["DiscountCash"]=dDiscountCash;
								SellDRow2[0]["Price"]=dPrice;
								SellDRow2[0]["SumPrice"]=dSumPrice;
							}
						}
						// The reader is closed whether or not a service row was found.
						rdr.Close();
					}

				}
			}

			cnn.Close();

			this.Cursor=System.Windows.Forms.Cursors.Default;



			// Totals are computed once, after every line has been repriced.
			CalculateSumMoney();
		}

		private void bCustomerBarcode_Click(object sender, System.EventArgs e)
		{
			CustomerBarcodeClick();
		}

		/// <summary>
		/// Loads the customer chosen in fCustomerBarcode into the sale. On OK, it applies the
		/// customer's credit, delivery, trade terms, discount, member level, points and price type.
		/// It then refreshes the CustomerPrice column of type 0 lines and reprices existing lines.
		/// Repricing is automatic in modes 5 and 7; in other modes it needs a Yes answer. Cancel
		/// changes nothing except the focus.
		/// </summary>
		private void CustomerBarcodeClick()
		{
      fCustomerBarcode fCustomerBarcodeDialog = new fCustomerBarcode();

			string MessageString="";
			long lMemberLevel=0;
			int iPriceType;
			DateTime dtMemberExpire=DateTime.Now;
      long lCustomerNumberTemp=0;
			DataRow[] drFind;
      long lCustomerPrice_PN;
      string sCustomerPrice_LUnit="";
      decimal dCustomerPrice_CustomerPrice;
      long lCreditNowMoney=0;
      // A local flag despite its prefix. It becomes true when the member level or the price type
      // changed, or when the customer has any active customer price.
      bool m_bRefreshPrice=false;
			bool m_bForChangeCustomerPriceChange=false;

			fCustomerBarcodeDialog.WindowState=FormWindowState.Normal;
			fCustomerBarcodeDialog.lLoginONumber=lLoginONumber;
      fCustomerBarcodeDialog.myClass=myClass;
			fCustomerBarcodeDialog.m_bCanInputCustomerBarcodeByKeyboard=m_bCanInputCustomerBarcodeByKeyboard;

			// The previous customer number, kept so that a real switch of customer can be told
			// apart from picking the same one again.
			lCustomerNumberTemp=lCustomerNumber;

			if(fCustomerBarcodeDialog.ShowDialog()==DialogResult.OK)
			{
				lCustomerNumber=fCustomerBarcodeDialog.m_lCustomerNumber;
				lbCustomerName.Text=fCustomerBarcodeDialog.m_strCustomerName;

				lCreditNowMoney=fCustomerBarcodeDialog.m_lCredit;
				tbCredit.Text=lCreditNowMoney.ToString();
				cbDelivery.SelectedValue=(int)fCustomerBarcodeDialog.m_lDeliveryID;

				m_bLimitCreditMoney=fCustomerBarcodeDialog.m_bLimitCreditMoney;
				m_dCreditMoney=fCustomerBarcodeDialog.m_dCreditMoney;
				m_bCanUsePromotion=fCustomerBarcodeDialog.m_bCanUsePromotion;
				m_bCanCollectPoint=fCustomerBarcodeDialog.m_bCanCollectPoint;

				tbIncoterms.Text=fCustomerBarcodeDialog.m_strIncoterms;
				tbModeOfShipment.Text=fCustomerBarcodeDialog.m_strModeOfShipment;
				tbPortOfLoading.Text=fCustomerBarcodeDialog.m_strPortOfLoading;
				tbPortOfDischarge.Text=fCustomerBarcodeDialog.m_strPortOfDischarge;

				m_dCustomerDiscountP=fCustomerBarcodeDialog.m_dDiscountP;

				// The larger of the customer and branch discounts is shown; when they are equal,
				// the branch value is used.
				if(m_dCustomerDiscountP>m_dBranchDiscountP)
				{
					tbDCPercent.Text=m_dCustomerDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
				}
				else
				{
					tbDCPercent.Text=m_dBranchDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
				}

				lMemberLevel=fCustomerBarcodeDialog.m_lMemberLevel;
				dtMemberExpire=fCustomerBarcodeDialog.m_dtMemberExpire;
				// Expiry is moved to 23:59:59 of its day, so membership counts as valid through
				// the whole expiry date when compared with server time.
				dtMemberExpire=new DateTime(dtMemberExpire.Year,dtMemberExpire.Month,dtMemberExpire.Day,23,59,59);
				if(lMemberLevel>0)
				{
					if(dtMemberExpire<m_dtServerDateTime)
					{
						MessageBox.Show("ลูกค้า : "+lbCustomerName.Text+"\n"
							+"สมาชิก Level : "+lMemberLevel.ToString()+"\n"
							+"ได้หมดอายุการเป็นสมาชิกแล้วในวันที่ : "+ dtMemberExpire.ToLongDateString()+"\n\n"
							+"สถานะตอนนี้คือไม่ได้เป็นสมาชิก !\n\n"
							+"หากไม่ต้องการให้ข้อความนี้ขึ้นอีกกรุณาต่ออายุสมาชิกให้ลูกค้า\n"
							+"หรือตั้งระดับสมาชิกลูกค้าให้เป็น : ไม่เป็นสามาชิก"
							,"Member Expire Message",MessageBoxButtons.OK,MessageBoxIcon.Warning);

						// After the warning, an expired member is treated as level 0 for this
						// sale.
						lMemberLevel=0;
					}
				}

				// A change of effective member level needs repricing, because member discounts in
				// RefreshPriceAndDiscount depend on it.
				if(m_lMemberLevel!=lMemberLevel)
				{
					m_lMemberLevel=lMemberLevel;
					m_bRefreshPrice=true;
				}
				if(m_lMemberLevel==0)
				{
  				lbCustomerHead.Text="ลูกค้า";
					lbCustomerHead.ForeColor=Color.Black;
				}
				else
				{
				  lbCustomerHead.Text="ลูกค้า [สมาชิก Level "+m_lMemberLevel.ToString()+"]";
					lbCustomerHead.ForeColor=Color.Blue;
				}

				m_dCustomerPoint=0;
				m_dCustomerPoint=fCustomerBarcodeDialog.m_dPoint;
				// In offline mode, points are always shown as 0.
				if(myClass.m_bOffLineMode==true)
				  m_dCustomerPoint=0;
				lbCustomerPoint.Text=m_dCustomerPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" Point";
				if(m_dCustomerPoint==0)
				{
				  lbCustomerPoint.BackColor=Color.Transparent;
				}
				else
				{
				  lbCustomerPoint.BackColor=Color.LightCyan;
				}

				// With UseCustomer, customer price type 1 to 5 becomes combo index 0 to 4.
				// m_bAskForChangePriceType is false only while the index is set from here, and it
				// is restored to true afterwards.
				if(iDefaultPriceType==(int)Def.DefaultPriceType.UseCustomer)
				{
				  // Range of Price Index 0=Price1,1=Price2,2=Price3,3=Price4,4=Price5
				  iPriceType=Convert.ToInt32(fCustomerBarcodeDialog.m_lPriceType-1);
				  if(cbPriceType.SelectedIndex!=iPriceType)
				  {
					  m_bAskForChangePriceType=false;
					  cbPriceType.SelectedIndex=iPriceType;
					  m_bAskForChangePriceType=true;
					  m_bRefreshPrice=true;
				  }
				}

				// If nothing else calls for repricing, one query on a separate connection checks
				// whether the customer has any active customer price. TOP 1 is enough because only
				// existence matters.
				if(m_bRefreshPrice==false)
				{
				  SqlConnection cnnCheckOne=new SqlConnection(myClass.ConnectionString);
				  SqlCommand cmdTempOne;
				  cmdTempOne=cnnCheckOne.CreateCommand();
                  cnnCheckOne.Open();
				  cmdTempOne.CommandText="SELECT TOP 1 CustomerPrice.PN "
					  +"FROM CustomerPrice "
					  +"WHERE CustomerPrice.CustomerNumber = "+lCustomerNumber.ToString()+" "
					  +"AND CustomerPrice.Status IS NULL "
					  ;
				  SqlDataReader rdrTempOne=cmdTempOne.ExecuteReader();
				  if(rdrTempOne.HasRows==true)
				  {
					  m_bRefreshPrice=true;
				  }
				  rdrTempOne.Close();
				  cnnCheckOne.Close();

				}

        // Refresh Customer Shipping Address
				LoadCustomerShippingAddress(lCustomerNumber);

        // Refresh Price For Exists Lines

				this.Cursor=Cursors.WaitCursor;

				// Every type 0 line gets its CustomerPrice column refreshed through
				// GetCustomerPrice for the new customer, even when prices are not recalculated
				// afterwards.
				drFind=ProductDataSet.Tables["Product"].Select("Type = 0");
				for(int i=0;i<drFind.Length;i++)
				{
  					lCustomerPrice_PN=Convert.ToInt32(drFind[i]["PN"]);
					sCustomerPrice_LUnit=Convert.ToString(drFind[i]["LUnit"]).TrimEnd();
					dCustomerPrice_CustomerPrice=myClass.GetCustomerPrice(lCustomerNumber,lCustomerPrice_PN,sCustomerPrice_LUnit);

					drFind[i]["CustomerPrice"]=dCustomerPrice_CustomerPrice;
				}

				this.Cursor=Cursors.Default;

				// Modes 5 and 7 reprice without asking. In other modes, the user is asked only
				// when the customer actually changed, the grid has lines and repricing is needed.
				if(iMode==5 || iMode==7)
				{
          m_bForChangeCustomerPriceChange=true;
				}
				else
				{
					if(lCustomerNumberTemp!=lCustomerNumber)
					{
						if(dtGProduct.RowCount>0)
						{
							if(m_bRefreshPrice==true)
							{
								// The message, in Thai, lists what repricing does to cash
								// discounts, volume prices, customer-specific prices and renamed
								// services.
								MessageString="คุณต้องการเปลี่ยนราคาขายของสินค้าที่อยู่ในตารางขาย\n"
									+ "ให้เป็นราคาสำหรับลูกค้า [" +lbCustomerName.Text+"] หรือไม่\n"
									+ "-------------------\n"
									+ "      ข้อควรระวัง          \n"
									+ "-------------------\n"
									+ "- หากราคาขายที่เปลี่ยนน้อยกว่าส่วนลดเงินสดที่เคยป้อนไว้ "
									+ "โปรแกรมจะเปลี่ยนส่วนลดเงินสดให้น้อยลงเพื่อไม่ให้ราคาขายติดลบ\n"
									+ "- สินค้าชิ้นไหนที่มีการตั้งจำนวนที่สัมพันธ์กับราคาขายไว้ โปรแกรมจะนำราคาดังกล่าว มาเทียบกับราคาตามช่องราคาขายของลูกค้า หากราคาขายไหนน้อยที่สุด ก็จะเลือกใช้ราคานั้น\n"
									+ "- สินค้ารายการไหนที่มีการตั้งราคาสำหรับลูกค้ารายนี้โดยเฉพาะ โปรแกรมจะใช้ราคานั้นเป็นหลักถึงแม้ว่าจะแพงกว่าราคาอื่นก็ตาม\n"
									+ "- รายการบริการที่ถูกเปลี่ยนชื่อไม่ตรงกับข้อมูลในหน้า Service (บริการ) จะไม่ถูกเปลี่ยนราคาขาย"
									;
									if(myClass.bCanUseProductSet==true)
									{
										// The note about product set lines is appended only when
										// product sets are enabled.
										MessageString=MessageString+"\n- รายการที่เป็นสินค้าชุดจะไม่ถูกเปลี่ยนราคาขาย";
									}

  								// No is the default button, so pressing Enter keeps the old
  								// prices.
  								if(MessageBox.Show(MessageString,"Comfirm message",
									  MessageBoxButtons.YesNo,
									  MessageBoxIcon.Question,
									  MessageBoxDefaultButton.Button2)
								  ==DialogResult.Yes)
								{
									m_bForChangeCustomerPriceChange=true;
								}

							}
	
						}

					}
				}

				// RefreshPriceAndDiscount calls CalculateSumMoney itself, so totals are computed
				// twice when lines are repriced.
				if(m_bForChangeCustomerPriceChange==true)
				{
					RefreshPriceAndDiscount();
				}

				CalculateSumMoney();

			}

			// Focus returns to tbAutoInput whether the dialog was accepted or cancelled.
			tbAutoInput.Focus();
		}

		private void tbComment_Enter(object sender, System.EventArgs e)
		{
			tbComment.SelectAll();		
		}

		/// <summary>
		/// Characters that CheckString rejects are swallowed. Enter is checked separately and moves
		/// to the delivery combo on tab tpDetail2, whatever CheckString returned for it.
		/// </summary>
		private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar)==false)
			{
				e.Handled=true;
			}
			if(e.KeyChar=='\r')
			{
			  tabControl1.SelectedTab=tpDetail2;
			  cbDelivery.Focus();
			}
		}

		private void tbPONumber_Enter(object sender, System.EventArgs e)
		{
			tbPONumber.SelectAll();		
		}

		/// <summary>
		/// Same character filter as the comment box. Enter moves on to tbComment, so Enter steps
		/// from the PO number to the comment and then to delivery.
		/// </summary>
		private void tbPONumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar)==false)
			{
				e.Handled=true;
			}
			if(e.KeyChar=='\r')
			{
				tbComment.Focus();
			}
		}

		/// <summary>
		/// Lets the user pick one price for the current grid line. The dialog gets the line's name,
		/// unit and product number, plus which of Price2 to Price5 the user may use. The chosen
		/// value becomes the new base price, and the line's percent and cash discounts are kept.
		/// Unlike RefreshPriceAndDiscount, a negative result is refused instead of being absorbed
		/// into the cash discount.
		/// </summary>
		private void ShowSelectPrice()
		{
			DataRow[] drFound;
			long lItem=0;
      fSelectProductPriceType fSelectProductPriceTypeDialog = new fSelectProductPriceType();

			lItem=Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
			fSelectProductPriceTypeDialog.lbProductName.Text=Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
			fSelectProductPriceTypeDialog.sLUnit=Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["LUnit"].Value).TrimEnd();
			fSelectProductPriceTypeDialog.sPN=Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value).ToString();

			fSelectProductPriceTypeDialog.lLoginONumber=lLoginONumber;
			fSelectProductPriceTypeDialog.myClass=myClass;

			fSelectProductPriceTypeDialog.m_bCanUseProductPrice2=m_bCanUseProductPrice2;
			fSelectProductPriceTypeDialog.m_bCanUseProductPrice3=m_bCanUseProductPrice3;
			fSelectProductPriceTypeDialog.m_bCanUseProductPrice4=m_bCanUseProductPrice4;
			fSelectProductPriceTypeDialog.m_bCanUseProductPrice5=m_bCanUseProductPrice5;

      if(fSelectProductPriceTypeDialog.ShowDialog()==DialogResult.OK)
      {
				// Despite its name, lPriceType holds the chosen price value, not a type number.
				decimal lPriceType=0;
				decimal dNewPrice=0;
				decimal dQty=0;
				decimal dDiscountCash=0;
				decimal dDiscountP=0;
				decimal dSumPrice=0;
				decimal dTempOutTotalDiscount=0;

				lPriceType=fSelectProductPriceTypeDialog.m_dSelectPrice;

				dQty=Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Number"].Value);
				dDiscountCash=Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["DiscountCash"].Value);
				dDiscountP=Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["DiscountP"].Value);

				// Example: a chosen price of 120 with DiscountP 10 and DiscountCash 8 gives
				// 120*0.9-8 = 100.
				dNewPrice=lPriceType*((100-dDiscountP)/100)-dDiscountCash;

				if(iCalculateAccurateSumPriceLine==0)
				{
					dNewPrice=Convert.ToDecimal(dNewPrice.ToString(myClass.GetDecimalPlacesFormatString()));
				}

			  // A net price of zero is accepted; only a negative one is refused.
			  if(dNewPrice>=0)
			  {
				  dSumPrice=dQty*dNewPrice;

				  dSumPrice=Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
				  dNewPrice=Convert.ToDecimal(dNewPrice.ToString(myClass.GetDecimalPlacesFormatString()));

				  // Both tables are matched by Item alone, and only the first match in each gets
				  // the new base price, unit price and line total. The discount columns are not
				  // rewritten because they did not change.
				  drFound=SellDDataSet.Tables["SellD"].Select("Item="+lItem.ToString());
				  if(drFound.Length!=0)
				  {
					  drFound[0]["PriceBD"]=lPriceType;
					  drFound[0]["Price"]=dNewPrice;
					  drFound[0]["SumPrice"]=dSumPrice;
				  }
				  drFound=ProductDataSet.Tables["Product"].Select("Item="+lItem.ToString());
				  if(drFound.Length!=0)
				  {
					  drFound[0]["PriceBD"]=lPriceType;
					  drFound[0]["Price"]=dNewPrice;
					  drFound[0]["SumPrice"]=dSumPrice;
				  }

				  CalculateSumMoney();
			  }
			  else
			  {
				  dNewPrice=Convert.ToDecimal(dNewPrice.ToString(myClass.GetDecimalPlacesFormatString()));
				  // The total discount shown is the chosen price less the rounded net price.
				  // Example: a price of 50 with a cash discount of 60 and no percent gives a net
				  // of -10, so 60 is shown.
				  dTempOutTotalDiscount=lPriceType-dNewPrice;
				  MessageBox.Show("ไม่สามารถใช้ราคานี้ได้ เนื่องจาก\n"
					  +"ราคาที่เลือก = "+lPriceType.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"\n"
					  +"แต่มีส่วนลด = "+dTempOutTotalDiscount.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"\n"
					  +"ส่วนลด มีค่ามากกว่า ราคาขาย !"
					  ,"Guide message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			  }
			  
      }
		}
	}
}
