/*
 * Adds a product set looked up by the barcode in tbAutoInput to the sale being built on the fSell
 * form, and also holds a grid row formatter and an Enter-key handler.
 * AddBarcodeProductSetToPreSellD reads the set header and its component rows from SQL Server and
 * validates the entered quantity and each component's decimal rules. It then either adds the
 * quantity to a matching existing set line or writes new rows. The rows go into two in-memory
 * tables: SellD gets one header row plus one row per component, all sharing an Item number, and
 * Product gets only the header row that the dtGProduct grid shows. After a successful add it
 * recalculates totals, resets the input boxes and updates the customer display.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public partial class fSell : System.Windows.Forms.Form
	{
		#region  สินค้าชุด -> add Barcode to line 

		/// <summary>
		/// Returns true with an empty ErrorMessage only when no ProductSet has the scanned barcode.
		/// It returns false both when the set was added (ErrorMessage empty) and when it was
		/// rejected or a row was missing (ErrorMessage filled). Callers must tell these apart by
		/// the message.
		/// </summary>
		private bool AddBarcodeProductSetToPreSellD( out string ErrorMessage)
		{			
			SqlConnection	MyConnection = new SqlConnection(myClass.ConnectionString);
			// One command object is reused for the set lookup, the component query and every stock
			// query, so its parameters and CommandText are replaced between uses.
			SqlCommand		MyCommand = MyConnection.CreateCommand();
			
			SqlDataReader myReader;
			SqlDataAdapter  MyDataAdapter ; 

			// Its "Temp" table holds the set's component rows. They drive validation, the match
			// against existing lines and the creation of new component rows.
			System.Data.DataSet MyDataSet = new System.Data.DataSet();

			long	PN = 0;
			decimal	Number=1;
			int		Item = 1;
			decimal	FillNumberColumn = 0 ;
			decimal	FillDiscountPColumn = 0 ;

			string	LUnit = "";
			string	ProductSetUnit = "";
			decimal NumSPerLUnit = 1;

			bool	IsBarcodeFound=false;

			string	ProductSetName = "";
			string	ThaiCharacter = "";
			string	PNName = "";
			long	PSN = 0;
 
			decimal	SumPriceForLine = 0;		

			DataRow []	SDD;
			DataRow []	dr;

			decimal	DisCountPBahtToPercent =0;
			decimal	PriceResult = 0;
			decimal	DiscountPerLine = 0;

			decimal	SoldPrice =0;

			bool	bRetCode = true ;

			int		ic ;
			int		iTemp ;
			int		iRow ;

			long	SameItem = 0;
			long	StartItem = 0;
			long	SubItem = 0;
			bool	FoundSubItem = false;

			string	ProductCode = "";
			string	Barcode = "";
			string	ProductName = "";
			string	ProductColorName = "";
			string	ProductSizeName = "";
			decimal	SellPrice = 0;
			bool	AllowDecimal = false;
			bool	CanCollectPoint = true;
			decimal	PointPerSUnit = 0;
			long	MiniGroupID = 0;
			long	MiniBrandID = 0;

			decimal	NumStock = 0;
			decimal	NumStockNS = 0;
			decimal	NumStockS = 0;
			bool	ActiveMin = false;
			decimal	MinNumber = 0;

			decimal	Price1 = 0;
			decimal	Price2 = 0;
			decimal	Price3 = 0;
			decimal	Price4 = 0;
			decimal	Price5 = 0;

			decimal	MDiscountP1 = 0;
			decimal	MDiscountP2 = 0;
			decimal	MDiscountP3 = 0;

			decimal	FillSoldPriceColumn = 0;
			string	FillDiscountPStringColumn = "";
			decimal	FillDiscountCashColumn = 0;

			// VatStatus is never changed here, so every row this method adds is marked true.
			bool	VatStatus = true;

            DataRow dRow;

            DataRow drRow;


			// Number is the count of sets entered. A non-numeric entry makes Convert.ToDecimal
			// throw before the connection is opened.
			Number = System.Convert.ToDecimal(tbNumber.Text);

			// This is the percent discount typed for the line; it may be raised below to the
			// member discount.
			DisCountPBahtToPercent= System.Convert.ToDecimal(tbDCPercentLine.Text);

			ErrorMessage = "";

			

			MyConnection.Open();

			#region หาค่าต่างๆ

				
				//******************* Barcode Field *********************

				dr = SellDDataSet.Tables["SellD"].Select(""	, "Item DESC");

				// The new line number is one past the highest Item in SellD, so header and
				// component rows sharing an Item count once. For example, existing Items 1, 2, 2,
				// 3 give 4; an empty table gives 1.
				Item = 1;

				if( dr.Length != 0 )
					Item = 1+System.Convert.ToInt32(dr[0]["Item"]);

				//--------------------


				MyCommand.CommandText	= "SELECT ProductSet.PSN,RTRIM(ProductSet.Barcode) AS 'Barcode',RTRIM(ProductSet.Name) AS 'Name',ProductSet.Price1,ProductSet.Price2,ProductSet.Price3,ProductSet.Price4,ProductSet.Price5,RTRIM(ProductSet.Unit) AS 'Unit',ProductSet.MDiscountP1,ProductSet.MDiscountP2,ProductSet.MDiscountP3,RTRIM(ProductSet.PicName) AS 'PicName'" +
				" FROM ProductSet" +
				" WHERE ProductSet.Barcode = @Barcode" ;
				// The barcode text is passed as a parameter exactly as typed. Only the grid
				// comparison further down ignores case.
				MyCommand.Parameters.AddWithValue("@Barcode", tbAutoInput.Text);
		
		
				
				myReader = MyCommand.ExecuteReader();	

				// Only the first row the reader returns is used, so if several sets share a
				// barcode the others are ignored.
				if (myReader.Read())
				{
					ic = myReader.GetOrdinal("PSN");
					PSN = myReader.GetInt32(ic);
					

					ic = myReader.GetOrdinal("Barcode");
					// A NULL set barcode becomes an empty string. This value later goes into the
					// header rows' Barcode column and may be sent to the customer display.
					ThaiCharacter = "";
					if (!myReader.IsDBNull(ic))
					{ThaiCharacter = myReader.GetString(ic).TrimEnd();}
					

					ic = myReader.GetOrdinal("Name");
					ProductSetName = myReader.GetString(ic).TrimEnd();
					
					ic = myReader.GetOrdinal("Price1");
					Price1 = myReader.GetDecimal(ic);
					
					ic = myReader.GetOrdinal("Price2");
					Price2 = myReader.GetDecimal(ic);
					
					ic = myReader.GetOrdinal("Price3");
					Price3 = myReader.GetDecimal(ic);	

					ic = myReader.GetOrdinal("Price4");
					Price4 = myReader.GetDecimal(ic);	
					
					ic = myReader.GetOrdinal("Price5");
					Price5 = myReader.GetDecimal(ic);

					ic = myReader.GetOrdinal("Unit");
					ProductSetUnit= myReader.GetString(ic).TrimEnd();	


					//-----------ใช้ Price ตามราคาขาย ไม่ใช้ตามราคาของลูกค้า	

						if (cbPriceType.SelectedIndex == 0)
						{
							// Indices 0 to 4 of cbPriceType pick Price1 to Price5. Any other index
							// leaves SoldPrice at 0.
							SoldPrice = Price1;
						}
						else if (cbPriceType.SelectedIndex == 1)
						{
							SoldPrice = Price2;
						}
						else if (cbPriceType.SelectedIndex == 2)
						{
							SoldPrice = Price3;
						}
						else if (cbPriceType.SelectedIndex == 3)
						{
							SoldPrice = Price4;
						}
						else if (cbPriceType.SelectedIndex == 4)
						{
							SoldPrice = Price5;
						}

					ic = myReader.GetOrdinal("MDiscountP1");
					MDiscountP1 = myReader.GetDecimal(ic);	
					
					ic = myReader.GetOrdinal("MDiscountP2");
					MDiscountP2 = myReader.GetDecimal(ic);	
					
					ic = myReader.GetOrdinal("MDiscountP3");
					MDiscountP3 = myReader.GetDecimal(ic);	


					ic = myReader.GetOrdinal("PicName");
					// PicName is optional; NULL becomes an empty string for the Product row's
					// PicName.
					if (!myReader.IsDBNull(ic)) 
					{PNName = myReader.GetString(ic).TrimEnd(); }
					else{PNName="";}
					


					IsBarcodeFound = true;

				}

				myReader.Close();

				// The barcode parameter is removed because the same command next runs SQL that has
				// no parameters.
				MyCommand.Parameters.Clear();

			#endregion

			// When nothing matched, nothing is changed in the tables or the UI.
			if( ! IsBarcodeFound )
			{
				bRetCode = true;
				ErrorMessage = "";
				
			}
			else
			{

                #region ตรวจสอบก่อนadd ว่าจะมีอะไรผิดปกติมั๊ย

                    if( bRetCode )
                    {
                        // Sets can only be sold in whole counts; for example 1.5 is rejected with
                        // a message showing the entered quantity.
                        if( ! myClass.IsInteger(Number) )
						{
							bRetCode = false ;
							ErrorMessage = "ไม่สามารถเพิ่มสินค้าชุด ID = "+PSN.ToString() +
                                "\nชื่อสินค้าชุด = "+ProductSetName+
                                "\nเนื่องจากจำนวนป้อนจะต้องเป็นนวนเต็มเท่านั้น" +
								"\nแต่จำนวนที่ป้อนมา = " + Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม" +
								"\nไม่สามารถเพิ่มรายการได้!";							
						}
                    }


					if( bRetCode )
					{
						

						//------------------------------------------

						MyCommand.CommandText	= "SELECT ProductSetDetail.Item AS 'SItem',ProductSetDetail.PN,RTRIM(Product.Productcode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',ProductSetDetail.Number,RTRIM(ProductSetDetail.LUnit) AS 'LUnit',ProductSetDetail.NumSPerLUnit,Product.Price1 AS 'SellPrice',Product.AllowDecimal,Product.GroupID,Product.BrandID,CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point" +
                            " FROM ProductSetDetail" +
                            " LEFT OUTER JOIN Product ON ProductSetDetail.PN = Product.PN" +
                            " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID" +
                            " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID" +
                            " WHERE ProductSetDetail.PSN = " + PSN.ToString() +
                            " ORDER BY ProductSetDetail.ITEM ASC";
						

						MyDataAdapter = new SqlDataAdapter() ; 

						MyDataAdapter.SelectCommand = MyCommand ; 
		

						// The set is cleared so Fill starts from an empty Temp table.
						MyDataSet.Clear () ;

						MyDataAdapter.Fill( MyDataSet, "Temp" );

						MyDataAdapter.Dispose();



						// The loop stops at the first component that fails a check, so
						// ErrorMessage describes only that one.
						for( iTemp = 0 ; iTemp<MyDataSet.Tables["Temp"].Rows.Count && bRetCode ; iTemp++ )
						{
							
							SubItem = System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[iTemp]["SItem"]);

							PN = System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[iTemp]["PN"]);
							
							ProductCode	= System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["ProductCode"]).TrimEnd();

							Barcode	= System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["Barcode"]).TrimEnd();

							ProductName = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["Name"]).TrimEnd();

							if(! MyDataSet.Tables["Temp"].Rows[iTemp].IsNull("ProductColorName"))
							{
								ProductColorName = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["ProductColorName"]).TrimEnd();
							}
							else
							{
								ProductColorName = "";
							}

							if(! MyDataSet.Tables["Temp"].Rows[iTemp].IsNull("ProductSizeName"))
							{
								ProductSizeName = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["ProductSizeName"]).TrimEnd();
							}
							else
							{
								ProductSizeName = "";
							}


							FillNumberColumn = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[iTemp]["Number"]);

							LUnit = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["LUnit"]).TrimEnd();

							NumSPerLUnit = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[iTemp]["NumSPerLUnit"]);

							SellPrice = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[iTemp]["SellPrice"]);
							

							// AllowDecimal arrives as a number: 0 means false and any other value
							// means true.
							if( System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[iTemp]["AllowDecimal"]) == 0)
							{AllowDecimal = false ;}
							else
							{AllowDecimal = true ;}

							CanCollectPoint = System.Convert.ToBoolean(MyDataSet.Tables["Temp"].Rows[iTemp]["CanCollectPoint"]);

							PointPerSUnit = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[iTemp]["Point"]);

							if( !AllowDecimal)
							{
								// For a product without decimals, its quantity inside the set must
								// be whole; for example 0.5 per set is rejected.
								if( !myClass.IsInteger(FillNumberColumn) )
								{
									bRetCode = false ;
									ErrorMessage = "สินค้าชุด ID = "+PSN.ToString() +
                                        "\nชื่อสินค้าชุด = "+ProductSetName+

										"\n\nในชุดนี้มีสินค้า ID = "+PN.ToString() +
                                        "\nชื่อสินค้า = "+ProductName +

										"\nมีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม" +

										"\nแต่จำนวนที่อยู่ในชุดสินค้า = " + FillNumberColumn.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "" +
										"\nซึ่งเป็นจำนวนมีทศนิยม" +
										"\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";							
								}
								
								
								if(bRetCode)
								{
									// The units-per-large-unit factor must also be whole for such
									// a product; for example 2.5 is rejected.
									if( !myClass.IsInteger(NumSPerLUnit) )
									{
										bRetCode = false ;
										ErrorMessage = "สินค้าชุด ID = " + PSN.ToString() +
                                            "\nชื่อสินค้าชุด = " + ProductSetName + 

                                            "\n\nในชุดนี้มีสินค้า ID = "+PN.ToString() +
                                            "\nชื่อสินค้า = "+ProductName +

                                            "\nมีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม" +
                                            "\nแต่หน่วยของสินค้า = "+LUnit+" (จำนวนต่อหน่วยเล็ก = "+NumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+")" +
										    "\nซึ่งเป็นจำนวนมีทศนิยม" +
										    "\nดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";							
									}
								}
							}

							if(bRetCode)
							{								
								// This looks for any SellD row, header or component of any line,
								// with the same PN but the opposite AllowDecimal flag. Such a
								// conflict blocks the whole set.
								if(AllowDecimal)								
								{
									SDD = SellDDataSet.Tables["SellD"].Select("PN = "+PN.ToString() + " AND AllowDecimal = false");
								}
								else
								{
									SDD = SellDDataSet.Tables["SellD"].Select("PN = "+PN.ToString() + " AND AllowDecimal = true");
								}

								if( SDD.Length != 0 )
								{
									bRetCode = false ;
									ErrorMessage = "สินค้าชุด ID = " + PSN.ToString() +
                                        "\nชื่อสินค้าชุด = " + ProductSetName + 

                                        "\n\nในชุดนี้มีสินค้า ID = "+PN.ToString() +
                                        "\nชื่อสินค้า = " + ProductName +

                                        "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม" +
										"\nจึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!";							
								}

							}
				
						}


					}

				#endregion 

				#region  ADD item into Tgrid and ShowWindows
				if( bRetCode )
				{
					
					// Member levels 1, 2 and 3 take MDiscountP1, MDiscountP2 and MDiscountP3. Any
					// other level leaves the member discount at 0.
					if(m_lMemberLevel == 1) //Supermember
					{
						FillDiscountPColumn = MDiscountP1;
					}
					else if(m_lMemberLevel == 2) //Vipmember
					{
						FillDiscountPColumn = MDiscountP2;
					}
					else if(m_lMemberLevel == 3) //Normalmember
					{
						FillDiscountPColumn = MDiscountP3;
					}

					// The larger of the typed and member discounts wins. For example, typed 5 and
					// member 10 gives 10, while typed 12 and member 10 keeps 12.
					if( FillDiscountPColumn > DisCountPBahtToPercent)
					{
						DisCountPBahtToPercent = FillDiscountPColumn;
					}

					// SameItem stays 0 unless an existing line is found that can absorb this
					// quantity; 0 means new rows are written.
					SameItem = 0;

					//-------------- Search for same Barcode ------

					if( iSellSumSameBarcode == 0 ) //รวมเฉพาะอันใหม่
					{
						// Mode 0 checks only the most recent line. Grid row index Item-2 is paired
						// with item Item-1; for example, Item 4 reads grid row 2 and item 3. The
						// barcode must match ignoring case, the discount percent must be equal,
						// and the cash discount must be zero.
						if( Item > 1)
						{											
							if( System.Convert.ToString(dtGProduct.GetRow(Item-2).Cells["Barcode"].Value).TrimEnd().ToUpper() 
								== tbAutoInput.Text.ToUpper()
								&& 
								System.Convert.ToDecimal(dtGProduct.GetRow(Item-2).Cells["DiscountP"].Value)
								==
								DisCountPBahtToPercent
								&&
								System.Convert.ToDecimal(dtGProduct.GetRow(Item-2).Cells["DiscountCash"].Value)
								==
								0
								)						
							{
								if( System.Convert.ToString(dtGProduct.GetRow(Item-2).Cells["Barcode"].Value).TrimEnd().ToUpper() 
									== tbAutoInput.Text.ToUpper() )
								{
									StartItem = Item-1;


									// SItem <> 0 selects only the component rows of that item,
									// sorted so index iTemp lines up with Temp row iTemp.
									SDD =SellDDataSet.Tables["SellD"].Select("Item = "+StartItem.ToString()+" AND SItem <> 0","SItem ASC" ) ;

									FoundSubItem = true ;

									// A different number of components means a different set
									// layout, so no merge is possible.
									if( SDD.Length != MyDataSet.Tables["Temp"].Rows.Count )
									{
										FoundSubItem =false;
									}

									// Each position must agree on SItem, PN, per-set Number, LUnit
									// and NumSPerLUnit. Prices are not compared.
									for( iTemp = 0 ; iTemp < MyDataSet.Tables["Temp"].Rows.Count && FoundSubItem ; iTemp ++)
									{
										if(FoundSubItem)
										{
											if( System.Convert.ToInt32(SDD[iTemp]["SItem"]) 
												!= 
												System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[iTemp]["SItem"]) )
											{
												FoundSubItem = false;
											}
										}
										
										if(FoundSubItem)
										{
											if( System.Convert.ToInt32(SDD[iTemp]["PN"]) 
												!= 
												System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[iTemp]["PN"]) )
											{
												FoundSubItem = false;
											}
										}

										if(FoundSubItem)
										{
											if( System.Convert.ToDecimal(SDD[iTemp]["Number"]) 
												!= 
												System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[iTemp]["Number"]) )
											{
												FoundSubItem = false;
											}
										}

										if(FoundSubItem)
										{
											if( System.Convert.ToString(SDD[iTemp]["LUnit"]).TrimEnd() 
												!= 
												System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["LUnit"]).TrimEnd() )
											{
												FoundSubItem = false;
											}
										}

										if(FoundSubItem)
										{
											if( System.Convert.ToDecimal(SDD[iTemp]["NumSPerLUnit"]) 
												!= 
												System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[iTemp]["NumSPerLUnit"]) )
											{
												FoundSubItem = false;
											}
										}

									}

									// Only a full match lets the new quantity be added to item
									// StartItem.
									if(FoundSubItem)
									{
										SameItem = StartItem;
									}

								}

							}
						}
					}
					else if( iSellSumSameBarcode == 2 ) //รวมทุกอันที่มีบาร์โค้ดตรงกัน
					{
                        // Mode 2 searches every SellD row with this barcode, the same formatted
                        // discount percent and no cash discount. Single quotes are doubled so the
                        // barcode cannot break the Select expression. Modes other than 0 and 2
                        // never merge.
                        dr = SellDDataSet.Tables["SellD"].Select("Barcode = '" + tbAutoInput.Text.Replace("'", "''") + "' AND DiscountP = " + DisCountPBahtToPercent.ToString(myClass.GetDecimalPlacesFormatString()) + " AND DiscountCash = 0");

						FoundSubItem = false;

						// Items are tried in the order Select returned them, and the loop stops at
						// the first one whose components all match.
						for( iRow = 0 ; iRow < dr.Length && !FoundSubItem ; iRow ++)
						{

							// FoundSubItem is set true for each candidate, and the checks below
							// turn it false on any difference.
							FoundSubItem = true;
							
							StartItem = System.Convert.ToInt32(dr[iRow]["Item"]);
							SDD =SellDDataSet.Tables["SellD"].Select("Item = "+StartItem.ToString()+" AND SItem <> 0","SItem ASC" ) ;

							if( SDD.Length != MyDataSet.Tables["Temp"].Rows.Count )
							{
								FoundSubItem =false;
							}

							for( iTemp = 0 ; iTemp < MyDataSet.Tables["Temp"].Rows.Count && FoundSubItem ; iTemp ++)
							{
								if(FoundSubItem)
								{
									if( System.Convert.ToInt32(SDD[iTemp]["SItem"]) 
										!= 
										System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[iTemp]["SItem"]) )
									{
										FoundSubItem = false;
									}
								}
										
								if(FoundSubItem)
								{
									if( System.Convert.ToInt32(SDD[iTemp]["PN"]) 
										!= 
										System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[iTemp]["PN"]) )
									{
										FoundSubItem = false;
									}
								}

								if(FoundSubItem)
								{
									if( System.Convert.ToDecimal(SDD[iTemp]["Number"]) 
										!= 
										System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[iTemp]["Number"]) )
									{
										FoundSubItem = false;
									}
								}

								if(FoundSubItem)
								{
									if( System.Convert.ToString(SDD[iTemp]["LUnit"]).TrimEnd() 
										!= 
										System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["LUnit"]).TrimEnd() )
									{
										FoundSubItem = false;
									}
								}

								if(FoundSubItem)
								{
									if( System.Convert.ToDecimal(SDD[iTemp]["NumSPerLUnit"]) 
										!= 
										System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[iTemp]["NumSPerLUnit"]) )
									{
										FoundSubItem = false;
									}
								}

							}

							if(FoundSubItem)
							{
								SameItem = StartItem;
							}
						}

					}


					//----------- Rewrite to XXXDataSet -----------------

					if( SameItem > 0 )
					{							
						// SItem = 0 is the header row of a set line, the only row holding the set
						// count and price.
						SDD = SellDDataSet.Tables["SellD"].Select("Item = "+ SameItem.ToString() + " AND SItem = 0");

						if( SDD.Length != 0 )
						{
							FillNumberColumn = System.Convert.ToDecimal(SDD[0]["Number"]);

							// For example, an existing 2 sets plus a new entry of 3 gives 5.
							FillNumberColumn += Number;

							FillSoldPriceColumn = System.Convert.ToDecimal(SDD[0]["PriceBD"]);

							FillDiscountPStringColumn = System.Convert.ToString(SDD[0]["DiscountPString"]).TrimEnd();

							// The merged line keeps its own stored discount, replacing the one
							// computed above from the typed and member values.
							DisCountPBahtToPercent = myClass.GetRealDiscountPercentFromString(FillDiscountPStringColumn); 
 
							FillDiscountCashColumn = System.Convert.ToDecimal(SDD[0]["DiscountCash"]);


							// Worked example: PriceBD 250, discount 10, cash 5 gives 250 × 0.9 − 5
							// = 220 per set. At 5 sets the line total is 1100.
							PriceResult = FillSoldPriceColumn * ((100 - DisCountPBahtToPercent)/100) - FillDiscountCashColumn;

							// With setting 0 the unit price is rounded before multiplying;
							// otherwise only the total is rounded. For example, with two decimal
							// places, 6.667 × 3 gives 20.01 under setting 0 but 20.00 otherwise.
							if( iCalculateAccurateSumPriceLine == 0 ) //ปัดเศษ
							{
								PriceResult = System.Convert.ToDecimal(PriceResult.ToString(myClass.GetDecimalPlacesFormatString()));
							}

							SumPriceForLine = PriceResult * FillNumberColumn ;

							SumPriceForLine = System.Convert.ToDecimal(SumPriceForLine.ToString(myClass.GetDecimalPlacesFormatString()));


							// The unit price is rounded after the total is taken, so the stored
							// Price is rounded in either setting.
							PriceResult = System.Convert.ToDecimal(PriceResult.ToString(myClass.GetDecimalPlacesFormatString()));

							// Component rows are left alone because they hold quantities per set,
							// not totals.
							SDD[0]["Number"] = FillNumberColumn;
							SDD[0]["SumPrice"] = SumPriceForLine;

							// The grid's Product row for the same Item must be updated too, or the
							// grid and SellD would disagree.
							SDD = ProductDataSet.Tables["Product"].Select("Item="+SameItem.ToString());

							if( SDD.Length != 0 )
							{
						
								SDD[0]["Number"] =	FillNumberColumn;
								SDD[0]["Price"] =	PriceResult;
								SDD[0]["SumPrice"] = SumPriceForLine;

							}
							else
							{
								// A missing Product row, or a missing SellD header below, fails
								// with a message. The success steps then do not run.
								bRetCode = false ;
								ErrorMessage = "Error Missing Item = "+SameItem.ToString()+" In ProductDataSet";
							}
						}
						else
						{
							bRetCode = false ;
							ErrorMessage = "Error Missing Item = "+SameItem.ToString()+" In SellDDataSet";
						}


					}
					else
					{
						// Every component becomes its own SellD row under the new Item, keyed by
						// its SItem and carrying its per-set quantity.
						for( iTemp = 0 ; iTemp < MyDataSet.Tables["Temp"].Rows.Count ; iTemp ++)
						{
							

							SubItem = System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[iTemp]["SItem"]);

							PN = System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[iTemp]["PN"]);

							ProductCode	= System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["ProductCode"]).TrimEnd();

							Barcode	= System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["Barcode"]).TrimEnd();

							ProductName = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["Name"]).TrimEnd();

							if(! MyDataSet.Tables["Temp"].Rows[iTemp].IsNull("ProductColorName"))
							{
								ProductColorName = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["ProductColorName"]).TrimEnd();
							}
							else
							{
								ProductColorName = "";
							}

							if(! MyDataSet.Tables["Temp"].Rows[iTemp].IsNull("ProductSizeName"))
							{
								ProductSizeName = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["ProductSizeName"]).TrimEnd();
							}
							else
							{
								ProductSizeName = "";
							}


							FillNumberColumn = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[iTemp]["Number"]);

							LUnit = System.Convert.ToString(MyDataSet.Tables["Temp"].Rows[iTemp]["LUnit"]).TrimEnd();

							NumSPerLUnit = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[iTemp]["NumSPerLUnit"]);

							SellPrice = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[iTemp]["SellPrice"]);

							MiniGroupID = System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[iTemp]["GroupID"]);

							MiniBrandID = System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[iTemp]["BrandID"]);

							if( System.Convert.ToInt32(MyDataSet.Tables["Temp"].Rows[iTemp]["AllowDecimal"]) == 0)
							{AllowDecimal = false ;}
							else
							{AllowDecimal = true ;}

							CanCollectPoint = System.Convert.ToBoolean(MyDataSet.Tables["Temp"].Rows[iTemp]["CanCollectPoint"]);
							
							PointPerSUnit = System.Convert.ToDecimal(MyDataSet.Tables["Temp"].Rows[iTemp]["Point"]);

							
							NumStock		= 0;
							NumStockNS		= 0;
							NumStockS		= 0;

							// Stock is read when negative stock is not allowed or when stock is
							// shown. Otherwise the three stock values stay 0.
							if( ! myClass.bCanUseStockNegative || iSellShowNumStock == (int)Def.SellShowNumStock.Show )
							{
								// Stock is summed for this branch and product, counting entries
								// usable up to the end of the day selected in dpDate. The date
								// literal is built in month-day-year order.
								MyCommand.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS)" +
                                                        " FROM Stock" +
                                                        " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                                        " AND PN=" + PN.ToString() +
                                                        " AND CanUseTime<='" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString() + " 23:59:59.99'";
	     						
								myReader = MyCommand.ExecuteReader();

								if( myReader.Read())
								{
									// SUM returns NULL when no stock rows match, leaving the three
									// values at 0.
									if( !myReader.IsDBNull(0) )
									{
										NumStock		= System.Convert.ToDecimal(myReader.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
										NumStockNS		= System.Convert.ToDecimal(myReader.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
										NumStockS		= System.Convert.ToDecimal(myReader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
									}
								}

								myReader.Close();
							}
							if( iSellShowNumStock == (int)Def.SellShowNumStock.Show )
							{
								// GetNumAlert returning -1 means no alert level, so the minimum
								// check is switched off and MinNumber is stored as 0.
								MinNumber = myClass.GetNumAlert(PN,myClass.BranchNumber);
								
								if( MinNumber == -1)
								{
									ActiveMin = false;

									MinNumber = 0 ;
								}
								else
								{
									ActiveMin = true;
								}
							}
						
							

							dRow = SellDDataSet.Tables["SellD"].NewRow();
							dRow["Type"]= 1;
							dRow["Item"] = Item;
							dRow["SItem"] = SubItem;
							dRow["LineText"] = null;
							dRow["PN"] = PN;
							dRow["ProductCode"] = ProductCode;
							dRow["Barcode"] = Barcode;
							dRow["Name"] = ProductName;
							dRow["ProductColorName"] = ProductColorName;
							dRow["ProductSizeName"] = ProductSizeName;
							dRow["Number"] = FillNumberColumn ;
							dRow["LUnit"] = LUnit ;
							dRow["NumSPerLUnit"] = NumSPerLUnit;
							// Component rows carry zero prices and discounts, so money is held
							// only on the set's header row.
							dRow["PriceBD"] = 0;
							dRow["DiscountCash"] = 0;
							dRow["DiscountPString"] = System.Convert.ToDecimal(0).ToString(myClass.GetDecimalPlacesFormatString());
							dRow["DiscountP"] = 0 ;
							dRow["Price"] = 0 ;
							dRow["SellPrice"] = SellPrice;		
							dRow["NumStock"] = NumStock ;
							dRow["NumStockNS"] = NumStockNS;
							dRow["NumStockS"] = NumStockS;
							dRow["AllowDecimal"] = AllowDecimal;
							dRow["ProductGroupID"] = MiniGroupID ;
							dRow["BrandID"] = MiniBrandID ;
							dRow["ActiveMin"] = ActiveMin ;		
							dRow["MinNumber"] = MinNumber ;
							dRow["CanCollectPoint"] = CanCollectPoint ;		
							dRow["PointPerSUnit"] = PointPerSUnit ;

							dRow["VatStatus"] = VatStatus; 


							SellDDataSet.Tables["SellD"].Rows.Add(dRow);

						}

						// The new header has no cash discount. For example, SoldPrice 500 at 10
						// percent gives 450, and 2 sets total 900.
						PriceResult = SoldPrice * ((100 - DisCountPBahtToPercent)/100);
					
						if( iCalculateAccurateSumPriceLine == 0 ) //ปัดเศษ
						{
							PriceResult = System.Convert.ToDecimal(PriceResult.ToString(myClass.GetDecimalPlacesFormatString()));
						}

						SumPriceForLine = PriceResult * Number ;

						SumPriceForLine = System.Convert.ToDecimal(SumPriceForLine.ToString(myClass.GetDecimalPlacesFormatString()));
			

						PriceResult = System.Convert.ToDecimal(PriceResult.ToString(myClass.GetDecimalPlacesFormatString()));


						// The header row is added after its components. It carries the set name,
						// set barcode, set count, price and PSN, with PN 0.
						dRow = SellDDataSet.Tables["SellD"].NewRow();
						dRow["Type"] = 1;
						dRow["Item"] = Item ;
						dRow["SItem"] =0 ;
						dRow["LineText"] = ProductSetName;
						dRow["PN"] = 0 ;
						dRow["ProductCode"] = "";
						dRow["Barcode"] = ThaiCharacter;
						dRow["Number"] = Number ;
						dRow["LUnit"] = ProductSetUnit  ;
						dRow["NumSPerLUnit"] = 1;
						dRow["PriceBD"] = SoldPrice;
						dRow["DiscountCash"] = 0 ;
						dRow["DiscountPString"] = DisCountPBahtToPercent.ToString(myClass.GetDecimalPlacesFormatString());
						dRow["DiscountP"] = DisCountPBahtToPercent ;
						dRow["Price"] = PriceResult;
						dRow["SumPrice"] = SumPriceForLine;
						dRow["SellPrice"] = 0;		
						dRow["NumStock"] = 0 ;
						dRow["NumStockNS"] = 0;
						dRow["NumStockS"] = 0;
						dRow["AllowDecimal"] = false;
						dRow["ProductGroupID"] = 0 ;
						dRow["BrandID"] = 0 ;
						dRow["ActiveMin"] = false ;		
						dRow["MinNumber"] = 0 ;	
						dRow["CanCollectPoint"]	 = true ;		
						dRow["PointPerSUnit"] = 0 ;	
						dRow["PSN"] = PSN ;

						dRow["VatStatus"] = VatStatus; 
						SellDDataSet.Tables["SellD"].Rows.Add(dRow);

						// Only the header goes into the Product table, so the grid shows one row
						// per set line.
						drRow = ProductDataSet.Tables["Product"].NewRow();

						drRow["Type"] = 1;
						drRow["Item"] = Item ;
						drRow["PN"] = 0 ;
						drRow["ProductCode"] = "";
						drRow["Barcode"] = ThaiCharacter;
						drRow["Name"] = ProductSetName;
						drRow["ProductColorName"] = "";
						drRow["ProductSizeName"] = "";
						drRow["Number"] = Number ;
						drRow["LUnit"] = ProductSetUnit  ;
						drRow["NumSPerLUnit"] = 1;
						drRow["PriceBD"] = SoldPrice;
						drRow["DiscountCash"] = 0 ;
						drRow["DiscountPString"] = DisCountPBahtToPercent.ToString(myClass.GetDecimalPlacesFormatString());
						drRow["DiscountP"] = DisCountPBahtToPercent ;
						drRow["Price"] = PriceResult;
						drRow["SumPrice"] = SumPriceForLine;
						drRow["SellPrice"] = 0;		
						drRow["NumStock"] = 0 ;
						drRow["NumStockNS"] = 0;
						drRow["NumStockS"] = 0;
						drRow["AllowDecimal"] = false;	
						drRow["LastBuyPriceBV"] = 0;	
						drRow["LastBuyPriceAV"] = 0;
                        drRow["ActiveMin"] = false;
                        drRow["MinNumber"] = 0;	
						drRow["CanCollectPoint"] = true ;		
						drRow["PointPerSUnit"] = 0 ;
						drRow["Price1"] = Price1;
						drRow["Price2"] = Price2;
						drRow["Price3"] = Price3;
						drRow["Price4"] = Price4;
						drRow["Price5"] = Price5;
						drRow["MinPrice"] = 0;

						drRow["NumPrice2"]=0;
						drRow["NumPrice3"]=0;
						drRow["NumPrice4"]=0;
						drRow["NumPrice5"]=0;
						
						drRow["CustomerPrice"]=-1;
						drRow["VatStatus"] = VatStatus; 
						drRow["PicName"] = PNName; 


						ProductDataSet.Tables["Product"].Rows.Add(drRow);

						dtGProduct.AutoSizeColumns();

						// The new line becomes the current grid row, and the count label shows the
						// grid's row count.
						dtGProduct.Row = dtGProduct.RowCount - 1;

						lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
														
					}

					// This runs on both the merge path and the new-line path.
					dtGProduct.AutoSizeColumns();
		
					//####################################	

					if(bRetCode)
					{
						lbLastInputItem.Text = "เพิ่มโดยใช้ Barcode : "+tbAutoInput.Text+" -> สินค้าชุด -> "+ProductSetName+" x "+Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" ชุด";  

						// Totals, serial-number and expiry displays are refreshed before
						// lbTotalPrice is read for the customer display.
						CalculateSumMoney();

						ShowSerialNumber((int)Def.ShowSerialNumberType.Show);

						ShowExpire((int)Def.ShowSerialNumberType.Show);

						// The quantity box is reset to 1 and the line discount to 0, reusing the
						// DiscountPerLine variable just to format the text.
						DiscountPerLine = 1 ;

						tbNumber.Text = DiscountPerLine.ToString(myClass.GetDecimalPlacesFormatString());
						
						DiscountPerLine = 0 ;

						tbDCPercentLine.Text = DiscountPerLine.ToString(myClass.GetDecimalPlacesFormatString());
							

						tbAutoInput.Text = "";

						// After a successful add the method returns false with an empty message,
						// the same result as for a rejected set but without text.
						bRetCode = false;			 						

						ErrorMessage = "";
						

						// When both display settings are 1 the set barcode is shown; otherwise the
						// set name is shown.
						if( myClass.m_iCustomerDisplayMode == 1 && myClass.m_iPD2800DisplayType == 1)
						{
							myClass.ShowCustomerDisplay(1,ThaiCharacter,"",Number,PriceResult,System.Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)),SumPriceForLine,1);
						}
						else
						{							
							myClass.ShowCustomerDisplay(1,ProductSetName,"",Number,PriceResult,System.Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)),SumPriceForLine,1);
						}
					}
				}
				#endregion 

			}

			// The connection opened at the start is closed here on every path that returns
			// normally.
			MyConnection.Close();

			return bRetCode;
		}


		#endregion 

        /// <summary>
        /// For data rows with a minimum alert enabled, the NumStock cell is shown black on coral
        /// when stock is at or below the minimum. For example, stock 3 against a minimum of 5 is
        /// highlighted, and 6 is not.
        /// </summary>
        private void dtGProductSet_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
			if( e.Row.RowType == RowType.Record)
			{

				decimal NumStock = 0;
				bool ActiveMin = false;
				decimal MinNumber = 0 ;

				NumStock = System.Convert.ToDecimal(e.Row.Cells["NumStock"].Value) ;

				ActiveMin = System.Convert.ToBoolean(e.Row.Cells["ActiveMin"].Value);

				MinNumber = System.Convert.ToDecimal(e.Row.Cells["MinNumber"].Value);


				if(ActiveMin)
				{
					if(NumStock <= MinNumber)
					{
						GridEXFormatStyle RowStyle2 = new GridEXFormatStyle();			
						RowStyle2.ForeColor = Color.Black;
						RowStyle2.BackColor = Color.Coral;

						e.Row.Cells["NumStock"].FormatStyle = RowStyle2 ;
					}
				}

			}
        }

        /// <summary>
        /// Pressing Enter (character 13) in the company box moves focus on to cbHaveTax.
        /// </summary>
        private void cbCompany_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
			if(e.KeyChar == 13)
			{	
				this.cbHaveTax.Focus() ; 			
			}
        }
    }
}
