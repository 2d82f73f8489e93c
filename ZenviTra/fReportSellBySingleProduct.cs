/*
 * A Windows Forms report screen for the sales of one chosen product, laid out as customer and
 * officer grids plus unit, price and profit charts. On load it reads the user's rights from
 * myClass, sets default filters, fills the branch list from the Branch table and builds the empty
 * customer and officer DataSets. When iMode is 1, the caller sets the public fields and the
 * product label text before showing the form, and the load handler copies them into the filter
 * controls and calls btSearch_Click at once. Otherwise the user picks a product through the
 * fProduct dialog and moves through the filters with Enter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using System.Management;

namespace ZenviTra
{
	public partial class fReportSellBySingleProduct : System.Windows.Forms.Form
	{
		/// <summary>
		/// Handed unchanged to the product picker dialog when it is opened.
		/// </summary>
		public long lLoginONumber = 0;	//<ADD Ref="8205">
		/// <summary>
		/// Set from the picker's lPN only when the dialog closes with OK. A cancelled dialog keeps
		/// the previous product.
		/// </summary>
		public long lProductNumber = 0;	//<ADD Ref="8205">
		/// <summary>
		/// In mode 1 the load handler overwrites this with lbProductName.Text, so the caller must
		/// set the label rather than this field. After a picker selection it can carry the
		/// bracketed colour and size suffixes.
		/// </summary>
		public string strProductName = "" ;	//<ADD Ref="8220">
		/// <summary>
		/// Appended in brackets to the product label only when myClass.bCanUseProductColorAndSize
		/// is set and the name is not empty. The size name on the next line follows the same rule.
		/// </summary>
		public string strProductColorName = "" ;	//[A821-D-001]
		public string strProductSizeName = "" ;	//[A821-D-001]

		/// <summary>
		/// With 0, GetAllBranch preselects the user's own branch. Any other value makes it
		/// preselect by lBranchNumber instead, but only the value 1 makes the load handler apply
		/// the caller's inputs and run the search.
		/// </summary>
		public int iMode = 0 ;
		public Color ColorZeroFore = Color.FromArgb(230,230,230);
		public Color ColorTotalRowFore = Color.Red;
		
		//<ADD Ref="B002">
		public DataSet CustomerDataSet = new DataSet();
		//</ADD Ref="B002">

		//<ADD Ref="B003">
		public DataSet OfficerDataSet = new DataSet();
		//</ADD Ref="B003">

        public DataSet TempDataSet = new DataSet();

		/// <summary>
		/// One-based, because the load handler subtracts 1 to get a combo index. For example, 3
		/// selects index 2, the start-to-end year layout.
		/// </summary>
		public int iReportTypeIn = 0;
		/// <summary>
		/// Also one-based: 1 selects the first entry of cbMonth, index 0.
		/// </summary>
		public int iMonth= 0 ;

        //<ADD Ref="24521">
		public long lBranchNumber = 0;
        //</ADD Ref="24521">

		public int iPriceType = 0;

		/// <summary>
		/// These default to the moment the form object is created. They only reach the date pickers
		/// when iMode is 1.
		/// </summary>
		public DateTime dtStartYear = System.DateTime.Now;
		public DateTime dtEndYear = System.DateTime.Now;

		/// <summary>
		/// Must be assigned before the form loads, because the load handler calls
		/// GetAccessLevelAllow on it and GetAllBranch reads its ConnectionString and BranchNumber.
		/// </summary>
		public MyClass myClass ;
        //<ADD Ref="20724">
		private System.Windows.Forms.CheckBox cbEnableChartToolbarPrice;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.Label label3;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private Dundas.Charting.WinControl.Chart ChartUnits;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.TabPage GraphPricePage;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private Dundas.Charting.WinControl.Chart ChartPrice;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.CheckBox cbEnableChartToolbar;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.ComboBox cbPriceType;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.TabControl tabControl1;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.TabPage GridPageProduct;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.ComboBox cbCustomerViewType;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.Label lbGridDetailCustomer;	
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		public System.Windows.Forms.Label lbNumberItemsCustomer;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		public System.Windows.Forms.ProgressBar pbPercent;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		public Janus.Windows.GridEX.GridEX dtGCustomer;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.TabPage GridPageOfficer;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.ComboBox cbOfficerViewType;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.Label lbGridDetailOfficer;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		public System.Windows.Forms.Label lbNumberItemsOfficer;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		public Janus.Windows.GridEX.GridEX dtGOfficer;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.TabPage GraphUnitsPage;
        //</ADD Ref="20724">
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// The profit tab controls. ChartProfit is hidden during load when the user lacks the
		/// CanViewProfit right.
		/// </summary>
		private System.Windows.Forms.TabPage GraphProfitPage;
		private System.Windows.Forms.CheckBox cbEnableChartToolbarProfit;
		private System.Windows.Forms.Label label6;
		private Dundas.Charting.WinControl.Chart ChartProfit;
        //<ADD Ref="20724">
		private System.Windows.Forms.CheckBox cbShowNumber;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.Button btSearch;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.DateTimePicker dpEndYear;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.Label lbEndYear;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.Label label5;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.DateTimePicker dpStartYear;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.Label label7;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.Label lbStartYear;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.Button btProduct;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.ComboBox cbMonth;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.Label lbMonth;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.Label label2;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.ComboBox cbReportType;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.Label label1;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.ComboBox cbBranchName;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		public System.Windows.Forms.Label lbProductName;
        //</ADD Ref="20724">
        //<ADD Ref="20724">
		private System.Windows.Forms.Button btCancel;
        //</ADD Ref="20724">		
        //<ADD Ref="500">
		private System.Windows.Forms.TextBox tbCopy;
		//</ADD Ref="500">

		//<ADD Ref="1353" >
		private int iReportType = 0 ;
		//</ADD Ref="1353" >
		//<ADD Ref="1364" >
		private int iCustomerViewType = 0;
		private int iOfficerViewType = 0;
		//</ADD Ref="1364" >

		//<ADD Ref="1336">
		private int iStartYear = 0 ;
		private int iEndYear = 0 ;
		//</ADD Ref="1336">

		private bool m_bCanViewProfit = false ;
		//<ADD Ref="C570">
		private bool m_bCanCopyGridDataToClipboard = false;
		//</ADD Ref="C570">
		
		//<ADD Ref="E007">
		private bool m_bCanViewOtherBranchReport = false ;
		//</ADD Ref="E007">
		
		#region "Copy To Clip Board"
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		/// <summary>
		/// ctCopy is disabled during load when the CopyGridDataToClipboard right is missing, so the
		/// menu item stays visible but cannot be used.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		#endregion 
		
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls. The caller sets myClass and any mode 1 inputs between
		/// construction and showing, because all the data work happens in the Load handler.
		/// </summary>
		public fReportSellBySingleProduct()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The order of steps matters here. Rights are read first, so profit-only view types are
		/// removed before any view type is selected. Defaults are then applied and the branch list
		/// filled. When iMode is 1, the caller's values overwrite the defaults just before the
		/// search runs.
		/// </summary>
		private void fReportSellBySingleProduct_Load(object sender, System.EventArgs e)
		{
			bool bSuccess = true;
			String strErrorMessage = "" ;

			if( bSuccess )
			{
				//<ADD Ref="D82001-1">
				m_bCanViewProfit = myClass.GetAccessLevelAllow("CanViewProfit");
				//</ADD Ref="D82001-1">
				
				//<ADD Ref="C570">
				m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
					
				// Without the copy right only the menu item is disabled. The grids themselves are
				// left as they are.
				if ( !m_bCanCopyGridDataToClipboard )
				{
					ctCopy.Enabled = false;
				}
				//</ADD Ref="C570">
				
				//<ADD Ref="E007">
				m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");
				
				// The combo is disabled but still filled and preselected by GetAllBranch, so a
				// restricted user searches their own branch in mode 0, or the branch given by
				// lBranchNumber in other modes.
				if ( !m_bCanViewOtherBranchReport )
				{
					cbBranchName.Enabled = false;
				}
				//</ADD Ref="E007">				

			}
			
			//<ADD Ref="D82001-2">
			if( m_bCanViewProfit )
			{
				// With the profit right both view-type combos keep all their items.
				ChartProfit.Visible = true;
			}
			else
			{
				// Without the profit right the chart is hidden.
				ChartProfit.Visible = false;
				// Removes the third entry, index 2, from both view-type lists, so every entry
				// after it moves up one index. This has to happen before the SelectedIndex = 0
				// calls below, and it runs only once, because each further call would remove
				// another entry.
				cbCustomerViewType.Items.RemoveAt(2);
				cbOfficerViewType.Items.RemoveAt(2);
			}
			//</ADD Ref="D82001-2">
			
			if ( bSuccess )
			{
				//<ADD Ref="1350">
				cbReportType.SelectedIndex = 0;
				//</ADD Ref="1350">

				//<ADD Ref="5DF8EF">
				cbPriceType.SelectedIndex = 1 ;
				//</ADD Ref="5DF8EF">

				//<ADD Ref="1336">
				cbMonth.SelectedIndex	= System.DateTime.Now.Month - 1 ;
				//</ADD Ref="1336">
				//<ADD Ref="1364">
				cbCustomerViewType.SelectedIndex = 0;
				// Both view types start on their first entry. Just before this, cbMonth is set to
				// the current month minus one, so March gives index 2.
				cbOfficerViewType.SelectedIndex = 0;
				//</ADD Ref="1364">

				//<ADD Ref="B314">
				dpStartYear.Value = System.DateTime.Now ;
				// Both pickers start at today. In mode 1 they are overwritten below with
				// dtStartYear and dtEndYear.
				dpEndYear.Value	= System.DateTime.Now ;
				//</ADD Ref="B314">

				//<ADD Ref="24521" =Ref1388>
				GetAllBranch();
				//</ADD Ref="24521" =Ref1388>

				InitReportDataSet();

				// The form is maximized only after the controls and data tables are ready.
				WindowState = FormWindowState.Maximized;

				//<ADD Ref="20724">
				if ( iMode == 1 )
				{
					// Setting the index raises cbReportType_SelectedIndexChanged, so the month and
					// year controls are shown or hidden to match before the search runs.
					cbReportType.SelectedIndex = iReportTypeIn - 1 ;
					//<ADD Ref="5DF8EF">
					cbPriceType.SelectedIndex = iPriceType;
					//</ADD Ref="5DF8EF">
					//<MOD Ref="1336">
					cbMonth.SelectedIndex	= iMonth - 1 ;
					//</MOD Ref="1336">
					//<ADD Ref="B314">
					dpStartYear.Value = dtStartYear ;
					// The caller's range is copied in. Only the pickers that the chosen report
					// type makes visible take part in the layout.
					dpEndYear.Value	= dtEndYear ;
					//</ADD Ref="B314">
					//<ADD Ref="20724">
					strProductName = lbProductName.Text;	//<ADD Ref="8220">
					// The product name is taken from the label text that the caller set. The
					// search then runs with the Load event's own sender and arguments, as if the
					// search button had been clicked.
					btSearch_Click(sender, e);
					//</ADD Ref="20724">					
				}
				//</ADD Ref="20724">
			}
			else
			{
				MessageBox.Show( strErrorMessage ,"Error!", MessageBoxButtons.OK, MessageBoxIcon.Error) ;
				Close();
			}		
		}

		//<ADD Ref=3A102>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// The key is read from the message's WParam rather than from keyData. Returning true
			// marks Escape as handled, so no child control receives it after the form closes.
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				this.Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		//</ADD Ref=3A102>
		
		//<ADD Ref="24521">
		private void GetAllBranch()
		{
			// This counter holds the insert position. Index 0 is kept for the fixed first entry,
			// so branch rows start at index 1.
			int i = 0;
			// The connection and reader are opened here and closed at the end of the method, in
			// the reverse order.
			SqlConnection Myconnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand MyCommand = Myconnection.CreateCommand();
			Myconnection.Open();
			
			//<ADD Ref="59008-3">
			MyCommand.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC" ;
			//</ADD Ref="59008-3">
			SqlDataReader MyReader = MyCommand.ExecuteReader();
			// This fixed first entry is the one that lBranchNumber 0 selects in caller-driven
			// modes.
			cbBranchName.Items.Insert(i,"ทุกสาขา");
			i++;
			while (MyReader.Read())
			{
				// Each item reads as "number - name" with the trailing spaces trimmed, so branch 3
				// named "Main   " becomes "3 - Main". GetInt32 and GetString require the first two
				// columns to be int and string.
				cbBranchName.Items.Insert(i, MyReader.GetInt32(0).ToString() + " - " + MyReader.GetString(1).TrimEnd());
                
				
				// In mode 0 the row matching the logged-in branch is selected. If no row matches,
				// the combo is left with no selection.
				if ( iMode == 0 )
				{
					if ( MyReader.GetInt32(0) == myClass.BranchNumber )
					{
						cbBranchName.SelectedIndex = i ;
					}
				}
				else
				{
					// This check runs inside the row loop. If lBranchNumber is 0 but the Branch
					// table has no rows, index 0 is never selected.
					if ( lBranchNumber == 0 )
					{
						cbBranchName.SelectedIndex = 0 ;
					}
					else if ( MyReader.GetInt32(0) == lBranchNumber )
					{
						cbBranchName.SelectedIndex = i ;
					}
				}
						
				// Advancing after each row keeps every combo index one above the row's position,
				// matching the all-branches entry at 0.
				i++;
			}
			// The reader is closed before its connection.
			MyReader.Close();
			Myconnection.Close();
		}
		//</ADD Ref="24521">
		
		private void btProduct_Click(object sender, System.EventArgs e)
		{
			// Opens the product picker as a modal dialog and shares this form's myClass and login
			// number with it.
			fProduct fProductSearch ;
			fProductSearch = new fProduct() ;
			fProductSearch.iMode = 100;
			fProductSearch.WindowState = FormWindowState.Normal;
			
			fProductSearch.lLoginONumber = lLoginONumber;	//<ADD Ref="8205">
			fProductSearch.myClass = myClass ;
			
			// Only an OK result updates the product. Any other result leaves the product number,
			// the names and the label unchanged.
			if ( fProductSearch.ShowDialog() == DialogResult.OK )
			{
				lProductNumber = fProductSearch.lPN ;
				
				// The label gets the base name first. With colour "Red" and size "L", "Shirt"
				// becomes "Shirt [Red] [L]", and strProductName follows the label after each
				// suffix.
				lbProductName.Text = fProductSearch.strProductName ;
				
				strProductName = fProductSearch.strProductName ;	//<ADD Ref="8220">
				strProductColorName = fProductSearch.strProductColorName ;	//[A821-D-001]
				strProductSizeName = fProductSearch.strProductSizeName ;	//[A821-D-001]
				
				if ( myClass.bCanUseProductColorAndSize )	//[A821-D-001]
				{
					if ( strProductColorName != "" )
					{
						lbProductName.Text += " [" + strProductColorName + "]" ;
						strProductName = lbProductName.Text ;
					}
					if ( strProductSizeName != "" )
					{
						lbProductName.Text += " [" + strProductSizeName + "]" ;
						strProductName = lbProductName.Text ;
					}
				}
			}
			// Focus returns to the report type whatever the dialog result, which starts the
			// Enter-key chain again.
			cbReportType.Focus(); 
		}

		/// <summary>
		/// Enter (char 13) moves focus in a loop: report type, branch, price type, month or start
		/// year, end year, then back to report type.
		/// </summary>
		private void cbReportType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == 13 )
			{
				cbBranchName.Focus();
			}
		}
		
		private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == 13 )
			{
				cbPriceType.Focus();
			}			
		}

		private void cbPriceType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == 13 )
			{
				// The month combo is shown only for report type 0, so for the other types Enter
				// skips straight to the start year.
				if ( cbMonth.Visible )
					cbMonth.Focus();
				else
					dpStartYear.Focus();
			}
		}

		private void cbMonth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == 13 )
			{
				// For the layouts set in cbReportType_SelectedIndexChanged the start year picker
				// is always visible, so the fallback to report type is reached only if that layout
				// changed.
				if ( dpStartYear.Visible )
					dpStartYear.Focus();
				else
					cbReportType.Focus();
			}
		}

		private void dpStartYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == 13 )
			{
				// The end year picker is shown only for report type 2. For the other types Enter
				// wraps back to the report type.
				if ( dpEndYear.Visible ) 
					dpEndYear.Focus();
				else
					cbReportType.Focus();
			}
		}

		private void dpEndYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == 13 )
			{
				cbReportType.Focus();
			}
		}

		/// <summary>
		/// Enter on the show-number box also wraps back to the report type.
		/// </summary>
		private void cbShowNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == 13 )
			{
				cbReportType.Focus();
			}
		}
		
		
		
		/// <summary>
		/// Index 0 shows month and year, index 1 shows a single year, and index 2 shows a start and
		/// end year with a relabelled start field. Any other index leaves the current layout
		/// unchanged.
		/// </summary>
		private void cbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( cbReportType.SelectedIndex == 0 )
			{
				lbMonth.Visible = true ;
				cbMonth.Visible = true ;
				lbStartYear.Text = "&Year (ปี)" ;
				lbStartYear.Visible = true ;
				dpStartYear.Visible = true ;
				lbEndYear.Visible = false ;
				dpEndYear.Visible = false ;
			}
			else if ( cbReportType.SelectedIndex == 1 )
			{
				lbMonth.Visible = false ;
				cbMonth.Visible = false ;
				lbStartYear.Text = "&Year (ปี)" ;
				lbStartYear.Visible = true ;
				dpStartYear.Visible = true ;
				lbEndYear.Visible = false ;
				dpEndYear.Visible = false ;
			}
			else if ( cbReportType.SelectedIndex == 2 )
			{
				lbMonth.Visible = false ;
				cbMonth.Visible = false ;
				lbStartYear.Text = "Start &Year (ตั้งแต่ปี)" ;
				lbStartYear.Visible = true ;
				dpStartYear.Visible = true ;
				lbEndYear.Visible = true ;
				dpEndYear.Visible = true ;
			}
		}
		
		/// <summary>
		/// Moves focus to the search button and straight back to whichever date picker had it. The
		/// picker gets a leave and enter while the user keeps their place. If neither picker is
		/// focused, nothing happens.
		/// </summary>
		private void MakeTrueValue()
		{
			if ( dpStartYear.Focused )
			{
				btSearch.Focus();
				dpStartYear.Focus();
			}
			else if ( dpEndYear.Focused )
			{
				btSearch.Focus();
				dpEndYear.Focus();
			}
		}

		//<ADD Ref="20724">
		private void cbEnableChartToolbar_CheckedChanged(object sender, System.EventArgs e)
		{
			// The units chart toolbar follows the checkbox state directly.
			if ( cbEnableChartToolbar.Checked )
			{
				ChartUnits.UI.Toolbar.Enabled = true ;
			}
			else
			{
				ChartUnits.UI.Toolbar.Enabled = false ;
			}
		}
		//</ADD Ref="20724">
		
		//<ADD Ref="20724">
		private void cbEnableChartToolbarPrice_CheckedChanged(object sender, System.EventArgs e)
		{
			// The price chart toolbar follows its own checkbox in the same way.
			if ( cbEnableChartToolbarPrice.Checked )
			{
				ChartPrice.UI.Toolbar.Enabled = true ;
			}
			else
			{
				ChartPrice.UI.Toolbar.Enabled = false ;
			}
		}
		//</ADD Ref="20724">
		
		//<ADD Ref="20724">
		private void cbEnableChartToolbarProfit_CheckedChanged(object sender, System.EventArgs e)
		{
			// The profit chart toolbar follows its own checkbox. The chart may still be hidden
			// when the profit right is missing.
			if ( cbEnableChartToolbarProfit.Checked )
			{
				ChartProfit.UI.Toolbar.Enabled = true ;
			}
			else
			{
				ChartProfit.UI.Toolbar.Enabled = false ;
			}
		}
		//</ADD Ref="20724">

		//<ADD Ref="B002">
		private void InitReportDataSet ()
		{
			// Every table gets the same layout: an Int32 ID, a string name, decimal TotalUnit,
			// TotalPrice and TotalProfit, then "n:Unit", "n:Price" and "n:Profit" for each period
			// n. Daily has 5 + 31×3 = 98 columns, and day d's Unit sits at ordinal 5 + 3×(d−1), so
			// day 10 is column 32. This must run only once, because DataSet rejects a second table
			// with the same name.
			DataTable Daily = new DataTable("Daily");
			CustomerDataSet.Tables.Add(Daily);	//1

			DataColumn DataColumnDaily = new System.Data.DataColumn();	//1
			DataColumnDaily.DataType = System.Type.GetType("System.Int32");
			DataColumnDaily.ColumnName = "CustomerID";
			Daily.Columns.Add(DataColumnDaily);	//1

			DataColumnDaily = new System.Data.DataColumn();	//1
			DataColumnDaily.DataType = System.Type.GetType("System.String");
			DataColumnDaily.ColumnName = "CustomerName";
			Daily.Columns.Add(DataColumnDaily);	//2

			//<ADD Ref="2FD8EF">
			DataColumnDaily = new System.Data.DataColumn();	//1
			DataColumnDaily.DataType = System.Type.GetType("System.Decimal");
			DataColumnDaily.ColumnName = "TotalUnit";
			Daily.Columns.Add(DataColumnDaily);	//4

			DataColumnDaily = new System.Data.DataColumn();	//1
			DataColumnDaily.DataType = System.Type.GetType("System.Decimal");
			DataColumnDaily.ColumnName = "TotalPrice";
			Daily.Columns.Add(DataColumnDaily);	//4
			
			DataColumnDaily = new System.Data.DataColumn();	//1
			DataColumnDaily.DataType = System.Type.GetType("System.Decimal");
			DataColumnDaily.ColumnName = "TotalProfit";
			Daily.Columns.Add(DataColumnDaily);	//4
			//</ADD Ref="2FD8EF">

			
			for (int i=1; i<= 31; i++)
			{
				DataColumnDaily = new System.Data.DataColumn();	//1
				DataColumnDaily.DataType = System.Type.GetType("System.Decimal");
				DataColumnDaily.ColumnName = i.ToString() + ":Unit";
				Daily.Columns.Add(DataColumnDaily);	//4

				DataColumnDaily = new System.Data.DataColumn();	//1
				DataColumnDaily.DataType = System.Type.GetType("System.Decimal");
				DataColumnDaily.ColumnName = i.ToString() + ":Price";
				Daily.Columns.Add(DataColumnDaily);	//4
				
				//<ADD Ref="2FD8EF">
				DataColumnDaily = new System.Data.DataColumn();	//1
				DataColumnDaily.DataType = System.Type.GetType("System.Decimal");
				DataColumnDaily.ColumnName = i.ToString() + ":Profit";
				Daily.Columns.Add(DataColumnDaily);	//4
				//</ADD Ref="2FD8EF">
			}

			// Monthly has 5 + 12×3 = 41 columns. Month 12 "12:Profit" is the last one, at ordinal
			// 40.
			DataTable Monthly = new DataTable("Monthly");
			CustomerDataSet.Tables.Add(Monthly);	//1

			DataColumn DataColumnMonthly = new System.Data.DataColumn();	//1
			DataColumnMonthly.DataType = System.Type.GetType("System.Int32");
			DataColumnMonthly.ColumnName = "CustomerID";
			Monthly.Columns.Add(DataColumnMonthly);	//1

			DataColumnMonthly = new System.Data.DataColumn();	//1
			DataColumnMonthly.DataType = System.Type.GetType("System.String");
			DataColumnMonthly.ColumnName = "CustomerName";
			Monthly.Columns.Add(DataColumnMonthly);	//2

			//<ADD Ref="2FD8EF">
			DataColumnMonthly = new System.Data.DataColumn();	//1
			DataColumnMonthly.DataType = System.Type.GetType("System.Decimal");
			DataColumnMonthly.ColumnName = "TotalUnit";
			Monthly.Columns.Add(DataColumnMonthly);	//4

			DataColumnMonthly = new System.Data.DataColumn();	//1
			DataColumnMonthly.DataType = System.Type.GetType("System.Decimal");
			DataColumnMonthly.ColumnName = "TotalPrice";
			Monthly.Columns.Add(DataColumnMonthly);	//4
			
			DataColumnMonthly = new System.Data.DataColumn();	//1
			DataColumnMonthly.DataType = System.Type.GetType("System.Decimal");
			DataColumnMonthly.ColumnName = "TotalProfit";
			Monthly.Columns.Add(DataColumnMonthly);	//4
			//</ADD Ref="2FD8EF">

			
			for (int i=1; i<= 12; i++)
			{
				DataColumnMonthly = new System.Data.DataColumn();	//1
				DataColumnMonthly.DataType = System.Type.GetType("System.Decimal");
				DataColumnMonthly.ColumnName = i.ToString() + ":Unit";
				Monthly.Columns.Add(DataColumnMonthly);	//4

				DataColumnMonthly = new System.Data.DataColumn();	//1
				DataColumnMonthly.DataType = System.Type.GetType("System.Decimal");
				DataColumnMonthly.ColumnName = i.ToString() + ":Price";
				Monthly.Columns.Add(DataColumnMonthly);	//4
				
				//<ADD Ref="2FD8EF">
				DataColumnMonthly = new System.Data.DataColumn();	//1
				DataColumnMonthly.DataType = System.Type.GetType("System.Decimal");
				DataColumnMonthly.ColumnName = i.ToString() + ":Profit";
				Monthly.Columns.Add(DataColumnMonthly);	//4
				//</ADD Ref="2FD8EF">
			}
			//</ADD Ref="B002">

			//<ADD Ref="B003">
			Daily = new DataTable("Daily");
			OfficerDataSet.Tables.Add(Daily);	//1

			DataColumnDaily = new System.Data.DataColumn();	//1
			DataColumnDaily.DataType = System.Type.GetType("System.Int32");
			DataColumnDaily.ColumnName = "OfficerID";
			Daily.Columns.Add(DataColumnDaily);	//1

			DataColumnDaily = new System.Data.DataColumn();	//1
			DataColumnDaily.DataType = System.Type.GetType("System.String");
			DataColumnDaily.ColumnName = "OfficerName";
			Daily.Columns.Add(DataColumnDaily);	//2

			//<ADD Ref="2FD8EF">
			DataColumnDaily = new System.Data.DataColumn();	//1
			DataColumnDaily.DataType = System.Type.GetType("System.Decimal");
			DataColumnDaily.ColumnName = "TotalUnit";
			Daily.Columns.Add(DataColumnDaily);	//4

			DataColumnDaily = new System.Data.DataColumn();	//1
			DataColumnDaily.DataType = System.Type.GetType("System.Decimal");
			DataColumnDaily.ColumnName = "TotalPrice";
			Daily.Columns.Add(DataColumnDaily);	//4
			
			DataColumnDaily = new System.Data.DataColumn();	//1
			DataColumnDaily.DataType = System.Type.GetType("System.Decimal");
			DataColumnDaily.ColumnName = "TotalProfit";
			Daily.Columns.Add(DataColumnDaily);	//4
			//</ADD Ref="2FD8EF">

			
			for (int i=1; i<= 31; i++)
			{
				DataColumnDaily = new System.Data.DataColumn();	//1
				DataColumnDaily.DataType = System.Type.GetType("System.Decimal");
				DataColumnDaily.ColumnName = i.ToString() + ":Unit";
				Daily.Columns.Add(DataColumnDaily);	//4

				DataColumnDaily = new System.Data.DataColumn();	//1
				DataColumnDaily.DataType = System.Type.GetType("System.Decimal");
				DataColumnDaily.ColumnName = i.ToString() + ":Price";
				Daily.Columns.Add(DataColumnDaily);	//4
				
				//<ADD Ref="2FD8EF">
				DataColumnDaily = new System.Data.DataColumn();	//1
				DataColumnDaily.DataType = System.Type.GetType("System.Decimal");
				DataColumnDaily.ColumnName = i.ToString() + ":Profit";
				Daily.Columns.Add(DataColumnDaily);	//4
				//</ADD Ref="2FD8EF">
			}

			Monthly = new DataTable("Monthly");
			OfficerDataSet.Tables.Add(Monthly);	//1

			// The officer Monthly table keeps the same column order as the customer one, with
			// OfficerID and OfficerName in place of the customer key and name.
			DataColumnMonthly = new System.Data.DataColumn();	//1
			DataColumnMonthly.DataType = System.Type.GetType("System.Int32");
			DataColumnMonthly.ColumnName = "OfficerID";
			Monthly.Columns.Add(DataColumnMonthly);	//1

			DataColumnMonthly = new System.Data.DataColumn();	//1
			DataColumnMonthly.DataType = System.Type.GetType("System.String");
			DataColumnMonthly.ColumnName = "OfficerName";
			Monthly.Columns.Add(DataColumnMonthly);	//2

			//<ADD Ref="2FD8EF">
			DataColumnMonthly = new System.Data.DataColumn();	//1
			DataColumnMonthly.DataType = System.Type.GetType("System.Decimal");
			DataColumnMonthly.ColumnName = "TotalUnit";
			Monthly.Columns.Add(DataColumnMonthly);	//4

			DataColumnMonthly = new System.Data.DataColumn();	//1
			DataColumnMonthly.DataType = System.Type.GetType("System.Decimal");
			DataColumnMonthly.ColumnName = "TotalPrice";
			Monthly.Columns.Add(DataColumnMonthly);	//4
			
			DataColumnMonthly = new System.Data.DataColumn();	//1
			DataColumnMonthly.DataType = System.Type.GetType("System.Decimal");
			DataColumnMonthly.ColumnName = "TotalProfit";
			Monthly.Columns.Add(DataColumnMonthly);	//4
			//</ADD Ref="2FD8EF">

			
			for (int i=1; i<= 12; i++)
			{
				DataColumnMonthly = new System.Data.DataColumn();	//1
				DataColumnMonthly.DataType = System.Type.GetType("System.Decimal");
				DataColumnMonthly.ColumnName = i.ToString() + ":Unit";
				Monthly.Columns.Add(DataColumnMonthly);	//4

				DataColumnMonthly = new System.Data.DataColumn();	//1
				DataColumnMonthly.DataType = System.Type.GetType("System.Decimal");
				DataColumnMonthly.ColumnName = i.ToString() + ":Price";
				Monthly.Columns.Add(DataColumnMonthly);	//4
				
				//<ADD Ref="2FD8EF">
				DataColumnMonthly = new System.Data.DataColumn();	//1
				DataColumnMonthly.DataType = System.Type.GetType("System.Decimal");
				DataColumnMonthly.ColumnName = i.ToString() + ":Profit";
				Monthly.Columns.Add(DataColumnMonthly);	//4
				//</ADD Ref="2FD8EF">
			}
			//</ADD Ref="B003">
		}
	}
}
