/*
 * A small dialog that records one expiry lot for the line currently selected in fPBuy. Load reads
 * the quantity the caller put in tbNumber and keeps it as the cap. The key handlers filter input
 * and move focus forward on Enter. OK checks that 0 < quantity ≤ cap and takes the line key from
 * fPBuy's grids. It then merges the lot into both expiry data sets, refreshes the expiry count
 * label, and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Adds an expiry lot (date, lot number, quantity) to the selected line of fPBuy: the line
	/// of the product grid, or the selected item of a set. The caller puts the quantity still
	/// without a lot into tbNumber; that is also the most one lot may take. The row goes into
	/// ExpireDataSet (saved as BuyExpire) and into ExpireShowDataSet (the grid of the line).
	/// </summary>
	public partial class fBuyAddExpire : System.Windows.Forms.Form
	{
		public fBuy fPBuy;
		public MyClass myClass;
		public long lLoginONumber = 0;
		public DataSet ExpireDataSet;
		public DataSet ExpireShowDataSet;
		/// <summary>
		/// Set once in Load, before the user can edit tbNumber, and used as the upper bound in
		/// btOK_Click. If that text does not parse, the cap is 0 and every quantity is refused.
		/// </summary>
		private decimal m_dMaxNumber = 0;

		public System.Windows.Forms.Label lbProductName;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.DateTimePicker dpExpire;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tbLotNumber;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox tbNumber;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.ComponentModel.IContainer components = null;

		public fBuyAddExpire()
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

		private void fBuyAddExpire_Load(object sender, EventArgs e)
		{
			// The caller must fill tbNumber before the form loads. For example, "5.00" gives a cap
			// of 5, so a later entry of 6 is rejected.
			m_dMaxNumber = ToDecimal(tbNumber.Text);
			dpExpire.Value = DateTime.Now;
		}

		/// <summary>
		/// Escape closes the dialog whichever control has focus, and returning true stops further
		/// key handling.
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
		/// Empty or unparsable text gives 0, which the OK handlers treat as no quantity entered.
		/// </summary>
		private static decimal ToDecimal(string s)
		{
			decimal d;
			return decimal.TryParse(s, out d) ? d : 0;
		}

		private void tbLotNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Keys rejected by MyClass.CheckString are swallowed. Enter still moves focus to the
			// quantity box.
			if (!myClass.CheckString(e.KeyChar))
			{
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
				btOK.Focus();
			}
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			decimal dNumber = ToDecimal(tbNumber.Text);
			if (dNumber <= 0)
			{
				MessageBox.Show("กรุณาป้อนจำนวนสินค้าที่ต้องการ ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tbNumber.Focus();
				return;
			}
			if (dNumber > m_dMaxNumber)
			{
				MessageBox.Show("จำนวนสินค้าต้องไม่มากกว่า " + m_dMaxNumber.ToString(myClass.GetDecimalPlacesFormatString()) + " !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tbNumber.Focus();
				return;
			}
			// SItem stays 0 for a plain product line. When a set is open (lbSetName is not empty),
			// SItem and PN come from the set grid instead, while Item still comes from the product
			// grid.
			long lItem = Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["Item"].Value);
			long lSItem = 0;
			long lPN;
			if (fPBuy.lbSetName.Text == "")
			{
				lPN = Convert.ToInt32(fPBuy.dtGProduct.GetRow(fPBuy.dtGProduct.Row).Cells["PN"].Value);
			}
			else
			{
				lSItem = Convert.ToInt32(fPBuy.dtGProductSet.GetRow(fPBuy.dtGProductSet.Row).Cells["SItem"].Value);
				lPN = Convert.ToInt32(fPBuy.dtGProductSet.GetRow(fPBuy.dtGProductSet.Row).Cells["PN"].Value);
			}
			DateTime dtExpire = dpExpire.Value.Date;
			string strLot = tbLotNumber.Text.Trim();
			// The same change goes into both data sets so the saved rows and the shown grid stay
			// in step.
			foreach (DataSet ds in new DataSet[] { ExpireDataSet, ExpireShowDataSet })
			{
				DataRow[] found = ds.Tables["Expire"].Select("Item = " + lItem + " AND SItem = " + lSItem + " AND PN = " + lPN);
				DataRow same = null;
				foreach (DataRow r in found)
				{
					// Only the day of the date counts, and trailing spaces of the stored lot are
					// ignored. A matching lot has its quantity raised rather than getting a second
					// row: existing 3 plus new 2 gives 5.
					if (Convert.ToDateTime(r["Expire"]).Date == dtExpire && Convert.ToString(r["LotNumber"]).TrimEnd() == strLot)
					{
						same = r;
					}
				}
				if (same != null)
				{
					same["Number"] = Convert.ToDecimal(same["Number"]) + dNumber;
				}
				else
				{
					DataRow r = ds.Tables["Expire"].NewRow();
					r["Item"] = lItem;
					r["SItem"] = lSItem;
					r["PN"] = lPN;
					r["Expire"] = dtExpire;
					r["LotNumber"] = strLot;
					r["Number"] = dNumber;
					ds.Tables["Expire"].Rows.Add(r);
				}
			}
			fPBuy.dtGExpire.AutoSizeColumns();
			fPBuy.lbNumberItems3.Text = fPBuy.dtGExpire.RowCount.ToString() + " รายการ";
			DialogResult = DialogResult.OK;
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
