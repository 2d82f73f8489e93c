/*
 * Searches productions and feeds the detail grids in a chain: SearchProduce fills the production
 * grid, ShowProduceDetail reads six detail tables for the current production, and
 * ShowFinishProductDetail filters the cached serial and lot rows of the current finished product.
 * ShowFinishProductDetail then refreshes the raw-material panes. A selection change in either grid
 * restarts the chain at its level. Each step clears its target tables first, so an empty grid or a
 * failed read never shows rows of an earlier production. The DataSet fields are the state shared
 * between steps: the second step caches all rows of a production, and the third only copies from
 * that cache without querying the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// The search of the production list and the loading of the selected production's finished
	/// products, raw materials and their serials / expiry lots into the detail grids.
	/// </summary>
	public partial class fProduceDetail
	{
		/// <summary>
		/// The button runs the same search that other code can call through the public
		/// SearchProduce.
		/// </summary>
		private void btSearch_Click(object sender, System.EventArgs e)
		{
			SearchProduce();
		}

		/// <summary>
		/// Joins filters with AND. Starting from "" and adding "A" gives "A"; adding "B" then gives
		/// "A AND B".
		/// </summary>
		private static void AddCondition(ref string sCondition, string sAdd)
		{
			if (sCondition != "")
			{
				sCondition += " AND ";
			}
			sCondition += sAdd;
		}

		/// <summary>Fills the production grid with the productions that match the search fields.</summary>
		public void SearchProduce()
		{
			// The connection is never opened here; SqlDataAdapter.Fill opens and closes a closed
			// connection itself.
			SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand MyCommand = MyConnection.CreateCommand();
			string sCondition = "";
			long lValue;

			// Index 0 of the date-type box filters on the document date; any other index filters
			// on the creation time.
			string sDateColumn = cbDateType.SelectedIndex == 0 ? "Produce.DocDate" : "Produce.CTime";
			// The date range is always added first, so sCondition is never empty and the WHERE
			// clause below is always valid.
			AddCondition(ref sCondition, "(" + sDateColumn + " >= @StartDate AND " + sDateColumn + " < @EndDate)");
			MyCommand.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
			// The end bound is the day after the chosen end date, compared with "<". With the same
			// day as start and end, every time from that midnight up to the next midnight matches,
			// which covers CTime values that carry a time of day.
			MyCommand.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1));
			// Index 0 adds no branch filter. Otherwise the branch number is the text before the
			// first '-'; for example "12 - X" gives 12.
			if (cbBranchName.SelectedIndex > 0)
			{
				AddCondition(ref sCondition, "Produce.BranchNumber = @BranchNumber");
				MyCommand.Parameters.AddWithValue("@BranchNumber", Convert.ToInt32(cbBranchName.Text.Split('-')[0].Trim()));
			}
			// The text goes through myClass.CutComma before parsing. Text that does not parse, and
			// zero, add no document-number filter. lValue is reused for the ID test below.
			if (long.TryParse(myClass.CutComma(tbDocNumber.Text), out lValue) && lValue != 0)
			{
				AddCondition(ref sCondition, "Produce.DocNumber = @DocNumber");
				MyCommand.Parameters.AddWithValue("@DocNumber", lValue);
			}
			if (long.TryParse(myClass.CutComma(tbID.Text), out lValue) && lValue != 0)
			{
				AddCondition(ref sCondition, "Produce.ID = @ID");
				MyCommand.Parameters.AddWithValue("@ID", lValue);
			}
			if (tbComment.Text.Trim() != "")
			{
				// The wildcards are joined in SQL around the parameter, so the text matches
				// anywhere in the comment. A % or _ typed by the user also acts as a LIKE
				// wildcard.
				AddCondition(ref sCondition, "Produce.Comment LIKE N'%' + @Comment + N'%'");
				MyCommand.Parameters.AddWithValue("@Comment", tbComment.Text.Trim());
			}
			// Index 1 keeps productions whose Status is NULL and index 2 those with Status 1; any
			// other index adds no status filter.
			if (cbStatus.SelectedIndex == 1)
			{
				AddCondition(ref sCondition, "Produce.Status IS NULL");
			}
			else if (cbStatus.SelectedIndex == 2)
			{
				AddCondition(ref sCondition, "Produce.Status = 1");
			}
			if (tbFinishProductName.Text.Trim() != "")
			{
				// The correlated EXISTS keeps each production once, however many of its finished
				// products match the name.
				AddCondition(ref sCondition, "EXISTS (SELECT * FROM ProduceFinishProduct F LEFT OUTER JOIN Product P ON F.PN = P.PN WHERE F.BranchNumber = Produce.BranchNumber AND F.ID = Produce.ID AND P.Name LIKE N'%' + @FinishProductName + N'%')");
				MyCommand.Parameters.AddWithValue("@FinishProductName", tbFinishProductName.Text.Trim());
			}
			if (tbFinishProductSN.Text.Trim() != "")
			{
				// A serial must match exactly after trimming and upper-casing the input; this
				// differs from the partial match used for names.
				AddCondition(ref sCondition, "EXISTS (SELECT * FROM ProduceFinishProductSN S WHERE S.BranchNumber = Produce.BranchNumber AND S.ID = Produce.ID AND S.SN = @FinishProductSN)");
				MyCommand.Parameters.AddWithValue("@FinishProductSN", tbFinishProductSN.Text.Trim().ToUpper());
			}
			if (tbRawMaterialProductName.Text.Trim() != "")
			{
				AddCondition(ref sCondition, "EXISTS (SELECT * FROM ProduceRawMaterial R LEFT OUTER JOIN Product P ON R.PN = P.PN WHERE R.BranchNumber = Produce.BranchNumber AND R.ID = Produce.ID AND P.Name LIKE N'%' + @RawMaterialName + N'%')");
				MyCommand.Parameters.AddWithValue("@RawMaterialName", tbRawMaterialProductName.Text.Trim());
			}
			if (tbRawMaterialSN.Text.Trim() != "")
			{
				AddCondition(ref sCondition, "EXISTS (SELECT * FROM ProduceRawMaterialSN S WHERE S.BranchNumber = Produce.BranchNumber AND S.ID = Produce.ID AND S.SN = @RawMaterialSN)");
				MyCommand.Parameters.AddWithValue("@RawMaterialSN", tbRawMaterialSN.Text.Trim().ToUpper());
			}

			// The LEFT joins keep productions whose branch or officer row is missing, with a NULL
			// name. The rows are sorted by branch and then by ID.
			MyCommand.CommandText = "SELECT " +
									"Produce.BranchNumber," +
									"RTRIM(Branch.BranchName) AS 'BranchName'," +
									"Produce.ID," +
									"Produce.DocNumber," +
									"Produce.EditCount," +
									"Produce.DocDate," +
									"Produce.CostBV," +
									"Produce.CostAV," +
									"RTRIM(Produce.Comment) AS 'Comment'," +
									"Produce.Status," +
									"RTRIM(COff.Name) AS 'COName'," +
									"Produce.CTime," +
									"RTRIM(UOff.Name) AS 'UOName'," +
									"Produce.UTime " +
									"FROM Produce " +
									"LEFT OUTER JOIN Branch ON Produce.BranchNumber = Branch.BranchNumber " +
									"LEFT OUTER JOIN Officer COff ON Produce.CONumber = COff.OfficerNumber " +
									"LEFT OUTER JOIN Officer UOff ON Produce.UONumber = UOff.OfficerNumber " +
									"WHERE " + sCondition + " ORDER BY Produce.BranchNumber ASC,Produce.ID ASC";
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// Rows are cleared before Fill, because Fill would otherwise add the new rows to
				// those of the last search.
				this.ProduceDataSet.Tables["Produce"].Rows.Clear();
				new SqlDataAdapter(MyCommand).Fill(this.ProduceDataSet, "Produce");
			}
			catch (Exception ex)
			{
				// On failure the cursor is reset and the method returns before ShowProduceDetail,
				// so the detail grids keep their previous rows.
				this.Cursor = Cursors.Default;
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.Cursor = Cursors.Default;
			dtGProduce.AutoSizeColumns();
			lbNumberItems.Text = dtGProduce.RowCount.ToString() + " รายการ";
			// Refreshes the detail panes for whichever production row is current after the new
			// fill.
			ShowProduceDetail();
		}

		private void dtGProduce_SelectionChanged(object sender, System.EventArgs e)
		{
			ShowProduceDetail();
		}

		/// <summary>Reads the finished products, raw materials, serials and lots of the current production.</summary>
		private void ShowProduceDetail()
		{
			// All six detail tables are cleared first, so no selection or a failed query leaves no
			// stale rows behind.
			FinishProductDataSet.Tables["FinishProduct"].Rows.Clear();
			FinishProductSNDataSet.Tables["FinishProductSN"].Rows.Clear();
			FinishProductExpireDataSet.Tables["FinishProductExpire"].Rows.Clear();
			RawMaterialDataSet.Tables["RawMaterial"].Rows.Clear();
			RawMaterialSNDataSet.Tables["RawMaterialSN"].Rows.Clear();
			RawMaterialExpireDataSet.Tables["RawMaterialExpire"].Rows.Clear();
			// Detail is only read when the grid has rows and a row is current.
			if (dtGProduce.RowCount > 0 && dtGProduce.Row >= 0)
			{
				SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
				SqlCommand MyCommand = MyConnection.CreateCommand();
				// The branch and ID of the current row form the key that every detail query below
				// uses.
				MyCommand.Parameters.AddWithValue("@BranchNumber", Convert.ToInt32(dtGProduce.GetRow(dtGProduce.Row).Cells["BranchNumber"].Value));
				MyCommand.Parameters.AddWithValue("@ID", Convert.ToInt32(dtGProduce.GetRow(dtGProduce.Row).Cells["ID"].Value));
				// The six queries share one command and its two parameters, each filling its own
				// DataSet. If one throws, the later ones are skipped and the earlier ones keep
				// their rows.
				try
				{
					// CostAV is computed as CostBV * ((100 + CostPercentVat) / 100); for example,
					// a CostBV of 100 at 7 percent gives 107.
					MyCommand.CommandText = "SELECT ProduceFinishProduct.Item,ProduceFinishProduct.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name'," +
						"RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',ProduceFinishProduct.Number,RTRIM(ProduceFinishProduct.LUnit) AS 'LUnit'," +
						"ProduceFinishProduct.CostBV,ProduceFinishProduct.CostBV * ((100 + ProduceFinishProduct.CostPercentVat)/100) AS 'CostAV' " +
						"FROM ProduceFinishProduct LEFT OUTER JOIN Product ON ProduceFinishProduct.PN = Product.PN " +
						"LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " +
						"WHERE ProduceFinishProduct.BranchNumber = @BranchNumber AND ProduceFinishProduct.ID = @ID ORDER BY ProduceFinishProduct.Item ASC";
					new SqlDataAdapter(MyCommand).Fill(FinishProductDataSet, "FinishProduct");
					MyCommand.CommandText = "SELECT ProduceFinishProductSN.PN,RTRIM(ProduceFinishProductSN.SN) AS 'SN',ProduceFinishProductSN.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' " +
						"FROM ProduceFinishProductSN LEFT OUTER JOIN ProductColor ON ProduceFinishProductSN.ProductColorID = ProductColor.ID " +
						"WHERE ProduceFinishProductSN.BranchNumber = @BranchNumber AND ProduceFinishProductSN.ID = @ID";
					new SqlDataAdapter(MyCommand).Fill(FinishProductSNDataSet, "FinishProductSN");
					MyCommand.CommandText = "SELECT PN,Number,Expire,RTRIM(LotNumber) AS 'LotNumber' FROM ProduceFinishProductExpire WHERE BranchNumber = @BranchNumber AND ID = @ID";
					new SqlDataAdapter(MyCommand).Fill(FinishProductExpireDataSet, "FinishProductExpire");
					// The raw-material rows carry PNFinish, which ties each raw material to the
					// finished product it was used for.
					MyCommand.CommandText = "SELECT ProduceRawMaterial.PNFinish,ProduceRawMaterial.Item,ProduceRawMaterial.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name'," +
						"RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',ProduceRawMaterial.Number,RTRIM(ProduceRawMaterial.LUnit) AS 'LUnit' " +
						"FROM ProduceRawMaterial LEFT OUTER JOIN Product ON ProduceRawMaterial.PN = Product.PN " +
						"LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID " +
						"WHERE ProduceRawMaterial.BranchNumber = @BranchNumber AND ProduceRawMaterial.ID = @ID";
					new SqlDataAdapter(MyCommand).Fill(RawMaterialDataSet, "RawMaterial");
					MyCommand.CommandText = "SELECT ProduceRawMaterialSN.PNFinish,ProduceRawMaterialSN.PN,RTRIM(ProduceRawMaterialSN.SN) AS 'SN',ProduceRawMaterialSN.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' " +
						"FROM ProduceRawMaterialSN LEFT OUTER JOIN ProductColor ON ProduceRawMaterialSN.ProductColorID = ProductColor.ID " +
						"WHERE ProduceRawMaterialSN.BranchNumber = @BranchNumber AND ProduceRawMaterialSN.ID = @ID";
					new SqlDataAdapter(MyCommand).Fill(RawMaterialSNDataSet, "RawMaterialSN");
					MyCommand.CommandText = "SELECT PNFinish,PN,Number,Expire,RTRIM(LotNumber) AS 'LotNumber' FROM ProduceRawMaterialExpire WHERE BranchNumber = @BranchNumber AND ID = @ID";
					new SqlDataAdapter(MyCommand).Fill(RawMaterialExpireDataSet, "RawMaterialExpire");
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// This runs whether or not a row was read, so the count label also shows zero items
			// after a clear.
			dtGFinishProduct.AutoSizeColumns();
			lbNumberItemsFinishProduct.Text = dtGFinishProduct.RowCount.ToString() + " รายการ";
			// Passes the chain on to the current finished product.
			ShowFinishProductDetail();
		}

		private void dtGFinishProduct_SelectionChanged(object sender, System.EventArgs e)
		{
			ShowFinishProductDetail();
		}

		/// <summary>The serials, lots and raw materials of the current finished product.</summary>
		private void ShowFinishProductDetail()
		{
			FinishProductSNShowDataSet.Tables["FinishProductSN"].Rows.Clear();
			FinishProductExpireShowDataSet.Tables["FinishProductExpire"].Rows.Clear();
			if (dtGFinishProduct.RowCount > 0 && dtGFinishProduct.Row >= 0)
			{
				// PN is converted to an integer and back to text, so the filter is a plain numeric
				// expression such as "PN = 42".
				string sPN = Convert.ToInt32(dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells["PN"].Value).ToString();
				// Select reads only the cached rows of this production, sorted by serial.
				// Rows.Add(ItemArray) copies the values by position, so the show table's columns
				// must be in the same order as the source table's.
				foreach (DataRow r in FinishProductSNDataSet.Tables["FinishProductSN"].Select("PN = " + sPN, "SN ASC"))
				{
					FinishProductSNShowDataSet.Tables["FinishProductSN"].Rows.Add(r.ItemArray);
				}
				// Lots are filtered the same way and sorted by expiry date.
				foreach (DataRow r in FinishProductExpireDataSet.Tables["FinishProductExpire"].Select("PN = " + sPN, "Expire ASC"))
				{
					FinishProductExpireShowDataSet.Tables["FinishProductExpire"].Rows.Add(r.ItemArray);
				}
			}
			dtGFinishProductSN.AutoSizeColumns();
			dtGFinishProductExpire.AutoSizeColumns();
			// The count shows serials when myClass.bCanUseSerial is true, and expiry lots
			// otherwise.
			lbNumberItemsFinishProductSN.Text = (myClass.bCanUseSerial ? dtGFinishProductSN.RowCount : dtGFinishProductExpire.RowCount).ToString() + " รายการ";
			// The three raw-material panes are refreshed after every finished-product change, in
			// this order.
			ShowRawMaterial();
			ShowRawMaterialSN();
			ShowRawMaterialExpire();
		}
	}
}
