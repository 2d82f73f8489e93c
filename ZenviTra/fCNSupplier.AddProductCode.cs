/*
 * Adds a product, looked up by the code typed into tbAutoInput, to the in-memory Product table of
 * the supplier credit note form, or raises the quantity on the line that already holds it. The
 * product is read from the database first. The add is refused if the quantity breaks the product's
 * decimal rule, or if it clashes with an existing line's decimal flag or unit. Branch stock
 * available up to the chosen date is then summed, and any total above it is refused. On success
 * the grid, item count and totals are refreshed through CalculateSumMoney and the inputs are
 * reset.
 */
#region Using
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes; 
using System.Management;
#endregion

namespace ZenviTra
{
	public partial class fCNSupplier : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns true only when no product matches the code, with an empty message. A successful
		/// add or merge returns false with an empty message, and a rejection returns false with a
		/// message saying why, so callers tell the two false cases apart by ErrorMessage.
		/// </summary>
		private bool AddProductCodeToProductDataSet(out string ErrorMessage)
		{
			// One connection serves both the product lookup and the stock query; it is opened once
			// below and closed just before returning.
			System.Data.SqlClient.SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString); 
			System.Data.SqlClient.SqlCommand MyCommand = MyConnection.CreateCommand();
			System.Data.SqlClient.SqlDataReader MyDataReader;
					
			Int64 PN = 0;

			// Stays 1 throughout, so stock checks compare the typed quantity directly with stock
			// in the small unit, e.g. 2 requested times 1 against a stock of 4.
			Decimal NumSPerLUnit = decimal.One;
			
			int ColumnIndex; 
			
			decimal NumStock = 0;
			decimal NumStockNS = 0;
			decimal NumStockS = 0;
			
			string ProductName = "";
			
			string SUnit = "";
			string LUnit = "";
			string LUnit2 = "";
			
			bool AllowDecimal = false; 

			DataRow[] FoundRows = null;
			DataRow NewRow = null;

			bool IsAdd = true;
			bool IsFound = false;

			Int32 Item = 0;

			String ProductCode = "";
			
			String ProductBarcode = "";

			String ProductColor = "";
			String ProductSize = "";

			decimal Number = 0;
			decimal SumPrice = 0;
			decimal Price = 0;

			// Quantity requested, from tbNumber; Convert.ToDecimal throws on text that is not a
			// number, before the connection is opened.
			decimal LenNumber = System.Convert.ToDecimal(tbNumber.Text);

			ErrorMessage = "";
			
			MyConnection.Open();

			// Sorting by Item descending puts the highest number first, so the next item is that
			// plus one: lines numbered 1, 2 and 3 give 4, and an empty table gives 1.
			FoundRows = this.ProductDataSet.Tables["Product"].Select("","Item DESC");
			Item = 1;
			if (FoundRows.Length != 0)
			{
				Item = 1 + System.Convert.ToInt32(FoundRows[0]["Item"]);
			}
			
			// Parameterised lookup on the exact product code; the outer joins keep products with
			// no color or size, whose names come back null and become empty strings below.
			MyCommand.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Product.ProductCode=@ProductCode";
			MyCommand.Parameters.AddWithValue("@ProductCode", tbAutoInput.Text);
			MyDataReader = MyCommand.ExecuteReader();
			// If several products share the code, each row overwrites the previous values and the
			// last one read is used.
			while (MyDataReader.Read())
			{
				ColumnIndex = MyDataReader.GetOrdinal("PN");
				PN = MyDataReader.GetInt32(ColumnIndex);

				ColumnIndex = MyDataReader.GetOrdinal("ProductCode");
				ProductCode = "";
				if (!MyDataReader.IsDBNull(ColumnIndex))
				{
					ProductCode = MyDataReader.GetString(ColumnIndex).TrimEnd();
				}

				ColumnIndex = MyDataReader.GetOrdinal("Barcode");
				ProductBarcode = "";
				if (!MyDataReader.IsDBNull(ColumnIndex))
				{
					ProductBarcode = MyDataReader.GetString(ColumnIndex).TrimEnd();

				}
				
				ColumnIndex = MyDataReader.GetOrdinal("ProductName");
				ProductName = MyDataReader.GetString(ColumnIndex).TrimEnd();

				ColumnIndex = MyDataReader.GetOrdinal("ProductColorName");
				if (!MyDataReader.IsDBNull(ColumnIndex))
				{
					ProductColor = MyDataReader.GetString(ColumnIndex).TrimEnd();
				}
				else
				{
					ProductColor = "";
				}
				
				ColumnIndex = MyDataReader.GetOrdinal("ProductSizeName");
				if (!MyDataReader.IsDBNull(ColumnIndex))
				{
					ProductSize = MyDataReader.GetString(ColumnIndex).TrimEnd();
				}
				else
				{
					ProductSize = "";
				}
				
				ColumnIndex = MyDataReader.GetOrdinal("SUnit");
				SUnit =  MyDataReader.GetString(ColumnIndex).TrimEnd();
				// Both units start as the product's small unit; LUnit2 keeps it while LUnit is
				// later replaced by the unit stored on an existing line, so the two can be
				// compared.
				LUnit = SUnit;
				LUnit2 = SUnit;
				
				ColumnIndex = MyDataReader.GetOrdinal("AllowDecimal");
				AllowDecimal = MyDataReader.GetBoolean(ColumnIndex);

				IsFound = true;
			}
			MyDataReader.Close();

