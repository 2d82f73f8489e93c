/*
 * Builds a purchase order in memory and saves it. Load creates the in-memory POD table, hooks its
 * add and delete events to the totals, loads an existing order through GetPOData when editing,
 * then binds and shapes the grid. A grid edit goes through dtGProduct_CellUpdated, which
 * recomputes that line and then calls CalculateSumMoney. CalculateSumMoney writes the totals into
 * labels. SavePO reads those labels back as the saved Money, PriceBV and TotalPrice, so the totals
 * must be recalculated before a save. After a successful save the form switches itself to edit
 * mode on the new POID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Purchase order (menu Buy > Purchase Order): the supplier, the order's header (bill number,
	/// date, credit, VAT, discounts, comment) and its lines (PODDataSet "POD", added from the
	/// product list, fProduct iMode 8, or by barcode, fPOAddBarcode; quantity, price and discounts
	/// edited in the grid). OK saves the order as fBuy saves a bill: a new PO row (POID = the
	/// branch's highest + 1; DocNumber = POID for a new order, kept for an edited one, whose old
	/// row gets Status = 1 and EditCount + 1) and its POD rows (NumReceive 0), in one transaction.
	/// lMode 0 = new order, 1 = edit the order m_lOldPOID (from fPODetail).
	/// </summary>
	public partial class fPO : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before the form loads. CalculateSumMoney and cbHaveTax_SelectedIndexChanged
		/// do nothing while it is null.
		/// </summary>
		public MyClass myClass;
		public long lLoginONumber = 0;
		/// <summary>
		/// SavePO sets this to 1 after a commit, so a later save on the same form counts as an
		/// edit.
		/// </summary>
		public long lMode = 0;
		/// <summary>
		/// After a successful save this holds the POID of the row just written.
		/// </summary>
		public long m_lOldPOID = 0;
		/// <summary>
		/// Zero means no supplier has been chosen yet, and btOK_Click refuses to save in that case.
		/// </summary>
		public long lSupplierNumber = 0;
		/// <summary>
		/// Falls back to 1 when the chosen supplier has no positive currency.
		/// </summary>
		public long m_lCurrencyID = 1;
		/// <summary>
		/// Set in Load to true only when setting PO008 is 1.
		/// </summary>
		public bool m_bUseLastPOPrice = false;
		/// <summary>
		/// With 0, the unit price is rounded before it is multiplied by the quantity. Any other
		/// value multiplies the unrounded price and rounds only the line sum. The value is also
		/// passed on to fPOAddBarcode.
		/// </summary>
		public int iCalculateAccurateSumPriceLine = 0;
		/// <summary>
		/// Read from BUY008. A nonzero value makes the DiscountCash column editable; zero hides it.
		/// </summary>
		public int iBuyEnableDiscountCash = 0;
		/// <summary>
		/// Read from PO006. When it is 1 and the bill number box is empty, SavePO takes the next
		/// number from BillNumberRun.
		/// </summary>
		public int iPOAutoInvoice = 0;
		public bool bIsSave = false;
		/// <summary>
		/// The same DataSet object is handed to fProduct and fPOAddBarcode, which add lines
		/// directly to its POD table.
		/// </summary>
		public DataSet PODDataSet = new DataSet();
		/// <summary>
		/// Zero until an order is loaded or saved. SavePO reads 0 as the signal to use the new POID
		/// as the document number.
		/// </summary>
		private long m_lDocNumber = 0;
		private long m_lEditCount = 0;
		/// <summary>
		/// Set to false while dtGProduct_CellUpdated writes normalized values back into the row,
		/// which blocks reentry into the handler.
		/// </summary>
		private bool m_bDoCellUpdated = true;

		private System.Windows.Forms.Button btSupplier;
		public System.Windows.Forms.Label lbSupplierName;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbBillNumber;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.DateTimePicker dpDate;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox tbCredit;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.ComboBox cbHaveTax;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.ComboBox cbVatType;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox tbPercentVat;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.TextBox tbDCPercent;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.TextBox tbDCCash;
		private System.Windows.Forms.Label label9;
		public System.Windows.Forms.TextBox tbComment;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.Label lbDocNumber;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.Label lbMoney;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.Label lbSumMoney;
		private System.Windows.Forms.Label label13;
		public System.Windows.Forms.Label lbVat;
		private System.Windows.Forms.Label label14;
		public System.Windows.Forms.Label lbTotalPrice;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Button btAddBarcode;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		public Janus.Windows.GridEX.GridEX dtGProduct;
		private System.ComponentModel.IContainer components = null;

		public fPO()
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

		private void fPO_Load(object sender, EventArgs e)
		{
			long lValue;
			decimal dValue;
			string sValue;

			// The defaults are tax on and VAT type 0; PO001 and PO002 override them only when the
			// setting exists.
			cbHaveTax.SelectedIndex = 1;
			if (myClass.GetDefaultProperty("PO001", out lValue, out dValue, out sValue))
			{
				cbHaveTax.SelectedIndex = (lValue == 0) ? 0 : 1;
			}
			cbVatType.SelectedIndex = 0;
			if (myClass.GetDefaultProperty("PO002", out lValue, out dValue, out sValue))
			{
				cbVatType.SelectedIndex = (lValue == 0) ? 0 : 1;
			}
			if (myClass.GetDefaultProperty("PO008", out lValue, out dValue, out sValue))
			{
				m_bUseLastPOPrice = (lValue == 1);
			}
			if (myClass.GetDefaultProperty("BUY008", out lValue, out dValue, out sValue))
			{
				iBuyEnableDiscountCash = (int)lValue;
			}
			if (myClass.GetDefaultProperty("PO006", out lValue, out dValue, out sValue))
			{
				iPOAutoInvoice = (int)lValue;
			}
			// Only users with the ChangePODate access level may move the date away from today.
			dpDate.Value = DateTime.Now;
			dpDate.Enabled = myClass.GetAccessLevelAllow("ChangePODate");
			tbCredit.Text = "0";
			// With tax on, the VAT percent starts from the program-wide m_dPercentVat; with tax
			// off it is zero.
			tbPercentVat.Text = (cbHaveTax.SelectedIndex == 1 ? myClass.m_dPercentVat : 0m).ToString(myClass.GetDecimalPlacesFormatString());
			tbDCPercent.Text = 0m.ToString(myClass.GetDecimalPlacesFormatString());
			tbDCCash.Text = 0m.ToString(myClass.GetDecimalPlacesFormatString());
			lbDocNumber.Text = "0";

			// GetPOData, SavePO and the grid setup all refer to these column names by string, and
			// the forms that add lines fill the same names.
			DataTable t = new DataTable("POD");
			t.Columns.Add("Item", typeof(int));
			t.Columns.Add("PN", typeof(int));
			t.Columns.Add("ProductCode", typeof(string));
			t.Columns.Add("Barcode", typeof(string));
			t.Columns.Add("Name", typeof(string));
			t.Columns.Add("ProductColorName", typeof(string));
			t.Columns.Add("ProductSizeName", typeof(string));
			t.Columns.Add("Number", typeof(decimal));
			t.Columns.Add("LUnit", typeof(string));
			t.Columns.Add("NumSPerLUnit", typeof(decimal));
			t.Columns.Add("PriceBD", typeof(decimal));
			t.Columns.Add("DiscountCash", typeof(decimal));
			t.Columns.Add("DiscountPString", typeof(string));
			t.Columns.Add("DiscountP", typeof(decimal));
			t.Columns.Add("Price", typeof(decimal));
			t.Columns.Add("SumPrice", typeof(decimal));
			t.Columns.Add("AllowDecimal", typeof(bool));
			PODDataSet.Tables.Add(t);
			// Recalculates only when a row is added. Cell changes are recalculated by
			// dtGProduct_CellUpdated itself.
			t.RowChanged += (s, ev) => { if (ev.Action == DataRowAction.Add) CalculateSumMoney(); };
			t.RowDeleted += (s, ev) => CalculateSumMoney();

			// The old order's rows are added before the grid is bound. The CalculateSumMoney call
			// at the end of Load then refreshes every label against the bound grid.
			if (lMode == 1)
			{
				GetPOData();
			}

			dtGProduct.SetDataBinding(PODDataSet, "POD");
			// RetrieveStructure builds the grid columns from the POD table, so the captions and
			// formats set below depend on it.
			dtGProduct.RetrieveStructure();
			dtGProduct.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			// Every column is locked first, and only Number, PriceBD, DiscountPString and
			// optionally DiscountCash are reopened. Price and SumPrice therefore change only
			// through dtGProduct_CellUpdated.
			foreach (Janus.Windows.GridEX.GridEXColumn c in dtGProduct.RootTable.Columns)
			{
				c.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			}
			dtGProduct.RootTable.Columns["Number"].EditType = Janus.Windows.GridEX.EditType.TextBox;
			dtGProduct.RootTable.Columns["PriceBD"].EditType = Janus.Windows.GridEX.EditType.TextBox;
			dtGProduct.RootTable.Columns["DiscountPString"].EditType = Janus.Windows.GridEX.EditType.TextBox;
			if (iBuyEnableDiscountCash != 0)
			{
				dtGProduct.RootTable.Columns["DiscountCash"].EditType = Janus.Windows.GridEX.EditType.TextBox;
			}
			else
			{
				dtGProduct.RootTable.Columns["DiscountCash"].Visible = false;
			}
			foreach (string s in new string[] { "Number", "NumSPerLUnit", "PriceBD", "DiscountCash", "DiscountP", "Price", "SumPrice" })
			{
				dtGProduct.RootTable.Columns[s].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
				dtGProduct.RootTable.Columns[s].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			}
			// DiscountP is derived from DiscountPString, and AllowDecimal is read by
			// dtGProduct_CellUpdated, so both stay in the table but are hidden.
			dtGProduct.RootTable.Columns["DiscountP"].Visible = false;
			dtGProduct.RootTable.Columns["AllowDecimal"].Visible = false;
			dtGProduct.RootTable.Columns["NumSPerLUnit"].Visible = false;
			if (!myClass.bCanUseProductColorAndSize)
			{
				dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
				dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
			}
			dtGProduct.RootTable.Columns["Item"].Caption = "ลำดับ";
			dtGProduct.RootTable.Columns["PN"].Caption = "ID";
			dtGProduct.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
			dtGProduct.RootTable.Columns["Barcode"].Caption = "Barcode หลัก";
			dtGProduct.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
			dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
			dtGProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
			dtGProduct.RootTable.Columns["Number"].Caption = "จำนวน";
			dtGProduct.RootTable.Columns["LUnit"].Caption = "หน่วย";
			dtGProduct.RootTable.Columns["PriceBD"].Caption = "ราคาก่อนลด";
			dtGProduct.RootTable.Columns["DiscountCash"].Caption = "ส่วนลดเงินสด";
			dtGProduct.RootTable.Columns["DiscountPString"].Caption = "ส่วนลด %";
			dtGProduct.RootTable.Columns["Price"].Caption = "ราคาทุนหลังลด";
			dtGProduct.RootTable.Columns["SumPrice"].Caption = "จำนวนเงิน";
			dtGProduct.AutoSizeColumns();
			CalculateSumMoney();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the form only when no grid cell is being edited, so pressing Escape
			// during a cell edit stays with the grid.
			if (msg.WParam.ToInt32() == (int)Keys.Escape && !dtGProduct.IsCurrentCellInEditMode)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Loads the order m_lOldPOID for editing (header and lines).
		/// </summary>
		private void GetPOData()
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataReader myReader;
			try
			{
				myConnection.Open();
				myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
				myCommand.Parameters.AddWithValue("@POID", m_lOldPOID);
				// The LEFT OUTER JOIN keeps the order even if its supplier row is gone;
				// SupplierName is then null and shows as empty.
				myCommand.CommandText = "SELECT PO.DocNumber,PO.EditCount,PO.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(PO.BillNumber) AS 'BillNumber',"
					+ "PO.Credit,PO.VatType,PO.DCPercent,PO.DCCash,PO.PercentVat,PO.DateTime,PO.CurrencyID,RTRIM(PO.Comment) AS 'Comment' "
					+ "FROM PO LEFT OUTER JOIN Supplier ON PO.SupplierNumber = Supplier.SupplierNumber WHERE PO.BranchNumber = @BranchNumber AND PO.POID = @POID";
				myReader = myCommand.ExecuteReader();
				// If the order is not found, the header keeps its defaults and m_lDocNumber stays
				// 0. The lines query still runs.
				if (myReader.Read())
				{
					m_lDocNumber = myReader.GetInt32(myReader.GetOrdinal("DocNumber"));
					m_lEditCount = myReader.GetInt32(myReader.GetOrdinal("EditCount"));
					lSupplierNumber = myReader.GetInt32(myReader.GetOrdinal("SupplierNumber"));
					lbSupplierName.Text = myReader.IsDBNull(myReader.GetOrdinal("SupplierName")) ? "" : myReader.GetString(myReader.GetOrdinal("SupplierName"));
					tbBillNumber.Text = myReader.IsDBNull(myReader.GetOrdinal("BillNumber")) ? "" : myReader.GetString(myReader.GetOrdinal("BillNumber"));
					tbCredit.Text = myReader.GetInt32(myReader.GetOrdinal("Credit")).ToString();
					cbVatType.SelectedIndex = myReader.GetInt32(myReader.GetOrdinal("VatType")) == 0 ? 0 : 1;
					tbDCPercent.Text = myReader.GetDecimal(myReader.GetOrdinal("DCPercent")).ToString(myClass.GetDecimalPlacesFormatString());
					tbDCCash.Text = myReader.GetDecimal(myReader.GetOrdinal("DCCash")).ToString(myClass.GetDecimalPlacesFormatString());
					decimal dPercentVat = myReader.GetDecimal(myReader.GetOrdinal("PercentVat"));
					// Tax on or off is inferred from PercentVat > 0. The text box is filled after
					// the index changes, because cbHaveTax_SelectedIndexChanged resets
					// tbPercentVat to the default rate.
					cbHaveTax.SelectedIndex = dPercentVat > 0 ? 1 : 0;
					tbPercentVat.Text = dPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
					dpDate.Value = myReader.GetDateTime(myReader.GetOrdinal("DateTime"));
					m_lCurrencyID = myReader.GetInt32(myReader.GetOrdinal("CurrencyID"));
					tbComment.Text = myReader.IsDBNull(myReader.GetOrdinal("Comment")) ? "" : myReader.GetString(myReader.GetOrdinal("Comment"));
					lbDocNumber.Text = m_lDocNumber.ToString();
				}
				myReader.Close();
				myCommand.CommandText = "SELECT POD.Item,POD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',"
					+ "RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',POD.Number,RTRIM(POD.LUnit) AS 'LUnit',POD.NumSPerLUnit,"
					+ "POD.PriceBD,POD.DiscountCash,RTRIM(POD.DiscountPString) AS 'DiscountPString',POD.DiscountP,POD.Price,POD.SumPrice,CAST(Product.AllowDecimal AS BIT) AS 'AllowDecimal' "
					+ "FROM POD LEFT OUTER JOIN Product ON POD.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID "
					+ "LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE POD.BranchNumber = @BranchNumber AND POD.POID = @POID ORDER BY POD.Item ASC";
				DataTable t = new DataTable();
				SqlDataAdapter myAdapter = new SqlDataAdapter(myCommand);
				myAdapter.Fill(t);
				myAdapter.Dispose();
				// Each column is copied by name. A null string becomes "" and a null bool becomes
				// false; other nulls stay DBNull. For example, a line whose PN has no Product row
				// gets an empty Name and AllowDecimal false.
				foreach (DataRow dr in t.Rows)
				{
					DataRow r = PODDataSet.Tables["POD"].NewRow();
					foreach (DataColumn c in PODDataSet.Tables["POD"].Columns)
					{
						r[c.ColumnName] = dr.IsNull(c.ColumnName) ? (c.DataType == typeof(string) ? (object)"" : c.DataType == typeof(bool) ? (object)false : dr[c.ColumnName]) : dr[c.ColumnName];
					}
					PODDataSet.Tables["POD"].Rows.Add(r);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			myConnection.Close();
			lbNumberItems.Text = PODDataSet.Tables["POD"].Rows.Count.ToString() + " รายการ";
		}

		/// <summary>
		/// Parses through the value's text, so null, DBNull and unparsable input all give 0.
		/// </summary>
		private static decimal ToDecimal(object o)
		{
			decimal d;
			return decimal.TryParse(Convert.ToString(o), out d) ? d : 0;
		}

		/// <summary>
		/// After a cell of a line is edited: the price is PriceBD less the percent discount, then
		/// less the cash discount; the line sum is price times quantity.
		/// </summary>
		private void dtGProduct_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
			// Skips work while the guard is off or when there is no current grid row.
			if (!m_bDoCellUpdated || dtGProduct.Row < 0)
			{
				return;
			}
			m_bDoCellUpdated = false;
			// The grid row's RowIndex is used to find the matching DataRow in the POD table.
			DataRow r = PODDataSet.Tables["POD"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex];
			string strDiscount = Convert.ToString(r["DiscountPString"]).Trim();
			// An empty or invalid percent string is replaced by zero in the decimal-places format,
			// so the line gets no percent discount.
			if (strDiscount == "" || !myClass.CheckDiscountPercentString(strDiscount))
			{
				strDiscount = 0m.ToString(myClass.GetDecimalPlacesFormatString());
			}
			decimal dNumber = ToDecimal(r["Number"]);
			// A negative quantity, or a fraction on a product without AllowDecimal, is reset to 1.
			// For example, 2.5 on such a product becomes 1.
			if (dNumber < 0 || (!Convert.ToBoolean(r["AllowDecimal"]) && !myClass.IsInteger(dNumber)))
			{
				dNumber = 1;
			}
			decimal dDiscountP = myClass.GetRealDiscountPercentFromString(strDiscount);
			// Example: PriceBD 100, a discount string that gives 10 percent, and DiscountCash 5
			// give a price of 100 × 0.9 − 5 = 85. With Number 3, SumPrice becomes 255.
			decimal dPrice = ToDecimal(r["PriceBD"]) * ((100 - dDiscountP) / 100) - ToDecimal(r["DiscountCash"]);
			// Example with two decimal places: a price of 33.3333 and a quantity of 3. Rounding
			// first gives 33.33 × 3 = 99.99, while the accurate mode gives 100.00.
			if (iCalculateAccurateSumPriceLine == 0)
			{
				dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
			}
			r["Number"] = dNumber;
			r["DiscountPString"] = strDiscount;
			r["DiscountP"] = dDiscountP;
			r["SumPrice"] = Convert.ToDecimal((dPrice * dNumber).ToString(myClass.GetDecimalPlacesFormatString()));
			r["Price"] = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
			// The guard is reopened before the totals are refreshed.
			m_bDoCellUpdated = true;
			CalculateSumMoney();
		}

		/// <summary>
		/// Money = the lines' sum; less the percent and cash discounts of the order; VAT outside
		/// (VatType 0) is added on top, VAT inside (1) is taken out of the total.
		/// </summary>
		public void CalculateSumMoney()
		{
			// Returns if it is called before myClass is set or before Load has created the POD
			// table.
			if (myClass == null || !PODDataSet.Tables.Contains("POD"))
			{
				return;
			}
			decimal dMoney = 0;
			foreach (DataRow r in PODDataSet.Tables["POD"].Rows)
			{
				// Rows marked Deleted are skipped because RowDeleted calls this method before
				// btDelete_Click accepts the change, and reading such a row would throw.
				if (r.RowState != DataRowState.Deleted)
				{
					dMoney += ToDecimal(r["SumPrice"]);
				}
			}
			// The order's percent discount is applied first and then its cash discount. Example:
			// lines totalling 1000, 10 percent and 50 cash give 850.
			decimal dAfterDC = dMoney - (dMoney * ToDecimal(tbDCPercent.Text) / 100) - ToDecimal(tbDCCash.Text);
			decimal dPercentVat = cbHaveTax.SelectedIndex == 1 ? ToDecimal(tbPercentVat.Text) : 0;
			decimal dPriceBV, dVat, dTotal;
			// VAT inside splits the total: 107 at 7 percent gives a PriceBV of 100 and VAT of 7.
			// VAT outside adds on top: 100 gives VAT of 7 and a total of 107.
			if (cbVatType.SelectedIndex == 1)
			{
				dTotal = dAfterDC;
				dPriceBV = dTotal * 100 / (100 + dPercentVat);
				dVat = dTotal - dPriceBV;
			}
			else
			{
				dPriceBV = dAfterDC;
				dVat = dPriceBV * dPercentVat / 100;
				dTotal = dPriceBV + dVat;
			}
			// These labels are the only place the totals are kept; SavePO parses them back after
			// CutComma.
			string f = myClass.GetDecimalPlacesFormatStringWithComma();
			lbMoney.Text = dMoney.ToString(f);
			lbSumMoney.Text = dPriceBV.ToString(f);
			lbVat.Text = dVat.ToString(f);
			lbTotalPrice.Text = dTotal.ToString(f);
			lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
		}

		/// <summary>
		/// The leave handlers rewrite the typed text as a formatted number, with unparsable text
		/// becoming 0, and then refresh the totals.
		/// </summary>
		private void tbDCPercent_Leave(object sender, EventArgs e)
		{
			tbDCPercent.Text = ToDecimal(tbDCPercent.Text).ToString(myClass.GetDecimalPlacesFormatString());
			CalculateSumMoney();
		}

		private void tbDCCash_Leave(object sender, EventArgs e)
		{
			tbDCCash.Text = ToDecimal(tbDCCash.Text).ToString(myClass.GetDecimalPlacesFormatString());
			CalculateSumMoney();
		}

		private void tbPercentVat_Leave(object sender, EventArgs e)
		{
			tbPercentVat.Text = ToDecimal(tbPercentVat.Text).ToString(myClass.GetDecimalPlacesFormatString());
			CalculateSumMoney();
		}

		private void cbHaveTax_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (myClass != null)
			{
				// Switching tax replaces any typed percent with the default rate, or with zero
				// when tax is off, and locks the box while tax is off.
				tbPercentVat.Text = (cbHaveTax.SelectedIndex == 1 ? myClass.m_dPercentVat : 0m).ToString(myClass.GetDecimalPlacesFormatString());
				tbPercentVat.Enabled = cbHaveTax.SelectedIndex == 1;
				CalculateSumMoney();
			}
		}

		private void cbVatType_SelectedIndexChanged(object sender, EventArgs e)
		{
			CalculateSumMoney();
		}

		/// <summary>
		/// The supplier picker runs in mode 1. Choosing a supplier overwrites the credit days and
		/// the order's percent discount with the supplier's values.
		/// </summary>
		private void btSupplier_Click(object sender, EventArgs e)
		{
			fSupplier f = new fSupplier();
			f.iMode = 1;
			f.WindowState = FormWindowState.Normal;
			f.myClass = myClass;
			f.lLoginONumber = lLoginONumber;
			if (f.ShowDialog() == DialogResult.OK)
			{
				lSupplierNumber = Convert.ToInt32(f.sSupplierNumber);
				lbSupplierName.Text = f.sName;
				tbCredit.Text = f.sCredit;
				tbDCPercent.Text = f.sDiscountP;
				m_lCurrencyID = f.m_lCurrencyID > 0 ? f.m_lCurrencyID : 1;
				CalculateSumMoney();
			}
		}

		/// <summary>
		/// fProduct in mode 8 adds lines straight into PODDataSet. The totals are refreshed however
		/// the dialog closes.
		/// </summary>
		private void btAdd_Click(object sender, EventArgs e)
		{
			fProduct f = new fProduct();
			f.fPPO = this;
			f.iMode = 8;
			f.WindowState = FormWindowState.Normal;
			f.myClass = myClass;
			f.lLoginONumber = lLoginONumber;
			f.PODDataSet = PODDataSet;
			f.ShowDialog();
			CalculateSumMoney();
		}

		private void btAddBarcode_Click(object sender, EventArgs e)
		{
			fPOAddBarcode f = new fPOAddBarcode();
			f.fPPO = this;
			f.myClass = myClass;
			f.lLoginONumber = lLoginONumber;
			f.PODDataSet = PODDataSet;
			f.iCalculateAccurateSumPriceLine = iCalculateAccurateSumPriceLine;
			f.ShowDialog();
			CalculateSumMoney();
		}

		private void btDelete_Click(object sender, EventArgs e)
		{
			if (dtGProduct.RowCount == 0 || dtGProduct.Row < 0)
			{
				MessageBox.Show("กรุณาเลือกรายการสินค้าที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The delete is accepted at once so the row leaves the table, and Rows.Count and
			// SavePO then see only the remaining lines.
			PODDataSet.Tables["POD"].Rows[dtGProduct.GetRow(dtGProduct.Row).RowIndex].Delete();
			PODDataSet.Tables["POD"].AcceptChanges();
			CalculateSumMoney();
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			string strMessage;
			if (lSupplierNumber == 0)
			{
				MessageBox.Show("กรุณาเลือกผู้จำหน่าย ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				btSupplier.Focus();
				return;
			}
			if (PODDataSet.Tables["POD"].Rows.Count == 0)
			{
				MessageBox.Show("กรุณาเพิ่มรายการสินค้าที่ต้องการสั่งซื้อ ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Refreshes the label totals first, because SavePO saves them from the labels.
			CalculateSumMoney();
			if (SavePO(out strMessage))
			{
				bIsSave = true;
				// lbDocNumber has just been set by SavePO to the document number it wrote.
				MessageBox.Show("บันทึกใบสั่งซื้อ Doc Number = " + lbDocNumber.Text + " เรียบร้อยแล้ว", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Information);
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Writes the order (PO) and its lines (POD) in one transaction; see the class summary.
		/// </summary>
		public bool SavePO(out string ErrorMessage)
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlTransaction myTransaction = null;
			bool bOK = true;
			ErrorMessage = "";
			try
			{
				myConnection.Open();
				myTransaction = myConnection.BeginTransaction();
				myCommand.Transaction = myTransaction;
				myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
				myCommand.Parameters.AddWithValue("@UONumber", lLoginONumber);
				// An order can be edited only if its row still exists, its Status is null and its
				// ReceiveStatus is 0. Otherwise nothing is written and the message is returned.
				if (lMode == 1 && m_lOldPOID != 0)
				{
					myCommand.CommandText = "SELECT PO.ReceiveStatus,PO.Status FROM PO WHERE PO.BranchNumber = @BranchNumber AND PO.POID = @OldPOID";
					myCommand.Parameters.AddWithValue("@OldPOID", m_lOldPOID);
					using (SqlDataReader r = myCommand.ExecuteReader())
					{
						if (!r.Read() || !r.IsDBNull(1) || r.GetInt32(0) != 0)
						{
							bOK = false;
							ErrorMessage = "ไม่สามารถแก้ไขใบสั่งซื้อนี้ได้ เนื่องจาก ถูกยกเลิกไปแล้ว หรือ มีการรับสินค้าแล้ว !";
						}
					}
					if (bOK)
					{
						// The old version is marked Status 1 inside the same transaction, so a
						// later failure rolls this back too.
						myCommand.CommandText = "UPDATE PO SET Status = 1,UONumber = @UONumber,UTime = GetDate() WHERE BranchNumber = @BranchNumber AND POID = @OldPOID";
						myCommand.ExecuteNonQuery();
					}
				}
				long lPOID = 0;
				if (bOK)
				{
					// The new POID is the branch's highest POID plus 1; a branch with no orders
					// gets 1 because MAX returns null.
					myCommand.CommandText = "SELECT MAX(POID) FROM PO WHERE BranchNumber = @BranchNumber";
					object o = myCommand.ExecuteScalar();
					lPOID = (o == null || o == DBNull.Value) ? 1 : Convert.ToInt32(o) + 1;
					// A new order, or an edited one whose loaded DocNumber was 0, takes its POID
					// as the document number. Example: editing doc 12 with EditCount 1 writes a
					// new row with a new POID, DocNumber 12 and EditCount 2.
					if (lMode != 1 || m_lDocNumber == 0)
					{
						m_lDocNumber = lPOID;
						m_lEditCount = 0;
					}
					else
					{
						m_lEditCount++;
					}
					string strBillNumber = tbBillNumber.Text.Trim();
					long lBillNumberNextNumber;
					// PO006 on: a PO without a typed number takes the next number of the branch's PO rule (Autorun Bill Number, bill type 2), which moves on in this transaction
					if (iPOAutoInvoice == 1 && strBillNumber == "")
					{
						// The next bill number is read with this command, so it runs inside the
						// transaction. A failure is thrown into the catch, which rolls everything
						// back.
						if (!myClass.GetNextBillNumberRun(myCommand, 2, myClass.BranchNumber, dpDate.Value, out strBillNumber, out lBillNumberNextNumber, out ErrorMessage))
						{
							throw new Exception(ErrorMessage);
						}
						// The counter moves on inside the transaction, so a rollback also leaves
						// the number unused.
						myCommand.CommandText = "UPDATE BillNumberRun SET BillYear = GetDate(),BillMonth = MONTH(GetDate()),BillDay = DAY(GetDate()),NextNumber = @NextNumber WHERE BillNumberRun.BillType = 2 AND BillNumberRun.BranchNumber = @BranchNumber";
						myCommand.Parameters.AddWithValue("@NextNumber", lBillNumberNextNumber + 1);
						myCommand.ExecuteNonQuery();
					}
					// A new row gets ReceiveStatus 0 and a null Status, which is the state the
					// edit check above requires for a later edit.
					myCommand.CommandText = "INSERT INTO PO(BranchNumber,POID,DocNumber,EditCount,BillNumber,SupplierNumber,ContactID,Credit,VatType,Money,DCPercent,DCCash,PercentVat,DateTime,PriceBV,TotalPrice,CurrencyID,Comment,Approve,ReceiveStatus,Status,CONumber,UONumber,CTime,UTime)"
						+ " VALUES(@BranchNumber,@POID,@DocNumber,@EditCount,@BillNumber,@SupplierNumber,NULL,@Credit,@VatType,@Money,@DCPercent,@DCCash,@PercentVat,@DateTime,@PriceBV,@TotalPrice,@CurrencyID,@Comment,NULL,0,NULL,@UONumber,@UONumber,GetDate(),GetDate())";
					myCommand.Parameters.AddWithValue("@POID", lPOID);
					myCommand.Parameters.AddWithValue("@DocNumber", m_lDocNumber);
					myCommand.Parameters.AddWithValue("@EditCount", m_lEditCount);
					myCommand.Parameters.AddWithValue("@BillNumber", strBillNumber);
					myCommand.Parameters.AddWithValue("@SupplierNumber", lSupplierNumber);
					int iCredit;
					myCommand.Parameters.AddWithValue("@Credit", int.TryParse(tbCredit.Text.Trim(), out iCredit) ? iCredit : 0);
					myCommand.Parameters.AddWithValue("@VatType", cbVatType.SelectedIndex < 0 ? 0 : cbVatType.SelectedIndex);
					myCommand.Parameters.AddWithValue("@Money", ToDecimal(myClass.CutComma(lbMoney.Text)));
					myCommand.Parameters.AddWithValue("@DCPercent", ToDecimal(tbDCPercent.Text));
					myCommand.Parameters.AddWithValue("@DCCash", ToDecimal(tbDCCash.Text));
					myCommand.Parameters.AddWithValue("@PercentVat", cbHaveTax.SelectedIndex == 1 ? ToDecimal(tbPercentVat.Text) : 0m);
					// Only the date part is stored, without the time of day.
					myCommand.Parameters.AddWithValue("@DateTime", dpDate.Value.Date);
					myCommand.Parameters.AddWithValue("@PriceBV", Convert.ToDecimal(ToDecimal(myClass.CutComma(lbSumMoney.Text)).ToString(myClass.GetDecimalPlacesFormatString())));
					myCommand.Parameters.AddWithValue("@TotalPrice", Convert.ToDecimal(ToDecimal(myClass.CutComma(lbTotalPrice.Text)).ToString(myClass.GetDecimalPlacesFormatString())));
					myCommand.Parameters.AddWithValue("@CurrencyID", m_lCurrencyID);
					myCommand.Parameters.AddWithValue("@Comment", tbComment.Text.Trim());
					myCommand.ExecuteNonQuery();

					int iItem = 0;
					// The lines are written in Item order but renumbered from 1 with no gaps. For
					// example, items 1 and 3 left after a delete are saved as 1 and 2.
					foreach (DataRow r in PODDataSet.Tables["POD"].Select("", "Item ASC"))
					{
						iItem++;
						// The parameters are cleared for each line, so the branch parameter has to
						// be added again.
						myCommand.Parameters.Clear();
						myCommand.CommandText = "INSERT INTO POD(BranchNumber,POID,Item,PN,Number,LUnit,NumSPerLUnit,PriceBD,DiscountCash,DiscountPString,DiscountP,Price,SumPrice,NumReceive)"
							+ " VALUES(@BranchNumber,@POID,@Item,@PN,@Number,@LUnit,@NumSPerLUnit,@PriceBD,@DiscountCash,@DiscountPString,@DiscountP,@Price,@SumPrice,0)";
						myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
						myCommand.Parameters.AddWithValue("@POID", lPOID);
						myCommand.Parameters.AddWithValue("@Item", iItem);
						myCommand.Parameters.AddWithValue("@PN", Convert.ToInt32(r["PN"]));
						myCommand.Parameters.AddWithValue("@Number", ToDecimal(r["Number"]));
						myCommand.Parameters.AddWithValue("@LUnit", Convert.ToString(r["LUnit"]).TrimEnd());
						// A missing units-per-large-unit value is saved as 1.
						myCommand.Parameters.AddWithValue("@NumSPerLUnit", r.IsNull("NumSPerLUnit") ? 1m : ToDecimal(r["NumSPerLUnit"]));
						myCommand.Parameters.AddWithValue("@PriceBD", ToDecimal(r["PriceBD"]));
						myCommand.Parameters.AddWithValue("@DiscountCash", ToDecimal(r["DiscountCash"]));
						myCommand.Parameters.AddWithValue("@DiscountPString", Convert.ToString(r["DiscountPString"]).Trim() == "" ? "0" : Convert.ToString(r["DiscountPString"]).Trim());
						myCommand.Parameters.AddWithValue("@DiscountP", ToDecimal(r["DiscountP"]));
						myCommand.Parameters.AddWithValue("@Price", ToDecimal(r["Price"]));
						myCommand.Parameters.AddWithValue("@SumPrice", ToDecimal(r["SumPrice"]));
						myCommand.ExecuteNonQuery();
					}
					// The transaction is cleared after commit so the rollback below does not run.
					myTransaction.Commit();
					myTransaction = null;
					// The form now points at the saved row in edit mode, so saving again marks
					// that row Status 1 and writes the next EditCount.
					m_lOldPOID = lPOID;
					lMode = 1;
					lbDocNumber.Text = m_lDocNumber.ToString();
					tbBillNumber.Text = strBillNumber;
				}
			}
			catch (Exception ex)
			{
				bOK = false;
				ErrorMessage = ex.Message;
			}
			// Any failure after BeginTransaction, or a refused edit, leaves the transaction open.
			// The rollback then undoes the Status update, the bill counter change and the inserts.
			if (myTransaction != null)
			{
				myTransaction.Rollback();
			}
			myConnection.Close();
			return bOK;
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
