/*
 * Adds every product picked in the product grid to the sale on the owning fSell form (fPSell), one
 * line per pick, all with the same quantity. For each pick, the fields are read from the grid row
 * and two checks are made: whether the quantity fits the product's decimal rule, and whether the
 * product already sits in the sale under the other decimal setting. Prices and the unit are then
 * refined from the database, in order: default unit, volume thresholds, customer price, last sell
 * price and stock. Each accepted pick becomes a matching row in SellDDataSet's SellD table and in
 * fPSell's Product table, linked by a shared Item number (LNum). fPSell's grid, labels, totals and
 * customer display are then refreshed before the next pick.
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
	/// Form that lists products for picking and adds the picked ones to the sale on the owning
	/// fSell form (fPSell), pricing each line the same way for both target tables.
	/// </summary>
	public partial class fProduct:Form
	{
		
		//=================================================OKFromSellProduct
		
		private void OKFromSellProduct()
		{
			// Adds one sale line per selected grid row, all with the same quantity (m_dNumInput)
			// and the same preset line discount (m_dDCPercentLineInput). One connection and one
			// command serve every query in the loop, so each reader is closed before the next
			// ExecuteReader.
			int eh;
			// Opened once before the loop and closed after it, so every query for every pick runs
			// on this single connection.
			SqlConnection cnnZenviTra=new SqlConnection(myClass.ConnectionString);
			// The CommandText is replaced before each query, and any parameters are cleared around
			// the one query that uses them.
			SqlCommand myCommand=cnnZenviTra.CreateCommand();
			SqlDataReader myReader;
			
			// Small units per sold unit, stored as NumSPerLUnit. It is reset to 1 for each pick
			// and changed only when a usable default large unit is found.
			decimal dNumSPerL;
			// Next Item number for a new line. It advances only after a line is really added, so a
			// rejected pick uses up no number.
			long LNum=1;
			// Unit the line is sold in. It starts as the small unit from the grid and becomes the
			// default large unit's name when one is read. Customer price, last sell price and
			// volume price are all looked up by this unit.
			string theLunit;
			//===================for row
			decimal dPricePerL=0;
			// The five price tiers. They come first from the grid row and are overwritten as a set
			// when the default unit row supplies its own prices.
			decimal dPrice1=0;
			decimal dPrice2=0;
			decimal dPrice3=0;
			decimal dPrice4=0;
			decimal dPrice5=0;
			decimal dMinPrice=0;
			// Quantity thresholds for tiers 2 to 5. They are replaced by ProductVolume's values
			// when the line has a volume id above 0.
			decimal dNumPrice2=0;
			decimal dNumPrice3=0;
			decimal dNumPrice4=0;
			decimal dNumPrice5=0;
			// Line discount percent. It is set in turn by the member discount, then the customer
			// price row, then the preset discount, and finally by the last sell data, each later
			// source winning.
			decimal dDCPercentLine=0;
			long CustomerNumber=0;
			// Net unit price after the percent and cash discounts, stored as Price.
			decimal salePrice=0;
			long lPN=0;
			string theName="";
			bool allowDecimal=false;
			// Gate for each stage of one pick. A failed check clears it, and only the message at
			// the end of the loop then runs for that pick.
			bool bInputOK=true;
			string OKErrorMessage="";
			string theProductUnitName="";
			string theProductCode="";
			string theBarcode="";
			decimal dMDiscountPercent=0;
			// Quantity for every picked line, taken from m_dNumInput.
			decimal dNumLInput=0;
			decimal dLastBuyPriceNoExVAT=0;
			decimal dLastBuyPriceVAT=0;
			// Line discount set before picking. Only a value above 0 overrides the member and
			// customer discounts.
			decimal dDCPercentLinePre=0;
			long lProductGroupID=0;
			long lBrandID=0;
			bool bActiveMin=false;
			decimal numAlert=0;
			decimal numAllStock=0;
			decimal dPointPerSUnit=0;
			DataRow[] foundrows=null;
			int iReadInt32Ordinal=0;
			// -1 marks "no customer price". The check for this value decides whether the customer
			// price replaces the tier price, whether last sell prices may apply and whether fPSell
			// recalculates volume prices. The value is also stored in the CustomerPrice column.
			decimal dCustomerPricePerLUnit=-1;
			decimal dPriceInPackage=0;
			// Line total, quantity times net unit price, rounded to the configured decimal places
			// and stored as SumPrice.
			decimal dSumDPString=0;
			bool bCanCollectPoint=false;
			string theProductColorName="";
			string theProductSizeName="";
			bool bVatStatus=true;
			// Unit price before discount, stored as PriceBD. It equals dPricePerL unless a last
			// sell price replaces it.
			decimal dPriceBD=0;
			// Cash discount per unit. It stays 0 unless last sell data supplies one.
			decimal dDiscountCash=0;
			// Discount percent in text form, stored as DiscountPString. It is reset to "0.00" for
			// each pick.
			string strGetMDiscountPercent=dDiscountCash.ToString(myClass.GetDecimalPlacesFormatString());
			string strMDiscountPercent="0.00";
			// Id of a ProductVolume row whose thresholds override NumPrice2 to NumPrice5. A value
			// of 0 means none.
			long lPDVolumeID=0;
			string theProductPicName="";
			// Outputs of GetLastSellDPrice.
			decimal dLastSellPricePerLUnit;
			decimal dLastSellDiscountCash;
			decimal dLastSellDiscountP;
			string strLastSellDiscountP;
			decimal dPrice1GroupCus;
			decimal dPrice1ProdCus;
			
			// Read once, so every pick in this call is priced for the same customer.
			CustomerNumber=fPSell.lCustomerNumber;
			dNumLInput=m_dNumInput;
			dDCPercentLinePre=m_dDCPercentLineInput;
			// The wait cursor stays on for the whole loop and is reset at the end.
			this.Cursor=Cursors.WaitCursor;
			cnnZenviTra.Open();
			
			// The new Item number is one past the highest Item already in SellD, so lines stay
			// numbered in order. With no lines it starts at 1, e.g. existing items 1, 2 and 5 give
			// 6.
			foundrows=SellDDataSet.Tables["SellD"].Select("","Item DESC");
			LNum=1;
			if(foundrows.Length>0)
			{
				// Convert.ToInt32 is used, so the Item value must fit an int.
				LNum=1+System.Convert.ToInt32(foundrows[0]["Item"]);
			}
			
			// Each selected item is mapped through its Position to a grid row. Null checks read
			// ProductDataSet's Product table at that row's RowIndex, while the values are read
			// from the grid cells.
			for(eh=0;eh<dtGProduct.SelectedItems.Count;eh++)
			{
				// These are reset for every product, or a customer price or discount found for an
				// earlier pick would carry over to this one.
				dCustomerPricePerLUnit=-1;
				dDCPercentLine=0;
				strGetMDiscountPercent="0.00";
				strMDiscountPercent="0.00";
				lPN=System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["PN"].Value);
				// Emptied first, so a null ProductCode leaves an empty code. Barcode is handled
				// the same way below.
				theProductCode="";
				if(ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).RowIndex].IsNull("ProductCode")==false)
				{
					theProductCode=System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["ProductCode"].Value).TrimEnd(null);
				}
				theBarcode="";
				if(ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).RowIndex].IsNull("Barcode")==false)
				{
					theBarcode=System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["Barcode"].Value).TrimEnd(null);
				}
				theName=System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["Name"].Value).TrimEnd(null);
				if(ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).RowIndex].IsNull("ProductColorName")==false)
				{
					theProductColorName=System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["ProductColorName"].Value).TrimEnd(null);
				}
				else
				{
					theProductColorName="";
				}
				if(ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).RowIndex].IsNull("ProductSizeName")==false)
				{
					theProductSizeName=System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["ProductSizeName"].Value).TrimEnd(null);
				}
				else
				{
					theProductSizeName="";
				}
				// A null GroupPrice1 means the grid row has no price-group entry, so the base
				// price tiers and VolumeID are used. Otherwise all tiers, thresholds and the
				// volume id come from the group columns together, never a mix of both.
				if(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["GroupPrice1"].Value==System.DBNull.Value)
				{
					dPrice1=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["Price1"].Value);
					dPrice2=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["Price2"].Value);
					dPrice3=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["Price3"].Value);
					dPrice4=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["Price4"].Value);
					dPrice5=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["Price5"].Value);
					dMinPrice=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["MinPrice"].Value);
					dNumPrice2=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["NumPrice2"].Value);
					dNumPrice3=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["NumPrice3"].Value);
					dNumPrice4=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["NumPrice4"].Value);
					dNumPrice5=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["NumPrice5"].Value);
					//=====================================================================
					if(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["VolumeID"].Value!=System.DBNull.Value)
					{
						lPDVolumeID=System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["VolumeID"].Value);
					}
					else
					{
						lPDVolumeID=0;
					}
				}
				else
				{
					dPrice1=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["GroupPrice1"].Value);
					dPrice2=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["GroupPrice2"].Value);
					dPrice3=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["GroupPrice3"].Value);
					dPrice4=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["GroupPrice4"].Value);
					dPrice5=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["GroupPrice5"].Value);
					dMinPrice=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["GroupMinPrice"].Value);
					dNumPrice2=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["GroupNumPrice2"].Value);
					dNumPrice3=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["GroupNumPrice3"].Value);
					dNumPrice4=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["GroupNumPrice4"].Value);
					dNumPrice5=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["GroupNumPrice5"].Value);
					//=====================================================================
					if(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["ProductPriceVolumeID"].Value!=System.DBNull.Value)
					{
						lPDVolumeID=System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["ProductPriceVolumeID"].Value);
					}
					else
					{
						lPDVolumeID=0;
					}
				}
				// SUnit is the small unit. It is kept as the line unit unless a default large unit
				// row is read below.
				theProductUnitName=System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["SUnit"].Value).TrimEnd(null);
				theLunit=theProductUnitName;
				// Defaults for when no default large unit is found below: the sale is then in the
				// small unit with a ratio of 1.
				dNumSPerL=1;
				dDCPercentLine=0;
				// These product flags and values are copied unchanged into both new rows.
				allowDecimal=System.Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["AllowDecimal"].Value);
				lProductGroupID=System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["GroupID"].Value);
				lBrandID=System.Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["BrandID"].Value);
				bCanCollectPoint=System.Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["CanCollectPoint"].Value);
				bVatStatus=System.Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["VatStatus"].Value);
				dPointPerSUnit=System.Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["Point"].Value);
				// The picture name goes only into fPSell's Product row.
				if(ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).RowIndex].IsNull("PicName")==false)
				{
					theProductPicName=System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["PicName"].Value).TrimEnd(null);
				}
				else
				{
					theProductPicName="";
				}
				// Each check below runs only while the earlier checks passed. A failing check
				// builds OKErrorMessage from three localised texts, the PN and the name.
				bInputOK=true;
				if(bInputOK==true)
				{
					if(allowDecimal==false)
					{
						// A product that does not allow decimals rejects a fractional quantity,
						// e.g. 1.5.
						if(!myClass.IsInteger(dNumLInput))
						{
							bInputOK=false;
							myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"OKErrorProductID",out m_strFormLangObjectText,out m_fFormLangFont);
							myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"OKErrorProductName",out m_strFormLangObjectText2,out m_fFormLangFont);
							myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"OKErrorDecimalMismatchInput",out m_strFormLangObjectText3,out m_fFormLangFont);
							OKErrorMessage=m_strFormLangObjectText+lPN.ToString()+"\n"
							+m_strFormLangObjectText2+theName+"\n"
							+"\n"
							+m_strFormLangObjectText3;
						}
					}
				}
				if(bInputOK==true)
				{
					if(allowDecimal==true)
					{
						// A product already in the sale under the opposite AllowDecimal setting is
						// rejected, so one PN never appears with both settings.
						foundrows=SellDDataSet.Tables["SellD"].Select("PN = "+lPN.ToString()+" AND AllowDecimal = false");
					}
					else
					{
						foundrows=SellDDataSet.Tables["SellD"].Select("PN = "+lPN.ToString()+" AND AllowDecimal = true");
					}
					// Any existing SellD row with this PN and the opposite AllowDecimal value
					// rejects the pick.
					if(foundrows.Length>0)
					{
						bInputOK=false;
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"OKErrorProductID",out m_strFormLangObjectText,out m_fFormLangFont);
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"OKErrorProductName",out m_strFormLangObjectText2,out m_fFormLangFont);
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"OKErrorDecimalMismatch",out m_strFormLangObjectText3,out m_fFormLangFont);
						OKErrorMessage=m_strFormLangObjectText+lPN.ToString()+"\n"
						+m_strFormLangObjectText2+theName+"\n"
						+"\n"
						+m_strFormLangObjectText3;
					}
				}
				if(bInputOK==true)
				{
					// Reads the product's default unit. Group prices join only for the current
					// price list (iProductPriceID) and only while the entry's Status is null. With
					// no matching unit row, the grid prices and the small unit stay in force.
					myCommand.CommandText="SELECT RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,ProductUnit.Price1,ProductUnit.Price2,ProductUnit.Price3,ProductUnit.Price4,ProductUnit.Price5,ProductUnit.MinPrice,ProductUnit.NumPrice2,ProductUnit.NumPrice3,ProductUnit.NumPrice4,ProductUnit.NumPrice5,ProductUnit.VolumeID,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',ProductPriceD.VolumeID AS 'ProductPriceVolumeID' FROM ProductUnit LEFT OUTER JOIN ProductPriceD ON ProductUnit.PN = ProductPriceD.PN " +
					" AND ProductUnit.LUnit = ProductPriceD.Unit " +
					" AND ProductPriceD.ID = "+iProductPriceID.ToString()+" " +
					" AND ProductPriceD.Status IS NULL " +
					" WHERE ProductUnit.PN = "+lPN.ToString()+" AND ProductUnit.UseDefault = 1 ";
					// Only the first returned row is read.
					myReader=myCommand.ExecuteReader();
					// With no default unit row, the unit, the ratio of 1 and the grid prices all
					// stay as they are.
					if(myReader.Read()==true)
					{
						iReadInt32Ordinal=myReader.GetOrdinal("NumSPerLUnit");
						// For a non-decimal product, a large unit holding a fractional number of
						// small units is ignored, and the values already read from the grid row
						// stay.
						if(allowDecimal==false && myClass.IsInteger(myReader.GetDecimal(iReadInt32Ordinal))==false)
						{
						}
						else
						{
							iReadInt32Ordinal=myReader.GetOrdinal("LUnit");
							theLunit=myReader.GetString(iReadInt32Ordinal).TrimEnd(null);
							iReadInt32Ordinal=myReader.GetOrdinal("NumSPerLUnit");
							// The ratio is rounded to the configured decimal places by formatting
							// it and parsing it back.
							dNumSPerL=System.Convert.ToDecimal(myReader.GetDecimal(iReadInt32Ordinal).ToString(myClass.GetDecimalPlacesFormatString()));
							//================================================
							iReadInt32Ordinal=myReader.GetOrdinal("GroupPrice1");
							if(myReader.IsDBNull(iReadInt32Ordinal)==true)
							{
								iReadInt32Ordinal=myReader.GetOrdinal("Price1");
								dPrice1=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("Price2");
								dPrice2=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("Price3");
								dPrice3=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("Price4");
								dPrice4=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("Price5");
								dPrice5=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("MinPrice");
								dMinPrice=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("NumPrice2");
								dNumPrice2=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("NumPrice3");
								dNumPrice3=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("NumPrice4");
								dNumPrice4=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("NumPrice5");
								dNumPrice5=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("VolumeID");
								if(myReader.IsDBNull(iReadInt32Ordinal)==false)
								{
									lPDVolumeID=myReader.GetInt32(iReadInt32Ordinal);
								}
								else
								{
									lPDVolumeID=0;
								}
							}
							else
							{
								iReadInt32Ordinal=myReader.GetOrdinal("GroupPrice1");
								dPrice1=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("GroupPrice2");
								dPrice2=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("GroupPrice3");
								dPrice3=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("GroupPrice4");
								dPrice4=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("GroupPrice5");
								dPrice5=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("GroupMinPrice");
								dMinPrice=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("GroupNumPrice2");
								dNumPrice2=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("GroupNumPrice3");
								dNumPrice3=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("GroupNumPrice4");
								dNumPrice4=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("GroupNumPrice5");
								dNumPrice5=myReader.GetDecimal(iReadInt32Ordinal);
								iReadInt32Ordinal=myReader.GetOrdinal("ProductPriceVolumeID");
								if(myReader.IsDBNull(iReadInt32Ordinal)==false)
								{
									lPDVolumeID=myReader.GetInt32(iReadInt32Ordinal);
								}
								else
								{
									lPDVolumeID=0;
								}
							}
						}
					}
					myReader.Close();
					//==========================
					if(lPDVolumeID>0)
					{
						myCommand.CommandText="SELECT ProductVolume.NumPrice2,ProductVolume.NumPrice3,ProductVolume.NumPrice4,ProductVolume.NumPrice5 FROM ProductVolume "+
						" WHERE ProductVolume.ID = "+lPDVolumeID.ToString();
						myReader=myCommand.ExecuteReader();
						if(myReader.Read()==true)
						{
							iReadInt32Ordinal=myReader.GetOrdinal("NumPrice2");
							dNumPrice2=myReader.GetDecimal(iReadInt32Ordinal);
							iReadInt32Ordinal=myReader.GetOrdinal("NumPrice3");
							dNumPrice3=myReader.GetDecimal(iReadInt32Ordinal);
							iReadInt32Ordinal=myReader.GetOrdinal("NumPrice4");
							dNumPrice4=myReader.GetDecimal(iReadInt32Ordinal);
							iReadInt32Ordinal=myReader.GetOrdinal("NumPrice5");
							dNumPrice5=myReader.GetDecimal(iReadInt32Ordinal);
						}
						myReader.Close();
					}
					// The price-type combo index 0 to 4 picks tier Price1 to Price5.
					if(fPSell.cbPriceType.SelectedIndex==0)
					{
						dPricePerL=dPrice1;
					}
					else if(fPSell.cbPriceType.SelectedIndex==1)
					{
						dPricePerL=dPrice2;
					}
					else if(fPSell.cbPriceType.SelectedIndex==2)
					{
						dPricePerL=dPrice3;
					}
					else if(fPSell.cbPriceType.SelectedIndex==3)
					{
						dPricePerL=dPrice4;
					}
					else if(fPSell.cbPriceType.SelectedIndex==4)
					{
						dPricePerL=dPrice5;
					}
					//============================================================
					if(fPSell.m_lMemberLevel==1)
					{
						strMDiscountPercent=System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["MDiscountP1String"].Value).TrimEnd(null);
					}
					else if(fPSell.m_lMemberLevel==2)
					{
						strMDiscountPercent=System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["MDiscountP2String"].Value).TrimEnd(null);
					}
					else if(fPSell.m_lMemberLevel==3)
					{
						strMDiscountPercent=System.Convert.ToString(dtGProduct.GetRow(dtGProduct.SelectedItems[eh].Position).Cells["MDiscountP3String"].Value).TrimEnd(null);
					}
					// dDCPercentLine is 0 here, so any positive member discount is taken. For
					// example, a grid text of 5 gives a 5 percent line discount.
					dMDiscountPercent=myClass.GetRealDiscountPercentFromString(strMDiscountPercent);
					if(dMDiscountPercent>dDCPercentLine)
					{
						dDCPercentLine=dMDiscountPercent;
						strGetMDiscountPercent=strMDiscountPercent;
					}
					//=============================
					myCommand.CommandText="SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP FROM CustomerPrice "+
					"WHERE CustomerPrice.PN = "+lPN.ToString()+" AND CustomerPrice.CustomerNumber = "+CustomerNumber.ToString()+" "+
					"AND CustomerPrice.LUnit = @LUnit "+
					"AND CustomerPrice.Status IS NULL ";
					// The command is shared, so parameters from another query must not carry into
					// this one.
					myCommand.Parameters.Clear();
					myCommand.Parameters.AddWithValue("@LUnit",theLunit);
					myReader=myCommand.ExecuteReader();
					if(myReader.HasRows==true)
					{
						if(myReader.Read()==true)
						{
							// The ordinals follow the SELECT list: 0 is Price, 1 is
							// DiscountPString and 2 is DiscountP. A customer row replaces the
							// member discount even when its percent is lower.
							dCustomerPricePerLUnit=myReader.GetDecimal(0);
							strGetMDiscountPercent=myReader.GetString(1).TrimEnd(null);
							dDCPercentLine=myReader.GetDecimal(2);
						}
					}
					myReader.Close();
					myCommand.Parameters.Clear();
					//=============================
					if(dDCPercentLinePre>(decimal)0.00)
					{
						dDCPercentLine=dDCPercentLinePre;
						strGetMDiscountPercent=dDCPercentLine.ToString(myClass.GetDecimalPlacesFormatString());
					}
					//================================
					if(myClass.GetVolumePrice(dNumLInput,dPrice1,dPrice2,dPrice3,dPrice4,dPrice5,dNumPrice2,dNumPrice3,dNumPrice4,dNumPrice5,out dPriceInPackage)==true)
					{
						if(dPriceInPackage<dPricePerL)
						{
							dPricePerL=dPriceInPackage;
						}
					}
					// The customer price then replaces the result, even when it is higher than the
					// volume price.
					if(dCustomerPricePerLUnit!=-1)
					{
						dPricePerL=dCustomerPricePerLUnit;
					}
					// The percent is parsed again from the string so that DiscountP and
					// DiscountPString stay in agreement.
					dDCPercentLine=myClass.GetRealDiscountPercentFromString(strGetMDiscountPercent);
					// For example, 200 at 10 percent gives 200 × 90/100 = 180.
					salePrice=dPricePerL*((100-dDCPercentLine)/100);
					// With 0, the unit price is rounded before it is multiplied. For example,
					// 33.333 becomes 33.33 and × 3 gives 99.99 rather than 100.00. Either way the
					// line sum and the stored unit price are rounded afterwards.
					if(iCalculateAccurateSumPriceLine==0)
					{
						salePrice=System.Convert.ToDecimal(salePrice.ToString(myClass.GetDecimalPlacesFormatString()));
					}
					// For example, 180 × 2 gives a line sum of 360.
					dSumDPString=salePrice*dNumLInput;
					dSumDPString=System.Convert.ToDecimal(dSumDPString.ToString(myClass.GetDecimalPlacesFormatString()));
					// The stored unit price is rounded only after the sum is taken. When
					// iCalculateAccurateSumPriceLine is not 0, the sum is therefore built from the
					// unrounded price.
					salePrice=System.Convert.ToDecimal(salePrice.ToString(myClass.GetDecimalPlacesFormatString()));
					//=============================
					dPriceBD=dPricePerL;
					dDiscountCash=0;
					// The last sell price applies only when the setting is on, the customer number
					// is above 1, and no customer price was found. For example, 100 with 5 percent
					// off and a cash discount of 2 gives 100 × 95/100 − 2 = 93.
					if(iSellUseLastSellPrice==1 && CustomerNumber>1 && dCustomerPricePerLUnit==-1)
					{
						// When this returns true, its values replace the price before discount,
						// the cash discount and the percent. SellPrice still keeps dPricePerL.
						if(myClass.GetLastSellDPrice(lPN,theLunit,CustomerNumber,out dLastSellPricePerLUnit,out dLastSellDiscountCash,out strLastSellDiscountP,out dLastSellDiscountP,out dPrice1GroupCus,out dPrice1ProdCus)==true)
						{
							dPriceBD=System.Convert.ToDecimal(dLastSellPricePerLUnit.ToString(myClass.GetDecimalPlacesFormatString()));
							dDiscountCash=System.Convert.ToDecimal(dLastSellDiscountCash.ToString(myClass.GetDecimalPlacesFormatString()));
							dDCPercentLine=dLastSellDiscountP;
							strGetMDiscountPercent=strLastSellDiscountP;
							salePrice=dPriceBD*((100-dDCPercentLine)/100)-dDiscountCash;
							if(iCalculateAccurateSumPriceLine==0)
							{
								salePrice=System.Convert.ToDecimal(salePrice.ToString(myClass.GetDecimalPlacesFormatString()));
							}
							dSumDPString=salePrice*dNumLInput;
							dSumDPString=System.Convert.ToDecimal(dSumDPString.ToString(myClass.GetDecimalPlacesFormatString()));
							salePrice=System.Convert.ToDecimal(salePrice.ToString(myClass.GetDecimalPlacesFormatString()));
						}
					}
					//=====
					myClass.GetLastBuyPrice(lPN,out dLastBuyPriceNoExVAT,out dLastBuyPriceVAT);
					// The alert level is fetched only when fPSell shows stock numbers.
					if(fPSell.iSellShowNumStock==1)
					{
						numAlert=myClass.GetNumAlert(lPN,myClass.BranchNumber);
						// -1 means no alert level is set, so the minimum check is turned off and 0
						// is stored.
						if(numAlert==-1)
						{
							bActiveMin=false;
							numAlert=0;
						}
						else
						{
							bActiveMin=true;
						}
					}
					// Reset for each pick, so a product that is not queried stores 0.
					numAllStock=0;
					// Stock is read only when negative stock is not allowed or stock is shown.
					// Otherwise NumStock stays 0.
					if(myClass.bCanUseStockNegative==false || fPSell.iSellShowNumStock==1)
					{
						// Adds up all stock rows of this PN in the current branch.
						myCommand.CommandText="SELECT SUM(Stock.Number) AS 'NumStock' FROM Stock WHERE Stock.BranchNumber = "+myClass.BranchNumber.ToString()+" AND Stock.PN = "+lPN.ToString();
						myReader=myCommand.ExecuteReader();
						if(myReader.Read()==true)
						{
							// SUM returns null when the branch has no stock rows for this PN,
							// which leaves 0.
							if(myReader.IsDBNull(0)==false)
							{
								numAllStock=myReader.GetDecimal(0);
							}
						}
						myReader.Close();
					}
					DataRow theDataRow=null;
					// The line row for SellDDataSet. It carries the pricing and stock fields but
					// none of the tier prices.
					theDataRow=SellDDataSet.Tables["SellD"].NewRow();
					theDataRow["Type"]=0;
					// The same Item number goes into both SellD and the fSell product table, tying
					// the two rows together.
					theDataRow["Item"]=LNum;
					theDataRow["SItem"]=0;
					theDataRow["LineText"]=null;
					theDataRow["PN"]=lPN;
					theDataRow["ProductCode"]=theProductCode;
					theDataRow["Barcode"]=theBarcode;
					theDataRow["Name"]=theName;
					theDataRow["ProductColorName"]=theProductColorName;
					theDataRow["ProductSizeName"]=theProductSizeName;
					theDataRow["Number"]=dNumLInput;
					theDataRow["LUnit"]=theLunit;
					theDataRow["NumSPerLUnit"]=dNumSPerL;
					theDataRow["PriceBD"]=dPriceBD;
					theDataRow["DiscountCash"]=dDiscountCash;
					theDataRow["DiscountPString"]=strGetMDiscountPercent;
					theDataRow["DiscountP"]=dDCPercentLine;
					theDataRow["Price"]=salePrice;
					theDataRow["SumPrice"]=dSumDPString;
					theDataRow["SellPrice"]=dPricePerL;
					// NumStock and NumStockNS both start at the branch total, and NumStockS starts
					// at 0. The fPSell row uses the same values.
					theDataRow["NumStock"]=numAllStock;
					theDataRow["NumStockNS"]=numAllStock;
					theDataRow["NumStockS"]=0;
					theDataRow["AllowDecimal"]=allowDecimal;
					theDataRow["ProductGroupID"]=lProductGroupID;
					theDataRow["BrandID"]=lBrandID;
					theDataRow["ActiveMin"]=bActiveMin;
					theDataRow["MinNumber"]=numAlert;
					theDataRow["CanCollectPoint"]=bCanCollectPoint;
					theDataRow["PointPerSUnit"]=dPointPerSUnit;
					theDataRow["VatStatus"]=bVatStatus;
					SellDDataSet.Tables["SellD"].Rows.Add(theDataRow);
					// The row for fPSell's grid also stores the tiers, thresholds, volume id,
					// customer price and picture, so the line keeps the data it was priced from.
					theDataRow=fPSell.ProductDataSet.Tables["Product"].NewRow();
					theDataRow["Type"]=0;
					theDataRow["Item"]=LNum;
					theDataRow["PN"]=lPN;
					theDataRow["ProductCode"]=theProductCode;
					theDataRow["Barcode"]=theBarcode;
					theDataRow["Name"]=theName;
					theDataRow["ProductColorName"]=theProductColorName;
					theDataRow["ProductSizeName"]=theProductSizeName;
					theDataRow["Number"]=dNumLInput;
					theDataRow["LUnit"]=theLunit;
					theDataRow["NumSPerLUnit"]=dNumSPerL;
					theDataRow["PriceBD"]=dPriceBD;
					theDataRow["DiscountCash"]=dDiscountCash;
					theDataRow["DiscountPString"]=strGetMDiscountPercent;
					theDataRow["DiscountP"]=dDCPercentLine;
					theDataRow["Price"]=salePrice;
					theDataRow["SumPrice"]=dSumDPString;
					theDataRow["SellPrice"]=dPricePerL;
					theDataRow["NumStock"]=numAllStock;
					theDataRow["NumStockNS"]=numAllStock;
					theDataRow["NumStockS"]=0;
					theDataRow["AllowDecimal"]=allowDecimal;
					theDataRow["LastBuyPriceBV"]=dLastBuyPriceNoExVAT;
					theDataRow["LastBuyPriceAV"]=dLastBuyPriceVAT;
					theDataRow["ActiveMin"]=bActiveMin;
					theDataRow["MinNumber"]=numAlert;
					theDataRow["CanCollectPoint"]=bCanCollectPoint;
					theDataRow["PointPerSUnit"]=dPointPerSUnit;
					theDataRow["Price1"]=dPrice1;
					theDataRow["Price2"]=dPrice2;
					theDataRow["Price3"]=dPrice3;
					theDataRow["Price4"]=dPrice4;
					theDataRow["Price5"]=dPrice5;
					theDataRow["MinPrice"]=dMinPrice;
					theDataRow["NumPrice2"]=dNumPrice2;
					theDataRow["NumPrice3"]=dNumPrice3;
					theDataRow["NumPrice4"]=dNumPrice4;
					theDataRow["NumPrice5"]=dNumPrice5;
					theDataRow["VolumeID"]=lPDVolumeID;
					theDataRow["CustomerPrice"]=dCustomerPricePerLUnit;
					theDataRow["VatStatus"]=bVatStatus;
					theDataRow["PicName"]=theProductPicName;
					fPSell.ProductDataSet.Tables["Product"].Rows.Add(theDataRow);
					fPSell.dtGProduct.AutoSizeColumns();
					//================================
					fPSell.dtGProduct.Row=fPSell.dtGProduct.RowCount-1;
					//================================
					if(dCustomerPricePerLUnit==-1)
					{
						// Volume prices are recalculated only when no customer price is fixed for
						// this product.
						fPSell.CalculateVolumePrice(lPN,theLunit,0);
					}
					// Sets the item count label to the grid's row count followed by the localised
					// "tList" text.
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeText,"tList",out m_strFormLangObjectText,out m_fFormLangFont);
					fPSell.lbNumberItems.Text=fPSell.dtGProduct.RowCount.ToString()+" "+m_strFormLangObjectText;
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet,myClass.m_strLangObjectTypeMessage,"OKFromSellProduct1",out m_strFormLangObjectText,out m_fFormLangFont);
					// Shows the last added product with its quantity, formatted with thousands
					// separators, and its unit.
					fPSell.lbLastInputItem.Text=m_strFormLangObjectText+theName+" x "+dNumLInput.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" "+theLunit;
					// Totals must be updated first, because the customer display reads
					// lbTotalPrice just below.
					fPSell.CalculateSumMoney();
					//===================================
					if(myClass.m_iCustomerDisplayMode==1 && myClass.m_iPD2800DisplayType==1)
					{
						// In this display mode the barcode is shown in place of the product name.
						myClass.ShowCustomerDisplay(2,theBarcode,"",dNumLInput,salePrice,System.Convert.ToDecimal(myClass.CutComma(fPSell.lbTotalPrice.Text)),dSumDPString,(decimal)1.00);
					}
					else
					{
						// The sale total is taken from lbTotalPrice after CutComma removes the
						// separators, so that label must hold a number that parses once they are
						// removed.
						myClass.ShowCustomerDisplay(2,theName,"",dNumLInput,salePrice,System.Convert.ToDecimal(myClass.CutComma(fPSell.lbTotalPrice.Text)),dSumDPString,(decimal)1.00);
					}
					//================================
					LNum++;
				}
				if(bInputOK==false)
				{
					// Each rejected product shows its own message, and the loop then carries on
					// with the next pick.
					MessageBox.Show(OKErrorMessage,"Warning message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				}
			}//end for row
			// Closed only after every pick has been handled, including rejected ones.
			cnnZenviTra.Close();
			this.Cursor=Cursors.Default;
		}
	}
}
