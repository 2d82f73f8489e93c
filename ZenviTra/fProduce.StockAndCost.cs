/*
 * Checks whether raw-material stock covers a production run and prepares per-material quantities,
 * serial checks, expiry splits and costs for the fProduce form. RefreshStock loads date-limited
 * stock sums from the Stock table into the in-memory RawMaterial table. IsEnoughStock and
 * MakeRawMaterialTemp then compare those figures with needs worked out from the FinishProduct
 * table, and the second of them rebuilds RawMaterialTemp. The expiry helpers spread one lot's
 * quantity over rows in order, filling each up to its computed maximum, either in
 * ExpireRawMaterial or in SellExpire through a command the caller supplies. The cost helpers total
 * CostBV and CostAV figures, and the rest of the file handles close confirmation and printing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.Linq;

namespace ZenviTra
{
	public partial class fProduce : System.Windows.Forms.Form
    {
		#region private void MakeTrueValue()
		/// <summary>
		/// Commits pending edits before values are read: if dpDate has focus, focus moves to btOK
		/// and back, so the picker goes through leave and enter; then the comment is trimmed.
		/// </summary>
		private void MakeTrueValue()
		{
			//************ tbComment
			if (dpDate.Focused)
			{
				btOK.Focus();
				dpDate.Focus();
			}
			tbComment.Text = tbComment.Text.Trim();
		}
		#endregion

		#region private bool IsEnoughStock(out string ErrorMessage)
		/// <summary>
		/// Returns false with a message at the first raw PN whose total need is greater than its
		/// NumStock, and true if every PN fits or the table is empty. Rows are read in PN order,
		/// and each PN is checked once against its total need across all finished products.
		/// </summary>
		private bool IsEnoughStock(out string ErrorMessage)
		{
			long	lCurPN = 0;
			string	sCurName = "";
			decimal	dNumStock;
			dNumStock = 0;
			decimal	dNumRawMaterial;
			dNumRawMaterial = 0;
			DataRow[]	drSelectArray = null;
			bool	bIsEnoughStock = true;
			ErrorMessage = "";
			
			// Stock is reloaded first, so NumStock reflects the date currently in dpDate.
			RefreshStock();
			
			//************ Check is enough stock
			drSelectArray = RawMaterialDataSet.Tables["RawMaterial"].Select("", "PN ASC");
			// The bIsEnoughStock test in the condition stops the loop at the first shortage, so
			// ErrorMessage describes only that PN.
			for (int i=0; i < drSelectArray.Length && bIsEnoughStock == true; i++)
			{
				// Sorting puts rows with the same PN next to each other, so a change of PN marks a
				// new material. For example, rows 5, 5, 7 are checked for PN 5 once and PN 7 once.
				if ( lCurPN != System.Convert.ToInt32(drSelectArray[i]["PN"]))
				{
					lCurPN = System.Convert.ToInt32(drSelectArray[i]["PN"]);
					dNumStock = System.Convert.ToDecimal(drSelectArray[i]["NumStock"]);
					// The need is summed over every finished product that uses this PN, not taken
					// from this row alone.
					dNumRawMaterial = GetNumTotalRawMaterial(lCurPN);
					if ( dNumRawMaterial > dNumStock )
					{
						// TrimEnd with an empty array removes trailing white space.
						sCurName = System.Convert.ToString(drSelectArray[i]["Name"]).TrimEnd(new char[]{});
						bIsEnoughStock = false;
						ErrorMessage = "สินค้า PN = " + lCurPN.ToString() + "\nName = " + sCurName + "\nมีจำนวนวัตถุดิบที่ต้องใช้ = " + dNumRawMaterial.ToString()
						 	+ "\nแต่สินค้าใน Stock = " + dNumStock.ToString() + "\nสินค้ามีไม่พอผลิต.";
					}
				}
			}
			return bIsEnoughStock;
		}
		#endregion
		
		#region private void RefreshStock()
		/// <summary>
		/// For every RawMaterial row, sums Number, NumberNS and NumberS from Stock for this branch
		/// and PN. It writes those sums, rounded to the configured decimal places, into NumStock,
		/// NumStockNS and NumStockS, then redisplays through ShowRawMaterial. One connection serves
		/// all the queries.
		/// </summary>
		private void RefreshStock()
		{
        	SqlConnection	myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand	myCommand = myConnection.CreateCommand();
	        SqlDataReader 	myReader;
	        int	i;
			long lPN;
			int iItem;
	        DataRow[] drSelectArray = null;
	        
	        myConnection.Open();
			
	        drSelectArray = RawMaterialDataSet.Tables["RawMaterial"].Select();
	        for (i=0; i < drSelectArray.Length; i++)
	        {
				lPN = System.Convert.ToInt32(drSelectArray[i]["PN"]);
				iItem = System.Convert.ToInt32(drSelectArray[i]["Item"]);
				
				//********** SELECT SUM
				myCommand.CommandText = "SELECT SUM(Number),SUM(NumberNS),SUM(NumberS) FROM Stock "
					+ "WHERE BranchNumber=" + myClass.BranchNumber + " AND PN=" + lPN + " AND CanUseTime<='" 
					+ dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString() + " 23:59:59.99'";
				// CanUseTime is compared with the picked date written as month-day-year at
				// 23:59:59.99, so stock usable at any time on that day counts.
				myReader = myCommand.ExecuteReader();
				while ( myReader.Read() )
				{
					// SUM over no matching rows returns one row of NULLs, so a null first column
					// means no stock and all three figures become 0.
					if (!(myReader.IsDBNull(0)))
					{
						// Formatting with the decimal-places format and parsing back rounds the
						// sum to the configured number of places.
						drSelectArray[i]["NumStock"] = System.Convert.ToDecimal((myReader.GetDecimal(0)).ToString(myClass.GetDecimalPlacesFormatString()));
						drSelectArray[i]["NumStockNS"] = System.Convert.ToDecimal((myReader.GetDecimal(1)).ToString(myClass.GetDecimalPlacesFormatString()));
						drSelectArray[i]["NumStockS"] = System.Convert.ToDecimal((myReader.GetDecimal(2)).ToString(myClass.GetDecimalPlacesFormatString()));
					}
					else
					{
						drSelectArray[i]["NumStock"] = 0;
						drSelectArray[i]["NumStockNS"] = 0;
						drSelectArray[i]["NumStockS"] = 0;
					}
				}
				// The reader is closed on each pass because the same command and connection run
				// the next query.
				myReader.Close();
			}
			myConnection.Close();
			
			//********** Refresh
			ShowRawMaterial();
		}
		#endregion
		
		#region public decimal GetNumTotalRawMaterial(long PNIn)
		/// <summary>
		/// Returns the total quantity of raw PNIn needed for all finished products. Each
		/// RawMaterial row contributes the FinishProduct Number×NumSPerLUnit times its own
		/// Number×NumSPerLUnit. For example, a finish of 10×1 with a raw row of 2×3 gives 60. A row
		/// whose finished PN is not in FinishProduct contributes 0.
		/// </summary>
		public decimal GetNumTotalRawMaterial(long PNIn)
		{
			DataRow[] drSelectArray = null;
			DataRow[] drFinishSelectArray = null;
			long lPNFinish = 0;
			decimal dNumFinish;
			dNumFinish = 0;
			decimal dNumRaw;
			dNumRaw = 0;
			decimal dNumTotalRaw;
			dNumTotalRaw = 0;
			
	        drSelectArray = RawMaterialDataSet.Tables["RawMaterial"].Select("PN = " + PNIn);
			for (int i=0; i < drSelectArray.Length; i++)
			{
				lPNFinish = System.Convert.ToInt32(drSelectArray[i]["PNFinish"]);
				
				drFinishSelectArray = FinishProductDataSet.Tables["FinishProduct"].Select("PN = " + lPNFinish);
				// Only the first FinishProduct row with that PN is used.
				if ( drFinishSelectArray.Length != 0 )
				{
					dNumFinish = System.Convert.ToDecimal(drFinishSelectArray[0]["Number"]) 
						* System.Convert.ToDecimal(drFinishSelectArray[0]["NumSPerLUnit"]);
				} else {
					dNumFinish = 0;
				}
				dNumRaw = dNumFinish 
					* System.Convert.ToDecimal(drSelectArray[i]["Number"]) 
					* System.Convert.ToDecimal(drSelectArray[i]["NumSPerLUnit"]);
				// Each term is rounded before it is added, so the total is the sum of rounded
				// terms.
				dNumRaw = System.Convert.ToDecimal(dNumRaw.ToString(myClass.GetDecimalPlacesFormatString()));
				dNumTotalRaw = dNumTotalRaw + dNumRaw;
			}
			return dNumTotalRaw;
		}
        #endregion

		#region private bool MakeRawMaterialTemp(out string ErrorMessage)
		/// <summary>
		/// Rebuilds RawMaterialTemp with one row per raw PN, holding the summed need and the stock
		/// figures. NumberS is set to the count of entered serials, and three checks run in order.
		/// On the first failure the table is emptied and false is returned with a message. On
		/// success, rows without serials get NumberNS equal to Number.
		/// </summary>
		private bool MakeRawMaterialTemp(out string ErrorMessage)
		{
			bool	bIsOk = true;
			System.DateTime dtNow = System.DateTime.Now;
	        DataRow[] drFinishSelectArray = null;
	        DataRow[] drRawSelectArray = null;
	        DataRow[] drTempSelectArray = null;
	        long lPNFinish = 0;
			long lPN = 0;
			decimal dNumFinish;
			dNumFinish = 0;
			decimal dNumRaw;
			dNumRaw = 0;
			decimal dNum;
			dNum = 0;
			string sName = "";
			decimal dNumStock;
			dNumStock = 0;
			decimal dNumStockNS;
			dNumStockNS = 0;
			decimal dNumStockS;
			dNumStockS = 0;
			System.Data.SqlClient.SqlConnection myConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand myCommand = myConnection.CreateCommand();
			
			ErrorMessage = "";
			myConnection.Open();
			// Clearing first makes each call start from an empty table rather than adding to the
			// last one.
			RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows.Clear();
			
			//********** RawMaterial Insert into RawMaterialTemp
			drRawSelectArray = RawMaterialDataSet.Tables["RawMaterial"].Select();
			for (int i=0; i < drRawSelectArray.Length; i++)
			{
				lPNFinish = System.Convert.ToInt32(drRawSelectArray[i]["PNFinish"]);
				lPN = System.Convert.ToInt32(drRawSelectArray[i]["PN"]);
				// Here dNumFinish holds this raw row's Number×NumSPerLUnit and dNumRaw holds the
				// finished quantity, so their product matches the term in GetNumTotalRawMaterial.
				dNumFinish = System.Convert.ToDecimal(drRawSelectArray[i]["Number"]) 
					                   * System.Convert.ToDecimal(drRawSelectArray[i]["NumSPerLUnit"]);
								 
				sName = System.Convert.ToString(drRawSelectArray[i]["Name"]).TrimEnd(new char[]{});
				dNumStock = System.Convert.ToDecimal(drRawSelectArray[i]["NumStock"]);
				dNumStockNS = System.Convert.ToDecimal(drRawSelectArray[i]["NumStockNS"]);
				dNumStockS = System.Convert.ToDecimal(drRawSelectArray[i]["NumStockS"]);
				
				drFinishSelectArray = FinishProductDataSet.Tables["FinishProduct"].Select("PN = " + lPNFinish);
				if ( drFinishSelectArray.Length != 0 )
				{
					dNumRaw = System.Convert.ToDecimal(drFinishSelectArray[0]["Number"]) 
						* System.Convert.ToDecimal(drFinishSelectArray[0]["NumSPerLUnit"]);
				} 
				else 
				{
					dNumRaw = 0;
				}
				
				dNum = dNumFinish * dNumRaw;
				dNum = System.Convert.ToDecimal(dNum.ToString(myClass.GetDecimalPlacesFormatString())); 
				// Rows are merged by PN. The first occurrence creates the row and copies the stock
				// figures, and later ones add to Number. For example, 60 for one product and 20
				// for another give Number 80.
				drTempSelectArray = RawMaterialTempDataSet.Tables["RawMaterialTemp"].Select("PN = " + lPN);
				if( drTempSelectArray.Length == 0 )
				{
					DataRow NewRow = null;
					
					NewRow = RawMaterialTempDataSet.Tables["RawMaterialTemp"].NewRow();
					NewRow["PN"] = lPN;
					NewRow["Name"] = sName;
					// NumberNS and NumberS start at 0 and are filled after the merge.
					NewRow["NumberNS"] = 0;
					NewRow["NumberS"] = 0;
					NewRow["Number"] = dNum;
					NewRow["NumStock"] = dNumStock;
					NewRow["NumStockS"] = dNumStockS;
					NewRow["NumStockNS"] = dNumStockNS;
					RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows.Add(NewRow);
				} else {
					dNumRaw = System.Convert.ToDecimal(drTempSelectArray[0]["Number"]);
					drTempSelectArray[0]["Number"] = dNumRaw + dNum;
				}
			}
			
			// Each SNRawMaterial row for a PN counts as one serial, so NumberS is the number of
			// serials entered; it stays 0 when none exist.
			for (int i=0; i < RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows.Count; i++)
			{
				//*********SNRawMaterial
				drRawSelectArray = SNRawMaterialDataSet.Tables["SNRawMaterial"]
					.Select("PN = " + System.Convert.ToInt32(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[i]["PN"]));
				if ( drRawSelectArray.Length != 0 )
				{
					RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[i]["NumberS"] = (decimal)drRawSelectArray.Length;
				}
			}
			
			//********** Check is enough stock
			drTempSelectArray = RawMaterialTempDataSet.Tables["RawMaterialTemp"].Select("(Number > NumStockNS) AND (Number > NumStockS)");
			// Fails when the need exceeds the non-serial stock and also the serial stock taken
			// separately, so a need met only by combining them is rejected. For example, Number 10
			// with NumStockNS 6 and NumStockS 6 fails. NumStock is not used here.
			if ( drTempSelectArray.Length != 0 )
			{
				bIsOk = false;
				ErrorMessage = "สินค้า '" + System.Convert.ToString(drTempSelectArray[0]["Name"]).TrimEnd(new char[]{}) + "'" 
					+ "\nมีไม่พอผลิต หรือไม่ก็มีพอผลิต แต่แบ่งเป็นสินค้าที่มี Serial และไม่มี Serial" 
					+ "\nเพราะมีจำนวน = " + System.Convert.ToDecimal(drTempSelectArray[0]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "'" 
					+ "\nแต่มีสินค้าที่ไม่มี Serial = " + System.Convert.ToDecimal(drTempSelectArray[0]["NumStockNS"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "'" 
					+ "\nและมีสินค้าที่มี Serial = " + System.Convert.ToDecimal(drTempSelectArray[0]["NumStockS"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "'\n";
			}
			
			// This and the next check run only while nothing has failed, so ErrorMessage always
			// describes the first failing rule.
			if (bIsOk)
			{
				// Once any serials are entered, their count must equal the need exactly. For
				// example, Number 5 with 3 serials fails.
				drRawSelectArray = RawMaterialTempDataSet.Tables["RawMaterialTemp"].Select("(NumberS <> 0) AND (Number <> NumberS)");
				if ( drRawSelectArray.Length != 0 )
				{
					bIsOk = false;
					ErrorMessage = "กรุณากรอก Serial Number ของสินค้า '" + System.Convert.ToString(drRawSelectArray[0]["Name"]).TrimEnd(new char[]{}) + "' ให้ครบ" 
						+ "\nเพราะมีจำนวน = " + System.Convert.ToDecimal(drRawSelectArray[0]["Number"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) 
						+ "\nแต่มีจำนวน Serial = " + System.Convert.ToDecimal(drRawSelectArray[0]["NumberS"]).ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " !";
				}
			}
			
			if (bIsOk)
			{
				// With no serials entered, the need must fit non-serial stock. For example, Number
				// 8, NumStockNS 5, NumStockS 10 and NumberS 0 passes the first check but fails
				// here.
				drRawSelectArray = RawMaterialTempDataSet.Tables["RawMaterialTemp"].Select("(Number > NumStockNS) AND (NumberS = 0)");
				if ( drRawSelectArray.Length != 0 )
				{
					bIsOk = false;
					ErrorMessage = "สินค้า '" + System.Convert.ToString(drRawSelectArray[0]["Name"]).TrimEnd(new char[]{}) + "'" 
						+ "\nเป็นสินค้าที่มี Serial Number (กรุณาป้อนหมายเลข Serial Number ก่อนทำการผลิต)!";
				}
			}
			
			if ( bIsOk == false )
			{
				// Emptying the table on failure leaves no half-checked rows for later steps.
				RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows.Clear();
			}
			else
			{
				//********** NumberNS only
				drRawSelectArray = RawMaterialTempDataSet.Tables["RawMaterialTemp"].Select("NumberS = 0");
				// Rows without serials are drawn wholly from non-serial stock. Rows with serials
				// keep NumberNS 0, because the second check made NumberS equal Number.
				for ( int i=0; i < drRawSelectArray.Length; i++ )
				{
					drRawSelectArray[i]["NumberNS"] = System.Convert.ToDecimal(drRawSelectArray[i]["Number"]);
				}
			}
			myConnection.Close();
				
			return bIsOk;
		}
		#endregion
		
		#region private void AutoInsertExpireRawMaterialDataSet(long PNIn, DateTime ExpireIn, string LotNumberIn, decimal NumExpireIn)
		/// <summary>
		/// Spreads NumExpireIn units of one expiry and lot of raw PNIn over the finished products
		/// using it, in PNFinish order. Each product takes up to
		/// GetMaxExpireInRowFromRawMaterialDataSet minus GetNumInputExpireRawMaterial. For example,
		/// 50 units with room for 30 and 40 add rows of 30 and 20. Any amount left after the last
		/// product is not recorded.
		/// </summary>
		private void AutoInsertExpireRawMaterialDataSet(long PNIn, DateTime ExpireIn, string LotNumberIn, decimal NumExpireIn)
		{
			DataRow[] drRawSelectArray = null;
			DataRow drReturnRow = null;
			decimal dNumMaxRaw;
			dNumMaxRaw = 0;
			decimal dNumMustRaw;
			dNumMustRaw = 0;
			long lPNFinish = 0;
			
			drRawSelectArray = RawMaterialDataSet.Tables["RawMaterial"].Select("PN = " + PNIn + "", "PNFinish ASC");
			for (int iraw=0; iraw < drRawSelectArray.Length; iraw++)
			{
				lPNFinish = System.Convert.ToInt32(drRawSelectArray[iraw]["PNFinish"]);
				
				dNumMaxRaw = GetMaxExpireInRowFromRawMaterialDataSet(lPNFinish, PNIn);											// dNumMaxRaw = จำนวนที่ max ได้
				dNumMustRaw = dNumMaxRaw - GetNumInputExpireRawMaterial(lPNFinish, PNIn);		// dNumMustRaw = จำนวนที่ยังต้องใส่
				if (dNumMustRaw > 0)	// ถ้ายังต้องใส่อีก
				{
					// If the lot covers the remaining room, the product is filled and the rest
					// carries on. Otherwise everything left goes to this product and NumExpireIn
					// becomes 0.
					if (NumExpireIn >= dNumMustRaw)
					{
						drReturnRow = ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].NewRow();
						drReturnRow["PNFinish"] = lPNFinish;
						drReturnRow["PN"] = PNIn;
						drReturnRow["Expire"] = ExpireIn;
						drReturnRow["LotNumber"] = LotNumberIn;
						drReturnRow["Number"] = dNumMustRaw;
						ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Rows.Add(drReturnRow);
						NumExpireIn = NumExpireIn - dNumMustRaw;
					} 
					else 
					{
						drReturnRow = ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].NewRow();
						drReturnRow["PNFinish"] = lPNFinish;
						drReturnRow["PN"] = PNIn;
						drReturnRow["Expire"] = ExpireIn;
						drReturnRow["LotNumber"] = LotNumberIn;
						drReturnRow["Number"] = NumExpireIn;
						ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Rows.Add(drReturnRow);
						NumExpireIn = 0;
					}
				}
				if ( NumExpireIn == 0 )
				{
					// Setting the index to the array length ends the loop once the lot is used up.
					iraw = drRawSelectArray.Length;	// จบการทำงาน ถ้า ข้อมูล ไม่มีเหลือ
				}
			}
		}
		#endregion

		#region public decimal GetMaxExpireInRowFromRawMaterialDataSet(long PNFinishIn, long PNIn)
		/// <summary>
		/// Returns the full need of raw PNIn for finished PNFinishIn: finish Number×NumSPerLUnit
		/// times raw Number×NumSPerLUnit, rounded. If either row is missing it returns 0.
		/// </summary>
		public decimal GetMaxExpireInRowFromRawMaterialDataSet(long PNFinishIn, long PNIn)
		{
			decimal dNumMaxRaw;
			dNumMaxRaw = 0;
			DataRow[] drFinishSelectArray = null;
			DataRow[] drRawSelectArray = null;
			
			drFinishSelectArray = FinishProductDataSet.Tables["FinishProduct"].Select("PN = " + PNFinishIn);
			drRawSelectArray = RawMaterialDataSet.Tables["RawMaterial"].Select("PNFinish = " + PNFinishIn + " AND PN = " + PNIn);
			if ( drFinishSelectArray.Length != 0 && drRawSelectArray.Length != 0 )
			{
				dNumMaxRaw = System.Convert.ToDecimal(drFinishSelectArray[0]["Number"]) 
				* System.Convert.ToDecimal(drFinishSelectArray[0]["NumSPerLUnit"]) 
				* System.Convert.ToDecimal(drRawSelectArray[0]["Number"]) 
				* System.Convert.ToDecimal(drRawSelectArray[0]["NumSPerLUnit"]);
				dNumMaxRaw = System.Convert.ToDecimal(dNumMaxRaw.ToString(myClass.GetDecimalPlacesFormatString()));
			}
			return dNumMaxRaw;
		}
		#endregion

		#region private void fProduce_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		/// <summary>
		/// Unless myClass.m_bForceExitProgram is set, an unsaved form asks for confirmation before
		/// closing. In mode 0 it asks only when the finished-product grid has rows; in mode 1 it
		/// always asks. A saved form closes without asking.
		/// </summary>
		private void fProduce_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if ( myClass.m_bForceExitProgram == false )
			{
				string sMessage = "";
				if ( bIsSave == false )
				{
					if ( m_iMode == 0 )
					{
						sMessage = "คุณต้องการยกเลิกการผลิตสินค้า ใช่หรือไม่ ?";
					}
					else if ( m_iMode == 1 )
					{
						sMessage = "คุณต้องการยกเลิก การแก้ไข ใบผลิตสินค้า\n"
							+ "\nถ้าออกจากหน้าแก้ไขใบผลิตสินค้า โดยไม่มีการบันทึกการแก้ไข"
							+ "\nจะทำให้รายการผลิตสินค้าก่อนที่จะทำการแก้ไขนี้ถูกยกเลิกไปด้วย !"
							+ "\n\nคุณต้องการยกเลิก การแก้ไขรายการผลิตสินค้านี้ แน่ใจหรือไม่ ?";
					}
					if ( dtGFinishProduct.RowCount > 0 || m_iMode == 1 )
					{
				        if ( MessageBox.Show(sMessage, "Comfirm message", 
					            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
					            == DialogResult.Yes)
				        {
				        	e.Cancel = false;
				        } else {
							// Answering No keeps the form open and records the cancelled close in
							// myClass.m_bCancelExitProgram.
							e.Cancel = true;
							myClass.m_bCancelExitProgram = true;
				        }
					} else {
						e.Cancel = false;
					}
				} else {
					e.Cancel = false;
				}
			}
		}

		#endregion
		
		#region public void AddCostToRawMaterialTempDataSet(DataRow RawMaterialTempRowIn, decimal CostBVIn, decimal CostPercentVatIn, decimal NumberIn)
		/// <summary>
		/// Adds CostBVIn×NumberIn to SumCostBV and the cost raised by CostPercentVatIn percent,
		/// times NumberIn, to SumCostAV. For example, cost 100, percent 7 and number 3 add 300 and
		/// 321. Both columns must already hold numbers, not DBNull.
		/// </summary>
		public void AddCostToRawMaterialTempDataSet(DataRow RawMaterialTempRowIn, decimal CostBVIn, decimal CostPercentVatIn, decimal NumberIn)
		{
			decimal	dCost;
			dCost = 0;
			
			dCost = CostBVIn * ((100 + CostPercentVatIn) / 100);
			RawMaterialTempRowIn["SumCostBV"] = System.Convert.ToDecimal(RawMaterialTempRowIn["SumCostBV"]) + (CostBVIn * NumberIn);
			RawMaterialTempRowIn["SumCostAV"] = System.Convert.ToDecimal(RawMaterialTempRowIn["SumCostAV"]) + (dCost * NumberIn);
		}
		#endregion

		#region public void CalculateFinishProductCostBV(long PNFinishIn, out decimal CostBV, out decimal CostAV)
		/// <summary>
		/// Returns CostBV and CostAV for one unit of a finished product. For each raw row of
		/// PNFinishIn, Number×NumSPerLUnit is multiplied by that PN's unit cost in RawMaterialTemp.
		/// For example, 2×3 at CostBV 10 adds 60. Materials missing from RawMaterialTemp add
		/// nothing.
		/// </summary>
		public void CalculateFinishProductCostBV(long PNFinishIn, out decimal CostBV, out decimal CostAV)
		{
			DataRow[] drSelectArray = null;
			DataRow[] drTempSelectArray = null;
			long lPN = 0;
			decimal	dTotalForNumber;
			dTotalForNumber = 0;
			
			CostBV = 0;
			CostAV = 0;
			
			drSelectArray = RawMaterialDataSet.Tables["RawMaterial"].Select("PNFinish = " + PNFinishIn);
			for (int i=0; i < drSelectArray.Length; i++)
			{
				lPN = System.Convert.ToInt32(drSelectArray[i]["PN"]);
				dTotalForNumber = System.Convert.ToDecimal(drSelectArray[i]["Number"])
				 	* System.Convert.ToDecimal(drSelectArray[i]["NumSPerLUnit"]);
				
				drTempSelectArray = RawMaterialTempDataSet.Tables["RawMaterialTemp"].Select("PN = " + lPN);
				if ( drTempSelectArray.Length != 0 )
				{
					CostBV = CostBV + System.Convert.ToDecimal(drTempSelectArray[0]["CostBV"]) * dTotalForNumber;
					CostAV = CostAV + System.Convert.ToDecimal(drTempSelectArray[0]["CostAV"]) * dTotalForNumber;
				}
			}
		}
		#endregion

		#region public void AutoInsertToSellExpire(System.Data.SqlClient.SqlCommand myCommand, long SellNumberIn, long PNIn, DateTime ExpireIn, string LotNumberIn, decimal NumExpireIn)
		/// <summary>
		/// Loads SellD and SellExpire for the sale through the caller's command, so it runs on the
		/// caller's connection and transaction. It then spreads NumExpireIn over the SellD rows of
		/// PNIn in Item, SItem order. Each row is capped at its maximum minus what is already
		/// recorded, and an existing row with the same expiry and lot is added to before a new one
		/// is inserted.
		/// </summary>
		public void AutoInsertToSellExpire(System.Data.SqlClient.SqlCommand myCommand, long SellNumberIn, long PNIn, DateTime ExpireIn, string LotNumberIn, decimal NumExpireIn)
		{
			SqlDataAdapter myDataAdapter;
			DataRow[] drSelectArray = null;
			DataRow[] drSellELSelectArray = null;
			DataRow drReturnRow = null;
			long lType = 0;
			long lItem = 0;
			long lSItem = 0;
			decimal dNumSellDMaxRow;
			dNumSellDMaxRow = 0;
			decimal dNumSellDMustRow;
			dNumSellDMustRow = 0;
			DataSet SellDDataSet = new DataSet();
			DataSet SellExpireDataSet = new DataSet();
			decimal dTemp;
			dTemp = 0;
			bool bIsInsert = false;
			
			myCommand.CommandText = "SELECT * FROM SellD "
				+ " WHERE SellD.BranchNumber = " + myClass.BranchNumber + " AND SellD.SellNumber = " + SellNumberIn;
			myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = myCommand;
			SellDDataSet.Clear();
			myDataAdapter.Fill(SellDDataSet, "SellD");
			myDataAdapter.Dispose();
				
			myCommand.CommandText = "SELECT * FROM SellExpire "
				+ " WHERE SellExpire.BranchNumber = " + myClass.BranchNumber + " AND SellExpire.SellNumber = " + SellNumberIn;
			myDataAdapter = new SqlDataAdapter();
			myDataAdapter.SelectCommand = myCommand;
			SellExpireDataSet.Clear();
			myDataAdapter.Fill(SellExpireDataSet, "SellExpire");
			myDataAdapter.Dispose();
				
			drSelectArray = SellDDataSet.Tables["SellD"].Select("PN = " + PNIn, "Item ASC, SItem ASC");
			for (int isell=0; isell < drSelectArray.Length; isell++)
			{
				lType = System.Convert.ToInt32(drSelectArray[isell]["Type"]);
				lItem = System.Convert.ToInt32(drSelectArray[isell]["Item"]);
				lSItem = System.Convert.ToInt32(drSelectArray[isell]["SItem"]);
				
				dNumSellDMaxRow = GetMaxExpireInRowFromSellDDataSet(SellDDataSet, lItem, lSItem);
				dNumSellDMustRow = dNumSellDMaxRow - GetNumExpireInRowFromSellDDataSet(SellDDataSet, SellExpireDataSet, lItem, lSItem);
				// Rows already holding their maximum are skipped. For the others, dTemp is the
				// amount given to this row: all of its remaining room, or whatever is left of the
				// lot.
				if (dNumSellDMustRow > 0 )	// ถ้ายังต้องใส่อีก
				{
					if (NumExpireIn >= dNumSellDMustRow)
					{
						dTemp = dNumSellDMustRow;
						NumExpireIn = NumExpireIn - dNumSellDMustRow;
					} 
					else 
					{
						dTemp = NumExpireIn;
						NumExpireIn = 0;
					}
					bIsInsert = false;
					
					//********** Insert to SellExpire DataSet
					drSellELSelectArray = SellExpireDataSet.Tables["SellExpire"].Select("Item = " + lItem + " AND SItem = " + lSItem);
					for (int iel=0; iel < drSellELSelectArray.Length; iel++)
					{
						if ( ExpireIn == System.Convert.ToDateTime(drSellELSelectArray[iel]["Expire"]))
						{
							if ( LotNumberIn == System.Convert.ToString(drSellELSelectArray[iel]["LotNumber"]).TrimEnd(new char[]{}) )
							{
								dTemp = dTemp +  System.Convert.ToDecimal(drSellELSelectArray[iel]["Number"]);
								// The in-memory row is updated too, so totals computed later in
								// this call include the new amount.
								drSellELSelectArray[iel]["Number"] = dTemp;
								
								myCommand.CommandText = "UPDATE SellExpire "
									+ " SET Number = " + dTemp.ToString(myClass.GetDecimalPlacesFormatString()) 
									+ " WHERE SellExpire.BranchNumber = " + myClass.BranchNumber 
									+ " AND SellExpire.SellNumber = " + SellNumberIn 
									+ " AND SellExpire.Item = " + lItem 
									+ " AND SellExpire.SItem = " + lSItem 
									+ " AND SellExpire.Expire = '" + ExpireIn.Month.ToString() + "-" + ExpireIn.Day.ToString() + "-" + ExpireIn.Year.ToString() + "' "
									+ " AND SellExpire.LotNumber = @LotNumber";
								// The parameter is added just for this execution and removed
								// afterwards, so the reused command never holds two @LotNumber
								// entries. A null lot is stored as an empty string.
								myCommand.Parameters.AddWithValue("@LotNumber", LotNumberIn ?? "");
								myCommand.ExecuteNonQuery();	
								myCommand.Parameters.RemoveAt("@LotNumber");
								
								bIsInsert = true;
								// Stops after the first matching row, so the amount is added only
								// once.
								iel = drSellELSelectArray.Length;
							}
						}
					}
					if (!bIsInsert)
					{
						drReturnRow = SellExpireDataSet.Tables["SellExpire"].NewRow();
						drReturnRow["BranchNumber"] = myClass.BranchNumber;
						drReturnRow["SellNumber"] = SellNumberIn;
						drReturnRow["Item"] = lItem;
						drReturnRow["SItem"] = lSItem;
						drReturnRow["PN"] = PNIn;
						drReturnRow["Expire"] = ExpireIn;
						drReturnRow["LotNumber"] = LotNumberIn;
						drReturnRow["Number"] = dTemp;
						// The new row goes into the DataSet as well as the database, so later
						// checks of recorded totals see it.
						SellExpireDataSet.Tables["SellExpire"].Rows.Add(drReturnRow);
						
						myCommand.CommandText = "INSERT INTO SellExpire(BranchNumber,SellNumber,Item,SItem,PN,Expire,LotNumber,Number) "
							+ "VALUES(" + myClass.BranchNumber + "," + SellNumberIn + "," + lItem + "," + lSItem + "," + PNIn
							 	+ ",'" + ExpireIn.Month.ToString() + "-" + ExpireIn.Day.ToString() + "-" + ExpireIn.Year.ToString() + "'"
							 	+ ",@LotNumber"
								+ "," + dTemp.ToString(myClass.GetDecimalPlacesFormatString()) 
							 	+ ")";
						myCommand.Parameters.AddWithValue("@LotNumber", LotNumberIn ?? "");
						myCommand.ExecuteNonQuery();
						myCommand.Parameters.RemoveAt("@LotNumber");
					}
					
				}
				if ( NumExpireIn == 0 )
				{
					// Setting the index to the array length ends the loop once the lot is used up.
					isell = drSelectArray.Length;	// จบการทำงาน ถ้า ข้อมูล ไม่มีเหลือ
				}
			}
		}
		#endregion

		#region public decimal GetMaxExpireInRowFromSellDDataSet(DataSet SellDDataSet, long ItemIn, long SItemIn)
		/// <summary>
		/// Returns the most expiry quantity a SellD row can take: Number×NumSPerLUnit, rounded. For
		/// a sub-row (SItemIn &gt; 0) that figure is multiplied by the Number of the parent row
		/// with SItem 0. For example, 2×5 under a parent of 4 gives 40. If the row or the parent is
		/// missing, the result is 0.
		/// </summary>
		public decimal GetMaxExpireInRowFromSellDDataSet(DataSet SellDDataSet, long ItemIn, long SItemIn)
		{
			DataRow[] drSelectArray = null;
			decimal dNumberF;
			dNumberF = 0;
			decimal dNumberFNSPU;
			dNumberFNSPU = 0;
			decimal dTotalFDSelpU;
			dTotalFDSelpU = 0;
			decimal dNumberS;
			dNumberS = 0;
			decimal dNumberSTemp;
			dNumberSTemp = 0;

			if ( SItemIn > 0 )
			{
				drSelectArray = SellDDataSet.Tables["SellD"].Select("Item = " + ItemIn + " AND SItem = 0");
				if ( drSelectArray.Length != 0 )
				{
					dNumberS = System.Convert.ToDecimal(drSelectArray[0]["Number"]);
				}
			}

			drSelectArray = SellDDataSet.Tables["SellD"].Select("Item = " + ItemIn + " AND SItem = " + SItemIn);
			if ( drSelectArray.Length != 0 )
			{
				dNumberF = System.Convert.ToDecimal(drSelectArray[0]["Number"]);
				dNumberFNSPU = System.Convert.ToDecimal(drSelectArray[0]["NumSPerLUnit"]);
				dTotalFDSelpU = dNumberF * dNumberFNSPU;
				dTotalFDSelpU = System.Convert.ToDecimal(dTotalFDSelpU.ToString(myClass.GetDecimalPlacesFormatString()));

				if ( SItemIn > 0 )
				{
					dNumberSTemp = dTotalFDSelpU;

					dNumberSTemp = dNumberSTemp * dNumberS;
					dNumberSTemp = System.Convert.ToDecimal(dNumberSTemp.ToString(myClass.GetDecimalPlacesFormatString()));
					
					return dNumberSTemp;
				} 
				else 
				{
					return dTotalFDSelpU;
				}
			} else {
				return 0;
			}
		}
		#endregion
		
		#region public decimal GetNumExpireInRowFromSellDDataSet(DataSet SellDDataSet, DataSet SellExpireDataSet, long ItemIn, long SItemIn)
		/// <summary>
		/// Sums Number over the SellExpire rows for this Item and SItem, giving the quantity
		/// already recorded; with no rows the result is 0.
		/// </summary>
		public decimal GetNumExpireInRowFromSellDDataSet(DataSet SellDDataSet, DataSet SellExpireDataSet, long ItemIn, long SItemIn)
		{
			decimal dTotalExpire;
			dTotalExpire= 0;
			DataRow[] drSelectArray = null;
			
			drSelectArray = SellExpireDataSet.Tables["SellExpire"].Select("Item = " + ItemIn + " AND SItem = " + SItemIn);
			for (int i=0; i < drSelectArray.Length; i++)
			{
				dTotalExpire = dTotalExpire + System.Convert.ToDecimal(drSelectArray[i]["Number"]);
			}
			return dTotalExpire;
		}
		#endregion
		
		#region private void PrintProduceBill()
		/// <summary>
		/// Prints only when the selection dialog returns OK. The chosen options go to ProducePrint,
		/// its counters are reset, and single-element arrays name this branch and the document ID,
		/// read from lbID.Text after removing commas.
		/// </summary>
		private void PrintProduceBill()
		{
			fProducePrintSelect Form = new fProducePrintSelect();
			Form.myClass = myClass;
			Form.lLoginONumber = lLoginONumber;
			if ( Form.ShowDialog() == DialogResult.OK )
			{
				ProducePrint PrintObject = new ProducePrint();
				PrintObject.myClass = myClass;
				PrintObject.iPaperSize = Form.iPaperSize;
				PrintObject.bPrintFinishProductCost = Form.cbPrintProductFinishCost.Checked;
				PrintObject.bPrintRawMaterial = Form.cbPrintRawMaterial.Checked;
				PrintObject.bPrintSerialNumber = Form.cbPrintSerialNumber.Checked;
				PrintObject.iCountProduce = 0;
				PrintObject.iCountLine = 0;
				PrintObject.iCountPage = 0;
				PrintObject.iCountItem = 0;
				PrintObject.dTotalUnit = 0;
				PrintObject.lBranchNumberArray = new long [1];
				PrintObject.lIDArray = new long [1];
				PrintObject.lBranchNumberArray[0] = myClass.BranchNumber;
				PrintObject.lIDArray[0] = System.Convert.ToInt32(myClass.CutComma(lbID.Text));
				PrintObject.m_strPrinterName = Form.cbPrinter.Text;
				PrintObject.m_bPrintPreview = Form.cbPrintPreview.Checked;
				
				PrintObject.Print();
			}
		}
		#endregion
		
		#region protected override void Dispose( bool disposing )
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		
	}
}
