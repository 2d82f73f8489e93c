/*
 * A dialog for entering many serial numbers at once for the line selected in fPBuy. The
 * constructor turns the designer's single-line box into a scrolling multi-line list and moves the
 * buttons beneath it. OK takes the line key, then checks each text line on its own, adding the
 * good serials to both serial data sets and collecting every rejection into one message.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Adds a group of serial numbers at once (one a line, as a scanner or a file pastes them)
	/// to the selected line of fPBuy, by the same rules as fBuyAddSN: upper case, not starting
	/// with '+', not twice in the bill, and no more than the line's quantity (m_dMaxSerial).
	/// Each serial goes into BuySNDataSet and fPBuy.SNShowDataSet.
	/// </summary>
	public partial class fBuyAddSNGroup : System.Windows.Forms.Form
	{
		public fBuy fPBuy;
		public MyClass myClass;
		public long lLoginONumber = 0;
		public DataSet BuySNDataSet;

		public System.Windows.Forms.Label lbProductName;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbSN;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.ComponentModel.IContainer components = null;

		public fBuyAddSNGroup()
		{
			InitializeComponent();
			tbSN.Multiline = true;
			tbSN.ScrollBars = ScrollBars.Vertical;
			tbSN.Height = 200;
			// The buttons sit 6 pixels below the enlarged box, and the client height is fitted to
			// end 8 pixels below them.
			btOK.Top = btCancel.Top = tbSN.Bottom + 6;
			ClientSize = new System.Drawing.Size(ClientSize.Width, btOK.Bottom + 8);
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

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			string strErrors = "";
			int iAdded = 0;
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
			foreach (string line in tbSN.Lines)
			{
				// Serials are trimmed and upper-cased before any check, so " ab1 " and "AB1" count
				// as the same serial.
				string strSN = line.Trim().ToUpper();
				// Blank lines are skipped, not reported. All-blank text adds nothing, reports
				// nothing, and still closes with OK.
				if (strSN == "")
				{
					continue;
				}
				if (strSN[0] == '+')
				{
					strErrors += strSN + " : Serial Number ไม่สามารถขึ้นต้นด้วยเครื่องหมาย '+' ได้\n";
					continue;
				}
				if (fPBuy.dtGSN.RowCount >= fPBuy.m_dMaxSerial)
				{
					strErrors += strSN + " : ไม่สามารถเพิ่ม Serial Number เพราะมีครบจำนวนที่จะซื้อแล้ว\n";
					continue;
				}
				// The duplicate check covers the product's serials across the whole bill's BuySN
				// table. Serials added earlier in this loop are already in that table, so a line
				// repeated in the pasted text is rejected. Doubling quotes keeps a serial
				// containing ' from breaking the filter.
				DataRow[] found = BuySNDataSet.Tables["BuySN"].Select("PN = " + lPN + " AND SN = '" + strSN.Replace("'", "''") + "'");
				if (found.Length > 0)
				{
					strErrors += "ไม่สามารถเพิ่ม Serial " + strSN + " ได้ เพราะ ซ้ำกับที่เคยมีอยู่ในบิลนี้อยู่แล้ว !\n";
					continue;
				}
				foreach (DataSet ds in new DataSet[] { BuySNDataSet, fPBuy.SNShowDataSet })
				{
					DataRow r = ds.Tables["BuySN"].NewRow();
					r["Item"] = lItem;
					r["SItem"] = lSItem;
					r["PN"] = lPN;
					r["SN"] = strSN;
					ds.Tables["BuySN"].Rows.Add(r);
				}
				iAdded++;
			}
			fPBuy.dtGSN.AutoSizeColumns();
			fPBuy.lbNumberItems3.Text = fPBuy.dtGSN.RowCount.ToString() + " รายการ";
			if (strErrors != "")
			{
				MessageBox.Show(strErrors, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// The dialog stays open only when every non-blank line was rejected, leaving the text
			// there to correct.
			if (iAdded > 0 || strErrors == "")
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
