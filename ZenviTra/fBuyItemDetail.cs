/*
 * Lists the product lines of purchases for the current branch in a GridEX grid and, in picker
 * mode, copies the chosen lines into the owning credit-note form. The load handler sets the date
 * range and runs the first search. SearchClick fills BuyItemDataSet, and the grid is bound to it
 * only once. OKClick checks the selection against fPCNSupplier's existing lines. It then reads
 * each product's bought quantity and cost from BuyStock and its already-credited quantity from
 * CNSupplierD. Finally it appends rows to fPCNSupplier's "Product" table and refreshes that form's
 * totals. myClass must be set before the form loads, and fPCNSupplier must be set before OK can
 * run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Purchases by item: the product lines of the buy bills in use that match the search (date
	/// range, supplier, doc number, bill number, product). Opened from the menu Buy > Buy Item View
	/// (m_iMode 0) it is a list; opened from fCNSupplier (m_iMode 1) it picks the lines of one
	/// purchase to return: OK puts the purchase on the credit note (lBuyNumber, doc and bill
	/// numbers, date, supplier) and each picked product on its lines with the quantity bought,
	/// the quantity earlier notes returned and the average cost, as fCNSupplier loads them.
	/// </summary>
	public partial class fBuyItemDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the connection string, the branch number that filters every query, and the
		/// decimal format strings used for display and rounding.
		/// </summary>
		public MyClass myClass;
		public long lLoginONumber = 0;
		/// <summary>
		/// 0 = the menu's list, 1 = picker for fPCNSupplier.
		/// </summary>
		public int m_iMode = 0;
		/// <summary>
		/// Only OKClick uses this form, and it reads and writes its fields. Its ProductDataSet must
		/// already hold a "Product" table.
		/// </summary>
		public fCNSupplier fPCNSupplier;
		/// <summary>
		/// Holds the single table "BuyItem". Each search clears and refills it, so the grid's
		/// one-time binding stays valid.
		/// </summary>
		public DataSet BuyItemDataSet = new DataSet();

		private System.Windows.Forms.Label lbStartDate;
		public System.Windows.Forms.DateTimePicker dpStartDate;
		private System.Windows.Forms.Label lbEndDate;
		public System.Windows.Forms.DateTimePicker dpEndDate;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbSupplierName;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tbDocNumber;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox tbBillNumber;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox tbProductName;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		public Janus.Windows.GridEX.GridEX dtG01;
		private System.ComponentModel.IContainer components = null;

		public fBuyItemDetail()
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

		/// <summary>
		/// Sets the date range and runs a search at once, so the grid is already filled when the
		/// form appears.
		/// </summary>
		private void fBuyItemDetail_Load(object sender, EventArgs e)
		{
			DateTime dtNow = DateTime.Now;
			// The start date defaults to the first day of the current month. In picker mode this
			// value is replaced, so the end date the caller set is kept and the start falls three
			// months earlier on the same day of the month.
			dpStartDate.Value = new DateTime(dtNow.Year, dtNow.Month, 1);
			if (m_iMode == 0)
			{
				dpEndDate.Value = dtNow;
			}
			else
			{
				// the picker looks back from the credit note's purchase date
				dpStartDate.Value = dpEndDate.Value.AddMonths(-3);
			}
			// Picker actions need fPCNSupplier, so OK is shown only in mode 1; the row
			// double-click handler checks the mode for the same reason.
			btOK.Visible = (m_iMode == 1);
			SearchClick();
		}

		/// <summary>
		/// Escape closes the form whichever control has focus. The key is read from the message's
		/// WParam.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void btSearch_Click(object sender, EventArgs e)
		{
			SearchClick();
		}

		/// <summary>
		/// Builds one SELECT from a fixed base and appends an AND clause for each filter that has
		/// text. All user values go in as parameters, not into the SQL string.
		/// </summary>
		private void SearchClick()
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			this.Cursor = Cursors.WaitCursor;
			// The WHERE tests on Buy columns drop the BuyD rows that have no matching Buy, so that
			// join behaves like an inner join. Only purchases with a NULL Status and lines with a
			// positive PN are listed.
			myCommand.CommandText = "SELECT Buy.BuyNumber,Buy.DocNumber,RTRIM(Buy.BillNumber) AS 'BillNumber',Buy.DateTime,Buy.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',"
				+ "BuyD.Item,BuyD.SItem,BuyD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',"
				+ "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',BuyD.Number,RTRIM(BuyD.LUnit) AS 'LUnit',BuyD.NumSPerLUnit,"
				+ "BuyD.Price,BuyD.SumPrice,RTRIM(Product.SUnit) AS 'SUnit',CAST(Product.AllowDecimal AS BIT) AS 'AllowDecimal' "
				+ "FROM BuyD LEFT OUTER JOIN Buy ON BuyD.BranchNumber = Buy.BranchNumber AND BuyD.BuyNumber = Buy.BuyNumber "
				+ "LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber "
				+ "LEFT OUTER JOIN Product ON BuyD.PN = Product.PN "
				+ "LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID "
				+ "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID "
				+ "WHERE Buy.BranchNumber = @BranchNumber AND Buy.Status IS NULL AND BuyD.PN > 0 "
				+ "AND Buy.DateTime >= @StartDate AND Buy.DateTime <= @EndDate";
			myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
			myCommand.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
			// Takes in the whole end day: a picked day D becomes midnight of D+1 minus 10 ms,
			// which is just before the next day starts.
			myCommand.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1).AddMilliseconds(-10));
			if (tbSupplierName.Text.Trim() != "")
			{
				// Wildcards on both sides give a substring match. Any % or _ typed by the user
				// still acts as a LIKE wildcard.
				myCommand.CommandText += " AND Supplier.Name LIKE N'%' + @SupplierName + N'%'";
				myCommand.Parameters.AddWithValue("@SupplierName", tbSupplierName.Text.Trim());
			}
			int iDocNumber;
			// The doc number filter applies only when the text parses as a nonzero int. Blank, 0
			// or non-numeric text applies no doc filter.
			if (int.TryParse(tbDocNumber.Text.Trim(), out iDocNumber) && iDocNumber != 0)
			{
				myCommand.CommandText += " AND Buy.DocNumber = @DocNumber";
				myCommand.Parameters.AddWithValue("@DocNumber", iDocNumber);
			}
			if (tbBillNumber.Text.Trim() != "")
			{
				myCommand.CommandText += " AND Buy.BillNumber LIKE N'%' + @BillNumber + N'%'";
				myCommand.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text.Trim());
			}
			if (tbProductName.Text.Trim() != "")
			{
				myCommand.CommandText += " AND Product.Name LIKE N'%' + @ProductName + N'%'";
				myCommand.Parameters.AddWithValue("@ProductName", tbProductName.Text.Trim());
			}
			// Keeps the lines of each purchase together in item order, oldest purchase first.
			myCommand.CommandText += " ORDER BY Buy.DateTime ASC, Buy.BuyNumber ASC, BuyD.Item ASC, BuyD.SItem ASC";
			try
			{
				myConnection.Open();
				SqlDataAdapter myAdapter = new SqlDataAdapter(myCommand);
				// Clear happens only after the connection opens. If Open fails, the previous
				// results stay on screen.
				BuyItemDataSet.Clear();
				myAdapter.Fill(BuyItemDataSet, "BuyItem");
				myAdapter.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			myConnection.Close();
			// Columns are retrieved and formatted on the first successful fill only. If that first
			// search fails, the table is never created and binding waits for a later search.
			if (dtG01.DataSource == null && BuyItemDataSet.Tables.Contains("BuyItem"))
			{
				dtG01.SetDataBinding(BuyItemDataSet, "BuyItem");
				dtG01.RetrieveStructure();
				ChangeGridFormat();
				ChangeColumnCaption();
			}
			dtG01.AutoSizeColumns();
			// Shows the row count, followed by a Thai word meaning items.
			lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Indexes the columns by name, so it must run after RetrieveStructure. The hidden columns
		/// SupplierNumber, SUnit and AllowDecimal are still read from the row cells by OKClick.
		/// </summary>
		private void ChangeGridFormat()
		{
			foreach (string s in new string[] { "Number", "NumSPerLUnit", "Price", "SumPrice" })
			{
				dtG01.RootTable.Columns[s].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
				dtG01.RootTable.Columns[s].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			}
			dtG01.RootTable.Columns["DateTime"].FormatString = "dd MMMM yyyy";
			dtG01.RootTable.Columns["SupplierNumber"].Visible = false;
			dtG01.RootTable.Columns["SItem"].Visible = false;
			dtG01.RootTable.Columns["SUnit"].Visible = false;
			dtG01.RootTable.Columns["AllowDecimal"].Visible = false;
		}

		/// <summary>
		/// Columns not named here keep their field names as captions.
		/// </summary>
		private void ChangeColumnCaption()
		{
			dtG01.RootTable.Columns["BuyNumber"].Caption = "Buy ID";
			dtG01.RootTable.Columns["DocNumber"].Caption = "Doc Number";
			dtG01.RootTable.Columns["BillNumber"].Caption = "บิลเลขที่";
			dtG01.RootTable.Columns["DateTime"].Caption = "วันที่";
			dtG01.RootTable.Columns["SupplierName"].Caption = "ผู้จำหน่าย";
			dtG01.RootTable.Columns["Item"].Caption = "ลำดับ";
			dtG01.RootTable.Columns["PN"].Caption = "ID";
			dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
			dtG01.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
			dtG01.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
			dtG01.RootTable.Columns["ProductColorName"].Caption = "สี";
			dtG01.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
			dtG01.RootTable.Columns["Number"].Caption = "จำนวน";
			dtG01.RootTable.Columns["LUnit"].Caption = "หน่วย";
			dtG01.RootTable.Columns["NumSPerLUnit"].Caption = "จำนวนต่อหน่วย";
			dtG01.RootTable.Columns["Price"].Caption = "ราคาทุนหลังลด";
			dtG01.RootTable.Columns["SumPrice"].Caption = "จำนวนเงิน";
		}

		private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			if (m_iMode == 1)
			{
				OKClick();
			}
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			OKClick();
		}

		/// <summary>
		/// Checks three things in order: that something is selected, that all selected rows come
		/// from one purchase, and that this purchase agrees with the lines already on the note.
		/// Only then does it copy the purchase header and add the lines.
		/// </summary>
		private void OKClick()
		{
			if (dtG01.SelectedItems.Count == 0)
			{
				MessageBox.Show("กรุณาเลือกรายการสินค้าที่ต้องการลดหนี้ ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// BuyNumber is converted with ToInt32 and widened to long. The same conversion is used
			// for each row compared below.
			long lBuyNumber = Convert.ToInt32(dtG01.GetRow(dtG01.SelectedItems[0].Position).Cells["BuyNumber"].Value);
			for (int i = 1; i < dtG01.SelectedItems.Count; i++)
			{
				if (Convert.ToInt32(dtG01.GetRow(dtG01.SelectedItems[i].Position).Cells["BuyNumber"].Value) != lBuyNumber)
				{
					MessageBox.Show("กรุณาเลือกรายการสินค้า จากใบซื้อเพียง 1 ใบ เท่านั้น !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			DataTable tProduct = fPCNSupplier.ProductDataSet.Tables["Product"];
			// A note that already has lines is bound to its purchase. An empty note, or one whose
			// lBuyNumber is 0, can take any purchase, which then replaces lBuyNumber.
			if (fPCNSupplier.lBuyNumber != 0 && fPCNSupplier.lBuyNumber != lBuyNumber && tProduct.Rows.Count > 0)
			{
				MessageBox.Show("ใบลดหนี้นี้อ้างอิงใบซื้อ Buy ID = " + fPCNSupplier.lBuyNumber.ToString() + " อยู่แล้ว\nกรุณาเลือกรายการสินค้า จากใบซื้อเดียวกัน !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// All selected rows share one purchase, so the first row supplies the header fields
			// for all of them.
			Janus.Windows.GridEX.GridEXRow first = dtG01.GetRow(dtG01.SelectedItems[0].Position);
			fPCNSupplier.lBuyNumber = lBuyNumber;
			fPCNSupplier.tbBuyDocNo.Text = Convert.ToString(first.Cells["DocNumber"].Value);
			fPCNSupplier.tbBuyBillNumber.Text = Convert.ToString(first.Cells["BillNumber"].Value).TrimEnd();
			fPCNSupplier.dpBuyDate.Value = Convert.ToDateTime(first.Cells["DateTime"].Value);
			fPCNSupplier.lSupplierNumber = Convert.ToInt32(first.Cells["SupplierNumber"].Value);
			fPCNSupplier.lbSupplierName.Text = Convert.ToString(first.Cells["SupplierName"].Value).TrimEnd();

			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataReader myReader;
			try
			{
				myConnection.Open();
				// the first lines of a note bring the purchase's price before VAT, its VAT and the credit already taken on it
				if (tProduct.Rows.Count == 0)
				{
					// These parameters serve this header query only. The loop clears them and adds
					// its own.
					myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
					myCommand.Parameters.AddWithValue("@BuyNumber", lBuyNumber);
					myCommand.CommandText = "SELECT Buy.PriceBV,Buy.PercentVat,Buy.VatType,(SELECT SUM(CNSupplier.PriceBV) FROM CNSupplier WHERE CNSupplier.Status IS NULL AND CNSupplier.BranchNumber = Buy.BranchNumber AND CNSupplier.BuyNumber = Buy.BuyNumber) AS 'CNMoneyUsed' FROM Buy WHERE Buy.BranchNumber = @BranchNumber AND Buy.BuyNumber = @BuyNumber";
					myReader = myCommand.ExecuteReader();
					if (myReader.Read())
					{
						fPCNSupplier.lbOldPrice.Text = myReader.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
						fPCNSupplier.m_dPercentVat = myReader.GetDecimal(1);
						fPCNSupplier.cbVatType.SelectedIndex = myReader.GetInt32(2);
						// The tax selector is set to index 1 whenever the purchase's VAT rate is
						// above zero.
						fPCNSupplier.cbHaveTax.SelectedIndex = (myReader.GetDecimal(1) > 0) ? 1 : 0;
						// SUM over no matching notes returns NULL, which is shown as zero.
						fPCNSupplier.lbCNMoneyUsed.Text = (myReader.IsDBNull(3) ? 0m : myReader.GetDecimal(3)).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
					}
					myReader.Close();
				}
				for (int i = 0; i < dtG01.SelectedItems.Count; i++)
				{
					Janus.Windows.GridEX.GridEXRow g = dtG01.GetRow(dtG01.SelectedItems[i].Position);
					long lPN = Convert.ToInt32(g.Cells["PN"].Value);
					// one line a product: a product already on the note is not added twice
					if (tProduct.Select("Type = 0 AND PN = " + lPN).Length > 0)
					{
						continue;
					}
					decimal dNumBuy = 0, dCost = 0, dNumUse = 0;
					// The command object is reused, so the earlier parameters must be cleared
					// before the same names are added again.
					myCommand.Parameters.Clear();
					myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
					myCommand.Parameters.AddWithValue("@BuyNumber", lBuyNumber);
					myCommand.Parameters.AddWithValue("@PN", lPN);
					// Totals the quantity and the extended cost of this product's stock lots in
					// this purchase.
					myCommand.CommandText = "SELECT SUM(BuyStock.Number) AS 'NumBuy',SUM(BuyStock.BuyPrice*BuyStock.Number) AS 'Cost' FROM BuyStock WHERE BuyStock.BranchNumber = @BranchNumber AND BuyStock.BuyNumber = @BuyNumber AND BuyStock.PN = @PN";
					myReader = myCommand.ExecuteReader();
					if (myReader.Read() && !myReader.IsDBNull(0))
					{
						dNumBuy = myReader.GetDecimal(0);
						if (dNumBuy != 0 && !myReader.IsDBNull(1))
						{
							// Gives the weighted average cost, rounded by the format string. For
							// example, 3 at 10 and 2 at 12.5 give 55 / 5 = 11. If the total
							// quantity is zero, the cost stays 0.
							dCost = Convert.ToDecimal((myReader.GetDecimal(1) / dNumBuy).ToString(myClass.GetDecimalPlacesFormatString()));
						}
					}
					myReader.Close();
					// Gives the quantity already returned in the smallest unit (Number ×
					// NumSPerLUnit, for example 2 × 12 = 24), counting only notes on this purchase
					// whose Status is NULL.
					myCommand.CommandText = "SELECT SUM(CNSupplierD.Number * CNSupplierD.NumSPerLUnit) AS 'Number' FROM CNSupplierD LEFT OUTER JOIN CNSupplier ON CNSupplierD.ID = CNSupplier.ID AND CNSupplierD.BranchNumber = CNSupplier.BranchNumber"
						+ " WHERE CNSupplier.BranchNumber = @BranchNumber AND CNSupplier.BuyNumber = @BuyNumber AND CNSupplier.Status IS NULL AND CNSupplierD.PN = @PN";
					myReader = myCommand.ExecuteReader();
					if (myReader.Read() && !myReader.IsDBNull(0))
					{
						dNumUse = myReader.GetDecimal(0);
					}
					myReader.Close();
					// a VAT-included note reads its lines' prices with the VAT in them: the lot's cost before VAT takes the purchase's rate back
					decimal dPrice = dCost;
					// For example, a cost of 100 at 7% becomes 107.
					if (fPCNSupplier.cbVatType.SelectedIndex == 1)
					{
						dPrice = Convert.ToDecimal((dCost * (1 + fPCNSupplier.m_dPercentVat / 100)).ToString(myClass.GetDecimalPlacesFormatString()));
					}
					// This can be negative when more was credited than bought: 10 bought and 12
					// credited gives −2. Number and SumPrice then use 0.
					decimal dNumAvailable = dNumBuy - dNumUse;
					// The new line's Item is the highest existing Item plus one, or 1 on an empty
					// table.
					DataRow[] rows = tProduct.Select("", "Item DESC");
					int iItem = rows.Length == 0 ? 1 : Convert.ToInt32(rows[0]["Item"]) + 1;
					string strSUnit = Convert.ToString(g.Cells["SUnit"].Value).TrimEnd();
					// Holds name/value pairs. A name that is not a column of tProduct is skipped
					// below, so one list serves tables with fewer columns.
					object[] values = new object[] {
						"Type", 0, "Item", iItem, "PN", lPN, "ProductCode", Convert.ToString(g.Cells["ProductCode"].Value).TrimEnd(),
						"Barcode", Convert.ToString(g.Cells["Barcode"].Value).TrimEnd(), "Name", Convert.ToString(g.Cells["Name"].Value).TrimEnd(),
						"ProductColorName", Convert.ToString(g.Cells["ProductColorName"].Value).TrimEnd(), "ProductSizeName", Convert.ToString(g.Cells["ProductSizeName"].Value).TrimEnd(),
						"NumBuy", dNumBuy, "NumUse", dNumUse, "NumAvailable", dNumAvailable, "SUnit", strSUnit,
						"Number", dNumAvailable > 0 ? dNumAvailable : 0m, "LUnit", strSUnit, "NumSPerLUnit", 1m, "BuyPrice", dCost, "Price", dPrice,
						"SumPrice", Convert.ToDecimal((dPrice * (dNumAvailable > 0 ? dNumAvailable : 0m)).ToString(myClass.GetDecimalPlacesFormatString())),
						"Comment", "", "AllowDecimal", g.Cells["AllowDecimal"].Value == DBNull.Value ? (object)false : g.Cells["AllowDecimal"].Value,
						"NumStock", 0m, "NumStockNS", 0m, "NumStockS", 0m, "NumberNS", 0m, "NumberS", 0m };
					DataRow row = tProduct.NewRow();
					for (int k = 0; k < values.Length; k += 2)
					{
						if (tProduct.Columns.Contains((string)values[k]))
						{
							row[(string)values[k]] = values[k + 1];
						}
					}
					// Each row is added as soon as it is built. If a later query throws, the rows
					// already added stay on the note.
					tProduct.Rows.Add(row);
				}
			}
			catch (Exception ex)
			{
				// After an error the code still refreshes fPCNSupplier's totals and sets
				// DialogResult.OK, so any rows added before the error are kept.
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			myConnection.Close();
			// Refreshes the grid, the item count and the money totals on fPCNSupplier to reflect
			// the rows just added.
			fPCNSupplier.dtGProduct.AutoSizeColumns();
			fPCNSupplier.lbNumberItems.Text = fPCNSupplier.dtGProduct.RowCount.ToString() + " รายการ";
			fPCNSupplier.CalculateSumMoney();
			// On a form shown with ShowDialog, setting DialogResult closes it and reports OK to
			// the caller.
			DialogResult = DialogResult.OK;
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
