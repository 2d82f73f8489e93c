/*
 * Prepares the purchase form in a fixed order. Add-on flags, branch settings and user rights set
 * up the controls first, and a short-lived connection loads the currency list. InitDataSet then
 * builds the empty in-memory tables, and the two product grids are bound to them. The bill's own
 * data is loaded according to lMode. Only after GetBuyData has run are the serial and expiry grids
 * bound, to empty copies of the tables it filled. The currency flag is set last, once the list and
 * the bill are in place.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	public partial class fBuy : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sets the bill up before it is shown: the parts the add-on flags allow, the branch's buy
		/// settings (BUY001-BUY009) and the user's rights, the currency list, the tables behind the
		/// grids (the line table has the columns GetBuyData fills), then the bill itself: a new
		/// bill (lMode 0), an existing one (lMode 1 edit, 3 edit prices: GetBuyData) or the lines
		/// of a purchase order to receive (lMode 2, lbPOID set by the caller: GetPOData).
		/// </summary>
		private void fBuy_Load(object sender, System.EventArgs e)
		{
			// Used only for the currency query. It is opened inside the try and closed after it
			// either way.
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataAdapter myAdapter;
			// Only lValue is read from each setting; the decimal and string outputs are discarded.
			long lValue;
			decimal dValue;
			string sValue;

			this.Cursor = Cursors.WaitCursor;

			// parts of the form that only the add-ons use
			lbSerialNumber.Visible = myClass.bCanUseSerial;
			lbMaxSerial.Visible = myClass.bCanUseSerial;
			dtGSN.Visible = myClass.bCanUseSerial;
			// The add-serial button also serves expiry entry, so either add-on shows it.
			btAddSerial.Visible = myClass.bCanUseSerial || myClass.bCanUseProductExpire;
			btAddSerialGroup.Visible = myClass.bCanUseSerial;
			btDeleteSerial.Visible = myClass.bCanUseSerial;
			dtGExpire.Visible = myClass.bCanUseProductExpire;
			// With expiry on and serials off, the serial label is reused as the expiry caption.
			if (myClass.bCanUseProductExpire && !myClass.bCanUseSerial)
			{
				lbSerialNumber.Visible = true;
				lbSerialNumber.Text = "Expire";
			}
			lbProductSet.Visible = myClass.bCanUseProductSet;
			lbSetName.Visible = myClass.bCanUseProductSet;
			lbNumberItems2.Visible = myClass.bCanUseProductSet;
			dtGProductSet.Visible = myClass.bCanUseProductSet;
			btAddProductSet.Visible = myClass.bCanUseProductSet;
			btAddNewProductSet.Visible = myClass.bCanUseProductSet;
			btAddSet.Visible = myClass.bCanUseProductSet;
			btEditSet.Visible = myClass.bCanUseProductSet;
			btDeleteSet.Visible = myClass.bCanUseProductSet;
			btAddSetProductCode.Visible = myClass.bCanUseProductSet;
			tbAutoInputSet.Visible = myClass.bCanUseProductSet;
			tbNumberSet.Visible = myClass.bCanUseProductSet;
			lbAutoInputSet.Visible = myClass.bCanUseProductSet;
			lbNumberSet.Visible = myClass.bCanUseProductSet;
			ctSetProductColor.Visible = myClass.bCanUseProductColorAndSize;

			// the branch's buy settings
			cbHaveTax.SelectedIndex = 1;
			// Each control gets its default before the lookup, so a missing setting keeps it. Any
			// non-zero value picks index 1; for example, 2 selects 1.
			if (myClass.GetDefaultProperty("BUY001", out lValue, out dValue, out sValue))
			{
				cbHaveTax.SelectedIndex = (lValue == 0) ? 0 : 1;
			}
			cbVatType.SelectedIndex = 0;
			if (myClass.GetDefaultProperty("BUY002", out lValue, out dValue, out sValue))
			{
				cbVatType.SelectedIndex = (lValue == 0) ? 0 : 1;
			}
			if (myClass.GetDefaultProperty("BUY003", out lValue, out dValue, out sValue))
			{
				// A found value of exactly 1 turns last-price lookup on, and any other found value
				// such as 2 turns it off. A missing setting leaves the field unchanged.
				m_bUseLastBuyPrice = (lValue == 1);
			}
			if (myClass.GetDefaultProperty("BUY005", out lValue, out dValue, out sValue))
			{
				iBuyPrintAsk = (int)lValue;
			}
			if (myClass.GetDefaultProperty("BUY007", out lValue, out dValue, out sValue))
			{
				// Read by the product-code add routine to choose whether a scan merges into an
				// existing line.
				iBuySumSameBarcode = (int)lValue;
			}
			if (myClass.GetDefaultProperty("BUY008", out lValue, out dValue, out sValue))
			{
				iBuyEnableDiscountCash = (int)lValue;
			}
			if (myClass.GetDefaultProperty("BUY009", out lValue, out dValue, out sValue))
			{
				iBuyHiddenCostType = (int)lValue;
			}
			// An out-of-range setting falls back to the first entry. With three items, 5 or -1
			// both give index 0.
			cbHiddenCost.SelectedIndex = (iBuyHiddenCostType >= 0 && iBuyHiddenCostType < cbHiddenCost.Items.Count) ? iBuyHiddenCostType : 0;
			m_dPercentVat = myClass.m_dPercentVat;
			// The VAT box shows the branch rate only when tax index 1 is selected, otherwise 0.
			tbPercentVat.Text = (cbHaveTax.SelectedIndex == 1 ? m_dPercentVat : 0m).ToString(myClass.GetDecimalPlacesFormatString());
			tbCredit.Text = "0";
			tbDCPercent.Text = 0m.ToString(myClass.GetDecimalPlacesFormatString());
			tbDCCash.Text = 0m.ToString(myClass.GetDecimalPlacesFormatString());
			tbHiddenCost.Text = 0m.ToString(myClass.GetDecimalPlacesFormatString());
			tbHiddenDiscount.Text = 0m.ToString(myClass.GetDecimalPlacesFormatString());
			tbNumber.Text = 1m.ToString(myClass.GetDecimalPlacesFormatString());
			tbNumberSet.Text = 1m.ToString(myClass.GetDecimalPlacesFormatString());

			// rights of the user
			m_bCanViewProductLastBuyPrice = myClass.GetAccessLevelAllow("ReportProductLastBuyPrice");
			m_bCanEditProduct = myClass.GetAccessLevelAllow("EditProduct");
			m_bCanChangeBuyDate = myClass.GetAccessLevelAllow("ChangeBuyDate");
			// Both date pickers depend on the single ChangeBuyDate right.
			btViewLastBuyPrice.Enabled = m_bCanViewProductLastBuyPrice;
			btEditSellPrice.Enabled = m_bCanEditProduct;
			dpDate.Enabled = m_bCanChangeBuyDate;
			dpDateTimeTax.Enabled = m_bCanChangeBuyDate;

			try
			{
				myConnection.Open();
				// Only currencies with a null Status are listed, in ID order.
				myCommand.CommandText = "SELECT Currency.ID,RTRIM(Currency.Name) AS 'Name',Currency.ExchangeRate FROM Currency WHERE Currency.Status IS NULL ORDER BY Currency.ID ASC";
				myAdapter = new SqlDataAdapter(myCommand);
				// Fill appends rows, so clearing first keeps a second load from doubling the list.
				CurrencyDataSet.Clear();
				myAdapter.Fill(CurrencyDataSet, "Currency");
				myAdapter.Dispose();
				cbCurrency.ValueMember = "ID";
				cbCurrency.DisplayMember = "Name";
				cbCurrency.DataSource = CurrencyDataSet.Tables["Currency"];
				// Currency 1 is the default. Its rate fills the box, or 1 if no row with ID 1
				// exists, and the box is locked.
				cbCurrency.SelectedValue = 1;
				DataRow[] drBase = CurrencyDataSet.Tables["Currency"].Select("ID = 1");
				tbExchangeRate.Text = (drBase.Length > 0 ? Convert.ToDecimal(drBase[0]["ExchangeRate"]) : 1m).ToString(myClass.m_strExchangeRateFormatString);
				tbExchangeRate.Enabled = false;
			}
			catch (Exception ex)
			{
				// A failure is only reported. Loading continues with a possibly empty currency
				// list.
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// Reached on success and failure alike; closing a connection that never opened does
			// nothing.
			myConnection.Close();

			// Must run before the bindings below, which name the "Product" and "ProductSet" tables
			// it creates.
			InitDataSet();

			dtGProduct.SetDataBinding(ProductDataSet, "Product");
			// The formatting, colour, hiding and caption calls that follow work on the columns
			// built here from the bound table.
			dtGProduct.RetrieveStructure();
			ChangeGridFormatProduct();
			SetColumnColorProduct();
			HideGridColumnProduct();
			ChangeColumnCaptionProduct();

			dtGProductSet.SetDataBinding(ProductSetDataSet, "ProductSet");
			dtGProductSet.RetrieveStructure();
			ChangeGridFormatProductSet();
			SetColumnColorProductSet();
			HideGridColumnProductSet();
			ChangeColumnCaptionProductSet();

			this.Cursor = Cursors.Default;

			if (lMode == 1 || lMode == 3)
			{
				GetBuyData();
			}
			else if (lMode == 2)
			{
				// the serial and expiry tables get their columns as for a new bill, then the order's lines
				m_lOldBuyNumber = 0;
				// A received order is dated now, like a new bill.
				dpDate.Value = DateTime.Now;
				dpDateTimeTax.Value = DateTime.Now;
				GetBuyData();
				GetPOData();
			}
			else
			{
				// a new bill: the line, serial and expiry tables get their columns from the same
				// queries as an existing bill (bill number 0 has no rows)
				m_lOldBuyNumber = 0;
				dpDate.Value = DateTime.Now;
				dpDateTimeTax.Value = DateTime.Now;
				GetBuyData();
			}

			// Clone copies the tables and columns but no rows, so the serial grid starts empty. It
			// must follow GetBuyData, which gives BuySNDataSet its columns.
			SNShowDataSet = BuySNDataSet.Clone();
			dtGSN.SetDataBinding(SNShowDataSet, "BuySN");
			dtGSN.RetrieveStructure();
			ChangeGridFormatSN();
			SetColumnColorSN();
			HideGridColumnSN();
			ChangeColumnCaptionSN();

			// Same pattern as the serial grid, copying the expiry table's shape after GetBuyData.
			ExpireShowDataSet = ExpireDataSet.Clone();
			dtGExpire.SetDataBinding(ExpireShowDataSet, "Expire");
			dtGExpire.RetrieveStructure();
			ChangeGridFormatExpire();
			SetColumnColorExpire();
			HideGridColumnExpire();
			ChangeColumnCaptionExpire();

			ReadBuyProductFontSize();
			// Counts the grid rows after the bill is loaded; four lines show "4" before the label.
			lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
			// Set only after the currency list and the bill are loaded.
			m_bDocbCurrencySelectedIndexChanged = true;
			if (lMode == 3)
			{
				// Price-edit mode only changes the heading caption.
				lbHeadDetail.Text = "แก้ไขราคาซื้อ";
			}
		}

		/// <summary>
		/// The tables behind the main grid (ProductDataSet "Product", the bill's top lines), the
		/// set grid ("ProductSet", the items of the selected set) and the per-product cost table
		/// used while the bill is saved (BuyTemp).
		/// </summary>
		private void InitDataSet()
		{
			DataTable t;

			// Clearing the tables first means each call rebuilds the tables empty, so rows from an
			// earlier call never carry over.
			ProductDataSet.Tables.Clear();
			t = new DataTable("Product");
			t.Columns.Add("Type", typeof(int));
			// Line number shared with the BuyD rows, and the key the add routine uses to find a
			// line in both tables.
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
			// The discount is kept both as entered text and as the percent parsed from it by
			// GetRealDiscountPercentFromString.
			t.Columns.Add("DiscountPString", typeof(string));
			t.Columns.Add("DiscountP", typeof(decimal));
			t.Columns.Add("Price", typeof(decimal));
			t.Columns.Add("SumPrice", typeof(decimal));
			t.Columns.Add("SellPrice", typeof(decimal));
			// Per-line flag. The add routine rejects a product whose flag differs from an existing
			// line of the same PN.
			t.Columns.Add("AllowDecimal", typeof(bool));
			ProductDataSet.Tables.Add(t);

			ProductSetDataSet.Tables.Clear();
			t = new DataTable("ProductSet");
			// Carries SItem but no Item column, unlike the main table.
			t.Columns.Add("SItem", typeof(int));
			t.Columns.Add("PN", typeof(int));
			t.Columns.Add("ProductCode", typeof(string));
			t.Columns.Add("Barcode", typeof(string));
			t.Columns.Add("Name", typeof(string));
			t.Columns.Add("ProductColorName", typeof(string));
			t.Columns.Add("ProductSizeName", typeof(string));
			t.Columns.Add("Number", typeof(decimal));
			t.Columns.Add("LUnit", typeof(string));
			t.Columns.Add("NumSPerLUnit", typeof(decimal));
			t.Columns.Add("SellPrice", typeof(decimal));
			t.Columns.Add("AllowDecimal", typeof(bool));
			ProductSetDataSet.Tables.Add(t);

			BuyTempDataSet.Tables.Clear();
			t = new DataTable("BuyTemp");
			t.Columns.Add("PN", typeof(int));
			t.Columns.Add("Name", typeof(string));
			// Quantity columns for the product, kept next to its price before and after hidden
			// cost and discount.
			t.Columns.Add("NumberNS", typeof(decimal));
			t.Columns.Add("NumberS", typeof(decimal));
			t.Columns.Add("Number", typeof(decimal));
			t.Columns.Add("Price", typeof(decimal));
			t.Columns.Add("PriceBeforeHCAndHD", typeof(decimal));
			t.Columns.Add("GrossWeight", typeof(decimal));
			BuyTempDataSet.Tables.Add(t);

			// the bills whose buy price EditBuyPrice already pushed on (UpdateBuyPrice)
			UpdateBuyPriceDataSet.Tables.Clear();
			t = new DataTable("UpdateBuyPrice");
			// Each row names one bill line by branch, bill type, bill number and PN.
			t.Columns.Add("BranchNumberIn", typeof(long));
			t.Columns.Add("BillTypeIn", typeof(long));
			t.Columns.Add("BillNumberIn", typeof(long));
			t.Columns.Add("PNIn", typeof(long));
			UpdateBuyPriceDataSet.Tables.Add(t);
		}
	}
}
