/*
 * A filter form for viewing stock by date: the user narrows products by name, code, barcode,
 * product group, brand, branch and a date range, and the search button starts the search. On load,
 * the form fills the branch list, reads the user's permission flags, and loads product group and
 * brand tables from the database. Each of those tables gets a placeholder row with ID 0 at the
 * top, meaning no filter. Each load step runs only while bCheck is still true, so a failed query
 * skips the rest and ends in an error box. Changing the product group refreshes the brand list
 * through myClass while trying to keep the chosen brand.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Janus.Windows.GridEX;
using System.Management;
using Microsoft.Office.Interop.Excel;
using Excel=Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
	public partial class fStockViewByDate : System.Windows.Forms.Form
	{
		public MyClass myClass;

		/// <summary>
		/// Display text for the ID 0 placeholder row put at the top of the product group list; ID 0
		/// stands for no group filter.
		/// </summary>
		public const string tProductGroupName			= "- ไม่ระบุกลุ่มสินค้า -";
		/// <summary>
		/// Display text for the ID 0 placeholder row in the brand list, used both at load and
		/// whenever the brand list is refreshed after a group change.
		/// </summary>
		public const string tBrandName					= "- ไม่ระบุยี่ห้อสินค้า -";

		public long lLoginONumber = 0L;

		/// <summary>
		/// Permission flags read once in the load handler from myClass access levels; they stay
		/// false if loading never gets that far.
		/// </summary>
		private bool m_bCanViewCost = false;
		private bool m_bCanViewOtherBranchStock = false;
		private bool m_bCanCopyGridDataToClipboard = false;
		private bool m_bCanViewNumStock = false;

		/// <summary>
		/// The group and brand data sets back the two combo boxes through data binding, so their
		/// tables must keep the ID and Name columns the combos bind to.
		/// </summary>
		public DataSet ReportDataSet = new DataSet();
		public DataSet ProductGroupDataSet = new DataSet();
		public DataSet BrandDataSet = new DataSet();
		private System.Windows.Forms.ComboBox cbBranchName;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ComboBox cbBrand;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.ComboBox cbProductGroup;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox tbProductCode;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox tbBarcode;
		public System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Label label4;
		public GridEX dtG01;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.DateTimePicker dpEndDate;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DateTimePicker dpStartDate;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbCopy;
		public System.Windows.Forms.Label lbHelp;
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctCopyCell;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private System.Windows.Forms.Label lbSumDetail;
		private System.Windows.Forms.Button btRemoveNumStockZero;
		public System.Windows.Forms.ProgressBar pbPercent2;
		public System.Windows.Forms.ProgressBar pbPercent1;
		private System.ComponentModel.IContainer components = null;

		public fStockViewByDate()
		{
			InitializeComponent();
		}

		private void fStockViewByDate_Load(System.Object sender, System.EventArgs e)
		{
			SqlConnection SqlConnection1 = new SqlConnection(myClass.ConnectionString);
			SqlCommand SqlCommand1 = SqlConnection1.CreateCommand();
			SqlDataAdapter SqlDataAdapter1;
			DataRow objrow;

			bool bCheck = true;
			string errMsg = "";

			// Both pickers start at today; the end date is then unchecked, so only the start date
			// is active by default.
			dpStartDate.Value = System.DateTime.Now;
			dpEndDate.Value = System.DateTime.Now;
			dpEndDate.Checked = false;

			lbHelp.Text = "- จำนวน Stock และมูลค่าที่ค้นหาได้ในหน้านี้ เป็นการเอา Stock วันปัจจุบันมาทำการ บวก ลบ กับข้อมูลที่มีการ ซื้อ,ขาย,ลดหนี้,โอน,ปรับ Stock,... ฯลฯ ซึ่งอาจจะไม่ตรงกับ จำนวน Stock และมูลค่าที่เคยค้นหา ณ วันนั้นๆ ซึ่งมาจากเหตุผลหลายประการ เช่น การซื้อเข้า,ขายออก ล่วงหน้าและย้อนหลัง การยกเลิกรายการซื้อ หรือขายย้อนหลัง, การยกเลิกใบโอน, การปัดเศษ ... ฯลฯ\n";
			// Serial numbers take precedence: when both serial and expiry features are on, only
			// the serial-number note is added to the help text.
			if (myClass.bCanUseSerial)
			{
				lbHelp.Text += "- ในหน้านี้จะไม่แสดง Serial Number ของสินค้า\n";
			}
			else if (myClass.bCanUseProductExpire)
			{
				lbHelp.Text += "- ในหน้านี้จะไม่แสดง วันหมดอายุ ของสินค้า\n";
			}
			lbHelp.Text += "- ทางเราขอสงวนสิทธิ์ที่จะไม่ค้นหาสาเหตุว่าทำไมรายการที่ค้นหาได้ในหน้านี้ ไม่ตรงกับข้อมูลที่เคยมีการบันทึกไว้ เนื่องจากการค้นหาค่อนข้างยุ่งยากและต้องใช้เวลานาน";

			this.Cursor = Cursors.WaitCursor;
			// This connection carries the group and brand queries; GetAllBranch opens a separate
			// connection of its own.
			SqlConnection1.Open();

			GetAllBranch();

			// bCheck is still true here, because nothing before this point can set it to false.
			if (bCheck)
			{
				////////////////////////////////////////////////////////
				/// เช็คการเรียกดู Cost, จำนวน Stock, จำนวน Stock สาขาอื่น
				////////////////////////////////////////////////////////
				m_bCanViewCost = myClass.GetAccessLevelAllow("CanViewCost");
				m_bCanViewOtherBranchStock = myClass.GetAccessLevelAllow("ViewOtherBranchStock");
				m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
				m_bCanViewNumStock = myClass.GetAccessLevelAllow("CanViewNumStock");

				// Without the clipboard permission, only the Copy menu item is disabled; Copy Cell
				// and Select All Rows stay enabled.
				if (!m_bCanCopyGridDataToClipboard)
				{
					ctCopy.Enabled = false;
				}

				// Users who may not view other branches' stock keep the branch chosen by
				// GetAllBranch and cannot change it.
				if (m_bCanViewOtherBranchStock)
				{
					cbBranchName.Enabled = true;
				}
				else
				{
					cbBranchName.Enabled = false;
				}
			}

			if (bCheck)
			{
				try
				{
					// search ProductGroup
					SqlCommand1.CommandText = "SELECT ProductGroup.ID,ProductGroup.Name FROM ProductGroup "
						+ "WHERE ProductGroup.Status IS NULL "
						+ "ORDER BY ProductGroup.Name ASC ";
					SqlDataAdapter1 = new SqlDataAdapter();
					SqlDataAdapter1.SelectCommand = SqlCommand1;
					// Clearing the data set before Fill keeps a reload from appending duplicate
					// rows.
					ProductGroupDataSet.Clear();
					SqlDataAdapter1.Fill(ProductGroupDataSet, "ProductGroup");
					SqlDataAdapter1.Dispose();

					objrow = ProductGroupDataSet.Tables["ProductGroup"].NewRow();
					objrow["ID"] = 0;
					objrow["Name"] = tProductGroupName;
					// The placeholder is inserted at position 0 after Fill, so it appears above
					// the name-sorted rows and SelectedIndex 0 picks it.
					ProductGroupDataSet.Tables["ProductGroup"].Rows.InsertAt(objrow, 0);

					cbProductGroup.ValueMember = "ID";
					cbProductGroup.DisplayMember = "Name";
					cbProductGroup.DataSource = ProductGroupDataSet.Tables["ProductGroup"];
					cbProductGroup.SelectedIndex = 0;
				}
				catch (Exception ex)
				{
					bCheck = false;
					errMsg = ex.Message;
				}
			}

			if (bCheck)
			{
				try
				{
					// search Brand
					SqlCommand1.CommandText = "SELECT Brand.ID,Brand.Name FROM Brand "
						+ "WHERE Brand.Status IS NULL "
						+ "ORDER BY Brand.Name ASC ";
					SqlDataAdapter1 = new SqlDataAdapter();
					SqlDataAdapter1.SelectCommand = SqlCommand1;
					BrandDataSet.Clear();
					// A failure in this query, like the group query, sets bCheck so the error is
					// shown after the connection is closed.
					SqlDataAdapter1.Fill(BrandDataSet, "Brand");
					SqlDataAdapter1.Dispose();

					// add null record
					objrow = BrandDataSet.Tables["Brand"].NewRow();
					objrow["ID"] = 0;
					objrow["Name"] = tBrandName;
					BrandDataSet.Tables["Brand"].Rows.InsertAt(objrow, 0);

					cbBrand.ValueMember = "ID";
					cbBrand.DisplayMember = "Name";
					cbBrand.DataSource = BrandDataSet.Tables["Brand"];
					cbBrand.SelectedIndex = 0;
				}
				catch (Exception ex)
				{
					bCheck = false;
					errMsg = ex.Message;
				}
			}

			SqlConnection1.Close();
			this.Cursor = Cursors.Default;

			// On any load failure the message box appears first, and then the form is closed.
			if (!bCheck)
			{
				MessageBox.Show(errMsg, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Close();
			}

			this.WindowState = FormWindowState.Maximized;
			// The group-change handler is enabled only now, so the SelectedIndexChanged events
			// raised by binding the group list and setting SelectedIndex 0 above are ignored.
			m_bDocbProductGroupSelectedIndexChanged = true;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// The key is read from the message's WParam rather than keyData, so Escape closes the
			// form regardless of modifier keys.
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				// กดปุ่ม Esc เพื่อปิดหน้าจอ
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		 
		/// <summary>
		/// Fills the branch combo with a placeholder at index 0, followed by one "number - name"
		/// entry per branch in branch-number order, and selects the entry whose number equals
		/// myClass.BranchNumber. If no branch matches, no entry is selected by this method.
		/// </summary>
		private void GetAllBranch()
		{
			int i = 0;

			SqlConnection SqlConnection1 = new SqlConnection(myClass.ConnectionString);
			SqlCommand SqlCommand1 = SqlConnection1.CreateCommand();
			SqlConnection1.Open();

			SqlCommand1.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
			SqlDataReader SqlDataReader1 = SqlCommand1.ExecuteReader();

			cbBranchName.Items.Insert(i, "- ไม่ระบุสาขา -");
			i++;

			while(SqlDataReader1.Read())
			{
				// Entry i corresponds to the reader's current row, so the index set on a match
				// lines up with the inserted text; for example, the third branch read lands at
				// index 3.
				cbBranchName.Items.Insert(i, SqlDataReader1.GetInt32(0).ToString() + " - " + SqlDataReader1.GetString(1).TrimEnd());
				if (SqlDataReader1.GetInt32(0) == myClass.BranchNumber)
				{
					cbBranchName.SelectedIndex = i;
				}
				i++;
			}
			SqlDataReader1.Close();
			SqlConnection1.Close();
		}

		private bool m_bDocbProductGroupSelectedIndexChanged = false;
		/// <summary>
		/// Does nothing until load has finished. Afterwards it remembers the selected group and
		/// brand IDs, then passes the group ID and the brand table to
		/// myClass.GetRelationsBrandAndProductGroup.
		/// </summary>
		private void cbProductGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bDocbProductGroupSelectedIndexChanged)
			{
				long lProductGroupID = 0;
				long lBrandID = 0;
				DataRow objrow;
				DataRow[] objrows;

				this.Cursor = Cursors.WaitCursor;
				// SelectedValue is the bound ID column, so choosing the placeholder gives 0.
				lProductGroupID = Convert.ToInt32(cbProductGroup.SelectedValue);
				lBrandID = Convert.ToInt32(cbBrand.SelectedValue);

				// The placeholder row and the reselection are applied only when the call returns
				// true; on false, the brand table and selection are left as the call left them.
				if (myClass.GetRelationsBrandAndProductGroup(lProductGroupID, BrandDataSet.Tables["Brand"]))
				{
					// กรณียี่ห้อ มีความสัมพันธ์กับ ProductGroup ที่เลือก
					// ให้เติม record null ลงไปเพื่อเอาไว้เป็น ค่าเริ่มต้น และ ไม่ระบุ Filter ด้าน ยี่ห้อ
					objrow = BrandDataSet.Tables["Brand"].NewRow();
					objrow["ID"] = 0;
					objrow["Name"] = tBrandName;
					BrandDataSet.Tables["Brand"].Rows.InsertAt(objrow, 0);

					// If the previous brand, say ID 12, is still in the refreshed table, it stays
					// selected; otherwise the selection falls back to the placeholder with ID 0. A
					// previous selection of 0 always matches the row just inserted.
					objrows = BrandDataSet.Tables["Brand"].Select("ID = " + lBrandID.ToString());
					if (objrows.Length != 0)
					{
						cbBrand.SelectedValue = (int)lBrandID;
					}
					else
					{
						cbBrand.SelectedValue = 0;
					}
				}

				this.Cursor = Cursors.Default;
			}
		}
		#region validate key
		private void tbName_Enter(object sender, System.EventArgs e)
		{
			tbName.SelectAll();
		}

		private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// myClass.CheckString decides which characters may be typed; a rejected character is
			// swallowed by setting Handled. Enter then moves focus to the next filter field.
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}
			if (e.KeyChar == '\r')
			{
				tbProductCode.Focus();
			}
		}

		private void tbProductCode_Enter(object sender, System.EventArgs e)
		{
			tbProductCode.SelectAll();
		}

		private void tbProductCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}
			if (e.KeyChar == '\r')
			{
				tbBarcode.Focus();
			}
		}

		private void tbBarcode_Enter(object sender, System.EventArgs e)
		{
			tbBarcode.SelectAll();
		}

		private void tbBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!myClass.CheckString(e.KeyChar))
			{
				e.Handled = true;
			}
			if (e.KeyChar == '\r')
			{
				cbProductGroup.Focus();
			}
		}

		private void cbProductGroup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				cbBrand.Focus();
			}
		}

		private void cbBrand_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// The branch combo is skipped in the Enter chain when the user lacks permission to
				// change it.
				if (cbBranchName.Enabled)
				{
					cbBranchName.Focus();
				}
				else
				{
					dpStartDate.Focus();
				}
			}
		}

		private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				dpStartDate.Focus();
			}
		}

		private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				dpEndDate.Focus();
			}
		}

		private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Enter on the end date wraps focus back to the name box, so the filter fields
				// form a loop.
				tbName.Focus();
			}
		}
		#endregion

		#region Member functions
		/// <summary>
		/// Trims trailing spaces from the three text filters in place, so the boxes show the values
		/// actually searched.
		/// </summary>
		private void MakeTrueValue()
		{
			tbProductCode.Text = tbProductCode.Text.TrimEnd();
			tbBarcode.Text = tbBarcode.Text.TrimEnd();
			tbName.Text = tbName.Text.TrimEnd();

			// When a date picker has focus, focus is moved to the search button and straight back,
			// so the picker goes through a leave and enter while the user's focus stays where it
			// was.
			if (dpStartDate.Focused == true)
			{
				btSearch.Focus();
				dpStartDate.Focus();
			}
			else if (dpEndDate.Focused == true)
			{
				btSearch.Focus();
				dpEndDate.Focus();
			}
		}
		#endregion

		#region ค้นหาตัวที่จะพิมพ์
		private void btSearch_Click(object sender, System.EventArgs e)
		{
			btSearchClick();
		}
		#endregion

	}
}
