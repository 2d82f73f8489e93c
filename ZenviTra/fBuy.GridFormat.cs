/*
 * Sets up the buy form's four Janus grids (purchased products, the items inside a product set,
 * serial numbers and expiry lots) and handles much of the form's keyboard input. Each grid has the
 * same helpers: a format pass walks a DataSet table's columns and picks number, decimal or date
 * display by column type, then hide and caption passes address fixed column names and rely on the
 * grid already holding them. Key handlers pass keystrokes through myClass checks and move focus
 * along a chain on Enter, and Leave handlers rewrite the typed numbers. ShowSerialNumber fills the
 * serial display table from the shared BuyD and BuySN tables and sets the labels and serial
 * buttons, which btAddSerial_Click then reads to decide what to open.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	public partial class fBuy : System.Windows.Forms.Form
	{
		/// <summary>
		/// Formats the product grid from the Product table's schema. Each DataColumn's name is used
		/// to find the grid column, so the grid must contain a column for every table column.
		/// Columns whose type matches none of the branches, such as strings, keep the grid's
		/// default display.
		/// </summary>
		private void ChangeGridFormatProduct()
		{
			Type masterDataType;
			
			/// Specific
			foreach (DataColumn column in ProductDataSet.Tables["Product"].Columns)
			{
				masterDataType = column.DataType;
				
				// Tested before the type checks, so this column only gets right alignment and
				// never a format string, whatever its type.
				if (column.ColumnName == "DiscountPString")
				{
					dtGProduct.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if
					(
					masterDataType == System.Type.GetType("System.Int16") ||
					masterDataType == System.Type.GetType("System.Int32") ||
					masterDataType == System.Type.GetType("System.Int64")
					)
				{
					// All three integer widths share "N0": group separators and no decimal digits.
					// Under a culture that uses commas, 1234567 shows as 1,234,567.
					dtGProduct.RootTable.Columns[column.ColumnName].FormatString = "N0";
					dtGProduct.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (masterDataType == System.Type.GetType("System.Decimal"))
				{
					// The decimal format comes from myClass at call time, so the number of decimal
					// places follows that shared setting rather than being fixed here.
					dtGProduct.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGProduct.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (masterDataType == System.Type.GetType("System.DateTime"))
				{
					// The custom format shows the day, the full month name, the four-digit year,
					// and then a 24-hour time in parentheses. It is centered, not right-aligned
					// like the numbers.
					dtGProduct.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)"; 
					dtGProduct.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}

		}
		/// <summary>
		/// Each column gets its own style object. cs0 and cs1 share a color but are separate
		/// instances, so changing one later does not recolor the other column.
		/// </summary>
		private void SetColumnColorProduct() {

			Janus.Windows.GridEX.GridEXFormatStyle cs0 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle cs1 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle cs2 = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle cs3 = new Janus.Windows.GridEX.GridEXFormatStyle();
			
			cs0.BackColor = Color.Aquamarine;
			cs1.BackColor = Color.Aquamarine;
			cs2.BackColor = Color.Pink;
			cs3.BackColor = Color.Yellow;

			dtGProduct.RootTable.Columns["DiscountCash"].CellStyle = cs0;
			dtGProduct.RootTable.Columns["DiscountPString"].CellStyle = cs1;
			dtGProduct.RootTable.Columns["Price"].CellStyle = cs2;
			dtGProduct.RootTable.Columns["SumPrice"].CellStyle = cs3;

		}
		private void HideGridColumnProduct()
		{
			dtGProduct.RootTable.Columns["Type"].Visible = false;
			dtGProduct.RootTable.Columns["NumSPerLUnit"].Visible = false;
			dtGProduct.RootTable.Columns["SellPrice"].Visible = false;
			dtGProduct.RootTable.Columns["DiscountP"].Visible = false;
			// Only hides the column. Any nonzero value leaves DiscountCash's visibility as it
			// already was, because nothing here sets Visible back to true.
			if(iBuyEnableDiscountCash == 0)
			{
				dtGProduct.RootTable.Columns["DiscountCash"].Visible = false;
			}
			// The color and size columns stay visible only when that feature is enabled in
			// myClass.
			if(!myClass.bCanUseProductColorAndSize)
			{
				dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
				dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
			}
		}
		
		/// <summary>
		/// Every column name here must exist in the grid's root table. The Item and PN columns get
		/// captions even though other code reads them as keys.
		/// </summary>
		private void ChangeColumnCaptionProduct()
		{
			dtGProduct.RootTable.Columns["Item"].Caption = "ลำดับ";
			dtGProduct.RootTable.Columns["PN"].Caption = "ID";
			dtGProduct.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
			dtGProduct.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
			dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
			dtGProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
			dtGProduct.RootTable.Columns["Number"].Caption = "จำนวน";
			dtGProduct.RootTable.Columns["LUnit"].Caption = "หน่วย";
			dtGProduct.RootTable.Columns["PriceBD"].Caption = "ราคาทุนก่อนลด";
			dtGProduct.RootTable.Columns["DiscountCash"].Caption = "ส่วนลดเงินสด";
			dtGProduct.RootTable.Columns["DiscountPString"].Caption = "ส่วนลด %";
			dtGProduct.RootTable.Columns["Price"].Caption = "ราคาทุนหลังลด";
			dtGProduct.RootTable.Columns["SumPrice"].Caption = "จำนวนเงิน";
			dtGProduct.RootTable.Columns["AllowDecimal"].Caption = "จำนวนสินค้าเป็นทศนิยมได้";
		}
		/// <summary>
		/// Works like ChangeGridFormatProduct, but reads the ProductSet table, has no
		/// DiscountPString special case, and applies to the set grid.
		/// </summary>
		private void ChangeGridFormatProductSet()
		{
			Type masterDataType;
			
			/// Specific
			foreach (DataColumn column in ProductSetDataSet.Tables["ProductSet"].Columns)
			{
				masterDataType = column.DataType;
				
				if
					(
					masterDataType == System.Type.GetType("System.Int16") ||
					masterDataType == System.Type.GetType("System.Int32") ||
					masterDataType == System.Type.GetType("System.Int64")
					)
				{
					dtGProductSet.RootTable.Columns[column.ColumnName].FormatString = "N0";
					dtGProductSet.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (masterDataType == System.Type.GetType("System.Decimal"))
				{
					dtGProductSet.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGProductSet.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (masterDataType == System.Type.GetType("System.DateTime"))
				{
					dtGProductSet.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
					dtGProductSet.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}

		}
		private void SetColumnColorProductSet() {
		}
		/// <summary>
		/// Unlike the product grid, Type and DiscountP are not hidden here, and no discount-cash
		/// setting applies.
		/// </summary>
		private void HideGridColumnProductSet()
		{
			dtGProductSet.RootTable.Columns["NumSPerLUnit"].Visible = false;
			dtGProductSet.RootTable.Columns["SellPrice"].Visible = false;
			if(!myClass.bCanUseProductColorAndSize)
			{
				dtGProductSet.RootTable.Columns["ProductColorName"].Visible = false;
				dtGProductSet.RootTable.Columns["ProductSizeName"].Visible = false;
			}
		}
		
		private void ChangeColumnCaptionProductSet()
		{
			dtGProductSet.RootTable.Columns["SItem"].Caption = "ลำดับ";
			dtGProductSet.RootTable.Columns["PN"].Caption = "ID";
			dtGProductSet.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
			dtGProductSet.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
			dtGProductSet.RootTable.Columns["ProductColorName"].Caption = "สี";
			dtGProductSet.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
			dtGProductSet.RootTable.Columns["Number"].Caption = "จำนวน";
			dtGProductSet.RootTable.Columns["LUnit"].Caption = "หน่วย";
			dtGProductSet.RootTable.Columns["AllowDecimal"].Caption = "จำนวนสินค้าเป็นทศนิยมได้";
		}
		private void ChangeGridFormatSN()
		{
			Type masterDataType;
			
			/// Specific
			foreach (DataColumn column in SNShowDataSet.Tables["BuySN"].Columns)
			{
				masterDataType = column.DataType;
				
				if
					(
					masterDataType == System.Type.GetType("System.Int16") ||
					masterDataType == System.Type.GetType("System.Int32") ||
					masterDataType == System.Type.GetType("System.Int64")
					)
				{
					dtGSN.RootTable.Columns[column.ColumnName].FormatString = "N0";
					dtGSN.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (masterDataType == System.Type.GetType("System.Decimal"))
				{
					dtGSN.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGSN.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (masterDataType == System.Type.GetType("System.DateTime"))
				{
					// In a .NET custom date format, "/" stands for the current culture's date
					// separator, so the output keeps the spaces but may not use a literal slash.
					dtGSN.RootTable.Columns[column.ColumnName].FormatString = "dd / MM / yyyy";
					dtGSN.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}

		}
		private void SetColumnColorSN() {
		}
		/// <summary>
		/// Item, SItem, PN and ProductColorID stay in the table as keys for matching rows, but are
		/// hidden from view.
		/// </summary>
		private void HideGridColumnSN()
		{
			dtGSN.RootTable.Columns["Item"].Visible = false;
			dtGSN.RootTable.Columns["SItem"].Visible = false;
			dtGSN.RootTable.Columns["PN"].Visible = false;
			dtGSN.RootTable.Columns["ProductColorID"].Visible = false;
		}
		
		private void ChangeColumnCaptionSN()
		{
			dtGSN.RootTable.Columns["SN"].Caption = "Serial Number";
			dtGSN.RootTable.Columns["ProductColorName"].Caption = "Color";
		}
		private void ChangeGridFormatExpire()
		{
			Type masterDataType;
			
			/// Specific
			foreach (DataColumn column in ExpireDataSet.Tables["Expire"].Columns)
			{
				masterDataType = column.DataType;
				
				if
					(
					masterDataType == System.Type.GetType("System.Int16") ||
					masterDataType == System.Type.GetType("System.Int32") ||
					masterDataType == System.Type.GetType("System.Int64")
					)
				{
					dtGExpire.RootTable.Columns[column.ColumnName].FormatString = "N0";
					dtGExpire.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (masterDataType == System.Type.GetType("System.Decimal"))
				{
					dtGExpire.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGExpire.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (masterDataType == System.Type.GetType("System.DateTime"))
				{
					// Same short date format as the serial grid, so expiry dates show without a
					// time part.
					dtGExpire.RootTable.Columns[column.ColumnName].FormatString = "dd / MM / yyyy";
					dtGExpire.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}

		}
		private void SetColumnColorExpire() {
		}
		/// <summary>
		/// The key columns are hidden as in the serial grid. Expire, LotNumber and Number stay
		/// visible.
		/// </summary>
		private void HideGridColumnExpire()
		{
			dtGExpire.RootTable.Columns["Item"].Visible = false;
			dtGExpire.RootTable.Columns["SItem"].Visible = false;
			dtGExpire.RootTable.Columns["PN"].Visible = false;
		}
		
		private void ChangeColumnCaptionExpire()
		{
			dtGExpire.RootTable.Columns["Expire"].Caption = "Expire";
			dtGExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number";
			dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน";
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Opens the supplier picker (mode 1) as a modal dialog. On OK it copies the supplier's
		/// number, name, credit and discount percent into the form and selects the supplier's
		/// currency. The bill number box gets focus whether or not a supplier was chosen.
		/// </summary>
		private void btSupplier_Click(object sender, System.EventArgs e)
		{
			fSupplier f = new fSupplier();
			long lCurrencyID = 0;
			string sCurrencyName = "";
			decimal dCurrencyExchangeRate = 0;
			
			f.iMode = 1;
			f.WindowState = FormWindowState.Normal;
			
			f.myClass = myClass;
			f.lLoginONumber = lLoginONumber;
			
			if(f.ShowDialog() == DialogResult.OK)
			{
				// The supplier number arrives as a string. Convert.ToInt32 throws if it is not a
				// valid whole number.
				lSupplierNumber = Convert.ToInt32(f.sSupplierNumber);
				lbSupplierName.Text = f.sName;
				tbCredit.Text = f.sCredit;
				tbDCPercent.Text = f.sDiscountP;
				
				lCurrencyID = f.m_lCurrencyID;
				
				// The ID is passed as an int. If no item in the combo carries that value,
				// SelectedValue reads back null and the block below adds the currency.
				cbCurrency.SelectedValue = (int)lCurrencyID;
				
				if(cbCurrency.SelectedValue == null)
				{
					SqlConnection sqlConnection1 = new SqlConnection(myClass.ConnectionString);

					SqlCommand sqlCommand1 = sqlConnection1.CreateCommand();
					SqlDataReader sqlReader = null;
					int iIndex;
					DataRow currencyrow = null;

					this.Cursor = Cursors.WaitCursor;

					sqlConnection1.Open();

					// Looks up the missing currency's name and rate by ID. If no row matches, the
					// defaults stay, and a row with an empty name and a rate of 0 is added.
					sqlCommand1.CommandText = "SELECT RTRIM(Currency.Name) AS 'CurrencyName',Currency.ExchangeRate FROM Currency WHERE Currency.ID = " + lCurrencyID.ToString();

					sqlReader = sqlCommand1.ExecuteReader();

					if(sqlReader.Read())
					{	
						iIndex = sqlReader.GetOrdinal("CurrencyName");
						sCurrencyName = sqlReader.GetString(iIndex).TrimEnd();

						iIndex = sqlReader.GetOrdinal("ExchangeRate");
						dCurrencyExchangeRate = sqlReader.GetDecimal(iIndex);
					}

					sqlConnection1.Close();

					// The wait cursor is shown only between opening and closing the connection.
					this.Cursor = Cursors.Default;

					// Adds the fetched currency to the Currency table so the second assignment of
					// SelectedValue below can find it in the combo.
					currencyrow = CurrencyDataSet.Tables["Currency"].NewRow();
					currencyrow["ID"] = lCurrencyID;
					currencyrow["Name"] = sCurrencyName;
					currencyrow["ExchangeRate"] = dCurrencyExchangeRate;
					CurrencyDataSet.Tables["Currency"].Rows.Add(currencyrow);
			
					cbCurrency.SelectedValue = (int)lCurrencyID;
				}
			}
			tbBillNumber.Focus();
			tbBillNumber.SelectAll();
		}
		
		private void tbBillNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Keys rejected by CheckString are swallowed. The Enter test still runs afterward, so
			// Enter moves focus even when it is rejected.
			if(myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}

			if(e.KeyChar == (char)13) // enter
			{
				// Enter goes to the date picker only when it is enabled; otherwise it skips ahead
				// to the tax checkbox.
				if(dpDate.Enabled)
				{
					dpDate.Focus();
				}
				else
				{
					cbHaveTax.Focus();
				}
			}
		}

		private void dpDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)13) // enter
			{
				dpDateTimeTax.Focus();
			}
		}
		
		private void tbCredit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckNumber(e.KeyChar) == false)
			{
				e.Handled = true;
			}

			if(e.KeyChar == (char)13) // enter
			{
				cbVatType.Focus();
			}
		}

		/// <summary>
		/// The Leave handlers delegate to separate methods so the same cleanup can also be called
		/// directly, without a focus change.
		/// </summary>
		private void tbCredit_Leave(object sender, System.EventArgs e)
		{
			tbCreditLeave();
		}
		
		/// <summary>
		/// Rewrites the credit text as a plain integer. An empty box becomes "0", and "007" becomes
		/// "7". Text that is not a valid Int32, for example a value above 2147483647, makes
		/// Convert.ToInt32 throw.
		/// </summary>
		private void tbCreditLeave()
		{
			if(tbCredit.Text == "")
			{
				tbCredit.Text = "0";
			}
			else
				tbCredit.Text = Convert.ToInt32(tbCredit.Text).ToString();
		}

		private void cbVatType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)13) // enter
			{
				cbCurrency.Focus();
			}
		}

		/// <summary>
		/// Enter order for the header fields is the tax checkbox, then credit, then VAT type, then
		/// currency.
		/// </summary>
		private void cbHaveTax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)13) // enter
			{
				tbCredit.Focus();
				tbCredit.SelectAll();
			}
		}

		/// <summary>
		/// CheckPercent receives the current text and selection, so it can judge the keystroke
		/// against the text as it would be after the edit.
		/// </summary>
		private void tbDCPercent_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckPercent(e.KeyChar,tbDCPercent.Text,tbDCPercent.SelectionStart,tbDCPercent.SelectionLength) == false)
			{
				e.Handled = true;
			}

			if(e.KeyChar == (char)13) // enter
			{
				// Enter moves from the percent box to the cash box, and the cash box's Enter moves
				// back, so the two discounts form a loop.
				tbDCCash.Focus();
				tbDCCash.SelectAll();
			}
		}

		/// <summary>
		/// KeyValue 46 is the Delete key. The handler builds the text as it would be after the
		/// deletion and marks the event handled if that text parses above 99.99. For example, with
		/// "1.000" and the caret before the dot, deleting gives "1000".
		/// </summary>
		private void tbDCPercent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyValue == 46) // del
			{
				string sTemp;
				if(tbDCPercent.SelectionLength > 0)
				{
					// With a selection, Delete removes the whole selected range rather than one
					// character.
					sTemp = tbDCPercent.Text.Remove(tbDCPercent.SelectionStart,tbDCPercent.SelectionLength);
				}
				else
				{
					if(tbDCPercent.SelectionStart < tbDCPercent.Text.Length)
					{
						// This removes the character after the caret. With the caret at the end of
						// the text there is none, and the text stays as it is.
						sTemp = tbDCPercent.Text.Remove(tbDCPercent.SelectionStart,1);
					}
					else
					{
						sTemp = tbDCPercent.Text;
					}
				}
				// An empty result, or text that does not parse as a decimal, is never blocked.
				if(sTemp != "")
				{
					if(decimal.TryParse(sTemp, out decimal dTemp) && dTemp > Convert.ToDecimal(99.99))
					{
						e.Handled = true;
					}
				}
			}
		}

		private void tbDCPercent_Leave(object sender, System.EventArgs e)
		{
			tbDCPercentLeave();
		}
		
		/// <summary>
		/// Any text Convert.ToDecimal cannot parse, including an empty box, becomes 0. The value is
		/// then rewritten with myClass's decimal-places format, so "5" may show as "5.00" under a
		/// two-place setting.
		/// </summary>
		private void tbDCPercentLeave()
		{
			decimal dTemp = 0;
			try
			{
				dTemp = Convert.ToDecimal(tbDCPercent.Text);
			}
			catch
			{
				dTemp = 0;
			}
			tbDCPercent.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void tbDCCash_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// CheckMoney gets the text and selection, like CheckPercent, so it can validate the
			// keystroke in context.
			if(myClass.CheckMoney(e.KeyChar,tbDCCash.Text,tbDCCash.SelectionStart,tbDCCash.SelectionLength) == false)
			{
				e.Handled = true;
			}

			if(e.KeyChar == (char)13) // enter
			{
				tbDCPercent.Focus();
				tbDCPercent.SelectAll();
			}
		}

		private void tbDCCash_Leave(object sender, System.EventArgs e)
		{
			tbDCCashLeave();
		}
		
		/// <summary>
		/// Same cleanup as tbDCPercentLeave: text that cannot be parsed becomes 0, and the value is
		/// reformatted with the shared decimal format.
		/// </summary>
		private void tbDCCashLeave()
		{
			decimal dTemp = 0;
			try
			{
				dTemp = Convert.ToDecimal(tbDCCash.Text);
			}
			catch
			{
				dTemp = 0;
			}
			tbDCCash.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
		}

		/// <summary>
		/// Opens the product picker (mode 2) with this form and the shared BuyD table, so the
		/// picker can add purchase lines directly. After it closes, the totals are recalculated
		/// only if the product grid has rows.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			fProduct f = new fProduct();
			
			f.fPBuy = this;

			f.iMode = 2;
			f.WindowState = FormWindowState.Normal;
			
			f.myClass = myClass;
			f.lLoginONumber = lLoginONumber;
			f.BuyDDataSet = BuyDDataSet;
			f.ShowDialog();

			if(dtGProduct.RowCount > 0)
			{
				CalculateSumMoney();
				dtGProduct.Focus();
			}
		}
		
		/// <summary>
		/// Rebuilds the serial display table for the current selection. ShowType 1 uses the product
		/// grid, and any other value uses the set grid. It also sets the labels and button states
		/// that btAddSerial_Click relies on. It does nothing unless serials are enabled.
		/// </summary>
		private void ShowSerialNumber(int ShowType) {
			/* ShowType = 1 ถ้า เป็นรายการของสินค้าปกติ
			 * ShowType = 2 ถ้า เป็นรายการของสินค้าที่อยู่ในชุด
			*/
			
			if(myClass.bCanUseSerial == true) {
				// The display table is cleared first, so every path below starts from an empty
				// serial list.
				SNShowDataSet.Tables["BuySN"].Rows.Clear();
				if (ShowType == 1) {
					if (dtGProduct.SelectedItems.Count == 1) {
						// Type 0 marks an ordinary product line. Any other type is a set: the else
						// branch shows its name in lbSetName and clears lbProductName.
						if (Convert.ToInt32(dtGProduct.GetRow().Cells["Type"].Value) == 0) {
							// Product

							DataRow[] foundrows = null;

							int Item = 0;
							decimal Number = 0;
							decimal LToMPer = 0;
							decimal MnTotal = 0;
							long PN = 0;

							DataRow showrow = null;

							lbSetName.Text = "";
							lbProductName.Text = Convert.ToString(dtGProduct.GetRow().Cells["Name"].Value).TrimEnd();

							Item = Convert.ToInt32(dtGProduct.GetRow().Cells["Item"].Value);

							PN = Convert.ToInt32(dtGProduct.GetRow().Cells["PN"].Value);

							foundrows = BuyDDataSet.Tables["BuyD"].Select("Item=" + Item);

							m_dMaxSerial = 0;
							// The serial limit is Number × NumSPerLUnit, rounded by formatting
							// with the decimal format and parsing again. Each matching row
							// overwrites the previous value, so the last row wins. For example, 2
							// units with 12 per unit gives 24.
							for (int i = 0; i < foundrows.Length; i++) {
								Number = Convert.ToDecimal(foundrows[i]["Number"]);
								LToMPer = Convert.ToDecimal(foundrows[i]["NumSPerLUnit"]);
								MnTotal = Number*LToMPer;
								MnTotal = Convert.ToDecimal(MnTotal.ToString(myClass.GetDecimalPlacesFormatString()));
								m_dMaxSerial = MnTotal;
							}
							
							// If any BuyD line for the same PN allows decimal quantities, serials
							// are turned off for this product: the limit drops to 0 and all three
							// serial buttons are disabled.
							foundrows = BuyDDataSet.Tables["BuyD"].Select("PN = " + PN + " AND AllowDecimal = true");
							
							if(foundrows.Length != 0) {
								// สินค้า PN นี้ เป็น จำนวนสินค้าเป็นทศนิยมได้
								
								m_dMaxSerial = 0;
								lbNumberItems3.Text = "0 รายการ";
								
								btAddSerial.Enabled = false;
								btAddSerialGroup.Enabled = false;
								btDeleteSerial.Enabled = false;
							} else {
								// Copies this line's serials, sorted by SN, into the display
								// table. The color fields are copied only when present and
								// otherwise stay DBNull.
								foundrows = BuySNDataSet.Tables["BuySN"].Select("Item=" + Item,"SN ASC");
								
								for (int i = 0; i < foundrows.Length; i++) {
									showrow = SNShowDataSet.Tables["BuySN"].NewRow();
									showrow["Item"] = Convert.ToInt32(foundrows[i]["Item"]);
									showrow["SItem"] = Convert.ToInt32(foundrows[i]["SItem"]);
									showrow["PN"] = Convert.ToInt32(foundrows[i]["PN"]);
									showrow["SN"] = Convert.ToString(foundrows[i]["SN"]).TrimEnd();
									if (foundrows[i].IsNull("ProductColorID") == false) {
										showrow["ProductColorID"] = Convert.ToInt32(foundrows[i]["ProductColorID"]);
									}
									if (foundrows[i].IsNull("ProductColorName") == false) {
										showrow["ProductColorName"] = Convert.ToString(foundrows[i]["ProductColorName"]).TrimEnd();
									}
									SNShowDataSet.Tables["BuySN"].Rows.Add(showrow);
								}
								
								btAddSerial.Enabled = true;
								btAddSerialGroup.Enabled = true;
								btDeleteSerial.Enabled = true;
							}
							
							// "#0" shows the limit as a whole number. The count label is rewritten
							// from the serial grid's row count, replacing the text set in the
							// branch above.
							lbMaxSerial.Text = "Max " + m_dMaxSerial.ToString("#0") + " รายการ";
							lbNumberItems3.Text = dtGSN.RowCount.ToString() + " รายการ";
						} else {
							lbMaxSerial.Text = "Max 0 รายการ";
							lbNumberItems3.Text = "0 รายการ";
							lbSetName.Text = Convert.ToString(dtGProduct.GetRow().Cells["Name"].Value).TrimEnd();
							lbProductName.Text = "";
						}
					} else {
						lbSetName.Text = "";
						lbProductName.Text = "";
						lbMaxSerial.Text = "Max 0 รายการ";
						lbNumberItems3.Text = "0 รายการ";
					}
				} else {
					// Set path. The parent Item comes from the product grid's current row and
					// SItem from the set grid, so both grids need a current row.
					if (dtGProductSet.SelectedItems.Count == 1 && dtGProductSet.RowCount > 0) {
						lbProductName.Text = Convert.ToString(dtGProductSet.GetRow().Cells["Name"].Value).TrimEnd();
						DataRow[] foundrows = null;

						int Item = 0;
						int SItem = 0;
						decimal Number = 0;
						decimal LToMPer = 0;
						decimal MnTotal = 0;
						
						long PN = 0;
						
						DataRow showrow = null;

						Item = Convert.ToInt32(dtGProduct.GetRow().Cells["Item"].Value);
						SItem = Convert.ToInt32(dtGProductSet.GetRow().Cells["SItem"].Value);
						
						PN = Convert.ToInt32(dtGProductSet.GetRow().Cells["PN"].Value);

						// Only Type=1 rows matching both Item and SItem count. As in the product
						// path, the last matching row sets the per-set quantity.
						foundrows = BuyDDataSet.Tables["BuyD"].Select("Type=1 AND Item=" + Item + " AND SItem=" + SItem);
						m_dMaxSerial = 0;
						for (int i = 0; i < foundrows.Length; i++) {
							Number = Convert.ToDecimal(foundrows[i]["Number"]);
							LToMPer = Convert.ToDecimal(foundrows[i]["NumSPerLUnit"]);
							MnTotal = Number*LToMPer;
							MnTotal = Convert.ToDecimal(MnTotal.ToString(myClass.GetDecimalPlacesFormatString()));
							m_dMaxSerial = MnTotal;
						}

						// The per-set quantity is multiplied by the parent line's Number. For
						// example, 3 per set × 2 sets gives a limit of 6, rounded the same way as
						// before.
						MnTotal = m_dMaxSerial * Convert.ToDecimal(dtGProduct.GetRow().Cells["Number"].Value);
						MnTotal = Convert.ToDecimal(MnTotal.ToString(myClass.GetDecimalPlacesFormatString()));
						m_dMaxSerial = MnTotal;
						
						foundrows = BuyDDataSet.Tables["BuyD"].Select("PN = " + PN + " AND AllowDecimal = true");
						
						if(foundrows.Length != 0)
						{
							// สินค้า PN นี้ เป็น จำนวนสินค้าเป็นทศนิยมได้
							
							m_dMaxSerial = 0;
							lbNumberItems3.Text = "0 รายการ";
							
							btAddSerial.Enabled = false;
							btAddSerialGroup.Enabled = false;
							btDeleteSerial.Enabled = false;
						}
						else
						{
							// Serials for a set item are matched on both Item and SItem. Here SN
							// is copied without trimming.
							foundrows = BuySNDataSet.Tables["BuySN"].Select("Item = " + Item + " AND SItem = " + SItem,"SN ASC");

							for (int i = 0; i < foundrows.Length; i++)
							{
								showrow = SNShowDataSet.Tables["BuySN"].NewRow();
								showrow["Item"] = Convert.ToInt32(foundrows[i]["Item"]);
								showrow["SItem"] = Convert.ToInt32(foundrows[i]["SItem"]);
								showrow["PN"] = Convert.ToInt32(foundrows[i]["PN"]);
								showrow["SN"] = Convert.ToString(foundrows[i]["SN"]);
								if(foundrows[i].IsNull("ProductColorID") == false)
								{
									showrow["ProductColorID"] = Convert.ToInt32(foundrows[i]["ProductColorID"]);
								}
								if(foundrows[i].IsNull("ProductColorName") == false)
								{
									showrow["ProductColorName"] = Convert.ToString(foundrows[i]["ProductColorName"]).TrimEnd();
								}
								SNShowDataSet.Tables["BuySN"].Rows.Add(showrow);
							}
							
							btAddSerial.Enabled = true;
							btAddSerialGroup.Enabled = true;
							btDeleteSerial.Enabled = true;
						}
						
						lbMaxSerial.Text = "Max " + m_dMaxSerial.ToString("#0") + " รายการ";
						lbNumberItems3.Text = dtGSN.RowCount.ToString() + " รายการ";
					}
					else
					{
						lbProductName.Text = "";
						lbMaxSerial.Text = "Max 0 รายการ";
						lbNumberItems3.Text = "0 รายการ";
					}
				}

				// Column widths are refit after every rebuild, because the rows may have changed.
				dtGSN.AutoSizeColumns();
			}
		}

		/// <summary>
		/// When serials are enabled, that branch always runs and the expiry branch is never
		/// reached. Which message or dialog appears depends on the label text left by
		/// ShowSerialNumber.
		/// </summary>
		private void btAddSerial_Click(object sender, System.EventArgs e)
		{
			if(myClass.bCanUseSerial == true)
			{
				// A non-empty product label means a single product or set item is selected. The
				// serial dialog gets this form and the shared BuySN table.
				if(lbProductName.Text != "")
				{
					fBuyAddSN f = new fBuyAddSN();
					f.fPBuy = this;

					f.lbProductName.Text = lbProductName.Text;
					
					f.myClass = myClass;
					f.lLoginONumber = lLoginONumber;
					f.BuySNDataSet = BuySNDataSet;
					f.ShowDialog();
				}
				else
				{
					// An empty set label means nothing is selected in the product grid. Otherwise
					// a set is selected, and the user must choose an item inside it.
					if(lbSetName.Text == "")
					{
						System.Windows.Forms.MessageBox.Show("กรุณาเลือก สินค้าในรายการ ที่ต้องการเพิ่ม Serial Number ก่อนปุ่ม (เพิ่ม Serial)", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						if (dtGProduct.RowCount > 0) {
							dtGProduct.Focus();
						}
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("กรุณาเลือก สินค้าในรายการสินค้าชุด ที่ต้องการเพิ่ม Serial Number ก่อนปุ่ม (เพิ่ม Serial)", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						if (dtGProductSet.RowCount > 0) {
							dtGProductSet.Focus();
						}
					}
				}
			}
			else if(myClass.bCanUseProductExpire == true)
			{
				if(lbProductName.Text != "")
				{
					long Item = 0;
					long SItem = 0;
					decimal dMaxNumberExpireInRow = 0;

					fBuyAddExpire f = new fBuyAddExpire();

					Item = Convert.ToInt32(dtGProduct.GetRow().Cells["Item"].Value);
					// An SItem of 0 is used for an ordinary product line. A set item takes its
					// SItem from the set grid's current row.
					if(lbSetName.Text == "")
					{
						SItem = 0;
					}
					else
					{
						SItem = Convert.ToInt32(dtGProductSet.GetRow().Cells["SItem"].Value);
					}

					dMaxNumberExpireInRow = GetMaxExpireInRowFromBuyDDataSet(Item, SItem);

					f.fPBuy = this;

					f.lbProductName.Text = lbProductName.Text;
					
					f.myClass = myClass;
					f.lLoginONumber = lLoginONumber;
					f.ExpireDataSet = ExpireDataSet;
					f.ExpireShowDataSet = ExpireShowDataSet;

					// Remaining quantity is the line's maximum minus the expiry quantity already
					// entered. For example, a maximum of 10 with 4 entered leaves 6, which is
					// prefilled in the dialog.
					decimal dTemp = dMaxNumberExpireInRow - GetNumExpireInRowFromBuyDDataSet(Item, SItem);
					f.tbNumber.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
					
					// The dialog opens only while some quantity remains. At 0 or below, a warning
					// is shown instead.
					if(dTemp > 0)
					{
						f.ShowDialog();
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("ไม่สามารถเพิ่มรายการ Expire ได้\nเนื่องจาก ป้อนรายการ Expire ครบตามจำนวนสินค้าในบรรทัดนี้แล้ว!", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					}
				}
				else
				{
					// Same selection guidance as the serial branch, but the messages refer to
					// expiry entries.
					if(lbSetName.Text == "")
					{
						System.Windows.Forms.MessageBox.Show("กรุณาเลือก สินค้าในรายการ ที่ต้องการเพิ่ม Expire ก่อนปุ่ม (เพิ่ม Expire)", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						if (dtGProduct.RowCount > 0) {
							dtGProduct.Focus();
						}
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("กรุณาเลือก สินค้าในรายการสินค้าชุด ที่ต้องการเพิ่ม Expire ก่อนปุ่ม (เพิ่ม Expire)", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						if (dtGProductSet.RowCount > 0) {
							dtGProductSet.Focus();
						}
					}
				}
			}
		}
	}
}
