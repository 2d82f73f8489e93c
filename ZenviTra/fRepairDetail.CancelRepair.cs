/*
 * Cancels one repair bill from the repair grid and prints the send-to-supplier slip for one
 * repair. Both handlers check that exactly one grid row is selected and that it belongs to the
 * current branch. Both then read the Repair row joined with Product and either RepairStock or
 * Supplier, and stop with a warning message when a check fails. Cancelling asks for confirmation
 * and re-reads the row, then undoes or restores Stock and StockSerial rows inside one transaction
 * before setting Repair.Status. Printing copies the repair, supplier and branch data into form
 * fields and attaches a page handler chosen by paper size.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
#region Using
//Printing
using System.Drawing.Printing;
using System.Drawing.Imaging;
//Serializing
using System.Xml.Serialization;
using System.Text;
#endregion

namespace ZenviTra
{
	public partial class fRepairDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs as a chain of blocks, each guarded by bStatus, so the first failed check skips all
		/// later work and leaves its text in sMsg. The database connection is opened in the check
		/// block and stays open through the confirmation dialog, the transaction and the final
		/// Close.
		/// </summary>
		private void btCancelRepair_Click(object sender, System.EventArgs e)
		{
			// One command object is reused for every query, so CommandText, Parameters and the
			// Transaction set on it carry over between the steps.
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataReader myReader;
			SqlTransaction myTrans = null;

			int iOrd;
			// Cleared on the first failed step; every later block tests it, and the end of the
			// method uses it to choose between Commit and Dispose and between the success and
			// warning messages.
			bool bStatus = true;
			string sMsg = "";
			//Bill Repair Variables
			long lID = 0;
			long lBranchSource = 0;
			long lRepairStatus = 0;
			long lPN = 0;
			string sProductName = "";
			string sSN = "";
			long lBillType = 0;
			long lBillNumber = 0;
			decimal mBuyPrice = 0;
			decimal mBuyPercentVat = 0;
			// Stays at the current time when RepairStock has no CanUseTime (or no matching row),
			// and that value is then written into any restored Stock or StockSerial rows.
			DateTime dtCanUseTime = DateTime.Now;
			//Bill Stock Variables
			decimal mNumber;
			decimal mNumberNS;
			decimal mNumberS;

			//Swap PN Variables
			long lPNSwap = 0;
			string sPNSwap = "";
			string sSNSwap = "";
			long lSNColorID = 0;
			long lSNSwapColorID = 0;
			//Select Items Check
			if(bStatus)
			{
				// Needs exactly one selection, because the data is always read from the grid's
				// current row (dtG01.Row), not from the selected items collection.
				if(dtG01.SelectedItems.Count != 1)
				{
					bStatus = false;
					sMsg = "กรุณาเลือกรายการที่ต้องการ ยกเลิกบิลซ่อมเพียง 1 รายการ" + "\n" + "ก่อนกดปุ่ม Cancel Repair (ยกเลิกบิลซ่อม)";
				}
			}
			//Get Data
			if(bStatus)
			{
				// Type from the grid is only the starting value of lBillType; the RepairStock row
				// read below overwrites it when its BillType is not null.
				lID = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["ID"].Value);
				lBranchSource = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["Branch"].Value);
				lBillType = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["Type"].Value);

				// Only repairs of the branch in myClass.BranchNumber can be cancelled, because
				// every later query and write is keyed on that branch number.
				if(lBranchSource != myClass.BranchNumber)
				{
					bStatus = false;
					sMsg = "ไม่สามารถทำรายการได้เนื่องจากเป็นรายการของคนละสาขากับที่ใช้งานอยู่";
				}
			}
			//Check Data -------------------------------------------------------------------------------------------------------
			if(bStatus)
			{
				this.Cursor = Cursors.WaitCursor;
				// The connection is opened only when the earlier checks pass; the Close near the
				// end runs in every case.
				myConnection.Open();
				// Both joins are LEFT OUTER, so a repair with no RepairStock row still returns one
				// row, with null bill fields that leave the defaults (bill number 0, prices 0) in
				// place.
				myCommand.CommandText = "SELECT Repair.RepairStatus,Repair.Status,Repair.PN,Product.Name AS 'ProductName',Repair.SN,RepairStock.BillType,RepairStock.BillNumber,RepairStock.BuyPrice,RepairStock.BuyPercentVat,RepairStock.CanUseTime " +
					"FROM Repair LEFT OUTER JOIN Product ON Repair.PN = Product.PN LEFT OUTER JOIN RepairStock ON Repair.ID = RepairStock.ID AND Repair.Branch = RepairStock.Branch " +					
					"WHERE Repair.Branch =" + myClass.BranchNumber.ToString() + "AND Repair.ID = " + lID.ToString();
				myReader = myCommand.ExecuteReader();
				if(myReader.Read())
				{
					iOrd = myReader.GetOrdinal("RepairStatus");
					lRepairStatus = myReader.GetInt32(iOrd);
					iOrd = myReader.GetOrdinal("Status");
					// Any non-null Status marks the repair as already cancelled, because a
					// successful cancel sets Status = 1; the remaining fields are still read after
					// this.
					if(!myReader.IsDBNull(iOrd))
					{
						bStatus = false;
						sMsg = "รายการที่เลือก ได้ถูกยกเลิกไปแล้ว โปรแกรมไม่สามารถยกเลิกซ้ำได้!";
					}
					iOrd = myReader.GetOrdinal("PN");
					lPN = myReader.GetInt32(iOrd);
					iOrd = myReader.GetOrdinal("ProductName");
					sProductName = myReader.GetString(iOrd).TrimEnd();
					iOrd = myReader.GetOrdinal("SN");
					sSN = myReader.GetString(iOrd).TrimEnd();
					// Each RepairStock column is null-checked, since the outer join yields nulls
					// when no stock row exists for this repair.
					iOrd = myReader.GetOrdinal("BillType");
					if(!myReader.IsDBNull(iOrd))
					{
						lBillType = myReader.GetInt32(iOrd);
					}
					iOrd = myReader.GetOrdinal("BillNumber");
					if(!myReader.IsDBNull(iOrd))
					{
						lBillNumber = myReader.GetInt32(iOrd);
					}
					iOrd = myReader.GetOrdinal("BuyPrice");
					if(!myReader.IsDBNull(iOrd))
					{
						mBuyPrice = myReader.GetDecimal(iOrd);
					}
					iOrd = myReader.GetOrdinal("BuyPercentVat");
					if(!myReader.IsDBNull(iOrd))
					{
						mBuyPercentVat = myReader.GetDecimal(iOrd);
					}
					iOrd = myReader.GetOrdinal("CanUseTime");
					if(!myReader.IsDBNull(iOrd))
					{
						dtCanUseTime = myReader.GetDateTime(iOrd);
					}
				}
				else
				{
					bStatus = false;
					sMsg = "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้!";
				}
				// The reader must be closed before the command runs again, because the connection
				// allows only one open reader.
				myReader.Close();
				//Check Repair Status
				if(bStatus)
				{
					// A RepairStatus of 4 blocks the cancel, both here and again after the
					// confirmation dialog.
					if(lRepairStatus == 4)
					{
						bStatus = false;
						sMsg = "รายการที่เลือก ส่งคืนให้ลูกค้า/ร้าน แล้ว" + "\n" + "โปรแกรมไม่สามารถทำการยกเลิกบิลซ่อมได้!";
					}
				}
			}
			//Selection Message
			if(bStatus)
			{
				// The dialog text shows the repair ID; m_bDefaultButton is set to 2, which is
				// passed to the dialog with the No button.
				fWarningMessage f = new fWarningMessage();
				f.lbHead.Text = "WARNING (คำเตือน)";
				f.lbMessage.Text = "คุณต้องการ ยกเลิกรายการซ่อม" + "\n" + "ID = " + lID.ToString() + "\n\n" +
					"การยกเลิกรายการซ่อม จะไม่สามารถนำกลับมาใช้ได้อีก เว้นแต่จะเปิดรายการซ่อมใหม่เท่านั้น" + "\n\n" +
					"คุณต้องการยกเลิกรายการซ่อมนี้ใช่หรือไม่?";
				f.btOK.Text = "Yes";
				f.btCancel.Text = "No";
				f.m_bDefaultButton = 2;
				// Any result other than OK, including closing the dialog, ends the method with an
				// empty sMsg, so no warning box follows.
				if(f.ShowDialog()!=DialogResult.OK)
				{
					bStatus = false;
				}
			}
			//Check Again
			if(bStatus)
			{
				
				// Runs the same checks as before on a fresh read and also loads the swap product,
				// swap serial and both color IDs, so the writes below use the row as it stands
				// after the dialog.
				myCommand.CommandText = "SELECT Repair.RepairStatus,Repair.Status,Repair.PN,Product.Name AS 'ProductName',Repair.SN,Repair.SNColorID,Repair.PNSwap,ProductSwap.Name AS 'ProductNameSwap',RTRIM(Repair.SNSwap) AS 'SNSwap',Repair.SNSwapColorID,RepairStock.BillType,RepairStock.BillNumber,RepairStock.BuyPrice,RepairStock.BuyPercentVat,RepairStock.CanUseTime " +
					"FROM Repair LEFT OUTER JOIN Product ON Repair.PN = Product.PN LEFT OUTER JOIN Product ProductSwap ON Repair.PNSwap = ProductSwap.PN LEFT OUTER JOIN RepairStock ON Repair.ID = RepairStock.ID AND Repair.Branch = RepairStock.Branch " +					
					"WHERE Repair.Branch =" + myClass.BranchNumber.ToString() + "AND Repair.ID = " + lID.ToString();
				myReader = myCommand.ExecuteReader();
				if(myReader.Read())
				{
					iOrd = myReader.GetOrdinal("RepairStatus");
					lRepairStatus = myReader.GetInt32(iOrd);
					iOrd = myReader.GetOrdinal("Status");
					if(!myReader.IsDBNull(iOrd))
					{
						bStatus = false;
						sMsg = "รายการที่เลือก ได้ถูกยกเลิกไปแล้ว โปรแกรมไม่สามารถยกเลิกซ้ำได้!";
					}
					iOrd = myReader.GetOrdinal("PN");
					lPN = myReader.GetInt32(iOrd);
					iOrd = myReader.GetOrdinal("ProductName");
					sProductName = myReader.GetString(iOrd).TrimEnd();
					iOrd = myReader.GetOrdinal("SN");
					sSN = myReader.GetString(iOrd).TrimEnd();
					iOrd = myReader.GetOrdinal("SNColorID");
					// A null color ID becomes 0, and 0 is later written back as SQL NULL when a
					// serial row is inserted.
					if(!myReader.IsDBNull(iOrd))
					{
						lSNColorID = myReader.GetInt32(iOrd);
					}
					else
					{
						lSNColorID = 0;
					}
					iOrd = myReader.GetOrdinal("PNSwap");
					// PNSwap is read without a null check; a value of 0 means no swap item, and
					// the stock restore below then skips the swap step.
					lPNSwap = myReader.GetInt32(iOrd);
					iOrd = myReader.GetOrdinal("ProductNameSwap");
					if(!myReader.IsDBNull(iOrd))
					{
						sPNSwap = myReader.GetString(iOrd).TrimEnd();
					}
					iOrd = myReader.GetOrdinal("SNSwap");
					sSNSwap = myReader.GetString(iOrd).TrimEnd();
					iOrd = myReader.GetOrdinal("SNSwapColorID");
					if(!myReader.IsDBNull(iOrd))
					{
						lSNSwapColorID = myReader.GetInt32(iOrd);
					}
					else
					{
						lSNSwapColorID = 0;
					}
					iOrd = myReader.GetOrdinal("BillType");
					if(!myReader.IsDBNull(iOrd))
					{
						lBillType = myReader.GetInt32(iOrd);
					}
					iOrd = myReader.GetOrdinal("BillNumber");
					if(!myReader.IsDBNull(iOrd))
					{
						lBillNumber = myReader.GetInt32(iOrd);
					}
					iOrd = myReader.GetOrdinal("BuyPrice");
					if(!myReader.IsDBNull(iOrd))
					{
						mBuyPrice = myReader.GetDecimal(iOrd);
					}
					iOrd = myReader.GetOrdinal("BuyPercentVat");
					if(!myReader.IsDBNull(iOrd))
					{
						mBuyPercentVat = myReader.GetDecimal(iOrd);
					}
					iOrd = myReader.GetOrdinal("CanUseTime");
					if(!myReader.IsDBNull(iOrd))
					{
						dtCanUseTime = myReader.GetDateTime(iOrd);
					}
				}
				else
				{
					bStatus = false;
					sMsg = "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้!";
				}
				myReader.Close();
				//Check Repair Status
				if(bStatus)
				{
					// Repeats the status-4 check on the fresh row in case it changed while the
					// confirmation dialog was open.
					if(lRepairStatus == 4)
					{
						bStatus = false;
						sMsg = "รายการที่เลือก ได้มีการคืนของซ่อมให้กับลูกค้า/ร้าน แล้ว" + "\n" + "โปรแกรมไม่สามารถทำการยกเลิกบิลซ่อมได้!";
					}
				}
			}
			if(bStatus)
			{
				// All stock changes and the Repair update join this one transaction, so either all
				// of them commit or, when bStatus is false, none do.
				myTrans = myConnection.BeginTransaction();
				myCommand.Transaction = myTrans;
				// Only two cases change stock: bill type 0 with repair status 3 removes the
				// repair's BillType 7 stock and returns any swap item, and bill type 1 puts the
				// repaired item back. Any other combination changes no stock and goes straight to
				// the Repair update.
				try
				{
					//Bill Type = Normal Item
					if(lBillType == 0  && lRepairStatus == 3)
					{
						//Delete Stock Serial
						//Check Serial
						if(sSN != "")
						{
							// The serial is passed as the @SN parameter, while the numeric keys
							// are concatenated into the text.
							myCommand.Parameters.Clear();
							myCommand.Parameters.AddWithValue("@SN", sSN);
							// Requires a StockSerial row for this serial under BillType 7 whose
							// BillNumber is the repair ID; if none exists the cancel stops before
							// anything is deleted.
							myCommand.CommandText = "SELECT CanUseTime " +
								" FROM StockSerial " +
								" WHERE BranchNumber = " + myClass.BranchNumber.ToString() +
								" AND PN = " + lPN.ToString() +
								" AND SN = @SN" +
								" AND BillType = 7" +
								" AND BillNumber = " + lID.ToString();
							myReader = myCommand.ExecuteReader();
							if(!myReader.HasRows)
							{
								bStatus = false;
								sMsg = "ไม่สามารถยกเลิกรายการได้เนื่องจาก\nSerial Number = " + sSN + "\nของสินค้า = " + sProductName + "\nไม่มีอยู่ในคลังสินค้า !";
							}
							myReader.Close();
							//Delete Serial
							if(bStatus)
							{
								// The delete matches branch, PN and serial only, so it removes
								// that serial's row whatever its BillType or BillNumber.
								myCommand.CommandText = "DELETE FROM StockSerial " +
									" WHERE BranchNumber = " + myClass.BranchNumber.ToString() +
									" AND PN = " + lPN.ToString() +
									" AND SN = @SN";
								myCommand.ExecuteNonQuery();
							}
						}
						//Delete Stock
						//Check Stock
						if(bStatus)
						{
							// This stock check runs even when the repair has no serial, and it
							// fails if there is no BillType 7 Stock row for this repair ID and
							// product.
							myCommand.CommandText = "SELECT Number " +
							" FROM Stock " +
							" WHERE BranchNumber = " + myClass.BranchNumber.ToString() +
							" AND BillType = 7" +
							" AND BillNumber = " + lID.ToString() +
							" AND PN = " + lPN.ToString();
							myReader = myCommand.ExecuteReader();
							if(!myReader.HasRows)
							{
								bStatus = false;
								sMsg = "ไม่สามารถยกเลิกรายการได้เนื่องจาก\nสินค้า : " + sProductName + "\nไม่มีอยู่ในคลังสินค้า !";
							}
							myReader.Close();
							//Update Stock
							if(bStatus)
							{
								// Removes the whole Stock row for this repair's BillType 7 entry
								// rather than decrementing its count.
								myCommand.CommandText = "DELETE FROM Stock" +
									" WHERE BranchNumber = " + myClass.BranchNumber.ToString() +
									" AND BillType = 7" +
									" AND BillNumber = " + lID.ToString() +
									" AND PN = " + lPN.ToString() ;
								myCommand.ExecuteNonQuery();
								//Insert Item Swap In Stock
								if(lPNSwap != 0)
								{
									//Insert Serial ZenviTra
									if(sSNSwap != "")
									{
										// Parameters are replaced so that only @SNSwap is bound
										// for the swap-serial queries.
										myCommand.Parameters.Clear();
										myCommand.Parameters.AddWithValue("@SNSwap", sSNSwap);
										myCommand.CommandText = "SELECT BillType " +
											" FROM StockSerial " + 
											" WHERE PN = " + lPNSwap.ToString() +
											" AND SN = @SNSwap";
										myReader = myCommand.ExecuteReader();
										// The swap serial may not exist in StockSerial for that
										// product in any branch or bill; a duplicate stops the
										// cancel and everything is rolled back.
										if(myReader.HasRows)
										{
											bStatus = false;
											sMsg = "ไม่สามารถยกเลิกรายการได้ เนื่องจากสินค้าที่เปลี่ยนให้ลูกค้าไปคือ" +
												"\nProduct = " + sPNSwap +
												"\nSerial = " + sSNSwap +
												"\nซ้ำกับ Serial ที่มีอยู่ในคลังสินค้า" +
												"\nจึงไม่สามารถนำกลับเข้าคลังสินค้าได้ !";
										}
										myReader.Close();
										//Update Stock Serial and Insert new Number
										if(bStatus)
										{
											// The swap serial is stored under the repair's own
											// bill type and bill number (lBillType is 0 on this
											// path), not under BillType 7.
											myCommand.CommandText = "INSERT INTO StockSerial(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime) " +
												"VALUES(" + myClass.BranchNumber.ToString() + 
												"," + lBillType.ToString() + 
												"," + lBillNumber.ToString() + 
												"," + lPNSwap.ToString() + 
												",@SNSwap";
											// A color ID of 0 is written as SQL NULL, so a missing
											// color never becomes a 0 key.
											if(lSNSwapColorID != 0) 
											{
												myCommand.CommandText += "," + lSNSwapColorID.ToString();
											}
											else // 0
											{
												myCommand.CommandText += ",NULL";
											}
											// The date literal is built as month-day-year with no
											// zero padding, for example "3-5-…" for 5 March, and
											// the time of day is dropped.
											myCommand.CommandText += ",'" + dtCanUseTime.Month.ToString() + "-" + dtCanUseTime.Day.ToString() + "-" + dtCanUseTime.Year.ToString() + "')"; 
											myCommand.ExecuteNonQuery();
										}
									}									
									//Insert Stock
									if(bStatus)
									{
										// Looks up the Stock row for the swap product under the
										// repair's bill; bStockFound chooses between inserting a
										// new row with Number 1 and adding 1 to the existing
										// count.
										mNumber = 0;
										myCommand.CommandText = "SELECT Number FROM Stock WHERE BranchNumber=" + 
											myClass.BranchNumber.ToString() + " AND BillType=" + lBillType.ToString() + 
											" AND BillNumber=" + lBillNumber.ToString() + 
											" AND PN=" + lPNSwap.ToString();
										myReader = myCommand.ExecuteReader();
										mNumber = 0;
										bool bStockFound = myReader.Read();
										if(bStockFound)
										{
											mNumber = myReader.GetDecimal(0);
										}
										myReader.Close();
										//Insert New
										if(!bStockFound)
										{
											// A new row starts with Number 1 and NumberNS and
											// NumberS at 0; the split is corrected by the UPDATE
											// after the serial count.
											myCommand.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) VALUES(" + 
												myClass.BranchNumber.ToString() + "," + 
												lBillType.ToString() + "," + 
												lBillNumber.ToString() + "," + 
												lPNSwap.ToString() + 
												",0,0," +
												"1" + "," +
												mBuyPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
												mBuyPercentVat.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + 
												dtCanUseTime.Month.ToString() + "-" + dtCanUseTime.Day.ToString() + "-" + dtCanUseTime.Year.ToString() + "')";
											myCommand.ExecuteNonQuery();
										}
											//Allow Update
										else
										{
											// Writes the old count plus one, for example 3 becomes
											// 4; mNumber is raised by the same 1 right after this
											// branch, so it matches the stored Number in both
											// cases.
											decimal decNew;
											decNew = 0;
											decNew = mNumber + 1;

											myCommand.CommandText = "UPDATE Stock SET Number=" + decNew.ToString() + 
												" WHERE BranchNumber=" + myClass.BranchNumber.ToString() + 
												" AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + 
												" AND PN=" + lPNSwap.ToString();
											myCommand.ExecuteNonQuery();
										}
										//Update NS and S
										mNumber += 1; //1
										mNumberS = 0;
										// Counts serial rows for the same branch, bill and product
										// inside the transaction, so a serial inserted just above
										// is included.
										myCommand.CommandText = "SELECT COUNT(*) FROM StockSerial WHERE BranchNumber=" + 
											myClass.BranchNumber.ToString() + 
											" AND BillType=" + lBillType.ToString() + 
											" AND BillNumber=" + lBillNumber.ToString() + 
											" AND PN=" + lPNSwap.ToString();
										myReader = myCommand.ExecuteReader();
										mNumberS = 0;
										if(myReader.Read())
										{
											if(!myReader.IsDBNull(0))
											{
												mNumberS = myReader.GetInt32(0);
											}
										}
										myReader.Close();
										// The non-serial count is the total minus the serial
										// count; for example Number 4 with 3 serial rows gives
										// NumberNS 1 and NumberS 3.
										mNumberNS = mNumber - mNumberS;
										//Update NS and S to Stock
										myCommand.CommandText = "UPDATE Stock SET NumberNS=" + mNumberNS.ToString() +
											",NumberS=" + mNumberS.ToString() +
											" WHERE BranchNumber=" + myClass.BranchNumber.ToString() + 
											" AND BillType=" + lBillType.ToString() +
											" AND BillNumber=" + lBillNumber.ToString() + 
											" AND PN=" + lPNSwap.ToString(); 
										// This last update makes NumberNS + NumberS equal Number
										// for the swap product's stock row.
										myCommand.ExecuteNonQuery();
									} // Insert Item Swap
								}//Select Item Swap
							}
						}
					}
						//Bill Type = Serial Item
					else if(lBillType == 1)
					{
						//Insert Stock Serial
						//Check Serial
						if(sSN != "")
						{
							// On this path the repaired item itself goes back into stock under the
							// repair's bill type and bill number, with the same steps as the swap
							// restore above.
							myCommand.Parameters.Clear();
							myCommand.Parameters.AddWithValue("@SN", sSN);
							myCommand.CommandText = "SELECT BillType FROM StockSerial " +
								" WHERE PN = " + lPN.ToString() +
								" AND SN = @SN";
							myReader = myCommand.ExecuteReader();
							// A matching serial for this product anywhere in StockSerial blocks
							// the cancel, since putting it back would duplicate it.
							if(myReader.HasRows)
							{
								bStatus = false;
								sMsg ="Product = " + sProductName +
									"\nSerial = " + sSN + 
									"\nซ้ำกับ Serial ที่มีอยู่ในคลังสินค้า" +
									"\nโปรแกรมไม่สามารถทำการยกเลิกบิลซ่อมสินค้าได้!";
							}
							myReader.Close();
							//Kept Serial
							if(bStatus)
							{
								// The original item's color ID is used here; 0 becomes NULL as on
								// the swap path.
								myCommand.CommandText = "INSERT INTO StockSerial(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime) " +
									"VALUES(" + myClass.BranchNumber.ToString() + 
									"," + lBillType.ToString() + 
									"," + lBillNumber.ToString() + 
									"," + lPN.ToString() + 
									",@SN";
								if(lSNColorID != 0) 
								{
									myCommand.CommandText += "," + lSNColorID.ToString();
								}
								else // 0
								{
									myCommand.CommandText += ",NULL";
								}
								myCommand.CommandText += ",'" + dtCanUseTime.Month.ToString() + "-" + dtCanUseTime.Day.ToString() + "-" + dtCanUseTime.Year.ToString() + "')"; 
								myCommand.ExecuteNonQuery();
							}
						}
						//Insert Stock
						if(bStatus)
						{
							// Same find-or-insert logic as the swap path: a new row starts at
							// Number 1 and an existing row gets one more.
							mNumber = 0;
							myCommand.CommandText = "SELECT Number FROM Stock WHERE BranchNumber=" + 
								myClass.BranchNumber.ToString() + " AND BillType=" + lBillType.ToString() + 
								" AND BillNumber=" + lBillNumber.ToString() + 
								" AND PN=" + lPN.ToString();
							myReader = myCommand.ExecuteReader();
							mNumber = 0;
							bool bStockFound = myReader.Read();
							if(bStockFound)
							{
								mNumber = myReader.GetDecimal(0);
							}
							myReader.Close();
							//Insert New
							if(!bStockFound)
							{
								// Buy price and VAT come from RepairStock (0 if it had none) and
								// are formatted with the application's decimal-places format
								// string.
								myCommand.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) VALUES(" + 
									myClass.BranchNumber.ToString() + "," + 
									lBillType.ToString() + "," + 
									lBillNumber.ToString() + "," + 
									lPN.ToString() + 
									",0,0," +
									"1" + "," +
									mBuyPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
									mBuyPercentVat.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + 
									dtCanUseTime.Month.ToString() + "-" + dtCanUseTime.Day.ToString() + "-" + dtCanUseTime.Year.ToString() + "')";
								myCommand.ExecuteNonQuery();
							}
								//Allow Update
							else
							{
								decimal decNew;
								decNew = 0;
								decNew = mNumber + 1;

								// The stored Number becomes mNumber + 1, matching the increment
								// applied to mNumber below.
								myCommand.CommandText = "UPDATE Stock SET Number=" + decNew.ToString() + 
									" WHERE BranchNumber=" + myClass.BranchNumber.ToString() + 
									" AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + 
									" AND PN=" + lPN.ToString();
								myCommand.ExecuteNonQuery();
							}
							//Update NS and S
							mNumber += 1; //1
							mNumberS = 0;
							myCommand.CommandText = "SELECT COUNT(*) FROM StockSerial WHERE BranchNumber=" + 
								myClass.BranchNumber.ToString() + 
								" AND BillType=" + lBillType.ToString() + 
								" AND BillNumber=" + lBillNumber.ToString() + 
								" AND PN=" + lPN.ToString();
							myReader = myCommand.ExecuteReader();
							mNumberS = 0;
							if(myReader.Read())
							{
								if(!myReader.IsDBNull(0))
								{
									mNumberS = myReader.GetInt32(0);
								}
							}
							myReader.Close();
							// For example Number 2 with 2 serial rows (including the one just
							// inserted) gives NumberNS 0 and NumberS 2.
							mNumberNS = mNumber - mNumberS;
							//Update NS and S to Stock
							myCommand.CommandText = "UPDATE Stock SET NumberNS=" + mNumberNS.ToString() +
								",NumberS=" + mNumberS.ToString() +
								" WHERE BranchNumber=" + myClass.BranchNumber.ToString() + 
								" AND BillType=" + lBillType.ToString() +
								" AND BillNumber=" + lBillNumber.ToString() + 
								" AND PN=" + lPN.ToString(); 
							// Recomputes both split columns, so earlier drift between Number and
							// the serial count is corrected for this key.
							myCommand.ExecuteNonQuery();
						}
					}
				}
				catch(Exception exTran)
				{
					// Any database error during the stock steps becomes the warning text and
					// prevents both the Repair update and the commit.
					bStatus = false; 
					sMsg = exTran.Message;
				}
				//Update Repair
				if(bStatus)
				{
					try
					{
						// Status = 1 is what the earlier checks treat as already cancelled;
						// UONumber records lLoginONumber and UTime the server time.
						myCommand.CommandText = "UPDATE Repair SET Status = 1,UTime = GetDate(),UONumber = " + lLoginONumber.ToString() + 
							" WHERE Branch =" + myClass.BranchNumber.ToString() + "AND ID = " + lID.ToString();
						myCommand.ExecuteNonQuery();
					}
					catch(Exception exUpdate)
					{
						bStatus = false; 
						sMsg = exUpdate.Message;
					}
				}
			}
			if(bStatus)
			{
				// Commit is reached only when every step, including the Repair update, succeeded.
				myTrans.Commit();
				myTrans = null;
			}
			else
			{
				if(myTrans != null)
				{
					// Disposing an uncommitted SqlTransaction rolls back its work, so a failed
					// step undoes any stock rows already deleted or inserted.
					myTrans.Dispose();
					myTrans = null;
				}
			}
			// Closing is safe even when Open was never reached because the grid checks failed.
			myConnection.Close();
			this.Cursor = Cursors.Default;

			if(bStatus)
			{
				// Marks the local grid row as cancelled so the display matches the database
				// without reloading; it uses the current row's RowIndex in the Repair table.
				RepairDataSet.Tables["Repair"].Rows[dtG01.GetRow(dtG01.Row).RowIndex]["Status"] = 1;
				MessageBox.Show("โปรแกรมได้ทำการยกเลิกบิลซ่อมเสร็จเรียบร้อยแล้ว", "Cancel Bill Done.", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				// An empty message means the user answered No, so nothing is shown.
				if(sMsg != "")
				{
					MessageBox.Show(sMsg, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Shows the print options dialog only after the repair passes its checks, then prints or
		/// previews on the chosen printer.
		/// </summary>
		private void btSupplierPrint_Click(object sender, System.EventArgs e)
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataReader myReader;
			int iOrd;
			bool bStatus = true;
			string sMsg = "";
			long lID = 0;
			long lBranchSource = 0;
			long lRepairStatus = 0;
			long lPN = 0;
			string sProductName = "";
			string sAccessory = "";
			string sSN = "";
			long lSupplier = 0;
			string sSupplierName = "";
			string sSupplierTel = "";
			string sSupplierMobile = "";
			string sSupplierAddress = "";
			DateTime dtDateSend = DateTime.Now;
			string sVoidSupplier = "";
			string sSymptom = "";
			string sComment = "";

			// The options dialog is created up front but shown only after the data checks pass;
			// its printer, paper size, comment and preview choices drive the printing below.
			fRepairSupplierPrintSelect f = new fRepairSupplierPrintSelect();

			// As with cancelling, a single selection is required and the data comes from the
			// grid's current row.
			if(dtG01.SelectedItems.Count == 1)
			{
				lID = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["ID"].Value);
				lBranchSource = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["Branch"].Value);

				if(lBranchSource == myClass.BranchNumber)
				{
					//Get Data
					myConnection.Open();
					// Text columns are trimmed in SQL, and Supplier is joined by SupplierNumber;
					// Tel, Mobile, Address, Accessory and Comment are null-checked when read.
					myCommand.CommandText = "SELECT Repair.RepairStatus,Repair.Status,Repair.PN,RTRIM(Product.Name) AS 'ProductName',RTRIM(Repair.Accessory) AS 'Accessory',RTRIM(Repair.SN) AS 'SN',Repair.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Supplier.Tel) AS 'SupplierTel',RTRIM(Supplier.Mobile) AS 'SupplierMobile',RTRIM(Supplier.Address) AS 'SupplierAddress',Repair.DateSend,RTRIM(Repair.VoidSupplier) AS 'VoidSupplier',RTRIM(Repair.Symtom) AS 'Symtom',RTRIM(Repair.Comment) AS 'Comment' " +
						"FROM Repair LEFT OUTER JOIN Product ON Repair.PN = Product.PN LEFT OUTER JOIN Supplier ON Repair.SupplierNumber = Supplier.SupplierNumber " +					
						"WHERE Repair.Branch =" + lBranchSource.ToString() + "AND Repair.ID = " + lID.ToString();
					myReader = myCommand.ExecuteReader();
					if(myReader.Read())
					{
						iOrd = myReader.GetOrdinal("RepairStatus");
						lRepairStatus = myReader.GetInt32(iOrd);
						iOrd = myReader.GetOrdinal("Status");
						if(!myReader.IsDBNull(iOrd))
						{
							bStatus = false;
							sMsg = "รายการที่เลือก ได้ถูกยกเลิกไปแล้ว " + "\n" + "โปรแกรมไม่สามารถพิมพ์รายการส่งซ่อมให้กับผู้ขายได้!";
						}
						iOrd = myReader.GetOrdinal("PN");
						lPN = myReader.GetInt32(iOrd);
						iOrd = myReader.GetOrdinal("ProductName");
						sProductName = myReader.GetString(iOrd).TrimEnd();
						iOrd = myReader.GetOrdinal("Accessory");
						if(!myReader.IsDBNull(iOrd))
						{
							sAccessory = myReader.GetString(iOrd).TrimEnd();
						}
						iOrd = myReader.GetOrdinal("SN");
						sSN = myReader.GetString(iOrd).TrimEnd();
						iOrd = myReader.GetOrdinal("SupplierNumber");
						// SupplierNumber is read into lSupplier, but only the supplier's name and
						// contact fields are used after this.
						lSupplier = myReader.GetInt32(iOrd);
						iOrd = myReader.GetOrdinal("SupplierName");
						sSupplierName = myReader.GetString(iOrd).TrimEnd();
						iOrd = myReader.GetOrdinal("SupplierTel");
						if(!myReader.IsDBNull(iOrd))
						{
							sSupplierTel = myReader.GetString(iOrd).TrimEnd();
						}
						else
						{
							sSupplierTel = "";
						}
						iOrd = myReader.GetOrdinal("SupplierMobile");
						if(!myReader.IsDBNull(iOrd))
						{
							sSupplierMobile = myReader.GetString(iOrd).TrimEnd();
						}
						else
						{
							sSupplierMobile = "";
						}
						iOrd = myReader.GetOrdinal("SupplierAddress");
						if(!myReader.IsDBNull(iOrd))
						{
							sSupplierAddress = myReader.GetString(iOrd).TrimEnd();
						}
						else
						{
							sSupplierAddress = "";
						}
						iOrd = myReader.GetOrdinal("DateSend");
						dtDateSend = myReader.GetDateTime(iOrd);
						iOrd = myReader.GetOrdinal("VoidSupplier");
						// Symtom is the column name in the query and the reader; the value goes
						// into sSymptom.
						sVoidSupplier = myReader.GetString(iOrd).TrimEnd();
						iOrd = myReader.GetOrdinal("Symtom");
						sSymptom = myReader.GetString(iOrd).TrimEnd();
						iOrd = myReader.GetOrdinal("Comment");
						if(!myReader.IsDBNull(iOrd))
						{
							sComment = myReader.GetString(iOrd).TrimEnd();
						}
						else
						{
							sComment = "";
						}
					}
					else
					{
						bStatus = false;
						sMsg = "ไม่พบข้อมูล นี้ในระบบ โปรแกรมไม่สามารถทำรายการต่อได้!";
					}
					myReader.Close();
					// The connection is closed before the options dialog opens and reopened only
					// for the branch lookup.
					myConnection.Close();
					//Check Repair Status
					if(bStatus)
					{
						// A RepairStatus of 0 blocks printing, and a cancelled repair (non-null
						// Status) is blocked above.
						if(lRepairStatus == 0)
						{
							bStatus = false;
							sMsg = "รายการที่เลือก ยังไม่ได้มีการส่งของซ่อมให้กับผู้ขาย" + "\n" + "โปรแกรมไม่สามารถทำการ พิมพ์ใบส่งซ่อมผู้ขายได้!";
						}
					}
					//Print Document
					if(bStatus)
					{
					f.myClass = myClass;
					// Cancelling the options dialog clears sMsg, so the method ends silently.
					if(f.ShowDialog()!=DialogResult.OK)
					{
						bStatus = false;
						sMsg = "";
					}
					}
					//Check Again
					if(bStatus)
					{
						// StandardPrintController prints without the progress dialog that the
						// default controller shows.
						StandardPrintController ps = new StandardPrintController();
						PrintDocument PD = new PrintDocument();
						// The printer is taken from the dialog's combo box text.
						PD.PrinterSettings.PrinterName = f.cbPrinter.Text;
						PD.PrintController = ps;

						//Get Parameter
						lBranchNumber = lBranchSource;
						//LangPageSendToSupplier9x55
						myClass.InitLangDataSet(LangPageSendToSupplier9x55DataSet);
						// Each page size has its own language DataSet, which is initialized,
						// filled with defaults and then overlaid from its file.
						LoadDefaultLang(5, LangPageSendToSupplier9x55DataSet);
						myClass.LoadLangDataSetFromFile(LangPageSendToSupplier9x55DataSet, m_strLangPageSendToSupplier9x55FileName);

						//LangPageSendToSupplier9x11
						myClass.InitLangDataSet(LangPageSendToSupplier9x11DataSet);
						LoadDefaultLang(6, LangPageSendToSupplier9x11DataSet);
						myClass.LoadLangDataSetFromFile(LangPageSendToSupplier9x11DataSet, m_strLangPageSendToSupplier9x11FileName);

						//Get Shop Name & Address
						myConnection.Open();
						// Reads the branch header into form fields; if no row matches, they keep
						// earlier values, and null Address, Tel, Fax or TaxCode also leave the
						// previous value, unlike the supplier fields, which reset to "".
						myCommand.CommandText = "SELECT Name,BranchName,Address,Tel,Fax,TaxCode FROM Branch WHERE BranchNumber = " + lBranchNumber.ToString();
						myReader = myCommand.ExecuteReader();
						// With more than one matching branch row, the last one read sets the shop
						// fields.
						while(myReader.Read())
						{
							iOrd = myReader.GetOrdinal("Name");
							sShopName = myReader.GetString(iOrd).TrimEnd();
							iOrd = myReader.GetOrdinal("BranchName");
							sBranchName = myReader.GetString(iOrd).TrimEnd();
							iOrd = myReader.GetOrdinal("Address");
							if(!myReader.IsDBNull(iOrd))
							{
								sShopAddress = myReader.GetString(iOrd).TrimEnd();
							}
							iOrd = myReader.GetOrdinal("Tel");
							if(!myReader.IsDBNull(iOrd))
							{
								sShopTel = myReader.GetString(iOrd).TrimEnd();
							}
							iOrd = myReader.GetOrdinal("Fax");
							if(!myReader.IsDBNull(iOrd))
							{
								sShopFax = myReader.GetString(iOrd).TrimEnd();
							}
							iOrd = myReader.GetOrdinal("TaxCode");
							if(!myReader.IsDBNull(iOrd))
							{
								sShopTaxCode = myReader.GetString(iOrd).TrimEnd();
							}
						}
						myReader.Close();
						myConnection.Close();
						
						// The locals shadow form fields of the same names, so this. is needed to
						// copy them into the fields.
						this.lID = lID;
						this.sSupplierName = sSupplierName;
						this.sSupplierTel = sSupplierTel;
						this.sSupplierMobile = sSupplierMobile;
						this.sSupplierAddress = sSupplierAddress;
						this.dtDateSend = dtDateSend;
						this.sProductName = sProductName;
						this.sAccessory = sAccessory;
						this.sSN = sSN;
						this.sVoidSupplier = sVoidSupplier;
						this.sSymptom = sSymptom;
						this.sComment = sComment;
						

						// Stores the dialog's print-comment choice in a form field; this method
						// does not read it again.
						bRepairSupplierPrintComment = f.cbPrintComment.Checked;

						// Paper size 2 attaches the 9x55 page handler and 3 the 9x11 one; any
						// other value attaches no PrintPage handler.
						if(f.iPaperSize == 2)
						{
							PD.PrintPage += new PrintPageEventHandler(PD_PrintPageSupplier9x55);
						}
						else if(f.iPaperSize == 3)
						{
							PD.PrintPage += new PrintPageEventHandler(PD_PrintPageSupplier9x11);
						}
						try
						{
							// Preview shows the document in a maximized preview dialog; otherwise
							// it goes straight to the printer.
							if(f.cbPrintPreview.Checked)
							{
								System.Windows.Forms.PrintPreviewDialog PreviewDialog = new PrintPreviewDialog();
								PreviewDialog.Document = PD;
								PreviewDialog.WindowState = FormWindowState.Maximized;
								PreviewDialog.ShowDialog();
							}
							else
							{
								PD.Print();
							}
						}
						catch(Exception eP)
						{
							// Print and preview errors are shown as a warning and do not stop the
							// method.
							MessageBox.Show(eP.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					//Status from check Data
					if(!bStatus)
					{
						// This covers failures from the data checks; the branch and selection
						// failures are reported by the outer else blocks.
						if(sMsg != "")
						{
							MessageBox.Show(sMsg, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
				}
				else
				{
					MessageBox.Show("ไม่สามารถทำรายการได้เนื่องจากเป็นรายการของคนละสาขากับที่ใช้งานอยู่", "Guide!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการ พิมพ์ใบส่งซ่อมให้ผู้จำหน่าย" + "\n" + "เพียง 1 รายการ ก่อนกดปุ่ม Supplier Print (พิมพ์ใบส่งซ่อมให้ผู้จำหน่าย)", "Guide!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
