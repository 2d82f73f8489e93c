/*
 * Turns the quick-entry boxes of the buy form into purchase lines: the operator sets a quantity in
 * tbNumber, types text into tbAutoInput and presses Enter, and AutoInput decides what the text
 * means. AutoInput runs a chain of steps guarded by one continue flag: a leading '+' only sets the
 * quantity, then barcode lookups (when barcode use is on), then the product code lookup, then a
 * name search that opens a product picker. A step that returns false stops the chain; AutoInput
 * shows a message only when the step left a non-empty error, so false with an empty message means
 * the input was handled. AddBarcodeToPreBuyD writes each new line into both the BuyD and Product
 * tables under the same Item number, and tbNumber is reset to 1 after every successful entry.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
	public partial class fBuy : System.Windows.Forms.Form
	{
		/// <summary>
		/// Selecting all text on entry lets the operator overwrite the comment by typing instead of
		/// deleting first.
		/// </summary>
		private void tbComment_Enter(object sender, System.EventArgs e)
		{
			tbComment.SelectAll();
		}

		/// <summary>
		/// Filters keys through myClass.CheckString, then uses Enter to move focus to the bill
		/// number box.
		/// </summary>
		private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!myClass.CheckString(e.KeyChar))
			{
				e.Handled=true;
			}

			if(e.KeyChar=='\r')
			{
				tbBillNumber.Focus();
				tbBillNumber.SelectAll();
			}
		}

		/// <summary>
		/// Bold label and yellow background mark the active input box; tbAutoInput_Leave undoes
		/// both.
		/// </summary>
		private void tbAutoInput_Enter(object sender, System.EventArgs e)
		{

			lbAutoInput.Font=new Font(lbAutoInput.Font.Name,lbAutoInput.Font.Size,FontStyle.Bold);
			tbAutoInput.BackColor=Color.Yellow;

			tbAutoInput.SelectAll();
		}

		/// <summary>
		/// Enter starts the whole lookup chain in AutoInput; other keys are only filtered by
		/// CheckString.
		/// </summary>
		private void tbAutoInput_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!myClass.CheckString(e.KeyChar))
			{
				e.Handled=true;
			}


			if(e.KeyChar=='\r')
			{
				AutoInput();
			}

		}

		/// <summary>
		/// Leaving the box clears any half-typed text, so a later Enter always starts from what is
		/// typed after re-entry.
		/// </summary>
		private void tbAutoInput_Leave(object sender, System.EventArgs e)
		{
			lbAutoInput.Font=new Font(lbAutoInput.Font.Name,lbAutoInput.Font.Size,FontStyle.Regular);
			tbAutoInput.BackColor=System.Drawing.SystemColors.Window;
			tbAutoInput.Text="";
		}

		private void tbNumber_Enter(object sender, System.EventArgs e)
		{
			btNumber.Font=new Font(btNumber.Font.Name,btNumber.Font.Size,FontStyle.Bold);
			tbNumber.BackColor=Color.Yellow;

			tbNumber.SelectAll();
		}

		/// <summary>
		/// CheckMoney receives the current text and selection so it can judge the key against the
		/// text as it would look after the keystroke; Enter sends focus on to the auto-input box.
		/// </summary>
		private void tbNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!myClass.CheckMoney(e.KeyChar,tbNumber.Text,tbNumber.SelectionStart,tbNumber.SelectionLength))
			{
				e.Handled=true;
			}

			if(e.KeyChar=='\r')
			{
				tbAutoInput.Focus();
			}
		}

		/// <summary>
		/// Restores normal styling and then normalises the typed quantity through tbNumberLeave.
		/// </summary>
		private void tbNumber_Leave(object sender, System.EventArgs e)
		{
			btNumber.Font=new Font(btNumber.Font.Name,btNumber.Font.Size,FontStyle.Regular);
			tbNumber.BackColor=System.Drawing.SystemColors.Window;


			tbNumberLeave();

		}

		/// <summary>
		/// Normalises tbNumber to a usable quantity: text that does not convert, and zero, both
		/// become 1, and the result is rewritten in myClass's decimal-places format. Example: "abc"
		/// and "0" both end as 1 in that format, while "2.5" stays 2.5.
		/// </summary>
		private void tbNumberLeave()
		{

			decimal dNumberDecimal;
			dNumberDecimal=0;
			try
			{
				dNumberDecimal=System.Convert.ToDecimal(tbNumber.Text);
			}
			catch
			{
				dNumberDecimal=0;
			}

			// A zero quantity would add an empty line, so zero is treated the same as unparsable
			// input.
			if(dNumberDecimal==0) dNumberDecimal=1;

			tbNumber.Text=dNumberDecimal.ToString(myClass.GetDecimalPlacesFormatString());

		}



		/// <summary>
		/// Interprets tbAutoInput and adds the matching product; on any stop with a non-empty
		/// sError it shows that message, otherwise it finishes silently.
		/// </summary>
		private void AutoInput()
		{
			System.Data.SqlClient.SqlConnection myConnection=new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);

			System.Data.SqlClient.SqlCommand myCommand = myConnection.CreateCommand();

			System.Data.SqlClient.SqlDataReader myDataReader;


			// Every step below runs only while this flag is still true; a step that handles the
			// input or fails sets it to false.
			bool Continue_AutoInput=true;

			string sError="";

			decimal dNumberDecimal;

			decimal BuySumPrice;



			Cursor=Cursors.WaitCursor;

			// Only trailing spaces are removed, so leading spaces still take part in the lookups.
			tbAutoInput.Text=tbAutoInput.Text.TrimEnd();

			// Normalising first guarantees tbNumber holds a non-zero number that the conversion
			// below can read.
			tbNumberLeave();

			dNumberDecimal=System.Convert.ToDecimal(tbNumber.Text);


			//TEST FOR ERRORS
			if(Continue_AutoInput)
			{
				// Empty input stops the chain; the message lists barcode only when barcode use is
				// enabled.
				if(tbAutoInput.Text=="")
				{
					Continue_AutoInput=false;
					sError="";

					if(myClass.bCanUseBarcodeProduct)
					{
						if(sError!="") sError=sError+" หรือ "; sError=sError+"Barcode สินค้า";
					}

					if(sError!="") sError=sError+" หรือ ";
					sError=sError+"รหัสสินค้า หรือ ชื่อสินค้า\nก่อนกดปุ่ม Enter!";
					sError="กรุณาป้อน\n"+sError;
				}
			}

			if(Continue_AutoInput)
			{
				// A leading '+' means "set the quantity" rather than "find a product". Example:
				// "+12" puts 12 into tbNumber, clears the input and stops without a message; "+"
				// alone or "+x" gives an error.
				if(tbAutoInput.Text[0]=='+')
				{

					decimal NewNumberDecimal;

					NewNumberDecimal=0;

					string sNewNumber="";
					if(tbAutoInput.Text.Length>1)
					{
						sNewNumber=tbAutoInput.Text.Substring(1);
						try
						{
							NewNumberDecimal=System.Convert.ToDecimal(sNewNumber);
						}
						catch 
						{
							Continue_AutoInput=false;

							sError="กรุณาป้อนตัวเลขหลังเครื่องหมาย + เท่านั้น";
						}
					}
					else
					{
						Continue_AutoInput=false;
						sError="กรุณาป้อนตัวเลขหลังเครื่องหมาย + เพื่อระบุจำนวนขาย";
					}

					if(Continue_AutoInput)
					{
						// Quantities above 1,000,000 are rejected; the check runs only after the
						// text converted.
						if(NewNumberDecimal>1000000)
						{
							Continue_AutoInput=false;
							sError="สามารถระบุจำนวนขายได้ไม่เกิน 1,000,000 เท่านั้น!";
						}
					}

					if(Continue_AutoInput)
					{
						tbNumber.Text=NewNumberDecimal.ToString(myClass.GetDecimalPlacesFormatString());

						tbAutoInput.Text="";
						// Setting the flag false with an empty sError stops the chain without
						// showing a message.
						Continue_AutoInput=false;
						sError="";
					}
					
				}
			}


			if(Continue_AutoInput)
			{
				try
				{
					// An open failure stops the chain and shows the exception text.
					myConnection.Open();
				}
				catch(Exception exc)
				{
					Continue_AutoInput=false;
					sError=exc.Message;
				}
			}


			
			// Barcode lookups run only when barcode use is enabled; each one gets the flag only if
			// the step before left it true.
			if(myClass.bCanUseBarcodeProduct)
			{
				if(Continue_AutoInput)
				{
					// AddBarcodeToPreBuyD returns true when no barcode matched, so the input falls
					// through to the next lookup.
					Continue_AutoInput=AddBarcodeToPreBuyD(out sError);
				}	
			}

			if(myClass.bCanUseBarcodeProduct)
			{
				if(Continue_AutoInput)
				{
					Continue_AutoInput=AddBarcodeProductSetToPreBuyD(out sError);
				}	
			}



			if(Continue_AutoInput)
			{
				Continue_AutoInput=AddProductCodeToPreBuyD(out sError);
			}
			

			// Reached only when no earlier step handled the input; searches active products
			// (Status IS NULL) whose name contains the text.
			if(Continue_AutoInput)
			{
				//ถ้าไม่มีการ Scan Barcode  จะมาหา ใน Product Name
				//ถ้าเป็นการ Scan Barcode แล้(มีข้อมูลใน PreBuyD Table แล้ว) จะทำงานต่อเลย
				try
				{
					myCommand.CommandText="SELECT Top 1Product.PN FROM Product WHERE Product.Name LIKE N'%'+@Name+N'%' AND Status IS NULL";
					myCommand.Parameters.AddWithValue("@Name",tbAutoInput.Text);

					myDataReader=myCommand.ExecuteReader();

					if(myDataReader.HasRows)
					{
                  
						// The picker gets this form, the shared BuyD data set, the typed text as
						// its name filter and the current quantity, and runs modally in mode 14.
						fProduct fProduct=new fProduct();
						fProduct.fPBuy=this;
						fProduct.iMode=14;
						fProduct.WindowState=FormWindowState.Normal;
						fProduct.myClass=myClass;
						fProduct.lLoginONumber=lLoginONumber;
						fProduct.BuyDDataSet=this.BuyDDataSet;
						fProduct.tbName.Text=tbAutoInput.Text;
						fProduct.m_dNumInput=dNumberDecimal;

						fProduct.ShowDialog();

						// After the picker closes, totals are recalculated and the quantity resets
						// to 1, whether or not a product was chosen.
						CalculateSumMoney();
						BuySumPrice=1;
						tbNumber.Text=BuySumPrice.ToString(myClass.GetDecimalPlacesFormatString());
						BuySumPrice=0;

						tbAutoInput.Text="";
						Continue_AutoInput=false;
						sError="";
					}
					myDataReader.Close();
				}
				catch(Exception exc)
				{
					Continue_AutoInput=false;
					sError=exc.Message;
				}
			}







			// Still true here means every lookup ran and none matched.
			if(Continue_AutoInput)
			{
				//ถ้าไม่พบข้อมูลเลย จะเป็น false ก็เลย gen message node
				Continue_AutoInput=false;
				sError="ไม่พบข้อมูลที่ป้อน !";
			}




			myConnection.Close();


			Cursor=Cursors.Default;


			// A false flag with an empty sError is a handled entry and shows nothing.
			if(!Continue_AutoInput)
			{
				if(sError!="")
				{
					System.Windows.Forms.MessageBox.Show(sError,"Error Message",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);

					// Selecting the text after an error lets the operator retype the code
					// immediately.
					if(tbAutoInput.Focused)
					{
						tbAutoInput.SelectAll();
					}

				}
			}
		}





		/// <summary>
		/// Looks the typed text up as a barcode in three places in turn: Product.Barcode, then
		/// JoinBarcode, then ProductUnit.Barcode, whose row also gives a larger unit LUnit with
		/// NumSPerLUnit small units. Returns true with an empty message when none matches; returns
		/// false with an empty message after adding or merging a line; returns false with a message
		/// on a validation error.
		/// </summary>
		private bool AddBarcodeToPreBuyD(out string ErrorMessage)
		{
			System.Data.SqlClient.SqlConnection sqlConnection=new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand sqlCommand = sqlConnection.CreateCommand();

			System.Data.SqlClient.SqlDataReader sqlDataReader;

			System.DateTime PNCreateDate=System.DateTime.Now;




			long PN=0;

			// Defaults to one small unit per unit; only the ProductUnit step overrides it, so the
			// first two steps always store a unit of 1.
			decimal NumSPerLUnit=decimal.One;
			int Item=1;

			decimal lPrice1=0;

			string Name="";
			string ProductColorName="";
			string ProductSizeName="";

			string LUnit="";
			string SUnit="";


			decimal Number=0;
			decimal BuySumPrice;

			bool FoundBarcodeProduct=false;

			DataRow[] dataRows=null;

			long SupplierNumber=0;
			decimal PriceBD;
			decimal SumPrice;
			decimal lPriceSum;

			// Holds the product's AllowDecimal flag.
			bool Channelable=false;

			bool bContinue=true;

			decimal aNumber;

			int i;

			string ProductCode="";
			string Barcode="";


			long iSameItem;

			decimal dDiscountCash=0;
			decimal dDiscountP;
			// Starts as the zero discount in the display format, so a new line without a previous
			// buy price still stores a formatted discount string.
			string sDiscountPString=dDiscountCash.ToString(myClass.GetDecimalPlacesFormatString());


			SupplierNumber=lSupplierNumber;

			aNumber=System.Convert.ToDecimal(tbNumber.Text);

			ErrorMessage="";

			sqlConnection.Open();

			// The @Barcode parameter is added once and reused by all three lookup queries, which
			// share this command.
			sqlCommand.Parameters.AddWithValue("@Barcode",tbAutoInput.Text);


			// The next Item is one more than the highest existing Item, so numbers stay unique
			// even after lines are removed. Example: Items 1, 2 and 5 give 6; an empty table gives
			// 1.
			dataRows=BuyDDataSet.Tables["BuyD"].Select("","Item DESC");

			Item=1;

			if(dataRows.Length!=0)
			{
				Item=1+System.Convert.ToInt32(dataRows[0]["Item"]);
			}







			//Step 1 BarcodeProduct
			sqlCommand.CommandText="SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Barcode=@Barcode";


			sqlDataReader=sqlCommand.ExecuteReader();

			if(sqlDataReader.Read())
			{
				

				i=sqlDataReader.GetOrdinal("PN");
				PN=sqlDataReader.GetInt32(i);
				


				i=sqlDataReader.GetOrdinal("ProductCode");
				ProductCode="";
				if(!sqlDataReader.IsDBNull(i))
				{
					ProductCode=sqlDataReader.GetString(i).TrimEnd();
				}

				i=sqlDataReader.GetOrdinal("Barcode");
				Barcode="";
				if(!sqlDataReader.IsDBNull(i))
				{
					Barcode=sqlDataReader.GetString(i).TrimEnd();
				}

				i=sqlDataReader.GetOrdinal("Name");
				Name=sqlDataReader.GetString(i).TrimEnd();

				i=sqlDataReader.GetOrdinal("ProductColorName");
				if(!sqlDataReader.IsDBNull(i))
				{
					ProductColorName=sqlDataReader.GetString(i).TrimEnd();
				}
				else
				{
					ProductColorName="";
				}

				i=sqlDataReader.GetOrdinal("ProductSizeName");
				if(!sqlDataReader.IsDBNull(i))
				{
					ProductSizeName=sqlDataReader.GetString(i).TrimEnd();
				}
				else
				{
					ProductSizeName="";
				}
				

				i=sqlDataReader.GetOrdinal("SUnit");
				SUnit=sqlDataReader.GetString(i).TrimEnd();
				// Product and JoinBarcode matches are sold in the small unit, so the line's unit
				// equals SUnit.
				LUnit=SUnit;
				

				

				i=sqlDataReader.GetOrdinal("Price1");
				lPrice1=sqlDataReader.GetDecimal(i);

				i=sqlDataReader.GetOrdinal("AllowDecimal");
				Channelable=sqlDataReader.GetBoolean(i);
				
				FoundBarcodeProduct=true;
			}
			
			sqlDataReader.Close();



			
			//Step2 JoinBarcode
			if(!FoundBarcodeProduct)
			{

				// JoinBarcode maps extra barcodes to a PN; the product data comes from the joined
				// Product row.
				sqlCommand.CommandText="SELECT JoinBarcode.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',Product.Price1,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM JoinBarcode LEFT OUTER JOIN Product ON Product.PN = JoinBarcode.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE JoinBarcode.Barcode=@Barcode";

				sqlDataReader=sqlCommand.ExecuteReader();

				if(sqlDataReader.Read())
				{

					i=sqlDataReader.GetOrdinal("PN");
					PN=sqlDataReader.GetInt32(i);
				
				
					i=sqlDataReader.GetOrdinal("ProductCode");
					ProductCode="";
					if(!sqlDataReader.IsDBNull(i))
					{
						ProductCode=sqlDataReader.GetString(i).TrimEnd();
					}

					i=sqlDataReader.GetOrdinal("Barcode");
					Barcode="";
					if(!sqlDataReader.IsDBNull(i))
					{
						Barcode=sqlDataReader.GetString(i).TrimEnd();
					}

					i=sqlDataReader.GetOrdinal("Name");
					Name=sqlDataReader.GetString(i).TrimEnd();

					i=sqlDataReader.GetOrdinal("ProductColorName");
					if(!sqlDataReader.IsDBNull(i))
					{
						ProductColorName=sqlDataReader.GetString(i).TrimEnd();
					}
					else
					{
						ProductColorName="";
					}

					i=sqlDataReader.GetOrdinal("ProductSizeName");
					if(!sqlDataReader.IsDBNull(i))
					{
						ProductSizeName=sqlDataReader.GetString(i).TrimEnd();
					}
					else
					{
						ProductSizeName="";
					}





					i=sqlDataReader.GetOrdinal("SUnit");
					SUnit=sqlDataReader.GetString(i).TrimEnd();
					LUnit=SUnit;


					i=sqlDataReader.GetOrdinal("Price1");
					lPrice1=sqlDataReader.GetDecimal(i);

					i=sqlDataReader.GetOrdinal("AllowDecimal");
					Channelable=sqlDataReader.GetBoolean(i);
					
					i=sqlDataReader.GetOrdinal("SUnit");
					SUnit=sqlDataReader.GetString(i).TrimEnd();

					FoundBarcodeProduct=true;
				}
			
				sqlDataReader.Close();
				


			}


            

			//Step 3 ProductUnit
			if(!FoundBarcodeProduct)
			{
				
				// A ProductUnit barcode selects a pack unit; its own Price1 and NumSPerLUnit
				// replace the product's values.
				sqlCommand.CommandText="SELECT ProductUnit.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(ProductUnit.LUnit) AS 'LUnit',ProductUnit.NumSPerLUnit,ProductUnit.Price1,CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',RTRIM(Product.SUnit) AS 'SUnit' FROM ProductUnit LEFT OUTER JOIN Product ON Product.PN = ProductUnit.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE ProductUnit.Barcode=@Barcode";

                
				sqlDataReader=sqlCommand.ExecuteReader();

				if(sqlDataReader.Read())
				{
					i=sqlDataReader.GetOrdinal("PN");
					PN=sqlDataReader.GetInt32(i);
				
				
					i=sqlDataReader.GetOrdinal("ProductCode");
					ProductCode="";
					if(!sqlDataReader.IsDBNull(i))
					{
						ProductCode=sqlDataReader.GetString(i).TrimEnd();
					}

					i=sqlDataReader.GetOrdinal("Barcode");
					Barcode="";
					if(!sqlDataReader.IsDBNull(i))
					{
						Barcode=sqlDataReader.GetString(i).TrimEnd();
					}

					i=sqlDataReader.GetOrdinal("Name");
					Name=sqlDataReader.GetString(i).TrimEnd();

					i=sqlDataReader.GetOrdinal("ProductColorName");
					if(!sqlDataReader.IsDBNull(i))
					{
						ProductColorName=sqlDataReader.GetString(i).TrimEnd();
					}
					else
					{
						ProductColorName="";
					}

					i=sqlDataReader.GetOrdinal("ProductSizeName");
					if(!sqlDataReader.IsDBNull(i))
					{
						ProductSizeName=sqlDataReader.GetString(i).TrimEnd();
					}
					else
					{
						ProductSizeName="";
					}



					i=sqlDataReader.GetOrdinal("LUnit");
					LUnit=sqlDataReader.GetString(i).TrimEnd();
				
					i=sqlDataReader.GetOrdinal("NumSPerLUnit");
					NumSPerLUnit=sqlDataReader.GetDecimal(i);


					i=sqlDataReader.GetOrdinal("Price1");
					lPrice1=sqlDataReader.GetDecimal(i);

					i=sqlDataReader.GetOrdinal("AllowDecimal");
					Channelable=sqlDataReader.GetBoolean(i);


					i=sqlDataReader.GetOrdinal("SUnit");
					SUnit=sqlDataReader.GetString(i).TrimEnd();

					FoundBarcodeProduct=true;
				}
			
				sqlDataReader.Close();
				

			}




			//ERROR !!!
			if(!FoundBarcodeProduct)
			{
				bContinue=true;
				ErrorMessage="";

			}
			else
			{
        
				//ERROR CHANGABLE
				if(bContinue)
				{
					// A product that disallows decimals rejects a fractional quantity, for example
					// 1.5.
					if(!Channelable)
					{
						if(!myClass.IsInteger(aNumber))
						{
							bContinue=false;
							ErrorMessage="สินค้า PN = "+PN.ToString()+"\nชื่อ = "+Name+"\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมา = "+aNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!";

						}
					}
				}


				//ERROR ตรวจสอบ AllowDecimal ของรายการใน PreBuyD Table ว่าตรงกับสินค้าที่ป้อน
				if(bContinue)
				{
					// All lines of one PN must share one AllowDecimal value; a line already stored
					// with the opposite flag blocks the new one.
					if(Channelable)
					{
						dataRows=BuyDDataSet.Tables["BuyD"].Select("PN = "+PN.ToString()+" AND AllowDecimal = false");
					}
					else
					{
						dataRows=BuyDDataSet.Tables["BuyD"].Select("PN = "+PN.ToString()+" AND AllowDecimal = true");
					}
					if(dataRows.Length!=0)
					{
						bContinue=false;
						ErrorMessage="สินค้า PN = "+PN.ToString()+"\nชื่อ = "+Name+"\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
					}
				}



				//ERROR ตรวจสอบ NumSPerLUnit
				if(bContinue)
				{
					// A non-decimal product cannot use a unit whose size in small units is
					// fractional, since the converted quantity would be fractional.
					if(!Channelable && !myClass.IsInteger(NumSPerLUnit))
					{
						bContinue=false;
						ErrorMessage="สินค้า PN = "+PN.ToString()+"\nชื่อ = "+Name+"\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของ barcode ที่ป้อนคือ "+LUnit+" = "+NumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" "+SUnit+"\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
					}
				}


				//CAN CONTINUE
				if(bContinue)
				{
					// iBuySumSameBarcode picks the merge rule: 0 merges only with the last line
					// when PN and unit match, 2 merges with any main line (SItem = 0) of the same
					// PN and unit, and any other value always adds a new line.
					iSameItem=0;
					if(iBuySumSameBarcode==0)
					{
						if(Item>1)
						{
							// The last line is the one with Item Item-1, since Item is one more
							// than the highest existing Item, even when earlier Items have gaps.
							dataRows=ProductDataSet.Tables["Product"].Select("Item="+(Item-1).ToString());
							if(dataRows.Length!=0 && System.Convert.ToInt64(dataRows[0]["PN"])==PN 
								&& System.Convert.ToString(dataRows[0]["LUnit"]).TrimEnd()==LUnit)
							{
								iSameItem=Item-1;
							}

						}
					}
					else if(iBuySumSameBarcode==2)
					{
						dataRows=BuyDDataSet.Tables["BuyD"].Select("PN = "+PN.ToString()+" AND LUnit = '"+LUnit+"' AND SItem = 0");
						if(dataRows.Length!=0)
						{
							iSameItem=System.Convert.ToInt32(dataRows[0]["Item"]);
						}
					
					}


					// Merging adds the quantity to the existing line and recomputes its totals
					// from the stored price and discounts.
					if(iSameItem>0)
					{
						dataRows=BuyDDataSet.Tables["BuyD"].Select("Item="+iSameItem.ToString());
						if(dataRows.Length!=0)
						{

							Number=System.Convert.ToDecimal(dataRows[0]["Number"]);
							Number=Number+aNumber;

							PriceBD=System.Convert.ToDecimal(dataRows[0]["PriceBD"]);

							sDiscountPString=System.Convert.ToString(dataRows[0]["DiscountPString"]).TrimEnd();
							dDiscountP=myClass.GetRealDiscountPercentFromString(sDiscountPString);

							dDiscountCash=System.Convert.ToDecimal(dataRows[0]["DiscountCash"]);
        
							// Net unit price is the base price less the percent discount, then
							// less the cash discount. Example: PriceBD 100, 10% and cash 5 give
							// 100*0.9-5 = 85, and quantity 3 gives SumPrice 255.
							lPriceSum=PriceBD*((100-dDiscountP)/100) - dDiscountCash;

							// With value 0 the unit price is rounded before multiplying, otherwise
							// only the total is rounded. Example with two decimal places: 10.333 x
							// 3 gives 30.99 when rounded first and 31.00 when not.
							if(iCalculateAccurateSumPriceLine==0)
							{
								lPriceSum=System.Convert.ToDecimal(lPriceSum.ToString(myClass.GetDecimalPlacesFormatString()));
							}

							SumPrice=lPriceSum*Number;
							SumPrice=System.Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

							// The stored unit price is always rounded, even when the total used
							// the unrounded value.
							lPriceSum=System.Convert.ToDecimal(lPriceSum.ToString(myClass.GetDecimalPlacesFormatString()));
							dataRows[0]["Number"]=Number;
							dataRows[0]["SumPrice"]=SumPrice;

							

							// The Product table feeds the grid and must mirror BuyD for the same
							// Item; a missing row is reported as an error.
							dataRows=ProductDataSet.Tables["Product"].Select("Item="+iSameItem.ToString());

							if(dataRows.Length!=0)
							{
								dataRows[0]["Number"]=Number;
								dataRows[0]["Price"]=lPriceSum;
								dataRows[0]["SumPrice"]=SumPrice;
							}
							else
							{
								bContinue=false;
								ErrorMessage="Error Missing Item = "+iSameItem.ToString()+" In ProductDataSet";
							}
						}
						else
						{
							bContinue=false;
							ErrorMessage="Error Missing Item = "+iSameItem.ToString()+" In BuyDDataSet";

						}
					}
					else
					{
						// Without the last-buy-price option a new line starts with price 0 and no
						// discount.
						PriceBD=0;
						lPriceSum=0;
						dDiscountP=0;

						if(m_bUseLastBuyPrice)
						{
							// Takes the newest active purchase of this PN and unit at the current
							// branch, limited to the selected supplier when one is set, and copies
							// its base price and discounts.
							sqlCommand.CommandText="SELECT TOP 1 BuyD.PriceBD,BuyD.DiscountCash,RTRIM(BuyD.DiscountPString) AS 'DiscountPString' FROM BuyD LEFT OUTER JOIN Buy ON BuyD.BuyNumber = Buy.BuyNumber AND BuyD.BranchNumber = Buy.BranchNumber WHERE Buy.Status IS NULL  AND BuyD.BranchNumber = "+myClass.BranchNumber.ToString()+" AND BuyD.PN = "+PN.ToString()+" AND BuyD.LUnit = @LUnit";
							sqlCommand.Parameters.AddWithValue("@LUnit",LUnit);
							if(SupplierNumber!=0)
							{
								sqlCommand.CommandText=sqlCommand.CommandText+" AND Buy.SupplierNumber = "+SupplierNumber.ToString()+"";
							}

							//Use CTime because SQL Server ถ้าใช้ BuyDate จะได้ไม่คงที่
							sqlCommand.CommandText=sqlCommand.CommandText+" ORDER BY Buy.CTime DESC ";

							sqlDataReader=sqlCommand.ExecuteReader();


							if(sqlDataReader.Read())
							{
								i=sqlDataReader.GetOrdinal("PriceBD");
								PriceBD=sqlDataReader.GetDecimal(i);

								i=sqlDataReader.GetOrdinal("DiscountCash");
								dDiscountCash=sqlDataReader.GetDecimal(i);

								i=sqlDataReader.GetOrdinal("DiscountPString");
								sDiscountPString=sqlDataReader.GetString(i).TrimEnd();

								dDiscountP=myClass.GetRealDiscountPercentFromString(sDiscountPString);

							}
							sqlDataReader.Close();



							// Same net price rule as for a merged line; if no previous buy
							// matched, every term is zero and the price stays 0.
							lPriceSum=PriceBD*((100-dDiscountP)/100) - dDiscountCash;

							if(iCalculateAccurateSumPriceLine==0)
							{
								lPriceSum=System.Convert.ToDecimal(lPriceSum.ToString(myClass.GetDecimalPlacesFormatString()));
							}
						}

						SumPrice=lPriceSum*aNumber;
						SumPrice=System.Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));

						lPriceSum=System.Convert.ToDecimal(lPriceSum.ToString(myClass.GetDecimalPlacesFormatString()));
  
      
					
						// The new line goes into BuyD as a main line (SItem 0), then an equal row
						// goes into the grid's Product table under the same Item.
						DataRow myDataRow2=null;

						myDataRow2=BuyDDataSet.Tables["BuyD"].NewRow();

						myDataRow2["Type"]=0;
						myDataRow2["Item"]=Item;
						myDataRow2["SItem"]=0;
						myDataRow2["LineText"]=null;
						myDataRow2["PN"]=PN;
						myDataRow2["ProductCode"]=ProductCode;
						myDataRow2["Barcode"]=Barcode;
						myDataRow2["Name"]=Name;
						myDataRow2["ProductColorName"]=ProductColorName;
						myDataRow2["ProductSizeName"]=ProductSizeName;
						myDataRow2["Number"]=aNumber;
						myDataRow2["LUnit"]=LUnit;
						myDataRow2["NumSPerLUnit"]=NumSPerLUnit;

						myDataRow2["PriceBD"]=PriceBD;

						myDataRow2["DiscountCash"]=dDiscountCash;
						myDataRow2["DiscountPString"]=sDiscountPString;
						myDataRow2["DiscountP"]=dDiscountP;

						myDataRow2["Price"]=lPriceSum;
						myDataRow2["SumPrice"]=SumPrice;

						myDataRow2["SellPrice"]=lPrice1;

						myDataRow2["AllowDecimal"]=Channelable;


						BuyDDataSet.Tables["BuyD"].Rows.Add(myDataRow2);




						
						myDataRow2=ProductDataSet.Tables["Product"].NewRow();

						myDataRow2["Type"]=0;
						myDataRow2["Item"]=Item;
						myDataRow2["PN"]=PN;
						myDataRow2["ProductCode"]=ProductCode;
						myDataRow2["Barcode"]=Barcode;
						myDataRow2["Name"]=Name;
						myDataRow2["ProductColorName"]=ProductColorName;
						myDataRow2["ProductSizeName"]=ProductSizeName;
						myDataRow2["Number"]=aNumber;
						myDataRow2["LUnit"]=LUnit;
						myDataRow2["NumSPerLUnit"]=NumSPerLUnit;

						myDataRow2["PriceBD"]=PriceBD;

						myDataRow2["DiscountCash"]=dDiscountCash;
						myDataRow2["DiscountPString"]=sDiscountPString;
						myDataRow2["DiscountP"]=dDiscountP;

						myDataRow2["Price"]=lPriceSum;
						myDataRow2["SumPrice"]=SumPrice;

						myDataRow2["SellPrice"]=lPrice1;

						myDataRow2["AllowDecimal"]=Channelable;

						ProductDataSet.Tables["Product"].Rows.Add(myDataRow2);



					
						dtGProduct.AutoSizeColumns();




						// Moves the grid cursor to the line just added.
						dtGProduct.Row=dtGProduct.RowCount-1;



						lbNumberItems.Text=dtGProduct.RowCount.ToString()+" รายการ";
					}
					
					
					dtGProduct.AutoSizeColumns();
				

					// On success the input is cleared and the quantity reset to 1; returning false
					// with an empty message tells AutoInput the barcode was handled.
					if(bContinue)
					{
						lbLastInputItem.Text="เพิ่มโดยใช้ Barcode : "+tbAutoInput.Text+" -> "+Name+" x "+aNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" "+LUnit;
						CalculateSumMoney();
						ShowSerialNumber(1);
						ShowExpire(1);

						BuySumPrice=1;
						tbNumber.Text=BuySumPrice.ToString(myClass.GetDecimalPlacesFormatString());
						BuySumPrice=0;



						tbAutoInput.Text="";
						bContinue=false;
						ErrorMessage="";
					}

					
				}//bContinue=true
			}



			sqlConnection.Close();
			// A true result here means no barcode matched; validation errors return false with
			// ErrorMessage set.
			return bContinue;

		}

	}
}
