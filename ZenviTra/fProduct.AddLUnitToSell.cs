/*
 * Part of the fProduct form, holding supplier-textbox handlers, a loader for a caret-separated
 * column settings file, and the routine that adds the selected product in the selected large unit
 * as a new line on the sell form fPSell. ReadColumnDatFile only sets the m_bShow* flags and
 * m_iColumn*Width fields. AddLUnitToSellProduct reads the current rows of dtGProduct and dtGUnit
 * and checks the quantity against lines already in SellDDataSet. It then settles price and
 * discount in a fixed order: price tier, volume price, member discount, customer price, manual
 * line percentage and, optionally, the last sell price. Finally it appends linked rows to
 * SellDDataSet and to fPSell's Product table and refreshes fPSell's labels, totals and customer
 * display. Callers must set fPSell, m_dNumInput and m_dDCPercentLineInput and select grid rows
 * before calling it.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Resources; // ResourceManager


namespace ZenviTra
{
	public partial class fProduct : System.Windows.Forms.Form
	{	
		/// <summary>
		/// Selecting all text on focus lets a typed value replace the current supplier instead of
		/// being appended to it.
		/// </summary>
		private void tbMainSupplier_Enter(object sender, System.EventArgs e)
		{
			tbMainSupplier.SelectAll();
		}

		private void tbMainSupplier_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Characters that myClass.CheckString rejects are discarded by marking the key press
			// handled, so they never reach the textbox.
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}

			// Enter moves focus to tbLocation; this test runs separately from the filter above.
			if (e.KeyChar == (char)Keys.Enter)
			{
				tbLocation.Focus();
			}
		}

		/// <summary>
		/// The picker is shown modally and gets the login number and the shared myClass; the
		/// textbox changes only when the dialog returns OK, so Cancel keeps the current text.
		/// </summary>
		private void MainSupplierChoose()
		{
			fMainSupplierChoose fPMainSupplierChoose = new fMainSupplierChoose();
			fPMainSupplierChoose.lLoginONumber = lLoginONumber;
			fPMainSupplierChoose.myClass = myClass;

			if (fPMainSupplierChoose.ShowDialog() == DialogResult.OK)
			{
				tbMainSupplier.Text = fPMainSupplierChoose.m_strMainSupplierChoose;
			}
		}

		/// <summary>
		/// Each line holds four caret-separated fields: a visibility word, a column key, a third
		/// field this code never reads, and an integer width. For example "Show ^ Price1 ^ x ^ 80"
		/// sets m_bShowPrice1 true and m_iColumnPrice1Width to 80, and any first field other than
		/// exactly "Show" hides the column.
		/// </summary>
		private void ReadColumnDatFile()
		{
			StreamReader sr = null;
			String strLine = "";
			String[] astrTextArray = null;
			bool bShow = true;
							
			try
			{
				// Encoding.Default reads the file in the system's default ANSI code page.
				sr = new StreamReader(File.OpenRead(myClass.m_strProductPrintColumnFileName),Encoding.Default);
				sr.BaseStream.Seek(0, SeekOrigin.Begin);
				
				while(!sr.EndOfStream)
				{
					strLine = sr.ReadLine();
					astrTextArray = strLine.Split('^');

					for (int i=0; i<astrTextArray.Length; i++)
					{
						// Trimming each field lets padded lines such as "Show ^ Name ^ x ^ 120"
						// still match the case labels exactly.
						astrTextArray[i] = astrTextArray[i].Trim();
					}

					// Lines with any other field count are skipped without a message.
					if (astrTextArray.Length == 4)
					{
						if (astrTextArray[0] == "Show")
						{
							bShow = true;
						}
						else
						{
							bShow = false;
						}
							
						// Keys not listed below change nothing, and a key repeated later in the
						// file overwrites the earlier setting.
						switch (astrTextArray[1])
						{
							case "Item":
								m_bShowItem = bShow;
								// A width that is not an integer throws here, which ends the loop;
								// fields set by earlier lines keep their new values.
								m_iColumnItemWidth = Convert.ToInt32(astrTextArray[3]);
								break;
							case "PicName":
								m_bShowPicName = bShow;
								m_iColumnPicNameWidth = Convert.ToInt32(astrTextArray[3]);
								break;
							case "ID":
								m_bShowID = bShow;
								m_iColumnIDWidth = Convert.ToInt32(astrTextArray[3]);
								break;
							case "ProductCode":
								m_bShowProductCode = bShow;
								m_iColumnProductCodeWidth = Convert.ToInt32(astrTextArray[3]);
								break;
							case "Barcode":
								m_bShowBarcode = bShow;
								m_iColumnBarcodeWidth = Convert.ToInt32(astrTextArray[3]);
								break;
							case "Name":
								m_bShowName = bShow;
								m_iColumnNameWidth = Convert.ToInt32(astrTextArray[3]);
								break;
							case "ProductColor":
								m_bShowProductColor = bShow;
								m_iColumnProductColorWidth = Convert.ToInt32(astrTextArray[3]);
								break;
							case "ProductSize":
								m_bShowProductSize = bShow;
								m_iColumnProductSizeWidth = Convert.ToInt32(astrTextArray[3]);
								break;
							case "NumStock":
								m_bShowNumStock = bShow;
								m_iColumnNumStockWidth = Convert.ToInt32(astrTextArray[3]);
								break;
							case "Price1":
								m_bShowPrice1 = bShow;
								m_iColumnPrice1Width = Convert.ToInt32(astrTextArray[3]);
								break;
							case "Price2":
								m_bShowPrice2 = bShow;
								m_iColumnPrice2Width = Convert.ToInt32(astrTextArray[3]);
								break;
							case "Price3":
								m_bShowPrice3 = bShow;
								m_iColumnPrice3Width = Convert.ToInt32(astrTextArray[3]);
								break;
							case "Price4":
								m_bShowPrice4 = bShow;
								m_iColumnPrice4Width = Convert.ToInt32(astrTextArray[3]);
								break;
							case "Price5":
								m_bShowPrice5 = bShow;
								m_iColumnPrice5Width = Convert.ToInt32(astrTextArray[3]);
								break;
							case "MinPrice":
								m_bShowMinPrice = bShow;
								m_iColumnMinPriceWidth = Convert.ToInt32(astrTextArray[3]);
								break;
							case "Comment":
								m_bShowComment = bShow;
								m_iColumnCommentWidth = Convert.ToInt32(astrTextArray[3]);
								break;
						}
					}
				}
			}
			catch
			{
			}

			// Any exception above, such as a missing file or a bad width, is swallowed by the
			// empty catch. sr stays null only when opening the file failed.
			if (sr != null)
			{
				sr.Close();
			}
		}

		/// <summary>
		/// Builds one sale line for the product selected in dtGProduct, counted in the unit
		/// selected in dtGUnit. The method validates the line, works out the price and discount,
		/// and adds rows to SellDDataSet and fPSell. If either check fails, no row is added and the
		/// message is shown at the end.
		/// </summary>
		private void AddLUnitToSellProduct()
		{
			// All three queries below share this one command, and the connection stays open from
			// the Open call until the final Close.
			SqlConnection conn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = conn.CreateCommand();
			SqlDataReader reader;
			
			decimal dSumPrice;
			decimal dNumSPerLUnit;
			decimal dReturnNumber;
			int iReturnOrdinal = 0;
			long lItem = 1;
			String strLUnit;
			decimal dPrice;
			decimal dPriceBD;
			dPrice = 0;
			decimal dDiscountCash;
			dDiscountCash = 0;
			long lCustomerNumber = 0;
			decimal dDiscountP;
			dDiscountP = 0;
			decimal dMemberDiscountP;
			decimal dNumInput;
			decimal dDCPercentLineInput;
			long lPN = 0;
			decimal dPrice1;
			decimal dPrice2;
			decimal dPrice3;
			decimal dPrice4;
			decimal dPrice5;
			decimal dMinPrice;
			decimal dNumPrice2;
			decimal dNumPrice3;
			decimal dNumPrice4;
			decimal dNumPrice5;

			decimal dProductSellPrice;

			String strName = "";
			String strProductColorName = "";
			String strProductSizeName = "";
			String strSUnit = "";
			decimal dBuyPriceBV;
			decimal dBuyPriceAV;
			bool bAllowDecimal = false;
			bool bOK = true;
			String strErrorMsg = "";
			decimal dNumStock;
			long lGroupID = 0;
			long lBrandID = 0;
			String strProductCode = "";
			String strBarcode = "";
			// The discount string starts as zero in the decimal-places format; each later discount
			// source may replace both it and dDiscountP.
			String strDiscountPString = dDiscountCash.ToString(myClass.GetDecimalPlacesFormatString());
			String strMemberDiscountP = "0.00";
			bool bVatStatus = true;
			decimal dNumAlert = 0;
			bool bActiveMin = false;
			// -1 means no customer price was found. Later steps test this value to let a customer
			// price override the price, to allow the last-sell-price lookup, and to skip fPSell's
			// volume recalculation.
			decimal dCustomerPrice = -1;
			bool bCanCollectPoint = false;
			decimal dPoint;
			long lVolumeID = 0;
			String strPicName = "";

			
			DataRow[] selectedrows;

			// The customer number comes from the sell form; the quantity and line percentage are
			// copied from fields on this form.
			lCustomerNumber = fPSell.lCustomerNumber;

			dNumInput = m_dNumInput;
			dDCPercentLineInput = m_dDCPercentLineInput;

			
			this.Cursor = Cursors.WaitCursor;

			conn.Open();

			// Sorting by Item descending puts the highest item first, so the new line gets max+1.
			// For example, items 1, 2 and 5 give 6, and an empty table gives 1.
			selectedrows = SellDDataSet.Tables["SellD"].Select("", "Item DESC");
			
			lItem = 1;
			if (selectedrows.Length > 0)
			{
				lItem = 1 + Convert.ToInt32(selectedrows[0]["Item"]);
			}


			// Product details come from the current dtGProduct row. The null checks for
			// ProductCode and Barcode look at the ProductDataSet row at that grid row's RowIndex,
			// and nulls become empty strings.
			lPN = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);

			strProductCode = "";
			if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex].IsNull("ProductCode"))
			{
				strProductCode = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductCode"].Value).TrimEnd();			
			}

			strBarcode = "";
			if (!ProductDataSet.Tables["Product"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex].IsNull("Barcode"))
			{
				strBarcode = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Barcode"].Value).TrimEnd();
			}

			strName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
			
			if(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductColorName"].Value != DBNull.Value)
			{
				strProductColorName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductColorName"].Value).TrimEnd();
			}
			else
			{
				strProductColorName = "";
			}

			if(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductSizeName"].Value != DBNull.Value)
			{
				strProductSizeName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["ProductSizeName"].Value).TrimEnd();
			}
			else
			{
				strProductSizeName = "";
			}

			strSUnit = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["SUnit"].Value).TrimEnd();
			
			// The unit name and the number of small units per large unit come from the selected
			// dtGUnit row, so the quantity is recorded in that large unit.
			strLUnit = Convert.ToString(dtGUnit.GetRow(dtGUnit.Row).Cells["LUnit"].Value).TrimEnd();
			
			dNumSPerLUnit = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["NumSPerLUnit"].Value);
							
			dDiscountP = 0;

			bAllowDecimal = Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.Row).Cells["AllowDecimal"].Value);

			lGroupID = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["GroupID"].Value);
			lBrandID = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["BrandID"].Value);

			bVatStatus = Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.Row).Cells["VatStatus"].Value);
			bCanCollectPoint = Convert.ToBoolean(dtGProduct.GetRow(dtGProduct.Row).Cells["CanCollectPoint"].Value);
			dPoint = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["Point"].Value);

			if(dtGProduct.GetRow(dtGProduct.Row).Cells["PicName"].Value != DBNull.Value)
			{
				strPicName = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["PicName"].Value).TrimEnd();
			}
			else
			{
				strPicName = "";
			}


			// STA อ่าน ราคา
			if ((dtGUnit.GetRow(dtGUnit.Row).Cells["GroupPrice1"].Value) == DBNull.Value)
			{
				// When GroupPrice1 is null, the unit's own Price1..5, MinPrice, NumPrice
				// thresholds and VolumeID are used. Otherwise the whole Group* set and
				// ProductPriceVolumeID are used together, so values from the two sources are never
				// mixed.
				dPrice1 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["Price1"].Value);
				dPrice2 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["Price2"].Value);
				dPrice3 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["Price3"].Value);
				dPrice4 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["Price4"].Value);
				dPrice5 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["Price5"].Value);

				dMinPrice = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["MinPrice"].Value);

				dNumPrice2 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["NumPrice2"].Value);
				dNumPrice3 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["NumPrice3"].Value);
				dNumPrice4 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["NumPrice4"].Value);
				dNumPrice5 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["NumPrice5"].Value);

				if (dtGUnit.GetRow(dtGUnit.Row).Cells["VolumeID"].Value != DBNull.Value)
				{
					lVolumeID = Convert.ToInt32(dtGUnit.GetRow(dtGUnit.Row).Cells["VolumeID"].Value);
				}
				else
				{
					lVolumeID = 0;
				}
			}
			else
			{
				dPrice1 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["GroupPrice1"].Value);
				dPrice2 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["GroupPrice2"].Value);
				dPrice3 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["GroupPrice3"].Value);
				dPrice4 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["GroupPrice4"].Value);
				dPrice5 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["GroupPrice5"].Value);

				dMinPrice = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["GroupMinPrice"].Value);

				dNumPrice2 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["GroupNumPrice2"].Value);
				dNumPrice3 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["GroupNumPrice3"].Value);
				dNumPrice4 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["GroupNumPrice4"].Value);
				dNumPrice5 = Convert.ToDecimal(dtGUnit.GetRow(dtGUnit.Row).Cells["GroupNumPrice5"].Value);

				if (dtGUnit.GetRow(dtGUnit.Row).Cells["ProductPriceVolumeID"].Value != DBNull.Value)
				{
					lVolumeID = Convert.ToInt32(dtGUnit.GetRow(dtGUnit.Row).Cells["ProductPriceVolumeID"].Value);
				}
				else
				{
					lVolumeID = 0;
				}
			}


			// STA ตรวจสอบ required
			bOK = true;
			// bOK was just set to true, so this check always runs. A product that disallows
			// decimals rejects a non-integer quantity such as 1.5. The message is built from three
			// language texts plus PN and name.
			if (bOK)
			{
				if (!(bAllowDecimal))
				{
					if (!(myClass.IsInteger(dNumInput)))
					{
						bOK = false;
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
						myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatchInput", out m_strFormLangObjectText3, out m_fFormLangFont);
						strErrorMsg = m_strFormLangObjectText + lPN.ToString() + "\n" + 
												m_strFormLangObjectText2 + strName + "\n\n" + 
												m_strFormLangObjectText3;
					}
				}
			}

			if (bOK)
			{
				if (bAllowDecimal)
				{
					// A line already on the sale for the same PN with the opposite AllowDecimal
					// setting blocks the new line. This keeps every line of one PN on the same
					// decimal rule.
					selectedrows = this.SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = false");
				}
				else
				{
					selectedrows = this.SellDDataSet.Tables["SellD"].Select("PN = " + lPN.ToString() + " AND AllowDecimal = true");
				}
				if (selectedrows.Length > 0)
				{
					bOK = false;
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductID", out m_strFormLangObjectText, out m_fFormLangFont);
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorProductName", out m_strFormLangObjectText2, out m_fFormLangFont);
					myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKErrorDecimalMismatch", out m_strFormLangObjectText3, out m_fFormLangFont);
					strErrorMsg = m_strFormLangObjectText + lPN.ToString() + "\n" + 
									m_strFormLangObjectText2 + strName + "\n\n" + 
									m_strFormLangObjectText3;
				}
			}

			if (bOK)
			{
				// A volume record replaces only the NumPrice2..5 thresholds, and the prices stay
				// as read from the grid. If no record matches, the grid thresholds remain.
				if (lVolumeID > 0)
				{
					cmd.CommandText = 
						"SELECT ProductVolume.NumPrice2,ProductVolume.NumPrice3,ProductVolume.NumPrice4,ProductVolume.NumPrice5 " +
						"FROM ProductVolume  " +
						"WHERE ProductVolume.ID = " + lVolumeID.ToString();
				
					reader = cmd.ExecuteReader();
					if (reader.Read())
					{
						iReturnOrdinal = reader.GetOrdinal("NumPrice2");
						dNumPrice2 = reader.GetDecimal(iReturnOrdinal);
						iReturnOrdinal = reader.GetOrdinal("NumPrice3");
						dNumPrice3 = reader.GetDecimal(iReturnOrdinal);
						iReturnOrdinal = reader.GetOrdinal("NumPrice4");
						dNumPrice4 = reader.GetDecimal(iReturnOrdinal);
						iReturnOrdinal = reader.GetOrdinal("NumPrice5");
						dNumPrice5 = reader.GetDecimal(iReturnOrdinal);
					}

					reader.Close();
				}

				// The price tier follows fPSell.cbPriceType: index 0..4 selects Price1..5, and any
				// other index leaves dPrice at 0.
				if (fPSell.cbPriceType.SelectedIndex == 0)
				{
					dPrice = dPrice1;
				}
				else if (fPSell.cbPriceType.SelectedIndex == 1)
				{
					dPrice = dPrice2;
				}
				else if (fPSell.cbPriceType.SelectedIndex == 2)
				{
					dPrice = dPrice3;
				}
				else if (fPSell.cbPriceType.SelectedIndex == 3)
				{
					dPrice = dPrice4;
				}
				else if (fPSell.cbPriceType.SelectedIndex == 4)
				{
					dPrice = dPrice5;
				}

				// memberdiscount
				if(fPSell.m_lMemberLevel == 1)
				{
					// Member levels 1 to 3 choose the product's member discount string, and other
					// levels keep "0.00". The parsed value is used only if it is above dDiscountP,
					// which is 0 at this point.
					strMemberDiscountP = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["MDiscountP1String"].Value).TrimEnd();
				}
				else if(fPSell.m_lMemberLevel == 2)
				{
					strMemberDiscountP = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["MDiscountP2String"].Value).TrimEnd();
				}
				else if(fPSell.m_lMemberLevel == 3)
				{
					strMemberDiscountP = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["MDiscountP3String"].Value).TrimEnd();
				}

				dMemberDiscountP = myClass.GetRealDiscountPercentFromString(strMemberDiscountP);
				if (dMemberDiscountP > dDiscountP)
				{
					dDiscountP = dMemberDiscountP;
					strDiscountPString = strMemberDiscountP;
				}

				if (lCustomerNumber > 0)
				{
					// For a chosen customer, a CustomerPrice row with null Status for this PN and
					// large unit gives a fixed price and discount. Only the first row read is
					// used, and it replaces the member discount. Parameters are cleared afterwards
					// so the stock query runs without them.
					cmd.CommandText = 
						"SELECT CustomerPrice.Price,CustomerPrice.DiscountPString,CustomerPrice.DiscountP " +
						"FROM CustomerPrice " +
						"WHERE CustomerPrice.PN = " + lPN.ToString() + " AND CustomerPrice.CustomerNumber = " + lCustomerNumber.ToString() + " AND CustomerPrice.LUnit = @LUnit AND CustomerPrice.Status IS NULL ";
					cmd.Parameters.Clear();
					cmd.Parameters.AddWithValue("@LUnit", strLUnit);
				
					reader = cmd.ExecuteReader();

					if (reader.HasRows)
					{
						if (reader.Read())
						{
							dCustomerPrice = reader.GetDecimal(0);
							strDiscountPString = reader.GetString(1).TrimEnd();
							dDiscountP = reader.GetDecimal(2);
						}
					}

					reader.Close();
					cmd.Parameters.Clear();
				}

				// A positive manual line percentage overrides every discount chosen so far; zero
				// or less leaves it unchanged.
				if (dDCPercentLineInput > 0)
				{
					dDiscountP = dDCPercentLineInput;
					strDiscountPString = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
				}
								
				// A volume price is used only when GetVolumePrice reports one and it is lower than
				// the tier price. With tier 100, a volume price of 90 gives 90, while 110 is
				// ignored.
				if (myClass.GetVolumePrice(dNumInput,dPrice1,dPrice2,dPrice3,dPrice4,dPrice5,dNumPrice2,dNumPrice3,dNumPrice4,dNumPrice5, out dReturnNumber))
				{
					if (dReturnNumber < dPrice)
					{
						dPrice = dReturnNumber;
					}
				}
				
				// A customer price then wins over both tier and volume price, whether it is higher
				// or lower.
				if (dCustomerPrice != -1)
				{
					dPrice = dCustomerPrice;
				}


				// The percentage is parsed again from the string so that the numeric DiscountP
				// saved on the line matches the DiscountPString saved beside it.
				dDiscountP = myClass.GetRealDiscountPercentFromString(strDiscountPString);


				// Net unit price is price × (100 − discount) / 100, so 200 at 10% gives 180. With
				// iCalculateAccurateSumPriceLine 0, the unit price is rounded before it is
				// multiplied. With a two-decimal format, 33.333 becomes 33.33 and 3 units give
				// 99.99; without that rounding they give 99.999, which rounds to 100.00.
				dSumPrice = dPrice * 
					((100 - dDiscountP) / 100);
				if (iCalculateAccurateSumPriceLine == 0) // else - no round amount
				{
					dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
				}

				dProductSellPrice = dSumPrice * dNumInput;
				dProductSellPrice = Convert.ToDecimal(dProductSellPrice.ToString(myClass.GetDecimalPlacesFormatString()));
				dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

				// PriceBD holds the price before discount, and DiscountCash stays 0 unless the
				// last-sell-price branch below finds a previous sale.
				dPriceBD = dPrice;
				dDiscountCash = 0;


				// This branch needs the option on, a customer number above 1 and no customer
				// price. A previous sale of this PN and unit to the customer then supplies
				// PriceBD, cash discount and percentage. Net is PriceBD × (100 − P) / 100 − cash,
				// so 200 at 10% with 5 cash gives 175. dPrice, saved as SellPrice, keeps the tier
				// or volume price.
				if (iSellUseLastSellPrice == 1 && lCustomerNumber > 1 && dCustomerPrice == -1)
				{
					decimal dFoundPriceBD;
					dFoundPriceBD = 0;
					decimal dFoundDiscountCash;
					dFoundDiscountCash = 0;
					String strFoundDiscountPString = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
					decimal dFoundDiscountP;
					dFoundDiscountP = 0;
					decimal dFoundNumber;
					dFoundNumber = 0;
					decimal dFoundPrice;
					dFoundPrice = 0;

					if (myClass.GetLastSellDPrice(lPN,strLUnit,lCustomerNumber, out dFoundPriceBD, out dFoundDiscountCash, out strFoundDiscountPString, out dFoundDiscountP,out dFoundNumber, out dFoundPrice))
					{
						dPriceBD = Convert.ToDecimal(dFoundPriceBD.ToString(myClass.GetDecimalPlacesFormatString()));
						dDiscountCash = Convert.ToDecimal(dFoundDiscountCash.ToString(myClass.GetDecimalPlacesFormatString()));
						dDiscountP = dFoundDiscountP;
						strDiscountPString = strFoundDiscountPString;

						dSumPrice = (dPriceBD * ((100 - dDiscountP) / 100)) - dDiscountCash;
						if (iCalculateAccurateSumPriceLine == 0) // else - no round amount
						{
							dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
						}

						dProductSellPrice = dSumPrice * dNumInput;
						dProductSellPrice = Convert.ToDecimal(dProductSellPrice.ToString(myClass.GetDecimalPlacesFormatString()));
						dSumPrice = Convert.ToDecimal(dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

					}
				}



				

				// ดึงราคาซื้อ
				myClass.GetLastBuyPrice(lPN, out dBuyPriceBV, out dBuyPriceAV);

								


				// ดึงสต้อก
				dNumStock = 0;
				// Stock for this branch and PN is summed only when negative stock is not allowed
				// or the sell form shows stock. Otherwise, or when SUM returns null because no
				// rows match, it stays 0.
				if ((!(myClass.bCanUseStockNegative)) || (fPSell.iSellShowNumStock == 1))
				{
					cmd.CommandText = "SELECT SUM(Stock.Number) AS 'NumStock' FROM Stock WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString() + " AND Stock.PN = " + lPN.ToString();

					reader = cmd.ExecuteReader();

					if (reader.Read())
					{
						if (!(reader.IsDBNull(0)))
						{
							dNumStock = reader.GetDecimal(0);
						}
					}

					reader.Close();
				}

				
				// ดึง min / reorder point
				if (fPSell.iSellShowNumStock == 1)
				{
					// GetNumAlert returning -1 is treated as no minimum, which gives ActiveMin
					// false and MinNumber 0.
					dNumAlert = myClass.GetNumAlert(lPN,myClass.BranchNumber);
					if (dNumAlert == -1)
					{
						bActiveMin = false;
						dNumAlert = 0;
					}
					else
					{
						bActiveMin = true;
					}
				}


				// STA insert into datatable
				DataRow row;
				row = null;
				// Two rows are added. This one goes to the SellD table; the next one goes to
				// fPSell's Product table and also carries buy prices, every tier price,
				// thresholds, VolumeID, CustomerPrice and PicName. Both rows use the same Item
				// number.
				row = SellDDataSet.Tables["SellD"].NewRow();
			
				row["Type"] = 0;
				row["Item"] = lItem;
				row["SItem"] = 0;
				row["LineText"] = null;
				row["PN"] = lPN;
				row["ProductCode"] = strProductCode;
				row["Barcode"] = strBarcode;
				row["Name"] = strName;
				row["ProductColorName"] = strProductColorName;
				row["ProductSizeName"] = strProductSizeName;
				row["Number"] = dNumInput;
				row["LUnit"] = strLUnit;
				row["NumSPerLUnit"] = dNumSPerLUnit;
				row["PriceBD"] = dPriceBD;
				row["DiscountCash"] = dDiscountCash;
				row["DiscountPString"] = strDiscountPString;
				row["DiscountP"] = dDiscountP;
				row["Price"] = dSumPrice;
				row["SumPrice"] = dProductSellPrice;
				row["SellPrice"] = dPrice;
				row["NumStock"] = dNumStock;
				// The NumStockNS column starts equal to NumStock, and NumStockS starts at 0.
				row["NumStockNS"] = dNumStock;
				row["NumStockS"] = 0;
				row["AllowDecimal"] = bAllowDecimal;
				row["ProductGroupID"] = lGroupID;
				row["BrandID"] = lBrandID;
				row["ActiveMin"] = bActiveMin;
				row["MinNumber"] = dNumAlert;
				row["CanCollectPoint"] = bCanCollectPoint;
				row["PointPerSUnit"] = dPoint;
				row["VatStatus"] = bVatStatus;

				SellDDataSet.Tables["SellD"].Rows.Add(row);


				row = fPSell.ProductDataSet.Tables["Product"].NewRow();
				
				row["Type"] = 0;
				row["Item"] = lItem;				
				row["PN"] = lPN;
				row["ProductCode"] = strProductCode;
				row["Barcode"] = strBarcode;
				row["Name"] = strName;
				row["ProductColorName"] = strProductColorName;
				row["ProductSizeName"] = strProductSizeName;
				row["Number"] = dNumInput;
				row["LUnit"] = strLUnit;
				row["NumSPerLUnit"] = dNumSPerLUnit;
				row["PriceBD"] = dPriceBD;
				row["DiscountCash"] = dDiscountCash;
				row["DiscountPString"] = strDiscountPString;
				row["DiscountP"] = dDiscountP;
				row["Price"] = dSumPrice;
				row["SumPrice"] = dProductSellPrice;
				row["SellPrice"] = dPrice;
				row["NumStock"] = dNumStock;
				row["NumStockNS"] = dNumStock;
				row["NumStockS"] = 0;
				row["AllowDecimal"] = bAllowDecimal;
				row["LastBuyPriceBV"] = dBuyPriceBV;
				row["LastBuyPriceAV"] = dBuyPriceAV;
				row["ActiveMin"] = bActiveMin;
				row["MinNumber"] = dNumAlert;
				row["CanCollectPoint"] = bCanCollectPoint;
				row["PointPerSUnit"] = dPoint;
				row["Price1"] = dPrice1;
				row["Price2"] = dPrice2;
				row["Price3"] = dPrice3;
				row["Price4"] = dPrice4;
				row["Price5"] = dPrice5;
				row["MinPrice"] = dMinPrice;
				row["NumPrice2"] = dNumPrice2;
				row["NumPrice3"] = dNumPrice3;
				row["NumPrice4"] = dNumPrice4;
				row["NumPrice5"] = dNumPrice5;
				row["VolumeID"] = lVolumeID;
				row["CustomerPrice"] = dCustomerPrice;
				row["VatStatus"] = bVatStatus;
				row["PicName"] = strPicName;

				fPSell.ProductDataSet.Tables["Product"].Rows.Add(row);

				fPSell.dtGProduct.AutoSizeColumns();
				// The grid moves to its last row, which is the line just added.
				fPSell.dtGProduct.Row = fPSell.dtGProduct.RowCount - 1;
			
				// fPSell's volume recalculation is skipped when a customer price set the price, so
				// that price is not replaced afterwards.
				if (dCustomerPrice == -1)
				{
					fPSell.CalculateVolumePrice(lPN, strLUnit, 0);
				}

				// STA show info
				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
				// The item count label shows fPSell's grid row count followed by the language
				// text.
				fPSell.lbNumberItems.Text = fPSell.dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;

				myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "OKFromSellProduct1", out m_strFormLangObjectText, out m_fFormLangFont);
				// Uses fPSell's updated totals. CalculateSumMoney runs first so that lbTotalPrice
				// holds the new total, which is parsed after commas are removed. With display mode
				// 1 and PD2800 type 1, the barcode is sent to the customer display instead of the
				// name.
				fPSell.lbLastInputItem.Text = m_strFormLangObjectText + strName + " x " + dNumInput.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + strLUnit;

				// STA แสดงยอดรวม
				fPSell.CalculateSumMoney();

				if (myClass.m_iCustomerDisplayMode == 1 && myClass.m_iPD2800DisplayType == 1)
				{
					myClass.ShowCustomerDisplay(2, strBarcode, "", dNumInput, dSumPrice, Convert.ToDecimal(myClass.CutComma(fPSell.lbTotalPrice.Text)), dProductSellPrice, 1);
				}
				else
				{
					myClass.ShowCustomerDisplay(2, strName, "", dNumInput, dSumPrice, Convert.ToDecimal(myClass.CutComma(fPSell.lbTotalPrice.Text)), dProductSellPrice, 1);
				}
			}

			// The connection is closed and the cursor reset before any warning is shown; a failed
			// check leaves both tables unchanged.
			conn.Close();

			this.Cursor = Cursors.Default;

			if (!(bOK))
			{
				MessageBox.Show(strErrorMsg, "Warning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

	}
}
