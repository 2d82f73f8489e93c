/*
 * Collects a service name, quantity and price, and on OK appends one row to the parent form's
 * "Product" table. Load fills in a quantity of 1 and a price of 0 using myClass's decimal format.
 * Pressing Enter moves focus from name to quantity to price to OK, and each key press is filtered
 * by a myClass check. fPCNSupplier and myClass must be set before the form is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Adds a service line to the supplier credit note in fPCNSupplier: its name, quantity and
	/// price, as a line of Type 2 with PN -1 (shown as "บริการ"), no unit and no stock, under
	/// the next Item number; fCNSupplier saves its name as the line text.
	/// </summary>
	public partial class fCNSupplierAddService : System.Windows.Forms.Form
	{
		public fCNSupplier fPCNSupplier;
		public MyClass myClass;
		public long lLoginONumber = 0;

		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tbNumber;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox tbPrice;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.ComponentModel.IContainer components = null;

		public fCNSupplierAddService()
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

		private void fCNSupplierAddService_Load(object sender, EventArgs e)
		{
			tbNumber.Text = 1m.ToString(myClass.GetDecimalPlacesFormatString());
			// A default price of 0 means OK is refused until a positive price is typed.
			tbPrice.Text = 0m.ToString(myClass.GetDecimalPlacesFormatString());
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
		/// Text that will not parse becomes 0, which btOK_Click then reports as missing.
		/// </summary>
		private static decimal ToDecimal(string s)
		{
			decimal d;
			return decimal.TryParse(s, out d) ? d : 0;
		}

		private void tbName_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar))
			{
				// Marking the key as handled drops the character, so CheckString decides what the
				// name may contain.
				e.Handled = true;
			}
			if (e.KeyChar == (char)13)
			{
				tbNumber.Focus();
			}
		}

		private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!myClass.CheckMoney(e.KeyChar, tbNumber.Text, tbNumber.SelectionStart, tbNumber.SelectionLength))
			{
				e.Handled = true;
			}
			if (e.KeyChar == (char)13)
			{
				tbPrice.Focus();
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
			// The price is formatted and parsed back, so it is checked at the shown precision;
			// with two decimals, 0.004 becomes 0.00 and is refused.
			decimal dPrice = Convert.ToDecimal(ToDecimal(tbPrice.Text).ToString(myClass.GetDecimalPlacesFormatString()));
			string strMessage = "";
			// Checks run in order, so only the first failing field is reported and focused.
			if (tbName.Text.Trim() == "")
			{
				strMessage = "กรุณาป้อนชื่อค่าบริการ ก่อนกดปุ่ม OK";
				tbName.Focus();
			}
			else if (dNumber <= 0)
			{
				strMessage = "กรุณาป้อนจำนวน ก่อนกดปุ่ม OK";
				tbNumber.Focus();
			}
			else if (dPrice <= 0)
			{
				strMessage = "กรุณาป้อนจำนวนเงิน ก่อนกดปุ่ม OK";
				tbPrice.Focus();
			}
			if (strMessage != "")
			{
				MessageBox.Show(strMessage, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DataTable t = fPCNSupplier.ProductDataSet.Tables["Product"];
			DataRow[] rows = t.Select("", "Item DESC");
			// The new Item is the highest existing Item plus one, so gaps are not reused: Items 1,
			// 2 and 5 give 6, and an empty table gives 1.
			int iItem = rows.Length == 0 ? 1 : Convert.ToInt32(rows[0]["Item"]) + 1;
			// The array holds pairs: a column name at each even index, followed by its value.
			object[] values = new object[] {
				"Type", 2, "Item", iItem, "PN", -1, "ProductCode", "", "Barcode", "", "Name", tbName.Text.Trim(),
				"ProductColorName", "", "ProductSizeName", "", "NumBuy", 0, "NumUse", 0, "NumAvailable", 0, "SUnit", "",
				"Number", dNumber, "LUnit", "", "NumSPerLUnit", 1, "BuyPrice", 0, "Price", dPrice,
				"SumPrice", Convert.ToDecimal((dPrice * dNumber).ToString(myClass.GetDecimalPlacesFormatString())),
				"Comment", "", "AllowDecimal", true, "NumStock", 0, "NumStockNS", 0, "NumStockS", 0, "NumberNS", 0, "NumberS", 0 };
			DataRow row = t.NewRow();
			for (int i = 0; i < values.Length; i += 2)
			{
				// Names the table lacks are skipped, so the table may define only some of these
				// columns.
				if (t.Columns.Contains((string)values[i]))
				{
					row[(string)values[i]] = values[i + 1];
				}
			}
			t.Rows.Add(row);
			fPCNSupplier.dtGProduct.AutoSizeColumns();
			// Moves the product grid's current row to its last position.
			fPCNSupplier.dtGProduct.Row = fPCNSupplier.dtGProduct.RowCount - 1;
			DialogResult = DialogResult.OK;
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			// Closing leaves the parent's table unchanged.
			Close();
		}
	}
}
