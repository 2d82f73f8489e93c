/*
 * Lets a user browse one officer's work-calendar days for a chosen year, and optionally a month,
 * in a grid, and opens dialogs that create or edit whole-year calendars or edit one day. Load
 * reads two access rights that hide or disable controls, fills the officer list and binds an empty
 * grid with the full column set. Each search refills the same WorkCalendarDataSet table, rebinds
 * the grid and reapplies formatting, hiding and captions in that order. A per-row formatting
 * handler turns status codes into text and colours the minute counts. Approving overtime updates
 * every selected row in one transaction and then copies the flag into the local table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;

namespace ZenviTra
{
	/// <summary>
	/// Work-calendar browser for one officer and one year, optionally narrowed to one month. What
	/// the user sees and can change depends on two access rights read at load.
	/// </summary>
	public class fWorkCalendar : System.Windows.Forms.Form
	{
		#region "ตัวแปร พื้นฐาน"
		/// <summary>
		/// Supplies the connection string, the access-right checks, the zero colour and the decimal
		/// format used here, and is handed to the create/edit and single-day dialogs. It must be
		/// set before the form loads, because Load reads it straight away.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Number of the logged-in officer, set by the caller before the form is shown. Load tries
		/// to select it in cbOfficer through an int cast, and it is forwarded to the child dialogs.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// Holds one "Officer" table bound to cbOfficer, with the placeholder row at index 0.
		/// </summary>
		public DataSet OfficerDataSet = new DataSet();
		/// <summary>
		/// Holds one "WorkCalendar" table that the grid binds to. Load and each search clear and
		/// refill it, and approval writes ApproveHourOT back into its rows.
		/// </summary>
		public DataSet WorkCalendarDataSet = new DataSet();
		#endregion

		/// <summary>
		/// Multi-select grid over WorkCalendarDataSet. Single-day editing reads its current row,
		/// while approval reads its selected rows.
		/// </summary>
		public Janus.Windows.GridEX.GridEX dtGWorkCalendar;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Shows the row count of the WorkCalendar table followed by a unit word, updated by Load
		/// and by each successful search.
		/// </summary>
		public System.Windows.Forms.Label lbNumberItems;
		public System.Windows.Forms.ComboBox cbOfficer;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btCreateWorkCalendar;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Label lbSearchDetail;
		private System.Windows.Forms.Button btMultiEditWorkCalendar;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.TextBox tbCopy;
		/// <summary>
		/// Only the Year part of its value is used, and the designer gives it a year-only display
		/// format.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dpYear;
		private System.Windows.Forms.Label lbYear;
		private System.Windows.Forms.ComboBox cbMonth;
		private System.Windows.Forms.Label lbMonth;
		private System.Windows.Forms.Button btMultiEdit;
		private System.Windows.Forms.Button btApproveOT;
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctCopyCell;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;

		#region "ตัวแปร ของตัว Program"
		/// <summary>
		/// Set once in Load. When false, cbOfficer is disabled, so searches stay on the officer
		/// selected at load.
		/// </summary>
		private bool m_bCanViewOtherWorkCalendar = false;
		/// <summary>
		/// Set once in Load. It decides whether the editing and approval buttons are visible and
		/// whether ENTER on the grid opens the single-day editor.
		/// </summary>
		private bool m_bCanManageWorkCalendar = false;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls. All data loading waits for the Load event, so myClass and
		/// lLoginONumber may still be assigned after construction.
		/// </summary>
		public fWorkCalendar()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void fWorkCalendar_Load(object sender, System.EventArgs e)
		{
			// One connection and one command serve both query steps below. The command text is
			// replaced between them.
			SqlConnection conn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = conn.CreateCommand();
			SqlDataAdapter da;
			DataRow dr;

			bool bComplete = true;
			string strMessage = "";
	
			this.Cursor = Cursors.WaitCursor;
			conn.Open();

			// Index 0 of cbMonth is the "not specified" entry, so index n is month n. For example,
			// the current month 3 selects item "3".
			cbMonth.SelectedIndex = System.DateTime.Now.Month;
			// Only the year of this value reaches the search, so assigning the full current date
			// picks the current year.
			dpYear.Value = System.DateTime.Now;

			// Both rights are read once here. Changing them later has no effect on this open form.
			this.m_bCanViewOtherWorkCalendar = myClass.GetAccessLevelAllow("ViewOtherWorkCalendar");
			this.m_bCanManageWorkCalendar = myClass.GetAccessLevelAllow("ManageWorkCalendar");

			if (!this.m_bCanViewOtherWorkCalendar) 
			{ 
				cbOfficer.Enabled = false; 
			}

			// Without ManageWorkCalendar every editing and approving button is hidden. Only
			// search, copy and close remain.
			if (!this.m_bCanManageWorkCalendar)
			{
				btEdit.Visible = false;
				btMultiEdit.Visible = false;
				btApproveOT.Visible = false;
				btCreateWorkCalendar.Visible = false;
				btMultiEditWorkCalendar.Visible = false;
			}

			// Each step runs only if every earlier one succeeded. The first failure's message is
			// shown and the form then closes.
			if (bComplete)
			{
				#region "Create Officer Table"
				try
				{
					// Lists only officers whose Status is NULL, sorted by name. RTRIM strips
					// trailing spaces so the combo shows names without padding.
					cmd.CommandText = "SELECT Officer.OfficerNumber,RTRIM(Officer.Name) AS 'Name' "
						+ " FROM Officer "
						+ " WHERE Officer.Status is Null "
						+ " ORDER BY Officer.Name ASC ";

					da = new SqlDataAdapter();
					da.SelectCommand = cmd;
					// Clearing first keeps the table holding only this query's rows before the
					// placeholder is added.
					OfficerDataSet.Clear();
					da.Fill(OfficerDataSet, "Officer");
					da.Dispose();

					// This placeholder row with OfficerNumber 0 sits at index 0. The search
					// refuses index 0, so it never reaches the query.
					dr = OfficerDataSet.Tables["Officer"].NewRow();
					dr["OfficerNumber"] = 0;
					dr["Name"] = "- ไม่ระบุพนักงาน -";
					OfficerDataSet.Tables["Officer"].Rows.InsertAt(dr, 0);

					// With OfficerNumber as ValueMember, SelectedValue both selects by number here
					// and supplies the officer parameter in the search.
					cbOfficer.ValueMember = "OfficerNumber";
					cbOfficer.DisplayMember = "Name";
					cbOfficer.DataSource = OfficerDataSet.Tables["Officer"];
					// The combo starts on the logged-in officer. Without the ViewOtherWorkCalendar
					// right it is disabled, so searches stay on that officer.
					cbOfficer.SelectedValue = (int)this.lLoginONumber;
				}
				catch (Exception ex)
				{
					bComplete = false;
					strMessage = ex.Message;
				}
				#endregion
			}

			if (bComplete)
			{
				#region "Create WorkCalendar Table"
				// TOP 1 only fetches the column schema. The rows are cleared right after the fill,
				// so the grid opens with the full column layout and zero rows until the first
				// search.
				cmd.CommandText = "SELECT TOP 1 WorkCalendar.OfficerNumber,"
					+ " RTRIM(Officer.Name) AS 'OfficerName',"
					+ " WorkCalendar.WorkDate,"
					+ " CAST(WorkCalendar.WeeklyHoliday AS BIT) AS 'WeeklyHoliday',"
					+ " CAST(0 AS BIT) AS 'OfficialHoliday',"
					+ " WorkCalendar.WorkStatus,"
					+ " WorkCalendar.LeaveStatus,"
					+ " WorkCalendar.ClockIn,"
					+ " WorkCalendar.ClockOut,"
					+ " WorkCalendar.ClockInLate,"
					+ " WorkCalendar.ClockOutEarly,"
					+ " WorkCalendar.OverTime,"
					+ " CAST(WorkCalendar.ApproveHourOT AS BIT) AS 'ApproveHourOT',"
					+ " WorkCalendar.WorkBegin,"
					+ " WorkCalendar.WorkEnd,"
					+ " WorkCalendar.ClockInRealLate,"
					+ " WorkCalendar.ClockOutRealEarly,"
					+ " RTRIM(WorkCalendar.Comment) AS 'Comment',"
					+ " WorkCalendar.ClockInMaxBT,"
					+ " WorkCalendar.ClockInCanLate,"
					+ " WorkCalendar.ClockOutMaxOT,"
					+ " WorkCalendar.ClockOutCanEarly,"
					+ " RTRIM(WorkCalendar.ClockInIP) AS 'ClockInIP',"
					+ " RTRIM(WorkCalendar.ClockOutIP) AS 'ClockOutIP',"
					+ " RTRIM(COff.Name) AS 'COName',"
					+ " Officer.CTime,"
					+ " RTRIM(UOff.Name) AS 'UOName',"
					+ " Officer.UTime "
					+ " FROM WorkCalendar "
					+ " LEFT OUTER JOIN Officer ON WorkCalendar.OfficerNumber = Officer.OfficerNumber "
					+ " LEFT OUTER JOIN Officer COff ON Officer.CONumber = COff.OfficerNumber "
					+ " LEFT OUTER JOIN Officer UOff ON Officer.UONumber = UOff.OfficerNumber ";

				try
				{
					da = new SqlDataAdapter();
					da.SelectCommand = cmd;

					// Clear empties any earlier content before Fill adds the schema row.
					WorkCalendarDataSet.Clear();
					da.Fill(WorkCalendarDataSet, "WorkCalendar");
					da.Dispose();

					// Emptying the rows keeps the table's columns, so RetrieveStructure still
					// builds every grid column and the count label reads 0.
					WorkCalendarDataSet.Tables["WorkCalendar"].Rows.Clear();

					// The order matters. RetrieveStructure rebuilds the grid columns from the
					// bound table, and the formatting, hiding and caption calls look columns up by
					// name, so they must follow it.
					dtGWorkCalendar.SetDataBinding(WorkCalendarDataSet,"WorkCalendar");
					dtGWorkCalendar.RetrieveStructure();

					// ChangeGridFormat reads column types from the DataTable, not from rows, so it
					// works while the table is empty.
					ChangeGridFormat();
					SetColumnColor();

					HideGridColumn();
					ChangeColumnCaption();
					// Sizing comes after the formats are applied, so the widths follow the
					// formatted cell text.
					dtGWorkCalendar.AutoSizeColumns();

					lbNumberItems.Text = WorkCalendarDataSet.Tables["WorkCalendar"].Rows.Count.ToString() + " รายการ";
					
				}
				catch (Exception ex)
				{
					bComplete = false;
					strMessage = ex.Message;
				}
				#endregion
			}

			// Closed on both the success and failure paths, before any message box appears.
			conn.Close();
			this.Cursor = Cursors.Default;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

			if (!bComplete)
			{
				MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// MessageBox.Show blocks, so the user reads the error before the form closes.
				this.Close();
			}

		}
		#region "ฟังก์ชัน แก้ไข Style หรือ ชื่อ Caption ของ ตาราง DataGrid"
		/// <summary>
		/// Runs for keys pressed anywhere in the form before the focused control receives them.
		/// Returning true consumes the key.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
		{
			// The raw key code in WParam is tested. ESC closes the form from any control, while
			// ENTER opens the single-day editor only when the grid has focus and the officer may
			// manage the calendar (as btEdit), and otherwise passes through.
			if (msg.WParam.ToInt32() == 27) //ESC
			{
				this.Close();
				return true;
			}
			else if (msg.WParam.ToInt32() == 13) //ENTER
			{
				// The focus check keeps ENTER working normally in the combos and on the buttons.
				if (dtGWorkCalendar.Focused == true && this.m_bCanManageWorkCalendar) 
				{
					btEditClick();
					return true;
				}
			}

			// Every other key, and an ENTER that was not handled, gets the normal processing.
			return base.ProcessCmdKey (ref msg, keyData);
		}
		/// <summary>
		/// Formats each grid column from its DataTable type. Integers get thousands separators,
		/// decimals use the application's decimal format, and dates depend on the column name.
		/// </summary>
		private void ChangeGridFormat()
		{
			// Grid columns are looked up by the DataTable column name, so RetrieveStructure must
			// already have created a grid column for each table column.
			foreach(DataColumn col in WorkCalendarDataSet.Tables["WorkCalendar"].Columns)
			{
				System.Type thisType;
				thisType = col.DataType;

				// Type.GetType with these full names yields the same Type objects as typeof, so
				// these are identity tests. Other types, such as the bool columns from the BIT
				// casts or strings, keep the grid's default format.
				if (thisType == System.Type.GetType("System.Int16") || 
					thisType == System.Type.GetType("System.Int32") ||
					thisType == System.Type.GetType("System.Int64"))
				{
					// N0 shows whole numbers with group separators and no decimals. In an en-US
					// culture 1234 shows as 1,234, right-aligned.
					dtGWorkCalendar.RootTable.Columns[col.ColumnName].FormatString = "N0";
					dtGWorkCalendar.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (thisType == System.Type.GetType("System.Decimal"))
				{
					// The decimal pattern comes from myClass, so the number of decimal places is
					// set for the whole application rather than per column.
					dtGWorkCalendar.RootTable.Columns[col.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGWorkCalendar.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (thisType == System.Type.GetType("System.DateTime"))
				{
					// WorkDate shows the date with its weekday name. The four time-of-day columns
					// show only hours and minutes, and every other date column, such as CTime or
					// UTime, shows date and time.
					if (col.ColumnName == "WorkDate")
					{
						// The pattern gives a two-digit day, the full month name, a four-digit
						// year and the abbreviated weekday in brackets, with names taken from the
						// current culture.
						dtGWorkCalendar.RootTable.Columns[col.ColumnName].FormatString = "dd MMMM yyyy (ddd)";
						dtGWorkCalendar.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
					}
					else if ((col.ColumnName == "WorkBegin") || (col.ColumnName == "WorkEnd") || (col.ColumnName == "ClockIn") || (col.ColumnName == "ClockOut"))
					{
						// HH is the 24-hour clock, so a clock-out at half past five in the
						// afternoon shows 17:30.
						dtGWorkCalendar.RootTable.Columns[col.ColumnName].FormatString = "HH:mm";
						dtGWorkCalendar.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
					}
					else
					{
						dtGWorkCalendar.RootTable.Columns[col.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
						dtGWorkCalendar.RootTable.Columns[col.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
					}
				}
			}
		}
		private void SetColumnColor()
		{

		}
		/// <summary>
		/// Hides the officer number and name, which repeat on every row because a search filters by
		/// one officer, and OfficialHoliday, which both queries fill with a constant 0. The hidden
		/// columns remain in the grid, so editing and approval can still read their cell values.
		/// </summary>
		private void HideGridColumn()
		{
			dtGWorkCalendar.RootTable.Columns["OfficerNumber"].Visible = false;
			dtGWorkCalendar.RootTable.Columns["OfficerName"].Visible = false;
			dtGWorkCalendar.RootTable.Columns["OfficialHoliday"].Visible = false;
		}
		/// <summary>
		/// Each name here must match an alias in both SELECT statements, because columns are looked
		/// up by that name.
		/// </summary>
		private void ChangeColumnCaption()
		{
			dtGWorkCalendar.RootTable.Columns["OfficerNumber"].Caption = "ID";
			dtGWorkCalendar.RootTable.Columns["OfficerName"].Caption = "ชื่อพนักงาน";
			dtGWorkCalendar.RootTable.Columns["WorkDate"].Caption = "วันที่";
			dtGWorkCalendar.RootTable.Columns["WeeklyHoliday"].Caption = "หยุดประจำสัปดาห์";
			dtGWorkCalendar.RootTable.Columns["OfficialHoliday"].Caption = "หยุดนักขัตฤกษ์";
			dtGWorkCalendar.RootTable.Columns["WorkStatus"].Caption = "สถานะการทำงาน";
			dtGWorkCalendar.RootTable.Columns["LeaveStatus"].Caption = "สถานะการขอลา";
			dtGWorkCalendar.RootTable.Columns["WorkBegin"].Caption = "เวลาเริ่มงาน";
			dtGWorkCalendar.RootTable.Columns["ClockInMaxBT"].Caption = "เข้างานก่อนได้ (นาที)";
			dtGWorkCalendar.RootTable.Columns["ClockIn"].Caption = "ลงเวลาเข้างาน";
			dtGWorkCalendar.RootTable.Columns["ClockInIP"].Caption = "IP ที่ลงเวลาเข้างาน";
			dtGWorkCalendar.RootTable.Columns["ClockInRealLate"].Caption = "เข้างานสายจริง (นาที)";
			dtGWorkCalendar.RootTable.Columns["ClockInCanLate"].Caption = "สายได้ (นาที)";
			dtGWorkCalendar.RootTable.Columns["ClockInLate"].Caption = "เข้างานสาย (นาที)";
			dtGWorkCalendar.RootTable.Columns["WorkEnd"].Caption = "เวลาเลิกงาน";
			dtGWorkCalendar.RootTable.Columns["ClockOutMaxOT"].Caption = "ทำ OT ได้มากสุด (นาที)";
			dtGWorkCalendar.RootTable.Columns["ClockOut"].Caption = "ลงเวลาเลิกงาน";
			dtGWorkCalendar.RootTable.Columns["ClockOutIP"].Caption = "IP ที่ลงเวลาเลิกงาน";
			dtGWorkCalendar.RootTable.Columns["ClockOutRealEarly"].Caption = "เลิกงานก่อนจริง (นาที)";
			dtGWorkCalendar.RootTable.Columns["ClockOutCanEarly"].Caption = "เลิกงานก่อนได้ (นาที)";
			dtGWorkCalendar.RootTable.Columns["ClockOutEarly"].Caption = "เลิกงานก่อน (นาที)";
			dtGWorkCalendar.RootTable.Columns["OverTime"].Caption = "OT (นาที)";
			dtGWorkCalendar.RootTable.Columns["ApproveHourOT"].Caption = "อนุมัติการทำ OT";
			dtGWorkCalendar.RootTable.Columns["Comment"].Caption = "หมายเหตุ";
			dtGWorkCalendar.RootTable.Columns["COName"].Caption = "Create Officer";
			dtGWorkCalendar.RootTable.Columns["CTime"].Caption = "Create Time";
			dtGWorkCalendar.RootTable.Columns["UOName"].Caption = "Update Officer";
			dtGWorkCalendar.RootTable.Columns["UTime"].Caption = "Update Time";
		}
		#endregion

		/// <summary>
		/// Both dialogs are modal. The grid is not refreshed afterwards, so newly created days
		/// appear only after the next search.
		/// </summary>
		private void btCreateWorkCalendar_Click(object sender, System.EventArgs e)
		{
			// เลือก ปี ก่อน สร้าง Calendar
			fYearSelect fYearSelect = new fYearSelect();
			

			// Cancelling the year dialog ends the action without opening anything else.
			if (fYearSelect.ShowDialog() == DialogResult.OK)
			{
		
				fWorkCalendarCreateEdit fCreateEditDlg = new fWorkCalendarCreateEdit();
				fCreateEditDlg.myClass = this.myClass;
				fCreateEditDlg.lLoginONumber = this.lLoginONumber;
				// The year comes from the year dialog's own picker and does not depend on dpYear
				// on this form.
				fCreateEditDlg.dtYear = fYearSelect.dpYear.Value;
				// Mode 0 creates calendars for the chosen year, and mode 1 at the multi-edit
				// button edits them. Both ask for the year first.
				fCreateEditDlg.m_iMode = 0;
				fCreateEditDlg.ShowDialog();
			
		
			}
		
		}

		private void btSearch_Click(object sender, System.EventArgs e)
		{
			this.btSearchClick();
		}
		/// <summary>
		/// Requires a real officer. It then reloads the grid with that officer's rows for the
		/// chosen year and, if one is picked, the chosen month, in date order.
		/// </summary>
		private void btSearchClick()
		{
			// Each search gets a new connection and command, so the parameters added below start
			// from an empty collection.
			SqlConnection conn = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmd = conn.CreateCommand();
			SqlDataAdapter da;
			bool bComplete = true;
			string strMessage = "";

			string strOrderBy = "";
			string strSQLWhere = "";

			#region "ตรวจความถูกต้องก่อน ที่จะ Search"

			if (bComplete)
			{
				if (cbOfficer.SelectedIndex == 0) 
				{
					bComplete = false;
					// Replace drops the mnemonic marker, so "&Search (...)" appears in the message
					// as "Search (...)".
					strMessage = "กรุณาเลือกพนักงานที่ต้องการค้นหาก่อนกดปุ่ม " + btSearch.Text.Replace("&","") + "!";
				}
			}
			

			#endregion

			if (bComplete)
			{

				this.Cursor = Cursors.WaitCursor;
				
				conn.Open();

				// Builds a caption such as "Name [ 3 / yyyy ]". The month part is left out when no
				// month is chosen.
				lbSearchDetail.Text = cbOfficer.Text + " [ ";
				if (cbMonth.SelectedIndex>0) 
					lbSearchDetail.Text += cbMonth.Text + " / ";
			

				lbSearchDetail.Text += dpYear.Value.Year.ToString() + " ]";

				// Officer and year are always filtered, so the month clause is always joined with
				// " AND ".
				strSQLWhere = "WorkCalendar.OfficerNumber = @OfficerNumber AND YEAR(WorkCalendar.WorkDate) = @Year";
				// SelectedValue is the OfficerNumber of the bound row, passed as an object.
				// AddWithValue infers its SQL type from that value.
				cmd.Parameters.AddWithValue("@OfficerNumber", cbOfficer.SelectedValue);
				// YEAR() on the column is compared with an int, so every day in that calendar year
				// matches, whatever month and day dpYear holds.
				cmd.Parameters.AddWithValue("@Year", dpYear.Value.Year);
		
				if (cbMonth.SelectedIndex>0) 
				{
					if (strSQLWhere != "") strSQLWhere += " AND ";
					strSQLWhere += "MONTH(WorkCalendar.WorkDate) = @Month";
					// SelectedIndex is passed as the month number, which depends on the "not
					// specified" entry staying at index 0 and months 1..12 following in order.
					cmd.Parameters.AddWithValue("@Month", cbMonth.SelectedIndex);
				}

	
				// Same column list as the TOP 1 query in Load. The two must stay identical, since
				// the formatting helpers and the row handler refer to these aliases.
				cmd.CommandText = "SELECT WorkCalendar.OfficerNumber,"
					+ " RTRIM(Officer.Name) AS 'OfficerName',"
					+ " WorkCalendar.WorkDate,"
					+ " CAST(WorkCalendar.WeeklyHoliday AS BIT) AS 'WeeklyHoliday',"
					+ " CAST(0 AS BIT) AS 'OfficialHoliday',"
					+ " WorkCalendar.WorkStatus,"
					+ " WorkCalendar.LeaveStatus,"
					+ " WorkCalendar.ClockIn,"
					+ " WorkCalendar.ClockOut,"
					+ " WorkCalendar.ClockInLate,"
					+ " WorkCalendar.ClockOutEarly,"
					+ " WorkCalendar.OverTime,"
					+ " CAST(WorkCalendar.ApproveHourOT AS BIT) AS 'ApproveHourOT',"
					+ " WorkCalendar.WorkBegin,"
					+ " WorkCalendar.WorkEnd,"
					+ " WorkCalendar.ClockInRealLate,"
					+ " WorkCalendar.ClockOutRealEarly,"
					+ " RTRIM(WorkCalendar.Comment) AS 'Comment',"
					+ " WorkCalendar.ClockInMaxBT,"
					+ " WorkCalendar.ClockInCanLate,"
					+ " WorkCalendar.ClockOutMaxOT,"
					+ " WorkCalendar.ClockOutCanEarly,"
					+ " RTRIM(WorkCalendar.ClockInIP) AS 'ClockInIP',"
					+ " RTRIM(WorkCalendar.ClockOutIP) AS 'ClockOutIP',"
					+ " RTRIM(COff.Name) AS 'COName',"
					+ " Officer.CTime,"
					+ " RTRIM(UOff.Name) AS 'UOName',"
					+ " Officer.UTime "
					+ " FROM WorkCalendar "
					+ " LEFT OUTER JOIN Officer ON WorkCalendar.OfficerNumber = Officer.OfficerNumber "
					+ " LEFT OUTER JOIN Officer COff ON Officer.CONumber = COff.OfficerNumber "
					+ " LEFT OUTER JOIN Officer UOff ON Officer.UONumber = UOff.OfficerNumber "
					+ " WHERE " + strSQLWhere + " ORDER BY WorkCalendar.WorkDate ASC";

				try
				{
					da = new SqlDataAdapter();
					da.SelectCommand = cmd;
					// Clearing before Fill drops the previous search's rows, so results from
					// different searches never mix.
					WorkCalendarDataSet.Clear();
					da.Fill(WorkCalendarDataSet,"WorkCalendar");	
					da.Dispose();

					// Rebinding and RetrieveStructure reset column settings, so the formatting
					// below is applied again on every search.
					dtGWorkCalendar.SetDataBinding(WorkCalendarDataSet, "WorkCalendar");
					dtGWorkCalendar.RetrieveStructure();

					ChangeGridFormat();
					SetColumnColor();

					HideGridColumn();
					ChangeColumnCaption();
					dtGWorkCalendar.AutoSizeColumns();

					// Counts the rows of the table, which after a search is the number of matched
					// days.
					lbNumberItems.Text = WorkCalendarDataSet.Tables["WorkCalendar"].Rows.Count.ToString() + " รายการ";
				}
				catch (Exception ex)
				{
					bComplete = false;
					strMessage = ex.Message;
				}
			}
	

			// Close is harmless when the officer check failed and the connection was never opened.
			conn.Close();
			this.Cursor = Cursors.Default;

			

			if (!bComplete) 
				MessageBox.Show(strMessage,"Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		/// <summary>
		/// Runs per displayed record. It replaces the status codes with display text and colours
		/// the cells, while the underlying values stay numeric.
		/// </summary>
		private void dtGWorkCalendar_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			// Only data records are formatted. Other row types are left as the grid draws them.
			if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				long lWorkStatus;
				long lLeaveStatus;
				
				bool bWeeklyHoliday;
				bool bOfficialHoliday;

	
				// Holiday flags come from BIT casts, so the cell holds a bool. A true flag gets
				// the zero colour as its background, and false leaves the cell unstyled.
				bWeeklyHoliday = Convert.ToBoolean(e.Row.Cells["WeeklyHoliday"].Value);
				if(bWeeklyHoliday == true)
				{
					Janus.Windows.GridEX.GridEXFormatStyle objFormatWH = new Janus.Windows.GridEX.GridEXFormatStyle();
					objFormatWH.BackColor = myClass.ColorZeroFore;
					e.Row.Cells["WeeklyHoliday"].FormatStyle = objFormatWH;
				}
				bOfficialHoliday = Convert.ToBoolean(e.Row.Cells["OfficialHoliday"].Value);
				if (bOfficialHoliday == true)
				{
					Janus.Windows.GridEX.GridEXFormatStyle objFormatOH = new Janus.Windows.GridEX.GridEXFormatStyle();
					objFormatOH.BackColor = myClass.ColorZeroFore;
					e.Row.Cells["OfficialHoliday"].FormatStyle = objFormatOH;
				}
				

				// Only the cell text changes. Sorting and the single-day editor still work on the
				// numeric code.
				lWorkStatus = Convert.ToInt32(e.Row.Cells["WorkStatus"].Value);
				e.Row.Cells["WorkStatus"].Text = this.GetWorkStatusText(lWorkStatus);

				// The text is looked up from the code, so a code of 7 would show Unknow while the
				// cell value stays 7.
				lLeaveStatus = Convert.ToInt32(e.Row.Cells["LeaveStatus"].Value);
				e.Row.Cells["LeaveStatus"].Text = this.GetLeaveStatusText(lLeaveStatus);

				// These seven minute columns get only the dim-or-black rule. ClockInLate and
				// ClockOutEarly are styled separately below because their nonzero values also get
				// a red background.
				this.SetCellFontColordtGWorkCalendar(e,"ClockInMaxBT");
				this.SetCellFontColordtGWorkCalendar(e,"ClockInRealLate");
				this.SetCellFontColordtGWorkCalendar(e,"ClockInCanLate");
				this.SetCellFontColordtGWorkCalendar(e,"ClockOutMaxOT");
				this.SetCellFontColordtGWorkCalendar(e,"ClockOutRealEarly");
				this.SetCellFontColordtGWorkCalendar(e,"ClockOutCanEarly");
				this.SetCellFontColordtGWorkCalendar(e,"OverTime");

				// A zero late count is dimmed, and any nonzero count is white on red. The
				// early-departure column below follows the same rule.
				if (Convert.ToInt32(e.Row.Cells["ClockInLate"].Value) == 0)
				{
					Janus.Windows.GridEX.GridEXFormatStyle objFormatInLateZero = new Janus.Windows.GridEX.GridEXFormatStyle();
					objFormatInLateZero.ForeColor = myClass.ColorZeroFore;;
					e.Row.Cells["ClockInLate"].FormatStyle = objFormatInLateZero;
				}
				else
				{
					Janus.Windows.GridEX.GridEXFormatStyle objFormatInLateNotZero = new Janus.Windows.GridEX.GridEXFormatStyle();
					objFormatInLateNotZero.ForeColor = System.Drawing.Color.White;
					objFormatInLateNotZero.BackColor = System.Drawing.Color.Red;
					e.Row.Cells["ClockInLate"].FormatStyle = objFormatInLateNotZero;
				}

				if (Convert.ToInt32(e.Row.Cells["ClockOutEarly"].Value) == 0)
				{
					Janus.Windows.GridEX.GridEXFormatStyle objFormatOutEarlyZero = new Janus.Windows.GridEX.GridEXFormatStyle();
					objFormatOutEarlyZero.ForeColor = myClass.ColorZeroFore;;
					e.Row.Cells["ClockOutEarly"].FormatStyle = objFormatOutEarlyZero;
				}
				else
				{
					Janus.Windows.GridEX.GridEXFormatStyle objFormatOutEarlyNotZero = new Janus.Windows.GridEX.GridEXFormatStyle();
					objFormatOutEarlyNotZero.ForeColor = System.Drawing.Color.White;
					objFormatOutEarlyNotZero.BackColor = System.Drawing.Color.Red;
					e.Row.Cells["ClockOutEarly"].FormatStyle = objFormatOutEarlyNotZero;
				}

				// This runs after SetCellFontColordtGWorkCalendar has styled OverTime, and it
				// replaces that style. Only positive, approved overtime turns pale green, while
				// unapproved overtime stays black text.
				if (Convert.ToInt32(e.Row.Cells["OverTime"].Value) > 0)
				{
					// Worked cases: OverTime 45 and approved turns pale green, 45 and unapproved
					// keeps the helper's black, and 0 keeps the helper's dimmed colour whatever
					// the flag says.
					if (Convert.ToBoolean(e.Row.Cells["ApproveHourOT"].Value) )
					{
						Janus.Windows.GridEX.GridEXFormatStyle objFormatOverTime = new Janus.Windows.GridEX.GridEXFormatStyle();
						objFormatOverTime.ForeColor = System.Drawing.Color.Black;
						objFormatOverTime.BackColor = System.Drawing.Color.PaleGreen;
						e.Row.Cells["OverTime"].FormatStyle = objFormatOverTime;
					}	
				}
			}
		}
		/// <summary>
		/// 0 means absent and 1 means present. Any other code shows "Unknow".
		/// </summary>
		private string GetWorkStatusText(long WorkStatus)
		{
			string strRetVal = "";
			switch(WorkStatus)
			{
				case 0:
					strRetVal = "ไม่มาทำงาน";
					break;
				case 1:
					strRetVal = "มาทำงาน";
					break;
				default:
					strRetVal = "Unknow";
					break;
			}
			return strRetVal;
		}
		/// <summary>
		/// 0 shows blank, 1 means leave and 2 means sick leave. Any other code shows "Unknow".
		/// </summary>
		private string GetLeaveStatusText(long LeaveStatus)
		{
			string strRetVal = "";
			switch(LeaveStatus)
			{
				// Code 0 is the normal no-leave case, so it shows blank rather than Unknow.
				case 0:
					strRetVal = "";
					break;
				case 1:
					strRetVal = "ลาหยุด";
					break;
				case 2:
					strRetVal = "ลาป่วย";
					break;
				default:
					strRetVal = "Unknow";
					break;
			}
			return strRetVal;
		}
		/// <summary>
		/// Dims a zero value with the application's zero colour, and shows any nonzero value in
		/// black.
		/// </summary>
		private void SetCellFontColordtGWorkCalendar(Janus.Windows.GridEX.RowLoadEventArgs e, string ColumnName)
		{
			// Convert.ToInt32 rounds non-integer values to the nearest whole number, so a value
			// such as 0.4 counts as zero and is dimmed.
			if (Convert.ToInt32(e.Row.Cells[ColumnName].Value) == 0)
			{
				Janus.Windows.GridEX.GridEXFormatStyle objFormat = new Janus.Windows.GridEX.GridEXFormatStyle();
				objFormat.ForeColor = myClass.ColorZeroFore;;
				e.Row.Cells[ColumnName].FormatStyle = objFormat;
			}
			else
			{
				Janus.Windows.GridEX.GridEXFormatStyle objFormat = new Janus.Windows.GridEX.GridEXFormatStyle();
				objFormat.ForeColor = System.Drawing.Color.Black;
				e.Row.Cells[ColumnName].FormatStyle = objFormat;
			}
		}
		

		/// <summary>
		/// Same flow as creating calendars, but it opens the create/edit dialog in mode 1, and
		/// again the grid is not refreshed when the dialog closes.
		/// </summary>
		private void btMultiEditWorkCalendar_Click(object sender, System.EventArgs e)
		{
			// เลือก ปี ก่อน Edit Calendar
			fYearSelect fYearSelect = new fYearSelect();
			

			if (fYearSelect.ShowDialog() == DialogResult.OK)
			{
		
				fWorkCalendarCreateEdit fCreateEditDlg = new fWorkCalendarCreateEdit();
				fCreateEditDlg.myClass = this.myClass;
				fCreateEditDlg.lLoginONumber = this.lLoginONumber;
				fCreateEditDlg.dtYear = fYearSelect.dpYear.Value;
				fCreateEditDlg.m_iMode = 1;
				fCreateEditDlg.ShowDialog();
		
		
		
		
			}
		}

		private void btEdit_Click(object sender, System.EventArgs e)
		{
			btEditClick();
		}
		/// <summary>
		/// Fills the single-day dialog from the grid's current row, not from the multi-row
		/// selection.
		/// </summary>
		private void btEditClick()
		{
			// RowCount is 0 before any search or when a search finds no days. In that case only
			// the error naming the edit button appears.
			if (dtGWorkCalendar.RowCount > 0)
			{
				fWorkCalendarEditSingleDay fEditSingleDayDlg = new fWorkCalendarEditSingleDay();
				// These start as the current time only so they have a value. Both are overwritten
				// from WorkBegin and WorkEnd below.
				System.DateTime dtStartWorkTime = System.DateTime.Now;
				System.DateTime dtEndWorkTime = System.DateTime.Now;

				fEditSingleDayDlg.myClass = this.myClass;
				fEditSingleDayDlg.fParent = this;
				fEditSingleDayDlg.lLoginONumber = this.lLoginONumber;

				fEditSingleDayDlg.m_lOfficerNumber = Convert.ToInt32(dtGWorkCalendar.GetRow().Cells["OfficerNumber"].Value);
				fEditSingleDayDlg.dtWorkDate = Convert.ToDateTime(dtGWorkCalendar.GetRow().Cells["WorkDate"].Value);
				
				// A null clock time leaves its checkbox unchecked and the hour and minute boxes
				// untouched.
				if (dtGWorkCalendar.GetRow().Cells["ClockIn"].Value != System.DBNull.Value)
				{
					System.DateTime dtRead;

					dtRead = Convert.ToDateTime(dtGWorkCalendar.GetRow().Cells["ClockIn"].Value);
					fEditSingleDayDlg.cbClockIn.Checked = true;
					// Hour and minute go into separate boxes without padding, so a clock-in at
					// 09:05 fills "9" and "5".
					fEditSingleDayDlg.tbClockInHour.Text = dtRead.Hour.ToString();
					fEditSingleDayDlg.tbClockInMin.Text = dtRead.Minute.ToString();
				}
				else
				{
					fEditSingleDayDlg.cbClockIn.Checked = false;
				}

				if (dtGWorkCalendar.GetRow().Cells["ClockInIP"].Value != System.DBNull.Value) 
				{
					// TrimEnd(null) strips trailing white space, on top of the RTRIM already done
					// in the query.
					fEditSingleDayDlg.tbClockInIP.Text = Convert.ToString(dtGWorkCalendar.GetRow().Cells["ClockInIP"].Value).TrimEnd(null);
				}
				
				if (dtGWorkCalendar.GetRow().Cells["ClockOut"].Value != System.DBNull.Value)
				{
					System.DateTime dtRead;

					dtRead = Convert.ToDateTime(dtGWorkCalendar.GetRow().Cells["ClockOut"].Value);
					fEditSingleDayDlg.cbClockOut.Checked = true;
					fEditSingleDayDlg.tbClockOutHour.Text = dtRead.Hour.ToString();
					fEditSingleDayDlg.tbClockOutMin.Text = dtRead.Minute.ToString();
				}
				else
				{
					fEditSingleDayDlg.cbClockOut.Checked = false;
				}

				if (dtGWorkCalendar.GetRow().Cells["ClockOutIP"].Value != System.DBNull.Value) 
				{
					fEditSingleDayDlg.tbClockOutIP.Text = Convert.ToString(dtGWorkCalendar.GetRow().Cells["ClockOutIP"].Value).TrimEnd(null);
				}

				
				// The leave code is used directly as the combo index, so the dialog's items must
				// be in code order 0, 1, 2.
				fEditSingleDayDlg.cbLeaveStatus.SelectedIndex = Convert.ToInt32(dtGWorkCalendar.GetRow().Cells["LeaveStatus"].Value);
				fEditSingleDayDlg.cbWeeklyHoliday.Checked = Convert.ToBoolean(dtGWorkCalendar.GetRow().Cells["WeeklyHoliday"].Value);
				dtStartWorkTime = Convert.ToDateTime(dtGWorkCalendar.GetRow().Cells["WorkBegin"].Value);
				// Only the time of WorkBegin is used. Its hour and minute fill the start boxes the
				// same way as the clock-in time.
				fEditSingleDayDlg.tbStartHour.Text = dtStartWorkTime.Hour.ToString();
				fEditSingleDayDlg.tbStartMin.Text = dtStartWorkTime.Minute.ToString();
				// Converted through Int32 so each minute box shows a whole number.
				fEditSingleDayDlg.tbClockInMaxBT.Text = Convert.ToInt32(dtGWorkCalendar.GetRow().Cells["ClockInMaxBT"].Value).ToString();
				fEditSingleDayDlg.tbClockInCanLate.Text = Convert.ToInt32(dtGWorkCalendar.GetRow().Cells["ClockInCanLate"].Value).ToString();
				dtEndWorkTime = Convert.ToDateTime(dtGWorkCalendar.GetRow().Cells["WorkEnd"].Value);
				fEditSingleDayDlg.tbEndHour.Text = dtEndWorkTime.Hour.ToString();
				fEditSingleDayDlg.tbEndMin.Text = dtEndWorkTime.Minute.ToString();
				fEditSingleDayDlg.tbClockOutCanEarly.Text = Convert.ToInt32(dtGWorkCalendar.GetRow().Cells["ClockOutCanEarly"].Value).ToString();
				fEditSingleDayDlg.tbClockOutMaxOT.Text = Convert.ToInt32(dtGWorkCalendar.GetRow().Cells["ClockOutMaxOT"].Value).ToString();
				// Convert.ToString returns an empty string for DBNull, so a missing comment gives
				// an empty box without a null check.
				fEditSingleDayDlg.tbComment.Text = Convert.ToString(dtGWorkCalendar.GetRow().Cells["Comment"].Value).TrimEnd(null);

				// The dialog is modal, and this method does not reload the grid after it closes.
				fEditSingleDayDlg.ShowDialog();
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการใน ตารางปฏิทินการทำงาน ก่อนกดปุ่ม\n" + btEdit.Text.Replace("&",""),"Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void btMultiEdit_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("Under Construction!","...", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		private void btApproveOT_Click(object sender, System.EventArgs e)
		{
			// The selected rows, not the current row, decide what is updated. With none selected
			// only a guide message appears.
			if (dtGWorkCalendar.SelectedItems.Count > 0)
			{
				fApprove fApproveOTDlg = new fApprove();
				fApproveOTDlg.lbTitle.Text = "คุณต้องการที่จะตั้งค่าการ Approve OT (อนุมัติโอที) ของรายการที่เลือกไว้ให้เป็น";
				if (fApproveOTDlg.ShowDialog() == DialogResult.OK)
				{
					SqlConnection conn = new SqlConnection(myClass.ConnectionString);
					SqlCommand cmd = conn.CreateCommand();
					SqlTransaction transaction = null;

					bool bApprove = false;
					bool bComplete = true;
					string strMessage = "";
					
					long lOfficerNumber = 0;
					DateTime dtWorkDate = System.DateTime.Now;


					this.Cursor = Cursors.WaitCursor;
			
					// Only the Approve radio sets the flag to 1. Any other choice in the dialog
					// writes 0.
					if (fApproveOTDlg.rbApprove.Checked == true)
					{
						bApprove = true;
					}
					
					#region "Open Connection"
					if (bComplete)
					{
						try
						{
							// Opening inside a try lets a connection failure reach the warning
							// message with nothing written.
							conn.Open();
						}
						catch (Exception ex)
						{
							bComplete = false;
							strMessage = ex.Message;
						}
					}
					#endregion

					if (bComplete)
					{
						try
						{
							// SqlClient refuses to run a command on a connection with a pending
							// local transaction unless the command carries it, so this assignment
							// is required.
							transaction = conn.BeginTransaction();
							cmd.Transaction = transaction;

							#region "Loop ตาม Row จำนวน SelectedItems ใน GridEX1"
							// All updates share one transaction. Parameters are cleared each pass
							// because the same command is reused.
							for(int i = dtGWorkCalendar.SelectedItems.Count - 1;i >= 0;i--)
							{
								// Position maps each selected item to its grid row, from which the
								// officer and date that form the WHERE key are read. The loop runs
								// from the last selection to the first.
								lOfficerNumber = Convert.ToInt32(dtGWorkCalendar.GetRow(dtGWorkCalendar.SelectedItems[i].Position).Cells["OfficerNumber"].Value);
								dtWorkDate = Convert.ToDateTime(dtGWorkCalendar.GetRow(dtGWorkCalendar.SelectedItems[i].Position).Cells["WorkDate"].Value);
								
									

								
								// Only the 1 or 0 is written into the SQL text. Officer and date
								// go in as parameters.
								cmd.CommandText = "UPDATE WorkCalendar SET ";

								if (bApprove) { cmd.CommandText += "ApproveHourOT = 1 "; }
								else { cmd.CommandText += "ApproveHourOT = 0 "; }
			
								cmd.CommandText += "WHERE  OfficerNumber = @OfficerNumber AND WorkDate = @WorkDate";
								cmd.Parameters.Clear();
								cmd.Parameters.AddWithValue("@OfficerNumber", lOfficerNumber);
								// Only the date part is sent, so a row matches only when its
								// stored WorkDate has no time component.
								cmd.Parameters.AddWithValue("@WorkDate", dtWorkDate.Date);
	
								// The affected-row count is not read, so success here means only
								// that no statement threw. The first exception stops the loop.
								cmd.ExecuteNonQuery();
							}
							#endregion

						}
						catch (Exception ex)
						{
							bComplete = false;
							strMessage = ex.Message;
						}
					}

					// Commit happens only if every update succeeded. Otherwise the transaction
					// stays uncommitted, and closing the connection rolls it back, leaving no row
					// changed.
					if (bComplete)
					{
						transaction.Commit();
						transaction = null;

						#region "Hilight ตาม SelectedItems ใน GridEX1 เป็นการ ApproveOT ทั้งหมด"
						// The local table is changed only after the commit, so the grid shows a
						// flag only once the database holds it.
						for(int i = dtGWorkCalendar.SelectedItems.Count - 1;i >= 0;i--)
						{	
							// The grid row's RowIndex is used as the DataTable row position, so
							// the local flag lands on the right row only while the two orders
							// agree.
							WorkCalendarDataSet.Tables["WorkCalendar"].Rows[dtGWorkCalendar.GetRow(dtGWorkCalendar.SelectedItems[i].Position).RowIndex]["ApproveHourOT"] = bApprove;
						}
						// This marks the local flag changes as unchanged, since the database
						// already holds them.
						WorkCalendarDataSet.Tables["WorkCalendar"].AcceptChanges();
						#endregion
					}

					conn.Close();
					this.Cursor = Cursors.Default;

					if (bComplete)
					{
						if (bApprove)
							MessageBox.Show("อนุมัติ OT เรียบร้อยแล้ว","Error message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						else
							MessageBox.Show("เปลี่ยนสถานะ Approve รายการให้เป็น ยังไม่อนุมัติ OT เสร็จเรียบร้อยแล้ว","Error message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					}
					else
					{
						// On failure the exception's message is shown unchanged.
						MessageBox.Show(strMessage,"Error message",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					}
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการ อนุมัติ OT ก่อนกดปุ่ม " + btApproveOT.Text.Replace("&","") + " !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#region "ฟังก์ชัน Created for ctMenuStrip"
		/// <summary>
		/// The clipboard is filled through the hidden tbCopy by selecting its text and copying it.
		/// </summary>
		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			// All three menu commands act only while the grid has focus. Otherwise the click does
			// nothing.
			if (dtGWorkCalendar.Focused == true)
			{
				tbCopy.Text = dtGWorkCalendar.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
		}
		private void ctCopyCell_Click(object sender, System.EventArgs e)
		{
			if (dtGWorkCalendar.Focused == true)
			{
				// CurrentColumn is null until a cell has been chosen, so both checks guard the
				// cell lookup below.
				if ((dtGWorkCalendar.RowCount > 0) && (dtGWorkCalendar.CurrentColumn != null))
				{
					// The cell's display text is copied, so status columns give their text rather
					// than their numeric code.
					tbCopy.Text = dtGWorkCalendar.GetRow().Cells[dtGWorkCalendar.CurrentColumn.DataMember].Text.TrimEnd(null);
					tbCopy.SelectAll();
					tbCopy.Copy();
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			if (dtGWorkCalendar.Focused == true)
			{
				dtGWorkCalendar.SelectedItems.Clear();
				// This selects rows by position from 0 to RowCount - 1 after clearing any earlier
				// selection.
				for (int i = 0;i<dtGWorkCalendar.RowCount;i++)
				{
					dtGWorkCalendar.SelectedItems.Add(i);
				}
			}
		}
		#endregion

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The context menu was created with the components container, so disposing the container
		/// disposes it before the base form disposes its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			components = new System.ComponentModel.Container();
			dtGWorkCalendar = new Janus.Windows.GridEX.GridEX();
			label4 = new System.Windows.Forms.Label();
			lbNumberItems = new System.Windows.Forms.Label();
			cbOfficer = new System.Windows.Forms.ComboBox();
			label6 = new System.Windows.Forms.Label();
			btCreateWorkCalendar = new System.Windows.Forms.Button();
			lbSearchDetail = new System.Windows.Forms.Label();
			tbCopy = new System.Windows.Forms.TextBox();
			dpYear = new System.Windows.Forms.DateTimePicker();
			lbYear = new System.Windows.Forms.Label();
			cbMonth = new System.Windows.Forms.ComboBox();
			lbMonth = new System.Windows.Forms.Label();
			btApproveOT = new System.Windows.Forms.Button();
			btMultiEdit = new System.Windows.Forms.Button();
			btEdit = new System.Windows.Forms.Button();
			btMultiEditWorkCalendar = new System.Windows.Forms.Button();
			btCancel = new System.Windows.Forms.Button();
			btSearch = new System.Windows.Forms.Button();
			ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
			ctCopy = new System.Windows.Forms.ToolStripMenuItem();
			ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
			ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dtGWorkCalendar)).BeginInit();
			ctMenuStrip.SuspendLayout();
			SuspendLayout();
			// 
			// dtGWorkCalendar
			// 
			this.dtGWorkCalendar.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dtGWorkCalendar.AlternatingRowFormatStyle.BackColor = Color.AliceBlue;
			this.dtGWorkCalendar.Anchor = AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
			this.dtGWorkCalendar.AutoEdit = true;
			this.dtGWorkCalendar.CardColumnHeaderFormatStyle.BackColor = Color.White;
			this.dtGWorkCalendar.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataCells;
			this.dtGWorkCalendar.ContextMenuStrip = ctMenuStrip;
			this.dtGWorkCalendar.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dtGWorkCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtGWorkCalendar.GroupByBoxFormatStyle.BackColor = Color.Silver;
			this.dtGWorkCalendar.GroupByBoxFormatStyle.BackColorGradient = SystemColors.ControlDarkDark;
			this.dtGWorkCalendar.GroupByBoxInfoFormatStyle.BackColor = Color.White;
			this.dtGWorkCalendar.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
			this.dtGWorkCalendar.GroupByBoxVisible = false;
			this.dtGWorkCalendar.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dtGWorkCalendar.GroupRowFormatStyle.BackColor = Color.White;
			this.dtGWorkCalendar.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.dtGWorkCalendar.Location = new System.Drawing.Point(12, 89);
			this.dtGWorkCalendar.Name = "dtGWorkCalendar";
			this.dtGWorkCalendar.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dtGWorkCalendar.Size = new System.Drawing.Size(954, 346);
			this.dtGWorkCalendar.TabIndex = 9;
			this.dtGWorkCalendar.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.dtGWorkCalendar.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGWorkCalendar_FormattingRow);
			// 
			// label4
			// 
			label4.BackColor = System.Drawing.Color.Transparent;
			label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			label4.ForeColor = SystemColors.WindowText;
			label4.Location = new System.Drawing.Point(12, 63);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(237, 23);
			label4.TabIndex = 8;
			label4.Text = "&Work Calendar (ปฏิทินการทำงาน)";
			label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lbNumberItems
			// 
					this.lbNumberItems.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			lbNumberItems.BackColor = System.Drawing.Color.Transparent;
			lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			lbNumberItems.ForeColor = SystemColors.WindowText;
			lbNumberItems.Location = new System.Drawing.Point(863, 63);
			lbNumberItems.Name = "lbNumberItems";
			lbNumberItems.Size = new System.Drawing.Size(103, 23);
			lbNumberItems.TabIndex = 6;
			lbNumberItems.Text = "0 รายการ";
			lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// cbOfficer
			// 
			cbOfficer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbOfficer.DropDownWidth = 104;
			cbOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			cbOfficer.ForeColor = System.Drawing.Color.Brown;
			cbOfficer.Location = new System.Drawing.Point(15, 27);
			cbOfficer.MaxDropDownItems = 10;
			cbOfficer.MaxLength = 9;
			cbOfficer.Name = "cbOfficer";
			cbOfficer.Size = new System.Drawing.Size(325, 24);
			cbOfficer.TabIndex = 1;
			// 
			// label6
			// 
			label6.BackColor = System.Drawing.Color.Transparent;
			label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			label6.Location = new System.Drawing.Point(15, 4);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(325, 21);
			label6.TabIndex = 0;
			label6.Text = "O&fficer (พนักงาน)";
			label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// btCreateWorkCalendar
			// 
					this.btCreateWorkCalendar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			btCreateWorkCalendar.BackColor = System.Drawing.Color.SkyBlue;
					this.btCreateWorkCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			btCreateWorkCalendar.Location = new System.Drawing.Point(12, 477);
			btCreateWorkCalendar.Name = "btCreateWorkCalendar";
			btCreateWorkCalendar.Size = new System.Drawing.Size(272, 32);
			btCreateWorkCalendar.TabIndex = 14;
			btCreateWorkCalendar.Text = "Cre&ate Work Calendar (สร้างปฏิทินการทำาน)";
			btCreateWorkCalendar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btCreateWorkCalendar.UseVisualStyleBackColor = false;
			btCreateWorkCalendar.Click += new System.EventHandler(this.btCreateWorkCalendar_Click);
			// 
			// lbSearchDetail
			// 
			lbSearchDetail.BackColor = System.Drawing.Color.Transparent;
			lbSearchDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			lbSearchDetail.ForeColor = SystemColors.WindowText;
			lbSearchDetail.Location = new System.Drawing.Point(255, 63);
			lbSearchDetail.Name = "lbSearchDetail";
			lbSearchDetail.Size = new System.Drawing.Size(602, 23);
			lbSearchDetail.TabIndex = 7;
			lbSearchDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tbCopy
			// 
					this.tbCopy.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			tbCopy.Enabled = false;
			tbCopy.Location = new System.Drawing.Point(928, 5);
			tbCopy.Name = "tbCopy";
			tbCopy.Size = new System.Drawing.Size(38, 20);
			tbCopy.TabIndex = 17;
			tbCopy.Visible = false;
			// 
			// dpYear
			// 
			dpYear.CalendarForeColor = SystemColors.WindowText;
			dpYear.CustomFormat = "yyyy";
			dpYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			dpYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			dpYear.Location = new System.Drawing.Point(450, 27);
			dpYear.Name = "dpYear";
			dpYear.Size = new System.Drawing.Size(131, 22);
			dpYear.TabIndex = 5;
			dpYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
			// 
			// lbYear
			// 
			lbYear.BackColor = System.Drawing.Color.Transparent;
			lbYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			lbYear.ForeColor = SystemColors.WindowText;
			lbYear.Location = new System.Drawing.Point(450, 4);
			lbYear.Name = "lbYear";
			lbYear.Size = new System.Drawing.Size(131, 20);
			lbYear.TabIndex = 4;
			lbYear.Text = "&Year (ปี)";
			lbYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cbMonth
			// 
			cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			cbMonth.ForeColor = System.Drawing.Color.Brown;
			cbMonth.Items.AddRange(new object[] {
            "- ไม่ระบุ -",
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
			cbMonth.Location = new System.Drawing.Point(346, 27);
			cbMonth.Name = "cbMonth";
			cbMonth.Size = new System.Drawing.Size(98, 24);
			cbMonth.TabIndex = 3;
			// 
			// lbMonth
			// 
			lbMonth.BackColor = System.Drawing.Color.Transparent;
			lbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			lbMonth.ForeColor = SystemColors.WindowText;
			lbMonth.Location = new System.Drawing.Point(346, 4);
			lbMonth.Name = "lbMonth";
			lbMonth.Size = new System.Drawing.Size(89, 20);
			lbMonth.TabIndex = 2;
			lbMonth.Text = "&Month (เดือน)";
			lbMonth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// btApproveOT
			// 
					this.btApproveOT.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			btApproveOT.BackColor = System.Drawing.Color.PaleGreen;
					this.btApproveOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			btApproveOT.Image = global::ZenviTra.Properties.Resources.Approvesmall;
			btApproveOT.Location = new System.Drawing.Point(452, 435);
			btApproveOT.Name = "btApproveOT";
			btApproveOT.Size = new System.Drawing.Size(140, 32);
			btApproveOT.TabIndex = 12;
			btApproveOT.Text = "Appro&ve OT";
			btApproveOT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btApproveOT.UseVisualStyleBackColor = false;
			btApproveOT.Click += new System.EventHandler(this.btApproveOT_Click);
			// 
			// btMultiEdit
			// 
					this.btMultiEdit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			btMultiEdit.BackColor = System.Drawing.Color.Pink;
					this.btMultiEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			btMultiEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
			btMultiEdit.Location = new System.Drawing.Point(221, 435);
			btMultiEdit.Name = "btMultiEdit";
			btMultiEdit.Size = new System.Drawing.Size(230, 32);
			btMultiEdit.TabIndex = 11;
			btMultiEdit.Text = "Edit M&ulti Day (แก้ไขทีละหลายวัน)";
			btMultiEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btMultiEdit.UseVisualStyleBackColor = false;
			btMultiEdit.Visible = false;
			btMultiEdit.Click += new System.EventHandler(this.btMultiEdit_Click);
			// 
			// btEdit
			// 
					this.btEdit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			btEdit.BackColor = System.Drawing.Color.Pink;
					this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
			btEdit.Location = new System.Drawing.Point(12, 435);
			btEdit.Name = "btEdit";
			btEdit.Size = new System.Drawing.Size(208, 32);
			btEdit.TabIndex = 10;
			btEdit.Text = "&Edit Single Day (แก้ไขรายวัน)";
			btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btEdit.UseVisualStyleBackColor = false;
			btEdit.Click += new System.EventHandler(this.btEdit_Click);
			// 
			// btMultiEditWorkCalendar
			// 
							this.btMultiEditWorkCalendar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			btMultiEditWorkCalendar.BackColor = System.Drawing.Color.SkyBlue;
					this.btMultiEditWorkCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			btMultiEditWorkCalendar.Image = global::ZenviTra.Properties.Resources.Editsmall;
			btMultiEditWorkCalendar.Location = new System.Drawing.Point(285, 477);
			btMultiEditWorkCalendar.Name = "btMultiEditWorkCalendar";
			btMultiEditWorkCalendar.Size = new System.Drawing.Size(417, 32);
			btMultiEditWorkCalendar.TabIndex = 15;
			btMultiEditWorkCalendar.Text = "Multi Edit Officer Wor&k Calendar (แก้ไขปฏิทินการทำงานทีละหลายคน)";
			btMultiEditWorkCalendar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btMultiEditWorkCalendar.UseVisualStyleBackColor = false;
			btMultiEditWorkCalendar.Click += new System.EventHandler(this.btMultiEditWorkCalendar_Click);
			// 
			// btCancel
			// 
				this.btCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
				this.btCancel.BackColor = System.Drawing.Color.Salmon;
				this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
			btCancel.Location = new System.Drawing.Point(864, 477);
			btCancel.Name = "btCancel";
			btCancel.Size = new System.Drawing.Size(102, 32);
			btCancel.TabIndex = 16;
			btCancel.Text = "&Close";
			btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btCancel.UseVisualStyleBackColor = false;
			btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btSearch
			// 
							this.btSearch.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			btSearch.BackColor = System.Drawing.Color.Ivory;
					this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
			btSearch.Location = new System.Drawing.Point(836, 435);
			btSearch.Name = "btSearch";
			btSearch.Size = new System.Drawing.Size(130, 32);
			btSearch.TabIndex = 13;
			btSearch.Text = "&Search (ค้นหา)";
			btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btSearch.UseVisualStyleBackColor = false;
			btSearch.Click += new System.EventHandler(this.btSearch_Click);
			// 
			// ctMenuStrip
			// 
			ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            ctCopy,
            ctCopyCell,
            ctSelectAllRows});
			ctMenuStrip.Name = "ctMenuStrip";
			ctMenuStrip.Size = new System.Drawing.Size(195, 70);
			// 
			// ctCopy
			// 
			ctCopy.Name = "ctCopy";
			ctCopy.Size = new System.Drawing.Size(194, 22);
			ctCopy.Text = "Copy to Clipboard";
			ctCopy.Click += new EventHandler(ctCopy_Click);
			// 
			// ctCopyCell
			// 
			ctCopyCell.Name = "ctCopyCell";
			ctCopyCell.Size = new System.Drawing.Size(194, 22);
			ctCopyCell.Text = "Copy Cell to Clipboard";
			ctCopyCell.Click += new EventHandler(ctCopyCell_Click);
			// 
			// ctSelectAllRows
			// 
			ctSelectAllRows.Name = "ctSelectAllRows";
			ctSelectAllRows.Size = new System.Drawing.Size(194, 22);
			ctSelectAllRows.Text = "Select All Rows";
			ctSelectAllRows.Click += new EventHandler(ctSelectAllRows_Click);
			// 
			// fWorkCalendar
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.Wheat;
			ClientSize = new System.Drawing.Size(978, 516);
			Controls.Add(btApproveOT);
			Controls.Add(btMultiEdit);
			Controls.Add(dpYear);
			Controls.Add(lbYear);
			Controls.Add(cbMonth);
			Controls.Add(lbMonth);
			Controls.Add(tbCopy);
			Controls.Add(btEdit);
			Controls.Add(btMultiEditWorkCalendar);
			Controls.Add(lbSearchDetail);
			Controls.Add(btCancel);
			Controls.Add(btSearch);
			Controls.Add(btCreateWorkCalendar);
			Controls.Add(cbOfficer);
			Controls.Add(label6);
			Controls.Add(dtGWorkCalendar);
			Controls.Add(label4);
			Controls.Add(lbNumberItems);
			Name = "fWorkCalendar";
			ShowInTaskbar = false;
			Text = "Work Calendar (ปฏิทินการทำงาน ของพนักงาน)";
			WindowState = System.Windows.Forms.FormWindowState.Maximized;
			Load += new System.EventHandler(this.fWorkCalendar_Load);
			((System.ComponentModel.ISupportInitialize)(this.dtGWorkCalendar)).EndInit();
			ctMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		
	}
}
