/*
 * Runs one query on Load that lists the serial numbers bought on the purchase for one product,
 * with their colour, and skips any serial that a credit note with a null Status on the same
 * purchase already lists. It then removes the serials that already sit in the parent form's CNSN
 * table. The result is bound to dtG01. On OK, each selected row is copied into the parent's
 * tables, but only if the total stays within the line's limit. Before the form is shown, the
 * caller must set fPCNSupplier, myClass, lbBuyID and lbPN, because Load reads all of them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Picks serial numbers for a supplier credit note line from the purchase it refers to
	/// (lbBuyID, product lbPN): the purchase's serials (BuySN) that no credit note in use has
	/// taken back yet and that are not already on this note. The picked serials go into the
	/// note's serial table and grid, no more than the line's quantity (dMaxSerial).
	/// </summary>
	public partial class fCNSupplierAddSelectSN : System.Windows.Forms.Form
	{
		public fCNSupplier fPCNSupplier;
		public MyClass myClass;
		public long lLoginONumber = 0;
		/// <summary>
		/// Holds the table "SN" that Load fills and dtG01 shows; Clear at each Load keeps rows from
		/// piling up.
		/// </summary>
		public DataSet SNDataSet = new DataSet();

		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label lbBuyID;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label lbBuyDocNo;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label lbBuyBillNumber;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.Label lbPN;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.Label lbProductCode;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label lbBarcode;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.Label lbProductName;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		public Janus.Windows.GridEX.GridEX dtG01;
		private System.ComponentModel.IContainer components = null;

		public fCNSupplierAddSelectSN()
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

		private void fCNSupplierAddSelectSN_Load(object sender, EventArgs e)
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			try
			{
				myConnection.Open();
				// The subquery requires CNSupplier columns in its WHERE, so a CNSupplierSN row
				// only hides a serial when its note header matches the branch and purchase and has
				// a null Status.
				myCommand.CommandText = "SELECT RTRIM(BuySN.SN) AS 'SN',BuySN.ProductColorID,RTRIM(ProductColor.Name) AS 'ProductColorName' "
					+ "FROM BuySN LEFT OUTER JOIN ProductColor ON BuySN.ProductColorID = ProductColor.ID "
					+ "WHERE BuySN.BranchNumber = @BranchNumber AND BuySN.BuyNumber = @BuyNumber AND BuySN.PN = @PN "
					+ "AND NOT EXISTS (SELECT CNSupplierSN.SN FROM CNSupplierSN LEFT OUTER JOIN CNSupplier ON CNSupplierSN.BranchNumber = CNSupplier.BranchNumber AND CNSupplierSN.ID = CNSupplier.ID "
					+ "WHERE CNSupplier.BranchNumber = BuySN.BranchNumber AND CNSupplier.BuyNumber = BuySN.BuyNumber AND CNSupplier.Status IS NULL AND CNSupplierSN.PN = BuySN.PN AND CNSupplierSN.SN = BuySN.SN) "
					+ "ORDER BY BuySN.SN ASC";
				myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
				// Convert.ToInt32 throws on empty or non-numeric label text; the catch below turns
				// that into a message box.
				myCommand.Parameters.AddWithValue("@BuyNumber", Convert.ToInt32(lbBuyID.Text));
				myCommand.Parameters.AddWithValue("@PN", Convert.ToInt32(lbPN.Text));
				SqlDataAdapter myAdapter = new SqlDataAdapter(myCommand);
				SNDataSet.Clear();
				myAdapter.Fill(SNDataSet, "SN");
				myAdapter.Dispose();
				// serials already on this note are not offered again
				foreach (DataRow r in fPCNSupplier.CNSNDataSet.Tables["CNSN"].Select("PN = " + lbPN.Text))
				{
					// The serial has trailing blanks trimmed to match the RTRIM in the query, and
					// its quotes are doubled for the Select filter: O'1 becomes 'O''1'.
					foreach (DataRow s in SNDataSet.Tables["SN"].Select("SN = '" + Convert.ToString(r["SN"]).TrimEnd().Replace("'", "''") + "'"))
					{
						s.Delete();
					}
				}
				// Deleted rows remain in the table until AcceptChanges removes them, so without it
				// RowCount and the item label could still count them.
				SNDataSet.Tables["SN"].AcceptChanges();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			myConnection.Close();
			dtG01.SetDataBinding(SNDataSet, "SN");
			dtG01.RetrieveStructure();
			dtG01.RootTable.Columns["SN"].Caption = "Serial Number";
			dtG01.RootTable.Columns["ProductColorName"].Caption = "สี";
			// ProductColorID is hidden from view, but it stays in the table because btOK_Click
			// reads it.
			dtG01.RootTable.Columns["ProductColorID"].Visible = false;
			dtG01.AutoSizeColumns();
			lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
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
			if (dtG01.SelectedItems.Count == 0)
			{
				MessageBox.Show("กรุณาเลือก Serial Number ที่ต้องการ ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The check covers the whole selection at once. For example, with dMaxSerial 5 and 3
			// serials already in dtGSN, picking 3 gives 6 > 5 and nothing is added, while picking
			// 2 passes.
			if (fPCNSupplier.dtGSN.RowCount + dtG01.SelectedItems.Count > (int)fPCNSupplier.dMaxSerial)
			{
				MessageBox.Show("ไม่สามารถเพิ่ม Serial Number เพราะมีครบจำนวนที่จะลดหนี้แล้ว", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Every new row takes the Item of whichever dtGProduct row is current, so that row
			// must be the line whose serials are being picked.
			int iItem = Convert.ToInt32(fPCNSupplier.dtGProduct.GetRow(fPCNSupplier.dtGProduct.Row).Cells["Item"].Value);
			long lPN = Convert.ToInt32(lbPN.Text);
			for (int i = 0; i < dtG01.SelectedItems.Count; i++)
			{
				Janus.Windows.GridEX.GridEXRow g = dtG01.GetRow(dtG01.SelectedItems[i].Position);
				// The same values go into the "CNSN" table of both parent data sets, so both must
				// define that table with these columns.
				foreach (DataSet ds in new DataSet[] { fPCNSupplier.CNSNDataSet, fPCNSupplier.SNShowDataSet })
				{
					DataRow row = ds.Tables["CNSN"].NewRow();
					row["Item"] = iItem;
					row["PN"] = lPN;
					row["SN"] = Convert.ToString(g.Cells["SN"].Value).TrimEnd();
					// Colour is copied only when the ID is non-null and non-zero; otherwise those
					// columns keep their defaults.
					if (g.Cells["ProductColorID"].Value != DBNull.Value && g.Cells["ProductColorID"].Value != null && Convert.ToInt32(g.Cells["ProductColorID"].Value) != 0)
					{
						row["ProductColorID"] = Convert.ToInt32(g.Cells["ProductColorID"].Value);
						row["ProductColorName"] = Convert.ToString(g.Cells["ProductColorName"].Value).TrimEnd();
					}
					ds.Tables["CNSN"].Rows.Add(row);
				}
			}
			fPCNSupplier.dtGSN.AutoSizeColumns();
			fPCNSupplier.lbNumberItems3.Text = fPCNSupplier.dtGSN.RowCount.ToString() + " รายการ";
			// Setting DialogResult closes the modal form and tells the caller rows were added.
			DialogResult = DialogResult.OK;
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
