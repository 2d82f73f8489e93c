/*
 * Reads the branch's counted goods and their serials into CountDataSet and shows them in two
 * grids, and appends them to the open buy bill's tables when OK is pressed. Loading the form and
 * Refresh run the same query method. Clearing deletes the branch's counting rows in one
 * transaction and then refreshes. OK walks the "Count" table row by row, works out each line's
 * price, and writes the line into both the parent's BuyD and Product tables. It then adds the
 * line's serials from "CountSN" and has the parent recompute its totals.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Brings the goods counted on a mobile device for receiving (InventoryCountBuy: product and
	/// quantity in the small unit, InventoryCountBuySN: their serials, of this branch) into the buy
	/// bill fParent, as fInventoryCountSell does for a sale: each counted product becomes a line
	/// (Type 0, small unit) with the last buy price when the branch uses it (m_bUseLastBuyPrice,
	/// from the latest bill of the supplier lSupplierNumber when one is chosen), and its serials
	/// go onto the line. The counting data of the branch can be cleared.
	/// </summary>
	public partial class fInventoryCountBuy : System.Windows.Forms.Form
	{
		public fBuy fParent;
		public MyClass myClass;
		public long lLoginONumber = 0;
		/// <summary>
		/// When false, the last-price query is skipped, so PriceBD, both discounts, Price and
		/// SumPrice all stay zero on the new lines.
		/// </summary>
		public bool m_bUseLastBuyPrice = false;
		public long lSupplierNumber = 0;
		/// <summary>
		/// When 0, the net unit price is rounded to the decimal format before it is multiplied by
		/// the count; any other value multiplies the unrounded price.
		/// </summary>
		public int iCalculateAccurateSumPriceLine = 0;
		/// <summary>
		/// Holds the "Count" and "CountSN" tables. The grids are bound to them once, and every
		/// refresh refills the same tables in place.
		/// </summary>
		public DataSet CountDataSet = new DataSet();

		public System.Windows.Forms.Label lbNumberItems;
		public System.Windows.Forms.Label lbNumberItems2;
		private System.Windows.Forms.Button btRefresh;
		private System.Windows.Forms.Button btClearCountingData;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		public Janus.Windows.GridEX.GridEX dtG01;
		public Janus.Windows.GridEX.GridEX dtGSN;
		private System.ComponentModel.IContainer components = null;

		public fInventoryCountBuy()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void fInventoryCountBuy_Load(object sender, EventArgs e)
		{
			btRefreshClick();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the form; returning true stops the key from going on to the focused
			// control.
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void btRefresh_Click(object sender, EventArgs e)
		{
			btRefreshClick();
		}

		public void btRefreshClick()
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataAdapter myAdapter;
			try
			{
				myConnection.Open();
				myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
				myCommand.CommandText = "SELECT InventoryCountBuy.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',"
					+ "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',InventoryCountBuy.Number AS 'NumCount',RTRIM(Product.SUnit) AS 'SUnit',"
					+ "Product.Price1,CAST(Product.AllowDecimal AS BIT) AS 'AllowDecimal',Product.GrossWeight "
					+ "FROM InventoryCountBuy LEFT OUTER JOIN Product ON Product.PN = InventoryCountBuy.PN "
					+ "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
					+ "WHERE InventoryCountBuy.BranchNumber = @BranchNumber ORDER BY Product.Name ASC";
				myAdapter = new SqlDataAdapter(myCommand);
				// DataSet.Clear empties every table, "CountSN" too, so a refresh replaces the rows
				// rather than appending to them.
				CountDataSet.Clear();
				myAdapter.Fill(CountDataSet, "Count");
				myCommand.CommandText = "SELECT InventoryCountBuySN.PN,RTRIM(InventoryCountBuySN.SN) AS 'SN' FROM InventoryCountBuySN WHERE InventoryCountBuySN.BranchNumber = @BranchNumber ORDER BY InventoryCountBuySN.PN ASC, InventoryCountBuySN.SN ASC";
				myAdapter.Fill(CountDataSet, "CountSN");
				myAdapter.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// This runs whether or not the fill failed, because the catch only shows the message.
			myConnection.Close();
			// The grids are bound and captioned only the first time. If the first fill failed
			// before "Count" existed, binding is tried again on the next refresh.
			if (dtG01.DataSource == null && CountDataSet.Tables.Contains("Count"))
			{
				dtG01.SetDataBinding(CountDataSet, "Count");
				dtG01.RetrieveStructure();
				dtG01.RootTable.Columns["PN"].Caption = "ID";
				dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
				dtG01.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
				dtG01.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า";
				dtG01.RootTable.Columns["ProductColorName"].Caption = "สี";
				dtG01.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
				dtG01.RootTable.Columns["NumCount"].Caption = "จำนวนที่นับได้";
				dtG01.RootTable.Columns["NumCount"].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
				dtG01.RootTable.Columns["SUnit"].Caption = "หน่วย";
				// These columns are hidden but still read by btOK_Click for SellPrice,
				// AllowDecimal and GrossWeight.
				dtG01.RootTable.Columns["Price1"].Visible = false;
				dtG01.RootTable.Columns["AllowDecimal"].Visible = false;
				dtG01.RootTable.Columns["GrossWeight"].Visible = false;
				dtGSN.SetDataBinding(CountDataSet, "CountSN");
				dtGSN.RetrieveStructure();
				dtGSN.RootTable.Columns["PN"].Caption = "ID";
				dtGSN.RootTable.Columns["SN"].Caption = "Serial Number";
			}
			dtG01.AutoSizeColumns();
			dtGSN.AutoSizeColumns();
			lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
			lbNumberItems2.Text = dtGSN.RowCount.ToString() + " รายการ";
		}

		private void btClearCountingData_Click(object sender, EventArgs e)
		{
			// The default button is No, so pressing Enter does not delete.
			if (MessageBox.Show("คุณต้องการล้างข้อมูลการนับสินค้า ที่จะทำการซื้อเข้า\nของสาขานี้ ใช่หรือไม่ ?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				return;
			}
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlTransaction myTransaction = null;
			try
			{
				myConnection.Open();
				// Both deletes share one transaction, so the products and their serials are
				// cleared together or not at all.
				myTransaction = myConnection.BeginTransaction();
				myCommand.Transaction = myTransaction;
				myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
				myCommand.CommandText = "DELETE FROM InventoryCountBuy WHERE BranchNumber = @BranchNumber";
				myCommand.ExecuteNonQuery();
				myCommand.CommandText = "DELETE FROM InventoryCountBuySN WHERE BranchNumber = @BranchNumber";
				myCommand.ExecuteNonQuery();
				myTransaction.Commit();
				// Nulling the transaction after Commit means the rollback below only runs when a
				// step before the commit threw.
				myTransaction = null;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			if (myTransaction != null)
			{
				myTransaction.Rollback();
			}
			myConnection.Close();
			// Re-queries so the grids show the now empty tables.
			btRefreshClick();
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			if (dtG01.RowCount == 0)
			{
				MessageBox.Show("ไม่มีข้อมูลการนับสินค้า !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Each counted product is added as a row to both the bill lines (BuyD) and the
			// parent's Product table.
			DataTable tBuyD = fParent.BuyDDataSet.Tables["BuyD"];
			DataTable tProduct = fParent.ProductDataSet.Tables["Product"];
			DataTable tSN = fParent.BuySNDataSet.Tables["BuySN"];
			// A zero formatted with the decimal places, used as the discount string when no
			// earlier price exists.
			string strZero = 0m.ToString(myClass.GetDecimalPlacesFormatString());
			string strErrors = "";
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			try
			{
				myConnection.Open();
				foreach (DataRow c in CountDataSet.Tables["Count"].Rows)
				{
					long lPN = Convert.ToInt32(c["PN"]);
					// A null ProductName means the LEFT JOIN found no Product for this PN. The row
					// is reported and skipped, and so are its serials.
					if (c.IsNull("ProductName"))
					{
						strErrors += "ไม่พบสินค้า ID = " + lPN.ToString() + "\n";
						continue;
					}
					decimal dNumber = Convert.ToDecimal(c["NumCount"]);
					string strSUnit = Convert.ToString(c["SUnit"]).TrimEnd();
					decimal dPriceBD = 0, dDiscountCash = 0, dDiscountP = 0;
					string strDiscountP = strZero;
					if (m_bUseLastBuyPrice)
					{
						// Parameters are cleared for every row because @SupplierNumber is added
						// only conditionally, and adding names twice to one command would clash.
						myCommand.Parameters.Clear();
						myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
						myCommand.Parameters.AddWithValue("@PN", lPN);
						// Matching LUnit to the small unit picks only earlier lines bought in that
						// same unit.
						myCommand.Parameters.AddWithValue("@LUnit", strSUnit);
						myCommand.CommandText = "SELECT TOP 1 BuyD.PriceBD,BuyD.DiscountCash,RTRIM(BuyD.DiscountPString) AS 'DiscountPString' FROM BuyD LEFT OUTER JOIN Buy ON BuyD.BuyNumber = Buy.BuyNumber AND BuyD.BranchNumber = Buy.BranchNumber"
							+ " WHERE Buy.Status IS NULL AND BuyD.BranchNumber = @BranchNumber AND BuyD.PN = @PN AND BuyD.LUnit = @LUnit";
						if (lSupplierNumber != 0)
						{
							myCommand.CommandText += " AND Buy.SupplierNumber = @SupplierNumber";
							myCommand.Parameters.AddWithValue("@SupplierNumber", lSupplierNumber);
						}
						myCommand.CommandText += " ORDER BY Buy.CTime DESC";
						using (SqlDataReader r = myCommand.ExecuteReader())
						{
							if (r.Read())
							{
								dPriceBD = r.GetDecimal(0);
								dDiscountCash = r.GetDecimal(1);
								// A null discount string falls back to strZero so the percent
								// parses as 0.
								strDiscountP = r.IsDBNull(2) ? strZero : r.GetString(2);
								dDiscountP = myClass.GetRealDiscountPercentFromString(strDiscountP);
							}
						}
					}
					// Percent discount first, then cash discount per unit: PriceBD 100, DiscountP
					// 10, DiscountCash 5 gives 100 × 0.90 − 5 = 85.
					decimal dPrice = dPriceBD * ((100 - dDiscountP) / 100) - dDiscountCash;
					// With a two-decimal format and the flag at 0, a price of 33.3333 becomes
					// 33.33, so a count of 3 sums to 99.99; otherwise 33.3333 × 3 rounds to
					// 100.00.
					if (iCalculateAccurateSumPriceLine == 0)
					{
						dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
					}
					decimal dSumPrice = Convert.ToDecimal((dPrice * dNumber).ToString(myClass.GetDecimalPlacesFormatString()));
					// The stored unit price is always the rounded one, even when the sum was taken
					// from the unrounded price.
					dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
					// The next Item is one more than the highest Item already in the bill, or 1
					// for an empty bill; the serials below link to it.
					DataRow[] rows = tBuyD.Select("", "Item DESC");
					int iItem = rows.Length == 0 ? 1 : Convert.ToInt32(rows[0]["Item"]) + 1;
					// Column name and value pairs. Each target table receives only the names it
					// actually has as columns.
					object[] values = new object[] {
						"Type", 0, "Item", iItem, "SItem", 0, "LineText", DBNull.Value, "PN", lPN,
						"ProductCode", Convert.ToString(c["ProductCode"]).TrimEnd(), "Barcode", Convert.ToString(c["Barcode"]).TrimEnd(),
						"Name", Convert.ToString(c["ProductName"]).TrimEnd(), "ProductColorName", Convert.ToString(c["ProductColorName"]).TrimEnd(),
						"ProductSizeName", Convert.ToString(c["ProductSizeName"]).TrimEnd(), "Number", dNumber, "LUnit", strSUnit, "NumSPerLUnit", 1m,
						"PriceBD", dPriceBD, "DiscountCash", dDiscountCash, "DiscountPString", strDiscountP, "DiscountP", dDiscountP,
						"Price", dPrice, "SumPrice", dSumPrice, "SellPrice", c.IsNull("Price1") ? 0m : Convert.ToDecimal(c["Price1"]),
						"AllowDecimal", c.IsNull("AllowDecimal") ? false : Convert.ToBoolean(c["AllowDecimal"]),
						"GrossWeight", c.IsNull("GrossWeight") ? 0m : Convert.ToDecimal(c["GrossWeight"]) };
					foreach (DataTable t in new DataTable[] { tBuyD, tProduct })
					{
						DataRow row = t.NewRow();
						for (int k = 0; k < values.Length; k += 2)
						{
							if (t.Columns.Contains((string)values[k]))
							{
								row[(string)values[k]] = values[k + 1];
							}
						}
						t.Rows.Add(row);
					}
					// Serials are matched to the product through its PN, trimmed and uppercased.
					foreach (DataRow s in CountDataSet.Tables["CountSN"].Select("PN = " + lPN))
					{
						string strSN = Convert.ToString(s["SN"]).TrimEnd().ToUpper();
						// Single quotes are doubled so the serial stays one literal in the
						// DataTable filter. Serials added earlier in this loop are also found, so
						// a repeat within the count data is reported too.
						if (tSN.Select("PN = " + lPN + " AND SN = '" + strSN.Replace("'", "''") + "'").Length > 0)
						{
							strErrors += "Serial " + strSN + " ซ้ำกับที่เคยมีอยู่ในบิลนี้อยู่แล้ว !\n";
							continue;
						}
						DataRow rowSN = tSN.NewRow();
						rowSN["Item"] = iItem;
						rowSN["SItem"] = 0;
						rowSN["PN"] = lPN;
						rowSN["SN"] = strSN;
						tSN.Rows.Add(rowSN);
					}
				}
			}
			catch (Exception ex)
			{
				// An exception ends the loop; lines already added stay in the bill and the message
				// joins the other errors.
				strErrors += ex.Message;
			}
			myConnection.Close();
			fParent.lbLastInputItem.Text = "เพิ่มข้อมูลจากการตรวจนับสินค้า ";
			fParent.dtGProduct.AutoSizeColumns();
			if (fParent.dtGProduct.RowCount > 0)
			{
				// Moves the parent grid to its last row, the most recently added line.
				fParent.dtGProduct.Row = fParent.dtGProduct.RowCount - 1;
			}
			// Rebuilds the bill totals from the newly added lines.
			fParent.CalculateSumMoney();
			fParent.lbNumberItems.Text = fParent.dtGProduct.RowCount.ToString() + " รายการ";
			if (strErrors != "")
			{
				MessageBox.Show(strErrors, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// Setting DialogResult closes the form when it is shown modally; the errors have
			// already been shown above.
			DialogResult = DialogResult.OK;
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
