/*
 * A dialog that adds a new product-set head line to fPBuy's bill. Load fills defaults: quantity 1,
 * price 0, unit "ชุด". OK validates the name, quantity and unit in that order. It then numbers the
 * line after the highest existing Item and writes matching rows into BuyDDataSet's BuyD table and
 * fPBuy's Product table. Finally it selects the new line in the product grid and closes with
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Adds a new product-set line to the buy bill in fPBuy, a set that is not in the product
	/// set list: its name, quantity, unit and price, as fBuy.AddBarcodeProductSetToPreBuyD writes
	/// the head line of a set (Type 1, SItem 0, PN 0, LineText = the name). Its items are added
	/// afterwards with the set buttons of fBuy (SItem 1, 2 ...).
	/// </summary>
	public partial class fBuyAddNewSet : System.Windows.Forms.Form
	{
		public fBuy fPBuy;
		public MyClass myClass;
		public long lLoginONumber = 0;
		public DataSet BuyDDataSet;

		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tbNumber;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox tbLUnit;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox tbPrice;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.ComponentModel.IContainer components = null;

		public fBuyAddNewSet()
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

		private void fBuyAddNewSet_Load(object sender, EventArgs e)
		{
			// Defaults are formatted with the program's decimal format string so they look like
			// other amounts.
			tbNumber.Text = 1m.ToString(myClass.GetDecimalPlacesFormatString());
			tbPrice.Text = 0m.ToString(myClass.GetDecimalPlacesFormatString());
			tbLUnit.Text = "ชุด";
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

		/// <summary>
		/// Empty or unparsable text gives 0. A price of 0 is accepted, since only the quantity is
		/// checked for being positive.
		/// </summary>
		private static decimal ToDecimal(string s)
		{
			decimal d;
			return decimal.TryParse(s, out d) ? d : 0;
		}

		private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!myClass.CheckMoney(e.KeyChar, tbNumber.Text, tbNumber.SelectionStart, tbNumber.SelectionLength))
			{
				e.Handled = true;
			}
		}

		private void tbPrice_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!myClass.CheckMoney(e.KeyChar, tbPrice.Text, tbPrice.SelectionStart, tbPrice.SelectionLength))
			{
				e.Handled = true;
			}
			if (e.KeyChar == (char)13)
			{
				btOK.Focus();
			}
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			decimal dNumber = ToDecimal(tbNumber.Text);
			// The price is rounded by formatting it to the configured decimal places and parsing
			// it back. With a two-place format, 12.344 becomes 12.34.
			decimal dPrice = Convert.ToDecimal(ToDecimal(tbPrice.Text).ToString(myClass.GetDecimalPlacesFormatString()));
			string strMessage = "";
			// Checks run in order, so only the first empty field is reported and focused.
			if (tbName.Text.Trim() == "")
			{
				strMessage = "กรุณาป้อนชื่อสินค้าชุด ก่อนกดปุ่ม OK";
				tbName.Focus();
			}
			else if (dNumber <= 0)
			{
				strMessage = "กรุณาป้อนจำนวนสินค้าที่ต้องการ ก่อนกดปุ่ม OK";
				tbNumber.Focus();
			}
			else if (tbLUnit.Text.Trim() == "")
			{
				strMessage = "กรุณาป้อนหน่วย ก่อนกดปุ่ม OK";
				tbLUnit.Focus();
			}
			if (strMessage != "")
			{
				MessageBox.Show(strMessage, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The new Item is the highest Item in BuyD plus one, or 1 when the table is empty.
			// Items 1, 2 and 5 give 6.
			DataRow[] rows = BuyDDataSet.Tables["BuyD"].Select("", "Item DESC");
			int iItem = rows.Length == 0 ? 1 : Convert.ToInt32(rows[0]["Item"]) + 1;
			// The line total is rounded the same way: 3 × 12.34 = 37.02.
			decimal dSumPrice = Convert.ToDecimal((dPrice * dNumber).ToString(myClass.GetDecimalPlacesFormatString()));
			string strDiscount = 0m.ToString(myClass.GetDecimalPlacesFormatString());

			// A set head line carries no discount, NumSPerLUnit 1, SellPrice 0 and AllowDecimal
			// false.
			DataRow nRow = BuyDDataSet.Tables["BuyD"].NewRow();
			nRow["Type"] = 1;
			nRow["Item"] = iItem;
			nRow["SItem"] = 0;
			nRow["LineText"] = tbName.Text.Trim();
			nRow["PN"] = 0;
			nRow["ProductCode"] = "";
			nRow["Barcode"] = "";
			nRow["Number"] = dNumber;
			nRow["LUnit"] = tbLUnit.Text.Trim();
			nRow["NumSPerLUnit"] = 1;
			nRow["PriceBD"] = dPrice;
			nRow["DiscountCash"] = 0;
			nRow["DiscountPString"] = strDiscount;
			nRow["DiscountP"] = 0;
			nRow["Price"] = dPrice;
			nRow["SumPrice"] = dSumPrice;
			nRow["SellPrice"] = 0;
			nRow["AllowDecimal"] = false;
			BuyDDataSet.Tables["BuyD"].Rows.Add(nRow);

			// The same values are mirrored into the Product table behind dtGProduct, with the name
			// in Name instead of LineText and empty colour and size. Both rows share iItem.
			nRow = fPBuy.ProductDataSet.Tables["Product"].NewRow();
			nRow["Type"] = 1;
			nRow["Item"] = iItem;
			nRow["PN"] = 0;
			nRow["ProductCode"] = "";
			nRow["Barcode"] = "";
			nRow["Name"] = tbName.Text.Trim();
			nRow["ProductColorName"] = "";
			nRow["ProductSizeName"] = "";
			nRow["Number"] = dNumber;
			nRow["LUnit"] = tbLUnit.Text.Trim();
			nRow["NumSPerLUnit"] = 1;
			nRow["PriceBD"] = dPrice;
			nRow["DiscountCash"] = 0;
			nRow["DiscountPString"] = strDiscount;
			nRow["DiscountP"] = 0;
			nRow["Price"] = dPrice;
			nRow["SumPrice"] = dSumPrice;
			nRow["SellPrice"] = 0;
			nRow["AllowDecimal"] = false;
			fPBuy.ProductDataSet.Tables["Product"].Rows.Add(nRow);

			fPBuy.dtGProduct.AutoSizeColumns();
			// Selects the last grid row; the forms of fBuy, such as the expiry and serial dialogs,
			// read the line through dtGProduct.Row.
			fPBuy.dtGProduct.Row = fPBuy.dtGProduct.RowCount - 1;
			fPBuy.lbNumberItems.Text = fPBuy.dtGProduct.RowCount.ToString() + " รายการ";
			DialogResult = DialogResult.OK;
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
