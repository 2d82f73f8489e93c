/*
 * Propagates a changed buy price and VAT percent for one product line, identified by branch, bill
 * type, bill number and PN, into every table that copied it, and recomputes the totals derived
 * from it. Sales get their profit recalculated. Repair, stock-out and production records that
 * consumed the line are repriced, and their new costs are pushed onward by calling UpdateBuyPrice
 * again with bill types 4, 2 and 8. Every query runs through the shared m_myCommand, whose
 * CommandText is overwritten at each step. The UpdateBuyPriceDataSet table records which stock-out
 * targets have already been repriced. The last three methods fill the expiry grid and compute the
 * expiry quantities allowed and entered for the selected purchase line, from BuyDDataSet and
 * ExpireDataSet.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Management;

namespace ZenviTra
{
	public partial class fBuy : System.Windows.Forms.Form
	{
		#region Method Use Update Table Stock and Other Table
		/// <summary>
		/// Rewrites price columns in Stock, SellStock, RepairStock, CNSupplierStock, SOutStock,
		/// StockAdjustStock and, when production is enabled, ProduceRawMaterialStock, then rebuilds
		/// what depends on them. Each query result is filled completely into a DataSet before its
		/// loop starts. This matters because the recursive calls inside the loops reuse and
		/// overwrite m_myCommand. Every reader is closed before CommandText is set again. The row
		/// arrays and datasets are locals, so a recursive call does not disturb the loop that made
		/// it.
		/// </summary>
		public void UpdateBuyPrice(long BranchNumberIn, long BillTypeIn, long BillNumberIn,
			long PNIn, decimal BuyPriceIn, decimal BuyPercentVatIn)
		{
			SqlDataAdapter myDataAdapter = null;
			SqlDataReader myReader = null;

			DataRow[] adrReadRows = null;
			DataRow[] adrReadRows1 = null;

			DataRow myRow = null;

			// Holds only the distinct sale numbers that contain this line, used for the profit
			// recalculation loop below.
			DataSet myDataSet = new DataSet();
			long SellNumberIn = 0;

			decimal ProfitInBaht;
			ProfitInBaht = 0;
			decimal ProfitInPercent;
			ProfitInPercent = 0;

			long RepairRowIDIn = 0;
			decimal CostIn = 0;
			decimal TotalBuyPriceIn = 0;

			DataSet UpdateRepairDataSet = new DataSet();
			DataSet UpdateSOutDataSet = new DataSet();
			DataSet MySOutStockDataSet = new DataSet();

			long BillTypeTmp = 0;
			long BillNumberTmp = 0;
			long SOutIDTmp = 0;
			long BranchToTmp = 0;
			decimal NumberOutTmp = 0;
			decimal BuyPriceOutTmp = 0;
			decimal BuyPricePercentVatOutTmp = 0;

			// Quantity-weighted accumulators for one stock-out document; they are reset for each
			// document in the loop below.
			decimal MulSOutBuyPricePercentVatIn = 0;
			decimal MulSOutBuyPriceIn = 0;
			decimal MulSOutVatIn = 0;
			decimal MulSOutNumberIn = 0;
			decimal RealBuyPriceOutIn = 0;
			decimal BuyPricePercentVatOutIn = 0;

			// Receives the distinct stock adjustment IDs whose totals must be rebuilt after
			// StockAdjustStock is repriced.
			DataSet MyStockAdjustStockDataSet = new DataSet();
			long AdjustTypeIDTmp = 0;
			decimal TotalValueTmp = 0;

			// Numeric values are written into the SQL text using myClass's decimal format string,
			// the same formatting used by every update in this method.
			m_myCommand.CommandText = "UPDATE Stock "
				+ "SET BuyPrice = " + BuyPriceIn.ToString(myClass.GetDecimalPlacesFormatString()) + ","
				+ "PercentVat = " + BuyPercentVatIn.ToString(myClass.GetDecimalPlacesFormatString()) + " "
				+ "WHERE "
				+ " BranchNumber = " + BranchNumberIn.ToString()
				+ " AND BillType = " + BillTypeIn.ToString()
				+ " AND BillNumber = " + BillNumberIn.ToString()
				+ " AND PN = " + PNIn.ToString();

			m_myCommand.ExecuteNonQuery();

			m_myCommand.CommandText = "UPDATE SellStock "
				+ "SET "
				+ "BuyPrice = " + BuyPriceIn.ToString(myClass.GetDecimalPlacesFormatString()) + ","
				+ "BuyPercentVat = " + BuyPercentVatIn.ToString(myClass.GetDecimalPlacesFormatString()) + " "
				+ "WHERE "
				+ " BranchNumber = " + BranchNumberIn.ToString()
				+ " AND BillType = " + BillTypeIn.ToString()
				+ " AND BillNumber = " + BillNumberIn.ToString()
				+ " AND PN = " + PNIn.ToString();

			m_myCommand.ExecuteNonQuery();

			// DISTINCT ensures each sale is recalculated once, even when the product appears on
			// several of its lines.
			m_myCommand.CommandText = "SELECT DISTINCT SellStock.SellNumber "
				+ "FROM SellStock "
				+ " WHERE "
				+ " BranchNumber = " + BranchNumberIn.ToString()
				+ " AND BillType = " + BillTypeIn.ToString()
				+ " AND BillNumber = " + BillNumberIn.ToString()
				+ " AND PN = " + PNIn.ToString();

			myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = m_myCommand;
			myDataSet.Clear();
			myDataAdapter.Fill(myDataSet, "Sell");
			myDataAdapter.Dispose();

			adrReadRows = null;
			// An empty filter selects every row; the second argument only sorts them by sale
			// number.
			adrReadRows = myDataSet.Tables["Sell"].Select("", "SellNumber ASC");

			for (int i = 0; i < adrReadRows.Length; i++)
			{
				SellNumberIn = Convert.ToInt32(adrReadRows[i]["SellNumber"]);

				// Runs after SellStock already holds the new price. The two values it returns are
				// written into Sell.Profit and Sell.ProfitVat for that sale.
				myClass.GetSellProfit(m_myCommand
					, BranchNumberIn, SellNumberIn
					, out ProfitInBaht, out ProfitInPercent);

				m_myCommand.CommandText = "UPDATE Sell "
					+ "SET "
					+ "Profit=" + ProfitInBaht.ToString(myClass.GetDecimalPlacesFormatString()) + ","
					+ "ProfitVat=" + ProfitInPercent.ToString(myClass.GetDecimalPlacesFormatString()) + " "
					+ "WHERE BranchNumber=" + BranchNumberIn.ToString()
					+ " AND SellNumber=" + SellNumberIn.ToString();

				m_myCommand.ExecuteNonQuery();
			}

			//Update Repair
			m_myCommand.CommandText = "UPDATE RepairStock "
				+ "SET BuyPrice = " + BuyPriceIn.ToString(myClass.GetDecimalPlacesFormatString()) + ","
				+ "BuyPercentVat = " + BuyPercentVatIn.ToString(myClass.GetDecimalPlacesFormatString()) + " "
				+ "WHERE "
				+ " Branch = " + BranchNumberIn.ToString()
				+ " AND BillType = " + BillTypeIn.ToString()
				+ " AND BillNumber = " + BillNumberIn.ToString()
				+ " AND PN = " + PNIn.ToString();

			m_myCommand.ExecuteNonQuery();

			m_myCommand.CommandText = "UPDATE CNSupplierStock "
				+ "SET BuyPrice = " + BuyPriceIn.ToString(myClass.GetDecimalPlacesFormatString()) + ","
				+ "BuyPercentVat = " + BuyPercentVatIn.ToString(myClass.GetDecimalPlacesFormatString()) + " "
				+ "WHERE "
				+ " BranchNumber = " + BranchNumberIn.ToString()
				+ " AND BillType = " + BillTypeIn.ToString()
				+ " AND BillNumber = " + BillNumberIn.ToString()
				+ " AND PN = " + PNIn.ToString();

			m_myCommand.ExecuteNonQuery();

			// Finds repair records using this stock line that have a null Repair.Status and
			// RepairStatus 4, together with each record's CostReceive.
			m_myCommand.CommandText = "SELECT RepairStock.ID,Repair.CostReceive "
				+ "FROM RepairStock "
				+ " LEFT OUTER JOIN Repair ON RepairStock.ID = Repair.ID "
				+ " AND RepairStock.Branch = Repair.Branch "
				+ " WHERE "
				+ " Repair.Status IS NULL "
				+ " AND RepairStatus = 4 "
				+ " AND RepairStock.Branch = " + BranchNumberIn.ToString()
				+ " AND RepairStock.BillType = " + BillTypeIn.ToString()
				+ " AND RepairStock.BillNumber = " + BillNumberIn.ToString()
				+ " AND RepairStock.PN = " + PNIn.ToString();

			myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = m_myCommand;
			UpdateRepairDataSet.Clear();
			myDataAdapter.Fill(UpdateRepairDataSet, "Repair");
			myDataAdapter.Dispose();

			adrReadRows = null;
			adrReadRows = UpdateRepairDataSet.Tables["Repair"].Select("", "ID ASC");

			for (int i = 0; i < adrReadRows.Length; i++)
			{
				RepairRowIDIn = Convert.ToInt32(adrReadRows[i]["ID"]);
				CostIn = Convert.ToDecimal(adrReadRows[i]["CostReceive"]);

				// The repriced cost for a repair is the new buy price plus CostReceive with VAT
				// taken out. Example: buy price 100, VAT 7, CostReceive 107 gives 107 / 1.07 =
				// 100, so the total is 200. With VAT 0 the cost is added as is. With CostReceive 0
				// or less, the total stays at the buy price.
				TotalBuyPriceIn = BuyPriceIn;
				if (CostIn > 0)
				{
					//ลูกค้าจ่าย
					if (BuyPercentVatIn > 0)
					{
						TotalBuyPriceIn += CostIn
							/ ((BuyPercentVatIn / 100) + 1);
					}
					else
					{
						TotalBuyPriceIn += CostIn;
					}
				}

				// Recurses with bill type 4 and the repair ID as the bill number, so stock lines
				// recorded under that repair take the combined cost with the same PN and VAT.
				UpdateBuyPrice(BranchNumberIn,
					4, RepairRowIDIn,
					PNIn, TotalBuyPriceIn, BuyPercentVatIn);
			}

			//Update StockOut
			m_myCommand.CommandText = "UPDATE SOutStock "
				+ "SET BuyPrice = " + BuyPriceIn.ToString(myClass.GetDecimalPlacesFormatString()) + ","
				+ "BuyPercentVat = " + BuyPercentVatIn.ToString(myClass.GetDecimalPlacesFormatString()) + " "
				+ "WHERE "
				+ " BranchNumber = " + BranchNumberIn.ToString()
				+ " AND BillType = " + BillTypeIn.ToString()
				+ " AND BillNumber = " + BillNumberIn.ToString()
				+ " AND PN = " + PNIn.ToString();

			m_myCommand.ExecuteNonQuery();

			// Finds stock-out documents containing this line that have a null Status and Receive =
			// 1, along with the branch each one went to.
			m_myCommand.CommandText = "SELECT SOut.ID,SOut.BranchTo "
				+ "FROM SOutStock "
				+ " LEFT OUTER JOIN SOut "
				+ " ON SOutStock.ID = SOut.ID "
				+ " AND SOutStock.BranchNumber = SOut.BranchNumber "
				+ " WHERE "
				+ " SOut.Status IS NULL "
				+ " AND SOut.Receive = 1 "
				+ " AND SOutStock.BranchNumber = " + BranchNumberIn.ToString()
				+ " AND SOutStock.BillType = " + BillTypeIn.ToString()
				+ " AND SOutStock.BillNumber = " + BillNumberIn.ToString()
				+ " AND SOutStock.PN = " + PNIn.ToString();

			myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = m_myCommand;
			UpdateSOutDataSet.Clear();
			myDataAdapter.Fill(UpdateSOutDataSet, "SOut");
			myDataAdapter.Dispose();

			adrReadRows = null;
			adrReadRows = UpdateSOutDataSet.Tables["SOut"].Select("", "ID ASC");

			for (int i = 0; i < adrReadRows.Length; i++)
			{
				SOutIDTmp = Convert.ToInt32(adrReadRows[i]["ID"]);
				BranchToTmp = Convert.ToInt32(adrReadRows[i]["BranchTo"]);

				// Loads every line of that stock-out document for the same PN, whatever bill it
				// came from. The price passed to the receiving branch is therefore an average over
				// all of them.
				m_myCommand.CommandText
					= "SELECT SOutStock.BillType,SOutStock.BillNumber,"
					+ "SOutStock.Number,SOutStock.BuyPrice,SOutStock.BuyPercentVat "
					+ "FROM SOutStock "
					+ " WHERE "
					+ " SOutStock.ID = " + SOutIDTmp.ToString()
					+ " AND SOutStock.BranchNumber = " + BranchNumberIn.ToString()
					+ " AND SOutStock.PN = " + PNIn.ToString();

				myDataAdapter = new SqlDataAdapter();
				myDataAdapter.SelectCommand = m_myCommand;
				MySOutStockDataSet.Clear();
				myDataAdapter.Fill(MySOutStockDataSet, "SOutStock");
				myDataAdapter.Dispose();

				MulSOutBuyPriceIn = 0;
				MulSOutBuyPricePercentVatIn = 0;
				MulSOutVatIn = 0;
				MulSOutNumberIn = 0;
				RealBuyPriceOutIn = 0;
				BuyPricePercentVatOutIn = 0;

				for (int i1 = 0; i1 < MySOutStockDataSet.Tables["SOutStock"].Rows.Count; i1++)
				{
					BillTypeTmp = Convert.ToInt32(MySOutStockDataSet.Tables["SOutStock"].Rows[i1]["BillType"]);
					BillNumberTmp = Convert.ToInt32(MySOutStockDataSet.Tables["SOutStock"].Rows[i1]["BillNumber"]);
					NumberOutTmp = Convert.ToDecimal(MySOutStockDataSet.Tables["SOutStock"].Rows[i1]["Number"]);
					BuyPriceOutTmp = Convert.ToDecimal(MySOutStockDataSet.Tables["SOutStock"].Rows[i1]["BuyPrice"]);
					BuyPricePercentVatOutTmp = Convert.ToDecimal(MySOutStockDataSet.Tables["SOutStock"].Rows[i1]["BuyPercentVat"]);

					// The line for the bill being repriced uses the incoming price and VAT
					// directly; every other line uses its stored values.
					if ((BillTypeIn == BillTypeTmp) && (BillNumberIn == BillNumberTmp))
					{
						// Accumulates quantity × net price, quantity × gross price (net × (100 +
						// VAT) / 100), and quantity × VAT percent.
						MulSOutBuyPriceIn += NumberOutTmp * BuyPriceIn;
						MulSOutBuyPricePercentVatIn
							+= NumberOutTmp * (BuyPriceIn
							* (100 + BuyPercentVatIn) / 100);
						MulSOutVatIn
							+= NumberOutTmp * BuyPercentVatIn;
					}
					else
					{
						MulSOutBuyPriceIn += NumberOutTmp * BuyPriceOutTmp;
						MulSOutBuyPricePercentVatIn
							+= NumberOutTmp * (BuyPriceOutTmp
							* (100 + BuyPricePercentVatOutTmp) / 100);
						MulSOutVatIn
							+= NumberOutTmp * BuyPricePercentVatOutTmp;
					}

					MulSOutNumberIn += NumberOutTmp;
				}

				// Quantity-weighted net price, rounded by a format-and-parse round trip. Example:
				// 2 units at 100 with VAT 7, plus 3 units at 110 with VAT 0, gives 530 / 5 = 106.
				RealBuyPriceOutIn = MulSOutBuyPriceIn / MulSOutNumberIn;

				RealBuyPriceOutIn = Convert.ToDecimal(
					RealBuyPriceOutIn.ToString(myClass.GetDecimalPlacesFormatString()));

				// A zero average net price leaves no net total to divide the gross by, so the VAT
				// falls back to the quantity-weighted average of the VAT percents.
				if (RealBuyPriceOutIn == 0)
				{
					//Input ยอด VAT ด้วยตนเอง
					BuyPricePercentVatOutIn = MulSOutVatIn / MulSOutNumberIn;
				}
				else
				{
					// Derives VAT as gross over net. In the example above, 214 + 330 = 544 and 544
					// / 530 × 100 − 100 ≈ 2.64 before rounding.
					BuyPricePercentVatOutIn
						= (MulSOutBuyPricePercentVatIn
						/ MulSOutBuyPriceIn) * 100 - 100;
				}

				BuyPricePercentVatOutIn = Convert.ToDecimal(
					BuyPricePercentVatOutIn.ToString(myClass.GetDecimalPlacesFormatString()));

				// UpdateBuyPriceDataSet's "UpdateBuyPrice" table lists the receiving branch, bill
				// type 2, stock-out ID and PN combinations already propagated. Only a combination
				// not yet listed is recorded and recursed into. This method never clears the
				// table, so its entries persist across calls.
				adrReadRows1 = UpdateBuyPriceDataSet.Tables["UpdateBuyPrice"]
					.Select("BranchNumberIn = " + BranchToTmp.ToString()
					+ " AND BillTypeIn = 2"
					+ " AND BillNumberIn = " + SOutIDTmp.ToString()
					+ " AND PNIn = " + PNIn.ToString());

				if (adrReadRows1.Length == 0)
				{
					myRow = UpdateBuyPriceDataSet.Tables["UpdateBuyPrice"].NewRow();
					myRow["BranchNumberIn"] = BranchToTmp;
					myRow["BillTypeIn"] = 2;
					myRow["BillNumberIn"] = SOutIDTmp;
					myRow["PNIn"] = PNIn;
					UpdateBuyPriceDataSet.Tables["UpdateBuyPrice"].Rows.Add(myRow);

					// Reprices the receiving branch's stock from this transfer with bill type 2
					// and the stock-out ID as the bill number, using the averaged price and VAT.
					UpdateBuyPrice(BranchToTmp,
						2, SOutIDTmp,
						PNIn, RealBuyPriceOutIn, BuyPricePercentVatOutIn);
				}
			}//for i

			//บันปรับสต๊อก
			m_myCommand.CommandText = "UPDATE StockAdjustStock "
				+ "SET BuyPrice = " + BuyPriceIn.ToString(myClass.GetDecimalPlacesFormatString()) + ","
				+ "BuyPercentVat = " + BuyPercentVatIn.ToString(myClass.GetDecimalPlacesFormatString()) + " "
				+ "WHERE "
				+ " BranchNumber = " + BranchNumberIn.ToString()
				+ " AND BillType = " + BillTypeIn.ToString()
				+ " AND BillNumber = " + BillNumberIn.ToString()
				+ " AND PN = " + PNIn.ToString();

			m_myCommand.ExecuteNonQuery();

			//update StockAdjust
			m_myCommand.CommandText = "SELECT DISTINCT StockAdjustStock.ID "
				+ "FROM StockAdjustStock "
				+ " WHERE "
				+ " BranchNumber = " + BranchNumberIn.ToString()
				+ " AND BillType = " + BillTypeIn.ToString()
				+ " AND BillNumber = " + BillNumberIn.ToString()
				+ " AND PN = " + PNIn.ToString();


			myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = m_myCommand;
			MyStockAdjustStockDataSet.Clear();

			myDataAdapter.Fill(MyStockAdjustStockDataSet, "StockAdjust");
			myDataAdapter.Dispose();

			adrReadRows = null;
			adrReadRows = MyStockAdjustStockDataSet.Tables["StockAdjust"].Select("", "ID ASC");

			for (int i = 0; i < adrReadRows.Length; i++)
			{
				AdjustTypeIDTmp = Convert.ToInt32(adrReadRows[i]["ID"]);

				// Recomputes the adjustment's whole value, including VAT, over all of its lines,
				// not just the repriced one. SUM over no rows returns NULL, which leaves the total
				// at 0.
				m_myCommand.CommandText = "SELECT SUM(StockAdjustStock.Number * (StockAdjustStock.BuyPrice * (1 + StockAdjustStock.BuyPercentVat / 100))) "
					+ "FROM StockAdjustStock "
					+ " WHERE "
					+ " StockAdjustStock.BranchNumber = " + BranchNumberIn.ToString()
					+ " AND StockAdjustStock.ID = " + AdjustTypeIDTmp.ToString();

				myReader = m_myCommand.ExecuteReader();
				TotalValueTmp = 0;
				if (myReader.Read())
				{
					if (!myReader.IsDBNull(0))
					{
						TotalValueTmp = myReader.GetDecimal(0);
					}
				}
				myReader.Close();

				m_myCommand.CommandText
					= "UPDATE StockAdjust "
					+ " SET TotalValueRemove = " + TotalValueTmp.ToString(myClass.GetDecimalPlacesFormatString())
					+ " WHERE StockAdjust.BranchNumber=" + BranchNumberIn.ToString()
					+ " AND ID = " + AdjustTypeIDTmp.ToString();

				m_myCommand.ExecuteNonQuery();
			}//for i

			// Production costs are rebuilt only when myClass.bCanUseProduce is set.
			if (myClass.bCanUseProduce)
			{
				DataSet MyProduceDataSet = new DataSet();
				DataSet MyProduceRawMaterialStockDataSet = new DataSet();
				DataSet MyProduceFinishProductDataSet = new DataSet();
				long ProduceIDIn = 0;
				long PNFinishIn = 0;
				long PNIn1 = 0;
				decimal NumberTmp = 0;
				decimal NumSPerLUnitFinishTmp = 0;
				decimal CostPercentVatIn = 0;
				decimal NumSPerLUnitTmp = 0;
				decimal CostBVInFPNFinish = 0;
				decimal CostAVInFPNFinish = 0;
				decimal CostBVInFPNFinish1 = 0;
				decimal CostBVInProduce = 0;
				decimal CostAVInProduce = 0;

				//Update Produce
				m_myCommand.CommandText = "UPDATE ProduceRawMaterialStock "
					+ "SET BuyPrice = " + BuyPriceIn.ToString(myClass.GetDecimalPlacesFormatString()) + ","
					+ "BuyPercentVat = " + BuyPercentVatIn.ToString(myClass.GetDecimalPlacesFormatString()) + " "
					+ "WHERE "
					+ " BranchNumber = " + BranchNumberIn.ToString()
					+ " AND BillType = " + BillTypeIn.ToString()
					+ " AND BillNumber = " + BillNumberIn.ToString()
					+ " AND PN = " + PNIn.ToString();

				m_myCommand.ExecuteNonQuery();

				//update Produce
				m_myCommand.CommandText = "SELECT DISTINCT ProduceRawMaterialStock.ID "
					+ "FROM ProduceRawMaterialStock "
					+ " WHERE "
					+ " ProduceRawMaterialStock.BranchNumber = " + BranchNumberIn.ToString()
					+ " AND ProduceRawMaterialStock.BillType = " + BillTypeIn.ToString()
					+ " AND ProduceRawMaterialStock.BillNumber = " + BillNumberIn.ToString()
					+ " AND ProduceRawMaterialStock.PN = " + PNIn.ToString();

				myDataAdapter = new SqlDataAdapter();
				myDataAdapter.SelectCommand = m_myCommand;
				MyProduceDataSet.Clear();
				myDataAdapter.Fill(MyProduceDataSet, "Produce");
				myDataAdapter.Dispose();

				for (int i = 0; i < MyProduceDataSet.Tables["Produce"].Rows.Count; i++)
				{
					ProduceIDIn = Convert.ToInt32(MyProduceDataSet.Tables["Produce"].Rows[i]["ID"]);

					// Lists each finished product PN in that order that uses this raw PN. Each one
					// gets its cost rebuilt below.
					m_myCommand.CommandText = "SELECT DISTINCT ProduceRawMaterial.PNFinish,"
						+ "CAST(0 AS money) AS 'CostBV',CAST(0 AS money) AS 'CostPercentVat' "
						+ "FROM ProduceRawMaterial "
						+ " WHERE "
						+ " ProduceRawMaterial.ID = " + ProduceIDIn.ToString()
						+ " AND ProduceRawMaterial.BranchNumber = " + BranchNumberIn.ToString()
						+ " AND ProduceRawMaterial.PN = " + PNIn.ToString();

					myDataAdapter = new SqlDataAdapter();
					myDataAdapter.SelectCommand = m_myCommand;
					MyProduceFinishProductDataSet.Clear();
					myDataAdapter.Fill(MyProduceFinishProductDataSet, "ProduceFinishProduct");
					myDataAdapter.Dispose();

					for (int i1 = 0; i1 < MyProduceFinishProductDataSet.Tables["ProduceFinishProduct"].Rows.Count; i1++)
					{
						PNFinishIn = Convert.ToInt32(MyProduceFinishProductDataSet.Tables["ProduceFinishProduct"].Rows[i1]["PNFinish"]);
						CostBVInFPNFinish = 0;
						CostAVInFPNFinish = 0;

						// Loads all raw materials of that finished product, not only the repriced
						// one, so its cost is summed again from scratch.
						m_myCommand.CommandText = "SELECT ProduceRawMaterial.PN,ProduceRawMaterial.Number,ProduceRawMaterial.NumSPerLUnit "
							+ "FROM ProduceRawMaterial "
							+ " WHERE "
							+ " ProduceRawMaterial.ID = " + ProduceIDIn.ToString()
							+ " AND ProduceRawMaterial.BranchNumber = " + BranchNumberIn.ToString()
							+ " AND ProduceRawMaterial.PNFinish = " + PNFinishIn.ToString();

						myDataAdapter = new SqlDataAdapter();
						myDataAdapter.SelectCommand = m_myCommand;
						MyProduceRawMaterialStockDataSet.Clear();
						myDataAdapter.Fill(MyProduceRawMaterialStockDataSet, "ProduceRawMaterial");
						myDataAdapter.Dispose();

						for (int i2 = 0; i2 < MyProduceRawMaterialStockDataSet.Tables["ProduceRawMaterial"].Rows.Count; i2++)
						{
							PNIn1 = Convert.ToInt32(MyProduceRawMaterialStockDataSet.Tables["ProduceRawMaterial"].Rows[i2]["PN"]);
							NumberTmp = Convert.ToDecimal(MyProduceRawMaterialStockDataSet.Tables["ProduceRawMaterial"].Rows[i2]["Number"]);
							NumSPerLUnitTmp = Convert.ToDecimal(MyProduceRawMaterialStockDataSet.Tables["ProduceRawMaterial"].Rows[i2]["NumSPerLUnit"]);

							// Averages net and gross unit cost of one raw PN over all its stock
							// lines in this production order. The query is not limited by finished
							// product.
							m_myCommand.CommandText
								= "SELECT (SUM(Number * BuyPrice) / SUM(Number)) AS 'CostBVGBV',"
								+ "(SUM(Number * (BuyPrice * (100 + BuyPercentVat)/100)) / SUM(Number)) AS 'CostAVGBV' "
								+ "FROM ProduceRawMaterialStock "
								+ " WHERE "
								+ " ID = " + ProduceIDIn.ToString()
								+ " AND BranchNumber = " + BranchNumberIn.ToString()
								+ " AND PN = " + PNIn1.ToString();

							myReader = m_myCommand.ExecuteReader();

							if (myReader.Read())
							{
								if (myReader.IsDBNull(0) == false)
								{
									// Each raw material contributes average cost × Number ×
									// NumSPerLUnit. Example: average 10, Number 2, NumSPerLUnit 3
									// adds 60.
									CostBVInFPNFinish += myReader.GetDecimal(0) * NumberTmp * NumSPerLUnitTmp;
								}
								if (myReader.IsDBNull(1) == false)
								{
									CostAVInFPNFinish += myReader.GetDecimal(1) * NumberTmp * NumSPerLUnitTmp;
								}
							}
							myReader.Close();
						}

						// VAT percent is taken from gross over net. Example: net 60, gross 64.2
						// gives 7. A zero net total yields 0 instead of dividing by zero.
						if (CostBVInFPNFinish > 0)
						{
							CostPercentVatIn = 100 * (CostAVInFPNFinish - CostBVInFPNFinish) / CostBVInFPNFinish;
						}
						else
						{
							CostPercentVatIn = 0;
						}

						// Rounded to two decimals with a fixed format, independent of the
						// configured decimal places.
						CostPercentVatIn = Convert.ToDecimal(CostPercentVatIn.ToString("#0.00"));

						// ProduceFinishProductStock receives the summed cost as is, while
						// ProduceFinishProduct below receives it multiplied by its own
						// NumSPerLUnit.
						m_myCommand.CommandText
							= "UPDATE ProduceFinishProductStock "
							+ " SET CostBV = " + CostBVInFPNFinish.ToString(myClass.GetDecimalPlacesFormatString())
							+ ",CostPercentVat = " + CostPercentVatIn.ToString(myClass.GetDecimalPlacesFormatString())
							+ " WHERE "
							+ " ID = " + ProduceIDIn.ToString()
							+ " AND BranchNumber = " + BranchNumberIn.ToString()
							+ " AND PN = " + PNFinishIn.ToString();

						m_myCommand.ExecuteNonQuery();

						//update ProduceFinishProduct
						m_myCommand.CommandText = "SELECT ProduceFinishProduct.NumSPerLUnit "
							+ "FROM ProduceFinishProduct "
							+ " WHERE "
							+ " ID = " + ProduceIDIn.ToString()
							+ " AND BranchNumber = " + BranchNumberIn.ToString()
							+ " AND PN = " + PNFinishIn.ToString();

						myReader = m_myCommand.ExecuteReader();

						// If no row is found, NumSPerLUnitFinishTmp keeps the value from the
						// previous finished product, or 0 on the first.
						if (myReader.Read())
						{
							NumSPerLUnitFinishTmp = myReader.GetDecimal(0);
						}
						myReader.Close();

						CostBVInFPNFinish1 = CostBVInFPNFinish * NumSPerLUnitFinishTmp;

						m_myCommand.CommandText = "UPDATE ProduceFinishProduct "
							+ "SET CostBV = " + CostBVInFPNFinish1.ToString(myClass.GetDecimalPlacesFormatString()) + ","
							+ "CostPercentVat = " + CostPercentVatIn.ToString(myClass.GetDecimalPlacesFormatString()) + " "
							+ "WHERE "
							+ " ID = " + ProduceIDIn.ToString()
							+ " AND BranchNumber = " + BranchNumberIn.ToString()
							+ " AND PN = " + PNFinishIn.ToString();

						m_myCommand.ExecuteNonQuery();

						// Recurses with bill type 8, the production ID as bill number and the
						// finished PN, so stock of the finished product and everything downstream
						// is repriced.
						UpdateBuyPrice(BranchNumberIn, 8,
							ProduceIDIn, PNFinishIn, CostBVInFPNFinish, CostPercentVatIn);

					}

					// Rolls up the order's net and gross totals from all of its finished products.
					// A NULL sum leaves CostBVInProduce and CostAVInProduce at the values of the
					// previous order.
					m_myCommand.CommandText = "SELECT SUM(Number * CostBV) AS 'TotalCostBV',SUM(Number * (CostBV * (100 + CostPercentVat)/100)) AS 'TotalCostAV' "
						+ "FROM ProduceFinishProduct "
						+ " WHERE "
						+ " ID = " + ProduceIDIn.ToString()
						+ " AND BranchNumber = " + BranchNumberIn.ToString();

					myReader = m_myCommand.ExecuteReader();

					if (myReader.Read())
					{
						if (myReader.IsDBNull(0) == false)
						{
							CostBVInProduce = myReader.GetDecimal(0);
						}
						if (myReader.IsDBNull(1) == false)
						{
							CostAVInProduce = myReader.GetDecimal(1);
						}
					}
					myReader.Close();

					m_myCommand.CommandText = "UPDATE Produce "
						+ "SET CostBV = " + CostBVInProduce.ToString(myClass.GetDecimalPlacesFormatString()) + ",CostAV = " + CostAVInProduce.ToString(myClass.GetDecimalPlacesFormatString()) + " "
						+ "WHERE "
						+ " ID = " + ProduceIDIn.ToString()
						+ " AND BranchNumber = " + BranchNumberIn.ToString();

					m_myCommand.ExecuteNonQuery();
				}
			}
		}
		#endregion

		#region Function Use with Event
		/// <summary>
		/// Refills the expiry grid for the current selection when product expiry is enabled.
		/// ShowType 1 reads the product grid. Any other value reads the set grid, using the Item
		/// from the product grid and the SItem and PN from the set grid. When nothing suitable is
		/// selected, the labels are reset and the grid is left empty.
		/// </summary>
		private void ShowExpire(int ShowType)
		{
			if (myClass.bCanUseProductExpire)
			{
				DataRow myRows = null;

				// Cleared before any branch runs, so no rows from the previous selection remain in
				// the grid.
				ExpireShowDataSet.Tables["Expire"].Rows.Clear();

				if (ShowType == 1)
				{
					if (dtGProduct.SelectedItems.Count == 1)
					{
						// Only rows whose Type is 0 list expiry entries. Other types show the name
						// as a set name and zero the counts.
						if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 0)
						{
							DataRow[] adrReadRows = null;
							int ItemTmp = 0;
							long PNtmp = 0;
							decimal MaxTmp = 0;

							lbSetName.Text = "";
							lbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
							ItemTmp = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
							PNtmp = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["PN"].Value);
							// The maximum comes from the purchase line in BuyDDataSet; the
							// remaining number shown below is the sum already entered in
							// ExpireDataSet.
							MaxTmp = GetMaxExpireInRowFromBuyDDataSet(ItemTmp, 0);

							//Stock ที่ user กำลังบันทึกอยู่ ใน BuyDDataSet( Memory ) ยังไม่ลง database
							//ต้องรวมกับ database และ BuyDDataSet ถึงจะถูกต้อง
							adrReadRows = ExpireDataSet.Tables["Expire"].Select("Item = " + ItemTmp + " AND SItem = 0", "Expire ASC");

							for (int i = 0; i < adrReadRows.Length; i++)
							{
								myRows = ExpireShowDataSet.Tables["Expire"].NewRow();
								myRows["Item"] = Convert.ToInt32(adrReadRows[i]["Item"]);
								myRows["SItem"] = Convert.ToInt32(adrReadRows[i]["SItem"]);
								myRows["PN"] = Convert.ToInt32(adrReadRows[i]["PN"]);
								myRows["Expire"] = Convert.ToDateTime(adrReadRows[i]["Expire"]);
								myRows["LotNumber"] = Convert.ToString(adrReadRows[i]["LotNumber"]).TrimEnd();
								myRows["Number"] = Convert.ToDecimal(adrReadRows[i]["Number"]);

								ExpireShowDataSet.Tables["Expire"].Rows.Add(myRows);
							}

							dtGExpire.AutoSizeColumns();
							btAddSerial.Enabled = true;
							btDeleteSerial.Enabled = true;

							lbMaxSerial.Text = "Max " + MaxTmp.ToString(myClass.GetDecimalPlacesFormatString());

							//Show Remain Number
							lbNumberItems3.Text = GetNumExpireInRowFromBuyDDataSet(ItemTmp, 0).ToString(myClass.GetDecimalPlacesFormatString());
						}
						else
						{
							lbMaxSerial.Text = "Max 0";
							lbNumberItems3.Text = "0";

							lbSetName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
							lbProductName.Text = "";
						}
					}
					else
					{
						lbSetName.Text = "";
						lbProductName.Text = "";

						lbMaxSerial.Text = "Max 0";
						lbNumberItems3.Text = "0";
					}
				}
				else
				{
					if (dtGProductSet.SelectedItems.Count == 1 && dtGProductSet.RowCount > 0)
					{
						lbProductName.Text = Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Name"].Value).TrimEnd();

						DataRow[] adrReadRows = null;
						int ItemTmp = 0;
						int SItemTmp = 0;
						long PNtmp = 0;
						decimal MaxTmp = 0;

						// Item is taken from the product grid's current row, because the set grid
						// holds only the member rows of that product.
						ItemTmp = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
						SItemTmp = Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["SItem"].Value);
						PNtmp = Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["PN"].Value);
						MaxTmp = GetMaxExpireInRowFromBuyDDataSet(ItemTmp, SItemTmp);

						//Stock ที่ user กำลังบันทึกอยู่ ใน BuyDDataSet( Memory ) ยังไม่ลง database
						//ต้องรวมกับ database และ BuyDDataSet ถึงจะถูกต้อง
						adrReadRows = ExpireDataSet.Tables["Expire"].Select("Item = " + ItemTmp
							+ " AND SItem = " + SItemTmp, "Expire ASC");

						for (int i = 0; i < adrReadRows.Length; i++)
						{
							myRows = ExpireShowDataSet.Tables["Expire"].NewRow();
							myRows["Item"] = Convert.ToInt32(adrReadRows[i]["Item"]);
							myRows["SItem"] = Convert.ToInt32(adrReadRows[i]["SItem"]);
							myRows["PN"] = Convert.ToInt32(adrReadRows[i]["PN"]);
							myRows["Expire"] = Convert.ToDateTime(adrReadRows[i]["Expire"]);
							myRows["LotNumber"] = Convert.ToString(adrReadRows[i]["LotNumber"]).TrimEnd();
							myRows["Number"] = Convert.ToDecimal(adrReadRows[i]["Number"]);

							ExpireShowDataSet.Tables["Expire"].Rows.Add(myRows);
						}

						dtGExpire.AutoSizeColumns();
						btAddSerial.Enabled = true;
						btDeleteSerial.Enabled = true;

						lbMaxSerial.Text = "Max " + MaxTmp.ToString(myClass.GetDecimalPlacesFormatString());

						//Show Remain Number
						lbNumberItems3.Text = GetNumExpireInRowFromBuyDDataSet(ItemTmp, SItemTmp).ToString(myClass.GetDecimalPlacesFormatString());
					}
					else
					{
						lbProductName.Text = "";
						lbMaxSerial.Text = "Max 0";
						lbNumberItems3.Text = "0";
					}
				}
			}
		}

		/// <summary>
		/// Returns how much quantity can carry expiry entries: Number × NumSPerLUnit of the first
		/// matching BuyD row. For a set member (SItem &gt; 0), this is multiplied again by the
		/// parent row's Number. Example: parent Number 2, member Number 3, NumSPerLUnit 4 gives 12,
		/// then 24. Each step is rounded by a format-and-parse round trip. The result is 0 when no
		/// row matches, or when a set member's parent row is missing.
		/// </summary>
		public decimal GetMaxExpireInRowFromBuyDDataSet(long ItemIn, long SItemIn)
		{
			DataRow[] RowsExpire = null;

			decimal NumberTmp;
			NumberTmp = 0;
			decimal NumSPerLUnitTmp;
			NumSPerLUnitTmp = 0;
			decimal TotalTmp;
			TotalTmp = 0;

			decimal NumberBuyDTmp;
			NumberBuyDTmp = 0;
			decimal Ret;
			Ret = 0;

			if (SItemIn > 0)
			{
				RowsExpire = BuyDDataSet.Tables["BuyD"].Select("Item = " + ItemIn.ToString() + " AND SItem = 0");

				if (RowsExpire.Length != 0)
				{
					NumberBuyDTmp = Convert.ToDecimal(RowsExpire[0]["Number"]);
				}
			}

			RowsExpire = BuyDDataSet.Tables["BuyD"].Select("Item = " + ItemIn.ToString() + " AND SItem = " + SItemIn.ToString());
			Ret = 0;
			if (RowsExpire.Length != 0)
			{
				NumberTmp = Convert.ToDecimal(RowsExpire[0]["Number"]);
				NumSPerLUnitTmp = Convert.ToDecimal(RowsExpire[0]["NumSPerLUnit"]);

				TotalTmp = NumberTmp * NumSPerLUnitTmp;
				TotalTmp = Convert.ToDecimal(TotalTmp.ToString(myClass.GetDecimalPlacesFormatString()));

				if (SItemIn > 0)
				{
					TotalTmp = TotalTmp * NumberBuyDTmp;
					TotalTmp = Convert.ToDecimal(TotalTmp.ToString(myClass.GetDecimalPlacesFormatString()));
				}
				Ret = TotalTmp;
			}
			return Ret;
		}

		/// <summary>
		/// Sums Number over every expiry row for the given Item and SItem; the result is 0 when
		/// there are none.
		/// </summary>
		public decimal GetNumExpireInRowFromBuyDDataSet(long ItemIn, long SItemIn)
		{
			decimal Ret;
			Ret = 0;

			DataRow[] adrReadRows = null;

			adrReadRows = ExpireDataSet.Tables["Expire"].Select("Item = " + ItemIn.ToString()
				+ " AND SItem = " + SItemIn.ToString());

			for (int i = 0; i < adrReadRows.Length; i++)
			{
				Ret += Convert.ToDecimal(adrReadRows[i]["Number"]);
			}

			return Ret;
		}
		#endregion
	}
}
