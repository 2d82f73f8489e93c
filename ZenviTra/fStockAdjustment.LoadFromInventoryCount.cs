/*
 * Builds a stock-adjustment grid from a branch's inventory count. The file also prints the current
 * adjustment, filters keystrokes in the comment box, opens an Excel import dialog and disposes the
 * form's components. The load is a chain of steps, each gated by one bComplete flag: two
 * confirmations, a group and brand filter dialog, clearing the form's detail, serial and expiry
 * tables, opening one connection and filling four local data sets. It then merges the counts into
 * the stock rows and builds StockAdjustD and SN rows from them. A cancel or a failure stops every
 * later step, and only exceptions produce a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fStockAdjustment : System.Windows.Forms.Form
	{
		/// <summary>
		/// Prints the adjustment shown on the form as a one-document job. The branch and ID arrays
		/// hold one entry each, and the running counters are set to zero before Print is called.
		/// </summary>
		private void PrintStockAdjustmentBill()
		{
			fStockAdjustmentPrintSelect f = new fStockAdjustmentPrintSelect();

			f.myClass = myClass;
			f.lLoginONumber = lLoginONumber;

			if(f.ShowDialog() == DialogResult.OK)
			{
				StockAdjustmentPrint StockAdjustmentPrint = new StockAdjustmentPrint();

				StockAdjustmentPrint.myClass = myClass;
				StockAdjustmentPrint.iPaperSize = f.iPaperSize;
				StockAdjustmentPrint.bPrintSerialNumber = f.bPrintSerialNumber;
			
				StockAdjustmentPrint.iCountStockAdjust = 0;
				StockAdjustmentPrint.iCountLine = 0;
				StockAdjustmentPrint.iCountPage = 0;
				StockAdjustmentPrint.iCountItem = 0;

				StockAdjustmentPrint.lBranchNumberArray = new long[1];
				StockAdjustmentPrint.lStockAdjustIDArray = new long[1];

				StockAdjustmentPrint.lBranchNumberArray[0] = myClass.BranchNumber;
				// The ID is read back from the label text through CutComma and converted with
				// Convert.ToInt32, so the label must hold a value that converts to an int.
				StockAdjustmentPrint.lStockAdjustIDArray[0] = Convert.ToInt32(myClass.CutComma(lbID.Text));
				StockAdjustmentPrint.m_strPrinterName = f.cbPrinter.Text;
				StockAdjustmentPrint.m_bPrintPreview = f.cbPrintPreview.Checked;
				StockAdjustmentPrint.Print();			
			}
		}
		
		/// <summary>
		/// Keystrokes that myClass.CheckString rejects are marked handled, so they never reach the
		/// comment box.
		/// </summary>
		private void tbComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar)) 
			{
				e.Handled = true;
			}
		}

		private void btLoadFromInventoryCount_Click(object sender, System.EventArgs e)
		{
			LoadFromInventoryCountClick();
		}
		/// <summary>
		/// Replaces the current adjustment lines with one line for each product that either has
		/// stock in this branch or was counted, and sets each adjustment to counted minus stock. A
		/// cancel or an exception skips the remaining steps but still reaches the connection close
		/// and cursor reset at the end.
		/// </summary>
		private void LoadFromInventoryCountClick()
		{
			SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand MyCommand = MyConnection.CreateCommand();
			SqlDataAdapter MyDataAdapter;
			
			SqlDataReader MyDataReader;
			int iItem;
			int iUpdate = 0;
			string strProductCode = "";
			string strBarcode = "";
			string strName = "";
			string strSUnitStock = "";
			string strComment = "";
			string strErrorMessage = "";
			string strProductColorName = "";
			string strProductSizeName = "";
			
			bool bComplete = true;

			DataSet dsSN = new DataSet();
			DataSet dsStock = new DataSet();
			DataSet dsInventoryCount = new DataSet();
			DataSet dsInventoryCountSN = new DataSet();

			DataRow drNew;
			DataRow[] drStock;
			DataRow[] drSN;
			DataRow[] drStockSN;
			
			long lProductGroup = 0;
			long lBrand = 0;

			long lPN;
			long lPNInventoryCount;

			bool bAllowDecimal = false;
			
			decimal dNumInventoryCount;
			
			decimal dLastBuyPrice = 0;
			decimal dLastBuyPriceNew;

			decimal dNumStock;
			decimal dNumCount;
			decimal dNumAdjust;
			decimal dStandardCost;

			long lItem = 0;
			
			if(bComplete)
			{
				// Asks about discarding lines only when the grid already has some; default button
				// 2 makes No the default choice.
				if(dtGProduct.RowCount > 0)
				{
                    fWarningMessage fMessage = new fWarningMessage();

                    fMessage.lbHead.Text = "WARNING (คำเตือน)";
					fMessage.lbMessage.Text = "การโหลดข้อมูลจากการตรวจนับสินค้า จะทำให้รายการที่กำลังจะปรับ Stock ในขณะถูกลบออกไป\n\nคุณต้องการโหลดข้อมูลจากการตรวจนับสินค้า ใช่หรือไม่ ?";
					fMessage.btOK.Text = "Yes";
					fMessage.btCancel.Text = "No";
					fMessage.m_bDefaultButton = 2;

					if(fMessage.ShowDialog() != DialogResult.OK)
					{
						bComplete = false;
					}
				}
			}
			
			if(bComplete)
			{
				fWarningMessage fMessage = new fWarningMessage();

				fMessage.lbHead.Text = "WARNING (คำเตือน)";
				// This second confirmation is always shown. The paragraph about serial numbers is
				// appended only when myClass.bCanUseSerial is true.
				fMessage.lbMessage.Text = "การโหลดข้อมูลจากการตรวจนับสินค้า ควรทำหลังจากทำการตรวจนับสินค้าครบทุกรายการแล้ว" 
					+ "\nเพราะถ้าหากรายการไหนที่ยังไม่ได้ตรวจนับ โปรแกรมจะเข้าใจว่าสินค้านั้นไม่มีเหลือในคลังสินค้า"
					+ "\n\n";

				if(myClass.bCanUseSerial)
				{
					fMessage.lbMessage.Text += "สำหรับสินค้าที่มี Serial Number และได้ตรวจนับไปแล้ว และต่อมา Serial Number นั้นไม่มีอยู่ในคลังสินค้า"
						+ "\nโปรแกรมจะไม่นำสินค้าที่มี Serial Number ดังกล่าวมาอยู่ในรายการปรับปรุงสินค้า"
						+ "\n\n";
				}
			
				fMessage.lbMessage.Text += "คุณต้องการโหลดข้อมูลจากการตรวจนับสินค้า ใช่หรือไม่ ?";
				fMessage.btOK.Text = "Yes";
				fMessage.btCancel.Text = "No";
				fMessage.m_bDefaultButton = 2;

				if(fMessage.ShowDialog() != DialogResult.OK)
				{
					bComplete = false;
				}
			}
			
			if(bComplete)
			{
				fStockAdjustmentLoadFromIC f = new fStockAdjustmentLoadFromIC();
				f.myClass = myClass;
				
				if(f.ShowDialog() == DialogResult.OK)
				{
					// A value of zero or less for either selection means no filter. Each query
					// below adds its GroupID or BrandID condition only when the value is positive.
					lProductGroup = Convert.ToInt32(f.cbProductGroup.SelectedValue);
					lBrand = Convert.ToInt32(f.cbBrand.SelectedValue);
				}
				else
				{
					bComplete = false;
				}
			}
			
			if(bComplete)
			{
				// The detail, serial and expiry tables are emptied before the connection opens, so
				// a failed open leaves the form with no lines.
				StockAdjustDDataSet.Tables["StockAdjustD"].Rows.Clear();
				SNDataSet.Tables["SN"].Rows.Clear();
				SNShowDataSet.Tables["SN"].Rows.Clear();
				ExpireDataSet.Tables["Expire"].Rows.Clear();
				ExpireShowDataSet.Tables["Expire"].Rows.Clear();

				this.Cursor = Cursors.WaitCursor;

				try
				{
					MyConnection.Open();
				}
				catch(Exception catchErr)
				{
					bComplete = false;
					strErrorMessage = catchErr.Message;
				}
			}

			if(bComplete)
			{
				try
				{
					// Reads the serials currently in stock for the branch. Rows are later deleted
					// from this local set as counted serials are matched, which leaves only the
					// uncounted ones.
					MyCommand.CommandText = " SELECT StockSerial.PN,RTRIM(StockSerial.SN) AS 'SN' "
						+ " FROM StockSerial LEFT OUTER JOIN Product ON StockSerial.PN = Product.PN " 
						+ " WHERE  StockSerial.BranchNumber = " + myClass.BranchNumber.ToString();
					
					if(lProductGroup > 0)
					{
						MyCommand.CommandText += " AND Product.GroupID = " + lProductGroup.ToString();
					}
					
					if(lBrand > 0)
					{
						MyCommand.CommandText += " AND Product.BrandID = " + lBrand.ToString();
					}

					MyCommand.CommandText += " ORDER BY StockSerial.PN ASC, StockSerial.SN ASC";
					
					MyDataAdapter = new SqlDataAdapter();
					MyDataAdapter.SelectCommand = MyCommand;
					dsSN.Clear();
					MyDataAdapter.Fill(dsSN, "SN");
					MyDataAdapter.Dispose();
				}
				catch(Exception catchErr)
				{
					bComplete = false;
					strErrorMessage = catchErr.Message;
				}
			}
			
			if(bComplete)
			{
				try
				{
					// Returns one row per product, with stock summed over the branch. NumCount
					// starts at 0, so a product with stock but no count ends with a count of zero
					// and a full negative adjustment.
					MyCommand.CommandText = " SELECT Stock.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',SUM(Stock.Number) AS 'NumStock',RTRIM(Product.SUnit) AS 'SUnitStock',CAST(0 AS money) AS 'NumCount',SUM(Stock.NumberNS) AS 'NumStockNS',SUM(Stock.NumberS) AS 'NumStockS',CAST(Product.AllowDecimal AS BIT) AS 'AllowDecimal' " 
						+ " FROM Stock " 
						+ " LEFT OUTER JOIN Product ON Product.PN = Stock.PN " 
						+ " LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID " 
						+ " LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " 
						+ " WHERE  Stock.BranchNumber = " + myClass.BranchNumber.ToString();
					
					if(lProductGroup > 0)
					{
						MyCommand.CommandText += " AND Product.GroupID = " + lProductGroup.ToString();
					}
					
					if(lBrand > 0)
					{
						MyCommand.CommandText += " AND Product.BrandID = " + lBrand.ToString();
					}

					MyCommand.CommandText += " GROUP BY Stock.PN,Product.ProductCode,Product.Barcode,Product.Name,ProductColor.Name,ProductSize.Name,Product.SUnit,Product.AllowDecimal " 
						+ " ORDER BY Product.Name ASC";
					
					MyDataAdapter = new SqlDataAdapter();
					MyDataAdapter.SelectCommand = MyCommand;
					dsStock.Clear();
					MyDataAdapter.Fill(dsStock, "Stock");
					MyDataAdapter.Dispose();
				}
				catch(Exception catchErr)
				{
					bComplete = false;
					strErrorMessage = catchErr.Message;
				}
			}
			
			if(bComplete)
			{
				try
				{
					// Reads the counted quantity for each product; the merge loop matches these
					// rows to stock rows by PN.
					MyCommand.CommandText = " SELECT InventoryCount.PN,InventoryCount.Number "
						+ " FROM InventoryCount LEFT OUTER JOIN Product ON InventoryCount.PN = Product.PN "
						+ " WHERE InventoryCount.BranchNumber = " + myClass.BranchNumber.ToString();

					if(lProductGroup > 0)
					{
						MyCommand.CommandText += " AND Product.GroupID = " + lProductGroup.ToString();
					}
					
					if(lBrand > 0)
					{
						MyCommand.CommandText += " AND Product.BrandID = " + lBrand.ToString();
					}

					MyCommand.CommandText += " ORDER BY InventoryCount.PN ASC";
					
					MyDataAdapter = new SqlDataAdapter();
					MyDataAdapter.SelectCommand = MyCommand;
					dsInventoryCount.Clear();
					MyDataAdapter.Fill(dsInventoryCount, "InventoryCount");
					MyDataAdapter.Dispose();
				}
				catch(Exception catchErr)
				{
					bComplete = false;
					strErrorMessage = catchErr.Message;
				}
			}
			
			if(bComplete)
			{
				try
				{
					// Reads the serials scanned during counting; each one is later checked against
					// the StockSerial rows.
					MyCommand.CommandText = " SELECT InventoryCountSN.PN,RTRIM(InventoryCountSN.SN) AS 'SN'"
						+ " FROM InventoryCountSN LEFT OUTER JOIN Product ON InventoryCountSN.PN = Product.PN "
						+ " WHERE InventoryCountSN.BranchNumber = " + myClass.BranchNumber.ToString();
					
					if(lProductGroup > 0)
					{
						MyCommand.CommandText += " AND Product.GroupID = " + lProductGroup.ToString();
					}
					
					if(lBrand > 0)
					{
						MyCommand.CommandText += " AND Product.BrandID = " + lBrand.ToString();
					}
				
					MyCommand.CommandText += " ORDER BY InventoryCountSN.PN ASC, InventoryCountSN.SN ASC";
					
					MyDataAdapter = new SqlDataAdapter();
					MyDataAdapter.SelectCommand = MyCommand;
					dsInventoryCountSN.Clear();
					MyDataAdapter.Fill(dsInventoryCountSN, "InventoryCountSN");
					MyDataAdapter.Dispose();
				}
				catch(Exception catchErr)
				{
					bComplete = false;
					strErrorMessage = catchErr.Message;
				}
			}
			
			if(bComplete)
			{
				pbPercent.Visible = true;
				// Value is set to iItem before each row is handled, so the bar ends at Maximum
				// minus one before it is hidden.
				pbPercent.Maximum = dsInventoryCount.Tables["InventoryCount"].Rows.Count;
				pbPercent.Minimum = 0;
				pbPercent.Value = 0;

				for(iItem = 0; iItem < dsInventoryCount.Tables["InventoryCount"].Rows.Count; iItem++)
				{
					pbPercent.Value = iItem;

					lPNInventoryCount = Convert.ToInt32(dsInventoryCount.Tables["InventoryCount"].Rows[iItem]["PN"]);
					dNumInventoryCount = Convert.ToDecimal(dsInventoryCount.Tables["InventoryCount"].Rows[iItem]["Number"]);
					
					drStock = dsStock.Tables["Stock"].Select("PN = " + lPNInventoryCount.ToString());
				
					// When the counted product already has a stock row, only NumCount of the first
					// match is set. A later InventoryCount row with the same PN replaces that
					// value rather than adding to it.
					if(drStock.Length > 0)
					{
						drStock[0]["NumCount"] = dNumInventoryCount;
					}
					else
					{
						// For a counted product with no stock in the branch, its details are read
						// from Product. A row is then appended with NumStock, NumStockNS and
						// NumStockS at zero, so its adjustment becomes the whole counted quantity.
						MyCommand.CommandText = "SELECT RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnitStock',CAST(Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Product.PN = " + lPNInventoryCount.ToString();

						MyDataReader = MyCommand.ExecuteReader();
						
						if(MyDataReader.Read())
						{
							iUpdate = MyDataReader.GetOrdinal("ProductCode");	
							if(!MyDataReader.IsDBNull(iUpdate))
							{
								strProductCode = MyDataReader.GetString(iUpdate).TrimEnd();
							}
							else
							{
								strProductCode = "";						
							}

							iUpdate = MyDataReader.GetOrdinal("Barcode");	
							if(!MyDataReader.IsDBNull(iUpdate))
							{
								strBarcode = MyDataReader.GetString(iUpdate).TrimEnd();
							}
							else
							{
								strBarcode = "";						
							}

							iUpdate = MyDataReader.GetOrdinal("Name");	
							strName = MyDataReader.GetString(iUpdate).TrimEnd();

							iUpdate = MyDataReader.GetOrdinal("ProductColorName");	
							if(!MyDataReader.IsDBNull(iUpdate))
							{
								strProductColorName = MyDataReader.GetString(iUpdate).TrimEnd();
							}
							else
							{
								strProductColorName = "";						
							}

							iUpdate = MyDataReader.GetOrdinal("ProductSizeName");	
							if(!MyDataReader.IsDBNull(iUpdate))
							{
								strProductSizeName = MyDataReader.GetString(iUpdate).TrimEnd();
							}
							else
							{
								strProductSizeName = "";						
							}

							iUpdate = MyDataReader.GetOrdinal("SUnitStock");	
							strSUnitStock = MyDataReader.GetString(iUpdate).TrimEnd();

							iUpdate = MyDataReader.GetOrdinal("AllowDecimal");	
							bAllowDecimal = MyDataReader.GetBoolean(iUpdate);
						}

						// The reader is closed before the next iteration runs MyCommand again on
						// the same connection.
						MyDataReader.Close();
						
						drNew = dsStock.Tables["Stock"].NewRow();
						drNew["PN"] = lPNInventoryCount;
						drNew["ProductCode"] = strProductCode;
						drNew["Barcode"] = strBarcode;
						drNew["Name"] = strName;
						drNew["ProductColorName"] = strProductColorName;
						drNew["ProductSizeName"] = strProductSizeName;
						drNew["NumStock"] = 0;
						drNew["SUnitStock"] = strSUnitStock;
						drNew["NumCount"] = dNumInventoryCount;
						drNew["NumStockNS"] = 0;
						drNew["NumStockS"] = 0;
						drNew["AllowDecimal"] = bAllowDecimal;
						dsStock.Tables["Stock"].Rows.Add(drNew);
					}
				}

				pbPercent.Value = 0;
				pbPercent.Visible = false;
			}

			if(bComplete)
			{
				drStock = dsStock.Tables["Stock"].Select("", "Name ASC");

				pbPercent.Visible = true;
				pbPercent.Maximum = drStock.Length;
				pbPercent.Minimum = 0;
				pbPercent.Value = 0;

				for(iItem = 0; iItem < drStock.Length; iItem++)
				{
					pbPercent.Value = iItem;

					lItem = iItem + 1;

					lPN = Convert.ToInt32(drStock[iItem]["PN"]);
					dNumStock = Convert.ToDecimal(drStock[iItem]["NumStock"]);
					strSUnitStock = Convert.ToString(drStock[iItem]["SUnitStock"]).TrimEnd();
					
					dNumCount = Convert.ToDecimal(drStock[iItem]["NumCount"]);
					
					// If GetLastBuyPrice gives zero, a positive standard cost replaces both
					// prices; otherwise both keep the values returned. The BuyPrice column takes
					// the second value.
					myClass.GetLastBuyPrice(lPN,out dLastBuyPrice,out dLastBuyPriceNew);
					
					if(dLastBuyPrice == 0)
					{
						dStandardCost = myClass.GetStandardCost(lPN);
					
						if(dStandardCost > 0)
						{
							dLastBuyPrice = dStandardCost;
							dLastBuyPriceNew = dStandardCost;
						}
					}

					// For example, a stock of 10 and a count of 7 give an adjustment of -3.
					dNumAdjust = dNumCount - dNumStock;

					drSN = dsInventoryCountSN.Tables["InventoryCountSN"].Select("PN = " + lPN.ToString());
				
					// A counted serial that is found in stock is deleted from dsSN, so it is not
					// treated as missing. A counted serial that is not in stock is taken off both
					// the count and the adjustment. Example: stock 10, count 7, and two counted
					// serials of which one is no longer in stock give a count of 6 and an
					// adjustment of -4.
					for(iUpdate = 0; iUpdate < drSN.Length; iUpdate++)
					{
						strComment = Convert.ToString(drSN[iUpdate]["SN"]).TrimEnd();

						drStockSN = dsSN.Tables["SN"].Select("PN = " + lPN.ToString() + " AND SN = '" + strComment.Replace("'", "''") + "'");

						if(drStockSN.Length > 0)
						{
							drStockSN[0].Delete();
						}
						else
						{
							dNumCount--;
							dNumAdjust--;
						}
					}

					if(!drStock[iItem].IsNull("ProductColorName"))
					{
						strProductColorName = Convert.ToString(drStock[iItem]["ProductColorName"]).TrimEnd();
					}
					else
					{
						strProductColorName = "";
					}
					
					if(!drStock[iItem].IsNull("ProductSizeName"))
					{
						strProductSizeName = Convert.ToString(drStock[iItem]["ProductSizeName"]).TrimEnd();
					}
					else
					{
						strProductSizeName = "";
					}
				
					drNew = StockAdjustDDataSet.Tables["StockAdjustD"].NewRow();
					drNew["Item"] = lItem;
					drNew["PN"] = lPN;
					drNew["ProductCode"] = (Convert.ToString(drStock[iItem]["ProductCode"]).TrimEnd());
					drNew["Barcode"] = (Convert.ToString(drStock[iItem]["Barcode"]).TrimEnd());
					drNew["Name"] = (Convert.ToString(drStock[iItem]["Name"]).TrimEnd());
					drNew["ProductColorName"] = strProductColorName;
					drNew["ProductSizeName"] = strProductSizeName;
					drNew["NumStock"] = dNumStock;
					drNew["SUnitStock"] = strSUnitStock;
					drNew["NumCount"] = dNumCount;
					// The count and adjust units both equal the stock unit, with 1 small unit per
					// large unit, so these quantities need no unit conversion.
					drNew["LUnitCount"] = strSUnitStock;
					drNew["NumSPerLUnit"] = 1;
					drNew["NumAdjust"] = dNumAdjust;
					drNew["SUnitAdjust"] = strSUnitStock;
					drNew["BuyPrice"] = dLastBuyPriceNew;
					drNew["NumStockNS"] = Convert.ToDecimal(drStock[iItem]["NumStockNS"]);
					drNew["NumStockS"] = Convert.ToDecimal(drStock[iItem]["NumStockS"]);
					drNew["AllowDecimal"] = Convert.ToBoolean(drStock[iItem]["AllowDecimal"]);
					drNew["Comment"] = "";
					StockAdjustDDataSet.Tables["StockAdjustD"].Rows.Add(drNew);

					// For a decrease, every stock serial of this PN still left in dsSN is added
					// with Type 0 under this line's item number; these are the serials no counted
					// serial matched. Select skips the rows deleted above, because it returns
					// current rows only.
					if(dNumAdjust < 0)
					{
						drStockSN = dsSN.Tables["SN"].Select("PN = " + lPN.ToString(), "SN ASC");
				
						for(iUpdate = 0; iUpdate < drStockSN.Length; iUpdate++)
						{
							drNew = SNDataSet.Tables["SN"].NewRow();
							drNew["Type"] = 0;
							drNew["Item"] = lItem;
							drNew["PN"] = lPN;
							drNew["SN"] = Convert.ToString(drStockSN[iUpdate]["SN"]).TrimEnd();
							SNDataSet.Tables["SN"].Rows.Add(drNew);
						}
					}
				}
				
				pbPercent.Value = 0;
				pbPercent.Visible = false;

				// After the table is rebuilt, refreshes the grid layout, the item-count label, the
				// totals and the display that depends on the current selection.
				dtGProduct.AutoSizeColumns();

				lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";

				CalculateSummary();
				dtGProductSelectionChanged();
			}

			// Runs on every path, including a cancel; calling Close on a connection that was never
			// opened is allowed.
			MyConnection.Close();
			this.Cursor = Cursors.Default;

			if(!bComplete)
			{
				// Cancellations leave strErrorMessage empty, so only exceptions from opening the
				// connection or filling the data sets produce a message box.
				if(strErrorMessage != "")
				{
					MessageBox.Show(strErrorMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Opens the Excel import dialog modally and hands it this form as fParent, along with the
		/// login number and myClass.
		/// </summary>
		private void btAddFromExcelFile_Click(object sender, System.EventArgs e)
		{
			fStockAdjustmentAddFromExcelFile f = new fStockAdjustmentAddFromExcelFile();
			f.fParent = this;
			f.lLoginONumber = lLoginONumber;
			f.myClass = myClass;
			f.ShowDialog();
		}

		/// <summary>
		/// Standard Windows Forms dispose: frees the designer's components container only when
		/// managed resources are being disposed, then disposes the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
