/*
 * Saves the purchase bill on the form. It validates the form, asks the user to confirm and to pay,
 * and then writes the bill, its lines, serials, stock, expiry lots, payment and purchase-order
 * receipt inside one SQL transaction on a single connection. Every stage is gated on the shared
 * bOK flag and puts its reason into msg, so the first failure skips all later stages and one
 * message is shown at the end. In mode 1 the bill numbered m_lOldBuyNumber is checked, passed to
 * fBuyDetail.DeleteBuy and marked with Status 1, and the new bill gets a fresh number. When
 * negative stock is allowed, the quantity just bought first settles earlier sales of stock the
 * branch did not have.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Data;
using Janus.Windows.GridEX;
using System.Data.OleDb;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Web.Services.Description;

namespace ZenviTra
{
	public partial class fBuy : Form
	{
		/// <summary>
		/// Returns true only when the whole save was committed. False covers validation failures
		/// and also user cancellations; a cancellation leaves msg empty, so no error box appears.
		/// </summary>
		private bool SaveBuyBill()
		{
			// Set later to the branch's highest BuyNumber plus one. Every child row written below
			// (BuyD, BuySN, BuyStock, Stock, StockSerial, payment) uses this number.
			long lNewBuyNumber = 0;
			SqlConnection sqlConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand sqlCommand = sqlConnection.CreateCommand();
			SqlDataAdapter sqlDataAdapter;
			SqlDataReader sqlDataReader;
			// Stays null until every pre-transaction check passes. The closing block tests it to
			// decide whether there is anything to dispose.
			SqlTransaction sqlTransaction = null;
			long lPayType = 0;
			int iPaid = 0;
			long lType = 0;
			int iItem = 0;
			int iSItem = 0;
			string strLineText = "";
			long lPN = 0;
			string strSN = "";
			decimal dNumber = default(decimal);
			decimal dNumberNS = default(decimal);
			decimal dNumberS = default(decimal);
			string strLUnit = "";
			decimal dNumSPerLUnit = default(decimal);
			decimal dPriceBD = default(decimal);
			decimal dDiscountCash = default(decimal);
			decimal dDiscountP = default(decimal);
			string strDiscountPString = "";
			decimal dPrice = default(decimal);
			long lOldBuyNumber = 0;
			bool bOK = true;
			string msg = "";
			long lBillType = 0;
			long lBillNumber = 0;
			long lBranchNumber = 0;
			string strBranchName = "";
			string strLotNumber = "";
			long lFoundBuyNumber = 0;
			// Reused for each product in the negative-stock settlement and cleared before every
			// fill, so rows from the previous product don't carry over.
			DataSet dsStockNegative = new DataSet();
			long lSellNumber = 0;
			decimal dNegativeNumber = default(decimal);
			int iOrdinal = 0;
			DateTime dtExpire = DateTime.Now;
			// Becomes a copy of ExpireDataSet that the settlement consumes. The original table is
			// still written in full to BuyExpire.
			DataSet dsExpire = null;
			decimal dExpireNumber = default(decimal);
			decimal dStockExpireNumber = default(decimal);
			DataRow[] rows = null;
			decimal dToExpire = default(decimal);
			decimal dExpireTake = default(decimal);
			// Created up front because InitPayMoneyForm fills it before the transaction. Its
			// labels later give the paid amount, and the same instance is handed to SavePayData.
			fPayMoney payForm = new fPayMoney();
			decimal dPaidMoney = default(decimal);
			string strWarning = "";
			string strFromBranchName = "";
			long lProductColorID = 0;
			string strToBranchName = "";
			string strTransferProductName = "";
			long lTransferDocNumber = 0;
			decimal dSumPrice = default(decimal);
			string strProductName = "";
			// Opened before validation because the negative-stock check queries the database
			// before any transaction exists.
			sqlConnection.Open();
			MakeTrueValue();
			// Snaps the tax date to day 1 of its month. Only month and year matter, both in the
			// month comparison below and in the saved DateTimeTax.
			dpDateTimeTax.Value = new DateTime(dpDateTimeTax.Value.Year, dpDateTimeTax.Value.Month, 1);
			// A supplier must be chosen. Focus moves to the supplier button so the user can pick
			// one.
			if (bOK && lSupplierNumber == 0L)
			{
				bOK = false;
				msg = "กรุณาระบุผู้ขายก่อนที่จะกดปุ่ม OK !";
				btSupplier.Focus();
			}
			// At least one product row must be in the grid before anything is saved.
			if (bOK && dtGProduct.RowCount == 0)
			{
				bOK = false;
				msg = "กรุณาใส่รายการสินค้าที่จะขายอย่างน้อย 1 รายการ ก่อนที่จะกดปุ่ม OK !";
			}
			if (bOK)
			{
				DataRow[] checkRows = null;
				decimal dBuyDSumPrice = default(decimal);
				for (int i = 0; i < ProductDataSet.Tables["Product"].Rows.Count; i++)
				{
					// Matches each product grid row with its main BuyD line (SItem 0) by Item
					// number and compares the two SumPrice values. Products with no BuyD line are
					// skipped. A mismatch does not stop the loop, so msg ends up naming the last
					// mismatched line.
					checkRows = BuyDDataSet.Tables["BuyD"].Select("Item = " + Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["Item"]) + " AND SItem = 0");
					if (checkRows.Length != 0)
					{
						// A null SumPrice on the BuyD line counts as zero in the comparison.
						if (!checkRows[0].IsNull("SumPrice"))
						{
							dBuyDSumPrice = Convert.ToDecimal(checkRows[0]["SumPrice"]);
						}
						else
						{
							dBuyDSumPrice = 0m;
						}
						// Both sums go through the configured decimal-places format before
						// comparing, so they agree after rounding. For example, with two places
						// 10.004 and 10.001 both become 10.00 and pass.
						if (Convert.ToDecimal(Convert.ToDecimal(ProductDataSet.Tables["Product"].Rows[i]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatString())) != Convert.ToDecimal(dBuyDSumPrice.ToString(myClass.GetDecimalPlacesFormatString())))
						{
							bOK = false;
							msg = "ตรวจพบปัญหาการ Check Sum ในสินค้าบรรทัดที่ " + Convert.ToInt32(ProductDataSet.Tables["Product"].Rows[i]["Item"]) + "\n\nกรุณาแจ้ง FenvoNix เพื่อแก้ไขปัญหาดังกล่าว !";
						}
					}
				}
			}
			// The totals are read back from display labels. CutComma removes thousands separators
			// before parsing, and the total after all discounts may be zero but not negative.
			if (bOK && Convert.ToDecimal(myClass.CutComma(lbSumMoney.Text)) < 0m)
			{
				bOK = false;
				msg = "ราคา รวมป็นเงิน หลังจากหักส่วนลดทั้งหมดแล้วต้องไม่น้อยกว่า 0 ถึงจะทำรายการต่อได้ !";
			}
			// The hidden discount may equal the grand total but not exceed it.
			if (bOK && Convert.ToDecimal(myClass.CutComma(tbHiddenDiscount.Text)) > Convert.ToDecimal(myClass.CutComma(lbSumMoney.Text)))
			{
				bOK = false;
				msg = "ส่วนลดแฝงจะต้องมีค่าไม่เกินจำนวนเงินรวมทั้งสิ้น ถึงจะทำรายการต่อได้ !";
				tbHiddenDiscount.Focus();
			}
			if (bOK)
			{
				DateTime dtDocMonth = new DateTime(dpDate.Value.Year, dpDate.Value.Month, 1);
				DateTime dtTaxMonth = new DateTime(dpDateTimeTax.Value.Year, dpDateTimeTax.Value.Month, 1);
				// Both dates are reduced to the first of their month before comparing. With a
				// document date of 15 March, a tax date in February is rejected and any day in
				// March or later is accepted.
				if (dtTaxMonth < dtDocMonth)
				{
					bOK = false;
					msg = "เดือน/ปี ของวันที่ยื่นภาษี ต้องไม่น้อยกว่า เดือน/ปี ของวันที่เอกสาร !";
					dpDateTimeTax.Focus();
				}
			}
			// Asks only when cbHaveTax is at index 1 and the supplier bill number is blank. The
			// default button is No, and No stops the save with msg still empty, so nothing more is
			// shown.
			if (bOK && tbBillNumber.Text == "" && cbHaveTax.SelectedIndex == 1 && MessageBox.Show("ยังไม่มีการกรอก เลขที่บิลผู้ขาย (Bill Number) คุณต้องการที่จะทำรายการต่อไปหรือไม่ ?", "Guide message", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				bOK = false;
			}
			// CalculatePrice reports its own failure text through msg.
			if (bOK && !CalculatePrice(out msg))
			{
				bOK = false;
			}
			Cursor = Cursors.WaitCursor;
			if (bOK && myClass.bCanUseStockNegative)
			{
				// For each product bought, looks for any BillType 5 row in this branch's Stock.
				// The settlement step below treats these rows as stock that was sold while none
				// was on hand.
				for (int i = 0; i < BuyTempDataSet.Tables["BuyTemp"].Rows.Count; i++)
				{
					lPN = Convert.ToInt32(BuyTempDataSet.Tables["BuyTemp"].Rows[i]["PN"]);
					sqlCommand.CommandText = "SELECT TOP 1 Stock.Number FROM Stock " + " WHERE Stock.BranchNumber = " + myClass.BranchNumber + " AND Stock.BillType = 5 AND Stock.PN = " + lPN;
					sqlDataReader = sqlCommand.ExecuteReader();
					strWarning = "";
					if (sqlDataReader.HasRows)
					{
						strWarning = "โปรแกรมตรวจสอบพบว่าสินค้า\nID = " + lPN + "\nName = " + Convert.ToString(BuyTempDataSet.Tables["BuyTemp"].Rows[i]["Name"]) + "\nมีการขายสินค้าโดยที่ไม่มีของเหลือในคลังสินค้า เลยทำให้มีจำนวนสินค้าติดลบอยู่ในคลังสินค้า\n" + "จะส่งผลให้เมื่อทำรายการซื้อใบนี้แล้ว ของที่เพิ่งซื้อจะถูกนำไปขายทันที \n" + "*** และจะไม่สามารถกลับมาแก้ไขใบซื้อนี้ได้อีก ***\n\n" + "คุณต้องการที่จะทำรายการซื้อ ใช่หรือไม่ ?";
						// Setting i to the row count ends the loop after the first product found,
						// so the warning dialog appears at most once.
						i = BuyTempDataSet.Tables["BuyTemp"].Rows.Count;
					}
					sqlDataReader.Close();
					if (strWarning != "")
					{
						fWarningMessage warningForm = new fWarningMessage();
						warningForm.lbHead.Text = "WARNING (คำเตือน)";
						warningForm.lbMessage.Text = strWarning;
						warningForm.btOK.Text = "&Yes";
						warningForm.btCancel.Text = "&No";
						warningForm.m_bDefaultButton = 2;
						// Any result other than OK, which is the relabelled Yes button, cancels
						// quietly with an empty message.
						if (warningForm.ShowDialog() != DialogResult.OK)
						{
							bOK = false;
							msg = "";
						}
					}
				}
			}
			Cursor = Cursors.Default;
			// InitPayMoneyForm fills the payment form and can fail with its own message. The
			// dialog is shown only when something remains to pay, so a bill with nothing owing
			// goes straight on.
			if (bOK && InitPayMoneyForm(payForm, out msg))
			{
				if (Convert.ToDecimal(myClass.CutComma(payForm.lbTotalRemainPay.Text)) > 0m && payForm.ShowDialog() != DialogResult.OK)
				{
					bOK = false;
					msg = "";
				}
			}
			else
			{
				bOK = false;
			}
			if (bOK && lMode == 1)
			{
				fBuyDetail buyDetail = new fBuyDetail();
				buyDetail.myClass = myClass;
				// Whether the old bill may be removed is checked here, outside the transaction and
				// before anything is written. Failure also sets bIsSave, the same flag a
				// successful commit sets.
				if (!buyDetail.CheckCanDelete(myClass.BranchNumber, m_lOldBuyNumber, out msg))
				{
					bOK = false;
					msg = "ไม่สามารถแก้ไขรายการ\n" + msg;
					bIsSave = true;
				}
			}
			Cursor = Cursors.WaitCursor;
			if (bOK)
			{
				// From here on every statement runs on sqlCommand inside this transaction, so all
				// writes commit or are discarded together.
				sqlTransaction = sqlConnection.BeginTransaction();
				sqlCommand.Transaction = sqlTransaction;
				lOldBuyNumber = m_lOldBuyNumber;
				// A bill whose money total is zero is saved with PayType 1 and Paid 1. Otherwise
				// both stay 0.
				if (Convert.ToDecimal(myClass.CutComma(lbMoney.Text)) == 0m)
				{
					lPayType = 1;
					iPaid = 1;
				}
				dsExpire = ExpireDataSet.Copy();
				// The paid amount is the total due minus what remains. For example, 1,000.00 due
				// with 300.00 left gives 700.00, rounded to the configured decimal places.
				dPaidMoney = Convert.ToDecimal(payForm.lbTotalRemainPay.Text) - Convert.ToDecimal(payForm.lbRemainPay.Text);
				dPaidMoney = Convert.ToDecimal(dPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));
			}
			if (bOK)
			{
				try
				{
					if (tbBillNumber.Text != "")
					{
						// A supplier bill number must be unique per supplier within the calendar
						// year of the document date, counting only Buy rows whose Status is null.
						sqlCommand.CommandText = "SELECT Buy.BuyNumber FROM Buy WHERE Buy.Status IS NULL " + " AND Buy.SupplierNumber = " + lSupplierNumber + " AND Buy.BillNumber = @BillNumber AND YEAR(Buy.DateTime) = " + dpDate.Value.Year;
						sqlCommand.Parameters.Clear();
						sqlCommand.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
						sqlDataReader = sqlCommand.ExecuteReader();
						if (sqlDataReader.Read())
						{
							// New bills (mode 0 or 2) are rejected on any match. Mode 1 accepts
							// the match only when the first row found is the bill being replaced.
							if (lMode == 0 || lMode == 2)
							{
								bOK = false;
							}
							else
							{
								lFoundBuyNumber = sqlDataReader.GetInt32(0);
								if (lFoundBuyNumber == lOldBuyNumber)
								{
									bOK = true;
								}
								else
								{
									bOK = false;
								}
							}
							if (!bOK)
							{
								msg = "ไม่สามารถบันทึกรายการซื้อสินค้าได้ เนื่องจาก\nเลขที่บิล " + tbBillNumber.Text + "\nของผู้ขาย = " + lbSupplierName.Text + "\nซ้ำกับที่เคยมีอยู่แล้ว !";
							}
						}
						sqlDataReader.Close();
					}
				}
				catch (Exception ex)
				{
					bOK = false;
					msg = ex.Message;
				}
			}
			if (bOK)
			{
				try
				{
					int iRow = 0;
					// Rejects serials already in StockSerial. In mode 1 a serial is allowed only
					// when it belongs to the bill being replaced: BillType 0, that bill number,
					// and this branch. BillType 0 is the type this method writes for purchased
					// stock.
					while (iRow < BuySNDataSet.Tables["BuySN"].Rows.Count)
					{
						lPN = Convert.ToInt32(BuySNDataSet.Tables["BuySN"].Rows[iRow]["PN"]);
						// Serials are upper-cased here, in the transfer check, and when stored, so
						// lookups do not depend on letter case.
						strSN = Convert.ToString(BuySNDataSet.Tables["BuySN"].Rows[iRow]["SN"]).ToUpper();
						sqlCommand.CommandText = "SELECT RTRIM(Product.Name) AS 'ProductName',StockSerial.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',StockSerial.BillType,StockSerial.BillNumber " + " FROM StockSerial " + " LEFT OUTER JOIN Product ON StockSerial.PN = Product.PN " + " LEFT OUTER JOIN Branch ON StockSerial.BranchNumber = Branch.BranchNumber " + " WHERE StockSerial.PN = " + lPN + " AND StockSerial.SN = @SN";
						sqlCommand.Parameters.Clear();
						sqlCommand.Parameters.AddWithValue("@SN", strSN);
						sqlDataReader = sqlCommand.ExecuteReader();
						if (sqlDataReader.HasRows)
						{
							if (sqlDataReader.Read())
							{
								iOrdinal = sqlDataReader.GetOrdinal("ProductName");
								strProductName = sqlDataReader.GetString(iOrdinal).TrimEnd();
								iOrdinal = sqlDataReader.GetOrdinal("BillType");
								lBillType = sqlDataReader.GetInt32(iOrdinal);
								iOrdinal = sqlDataReader.GetOrdinal("BillNumber");
								lBillNumber = sqlDataReader.GetInt32(iOrdinal);
								iOrdinal = sqlDataReader.GetOrdinal("BranchNumber");
								lBranchNumber = sqlDataReader.GetInt32(iOrdinal);
								iOrdinal = sqlDataReader.GetOrdinal("BranchName");
								strBranchName = sqlDataReader.GetString(iOrdinal).TrimEnd();
								if (lMode == 0 || lMode == 2)
								{
									bOK = false;
								}
								else if (lBillType == 0L && lBillNumber == lOldBuyNumber && lBranchNumber == myClass.BranchNumber)
								{
									bOK = true;
								}
								else
								{
									bOK = false;
								}
								if (!bOK)
								{
									msg = "ไม่สามารถบันทึกรายการซื้อสินค้าได้ เนื่องจาก\nสินค้ารหัส = " + lPN + "\nชื่อสินค้า = " + strProductName + "\nSerial Number ที่ป้อน = " + strSN + "\nซ้ำกับที่เคยมีอยู่ใน Stock ของสาขา = " + strBranchName + "\nอยู่แล้ว !";
									// Setting iRow to the row count, together with the increment
									// below, ends the loop at the first conflicting serial.
									iRow = BuySNDataSet.Tables["BuySN"].Rows.Count;
								}
							}
							else
							{
								bOK = false;
								msg = "Cannot read data from Stock Serial!";
								iRow = BuySNDataSet.Tables["BuySN"].Rows.Count;
							}
						}
						sqlDataReader.Close();
						iRow++;
					}
				}
				catch (Exception ex)
				{
					bOK = false;
					msg = ex.Message;
				}
			}
			if (bOK)
			{
				try
				{
					int iRow = 0;
					// Second pass over the serials, for every mode: a serial listed on an outgoing
					// transfer that is not cancelled (Status null) and not yet received (Receive
					// 0) blocks the save.
					while (iRow < BuySNDataSet.Tables["BuySN"].Rows.Count)
					{
						lPN = Convert.ToInt32(BuySNDataSet.Tables["BuySN"].Rows[iRow]["PN"]);
						strSN = Convert.ToString(BuySNDataSet.Tables["BuySN"].Rows[iRow]["SN"]).ToUpper();
						sqlCommand.CommandText = "SELECT RTRIM(Product.Name) AS 'ProductName',SOut.DocNumber,RTRIM(BranchFrom.BranchName) AS 'FromBranchName',RTRIM(BranchTo.BranchName) AS 'ToBranchName' " + " FROM SOutSN " + " LEFT OUTER JOIN Product ON SOutSN.PN = Product.PN " + " LEFT OUTER JOIN SOut ON SOutSN.ID = SOut.ID  AND SOutSN.BranchNumber = SOut.BranchNumber " + " LEFT OUTER JOIN Branch BranchFrom ON SOut.BranchNumber = BranchFrom.BranchNumber " + " LEFT OUTER JOIN Branch BranchTo ON SOut.BranchTo = BranchTo.BranchNumber " + " WHERE SOutSN.PN = " + lPN + " AND SOutSN.SN = @SN AND SOut.Status IS NULL " + " AND SOut.Receive = 0";
						sqlCommand.Parameters.Clear();
						sqlCommand.Parameters.AddWithValue("@SN", strSN);
						sqlDataReader = sqlCommand.ExecuteReader();
						if (sqlDataReader.HasRows)
						{
							if (sqlDataReader.Read())
							{
								iOrdinal = sqlDataReader.GetOrdinal("ProductName");
								strTransferProductName = sqlDataReader.GetString(iOrdinal).TrimEnd();
								iOrdinal = sqlDataReader.GetOrdinal("DocNumber");
								lTransferDocNumber = sqlDataReader.GetInt32(iOrdinal);
								iOrdinal = sqlDataReader.GetOrdinal("FromBranchName");
								strFromBranchName = sqlDataReader.GetString(iOrdinal).TrimEnd();
								iOrdinal = sqlDataReader.GetOrdinal("ToBranchName");
								strToBranchName = sqlDataReader.GetString(iOrdinal).TrimEnd();
								bOK = false;
								msg = "ไม่สามารถบันทึกรายการซื้อสินค้าได้ เนื่องจาก\nสินค้ารหัส = " + lPN + "\nชื่อสินค้า = " + strTransferProductName + "\nSerial Number ที่ป้อน = " + strSN + "\nอยู่ในระหว่างการโอนจากสาขา = " + strFromBranchName + "\nเลขที่เอกสารใบโอน = " + lTransferDocNumber + "\nโอนไปยังสาขา = " + strToBranchName + "\nและยังไม่ได้รับสินค้าเข้า !";
								iRow = BuySNDataSet.Tables["BuySN"].Rows.Count;
							}
							else
							{
								bOK = false;
								msg = "Cannot read data from Stock Out!";
								iRow = BuySNDataSet.Tables["BuySN"].Rows.Count;
							}
						}
						sqlDataReader.Close();
						iRow++;
					}
				}
				catch (Exception ex)
				{
					bOK = false;
					msg = ex.Message;
				}
			}
			if (bOK && lMode == 1)
			{
				fBuyDetail buyDetail2 = new fBuyDetail();
				buyDetail2.myClass = myClass;
				// DeleteBuy gets the transactional command, so its changes commit or are discarded
				// together with the new bill.
				if (!buyDetail2.DeleteBuy(sqlCommand, myClass.BranchNumber, m_lOldBuyNumber, out msg))
				{
					bOK = false;
					msg = "ไม่สามารถแก้ไขรายการได้ เนื่องจาก\n" + msg;
					bIsSave = true;
				}
			}
			if (bOK)
			{
				try
				{
					// The new number is the branch's highest BuyNumber plus one, read inside the
					// transaction. An empty table gives a null MAX and so number 1; a highest
					// number of 57 gives 58. In mode 1 the edited bill also gets a new BuyNumber,
					// while lbDocNumber is left as it was.
					sqlCommand.CommandText = "SELECT MAX(BuyNumber) FROM Buy WHERE BranchNumber=" + myClass.BranchNumber;
					sqlDataReader = sqlCommand.ExecuteReader();
					if (sqlDataReader.Read() && !sqlDataReader.IsDBNull(0))
					{
						lNewBuyNumber = sqlDataReader.GetInt32(0);
					}
					sqlDataReader.Close();
					lNewBuyNumber++;
					lbBuyNumber.Text = lNewBuyNumber.ToString();
					if (lMode == 0 || lMode == 2)
					{
						lbDocNumber.Text = lbBuyNumber.Text;
					}
					sqlCommand.Parameters.Clear();
					// Numeric values and dates are spliced into the SQL text, and free-text fields
					// go through parameters. Dates are written as month-day-year strings.
					sqlCommand.CommandText = "INSERT INTO Buy" + "(BranchNumber,BuyNumber,DocNumber,EditCount,SupplierNumber,BillNumber,Credit,VatType,BuyOrderNumber,PayType,Money" + ",DCPercent,DCCash,PercentVat,DateTime,Paid,PaidMoney" + ",PriceBV,TotalPrice" + ",HiddenCostType,HiddenCost,HiddenDiscount,CurrencyID,ExchangeRate,DateTimeTax,Comment" + ",CONumber,UONumber,CTime,UTime)" + " VALUES(" + myClass.BranchNumber + "," + lNewBuyNumber + "," + lbDocNumber.Text + "," + lEditCount + "," + lSupplierNumber;
					if (tbBillNumber.Text != "")
					{
						sqlCommand.CommandText += ",@BillNumber";
						sqlCommand.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
					}
					else
					{
						sqlCommand.CommandText += ",NULL";
					}
					// cmd is only another reference to the same SqlCommand, so appending through
					// it changes sqlCommand.
					SqlCommand cmd = sqlCommand;
					cmd.CommandText = cmd.CommandText + ",@Credit," + cbVatType.SelectedIndex;
					sqlCommand.Parameters.AddWithValue("@Credit", tbCredit.Text);
					if (lbPOID.Text != "0")
					{
						sqlCommand.CommandText = sqlCommand.CommandText + "," + lbPOID.Text;
					}
					else
					{
						sqlCommand.CommandText += ",NULL";
					}
					cmd = sqlCommand;
					cmd.CommandText = cmd.CommandText + "," + lPayType + "," + myClass.CutComma(lbMoney.Text) + ",@DCPercent,@DCCash,@PercentVat,'" + dpDate.Value.Month + "-" + dpDate.Value.Day + "-" + dpDate.Value.Year + "'," + iPaid + "," + dPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) + "," + myClass.CutComma(lbSumMoney.Text) + "," + myClass.CutComma(lbTotalPrice.Text) + "," + cbHiddenCost.SelectedIndex + ",@HiddenCost,@HiddenDiscount," + cbCurrency.SelectedValue + ",@ExchangeRate,'" + dpDateTimeTax.Value.Month + "-" + dpDateTimeTax.Value.Day + "-" + dpDateTimeTax.Value.Year + "'";
					sqlCommand.Parameters.AddWithValue("@DCPercent", tbDCPercent.Text);
					sqlCommand.Parameters.AddWithValue("@DCCash", tbDCCash.Text);
					sqlCommand.Parameters.AddWithValue("@PercentVat", tbPercentVat.Text);
					sqlCommand.Parameters.AddWithValue("@HiddenCost", tbHiddenCost.Text);
					sqlCommand.Parameters.AddWithValue("@HiddenDiscount", tbHiddenDiscount.Text);
					sqlCommand.Parameters.AddWithValue("@ExchangeRate", tbExchangeRate.Text);
					if (tbComment.Text != "")
					{
						sqlCommand.CommandText += ",@Comment";
						sqlCommand.Parameters.AddWithValue("@Comment", tbComment.Text);
					}
					else
					{
						sqlCommand.CommandText += ",NULL";
					}
					// New bills record the current login and server time as creator. Mode 1
					// carries over m_lCreateONumber and m_dtCreateTime, so the replacement keeps
					// its original creator. The updater is always the current login with
					// GetDate().
					if (lMode == 0 || lMode == 2)
					{
						sqlCommand.CommandText = sqlCommand.CommandText + "," + lLoginONumber;
					}
					else
					{
						sqlCommand.CommandText = sqlCommand.CommandText + "," + m_lCreateONumber;
					}
					sqlCommand.CommandText = sqlCommand.CommandText + "," + lLoginONumber;
					if (lMode == 0 || lMode == 2)
					{
						sqlCommand.CommandText += ",GetDate()";
					}
					else
					{
						cmd = sqlCommand;
						cmd.CommandText = cmd.CommandText + ",'" + m_dtCreateTime.Month + "-" + m_dtCreateTime.Day + "-" + m_dtCreateTime.Year + " " + m_dtCreateTime.Hour + ":" + m_dtCreateTime.Minute + ":" + m_dtCreateTime.Second + "." + m_dtCreateTime.Millisecond + "'";
					}
					sqlCommand.CommandText += ",GetDate())";
					sqlCommand.ExecuteNonQuery();
					for (int iRow = 0; iRow < BuyDDataSet.Tables["BuyD"].Rows.Count; iRow++)
					{
						lType = Convert.ToInt32(BuyDDataSet.Tables["BuyD"].Rows[iRow]["Type"]);
						iItem = Convert.ToInt32(BuyDDataSet.Tables["BuyD"].Rows[iRow]["Item"]);
						iSItem = Convert.ToInt32(BuyDDataSet.Tables["BuyD"].Rows[iRow]["SItem"]);
						// A DataRow cell is never C# null; a DBNull cell converts to an empty
						// string and so is also stored as SQL null.
						if (BuyDDataSet.Tables["BuyD"].Rows[iRow]["LineText"] != null)
						{
							strLineText = Convert.ToString(BuyDDataSet.Tables["BuyD"].Rows[iRow]["LineText"]);
						}
						else
						{
							strLineText = "";
						}
						lPN = Convert.ToInt32(BuyDDataSet.Tables["BuyD"].Rows[iRow]["PN"]);
						dNumber = Convert.ToDecimal(BuyDDataSet.Tables["BuyD"].Rows[iRow]["Number"]);
						strLUnit = Convert.ToString(BuyDDataSet.Tables["BuyD"].Rows[iRow]["LUnit"]);
						dNumSPerLUnit = Convert.ToDecimal(BuyDDataSet.Tables["BuyD"].Rows[iRow]["NumSPerLUnit"]);
						dPriceBD = Convert.ToDecimal(BuyDDataSet.Tables["BuyD"].Rows[iRow]["PriceBD"]);
						dDiscountCash = Convert.ToDecimal(BuyDDataSet.Tables["BuyD"].Rows[iRow]["DiscountCash"]);
						strDiscountPString = Convert.ToString(BuyDDataSet.Tables["BuyD"].Rows[iRow]["DiscountPString"]).TrimEnd();
						dDiscountP = Convert.ToDecimal(BuyDDataSet.Tables["BuyD"].Rows[iRow]["DiscountP"]);
						dPrice = Convert.ToDecimal(BuyDDataSet.Tables["BuyD"].Rows[iRow]["Price"]);
						if (!BuyDDataSet.Tables["BuyD"].Rows[iRow].IsNull("SumPrice"))
						{
							dSumPrice = Convert.ToDecimal(BuyDDataSet.Tables["BuyD"].Rows[iRow]["SumPrice"]);
						}
						else
						{
							dSumPrice = 0m;
						}
						sqlCommand.Parameters.Clear();
						// Each grid line is copied as it stands into BuyD under the new bill
						// number. Every decimal is formatted with the configured number of places.
						sqlCommand.CommandText = "INSERT INTO BuyD(BranchNumber,BuyNumber,Type,Item,SItem,LineText,PN,Number,LUnit,NumSPerLUnit,PriceBD,DiscountCash,DiscountPString,DiscountP,Price,SumPrice) VALUES(" + myClass.BranchNumber + "," + lNewBuyNumber + "," + lType + "," + iItem + "," + iSItem;
						if (strLineText != "")
						{
							sqlCommand.CommandText += ",@LineText";
							sqlCommand.Parameters.AddWithValue("@LineText", strLineText);
						}
						else
						{
							sqlCommand.CommandText += ",null";
						}
						cmd = sqlCommand;
						cmd.CommandText = cmd.CommandText + "," + lPN + "," + dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + ",@LUnit," + dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPriceBD.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dDiscountCash.ToString(myClass.GetDecimalPlacesFormatString()) + ",@DiscountPString," + dDiscountP.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dSumPrice.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
						sqlCommand.Parameters.AddWithValue("@LUnit", strLUnit);
						sqlCommand.Parameters.AddWithValue("@DiscountPString", strDiscountPString);
						sqlCommand.ExecuteNonQuery();
					}
					// One BuySN row per entered serial. A missing colour is stored as NULL.
					for (int iRow = 0; iRow < BuySNDataSet.Tables["BuySN"].Rows.Count; iRow++)
					{
						iItem = Convert.ToInt32(BuySNDataSet.Tables["BuySN"].Rows[iRow]["Item"]);
						iSItem = Convert.ToInt32(BuySNDataSet.Tables["BuySN"].Rows[iRow]["SItem"]);
						lPN = Convert.ToInt32(BuySNDataSet.Tables["BuySN"].Rows[iRow]["PN"]);
						strSN = Convert.ToString(BuySNDataSet.Tables["BuySN"].Rows[iRow]["SN"]).ToUpper();
						if (!BuySNDataSet.Tables["BuySN"].Rows[iRow].IsNull("ProductColorID"))
						{
							lProductColorID = Convert.ToInt32(BuySNDataSet.Tables["BuySN"].Rows[iRow]["ProductColorID"]);
						}
						else
						{
							lProductColorID = 0;
						}
						sqlCommand.CommandText = "INSERT INTO BuySN(BranchNumber,BuyNumber,Item,SItem,PN,SN,ProductColorID)" + " VALUES(" + myClass.BranchNumber + "," + lNewBuyNumber + "," + iItem + "," + iSItem + "," + lPN + ",@SN";
						sqlCommand.Parameters.Clear();
						sqlCommand.Parameters.AddWithValue("@SN", strSN);
						if (lProductColorID != 0)
						{
							sqlCommand.CommandText = sqlCommand.CommandText + "," + lProductColorID;
						}
						else
						{
							sqlCommand.CommandText += ",NULL";
						}
						sqlCommand.CommandText += ")";
						sqlCommand.ExecuteNonQuery();
					}
					// BuyStock records the full quantity and unit price bought per product. This
					// happens before any of it is used to settle negative stock.
					for (int iRow = 0; iRow < BuyTempDataSet.Tables["BuyTemp"].Rows.Count; iRow++)
					{
						lPN = Convert.ToInt32(BuyTempDataSet.Tables["BuyTemp"].Rows[iRow]["PN"]);
						dNumber = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[iRow]["Number"]);
						dPrice = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[iRow]["Price"]);
						sqlCommand.CommandText = "INSERT INTO BuyStock(BranchNumber,BuyNumber,PN,Number,BuyPrice,BuyPercentVat) VALUES(" + myClass.BranchNumber + "," + lNewBuyNumber + "," + lPN + "," + dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPrice.ToString(myClass.GetDecimalPlacesFormatString()) + ",@PercentVat)";
						sqlCommand.Parameters.Clear();
						sqlCommand.Parameters.AddWithValue("@PercentVat", tbPercentVat.Text);
						sqlCommand.ExecuteNonQuery();
					}
					// BuyExpire receives every lot exactly as entered. The settlement below works
					// only on the dsExpire copy.
					if (myClass.bCanUseProductExpire)
					{
						for (int iRow = 0; iRow < ExpireDataSet.Tables["Expire"].Rows.Count; iRow++)
						{
							iItem = Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[iRow]["Item"]);
							iSItem = Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[iRow]["SItem"]);
							lPN = Convert.ToInt32(ExpireDataSet.Tables["Expire"].Rows[iRow]["PN"]);
							dtExpire = Convert.ToDateTime(ExpireDataSet.Tables["Expire"].Rows[iRow]["Expire"]);
							strLotNumber = Convert.ToString(ExpireDataSet.Tables["Expire"].Rows[iRow]["LotNumber"]).TrimEnd();
							dExpireNumber = Convert.ToDecimal(ExpireDataSet.Tables["Expire"].Rows[iRow]["Number"]);
							sqlCommand.CommandText = "INSERT INTO BuyExpire(BranchNumber,BuyNumber,Item,SItem,PN,Expire,LotNumber,Number) VALUES(" + myClass.BranchNumber + "," + lNewBuyNumber + "," + iItem + "," + iSItem + "," + lPN + ",'" + dtExpire.Month + "-" + dtExpire.Day + "-" + dtExpire.Year + "',@LotNumber," + dExpireNumber.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
							sqlCommand.Parameters.Clear();
							sqlCommand.Parameters.AddWithValue("@LotNumber", strLotNumber);
							sqlCommand.ExecuteNonQuery();
						}
					}
					if (myClass.bCanUseStockNegative)
					{
						decimal dSellPrice = default(decimal);
						decimal dProfit = default(decimal);
						decimal dProfitVat = default(decimal);
						decimal dRemainNegative = default(decimal);
						decimal dSellPercentVat = default(decimal);
						DateTime dtCanUseTime = DateTime.Now;
						// For each product, the negative Stock rows (BillType 5) are settled
						// oldest CanUseTime first, until the quantity bought runs out.
						for (int j = 0; j < BuyTempDataSet.Tables["BuyTemp"].Rows.Count; j++)
						{
							lPN = Convert.ToInt32(BuyTempDataSet.Tables["BuyTemp"].Rows[j]["PN"]);
							dNumberNS = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[j]["NumberNS"]);
							dNumberS = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[j]["NumberS"]);
							dNumber = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[j]["Number"]);
							dPrice = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[j]["Price"]);
							dsStockNegative.Clear();
							sqlCommand.CommandText = "SELECT Stock.BillNumber,Stock.Number FROM Stock " + " WHERE Stock.BranchNumber = " + myClass.BranchNumber + " AND Stock.BillType = 5 AND Stock.PN = " + lPN + " ORDER BY Stock.CanUseTime ASC ";
							sqlDataAdapter = new SqlDataAdapter();
							sqlDataAdapter.SelectCommand = sqlCommand;
							dsStockNegative.Clear();
							sqlDataAdapter.Fill(dsStockNegative, "StockNegative");
							sqlDataAdapter.Dispose();
							// The dNumber > 0 condition ends the walk as soon as the purchase is
							// used up, even if older shortages remain.
							for (int iNeg = 0; dNumber > 0m && iNeg < dsStockNegative.Tables["StockNegative"].Rows.Count; iNeg++)
							{
								lSellNumber = Convert.ToInt32(dsStockNegative.Tables["StockNegative"].Rows[iNeg]["BillNumber"]);
								dNegativeNumber = Convert.ToDecimal(dsStockNegative.Tables["StockNegative"].Rows[iNeg]["Number"]);
								dToExpire = default(decimal);
								// Shortages are stored as negative numbers and flipped to a
								// positive amount here. For example, -4 becomes 4.
								dNegativeNumber = decimal.MinusOne * dNegativeNumber;
								// Full settlement. With 10 bought and a shortage of 4, the
								// negative Stock row is deleted, that sale's SellStock line is
								// repointed to this buy (BillType 0) with this buy's price and
								// VAT, and 6 remain.
								if (dNumber >= dNegativeNumber)
								{
									sqlCommand.CommandText = "DELETE FROM Stock " + " WHERE Stock.BranchNumber = " + myClass.BranchNumber + " AND Stock.BillType = 5 AND Stock.PN = " + lPN + " AND Stock.BillNumber = " + lSellNumber;
									sqlCommand.ExecuteNonQuery();
									sqlCommand.CommandText = "UPDATE SellStock SET BillType = 0,BillNumber = " + lNewBuyNumber + ",BuyPrice = " + dPrice.ToString(myClass.GetDecimalPlacesFormatString()) + ",BuyPercentVat = @PercentVat WHERE BranchNumber = " + myClass.BranchNumber + " AND SellNumber = " + lSellNumber + " AND BillType = 5 AND BillNumber = " + lSellNumber + " AND PN = " + lPN;
									sqlCommand.Parameters.Clear();
									sqlCommand.Parameters.AddWithValue("@PercentVat", tbPercentVat.Text);
									sqlCommand.ExecuteNonQuery();
									dToExpire = dNegativeNumber;
									dNumber -= dNegativeNumber;
								}
								else
								{
									// Partial settlement. With 6 left and a shortage of 8, 2
									// remain short: the Stock row becomes -2 and the old SellStock
									// line is set to 2. A new SellStock line for 6 from this buy
									// copies that sale's sell price, VAT and CanUseTime. Nothing
									// is left over for stock.
									dRemainNegative = dNegativeNumber - dNumber;
									sqlCommand.CommandText = "UPDATE Stock SET " + " NumberNS = -" + dRemainNegative.ToString(myClass.GetDecimalPlacesFormatString()) + ", Number = -" + dRemainNegative.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE Stock.BranchNumber = " + myClass.BranchNumber + " AND Stock.BillType = 5 AND Stock.PN = " + lPN + " AND Stock.BillNumber = " + lSellNumber;
									sqlCommand.ExecuteNonQuery();
									sqlCommand.CommandText = "UPDATE SellStock SET Number = " + dRemainNegative.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber = " + myClass.BranchNumber + " AND SellNumber = " + lSellNumber + " AND BillType = 5 AND BillNumber = " + lSellNumber + " AND PN = " + lPN;
									sqlCommand.ExecuteNonQuery();
									sqlCommand.CommandText = "SELECT SellStock.SellPrice,SellStock.SellPercentVat,SellStock.CanUseTime FROM SellStock " + " WHERE SellStock.BranchNumber = " + myClass.BranchNumber + " AND SellNumber = " + lSellNumber + " AND BillType = 5 AND BillNumber = " + lSellNumber + " AND PN = " + lPN;
									sqlDataReader = sqlCommand.ExecuteReader();
									dSellPrice = 0m;
									dSellPercentVat = 0m;
									dtCanUseTime = DateTime.Now;
									// If no SellStock row is read, the new line gets zero sell
									// price, zero VAT and the current time.
									if (sqlDataReader.Read())
									{
										dSellPrice = sqlDataReader.GetDecimal(0);
										dSellPercentVat = sqlDataReader.GetDecimal(1);
										dtCanUseTime = sqlDataReader.GetDateTime(2);
									}
									sqlDataReader.Close();
									sqlCommand.CommandText = "INSERT INTO SellStock" + "(BranchNumber,SellNumber,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,SellPrice,SellPercentVat,CanUseTime) " + "VALUES(" + myClass.BranchNumber + "," + lSellNumber + ",0," + lNewBuyNumber + "," + lPN + "," + dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPrice.ToString(myClass.GetDecimalPlacesFormatString()) + ",@PercentVat," + dSellPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dSellPercentVat.ToString(myClass.GetDecimalPlacesFormatString()) + "," + "'" + dtCanUseTime.Month + "-" + dtCanUseTime.Day + "-" + dtCanUseTime.Year + "')";
									sqlCommand.Parameters.Clear();
									sqlCommand.Parameters.AddWithValue("@PercentVat", tbPercentVat.Text);
									sqlCommand.ExecuteNonQuery();
									dToExpire = dNumber;
									dNumber = 0m;
								}
								// The sale's cost lines just changed, so its profit is recomputed
								// with GetSellProfit and written back to Sell.
								myClass.GetSellProfit(sqlCommand, myClass.BranchNumber, lSellNumber, out dProfit, out dProfitVat);
								sqlCommand.CommandText = "UPDATE Sell SET Profit=" + dProfit.ToString(myClass.GetDecimalPlacesFormatString()) + ",ProfitVat=" + dProfitVat.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber=" + myClass.BranchNumber + " AND SellNumber=" + lSellNumber;
								sqlCommand.ExecuteNonQuery();
								if (myClass.bCanUseProductExpire)
								{
									// The quantity just settled is taken from this product's lots,
									// earliest expiry first and then by lot number. With 6 settled
									// and lots of 4 and 5, the first lot is taken whole and
									// removed, and 2 come from the second, leaving 3. Each take is
									// recorded through AutoInsertToSellExpire. If the lots run
									// out, the rest is dropped.
									while (dToExpire > 0m)
									{
										rows = dsExpire.Tables["Expire"].Select("PN = " + lPN, "Expire ASC, LotNumber ASC");
										if (rows.Length != 0)
										{
											dtExpire = Convert.ToDateTime(rows[0]["Expire"]);
											dExpireNumber = Convert.ToDecimal(rows[0]["Number"]);
											strLotNumber = Convert.ToString(rows[0]["LotNumber"]).TrimEnd();
											dExpireTake = default(decimal);
											if (dToExpire >= dExpireNumber)
											{
												dExpireTake = dExpireNumber;
												dToExpire -= dExpireNumber;
												rows[0].Delete();
											}
											else
											{
												dExpireTake = dToExpire;
												rows[0]["Number"] = dExpireNumber - dToExpire;
												dToExpire = default(decimal);
											}
											// AcceptChanges makes a deleted row disappear from the
											// table, so the next Select no longer returns it.
											dsExpire.Tables["Expire"].AcceptChanges();
											AutoInsertToSellExpire(sqlCommand, lSellNumber, lPN, dtExpire, strLotNumber, dExpireTake);
										}
										else
										{
											dToExpire = default(decimal);
										}
									}
								}
							}
							// Only the quantity left after settlement becomes stock, and the S
							// part is capped by it. With NumberS 3 and 6 left, S is 3 and NS is 3;
							// with 2 left, S is 2 and NS is 0. CanUseTime is the document date.
							if (dNumber > 0m)
							{
								dNumberS = Math.Min(dNumberS, dNumber);
								dNumberNS = dNumber - dNumberS;
								sqlCommand.CommandText = "INSERT INTO Stock" + "(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) " + "VALUES(" + myClass.BranchNumber + ",0," + lNewBuyNumber + "," + lPN + "," + dNumberNS.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dNumberS.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPrice.ToString(myClass.GetDecimalPlacesFormatString()) + ",@PercentVat," + "'" + dpDate.Value.Month + "-" + dpDate.Value.Day + "-" + dpDate.Value.Year + "')";
								sqlCommand.Parameters.Clear();
								sqlCommand.Parameters.AddWithValue("@PercentVat", tbPercentVat.Text);
								sqlCommand.ExecuteNonQuery();
							}
						}
					}
					else
					{
						// Without negative stock, each BuyTemp row goes into Stock unchanged,
						// under BillType 0 and the new bill number.
						for (int iRow = 0; iRow < BuyTempDataSet.Tables["BuyTemp"].Rows.Count; iRow++)
						{
							lPN = Convert.ToInt32(BuyTempDataSet.Tables["BuyTemp"].Rows[iRow]["PN"]);
							dNumberNS = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[iRow]["NumberNS"]);
							dNumberS = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[iRow]["NumberS"]);
							dNumber = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[iRow]["Number"]);
							dPrice = Convert.ToDecimal(BuyTempDataSet.Tables["BuyTemp"].Rows[iRow]["Price"]);
							sqlCommand.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) " + "VALUES(" + myClass.BranchNumber + ",0," + lNewBuyNumber + "," + lPN + "," + dNumberNS.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dNumberS.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPrice.ToString(myClass.GetDecimalPlacesFormatString()) + ",@PercentVat," + "'" + dpDate.Value.Month + "-" + dpDate.Value.Day + "-" + dpDate.Value.Year + "')";
							sqlCommand.Parameters.Clear();
							sqlCommand.Parameters.AddWithValue("@PercentVat", tbPercentVat.Text);
							sqlCommand.ExecuteNonQuery();
						}
					}
					// Lots still in dsExpire after settlement are added to StockExpire, keyed by
					// branch, product, expiry day and lot number.
					if (myClass.bCanUseProductExpire)
					{
						for (int iRow = 0; iRow < dsExpire.Tables["Expire"].Rows.Count; iRow++)
						{
							lPN = Convert.ToInt32(dsExpire.Tables["Expire"].Rows[iRow]["PN"]);
							dtExpire = Convert.ToDateTime(dsExpire.Tables["Expire"].Rows[iRow]["Expire"]);
							strLotNumber = Convert.ToString(dsExpire.Tables["Expire"].Rows[iRow]["LotNumber"]).TrimEnd();
							dExpireNumber = Convert.ToDecimal(dsExpire.Tables["Expire"].Rows[iRow]["Number"]);
							sqlCommand.Parameters.Clear();
							sqlCommand.Parameters.AddWithValue("@LotNumber", strLotNumber);
							sqlCommand.CommandText = "SELECT Number FROM StockExpire WHERE BranchNumber = " + myClass.BranchNumber + " AND PN = " + lPN + " AND Expire = '" + dtExpire.Month + "-" + dtExpire.Day + "-" + dtExpire.Year + "' AND LotNumber = @LotNumber";
							sqlDataReader = sqlCommand.ExecuteReader();
							// -1 marks that no StockExpire row exists. An existing 5 plus 3 bought
							// updates the row to 8; with no row, a new one is inserted with 3.
							dStockExpireNumber = decimal.MinusOne;
							if (sqlDataReader.HasRows && sqlDataReader.Read() && !sqlDataReader.IsDBNull(0))
							{
								dStockExpireNumber = sqlDataReader.GetDecimal(0);
							}
							sqlDataReader.Close();
							if (dStockExpireNumber != decimal.MinusOne)
							{
								dExpireNumber += dStockExpireNumber;
								sqlCommand.CommandText = "UPDATE StockExpire SET Number = " + dExpireNumber.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber = " + myClass.BranchNumber + " AND PN = " + lPN + " AND Expire = '" + dtExpire.Month + "-" + dtExpire.Day + "-" + dtExpire.Year + "' AND LotNumber = @LotNumber";
								sqlCommand.ExecuteNonQuery();
							}
							else
							{
								sqlCommand.CommandText = "INSERT INTO StockExpire" + "(BranchNumber,PN,Expire,LotNumber,Number)" + " VALUES(" + myClass.BranchNumber + "," + lPN + ",'" + dtExpire.Month + "-" + dtExpire.Day + "-" + dtExpire.Year + "',@LotNumber," + dExpireNumber.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
								sqlCommand.ExecuteNonQuery();
							}
						}
					}
				}
				catch (Exception ex)
				{
					bOK = false;
					msg = ex.Message;
				}
			}
			if (bOK)
			{
				try
				{
					// Each serial becomes stock under this bill with BillType 0 and the document
					// date as CanUseTime. This is the row the serial checks above look for in
					// later saves.
					for (int iRow = 0; iRow < BuySNDataSet.Tables["BuySN"].Rows.Count; iRow++)
					{
						iItem = Convert.ToInt32(BuySNDataSet.Tables["BuySN"].Rows[iRow]["Item"]);
						iSItem = Convert.ToInt32(BuySNDataSet.Tables["BuySN"].Rows[iRow]["SItem"]);
						lPN = Convert.ToInt32(BuySNDataSet.Tables["BuySN"].Rows[iRow]["PN"]);
						strSN = Convert.ToString(BuySNDataSet.Tables["BuySN"].Rows[iRow]["SN"]).ToUpper();
						if (!BuySNDataSet.Tables["BuySN"].Rows[iRow].IsNull("ProductColorID"))
						{
							lProductColorID = Convert.ToInt32(BuySNDataSet.Tables["BuySN"].Rows[iRow]["ProductColorID"]);
						}
						else
						{
							lProductColorID = 0;
						}
						sqlCommand.CommandText = "INSERT INTO StockSerial" + "(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime)" + " VALUES(" + myClass.BranchNumber + ",0," + lNewBuyNumber + "," + lPN + ",@SN";
						sqlCommand.Parameters.Clear();
						sqlCommand.Parameters.AddWithValue("@SN", strSN);
						if (lProductColorID != 0)
						{
							sqlCommand.CommandText = sqlCommand.CommandText + "," + lProductColorID;
						}
						else
						{
							sqlCommand.CommandText += ",NULL";
						}
						SqlCommand cmd = sqlCommand;
						cmd.CommandText = cmd.CommandText + ",'" + dpDate.Value.Month + "-" + dpDate.Value.Day + "-" + dpDate.Value.Year + "')";
						sqlCommand.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					bOK = false;
					msg = ex.Message;
				}
			}
			if (bOK)
			{
				// SavePayData writes the payment with the same command and transaction. On failure
				// it leaves its reason in msg.
				bOK = SavePayData(sqlCommand, payForm, lNewBuyNumber, out msg);
			}
			if (bOK)
			{
				try
				{
					long lPOID = 0;
					decimal dRemainReceive = default(decimal);
					DataSet dsPOD = new DataSet();
					decimal dNumPO = default(decimal);
					decimal dNumReceive = default(decimal);
					long lReceiveStatus = 0;
					// lbPOID shows 0 when no purchase order is linked, and only a positive ID
					// updates order receipts.
					lPOID = Convert.ToInt32(myClass.CutComma(lbPOID.Text));
					if (lPOID > 0)
					{
						// Only Type 0 lines count toward the order. Quantities are converted to
						// small units as Number × NumSPerLUnit and rounded.
						rows = BuyDDataSet.Tables["BuyD"].Select("Type = 0", "Item ASC");
						for (int k = 0; k < rows.Length; k++)
						{
							lPN = Convert.ToInt32(rows[k]["PN"]);
							dNumber = Convert.ToDecimal(rows[k]["Number"]);
							dNumSPerLUnit = Convert.ToDecimal(rows[k]["NumSPerLUnit"]);
							dRemainReceive = dNumber * dNumSPerLUnit;
							dRemainReceive = Convert.ToDecimal(dRemainReceive.ToString(myClass.GetDecimalPlacesFormatString()));
							// Loads the active order's lines for this product in item order, so
							// earlier lines are filled first.
							sqlCommand.CommandText = "SELECT POD.Item,POD.Number * POD.NumSPerLUnit AS 'NumPO',POD.NumReceive FROM POD " + " LEFT OUTER JOIN PO ON PO.BranchNumber = POD.BranchNumber " + " AND PO.POID = POD.POID " + " WHERE PO.Status IS NULL " + " AND PO.POID = " + lPOID + " AND PO.BranchNumber = " + myClass.BranchNumber + " AND POD.PN = " + lPN + " ORDER BY POD.Item ASC";
							sqlDataAdapter = new SqlDataAdapter();
							sqlDataAdapter.SelectCommand = sqlCommand;
							dsPOD.Clear();
							sqlDataAdapter.Fill(dsPOD, "POD");
							sqlDataAdapter.Dispose();
							for (int iRow = 0; iRow < dsPOD.Tables["POD"].Rows.Count; iRow++)
							{
								iItem = Convert.ToInt32(dsPOD.Tables["POD"].Rows[iRow]["Item"]);
								dNumPO = Convert.ToDecimal(dsPOD.Tables["POD"].Rows[iRow]["NumPO"]);
								dNumPO = Convert.ToDecimal(dNumPO.ToString(myClass.GetDecimalPlacesFormatString()));
								dNumReceive = Convert.ToDecimal(dsPOD.Tables["POD"].Rows[iRow]["NumReceive"]);
								// A line takes what it still needs, up to its ordered amount.
								// Receiving 12 against lines ordered 5 (2 already received) and 10
								// (none received): the first line takes 3 and reaches 5, leaving
								// 9, and the second takes all 9.
								if (dNumReceive < dNumPO)
								{
									if (dRemainReceive + dNumReceive <= dNumPO)
									{
										dNumReceive += dRemainReceive;
										dRemainReceive = 0m;
									}
									else
									{
										dRemainReceive -= dNumPO - dNumReceive;
										dNumReceive = dNumPO;
									}
								}
								// The last line absorbs any excess, so no received quantity is
								// lost. With one line ordered 5 and nothing received yet,
								// receiving 8 sets it to 8.
								if (iRow == dsPOD.Tables["POD"].Rows.Count - 1)
								{
									dNumReceive += dRemainReceive;
									dRemainReceive = 0m;
								}
								sqlCommand.CommandText = "UPDATE POD SET NumReceive =  " + dNumReceive.ToString(myClass.GetDecimalPlacesFormatString()) + "WHERE POD.POID = " + lPOID + " AND POD.BranchNumber = " + myClass.BranchNumber + " AND POD.Item = " + iItem;
								sqlCommand.ExecuteNonQuery();
								// Once everything is placed, the loop skips the remaining lines.
								if (dRemainReceive == 0m)
								{
									iRow = dsPOD.Tables["POD"].Rows.Count;
								}
							}
						}
						// Order status: 0 means nothing received on any line, 1 means something
						// received but some line still short, 2 means every line exactly met, and
						// 3 means no line short but some line over-received.
						lReceiveStatus = 0;
						sqlCommand.CommandText = "SELECT POD.Item FROM POD " + " WHERE POD.POID = " + lPOID + " AND POD.BranchNumber = " + myClass.BranchNumber + " AND POD.NumReceive > 0";
						sqlDataReader = sqlCommand.ExecuteReader();
						if (!sqlDataReader.HasRows)
						{
							lReceiveStatus = 0;
						}
						else
						{
							lReceiveStatus = 1;
						}
						sqlDataReader.Close();
						if (lReceiveStatus == 1)
						{
							sqlCommand.CommandText = "SELECT POD.Item FROM POD " + " WHERE POD.POID = " + lPOID + " AND POD.BranchNumber = " + myClass.BranchNumber + " AND POD.NumReceive < (POD.Number * POD.NumSPerLUnit)";
							sqlDataReader = sqlCommand.ExecuteReader();
							if (sqlDataReader.HasRows)
							{
								lReceiveStatus = 1;
							}
							else
							{
								lReceiveStatus = 2;
							}
							sqlDataReader.Close();
						}
						if (lReceiveStatus == 2)
						{
							sqlCommand.CommandText = "SELECT POD.Item FROM POD " + " WHERE POD.POID = " + lPOID + " AND POD.BranchNumber = " + myClass.BranchNumber + " AND POD.NumReceive > (POD.Number * POD.NumSPerLUnit)";
							sqlDataReader = sqlCommand.ExecuteReader();
							if (sqlDataReader.HasRows)
							{
								lReceiveStatus = 3;
							}
							else
							{
								lReceiveStatus = 2;
							}
							sqlDataReader.Close();
						}
						sqlCommand.CommandText = "UPDATE PO SET ReceiveStatus = " + lReceiveStatus + " WHERE POID = " + lPOID + " AND BranchNumber = " + myClass.BranchNumber;
						sqlCommand.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					bOK = false;
					msg = ex.Message;
				}
			}
			if (bOK)
			{
				try
				{
					if (lMode == 1)
					{
						// The old bill row stays but gets Status 1. That takes it out of the
						// duplicate bill number check, which reads only rows with null Status.
						sqlCommand.CommandText = "UPDATE Buy SET " + " Status = 1," + "UONumber=" + lLoginONumber + ",UTime=GetDate()" + " WHERE BranchNumber = " + myClass.BranchNumber + " AND BuyNumber = " + lOldBuyNumber;
						sqlCommand.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					bOK = false;
					msg = ex.Message;
				}
			}
			if (bOK)
			{
				// Commits everything. Setting DialogResult to OK closes the form when it was
				// opened with ShowDialog.
				sqlTransaction.Commit();
				sqlTransaction = null;
				bIsSave = true;
				base.DialogResult = DialogResult.OK;
			}
			else if (sqlTransaction != null)
			{
				// Disposing a SqlTransaction that was not committed rolls back all of its work.
				sqlTransaction.Dispose();
				sqlTransaction = null;
			}
			// dsExpire exists only if the transaction was started. It is a private copy, so it is
			// cleared and disposed here.
			if (dsExpire != null)
			{
				dsExpire.Clear();
				dsExpire.Dispose();
			}
			sqlConnection.Close();
			Cursor = Cursors.Default;
			if (bOK)
			{
				if (lMode == 0 || lMode == 2)
				{
					MessageBox.Show("โปรแกรมได้ทำการบันทึกข้อมูลซื้อ เรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else if (lMode == 1)
				{
					MessageBox.Show("โปรแกรมได้ทำการแก้ไขข้อมูลซื้อ เรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				// iBuyPrintAsk 0 asks before printing, with No as the default; 1 prints without
				// asking; other values never print.
				if (iBuyPrintAsk == 0)
				{
					if (MessageBox.Show("คุณต้องการ พิมพ์ใบซื้อนี้หรือไม่?", "Question message", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						PrintBuyBill();
					}
				}
				else if (iBuyPrintAsk == 1)
				{
					PrintBuyBill();
				}
			}
			else if (msg != "")
			{
				// Cancellations by the user leave msg empty, so the error box appears only when a
				// check or a database step failed.
				MessageBox.Show(msg, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return bOK;
		}
	}
}