			// No match leaves IsAdd true with no message, which is the only path that returns
			// true.
			if (!IsFound)
			{
				IsAdd = true;
				ErrorMessage = "";
			}
			else 
			{
				if (IsAdd == true) 
				//เช็คว่าสินค้าอนุญาติให้เศษส่วนได้กี่ตำแหน่ง
				{
					if (AllowDecimal == false)
					{
						// A product without decimal permission accepts only whole quantities, so
						// 1.5 is rejected while 2 passes.
						if (myClass.IsInteger(LenNumber) == false)
						{
							IsAdd = false;
							ErrorMessage = "สินค้า PN = " + PN.ToString() + "\nชื่อ = " + ProductName +  "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมา = " + LenNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!";
						}
					}
				}

				{
					if (IsAdd == true)
					{
						if (AllowDecimal == true)
						{
							// A line already in the table for the same PN but with the opposite
							// decimal flag blocks the add, keeping each PN to one flag.
							FoundRows = ProductDataSet.Tables["Product"].Select("PN = " + PN.ToString() + " AND AllowDecimal = false");
						}
						else
						{
							FoundRows = ProductDataSet.Tables["Product"].Select("PN = " + PN.ToString() + " AND AllowDecimal = true");
						}

						if (FoundRows.Length != 0)
						{
							IsAdd = false;
							ErrorMessage = "สินค้า PN = " + PN.ToString() + "\nชื่อ = " + ProductName +  "\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
						}
					}
					
					if (IsAdd == true)
					{
						if ((AllowDecimal == false) && (myClass.IsInteger(NumSPerLUnit) == false))
						{
							IsAdd = false;
							ErrorMessage = "สินค้า PN = " + PN.ToString() + "\nชื่อ = " + ProductName +  "\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่หน่วยของ barcode ที่ป้อนคือ " + LUnit + " = " + NumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + SUnit + "\nซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!";
						}
						
					}
				}
	
				if (IsAdd == true)
				{
				
				
					// Sums the branch's stock counts for the PN where CanUseTime is no later than
					// the end of the date in dpDate, written as month-day-year text followed by
					// 23:59:59.99.
					MyCommand.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock WHERE BranchNumber=" +
						myClass.BranchNumber.ToString() + " AND PN=N'" + PN.ToString() + "' AND CanUseTime<='" + 
						dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString() + " 23:59:59.99'";

					MyDataReader = MyCommand.ExecuteReader();
				
					while (MyDataReader.Read())
					{
						// SUM yields null when no stock row matches, so only the first column is
						// tested and all three totals stay 0 in that case. Each value is rounded
						// to the configured decimal places by formatting it and parsing it back.
						if (!MyDataReader.IsDBNull(0))
						{
							NumStock = System.Convert.ToDecimal(MyDataReader.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
							NumStockNS = System.Convert.ToDecimal(MyDataReader.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
							NumStockS = System.Convert.ToDecimal(MyDataReader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
						}
					}
					MyDataReader.Close();
					 
					// An existing line for this PN gets fresh stock figures and is merged into
					// rather than duplicated.
					FoundRows = ProductDataSet.Tables["Product"].Select("PN = " + PN.ToString());
					if (FoundRows.Length != 0)
					{
						FoundRows[0]["NumStock"] = NumStock;
						FoundRows[0]["NumStockNS"] = NumStockNS;
						FoundRows[0]["NumStockS"] = NumStockS;
						
						Number = System.Convert.ToDecimal(FoundRows[0]["Number"]);
						LUnit = System.Convert.ToString(FoundRows[0]["LUnit"]).TrimEnd();
						
						if (LUnit2 != LUnit) 
						{
							IsAdd = false;
							ErrorMessage = "สินค้า " + ProductName + "\nมีอยู่ในรายการที่ต้องการลดหนี้อยู่แล้ว แต่เป็นหน่วย [" + LUnit + "]\nไม่สามารถเพิ่มหน่วย [" + LUnit2 + "] เข้าไปได้อีก\nเนื่องจากเป็นคนละหน่วยกัน\nกรุณาเพิ่มรายการที่เป็นหน่วนเดียวกัน ในการลดหนี้ผู้จำหน่าย !";
						}
						else
						{
							// The combined quantity must fit in stock: an existing 3 plus a new 2
							// with 4 in stock gives 5 > 4 and is refused.
							if ((Number + LenNumber) * NumSPerLUnit > NumStock)
							{
								IsAdd = false;
								ErrorMessage = "สินค้า " + ProductName + "\nใน Stock มีเหลือ = " + NumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + SUnit + "\nและมีจำนวนที่ต้องการลดหนี้อยู่แล้ว = " + Number.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + LUnit + "\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวนอีก " + LenNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + LUnit +  "\nจะทำให้สินค้ามีไม่พอที่จะคืนผู้จำหน่าย !";
							}
							else
							{
								FoundRows[0]["Number"] = Number + LenNumber;
								Item = System.Convert.ToInt32(FoundRows[0]["Item"]);

								Price = Convert.ToDecimal(FoundRows[0]["Price"]);
								// SumPrice is recomputed from the whole new quantity and the
								// line's own Price, then rounded like the stock figures, e.g. 5 ×
								// 12.50 = 62.50.
								SumPrice = (Number + LenNumber) * Price;
								SumPrice = System.Convert.ToDecimal(SumPrice.ToString(myClass.GetDecimalPlacesFormatString()));
								FoundRows[0]["SumPrice"] = SumPrice;
								
								// Selects grid row Item - 1, the zero-based position for a
								// one-based Item number.
								dtGProduct.Row = Item - 1;
							}
							
						}
							
						
					}
					else if (LenNumber * NumSPerLUnit > NumStock)
					{
						IsAdd = false;
						ErrorMessage = "สินค้า " + ProductName + "\nใน Stock มีเหลือ = " + NumStock.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + SUnit + "\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวน " + LenNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + LUnit +  "\nจะทำให้สินค้ามีไม่พอที่จะคืนผู้จำหน่าย !";
					}
					else
					{
						Number = decimal.One;

						NewRow = ProductDataSet.Tables["Product"].NewRow();

						// New lines start with zero prices and purchase counts; Item is the next
						// number computed at the start.
						NewRow["Type"] = 0;
						NewRow["Item"] = Item;
						NewRow["PN"] = PN;
						NewRow["ProductCode"] = ProductCode;
						NewRow["Barcode"] = ProductBarcode;
						NewRow["Name"] = ProductName;
						NewRow["ProductColorName"] = ProductColor;
						NewRow["ProductSizeName"] = ProductSize;
						NewRow["NumBuy"] = 0;
						NewRow["NumUse"] = 0;
						NewRow["NumAvailable"] = 0;
						NewRow["SUnit"] = SUnit;
						NewRow["Number"] = LenNumber;
						NewRow["LUnit"] = LUnit;
						NewRow["NumSPerLUnit"] = NumSPerLUnit;
						NewRow["BuyPrice"] = 0;
						NewRow["Price"] = 0;
						NewRow["SumPrice"] = 0;
						NewRow["AllowDecimal"] = AllowDecimal;
						NewRow["NumStock"] = NumStock;
						NewRow["NumStockNS"] = NumStockNS;
						NewRow["NumStockS"] = NumStockS;

						ProductDataSet.Tables["Product"].Rows.Add(NewRow);
						
						dtGProduct.AutoSizeColumns();
						
						// Moves the grid selection to the appended row and shows the row count as
						// the item total.
						dtGProduct.Row = dtGProduct.RowCount - 1;
						
						lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
					}
				}

				// After an add or merge, totals are recalculated and the inputs cleared, with the
				// quantity reset to 1 in the configured format. IsAdd is then set false, so
				// success returns false with an empty message.
				if (IsAdd == true)
				{
					CalculateSumMoney();

					tbAutoInput.Text = "";

					LenNumber = decimal.One;
					tbNumber.Text = LenNumber.ToString(myClass.GetDecimalPlacesFormatString());
					
					IsAdd = false;
					ErrorMessage = "";
				}
			}

			MyConnection.Close();

			return IsAdd;
		}
		
		/// <summary>
		/// Frees the components container only when disposing is true, then lets the base Form
		/// dispose itself.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
