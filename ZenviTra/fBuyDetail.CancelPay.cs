/*
 * Undoes a buy bill's payment records in a fixed order: cash, cheque, transfer, credit notes, then
 * advance money. Every step runs through one shared SqlCommand whose parameters are rebuilt at the
 * start and cleared at the end. Each detail table is cancelled before its header so the header
 * test sees the new state. The advance step reads the supplier's SupplierACN ledger to find what
 * the bill took and appends a refund row with a running balance.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
	public partial class fBuyDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reverses what fBuy.SavePayData wrote for one buy bill, inside the caller's transaction
		/// (myCommand): the cash, cheque, transfer and credit-note detail rows of the bill get
		/// Status = 1 (the views read only Status IS NULL rows), a cash/transfer/cheque header
		/// with no active detail left is cancelled too, the credit notes get back the money the
		/// bill used, and money taken from the supplier's advance is put back with a SupplierACN
		/// row of Type 4 (iMode 1: the bill is cancelled or paid again) or 5 (iMode 2: only its
		/// payment is cancelled), the boundary fBuyDetail's pay view counts from. The Buy row
		/// itself is left to the caller.
		/// </summary>
		public bool CancelPayData(int iMode, SqlCommand myCommand, long BranchNumberIn, long BuyNumberIn, long SupplierNumberIn, out string ErrorMessage)
		{
			SqlDataAdapter myAdapter;
			DataTable tRows;
			SqlDataReader myReader;
			bool bComplete = true;

			ErrorMessage = "";
			try
			{
				// The command is shared, so parameters are cleared first. The four added here are
				// used by every statement below.
				myCommand.Parameters.Clear();
				myCommand.Parameters.AddWithValue("@BranchNumber", BranchNumberIn);
				myCommand.Parameters.AddWithValue("@BuyNumber", BuyNumberIn);
				myCommand.Parameters.AddWithValue("@SupplierNumber", SupplierNumberIn);
				myCommand.Parameters.AddWithValue("@UONumber", lLoginONumber);

				//เงินสด
				myCommand.CommandText = "UPDATE CashPayD SET Status = 1,UONumber = @UONumber,UTime = GetDate()"
					+ " WHERE BranchNumber = @BranchNumber AND BuyNumber = @BuyNumber AND Status IS NULL";
				myCommand.ExecuteNonQuery();
				// A header is cancelled only when it has a detail for this bill and no active
				// detail remains. A cash payment that also covers another, still active bill stays
				// active.
				myCommand.CommandText = "UPDATE CashPay SET Status = 1,UONumber = @UONumber,UTime = GetDate()"
					+ " WHERE CashPay.BranchNumber = @BranchNumber AND CashPay.Status IS NULL"
					+ " AND EXISTS (SELECT CashPayD.ID FROM CashPayD WHERE CashPayD.BranchNumber = CashPay.BranchNumber AND CashPayD.ID = CashPay.ID AND CashPayD.BuyNumber = @BuyNumber)"
					+ " AND NOT EXISTS (SELECT CashPayD.ID FROM CashPayD WHERE CashPayD.BranchNumber = CashPay.BranchNumber AND CashPayD.ID = CashPay.ID AND CashPayD.Status IS NULL)";
				myCommand.ExecuteNonQuery();

				//เช็ค
				myCommand.CommandText = "UPDATE CPayDetail SET Status = 1"
					+ " WHERE BranchNumber = @BranchNumber AND BuyNumber = @BuyNumber AND Status IS NULL";
				myCommand.ExecuteNonQuery();
				myCommand.CommandText = "UPDATE CPay SET Status = 1,UONumber = @UONumber,UTime = GetDate()"
					+ " WHERE CPay.BranchNumber = @BranchNumber AND CPay.Status IS NULL"
					+ " AND EXISTS (SELECT CPayDetail.CPayNumber FROM CPayDetail WHERE CPayDetail.BranchNumber = CPay.BranchNumber AND CPayDetail.CPayNumber = CPay.CPayNumber AND CPayDetail.BuyNumber = @BuyNumber)"
					+ " AND NOT EXISTS (SELECT CPayDetail.CPayNumber FROM CPayDetail WHERE CPayDetail.BranchNumber = CPay.BranchNumber AND CPayDetail.CPayNumber = CPay.CPayNumber AND CPayDetail.Status IS NULL)";
				myCommand.ExecuteNonQuery();

				//โอนเงิน
				myCommand.CommandText = "UPDATE TransferPayD SET Status = 1,UONumber = @UONumber,UTime = GetDate()"
					+ " WHERE BranchNumber = @BranchNumber AND BuyNumber = @BuyNumber AND Status IS NULL";
				myCommand.ExecuteNonQuery();
				myCommand.CommandText = "UPDATE TransferPay SET Status = 1,UONumber = @UONumber,UTime = GetDate()"
					+ " WHERE TransferPay.BranchNumber = @BranchNumber AND TransferPay.Status IS NULL"
					+ " AND EXISTS (SELECT TransferPayD.ID FROM TransferPayD WHERE TransferPayD.BranchNumber = TransferPay.BranchNumber AND TransferPayD.ID = TransferPay.ID AND TransferPayD.BuyNumber = @BuyNumber)"
					+ " AND NOT EXISTS (SELECT TransferPayD.ID FROM TransferPayD WHERE TransferPayD.BranchNumber = TransferPay.BranchNumber AND TransferPayD.ID = TransferPay.ID AND TransferPayD.Status IS NULL)";
				myCommand.ExecuteNonQuery();

				//ใบลดหนี้: the credit notes get back what this bill used of them
				myCommand.CommandText = "SELECT CNSupplierPayD.ID,CNSupplierPayD.PayMoney FROM CNSupplierPayD"
					+ " WHERE CNSupplierPayD.BranchNumber = @BranchNumber AND CNSupplierPayD.BuyNumber = @BuyNumber AND CNSupplierPayD.Status IS NULL";
				// Rows are loaded into a DataTable first, so no reader is open on the connection
				// while the updates below run on the same command.
				tRows = new DataTable();
				myAdapter = new SqlDataAdapter(myCommand);
				myAdapter.Fill(tRows);
				myAdapter.Dispose();
				foreach (DataRow dr in tRows.Rows)
				{
					// ReturnMoney drops by what this bill used, and ReturnFinish 0 reopens the
					// note. A note with ReturnMoney 300 that this bill drew 120 from goes back to
					// 180.
					myCommand.CommandText = "UPDATE CNSupplier SET ReturnMoney = ReturnMoney - @PayMoney,ReturnFinish = 0"
						+ " WHERE BranchNumber = @BranchNumber AND ID = @CNID";
					myCommand.Parameters.AddWithValue("@PayMoney", Convert.ToDecimal(dr["PayMoney"]));
					myCommand.Parameters.AddWithValue("@CNID", Convert.ToInt32(dr["ID"]));
					myCommand.ExecuteNonQuery();
					// Removing the per-row parameters lets the next iteration add them again with
					// new values without duplicating their names.
					myCommand.Parameters.RemoveAt("@PayMoney");
					myCommand.Parameters.RemoveAt("@CNID");
				}
				// This runs after the notes are restored, so the same PayMoney rows cannot be
				// given back twice by a later cancel.
				myCommand.CommandText = "UPDATE CNSupplierPayD SET Status = 1,UONumber = @UONumber,UTime = GetDate()"
					+ " WHERE BranchNumber = @BranchNumber AND BuyNumber = @BuyNumber AND Status IS NULL";
				myCommand.ExecuteNonQuery();

				//หักจากเงินที่ชำระล่วงหน้า: what the bill took since its last cancel boundary (Type 4/5)
				decimal dAdvanceUsed = 0;
				long lFirstID = 0;
				// lFirstID stays 0 when no Type 4 or 5 row exists, so every Type 3 row of the bill
				// is counted.
				myCommand.CommandText = "SELECT TOP 1 SupplierACN.ID FROM SupplierACN WHERE SupplierACN.SupplierNumber = @SupplierNumber"
					+ " AND SupplierACN.BuyNumber = @BuyNumber AND SupplierACN.BuyBranchNumber = @BranchNumber"
					+ " AND (SupplierACN.Type = 4 OR SupplierACN.Type = 5) ORDER BY SupplierACN.ID DESC";
				myReader = myCommand.ExecuteReader();
				if (myReader.Read())
				{
					lFirstID = myReader.GetInt32(0);
				}
				myReader.Close();
				// With a boundary at ID 12 and Type 3 rows at ID 10 (100) and ID 15 (50),
				// dAdvanceUsed is 50.
				myCommand.CommandText = "SELECT SUM(SupplierACN.MoneyOut) FROM SupplierACN WHERE SupplierACN.SupplierNumber = @SupplierNumber"
					+ " AND SupplierACN.BuyNumber = @BuyNumber AND SupplierACN.BuyBranchNumber = @BranchNumber"
					+ " AND SupplierACN.Type = 3 AND SupplierACN.ID > " + lFirstID.ToString();
				myReader = myCommand.ExecuteReader();
				// SUM yields NULL when no row matches, and the IsDBNull test leaves dAdvanceUsed
				// at 0.
				if (myReader.Read() && !myReader.IsDBNull(0))
				{
					dAdvanceUsed = myReader.GetDecimal(0);
				}
				myReader.Close();
				if (dAdvanceUsed > 0)
				{
					long lACNID = 0;
					decimal dBalance = 0;
					// The newest ledger row of the supplier gives the last ID and running balance.
					// With no rows, both stay 0 and the new row gets ID 1.
					myCommand.CommandText = "SELECT TOP 1 SupplierACN.ID,SupplierACN.Balance FROM SupplierACN WHERE SupplierACN.SupplierNumber = @SupplierNumber ORDER BY SupplierACN.ID DESC";
					myReader = myCommand.ExecuteReader();
					if (myReader.Read())
					{
						lACNID = myReader.GetInt32(0);
						dBalance = myReader.GetDecimal(1);
					}
					myReader.Close();
					// A last balance of 200 and 50 used gives a new row with MoneyIn 50 and
					// Balance 250, and Supplier.AdvanceCN is set to the same 250.
					dBalance += dAdvanceUsed;
					myCommand.CommandText = "INSERT INTO SupplierACN(SupplierNumber,ID,Type,BuyNumber,BuyBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime)"
						+ " VALUES(@SupplierNumber,@ACNID,@Type,@BuyNumber,@BranchNumber,@MoneyIn,0,@Balance,NULL,@UONumber,@UONumber,GetDate(),GetDate())";
					myCommand.Parameters.AddWithValue("@ACNID", lACNID + 1);
					myCommand.Parameters.AddWithValue("@Type", iMode == 2 ? 5 : 4);
					myCommand.Parameters.AddWithValue("@MoneyIn", dAdvanceUsed);
					myCommand.Parameters.AddWithValue("@Balance", dBalance);
					myCommand.ExecuteNonQuery();
					myCommand.CommandText = "UPDATE Supplier SET AdvanceCN = @Balance WHERE Supplier.SupplierNumber = @SupplierNumber";
					myCommand.ExecuteNonQuery();
				}
			}
			catch (Exception e)
			{
				// Any exception skips the remaining steps and is returned as false with its
				// message. Undoing statements that already ran is left to whoever owns the
				// command's transaction.
				bComplete = false;
				ErrorMessage = e.Message;
			}
			// Parameters are cleared on both paths, so the caller gets the command back without
			// the ones added here.
			myCommand.Parameters.Clear();
			return bComplete;
		}
	}
}
