/*
 * Sets up a sales report screen whose filters are report type, branch, price type, month, year
 * range and officer, with grid and chart pages for products and customers. On load it reads three
 * permissions through myClass and hides or disables the matching controls. It then fills the
 * branch list from the Branch table and builds empty product and customer tables in Daily and
 * Monthly layouts. Changing the report type decides which date controls are visible, and pressing
 * Enter moves focus along the filters in a fixed order. When iMode is 1, the values the caller
 * preset in the public fields are applied and a search runs straight away during load.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ZenviTra
{
	public partial class fReportSellBySingleSale : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabPage GraphUnitsPage;
		private System.Windows.Forms.CheckBox cbEnableChartToolbar;
		private System.Windows.Forms.Label label4;
		private Dundas.Charting.WinControl.Chart ChartUnits;
		private System.Windows.Forms.TabPage GraphPricePage;
		private System.Windows.Forms.CheckBox cbEnableChartToolbarPrice;
		private System.Windows.Forms.Label label3;
		private Dundas.Charting.WinControl.Chart ChartPrice;
		private System.Windows.Forms.Label label6;
		private Dundas.Charting.WinControl.Chart ChartProfit;
		private System.Windows.Forms.TabPage GridPageProduct;
		private System.Windows.Forms.ComboBox cbProductViewType;
		private System.Windows.Forms.Label lbGridDetailProduct;
		public System.Windows.Forms.Label lbNumberItemsProduct;
		public Janus.Windows.GridEX.GridEX dtGProduct;
		public System.Windows.Forms.ProgressBar pbPercent;
		private System.Windows.Forms.CheckBox cbShowNumber;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.DateTimePicker dpEndYear;
		private System.Windows.Forms.Label lbEndYear;
		private System.Windows.Forms.DateTimePicker dpStartYear;
		private System.Windows.Forms.Label lbStartYear;
		private System.Windows.Forms.ComboBox cbMonth;
		private System.Windows.Forms.Label lbMonth;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbReportType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbBranchName;
		private System.Windows.Forms.ComboBox cbPriceType;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage GraphProfitPage;
		private System.Windows.Forms.CheckBox cbEnableChartToolbarProfit;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btOfficer;
		public System.Windows.Forms.Label lbOfficerName;
		private System.Windows.Forms.TabPage GridPageCustomer;
		private System.Windows.Forms.ComboBox cbCustomerViewType;
		private System.Windows.Forms.Label lbGridDetailCustomer;
		public System.Windows.Forms.Label lbNumberItemsCustomer;
		public Janus.Windows.GridEX.GridEX dtGCustomer;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.TextBox tbCopy;
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private System.ComponentModel.IContainer components = null;

		public fReportSellBySingleSale()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Must be assigned before the form loads, because Load calls its GetAccessLevelAllow and
		/// GetAllBranch reads its ConnectionString and BranchNumber.
		/// </summary>
		public MyClass myClass;
		public long lLoginONumber = 0;
		public long lOfficerNumber = 0;
		public string strOfficerName = "";

		/// <summary>
		/// 0 selects the user's own branch and waits for input. 1 applies the public preset fields
		/// below and starts a search on load. GetAllBranch also branches on this value.
		/// </summary>
		public int iMode = 0;

		public System.Drawing.Color ColorZeroFore = Color.FromArgb(230,230,230);
		public System.Drawing.Color ColorTotalRowFore = Color.Red;

		public System.Data.DataSet ProductDataSet = new System.Data.DataSet();
		public System.Data.DataSet CustomerDataSet = new System.Data.DataSet();
		public System.Data.DataSet TempDataSet = new System.Data.DataSet();

		/// <summary>
		/// Preset inputs, read only when iMode is not 0. iReportTypeIn and iMonth are 1-based and
		/// are reduced by one to become combo indexes. iPriceType is used directly as an index. An
		/// lBranchNumber of 0 selects the fixed first branch entry.
		/// </summary>
		public int iReportTypeIn = 0;
		public int iMonth = 0;
		public long lBranchNumber = 0;
		public int iPriceType = 0;
		public DateTime dtStartYear = DateTime.Now;
		public DateTime dtEndYear = DateTime.Now;
		private int iReportType = 0;
		private int iProductViewType = 0;
		private int iCustomerViewType = 0;
		private int iStartYear = 0;
		private int iEndYear = 0;
		/// <summary>
		/// Filled once in Load from the access levels and not refreshed while the form stays open.
		/// </summary>
		private bool m_bCanViewProfit = false;
		private bool m_bCanCopyGridDataToClipboard = false;
		private bool m_bCanViewOtherBranchReport = false;

		/// <summary>
		/// Applies permissions first, then default filter values, then the branch list and the
		/// empty tables, and finally any preset values. The preset values come last so they
		/// overwrite the defaults.
		/// </summary>
		private void fReportSellBySingleSale_Load(object sender, System.EventArgs e)
		{
			
			bool bFound = true;
			string strMessage = "";

			// **************** Read Access Level ***********************
			if (bFound == true)
			{
				m_bCanViewProfit = myClass.GetAccessLevelAllow("CanViewProfit");
				m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
				m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");
				// Without the copy permission only the context-menu Copy item is disabled; Select
				// All rows stays available.
				if (m_bCanCopyGridDataToClipboard == false)
				{
					ctCopy.Enabled = false;
				}
				// Disabling the combo still lets GetAllBranch preselect the user's own branch, so
				// a user without this permission is fixed to that branch.
				if (m_bCanViewOtherBranchReport == false)
				{
					cbBranchName.Enabled = false;
				}
			}		

			// Hide "กำไร" Function
			if (m_bCanViewProfit)
			{
				ChartProfit.Visible = true;								// Show "กำไร" Function
			}
			else
			{
				ChartProfit.Visible = false;							// Hide "กำไร" Function
				// Drops the entry at index 2 from both view-type combos. This runs before their
				// SelectedIndex is set to 0 below, and it needs each combo to hold at least three
				// items.
				cbProductViewType.Items.RemoveAt(2);
				cbCustomerViewType.Items.RemoveAt(2);
			}

			if (bFound == true)
			{
				// ค่าเริ่มต้น
				cbReportType.SelectedIndex = 0;
				cbPriceType.SelectedIndex = 1;
				// Months are 1-based while combo indexes are 0-based. In March, for example, Month
				// is 3 and index 2 is selected.
				cbMonth.SelectedIndex = (DateTime.Now.Month - 1);
				cbProductViewType.SelectedIndex = 0;
				cbCustomerViewType.SelectedIndex = 0;
				dpStartYear.Value = DateTime.Now;
				dpEndYear.Value = DateTime.Now;

				// Get All Branch Name
				GetAllBranch();

				// Initialize Report DataSet
				InitReportDataSet();

				WindowState = FormWindowState.Maximized;

				if (iMode == 1)
				{
					// Assigning SelectedIndex raises cbReportType_SelectedIndexChanged when the
					// value changes, so the month and year controls are shown or hidden before the
					// dates are set. For example, iReportTypeIn 3 gives index 2, which shows both
					// the start-year and end-year pickers.
					cbReportType.SelectedIndex = (iReportTypeIn - 1);
					cbPriceType.SelectedIndex = iPriceType;
					cbMonth.SelectedIndex = (iMonth - 1);
					dpStartYear.Value = dtStartYear;
					dpEndYear.Value = dtEndYear;
					// lbOfficerName is public, so a caller can set its text before showing the
					// form; that text is copied here into strOfficerName.
					strOfficerName = lbOfficerName.Text;
					// Runs the search button's handler directly, so the report opens already
					// filled with the preset filters.
					btSearch_Click(sender, e);
				}
			}
			else
			{
				MessageBox.Show(strMessage, "Error!", 
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				this.Close();
			}

		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg,
			System.Windows.Forms.Keys keyData)
		{
			// Compares the virtual-key code carried in the message's WParam with Escape. Returning
			// true marks the key as handled, so the base class and the focused control never
			// receive it.
			if (msg.WParam.ToInt32() == (int) Keys.Escape)
			{
				this.Close();
				return true;
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}


		/// <summary>
		/// Rebuilds the branch combo from the Branch table in branch-number order. Index 0 is
		/// reserved for a fixed first entry, so each database row ends up at its row position plus
		/// one.
		/// </summary>
		private void GetAllBranch()
		{
			int index = 0;
			// ======== Init SQLServer Connection ==========
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			myConnection.Open();

			// ======== Get Branch Information ==========					
			myCommand.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
			// Both columns are read with typed getters, so the SELECT must keep BranchNumber (an
			// int) first and BranchName (a string) second.
			SqlDataReader myReader = myCommand.ExecuteReader();
			cbBranchName.Items.Insert(index,"ทุกสาขา");
			index++;
			while (myReader.Read()) 
			{
				// Each item text is the branch number, a dash and the name with trailing spaces
				// removed. For example, 5 and "Main   " become "5 - Main".
				cbBranchName.Items.Insert(index,myReader.GetInt32(0).ToString() + " - " + myReader.GetString(1).TrimEnd());
				if (iMode==0)
				{
					// If no row matches the user's branch, no item is selected and the combo stays
					// blank.
					if (myReader.GetInt32(0) == myClass.BranchNumber)
					{
						cbBranchName.SelectedIndex = index;
					}
				}
				else
				{
					// With lBranchNumber at 0, index 0 is selected again on every row. The first
					// entry is selected once the loop ends.
					if (lBranchNumber == 0)
					{
						cbBranchName.SelectedIndex = 0;
					}
					else if (myReader.GetInt32(0) == lBranchNumber)
					{
						cbBranchName.SelectedIndex = index;
					}
				}
				index ++;
			}
			myReader.Close();
			myConnection.Close();
		}
		private void btOfficer_Click(object sender, System.EventArgs e)
		{
			// Opens the officer list in select mode as a modal dialog and passes on the login
			// number and the shared myClass.
			fOfficer fOfficer = new fOfficer();
			fOfficer.iMode = 1;													// Select
			fOfficer.WindowState = FormWindowState.Normal;
			fOfficer.lLoginONumber = this.lLoginONumber;
			fOfficer.myClass = myClass;
			if (fOfficer.ShowDialog() == DialogResult.OK)
			{
				// sOfficerNumber goes through Convert.ToInt32, so it must hold a number in int
				// range; the result is widened into the long field. On Cancel the earlier officer
				// is kept.
				this.lOfficerNumber = Convert.ToInt32(fOfficer.sOfficerNumber);
				this.lbOfficerName.Text = fOfficer.sName;
				this.strOfficerName = fOfficer.sName;
			}
			// Focus returns to the report type whether or not an officer was chosen.
			cbReportType.Focus();
		}
		/// <summary>
		/// Enter (character 13) moves focus along a fixed chain: report type, branch, price type,
		/// month, start year, end year, and back to report type.
		/// </summary>
		private void cbReportType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)
			{
					cbBranchName.Focus();
			}
		}

		private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)
			{
					cbPriceType.Focus();
			}
		}

		private void cbPriceType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)
			{
				// The month combo is visible only for report type 0, so for the other report types
				// Enter skips straight to the start year.
				if (cbMonth.Visible == true)
				{
					cbMonth.Focus();
				}
				else
				{
					dpStartYear.Focus();
				}
			}
		}

		private void cbMonth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)
			{
				if (dpStartYear.Visible == true)
				{
					dpStartYear.Focus();
				}
				else
				{
					cbReportType.Focus();
				}
			}
		}

		private void dpStartYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)
			{
				if (dpEndYear.Visible == true)
				{
					dpEndYear.Focus();
				}
				else
				{
					cbReportType.Focus();
				}
			}
		}

		private void dpEndYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)
			{
				cbReportType.Focus();
			}
		}

		private void cbShowNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)
			{
				cbReportType.Focus();
			}
		}

		#region Code Expenses

		/// <summary>
		/// Report type 0 shows the month and a single year, type 1 shows a single year only, and
		/// type 2 shows a start and end year range. Any other index, such as -1, leaves visibility
		/// unchanged.
		/// </summary>
		private void cbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbReportType.SelectedIndex == 0)
			{
				lbMonth.Visible = true;
				cbMonth.Visible = true;
				// The ampersand in the label text makes Y the access key for the start-year
				// picker.
				lbStartYear.Text = "&Year (ปี)";
				lbStartYear.Visible = true;
				dpStartYear.Visible = true;
				lbEndYear.Visible = false;
				dpEndYear.Visible = false;
			}
			else if (cbReportType.SelectedIndex == 1)
			{
				lbMonth.Visible = false;
				cbMonth.Visible = false;
				lbStartYear.Text = "&Year (ปี)";
				lbStartYear.Visible = true;
				dpStartYear.Visible = true;
				lbEndYear.Visible = false;
				dpEndYear.Visible = false;
			}
			else if (cbReportType.SelectedIndex == 2)
			{
				lbMonth.Visible = false;
				cbMonth.Visible = false;
				lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
				lbStartYear.Visible = true;
				dpStartYear.Visible = true;
				lbEndYear.Visible = true;
				dpEndYear.Visible = true;
			}
		}

		/// <summary>
		/// Moves focus to the search button and then back to whichever year picker currently has
		/// focus. Nothing happens if neither picker is focused.
		/// </summary>
		private void MakeTrueValue()
		{
		  if (dpStartYear.Focused == true)
		  {
			btSearch.Focus();
			dpStartYear.Focus();
		  }
			else if (dpEndYear.Focused == true)
		  {
			btSearch.Focus();
			dpEndYear.Focus();
		  }
		}


		/// <summary>
		/// The three toolbar checkboxes each copy their Checked state onto the toolbar of their own
		/// chart.
		/// </summary>
		private void cbEnableChartToolbar_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEnableChartToolbar.Checked == true)
			{
				ChartUnits.UI.Toolbar.Enabled = true;
			}
			else
			{
				ChartUnits.UI.Toolbar.Enabled = false;
			}
		}

		private void cbEnableChartToolbarPrice_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEnableChartToolbarPrice.Checked == true)
			{
				ChartPrice.UI.Toolbar.Enabled = true;
			}
			else
			{
				ChartPrice.UI.Toolbar.Enabled = false;
			}
		}
		private void cbEnableChartToolbarProfit_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEnableChartToolbarProfit.Checked == true)
			{
				ChartProfit.UI.Toolbar.Enabled = true;
			}
			else
			{
				ChartProfit.UI.Toolbar.Enabled = false;
			}
		}
		#endregion Code

		/// <summary>
		/// Must run only once for each form instance, because adding a second table named Daily or
		/// Monthly to the same DataSet throws. Daily and Monthly tables are separate within each
		/// DataSet, so the same names in ProductDataSet and CustomerDataSet do not clash.
		/// </summary>
		private void InitReportDataSet()
		{
			// The Daily product table has 7 fixed columns plus 3 columns for each of 31 days, 100
			// in all.
			System.Data.DataTable dt = new System.Data.DataTable("Daily");
			ProductDataSet.Tables.Add(dt);
			// Create New DataColumn, set DataType, ColumnName and add to DataTable.   
			System.Data.DataColumn dc1 = new System.Data.DataColumn();	dc1.DataType = System.Type.GetType("System.Int32"); dc1.ColumnName = "ProductID"; dt.Columns.Add(dc1);
			System.Data.DataColumn dc2 = new System.Data.DataColumn();	dc2.DataType = System.Type.GetType("System.String"); dc2.ColumnName = "ProductName"; dt.Columns.Add(dc2);
			System.Data.DataColumn dc3 = new System.Data.DataColumn();	dc3.DataType = System.Type.GetType("System.String"); dc3.ColumnName = "ProductColorName"; dt.Columns.Add(dc3);
			System.Data.DataColumn dc4 = new System.Data.DataColumn();	dc4.DataType = System.Type.GetType("System.String"); dc4.ColumnName = "ProductSizeName"; dt.Columns.Add(dc4);
			System.Data.DataColumn dc5 = new System.Data.DataColumn();	dc5.DataType = System.Type.GetType("System.Decimal"); dc5.ColumnName = "TotalUnit"; dt.Columns.Add(dc5);
			System.Data.DataColumn dc6 = new System.Data.DataColumn();	dc6.DataType = System.Type.GetType("System.Decimal"); dc6.ColumnName = "TotalPrice"; dt.Columns.Add(dc6);
			System.Data.DataColumn dc10 = new System.Data.DataColumn();	dc10.DataType = System.Type.GetType("System.Decimal"); dc10.ColumnName = "TotalProfit"; dt.Columns.Add(dc10);

			// Period columns are named by the period number, a colon and the measure. For example,
			// day 15 gets "15:Unit", "15:Price" and "15:Profit", in that order after the fixed
			// totals.
			for (int iCount = 1;iCount <= 31;iCount++)
			{
				System.Data.DataColumn dc71 = new System.Data.DataColumn();	dc71.DataType = System.Type.GetType("System.Decimal"); dc71.ColumnName = iCount.ToString() + ":Unit"; dt.Columns.Add(dc71);
				System.Data.DataColumn dc72 = new System.Data.DataColumn();	dc72.DataType = System.Type.GetType("System.Decimal"); dc72.ColumnName = iCount.ToString() + ":Price"; dt.Columns.Add(dc72);
				System.Data.DataColumn dc73 = new System.Data.DataColumn();	dc73.DataType = System.Type.GetType("System.Decimal"); dc73.ColumnName = iCount.ToString() + ":Profit"; dt.Columns.Add(dc73);
			}	

			// The Monthly product table has the same 7 fixed columns plus 3 for each of 12 months,
			// 43 in all.
			dt = new System.Data.DataTable("Monthly");
			ProductDataSet.Tables.Add(dt);
			dc1 = new System.Data.DataColumn();	dc1.DataType = System.Type.GetType("System.Int32"); dc1.ColumnName = "ProductID"; dt.Columns.Add(dc1);
			dc2 = new System.Data.DataColumn();	dc2.DataType = System.Type.GetType("System.String"); dc2.ColumnName = "ProductName"; dt.Columns.Add(dc2);
			dc3 = new System.Data.DataColumn();	dc3.DataType = System.Type.GetType("System.String"); dc3.ColumnName = "ProductColorName"; dt.Columns.Add(dc3);
			dc4 = new System.Data.DataColumn();	dc4.DataType = System.Type.GetType("System.String"); dc4.ColumnName = "ProductSizeName"; dt.Columns.Add(dc4);
			dc5 = new System.Data.DataColumn();	dc5.DataType = System.Type.GetType("System.Decimal"); dc5.ColumnName = "TotalUnit"; dt.Columns.Add(dc5);
			dc6 = new System.Data.DataColumn();	dc6.DataType = System.Type.GetType("System.Decimal"); dc6.ColumnName = "TotalPrice"; dt.Columns.Add(dc6);
			dc10 = new System.Data.DataColumn();	dc10.DataType = System.Type.GetType("System.Decimal"); dc10.ColumnName = "TotalProfit"; dt.Columns.Add(dc10);

			for (int iCount = 1;iCount <= 12;iCount++)
			{
				System.Data.DataColumn dc71 = new System.Data.DataColumn();	dc71.DataType = System.Type.GetType("System.Decimal"); dc71.ColumnName = iCount.ToString() + ":Unit"; dt.Columns.Add(dc71);
				System.Data.DataColumn dc72 = new System.Data.DataColumn();	dc72.DataType = System.Type.GetType("System.Decimal"); dc72.ColumnName = iCount.ToString() + ":Price"; dt.Columns.Add(dc72);
				System.Data.DataColumn dc73 = new System.Data.DataColumn();	dc73.DataType = System.Type.GetType("System.Decimal"); dc73.ColumnName = iCount.ToString() + ":Profit"; dt.Columns.Add(dc73);
			}	

			// *** Customer ***

			dt = new System.Data.DataTable("Daily");
			// Customer tables have no color or size columns, so they hold 5 fixed columns: 98 in
			// the Daily layout and 41 in the Monthly layout.
			CustomerDataSet.Tables.Add(dt);
			// Create New DataColumn, set DataType, ColumnName and add to DataTable.   
			dc1 = new System.Data.DataColumn();	dc1.DataType = System.Type.GetType("System.Int32"); dc1.ColumnName = "CustomerID"; dt.Columns.Add(dc1);
			dc2 = new System.Data.DataColumn();	dc2.DataType = System.Type.GetType("System.String"); dc2.ColumnName = "CustomerName"; dt.Columns.Add(dc2);
			dc5 = new System.Data.DataColumn();	dc5.DataType = System.Type.GetType("System.Decimal"); dc5.ColumnName = "TotalUnit"; dt.Columns.Add(dc5);
			dc6 = new System.Data.DataColumn();	dc6.DataType = System.Type.GetType("System.Decimal"); dc6.ColumnName = "TotalPrice"; dt.Columns.Add(dc6);
			dc10 = new System.Data.DataColumn();	dc10.DataType = System.Type.GetType("System.Decimal"); dc10.ColumnName = "TotalProfit"; dt.Columns.Add(dc10);

			for (int iCount = 1;iCount <= 31;iCount++)
			{
				System.Data.DataColumn dc71 = new System.Data.DataColumn();	dc71.DataType = System.Type.GetType("System.Decimal"); dc71.ColumnName = iCount.ToString() + ":Unit"; dt.Columns.Add(dc71);
				System.Data.DataColumn dc72 = new System.Data.DataColumn();	dc72.DataType = System.Type.GetType("System.Decimal"); dc72.ColumnName = iCount.ToString() + ":Price"; dt.Columns.Add(dc72);
				System.Data.DataColumn dc73 = new System.Data.DataColumn();	dc73.DataType = System.Type.GetType("System.Decimal"); dc73.ColumnName = iCount.ToString() + ":Profit"; dt.Columns.Add(dc73);
			}	

			dt = new System.Data.DataTable("Monthly");
			CustomerDataSet.Tables.Add(dt);
			dc1 = new System.Data.DataColumn();	dc1.DataType = System.Type.GetType("System.Int32"); dc1.ColumnName = "CustomerID"; dt.Columns.Add(dc1);
			dc2 = new System.Data.DataColumn();	dc2.DataType = System.Type.GetType("System.String"); dc2.ColumnName = "CustomerName"; dt.Columns.Add(dc2);
			dc5 = new System.Data.DataColumn();	dc5.DataType = System.Type.GetType("System.Decimal"); dc5.ColumnName = "TotalUnit"; dt.Columns.Add(dc5);
			dc6 = new System.Data.DataColumn();	dc6.DataType = System.Type.GetType("System.Decimal"); dc6.ColumnName = "TotalPrice"; dt.Columns.Add(dc6);
			dc10 = new System.Data.DataColumn();	dc10.DataType = System.Type.GetType("System.Decimal"); dc10.ColumnName = "TotalProfit"; dt.Columns.Add(dc10);

			for (int iCount = 1;iCount <= 12;iCount++)
			{
				System.Data.DataColumn dc71 = new System.Data.DataColumn();	dc71.DataType = System.Type.GetType("System.Decimal"); dc71.ColumnName = iCount.ToString() + ":Unit"; dt.Columns.Add(dc71);
				System.Data.DataColumn dc72 = new System.Data.DataColumn();	dc72.DataType = System.Type.GetType("System.Decimal"); dc72.ColumnName = iCount.ToString() + ":Price"; dt.Columns.Add(dc72);
				System.Data.DataColumn dc73 = new System.Data.DataColumn();	dc73.DataType = System.Type.GetType("System.Decimal"); dc73.ColumnName = iCount.ToString() + ":Profit"; dt.Columns.Add(dc73);
			}	
		}

	}

}
