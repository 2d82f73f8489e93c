/*
 * Decides whether a purchase bill can be cancelled, then cancels it by reversing its effects on
 * stock, expiry lots, serials, any sells that drew from it, the linked purchase order and the
 * payment records. CheckCanDelete opens its own connection and runs read-only checks in a fixed
 * order. It stops at the first failure and returns the reason through ErrorMessage. DeleteBuy does
 * the writes through a command the caller supplies, so the connection belongs to the caller, and
 * it repeats the expiry and stock checks as it goes. Both methods read the shared myClass flags
 * that switch the negative-stock and product-expiry rules, and in each method every later step
 * runs only while bCheck is still true.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fBuyDetail.
	/// </summary>
	public partial class fBuyDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs five gates in order: the bill exists and isn't cancelled, it isn't approved, no
		/// active supplier credit note points at it, every bought quantity is still accounted for
		/// in stock, and every expiry lot is still fully present in StockExpire. It only reads, and
		/// it shows a wait cursor until it returns.
		/// </summary>
		public bool CheckCanDelete(long BranchNumberIn
			,long BuyNumberIn
			,out string ErrorMessage)
		{
			// return value must is true or false
			// ture is can delete then after return value can delete this Buy
			// false is error then after return value not delete this Buy
			// and show a reson in ErrorMessage
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataReader myReader;
			// ret holds Buy.Approve; it stays 0 when the bill is missing or Approve is NULL, and 0
			// counts as not approved.
			int ret = 0;

			DataSet myDataSet = new DataSet();
			DataSet myDataSet2 = new DataSet();
			DataSet myDataSet3 = new DataSet();
			SqlDataAdapter myDataAdapter;

			int iRow = 0;
			bool bCheck = true;

			DataSet mydtAll = new DataSet();
			DateTime Expire;
			decimal dNumber;
			decimal dExpireNumber;
			long lPN;
			decimal dTemp;

			DataRow[] myRow;

			long DocNumber = 0;
			string sSupplierName = "";
			string sBillNumber = "";
			string sLotNumber = "";

			ErrorMessage = "";
			this.Cursor = Cursors.WaitCursor;

			myConnection.Open();

			if (bCheck)
			{
				// read data
				try
				{
					// Fetches only the fields used in the error messages; if no row matches,
					// DocNumber stays 0 and the names stay empty, and the next step then reports
					// the bill as already cancelled.
					myCommand.CommandText = "SELECT Buy.DocNumber"
						+ ",RTRIM(Supplier.Name) AS 'SupplierName'"
						+ ",RTRIM(Buy.BillNumber) AS 'BillNumber' "
						+ "FROM Buy LEFT OUTER JOIN Supplier "
						+ "ON Buy.SupplierNumber = Supplier.SupplierNumber "
						+ " WHERE Buy.BranchNumber=" + BranchNumberIn.ToString()
						+ " AND Buy.BuyNumber=" + BuyNumberIn.ToString();

					myReader = myCommand.ExecuteReader();

					if (myReader.Read())
					{
						iRow = myReader.GetOrdinal("DocNumber");
						DocNumber = myReader.GetInt32(iRow);

						iRow = myReader.GetOrdinal("SupplierName");
						if (!myReader.IsDBNull(iRow))
						{
							sSupplierName = myReader.GetString(iRow).TrimEnd();
						}

						iRow = myReader.GetOrdinal("BillNumber");
						if (!myReader.IsDBNull(iRow))
						{
							sBillNumber = myReader.GetString(iRow).TrimEnd();
						}
					}

					myReader.Close();
				}
				catch (Exception e)
				{
					bCheck = false;
					ErrorMessage = e.Message;
				}
			}

			if (bCheck)
			{
				// read data
				try
				{
					// Status IS NULL means the bill is not cancelled, so an empty result covers
					// both a cancelled bill and a missing one, and both get the same message.
					myCommand.CommandText = "SELECT Buy.Approve FROM Buy WHERE "
						+ "Buy.BranchNumber=" + BranchNumberIn.ToString() + " "
						+ "AND Buy.BuyNumber=" + BuyNumberIn.ToString() + " "
						+ "AND Status IS NULL";
					myReader = myCommand.ExecuteReader();
					if (myReader.HasRows)
					{
						if (myReader.Read())
						{
							if (!myReader.IsDBNull(0))
							{
								ret = myReader.GetInt32(0);
							}
						}
					}
					else
					{
						bCheck = false;
						ErrorMessage = "Buy ID = " + BuyNumberIn.ToString() + "\nDoc Number = " + DocNumber.ToString()
							+ "\nผู้ขาย = " + sSupplierName
							+ "\nเลขที่บิล = " + sBillNumber
							+ "\nเพราะว่าได้มีการยกเลิกบิลซื้อนี้ไปแล้ว !";
					}

					myReader.Close();
				}
				catch (Exception e)
				{
					bCheck = false;
					ErrorMessage = e.Message;
				}
			}

			if (bCheck)
			{
				// Only Approve equal to 1 blocks; any other value, including NULL read as 0, lets
				// the checks continue.
				if (ret == 1)
				{
					bCheck = false;
					ErrorMessage = "Buy ID = " + BuyNumberIn.ToString() + "\nDoc Number = " + DocNumber.ToString()
						+ "\nผู้ขาย = " + sSupplierName
						+ "\nเลขที่บิล = " + sBillNumber
						+ "\n\nเนื่องจากได้มีการ Approve ไปแล้ว !";
				}
			}

			if (bCheck)
			{
				// read data
				try
				{
					// Any credit-note row for this bill that isn't itself cancelled blocks the
					// delete, whatever its amount.
					myCommand.CommandText = "SELECT CNSupplier.ID FROM CNSupplier "
						+ " WHERE CNSupplier.BranchNumber = " + BranchNumberIn.ToString()
						+ " AND CNSupplier.BuyNumber = " + BuyNumberIn.ToString()
						+ " AND CNSupplier.Status IS NULL";
					myReader = myCommand.ExecuteReader();
					if (myReader.HasRows)
					{
						bCheck = false;
						ErrorMessage = "Buy ID = " + BuyNumberIn.ToString() + "\nDoc Number = " + DocNumber.ToString()
							+ "\nผู้ขาย = " + sSupplierName
							+ "\nเลขที่บิล = " + sBillNumber
							+ "\nเพราะว่ามีการลดหนี้จากบิลซื้อใบนี้ไปแล้ว !";

					}

					myReader.Close();
				}
				catch (Exception e)
				{
					bCheck = false;
					ErrorMessage = e.Message;
				}
			}

			if (bCheck)
			{
				// read data
				// check for stock less than number
				myCommand.CommandText = "SELECT BuyStock.PN,BuyStock.Number,CAST(0 AS money) AS NumAvailable "
					+ "FROM BuyStock WHERE BuyStock.BranchNumber=" + BranchNumberIn.ToString()
					+ " AND BuyStock.BuyNumber=" + BuyNumberIn.ToString();
				myDataAdapter = new SqlDataAdapter();
				myDataAdapter.SelectCommand = myCommand;
				myDataSet.Clear();
				myDataAdapter.Fill(myDataSet, "BuyStock");
				myDataAdapter.Dispose();

				// read data
				myCommand.CommandText = "SELECT Stock.PN,SUM(Stock.Number) AS Number "
					+ "FROM Stock WHERE Stock.BranchNumber = " + BranchNumberIn.ToString() + " "
					+ "AND Stock.BillNumber = " + BuyNumberIn.ToString() + " "
					+ "AND Stock.BillType = 0 "
					+ "GROUP BY Stock.PN";
				myDataAdapter = new SqlDataAdapter();
				myDataAdapter.SelectCommand = myCommand;
				myDataSet2.Clear();
				myDataAdapter.Fill(myDataSet2, "Stock");
				myDataAdapter.Dispose();

				for (int i = 0; i < myDataSet2.Tables["Stock"].Rows.Count; i++)
				{
					lPN = Convert.ToInt32(myDataSet2.Tables["Stock"].Rows[i]["PN"]);
					dTemp = Convert.ToDecimal(myDataSet2.Tables["Stock"].Rows[i]["Number"]);

					// Only the first BuyStock row with the same PN collects the sum; PNs found in
					// Stock but not bought on this bill are ignored.
					myRow = myDataSet.Tables["BuyStock"].Select("PN = " + lPN.ToString());
					if (myRow.Length != 0)
					{
						myRow[0]["NumAvailable"] = dTemp + Convert.ToDecimal(myRow[0]["NumAvailable"]);

					}
				}

				// ถ้า ลดหนี้ สต๊อก ติดลบ ได้ จะได้เช็คให้เหมือน sell number ด้วย
				if (myClass.bCanUseStockNegative)
				{
					if (!myClass.bCanUseProductExpire)
					{
						// read data
						// check for sell number exceed buy number
						myCommand.CommandText = "SELECT SellStock.PN,SUM(SellStock.Number) AS Number "
							+ "FROM SellStock "
							+ "LEFT OUTER JOIN Sell "
							+ "ON Sell.SellNumber = SellStock.SellNumber "
							+ " AND Sell.BranchNumber = SellStock.BranchNumber "
							+ "WHERE SellStock.BranchNumber = " + BranchNumberIn.ToString()
							+ " AND SellStock.BillNumber = " + BuyNumberIn.ToString()
							+ " AND SellStock.BillType = 0 "
							+ "AND Sell.Status IS NULL "
							+ " GROUP BY SellStock.PN";
						myDataAdapter = new SqlDataAdapter();
						myDataAdapter.SelectCommand = myCommand;
						myDataSet3.Clear();
						myDataAdapter.Fill(myDataSet3, "SellStock");
						myDataAdapter.Dispose();

						for (int i = 0; i < myDataSet3.Tables["SellStock"].Rows.Count; i++)
						{
							lPN = Convert.ToInt32(myDataSet3.Tables["SellStock"].Rows[i]["PN"]);
							dTemp = Convert.ToDecimal(myDataSet3.Tables["SellStock"].Rows[i]["Number"]);

							myRow = myDataSet.Tables["BuyStock"].Select("PN = " + lPN.ToString());
							if (myRow.Length != 0)
							{
								myRow[0]["NumAvailable"] = dTemp + Convert.ToDecimal(myRow[0]["NumAvailable"]);
							}
						}
					}
				}

				// Any line whose bought quantity differs from the amount accounted for blocks the
				// delete. Under the default rules, a line bought 10 with 7 left fails here because
				// the 3 sold are not added. The first message excludes sales as the cause because
				// sales were already counted in that mode.
				myRow = myDataSet.Tables["BuyStock"].Select("Number <> NumAvailable");
				if (myRow.Length != 0)
				{
					bCheck = false;
					ErrorMessage = "Buy ID = " + BuyNumberIn.ToString() + "\nDoc Number = " + DocNumber.ToString()
						+ "\nชื่อผู้ขาย = " + sSupplierName
						+ "\nเลขที่บิล = " + sBillNumber + "\n";

					if (myClass.bCanUseStockNegative && !myClass.bCanUseProductExpire)
					{
						ErrorMessage = ErrorMessage + "เพราะว่ามีการใช้ของที่มาจากบิลซื้อใบนี้ ที่นอกเหนือจากการขายสินค้า ไปแล้ว\n"
							+ "เช่น ปรับ Stock, ลดหนี้คืนสินค้าผู้จำหน่าย, โอนสินค้าไปยังสาขาอื่น เป็นต้น !";
					}
					else
					{
						ErrorMessage = ErrorMessage + "เพราะว่ามีการใช้ของที่มาจากบิลซื้อใบนี้ ไปแล้ว\n"
							+ "เช่น ขาย, ปรับ Stock, ลดหนี้คืนสินค้าผู้จำหน่าย, โอนสินค้าไปยังสาขาอื่น เป็นต้น !";
					}
				}
			}

			// check for Expire
			if (bCheck)
			{
				// Expiry lots are checked only when product expiry is enabled, and only after the
				// stock check has passed.
				if (myClass.bCanUseProductExpire)
				{
					// read data
					// check for sell number exceed buy number
					myCommand.CommandText = "SELECT BuyExpire.PN,BuyExpire.Expire,RTRIM(BuyExpire.LotNumber) AS 'LotNumber',SUM(BuyExpire.Number) AS 'Number' "
						+ "FROM BuyExpire "
						+ "WHERE BuyExpire.BranchNumber = " + BranchNumberIn.ToString()
						+ " AND BuyExpire.BuyNumber = " + BuyNumberIn.ToString()
						+ " GROUP BY BuyExpire.PN, BuyExpire.Expire, BuyExpire.LotNumber ";
					myDataAdapter = new SqlDataAdapter();
					myDataAdapter.SelectCommand = myCommand;
					mydtAll.Clear();
					myDataAdapter.Fill(mydtAll, "BuyExpire");
					myDataAdapter.Dispose();

					for (int i = 0; i < mydtAll.Tables["BuyExpire"].Rows.Count; i++)
					{
						lPN = Convert.ToInt32(mydtAll.Tables["BuyExpire"].Rows[i]["PN"]);
						Expire = Convert.ToDateTime(mydtAll.Tables["BuyExpire"].Rows[i]["Expire"]);
						sLotNumber = Convert.ToString(mydtAll.Tables["BuyExpire"].Rows[i]["LotNumber"]).TrimEnd();
						dNumber = Convert.ToDecimal(mydtAll.Tables["BuyExpire"].Rows[i]["Number"]);

						// Clearing the parameters before re-adding keeps a single @LotNumber on
						// the reused command on each pass.
						myCommand.Parameters.Clear();
						myCommand.Parameters.AddWithValue("@LotNumber", sLotNumber);
						// The expiry date is compared as a month-day-year text literal; if no
						// StockExpire row matches, the remaining quantity stays 0.
						myCommand.CommandText = "SELECT StockExpire.Number "
							+ "FROM StockExpire "
							+ "WHERE StockExpire.BranchNumber = " + BranchNumberIn.ToString()
							+ " AND StockExpire.PN = " + lPN.ToString()
							+ " AND StockExpire.Expire = '" + Expire.Month.ToString() + "-" + Expire.Day.ToString() + "-" + Expire.Year.ToString() + "'"
							+ " AND StockExpire.LotNumber = @LotNumber";
						myReader = myCommand.ExecuteReader();
						dExpireNumber = 0;
						if (myReader.HasRows)
						{
							if (myReader.Read())
							{
								dExpireNumber = myReader.GetDecimal(0);
							}
						}
						myReader.Close();

						// If more of the lot was bought than remains, part of it has been used;
						// setting i to the row count ends the loop at the first such lot.
						if (dNumber > dExpireNumber)
						{
							bCheck = false;
							ErrorMessage = "Buy ID = " + BuyNumberIn.ToString() + "\nDoc Number = " + DocNumber.ToString()
								+ "\nชื่อผู้ขาย = " + sSupplierName
								+ "\nเลขที่บิล = " + sBillNumber
								+ "\nเพราะว่ามีการใช้สินค้าที่มีวันหมดอายุ จากบิลซื้อใบนี้ไปแล้ว !";
							i = mydtAll.Tables["BuyExpire"].Rows.Count;
						}
					}
				}
			}

			// Each reader above is closed before the next command runs on this same connection,
			// and the connection itself is closed only here.
			myConnection.Close();

			this.Cursor = Cursors.Default;

			return bCheck;
		}

		/// <summary>
		/// Cancels the bill through the caller's command without opening or closing its connection,
		/// and returns false with ErrorMessage set when a failure is detected. Order matters:
		/// expiry lots are reduced first, then serials, then sells are moved off this buy, then its
		/// own stock rows, the purchase-order receipt counts and the Buy status, and CancelPayData
		/// comes last. Writes made before a failure are not undone inside this method.
		/// </summary>
		public bool DeleteBuy(SqlCommand myCommand
			,long BranchNumberIn
			,long BuyNumberIn
			,out string ErrorMessage)
		{
			SqlDataReader myReader;

			int iRow = 0;
			bool bCheck = true;
			SqlDataAdapter myDataAdapter;

			DataSet myDataSet = new DataSet();

			DataSet mydtAll = new DataSet();
			DateTime Expire;
			decimal dNumber;
			decimal dExpireNumber;
			long lPN;
			decimal dTemp;

			DataSet myDataSet2 = new DataSet();
			DataSet myDataSet3 = new DataSet();
			DataSet myDataSet4 = new DataSet();

			long lSell;
			decimal dSellPrice;
			decimal dSellPercentVat;
			decimal dTemp2;
			decimal dTemp3;

			DataRow[] myRow;

			long SupplierNumber = 0;
			string sSupplierName = "";
			string sBillNumber = "";

			// check for PO
			long lPOID = 0;

			decimal dNumberBuy;
			decimal dNumberReceive;
			long lItem;
			long lCheck;

			string sLotNumber = "";

			ErrorMessage = "";

			// read Buy
			if (bCheck)
			{
				// read data
				try
				{
					// The supplier number and PO number both come from this read; if no row
					// matches, both stay 0.
					myCommand.CommandText = "SELECT Buy.SupplierNumber"
						+ ",RTRIM(Supplier.Name) AS 'SupplierName'"
						+ ",RTRIM(Buy.BillNumber) AS 'BillNumber'"
						+ ",Buy.BuyOrderNumber "
						+ "FROM Buy LEFT OUTER JOIN Supplier "
						+ "ON Buy.SupplierNumber = Supplier.SupplierNumber "
						+ " WHERE Buy.BranchNumber=" + BranchNumberIn.ToString()
						+ " AND Buy.BuyNumber=" + BuyNumberIn.ToString();

					myReader = myCommand.ExecuteReader();

					if (myReader.Read())
					{
						iRow = myReader.GetOrdinal("SupplierNumber");
						SupplierNumber = myReader.GetInt32(iRow);

						iRow = myReader.GetOrdinal("SupplierName");
						if (!myReader.IsDBNull(iRow))
						{
							sSupplierName = myReader.GetString(iRow).TrimEnd();
						}

						iRow = myReader.GetOrdinal("BillNumber");
						if (!myReader.IsDBNull(iRow))
						{
							sBillNumber = myReader.GetString(iRow).TrimEnd();
						}

						iRow = myReader.GetOrdinal("BuyOrderNumber");
						if (!myReader.IsDBNull(iRow))
						{
							lPOID = myReader.GetInt32(iRow);
						}
					}

					myReader.Close();
				}
				catch (Exception e)
				{
					bCheck = false;
					ErrorMessage = e.Message;
				}
			}

			if (bCheck)
			{
				// check for Expire
				if (myClass.bCanUseProductExpire)
				{
					// Uses the same lot grouping as CheckCanDelete, but here each matching
					// StockExpire row is also reduced by the bought quantity.
					try
					{
						// read data
						// check for sell number exceed buy number
						myCommand.CommandText = "SELECT BuyExpire.PN,BuyExpire.Expire,RTRIM(BuyExpire.LotNumber) AS 'LotNumber',SUM(BuyExpire.Number) AS 'Number' "
							+ "FROM BuyExpire "
							+ "WHERE BuyExpire.BranchNumber = " + BranchNumberIn.ToString()
							+ " AND BuyExpire.BuyNumber = " + BuyNumberIn.ToString()
							+ " GROUP BY BuyExpire.PN, BuyExpire.Expire, BuyExpire.LotNumber ";
						myDataAdapter = new SqlDataAdapter();
						myDataAdapter.SelectCommand = myCommand;
						mydtAll.Clear();
						myDataAdapter.Fill(mydtAll, "BuyExpire");
						myDataAdapter.Dispose();

						for (int i = 0; i < mydtAll.Tables["BuyExpire"].Rows.Count; i++)
						{
							lPN = Convert.ToInt32(mydtAll.Tables["BuyExpire"].Rows[i]["PN"]);
							Expire = Convert.ToDateTime(mydtAll.Tables["BuyExpire"].Rows[i]["Expire"]);
							sLotNumber = Convert.ToString(mydtAll.Tables["BuyExpire"].Rows[i]["LotNumber"]).TrimEnd();
							dNumber = Convert.ToDecimal(mydtAll.Tables["BuyExpire"].Rows[i]["Number"]);

							// The parameter is added on each pass and removed at the end of that
							// pass, so the name is never duplicated on the shared command.
							SqlParameter pLotNumber = myCommand.Parameters.AddWithValue("@LotNumber", sLotNumber);
							myCommand.CommandText = "SELECT StockExpire.Number "
								+ "FROM StockExpire "
								+ "WHERE StockExpire.BranchNumber = " + BranchNumberIn.ToString()
								+ " AND StockExpire.PN = " + lPN.ToString()
								+ " AND StockExpire.Expire = '" + Expire.Month.ToString() + "-" + Expire.Day.ToString() + "-" + Expire.Year.ToString() + "'"
								+ " AND StockExpire.LotNumber = @LotNumber";
							myReader = myCommand.ExecuteReader();
							dExpireNumber = 0;
							if (myReader.HasRows)
							{
								if (myReader.Read())
								{
									dExpireNumber = myReader.GetDecimal(0);
								}

							}
							myReader.Close();

							// If less remains than was bought, the method fails and the loop ends;
							// lots handled earlier keep their changes.
							if (dNumber > dExpireNumber)
							{
								bCheck = false;
								ErrorMessage = "Buy ID = " + BuyNumberIn.ToString()
									+ "\nชื่อผู้ขาย = " + sSupplierName
									+ "\nเลขที่บิล = " + sBillNumber
									+ "\nเพราะว่ามีการใช้สินค้าที่มีวันหมดอายุ จากบิลซื้อใบนี้ไปแล้ว !";
								i = mydtAll.Tables["BuyExpire"].Rows.Count;
							}
							else if (dNumber == dExpireNumber)
							{
								myCommand.CommandText = "DELETE FROM StockExpire "
									+ "WHERE StockExpire.BranchNumber = " + BranchNumberIn.ToString()
									+ " AND StockExpire.PN = " + lPN.ToString()
									+ " AND StockExpire.Expire = '" + Expire.Month.ToString() + "-" + Expire.Day.ToString() + "-" + Expire.Year.ToString() + "'"
									+ " AND StockExpire.LotNumber = @LotNumber";
								myCommand.ExecuteNonQuery();
							}
							else
							{
								// Example: with 20 remaining and 12 bought on this bill, 8 is
								// written back with the configured decimal places.
								dExpireNumber -= dNumber;
								myCommand.CommandText = "UPDATE StockExpire SET Number = " + dExpireNumber.ToString(myClass.GetDecimalPlacesFormatString())
									+ " WHERE StockExpire.BranchNumber = " + BranchNumberIn.ToString()
									+ " AND StockExpire.PN = " + lPN.ToString()
									+ " AND StockExpire.Expire = '" + Expire.Month.ToString() + "-" + Expire.Day.ToString() + "-" + Expire.Year.ToString() + "'"
									+ " AND StockExpire.LotNumber = @LotNumber";
								myCommand.ExecuteNonQuery();
							}
							myCommand.Parameters.Remove(pLotNumber);
						}
					}
					catch (Exception e)
					{
						bCheck = false;
						ErrorMessage = e.Message;
					}
				}
			}

			if (bCheck)
			{
				try
				{
					// Serial rows created by this buy use the same BillType 0 and BillNumber
					// tagging as the Stock rows.
					myCommand.CommandText = "DELETE FROM StockSerial WHERE BranchNumber=" + BranchNumberIn.ToString()
						+ " AND BillNumber=" + BuyNumberIn.ToString()
						+ " AND BillType=0";
					myCommand.ExecuteNonQuery();

					// ถ้า ลดหนี้ สต๊อก ติดลบ ได้ จะได้เช็คให้เหมือน sell number ด้วย
					if (myClass.bCanUseStockNegative)
					{
						// Only in the mode where negative stock is allowed and expiry is off are
						// sells that drew from this buy moved onto negative stock rows. This lets
						// the buy be cancelled even though its goods were sold.
						if (!myClass.bCanUseProductExpire)
						{

							// read data
							// check for stock less than number
							myCommand.CommandText = "SELECT BuyStock.PN,BuyStock.Number,CAST(0 AS money) AS NumAvailable "
								+ "FROM BuyStock WHERE BuyStock.BranchNumber=" + BranchNumberIn.ToString()
								+ " AND BuyStock.BuyNumber=" + BuyNumberIn.ToString();
							myDataAdapter = new SqlDataAdapter();
							myDataAdapter.SelectCommand = myCommand;
							myDataSet.Clear();
							myDataAdapter.Fill(myDataSet, "BuyStock");
							myDataAdapter.Dispose();

							// read data
							myCommand.CommandText = "SELECT Stock.PN,SUM(Stock.Number) AS Number "
								+ "FROM Stock WHERE Stock.BranchNumber = " + BranchNumberIn.ToString() + " "
								+ "AND Stock.BillNumber = " + BuyNumberIn.ToString() + " "
								+ "AND Stock.BillType = 0 "
								+ "GROUP BY Stock.PN";
							myDataAdapter = new SqlDataAdapter();
							myDataAdapter.SelectCommand = myCommand;
							myDataSet2.Clear();
							myDataAdapter.Fill(myDataSet2, "Stock");
							myDataAdapter.Dispose();

							for (int i = 0; i < myDataSet2.Tables["Stock"].Rows.Count; i++)
							{
								lPN = Convert.ToInt32(myDataSet2.Tables["Stock"].Rows[i]["PN"]);
								dTemp = Convert.ToDecimal(myDataSet2.Tables["Stock"].Rows[i]["Number"]);

								myRow = myDataSet.Tables["BuyStock"].Select("PN = " + lPN.ToString());
								if (myRow.Length != 0)
								{
									myRow[0]["NumAvailable"] = dTemp + Convert.ToDecimal(myRow[0]["NumAvailable"]);
								}
							}

							// read data
							// check for sell number exceed buy number
							myCommand.CommandText = "SELECT SellStock.SellNumber,SellStock.PN,SellStock.Number,SellStock.SellPrice,SellStock.SellPercentVat "
								+ "FROM SellStock "
								+ "LEFT OUTER JOIN Sell "
								+ "ON Sell.SellNumber = SellStock.SellNumber "
								+ " AND Sell.BranchNumber = SellStock.BranchNumber "
								+ "WHERE SellStock.BranchNumber = " + BranchNumberIn.ToString()
								+ " AND SellStock.BillNumber = " + BuyNumberIn.ToString()
								+ " AND SellStock.BillType = 0 "
								+ "AND Sell.Status IS NULL ";
							myDataAdapter = new SqlDataAdapter();
							myDataAdapter.SelectCommand = myCommand;
							myDataSet3.Clear();
							myDataAdapter.Fill(myDataSet3, "SellStock");
							myDataAdapter.Dispose();

							for (int i = 0; i < myDataSet3.Tables["SellStock"].Rows.Count; i++)
							{
								lSell = Convert.ToInt32(myDataSet3.Tables["SellStock"].Rows[i]["SellNumber"]);
								lPN = Convert.ToInt32(myDataSet3.Tables["SellStock"].Rows[i]["PN"]);
								dTemp = Convert.ToDecimal(myDataSet3.Tables["SellStock"].Rows[i]["Number"]);

								dSellPrice = Convert.ToDecimal(myDataSet3.Tables["SellStock"].Rows[i]["SellPrice"]);
								dSellPercentVat = Convert.ToDecimal(myDataSet3.Tables["SellStock"].Rows[i]["SellPercentVat"]);

								// check dTemp
								myRow = myDataSet.Tables["BuyStock"].Select("PN = " + lPN.ToString());
								if (myRow.Length != 0)
								{
									myRow[0]["NumAvailable"] = dTemp + Convert.ToDecimal(myRow[0]["NumAvailable"]);
								}

								// delete data
								myCommand.CommandText = "DELETE FROM SellStock WHERE SellStock.BranchNumber = " + BranchNumberIn.ToString()
									+ " AND SellNumber = " + lSell.ToString()
									+ " AND SellStock.BillType = 0"
									+ " AND SellStock.BillNumber = " + BuyNumberIn.ToString()
									+ " AND SellStock.PN = " + lPN.ToString();
								myCommand.ExecuteNonQuery();

								// add SellType = 5 for check sell number
								myCommand.CommandText = "SELECT SellStock.Number FROM SellStock "
									+ "WHERE SellStock.BranchNumber = " + BranchNumberIn.ToString()
									+ " AND SellStock.SellNumber = " + lSell.ToString()
									+ " AND SellStock.BillType = 5"
									+ " AND SellStock.BillNumber = " + lSell.ToString()
									+ " AND SellStock.PN = " + lPN.ToString();
								myReader = myCommand.ExecuteReader();
								dTemp2 = -1;
								if (myReader.Read())
								{
									dTemp2 = myReader.GetDecimal(0);
								}
								myReader.Close();

								// An existing row grows by the moved quantity; for example, 4
								// already there plus 3 moved writes 7.
								if (dTemp2 > 0)
								{
									dTemp2 = dTemp2 + dTemp;

									myCommand.CommandText = "UPDATE SellStock SET Number = " + dTemp2.ToString(myClass.GetDecimalPlacesFormatString())
										+ " WHERE BranchNumber = " + BranchNumberIn.ToString()
										+ " AND SellNumber = " + lSell.ToString()
										+ " AND BillType = 5"
										+ " AND BillNumber = " + lSell.ToString()
										+ " AND PN = " + lPN.ToString();
									myCommand.ExecuteNonQuery();
								}
								else if (dTemp2 == 0)
								{
									// check for error
									bCheck = false;
									ErrorMessage = "Error Number in SellStock = 0\nPlease contact FenvoNix !";
								}
								else
								{
									// add SellStock
									myCommand.CommandText = "INSERT INTO SellStock(BranchNumber,SellNumber,BillType,BillNumber,PN,Number"
										+ ",BuyPrice,BuyPercentVat,SellPrice,SellPercentVat,CanUseTime) VALUES("
										+ BranchNumberIn.ToString()
										+ "," + lSell.ToString()
										+ ",5" // BillType
										+ "," + lSell.ToString() // BillNumber
										+ "," + lPN.ToString()
										+ "," + dTemp.ToString(myClass.GetDecimalPlacesFormatString())
										+ ",0"
										+ ",0"
										+ "," + dSellPrice.ToString(myClass.GetDecimalPlacesFormatString())
										+ "," + dSellPercentVat.ToString(myClass.GetDecimalPlacesFormatString())
										+ ",GetDate())";
									myCommand.ExecuteNonQuery();
								}

								// add SellType = 5 for check stock number
								myCommand.CommandText = "SELECT Stock.Number FROM Stock "
									+ "WHERE Stock.BranchNumber = " + BranchNumberIn.ToString()
									+ " AND Stock.BillType = 5"
									+ " AND Stock.BillNumber = " + lSell.ToString()
									+ " AND Stock.PN = " + lPN.ToString();
								myReader = myCommand.ExecuteReader();
								dTemp3 = 1;
								if (myReader.Read())
								{
									dTemp3 = myReader.GetDecimal(0);
								}
								myReader.Close();

								if (dTemp3 < 0)
								{
									// Subtracting keeps the value negative: -4 with 3 moved
									// becomes -7.
									dTemp3 = dTemp3 - dTemp;  // - ที่ -

									myCommand.CommandText = "UPDATE Stock SET Number = " + dTemp3.ToString(myClass.GetDecimalPlacesFormatString())
										+ " WHERE BranchNumber = " + BranchNumberIn.ToString()
										+ " AND BillType = 5"
										+ " AND BillNumber = " + lSell.ToString()
										+ " AND PN = " + lPN.ToString();
									myCommand.ExecuteNonQuery();
								}
								else if (dTemp3 == 0)
								{
									// check for error
									bCheck = false;
									ErrorMessage = "Error Number in Stock = 0\nPlease contact FenvoNix !";
								}
								else
								{
									// add Stock
									myCommand.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) VALUES("
										+ BranchNumberIn.ToString()
										+ ",5" // BillType
										+ "," + lSell.ToString() // BillNumber
										+ "," + lPN.ToString()
										+ ",-" + dTemp.ToString(myClass.GetDecimalPlacesFormatString())
										+ ",0"
										+ ",-" + dTemp.ToString(myClass.GetDecimalPlacesFormatString())
										+ ",0"
										+ ",0"
										+ ",GetDate())";
									myCommand.ExecuteNonQuery();
								}

								Decimal dProfit;
								Decimal dProfitVat;
								// After the sell's lines change, its profit is recomputed from
								// them and written back to the Sell row.
								myClass.GetSellProfit(myCommand,
									BranchNumberIn,
									lSell,
									out dProfit,
									out dProfitVat);

								myCommand.CommandText = "UPDATE Sell" +
									" SET Profit=" + dProfit.ToString(myClass.GetDecimalPlacesFormatString()) +
									",ProfitVat=" + dProfitVat.ToString(myClass.GetDecimalPlacesFormatString()) +
									" WHERE BranchNumber=" + BranchNumberIn.ToString() +
									" AND SellNumber=" + lSell.ToString();
								myCommand.ExecuteNonQuery();
							}

							// A bought line whose quantity differs from stock left plus moved
							// sales means goods left in some other way. The message is set here,
							// but the deletes that follow still run inside this try block.
							myRow = myDataSet.Tables["BuyStock"].Select("Number <> NumAvailable");
							if (myRow.Length != 0)
							{
								bCheck = false;
								ErrorMessage = "Buy ID = " + BuyNumberIn.ToString()
									+ "\nชื่อผู้ขาย = " + sSupplierName
									+ "\nเลขที่บิล = " + sBillNumber
									+ "\nเพราะว่ามีการใช้ของที่มาจากบิลซื้อใบนี้ ที่นอกเหนือจากการขายสินค้า ไปแล้ว"
									+ "\nเช่น ปรับ Stock, ลดหนี้คืนสินค้าผู้จำหน่าย, โอนสินค้าไปยังสาขาอื่น เป็นต้น !";
							}
						}
					}

					// delete Stock
					myCommand.CommandText = "DELETE FROM Stock WHERE BranchNumber=" + BranchNumberIn.ToString()
						+ " AND BillNumber=" + BuyNumberIn.ToString()
						+ " AND BillType=0";
					myCommand.ExecuteNonQuery();

					// update PO
					if (lPOID != 0)
					{
						// read BuyD + sum(Number)
						myCommand.CommandText = "SELECT BuyD.PN,SUM(BuyD.Number * BuyD.NumSPerLUnit) AS 'NumBuy' "
							+ "FROM BuyD "
							+ "WHERE BuyD.Type = 0 "
							+ " AND BuyD.BuyNumber = " + BuyNumberIn.ToString()
							+ " AND BuyD.BranchNumber = " + BranchNumberIn.ToString()
							+ " GROUP BY BuyD.PN ";
						myDataAdapter = new SqlDataAdapter();
						myDataAdapter.SelectCommand = myCommand;
						myDataSet3.Clear();
						myDataAdapter.Fill(myDataSet3, "BuyD");
						myDataAdapter.Dispose();

						for (int i = 0; i < myDataSet3.Tables["BuyD"].Rows.Count; i++)
						{
							lPN = Convert.ToInt32(myDataSet3.Tables["BuyD"].Rows[i]["PN"]);
							dNumberBuy = Convert.ToDecimal(myDataSet3.Tables["BuyD"].Rows[i]["NumBuy"]);
							// round เอง เพราะ ตัวเครื่อง round แบบ x.00999999 = x.00
							dNumberBuy = Convert.ToDecimal(dNumberBuy.ToString(myClass.GetDecimalPlacesFormatString()));

							// read POD + order by Item asc
							// sum(number) where PN's are same
							myCommand.CommandText = "SELECT POD.Item,POD.Number * POD.NumSPerLUnit AS 'NumPO',POD.NumReceive "
								+ "FROM POD "
								+ "LEFT OUTER JOIN PO "
								+ "ON PO.BranchNumber = POD.BranchNumber "
								+ " AND PO.POID = POD.POID "
								+ " WHERE PO.POID = " + lPOID.ToString()
								+ " AND PO.BranchNumber = " + BranchNumberIn.ToString()
								+ " AND POD.PN = " + lPN.ToString()
								+ " ORDER BY POD.Item ASC";

							myDataAdapter = new SqlDataAdapter();
							myDataAdapter.SelectCommand = myCommand;
							myDataSet4.Clear();
							myDataAdapter.Fill(myDataSet4, "POD");
							myDataAdapter.Dispose();

							for (int j = 0; j < myDataSet4.Tables["POD"].Rows.Count; j++)
							{
								lItem = Convert.ToInt32(myDataSet4.Tables["POD"].Rows[j]["Item"]);
								dNumberReceive = Convert.ToDecimal(myDataSet4.Tables["POD"].Rows[j]["NumReceive"]);

								// Items with nothing received keep 0 and do not reduce dNumberBuy.
								// Example: 12 bought against items that received 8 and 10 writes 0
								// to the first item, leaving 4, then writes 6 to the second and
								// stops.
								if (dNumberReceive > 0)
								{
									// numberbuy = 20 numberreceive = 5 return 0, 15
									if (dNumberBuy >= dNumberReceive)
									{
										dNumberBuy = dNumberBuy - dNumberReceive;
										dNumberReceive = 0;
									}
									// numberbuy = 10 numberreceive = 15 return 5, 0
									else
									{
										dNumberReceive = dNumberReceive - dNumberBuy;
										dNumberBuy = 0;
									}
								}

								// Every visited item is written, including items whose count did
								// not change.
								myCommand.CommandText = "UPDATE POD SET "
									+ "NumReceive =  " + dNumberReceive.ToString(myClass.GetDecimalPlacesFormatString())
									+ "WHERE POD.POID = " + lPOID.ToString()
									+ " AND POD.BranchNumber = " + BranchNumberIn.ToString()
									+ " AND POD.Item = " + lItem.ToString();
								myCommand.ExecuteNonQuery();

								// Once the whole bought amount has been given back, later items
								// are left untouched.
								if (dNumberBuy == 0)
								{
									j = myDataSet4.Tables["POD"].Rows.Count;
								}
							}
						}

						// update PO
						lCheck = 0;

						myCommand.CommandText = "SELECT POD.Item FROM POD "
							+ "WHERE POD.POID = " + lPOID.ToString()
							+ " AND POD.BranchNumber = " + BranchNumberIn.ToString()
							+ " AND POD.NumReceive > 0";
						myReader = myCommand.ExecuteReader();
						if (!myReader.HasRows)
						{
							lCheck = 0;
						}
						else
						{
							lCheck = 1;
						}
						myReader.Close();

						if (lCheck == 1)
						{
							myCommand.CommandText = "SELECT POD.Item FROM POD "
								+ "WHERE POD.POID = " + lPOID.ToString()
								+ " AND POD.BranchNumber = " + BranchNumberIn.ToString()
								+ " AND POD.NumReceive < (POD.Number * POD.NumSPerLUnit)";
							myReader = myCommand.ExecuteReader();
							if (myReader.HasRows)
							{
								lCheck = 1;
							}
							else
							{
								lCheck = 2;
							}
							myReader.Close();
						}

						if (lCheck == 2)
						{
							myCommand.CommandText = "SELECT POD.Item FROM POD "
								+ "WHERE POD.POID = " + lPOID.ToString()
								+ " AND POD.BranchNumber = " + BranchNumberIn.ToString()
								+ " AND POD.NumReceive > (POD.Number * POD.NumSPerLUnit)";
							myReader = myCommand.ExecuteReader();
							if (myReader.HasRows)
							{
								lCheck = 3;
							}
							else
							{
								lCheck = 2;
							}
							myReader.Close();
						}

						// lCheck is one of 0 to 3 at this point.
						myCommand.CommandText = "UPDATE PO SET "
							+ "ReceiveStatus = " + lCheck.ToString()
							+ " WHERE POID = " + lPOID.ToString()
							+ " AND BranchNumber = " + BranchNumberIn.ToString();
						myCommand.ExecuteNonQuery();
					}

					// Status = 1 is what the Status IS NULL filters in CheckCanDelete treat as
					// cancelled; lLoginONumber goes into UONumber along with the server time.
					myCommand.CommandText = "UPDATE Buy SET "
						+ " Status = 1"
						+ ",UONumber=" + lLoginONumber.ToString()
						+ ",UTime=GetDate()"
						+ " WHERE BranchNumber = " + BranchNumberIn.ToString()
						+ " AND BuyNumber = " + BuyNumberIn.ToString();
					myCommand.ExecuteNonQuery();
				}
				catch (Exception e)
				{
					bCheck = false;
					ErrorMessage = e.Message;
				}
			}

			// update CreditorPay + CreditorAll
			if (bCheck)
			{
				// Runs only when every step above succeeded; its ErrorMessage replaces this
				// method's, and type 1 and the supplier number are passed as given.
				if (!CancelPayData(1,
					myCommand,
					BranchNumberIn,
					BuyNumberIn,
					SupplierNumber,
					out ErrorMessage))
				{
					bCheck = false;
				}
			}

			return bCheck;
		}
	}
}
