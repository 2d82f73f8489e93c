/*
 * Lists the purchase orders of the current branch, filtered by date range, supplier name, doc
 * number and status, and shows the lines of the selected order in a second grid. Load sets the
 * default filters, reads the two access rights and runs the first search. Each search refills
 * PODataSet and then calls ViewPODetail, which refills PODDataSet for the current row; selection
 * changes repeat that step. Edit, cancel and receive all check the selection through
 * GetSelectedOpenPO. Edit and receive open another form as a dialog and search again only when it
 * reports a save, while cancel updates the PO row itself and always searches again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Purchase order list (menu Buy > Purchase Order View): the orders of the date range,
	/// supplier, doc number and status, with the lines of the selected one. Edit opens it in fPO
	/// (right EditPO), Cancel gives it Status = 1 (right CancelPO; only while nothing is
	/// received), Receive opens fBuy on it (lMode 2) to receive the goods.
	/// </summary>
	public partial class fPODetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before the form is shown: Load reads access rights through it, and every
		/// query takes its connection string and branch number from it.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Passed on to fPO and fBuy, and written as UONumber when an order is cancelled.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// The upper grid binds to this single instance, so SearchClick clears and refills it
		/// instead of replacing it; the binding then stays valid across searches.
		/// </summary>
		public DataSet PODataSet = new DataSet();
		public DataSet PODDataSet = new DataSet();
		/// <summary>
		/// Set once in Load from the access rights; these flags only decide whether the Edit and
		/// Cancel buttons are enabled.
		/// </summary>
		private bool m_bCanEditPO = false;
		private bool m_bCanCancelPO = false;

		private System.Windows.Forms.Label lbStartDate;
		public System.Windows.Forms.DateTimePicker dpStartDate;
		private System.Windows.Forms.Label lbEndDate;
		public System.Windows.Forms.DateTimePicker dpEndDate;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbSupplierName;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tbDocNumber;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.ComboBox cbStatus;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btReceive;
		private System.Windows.Forms.Button btCancel;
		public Janus.Windows.GridEX.GridEX dtGPO;
		public System.Windows.Forms.Label lbNumberItems2;
		public Janus.Windows.GridEX.GridEX dtGPOD;
		private System.ComponentModel.IContainer components = null;

		public fPODetail()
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

		private void fPODetail_Load(object sender, EventArgs e)
		{
			DateTime dtNow = DateTime.Now;
			// The default range runs from the first of the current month to now; a form opened on
			// the 17th shows the 1st through the 17th.
			dpStartDate.Value = new DateTime(dtNow.Year, dtNow.Month, 1);
			dpEndDate.Value = dtNow;
			cbStatus.Items.Insert(0, "- All Status -");
			cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
			cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");
			// Index 1 adds Status IS NULL in SearchClick, index 2 adds Status = 1, and index 0
			// adds no status filter.
			cbStatus.SelectedIndex = 1;
			m_bCanEditPO = myClass.GetAccessLevelAllow("EditPO");
			m_bCanCancelPO = myClass.GetAccessLevelAllow("CancelPO");
			btEdit.Enabled = m_bCanEditPO;
			btDelete.Enabled = m_bCanCancelPO;
			SearchClick();
		}

		/// <summary>
		/// Escape closes the form even when a control has focus; returning true stops further
		/// handling of the key.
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

		private void btSearch_Click(object sender, EventArgs e)
		{
			SearchClick();
		}

		private void SearchClick()
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			this.Cursor = Cursors.WaitCursor;
			myCommand.CommandText = "SELECT PO.POID,PO.DocNumber,PO.EditCount,RTRIM(PO.BillNumber) AS 'BillNumber',PO.DateTime,PO.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',"
				+ "PO.Credit,PO.PriceBV,PO.TotalPrice,PO.ReceiveStatus,RTRIM(PO.Comment) AS 'Comment',PO.Status,RTRIM(COff.Name) AS 'COName',PO.CTime "
				+ "FROM PO LEFT OUTER JOIN Supplier ON PO.SupplierNumber = Supplier.SupplierNumber "
				+ "LEFT OUTER JOIN Officer COff ON PO.CONumber = COff.OfficerNumber "
				+ "WHERE PO.BranchNumber = @BranchNumber AND PO.DateTime >= @StartDate AND PO.DateTime <= @EndDate";
			myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
			myCommand.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
			// The end bound is the day after the end date minus 10 ms, so the whole last day is
			// included: an end date of the 17th gives 17th 23:59:59.990.
			myCommand.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1).AddMilliseconds(-10));
			if (tbSupplierName.Text.Trim() != "")
			{
				// Because Supplier is left-joined, an order with no matching supplier has a NULL
				// name and is dropped whenever this filter is used.
				myCommand.CommandText += " AND Supplier.Name LIKE N'%' + @SupplierName + N'%'";
				myCommand.Parameters.AddWithValue("@SupplierName", tbSupplierName.Text.Trim());
			}
			int iDocNumber;
			// Only a nonzero whole number filters, so empty text, "abc" or "0" all leave the doc
			// number unfiltered.
			if (int.TryParse(tbDocNumber.Text.Trim(), out iDocNumber) && iDocNumber != 0)
			{
				myCommand.CommandText += " AND PO.DocNumber = @DocNumber";
				myCommand.Parameters.AddWithValue("@DocNumber", iDocNumber);
			}
			if (cbStatus.SelectedIndex == 1)
			{
				myCommand.CommandText += " AND PO.Status IS NULL";
			}
			else if (cbStatus.SelectedIndex == 2)
			{
				myCommand.CommandText += " AND PO.Status = 1";
			}
			// The second key keeps the order stable among orders that share the same DateTime.
			myCommand.CommandText += " ORDER BY PO.DateTime ASC, PO.POID ASC";
			try
			{
				myConnection.Open();
				SqlDataAdapter myAdapter = new SqlDataAdapter(myCommand);
				// Clear keeps the table and its columns, so the grid binding survives; if Fill
				// throws, the list stays empty after the message.
				PODataSet.Clear();
				myAdapter.Fill(PODataSet, "PO");
				myAdapter.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			myConnection.Close();
			// The grid is bound and set up only once; the Contains check skips setup when the
			// first fill failed before the table was created.
			if (dtGPO.DataSource == null && PODataSet.Tables.Contains("PO"))
			{
				dtGPO.SetDataBinding(PODataSet, "PO");
				dtGPO.RetrieveStructure();
				foreach (string s in new string[] { "PriceBV", "TotalPrice" })
				{
					dtGPO.RootTable.Columns[s].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGPO.RootTable.Columns[s].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				dtGPO.RootTable.Columns["DateTime"].FormatString = "dd MMMM yyyy";
				dtGPO.RootTable.Columns["CTime"].FormatString = "dd MMMM yyyy (HH:mm:ss)";
				// These columns are hidden but stay in the rows: GetSelectedOpenPO reads Status
				// and btReceive_Click reads SupplierNumber from them.
				dtGPO.RootTable.Columns["SupplierNumber"].Visible = false;
				dtGPO.RootTable.Columns["Status"].Visible = false;
				dtGPO.RootTable.Columns["POID"].Caption = "PO ID";
				dtGPO.RootTable.Columns["DocNumber"].Caption = "Doc Number";
				dtGPO.RootTable.Columns["EditCount"].Caption = "แก้ไขครั้งที่";
				dtGPO.RootTable.Columns["BillNumber"].Caption = "บิลเลขที่";
				dtGPO.RootTable.Columns["DateTime"].Caption = "วันที่";
				dtGPO.RootTable.Columns["SupplierName"].Caption = "ผู้จำหน่าย";
				dtGPO.RootTable.Columns["Credit"].Caption = "เครดิต";
				dtGPO.RootTable.Columns["PriceBV"].Caption = "ราคาก่อน Vat";
				dtGPO.RootTable.Columns["TotalPrice"].Caption = "รวมทั้งสิ้น";
				dtGPO.RootTable.Columns["ReceiveStatus"].Caption = "สถานะการรับสินค้า";
				dtGPO.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
				dtGPO.RootTable.Columns["COName"].Caption = "ผู้สร้าง";
				dtGPO.RootTable.Columns["CTime"].Caption = "เวลาสร้าง";
			}
			dtGPO.AutoSizeColumns();
			lbNumberItems.Text = dtGPO.RowCount.ToString() + " รายการ";
			this.Cursor = Cursors.Default;
			// The detail grid is refreshed after every search, because the current row may now be
			// a different order or none at all.
			ViewPODetail();
		}

		private void dtGPO_SelectionChanged(object sender, EventArgs e)
		{
			ViewPODetail();
		}

		/// <summary>
		/// Shows the lines of the selected order (received quantity included).
		/// </summary>
		private void ViewPODetail()
		{
			long lPOID = 0;
			// With no rows or no current row, lPOID stays 0 and the query runs with POID 0.
			if (dtGPO.RowCount > 0 && dtGPO.Row >= 0)
			{
				lPOID = Convert.ToInt32(dtGPO.GetRow(dtGPO.Row).Cells["POID"].Value);
			}
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			myCommand.CommandText = "SELECT POD.Item,POD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Name) AS 'Name',POD.Number,RTRIM(POD.LUnit) AS 'LUnit',"
				+ "POD.PriceBD,RTRIM(POD.DiscountPString) AS 'DiscountPString',POD.Price,POD.SumPrice,POD.NumReceive "
				+ "FROM POD LEFT OUTER JOIN Product ON POD.PN = Product.PN WHERE POD.BranchNumber = @BranchNumber AND POD.POID = @POID ORDER BY POD.Item ASC";
			myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
			myCommand.Parameters.AddWithValue("@POID", lPOID);
			try
			{
				myConnection.Open();
				SqlDataAdapter myAdapter = new SqlDataAdapter(myCommand);
				PODDataSet.Clear();
				myAdapter.Fill(PODDataSet, "POD");
				myAdapter.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			myConnection.Close();
			// This follows the same one-time binding rule as the order grid in SearchClick.
			if (dtGPOD.DataSource == null && PODDataSet.Tables.Contains("POD"))
			{
				dtGPOD.SetDataBinding(PODDataSet, "POD");
				dtGPOD.RetrieveStructure();
				foreach (string s in new string[] { "Number", "PriceBD", "Price", "SumPrice", "NumReceive" })
				{
					dtGPOD.RootTable.Columns[s].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGPOD.RootTable.Columns[s].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				dtGPOD.RootTable.Columns["Item"].Caption = "ลำดับ";
				dtGPOD.RootTable.Columns["PN"].Caption = "ID";
				dtGPOD.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
				dtGPOD.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";
				dtGPOD.RootTable.Columns["Number"].Caption = "จำนวน";
				dtGPOD.RootTable.Columns["LUnit"].Caption = "หน่วย";
				dtGPOD.RootTable.Columns["PriceBD"].Caption = "ราคาก่อนลด";
				dtGPOD.RootTable.Columns["DiscountPString"].Caption = "ส่วนลด %";
				dtGPOD.RootTable.Columns["Price"].Caption = "ราคาทุนหลังลด";
				dtGPOD.RootTable.Columns["SumPrice"].Caption = "จำนวนเงิน";
				dtGPOD.RootTable.Columns["NumReceive"].Caption = "จำนวนที่รับแล้ว";
			}
			dtGPOD.AutoSizeColumns();
			lbNumberItems2.Text = dtGPOD.RowCount.ToString() + " รายการ";
		}

		/// <summary>
		/// The selected order if it is one order in use with nothing received; otherwise a message.
		/// </summary>
		private bool GetSelectedOpenPO(string strAction, out long lPOID)
		{
			// lPOID is 0 on every failed check; callers must use it only when the method returns
			// true.
			lPOID = 0;
			if (dtGPO.SelectedItems.Count != 1)
			{
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการ " + strAction + " เพียง 1 รายการ", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// The row is taken from the selection, not from the current row that ViewPODetail
			// uses.
			Janus.Windows.GridEX.GridEXRow g = dtGPO.GetRow(dtGPO.SelectedItems[0].Position);
			lPOID = Convert.ToInt32(g.Cells["POID"].Value);
			// Any non-null Status counts as cancelled; btDelete_Click sets it to 1, and the in-use
			// filter matches Status IS NULL.
			if (g.Cells["Status"].Value != null && g.Cells["Status"].Value != DBNull.Value)
			{
				MessageBox.Show("ใบสั่งซื้อนี้ ถูกยกเลิกไปแล้ว !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// A nonzero ReceiveStatus blocks Edit and Cancel but not Receive, so an order that is
			// already partly received can still be received again.
			if (Convert.ToInt32(g.Cells["ReceiveStatus"].Value) != 0 && strAction != "Receive")
			{
				MessageBox.Show("ใบสั่งซื้อนี้ มีการรับสินค้าแล้ว !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

		private void btEdit_Click(object sender, EventArgs e)
		{
			long lPOID;
			if (GetSelectedOpenPO("Edit", out lPOID))
			{
				fPO f = new fPO();
				f.myClass = myClass;
				f.lLoginONumber = lLoginONumber;
				// fPO gets lMode 1 and the selected POID; the list is searched again only when fPO
				// sets bIsSave.
				f.lMode = 1;
				f.m_lOldPOID = lPOID;
				f.ShowDialog();
				if (f.bIsSave)
				{
					SearchClick();
				}
			}
		}

		private void btDelete_Click(object sender, EventArgs e)
		{
			long lPOID;
			if (!GetSelectedOpenPO("Cancel", out lPOID))
			{
				return;
			}
			// No is the default button, so pressing Enter does not cancel the order.
			if (MessageBox.Show("คุณต้องการยกเลิกใบสั่งซื้อ PO ID = " + lPOID.ToString() + " ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				return;
			}
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			try
			{
				myConnection.Open();
				// The WHERE clause repeats the checks of GetSelectedOpenPO, so an order cancelled
				// or received since the last search is left unchanged. The affected row count is
				// not checked, so that case gives no message, but the search that follows shows
				// the current state.
				myCommand.CommandText = "UPDATE PO SET Status = 1,UONumber = @UONumber,UTime = GetDate() WHERE BranchNumber = @BranchNumber AND POID = @POID AND Status IS NULL AND ReceiveStatus = 0";
				myCommand.Parameters.AddWithValue("@UONumber", lLoginONumber);
				myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
				myCommand.Parameters.AddWithValue("@POID", lPOID);
				myCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			myConnection.Close();
			// The list is searched again after both success and error, so the grid shows the
			// order's current status.
			SearchClick();
		}

		private void btReceive_Click(object sender, EventArgs e)
		{
			long lPOID;
			if (GetSelectedOpenPO("Receive", out lPOID))
			{
				fBuy f = new fBuy();
				f.myClass = myClass;
				f.lLoginONumber = lLoginONumber;
				f.lMode = 2;
				// The supplier number and name come from the hidden and visible columns of the
				// same selected row; fBuy gets the POID as label text.
				f.lSupplierNumber = Convert.ToInt32(dtGPO.GetRow(dtGPO.SelectedItems[0].Position).Cells["SupplierNumber"].Value);
				f.lbSupplierName.Text = Convert.ToString(dtGPO.GetRow(dtGPO.SelectedItems[0].Position).Cells["SupplierName"].Value).TrimEnd();
				f.lbPOID.Text = lPOID.ToString();
				f.WindowState = FormWindowState.Maximized;
				f.ShowDialog();
				if (f.bIsSave)
				{
					SearchClick();
				}
			}
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
