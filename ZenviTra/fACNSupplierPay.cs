/*
 * Lets the user pay part of a supplier bill from the supplier's advance money and hands the chosen
 * amount back to the caller. On load it reads the latest advance balance, adds back what the
 * edited bill already took, and proposes an amount. Each edit of tbMoney refreshes the
 * remaining-to-pay label. OKClick checks the amount against both the advance and the owed total,
 * and only when both checks pass does it store m_dMoneyReceive and set DialogResult to OK. Callers
 * set myClass, lSupplierNumber, strSupplierName, m_dOldAdvanceCNPayMoney and lbTotalRemainPay.Text
 * before the form loads, because Load reads them.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Pays part of a supplier bill from the money paid to the supplier in advance (the latest
	/// SupplierACN balance, plus m_dOldAdvanceCNPayMoney that the bill being edited already took
	/// from it). Returns the amount in m_dMoneyReceive and the new remaining balance in lbRemainPay.
	/// </summary>
	public partial class fACNSupplierPay : System.Windows.Forms.Form
	{
		public fPayMoney fParent;
		public MyClass myClass;
		public long lLoginONumber = 0;
		public long lSupplierNumber = 0;
		public string strSupplierName = "";
		public decimal m_dOldAdvanceCNPayMoney = 0;
		/// <summary>
		/// The amount taken from the advance money, read by fPayMoney after OK.
		/// </summary>
		public decimal m_dMoneyReceive = 0;
		/// <summary>
		/// Advance money this bill may use: the latest balance plus m_dOldAdvanceCNPayMoney. Load
		/// sets it, and OKClick uses it as the upper limit.
		/// </summary>
		private decimal m_dAdvanceCN = 0;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbSupplierName;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.Label lbTotalRemainPay;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lbAdvanceCN;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.TextBox tbMoney;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label lbRemainPay;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.ComponentModel.IContainer components = null;

		public fACNSupplierPay()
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

		private void fACNSupplierPay_Load(object sender, System.EventArgs e)
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataReader myDR;

			lbSupplierName.Text = strSupplierName;
			m_dAdvanceCN = 0;
			try
			{
				myConnection.Open();
				// The row with the highest ID holds the current balance. No row, or a NULL
				// balance, leaves the advance at 0 before the old amount is added.
				myCommand.CommandText = "SELECT TOP 1 SupplierACN.Balance FROM SupplierACN WHERE SupplierACN.SupplierNumber = @SupplierNumber ORDER BY SupplierACN.ID DESC";
				myCommand.Parameters.AddWithValue("@SupplierNumber", lSupplierNumber);
				myDR = myCommand.ExecuteReader();
				if (myDR.Read() && !myDR.IsDBNull(0))
				{
					m_dAdvanceCN = myDR.GetDecimal(0);
				}
				myDR.Close();
			}
			catch (Exception e2)
			{
				MessageBox.Show(e2.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			myConnection.Close();
			// Adding the old amount back lets an edited bill reuse what it took before; for
			// example, a balance of 500 and an old amount of 200 give 700.
			m_dAdvanceCN += m_dOldAdvanceCNPayMoney;
			lbAdvanceCN.Text = m_dAdvanceCN.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

			// offer what can be used: the smaller of the advance money and the amount still owed
			decimal dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
			// With 700 available and 900 owed, this proposes 700. Math.Max keeps a negative amount
			// from being offered.
			tbMoney.Text = Math.Max(0, Math.Min(m_dAdvanceCN, dTotalRemainPay)).ToString(myClass.GetDecimalPlacesFormatString());
			ShowRemainPay();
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

		private void tbMoney_Enter(object sender, System.EventArgs e)
		{
			tbMoney.SelectAll();
		}

		private void tbMoney_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (myClass.CheckMoney(e.KeyChar, tbMoney.Text, tbMoney.SelectionStart, tbMoney.SelectionLength) == false)
			{
				e.Handled = true;
			}
			// Enter submits even when CheckMoney has rejected the key.
			if (e.KeyChar == (char)13)
			{
				OKClick();
			}
		}

		private void tbMoney_TextChanged(object sender, System.EventArgs e)
		{
			ShowRemainPay();
		}

		/// <summary>
		/// Text that cannot be parsed counts as 0, so the remaining label and the OK checks do not
		/// throw on it.
		/// </summary>
		private decimal GetMoney()
		{
			try
			{
				return Convert.ToDecimal(tbMoney.Text);
			}
			catch
			{
				return 0;
			}
		}

		private void ShowRemainPay()
		{
			decimal dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
			// For example, 900 owed minus 700 entered shows 200.
			lbRemainPay.Text = (dTotalRemainPay - GetMoney()).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			OKClick();
		}

		private void OKClick()
		{
			decimal dMoney = GetMoney();
			decimal dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
			// Rewrites the box in plain format. This raises TextChanged, which refreshes the
			// remaining label.
			tbMoney.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatString());
			if (dMoney > m_dAdvanceCN)
			{
				MessageBox.Show("จำนวนเงินที่หัก ต้องไม่มากกว่า เงินที่ชำระให้ผู้จำหน่ายล่วงหน้าไว้ (" + lbAdvanceCN.Text + ")!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tbMoney.Focus();
			}
			else if (dMoney > dTotalRemainPay)
			{
				MessageBox.Show("จำนวนเงินที่หัก ต้องไม่มากกว่า จำนวนเงินรวมยอดค้างชำระ (" + lbTotalRemainPay.Text + ")!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tbMoney.Focus();
			}
			else
			{
				// Setting DialogResult closes a modal dialog, and the caller then reads
				// m_dMoneyReceive.
				m_dMoneyReceive = dMoney;
				ShowRemainPay();
				DialogResult = DialogResult.OK;
			}
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
