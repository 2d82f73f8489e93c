/*
 * Lets a user add products to a stock-adjustment list and then delete or edit its lines, using the
 * in-memory StockAdjustDDataSet along with its SN and Expire tables. AutoInput takes the typed
 * text and tries a barcode (only when barcode mode is on), then a product code, then a partial
 * name search. It stops at the first step that adds a row, finds a duplicate or hands over to the
 * product picker dialog. Every added line gets a running Item number. Deleting lines renumbers
 * Item across all three tables so that SN and Expire rows stay linked to the right line. After any
 * change to the list the summary is recalculated.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace ZenviTra
{
	public partial class fStockAdjustment : System.Windows.Forms.Form
	{
		/// <summary>
		/// Handles the entered text through a chain of lookups that share one rule: Status stays
		/// true while nothing has matched yet, and it becomes false once a step has finished the
		/// job or failed. A false Status with an empty message ends the chain without a popup. A
		/// false Status with a message shows that message as an error.
		/// </summary>
		private void AutoInput()
		{
			SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlCommand1 = sqlConnection1.CreateCommand();
			SqlDataReader myReader;
		
			bool Status = true;
			string MessageString = "";

			this.Cursor = Cursors.WaitCursor;

			// Trailing spaces are removed and the trimmed text is written back, so the exact-match
			// barcode and product code queries below see the same value the user sees.
			tbAutoInput.Text = tbAutoInput.Text.TrimEnd();
			
			//ตรวจสอบดูว่าพิมพ์อะไรมาไหม
			if (Status)
			{
				// The hint names barcodes only when barcode mode is on, so with that mode off the
				// prompt lists only product code or name.
				if (tbAutoInput.Text == "")
				{
					Status = false;
					MessageString = "";
					if (myClass.bCanUseBarcodeProduct)
					{
						if (MessageString != "")
						{
							MessageString = MessageString + " หรือ ";
						}
						MessageString = MessageString + "Barcode สินค้า";
					}
					if (MessageString != "")
					{
						MessageString = MessageString + " หรือ ";
					}
					MessageString = MessageString + "รหัสสินค้า หรือ ชื่อสินค้า\nก่อนกดปุ่ม Enter!";
					MessageString = "กรุณาป้อน\n" + MessageString;
				}
			}

			//ลอง OpenConnection ก่อน
			if (Status)
			{
				// This connection is used only by the name search further down; the two add
				// helpers open their own. If opening it fails, Status is false, every later step
				// is skipped and the exception text is shown.
				try
				{
					sqlConnection1.Open();
				}
				catch (Exception Ex)
				{
					Status = false;
					MessageString = Ex.Message;
				}
			}			

			//===== ตรวจดูว่า เป็น Barcode หรือเปล่า =====
			//===== ถ้าตั้งเป็นโหมดใช้ Barcode จะเอา Text Box ไปเช็คกับ Barcode ก่อน
			if(myClass.bCanUseBarcodeProduct)
			{
				// The helper returns true only when no product has this barcode, which lets the
				// product code check run next. It returns false after adding a row or on a
				// duplicate, and the out message overwrites MessageString either way.
				if (Status)
				{
					Status = AddBarcodeToStockAdjustD(out MessageString);
				}
			}

			//===== ตรวจดูว่า เป็น ProductCode หรือเปล่า =====
			
			if (Status)
			{
				// Reached only when the barcode step did not handle the input, or when barcode
				// mode is off.
				Status = AddProductCodeToStockAdjustD(out MessageString);
			}

			//===== ถ้าเช็ค Barcode แล้ว หา และ เช็คกับ ProductCode แล้ว ยังไม่พบสินค้า ให้หาจากชื่อ =====
			
			if (Status)
			{
				try
				{
					// The name is wrapped in wildcards on both sides and only products whose
					// Status is NULL qualify. The query only tests whether any match exists;
					// choosing the actual product is left to the fProduct dialog.
					sqlCommand1.CommandText = "SELECT Top 1Product.PN FROM Product WHERE Product.Name LIKE N'%' + @Name + N'%' AND Status IS NULL";
					sqlCommand1.Parameters.AddWithValue("@Name", tbAutoInput.Text);
					myReader = sqlCommand1.ExecuteReader();
					if (myReader.HasRows)
					{
						//found some records
						//may be found more than 1 records. So have to show fProduct
						
						fProduct fP = new fProduct();
						
						// The dialog receives this form and the same StockAdjustD data set, so any
						// rows it adds land directly in this list. The mode value is passed
						// through unchanged.
						fP.fPStockAdjustment = this;
						fP.iMode = 17;
						fP.WindowState = FormWindowState.Normal;
						fP.myClass = this.myClass;
						fP.lLoginONumber = this.lLoginONumber;
						fP.StockAdjustDDataSet = this.StockAdjustDDataSet;

						fP.tbName.Text = tbAutoInput.Text;
						// After the modal dialog closes, the summary is recomputed and the input
						// is cleared. Status becomes false with an empty message, so nothing pops
						// up whether or not the user picked anything.
						fP.ShowDialog();
						
						CalculateSummary();
						tbAutoInput.Text="";

						Status = false;
						MessageString = "";						
					}
					myReader.Close();
				}
				catch (Exception Ex)
				{		
					Status = false;
					MessageString = Ex.Message;
				}
			}

			//===== จบการเช็ค Barcode และ Product Code หาก Job ยังไม่ถูกปฏิเสธ ให้ถือว่า ไม่พบข้อมูล =====
			
			if (Status)
			{
				// A Status that is still true here means no barcode, product code or name matched.
				Status = false;
				MessageString = "ไม่พบข้อมูลที่ป้อน !";
			}
			
			

			//ปิด Connection
			sqlConnection1.Close();
			
			this.Cursor = Cursors.Default;

			//มี Error Message หรือไม่
			if (!Status)
			{
				// An empty message means the input was already handled, so no box is shown.
				if (MessageString!="")
				{
					MessageBox.Show(MessageString, "Error Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					// Selecting the text lets the next scan or keystroke replace the rejected
					// input.
					if (tbAutoInput.Focused)
					{
						tbAutoInput.SelectAll();
					}
				}
			}

		}

		/// <summary>
		/// Looks up the input as a barcode, first in Product and then in JoinBarcode, and appends
		/// one StockAdjustD row for the match. Returns true with an empty message when neither
		/// table matches. Returns false with a message when the product is already in the list, and
		/// false with an empty message after a row is added.
		/// </summary>
		private bool AddBarcodeToStockAdjustD(out string ErrorMessage) 
		{	
			//Barcode ไม่เหมือน ProductCode ตรงที่ Barcode เป็น UNIQUE แต่ ProductCode ไม่จำเป็นต้องเป็น UNIQUE
			//ดังนั้นเวลา user ป้อนในแถว Barcode ต้องหา Barcode ใน Product และใน JoinBarcode
			SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlCommand1 = sqlConnection1.CreateCommand();
			SqlDataReader myReader;
			
			DateTime dToday = DateTime.Now;
			Int64 Pn = 0;
			Int32 Item = 1;
			Decimal NumStockInPn;
			NumStockInPn = 0;

			Decimal NumStockNSInPn;
			NumStockNSInPn = 0;

			Decimal NumStockSInPn;
			NumStockSInPn = 0;

			string Name = "";
			string SUnit = "";
		
			bool ProductFound = false;
			DataRow[] foundRows1 = null;

			bool bAllowDecimal = false;

			bool Status = true;

			int iTemp = 0;

			string ProductCode = "";
			string Barcode = "";
		
			Decimal CurrBuyPrice;
			CurrBuyPrice = 0;

			Decimal dL_StClosed_P_LTKbuyqty;
			dL_StClosed_P_LTKbuyqty = 0;

			Decimal prePrice;
			prePrice = 0;

			Decimal NumCount;
			NumCount = 0;

			ErrorMessage = "";

			//ลอง OpenConnection ก่อน
			sqlConnection1.Open();

			//หา Item ที่มากสุด และให้ Item นี้ เป็น Item ของสินค้าใหม่
			foundRows1 = StockAdjustDDataSet.Tables["StockAdjustD"].Select("", "Item DESC");
			// The new line number is the highest existing Item plus one; for example, Items 1, 2
			// and 5 give 6. An empty table gives 1.
			Item = 1;
			if (foundRows1.Length >= 1) 
			{
				Item = 1 + Convert.ToInt32(foundRows1[0]["Item"]);				
			}
			
			//ดึงข้อมูล Product ASAP
			sqlCommand1.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(Product.SUnit) AS 'SUnit',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product WHERE Barcode=@Barcode";
			// This parameter stays in the command's collection and is reused by the JoinBarcode
			// query below, which uses the same @Barcode name.
			sqlCommand1.Parameters.AddWithValue("@Barcode", tbAutoInput.Text);
			myReader = sqlCommand1.ExecuteReader();
			//if found rows in the database
			if(myReader.Read())
			{
				iTemp = myReader.GetOrdinal("PN");
				// PN is read as a 32-bit value and widened into the Int64 Pn.
				Pn = myReader.GetInt32(iTemp);

				iTemp = myReader.GetOrdinal("ProductCode");
				ProductCode = "";
				if (!myReader.IsDBNull(iTemp)) 
				{
					ProductCode = myReader.GetString(iTemp).TrimEnd();
				}
				

				iTemp = myReader.GetOrdinal("Barcode");
				Barcode = "";
				if (!myReader.IsDBNull(iTemp)) 
				{
					Barcode = myReader.GetString(iTemp).TrimEnd();
				}				

				iTemp = myReader.GetOrdinal("Name");
				Name = myReader.GetString(iTemp).TrimEnd();

				iTemp = myReader.GetOrdinal("SUnit");
				SUnit = myReader.GetString(iTemp).TrimEnd();

				iTemp = myReader.GetOrdinal("AllowDecimal");
				bAllowDecimal = myReader.GetBoolean(iTemp);

				ProductFound = true;
			}
			myReader.Close();
			
			//if Product related with this barcode is not found, try to look at JoinBarcode
			if(!ProductFound)
			{
				// This is the fallback for extra barcodes: JoinBarcode maps a barcode to a PN, and
				// the product's details come from Product through the join.
				sqlCommand1.CommandText = "SELECT JoinBarcode.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(Product.SUnit) AS 'SUnit',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM JoinBarcode LEFT OUTER JOIN Product ON Product.PN = JoinBarcode.PN WHERE JoinBarcode.Barcode=@Barcode";
				myReader = sqlCommand1.ExecuteReader();
				//if found rows in the database
				if(myReader.Read())
				{
					iTemp = myReader.GetOrdinal("PN");
					Pn = myReader.GetInt32(iTemp);

					iTemp = myReader.GetOrdinal("ProductCode");
					ProductCode = "";
					if (!myReader.IsDBNull(iTemp)) 
					{
						ProductCode = myReader.GetString(iTemp).TrimEnd();
					}

					iTemp = myReader.GetOrdinal("Barcode");
					Barcode = "";
					if (!myReader.IsDBNull(iTemp)) 
					{
						Barcode = myReader.GetString(iTemp).TrimEnd();
					}				

					iTemp = myReader.GetOrdinal("Name");
					Name = myReader.GetString(iTemp).TrimEnd();

					iTemp = myReader.GetOrdinal("SUnit");
					SUnit = myReader.GetString(iTemp).TrimEnd();

					iTemp = myReader.GetOrdinal("AllowDecimal");
					bAllowDecimal = myReader.GetBoolean(iTemp);

					iTemp = myReader.GetOrdinal("SUnit");
					SUnit = myReader.GetString(iTemp).TrimEnd();

					ProductFound = true;
				}
				myReader.Close();
			}

			// Not finding the product is not an error here; returning true lets AutoInput go on to
			// the product code check.
			if(!ProductFound)
			{
				Status = true;
				ErrorMessage = "";
			}
			else
			{
				//Check Have Product Added To List or Not
				if(Status)
				{
					// Each PN may appear in the list only once, so a product that is already
					// present is rejected with a message instead of being added again.
					foundRows1 = StockAdjustDDataSet.Tables["StockAdjustD"].Select("PN = " + Pn.ToString());
					if (foundRows1.Length >= 1) 
					{
						Status = false;
						ErrorMessage = "สินค้า ID = " + Pn.ToString() + " ชื่อ = \"" + Name + "\" มีอยู่ในรายการที่จะปรับยอดอยู่แล้ว !" + "\n";
					}	
				}
				
				if(Status)
				{
					// Of the two values returned, only the second is stored, and it goes into the
					// row's BuyPrice column.
					myClass.GetLastBuyPrice(Pn, out CurrBuyPrice, out dL_StClosed_P_LTKbuyqty);
					
					NumStockInPn = 0;
					NumStockNSInPn = 0;
					NumStockSInPn = 0;
					// SUM without GROUP BY returns one row even when the branch has no stock rows
					// for this PN. In that case the sums are NULL and the IsDBNull checks leave
					// the totals at zero.
					sqlCommand1.CommandText = "SELECT SUM(Stock.Number) AS 'NumStock',SUM(Stock.NumberNS) AS 'NumStockNS',SUM(Stock.NumberS) AS 'NumStockS' FROM Stock WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString() + " AND Stock.PN = " + Pn.ToString();
					myReader = sqlCommand1.ExecuteReader();
					//if found rows in the database
					if(myReader.Read())
					{
						iTemp = myReader.GetOrdinal("NumStock");
						if (!myReader.IsDBNull(iTemp)) 
						{
							NumStockInPn = myReader.GetDecimal(iTemp);
						}

						iTemp = myReader.GetOrdinal("NumStockNS");
						if (!myReader.IsDBNull(iTemp)) 
						{
							NumStockNSInPn = myReader.GetDecimal(iTemp);
						}

						iTemp = myReader.GetOrdinal("NumStockS");
						if (!myReader.IsDBNull(iTemp)) 
						{
							NumStockSInPn = myReader.GetDecimal(iTemp);
						}
					}
					myReader.Close();

					DataRow myRow2=null;
					myRow2 = StockAdjustDDataSet.Tables["StockAdjustD"].NewRow();
					myRow2["Item"]=Item;
					myRow2["PN"]=Pn;
					myRow2["ProductCode"]=ProductCode;
					myRow2["Barcode"]=Barcode;
					myRow2["Name"]=Name;
					myRow2["NumStock"] = NumStockInPn;
					myRow2["SUnitStock"] = SUnit;

					// The counted quantity starts at the current stock, but never below zero. For
					// example, a stock of 12 gives a count of 12, and a stock of -3 gives a count
					// of 0.
					if(NumStockInPn <= 0)
					{
						NumCount = 0;
					}
					else
					{
						NumCount = NumStockInPn;
					}
					myRow2["NumCount"] = NumCount;		
					// The count is recorded in the small unit with one small unit per count unit,
					// so NumCount and NumStock can be compared directly.
					myRow2["LUnitCount"] = SUnit;
					myRow2["NumSPerLUnit"] = 1;

					// The adjustment is the count minus the stock. With the examples above, a
					// stock of 12 gives an adjustment of 0, and a stock of -3 gives 0 - (-3) = 3.
					NumCount = NumCount - NumStockInPn;
					myRow2["NumAdjust"]= NumCount;
					myRow2["SUnitAdjust"] = SUnit;
					myRow2["BuyPrice"]= dL_StClosed_P_LTKbuyqty;
					myRow2["NumStockNS"] = NumStockNSInPn;
					myRow2["NumStockS"] = NumStockSInPn;
					myRow2["AllowDecimal"]= bAllowDecimal;
					myRow2["Comment"]="";
					StockAdjustDDataSet.Tables["StockAdjustD"].Rows.Add(myRow2);

					// Moves the grid's current row to the last row so the user lands on the line
					// just added.
					dtGProduct.Row=dtGProduct.RowCount-1;
					dtGProduct.AutoSizeColumns();

		
					lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
	
					CalculateSummary();

					// A false Status with an empty message tells AutoInput that the input was
					// handled and no further lookup or popup is needed.
					Status = false;
					ErrorMessage = "";

					tbAutoInput.Text="";
				}
			}

			sqlConnection1.Close();
			return Status;
		}

		
		/// <summary>
		/// Works the same way as AddBarcodeToStockAdjustD, but matches Product.ProductCode exactly
		/// and has no JoinBarcode fallback. It uses the same return rule: true when not found,
		/// false on a duplicate or after a row is added.
		/// </summary>
		private bool AddProductCodeToStockAdjustD(out string ErrorMessage) 
		{	
			SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlCommand1 = sqlConnection1.CreateCommand();
			SqlDataReader myReader;
			
			DateTime dToday = DateTime.Now;
			Int64 Pn = 0;
			Int32 Item = 1;
			Decimal NumStockInPn;
			NumStockInPn = 0;

			Decimal NumStockNSInPn;
			NumStockNSInPn = 0;
			Decimal NumStockSInPn;
			NumStockSInPn = 0;

			string Name = "";
			string SUnit = "";
			bool ProductFound = false;
			DataRow[] foundRows1 = null;

			bool bAllowDecimal = false;

			bool Status = true;

			int iTemp = 0;

			string ProductCode = "";
			string Barcode = "";

			Decimal CurrBuyPrice;
			CurrBuyPrice = 0;

			Decimal dL_StClosed_P_LTKbuyqty;
			dL_StClosed_P_LTKbuyqty = 0;

			Decimal prePrice;
			prePrice = 0;

			Decimal NumCount;
			NumCount = 0;

			ErrorMessage = "";

			//ลอง OpenConnection ก่อน
			sqlConnection1.Open();

			//หา Item ที่มากสุด และให้ Item นี้ เป็น Item ของสินค้าใหม่
			foundRows1 = StockAdjustDDataSet.Tables["StockAdjustD"].Select("", "Item DESC");
			Item = 1;
			if (foundRows1.Length >= 1) 
			{
				Item = 1 + Convert.ToInt32(foundRows1[0]["Item"]);				
			}
			
			//ดึงข้อมูล Product ถ้าเช็กผ่านทั้งหมดแล้ว ให้เพิ่มเข้าสู่รายการ
			sqlCommand1.CommandText = "SELECT Product.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(Product.SUnit) AS 'SUnit',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product WHERE ProductCode=@ProductCode";
			sqlCommand1.Parameters.AddWithValue("@ProductCode", tbAutoInput.Text);
			// ProductCode is not unique, so when several products share the code, only the first
			// row the reader returns is used.
			myReader = sqlCommand1.ExecuteReader();
			//ไม่เช็คระยะเวลาในการขาย เพราะไม่ใช่การขาย
			if(myReader.Read())
			{
				iTemp = myReader.GetOrdinal("PN");
				Pn = myReader.GetInt32(iTemp);

				iTemp = myReader.GetOrdinal("ProductCode");
				ProductCode = "";
				if (!myReader.IsDBNull(iTemp)) 
				{
					ProductCode = myReader.GetString(iTemp).TrimEnd();
				}
				

				iTemp = myReader.GetOrdinal("Barcode");
				Barcode = "";
				if (!myReader.IsDBNull(iTemp)) 
				{
					Barcode = myReader.GetString(iTemp).TrimEnd();
				}				

				iTemp = myReader.GetOrdinal("Name");
				Name = myReader.GetString(iTemp).TrimEnd();

				iTemp = myReader.GetOrdinal("SUnit");
				SUnit = myReader.GetString(iTemp).TrimEnd();

				iTemp = myReader.GetOrdinal("AllowDecimal");
				bAllowDecimal = myReader.GetBoolean(iTemp);

				ProductFound = true;
			}
			myReader.Close();
			
			// Returning true here passes control to the name search in AutoInput.
			if(!ProductFound)
			{
				Status = true;
				ErrorMessage = "";
			}
			else
			{
				//Check Have Product Added To List or Not
				if(Status)
				{
					foundRows1 = StockAdjustDDataSet.Tables["StockAdjustD"].Select("PN = " + Pn.ToString());
					if (foundRows1.Length >= 1) 
					{
						Status = false;
						ErrorMessage = "สินค้า ID = " + Pn.ToString() + " ชื่อ = \"" + Name + "\" มีอยู่ในรายการที่จะปรับยอดอยู่แล้ว !" + "\n";
					}	
				}
				
				if(Status)
				{
					myClass.GetLastBuyPrice(Pn, out CurrBuyPrice, out dL_StClosed_P_LTKbuyqty);

					NumStockInPn = 0;
					NumStockNSInPn = 0;
					NumStockSInPn = 0;
					sqlCommand1.CommandText = "SELECT SUM(Stock.Number) AS 'NumStock',SUM(Stock.NumberNS) AS 'NumStockNS',SUM(Stock.NumberS) AS 'NumStockS' FROM Stock WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString() + " AND Stock.PN = " + Pn.ToString();
					myReader = sqlCommand1.ExecuteReader();
					//if found rows in the database
					if(myReader.Read())
					{
						iTemp = myReader.GetOrdinal("NumStock");
						if (!myReader.IsDBNull(iTemp)) 
						{
							NumStockInPn = myReader.GetDecimal(iTemp);
						}

						iTemp = myReader.GetOrdinal("NumStockNS");
						if (!myReader.IsDBNull(iTemp)) 
						{
							NumStockNSInPn = myReader.GetDecimal(iTemp);
						}

						iTemp = myReader.GetOrdinal("NumStockS");
						if (!myReader.IsDBNull(iTemp)) 
						{
							NumStockSInPn = myReader.GetDecimal(iTemp);
						}						
					}
					myReader.Close();

					DataRow myRow2=null;
					myRow2 = StockAdjustDDataSet.Tables["StockAdjustD"].NewRow();
					myRow2["Item"]=Item;
					myRow2["PN"]=Pn;
					myRow2["ProductCode"]=ProductCode;
					myRow2["Barcode"]=Barcode;
					myRow2["Name"]=Name;
					myRow2["NumStock"] = NumStockInPn;
					myRow2["SUnitStock"] = SUnit;					

					// Applies the same rules as the barcode path: the count starts at the stock
					// clamped to zero, and the adjustment is the count minus the stock.
					if(NumStockInPn <= 0)
					{
						NumCount = 0;
					}
					else
					{
						NumCount = NumStockInPn;
					}					

					myRow2["NumCount"] = NumCount;		
					myRow2["LUnitCount"] = SUnit;
					myRow2["NumSPerLUnit"] = 1;

					NumCount = NumCount - NumStockInPn;
					myRow2["NumAdjust"]= NumCount;
					myRow2["SUnitAdjust"] = SUnit;
					myRow2["BuyPrice"]= dL_StClosed_P_LTKbuyqty;
					myRow2["NumStockNS"] = NumStockNSInPn;
					myRow2["NumStockS"] = NumStockSInPn;
					myRow2["AllowDecimal"]= bAllowDecimal;
					myRow2["Comment"]="";
					StockAdjustDDataSet.Tables["StockAdjustD"].Rows.Add(myRow2);

					dtGProduct.Row=dtGProduct.RowCount-1;
					dtGProduct.AutoSizeColumns();
					
					lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
					
					CalculateSummary();

					Status = false;
					ErrorMessage = "";

					tbAutoInput.Text="";
				}
			}

			sqlConnection1.Close();
			return Status;
		}


		/// <summary>
		/// Opens the stock picker on the same StockAdjustD data set, so rows are added by that form
		/// rather than here. The mode value is passed as is.
		/// </summary>
		private void btAddFromStock_Click(object sender, System.EventArgs e)
		{	
			fStock f = new fStock();
			f.fPStockAdjustment = this;
			f.iMode = 6;
			f.WindowState = FormWindowState.Normal;
			f.myClass = this.myClass;
			f.lLoginONumber = this.lLoginONumber;
			f.StockAdjustDDataSet = this.StockAdjustDDataSet;
			f.ShowDialog();
			// The summary is refreshed and the grid focused only when the list has at least one
			// line after the picker closes.
			if (dtGProduct.RowCount>0)
			{
                CalculateSummary();
                dtGProduct.Focus();
			}
		}

		private void btDelete_Click(object sender, System.EventArgs e)
		{
			btDeleteClick();
		}

		/// <summary>
		/// Deletes the selected lines, after confirmation that defaults to No. It removes the
		/// matching SN and Expire rows as well, then renumbers Item so the remaining lines run 1,
		/// 2, 3 and so on without gaps.
		/// </summary>
		private void btDeleteClick()
		{
			DataRow[] foundDataSetRow;

			//ถ้ามี รายการที่ ต้องการ จะลบ
			if (dtGProduct.SelectedItems.Count>0)
			{
				//ถามว่าจะลบจริงๆนะ
				if (MessageBox.Show("คุณต้องการลบรายการ สินค้า ที่ได้เลือกไว้ ใช่หรือไม่?","Comfirm message",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					Int32 iItem1 =0, iItem2 = 0;
					Int32 iPosition = 0;

					//ลบ ใน DataSet
					foundDataSetRow = null;

					// All Item values are read from the grid before anything is deleted, because
					// deleting rows shifts grid positions and would make the selected positions
					// point at other lines.
					Int32[] ItemToDelete = new Int32[dtGProduct.SelectedItems.Count];
					this.Cursor = Cursors.WaitCursor;
					//หา Item ทั้งหมดที่ต้องการลบไว้ก่อน
					for (Int32 i = 0; i<dtGProduct.SelectedItems.Count; i++)
					{
						ItemToDelete[i] = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.SelectedItems[i].Position).Cells["Item"].Value);
					}

					//ทำการ ลบทีละ Item StockAdjustD
					for (Int32 i = 0; i<ItemToDelete.Length; i++)
					{
						// Calling AcceptChanges after Delete removes the rows from the table
						// entirely instead of leaving them marked as Deleted, so later Selects and
						// the renumbering see only the remaining lines.
						foundDataSetRow = StockAdjustDDataSet.Tables["StockAdjustD"].Select("Item = " + ItemToDelete[i].ToString());
						for (int iRecord = 0; iRecord < foundDataSetRow.Length; iRecord ++)
						{
							foundDataSetRow[iRecord].Delete();
						}
						StockAdjustDDataSet.Tables["StockAdjustD"].AcceptChanges();
					}

					//ทำการ ลบทีละ Item SN
					for (Int32 i = 0; i<ItemToDelete.Length; i++)
					{
						// SN and Expire rows belong to a line through its Item number, so they are
						// removed for the same Items.
						foundDataSetRow = SNDataSet.Tables["SN"].Select("Item = " + ItemToDelete[i].ToString());
						for (int iRecord = 0; iRecord < foundDataSetRow.Length; iRecord ++)
						{
							foundDataSetRow[iRecord].Delete();
						}
						SNDataSet.Tables["SN"].AcceptChanges();
					}

					//ทำการ ลบทีละ Item Expire
					for (Int32 i = 0; i<ItemToDelete.Length; i++)
					{
						foundDataSetRow = ExpireDataSet.Tables["Expire"].Select("Item = " + ItemToDelete[i].ToString());
						for (int iRecord = 0; iRecord < foundDataSetRow.Length; iRecord ++)
						{
							foundDataSetRow[iRecord].Delete();
						}
						ExpireDataSet.Tables["Expire"].AcceptChanges();
					}

					// The renumbering walks the grid in order and gives each line the number
					// position + 1. For example, Items 1, 2, 3, 4 with 2 deleted leave 1, 3, 4:
					// position 1 changes 3 to 2, and position 2 changes 4 to 3. The same change is
					// applied to SN and Expire so their links follow the line.
					for (iPosition = 0; iPosition<dtGProduct.RowCount; iPosition++)
					{
						iItem1 = Convert.ToInt32(dtGProduct.GetRow(iPosition).Cells["Item"].Value);
						if (iPosition + 1 != iItem1)
						{
							iItem2 = iPosition+1;

							foundDataSetRow = StockAdjustDDataSet.Tables["StockAdjustD"].Select("Item=" + iItem1.ToString());
							for (int i = 0; i < foundDataSetRow.Length; i ++)
							{
								foundDataSetRow[i]["Item"] = iItem2;
							}
							

							foundDataSetRow = SNDataSet.Tables["SN"].Select("Item=" + iItem1.ToString());
							for (int i = 0; i < foundDataSetRow.Length; i ++)
							{
								foundDataSetRow[i]["Item"] = iItem2;
							}

							foundDataSetRow = ExpireDataSet.Tables["Expire"].Select("Item=" + iItem1.ToString());
							for (int i = 0; i < foundDataSetRow.Length; i ++)
							{
								foundDataSetRow[i]["Item"] = iItem2;
							}
						}
					}
	
					// The count label uses the grid's row count after the deletions.
					lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";

					CalculateSummary();

					this.Cursor = Cursors.Default;
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ สินค้า ที่ต้องการลบ ก่อนกดปุ่ม Delete","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}

		}

		private void btEdit_Click(object sender, System.EventArgs e)
		{
			btEditClick();
		}

		/// <summary>
		/// Opens the line editor only when exactly one line is selected. It passes the current grid
		/// position and shows the previous, current and next lines in panels 1, 2 and 3.
		/// </summary>
		private void btEditClick()
		{

			if (dtGProduct.SelectedItems.Count==1)
			{
				Int32 CurrPosition;
				
				//---Show form----
				
				fStockAdjustmentProductEdit f = new fStockAdjustmentProductEdit();
				// The editor gets the grid's current row position, which is also the row whose
				// values fill the middle panel.
				CurrPosition = dtGProduct.Row;
				//หา ตำแหน่งนี้
				f.iPosition = CurrPosition;
				f.fParent = this;
				f.lLoginONumber = this.lLoginONumber;
				f.myClass = this.myClass;
				f.m_bCanViewCost = this.m_bCanViewCost;
				f.StockAdjustDDataSet = this.StockAdjustDDataSet;
		
		
				//Current StockAdjustD
				f.lbItem2.Text = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value).ToString();
				f.lbProductName2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
				f.lbNumStock2.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
				f.lbSUnitStock2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["SUnitStock"].Value).TrimEnd();
				f.tbNumCount2.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumCount"].Value).ToString(myClass.GetDecimalPlacesFormatString());
				f.lbLUnitCount2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["LUnitCount"].Value).TrimEnd();
				f.tbBuyPrice2.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["BuyPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
				f.lbNumAdjust2.Text = Convert.ToDecimal(dtGProduct.GetRow(dtGProduct.Row).Cells["NumAdjust"].Value).ToString(myClass.GetDecimalPlacesFormatString());
				f.lbSUnitAdjust2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["SUnitAdjust"].Value).TrimEnd();
				f.tbComment2.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Comment"].Value).TrimEnd();

				// The previous-line panel is filled only when the current row is not the first;
				// otherwise it keeps whatever text it had.
				if (CurrPosition > 0)
				{
					//Previous StockAdjustD
					f.lbItem1.Text = Convert.ToInt32(dtGProduct.GetRow(CurrPosition - 1).Cells["Item"].Value).ToString();
					f.lbProductName1.Text = Convert.ToString(dtGProduct.GetRow(CurrPosition - 1).Cells["Name"].Value).TrimEnd();
					f.lbNumStock1.Text = Convert.ToDecimal(dtGProduct.GetRow(CurrPosition - 1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbSUnitStock1.Text = Convert.ToString(dtGProduct.GetRow(CurrPosition - 1).Cells["SUnitStock"].Value).TrimEnd();
					f.lbNumCount1.Text = Convert.ToDecimal(dtGProduct.GetRow(CurrPosition - 1).Cells["NumCount"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbLUnitCount1.Text = Convert.ToString(dtGProduct.GetRow(CurrPosition - 1).Cells["LUnitCount"].Value).TrimEnd();
					f.lbBuyPrice1.Text = Convert.ToDecimal(dtGProduct.GetRow(CurrPosition - 1).Cells["BuyPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbNumAdjust1.Text = Convert.ToDecimal(dtGProduct.GetRow(CurrPosition - 1).Cells["NumAdjust"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbSUnitAdjust1.Text = Convert.ToString(dtGProduct.GetRow(CurrPosition - 1).Cells["SUnitAdjust"].Value).TrimEnd();
					f.lbComment1.Text = Convert.ToString(dtGProduct.GetRow(CurrPosition - 1).Cells["Comment"].Value).TrimEnd();
				
				}
		
				// The next-line panel is filled only when the current row is not the last.
				if (CurrPosition < dtGProduct.RowCount-1)
				{
					//Next StockAdjustD
					f.lbItem3.Text = Convert.ToInt32(dtGProduct.GetRow(CurrPosition + 1).Cells["Item"].Value).ToString();
					f.lbProductName3.Text = Convert.ToString(dtGProduct.GetRow(CurrPosition + 1).Cells["Name"].Value).TrimEnd();
					f.lbNumStock3.Text = Convert.ToDecimal(dtGProduct.GetRow(CurrPosition + 1).Cells["NumStock"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbSUnitStock3.Text = Convert.ToString(dtGProduct.GetRow(CurrPosition + 1).Cells["SUnitStock"].Value).TrimEnd();
					f.lbNumCount3.Text = Convert.ToDecimal(dtGProduct.GetRow(CurrPosition + 1).Cells["NumCount"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbLUnitCount3.Text = Convert.ToString(dtGProduct.GetRow(CurrPosition + 1).Cells["LUnitCount"].Value).TrimEnd();
					f.lbBuyPrice3.Text = Convert.ToDecimal(dtGProduct.GetRow(CurrPosition + 1).Cells["BuyPrice"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbNumAdjust3.Text = Convert.ToDecimal(dtGProduct.GetRow(CurrPosition + 1).Cells["NumAdjust"].Value).ToString(myClass.GetDecimalPlacesFormatString());
					f.lbSUnitAdjust3.Text = Convert.ToString(dtGProduct.GetRow(CurrPosition + 1).Cells["SUnitAdjust"].Value).TrimEnd();
					f.lbComment3.Text = Convert.ToString(dtGProduct.GetRow(CurrPosition + 1).Cells["Comment"].Value).TrimEnd();
				}
				f.ShowDialog();
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ สินค้าที่ต้องการแก้ไขจำนวนสินค้าเพียง 1 รายการ ก่อนกดปุ่ม Edit (แก้ไขสินค้า)","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			
			// Focus returns to the grid only when it has rows, whether the editor ran or the
			// warning was shown.
			if(dtGProduct.RowCount>0)
			{
				dtGProduct.Focus();				
			}
			
			// Refreshes whatever depends on the selection, since the editor may have changed the
			// current line.
			dtGProductSelectionChanged();

		}

		/// <summary>
		/// Grid selection changes share the same handler body as the refresh after editing.
		/// </summary>
		private void dtGProduct_SelectionChanged(object sender, System.EventArgs e)
		{
			dtGProductSelectionChanged();
		}

	}
}
