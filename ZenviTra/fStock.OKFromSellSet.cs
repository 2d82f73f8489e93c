/*
 * Takes the rows selected in the stock grid and adds them either as components of a set on the
 * sale form fPSell or as lines on the stock-out bill of fPStockOut. Both paths read each row's
 * fields from dtGStock and reject any product whose AllowDecimal flag differs from lines already
 * held for the same PN. Both then look up the product's default unit in ProductUnit through one
 * SQL connection kept open across the loop, and fall back to the stock unit SUnit when the larger
 * unit would need more stock than is left. A rejected row gets a warning box and the loop moves on
 * to the next selection. GetNumSOut gives the stock-out path the stock-unit total already on the
 * bill, and the print button hands off to PrintStock.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.Drawing.Printing;

namespace ZenviTra
{
	public partial class fStock : System.Windows.Forms.Form
	{
		//...............................................Custom Procedure..................................
		private void OKFromSellSet()
		{
			// Adds each selected stock row as a component of the set line currently selected in
			// fPSell.dtGProduct, writing one row to SellD and a matching row to fPSell's
			// ProductSet table. m_dNumInput is the count per set, and the set's own Number
			// multiplies it when stock is checked.
			int i;
			SqlConnection MyConnection=new SqlConnection(myClass.ConnectionString);
			SqlCommand myCmd=MyConnection.CreateCommand();
			SqlDataReader myReader;
			System.DateTime TodayDate;
			decimal dLUnit;
			decimal dPriceBD;
			string strLUnit;
			decimal dSellPrice;
			// dBackPrice holds Price1 of the default unit and is read only when bUnitPrice was set
			// in the same pass.
			decimal dBackPrice=0;
			bool bUnitPrice=false;
			long lPN=0;
			string strName="";
			DataRow[] foundRow=null;
			long lCurrentItem=0;
			long lCurrentSItem=1;
			bool bAllowDecimal=false;
			bool bAddAccept=true;
			string strMsg="";
			decimal dNumHave;
			decimal dPNumSOut;
			decimal dNumSell=0;
			decimal dNumSOut=0;
			decimal dNumSet=0;
			string strProductCode="";
			string strBarcode="";
			decimal dNumAdd=0;
			long lProductGroupID=0;
			long lBrandID=0;
			// ActiveMin and MinNumber fill the alert columns of the new rows and are assigned only
			// when fPSell.iSellShowNumStock is 1.
			bool ActiveMin=false;
			decimal MinNumber=0;
			
			bool bCanCollectPoint=false;
			decimal dPoint;
			string strProductColorName="";
			string strProductSizeName="";
			// bVatStatus is not changed anywhere below, so every SellD row added here is written
			// with VatStatus true.
			bool bVatStatus=true;

			
			// The same input count applies to every selected row.
			dNumAdd=this.m_dNumInput;
			
			TodayDate=System.DateTime.Now;
			// One connection serves every ProductUnit query in the loop through myCmd and is
			// closed after the last row.
			MyConnection.Open();
			//.......................................
			for(i=0;i<this.dtGStock.SelectedItems.Count;i++)
			{
				// Values come from the grid row at the selected position, but the null checks go
				// through the Stock table row at that grid row's RowIndex, so the grid rows must
				// line up with the rows of that table.
				lPN=Convert.ToInt32(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["PN"].Value);
				strProductCode="";
				if(!this.StockDataSet.Tables["Stock"].Rows[this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).RowIndex].IsNull("ProductCode"))
				{
					strProductCode=Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
				}

				strBarcode="";
				if(!this.StockDataSet.Tables["Stock"].Rows[this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).RowIndex].IsNull("Barcode"))
				{
					strBarcode=Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
				}

				strName=Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
				if(!this.StockDataSet.Tables["Stock"].Rows[this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName"))
				{
					strProductColorName=Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd();
				}
				else
				{
					strProductColorName="";
				}
				if(!this.StockDataSet.Tables["Stock"].Rows[this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName"))
				{
					strProductSizeName=Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd();
				}
				else
				{
					strProductSizeName="";
				}
				dNumSell=0;
			
				strLUnit=Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
				// Until a usable default unit is found, the line is counted in the stock unit
				// SUnit at one stock unit per unit.
				dLUnit=1;
				dNumHave=Convert.ToDecimal(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["Number"].Value);
				dPNumSOut=Convert.ToDecimal(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["NumberS"].Value);
				// dPriceBD is stock on hand minus NumberS and is stored in NumStockNS, not in a
				// price column.
				dPriceBD=dNumHave-dPNumSOut;

				bAllowDecimal=Convert.ToBoolean(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["AllowDecimal"].Value);
				lProductGroupID=Convert.ToInt32(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["GroupID"].Value);
				lBrandID=Convert.ToInt32(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["BrandID"].Value);
				bCanCollectPoint=Convert.ToBoolean(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["CanCollectPoint"].Value);
				dPoint=Convert.ToDecimal(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["Point"].Value);
				// Each row starts out accepted, and each check below runs only while nothing has
				// failed, so strMsg holds the first failure.
				bAddAccept=true;

				if(bAddAccept)
				{ 
					// Check order: a fractional input for an integer-only product, then a clash
					// with the AllowDecimal flag of existing SellD lines, then a fractional set
					// count.
					if(!bAllowDecimal)
					{
						if(!myClass.IsInteger(dNumAdd))  //และถ้าจำนวนที่เพิ่มเข้ามาเป็นเลขทศนิยม
						{
							bAddAccept=false;
							strMsg="สินค้า ID = "+(lPN).ToString()+"\nชื่อ = "+strName+"\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนที่ป้อนมา = "+dNumAdd.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" เป็นเลขทศนิยม\nไม่สามารถเพิ่มรายการได้!";
						}
					}
				}
				if(bAddAccept)
				{ 
					if(bAllowDecimal)
					{
						// Finds SellD lines of the same PN whose AllowDecimal flag differs from
						// this product's; any match rejects the row, so all SellD lines of one PN
						// carry one flag.
						foundRow=this.SellDDataSet.Tables["SellD"].Select("PN = "+lPN.ToString()+" AND AllowDecimal = false");
					}
					else
					{
						foundRow=this.SellDDataSet.Tables["SellD"].Select("PN = "+lPN.ToString()+" AND AllowDecimal = true");
					}
					if(foundRow.Length!=0)
					{
						bAddAccept=false;
						strMsg="สินค้า ID = "+(lPN).ToString()+"\nชื่อ = "+strName+"\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
					}
				}
				if(bAddAccept)
				{
					decimal dNumSetPerUnit;
					// The set count is the Number of the selected fPSell.dtGProduct row; a
					// fractional count such as 1.5 is accepted only for products that allow
					// decimals.
					dNumSetPerUnit=Convert.ToDecimal(this.fPSell.dtGProduct.GetRow(this.fPSell.dtGProduct.Row).Cells["Number"].Value);
					if(!myClass.IsInteger(dNumSetPerUnit))
					{
						if(!bAllowDecimal)
						{
							bAddAccept=false;
							strMsg="สินค้า ID = "+(lPN).ToString()+"\nชื่อ = "+strName+"\nมีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม\nแต่จำนวนชุดที่ต้องการขาย = "+dNumSetPerUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"\nซึ่งเป็นจำนวนทศนิยม\nจึงไม่สามารถเพิ่มสินค้านี้ลงไปในชุดได้ !";
						}
					}
				}

				if(bAddAccept)
				{ 
					// Item ties the component to the selected set line, and SItem numbers the
					// components within that Item.
					lCurrentItem=Convert.ToInt32(this.fPSell.dtGProduct.GetRow(this.fPSell.dtGProduct.Row).Cells["Item"].Value);
					dNumSet=Convert.ToDecimal(this.fPSell.dtGProduct.GetRow(this.fPSell.dtGProduct.Row).Cells["Number"].Value);

					// With SItem sorted descending, the first match is the highest, so the new
					// SItem is that plus one, or 1 for the first component of the Item.
					foundRow=this.SellDDataSet.Tables["SellD"].Select("Item="+lCurrentItem.ToString(),"SItem DESC");
					lCurrentSItem=1;
					if(foundRow.Length!=0)
					{
						lCurrentSItem=1+Convert.ToInt32(foundRow[0]["SItem"]);
					}

					bUnitPrice=false;
					// Reads the product's UseDefault unit: its name, how many stock units one of
					// it holds, and Price1, which becomes the sale price.
					myCmd.CommandText="SELECT LUnit,NumSPerLUnit,Price1,Price2,Price3 FROM ProductUnit WHERE PN=@PN AND UseDefault=1";
					myCmd.Parameters.Clear();
					myCmd.Parameters.AddWithValue("@PN",lPN);
					myReader=myCmd.ExecuteReader();
					if(myReader.Read())
					{
						// When the product forbids decimals but the default unit's per-unit count
						// is fractional, this branch leaves the stock unit, 1 per unit and bUnitPrice
						// false, so the price comes from the grid.
						if(!bAllowDecimal && !myClass.IsInteger(myReader.GetDecimal(1)))  //ถ้าสินค้าใน Stock ไม่อนุญาติใช้เป็นทศนิยม และค่าใน ProductUnit.NumSPerLUnit จะไม่ยอมให้จำนวนของสินค้าเป็น
						{																 //ทศนิยม และจำนวนของสินค้าส่งลงไม่ใช่เลขจำนวนเต็ม
							
						}
						else
						{
							strLUnit=myReader.GetString(0).TrimEnd();
							// Round-tripping NumSPerLUnit through the decimal-places format string
							// keeps it to the places that format shows.
							dLUnit=Convert.ToDecimal(myReader.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
							dBackPrice=myReader.GetDecimal(2);
							bUnitPrice=true;
						}
					}
					// The reader is closed before the next row runs another ExecuteReader on this
					// command and connection.
					myReader.Close();

					// fPSell.GetNumSell supplies the amount of this PN already counted on the
					// bill, and the new need is added to it for the stock check.
					dNumSell=this.fPSell.GetNumSell(lPN);
					// The need in stock units is input × units per default unit × set count,
					// formatted after each multiply. For example, input 2, a unit of 12 and 3 sets
					// give 24 and then 72.
					dNumSOut=dNumAdd*dLUnit;
					dNumSOut=Convert.ToDecimal(dNumSOut.ToString(myClass.GetDecimalPlacesFormatString()));
					dNumSOut*=dNumSet;
					dNumSOut=Convert.ToDecimal(dNumSOut.ToString(myClass.GetDecimalPlacesFormatString()));
					// When that need does not fit the stock on hand, the line falls back to the
					// stock unit, one per unit, priced from the grid.
					if(dNumHave<dNumSell+dNumSOut)
					{
						strLUnit=Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
						dLUnit=1;
						bUnitPrice=false;

						// In mode 5 the need is recounted as input × set count, so the example
						// above becomes 2 × 3 = 6 instead of 72. A shortfall here rejects the row
						// with stock, bill and added figures.
						if(this.iMode==5)
						{
							dNumSOut=dNumAdd*dLUnit;
							dNumSOut=Convert.ToDecimal(dNumSOut.ToString(myClass.GetDecimalPlacesFormatString()));
							dNumSOut*=dNumSet;
							dNumSOut=Convert.ToDecimal(dNumSOut.ToString(myClass.GetDecimalPlacesFormatString()));
							if(dNumHave<dNumSell+dNumSOut)
							{
								bAddAccept=false;
								strMsg="สินค้า "+strName+"\nใน Stock มีเหลือ = "+dNumHave.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"\nและมีจำนวนที่ต้องการขายอยู่แล้วในบิล = "+dNumSell.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวนขายอีก "+dNumSOut.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" "+strLUnit+"\nจะทำให้สินค้ามีไม่พอขาย !";
							}
						}
						else
						{
							// In other modes the need becomes one stock unit per set, which is
							// dNumSet alone without the input, and the check below decides.
							dNumSOut=dLUnit*dNumSet;
							dNumSOut=Convert.ToDecimal(dNumSOut.ToString(myClass.GetDecimalPlacesFormatString()));
						}
					}
					// Both paths meet here: a need that fits adds the rows, and one that does not
					// builds the shortfall message.
					if(dNumHave>=dNumSell+dNumSOut)
					{
						

						if(this.fPSell.iSellShowNumStock==1)  //Show จน.ใน Stock แบบ นับแยกจน.ที่เบิก
						{
							//Show จน.เตือน
							MinNumber=myClass.GetNumAlert(lPN,myClass.BranchNumber);
							// GetNumAlert gives -1 when there is no alert level, which is stored
							// as ActiveMin false with MinNumber 0.
							if(MinNumber==-1)
							{
								ActiveMin=false;
								MinNumber=0;
							}
							else
							{
								ActiveMin=true;
							}
						}
						// The default unit's Price1 is used only when that unit was kept; after a
						// fallback or with no default unit, Price1 comes from the stock grid row.
						if(bUnitPrice)
						{
							dSellPrice=dBackPrice;
						}
						else
						{
							dSellPrice=Convert.ToDecimal(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["Price1"].Value);
						}

						DataRow myRow=null;
						// The SellD line is Type 1 with PriceBD, the discounts and Price all 0.
						// SellPrice carries the unit price, and Number carries the per-set input
						// rather than the stock-unit need.
						myRow=this.SellDDataSet.Tables["SellD"].NewRow();
					
						myRow["Type"]=1;
						myRow["Item"]=lCurrentItem;
						myRow["SItem"]=lCurrentSItem;
						myRow["LineText"]=null;
						myRow["PN"]=lPN;
						myRow["ProductCode"]=strProductCode;
						myRow["Barcode"]=strBarcode;
						myRow["Name"]=strName;
						myRow["ProductColorName"]=strProductColorName;
						myRow["ProductSizeName"]=strProductSizeName;
						myRow["Number"]=dNumAdd;
						myRow["LUnit"]=strLUnit;
						myRow["NumSPerLUnit"]=dLUnit;
						myRow["PriceBD"]=0;
						myRow["DiscountCash"]=0;
						myRow["DiscountPString"]=0;
						myRow["DiscountP"]=0;
						myRow["Price"]=0;
						myRow["SellPrice"]=dSellPrice;
						myRow["NumStock"]=dNumHave;
						myRow["NumStockNS"]=dPriceBD;
						myRow["NumStockS"]=dPNumSOut;
						myRow["AllowDecimal"]=bAllowDecimal;
						myRow["ProductGroupID"]=lProductGroupID;
						myRow["BrandID"]=lBrandID;
						myRow["ActiveMin"]=ActiveMin;
						myRow["MinNumber"]=MinNumber;
						myRow["CanCollectPoint"]=bCanCollectPoint;
						myRow["PointPerSUnit"]=dPoint;
						myRow["VatStatus"]=bVatStatus;
						this.SellDDataSet.Tables["SellD"].Rows.Add(myRow);
						//................................
						myRow=this.fPSell.ProductSetDataSet.Tables["ProductSet"].NewRow();
						myRow["SItem"]=lCurrentSItem;
						myRow["PN"]=lPN;
						myRow["ProductCode"]=strProductCode;
						myRow["Barcode"]=strBarcode;
						myRow["Name"]=strName;
						myRow["ProductColorName"]=strProductColorName;
						myRow["ProductSizeName"]=strProductSizeName;
						myRow["Number"]=dNumAdd;
						myRow["LUnit"]=strLUnit;
						myRow["NumSPerLUnit"]=dLUnit;
						myRow["SellPrice"]=dSellPrice;
						myRow["NumStock"]=dNumHave;
						myRow["NumStockNS"]=dPriceBD;
						myRow["NumStockS"]=dPNumSOut;
						myRow["AllowDecimal"]=bAllowDecimal;
						myRow["ActiveMin"]=ActiveMin;
						myRow["MinNumber"]=MinNumber;
						myRow["CanCollectPoint"]=bCanCollectPoint;
						myRow["PointPerSUnit"]=dPoint;
						this.fPSell.ProductSetDataSet.Tables["ProductSet"].Rows.Add(myRow);

						this.fPSell.dtGProductSet.AutoSizeColumns();
						// Moves to the last row, the one just added, before the item count and the
						// last-input label are refreshed.
						this.fPSell.dtGProductSet.Row=this.fPSell.dtGProductSet.RowCount-1;


						this.fPSell.lbNumberItems2.Text=this.fPSell.dtGProductSet.RowCount.ToString()+" รายการ";

						this.fPSell.lbLastInputItem.Text="เพิ่มสินค้าลงในสินค้าชุด -> "+strName+" x "+dNumAdd.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+ " "+strLUnit;
					}
					else
					{
						bAddAccept=false;
						strMsg="สินค้า "+strName+"\nใน Stock มีเหลือ = "+dNumHave.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"\nและมีจำนวนที่ต้องการขายอยู่แล้วในบิล = "+dNumSell.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวนขายอีก "+dNumSOut.ToString(myClass.GetDecimalPlacesFormatString())+" "+strLUnit+"\nจะทำให้สินค้ามีไม่พอขาย !";
					}
				}
				// A rejected row only shows its message; the rows already added stay, and the loop
				// continues.
				if(!bAddAccept)
				{
					MessageBox.Show(strMsg,"Warning message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				}
			}
			MyConnection.Close();
		}
		
		/// <summary>
		/// Printing is delegated entirely to PrintStock.
		/// </summary>
		private void btPrint_Click(object sender, System.EventArgs e)
		{
			this.PrintStock();
		}
		
		
		
		
		private void OKFromStockOut()
		{
			// Adds each selected stock row to the stock-out bill SOutD as one unit, or as the
			// smallest decimal step when a decimal product has less than one stock unit left. Each
			// added row refreshes fPStockOut's grid, item count and totals.
			int i;
			SqlConnection MyConnection=new SqlConnection(myClass.ConnectionString);
			SqlCommand myCmd=MyConnection.CreateCommand();
			SqlDataReader myReader;
			System.DateTime TodayDate;
			decimal dLUnit;
			long lCurrentItem=1;
			decimal dPriceBD;
			string strLUnit;
			long lPN=0;
			string strName="";
			DataRow[] foundRow=null;
			bool bAddAccept=true;
			string strMsg="";
			bool bAllowDecimal=false;
			decimal dMinNumberAdd;
			decimal dNumHave;
			decimal dPNumSOut;
			decimal dNumSOut=0;
			string sWorkingPoint;
			long lWPNum;
			string strProductCode="";
			string strBarcode="";
			string strProductColorName="";
			string strProductSizeName="";


			TodayDate=System.DateTime.Now;
			MyConnection.Open();
			//.......................................
			foundRow=this.SOutDDataSet.Tables["SOutD"].Select("","Item DESC");
			lCurrentItem=1;
			if(foundRow.Length!=0)
			{
				lCurrentItem=1+Convert.ToInt32(foundRow[0]["Item"]);
			}
			for(i=0;i<this.dtGStock.SelectedItems.Count;i++)
			{
				lPN=Convert.ToInt32(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["PN"].Value);

				strProductCode="";
				if(!this.StockDataSet.Tables["Stock"].Rows[this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).RowIndex].IsNull("ProductCode"))
				{
					strProductCode=System.Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["ProductCode"].Value).TrimEnd();
				}

				strBarcode="";
				if(!this.StockDataSet.Tables["Stock"].Rows[this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).RowIndex].IsNull("Barcode"))
				{
					strBarcode=System.Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["Barcode"].Value).TrimEnd();
				}

				strName=Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["Name"].Value).TrimEnd();
				if(!this.StockDataSet.Tables["Stock"].Rows[this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).RowIndex].IsNull("ProductColorName"))
				{
					strProductColorName=Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["ProductColorName"].Value).TrimEnd();
				}
				else
				{
					strProductColorName="";
				}
				if(!this.StockDataSet.Tables["Stock"].Rows[this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).RowIndex].IsNull("ProductSizeName"))
				{
					strProductSizeName=Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["ProductSizeName"].Value).TrimEnd();
				}
				else
				{
					strProductSizeName="";
				}
				dNumSOut=0;
			
				strLUnit=Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
				dLUnit=1;
				dNumHave=Convert.ToDecimal(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["Number"].Value);
				dPNumSOut=Convert.ToDecimal(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["NumberS"].Value);
				dPriceBD=dNumHave-dPNumSOut;

				bAllowDecimal=Convert.ToBoolean(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["AllowDecimal"].Value);

				bAddAccept=true;

				// Same flag rule as the sale path: an existing SOutD line for this PN with the
				// other AllowDecimal value rejects the row.
				if(bAllowDecimal)
				{
					foundRow=this.SOutDDataSet.Tables["SOutD"].Select("PN = "+lPN.ToString()+" AND AllowDecimal = false");
				}
				else
				{
					foundRow=this.SOutDDataSet.Tables["SOutD"].Select("PN = "+lPN.ToString()+" AND AllowDecimal = true");
				}
				if(foundRow.Length!=0)
				{
					bAddAccept=false;
					strMsg="สินค้า ID = "+(lPN).ToString()+"\nชื่อ = "+strName+"\nมีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม\nไม่สามารถเพิ่มรายการได้!";
				}
				if(bAddAccept)
				{
					// Same default-unit lookup as the sale path, but only the unit name and units
					// per unit are used here.
					myCmd.CommandText="SELECT LUnit,NumSPerLUnit,Price1,Price2,Price3 FROM ProductUnit WHERE PN=@PN AND UseDefault=1";
					myCmd.Parameters.Clear();
					myCmd.Parameters.AddWithValue("@PN",lPN);
					myReader=myCmd.ExecuteReader();
					if(myReader.Read())
					{
						if(!bAllowDecimal && !myClass.IsInteger(myReader.GetDecimal(1)))  //ถ้าสินค้าใน Stock ไม่อนุญาติใช้เป็นทศนิยม และค่าใน ProductUnit.NumSPerLUnit จะไม่ยอมให้จำนวนของสินค้าเป็น
						{																 //ทศนิยม และจำนวนของสินค้าส่งลงไม่ใช่เลขจำนวนเต็ม
							
						}
						else
						{
							strLUnit=myReader.GetString(0).TrimEnd();
							dLUnit=Convert.ToDecimal(myReader.GetDecimal(1).ToString(myClass.GetDecimalPlacesFormatString()));
						}
					}
					myReader.Close();
					// dNumSOut is the stock-unit total already on the bill for this PN.
					dNumSOut=GetNumSOut(lPN);
					// When one default unit on top of the bill total would exceed stock, the stock
					// unit is used instead. For example, with 30 in stock, 24 on the bill and a
					// unit of 12, 36 > 30, so one piece is added and the total becomes 25.
					if(dNumSOut+dLUnit>dNumHave)
					{
						strLUnit=Convert.ToString(this.dtGStock.GetRow(this.dtGStock.SelectedItems[i].Position).Cells["SUnit"].Value).TrimEnd();
						dLUnit=1;
					}
					// A decimal product with stock strictly between 0 and 1 gets the smallest step
					// instead of a whole unit.
					if(bAllowDecimal && dNumHave>0 && dNumHave<1)  //ถ้าอนุญาติให้ใช้จำนวนทศนิยม และจำนวนที่อนุญาติใน Stock น้อยกว่า 1
					{
						// The step string is "0." plus m_lDecimalPlaces−1 zeros and then "1", so 3
						// places give 0.001; a setting of 0 or 1 gives 0.1.
						sWorkingPoint="0.";
						for(lWPNum=0;lWPNum<myClass.m_lDecimalPlaces-1;lWPNum++)
						{
							sWorkingPoint+="0";
						}
						sWorkingPoint+="1";
						dMinNumberAdd=Convert.ToDecimal(sWorkingPoint);
						// The step must fit together with what is already on the bill. It is
						// stored as Number, with the unit chosen above.
						if(dNumSOut+dMinNumberAdd<=dNumHave)
						{
							DataRow myRow=null;
							myRow=this.SOutDDataSet.Tables["SOutD"].NewRow();
							myRow["Item"]=lCurrentItem;
							myRow["PN"]=lPN;
							myRow["ProductCode"]=strProductCode;
							myRow["Barcode"]=strBarcode;
							myRow["ProductName"]=strName;
							myRow["ProductColorName"]=strProductColorName;
							myRow["ProductSizeName"]=strProductSizeName;
							myRow["Number"]=dMinNumberAdd;
							myRow["LUnit"]=strLUnit;
							myRow["NumSPerLUnit"]=dLUnit;
							myRow["NumStock"]=dNumHave;
							myRow["NumStockNS"]=dPriceBD;
							myRow["NumStockS"]=dPNumSOut;
							myRow["AllowDecimal"]=bAllowDecimal;
							this.SOutDDataSet.Tables["SOutD"].Rows.Add(myRow);
							
							this.fPStockOut.dtGProduct.Row=this.fPStockOut.dtGProduct.RowCount-1;
							this.fPStockOut.lbNumberItems.Text=this.fPStockOut.dtGProduct.RowCount.ToString()+" รายการ";
							// fPStockOut recalculates its totals after each added row.
							this.fPStockOut.CalculateTotalUnit();

							lCurrentItem++;
						}
						else
						{
							bAddAccept=false;
							strMsg="สินค้า "+strName+"\nใน Stock มีเหลือ = "+dNumHave.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"\nและมีจำนวนที่ต้องการจะส่งออกอยู่แล้วในบิล = "+dNumSOut.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวนอีก "+dMinNumberAdd.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" "+strLUnit+"\nจะทำให้สินค้ามีไม่พอที่จะส่ง !";
						}
					}
					else if(dNumSOut+dLUnit<=dNumHave)
					{
						DataRow myRow=null;
						myRow=this.SOutDDataSet.Tables["SOutD"].NewRow();
						myRow["Item"]=lCurrentItem;
						myRow["PN"]=lPN;
						myRow["ProductCode"]=strProductCode;
						myRow["Barcode"]=strBarcode;
						myRow["ProductName"]=strName;
						myRow["ProductColorName"]=strProductColorName;
						myRow["ProductSizeName"]=strProductSizeName;
						myRow["Number"]=1;
						myRow["LUnit"]=strLUnit;
						myRow["NumSPerLUnit"]=dLUnit;
						myRow["NumStock"]=dNumHave;
						myRow["NumStockNS"]=dPriceBD;
						myRow["NumStockS"]=dPNumSOut;
						myRow["AllowDecimal"]=bAllowDecimal;
						this.SOutDDataSet.Tables["SOutD"].Rows.Add(myRow);
						this.fPStockOut.dtGProduct.Row=this.fPStockOut.dtGProduct.RowCount-1;
						this.fPStockOut.lbNumberItems.Text=this.fPStockOut.dtGProduct.RowCount.ToString()+" รายการ";
						this.fPStockOut.CalculateTotalUnit();
					
						lCurrentItem++;
					}
					else
					{
						bAddAccept=false;
						strMsg="สินค้า "+strName+"\nใน Stock มีเหลือ = "+dNumHave.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"\nและมีจำนวนที่ต้องการจะส่งออกอยู่แล้วในบิล = "+dNumSOut.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+"\nไม่สามารถเพิ่มรายการได้ !\nเพราะถ้าหากเพิ่มจำนวนอีก "+dLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma())+" "+strLUnit+"\nจะทำให้สินค้ามีไม่พอที่จะส่ง !";
					}
				}
				if(!bAddAccept)
				{
					MessageBox.Show(strMsg,"Warning message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				}
			}
			// Columns are resized once, after all selected rows are handled.
			this.fPStockOut.dtGProduct.AutoSizeColumns();
			
			MyConnection.Close();
		}
		/// <summary>
		/// Sums Number × NumSPerLUnit over every SOutD row for the PN, formatting each product
		/// before adding it; for example, 2 units of 12 plus 5 single pieces give 29. Returns 0
		/// when the bill has no row for the PN.
		/// </summary>
		private decimal GetNumSOut(long PNIn)
		{
			decimal dResult=0;
			DataRow[] foundRow=null;
			decimal dPNumSOut;
			foundRow=this.SOutDDataSet.Tables["SOutD"].Select("PN = "+PNIn.ToString());
			for(int i=0;i<foundRow.Length;i++)
			{
				dPNumSOut=Convert.ToDecimal(foundRow[i]["Number"])*Convert.ToDecimal(foundRow[i]["NumSPerLUnit"]);
				dPNumSOut=Convert.ToDecimal(dPNumSOut.ToString(myClass.GetDecimalPlacesFormatString()));
				dResult+=dPNumSOut;
			}
			return dResult;
		}
	}
}
