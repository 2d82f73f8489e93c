/*
 * Adds one sale line from a scanned code whose layout packs a product barcode with optional
 * quantity, unit price and line total digits. The method walks the EmbeddedBarcode layout table
 * and stops at the first enabled layout that fits the text in tbAutoInput. It then looks up the
 * product, checks the quantity and stock, and works out price, discount and line total. It appends
 * matching rows to the SellD and Product tables, refreshes the grid, labels and customer display,
 * and clears the input box. The return value and ErrorMessage together tell the caller whether the
 * code was handled, added or rejected.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using Janus.Windows.GridEX;
using System.Management;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Xml.Serialization;


namespace ZenviTra
{
	public partial class fSell : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns true with an empty message when no enabled layout fits the input or no product
		/// has the extracted barcode, so the caller can try other handling. Returns false with an
		/// empty message when a line was added. Returns false with a message when a quantity,
		/// decimal-status or stock check rejected the line. Reads tbAutoInput, cbPriceType, dpDate
		/// and several form fields, and writes to SellDDataSet, ProductDataSet, dtGProduct and the
		/// input and label controls.
		/// </summary>
		private bool AddEmbeddedBarcodeToPreSellD(out string ErrorMessage)
		{
			// One connection and one command are reused for the product, stock and customer-price
			// queries. The connection is opened only after a layout matches and is closed at the
			// end of that same branch.
			SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);
		    SqlCommand myCommand = sqlConnection1.CreateCommand();
		    SqlDataReader myReader;
            
			DateTime dStartTime = DateTime.Now;
			Int64 PN = 0;
			// Small units per sale unit. It is set to 1 when the product is read, so LUnit and
			// SUnit are the same unit on lines added here.
			decimal DNumberS = 1;
			decimal LastAmount;
			decimal NumStock=0,NumStockNS=0,NumStockS=0;
			decimal NumberPreOrderOutstanding = 0;
			decimal NumDiffStock = 0;
			string Name = "";
			string ProductCode = "";
			string Barcode = "";
			string SUnit = "";
			string LUnit = "";
			string ProductColorName = "";
			string ProductSizeName = "";
			Int64 Item = 1;
			Int64 ProductGroupID=0;
			Int64 BrandID=0;
			decimal NumPrice2=0;
			decimal NumPrice3=0;
			decimal NumPrice4=0;
			decimal NumPrice5=0;
			decimal Price1 = 0;
			decimal Price2 = 0;
			decimal Price3 = 0;
			decimal Price4 = 0;
			decimal Price5 = 0;
			decimal MinPrice = 0;
			DataRow[] PreSelectedRow = null;
			Int64 iCustomerNumber = 0;
			decimal Discount = 0;
			decimal VolumePrice = 0;
			bool AllowDecimal = false;
			decimal SumDiscount = 0;
			bool FindBarcode = false;
			// Minus one is the marker for "no customer-specific price found". Later steps test
			// this value to decide whether to override the price and whether to try the last-sale
			// price.
			decimal CustomerPrice = Decimal.MinusOne;
            bool ShowMinNumberAlert = false;
			bool CanCollectPoint = false;
			decimal PointPerSUnit = 0;
			decimal NumAlert = 0;
			// Starts as the formatted zero discount, so the percent discount parsed later is zero
			// unless a customer-price row replaces this text.
			string SDiscountPString = SumDiscount.ToString(myClass.GetDecimalPlacesFormatString());
			decimal DiscountCash = 0;
			bool VatStatus = true;
			bool Calculate2ColPriceByCustomerPrice = false;
			string PicName="";
			decimal CostPriceBV = 0;
			decimal CostPriceAV = 0;
			// Column ordinals are fetched by name from the reader before each typed Get call, so
			// the reads do not depend on the column order of the SELECT.
			int ordPN, ordProductCode, ordBarcode, ordName, ordProductColorName, ordProductSizeName, ordSUnit;
			int ordPrice1, ordPrice2, ordPrice3, ordPrice4, ordPrice5, ordMinPrice;
			int ordNumPrice2, ordNumPrice3, ordNumPrice4, ordNumPrice5;
			int ordGroupPrice1, ordGroupPrice2, ordGroupPrice3, ordGroupPrice4, ordGroupPrice5, ordGroupMinPrice;
			int ordGroupNumPrice2, ordGroupNumPrice3, ordGroupNumPrice4, ordGroupNumPrice5;
			int ordGroupID, ordBrandID, ordVatStatus, ordCanCollectPoint, ordPoint, ordAllowDecimal, ordPicName;


			// Layout fields copied from the current EmbeddedBarcode row. Each start position is
			// 1-based, and a start or length of zero means the layout has no such field. The
			// barcode field is the one field that is never tested for zero.
			long nNumAllDigit=0;
			long nFlagStartDigit=0;
			long nFlagNumDigit=0;
			string sFlagCode="";
			long nBarcodeStartDigit=0;
			long nBarcodeNumDigit=0;
			long nNumberStartDigit=0;
			long nNumberNumDigit=0;
			long nNumberDecimalPlace=0;
			long nUnitPriceStartDigit=0;
			long nUnitPriceNumDigit=0;
			long nUnitPriceDecimalPlace=0;
			long nSumPriceStartDigit=0;
			long nSumPriceNumDigit=0;
			long nSumPriceDecimalPlace=0;
			long nSumPriceMultiply=0;
			// Values decoded from the scanned code. DNumber defaults to one. DPrice and DSumPrice
			// stay zero when their fields are absent, and the pricing branch below depends on
			// that.
			decimal DSumPrice=0;
			decimal DPrice=0;
			decimal DNumber=0;
			bool bCheck=false;
			string InputString="";
			// Doubles as the return value. It starts true, meaning "not handled". Any failed check
			// sets it false with a message, and a successful add sets it false with an empty
			// message.
			bool bContinueEmbededBarcodeRow=true;
 			long lUseEmbededBarcode=0;
			// Set only when the matched layout has a unit-price field. It then stops the price
			// list and customer pricing from replacing the scanned price.
			bool bFoundEmbededBarcode=false;
			decimal DPriceTotal = 0;
			// Set to 1 when the price or total came from the scanned code. Only in that case is
			// the FixValue column written on the new rows.
			Int64 iCountItem = 0;			

			iCustomerNumber = lCustomerNumber;
			// Default quantity when the layout has no quantity field, or when that field cannot be
			// parsed or is zero.
			DNumber = Decimal.One;

			ErrorMessage = "";


            // Layouts are tried in table order. Setting i to the row count after the first match
            // ends the loop, so later layouts never override an earlier match.
            for (int i=0;i<myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows.Count;i++)
            {
                // Only rows with UseEmbeddedBarcode equal to 1 take part. Rows with any other
                // value are skipped without reading their layout.
                lUseEmbededBarcode = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["UseEmbeddedBarcode"]);
                if (lUseEmbededBarcode ==1) 
               {	
                   nNumAllDigit = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["NumAllDigit"]);
                   nFlagStartDigit = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["FlagStartDigit"]);
                   nFlagNumDigit = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["FlagNumDigit"]);
                   sFlagCode = Convert.ToString(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["FlagCode"]);
                   nBarcodeStartDigit = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["BarcodeStartDigit"]);
                   nBarcodeNumDigit = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["BarcodeNumDigit"]);
                   nNumberStartDigit = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["NumberStartDigit"]);
                   nNumberNumDigit = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["NumberNumDigit"]);
                   nNumberDecimalPlace = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["NumberDecimalPlace"]);
                   nUnitPriceStartDigit = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["UnitPriceStartDigit"]);
                   nUnitPriceNumDigit = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["UnitPriceNumDigit"]);
                   nUnitPriceDecimalPlace = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["UnitPriceDecimalPlace"]);
                   nSumPriceStartDigit = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["SumPriceStartDigit"]);
                   nSumPriceNumDigit = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["SumPriceNumDigit"]);
                   nSumPriceDecimalPlace = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["SumPriceDecimalPlace"]);
                   nSumPriceMultiply = Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[i]["SumPriceMultiply"]);
                   bCheck=true;
                   // A layout can match only when the input has exactly its total digit count.
                   // This keeps short or long scans from being sliced by the wrong layout.
                   if (!(tbAutoInput.Text.Length==nNumAllDigit))
                   {
                       bCheck=false;
                   }
                   if (bCheck)
                   {
                      // The flag check compares each character in the flag range of the input with
                      // the matching character of FlagCode. Example: FlagStartDigit 1,
                      // FlagNumDigit 2, FlagCode "21" matches input "2100123004500" because
                      // characters 0 and 1 are '2' and '1'. A layout with a zero flag start or
                      // length skips this test.
                      if(nFlagStartDigit!=0 && nFlagNumDigit!=0)
                        {
                            // f1 indexes the input (0-based, hence the minus one) and f2 indexes
                            // FlagCode. The loop stops early at the first mismatch because bCheck
                            // is part of its condition.
                            for (int f1=(int)(nFlagStartDigit-1),f2=0;((f1<nFlagStartDigit-1+nFlagNumDigit)&&bCheck);f1++,f2++)
                            {
                               if (!(tbAutoInput.Text[f1]==sFlagCode[f2]))
                                {
                                    bCheck=false;
                                }
                            }
                        }
            
                    }
                    if (bCheck)
                   {
                        // Copies BarcodeNumDigit characters from the 1-based BarcodeStartDigit.
                        // Example: start 3, length 5 on "2100123004500" gives "00123". This string
                        // is the key for the product lookup.
                        Barcode="";
                        for (int j=(int)(nBarcodeStartDigit-1);j<nBarcodeStartDigit-1+nBarcodeNumDigit;j++)
                        {
                            Barcode+=tbAutoInput.Text[j].ToString();
                        }
                        InputString="";
                        // Reads the quantity digits only when the layout defines a quantity field.
                        // Otherwise DNumber keeps its default of one.
                        if (nNumberStartDigit!=0 && nNumberNumDigit!=0)
                        {
                            for (int j=(int)(nNumberStartDigit-1);j<nNumberStartDigit-1+nNumberNumDigit;j++)
                            {
                                InputString+=tbAutoInput.Text[j].ToString();
                            }

                            // The decimal point is inserted that many places from the right end.
                            // Example: digits "01500" with 3 decimal places become "01.500", which
                            // parses as 1.5.
                            if (nNumberDecimalPlace>0)
                            {
                                InputString=InputString.Insert(InputString.Length-(int)nNumberDecimalPlace,".");
                            }
                            
                            // Text that cannot be parsed falls back to a quantity of one instead
                            // of stopping the scan.
                            try
                            {
                                DNumber=Convert.ToDecimal(InputString);
                            }
                            catch
                            {
                                DNumber=Decimal.One;
                            }
                            
                            // A zero quantity is also replaced by one, so later divisions by
                            // DNumber and the quantity checks never see zero from this field.
                            if (DNumber==Decimal.Zero)
                            {
                                DNumber=Decimal.One;
                            }
                        }
                        InputString="";
                        if (nUnitPriceStartDigit!=0 && nUnitPriceNumDigit!=0)
                        {
                            // The flag is raised as soon as the layout has a unit-price field,
                            // even if its digits later fail to parse and DPrice becomes zero.
                            bFoundEmbededBarcode=true;
                            
                            for (int j=(int)(nUnitPriceStartDigit-1);j<nUnitPriceStartDigit-1+nUnitPriceNumDigit;j++)
                            {
                                InputString+=tbAutoInput.Text[j].ToString();
                            }

                            // Same right-hand decimal insertion as the quantity field. Example:
                            // "01250" with 2 places gives "012.50", which is 12.50.
                            if (nUnitPriceDecimalPlace>0)
                            {
                                InputString=InputString.Insert(InputString.Length-(int)nUnitPriceDecimalPlace,".");
                            }

                            try
                            {
                                DPrice=Convert.ToDecimal(InputString);
                            }
                            catch
                            {
                                DPrice=0;
                            }

                        }
                        InputString="";
                        // Reads the line-total digits. Example: "00450" with 2 decimal places
                        // becomes "004.50", which is 4.50. It is then scaled by SumPriceMultiply,
                        // so a multiplier of 1 keeps 4.50. A parse failure leaves the total at
                        // zero.
                        if (nSumPriceStartDigit!=0 && nSumPriceNumDigit!=0)
                        {
                            for (int j=(int)(nSumPriceStartDigit-1);j<nSumPriceStartDigit-1+nSumPriceNumDigit;j++)
                            {
                                InputString+=tbAutoInput.Text[j].ToString();
                            }

                            if (nSumPriceDecimalPlace>0)
                            {
                                InputString=InputString.Insert(InputString.Length-(int)nSumPriceDecimalPlace,".");  
                            }
                            
                            try
                            {
                                DSumPrice=Convert.ToDecimal(InputString);
                            }
                            catch
                            {
                                DSumPrice=0;
                            }
                            // Scales the parsed total by the layout's multiplier. A multiplier of
                            // zero makes the total zero, and the line is then priced as if the
                            // code carried no total.
                            DSumPrice*=nSumPriceMultiply;
                        }
                   
                    }
                    

                    if (bCheck)
                    {
                      // Forces the for loop to end after this iteration, so only this matched
                      // layout is processed.
                      i = myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows.Count;
                      sqlConnection1.Open();


                      // Sorting by Item in descending order puts the highest existing item number
                      // first. The new line gets that number plus one, or 1 when the bill is
                      // empty.
                      PreSelectedRow = SellDDataSet.Tables["SellD"].Select("", "Item DESC");
                      Item = 1;
                      if (PreSelectedRow.Length != 0)
                         Item = 1 + Convert.ToInt32((PreSelectedRow[0]["Item"]));

                      // Fetches the product by exact Barcode, together with an optional row of
                      // group prices. The group-price join also requires the current price list ID
                      // (iProductPriceID), the product's sale unit and a null Status. When no such
                      // row exists, every Group column comes back null.
                      myCommand.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,Product.Price2,Product.Price3,Product.Price4,Product.Price5,Product.MinPrice,Product.NumPrice2,Product.NumPrice3,Product.NumPrice4,Product.NumPrice5,ProductPriceD.Price1 AS 'GroupPrice1',ProductPriceD.Price2 AS 'GroupPrice2',ProductPriceD.Price3 AS 'GroupPrice3',ProductPriceD.Price4 AS 'GroupPrice4',ProductPriceD.Price5 AS 'GroupPrice5',ProductPriceD.MinPrice AS 'GroupMinPrice',ProductPriceD.NumPrice2 AS 'GroupNumPrice2',ProductPriceD.NumPrice3 AS 'GroupNumPrice3',ProductPriceD.NumPrice4 AS 'GroupNumPrice4',ProductPriceD.NumPrice5 AS 'GroupNumPrice5',Product.MDiscountP1,Product.MDiscountP2,Product.MDiscountP3,Product.GroupID,Product.BrandID,CAST (Product.VatStatus AS BIT) AS 'VatStatus',CAST (Product.CanCollectPoint AS BIT) AS 'CanCollectPoint',Product.Point,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',RTRIM(Product.PicName) AS 'PicName' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN ProductPriceD ON Product.PN = ProductPriceD.PN " +
                      " AND Product.SUnit = ProductPriceD.Unit " +
                      " AND ProductPriceD.ID = " + iProductPriceID.ToString() + " " +
                      " AND ProductPriceD.Status IS NULL WHERE Product.Barcode=@Barcode";
                      myCommand.Parameters.Clear();
                      // The extracted barcode is passed as a parameter. Only the first matching
                      // product row is read.
                      myCommand.Parameters.AddWithValue("@Barcode", Barcode);

                     myReader = myCommand.ExecuteReader();
                        
                      // A matching product fills the local fields and sets FindBarcode. Without a
                      // match, the fields keep their defaults and the method reports "not
                      // handled".
                      if (myReader.Read())
                      {

                         ordPN = myReader.GetOrdinal("PN");
						 PN=myReader.GetInt32(ordPN);
						 ordProductCode = myReader.GetOrdinal("ProductCode");
						 ProductCode = "";
						 if (!myReader.IsDBNull(ordProductCode))
							ProductCode = myReader.GetString(ordProductCode).TrimEnd();
						 ordBarcode = myReader.GetOrdinal("Barcode");
						 Barcode = "";
						 if (!myReader.IsDBNull(ordBarcode))
							Barcode = myReader.GetString(ordBarcode).TrimEnd();
						 ordName = myReader.GetOrdinal("Name");
						 Name = myReader.GetString(ordName).TrimEnd();
						 ordProductColorName = myReader.GetOrdinal("ProductColorName");
						 if (!myReader.IsDBNull(ordProductColorName))
							 ProductColorName = myReader.GetString(ordProductColorName).TrimEnd();
						 else
							 ProductColorName="";
						 ordProductSizeName = myReader.GetOrdinal("ProductSizeName");
						 if (!myReader.IsDBNull(ordProductSizeName))
							 ProductSizeName = myReader.GetString(ordProductSizeName).TrimEnd();
						 else
							 ProductSizeName="";
						 // The product's sale unit is used as both the line unit and the small
						 // unit, which is why DNumberS is fixed at 1 here.
						 ordSUnit = myReader.GetOrdinal("SUnit"); 
						 LUnit = myReader.GetString(ordSUnit).TrimEnd();
						 SUnit = LUnit;
						 DNumberS = 1;
						 ordGroupPrice1 = myReader.GetOrdinal("GroupPrice1");
						 // GroupPrice1 being null means no group-price row was joined. In that
						 // case all five prices, MinPrice and the four volume thresholds come from
						 // Product. Otherwise they all come from ProductPriceD, and the two
						 // sources are never mixed.
						 if (myReader.IsDBNull(ordGroupPrice1))
						 {
                            ordPrice1 = myReader.GetOrdinal("Price1");
							Price1 = myReader.GetDecimal(ordPrice1);
                            ordPrice2 = myReader.GetOrdinal("Price2");
							Price2 = myReader.GetDecimal(ordPrice2);
							ordPrice3 = myReader.GetOrdinal("Price3");
							Price3 = myReader.GetDecimal(ordPrice3);
							ordPrice4 = myReader.GetOrdinal("Price4");
							Price4 = myReader.GetDecimal(ordPrice4);
							ordPrice5 = myReader.GetOrdinal("Price5");
							Price5 = myReader.GetDecimal(ordPrice5);
							ordMinPrice = myReader.GetOrdinal("MinPrice");
							MinPrice = myReader.GetDecimal(ordMinPrice);
							ordNumPrice2 = myReader.GetOrdinal("NumPrice2");
							NumPrice2 = myReader.GetDecimal(ordNumPrice2);
							ordNumPrice3 = myReader.GetOrdinal("NumPrice3");
							NumPrice3 = myReader.GetDecimal(ordNumPrice3);
							ordNumPrice4 = myReader.GetOrdinal("NumPrice4");
							NumPrice4 = myReader.GetDecimal(ordNumPrice4);
							ordNumPrice5 = myReader.GetOrdinal("NumPrice5");
							NumPrice5 = myReader.GetDecimal(ordNumPrice5);
						 }
						 else
						 {
							 ordGroupPrice1 = myReader.GetOrdinal("GroupPrice1");
							 Price1 = myReader.GetDecimal(ordGroupPrice1);
							 ordGroupPrice2 = myReader.GetOrdinal("GroupPrice2");
							 Price2 = myReader.GetDecimal(ordGroupPrice2);
							 ordGroupPrice3 = myReader.GetOrdinal("GroupPrice3");
							 Price3 = myReader.GetDecimal(ordGroupPrice3);
							 ordGroupPrice4 = myReader.GetOrdinal("GroupPrice4");
							 Price4 = myReader.GetDecimal(ordGroupPrice4);
							 ordGroupPrice5 = myReader.GetOrdinal("GroupPrice5");
							 Price5 = myReader.GetDecimal(ordGroupPrice5);
							 ordGroupMinPrice = myReader.GetOrdinal("GroupMinPrice");
							 MinPrice = myReader.GetDecimal(ordGroupMinPrice);
							 ordGroupNumPrice2 = myReader.GetOrdinal("GroupNumPrice2");
							 NumPrice2 = myReader.GetDecimal(ordGroupNumPrice2);
							 ordGroupNumPrice3 = myReader.GetOrdinal("GroupNumPrice3");
							 NumPrice3 = myReader.GetDecimal(ordGroupNumPrice3);
							 ordGroupNumPrice4 = myReader.GetOrdinal("GroupNumPrice4");
							 NumPrice4 = myReader.GetDecimal(ordGroupNumPrice4);
							 ordGroupNumPrice5 = myReader.GetOrdinal("GroupNumPrice5");
							 NumPrice5 = myReader.GetDecimal(ordGroupNumPrice5);
						 }
						 // GroupID and BrandID are read as 32-bit integers, and the three flags
						 // come back as bits because the query casts them.
						 ordGroupID = myReader.GetOrdinal("GroupID");
						 ProductGroupID = myReader.GetInt32(ordGroupID);
						 ordBrandID = myReader.GetOrdinal("BrandID");
						 BrandID = myReader.GetInt32(ordBrandID);
						 ordVatStatus = myReader.GetOrdinal("VatStatus"); 
						 VatStatus = myReader.GetBoolean(ordVatStatus);
						 ordCanCollectPoint = myReader.GetOrdinal("CanCollectPoint"); 
						 CanCollectPoint = myReader.GetBoolean(ordCanCollectPoint);
						 ordPoint = myReader.GetOrdinal("Point");
						 PointPerSUnit = myReader.GetDecimal(ordPoint);
						 ordAllowDecimal = myReader.GetOrdinal("AllowDecimal"); 
						 AllowDecimal = myReader.GetBoolean(ordAllowDecimal);

						 ordPicName = myReader.GetOrdinal("PicName"); 
						 if(!myReader.IsDBNull(ordPicName))
						 {
							 PicName = myReader.GetString(ordPicName).TrimEnd();
						 }
						 else
						 {
							 PicName="";
						 }
                               
                            FindBarcode = true;
                      }
                      // The reader must be closed before the same command runs the stock and
                      // customer-price queries.
                      myReader.Close();
                      // An unknown barcode resets the result to "not handled" with no message,
                      // even though a layout matched.
                      if (!FindBarcode)
                      {
                         bContinueEmbededBarcodeRow = true;
                         ErrorMessage = "";
                      }
                      else
                      {
                         if (bContinueEmbededBarcodeRow)
                         {
                            // A product that does not allow decimal quantities rejects a
                            // fractional scanned quantity. Example: 1.5 is refused, and 2 passes.
                            if (!AllowDecimal)
                            {
                               if (!myClass.IsInteger(DNumber))
                               {
                                  bContinueEmbededBarcodeRow = false;
                                  ErrorMessage = "สินค้า PN = " + PN.ToString() + 
                                     "\nชื่อ = " + Name + 
                                     "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม"+
                                     "\nแต่จำนวนที่ป้อนมา = " + DNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                     " เป็นเลขทศนิยม" +
                                     "\nไม่สามารถเพิ่มรายการได้!";
                               }
                            }
                         }

                         // A product may not appear in the bill both with and without decimal
                         // quantities. Any existing SellD row for this PN whose AllowDecimal
                         // differs from the product's current value blocks the add.
                         if (bContinueEmbededBarcodeRow)
                         {
                            if (AllowDecimal)
                            {
                               PreSelectedRow = SellDDataSet.Tables["SellD"].Select("PN = " + PN.ToString() +
                                  " AND AllowDecimal = false");
                            }
                            else
                            {
                               PreSelectedRow = SellDDataSet.Tables["SellD"].Select("PN = " + PN.ToString() +
                                  " AND AllowDecimal = true");
                            }
                            if (PreSelectedRow.Length != 0)
                            {
                              bContinueEmbededBarcodeRow = false;
                              ErrorMessage = "สินค้า PN = " + PN.ToString() +
                                 "\nชื่อ = " + Name +
                                 "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม" +
                                 "\nไม่สามารถเพิ่มรายการได้!";
                            }
                         }

                         // Applies the same whole-number rule to units per sale unit. DNumberS is
                         // 1 on this path, so this check passes.
                         if (bContinueEmbededBarcodeRow)
                         {
                            if (!AllowDecimal)
                            {
                               if (!myClass.IsInteger(DNumberS))
                               {
                                  bContinueEmbededBarcodeRow = false;
                                  ErrorMessage = "สินค้า PN = " + PN.ToString() +
                                     "\nชื่อ = " + Name +
                                     "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม" +
                                     "\nแต่หน่วยของ barcode ที่ป้อนคือ " + LUnit + 
                                     " = " + DNumberS.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + SUnit +
                                     "\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
                               }
                            }
                         }

                         // Resets the discount before pricing. The customer-price lookup or the
                         // discount text may set it again.
                         if (bContinueEmbededBarcodeRow)
                         {
                            Discount = 0;
                         }

                         // Stock
                         if (bContinueEmbededBarcodeRow)
                         {
                            // Stock totals are read only when negative stock is forbidden or the
                            // stock figure is shown on screen. In every other case NumStock,
                            // NumStockNS and NumStockS stay zero on the new rows.
                            if(myClass.bCanUseStockNegative==false ||
                               iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                            {
                               // Sums this branch's stock for the product, counting only entries
                               // usable up to the end of the selected sale date. The date is
                               // written into the SQL text as month-day-year with a time just
                               // before midnight.
                               myCommand.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock " +
                                  " WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
                                  " AND PN=" + PN.ToString() + 
                                  " AND CanUseTime<='" + dpDate.Value.Month.ToString() + "-" + 
                                        dpDate.Value.Day.ToString() + "-" + 
                                        dpDate.Value.Year.ToString() + " 23:59:59.99'";
                               myReader = myCommand.ExecuteReader();
                               while (myReader.Read())
                               {
                                  // SUM over no rows returns a single row of nulls. Only the first
                                  // column is tested, and the three totals stay zero in that case.
                                  if (!myReader.IsDBNull(0))
                                  {
                                     NumStock = myReader.GetDecimal(0);
                                     // Each total is passed through the decimal-places format
                                     // string and parsed back. This rounds it to the configured
                                     // decimal places, for example 3.14159 becomes 3.14 with two
                                     // places.
                                     NumStock = Convert.ToDecimal(
                                        NumStock.ToString(myClass.GetDecimalPlacesFormatString()));
                                     NumStockNS = myReader.GetDecimal(1);
                                     NumStockNS = Convert.ToDecimal(
                                        NumStockNS.ToString(myClass.GetDecimalPlacesFormatString()));
                                     NumStockS= myReader.GetDecimal(2);
                                     NumStockS = Convert.ToDecimal(
                                        NumStockS.ToString(myClass.GetDecimalPlacesFormatString()));
                                  }
                               }
                               myReader.Close();
                            }
                         }

                         if (bContinueEmbededBarcodeRow)
                         {
                            // When negative stock is forbidden, a product with zero or less on
                            // hand is refused before any quantity comparison.
                            if(myClass.bCanUseStockNegative==false)
                            {
                               if (NumStock <= Decimal.Zero)
                               {
                                  bContinueEmbededBarcodeRow = false;
                                  ErrorMessage = "สินค้า = '" + Name + "' ไม่มีเหลือใน Stock !";
                               }
                            }
                         }

                         if (bContinueEmbededBarcodeRow)
                         {
                            if (!myClass.bCanUseStockNegative)
                            {
                               // GetNumSell supplies the amount compared against stock together
                               // with the new quantity. Its result is shown in the message as the
                               // quantity already sold in this bill.
                               NumDiffStock = GetNumSell(PN);
                               LastAmount = DNumber * DNumberS;
                               // When the code carries both a total and a positive unit price, the
                               // quantity is taken as total divided by price. This matches how
                               // DNumber is derived in the pricing step below. Example: 45.00 /
                               // 30.00 × 1 gives 1.5.
                               if (DSumPrice != Decimal.Zero && bFoundEmbededBarcode && DPrice > Decimal.Zero)
                               {
                                  LastAmount = (DSumPrice / DPrice) * DNumberS;
                               }
                               LastAmount = Convert.ToDecimal(
                                  LastAmount.ToString(myClass.GetDecimalPlacesFormatString()));
                               // Refuses the line when the existing quantity plus the new one
                               // would exceed the stock on hand. NumberPreOrderOutstanding holds
                               // that sum only so the message can show it.
                               if (NumDiffStock + LastAmount > NumStock)
                               {
                                  NumberPreOrderOutstanding = NumDiffStock + LastAmount;
                                  bContinueEmbededBarcodeRow = false;
                                  ErrorMessage = "สินค้า = " + Name +
                                     "\nจำนวนที่ขายเดิมรวมทั้งหมดในบิลนี้ = " + NumDiffStock.ToString(
                                           myClass.GetDecimalPlacesFormatStringWithComma()) +
                                           " " + SUnit +
                                     "\nหากเพิ่มจำนวนขายอีก " + LastAmount.ToString(
                                           myClass.GetDecimalPlacesFormatStringWithComma()) + 
                                     " จะส่งผลทำให้มีจำนวนที่ต้องการขายรวมทั้งหมดในบิลนี้ = " + 
                                     NumberPreOrderOutstanding.ToString(
                                        myClass.GetDecimalPlacesFormatStringWithComma()) +
                                     " " + SUnit +
                                     "\nแต่จำนวนสินค้า ใน Stock มี " + NumStock.ToString(
                                        myClass.GetDecimalPlacesFormatStringWithComma()) +
                                        " " + SUnit +
                                     "\nสินค้ามีไม่พอขาย !";
                               }
                            }
                         }

                         if (bContinueEmbededBarcodeRow)
                         {
                            // Without a scanned unit price, the price comes from the tier chosen
                            // in cbPriceType: index 0 to 4 maps to Price1 to Price5. Any other
                            // index leaves DPrice at its earlier value.
                            if (!bFoundEmbededBarcode)
                            {
                                if (cbPriceType.SelectedIndex == 0)
                                {
                                    DPrice = Price1;
                                }
                                else if (cbPriceType.SelectedIndex == 1)
                                {
                                    DPrice = Price2;
                                }
                                else if (cbPriceType.SelectedIndex == 2)
                                {
                                    DPrice = Price3;
                                }
                                else if (cbPriceType.SelectedIndex == 3)
                                {
                                    DPrice = Price4;
                                }
                                else if (cbPriceType.SelectedIndex == 4)
                                {
                                    DPrice = Price5;
                                }
                            }

                            // A scanned total takes priority. With a positive price the quantity
                            // becomes total divided by price. Example: total 4.50 and price 1.50
                            // give 3. With no positive price, the price becomes total divided by
                            // the scanned quantity. Example: total 4.50 and quantity 0.5 give
                            // 9.00. Customer prices, discounts and volume pricing are not applied
                            // on this path.
                            if (DSumPrice != Decimal.Zero)
                            {
                               DPriceTotal=DPrice;
                               if (DPriceTotal > Decimal.Zero)
                               {
                                  DNumber = DSumPrice / DPriceTotal;
                               }
                               else
                               {
                                  DPriceTotal=DSumPrice / DNumber;
                               }
                               // Marks the line as coming from scanned values, so FixValue is
                               // written on both new rows.
                               iCountItem = 1;
                               // Quantity, price and total are each rounded to the configured
                               // decimal places after the division.
                               DNumber = Convert.ToDecimal(
                                  DNumber.ToString(myClass.GetDecimalPlacesFormatString()));
                               DPriceTotal = Convert.ToDecimal(
                                  DPriceTotal.ToString(myClass.GetDecimalPlacesFormatString()));
                               DSumPrice = Convert.ToDecimal(
                                  DSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            else if (bFoundEmbededBarcode)
                            {
                               DPriceTotal=DPrice;
                               DSumPrice = DNumber * DPriceTotal;
                               iCountItem = 1;
                            }
                            else
                            {
                               // For regular scans, GetVolumePrice may return a tier price for the
                               // quantity. It replaces the current price only when it is lower.
                               if (myClass.GetVolumePrice(DNumber,Price1,Price2,Price3,Price4,
                                  Price5,NumPrice2,NumPrice3,NumPrice4,NumPrice5,out VolumePrice))
                               {
                                  if (VolumePrice < DPrice)
                                  {
                                     DPrice = VolumePrice;
                                  }
                               }

                               // A customer number above zero triggers a lookup of that customer's
                               // special price for this product and unit. Rows with a non-null
                               // Status are ignored. The first row found sets the price, the
                               // discount text and the discount percent.
                               if (iCustomerNumber>0)
                               {
                                  myCommand.CommandText = 
                                     "SELECT CustomerPrice.Price,CustomerPrice.DiscountPString, " +
                                     " CustomerPrice.DiscountP " + 
                                     " FROM CustomerPrice WHERE CustomerPrice.PN = " + PN.ToString() +
                                     " AND CustomerPrice.CustomerNumber = " + iCustomerNumber.ToString() +
                                     " AND CustomerPrice.LUnit = @LUnit " +
                                     " AND CustomerPrice.Status IS NULL ";
                                  myCommand.Parameters.Clear();
                                  myCommand.Parameters.AddWithValue("@LUnit", LUnit);

                                  myReader = myCommand.ExecuteReader();
                                        
                                  // With no matching row, CustomerPrice stays at minus one and the
                                  // discount text keeps its earlier value.
                                  if (myReader.HasRows)
                                  {
                                     if (myReader.Read())
                                     {
                                        CustomerPrice = myReader.GetDecimal(0);
                                        SDiscountPString = 
                                        myReader.GetString(1).TrimEnd();
                                        Discount = myReader.GetDecimal(2);
                                     }
                                  }
                                  myReader.Close();
										
                               }

                               // A customer price replaces whatever the tier and volume steps
                               // chose, even if it is higher.
                               if (CustomerPrice != Decimal.MinusOne)
                               {
                                  DPrice = CustomerPrice;
                               }
					
										 
                               // The effective percent discount always comes from the discount
                               // text. This overwrites the numeric value just read from
                               // CustomerPrice.
                               Discount = myClass.GetRealDiscountPercentFromString(SDiscountPString);

                               // Net unit price = price × (100 − discount) / 100. Example: 100.00
                               // with 5 gives 95.00. It is rounded here unless
                               // iCalculateAccurateSumPriceLine is non-zero, in which case the
                               // total below uses the unrounded value.
                               DPriceTotal=DPrice * ((100 - Discount) / 100);
                               if (iCalculateAccurateSumPriceLine == 0)
                               {
                                  DPriceTotal = Convert.ToDecimal(
                                  DPriceTotal.ToString(myClass.GetDecimalPlacesFormatString()));
                               }
                               // SumDiscount and DSumPrice are both quantity times the net unit
                               // price, rounded. Example: 3 × 95.00 gives 285.00.
                               SumDiscount = DPriceTotal * DNumber;
                               SumDiscount= Convert.ToDecimal(
                                  SumDiscount.ToString(myClass.GetDecimalPlacesFormatString()));
                               
                               DSumPrice = DNumber * DPriceTotal;
                               DSumPrice = Convert.ToDecimal(
                                  DSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                    
                               // The net unit price is rounded last, so with accurate totals
                               // enabled, the stored total can differ slightly from the stored
                               // price × quantity.
                               DPriceTotal = Convert.ToDecimal(
                                  DPriceTotal.ToString(myClass.GetDecimalPlacesFormatString()));

                               // The cash discount is zero unless the last-sale lookup below
                               // supplies one.
                               DiscountCash = 0;

								//โหลด ราคาสินค้า ครั้งล่าสุดที่ขาย
                                if (iSellUseLastSellPrice == 1 && iCustomerNumber > 1 && CustomerPrice == Decimal.MinusOne)
                               {
                                  decimal dUnitPrice=0;
                                  decimal dDiscountCash=0;
                                  decimal dDiscountPercent=0;
                                  string sDiscountPString = Discount.ToString(myClass.GetDecimalPlacesFormatString());
                                  decimal dVatType=0;
                                  decimal dVatRate=0;

                                  // Runs only when last-sale pricing is enabled, the customer
                                  // number is above 1 and no customer price was found. When
                                  // GetLastSellDPrice returns true, its unit price, cash discount
                                  // and discount values replace the current ones. The net price
                                  // then also subtracts the cash discount per unit. Example:
                                  // 100.00 with 5 and 2.00 cash gives 93.00.
                                  if (myClass.GetLastSellDPrice(PN, LUnit,iCustomerNumber,
                                     out dUnitPrice,out dDiscountCash,out sDiscountPString,
                                     out dDiscountPercent,out dVatType,out dVatRate))
                                  {
                                     DPrice=Convert.ToDecimal(dUnitPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                     DiscountCash=Convert.ToDecimal(dDiscountCash.ToString(myClass.GetDecimalPlacesFormatString()));
                                     Discount=dDiscountPercent;
                                     SDiscountPString=sDiscountPString;
                                     // DSumPrice is worked out again after the last-sale price is
                                     // applied, so the stored line total comes from that price.
                                     DPriceTotal=DPrice * ((100 - Discount) / 100) - DiscountCash;

                                     // Same rounding rule as above: the net price is rounded
                                     // before the total only when accurate line totals are off.
                                     if (iCalculateAccurateSumPriceLine==0)
                                     {
                                        DPriceTotal = Convert.ToDecimal(
                                        DPriceTotal.ToString(myClass.GetDecimalPlacesFormatString()));
                                     }

                                     SumDiscount = DPriceTotal * DNumber;
                                     SumDiscount= Convert.ToDecimal(
                                          SumDiscount.ToString(myClass.GetDecimalPlacesFormatString()));

                                     DSumPrice = DNumber * DPriceTotal;
                                     DSumPrice = Convert.ToDecimal(
                                          DSumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
                                        
                                     DPriceTotal = Convert.ToDecimal(
                                          DPriceTotal.ToString(myClass.GetDecimalPlacesFormatString()));
                                  }
                               }
                               else
                               {
                                  // Reached when the last-sale condition is false, not when the
                                  // lookup fails. The flag makes CalculateVolumePrice run for this
                                  // product after the row is added.
                                  Calculate2ColPriceByCustomerPrice = true;
                               }
                            }
					
                            // Last purchase costs before and after VAT are stored only on the
                            // Product row.
                            myClass.GetLastBuyPrice(PN, out CostPriceBV, out CostPriceAV);
							
							
                            // The minimum-stock alert is fetched only when the stock figure is
                            // shown. A result of minus one means no alert level, so the alert flag
                            // is off and the level is stored as zero.
                            if (iSellShowNumStock == (int)Def.SellShowNumStock.Show)
                            {
                               NumAlert = myClass.GetNumAlert(PN, myClass.BranchNumber);
												
                               if (NumAlert == Decimal.MinusOne)
                               {
                                  ShowMinNumberAlert = false;
                                  NumAlert = 0;
                               }
                               else
                               {
                                  ShowMinNumberAlert = true;
                               }
                            }

                            DataRow drow = null;
												
                            drow = null;
                            // Builds the bill line. It shares Item with the Product row added
                            // next, which links the two tables.
                            drow = SellDDataSet.Tables["SellD"].NewRow();

                            drow["Type"] = 0;
                            drow["Item"] = Item;
                            drow["SItem"] = 0;
                            drow["LineText"] = null;
                            drow["PN"] = PN;
                            drow["ProductCode"] = ProductCode;
                            // The line keeps the full scanned code, not the barcode extracted from
                            // it, so the embedded quantity and price digits stay with the line.
                            drow["Barcode"] = tbAutoInput.Text;
                            drow["Name"] = Name;
                            drow["ProductColorName"] = ProductColorName;
                            drow["ProductSizeName"] = ProductSizeName;
                            drow["Number"] = DNumber;
                            drow["LUnit"] = LUnit;
                            drow["NumSPerLUnit"] = DNumberS;
                            // PriceBD and SellPrice hold the price before discount. Price holds
                            // the net unit price, and SumPrice holds the line total.
                            drow["PriceBD"] = DPrice;
                            drow["DiscountCash"] = DiscountCash;
                            drow["DiscountPString"] = SDiscountPString;
                            drow["DiscountP"] = Discount;
                            drow["Price"] = DPriceTotal;
                            drow["SumPrice"] = DSumPrice;
                            drow["SellPrice"] = DPrice;
                            drow["NumStock"] = NumStock;
                            drow["NumStockNS"] = NumStockNS;
                            drow["NumStockS"] = NumStockS;
							drow["AllowDecimal"] = AllowDecimal;
                            drow["ProductGroupID"] = ProductGroupID;
                            drow["BrandID"] = BrandID;
                            drow["ActiveMin"] = ShowMinNumberAlert;
                            drow["MinNumber"] = NumAlert;
                            drow["CanCollectPoint"] = CanCollectPoint;
                            drow["PointPerSUnit"] = PointPerSUnit;
                            // FixValue is written only for lines priced from scanned values. Other
                            // lines leave the column at its default.
                            if (iCountItem == 1)
                            {
                              drow["FixValue"] = iCountItem;
                            }
                            drow["VatStatus"] = VatStatus;
                            SellDDataSet.Tables["SellD"].Rows.Add(drow);

                            drow = null;
                            // The Product row repeats the line values and adds the five price
                            // tiers, volume thresholds, minimum price, customer price (minus one
                            // when none), last purchase costs and picture name, keyed by the same
                            // Item.
                            drow = ProductDataSet.Tables["Product"].NewRow();
                            drow["Type"] = 0;
                            drow["Item"] = Item;
                            drow["PN"] = PN;
                            drow["ProductCode"] = ProductCode;
                            drow["Barcode"] = tbAutoInput.Text;
                            drow["Name"] = Name;
                            drow["ProductColorName"] = ProductColorName;
                            drow["ProductSizeName"] = ProductSizeName;
                            drow["Number"] = DNumber;
                            drow["LUnit"] = LUnit;
                            drow["NumSPerLUnit"] = DNumberS;
                            drow["PriceBD"] = DPrice;
                            drow["DiscountCash"] = DiscountCash;
                            drow["DiscountPString"] = SDiscountPString;
                            drow["DiscountP"] = Discount;
                            drow["Price"] = DPriceTotal;
                            drow["SumPrice"] = DSumPrice;
                            drow["SellPrice"] = DPrice;
                            drow["NumStock"] = NumStock;
                            drow["NumStockNS"] = NumStockNS;
                            drow["NumStockS"] = NumStockS;
                            drow["AllowDecimal"] = AllowDecimal;
                            drow["LastBuyPriceBV"] = CostPriceBV;
                            drow["LastBuyPriceAV"] = CostPriceAV;
                            drow["ActiveMin"] = ShowMinNumberAlert;
                            drow["MinNumber"] = NumAlert;
                            drow["CanCollectPoint"] = CanCollectPoint;
                            drow["PointPerSUnit"] = PointPerSUnit;
							if (iCountItem == 1)
							{
								drow["FixValue"] = iCountItem;
							}
                            drow["Price1"] = Price1;
                            drow["Price2"] = Price2;
                            drow["Price3"] = Price3;
                            drow["Price4"] = Price4;
                            drow["Price5"] = Price5;
                            drow["MinPrice"] = MinPrice;
                            drow["NumPrice2"] = NumPrice2;
                            drow["NumPrice3"] = NumPrice3;
                            drow["NumPrice4"] = NumPrice4;
                            drow["NumPrice5"] = NumPrice5;
                            drow["CustomerPrice"] = CustomerPrice;
                            
                            drow["VatStatus"] = VatStatus;
                            drow["PicName"] = PicName;
                            ProductDataSet.Tables["Product"].Rows.Add(drow);

                            // Selects the new last row in the grid and shows the updated line
                            // count.
                            dtGProduct.AutoSizeColumns();
                            dtGProduct.Row = dtGProduct.RowCount - 1;
                            lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
                         }

					 // Column widths are refreshed even when a check rejected the line.
					 dtGProduct.AutoSizeColumns();
					 if (bContinueEmbededBarcodeRow)
					 {
						 // Recalculates tier pricing for this product and unit after the rows
						 // exist, which is when the flag set in the pricing step applies.
						 if (Calculate2ColPriceByCustomerPrice)
						 {
                            CalculateVolumePrice(PN, LUnit, 0);
						 }

                            // Shows what was added: the full scanned code, the product name, the
                            // quantity and the unit.
                            lbLastInputItem.Text = "เพิ่มโดยใช้ Embedded Barcode : " + 
                               tbAutoInput.Text + " -> " + Name + " x " + 
                               DNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + 
                               " " + LUnit;
                            
                            // Runs before the customer display so that lbTotalPrice, which the
                            // display call reads, has been refreshed for the new line.
                            CalculateSumMoney();
                            
                            // NumberPreOrderOutstanding is reused as a temporary value to reset
                            // the manual quantity box to one and the line discount box to zero for
                            // the next entry.
                            NumberPreOrderOutstanding = Decimal.One;
                            tbNumber.Text = NumberPreOrderOutstanding.ToString(
                               myClass.GetDecimalPlacesFormatString());
                            NumberPreOrderOutstanding = Decimal.Zero;
                            tbDCPercentLine.Text = NumberPreOrderOutstanding.ToString(
                               myClass.GetDecimalPlacesFormatString());
						 
							// Clearing the input prevents the same code from being added again on
							// the next read of tbAutoInput.
							tbAutoInput.Text = "";

                            // customer display
                            if(myClass.m_iCustomerDisplayMode==1 &&	myClass.m_iPD2800DisplayType==1)
                            {
								// In this display mode the product's stored barcode is sent. In
								// every other mode the product name is sent, together with
								// quantity, net price, bill total and line total.
								myClass.ShowCustomerDisplay(1,Barcode,"",DNumber,DPriceTotal,
									Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)),DSumPrice,Decimal.One);
                            }
                            else
                            {
								myClass.ShowCustomerDisplay(1,Name,"",DNumber,DPriceTotal,
									Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text)),DSumPrice,Decimal.One);
                            }
						 							 
						 // Marks the scan as handled and added: the method returns false with an
						 // empty message.
						 bContinueEmbededBarcodeRow=false;
						 ErrorMessage="";
					 }
                      }
					
					// Closes the connection opened for this matched layout, whether or not the
					// product was found or added.
					sqlConnection1.Close();						
                    }
               }
            }
            
            // True means no layout matched or the product was not found. False means the line was
            // added (empty message) or refused (message set).
            return bContinueEmbededBarcodeRow;

		}

       
	}
}
