using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Last buy price of each product from each supplier (menu Report > Product Last Buy Price,
	/// iMode 0), and the same list opened from fBuy's Last Buy Price button (iMode 1) with the
	/// product and supplier names filled in and searched at once. Only buy bills in use
	/// (Buy.Status IS NULL) count; the newest bill per product, supplier and unit gives the price.
	/// </summary>
	public partial class fReportProductBuyPrice : System.Windows.Forms.Form
	{
		public MyClass myClass;
		public long lLoginONumber = 0;
		/// <summary>
		/// 0 = opened from the menu, 1 = opened from fBuy for one product of the bill.
		/// </summary>
		public int iMode = 0;
		public DataSet ReportDataSet = new DataSet();

		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbProductName;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tbProductCode;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox tbBarcode;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox tbSupplierName;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Button btCancel;
		public Janus.Windows.GridEX.GridEX dtG01;
		private System.ComponentModel.IContainer components = null;

		public fReportProductBuyPrice()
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

		private void fReportProductBuyPrice_Load(object sender, EventArgs e)
		{
			// This empty Report table gives the grid its columns before any search.
			// ChangeGridFormat and ChangeColumnCaption look columns up by these names, so they
			// must run after RetrieveStructure.
			DataTable t = new DataTable("Report");
			t.Columns.Add("PN", typeof(int));
			t.Columns.Add("ProductCode", typeof(string));
			t.Columns.Add("Barcode", typeof(string));
			t.Columns.Add("Name", typeof(string));
			t.Columns.Add("SupplierName", typeof(string));
			t.Columns.Add("LUnit", typeof(string));
			t.Columns.Add("PriceBD", typeof(decimal));
			t.Columns.Add("DiscountPString", typeof(string));
			t.Columns.Add("DiscountCash", typeof(decimal));
			t.Columns.Add("Price", typeof(decimal));
			t.Columns.Add("DateTime", typeof(DateTime));
			t.Columns.Add("DocNumber", typeof(int));
			t.Columns.Add("BillNumber", typeof(string));
			ReportDataSet.Tables.Add(t);
			dtG01.SetDataBinding(ReportDataSet, "Report");
			dtG01.RetrieveStructure();
			ChangeGridFormat();
			ChangeColumnCaption();
			lbNumberItems.Text = "0 รายการ";
			// In mode 1 the caller has already filled the name boxes, so the list is searched at
			// once. From the menu it stays empty until Search.
			if (iMode == 1)
			{
				SearchClick();
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void ChangeGridFormat()
		{
			foreach (string s in new string[] { "PriceBD", "DiscountCash", "Price" })
			{
				dtG01.RootTable.Columns[s].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
				dtG01.RootTable.Columns[s].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			}
			dtG01.RootTable.Columns["DateTime"].FormatString = "dd MMMM yyyy";
			dtG01.RootTable.Columns["DateTime"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
		}

		private void ChangeColumnCaption()
		{
			dtG01.RootTable.Columns["PN"].Caption = "ID";
			dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
			dtG01.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
			dtG01.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
			dtG01.RootTable.Columns["SupplierName"].Caption = "ผู้จำหน่าย";
			dtG01.RootTable.Columns["LUnit"].Caption = "หน่วย";
			dtG01.RootTable.Columns["PriceBD"].Caption = "ราคาก่อนลด";
			dtG01.RootTable.Columns["DiscountPString"].Caption = "ส่วนลด %";
			dtG01.RootTable.Columns["DiscountCash"].Caption = "ส่วนลดเงินสด";
			dtG01.RootTable.Columns["Price"].Caption = "ราคาซื้อล่าสุด";
			dtG01.RootTable.Columns["DateTime"].Caption = "วันที่ซื้อ";
			dtG01.RootTable.Columns["DocNumber"].Caption = "Doc Number";
			dtG01.RootTable.Columns["BillNumber"].Caption = "บิลเลขที่";
		}

		private void btSearch_Click(object sender, EventArgs e)
		{
			SearchClick();
		}

		private void SearchClick()
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataAdapter myAdapter;
			DataTable tLines = new DataTable();
			DataTable tReport = ReportDataSet.Tables["Report"];
			System.Collections.Generic.HashSet<string> seen = new System.Collections.Generic.HashSet<string>();

			this.Cursor = Cursors.WaitCursor;
			// Buy.Status IS NULL in the WHERE drops lines with no matching Buy row, so the LEFT
			// JOIN to Buy acts as an inner join.
			myCommand.CommandText = "SELECT BuyD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',"
				+ "Buy.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(BuyD.LUnit) AS 'LUnit',BuyD.PriceBD,RTRIM(BuyD.DiscountPString) AS 'DiscountPString',"
				+ "BuyD.DiscountCash,BuyD.Price,Buy.DateTime,Buy.DocNumber,RTRIM(Buy.BillNumber) AS 'BillNumber' "
				+ "FROM BuyD LEFT OUTER JOIN Buy ON BuyD.BranchNumber = Buy.BranchNumber AND BuyD.BuyNumber = Buy.BuyNumber "
				+ "LEFT OUTER JOIN Product ON BuyD.PN = Product.PN "
				+ "LEFT OUTER JOIN Supplier ON Buy.SupplierNumber = Supplier.SupplierNumber "
				+ "WHERE Buy.Status IS NULL AND BuyD.Type = 0";
			if (tbProductName.Text.Trim() != "")
			{
				// The text matches anywhere in the name. A % or _ typed by the user still works as
				// a LIKE wildcard.
				myCommand.CommandText += " AND Product.Name LIKE N'%' + @ProductName + N'%'";
				myCommand.Parameters.AddWithValue("@ProductName", tbProductName.Text.Trim());
			}
			if (tbProductCode.Text.Trim() != "")
			{
				myCommand.CommandText += " AND Product.ProductCode LIKE N'%' + @ProductCode + N'%'";
				myCommand.Parameters.AddWithValue("@ProductCode", tbProductCode.Text.Trim());
			}
			if (tbBarcode.Text.Trim() != "")
			{
				myCommand.CommandText += " AND Product.Barcode LIKE N'%' + @Barcode + N'%'";
				myCommand.Parameters.AddWithValue("@Barcode", tbBarcode.Text.Trim());
			}
			if (tbSupplierName.Text.Trim() != "")
			{
				myCommand.CommandText += " AND Supplier.Name LIKE N'%' + @SupplierName + N'%'";
				myCommand.Parameters.AddWithValue("@SupplierName", tbSupplierName.Text.Trim());
			}
			// The loop below keeps the first line of each key, so the newest bill must come first
			// within a product, supplier and unit. CTime orders bills that share the same
			// DateTime.
			myCommand.CommandText += " ORDER BY Product.Name ASC, Supplier.Name ASC, Buy.DateTime DESC, Buy.CTime DESC";
			try
			{
				myConnection.Open();
				myAdapter = new SqlDataAdapter(myCommand);
				myAdapter.Fill(tLines);
				myAdapter.Dispose();
				// Rows are cleared only after Fill succeeds, so a failed query leaves the previous
				// result on screen.
				tReport.Rows.Clear();
				foreach (DataRow dr in tLines.Rows)
				{
					// the first line of a product, supplier and unit is its newest buy
					string key = dr["PN"].ToString() + "|" + dr["SupplierNumber"].ToString() + "|" + dr["LUnit"].ToString();
					// The unit is part of the key, so a product bought from one supplier in two
					// units shows two rows, e.g. "12|3|Box" and "12|3|Piece". Add returns false
					// for a key already kept, and that older line is skipped.
					if (!seen.Add(key))
					{
						continue;
					}
					DataRow r = tReport.NewRow();
					// Only the Report columns are copied, so SupplierNumber serves the key alone.
					// Every Report column must also be in the SELECT, or the copy throws into the
					// catch.
					foreach (DataColumn c in tReport.Columns)
					{
						r[c.ColumnName] = dr[c.ColumnName];
					}
					tReport.Rows.Add(r);
				}
				dtG01.AutoSizeColumns();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// This runs after success and after a caught error, so the connection is closed either
			// way.
			myConnection.Close();
			lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
			this.Cursor = Cursors.Default;
		}

		private void tbProductName_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				SearchClick();
			}
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
