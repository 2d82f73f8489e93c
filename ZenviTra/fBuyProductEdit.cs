/*
 * Edits one buy-bill line in a modal dialog and writes the result back. Each change to the
 * quantity, price or discount boxes reruns CalculatePrice, which fills the price, percent and sum
 * labels. OK validates the input, reruns CalculatePrice, and reads those labels back. It stores
 * the values in the matching BuyD rows and in the parent grid's Product row, then has the parent
 * recalculate its totals. The caller must set fParent, myClass, the datasets, iPosition and the
 * label texts before showing the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Edits one line of a buy bill (fParent, row iPosition of its product grid), shown between
	/// the line before (…1 labels) and after it (…3 labels) as fQuotationProductEdit does: the
	/// quantity, the buy price before discount, the cash discount (only when the branch enables
	/// it, iBuyEnableDiscountCash) and the percent discount ("10+5" gives the compound
	/// percent); the name of a set or service line. The price is PriceBD less the percent, then
	/// less the cash discount; the line writes back to BuyDDataSet and the grid's table, and
	/// the bill's totals are recalculated. A line may not go below the serial numbers already
	/// entered for it.
	/// </summary>
	public partial class fBuyProductEdit : System.Windows.Forms.Form
	{
		public fBuy fParent;
		public MyClass myClass;
		public long lLoginONumber = 0;
		/// <summary>
		/// Grid position of the edited line in fParent.dtGProduct, used by OK to find the Product
		/// table row to update.
		/// </summary>
		public int iPosition = 0;
		public long lMode = 0;
		public DataSet BuyDDataSet;
		/// <summary>
		/// May be null; OK checks it and its BuySN table before counting serial numbers.
		/// </summary>
		public DataSet BuySNDataSet;
		public int iBuyEnableDiscountCash = 0;
		public int iCalculateAccurateSumPriceLine = 0;

		public System.Windows.Forms.Label lbItem1;
		public System.Windows.Forms.Label lbPN1;
		public System.Windows.Forms.Label lbProductName1;
		public System.Windows.Forms.Label lbProductColorName1;
		public System.Windows.Forms.Label lbProductSizeName1;
		public System.Windows.Forms.Label lbNumber1;
		public System.Windows.Forms.Label lbLUnit1;
		public System.Windows.Forms.Label lbPriceBD1;
		public System.Windows.Forms.Label lbDiscountCash1;
		public System.Windows.Forms.Label lbDiscountP1;
		public System.Windows.Forms.Label lbRealDiscountP1;
		public System.Windows.Forms.Label lbPrice1;
		public System.Windows.Forms.Label lbMoney1;
		public System.Windows.Forms.Label lbItem2;
		public System.Windows.Forms.Label lbPN2;
		public System.Windows.Forms.TextBox tbProductName2;
		public System.Windows.Forms.Label lbProductColorName2;
		public System.Windows.Forms.Label lbProductSizeName2;
		public System.Windows.Forms.TextBox tbNumber2;
		public System.Windows.Forms.Label lbLUnit2;
		public System.Windows.Forms.TextBox tbPriceBD2;
		public System.Windows.Forms.TextBox tbDiscountCash2;
		public System.Windows.Forms.TextBox tbDiscountP2;
		public System.Windows.Forms.Label lbRealDiscountP2;
		public System.Windows.Forms.Label lbPrice2;
		public System.Windows.Forms.Label lbMoney2;
		public System.Windows.Forms.Label lbItem3;
		public System.Windows.Forms.Label lbPN3;
		public System.Windows.Forms.Label lbProductName3;
		public System.Windows.Forms.Label lbProductColorName3;
		public System.Windows.Forms.Label lbProductSizeName3;
		public System.Windows.Forms.Label lbNumber3;
		public System.Windows.Forms.Label lbLUnit3;
		public System.Windows.Forms.Label lbPriceBD3;
		public System.Windows.Forms.Label lbDiscountCash3;
		public System.Windows.Forms.Label lbDiscountP3;
		public System.Windows.Forms.Label lbRealDiscountP3;
		public System.Windows.Forms.Label lbPrice3;
		public System.Windows.Forms.Label lbMoney3;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.ComponentModel.IContainer components = null;

		public fBuyProductEdit()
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

		private void fBuyProductEdit_Load(object sender, EventArgs e)
		{
			// the cash discount is only editable when the branch enables it (BUY008)
			tbDiscountCash2.Enabled = (iBuyEnableDiscountCash != 0);
			// a product's name is the product's own; a set or service line has its own text
			tbProductName2.ReadOnly = (lbPN2.Text != "สินค้าชุด" && lbPN2.Text != "บริการ");
		}

		private void fBuyProductEdit_Shown(object sender, EventArgs e)
		{
			tbNumber2.Focus();
			tbNumber2.SelectAll();
		}

		/// <summary>
		/// Escape closes the form from any control, and returning true stops the key from being
		/// processed further.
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

		/// <summary>
		/// Text that does not parse, including an empty box, counts as zero, so a half-typed value
		/// previews as 0 instead of throwing.
		/// </summary>
		private static decimal ToDecimal(string s)
		{
			decimal d;
			return decimal.TryParse(s, out d) ? d : 0;
		}

		/// <summary>
		/// Keys that CheckMoney rejects are swallowed; Enter moves on through quantity, buy price,
		/// percent discount, then cash discount if enabled, then OK.
		/// </summary>
		private void tbNumber2_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!myClass.CheckMoney(e.KeyChar, tbNumber2.Text, tbNumber2.SelectionStart, tbNumber2.SelectionLength))
			{
				e.Handled = true;
			}
			if (e.KeyChar == (char)13)
			{
				tbPriceBD2.Focus();
			}
		}

		private void tbPriceBD2_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!myClass.CheckMoney(e.KeyChar, tbPriceBD2.Text, tbPriceBD2.SelectionStart, tbPriceBD2.SelectionLength))
			{
				e.Handled = true;
			}
			if (e.KeyChar == (char)13)
			{
				tbDiscountP2.Focus();
			}
		}

		private void tbDiscountCash2_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!myClass.CheckMoney(e.KeyChar, tbDiscountCash2.Text, tbDiscountCash2.SelectionStart, tbDiscountCash2.SelectionLength))
			{
				e.Handled = true;
			}
			if (e.KeyChar == (char)13)
			{
				btOK.Focus();
			}
		}

		/// <summary>
		/// The percent box has no key filter, since it takes forms like 10+5; its format is checked
		/// only on OK.
		/// </summary>
		private void tbDiscountP2_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				if (tbDiscountCash2.Enabled)
				{
					tbDiscountCash2.Focus();
				}
				else
				{
					btOK.Focus();
				}
			}
		}

		private void tbNumber2_TextChanged(object sender, EventArgs e)
		{
			CalculatePrice();
		}

		private void tbPriceBD2_TextChanged(object sender, EventArgs e)
		{
			CalculatePrice();
		}

		private void tbDiscountCash2_TextChanged(object sender, EventArgs e)
		{
			CalculatePrice();
		}

		private void tbDiscountP2_TextChanged(object sender, EventArgs e)
		{
			CalculatePrice();
		}

		/// <summary>
		/// Price = PriceBD * (100 - discount %) / 100 - cash discount, rounded unless the branch
		/// keeps exact line sums (iCalculateAccurateSumPriceLine); the line sum is price times
		/// quantity.
		/// </summary>
		private void CalculatePrice()
		{
			// Returns without computing when myClass is not yet set, so text placed in the boxes
			// before it is assigned leaves the labels unchanged.
			if (myClass == null)
			{
				return;
			}
			// An empty box counts as "0", and a percent string that fails
			// CheckDiscountPercentString counts as no discount, so the preview stays usable while
			// typing.
			decimal dDiscountP = myClass.CheckDiscountPercentString(tbDiscountP2.Text.Trim() == "" ? "0" : tbDiscountP2.Text.Trim()) ? myClass.GetRealDiscountPercentFromString(tbDiscountP2.Text.Trim() == "" ? "0" : tbDiscountP2.Text.Trim()) : 0;
			// Example: buy price 200, discount 10, cash 5 gives 200 * 0.9 - 5 = 175, before any
			// rounding.
			decimal dPrice = ToDecimal(tbPriceBD2.Text) * ((100 - dDiscountP) / 100) - ToDecimal(tbDiscountCash2.Text);
			if (iCalculateAccurateSumPriceLine == 0)
			{
				dPrice = Convert.ToDecimal(dPrice.ToString(myClass.GetDecimalPlacesFormatString()));
			}
			// The line sum is always rounded to the display format, even when the unit price is
			// kept exact; with 175 and quantity 3 it is 525.
			decimal dSumPrice = Convert.ToDecimal((dPrice * ToDecimal(tbNumber2.Text)).ToString(myClass.GetDecimalPlacesFormatString()));
			lbRealDiscountP2.Text = dDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
			lbPrice2.Text = dPrice.ToString(myClass.GetDecimalPlacesFormatString());
			// Only the sum label uses the comma format, so readers of lbMoney2 must strip commas
			// first, as OK does.
			lbMoney2.Text = dSumPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			string strMessage = "";
			decimal dNumber = ToDecimal(tbNumber2.Text);
			string strDiscountP = tbDiscountP2.Text.Trim() == "" ? "0" : tbDiscountP2.Text.Trim();
			int iItem = Convert.ToInt32(myClass.CutComma(lbItem2.Text));
			// Only rows of this item with SItem 0 are edited; the item number comes from the label
			// with its commas removed.
			DataRow[] drBuyD = BuyDDataSet.Tables["BuyD"].Select("Item = " + iItem + " AND SItem = 0");

			// The checks run in order and the first failure wins. drBuyD[0] is only read after the
			// empty-result check has passed.
			if (dNumber <= 0)
			{
				strMessage = "กรุณาป้อนจำนวนสินค้าที่ต้องการ ก่อนกดปุ่ม OK";
				tbNumber2.Focus();
			}
			else if (!myClass.CheckDiscountPercentString(strDiscountP))
			{
				strMessage = "รูปแบบส่วนลด % ไม่ถูกต้อง (ตัวอย่าง 10 หรือ 10+5)";
				tbDiscountP2.Focus();
			}
			else if (drBuyD.Length == 0)
			{
				strMessage = "ไม่พบรายการที่ต้องการแก้ไข !";
			}
			else if (Convert.ToInt32(drBuyD[0]["Type"]) == 0 && !Convert.ToBoolean(drBuyD[0]["AllowDecimal"] == DBNull.Value ? false : drBuyD[0]["AllowDecimal"]) && !myClass.IsInteger(dNumber))
			{
				strMessage = "สินค้านี้ไม่อนุญาติให้ใช้จำนวนทศนิยม !";
				tbNumber2.Focus();
			}
			else if (BuySNDataSet != null && BuySNDataSet.Tables.Contains("BuySN")
				&& BuySNDataSet.Tables["BuySN"].Select("Item = " + iItem).Length > dNumber * Convert.ToDecimal(drBuyD[0]["NumSPerLUnit"]))
			{
				strMessage = "ไม่สามารถแก้ไขจำนวนได้ เนื่องจาก จำนวนสินค้าน้อยกว่า จำนวน Serial Number ที่ป้อนไว้แล้ว !";
				tbNumber2.Focus();
			}
			if (strMessage != "")
			{
				MessageBox.Show(strMessage, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Recomputes so the labels match the current text; the stored percent, price and sum
			// are then read from the labels, so saved values equal the displayed, rounded ones.
			CalculatePrice();
			decimal dPriceBD = ToDecimal(tbPriceBD2.Text);
			decimal dDiscountCash = ToDecimal(tbDiscountCash2.Text);
			decimal dDiscountP = Convert.ToDecimal(lbRealDiscountP2.Text);
			decimal dPrice = Convert.ToDecimal(lbPrice2.Text);
			decimal dSumPrice = Convert.ToDecimal(myClass.CutComma(lbMoney2.Text));
			foreach (DataRow r in drBuyD)
			{
				// Free text is written only to Type 1 or 2 rows; the grid row at 274 always takes
				// the box's text.
				if (Convert.ToInt32(r["Type"]) == 1 || Convert.ToInt32(r["Type"]) == 2)
				{
					r["LineText"] = tbProductName2.Text;
				}
				r["Number"] = dNumber;
				r["PriceBD"] = dPriceBD;
				r["DiscountCash"] = dDiscountCash;
				r["DiscountPString"] = strDiscountP;
				r["DiscountP"] = dDiscountP;
				r["Price"] = dPrice;
				r["SumPrice"] = dSumPrice;
			}
			// The Product table row is found through the row index the grid reports for iPosition,
			// so it is updated even if grid order differs from table order.
			DataRow drProduct = fParent.ProductDataSet.Tables["Product"].Rows[fParent.dtGProduct.GetRow(iPosition).RowIndex];
			drProduct["Name"] = tbProductName2.Text;
			drProduct["Number"] = dNumber;
			drProduct["PriceBD"] = dPriceBD;
			drProduct["DiscountCash"] = dDiscountCash;
			drProduct["DiscountPString"] = strDiscountP;
			drProduct["DiscountP"] = dDiscountP;
			drProduct["Price"] = dPrice;
			drProduct["SumPrice"] = dSumPrice;
			fParent.dtGProduct.AutoSizeColumns();
			// The bill totals are recomputed only after both the BuyD rows and the Product row
			// hold the new values.
			fParent.CalculateSumMoney();
			// Setting DialogResult closes the modal form and tells the caller the line was saved;
			// Cancel and Escape close without it.
			DialogResult = DialogResult.OK;
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
