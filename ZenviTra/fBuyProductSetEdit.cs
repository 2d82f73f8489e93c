/*
 * Modal dialog for changing the quantity of one set item. The caller must set fParent, myClass,
 * iPosition and BuyDDataSet and fill the three rows of labels before showing it. When shown, focus
 * goes to tbNumber2 and keystrokes there are filtered by myClass.CheckMoney. OK validates the
 * quantity, writes it and returns DialogResult.OK; Escape or Cancel closes without writing
 * anything.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Edits the quantity of one item of a product set on a buy bill (row iPosition of
	/// fParent's set grid), shown between the item before (…1) and after it (…3). The quantity
	/// goes to the set item's BuyD row (the selected set line's Item, SItem = lbItem2) and to
	/// the set grid's table.
	/// </summary>
	public partial class fBuyProductSetEdit : System.Windows.Forms.Form
	{
		public fBuy fParent;
		public MyClass myClass;
		public long lLoginONumber = 0;
		public int iPosition = 0;
		public DataSet BuyDDataSet;

		public System.Windows.Forms.Label lbItem1;
		public System.Windows.Forms.Label lbPN1;
		public System.Windows.Forms.Label lbProductName1;
		public System.Windows.Forms.Label lbProductColorName1;
		public System.Windows.Forms.Label lbProductSizeName1;
		public System.Windows.Forms.Label lbNumber1;
		public System.Windows.Forms.Label lbLUnit1;
		public System.Windows.Forms.Label lbItem2;
		public System.Windows.Forms.Label lbPN2;
		public System.Windows.Forms.Label lbProductName2;
		public System.Windows.Forms.Label lbProductColorName2;
		public System.Windows.Forms.Label lbProductSizeName2;
		public System.Windows.Forms.TextBox tbNumber2;
		public System.Windows.Forms.Label lbLUnit2;
		public System.Windows.Forms.Label lbItem3;
		public System.Windows.Forms.Label lbPN3;
		public System.Windows.Forms.Label lbProductName3;
		public System.Windows.Forms.Label lbProductColorName3;
		public System.Windows.Forms.Label lbProductSizeName3;
		public System.Windows.Forms.Label lbNumber3;
		public System.Windows.Forms.Label lbLUnit3;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.ComponentModel.IContainer components = null;

		public fBuyProductSetEdit()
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

		private void fBuyProductSetEdit_Shown(object sender, EventArgs e)
		{
			tbNumber2.Focus();
			tbNumber2.SelectAll();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// The key code is read from WParam rather than keyData, so Escape closes the dialog
			// even with a modifier held; returning true stops further handling of the key.
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void tbNumber2_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Characters rejected by CheckMoney are swallowed, given the current text and
			// selection.
			if (!myClass.CheckMoney(e.KeyChar, tbNumber2.Text, tbNumber2.SelectionStart, tbNumber2.SelectionLength))
			{
				e.Handled = true;
			}
			// Enter only moves focus to btOK, so a second Enter presses it.
			if (e.KeyChar == (char)13)
			{
				btOK.Focus();
			}
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			decimal dNumber;
			// Empty, unparsable, zero or negative input is refused, for example "" or "0".
			if (!decimal.TryParse(tbNumber2.Text, out dNumber) || dNumber <= 0)
			{
				MessageBox.Show("กรุณาป้อนจำนวนสินค้าที่ต้องการ ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tbNumber2.Focus();
				return;
			}
			// The Item of the line selected in the product grid, paired with SItem from lbItem2
			// with its commas removed, picks the BuyD rows to change.
			int iItem = Convert.ToInt32(fParent.dtGProduct.GetRow(fParent.dtGProduct.Row).Cells["Item"].Value);
			DataRow[] rows = BuyDDataSet.Tables["BuyD"].Select("Item = " + iItem + " AND SItem = " + myClass.CutComma(lbItem2.Text));
			// A DBNull AllowDecimal counts as false, so 2.5 is refused unless the flag is true. If
			// no BuyD row matches, this check is skipped and only the set grid's table is updated.
			if (rows.Length > 0 && !Convert.ToBoolean(rows[0]["AllowDecimal"] == DBNull.Value ? false : rows[0]["AllowDecimal"]) && !myClass.IsInteger(dNumber))
			{
				MessageBox.Show("สินค้านี้ไม่อนุญาติให้ใช้จำนวนทศนิยม !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tbNumber2.Focus();
				return;
			}
			foreach (DataRow r in rows)
			{
				r["Number"] = dNumber;
			}
			// GetRow(iPosition).RowIndex turns the grid position into the table row's index before
			// the write.
			fParent.ProductSetDataSet.Tables["ProductSet"].Rows[fParent.dtGProductSet.GetRow(iPosition).RowIndex]["Number"] = dNumber;
			fParent.dtGProductSet.AutoSizeColumns();
			// Setting DialogResult closes the modal dialog.
			DialogResult = DialogResult.OK;
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
