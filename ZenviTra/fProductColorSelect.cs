/*
 * Shows a modal picker over the in-use ProductColor rows. Load fills ProductColorDataSet with the
 * rows whose Status is NULL, sorted by name, puts the placeholder row on top and binds the grid to
 * it. The OK button, a row double-click and Enter on the focused grid all go through OKClick.
 * OKClick copies the current row into the public result fields and sets DialogResult to OK, which
 * closes a modal dialog.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Picks a product colour (ProductColor rows in use) for the serials selected in fBuy's
	/// serial grid. The first row, "- ไม่ระบุ -" with ID 0, clears the colour. After OK the
	/// caller reads m_lProductColorID and m_strProductColorName.
	/// </summary>
	public partial class fProductColorSelect : System.Windows.Forms.Form
	{
		public MyClass myClass;
		public long lLoginONumber = 0;
		/// <summary>
		/// Changed only by OKClick; it keeps its prior value after Cancel or Escape.
		/// </summary>
		public long m_lProductColorID = 0;
		public string m_strProductColorName = "";
		/// <summary>
		/// OKClick turns this row's ID 0 into an empty name, so this text is never handed back to
		/// the caller.
		/// </summary>
		public const string tProductColorName = "- ไม่ระบุ -";
		public DataSet ProductColorDataSet = new DataSet();

		public Janus.Windows.GridEX.GridEX dtG01;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.ComponentModel.IContainer components = null;

		public fProductColorSelect()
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

		private void fProductColorSelect_Load(object sender, EventArgs e)
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			try
			{
				myConnection.Open();
				myCommand.CommandText = "SELECT ProductColor.ID,RTRIM(ProductColor.Name) AS 'Name' FROM ProductColor WHERE ProductColor.Status IS NULL ORDER BY ProductColor.Name ASC";
				SqlDataAdapter myAdapter = new SqlDataAdapter(myCommand);
				ProductColorDataSet.Clear();
				myAdapter.Fill(ProductColorDataSet, "ProductColor");
				myAdapter.Dispose();
				DataRow dr = ProductColorDataSet.Tables["ProductColor"].NewRow();
				dr["ID"] = 0;
				dr["Name"] = tProductColorName;
				// Inserted after the sorted fill, so it stays first whatever order the names come
				// in.
				ProductColorDataSet.Tables["ProductColor"].Rows.InsertAt(dr, 0);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			myConnection.Close();
			dtG01.SetDataBinding(ProductColorDataSet, "ProductColor");
			dtG01.RetrieveStructure();
			dtG01.RootTable.Columns["ID"].Caption = "ID";
			dtG01.RootTable.Columns["Name"].Caption = "สี";
			dtG01.AutoSizeColumns();
			// The count includes the placeholder row, so five colours show as 6 รายการ.
			lbNumberItems.Text = dtG01.RowCount.ToString() + " รายการ";
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();
				return true;
			}
			// Enter confirms only when the grid has focus; elsewhere it takes the normal path.
			if (keyData == Keys.Enter && dtG01.Focused)
			{
				OKClick();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			OKClick();
		}

		private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			OKClick();
		}

		private void OKClick()
		{
			// Row is negative when no row is current, and that case gets the warning instead.
			if (dtG01.RowCount > 0 && dtG01.Row >= 0)
			{
				// Read as Int32 and widened into the long field.
				m_lProductColorID = Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["ID"].Value);
				m_strProductColorName = m_lProductColorID == 0 ? "" : Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["Name"].Value).TrimEnd();
				DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการก่อนกดปุ่ม OK !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
