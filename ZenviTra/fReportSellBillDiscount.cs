/*
 * Builds a report of bill discounts from the Sell table, summing Sell.DiscountMoney per day of a
 * month, per month of a year, or per year over a range, for all branches or one branch. Load reads
 * two access rights, fills the branch list and creates the single Report table once. Each search
 * fills that table with one zero row per day, month or year, runs a grouped SQL query into a
 * temporary DataSet, and copies the positive sums into the matching rows. It then rebinds the grid
 * and reapplies column formats, captions and the total row. iReportType, set by the search, is
 * shared with the caption and row-formatting code so the display follows the last search. Enter
 * moves between the visible inputs and Escape closes the form.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using Janus.Windows.GridEX;


namespace ZenviTra
{
	public class fReportSellBillDiscount : System.Windows.Forms.Form
	{
		public long lLoginONumber=0;
		/// <summary>
		/// Load, btSearch and the row formatter all call into this object without a null check, so
		/// it has to be assigned before the form loads.
		/// </summary>
		public MyClass myClass;
		public System.Drawing.Color ColorTotalRowFore= System.Drawing.Color.Red;
		/// <summary>
		/// Holds only the Report table added by InitDataSet; btSearch clears and refills its rows
		/// on each search, and the grid binds to it.
		/// </summary>
		public System.Data.DataSet ReportDataSet=new DataSet();

		/// <summary>
		/// 0 until the first search, then 1 for daily, 2 for monthly, 3 for yearly.
		/// ChangeColumnCaption and dtG01_FormattingRow choose their text from it.
		/// </summary>
		private int iReportType=0;
		private int iMonth=0;
		private System.DateTime dtStartYear= System.DateTime.Now;
		private System.DateTime dtEndYear= System.DateTime.Now;


		//--------------------Program Privileged-------------------- 
		private bool m_bCanCopyGridDataToClipboard=false;
		private bool m_bCanViewOtherBranchReport=false;

		//-----------------------------------------------------------

		public System.Windows.Forms.Label lbNumberItems;
		public Janus.Windows.GridEX.GridEX dtG01;
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private System.Windows.Forms.Label lbMonth;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbCopy;
		private System.Windows.Forms.Label lbGridDetail;
		private System.Windows.Forms.ComboBox cbReportType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbBranchName;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage GridPage;
		private System.Windows.Forms.Label lbEndYear;
		private System.Windows.Forms.DateTimePicker dpEndYear;
		private System.Windows.Forms.ComboBox cbMonth;
		private System.Windows.Forms.DateTimePicker dpStartYear;
		private System.Windows.Forms.Label lbStartYear;
		private System.Windows.Forms.Button btSearch;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only the designer setup runs here. The database work waits for Load, which runs after
		/// the caller has set myClass.
		/// </summary>
		public fReportSellBillDiscount()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void fReportSellBillDiscount_Load(object sender, System.EventArgs e)
		{
			bool bStatus=true;
			string StrMessage="";


			// Each right is looked up by name through myClass and decides whether the menu item
			// and the branch combo are enabled below.
			m_bCanCopyGridDataToClipboard=myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
			m_bCanViewOtherBranchReport=myClass.GetAccessLevelAllow("ViewOtherBranchReport");

			// Permission checks run before the controls are filled. A disabled branch combo keeps
			// the login branch chosen in GetAllBranch.
			if(!m_bCanCopyGridDataToClipboard)
			{
				this.ctCopy.Enabled=false;
			}
			if(!m_bCanViewOtherBranchReport)
			{
				this.cbBranchName.Enabled=false;
			}

			if (bStatus)
			{
				// Moving from no selection to index 0 raises SelectedIndexChanged, which shows the
				// month and year inputs for the daily report.
				cbReportType.SelectedIndex=0;
				// Items "1" to "12" sit at indexes 0 to 11, so the current month minus 1 selects
				// it.
				cbMonth.SelectedIndex=(System.DateTime.Now.Month-1);
				// Both pickers display only the year, so these lines replace the designer's fixed
				// date with the current year.
				dpStartYear.Value=System.DateTime.Now;
				dpEndYear.Value=System.DateTime.Now;

				// GetAllBranch runs before InitDataSet. Load runs once per form instance, so the
				// Report table is added only once.
				GetAllBranch();
				InitDataSet();

				this.WindowState=System.Windows.Forms.FormWindowState.Maximized;
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(StrMessage,"Error!",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				this.Close();
			}
		}

		/// <summary>
		/// WParam carries the bare key code, so Escape is caught even when Shift or Ctrl is held,
		/// unlike a test on keyData.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the form from any control, before the focused control handles the key.
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				this.Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#region "Initial Data"

			/// <summary>
			/// Index 0 is always the all-branches entry, and btSearch depends on that. Branch rows
			/// follow in BranchNumber order, and the login branch is preselected.
			/// </summary>
			private void GetAllBranch()
			{
				int i=0;

				SqlConnection connection= new SqlConnection(myClass.ConnectionString);
				SqlCommand command= connection.CreateCommand();

				connection.Open();
				command.CommandText="SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
				SqlDataReader dr=command.ExecuteReader();

				// Inserting at i, which always equals the current item count, keeps each branch at
				// index i.
				cbBranchName.Items.Insert(i,"ทุกสาขา");
				i++;
				while(dr.Read())
				{
					// btSearch reads the branch number back from this "number - name" text by
					// cutting it at the first space, so the two formats must match. TrimEnd
					// removes trailing spaces from the name.
					cbBranchName.Items.Insert(i,dr.GetInt32(0).ToString() + " - " + dr.GetString(1).TrimEnd());
					// When the user may not view other branches, the combo is disabled, so this
					// preselected entry is the only branch they can report on.
					if(dr.GetInt32(0)==myClass.BranchNumber)
					{
						// If no branch number matches the login branch, SelectedIndex stays -1 and
						// btSearch falls back to myClass.BranchNumber.
						cbBranchName.SelectedIndex=i;
					}
					i++;
				}
				dr.Close();
				connection.Close();
			}
			/// <summary>
			/// Builds the single Report table that every search refills. It must run once only,
			/// because adding a second table named Report to the DataSet throws.
			/// </summary>
			private void InitDataSet()
			{
				DataTable dt=new DataTable("Report");
				ReportDataSet.Tables.Add(dt);

				DataColumn myColumn =new DataColumn();
				myColumn.DataType= System.Type.GetType("System.Int32");
				// TimeLine holds a day number, a month number or a year, depending on the report
				// type. Its Int32 type also decides the grid format in ChangeGridFormat.
				myColumn.ColumnName="TimeLine";
				dt.Columns.Add(myColumn);

				myColumn =new DataColumn();
				myColumn.DataType= System.Type.GetType("System.Decimal");
				// A Decimal column gets the decimal format with separators in ChangeGridFormat and
				// the Sum aggregate in the total row.
				myColumn.ColumnName="BillDiscount";
				dt.Columns.Add(myColumn);
			}
			private void MakeTrueValue()
			{
				// Used before reading the pickers. It bounces focus through btSearch and back only
				// for the picker that currently has focus, so the user's caret position is kept.
				if(dpStartYear.Focused==true)
				{
					btSearch.Focus();
					dpStartYear.Focus();
				}
				else if(dpEndYear.Focused==true)
				{
					btSearch.Focus();
					dpEndYear.Focus();
				}
				
			}
		#endregion

		private void btSearch_Click(object sender, System.EventArgs e)
		{
			// A new connection is opened for every search and closed at the end of this handler.
			SqlConnection connection= new SqlConnection(myClass.ConnectionString);
			SqlCommand command= connection.CreateCommand();
			SqlDataAdapter myDataAdapter01;

			DataRow[] dr1=null;
			string StrValue="";
			long BranchNumber=0;

			bool bStatus=true;
			string StrMessage="";

			int Myyear=0;
			int StartYear=0;
			int EndYear=0;
			DataRow dr=null;

			DataSet DataSet01=new DataSet();

			long lTimeLine=0;
			decimal TempTotal=0;


			this.Cursor=System.Windows.Forms.Cursors.WaitCursor;

			// Moving focus off the focused year picker and back makes it commit a year typed but
			// not yet confirmed, so the Value reads below see the typed year.
			MakeTrueValue();

			// If Open fails, bStatus turns false and the whole report block is skipped. The grid
			// keeps its earlier rows, and the message is shown at the end.
			try {connection.Open();}
			catch(Exception e1){bStatus=false; StrMessage=e1.Message;}

			if (bStatus)
			{
				BranchNumber=0;
				// SelectedIndex is -1 only when GetAllBranch found no branch matching the login
				// branch.
				if(cbBranchName.SelectedIndex<0)
				{
					BranchNumber=myClass.BranchNumber;
				}
				else if(cbBranchName.SelectedIndex!=0)
				{
					StrValue="";
					// Branch items read "number - name", so the text before the first space is the
					// branch number. For example, "12 - Main" gives 12. Index 0 is the
					// all-branches entry and leaves BranchNumber at 0.
					for(int i=0;i<cbBranchName.Text.Length;i++)
					{
						if(cbBranchName.Text[i]==' ')
						{
							StrValue=cbBranchName.Text.Remove(i,cbBranchName.Text.Length-i);
							i=cbBranchName.Text.Length;
						}
					}
					BranchNumber=Convert.ToInt32(StrValue);
				}

				// This runs for every report type. Load has already selected a month, so the text
				// is always one of "1" to "12", even while the combo is hidden.
				iMonth=Convert.ToInt32(this.cbMonth.Text);
				dtStartYear=dpStartYear.Value;
				dtEndYear=dpEndYear.Value;
				// Myyear holds the month number read from cbMonth, not a year; StartYear holds the
				// year. Both go into the SQL text directly.
				if(cbReportType.SelectedIndex==0) //Daily
				{
					iReportType=1;
					// The old rows are cleared first, then 31 day rows are added whatever the
					// month. For February, rows 29 to 31 get no match from the query and stay at
					// 0.
					ReportDataSet.Tables["Report"].Rows.Clear();
					//---------------------------------------
					for (int i = 1; i <= 31; i++) 
					{
						dr=ReportDataSet.Tables["Report"].NewRow();
						// The string is converted to Int32 by the column type set in InitDataSet.
						dr["TimeLine"]=i.ToString();
						dr["BillDiscount"]=0;
						ReportDataSet.Tables["Report"].Rows.Add(dr);
					}
					Myyear=Convert.ToInt32(cbMonth.Text);
					StartYear=dpStartYear.Value.Year;

					// For March 2008 the heading reads "Report Sell Bill Discount [ 3 / 2008 ]".
					this.lbGridDetail.Text="Report Sell Bill Discount [ "+ Myyear + " / " + StartYear + " ]";
					// Only Sell rows whose Status is NULL are counted. The same rule appears in
					// the monthly and yearly queries.
					command.CommandText="SELECT DAY(Sell.DateTime) AS 'TimeLine',SUM(Sell.DiscountMoney) AS 'BillDiscount' FROM Sell WHERE MONTH(Sell.DateTime) = " + Myyear  + " AND YEAR(Sell.DateTime) = " + StartYear + " AND Sell.Status IS NULL ";
					// The branch filter is added only when BranchNumber is above 0. A value of 0
					// means all branches.
					if(BranchNumber>0) {command.CommandText=command.CommandText + " AND Sell.BranchNumber = " + BranchNumber;}
					// The query returns one row per day that has sales. Days with no sales are
					// missing from the result, so their pre-filled 0 stays.
					command.CommandText=command.CommandText + " GROUP BY DAY(Sell.DateTime) ";

					try
					{
						myDataAdapter01=new SqlDataAdapter();
						myDataAdapter01.SelectCommand=command;
						DataSet01.Clear();
						// The connection is already open, so Fill uses it and leaves it open. The
						// results land in a table named Temp, which the loops below read.
						myDataAdapter01.Fill(DataSet01,"Temp");
						myDataAdapter01.Dispose();
					}
					catch(Exception e2)
					{
						bStatus=false;
						StrMessage=e2.Message;
					}

					if(bStatus)
					{
						for (int i = 0; i < DataSet01.Tables["Temp"].Rows.Count; i++) 
						{
							TempTotal=Convert.ToDecimal(DataSet01.Tables["Temp"].Rows[i]["BillDiscount"]);
							// Only positive sums are copied in. A slot whose sum is zero or
							// negative keeps the pre-filled 0.
							if(TempTotal>0)
							{
								lTimeLine=Convert.ToInt32(DataSet01.Tables["Temp"].Rows[i]["TimeLine"]);
								// TimeLine is unique within the table, so at most one row matches
								// and the first match is updated.
								dr1=ReportDataSet.Tables["Report"].Select("TimeLine = " + lTimeLine);
								if(dr1.Length>0)
								{
									dr1[0]["BillDiscount"]=TempTotal;
								}
								
							}
						}
						// Marks every added and changed row as Unchanged before the table is
						// bound.
						ReportDataSet.Tables["Report"].AcceptChanges();
					}
				}
				else if(cbReportType.SelectedIndex==1) //Monthly
				{
					iReportType=2;
					// Monthly mode always gets 12 rows, one for each month of the chosen year.
					ReportDataSet.Tables["Report"].Rows.Clear();
					//---------------------------------------
					for (int i = 1; i <= 12; i++) 
					{
						dr=ReportDataSet.Tables["Report"].NewRow();
						dr["TimeLine"]=i.ToString();
						dr["BillDiscount"]=0;
						ReportDataSet.Tables["Report"].Rows.Add(dr);
					}
					// Only the start picker's year is read here; the end picker is hidden in this
					// mode.
					StartYear=dpStartYear.Value.Year;
					this.lbGridDetail.Text="Report Sell Bill Discount [ "+ StartYear + " ]";
					command.CommandText="SELECT MONTH(Sell.DateTime) AS 'TimeLine',SUM(Sell.DiscountMoney) AS 'BillDiscount' FROM Sell WHERE YEAR(Sell.DateTime) = " + StartYear + " AND Sell.Status IS NULL ";
					if(BranchNumber>0) {command.CommandText=command.CommandText + " AND Sell.BranchNumber = " + BranchNumber;}
					command.CommandText=command.CommandText + " GROUP BY MONTH(Sell.DateTime) ";

					try
					{
						myDataAdapter01=new SqlDataAdapter();
						myDataAdapter01.SelectCommand=command;
						DataSet01.Clear();
						myDataAdapter01.Fill(DataSet01,"Temp");
						myDataAdapter01.Dispose();
					}
					catch(Exception e2)
					{
						bStatus=false;
						StrMessage=e2.Message;
					}

					if(bStatus)
					{
						for (int i = 0; i < DataSet01.Tables["Temp"].Rows.Count; i++) 
						{
							TempTotal=Convert.ToDecimal(DataSet01.Tables["Temp"].Rows[i]["BillDiscount"]);
							if(TempTotal>0)
							{
								lTimeLine=Convert.ToInt32(DataSet01.Tables["Temp"].Rows[i]["TimeLine"]);
								dr1=ReportDataSet.Tables["Report"].Select("TimeLine = " + lTimeLine);
								if(dr1.Length>0)
								{
									dr1[0]["BillDiscount"]=TempTotal;
								}
							}
						}
						ReportDataSet.Tables["Report"].AcceptChanges();
					}
				}
				else if(cbReportType.SelectedIndex==2) //Yearly
				{
					iReportType=3;
					// The rows are cleared before the range check. A rejected range leaves the
					// Report table empty, and the binding below still runs, so the grid shows no
					// rows and the count reads 0.
					ReportDataSet.Tables["Report"].Rows.Clear();
					StartYear=dpStartYear.Value.Year;
					EndYear=dpEndYear.Value.Year;
					//---------------------------------------
					if(bStatus)
					{
						// End year must be strictly greater than start year, so a single year is
						// rejected. For example, 2006 to 2008 gives three rows: 2006, 2007 and
						// 2008.
						if(!(EndYear>StartYear))
						{
							bStatus=false;
							StrMessage="End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
						}
					}
					if(bStatus)
					{
						// Both ends are included, so the row count is EndYear - StartYear + 1.
						for (int i = StartYear; i <= EndYear; i++) 
						{
							dr=ReportDataSet.Tables["Report"].NewRow();
							dr["TimeLine"]=i.ToString();
							dr["BillDiscount"]=0;
							ReportDataSet.Tables["Report"].Rows.Add(dr);
						}

						this.lbGridDetail.Text="Report Sell Bill Discount [ "+ StartYear + " to " + EndYear +" ]";

						// The year filter includes both ends, which matches the rows created
						// above.
						command.CommandText="SELECT YEAR(Sell.DateTime) AS 'TimeLine',SUM(Sell.DiscountMoney) AS 'BillDiscount' FROM Sell WHERE YEAR(Sell.DateTime) >= " + StartYear + " AND YEAR(Sell.DateTime) <= " + EndYear + " AND Sell.Status IS NULL ";
						if(BranchNumber>0) {command.CommandText=command.CommandText + " AND Sell.BranchNumber = " + BranchNumber;}
						command.CommandText=command.CommandText + " GROUP BY YEAR(Sell.DateTime) ";

						try
						{
							myDataAdapter01=new SqlDataAdapter();
							myDataAdapter01.SelectCommand=command;
							DataSet01.Clear();
							myDataAdapter01.Fill(DataSet01,"Temp");
							myDataAdapter01.Dispose();
						}
						catch(Exception e2)
						{
							bStatus=false;
							StrMessage=e2.Message;
						}
					}
					if(bStatus)
					{
						for (int i = 0; i < DataSet01.Tables["Temp"].Rows.Count; i++) 
						{
							TempTotal=Convert.ToDecimal(DataSet01.Tables["Temp"].Rows[i]["BillDiscount"]);
							if(TempTotal>0)
							{
								lTimeLine=Convert.ToInt32(DataSet01.Tables["Temp"].Rows[i]["TimeLine"]);
								dr1=ReportDataSet.Tables["Report"].Select("TimeLine = " + lTimeLine);
								if(dr1.Length>0)
								{
									dr1[0]["BillDiscount"]=TempTotal;
								}
							}
						}
						ReportDataSet.Tables["Report"].AcceptChanges();
					}
				}

				// The binding runs even when this pass failed at the query or the range check,
				// because the outer bStatus test came earlier. The grid then shows the zero-filled
				// slots, or no rows for a rejected yearly range.
				this.dtG01.SetDataBinding(ReportDataSet,"Report");
				// RetrieveStructure rebuilds the grid columns from the bound table. The colour,
				// format, caption and total settings below must come after it, or they would be
				// lost.
				this.dtG01.RetrieveStructure();
				
				this.SetColumnColor();
				this.ChangeGridFormat();
				this.HideGridColumn();
				this.ChangeColumnCaption();
				// Sizing runs last, so column widths fit the captions set just above.
				this.dtG01.AutoSizeColumns();

				// The count is 31 for daily, 12 for monthly and the number of years in the range
				// for yearly, whatever the sales data holds.
				this.lbNumberItems.Text=this.ReportDataSet.Tables["Report"].Rows.Count.ToString() + " รายการ";

				//------------TotalRow-----------------
				this.dtG01.RootTable.Columns["BillDiscount"].AggregateFunction=AggregateFunction.Sum;
				// The total row is turned on in the designer. Its aggregate and format are set
				// again after each RetrieveStructure, which rebuilds the columns.
				this.dtG01.RootTable.Columns["BillDiscount"].TotalFormatString= myClass.GetDecimalPlacesFormatStringWithComma();
				//-------------------------------------
			}
			// The connection is closed here whether or not the search succeeded. The error message
			// is shown only after the cursor is restored.
			connection.Close();

			// The cursor goes back to normal before any message box, so the box never opens under
			// a wait cursor.
			this.Cursor=System.Windows.Forms.Cursors.Default;

			if(!bStatus)
			{
				System.Windows.Forms.MessageBox.Show(StrMessage,"Error!",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Formats are chosen by each DataColumn's type, so the column types set in InitDataSet
		/// decide how the grid shows them.
		/// </summary>
		private void ChangeGridFormat()
		{
			System.Type myType;
			foreach(DataColumn dcol in ReportDataSet.Tables["Report"].Columns)
			{
				myType=dcol.DataType;
				// Integer columns get thousand separators and no decimals. TimeLine is
				// left-aligned as a label, and other numbers are right-aligned.
				if((myType==System.Type.GetType("System.Int16"))||(myType==System.Type.GetType("System.Int32"))||(myType==System.Type.GetType("System.Int64")))
				{
					// With N0 the year 2008 would show as "2,008". For record rows,
					// dtG01_FormattingRow replaces the cell text, so the year shows without a
					// separator.
					dtG01.RootTable.Columns[dcol.ColumnName].FormatString = "N0";
					
					if(dcol.ColumnName=="TimeLine")
					{
						this.dtG01.RootTable.Columns[dcol.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
					}
					else
					{
						this.dtG01.RootTable.Columns[dcol.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
					}
				}
				else if(myType==System.Type.GetType("System.Decimal"))
				{
					dtG01.RootTable.Columns[dcol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					this.dtG01.RootTable.Columns[dcol.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if(myType==System.Type.GetType("System.DateTime"))
				{
					dtG01.RootTable.Columns[dcol.ColumnName].FormatString="dd / MM / yyyy";
					this.dtG01.RootTable.Columns[dcol.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}
		private void SetColumnColor()
		{
		}
		private void HideGridColumn()
		{
		}
		/// <summary>
		/// Captions follow iReportType, which btSearch sets before binding: 1 for daily, 2 for
		/// monthly, 3 for yearly.
		/// </summary>
		private void ChangeColumnCaption()
		{
			// With iReportType still 0, the TimeLine caption keeps the column name.
			if(iReportType==1)
			{
				dtG01.RootTable.Columns["TimeLine"].Caption="วันที่";
			}
			else if(iReportType==2)
			{
				dtG01.RootTable.Columns["TimeLine"].Caption="เดือน";
			}
			else if(iReportType==3)
			{
				dtG01.RootTable.Columns["TimeLine"].Caption="ปี";
			}

			dtG01.RootTable.Columns["BillDiscount"].Caption="Bill Discount (ส่วนลดท้ายบิล)";
		}
		/// <summary>
		/// KeyChar 13 is Enter. Enter here always moves to the branch combo, even when that combo
		/// is disabled.
		/// </summary>
		private void cbReportType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar==13)
			{
				this.cbBranchName.Focus();
			}
		}
		private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter moves to the next visible input, skipping the month combo when it is hidden in
			// monthly and yearly modes.
			if(e.KeyChar==13)
			{
				if(cbMonth.Visible==true)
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
			if(e.KeyChar==13)
			{
				// When the start-year picker is hidden, Enter wraps back to the report type.
				if(dpStartYear.Visible==true)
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
			if(e.KeyChar==13)
			{
				if(dpEndYear.Visible==true)
				{
					dpEndYear.Focus();
				}
				else
				{
					cbReportType.Focus();
				}
			}
		}
		/// <summary>
		/// The end-year picker is the last input, so Enter returns to the report type.
		/// </summary>
		private void dpEndYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar==13)
			{
				cbReportType.Focus();
			}
		}

		/// <summary>
		/// Daily shows month and year, monthly shows the year only, and yearly shows start and end
		/// years. The Enter-key chain relies on these Visible flags.
		/// </summary>
		private void cbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cbReportType.SelectedIndex==0) //Daily
			{
				lbMonth.Visible=true;
				cbMonth.Visible=true;
				// The start-year label changes its wording between the single-year modes and the
				// start-of-range mode, and the end-year input shows only in yearly mode.
				lbStartYear.Text="&Year (ปี)";
				lbStartYear.Visible=true;
				dpStartYear.Visible=true;
				lbEndYear.Visible=false;
				dpEndYear.Visible=false;
			}
			else if(cbReportType.SelectedIndex==1) //Monthly
			{
				lbMonth.Visible=false;
				cbMonth.Visible=false;
				lbStartYear.Text="&Year (ปี)";
				lbStartYear.Visible=true;
				dpStartYear.Visible=true;
				lbEndYear.Visible=false;
				dpEndYear.Visible=false;
			}
			else if(cbReportType.SelectedIndex==2) //Yearly
			{
				lbMonth.Visible=false;
				cbMonth.Visible=false;
				lbStartYear.Text="Start &Year (ตั้งแต่ปี)";
				lbStartYear.Visible=true;
				dpStartYear.Visible=true;
				lbEndYear.Visible=true;
				dpEndYear.Visible=true;
			}
		}

		/// <summary>
		/// Formats only the displayed text; the bound values stay integers, so sorting and the
		/// total are unaffected. Day 5 shows as "05". Month 3 shows as "03. " followed by the month
		/// text from ConvertIntToMonthText. Year 2008 shows as "2008".
		/// </summary>
		private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			// Only record rows are changed. The total row keeps the TotalFormatString set in
			// btSearch.
			if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				long lct_TimeLine=0;
				GridEXFormatStyle grayStyle = new GridEXFormatStyle();

				// The cell holds the Int32 stored in TimeLine, so the conversion never rounds it.
				lct_TimeLine=Convert.ToInt32(e.Row.Cells["TimeLine"].Value);

				if(iReportType==1)
				{
					e.Row.Cells["TimeLine"].Text=lct_TimeLine.ToString("#00");
				}
				else if(iReportType==2)
				{
					e.Row.Cells["TimeLine"].Text=lct_TimeLine.ToString("#00") +". "+ myClass.ConvertIntToMonthText((int)lct_TimeLine);
				}
				else if(iReportType==3)
				{
					// "#0000" pads to four digits, so 2008 shows as "2008" without the separator
					// from N0.
					e.Row.Cells["TimeLine"].Text=lct_TimeLine.ToString("#0000");
				}

				
				// Every record gets a style in one branch or the other: the zero colour for 0,
				// black otherwise.
				if(Convert.ToDecimal(e.Row.Cells["BillDiscount"].Value)==0)
				{
					grayStyle.ForeColor=myClass.ColorZeroFore;
					e.Row.Cells["BillDiscount"].FormatStyle = grayStyle;
				}
				else
				{
					GridEXFormatStyle nrmStyle = new GridEXFormatStyle();
					nrmStyle.ForeColor=Color.Black;
					e.Row.Cells["BillDiscount"].FormatStyle=nrmStyle;
				}
			}
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		#region "Context menu"
		private void ctCopy_Click(object sender, System.EventArgs e)
		{ 
			// The grid text goes through the hidden text box, and its Copy puts the selected text
			// on the clipboard.
			this.tbCopy.Text=this.dtG01.GetClipString();
			// Selecting all the text first makes Copy take the whole grid string and not just part
			// of it.
			this.tbCopy.SelectAll();
			this.tbCopy.Copy();
		}
		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{

			// The selection is cleared first so rows are not added twice. Then every row index
			// from 0 to RowCount-1 is selected.
			this.dtG01.SelectedItems.Clear();
			// Indexes run from 0 to RowCount - 1. For a monthly report that is 12 rows, 0 to 11.
			for (int i=0;i<dtG01.RowCount;i++)
			{
				this.dtG01.SelectedItems.Add(i);
			}  
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The components container owns the context menu strip created with it, so
				// disposing the container also frees that menu.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lbNumberItems = new System.Windows.Forms.Label();
			this.dtG01 = new Janus.Windows.GridEX.GridEX();
			this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
			this.lbMonth = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tbCopy = new System.Windows.Forms.TextBox();
			this.lbGridDetail = new System.Windows.Forms.Label();
			this.cbReportType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbBranchName = new System.Windows.Forms.ComboBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.GridPage = new System.Windows.Forms.TabPage();
			this.lbEndYear = new System.Windows.Forms.Label();
			this.dpEndYear = new System.Windows.Forms.DateTimePicker();
			this.cbMonth = new System.Windows.Forms.ComboBox();
			this.dpStartYear = new System.Windows.Forms.DateTimePicker();
			this.lbStartYear = new System.Windows.Forms.Label();
			this.btCancel = new System.Windows.Forms.Button();
			this.btSearch = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
			this.ctMenuStrip.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.GridPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbNumberItems
			// 
			this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbNumberItems.Location = new System.Drawing.Point(664, 7);
			this.lbNumberItems.Name = "lbNumberItems";
			this.lbNumberItems.Size = new System.Drawing.Size(90, 23);
			this.lbNumberItems.TabIndex = 0;
			this.lbNumberItems.Text = "0 รายการ";
			this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// dtG01
			// 
			this.dtG01.AccessibleDescription = "";
			this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dtG01.AutoEdit = true;
			this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
			this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
			this.dtG01.ContextMenuStrip = this.ctMenuStrip;
			this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtG01.GroupByBoxVisible = false;
			this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.dtG01.Location = new System.Drawing.Point(6, 32);
			this.dtG01.Name = "dtG01";
			this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dtG01.Size = new System.Drawing.Size(748, 301);
			this.dtG01.TabIndex = 2;
			this.dtG01.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
			// 
			// ctMenuStrip
			// 
			this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
			this.ctMenuStrip.Name = "ctMenuStrip";
			this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
			// 
			// ctCopy
			// 
			this.ctCopy.Name = "ctCopy";
			this.ctCopy.Size = new System.Drawing.Size(171, 22);
			this.ctCopy.Text = "Copy to Clipboard";
			this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
			// 
			// ctSelectAllRows
			// 
			this.ctSelectAllRows.Name = "ctSelectAllRows";
			this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
			this.ctSelectAllRows.Text = "Select All Rows";
			this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
			// 
			// lbMonth
			// 
			this.lbMonth.BackColor = System.Drawing.Color.Transparent;
			this.lbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbMonth.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbMonth.Location = new System.Drawing.Point(12, 53);
			this.lbMonth.Name = "lbMonth";
			this.lbMonth.Size = new System.Drawing.Size(89, 20);
			this.lbMonth.TabIndex = 4;
			this.lbMonth.Text = "&Month (เดือน)";
			this.lbMonth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label2.Location = new System.Drawing.Point(12, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(229, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Report &Type (เลือกรายงาน)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tbCopy
			// 
			this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbCopy.Enabled = false;
			this.tbCopy.Location = new System.Drawing.Point(742, 12);
			this.tbCopy.Name = "tbCopy";
			this.tbCopy.Size = new System.Drawing.Size(38, 20);
			this.tbCopy.TabIndex = 14;
			this.tbCopy.Visible = false;
			// 
			// lbGridDetail
			// 
			this.lbGridDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lbGridDetail.BackColor = System.Drawing.Color.Transparent;
			this.lbGridDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbGridDetail.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbGridDetail.Location = new System.Drawing.Point(6, 7);
			this.lbGridDetail.Name = "lbGridDetail";
			this.lbGridDetail.Size = new System.Drawing.Size(612, 23);
			this.lbGridDetail.TabIndex = 1;
			this.lbGridDetail.Text = "Report Sell Bill Discount";
			this.lbGridDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cbReportType
			// 
			this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbReportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbReportType.ForeColor = System.Drawing.Color.Brown;
			this.cbReportType.Items.AddRange(new object[] {
            "Daily (รายวัน)",
            "Monthly (รายเดือน)",
            "Yearly (รายปี)"});
			this.cbReportType.Location = new System.Drawing.Point(12, 25);
			this.cbReportType.Name = "cbReportType";
			this.cbReportType.Size = new System.Drawing.Size(235, 24);
			this.cbReportType.TabIndex = 1;
			this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
			this.cbReportType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbReportType_KeyPress);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label1.Location = new System.Drawing.Point(253, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(316, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "&Branch Name (ชื่อสาขา)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cbBranchName
			// 
			this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
			this.cbBranchName.Location = new System.Drawing.Point(253, 25);
			this.cbBranchName.Name = "cbBranchName";
			this.cbBranchName.Size = new System.Drawing.Size(316, 24);
			this.cbBranchName.TabIndex = 3;
			this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.GridPage);
			this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.tabControl1.Location = new System.Drawing.Point(12, 117);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(768, 368);
			this.tabControl1.TabIndex = 10;
			// 
			// GridPage
			// 
			this.GridPage.BackColor = System.Drawing.Color.LightCyan;
			this.GridPage.Controls.Add(this.lbGridDetail);
			this.GridPage.Controls.Add(this.lbNumberItems);
			this.GridPage.Controls.Add(this.dtG01);
			this.GridPage.Location = new System.Drawing.Point(4, 25);
			this.GridPage.Name = "GridPage";
			this.GridPage.Padding = new System.Windows.Forms.Padding(3);
			this.GridPage.Size = new System.Drawing.Size(760, 339);
			this.GridPage.TabIndex = 1;
			this.GridPage.Text = "รายงาน";
			// 
			// lbEndYear
			// 
			this.lbEndYear.BackColor = System.Drawing.Color.Transparent;
			this.lbEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbEndYear.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbEndYear.Location = new System.Drawing.Point(253, 53);
			this.lbEndYear.Name = "lbEndYear";
			this.lbEndYear.Size = new System.Drawing.Size(112, 20);
			this.lbEndYear.TabIndex = 8;
			this.lbEndYear.Text = "&End Year (ถึงปี)";
			this.lbEndYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lbEndYear.Visible = false;
			// 
			// dpEndYear
			// 
			this.dpEndYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
			this.dpEndYear.CustomFormat = "yyyy";
			this.dpEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.dpEndYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dpEndYear.Location = new System.Drawing.Point(253, 76);
			this.dpEndYear.Name = "dpEndYear";
			this.dpEndYear.Size = new System.Drawing.Size(112, 22);
			this.dpEndYear.TabIndex = 9;
			this.dpEndYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
			this.dpEndYear.Visible = false;
			this.dpEndYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndYear_KeyPress);
			// 
			// cbMonth
			// 
			this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbMonth.ForeColor = System.Drawing.Color.Brown;
			this.cbMonth.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
			this.cbMonth.Location = new System.Drawing.Point(12, 76);
			this.cbMonth.Name = "cbMonth";
			this.cbMonth.Size = new System.Drawing.Size(98, 24);
			this.cbMonth.TabIndex = 5;
			this.cbMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMonth_KeyPress);
			// 
			// dpStartYear
			// 
			this.dpStartYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
			this.dpStartYear.CustomFormat = "yyyy";
			this.dpStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.dpStartYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dpStartYear.Location = new System.Drawing.Point(116, 76);
			this.dpStartYear.Name = "dpStartYear";
			this.dpStartYear.Size = new System.Drawing.Size(131, 22);
			this.dpStartYear.TabIndex = 7;
			this.dpStartYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
			this.dpStartYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartYear_KeyPress);
			// 
			// lbStartYear
			// 
			this.lbStartYear.BackColor = System.Drawing.Color.Transparent;
			this.lbStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbStartYear.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbStartYear.Location = new System.Drawing.Point(116, 53);
			this.lbStartYear.Name = "lbStartYear";
			this.lbStartYear.Size = new System.Drawing.Size(131, 20);
			this.lbStartYear.TabIndex = 6;
			this.lbStartYear.Text = "&Year (ปี)";
			this.lbStartYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.Salmon;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
			this.btCancel.Location = new System.Drawing.Point(676, 526);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(104, 32);
			this.btCancel.TabIndex = 11;
			this.btCancel.Text = "&Close";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btSearch
			// 
			this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btSearch.BackColor = System.Drawing.Color.Ivory;
			this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
			this.btSearch.Location = new System.Drawing.Point(640, 485);
			this.btSearch.Name = "btSearch";
			this.btSearch.Size = new System.Drawing.Size(140, 32);
			this.btSearch.TabIndex = 13;
			this.btSearch.Text = "&Search (ค้นหา)";
			this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btSearch.UseVisualStyleBackColor = false;
			this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
			// 
			// fReportSellBillDiscount
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightYellow;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.lbMonth);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.tbCopy);
			this.Controls.Add(this.cbReportType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbBranchName);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.lbEndYear);
			this.Controls.Add(this.dpEndYear);
			this.Controls.Add(this.cbMonth);
			this.Controls.Add(this.dpStartYear);
			this.Controls.Add(this.lbStartYear);
			this.Controls.Add(this.btSearch);
			this.Name = "fReportSellBillDiscount";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Report Sell Bill Discount (รายงานส่วนลดท้ายบิลขาย)";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fReportSellBillDiscount_Load);
			((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
			this.ctMenuStrip.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.GridPage.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
