/*
 * Saves a stock adjustment bill in one database transaction, after a chain of checks on the grid
 * rows, the entered serial numbers and the expiry lots. One bResult flag gates every stage, so the
 * first failure skips all later stages and its text in sError is shown at the end; an empty sError
 * means the user was already told through a dialog. The warning lists and the confirmation run
 * before the connection opens, and two more checks query the database before the transaction
 * starts. Inside the transaction the header gets the next branch ID, and each detail row removes
 * stock (serials first, then the oldest non-serial bills) or adds it (first settling
 * negative-stock sales, then a new type 6 bill). The detail, serial and expiry log rows are
 * written last, just before the commit.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public partial class fStockAdjustment : System.Windows.Forms.Form
	{
		private void SaveStockAdjustmentBill()
		{
			// The connection is created here but opened only after the grid checks, the serial
			// warnings and the user's confirmation have all passed.
			SqlConnection myConnection = new SqlConnection( myClass.ConnectionString );
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlTransaction myTransaction = null;
			SqlDataAdapter myDataAdapter;
			SqlDataReader myReader;
			// Shared index used for reader column ordinals and for several later loops; each use
			// sets it before reading it.
			int iIndex = 0;

			// bResult gates every block that follows: once a stage sets it false, all later stages
			// are skipped and only the closing error display runs. sError stays empty when the
			// stop was already shown to the user (a warning list or a No answer), so no second
			// message box appears.
			bool bResult = true;
			string sError = "";

			//Fields_StockAdjustment
			long lID = 0;
			//Fields_StockAdjustmentD
			long lItem = 0;
			long lPN = 0;
			decimal dNumStock = 0;
			string sUnitStock = "";
			decimal dNumCount = 0;
			string sUnitCount = "";
			decimal dNumSPerLUnit = 0;
			decimal dNumAdjust = 0;
			string sUnitAdjust = "";
			string sComment = "";

			DataRow[] drSelect = null;
			DataRow drNew = null;
			bool bFlag = false;
			//Fields_StockAdjustmentSN
			string sSN = "";
			long lSNType = 0;
			long lSNPN = 0;
			decimal dSNCountOut = 0;
			string sSNProductName = ""; 
			string sSNSN = "";
			long lSNProductColorID;
			long lSNItem = 0;
			long lSNBillType = 0;
			long lSNBillNumber = 0;
			DateTime dtSNCanUseTime;

			//Field_StockAdjustmentStock
			decimal dStockNumberCount = 0;

			decimal dBuyPrice;
			decimal dBuyPercentVat = 0;  			
			decimal dSellPrice;
			decimal dSellPercentVat = 0;
			decimal dCost;
			
			DateTime CommandTime = System.DateTime.Now;			

			decimal dNumAdjustCount = 0;
			decimal dTotalDiscountSell = 0;
			decimal dChange = 0;
			decimal dCostChange = 0;

			// Holds the BillType 5 Stock rows of one product at a time while negative stock is
			// settled; it is cleared before each fill.
			DataSet mySellDataSet = new DataSet();
			// Later set to a copy of ExpireDataSet without its Type 0 rows; units handed to
			// settled sales are taken out of it, and what remains is added to StockExpire.
			DataSet myExpireCopyDataSet = null;
			// Used only for its AutoInsertToSellExpire call when settled negative-stock sales take
			// expiry lots; it is given this form's myClass and login number just below.
			fBuy fBuyClass = new fBuy();

			// Server time, not local time, supplies the CanUseTime date of the new stock bill and
			// of the serial numbers added by this adjustment.
			DateTime dtNow = myClass.GetServerDateTime();

			//เพิ่มเติมเพื่อรองรับการนำสินค้าติดลบมาซ่อม
			decimal dSN=0;
			decimal	dStockNegativeNumber=0;
			decimal dNumBuy=0;
			decimal dNumberOut=0;
			long	lBillType=0;
			long	lBillNumber=0;
			long	lSellNumber=0;
			decimal	dProfit=0;
			decimal	dProfitVat=0;
			decimal	dPrice=0;
			decimal	dPriceVat=0;
			DateTime	dtCanUseTimeSN=System.DateTime.Now;
			DateTime	dtStockExpireDate=System.DateTime.Now;
			string	sExpireLotNumber="";
			decimal	dExpireNumberTemp=0;
			decimal	dExpireNumberTemp2=0;
			//--------------------

			//Set Transaction-SellValue
			fBuyClass.myClass = myClass;
			fBuyClass.lLoginONumber = lLoginONumber;
			// MakeTrueValue runs before any check below reads the grid, the SN table or the add
			// and remove totals.
			MakeTrueValue();

			if ( bResult == true )
			{
				if ( dtGProduct.RowCount == 0 )
				{
					bResult = false;
					sError = "กรุณาใส่รายการสินค้าที่จะปรับปรุงจำนวนสินค้าอย่างน้อย 1 รายการ ก่อนที่จะกดปุ่ม OK !";
				}
			}
			if ( bResult == true )
			{
				// Both totals at zero means no row changes stock, so there would be nothing to
				// save.
				if ( m_dTotalNumAdd == 0 && m_dTotalNumRemove == 0 )
				{
					bResult = false;
					sError = "ต้องมีรายการที่มีการปรับปรุงสินค้า อย่างน้อย 1 รายการจึงจะสามารถบันทึกได้ !";
				}
			}
			//Check SN
			fStockAdjustmentWarningList fWarningClass2;
			DataRow rNewWarning2;
			decimal dSNNumber;
			decimal dSNDiff;
			decimal dNumOutWithSN;
			bool bHaveWarning2 = false;
			int iWarningIndex2 = 0;
			if ( bResult == true )
			{
				// Removal serial check. For each removed row, the serials entered for its Item
				// must not exceed the units removed, and must cover the part of the removal that
				// the non-serial stock (NumStockNS) cannot supply.
				if ( myClass.bCanUseSerial == true )
				{
					fWarningClass2 = new fStockAdjustmentWarningList();
					dNumOutWithSN = 0;
					dSNNumber = 0;
					dSNDiff = 0;
					bHaveWarning2 = false;
					for ( iWarningIndex2 = 0; iWarningIndex2 < dtGProduct.RowCount; iWarningIndex2++ )
					{
						// These checks read the grid, while the save loop further down reads
						// StockAdjustDDataSet; Item is the key that links a grid row to its rows
						// in the SN table.
						lItem = Convert.ToInt32( dtGProduct.GetRow( iWarningIndex2 ).Cells[ "Item" ].Value );
						dNumStock = Convert.ToDecimal( dtGProduct.GetRow( iWarningIndex2 ).Cells[ "NumStockNS" ].Value );
						dNumAdjust = Convert.ToDecimal( dtGProduct.GetRow( iWarningIndex2 ).Cells[ "NumAdjust" ].Value );
						if ( dNumAdjust < 0 )
						{
							drSelect = SNDataSet.Tables[ "SN" ].Select( "Item = " + lItem.ToString() );
							// Too many serials: for example, removing 2 units with 3 serials
							// entered adds a warning row, because each serial stands for one unit
							// leaving stock.
							if ( Math.Abs( dNumAdjust ) < drSelect.Length )
							{
								rNewWarning2 = fWarningClass2.WarningDataSet.Tables[ "Warning" ].NewRow();
								rNewWarning2[ "Item" ] = lItem;
								rNewWarning2[ "PN" ] = Convert.ToInt32( dtGProduct.GetRow( iWarningIndex2 ).Cells[ "PN" ].Value );
								rNewWarning2[ "ProductCode" ] = Convert.ToString( dtGProduct.GetRow( iWarningIndex2 ).Cells[ "ProductCode" ].Value ).TrimEnd();
								rNewWarning2[ "Barcode" ] = Convert.ToString( dtGProduct.GetRow( iWarningIndex2 ).Cells[ "Barcode" ].Value ).TrimEnd();
								rNewWarning2[ "Name" ] = Convert.ToString( dtGProduct.GetRow( iWarningIndex2 ).Cells[ "Name" ].Value ).TrimEnd();

								dSNNumber = drSelect.Length - Math.Abs( dNumAdjust );	
								rNewWarning2[ "Detail" ] = "จำนวนที่จะปรับออกมี " + Math.Abs( dNumAdjust ).ToString( "#0" ) + 
									" ชิ้น จำนวน SN ที่จะปรับออกมี " + drSelect.Length.ToString( "#0" ) +
									" ชิ้น จำนวน SN ที่จะปรับออกมีเกินจำนวนสินค้าที่ปรับออก กรุณาแก้ไข SN ที่จะปรับออกให้ถูกต้อง";
								fWarningClass2.WarningDataSet.Tables[ "Warning" ].Rows.Add( rNewWarning2 );
								bHaveWarning2 = true;
							}
							else if ( dNumStock < Math.Abs( dNumAdjust ) )
							{
								// Example: removing 5 units with NumStockNS 3 leaves 2 units that
								// must be serial units; with only 1 serial entered, the warning
								// reports 2 needed, 1 entered and 1 missing.
								dNumOutWithSN = Math.Abs( dNumAdjust ) - dNumStock;
								if ( drSelect.Length < dNumOutWithSN )
								{
									rNewWarning2 = fWarningClass2.WarningDataSet.Tables[ "Warning" ].NewRow();
									rNewWarning2[ "Item" ] = lItem;
									rNewWarning2[ "PN" ] = Convert.ToInt32( dtGProduct.GetRow( iWarningIndex2 ).Cells[ "PN" ].Value );
									rNewWarning2[ "ProductCode" ] = Convert.ToString( dtGProduct.GetRow( iWarningIndex2 ).Cells[ "ProductCode" ].Value ).TrimEnd();
									rNewWarning2[ "Barcode" ] = Convert.ToString( dtGProduct.GetRow( iWarningIndex2 ).Cells[ "Barcode" ].Value ).TrimEnd();
									rNewWarning2[ "Name" ] = Convert.ToString( dtGProduct.GetRow( iWarningIndex2 ).Cells[ "Name" ].Value ).TrimEnd();
	
									dSNDiff = dNumOutWithSN - drSelect.Length;
									rNewWarning2[ "Detail" ] = "ต้องป้อน Serial Number ที่จะปรับออกอย่างน้อย " + dNumOutWithSN.ToString( "#0" ) +
										" ชิ้น ตอนนี้ป้อนไปแล้ว "  + drSelect.Length.ToString( "#0" ) +
										" ชิ้น ขาดอีก " + dSNDiff.ToString( "#0" ) + " ชิ้น";
									fWarningClass2.WarningDataSet.Tables[ "Warning" ].Rows.Add( rNewWarning2 );
									bHaveWarning2 = true;
								}
							}
						}
					}
					// Any warning row shows the list as a read-only dialog (OK hidden, Cancel
					// relabelled Close) and stops the save, with sError left empty.
					if ( bHaveWarning2 == true )
					{
						bResult = false;
						fWarningClass2.lbHeadDetail.Text = "โปรแกรมตรวจพบว่ามีบางรายการที่ป้อน Serial Number ที่จะเอาออกจากคลังสินค้าไม่ครบ หรือเอาออกจากคลังมากเกินจำนวนที่ปรับออก\nรายการที่ต้องปรับปรุง Serial Number ตามตารางด้านล่าง กรุณาระบุ Serial Number ให้ถูกต้องก่อนทำการบันทึกรายการ !";
						fWarningClass2.btOK.Visible = false;
						fWarningClass2.btCancel.Text = "&Close";
						fWarningClass2.ShowDialog();
					}
				}
			}
			// Check SN in Add Item
			fStockAdjustmentWarningList fWarningClass;
			DataRow rNewWarning;
			decimal dNumberDiff;
			bool bHaveWarning = false;
			int iWarningIndex = 0;
			if ( bResult == true )
			{
				// Addition serial check. A row that adds units may have no serials at all, but
				// once any serial is entered for its Item the count must reach the number added.
				if ( myClass.bCanUseSerial == true )
				{
					fWarningClass = new fStockAdjustmentWarningList();
					dNumberDiff = 0;
					bHaveWarning = false;
					for ( iWarningIndex = 0; iWarningIndex < dtGProduct.RowCount; iWarningIndex++ )
					{
						lItem = Convert.ToInt32( dtGProduct.GetRow( iWarningIndex ).Cells[ "Item" ].Value );
						dNumAdjust = Convert.ToDecimal( dtGProduct.GetRow( iWarningIndex ).Cells[ "NumAdjust" ].Value );
						if ( dNumAdjust > 0 )
						{
							drSelect = SNDataSet.Tables[ "SN" ].Select( "Item = " + lItem.ToString() );
							if ( drSelect.Length > 0 )
							{
								// Example: adding 5 units with 3 serials entered gives a warning
								// of 5 allowed, 3 entered and 2 still to enter; the same row with
								// 0 serials passes.
								if ( drSelect.Length < dNumAdjust )
								{
									rNewWarning = fWarningClass.WarningDataSet.Tables[ "Warning" ].NewRow();
									rNewWarning[ "Item" ] = lItem;
									rNewWarning[ "PN" ] = Convert.ToInt32( dtGProduct.GetRow( iWarningIndex ).Cells[ "PN" ].Value );
									rNewWarning[ "ProductCode" ] = Convert.ToString( dtGProduct.GetRow( iWarningIndex ).Cells[ "ProductCode" ].Value ).TrimEnd();
									rNewWarning[ "Barcode" ] = Convert.ToString( dtGProduct.GetRow( iWarningIndex ).Cells[ "Barcode" ].Value ).TrimEnd();
									rNewWarning[ "Name" ] = Convert.ToString( dtGProduct.GetRow( iWarningIndex ).Cells[ "Name" ].Value ).TrimEnd();

									dNumberDiff = dNumAdjust - drSelect.Length;	
									rNewWarning[ "Detail" ] = "สามารถป้อน Serial Number ได้ " + dNumAdjust.ToString( "#0" ) +
										" ชิ้น แต่มีการป้อน ไปแล้ว "  + drSelect.Length.ToString( "#0" ) +
										" ชิ้น ยังสามารถป้อนเพิ่มได้อีก " + dNumberDiff.ToString( "#0" ) + " ชิ้น";
									fWarningClass.WarningDataSet.Tables[ "Warning" ].Rows.Add( rNewWarning );
									bHaveWarning = true;
								}
							}
						}
					}
					if ( bHaveWarning == true )
					{
						bResult = false;
						fWarningClass.lbHeadDetail.Text = "โปรแกรมตรวจพบว่ามีบางรายการที่ปรับสินค้าเพิ่มและมีการป้อน Serial Number ไม่ครบดังต่อไปนี้\nกรุณาป้อน Serial Number ให้ครบตามจำนวนที่ระบุในตารางด้านล่างก่อนทำการบันทึกรายการ !";
						fWarningClass.btOK.Visible = false;
						fWarningClass.btCancel.Text = "&Close";
						fWarningClass.ShowDialog();
					}
				}
			}
			//Comfirm Save Bill
			fWarningMessage saveBillWarning;
			if ( bResult == true )
			{
				// Last interactive step before the database work. Any result other than OK (the
				// Yes button) stops the save and clears sError, so no error box follows.
				saveBillWarning = new fWarningMessage();
				sError = "การปรับจำนวนสินค้าในคลังสินค้า ถ้าหากทำรายการไปแล้ว\nจะไม่สามารถแก้ไขรายการที่ทำได้\nถ้าหากปรับจำนวนผิด จะแก้ไขได้โดยการเปิดใบปรับจำนวนสินค้าในคลังสินค้าใหม่เท่านั้น\n\nคุณต้องการที่จะทำการ ปรับจำนวนสินค้าในคลังสินค้า ใช่หรือไม่ ?";

				saveBillWarning.lbHead.Text = "WARNING (คำเตือน)";
				saveBillWarning.lbMessage.Text = sError;
				saveBillWarning.btOK.Text = "&Yes";
				saveBillWarning.btCancel.Text = "&No";
				saveBillWarning.m_bDefaultButton = 2;
				if ( saveBillWarning.ShowDialog() != DialogResult.OK )
				{
					bResult = false;
					sError = "";
				}
			}

			if ( bResult == true )
			{				
				try
				{
					this.Cursor = Cursors.WaitCursor;
					// If opening fails, the exception text becomes the message shown at the end
					// and every later stage is skipped.
					myConnection.Open();
				}
				catch ( Exception e )
				{
					bResult = false;
					sError = e.Message;
				}
			}

			//Check SN Exist
			string sProductName = "";
			string sBranchName = "";
			int iInSNIndex = 0;
			int iInIndex = 0;
			if ( bResult == true )
			{
				// Added serials (Type 1 rows) must not already be in StockSerial. The lookup
				// matches PN and the upper-cased SN with no branch filter, so a serial held by any
				// branch blocks the save, and the message names that branch.
				if ( myClass.bCanUseSerial == true )
				{
					sProductName = "";
					sBranchName = "";

					for ( iInSNIndex = 0; iInSNIndex < SNDataSet.Tables[ "SN" ].Rows.Count; iInSNIndex++ )
					{
						lSNType = Convert.ToInt32( SNDataSet.Tables[ "SN" ].Rows[ iInSNIndex ][ "Type" ] );
						if ( lSNType == 1 )
						{
							lItem = Convert.ToInt32( SNDataSet.Tables[ "SN" ].Rows[ iInSNIndex ][ "Item" ] );
							lSNPN = Convert.ToInt32( SNDataSet.Tables[ "SN" ].Rows[ iInSNIndex ][ "PN" ] );
							// Upper-casing matches the StockSerial insert further down, which also
							// stores the SN upper-cased.
							sSNSN = Convert.ToString( SNDataSet.Tables[ "SN" ].Rows[ iInSNIndex ][ "SN" ] ).ToUpper();

							myCommand.Parameters.Clear();
							myCommand.Parameters.AddWithValue( "@SN", sSNSN );
							myCommand.CommandText = "SELECT " +
								"RTRIM(Product.Name) AS 'ProductName'," +
								"StockSerial.BranchNumber," +
								"RTRIM(Branch.BranchName) AS 'BranchName'," +
								"StockSerial.BillType," +
								"StockSerial.BillNumber " +
								"FROM  StockSerial " +
								"LEFT OUTER JOIN Product ON StockSerial.PN = Product.PN " +
								"LEFT OUTER JOIN Branch ON StockSerial.BranchNumber = Branch.BranchNumber " +
								"WHERE  StockSerial.PN = " + lSNPN.ToString() + " " +
								"AND StockSerial.SN = @SN";
							// The same command object is reused for every serial, so each reader
							// is closed before the next lookup.
							myReader = myCommand.ExecuteReader();
							if ( myReader.HasRows == true )
							{
								if ( myReader.Read() == true )
								{
									iIndex = myReader.GetOrdinal( "ProductName" );
									sProductName = myReader.GetString( iIndex ).TrimEnd();

									iIndex = myReader.GetOrdinal( "BranchName" );
									sBranchName = myReader.GetString( iIndex ).TrimEnd();

									bResult = false;
									// Setting the index to the row count ends the loop after the
									// first duplicate, so one serial is reported per attempt.
									iInSNIndex = SNDataSet.Tables[ "SN" ].Rows.Count;
									sError = "ไม่สามารถบันทึกรายการซื้อสินค้าได้ เนื่องจาก\nสินค้าที่มีการปรับเพิ่มจำนวนในคลังสินค้า รายการที่\nItem = " + lItem.ToString() + "\n" +
										"สินค้ารหัส = " + lSNPN.ToString() + "\n" +
										"ชื่อสินค้า = " + sProductName + "\n" +
										"Serial Number ที่ป้อน = " + sSNSN + "\n" +
										"ซ้ำกับที่เคยมีอยู่ใน Stock ของสาขา = " + sBranchName + "\n" +
										"อยู่แล้ว !";
								}
								else
								{
									// HasRows true but Read false counts as a read failure and
									// stops the save.
									bResult = false;
									sError = "Cannot read Serial Number From StockSerial !";
								}
							}
							myReader.Close();
						}
					}
				}
			}

			//Check for Adjust Remove Product with ExpireDate
			fStockAdjustmentWarningList fWarningClass3;
			DataRow rNewWarning3;
			decimal dNumberLeft;
			decimal dNumberExpireLeft;
			decimal dNumberDiff3;
			decimal dNumberExpireNow;
			decimal dNumOutWithExpire = 0;
			bool bHaveWarning3 = false;
			int iWarningIndex3 = 0;
			if ( bResult == true )
			{
				// Expiry check for removals, run only when expiry tracking is on and auto expiry
				// is off; with auto expiry the lots are picked during the save. Units without an
				// expiry date are the positive Stock total minus the StockExpire total for the
				// product in this branch.
				if ( myClass.bCanUseProductExpire == true && cbAutoExpire.Checked == false )
				{
					fWarningClass3 = new fStockAdjustmentWarningList();
					dNumOutWithExpire = 0;
					dNumberExpireNow = 0;
					dNumberDiff3 = 0;
					bHaveWarning3 = false;
					for ( iWarningIndex3 = 0; iWarningIndex3 < dtGProduct.RowCount; iWarningIndex3++ )
					{
						lItem = Convert.ToInt32( dtGProduct.GetRow( iWarningIndex3 ).Cells[ "Item" ].Value );
						lPN = Convert.ToInt32( dtGProduct.GetRow( iWarningIndex3 ).Cells[ "PN" ].Value );
						dNumAdjust = Convert.ToDecimal( dtGProduct.GetRow( iWarningIndex3 ).Cells[ "NumAdjust" ].Value );
						if ( dNumAdjust < 0 )
						{
							myCommand.CommandText = "SELECT SUM(Stock.Number) AS 'NumStock' " +
								"FROM  Stock  " +
								"WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString() + " " +
								"AND Stock.PN = " + lPN.ToString() + " " +
								"AND Stock.Number > 0";
							myReader = myCommand.ExecuteReader();
							dNumberLeft = 0;
							if ( myReader.Read() == true )
							{
								if ( myReader.IsDBNull( 0 ) == false )
								{
									dNumberLeft = myReader.GetDecimal( 0 );
								}
							}
							myReader.Close();

							myCommand.CommandText = "SELECT SUM(StockExpire.Number) AS 'NumStockExpire' " +
								"FROM  StockExpire  " +
								"WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString() + " " +
								"AND StockExpire.PN = " + lPN.ToString();
							myReader = myCommand.ExecuteReader();
							dNumberExpireLeft = 0;
							if ( myReader.Read() == true )
							{
								if ( myReader.IsDBNull( 0 ) == false )
								{
									dNumberExpireLeft = myReader.GetDecimal( 0 );
								}
							}
							myReader.Close();

							// Example: Stock 10 with expiry lots of 6 leaves 4 undated units, so
							// removing 7 must take 3 from dated lots. If the entries for the item
							// count only 1, the warning reports 3 needed, 1 entered and 2 missing.
							dNumberLeft = dNumberLeft - dNumberExpireLeft;
							if ( dNumberLeft < Math.Abs( dNumAdjust ) )							{
								dNumOutWithExpire = Math.Abs( dNumAdjust ) - dNumberLeft;
								// The count returned for this grid Item is compared with the dated
								// units the removal must cover.
								dNumberExpireNow = GetNumExpireInRowFromExpireDDataSet( lItem );
								if ( dNumberExpireNow < dNumOutWithExpire )
								{
									rNewWarning3 = fWarningClass3.WarningDataSet.Tables[ "Warning" ].NewRow();
									rNewWarning3[ "Item" ] = lItem;
									rNewWarning3[ "PN" ] = lPN;
									rNewWarning3[ "ProductCode" ] = Convert.ToString( dtGProduct.GetRow( iWarningIndex3 ).Cells[ "ProductCode" ].Value ).TrimEnd();
									rNewWarning3[ "Barcode" ] = Convert.ToString( dtGProduct.GetRow( iWarningIndex3 ).Cells[ "Barcode" ].Value ).TrimEnd();
									rNewWarning3[ "Name" ] = Convert.ToString( dtGProduct.GetRow( iWarningIndex3 ).Cells[ "Name" ].Value ).TrimEnd();

									dNumberDiff3 = dNumOutWithExpire - dNumberExpireNow;
									rNewWarning3[ "Detail" ] = "ต้องป้อน Expire Date ที่จะปรับออกอย่างน้อย " + dNumOutWithExpire.ToString( "#0" ) +
										" ชิ้น ตอนนี้ป้อนไปแล้ว "  + dNumberExpireNow.ToString( "#0" ) +
										" ชิ้น ขาดอีก " + dNumberDiff3.ToString( "#0" ) + " ชิ้น";
									fWarningClass3.WarningDataSet.Tables[ "Warning" ].Rows.Add( rNewWarning3 );
									bHaveWarning3 = true;
								}
							}
						}
					}
					if ( bHaveWarning3 == true )
					{
						bResult = false;
						fWarningClass3.lbHeadDetail.Text = "โปรแกรมตรวจพบว่ามีสินค้าที่ปรับออกบางรายการเป็นสินค้าที่มีวันหมดอายุ และยังไม่ได้ป้อน Expire Date\nกรุณาป้อน Expire Date ให้ครบตามจำนวนที่ระบุในตารางด้านล่างก่อนทำการบันทึกรายการ !";
						fWarningClass3.btOK.Visible = false;
						fWarningClass3.btCancel.Text = "&Close";
						fWarningClass3.ShowDialog();
					}
				}
			}


			if ( bResult == true )
			{
				try
				{
					this.Cursor = Cursors.WaitCursor;

					// From here every command runs inside this transaction; the duplicate-serial
					// and expiry queries above ran outside it.
					myTransaction = myConnection.BeginTransaction();
					myCommand.Transaction = myTransaction;
				}
				catch ( Exception e )
				{
					bResult = false;
					sError = e.Message;
				}
			}
			//Save--StockAdjustBill
			if ( bResult == true )
			{
				try
				{
					// The next ID is the branch's highest StockAdjust ID plus one. With no rows
					// MAX gives NULL, lID stays 0 and the first bill gets ID 1; a highest ID of 41
					// gives 42.
					myCommand.CommandText = "SELECT MAX(ID) FROM StockAdjust WHERE BranchNumber=" + myClass.BranchNumber.ToString();
					
					myReader = myCommand.ExecuteReader();
					if ( myReader.Read() )
					{
						if ( myReader.IsDBNull( 0 ) == false )
						{
							lID = myReader.GetInt32( 0 );
						}
					}
					myReader.Close();
				}
				catch(Exception ex)
				{
					bResult = false;
					sError = ex.Message;
				}
			}
			if ( bResult == true )
			{
				lID++;
				lbID.Text = lID.ToString();
				// In Add mode the document number equals the new ID. In Edit mode the document
				// number already on the form is kept, so the edit is stored under a new ID with
				// the same document number.
				if ( iMode != (int)enumMode.Edit )
				{
					lbDocNumber.Text = lbID.Text;
				}
			}
			if ( bResult == true )
			{
				try
				{
					// Parameters are cleared because earlier queries left @SN on the shared
					// command.
					myCommand.Parameters.Clear();
					//Fields------StockAdjustment
					myCommand.CommandText = "INSERT INTO StockAdjust(BranchNumber,ID,DocNumber,EditCount,DateTime,TotalNumAdd,TotalNumRemove," +
						"TotalValueAdd,TotalValueRemove,Comment,CONumber,UONumber,CTime,UTime) VALUES(" +
						myClass.BranchNumber.ToString() + "," +
						lID.ToString() + "," +
						lbDocNumber.Text + "," +
						lEditCount.ToString() + "," +
						"GetDate()," +
						m_dTotalNumAdd.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
						m_dTotalNumRemove.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
						m_dTotalValueAdd.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
						m_dTotalValueRemove.ToString( myClass.GetDecimalPlacesFormatString() );
					// An empty comment is stored as NULL rather than as an empty string.
					if ( tbComment.Text != "" )
					{
						myCommand.CommandText = myCommand.CommandText + ",@Comment";
						myCommand.Parameters.AddWithValue( "@Comment", tbComment.Text );
					}
					else
					{
						myCommand.CommandText = myCommand.CommandText + ",NULL";
					}
					// In Edit mode the stored creator number and creation time are carried over;
					// UONumber and UTime take the current login and the server time in both modes.
					if ( iMode != (int)enumMode.Edit )
					{
						myCommand.CommandText = myCommand.CommandText + "," + lLoginONumber.ToString();
					}
					else
					{
						myCommand.CommandText = myCommand.CommandText + "," + m_lCreateONumber.ToString();
					}
					myCommand.CommandText = myCommand.CommandText + "," + lLoginONumber.ToString();

					if ( iMode != (int)enumMode.Edit )
					{
						myCommand.CommandText = myCommand.CommandText + ",GetDate()";
					}
					else
					{
						// The creation time is written as month-day-year text with milliseconds,
						// so it depends on the server session reading dates in that order; the
						// other date literals in this method use the same order without a time
						// part.
						myCommand.CommandText = myCommand.CommandText + ",'" + 
							m_dtCreateTime.Month.ToString() + "-" + m_dtCreateTime.Day.ToString() + "-" + m_dtCreateTime.Year.ToString() + " " +
							m_dtCreateTime.Hour.ToString() + ":" + m_dtCreateTime.Minute.ToString() + ":" + m_dtCreateTime.Second.ToString() + "." +
							m_dtCreateTime.Millisecond.ToString() + "'";
					}
					myCommand.CommandText = myCommand.CommandText + ",GetDate())";

					myCommand.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					bResult = false;
					sError = ex.Message;
				}
			}
			//Save--StockAdjustStock
			if ( bResult == true )
			{
				try
				{
					// With auto expiry on, Type 0 expiry rows entered by the user are dropped,
					// because the removal code below picks the lots itself and adds its own Type 0
					// rows. AcceptChanges makes the deletes final so the rows leave the table.
					if ( myClass.bCanUseProductExpire == true && cbAutoExpire.Checked == true )
					{
						drSelect = ExpireDataSet.Tables[ "Expire" ].Select( "Type = 0" );
						for ( iIndex = 0; iIndex < drSelect.Length; iIndex++ )
						{
							drSelect[ iIndex ].Delete();
						}
						ExpireDataSet.AcceptChanges();
					}
					// The copy keeps only rows whose Type is not 0, that is the lots entered for
					// added units. Settled sales consume it first, and the rest is merged into
					// StockExpire.
					myExpireCopyDataSet = ExpireDataSet.Copy();
					drSelect = myExpireCopyDataSet.Tables[ "Expire" ].Select( "Type = 0" );
					for ( iIndex = 0; iIndex < drSelect.Length; iIndex++ )
					{
						drSelect[ iIndex ].Delete();
					}
					myExpireCopyDataSet.AcceptChanges();

					// Stock moves happen one detail row at a time, and the loop stops at the first
					// failure. A row with NumAdjust 0 matches neither branch and moves nothing.
					for ( iIndex = 0; iIndex < StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows.Count && bResult == true; iIndex++ )
					{
						//Get Data From StockAdjustD To Check
						lItem = Convert.ToInt32( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "Item" ] );
						lPN = Convert.ToInt32( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "PN" ] );
						sProductName = Convert.ToString( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "Name" ] ).TrimEnd();
						dNumAdjust = Convert.ToDecimal( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "NumAdjust" ] );
						dBuyPrice = Convert.ToDecimal( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "BuyPrice" ] );

						dNumAdjustCount = Math.Abs( dNumAdjust );
						// dNumAdjust is overwritten inside the serial loop below with a bill's
						// NumberS. The add-or-remove branch is chosen here once, so that reuse
						// does not change which branch runs.
						if ( dNumAdjust < 0 )	//รายการที่ปรับออก
						{
							if ( myClass.bCanUseSerial == true )	// ใช้ SN
							{
								// Serials are selected by Item, so each removed row uses only the
								// serials entered against it.
								drSelect = SNDataSet.Tables[ "SN" ].Select( "Item = " + lItem.ToString() );
								for ( iInSNIndex = 0; iInSNIndex < drSelect.Length && bResult == true; iInSNIndex++ )
								{
									sSN = Convert.ToString( drSelect[ iInSNIndex ][ "SN" ] ).TrimEnd();
									if ( drSelect[ iInSNIndex ].IsNull( "ProductColorID" ) == false )
									{
										lSNProductColorID = Convert.ToInt32( drSelect[ iInSNIndex ][ "ProductColorID" ] );
									}
									else
									{
										lSNProductColorID = 0;
									}
									
									myCommand.Parameters.Clear();
									myCommand.Parameters.AddWithValue( "@SN", sSN );
									// The serial must still be in this branch's StockSerial. Its
									// bill type, bill number and CanUseTime locate the Stock row
									// the unit came from; a missing serial stops the save.
									myCommand.CommandText = "SELECT BillType,BillNumber,CanUseTime FROM  StockSerial WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
										" AND PN=" + lPN.ToString() + " AND SN=@SN";
									myReader = myCommand.ExecuteReader();
									if ( myReader.Read() == true )
									{
										lBillType = myReader.GetInt32( 0 );
										lBillNumber = myReader.GetInt32( 1 );
										dtCanUseTimeSN = myReader.GetDateTime( 2 );
									}
									else
									{
										bResult = false;
										lBillType = 0;
										lBillNumber = 0;
										dtCanUseTimeSN = System.DateTime.Now;
										sError = "ไม่สามารถบันทึกรายการได้เนื่องจาก\nSerial Number = " + sSN + "\n" +
											"ของสินค้า = " + sProductName + "\n" +
											"ไม่มีอยู่ในคลังสินค้า อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
									}
									myReader.Close();

									if ( bResult == true )
									{
										//Insert to StockAdjustSN
										myCommand.CommandText = "INSERT INTO StockAdjustSN(BranchNumber,ID,Type,Item,PN,SN,ProductColorID,BillType,BillNumber,CanUseTime) VALUES(" +
											myClass.BranchNumber.ToString() + "," +
											lID.ToString() + "," +
											"0" + "," +
											lItem.ToString() + "," +
											lPN.ToString() + "," +
											"@SN";
										if ( lSNProductColorID != 0 )
										{
											myCommand.CommandText = myCommand.CommandText + "," + lSNProductColorID.ToString();
										}
										else
										{
											myCommand.CommandText = myCommand.CommandText + ",NULL";
										}
										myCommand.CommandText = myCommand.CommandText + "," +
											lBillType.ToString() + "," +
											lBillNumber.ToString() + "," +
											"'" + dtCanUseTimeSN.Month.ToString() + "-" + dtCanUseTimeSN.Day.ToString() + "-" + dtCanUseTimeSN.Year.ToString() + "')";
										myCommand.ExecuteNonQuery();
									
										//Delete from StockSerial
										myCommand.CommandText = "DELETE FROM  StockSerial WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
											" AND PN=" + lPN.ToString() + " AND SN=@SN";
										myCommand.ExecuteNonQuery();

										//Delete from Stock
										myCommand.CommandText = "SELECT BuyPrice,PercentVat,NumberS,Number FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
											" AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPN.ToString();
										myReader = myCommand.ExecuteReader();
										if ( myReader.Read() == true )
										{
											dBuyPrice = myReader.GetDecimal( 0 );
											dBuyPercentVat = myReader.GetDecimal( 1 );
											// Values pass through the decimal-places format string
											// before use. Here dNumAdjust holds the bill's NumberS
											// (serial units) and dStockNumberCount holds its
											// Number.
											dNumAdjust = Convert.ToDecimal( myReader.GetDecimal( 2 ).ToString( myClass.GetDecimalPlacesFormatString() ) );
											dStockNumberCount = Convert.ToDecimal( myReader.GetDecimal( 3 ).ToString( myClass.GetDecimalPlacesFormatString() ) );
										}
										else
										{
											bResult = false;
											dBuyPrice = 0;
											dBuyPercentVat = 0;
											dNumAdjust = 0;
											dStockNumberCount = 0;
											sError = "ไม่สามารถบันทึกรายการได้เนื่องจาก\nสินค้า = " + sProductName + "\n" +
												"ไม่มีอยู่ในคลังสินค้า อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
										}
										myReader.Close();
										if ( bResult == true )
										{
											//Insert to StockAdjustStock
											myCommand.CommandText = "SELECT Number FROM  StockAdjustStock WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND ID=" + lID.ToString() +
												" AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPN.ToString();
											myReader = myCommand.ExecuteReader();
											if ( myReader.Read() == true )
											{
												dSNNumber = Convert.ToDecimal( myReader.GetDecimal( 0 ).ToString( myClass.GetDecimalPlacesFormatString() ) );
											}
											else
											{
												dSNNumber = 0;
											}
											myReader.Close();
											if ( dSNNumber > 0 )
											{
												dSNNumber++;
												myCommand.CommandText = "UPDATE StockAdjustStock SET Number=" + dSNNumber.ToString( myClass.GetDecimalPlacesFormatString() ) +
													" WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND ID=" + lID.ToString() +
													" AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPN.ToString();
												myCommand.ExecuteNonQuery();
											}
											else
											{
												myCommand.CommandText = "INSERT INTO StockAdjustStock(BranchNumber,ID,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CanUseTime) VALUES(" +
													myClass.BranchNumber.ToString() + "," +
													lID.ToString() + "," +
													lBillType.ToString() + "," +
													lBillNumber.ToString() + "," +
													lPN.ToString() + "," +
													"1" + "," +
													dBuyPrice.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
													dBuyPercentVat.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
													"'" + dtCanUseTimeSN.Month.ToString() + "-" + dtCanUseTimeSN.Day.ToString() + "-" + dtCanUseTimeSN.Year.ToString() + "')";
												myCommand.ExecuteNonQuery();
											}
									
											//Stock
											if ( dStockNumberCount > 1 )
											{
												dNumAdjust--;
												dStockNumberCount--;
												myCommand.CommandText = "UPDATE Stock SET " +
													" NumberS=" + dNumAdjust.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
													" Number=" + dStockNumberCount.ToString( myClass.GetDecimalPlacesFormatString() ) +
													" WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
													" AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPN.ToString();
												myCommand.ExecuteNonQuery();
											}
											else
											{
												myCommand.CommandText = "DELETE FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
													" AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPN.ToString();
												myCommand.ExecuteNonQuery();
											}
									
											// Cost of one unit including VAT, rounded: BuyPrice
											// 100 with PercentVat 7 gives 107. The running sum
											// later becomes the header's TotalValueRemove.
											dCost = dBuyPrice * (1 + dBuyPercentVat / 100);
											dCost = Convert.ToDecimal( dCost.ToString( myClass.GetDecimalPlacesFormatString() ) );
											dTotalDiscountSell += dCost;
										}
									}
								}

								// Units not covered by serials are removed from non-serial stock
								// below; removing 5 with 2 serials leaves 3.
								dNumAdjustCount = dNumAdjustCount - drSelect.Length;   //เอาออกเกินมาใช้ SN
							}
							// The remaining units (all of them when serials are off) come from
							// stock without serials. With expiry tracking on, the expiry lots are
							// reduced first, then the Stock bills.
							if ( dNumAdjustCount > 0 )	//เอาออกไม่ครบ มี SN หรือไม่ใช้ SN
							{
								if ( myClass.bCanUseProductExpire == true )
								{
									DataSet myDataSet = new DataSet();
									DataRow[] drExpiredTemp = null;
									decimal dExpireNumberCount = 0;
									dExpireNumberTemp = 0;
									dExpireNumberTemp2 = 0;

									dExpireNumberCount = dNumAdjustCount;

									// Auto expiry takes units from the earliest Expire date first,
									// then by LotNumber. A fully used lot is deleted and the last
									// lot touched is reduced; needing 5 from lots of 3 and 4
									// deletes the first lot and leaves the second at 2.
									if ( cbAutoExpire.Checked == true )
									{
										myCommand.CommandText = "SELECT " +
											"StockExpire.Expire," +
											"RTRIM(StockExpire.LotNumber) AS 'LotNumber'," +
											"StockExpire.Number " +
											"FROM StockExpire  " +
											"WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString() + " " +
											"AND StockExpire.PN = " + lPN.ToString() + " " +
											"ORDER BY Expire ASC, LotNumber ASC";
										myDataAdapter = new SqlDataAdapter();
										myDataAdapter.SelectCommand = myCommand;
										myDataSet.Clear();
										myDataAdapter.Fill( myDataSet, "StockExpire" );
										myDataAdapter.Dispose();

										for ( iInIndex = 0; iInIndex < myDataSet.Tables[ "StockExpire" ].Rows.Count; iInIndex++ )
										{
											dtStockExpireDate = Convert.ToDateTime( myDataSet.Tables[ "StockExpire" ].Rows[ iInIndex ][ "Expire" ] );
											sExpireLotNumber = Convert.ToString( myDataSet.Tables[ "StockExpire" ].Rows[ iInIndex ][ "LotNumber" ] ).TrimEnd();
											dExpireNumberTemp = Convert.ToDecimal( myDataSet.Tables[ "StockExpire" ].Rows[ iInIndex ][ "Number" ] );
											myCommand.Parameters.Clear();
											myCommand.Parameters.AddWithValue( "@LotNumber", sExpireLotNumber );
											if ( dExpireNumberCount >= dExpireNumberTemp )
											{
												myCommand.CommandText = "DELETE FROM  StockExpire  WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
													" AND StockExpire.PN = " + lPN.ToString() + " AND StockExpire.Expire = '" + dtStockExpireDate.Month.ToString() + "-" + dtStockExpireDate.Day.ToString() + "-" + dtStockExpireDate.Year.ToString() + "'" +
													" AND StockExpire.LotNumber = @LotNumber";
												myCommand.ExecuteNonQuery();
												dExpireNumberTemp2 = dExpireNumberTemp;
												dExpireNumberCount -= dExpireNumberTemp;
											}
											else
											{
												dExpireNumberTemp -= dExpireNumberCount;
												myCommand.CommandText = "UPDATE StockExpire SET Number = " + dExpireNumberTemp.ToString( myClass.GetDecimalPlacesFormatString() ) +
													" WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
													" AND StockExpire.PN = " + lPN.ToString() + " AND StockExpire.Expire = '" + dtStockExpireDate.Month.ToString() + "-" + dtStockExpireDate.Day.ToString() + "-" + dtStockExpireDate.Year.ToString() + "'" +
													" AND StockExpire.LotNumber = @LotNumber";
												myCommand.ExecuteNonQuery();
												dExpireNumberTemp2 = dExpireNumberCount;
												dExpireNumberCount = 0;
											}
											// Each lot touched adds a Type 0 row to ExpireDataSet,
											// which is later written to StockAdjustExpire as the
											// lots this adjustment removed. A lot whose Number is
											// 0 adds no row.
											if ( dExpireNumberTemp2 > 0 )
											{
												//StockAdjustExpireDate
												drNew = ExpireDataSet.Tables[ "Expire" ].NewRow();
												drNew[ "Type" ] = 0;
												drNew[ "Item" ] = lItem;
												drNew[ "PN" ] = lPN;
												drNew[ "Expire" ] = dtStockExpireDate;
												drNew[ "LotNumber" ] = sExpireLotNumber;
												drNew[ "Number" ] = dExpireNumberTemp2;
												ExpireDataSet.Tables[ "Expire" ].Rows.Add( drNew );
											}
											// The loop ends once the need is met. If the lots hold
											// fewer units than needed, the loop runs out with a
											// remainder and no error is raised at this point.
											if ( dExpireNumberCount == 0 )
											{
												iInIndex = myDataSet.Tables[ "StockExpire" ].Rows.Count;
											}
										}
									}
									else
									{
										// Manual expiry: each entered row for the product is
										// checked against the stored lot. Fewer units than stored
										// reduces the lot and an equal count deletes it; more than
										// stored, or no lot row (left at -1), stops the save.
										drExpiredTemp = ExpireDataSet.Tables[ "Expire" ].Select( "PN = " + lPN.ToString() );
										for ( iInIndex = 0; iInIndex < drExpiredTemp.Length && bResult == true; iInIndex++ )
										{
											dtStockExpireDate = Convert.ToDateTime( drExpiredTemp[ iInIndex ][ "Expire" ] );
											sExpireLotNumber = Convert.ToString( drExpiredTemp[ iInIndex ][ "LotNumber" ] ).TrimEnd();
											dExpireNumberTemp = Convert.ToDecimal( drExpiredTemp[ iInIndex ][ "Number" ] );
											myCommand.Parameters.Clear();
											myCommand.Parameters.AddWithValue( "@LotNumber", sExpireLotNumber );
											myCommand.CommandText = "SELECT StockExpire.Number FROM StockExpire  WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND StockExpire.PN = " + lPN.ToString() + " AND StockExpire.Expire = '" + dtStockExpireDate.Month.ToString() + "-" + dtStockExpireDate.Day.ToString() + "-" + dtStockExpireDate.Year.ToString() + "'" +
												" AND StockExpire.LotNumber = @LotNumber";
											myReader = myCommand.ExecuteReader();
											dExpireNumberTemp2 = -1;
											if ( myReader.HasRows == true )
											{
												if ( myReader.Read() == true )
												{
													dExpireNumberTemp2 = myReader.GetDecimal( 0 );
												}
											}
											myReader.Close();

											if ( dExpireNumberTemp2 > 0 )
											{
												if ( dExpireNumberTemp < dExpireNumberTemp2 )
												{
													dExpireNumberTemp2 -= dExpireNumberTemp;

													myCommand.CommandText = "UPDATE StockExpire SET Number = " + dExpireNumberTemp2.ToString( myClass.GetDecimalPlacesFormatString() ) +
														" WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
														" AND StockExpire.PN = " + lPN.ToString() + " AND StockExpire.Expire = '" + dtStockExpireDate.Month.ToString() + "-" + dtStockExpireDate.Day.ToString() + "-" + dtStockExpireDate.Year.ToString() + "'" +
														" AND StockExpire.LotNumber = @LotNumber";
													myCommand.ExecuteNonQuery();
												}
												else if ( dExpireNumberTemp == dExpireNumberTemp2 )
												{
													myCommand.CommandText = "DELETE FROM  StockExpire  WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
														" AND StockExpire.PN = " + lPN.ToString() + " AND StockExpire.Expire = '" + dtStockExpireDate.Month.ToString() + "-" + dtStockExpireDate.Day.ToString() + "-" + dtStockExpireDate.Year.ToString() + "'" +
														" AND StockExpire.LotNumber = @LotNumber";
													myCommand.ExecuteNonQuery();
												}
												else
												{
													bResult = false;
													sError = "ไม่สามารถบันทึกรายการได้ เนื่องจาก\nสินค้า ID = " + lPN.ToString() + "\n" +
														"สินค้า ชื่อ = " + sProductName + "\n" +
														"วันหมดอายุ = " + dtStockExpireDate.ToLongDateString() + "\n" +
														"Lot Number = " + sExpireLotNumber + "\n" +
														"จำนวนที่มีอยู่ในคลังสินค้า = " + dExpireNumberTemp2.ToString( myClass.GetDecimalPlacesFormatStringWithComma() ) + "\n" +
														"มีไม่พอที่จะตัด Stock!";
												}
											}
											else
											{
												bResult = false;
												sError = "ไม่สามารถบันทึกรายการได้ เนื่องจาก\nสินค้า ID = " + lPN.ToString() + "\n" +
													"สินค้า ชื่อ = " + sProductName + "\n" +
													"วันหมดอายุ = " + dtStockExpireDate.ToLongDateString() + "\n" +
													"Lot Number = " + sExpireLotNumber + "\n" +
													"ไม่มีอยู่ในคลังสินค้า!";
											}
										}
									}
								}
								// Only bills with NumberS = 0 and Number > 0 qualify, oldest
								// CanUseTime first, so this removal does not touch a bill that
								// still holds serial units.
								while ( dNumAdjustCount > 0 && bResult == true )	//ลบตามลำดับวันที่และทีละบิลจนครบ
								{
									myCommand.CommandText = "SELECT TOP 1 BillType,BillNumber,Number,BuyPrice,PercentVat,CanUseTime FROM Stock " +
										"WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND PN = " + lPN.ToString() + " " +
										"AND NumberS = 0 AND Number > 0 ORDER BY CanUseTime ASC";
									myReader = myCommand.ExecuteReader();
									if ( myReader.Read() == true && bResult == true )								
									{
										lBillType = myReader.GetInt32( 0 );
										lBillNumber = myReader.GetInt32( 1 );
										dStockNumberCount = Convert.ToDecimal( myReader.GetDecimal( 2 ).ToString( myClass.GetDecimalPlacesFormatString() ) );
										dBuyPrice = myReader.GetDecimal( 3 );
										dBuyPercentVat = myReader.GetDecimal( 4 );
										dtCanUseTimeSN = myReader.GetDateTime( 5 );
									}
									else
									{
										lBillType = 0;
										lBillNumber = 0;
										dStockNumberCount = 0;
										dBuyPrice = 0;
										dBuyPercentVat = 0;
										dtCanUseTimeSN = System.DateTime.Now;
										bResult = false;
										sError = "ไม่สามารถบันทึกรายการได้เนื่องจาก\nสินค้า = " + sProductName + "\n" +
											"ไม่มีอยู่ในคลังสินค้า อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
									}
									myReader.Close();

									if ( bResult == true )
									{
										if ( dStockNumberCount > 0 )
										{
											//Insert StockAdjustStock
											if ( dNumAdjustCount >= dStockNumberCount )
											{
												myCommand.CommandText = "INSERT INTO StockAdjustStock(BranchNumber,ID,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CanUseTime) VALUES(" +
													myClass.BranchNumber.ToString() + "," +
													lID.ToString() + "," +
													lBillType.ToString() + "," +
													lBillNumber.ToString() + "," +
													lPN.ToString() + "," +
													dStockNumberCount.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
													dBuyPrice.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
													dBuyPercentVat.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
													"'" + dtCanUseTimeSN.Month.ToString() + "-" + dtCanUseTimeSN.Day.ToString() + "-" + dtCanUseTimeSN.Year.ToString() + "')";
												myCommand.ExecuteNonQuery();
												//Delete Stock
												myCommand.CommandText = "DELETE FROM Stock WHERE BranchNumber=" + myClass.BranchNumber.ToString() +
													" AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPN.ToString();
												myCommand.ExecuteNonQuery();
									
												dCost = dStockNumberCount * (dBuyPrice * (1 + dBuyPercentVat / 100));
												dCost = Convert.ToDecimal( dCost.ToString( myClass.GetDecimalPlacesFormatString() ) );
												dTotalDiscountSell += dCost;

												dNumAdjustCount -= dStockNumberCount;
											}
											else
											{
												myCommand.CommandText = "INSERT INTO StockAdjustStock(BranchNumber,ID,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CanUseTime) VALUES(" +
													myClass.BranchNumber.ToString() + "," +
													lID.ToString() + "," +
													lBillType.ToString() + "," +
													lBillNumber.ToString() + "," +
													lPN.ToString() + "," +
													dNumAdjustCount.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
													dBuyPrice.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
													dBuyPercentVat.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
													"'" + dtCanUseTimeSN.Month.ToString() + "-" + dtCanUseTimeSN.Day.ToString() + "-" + dtCanUseTimeSN.Year.ToString() + "')";
												myCommand.ExecuteNonQuery();
												//Update Stock
												dStockNumberCount = dStockNumberCount - dNumAdjustCount;
												// Qualifying bills have NumberS 0, so the non-serial
												// count NumberNS is set equal to the new Number.
												myCommand.CommandText = "UPDATE Stock SET Number=" + dStockNumberCount.ToString( myClass.GetDecimalPlacesFormatString() ) +
													",NumberNS=" + dStockNumberCount.ToString( myClass.GetDecimalPlacesFormatString() ) +
													" WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BillType=" + 
													lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + lPN.ToString();
												myCommand.ExecuteNonQuery();
										
												dCost = dNumAdjustCount * (dBuyPrice * (1 + dBuyPercentVat / 100));
												dCost = Convert.ToDecimal( dCost.ToString( myClass.GetDecimalPlacesFormatString() ) );
												dTotalDiscountSell += dCost;
												dNumAdjustCount = 0;
											}
										}
										else
										{
											// A stock count that rounds to zero through the format
											// string ends up here and stops the save.
											bResult = false;
											sError = "ไม่สามารถบันทึกรายการได้เนื่องจาก\nสินค้า = " + sProductName + "\n" +
												"ไม่มีอยู่ในคลังสินค้า อาจเป็นเพราะถูกขายไปแล้วก่อนหน้านี้!";
										}
									}
								}
								if ( bResult == true )
								{
									// After the removal, the product's positive Stock total must
									// not fall below its StockSerial count. Otherwise units
									// counted as serial stock were used up by this non-serial
									// removal, and the save stops.
									if ( myClass.bCanUseSerial == true )
									{		//check
										decimal dStock = 0;
										decimal dSerial = 0;
										myCommand.CommandText = "SELECT SUM(Stock.Number) FROM Stock " +
											" WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString() +
											" AND Stock.PN = " + lPN.ToString() + " AND Stock.Number > 0";
										myReader = myCommand.ExecuteReader();
										dStock = 0;
										if ( myReader.HasRows == true )
										{
											if ( myReader.Read() == true )
											{
												if ( myReader.IsDBNull( 0 ) == false )
												{
													dStock = myReader.GetDecimal( 0 );
												}
											}
										}
										myReader.Close();

										myCommand.CommandText = "SELECT COUNT(*) FROM StockSerial " +
											" WHERE StockSerial.BranchNumber = " + myClass.BranchNumber.ToString() +
											" AND StockSerial.PN = " + lPN.ToString();
										myReader = myCommand.ExecuteReader();
										dSerial = 0;
										if ( myReader.HasRows == true )
										{
											if ( myReader.Read() == true )
											{
												if ( myReader.IsDBNull( 0 ) == false )
												{
													dSerial = myReader.GetInt32( 0 );
												}
											}
										}
										myReader.Close();

										if ( dStock < dSerial )
										{
											bResult = false;
											sError = "ไม่สามารถบันทึกรายการได้ เนื่องจาก\n" +
												"สินค้า ID = "+ lPN.ToString() + "\n" +
												"สินค้า ชื่อ = " + sProductName + "\n" +
												"เป็นสินค้าที่มี Serial Number และไม่มี Serial Number\n" +
												"และสินค้าที่ไม่มี Serial Number ที่ปรับออกในครั้งนี้ไม่มีเหลือพอให้ปรับออก\n" +
												"อาจเป็นเพราะมีการขายหรือถูกใช้ไปก่อนหน้านี้ แล้ว !";
										}
									}
								}
								if ( bResult == true )
								{
									if ( myClass.bCanUseProductExpire == true  )
									{
										// The same test for expiry when auto expiry is off: the
										// Stock total must cover the StockExpire total, or the
										// removal took dated units without their expiry dates
										// being entered.
										if ( cbAutoExpire.Checked == false )
										{	//check
											decimal dStockNumber = 0;
											decimal dStockExpireNumber = 0;
											myCommand.CommandText = "SELECT SUM(Stock.Number) FROM Stock " +
												" WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND Stock.PN = " + lPN.ToString() + " AND Stock.Number > 0";
											myReader = myCommand.ExecuteReader();
											dStockNumber = 0;
											if ( myReader.HasRows == true )
											{
												if ( myReader.Read() == true )
												{
													if ( myReader.IsDBNull( 0 ) == false )
													{
														dStockNumber = myReader.GetDecimal( 0 );
													}
												}
											}
											myReader.Close();

											myCommand.CommandText = "SELECT SUM(StockExpire.Number) FROM StockExpire " +
												" WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
												" AND StockExpire.PN = " + lPN.ToString();
											myReader = myCommand.ExecuteReader();
											dStockExpireNumber = 0;
											if ( myReader.HasRows == true )
											{
												if ( myReader.Read() == true )
												{
													if ( myReader.IsDBNull( 0 ) == false )
													{
														dStockExpireNumber = myReader.GetDecimal( 0 );
													}
												}
											}
											myReader.Close();
											if ( dStockNumber < dStockExpireNumber )
											{
												bResult = false;
												sError = "ไม่สามารถบันทึกรายการได้ เนื่องจาก\n" +
													"สินค้า ID = "+ lPN.ToString() + "\n" +
													"สินค้า ชื่อ = " + sProductName + "\n" +
													"มีสินค้าที่มีวันหมดอายุเหลืออยู่ในคลังสินค้า\n" +
													"กรุณาระบุวันหมดอายุของสินค้านี้ ก่อนบันทึกรายการปรับปรุงสินค้า !";
											}
										}
									}
								}
							}
						}
						else if ( dNumAdjust > 0 )	//รายการที่ ปรับเพิ่ม
						{
							myCommand.Parameters.Clear();
							// With negative stock allowed, added units first settle the product's
							// BillType 5 Stock rows, oldest CanUseTime first. Each such row's
							// BillNumber is used as the sale number when matching SellStock.
							if ( myClass.bCanUseStockNegative == true )
							{
								mySellDataSet.Clear();
								myCommand.CommandText = "SELECT Stock.BillNumber,Stock.Number FROM  Stock  WHERE " +
									"Stock.BranchNumber = " + myClass.BranchNumber.ToString() + " AND " +
									"Stock.BillType = 5 AND Stock.PN = " + lPN.ToString() + " " +
									"ORDER BY Stock.CanUseTime ASC ";
								myDataAdapter = new SqlDataAdapter();
								myDataAdapter.SelectCommand = myCommand;							
								mySellDataSet.Clear();
								myDataAdapter.Fill( mySellDataSet, "StockNegative" );
								myDataAdapter.Dispose();
								for(int i = 0; dNumAdjustCount > 0 && i < mySellDataSet.Tables[ "StockNegative" ].Rows.Count;i++)	//บิลที่ติดลบทุกบิล
								{
									lSellNumber = Convert.ToInt32( mySellDataSet.Tables[ "StockNegative" ].Rows[ i ][ "BillNumber" ] );
									dStockNegativeNumber = Convert.ToDecimal( mySellDataSet.Tables[ "StockNegative" ].Rows[ i ][ "Number" ] );
									dNumBuy = 0;
									// The stored Number is negative; negating it gives the
									// shortfall as a positive count, so -5 becomes 5.
									dStockNegativeNumber = -1 * dStockNegativeNumber;
									// Full cover: the negative Stock row is deleted and the sale's
									// SellStock row moves to BillType 6 with this adjustment's ID
									// and the row's buy price at 0 VAT, so the sale now draws on
									// this adjustment.
									if( dNumAdjustCount >= dStockNegativeNumber)
									{
										//ลบบิลขายออก
										myCommand.CommandText = "DELETE FROM  Stock  WHERE " +
											"Stock.BranchNumber = " + myClass.BranchNumber.ToString() + " AND " +
											"Stock.BillType = 5 AND Stock.PN = " + lPN.ToString() + " AND " +
											"Stock.BillNumber = " + lSellNumber.ToString();
										myCommand.ExecuteNonQuery();

										myCommand.CommandText = "UPDATE SellStock " +
											"SET BillType = 6,BillNumber = "+ lID.ToString()  +",BuyPrice = " + dBuyPrice.ToString( myClass.GetDecimalPlacesFormatString() ) +",BuyPercentVat = 0 " +
											"WHERE " +
											"BranchNumber = " + myClass.BranchNumber.ToString() + " AND " +
											"SellNumber = " + lSellNumber.ToString() + " AND " +
											"BillType = 5 AND " +
											"BillNumber = "+ lSellNumber.ToString() + " AND " +
											"PN = " + lPN.ToString() ;
										myCommand.ExecuteNonQuery();

										dNumBuy = dStockNegativeNumber;
										dNumAdjustCount -= dStockNegativeNumber;
									}
									else	//ตัดlast				
									{
										//StockNegative
										dChange = dStockNegativeNumber - dNumAdjustCount;
										myCommand.CommandText = "UPDATE  Stock " +
											"SET  " +
											"NumberNS = -" + dChange.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
											"Number = -" + dChange.ToString( myClass.GetDecimalPlacesFormatString() ) + " " +
											"WHERE  " +
											"Stock.BranchNumber = " + myClass.BranchNumber.ToString() + " AND " +
											"Stock.BillType = 5 AND Stock.PN = " + lPN.ToString() + " AND " +
											"Stock.BillNumber = " + lSellNumber.ToString();
										myCommand.ExecuteNonQuery();

										myCommand.CommandText = "UPDATE  SellStock " +
											"SET Number = " + dChange.ToString( myClass.GetDecimalPlacesFormatString() ) + " " +
											"WHERE BranchNumber = " +myClass.BranchNumber.ToString() + " AND " +
											"SellNumber = " + lSellNumber.ToString() + " AND " +
											"BillType = 5 AND " +
											"BillNumber = " + lSellNumber.ToString()+ " AND " +
											"PN = " + lPN.ToString();
										myCommand.ExecuteNonQuery();

										//SellBill
										myCommand.CommandText = "SELECT SellStock.SellPrice,SellStock.SellPercentVat,SellStock.CanUseTime FROM  SellStock  " +
											"WHERE " +
											"SellStock.BranchNumber = " + myClass.BranchNumber.ToString() + " AND " +
											"SellNumber = " + lSellNumber.ToString() + " AND " +
											"BillType = 5 AND " +
											"BillNumber = " + lSellNumber.ToString() + " AND " +
											"PN = " + lPN.ToString( );
										myReader = myCommand.ExecuteReader();
										dPrice = 0;
										dPriceVat = 0;
										dtCanUseTimeSN = System.DateTime.Now;
										// If the sale row is not found, price and VAT stay 0 and
										// the new row's CanUseTime is the local time.
										if ( myReader.Read() == true )
										{
											dPrice = myReader.GetDecimal(0);
											dPriceVat = myReader.GetDecimal(1);
											dtCanUseTimeSN = myReader.GetDateTime(2);
										}
										myReader.Close();

										myCommand.CommandText = "INSERT INTO SellStock(BranchNumber,SellNumber,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,SellPrice,SellPercentVat,CanUseTime) VALUES (" +
											myClass.BranchNumber.ToString()+ "," +
											lSellNumber.ToString() + "," +
											"6" + "," +
											lID.ToString() + "," +
											lPN.ToString() + "," +
											dNumAdjustCount.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
											dBuyPrice.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
											"0" + "," +
											dPrice.ToString( myClass.GetDecimalPlacesFormatString() )  + "," +
											dPriceVat.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
											"'" + dtCanUseTimeSN.Month.ToString() + "-" + dtCanUseTimeSN.Day.ToString() + "-" + dtCanUseTimeSN.Year.ToString() + "')";
										myCommand.ExecuteNonQuery();

										dNumBuy = dNumAdjustCount;
										dNumAdjustCount = 0;
									}
									// Either way the sale's cost basis changed, so the profit
									// values GetSellProfit returns for this sale are written back
									// to Sell.
									myClass.GetSellProfit( myCommand,myClass.BranchNumber,lSellNumber,out dProfit,out dProfitVat);

									myCommand.CommandText = "UPDATE  Sell SET  " +
										"Profit=" + dProfit.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
										"ProfitVat=" + dProfitVat.ToString( myClass.GetDecimalPlacesFormatString() ) + " " +
										"WHERE  " +
										"BranchNumber=" + myClass.BranchNumber.ToString( ) + " AND " +
										"SellNumber=" + lSellNumber.ToString( );
									myCommand.ExecuteNonQuery();

									if ( myClass.bCanUseProductExpire == true  )
									{	//หา expire date ของ Product
										// The dNumBuy units handed to the sale take expiry lots
										// from the copied set, earliest date and lot first, each
										// portion going to AutoInsertToSellExpire. Used lots are
										// deleted or reduced in the copy, so they are not added to
										// StockExpire later; with no lots left the loop stops.
										while ( dNumBuy > 0 )
										{
											drSelect = myExpireCopyDataSet.Tables[ "Expire" ].Select( "PN = " + lPN.ToString(), "Expire ASC, LotNumber ASC" );
											if ( drSelect.Length > 0 )
											{
												dtStockExpireDate = Convert.ToDateTime( drSelect[ 0 ][ "Expire" ] );
												sExpireLotNumber = Convert.ToString( drSelect[ 0 ][ "LotNumber" ] ).TrimEnd();
												dExpireNumberTemp = Convert.ToDecimal( drSelect[ 0 ][ "Number" ] );
												dExpireNumberTemp2 = 0;
		
												if ( dNumBuy >= dExpireNumberTemp )
												{
													dExpireNumberTemp2 = dExpireNumberTemp;
													dNumBuy -= dExpireNumberTemp;
													drSelect[ 0 ].Delete();
												}
												else
												{
													dExpireNumberTemp2 = dNumBuy;
													drSelect[ 0 ][ "Number" ] = dExpireNumberTemp - dNumBuy;
													dNumBuy = 0;
												}
												// AcceptChanges removes the deleted row so the next
												// Select does not return it.
												myExpireCopyDataSet.Tables[ "Expire" ].AcceptChanges();
												//Sell Expire
												fBuyClass.AutoInsertToSellExpire( myCommand,lSellNumber,lPN,dtStockExpireDate,sExpireLotNumber,dExpireNumberTemp2);
											}
											else
											{
												dNumBuy = 0;
											}
										}
									}
								}
								// Units left after every negative sale is settled become a new
								// stock bill; the serials added for this product count toward
								// NumberS, up to the units left, and the rest toward NumberNS.
								dSN = SNDataSet.Tables[ "SN" ].Select( "Type = 1 AND PN = " + lPN.ToString() ).Length;
								dSN = Math.Min( dSN, dNumAdjustCount );
								if ( dNumAdjustCount > 0 )	//บันทึกใน stock negative 
								{
									// The new bill is BillType 6, numbered with the adjustment ID,
									// at 0 VAT and usable from the server date.
									myCommand.CommandText = "INSERT INTO Stock (BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) " + 
										"VALUES (" + myClass.BranchNumber.ToString() + "," +
										"6" + "," +
										lID.ToString() + "," +
										lPN.ToString() + "," +
										( dNumAdjustCount - dSN ).ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
										dSN.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
										dNumAdjustCount.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
										dBuyPrice.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
										"0" + "," +
										"'" + dtNow.Month.ToString() + "-" + dtNow.Day.ToString() + "-" + dtNow.Year.ToString() + "')";
									myCommand.ExecuteNonQuery();
								}
							}
							else
							{
								// Without negative stock, all added units form one new bill;
								// adding 10 with 4 added serials stores NumberNS 6 and NumberS 4.
								drSelect = SNDataSet.Tables[ "SN" ].Select( "Type = 1 AND PN = " + lPN.ToString() );
								dSN = drSelect.Length;
								
								dStockNumberCount = dNumAdjustCount - dSN;

								myCommand.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) VALUES(" +
								                        myClass.BranchNumber.ToString() + "," +
								    	                "6" + "," +
									                    lID.ToString() + "," +
									                    lPN.ToString() + "," +   
									                    dStockNumberCount.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
									                    dSN.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
									                    dNumAdjustCount.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
									                    dBuyPrice.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
									                    "0" + "," +
									                    "'" + dtNow.Month.ToString() + "-" + dtNow.Day.ToString() + "-" + dtNow.Year.ToString() + "')";
								myCommand.ExecuteNonQuery();
							}
						}
					}

					//Save to Sell Expire if Have Expire Date
					if ( myClass.bCanUseProductExpire == true  )
					{
						// Lots left in the copy (added units not handed to sales) go into
						// StockExpire: an existing lot with the same product, date and LotNumber
						// is increased, otherwise a new lot row is inserted; -1 marks that no row
						// was found.
						for ( iIndex = 0; iIndex < myExpireCopyDataSet.Tables[ "Expire" ].Rows.Count; iIndex++ )
						{
							lPN = Convert.ToInt32( myExpireCopyDataSet.Tables[ "Expire" ].Rows[ iIndex ][ "PN" ] );
							dtStockExpireDate = Convert.ToDateTime( myExpireCopyDataSet.Tables[ "Expire" ].Rows[ iIndex ][ "Expire" ] );
							sExpireLotNumber = Convert.ToString( myExpireCopyDataSet.Tables[ "Expire" ].Rows[ iIndex ][ "LotNumber" ] ).TrimEnd();
							dExpireNumberTemp = Convert.ToDecimal( myExpireCopyDataSet.Tables[ "Expire" ].Rows[ iIndex ][ "Number" ] );

							myCommand.Parameters.Clear();
							myCommand.Parameters.AddWithValue( "@LotNumber", sExpireLotNumber );
							myCommand.CommandText = "SELECT Number FROM StockExpire WHERE BranchNumber = " + myClass.BranchNumber.ToString() +
								" AND PN = " + lPN.ToString() + " AND Expire = '" + dtStockExpireDate.Month.ToString() + "-" + dtStockExpireDate.Day.ToString() + "-" + dtStockExpireDate.Year.ToString() + "'" +
								" AND LotNumber = @LotNumber";
							myReader = myCommand.ExecuteReader();
							dExpireNumberTemp2 = -1;
							if ( myReader.HasRows == true )
							{
								if ( myReader.Read() == true )
								{
									if ( myReader.IsDBNull( 0 ) == false )
									{
										dExpireNumberTemp2 = myReader.GetDecimal( 0 );
									}
								}
							}
							myReader.Close();
							if ( dExpireNumberTemp2 != -1 )
							{
								dExpireNumberTemp += dExpireNumberTemp2;
								myCommand.CommandText = "UPDATE StockExpire SET Number = " + dExpireNumberTemp.ToString( myClass.GetDecimalPlacesFormatString() ) +
									" WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND PN = " + lPN.ToString() + " AND Expire = '" + dtStockExpireDate.Month.ToString() + "-" + dtStockExpireDate.Day.ToString() + "-" + dtStockExpireDate.Year.ToString() + "'" +
									" AND LotNumber = @LotNumber";
								myCommand.ExecuteNonQuery();
							}
							else
							{
								myCommand.CommandText = "INSERT INTO StockExpire(BranchNumber,PN,Expire,LotNumber,Number) VALUES(" +
									myClass.BranchNumber.ToString() + "," + lPN.ToString() + "," + "'" + dtStockExpireDate.Month.ToString() + "-" + dtStockExpireDate.Day.ToString() + "-" + dtStockExpireDate.Year.ToString() + "'" + "," +
									"@LotNumber" + "," +
									dExpireNumberTemp.ToString( myClass.GetDecimalPlacesFormatString() ) + ")";
								myCommand.ExecuteNonQuery();
							}
						}
					}
					if ( myClass.bCanUseSerial == true )
					{
						// Every added serial becomes a StockSerial row on the new BillType 6 bill,
						// upper-cased as in the duplicate check.
						drSelect = SNDataSet.Tables[ "SN" ].Select( "Type = 1" );
						for ( iIndex = 0; iIndex < drSelect.Length; iIndex++ )
						{
							lItem = Convert.ToInt32( drSelect[ iIndex ][ "Item" ] );
							lPN = Convert.ToInt32( drSelect[ iIndex ][ "PN" ] );
							sSN = Convert.ToString( drSelect[ iIndex ][ "SN" ] ).ToUpper();
							if ( drSelect[ iIndex ].IsNull( "ProductColorID" ) == false )
							{
								lSNProductColorID = Convert.ToInt32( drSelect[ iIndex ][ "ProductColorID" ] );
							}
							else
							{
								lSNProductColorID = 0;
							}
							
							myCommand.Parameters.Clear();
							myCommand.Parameters.AddWithValue( "@SN", sSN );
							myCommand.CommandText = "INSERT INTO StockSerial(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime) VALUES(" +
								myClass.BranchNumber.ToString() + "," +
								"6" + "," +
								lID.ToString() + "," +
								lPN.ToString() + "," +
								"@SN";
							if ( lSNProductColorID != 0 )
							{
								myCommand.CommandText = myCommand.CommandText + "," + lSNProductColorID.ToString();
							}
							else
							{
								myCommand.CommandText = myCommand.CommandText + ",NULL";
							}
							myCommand.CommandText = myCommand.CommandText + "," +
								"'" + dtNow.Month.ToString() + "-" + dtNow.Day.ToString() + "-" + dtNow.Year.ToString() + "')";
							myCommand.ExecuteNonQuery();
						}
					}
				}
				catch(Exception ex)
				{
					bResult = false;
					sError = ex.Message;
				}
			}
			//Update--StockAdjust
			if ( bResult == true )
			{
				try
				{
					// The header's TotalValueRemove, first written from the form total, is
					// replaced by the cost summed from the bills actually removed.
					myCommand.CommandText = "UPDATE StockAdjust SET TotalValueRemove = " + dTotalDiscountSell.ToString( myClass.GetDecimalPlacesFormatString() ) +
						" WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND ID=" + lID.ToString();
					myCommand.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					bResult = false;
					sError = ex.Message;
				}
			}
			//Save--StockAdjustD
			if ( bResult == true )
			{
				// One StockAdjustD row per detail row, with the unit names passed as parameters.
				for ( iIndex = 0; iIndex < StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows.Count; iIndex++ )
				{
					//Fields----StockAdjustD
					lItem = Convert.ToInt32( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "Item" ] );
					lPN = Convert.ToInt32( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "PN" ] );
					dNumStock = Convert.ToDecimal( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "NumStock" ] );
					sUnitStock = Convert.ToString( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "SUnitStock" ] ).TrimEnd();
					dNumCount = Convert.ToDecimal( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "NumCount" ] );
					sUnitCount = Convert.ToString( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "LUnitCount" ] ).TrimEnd();
					dNumSPerLUnit = Convert.ToDecimal( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "NumSPerLUnit" ] );
					dNumAdjust = Convert.ToDecimal( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "NumAdjust" ] );
					sUnitAdjust = Convert.ToString( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "SUnitAdjust" ] ).TrimEnd();
					dBuyPrice = Convert.ToDecimal( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "BuyPrice" ] );
					sComment = Convert.ToString( StockAdjustDDataSet.Tables[ "StockAdjustD" ].Rows[ iIndex ][ "Comment" ] ).TrimEnd();

					//Save
					myCommand.Parameters.Clear();
					myCommand.Parameters.AddWithValue( "@SUnitStock", sUnitStock );
					myCommand.Parameters.AddWithValue( "@LUnitCount", sUnitCount );
					myCommand.Parameters.AddWithValue( "@SUnitAdjust", sUnitAdjust );
					myCommand.CommandText = "INSERT INTO StockAdjustD(BranchNumber,ID,Item,PN,NumStock,SUnitStock,NumCount,LUnitCount,NumSPerLUnit,NumAdjust,SUnitAdjust,BuyPrice,Comment) VALUES(" +
						myClass.BranchNumber.ToString() + "," +
						lID.ToString() + "," +
						lItem.ToString() + "," +
						lPN.ToString() + "," +
						dNumStock.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
						"@SUnitStock" + "," +
						dNumCount.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
						"@LUnitCount" + "," +
						dNumSPerLUnit.ToString( myClass.GetDecimalPlacesFormatString() ) + "," +
						dNumAdjust.ToString( myClass.GetDecimalPlacesFormatString() ) + "," + 
						"@SUnitAdjust";
					// BuyPrice is stored only for added units; removed rows store 0, and their
					// cost is kept per bill in StockAdjustStock.
					if ( dNumAdjust > 0 )
					{
						myCommand.CommandText = myCommand.CommandText + "," + dBuyPrice.ToString( myClass.GetDecimalPlacesFormatString() );
					}
					else
					{
						myCommand.CommandText = myCommand.CommandText + ",0";
					}
					// An empty line comment is stored as NULL.
					if ( sComment != "" )
					{
						myCommand.CommandText = myCommand.CommandText + ",@Comment" + ")";
						myCommand.Parameters.AddWithValue( "@Comment", sComment );
					}
					else
					{
						myCommand.CommandText = myCommand.CommandText + ",NULL" + ")";
					}
					myCommand.ExecuteNonQuery();
				}
			}
			//Save--StockAdjustSN
			if ( bResult == true )
			{
				if ( myClass.bCanUseSerial == true )
				{
					try
					{
						// Added serials are logged as Type 1 with bill type and number 0 and the
						// server time; removed serials were logged as Type 0 during the removal.
						drSelect = SNDataSet.Tables[ "SN" ].Select( "Type = 1" );
						for ( iIndex = 0; iIndex < drSelect.Length; iIndex++ )
						{
							lItem = Convert.ToInt32( drSelect[ iIndex ][ "Item" ] );
							lPN = Convert.ToInt32( drSelect[ iIndex ][ "PN" ] );
							sSN = Convert.ToString( drSelect[ iIndex ][ "SN" ] ).TrimEnd();
							if ( drSelect[ iIndex ].IsNull( "ProductColorID" ) == false )
							{
								lSNProductColorID = Convert.ToInt32( drSelect[ iIndex ][ "ProductColorID" ] );
							}
							else
							{
								lSNProductColorID = 0;
							}
							
							myCommand.Parameters.Clear();
							myCommand.Parameters.AddWithValue( "@SN", sSN );
							myCommand.CommandText = "INSERT INTO StockAdjustSN(BranchNumber,ID,Type,Item,PN,SN,ProductColorID,BillType,BillNumber,CanUseTime) VALUES(" +
								myClass.BranchNumber.ToString() + "," +
								lID.ToString() + "," +
								"1" + "," +
								lItem.ToString() + "," +
								lPN.ToString() + "," +
								"@SN";
							if ( lSNProductColorID != 0 )
							{
								myCommand.CommandText = myCommand.CommandText + "," + lSNProductColorID.ToString();
							}
							else
							{
								myCommand.CommandText = myCommand.CommandText + ",NULL";
							}
							myCommand.CommandText = myCommand.CommandText + "," +
								"0" + "," +
								"0" + "," +
								"GetDate())";
							myCommand.ExecuteNonQuery();
						}
					}
					catch(Exception ex)
					{
						bResult = false;
						sError = ex.Message;
					}
				}
			}
			// Save to StockAdjustExpireDate
			if ( bResult == true )
			{
				if ( myClass.bCanUseProductExpire == true )
				{
					try
					{
						// Every row left in ExpireDataSet is logged with its own Type, including
						// the Type 0 rows that auto expiry generated.
						for ( iIndex = 0; iIndex < ExpireDataSet.Tables[ "Expire" ].Rows.Count; iIndex++ ) 
						{
							lSNType = Convert.ToInt32( ExpireDataSet.Tables[ "Expire" ].Rows[ iIndex ][ "Type" ] ); 
							lItem = Convert.ToInt32( ExpireDataSet.Tables[ "Expire" ].Rows[ iIndex ][ "Item" ] );
							lPN = Convert.ToInt32( ExpireDataSet.Tables[ "Expire" ].Rows[ iIndex ][ "PN" ] );
							dtStockExpireDate = Convert.ToDateTime( ExpireDataSet.Tables[ "Expire" ].Rows[ iIndex ][ "Expire" ] );
							sExpireLotNumber = Convert.ToString( ExpireDataSet.Tables[ "Expire" ].Rows[ iIndex ][ "LotNumber" ] ).TrimEnd();
							dExpireNumberTemp = Convert.ToDecimal( ExpireDataSet.Tables[ "Expire" ].Rows[ iIndex ][ "Number" ] );

							myCommand.Parameters.Clear();
							myCommand.Parameters.AddWithValue( "@LotNumber", sExpireLotNumber );
							myCommand.CommandText = "INSERT INTO StockAdjustExpire(BranchNumber,ID,Type,Item,PN,Expire,LotNumber,Number) VALUES(" +
								myClass.BranchNumber.ToString() + "," +
								lID + "," +
								lSNType.ToString() + "," +
								lItem.ToString() + "," +
								lPN.ToString() + "," +
								"'" + dtStockExpireDate.Month.ToString() + "-" + dtStockExpireDate.Day.ToString() + "-" + dtStockExpireDate.Year.ToString() + "'" + "," +
								"@LotNumber" + "," +
								dExpireNumberTemp.ToString( myClass.GetDecimalPlacesFormatString() ) + ")";
							myCommand.ExecuteNonQuery();
						}
					}
					catch ( Exception e )
					{
						bResult = false;
						sError = e.Message;
					}
				}
			}
			//Complete Save
			if ( bResult == true )
			{
				// The commit stores every change above at once; the two messages differ only by
				// Add or Edit mode.
				myTransaction.Commit();
				myTransaction = null;
				if ( iMode == (int)enumMode.Add )
				{
					MessageBox.Show( "โปรแกรมได้ทำการบันทักรายการปรับสินค้าในคลังสินค้า เรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				}
				else if ( iMode == (int)enumMode.Edit )
				{
					MessageBox.Show( "โปรแกรมได้ทำการแก้ไขข้อมูลการปรับสินค้าในคลังสินค้า เรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				}
				// Printing is offered only after the commit, with No as the default button.
				if ( MessageBox.Show( "คุณต้องการ พิมพ์ใบปรับจำนวนสินค้านี้หรือไม่?", "Question message", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
				{
					PrintStockAdjustmentBill();
				}
				//Close Form
				bIsSave = true;
				// bIsSave and DialogResult OK tell the caller the bill was saved before the form
				// closes.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				// On any failure the transaction is disposed without a commit, which rolls it
				// back, so no part of the bill is kept.
				if ( myTransaction != null ) 
				{
					myTransaction.Dispose();
					myTransaction = null;
				}
			}

			// The connection closes on both paths, and any error box appears only after the cursor
			// is reset.
			myConnection.Close();
			this.Cursor = Cursors.Default;
			if ( bResult == false )
			{
				if ( sError != "" )
				{
					MessageBox.Show( sError , "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
		}

        
	}
}
